using System;
using System.Threading;
using System.Windows.Forms;

namespace CONTROLADOR
{
	public partial class Form1 : Form
	{
		//Tamanho de um resultado guardado no testador (leiautes em Resultado.cs)
		private int tamanhoResultadoEEPROM()
		{
			if (testadorModelo == Testador.LGI2000) return 129;
			if (testadorModelo == Testador.HG371 || testadorModelo == Testador.HG371TF371) return 103;
			if (testadorFirmware > 116) return 472;
			return 468;
		}

		///<summary>Lê o resultado escolhido da memória do testador e o grava como as opções escolhem</summary>
		private void comboBoxResultados_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxResultados.SelectedIndex < 0) return;
			// Os pedidos ao testador não podem se sobrepor aos do ensaio
			if (ensaioExecutando)
			{
				textoSaida.AppendText("Aguarde o fim do ensaio para ler os resultados gravados no testador.\n");
				return;
			}
			int pos = comboBoxResultados.SelectedIndex;
			comboBoxResultados.Enabled = false;
			btnInicia.Enabled = false;
			richTextBoxResultados.Clear();

			Thread t = new Thread(() =>
			{
				leResultadoEEPROM(pos);
				Utils.SynchronizedInvoke(this, () =>
				{
					comboBoxResultados.Enabled = true;
					btnInicia.Enabled = ensaioCarregado && comunicacao.usb.dispositivoConectado;
				});
			});
			t.IsBackground = true;
			t.Start();
		}

		///<summary>Lê todas as partes do resultado pos e grava o relatório. Roda fora da thread da interface.</summary>
		private string leResultadoEEPROM(int pos)
		{
			// 59 bytes por parte; 60 no LGI2000 com firmware 3 ou anterior
			int tamanhoParte = (testadorModelo == Testador.LGI2000 && testadorFirmware <= 3) ? 60 : 59;
			int partes = (tamanhoResultadoEEPROM() + tamanhoParte - 1) / tamanhoParte;
			byte[] buffer = new byte[partes * tamanhoParte];
			for (int parte = 0; parte < partes; parte++)
			{
				if (comunicacao.solicitaResultadoEEPROM(pos, parte, ref buffer) != 3)
				{
					escreveSaida("Erro ao ler o resultado " + (pos + 1) + " da memória do testador.");
					return null;
				}
			}
			comunicacao.solicitaSaidaModoEscravo();

			Resultado r = new Resultado(this, buffer);
			string arquivo = null;
			if (radioButtonEEPROMTXT.Checked || radioButtonEEPROMTXTUnico.Checked)
			{
				ResultadoTXT resultTXT = new ResultadoTXT(this, r);
				resultTXT.imprimeTelaResultadoTXT();
				arquivo = resultTXT.gravaResultadoTXT(radioButtonEEPROMTXTUnico.Checked, null);
			}
			else if (radioButtonEEPROMExcel.Checked)
			{
				ConfigEnsaio opcoes = new ConfigEnsaio();
				opcoes.gravacaoResultados.modeloExcel = textBoxEEPROMModeloExcel.Text;
				opcoes.gravacaoResultados.excelAbre = checkBoxEEPROMExcelAbre.Checked;
				opcoes.gravacaoResultados.excelPDF = checkBoxEEPROMExcelPDF.Checked;
				arquivo = new ResultadoExcel(opcoes, r).gravaResultado();
			}
			else
			{
				arquivo = new ResultadoPDF(this, r).gravaResultadoPDF();
			}

			if (string.IsNullOrEmpty(arquivo)) escreveSaida("Erro ao gravar o resultado " + (pos + 1) + " da memória do testador.");
			else escreveSaida("Resultado " + (pos + 1) + " da memória do testador gravado em: " + arquivo);
			return arquivo;
		}

		private void escreveSaida(string texto)
		{
			textoSaida.BeginInvoke(new MethodInvoker(delegate { textoSaida.AppendText(texto + "\n"); }));
		}
	}
}

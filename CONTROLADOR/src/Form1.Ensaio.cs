using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace CONTROLADOR
{
	public partial class Form1
	{
		//Última identificação e operador (rsc/id), para DadosDigitados.carregaUltimaID
		public string ultimaID = "";
		public string ultimoOperador = "";

		private void carregaUltimaID()
		{
			if (!File.Exists("rsc/id")) return;
			string[] linhas = File.ReadAllLines("rsc/id");
			if (linhas.Length > 0) ultimaID = linhas[0];
			if (linhas.Length > 1) ultimoOperador = linhas[1];
		}

		///<summary>Inicia um ensaio; antes oferece retomar um ensaio interrompido (.parcial) e pede os dados digitados</summary>
		private void btnInicia_Click(object sender, EventArgs e)
		{
			string[] parciais = Directory.Exists("resultados/parciais") ? Directory.GetFiles("resultados/parciais", "*.parcial") : new string[0];
			if (parciais.Length > 0)
			{
				DialogResult resposta = MessageBox.Show("Há um ensaio interrompido: " + Path.GetFileNameWithoutExtension(parciais[0]) + ".\nDeseja retomá-lo? (Não: descarta o ensaio interrompido)", "Ensaio interrompido", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (resposta == DialogResult.Cancel) return;
				if (resposta == DialogResult.Yes)
				{
					//carrega a configuração que o ensaio interrompido usava
					XmlDocument doc = new XmlDocument();
					doc.Load(parciais[0]);
					if (!carregaEnsaio(doc.SelectSingleNode("/Resultado/outras/arquivo").InnerText)) return;
					executaEnsaio(new ExecutaEnsaio(this, parciais[0]));
					return;
				}
				File.Delete(parciais[0]);
			}

			if (config.dadosDigitados.habilitadoAlgum())
			{
				using (FormInicio formInicio = new FormInicio(this))
					if (formInicio.ShowDialog(this) != DialogResult.OK) return;
			}
			executaEnsaio(new ExecutaEnsaio(this));
		}

		///<summary>Roda o ensaio numa thread de fundo; a própria ExecutaEnsaio reabilita os botões no final</summary>
		private void executaEnsaio(ExecutaEnsaio executa)
		{
			btnInicia.Enabled = false;
			comboBoxEnsaios.Enabled = false;
			textoSaida.Clear();
			painelIndicadorHP.zera();
			painelIndicadorGB.zera();
			painelIndicadorIR.zera();
			painelIndicadorLC.zera();
			painelIndicadorTF.zera();
			Thread thread = new Thread(executa.Inicia);
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			interrompeEnsaio = true;
		}

		///<summary>Envia uma mensagem de estado pela área de transferência (inicio_remoto); chamado pela thread do ensaio</summary>
		public void clipboardEnvia(string mensagem)
		{
			BeginInvoke(new MethodInvoker(delegate { Clipboard.SetText(mensagem); }));
		}

		///<summary>Destaca nas estatísticas o resultado do ensaio que terminou</summary>
		public void indicadoresFinalizaEnsaio(bool aprovado)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				textBoxAprovados.BackColor = aprovado ? Color.LightGreen : SystemColors.Control;
				textBoxReprovados.BackColor = aprovado ? SystemColors.Control : Color.LightCoral;
			}));
		}

		///<summary>Guarda a última identificação e o operador, oferecidos no próximo ensaio quando carregaUltimaID</summary>
		public void grava_id(string id, string operador)
		{
			ultimaID = id;
			ultimoOperador = operador;
			try { File.WriteAllLines("rsc/id", new string[] { id, operador }); }
			catch (Exception) { }
		}
	}
}

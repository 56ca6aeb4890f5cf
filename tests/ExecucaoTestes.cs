using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CONTROLADOR;
using Xunit;

namespace Testes
{
	// Execução de um ensaio pelo Form1 como o programa o cria, com o substituto do testador: cada família
	// de testadores de ponta a ponta, uma medida reprovada, o PARAR e a retomada de um ensaio interrompido. Os
	// diálogos (dados digitados, instruções, refazer, dados finais, pergunta de retomar) são respondidos pelo teste.
	public class ExecucaoTestes
	{
		// Pasta temporária com uma cópia de ensaios/`arquivo` (resultados gravados na pasta, ajustes de `ajusta`),
		// rsc/config a carregá-la com início remoto e um dado digitado no final; abre o Form1 com o testador `letra`.
		static Form1 Abre(string letra, string arquivo, Action<XmlDocument> ajusta = null)
		{
			string pasta = Suporte.PastaTemporaria("CONTROLADOR");
			XmlDocument doc = new XmlDocument();
			doc.Load("ensaios/" + arquivo);
			doc.SelectSingleNode("/configEnsaio/resultados/opcaoGravacao").InnerText = "1";
			doc.SelectSingleNode("/configEnsaio/resultados/diretorioResultados").InnerText = Path.Combine(pasta, "resultados");
			ajusta?.Invoke(doc);
			doc.Save("ensaios/teste.ens");

			File.WriteAllText("rsc/config", "<Configs><arquivo_ensaio>ensaios/teste.ens</arquivo_ensaio><inicio_remoto>True</inicio_remoto>" +
				"<dadosDigitadosFinal><mostra0>True</mostra0><nome0>Lacre</nome0></dadosDigitadosFinal></Configs>");
			Program.Inicializa();
			Environment.SetEnvironmentVariable("TESTADOR_MODELO", letra);
			Form1 form = Suporte.AbreFormulario(() => new Form1());
			Assert.True(Suporte.Espera(() => Suporte.NaInterface(form, () => form.btnInicia.Enabled)));
			return form;
		}

		// Responde como um operador: identificação e dado final preenchidos, OK nas instruções, e `refazer` (o texto
		// do botão, ou null para não responder) no diálogo de refazer.
		static void Responde(Form f, string refazer, string id)
		{
			TextBox[] caixas = f.Controls.OfType<TableLayoutPanel>().SelectMany(t => t.Controls.OfType<TextBox>()).ToArray();
			if (f is FormInicio) { caixas[0].Text = id; caixas[1].Text = "Operador"; ((Button)f.AcceptButton).PerformClick(); }
			else if (f is FormFinal) { caixas[0].Text = "L-77"; ((Button)f.AcceptButton).PerformClick(); }
			else if (f is FormInstrucao) ((Button)f.AcceptButton).PerformClick();
			else if (f is FormRefazer && refazer != null) f.Controls.OfType<Button>().First(b => b.Text == refazer).PerformClick();
		}

		// Limpa a saída, clica INICIAR e atende cada diálogo aberto com `atende` até o ensaio terminar (gravado ou
		// cancelado); devolve o texto da saída.
		static string Executa(Form1 form, Action<Form> atende)
		{
			Suporte.NaInterface(form, () => form.textoSaida.Clear());
			form.BeginInvoke((Action)(() => form.btnInicia.PerformClick()));
			string texto = "";
			bool fim = Suporte.Espera(() =>
			{
				Form[] abertos = new Form[0];
				try { abertos = Application.OpenForms.OfType<Form>().Where(f => f != form).ToArray(); } catch (InvalidOperationException) { }
				foreach (Form f in abertos)
					try { f.Invoke((Action)(() => { if (f.Visible) atende(f); })); } catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException) { }
				texto = Suporte.NaInterface(form, () => form.textoSaida.Text);
				return !form.ensaioExecutando && (texto.Contains("Resultados gravados em") || texto.Contains("ENSAIO CANCELADO"));
			}, 180000);
			Assert.True(fim, texto);
			return texto;
		}

		[Theory]
		[InlineData("h", "exemplo_HGI7000.ens", new[] { "rigidez dielétrica", "resistência de aterramento", "Tensão de alimentação: 220V - Dentro", "corrente de fuga", "resistência de isolação" })]
		[InlineData("t", "exemplo_HG371_TF371.ens", new[] { "tensão suportável", "continuidade de aterramento", "TF - Ensaio funcional" })]
		[InlineData("i", "exemplo_LGI2000.ens", new[] { "resistência de aterramento", "corrente de fuga", "resistência de isolação", "TF - Ensaio funcional" })]
		public void EnsaioDeCadaFamiliaTerminaAprovadoComRelatorio(string letra, string arquivo, string[] ensaios)
		{
			Form1 form = Abre(letra, arquivo, d => d.SelectSingleNode("/configEnsaio/resultados/opcaoGravacao").InnerText = "2");
			try
			{
				string texto = Executa(form, f => Responde(f, null, "ID-" + letra));

				foreach (string e in ensaios) Assert.Contains(e, texto);
				Assert.Contains("Resultado final - APROVADO", texto);
				Assert.DoesNotContain("Reprovado", texto);
				Assert.Equal("1", Suporte.NaInterface(form, () => form.textBoxEnsaiosRealizados.Text));
				Assert.Equal("1", Suporte.NaInterface(form, () => form.textBoxAprovados.Text));
				string pdf = Directory.GetFiles("resultados", "ID-" + letra + "*.pdf").Single();
				string relatorio = Suporte.TextoPDF(pdf);
				Assert.Contains("ID-" + letra, relatorio);
				Assert.Contains("L-77", relatorio);
				Assert.Equal("#CONTROLADOR FINAL APROVADO", Suporte.NaInterface(form, () => Clipboard.GetText()));
				Assert.Empty(Directory.GetFiles("resultados/parciais"));
				Assert.Equal(new[] { "ID-" + letra, "Operador" }, File.ReadAllLines("rsc/id"));
			}
			finally { Suporte.Fecha(form); }
		}

		[Fact]
		public void MedidaReprovadaOfereceRefazerETerminaReprovado()
		{
			// HG371: 1ª medida de continuidade com máximo de 50 mR (o equipamento simulado tem 85 mR)
			Form1 form = Abre("3", "exemplo_HG371.ens", d => d.SelectNodes("//medidaGB/rMax")[0].InnerText = "50");
			try
			{
				int refazer = 0;
				string texto = Executa(form, f =>
				{
					if (f is FormRefazer) refazer++;
					Responde(f, refazer == 1 ? "REFAZER" : "CONTINUAR", "ID-R");
				});

				Assert.Equal(2, refazer);
				Assert.Equal(2, texto.Split('\n').Count(l => l.Contains("Resultado Medida1") && l.Contains("resistência acima da máxima")));
				Assert.Contains("Resultado final - REPROVADO", texto);
				Assert.Equal("1", Suporte.NaInterface(form, () => form.textBoxReprovados.Text));
				Assert.Single(Directory.GetFiles("resultados", "ID-R*.txt"));
			}
			finally { Suporte.Fecha(form); }
		}

		// HGI7000 só com corrente de fuga, que começa pela leitura da tensão de alimentação
		static readonly Action<XmlDocument> SoCorrenteDeFuga = d =>
		{
			d.SelectSingleNode("/configEnsaio/ensaioHP/ordem").InnerText = "0";
			d.SelectSingleNode("/configEnsaio/ensaioGB/ordem").InnerText = "0";
		};

		[Fact]
		public void PararNaLeituraDaAlimentacaoInterrompeOEnsaio()
		{
			// HGI7000 só com corrente de fuga: PARAR durante a leitura da tensão de alimentação
			Form1 form = Abre("h", "exemplo_HGI7000.ens", SoCorrenteDeFuga);
			try
			{
				bool parou = false;
				System.Threading.Thread vigia = new System.Threading.Thread(() =>
				{
					if (Suporte.Espera(() => Suporte.NaInterface(form, () => form.btnStop.Enabled), 60000))
						parou = Suporte.NaInterface(form, () => { form.btnStop.PerformClick(); return true; });
				});
				vigia.Start();
				string texto = Executa(form, f => Responde(f, null, "ID-P"));
				vigia.Join();

				Assert.True(parou);
				Assert.Contains("Medida interrompida", texto);
				Assert.DoesNotContain("Dentro do intervalo", texto);
				Assert.Contains("ENSAIO CANCELADO", texto);
				Assert.Equal("#CONTROLADOR CANCELADO", Suporte.NaInterface(form, () => Clipboard.GetText()));
			}
			finally { Suporte.Fecha(form); }
		}

		// Um erro do testador ao fim da leitura da alimentação mostra a mensagem do código recebido.
		[Fact]
		public void ErroNaLeituraDaAlimentacaoMostraACausa()
		{
			Environment.SetEnvironmentVariable("TESTADOR_ERRO", "5");
			Form1 form = Abre("h", "exemplo_HGI7000.ens", SoCorrenteDeFuga);
			try
			{
				string texto = Executa(form, f => Responde(f, null, "ID-E"));
				Assert.Contains("Erro durante a medida - Alimentação fora do intervalo", texto);
				Assert.DoesNotContain("Dentro do intervalo", texto);
			}
			finally
			{
				Suporte.Fecha(form);
				Environment.SetEnvironmentVariable("TESTADOR_ERRO", null);
			}
		}

		[Fact]
		public void EnsaioInterrompidoERetomadoDoParcial()
		{
			// HG371: continuidade (ordem 1, duas medidas) e depois tensão suportável (ordem 2); cancela na instrução
			// da tensão suportável e retoma
			Form1 form = Abre("3", "exemplo_HG371.ens");
			try
			{
				string texto = Executa(form, f =>
				{
					if (f is FormInstrucao && f.Text.Contains("tensão suportável")) ((Button)f.CancelButton).PerformClick();
					else Responde(f, null, "ID-X");
				});
				Assert.Contains("ENSAIO CANCELADO", texto);
				Assert.True(File.Exists("resultados/parciais/ID-X.parcial"));

				bool perguntou = false;
				texto = Executa(form, f =>
				{
					if (f.Text == "Ensaio interrompido") { perguntou = true; f.DialogResult = DialogResult.Yes; }
					else Responde(f, null, "outro");
				});

				Assert.True(perguntou);
				Assert.DoesNotContain("continuidade de aterramento", texto);
				Assert.Contains("tensão suportável", texto);
				Assert.Contains("Resultado final - APROVADO", texto);
				Assert.False(File.Exists("resultados/parciais/ID-X.parcial"));
				string relatorio = File.ReadAllText(Directory.GetFiles("resultados", "ID-X*.txt").Single());
				Assert.Contains("85mR", relatorio);
			}
			finally { Suporte.Fecha(form); }
		}
	}
}

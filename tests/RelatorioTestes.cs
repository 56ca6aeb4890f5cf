using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using ClosedXML.Excel;
using CONTROLADOR;
using Xunit;

namespace Testes
{
	// Relatórios do fim de um ensaio: cada opção de gravação, os arquivos únicos que acumulam e o bloco TF
	// do PDF de um HG371+TF371. Os ensaios rodam pelo Form1 (btnInicia) com o substituto do testador.
	public class RelatorioTestes
	{
		// Prepara a pasta temporária com ensaios/exemplo_HG371_TF371.ens, a gravação `opcao` e os resultados em
		// resultados/ dessa pasta, sem instruções, sem refazer e sem dados digitados a pedir.
		static Form1 Prepara(int opcao, Action<XmlDocument> ajusta = null)
		{
			string pasta = Suporte.PastaTemporaria("CONTROLADOR");
			Program.Inicializa();
			XmlDocument doc = new XmlDocument();
			doc.Load("ensaios/exemplo_HG371_TF371.ens");
			doc.SelectSingleNode("/configEnsaio/resultados/opcaoGravacao").InnerText = opcao.ToString();
			doc.SelectSingleNode("/configEnsaio/resultados/diretorioResultados").InnerText = Path.Combine(pasta, "resultados");
			doc.SelectSingleNode("/configEnsaio/resultados/arquivoResultados").InnerText = Path.Combine(pasta, "resultados", opcao == 4 ? "todos.txt" : "todos.csv");
			doc.SelectSingleNode("/configEnsaio/resultados/arquivoModeloExcel").InnerText = "rsc/modelo.xlsx";
			doc.SelectSingleNode("/configEnsaio/geral/refazReprovadas").InnerText = "False";
			foreach (XmlNode n in doc.SelectNodes("//inicioAuto")) n.InnerText = "True";
			ajusta?.Invoke(doc);
			doc.Save("ensaios/teste.ens");

			XmlDocument config = new XmlDocument();
			config.Load("rsc/config");
			config.SelectSingleNode("/Configs/arquivo_ensaio").InnerText = "ensaios/teste.ens";
			foreach (XmlNode n in config.SelectNodes("/Configs/dadosDigitados/*")) if (n.InnerText == "True") n.InnerText = "False";
			config.Save("rsc/config");

			Environment.SetEnvironmentVariable("TESTADOR_MODELO", "t");
			Form1 form = Suporte.AbreFormulario(() => new Form1());
			Assert.True(Suporte.Espera(() => form.testadorModelo == Testador.HG371TF371));
			return form;
		}

		// Roda um ensaio com a identificação `id` e devolve o arquivo que o ensaio diz ter gravado.
		static string Executa(Form1 form, string id)
		{
			Suporte.NaInterface(form, () => { form.textoSaida.Clear(); form.idPreenchido = id; form.btnInicia.PerformClick(); });
			Match m = null;
			Assert.True(Suporte.Espera(() => (m = Regex.Match(Suporte.NaInterface(form, () => form.textoSaida.Text), "Resultados gravados em: (.*)")).Success, 60000),
				Suporte.NaInterface(form, () => form.textoSaida.Text));
			Assert.True(Suporte.Espera(() => !form.ensaioExecutando));
			return m.Groups[1].Value.Trim();
		}

		static string Texto(string arquivo)
		{
			arquivo = arquivo.Replace('\\', '/');
			if (arquivo.EndsWith(".pdf"))
				return Suporte.TextoPDF(arquivo);
			if (arquivo.EndsWith(".xlsx"))
				using (XLWorkbook pasta = new XLWorkbook(arquivo))
					return string.Join("\n", pasta.Worksheet(1).RowsUsed().Select(r => ";" + string.Join(";", r.Cells(1, 7).Select(c => c.GetString())) + ";"));
			return File.ReadAllText(arquivo);
		}

		[Theory]
		[InlineData(1, ".txt", "85mR")]
		[InlineData(2, ".pdf", "85 mOhms")]
		[InlineData(3, ".csv", "Medida2;10A 85mR APROVADO")]
		[InlineData(4, ".txt", "85mR")]
		[InlineData(5, ".csv", "Medida2;10A 85mR APROVADO")]
		[InlineData(6, ".xlsx", ";Medida2;10;85;Aprovado;")]
		public void EnsaioGravaRelatorioNaOpcao(int opcao, string extensao, string leitura)
		{
			Form1 form = Prepara(opcao);
			try
			{
				string arquivo = Executa(form, "SN-4711");
				Assert.EndsWith(extensao, arquivo);
				Assert.StartsWith(Path.Combine(Directory.GetCurrentDirectory(), "resultados"), arquivo.Replace('\\', '/'));
				string texto = Texto(arquivo);
				Assert.Contains("SN-4711", texto);
				Assert.Contains(leitura, texto);
			}
			finally { Suporte.Fecha(form); }
		}

		[Theory]
		[InlineData(4)]
		[InlineData(5)]
		public void ArquivoUnicoAcumulaOsEnsaios(int opcao)
		{
			Form1 form = Prepara(opcao);
			try
			{
				string primeiro = Executa(form, "PRIMEIRO");
				Assert.Equal(primeiro, Executa(form, "SEGUNDO"));
				string texto = File.ReadAllText(primeiro);
				Assert.True(texto.IndexOf("PRIMEIRO") >= 0 && texto.IndexOf("PRIMEIRO") < texto.IndexOf("SEGUNDO"), texto);
			}
			finally { Suporte.Fecha(form); }
		}

		// Bloco TF do PDF de um HG371+TF371 com as configurações: "Configurações:" uma vez, potência ativa com
		// patmin/patmax, e o veredito de um código 7 (potência aparente acima da máxima; o substituto lê 99 VA).
		[Fact]
		public void PDFMostraBlocoTFdoHG371TF371()
		{
			Form1 form = Prepara(2, doc =>
			{
				doc.SelectSingleNode("//medidaTF/papmax").InnerText = "90";
				doc.SelectSingleNode("//medidaTF/patmin").InnerText = "41";
				doc.SelectSingleNode("//medidaTF/patmax").InnerText = "149";
			});
			try
			{
				string texto = Texto(Executa(form, "TF-1"));
				string tf = texto.Substring(texto.IndexOf("Teste funcional"));
				Assert.Single(Regex.Matches(tf, "Configurações:"));
				Assert.Contains("Pot. ativa: 41W a 149W", tf);
				Assert.Contains("Pot. aparente: 50VA a 90VA", tf);
				Assert.Contains("Reprovado-VAMAX", tf);
			}
			finally { Suporte.Fecha(form); }
		}
	}
}

/*
 * Builds the main window's objects, reads the stored settings and lists the test files found in
 * the ensaios folder. When the window loads, it loads the test file named in ensaio.arquivo, if
 * any, and then opens the USB connection. Picking a file in comboBoxEnsaios, or calling
 * carregaEnsaio from elsewhere, replaces ensaio, resets the five indicator panels and enables
 * INICIAR only when a device is connected. Closing the window saves the settings and then
 * disconnects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Serilog;

namespace CONTROLADOR
{
	public partial class Form1 : Form
	{
		//Objetos
		public Comunicacao comunicacao;
		public Config config;
		public ConfigEnsaio ensaio;
		public Mascara mascara;

		//Flags (lidas pela thread do ensaio)
		public volatile bool cancelaEnsaio = false;
		public volatile bool continuaEnsaio = false;
		public volatile bool interrompeEnsaio = false;
		public volatile bool medidaRefaz = false;
		public volatile bool ensaioExecutando = false;
		public volatile bool ensaioCarregado = false;
		public volatile bool inicioRemotoAtivo = false;

		//Dados do testador
		public byte testadorModelo;
		public int testadorFirmware;
		public int testadorNumSerie;

		//Permissões
		public byte opcaoPermissoes;
		public char[] passe = new char[4];

		//Estatísticas
		public int ensaiosRealizados = 0;
		public int ensaiosAprovados = 0;
		public int ensaiosReprovados = 0;
		public List<int> ensaiosDuracao = new List<int>();

		//Dados digitados no início do ensaio
		public string idPreenchido = "";
		public string operadorPreenchido = "";
		public string temperaturaPreenchida = "";
		public string umidadePreenchida = "";

		//Pasta dos arquivos de ensaio (a mesma dos diálogos do editor)
		const string pastaEnsaios = "ensaios";

		private ILogger log;

		public Form1()
		{
			InitializeComponent();
			log = Log.ForContext<Form1>();

			ensaio = new ConfigEnsaio();
			mascara = new Mascara();
			config = new Config(this);
			// The communication object is created before config.Carregar, while the USB is only
			// opened later in OnLoad.
			comunicacao = new Comunicacao(this);

			config.Carregar();
			Validacao.carrega();
			carregaUltimaID();

			listaEnsaios();
		}

		//Os painéis e a USB precisam do handle da janela
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The test file is loaded before conectarUSB runs, so comunicacao.usb may still be
			// null inside carregaEnsaio; the null check there covers this.
			if (!string.IsNullOrEmpty(ensaio.arquivo)) carregaEnsaio(ensaio.arquivo);
			comunicacao.conectarUSB(false);
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			config.Gravar();
			comunicacao.desconectar();
		}

		///<summary>Chamado pela Comunicacao depois de abrir a USB</summary>
		public void comunicacaoAberta()
		{
			log.Information(toolStripStatusLabel1.Text);
			btnInicia.Enabled = ensaioCarregado && comunicacao.usb.dispositivoConectado;
		}

		///<summary>Lista em comboBoxEnsaios os arquivos .ens da pasta de ensaios</summary>
		private void listaEnsaios()
		{
			comboBoxEnsaios.Items.Clear();
			if (!Directory.Exists(pastaEnsaios)) return;
			string[] arquivos = Directory.GetFiles(pastaEnsaios, "*.ens");
			// Sorting keeps the combo order the same whatever order the file system returns the
			// files in.
			Array.Sort(arquivos);
			foreach (string arquivo in arquivos) comboBoxEnsaios.Items.Add(Path.GetFileName(arquivo));
		}

		private void comboBoxEnsaios_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxEnsaios.SelectedItem == null) return;
			string arquivo = Path.Combine(pastaEnsaios, comboBoxEnsaios.SelectedItem.ToString());
			// carregaEnsaio também seleciona o arquivo carregado
			if (ensaioCarregado && arquivo == ensaio.arquivo) return;
			carregaEnsaio(arquivo);
			// Settings are saved right after each new selection, not only when the window closes.
			config.Gravar();
		}

		///<summary>Carrega o arquivo de ensaio (.ens do editor) e prepara a tela. Retorna false se não pôde ser lido.</summary>
		public bool carregaEnsaio(string arquivo)
		{
			ConfigEnsaio novo;
			try
			{
				novo = ConfigEnsaio.carregaArquivo(arquivo);
			}
			catch (Exception ex)
			{
				// On a read failure the previous ensaio stays in the field, but the cleared flag
				// keeps INICIAR disabled.
				ensaioCarregado = false;
				btnInicia.Enabled = false;
				textoSaida.AppendText("Erro ao carregar o arquivo de ensaio: " + arquivo + "\n");
				log.Error("Erro ao carregar o arquivo de ensaio: " + arquivo);
				log.Debug(ex, "Exceção");
				return false;
			}
			// ensaio is replaced only after the file was parsed without an exception.
			ensaio = novo;
			ensaioCarregado = true;

			// The lookup uses only the file name, so a path from another folder leaves the
			// selection unchanged when no listed file matches.
			int i = comboBoxEnsaios.Items.IndexOf(Path.GetFileName(arquivo));
			if (i >= 0) comboBoxEnsaios.SelectedIndex = i;

			painelIndicadorHP.ajustaLayout(ensaio.testador);
			painelIndicadorGB.ajustaLayout(ensaio.testador);
			painelIndicadorIR.ajustaLayout(ensaio.testador);
			painelIndicadorLC.ajustaLayout(ensaio.testador);
			painelIndicadorTF.ajustaLayout(ensaio.testador);
			painelIndicadorHP.zera();
			painelIndicadorGB.zera();
			painelIndicadorIR.zera();
			painelIndicadorLC.zera();
			painelIndicadorTF.zera();

			// For example, with a test loaded but no device connected, or usb still null, this
			// leaves INICIAR disabled until comunicacaoAberta runs.
			btnInicia.Enabled = comunicacao.usb != null && comunicacao.usb.dispositivoConectado;
			textoSaida.AppendText("Ensaio carregado: " + arquivo + " (" + Testador.NomeTestador(ensaio.testador) + ")\n");
			log.Information("Ensaio carregado: " + arquivo);
			return true;
		}
	}

	public class Mascara
	{
		public string arquivo;
		public bool carregada = false;
	}
}

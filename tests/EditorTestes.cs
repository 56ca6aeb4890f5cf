/*
 * Builds sequence files as XML text from compact name=value strings, starts the editor with them,
 * and checks loading, saving, grid reordering, run order, TF control mode, result options, the
 * exit prompt, unreadable files and the permission refusal. Sequencia assembles a whole
 * configEnsaio for one tester code from the Blocos table. AbreEditor writes that text under the
 * name of the first command-line argument in a fresh temporary folder, so Form1 loads it on start.
 * NoEditor runs a test body on the form's thread and closes the form through FechaEditor. Message
 * boxes are answered from another task by Responde, which is started before the action that shows
 * the box.
 */
extern alias Editor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Editor::editor;
using Xunit;
using ConfigMedida = Editor::CONTROLADOR.ConfigMedida;

namespace Testes
{
	// Editor start, load, save, grids, run order, TF mode, result options and exit, through Form1 as Program
	// creates it. Form1 opens the file named by the process's first argument (Form1.Eventos.cs); under the xunit
	// console that is the test assembly's name, so each test writes its sequence under that name in its own
	// temporary folder: that is the command-line load.
	public class EditorTestes
	{
		// <a>1</a><b>2</b> from "a=1 b=2"
		static string E(string campos) =>
			string.Concat(campos.Split(' ').Select(c => c.Split('=')).Select(c => $"<{c[0]}>{c[1]}</{c[0]}>"));

		/// <summary>
		/// One test block: ordem, quant fixed at 2, the `extra` elements, then two measurements.
		/// They are numbered 0 and 1, only the first has inicioAuto True, and they carry
		/// instructions i0/i1, images f0.png/f1.png and observations o0/o1, each followed by
		/// `campos`. Bool interpolation writes "True"/"False". For example, Bloco("ensaioGB", 2,
		/// "", "medidaGB", GB) yields
		/// &lt;ensaioGB&gt;&lt;ordem&gt;2&lt;/ordem&gt;&lt;quant&gt;2&lt;/quant&gt;&lt;medidaGB&gt;&lt;numero&gt;0&lt;/numero&gt;…&lt;/medidaGB&gt;&lt;medidaGB&gt;&lt;numero&gt;1&lt;/numero&gt;…&lt;/medidaGB&gt;&lt;/ensaioGB&gt;.
		/// </summary>
		static string Bloco(string nome, int ordem, string extra, string medida, string campos) =>
			$"<{nome}><ordem>{ordem}</ordem><quant>2</quant>{extra}" + string.Concat(new[] { 0, 1 }.Select(n =>
				$"<{medida}><numero>{n}</numero><inicioAuto>{n == 0}</inicioAuto><instrucao>i{n}</instrucao>" +
				$"<imagem>f{n}.png</imagem><observacao>o{n}</observacao>{E(campos)}</{medida}>")) + $"</{nome}>";

		/// <summary>
		/// Field strings, one kind of measurement per constant. E splits on spaces and '=', so
		/// values must not contain either.
		/// </summary>
		const string HP = "tempo=5 tempoS=2 tempoD=3 freq=60 tensao=1500 tensaoInicial=100 tensaoFinal=1400 corrente=8 correnteMin=1";
		const string GB = "corrente=25 rMax=100 rMin=5 tempo=5 freq=60";
		const string LC = "s1=True s5=False s7=True s9=False s10=True s12=False s13=False dmt1=2 dmt2=1 tempo1=2 tempo2=3 " +
			"caMax=500 ccMax=50 caMin=1 ccMin=2 sf1=True sf2=True sf3=False";
		const string IR = "tensao=500 tempo=5 r_max=5000001 r_min=2000";
		const string HP371 = "tempo=2 tensaoMinima=1000 tensaoMaxima=1300 corrente=5 correnteMin=1";
		const string GB371 = "corrente=11 rMax=200 rMin=3 tempo=2";
		const string TF371 = "tomada=1 vlim=250 ilim=10 tempo=5 vmin=200 vmax=240 imin=1 imax=10 papmin=2 papmax=2000 " +
			"patmin=3 patmax=1500 fpmin=0 fpmax=1";

		/// <summary>
		/// Keyed by the code written to &lt;testador&gt;. Each entry lists that tester's blocks in
		/// file order; for 105 the file order (GB, LC, TF, IR) differs from the ordem values 1, 2,
		/// 4, 3.
		/// </summary>
		static readonly Dictionary<int, string> Blocos = new Dictionary<int, string>
		{
			[104] = Bloco("ensaioHP", 1, "", "medidaHP", HP) + Bloco("ensaioGB", 2, "", "medidaGB", GB) +
				Bloco("ensaioLC", 3, E("alimMax=240 alimMin=100"), "medidaLC", LC) + Bloco("ensaioIR", 4, "", "medidaIR", IR),
			[112] = Bloco("ensaioHP", 1, "", "medidaHP", HP) + Bloco("ensaioIR", 2, "", "medidaIR", IR),
			[103] = Bloco("ensaioGB", 1, "", "medidaGB", GB),
			[108] = Bloco("ensaioLC", 1, E("alimMax=240 alimMin=100"), "medidaLC", LC),
			[51] = Bloco("ensaioHP", 1, "", "medidaHP", HP371) + Bloco("ensaioGB", 2, "", "medidaGB", GB371),
			[116] = Bloco("ensaioHP", 1, "", "medidaHP", HP371) + Bloco("ensaioGB", 2, "", "medidaGB", GB371) +
				Bloco("ensaioTF", 3, "", "medidaTF", TF371),
			[105] = Bloco("ensaioGB", 1, "", "medidaGB", "tempo=5 r_max=200 r_min=1") +
				Bloco("ensaioLC", 2, "", "medidaLC", "metodo=0 local=1 tempo1=2 tempo2=3 i_max=500 i_min=1") +
				Bloco("ensaioTF", 4, E("formaControle=1"), "medidaTF",
					"tempo=5 v_max=240 v_min=200 i_max=10 i_min=1 p_max=900 p_min=2 limite_pi=12 limite_v=250") +
				Bloco("ensaioIR", 3, "", "medidaIR", "tipo=1 tempo=10 r_max=100000001 r_min=2000000"),
		};

		static string Sequencia(int testador) =>
			"<configEnsaio><geral>" +
			E($"testador={testador} hgiIR={testador == 104 || testador == 112} refazReprovadas=True abrirIDAuto=False " +
				$"modelo=M{testador} referencia=R{testador}") +
			E(testador == 105 ? "tipoPA=BF ClasseProt=I Rede=CND" : "tipoPA=0 ClasseProt=0 Rede=0") + "</geral>" +
			Blocos[testador] +
			"<resultados>" + E("opcaoGravacao=2") + "<arquivoResultados /><diretorioResultados>res</diretorioResultados>" +
			E("arquivoModeloExcel=m.xlsx pdfMostraConfig=True pdfMostraInstru=True pdfMostraResponsavel=False " +
				"pdfImprime=True excelAbre=False excelPDF=False") +
			"<excelImpressora>Não imprime</excelImpressora>" + E("tipoNome=True dataHoraNome=False") +
			"</resultados></configEnsaio>";

		// Every leaf as path=value, in document order.
		static string[] Folhas(XDocument d) => d.Descendants().Where(x => !x.HasElements)
			.Select(x => string.Join("/", x.AncestorsAndSelf().Reverse().Select(a => a.Name.LocalName)) + "=" + x.Value)
			.ToArray();

		/// <summary>
		/// Index 0 is the program path, so index 1 is the first real argument. Under the xunit
		/// console that is the test assembly's name.
		/// </summary>
		static string Argumento => Environment.GetCommandLineArgs()[1];

		// Writes `conteudo` as the file the first argument names, in a new temporary folder, and starts the
		// editor there.
		static Form1 AbreEditor(string conteudo)
		{
			Suporte.PastaTemporaria("editor");
			// A rooted path would make the write below replace that file itself, outside the
			// temporary folder.
			Assert.False(Path.IsPathRooted(Argumento), "the first argument would be overwritten");
			File.WriteAllText(Argumento, conteudo);
			return Suporte.AbreFormulario(() => new Form1());
		}

		internal static void FechaEditor(Form1 f)
		{
			// With the flag cleared, closing does not stop at the save prompt.
			Suporte.NaInterface(f, () => f.controlModificado = false);
			Suporte.Fecha(f);
		}

		// Starts the editor with `conteudo`, runs `acao` on its thread and closes it without the save prompt.
		static void NoEditor(string conteudo, Action<Form1> acao)
		{
			Form1 f = AbreEditor(conteudo);
			try { Suporte.NaInterface(f, () => acao(f)); }
			finally { FechaEditor(f); }
		}

		/// <summary>
		/// Matches on the window title.
		/// </summary>
		static Form EsperaCaixa(string titulo) => Suporte.EsperaAberto(x => x.Text == titulo);

		// Answers a message box with `resposta`, as its button would.
		static Task Responde(string titulo, DialogResult resposta) => Task.Run(() =>
		{
			Form caixa = EsperaCaixa(titulo);
			// Setting DialogResult on a modal form closes it with that result, as its button
			// would.
			Suporte.NaInterface(caixa, () => caixa.DialogResult = resposta);
		});

		/// <summary>
		/// Reads the public Ensaio field named `lista` (for example "configLGI2000TF") and then its
		/// "medidas" list, so one helper serves every list type.
		/// </summary>
		static IList Medidas(Form1 f, string lista) => Suporte.Campo<IList>(typeof(Ensaio).GetField(lista).GetValue(f.ensaio), "medidas");

		[Theory]
		[InlineData(104)]
		[InlineData(112)]
		[InlineData(103)]
		[InlineData(108)]
		[InlineData(51)]
		[InlineData(116)]
		[InlineData(105)]
		public void SalvarReescreveOArquivoCarregadoEASaidaGuardaONome(int testador)
		{
			NoEditor(Sequencia(testador), f =>
			{
				Assert.Equal("Editor - " + Argumento, f.Text);
				// Deleting the loaded file first proves that what is read below comes from the
				// save.
				File.Delete(Argumento);
				Suporte.Campo<ToolStripMenuItem>(f, "salvarToolStripMenuItem").PerformClick();
			});
			// Compares every leaf path and value in document order. Formatting may differ, but
			// element order and text, including "True"/"False", must match.
			Assert.Equal(Folhas(XDocument.Parse(Sequencia(testador))), Folhas(XDocument.Load(Argumento)));
			// On exit the editor has written the name of the file it had open into rsc/tmp.
			Assert.Equal(Argumento, File.ReadAllText("rsc/tmp").Trim());
			// and the controller reads every measurement of it, in order
			var c = CONTROLADOR.ConfigEnsaio.carregaArquivo(Argumento);
			var blocos = new CONTROLADOR.ConfigMedida[][] { c.configHP.medidas, c.configGB.medidas, c.configLC.medidas, c.configIR.medidas, c.configTF.medidas };
			Assert.Equal(testador, c.testador);
			// Split length minus one counts the "<numero>" tags, i.e. the measurements in the
			// blocks. For 104 that is 4 blocks × 2 = 8, summed over the controller's five lists.
			Assert.Equal(Blocos[testador].Split(new[] { "<numero>" }, StringSplitOptions.None).Length - 1, blocos.Sum(b => b.Length));
			// Each non-empty list holds the two measurements in file order.
			Assert.All(blocos.Where(b => b.Length > 0), b => Assert.Equal("i0,i1", string.Join(",", b.Select(m => m.instrucao))));
		}

		[Theory]
		[InlineData(104, "dataGridHGI7000HP", "buttonHGI7000HPAcima", "buttonHGI7000HPAbaixo", "configHGI7000HP")]
		[InlineData(104, "dataGridHGI7000GB", "buttonHGI7000GBAcima", "buttonHGI7000GBAbaixo", "configHGI7000GB")]
		[InlineData(104, "dataGridHGI7000LC", "buttonHGI7000LCAcima", "buttonHGI7000LCAbaixo", "configHGI7000LC")]
		[InlineData(104, "dataGridHGI7000IR", "buttonAcimaHGI7000IR", "buttonAbaixoHGI7000IR", "configHGI7000IR")]
		[InlineData(116, "dataGridHG371HP", "buttonHG371HPAcima", "buttonHG371HPAbaixo", "configHG371HP")]
		[InlineData(116, "dataGridHG371GB", "buttonHG371GBAcima", "buttonHG371GBAbaixo", "configHG371GB")]
		[InlineData(116, "dataGridHG371TF", "buttonHG371TFAcima", "buttonHG371TFAbaixo", "configHG371TF")]
		[InlineData(105, "dataGridGB", "buttonAcimaGB", "buttonAbaixoGB", "configLGI2000GB")]
		[InlineData(105, "dataGridLC", "buttonAcimaLC", "buttonAbaixoLC", "configLGI2000LC")]
		[InlineData(105, "dataGridIR", "buttonAcimaIR", "buttonAbaixoIR", "configLGI2000IR")]
		[InlineData(105, "dataGridTF", "buttonAcimaTF", "buttonAbaixoTF", "configLGI2000TF")]
		public void AcimaEAbaixoMovemAMedidaSelecionada(int testador, string grade, string acima, string abaixo, string lista)
		{
			NoEditor(Sequencia(testador), f =>
			{
				DataGridView g = Suporte.Campo<DataGridView>(f, grade);
				// Shows the tab page that holds the grid before cells in it are selected.
				Suporte.Campo<TabControl>(f, "tabControl1").SelectedTab = (TabPage)g.Parent;
				Func<string> ordem = () => string.Join(",", Medidas(f, lista).Cast<ConfigMedida>().Select(m => m.instrucao));
				// Makes `linha` the current row, then presses the button.
				Action<int, string> move = (linha, botao) => { g.CurrentCell = g.Rows[linha].Cells[0]; Suporte.Campo<Button>(f, botao).PerformClick(); };
				Assert.Equal(2, g.Rows.Count);
				move(1, acima);
				Assert.Equal("i1,i0", ordem());
				// The instruction sits in the last column, except in dataGridHGI7000LC, where it
				// is fourth from the end.
				Assert.Equal("i1", g.Rows[0].Cells[g.ColumnCount - (grade == "dataGridHGI7000LC" ? 4 : 1)].Value);
				// Moving the last row down leaves the order unchanged.
				move(1, abaixo);
				Assert.Equal("i1,i0", ordem());
				move(0, abaixo);
				Assert.Equal("i0,i1", ordem());
			});
		}

		[Fact]
		public void PosicaoRepetidaNaOrdemPassaOOutroTesteParaAPosicaoLivre()
		{
			NoEditor(Sequencia(104), f =>
			{
				// The 104 file gives HP, GB, LC and IR ordem 1 to 4.
				Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { f.comboBoxOrdem1, f.comboBoxOrdem2, f.comboBoxOrdem3, f.comboBoxOrdem4 }.Select(c => c.SelectedIndex));
				// Position 1 already belongs to combo 1, so combo 1 takes combo 2's old position,
				// 2.
				f.comboBoxOrdem2.SelectedIndex = 1;
				Assert.Equal(2, f.comboBoxOrdem1.SelectedIndex);
				f.comboBoxOrdem4.SelectedIndex = 0;
				// After combo 4 is set to 0, nothing holds position 4, so combo 3 moves there and
				// nothing else changes.
				f.comboBoxOrdem3.SelectedIndex = 4;
				Assert.Equal(new[] { 2, 1, 4, 0 }, new[] { f.comboBoxOrdem1, f.comboBoxOrdem2, f.comboBoxOrdem3, f.comboBoxOrdem4 }.Select(c => c.SelectedIndex));
			});
		}

		[Fact]
		public void FormaDeControleDoTFMudaCabecalhosELimites()
		{
			NoEditor(Sequencia(105), f =>
			{
				var tf = f.ensaio.configLGI2000TF;
				Assert.True(Suporte.Campo<RadioButton>(f, "radioButtonTFCorrente").Checked);
				Assert.Equal("Limite corrente (A)", f.dataGridTF.Columns[4].HeaderText);
				// 10 is i_max from the 105 TF block, which uses current control (formaControle=1).
				Assert.Equal(10.0, f.dataGridTF.Rows[0].Cells[8].Value);
				Suporte.Campo<RadioButton>(f, "radioButtonTFPotencia").Checked = true;
				Assert.Equal(FormaControle.Potencia, tf.formaControle);
				Assert.Equal("Limite potência (VA)", f.dataGridTF.Columns[4].HeaderText);
				Assert.Equal("Potência máxima (VA)", f.dataGridTF.Columns[8].HeaderText);
				Assert.Equal(1000, f.dataGridTF.Rows[0].Cells[8].Value);
				// Column 4 now shows the file's limite_pi of 12.
				Assert.Equal(12.0, f.dataGridTF.Rows[0].Cells[4].Value);
			});
		}

		// Loading a file whose applied part is 0 selects that option, whatever the file before chose.
		[Fact]
		public void ParteAplicadaZeroSelecionadaAoCarregar()
		{
			NoEditor(Sequencia(105), f =>
			{
				Assert.True(f.radioButtonPABF.Checked);
				// The first load selected BF; the second file differs only in tipoPA.
				File.WriteAllText("zero.ens", Sequencia(105).Replace("<tipoPA>BF</tipoPA>", "<tipoPA>0</tipoPA>"));
				// Calls the private loader directly by reflection, with the relative file name.
				typeof(Form1).GetMethod("carregarArquivoXML", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { "zero.ens" });
				Assert.True(f.radioButtonPA0.Checked);
			});
		}

		[Fact]
		public void OpcoesDeResultadoSeguemOFormatoEscolhido()
		{
			NoEditor(Sequencia(104), f =>
			{
				Func<string, bool> ativo = nome => Suporte.Campo<Control>(f, nome).Enabled;
				// pdfImprime=True comes from Sequencia.
				Assert.True(Suporte.Campo<CheckBox>(f, "checkBoxPDFImprime").Checked);
				// Excel output enables its template, printer and folder fields, and both disables
				// and unticks PDF printing.
				Suporte.Campo<RadioButton>(f, "radioButtonExcel").Checked = true;
				Assert.True(ativo("buttonModeloExcel") && ativo("comboBoxExcelImprimir") && ativo("textDiretorioResultados"));
				Assert.False(ativo("checkBoxPDFImprime") || Suporte.Campo<CheckBox>(f, "checkBoxPDFImprime").Checked);
				// A single TXT file enables the file name and browse button, and disables the
				// folder and Excel template.
				Suporte.Campo<RadioButton>(f, "radioButtonTXTUnico").Checked = true;
				Assert.True(ativo("textArquivoResultados") && ativo("btnProcurarArquivo"));
				Assert.False(ativo("textDiretorioResultados") || ativo("buttonModeloExcel"));
				// The printer combo keeps "Não imprime" from the file.
				Assert.Equal("Não imprime", Suporte.Campo<ComboBox>(f, "comboBoxExcelImprimir").SelectedItem);
			});
		}

		[Fact]
		public void SaidaComModificacaoPerguntaESalva()
		{
			// Opened directly instead of through NoEditor, because this test needs the save prompt
			// that FechaEditor suppresses.
			Form1 f = AbreEditor(Sequencia(51));
			Suporte.NaInterface(f, () => Suporte.Campo<TextBox>(f, "textBoxTipo").Text = "novo");
			// Started before closing, so the task is already waiting when the "Salvar" box
			// appears.
			Task resposta = Responde("Salvar", DialogResult.Yes);
			Suporte.Fecha(f);
			resposta.Wait();
			// The edit to textBoxTipo is saved as geral/modelo.
			Assert.Equal("novo", XDocument.Load(Argumento).Root.Element("geral").Element("modelo").Value);
			Assert.Equal(Argumento, File.ReadAllText("rsc/tmp").Trim());
		}

		[Fact]
		public void ArquivoIlegivelNaoCarregaESalvarFicaDesabilitado()
		{
			// Started before the editor opens, because the read-error box appears during loading.
			Task resposta = Responde("Erro de leitura", DialogResult.OK);
			NoEditor("isto não é um ensaio", f =>
			{
				Assert.False(Suporte.Campo<ToolStripMenuItem>(f, "salvarToolStripMenuItem").Enabled);
				// With nothing loaded, the title carries no file name.
				Assert.Equal("Editor", f.Text);
			});
			resposta.Wait();
		}

		// A level above 1 shows a message and ends the process (Environment.Exit): the test sees the message
		// and that no editor window opened, then ends the editor's thread inside the message box, before Exit.
		[Fact]
		public void PermissaoAcimaDeUmRecusaOEditor()
		{
			Suporte.PastaTemporaria("editor");
			// Permission level 2, above the accepted maximum of 1.
			File.WriteAllText("rsc/p", "2\n");
			Form1 f = null;
			// On an abort, the catch resets it so the thread ends normally and disposes any "Erro"
			// box that is still open.
			var t = new Thread(() =>
			{
				try { f = new Form1(); Application.Run(f); }
				catch (ThreadAbortException)
				{
					Thread.ResetAbort();
					foreach (Form x in Application.OpenForms.Cast<Form>().Where(x => x.Text == "Erro").ToList()) x.Dispose();
				}
			});
			// STA because WinForms windows and message boxes need a single-threaded apartment;
			// background so this thread cannot keep the process alive.
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground = true;
			t.Start();
			Form caixa = EsperaCaixa("Erro");
			Assert.NotNull(caixa);
			// The abort is queued on the box's own thread, so it interrupts the constructor while
			// the box is shown and before Exit runs.
			caixa.BeginInvoke((Action)(() => Thread.CurrentThread.Abort()));
			Assert.True(t.Join(20000));
			// f stays null because the constructor never returned.
			Assert.Null(f);
		}
	}
}

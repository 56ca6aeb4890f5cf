/*
 * Drives the editor's measurement dialogs and setup assistants end to end. A Form1 is opened on
 * its own thread, clicks are raised through reflection, and the test waits for each dialog to open
 * and close. Clica and ClicaDuplo queue the event on the control's thread with BeginInvoke, so a
 * modal dialog it opens does not stall the test; EsperaDialogo then finds that dialog by type
 * name, and the test edits it inside Suporte.NaInterface. Each test opens the editor with
 * AbreEditor and closes it in finally with EditorTestes.FechaEditor. The assertions check both the
 * grid rows and the Ensaio lists behind them.
 */
extern alias Editor;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Editor::editor;
using Xunit;

namespace Testes
{
	// Measurement dialogs and assistants of the editor, driven through Form1 as Program creates it.
	public class EditorMedidasTestes
	{
		/// <summary>
		/// Instance members of any visibility, so reflection reaches the protected OnClick and
		/// OnCellDoubleClick methods.
		/// </summary>
		const BindingFlags Membros = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		// Raises the event a user's click raises, through the designer's wiring; a dialog opened by it
		// runs in the form's own thread.
		static void Clica(Control c) =>
			c.BeginInvoke((Action)(() => typeof(Control).GetMethod("OnClick", Membros).Invoke(c, new object[] { EventArgs.Empty })));

		/// <summary>
		/// Raises a double-click on column 1 of row `linha` through the grid's own handler. It is
		/// queued with BeginInvoke, like Clica, because the edit dialog it opens is modal.
		/// </summary>
		static void ClicaDuplo(DataGridView g, int linha) =>
			g.BeginInvoke((Action)(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", Membros).Invoke(g, new object[] { new DataGridViewCellEventArgs(1, linha) })));

		/// <summary>
		/// Fails the test with "janela não abriu" when Suporte.EsperaAberto returns null; otherwise
		/// hands back the matching form.
		/// </summary>
		static Form EsperaAberto(Func<Form, bool> qual)
		{
			Form achado = Suporte.EsperaAberto(qual);
			Assert.True(achado != null, "janela não abriu");
			return achado;
		}

		/// <summary>
		/// Matches on the runtime type's short name, for example "FormMedidaLGI2000GB", so no
		/// reference to the dialog class is needed.
		/// </summary>
		static Form EsperaDialogo(string tipo) => EsperaAberto(x => x.GetType().Name == tipo);

		/// <summary>
		/// Any of the three states counts as closed: disposed, handle gone, or merely hidden.
		/// </summary>
		static void EsperaFechado(Form d) => Assert.True(Suporte.Espera(() => d.IsDisposed || !d.IsHandleCreated || !d.Visible));

		// Under the runner the command line holds Testes.dll, which Form1 tries to load as a sequence;
		// the message that it can't be read is answered while the editor opens.
		static Form1 AbreEditor()
		{
			Suporte.PastaTemporaria("editor");
			// The form is built on a separate task because its construction waits on the message
			// box; this thread polls every 100 ms and closes the box.
			var abre = System.Threading.Tasks.Task.Run(() => Suporte.AbreFormulario(() => new Form1()));
			while (!abre.Wait(100))
			{
				Form msg = null;
				// OpenForms can change while it is enumerated from this thread, which throws
				// InvalidOperationException; the next pass simply tries again.
				try { msg = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name.Contains("MessageBox") && x.Visible); }
				catch (InvalidOperationException) { }
				// Close is queued with BeginInvoke so it runs on the message box's own thread.
				if (msg != null) msg.BeginInvoke((Action)(() => msg.Close()));
			}
			return abre.Result;
		}

		/// <summary>
		/// Each row gives: the button that adds a measurement, its grid, the dialog's type name,
		/// the NumericUpDown the test sets, and the grid column that shows that value. For example,
		/// LGI2000 LC shows numericUpDownTempo1 in column 4.
		/// </summary>
		[Theory]
		[InlineData("buttonNovaMedidaGB", "dataGridGB", "FormMedidaLGI2000GB", "numericUpDownTempo", 2)]
		[InlineData("buttonNovaMedidaLC", "dataGridLC", "FormMedidaLGI2000LC", "numericUpDownTempo1", 4)]
		[InlineData("buttonNovaMedidaIR", "dataGridIR", "FormMedidaLGI2000IR", "numericUpDownTempo", 3)]
		[InlineData("buttonNovaMedidaTF", "dataGridTF", "FormMedidaLGI2000TF", "numericUpDownTempo", 2)]
		[InlineData("buttonHGI7000HPNova", "dataGridHGI7000HP", "FormMedidaHGI7000HP", "numericUpDownTensao", 3)]
		[InlineData("buttonHGI7000GBNova", "dataGridHGI7000GB", "FormMedidaHGI7000GB", "numericUpDownTempo", 2)]
		[InlineData("buttonHGI7000LCNova", "dataGridHGI7000LC", "FormMedidaHGI7000LC", "numericUpDownTempo1", 11)]
		[InlineData("buttonNovaMedidaHGI7000IR", "dataGridHGI7000IR", "FormMedidaHGI7000IR", "numericUpDownTensao", 2)]
		[InlineData("buttonHG371HPNova", "dataGridHG371HP", "FormMedidaHG371HP", "numericUpDownTempo", 2)]
		[InlineData("buttonHG371GBNova", "dataGridHG371GB", "FormMedidaHG371GB", "numericUpDownTempo", 2)]
		[InlineData("buttonHG371TFNova", "dataGridHG371TF", "FormMedidaHG371TF", "numericUpDownTempo", 1)]
		public void NovaEditaEliminaMedida(string botaoNova, string nomeGrade, string dialogo, string campo, int coluna)
		{
			Form1 f = AbreEditor();
			try
			{
				DataGridView grade = Suporte.Campo<DataGridView>(f, nomeGrade);
				// Reads row 0 on the form's thread. A negative column means the last one, which
				// holds the instruction text (the test expects "Ligar o cabo" there).
				Func<int, object> celula = c => Suporte.NaInterface(f, () => grade.Rows[0].Cells[c < 0 ? grade.ColumnCount - 1 : c].Value);

				// Nova medida: OK adds the row with the values typed in the dialog.
				Clica(Suporte.Campo<Button>(f, botaoNova));
				Form d = EsperaDialogo(dialogo);
				Suporte.NaInterface(d, () =>
				{
					// The dialog opened for a new measurement must not offer Eliminar.
					Assert.False(Suporte.Campo<Button>(d, "buttonEliminar").Visible);
					Suporte.Campo<NumericUpDown>(d, campo).Value = 7;
					Suporte.Campo<ControlInstrucaoImagemObs>(d, "controlInstrucaoImagemObs1").textBoxInstrucao.Text = "Ligar o cabo";
				});
				Clica(Suporte.Campo<Button>(d, "buttonOK"));
				EsperaFechado(d);
				Assert.Equal(1, Suporte.NaInterface(f, () => grade.Rows.Count));
				// Convert.ToDecimal lets one assertion serve grids that store the value as int,
				// double or decimal.
				Assert.Equal(7m, Convert.ToDecimal(celula(coluna)));
				Assert.Equal("Ligar o cabo", celula(-1));
				Assert.True(f.controlModificado);

				// Double-click: the dialog shows the stored values and OK changes the same row.
				Suporte.NaInterface(f, () => f.controlModificado = false);
				ClicaDuplo(grade, 0);
				d = EsperaDialogo(dialogo);
				Suporte.NaInterface(d, () =>
				{
					Assert.Equal(7m, Suporte.Campo<NumericUpDown>(d, campo).Value);
					Assert.Equal("Ligar o cabo", Suporte.Campo<ControlInstrucaoImagemObs>(d, "controlInstrucaoImagemObs1").textBoxInstrucao.Text);
					// 9 replaces the stored 7, so the check below can tell an in-place change from
					// an added row.
					Suporte.Campo<NumericUpDown>(d, campo).Value = 9;
				});
				Clica(Suporte.Campo<Button>(d, "buttonOK"));
				EsperaFechado(d);
				Assert.Equal(1, Suporte.NaInterface(f, () => grade.Rows.Count));
				Assert.Equal(9m, Convert.ToDecimal(celula(coluna)));
				Assert.True(f.controlModificado);

				// Eliminar removes it.
				Suporte.NaInterface(f, () => f.controlModificado = false);
				ClicaDuplo(grade, 0);
				d = EsperaDialogo(dialogo);
				// Eliminar closes the dialog by itself, with no OK, and removes the row.
				Clica(Suporte.Campo<Button>(d, "buttonEliminar"));
				EsperaFechado(d);
				Assert.Equal(0, Suporte.NaInterface(f, () => grade.Rows.Count));
				Assert.True(f.controlModificado);
			}
			finally { EditorTestes.FechaEditor(f); }
		}

		[Fact]
		public void MedidaTFLGI2000ControladaPorCorrenteGuardaLimitesDeCorrente()
		{
			Form1 f = AbreEditor();
			try
			{
				// Selecting current control before the dialog opens makes Min/Max stand for
				// current limits.
				Suporte.NaInterface(f, () => Suporte.Campo<RadioButton>(f, "radioButtonTFCorrente").Checked = true);
				Clica(Suporte.Campo<Button>(f, "buttonNovaMedidaTF"));
				Form d = EsperaDialogo("FormMedidaLGI2000TF");
				Suporte.NaInterface(d, () =>
				{
					Suporte.Campo<NumericUpDown>(d, "numericUpDownMin").Value = 2;
					Suporte.Campo<NumericUpDown>(d, "numericUpDownMax").Value = 7;
				});
				Clica(Suporte.Campo<Button>(d, "buttonOK"));
				EsperaFechado(d);
				// Single() also fails if OK added more than one measurement.
				var m = f.ensaio.configLGI2000TF.medidas.Single();
				Assert.Equal(new[] { 2.0, 7.0 }, new[] { m.i_min, m.i_max });
				// In current mode the power limits stay at 0.
				Assert.Equal(new[] { 0, 0 }, new[] { m.p_min, m.p_max });
				// Column 8 of dataGridTF shows the maximum just typed.
				Assert.Equal(7m, Convert.ToDecimal(Suporte.NaInterface(f, () => f.dataGridTF.Rows[0].Cells[8].Value)));
			}
			finally { EditorTestes.FechaEditor(f); }
		}

		// Opens the assistant of the chosen tester, lets `prepara` set it up, presses OK and answers
		// "Configuração gerada.".
		static void RodaAssistente(Form1 f, string testador, string assistente, Action<Form> prepara = null)
		{
			// The radio button picks the tester family whose assistant buttonAssistente opens.
			Suporte.NaInterface(f, () => Suporte.Campo<RadioButton>(f, testador).Checked = true);
			Clica(Suporte.Campo<Button>(f, "buttonAssistente"));
			Form a = EsperaDialogo(assistente);
			if (prepara != null) Suporte.NaInterface(a, () => prepara(a));
			Clica(Suporte.Campo<Button>(a, "buttonOK"));
			// Any MessageBox window counts; it is closed on its own thread.
			Form msg = EsperaAberto(x => x.GetType().Name.Contains("MessageBox"));
			Suporte.NaInterface(msg, () => msg.Close());
			EsperaFechado(a);
		}

		/// <summary>
		/// SelectedIndex of the four run-order combo boxes. From the assertions, 0 leaves a test
		/// out of the run and 1 to 4 is its position.
		/// </summary>
		static int[] Ordem(Form1 f) => Suporte.NaInterface(f, () => new[] { f.comboBoxOrdem1.SelectedIndex, f.comboBoxOrdem2.SelectedIndex, f.comboBoxOrdem3.SelectedIndex, f.comboBoxOrdem4.SelectedIndex });

		[Fact]
		public void AssistenteLGI2000GeraAsQuatroTabelasEAOrdem()
		{
			Form1 f = AbreEditor();
			try
			{
				RodaAssistente(f, "radioButtonTestadorLGI2000", "FormLGI2000Assistente");
				var e = f.ensaio;
				// Counts in the order GB, IR, LC, TF.
				Assert.Equal(new[] { 1, 2, 2, 1 }, new[] { e.configLGI2000GB.medidas.Count, e.configLGI2000IR.medidas.Count, e.configLGI2000LC.medidas.Count, e.configLGI2000TF.medidas.Count });
				// The two IR measurements differ by tipo, and the two LC measurements differ by
				// local.
				Assert.Equal(new[] { 0, 1 }, e.configLGI2000IR.medidas.Select(m => m.tipo));
				Assert.Equal(new[] { 0, 1 }, e.configLGI2000LC.medidas.Select(m => m.local));
				// GB, then IR, LC and TF.
				Assert.Equal(new[] { 1, 3, 2, 4 }, Ordem(f));
				Assert.Equal(2, Suporte.NaInterface(f, () => f.dataGridIR.Rows.Count));
				Assert.True(f.controlModificado);

				// Class II: no ground test, the run starts with insulation; the lists are replaced, not
				// appended to, and dropping GB from the run asks nothing.
				RodaAssistente(f, "radioButtonTestadorLGI2000", "FormLGI2000Assistente", a => Suporte.Campo<RadioButton>(a, "radioButtonClasseII").Checked = true);
				Assert.Equal(new[] { 0, 2, 2, 1 }, new[] { e.configLGI2000GB.medidas.Count, e.configLGI2000IR.medidas.Count, e.configLGI2000LC.medidas.Count, e.configLGI2000TF.medidas.Count });
				// GB at 0 removes it from the run; the remaining combos become 1 to 3, with
				// insulation first.
				Assert.Equal(new[] { 0, 2, 1, 3 }, Ordem(f));
				// The 7000u literal matches r_min's unsigned type.
				Assert.Equal(7000u, e.configLGI2000IR.medidas[0].r_min);
				Assert.Equal(100, e.configLGI2000LC.medidas[0].i_max);
			}
			finally { EditorTestes.FechaEditor(f); }
		}

		[Fact]
		public void AssistenteHGI7000GeraTabelasEOrdem()
		{
			Form1 f = AbreEditor();
			try
			{
				RodaAssistente(f, "radioButtonTestadorHGI7000", "FormHGI7000Assistente");
				var e = f.ensaio;
				// Counts in the order HP, GB, LC.
				Assert.Equal(new[] { 3, 1, 16 }, new[] { e.configHGI7000HP.medidas.Count, e.configHGI7000GB.medidas.Count, e.configHGI7000LC.medidas.Count });
				// GB, then LC, then HP.
				Assert.Equal(new[] { 3, 1, 2 }, Ordem(f).Take(3));
				// The grid shows one row for each of the 16 LC measurements.
				Assert.Equal(16, Suporte.NaInterface(f, () => Suporte.Campo<DataGridView>(f, "dataGridHGI7000LC").Rows.Count));
			}
			finally { EditorTestes.FechaEditor(f); }
		}

		[Fact]
		public void AssistenteHG371GeraTabelasEOrdem()
		{
			Form1 f = AbreEditor();
			try
			{
				RodaAssistente(f, "radioButtonTestadorHG371", "FormHG371Assistente");
				Assert.Equal(new[] { 1, 1 }, new[] { f.ensaio.configHG371HP.medidas.Count, f.ensaio.configHG371GB.medidas.Count });
				// GB, then HP.
				Assert.Equal(new[] { 2, 1 }, Ordem(f).Take(2));
				// The GB grid has one row, matching the single GB measurement.
				Assert.Equal(1, Suporte.NaInterface(f, () => f.dataGridHG371GB.Rows.Count));
			}
			finally { EditorTestes.FechaEditor(f); }
		}
	}
}

/*
 * Lets the user reorder, create and edit the measurement lists of a test configuration (`ensaio`)
 * and set the order in which the GB, LC, IR and TF measurements run. Each up/down handler takes
 * the first selected cell's row as an index into the matching `medidas` list, swaps that entry
 * with its neighbour, then calls the matching `atualizaDataGrid…` method. The four `comboBoxOrdem`
 * controls share state: `comboBoxOrdem_DropDown` saves the index shown before the user picks, so
 * the `SelectedIndexChanged` handlers can restore it when a deletion is refused.
 * `procuraOrdemLivre` hands out free positions so that no two combos share the same nonzero
 * position.
 */
#region Using directives

using System;
using System.Windows.Forms;
#endregion


namespace editor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// HGI7000 - GB - Acima
		void buttonHGI7000GBAcima_Click(object sender, EventArgs e)
		{

			// The grid row index is used directly as the index into `medidas`, so this relies on
			// row N of the grid showing `medidas[N]`. Row 0 is skipped because there is nothing
			// above it. Example: with row 2 selected, `temp` takes `medidas[2]`, slot 2 receives
			// `medidas[1]`, and slot 1 receives `temp`.
			if (dataGridHGI7000GB.SelectedCells.Count > 0)
				if (dataGridHGI7000GB.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHGI7000GB temp = ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex];
					ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex] = ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex - 1];
					ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex - 1] = temp;

					// Only the list has changed up to this point; the refresh call comes after the
					// swap so the grid is rebuilt from the new order.
					atualizaDataGridHGI7000GB();
				}
		
		}
		// HGI7000 - GB - Abaixo
		void buttonHGI7000GBAbaixo_Click(object sender, EventArgs e)
		{

			// The last row is excluded because `RowIndex + 1` would then point past the end of the
			// list. With 3 rows, only rows 0 and 1 can move down.
			if (dataGridHGI7000GB.SelectedCells.Count > 0)
				if (dataGridHGI7000GB.SelectedCells[0].RowIndex < dataGridHGI7000GB.Rows.Count - 1)
				{
					ConfigMedidaHGI7000GB temp = ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex];
					ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex] = ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex + 1];
					ensaio.configHGI7000GB.medidas[dataGridHGI7000GB.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHGI7000GB();
				}
		}
		// HGI7000 - LC - Acima
		void buttonHGI7000LCAcima_Click(object sender, EventArgs e)
		{

			
			// Same swap-upward pattern as the GB handler, applied to `configHGI7000LC` and its
			// grid.
			if (dataGridHGI7000LC.SelectedCells.Count > 0)
				if (dataGridHGI7000LC.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHGI7000LC temp = ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex];
					ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex] = ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex - 1];
					ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHGI7000LC();
				}
		
		}
		// HGI7000 - LC - Abaixo
		void buttonHGI7000LCAbaixo_Click(object sender, EventArgs e)
		{
			// Moves the selected LC entry one slot down. The `Rows.Count - 1` bound keeps
			// `RowIndex + 1` inside the list.
			if (dataGridHGI7000LC.SelectedCells.Count > 0)
				if (dataGridHGI7000LC.SelectedCells[0].RowIndex < dataGridHGI7000LC.Rows.Count - 1)
				{
					ConfigMedidaHGI7000LC temp = ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex];
					ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex] = ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex + 1];
					ensaio.configHGI7000LC.medidas[dataGridHGI7000LC.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHGI7000LC();
				}
		}
		// HG371 - HP - Acima
		void buttonHG371HPAcima_Click(object sender, EventArgs e)
		{
			// Same upward swap, applied to the HG371 HP list.
			if (dataGridHG371HP.SelectedCells.Count > 0)
				if (dataGridHG371HP.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHG371HP temp = ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex];
					ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex] = ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex - 1];
					ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHG371HP();
				}
		}
		// HG371 - HP - Abaixo
		void buttonHG371HPAbaixo_Click(object sender, EventArgs e)
		{
			// Downward swap for HG371 HP, bounded by the grid's row count.
			if (dataGridHG371HP.SelectedCells.Count > 0)
				if (dataGridHG371HP.SelectedCells[0].RowIndex < dataGridHG371HP.Rows.Count - 1)
				{
					ConfigMedidaHG371HP temp = ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex];
					ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex] = ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex + 1];
					ensaio.configHG371HP.medidas[dataGridHG371HP.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHG371HP();
				}
		}
		// HG371 - GB - Acima
		void buttonHG371GBAcima_Click(object sender, EventArgs e)
		{
			// Upward swap for the HG371 GB list; row 0 is left unchanged.
			if (dataGridHG371GB.SelectedCells.Count > 0)
				if (dataGridHG371GB.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHG371GB temp = ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex];
					ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex] = ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex - 1];
					ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHG371GB();
				}

		}
		// HG371 - GB - Abaixo
		void buttonHG371GBAbaixo_Click(object sender, EventArgs e)
		{

			// Downward swap for HG371 GB; the last row is left unchanged.
			if (dataGridHG371GB.SelectedCells.Count > 0)
				if (dataGridHG371GB.SelectedCells[0].RowIndex < dataGridHG371GB.Rows.Count - 1)
				{
					ConfigMedidaHG371GB temp = ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex];
					ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex] = ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex + 1];
					ensaio.configHG371GB.medidas[dataGridHG371GB.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHG371GB();
				}
		
		}
		// HG371 - TF - Acima
		void buttonHG371TFAcima_Click(object sender, EventArgs e)
		{

			// Upward swap for the HG371 TF list.
			if (dataGridHG371TF.SelectedCells.Count > 0)
				if (dataGridHG371TF.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHG371TF temp = ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex];
					ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex] = ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex - 1];
					ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHG371TF();
				}

		}
		// HG371 - TF - Abaixo
		void buttonHG371TFAbaixo_Click(object sender, EventArgs e)
		{
			// Downward swap for HG371 TF.
			if (dataGridHG371TF.SelectedCells.Count > 0)
				if (dataGridHG371TF.SelectedCells[0].RowIndex < dataGridHG371TF.Rows.Count - 1)
				{
					ConfigMedidaHG371TF temp = ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex];
					ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex] = ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex + 1];
					ensaio.configHG371TF.medidas[dataGridHG371TF.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHG371TF();
				}
		}
			// TF - Acima
		void buttonAcimaTF_Click(object sender, EventArgs e)
		{

			
			// The `dataGridTF` grid is backed by `configLGI2000TF`, not by an HG371 or HGI7000
			// configuration.
			if (dataGridTF.SelectedCells.Count > 0)
				if (dataGridTF.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaTF temp = ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex];
					ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex] = ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex - 1];
					ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridTF();
				}
		}
		// TF - Abaixo
		void buttonAbaixoTF_Click(object sender, EventArgs e)
		{
			// Downward swap in `configLGI2000TF.medidas`.
			if (dataGridTF.SelectedCells.Count > 0)
				if (dataGridTF.SelectedCells[0].RowIndex < dataGridTF.Rows.Count - 1)
				{
					ConfigMedidaTF temp = ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex];
					ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex] = ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex + 1];
					ensaio.configLGI2000TF.medidas[dataGridTF.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridTF();
				}
		}
		// IR - Acima
		void buttonAcimaIR_Click(object sender, EventArgs e)
		{

			
			// The `dataGridIR` grid is backed by `configLGI2000IR`; the swap is the same
			// three-step exchange through `temp`.
			if (dataGridIR.SelectedCells.Count > 0)
				if (dataGridIR.SelectedCells[0].RowIndex > 0)

				{
					ConfigMedidaIR temp = ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex];
					ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex] = ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex - 1];
					ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridIR();
				}
		}
		// IR - Abaixo
		void buttonAbaixoIR_Click(object sender, EventArgs e)
		{

			
			// Downward swap in `configLGI2000IR.medidas`.
			if (dataGridIR.SelectedCells.Count > 0)
				if (dataGridIR.SelectedCells[0].RowIndex < dataGridIR.Rows.Count - 1)
				{
					ConfigMedidaIR temp = ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex];
					ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex] = ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex + 1];
					ensaio.configLGI2000IR.medidas[dataGridIR.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridIR();
				}
		}

		// LC - Acima
		void buttonAcimaLC_Click(object sender, EventArgs e)
		{
			// The `dataGridLC` grid is backed by `configLGI2000LC`.
			if (dataGridLC.SelectedCells.Count > 0)
				if (dataGridLC.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaLC temp = ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex];
					ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex] = ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex - 1];
					ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridLC();

				}
		}
		// LC - Abaixo
		void buttonAbaixoLC_Click(object sender, EventArgs e)
		{
			// Downward swap in `configLGI2000LC.medidas`.
			if (dataGridLC.SelectedCells.Count > 0)
				if (dataGridLC.SelectedCells[0].RowIndex < dataGridLC.Rows.Count - 1)
				{
					ConfigMedidaLC temp = ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex];
					ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex] = ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex + 1];
					ensaio.configLGI2000LC.medidas[dataGridLC.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridLC();
				}
		}
		// GB - Abaixo
		void buttonAbaixoGB_Click(object sender, EventArgs e)
		{
			// Moves the selected LGI2000 GB entry one slot down, using the same last-row bound as
			// the other downward handlers.
			if (dataGridGB.SelectedCells.Count > 0)
				if (dataGridGB.SelectedCells[0].RowIndex < dataGridGB.Rows.Count - 1)
				{
					ConfigMedidaGB temp = ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex];
					ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex] = ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex + 1];
					ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridGB();
				}

		}
		// HGI7000 - HP - Acima
		void buttonHGI7000HPAcima_Click(object sender, EventArgs e)
		{

			
			// Upward swap for the HGI7000 HP list.
			if (dataGridHGI7000HP.SelectedCells.Count > 0)
				if (dataGridHGI7000HP.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHGI7000HP temp = ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex];
					ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex] = ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex - 1];
					ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHGI7000HP();
				}
		}
		// HGI7000 - HP - Abaixo
		void buttonHGI7000HPAbaixo_Click(object sender, EventArgs e)
		{

			
			// Downward swap for HGI7000 HP.
			if (dataGridHGI7000HP.SelectedCells.Count > 0)
				if (dataGridHGI7000HP.SelectedCells[0].RowIndex < dataGridHGI7000HP.Rows.Count - 1)
				{
					ConfigMedidaHGI7000HP temp = ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex];
					ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex] = ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex + 1];
					ensaio.configHGI7000HP.medidas[dataGridHGI7000HP.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHGI7000HP();
				}
		}
		// HGI7000 - IR - Nova
		void buttonNovaMedidaHGI7000IR_Click(object sender, EventArgs e)
		{
			// Opens the measurement form modally with row 0 and `true`; the double-click handler
			// below passes the clicked row and `false` instead.
			FormMedidaHGI7000IR form = new FormMedidaHGI7000IR(this, 0, true);
			form.ShowDialog();
		}
		// HGI7000 - IR - Acima
		void buttonAcimaHGI7000IR_Click(object sender, EventArgs e)
		{
			// Upward swap for the HGI7000 IR list.
			if (dataGridHGI7000IR.SelectedCells.Count > 0)
				if (dataGridHGI7000IR.SelectedCells[0].RowIndex > 0)
				{
					ConfigMedidaHGI7000IR temp = ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex];
					ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex] = ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex - 1];
					ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex - 1] = temp;

					atualizaDataGridHGI7000IR();
				}
		}
		// HGI7000 - IR - Abaixo
		void buttonAbaixoHGI7000IR_Click(object sender, EventArgs e)
		{
			// Downward swap for HGI7000 IR.
			if (dataGridHGI7000IR.SelectedCells.Count > 0)
				if (dataGridHGI7000IR.SelectedCells[0].RowIndex < dataGridHGI7000IR.Rows.Count - 1)
				{
					ConfigMedidaHGI7000IR temp = ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex];
					ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex] = ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex + 1];
					ensaio.configHGI7000IR.medidas[dataGridHGI7000IR.SelectedCells[0].RowIndex + 1] = temp;

					atualizaDataGridHGI7000IR();
				}
		}
		// HGI7000 - IR - Edição
		void dataGridHGI7000IR_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative `RowIndex` means the double-click landed on the column header, not a data
			// row, so no form is opened.
			if (e.RowIndex < 0) return;
			// Passes the clicked row and `false`, in contrast with the `true` used by the "new"
			// button, so the form is given an existing position in the list.
			FormMedidaHGI7000IR form = new FormMedidaHGI7000IR(this, e.RowIndex, false);
			form.ShowDialog();
		}
		// TF - Potência/Corrente
		void radioButtonTFPotencia_Corrente_CheckedChanged(object sender, EventArgs e)
		{
			// Stores the control mode from the state of the power radio button: checked selects
			// `Potencia`, anything else selects `Corrente`.
			if (radioButtonTFPotencia.Checked == true)
				ensaio.configLGI2000TF.formaControle = FormaControle.Potencia;
			else
				ensaio.configLGI2000TF.formaControle = FormaControle.Corrente;

			// Every TF measurement gets its limits reset whichever mode was chosen, so any custom
			// limits entered earlier are lost on each change.
			foreach (ConfigMedidaTF medida in ensaio.configLGI2000TF.medidas)
			{		
				// Both the current limits (0 to 10) and the power limits (0 to 1000) are
				// overwritten, not just the pair for the selected mode.
				medida.i_min = 0;
				medida.i_max = 10;
				medida.p_min = 0;
				medida.p_max = 1000;
			}

			// The grid is refreshed after the loop so it shows the reset limits.
			atualizaDataGridTF();	
		}
		/// <summary>
		/// Inicia o assistente de configuração do teste conforme o testador selecionado.
		/// </summary>
		/// <param name="sender"> O component que origina o evento </param>
		/// <param name="e"> Parâmetros do evento </param>	
		void buttonAssistente_Click(object sender, EventArgs e)
		{
			// LGI2000 and HGI7000 are checked explicitly; any other state falls through to the
			// HG371 assistant. Each `using` declaration disposes its form at the end of its block,
			// after `ShowDialog` returns.
			if (radioButtonTestadorLGI2000.Checked == true)
			{
				using FormLGI2000Assistente frm = new FormLGI2000Assistente(this);
				frm.ShowDialog();
			}
			else if (radioButtonTestadorHGI7000.Checked == true)
			{
				using FormHGI7000Assistente frm = new FormHGI7000Assistente(this);
				frm.ShowDialog();
			}
			else
			{
				using FormHG371Assistente frm = new FormHG371Assistente(this);
				frm.ShowDialog();		
			}
		}


		// GB - Mudança na ordem de execução da medida
		void comboBoxOrdemGB_SelectedIndexChanged(object sender, EventArgs e)
		{
			// `comboBoxOrdem1` holds the GB position. Index 0 is the choice that prompts deletion
			// of the GB measurements; any other index is a position in the run order.
			if (comboBoxOrdem1.SelectedIndex == 0)
			{
				// The prompt appears only when measurements exist. With an empty list, index 0 is
				// accepted without asking.
				if (ensaio.configLGI2000GB.medidas.Count > 0)
				{
					if (MessageBox.Show("Eliminar as medidas de GB - Resistência de aterramento?",
						"Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						// Confirming empties the list in place and redraws the grid, so the
						// deletion cannot be undone from here.
						ensaio.configLGI2000GB.medidas.Clear();
						atualizaDataGridGB();
					}
					else
					{
						// Declining restores the index saved when the drop-down opened. Assigning
						// `SelectedIndex` can raise this handler again, and with a nonzero index
						// it then takes the else branch.
						comboBoxOrdem1.SelectedIndex = comboBoxOrdemIndexUltimo;
					}
				}
			}
			else
			{
				// Any other combo that now holds the same position is moved to a free one.
				// Example: with positions 1, 2, 3, 4, setting combo 1 to 2 makes combo 2 clash;
				// `procuraOrdemLivre` finds 1 unused, so combo 2 becomes 1 and the two positions
				// swap.
				if (comboBoxOrdem2.SelectedIndex == comboBoxOrdem1.SelectedIndex)
					comboBoxOrdem2.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem3.SelectedIndex == comboBoxOrdem1.SelectedIndex)
					comboBoxOrdem3.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem4.SelectedIndex == comboBoxOrdem1.SelectedIndex)
					comboBoxOrdem4.SelectedIndex = procuraOrdemLivre();
			}

		}

		// LC - Mudança na ordem de execução da medida
		void comboBoxOrdemLC_SelectedIndexChanged(object sender, EventArgs e)
		{
			// `comboBoxOrdem2` holds the LC position; the logic mirrors the GB handler.
			if (comboBoxOrdem2.SelectedIndex == 0)
			{
				// Only a non-empty LC list triggers the confirmation.
				if (ensaio.configLGI2000LC.medidas.Count > 0)
				{
					if (MessageBox.Show("Eliminar as medidas de LC - Corrente de fuga?",
						"Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						// Clears the LC measurements and refreshes their grid after the user
						// confirms.
						ensaio.configLGI2000LC.medidas.Clear();
						atualizaDataGridLC();
					}
					else
					{
						// Restores the LC combo to the index captured by `comboBoxOrdem_DropDown`.
						comboBoxOrdem2.SelectedIndex = comboBoxOrdemIndexUltimo;
					}
				}
			}
			else
			{
				// Moves whichever other combo duplicates the LC position onto a free position.
				if (comboBoxOrdem1.SelectedIndex == comboBoxOrdem2.SelectedIndex)
					comboBoxOrdem1.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem3.SelectedIndex == comboBoxOrdem2.SelectedIndex)
					comboBoxOrdem3.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem4.SelectedIndex == comboBoxOrdem2.SelectedIndex)
					comboBoxOrdem4.SelectedIndex = procuraOrdemLivre();
			}
	
		}

		// IR - Mudança na ordem de execução da medida
		void comboBoxOrdemIR_SelectedIndexChanged(object sender, EventArgs e)
		{
			// `comboBoxOrdem3` holds the IR position.
			if (comboBoxOrdem3.SelectedIndex == 0)
			{
				// Only a non-empty IR list triggers the confirmation.
				if (ensaio.configLGI2000IR.medidas.Count > 0)
				{
					if (MessageBox.Show("Eliminar as medidas de IR - resistência de isolação?",
						"Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						// Clears the IR measurements and refreshes their grid after the user
						// confirms.
						ensaio.configLGI2000IR.medidas.Clear();
						atualizaDataGridIR();
					}
					else
					{
						// Restores the IR combo to the saved index after a refused deletion.
						comboBoxOrdem3.SelectedIndex = comboBoxOrdemIndexUltimo;
					}
				}
			}
			else
			{
				// Moves whichever other combo duplicates the IR position onto a free position.
				if (comboBoxOrdem1.SelectedIndex == comboBoxOrdem3.SelectedIndex)
					comboBoxOrdem1.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem2.SelectedIndex == comboBoxOrdem3.SelectedIndex)
					comboBoxOrdem2.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem4.SelectedIndex == comboBoxOrdem3.SelectedIndex)
					comboBoxOrdem4.SelectedIndex = procuraOrdemLivre();
			}

		}
		// TF - Mudança na ordem de execução da medida
		void comboBoxOrdemTF_SelectedIndexChanged(object sender, EventArgs e)
		{
			// `comboBoxOrdem4` holds the TF position.
			if (comboBoxOrdem4.SelectedIndex == 0)
			{
				// Only a non-empty TF list triggers the confirmation.
				if (ensaio.configLGI2000TF.medidas.Count > 0)
				{
					if (MessageBox.Show("Eliminar as medidas de TF - teste funcional?",
						"Confirmar", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						// Clears the TF measurements and refreshes their grid after the user
						// confirms.
						ensaio.configLGI2000TF.medidas.Clear();
						atualizaDataGridTF();
					}
					else
					{
						// Restores the TF combo to the saved index after a refused deletion.
						comboBoxOrdem4.SelectedIndex = comboBoxOrdemIndexUltimo;
					}
				}
			}
			else
			{
				// Moves whichever other combo duplicates the TF position onto a free position.
				if (comboBoxOrdem1.SelectedIndex == comboBoxOrdem4.SelectedIndex)
					comboBoxOrdem1.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem2.SelectedIndex == comboBoxOrdem4.SelectedIndex)
					comboBoxOrdem2.SelectedIndex = procuraOrdemLivre();

				if (comboBoxOrdem3.SelectedIndex == comboBoxOrdem4.SelectedIndex)
					comboBoxOrdem3.SelectedIndex = procuraOrdemLivre();
			}
			 
		}
		/// <summary>
		/// Shared by the order combos through `sender`. It records the index shown before the list
		/// opens, which the change handlers use to undo a refused deletion.
		/// </summary>
		void comboBoxOrdem_DropDown(object sender, EventArgs e)
		{
			// The saved value is overwritten by whichever combo opened last, so it only matches
			// the combo being changed when the user picked from its drop-down.
			comboBoxOrdemIndexUltimo = ((ComboBox)sender).SelectedIndex;
		}

		// Procura próxima ordem disponível na sequência de medidas
		int procuraOrdemLivre()
		{
			// Scans positions 1 to 4 in order and returns the lowest one held by none of the four
			// combos. With one duplicated position among four combos, at most three distinct
			// positions are in use, so a free one exists.
			for (int index = 1; index < 5 ; index++)
			{
				if ((comboBoxOrdem1.SelectedIndex != index) && (comboBoxOrdem2.SelectedIndex != index)
				 && (comboBoxOrdem3.SelectedIndex != index) && (comboBoxOrdem4.SelectedIndex != index))
					return index;
			}

			// Zero is returned only when all four positions are held, which is the same index the
			// combos use for the deletion choice.
			return 0;
		}

	}
}

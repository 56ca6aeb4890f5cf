/*
 * Edits one HG371TF measurement in Form1's test configuration, either a new one or the entry at a
 * given index. The constructor loads the measurement's fields into the numeric controls and lets
 * the measurement fill the instruction/image control and the auto-start checkbox. OK writes the
 * controls back to the same fields, appends the measurement only when it is new, flags Form1 as
 * modified, refreshes its grid and closes. Eliminar removes the indexed entry instead.
 */
using System;
using System.Windows.Forms;

namespace editor
{
    public partial class FormMedidaHG371TF : Form
    {
        /// <summary>
        /// Object being edited: a fresh one for a new entry, otherwise the one read from the list
        /// at index.
        /// </summary>
        ConfigMedidaHG371TF medida;
        int index;
        bool nova;

        Form1 form1;

        public FormMedidaHG371TF(Form1 _form1, int medidaIndex, bool _nova)
        {
            
            InitializeComponent();

            this.form1 = _form1;
            this.index = medidaIndex;
            this.nova = _nova;

            this.AcceptButton = buttonOK;


            if ( nova )
            {
                medida = new ConfigMedidaHG371TF();
            }
            else
            {
                // When not new, index must point to an existing entry in medidas.
                medida = form1.ensaio.configHG371TF.medidas[index];
            }

            numericUpDownTomada.Value = medida.tomada;
            

            numericUpDownVLim.Value = medida.vLimite;
            numericUpDownILim.Value = medida.iLimite;

            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so stored values must
            // fit the designer ranges; for example, a tempo of 0 fails against the minimum of 1.
            numericUpDownTempo.Value = medida.tempo;

            numericUpDownVMin.Value = medida.vMin;
            numericUpDownVMax.Value = medida.vMax;

            numericUpDownIMin.Value = medida.iMin;
            numericUpDownIMax.Value = medida.iMax;

            numericUpDownPAPMin.Value = medida.papMin;
            numericUpDownPAPMax.Value = medida.papMax;

            numericUpDownPATMin.Value = medida.patMin;
            numericUpDownPATMax.Value = medida.patMax;

            numericUpDownFPMin.Value = medida.fpMin;
            numericUpDownFPMax.Value = medida.fpMax;

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);
                    

            if (nova)
            {
                // Hidden so Eliminar never runs with an index that has no entry.
                buttonEliminar.Visible = false;

                this.Text = "Nova medida TF - teste funcional";
            }
            else
            {
                // The index is zero-based, so index 0 is shown as "Medida TF/1".
                this.Text = "Medida TF/" + (medidaIndex + 1) + " - teste funcional";

            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The (int) casts drop any fraction, but these controls have no decimal places;
            // current and power-factor values stay decimal.
            medida.tomada = (int)numericUpDownTomada.Value;
            medida.vLimite = (int) numericUpDownVLim.Value;
            medida.iLimite = numericUpDownILim.Value;

            medida.tempo = (int)numericUpDownTempo.Value;

            medida.vMax = (int)numericUpDownVMax.Value;
            medida.vMin = (int)numericUpDownVMin.Value;

            medida.iMax = numericUpDownIMax.Value;

            medida.iMin = numericUpDownIMin.Value;

            medida.papMin = (int)numericUpDownPAPMin.Value;
            medida.papMax = (int)numericUpDownPAPMax.Value;

            medida.patMin = (int)numericUpDownPATMin.Value;
            medida.patMax = (int)numericUpDownPATMax.Value;

            medida.fpMin = numericUpDownFPMin.Value;
            medida.fpMax = numericUpDownFPMax.Value;
            
            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);



            if (nova)
            {
                // Only a new measurement is appended; an edited one was read from the list.
                form1.ensaio.configHG371TF.medidas.Add(medida);
            }


            form1.controlModificado = true;
            form1.atualizaDataGridHG371TF();
            Close();
        }



        private void buttonEliminar_Click(object sender, EventArgs e)
        {

            // Later entries shift down one position.
            form1.ensaio.configHG371TF.medidas.RemoveAt(index);
            form1.atualizaDataGridHG371TF();

            form1.controlModificado = true;

            Close();


        }
    }
}

/*
 * Shows the readings of a functional test (voltage, current, power factor and two power values)
 * and a pass/fail status in a panel. ajustaLayout switches the labels between a reduced LGI2000
 * layout and the full layout. zera, iniciaMedida, atualiza and finalizaMedida write into the
 * labels through BeginInvoke, so other threads can call them, but the control's handle must
 * already exist. Readings come from the measurement at indexMedida in
 * resultado.resultadoTF.medidas.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class PainelIndicadorTF : UserControl
    {
        public PainelIndicadorTF()
        {
            // Creates every label and table, so it must run before any other method dereferences
            // them.
            InitializeComponent();
        }
      

        /// <summary>
        /// Rearranges the panel for the tester model. LGI2000 gets a reduced layout where only
        /// labelV and labelPAP stay visible, each stretched across its whole row. Any other value
        /// restores the full five-value layout.
        /// </summary>
        public void ajustaLayout(byte testador)
        {
            if (testador==Testador.LGI2000)
            {

                this.labelI.Visible = false;
                this.labelFP.Visible = false;
                this.labelPAT.Visible = false;
                // Every label is removed and then added again so that each one lands in a known
                // cell and span, whichever layout was set before.
                tableLayoutPanel4.Controls.Remove(labelFP);
                tableLayoutPanel4.Controls.Remove(labelI);
                tableLayoutPanel4.Controls.Remove(labelV);
                tableLayoutPanel5.Controls.Remove(labelPAP);
                tableLayoutPanel5.Controls.Remove(labelPAT);

                tableLayoutPanel4.Controls.Add(labelV,0,0);
                // Spanning all three columns lets labelV fill the row that labelI and labelFP left
                // empty.
                tableLayoutPanel4.SetColumnSpan(labelV, 3);
                tableLayoutPanel5.Controls.Add(labelPAP, 0, 0);
                tableLayoutPanel5.SetColumnSpan(labelPAP, 2);

                labelV.Size = new System.Drawing.Size(112, 30);
                labelPAP.Size = new System.Drawing.Size(112, 30);

                // The reduced layout uses a larger 14 pt font, and the else branch puts back the
                // 12 pt font from the designer.
                labelV.Font = new System.Drawing.Font("Arial", 14.0f, System.Drawing.FontStyle.Bold);

            }
            else
            {

                this.labelI.Visible = true;
                this.labelFP.Visible = true;
                this.labelPAT.Visible = true;
                tableLayoutPanel4.Controls.Remove(labelFP);
                tableLayoutPanel4.Controls.Remove(labelI);
                tableLayoutPanel4.Controls.Remove(labelV);
                tableLayoutPanel5.Controls.Remove(labelPAP);
                tableLayoutPanel5.Controls.Remove(labelPAT);

                // The spans go back to 1 before the labels are added again. Otherwise a span left
                // from an earlier LGI2000 call would keep labelV across the cells meant for labelI
                // and labelFP.
                tableLayoutPanel4.SetColumnSpan(labelV, 1);
                tableLayoutPanel5.SetColumnSpan(labelPAP, 1);
                tableLayoutPanel4.Controls.Add(labelFP, 2, 0);
                tableLayoutPanel4.Controls.Add(labelI, 1, 0);
                tableLayoutPanel4.Controls.Add(labelV, 0, 0);
                tableLayoutPanel5.Controls.Add(labelPAT, 0, 0);
                tableLayoutPanel5.Controls.Add(labelPAP, 0, 0);

                labelV.Size = new System.Drawing.Size(57, 20);
                labelPAP.Size = new System.Drawing.Size(51, 20);

                labelV.Font = new System.Drawing.Font("Arial", 12.0f, System.Drawing.FontStyle.Bold);

            }

           


        }
        public void iniciaMedida()
        {

            // Each BeginInvoke queues its work on the UI thread and returns at once. The two
            // queued updates run in the order they were posted.
            this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.BackColor = System.Drawing.Color.Blue));
            this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.Text = "ENSAIANDO"));


        }

        /// <summary>
        /// The lambdas capture resultado and indexMedida, so each value is read when the UI thread
        /// runs the update, not when this method is called. indexMedida must be a valid index into
        /// medidas.
        /// </summary>
        public void atualiza(Resultado resultado, int indexMedida)
        {


            if (resultado.testador == Testador.LGI2000)
            {
                // F1 keeps one decimal place, so 127.46 shows as "127.5 V".
                this.labelV.BeginInvoke(new MethodInvoker(() => this.labelV.Text = resultado.resultadoTF.medidas[indexMedida].v.ToString("F1") + " V"));
                // On LGI2000, i_p is shown in amperes when formaControle is 1, and in VA for
                // any other value.
                if (resultado.resultadoTF.formaControle == 1)
                {
                    this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = resultado.resultadoTF.medidas[indexMedida].i_p.ToString("F3") + " A"));

                }
                else
                    this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = (resultado.resultadoTF.medidas[indexMedida].i_p).ToString("N2") + " VA"));
            }
            else
            {
                this.labelV.BeginInvoke(new MethodInvoker(() => this.labelV.Text = resultado.resultadoTF.medidas[indexMedida].v.ToString("F1") + " V"));
                this.labelI.BeginInvoke(new MethodInvoker(() => this.labelI.Text = resultado.resultadoTF.medidas[indexMedida].i.ToString("F3") + " A"));
                this.labelFP.BeginInvoke(new MethodInvoker(() => this.labelFP.Text = resultado.resultadoTF.medidas[indexMedida].fp.ToString("F2")));
                // The D4 format works only with integer types, so pap and pat must be integers. It
                // pads with zeros, so 85 shows as "0085 VA".
                this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = resultado.resultadoTF.medidas[indexMedida].pap.ToString("D4") + " VA"));
                this.labelPAT.BeginInvoke(new MethodInvoker(() => this.labelPAT.Text = resultado.resultadoTF.medidas[indexMedida].pat.ToString("D4") + " W"));
            }

        }
        
        public void finalizaMedida(Resultado resultado, int indexMedida)
        {

            // A result of 0 is shown as APROVADO on green, and any other value as REPROVADO on
            // red.
            if (resultado.resultadoTF.medidas[indexMedida].resultado == 0)
            {
                this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.BackColor = System.Drawing.Color.Green));
                this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.Text = "APROVADO"));
            }
            else
            {
                this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.BackColor = System.Drawing.Color.Red));
                this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.Text = "REPROVADO"));

            }

            if (resultado.testador == Testador.LGI2000)
            {
                this.labelV.BeginInvoke(new MethodInvoker(() => this.labelV.Text = resultado.resultadoTF.medidas[indexMedida].v.ToString("F1") + " V"));
                if (resultado.resultadoTF.formaControle == 1)
                {
                    this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = resultado.resultadoTF.medidas[indexMedida].i_p.ToString("F3") + " A"));

                }
                else

                    this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = resultado.resultadoTF.medidas[indexMedida].i_p.ToString("F0") + " VA"));
            }
            else
            {
                this.labelV.BeginInvoke(new MethodInvoker(() => this.labelV.Text = resultado.resultadoTF.medidas[indexMedida].v.ToString("F1") + " V"));
                this.labelI.BeginInvoke(new MethodInvoker(() => this.labelI.Text = resultado.resultadoTF.medidas[indexMedida].i.ToString("F3") + " A"));
                // The final power factor keeps one decimal, where atualiza keeps two, so 0.956
                // shows as "1.0" here and "0.96" during the test.
                this.labelFP.BeginInvoke(new MethodInvoker(() => this.labelFP.Text = resultado.resultadoTF.medidas[indexMedida].fp.ToString("F1")));
                this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = resultado.resultadoTF.medidas[indexMedida].pap.ToString("D4") + " VA"));
                this.labelPAT.BeginInvoke(new MethodInvoker(() => this.labelPAT.Text = resultado.resultadoTF.medidas[indexMedida].pat.ToString("D4") + " W"));
            }
        }

        /// <summary>
        /// Sets the status back to light gray and empties all five value labels, including the ones
        /// hidden by the LGI2000 layout.
        /// </summary>
        public void zera()
        {
            this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.BackColor = System.Drawing.Color.LightGray));
            this.labelStatus.BeginInvoke(new MethodInvoker(() => this.labelStatus.Text = ""));

            this.labelV.BeginInvoke(new MethodInvoker(() => this.labelV.Text = ""));
            this.labelI.BeginInvoke(new MethodInvoker(() => this.labelI.Text = ""));
            this.labelFP.BeginInvoke(new MethodInvoker(() => this.labelFP.Text = ""));
            this.labelPAP.BeginInvoke(new MethodInvoker(() => this.labelPAP.Text = ""));
            this.labelPAT.BeginInvoke(new MethodInvoker(() => this.labelPAT.Text = ""));
        }

    }
}

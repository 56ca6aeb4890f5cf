/*
 * Shows one insulation-resistance measurement as a test-voltage box, a formatted resistance box
 * and a coloured status box. zera blanks everything, iniciaMedida shows ENSAIANDO, atualiza writes
 * one measurement's readings, and finalizaMedida sets the verdict and then writes the readings
 * once more. Every change is posted with BeginInvoke, so callers may be on any thread, but the
 * control's handle must already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class PainelIndicadorIR : UserControl
    {
        public PainelIndicadorIR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LGI2000 sends no test voltage, so only the resistance is shown.
        /// </summary>
        public void ajustaLayout(byte testador)
        {
            // Hiding the voltage box does not stop atualiza from writing its text.
            labelTensao.Visible = testador != Testador.LGI2000;
        }

        public void iniciaMedida()
        {
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.BackColor = Color.Blue; labelStatus.Text = "ENSAIANDO"; }));
        }

        public void atualiza(Resultado resultado, int indexMedida)
        {
            labelTensao.BeginInvoke(new MethodInvoker(delegate
            {
                labelTensao.Text = resultado.resultadoIR.medidas[indexMedida].v.ToString() + " V";
                labelResistencia.Text = Utils.RIR2string(resultado.resultadoIR.medidas[indexMedida].r);
            }));
        }

        public void finalizaMedida(Resultado resultado, int indexMedida)
        {
            // The verdict is read now, on the caller's thread. atualiza reads resultado later, on
            // the UI thread. A code of 0 means approved; any other value means failed.
            bool aprovado = resultado.resultadoIR.medidas[indexMedida].resultado == 0;
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = aprovado ? Color.Green : Color.Red;
                labelStatus.Text = aprovado ? "APROVADO" : "REPROVADO";
            }));
            // This is queued after the status change, so the final readings are drawn last.
            atualiza(resultado, indexMedida);
        }

        public void zera()
        {
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = Color.LightGray;
                labelStatus.Text = "";
                labelTensao.Text = "";
                labelResistencia.Text = "";
            }));
        }
    }
}

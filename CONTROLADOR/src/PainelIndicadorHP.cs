/*
 * Shows one measurement on the main form: a title chosen by tester type, voltage and current
 * boxes, and a status cell that is blue while testing, green or red at the end, and gray when
 * cleared. Each update goes through BeginInvoke, so the run's thread queues it on the UI thread
 * without waiting, and the queued calls run in the order they were made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class PainelIndicadorHP : UserControl
    {
        public PainelIndicadorHP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// HG371 and HG371+TF371 call the test "tensão suportável", as ExecutaEnsaio does.
        /// </summary>
        public void ajustaLayout(byte testador)
        {
            // Any other tester byte falls through to "Rigidez dielétrica".
            if (testador == Testador.HG371 || testador == Testador.HG371TF371)
                labelTitulo.Text = "Tensão suportável";
            else
                labelTitulo.Text = "Rigidez dielétrica";
        }

        public void iniciaMedida()
        {
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.BackColor = Color.Blue; labelStatus.Text = "ENSAIANDO"; }));
        }

        /// <summary>
        /// Shows the live voltage and current. Above 35 mA the current is shown as "SUP", as in the
        /// run's text.
        /// </summary>
        public void atualiza(Resultado resultado, int indexMedida)
        {
            labelTensao.BeginInvoke(new MethodInvoker(delegate
            {
                // The values are read when the UI thread runs the delegate, not when atualiza is
                // called.
                labelTensao.Text = resultado.resultadoHP.medidas[indexMedida].v.ToString() + " V";
                // Example: i = 35 shows 35 with three decimals and " mA"; i = 35.2 shows "SUP mA".
                if (resultado.resultadoHP.medidas[indexMedida].i <= 35)
                    labelCorrente.Text = resultado.resultadoHP.medidas[indexMedida].i.ToString("F3") + " mA";
                else
                    labelCorrente.Text = "SUP mA";
            }));
        }

        public void finalizaMedida(Resultado resultado, int indexMedida)
        {
            // Computed before queueing; a result of 0 means approved, and any other value shows
            // REPROVADO.
            bool aprovado = resultado.resultadoHP.medidas[indexMedida].resultado == 0;
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = aprovado ? Color.Green : Color.Red;
                labelStatus.Text = aprovado ? "APROVADO" : "REPROVADO";
            }));
            // Queued after the status change, so the final voltage and current are drawn once
            // more.
            atualiza(resultado, indexMedida);
        }

        public void zera()
        {
            // All three cells are cleared in one queued delegate; the title set by ajustaLayout
            // stays.
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = Color.LightGray;
                labelStatus.Text = "";
                labelTensao.Text = "";
                labelCorrente.Text = "";
            }));
        }
    }
}

/*
 * Shows one leakage-current measurement: AC and DC current boxes, a supply-voltage line and a
 * coloured status box. zera blanks everything, iniciaMedida shows ENSAIANDO, atualiza and
 * atualizaVAlim write readings, and finalizaMedida sets the verdict and rewrites the currents.
 * Every change goes through BeginInvoke, so callers may run off the UI thread once the handle
 * exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class PainelIndicadorLC : UserControl
    {
        public PainelIndicadorLC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// LGI2000 reads one leakage current and no supply voltage; the others read AC and DC.
        /// </summary>
        public void ajustaLayout(byte testador)
        {
            // For LGI2000 only the CA box stays visible, and atualiza puts that tester's single
            // current in it.
            labelCorrenteCC.Visible = testador != Testador.LGI2000;
            labelVAlim.Visible = testador != Testador.LGI2000;
        }

        public void iniciaMedida()
        {
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.BackColor = Color.Blue; labelStatus.Text = "ENSAIANDO"; }));
        }

        public void atualiza(Resultado resultado, int indexMedida)
        {
            labelCorrenteCA.BeginInvoke(new MethodInvoker(delegate
            {
                // The tester is checked on the UI thread when the delegate runs. LGI2000 uses
                // ifuga, and every other tester uses the ifugaCA/ifugaCC pair.
                if (resultado.testador == Testador.LGI2000)
                    labelCorrenteCA.Text = resultado.resultadoLC.medidas[indexMedida].ifuga.ToString() + " uA";
                else
                {
                    labelCorrenteCA.Text = resultado.resultadoLC.medidas[indexMedida].ifugaCA.ToString() + " uA CA";
                    labelCorrenteCC.Text = resultado.resultadoLC.medidas[indexMedida].ifugaCC.ToString() + " uA CC";
                }
            }));
        }

        /// <summary>
        /// Shows the supply voltage; phases 2 and 3 only when present (65535 = no such phase).
        /// </summary>
        public void atualizaVAlim(Resultado resultado)
        {
            labelVAlim.BeginInvoke(new MethodInvoker(delegate
            {
                // Example: vAlim 220, vAlimF2 221 and vAlimF3 65535 give "Alim.: 220 V / 221 V".
                string s = "Alim.: " + resultado.resultadoLC.vAlim.ToString() + " V";
                if (resultado.resultadoLC.vAlimF2 != 65535) s += " / " + resultado.resultadoLC.vAlimF2.ToString() + " V";
                if (resultado.resultadoLC.vAlimF3 != 65535) s += " / " + resultado.resultadoLC.vAlimF3.ToString() + " V";
                labelVAlim.Text = s;
            }));
        }

        public void finalizaMedida(Resultado resultado, int indexMedida)
        {
            // Read at call time on the caller's thread: 0 shows APROVADO, and any other code shows
            // REPROVADO.
            bool aprovado = resultado.resultadoLC.medidas[indexMedida].resultado == 0;
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = aprovado ? Color.Green : Color.Red;
                labelStatus.Text = aprovado ? "APROVADO" : "REPROVADO";
            }));
            // Queued after the status update, so the currents shown match the final readings.
            atualiza(resultado, indexMedida);
        }

        public void zera()
        {
            // One delegate blanks all four texts and sets the status box back to light grey.
            labelStatus.BeginInvoke(new MethodInvoker(delegate
            {
                labelStatus.BackColor = Color.LightGray;
                labelStatus.Text = "";
                labelCorrenteCA.Text = "";
                labelCorrenteCC.Text = "";
                labelVAlim.Text = "";
            }));
        }
    }
}

/*
 * Shows one ground-bond measurement as a current value, a resistance value and a coloured status
 * box. A measurement flow is expected to call zera to clear the panel, iniciaMedida when a reading
 * starts, atualiza for each intermediate reading, and finalizaMedida with the verdict.
 * ajustaLayout only changes the title. Every display change is posted with BeginInvoke, so these
 * methods can be called from a non-UI thread, but the control's handle must already exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CONTROLADOR
{
    public partial class PainelIndicadorGB: UserControl
    {
        public PainelIndicadorGB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only HG371 and HG371+TF371 change the title. Other models keep the designer's default text.
        /// </summary>
        public void ajustaLayout(Byte testador)
        {
            if (testador == Testador.HG371 || testador == Testador.HG371TF371)
                labelTitulo.Text = "Continuidade de aterramento";
            else
                labelTitulo.Text = "Resistência de aterramento";
        }

        public void iniciaMedida()
        {
            // BeginInvoke returns at once; the colour and text change later on the UI thread,
            // queued in call order.
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.BackColor = Color.Blue; }));
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.Text = "ENSAIANDO"; }));
        }

        public void atualiza(Resultado resultado, int indexMedida)
        {
            // The delegates read resultado and indexMedida when they run on the UI thread, not
            // when they are posted. Testador.LGI2000 shows current as a plain number in mA; other
            // models use "N1" in amps, for example 25 gives "25.0 A" with the current culture's
            // decimal separator.
            if (resultado.testador == Testador.LGI2000)
                labelCorrente.BeginInvoke(new MethodInvoker(delegate { labelCorrente.Text = resultado.resultadoGB.medidas[indexMedida].i.ToString() + " mA"; }));
            else
                labelCorrente.BeginInvoke(new MethodInvoker(delegate { labelCorrente.Text = resultado.resultadoGB.medidas[indexMedida].i.ToString("N1") + " A"; }));

            // "D3" pads to at least three digits, so 7 shows as "007 mR"; a value of 65535 or more
            // shows "SUP mR".
            if (resultado.resultadoGB.medidas[indexMedida].r < 65535)
                labelResistencia.BeginInvoke(new MethodInvoker(delegate { labelResistencia.Text = resultado.resultadoGB.medidas[indexMedida].r.ToString("D3") + " mR"; }));
            else
                labelResistencia.BeginInvoke(new MethodInvoker(delegate { labelResistencia.Text = "SUP mR"; }));
        }

        public void finalizaMedida(Resultado resultado, int indexMedida)
        {
            // A code of 0 gives green APROVADO and any other code gives red REPROVADO; the values
            // are then redrawn the same way as in atualiza.
            if (resultado.resultadoGB.medidas[indexMedida].resultado == 0)
            {
                labelStatus.BeginInvoke((MethodInvoker)delegate { labelStatus.BackColor = Color.Green; });
                labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.Text = "APROVADO"; }));
            }
            else
            {
                labelStatus.BeginInvoke((MethodInvoker)delegate { labelStatus.BackColor = Color.Red; });
                labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.Text = "REPROVADO"; }));
            }

            if (resultado.testador == Testador.LGI2000)
                labelCorrente.BeginInvoke(new MethodInvoker(delegate { labelCorrente.Text = resultado.resultadoGB.medidas[indexMedida].i.ToString() + " mA"; }));
            else
                labelCorrente.BeginInvoke(new MethodInvoker(delegate { labelCorrente.Text = resultado.resultadoGB.medidas[indexMedida].i.ToString("N1") + " A"; }));


            if (resultado.resultadoGB.medidas[indexMedida].r < 65535)
                labelResistencia.BeginInvoke(new MethodInvoker(delegate { labelResistencia.Text = resultado.resultadoGB.medidas[indexMedida].r.ToString("D3") + " mR"; }));
            else
                labelResistencia.BeginInvoke(new MethodInvoker(delegate { labelResistencia.Text = "SUP mR"; }));
        }

        /// <summary>
        /// Both value labels end up empty, not with the designer's placeholder spaces.
        /// </summary>
        public void zera()
        {
            labelStatus.BeginInvoke((MethodInvoker)delegate { labelStatus.BackColor = Color.LightGray; });
            labelStatus.BeginInvoke(new MethodInvoker(delegate { labelStatus.Text = ""; }));

            labelCorrente.BeginInvoke(new MethodInvoker(delegate { labelCorrente.Text = ""; }));
            labelResistencia.BeginInvoke(new MethodInvoker(delegate { labelResistencia.Text = ""; }));
        }
    }
}

using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Asks what to do after a failed measurement; the run's thread calls ShowDialog.
    /// (pai): REFAZER sets medidaRefaz, CONTINUAR keeps the failure. (pai, msg, b1, b2): b1 only
    /// closes (the caller repeats the reading), b2 cancels the run. (pai, msg, b1, b2, b3): b1
    /// sets medidaRefaz, b2 keeps the failure, b3 cancels the run.
    /// </summary>
    public partial class FormRefazer : Form
    {
        Form1 pai;
        bool refaz;
        Button botaoCancela = null;

        public FormRefazer(Form1 _pai)
        {
            InitializeComponent();
            pai = _pai;
            refaz = true;
        }

        public FormRefazer(Form1 _pai, string msg, string b1, string b2) : this(_pai)
        {
            refaz = false;
            labelMensagem.Text = msg;
            button1.Text = b1;
            button2.Text = b2;
            botaoCancela = button2;
        }

        public FormRefazer(Form1 _pai, string msg, string b1, string b2, string b3) : this(_pai, msg, b1, b2)
        {
            refaz = true;
            button3.Text = b3;
            button3.Visible = true;
            botaoCancela = button3;
        }

        /// <summary>
        /// The run's thread calls ShowDialog; the dialog is shown on the main form's thread, which
        /// owns every other window, and the run's thread waits for the answer.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return (DialogResult)pai.Invoke(new Func<DialogResult>(() => base.ShowDialog(pai)));
        }

        private void button_Click(object sender, EventArgs e)
        {
            if (sender == button1 && refaz) pai.medidaRefaz = true;
            if (sender == botaoCancela) pai.cancelaEnsaio = true;
            Close();
        }
    }
}

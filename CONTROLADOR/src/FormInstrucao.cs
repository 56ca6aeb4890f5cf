using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Instruction shown before a measurement while the main form is disabled. The run's thread
    /// waits on continuaEnsaio (OK) or cancelaEnsaio (Cancel).
    /// </summary>
    public partial class FormInstrucao : Form
    {
        Form1 pai;
        bool continua = false;

        public FormInstrucao(Form1 _pai, string titulo, string instrucao, string imagem)
        {
            InitializeComponent();
            pai = _pai;
            this.Text = titulo;
            labelTitulo.Text = titulo;
            textBoxInstrucao.Text = instrucao;
            if (!string.IsNullOrEmpty(imagem) && File.Exists(imagem))
                pictureBoxImagem.Image = Image.FromFile(imagem);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancelar;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            continua = true;
            Close();
        }

        private void buttonCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing the window any other way than OK cancels the run, so its thread never waits
        /// forever. The main form is enabled again in both cases.
        /// </summary>
        private void FormInstrucao_FormClosed(object sender, FormClosedEventArgs e)
        {
            pai.Enabled = true;
            if (continua) pai.continuaEnsaio = true;
            else pai.cancelaEnsaio = true;
        }
    }
}

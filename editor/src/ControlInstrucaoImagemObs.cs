using System;
using System.Windows.Forms;

namespace editor
{
    /// <summary>
    /// Instruction text, image path and observation of one measurement; ConfigMedida.preencheControles
    /// and extraiControles copy them to and from the measurement.
    /// </summary>
    public partial class ControlInstrucaoImagemObs : UserControl
    {
        public ControlInstrucaoImagemObs()
        {
            InitializeComponent();
        }

        private void buttonImagem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Imagens|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Todos os arquivos|*.*";
            dialog.Title = "Selecione a imagem";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxImagem.Text = dialog.FileName;
            }
        }
    }
}

using System.Windows.Forms;
using editor;

namespace CONTROLADOR
{
    // Compiled only into the editor: moves the fields common to every measurement to and from a
    // dialog.
    public partial class ConfigMedida
    {
        public void preencheControles(ControlInstrucaoImagemObs controle, CheckBox inicio)
        {
            inicio.Checked = this.inicio;
            controle.textBoxInstrucao.Text = instrucao;
            controle.textBoxImagem.Text = imagem;
            controle.textBoxObservacao.Text = observacao;
        }

        public void extraiControles(ControlInstrucaoImagemObs controle, CheckBox inicio)
        {
            this.inicio = inicio.Checked;
            instrucao = controle.textBoxInstrucao.Text;
            imagem = controle.textBoxImagem.Text;
            observacao = controle.textBoxObservacao.Text;
        }
    }
}

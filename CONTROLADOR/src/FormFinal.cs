using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Asks, at the end of a run, the fields that config.dadosDigitadosFinal shows.
    /// </summary>
    public partial class FormFinal : Form
    {
        Form1 pai;
        Resultado resultado;
        TextBox[] campos = new TextBox[6];

        public FormFinal(Form1 _pai, Resultado _resultado)
        {
            InitializeComponent();
            pai = _pai;
            resultado = _resultado;
            for (int i = 0; i < 6; i++)
                if (resultado.dadosDigitadosFinal.mostrar[i])
                    campos[i] = adicionaCampo(tableLayoutPanel1, resultado.dadosDigitadosFinal.nome[i], "");
            tableLayoutPanel1.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
        }

        /// <summary>Adds a row with the field's name and a text box holding valor.</summary>
        public static TextBox adicionaCampo(TableLayoutPanel tabela, string nome, string valor)
        {
            tabela.Controls.Add(new Label { Text = nome + ":", AutoSize = true, Anchor = AnchorStyles.Left });
            TextBox textBox = new TextBox { Text = valor, Width = 260 };
            tabela.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// The run's thread calls ShowDialog; the dialog is shown on the main form's thread and the
        /// run's thread waits for it.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            return (DialogResult)pai.Invoke(new Func<DialogResult>(() => base.ShowDialog(pai)));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The values are copied however the form closes, so no shown field is left null for the
        /// report.
        /// </summary>
        private void FormFinal_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < 6; i++)
                if (campos[i] != null) resultado.dadosDigitadosFinal.valor[i] = campos[i].Text;
        }
    }
}

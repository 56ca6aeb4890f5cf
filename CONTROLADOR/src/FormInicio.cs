/*
 * Builds the start-of-run dialog in its constructor, adding labelled rows in a fixed order:
 * identification, operator, temperature and humidity, then the enabled typed fields, with OK and
 * Cancelar last. On OK the texts are copied back into the main form's fields and into
 * config.dadosDigitados.valor. Cancelar closes through its designer DialogResult and copies
 * nothing.
 */
using System;
using System.Windows.Forms;

namespace CONTROLADOR
{
    /// <summary>
    /// Asks, before a run, the data that config.dadosDigitados enables: identification (the last
    /// one prefilled when carregaUltimaID), operator, temperature and humidity, and the typed
    /// fields. Fields not asked are left empty.
    /// </summary>
    public partial class FormInicio : Form
    {
        Form1 form1;
        TextBox textBoxID, textBoxOperador, textBoxTemperatura, textBoxUmidade;
        TextBox[] campos = new TextBox[6];

        public FormInicio(Form1 _form1)
        {
            InitializeComponent();
            form1 = _form1;
            DadosDigitados dados = form1.config.dadosDigitados;
            if (dados.pedeIdentificacao) textBoxID = FormFinal.adicionaCampo(tableLayoutPanel1, "Identificação", dados.carregaUltimaID ? form1.ultimaID : "");
            // The same carregaUltimaID flag also prefills the operator with the last one.
            if (dados.pedeOperador) textBoxOperador = FormFinal.adicionaCampo(tableLayoutPanel1, "Operador", dados.carregaUltimaID ? form1.ultimoOperador : "");
            if (dados.pedeTempUmid)
            {
                textBoxTemperatura = FormFinal.adicionaCampo(tableLayoutPanel1, "Temperatura", "");
                textBoxUmidade = FormFinal.adicionaCampo(tableLayoutPanel1, "Umidade", "");
            }
            // Slots whose mostrar is false keep a null text box, and buttonOK_Click skips them, so
            // their valor entries keep whatever they held before.
            for (int i = 0; i < 6; i++)
                if (dados.mostrar[i]) campos[i] = FormFinal.adicionaCampo(tableLayoutPanel1, dados.nome[i], "");
            // The buttons are added after every field, so the two-column table puts them in its
            // last row.
            tableLayoutPanel1.Controls.Add(buttonOK);
            tableLayoutPanel1.Controls.Add(buttonCancelar);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancelar;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A field that was not asked is stored as "" rather than null.
            form1.idPreenchido = textBoxID != null ? textBoxID.Text : "";
            form1.operadorPreenchido = textBoxOperador != null ? textBoxOperador.Text : "";
            form1.temperaturaPreenchida = textBoxTemperatura != null ? textBoxTemperatura.Text : "";
            form1.umidadePreenchida = textBoxUmidade != null ? textBoxUmidade.Text : "";
            for (int i = 0; i < 6; i++)
                if (campos[i] != null) form1.config.dadosDigitados.valor[i] = campos[i].Text;
            // Setting DialogResult closes the modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}

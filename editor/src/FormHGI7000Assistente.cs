/*
 * Turns a few answers about a device into measurement lists in the main form's ensaio: its
 * protection class, its applied-part type, and how many grounded cabinet parts, ungrounded cabinet
 * parts and applied parts it has. The constructor keeps a Form1 reference, and the OK handler does
 * all the work. It clears configHGI7000GB, configHGI7000LC and configHGI7000HP and refills them in
 * that order. It then sets Form1's three order combo boxes, copies the class and applied-part
 * choices back to Form1's radio buttons, and asks Form1 to redraw its grids. Earlier contents of
 * the three lists are replaced, never merged.
 */
using System;
using System.Windows.Forms;


namespace editor
{
    public partial class FormHGI7000Assistente : Form
    {
        /// <summary>
        /// Owner form whose ensaio, combo boxes, radio buttons and grid refresh methods the OK
        /// handler writes to; it is set once in the constructor and is not checked for null before
        /// use.
        /// </summary>
        Form1 form1;

        public FormHGI7000Assistente(Form1 _form1)
        {
            InitializeComponent();
            // Making buttonOK the AcceptButton means pressing Enter anywhere on the form runs the
            // whole generation in buttonOK_Click.
            AcceptButton = buttonOK;
            form1 = _form1;
            this.CenterToScreen();
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Clearing comes before any branching, so every earlier entry is lost, even in a list
            // that this run leaves empty, such as GB under Class II.
            form1.ensaio.configHGI7000GB.medidas.Clear();
            form1.ensaio.configHGI7000LC.medidas.Clear();
            form1.ensaio.configHGI7000HP.medidas.Clear();

            int i;
            ConfigMedidaHGI7000GB medidaHGI7000GB;
            // GB entries are built only for Class I; under Class II the GB list stays empty and
            // the grounded-part counter is never read.
            if (radioButtonClasseI.Checked)
            {                
                form1.comboBoxOrdem2.SelectedIndex = 1;
                // The int counter is compared to the decimal Value. The counter's minimum of 1
                // guarantees at least one GB entry under Class I.
                for (i = 0; i < numericUpDownQuantGabAterrado.Value; i++)
                {
                    medidaHGI7000GB = new ConfigMedidaHGI7000GB();
                    medidaHGI7000GB.inicio = false;
                    medidaHGI7000GB.instrucao = "Conectar cabo GBC1/GBV1 no pino de aterramento do plugue. Conectar cabo GBC2/RET no gabinete aterrado";
                    // The part suffix is added only when there is more than one part, so a lone
                    // part's instruction has no " - parte 1". With 3 parts, i+1 yields suffixes 1,
                    // 2 and 3.
                    if (numericUpDownQuantGabAterrado.Value > 1)
                        medidaHGI7000GB.instrucao += " - parte "+(i+1).ToString();
                    // Every GB entry gets the same tempo, rmax, rmin and i, so entries differ only
                    // in their instrucao suffix.
                    medidaHGI7000GB.tempo = 5;
                    medidaHGI7000GB.rmax = 200;
                    medidaHGI7000GB.rmin = 0;
                    medidaHGI7000GB.i = 25;
                    form1.ensaio.configHGI7000GB.medidas.Add(medidaHGI7000GB);
                }
            }
            else
            {
                form1.comboBoxOrdem2.SelectedIndex = 0;
            }

            form1.comboBoxOrdem3.SelectedIndex = form1.comboBoxOrdem2.SelectedIndex + 1;

            ConfigMedidaHGI7000LC medidaHGI7000LC;
            if (radioButtonClasseI.Checked)
            {
                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = false;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.instrucao = "Corrente de fuga para o terra - nenhum cabo de teste ligado";
                medidaHGI7000LC.observacao = "Corrente de fuga para o terra - condição normal - polaridade direta";
                // The chained assignment gives CCmax and CAmax the same value; the two
                // open-neutral entries raise both limits from 5000 to 9999.
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 5000;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga para o terra - condição normal - polaridade inversa";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 5000;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga para o terra - condição anormal sob uma só falha - neutro aberto - polaridade inversa";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 9999;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga para o terra - condição anormal sob uma só falha - neutro aberto - polaridade direta";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 9999;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);
            }

            for (i = 0; i < numericUpDownQuantGabNaoAterrado.Value; i++)
            {
                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = false;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "Corrente de fuga para o gabinete - Bdm2 ligado ao gabinete";
                if (numericUpDownQuantGabNaoAterrado.Value > 1)
                    medidaHGI7000LC.instrucao += " - parte " + (i + 1).ToString();
                medidaHGI7000LC.observacao = "Corrente de toque - condição normal - polaridade direta";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 100;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de toque - condição normal - polaridade inversa";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 100;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de toque - condição anormal sob uma só falha - neutro aberto - polaridade inversa";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 500;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de toque - condição anormal sob uma só falha - neutro aberto - polaridade direta";
                medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 500;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                if (radioButtonClasseI.Checked)
                {
                    medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                    medidaHGI7000LC.inicio = true;
                    medidaHGI7000LC.DMT1 = 0;
                    medidaHGI7000LC.DMT2 = 1;
                    medidaHGI7000LC.S1 = true;
                    medidaHGI7000LC.S5 = false;
                    medidaHGI7000LC.S7 = false;
                    medidaHGI7000LC.instrucao = "";
                    medidaHGI7000LC.observacao = "Corrente de toque - condição anormal sob uma só falha - aterramento aberto - polaridade direta";
                    medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 500;
                    form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                    medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                    medidaHGI7000LC.inicio = true;
                    medidaHGI7000LC.DMT1 = 0;
                    medidaHGI7000LC.DMT2 = 1;
                    medidaHGI7000LC.S1 = true;
                    medidaHGI7000LC.S5 = true;
                    medidaHGI7000LC.S7 = false;
                    medidaHGI7000LC.instrucao = "";
                    medidaHGI7000LC.observacao = "Corrente de toque - condição anormal sob uma só falha - aterramento aberto - polaridade inversa";
                    medidaHGI7000LC.CCmax = medidaHGI7000LC.CAmax = 500;
                    form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);
                }
            }

            // Mirrors the cabinet block's switch settings and its inicio/instrucao pattern, but
            // here CCmax and CAmax differ. The two normal-condition entries use 10/100 and the
            // single-fault entries use 50/500. The counter's minimum of 1 means at least 4 entries
            // come from this loop. The applied-part type radio buttons change no LC entry, only HP
            // entries.
            for (i = 0; i < numericUpDownQuantPA.Value; i++)
            {
                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = false;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "Corrente de fuga através do paciente para o terra - Bdm2 ligado à parte aplicada";
                if (numericUpDownQuantPA.Value > 1)
                    medidaHGI7000LC.instrucao += " - parte " + (i + 1).ToString();
                medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição normal - polaridade direta";
                medidaHGI7000LC.CCmax = 10;
                medidaHGI7000LC.CAmax = 100;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = true;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição normal - polaridade inversa";
                medidaHGI7000LC.CCmax = 10;
                medidaHGI7000LC.CAmax = 100;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = true;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição anormal sob uma só falha - neutro aberto - polaridade inversa";
                medidaHGI7000LC.CCmax = 50;
                medidaHGI7000LC.CAmax = 500;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                medidaHGI7000LC.inicio = true;
                medidaHGI7000LC.DMT1 = 0;
                medidaHGI7000LC.DMT2 = 1;
                medidaHGI7000LC.S1 = false;
                medidaHGI7000LC.S5 = false;
                medidaHGI7000LC.S7 = true;
                medidaHGI7000LC.instrucao = "";
                medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição anormal sob uma só falha - neutro aberto - polaridade direta";
                medidaHGI7000LC.CCmax = 50;
                medidaHGI7000LC.CAmax = 500;
                form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                if (radioButtonClasseI.Checked)
                {
                    medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                    medidaHGI7000LC.inicio = true;
                    medidaHGI7000LC.DMT1 = 0;
                    medidaHGI7000LC.DMT2 = 1;
                    medidaHGI7000LC.S1 = true;
                    medidaHGI7000LC.S5 = false;
                    medidaHGI7000LC.S7 = false;
                    medidaHGI7000LC.instrucao = "";
                    medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição anormal sob uma só falha - aterramento aberto - polaridade direta";
                    medidaHGI7000LC.CCmax = 50;
                    medidaHGI7000LC.CAmax = 500;
                    form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);

                    medidaHGI7000LC = new ConfigMedidaHGI7000LC();
                    medidaHGI7000LC.inicio = true;
                    medidaHGI7000LC.DMT1 = 0;
                    medidaHGI7000LC.DMT2 = 1;
                    medidaHGI7000LC.S1 = true;
                    medidaHGI7000LC.S5 = true;
                    medidaHGI7000LC.S7 = false;
                    medidaHGI7000LC.instrucao = "";
                    medidaHGI7000LC.observacao = "Corrente de fuga através do paciente para o terra - condição anormal sob uma só falha - aterramento aberto - polaridade inversa";
                    medidaHGI7000LC.CCmax = 50;
                    medidaHGI7000LC.CAmax = 500;
                    form1.ensaio.configHGI7000LC.medidas.Add(medidaHGI7000LC);
                }
            }

            form1.comboBoxOrdem1.SelectedIndex = form1.comboBoxOrdem3.SelectedIndex + 1;
            ConfigMedidaHGI7000HP medidaHGI7000HP;
            // The HP list gets one entry for Class I, one per ungrounded cabinet part and one per
            // applied part. In every HP entry, vI and vF are both half of v: 1500/750, 3000/1500
            // or 4000/2000.
            if (radioButtonClasseI.Checked)
            {
                medidaHGI7000HP = new ConfigMedidaHGI7000HP();
                medidaHGI7000HP.instrucao = "Cabo HP nos pinos de fase/neutro do plugue. Cabo GBC2/RET no terminal de aterramento ou gabinete aterrado.";
                medidaHGI7000HP.observacao = "Proteção da parte a ser ligada à rede para as partes acessíveis aterradas - 1 MPO";
                medidaHGI7000HP.v = 1500;
                medidaHGI7000HP.vI = medidaHGI7000HP.vF = 750;
                form1.ensaio.configHGI7000HP.medidas.Add(medidaHGI7000HP);
            }

            // The same ungrounded-part counter as the LC loop, so a count of 0 again adds nothing
            // here.
            for (i = 0; i < numericUpDownQuantGabNaoAterrado.Value; i++)
            {
                medidaHGI7000HP = new ConfigMedidaHGI7000HP();
                medidaHGI7000HP.instrucao = "Cabo HP nos pinos de fase/neutro do plugue. Cabo GBC2/RET no gabinete";
                if (numericUpDownQuantGabNaoAterrado.Value > 1)
                    medidaHGI7000HP.instrucao += " - parte " + (i + 1).ToString();
                medidaHGI7000HP.observacao = "Proteção da parte a ser ligada à rede para as partes acessíveis não aterradas - 2 MPO";
                medidaHGI7000HP.v = 3000;
                medidaHGI7000HP.vI = medidaHGI7000HP.vF = 1500;
                form1.ensaio.configHGI7000HP.medidas.Add(medidaHGI7000HP);
            }

            for (i = 0; i < numericUpDownQuantPA.Value; i++)
            {
                medidaHGI7000HP = new ConfigMedidaHGI7000HP();
                medidaHGI7000HP.instrucao = "Cabo HP nos pinos de fase/neutro do plugue. Cabo GBC2/RET na parte aplicada";
                if (numericUpDownQuantPA.Value > 1)
                    medidaHGI7000HP.instrucao += " - parte " + (i + 1).ToString();
                // Type B is checked first, then BF, and any other state falls through to the CF
                // branch. BF and CF set identical voltages and differ only in observacao.
                if (radioButtonPAB.Checked)
                {
                    medidaHGI7000HP.observacao = "Proteção da parte a ser ligada à rede para as partes aplicadas do tipo B - 1 MPO";
                    medidaHGI7000HP.v = 1500;
                    medidaHGI7000HP.vI = medidaHGI7000HP.vF = 750;
                }
                else if (radioButtonPABF.Checked)
                {
                    medidaHGI7000HP.observacao = "Proteção da parte a ser ligada à rede para as partes aplicadas do tipo BF - 2 MPO";
                    medidaHGI7000HP.v = 4000;
                    medidaHGI7000HP.vI = medidaHGI7000HP.vF = 2000;
                }
                else
                {
                    medidaHGI7000HP.observacao = "Proteção da parte a ser ligada à rede para as partes aplicadas do tipo CF - 2 MPO";
                    medidaHGI7000HP.v = 4000;
                    medidaHGI7000HP.vI = medidaHGI7000HP.vF = 2000;
                }
                form1.ensaio.configHGI7000HP.medidas.Add(medidaHGI7000HP);
            }

            // Copies the choices into Form1's radio buttons so the main form shows the class and
            // applied-part type the lists were built for. Assigning every button, not just the
            // checked one, also passes the false states across.
            form1.radioButtonClasseProtI.Checked = radioButtonClasseI.Checked;
            form1.radioButtonClasseProtII.Checked = radioButtonClasseII.Checked;

            form1.radioButtonPAB.Checked = radioButtonPAB.Checked;
            form1.radioButtonPABF.Checked = radioButtonPABF.Checked;
            form1.radioButtonPACF.Checked = radioButtonPACF.Checked;

            // MessageBox.Show blocks until the user dismisses it, so the modified flag, the grid
            // refreshes and Close happen only after that.
            MessageBox.Show("Configuração gerada.");
            form1.controlModificado = true;

            // The three lists were replaced wholesale, so each grid is refreshed from its rebuilt
            // list rather than patched.
            form1.atualizaDataGridHGI7000GB();
            form1.atualizaDataGridHGI7000LC();
            form1.atualizaDataGridHGI7000HP();
            this.Close();
        }

        private void radioButtonClasseI_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonClasseI.Checked)
                numericUpDownQuantGabAterrado.Enabled = true;
            else
                numericUpDownQuantGabAterrado.Enabled = false;
        }
    }
}

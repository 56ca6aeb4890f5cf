using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    public class FormLGI2000Assistente : Form
    {
        /// <summary>
        /// Main form that the OK handler writes into: its ensaio lists, run-order combo boxes,
        /// radio buttons, modified flag and grid refresh methods.
        /// </summary>
        private Form1 form1;
        private GroupBox groupBox5;
        private Label label1;
        private RadioButton radioButtonClasseI;
        private RadioButton radioButtonClasseII;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDownQuantGabAterrado;
        private Label label2;
        private GroupBox groupBox3;
        private Label label3;
        private RadioButton radioButtonPAB;
        private RadioButton radioButtonPABF;
        private RadioButton radioButtonPACF;
        private Label label5;
        private NumericUpDown numericUpDownQuantPA;
        private Button buttonOK;
        private Label label6;
        private IContainer components = null;

        public FormLGI2000Assistente(Form1 _form1)
        {
            InitializeComponent();
            // Lets Enter trigger buttonOK_Click.
            this.AcceptButton = buttonOK;
            this.form1 = _form1;
            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The four lists are emptied first, so each OK replaces the whole plan and the run-order
            // boxes set below find nothing to delete.
            form1.ensaio.configLGI2000GB.medidas.Clear();
            form1.ensaio.configLGI2000LC.medidas.Clear();
            form1.ensaio.configLGI2000IR.medidas.Clear();
            form1.ensaio.configLGI2000TF.medidas.Clear();

            int i;
            ConfigMedidaGB medidaGB;
            if (radioButtonClasseI.Checked)
            {
                form1.comboBoxOrdem1.SelectedIndex = 1;
                for (i = 0; i < numericUpDownQuantGabAterrado.Value; i++)
                {
                    medidaGB = new ConfigMedidaGB();
                    medidaGB.inicio = false;
                    medidaGB.instrucao = "Conectar o cabo de aterramento do testador no gabinete aterrado";
                    if (numericUpDownQuantGabAterrado.Value > 1)
                        medidaGB.instrucao += " - parte " + (i + 1).ToString();
                    medidaGB.tempo = 5;
                    medidaGB.r_max = 300;
                    medidaGB.r_min = 0;
                    form1.ensaio.configLGI2000GB.medidas.Add(medidaGB);
                }
            }
            else
            {
                // Class II has no protective earth, so the ground test is left out of the run.
                form1.comboBoxOrdem1.SelectedIndex = 0;
            }

            // Run order: ground, insulation, leakage, functional; each position follows the one
            // before it.
            form1.comboBoxOrdem3.SelectedIndex = form1.comboBoxOrdem1.SelectedIndex + 1;
            form1.comboBoxOrdem2.SelectedIndex = form1.comboBoxOrdem3.SelectedIndex + 1;
            form1.comboBoxOrdem4.SelectedIndex = form1.comboBoxOrdem2.SelectedIndex + 1;

            // Resistances in kR and leakage currents in uA; class II needs the higher insulation
            // and the lower equipment leakage limit.
            ConfigMedidaIR medidaIR = new ConfigMedidaIR();
            medidaIR.inicio = false;
            medidaIR.instrucao = "Resistência de isolação entre fase/neutro e gabinete";
            medidaIR.tipo = 0;
            medidaIR.tempo = 5;
            medidaIR.r_max = 100000001;
            // Only the lower bound depends on the class: 2000 for class I, 7000 for class II.
            medidaIR.r_min = radioButtonClasseI.Checked ? 2000u : 7000u;
            form1.ensaio.configLGI2000IR.medidas.Add(medidaIR);

            ConfigMedidaLC medidaLC = new ConfigMedidaLC();
            medidaLC.inicio = false;
            medidaLC.instrucao = "Corrente de fuga do equipamento";
            medidaLC.metodo = 0;
            medidaLC.local = 0;
            medidaLC.tempo1 = 2;
            medidaLC.tempo2 = 2;
            medidaLC.i_max = radioButtonClasseI.Checked ? 500 : 100;
            medidaLC.i_min = 0;
            form1.ensaio.configLGI2000LC.medidas.Add(medidaLC);

            // Each applied part adds one insulation step and one leakage step, appended after the
            // cabinet and equipment steps. With two parts, the IR list becomes cabinet, part 1,
            // part 2, and the LC list becomes equipment, part 1, part 2.
            for (i = 0; i < numericUpDownQuantPA.Value; i++)
            {
                medidaIR = new ConfigMedidaIR();
                medidaIR.inicio = false;
                medidaIR.instrucao = "Resistência de isolação entre fase/neutro e parte aplicada";
                if (numericUpDownQuantPA.Value > 1)
                    medidaIR.instrucao += " - parte " + (i + 1).ToString();
                // tipo 1 here, versus 0 for the cabinet step, keeps the two kinds of IR steps
                // apart.
                medidaIR.tipo = 1;
                medidaIR.tempo = 5;
                medidaIR.r_max = 100000001;
                medidaIR.r_min = 70000;
                form1.ensaio.configLGI2000IR.medidas.Add(medidaIR);

                medidaLC = new ConfigMedidaLC();
                medidaLC.inicio = false;
                medidaLC.instrucao = "Corrente de fuga da parte aplicada";
                if (numericUpDownQuantPA.Value > 1)
                    medidaLC.instrucao += " - parte " + (i + 1).ToString();
                medidaLC.metodo = 0;
                medidaLC.local = 1;
                medidaLC.tempo1 = 2;
                medidaLC.tempo2 = 2;
                // CF gets 50, while B and BF share the same limit of 5000.
                medidaLC.i_max = radioButtonPACF.Checked ? 50 : 5000;
                medidaLC.i_min = 0;
                form1.ensaio.configLGI2000LC.medidas.Add(medidaLC);
            }

            // The limit follows the control mode chosen in the main form: amperes or volt-amperes.
            ConfigMedidaTF medidaTF = new ConfigMedidaTF();
            medidaTF.inicio = false;
            medidaTF.instrucao = "Teste funcional - ligar o equipamento";
            medidaTF.tempo = 5;
            medidaTF.limite_v = 250;
            // formaControle is read here and never set by this handler, so the main form's control
            // mode must be chosen before running the assistant.
            medidaTF.limite_pi = form1.ensaio.configLGI2000TF.formaControle == FormaControle.Corrente ? 10 : 1000;
            medidaTF.v_min = 90;
            medidaTF.v_max = 250;
            medidaTF.i_min = 0;
            medidaTF.i_max = 10;
            medidaTF.p_min = 0;
            medidaTF.p_max = 1000;
            form1.ensaio.configLGI2000TF.medidas.Add(medidaTF);

            // Copies the answers back so the main form's class and applied-part selections agree
            // with the generated plan.
            form1.radioButtonClasseProtI.Checked = radioButtonClasseI.Checked;
            form1.radioButtonClasseProtII.Checked = radioButtonClasseII.Checked;

            form1.radioButtonPAB.Checked = radioButtonPAB.Checked;
            form1.radioButtonPABF.Checked = radioButtonPABF.Checked;
            form1.radioButtonPACF.Checked = radioButtonPACF.Checked;

            MessageBox.Show("Configuração gerada.");
            // All four grids are refreshed because all four lists were rebuilt.
            form1.controlModificado = true;
            form1.atualizaDataGridGB();
            form1.atualizaDataGridLC();
            form1.atualizaDataGridIR();
            form1.atualizaDataGridTF();
            this.Close();
        }

        private void radioButtonClasseI_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownQuantGabAterrado.Enabled = radioButtonClasseI.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox5 = new GroupBox();
            this.label1 = new Label();
            this.radioButtonClasseI = new RadioButton();
            this.radioButtonClasseII = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.numericUpDownQuantGabAterrado = new NumericUpDown();
            this.label2 = new Label();
            this.groupBox3 = new GroupBox();
            this.label3 = new Label();
            this.radioButtonPAB = new RadioButton();
            this.radioButtonPABF = new RadioButton();
            this.radioButtonPACF = new RadioButton();
            this.label5 = new Label();
            this.numericUpDownQuantPA = new NumericUpDown();
            this.buttonOK = new Button();
            this.label6 = new Label();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownQuantGabAterrado)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownQuantPA)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(32, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(449, 26);
            this.label6.Text = "Esse assistente gera uma configuração simplificada baseada na norma IEC 62353\r\nporém ele não substitui uma avaliação feita a partir da própria norma.";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.radioButtonClasseI);
            this.groupBox5.Controls.Add(this.radioButtonClasseII);
            this.groupBox5.Location = new Point(12, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(498, 34);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.Text = "Classe";
            // 
            // radioButtonClasseI
            // 
            this.radioButtonClasseI.AutoSize = true;
            this.radioButtonClasseI.Checked = true;
            this.radioButtonClasseI.Location = new Point(169, 11);
            this.radioButtonClasseI.Name = "radioButtonClasseI";
            this.radioButtonClasseI.Size = new Size(150, 17);
            this.radioButtonClasseI.TabIndex = 0;
            this.radioButtonClasseI.TabStop = true;
            this.radioButtonClasseI.Text = "Classe I (com aterramento)";
            this.radioButtonClasseI.UseVisualStyleBackColor = true;
            this.radioButtonClasseI.CheckedChanged += new EventHandler(this.radioButtonClasseI_CheckedChanged);
            // 
            // radioButtonClasseII
            // 
            this.radioButtonClasseII.AutoSize = true;
            this.radioButtonClasseII.Location = new Point(325, 11);
            this.radioButtonClasseII.Name = "radioButtonClasseII";
            this.radioButtonClasseII.Size = new Size(152, 17);
            this.radioButtonClasseII.TabIndex = 1;
            this.radioButtonClasseII.Text = "Classe II (sem aterramento)";
            this.radioButtonClasseII.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownQuantGabAterrado);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(15, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(495, 48);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(19, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(259, 13);
            this.label2.Text = "Quantidade de partes distintas aterradas do gabinete:";
            // 
            // numericUpDownQuantGabAterrado
            // 
            this.numericUpDownQuantGabAterrado.Location = new Point(305, 16);
            this.numericUpDownQuantGabAterrado.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownQuantGabAterrado.Name = "numericUpDownQuantGabAterrado";
            this.numericUpDownQuantGabAterrado.Size = new Size(50, 20);
            this.numericUpDownQuantGabAterrado.TabIndex = 2;
            this.numericUpDownQuantGabAterrado.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.radioButtonPAB);
            this.groupBox3.Controls.Add(this.radioButtonPABF);
            this.groupBox3.Controls.Add(this.radioButtonPACF);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.numericUpDownQuantPA);
            this.groupBox3.Location = new Point(15, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(495, 76);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.Text = "Parte aplicada";
            // 
            // radioButtonPAB
            // 
            this.radioButtonPAB.AutoSize = true;
            this.radioButtonPAB.Checked = true;
            this.radioButtonPAB.Location = new Point(164, 16);
            this.radioButtonPAB.Name = "radioButtonPAB";
            this.radioButtonPAB.Size = new Size(56, 17);
            this.radioButtonPAB.TabIndex = 4;
            this.radioButtonPAB.TabStop = true;
            this.radioButtonPAB.Text = "Tipo B";
            this.radioButtonPAB.UseVisualStyleBackColor = true;
            // 
            // radioButtonPABF
            // 
            this.radioButtonPABF.AutoSize = true;
            this.radioButtonPABF.Location = new Point(239, 16);
            this.radioButtonPABF.Name = "radioButtonPABF";
            this.radioButtonPABF.Size = new Size(62, 17);
            this.radioButtonPABF.TabIndex = 5;
            this.radioButtonPABF.Text = "Tipo BF";
            this.radioButtonPABF.UseVisualStyleBackColor = true;
            // 
            // radioButtonPACF
            // 
            this.radioButtonPACF.AutoSize = true;
            this.radioButtonPACF.Location = new Point(320, 16);
            this.radioButtonPACF.Name = "radioButtonPACF";
            this.radioButtonPACF.Size = new Size(62, 17);
            this.radioButtonPACF.TabIndex = 6;
            this.radioButtonPACF.Text = "Tipo CF";
            this.radioButtonPACF.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(17, 48);
            this.label5.Name = "label5";
            this.label5.Size = new Size(201, 13);
            this.label5.Text = "Quantidade de partes aplicadas distintas:";
            // 
            // numericUpDownQuantPA
            // 
            this.numericUpDownQuantPA.Location = new Point(305, 46);
            this.numericUpDownQuantPA.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownQuantPA.Name = "numericUpDownQuantPA";
            this.numericUpDownQuantPA.Size = new Size(50, 20);
            this.numericUpDownQuantPA.TabIndex = 8;
            this.numericUpDownQuantPA.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(227, 216);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // FormLGI2000Assistente
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(525, 251);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormLGI2000Assistente";
            this.Text = "Assistente de configuração - LGI2000";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownQuantGabAterrado)).EndInit();
            ((ISupportInitialize)(this.numericUpDownQuantPA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

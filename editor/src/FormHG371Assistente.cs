/*
 * Builds a simplified HG371 test setup from a class choice and a count of cabinet parts, and
 * writes it into the main form. When OK is pressed, the click handler empties both measurement
 * lists on the main form's `ensaio`. It then refills them, sets the two order combo boxes and
 * refreshes the main form's grids. The radio handler keeps only the count box for the chosen class
 * enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    public class FormHG371Assistente : Form
    {
        /// <summary>
        /// Main form that owns `ensaio`, both order combo boxes and both grids; every result of
        /// this assistant is written there.
        /// </summary>
        private Form1 form1;
        private GroupBox groupBox5;
        private Label label1;
        private RadioButton radioButtonClasseI;
        private RadioButton radioButtonClasseII;
        private Button buttonOK;
        private Label label6;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDownQuantGabAterrado;
        private Label label2;
        private Label label4;
        private NumericUpDown numericUpDownQuantGabNaoAterrado;
        private GroupBox groupBox2;
        private IContainer components = null;

        public FormHG371Assistente(Form1 _form1)
        {
            InitializeComponent();
            // Lets Enter run the OK handler.
            this.AcceptButton = buttonOK;
            this.form1 = _form1;
            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Both lists are cleared first, so the generated setup replaces any earlier one
            // instead of being appended to it.
            this.form1.ensaio.configHG371GB.medidas.Clear();
            this.form1.ensaio.configHG371HP.medidas.Clear();
            int index;
            if (this.radioButtonClasseI.Checked)
            {
                this.form1.comboBoxOrdem2.SelectedIndex = 1;
                for (index = 0; index < this.numericUpDownQuantGabAterrado.Value; ++index)
                {
                    ConfigMedidaHG371GB configMedidaHg371Gb = new ConfigMedidaHG371GB();
                    // A single part gets `inicio` set and no instruction text. With several parts,
                    // each gets a numbered instruction, e.g. a count of 3 yields parts 1, 2 and 3,
                    // all with `inicio` false.
                    if (this.numericUpDownQuantGabAterrado.Value == new Decimal(1))
                        configMedidaHg371Gb.inicio = true;
                    else
                    {
                        configMedidaHg371Gb.inicio = false;
                        configMedidaHg371Gb.instrucao = "Medida de aterramento - gabinete parte " + (index + 1).ToString();
                    }
                    configMedidaHg371Gb.tempo = 2;
                    configMedidaHg371Gb.rmax = new Decimal(200);
                    configMedidaHg371Gb.rmin = new Decimal(0);
                    configMedidaHg371Gb.i = 11.0;
                    this.form1.ensaio.configHG371GB.medidas.Add(configMedidaHg371Gb);
                }
            }
            else
                this.form1.comboBoxOrdem2.SelectedIndex = 0;
            this.form1.comboBoxOrdem1.SelectedIndex = this.form1.comboBoxOrdem2.SelectedIndex + 1;

            int quantMedidasHP;
            if (this.radioButtonClasseI.Checked)
                quantMedidasHP = 1;
            else
                quantMedidasHP = (int)this.numericUpDownQuantGabNaoAterrado.Value;
            for (index = 0; index < quantMedidasHP; ++index)
            {
                ConfigMedidaHG371HP configMedidaHg371Hp = new ConfigMedidaHG371HP();
                if (quantMedidasHP == 1)
                    configMedidaHg371Hp.inicio = true;
                else
                {
                    configMedidaHg371Hp.inicio = false;
                    configMedidaHg371Hp.instrucao = "Medida de tensão suportável - gabinete parte " + (index + 1).ToString();
                }
                if (this.radioButtonClasseI.Checked)
                {
                    configMedidaHg371Hp.vmin = 1000;
                    configMedidaHg371Hp.vmax = 1300;
                }
                else
                {
                    configMedidaHg371Hp.vmin = 2500;
                    configMedidaHg371Hp.vmax = 2800;
                }
                configMedidaHg371Hp.tempo = 2;
                configMedidaHg371Hp.imax = new Decimal(5);
                this.form1.ensaio.configHG371HP.medidas.Add(configMedidaHg371Hp);
            }
            MessageBox.Show("Configuração gerada.");
            // Marks the main form as changed before its grids are redrawn from the new lists.
            this.form1.controlModificado = true;
            this.form1.atualizaDataGridHG371GB();
            this.form1.atualizaDataGridHG371HP();
            this.Close();
        }

        /// <summary>
        /// Also fires when Class II is picked, because both radio buttons share a group box and
        /// checking one unchecks the other.
        /// </summary>
        private void radioButtonClasseI_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonClasseI.Checked)
            {
                this.numericUpDownQuantGabAterrado.Enabled = true;
                this.numericUpDownQuantGabNaoAterrado.Enabled = false;
            }
            else
            {
                this.numericUpDownQuantGabAterrado.Enabled = false;
                this.numericUpDownQuantGabNaoAterrado.Enabled = true;
            }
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
            this.buttonOK = new Button();
            this.label6 = new Label();
            this.groupBox1 = new GroupBox();
            this.numericUpDownQuantGabAterrado = new NumericUpDown();
            this.label2 = new Label();
            this.label4 = new Label();
            this.numericUpDownQuantGabNaoAterrado = new NumericUpDown();
            this.groupBox2 = new GroupBox();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.numericUpDownQuantGabAterrado.BeginInit();
            this.numericUpDownQuantGabNaoAterrado.BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.radioButtonClasseI);
            this.groupBox5.Controls.Add(this.radioButtonClasseII);
            this.groupBox5.Location = new Point(12, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(498, 34);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Classe";
            this.radioButtonClasseI.Anchor = AnchorStyles.None;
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
            this.radioButtonClasseII.Anchor = AnchorStyles.None;
            this.radioButtonClasseII.AutoSize = true;
            this.radioButtonClasseII.Location = new Point(325, 11);
            this.radioButtonClasseII.Name = "radioButtonClasseII";
            this.radioButtonClasseII.Size = new Size(155, 17);
            this.radioButtonClasseII.TabIndex = 1;
            this.radioButtonClasseII.TabStop = true;
            this.radioButtonClasseII.Text = "Classe II (sem aterramento) ";
            this.radioButtonClasseII.UseVisualStyleBackColor = true;
            this.buttonOK.Location = new Point(227, 186);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(32, 9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(449, 26);
            this.label6.TabIndex = 15;
            this.label6.Text = "Esse assistente gera uma configuração simplificada baseada na portaria INMETRO 371/2009\r\nporém ele não substutuí uma avaliação feita a partir da própria portaria e normas aplicáveis.";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.groupBox1.Controls.Add(this.numericUpDownQuantGabAterrado);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new Point(15, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(495, 48);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.numericUpDownQuantGabAterrado.Location = new Point(305, 16);
            this.numericUpDownQuantGabAterrado.Minimum = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            this.numericUpDownQuantGabAterrado.Name = "numericUpDownQuantGabAterrado";
            this.numericUpDownQuantGabAterrado.Size = new Size(50, 20);
            this.numericUpDownQuantGabAterrado.TabIndex = 2;
            this.numericUpDownQuantGabAterrado.Value = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(19, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(259, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Quantidade de partes distintas aterradas do gabinete:";
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(280, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Quantidade de partes distintas não aterradas do gabinete:";
            this.numericUpDownQuantGabNaoAterrado.Enabled = false;
            this.numericUpDownQuantGabNaoAterrado.Location = new Point(305, 16);
            this.numericUpDownQuantGabNaoAterrado.Minimum = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            this.numericUpDownQuantGabNaoAterrado.Name = "numericUpDownQuantGabNaoAterrado";
            this.numericUpDownQuantGabNaoAterrado.Size = new Size(50, 20);
            this.numericUpDownQuantGabNaoAterrado.TabIndex = 2;
            this.numericUpDownQuantGabNaoAterrado.Value = new Decimal(new int[4]
            {
        1,
        0,
        0,
        0
            });
            this.groupBox2.Controls.Add(this.numericUpDownQuantGabNaoAterrado);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new Point(15, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(495, 48);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(525, 215);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox5);
            this.Name = "FormHG371Assistente";
            this.Text = "Assistente de configuração - HG371";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.numericUpDownQuantGabAterrado.EndInit();
            this.numericUpDownQuantGabNaoAterrado.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace editor
{
    partial class FormHGI7000Assistente
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonClasseI = new System.Windows.Forms.RadioButton();
            this.radioButtonClasseII = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownQuantPA = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radioButtonPAB = new System.Windows.Forms.RadioButton();
            this.radioButtonPACF = new System.Windows.Forms.RadioButton();
            this.radioButtonPABF = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownQuantGabAterrado = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericUpDownQuantGabNaoAterrado = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantGabAterrado)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantGabNaoAterrado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantPA)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.radioButtonClasseI);
            this.groupBox5.Controls.Add(this.radioButtonClasseII);
            this.groupBox5.Location = new System.Drawing.Point(12, 38);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(498, 34);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Classe";
            // 
            // radioButtonClasseI
            // 
            this.radioButtonClasseI.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonClasseI.AutoSize = true;
            this.radioButtonClasseI.Checked = true;
            this.radioButtonClasseI.Location = new System.Drawing.Point(169, 11);
            this.radioButtonClasseI.Name = "radioButtonClasseI";
            this.radioButtonClasseI.Size = new System.Drawing.Size(150, 17);
            this.radioButtonClasseI.TabIndex = 0;
            this.radioButtonClasseI.TabStop = true;
            this.radioButtonClasseI.Text = "Classe I (com aterramento)";
            this.radioButtonClasseI.UseVisualStyleBackColor = true;
            this.radioButtonClasseI.CheckedChanged += new System.EventHandler(this.radioButtonClasseI_CheckedChanged);
            // 
            // radioButtonClasseII
            // 
            this.radioButtonClasseII.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonClasseII.AutoSize = true;
            this.radioButtonClasseII.Location = new System.Drawing.Point(325, 11);
            this.radioButtonClasseII.Name = "radioButtonClasseII";
            this.radioButtonClasseII.Size = new System.Drawing.Size(155, 17);
            this.radioButtonClasseII.TabIndex = 1;
            this.radioButtonClasseII.TabStop = true;
            this.radioButtonClasseII.Text = "Classe II (sem aterramento) ";
            this.radioButtonClasseII.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDownQuantPA);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.radioButtonPAB);
            this.groupBox3.Controls.Add(this.radioButtonPACF);
            this.groupBox3.Controls.Add(this.radioButtonPABF);
            this.groupBox3.Location = new System.Drawing.Point(15, 186);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(495, 76);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // numericUpDownQuantPA
            // 
            this.numericUpDownQuantPA.Location = new System.Drawing.Point(305, 48);
            this.numericUpDownQuantPA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownQuantPA.Name = "numericUpDownQuantPA";
            this.numericUpDownQuantPA.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownQuantPA.TabIndex = 8;
            this.numericUpDownQuantPA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(201, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Quantidade de partes aplicadas distintas:";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Parte aplicada";
            // 
            // radioButtonPAB
            // 
            this.radioButtonPAB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonPAB.AutoSize = true;
            this.radioButtonPAB.Checked = true;
            this.radioButtonPAB.Location = new System.Drawing.Point(164, 16);
            this.radioButtonPAB.Name = "radioButtonPAB";
            this.radioButtonPAB.Size = new System.Drawing.Size(56, 17);
            this.radioButtonPAB.TabIndex = 4;
            this.radioButtonPAB.TabStop = true;
            this.radioButtonPAB.Text = "Tipo B";
            this.radioButtonPAB.UseVisualStyleBackColor = true;
            // 
            // radioButtonPACF
            // 
            this.radioButtonPACF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonPACF.AutoSize = true;
            this.radioButtonPACF.Location = new System.Drawing.Point(320, 16);
            this.radioButtonPACF.Name = "radioButtonPACF";
            this.radioButtonPACF.Size = new System.Drawing.Size(62, 17);
            this.radioButtonPACF.TabIndex = 6;
            this.radioButtonPACF.TabStop = true;
            this.radioButtonPACF.Text = "Tipo CF";
            this.radioButtonPACF.UseVisualStyleBackColor = true;
            // 
            // radioButtonPABF
            // 
            this.radioButtonPABF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radioButtonPABF.AutoSize = true;
            this.radioButtonPABF.Location = new System.Drawing.Point(239, 16);
            this.radioButtonPABF.Name = "radioButtonPABF";
            this.radioButtonPABF.Size = new System.Drawing.Size(62, 17);
            this.radioButtonPABF.TabIndex = 5;
            this.radioButtonPABF.TabStop = true;
            this.radioButtonPABF.Text = "Tipo BF";
            this.radioButtonPABF.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(227, 268);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(475, 26);
            this.label6.TabIndex = 15;
            this.label6.Text = "Esse assistente gera uma configuração simplificada baseada na norma IEC 60601-1 p" +
                "orém ele não \r\nsubstutuí uma avaliação feita a partir da própria norma.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownQuantGabAterrado);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(15, 78);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(495, 48);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // numericUpDownQuantGabAterrado
            // 
            this.numericUpDownQuantGabAterrado.Location = new System.Drawing.Point(305, 16);
            this.numericUpDownQuantGabAterrado.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownQuantGabAterrado.Name = "numericUpDownQuantGabAterrado";
            this.numericUpDownQuantGabAterrado.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownQuantGabAterrado.TabIndex = 2;
            this.numericUpDownQuantGabAterrado.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Quantidade de partes distintas aterradas do gabinete:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericUpDownQuantGabNaoAterrado);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(15, 132);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(495, 48);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // numericUpDownQuantGabNaoAterrado
            // 
            this.numericUpDownQuantGabNaoAterrado.Location = new System.Drawing.Point(305, 16);
            this.numericUpDownQuantGabNaoAterrado.Name = "numericUpDownQuantGabNaoAterrado";
            this.numericUpDownQuantGabNaoAterrado.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownQuantGabNaoAterrado.TabIndex = 2;
            this.numericUpDownQuantGabNaoAterrado.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(280, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Quantidade de partes distintas não aterradas do gabinete:";
            // 
            // FormHGI7000Assistente
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 303);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Name = "FormHGI7000Assistente";
            this.Text = "Assistente de configuração - HGI7000";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantGabAterrado)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantGabNaoAterrado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQuantPA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonClasseI;
        private System.Windows.Forms.RadioButton radioButtonClasseII;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton radioButtonPAB;
        private System.Windows.Forms.RadioButton radioButtonPACF;
        private System.Windows.Forms.RadioButton radioButtonPABF;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownQuantGabAterrado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numericUpDownQuantGabNaoAterrado;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDownQuantPA;
        private System.Windows.Forms.Label label5;

    }
}

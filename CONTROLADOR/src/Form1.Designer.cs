namespace CONTROLADOR
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxEnsaio = new System.Windows.Forms.GroupBox();
            this.labelEnsaio = new System.Windows.Forms.Label();
            this.comboBoxEnsaios = new System.Windows.Forms.ComboBox();
            this.btnInicia = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.groupBoxEstatisticas = new System.Windows.Forms.GroupBox();
            this.labelEnsaiosRealizados = new System.Windows.Forms.Label();
            this.labelAprovados = new System.Windows.Forms.Label();
            this.labelReprovados = new System.Windows.Forms.Label();
            this.labelDuracaoMedia = new System.Windows.Forms.Label();
            this.textBoxEnsaiosRealizados = new System.Windows.Forms.TextBox();
            this.textBoxAprovados = new System.Windows.Forms.TextBox();
            this.textBoxReprovados = new System.Windows.Forms.TextBox();
            this.textBoxDuracaoMedia = new System.Windows.Forms.TextBox();
            this.textoSaida = new System.Windows.Forms.RichTextBox();
            this.painelIndicadorHP = new CONTROLADOR.PainelIndicadorHP();
            this.painelIndicadorGB = new CONTROLADOR.PainelIndicadorGB();
            this.painelIndicadorIR = new CONTROLADOR.PainelIndicadorIR();
            this.painelIndicadorLC = new CONTROLADOR.PainelIndicadorLC();
            this.painelIndicadorTF = new CONTROLADOR.PainelIndicadorTF();
            this.groupBoxEEPROM = new System.Windows.Forms.GroupBox();
            this.labelResultados = new System.Windows.Forms.Label();
            this.comboBoxResultados = new System.Windows.Forms.ComboBox();
            this.radioButtonEEPROMPDF = new System.Windows.Forms.RadioButton();
            this.radioButtonEEPROMTXT = new System.Windows.Forms.RadioButton();
            this.radioButtonEEPROMTXTUnico = new System.Windows.Forms.RadioButton();
            this.radioButtonEEPROMExcel = new System.Windows.Forms.RadioButton();
            this.labelEEPROMModeloExcel = new System.Windows.Forms.Label();
            this.textBoxEEPROMModeloExcel = new System.Windows.Forms.TextBox();
            this.checkBoxEEPROMExcelAbre = new System.Windows.Forms.CheckBox();
            this.checkBoxEEPROMExcelPDF = new System.Windows.Forms.CheckBox();
            this.richTextBoxResultados = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxEnsaio.SuspendLayout();
            this.groupBoxEstatisticas.SuspendLayout();
            this.groupBoxEEPROM.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxEnsaio
            // 
            this.groupBoxEnsaio.Controls.Add(this.labelEnsaio);
            this.groupBoxEnsaio.Controls.Add(this.comboBoxEnsaios);
            this.groupBoxEnsaio.Controls.Add(this.btnInicia);
            this.groupBoxEnsaio.Controls.Add(this.btnStop);
            this.groupBoxEnsaio.Location = new System.Drawing.Point(10, 10);
            this.groupBoxEnsaio.Name = "groupBoxEnsaio";
            this.groupBoxEnsaio.Size = new System.Drawing.Size(330, 110);
            this.groupBoxEnsaio.TabIndex = 0;
            this.groupBoxEnsaio.TabStop = false;
            this.groupBoxEnsaio.Text = "Ensaio";
            // 
            // labelEnsaio
            // 
            this.labelEnsaio.AutoSize = true;
            this.labelEnsaio.Location = new System.Drawing.Point(10, 22);
            this.labelEnsaio.Name = "labelEnsaio";
            this.labelEnsaio.Text = "Arquivo de ensaio:";
            // 
            // comboBoxEnsaios
            // 
            this.comboBoxEnsaios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEnsaios.Location = new System.Drawing.Point(10, 40);
            this.comboBoxEnsaios.Name = "comboBoxEnsaios";
            this.comboBoxEnsaios.Size = new System.Drawing.Size(310, 21);
            this.comboBoxEnsaios.TabIndex = 1;
            this.comboBoxEnsaios.SelectedIndexChanged += new System.EventHandler(this.comboBoxEnsaios_SelectedIndexChanged);
            // 
            // btnInicia
            // 
            this.btnInicia.Enabled = false;
            this.btnInicia.Location = new System.Drawing.Point(10, 70);
            this.btnInicia.Name = "btnInicia";
            this.btnInicia.Size = new System.Drawing.Size(150, 30);
            this.btnInicia.TabIndex = 2;
            this.btnInicia.Text = "INICIAR";
            this.btnInicia.UseVisualStyleBackColor = true;
            this.btnInicia.Click += new System.EventHandler(this.btnInicia_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(170, 70);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(150, 30);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "PARAR";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // groupBoxEstatisticas
            // 
            this.groupBoxEstatisticas.Controls.Add(this.labelEnsaiosRealizados);
            this.groupBoxEstatisticas.Controls.Add(this.labelAprovados);
            this.groupBoxEstatisticas.Controls.Add(this.labelReprovados);
            this.groupBoxEstatisticas.Controls.Add(this.labelDuracaoMedia);
            this.groupBoxEstatisticas.Controls.Add(this.textBoxEnsaiosRealizados);
            this.groupBoxEstatisticas.Controls.Add(this.textBoxAprovados);
            this.groupBoxEstatisticas.Controls.Add(this.textBoxReprovados);
            this.groupBoxEstatisticas.Controls.Add(this.textBoxDuracaoMedia);
            this.groupBoxEstatisticas.Location = new System.Drawing.Point(10, 126);
            this.groupBoxEstatisticas.Name = "groupBoxEstatisticas";
            this.groupBoxEstatisticas.Size = new System.Drawing.Size(330, 130);
            this.groupBoxEstatisticas.TabIndex = 4;
            this.groupBoxEstatisticas.TabStop = false;
            this.groupBoxEstatisticas.Text = "Estatísticas";
            // 
            // labelEnsaiosRealizados
            // 
            this.labelEnsaiosRealizados.AutoSize = true;
            this.labelEnsaiosRealizados.Location = new System.Drawing.Point(10, 24);
            this.labelEnsaiosRealizados.Name = "labelEnsaiosRealizados";
            this.labelEnsaiosRealizados.Text = "Ensaios realizados:";
            // 
            // labelAprovados
            // 
            this.labelAprovados.AutoSize = true;
            this.labelAprovados.Location = new System.Drawing.Point(10, 50);
            this.labelAprovados.Name = "labelAprovados";
            this.labelAprovados.Text = "Aprovados:";
            // 
            // labelReprovados
            // 
            this.labelReprovados.AutoSize = true;
            this.labelReprovados.Location = new System.Drawing.Point(10, 76);
            this.labelReprovados.Name = "labelReprovados";
            this.labelReprovados.Text = "Reprovados:";
            // 
            // labelDuracaoMedia
            // 
            this.labelDuracaoMedia.AutoSize = true;
            this.labelDuracaoMedia.Location = new System.Drawing.Point(10, 102);
            this.labelDuracaoMedia.Name = "labelDuracaoMedia";
            this.labelDuracaoMedia.Text = "Duração média (s):";
            // 
            // textBoxEnsaiosRealizados
            // 
            this.textBoxEnsaiosRealizados.Location = new System.Drawing.Point(170, 21);
            this.textBoxEnsaiosRealizados.Name = "textBoxEnsaiosRealizados";
            this.textBoxEnsaiosRealizados.ReadOnly = true;
            this.textBoxEnsaiosRealizados.Size = new System.Drawing.Size(150, 20);
            this.textBoxEnsaiosRealizados.Text = "0";
            // 
            // textBoxAprovados
            // 
            this.textBoxAprovados.Location = new System.Drawing.Point(170, 47);
            this.textBoxAprovados.Name = "textBoxAprovados";
            this.textBoxAprovados.ReadOnly = true;
            this.textBoxAprovados.Size = new System.Drawing.Size(150, 20);
            this.textBoxAprovados.Text = "0";
            // 
            // textBoxReprovados
            // 
            this.textBoxReprovados.Location = new System.Drawing.Point(170, 73);
            this.textBoxReprovados.Name = "textBoxReprovados";
            this.textBoxReprovados.ReadOnly = true;
            this.textBoxReprovados.Size = new System.Drawing.Size(150, 20);
            this.textBoxReprovados.Text = "0";
            // 
            // textBoxDuracaoMedia
            // 
            this.textBoxDuracaoMedia.Location = new System.Drawing.Point(170, 99);
            this.textBoxDuracaoMedia.Name = "textBoxDuracaoMedia";
            this.textBoxDuracaoMedia.ReadOnly = true;
            this.textBoxDuracaoMedia.Size = new System.Drawing.Size(150, 20);
            this.textBoxDuracaoMedia.Text = "0";
            // 
            // textoSaida
            // 
            this.textoSaida.Location = new System.Drawing.Point(10, 262);
            this.textoSaida.Name = "textoSaida";
            this.textoSaida.ReadOnly = true;
            this.textoSaida.Size = new System.Drawing.Size(330, 290);
            this.textoSaida.TabIndex = 5;
            this.textoSaida.Text = "";
            // 
            // painelIndicadorHP
            // 
            this.painelIndicadorHP.Location = new System.Drawing.Point(350, 10);
            this.painelIndicadorHP.Name = "painelIndicadorHP";
            this.painelIndicadorHP.Size = new System.Drawing.Size(315, 131);
            this.painelIndicadorHP.TabIndex = 6;
            // 
            // painelIndicadorGB
            // 
            this.painelIndicadorGB.Location = new System.Drawing.Point(675, 10);
            this.painelIndicadorGB.Name = "painelIndicadorGB";
            this.painelIndicadorGB.Size = new System.Drawing.Size(315, 131);
            this.painelIndicadorGB.TabIndex = 7;
            // 
            // painelIndicadorIR
            // 
            this.painelIndicadorIR.Location = new System.Drawing.Point(350, 146);
            this.painelIndicadorIR.Name = "painelIndicadorIR";
            this.painelIndicadorIR.Size = new System.Drawing.Size(315, 131);
            this.painelIndicadorIR.TabIndex = 8;
            // 
            // painelIndicadorLC
            // 
            this.painelIndicadorLC.Location = new System.Drawing.Point(675, 146);
            this.painelIndicadorLC.Name = "painelIndicadorLC";
            this.painelIndicadorLC.Size = new System.Drawing.Size(315, 131);
            this.painelIndicadorLC.TabIndex = 9;
            // 
            // painelIndicadorTF
            // 
            this.painelIndicadorTF.Location = new System.Drawing.Point(350, 282);
            this.painelIndicadorTF.Name = "painelIndicadorTF";
            this.painelIndicadorTF.Size = new System.Drawing.Size(315, 131);
            this.painelIndicadorTF.TabIndex = 10;
            // 
            // groupBoxEEPROM
            // 
            this.groupBoxEEPROM.Controls.Add(this.labelResultados);
            this.groupBoxEEPROM.Controls.Add(this.comboBoxResultados);
            this.groupBoxEEPROM.Controls.Add(this.radioButtonEEPROMPDF);
            this.groupBoxEEPROM.Controls.Add(this.radioButtonEEPROMTXT);
            this.groupBoxEEPROM.Controls.Add(this.radioButtonEEPROMTXTUnico);
            this.groupBoxEEPROM.Controls.Add(this.radioButtonEEPROMExcel);
            this.groupBoxEEPROM.Controls.Add(this.labelEEPROMModeloExcel);
            this.groupBoxEEPROM.Controls.Add(this.textBoxEEPROMModeloExcel);
            this.groupBoxEEPROM.Controls.Add(this.checkBoxEEPROMExcelAbre);
            this.groupBoxEEPROM.Controls.Add(this.checkBoxEEPROMExcelPDF);
            this.groupBoxEEPROM.Controls.Add(this.richTextBoxResultados);
            this.groupBoxEEPROM.Location = new System.Drawing.Point(350, 418);
            this.groupBoxEEPROM.Name = "groupBoxEEPROM";
            this.groupBoxEEPROM.Size = new System.Drawing.Size(640, 290);
            this.groupBoxEEPROM.TabIndex = 11;
            this.groupBoxEEPROM.TabStop = false;
            this.groupBoxEEPROM.Text = "Resultados gravados no testador";
            // 
            // labelResultados
            // 
            this.labelResultados.AutoSize = true;
            this.labelResultados.Location = new System.Drawing.Point(10, 22);
            this.labelResultados.Name = "labelResultados";
            this.labelResultados.Text = "Resultado:";
            // 
            // comboBoxResultados
            // 
            this.comboBoxResultados.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResultados.Location = new System.Drawing.Point(80, 19);
            this.comboBoxResultados.Name = "comboBoxResultados";
            this.comboBoxResultados.Size = new System.Drawing.Size(120, 21);
            this.comboBoxResultados.TabIndex = 0;
            this.comboBoxResultados.SelectedIndexChanged += new System.EventHandler(this.comboBoxResultados_SelectedIndexChanged);
            // 
            // radioButtonEEPROMPDF
            // 
            this.radioButtonEEPROMPDF.Location = new System.Drawing.Point(220, 20);
            this.radioButtonEEPROMPDF.Name = "radioButtonEEPROMPDF";
            this.radioButtonEEPROMPDF.Size = new System.Drawing.Size(55, 20);
            this.radioButtonEEPROMPDF.TabIndex = 1;
            this.radioButtonEEPROMPDF.Text = "PDF";
            this.radioButtonEEPROMPDF.UseVisualStyleBackColor = true;
            // 
            // radioButtonEEPROMTXT
            // 
            this.radioButtonEEPROMTXT.Location = new System.Drawing.Point(280, 20);
            this.radioButtonEEPROMTXT.Name = "radioButtonEEPROMTXT";
            this.radioButtonEEPROMTXT.Size = new System.Drawing.Size(55, 20);
            this.radioButtonEEPROMTXT.TabIndex = 2;
            this.radioButtonEEPROMTXT.Text = "TXT";
            this.radioButtonEEPROMTXT.UseVisualStyleBackColor = true;
            // 
            // radioButtonEEPROMTXTUnico
            // 
            this.radioButtonEEPROMTXTUnico.Location = new System.Drawing.Point(340, 20);
            this.radioButtonEEPROMTXTUnico.Name = "radioButtonEEPROMTXTUnico";
            this.radioButtonEEPROMTXTUnico.Size = new System.Drawing.Size(130, 20);
            this.radioButtonEEPROMTXTUnico.TabIndex = 3;
            this.radioButtonEEPROMTXTUnico.Text = "TXT arquivo único";
            this.radioButtonEEPROMTXTUnico.UseVisualStyleBackColor = true;
            // 
            // radioButtonEEPROMExcel
            // 
            this.radioButtonEEPROMExcel.Location = new System.Drawing.Point(480, 20);
            this.radioButtonEEPROMExcel.Name = "radioButtonEEPROMExcel";
            this.radioButtonEEPROMExcel.Size = new System.Drawing.Size(60, 20);
            this.radioButtonEEPROMExcel.TabIndex = 4;
            this.radioButtonEEPROMExcel.Text = "Excel";
            this.radioButtonEEPROMExcel.UseVisualStyleBackColor = true;
            // 
            // labelEEPROMModeloExcel
            // 
            this.labelEEPROMModeloExcel.AutoSize = true;
            this.labelEEPROMModeloExcel.Location = new System.Drawing.Point(10, 52);
            this.labelEEPROMModeloExcel.Name = "labelEEPROMModeloExcel";
            this.labelEEPROMModeloExcel.Text = "Modelo Excel:";
            // 
            // textBoxEEPROMModeloExcel
            // 
            this.textBoxEEPROMModeloExcel.Location = new System.Drawing.Point(100, 49);
            this.textBoxEEPROMModeloExcel.Name = "textBoxEEPROMModeloExcel";
            this.textBoxEEPROMModeloExcel.Size = new System.Drawing.Size(250, 20);
            this.textBoxEEPROMModeloExcel.TabIndex = 5;
            // 
            // checkBoxEEPROMExcelAbre
            // 
            this.checkBoxEEPROMExcelAbre.Location = new System.Drawing.Point(365, 51);
            this.checkBoxEEPROMExcelAbre.Name = "checkBoxEEPROMExcelAbre";
            this.checkBoxEEPROMExcelAbre.Size = new System.Drawing.Size(60, 20);
            this.checkBoxEEPROMExcelAbre.TabIndex = 6;
            this.checkBoxEEPROMExcelAbre.Text = "Abrir";
            this.checkBoxEEPROMExcelAbre.UseVisualStyleBackColor = true;
            // 
            // checkBoxEEPROMExcelPDF
            // 
            this.checkBoxEEPROMExcelPDF.Location = new System.Drawing.Point(430, 51);
            this.checkBoxEEPROMExcelPDF.Name = "checkBoxEEPROMExcelPDF";
            this.checkBoxEEPROMExcelPDF.Size = new System.Drawing.Size(90, 20);
            this.checkBoxEEPROMExcelPDF.TabIndex = 7;
            this.checkBoxEEPROMExcelPDF.Text = "Gerar PDF";
            this.checkBoxEEPROMExcelPDF.UseVisualStyleBackColor = true;
            // 
            // richTextBoxResultados
            // 
            this.richTextBoxResultados.Location = new System.Drawing.Point(10, 78);
            this.richTextBoxResultados.Name = "richTextBoxResultados";
            this.richTextBoxResultados.ReadOnly = true;
            this.richTextBoxResultados.Size = new System.Drawing.Size(620, 202);
            this.richTextBoxResultados.TabIndex = 8;
            this.richTextBoxResultados.Text = "";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 718);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 12;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(200, 17);
            this.toolStripStatusLabel1.Text = "Porta USB fechada.";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 740);
            this.Controls.Add(this.groupBoxEnsaio);
            this.Controls.Add(this.groupBoxEstatisticas);
            this.Controls.Add(this.textoSaida);
            this.Controls.Add(this.painelIndicadorHP);
            this.Controls.Add(this.painelIndicadorGB);
            this.Controls.Add(this.painelIndicadorIR);
            this.Controls.Add(this.painelIndicadorLC);
            this.Controls.Add(this.painelIndicadorTF);
            this.Controls.Add(this.groupBoxEEPROM);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "Controlador";
            this.groupBoxEnsaio.ResumeLayout(false);
            this.groupBoxEnsaio.PerformLayout();
            this.groupBoxEstatisticas.ResumeLayout(false);
            this.groupBoxEstatisticas.PerformLayout();
            this.groupBoxEEPROM.ResumeLayout(false);
            this.groupBoxEEPROM.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxEnsaio;
        private System.Windows.Forms.Label labelEnsaio;
        public System.Windows.Forms.ComboBox comboBoxEnsaios;
        public System.Windows.Forms.Button btnInicia;
        public System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.GroupBox groupBoxEstatisticas;
        private System.Windows.Forms.Label labelEnsaiosRealizados;
        private System.Windows.Forms.Label labelAprovados;
        private System.Windows.Forms.Label labelReprovados;
        private System.Windows.Forms.Label labelDuracaoMedia;
        public System.Windows.Forms.TextBox textBoxEnsaiosRealizados;
        public System.Windows.Forms.TextBox textBoxAprovados;
        public System.Windows.Forms.TextBox textBoxReprovados;
        public System.Windows.Forms.TextBox textBoxDuracaoMedia;
        public System.Windows.Forms.RichTextBox textoSaida;
        public PainelIndicadorHP painelIndicadorHP;
        public PainelIndicadorGB painelIndicadorGB;
        public PainelIndicadorIR painelIndicadorIR;
        public PainelIndicadorLC painelIndicadorLC;
        public PainelIndicadorTF painelIndicadorTF;
        private System.Windows.Forms.GroupBox groupBoxEEPROM;
        private System.Windows.Forms.Label labelResultados;
        public System.Windows.Forms.ComboBox comboBoxResultados;
        public System.Windows.Forms.RadioButton radioButtonEEPROMPDF;
        public System.Windows.Forms.RadioButton radioButtonEEPROMTXT;
        public System.Windows.Forms.RadioButton radioButtonEEPROMTXTUnico;
        public System.Windows.Forms.RadioButton radioButtonEEPROMExcel;
        private System.Windows.Forms.Label labelEEPROMModeloExcel;
        public System.Windows.Forms.TextBox textBoxEEPROMModeloExcel;
        public System.Windows.Forms.CheckBox checkBoxEEPROMExcelAbre;
        public System.Windows.Forms.CheckBox checkBoxEEPROMExcelPDF;
        public System.Windows.Forms.RichTextBox richTextBoxResultados;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    }
}

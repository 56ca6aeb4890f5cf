namespace editor
{
    partial class FormMedidaHG371TF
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
            this.buttonEliminar = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownVMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTempo = new System.Windows.Forms.NumericUpDown();
            this.checkBoxInicioAuto = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.labelIPmin = new System.Windows.Forms.Label();
            this.labelIPmax = new System.Windows.Forms.Label();
            this.numericUpDownPAPMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownIMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownIMin = new System.Windows.Forms.NumericUpDown();
            this.labelIPlim = new System.Windows.Forms.Label();
            this.numericUpDownPAPMax = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDownFPMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownFPMin = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDownPATMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPATMin = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownILim = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownVLim = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDownTomada = new System.Windows.Forms.NumericUpDown();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPAPMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPAPMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPATMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPATMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownILim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVLim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTomada)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new System.Drawing.Point(341, 598);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new System.Drawing.Size(75, 23);
            this.buttonEliminar.TabIndex = 17;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new System.EventHandler(this.buttonEliminar_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(176, 598);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 143);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Tensão mínima (V):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(56, 169);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Tensão máxima (V):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(100, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Tempo (s):";
            // 
            // numericUpDownVMax
            // 
            this.numericUpDownVMax.Location = new System.Drawing.Point(163, 167);
            this.numericUpDownVMax.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDownVMax.Name = "numericUpDownVMax";
            this.numericUpDownVMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownVMax.TabIndex = 6;
            // 
            // numericUpDownVMin
            // 
            this.numericUpDownVMin.Location = new System.Drawing.Point(163, 141);
            this.numericUpDownVMin.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDownVMin.Name = "numericUpDownVMin";
            this.numericUpDownVMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownVMin.TabIndex = 5;
            this.numericUpDownVMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new System.Drawing.Point(163, 113);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownTempo.TabIndex = 4;
            this.numericUpDownTempo.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxInicioAuto
            // 
            this.checkBoxInicioAuto.AutoSize = true;
            this.checkBoxInicioAuto.Location = new System.Drawing.Point(163, 12);
            this.checkBoxInicioAuto.Name = "checkBoxInicioAuto";
            this.checkBoxInicioAuto.Size = new System.Drawing.Size(108, 17);
            this.checkBoxInicioAuto.TabIndex = 0;
            this.checkBoxInicioAuto.Text = "Início automático";
            this.checkBoxInicioAuto.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 275);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(158, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Potência aparente máxima (VA):";
            // 
            // labelIPmin
            // 
            this.labelIPmin.AutoSize = true;
            this.labelIPmin.Location = new System.Drawing.Point(52, 195);
            this.labelIPmin.Name = "labelIPmin";
            this.labelIPmin.Size = new System.Drawing.Size(103, 13);
            this.labelIPmin.TabIndex = 26;
            this.labelIPmin.Text = "Corrente mínima (A):";
            // 
            // labelIPmax
            // 
            this.labelIPmax.AutoSize = true;
            this.labelIPmax.Location = new System.Drawing.Point(52, 223);
            this.labelIPmax.Name = "labelIPmax";
            this.labelIPmax.Size = new System.Drawing.Size(104, 13);
            this.labelIPmax.TabIndex = 25;
            this.labelIPmax.Text = "Corrente máxima (A):";
            // 
            // numericUpDownPAPMin
            // 
            this.numericUpDownPAPMin.Location = new System.Drawing.Point(163, 247);
            this.numericUpDownPAPMin.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
            this.numericUpDownPAPMin.Name = "numericUpDownPAPMin";
            this.numericUpDownPAPMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPAPMin.TabIndex = 9;
            // 
            // numericUpDownIMax
            // 
            this.numericUpDownIMax.DecimalPlaces = 3;
            this.numericUpDownIMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownIMax.Location = new System.Drawing.Point(163, 221);
            this.numericUpDownIMax.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            this.numericUpDownIMax.Name = "numericUpDownIMax";
            this.numericUpDownIMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownIMax.TabIndex = 8;
            this.numericUpDownIMax.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownIMin
            // 
            this.numericUpDownIMin.DecimalPlaces = 3;
            this.numericUpDownIMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownIMin.Location = new System.Drawing.Point(163, 193);
            this.numericUpDownIMin.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            this.numericUpDownIMin.Name = "numericUpDownIMin";
            this.numericUpDownIMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownIMin.TabIndex = 7;
            this.numericUpDownIMin.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // labelIPlim
            // 
            this.labelIPlim.AutoSize = true;
            this.labelIPlim.Location = new System.Drawing.Point(0, 249);
            this.labelIPlim.Name = "labelIPlim";
            this.labelIPlim.Size = new System.Drawing.Size(157, 13);
            this.labelIPlim.TabIndex = 29;
            this.labelIPlim.Text = "Potência aparente mínima (VA):";
            // 
            // numericUpDownPAPMax
            // 
            this.numericUpDownPAPMax.Location = new System.Drawing.Point(163, 273);
            this.numericUpDownPAPMax.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
            this.numericUpDownPAPMax.Name = "numericUpDownPAPMax";
            this.numericUpDownPAPMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPAPMax.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 381);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(131, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "Fator de potência máximo:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 353);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Fator de potência mínimo:";
            // 
            // numericUpDownFPMax
            // 
            this.numericUpDownFPMax.DecimalPlaces = 2;
            this.numericUpDownFPMax.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFPMax.Location = new System.Drawing.Point(163, 379);
            this.numericUpDownFPMax.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFPMax.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownFPMax.Name = "numericUpDownFPMax";
            this.numericUpDownFPMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownFPMax.TabIndex = 14;
            this.numericUpDownFPMax.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // numericUpDownFPMin
            // 
            this.numericUpDownFPMin.DecimalPlaces = 2;
            this.numericUpDownFPMin.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDownFPMin.Location = new System.Drawing.Point(163, 351);
            this.numericUpDownFPMin.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFPMin.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownFPMin.Name = "numericUpDownFPMin";
            this.numericUpDownFPMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownFPMin.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 327);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 13);
            this.label8.TabIndex = 35;
            this.label8.Text = "Potência ativa máxima (W):";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 301);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 13);
            this.label9.TabIndex = 34;
            this.label9.Text = "Potência ativa mínima (W):";
            // 
            // numericUpDownPATMax
            // 
            this.numericUpDownPATMax.Location = new System.Drawing.Point(163, 325);
            this.numericUpDownPATMax.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
            this.numericUpDownPATMax.Name = "numericUpDownPATMax";
            this.numericUpDownPATMax.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPATMax.TabIndex = 12;
            // 
            // numericUpDownPATMin
            // 
            this.numericUpDownPATMin.Location = new System.Drawing.Point(163, 299);
            this.numericUpDownPATMin.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
            this.numericUpDownPATMin.Name = "numericUpDownPATMin";
            this.numericUpDownPATMin.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownPATMin.TabIndex = 11;
            this.numericUpDownPATMin.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(69, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 41;
            this.label10.Text = "Tensão limite (V):";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(65, 89);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(92, 13);
            this.label11.TabIndex = 40;
            this.label11.Text = "Corrente limite (A):";
            // 
            // numericUpDownILim
            // 
            this.numericUpDownILim.DecimalPlaces = 3;
            this.numericUpDownILim.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownILim.Location = new System.Drawing.Point(163, 87);
            this.numericUpDownILim.Maximum = new decimal(new int[] { 35, 0, 0, 0 });
            this.numericUpDownILim.Name = "numericUpDownILim";
            this.numericUpDownILim.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownILim.TabIndex = 3;
            this.numericUpDownILim.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // numericUpDownVLim
            // 
            this.numericUpDownVLim.Location = new System.Drawing.Point(163, 61);
            this.numericUpDownVLim.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDownVLim.Name = "numericUpDownVLim";
            this.numericUpDownVLim.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownVLim.TabIndex = 2;
            this.numericUpDownVLim.Value = new decimal(new int[] { 400, 0, 0, 0 });
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(107, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 43;
            this.label12.Text = "Tomada:";
            // 
            // numericUpDownTomada
            // 
            this.numericUpDownTomada.Location = new System.Drawing.Point(163, 35);
            this.numericUpDownTomada.Maximum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDownTomada.Name = "numericUpDownTomada";
            this.numericUpDownTomada.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownTomada.TabIndex = 1;
            this.numericUpDownTomada.Value = new decimal(new int[] { 127, 0, 0, 0 });
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new System.Drawing.Point(12, 405);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new System.Drawing.Size(422, 187);
            this.controlInstrucaoImagemObs1.TabIndex = 44;
            // 
            // FormMedidaHG371TF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 633);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numericUpDownTomada);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numericUpDownILim);
            this.Controls.Add(this.numericUpDownVLim);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownFPMax);
            this.Controls.Add(this.numericUpDownFPMin);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numericUpDownPATMax);
            this.Controls.Add(this.numericUpDownPATMin);
            this.Controls.Add(this.labelIPlim);
            this.Controls.Add(this.numericUpDownPAPMax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelIPmin);
            this.Controls.Add(this.labelIPmax);
            this.Controls.Add(this.numericUpDownPAPMin);
            this.Controls.Add(this.numericUpDownIMax);
            this.Controls.Add(this.numericUpDownIMin);
            this.Controls.Add(this.buttonEliminar);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownVMax);
            this.Controls.Add(this.numericUpDownVMin);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Name = "FormMedidaHG371TF";
            this.Text = "FormMedidaHG371TF";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPAPMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPAPMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFPMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPATMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPATMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownILim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVLim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTomada)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonEliminar;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownVMax;
        private System.Windows.Forms.NumericUpDown numericUpDownVMin;
        private System.Windows.Forms.NumericUpDown numericUpDownTempo;
        private System.Windows.Forms.CheckBox checkBoxInicioAuto;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelIPmin;
        private System.Windows.Forms.Label labelIPmax;
        private System.Windows.Forms.NumericUpDown numericUpDownPAPMin;
        private System.Windows.Forms.NumericUpDown numericUpDownIMax;
        private System.Windows.Forms.NumericUpDown numericUpDownIMin;
        private System.Windows.Forms.Label labelIPlim;
        private System.Windows.Forms.NumericUpDown numericUpDownPAPMax;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDownFPMax;
        private System.Windows.Forms.NumericUpDown numericUpDownFPMin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDownPATMax;
        private System.Windows.Forms.NumericUpDown numericUpDownPATMin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDownILim;
        private System.Windows.Forms.NumericUpDown numericUpDownVLim;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDownTomada;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
    }
}

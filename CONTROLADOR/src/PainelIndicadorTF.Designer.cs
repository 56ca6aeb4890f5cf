namespace CONTROLADOR
{
    partial class PainelIndicadorTF
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.table1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPAT = new System.Windows.Forms.Label();
            this.labelPAP = new System.Windows.Forms.Label();
            this.labelTitulo = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelFP = new System.Windows.Forms.Label();
            this.labelI = new System.Windows.Forms.Label();
            this.labelV = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.table1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.table1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 131);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // table1
            // 
            this.table1.ColumnCount = 2;
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.table1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.table1.Controls.Add(this.tableLayoutPanel5, 0, 3);
            this.table1.Controls.Add(this.labelTitulo, 0, 0);
            this.table1.Controls.Add(this.labelStatus, 1, 1);
            this.table1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Location = new System.Drawing.Point(3, 16);
            this.table1.Name = "table1";
            this.table1.RowCount = 4;
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.table1.Size = new System.Drawing.Size(309, 112);
            this.table1.TabIndex = 20;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.labelPAT, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelPAP, 0, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 80);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(210, 29);
            this.tableLayoutPanel5.TabIndex = 19;
            // 
            // labelPAT
            // 
            this.labelPAT.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelPAT.BackColor = System.Drawing.Color.White;
            this.labelPAT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPAT.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPAT.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPAT.Location = new System.Drawing.Point(108, 4);
            this.labelPAT.Name = "labelPAT";
            this.labelPAT.Size = new System.Drawing.Size(99, 20);
            this.labelPAT.TabIndex = 18;
            this.labelPAT.Text = " ";
            this.labelPAT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPAP
            // 
            this.labelPAP.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelPAP.BackColor = System.Drawing.Color.White;
            this.labelPAP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPAP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPAP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPAP.Location = new System.Drawing.Point(3, 4);
            this.labelPAP.Name = "labelPAP";
            this.labelPAP.Size = new System.Drawing.Size(99, 20);
            this.labelPAP.TabIndex = 17;
            this.labelPAP.Text = " ";
            this.labelPAP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTitulo
            // 
            this.labelTitulo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelTitulo.AutoSize = true;
            this.table1.SetColumnSpan(this.labelTitulo, 2);
            this.labelTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitulo.Location = new System.Drawing.Point(88, 1);
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Size = new System.Drawing.Size(132, 20);
            this.labelTitulo.TabIndex = 11;
            this.labelTitulo.Text = "Teste funcional";
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelStatus.AutoSize = true;
            this.labelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.White;
            this.labelStatus.Location = new System.Drawing.Point(219, 22);
            this.labelStatus.Name = "labelStatus";
            this.table1.SetRowSpan(this.labelStatus, 3);
            this.labelStatus.Size = new System.Drawing.Size(87, 90);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel4.Controls.Add(this.labelFP, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelI, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelV, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 47);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(210, 27);
            this.tableLayoutPanel4.TabIndex = 18;
            // 
            // labelFP
            // 
            this.labelFP.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelFP.BackColor = System.Drawing.Color.White;
            this.labelFP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelFP.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFP.Location = new System.Drawing.Point(145, 3);
            this.labelFP.Name = "labelFP";
            this.labelFP.Size = new System.Drawing.Size(62, 20);
            this.labelFP.TabIndex = 18;
            this.labelFP.Text = " ";
            this.labelFP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelI
            // 
            this.labelI.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelI.BackColor = System.Drawing.Color.White;
            this.labelI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelI.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelI.Location = new System.Drawing.Point(66, 3);
            this.labelI.Name = "labelI";
            this.labelI.Size = new System.Drawing.Size(73, 20);
            this.labelI.TabIndex = 17;
            this.labelI.Text = " ";
            this.labelI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelV
            // 
            this.labelV.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelV.BackColor = System.Drawing.Color.White;
            this.labelV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelV.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.labelV.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelV.Location = new System.Drawing.Point(3, 3);
            this.labelV.Name = "labelV";
            this.labelV.Size = new System.Drawing.Size(57, 20);
            this.labelV.TabIndex = 16;
            this.labelV.Text = " ";
            this.labelV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PainelIndicadorTF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PainelIndicadorTF";
            this.Size = new System.Drawing.Size(315, 131);
            this.groupBox1.ResumeLayout(false);
            this.table1.ResumeLayout(false);
            this.table1.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel table1;
        private System.Windows.Forms.Label labelTitulo;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label labelPAT;
        private System.Windows.Forms.Label labelPAP;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelFP;
        private System.Windows.Forms.Label labelI;
        private System.Windows.Forms.Label labelV;
    }
}

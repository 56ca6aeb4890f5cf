namespace editor
{
    partial class ControlInstrucaoImagemObs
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxInstrucao = new System.Windows.Forms.TextBox();
            this.textBoxImagem = new System.Windows.Forms.TextBox();
            this.buttonImagem = new System.Windows.Forms.Button();
            this.textBoxObservacao = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Text = "Instrução:";
            // 
            // textBoxInstrucao
            // 
            this.textBoxInstrucao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInstrucao.Location = new System.Drawing.Point(75, 0);
            this.textBoxInstrucao.Multiline = true;
            this.textBoxInstrucao.Name = "textBoxInstrucao";
            this.textBoxInstrucao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInstrucao.Size = new System.Drawing.Size(345, 56);
            this.textBoxInstrucao.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 65);
            this.label2.Name = "label2";
            this.label2.Text = "Imagem:";
            // 
            // textBoxImagem
            // 
            this.textBoxImagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImagem.Location = new System.Drawing.Point(75, 62);
            this.textBoxImagem.Name = "textBoxImagem";
            this.textBoxImagem.Size = new System.Drawing.Size(311, 20);
            this.textBoxImagem.TabIndex = 1;
            // 
            // buttonImagem
            // 
            this.buttonImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImagem.Location = new System.Drawing.Point(390, 60);
            this.buttonImagem.Name = "buttonImagem";
            this.buttonImagem.Size = new System.Drawing.Size(30, 23);
            this.buttonImagem.TabIndex = 2;
            this.buttonImagem.Text = "...";
            this.buttonImagem.UseVisualStyleBackColor = true;
            this.buttonImagem.Click += new System.EventHandler(this.buttonImagem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 91);
            this.label3.Name = "label3";
            this.label3.Text = "Observação:";
            // 
            // textBoxObservacao
            // 
            this.textBoxObservacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxObservacao.Location = new System.Drawing.Point(75, 88);
            this.textBoxObservacao.Multiline = true;
            this.textBoxObservacao.Name = "textBoxObservacao";
            this.textBoxObservacao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxObservacao.Size = new System.Drawing.Size(345, 48);
            this.textBoxObservacao.TabIndex = 3;
            // 
            // ControlInstrucaoImagemObs
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxInstrucao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxImagem);
            this.Controls.Add(this.buttonImagem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxObservacao);
            this.Name = "ControlInstrucaoImagemObs";
            this.Size = new System.Drawing.Size(420, 136);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textBoxInstrucao;
        public System.Windows.Forms.TextBox textBoxImagem;
        private System.Windows.Forms.Button buttonImagem;
        public System.Windows.Forms.TextBox textBoxObservacao;
    }
}

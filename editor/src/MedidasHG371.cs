/*
 * Two dialogs, each editing one HG371 step: one for applied voltage (HP) and one for ground bond
 * (GB). Each constructor either creates a new step or takes the existing one at medidaIndex from
 * form1.ensaio. It then loads the step's values into the spin boxes and, through
 * preencheControles, into the instruction control and auto-start checkbox. OK writes the controls
 * back, using extraiControles for the instruction and checkbox, and appends the step only when it
 * is new. Eliminar removes the step at the stored index; both buttons mark the main form as
 * modified and refresh its grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    /// <summary>
    /// Dialog for one HG371 hipot step; same flow as FormMedidaLGI2000IR.
    /// </summary>
    public class FormMedidaHG371HP : Form
    {
        /// <summary>
        /// For an existing step this is the object held in the list itself, so OK edits it in place
        /// and no reinsertion is needed.
        /// </summary>
        ConfigMedidaHG371HP medida;
        /// <summary>
        /// Used for the title and by Eliminar; Eliminar is hidden for a new step.
        /// </summary>
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private NumericUpDown numericUpDownTempo;
        private Label label2;
        private NumericUpDown numericUpDownVmin;
        private Label label3;
        private NumericUpDown numericUpDownVmax;
        private Label label4;
        private NumericUpDown numericUpDownImin;
        private Label label5;
        private NumericUpDown numericUpDownImax;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHG371HP(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHG371HP();
            else
                medida = form1.ensaio.configHG371HP.medidas[index];

            // NumericUpDown throws ArgumentOutOfRangeException when Value is outside
            // Minimum..Maximum, so tempo, vmin and vmax must lie within 0..65535.
            numericUpDownTempo.Value = medida.tempo;
            numericUpDownVmin.Value = medida.vmin;
            numericUpDownVmax.Value = medida.vmax;
            numericUpDownImin.Value = medida.imin;
            numericUpDownImax.Value = medida.imax;

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                // A new step is not in the list yet, so there is nothing to remove.
                buttonEliminar.Visible = false;
                this.Text = "Nova medida HP - tensão aplicada";
            }
            else
            {
                // The title shows a 1-based position: index 0 appears as "Medida HP/1".
                this.Text = "Medida HP/" + (medidaIndex + 1) + " - tensão aplicada";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // These boxes have no decimal places, so the int casts lose nothing; imin and imax
            // keep their three decimals as decimal values.
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.vmin = (int)numericUpDownVmin.Value;
            medida.vmax = (int)numericUpDownVmax.Value;
            medida.imin = numericUpDownImin.Value;
            medida.imax = numericUpDownImax.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // Existing steps are already in the list and were changed in place above.
            if (nova)
            {
                form1.ensaio.configHG371HP.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridHG371HP();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Removes the position passed to the constructor, then refreshes the grid so the
            // remaining rows renumber.
            form1.ensaio.configHG371HP.medidas.RemoveAt(index);
            form1.atualizaDataGridHG371HP();
            form1.controlModificado = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tempo and both voltages accept 0..65535; both currents use three decimals with a step of
        /// 0.001.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.numericUpDownTempo = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownVmin = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownVmax = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownImin = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDownImax = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxInicioAuto
            // 
            this.checkBoxInicioAuto.AutoSize = true;
            this.checkBoxInicioAuto.Location = new Point(190, 12);
            this.checkBoxInicioAuto.Name = "checkBoxInicioAuto";
            this.checkBoxInicioAuto.TabIndex = 0;
            this.checkBoxInicioAuto.Text = "Início automático";
            this.checkBoxInicioAuto.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 42);
            this.label1.Name = "label1";
            this.label1.Text = "Tempo (s):";
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(190, 40);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Text = "Tensão mínima (V):";
            // 
            // numericUpDownVmin
            // 
            this.numericUpDownVmin.Location = new Point(190, 66);
            this.numericUpDownVmin.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownVmin.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownVmin.Name = "numericUpDownVmin";
            this.numericUpDownVmin.Size = new Size(120, 20);
            this.numericUpDownVmin.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Tensão máxima (V):";
            // 
            // numericUpDownVmax
            // 
            this.numericUpDownVmax.Location = new Point(190, 92);
            this.numericUpDownVmax.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownVmax.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownVmax.Name = "numericUpDownVmax";
            this.numericUpDownVmax.Size = new Size(120, 20);
            this.numericUpDownVmax.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Corrente mínima (mA):";
            // 
            // numericUpDownImin
            // 
            this.numericUpDownImin.DecimalPlaces = 3;
            this.numericUpDownImin.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDownImin.Location = new Point(190, 118);
            this.numericUpDownImin.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.numericUpDownImin.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numericUpDownImin.Name = "numericUpDownImin";
            this.numericUpDownImin.Size = new Size(120, 20);
            this.numericUpDownImin.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 146);
            this.label5.Name = "label5";
            this.label5.Text = "Corrente máxima (mA):";
            // 
            // numericUpDownImax
            // 
            this.numericUpDownImax.DecimalPlaces = 3;
            this.numericUpDownImax.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDownImax.Location = new Point(190, 144);
            this.numericUpDownImax.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.numericUpDownImax.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numericUpDownImax.Name = "numericUpDownImax";
            this.numericUpDownImax.Size = new Size(120, 20);
            this.numericUpDownImax.TabIndex = 5;
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 176);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 328);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 328);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 8;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaHG371HP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 359);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownVmin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownVmax);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownImin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownImax);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHG371HP";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for one HG371 ground-bond step; same flow as FormMedidaLGI2000IR.
    /// </summary>
    public class FormMedidaHG371GB : Form
    {
        /// <summary>
        /// Same new-or-existing ownership as the HP dialog: an existing step is edited in place.
        /// </summary>
        ConfigMedidaHG371GB medida;
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private NumericUpDown numericUpDownCorrente;
        private Label label2;
        private NumericUpDown numericUpDownTempo;
        private Label label3;
        private NumericUpDown numericUpDownRmin;
        private Label label4;
        private NumericUpDown numericUpDownRmax;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHG371GB(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHG371GB();
            else
                medida = form1.ensaio.configHG371GB.medidas[index];

            // The stored current is a double, but NumericUpDown needs a decimal, so it is
            // converted in both directions.
            numericUpDownCorrente.Value = (decimal)medida.i;
            numericUpDownTempo.Value = medida.tempo;
            // rmin and rmax go into boxes whose maximum is 32767, so larger stored values throw
            // here.
            numericUpDownRmin.Value = medida.rmin;
            numericUpDownRmax.Value = medida.rmax;

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                // Nothing to delete until the step has been added to the list.
                buttonEliminar.Visible = false;
                this.Text = "Nova medida GB - resistência de aterramento";
            }
            else
            {
                this.Text = "Medida GB/" + (medidaIndex + 1) + " - resistência de aterramento";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The current box has one decimal place, so a value such as 25.0 is stored as the
            // double 25.
            medida.i = (double)numericUpDownCorrente.Value;
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.rmin = (int)numericUpDownRmin.Value;
            medida.rmax = (int)numericUpDownRmax.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // Only new steps are appended; edits to existing ones already live in the list.
            if (nova)
            {
                form1.ensaio.configHG371GB.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridHG371GB();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Removes by the index passed at construction and refreshes the GB grid.
            form1.ensaio.configHG371GB.medidas.RemoveAt(index);
            form1.atualizaDataGridHG371GB();
            form1.controlModificado = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Current uses one decimal with a step of 0.1; rmin and rmax are capped at 32767.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.numericUpDownCorrente = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownTempo = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownRmin = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownRmax = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxInicioAuto
            // 
            this.checkBoxInicioAuto.AutoSize = true;
            this.checkBoxInicioAuto.Location = new Point(190, 12);
            this.checkBoxInicioAuto.Name = "checkBoxInicioAuto";
            this.checkBoxInicioAuto.TabIndex = 0;
            this.checkBoxInicioAuto.Text = "Início automático";
            this.checkBoxInicioAuto.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 42);
            this.label1.Name = "label1";
            this.label1.Text = "Corrente (A):";
            // 
            // numericUpDownCorrente
            // 
            this.numericUpDownCorrente.DecimalPlaces = 1;
            this.numericUpDownCorrente.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDownCorrente.Location = new Point(190, 40);
            this.numericUpDownCorrente.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.numericUpDownCorrente.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numericUpDownCorrente.Name = "numericUpDownCorrente";
            this.numericUpDownCorrente.Size = new Size(120, 20);
            this.numericUpDownCorrente.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Text = "Tempo (s):";
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(190, 66);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Resistência mínima (mR):";
            // 
            // numericUpDownRmin
            // 
            this.numericUpDownRmin.Location = new Point(190, 92);
            this.numericUpDownRmin.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownRmin.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownRmin.Name = "numericUpDownRmin";
            this.numericUpDownRmin.Size = new Size(120, 20);
            this.numericUpDownRmin.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Resistência máxima (mR):";
            // 
            // numericUpDownRmax
            // 
            this.numericUpDownRmax.Location = new Point(190, 118);
            this.numericUpDownRmax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownRmax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownRmax.Name = "numericUpDownRmax";
            this.numericUpDownRmax.Size = new Size(120, 20);
            this.numericUpDownRmax.TabIndex = 4;
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 150);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 302);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 302);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 7;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaHG371GB
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 333);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownCorrente);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownRmin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownRmax);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHG371GB";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

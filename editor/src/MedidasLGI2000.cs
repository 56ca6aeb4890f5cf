/*
 * Two dialogs, each creating, editing or deleting one step of an LGI2000 test held in
 * form1.ensaio: one for the GB list and one for the TF list. The constructor either starts a fresh
 * step object (nova) or takes medidas[index] and copies its fields into the numeric controls. OK
 * copies the controls back and appends the step only if it is new. Eliminar removes the entry at
 * index. Both paths then set form1.controlModificado, refresh the matching grid and close. The
 * instruction, image, notes and auto-start controls are filled and read through the step's own
 * preencheControles and extraiControles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    /// <summary>
    /// Dialog that creates, edits or deletes one LGI2000 ground-resistance step; same flow as
    /// FormMedidaLGI2000IR.
    /// </summary>
    public class FormMedidaLGI2000GB : Form
    {
        /// <summary>
        /// The step being edited: a fresh ConfigMedidaGB for a new step, else the entry read from
        /// configLGI2000GB.medidas at index; a new one reaches the list only when OK is pressed.
        /// </summary>
        ConfigMedidaGB medida;
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericUpDown numericUpDownRmin;
        private NumericUpDown numericUpDownRmax;
        private NumericUpDown numericUpDownTempo;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaLGI2000GB(Form1 _form1, int medidaIndex, bool _nova)
        {
            // Must run first, because it creates every control the following lines set.
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            // Pressing Enter anywhere in the dialog runs buttonOK_Click.
            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaGB();
            else
                medida = form1.ensaio.configLGI2000GB.medidas[index];

            // A new ConfigMedidaGB holds zeros, so a new step keeps the designer's values.
            if (!nova)
            {
                // Assigning a Value outside a control's Minimum..Maximum throws, so a stored field
                // above the designer's Maximum of 32767 stops the dialog from opening.
                numericUpDownTempo.Value = medida.tempo;
                numericUpDownRmax.Value = medida.r_max;
                numericUpDownRmin.Value = medida.r_min;
            }

            // Loads the shared instruction, image, notes and auto-start controls; extraiControles
            // reads the same controls back when OK is pressed.
            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida GB - resistência de aterramento";
            }
            else
            {
                // The title is one-based; for example, medidaIndex 2 gives "Medida GB/3".
                this.Text = "Medida GB/" + (medidaIndex + 1) + " - resistência de aterramento";
            }

            this.CenterToScreen();
        }

        /// <summary>
        /// Fields are written before the step is appended, and only a new step is appended, so an
        /// existing entry is never added twice.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.r_max = (int)numericUpDownRmax.Value;
            medida.r_min = (int)numericUpDownRmin.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                form1.ensaio.configLGI2000GB.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridGB();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // RemoveAt shifts every later step down by one. Eliminar is hidden when nova is set,
            // so this runs only for a step opened from the list.
            form1.ensaio.configLGI2000GB.medidas.RemoveAt(index);
            form1.atualizaDataGridGB();
            form1.controlModificado = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/EndInit pairs let Minimum, Maximum and Value be set in any order before
        /// range checks apply, and layout stays suspended until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.numericUpDownRmin = new NumericUpDown();
            this.numericUpDownRmax = new NumericUpDown();
            this.numericUpDownTempo = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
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
            this.label1.Location = new Point(40, 42);
            this.label1.Name = "label1";
            this.label1.Text = "Tempo (s):";
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(190, 40);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 1;
            this.numericUpDownTempo.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 68);
            this.label2.Name = "label2";
            this.label2.Text = "Resistência máxima (mR):";
            // 
            // numericUpDownRmax
            // 
            this.numericUpDownRmax.Location = new Point(190, 66);
            this.numericUpDownRmax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownRmax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownRmax.Name = "numericUpDownRmax";
            this.numericUpDownRmax.Size = new Size(120, 20);
            this.numericUpDownRmax.TabIndex = 2;
            this.numericUpDownRmax.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(40, 94);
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
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 124);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 4;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 276);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 276);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 6;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaLGI2000GB
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 307);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownRmax);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownRmin);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaLGI2000GB";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for one LGI2000 functional-test step. The two lower limits edit i_min/i_max when the
    /// test is controlled by current (FormaControle.Corrente) and p_min/p_max otherwise.
    /// </summary>
    public class FormMedidaLGI2000TF : Form
    {
        ConfigMedidaTF medida;
        int index;
        bool nova;
        /// <summary>
        /// Read once from formaControle when the dialog opens; it decides the three label texts and
        /// which field pair, i_min/i_max or p_min/p_max, is loaded and saved.
        /// </summary>
        bool corrente;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private Label label2;
        private Label labelLimitePI;
        private Label label4;
        private Label label5;
        private Label labelMin;
        private Label labelMax;
        private NumericUpDown numericUpDownTempo;
        private NumericUpDown numericUpDownLimiteV;
        private NumericUpDown numericUpDownLimitePI;
        private NumericUpDown numericUpDownVmin;
        private NumericUpDown numericUpDownVmax;
        private NumericUpDown numericUpDownMin;
        private NumericUpDown numericUpDownMax;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaLGI2000TF(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;
            corrente = form1.ensaio.configLGI2000TF.formaControle == FormaControle.Corrente;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaTF();
            else
                medida = form1.ensaio.configLGI2000TF.medidas[index];

            if (corrente)
            {
                // The designer leaves these three labels without text, so this branch or the next
                // one is their only source.
                labelLimitePI.Text = "Limite corrente (A):";
                labelMin.Text = "Corrente mínima (A):";
                labelMax.Text = "Corrente máxima (A):";
            }
            else
            {
                labelLimitePI.Text = "Limite potência (VA):";
                labelMin.Text = "Potência mínima (VA):";
                labelMax.Text = "Potência máxima (VA):";
                // In power mode the defaults for the limit and maximum become 1000 instead of the
                // designer's 10. This runs before the load block, so an existing step's stored
                // values still replace them.
                numericUpDownLimitePI.Value = 1000;
                numericUpDownMax.Value = 1000;
            }

            // A new ConfigMedidaTF holds zeros, so a new step keeps the designer's values.
            if (!nova)
            {
                numericUpDownTempo.Value = medida.tempo;
                numericUpDownLimiteV.Value = medida.limite_v;
                numericUpDownLimitePI.Value = (decimal)medida.limite_pi;
                numericUpDownVmin.Value = (decimal)medida.v_min;
                numericUpDownVmax.Value = (decimal)medida.v_max;
                // Only the pair for the active mode is shown; the other pair stays as it is in
                // medida.
                if (corrente)
                {
                    numericUpDownMin.Value = (decimal)medida.i_min;
                    numericUpDownMax.Value = (decimal)medida.i_max;
                }
                else
                {
                    numericUpDownMin.Value = medida.p_min;
                    numericUpDownMax.Value = medida.p_max;
                }
            }

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida TF - teste funcional";
            }
            else
            {
                this.Text = "Medida TF/" + (medidaIndex + 1) + " - teste funcional";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The loader reads every TF value as a whole number, so all are kept whole here.
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.limite_v = (int)numericUpDownLimiteV.Value;
            medida.limite_pi = (int)numericUpDownLimitePI.Value;
            medida.v_min = (int)numericUpDownVmin.Value;
            medida.v_max = (int)numericUpDownVmax.Value;
            // The inactive pair is never written. For example, in current mode a new step keeps
            // whatever p_min and p_max its constructor gave.
            if (corrente)
            {
                medida.i_min = (int)numericUpDownMin.Value;
                medida.i_max = (int)numericUpDownMax.Value;
            }
            else
            {
                medida.p_min = (int)numericUpDownMin.Value;
                medida.p_max = (int)numericUpDownMax.Value;
            }

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                form1.ensaio.configLGI2000TF.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridTF();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // As in the GB dialog, this is reachable only for an existing step, and later TF steps
            // shift down one position.
            form1.ensaio.configLGI2000TF.medidas.RemoveAt(index);
            form1.atualizaDataGridTF();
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

        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.labelLimitePI = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.labelMin = new Label();
            this.labelMax = new Label();
            this.numericUpDownTempo = new NumericUpDown();
            this.numericUpDownLimiteV = new NumericUpDown();
            this.numericUpDownLimitePI = new NumericUpDown();
            this.numericUpDownVmin = new NumericUpDown();
            this.numericUpDownVmax = new NumericUpDown();
            this.numericUpDownMin = new NumericUpDown();
            this.numericUpDownMax = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimiteV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitePI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).BeginInit();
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
            this.label1.Location = new Point(40, 42);
            this.label1.Name = "label1";
            this.label1.Text = "Tempo (s):";
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(190, 40);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 1;
            this.numericUpDownTempo.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(40, 68);
            this.label2.Name = "label2";
            this.label2.Text = "Tensão limite (V):";
            // 
            // numericUpDownLimiteV
            // 
            this.numericUpDownLimiteV.Location = new Point(190, 66);
            this.numericUpDownLimiteV.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownLimiteV.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownLimiteV.Name = "numericUpDownLimiteV";
            this.numericUpDownLimiteV.Size = new Size(120, 20);
            this.numericUpDownLimiteV.TabIndex = 2;
            this.numericUpDownLimiteV.Value = new decimal(new int[] { 250, 0, 0, 0 });
            // 
            // labelLimitePI
            // 
            this.labelLimitePI.AutoSize = true;
            this.labelLimitePI.Location = new Point(40, 94);
            this.labelLimitePI.Name = "labelLimitePI";
            // 
            // numericUpDownLimitePI
            // 
            this.numericUpDownLimitePI.Location = new Point(190, 92);
            this.numericUpDownLimitePI.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownLimitePI.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownLimitePI.Name = "numericUpDownLimitePI";
            this.numericUpDownLimitePI.Size = new Size(120, 20);
            this.numericUpDownLimitePI.TabIndex = 3;
            this.numericUpDownLimitePI.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(40, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Tensão mínima (V):";
            // 
            // numericUpDownVmin
            // 
            this.numericUpDownVmin.Location = new Point(190, 118);
            this.numericUpDownVmin.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownVmin.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownVmin.Name = "numericUpDownVmin";
            this.numericUpDownVmin.Size = new Size(120, 20);
            this.numericUpDownVmin.TabIndex = 4;
            this.numericUpDownVmin.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(40, 146);
            this.label5.Name = "label5";
            this.label5.Text = "Tensão máxima (V):";
            // 
            // numericUpDownVmax
            // 
            this.numericUpDownVmax.Location = new Point(190, 144);
            this.numericUpDownVmax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownVmax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownVmax.Name = "numericUpDownVmax";
            this.numericUpDownVmax.Size = new Size(120, 20);
            this.numericUpDownVmax.TabIndex = 5;
            this.numericUpDownVmax.Value = new decimal(new int[] { 250, 0, 0, 0 });
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new Point(40, 172);
            this.labelMin.Name = "labelMin";
            // 
            // numericUpDownMin
            // 
            this.numericUpDownMin.Location = new Point(190, 170);
            this.numericUpDownMin.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownMin.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownMin.Name = "numericUpDownMin";
            this.numericUpDownMin.Size = new Size(120, 20);
            this.numericUpDownMin.TabIndex = 6;
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new Point(40, 198);
            this.labelMax.Name = "labelMax";
            // 
            // numericUpDownMax
            // 
            this.numericUpDownMax.Location = new Point(190, 196);
            this.numericUpDownMax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownMax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownMax.Name = "numericUpDownMax";
            this.numericUpDownMax.Size = new Size(120, 20);
            this.numericUpDownMax.TabIndex = 7;
            this.numericUpDownMax.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 228);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 380);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 380);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 10;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaLGI2000TF
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 411);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownLimiteV);
            this.Controls.Add(this.labelLimitePI);
            this.Controls.Add(this.numericUpDownLimitePI);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownVmin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownVmax);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.numericUpDownMin);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.numericUpDownMax);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaLGI2000TF";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimiteV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitePI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

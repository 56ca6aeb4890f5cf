/*
 * Two dialogs each edit one step of a measurement list held in form1.ensaio: insulation-resistance
 * steps in configLGI2000IR.medidas and leakage-current steps in configLGI2000LC.medidas. Each
 * constructor takes either a fresh config object or the list entry at the given index and copies
 * its fields into the controls. It passes the instruction, image, notes and auto-start fields to
 * preencheControles. OK copies the controls back, appends the object only when it is new, sets
 * form1's modified flag and refreshes that list's grid. Eliminar instead removes the entry at the
 * index, and both buttons close the dialog themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    public class FormMedidaLGI2000IR : Form
    {
        /// <summary>
        /// The step being edited: a fresh object when nova is true, otherwise whatever the IR list
        /// holds at index.
        /// </summary>
        ConfigMedidaIR medida;
        /// <summary>
        /// Position in configLGI2000IR.medidas, used for the title and by Eliminar; it is not read
        /// when nova is true.
        /// </summary>
        int index;
        bool nova;
        Form1 form1;

        private Label label5;
        private Panel panel1;
        private RadioButton radioButtonPAFGab;
        private RadioButton radioButtonFNPA;
        private RadioButton radioButtonFNGab;
        private Button buttonEliminar;
        private Button buttonOK;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericUpDown numericUpDownRmin;
        private NumericUpDown numericUpDownRmax;
        private NumericUpDown numericUpDownTempo;
        private CheckBox checkBoxInicioAuto;
        private Label labelNaoHa;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When _nova is false, medidaIndex must be a valid index into the IR list, because the
        /// list is read with it directly.
        /// </summary>
        public FormMedidaLGI2000IR(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            // Pressing Enter anywhere in the dialog runs buttonOK_Click.
            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaIR();
            else
                medida = form1.ensaio.configLGI2000IR.medidas[index];

            // tipo values 0, 1 and 2 map to the three buttons in panel1; any other value leaves
            // all three unchecked.
            radioButtonFNGab.Checked = medida.tipo == 0;
            radioButtonFNPA.Checked = medida.tipo == 1;
            radioButtonPAFGab.Checked = medida.tipo == 2;
            // A new ConfigMedidaIR holds zeros, below these ranges, so a new step keeps the
            // designer's values.
            if (!nova)
            {
                // Assigning a NumericUpDown value outside its Minimum..Maximum throws, so a stored
                // tempo outside 1..1000 or an r_max outside 1001..100000001 makes the constructor
                // throw.
                numericUpDownTempo.Value = medida.tempo;
                numericUpDownRmax.Value = medida.r_max;
                numericUpDownRmin.Value = medida.r_min;
            }

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida IR - resistência de isolação";
            }
            else
            {
                // The number shown is one-based: index 0 gives "Medida IR/1".
                this.Text = "Medida IR/" + (medidaIndex + 1) + " - resistência de isolação";
            }

            // Rmax can go one step past Rmin's maximum, so 100000001 is its only value above
            // 100000000. That value shows "Não há" on top of the Rmax box, which the label
            // overlaps. The check is needed here because labelNaoHa starts out visible, and
            // ValueChanged never fires for a new step or for a loaded value equal to 1001.
            if (numericUpDownRmax.Value > 100000000)
                labelNaoHa.Visible = true;
            else
                labelNaoHa.Visible = false;

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Any state other than the first two buttons, including none checked, is saved as tipo
            // 2.
            if (radioButtonFNGab.Checked)
                medida.tipo = 0;
            else if (radioButtonFNPA.Checked)
                medida.tipo = 1;
            else
                medida.tipo = 2;

            medida.tempo = (int)numericUpDownTempo.Value;
            // The control range 1000..100000001 fits in uint, so this cast cannot overflow.
            medida.r_max = (uint)numericUpDownRmax.Value;
            medida.r_min = (uint)numericUpDownRmin.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // The new step is added before the grid refresh, so the refresh includes it.
            if (nova)
            {
                form1.ensaio.configLGI2000IR.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridIR();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // The button is hidden for a new step, so index always points at an existing entry
            // here; the entries after it move down by one.
            form1.ensaio.configLGI2000IR.medidas.RemoveAt(index);
            form1.atualizaDataGridIR();
            form1.controlModificado = true;
            this.Close();
        }

        /// <summary>
        /// Applies the constructor's rule while the user edits Rmax, so the label appears only at
        /// 100000001.
        /// </summary>
        private void numericUpDownRmax_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownRmax.Value > 100000000)
                labelNaoHa.Visible = true;
            else
                labelNaoHa.Visible = false;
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
        /// BeginInit and EndInit around the numeric boxes let Minimum, Maximum and Value be set in
        /// this order without clamping partway through.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new Label();
            this.panel1 = new Panel();
            this.radioButtonPAFGab = new RadioButton();
            this.radioButtonFNPA = new RadioButton();
            this.radioButtonFNGab = new RadioButton();
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.numericUpDownRmin = new NumericUpDown();
            this.numericUpDownRmax = new NumericUpDown();
            this.numericUpDownTempo = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.labelNaoHa = new Label();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(116, 61);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Tipo:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonPAFGab);
            this.panel1.Controls.Add(this.radioButtonFNPA);
            this.panel1.Controls.Add(this.radioButtonFNGab);
            this.panel1.Location = new Point(150, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(166, 68);
            this.panel1.TabIndex = 1;
            // 
            // radioButtonPAFGab
            // 
            this.radioButtonPAFGab.AutoSize = true;
            this.radioButtonPAFGab.Location = new Point(3, 49);
            this.radioButtonPAFGab.Name = "radioButtonPAFGab";
            this.radioButtonPAFGab.Size = new Size(154, 17);
            this.radioButtonPAFGab.TabIndex = 4;
            this.radioButtonPAFGab.TabStop = true;
            this.radioButtonPAFGab.Text = "Parte aplicada F - Gabinete";
            this.radioButtonPAFGab.UseVisualStyleBackColor = true;
            // 
            // radioButtonFNPA
            // 
            this.radioButtonFNPA.AutoSize = true;
            this.radioButtonFNPA.Location = new Point(3, 26);
            this.radioButtonFNPA.Name = "radioButtonFNPA";
            this.radioButtonFNPA.Size = new Size(162, 17);
            this.radioButtonFNPA.TabIndex = 3;
            this.radioButtonFNPA.TabStop = true;
            this.radioButtonFNPA.Text = "Fase/Neutro - Parte aplicada";
            this.radioButtonFNPA.UseVisualStyleBackColor = true;
            // 
            // radioButtonFNGab
            // 
            this.radioButtonFNGab.AutoSize = true;
            this.radioButtonFNGab.Location = new Point(3, 3);
            this.radioButtonFNGab.Name = "radioButtonFNGab";
            this.radioButtonFNGab.Size = new Size(137, 17);
            this.radioButtonFNGab.TabIndex = 2;
            this.radioButtonFNGab.TabStop = true;
            this.radioButtonFNGab.Text = "Fase/Neutro - Gabinete";
            this.radioButtonFNGab.UseVisualStyleBackColor = true;
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 358);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 10;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 358);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(43, 177);
            this.label3.Name = "label3";
            this.label3.Size = new Size(125, 13);
            this.label3.TabIndex = 35;
            this.label3.Text = "Resistência mínima (kR):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(42, 151);
            this.label2.Name = "label2";
            this.label2.Size = new Size(126, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "Resistência máxima (kR):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(111, 123);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Tempo (s):";
            // 
            // numericUpDownRmin
            // 
            this.numericUpDownRmin.Location = new Point(174, 175);
            this.numericUpDownRmin.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericUpDownRmin.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownRmin.Name = "numericUpDownRmin";
            this.numericUpDownRmin.Size = new Size(120, 20);
            this.numericUpDownRmin.TabIndex = 7;
            this.numericUpDownRmin.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // numericUpDownRmax
            // 
            this.numericUpDownRmax.Location = new Point(174, 149);
            this.numericUpDownRmax.Maximum = new decimal(new int[] { 100000001, 0, 0, 0 });
            this.numericUpDownRmax.Minimum = new decimal(new int[] { 1001, 0, 0, 0 });
            this.numericUpDownRmax.Name = "numericUpDownRmax";
            this.numericUpDownRmax.Size = new Size(120, 20);
            this.numericUpDownRmax.TabIndex = 6;
            this.numericUpDownRmax.Value = new decimal(new int[] { 1001, 0, 0, 0 });
            this.numericUpDownRmax.ValueChanged += new EventHandler(this.numericUpDownRmax_ValueChanged);
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(174, 121);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 5;
            this.numericUpDownTempo.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxInicioAuto
            // 
            this.checkBoxInicioAuto.AutoSize = true;
            this.checkBoxInicioAuto.Location = new Point(174, 12);
            this.checkBoxInicioAuto.Name = "checkBoxInicioAuto";
            this.checkBoxInicioAuto.Size = new Size(108, 17);
            this.checkBoxInicioAuto.TabIndex = 0;
            this.checkBoxInicioAuto.Text = "Início automático";
            this.checkBoxInicioAuto.UseVisualStyleBackColor = true;
            // 
            // labelNaoHa
            // 
            this.labelNaoHa.BackColor = SystemColors.Window;
            this.labelNaoHa.Location = new Point(176, 151);
            this.labelNaoHa.Name = "labelNaoHa";
            this.labelNaoHa.Size = new Size(90, 16);
            this.labelNaoHa.TabIndex = 100;
            this.labelNaoHa.Text = "Não há";
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 209);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 101;
            // 
            // FormMedidaLGI2000IR
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 389);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.labelNaoHa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonEliminar);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownRmin);
            this.Controls.Add(this.numericUpDownRmax);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Name = "FormMedidaLGI2000IR";
            this.Text = "FormMedidaIR";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Follows the same add, edit and delete flow as the IR dialog, but for leakage-current steps
    /// with two times, a current window and two independent choices.
    /// </summary>
    public class FormMedidaLGI2000LC : Form
    {
        ConfigMedidaLC medida;
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label3;
        private Label label2;
        private Label label1;
        private NumericUpDown numericUpDownImin;
        private NumericUpDown numericUpDownImax;
        private NumericUpDown numericUpDownTempo2;
        private CheckBox checkBoxInicioAuto;
        private RadioButton radioButtonDireto;
        private Panel panel1;
        private RadioButton radioButtonAlternativo;
        private Label label5;
        private Label label6;
        private Panel panel2;
        private RadioButton radioButtonParteAplicada;
        private RadioButton radioButtonEquipamento;
        private Label label7;
        private NumericUpDown numericUpDownTempo1;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaLGI2000LC(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaLC();
            else
                medida = form1.ensaio.configLGI2000LC.medidas[index];

            // metodo and local are separate groups in panel1 and panel2; a value other than 0 or 1
            // leaves its group unchecked and is saved as 1 on OK.
            radioButtonDireto.Checked = medida.metodo == 0;
            radioButtonAlternativo.Checked = medida.metodo == 1;
            radioButtonEquipamento.Checked = medida.local == 0;
            radioButtonParteAplicada.Checked = medida.local == 1;
            // A new ConfigMedidaLC holds zeros, below these ranges, so a new step keeps the
            // designer's values.
            if (!nova)
            {
                // Tempo1 and Tempo2 keep NumericUpDown's default Maximum of 100, so a stored time
                // above 100 throws here. An i_max outside 10..5000 or an i_min above 4999 throws
                // too.
                numericUpDownTempo1.Value = medida.tempo1;
                numericUpDownTempo2.Value = medida.tempo2;
                numericUpDownImax.Value = medida.i_max;
                numericUpDownImin.Value = medida.i_min;
            }
                      
            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida LC - corrente de fuga";
            }
            else
            {
                this.Text = "Medida LC/" + (medidaIndex + 1) + " - corrente de fuga";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {            
            // Only Direto and Equipamento are tested, so the other button, or neither being
            // checked, saves 1.
            if (radioButtonDireto.Checked)
                medida.metodo = 0;
            else
                medida.metodo = 1;
            if (radioButtonEquipamento.Checked)
                medida.local = 0;
            else
                medida.local = 1;
            medida.tempo1 = (int)numericUpDownTempo1.Value;
            medida.tempo2 = (int)numericUpDownTempo2.Value;
            // Imax (10..5000) and Imin (0..4999) are each bounded only by their own control.
            medida.i_max = (int)numericUpDownImax.Value;
            medida.i_min = (int)numericUpDownImin.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                form1.ensaio.configLGI2000LC.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridLC();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Runs only for an existing step, since the button is hidden when nova is true.
            form1.ensaio.configLGI2000LC.medidas.RemoveAt(index);
            form1.atualizaDataGridLC();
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
        /// Each radio pair sits in its own panel, so choosing a method does not clear the location
        /// choice.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.numericUpDownImin = new NumericUpDown();
            this.numericUpDownImax = new NumericUpDown();
            this.numericUpDownTempo2 = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.radioButtonDireto = new RadioButton();
            this.panel1 = new Panel();
            this.radioButtonAlternativo = new RadioButton();
            this.label5 = new Label();
            this.label6 = new Label();
            this.panel2 = new Panel();
            this.radioButtonParteAplicada = new RadioButton();
            this.radioButtonEquipamento = new RadioButton();
            this.label7 = new Label();
            this.numericUpDownTempo1 = new NumericUpDown();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(418, 344);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 13;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(217, 344);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 12;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(87, 177);
            this.label3.Name = "label3";
            this.label3.Size = new Size(109, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Corrente mínima (uA):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(87, 151);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Corrente máxima (uA):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(134, 123);
            this.label1.Name = "label1";
            this.label1.Size = new Size(63, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Tempo2 (s):";
            // 
            // numericUpDownImin
            // 
            this.numericUpDownImin.Location = new Point(197, 175);
            this.numericUpDownImin.Maximum = new decimal(new int[] { 4999, 0, 0, 0 });
            this.numericUpDownImin.Name = "numericUpDownImin";
            this.numericUpDownImin.Size = new Size(120, 20);
            this.numericUpDownImin.TabIndex = 10;
            // 
            // numericUpDownImax
            // 
            this.numericUpDownImax.Location = new Point(197, 149);
            this.numericUpDownImax.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numericUpDownImax.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownImax.Name = "numericUpDownImax";
            this.numericUpDownImax.Size = new Size(120, 20);
            this.numericUpDownImax.TabIndex = 9;
            this.numericUpDownImax.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // numericUpDownTempo2
            // 
            this.numericUpDownTempo2.Location = new Point(197, 121);
            this.numericUpDownTempo2.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericUpDownTempo2.Name = "numericUpDownTempo2";
            this.numericUpDownTempo2.Size = new Size(120, 20);
            this.numericUpDownTempo2.TabIndex = 8;
            this.numericUpDownTempo2.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // checkBoxInicioAuto
            // 
            this.checkBoxInicioAuto.AutoSize = true;
            this.checkBoxInicioAuto.Location = new Point(197, 12);
            this.checkBoxInicioAuto.Name = "checkBoxInicioAuto";
            this.checkBoxInicioAuto.Size = new Size(108, 17);
            this.checkBoxInicioAuto.TabIndex = 0;
            this.checkBoxInicioAuto.Text = "Início automático";
            this.checkBoxInicioAuto.UseVisualStyleBackColor = true;
            // 
            // radioButtonDireto
            // 
            this.radioButtonDireto.AutoSize = true;
            this.radioButtonDireto.Location = new Point(3, 3);
            this.radioButtonDireto.Name = "radioButtonDireto";
            this.radioButtonDireto.Size = new Size(53, 17);
            this.radioButtonDireto.TabIndex = 2;
            this.radioButtonDireto.TabStop = true;
            this.radioButtonDireto.Text = "Direto";
            this.radioButtonDireto.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonAlternativo);
            this.panel1.Controls.Add(this.radioButtonDireto);
            this.panel1.Location = new Point(182, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(144, 25);
            this.panel1.TabIndex = 1;
            // 
            // radioButtonAlternativo
            // 
            this.radioButtonAlternativo.AutoSize = true;
            this.radioButtonAlternativo.Location = new Point(61, 3);
            this.radioButtonAlternativo.Name = "radioButtonAlternativo";
            this.radioButtonAlternativo.Size = new Size(75, 17);
            this.radioButtonAlternativo.TabIndex = 3;
            this.radioButtonAlternativo.TabStop = true;
            this.radioButtonAlternativo.Text = "Alternativo";
            this.radioButtonAlternativo.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(130, 40);
            this.label5.Name = "label5";
            this.label5.Size = new Size(46, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Método:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(118, 71);
            this.label6.Name = "label6";
            this.label6.Size = new Size(36, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Local:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonParteAplicada);
            this.panel2.Controls.Add(this.radioButtonEquipamento);
            this.panel2.Location = new Point(157, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(192, 25);
            this.panel2.TabIndex = 4;
            // 
            // radioButtonParteAplicada
            // 
            this.radioButtonParteAplicada.AutoSize = true;
            this.radioButtonParteAplicada.Location = new Point(96, 3);
            this.radioButtonParteAplicada.Name = "radioButtonParteAplicada";
            this.radioButtonParteAplicada.Size = new Size(93, 17);
            this.radioButtonParteAplicada.TabIndex = 6;
            this.radioButtonParteAplicada.TabStop = true;
            this.radioButtonParteAplicada.Text = "Parte aplicada";
            this.radioButtonParteAplicada.UseVisualStyleBackColor = true;
            // 
            // radioButtonEquipamento
            // 
            this.radioButtonEquipamento.AutoSize = true;
            this.radioButtonEquipamento.Location = new Point(3, 3);
            this.radioButtonEquipamento.Name = "radioButtonEquipamento";
            this.radioButtonEquipamento.Size = new Size(87, 17);
            this.radioButtonEquipamento.TabIndex = 5;
            this.radioButtonEquipamento.TabStop = true;
            this.radioButtonEquipamento.Text = "Equipamento";
            this.radioButtonEquipamento.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(135, 97);
            this.label7.Name = "label7";
            this.label7.Size = new Size(63, 13);
            this.label7.TabIndex = 28;
            this.label7.Text = "Tempo1 (s):";
            // 
            // numericUpDownTempo1
            // 
            this.numericUpDownTempo1.Location = new Point(198, 95);
            this.numericUpDownTempo1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownTempo1.Name = "numericUpDownTempo1";
            this.numericUpDownTempo1.Size = new Size(120, 20);
            this.numericUpDownTempo1.TabIndex = 7;
            this.numericUpDownTempo1.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 201);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(481, 137);
            this.controlInstrucaoImagemObs1.TabIndex = 29;
            // 
            // FormMedidaLGI2000LC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(505, 378);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownTempo1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonEliminar);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownImin);
            this.Controls.Add(this.numericUpDownImax);
            this.Controls.Add(this.numericUpDownTempo2);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Name = "FormMedidaLGI2000LC";
            this.Text = "FormMedidaLC";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

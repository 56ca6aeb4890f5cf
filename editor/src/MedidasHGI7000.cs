/*
 * Four WinForms dialogs, one per HGI7000 step kind (hipot, ground bond, leakage, insulation), each
 * creating or editing one entry of the matching medidas list in form1.ensaio. Each constructor
 * builds the controls, then either makes a fresh config object (nova) or reads the entry at index,
 * and copies its fields into the controls. The OK handler copies the control values back, appends
 * the object only when it is new, sets form1.controlModificado and has form1 redraw the matching
 * grid. The Eliminar handler removes the entry at index instead. Instruction, image, notes and
 * auto-start state pass through the config's preencheControles and extraiControles pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    /// <summary>
    /// Dialog for one HGI7000/HP7100 hipot step; same create, edit and delete flow as
    /// FormMedidaLGI2000IR. The ranges hold every value the loader reads (UInt16, double).
    /// </summary>
    public class FormMedidaHGI7000HP : Form
    {
        /// <summary>
        /// The step being edited: a new object when nova is true, otherwise the entry read from
        /// configHGI7000HP.medidas at index.
        /// </summary>
        ConfigMedidaHGI7000HP medida;
        /// <summary>
        /// Zero-based position in the list, used for the title and by Eliminar; ignored when nova
        /// is true.
        /// </summary>
        int index;
        /// <summary>
        /// True when creating. It decides whether OK appends medida and whether Eliminar is shown.
        /// </summary>
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private NumericUpDown numericUpDownTensao;
        private Label label2;
        private NumericUpDown numericUpDownTensaoInicial;
        private Label label3;
        private NumericUpDown numericUpDownTensaoFinal;
        private Label label4;
        private NumericUpDown numericUpDownTempo;
        private Label label5;
        private NumericUpDown numericUpDownTempoS;
        private Label label6;
        private NumericUpDown numericUpDownTempoD;
        private Label label7;
        private NumericUpDown numericUpDownImin;
        private Label label8;
        private NumericUpDown numericUpDownImax;
        private Label label9;
        private NumericUpDown numericUpDownFreq;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHGI7000HP(Form1 _form1, int medidaIndex, bool _nova)
        {
            // InitializeComponent must run first, because the controls filled below do not exist
            // before it.
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            // Pressing Enter in any field runs buttonOK_Click.
            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHGI7000HP();
            else
                medida = form1.ensaio.configHGI7000HP.medidas[index];

            // Setting Value outside a box's Minimum..Maximum throws ArgumentOutOfRangeException. A
            // loaded value below 0 or above 65535 therefore fails here, before the dialog is
            // shown.
            numericUpDownTensao.Value = medida.v;
            numericUpDownTensaoInicial.Value = medida.vI;
            numericUpDownTensaoFinal.Value = medida.vF;
            numericUpDownTempo.Value = medida.tempo;
            numericUpDownTempoS.Value = medida.tempoS;
            numericUpDownTempoD.Value = medida.tempoD;
            numericUpDownImin.Value = medida.imin;
            numericUpDownImax.Value = medida.imax;
            numericUpDownFreq.Value = medida.freq;

            // Fills the shared instruction/image/notes control and the auto-start box from medida.
            // extraiControles in buttonOK_Click reads them back.
            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida HP - tensão aplicada";
            }
            else
            {
                // The title shows the one-based position, so index 0 gives "Medida HP/1".
                this.Text = "Medida HP/" + (medidaIndex + 1) + " - tensão aplicada";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Casting the decimal Value to int drops any fraction toward zero. imin and imax below
            // take the decimal as it is, keeping three decimals.
            medida.v = (int)numericUpDownTensao.Value;
            medida.vI = (int)numericUpDownTensaoInicial.Value;
            medida.vF = (int)numericUpDownTensaoFinal.Value;
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.tempoS = (int)numericUpDownTempoS.Value;
            medida.tempoD = (int)numericUpDownTempoD.Value;
            medida.imin = numericUpDownImin.Value;
            medida.imax = numericUpDownImax.Value;
            medida.freq = (int)numericUpDownFreq.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // Only a new object is appended. In edit mode nothing is stored back into the list
            // here.
            if (nova)
            {
                form1.ensaio.configHGI7000HP.medidas.Add(medida);
            }
            // Marks unsaved changes, then redraws the HP grid so the new or changed row appears
            // before the dialog closes.
            form1.controlModificado = true;
            form1.atualizaDataGridHGI7000HP();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // RemoveAt shifts every later entry down by one. Deleting index 1 of three moves the
            // old index 2 to index 1. This is never reached for a new step, since the button is
            // hidden then.
            form1.ensaio.configHGI7000HP.medidas.RemoveAt(index);
            form1.atualizaDataGridHGI7000HP();
            form1.controlModificado = true;
            this.Close();
        }

        /// <summary>
        /// Releases the components container when disposing. InitializeComponent never assigns it,
        /// so it stays null and only base.Dispose does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. The integer boxes take 0..65535. Imin and Imax span
        /// decimal.MinValue..decimal.MaxValue with three decimals and step 0.001, because flags
        /// 196608 put scale 3 in the decimal constructor. BeginInit and EndInit hold the range
        /// checks until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.numericUpDownTensao = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownTensaoInicial = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownTensaoFinal = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownTempo = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDownTempoS = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDownTempoD = new NumericUpDown();
            this.label7 = new Label();
            this.numericUpDownImin = new NumericUpDown();
            this.label8 = new Label();
            this.numericUpDownImax = new NumericUpDown();
            this.label9 = new Label();
            this.numericUpDownFreq = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensaoInicial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensaoFinal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempoS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempoD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).BeginInit();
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
            this.label1.Text = "Tensão (V):";
            // 
            // numericUpDownTensao
            // 
            this.numericUpDownTensao.Location = new Point(190, 40);
            this.numericUpDownTensao.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTensao.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTensao.Name = "numericUpDownTensao";
            this.numericUpDownTensao.Size = new Size(120, 20);
            this.numericUpDownTensao.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Text = "Tensão inicial (V):";
            // 
            // numericUpDownTensaoInicial
            // 
            this.numericUpDownTensaoInicial.Location = new Point(190, 66);
            this.numericUpDownTensaoInicial.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTensaoInicial.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTensaoInicial.Name = "numericUpDownTensaoInicial";
            this.numericUpDownTensaoInicial.Size = new Size(120, 20);
            this.numericUpDownTensaoInicial.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Tensão final (V):";
            // 
            // numericUpDownTensaoFinal
            // 
            this.numericUpDownTensaoFinal.Location = new Point(190, 92);
            this.numericUpDownTensaoFinal.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTensaoFinal.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTensaoFinal.Name = "numericUpDownTensaoFinal";
            this.numericUpDownTensaoFinal.Size = new Size(120, 20);
            this.numericUpDownTensaoFinal.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Tempo (s):";
            // 
            // numericUpDownTempo
            // 
            this.numericUpDownTempo.Location = new Point(190, 118);
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 146);
            this.label5.Name = "label5";
            this.label5.Text = "Tempo de subida (s):";
            // 
            // numericUpDownTempoS
            // 
            this.numericUpDownTempoS.Location = new Point(190, 144);
            this.numericUpDownTempoS.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTempoS.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTempoS.Name = "numericUpDownTempoS";
            this.numericUpDownTempoS.Size = new Size(120, 20);
            this.numericUpDownTempoS.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 172);
            this.label6.Name = "label6";
            this.label6.Text = "Tempo de descida (s):";
            // 
            // numericUpDownTempoD
            // 
            this.numericUpDownTempoD.Location = new Point(190, 170);
            this.numericUpDownTempoD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownTempoD.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTempoD.Name = "numericUpDownTempoD";
            this.numericUpDownTempoD.Size = new Size(120, 20);
            this.numericUpDownTempoD.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 198);
            this.label7.Name = "label7";
            this.label7.Text = "Corrente mínima (mA):";
            // 
            // numericUpDownImin
            // 
            this.numericUpDownImin.DecimalPlaces = 3;
            this.numericUpDownImin.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDownImin.Location = new Point(190, 196);
            this.numericUpDownImin.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.numericUpDownImin.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numericUpDownImin.Name = "numericUpDownImin";
            this.numericUpDownImin.Size = new Size(120, 20);
            this.numericUpDownImin.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 224);
            this.label8.Name = "label8";
            this.label8.Text = "Corrente máxima (mA):";
            // 
            // numericUpDownImax
            // 
            this.numericUpDownImax.DecimalPlaces = 3;
            this.numericUpDownImax.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDownImax.Location = new Point(190, 222);
            this.numericUpDownImax.Maximum = new decimal(new int[] { -1, -1, -1, 0 });
            this.numericUpDownImax.Minimum = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.numericUpDownImax.Name = "numericUpDownImax";
            this.numericUpDownImax.Size = new Size(120, 20);
            this.numericUpDownImax.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(20, 250);
            this.label9.Name = "label9";
            this.label9.Text = "Frequência (Hz, 0 = CC):";
            // 
            // numericUpDownFreq
            // 
            this.numericUpDownFreq.Location = new Point(190, 248);
            this.numericUpDownFreq.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownFreq.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownFreq.Name = "numericUpDownFreq";
            this.numericUpDownFreq.Size = new Size(120, 20);
            this.numericUpDownFreq.TabIndex = 9;
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 280);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(436, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 10;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(191, 432);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(373, 432);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 12;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaHGI7000HP
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 463);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTensao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownTensaoInicial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownTensaoFinal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownTempoS);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownTempoD);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownImin);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownImax);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.numericUpDownFreq);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHGI7000HP";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensaoInicial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensaoFinal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempoS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempoD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for one HGI7000/GBT7200 ground-bond step; same flow as FormMedidaLGI2000IR.
    /// </summary>
    public class FormMedidaHGI7000GB : Form
    {
        /// <summary>
        /// Same roles as in FormMedidaHGI7000HP, working on configHGI7000GB.medidas.
        /// </summary>
        ConfigMedidaHGI7000GB medida;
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
        private Label label5;
        private NumericUpDown numericUpDownFreq;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHGI7000GB(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHGI7000GB();
            else
                medida = form1.ensaio.configHGI7000GB.medidas[index];

            // The double i is converted to decimal. NaN, infinity or a magnitude beyond decimal's
            // range throws OverflowException here.
            numericUpDownCorrente.Value = (decimal)medida.i;
            numericUpDownTempo.Value = medida.tempo;
            // rmin and rmax must lie in -32768..32767, the box range, or setting Value throws.
            numericUpDownRmin.Value = medida.rmin;
            numericUpDownRmax.Value = medida.rmax;
            numericUpDownFreq.Value = medida.freq;

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida GB - resistência de aterramento";
            }
            else
            {
                // One-based title, for example index 2 gives "Medida GB/3".
                this.Text = "Medida GB/" + (medidaIndex + 1) + " - resistência de aterramento";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Converted back to double for storage. The box allows one decimal, such as 25.5.
            medida.i = (double)numericUpDownCorrente.Value;
            medida.tempo = (int)numericUpDownTempo.Value;
            // The boxes hold whole numbers in Int16 range, so the int cast keeps the value.
            medida.rmin = (int)numericUpDownRmin.Value;
            medida.rmax = (int)numericUpDownRmax.Value;
            medida.freq = (int)numericUpDownFreq.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // Appends only a new step. An edited one is not written back here.
            if (nova)
            {
                form1.ensaio.configHGI7000GB.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridHGI7000GB();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Later entries move down one place. The button is hidden for new steps, so index is
            // always an existing entry when this runs.
            form1.ensaio.configHGI7000GB.medidas.RemoveAt(index);
            form1.atualizaDataGridHGI7000GB();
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
        /// Corrente uses one decimal and step 0.1 (flags 65536 give scale 1) over the full decimal
        /// range. Tempo and Freq take the full Int32 range. Rmin and Rmax take -32768..32767.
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
            this.label5 = new Label();
            this.numericUpDownFreq = new NumericUpDown();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).BeginInit();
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 146);
            this.label5.Name = "label5";
            this.label5.Text = "Frequência (Hz):";
            // 
            // numericUpDownFreq
            // 
            this.numericUpDownFreq.Location = new Point(190, 144);
            this.numericUpDownFreq.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownFreq.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownFreq.Name = "numericUpDownFreq";
            this.numericUpDownFreq.Size = new Size(120, 20);
            this.numericUpDownFreq.TabIndex = 5;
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
            // FormMedidaHGI7000GB
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 359);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownCorrente);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownRmin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownRmax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownFreq);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHGI7000GB";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCorrente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFreq)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for one HGI7000/LCT7300 leakage step: the switch states, the DMT networks, the
    /// two times and the AC and DC limits; same flow as FormMedidaLGI2000IR.
    /// </summary>
    public class FormMedidaHGI7000LC : Form
    {
        /// <summary>
        /// Same roles as in the other dialogs, working on configHGI7000LC.medidas.
        /// </summary>
        ConfigMedidaHGI7000LC medida;
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private ComboBox comboBoxDMT1;
        private Label label2;
        private ComboBox comboBoxDMT2;
        private Label label3;
        private NumericUpDown numericUpDownTempo1;
        private Label label4;
        private NumericUpDown numericUpDownTempo2;
        private Label label5;
        private NumericUpDown numericUpDownCAmin;
        private Label label6;
        private NumericUpDown numericUpDownCAmax;
        private Label label7;
        private NumericUpDown numericUpDownCCmin;
        private Label label8;
        private NumericUpDown numericUpDownCCmax;
        private CheckBox checkBoxS1;
        private CheckBox checkBoxS5;
        private CheckBox checkBoxS7;
        private CheckBox checkBoxS9;
        private CheckBox checkBoxS10;
        private CheckBox checkBoxS12;
        private CheckBox checkBoxS13;
        private CheckBox checkBoxSF1;
        private CheckBox checkBoxSF2;
        private CheckBox checkBoxSF3;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHGI7000LC(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHGI7000LC();
            else
                medida = form1.ensaio.configHGI7000LC.medidas[index];

            // SelectedIndex must be -1 or below the item count (3 for DMT1, 2 for DMT2), or it
            // throws. For example, a stored DMT2 of 2 fails.
            comboBoxDMT1.SelectedIndex = medida.DMT1;
            comboBoxDMT2.SelectedIndex = medida.DMT2;
            // Times and the AC and DC limits must fit -32768..32767, the range of every numeric
            // box in this dialog.
            numericUpDownTempo1.Value = medida.tempo1;
            numericUpDownTempo2.Value = medida.tempo2;
            numericUpDownCAmin.Value = medida.CAmin;
            numericUpDownCAmax.Value = medida.CAmax;
            numericUpDownCCmin.Value = medida.CCmin;
            numericUpDownCCmax.Value = medida.CCmax;
            // Each switch flag maps one-to-one to a checkbox, and buttonOK_Click writes them back
            // in the same order.
            checkBoxS1.Checked = medida.S1;
            checkBoxS5.Checked = medida.S5;
            checkBoxS7.Checked = medida.S7;
            checkBoxS9.Checked = medida.S9;
            checkBoxS10.Checked = medida.S10;
            checkBoxS12.Checked = medida.S12;
            checkBoxS13.Checked = medida.S13;
            checkBoxSF1.Checked = medida.SF1;
            checkBoxSF2.Checked = medida.SF2;
            checkBoxSF3.Checked = medida.SF3;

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
            // With DropDownList the user can only pick listed items. The index written back is
            // therefore within the list, or -1 if none was loaded or chosen.
            medida.DMT1 = comboBoxDMT1.SelectedIndex;
            medida.DMT2 = comboBoxDMT2.SelectedIndex;
            medida.tempo1 = (int)numericUpDownTempo1.Value;
            medida.tempo2 = (int)numericUpDownTempo2.Value;
            medida.CAmin = (int)numericUpDownCAmin.Value;
            medida.CAmax = (int)numericUpDownCAmax.Value;
            medida.CCmin = (int)numericUpDownCCmin.Value;
            medida.CCmax = (int)numericUpDownCCmax.Value;
            medida.S1 = checkBoxS1.Checked;
            medida.S5 = checkBoxS5.Checked;
            medida.S7 = checkBoxS7.Checked;
            medida.S9 = checkBoxS9.Checked;
            medida.S10 = checkBoxS10.Checked;
            medida.S12 = checkBoxS12.Checked;
            medida.S13 = checkBoxS13.Checked;
            medida.SF1 = checkBoxSF1.Checked;
            medida.SF2 = checkBoxSF2.Checked;
            medida.SF3 = checkBoxSF3.Checked;

            // Reads instruction, image, notes and auto-start back after the step-specific fields.
            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                form1.ensaio.configHGI7000LC.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridHGI7000LC();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Removes the entry at index, then redraws the LC grid before marking the test as
            // changed.
            form1.ensaio.configHGI7000LC.medidas.RemoveAt(index);
            form1.atualizaDataGridHGI7000LC();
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
        /// The item order fixes what each stored index means: DMT1 0..2 map to T1, Bdm1 and V110,
        /// and DMT2 0..1 map to T2 and Bdm2.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.comboBoxDMT1 = new ComboBox();
            this.label2 = new Label();
            this.comboBoxDMT2 = new ComboBox();
            this.label3 = new Label();
            this.numericUpDownTempo1 = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownTempo2 = new NumericUpDown();
            this.label5 = new Label();
            this.numericUpDownCAmin = new NumericUpDown();
            this.label6 = new Label();
            this.numericUpDownCAmax = new NumericUpDown();
            this.label7 = new Label();
            this.numericUpDownCCmin = new NumericUpDown();
            this.label8 = new Label();
            this.numericUpDownCCmax = new NumericUpDown();
            this.checkBoxS1 = new CheckBox();
            this.checkBoxS5 = new CheckBox();
            this.checkBoxS7 = new CheckBox();
            this.checkBoxS9 = new CheckBox();
            this.checkBoxS10 = new CheckBox();
            this.checkBoxS12 = new CheckBox();
            this.checkBoxS13 = new CheckBox();
            this.checkBoxSF1 = new CheckBox();
            this.checkBoxSF2 = new CheckBox();
            this.checkBoxSF3 = new CheckBox();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCAmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCAmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCmax)).BeginInit();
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
            this.label1.Text = "DMT1:";
            // 
            // comboBoxDMT1
            // 
            this.comboBoxDMT1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDMT1.Items.AddRange(new object[] { "T1", "Bdm1", "V110" });
            this.comboBoxDMT1.Location = new Point(190, 40);
            this.comboBoxDMT1.Name = "comboBoxDMT1";
            this.comboBoxDMT1.Size = new Size(120, 21);
            this.comboBoxDMT1.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 68);
            this.label2.Name = "label2";
            this.label2.Text = "DMT2:";
            // 
            // comboBoxDMT2
            // 
            this.comboBoxDMT2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDMT2.Items.AddRange(new object[] { "T2", "Bdm2" });
            this.comboBoxDMT2.Location = new Point(190, 66);
            this.comboBoxDMT2.Name = "comboBoxDMT2";
            this.comboBoxDMT2.Size = new Size(120, 21);
            this.comboBoxDMT2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Tempo1 (s):";
            // 
            // numericUpDownTempo1
            // 
            this.numericUpDownTempo1.Location = new Point(190, 92);
            this.numericUpDownTempo1.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTempo1.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTempo1.Name = "numericUpDownTempo1";
            this.numericUpDownTempo1.Size = new Size(120, 20);
            this.numericUpDownTempo1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Tempo2 (s):";
            // 
            // numericUpDownTempo2
            // 
            this.numericUpDownTempo2.Location = new Point(190, 118);
            this.numericUpDownTempo2.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTempo2.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTempo2.Name = "numericUpDownTempo2";
            this.numericUpDownTempo2.Size = new Size(120, 20);
            this.numericUpDownTempo2.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 146);
            this.label5.Name = "label5";
            this.label5.Text = "Corrente CA mínima (uA):";
            // 
            // numericUpDownCAmin
            // 
            this.numericUpDownCAmin.Location = new Point(190, 144);
            this.numericUpDownCAmin.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownCAmin.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownCAmin.Name = "numericUpDownCAmin";
            this.numericUpDownCAmin.Size = new Size(120, 20);
            this.numericUpDownCAmin.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(20, 172);
            this.label6.Name = "label6";
            this.label6.Text = "Corrente CA máxima (uA):";
            // 
            // numericUpDownCAmax
            // 
            this.numericUpDownCAmax.Location = new Point(190, 170);
            this.numericUpDownCAmax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownCAmax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownCAmax.Name = "numericUpDownCAmax";
            this.numericUpDownCAmax.Size = new Size(120, 20);
            this.numericUpDownCAmax.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 198);
            this.label7.Name = "label7";
            this.label7.Text = "Corrente CC mínima (uA):";
            // 
            // numericUpDownCCmin
            // 
            this.numericUpDownCCmin.Location = new Point(190, 196);
            this.numericUpDownCCmin.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownCCmin.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownCCmin.Name = "numericUpDownCCmin";
            this.numericUpDownCCmin.Size = new Size(120, 20);
            this.numericUpDownCCmin.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 224);
            this.label8.Name = "label8";
            this.label8.Text = "Corrente CC máxima (uA):";
            // 
            // numericUpDownCCmax
            // 
            this.numericUpDownCCmax.Location = new Point(190, 222);
            this.numericUpDownCCmax.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownCCmax.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownCCmax.Name = "numericUpDownCCmax";
            this.numericUpDownCCmax.Size = new Size(120, 20);
            this.numericUpDownCCmax.TabIndex = 8;
            // 
            // checkBoxS1
            // 
            this.checkBoxS1.AutoSize = true;
            this.checkBoxS1.Location = new Point(340, 40);
            this.checkBoxS1.Name = "checkBoxS1";
            this.checkBoxS1.TabIndex = 9;
            this.checkBoxS1.Text = "S1 fechada";
            this.checkBoxS1.UseVisualStyleBackColor = true;
            // 
            // checkBoxS5
            // 
            this.checkBoxS5.AutoSize = true;
            this.checkBoxS5.Location = new Point(340, 66);
            this.checkBoxS5.Name = "checkBoxS5";
            this.checkBoxS5.TabIndex = 10;
            this.checkBoxS5.Text = "S5 polaridade invertida";
            this.checkBoxS5.UseVisualStyleBackColor = true;
            // 
            // checkBoxS7
            // 
            this.checkBoxS7.AutoSize = true;
            this.checkBoxS7.Location = new Point(340, 92);
            this.checkBoxS7.Name = "checkBoxS7";
            this.checkBoxS7.TabIndex = 11;
            this.checkBoxS7.Text = "S7 fechada";
            this.checkBoxS7.UseVisualStyleBackColor = true;
            // 
            // checkBoxS9
            // 
            this.checkBoxS9.AutoSize = true;
            this.checkBoxS9.Location = new Point(340, 118);
            this.checkBoxS9.Name = "checkBoxS9";
            this.checkBoxS9.TabIndex = 12;
            this.checkBoxS9.Text = "S9 polaridade invertida";
            this.checkBoxS9.UseVisualStyleBackColor = true;
            // 
            // checkBoxS10
            // 
            this.checkBoxS10.AutoSize = true;
            this.checkBoxS10.Location = new Point(340, 144);
            this.checkBoxS10.Name = "checkBoxS10";
            this.checkBoxS10.TabIndex = 13;
            this.checkBoxS10.Text = "S10 fechada";
            this.checkBoxS10.UseVisualStyleBackColor = true;
            // 
            // checkBoxS12
            // 
            this.checkBoxS12.AutoSize = true;
            this.checkBoxS12.Location = new Point(340, 170);
            this.checkBoxS12.Name = "checkBoxS12";
            this.checkBoxS12.TabIndex = 14;
            this.checkBoxS12.Text = "S12 fechada";
            this.checkBoxS12.UseVisualStyleBackColor = true;
            // 
            // checkBoxS13
            // 
            this.checkBoxS13.AutoSize = true;
            this.checkBoxS13.Location = new Point(340, 196);
            this.checkBoxS13.Name = "checkBoxS13";
            this.checkBoxS13.TabIndex = 15;
            this.checkBoxS13.Text = "S13 fechada";
            this.checkBoxS13.UseVisualStyleBackColor = true;
            // 
            // checkBoxSF1
            // 
            this.checkBoxSF1.AutoSize = true;
            this.checkBoxSF1.Location = new Point(340, 222);
            this.checkBoxSF1.Name = "checkBoxSF1";
            this.checkBoxSF1.TabIndex = 16;
            this.checkBoxSF1.Text = "SF1 fechada";
            this.checkBoxSF1.UseVisualStyleBackColor = true;
            // 
            // checkBoxSF2
            // 
            this.checkBoxSF2.AutoSize = true;
            this.checkBoxSF2.Location = new Point(340, 248);
            this.checkBoxSF2.Name = "checkBoxSF2";
            this.checkBoxSF2.TabIndex = 17;
            this.checkBoxSF2.Text = "SF2 fechada";
            this.checkBoxSF2.UseVisualStyleBackColor = true;
            // 
            // checkBoxSF3
            // 
            this.checkBoxSF3.AutoSize = true;
            this.checkBoxSF3.Location = new Point(340, 274);
            this.checkBoxSF3.Name = "checkBoxSF3";
            this.checkBoxSF3.TabIndex = 18;
            this.checkBoxSF3.Text = "SF3 fechada";
            this.checkBoxSF3.UseVisualStyleBackColor = true;
            // 
            // controlInstrucaoImagemObs1
            // 
            this.controlInstrucaoImagemObs1.Location = new Point(12, 306);
            this.controlInstrucaoImagemObs1.Name = "controlInstrucaoImagemObs1";
            this.controlInstrucaoImagemObs1.Size = new Size(536, 143);
            this.controlInstrucaoImagemObs1.TabIndex = 19;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(241, 458);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 20;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEliminar
            // 
            this.buttonEliminar.Location = new Point(473, 458);
            this.buttonEliminar.Name = "buttonEliminar";
            this.buttonEliminar.Size = new Size(75, 23);
            this.buttonEliminar.TabIndex = 21;
            this.buttonEliminar.Text = "Eliminar";
            this.buttonEliminar.UseVisualStyleBackColor = true;
            this.buttonEliminar.Click += new EventHandler(this.buttonEliminar_Click);
            // 
            // FormMedidaHGI7000LC
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 489);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxDMT1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxDMT2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownTempo1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownTempo2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numericUpDownCAmin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numericUpDownCAmax);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numericUpDownCCmin);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownCCmax);
            this.Controls.Add(this.checkBoxS1);
            this.Controls.Add(this.checkBoxS5);
            this.Controls.Add(this.checkBoxS7);
            this.Controls.Add(this.checkBoxS9);
            this.Controls.Add(this.checkBoxS10);
            this.Controls.Add(this.checkBoxS12);
            this.Controls.Add(this.checkBoxS13);
            this.Controls.Add(this.checkBoxSF1);
            this.Controls.Add(this.checkBoxSF2);
            this.Controls.Add(this.checkBoxSF3);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHGI7000LC";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCAmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCAmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCCmax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Dialog for one HGI7000/HP7100 insulation step; same flow as FormMedidaLGI2000IR.
    /// Resistances are in kR; a maximum above 5000000 means no upper limit.
    /// </summary>
    public class FormMedidaHGI7000IR : Form
    {
        /// <summary>
        /// Same roles as in the other dialogs, working on configHGI7000IR.medidas.
        /// </summary>
        ConfigMedidaHGI7000IR medida;
        int index;
        bool nova;
        Form1 form1;

        private Button buttonEliminar;
        private Button buttonOK;
        private Label label1;
        private NumericUpDown numericUpDownTensao;
        private Label label2;
        private NumericUpDown numericUpDownTempo;
        private Label label3;
        private NumericUpDown numericUpDownRmin;
        private Label label4;
        private NumericUpDown numericUpDownRmax;
        private Label label5;
        private CheckBox checkBoxInicioAuto;
        private ControlInstrucaoImagemObs controlInstrucaoImagemObs1;
        private System.ComponentModel.IContainer components = null;

        public FormMedidaHGI7000IR(Form1 _form1, int medidaIndex, bool _nova)
        {
            InitializeComponent();

            form1 = _form1;
            index = medidaIndex;
            nova = _nova;

            this.AcceptButton = buttonOK;

            if (nova)
                medida = new ConfigMedidaHGI7000IR();
            else
                medida = form1.ensaio.configHGI7000IR.medidas[index];

            // tensao and tempo must fit -32768..32767. r_min and r_max must fit the full Int32
            // range, or setting Value throws.
            numericUpDownTensao.Value = medida.tensao;
            numericUpDownTempo.Value = medida.tempo;
            numericUpDownRmin.Value = medida.r_min;
            // label5 says a maximum above 5000000 means no upper limit. The dialog stores the
            // number as typed, so 6000000 is saved as 6000000.
            numericUpDownRmax.Value = medida.r_max;

            medida.preencheControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            if (nova)
            {
                buttonEliminar.Visible = false;
                this.Text = "Nova medida IR - resistência de isolação";
            }
            else
            {
                // One-based title, for example index 0 gives "Medida IR/1".
                this.Text = "Medida IR/" + (medidaIndex + 1) + " - resistência de isolação";
            }

            this.CenterToScreen();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // All four boxes are whole-number boxes, so the int casts keep the entered values.
            medida.tensao = (int)numericUpDownTensao.Value;
            medida.tempo = (int)numericUpDownTempo.Value;
            medida.r_min = (int)numericUpDownRmin.Value;
            medida.r_max = (int)numericUpDownRmax.Value;

            medida.extraiControles(controlInstrucaoImagemObs1, checkBoxInicioAuto);

            // Appends only a new step. In edit mode the list is left as it is here.
            if (nova)
            {
                form1.ensaio.configHGI7000IR.medidas.Add(medida);
            }
            form1.controlModificado = true;
            form1.atualizaDataGridHGI7000IR();
            this.Close();
        }

        private void buttonEliminar_Click(object sender, EventArgs e)
        {
            // Later entries shift down one place after the removal.
            form1.ensaio.configHGI7000IR.medidas.RemoveAt(index);
            form1.atualizaDataGridHGI7000IR();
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
        /// Voltage and time boxes take the Int16 range. Both resistance boxes take the Int32 range,
        /// which fits values above 5000000. label5 sits beside Rmax to explain the no-limit rule.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonEliminar = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.numericUpDownTensao = new NumericUpDown();
            this.label2 = new Label();
            this.numericUpDownTempo = new NumericUpDown();
            this.label3 = new Label();
            this.numericUpDownRmin = new NumericUpDown();
            this.label4 = new Label();
            this.numericUpDownRmax = new NumericUpDown();
            this.label5 = new Label();
            this.checkBoxInicioAuto = new CheckBox();
            this.controlInstrucaoImagemObs1 = new ControlInstrucaoImagemObs();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensao)).BeginInit();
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
            this.label1.Text = "Tensão (V):";
            // 
            // numericUpDownTensao
            // 
            this.numericUpDownTensao.Location = new Point(190, 40);
            this.numericUpDownTensao.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTensao.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTensao.Name = "numericUpDownTensao";
            this.numericUpDownTensao.Size = new Size(120, 20);
            this.numericUpDownTensao.TabIndex = 1;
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
            this.numericUpDownTempo.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numericUpDownTempo.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
            this.numericUpDownTempo.Name = "numericUpDownTempo";
            this.numericUpDownTempo.Size = new Size(120, 20);
            this.numericUpDownTempo.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Resistência mínima (kR):";
            // 
            // numericUpDownRmin
            // 
            this.numericUpDownRmin.Location = new Point(190, 92);
            this.numericUpDownRmin.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownRmin.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownRmin.Name = "numericUpDownRmin";
            this.numericUpDownRmin.Size = new Size(120, 20);
            this.numericUpDownRmin.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Resistência máxima (kR):";
            // 
            // numericUpDownRmax
            // 
            this.numericUpDownRmax.Location = new Point(190, 118);
            this.numericUpDownRmax.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numericUpDownRmax.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numericUpDownRmax.Name = "numericUpDownRmax";
            this.numericUpDownRmax.Size = new Size(120, 20);
            this.numericUpDownRmax.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(316, 120);
            this.label5.Name = "label5";
            this.label5.Text = "(acima de 5000000: não há)";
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
            // FormMedidaHGI7000IR
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 333);
            this.Controls.Add(this.checkBoxInicioAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDownTensao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownTempo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numericUpDownRmin);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDownRmax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.controlInstrucaoImagemObs1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEliminar);
            this.Name = "FormMedidaHGI7000IR";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTensao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTempo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRmax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

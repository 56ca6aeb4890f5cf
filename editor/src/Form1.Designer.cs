using System.Drawing;
using System.Windows.Forms;

namespace editor
{
    partial class Form1
    {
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

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arquivoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.carregarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salvarComoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxPDFImprime = new System.Windows.Forms.CheckBox();
            this.checkBoxPDFMostraInstru = new System.Windows.Forms.CheckBox();
            this.checkBoxMostraConfig = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButtonCSVUnico = new System.Windows.Forms.RadioButton();
            this.radioButtonCSV = new System.Windows.Forms.RadioButton();
            this.textArquivoResultados = new System.Windows.Forms.TextBox();
            this.radioButtonPDF = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.radioButtonTXTUnico = new System.Windows.Forms.RadioButton();
            this.btnProcurarArquivo = new System.Windows.Forms.Button();
            this.textDiretorioResultados = new System.Windows.Forms.TextBox();
            this.radioButtonTXT = new System.Windows.Forms.RadioButton();
            this.btnProcurarDiretorio = new System.Windows.Forms.Button();
            this.tabLGI2000TF = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonTFPotencia = new System.Windows.Forms.RadioButton();
            this.radioButtonTFCorrente = new System.Windows.Forms.RadioButton();
            this.buttonAbaixoTF = new System.Windows.Forms.Button();
            this.buttonAcimaTF = new System.Windows.Forms.Button();
            this.buttonNovaMedidaTF = new System.Windows.Forms.Button();
            this.dataGridTF = new System.Windows.Forms.DataGridView();
            this.tabLGI2000IR = new System.Windows.Forms.TabPage();
            this.buttonAbaixoIR = new System.Windows.Forms.Button();
            this.buttonAcimaIR = new System.Windows.Forms.Button();
            this.buttonNovaMedidaIR = new System.Windows.Forms.Button();
            this.dataGridIR = new System.Windows.Forms.DataGridView();
            this.tabLGI2000LC = new System.Windows.Forms.TabPage();
            this.buttonAbaixoLC = new System.Windows.Forms.Button();
            this.buttonAcimaLC = new System.Windows.Forms.Button();
            this.buttonNovaMedidaLC = new System.Windows.Forms.Button();
            this.dataGridLC = new System.Windows.Forms.DataGridView();
            this.tabLGI2000GB = new System.Windows.Forms.TabPage();
            this.buttonAbaixoGB = new System.Windows.Forms.Button();
            this.buttonAcimaGB = new System.Windows.Forms.Button();
            this.buttonNovaMedidaGB = new System.Windows.Forms.Button();
            this.dataGridGB = new System.Windows.Forms.DataGridView();
            this.tabOrdem = new System.Windows.Forms.TabPage();
            this.groupBoxOrdem = new System.Windows.Forms.GroupBox();
            this.comboBoxOrdem4 = new System.Windows.Forms.ComboBox();
            this.comboBoxOrdem3 = new System.Windows.Forms.ComboBox();
            this.comboBoxOrdem2 = new System.Windows.Forms.ComboBox();
            this.comboBoxOrdem1 = new System.Windows.Forms.ComboBox();
            this.labelOrdem4 = new System.Windows.Forms.Label();
            this.labelOrdem3 = new System.Windows.Forms.Label();
            this.labelOrdem2 = new System.Windows.Forms.Label();
            this.labelOrdem1 = new System.Windows.Forms.Label();
            this.buttonAssistente = new System.Windows.Forms.Button();
            this.groupBoxConfigGerais = new System.Windows.Forms.GroupBox();
            this.checkBoxAbrirIDAuto = new System.Windows.Forms.CheckBox();
            this.checkBoxRefazerReprovadas = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonRedeCAD = new System.Windows.Forms.RadioButton();
            this.radioButtonRedeCND = new System.Windows.Forms.RadioButton();
            this.radioButtonRedeEIP = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxReferencia = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonClasseProtBat = new System.Windows.Forms.RadioButton();
            this.radioButtonClasseProtII = new System.Windows.Forms.RadioButton();
            this.radioButtonClasseProtI = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonPACF = new System.Windows.Forms.RadioButton();
            this.radioButtonPABF = new System.Windows.Forms.RadioButton();
            this.radioButtonPAB = new System.Windows.Forms.RadioButton();
            this.radioButtonPA0 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxTipo = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageHGI7000HP = new System.Windows.Forms.TabPage();
            this.buttonHGI7000HPAbaixo = new System.Windows.Forms.Button();
            this.buttonHGI7000HPAcima = new System.Windows.Forms.Button();
            this.buttonHGI7000HPNova = new System.Windows.Forms.Button();
            this.dataGridHGI7000HP = new System.Windows.Forms.DataGridView();
            this.tabPageHGI7000GB = new System.Windows.Forms.TabPage();
            this.buttonHGI7000GBAbaixo = new System.Windows.Forms.Button();
            this.buttonHGI7000GBAcima = new System.Windows.Forms.Button();
            this.buttonHGI7000GBNova = new System.Windows.Forms.Button();
            this.dataGridHGI7000GB = new System.Windows.Forms.DataGridView();
            this.tabPageHGI7000LC = new System.Windows.Forms.TabPage();
            this.buttonHGI7000LCAbaixo = new System.Windows.Forms.Button();
            this.buttonHGI7000LCAcima = new System.Windows.Forms.Button();
            this.buttonHGI7000LCNova = new System.Windows.Forms.Button();
            this.dataGridHGI7000LC = new System.Windows.Forms.DataGridView();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonTestadorLGI2000 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorHG371TF371 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorHG371 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorLCT7300 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorGBT7200 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorHP7100 = new System.Windows.Forms.RadioButton();
            this.radioButtonTestadorHGI7000 = new System.Windows.Forms.RadioButton();
            this.tabPageHG371HP = new System.Windows.Forms.TabPage();
            this.buttonHG371HPAbaixo = new System.Windows.Forms.Button();
            this.buttonHG371HPAcima = new System.Windows.Forms.Button();
            this.buttonHG371HPNova = new System.Windows.Forms.Button();
            this.dataGridHG371HP = new System.Windows.Forms.DataGridView();
            this.tabPageHG371GB = new System.Windows.Forms.TabPage();
            this.tabPageHG371TF = new System.Windows.Forms.TabPage();
            this.buttonHG371GBAbaixo = new System.Windows.Forms.Button();
            this.buttonHG371GBAcima = new System.Windows.Forms.Button();
            this.buttonHG371GBNova = new System.Windows.Forms.Button();
            this.dataGridHG371GB = new System.Windows.Forms.DataGridView();
            this.buttonHG371TFAbaixo = new System.Windows.Forms.Button();
            this.buttonHG371TFAcima = new System.Windows.Forms.Button();
            this.buttonHG371TFNova = new System.Windows.Forms.Button();
            this.dataGridHG371TF = new System.Windows.Forms.DataGridView();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericHGI7000LCAlimMax = new System.Windows.Forms.NumericUpDown();
            this.numericHGI7000LCAlimMin = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonExcel = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxModeloExcel = new System.Windows.Forms.TextBox();
            this.buttonModeloExcel = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxExcelConvertePDF = new System.Windows.Forms.CheckBox();
            this.checkBoxExcelAbre = new System.Windows.Forms.CheckBox();
            this.colMedidaGBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInicioGBT = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Tempo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rmax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInstrucaoGBT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TipoIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TempoIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RminIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RmaxIR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Medida = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inicio = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Metodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Local = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tempo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tempo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Imin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Imax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Instrução = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxPDFResponsavel = new System.Windows.Forms.CheckBox();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboBoxExcelImprimir = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClonar = new System.Windows.Forms.Button();
            this.tableLayoutPanelHGI7000LC = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPaneHGI7000GB = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageHGI7000IR = new System.Windows.Forms.TabPage();
            this.buttonAbaixoHGI7000IR = new System.Windows.Forms.Button();
            this.buttonAcimaHGI7000IR = new System.Windows.Forms.Button();
            this.buttonNovaMedidaHGI7000IR = new System.Windows.Forms.Button();
            this.dataGridHGI7000IR = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxModuloIR = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBoxDataHoraNome = new System.Windows.Forms.CheckBox();
            this.checkBoxTipoNome = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.arquivoToolStripMenuItem });
            this.arquivoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.carregarToolStripMenuItem, this.salvarToolStripMenuItem, this.salvarComoToolStripMenuItem });
            this.arquivoToolStripMenuItem.Text = "Arquivo";
            this.carregarToolStripMenuItem.Text = "Carregar";
            this.carregarToolStripMenuItem.Click += new System.EventHandler(this.carregarToolStripMenuItem_Click);
            this.salvarToolStripMenuItem.Text = "Salvar";
            this.salvarToolStripMenuItem.Enabled = false;
            this.salvarToolStripMenuItem.Click += new System.EventHandler(this.salvarToolStripMenuItem_Click);
            this.salvarComoToolStripMenuItem.Text = "Salvar como";
            this.salvarComoToolStripMenuItem.Click += new System.EventHandler(this.salvarComoToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Multiline = true;
            this.tabControl1.TabPages.AddRange(new TabPage[] {
                this.tabOrdem, this.tabPageHGI7000HP, this.tabPageHGI7000GB, this.tabPageHGI7000LC, this.tabPageHGI7000IR,
                this.tabPageHG371HP, this.tabPageHG371GB, this.tabPageHG371TF,
                this.tabLGI2000GB, this.tabLGI2000LC, this.tabLGI2000IR, this.tabLGI2000TF, this.tabPage3 });
            this.tabOrdem.Text = "Ensaio";
            this.tabPageHGI7000HP.Text = "HGI7000 HP";
            this.tabPageHGI7000GB.Text = "HGI7000 GB";
            this.tabPageHGI7000LC.Text = "HGI7000 LC";
            this.tabPageHGI7000IR.Text = "HGI7000 IR";
            this.tabPageHG371HP.Text = "HG371 HP";
            this.tabPageHG371GB.Text = "HG371 GB";
            this.tabPageHG371TF.Text = "HG371 TF";
            this.tabLGI2000GB.Text = "LGI2000 GB";
            this.tabLGI2000LC.Text = "LGI2000 LC";
            this.tabLGI2000IR.Text = "LGI2000 IR";
            this.tabLGI2000TF.Text = "LGI2000 TF";
            this.tabPage3.Text = "Resultados";
            // 
            // tabOrdem: testador, dados gerais, equipamento sob teste e ordem de execução
            // 
            this.groupBox5.Text = "Testador";
            this.groupBox5.Location = new Point(8, 8);
            this.groupBox5.Size = new Size(200, 205);
            RadioButton[] testadores = { this.radioButtonTestadorHGI7000, this.radioButtonTestadorHP7100, this.radioButtonTestadorGBT7200,
                this.radioButtonTestadorLCT7300, this.radioButtonTestadorHG371, this.radioButtonTestadorHG371TF371, this.radioButtonTestadorLGI2000 };
            string[] nomesTestadores = { "HGI7000", "HP7100", "GBT7200", "LCT7300", "HG371", "HG371+TF371", "LGI2000" };
            for (int i = 0; i < testadores.Length; i++)
            {
                testadores[i].Text = nomesTestadores[i];
                testadores[i].Location = new Point(12, 22 + 25 * i);
                testadores[i].AutoSize = true;
                this.groupBox5.Controls.Add(testadores[i]);
            }
            this.groupBoxConfigGerais.Text = "Configurações gerais";
            this.groupBoxConfigGerais.Location = new Point(216, 8);
            this.groupBoxConfigGerais.Size = new Size(560, 120);
            this.checkBoxRefazerReprovadas.Text = "Refazer medidas reprovadas";
            this.checkBoxRefazerReprovadas.Location = new Point(12, 22);
            this.checkBoxRefazerReprovadas.AutoSize = true;
            this.checkBoxAbrirIDAuto.Text = "Abrir identificação automaticamente";
            this.checkBoxAbrirIDAuto.Location = new Point(12, 47);
            this.checkBoxAbrirIDAuto.AutoSize = true;
            this.checkBoxModuloIR.Text = "Módulo IR";
            this.checkBoxModuloIR.Location = new Point(12, 72);
            this.checkBoxModuloIR.AutoSize = true;
            this.label34.Text = "(HGI7000 e HP7100)";
            this.label34.Location = new Point(110, 74);
            this.label34.AutoSize = true;
            this.groupBoxConfigGerais.Controls.AddRange(new Control[] {
                this.checkBoxRefazerReprovadas, this.checkBoxAbrirIDAuto, this.checkBoxModuloIR, this.label34 });
            this.groupBox1.Text = "Equipamento sob teste";
            this.groupBox1.Location = new Point(216, 136);
            this.groupBox1.Size = new Size(560, 235);
            this.label12.Text = "Modelo:";
            this.label12.Location = new Point(12, 25);
            this.label12.AutoSize = true;
            this.textBoxTipo.Location = new Point(100, 22);
            this.textBoxTipo.Size = new Size(250, 20);
            this.label8.Text = "Referência:";
            this.label8.Location = new Point(12, 55);
            this.label8.AutoSize = true;
            this.textBoxReferencia.Location = new Point(100, 52);
            this.textBoxReferencia.Size = new Size(250, 20);
            this.label10.Text = "Parte aplicada, classe e rede: LGI2000";
            this.label10.Location = new Point(12, 85);
            this.label10.AutoSize = true;
            this.label6.Text = "Parte aplicada";
            this.label6.Location = new Point(12, 107);
            this.label6.AutoSize = true;
            this.label7.Text = "Classe de proteção";
            this.label7.Location = new Point(192, 107);
            this.label7.AutoSize = true;
            this.label9.Text = "Rede";
            this.label9.Location = new Point(372, 107);
            this.label9.AutoSize = true;
            this.groupBox2.Location = new Point(12, 122);
            this.groupBox2.Size = new Size(170, 105);
            this.groupBox3.Location = new Point(192, 122);
            this.groupBox3.Size = new Size(170, 105);
            this.groupBox4.Location = new Point(372, 122);
            this.groupBox4.Size = new Size(170, 105);
            RadioButton[][] grupos = {
                new RadioButton[] { this.radioButtonPA0, this.radioButtonPAB, this.radioButtonPABF, this.radioButtonPACF },
                new RadioButton[] { this.radioButtonClasseProtI, this.radioButtonClasseProtII, this.radioButtonClasseProtBat },
                new RadioButton[] { this.radioButtonRedeEIP, this.radioButtonRedeCND, this.radioButtonRedeCAD } };
            string[][] nomesGrupos = {
                new string[] { "Nenhuma", "B", "BF", "CF" },
                new string[] { "I", "II", "Bateria" },
                new string[] { "EIP", "CND", "CAD" } };
            GroupBox[] caixasGrupos = { this.groupBox2, this.groupBox3, this.groupBox4 };
            for (int i = 0; i < grupos.Length; i++)
                for (int j = 0; j < grupos[i].Length; j++)
                {
                    grupos[i][j].Text = nomesGrupos[i][j];
                    grupos[i][j].Location = new Point(10, 16 + 20 * j);
                    grupos[i][j].AutoSize = true;
                    caixasGrupos[i].Controls.Add(grupos[i][j]);
                }
            this.radioButtonPA0.Checked = true;
            this.groupBox1.Controls.AddRange(new Control[] {
                this.label12, this.textBoxTipo, this.label8, this.textBoxReferencia, this.label10,
                this.label6, this.label7, this.label9, this.groupBox2, this.groupBox3, this.groupBox4 });
            this.groupBoxOrdem.Text = "Ordem de execução";
            this.groupBoxOrdem.Location = new Point(8, 379);
            this.groupBoxOrdem.Size = new Size(768, 175);
            Label[] rotulosOrdem = { this.labelOrdem1, this.labelOrdem2, this.labelOrdem3, this.labelOrdem4 };
            ComboBox[] combosOrdem = { this.comboBoxOrdem1, this.comboBoxOrdem2, this.comboBoxOrdem3, this.comboBoxOrdem4 };
            string[] nomesOrdem = {
                "HP (HGI7000, HP7100, HG371) / GB (LGI2000)",
                "GB (HGI7000, GBT7200, HG371) / LC (LGI2000) / IR (HP7100)",
                "LC (HGI7000, LCT7300) / TF (HG371+TF371) / IR (LGI2000)",
                "IR (HGI7000) / TF (LGI2000)" };
            for (int i = 0; i < combosOrdem.Length; i++)
            {
                rotulosOrdem[i].Text = nomesOrdem[i];
                rotulosOrdem[i].Location = new Point(12, 25 + 28 * i);
                rotulosOrdem[i].AutoSize = true;
                combosOrdem[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combosOrdem[i].Items.AddRange(new object[] { "Não executa", "1", "2", "3", "4" });
                combosOrdem[i].Location = new Point(400, 22 + 28 * i);
                combosOrdem[i].Size = new Size(120, 21);
                combosOrdem[i].DropDown += new System.EventHandler(this.comboBoxOrdem_DropDown);
                this.groupBoxOrdem.Controls.Add(rotulosOrdem[i]);
                this.groupBoxOrdem.Controls.Add(combosOrdem[i]);
            }
            this.comboBoxOrdem1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrdemGB_SelectedIndexChanged);
            this.comboBoxOrdem2.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrdemLC_SelectedIndexChanged);
            this.comboBoxOrdem3.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrdemIR_SelectedIndexChanged);
            this.comboBoxOrdem4.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrdemTF_SelectedIndexChanged);
            this.buttonAssistente.Location = new Point(12, 137);
            this.buttonAssistente.Text = "Assistente";
            this.buttonAssistente.Size = new Size(100, 25);
            this.buttonAssistente.Click += new System.EventHandler(this.buttonAssistente_Click);
            this.label11.Text = "Monta as medidas do testador escolhido";
            this.label11.Location = new Point(120, 143);
            this.label11.AutoSize = true;
            this.groupBoxOrdem.Controls.Add(this.buttonAssistente);
            this.groupBoxOrdem.Controls.Add(this.label11);
            this.tabOrdem.AutoScroll = true;
            this.tabOrdem.Controls.AddRange(new Control[] { this.groupBox5, this.groupBoxConfigGerais, this.groupBox1, this.groupBoxOrdem });
            // 
            // Uma aba por tabela: botões Nova / Acima / Abaixo e a grade com as colunas na ordem de atualizaDataGrid*
            // 
            TabPage[] abas = { this.tabPageHGI7000HP, this.tabPageHGI7000GB, this.tabPageHGI7000LC, this.tabPageHGI7000IR,
                this.tabPageHG371HP, this.tabPageHG371GB, this.tabPageHG371TF, this.tabLGI2000GB, this.tabLGI2000LC, this.tabLGI2000IR, this.tabLGI2000TF };
            DataGridView[] grades = { this.dataGridHGI7000HP, this.dataGridHGI7000GB, this.dataGridHGI7000LC, this.dataGridHGI7000IR,
                this.dataGridHG371HP, this.dataGridHG371GB, this.dataGridHG371TF, this.dataGridGB, this.dataGridLC, this.dataGridIR, this.dataGridTF };
            Button[] novas = { this.buttonHGI7000HPNova, this.buttonHGI7000GBNova, this.buttonHGI7000LCNova, this.buttonNovaMedidaHGI7000IR,
                this.buttonHG371HPNova, this.buttonHG371GBNova, this.buttonHG371TFNova, this.buttonNovaMedidaGB, this.buttonNovaMedidaLC, this.buttonNovaMedidaIR, this.buttonNovaMedidaTF };
            Button[] acimas = { this.buttonHGI7000HPAcima, this.buttonHGI7000GBAcima, this.buttonHGI7000LCAcima, this.buttonAcimaHGI7000IR,
                this.buttonHG371HPAcima, this.buttonHG371GBAcima, this.buttonHG371TFAcima, this.buttonAcimaGB, this.buttonAcimaLC, this.buttonAcimaIR, this.buttonAcimaTF };
            Button[] abaixos = { this.buttonHGI7000HPAbaixo, this.buttonHGI7000GBAbaixo, this.buttonHGI7000LCAbaixo, this.buttonAbaixoHGI7000IR,
                this.buttonHG371HPAbaixo, this.buttonHG371GBAbaixo, this.buttonHG371TFAbaixo, this.buttonAbaixoGB, this.buttonAbaixoLC, this.buttonAbaixoIR, this.buttonAbaixoTF };
            DataGridViewColumn[][] colunas = {
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn4, this.dataGridViewCheckBoxColumn3, this.dataGridViewTextBoxColumn12, this.dataGridViewTextBoxColumn9,
                    this.dataGridViewTextBoxColumn10, this.dataGridViewTextBoxColumn11, this.dataGridViewTextBoxColumn13, this.dataGridViewTextBoxColumn14,
                    this.Column5, this.Column6, this.Column7, this.dataGridViewTextBoxColumn15 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn16, this.dataGridViewCheckBoxColumn4, this.dataGridViewTextBoxColumn18, this.dataGridViewTextBoxColumn17,
                    this.dataGridViewTextBoxColumn20, this.dataGridViewTextBoxColumn19, this.dataGridViewTextBoxColumn21, this.dataGridViewTextBoxColumn22 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn23, this.dataGridViewCheckBoxColumn5, this.dataGridViewTextBoxColumn24, this.dataGridViewTextBoxColumn25,
                    this.dataGridViewTextBoxColumn26, this.dataGridViewTextBoxColumn27, this.dataGridViewTextBoxColumn28, this.dataGridViewTextBoxColumn29,
                    this.Column8, this.Column13, this.Column14, this.Column9, this.Column10, this.Column27, this.Column11, this.Column28, this.Column12,
                    this.dataGridViewTextBoxColumn30 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn47, this.dataGridViewCheckBoxColumn9, this.dataGridViewTextBoxColumn48, this.dataGridViewTextBoxColumn50,
                    this.dataGridViewTextBoxColumn51, this.dataGridViewTextBoxColumn52, this.dataGridViewTextBoxColumn53 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn31, this.dataGridViewCheckBoxColumn6, this.dataGridViewTextBoxColumn35, this.dataGridViewTextBoxColumn33,
                    this.dataGridViewTextBoxColumn34, this.dataGridViewTextBoxColumn39, this.dataGridViewTextBoxColumn38, this.dataGridViewTextBoxColumn41 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn32, this.dataGridViewCheckBoxColumn7, this.dataGridViewTextBoxColumn37, this.dataGridViewTextBoxColumn36,
                    this.dataGridViewTextBoxColumn42, this.dataGridViewTextBoxColumn40, this.dataGridViewTextBoxColumn44 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn43, this.dataGridViewTextBoxColumn46, this.dataGridViewCheckBoxColumn8, this.Column15,
                    this.Column16, this.Column17, this.dataGridViewTextBoxColumn45, this.Column18, this.Column19, this.Column20, this.Column21,
                    this.Column22, this.Column23, this.Column24, this.Column25, this.Column26, this.dataGridViewTextBoxColumn49 },
                new DataGridViewColumn[] { this.colMedidaGBT, this.colInicioGBT, this.Tempo, this.Rmin, this.Rmax, this.colInstrucaoGBT },
                new DataGridViewColumn[] { this.Medida, this.Inicio, this.Metodo, this.Local, this.Tempo1, this.Tempo2, this.Imin, this.Imax, this.Instrução },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn1, this.dataGridViewCheckBoxColumn1, this.TipoIR, this.TempoIR, this.RminIR, this.RmaxIR,
                    this.dataGridViewTextBoxColumn2 },
                new DataGridViewColumn[] { this.dataGridViewTextBoxColumn3, this.dataGridViewCheckBoxColumn2, this.dataGridViewTextBoxColumn5, this.Column1, this.Column2,
                    this.dataGridViewTextBoxColumn7, this.dataGridViewTextBoxColumn6, this.Column4, this.Column3, this.dataGridViewTextBoxColumn8 } };
            string[][] titulos = {
                new string[] { "Nº", "Início", "Tempo (s)", "Tensão (V)", "Tensão inicial (V)", "Tensão final (V)", "Subida (s)", "Descida (s)",
                    "I mín", "I máx", "Frequência (Hz)", "Instrução" },
                new string[] { "Nº", "Início", "Tempo (s)", "Corrente (A)", "R mín", "R máx", "Frequência (Hz)", "Instrução" },
                new string[] { "Nº", "Início", "S1", "S5", "S7", "S9", "S10", "S12", "S13", "DMT1", "DMT2", "Tempo 1 (s)", "Tempo 2 (s)",
                    "CA mín", "CA máx", "CC mín", "CC máx", "Instrução" },
                new string[] { "Nº", "Início", "Tensão (V)", "Tempo (s)", "R mín", "R máx", "Instrução" },
                new string[] { "Nº", "Início", "Tempo (s)", "V mín (V)", "V máx (V)", "I mín", "I máx", "Instrução" },
                new string[] { "Nº", "Início", "Tempo (s)", "Corrente (A)", "R mín", "R máx", "Instrução" },
                new string[] { "Nº", "Tempo (s)", "Início", "Tomada", "V limite", "I limite", "V mín", "V máx", "I mín", "I máx",
                    "Pot. aparente mín", "Pot. aparente máx", "Pot. ativa mín", "Pot. ativa máx", "FP mín", "FP máx", "Instrução" },
                new string[] { "Nº", "Início", "Tempo (s)", "R mín", "R máx", "Instrução" },
                new string[] { "Nº", "Início", "Método", "Local", "Tempo 1 (s)", "Tempo 2 (s)", "I mín", "I máx", "Instrução" },
                new string[] { "Nº", "Início", "Tipo", "Tempo (s)", "R mín", "R máx", "Instrução" },
                new string[] { "Nº", "Início", "Tempo (s)", "Limite tensão (V)", "Limite potência (VA)", "V mín (V)", "V máx (V)",
                    "Potência mínima (VA)", "Potência máxima (VA)", "Instrução" } };
            for (int i = 0; i < abas.Length; i++)
            {
                ((System.ComponentModel.ISupportInitialize)(grades[i])).BeginInit();
                for (int j = 0; j < colunas[i].Length; j++)
                    colunas[i][j].HeaderText = titulos[i][j];
                grades[i].Columns.AddRange(colunas[i]);
                grades[i].AllowUserToAddRows = false;
                grades[i].AllowUserToDeleteRows = false;
                grades[i].ReadOnly = true;
                grades[i].RowHeadersVisible = false;
                grades[i].SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grades[i].MultiSelect = false;
                grades[i].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grades[i].Dock = DockStyle.Fill;
                novas[i].Text = "Nova medida";
                novas[i].Location = new Point(6, 6);
                novas[i].Size = new Size(100, 25);
                acimas[i].Text = "Acima";
                acimas[i].Location = new Point(112, 6);
                acimas[i].Size = new Size(75, 25);
                abaixos[i].Text = "Abaixo";
                abaixos[i].Location = new Point(193, 6);
                abaixos[i].Size = new Size(75, 25);
                abas[i].Padding = new Padding(0, 37, 0, 0);
                abas[i].UseVisualStyleBackColor = true;
                abas[i].Controls.AddRange(new Control[] { grades[i], novas[i], acimas[i], abaixos[i] });
                ((System.ComponentModel.ISupportInitialize)(grades[i])).EndInit();
            }
            this.buttonHGI7000HPNova.Click += new System.EventHandler(this.buttonHGI7000HPNova_Click);
            this.buttonHGI7000HPAcima.Click += new System.EventHandler(this.buttonHGI7000HPAcima_Click);
            this.buttonHGI7000HPAbaixo.Click += new System.EventHandler(this.buttonHGI7000HPAbaixo_Click);
            this.dataGridHGI7000HP.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHGI7000HP_CellDoubleClick);
            this.buttonHGI7000GBNova.Click += new System.EventHandler(this.buttonHGI7000GBNova_Click);
            this.buttonHGI7000GBAcima.Click += new System.EventHandler(this.buttonHGI7000GBAcima_Click);
            this.buttonHGI7000GBAbaixo.Click += new System.EventHandler(this.buttonHGI7000GBAbaixo_Click);
            this.dataGridHGI7000GB.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHGI7000GB_CellDoubleClick);
            this.buttonHGI7000LCNova.Click += new System.EventHandler(this.buttonHGI7000LCNova_Click);
            this.buttonHGI7000LCAcima.Click += new System.EventHandler(this.buttonHGI7000LCAcima_Click);
            this.buttonHGI7000LCAbaixo.Click += new System.EventHandler(this.buttonHGI7000LCAbaixo_Click);
            this.dataGridHGI7000LC.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHGI7000LC_CellDoubleClick);
            this.buttonNovaMedidaHGI7000IR.Click += new System.EventHandler(this.buttonNovaMedidaHGI7000IR_Click);
            this.buttonAcimaHGI7000IR.Click += new System.EventHandler(this.buttonAcimaHGI7000IR_Click);
            this.buttonAbaixoHGI7000IR.Click += new System.EventHandler(this.buttonAbaixoHGI7000IR_Click);
            this.dataGridHGI7000IR.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHGI7000IR_CellDoubleClick);
            this.buttonHG371HPNova.Click += new System.EventHandler(this.buttonHG371HPNova_Click);
            this.buttonHG371HPAcima.Click += new System.EventHandler(this.buttonHG371HPAcima_Click);
            this.buttonHG371HPAbaixo.Click += new System.EventHandler(this.buttonHG371HPAbaixo_Click);
            this.dataGridHG371HP.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHG371HP_CellDoubleClick);
            this.buttonHG371GBNova.Click += new System.EventHandler(this.buttonHG371GBNova_Click);
            this.buttonHG371GBAcima.Click += new System.EventHandler(this.buttonHG371GBAcima_Click);
            this.buttonHG371GBAbaixo.Click += new System.EventHandler(this.buttonHG371GBAbaixo_Click);
            this.dataGridHG371GB.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHG371GB_CellDoubleClick);
            this.buttonHG371TFNova.Click += new System.EventHandler(this.buttonHG371TFNova_Click);
            this.buttonHG371TFAcima.Click += new System.EventHandler(this.buttonHG371TFAcima_Click);
            this.buttonHG371TFAbaixo.Click += new System.EventHandler(this.buttonHG371TFAbaixo_Click);
            this.dataGridHG371TF.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridHG371TF_CellDoubleClick);
            this.buttonNovaMedidaGB.Click += new System.EventHandler(this.buttonNovaMedidaGB_Click);
            this.buttonAcimaGB.Click += new System.EventHandler(this.buttonAcimaGB_Click);
            this.buttonAbaixoGB.Click += new System.EventHandler(this.buttonAbaixoGB_Click);
            this.dataGridGB.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridGB_CellDoubleClick);
            this.buttonNovaMedidaLC.Click += new System.EventHandler(this.buttonNovaMedidaLC_Click);
            this.buttonAcimaLC.Click += new System.EventHandler(this.buttonAcimaLC_Click);
            this.buttonAbaixoLC.Click += new System.EventHandler(this.buttonAbaixoLC_Click);
            this.dataGridLC.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridLC_CellDoubleClick);
            this.buttonNovaMedidaIR.Click += new System.EventHandler(this.buttonNovaMedidaIR_Click);
            this.buttonAcimaIR.Click += new System.EventHandler(this.buttonAcimaIR_Click);
            this.buttonAbaixoIR.Click += new System.EventHandler(this.buttonAbaixoIR_Click);
            this.dataGridIR.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridIR_CellDoubleClick);
            this.buttonNovaMedidaTF.Click += new System.EventHandler(this.buttonNovaMedidaTF_Click);
            this.buttonAcimaTF.Click += new System.EventHandler(this.buttonAcimaTF_Click);
            this.buttonAbaixoTF.Click += new System.EventHandler(this.buttonAbaixoTF_Click);
            this.dataGridTF.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridTF_CellDoubleClick);
            // 
            // tabPageHGI7000LC: tensões de alimentação
            // 
            ((System.ComponentModel.ISupportInitialize)(this.numericHGI7000LCAlimMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHGI7000LCAlimMin)).BeginInit();
            this.tabPageHGI7000LC.Padding = new Padding(0, 70, 0, 0);
            this.label13.Text = "Alimentação máxima (V):";
            this.label13.Location = new Point(6, 42);
            this.label13.AutoSize = true;
            this.numericHGI7000LCAlimMax.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericHGI7000LCAlimMax.Value = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericHGI7000LCAlimMax.Location = new Point(160, 40);
            this.numericHGI7000LCAlimMax.Size = new Size(70, 20);
            this.label14.Text = "Alimentação mínima (V):";
            this.label14.Location = new Point(240, 42);
            this.label14.AutoSize = true;
            this.numericHGI7000LCAlimMin.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericHGI7000LCAlimMin.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericHGI7000LCAlimMin.Location = new Point(394, 40);
            this.numericHGI7000LCAlimMin.Size = new Size(70, 20);
            this.tabPageHGI7000LC.Controls.Add(this.label13);
            this.tabPageHGI7000LC.Controls.Add(this.numericHGI7000LCAlimMax);
            this.tabPageHGI7000LC.Controls.Add(this.label14);
            this.tabPageHGI7000LC.Controls.Add(this.numericHGI7000LCAlimMin);
            ((System.ComponentModel.ISupportInitialize)(this.numericHGI7000LCAlimMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHGI7000LCAlimMin)).EndInit();
            // 
            // tabLGI2000TF: forma de controle
            // 
            this.tabLGI2000TF.Padding = new Padding(0, 70, 0, 0);
            this.label1.Text = "Forma de controle:";
            this.label1.Location = new Point(6, 42);
            this.label1.AutoSize = true;
            this.radioButtonTFPotencia.Location = new Point(130, 40);
            this.radioButtonTFPotencia.Text = "Potência";
            this.radioButtonTFPotencia.AutoSize = true;
            this.radioButtonTFPotencia.Checked = true;
            this.radioButtonTFPotencia.CheckedChanged += new System.EventHandler(this.radioButtonTFPotencia_Corrente_CheckedChanged);
            this.radioButtonTFCorrente.Location = new Point(230, 40);
            this.radioButtonTFCorrente.Text = "Corrente";
            this.radioButtonTFCorrente.AutoSize = true;
            this.tabLGI2000TF.Controls.Add(this.label1);
            this.tabLGI2000TF.Controls.Add(this.radioButtonTFPotencia);
            this.tabLGI2000TF.Controls.Add(this.radioButtonTFCorrente);
            // 
            // tabPage3: opções dos resultados
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.AutoScroll = true;
            this.groupBox7.Text = "Gravação dos resultados";
            this.groupBox7.Location = new Point(8, 8);
            this.groupBox7.Size = new Size(600, 150);
            this.tableLayoutPanel1.Location = new Point(12, 20);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 2;
            RadioButton[] formatos = { this.radioButtonTXT, this.radioButtonPDF, this.radioButtonCSV, this.radioButtonTXTUnico, this.radioButtonCSVUnico, this.radioButtonExcel };
            string[] nomesFormatos = { "TXT", "PDF", "CSV", "TXT (arquivo único)", "CSV (arquivo único)", "Excel" };
            for (int i = 0; i < formatos.Length; i++)
            {
                formatos[i].Text = nomesFormatos[i];
                formatos[i].AutoSize = true;
                formatos[i].CheckedChanged += new System.EventHandler(this.radioButtons_CheckedChanged);
                this.tableLayoutPanel1.Controls.Add(formatos[i], i % 3, i / 3);
            }
            this.radioButtonTXT.Checked = true;
            this.label24.Text = "Diretório:";
            this.label24.Location = new Point(12, 83);
            this.label24.AutoSize = true;
            this.textDiretorioResultados.Location = new Point(80, 80);
            this.textDiretorioResultados.Size = new Size(420, 20);
            this.btnProcurarDiretorio.Location = new Point(506, 78);
            this.btnProcurarDiretorio.Text = "...";
            this.btnProcurarDiretorio.Size = new Size(30, 23);
            this.btnProcurarDiretorio.Click += new System.EventHandler(this.btnProcurarDiretorio_Click);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.textDiretorioResultados);
            this.groupBox7.Controls.Add(this.btnProcurarDiretorio);
            this.label23.Text = "Arquivo:";
            this.label23.Location = new Point(12, 115);
            this.label23.AutoSize = true;
            this.textArquivoResultados.Location = new Point(80, 112);
            this.textArquivoResultados.Size = new Size(420, 20);
            this.textArquivoResultados.Enabled = false;
            this.btnProcurarArquivo.Location = new Point(506, 110);
            this.btnProcurarArquivo.Text = "...";
            this.btnProcurarArquivo.Size = new Size(30, 23);
            this.btnProcurarArquivo.Enabled = false;
            this.btnProcurarArquivo.Click += new System.EventHandler(this.btnProcurarArquivo_Click);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.textArquivoResultados);
            this.groupBox7.Controls.Add(this.btnProcurarArquivo);
            this.groupBox7.Controls.Add(this.tableLayoutPanel1);
            this.groupBox8.Text = "PDF";
            this.groupBox8.Location = new Point(8, 166);
            this.groupBox8.Size = new Size(296, 125);
            CheckBox[] opcoesPDF = { this.checkBoxMostraConfig, this.checkBoxPDFMostraInstru, this.checkBoxPDFResponsavel, this.checkBoxPDFImprime };
            string[] nomesPDF = { "Mostrar as configurações", "Mostrar as instruções", "Mostrar o responsável", "Imprimir" };
            for (int i = 0; i < opcoesPDF.Length; i++)
            {
                opcoesPDF[i].Text = nomesPDF[i];
                opcoesPDF[i].Location = new Point(12, 22 + 24 * i);
                opcoesPDF[i].AutoSize = true;
                opcoesPDF[i].Enabled = false;
                this.groupBox8.Controls.Add(opcoesPDF[i]);
            }
            this.groupBox9.Text = "Nome do arquivo";
            this.groupBox9.Location = new Point(312, 166);
            this.groupBox9.Size = new Size(296, 125);
            this.checkBoxTipoNome.Text = "Incluir o modelo";
            this.checkBoxTipoNome.Location = new Point(12, 22);
            this.checkBoxTipoNome.AutoSize = true;
            this.checkBoxDataHoraNome.Text = "Incluir data e hora";
            this.checkBoxDataHoraNome.Location = new Point(12, 46);
            this.checkBoxDataHoraNome.AutoSize = true;
            this.groupBox9.Controls.AddRange(new Control[] { this.checkBoxTipoNome, this.checkBoxDataHoraNome });
            this.groupBox6.Text = "Excel";
            this.groupBox6.Location = new Point(8, 299);
            this.groupBox6.Size = new Size(600, 120);
            this.label2.Text = "Modelo:";
            this.label2.Location = new Point(12, 25);
            this.label2.AutoSize = true;
            this.textBoxModeloExcel.Location = new Point(90, 22);
            this.textBoxModeloExcel.Size = new Size(410, 20);
            this.textBoxModeloExcel.Enabled = false;
            this.buttonModeloExcel.Location = new Point(506, 20);
            this.buttonModeloExcel.Text = "...";
            this.buttonModeloExcel.Size = new Size(30, 23);
            this.buttonModeloExcel.Enabled = false;
            this.buttonModeloExcel.Click += new System.EventHandler(this.buttonModeloExcel_Click);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.textBoxModeloExcel);
            this.groupBox6.Controls.Add(this.buttonModeloExcel);
            this.checkBoxExcelAbre.Text = "Abrir o arquivo";
            this.checkBoxExcelAbre.Location = new Point(15, 55);
            this.checkBoxExcelAbre.AutoSize = true;
            this.checkBoxExcelAbre.Enabled = false;
            this.checkBoxExcelConvertePDF.Text = "Converter para PDF";
            this.checkBoxExcelConvertePDF.Location = new Point(200, 55);
            this.checkBoxExcelConvertePDF.AutoSize = true;
            this.checkBoxExcelConvertePDF.Enabled = false;
            this.label3.Text = "Impressora:";
            this.label3.Location = new Point(12, 87);
            this.label3.AutoSize = true;
            this.comboBoxExcelImprimir.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxExcelImprimir.Items.AddRange(new object[] { "Não imprime" });
            this.comboBoxExcelImprimir.SelectedIndex = 0;
            this.comboBoxExcelImprimir.Location = new Point(90, 84);
            this.comboBoxExcelImprimir.Size = new Size(300, 21);
            this.comboBoxExcelImprimir.Enabled = false;
            this.groupBox6.Controls.Add(this.label3);
            this.groupBox6.Controls.Add(this.comboBoxExcelImprimir);
            this.groupBox6.Controls.AddRange(new Control[] { this.checkBoxExcelAbre, this.checkBoxExcelConvertePDF });
            this.panel1.Controls.AddRange(new Control[] { this.groupBox7, this.groupBox8, this.groupBox9, this.groupBox6 });
            this.tabPage3.Controls.Add(this.panel1);
            // 
            // buttonClonar e os TableLayoutPanel 2 a 7, HGI7000LC e HGI7000GB: declarados, sem uso no código
            // 
            this.buttonClonar.Text = "Clonar";
            // 
            // Form1
            // 
            this.ClientSize = new Size(980, 660);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Text = "Editor";
            this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

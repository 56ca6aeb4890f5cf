/*
 * Loads a saved test configuration from an XML file into the editor form. The tester code selects
 * one radio button, and the general nodes fill text boxes and check boxes. Only the measurement
 * sections that belong to that tester are then read, and the matching grids are refreshed. The
 * form's fields are the controls this loading writes into. nomeArquivoEditado, the Save menu item
 * and the window title record which file is being edited. Every read sits inside one try block, so
 * a missing required node or an unparsable value stops the load and shows an error box instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using System.Xml;


namespace editor
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Full path of the file most recently loaded with success by carregarArquivoXML. It is
        /// assigned only after every read in that method has finished, so a failed load leaves the
        /// previous path in place.
        /// </summary>
        private string nomeArquivoEditado;

        /// <summary>
        /// Designer-created controls follow. carregarArquivoXML writes into the tester radio
        /// buttons, the general group's text boxes and check boxes, and the Save menu item. It does
        /// not fill the grids directly; it calls the atualizaDataGrid methods for them.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arquivoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem carregarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salvarComoToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox checkBoxPDFImprime;
        private System.Windows.Forms.CheckBox checkBoxPDFMostraInstru;
        private System.Windows.Forms.CheckBox checkBoxMostraConfig;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButtonCSVUnico;
        private System.Windows.Forms.RadioButton radioButtonCSV;
        public System.Windows.Forms.TextBox textArquivoResultados;
        private System.Windows.Forms.RadioButton radioButtonPDF;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.RadioButton radioButtonTXTUnico;
        private System.Windows.Forms.Button btnProcurarArquivo;
        public System.Windows.Forms.TextBox textDiretorioResultados;
        private System.Windows.Forms.RadioButton radioButtonTXT;
        private System.Windows.Forms.Button btnProcurarDiretorio;
        private System.Windows.Forms.TabPage tabLGI2000TF;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonTFPotencia;
        private System.Windows.Forms.RadioButton radioButtonTFCorrente;
        private System.Windows.Forms.Button buttonAbaixoTF;
        private System.Windows.Forms.Button buttonAcimaTF;
        private System.Windows.Forms.Button buttonNovaMedidaTF;
        public System.Windows.Forms.DataGridView dataGridTF;
        private System.Windows.Forms.TabPage tabLGI2000IR;
        private System.Windows.Forms.Button buttonAbaixoIR;
        private System.Windows.Forms.Button buttonAcimaIR;
        private System.Windows.Forms.Button buttonNovaMedidaIR;
        public System.Windows.Forms.DataGridView dataGridIR;
        private System.Windows.Forms.TabPage tabLGI2000LC;
        private System.Windows.Forms.Button buttonAbaixoLC;
        private System.Windows.Forms.Button buttonAcimaLC;
        private System.Windows.Forms.Button buttonNovaMedidaLC;
        private System.Windows.Forms.DataGridView dataGridLC;
        private System.Windows.Forms.TabPage tabLGI2000GB;
        private System.Windows.Forms.Button buttonAbaixoGB;
        private System.Windows.Forms.Button buttonAcimaGB;
        private System.Windows.Forms.Button buttonNovaMedidaGB;
        public System.Windows.Forms.DataGridView dataGridGB;
        private System.Windows.Forms.TabPage tabOrdem;
        private System.Windows.Forms.GroupBox groupBoxOrdem;
        public System.Windows.Forms.ComboBox comboBoxOrdem4;
        public System.Windows.Forms.ComboBox comboBoxOrdem3;
        public System.Windows.Forms.ComboBox comboBoxOrdem2;
        public System.Windows.Forms.ComboBox comboBoxOrdem1;
        private System.Windows.Forms.Label labelOrdem4;
        private System.Windows.Forms.Label labelOrdem3;
        private System.Windows.Forms.Label labelOrdem2;
        private System.Windows.Forms.Label labelOrdem1;
        private System.Windows.Forms.Button buttonAssistente;
        private System.Windows.Forms.GroupBox groupBoxConfigGerais;
        private System.Windows.Forms.CheckBox checkBoxAbrirIDAuto;
        private System.Windows.Forms.CheckBox checkBoxRefazerReprovadas;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.RadioButton radioButtonRedeCAD;
        public System.Windows.Forms.RadioButton radioButtonRedeCND;
        public System.Windows.Forms.RadioButton radioButtonRedeEIP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxReferencia;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.RadioButton radioButtonClasseProtBat;
        public System.Windows.Forms.RadioButton radioButtonClasseProtII;
        public System.Windows.Forms.RadioButton radioButtonClasseProtI;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButtonPACF;
        public System.Windows.Forms.RadioButton radioButtonPABF;
        public System.Windows.Forms.RadioButton radioButtonPAB;
        public System.Windows.Forms.RadioButton radioButtonPA0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxTipo;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageHGI7000HP;
        private System.Windows.Forms.Button buttonHGI7000HPAbaixo;
        private System.Windows.Forms.Button buttonHGI7000HPAcima;
        private System.Windows.Forms.Button buttonHGI7000HPNova;
        private System.Windows.Forms.DataGridView dataGridHGI7000HP;
        private System.Windows.Forms.TabPage tabPageHGI7000GB;
        private System.Windows.Forms.Button buttonHGI7000GBAbaixo;
        private System.Windows.Forms.Button buttonHGI7000GBAcima;
        private System.Windows.Forms.Button buttonHGI7000GBNova;
        public System.Windows.Forms.DataGridView dataGridHGI7000GB;
        private System.Windows.Forms.TabPage tabPageHGI7000LC;
        private System.Windows.Forms.Button buttonHGI7000LCAbaixo;
        private System.Windows.Forms.Button buttonHGI7000LCAcima;
        private System.Windows.Forms.Button buttonHGI7000LCNova;
        private System.Windows.Forms.DataGridView dataGridHGI7000LC;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Tester choices. carregarArquivoXML checks exactly one of these for a tester code that
        /// matches a Testador constant, and none for a code that matches no constant.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonTestadorLGI2000;
        private System.Windows.Forms.RadioButton radioButtonTestadorHG371TF371;
        private System.Windows.Forms.RadioButton radioButtonTestadorHG371;
        private System.Windows.Forms.RadioButton radioButtonTestadorLCT7300;
        private System.Windows.Forms.RadioButton radioButtonTestadorGBT7200;
        private System.Windows.Forms.RadioButton radioButtonTestadorHP7100;
        private System.Windows.Forms.RadioButton radioButtonTestadorHGI7000;
        private System.Windows.Forms.TabPage tabPageHG371HP;
        private System.Windows.Forms.Button buttonHG371HPAbaixo;
        private System.Windows.Forms.Button buttonHG371HPAcima;
        private System.Windows.Forms.Button buttonHG371HPNova;
        private System.Windows.Forms.DataGridView dataGridHG371HP;
        private System.Windows.Forms.TabPage tabPageHG371GB;
        private System.Windows.Forms.TabPage tabPageHG371TF;
        private System.Windows.Forms.Button buttonHG371GBAbaixo;
        private System.Windows.Forms.Button buttonHG371GBAcima;
        private System.Windows.Forms.Button buttonHG371GBNova;
        public System.Windows.Forms.DataGridView dataGridHG371GB;
        private System.Windows.Forms.Button buttonHG371TFAbaixo;
        private System.Windows.Forms.Button buttonHG371TFAcima;
        private System.Windows.Forms.Button buttonHG371TFNova;
        public System.Windows.Forms.DataGridView dataGridHG371TF;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericHGI7000LCAlimMax;
        private System.Windows.Forms.NumericUpDown numericHGI7000LCAlimMin;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonExcel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBoxModeloExcel;
        private System.Windows.Forms.Button buttonModeloExcel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox checkBoxExcelConvertePDF;
        private System.Windows.Forms.CheckBox checkBoxExcelAbre;
        
        /// <summary>
        /// Column objects of the measurement grids; the loading method below never refers to them
        /// by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colMedidaGBT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInicioGBT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tempo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rmax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInstrucaoGBT;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn TipoIR;
        private DataGridViewTextBoxColumn TempoIR;
        private DataGridViewTextBoxColumn RminIR;
        private DataGridViewTextBoxColumn RmaxIR;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn Medida;
        private DataGridViewCheckBoxColumn Inicio;
        private DataGridViewTextBoxColumn Metodo;
        private DataGridViewTextBoxColumn Local;
        private DataGridViewTextBoxColumn Tempo1;
        private DataGridViewTextBoxColumn Tempo2;
        private DataGridViewTextBoxColumn Imin;
        private DataGridViewTextBoxColumn Imax;
        private DataGridViewTextBoxColumn Instrução;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column27;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column28;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private CheckBox checkBoxPDFResponsavel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private ComboBox comboBoxExcelImprimir;
        private Label label3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn Column15;
        private DataGridViewTextBoxColumn Column16;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn Column18;
        private DataGridViewTextBoxColumn Column19;
        private DataGridViewTextBoxColumn Column20;
        private DataGridViewTextBoxColumn Column21;
        private DataGridViewTextBoxColumn Column22;
        private DataGridViewTextBoxColumn Column23;
        private DataGridViewTextBoxColumn Column24;
        private DataGridViewTextBoxColumn Column25;
        private DataGridViewTextBoxColumn Column26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private Button buttonClonar;
        private TableLayoutPanel tableLayoutPanelHGI7000LC;
        private TableLayoutPanel tableLayoutPaneHGI7000GB;
        private TableLayoutPanel tableLayoutPanel7;
        private TabPage tabPageHGI7000IR;
        private Button buttonAbaixoHGI7000IR;
        private Button buttonAcimaHGI7000IR;
        private Button buttonNovaMedidaHGI7000IR;
        public DataGridView dataGridHGI7000IR;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        /// <summary>
        /// Read from the file only for Testador.HGI7000 and Testador.HP7100. For those two testers
        /// it decides whether the IR section is loaded; for other testers the loader leaves its
        /// state as it was.
        /// </summary>
        private CheckBox checkBoxModuloIR;
        private GroupBox groupBox9;
        private CheckBox checkBoxDataHoraNome;
        private CheckBox checkBoxTipoNome;


        /// <summary>
        /// Carrega todos os dados do arquivo XML
        /// </summary>
        /// <param name="nome">Diretorio + Nome do arquivo</param>
        private void carregarArquivoXML(string nome)
        {
            // One try covers the whole load. Control changes made before a failing read are not
            // undone. A file that breaks halfway leaves the form showing a mix of old and new
            // values, while the title and the Save target still refer to the previous file.
            try
            {
                // Load reads the whole file. A missing file, an access error or malformed XML
                // throws here and is reported by the catch below, before any control is touched.
                XmlDocument config = new XmlDocument();
                config.Load(nome);
                XmlNodeList nodes;
                String valor;

                // Marca a caixa correta de tipo de equipamento
                byte tipoEquipamento = Convert.ToByte(config.SelectNodes("/configEnsaio/geral/testador")[0].InnerText);
                // The tester code was parsed with Convert.ToByte. A missing node makes the [0]
                // index yield null and InnerText throw; text such as "abc" throws FormatException
                // and "300" throws OverflowException; each of these ends in the catch. A code
                // equal to none of the constants checks no radio button, and the rest of the load
                // still runs.
                if      (tipoEquipamento == Testador.HGI7000) { radioButtonTestadorHGI7000.Checked = true; }
                else if (tipoEquipamento == Testador.HP7100) { radioButtonTestadorHP7100.Checked = true; }
                else if (tipoEquipamento == Testador.GBT7200) { radioButtonTestadorGBT7200.Checked = true; }
                else if (tipoEquipamento == Testador.LCT7300) { radioButtonTestadorLCT7300.Checked = true; }
                else if (tipoEquipamento == Testador.HG371) { radioButtonTestadorHG371.Checked = true; }
                else if (tipoEquipamento == Testador.HG371TF371) { radioButtonTestadorHG371TF371.Checked = true; }
                else if (tipoEquipamento == Testador.LGI2000) { radioButtonTestadorLGI2000.Checked = true; }

                // This must run before the tester branches below, because they read
                // checkBoxModuloIR.Checked to decide whether to load the IR section. If it ran
                // later, that decision would use the value left over from a previously loaded
                // file.
                if (tipoEquipamento == Testador.HGI7000 || tipoEquipamento == Testador.HP7100)
                    checkBoxModuloIR.Checked = Utils.XMLextraiBool(config, "/configEnsaio/geral/hgiIR", 0, false);

                // modelo is required for every tester. If the node is absent, the indexer returns
                // null and the InnerText access throws, which aborts the load.
                textBoxTipo.Text = config.SelectNodes("/configEnsaio/geral/modelo")[0].InnerText;
                // referencia, unlike modelo, is optional. Count is checked first, and an absent
                // node clears the box rather than keeping the previous file's text.
                nodes = config.SelectNodes("/configEnsaio/geral/referencia");
                if (nodes.Count > 0) textBoxReferencia.Text = nodes[0].InnerText;
                else textBoxReferencia.Text = "";
                // Convert.ToBoolean accepts only true or false, in any letter case and ignoring
                // surrounding spaces. "1", "yes" or an empty element throws FormatException, which
                // ends the load in the catch.
                checkBoxRefazerReprovadas.Checked = Convert.ToBoolean(config.SelectNodes("/configEnsaio/geral/refazReprovadas")[0].InnerText);
                // Same parsing rules as refazReprovadas above; both nodes are required regardless
                // of the tester.
                checkBoxAbrirIDAuto.Checked = Convert.ToBoolean(config.SelectNodes("/configEnsaio/geral/abrirIDAuto")[0].InnerText);

                // Carrega a configuração dos resultados
                carregaResultadosXML(config);
                
                // LGI2000
                if (tipoEquipamento == Testador.LGI2000)
                {
                    // valor is reused for three different nodes: tipoPA, ClasseProt and Rede.
                    // These three nodes are required only when the tester is 105. A value that
                    // matches none of the listed strings leaves the current selection of that
                    // group unchanged. The comparison is exact and case-sensitive, so "bf" does
                    // not select BF.
                    valor = config.SelectNodes("/configEnsaio/geral/tipoPA")[0].InnerText;
                    // These are separate ifs, not an else-if chain, but the strings differ, so at
                    // most one can match; for "BF" only the second fires.
                    if (valor == "B") { radioButtonPAB.Checked = true; }
                    if (valor == "BF") { radioButtonPABF.Checked = true; }
                    if (valor == "CF") { radioButtonPACF.Checked = true; }
                    if (valor == "0") { radioButtonPA0.Checked = true; }
                    // XPath matches element names case-sensitively. The element must be spelled
                    // ClasseProt, with capital C and P, or the [0] access yields null and the load
                    // fails.
                    valor = config.SelectNodes("/configEnsaio/geral/ClasseProt")[0].InnerText;
                    if (valor == "I") { radioButtonClasseProtI.Checked = true; }
                    if (valor == "II") { radioButtonClasseProtII.Checked = true; }
                    if (valor == "BAT") { radioButtonClasseProtBat.Checked = true; }
                    // Rede follows the same rules as the two nodes before it: it is required for
                    // this tester, the match is exact, and an unmatched value keeps the previous
                    // network selection.
                    valor = config.SelectNodes("/configEnsaio/geral/Rede")[0].InnerText;
                    if (valor == "EIP") { radioButtonRedeEIP.Checked = true; }
                    if (valor == "CND") { radioButtonRedeCND.Checked = true; }
                    if (valor == "CAD") { radioButtonRedeCAD.Checked = true; }
                }


                // Carrega dados do XML
                if (tipoEquipamento == Testador.HGI7000)
                {
                    // Each branch first reads the sections its tester uses and then refreshes the
                    // corresponding grids; keep every load ahead of its refresh when adding a
                    // section. Sections that belong to other testers are not touched by this
                    // method, so grids on their tabs keep whatever they held before.
                    carregaHGI7000HPXML(config);
                    carregaHGI7000GBXML(config);
                    carregaHGI7000LCXML(config);
                    atualizaDataGridHGI7000HP();
                    atualizaDataGridHGI7000GB();
                    atualizaDataGridHGI7000LC();
                    // The IR section is read only when the flag taken from hgiIR is set. With it
                    // unset, neither the IR load nor the IR grid refresh runs here.
                    if (checkBoxModuloIR.Checked)
                    {
                        carregaHGI7000IRXML(config);
                        atualizaDataGridHGI7000IR();
                    }
                }
                else if (tipoEquipamento == Testador.HP7100)
                {
                    // Reuses the HGI7000 loaders, reading only the HP section and, depending on
                    // the IR flag, the IR section.
                    carregaHGI7000HPXML(config);
                    atualizaDataGridHGI7000HP();
                    if (checkBoxModuloIR.Checked)
                    {
                        carregaHGI7000IRXML(config);
                        atualizaDataGridHGI7000IR();
                    }
                }
                else if (tipoEquipamento == Testador.GBT7200)
                {
                    // Reads only the GB section, through the HGI7000 GB loader and grid.
                    carregaHGI7000GBXML(config);
                    atualizaDataGridHGI7000GB();
                }
                else if (tipoEquipamento == Testador.LCT7300)
                {
                    // Reads only the LC section, through the HGI7000 LC loader and grid.
                    carregaHGI7000LCXML(config);
                    atualizaDataGridHGI7000LC();
                }
                else if (tipoEquipamento == Testador.HG371)
                {
                    // Reads the HG371 HP and GB sections. The TF section is read only for
                    // Testador.HG371TF371 in the next branch.
                    carregaHG371HPXML(config);
                    carregaHG371GBXML(config);
                    atualizaDataGridHG371HP();
                    atualizaDataGridHG371GB();
                }
                else if (tipoEquipamento == Testador.HG371TF371)
                {
                    // Same two sections as Testador.HG371, plus the TF section and its grid.
                    carregaHG371HPXML(config);
                    carregaHG371GBXML(config);
                    carregaHG371TFXML(config);
                    atualizaDataGridHG371HP();
                    atualizaDataGridHG371GB();
                    atualizaDataGridHG371TF();
                }
                else if (tipoEquipamento == Testador.LGI2000)
                {
                    // Reads four sections through the LGI2000 loaders; the grid refresh methods
                    // used for them carry no tester prefix in their names.
                    carregaLGI2000GBXML(config);
                    carregaLGI2000LCXML(config);
                    carregaLGI2000IRXML(config);
                    carregaLGI2000TFXML(config);
                    atualizaDataGridGB();
                    atualizaDataGridLC();
                    atualizaDataGridIR();
                    atualizaDataGridTF();
                }


                // These three steps run only when every read above has succeeded: Save becomes
                // available, later saves target this path, and the title shows it. A file whose
                // tester code matches no branch also reaches here, provided its general nodes are
                // readable.
                salvarToolStripMenuItem.Enabled = true;
                // Stored exactly as passed in, without any change to the path.
                nomeArquivoEditado = nome;
                // Shows the same path in the window title, so the title and the Save target stay
                // in step after each successful load.
                this.Text = "Editor - " + nome;
            }
            catch (Exception)
            {
                // Any exception ends here: a missing file, malformed XML, an absent required node
                // and an unparsable value all produce this same message naming the path. The
                // method then returns normally, so the caller gets no sign of the failure.
                MessageBox.Show("Não foi possível ler o arquivo: " + nome,
                "Erro de leitura",
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand);
            }
        }


    }
}

/*
 * Windows Forms editor for one test configuration held in the ensaio object. At startup it reads a
 * permission level from rsc/p, hooks every option control to a shared dirty flag, and loads a file
 * named on the command line. Loading and saving go through carregarArquivoXML and salvaEnsaioXML,
 * with nomeArquivoEditado remembering the target path. Each atualizaDataGrid method rebuilds one
 * grid from one measurement list, so ensaio must be filled before they run. The new buttons and
 * double-clicks open modal measurement forms that receive this form, a row index and a flag.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The single in-memory configuration that every grid is rebuilt from. It is public, and
        /// each measurement form is handed this form instance.
        /// </summary>
        public Ensaio ensaio = new Ensaio();
        /// <summary>
        /// Whatever this holds is written as one line to rsc/tmp when the form closes; a null value
        /// writes an empty line.
        /// </summary>
        private string nomeArquivoSalvo = null;
        /// <summary>
        /// Dirty flag. It is set by controlChanged, cleared after a load or a save, and checked on
        /// closing to decide whether to offer a save.
        /// </summary>
        public bool controlModificado = false;
        int comboBoxOrdemIndexUltimo=0;
        private System.ComponentModel.IContainer components = null;
        
        public Form1()
        {
            InitializeComponent();
            
            // Only the first line of rsc/p is read. A value above 1 shows an error and ends the
            // process. Any exception is swallowed and startup continues, such as a missing file,
            // non-numeric text or a number over 255. An empty file makes ReadLine return null,
            // which Convert.ToByte turns into 0, so it is accepted.
            try
            {
                using (StreamReader sr = new StreamReader("rsc/p"))
                {
                    Byte p1 = Convert.ToByte(sr.ReadLine());
                    if (p1 > 1)
                    {
                        MessageBox.Show("As permissões configuradas não permitem a configuação de ensaios.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Environment.Exit(0);
                    }
                }
            }

            catch (Exception ex)
            {
                
            }
            // These default selections are set before the handlers below are attached, so they do
            // not raise controlChanged and do not mark the form as modified.
            comboBoxOrdem1.SelectedIndex = 0;
            comboBoxOrdem2.SelectedIndex = 0;
            comboBoxOrdem3.SelectedIndex = 0;
            comboBoxOrdem4.SelectedIndex = 0;

            // From here on, any edit to one of these controls sets controlModificado. A control
            // left out of this list does not make the close prompt appear.
            comboBoxOrdem1.SelectedIndexChanged += new EventHandler(this.controlChanged);
            comboBoxOrdem2.SelectedIndexChanged += new EventHandler(this.controlChanged);
            comboBoxOrdem3.SelectedIndexChanged += new EventHandler(this.controlChanged);
            comboBoxOrdem4.SelectedIndexChanged += new EventHandler(this.controlChanged);
            textBoxTipo.TextChanged += new EventHandler(this.controlChanged);
            textBoxReferencia.TextChanged += new EventHandler(this.controlChanged);
            checkBoxRefazerReprovadas.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxAbrirIDAuto.CheckedChanged += new EventHandler(this.controlChanged);
            radioButtonTXT.CheckedChanged += new EventHandler(this.controlChanged);
            radioButtonPDF.CheckedChanged += new EventHandler(this.controlChanged);
            radioButtonCSV.CheckedChanged += new EventHandler(this.controlChanged);
            radioButtonExcel.CheckedChanged += new EventHandler(this.controlChanged);
            textDiretorioResultados.TextChanged += new EventHandler(this.controlChanged);
            textBoxModeloExcel.TextChanged += new EventHandler(this.controlChanged);
            radioButtonTXTUnico.CheckedChanged += new EventHandler(this.controlChanged);
            radioButtonCSVUnico.CheckedChanged += new EventHandler(this.controlChanged);
            textArquivoResultados.TextChanged += new EventHandler(this.controlChanged);
            checkBoxMostraConfig.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxPDFImprime.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxPDFMostraInstru.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxPDFResponsavel.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxExcelAbre.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxExcelConvertePDF.CheckedChanged += new EventHandler(this.controlChanged);
            comboBoxExcelImprimir.SelectedIndexChanged += new EventHandler(this.controlChanged);
            checkBoxDataHoraNome.CheckedChanged += new EventHandler(this.controlChanged);
            checkBoxTipoNome.CheckedChanged += new EventHandler(this.controlChanged);
            
            // The installed printers are appended to the print combo after its designer items.
            // "Não imprime" is then selected, and that entry must already be in the list.
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    comboBoxExcelImprimir.Items.Add(printer);
                comboBoxExcelImprimir.SelectedItem = "Não imprime";

            // Element 0 of GetCommandLineArgs is the program itself, so a count above 1 means a
            // path was passed. That file is loaded and the four LGI2000 grids are refreshed. With
            // no argument, the HGI7000 tester is preselected instead.
            if (Environment.GetCommandLineArgs().Count() > 1)
            {
                carregarArquivoXML(Environment.GetCommandLineArgs()[1]);
                atualizaDataGridGB();
                atualizaDataGridLC();
                atualizaDataGridIR();
                atualizaDataGridTF();
            }
            else
            {
                radioButtonTestadorHGI7000.Checked = true;
            }
        }
        private void carregarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Arquivos de ensaios|*.ens";
            dialog.Title = "Selecione o ensaio";
            // Starts in an "ensaios" folder beside the parent of the working directory. For
            // example, a working directory of C:\app\bin gives C:\app\ensaios, not the
            // C:\app\bin\ensaios used by Salvar como.
            dialog.InitialDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Directory.GetCurrentDirectory()), "ensaios");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                carregarArquivoXML(dialog.FileName);
                
                // Cleared after the load so that the freshly loaded configuration counts as
                // unmodified.
                controlModificado = false;
                atualizaDataGridGB();
                atualizaDataGridLC();
                atualizaDataGridIR();
                atualizaDataGridTF();
            }
        }
        private void salvarComoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Arquivos de ensaios|*.ens";
            dialog.Title = "Selecione o ensaio";
            // The starting folder is "ensaios" directly under the current working directory.
            dialog.InitialDirectory = Directory.GetCurrentDirectory() + "\\ensaios";
            if (dialog.ShowDialog() == DialogResult.OK)
            {

                // The file is written first. Only then is the path stored, so Salvar and the close
                // prompt write to this file from now on.
                salvaEnsaioXML(dialog.FileName);
                nomeArquivoEditado = dialog.FileName;
                controlModificado = false;

            }
        }
        /// <summary>
        /// Saves to whatever nomeArquivoEditado currently holds, with no dialog and no check that a
        /// path was ever chosen.
        /// </summary>
        private void salvarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            salvaEnsaioXML(nomeArquivoEditado);
            controlModificado = false;
        }
        private void Form1_FormClosing(object sender, EventArgs e) 
        {
            // The prompt appears only when some wired control changed since the last load or save.
            // Answering No, or cancelling the dialog, still lets the form close, because this
            // handler cannot cancel.
            if (controlModificado)
            {
                if (MessageBox.Show("Deseja salvar as modificações feitas?", "Salvar", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (string.IsNullOrEmpty(nomeArquivoEditado))
                    {
                        // With no path known yet, the Salvar como handler is reused. Its sender
                        // and event arguments are not read, so passing null is harmless.
                        salvarComoToolStripMenuItem_Click(null, null);
                    }
                    else salvaEnsaioXML(nomeArquivoEditado);

                }
            }
            try
            {
                // Runs on every close, whether or not anything was saved. The false argument
                // overwrites rsc/tmp rather than appending to it. A write failure only shows a
                // message.
                using (StreamWriter sw = new StreamWriter("rsc/tmp", false))
                {
                    sw.WriteLine(nomeArquivoSalvo);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("O arquivo tmp não pode ser gravado.", "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnProcurarDiretorio_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Selecionar diretório";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen folder goes into the text box, and its TextChanged handler marks the
                // form as modified.
                textDiretorioResultados.Text = dialog.SelectedPath;
            }
        }
        private void btnProcurarArquivo_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string tipo;
            // The extension follows the single-file format: .txt when radioButtonTXTUnico is
            // checked, otherwise .csv.
            if (radioButtonTXTUnico.Checked) tipo = ".txt";
            else tipo = ".csv";
            dialog.Filter = "Arquivos de ensaios|*" + tipo;
            dialog.Title = "Salvar como";
            // Unlike the ensaio dialogs, this one starts from the executable's folder, in its
            // "resultados" subfolder, whatever the working directory is.
            dialog.InitialDirectory = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "resultados");
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textArquivoResultados.Text = dialog.FileName;
            }
        }
        private void buttonModeloExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Modelos do Excel|*.xlsx";
            dialog.Title = "Selecione o modelo";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxModeloExcel.Text = dialog.FileName;
            }
        }
        /// <summary>
        /// Shared reaction to a change of result format. The four per-measurement formats (TXT,
        /// PDF, CSV, Excel) write into a directory. When none of them is checked, a single file
        /// path is used instead.
        /// </summary>
        private void radioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButtonTXT.Checked || radioButtonPDF.Checked || radioButtonCSV.Checked || radioButtonExcel.Checked)
            {
                textArquivoResultados.Enabled = false;
                btnProcurarArquivo.Enabled = false;
                textDiretorioResultados.Enabled = true;
                btnProcurarDiretorio.Enabled = true;
            }
            else
            {
                textArquivoResultados.Enabled = true;
                btnProcurarArquivo.Enabled = true;
                textDiretorioResultados.Enabled = false;
                btnProcurarDiretorio.Enabled = false;
                // This runs each time the handler finds none of the four formats checked, so the
                // single-file path is emptied then as well.
                textArquivoResultados.Text = "";
            }
            if (radioButtonPDF.Checked)
            {
                checkBoxMostraConfig.Enabled = true;
                checkBoxPDFMostraInstru.Enabled = true;
                checkBoxPDFResponsavel.Enabled = true;
                checkBoxPDFImprime.Enabled = true;
            }
            else
            {
                // Options of a format that is not selected are unchecked as well as disabled.
                // These checkboxes are wired to controlChanged, so unchecking one can mark the
                // form as modified.
                checkBoxMostraConfig.Enabled = false;
                checkBoxMostraConfig.Checked = false;
                checkBoxPDFMostraInstru.Enabled = false;
                checkBoxPDFMostraInstru.Checked = false;
                checkBoxPDFResponsavel.Enabled = false;
                checkBoxPDFResponsavel.Checked = false;
                checkBoxPDFImprime.Enabled = false;
                checkBoxPDFImprime.Checked = false;
            }
            if (radioButtonExcel.Checked)
            {
                checkBoxExcelAbre.Enabled = true;
                checkBoxExcelConvertePDF.Enabled = true;
                comboBoxExcelImprimir.Enabled = true;
                textBoxModeloExcel.Enabled = true;
                buttonModeloExcel.Enabled = true;
            }
            else
            {
                checkBoxExcelAbre.Enabled = false;
                checkBoxExcelAbre.Checked = false;
                checkBoxExcelConvertePDF.Enabled = false;
                checkBoxExcelConvertePDF.Checked = false;
                comboBoxExcelImprimir.Enabled = false;
                textBoxModeloExcel.Enabled = false;
                // Clearing the template path raises TextChanged, which also sets the dirty flag.
                textBoxModeloExcel.Text = "";
                buttonModeloExcel.Enabled = false;
            }
        }

        /// <summary>
        /// Shared handler for every control wired in the constructor. It only ever sets the flag;
        /// clearing it is left to load and save.
        /// </summary>
        public void controlChanged(object sender, EventArgs e)
        {
            controlModificado = true;
        }



        //=========Buttons===========//

        private void buttonNovaMedidaGB_Click(object sender, EventArgs e)
        {
            // The new buttons pass row 0 and true, while the grid double-clicks pass the clicked
            // row and false. The dialog is modal, and this handler does not refresh the grid after
            // it closes.
            FormMedidaLGI2000GB form = new FormMedidaLGI2000GB(this, 0, true);
            form.ShowDialog();



        }

        private void buttonNovaMedidaLC_Click(object sender, EventArgs e)
        {
            FormMedidaLGI2000LC form = new FormMedidaLGI2000LC(this, 0, true);
            form.ShowDialog();
        }

        private void buttonNovaMedidaIR_Click(object sender, EventArgs e)
        {
            FormMedidaLGI2000IR form = new FormMedidaLGI2000IR(this, 0, true);
            form.ShowDialog();
        }

        private void buttonNovaMedidaTF_Click(object sender, EventArgs e)
        {
            FormMedidaLGI2000TF form = new FormMedidaLGI2000TF(this, 0, true);
            form.ShowDialog();
        }

        private void buttonHGI7000HPNova_Click(object sender, EventArgs e)
        {
            FormMedidaHGI7000HP form = new FormMedidaHGI7000HP(this, 0, true);
            form.ShowDialog();
        }
        private void buttonHGI7000GBNova_Click(object sender, EventArgs e)
        {
            FormMedidaHGI7000GB form = new FormMedidaHGI7000GB(this, 0, true);
            form.ShowDialog();
        }

        private void buttonHGI7000LCNova_Click(object sender, EventArgs e)
        {
            FormMedidaHGI7000LC form = new FormMedidaHGI7000LC(this, 0, true);
            form.ShowDialog();

        }

        private void buttonHG371HPNova_Click(object sender, EventArgs e)
        {
            FormMedidaHG371HP form = new FormMedidaHG371HP(this, 0, true);
            form.ShowDialog();
        }
        
        private void buttonHG371GBNova_Click(object sender, EventArgs e)
        {
            FormMedidaHG371GB form = new FormMedidaHG371GB(this, 0, true);
            form.ShowDialog();
        }
        private void buttonHG371TFNova_Click(object sender, EventArgs e)
        {
            FormMedidaHG371TF form = new FormMedidaHG371TF(this, 0, true);
            form.ShowDialog();
        }

        //================Data grids===============//
        public void atualizaDataGridGB()
        {
            // The grid is rebuilt from scratch in list order, so row index r always shows
            // medidas[r]. The double-click and move handlers rely on this. The first column is a
            // 1-based sequence number for display only.
            int i = 1;
            dataGridGB.Rows.Clear();
            foreach(ConfigMedidaGB md in ensaio.configLGI2000GB.medidas)
            {
                dataGridGB.Rows.Add(i++, md.inicio, md.tempo, md.r_min, md.r_max, md.instrucao);
            }
            // The rebuild ends with no cell selected, so the move button has nothing to act on
            // until the user selects again.
            dataGridGB.ClearSelection();
            
        }
        public void atualizaDataGridLC()
        {
            int i = 1;
            dataGridLC.Rows.Clear();
            string metodo, local;
            foreach (ConfigMedidaLC md in ensaio.configLGI2000LC.medidas)
            {
               // Any metodo other than 0 is shown as "Alternativo", and any local other than 0 as
               // "Parte aplicada".
               if(md.metodo==0) metodo = "Direto"; else metodo = "Alternativo";
               if (md.local == 0) local = "Equipamento"; else local = "Parte aplicada";

                dataGridLC.Rows.Add(i++, md.inicio, metodo, local, md.tempo1, md.tempo2, md.i_min, md.i_max, md.instrucao);
            }
            dataGridLC.ClearSelection();
        }
        public void atualizaDataGridIR()
        {
            int i = 1;
            dataGridIR.Rows.Clear();
            string tipo, r_max;
            foreach (ConfigMedidaIR md in ensaio.configLGI2000IR.medidas)
            {
                // Codes 0 and 1 have their own labels, and every other value falls into the third
                // label.
                if (md.tipo == 0) tipo = "Fase/Neutro para gabinete";
                else if(md.tipo==1)  tipo = "Fase/Neutro para parte aplicada";
                else tipo = "Parte aplicadaF para gabinete";

                // A value above 100000000 is shown as "Não há", meaning no upper limit. For
                // example, 100000000 is printed as a number, while 100000001 shows the text.
                if(md.r_max<=100000000) r_max = md.r_max.ToString(); else r_max = "Não há";

                dataGridIR.Rows.Add(i++, md.inicio, tipo, md.tempo, md.r_min, r_max, md.instrucao);
            }
            dataGridIR.ClearSelection();
        }
        public void atualizaDataGridTF()
        {
            int i = 1;
            dataGridTF.Rows.Clear();
            // The headers of columns 4, 7 and 8 follow the control mode, so the same grid serves
            // for current or power limits. Column 4 always receives limite_pi; only its caption
            // changes.
            if (ensaio.configLGI2000TF.formaControle == FormaControle.Corrente)
            {
                dataGridTF.Columns[8].HeaderText = "Corrente máxima (A)";
                dataGridTF.Columns[7].HeaderText = "Corrente mínima (A)";
                dataGridTF.Columns[4].HeaderText = "Limite corrente (A)";

            }
            else
            {
                dataGridTF.Columns[8].HeaderText = "Potência máxima (VA)";
                dataGridTF.Columns[7].HeaderText = "Potência mínima (VA)";
                dataGridTF.Columns[4].HeaderText = "Limite potência (VA)";
            }
            foreach (ConfigMedidaTF md in ensaio.configLGI2000TF.medidas)
            {
                // Columns 7 and 8 receive i_min/i_max in current mode and p_min/p_max otherwise,
                // which matches the headers set above.
                if(ensaio.configLGI2000TF.formaControle == FormaControle.Corrente)// metodo da corrente
                    dataGridTF.Rows.Add(i++, md.inicio, md.tempo, md.limite_v, md.limite_pi, md.v_min, md.v_max, md.i_min, md.i_max, md.instrucao);
                else //metodo da potencia
                    dataGridTF.Rows.Add(i++, md.inicio, md.tempo, md.limite_v, md.limite_pi, md.v_min, md.v_max, md.p_min, md.p_max, md.instrucao);
            }
            dataGridTF.ClearSelection();
        }
        
        public void atualizaDataGridHGI7000HP()
        {
                int i = 1;
                dataGridHGI7000HP.Rows.Clear();
                
                foreach (ConfigMedidaHGI7000HP md in ensaio.configHGI7000HP.medidas)
                {
                    // A frequency above 0 is printed as a number. Zero or a negative value is
                    // shown as "CC".
                    dataGridHGI7000HP.Rows.Add(i++, md.inicio, md.tempo, md.v, md.vI, md.vF, md.tempoS, md.tempoD, md.imin, md.imax, md.freq>0?md.freq.ToString():"CC", md.instrucao);
                }
                dataGridHGI7000HP.ClearSelection();
            
             
        }
        public void atualizaDataGridHGI7000GB()
        {
            int i = 1;
            dataGridHGI7000GB.Rows.Clear();
            
            foreach (ConfigMedidaHGI7000GB md in ensaio.configHGI7000GB.medidas)
            {
                dataGridHGI7000GB.Rows.Add(i++, md.inicio, md.tempo, md.i, md.rmin, md.rmax, md.freq, md.instrucao);
            }
            dataGridHGI7000GB.ClearSelection();
           
        }
        public void atualizaDataGridHGI7000LC()
        {
            int i = 1;
            bool flagSubGround = false;
            // Convert.ToInt32 maps false to 0 and true to 1, so false switches show "Aberta" and
            // false polarity shows "Direta". DMT1 must be between 0 and 2 and DMT2 between 0 and
            // 1, or the lookup throws IndexOutOfRangeException.
            String[] estadoChaves = { "Aberta", "Fechada" };
            String[] dmt = { "T1", "Bdm1", "V110" };
            String[] dmt2 = { "T2", "Bdm2"};
            String[] polaridade = { "Direta", "Invertida" };
            
            dataGridHGI7000LC.Rows.Clear();
            foreach (ConfigMedidaHGI7000LC md in ensaio.configHGI7000LC.medidas)
            {
                // If any measurement has at least one of SF1, SF2 or SF3 false, the SF columns are
                // shown for every row.
                if (!(md.SF1 && md.SF2 && md.SF3))
                {
                    flagSubGround = true;
                    // The three SF columns are appended only while the grid has its base 18
                    // columns, so repeated refreshes do not add them twice. Nothing here removes
                    // them later, so once added they stay even if a later refresh finds all SF
                    // switches true.
                    if (dataGridHGI7000LC.ColumnCount == 18)
                    {
                        DataGridViewTextBoxColumn sf = new DataGridViewTextBoxColumn();
                        sf.HeaderText = "SF1";
                        sf.Width = 50;
                        dataGridHGI7000LC.Columns.Add(sf);
                        sf = new DataGridViewTextBoxColumn();
                        sf.HeaderText = "SF2";
                        sf.Width = 50;
                        dataGridHGI7000LC.Columns.Add(sf);
                        sf = new DataGridViewTextBoxColumn();
                        sf.HeaderText = "SF3";
                        sf.Width = 50;
                        dataGridHGI7000LC.Columns.Add(sf);
                    }
                    // One such measurement is enough to decide, so the scan stops at the first.
                    break;
                }

            }
            foreach (ConfigMedidaHGI7000LC md in ensaio.configHGI7000LC.medidas)
            {
                if (flagSubGround)
                {
                    // This row has 21 values, the 18 base columns plus the three SF switch states,
                    // which matches the grid after the columns are added.
                    dataGridHGI7000LC.Rows.Add(i++, md.inicio, estadoChaves[Convert.ToInt32(md.S1)], polaridade[Convert.ToInt32(md.S5)], estadoChaves[Convert.ToInt32(md.S7)], polaridade[Convert.ToInt32(md.S9)],
                        estadoChaves[Convert.ToInt32(md.S10)], estadoChaves[Convert.ToInt32(md.S12)], estadoChaves[Convert.ToInt32(md.S13)], dmt[md.DMT1], dmt2[md.DMT2], md.tempo1, md.tempo2,
                        md.CAmin, md.CAmax, md.CCmin, md.CCmax, md.instrucao, estadoChaves[Convert.ToInt32(md.SF1)], estadoChaves[Convert.ToInt32(md.SF2)], estadoChaves[Convert.ToInt32(md.SF3)]);
                }
                else
                {
                    dataGridHGI7000LC.Rows.Add(i++, md.inicio, estadoChaves[Convert.ToInt32(md.S1)], polaridade[Convert.ToInt32(md.S5)], estadoChaves[Convert.ToInt32(md.S7)], polaridade[Convert.ToInt32(md.S9)],
                        estadoChaves[Convert.ToInt32(md.S10)], estadoChaves[Convert.ToInt32(md.S12)], estadoChaves[Convert.ToInt32(md.S13)], dmt[md.DMT1], dmt2[md.DMT2], md.tempo1, md.tempo2,
                        md.CAmin, md.CAmax, md.CCmin, md.CCmax, md.instrucao);
                }
            }
           
            dataGridHGI7000LC.ClearSelection();

        }
        public void atualizaDataGridHGI7000IR()
        {
            int i = 1;
            dataGridHGI7000IR.Rows.Clear();
            string r_max;
            foreach (ConfigMedidaHGI7000IR md in ensaio.configHGI7000IR.medidas)
            {
                
                // Limits up to 5000000 are shown divided by 1000. For example, 2500000 is shown as
                // 2500, while anything larger is shown as "Não há". r_min is divided the same way
                // below.
                if (md.r_max <= 5000000)
                {
                    r_max = (md.r_max / 1000).ToString();
                }
                    
                else r_max = "Não há";

                dataGridHGI7000IR.Rows.Add(i++, md.inicio, md.tensao, md.tempo, md.r_min / 1000, r_max, md.instrucao);
            }
            dataGridHGI7000IR.ClearSelection();
        }


        public void atualizaDataGridHG371HP()
        {
            int i = 1;
            dataGridHG371HP.Rows.Clear();

            foreach (ConfigMedidaHG371HP md in ensaio.configHG371HP.medidas)
            {
                dataGridHG371HP.Rows.Add(i++, md.inicio, md.tempo, md.vmin, md.vmax, md.imin, md.imax, md.instrucao);
            }
            dataGridHG371HP.ClearSelection();
        }

        public void atualizaDataGridHG371GB()
        {
            int i = 1;
            dataGridHG371GB.Rows.Clear();

            foreach (ConfigMedidaHG371GB md in ensaio.configHG371GB.medidas)
            {
                dataGridHG371GB.Rows.Add(i++, md.inicio, md.tempo, md.i, md.rmin, md.rmax, md.instrucao);
            }
            dataGridHG371GB.ClearSelection();
        }

        public void atualizaDataGridHG371TF()
        {
            int i = 1;
            dataGridHG371TF.Rows.Clear();

            foreach (ConfigMedidaHG371TF md in ensaio.configHG371TF.medidas)
            {
                // Here tempo is added before inicio, the reverse of the other grids, so the grid's
                // second column holds tempo.
                dataGridHG371TF.Rows.Add(i++, md.tempo,md.inicio, md.tomada, md.vLimite,md.iLimite,md.vMin,md.vMax,md.iMin,md.iMax,md.papMin,md.papMax,md.patMin,md.patMax,md.fpMin,md.fpMax, md.instrucao);
            }
            dataGridHG371TF.ClearSelection();

        }
        //=========================Double clicks============================
        private void dataGridGB_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex comes from a header click and is ignored. Otherwise the row
            // index is passed as the position in the measurement list, with false, to open that
            // entry.
            if (e.RowIndex < 0) return;
            FormMedidaLGI2000GB form = new FormMedidaLGI2000GB(this, e.RowIndex, false);
            form.ShowDialog();

        }

        private void dataGridLC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaLGI2000LC form = new FormMedidaLGI2000LC(this, e.RowIndex, false);
            form.ShowDialog();
        }

        private void dataGridIR_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaLGI2000IR form = new FormMedidaLGI2000IR(this, e.RowIndex, false);
            form.ShowDialog();
        }
        private void dataGridTF_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaLGI2000TF form = new FormMedidaLGI2000TF(this, e.RowIndex, false);
            form.ShowDialog();
        }

        private void dataGridHGI7000HP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHGI7000HP form = new FormMedidaHGI7000HP(this, e.RowIndex, false);
            form.ShowDialog();
        }
        private void dataGridHGI7000GB_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHGI7000GB form = new FormMedidaHGI7000GB(this, e.RowIndex, false);
            form.ShowDialog();
        }
        private void dataGridHGI7000LC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHGI7000LC form = new FormMedidaHGI7000LC(this, e.RowIndex, false);
            form.ShowDialog();
        }





        private void dataGridHG371HP_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHG371HP form = new FormMedidaHG371HP(this, e.RowIndex, false);
            form.ShowDialog();
        }
        private void dataGridHG371GB_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHG371GB form = new FormMedidaHG371GB(this, e.RowIndex, false);
            form.ShowDialog();
        }
        private void dataGridHG371TF_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FormMedidaHG371TF form = new FormMedidaHG371TF(this, e.RowIndex, false);
            form.ShowDialog();
        }

        //Buttons para mover as medidas nos gridview

        private void buttonAcimaGB_Click(object sender, EventArgs e)
        {
            ConfigMedidaGB temp;
            // Acts on the row of the first selected cell. Row 0 is already at the top, so it is
            // left alone.
            if( dataGridGB.SelectedCells.Count > 0 )
            {
                if(dataGridGB.SelectedCells[ 0 ].RowIndex > 0)
                    {
                        // Swaps list entries r and r-1 through temp. For example, selecting row 2
                        // swaps medidas[2] with medidas[1]. The grid is then rebuilt so its rows
                        // again match the list order.
                        temp = ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex];
                        ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex] = ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex-1];
                        ensaio.configLGI2000GB.medidas[dataGridGB.SelectedCells[0].RowIndex-1] = temp;
                        atualizaDataGridGB();
                    }
            }
        }
    }

   
}

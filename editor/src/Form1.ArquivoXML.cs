/*
 * Saves and loads the editor form's test configuration as an XML file. salvaEnsaioXML writes a
 * configEnsaio root with a "geral" block taken from radio buttons, check boxes and text boxes. It
 * then writes the measurement blocks that the checked tester needs, and always ends with a
 * "resultados" block. The carrega methods read the file back from an XmlDocument by XPath and set
 * the same controls and ensaio lists. The HG371 and HGI7000 writers share the element names
 * ensaioHP and ensaioGB and the combo boxes comboBoxOrdem1 and comboBoxOrdem2, so the loader
 * called must match the tester stored in the file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace editor
{
    public partial class Form1 : Form
    {

        //
        // Arquivo XML
        //
        private void salvaEnsaioXML(string nome)
        {
            // Any exception from creating the file or from a write is caught here, so the caller
            // gets no exception and nomeArquivoSalvo keeps its previous value.
            try
            {
                // The using block disposes the writer, which flushes and closes the file both on
                // normal exit and when an exception leaves the block.
                using (XmlWriter writer = XmlWriter.Create(nome))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("configEnsaio");

                    // bloco para dados gerais do ensaio
                    writer.WriteStartElement("geral");

                    // The enum name is stored as text. When none of the six radio buttons is
                    // checked, the final else stores LGI2000, and the branch further below falls
                    // back to LGI2000 in the same way.
                    if (radioButtonTestadorHGI7000.Checked)
                        writer.WriteElementString("testador", Testador.HGI7000.ToString());
                    else if (radioButtonTestadorHP7100.Checked)
                        writer.WriteElementString("testador", Testador.HP7100.ToString());
                    else if (radioButtonTestadorGBT7200.Checked)
                        writer.WriteElementString("testador", Testador.GBT7200.ToString());
                    else if (radioButtonTestadorLCT7300.Checked)
                        writer.WriteElementString("testador", Testador.LCT7300.ToString());
                    else if (radioButtonTestadorHG371.Checked)
                        writer.WriteElementString("testador", Testador.HG371.ToString());
                    else if (radioButtonTestadorHG371TF371.Checked)
                        writer.WriteElementString("testador", Testador.HG371TF371.ToString());
                    else
                        writer.WriteElementString("testador", Testador.LGI2000.ToString());

                    // bool.ToString writes "True" or "False", which Convert.ToBoolean and the
                    // other readers in the load path parse back.
                    writer.WriteElementString("hgiIR", checkBoxModuloIR.Checked.ToString());
                    writer.WriteElementString("refazReprovadas", checkBoxRefazerReprovadas.Checked.ToString());
                    writer.WriteElementString("abrirIDAuto", checkBoxAbrirIDAuto.Checked.ToString());

                    // Free text from the text boxes is written as is; XmlWriter escapes characters
                    // such as < and & in element content.
                    writer.WriteElementString("modelo", textBoxTipo.Text);
                    writer.WriteElementString("referencia", textBoxReferencia.Text);
                    // Each of the three choices that follow is stored as a short code, with "0"
                    // written when no radio button in its group is checked.
                    if(radioButtonPAB.Checked)
                        writer.WriteElementString("tipoPA", "B");
                    else if(radioButtonPABF.Checked)
                        writer.WriteElementString("tipoPA", "BF");
                    else if(radioButtonPACF.Checked)
                        writer.WriteElementString("tipoPA", "CF");
                    else
                        writer.WriteElementString("tipoPA", "0");

                    if (radioButtonClasseProtI.Checked)
                        writer.WriteElementString("ClasseProt", "I");
                    else if (radioButtonClasseProtII.Checked)
                        writer.WriteElementString("ClasseProt", "II");
                    else if (radioButtonClasseProtBat.Checked)
                        writer.WriteElementString("ClasseProt", "BAT");
                    else
                        writer.WriteElementString("ClasseProt", "0");

                    if (radioButtonRedeEIP.Checked)
                        writer.WriteElementString("Rede", "EIP");
                    else if (radioButtonRedeCND.Checked)
                        writer.WriteElementString("Rede", "CND");
                    else if (radioButtonRedeCAD.Checked)
                        writer.WriteElementString("Rede", "CAD");
                    else
                        writer.WriteElementString("Rede", "0");

                    // Closes "geral" before the tester blocks, so ensaioHP, ensaioGB and the
                    // others become siblings of "geral" under configEnsaio and not its children.
                    writer.WriteEndElement(); // fim do geral

                    // This chain must test the radio buttons in the same order as the "testador"
                    // chain above, so that the stored tester name matches the blocks written.
                    // HGI7000 writes HP, GB and LC, and adds IR only when the IR module box is
                    // ticked.
                    if (radioButtonTestadorHGI7000.Checked)
                    {
                        salvaHGI7000HPXML(writer);
                        salvaHGI7000GBXML(writer);
                        salvaHGI7000LCXML(writer);
                        if (checkBoxModuloIR.Checked)
                            salvaHGI7000IRXML(writer);
                    }
                    else if (radioButtonTestadorHP7100.Checked)
                    {
                        // HP7100 reuses the HGI7000 HP writer, so its file has the same ensaioHP
                        // layout as an HGI7000 file.
                        salvaHGI7000HPXML(writer);
                        if (checkBoxModuloIR.Checked)
                            salvaHGI7000IRXML(writer);
                    }
                    else if (radioButtonTestadorGBT7200.Checked)
                    {
                        // GBT7200 writes only the GB block, in the HGI7000 layout that includes
                        // freq.
                        salvaHGI7000GBXML(writer);
                    }
                    else if (radioButtonTestadorLCT7300.Checked)
                    {
                        // LCT7300 writes only the LC block, produced by the HGI7000 LC writer.
                        salvaHGI7000LCXML(writer);
                    }
                    else if (radioButtonTestadorHG371.Checked)
                    {
                        // HG371 writes the same ensaioHP and ensaioGB element names as HGI7000,
                        // but with fewer child fields per measurement.
                        salvaHG371HPXML(writer);
                        salvaHG371GBXML(writer);
                    }
                    else if (radioButtonTestadorHG371TF371.Checked)
                    {
                        // HG371TF371 adds the ensaioTF block after HP and GB.
                        salvaHG371HPXML(writer);
                        salvaHG371GBXML(writer);
                        salvaHG371TFXML(writer);
                    }
                    else
                    {
                        // The fallback tester writes all four of its blocks, and its IR block does
                        // not depend on checkBoxModuloIR.
                        salvaLGI2000GBXML(writer);
                        salvaLGI2000LCXML(writer);
                        salvaLGI2000TFXML(writer);
                        salvaLGI2000IRXML(writer);
                    }
                    // The results block is written for every tester, as the last child of
                    // configEnsaio.
                    salvaResultadosXML(writer);
                    // Closes configEnsaio, the element opened at the start of the method.
                    writer.WriteEndElement();

                    writer.WriteEndDocument();

                    // Reached only when every write above returned without an exception.
                    nomeArquivoSalvo = nome;
                }
            }
            catch (Exception ex)
            {
                // Two boxes are shown in turn: a fixed message, then the exception's own text.
                MessageBox.Show("O arquivo XML não pode ser gravado.", "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MessageBox.Show(ex.Message, "ex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the output options. opcaoGravacao is a code from 1 to 6 that follows the order of
        /// the radio buttons. 6 is the fallback when none of the first five is checked, and
        /// carregaResultadosXML maps it back to radioButtonExcel.
        /// </summary>
        private void salvaResultadosXML(XmlWriter writer)
        {
            writer.WriteStartElement("resultados");
            if (radioButtonTXT.Checked)
                writer.WriteElementString("opcaoGravacao", "1");
            else if (radioButtonPDF.Checked)
                writer.WriteElementString("opcaoGravacao", "2");
            else if (radioButtonCSV.Checked)
                writer.WriteElementString("opcaoGravacao", "3");
            else if (radioButtonTXTUnico.Checked)
                writer.WriteElementString("opcaoGravacao", "4");
            else if (radioButtonCSVUnico.Checked)
                writer.WriteElementString("opcaoGravacao", "5");
            else
                writer.WriteElementString("opcaoGravacao", "6");
            // The paths are stored as plain text, with no check that they exist.
            writer.WriteElementString("arquivoResultados", textArquivoResultados.Text);
            writer.WriteElementString("diretorioResultados", textDiretorioResultados.Text);
            writer.WriteElementString("arquivoModeloExcel", textBoxModeloExcel.Text);
            writer.WriteElementString("pdfMostraConfig", checkBoxMostraConfig.Checked.ToString());
            writer.WriteElementString("pdfMostraInstru", checkBoxPDFMostraInstru.Checked.ToString());
            writer.WriteElementString("pdfMostraResponsavel", checkBoxPDFResponsavel.Checked.ToString());
            writer.WriteElementString("pdfImprime", checkBoxPDFImprime.Checked.ToString());
            writer.WriteElementString("excelAbre", checkBoxExcelAbre.Checked.ToString());
            writer.WriteElementString("excelPDF", checkBoxExcelConvertePDF.Checked.ToString());
            // SelectedItem is null when no printer is chosen, and an empty element is then written
            // so that the element is always present.
            if (comboBoxExcelImprimir.SelectedItem != null)
                writer.WriteElementString("excelImpressora", comboBoxExcelImprimir.SelectedItem.ToString());
            else
                writer.WriteElementString("excelImpressora", "");
            // The two file-name options close the block, so the element order is the same in every
            // file.
            writer.WriteElementString("tipoNome", checkBoxTipoNome.Checked.ToString());
            writer.WriteElementString("dataHoraNome", checkBoxDataHoraNome.Checked.ToString());
            writer.WriteEndElement();

        }

        /// <summary>
        /// Loads the output options. opcaoGravacao is optional and is checked with Count first.
        /// arquivoResultados, diretorioResultados, pdfMostraConfig and pdfMostraInstru are read
        /// through Item(0).InnerText, so the file must contain them. The remaining options go
        /// through the Utils helpers.
        /// </summary>
        public void carregaResultadosXML(XmlDocument doc)
        {
            int i;
            if (doc.SelectNodes("/configEnsaio/resultados/opcaoGravacao").Count > 0)
            {
                // Convert.ToInt16 throws on non-numeric text. Any number outside 1 to 5, for
                // example 6 or 0, ends in the last branch and selects Excel.
                i = Convert.ToInt16(doc.SelectNodes("/configEnsaio/resultados/opcaoGravacao").Item(0).InnerText);
                if (i == 1)
                    radioButtonTXT.Checked = true;
                else if (i == 2)
                    radioButtonPDF.Checked = true;
                else if (i == 3)
                    radioButtonCSV.Checked = true;
                else if (i == 4)
                    radioButtonTXTUnico.Checked = true;
                else if (i == 5)
                    radioButtonCSVUnico.Checked = true;
                else
                    radioButtonExcel.Checked = true;

            }
            textArquivoResultados.Text = doc.SelectNodes("/configEnsaio/resultados/arquivoResultados").Item(0).InnerText;
            textDiretorioResultados.Text = doc.SelectNodes("/configEnsaio/resultados/diretorioResultados").Item(0).InnerText;
            // The Utils helpers take the XPath, the node index 0 and a last argument, here " ".
            textBoxModeloExcel.Text = Utils.XMLextraiString(doc, "/configEnsaio/resultados/arquivoModeloExcel", 0, " ");
            checkBoxMostraConfig.Checked = Convert.ToBoolean(doc.SelectNodes("/configEnsaio/resultados/pdfMostraConfig").Item(0).InnerText);
            checkBoxPDFMostraInstru.Checked = Convert.ToBoolean(doc.SelectNodes("/configEnsaio/resultados/pdfMostraInstru").Item(0).InnerText);
            checkBoxPDFResponsavel.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/pdfMostraResponsavel", 0, false);
            checkBoxPDFImprime.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/pdfImprime", 0, false);
            checkBoxExcelAbre.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/excelAbre", 0, false);
            checkBoxExcelConvertePDF.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/excelPDF", 0, false);
            // IndexOf returns -1 when the stored printer is not among the combo items, and setting
            // SelectedIndex to -1 leaves the combo with nothing selected.
            comboBoxExcelImprimir.SelectedIndex = comboBoxExcelImprimir.Items.IndexOf(Utils.XMLextraiString(doc, "/configEnsaio/resultados/excelImpressora", 0, " "));
            checkBoxTipoNome.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/tipoNome", 0, false);
            checkBoxDataHoraNome.Checked = Utils.XMLextraiBool(doc, "/configEnsaio/resultados/dataHoraNome", 0, false);

        }

        /// <summary>
        /// Writes the TF measurements. ordem is the selected index of comboBoxOrdem3. When it is 0,
        /// the element holds only ordem and is closed at once, and the loader stops after reading
        /// it. Any other index, including -1 for no selection, writes the full list.
        /// </summary>
        private void salvaHG371TFXML(XmlWriter writer)
        {
            int i;
            writer.WriteStartElement("ensaioTF");
            writer.WriteElementString("ordem", comboBoxOrdem3.SelectedIndex.ToString());
            if (comboBoxOrdem3.SelectedIndex == 0)
            {
                writer.WriteEndElement();
                return;
            }
            // quant comes before the measurement elements, because the loader reads it first to
            // size the list.
            writer.WriteElementString("quant", ensaio.configHG371TF.medidas.Count.ToString());
            for (i = 0; i < ensaio.configHG371TF.medidas.Count; i++)
            {
                writer.WriteStartElement("medidaTF");
                // numero is the item's list position, which the loader uses to put the item back
                // in the same slot.
                writer.WriteElementString("numero", i.ToString());
                // preencheXML writes the shared fields inside medidaTF before the TF-specific
                // ones. The loader reads them back with extraiXML, using the same path and
                // position.
                ensaio.configHG371TF.medidas[i].preencheXML(writer);
                writer.WriteElementString("tomada", ensaio.configHG371TF.medidas[i].tomada.ToString());
                // Numeric fields are written with ToString and no culture given, so decimal values
                // such as ilim use the current culture's decimal separator, and Convert reads them
                // back under the current culture.
                writer.WriteElementString("vlim", ensaio.configHG371TF.medidas[i].vLimite.ToString());
                writer.WriteElementString("ilim", ensaio.configHG371TF.medidas[i].iLimite.ToString());
                writer.WriteElementString("tempo", ensaio.configHG371TF.medidas[i].tempo.ToString());
                writer.WriteElementString("vmin", ensaio.configHG371TF.medidas[i].vMin.ToString());
                writer.WriteElementString("vmax", ensaio.configHG371TF.medidas[i].vMax.ToString());
                writer.WriteElementString("imin", ensaio.configHG371TF.medidas[i].iMin.ToString());
                writer.WriteElementString("imax", ensaio.configHG371TF.medidas[i].iMax.ToString());
                writer.WriteElementString("papmin", ensaio.configHG371TF.medidas[i].papMin.ToString());
                writer.WriteElementString("papmax", ensaio.configHG371TF.medidas[i].papMax.ToString());
                writer.WriteElementString("patmin", ensaio.configHG371TF.medidas[i].patMin.ToString());
                writer.WriteElementString("patmax", ensaio.configHG371TF.medidas[i].patMax.ToString());
                writer.WriteElementString("fpmin", ensaio.configHG371TF.medidas[i].fpMin.ToString());
                writer.WriteElementString("fpmax", ensaio.configHG371TF.medidas[i].fpMax.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Restores comboBoxOrdem3 first and returns when it is 0, leaving the existing TF list as
        /// it was. Otherwise it clears the list, adds quant empty measurements, and fills each one
        /// from the file.
        /// </summary>
        public void carregaHG371TFXML(XmlDocument doc)
        {
            int i, j, k;

            // The text is parsed as unsigned and narrowed to byte before it sets SelectedIndex. An
            // index beyond the combo's items makes the setter throw ArgumentOutOfRangeException.
            comboBoxOrdem3.SelectedIndex = (int)(byte)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioTF/ordem").Item(0).InnerText);
            if (comboBoxOrdem3.SelectedIndex == 0)
                return;
            // quant is parsed as Int16, so a value above 32767 throws OverflowException.
            i = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/quant").Item(0).InnerText);

            // The list is cleared and then pre-filled with quant fresh objects, so that any numero
            // from 0 to quant-1 can be used as an index. A numero outside that range throws
            // ArgumentOutOfRangeException.
            ensaio.configHG371TF.medidas.Clear();
            for (j = 0; j < i; j++)
                ensaio.configHG371TF.medidas.Add(new ConfigMedidaHG371TF());
            for (j = 0; j < i; j++)
            {
                // SelectNodes returns nodes in document order, so Item(j) of each child path
                // belongs to the j-th medidaTF, provided every medidaTF holds every child. For a
                // file saved with three measurements, numero reads 0, 1, 2 and k equals j each
                // time.
                k = (int)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/numero").Item(j).InnerText);
                // The same path and position j are passed to extraiXML, so it reads the fields
                // that preencheXML wrote in that element.
                ensaio.configHG371TF.medidas[k].extraiXML(doc, "/configEnsaio/ensaioTF/medidaTF", j);
                ensaio.configHG371TF.medidas[k].tomada = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/tomada").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].vLimite = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/vlim").Item(j).InnerText);
                // iLimite, iMin, iMax and the fp limits are decimal, while the other fields here
                // are parsed as Int32, so a fraction in those other fields throws FormatException.
                ensaio.configHG371TF.medidas[k].iLimite = Convert.ToDecimal(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/ilim").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].tempo = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/tempo").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].vMin = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/vmin").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].vMax = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/vmax").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].iMin = Convert.ToDecimal(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/imin").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].iMax = Convert.ToDecimal(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/imax").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].papMin = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/papmin").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].papMax = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/papmax").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].patMin = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/patmin").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].patMax = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/patmax").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].fpMin = Convert.ToDecimal(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/fpmin").Item(j).InnerText);
                ensaio.configHG371TF.medidas[k].fpMax = Convert.ToDecimal(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/fpmax").Item(j).InnerText);
            }
        }

        /// <summary>
        /// Writes the HG371 GB block with the same ensaioGB element and comboBoxOrdem2 as the
        /// HGI7000 writer, but without freq. The 0-means-empty rule and the quant/numero layout are
        /// the same as in the TF writer.
        /// </summary>
        private void salvaHG371GBXML(XmlWriter writer)
        {
            int i;
            writer.WriteStartElement("ensaioGB");
            writer.WriteElementString("ordem", comboBoxOrdem2.SelectedIndex.ToString());
            if (comboBoxOrdem2.SelectedIndex == 0)
            {
                writer.WriteEndElement();
                return;
            }
            writer.WriteElementString("quant", ensaio.configHG371GB.medidas.Count.ToString());
            for (i = 0; i < ensaio.configHG371GB.medidas.Count; i++)
            {
                writer.WriteStartElement("medidaGB");
                writer.WriteElementString("numero", i.ToString());
                ensaio.configHG371GB.medidas[i].preencheXML(writer);
                // The field i is the test current and is written under the element name
                // "corrente".
                writer.WriteElementString("corrente", ensaio.configHG371GB.medidas[i].i.ToString());
                writer.WriteElementString("rMax", ensaio.configHG371GB.medidas[i].rmax.ToString());
                writer.WriteElementString("rMin", ensaio.configHG371GB.medidas[i].rmin.ToString());
                writer.WriteElementString("tempo", ensaio.configHG371GB.medidas[i].tempo.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads the HG371 GB list the same way as the TF loader. rMin is read through
        /// Utils.XMLextraiInt with index j and a last argument of 0, while the other fields are
        /// read directly and must be present in every medidaGB.
        /// </summary>
        public void carregaHG371GBXML(XmlDocument doc)
        {
            int i, j, k;

            comboBoxOrdem2.SelectedIndex = (int)(byte)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioGB/ordem").Item(0).InnerText);
            if (comboBoxOrdem2.SelectedIndex == 0)
                return;
            i = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/quant").Item(0).InnerText);

            ensaio.configHG371GB.medidas.Clear();
            for (j = 0; j < i; j++)
                ensaio.configHG371GB.medidas.Add(new ConfigMedidaHG371GB());
            for (j = 0; j < i; j++)
            {
                k = (int)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/numero").Item(j).InnerText);
                ensaio.configHG371GB.medidas[k].extraiXML(doc, "/configEnsaio/ensaioGB/medidaGB", j);
                // corrente is parsed as double, so it may have a fraction, while rMax goes through
                // Int16 and accepts only whole numbers up to 32767.
                ensaio.configHG371GB.medidas[k].i = Convert.ToDouble(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/corrente").Item(j).InnerText);
                ensaio.configHG371GB.medidas[k].rmax = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/rMax").Item(j).InnerText);
                ensaio.configHG371GB.medidas[k].rmin = Utils.XMLextraiInt(doc, "/configEnsaio/ensaioGB/medidaGB/rMin", j, 0);
                ensaio.configHG371GB.medidas[k].tempo = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/tempo").Item(j).InnerText);
            }
        }

        /// <summary>
        /// Writes the HGI7000 GB block, which matches the HG371 layout plus a freq element per
        /// measurement. This writer is also used for GBT7200.
        /// </summary>
        private void salvaHGI7000GBXML(XmlWriter writer)
        {
            int i;
            writer.WriteStartElement("ensaioGB");
            writer.WriteElementString("ordem", comboBoxOrdem2.SelectedIndex.ToString());
            if (comboBoxOrdem2.SelectedIndex == 0)
            {
                writer.WriteEndElement();
                return;
            }
            writer.WriteElementString("quant", ensaio.configHGI7000GB.medidas.Count.ToString());
            for (i = 0; i < ensaio.configHGI7000GB.medidas.Count; i++)
            {
                writer.WriteStartElement("medidaGB");
                writer.WriteElementString("numero", i.ToString());
                ensaio.configHGI7000GB.medidas[i].preencheXML(writer);
                writer.WriteElementString("corrente", ensaio.configHGI7000GB.medidas[i].i.ToString());
                writer.WriteElementString("rMax", ensaio.configHGI7000GB.medidas[i].rmax.ToString());
                writer.WriteElementString("rMin", ensaio.configHGI7000GB.medidas[i].rmin.ToString());
                writer.WriteElementString("tempo", ensaio.configHGI7000GB.medidas[i].tempo.ToString());
                // freq is the only field here that the HG371 GB layout lacks, and
                // carregaHG371GBXML does not read it.
                writer.WriteElementString("freq", ensaio.configHGI7000GB.medidas[i].freq.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads the HGI7000 GB list with the same structure as carregaHG371GBXML. freq is read
        /// directly, so loading a GB block written by salvaHG371GBXML with this method fails when
        /// it reaches freq.
        /// </summary>
        public void carregaHGI7000GBXML(XmlDocument doc)
        {
            int i, j, k;

            comboBoxOrdem2.SelectedIndex = (int)(byte)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioGB/ordem").Item(0).InnerText);
            if (comboBoxOrdem2.SelectedIndex == 0)
                return;
            i = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/quant").Item(0).InnerText);

            ensaio.configHGI7000GB.medidas.Clear();
            for (j = 0; j < i; j++)
                ensaio.configHGI7000GB.medidas.Add(new ConfigMedidaHGI7000GB());
            for (j = 0; j < i; j++)
            {
                // k places the measurement at its saved position in the list that was pre-filled
                // above.
                k = (int)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/numero").Item(j).InnerText);
                ensaio.configHGI7000GB.medidas[k].extraiXML(doc, "/configEnsaio/ensaioGB/medidaGB", j);
                ensaio.configHGI7000GB.medidas[k].i = Convert.ToDouble(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/corrente").Item(j).InnerText);
                ensaio.configHGI7000GB.medidas[k].rmax = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/rMax").Item(j).InnerText);
                ensaio.configHGI7000GB.medidas[k].rmin = Utils.XMLextraiInt(doc, "/configEnsaio/ensaioGB/medidaGB/rMin", j, 0);
                ensaio.configHGI7000GB.medidas[k].tempo = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/tempo").Item(j).InnerText);
                ensaio.configHGI7000GB.medidas[k].freq = Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/freq").Item(j).InnerText);
            }
        }

        /// <summary>
        /// Writes the HG371 HP block under ensaioHP, with comboBoxOrdem1 as ordem. Each measurement
        /// stores tempo, the voltage limits, and the current limits: imax under "corrente" and imin
        /// under "correnteMin".
        /// </summary>
        private void salvaHG371HPXML(XmlWriter writer)
        {
            int i;
            writer.WriteStartElement("ensaioHP");
            writer.WriteElementString("ordem", comboBoxOrdem1.SelectedIndex.ToString());
            if (comboBoxOrdem1.SelectedIndex == 0)
            {
                writer.WriteEndElement();
                return;
            }
            writer.WriteElementString("quant", ensaio.configHG371HP.medidas.Count.ToString());
            for (i = 0; i < ensaio.configHG371HP.medidas.Count; i++)
            {
                writer.WriteStartElement("medidaHP");
                writer.WriteElementString("numero", i.ToString());
                ensaio.configHG371HP.medidas[i].preencheXML(writer);
                writer.WriteElementString("tempo", ensaio.configHG371HP.medidas[i].tempo.ToString());
                // The element names describe the values, while the field names are short: vmin
                // becomes tensaoMinima and vmax becomes tensaoMaxima.
                writer.WriteElementString("tensaoMinima", ensaio.configHG371HP.medidas[i].vmin.ToString());
                writer.WriteElementString("tensaoMaxima", ensaio.configHG371HP.medidas[i].vmax.ToString());
                writer.WriteElementString("corrente", ensaio.configHG371HP.medidas[i].imax.ToString());
                writer.WriteElementString("correnteMin", ensaio.configHG371HP.medidas[i].imin.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads the HG371 HP list. tempo and the voltage limits are read directly as UInt16, so
        /// each must be a whole number from 0 to 65535. The current limits go through
        /// Utils.XMLextraiDouble, with last arguments 5.0f and 0.0f, and are cast to decimal.
        /// </summary>
        public void carregaHG371HPXML(XmlDocument doc)
        {
            int i, j, k;

            comboBoxOrdem1.SelectedIndex = (int)(byte)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioHP/ordem").Item(0).InnerText);
            if (comboBoxOrdem1.SelectedIndex == 0)
                return;
            i = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioHP/quant").Item(0).InnerText);

            ensaio.configHG371HP.medidas.Clear();
            for (j = 0; j < i; j++)
                ensaio.configHG371HP.medidas.Add(new ConfigMedidaHG371HP());
            for (j = 0; j < i; j++)
            {
                // numero gives the slot for this measurement, in the same way as in the other
                // loaders.
                k = (int)Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/numero").Item(j).InnerText);

                ensaio.configHG371HP.medidas[k].extraiXML(doc, "/configEnsaio/ensaioHP/medidaHP", j);
                ensaio.configHG371HP.medidas[k].tempo = Convert.ToUInt16(doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tempo").Item(j).InnerText);
                ensaio.configHG371HP.medidas[k].vmin = Convert.ToUInt16(doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tensaoMinima").Item(j).InnerText);
                ensaio.configHG371HP.medidas[k].vmax = Convert.ToUInt16(doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tensaoMaxima").Item(j).InnerText);
                // The double returned by the helper is converted to decimal by the cast, which
                // throws OverflowException for values outside decimal's range.
                ensaio.configHG371HP.medidas[k].imax = (decimal)Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioHP/medidaHP/corrente", j, 5.0f);
                ensaio.configHG371HP.medidas[k].imin = (decimal)Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioHP/medidaHP/correnteMin", j, 0.0f);
            }
        }

        /// <summary>
        /// Writes the HGI7000 HP block, which HP7100 also uses. Next to the HG371 fields it adds
        /// tempoS, tempoD, freq and three voltages: v as "tensao", vI as "tensaoInicial" and vF as
        /// "tensaoFinal". imax is stored as "corrente" and imin as "correnteMin", the same names
        /// carregaHG371HPXML reads.
        /// </summary>
        private void salvaHGI7000HPXML(XmlWriter writer)
        {
            int i;
            writer.WriteStartElement("ensaioHP");
            writer.WriteElementString("ordem", comboBoxOrdem1.SelectedIndex.ToString());
            if (comboBoxOrdem1.SelectedIndex == 0)
            {
                writer.WriteEndElement();
                return;
            }
            writer.WriteElementString("quant", ensaio.configHGI7000HP.medidas.Count.ToString());
            for (i = 0; i < ensaio.configHGI7000HP.medidas.Count; i++)
            {
                writer.WriteStartElement("medidaHP");
                // numero records the list position, so a loader can rebuild the list in the same
                // order.
                writer.WriteElementString("numero", i.ToString());
                ensaio.configHGI7000HP.medidas[i].preencheXML(writer);
                writer.WriteElementString("tempo", ensaio.configHGI7000HP.medidas[i].tempo.ToString());
                writer.WriteElementString("tempoS", ensaio.configHGI7000HP.medidas[i].tempoS.ToString());
                writer.WriteElementString("tempoD", ensaio.configHGI7000HP.medidas[i].tempoD.ToString());
                writer.WriteElementString("freq", ensaio.configHGI7000HP.medidas[i].freq.ToString());
                writer.WriteElementString("tensao", ensaio.configHGI7000HP.medidas[i].v.ToString());
                writer.WriteElementString("tensaoInicial", ensaio.configHGI7000HP.medidas[i].vI.ToString());
                writer.WriteElementString("tensaoFinal", ensaio.configHGI7000HP.medidas[i].vF.ToString());
                // Using the same "corrente" and "correnteMin" names as the HG371 layout keeps the
                // current limits under one XPath in both HP layouts.
                writer.WriteElementString("corrente", ensaio.configHGI7000HP.medidas[i].imax.ToString());
                writer.WriteElementString("correnteMin", ensaio.configHGI7000HP.medidas[i].imin.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}

/*
 * Saves and restores the per-measurement settings of each test section of an ensaio as XML, with
 * one salva/carrega pair per tester model and test kind; HGI7000HP has only its loader here. Each
 * saver writes a section element whose "ordem" child is the SelectedIndex of an order combo box;
 * at 0 nothing else is written, and the matching loader returns right after restoring that combo.
 * Otherwise the saver adds "quant", any section-level values, then one child per entry with
 * "numero", the fields written by the entry's preencheXML, and its type-specific fields. Each
 * loader rebuilds the matching medidas list on ensaio and fills each entry with extraiXML plus the
 * i-th node of each field path. The two tester families share combo boxes and, for LC and IR,
 * element names, so the XML names alone do not say which loader applies.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace editor {
    #region Form1

    public partial class Form1 : Form {
        #region HGI7000HP Hipot

        /// <summary>
        /// Restores the ensaioHP section into comboBoxOrdem1 and ensaio.configHGI7000HP.medidas,
        /// the same combo that salvaLGI2000GBXML and carregaLGI2000GBXML use. A missing node makes
        /// the [0] or [i] indexer return null, so reading InnerText throws NullReferenceException.
        /// </summary>
        public void carregaHGI7000HPXML(XmlDocument doc) {
            // The text is parsed as an unsigned value, so "-1" throws OverflowException. The byte
            // cast then truncates under unchecked arithmetic (300 becomes 44). SelectedIndex
            // throws ArgumentOutOfRangeException if the result is not below the combo's item
            // count.
            comboBoxOrdem1.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioHP/ordem")[0].InnerText);

            // With ordem 0 the method returns before touching medidas, so entries loaded earlier
            // stay in the list.
            if (comboBoxOrdem1.SelectedIndex == 0) return;

            // Parsed as Int16: zero or a negative count runs no loop and leaves medidas empty, and
            // text above 32767 throws OverflowException.
            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioHP/quant")[0].InnerText);

            // The list is cleared and pre-filled with default entries so that the numero read
            // below can address any slot, whatever order the entries appear in the file.
            ensaio.configHGI7000HP.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configHGI7000HP.medidas.Add(new ConfigMedidaHGI7000HP());

            // Each field path selects that field from every medidaHP in the document, so index i
            // pairs the i-th numero with the i-th value of each field. An entry missing one field
            // shifts every later value onto the wrong entry, or leaves the index past the end of
            // the list.
            for (var i = 0; i < nMedidas; ++i) {
                // numero chooses the target slot, not i. With quant 3 and numero values
                // "2","0","1", the first medidaHP fills medidas[2]. A numero of 3 or more then
                // throws ArgumentOutOfRangeException from the list indexer. A repeated numero
                // overwrites the same slot and leaves another one at its defaults.
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/numero")[i].InnerText);

                // extraiXML gets the entry path and the same index i, so it reads the shared
                // fields of the same entry before the HP-specific fields are set.
                ensaio.configHGI7000HP.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioHP/medidaHP", i);

                // These fields are parsed as UInt16: a negative value or one above 65535 throws
                // OverflowException, and text that is not an integer throws FormatException.
                ensaio.configHGI7000HP.medidas[(int) num].tempo = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tempo")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].tempoS = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tempoS")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].tempoD = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tempoD")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].freq = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/freq")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].v = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tensao")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].vI = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tensaoInicial")[i].InnerText);
                ensaio.configHGI7000HP.medidas[(int) num].vF = Convert.ToUInt16(
                    doc.SelectNodes("/configEnsaio/ensaioHP/medidaHP/tensaoFinal")[i].InnerText);
                // The two current limits go through Utils.XMLextraiDouble with an extra argument
                // (10 and 0), unlike the Convert reads above. The double result is cast to
                // decimal.
                ensaio.configHGI7000HP.medidas[(int) num].imax =
                    (decimal) Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioHP/medidaHP/corrente", i, 10);
                ensaio.configHGI7000HP.medidas[(int) num].imin =
                    (decimal) Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioHP/medidaHP/correnteMin", i, 0);
            }
        }

        #endregion

        #region HGI7000LC

        /// <summary>
        /// Writes the ensaioLC section for the HGI7000 tester from comboBoxOrdem3 and
        /// ensaio.configHGI7000LC, in the layout carregaHGI7000LCXML reads back. comboBoxOrdem3
        /// also drives salvaLGI2000IRXML.
        /// </summary>
        private void salvaHGI7000LCXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioLC");

            writer.WriteElementString("ordem", comboBoxOrdem3.SelectedIndex.ToString());

            // With ordem 0 only "ordem" is written before the section closes, which matches the
            // early return in the loader.
            if (comboBoxOrdem3.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                // quant is the list count, and numero below is the loop index, so a saved file
                // always numbers its entries 0 to Count-1 in document order.
                writer.WriteElementString("quant", ensaio.configHGI7000LC.medidas.Count.ToString());
                // NumericUpDown.Value is a decimal, and ToString uses the current culture. The
                // loader parses this text with Convert.ToUInt16, so a fractional or
                // culture-formatted value written here does not load back.
                writer.WriteElementString("alimMax", numericHGI7000LCAlimMax.Value.ToString());
                writer.WriteElementString("alimMin", numericHGI7000LCAlimMin.Value.ToString());
                for (var i = 0; i < ensaio.configHGI7000LC.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaLC");
                    writer.WriteElementString("numero", i.ToString());

                    // preencheXML writes the fields common to every entry type first; extraiXML
                    // reads them back. The type-specific elements follow in the order the loader
                    // expects.
                    ensaio.configHGI7000LC.medidas[i].preencheXML(writer);

                    // bool.ToString writes "True" or "False", which Convert.ToBoolean accepts when
                    // loading.
                    writer.WriteElementString("s1", ensaio.configHGI7000LC.medidas[i].S1.ToString());
                    writer.WriteElementString("s5", ensaio.configHGI7000LC.medidas[i].S5.ToString());
                    writer.WriteElementString("s7", ensaio.configHGI7000LC.medidas[i].S7.ToString());
                    writer.WriteElementString("s9", ensaio.configHGI7000LC.medidas[i].S9.ToString());
                    writer.WriteElementString("s10", ensaio.configHGI7000LC.medidas[i].S10.ToString());
                    writer.WriteElementString("s12", ensaio.configHGI7000LC.medidas[i].S12.ToString());
                    writer.WriteElementString("s13", ensaio.configHGI7000LC.medidas[i].S13.ToString());
                    writer.WriteElementString("dmt1", ensaio.configHGI7000LC.medidas[i].DMT1.ToString());
                    writer.WriteElementString("dmt2", ensaio.configHGI7000LC.medidas[i].DMT2.ToString());
                    writer.WriteElementString("tempo1", ensaio.configHGI7000LC.medidas[i].tempo1.ToString());
                    writer.WriteElementString("tempo2", ensaio.configHGI7000LC.medidas[i].tempo2.ToString());
                    // caMin, ccMin and sf1 to sf3 are written like the other fields, but the
                    // loader reads them through the Utils helpers rather than Convert.
                    writer.WriteElementString("caMax", ensaio.configHGI7000LC.medidas[i].CAmax.ToString());
                    writer.WriteElementString("ccMax", ensaio.configHGI7000LC.medidas[i].CCmax.ToString());
                    writer.WriteElementString("caMin", ensaio.configHGI7000LC.medidas[i].CAmin.ToString());
                    writer.WriteElementString("ccMin", ensaio.configHGI7000LC.medidas[i].CCmin.ToString());
                    writer.WriteElementString("sf1", ensaio.configHGI7000LC.medidas[i].SF1.ToString());
                    writer.WriteElementString("sf2", ensaio.configHGI7000LC.medidas[i].SF2.ToString());
                    writer.WriteElementString("sf3", ensaio.configHGI7000LC.medidas[i].SF3.ToString());
                    writer.WriteEndElement();
                }

                // This closes the ensaioLC element opened at the top; each medidaLC element was
                // already closed inside the loop.
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Restores the ensaioLC section into comboBoxOrdem3 and ensaio.configHGI7000LC, using the
        /// same index pairing and numero slotting as carregaHGI7000HPXML. carregaLGI2000LCXML reads
        /// the same ensaioLC paths.
        /// </summary>
        public void carregaHGI7000LCXML(XmlDocument doc) {
            comboBoxOrdem3.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioLC/ordem")[0].InnerText);

            if (comboBoxOrdem3.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/quant")[0].InnerText);
            // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException when the parsed
            // number lies outside that control's Minimum and Maximum. The two limits are set
            // before the list is rebuilt.
            numericHGI7000LCAlimMax.Value =
                Convert.ToUInt16(doc.SelectNodes("/configEnsaio/ensaioLC/alimMax")[0].InnerText);
            numericHGI7000LCAlimMin.Value =
                Convert.ToUInt16(doc.SelectNodes("/configEnsaio/ensaioLC/alimMin")[0].InnerText);

            ensaio.configHGI7000LC.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configHGI7000LC.medidas.Add(new ConfigMedidaHGI7000LC());

            for (var i = 0; i < nMedidas; ++i) {
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/numero")[i].InnerText);

                ensaio.configHGI7000LC.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioLC/medidaLC", i);
                // Convert.ToBoolean accepts only "true" or "false" in any letter case; other text
                // throws FormatException.
                ensaio.configHGI7000LC.medidas[(int) num].S1 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s1")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S5 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s5")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S7 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s7")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S9 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s9")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S10 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s10")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S12 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s12")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].S13 =
                    Convert.ToBoolean(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/s13")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].DMT1 = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/dmt1")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].DMT2 = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/dmt2")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].tempo1 = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo1")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].tempo2 = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo2")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].CAmax = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/caMax")[i].InnerText);
                ensaio.configHGI7000LC.medidas[(int) num].CCmax = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/ccMax")[i].InnerText);
                // The minimum limits and the SF flags are read through Utils.XMLextraiInt and
                // XMLextraiBool, with the index and a fallback argument, rather than through
                // SelectNodes(...)[i] directly.
                ensaio.configHGI7000LC.medidas[(int) num].CAmin =
                    Utils.XMLextraiInt(doc, "/configEnsaio/ensaioLC/medidaLC/caMin", i, 0);
                ensaio.configHGI7000LC.medidas[(int) num].CCmin =
                    Utils.XMLextraiInt(doc, "/configEnsaio/ensaioLC/medidaLC/ccMin", i, 0);
                ensaio.configHGI7000LC.medidas[(int) num].SF1 =
                    Utils.XMLextraiBool(doc, "/configEnsaio/ensaioLC/medidaLC/sf1", i, false);
                ensaio.configHGI7000LC.medidas[(int) num].SF2 =
                    Utils.XMLextraiBool(doc, "/configEnsaio/ensaioLC/medidaLC/sf2", i, false);
                ensaio.configHGI7000LC.medidas[(int) num].SF3 =
                    Utils.XMLextraiBool(doc, "/configEnsaio/ensaioLC/medidaLC/sf3", i, false);
            }
        }

        #endregion

        #region LGI2000GB

        /// <summary>
        /// Writes the ensaioGB section from comboBoxOrdem1, the same combo carregaHGI7000HPXML
        /// fills. It also uses the same layout as the other savers: ordem, quant, then one medidaGB
        /// per entry with its index as numero.
        /// </summary>
        private void salvaLGI2000GBXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioGB");

            writer.WriteElementString("ordem", comboBoxOrdem1.SelectedIndex.ToString());

            if (comboBoxOrdem1.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                writer.WriteElementString("quant", ensaio.configLGI2000GB.medidas.Count.ToString());
                for (var i = 0; i < ensaio.configLGI2000GB.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaGB");
                    writer.WriteElementString("numero", i.ToString());

                    ensaio.configLGI2000GB.medidas[i].preencheXML(writer);

                    writer.WriteElementString("tempo", ensaio.configLGI2000GB.medidas[i].tempo.ToString());
                    writer.WriteElementString("r_max", ensaio.configLGI2000GB.medidas[i].r_max.ToString());
                    writer.WriteElementString("r_min", ensaio.configLGI2000GB.medidas[i].r_min.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Restores the ensaioGB section into comboBoxOrdem1 and ensaio.configLGI2000GB as
        /// ConfigMedidaGB entries. The early return, pre-fill and numero slotting follow
        /// carregaHGI7000HPXML.
        /// </summary>
        public void carregaLGI2000GBXML(XmlDocument doc) {
            comboBoxOrdem1.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioGB/ordem")[0].InnerText);

            if (comboBoxOrdem1.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/quant")[0].InnerText);

            ensaio.configLGI2000GB.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configLGI2000GB.medidas.Add(new ConfigMedidaGB());

            for (var i = 0; i < nMedidas; ++i) {
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/numero")[i].InnerText);

                ensaio.configLGI2000GB.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioGB/medidaGB", i);

                // The GB fields are Int16: out-of-range text throws OverflowException, and text
                // that is not an integer throws FormatException.
                ensaio.configLGI2000GB.medidas[(int) num].tempo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/tempo")[i].InnerText);
                ensaio.configLGI2000GB.medidas[(int) num].r_max =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/r_max")[i].InnerText);
                ensaio.configLGI2000GB.medidas[(int) num].r_min = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioGB/medidaGB/r_min")[i].InnerText);
            }
        }

        #endregion

        #region HGI7000IR

        /// <summary>
        /// Writes the ensaioIR section for HGI7000. ensaioIR is the same element name
        /// salvaLGI2000IRXML writes, so the loader must be chosen by tester.
        /// </summary>
        private void salvaHGI7000IRXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioIR");

            ComboBox comboOrdemIR;

            // The order combo depends on the selected tester: comboBoxOrdem2 for HP7100,
            // comboBoxOrdem4 for any other choice. carregaHGI7000IRXML repeats this choice from
            // the saved testador value.
            if (radioButtonTestadorHP7100.Checked) comboOrdemIR = comboBoxOrdem2;
            else comboOrdemIR = comboBoxOrdem4;

            writer.WriteElementString("ordem", comboOrdemIR.SelectedIndex.ToString());

            if (comboOrdemIR.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                writer.WriteElementString("quant", ensaio.configHGI7000IR.medidas.Count.ToString());
                for (var i = 0; i < ensaio.configHGI7000IR.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaIR");
                    writer.WriteElementString("numero", i.ToString());

                    ensaio.configHGI7000IR.medidas[i].preencheXML(writer);

                    writer.WriteElementString("tensao", ensaio.configHGI7000IR.medidas[i].tensao.ToString());
                    writer.WriteElementString("tempo", ensaio.configHGI7000IR.medidas[i].tempo.ToString());
                    writer.WriteElementString("r_max", ensaio.configHGI7000IR.medidas[i].r_max.ToString());
                    writer.WriteElementString("r_min", ensaio.configHGI7000IR.medidas[i].r_min.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Restores ensaioIR into the tester-dependent order combo and ensaio.configHGI7000IR as
        /// ConfigMedidaHGI7000IR entries. It needs /configEnsaio/geral/testador to be present as
        /// well.
        /// </summary>
        public void carregaHGI7000IRXML(XmlDocument doc) {
            ComboBox comboOrdemIR;

            var testador = Convert.ToByte(doc.SelectNodes("/configEnsaio/geral/testador")[0].InnerText);
            // This must pick the same box that salvaHGI7000IRXML chose from the radio button. Any
            // testador other than HP7100 falls to comboBoxOrdem4, and Convert.ToByte throws
            // OverflowException above 255.
            if (testador == Testador.HP7100) comboOrdemIR = comboBoxOrdem2;
            else comboOrdemIR = comboBoxOrdem4;

            // The ordem value goes into whichever combo was chosen above, so the combo left
            // untouched keeps its previous selection.
            comboOrdemIR.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioIR/ordem")[0].InnerText);

            if (comboOrdemIR.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/quant")[0].InnerText);

            ensaio.configHGI7000IR.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configHGI7000IR.medidas.Add(new ConfigMedidaHGI7000IR());

            for (var i = 0; i < nMedidas; ++i) {
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/numero")[i].InnerText);

                ensaio.configHGI7000IR.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioIR/medidaIR", i);

                // tensao and tempo are Int16, while r_max and r_min are parsed as Int32, allowing
                // values past 32767.
                ensaio.configHGI7000IR.medidas[(int) num].tensao =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tensao")[i].InnerText);
                ensaio.configHGI7000IR.medidas[(int) num].tempo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tempo")[i].InnerText);
                ensaio.configHGI7000IR.medidas[(int) num].r_max =
                    Convert.ToInt32(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_max")[i].InnerText);
                ensaio.configHGI7000IR.medidas[(int) num].r_min = Convert.ToInt32(
                    doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_min")[i].InnerText);
            }
        }

        #endregion

        #region LGI2000IR

        /// <summary>
        /// Writes the ensaioIR section for LGI2000 from comboBoxOrdem3, the combo salvaHGI7000LCXML
        /// also writes from. Entries carry tipo where the HGI7000 version has tensao.
        /// </summary>
        private void salvaLGI2000IRXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioIR");

            writer.WriteElementString("ordem", comboBoxOrdem3.SelectedIndex.ToString());

            if (comboBoxOrdem3.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                writer.WriteElementString("quant", ensaio.configLGI2000IR.medidas.Count.ToString());
                for (var i = 0; i < ensaio.configLGI2000IR.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaIR");
                    writer.WriteElementString("numero", i.ToString());

                    ensaio.configLGI2000IR.medidas[i].preencheXML(writer);

                    writer.WriteElementString("tipo", ensaio.configLGI2000IR.medidas[i].tipo.ToString());
                    writer.WriteElementString("tempo", ensaio.configLGI2000IR.medidas[i].tempo.ToString());
                    writer.WriteElementString("r_max", ensaio.configLGI2000IR.medidas[i].r_max.ToString());
                    writer.WriteElementString("r_min", ensaio.configLGI2000IR.medidas[i].r_min.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads the same ensaioIR paths as carregaHGI7000IRXML, but into comboBoxOrdem3 and
        /// ensaio.configLGI2000IR as ConfigMedidaIR entries.
        /// </summary>
        public void carregaLGI2000IRXML(XmlDocument doc) {
            comboBoxOrdem3.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioIR/ordem")[0].InnerText);

            if (comboBoxOrdem3.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/quant")[0].InnerText);

            ensaio.configLGI2000IR.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configLGI2000IR.medidas.Add(new ConfigMedidaIR());

            for (var i = 0; i < nMedidas; ++i) {
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/numero")[i].InnerText);

                // As in the other loaders, the shared fields are read first with the same index i,
                // then tipo, tempo and the limits.
                ensaio.configLGI2000IR.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioIR/medidaIR", i);

                ensaio.configLGI2000IR.medidas[(int) num].tipo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tipo")[i].InnerText);
                ensaio.configLGI2000IR.medidas[(int) num].tempo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/tempo")[i].InnerText);
                // The limits are UInt32 here, so a negative r_max or r_min throws
                // OverflowException, while values above Int32 range up to 4294967295 are accepted.
                ensaio.configLGI2000IR.medidas[(int) num].r_max =
                    Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_max")[i].InnerText);
                ensaio.configLGI2000IR.medidas[(int) num].r_min = Convert.ToUInt32(
                    doc.SelectNodes("/configEnsaio/ensaioIR/medidaIR/r_min")[i].InnerText);
            }
        }

        #endregion

        #region LGI2000LC

        /// <summary>
        /// Writes the ensaioLC section for LGI2000 from comboBoxOrdem2, the element name
        /// salvaHGI7000LCXML also writes. It has no alimMax or alimMin, only per-entry fields.
        /// </summary>
        private void salvaLGI2000LCXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioLC");

            writer.WriteElementString("ordem", comboBoxOrdem2.SelectedIndex.ToString());

            if (comboBoxOrdem2.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                writer.WriteElementString("quant", ensaio.configLGI2000LC.medidas.Count.ToString());
                for (var i = 0; i < ensaio.configLGI2000LC.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaLC");
                    writer.WriteElementString("numero", i.ToString());

                    ensaio.configLGI2000LC.medidas[i].preencheXML(writer);

                    writer.WriteElementString("metodo", ensaio.configLGI2000LC.medidas[i].metodo.ToString());
                    writer.WriteElementString("local", ensaio.configLGI2000LC.medidas[i].local.ToString());
                    writer.WriteElementString("tempo1", ensaio.configLGI2000LC.medidas[i].tempo1.ToString());
                    writer.WriteElementString("tempo2", ensaio.configLGI2000LC.medidas[i].tempo2.ToString());
                    writer.WriteElementString("i_max", ensaio.configLGI2000LC.medidas[i].i_max.ToString());
                    writer.WriteElementString("i_min", ensaio.configLGI2000LC.medidas[i].i_min.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Restores ensaioLC into comboBoxOrdem2 and ensaio.configLGI2000LC as ConfigMedidaLC
        /// entries. Unlike carregaHGI7000LCXML, it reads no section-level values after quant.
        /// </summary>
        public void carregaLGI2000LCXML(XmlDocument doc) {
            comboBoxOrdem2.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioLC/ordem")[0].InnerText);

            if (comboBoxOrdem2.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/quant")[0].InnerText);

            ensaio.configLGI2000LC.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configLGI2000LC.medidas.Add(new ConfigMedidaLC());

            for (var i = 0; i < nMedidas; ++i) {
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/numero")[i].InnerText);

                ensaio.configLGI2000LC.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioLC/medidaLC", i);

                // Every LGI2000 LC field, including metodo and local, is read as Int16 with
                // Convert, so a missing element throws rather than falling back.
                ensaio.configLGI2000LC.medidas[(int) num].metodo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/metodo")[i].InnerText);
                ensaio.configLGI2000LC.medidas[(int) num].local =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/local")[i].InnerText);
                ensaio.configLGI2000LC.medidas[(int) num].tempo1 =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo1")[i].InnerText);
                ensaio.configLGI2000LC.medidas[(int) num].tempo2 =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/tempo2")[i].InnerText);
                ensaio.configLGI2000LC.medidas[(int) num].i_max =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/i_max")[i].InnerText);
                ensaio.configLGI2000LC.medidas[(int) num].i_min = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioLC/medidaLC/i_min")[i].InnerText);
            }
        }

        #endregion

        #region LGI2000TF

        /// <summary>
        /// Writes the ensaioTF section from comboBoxOrdem4, the combo salvaHGI7000IRXML uses when
        /// HP7100 is not selected.
        /// </summary>
        private void salvaLGI2000TFXML(XmlWriter writer) {
            writer.WriteStartElement("ensaioTF");

            writer.WriteElementString("ordem", comboBoxOrdem4.SelectedIndex.ToString());

            if (comboBoxOrdem4.SelectedIndex == 0) {
                writer.WriteEndElement();
            }
            else {
                writer.WriteElementString("quant", ensaio.configLGI2000TF.medidas.Count.ToString());
                // formaControle is a section-level value written once after quant, not per entry.
                writer.WriteElementString("formaControle", ensaio.configLGI2000TF.formaControle.ToString());
                for (var i = 0; i < ensaio.configLGI2000TF.medidas.Count; ++i) {
                    writer.WriteStartElement("medidaTF");
                    writer.WriteElementString("numero", i.ToString());

                    ensaio.configLGI2000TF.medidas[i].preencheXML(writer);

                    writer.WriteElementString("tempo", ensaio.configLGI2000TF.medidas[i].tempo.ToString());
                    writer.WriteElementString("v_max", ensaio.configLGI2000TF.medidas[i].v_max.ToString());
                    writer.WriteElementString("v_min", ensaio.configLGI2000TF.medidas[i].v_min.ToString());
                    writer.WriteElementString("i_max", ensaio.configLGI2000TF.medidas[i].i_max.ToString());
                    writer.WriteElementString("i_min", ensaio.configLGI2000TF.medidas[i].i_min.ToString());
                    writer.WriteElementString("p_max", ensaio.configLGI2000TF.medidas[i].p_max.ToString());
                    writer.WriteElementString("p_min", ensaio.configLGI2000TF.medidas[i].p_min.ToString());
                    writer.WriteElementString("limite_pi", ensaio.configLGI2000TF.medidas[i].limite_pi.ToString());
                    writer.WriteElementString("limite_v", ensaio.configLGI2000TF.medidas[i].limite_v.ToString());

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Restores ensaioTF into comboBoxOrdem4 and ensaio.configLGI2000TF, setting the control
        /// mode and its radio buttons before the entry list is rebuilt.
        /// </summary>
        public void carregaLGI2000TFXML(XmlDocument doc) {
            comboBoxOrdem4.SelectedIndex = (byte) Convert.ToUInt32(
                doc.SelectNodes("/configEnsaio/ensaioTF/ordem")[0].InnerText);

            if (comboBoxOrdem4.SelectedIndex == 0) return;

            var nMedidas = Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/quant")[0].InnerText);
            // formaControle is stored on the config as read; only FormaControle.Corrente checks
            // the current radio, and any other value checks the power radio.
            ensaio.configLGI2000TF.formaControle =
                Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/formaControle")[0].InnerText);
            // The radios show the mode read; their handler resets only the entries cleared below.
            if (ensaio.configLGI2000TF.formaControle == FormaControle.Corrente) radioButtonTFCorrente.Checked = true;
            else radioButtonTFPotencia.Checked = true;

            // The list is cleared after the radios are set, so whatever their handler did to
            // medidas is replaced by the file's entries.
            ensaio.configLGI2000TF.medidas.Clear();
            for (var i = 0; i < nMedidas; ++i) ensaio.configLGI2000TF.medidas.Add(new ConfigMedidaTF());

            for (var i = 0; i < nMedidas; ++i) {
                // numero slots each medidaTF exactly as in the other loaders; it must be below
                // quant, or the list indexer throws.
                var num = Convert.ToUInt32(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/numero")[i].InnerText);

                ensaio.configLGI2000TF.medidas[(int) num].extraiXML(doc, "/configEnsaio/ensaioTF/medidaTF", i);

                ensaio.configLGI2000TF.medidas[(int) num].tempo =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/tempo")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].v_max =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/v_max")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].v_min =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/v_min")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].i_max =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/i_max")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].i_min =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/i_min")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].p_max =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/p_max")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].p_min =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/p_min")[i].InnerText);
                // limite_pi and limite_v are read as Int16 like the other TF fields, after the
                // voltage, current and power limits, the same order salvaLGI2000TFXML writes them.
                ensaio.configLGI2000TF.medidas[(int) num].limite_pi = Convert.ToInt16(
                    doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/limite_pi")[i].InnerText);
                ensaio.configLGI2000TF.medidas[(int) num].limite_v =
                    Convert.ToInt16(doc.SelectNodes("/configEnsaio/ensaioTF/medidaTF/limite_v")[i].InnerText);
            }
        }

        #endregion
    }

    #endregion
}

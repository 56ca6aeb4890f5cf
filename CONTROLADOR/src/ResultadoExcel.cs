/*
 * Builds an .xlsx report by copying a template and appending rows to its first sheet with
 * ClosedXML. gravaResultado builds the path with ResultadoTXT's helpers, copies the template
 * there, and sets the shared cursor linha and counter numeroMedida. It then writes header rows and
 * calls the per-test writers in ordem sequence, and each writer adds rows through escreve. After
 * saving it may open the file and post a notice about PDF and printing to each open Form1.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;               // process
using System.IO;
using ClosedXML.Excel;

using Serilog;

namespace CONTROLADOR
{
    /// <summary>
    /// Fills a copy of the Excel template (modeloExcel, or rsc/modelo.xlsx when none is given)
    /// with the report. On its first sheet, below what the template holds, it writes label/value
    /// rows, then for each test a row with the reading units and one row per measurement
    /// (readings, verdict). The copy is named and placed like the PDF and TXT reports.
    /// </summary>
    class ResultadoExcel
    {
        private ConfigEnsaio ensaio;
        private Resultado resultado;
        /// <summary>
        /// Valid only inside gravaResultado's using block, where it is set; the writers must run
        /// only from there.
        /// </summary>
        private IXLWorksheet planilha;
        /// <summary>
        /// Next row to write. escreve advances it by one per call, and gravaResultado skips rows to
        /// leave blanks.
        /// </summary>
        private int linha;
        /// <summary>
        /// Runs across all tests in one report, so numbering goes on from one test's block to the
        /// next.
        /// </summary>
        private int numeroMedida;
        private ILogger log;

        public ResultadoExcel(ConfigEnsaio _ensaio, Resultado _resultado)
        {
            ensaio = _ensaio;
            resultado = _resultado;

            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Returns the path written, or null after showing an error box and logging.
        /// </summary>
        public string gravaResultado()
        {
            string modelo = ensaio.gravacaoResultados.modeloExcel;

            if (string.IsNullOrWhiteSpace(modelo))
                modelo = "rsc/modelo.xlsx";

            GravacaoResultados g = ensaio.gravacaoResultados;
            // Named the same way as the TXT report, only with the xlsx extension.
            string path = ResultadoTXT.novoArquivo(ResultadoTXT.pastaResultados(g.diretorioResultados), g.tipoNome, g.dataHoraNome, resultado, "xlsx");

            try
            {
                // File.Copy without overwrite throws if the target already exists or the template
                // is missing. The catch below then returns null.
                File.Copy(modelo, path);
                using (XLWorkbook pasta = new XLWorkbook(path))
                {
                    planilha = pasta.Worksheet(1);
                    // LastRowUsed is null on an empty sheet, so writing starts on row 2. If the
                    // template fills up to row 10, writing starts on row 12 with one blank row
                    // between.
                    linha = (planilha.LastRowUsed()?.RowNumber() ?? 0) + 2;
                    numeroMedida = 1;

                    escreve("Data e hora", resultado.data);
                    escreve("Operador", resultado.operador);
                    escreve("Arquivo de configuração do ensaio", resultado.arquivoEnsaio);
                    escreve("Referência", resultado.referencia);
                    escreve("Tipo de equipamento sob teste", resultado.tipoEquipamento);
                    escreve("Identificação do equipamento sob teste", resultado.id);
                    // There are six typed-data slots, and a slot is written only when its mostrar
                    // flag is set. The start slots come first, then the final ones.
                    for (int i = 0; i < 6; i++)
                        if (resultado.dadosDigitados.mostrar[i])
                            escreve(resultado.dadosDigitados.nome[i], resultado.dadosDigitados.valor[i]);
                    for (int i = 0; i < 6; i++)
                        if (resultado.dadosDigitadosFinal.mostrar[i])
                            escreve(resultado.dadosDigitadosFinal.nome[i], resultado.dadosDigitadosFinal.valor[i]);
                    // Blank row between the header data and the test blocks.
                    linha++;

                    // Tests in the order of their ordem value, from 1 to 4, as in the TXT report.
                    for (int ordem = 1; ordem <= 4; ordem++)
                    {
                        // A test whose ordem is outside 1 to 4 is never written. Tests that share
                        // an ordem come out in HP, GB, IR, LC, TF order.
                        if (resultado.ordemHP == ordem) escreveResultadoHP();
                        if (resultado.ordemGB == ordem) escreveResultadoGB();
                        if (resultado.ordemIR == ordem) escreveResultadoIR();
                        if (resultado.ordemLC == ordem) escreveResultadoLC();
                        if (resultado.ordemTF == ordem) escreveResultadoTF();
                    }

                    linha++;
                    escreve("Resultado final", resultado.resultadoFinal ? "APROVADO" : "REPROVADO");

                    // Saved before the workbook is disposed. An exception before this point leaves
                    // the sheet unsaved and returns null.
                    pasta.Save();
                }
            }
            catch (Exception ex)
            {
                // path is computed before the try block, so the message names the file that was
                // intended.
                MessageBox.Show("Os resultados não puderam ser gravados no arquivo Excel: " + path, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro na gravação do arquivo: " + path);
                log.Debug(ex, "Exceção");
                return null;
            }

            // Opening goes through the program registered for .xlsx; without one (as under
            // Linux) it only logs.
            if (ensaio.gravacaoResultados.excelAbre)
            {
                try
                {
                    Process.Start(path);
                }
                catch (Exception ex)
                {
                    log.Error("Erro ao abrir o arquivo: " + path);
                    log.Debug(ex, "Exceção");
                }
            }

            // Converting to PDF and printing need Microsoft Excel itself, which is not driven
            // here: the run's output text says so.
            if (ensaio.gravacaoResultados.excelPDF || (!string.IsNullOrWhiteSpace(ensaio.gravacaoResultados.excelImpressora) && ensaio.gravacaoResultados.excelImpressora != "Não imprime"))
            {
                // Triggered by excelPDF, or by a printer name that is neither blank nor "Não
                // imprime".
                string aviso = "A conversão da planilha para PDF e a impressão precisam do Microsoft Excel, que não está disponível: " + path;
                log.Information(aviso);
                // In each open Form1 the caret goes to the end with an empty selection, so the
                // black colour applies only to the appended notice.
                foreach (Form form in Application.OpenForms)
                    if (form is Form1 pai)
                        pai.textoSaida.BeginInvoke((MethodInvoker)(() => { pai.textoSaida.Select(pai.textoSaida.TextLength, 0); pai.textoSaida.SelectionColor = System.Drawing.Color.Black; pai.textoSaida.AppendText(aviso + "\n"); }));
            }

            return path;
        }

        /// <summary>
        /// Writes the values in one row from column A and moves to the next row.
        /// </summary>
        private void escreve(params object[] valores)
        {
            // Value i goes to column i+1. For example, escreve("Operador", x) puts the label in A
            // and x in B, then moves down one row.
            for (int i = 0; i < valores.Length; i++)
                planilha.Cell(linha, i + 1).Value = valores[i];
            linha++;
        }

        private void escreveResultadoHP()
        {
            // A block gets a header row only when the test has at least one measurement. HG371 and
            // HG371TF371 use one title, and the other testers use the other.
            if (resultado.resultadoHP.quantMedidas > 0)
                escreve(resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371 ? "Tensão suportável" : "Rigidez dielétrica", "V", "mA", "Resultado");

            for (int i = 0; i < resultado.resultadoHP.quantMedidas; i++)
            {
                ResultadoMedidaHP m = resultado.resultadoHP.medidas[i];
                // Postfix ++ numbers the first row "Medida1". A current of 65535.0 or more is
                // written as "SUP". The verdict text is the entry of HPResultado.texto at the
                // result code.
                escreve("Medida" + numeroMedida++, m.v, m.i < 65535.0 ? (object)m.i : "SUP", HPResultado.texto[m.resultado]);
            }
        }

        private void escreveResultadoGB()
        {
            // The current unit is mA for LGI2000 and A for the other testers.
            if (resultado.resultadoGB.quantMedidas > 0)
                escreve(resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371 ? "Continuidade de aterramento" : "Resistência de aterramento",
                    resultado.testador == Testador.LGI2000 ? "mA" : "A", "mR", "Resultado");

            for (int i = 0; i < resultado.resultadoGB.quantMedidas; i++)
            {
                ResultadoMedidaGB m = resultado.resultadoGB.medidas[i];
                // A resistance of 65535 or more is written as "SUP" instead of a number.
                escreve("Medida" + numeroMedida++, m.i, m.r < 65535 ? (object)m.r : "SUP", GBResultado.texto[m.resultado]);
            }
        }

        private void escreveResultadoIR()
        {
            if (resultado.resultadoIR.quantMedidas > 0)
                escreve("Resistência de isolação", "R", "V", "Resultado");

            for (int i = 0; i < resultado.resultadoIR.quantMedidas; i++)
            {
                ResultadoMedidaIR m = resultado.resultadoIR.medidas[i];
                // Resistance goes in as the text from Utils.RIR2string, not as a number, and it
                // comes before the voltage, matching the header.
                escreve("Medida" + numeroMedida++, Utils.RIR2string(m.r), m.v, IRResultado.texto[m.resultado]);
            }
        }

        private void escreveResultadoLC()
        {
            if (resultado.resultadoLC.quantMedidas > 0)
            {
                if (resultado.testador == Testador.LGI2000)
                    escreve("Corrente de fuga", "uA", "Resultado");
                else
                {
                    // Missing phases (65535) leave empty cells. For example, 220, 65535, 65535
                    // gives the row "Alimentação (V)", 220, "", "".
                    escreve("Alimentação (V)", resultado.resultadoLC.vAlim, resultado.resultadoLC.vAlimF2 != 65535 ? (object)resultado.resultadoLC.vAlimF2 : "", resultado.resultadoLC.vAlimF3 != 65535 ? (object)resultado.resultadoLC.vAlimF3 : "");
                    escreve("Corrente de fuga", "uA CA", "uA CC", "Resultado");
                }
            }

            // Leakage above 5000 uA is shown as "SUP", as in the TXT report.
            for (int i = 0; i < resultado.resultadoLC.quantMedidas; i++)
            {
                ResultadoMedidaLC m = resultado.resultadoLC.medidas[i];
                // For example, 4800 uA is written as the number 4800, and 5200 uA is written as
                // "SUP".
                if (resultado.testador == Testador.LGI2000)
                    escreve("Medida" + numeroMedida++, m.ifuga <= 5000 ? (object)m.ifuga : "SUP", LCResultado.texto[m.resultado]);
                else
                    escreve("Medida" + numeroMedida++, m.ifugaCA <= 5000 ? (object)m.ifugaCA : "SUP", m.ifugaCC <= 5000 ? (object)m.ifugaCC : "SUP", LCResultado.texto[m.resultado]);
            }
        }

        private void escreveResultadoTF()
        {
            if (resultado.resultadoTF.quantMedidas > 0)
            {
                // For LGI2000 the third column is headed A when formaControle is 1 and VA
                // otherwise, and its rows put i_p there.
                if (resultado.testador == Testador.LGI2000)
                    escreve("Teste funcional", "V", resultado.resultadoTF.formaControle == 1 ? "A" : "VA", "Resultado");
                else
                    escreve("Teste funcional", "V", "A", "VA", "W", "FP", "Resultado");
            }

            for (int i = 0; i < resultado.resultadoTF.quantMedidas; i++)
            {
                ResultadoMedidaTF m = resultado.resultadoTF.medidas[i];
                // Other testers get seven columns: voltage, current, apparent power, active power,
                // power factor and the verdict.
                if (resultado.testador == Testador.LGI2000)
                    escreve("Medida" + numeroMedida++, m.v, m.i_p, TFResultado.texto[m.resultado]);
                else
                    escreve("Medida" + numeroMedida++, m.v, m.i, m.pap, m.pat, m.fp, TFResultado.texto[m.resultado]);
            }
        }
    }
}

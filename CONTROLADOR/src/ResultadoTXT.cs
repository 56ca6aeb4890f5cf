/*
 * Builds a plain-text report from one Resultado and sends it either to a UTF-8 file or to the
 * form's richTextBoxResultados, line by line through novaLinha. gravaResultadoTXT sets
 * gravaArquivo to true and opens the file, and imprimeTelaResultadoTXT sets it to false; each then
 * calls gerarTXT, which writes the header, the test sections in their configured order, and the
 * final verdict. The section writers share numeroMedida, so measurement numbers continue across
 * sections. The static helpers pastaResultados and novoArquivo choose the folder and a file name
 * that does not already exist. novaLinha is virtual and extensao is protected, so a derived class
 * can change how lines are written and which extension is used.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;               // process
using System.IO;                        // filestream


using Serilog;
using Serilog.Core;

namespace CONTROLADOR
{
    class ResultadoTXT
    {
        private Form1 pai;
        private Resultado resultado;
        /// <summary>
        /// Selects the output for novaLinha: true writes to sw, false posts to the screen. It must
        /// be set before every gerarTXT call.
        /// </summary>
        private Boolean gravaArquivo;
        /// <summary>
        /// fs and sw are opened anew by each gravaResultadoTXT call and are only used while that
        /// call runs.
        /// </summary>
        FileStream fs;
        private StreamWriter sw;
        /// <summary>
        /// Running measurement number for one report, reset to 1 by gerarTXT. For example, two HP
        /// measurements followed by one GB measurement print as Medida1, Medida2 and Medida3.
        /// </summary>
        private int numeroMedida;
        private String diretorioResultados;
        private Boolean tipoNome;
        private Boolean dataHoraNome;
        protected String extensao = "txt";
        private ILogger log;

        /// <summary>
        /// Folder and naming options come from the test configuration. The screen delegate is
        /// created here because novaLinha uses it whenever gravaArquivo is false.
        /// </summary>
        public ResultadoTXT(Form1 _pai, ConfigEnsaio _ensaio, Resultado _resultado)
        {
            pai = _pai;
            resultado = _resultado;
            diretorioResultados = _ensaio.gravacaoResultados.diretorioResultados;
            tipoNome = _ensaio.gravacaoResultados.tipoNome;
            dataHoraNome = _ensaio.gravacaoResultados.dataHoraNome;

            escreveTelaDelegate = new EscreveTelaDelegate(escreveTela);
            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Naming flags are false and diretorioResultados stays null, so per-report files go to
        /// pastaResultados's default folder.
        /// </summary>
        public ResultadoTXT(Form1 _pai, Resultado _resultado)
        {
            pai = _pai;
            resultado = _resultado;
            tipoNome = false;
            dataHoraNome = false;

            escreveTelaDelegate = new EscreveTelaDelegate(escreveTela);
            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Every report line passes through here. File lines are written at once, while screen
        /// lines are only queued to the UI thread and appear later.
        /// </summary>
        protected virtual void novaLinha(String linha)
        {
            if (gravaArquivo)
            {
                sw.WriteLine(linha);
            }
            else
            {
                pai.richTextBoxResultados.BeginInvoke(escreveTelaDelegate, new Object[] { linha });
            }
        }

        /// <summary>
        /// Folder of the per-report files: diretorioResultados, or else the "resultados" folder
        /// next to the executable. That subfolder is used only if it already exists; it is never
        /// created here.
        /// </summary>
        public static string pastaResultados(string diretorioResultados)
        {
            // A non-empty argument is returned as given, without checking that the folder exists.
            if (!string.IsNullOrEmpty(diretorioResultados)) return diretorioResultados;

            string diretorioResultadosAtivo = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + "resultados";

            if (!Directory.Exists(diretorioResultadosAtivo))
                diretorioResultadosAtivo = Path.GetDirectoryName(Application.ExecutablePath);
            return diretorioResultadosAtivo;
        }

        /// <summary>
        /// A new file in the folder, named from the result.
        /// </summary>
        public static string novoArquivo(string diretorioResultadosAtivo, Boolean tipoNome, Boolean dataHoraNome, Resultado resultado, string extensao)
        {
            // The name is the folder plus either a timestamp (when id is empty) or
            // [tipo_]id[_timestamp]. For example, tipoEquipamento "X", id "A1", tipoNome true,
            // dataHoraNome false and extensao "txt" give "dir\X_A1.txt".
            diretorioResultadosAtivo = diretorioResultadosAtivo + "\\";

            // With no id, tipoNome and dataHoraNome are ignored and the timestamp alone names the
            // file.
            if (string.IsNullOrEmpty(resultado.id))
                diretorioResultadosAtivo += resultado.data.ToString("dd-MM-yyyy-HH-mm-ss");
            else
            {
                if (tipoNome)
                    diretorioResultadosAtivo += resultado.tipoEquipamento + "_";
                    
                diretorioResultadosAtivo += resultado.id;
                    
                if (dataHoraNome)
                    diretorioResultadosAtivo += "_" + resultado.data.ToString("dd-MM-yyyy-HH-mm-ss");
            }

            string path = diretorioResultadosAtivo + "." + extensao;
            // Existing files are not overwritten: the first free name among name.txt, name(2).txt,
            // name(3).txt and so on is returned.
            int f = 2;
            while (File.Exists(path))
                path = diretorioResultadosAtivo + "(" + f++ + ")." + extensao;
            return path;
        }

        /// <summary>
        /// Returns the path that was written, or null after showing an error. In single-file mode
        /// lines are appended to nomeArquivoUnico, or to resultados/resultados.&lt;extensao&gt;
        /// relative to the current directory; otherwise a new file is created for each report.
        /// </summary>
        public string gravaResultadoTXT(Boolean arquivoUnico, String nomeArquivoUnico)
        {
            string path;
            FileMode fm;

            if (arquivoUnico)
            {
                if (string.IsNullOrEmpty(nomeArquivoUnico))
                    path = "resultados/resultados." + extensao;
                else
                    path = nomeArquivoUnico;

                fm = FileMode.Append;
            }
            else
            {
                string diretorioResultadosAtivo = pastaResultados(diretorioResultados);
                // The warning does not stop the method; the write is still attempted, and a
                // failure ends in the catch below.
                if (!Utils.IsDirectoryWritable(diretorioResultadosAtivo))
                    MessageBox.Show("Não é possível escrever no diretório selecionado. Isso pode ser causado pela ausência de permissão de escrita do Windows para o usuário atual nesse diretório, ou pelo bloqueio de um antivírus.", "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);

                path = novoArquivo(diretorioResultadosAtivo, tipoNome, dataHoraNome, resultado, extensao);

                // Create would truncate an existing file, but novoArquivo has already picked a
                // name that was free when it checked.
                fm = FileMode.Create;
            }

            try
            {
                fs = new FileStream(path, fm);
                sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                // gravaArquivo must be true before gerarTXT so that novaLinha writes to sw instead
                // of the screen.
                gravaArquivo = true;
                gerarTXT();
                // Closing the writer flushes the buffered text to disk.
                sw.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                // A failure partway through still closes the file, so it is not left locked.
                sw?.Close();
                fs?.Close();
                MessageBox.Show("Os resultados não puderam ser gravados no arquivo " + extensao.ToUpper() + ": " + path, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro na gravação do arquivo: " + path);
                log.Debug(ex, "Exceção");
                return null;
            }
            return path;
        }

        public void imprimeTelaResultadoTXT()
        {
            // Every line goes through BeginInvoke to the rich text box; a null resultado prints
            // only the line "Vazio".
            gravaArquivo = false;

            if (resultado != null)
                gerarTXT();
            else
                novaLinha("Vazio");
        }

        private void gerarTXT()
        {
            // Reset so that each report numbers its measurements from 1.
            numeroMedida = 1;

            novaLinha("Relatório de ensaio de segurança elétrica");
            // The tester name comes from the form's current model, not from the stored result.
            novaLinha("Equipamento de ensaio " + Testador.NomeTestador(pai.testadorModelo) + " - fornecedor: Ralnolor Indústria e Comércio de Equipamentos LTDA.");
            novaLinha("Data e hora: " + resultado.data);
            // The operator, configuration file, reference and equipment-type lines appear only
            // when the field differs from the empty string.
            if (resultado.operador != "")
                novaLinha("Operador:    " + resultado.operador);
            if (resultado.arquivoEnsaio != "")
            {
                novaLinha("Arquivo de configuração do ensaio:");
                novaLinha("  " + resultado.arquivoEnsaio);
            }
            if (resultado.referencia != "")
                novaLinha("Referência:    " + resultado.referencia);
            if (resultado.tipoEquipamento != "")
                novaLinha("Tipo de equipamento sob teste: " + resultado.tipoEquipamento);
            novaLinha("Identificação do equipamento sob teste: " + resultado.id);

            // Six typed-in fields; each mostrar flag decides whether its "nome: valor" line is
            // printed, so all three arrays need at least six entries.
            for (int i = 0; i < 6; i++)
            {
                if (resultado.dadosDigitados.mostrar[i])
                {
                    novaLinha(resultado.dadosDigitados.nome[i] + ": " + resultado.dadosDigitados.valor[i]);
                }
            }

            if (resultado.dadosTestador.mostrarRelatorio)
            {
                novaLinha("Testador: " + resultado.dadosTestador.modelo + " n° de série " + resultado.dadosTestador.numSerie);
                // The calibration line appears if any one of its four fields is non-empty; the
                // empty ones print as blanks after their labels.
                if (!String.IsNullOrEmpty(resultado.dadosTestador.certCalibracao) || !String.IsNullOrEmpty(resultado.dadosTestador.dataCalibracao) || !String.IsNullOrEmpty(resultado.dadosTestador.validadeCalibracao) || !String.IsNullOrEmpty(resultado.dadosTestador.orgaoCalibrador))
                    novaLinha("Calibração: " + resultado.dadosTestador.certCalibracao + " - Data: " + resultado.dadosTestador.dataCalibracao +
                        " Validade: " + resultado.dadosTestador.validadeCalibracao + " Orgão: " + resultado.dadosTestador.orgaoCalibrador);
            }

            if (resultado.dadosEmpresa.mostrarRelatorio)
            {
                // When enabled, all five company lines are printed, including empty ones.
                novaLinha(resultado.dadosEmpresa.linha1);
                novaLinha(resultado.dadosEmpresa.linha2);
                novaLinha(resultado.dadosEmpresa.linha3);
                novaLinha(resultado.dadosEmpresa.linha4);
                novaLinha(resultado.dadosEmpresa.linha5);
            }

            if (resultado.dadosCliente.mostrarRelatorio)
            {
                novaLinha("Cliente: " + resultado.dadosCliente.nome);
                novaLinha("Cliente - endereço: " + resultado.dadosCliente.endereco);
            }

            // Sections follow their ordem values: positions 1 to 4 are checked in turn, so a test
            // whose ordem is outside 1–4 is omitted, and tests that share a position print in HP,
            // GB, IR, LC, TF order. For example, ordemGB=1 and ordemHP=2 print GB first, then HP.
            if (resultado.ordemHP == 1) escreveResultadoHP();
            if (resultado.ordemGB == 1) escreveResultadoGB();
            if (resultado.ordemIR == 1) escreveResultadoIR();
            if (resultado.ordemLC == 1) escreveResultadoLC();
            if (resultado.ordemTF == 1) escreveResultadoTF();
            if (resultado.ordemHP == 2) escreveResultadoHP();
            if (resultado.ordemGB == 2) escreveResultadoGB();
            if (resultado.ordemIR == 2) escreveResultadoIR();
            if (resultado.ordemLC == 2) escreveResultadoLC();
            if (resultado.ordemTF == 2) escreveResultadoTF();
            if (resultado.ordemHP == 3) escreveResultadoHP();
            if (resultado.ordemGB == 3) escreveResultadoGB();
            if (resultado.ordemIR == 3) escreveResultadoIR();
            if (resultado.ordemLC == 3) escreveResultadoLC();
            if (resultado.ordemTF == 3) escreveResultadoTF();
            if (resultado.ordemHP == 4) escreveResultadoHP();
            if (resultado.ordemGB == 4) escreveResultadoGB();
            if (resultado.ordemIR == 4) escreveResultadoIR();
            if (resultado.ordemLC == 4) escreveResultadoLC();
            if (resultado.ordemTF == 4) escreveResultadoTF();

            if (resultado.resultadoFinal)
                novaLinha("Resultado final: APROVADO");
            else
                novaLinha("Resultado final: REPROVADO");

            // Two lines holding a single space separate this report from the next one, in the file
            // or on screen.
            novaLinha(" ");
            novaLinha(" ");
        }

        private void escreveResultadoHP()
        {
            // The title appears only when there are measurements; with zero measurements the loop
            // below writes nothing.
            if (resultado.resultadoHP.quantMedidas > 0)
            {
                // HG371 and HG371+TF371 use different test titles from the other models.
                if (resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371)
                    novaLinha("Ensaio de tensão supotável");
                else
                    novaLinha("Ensaio de rigidez dielétrica");
            }

            string linhaTexto;

            for (int i = 0; i < resultado.resultadoHP.quantMedidas; i++)
            {
                linhaTexto = "  Medida" + numeroMedida.ToString() + ": " + resultado.resultadoHP.medidas[i].v.ToString() + "V ";

                // A current of 65535 or more prints as "SUP mA".
                if (resultado.resultadoHP.medidas[i].i < 65535.0)
                    linhaTexto = linhaTexto + resultado.resultadoHP.medidas[i].i.ToString() + "mA ";
                else
                    linhaTexto = linhaTexto + "SUP mA ";

                // Code 0 passes, 1 fails above the maximum, and any other value fails below the
                // minimum; the GB, IR and LC sections read their codes the same way.
                if (resultado.resultadoHP.medidas[i].resultado == 0)
                    linhaTexto = linhaTexto + "APROVADO";
                else if (resultado.resultadoHP.medidas[i].resultado == 1)
                    linhaTexto = linhaTexto + "REPROVADO acima IMAX";
                else
                    linhaTexto = linhaTexto + "REPROVADO abaixo IMIN";

                novaLinha(linhaTexto);
                numeroMedida++;
            }
        }

        private void escreveResultadoGB()
        {
            if (resultado.resultadoGB.quantMedidas > 0)
            {
                if (resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371)
                    novaLinha("Ensaio de continuidade de aterramento");
                else
                    novaLinha("Ensaio de resistência de aterramento");
            }

            string linhaTexto;

            for (int i = 0; i < resultado.resultadoGB.quantMedidas; i++)
            {
                // On LGI2000, the ground-bond current is in milliamps. Other models report it in
                // amps.
                if (pai.testadorModelo == Testador.LGI2000)
                    linhaTexto = "  Medida" + numeroMedida.ToString() + ": " + resultado.resultadoGB.medidas[i].i.ToString() + "mA ";
                else
                    linhaTexto = "  Medida" + numeroMedida.ToString() + ": " + resultado.resultadoGB.medidas[i].i.ToString() + "A ";

                // Unlike the panel's "D3" format, resistance is printed here without zero padding;
                // 65535 or more prints as "SUP mR".
                if (resultado.resultadoGB.medidas[i].r < 65535)
                    linhaTexto = linhaTexto + resultado.resultadoGB.medidas[i].r.ToString() + "mR ";
                else
                    linhaTexto = linhaTexto + "SUP mR ";

                if (resultado.resultadoGB.medidas[i].resultado == 0)
                    linhaTexto = linhaTexto + "APROVADO";
                else if (resultado.resultadoGB.medidas[i].resultado == 1)
                    linhaTexto = linhaTexto + "REPROVADO acima RMAX";
                else
                    linhaTexto = linhaTexto + "REPROVADO abaixo RMIN";

                novaLinha(linhaTexto);
                numeroMedida++;
            }
        }

        private void escreveResultadoIR()
        {
            if (resultado.resultadoIR.quantMedidas > 0)
                novaLinha("Ensaio de resistência de isolação");
            string linhaTexto;
            for (uint i = 0; i < resultado.resultadoIR.quantMedidas; i++)
            {
                // The resistance text comes from Utils.RIR2string; the test voltage is added for
                // every model except Testador.LGI2000.
                linhaTexto = "  Medida" + numeroMedida.ToString() + ": " + Utils.RIR2string(resultado.resultadoIR.medidas[i].r) + " ";

                if (pai.testadorModelo != Testador.LGI2000)
                    linhaTexto = linhaTexto + resultado.resultadoIR.medidas[i].v.ToString() + "V ";

                if (resultado.resultadoIR.medidas[i].resultado == 0)
                    linhaTexto = linhaTexto + "APROVADO";
                else if (resultado.resultadoIR.medidas[i].resultado == 1)
                    linhaTexto = linhaTexto + "REPROVADO acima RMAX";
                else
                    linhaTexto = linhaTexto + "REPROVADO abaixo RMIN";

                novaLinha(linhaTexto);
                numeroMedida++;
            }
        }

        private void escreveResultadoLC()
        {
            if (resultado.resultadoLC.quantMedidas > 0)
                novaLinha("Ensaio de corrente de fuga");

            // For models other than Testador.LGI2000 the supply line is printed even when there
            // are no measurements. It shows three voltages unless vAlimF2 or vAlimF3 is 65535; for
            // example, 220, 65535, 65535 gives "Alimentação: 220 V".
            if (resultado.testador != Testador.LGI2000)
            {
                string linhaAlim = "Alimentação: ";

                if (resultado.resultadoLC.vAlimF2 != 65535 && resultado.resultadoLC.vAlimF3 != 65535)
                    linhaAlim = linhaAlim + resultado.resultadoLC.vAlim.ToString() +
                        "V " + resultado.resultadoLC.vAlimF2.ToString() +
                        "V " + resultado.resultadoLC.vAlimF3.ToString() + "V";
                else
                    linhaAlim = linhaAlim + resultado.resultadoLC.vAlim.ToString() + " V";

                novaLinha(linhaAlim);
            }

            string linhaTexto;

            for (uint i = 0; i < resultado.resultadoLC.quantMedidas; i++)
            {
                // LGI2000 records one leakage value per measurement. Other models record AC and DC
                // values, printed as two lines that share one measurement number.
                if (resultado.testador == Testador.LGI2000)
                {
                    linhaTexto = "  Medida" + numeroMedida.ToString() + ": ";
                    // A value above 5000 prints as SUP; 5000 itself is printed as a number.
                    if (resultado.resultadoLC.medidas[i].ifuga <= 5000)
                        linhaTexto = linhaTexto + Convert.ToString(resultado.resultadoLC.medidas[i].ifuga);
                    else
                        linhaTexto = linhaTexto + "SUP";
                    linhaTexto = linhaTexto + " uA";

                    if (resultado.resultadoLC.medidas[i].resultado == 0)
                        linhaTexto = linhaTexto + " APROVADO";
                    else if (resultado.resultadoLC.medidas[i].resultado == 1)
                        linhaTexto = linhaTexto + " REPROVADO acima IMAX";
                    else
                        linhaTexto = linhaTexto + " REPROVADO abaixo IMIN";

                    novaLinha(linhaTexto);
                    numeroMedida++;
                }
                else
                {
                    linhaTexto = "  Medida" + numeroMedida.ToString() + ": ";
                    if (resultado.resultadoLC.medidas[i].ifugaCA <= 5000)
                        linhaTexto = linhaTexto + Convert.ToString(resultado.resultadoLC.medidas[i].ifugaCA);
                    else
                        linhaTexto = linhaTexto + "SUP";
                    linhaTexto = linhaTexto + " uA CA";

                    if (resultado.resultadoLC.medidas[i].resultadoCA == 0)
                        linhaTexto = linhaTexto + " APROVADO";
                    else if (resultado.resultadoLC.medidas[i].resultadoCA == 1)
                        linhaTexto = linhaTexto + " REPROVADO acima IMAX";
                    else
                        linhaTexto = linhaTexto + " REPROVADO abaixo IMIN";

                    novaLinha(linhaTexto);

                    // The DC line reuses the AC line's number; numeroMedida advances only after
                    // both lines are written.
                    linhaTexto = "  Medida" + numeroMedida.ToString() + ": ";
                    if (resultado.resultadoLC.medidas[i].ifugaCC <= 5000)
                        linhaTexto = linhaTexto + Convert.ToString(resultado.resultadoLC.medidas[i].ifugaCC);
                    else
                        linhaTexto = linhaTexto + "SUP";
                    linhaTexto = linhaTexto + " uA CC";

                    if (resultado.resultadoLC.medidas[i].resultadoCC == 0)
                        linhaTexto = linhaTexto + " APROVADO";
                    else if (resultado.resultadoLC.medidas[i].resultadoCC == 1)
                        linhaTexto = linhaTexto + " REPROVADO acima IMAX";
                    else
                        linhaTexto = linhaTexto + " REPROVADO abaixo IMIN";

                    novaLinha(linhaTexto);
                    numeroMedida++;
                }
            }
        }

        private void escreveResultadoTF()
        {
            if (resultado.resultadoTF.quantMedidas > 0)
                novaLinha("Ensaio funcional");

            string linhaTexto;
            for (uint i = 0; i < resultado.resultadoTF.quantMedidas; i++)
            {
                linhaTexto = "  Medida" + numeroMedida.ToString() + ": ";

                if (resultado.testador == Testador.LGI2000)
                {
                    linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].v.ToString("F1") + "V ";
                    // On LGI2000, i_p holds current when formaControle is 1 and power in VA
                    // otherwise.
                    if (resultado.resultadoTF.formaControle == 1)  // Corrente
                        linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].i_p.ToString("F3") + "A ";
                    else                                        // Potencia
                        linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].i_p.ToString() + "VA ";
                }
                else
                {
                    // Other models print voltage, current, apparent power, active power and power
                    // factor for each measurement.
                    linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].v.ToString("F1") + "V ";
                    linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].i.ToString("F3") + "A ";
                    linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].pap.ToString() + "VA ";
                    linhaTexto = linhaTexto + resultado.resultadoTF.medidas[i].pat.ToString() + "W ";
                    linhaTexto = linhaTexto + "FP=" + resultado.resultadoTF.medidas[i].fp.ToString("F2") + " ";
                }
                // TFResultado.texto is indexed by the measurement's result code, so every code
                // must be a valid index into it.
                linhaTexto = linhaTexto + TFResultado.texto[resultado.resultadoTF.medidas[i].resultado];

                novaLinha(linhaTexto);
                numeroMedida++;
            }
        }


        /// <summary>
        /// Signature of the screen writer that novaLinha posts to the UI thread with BeginInvoke.
        /// </summary>
        private delegate void EscreveTelaDelegate(String texto);
        private EscreveTelaDelegate escreveTelaDelegate;

        private void escreveTela(String texto)
        {
            // Appends the line, selects it, and scrolls only when the new text's top lies below
            // the box's visible height, so the view follows the output once the box has filled.
            texto = texto + "\n";
            pai.richTextBoxResultados.AppendText(texto);
            pai.richTextBoxResultados.Select(pai.richTextBoxResultados.TextLength - texto.Length, texto.Length);
            pai.richTextBoxResultados.SuspendLayout();
            if (pai.richTextBoxResultados.GetPositionFromCharIndex(pai.richTextBoxResultados.SelectionStart).Y > pai.richTextBoxResultados.Height)
            {
                pai.richTextBoxResultados.ScrollToCaret();
            }
            pai.richTextBoxResultados.ResumeLayout(true);
        }

    }
}

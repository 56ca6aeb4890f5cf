/*
 * Runs one complete test sequence for the configuration held in pai.ensaio. It prints a report
 * header, runs the HP, GB, LC, IR and TF tests assigned to order numbers 1 to 4, judges each
 * reading against configured limits, then totals the verdict, updates statistics and saves the
 * result. Each test method loops over its measurements: it shows an instruction form, sends the
 * measurement through pai.comunicacao, polls for a status code, and then advances, repeats after
 * an error, or offers a redo. After every order start and every finished measurement, resultado
 * plus the current order and measurement count is written to a .parcial XML file, and the second
 * constructor reloads that file so a run can resume there. Output reaches the form's controls
 * through BeginInvoke or Utils.SynchronizedInvoke, while waits are Thread.Sleep calls and spin
 * loops on flags of pai such as continuaEnsaio, cancelaEnsaio, interrompeEnsaio and medidaRefaz.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Windows.Forms;
using System.Xml.Linq;
using Serilog;
using System.Drawing;


namespace CONTROLADOR
{
	/// <summary>
	/// Holds the state of one run: the configuration, the Resultado being filled, the partial-file
	/// path and the resume position. One instance drives one call to Inicia, and the resume fields
	/// are consumed as the sequence passes the saved position.
	/// </summary>
	internal class ExecutaEnsaio
	{
		/// <summary>
		/// Signature of escreve, posted through textoSaida.BeginInvoke so each report line is
		/// appended on the control's thread; the next delegate does the same for abreFormInstrucao
		/// through pai.BeginInvoke.
		/// </summary>
		private delegate void EscreveDelegate(string texto, Color cor);
		private delegate void AbreFormInstrucaoDelegate(Form1 pai, string titulo, string instrucao, string imagem);

		Form1 pai;
		ConfigEnsaio ensaio;
		/// <summary>
		/// Filled measurement by measurement. It is created fresh in Inicia for a new run or
		/// replaced by the deserialized file in carregaEnsaioParcial, and it is what
		/// gravaEnsaioParcial writes out.
		/// </summary>
		Resultado resultado;
		/// <summary>
		/// Path of the .parcial file. It is set by the resume constructor, recomputed by every
		/// gravaEnsaioParcial call, and deleted once a run completes.
		/// </summary>
		string parcialArquivo;
		private RichTextBox textoSaida;

		/// <summary>
		/// Checked after each test method returns; while it is true, executaEnsaioOrdem runs the
		/// same test again from its first measurement. Inicia clears it before the first order.
		/// </summary>
		public bool reiniciaMedida;
		/// <summary>
		/// True only between the resume constructor and the first test method that starts; that
		/// method reads parcialMedidasFinalizadas as its starting index and clears this flag.
		/// </summary>
		private bool parcialRetomando;
		/// <summary>
		/// Number of measurements already completed in the current test, saved with the partial
		/// file; reset to 0 whenever a new order starts on a fresh run.
		/// </summary>
		private int parcialMedidasFinalizadas;
		/// <summary>
		/// Order number of the test in progress, saved with the partial file; on resume, orders
		/// below it are skipped.
		/// </summary>
		private int parcialOrdemExecutando;

		private ILogger log;

		/// <summary>
		/// Messages indexed by pai.comunicacao.codErroRecebido when a poll returns status 2. Index
		/// 3 is also what the code assigns when the operator interrupts a measurement, so that case
		/// prints the interruption text. A code outside 0 to 9 would throw IndexOutOfRangeException
		/// at the lookup.
		/// </summary>
		private string[] msgsErro = new string[] { "Erro durante a medida - Cabos desconectados",
													"Erro durante a medida - Falha interna",
													"Erro durante a medida - Falha no ajuste de corrente",
													"Medida interrompida",
													"Erro durante a medida - Sobrecorrente",
													"Erro durante a medida - Alimentação fora do intervalo",
													"Erro durante a medida - Tensão fora do intervalo",
													"Erro durante a medida - Falha no ajuste de tensão",
													"Erro durante a medida - Tensão acima do limite (Vlim)",
													"Erro durante a medida - Corrente acima do limite (Ilim)"};

		/// <summary>
		/// New run: the resume position starts at order 0, measurement 0, and parcialArquivo stays
		/// unset until the first gravaEnsaioParcial call gives it a path.
		/// </summary>
		public ExecutaEnsaio(Form1 _pai)
		{//ensaio novo
			pai = _pai;
			ensaio = pai.ensaio;
			textoSaida = pai.textoSaida;
			parcialMedidasFinalizadas = 0;
			parcialOrdemExecutando = 0;
			parcialRetomando = false;

			log = Log.ForContext<Comunicacao>();
		}

		/// <summary>
		/// Resume: only the file path and flag are kept here; Inicia calls carregaEnsaioParcial,
		/// which replaces resultado and reads the saved order and measurement count from that file.
		/// </summary>
		public ExecutaEnsaio(Form1 _pai, string arquivoEnsaioParcial)
		{//retoma ensaio parcial
			pai = _pai;
			ensaio = pai.ensaio;
			textoSaida = pai.textoSaida;
			parcialRetomando = true;
			parcialArquivo = arquivoEnsaioParcial;
			log = Log.ForContext<Comunicacao>();
		}

		/// <summary>
		/// Sends a probe packet through the shared send buffer and treats a zero return from
		/// solicitaRespostaEquipamento as no device; any other value counts as connected.
		/// </summary>
		private bool verificaLGI2000Conectado()
		{
			pai.comunicacao.pacoteEnviar[0] = Testador.LGI2000;
			pai.comunicacao.pacoteEnviar[1] = 0x61;
			if (pai.comunicacao.solicitaRespostaEquipamento(1) == 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Entry point for one run. A pending cancel at entry only resets the buttons and clears
		/// the flag. Otherwise it sets up or reloads resultado, checks the LGI2000 link, writes the
		/// header, runs orders 1 to 4, resets relays on LGI2000, and then either takes the cancel
		/// branch or the completion branch, which scores, saves and updates statistics.
		/// </summary>
		public void Inicia()
		{
			bool checaLGI;
			string s;
			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);

			// Cancel requested before the run began: restore Start and the configuration list,
			// disable Stop, and consume the flag so the next click starts normally.
			if (pai.cancelaEnsaio)
			{//ensaio cancelado
				Utils.SynchronizedInvoke(pai.btnInicia, () => { pai.btnInicia.Enabled = true; });
				Utils.SynchronizedInvoke(pai.comboBoxEnsaios, () => { pai.comboBoxEnsaios.Enabled = true; });
				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });
				pai.cancelaEnsaio = false;
			}
			else
			{//ensaio

				// Marks the run as active; each of the three exits below sets it back to false.
				pai.ensaioExecutando = true;

				if (!parcialRetomando)
				{
					// New run: a fresh Resultado takes the id and operator typed on the main form,
					// and resultado.data is then read as the start time for the header and the
					// duration.
					resultado = new Resultado(pai, ensaio);

					resultado.id = pai.idPreenchido;
					resultado.operador = pai.operadorPreenchido;
				}
				else
				{
					// Resumed run: resultado comes from the partial file, so resultado.data, and
					// with it the duration printed at the end, is the value stored there rather
					// than the resume time.
					carregaEnsaioParcial();
				}

				log.Information("Ensaio iniciado");
				// Records the start event with the identification and configuration file name.
				Validacao.InsereBD("ENSAIO-INICIO", "Ensaio iniciado. Indentificação: <" + resultado.id + ">. Configuração: " + ensaio.arquivo);

				//Se for LGI2000, verifica se o equipamento está conectado
				if (ensaio.testador == Testador.LGI2000)
				{
					// Up to three probes: the loop ends on the first success or after the third
					// failure, and checaLGI keeps the outcome of the last probe.
					int count = 0;
					do
					{
						checaLGI = verificaLGI2000Conectado();
						count++;
						if (count == 3) break;
					} while (!checaLGI);

					// No LGI2000 reply after three tries: the run is abandoned before any header
					// or measurement, with controls restored and both flags cleared.
					if (!checaLGI)
					{
						MessageBox.Show("O LGI2000 não foi conectado ao computador.", "Ensaio cancelado", MessageBoxButtons.OK, MessageBoxIcon.Error);

						Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnInicia.Enabled = true; });
						Utils.SynchronizedInvoke(pai.comboBoxEnsaios, () => { pai.comboBoxEnsaios.Enabled = true; });
						Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });
						pai.cancelaEnsaio = false;
						pai.ensaioExecutando = false;
						return;
					}
				}
				// Report header, posted in sequence to the output box through escreve.
				textoSaida.BeginInvoke(escrevedelegado, "Relatório de ensaio", Color.Black);
				s = "Arquivo de configuração: " + ensaio.arquivo;
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
				s = "Data e hora: " + resultado.data.ToString("dd/MM/yyyy HH:mm:ss");
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
				s = "Identificação: " + resultado.id;
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
				s = "Operador: " + resultado.operador;
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				// Order numbers 1 to 4 run in sequence. Each call returns at once when
				// cancelaEnsaio is set, so a cancel inside one test skips the rest and leads to
				// the cancel branch below.
				reiniciaMedida = false;
				executaEnsaioOrdem(1);
				executaEnsaioOrdem(2);
				executaEnsaioOrdem(3);
				executaEnsaioOrdem(4);

				//manda comando de reset para os relés
				if (ensaio.testador == Testador.LGI2000)
				{
					// Short pause before the relay reset on LGI2000; a failed reset is only
					// reported in red and does not change the outcome.
					System.Threading.Thread.Sleep(100);
					if (!pai.comunicacao.enviaResetReles(ensaio))
					{
						textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
					}
				}

				//Encerramento
				//ensaio cancelado
				if (pai.cancelaEnsaio)
				{
					// Cancelled run: the flag is consumed, controls are restored and, when remote
					// start is active, the cancel is announced through pai.clipboardEnvia. The
					// partial file is not deleted here, so it stays on disk for a later resume.
					pai.cancelaEnsaio = false;
					Utils.SynchronizedInvoke(pai.btnInicia, () => { pai.btnInicia.Enabled = true; });
					Utils.SynchronizedInvoke(pai.comboBoxEnsaios, () => { pai.comboBoxEnsaios.Enabled = true; });
					Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });
					textoSaida.BeginInvoke(escrevedelegado, "ENSAIO CANCELADO", Color.Black);
					pai.ensaioExecutando = false;
					if (pai.inicioRemotoAtivo) { pai.clipboardEnvia("#CONTROLADOR CANCELADO"); }
					log.Information("Ensaio cancelado");
					Validacao.InsereBD("CANCELAMENTO", "Ensaio cancelado");
				}
				else
				{
					//ensaio completo
					resultado.resultadoFinal = true;
					// Overall verdict: it starts approved, and any test with a nonzero order whose
					// aggregate result is false makes it REPROVADO; tests with order 0 are not
					// part of the run and are ignored. For example, HP and GB passed but IR failed
					// gives REPROVADO.
					if (ensaio.ordemHP != 0) if (!resultado.resultadoHP.resultado) resultado.resultadoFinal = false;
					if (ensaio.ordemGB != 0) if (!resultado.resultadoGB.resultado) resultado.resultadoFinal = false;
					if (ensaio.ordemIR != 0) if (!resultado.resultadoIR.resultado) resultado.resultadoFinal = false;
					if (ensaio.ordemLC != 0) if (!resultado.resultadoLC.resultado) resultado.resultadoFinal = false;
					if (ensaio.ordemTF != 0) if (!resultado.resultadoTF.resultado) resultado.resultadoFinal = false;

					resultado.dataFim = System.DateTime.Now;
					// Whole seconds between start and end, truncated by the cast, so 125.8 s
					// becomes 125. The value is also added to pai.ensaiosDuracao for the running
					// average.
					int tempoEnsaio = (int)resultado.dataFim.Subtract(resultado.data).TotalSeconds;

					textoSaida.BeginInvoke(escrevedelegado, "Final: " + resultado.dataFim.ToString("dd/MM/yyyy HH:mm:ss"), Color.Black);
					textoSaida.BeginInvoke(escrevedelegado, "Tempo de ensaio: " + tempoEnsaio.ToString() + " s", Color.Black);
					pai.ensaiosDuracao.Add(tempoEnsaio);

					// Prints the verdict in green or red and increments the matching counter on
					// pai.
					if (resultado.resultadoFinal)
					{
						textoSaida.BeginInvoke(escrevedelegado, "Resultado final - APROVADO", Color.Green);
						pai.ensaiosAprovados++;
					}
					else
					{
						textoSaida.BeginInvoke(escrevedelegado, "Resultado final - REPROVADO", Color.Red);
						pai.ensaiosReprovados++;
					}
					// With remote start active, the verdict is also sent as a text message through
					// pai.clipboardEnvia.
					if (pai.inicioRemotoAtivo)
					{
						if (resultado.resultadoFinal) pai.clipboardEnvia("#CONTROLADOR FINAL APROVADO");
						else pai.clipboardEnvia("#CONTROLADOR FINAL REPROVADO");
					}

					pai.indicadoresFinalizaEnsaio(resultado.resultadoFinal);

					//atualiza indicadores estatísticos
					pai.ensaiosRealizados++;
					// Refreshes the statistic boxes. The average covers every duration collected
					// in pai.ensaiosDuracao and is formatted with no decimals, so durations 120,
					// 131 and 125 show as 125.
					Utils.SynchronizedInvoke(pai.textBoxEnsaiosRealizados, () => { pai.textBoxEnsaiosRealizados.Text = pai.ensaiosRealizados.ToString(); });
					Utils.SynchronizedInvoke(pai.textBoxEnsaiosRealizados, () => { pai.textBoxAprovados.Text = pai.ensaiosAprovados.ToString(); });
					Utils.SynchronizedInvoke(pai.textBoxEnsaiosRealizados, () => { pai.textBoxReprovados.Text = pai.ensaiosReprovados.ToString(); });
					Utils.SynchronizedInvoke(pai.textBoxDuracaoMedia, () => { pai.textBoxDuracaoMedia.Text = pai.ensaiosDuracao.Average().ToString("N0"); });


					//checa se tem algum dado para digitar no final do ensaio
					if (pai.config.dadosDigitadosFinal.habilitadoAlgum())
					{
						// Modal form for the end-of-run data fields, shown only when at least one
						// is enabled; it receives resultado and runs before the result is saved.
						FormFinal formFinal = new FormFinal(pai, resultado);
						formFinal.ShowDialog();
					}

					// Saves the result in the configured format, then deletes the partial file so
					// a completed run can no longer be resumed, and records the id and operator
					// through pai.grava_id.
					gravaResultadoEnsaio();


					//deleta arquivo do ensaio parcial
					File.Delete(parcialArquivo);
					pai.grava_id(resultado.id, resultado.operador);

					Utils.SynchronizedInvoke(pai.btnInicia, () => { pai.btnInicia.Enabled = true; });
					Utils.SynchronizedInvoke(pai.comboBoxEnsaios, () => { pai.comboBoxEnsaios.Enabled = true; });
					pai.ensaioExecutando = false;

					log.Information("Ensaio finalizado");
					// Records the end event with the verdict.
					if(resultado.resultadoFinal)
						Validacao.InsereBD("ENSAIO-FIM", "Ensaio finalizado. Resultado APROVADO");
					else
						Validacao.InsereBD("ENSAIO-FIM", "Ensaio finalizado. Resultado REPROVADO");

					//Envia o click no botão start para iniciar um novo ensaio caso a opção esteja habilitada
					if (pai.ensaio.opcaoAbrirIDAuto) 
						Utils.SynchronizedInvoke(pai.btnInicia, () => { pai.btnInicia.PerformClick(); });

				}
			}
		}

		/// <summary>
		/// Runs the test assigned to one order number. On a fresh run it first records this order
		/// with zero finished measurements and saves the partial file, so an interruption before
		/// the first measurement resumes at this test. On a resumed run, orders below the saved one
		/// are skipped and the saved order runs without saving first.
		/// </summary>
		public void executaEnsaioOrdem(int ordem)
		{
			//Executa o ensaio de acordo com a ordem determinada no arquivo de configuração e de acordo com a ordem que já foi executada parcialmente, caso o ensaio tenha sido retomado

			if (pai.cancelaEnsaio) return;
			if (parcialRetomando)
			{
				// Example: saved order 3 with 2 finished measurements. Orders 1 and 2 return here;
				// order 3 runs its test, which starts at the third measurement and clears
				// parcialRetomando, so order 4 takes the fresh-run branch again.
				if (ordem < parcialOrdemExecutando)
				{//caso já tenha sido completado
					return;
				}
			}
			else
			{
				parcialOrdemExecutando = ordem;
				parcialMedidasFinalizadas = 0;
				this.gravaEnsaioParcial();
			}

			// At most one test runs per order, checked HP, GB, LC, IR, TF in that sequence, so if
			// two tests share an order only the first of these runs. The chosen test is repeated
			// while reiniciaMedida is true after it returns.
			if (ensaio.ordemHP == ordem) { do { ExecutaEnsaioHP(); } while (reiniciaMedida); }
			else if (ensaio.ordemGB == ordem) { do { ExecutaEnsaioGB(); } while (reiniciaMedida); }
			else if (ensaio.ordemLC == ordem) { do { ExecutaEnsaioLC(); } while (reiniciaMedida); }
			else if (ensaio.ordemIR == ordem) { do { ExecutaEnsaioIR(); } while (reiniciaMedida); }
			else if (ensaio.ordemTF == ordem) { do { ExecutaEnsaioTF(); } while (reiniciaMedida); }
		}

		/// <summary>
		/// Runs every configured HP measurement in turn. Each pass prints the settings, shows the
		/// instruction form when required, sends the measurement, and polls until the device
		/// reports a final status. It then classifies the current against iMin and iMax and either
		/// advances, repeats or offers a redo. Every path returns true; a cancel is signalled
		/// through pai.cancelaEnsaio instead.
		/// </summary>
		public bool ExecutaEnsaioHP()
		{
			int numero_medidas = 0;
			string s, label_tipo_ensaio;
			bool erroMedida = false;
            ushort etapa=0;

            numero_medidas = 0;
			erroMedida = false;
			etapa = 0;
			// HG371 variants report this test under a different name; the label only affects the
			// printed and dialog text.
			if (ensaio.testador == Testador.HG371 || ensaio.testador == Testador.HG371TF371)
				label_tipo_ensaio = "tensão suportável";
			else
				label_tipo_ensaio = "rigidez dielétrica";


			//checa se é para iniciar a partir de da medida parcial
			if (parcialRetomando)
			{
				// Resume point: start at the first unfinished measurement and clear the flag so
				// later tests start at zero. Setting inicio to false forces the instruction form
				// for that measurement even when the configuration would skip it.
				numero_medidas = (int)parcialMedidasFinalizadas;
				parcialRetomando = false;
				ensaio.configHP.medidas[numero_medidas].inicio = false;
			}
			else parcialMedidasFinalizadas = 0;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);

			s = "Ensaio de " + label_tipo_ensaio + " - Iniciando";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);



			// numero_medidas is the zero-based index. It advances only after a measurement ends
			// without error and without a redo request, so the loop can run the same index any
			// number of times.
			while (numero_medidas < this.ensaio.configHP.num_medidas)
			{
				// Remote start: announces the test and one-based measurement number before the
				// instructions are shown.
				if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR HP " + (numero_medidas + 1).ToString());

				s = "\tMedida";
				s += System.Convert.ToString(numero_medidas + 1);
				if (!string.IsNullOrEmpty(this.ensaio.configHP.medidas[numero_medidas].observacao))
					s += " - " + this.ensaio.configHP.medidas[numero_medidas].observacao;
				s += ":";
				// HGI7000 and HP7100 configurations print three voltage and time pairs, the
				// current limits and the frequency; other testers print only a voltage range, a
				// time and current limits.
				if (this.ensaio.testador == Testador.HGI7000 || this.ensaio.testador == Testador.HP7100)
				{
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].vI) + "V ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].tempoS) + "s / ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].v) + "V ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].tempo) + "s / ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].vF) + "V ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].tempoD) + "s / ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].iMin) + "mA a ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].iMax) + "mA /";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].freq) + "Hz";
				}
				else
				{
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].vMin) + "V a ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].vMax) + "V /";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].tempo) + "s /";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].iMin) + "mA a ";
					s += System.Convert.ToString(this.ensaio.configHP.medidas[numero_medidas].iMax) + "mA";
				}
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				//Pergunta o operador
				if (!this.ensaio.configHP.medidas[numero_medidas].inicio || erroMedida)
				{
					// The instruction form opens on the UI thread, and this method spins without
					// sleeping until pai.continuaEnsaio turns true. The form is shown when the
					// measurement has inicio false or the previous attempt ended in error; a
					// cancel during the wait returns at once without scoring the test.
					pai.BeginInvoke(abreFormInsDelegado, pai, "Ensaio de " + label_tipo_ensaio + " - Medida " + System.Convert.ToString(numero_medidas + 1),
						this.ensaio.configHP.medidas[numero_medidas].instrucao,
						this.ensaio.configHP.medidas[numero_medidas].imagem);
					while (!pai.continuaEnsaio)
						if (pai.cancelaEnsaio)
						{
							return true;
						}
					// Consumed so the next wait blocks again.
					pai.continuaEnsaio = false;
				}
				// Cleared here so the error that forced the instructions does not carry into this
				// attempt.
				erroMedida = false;

				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);
				// After a 500 ms pause, announces the attempt and tells the HP indicator panel a
				// measurement is starting.
				textoSaida.BeginInvoke(escrevedelegado, "\t\tRealizando Medida" + System.Convert.ToString(numero_medidas + 1), Color.Black);
				pai.painelIndicadorHP.iniciaMedida();

				//inicia medida, envia comandos de configuração e de start                     

				if (!pai.comunicacao.enviaMedidaHP(this.ensaio, numero_medidas))
				{

					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: H01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: H01.");
					s = "\t\tMedida interrompida.  Código: H01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					// A failed send marks the attempt as an error. Polling is skipped, and since
					// aguarda stays 1, none of the status branches below match, so the loop
					// repeats this measurement with the instructions shown again.
					erroMedida = true;
				}

				// Stop is enabled only while the device is being polled.
				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				//aguarda resposta
				resultado.resultadoHP.medidas[numero_medidas] = new ResultadoMedidaHP();
				// Fresh result object for this index, so a repeated attempt never keeps values
				// from the previous one. Status handling below: 1 and 6 keep polling, 5 means
				// final readings are in resultado, 2 is an error with codErroRecebido set, and 0
				// is reported as communication failure H03.
				int aguarda = 1;
				if (!erroMedida)
				{
					while ((aguarda == 1) || (aguarda == 6))
					{
						// Operator interrupt: tells the device to stop (a failed stop is only
						// reported), clears the request, and turns it into status 2 with code 3.
						// The attempt is then reported as interrupted and repeated after new
						// instructions rather than ending the run.
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{

								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: H02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: H02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}

						if (aguarda == 6)/*se for 6, envia parciais para indicador*/
							pai.painelIndicadorHP.atualiza(resultado, numero_medidas);

						// Polls every 400 ms. etapa is passed by reference and set to 0 once per
						// test, so whatever solicitaRespostaHP stores there carries into the next
						// poll and the next measurement.
						System.Threading.Thread.Sleep(400);
						aguarda = pai.comunicacao.solicitaRespostaHP(this.ensaio, this.resultado, numero_medidas, ref etapa, 20);

					}
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				if (aguarda == 5)
				{
					// Classification: above iMax gives 1, below iMin gives 2, otherwise 0; the
					// value indexes HPResultado.texto for the printed verdict. Example with limits
					// 0.5 to 10 mA: a reading of 12 gives 1, 0.2 gives 2 and 3 gives 0.
					if (resultado.resultadoHP.medidas[numero_medidas].i > ensaio.configHP.medidas[numero_medidas].iMax)
						resultado.resultadoHP.medidas[numero_medidas].resultado = 1;
					else if (resultado.resultadoHP.medidas[numero_medidas].i < ensaio.configHP.medidas[numero_medidas].iMin)
						resultado.resultadoHP.medidas[numero_medidas].resultado = 2;
					else
						resultado.resultadoHP.medidas[numero_medidas].resultado = 0;

					s = "\t\tResultado Medida";
					s += System.Convert.ToString(numero_medidas + 1);
					s += ":";
					s += System.Convert.ToString(resultado.resultadoHP.medidas[numero_medidas].v);
					s += "V ";
					// Currents above 35 are printed as SUP instead of the number, and such a line
					// is red even when the classification is 0.
					if (resultado.resultadoHP.medidas[numero_medidas].i <= 35)
						s += System.Convert.ToString(resultado.resultadoHP.medidas[numero_medidas].i);
					else
						s += "SUP";
					s += "mA ";
					s += HPResultado.texto[resultado.resultadoHP.medidas[numero_medidas].resultado];
					if (resultado.resultadoHP.medidas[numero_medidas].i > 35 ||
						resultado.resultadoHP.medidas[numero_medidas].resultado != 0)
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Red);
					else
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Green);
				}

				//Se der o erro 2 ou interromper o ensaio, mostra msg de erro
				if ((aguarda == 2))
				{
					// Status 2 prints the message for codErroRecebido and marks an error, so the
					// measurement is repeated with its instructions; remote start also receives
					// the code and message.
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
					if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR ERRO-HP-" + pai.comunicacao.codErroRecebido.ToString() + " : " + msgsErro[pai.comunicacao.codErroRecebido]);
				}
				// Status 0 is reported as H03 and handled like the other errors, by repeating the
				// measurement.
				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: H03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: H03.");
					s = "\t\tMedida interrompida. Código: H03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				// A completed but out-of-range measurement opens the redo dialog when the
				// configuration allows it; pai.medidaRefaz is read below to decide whether to
				// repeat it.
				if (resultado.resultadoHP.medidas[numero_medidas].resultado != 0 && !erroMedida && ensaio.opcaoRefazerReprovadas)
				{
					FormRefazer formRefazer = new FormRefazer(pai);
					formRefazer.ShowDialog();
				}

				// Lets the HP panel show the final state of this attempt, whatever its outcome.
				pai.painelIndicadorHP.finalizaMedida(resultado, numero_medidas);

				// Advances only on a clean attempt with no redo, and saves the new count at once
				// so a resume continues with the next measurement. Otherwise the redo flag is
				// consumed and the same index runs again.
				if (!erroMedida && !pai.medidaRefaz)
				{
					numero_medidas++;
					parcialMedidasFinalizadas = (ushort)numero_medidas;
					this.gravaEnsaioParcial();
				}
				else
					pai.medidaRefaz = false;

			}

			// Aggregate: the test passes only if every configured measurement has result 0. This
			// is reached only when the loop finishes, not after a cancel.
			resultado.resultadoHP.resultado = true;
			for (numero_medidas = 0; numero_medidas < this.ensaio.configHP.num_medidas; numero_medidas++)
				if (resultado.resultadoHP.medidas[numero_medidas].resultado != 0)
					resultado.resultadoHP.resultado = false;

			return true;
		}

		/// <summary>
		/// Same measurement cycle as ExecutaEnsaioHP, judged on resistance r against r_min and
		/// r_max. It differs in three ways: it resets LGI2000 relays before the instructions, it
		/// polls without a step counter, and it offers a three-way choice when a measurement fails
		/// with code 0, which can record the attempt as a failed reading instead of repeating it.
		/// </summary>
		public bool ExecutaEnsaioGB()
		{
			int numero_medidas;
			string s, label_tipo_ensaio;
			bool erroMedida = false, foraIntervalo = false;

			numero_medidas = 0;
			erroMedida = false;
			if (ensaio.testador == Testador.HG371 || ensaio.testador == Testador.HG371TF371)
				label_tipo_ensaio = "continuidade de aterramento";
			else
				label_tipo_ensaio = "resistência de aterramento";

			//checa se é para iniciar a partir de da medida parcial
			if (parcialRetomando)
			{
				// As in the other tests, resumes at the first unfinished measurement and forces
				// its instructions.
				numero_medidas = (int)parcialMedidasFinalizadas;
				parcialRetomando = false;
				this.ensaio.configGB.medidas[numero_medidas].inicio = false;
			}
			else parcialMedidasFinalizadas = 0;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);

			s = "Ensaio de " + label_tipo_ensaio + " - Iniciando";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
			while (numero_medidas < this.ensaio.configGB.num_medidas)
			{
				if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR GB " + (numero_medidas + 1).ToString());

				s = "\tMedida";
				s += System.Convert.ToString(numero_medidas + 1);
				if (!string.IsNullOrEmpty(this.ensaio.configGB.medidas[numero_medidas].observacao))
					s += " - " + this.ensaio.configGB.medidas[numero_medidas].observacao;
				s += ":";
				// HGI7000 and GBT7200 print current, time, resistance range and frequency; HG371
				// variants leave out the frequency; other testers print only time and resistance
				// range.
				if (this.ensaio.testador == Testador.HGI7000 || this.ensaio.testador == Testador.GBT7200)
				{
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].i) + "A ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].tempo) + "s ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_min) + "mR a ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_max) + "mR ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].freq) + "Hz ";
				}
				else if (this.ensaio.testador == Testador.HG371 || this.ensaio.testador == Testador.HG371TF371)
				{
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].i) + "A ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].tempo) + "s ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_min) + "mR a ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_max) + "mR ";
				}
				else
				{
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].tempo) + "s ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_min) + "mR a ";
					s += System.Convert.ToString(this.ensaio.configGB.medidas[numero_medidas].r_max) + "mR ";
				}
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				//Pergunta o operador
				if (!this.ensaio.configGB.medidas[numero_medidas].inicio || erroMedida)
				{
					// On LGI2000 the relays are reset before each set of instructions; a failed
					// reset is only reported.
					if (ensaio.testador == Testador.LGI2000)
						if (!pai.comunicacao.enviaResetReles(ensaio))
						{
							textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
						}
					pai.BeginInvoke(abreFormInsDelegado, pai, "Ensaio de " + label_tipo_ensaio + " - Medida " + System.Convert.ToString(numero_medidas + 1),
						this.ensaio.configGB.medidas[numero_medidas].instrucao,
						this.ensaio.configGB.medidas[numero_medidas].imagem);
					while (!pai.continuaEnsaio)
						if (pai.cancelaEnsaio)
						{
							return true;
						}
					pai.continuaEnsaio = false;
				}
				// foraIntervalo is cleared for each attempt; it is set only when the operator
				// accepts a failed reading below.
				erroMedida = false;
				foraIntervalo = false;
				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);
				textoSaida.BeginInvoke(escrevedelegado, "\t\tRealizando Medida" + System.Convert.ToString(numero_medidas + 1), Color.Black);
				pai.painelIndicadorGB.iniciaMedida();

				//inicia medida, envia comandos de configuração e de start                     

				if (!pai.comunicacao.enviaMedidaGB(this.ensaio, numero_medidas))
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: G01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: G01.");
					s = "\t\tMedida interrompida.  Código: G01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				//aguarda resposta
				resultado.resultadoGB.medidas[numero_medidas] = new ResultadoMedidaGB();
				int aguarda = 1;
				if (!erroMedida)
				{
					while ((aguarda == 1) || (aguarda == 6))
					{
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{

								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: G02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: G02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}

						if (aguarda == 6)/*se for 6, envia parciais para indicador*/
							pai.painelIndicadorGB.atualiza(resultado, numero_medidas);

						System.Threading.Thread.Sleep(400);
						// Polls every 400 ms; unlike HP, no step variable is passed.
						aguarda = pai.comunicacao.solicitaRespostaGB(this.ensaio, this.resultado, numero_medidas, 6);
					}
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				//Se der o erro 2 ou interromper o ensaio, mostra msg de erro
				if (aguarda == 2)
				{
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
					if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR ERRO-GB-" + pai.comunicacao.codErroRecebido.ToString() + " : " + msgsErro[pai.comunicacao.codErroRecebido]);

					// Code 0, the disconnected-cables message, gets its own dialog: redo, fail and
					// continue, or cancel the run. Cancel returns at once. Failing and continuing
					// clears the error and turns the attempt into a finished reading with r =
					// 0xFFFF and i = 0, which the status-5 branch then classifies and prints as
					// SUP.
					if (pai.comunicacao.codErroRecebido == 0)
					{
						FormRefazer formRefazer = new FormRefazer(pai, "A medida não pôde ser feita. \r\nOs cabos não foram conectados ou não há continuidade no aterramento.", "REFAZER", "REPROVAR E CONTINUAR", "CANCELAR ENSAIO");
						formRefazer.ShowDialog();

						//cancela ensaio
						if (pai.cancelaEnsaio) return true;

						if (!pai.medidaRefaz)
						{
							erroMedida = false;
							aguarda = 5;
							resultado.resultadoGB.medidas[numero_medidas].r = 0xFFFF;
							resultado.resultadoGB.medidas[numero_medidas].i = 0;
							// foraIntervalo keeps the generic redo dialog from opening a second
							// time for this accepted failure.
							foraIntervalo = true;
						}
					}
				}

				//Se a medida terminou, mostra o resultado
				if (aguarda == 5)
				{
					// Classification: above r_max gives 1, below r_min gives 2, otherwise 0.
					// Example with limits 0 to 100: r = 150 gives 1 and r = 80 gives 0.
					if (resultado.resultadoGB.medidas[numero_medidas].r > ensaio.configGB.medidas[numero_medidas].r_max)
						resultado.resultadoGB.medidas[numero_medidas].resultado = 1;
					else if (resultado.resultadoGB.medidas[numero_medidas].r < ensaio.configGB.medidas[numero_medidas].r_min)
						resultado.resultadoGB.medidas[numero_medidas].resultado = 2;
					else
						resultado.resultadoGB.medidas[numero_medidas].resultado = 0;

					s = "\t\tResultado Medida";
					s += System.Convert.ToString(numero_medidas + 1);
					s += ":";
					s += System.Convert.ToString(resultado.resultadoGB.medidas[numero_medidas].i);
					// The current unit depends on the tester: mA for LGI2000, A otherwise. A
					// resistance of 0xFFFF prints SUP in place of the value.
					if (ensaio.testador == Testador.LGI2000)
						s += "mA ";
					else
						s += "A ";

					if (resultado.resultadoGB.medidas[numero_medidas].r != 0xFFFF)
						s += System.Convert.ToString(resultado.resultadoGB.medidas[numero_medidas].r);
					else
						s += "SUP ";

					s += "mR ";
					s += GBResultado.texto[resultado.resultadoGB.medidas[numero_medidas].resultado];
					if (resultado.resultadoGB.medidas[numero_medidas].resultado == 0)
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Green);
					else
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Red);

				}

				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: G03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: G03.");
					s = "\t\tMedida interrompida. Código: G03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				if (resultado.resultadoGB.medidas[numero_medidas].resultado != 0 && !erroMedida && ensaio.opcaoRefazerReprovadas && !foraIntervalo)
				{
					FormRefazer formRefazer = new FormRefazer(pai);
					formRefazer.ShowDialog();
				}

				pai.painelIndicadorGB.finalizaMedida(resultado, numero_medidas);

				if (!erroMedida && !pai.medidaRefaz)
				{
					numero_medidas++;
					parcialMedidasFinalizadas = (ushort)numero_medidas;
					this.gravaEnsaioParcial();
				}
				else
					pai.medidaRefaz = false;

			}

			resultado.resultadoGB.resultado = true;
			for (numero_medidas = 0; numero_medidas < this.ensaio.configGB.num_medidas; numero_medidas++)
				if (resultado.resultadoGB.medidas[numero_medidas].resultado != 0)
					resultado.resultadoGB.resultado = false;

			return true;
		}

		/// <summary>
		/// Same cycle for insulation resistance. A result is 0 unless r is below r_min (2) or, when
		/// r_max is at most 5000000, above r_max (1); with a larger r_max only the lower bound
		/// applies. LGI2000 also describes the connection type and omits the voltage.
		/// </summary>
		public bool ExecutaEnsaioIR()
		{
			int numero_medidas;
			string s, label_tipo_ensaio;
			bool erroMedida = false;

			numero_medidas = 0;
			erroMedida = false;
			label_tipo_ensaio = "resistência de isolação";


			//checa se é para iniciar a partir de da medida parcial
			if (parcialRetomando)
			{
				numero_medidas = (int)parcialMedidasFinalizadas;
				parcialRetomando = false;
				this.ensaio.configIR.medidas[numero_medidas].inicio = false;
			}
			else parcialMedidasFinalizadas = 0;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);

			s = "Ensaio de " + label_tipo_ensaio + " - Iniciando";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
			while (numero_medidas < this.ensaio.configIR.num_medidas)
			{
				if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR IR " + (numero_medidas + 1).ToString());

				s = "\tMedida";
				s += System.Convert.ToString(numero_medidas + 1);
				if (!string.IsNullOrEmpty(this.ensaio.configIR.medidas[numero_medidas].observacao))
					s += " - " + this.ensaio.configIR.medidas[numero_medidas].observacao;
				s += ":";
				// tipo 0 and 1 have their own descriptions; any other value prints the third text.
				if (this.ensaio.testador == Testador.LGI2000)
				{
					if (this.ensaio.configIR.medidas[numero_medidas].tipo == 0)
						s += " Fase-Neutro para gabinete / ";
					else if (this.ensaio.configIR.medidas[numero_medidas].tipo == 1)
						s += " Fase-Neutro para parte aplicada / ";
					else
						s += " Parte aplicada tipo F para gabinete / ";
				}
				s += System.Convert.ToString(this.ensaio.configIR.medidas[numero_medidas].tempo) + "s / ";
				// An r_max above 5000000 prints only the lower bound, matching the check made
				// after the measurement; values are formatted with Utils.RIR2string.
				if (this.ensaio.configIR.medidas[numero_medidas].r_max <= 5000000)
				{
					s += "resistência de " + Utils.RIR2string(this.ensaio.configIR.medidas[numero_medidas].r_min) + " a " + Utils.RIR2string(this.ensaio.configIR.medidas[numero_medidas].r_max);
				}
				else
					s += "resistência acima de " + Utils.RIR2string(this.ensaio.configIR.medidas[numero_medidas].r_min);

				if (this.ensaio.testador != Testador.LGI2000)
					s += " / " + this.ensaio.configIR.medidas[numero_medidas].tensao.ToString() + "V";

				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				//Pergunta o operador
				if (!this.ensaio.configIR.medidas[numero_medidas].inicio || erroMedida)
				{
					//manda comando de reset para os relés
					if (ensaio.testador == Testador.LGI2000)
						if (!pai.comunicacao.enviaResetReles(ensaio))
						{
							textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
						}

					pai.BeginInvoke(abreFormInsDelegado, pai, "Ensaio de resistência de isolação - Medida " + System.Convert.ToString(numero_medidas + 1),
						this.ensaio.configIR.medidas[numero_medidas].instrucao,
						this.ensaio.configIR.medidas[numero_medidas].imagem);
					while (!pai.continuaEnsaio)
						if (pai.cancelaEnsaio)
						{
							return true;
						}
					pai.continuaEnsaio = false;
				}
				erroMedida = false;

				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);
				textoSaida.BeginInvoke(escrevedelegado, "\t\tRealizando Medida" + System.Convert.ToString(numero_medidas + 1), Color.Black);
				pai.painelIndicadorIR.iniciaMedida();

				//inicia medida, envia comandos de configuração e de start                     


				if (!pai.comunicacao.enviaMedidaIR(this.ensaio, numero_medidas))
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: I01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: I01.");
					s = "\t\tMedida interrompida.  Código: I01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				//aguarda resposta
				resultado.resultadoIR.medidas[numero_medidas] = new ResultadoMedidaIR();
				int aguarda = 1;
				if (!erroMedida)
				{
					while ((aguarda == 1) || (aguarda == 6))
					{
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{

								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: I02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: I02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}

						if (aguarda == 6)/*se for 6, envia parciais para indicador*/
							pai.painelIndicadorIR.atualiza(resultado, numero_medidas);

						// Polls every 300 ms.
						System.Threading.Thread.Sleep(300);
						aguarda = pai.comunicacao.solicitaRespostaIR(this.ensaio, this.resultado, numero_medidas, 20);

					}
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				//Se a medida terminou, mostra o resultado
				if (aguarda == 5)
				{
					// Starts at 0, and each check may overwrite it. Example with r_min 2000000 and
					// r_max 4000000: r = 1000000 gives 2 and r = 4500000 gives 1; with r_max
					// 9000000, the same 4500000 gives 0.
					resultado.resultadoIR.medidas[numero_medidas].resultado = 0;
					if (resultado.resultadoIR.medidas[numero_medidas].r < ensaio.configIR.medidas[numero_medidas].r_min)
						resultado.resultadoIR.medidas[numero_medidas].resultado = 2;
					if (ensaio.configIR.medidas[numero_medidas].r_max <= 5000000)
						if (resultado.resultadoIR.medidas[numero_medidas].r > ensaio.configIR.medidas[numero_medidas].r_max)
							resultado.resultadoIR.medidas[numero_medidas].resultado = 1;



					s = "\t\tResultado Medida";
					s += System.Convert.ToString(numero_medidas + 1);
					s += ":";
					s += Utils.RIR2string(resultado.resultadoIR.medidas[numero_medidas].r);
					if (this.ensaio.testador != Testador.LGI2000)
						s += " " + resultado.resultadoIR.medidas[numero_medidas].v.ToString() + "V";
					s += " " + IRResultado.texto[resultado.resultadoIR.medidas[numero_medidas].resultado];
					if (resultado.resultadoIR.medidas[numero_medidas].resultado == 0)
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Green);
					else
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Red);
				}

				if ((aguarda == 2))
				{
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
					if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR ERRO-IR-" + pai.comunicacao.codErroRecebido.ToString() + " : " + msgsErro[pai.comunicacao.codErroRecebido]);
				}
				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: I03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento.  Código: I03.");
					s = "\t\tMedida interrompida. Código: I03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				if (resultado.resultadoIR.medidas[numero_medidas].resultado != 0 && !erroMedida && ensaio.opcaoRefazerReprovadas)
				{
					FormRefazer formRefazer = new FormRefazer(pai);
					formRefazer.ShowDialog();
				}

				pai.painelIndicadorIR.finalizaMedida(resultado, numero_medidas);

				if (!erroMedida && !pai.medidaRefaz)
				{
					numero_medidas++;
					parcialMedidasFinalizadas = (ushort)numero_medidas;
					this.gravaEnsaioParcial();
				}
				else
					pai.medidaRefaz = false;

			}

			resultado.resultadoIR.resultado = true;
			for (numero_medidas = 0; numero_medidas < this.ensaio.configIR.num_medidas; numero_medidas++)
				if (resultado.resultadoIR.medidas[numero_medidas].resultado != 0)
					resultado.resultadoIR.resultado = false;
			return true;
		}

		/// <summary>
		/// Leakage-current cycle. Non-LGI2000 testers first print the supply limits and run
		/// leituraAlimentacaoLCT. The loop describes each measurement by method and location on
		/// LGI2000, or by switch and selector states on other testers, polls every second, and
		/// judges ifuga, or ifugaCA and ifugaCC separately. After the loop, non-LGI2000 relays are
		/// reset.
		/// </summary>
		public bool ExecutaEnsaioLC()
		{
			int numero_medidas;
			string s, label_tipo_ensaio;
			bool erroMedida = false;

			numero_medidas = 0;
			erroMedida = false;
			label_tipo_ensaio = "corrente de fuga";


			//checa se é para iniciar a partir de da medida parcial
			if (parcialRetomando)
			{
				numero_medidas = (int)parcialMedidasFinalizadas;
				parcialRetomando = false;
				this.ensaio.configLC.medidas[numero_medidas].inicio = false;
			}
			else parcialMedidasFinalizadas = 0;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);

			s = "Ensaio de " + label_tipo_ensaio + " - Iniciando";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

			if (this.ensaio.testador != Testador.LGI2000)
			{
				s = "\tConfigurações: ";
				s += " Vmin=";
				s += System.Convert.ToString(ensaio.configLC.valimMin) + "V";
				s += " Vmax=";
				s += System.Convert.ToString(ensaio.configLC.valimMax) + "V";
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				// Testers other than LGI2000 need the supply voltage inside valimMin..valimMax before
				// leakage measurements; failing or cancelling this check cancels the whole run.
				if (!leituraAlimentacaoLCT())
				{
					pai.cancelaEnsaio = true;
					return true;
				}
			}

			while (numero_medidas < this.ensaio.configLC.num_medidas)
			{
				if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR LC " + (numero_medidas + 1).ToString());

				s = "\tMedida";
				s += System.Convert.ToString(numero_medidas + 1);
				if (!string.IsNullOrEmpty(this.ensaio.configLC.medidas[numero_medidas].observacao))
					s += " - " + this.ensaio.configLC.medidas[numero_medidas].observacao;
				s += ":";
				if (this.ensaio.testador == Testador.LGI2000)
				{
					if (this.ensaio.configLC.medidas[numero_medidas].metodo == 0)
						s += " Método direto - ";
					else
						s += " Método alternativo - ";
					if (this.ensaio.configLC.medidas[numero_medidas].local == 0)
						s += " Corrente de fuga pelo equipamento";
					else
						s += " Corrente de fuga pela parte aplicada";
				}
				else
				{
					// Each switch prints L when its flag is true and D when false; SF1 to SF3
					// appear only when temModTrif is set.
					if (this.ensaio.configLC.medidas[numero_medidas].S1) s += " S1-L"; else s += " S1-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S5) s += " S5-L"; else s += " S5-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S7) s += " S7-L"; else s += " S7-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S9) s += " S9-L"; else s += " S9-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S10) s += " S10-L"; else s += " S10-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S12) s += " S12-L"; else s += " S12-D";
					if (this.ensaio.configLC.medidas[numero_medidas].S13) s += " S13-L"; else s += " S13-D";

					if (this.ensaio.configLC.temModTrif)
					{
						if (this.ensaio.configLC.medidas[numero_medidas].SF1) s += " SF1-L"; else s += " SF1-D";
						if (this.ensaio.configLC.medidas[numero_medidas].SF2) s += " SF2-L"; else s += " SF2-D";
						if (this.ensaio.configLC.medidas[numero_medidas].SF3) s += " SF3-L"; else s += " SF3-D";
					}

					// DMT1 values 0 to 2 and DMT2 values 0 and 1 each print a label; any other
					// value prints nothing for that selector.
					if (this.ensaio.configLC.medidas[numero_medidas].DMT1 == 0) s += " DMT1-T1";
					if (this.ensaio.configLC.medidas[numero_medidas].DMT1 == 1) s += " DMT1-Bdm1";
					if (this.ensaio.configLC.medidas[numero_medidas].DMT1 == 2) s += " DMT1-V110";
					if (this.ensaio.configLC.medidas[numero_medidas].DMT2 == 0) s += " DMT2-T2";
					if (this.ensaio.configLC.medidas[numero_medidas].DMT2 == 1) s += " DMT2-Bdm2";
					s += " Tempo1-" + this.ensaio.configLC.medidas[numero_medidas].tempo1 + "s";
					s += " Tempo2-" + this.ensaio.configLC.medidas[numero_medidas].tempo2 + "s";
				}
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				//Pergunta o operador
				if (!this.ensaio.configLC.medidas[numero_medidas].inicio || erroMedida)
				{
					if (ensaio.testador == Testador.LGI2000)
						if (!pai.comunicacao.enviaResetReles(ensaio))
						{
							textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
						}

					pai.BeginInvoke(abreFormInsDelegado, pai, "Ensaio de corrente de fuga - Medida " + System.Convert.ToString(numero_medidas + 1),
						this.ensaio.configLC.medidas[numero_medidas].instrucao,
						this.ensaio.configLC.medidas[numero_medidas].imagem);
					while (!pai.continuaEnsaio)
						if (pai.cancelaEnsaio)
						{
							return true;
						}
					pai.continuaEnsaio = false;
				}
				erroMedida = false;

				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);
				textoSaida.BeginInvoke(escrevedelegado, "\t\tRealizando Medida" + System.Convert.ToString(numero_medidas + 1), Color.Black);
				pai.painelIndicadorLC.iniciaMedida();

				//inicia medida, envia comandos de configuração e de start                     


				if (!pai.comunicacao.enviaMedidaLC(this.ensaio, numero_medidas))
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: L01.");
					s = "\t\tMedida interrompida.  Código: L01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				//aguarda resposta
				resultado.resultadoLC.medidas[numero_medidas] = new ResultadoMedidaLC();
				// An extra 500 ms wait after the send before polling starts, on top of the pause
				// before the send.
				System.Threading.Thread.Sleep(500);
				int aguarda = 1;
				if (!erroMedida)
				{
					while ((aguarda == 1) || (aguarda == 6))
					{
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{

								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: L02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}

						if (aguarda == 6)/*se for 6, envia parciais para indicador*/
							pai.painelIndicadorLC.atualiza(resultado, numero_medidas);

						// Polls once per second.
						System.Threading.Thread.Sleep(1000);

						aguarda = pai.comunicacao.solicitaRespostaLC(this.ensaio, this.resultado, numero_medidas, 6);
					}
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				//Se a medida terminou, mostra o resultado
				if (aguarda == 5)
				{
					s = "\t\tResultado Medida";
					s += System.Convert.ToString(numero_medidas + 1);
					s += ":";

					if (this.ensaio.testador == Testador.LGI2000)
					{
						// LGI2000 uses a single reading, ifuga, against i_min and i_max (1 above,
						// 2 below, 0 inside), printed in uA, with values above 5000 shown as SUP.
						if (resultado.resultadoLC.medidas[numero_medidas].ifuga > ensaio.configLC.medidas[numero_medidas].i_max)
							resultado.resultadoLC.medidas[numero_medidas].resultado = 1;
						else if (resultado.resultadoLC.medidas[numero_medidas].ifuga < ensaio.configLC.medidas[numero_medidas].i_min)
							resultado.resultadoLC.medidas[numero_medidas].resultado = 2;
						else
							resultado.resultadoLC.medidas[numero_medidas].resultado = 0;

						if (resultado.resultadoLC.medidas[numero_medidas].ifuga <= 5000)
							s += System.Convert.ToString(resultado.resultadoLC.medidas[numero_medidas].ifuga);
						else
							s += "SUP";
						s += "uA";
					}
					else
					{
						// Other testers judge AC and DC separately into resultadoCA and
						// resultadoCC, and resultado takes the code of the last failing check, so
						// a DC failure overwrites an AC one. Example: ifugaCA above CAmax and
						// ifugaCC below CCmin give resultadoCA 1, resultadoCC 2 and resultado 2.
						resultado.resultadoLC.medidas[numero_medidas].resultado = 0;
						if (resultado.resultadoLC.medidas[numero_medidas].ifugaCA > ensaio.configLC.medidas[numero_medidas].CAmax)
						{
							resultado.resultadoLC.medidas[numero_medidas].resultado = 1;
							resultado.resultadoLC.medidas[numero_medidas].resultadoCA = 1;
						}
						else if (resultado.resultadoLC.medidas[numero_medidas].ifugaCA < ensaio.configLC.medidas[numero_medidas].CAmin)
						{
							resultado.resultadoLC.medidas[numero_medidas].resultado = 2;
							resultado.resultadoLC.medidas[numero_medidas].resultadoCA = 2;
						}
						else
						{
							resultado.resultadoLC.medidas[numero_medidas].resultadoCA = 0;
						}

						if (resultado.resultadoLC.medidas[numero_medidas].ifugaCC > ensaio.configLC.medidas[numero_medidas].CCmax)
						{
							resultado.resultadoLC.medidas[numero_medidas].resultado = 1;
							resultado.resultadoLC.medidas[numero_medidas].resultadoCC = 1;
						}
						else if (resultado.resultadoLC.medidas[numero_medidas].ifugaCC < ensaio.configLC.medidas[numero_medidas].CCmin)
						{
							resultado.resultadoLC.medidas[numero_medidas].resultado = 2;
							resultado.resultadoLC.medidas[numero_medidas].resultadoCC = 2;
						}
						else
						{
							resultado.resultadoLC.medidas[numero_medidas].resultadoCC = 0;
						}


						// Each current above 10000 prints as SUP.
						if (resultado.resultadoLC.medidas[numero_medidas].ifugaCA <= 10000)
							s += System.Convert.ToString(resultado.resultadoLC.medidas[numero_medidas].ifugaCA);
						else
							s += "SUP ";
						s += "uA CA ";

						if (resultado.resultadoLC.medidas[numero_medidas].ifugaCC <= 10000)
							s += System.Convert.ToString(resultado.resultadoLC.medidas[numero_medidas].ifugaCC);
						else
							s += "SUP";
						s += "uA CC";

					}

					s += " " + LCResultado.texto[resultado.resultadoLC.medidas[numero_medidas].resultado];
					// Red when ifuga is above 5000 or the classification is not 0; the same test
					// is used for both tester kinds.
					if (resultado.resultadoLC.medidas[numero_medidas].ifuga > 5000 ||
						resultado.resultadoLC.medidas[numero_medidas].resultado != 0)
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Red);
					else
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Green);
				}

				//Se der o erro 2 ou interromper o ensaio, mostra msg de erro
				if (aguarda == 2)
				{
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
					if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR ERRO-LC-" + pai.comunicacao.codErroRecebido.ToString() + " : " + msgsErro[pai.comunicacao.codErroRecebido]);
				}
				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: L03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: HL03.");
					s = "\t\tMedida interrompida. Código: L03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				if (resultado.resultadoLC.medidas[numero_medidas].resultado != 0 && !erroMedida && ensaio.opcaoRefazerReprovadas)
				{
					FormRefazer formRefazer = new FormRefazer(pai);
					formRefazer.ShowDialog();
				}

				pai.painelIndicadorLC.finalizaMedida(resultado, numero_medidas);

				if (!erroMedida && !pai.medidaRefaz)
				{
					numero_medidas++;
					parcialMedidasFinalizadas = (ushort)numero_medidas;
					this.gravaEnsaioParcial();
				}
				else
					pai.medidaRefaz = false;
			}
			//reseta os relés no final
			if (ensaio.testador != Testador.LGI2000)
			{
				// After all measurements, non-LGI2000 relays are reset following a 50 ms pause; a
				// failure is only reported.
				System.Threading.Thread.Sleep(50);
				if (!pai.comunicacao.enviaResetReles(ensaio))
				{
					textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
				}
			}

			resultado.resultadoLC.resultado = true;
			for (numero_medidas = 0; numero_medidas < this.ensaio.configLC.num_medidas; numero_medidas++)
				if (resultado.resultadoLC.medidas[numero_medidas].resultado != 0)
					resultado.resultadoLC.resultado = false;
			return true;
		}

		///<summary>Mede a tensão de alimentação antes das medidas de corrente de fuga e verifica se está dentro do intervalo configurado</summary>
		public bool leituraAlimentacaoLCT()
		{
			// Prompts the operator with an instruction form that has no text or image, then
			// measures the supply until it falls inside valimMin to valimMax. Returns true only
			// for a reading inside the range. A cancel at the prompt, a failed send, status 2,
			// status 0, or a cancel from the out-of-range dialog all return false, which
			// ExecutaEnsaioLC turns into a cancelled run.
			int numero_medidas;
			string s;
			bool checaMedida, erroMedida;

			numero_medidas = 0;
			erroMedida = false;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);

			s = "\tMedindo tensão de alimentação";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

			//Pergunta o operador
			pai.BeginInvoke(abreFormInsDelegado, pai, "Início das medidas de corrente de fuga - Leitura da alimentação",
				"",
				"");
			while (!pai.continuaEnsaio)
				if (pai.cancelaEnsaio)
				{
					textoSaida.BeginInvoke(escrevedelegado, "\t\tMedida de tensão de alimentação cancelada.", Color.Black);
					return false;
				}
			pai.continuaEnsaio = false;

			//inicia medida
			checaMedida = false;
			// Each pass is one attempt: a 500 ms pause, the send, another 500 ms pause, then a
			// poll every second. The loop ends only when a reading is inside the range; otherwise
			// the redo dialog decides between another attempt and cancelling.
			while (!checaMedida)
			{
				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);

				//envia comando de start                     
				if (!pai.comunicacao.enviaMedidaLCVAlim(this.ensaio))
				{

					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: L01.");
					s = "\t\tMedida da tensão de alimentação interrompida.  Código: L01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					return false;
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				System.Threading.Thread.Sleep(500);

				//aguarda resposta
				int aguarda = 0;
				if (!erroMedida)
				{
					// A do-while, so at least one poll happens even though aguarda starts at 0.
					do
					{
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{
								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: L02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: L02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}
						System.Threading.Thread.Sleep(1000);

						aguarda = pai.comunicacao.solicitaRespostaLCVAlim(this.ensaio, this.resultado, 3);
					} while ((aguarda == 1) || (aguarda == 6));
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				//Se a medida terminou, verifica o intervalo
				if (aguarda == 5)
				{
					// The panel shows the supply reading before the range check.
					pai.painelIndicadorLC.atualizaVAlim(resultado);

					bool dentroIntervalo = true;
					// With the three-phase module, all three phase voltages must be inside the
					// same range. Example with 200 to 240: 220, 245 and 219 V fail because of
					// phase 2. Without the module, only vAlim is checked.
					if (this.ensaio.configLC.temModTrif)
					{
						if (resultado.resultadoLC.vAlim < ensaio.configLC.valimMin || resultado.resultadoLC.vAlim > ensaio.configLC.valimMax ||
							resultado.resultadoLC.vAlimF2 < ensaio.configLC.valimMin || resultado.resultadoLC.vAlimF2 > ensaio.configLC.valimMax ||
							resultado.resultadoLC.vAlimF3 < ensaio.configLC.valimMin || resultado.resultadoLC.vAlimF3 > ensaio.configLC.valimMax)
						{
							dentroIntervalo = false;
						}
					}
					else
					{
						if (resultado.resultadoLC.vAlim < ensaio.configLC.valimMin || resultado.resultadoLC.vAlim > ensaio.configLC.valimMax)
						{
							dentroIntervalo = false;
						}
					}
					if (dentroIntervalo)
					{
						if (this.ensaio.configLC.temModTrif)
						{
							textoSaida.BeginInvoke(escrevedelegado, "\t\tTensão de alimentação: " + Convert.ToString(resultado.resultadoLC.vAlim) + "V " + Convert.ToString(resultado.resultadoLC.vAlimF2) + "V " + Convert.ToString(resultado.resultadoLC.vAlimF3) + "V - Dentro do intervalo", Color.Green);
						}
						else
						{
							textoSaida.BeginInvoke(escrevedelegado, "\t\tTensão de alimentação: " + Convert.ToString(resultado.resultadoLC.vAlim) + "V - Dentro do intervalo", Color.Green);
						}
						checaMedida = true;
					}
					else
					{
						if (this.ensaio.configLC.temModTrif)
						{
							textoSaida.BeginInvoke(escrevedelegado, "\t\tTensão de alimentação: " + Convert.ToString(resultado.resultadoLC.vAlim) + "V " + Convert.ToString(resultado.resultadoLC.vAlimF2) + "V " + Convert.ToString(resultado.resultadoLC.vAlimF3) + "V - Fora do intervalo", Color.Red);
						}
						else
						{
							textoSaida.BeginInvoke(escrevedelegado, "\t\tTensão de alimentação: " + Convert.ToString(resultado.resultadoLC.vAlim) + "V - Fora do intervalo", Color.Red);
						}

						// Two choices here: redo or cancel. If the run is not cancelled, the outer
						// loop measures the supply again.
						FormRefazer formRefazer = new FormRefazer(pai, "A alimentação está fora do intervalo", "REFAZER", "CANCELAR ENSAIO");
						formRefazer.ShowDialog();
						if (pai.cancelaEnsaio) return false;
					}

				}

				//Se der o erro 2 ou interromper o ensaio, mostra msg de erro
				if (aguarda == 2)
				{
					// Status 2 ends the check with the error message and no retry, unlike the
					// measurement loops.
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					return false;
				}
				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: L03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: L03.");
					s = "\t\tMedida interrompida. Código: L03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Functional test cycle. It judges voltage first, then current or power on LGI2000
		/// according to formaControle, or current, apparent power, active power and power factor on
		/// other testers. A failing check after the voltage one replaces the voltage code.
		/// </summary>
		public bool ExecutaEnsaioTF()
		{
			int numero_medidas;
			string s, label_tipo_ensaio;
			bool erroMedida = false;

			numero_medidas = 0;
			erroMedida = false;
			label_tipo_ensaio = "funcional";


			//checa se é para iniciar a partir de da medida parcial
			if (parcialRetomando)
			{
				numero_medidas = (int)parcialMedidasFinalizadas;
				parcialRetomando = false;
				this.ensaio.configTF.medidas[numero_medidas].inicio = false;
			}
			else parcialMedidasFinalizadas = 0;


			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
			AbreFormInstrucaoDelegate abreFormInsDelegado = new AbreFormInstrucaoDelegate(abreFormInstrucao);



			s = "TF - Ensaio " + label_tipo_ensaio + " - Iniciando";
			textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
			while (numero_medidas < this.ensaio.configTF.num_medidas)
			{
				if (pai.inicioRemotoAtivo) pai.clipboardEnvia("#CONTROLADOR TF " + (numero_medidas + 1).ToString());

				s = "\tMedida";
				s += System.Convert.ToString(numero_medidas + 1);
				if (!string.IsNullOrEmpty(this.ensaio.configTF.medidas[numero_medidas].observacao))
					s += " - " + this.ensaio.configTF.medidas[numero_medidas].observacao;
				s += ":";
				if (this.ensaio.testador == Testador.LGI2000)
				{
					s += this.ensaio.configTF.medidas[numero_medidas].v_min.ToString() +
									"V a " + this.ensaio.configTF.medidas[numero_medidas].v_max.ToString() + "V / ";
					// formaControle 1 prints current limits; otherwise power limits in VA are
					// printed.
					if (this.ensaio.configTF.formaControle == 1)
					{
						s += this.ensaio.configTF.medidas[numero_medidas].i_min.ToString() +
									"A a " + this.ensaio.configTF.medidas[numero_medidas].i_max.ToString() + "A / ";
					}
					else//controle por WATT
					{
						s += this.ensaio.configTF.medidas[numero_medidas].p_min.ToString() +
									"VA a " + this.ensaio.configTF.medidas[numero_medidas].p_max.ToString() + "VA / ";
					}

					s += this.ensaio.configTF.medidas[numero_medidas].tempo.ToString() + "s";
				}
				else
				{
					// Other testers print every limit pair: voltage with no decimals, current with
					// three and power factor with two.
					s += this.ensaio.configTF.medidas[numero_medidas].v_min.ToString("F0") +
									"V a " + this.ensaio.configTF.medidas[numero_medidas].v_max.ToString("F0") + "V / ";
					s += this.ensaio.configTF.medidas[numero_medidas].i_min.ToString("F3") +
									"A a " + this.ensaio.configTF.medidas[numero_medidas].i_max.ToString("F3") + "A / ";
					s += this.ensaio.configTF.medidas[numero_medidas].pap_min.ToString() +
									"VA a " + this.ensaio.configTF.medidas[numero_medidas].pap_max.ToString() + "VA / ";
					s += this.ensaio.configTF.medidas[numero_medidas].pat_min.ToString() +
									"W a " + this.ensaio.configTF.medidas[numero_medidas].pat_max.ToString() + "W / ";
					s += "FP de " + this.ensaio.configTF.medidas[numero_medidas].fp_min.ToString("F2") + " a " +
							this.ensaio.configTF.medidas[numero_medidas].fp_max.ToString("F2") + " / ";
					s += this.ensaio.configTF.medidas[numero_medidas].tempo.ToString() + "s";
				}
				textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

				//Pergunta o operador
				if (!this.ensaio.configTF.medidas[numero_medidas].inicio || erroMedida)
				{
					//manda comando de reset para os relés
					if (ensaio.testador == Testador.LGI2000)
						if (!pai.comunicacao.enviaResetReles(ensaio))
						{
							textoSaida.BeginInvoke(escrevedelegado, "Problema na reinicialização dos relés.", Color.Red);
						}

					pai.BeginInvoke(abreFormInsDelegado, pai, "Ensaio funcional - Medida " + System.Convert.ToString(numero_medidas + 1),
						this.ensaio.configTF.medidas[numero_medidas].instrucao,
						this.ensaio.configTF.medidas[numero_medidas].imagem);
					while (!pai.continuaEnsaio)
						if (pai.cancelaEnsaio)
						{
							return true;
						}
					pai.continuaEnsaio = false;
				}
				erroMedida = false;

				//pausa de meio segundo antes de iniciar a medida
				System.Threading.Thread.Sleep(500);
				textoSaida.BeginInvoke(escrevedelegado, "\t\tRealizando Medida" + System.Convert.ToString(numero_medidas + 1), Color.Black);
				pai.painelIndicadorTF.iniciaMedida();

				//inicia medida, envia comandos de configuração e de start                     


				if (!pai.comunicacao.enviaMedidaTF(this.ensaio, numero_medidas))
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: T01.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: T01.");
					s = "\t\tMedida interrompida.  Código: T01.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = true; });

				//aguarda resposta
				resultado.resultadoTF.medidas[numero_medidas] = new ResultadoMedidaTF();
				int aguarda = 1;
				if (!erroMedida)
				{
					while ((aguarda == 1) || (aguarda == 6))
					{
						if (pai.interrompeEnsaio)
						{
							if (!pai.comunicacao.interrompeMedida(this.ensaio))
							{

								MessageBox.Show("Houve um problema na comunicação com o equipamento. Código: T02.");
								log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: T02.");
							}
							pai.interrompeEnsaio = false;
							aguarda = 2;
							pai.comunicacao.codErroRecebido = 3;
							break;
						}

						if (aguarda == 6)/*se for 6, envia parciais para indicador*/
							pai.painelIndicadorTF.atualiza(resultado, numero_medidas);

						System.Threading.Thread.Sleep(300);
						aguarda = pai.comunicacao.solicitaRespostaTF(this.ensaio, this.resultado, numero_medidas, 20);

					}
				}

				Utils.SynchronizedInvoke(pai.btnStop, () => { pai.btnStop.Enabled = false; });

				//Se a medida terminou, mostra o resultado
				if (aguarda == 5)
				{
					// Starts at 0; voltage above v_max gives 1, below v_min gives 2.
					resultado.resultadoTF.medidas[numero_medidas].resultado = 0;
					if (resultado.resultadoTF.medidas[numero_medidas].v > ensaio.configTF.medidas[numero_medidas].v_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 1;
					else if (resultado.resultadoTF.medidas[numero_medidas].v < ensaio.configTF.medidas[numero_medidas].v_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 2;

					// LGI2000 checks voltage first, then either power or current depending on
					// formaControle; a power or current failure overrides a voltage failure code.
					if (this.resultado.testador == Testador.LGI2000)
					{
						if (ensaio.configTF.formaControle == 0)
						{//controla por Watt
							// Power control: i_p is replaced in resultado by i_p × v / 1000 before
							// it is compared with p_min and p_max, so the stored and printed value
							// is this product. Example: i_p 500 and v 220 give 110, which is
							// compared with the limits and printed as 110VA.
							resultado.resultadoTF.medidas[numero_medidas].i_p = resultado.resultadoTF.medidas[numero_medidas].i_p * resultado.resultadoTF.medidas[numero_medidas].v / 1000.0;
							if (resultado.resultadoTF.medidas[numero_medidas].i_p > ensaio.configTF.medidas[numero_medidas].p_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 5;
							else if (resultado.resultadoTF.medidas[numero_medidas].i_p < ensaio.configTF.medidas[numero_medidas].p_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 6;
						}
						else
						{//controla por corrente
							// Current control: i_p itself is compared with i_min and i_max, giving
							// 3 above and 4 below.
							if (resultado.resultadoTF.medidas[numero_medidas].i_p > ensaio.configTF.medidas[numero_medidas].i_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 3;
							else if (resultado.resultadoTF.medidas[numero_medidas].i_p < ensaio.configTF.medidas[numero_medidas].i_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 4;
						}

					}
					else
					{
						// Other testers: the first failing check in this chain decides, in the
						// order current (3, 4), apparent power (7, 8), active power (9, 10), power
						// factor (11, 12); if none fails, the voltage code stays.
						if (resultado.resultadoTF.medidas[numero_medidas].i > ensaio.configTF.medidas[numero_medidas].i_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 3;
						else if (resultado.resultadoTF.medidas[numero_medidas].i < ensaio.configTF.medidas[numero_medidas].i_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 4;
						else if (resultado.resultadoTF.medidas[numero_medidas].pap > ensaio.configTF.medidas[numero_medidas].pap_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 7;
						else if (resultado.resultadoTF.medidas[numero_medidas].pap < ensaio.configTF.medidas[numero_medidas].pap_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 8;
						else if (resultado.resultadoTF.medidas[numero_medidas].pat > ensaio.configTF.medidas[numero_medidas].pat_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 9;
						else if (resultado.resultadoTF.medidas[numero_medidas].pat < ensaio.configTF.medidas[numero_medidas].pat_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 10;
						else if (resultado.resultadoTF.medidas[numero_medidas].fp > ensaio.configTF.medidas[numero_medidas].fp_max) resultado.resultadoTF.medidas[numero_medidas].resultado = 11;
						else if (resultado.resultadoTF.medidas[numero_medidas].fp < ensaio.configTF.medidas[numero_medidas].fp_min) resultado.resultadoTF.medidas[numero_medidas].resultado = 12;
					}

					s = "\t\tResultado Medida";
					s += System.Convert.ToString(numero_medidas + 1);
					s += ":";
					s += resultado.resultadoTF.medidas[numero_medidas].v.ToString("F1") + "V ";
					// LGI2000 prints i_p as VA with no decimals under power control, or as A with
					// three decimals under current control; other testers print all four readings.
					if (resultado.testador == Testador.LGI2000)
					{
						if (ensaio.configTF.formaControle == 0)
							s += resultado.resultadoTF.medidas[numero_medidas].i_p.ToString("F0") + "VA ";
						else
							s += resultado.resultadoTF.medidas[numero_medidas].i_p.ToString("F3") + "A ";
					}
					else
					{
						s += resultado.resultadoTF.medidas[numero_medidas].i.ToString("F3") + "A ";
						s += resultado.resultadoTF.medidas[numero_medidas].pap.ToString() + "VA ";
						s += resultado.resultadoTF.medidas[numero_medidas].pat.ToString() + "W ";
						s += "FP=" + resultado.resultadoTF.medidas[numero_medidas].fp.ToString("F2") + " ";
					}
					s += TFResultado.texto[resultado.resultadoTF.medidas[numero_medidas].resultado];
					if (resultado.resultadoTF.medidas[numero_medidas].resultado == 0)
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Green);
					else
						textoSaida.BeginInvoke(escrevedelegado, s, Color.Red);
				}

				// Status 2 marks an error, so the measurement repeats with its instructions.
				if ((aguarda == 2))
				{
					s = "\t\t" + msgsErro[pai.comunicacao.codErroRecebido];
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}
				if (aguarda == 0)
				{
					MessageBox.Show("Houve um problema na comunicação com o equipamento.  Código: T03.");
					log.Error("Erro - Houve um problema na comunicação com o equipamento. Código: T03.");
					s = "\t\tMedida interrompida. Código: T03.";
					textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					erroMedida = true;
				}

				if (resultado.resultadoTF.medidas[numero_medidas].resultado != 0 && !erroMedida && ensaio.opcaoRefazerReprovadas)
				{
					FormRefazer formRefazer = new FormRefazer(pai);
					formRefazer.ShowDialog();
				}

				pai.painelIndicadorTF.finalizaMedida(resultado, numero_medidas);

				if (!erroMedida && !pai.medidaRefaz)
				{
					numero_medidas++;
					parcialMedidasFinalizadas = (ushort)numero_medidas;
					this.gravaEnsaioParcial();
				}
				else
					pai.medidaRefaz = false;
			}

			resultado.resultadoTF.resultado = true;
			for (numero_medidas = 0; numero_medidas < this.ensaio.configTF.num_medidas; numero_medidas++)
				if (resultado.resultadoTF.medidas[numero_medidas].resultado != 0)
					resultado.resultadoTF.resultado = false;

			return true;
		}

		///<summary>Faz a gravação do resultado de acordo com o que está configurado no arquivo de configuração do ensaio utilizado</summary>
		private void gravaResultadoEnsaio()
		{
			// Stays null unless opcaoGravacao matches one of the writers below, so an unmatched
			// option ends in the error line. Option 2 writes PDF, 6 writes Excel, 1 and 4 write
			// TXT, and 3 and 5 write CSV; the TXT and CSV writers get a flag that is true for 4 or
			// 5, together with the configured arquivoResultados.
			string nomeArquivoResultado = null;

			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);


			//para arquivo PDF
			if (ensaio.gravacaoResultados.opcaoGravacao == 2)
			{
				ResultadoPDF resultPDF = new ResultadoPDF(pai, ensaio, resultado);
				nomeArquivoResultado = resultPDF.gravaResultadoPDF();
			}

			//para Excel
			if (ensaio.gravacaoResultados.opcaoGravacao == 6)
			{
				ResultadoExcel resultExcel = new ResultadoExcel(ensaio, resultado);
				nomeArquivoResultado = resultExcel.gravaResultado();
			}

			//para arquivo txt
			if (ensaio.gravacaoResultados.opcaoGravacao == 1 || ensaio.gravacaoResultados.opcaoGravacao == 4)
			{
				ResultadoTXT resultTXT = new ResultadoTXT(pai, ensaio, resultado);
				nomeArquivoResultado = resultTXT.gravaResultadoTXT(ensaio.gravacaoResultados.opcaoGravacao == 4, ensaio.gravacaoResultados.arquivoResultados);
			}
			//para arquivo CSV
			if (ensaio.gravacaoResultados.opcaoGravacao == 3 || ensaio.gravacaoResultados.opcaoGravacao == 5)
			{
				ResultadoCSV resultCSV = new ResultadoCSV(pai, ensaio, resultado);
				nomeArquivoResultado = resultCSV.gravaResultadoCSV(ensaio.gravacaoResultados.opcaoGravacao == 5, ensaio.gravacaoResultados.arquivoResultados);
			}

			// A null or empty name returned by the chosen writer also counts as a failure to save.
			if (string.IsNullOrEmpty(nomeArquivoResultado))
				textoSaida.BeginInvoke(escrevedelegado, "Erro ao gravar o arquivo com os resultados.", Color.Red);
			else
				textoSaida.BeginInvoke(escrevedelegado, "Resultados gravados em: " + nomeArquivoResultado, Color.Black);
		}

		///<summary>Escreve uma string na caixa de texto à direira da tela do software, com a cor desejada</summary>
		///<param name="texto">Texto a ser escrito</param>
		///<param name="cor">Cor do texto a ser escrito</param>
		private void escreve(string texto, Color cor)
		{
			// Adds a line break, appends the text, then selects exactly the appended part so the
			// colour applies only to this line.
			texto += "\n";
			textoSaida.AppendText(texto);
			// Example: with 100 characters before and a two-letter text, the appended string is 3
			// characters and TextLength becomes 103, so the selection covers 100 to 103.
			textoSaida.Select(textoSaida.TextLength - texto.Length, texto.Length);
			textoSaida.SelectionColor = cor;

			// Blue lines also get a 12-point font in the same family.
			if (cor == Color.Blue)
			{
				textoSaida.SelectionFont = new Font(textoSaida.SelectionFont.FontFamily, 12);
			}

			textoSaida.SuspendLayout();

			// Scrolls only when the selection start lies below the visible height of the box.
			if (textoSaida.GetPositionFromCharIndex(textoSaida.SelectionStart).Y > textoSaida.Height)
			{
				textoSaida.ScrollToCaret();
			}
			textoSaida.ResumeLayout(true);
		}

		/// <summary>
		/// Runs on the UI thread through pai.BeginInvoke. The form is shown modeless and the main
		/// form is disabled, while the calling test method spins on pai.continuaEnsaio.
		/// </summary>
		private void abreFormInstrucao(Form1 pai, string titulo, string instrucao, string imagem)
		{
			FormInstrucao formInstrucao = new FormInstrucao(pai, titulo, instrucao, imagem);
			formInstrucao.Show();
			pai.Enabled = false;
		}

		/// <summary>
		/// Shows the default redo dialog modally for pai.
		/// </summary>
		private void abreFormRefazer(Form1 pai)
		{
			FormRefazer formRefazer = new FormRefazer(pai);
			formRefazer.ShowDialog();
		}

		/// <summary>
		/// Diagnostic loop over the link: sends each number from 0 to 99 as its tens and units
		/// digits through pacoteDebug, prints what was sent and what came back, waits 300 ms
		/// between packets, and repeats the sweep until cancelaEnsaio is set.
		/// </summary>
		public void streamDebugUSB()
		{
			EscreveDelegate escrevedelegado = new EscreveDelegate(escreve);
            ushort teste = 0, resultado = 0, interno = 0;
            ushort dezena, unidade;

            int q;

			while (!pai.cancelaEnsaio)
			{
				for (q = 0; q < 100; q++)
				{
                    // Example: q = 47 gives dezena 4 and unidade 7, printed as "Enviado: 47".
                    dezena = (ushort)(q / 10);
                    unidade = (ushort)(q % 10);

					string s;

					s = "Enviado: " + dezena.ToString() + unidade.ToString();

					pai.comunicacao.pacoteDebug(dezena, unidade, ref teste, ref resultado, ref interno);

                    textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);

					// The reply is printed as resultado followed by interno, both filled by
					// reference in pacoteDebug; teste is passed but not printed.
					s = "Recebido: " + resultado.ToString() + interno.ToString();
                    textoSaida.BeginInvoke(escrevedelegado, s, Color.Black);
					

					System.Threading.Thread.Sleep(300);
					if (pai.cancelaEnsaio)
					{
						break;
					}
				}
				// The inner break only leaves the 0 to 99 sweep; this check ends the method.
				if (pai.cancelaEnsaio) return;
			}
		}

		/// <summary>
		/// Snapshot for resuming: serializes resultado to XML, reloads it, appends an outras
		/// element with the configuration file, the current order and the finished-measurement
		/// count, then saves over the same file. It is called on each order start and after each
		/// finished measurement, so the file reflects the last of these points.
		/// </summary>
		public void gravaEnsaioParcial()
		{
			// A relative path, so the folder is created under the process's current directory.
			Directory.CreateDirectory("resultados/parciais");
			// The file name is the id when one was given, otherwise the start time in
			// dd-MM-yyyy-HH-mm-ss form; for id A12 the path is resultados/parciais/A12.parcial.
			// Because the name is recomputed on each call, parcialArquivo follows any change to
			// resultado.id.
			if (string.IsNullOrEmpty(resultado.id))
				parcialArquivo = "resultados/parciais/" + resultado.data.ToString("dd-MM-yyyy-HH-mm-ss") + ".parcial";
			else
				parcialArquivo = "resultados/parciais/" + resultado.id + ".parcial";

			// Written first with the plain serializer, then reopened with LINQ to XML, because the
			// order and count fields belong to this class and are appended by hand.
			Utils.WriteToXmlFile<Resultado>(parcialArquivo, resultado, false);
			XDocument arquivoEnsaioParcialxml = XDocument.Load(parcialArquivo);
			// Expects the serializer's root element to be named Resultado; the same name is used
			// by the XPath in carregaEnsaioParcial.
			XElement rootNode = arquivoEnsaioParcialxml.Element("Resultado");

			// Add some nodes
			rootNode.Add(new XElement("outras",
										new XElement("arquivo", ensaio.arquivo),
										new XElement("parcialOrdemExecutando", parcialOrdemExecutando),
										new XElement("parcialMedidasFinalizadas", parcialMedidasFinalizadas)
										));

			// Save the document
			arquivoEnsaioParcialxml.Save(parcialArquivo);
		}

		/// <summary>
		/// Reverse of gravaEnsaioParcial: rebuilds resultado from the file, then reads the saved
		/// order and finished-measurement count from the outras element, which later calls in
		/// Inicia use to skip completed work.
		/// </summary>
		public void carregaEnsaioParcial()
		{
			Directory.CreateDirectory("resultados/parciais");

			resultado = Utils.ReadFromXmlFile<Resultado>(parcialArquivo);
			XmlDocument doc = new XmlDocument();
			doc.Load(parcialArquivo);
			// Each value is read from the first matching node. A file without the outras element
			// has no such node, so indexing yields null and reading InnerText throws instead of
			// resuming at zero.
			parcialOrdemExecutando = Convert.ToUInt16(doc.SelectNodes("/Resultado/outras/parcialOrdemExecutando")[0].InnerText);
			parcialMedidasFinalizadas = Convert.ToUInt16(doc.SelectNodes("/Resultado/outras/parcialMedidasFinalizadas")[0].InnerText);
		}




	}

}

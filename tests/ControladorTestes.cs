/*
 * Starts the controller as its Program does, in a temporary folder whose rsc/config each test
 * writes or removes. Checks that sequence files load for each tester family, that unreadable files
 * are rejected, and that results from the tester's memory are read and written. Abre sets the
 * tester model and firmware before each Form1 is built, because the device reads them once when
 * created. Helpers work the form's controls through Suporte.NaInterface and use Suporte.Espera to
 * wait for changes that appear later, such as the results list filling.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using CONTROLADOR;
using Xunit;

namespace Testes
{
	// Início do controlador, carga dos arquivos de ensaio e leitura dos resultados guardados no testador,
	// pelo Form1 como o Program o cria e com o substituto do testador (stubs/USBLib.cs).
	public class ControladorTestes
	{
		// Pasta temporária do controlador (com `config` em rsc/config, ou sem rsc/config se null) e o Form1 aberto
		// com o testador `letra`.
		static Form1 Abre(string config, string letra = "h", string firmware = null)
		{
			Suporte.PastaTemporaria("CONTROLADOR");
			// Relative paths here and in the tests resolve against the process's current
			// directory.
			if (config == null) File.Delete("rsc/config");
			else File.WriteAllText("rsc/config", config);
			Program.Inicializa();
			Environment.SetEnvironmentVariable("TESTADOR_MODELO", letra);
			Environment.SetEnvironmentVariable("TESTADOR_FIRMWARE", firmware);
			// Clearing TESTADOR_AUSENTE means a device is present; firmware null means the default
			// 120.
			Environment.SetEnvironmentVariable("TESTADOR_AUSENTE", null);
			return Suporte.AbreFormulario(() => new Form1());
		}

		/// <summary>
		/// The smallest rsc/config: a Configs root naming only the sequence file to load at start.
		/// </summary>
		static string Config(string arquivo) => "<Configs><arquivo_ensaio>" + arquivo + "</arquivo_ensaio></Configs>";

		// Escolhe `arquivo` em comboBoxEnsaios como o usuário.
		static void Escolhe(Form1 f, string arquivo) => Suporte.NaInterface(f, () => f.comboBoxEnsaios.SelectedItem = arquivo);

		[Fact]
		public void IniciaCarregandoOEnsaioQueORscConfigNomeia()
		{
			// Letter 3 makes the device report the HG371, model byte 51.
			Form1 f = Abre(Config("ensaios/exemplo_HG371.ens"), "3");
			try
			{
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.btnInicia.Enabled)));
				Assert.True(f.ensaioCarregado);
				Assert.Equal("ensaios/exemplo_HG371.ens", f.ensaio.arquivo);
				Assert.Equal(Testador.HG371, f.ensaio.testador);
				Assert.Equal("Motor", f.ensaio.tipo);
				Assert.Equal(new[] { 2, 1 }, new[] { (int)f.ensaio.ordemHP, f.ensaio.ordemGB });
				Assert.Equal(new[] { 200, 150 }, new[] { f.ensaio.configGB.medidas[0].r_max, f.ensaio.configGB.medidas[1].r_max });
				Assert.Equal("exemplo_HG371.ens", Suporte.NaInterface(f, () => f.comboBoxEnsaios.Text));
			}
			finally { Suporte.Fecha(f); }
		}

		// Sem rsc/config nada é carregado; a escolha feita em comboBoxEnsaios volta no próximo início.
		[Fact]
		public void EscolhaDoEnsaioSobreviveAoReinicio()
		{
			Form1 f = Abre(null);
			try
			{
				Assert.False(f.ensaioCarregado);
				Assert.False(Suporte.NaInterface(f, () => f.btnInicia.Enabled));
				Escolhe(f, "exemplo_LGI2000.ens");
				Assert.True(f.ensaioCarregado);
			}
			finally { Suporte.Fecha(f); }

			// This form is built without Abre, so the folder, rsc/config and environment are the
			// ones the first form left. Only what that form saved can bring the LGI2000 choice
			// back.
			f = Suporte.AbreFormulario(() => new Form1());
			try
			{
				Assert.True(f.ensaioCarregado);
				Assert.Equal(Testador.LGI2000, f.ensaio.testador);
				Assert.Equal("exemplo_LGI2000.ens", Suporte.NaInterface(f, () => f.comboBoxEnsaios.Text));
			}
			finally { Suporte.Fecha(f); }
		}

		// Cada família, e os modelos de um só ensaio da família HGI7000: os blocos são lidos conforme o testador
		// (HP7100, GBT7200 e LCT7300 partem do arquivo do HGI7000 com outro código: os blocos que não são seus ficam
		// de fora).
		[Fact]
		public void CarregaUmEnsaioDeCadaFamilia()
		{
			Form1 f = Abre(null);
			try
			{
				// Each copy keeps the HGI7000 file's blocks but names another model by its byte
				// code, which ToString writes in decimal: HP7100 112, GBT7200 103, LCT7300 108.
				// This gives t112.ens, t103.ens and t108.ens.
				foreach (byte t in new byte[] { Testador.HP7100, Testador.GBT7200, Testador.LCT7300 })
				{
					XmlDocument doc = new XmlDocument();
					doc.Load("ensaios/exemplo_HGI7000.ens");
					doc.SelectSingleNode("/configEnsaio/geral/testador").InnerText = t.ToString();
					doc.Save("ensaios/t" + t + ".ens");
					// The copies are written after the form opened, so they are added to the list
					// by hand.
					Suporte.NaInterface(f, () => f.comboBoxEnsaios.Items.Add("t" + t + ".ens"));
				}

				Escolhe(f, "exemplo_HGI7000.ens");
				ConfigEnsaio e = f.ensaio;
				// Orders in the sequence HP, GB, LC, IR, TF. 104 is the letter h of the HGI7000,
				// and 0 marks a test the file does not use.
				Assert.Equal(new byte[] { 104, 1, 2, 3, 4, 0 }, new[] { e.testador, e.ordemHP, e.ordemGB, e.ordemLC, e.ordemIR, e.ordemTF });
				Assert.Equal("Fonte de alimentação|REF-7000|2|True", $"{e.tipo}|{e.gravacaoResultados.referencia}|{e.gravacaoResultados.opcaoGravacao}|{e.opcaoRefazerReprovadas}");
				ConfigMedidaHP hp = e.configHP.medidas[1];
				Assert.Equal("Rigidez dielétrica a 1000 V.|1000 500 500 2 1 1 60 3 0", $"{hp.instrucao}|{hp.v} {hp.vI} {hp.vF} {hp.tempo} {hp.tempoS} {hp.tempoD} {hp.freq} {hp.iMax} {hp.iMin}");
				ConfigMedidaGB gb = e.configGB.medidas[0];
				Assert.Equal("10 100 0 3 60", $"{gb.i} {gb.r_max} {gb.r_min} {gb.tempo} {gb.freq}");
				ConfigMedidaLC lc = e.configLC.medidas[1];
				Assert.Equal("250 200|True False 1 1 2 3 500 100 True", $"{e.configLC.valimMax} {e.configLC.valimMin}|{lc.S1} {lc.S5} {lc.DMT1} {lc.DMT2} {lc.tempo1} {lc.tempo2} {lc.CAmax} {lc.CCmax} {lc.SF3}");
				ConfigMedidaIR ir = e.configIR.medidas[0];
				Assert.Equal("500 3 5000001 2000", $"{ir.tensao} {ir.tempo} {ir.r_max} {ir.r_min}");

				Escolhe(f, "exemplo_HG371_TF371.ens");
				e = f.ensaio;
				// 116 is the letter t, the HG371 with TF371; TF gets order 3.
				Assert.Equal(new byte[] { 116, 1, 2, 0, 0, 3 }, new[] { e.testador, e.ordemHP, e.ordemGB, e.ordemLC, e.ordemIR, e.ordemTF });
				hp = e.configHP.medidas[0];
				Assert.Equal("1000 1300 3 5 0", $"{hp.vMin} {hp.vMax} {hp.tempo} {hp.iMax} {hp.iMin}");
				gb = e.configGB.medidas[0];
				Assert.Equal("10 200 3", $"{gb.i} {gb.r_max} {gb.tempo}");
				ConfigMedidaTF tf = e.configTF.medidas[0];
				Assert.Equal("0 250 10 5 200 240 0 2 50 200 40 150 0 1", $"{tf.tomada} {tf.limite_v} {tf.limite_pi} {tf.tempo} {tf.v_min} {tf.v_max} {tf.i_min} {tf.i_max} {tf.pap_min} {tf.pap_max} {tf.pat_min} {tf.pat_max} {tf.fp_min} {tf.fp_max}");

				// The GB panel title follows the loaded tester, so the HG371 and the LGI2000 give
				// different wording.
				string TituloGB() => Suporte.NaInterface(f, () => f.painelIndicadorGB.Controls.Find("labelTitulo", true)[0].Text);
				Escolhe(f, "exemplo_HG371.ens");
				Assert.Equal("Continuidade de aterramento", TituloGB());
				Assert.Equal(new byte[] { 51, 2, 1, 0, 0, 0 }, new[] { f.ensaio.testador, f.ensaio.ordemHP, f.ensaio.ordemGB, f.ensaio.ordemLC, f.ensaio.ordemIR, f.ensaio.ordemTF });
				Assert.Equal(2, f.ensaio.configGB.num_medidas);

				Escolhe(f, "exemplo_LGI2000.ens");
				e = f.ensaio;
				Assert.Equal("Resistência de aterramento", TituloGB());
				// 105 is the letter i of the LGI2000; its file has no HP order but uses the other
				// four tests.
				Assert.Equal(new byte[] { 105, 0, 1, 2, 3, 4 }, new[] { e.testador, e.ordemHP, e.ordemGB, e.ordemLC, e.ordemIR, e.ordemTF });
				Assert.Equal("BF I EIP", $"{e.equipSobTestePA} {e.equipSobTesteClasseProt} {e.equipSobTesteRede}");
				gb = e.configGB.medidas[0];
				Assert.Equal("3 200 0", $"{gb.tempo} {gb.r_max} {gb.r_min}");
				lc = e.configLC.medidas[1];
				Assert.Equal("0 1 2 2 50 0", $"{lc.metodo} {lc.local} {lc.tempo1} {lc.tempo2} {lc.i_max} {lc.i_min}");
				ir = e.configIR.medidas[0];
				Assert.Equal("0 3 5000001 2000", $"{ir.tipo} {ir.tempo} {ir.r_max} {ir.r_min}");
				tf = e.configTF.medidas[0];
				Assert.Equal("1|5 240 200 2 0 200 0 3 250", $"{e.configTF.formaControle}|{tf.tempo} {tf.v_max} {tf.v_min} {tf.i_max} {tf.i_min} {tf.p_max} {tf.p_min} {tf.limite_pi} {tf.limite_v}");

				Escolhe(f, "t112.ens");
				// All three start from the HGI7000 orders 1, 2, 3, 4, 0. The HP7100 keeps HP and
				// IR, the GBT7200 keeps only GB and the LCT7300 keeps only LC, each with its
				// original number and not renumbered.
				Assert.Equal(new byte[] { 112, 1, 0, 0, 4, 0 }, new[] { f.ensaio.testador, f.ensaio.ordemHP, f.ensaio.ordemGB, f.ensaio.ordemLC, f.ensaio.ordemIR, f.ensaio.ordemTF });
				Escolhe(f, "t103.ens");
				Assert.Equal(new byte[] { 103, 0, 2, 0, 0, 0 }, new[] { f.ensaio.testador, f.ensaio.ordemHP, f.ensaio.ordemGB, f.ensaio.ordemLC, f.ensaio.ordemIR, f.ensaio.ordemTF });
				Escolhe(f, "t108.ens");
				Assert.Equal(new byte[] { 108, 0, 0, 3, 0, 0 }, new[] { f.ensaio.testador, f.ensaio.ordemHP, f.ensaio.ordemGB, f.ensaio.ordemLC, f.ensaio.ordemIR, f.ensaio.ordemTF });
				// The LC supply limits are still read for the LCT7300.
				Assert.Equal(250, f.ensaio.configLC.valimMax);
			}
			finally { Suporte.Fecha(f); }
		}

		/// <summary>
		/// One input is not XML at all; the other is XML declaring two GB measurements but holding
		/// only one medidaGB block.
		/// </summary>
		[Theory]
		[InlineData("isto não é XML")]
		[InlineData("<configEnsaio><geral><testador>51</testador></geral><ensaioGB><ordem>1</ordem><quant>2</quant>" +
			"<medidaGB><numero>0</numero><corrente>10</corrente><rMax>100</rMax><tempo>1</tempo></medidaGB></ensaioGB></configEnsaio>")]
		public void ArquivoIlegivelNaoDeixaEnsaioCarregado(string conteudo)
		{
			// Starting from a loaded sequence shows that a bad file also clears that state and
			// disables Start.
			Form1 f = Abre(Config("ensaios/exemplo_HGI7000.ens"));
			try
			{
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.btnInicia.Enabled)));
				File.WriteAllText("ensaios/ruim.ens", conteudo);
				Suporte.NaInterface(f, () => f.comboBoxEnsaios.Items.Add("ruim.ens"));
				Escolhe(f, "ruim.ens");
				Assert.False(f.ensaioCarregado);
				Assert.False(Suporte.NaInterface(f, () => f.btnInicia.Enabled));
				Assert.Contains("Erro ao carregar o arquivo de ensaio: ensaios/ruim.ens", Suporte.NaInterface(f, () => f.textoSaida.Text));
			}
			finally { Suporte.Fecha(f); }
		}

		// Escolhe o resultado `pos` em comboBoxResultados depois de marcar a opção de gravação; devolve o arquivo
		// que a saída informa.
		static string EscolheResultado(Form1 f, int pos, Action opcao)
		{
			// The list fills from the tester's memory after the form opens, so two items and an
			// enabled list are awaited first.
			Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.comboBoxResultados.Items.Count == 2 && f.comboBoxResultados.Enabled)));
			// Moving to -1 first means that choosing the same index as the last call still counts
			// as a change, so repeated calls for one position each write a report. The option is
			// set in the same UI call, before the choice.
			Suporte.NaInterface(f, () => { opcao(); f.comboBoxResultados.SelectedIndex = -1; f.comboBoxResultados.SelectedIndex = pos; });
			string aviso = "Resultado " + (pos + 1) + " da memória do testador gravado em: ";
			string arquivo = null;
			// Waits until the output names the file and the list is enabled again. '.' stops at a
			// line end, so the capture is the rest of that line. The output text serves as the
			// failure message.
			Assert.True(Suporte.Espera(() =>
			{
				Match m = Regex.Match(Suporte.NaInterface(f, () => f.textoSaida.Text), Regex.Escape(aviso) + "(.*)");
				arquivo = m.Success ? m.Groups[1].Value : null;
				return arquivo != null && Suporte.NaInterface(f, () => f.comboBoxResultados.Enabled);
			}), Suporte.NaInterface(f, () => f.textoSaida.Text));
			// Clearing the output keeps the next call from matching this warning.
			Suporte.NaInterface(f, () => f.textoSaida.Clear());
			return arquivo;
		}

		// Sem pasta de ensaio os relatórios da memória vão para a pasta do executável (aqui, a do executor de
		// testes): cada arquivo é conferido e apagado.
		static byte[] LeEApaga(string arquivo)
		{
			Assert.True(File.Exists(arquivo), arquivo);
			byte[] b = File.ReadAllBytes(arquivo);
			File.Delete(arquivo);
			return b;
		}

		[Fact]
		public void ResultadoEscolhidoNaMemoriaEGravadoComoAsOpcoesEscolhem()
		{
			Form1 f = Abre(Config("ensaios/exemplo_HGI7000.ens"));
			try
			{
				// Index 1 is the second record, lot LOTE-0002-B; its fourth leakage reading of 354
				// uA fails above IMAX.
				string txt = System.Text.Encoding.UTF8.GetString(LeEApaga(EscolheResultado(f, 1, () => f.radioButtonEEPROMTXT.Checked = true)));
				Assert.Contains("Identificação do equipamento sob teste: LOTE-0002-B", txt);
				Assert.Contains("Medida4: 354 uA CA REPROVADO acima IMAX", txt);
				Assert.Contains("Resultado final: REPROVADO", txt);
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.richTextBoxResultados.Text).Contains("Medida4: 354 uA CA REPROVADO acima IMAX")));

				Assert.True(Directory.Exists("resultados"), "resultados/ vem com o projeto");
				// The single-file option names resultados/resultados.txt. The empty action leaves
				// that option checked, so record 1 goes into the same file after record 0, as the
				// order check below confirms.
				Assert.Equal("resultados/resultados.txt", EscolheResultado(f, 0, () => f.radioButtonEEPROMTXTUnico.Checked = true));
				EscolheResultado(f, 1, () => { });
				string unico = File.ReadAllText("resultados/resultados.txt");
				Assert.True(unico.IndexOf("LOTE-0001-A") >= 0 && unico.IndexOf("LOTE-0001-A") < unico.IndexOf("LOTE-0002-B"), unico);

				// A PDF begins with the %PDF signature; an xlsx is a ZIP archive, so it begins
				// with PK.
				Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(LeEApaga(EscolheResultado(f, 0, () => f.radioButtonEEPROMPDF.Checked = true)), 0, 4));

				// The Excel option is given rsc/modelo.xlsx as its template.
				string xlsx = EscolheResultado(f, 0, () => { f.radioButtonEEPROMExcel.Checked = true; f.textBoxEEPROMModeloExcel.Text = "rsc/modelo.xlsx"; });
				Assert.EndsWith(".xlsx", xlsx);
				Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(LeEApaga(xlsx), 0, 2));
			}
			finally { Suporte.Fecha(f); }
		}

		// Um registro de cada leiaute lido pela Comunicacao no Resultado, e seus relatórios TXT e PDF. O veredito
		// geral da fuga do HGI7000 é o que o PDF imprime; o ano do LGI2000 vem sem o 2000 no registro.
		[Theory]
		[InlineData("h", "120", 1, 8, 59, "LOTE-0002-B", "2024-10-13 09:12:40", "354 uA CA REPROVADO acima IMAX")]
		[InlineData("h", "110", 1, 8, 59, "LOTE-0002-B", "2024-10-13 09:12:40", "354 uA CA REPROVADO acima IMAX")]
		[InlineData("3", "120", 1, 2, 59, "HG-0002", "2024-10-15 16:45:30", "10A 130mR REPROVADO acima RMAX")]
		[InlineData("i", "120", 0, 3, 59, "LGI-0001", "2024-10-16 11:20:00", "Medida1: 200mA 85mR APROVADO")]
		[InlineData("i", "003", 1, 3, 60, "LGI-0002", "2024-10-17 15:00:10", "120 uA REPROVADO acima IMAX")]
		public void RegistroDeCadaLeiauteLidoPelaComunicacao(string letra, string firmware, int pos, int partes, int tamanho, string id, string data, string leitura)
		{
			// The tester model and firmware change per case, while rsc/config still names the
			// HGI7000 sequence; only the memory records are under test.
			Form1 f = Abre(Config("ensaios/exemplo_HGI7000.ens"), letra, firmware);
			try
			{
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.comboBoxResultados.Items.Count == 2)));
				// Parts times size covers each layout. Firmware 120 is above 116: 472 bytes, 8
				// parts of 59. Firmware 110: 468 bytes, still 8 parts, since 7 cover only 413.
				// HG371: 2 parts of 59. LGI2000: 3 of 59, or 3 of 60 with firmware 003, which is 3
				// or less.
				byte[] buffer = new byte[partes * tamanho];
				for (int parte = 0; parte < partes; parte++)
					Assert.Equal(3, f.comunicacao.solicitaResultadoEEPROM(pos, parte, ref buffer));
				Resultado r = new Resultado(f, buffer);

				Assert.Equal(id, r.id.Trim());
				// InvariantCulture keeps the date format independent of the machine's culture.
				Assert.Equal(data, r.data.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
				// The LC check runs only for the HGI7000 cases, both memory layouts.
				if (letra == "h") Assert.Equal(1, r.resultadoLC.medidas[0].resultado);

				string txt = Path.GetFullPath("memoria.txt");
				// gravaResultadoTXT must return the full path it was given.
				Assert.Equal(txt, new ResultadoTXT(f, r).gravaResultadoTXT(true, txt));
				Assert.Contains(leitura, File.ReadAllText(txt));
				Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(LeEApaga(new ResultadoPDF(f, r).gravaResultadoPDF()), 0, 4));
			}
			finally
			{
				Suporte.Fecha(f);
				// The variable is process-wide; clearing it restores the default 120 for any later
				// USBLib.
				Environment.SetEnvironmentVariable("TESTADOR_FIRMWARE", null);
			}
		}
	}
}

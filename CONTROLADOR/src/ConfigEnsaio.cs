/*
 * Describes one test file and loads it from XML. carregaArquivo builds a ConfigEnsaio, reads the
 * general data, then for each test kind (HP, GB, LC, IR, TF) reads a block only when the tester
 * code allows it, filling a per-kind config with an array of measurements. Each measurement takes
 * the four shared fields through ConfigMedida.extraiXML, then tester-specific fields, and is
 * stored at the slot named by its numero element. Kinds not read keep order 0 and an empty array.
 * The Testador constants are the codes compared against geral/testador.
 */
using System.Xml;

namespace CONTROLADOR
{
    public class ConfigEnsaio
    {
		/// <summary>
		/// Code read from geral/testador and compared with the Testador constants; it decides which
		/// blocks are read and which element names are used.
		/// </summary>
		public byte testador;
		/// <summary>
		/// Position of each test in the run; 0 means the test is absent, and carregaBloco sets it.
		/// </summary>
		public byte ordemHP = 0;
		public byte ordemGB = 0;
		public byte ordemLC = 0;
		public byte ordemIR = 0;
		public byte ordemTF = 0;
		public ConfigHP configHP;
		public ConfigGB configGB;
		public ConfigLC configLC;
		public ConfigIR configIR;
		public ConfigTF configTF;
		public GravacaoResultados gravacaoResultados;
		public string arquivo;
        public string tipo;
		public Impressora  impressora;
		public int tipoEquipamentos;
		public bool opcaoRefazerReprovadas;
		public bool opcaoAbrirIDAuto;
		public string equipSobTestePA;
		public string equipSobTesteClasseProt;
		public string equipSobTesteRede;

		/// <summary>
		/// Only gravacaoResultados is created here; the per-kind configs stay null until
		/// carregaArquivo creates them.
		/// </summary>
		public ConfigEnsaio()
		{
			gravacaoResultados = new GravacaoResultados();
		}

		#region Carrega arquivo de ensaio
		///<summary>Lê um arquivo .ens como o editor o grava. Os blocos de cada ensaio são lidos conforme o testador
		///(os mesmos nomes de elemento têm campos diferentes em cada um). Lança exceção se o arquivo não puder ser lido.</summary>
		public static ConfigEnsaio carregaArquivo(string arquivo)
		{
			ConfigEnsaio e = new ConfigEnsaio();
			XmlDocument doc = new XmlDocument();
			// Load throws on a missing or malformed file, and the testador read below throws when
			// that element is absent, since the null node has no InnerText.
			doc.Load(arquivo);
			e.arquivo = arquivo;

			//Dados gerais
			e.testador = System.Convert.ToByte(doc.SelectNodes("/configEnsaio/geral/testador")[0].InnerText);
			// hgiIR matters only for HGI7000 and HP7100, where it gates the IR block.
			bool hgiIR = Utils.XMLextraiBool(doc, "/configEnsaio/geral/hgiIR", 0, false);
			e.opcaoRefazerReprovadas = Utils.XMLextraiBool(doc, "/configEnsaio/geral/refazReprovadas", 0, false);
			e.opcaoAbrirIDAuto = Utils.XMLextraiBool(doc, "/configEnsaio/geral/abrirIDAuto", 0, false);
			e.tipo = Utils.XMLextraiString(doc, "/configEnsaio/geral/modelo", 0, "");
			e.gravacaoResultados.referencia = Utils.XMLextraiString(doc, "/configEnsaio/geral/referencia", 0, "");
			// These three fall back to the text "0", not to an empty string.
			e.equipSobTestePA = Utils.XMLextraiString(doc, "/configEnsaio/geral/tipoPA", 0, "0");
			e.equipSobTesteClasseProt = Utils.XMLextraiString(doc, "/configEnsaio/geral/ClasseProt", 0, "0");
			e.equipSobTesteRede = Utils.XMLextraiString(doc, "/configEnsaio/geral/Rede", 0, "0");

			//Ensaios: os ausentes ficam com ordem 0 e nenhuma medida
			e.configHP = new ConfigHP();
			e.configGB = new ConfigGB();
			e.configLC = new ConfigLC();
			e.configIR = new ConfigIR();
			e.configTF = new ConfigTF();
			// Zero-length arrays so a kind not read below still has an empty medidas and
			// num_medidas 0.
			e.configHP.medidas = new ConfigMedidaHP[0];
			e.configGB.medidas = new ConfigMedidaGB[0];
			e.configLC.medidas = new ConfigMedidaLC[0];
			e.configIR.medidas = new ConfigMedidaIR[0];
			e.configTF.medidas = new ConfigMedidaTF[0];
			// Both HG371 codes share the HP and GB layout; only HG371TF371 also reads the TF
			// block.
			bool hg371 = (e.testador == Testador.HG371 || e.testador == Testador.HG371TF371);

			// HP block: read for HGI7000, HP7100, HG371 and HG371TF371.
			if (e.testador == Testador.HGI7000 || e.testador == Testador.HP7100 || hg371)
			{
				string no = "/configEnsaio/ensaioHP/medidaHP";
				// Gets the quant value, or 0 without reading quant when ordem is 0, in which case
				// the loop below does nothing.
				e.configHP.num_medidas = carregaBloco(doc, "/configEnsaio/ensaioHP", ref e.ordemHP);
				e.configHP.medidas = new ConfigMedidaHP[e.configHP.num_medidas];
				for (int j = 0; j < e.configHP.num_medidas; j++)
				{
					ConfigMedidaHP m = new ConfigMedidaHP();
					m.extraiXML(doc, no, j);
					// The (int) casts truncate, so a value read as 2.9 becomes 2; iMax and iMin
					// keep their fraction.
					m.tempo = (int)Utils.XMLextraiDouble(doc, no + "/tempo", j, 0);
					m.iMax = Utils.XMLextraiDouble(doc, no + "/corrente", j, 0);
					m.iMin = Utils.XMLextraiDouble(doc, no + "/correnteMin", j, 0);
					// HG371 codes read only a minimum and maximum voltage; the other testers read
					// the voltage, ramp, timing and frequency fields and leave vMin and vMax at 0.
					if (hg371)
					{
						m.vMin = (int)Utils.XMLextraiDouble(doc, no + "/tensaoMinima", j, 0);
						m.vMax = (int)Utils.XMLextraiDouble(doc, no + "/tensaoMaxima", j, 0);
					}
					else
					{
						m.v = (int)Utils.XMLextraiDouble(doc, no + "/tensao", j, 0);
						m.vI = (int)Utils.XMLextraiDouble(doc, no + "/tensaoInicial", j, 0);
						m.vF = (int)Utils.XMLextraiDouble(doc, no + "/tensaoFinal", j, 0);
						m.tempoS = (int)Utils.XMLextraiDouble(doc, no + "/tempoS", j, 0);
						m.tempoD = (int)Utils.XMLextraiDouble(doc, no + "/tempoD", j, 0);
						m.freq = (int)Utils.XMLextraiDouble(doc, no + "/freq", j, 0);
					}
					// Stored by numero, not by j, so measurements may appear in any order; with
					// quant 2 and numero values 1 then 0, the second element lands in slot 0. A
					// numero outside 0..quant-1 throws, and a repeated one overwrites and leaves
					// another slot null.
					e.configHP.medidas[numeroMedida(doc, no, j)] = m;
				}
			}

			// GB block: HGI7000, GBT7200, both HG371 codes and LGI2000.
			if (e.testador == Testador.HGI7000 || e.testador == Testador.GBT7200 || hg371 || e.testador == Testador.LGI2000)
			{
				string no = "/configEnsaio/ensaioGB/medidaGB";
				e.configGB.num_medidas = carregaBloco(doc, "/configEnsaio/ensaioGB", ref e.ordemGB);
				e.configGB.medidas = new ConfigMedidaGB[e.configGB.num_medidas];
				for (int j = 0; j < e.configGB.num_medidas; j++)
				{
					ConfigMedidaGB m = new ConfigMedidaGB();
					m.extraiXML(doc, no, j);
					m.tempo = (int)Utils.XMLextraiDouble(doc, no + "/tempo", j, 0);
					// LGI2000 uses elements r_max/r_min and reads no current or frequency; the
					// others use rMax/rMin plus corrente and freq.
					if (e.testador == Testador.LGI2000)
					{
						m.r_max = (int)Utils.XMLextraiDouble(doc, no + "/r_max", j, 0);
						m.r_min = (int)Utils.XMLextraiDouble(doc, no + "/r_min", j, 0);
					}
					else
					{
						m.i = Utils.XMLextraiDouble(doc, no + "/corrente", j, 0);
						m.r_max = (int)Utils.XMLextraiDouble(doc, no + "/rMax", j, 0);
						m.r_min = (int)Utils.XMLextraiDouble(doc, no + "/rMin", j, 0);
						m.freq = (int)Utils.XMLextraiDouble(doc, no + "/freq", j, 0);
					}
					e.configGB.medidas[numeroMedida(doc, no, j)] = m;
				}
			}

			// LC block: HGI7000, LCT7300 and LGI2000.
			if (e.testador == Testador.HGI7000 || e.testador == Testador.LCT7300 || e.testador == Testador.LGI2000)
			{
				string no = "/configEnsaio/ensaioLC/medidaLC";
				e.configLC.num_medidas = carregaBloco(doc, "/configEnsaio/ensaioLC", ref e.ordemLC);
				e.configLC.medidas = new ConfigMedidaLC[e.configLC.num_medidas];
				// Supply limits are read once per block, only for testers other than LGI2000 and
				// only when the test is present.
				if (e.testador != Testador.LGI2000 && e.ordemLC != 0)
				{
					e.configLC.valimMax = (int)Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioLC/alimMax", 0, 0);
					e.configLC.valimMin = (int)Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioLC/alimMin", 0, 0);
				}
				for (int j = 0; j < e.configLC.num_medidas; j++)
				{
					ConfigMedidaLC m = new ConfigMedidaLC();
					m.extraiXML(doc, no, j);
					m.tempo1 = (int)Utils.XMLextraiDouble(doc, no + "/tempo1", j, 0);
					m.tempo2 = (int)Utils.XMLextraiDouble(doc, no + "/tempo2", j, 0);
					// LGI2000 reads method, location and current limits; the others read the
					// switch flags, DMT selections and CA/CC limits, converted from double to
					// decimal.
					if (e.testador == Testador.LGI2000)
					{
						m.metodo = (int)Utils.XMLextraiDouble(doc, no + "/metodo", j, 0);
						m.local = (int)Utils.XMLextraiDouble(doc, no + "/local", j, 0);
						m.i_max = (int)Utils.XMLextraiDouble(doc, no + "/i_max", j, 0);
						m.i_min = (int)Utils.XMLextraiDouble(doc, no + "/i_min", j, 0);
					}
					else
					{
						m.S1 = Utils.XMLextraiBool(doc, no + "/s1", j, false);
						m.S5 = Utils.XMLextraiBool(doc, no + "/s5", j, false);
						m.S7 = Utils.XMLextraiBool(doc, no + "/s7", j, false);
						m.S9 = Utils.XMLextraiBool(doc, no + "/s9", j, false);
						m.S10 = Utils.XMLextraiBool(doc, no + "/s10", j, false);
						m.S12 = Utils.XMLextraiBool(doc, no + "/s12", j, false);
						m.S13 = Utils.XMLextraiBool(doc, no + "/s13", j, false);
						m.DMT1 = (int)Utils.XMLextraiDouble(doc, no + "/dmt1", j, 0);
						m.DMT2 = (int)Utils.XMLextraiDouble(doc, no + "/dmt2", j, 0);
						m.CAmax = (decimal)Utils.XMLextraiDouble(doc, no + "/caMax", j, 0);
						m.CCmax = (decimal)Utils.XMLextraiDouble(doc, no + "/ccMax", j, 0);
						m.CAmin = (decimal)Utils.XMLextraiDouble(doc, no + "/caMin", j, 0);
						m.CCmin = (decimal)Utils.XMLextraiDouble(doc, no + "/ccMin", j, 0);
						m.SF1 = Utils.XMLextraiBool(doc, no + "/sf1", j, false);
						m.SF2 = Utils.XMLextraiBool(doc, no + "/sf2", j, false);
						m.SF3 = Utils.XMLextraiBool(doc, no + "/sf3", j, false);
					}
					e.configLC.medidas[numeroMedida(doc, no, j)] = m;
				}
			}

			//No HGI7000 e no HP7100 o bloco IR só existe com o módulo IR
			if (((e.testador == Testador.HGI7000 || e.testador == Testador.HP7100) && hgiIR) || e.testador == Testador.LGI2000)
			{
				// LGI2000 always reads this block; testers other than HGI7000, HP7100 and LGI2000
				// never do, leaving ordemIR 0.
				string no = "/configEnsaio/ensaioIR/medidaIR";
				e.configIR.num_medidas = carregaBloco(doc, "/configEnsaio/ensaioIR", ref e.ordemIR);
				e.configIR.medidas = new ConfigMedidaIR[e.configIR.num_medidas];
				for (int j = 0; j < e.configIR.num_medidas; j++)
				{
					ConfigMedidaIR m = new ConfigMedidaIR();
					m.extraiXML(doc, no, j);
					m.tempo = (int)Utils.XMLextraiDouble(doc, no + "/tempo", j, 0);
					// Resistance limits are read as unsigned integers.
					m.r_max = Utils.XMLextraiUInt(doc, no + "/r_max", j, 0);
					m.r_min = Utils.XMLextraiUInt(doc, no + "/r_min", j, 0);
					// LGI2000 fills tipo and leaves tensao 0; the others fill tensao and leave
					// tipo 0.
					if (e.testador == Testador.LGI2000) m.tipo = (int)Utils.XMLextraiDouble(doc, no + "/tipo", j, 0);
					else m.tensao = (int)Utils.XMLextraiDouble(doc, no + "/tensao", j, 0);
					e.configIR.medidas[numeroMedida(doc, no, j)] = m;
				}
			}

			// TF block: only HG371TF371 and LGI2000.
			if (e.testador == Testador.HG371TF371 || e.testador == Testador.LGI2000)
			{
				string no = "/configEnsaio/ensaioTF/medidaTF";
				e.configTF.num_medidas = carregaBloco(doc, "/configEnsaio/ensaioTF", ref e.ordemTF);
				e.configTF.medidas = new ConfigMedidaTF[e.configTF.num_medidas];
				// formaControle keeps its default 0 for HG371TF371 and for an absent TF test.
				if (e.testador == Testador.LGI2000 && e.ordemTF != 0)
					e.configTF.formaControle = (int)Utils.XMLextraiDouble(doc, "/configEnsaio/ensaioTF/formaControle", 0, 0);
				for (int j = 0; j < e.configTF.num_medidas; j++)
				{
					ConfigMedidaTF m = new ConfigMedidaTF();
					m.extraiXML(doc, no, j);
					m.tempo = (int)Utils.XMLextraiDouble(doc, no + "/tempo", j, 0);
					// The two testers map different element names onto shared fields: for
					// HG371TF371, vlim fills limite_v and ilim fills limite_pi, p_max/p_min stay 0
					// and the pap, pat and fp ranges are read; LGI2000 leaves those ranges at 0.
					if (e.testador == Testador.LGI2000)
					{
						m.v_max = Utils.XMLextraiDouble(doc, no + "/v_max", j, 0);
						m.v_min = Utils.XMLextraiDouble(doc, no + "/v_min", j, 0);
						m.i_max = Utils.XMLextraiDouble(doc, no + "/i_max", j, 0);
						m.i_min = Utils.XMLextraiDouble(doc, no + "/i_min", j, 0);
						m.p_max = (int)Utils.XMLextraiDouble(doc, no + "/p_max", j, 0);
						m.p_min = (int)Utils.XMLextraiDouble(doc, no + "/p_min", j, 0);
						m.limite_pi = Utils.XMLextraiDouble(doc, no + "/limite_pi", j, 0);
						m.limite_v = (int)Utils.XMLextraiDouble(doc, no + "/limite_v", j, 0);
					}
					else
					{
						m.tomada = (int)Utils.XMLextraiDouble(doc, no + "/tomada", j, 0);
						m.limite_v = (int)Utils.XMLextraiDouble(doc, no + "/vlim", j, 0);
						m.limite_pi = Utils.XMLextraiDouble(doc, no + "/ilim", j, 0);
						m.v_min = Utils.XMLextraiDouble(doc, no + "/vmin", j, 0);
						m.v_max = Utils.XMLextraiDouble(doc, no + "/vmax", j, 0);
						m.i_min = Utils.XMLextraiDouble(doc, no + "/imin", j, 0);
						m.i_max = Utils.XMLextraiDouble(doc, no + "/imax", j, 0);
						m.pap_min = (int)Utils.XMLextraiDouble(doc, no + "/papmin", j, 0);
						m.pap_max = (int)Utils.XMLextraiDouble(doc, no + "/papmax", j, 0);
						m.pat_min = (int)Utils.XMLextraiDouble(doc, no + "/patmin", j, 0);
						m.pat_max = (int)Utils.XMLextraiDouble(doc, no + "/patmax", j, 0);
						m.fp_min = Utils.XMLextraiDouble(doc, no + "/fpmin", j, 0);
						m.fp_max = Utils.XMLextraiDouble(doc, no + "/fpmax", j, 0);
					}
					e.configTF.medidas[numeroMedida(doc, no, j)] = m;
				}
			}

			//Gravação dos resultados
			string r = "/configEnsaio/resultados";
			// opcaoGravacao falls back to 1 when absent; the remaining result options fall back to
			// empty text or false.
			e.gravacaoResultados.opcaoGravacao = Utils.XMLextraiInt(doc, r + "/opcaoGravacao", 0, 1);
			e.gravacaoResultados.arquivoResultados = Utils.XMLextraiString(doc, r + "/arquivoResultados", 0, "");
			e.gravacaoResultados.diretorioResultados = Utils.XMLextraiString(doc, r + "/diretorioResultados", 0, "");
			e.gravacaoResultados.modeloExcel = Utils.XMLextraiString(doc, r + "/arquivoModeloExcel", 0, "");
			e.gravacaoResultados.PDFmostraConfig = Utils.XMLextraiBool(doc, r + "/pdfMostraConfig", 0, false);
			e.gravacaoResultados.PDFmostraInstru = Utils.XMLextraiBool(doc, r + "/pdfMostraInstru", 0, false);
			e.gravacaoResultados.PDFmostraResponsavel = Utils.XMLextraiBool(doc, r + "/pdfMostraResponsavel", 0, false);
			e.gravacaoResultados.PDFImprime = Utils.XMLextraiBool(doc, r + "/pdfImprime", 0, false);
			e.gravacaoResultados.excelAbre = Utils.XMLextraiBool(doc, r + "/excelAbre", 0, false);
			e.gravacaoResultados.excelPDF = Utils.XMLextraiBool(doc, r + "/excelPDF", 0, false);
			e.gravacaoResultados.excelImpressora = Utils.XMLextraiString(doc, r + "/excelImpressora", 0, "");
			e.gravacaoResultados.tipoNome = Utils.XMLextraiBool(doc, r + "/tipoNome", 0, false);
			e.gravacaoResultados.dataHoraNome = Utils.XMLextraiBool(doc, r + "/dataHoraNome", 0, false);
			return e;
		}

		//Ordem do ensaio e quantidade de medidas (só gravada quando a ordem não é 0)
		private static int carregaBloco(XmlDocument doc, string bloco, ref byte ordem)
		{
			// A missing or zero ordem marks the test absent. When nonzero, quant must exist: a
			// missing element throws NullReferenceException and non-numeric text throws
			// FormatException, aborting the whole load.
			ordem = Utils.XMLextraiByte(doc, bloco + "/ordem", 0, 0);
			if (ordem == 0) return 0;
			return System.Convert.ToInt16(doc.SelectNodes(bloco + "/quant")[0].InnerText);
		}

		//Posição da medida na sequência (elemento numero)
		private static int numeroMedida(XmlDocument doc, string no, int j)
		{
			// Takes the j-th numero across all measurements of the block, so every measurement
			// needs one for j to line up; a missing one throws.
			return System.Convert.ToInt32(doc.SelectNodes(no + "/numero")[j].InnerText);
		}
		#endregion
	}

	/// <summary>
	/// Per-kind holder; after carregaArquivo, num_medidas equals medidas.Length.
	/// </summary>
	public class ConfigHP
	{
		public int num_medidas;
		public ConfigMedidaHP[] medidas;        
        public ConfigHP() { }        
	}
	public class ConfigGB
	{
		public int num_medidas;
		public ConfigMedidaGB[] medidas;
		public ConfigGB() { }
	}
	public class ConfigIR
	{
		public int num_medidas;
		public ConfigMedidaIR[] medidas;
		public ConfigIR() { }
	}
	public class ConfigLC
	{
		public int num_medidas;
        /// <summary>
        /// Read only for testers other than LGI2000 with the LC test present; 0 otherwise.
        /// </summary>
        public int valimMax;
		public int valimMin;
        public bool temModTrif;
		public ConfigMedidaLC[] medidas;
		public ConfigLC() { }
	}
	public class ConfigTF
	{
		public int num_medidas;
		public ConfigMedidaTF[] medidas;
		/// <summary>
		/// Stays 0 unless an LGI2000 file with the TF test present sets it.
		/// </summary>
		public int formaControle = 0;
		public ConfigTF() { }
	}

	public partial class ConfigMedida
	{
		public bool inicio;
		public string instrucao;
		public string imagem;
		public string observacao;

		/// <summary>
		/// index picks the index-th match of each child path, the same j used by the loops in
		/// carregaArquivo; absent elements give false or empty text.
		/// </summary>
		public void extraiXML(XmlDocument doc, string node, int index)
		{
			inicio = Utils.XMLextraiBool(doc, node + "/inicioAuto", index, false);
			instrucao = Utils.XMLextraiString(doc, node + "/instrucao", index, "");
			imagem = Utils.XMLextraiString(doc, node + "/imagem", index, "");
			observacao = Utils.XMLextraiString(doc, node + "/observacao", index, "");
		}

		// Writes all four even when empty: the readers take the index-th match across all measurements
		public void preencheXML(XmlWriter writer)
		{
			writer.WriteElementString("inicioAuto", inicio.ToString());
			writer.WriteElementString("instrucao", instrucao);
			writer.WriteElementString("imagem", imagem);
			writer.WriteElementString("observacao", observacao);
		}

		public ConfigMedida()
		{
	    
		}
	}

	/// <summary>
	/// IR measurement: tipo is filled only for LGI2000, tensao only for the other testers.
	/// </summary>
	public class ConfigMedidaIR : ConfigMedida
	{
		public int tipo;
		public int tempo;
		public uint r_max;
        public uint r_min;        
		public int tensao;

		public ConfigMedidaIR() { }
	}

	/// <summary>
	/// HP measurement: vMin and vMax are filled only for the HG371 codes, v, vI, vF, tempoS, tempoD
	/// and freq only for the others.
	/// </summary>
	public class ConfigMedidaHP : ConfigMedida
	{
		public int v;        
        public int vI;
		public int vF;
		public int vMin;
		public int vMax;
        public double iMin;
		public double iMax;
		public int freq;
		public int tempo;
		public int tempoS;
		public int tempoD;
		public ConfigMedidaHP() { }
	}

	/// <summary>
	/// GB measurement: i and freq stay 0 for LGI2000.
	/// </summary>
	public class ConfigMedidaGB : ConfigMedida
	{
        public double i;
		public int r_max;
		public int r_min;
		public int freq;
		public int tempo;
        public ConfigMedidaGB() { }
	}

	/// <summary>
	/// LC measurement: the S, DMT, CA/CC and SF fields are filled for testers other than LGI2000,
	/// metodo, local, i_max and i_min for LGI2000, tempo1 and tempo2 for both.
	/// </summary>
	public class ConfigMedidaLC : ConfigMedida
	{
		//Opções de Leritura para ensaios
		public bool S1;
		public bool S5;
		public bool S7;
		public bool S9;
		public bool S10;
		public bool S12;
		public bool S13;
		// IOS
		public int DMT1;
		public int DMT2;
		public decimal CAmax, CCmax;
        public decimal CAmin, CCmin;
		// Config
		public bool SF1;
		public bool SF2;
		public bool SF3;
		public int metodo;
		public int local;
		public int i_max;
		public int i_min;
		public int tempo1;
		public int tempo2;

		public ConfigMedidaLC() { }
	}

	/// <summary>
	/// Fixed label tables, every entry four characters long; an index into strDMT1 must be 0 to 2
	/// and into strDMT2 0 or 1.
	/// </summary>
	static class DMTnomes
	{
		public static readonly string[] strDMT1 = { "T1  ", "Bdm1", "V110" };
		public static readonly string[] strDMT2 = { "T2  ", "Bdm2" };
	}

	/// <summary>
	/// TF measurement: v, i and limite fields are shared, p_max/p_min are filled for LGI2000,
	/// tomada and the pap, pat and fp ranges for HG371TF371.
	/// </summary>
	public class ConfigMedidaTF : ConfigMedida
	{
		public int tempo;

		public double v_max;
		public double v_min;
		public double i_max;
		public double i_min;
		public int p_max;
		public int p_min;

		public int limite_v;
		public double limite_pi;

		public int tomada;

		public int pap_min;
		public int pap_max;
		public int pat_min;
		public int pat_max;
		public double fp_min;
		public double fp_max;

        public ConfigMedidaTF() { }
    }

	/// <summary>
	/// Result output options read from /configEnsaio/resultados, plus referencia from the geral
	/// section.
	/// </summary>
	public class GravacaoResultados
	{
		public string arquivoResultados;
		public string diretorioResultados;
		public string modeloExcel;
		public int opcaoGravacao;
		public string referencia;

		public bool PDFmostraConfig;
		public bool PDFmostraInstru;
        public bool PDFmostraResponsavel;
        public bool PDFImprime;

		public bool excelAbre;
		public bool excelPDF;
		public string excelImpressora;

		public bool tipoNome;
		public bool dataHoraNome;

		public GravacaoResultados() { }
	}

    /// <summary>
    /// Codes compared with geral/testador; QUALQUER matches none of the block conditions in
    /// carregaArquivo, so such a file loads with every test absent.
    /// </summary>
    public static class Testador
    {
	    public const byte LGI2000 = 105;
	    public const byte HGI7000 = 104;
	    public const byte HP7100 = 112;
	    public const byte GBT7200 = 103;
	    public const byte LCT7300 = 108;
	    public const byte HG371 = 51;
	    public const byte HG371TF371 = 116;
	    public const byte QUALQUER = 113;

        /// <summary>
        /// QUALQUER and any unknown code give an empty string.
        /// </summary>
        public static string NomeTestador(byte testador)
        {
            if (testador == LGI2000) return "LGI2000";
            else if (testador == HGI7000) return "HGI7000";
            else if (testador == HP7100) return "HP7100";
            else if (testador == GBT7200) return "GBT7200";
            else if (testador == LCT7300) return "LCT7300";
            else if (testador == HG371) return "HG371";
            else if (testador == HG371TF371) return "HG371+TF371";
            else return "";
        }
    }
}

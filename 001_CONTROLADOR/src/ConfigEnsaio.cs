using System.Xml;

namespace CONTROLADOR
{
    public class ConfigEnsaio
    {
		public byte testador;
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

		public ConfigEnsaio()
		{
			gravacaoResultados = new GravacaoResultados();
		}
	}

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
		public int formaControle = 0;
		public ConfigTF() { }
	}

	public class ConfigMedida
	{
		public bool inicio;
		public string instrucao;
		public string imagem;
		public string observacao;

		public void extraiXML(XmlDocument doc, string node, int index)
		{
			inicio = Utils.XMLextraiBool(doc, node + "/inicioAuto", index, false);
			instrucao = Utils.XMLextraiString(doc, node + "/instrucao", index, "");
			imagem = Utils.XMLextraiString(doc, node + "/imagem", index, "");
			observacao = Utils.XMLextraiString(doc, node + "/observacao", index, "");
		}

		public ConfigMedida()
		{
	    
		}
	}

	public class ConfigMedidaIR : ConfigMedida
	{
		public int tipo;
		public int tempo;
		public uint r_max;
        public uint r_min;        
		public int tensao;

		public ConfigMedidaIR() { }
	}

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

	public class ConfigMedidaGB : ConfigMedida
	{
        public double i;
		public int r_max;
		public int r_min;
		public int freq;
		public int tempo;
        public ConfigMedidaGB() { }
	}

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

	static class DMTnomes
	{
		public static readonly string[] strDMT1 = { "T1  ", "Bdm1", "V110" };
		public static readonly string[] strDMT2 = { "T2  ", "Bdm2" };
	}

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

/*
 * Holds what each test type returns after running. Every Resultado* container pairs an overall
 * pass flag with an array of per-measurement records, and each record carries an int result code.
 * The static *Resultado classes list the message text for each code position. Only the constructor
 * that takes a count fills the array; the parameterless one leaves medidas null and quantMedidas
 * at zero.
 */
namespace CONTROLADOR
{
	// -----------------------------------------------------
	// Resultados de cada tipo de teste e de suas medidas
	// -----------------------------------------------------
	[System.Serializable]
	public class ResultadoHP
	{
		public int quantMedidas;
		public ResultadoMedidaHP[] medidas;
		public bool resultado;
		/// <summary>
		/// Leaves medidas null and quantMedidas zero. Callers must assign both before reading the
		/// array.
		/// </summary>
		public ResultadoHP() { }
		/// <summary>
		/// For n = 3, medidas gets three new records with every field zero, and quantMedidas = 3.
		/// quantMedidas is a separate copy of n, so replacing medidas later does not update it. A
		/// negative n makes the array creation throw OverflowException.
		/// </summary>
		public ResultadoHP(int n)
		{
			quantMedidas = n;
			medidas = new ResultadoMedidaHP[n];
			for (int i = 0; i < n; i++) medidas[i] = new ResultadoMedidaHP();
		}
	}

	[System.Serializable]
	public class ResultadoMedidaHP
	{
		public int v;
		public double i;
		public int resultado;
	}

	[System.Serializable]
	public class ResultadoGB
	{
		public int quantMedidas;
		public ResultadoMedidaGB[] medidas;
		public bool resultado;
		public ResultadoGB() { }
		/// <summary>
		/// Same filling pattern as ResultadoHP: one fresh ResultadoMedidaGB per slot, so no slot is
		/// null.
		/// </summary>
		public ResultadoGB(int n)
		{
			quantMedidas = n;
			medidas = new ResultadoMedidaGB[n];
			for (int i = 0; i < n; i++) medidas[i] = new ResultadoMedidaGB();
		}
	}

	[System.Serializable]
	public class ResultadoMedidaGB
	{
		public double i;
		public int r;		// 0xFFFF = SUP
		public int resultado;
	}

	[System.Serializable]
	public class ResultadoIR
	{
		public int quantMedidas;
		public ResultadoMedidaIR[] medidas;
		public bool resultado;
		public ResultadoIR() { }
		public ResultadoIR(int n)
		{
			quantMedidas = n;
			medidas = new ResultadoMedidaIR[n];
			for (int i = 0; i < n; i++) medidas[i] = new ResultadoMedidaIR();
		}
	}

	[System.Serializable]
	public class ResultadoMedidaIR
	{
		public int v;
		public uint r;
		public int resultado;
	}

	[System.Serializable]
	public class ResultadoLC
	{
		public int quantMedidas;
		public ResultadoMedidaLC[] medidas;
		public bool resultado;
		public int vAlim;
		/// <summary>
		/// The field initializers run under both constructors. Phases 2 and 3 therefore start as
		/// 65535 unless a caller sets them, while vAlim starts at 0.
		/// </summary>
		public int vAlimF2 = 65535;	// 65535 = fase inexistente
		public int vAlimF3 = 65535;
		public ResultadoLC() { }
		public ResultadoLC(int n)
		{
			quantMedidas = n;
			medidas = new ResultadoMedidaLC[n];
			for (int i = 0; i < n; i++) medidas[i] = new ResultadoMedidaLC();
		}
	}

	[System.Serializable]
	public class ResultadoMedidaLC
	{
		public int ifuga;
		public int ifugaCA;
		public int ifugaCC;
		public int resultado;
		public int resultadoCA;
		public int resultadoCC;
	}

	[System.Serializable]
	public class ResultadoTF
	{
		public int quantMedidas;
		public ResultadoMedidaTF[] medidas;
		public bool resultado;
		public int formaControle;
		public ResultadoTF() { }
		public ResultadoTF(int n)
		{
			quantMedidas = n;
			medidas = new ResultadoMedidaTF[n];
			for (int i = 0; i < n; i++) medidas[i] = new ResultadoMedidaTF();
		}
	}

	[System.Serializable]
	public class ResultadoMedidaTF
	{
		public double v;
		public double i;
		public double i_p;
		public double fp;
		public int pap;
		public int pat;
		public int resultado;
	}

	// -----------------------------------------------------
	// Textos dos códigos de resultado de cada teste
	// -----------------------------------------------------
	static class HPResultado
	{
		/// <summary>
		/// Position 0 is approval, 1 is above the maximum and 2 is below the minimum. The GB, IR
		/// and LC lists follow the same three-entry order.
		/// </summary>
		public static string[] texto = { "Aprovado", "Reprovado: corrente acima da máxima", "Reprovado: corrente abaixo da mínima" };
	}

	static class GBResultado
	{
		public static string[] texto = { "Aprovado", "Reprovado: resistência acima da máxima", "Reprovado: resistência abaixo da mínima" };
	}

	static class IRResultado
	{
		public static string[] texto = { "Aprovado", "Reprovado: resistência acima da máxima", "Reprovado: resistência abaixo da mínima" };
	}

	static class LCResultado
	{
		public static string[] texto = { "Aprovado", "Reprovado: corrente de fuga acima da máxima", "Reprovado: corrente de fuga abaixo da mínima" };
	}

	static class TFResultado
	{
		/// <summary>
		/// Thirteen entries. After approval at 0, each quantity takes an adjacent pair, odd for
		/// above the maximum and even for below the minimum. For example, 5 is power above the
		/// maximum and 12 is power factor below the minimum.
		/// </summary>
		public static string[] texto = {
			"Aprovado",
			"Reprovado: tensão acima da máxima", "Reprovado: tensão abaixo da mínima",
			"Reprovado: corrente acima da máxima", "Reprovado: corrente abaixo da mínima",
			"Reprovado: potência acima da máxima", "Reprovado: potência abaixo da mínima",
			"Reprovado: potência aparente acima da máxima", "Reprovado: potência aparente abaixo da mínima",
			"Reprovado: potência ativa acima da máxima", "Reprovado: potência ativa abaixo da mínima",
			"Reprovado: fator de potência acima do máximo", "Reprovado: fator de potência abaixo do mínimo" };
	}
}

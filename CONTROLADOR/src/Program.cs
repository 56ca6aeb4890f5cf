using System;
using System.Windows.Forms;
using PdfSharp.Fonts;
using Serilog;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Testes")]

namespace CONTROLADOR
{
	public static class Program
	{
		[STAThread]
		static void Main()
		{
			Inicializa();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
			Log.CloseAndFlush();
		}

		//Log e fontes do PDF: antes de qualquer classe que registre log (Validacao guarda o seu num campo estático)
		public static void Inicializa()
		{
			Log.Logger = new LoggerConfiguration()
				.MinimumLevel.Debug()
				.WriteTo.File("log/controlador.log", rollingInterval: RollingInterval.Day)
				.CreateLogger();
			if (GlobalFontSettings.FontResolver == null)
				GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
		}
	}
}

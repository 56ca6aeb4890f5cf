using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Os testes mudam o diretório atual: nada roda em paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Testes
{
	public static class Suporte
	{
		static readonly string raiz = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

		// Pasta temporária com cópia de rsc/, ensaios/ e cfg/ do programa; vira o diretório atual.
		public static string PastaTemporaria(string programa)
		{
			string pasta = Path.Combine(Path.GetTempPath(), "testes_" + Guid.NewGuid().ToString("N"));
			foreach (string sub in new[] { "rsc", "ensaios", "cfg" })
			{
				string origem = Path.Combine(raiz, programa, sub);
				if (!Directory.Exists(origem)) continue;
				foreach (string arq in Directory.GetFiles(origem, "*", SearchOption.AllDirectories))
				{
					string destino = Path.Combine(pasta, sub, arq.Substring(origem.Length + 1));
					Directory.CreateDirectory(Path.GetDirectoryName(destino));
					File.Copy(arq, destino);
				}
			}
			Directory.CreateDirectory(Path.Combine(pasta, "rsc"));
			// resultados/ só se o programa a traz (vazia), como num checkout novo
			if (Directory.Exists(Path.Combine(raiz, programa, "resultados"))) Directory.CreateDirectory(Path.Combine(pasta, "resultados"));
			Directory.SetCurrentDirectory(pasta);
			return pasta;
		}

		// Cria o formulário numa thread STA própria com seu laço de mensagens.
		public static T AbreFormulario<T>(Func<T> cria) where T : Form
		{
			T form = null;
			Exception erro = null;
			var pronto = new ManualResetEventSlim();
			var t = new Thread(() =>
			{
				try
				{
					form = cria();
					form.Shown += (s, e) => pronto.Set();
					Application.Run(form);
				}
				catch (Exception e) { erro = e; }
				finally { pronto.Set(); }
			});
			t.SetApartmentState(ApartmentState.STA);
			t.IsBackground = true;
			t.Start();
			pronto.Wait(60000);
			if (erro != null) throw new Exception("Falha ao abrir o formulário", erro);
			threads[form] = t;
			return form;
		}

		static readonly System.Collections.Generic.Dictionary<Form, Thread> threads = new System.Collections.Generic.Dictionary<Form, Thread>();

		public static void NaInterface(Control c, Action a) => c.Invoke(a);

		public static R NaInterface<R>(Control c, Func<R> f) => (R)c.Invoke(f);

		public static bool Espera(Func<bool> condicao, int ms = 20000)
		{
			var fim = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < fim)
			{
				if (condicao()) return true;
				Thread.Sleep(50);
			}
			return condicao();
		}

		public static void Fecha(Form f)
		{
			if (f.IsHandleCreated && !f.IsDisposed) f.BeginInvoke((Action)(() => f.Close()));
			if (threads.TryGetValue(f, out Thread t)) { t.Join(20000); threads.Remove(f); }
		}

		// Uma janela aberta e visível que satisfaz `qual`, esperando até ms; null se nenhuma.
		public static Form EsperaAberto(Func<Form, bool> qual, int ms = 20000)
		{
			Form achado = null;
			Espera(() =>
			{
				try { achado = Application.OpenForms.Cast<Form>().FirstOrDefault(x => qual(x) && x.Visible); }
				catch (InvalidOperationException) { }
				return achado != null;
			}, ms);
			return achado;
		}

		// Campo (também privado) de um objeto, por nome.
		public static T Campo<T>(object o, string nome) =>
			(T)o.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

		// Texto de um PDF, pelo pdftotext.
		public static string TextoPDF(string arquivo)
		{
			Process p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + arquivo + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
			string texto = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return texto;
		}
	}
}

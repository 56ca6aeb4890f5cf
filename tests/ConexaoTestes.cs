/*
 * Opens Form1 against the tester set up through environment variables and checks what the
 * connection shows: the model, serial, firmware and stored results when a device answers; a
 * refused setting and a poll with no data; and a disabled Start when no device answers. Each new
 * USBLib reads these variables again, and they are process-wide, so each test clears in finally
 * any variable it sets beyond those Abre resets.
 */
using System;
using System.Linq;
using CONTROLADOR;
using Xunit;

namespace Testes
{
	// Connecting to the tester (the stand-in stubs/USBLib.cs) through Comunicacao, as Form1 joins it when its
	// handle exists. rsc/config names ensaios/exemplo_HGI7000.ens, so a sequence is loaded at start.
	public class ConexaoTestes
	{
		static Form1 Abre(string ausente)
		{
			Suporte.PastaTemporaria("CONTROLADOR");
			Environment.SetEnvironmentVariable("TESTADOR_MODELO", "h");
			// Null firmware gives the default 120, shown as 1.20; TESTADOR_RECUSA is not reset
			// here.
			Environment.SetEnvironmentVariable("TESTADOR_FIRMWARE", null);
			Environment.SetEnvironmentVariable("TESTADOR_AUSENTE", ausente);
			return Suporte.AbreFormulario(() => new Form1());
		}

		[Fact]
		public void ConectaMostraOTestadorEOsResultadosGuardados()
		{
			Form1 f = Abre(null);
			try
			{
				// Firmware 120 is above 116, so the two records come from the HGI7000_472 memory
				// file.
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.comboBoxResultados.Items.Count == 2)));
				string status = Suporte.NaInterface(f, () => f.toolStripStatusLabel1.Text);
				Assert.StartsWith("Porta USB aberta: Dispositivo detectado.", status);
				Assert.Contains("HGI7000", status);
				Assert.Contains(" ID: 1234", status);
				Assert.Contains(" Firmware: 1.20", status);
				Assert.Equal(new[] { "1/2", "2/2" }, Suporte.NaInterface(f, () => f.comboBoxResultados.Items.Cast<object>().Select(x => x.ToString()).ToArray()));
				Assert.True(Suporte.NaInterface(f, () => f.ensaioCarregado && f.btnInicia.Enabled));
			}
			finally { Suporte.Fecha(f); }
		}

		// A setting the tester answers with an error reply is refused; a poll with no data leaves the GB reading
		// as it was.
		[Fact]
		public void ConfiguracaoRecusadaEConsultaSemDados()
		{
			Environment.SetEnvironmentVariable("TESTADOR_RECUSA", "6");
			Form1 f = Abre(null);
			try
			{
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.btnInicia.Enabled)));
				// With code 6, every configuration command is answered 'e' 6, so the HP setting
				// fails and keeps that code. No measurement is then in progress, so the GB poll
				// gets a bare 'a' and returns 1.
				Assert.False(f.comunicacao.enviaMedidaHP(f.ensaio, 0));
				Assert.Equal(6, f.comunicacao.codErroRecebido);
				Resultado r = new Resultado(f, f.ensaio);
				r.resultadoGB.medidas[0].i = 10;
				Assert.Equal(1, f.comunicacao.solicitaRespostaGB(f.ensaio, r, 0, 1));
				Assert.Equal(10, r.resultadoGB.medidas[0].i);
			}
			finally
			{
				Suporte.Fecha(f);
				Environment.SetEnvironmentVariable("TESTADOR_RECUSA", null);
			}
		}

		[Fact]
		public void SemDispositivoStartFicaDesabilitado()
		{
			Form1 f = Abre("1");
			try
			{
				// TESTADOR_AUSENTE leaves dispositivoConectado false, so no stored results are
				// read.
				Assert.True(Suporte.Espera(() => Suporte.NaInterface(f, () => f.toolStripStatusLabel1.Text) == "Porta USB aberta: Dispositivo não detectado."));
				Assert.True(Suporte.NaInterface(f, () => f.ensaioCarregado));
				Assert.False(Suporte.NaInterface(f, () => f.btnInicia.Enabled));
				Assert.Empty(Suporte.NaInterface(f, () => f.comboBoxResultados.Items.Cast<object>().ToArray()));
			}
			finally
			{
				Suporte.Fecha(f);
				Environment.SetEnvironmentVariable("TESTADOR_AUSENTE", null);
			}
		}
	}
}

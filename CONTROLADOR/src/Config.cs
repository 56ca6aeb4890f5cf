/*
 * Loads and saves the program's settings. Carregar reads the XML file rsc/config into controls and
 * members of the Form1 given to the constructor and into five report-data holders. It then reads a
 * permission option and a four-character code from rsc/p. Gravar writes the same values back in
 * the same element layout. Each holder class owns one child element of Configs through a
 * carregaXML/gravaXML pair whose element names must match, or the next load falls back to defaults
 * or keeps old values. Both methods return 1 or 0 based only on the rsc/config step.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Serilog;

namespace CONTROLADOR
{
	public class Config
	{
		/// <summary>
		/// Owning form; Carregar and Gravar read and write its controls and its ensaio, mascara,
		/// inicioRemotoAtivo, opcaoPermissoes and passe members, so it must be fully built before
		/// either is called.
		/// </summary>
		private Form1 pai;
		public DadosTestador dadosTestador;
		public DadosCliente dadosCliente;
		public DadosEmpresa dadosEmpresa;
		public DadosDigitados dadosDigitados;
		public DadosDigitadosFinal dadosDigitadosFinal;
		/// <summary>
		/// Created with the Comunicacao type as source context, so entries written from this class
		/// carry that context.
		/// </summary>
		private Serilog.ILogger log;

		/// <summary>
		/// Creates the holders up front so Gravar can run even when Carregar failed; their string
		/// fields stay null until loaded.
		/// </summary>
		public Config(Form1 _pai)
		{
			pai = _pai;

			dadosTestador = new DadosTestador();
			dadosCliente = new DadosCliente();
			dadosEmpresa = new DadosEmpresa();
			dadosDigitados = new DadosDigitados();
			dadosDigitadosFinal = new DadosDigitadosFinal();
			log = Log.ForContext<Comunicacao>();
		}

		#region Carrega Config XML
		public int Carregar()
		{
		    int ret = 1;
			// Cleared first so that when rsc/config is missing, or holds only one of the two
			// elements, the other file name is empty rather than left over.
			pai.ensaio.arquivo = "";
			pai.mascara.arquivo = "";
		    try
		    {
		        //arquivo de ensaio utilizado
		        XmlDocument doc = new XmlDocument();
		        // The path is relative to the current working directory; any load or parse failure
		        // jumps to the catch with ret set to 0.
		        doc.Load("rsc/config");
		        if (doc.SelectNodes("/Configs/mascara").Count > 0)
		        {
		            // Only the first match is used; Gravar writes either mascara or
		            // arquivo_ensaio, not both, so after a round trip just one of these is
		            // non-empty.
		            pai.mascara.arquivo = doc.SelectNodes("/Configs/mascara")[0].InnerText;
		        }
		        if (doc.SelectNodes("/Configs/arquivo_ensaio").Count > 0)
		        {
		            pai.ensaio.arquivo = doc.SelectNodes("/Configs/arquivo_ensaio")[0].InnerText;
		        }
                // The last argument of each Utils call is the fallback passed to the helper; the
                // EEPROM options below fall back to unchecked and an empty template path.
                pai.inicioRemotoAtivo = Utils.XMLextraiBool(doc, "/Configs/inicio_remoto", 0, false);

                //Métodos de gravacao de resultados
                pai.radioButtonEEPROMPDF.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/PDF", 0, false);
                pai.radioButtonEEPROMTXT.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/TXT", 0, false);
                pai.radioButtonEEPROMTXTUnico.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/TXTUnico", 0, false);
                pai.radioButtonEEPROMExcel.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/Excel", 0, false);
                pai.textBoxEEPROMModeloExcel.Text = Utils.XMLextraiString(doc, "/Configs/EEPROM/ExcelModelo", 0, "");
                pai.checkBoxEEPROMExcelAbre.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/ExcelAbre", 0, false);
                pai.checkBoxEEPROMExcelPDF.Checked = Utils.XMLextraiBool(doc, "/Configs/EEPROM/ExcelPDF", 0, false);

				//Dados do Laudo
		        dadosTestador.carregaXML(doc);
		        // Each holder catches its own exceptions, so a malformed section leaves that
		        // holder partly loaded without changing ret.
		        dadosCliente.carregaXML(doc);
		        dadosEmpresa.carregaXML(doc);
		        dadosDigitados.carregaXML(doc);
				dadosDigitadosFinal.carregaXML(doc);

		    }
		    catch (Exception)
		    {
                // Reached for a missing file or any other failure above; controls already assigned
                // before the failure keep their new values.
                log.Information("Arquivo rsc/config não existente.");
		        ret = 0;
		    }

		    //Carrega informações de Permissões
		    try
		    {
		        // Read independently of rsc/config, so permissions still load when the XML step
		        // failed; line one is the option byte, line two holds four shifted characters.
		        using (StreamReader sr = new StreamReader("rsc/p"))
		        {
		            // A missing first line gives null, which Convert.ToByte turns into 0;
		            // non-numeric or out-of-range text throws and falls to the catch.
		            pai.opcaoPermissoes = Convert.ToByte(sr.ReadLine());
		            char[] senhaChar = new char[4];
		            // ToCharArray replaces the array just allocated; a second line shorter than
		            // four characters throws after some passe entries were already overwritten.
		            senhaChar = sr.ReadLine().ToCharArray();
		            // Each position subtracts its own offset, 23 to 26, reversing the additions in
		            // Gravar; for example a stored 'H' (72) at position 0 gives char 49, '1'.
		            pai.passe[0] = (char)(senhaChar[0] - 23);
		            pai.passe[1] = (char)(senhaChar[1] - 24);
		            pai.passe[2] = (char)(senhaChar[2] - 25);
		            pai.passe[3] = (char)(senhaChar[3] - 26);
		        }
		    }
		    catch (Exception)
		    {
		        // Any read problem, including a missing file, sets the option to 0, which also
		        // stops Gravar from rewriting rsc/p; the return value is not affected.
		        pai.opcaoPermissoes = 0;
		    }
		    return ret;
		}
		#endregion

		#region Gravar Config
		/// <summary>
		/// Replaces rsc/config with the current settings, then rewrites rsc/p when a permission
		/// option is set. Returns 0 only when the XML write fails; a permission write failure shows
		/// a message but still returns 1.
		/// </summary>
		public int Gravar()
		{
		    int ret = 1;
		    //Grava dados de Config
		    try
		    {
		        // XmlWriter.Create overwrites the file; the holders append their own elements, so
		        // Configs must stay open until all of them have written.
		        using (XmlWriter writer = XmlWriter.Create("rsc/config"))
		        {
		            writer.WriteStartDocument();
		            // Inside Configs exactly one of mascara or arquivo_ensaio is written, chosen
		            // by whether a mask is loaded.
		            writer.WriteStartElement("Configs");

					//Salva arquivo de ensaio
					if (pai.mascara.carregada) writer.WriteElementString("mascara", pai.mascara.arquivo);
					else writer.WriteElementString("arquivo_ensaio", pai.ensaio.arquivo);
					// bool.ToString gives "True" or "False", text that Convert.ToBoolean in the
					// holder readers accepts.
					writer.WriteElementString("inicio_remoto", pai.inicioRemotoAtivo.ToString());

                    // Element names here must match the EEPROM paths read in Carregar.
                    writer.WriteStartElement("EEPROM");
                     writer.WriteElementString("PDF", pai.radioButtonEEPROMPDF.Checked.ToString());
            		 writer.WriteElementString("TXT", pai.radioButtonEEPROMTXT.Checked.ToString());
            		 writer.WriteElementString("TXTUnico", pai.radioButtonEEPROMTXTUnico.Checked.ToString());
             		 writer.WriteElementString("Excel", pai.radioButtonEEPROMExcel.Checked.ToString());
            		 writer.WriteElementString("ExcelModelo", pai.textBoxEEPROMModeloExcel.Text);
            		 writer.WriteElementString("ExcelAbre", pai.checkBoxEEPROMExcelAbre.Checked.ToString());
            		 writer.WriteElementString("ExcelPDF", pai.checkBoxEEPROMExcelPDF.Checked.ToString());
        			writer.WriteEndElement();

					//Grava dados do Laudo
					dadosTestador.gravaXML(writer);
					dadosCliente.gravaXML(writer);
					dadosEmpresa.gravaXML(writer);
					dadosDigitados.gravaXML(writer);
					dadosDigitadosFinal.gravaXML(writer);

		            // Closed after the holder sections so they nest as /Configs/section/..., the
		            // paths their readers query.
		            writer.WriteEndElement();
		            writer.WriteEndDocument();
		        }
		    }
		    catch (Exception ex)
		    {
		        MessageBox.Show("O arquivo de configuração não pode ser gravado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro ao tentar gravar o arquivo rsc/config");
                log.Debug(ex, "Exceção");
                // Reports failure to the caller; the permissions step below still runs.
                ret = 0;
		    }

		    //Grava informações de Permissões
		    if (pai.opcaoPermissoes != 0)
		    {
		        // Skipped when the option is 0, leaving any existing rsc/p untouched.
		        try
		        {
		            // The file is left hidden after each write, and .NET refuses to open a hidden
		            // file with FileMode.Create, which StreamWriter uses, so the attribute is
		            // cleared first.
		            if (File.Exists("rsc/p")) File.SetAttributes("rsc/p", FileAttributes.Normal);
		            using (StreamWriter sw = new StreamWriter("rsc/p"))
		            {
		                sw.WriteLine(pai.opcaoPermissoes.ToString());
		                char[] senhaChar = new char[4];
		                // Adds 23, 24, 25 and 26 to the four characters, the inverse of Carregar;
		                // passe must hold at least four entries.
		                senhaChar[0] = (char)(pai.passe[0] + 23);
		                senhaChar[1] = (char)(pai.passe[1] + 24);
		                senhaChar[2] = (char)(pai.passe[2] + 25);
		                senhaChar[3] = (char)(pai.passe[3] + 26);
		                sw.WriteLine(new string(senhaChar));
		                sw.Close();
		            }
		            // Sets Hidden as the only attribute.
		            File.SetAttributes("rsc/p", FileAttributes.Hidden);
		        }
		        catch (Exception)
		        {
		            MessageBox.Show("As pemisssões não puderam ser gravadas.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }
		    }
		    return ret;
		}
		#endregion
	}

	#region Classe para gravação de dados do Laudo
	/// <summary>
	/// Tester details for the report, stored under /Configs/dadosTestador.
	/// </summary>
	public class DadosTestador
	{
		public bool mostrarRelatorio;
		public string modelo;
		public string numSerie;
		public string certCalibracao;
		public string dataCalibracao;
		public string validadeCalibracao;
		public string orgaoCalibrador;

		public DadosTestador()
		{

		}

		/// <summary>
		/// Absent elements take the fallback passed to Utils; an exception stops the fields after
		/// it from loading but is swallowed, so Carregar carries on.
		/// </summary>
		public void carregaXML(XmlDocument doc)
		{
			try
			{
				//Dados Testador
				mostrarRelatorio = Utils.XMLextraiBool(doc, "/Configs/dadosTestador/mostraRelatorio", 0, false);
				modelo = Utils.XMLextraiString(doc, "/Configs/dadosTestador/modelo", 0, "");
				numSerie = Utils.XMLextraiString(doc, "/Configs/dadosTestador/numSerie", 0, "");
				certCalibracao = Utils.XMLextraiString(doc, "/Configs/dadosTestador/certCalibracao", 0, "");
				dataCalibracao = Utils.XMLextraiString(doc, "/Configs/dadosTestador/dataCalibracao", 0, "");
				validadeCalibracao = Utils.XMLextraiString(doc, "/Configs/dadosTestador/validadeCalibracao", 0, "");
				orgaoCalibrador = Utils.XMLextraiString(doc, "/Configs/dadosTestador/orgaoCalibrador", 0, "");
			}
			catch (Exception) { }
		}

		/// <summary>
		/// The element is named mostraRelatorio while the field is mostrarRelatorio; reader and
		/// writer must both keep the element name.
		/// </summary>
		public void gravaXML(XmlWriter writer)
		{
			writer.WriteStartElement("dadosTestador");
			writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
			writer.WriteElementString("modelo", modelo);
			writer.WriteElementString("numSerie", numSerie);
			writer.WriteElementString("certCalibracao", certCalibracao);
			writer.WriteElementString("dataCalibracao", dataCalibracao);
			writer.WriteElementString("validadeCalibracao", validadeCalibracao);
			writer.WriteElementString("orgaoCalibrador", orgaoCalibrador);
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Name, address and show flag for the report under /Configs/dadosCliente.
	/// </summary>
	public class DadosCliente
	{
		public bool mostrarRelatorio;
		public string nome;
		public string endereco;

		public DadosCliente()
		{

		}

		public void carregaXML(XmlDocument doc)
		{
			try
			{
				//Dados Cliente
				mostrarRelatorio = Convert.ToBoolean(doc.SelectNodes("/Configs/dadosCliente/mostraRelatorio")[0].InnerText);
				nome = doc.SelectNodes("/Configs/dadosCliente/nome")[0].InnerText;
				endereco = doc.SelectNodes("/Configs/dadosCliente/endereco")[0].InnerText;
			}
			catch (Exception) { }
		}

		public void gravaXML(XmlWriter writer)
		{
			writer.WriteStartElement("dadosCliente");
			writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
			writer.WriteElementString("nome", nome);
			writer.WriteElementString("endereco", endereco);
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Show flag and five text lines under /Configs/dadosEmpresa, read the same direct way as
	/// DadosCliente, so one missing line stops the lines after it from loading.
	/// </summary>
	public class DadosEmpresa
	{
		public bool mostrarRelatorio;
		public string linha1;
		public string linha2;
		public string linha3;
		public string linha4;
		public string linha5;

		public DadosEmpresa()
		{

		}

		public void carregaXML(XmlDocument doc)
		{
			try
			{
				//Dados Empresa
				mostrarRelatorio = Convert.ToBoolean(doc.SelectNodes("/Configs/dadosEmpresa/mostraRelatorio")[0].InnerText);
				linha1 = doc.SelectNodes("/Configs/dadosEmpresa/linha1")[0].InnerText;
				linha2 = doc.SelectNodes("/Configs/dadosEmpresa/linha2")[0].InnerText;
				linha3 = doc.SelectNodes("/Configs/dadosEmpresa/linha3")[0].InnerText;
				linha4 = doc.SelectNodes("/Configs/dadosEmpresa/linha4")[0].InnerText;
				linha5 = doc.SelectNodes("/Configs/dadosEmpresa/linha5")[0].InnerText;
			}
			catch (Exception) { }
		}

		public void gravaXML(XmlWriter writer)
		{
			writer.WriteStartElement("dadosEmpresa");
			writer.WriteElementString("mostraRelatorio", mostrarRelatorio.ToString());
			writer.WriteElementString("linha1", linha1);
			writer.WriteElementString("linha2", linha2);
			writer.WriteElementString("linha3", linha3);
			writer.WriteElementString("linha4", linha4);
			writer.WriteElementString("linha5", linha5);
			writer.WriteEndElement();
		}
	}

	/// <summary>
	/// Flags for values requested before a test plus six optional named fields; valor is neither
	/// loaded nor saved by this class.
	/// </summary>
	public class DadosDigitados
	{
		public bool pedeIdentificacao;
		public bool carregaUltimaID;
		public bool pedeOperador;
		public bool pedeTempUmid;
		public bool[] mostrar;
		public string[] nome;
		public string[] valor;

		public DadosDigitados()
		{
			mostrar = new bool[6];
			nome = new string[6];
			valor = new string[6];

			// These four default to true and stay true when their elements are absent, since the
			// readers pass true as fallback.
			pedeIdentificacao = true;
			carregaUltimaID = true;
			pedeOperador = true;
			pedeTempUmid = true;

			mostrar[0] = false;
			mostrar[1] = false;
			mostrar[2] = false;
			mostrar[3] = false;
			mostrar[4] = false;
			mostrar[5] = false;
		}

		public void carregaXML(XmlDocument doc)
		{
			try
			{
				pedeIdentificacao = Utils.XMLextraiBool(doc, "/Configs/dadosDigitados/identificacao", 0, true);
				carregaUltimaID = Utils.XMLextraiBool(doc, "/Configs/dadosDigitados/carregaUltimaID", 0, true);
				pedeOperador = Utils.XMLextraiBool(doc, "/Configs/dadosDigitados/operador", 0, true);
				pedeTempUmid = Utils.XMLextraiBool(doc, "/Configs/dadosDigitados/tempumid", 0, true);

				// Fixed count of six: elements mostra0..mostra5 and nome0..nome5, the same names
				// gravaXML writes.
				for (int i=0;i<6;i++)
				{
					mostrar[i] = Utils.XMLextraiBool(doc, "/Configs/dadosDigitados/mostra" + i.ToString(), 0, false);
					nome[i] = Utils.XMLextraiString(doc, "/Configs/dadosDigitados/nome" + i.ToString(), 0, "");
				}
			}
			catch (Exception) { }
		}

		public void gravaXML(XmlWriter writer)
		{
			writer.WriteStartElement("dadosDigitados");
			writer.WriteElementString("identificacao", pedeIdentificacao.ToString());
			writer.WriteElementString("carregaUltimaID", carregaUltimaID.ToString());
			writer.WriteElementString("operador", pedeOperador.ToString());
			writer.WriteElementString("tempumid", pedeTempUmid.ToString());
			for (int i=0;i<6;i++)
			{
				writer.WriteElementString("mostra" + i.ToString(), mostrar[i].ToString());
				writer.WriteElementString("nome" + i.ToString(), nome[i]);
			}
			writer.WriteEndElement();
		}

		//True se pelo menos um campo estiver habilitado
		public bool habilitadoAlgum()
		{
			// carregaUltimaID is not checked; with the three flags false, any set mostrar entry
			// still returns true, e.g. only mostrar[3] set gives true.
			if (pedeIdentificacao) return true;
			else if (pedeOperador) return true;
			else if (pedeTempUmid) return true;
			else
			{
				for (int i=0;i<6;i++) if (mostrar[i]) return true;
				return false;
			}
		}
	}

	/// <summary>
	/// Same six-field layout as DadosDigitados without the four flags, stored under
	/// /Configs/dadosDigitadosFinal.
	/// </summary>
	public class DadosDigitadosFinal
	{
		public bool[] mostrar;
		public string[] nome;
		public string[] valor;

		public DadosDigitadosFinal()
		{
			mostrar = new bool[6];
			nome = new string[6];
			valor = new string[6];
			mostrar[0] = false;
			mostrar[1] = false;
			mostrar[2] = false;
			mostrar[3] = false;
			mostrar[4] = false;
			mostrar[5] = false;
		}

		public void carregaXML(XmlDocument doc)
		{
			try
			{
				for (int i=0;i<6;i++)
				{
					mostrar[i] = Utils.XMLextraiBool(doc, "/Configs/dadosDigitadosFinal/mostra" + i.ToString(), 0, false);
					nome[i] = Utils.XMLextraiString(doc, "/Configs/dadosDigitadosFinal/nome" + i.ToString(), 0, "");
				}
			}
			catch (Exception) { }
		}

		public void gravaXML(XmlWriter writer)
		{
			writer.WriteStartElement("dadosDigitadosFinal");
			for (int i=0;i<6;i++)
			{
				writer.WriteElementString("mostra" + i.ToString(), mostrar[i].ToString());
				writer.WriteElementString("nome" + i.ToString(), nome[i]);
			}
			writer.WriteEndElement();
		}

		//True se pelo menos um campo estiver habilitado
		public bool habilitadoAlgum()
		{
			// Returns true at the first set entry; all six false gives false.
			for (int i=0;i<6;i++) if (mostrar[i]) return true;
			return false;
		}
	}


	#endregion
}

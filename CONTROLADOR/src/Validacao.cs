/*
 * Keeps software-validation settings in static fields, loads them from and saves them to the XML
 * file cfg/valida, and writes audit rows to SQL Server. carrega fills the fields, grava writes
 * them back under the same element names, and InsereBD reads servidor, bd and habilitada at each
 * call. Errors are caught and logged, not rethrown.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace CONTROLADOR
{
    public static class Validacao
    {
        //<remarks>Configurações de validação</remarks>
        public static bool habilitada = false;
        public static string servidor = "";
        public static string bd = "";
        public static string adm = "";
        /// <summary>
        /// grava stores the list as one comma-joined string and carrega splits it again, so "a,b"
        /// gives ["a","b"], while an empty element gives a list holding one empty string.
        /// </summary>
        public static List<string> configuradores = new List<string>();
        //<remarks>Internos</remarks>
        private static ILogger log= Log.ForContext(typeof(Validacao));
        /// <summary>
        /// Does nothing while habilitada is false; any connection or insert error shows a dialog
        /// and is logged, and the caller continues.
        /// </summary>
        public static void InsereBD(string tipo, string obs)
        {
            if (habilitada)
            {
                try
                {
                    string user = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    // Uses the Windows login instead of a password, and the 2-second timeout
                    // limits how long an unreachable server blocks the caller.
                    string connectionString = "Data Source="+servidor+";Initial Catalog="+bd+ ";Integrated Security=sspi;"+"Connection Timeout=2";
                    // The connection is disposed when the block ends, on success or failure, so it
                    // goes back to the pool.
                    using SqlConnection conn = new SqlConnection(connectionString);
                    conn.Open();
                    SqlCommand sqlCommand = new SqlCommand("INSERT INTO Validacao (datahora, usuario, tipo, obs) VALUES (@datahora, @usuario, @tipo, @obs)", conn);
                    // The timestamp is sent as local-time text in yyyyMMdd HH:mm:ss form.
                    sqlCommand.Parameters.AddWithValue("@datahora", DateTime.Now.ToString("yyyyMMdd HH:mm:ss"));
                    // Null values become DBNull so the parameter is still sent.
                    sqlCommand.Parameters.AddWithValue("@usuario", (object)user ?? DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@tipo", (object)tipo ?? DBNull.Value);
                    sqlCommand.Parameters.AddWithValue("@obs", (object)obs ?? DBNull.Value);
                    sqlCommand.ExecuteReader().Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("A inserção no banco de dados SQL falhou. Validação de software comprometida.", "Erro validação de software", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    log.Error("Erro na inserção de dados de validação no SQL. Servidor: " + servidor + " Banco de dados: " + bd);
                    log.Debug(ex, "Exceção");
                }
            }

        }
        public static void grava()
        {
            try
            {
                // The path is relative to the working directory, and the cfg folder must already
                // exist.
                using (XmlWriter writer = XmlWriter.Create("cfg/valida"))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Validacao");
                    writer.WriteElementString("habilitada", habilitada.ToString());
                    writer.WriteElementString("servidor", servidor);
                    writer.WriteElementString("bd", bd);
                    writer.WriteElementString("adm", adm);
                    writer.WriteElementString("configuradores", String.Join(",", configuradores));
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("O arquivo de configuração da validação não pode ser gravado.", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro ao tentar gravar o arquivo cfg/valida");
                log.Debug(ex, "Exceção");
            }
        }
        /// <summary>
        /// Fields assigned before a failure keep their new values. A missing file and a value that
        /// Convert.ToBoolean rejects are both logged at Information level.
        /// </summary>
        public static void carrega()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load("cfg/valida");

                // A missing element leaves the default, so an absent habilitada keeps validation
                // off.
                habilitada = Utils.XMLextraiBool(doc, "/Validacao/habilitada", 0, false);
                servidor = Utils.XMLextraiString(doc, "/Validacao/servidor", 0, "");
                bd = Utils.XMLextraiString(doc, "/Validacao/bd", 0, "");
                adm = Utils.XMLextraiString(doc, "/Validacao/adm", 0, "");
                string cfs = Utils.XMLextraiString(doc, "/Validacao/configuradores", 0, "");
                configuradores=cfs.Split(',').ToList();
            }
            catch (Exception)
            {
                log.Information("Arquivo cfg/valida não existente.");
            }
        }
    }
}

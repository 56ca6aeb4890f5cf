/*
 * Writes audit rows to a SQL Server table when an XML configuration file enables it. carrega loads
 * the settings into shared static fields, and InsereBD reads them on every call, so carrega must
 * run first. Each row holds the local time, the current Windows account, and the caller's type and
 * note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Xml;
using System.Windows.Forms;

namespace editor
{
    public static class Validacao
    {
        /// <summary>
        /// Starts false, so InsereBD does nothing until carrega reads an enabled setting.
        /// </summary>
        public static bool habilitada = false;
        public static string servidor = "";
        public static string bd = "";
        public static string adm = "";
        public static List<string> configuradores = new List<string>();

        public static void InsereBD(string tipo, string obs)
        {
            if (habilitada)
            {

                try
                {
                    string usuario = WindowsIdentity.GetCurrent().Name;
                    // Uses the running user's Windows login; the two-second timeout sends an
                    // unreachable server quickly into the error dialog.
                    string conexao = "Data Source=" + servidor + ";Initial Catalog=" + bd + ";Integrated Security=sspi;Connection Timeout=2";
                    using SqlConnection conn = new SqlConnection(conexao);
                    conn.Open();

                    string comandoSQL = "INSERT INTO Validacao (datahora, usuario, tipo, obs) "
                        + "VALUES (@datahora, @usuario, @tipo, @obs)";

                    SqlCommand command = new SqlCommand(comandoSQL, conn);
                    // The timestamp is sent as local-time text, not as a date value.
                    command.Parameters.AddWithValue("@datahora", System.DateTime.Now.ToString("yyyyMMdd HH:mm:ss"));
                    command.Parameters.AddWithValue("@usuario", (object)usuario ?? DBNull.Value);
                    command.Parameters.AddWithValue("@tipo", (object)tipo ?? DBNull.Value);
                    command.Parameters.AddWithValue("@obs", (object)obs ?? DBNull.Value);
                    // Runs the insert; the reader is closed at once because no rows are read.
                    command.ExecuteReader().Close();
                }
                catch (Exception)
                {
                    // Any exception in the block is shown to the user instead of thrown, so the
                    // caller carries on.
                    MessageBox.Show("A inserção no banco de dados SQL falhou. Validação de software comprometida.",
                        "Erro validação de software",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
        }
        
        public static void carrega()
        {
            try
            {
                XmlDocument arq = new XmlDocument();
                arq.Load("cfg/valida");

                habilitada = Utils.XMLextraiBool(arq, "/Validacao/habilitada", 0, false);
                servidor = Utils.XMLextraiString(arq, "/Validacao/servidor", 0, "");
                bd = Utils.XMLextraiString(arq, "/Validacao/bd", 0, "");
                adm = Utils.XMLextraiString(arq, "/Validacao/adm", 0, "");
                string confs = Utils.XMLextraiString(arq, "/Validacao/configuradores", 0, "");
                // Entries are not trimmed: "a, b" yields "a" and " b", and an empty setting yields
                // one empty entry.
                configuradores = confs.Split(',').ToList();
            }
            catch (Exception) { 
                // A missing or unreadable file turns logging off, but fields assigned before the
                // failure keep their new values.
                habilitada = false;
            }
        }
    }
}

using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.ComponentModel;

namespace CONTROLADOR
{
    /// <summary>
    /// Helpers shared by the program: relay value formatting, running actions on the interface
    /// thread, and XML file reading and writing.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Converte o número de um relê do COMPEM em uma String.
        /// Remove os zeros excedentes e indica unidade:
        /// k - kilo
        /// M - Mega
        /// G - Giga
        /// INF - infinito
        /// SUP - supervisor
        /// </summary>
        /// <param name="r">Número do relê lido do Compem.</param>
        /// <returns></returns>
        public static string RIR2string(uint r)
        {
            // Thresholds are tested from the highest down, so each branch sees only values below
            // the previous one. Values above 5000000 show as SUP; 5000000 itself still formats as
            // 5.0GR.
            if (r > 5000000)
            {
                return "SUP";
            }
            else if(r >= 1000000)
            {
                // The value is divided by one million and shown with one decimal, e.g. 2500000
                // gives "2.5GR". ToString follows the current culture, so the decimal mark can be
                // a comma.
                return (r / 1000000.0).ToString("F1") + "GR";
            }
            else if(r >= 1000 )
            {
                // The value is divided by one thousand, e.g. 1500 gives "1.5MR", and 999999 rounds
                // to "1000.0MR".
                return (r / 1000.0).ToString("F1") + "MR"; 
            }
            else if(r >=100)
            {
                // Values from 100 to 999 are shown whole, e.g. 250 gives "250kR".
                return r.ToString("F0") + "kR";
            }
            else
            {
                // Anything below 100, including zero, is shown as INF.
                return "INF";
            }
        }
        /// <summary>
        /// When set, SynchronizedInvoke drops every action without running it.
        /// </summary>
        public static bool desativaDelegates = false;
        public static void SynchronizedInvoke(ISynchronizeInvoke sync, Action action)
        {
            // If the invoke requires that we go through a synchronizing object, do so.
            if (Utils.desativaDelegates) return;
            // Invoke blocks the calling thread until the interface thread has run the action, and
            // exceptions from the action reach the caller.
            if (sync.InvokeRequired)
                sync.Invoke(action, new object[] { });
            else
            // Otherwise, just call the action directly (we're on the GUI thread).
                action();
        }



        /// <summary>
        /// Método para escrever o objeto no arquivo de texto
        /// </summary>
        public static void WriteToXmlFile<T>(string filePath, T objectToWrite, bool append = false) where T : new()
        {
            TextWriter writer = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                // With append true, a second XML document is added after the existing one, and
                // ReadFromXmlFile cannot read the result back.
                writer = new StreamWriter(filePath, append);
                serializer.Serialize(writer, objectToWrite);
            }
            finally
            {
                // The writer is closed even when serialization throws. Without this the file stays
                // locked and partly written.
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Método para ler o objeto no arquivo de texto
        /// </summary>
        public static T ReadFromXmlFile<T>(string filePath) where T : new()
        {
            TextReader reader = null;
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                reader = new StreamReader(filePath);
                // A missing file or malformed XML throws to the caller. There is no default value
                // here.
                return (T)serializer.Deserialize(reader);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Método de conveniencia para extrair valores de arquivos XML.
        /// (doc = xml document; node = caminho no XML).
        /// Retorna vdefault caso o nó não exista.
        /// 
        /// Nomes: XMLextraiInt, XMLextraiUInt, XMLextraiByte, XMLextraiDouble, XMLextraiString, XMLextraiBool
        /// </summary>
        /// 

        public static short XMLextraiInt(System.Xml.XmlDocument doc, string node, int index, short vdefault)
        {
            // The default applies only when no node matches. If index is past the last match, or
            // the text does not convert, an exception is thrown.
            if (doc.SelectSingleNode(node) != null)
            {
                // Convert.ToInt16 throws for text outside -32768..32767, even though the parameter
                // types suggest int.
                return (Convert.ToInt16(doc.SelectNodes(node)[index].InnerText));
            }
            else
            {
                return vdefault;
            }
        }
        public static uint XMLextraiUInt(System.Xml.XmlDocument doc, string node, int index, uint vdefault)
        {
            if (doc.SelectSingleNode(node) != null)
            {
                return (Convert.ToUInt32(doc.SelectNodes(node)[index].InnerText));
            }
            else
            {
                return vdefault;
            }
        }
        public static byte XMLextraiByte(System.Xml.XmlDocument doc, string node, int index, byte vdefault)
        {
            if (doc.SelectSingleNode(node) != null)
            {
                return (Convert.ToByte(doc.SelectNodes(node)[index].InnerText));
            }
            else
            {
                return vdefault;
            }
        }
        public static double XMLextraiDouble(System.Xml.XmlDocument doc, string node, int index, double vdefault)
        {
            if (doc.SelectSingleNode(node) != null)
            {
                return (Convert.ToDouble(doc.SelectNodes(node)[index].InnerText));
            }
            else
            {
                return vdefault;
            }
        }
        public static string XMLextraiString(System.Xml.XmlDocument doc, string node, int index, string vdefault)
        {
            if (doc.SelectSingleNode(node) != null)
            {
                return (doc.SelectNodes(node)[index].InnerText);
            }
            else
            {
                return vdefault;
            }
        }
        public static bool XMLextraiBool(System.Xml.XmlDocument doc, string node, int index, bool vdefault)
        {
            if (doc.SelectSingleNode(node) != null)
            {
                // Only "True" or "False", in any case, are accepted; "1" or "0" throws.
                return (Convert.ToBoolean(doc.SelectNodes(node)[index].InnerText));
            }
            else
            {
                return vdefault;
            }
        }

        /// <summary>
        /// Checa se pode gravar em pasta
        /// </summary>
        public static bool IsDirectoryWritable(string dirPath)
        {
            try
            {
                // The file has a random name, a one-byte buffer, and DeleteOnClose, so the check
                // leaves nothing behind.
                using (FileStream fs = File.Create(
                    Path.Combine(
                        dirPath,
                        Path.GetRandomFileName()
                    ),
                    1,
                    FileOptions.DeleteOnClose)
                )
                { }
                return true;
            }
            catch
            {
                // Any failure, including a missing directory or a null path, counts as not
                // writable.
                return false;
            }
        }
    }
}

using System;

namespace CONTROLADOR
{
    /// <summary>
    /// Writes the same report as ResultadoTXT, with the same file naming and folder, as
    /// semicolon-separated lines in a .csv file: each "rótulo: valor" line becomes "rótulo;valor".
    /// </summary>
    class ResultadoCSV : ResultadoTXT
    {
        public ResultadoCSV(Form1 _pai, ConfigEnsaio _ensaio, Resultado _resultado) : base(_pai, _ensaio, _resultado)
        {
            extensao = "csv";
        }

        /// <summary>
        /// Returns the path written, or null on error. With arquivoUnico set, the report is
        /// appended to nomeArquivoUnico (default resultados/resultados.csv).
        /// </summary>
        public string gravaResultadoCSV(Boolean arquivoUnico, String nomeArquivoUnico)
        {
            return gravaResultadoTXT(arquivoUnico, nomeArquivoUnico);
        }

        // Only the first ": " separates the label from the value, so verdict texts such as
        // "Reprovado: tensão acima da máxima" stay whole in the value.
        protected override void novaLinha(String linha)
        {
            string[] partes = linha.Split(new string[] { ": " }, 2, StringSplitOptions.None);

            if (partes.Length == 2)
                base.novaLinha(partes[0].Trim() + ";" + partes[1].Trim());
            else
                base.novaLinha(linha.Trim());
        }
    }
}

/*
 * Builds a PDF report of one electrical safety test result with PdfSharp, saves it under a file
 * name not yet in use, and can hand the file to the shell's print verb. A ResultadoPDF is built
 * from the result and, optionally, the test configuration, whose flags decide whether
 * observations, instructions, configuration lines and signature lines appear; one call to
 * gravaResultadoPDF then does the whole job. Drawing runs top to bottom on the current page
 * through the shared offset, gfx and page fields. Each section writer checks the space left and
 * calls novaPagina, which stores the finished page in pages and gfxs so that insereNumeracao can
 * stamp "Pág n/N" on every page just before saving. The running measurement number ordem also
 * carries on across all sections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Diagnostics;
using Serilog;


namespace CONTROLADOR
{
    /// <summary>
    /// Holds the drawing state for one report. gravaResultadoPDF never resets ordem, pages or gfxs,
    /// so a second call on the same instance would carry them over; create one instance per report.
    /// </summary>
    class ResultadoPDF
    {
        Form1 pai;
        /// <summary>
        /// Source of every printed value: header data, the section order, each section's
        /// measurements and the final verdict.
        /// </summary>
        Resultado resultado;
        /// <summary>
        /// Test configuration. The two-argument constructor leaves it null; it is then read only
        /// behind flags that constructor turns off, or behind the explicit null check in geraPDFLC.
        /// </summary>
        ConfigEnsaio ensaio;
        /// <summary>
        /// Recreated on each gravaResultadoPDF call; page and gfx always point at the page being
        /// drawn, and novaPagina replaces both.
        /// </summary>
        PdfDocument document;
        PdfPage page;
        XGraphics gfx;
        /// <summary>
        /// Finished pages and their graphics, kept in matching order so insereNumeracao can still
        /// write on pages already left behind. The page held in page/gfx is never in these lists
        /// until the report is done.
        /// </summary>
        List<PdfPage> pages;
        List<XGraphics> gfxs;

        /// <summary>
        /// 20 pt bold for the title and the verdict, 12 pt for body text and labels, 10 pt for
        /// instructions, observations and company lines. Text wrapping is always measured with
        /// fontInstrucao against a width of 341 points.
        /// </summary>
        XFont fontTitulo, fontTexto, fontTextoBold, fontInstrucao;
        /// <summary>
        /// penTabela draws every table rule. penCabecalhoRalnolor draws only the light-grey frames
        /// of the two page headers.
        /// </summary>
        XPen penBarra, penTabela, penCabecalhoRalnolor;

        /// <summary>
        /// Number printed in the Ordem column. It starts at 1 and goes up once per measurement in
        /// every section, so numbering continues across sections instead of starting again in each
        /// one.
        /// </summary>
        int ordem = 1;
        /// <summary>
        /// Current vertical position in points from the top of the page. Each drawing step writes
        /// at offset and then moves it down. Page-break checks compare it with 792 as the bottom
        /// limit.
        /// </summary>
        int offset;
        /// <summary>
        /// Height of one row in the measurement table. Block heights are counted in multiples of
        /// this value, so 4 rows take 60 points.
        /// </summary>
        int lineHeight = 15;
        /// <summary>
        /// These flags decide which optional rows each measurement block gets. The section writers
        /// also use them to work out the block height before drawing.
        /// </summary>
        bool mostraConfig;
        bool mostraInstru;
        bool mostraObs;
        bool mostraResponsavel;
        /// <summary>
        /// When true, the saved file is sent to the shell print verb after a successful save.
        /// </summary>
        bool imprime;
        /// <summary>
        /// Null or empty means the default folder next to the executable is used.
        /// </summary>
        string diretorioResultados;
        /// <summary>
        /// tipoNome adds the equipment type as a prefix to the file name, and dataHoraNome adds the
        /// timestamp as a suffix. Both apply only when the result has an id.
        /// </summary>
        bool tipoNome;
        bool dataHoraNome;

        /// <summary>
        /// Serilog logger. Used only for save and print failures.
        /// </summary>
        ILogger log;


        /// <summary>
        /// Builds a report whose optional parts follow ensaio.gravacaoResultados. Observations are
        /// forced on and the other flags are copied. Reading those settings dereferences ensaio, so
        /// a null ensaio throws here.
        /// </summary>
        public ResultadoPDF(Form1 _pai, ConfigEnsaio _ensaio, Resultado _resultado)
        {
            pai = _pai;
            ensaio = _ensaio;
            resultado = _resultado;

            mostraConfig = ensaio.gravacaoResultados.PDFmostraConfig;
            mostraInstru = ensaio.gravacaoResultados.PDFmostraInstru;
            // Observations have no setting of their own. Every measurement whose observacao is
            // non-empty gets one extra row.
            mostraObs = true;
            mostraResponsavel = ensaio.gravacaoResultados.PDFmostraResponsavel;
            imprime = ensaio.gravacaoResultados.PDFImprime;
            diretorioResultados = ensaio.gravacaoResultados.diretorioResultados;
            tipoNome = _ensaio.gravacaoResultados.tipoNome;
            dataHoraNome = _ensaio.gravacaoResultados.dataHoraNome;

            // Fonts, pens and the page lists must exist before gravaResultadoPDF draws anything.
            iniciaGFX();

            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Builds a report from the result alone. With ensaio null, every optional block is off, so
        /// the section writers read only resultado. mostraResponsavel keeps its default of false,
        /// so no signature lines are drawn. diretorioResultados stays null, so the default output
        /// folder is used.
        /// </summary>
        public ResultadoPDF(Form1 _pai, Resultado _resultado)
        {
            pai = _pai;
            resultado = _resultado;
            ensaio = null;

            mostraConfig = false;
            mostraInstru = false;
            mostraObs = false;
            imprime = false;
            tipoNome = false;
            dataHoraNome = false;

            iniciaGFX();

            log = Log.ForContext<Comunicacao>();
        }

        /// <summary>
        /// Shared setup for both constructors: creates the fonts and pens that every drawing method
        /// uses, plus the empty lists that collect finished pages.
        /// </summary>
        private void iniciaGFX()
        {
            fontTitulo = new XFont("Times New Roman", 20, XFontStyleEx.Bold);
            fontTexto = new XFont("Times New Roman", 12, XFontStyleEx.Regular);
            fontTextoBold = new XFont("Times New Roman", 12, XFontStyleEx.Bold);
            fontInstrucao = new XFont("Times New Roman", 10, XFontStyleEx.Regular);
            penBarra = new XPen(XColors.Black, 2);
            penTabela = new XPen(XColors.Black, 1);
            penCabecalhoRalnolor = new XPen(XColors.LightGray, 1);

            pages = new List<PdfPage>();
            gfxs = new List<XGraphics>();
        }

        /// <summary>
        /// Writes the report and returns the full path of the saved PDF. It returns null when
        /// building or saving throws; in that case the user has already seen a message box and the
        /// error has been logged. The steps are: choose the folder, pick a free name, draw the
        /// header blocks, draw the measurement sections in their configured order, add signature
        /// lines, add page numbers, save, then optionally print. A print failure still returns the
        /// path, because the file exists by then.
        /// </summary>
        public string gravaResultadoPDF()
        {
            bool saved = false;
            string fileName;
            // With no folder configured, the "resultados" subfolder of the executable's folder is
            // used if it exists; otherwise files go straight into the executable's folder.
            if (string.IsNullOrEmpty(diretorioResultados))
            {
                fileName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\resultados";
                if (!System.IO.Directory.Exists(fileName)) fileName = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            }

            else
            {
                fileName = diretorioResultados;
            }

            // This check only warns the user. Execution goes on, and if the later Save throws, the
            // catch block below reports that failure on its own.
            if (!Utils.IsDirectoryWritable(fileName)) MessageBox.Show("Não é possível escrever no diretório selecionado. Isso pode ser causado pela ausência de permissão de escrita do Windows para o usuário atual nesse diretório, ou pelo bloqueio de um antivírus.",
                "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);

            // File name rules. Without an id, the name is just the result timestamp in
            // dd-MM-yyyy-HH-mm-ss form. With an id, the name is the id, optionally with the type
            // as a prefix and the timestamp as a suffix. Example: tipoNome true, type "M1", id
            // "77", dataHoraNome false gives "M1_77".
            fileName += "\\";
            if (string.IsNullOrEmpty(resultado.id)) fileName += resultado.data.ToString(("dd-MM-yyyy-HH-mm-ss"));
            else
            {
                if (tipoNome) fileName += resultado.tipoEquipamento + "_";
                fileName += resultado.id;
                if (dataHoraNome) fileName += "_" + resultado.data.ToString(("dd-MM-yyyy-HH-mm-ss"));

            }
            string nameFile = fileName + ".pdf";


            // On a name clash, numbered variants are tried from 2 upward. If "M1_77.pdf" exists,
            // "M1_77(2).pdf" is tried, then "M1_77(3).pdf", until a name is free.
            int count = 2;
            while (System.IO.File.Exists(nameFile))
            {
                nameFile = fileName + "(" + count.ToString() + ")" + ".pdf";
                count++;
            }



            // Any exception while drawing or saving goes to the first catch below, so a half-built
            // document is dropped and the method returns null.
            try
            {
                document = new PdfDocument();
                document.Info.Title = "Relatório segurança elétrica";

                // The first page is created here; every later page comes from novaPagina.
                page = document.AddPage();
                gfx = XGraphics.FromPdfPage(page);

                // The first page starts at 50. desenhaCabecalhoRalnolor then adds 45, and the
                // title is drawn at that offset.
                offset = 50;

                // The full header is drawn at fixed coordinates from 50 to 90, whatever offset
                // holds. It then adds 45, so the title starts at 95.
                desenhaCabecalhoRalnolor();

                // With the company box shown, the title is placed at the top left so the box fits
                // under it. Otherwise the title is centred vertically in the 90-point rectangle.
                // In both cases the title stays left of x=380, where the logo goes.
                if (resultado.dadosEmpresa != null)
                {
                    if (resultado.dadosEmpresa.mostrarRelatorio)
                        gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.TopLeft);
                    else
                        gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.Center);                  
                }
                else
                {
                    gfx.DrawString("Ensaio de segurança elétrica", fontTitulo, XBrushes.Black, new XRect(50, offset, 330, 90), XStringFormats.Center);
                }

                // The logo is optional and skipped if the file is missing. Its pixel size is
                // converted to points at 72 points per inch, and it is centred vertically in a
                // 100-point band that starts at the current offset, at x=380.
                if (System.IO.File.Exists("rsc/logo_220x100.png"))
                {
                    using XImage logo2 = XImage.FromFile("rsc/logo_220x100.png");
                    double x = logo2.PixelWidth * 72 / logo2.HorizontalResolution;
                    double y = logo2.PixelHeight * 72 / logo2.HorizontalResolution;
                    gfx.DrawImage(logo2, 380, offset + (100 - y) / 2, x, y);
                }
                // Moves from 95 to 120, where the company box starts.
                offset += 25;

                // Both branches end 80 points lower. The company-box path adds 20+10+10+10+30 and
                // the other paths add 80 directly, so the next block always starts at 200 on the
                // first page.
                if (resultado.dadosEmpresa != null)
                {
                    if (resultado.dadosEmpresa.mostrarRelatorio)
                    {
                        // The company box spans 50 to 330 and is 65 points tall. linha1 is centred
                        // in body text; linha2 to linha5 sit left-aligned in the smaller font, 10
                        // points apart.
                        gfx.DrawLine(penTabela, 50, offset, 330, offset);
                        gfx.DrawLine(penTabela, 50, offset + 65, 330, offset + 65);
                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 65);
                        gfx.DrawLine(penTabela, 330, offset, 330, offset + 65);
                        gfx.DrawString(resultado.dadosEmpresa.linha1, fontTexto, XBrushes.Black, new XRect(54, offset + 2, 276, 20), XStringFormats.Center);
                        offset += 20;
                        gfx.DrawString(resultado.dadosEmpresa.linha2, fontInstrucao, XBrushes.Black, new XRect(54, offset + 2, 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha3, fontInstrucao, XBrushes.Black, new XRect(54, offset + 2, 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha4, fontInstrucao, XBrushes.Black, new XRect(54, offset + 2, 276, 20), XStringFormats.TopLeft);
                        offset += 10;
                        gfx.DrawString(resultado.dadosEmpresa.linha5, fontInstrucao, XBrushes.Black, new XRect(54, offset + 2, 276, 20), XStringFormats.TopLeft);
                        offset += 30;
                    }
                    else
                        offset += 80;
                }
                else
                {
                    offset += 80;
                }

                // Client block. Four horizontal rules 20 points apart are drawn first, then the
                // title row, the name row and the address row each add their own side rules. A
                // null or hidden client block leaves offset unchanged.
                if (resultado.dadosCliente != null)
                {
                    if (resultado.dadosCliente.mostrarRelatorio)
                    {
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, offset + 20, 545, offset + 20);
                        gfx.DrawLine(penTabela, 50, offset + 40, 545, offset + 40);
                        gfx.DrawLine(penTabela, 50, offset + 60, 545, offset + 60);
                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString("Cliente", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 495, 20), XStringFormats.Center);

                        offset += 20;

                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        // Name and address use a 70-point label column (50–120), with the value
                        // starting at 124.
                        gfx.DrawString("Nome", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosCliente.nome, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 130, 20), XStringFormats.TopLeft);

                        offset += 20;

                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString("Endereço", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosCliente.endereco, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 130, 20), XStringFormats.TopLeft);

                        // Adds 40 rather than 20: 20 for the address row and 20 of gap. The client
                        // block therefore takes 80 points, while its box closes at +60.
                        offset += 40;
                    }
                }

                // The "Ensaio" block is always drawn. Each optional row below draws its own top
                // and side rules, and the single rule after the Referência row closes the block.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                gfx.DrawString("Ensaio", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 495, 20), XStringFormats.Center);
                offset += 20;

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                // Every row of this block uses a 50–120 label cell and writes its value from
                // x=124.
                gfx.DrawString("Data-Hora", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 66, 20), XStringFormats.TopLeft);
                gfx.DrawString(resultado.data.ToString("dd/MM/yyyy HH:mm:ss"), fontTexto, XBrushes.Black, new XRect(124, offset + 2, 176, 20), XStringFormats.TopLeft);

                // Operator shares the date row, with its label at 300–370 and its value after
                // that. Without an operator, the date row has no middle divider.
                if (!String.IsNullOrEmpty(resultado.operador))
                {
                    gfx.DrawLine(penTabela, 300, offset, 300, offset + 20);
                    gfx.DrawLine(penTabela, 370, offset, 370, offset + 20);

                    gfx.DrawString("Operador", fontTextoBold, XBrushes.Black, new XRect(304, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.operador, fontTexto, XBrushes.Black, new XRect(374, offset + 2, 171, 20), XStringFormats.TopLeft);
                }

                offset += 20;

                // The temperature and humidity row appears if either value has text. Both label
                // cells are then drawn.
                if (!String.IsNullOrEmpty(resultado.temperaturaPreenchido) || !String.IsNullOrEmpty(resultado.umidadePreenchido))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                    gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                    gfx.DrawLine(penTabela, 300, offset, 300, offset + 20);
                    gfx.DrawLine(penTabela, 370, offset, 370, offset + 20);
                    gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                    gfx.DrawString("Temp.", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.temperaturaPreenchido, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 176, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Umidade", fontTextoBold, XBrushes.Black, new XRect(304, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.umidadePreenchido, fontTexto, XBrushes.Black, new XRect(374, offset + 2, 171, 20), XStringFormats.TopLeft);

                    offset += 20;
                }

                // Model and serial share one row. xOffset moves the serial cells 250 points right
                // only when a model is present. With both values, the model label sits at 50–120
                // and the serial label at 300–370; with the serial alone, it starts at the left
                // edge.
                if (!String.IsNullOrEmpty(resultado.tipoEquipamento) || !String.IsNullOrEmpty(resultado.id))
                {
                    int xOffset = 50;

                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                    if (!String.IsNullOrEmpty(resultado.tipoEquipamento))
                    {
                        gfx.DrawLine(penTabela, xOffset, offset, xOffset, offset + 20);
                        gfx.DrawLine(penTabela, xOffset + 70, offset, xOffset + 70, offset + 20);

                        gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(xOffset + 4, offset + 2, 66, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.tipoEquipamento, fontTexto, XBrushes.Black, new XRect(xOffset + 74, offset + 2, 176, 20), XStringFormats.TopLeft);
                        xOffset += 250;
                    }

                    if (!String.IsNullOrEmpty(resultado.id))
                    {
                        gfx.DrawLine(penTabela, xOffset, offset, xOffset, offset + 20);
                        gfx.DrawLine(penTabela, xOffset + 70, offset, xOffset + 70, offset + 20);

                        gfx.DrawString("Serial", fontTextoBold, XBrushes.Black, new XRect(xOffset + 4, offset + 2, 66, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.id, fontTexto, XBrushes.Black, new XRect(xOffset + 74, offset + 2, 171, 20), XStringFormats.TopLeft);
                    }
                    offset += 20;
                }

                // Row for applied part, protection class and mains connection. Any one filled
                // value shows the whole row with all seven dividers.
                if (!String.IsNullOrEmpty(resultado.equipSobTestePA) || !String.IsNullOrEmpty(resultado.equipSobTesteClasseProt) || !String.IsNullOrEmpty(resultado.equipSobTesteRede))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                    gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                    gfx.DrawLine(penTabela, 150, offset, 150, offset + 20);
                    gfx.DrawLine(penTabela, 220, offset, 220, offset + 20);
                    gfx.DrawLine(penTabela, 250, offset, 250, offset + 20);
                    gfx.DrawLine(penTabela, 330, offset, 330, offset + 20);
                    gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                    gfx.DrawString("Parte apl.", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.equipSobTestePA, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Classe", fontTextoBold, XBrushes.Black, new XRect(154, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.equipSobTesteClasseProt, fontTexto, XBrushes.Black, new XRect(224, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString("Rede", fontTextoBold, XBrushes.Black, new XRect(254, offset + 2, 66, 20), XStringFormats.TopLeft);
                    // The mains value is a code that is expanded to text here. A code other than
                    // these three leaves the cell blank.
                    if (resultado.equipSobTesteRede == "EIP")
                        gfx.DrawString("Equipamento instalado permanentemente", fontTexto, XBrushes.Black, new XRect(334, offset + 2, 141, 20), XStringFormats.TopLeft);
                    else if (resultado.equipSobTesteRede == "CND")
                        gfx.DrawString("Cordão de alimentação não destacável", fontTexto, XBrushes.Black, new XRect(334, offset + 2, 141, 20), XStringFormats.TopLeft);
                    else if (resultado.equipSobTesteRede == "CAD")
                        gfx.DrawString("Cordão de alimentação destacável", fontTexto, XBrushes.Black, new XRect(334, offset + 2, 141, 20), XStringFormats.TopLeft);

                    offset += 20;
                }

                // Test program path. If it is wider than 425 points, the start is cut off and
                // replaced by "...", so the end of the path, including the file name, stays
                // visible.
                if (!String.IsNullOrEmpty(resultado.arquivoEnsaio))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                    gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                    gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                    gfx.DrawString("Programa", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 100, 20), XStringFormats.TopLeft);
                    string caminho = resultado.arquivoEnsaio;
                    if (gfx.MeasureString(caminho, fontTexto).Width > 425)
                    {
                        // Leading characters are removed one at a time and the text is measured
                        // again each time. The loop stops as soon as "..." plus the rest is 425
                        // points wide or less.
                        while (gfx.MeasureString("..." + caminho, fontTexto).Width > 425)
                        {
                            caminho = caminho.Substring(1);
                        }
                        caminho = "..." + caminho;
                    }
                    gfx.DrawString(caminho, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 391, 20), XStringFormats.TopLeft);
                    offset += 20;
                }

                if (!String.IsNullOrEmpty(resultado.referencia))
                {
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                    gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                    gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                    gfx.DrawString("Referência", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 100, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.referencia, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 391, 20), XStringFormats.TopLeft);
                    offset += 20;
                }

                // Closes the Ensaio block and leaves a 20-point gap before the next block.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);

                offset += 20;

                // Tester block, built like the client block. Horizontal rules at +20, +40 and +60
                // are drawn first, and the model/serial row and the optional calibration row then
                // add their own side rules.
                if (resultado.dadosTestador != null)
                {
                    if (resultado.dadosTestador.mostrarRelatorio)
                    {
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, offset + 20, 545, offset + 20);
                        gfx.DrawLine(penTabela, 50, offset + 40, 545, offset + 40);
                        gfx.DrawLine(penTabela, 50, offset + 60, 545, offset + 60);
                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString("Testador", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 495, 20), XStringFormats.Center);

                        offset += 20;

                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                        gfx.DrawLine(penTabela, 250, offset, 250, offset + 20);
                        gfx.DrawLine(penTabela, 360, offset, 360, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.modelo, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 130, 20), XStringFormats.TopLeft);
                        gfx.DrawString("Número de série", fontTextoBold, XBrushes.Black, new XRect(254, offset + 2, 70, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosTestador.numSerie, fontTexto, XBrushes.Black, new XRect(364, offset + 2, 180, 20), XStringFormats.TopLeft);

                        offset += 20;

                        // The calibration row appears when any of the four calibration fields has
                        // text. It splits the width into four label/value pairs using nine
                        // vertical rules.
                        if (!String.IsNullOrEmpty(resultado.dadosTestador.certCalibracao)
                            || !String.IsNullOrEmpty(resultado.dadosTestador.dataCalibracao)
                            || !String.IsNullOrEmpty(resultado.dadosTestador.validadeCalibracao)
                            || !String.IsNullOrEmpty(resultado.dadosTestador.orgaoCalibrador))
                        {
                            gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                            gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
                            gfx.DrawLine(penTabela, 195, offset, 195, offset + 20);
                            gfx.DrawLine(penTabela, 230, offset, 230, offset + 20);
                            gfx.DrawLine(penTabela, 295, offset, 295, offset + 20);
                            gfx.DrawLine(penTabela, 350, offset, 350, offset + 20);
                            gfx.DrawLine(penTabela, 415, offset, 415, offset + 20);
                            gfx.DrawLine(penTabela, 455, offset, 455, offset + 20);
                            gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                            gfx.DrawString("Calibração", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString(resultado.dadosTestador.certCalibracao, fontTexto, XBrushes.Black, new XRect(124, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString("Data", fontTextoBold, XBrushes.Black, new XRect(199, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString(resultado.dadosTestador.dataCalibracao, fontTexto, XBrushes.Black, new XRect(234, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString("Validade", fontTextoBold, XBrushes.Black, new XRect(299, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString(resultado.dadosTestador.validadeCalibracao, fontTexto, XBrushes.Black, new XRect(354, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString("Orgão", fontTextoBold, XBrushes.Black, new XRect(419, offset + 2, 100, 20), XStringFormats.TopLeft);
                            gfx.DrawString(resultado.dadosTestador.orgaoCalibrador, fontTexto, XBrushes.Black, new XRect(459, offset + 2, 100, 20), XStringFormats.TopLeft);

                            offset += 20;
                        }

                        // Gap after the tester block. It is added whether or not the calibration
                        // row was drawn.
                        offset += 20;
                    }
                }


                // Records whether any typed-data row was drawn, so a gap is added after those rows
                // only when at least one exists.
                bool alguemMostrado = false;
                // Goes through the six slots of dadosDigitados and draws a 20-point row for each
                // slot marked mostrar. The name goes in the 50–200 cell and the value to its
                // right; unmarked slots take no space.
                for (int i = 0; i < 6; i++)
                {
                    if (resultado.dadosDigitados.mostrar[i])
                    {
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, offset + 20, 545, offset + 20);
                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 200, offset, 200, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString(resultado.dadosDigitados.nome[i], fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 150, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosDigitados.valor[i], fontTexto, XBrushes.Black, new XRect(204, offset + 2, 345, 20), XStringFormats.TopLeft);

                        offset += 20;

                        alguemMostrado = true;
                    }
                }

                // The final typed data is drawn the same way, directly under the first set.
                for (int i = 0; i < 6; i++)
                {
                    if (resultado.dadosDigitadosFinal.mostrar[i])
                    {
                        gfx.DrawLine(penTabela, 50, offset, 545, offset);
                        gfx.DrawLine(penTabela, 50, offset + 20, 545, offset + 20);
                        gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
                        gfx.DrawLine(penTabela, 200, offset, 200, offset + 20);
                        gfx.DrawLine(penTabela, 545, offset, 545, offset + 20);

                        gfx.DrawString(resultado.dadosDigitadosFinal.nome[i], fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 150, 20), XStringFormats.TopLeft);
                        gfx.DrawString(resultado.dadosDigitadosFinal.valor[i], fontTexto, XBrushes.Black, new XRect(204, offset + 2, 345, 20), XStringFormats.TopLeft);

                        offset += 20;

                        alguemMostrado = true;
                    }
                }

                // Adds a single 20-point gap after all the typed rows, and only if any were drawn.
                if (alguemMostrado) offset += 20;

                // Final verdict box, 40 points tall. The label sits in 50–150, and the verdict is
                // centred in the title font across the rest of the width.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset + 40, 545, offset + 40);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + 40);
                gfx.DrawLine(penTabela, 150, offset, 150, offset + 40);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + 40);

                gfx.DrawString("Resultado final", fontTexto, XBrushes.Black, new XRect(50, offset, 100, 40), XStringFormats.Center);

                if (resultado.resultadoFinal) gfx.DrawString("Aprovado", fontTitulo, XBrushes.Black, new XRect(150, offset, 395, 40), XStringFormats.Center);
                else gfx.DrawString("Reprovado", fontTitulo, XBrushes.Black, new XRect(150, offset, 395, 40), XStringFormats.Center);

                // Adds 60: the 40-point verdict box plus a 20-point gap. Next comes the
                // measurement table header, whose column edges at 50, 100, 445 and 545 are reused
                // by every section.
                offset += 60;
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
                gfx.DrawString("Ordem", fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight), XStringFormats.Center);
                gfx.DrawString("Medidas", fontTexto, XBrushes.Black, new XRect(100, offset, 395, lineHeight), XStringFormats.Center);
                gfx.DrawString("Resultado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight), XStringFormats.Center);

                offset += lineHeight;

                // Four passes place the sections whose order value is 1, then 2, 3 and 4. In each
                // pass the chain tests HP, IR, GB, LC and TF in that order, so at most one section
                // is drawn per position. A section whose order is outside 1–4 is not drawn.
                // Example: ordemGB 1 and ordemHP 2 draw ground bond first, then dielectric.
                if (resultado.ordemHP == 1) geraPDFHP();
                else if (resultado.ordemIR == 1) geraPDFIR();
                else if (resultado.ordemGB == 1) geraPDFGB();
                else if (resultado.ordemLC == 1) geraPDFLC();
                else if (resultado.ordemTF == 1) geraPDFTF();

                if (resultado.ordemHP == 2) geraPDFHP();
                else if (resultado.ordemIR == 2) geraPDFIR();
                else if (resultado.ordemGB == 2) geraPDFGB();
                else if (resultado.ordemLC == 2) geraPDFLC();
                else if (resultado.ordemTF == 2) geraPDFTF();

                if (resultado.ordemHP == 3) geraPDFHP();
                else if (resultado.ordemIR == 3) geraPDFIR();
                else if (resultado.ordemGB == 3) geraPDFGB();
                else if (resultado.ordemLC == 3) geraPDFLC();
                else if (resultado.ordemTF == 3) geraPDFTF();

                if (resultado.ordemHP == 4) geraPDFHP();
                else if (resultado.ordemIR == 4) geraPDFIR();
                else if (resultado.ordemGB == 4) geraPDFGB();
                else if (resultado.ordemLC == 4) geraPDFLC();
                else if (resultado.ordemTF == 4) geraPDFTF();

                // Closes the bottom of the measurement table under the last section drawn.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);

                // Two signature lines. Before each one, a new page starts if offset is more than
                // 732 (792 minus four 15-point rows). The method then moves down 45 points, draws
                // the rule, and places the caption just below it. Example: at offset 740 the page
                // breaks first.
                if (mostraResponsavel)
                {
                    if (offset > 792 - lineHeight * 4) novaPagina();
                    offset += lineHeight * 3;
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawString("Responsável", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, lineHeight), XStringFormats.Center);

                    if (offset > 792 - lineHeight * 4) novaPagina();
                    offset += lineHeight * 3;
                    gfx.DrawLine(penTabela, 50, offset, 545, offset);
                    gfx.DrawString("Aprovador", fontTextoBold, XBrushes.Black, new XRect(50, offset, 545, lineHeight), XStringFormats.Center);
                }

                // Must run after the last page exists, so the total page count is final.
                insereNumeracao();

                // saved becomes true only after Save returns; the print step checks it.
                document.Save(nameFile);
                saved = true;

            }

            catch (Exception ex)
            {
                // Shows the target path to the user, logs it as an error and logs the exception at
                // debug level. Returning null tells the caller that nothing was written.
                MessageBox.Show("Os resultados não puderam ser gravados no arquivo PDF: " + nameFile, "Erro de gravação", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro na gravação do arquivo: " + nameFile);
                log.Debug(ex, "Exceção");
                return null;
            }

            try
            {
                // Asks the shell to run the "print" verb on the saved file. Any exception from
                // starting the process is shown and logged, and the path is still returned.
                if (imprime && saved)
                {
                    Process toPrint = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            CreateNoWindow = true,
                            Verb = "print",
                            FileName = nameFile
                        }
                    };
                    toPrint.Start();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("O arquivo PDF " + nameFile + " não pode ser impresso.", "Erro de impressão", MessageBoxButtons.OK, MessageBoxIcon.Error);
                log.Error("Erro na impressão do PDF: " + nameFile);
                log.Debug(ex, "Exceção");
            }
            return nameFile;
        }

        /// <summary>
        /// Writes the dielectric section. A title row comes first, with a page break if fewer than
        /// 15 points remain. Then comes one block per measurement. The block height in rows is
        /// worked out first, so the whole block moves to a new page instead of splitting. The Ordem
        /// and Resultado cells span the full height and are centred. The middle column is filled
        /// row by row: observation, instruction, configuration, then reading. Example: observation
        /// present, one-line instruction and configuration shown gives 1+1+2+2 = 6 rows = 90
        /// points, so the break happens when offset is more than 702.
        /// </summary>
        private void geraPDFHP()
        {
            int alturaMedidaPrincipal;

            // With no measurements, nothing is drawn and ordem does not advance.
            if (resultado.resultadoHP.quantMedidas == 0) return;

            if (offset > 792 - lineHeight)
            {
                novaPagina();
            }

            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
            gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);

            // The title wording depends on the tester model recorded in the result.
            if (resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371)gfx.DrawString("Tensão suportável", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else gfx.DrawString("Rigidez dielétrica", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);

            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoHP.quantMedidas; i++)
            {
                alturaMedidaPrincipal = 1;
                // Configuration is read with the same index as the result measurement. When any
                // flag is on, configHP.medidas needs at least quantMedidas entries.
                if (mostraObs) if (!String.IsNullOrEmpty(ensaio.configHP.medidas[i].observacao)) alturaMedidaPrincipal++;
                if (mostraInstru)
                {
                    // Reserves the "Instrução:" label plus one text line when the text fits in 341
                    // points, and plus two lines otherwise. This matches insereInstrucao, which
                    // splits at the same width.
                    if (gfx.MeasureString(ensaio.configHP.medidas[i].instrucao, fontInstrucao).Width <= 341) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                }
                // Two configuration rows: the "Configurações:" label and one line of settings.
                if (mostraConfig) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;

                if (offset > 792 - lineHeight * alturaMedidaPrincipal)
                {
                    novaPagina();
                }

                // Side rules are drawn for the block's full reserved height at once. The rows
                // below only write text inside them.
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                ordem++;

                // Result code 0 prints approved, 1 prints over-current, and any other value prints
                // under-current.
                if (resultado.resultadoHP.medidas[i].resultado == 0) gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoHP.medidas[i].resultado == 1) gfx.DrawString("Reprovado-IMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else gfx.DrawString("Reprovado-IMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);

                if (mostraObs) insereObservacao(ensaio.configHP.medidas[i].observacao);

                if (mostraInstru) insereInstrucao(ensaio.configHP.medidas[i].instrucao);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                    string configura = "";
                    // The two tester models in this branch list ramp steps. Every other model
                    // prints a plain voltage range.
                    if ((resultado.testador == Testador.HGI7000) || (resultado.testador == Testador.HP7100))
                    {
                        // For HGI7000 or HP7100, the ramp-up step is listed only when tempoS is
                        // nonzero and the ramp-down step only when tempoD is nonzero. Example: vI
                        // 500, tempoS 2, v 1500, tempo 60, tempoD 0, iMax 5, freq 60 gives "500V
                        // 2s / 1500V 60s5mA 60Hz".
                        if (ensaio.configHP.medidas[i].tempoS != 0) configura = configura + ensaio.configHP.medidas[i].vI + "V " + ensaio.configHP.medidas[i].tempoS + "s / ";
                        configura = configura + ensaio.configHP.medidas[i].v + "V " + ensaio.configHP.medidas[i].tempo + "s";
                        if (ensaio.configHP.medidas[i].tempoD != 0) configura = configura + " / " + ensaio.configHP.medidas[i].vF + "V " + ensaio.configHP.medidas[i].tempoD + "s / ";
                        configura = configura + ensaio.configHP.medidas[i].iMax.ToString("0.##") + "mA " + ensaio.configHP.medidas[i].freq + "Hz";
                    }
                    else
                    {
                        // Example: vMin 1000, vMax 1500, tempo 60, iMax 5.5 gives "1000V a 1500V
                        // 60s 5.5mA ".
                        configura = ensaio.configHP.medidas[i].vMin + "V a " + ensaio.configHP.medidas[i].vMax + "V " + ensaio.configHP.medidas[i].tempo +
                            "s " + ensaio.configHP.medidas[i].iMax.ToString("0.##") + "mA ";
                    }

                    gfx.DrawString(configura, fontTexto, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }
                string strI;
                // A reading of 65535 is printed as "SUP". Other values use "0.##", so 0.5 prints
                // "0.5" and 3 prints "3".
                if (resultado.resultadoHP.medidas[i].i != 65535) strI = resultado.resultadoHP.medidas[i].i.ToString("0.##");
                else strI = "SUP ";

                gfx.DrawString("Leituras:   " + resultado.resultadoHP.medidas[i].v + "V    " + strI + "mA ",
                    fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Writes the insulation resistance section with the same block pattern as geraPDFHP:
        /// reserve the height, break the page if needed, draw the Ordem and Resultado cells, then
        /// fill the middle column. Configuration takes three rows here: the label, the
        /// test-arrangement line and the resistance line.
        /// </summary>
        private void geraPDFIR()
        {
            int alturaMedidaPrincipal;

            // An empty section draws nothing and leaves ordem unchanged.
            if (resultado.resultadoIR.quantMedidas == 0) return;

            if (offset > 792 - lineHeight)
            {
                novaPagina();
            }

            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
            gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
            // Only Testador.LGI2000 gets the standard clause in the title.
            if (resultado.testador == Testador.LGI2000)
                gfx.DrawString("Resistência de isolação - IEC 62353 5.3.4", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else
                gfx.DrawString("Resistência de isolação", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoIR.quantMedidas; i++)
            {
                alturaMedidaPrincipal = 1;
                if (mostraObs) if (!String.IsNullOrEmpty(ensaio.configIR.medidas[i].observacao)) alturaMedidaPrincipal++;
                // Three rows: label, arrangement line and limits line, matching the three offset
                // steps inside the configuration branch below.
                if (mostraConfig) alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                if (mostraInstru)
                {
                    if (gfx.MeasureString(ensaio.configIR.medidas[i].instrucao, fontInstrucao).Width <= 341) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                }

                if (offset > 792 - lineHeight * alturaMedidaPrincipal)
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                ordem++;

                // Code 0 approved, 1 over the maximum, any other value under the minimum.
                if (resultado.resultadoIR.medidas[i].resultado == 0) gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoIR.medidas[i].resultado == 1) gfx.DrawString("Reprovado-RMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else gfx.DrawString("Reprovado-RMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);

                if (mostraObs) insereObservacao(ensaio.configIR.medidas[i].observacao);

                if (mostraInstru) insereInstrucao(ensaio.configIR.medidas[i].instrucao);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    // tipo 0 and 1 pick their own arrangement text; every other value falls
                    // through to the third text.
                    if (ensaio.configIR.medidas[i].tipo == 0) gfx.DrawString("Fase/neutro para gabinete/terminal de aterramento - IEC 62353 - Figura 9", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else if (ensaio.configIR.medidas[i].tipo == 1) gfx.DrawString("Fase/neutro para parte aplicada - IEC 62353 - Figura 10", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    else gfx.DrawString("Gabinete/terminal de aterramento para parte aplicada - IEC 62353 - Figura 11", fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    // Up to this r_max, a range is printed with r_min formatted by
                    // Utils.RIR2string and r_max printed raw with "kR". Above it, only the lower
                    // limit is printed.
                    if (ensaio.configIR.medidas[i].r_max <= 5000000)
                    {
                        gfx.DrawString("Resistência de " + Utils.RIR2string(ensaio.configIR.medidas[i].r_min) + " a " + ensaio.configIR.medidas[i].r_max + "kR  Tempo: " + ensaio.configIR.medidas[i].tempo + "s",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    }
                    else
                    {
                        gfx.DrawString("Resistência acima de " + Utils.RIR2string(ensaio.configIR.medidas[i].r_min) + " Tempo: " + ensaio.configIR.medidas[i].tempo + "s",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    }

                    offset += lineHeight;
                }

                // For Testador.LGI2000 only the resistance is printed; other testers add the
                // measured voltage.
                if (resultado.testador == Testador.LGI2000)
                    gfx.DrawString("Leitura: " + Utils.RIR2string(resultado.resultadoIR.medidas[i].r), fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                else
                    gfx.DrawString("Leitura: " + Utils.RIR2string(resultado.resultadoIR.medidas[i].r) + " " + resultado.resultadoIR.medidas[i].v + "V", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Writes the ground bond section, with the same block pattern as the other sections. Both
        /// the title and the configuration lines change with the tester model, and Testador.LGI2000
        /// reserves an extra configuration row for its figure line.
        /// </summary>
        private void geraPDFGB()
        {
            int alturaMedidaPrincipal;

            // An empty section is skipped entirely.
            if (resultado.resultadoGB.quantMedidas == 0) return;

            if (offset > 792 - lineHeight)
            {
                novaPagina();
            }

            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
            gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
            if (resultado.testador == Testador.LGI2000)
                gfx.DrawString("Resistência do terra de proteção - IEC 62353 5.3.2", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else if (resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371)
                gfx.DrawString("Continuidade de aterramento", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else
                gfx.DrawString("Resistência de aterramento", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoGB.quantMedidas; i++)
            {
                alturaMedidaPrincipal = 1;
                // Observation takes one row only when its text is non-empty, matching
                // insereObservacao, which draws nothing for empty text.
                if (mostraObs) if (!String.IsNullOrEmpty(ensaio.configGB.medidas[i].observacao)) alturaMedidaPrincipal++;
                if (mostraInstru)
                {
                    if (gfx.MeasureString(ensaio.configGB.medidas[i].instrucao, fontInstrucao).Width <= 341) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                }

                if (mostraConfig)
                {
                    // For LGI2000, GB config prints an extra line for the figure reference,
                    // so it reserves 3 lines instead of 2.
                    if (resultado.testador == Testador.LGI2000) alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                }

                if (offset > 792 - lineHeight * alturaMedidaPrincipal)
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                ordem++;

                // Code 0 approved, 1 over the maximum, any other value under the minimum.
                if (resultado.resultadoGB.medidas[i].resultado == 0) gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoGB.medidas[i].resultado == 1) gfx.DrawString("Reprovado-RMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else gfx.DrawString("Reprovado-RMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);

                if (mostraObs) insereObservacao(ensaio.configGB.medidas[i].observacao);

                if (mostraInstru) insereInstrucao(ensaio.configGB.medidas[i].instrucao);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);

                    offset += lineHeight;

                    // Three configuration layouts follow. Testador.LGI2000 prints a figure line
                    // plus time and resistance range. HG371 models print current, time and maximum
                    // resistance. All others also add frequency.
                    if (resultado.testador == Testador.LGI2000)
                    {
                        gfx.DrawString("IEC 62353 - Figura 1", fontInstrucao, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("Tempo: " + ensaio.configGB.medidas[i].tempo + "s   " +
                                                 "Resistência: " + ensaio.configGB.medidas[i].r_min + "mR a " + ensaio.configGB.medidas[i].r_max + "mR",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    else if (resultado.testador == Testador.HG371 || resultado.testador == Testador.HG371TF371)
                    {
                        gfx.DrawString("Corrente: " + ensaio.configGB.medidas[i].i + "A   " +
                                                "Tempo: " + ensaio.configGB.medidas[i].tempo + "s   " +
                                                "Resistência: " + ensaio.configGB.medidas[i].r_max + "mR",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    else
                    {
                        gfx.DrawString("Corrente: " + ensaio.configGB.medidas[i].i + "A   " +
                                                "Tempo: " + ensaio.configGB.medidas[i].tempo + "s   " +
                                                "Resistência: " + ensaio.configGB.medidas[i].r_max + "mR   " +
                                                "Frequência: " + ensaio.configGB.medidas[i].freq + "Hz",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }
                string strR;
                // A resistance of 65535 is printed as "SUP"; any other value is printed as is.
                if (resultado.resultadoGB.medidas[i].r != 65535) strR = resultado.resultadoGB.medidas[i].r.ToString();
                else strR = "SUP ";
                // The current unit differs by tester: mA for LGI2000 and A for the rest.
                if (resultado.testador == Testador.LGI2000)
                    gfx.DrawString("Leituras:   " + resultado.resultadoGB.medidas[i].i + "mA    " + strR + " mOhms", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                else
                    gfx.DrawString("Leituras:   " + resultado.resultadoGB.medidas[i].i + "A    " + strR + " mOhms", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }
        }

        /// <summary>
        /// Writes the leakage current section. For testers other than Testador.LGI2000, a supply
        /// voltage row follows the title, with no page check of its own. Each measurement block
        /// then follows the usual pattern, and the configuration lines differ completely between
        /// the two tester families.
        /// </summary>
        private void geraPDFLC()
        {
            int alturaMedidaPrincipal;

            if (resultado.resultadoLC.quantMedidas == 0) return;

            // Maps a switch state to text: false becomes index 0, "OFF", and true becomes 1, "ON
            // ". Both are three characters, so the switch columns line up.
            string[] strChaveLC = new string[2] { "OFF", "ON " };

            if (offset > 792 - lineHeight)
            {
                novaPagina();
            }
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
            gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
            if (resultado.testador == Testador.LGI2000)
                gfx.DrawString("Corrente de fuga - IEC 62353 5.3.3", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else
                gfx.DrawString("Corrente de fuga", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            offset += lineHeight;

            if (resultado.testador != Testador.LGI2000)
            {
                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
                string texto;
                // The second and third phase voltages appear only when neither holds 65535;
                // otherwise only vAlim is printed.
                if ((resultado.resultadoLC.vAlimF2 != 65535) && (resultado.resultadoLC.vAlimF3 != 65535))
                    texto = "Tensão de alimentação: " + resultado.resultadoLC.vAlim + "V " + resultado.resultadoLC.vAlimF2 + "V " + resultado.resultadoLC.vAlimF3 + "V";
                else
                    texto = "Tensão de alimentação: " + resultado.resultadoLC.vAlim + "V";

                // This is the only place in the section writers that tests ensaio for null,
                // because the row is printed whatever the flags are. Without a configuration, the
                // min/max limits are left out.
                if (ensaio != null) texto = texto + "  -  Mínimo: " + ensaio.configLC.valimMin + "V  -  Máximo: " + ensaio.configLC.valimMax + "V";
                gfx.DrawString(texto, fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
                offset += lineHeight;
            }

            for (int i = 0; i < resultado.resultadoLC.quantMedidas; i++)
            {
                alturaMedidaPrincipal = 1;
                if (mostraObs) if (!String.IsNullOrEmpty(ensaio.configLC.medidas[i].observacao)) alturaMedidaPrincipal++;
                // LC reserves 4 config lines: the label plus three text lines for either tester
                // branch, and one more for the three-phase switch line of the other testers.
                if (mostraConfig) alturaMedidaPrincipal = alturaMedidaPrincipal + (ensaio.configLC.temModTrif && resultado.testador != Testador.LGI2000 ? 5 : 4);
                if (mostraInstru)
                {
                    if (gfx.MeasureString(ensaio.configLC.medidas[i].instrucao, fontInstrucao).Width <= 341) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                }

                if (offset > 792 - lineHeight * alturaMedidaPrincipal)
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                ordem++;

                if (resultado.resultadoLC.medidas[i].resultado == 0) gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoLC.medidas[i].resultado == 1) gfx.DrawString("Reprovado-IMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else gfx.DrawString("Reprovado-IMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);

                if (mostraObs) insereObservacao(ensaio.configLC.medidas[i].observacao);

                if (mostraInstru) insereInstrucao(ensaio.configLC.medidas[i].instrucao);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);

                    offset += lineHeight;

                    if (resultado.testador == Testador.LGI2000)
                    {
                        string textoTest;

                        // Two codes choose the figure text: metodo 0 is the direct method and
                        // anything else the alternative one; local 0 is leakage through the
                        // equipment and anything else through the applied part.
                        if (ensaio.configLC.medidas[i].metodo == 0) // método direto
                        {
                            if (ensaio.configLC.medidas[i].local == 0) textoTest = "Método direto - Corrente de fuga pelo equipamento - IEC 62353 - Figura 4";
                            else textoTest = "Método direto - Corrente de fuga pela parte aplicada - IEC 62353 - Figura 7";
                        }
                        else // método alternativo
                        {
                            if (ensaio.configLC.medidas[i].local == 0) textoTest = "Método alternativo - Corrente de fuga pelo equipamento - IEC 62353 - Figura 3";
                            else textoTest = "Método alternativo - Corrente de fuga pela parte aplicada - IEC 62353 - Figura 6";
                        }
                        gfx.DrawString(textoTest, fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("Polaridade direta e invertida", fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("Corrente: " + ensaio.configLC.medidas[i].i_min + "uA a " + ensaio.configLC.medidas[i].i_max + "uA  Tempo1: " + ensaio.configLC.medidas[i].tempo1 + "s  Tempo2: " + ensaio.configLC.medidas[i].tempo2 + "s",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                    else
                    {
                        // Switch states are printed through strChaveLC. DMT1 and DMT2 are indexes
                        // into the DMTnomes name arrays.
                        gfx.DrawString("Neutro-S1: " + strChaveLC[ensaio.configLC.medidas[i].S1 ? 1 : 0] +
                                            "      Inversora-S5: " + strChaveLC[ensaio.configLC.medidas[i].S5 ? 1 : 0] +
                                            "      Terra-S7: " + strChaveLC[ensaio.configLC.medidas[i].S7 ? 1 : 0] +
                                            "      S9: " + strChaveLC[ensaio.configLC.medidas[i].S9 ? 1 : 0],
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("DMT1: " + DMTnomes.strDMT1[ensaio.configLC.medidas[i].DMT1] +
                                            "  DMT2: " + DMTnomes.strDMT2[ensaio.configLC.medidas[i].DMT2] +
                                            "  S10: " + strChaveLC[ensaio.configLC.medidas[i].S10 ? 1 : 0] +
                                            "  S12: " + strChaveLC[ensaio.configLC.medidas[i].S12 ? 1 : 0] +
                                            "  S13: " + strChaveLC[ensaio.configLC.medidas[i].S13 ? 1 : 0],
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("Tempo1: " + ensaio.configLC.medidas[i].tempo1 + "s  Tempo2: " + ensaio.configLC.medidas[i].tempo2 + "s" +
                                        "  Corrente máx: " + ensaio.configLC.medidas[i].CAmax + "uA CA  " + ensaio.configLC.medidas[i].CCmax + "uA CC",
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        // The three-phase switch row appears only with temModTrif, matching the
                        // extra row reserved in the height count.
                        if (ensaio.configLC.temModTrif)
                        {
                            gfx.DrawString("Fase1-SF1: " + strChaveLC[ensaio.configLC.medidas[i].SF1 ? 1 : 0] +
                                            "      Fase2-SF2: " + strChaveLC[ensaio.configLC.medidas[i].SF2 ? 1 : 0] +
                                            "      Fase3-SF3: " + strChaveLC[ensaio.configLC.medidas[i].SF3 ? 1 : 0],
                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                            offset += lineHeight;
                        }
                    }
                }

                // Testador.LGI2000 prints one leakage value. Other testers print AC and DC
                // separately, each replaced by "SUP" when it equals 65535. Example: ifugaCA 120
                // and ifugaCC 65535 give "Leitura: 120uA CA SUP ".
                if (resultado.testador == Testador.LGI2000)
                {
                    if (resultado.resultadoLC.medidas[i].ifuga != 65535) gfx.DrawString("Leitura:  " + resultado.resultadoLC.medidas[i].ifuga + "uA", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                    else gfx.DrawString("Leitura:  SUP uA", fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                    offset += lineHeight;
                }
                else
                {
                    string textoLeitura = "Leitura: ";
                    if (resultado.resultadoLC.medidas[i].ifugaCA != 65535) textoLeitura += resultado.resultadoLC.medidas[i].ifugaCA + "uA CA ";
                    else textoLeitura += "SUP ";
                    if (resultado.resultadoLC.medidas[i].ifugaCC != 65535) textoLeitura += resultado.resultadoLC.medidas[i].ifugaCC + "uA CC";
                    else textoLeitura += "SUP ";
                    gfx.DrawString(textoLeitura, fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                    offset += lineHeight;
                }
            }
        }

        /// <summary>
        /// Writes the functional test section. Unlike the other sections it has no observation row,
        /// and its instruction is printed after the configuration rather than before it. The
        /// reading format depends on the tester and, for Testador.LGI2000, on the control mode
        /// stored in the result.
        /// </summary>
        private void geraPDFTF()
        {
            int alturaMedidaPrincipal;

            // An empty section is skipped and ordem is left alone.
            if (resultado.resultadoTF.quantMedidas == 0) return;

            if (offset > 792 - lineHeight)
            {
                novaPagina();
            }

            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight);
            gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight);
            if (resultado.testador == Testador.LGI2000) gfx.DrawString("Teste funcional - IEC 62353 5.4", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            else gfx.DrawString("Teste funcional", fontTextoBold, XBrushes.Black, new XRect(54, offset, 495, lineHeight), XStringFormats.Center);
            offset += lineHeight;

            for (int i = 0; i < resultado.resultadoTF.quantMedidas; i++)
            {
                alturaMedidaPrincipal = 1;
                // Config takes the label plus one line for LGI2000, plus two for the others.
                if (mostraConfig) alturaMedidaPrincipal = alturaMedidaPrincipal + (resultado.testador == Testador.LGI2000 ? 2 : 3);
                if (mostraInstru)
                {
                    if (gfx.MeasureString(ensaio.configTF.medidas[i].instrucao, fontInstrucao).Width <= 341) alturaMedidaPrincipal = alturaMedidaPrincipal + 2;
                    else alturaMedidaPrincipal = alturaMedidaPrincipal + 3;
                }
                if (offset > 792 - lineHeight * alturaMedidaPrincipal)
                {
                    novaPagina();
                }

                gfx.DrawLine(penTabela, 50, offset, 545, offset);
                gfx.DrawLine(penTabela, 50, offset, 50, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 100, offset, 100, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 445, offset, 445, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawLine(penTabela, 545, offset, 545, offset + lineHeight * alturaMedidaPrincipal);
                gfx.DrawString(ordem.ToString(), fontTexto, XBrushes.Black, new XRect(50, offset, 50, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                ordem++;

                // TF codes are not in order: 3 and 4 are current, 1 and 2 voltage, 5 and 6 power,
                // 7 and 8 apparent power, 9 and 10 active power, 11 and 12 power factor.
                if (resultado.resultadoTF.medidas[i].resultado == 0) gfx.DrawString("Aprovado", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 3) gfx.DrawString("Reprovado-IMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 4) gfx.DrawString("Reprovado-IMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 1) gfx.DrawString("Reprovado-VMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 2) gfx.DrawString("Reprovado-VMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 5) gfx.DrawString("Reprovado-PMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 6) gfx.DrawString("Reprovado-PMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 7) gfx.DrawString("Reprovado-VAMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 8) gfx.DrawString("Reprovado-VAMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 9) gfx.DrawString("Reprovado-WMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 10) gfx.DrawString("Reprovado-WMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 11) gfx.DrawString("Reprovado-FPMAX", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);
                else if (resultado.resultadoTF.medidas[i].resultado == 12) gfx.DrawString("Reprovado-FPMIN", fontTexto, XBrushes.Black, new XRect(445, offset, 100, lineHeight * alturaMedidaPrincipal), XStringFormats.Center);

                if (mostraConfig)
                {
                    gfx.DrawString("Configurações:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;

                    if (resultado.testador == Testador.LGI2000)
                    {
                        // formaControle 1 shows a current range; any other value shows an apparent
                        // power range in VA.
                        if (ensaio.configTF.formaControle == 1)
                        {
                            gfx.DrawString("Tensão: " + ensaio.configTF.medidas[i].v_min + "V a " + ensaio.configTF.medidas[i].v_max + "V" +
                                        "  Corrente: " + ensaio.configTF.medidas[i].i_min + "A a " + ensaio.configTF.medidas[i].i_max + "A",
                                        fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        }
                        else
                        {
                            gfx.DrawString("Tensão: " + ensaio.configTF.medidas[i].v_min + "V a " + ensaio.configTF.medidas[i].v_max + "V" +
                                        "  Potência: " + ensaio.configTF.medidas[i].p_min + "VA a " + ensaio.configTF.medidas[i].p_max + "VA",
                                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        }
                        offset += lineHeight;
                    }
                    else
                    {
                        // Two configuration rows for other testers: voltage, current and power
                        // factor on the first row, then active and apparent power on the second.
                        gfx.DrawString("Tensão: " + ensaio.configTF.medidas[i].v_min + "V a " + ensaio.configTF.medidas[i].v_max + "V" +
                                        "  Corrente: " + ensaio.configTF.medidas[i].i_min + "A a " + ensaio.configTF.medidas[i].i_max + "A" +
                                        "  FP: " + ensaio.configTF.medidas[i].fp_min + "  a " + ensaio.configTF.medidas[i].fp_max,
                                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                        gfx.DrawString("Pot. ativa: " + ensaio.configTF.medidas[i].pat_min + "W a " + ensaio.configTF.medidas[i].pat_max + "W" +
                                        "  Pot. aparente: " + ensaio.configTF.medidas[i].pap_min + "VA a " + ensaio.configTF.medidas[i].pap_max + "VA",
                                            fontTexto, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                        offset += lineHeight;
                    }
                }
                // The instruction comes after the configuration here. Its rows are already part of
                // the block height, so the order does not change the page-break decision.
                if (mostraInstru)
                {
                    insereInstrucao(ensaio.configTF.medidas[i].instrucao);
                }

                if (resultado.testador == Testador.LGI2000)
                {
                    // Reads formaControle from the result, not from the configuration, so this
                    // works without ensaio. Mode 1 prints i_p as amps with three decimals (1.23456
                    // becomes "1.235A"). Other modes print it as whole VA. The voltage always has
                    // one decimal (229.96 becomes "230.0V").
                    if (resultado.resultadoTF.formaControle == 1)
                        gfx.DrawString("Leituras: " + resultado.resultadoTF.medidas[i].v.ToString("F1") + "V " + resultado.resultadoTF.medidas[i].i_p.ToString("F3") + "A",
                            fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                    else
                        gfx.DrawString("Leituras: " + resultado.resultadoTF.medidas[i].v.ToString("F1") + "V " + resultado.resultadoTF.medidas[i].i_p.ToString("F0") + "VA",
                            fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);
                }
                else
                    gfx.DrawString("Leituras: " + resultado.resultadoTF.medidas[i].v.ToString("F1") + "V " + resultado.resultadoTF.medidas[i].i + "A " +
                        resultado.resultadoTF.medidas[i].pap + "VA " + resultado.resultadoTF.medidas[i].pat + "W " + resultado.resultadoTF.medidas[i].fp.ToString("F2") + "fp",
                        fontTextoBold, XBrushes.Black, new XRect(104, offset, 395, lineHeight), XStringFormats.Center);

                offset += lineHeight;
            }
        }

        /// <summary>
        /// Starts a continuation page. It closes the current table with a rule at the current
        /// offset, stores the old page and graphics for page numbering, and opens a new page. It
        /// repeats a compact header: the grey strip, date/operator, and model/serial in a box
        /// narrowed to 430 so the small logo fits on the right. Offset ends at the first free row:
        /// 50 → 70 (strip) → 80 → 100 (date row) → 120 (if there is a model/serial row) → 160 after
        /// the 40-point gap.
        /// </summary>
        private void novaPagina()
        {
            gfx.DrawLine(penTabela, 50, offset, 545, offset);
            pages.Add(page);
            gfxs.Add(gfx);
            page = document.AddPage();
            gfx = XGraphics.FromPdfPage(page);
            offset = 50;

            desenhaCabecalhoRalnolorSimplificado();
            offset += 10;


            // The small logo is centred on x=487 and on offset+20, the middle of the two 20-point
            // rows beside it.
            if (System.IO.File.Exists("rsc/logo_88x40.png"))
            {
                using XImage logo2 = XImage.FromFile("rsc/logo_88x40.png");
                double x = logo2.PixelWidth * 72 / logo2.HorizontalResolution;
                double y = logo2.PixelHeight * 72 / logo2.HorizontalResolution;
                gfx.DrawImage(logo2, 487 - x / 2, offset + 20 - y / 2, x, y);
            }

            gfx.DrawLine(penTabela, 50, offset, 430, offset);
            gfx.DrawLine(penTabela, 50, offset, 50, offset + 20);
            gfx.DrawLine(penTabela, 120, offset, 120, offset + 20);
            gfx.DrawLine(penTabela, 430, offset, 430, offset + 20);


            gfx.DrawString("Data-Hora", fontTextoBold, XBrushes.Black, new XRect(54, offset + 2, 66, 20), XStringFormats.TopLeft);
            gfx.DrawString(resultado.data.ToString("dd/MM/yyyy HH:mm:ss"), fontTexto, XBrushes.Black, new XRect(124, offset + 2, 176, 20), XStringFormats.TopLeft);

            if (!String.IsNullOrEmpty(resultado.operador))
            {
                // The operator cells sit at 240–310, further left than on the first page, because
                // this box ends at 430 instead of 545.
                gfx.DrawLine(penTabela, 240, offset, 240, offset + 20);
                gfx.DrawLine(penTabela, 310, offset, 310, offset + 20);

                gfx.DrawString("Operador", fontTextoBold, XBrushes.Black, new XRect(244, offset + 2, 66, 20), XStringFormats.TopLeft);
                gfx.DrawString(resultado.operador, fontTexto, XBrushes.Black, new XRect(314, offset + 2, 171, 20), XStringFormats.TopLeft);
            }

            offset += 20;

            if (!String.IsNullOrEmpty(resultado.tipoEquipamento) || !String.IsNullOrEmpty(resultado.id))
            {
                int xOffset = 50;

                gfx.DrawLine(penTabela, 50, offset, 430, offset);
                gfx.DrawLine(penTabela, 430, offset, 430, offset + 20);

                if (!String.IsNullOrEmpty(resultado.tipoEquipamento))
                {
                    gfx.DrawLine(penTabela, xOffset, offset, xOffset, offset + 20);
                    gfx.DrawLine(penTabela, xOffset + 70, offset, xOffset + 70, offset + 20);

                    gfx.DrawString("Modelo", fontTextoBold, XBrushes.Black, new XRect(xOffset + 4, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.tipoEquipamento, fontTexto, XBrushes.Black, new XRect(xOffset + 74, offset + 2, 176, 20), XStringFormats.TopLeft);
                    // Moves the serial cells by 190 instead of the first page's 250 to stay inside
                    // the 430-wide box.
                    xOffset += 190;
                }

                if (!String.IsNullOrEmpty(resultado.id))
                {
                    gfx.DrawLine(penTabela, xOffset, offset, xOffset, offset + 20);
                    gfx.DrawLine(penTabela, xOffset + 70, offset, xOffset + 70, offset + 20);

                    gfx.DrawString("Serial", fontTextoBold, XBrushes.Black, new XRect(xOffset + 4, offset + 2, 66, 20), XStringFormats.TopLeft);
                    gfx.DrawString(resultado.id, fontTexto, XBrushes.Black, new XRect(xOffset + 74, offset + 2, 171, 20), XStringFormats.TopLeft);
                }
                offset += 20;
            }

            gfx.DrawLine(penTabela, 50, offset, 430, offset);

            offset += 40;
        }

        /// <summary>
        /// Draws the full grey header box from 50 to 90 at fixed coordinates, with two centred
        /// lines of text and an optional logo at 475,55. It then adds 45 to offset, so callers must
        /// set offset to 50 first.
        /// </summary>
        private void desenhaCabecalhoRalnolor()
        {
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 545, 50);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 90, 545, 90);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 50, 90);
            gfx.DrawLine(penCabecalhoRalnolor, 545, 50, 545, 90);

            gfx.DrawString("Documento gerado pelo software CONTROLADOR - versão X.XX", fontTexto, XBrushes.LightGray, new XRect(50, 50, 495, 20), XStringFormats.Center);
            gfx.DrawString("fornecido pela Ralnolor Ind. e Com. de Equip. Eletrônicos LTDA.", fontTexto, XBrushes.LightGray, new XRect(50, 70, 495, 20), XStringFormats.Center);
            if (System.IO.File.Exists("rsc/lgetr"))
            {
                using XImage logoET = XImage.FromFile("rsc/lgetr");
                double x = logoET.PixelWidth * 72 / logoET.HorizontalResolution;
                double y = logoET.PixelHeight * 72 / logoET.HorizontalResolution;
                gfx.DrawImage(logoET, 475, 55, x, y);
            }

            offset += 45;
        }

        /// <summary>
        /// Draws the one-line grey strip from 50 to 70 used on continuation pages and adds 20 to
        /// offset.
        /// </summary>
        private void desenhaCabecalhoRalnolorSimplificado()
        {
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 545, 50);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 70, 545, 70);
            gfx.DrawLine(penCabecalhoRalnolor, 50, 50, 50, 70);
            gfx.DrawLine(penCabecalhoRalnolor, 545, 50, 545, 70);

            gfx.DrawString("CONTROLADOR - versão X.XX - Ralnolor Ind. e Com. de Equip. Eletrônicos LTDA.", fontTexto, XBrushes.LightGray, new XRect(50, 50, 495, 20), XStringFormats.Center);
            offset += 20;
        }

        /// <summary>
        /// Total pages = the stored pages plus the current one. Each stored page gets "Pág k/N" by
        /// its index. The loop leaves i at N-1, so the current page gets N/N. Example: two stored
        /// pages give "Pág 1/3", "Pág 2/3" and "Pág 3/3" on the current page. The text goes at y
        /// 802, below the 792 limit the page breaks use.
        /// </summary>
        private void insereNumeracao()
        {
            int i;
            int numPags = pages.Count + 1;

            for (i = 0; i < numPags - 1; i++) gfxs[i].DrawString("Pág " + (i + 1).ToString() + "/" + numPags.ToString(), fontTexto, XBrushes.Black, new XRect(495, 792 + 10, 50, 20), XStringFormats.Center);

            gfx.DrawString("Pág " + (i + 1).ToString() + "/" + numPags.ToString(), fontTexto, XBrushes.Black, new XRect(495, 792 + 10, 50, 20), XStringFormats.Center);
        }

        /// <summary>
        /// Prints an instruction on at most two lines. The first line is cut from the end one
        /// character at a time until it fits 341 points. The second line takes the text from where
        /// the first stopped and is cut the same way; anything beyond it is not printed. Splits can
        /// fall inside a word. Empty text draws nothing and leaves offset unchanged.
        /// </summary>
        private void insereInstrucao(string instrucao)
        {
            string firstString = "";
            string secondString = "";
            firstString = instrucao;
            while (gfx.MeasureString(firstString, fontInstrucao).Width > 341)
            {
                firstString = firstString.Substring(0, firstString.Length - 1);
            }
            // The second line exists only when the first had to be shortened.
            if (firstString.Length < instrucao.Length)
            {
                secondString = instrucao.Substring(firstString.Length);
                while (gfx.MeasureString(secondString, fontInstrucao).Width > 341)
                {
                    secondString = secondString.Substring(0, secondString.Length - 1);
                }
            }

            // Draws the label and then each line at lineHeight steps, moving offset down by two or
            // three rows in total.
            if (firstString.Length > 0)
            {
                gfx.DrawString("Instrução:", fontTextoBold, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                offset += lineHeight;
                gfx.DrawString(firstString, fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                offset += lineHeight;
                if (secondString.Length > 0)
                {
                    gfx.DrawString(secondString, fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
                    offset += lineHeight;
                }
            }
        }

        /// <summary>
        /// Prints an observation as a single line cut from the end to 341 points. Null or empty
        /// returns without moving offset, which matches the callers adding a row only for non-empty
        /// text.
        /// </summary>
        private void insereObservacao(string observacao)
        {
            if (String.IsNullOrEmpty(observacao)) return;
            string firstString = observacao;
            while (gfx.MeasureString(firstString, fontInstrucao).Width > 341)
            {
                firstString = firstString.Substring(0, firstString.Length - 1);
            }

            gfx.DrawString(firstString, fontInstrucao, XBrushes.Black, new XRect(104, offset, 495, lineHeight), XStringFormats.TopLeft);
            offset += lineHeight;
        }

    }
}

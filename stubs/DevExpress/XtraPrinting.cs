// Stand-in for DevExpress XtraPrinting: the printing system, the component link with its page header, a print preview drawn on page bitmaps (printing through System.Drawing.Printing), and the file exports (xls/xlsx through NPOI, pdf, csv, text).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Localization;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.XtraPrinting
{
    public enum ExportFormat { Xls, Xlsx, Pdf, Csv, Text, Txt, Rtf, Html, Htm, Mht, Image, Excel }
    public enum TextExportMode { Value, Text }
    public enum BrickAlignment { None, Near, Center, Far }
    public enum CommandVisibility { None, Toolbar, Menu, All }

    public enum PrintingSystemCommand
    {
        None, Background, Customize, EditPageHF, ExportCsv, ExportDocx, ExportFile, ExportGraphic, ExportHtm, ExportMht, ExportPdf, ExportRtf,
        ExportTxt, ExportXls, ExportXlsx, ExportXps, File, FillBackground, MultiplePages, Open, PageMargins, PageSetup, Print, PrintDirect, Save, Scale,
        SendCsv, SendFile, SendGraphic, SendMht, SendPdf, SendRtf, SendTxt, SendXls, SendXlsx, SendXps, StopPageBuilding, Watermark, Zoom,
    }

    public class ExportOptionsBase { }

    public class XlsExportOptions : ExportOptionsBase
    {
        public TextExportMode TextExportMode { get; set; }
        public string SheetName { get; set; } = "Sheet";
        public bool ShowGridLines { get; set; }
    }

    public class XlsxExportOptions : XlsExportOptions { }

    public class TextExportOptions : ExportOptionsBase
    {
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public string Separator { get; set; } = "\t";
        public TextExportMode TextExportMode { get; set; } = TextExportMode.Text;
        public bool QuoteStringsWithSeparators { get; set; } = true;
    }

    public class CsvExportOptions : TextExportOptions
    {
        public CsvExportOptions() { Separator = ","; }
    }

    /// <summary>What an export or a printout writes: titles, rows as shown, raw values and the footer totals.</summary>
    internal class TabelaExportada
    {
        public List<string> Titulos = new List<string>();
        public List<List<string>> Linhas = new List<List<string>>();
        public List<List<object>> Valores = new List<List<object>>();
        public List<string> Rodape;
    }

    internal static class Exportador
    {
        public static void Texto(TabelaExportada t, string caminho, TextExportOptions o)
        {
            Func<string, string> campo = s => o.QuoteStringsWithSeparators && s.Contains(o.Separator) ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            var linhas = new List<IEnumerable<string>> { t.Titulos };
            for (int i = 0; i < t.Linhas.Count; i++)
                linhas.Add(o.TextExportMode == TextExportMode.Text ? t.Linhas[i] : t.Valores[i].Select(v => Convert.ToString(v)));
            if (t.Rodape != null) linhas.Add(t.Rodape);
            File.WriteAllLines(caminho, linhas.Select(l => string.Join(o.Separator, l.Select(campo))), o.Encoding);
        }

        /// <summary>An Excel workbook (xls or xlsx); numbers stay numbers unless the options ask for text.</summary>
        public static void Xls(TabelaExportada t, string caminho, bool xlsx, string folha = null, TextExportMode modo = TextExportMode.Value)
        {
            NPOI.SS.UserModel.IWorkbook livro = xlsx ? (NPOI.SS.UserModel.IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            var planilha = livro.CreateSheet(string.IsNullOrEmpty(folha) ? "Sheet" : folha);
            var linha = planilha.CreateRow(0);
            for (int c = 0; c < t.Titulos.Count; c++) linha.CreateCell(c).SetCellValue(t.Titulos[c]);
            for (int r = 0; r < t.Linhas.Count; r++)
            {
                linha = planilha.CreateRow(r + 1);
                for (int c = 0; c < t.Titulos.Count; c++)
                {
                    var valor = t.Valores[r][c];
                    var celula = linha.CreateCell(c);
                    if (modo == TextExportMode.Value && valor is IConvertible && !(valor is string) && !(valor is DateTime) && !(valor is bool) && !(valor is char))
                        celula.SetCellValue(Convert.ToDouble(valor));
                    else
                        celula.SetCellValue(t.Linhas[r][c]);
                }
            }
            if (t.Rodape != null)
            {
                linha = planilha.CreateRow(t.Linhas.Count + 1);
                for (int c = 0; c < t.Rodape.Count; c++) linha.CreateCell(c).SetCellValue(t.Rodape[c]);
            }
            using (var arquivo = File.Create(caminho)) livro.Write(arquivo);
        }

        public static void Pdf(TabelaExportada t, string caminho, bool paisagem)
        {
            var linhas = new List<string> { string.Join(" | ", t.Titulos) };
            linhas.AddRange(t.Linhas.Select(l => string.Join(" | ", l)));
            if (t.Rodape != null) linhas.Add(string.Join(" | ", t.Rodape));
            PdfSimples.Grava(caminho, linhas, paisagem);
        }
    }

    /// <summary>Draws a TabelaExportada on pages, under a three-part header.</summary>
    internal class Paginador
    {
        private readonly TabelaExportada tabela;
        private readonly string[] cabecalho;
        private int proxima;
        private int pagina;
        internal int TotalPaginas = 1;

        public Paginador(TabelaExportada tabela, string[] cabecalho) { this.tabela = tabela; this.cabecalho = cabecalho; }

        public void Inicio() { proxima = 0; pagina = 0; }

        public void Pagina(PrintPageEventArgs e)
        {
            pagina++;
            var area = e.MarginBounds;
            using (var fonte = new Font(FontFamily.GenericSansSerif, 8f))
            using (var negrito = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold))
            {
                float altura = fonte.GetHeight(e.Graphics) + 2;
                var formatos = new[] { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far };
                for (int i = 0; i < cabecalho.Length && i < 3; i++)
                {
                    var texto = cabecalho[i].Replace("[Date Printed]", DateTime.Now.ToShortDateString()).Replace("[Page # of Pages #]", pagina + " / " + TotalPaginas);
                    e.Graphics.DrawString(texto, fonte, Brushes.Black, new RectangleF(area.Left, area.Top, area.Width, altura * 2), new StringFormat { Alignment = formatos[i] });
                }
                float y = area.Top + altura * 3;
                int n = Math.Max(1, tabela.Titulos.Count);
                float largura = area.Width / (float)n;
                Action<IList<string>, Font> escreve = (celulas, f) =>
                {
                    for (int c = 0; c < celulas.Count; c++)
                        e.Graphics.DrawString(celulas[c], f, Brushes.Black, new RectangleF(area.Left + c * largura, y, largura, altura));
                    y += altura;
                };
                escreve(tabela.Titulos, negrito);
                while (proxima < tabela.Linhas.Count && y + altura <= area.Bottom) escreve(tabela.Linhas[proxima++], fonte);
                bool fim = proxima >= tabela.Linhas.Count;
                if (fim && tabela.Rodape != null && y + altura <= area.Bottom) escreve(tabela.Rodape, negrito);
                e.HasMorePages = !fim;
            }
        }
    }

    /// <summary>A plain text PDF in the built-in Helvetica font, one line per row.</summary>
    internal static class PdfSimples
    {
        public static void Grava(string caminho, IList<string> linhas, bool paisagem)
        {
            int largura = paisagem ? 842 : 595, altura = paisagem ? 595 : 842, porPagina = (altura - 80) / 12;
            var paginas = new List<IList<string>>();
            for (int i = 0; i < linhas.Count || paginas.Count == 0; i += porPagina) paginas.Add(linhas.Skip(i).Take(porPagina).ToList());
            var objetos = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var filhos = new List<string>();
            foreach (var p in paginas)
            {
                var sb = new StringBuilder("BT /F1 9 Tf 40 " + (altura - 40) + " Td 12 TL\n");
                foreach (var l in p) sb.Append("(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                sb.Append("ET");
                objetos.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(sb.ToString()) + " >>\nstream\n" + sb + "\nendstream");
                objetos.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + largura + " " + altura + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objetos.Count + " 0 R >>");
                filhos.Add(objetos.Count + " 0 R");
            }
            objetos[1] = "<< /Type /Pages /Kids [" + string.Join(" ", filhos) + "] /Count " + paginas.Count + " >>";
            var enc = Encoding.GetEncoding(1252);
            using (var s = File.Create(caminho))
            {
                var posicoes = new List<long>();
                Action<string> escreve = x => { var b = enc.GetBytes(x); s.Write(b, 0, b.Length); };
                escreve("%PDF-1.4\n");
                for (int i = 0; i < objetos.Count; i++) { posicoes.Add(s.Position); escreve((i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n"); }
                long xref = s.Position;
                escreve("xref\n0 " + (objetos.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(posicoes.Select(p => p.ToString("0000000000") + " 00000 n \n")));
                escreve("trailer\n<< /Size " + (objetos.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }

    /// <summary>Draws pages on A4 bitmaps at 100 dpi and shows them in a window, so a preview needs no printer; its button prints.</summary>
    internal static class Previa
    {
        public static List<Bitmap> Paginas(Action inicio, Action<PrintPageEventArgs> pagina, bool paisagem)
        {
            int w = paisagem ? 1169 : 827, h = paisagem ? 827 : 1169;
            var lista = new List<Bitmap>();
            inicio();
            PrintPageEventArgs e;
            do
            {
                var bmp = new Bitmap(w, h);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    e = new PrintPageEventArgs(g, new Rectangle(50, 50, w - 100, h - 100), new Rectangle(0, 0, w, h), null);
                    pagina(e);
                }
                lista.Add(bmp);
            } while (e.HasMorePages && lista.Count < 1000);
            return lista;
        }

        public static PrintDocument Documento(Paginador pag, bool paisagem, Margins margens)
        {
            var doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = paisagem;
            doc.DefaultPageSettings.Margins = margens;
            doc.BeginPrint += (s, e) => pag.Inicio();
            doc.PrintPage += (s, e) => pag.Pagina(e);
            return doc;
        }

        public static void Mostra(Action inicio, Action<PrintPageEventArgs> pagina, bool paisagem, PrintDocument doc)
        {
            var paginas = Paginas(inicio, pagina, paisagem);
            var localizador = PreviewLocalizer.Active ?? new PreviewLocalizer();
            using (var form = new Form { Text = localizador.GetLocalizedString(PreviewStringId.Msg_Page), Size = new Size(paisagem ? 1220 : 880, 760), StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false })
            {
                var painel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
                foreach (var p in paginas) painel.Controls.Add(new PictureBox { Image = p, Size = p.Size, BorderStyle = BorderStyle.FixedSingle });
                var imprimir = new Button { Text = localizador.GetLocalizedString(PreviewStringId.Menu_RunPrint), Dock = DockStyle.Top };
                imprimir.Click += (s, e) => doc.Print();
                form.Controls.Add(painel);
                form.Controls.Add(imprimir);
                form.ShowDialog();
            }
            paginas.ForEach(b => b.Dispose());
        }
    }

    public class PageHeaderArea
    {
        public List<string> Content { get; } = new List<string>();
        public BrickAlignment LineAlignment { get; set; }
        public Font Font { get; set; }
    }

    public class PageHeaderFooter
    {
        public PageHeaderArea Header { get; } = new PageHeaderArea();
        public PageHeaderArea Footer { get; } = new PageHeaderArea();
    }

    public class LinkBase : Component
    {
        public PrintingSystem PrintingSystem { get; internal set; }
        public bool Landscape { get; set; }
        public object PageHeaderFooter { get; set; } = new PageHeaderFooter();
        public Margins Margins { get; set; } = new Margins(50, 50, 50, 50);

        internal virtual TabelaExportada Tabela() { return new TabelaExportada(); }

        /// <summary>The link's pages, with the page count that the header shows.</summary>
        internal Paginador Paginador()
        {
            var pag = new Paginador(Tabela(), ((PageHeaderFooter)PageHeaderFooter).Header.Content.ToArray());
            var paginas = Previa.Paginas(pag.Inicio, pag.Pagina, Landscape);
            pag.TotalPaginas = paginas.Count;
            paginas.ForEach(b => b.Dispose());
            return pag;
        }

        /// <summary>A PrintDocument that prints the link's rows.</summary>
        public PrintDocument CriaDocumento() { return Previa.Documento(Paginador(), Landscape, Margins); }

        public void CreateDocument() { }

        public void ShowPreviewDialog()
        {
            var pag = Paginador();
            Previa.Mostra(pag.Inicio, pag.Pagina, Landscape, Previa.Documento(pag, Landscape, Margins));
        }

        public void ShowPreview() { ShowPreviewDialog(); }
        public void Print() { CriaDocumento().Print(); }

        public void ExportToXls(string caminho) { Exportador.Xls(Tabela(), caminho, false); }
        public void ExportToXlsx(string caminho) { Exportador.Xls(Tabela(), caminho, true); }
        public void ExportToPdf(string caminho) { Exportador.Pdf(Tabela(), caminho, Landscape); }
    }

    /// <summary>Holds the links to print and the preview commands shown (all of them are plain printing here).</summary>
    public class PrintingSystem : Component
    {
        private readonly Dictionary<PrintingSystemCommand, CommandVisibility> comandos = new Dictionary<PrintingSystemCommand, CommandVisibility>();

        public PrintingSystem() { Links = new LinkCollection(this); }
        public LinkCollection Links { get; }
        public void SetCommandVisibility(PrintingSystemCommand comando, CommandVisibility visibilidade) { comandos[comando] = visibilidade; }
        public CommandVisibility GetCommandVisibility(PrintingSystemCommand comando) { CommandVisibility v; return comandos.TryGetValue(comando, out v) ? v : CommandVisibility.All; }
    }

    public class LinkCollection : List<LinkBase>
    {
        private readonly PrintingSystem dono;
        internal LinkCollection(PrintingSystem dono) { this.dono = dono; }
        public void AddRange(object[] links) { foreach (LinkBase l in links) { l.PrintingSystem = dono; Add(l); } }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    using DevExpress.XtraPrinting;

    /// <summary>Prints a component: a grid prints its visible columns and rows as shown.</summary>
    public class PrintableComponentLink : LinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(PrintingSystem ps) { ps.Links.AddRange(new object[] { this }); }
        public IComponent Component { get; set; }

        internal override TabelaExportada Tabela() { return (Component as DevExpress.XtraGrid.GridControl)?.Tabela() ?? new TabelaExportada(); }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public class PreviewLocalizer : XtraLocalizer<PreviewStringId>
    {
        public static XtraLocalizer<PreviewStringId> Active { get; set; } = new PreviewLocalizer();
    }
}

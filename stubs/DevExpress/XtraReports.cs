// Stand-in for DevExpress XtraReports: a report is a tree of controls in bands; ReportPrintTool previews and prints the texts of its controls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XRControlCollection : Collection<XRControl>
    {
        public void AddRange(XRControl[] controles) { foreach (var c in controles) Add(c); }
    }

    public class XRControl : Component
    {
        protected XRControlCollection fXRControls = new XRControlCollection();
        public XRControlCollection Controls { get { return fXRControls; } }
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public object Tag { get; set; }
        public RectangleF BoundsF { get; set; }
        public Font Font { get; set; }
    }

    public class XRLabel : XRControl { }

    public class Band : XRControl
    {
        public float HeightF { get; set; } = 50;
    }

    public class TopMarginBand : Band { }
    public class DetailBand : Band { }
    public class BottomMarginBand : Band { }

    public class XtraReport : Band, ISupportInitialize
    {
        public XRControlCollection Bands { get { return fXRControls; } }
        public string Version { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public bool Landscape { get; set; }

        protected internal virtual void BeforeReportPrint() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Prints a report: each band's control texts, one line each, in band order.</summary>
    public class ReportPrintTool
    {
        public ReportPrintTool(XtraReport report) { Report = report; }
        public XtraReport Report { get; }

        private void Inicio(out Action inicio, out Action<PrintPageEventArgs> pagina)
        {
            Report.BeforeReportPrint();
            var textos = Report.Bands.SelectMany(b => b.Controls.Select(c => c.Text)).ToList();
            int proximo = 0;
            inicio = () => proximo = 0;
            pagina = e =>
            {
                using (var fonte = new Font(FontFamily.GenericSansSerif, 9f))
                {
                    float y = e.MarginBounds.Top, h = fonte.GetHeight(e.Graphics) + 2;
                    while (proximo < textos.Count && y + h <= e.MarginBounds.Bottom) { e.Graphics.DrawString(textos[proximo++], fonte, Brushes.Black, e.MarginBounds.Left, y); y += h; }
                    e.HasMorePages = proximo < textos.Count;
                }
            };
        }

        public PrintDocument CriaDocumento()
        {
            Inicio(out var inicio, out var pagina);
            return Documento(inicio, pagina);
        }

        private PrintDocument Documento(Action inicio, Action<PrintPageEventArgs> pagina)
        {
            var doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = Report.Landscape;
            doc.BeginPrint += (s, e) => inicio();
            doc.PrintPage += (s, e) => pagina(e);
            return doc;
        }

        public void ShowPreview()
        {
            Inicio(out var inicio, out var pagina);
            DevExpress.XtraPrinting.Previa.Mostra(inicio, pagina, Report.Landscape, Documento(inicio, pagina));
        }

        public void ShowPreviewDialog() { ShowPreview(); }
        public void Print() { CriaDocumento().Print(); }
    }
}

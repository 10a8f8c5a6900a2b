// Stand-in for the ReportViewer WinForms control (Microsoft.Reporting.WinForms), which no feed serves: it shows the report's data source in a grid and renders it as a plain table image.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum ZoomMode { Percent, PageWidth, FullPage }

    public sealed class Warning
    {
        public string Message { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }

        public List<string> Values { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport : IDisposable
    {
        private readonly Dictionary<string, string> parametros = new Dictionary<string, string>();

        internal event EventHandler Atualizado;

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public string ReportPath { get; set; }

        public string DisplayName { get; set; }

        public bool EnableExternalImages { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                parametros[p.Name] = p.Values.FirstOrDefault();
            }
        }

        public void Refresh()
        {
            Atualizado?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            DataSources.Clear();
        }

        /// <summary>Rows of the first data source as a table (columns from a DataTable or the items' public properties).</summary>
        public DataTable Dados()
        {
            object valor = DataSources.Count > 0 ? DataSources[0].Value : null;
            if (valor is DataSet ds)
            {
                valor = ds.Tables.Count > 0 ? ds.Tables[0] : null;
            }
            if (valor is DataTable dt)
            {
                return dt;
            }
            DataTable tabela = new DataTable(DataSources.Count > 0 ? DataSources[0].Name : "Dados");
            if (!(valor is IEnumerable itens))
            {
                return tabela;
            }
            List<object> lista = itens.Cast<object>().ToList();
            if (lista.Count == 0)
            {
                return tabela;
            }
            var propriedades = lista[0].GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToList();
            foreach (var p in propriedades)
            {
                tabela.Columns.Add(p.Name, typeof(string));
            }
            foreach (object item in lista)
            {
                tabela.Rows.Add(propriedades.Select(p => (object)Convert.ToString(p.GetValue(item, null))).ToArray());
            }
            return tabela;
        }

        /// <summary>Draws the data as a plain table; "Image" gives a TIFF (or the DeviceInfo's OutputFormat), anything else a PNG.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            DataTable tabela = Dados();
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            bool tiff = string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase)
                && (deviceInfo == null || deviceInfo.IndexOf("<OutputFormat>", StringComparison.OrdinalIgnoreCase) < 0 || deviceInfo.IndexOf("TIFF", StringComparison.OrdinalIgnoreCase) >= 0);
            mimeType = tiff ? "image/tiff" : "image/png";
            fileNameExtension = tiff ? "tif" : "png";

            using (Font fonte = new Font(FontFamily.GenericSansSerif, 9f))
            {
                const int largura = 1000, alturaLinha = 20, margem = 10;
                int linhas = tabela.Rows.Count + 2;
                using (Bitmap bmp = new Bitmap(largura, margem * 2 + linhas * alturaLinha))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawString(DisplayName ?? string.Empty, fonte, Brushes.Black, margem, margem);
                    int colunas = Math.Max(1, tabela.Columns.Count);
                    int larguraColuna = (largura - margem * 2) / colunas;
                    for (int c = 0; c < tabela.Columns.Count; c++)
                    {
                        g.DrawString(tabela.Columns[c].ColumnName, fonte, Brushes.Black, new RectangleF(margem + c * larguraColuna, margem + alturaLinha, larguraColuna, alturaLinha));
                    }
                    for (int r = 0; r < tabela.Rows.Count; r++)
                    {
                        for (int c = 0; c < tabela.Columns.Count; c++)
                        {
                            g.DrawString(Convert.ToString(tabela.Rows[r][c]), fonte, Brushes.Black, new RectangleF(margem + c * larguraColuna, margem + (r + 2) * alturaLinha, larguraColuna, alturaLinha));
                        }
                    }
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bmp.Save(ms, tiff ? ImageFormat.Tiff : ImageFormat.Png);
                        return ms.ToArray();
                    }
                }
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly DataGridView grade;

        public ReportViewer()
        {
            grade = new DataGridView
            {
                Name = "grade",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            Controls.Add(grade);
            LocalReport = new LocalReport();
            LocalReport.Atualizado += (s, e) => RefreshReport();
        }

        public LocalReport LocalReport { get; private set; }

        public DisplayMode DisplayMode { get; private set; }

        public ZoomMode ZoomMode { get; set; }

        public bool ShowBackButton { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowPageNavigationControls { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowStopButton { get; set; }

        public void RefreshReport()
        {
            grade.DataSource = LocalReport.DataSources.Count > 0 ? LocalReport.Dados() : null;
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void Clear()
        {
            LocalReport.DataSources.Clear();
            grade.DataSource = null;
        }
    }
}

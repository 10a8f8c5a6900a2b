using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Localization;
using DevExpressCustom;
using Xunit;

namespace Tests
{
    public class DxGridAlnolorTests
    {
        private static DataTable Vendas()
        {
            var t = new DataTable("Vendas");
            t.Columns.Add("Nome", typeof(string));
            t.Columns.Add("Peso", typeof(double));
            t.Columns.Add("Data", typeof(DateTime));
            t.Rows.Add("Alcatra", 12.5, new DateTime(2024, 3, 5));
            t.Rows.Add("Picanha", 1.25, new DateTime(2024, 3, 6));
            return t;
        }

        private static DxGridAlnolor Grade(out GridColumn[] colunas)
        {
            var grid = new DxGridAlnolor { Name = "gridDados" };
            colunas = new[] {
                grid.AlnolorCriaColunaString(false, "Nome", "Produto"),
                grid.AlnolorCriaColunaFloat(false, "Peso", "Peso", true, 3),
                grid.AlnolorCriaColunaData(false, "Data", "Data") };
            grid.DataSource = Vendas();
            grid.AlnolorConfiguraGridNaoEditavel(colunas, true);
            return grid;
        }

        private static string Pasta()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "dx006-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return pasta;
        }

        [Fact]
        public void Colunas_MostramAsLinhasComSeusFormatosETotal()
        {
            var grid = Grade(out var colunas);
            var view = grid.GridViewAlnolor;

            Assert.Equal(new[] { 1, 2, 3 }, colunas.Select(c => c.VisibleIndex).ToArray());
            Assert.Equal(2, view.RowCount);
            Assert.Equal("Picanha", view.GetRowCellValue(1, "Nome"));
            Assert.Equal(12.5.ToString("F3"), view.GetRowCellDisplayText(0, colunas[1]));
            Assert.Equal("05/03/2024", view.GetRowCellDisplayText(0, colunas[2]).Replace('-', '/').Replace('.', '/'));
            Assert.Equal(string.Format("{0:F3}", 13.75m), colunas[1].SummaryText);
            Assert.False(view.OptionsBehavior.Editable);
        }

        [Fact]
        public void CriaSumarioGrupo_SoParaCampoDeColunaExistente()
        {
            var grid = Grade(out _);
            grid.AlnolorCriaSumarioGrupo("Inexistente", SummaryItemType.Count, "{0}");
            Assert.Empty(grid.GridViewAlnolor.GroupSummary);
            grid.AlnolorCriaSumarioGrupo("Peso", SummaryItemType.Sum, "{0:F3}");
            Assert.Single(grid.GridViewAlnolor.GroupSummary);
        }

        [Fact]
        public void ExportarDados_SemDialogo_GravaNoFormatoPedido()
        {
            var grid = Grade(out _);
            var pasta = Pasta();

            grid.ExportarDados(ExportFormat.Text, pasta, "dados.txt", false);
            var linhas = File.ReadAllLines(Path.Combine(pasta, "dados.txt"), Encoding.UTF8);
            Assert.Equal("Produto|Peso|Data", linhas[0]);
            Assert.StartsWith("Alcatra|" + 12.5.ToString("F3") + "|", linhas[1]);

            grid.ExportarDados(ExportFormat.Csv, pasta, "dados.csv", false);
            Assert.StartsWith("Produto,Peso,Data", File.ReadAllText(Path.Combine(pasta, "dados.csv")));

            grid.ExportarDados(ExportFormat.Xlsx, pasta, "dados.xlsx", false);
            using (var f = File.OpenRead(Path.Combine(pasta, "dados.xlsx")))
                Assert.Equal("Picanha", new NPOI.XSSF.UserModel.XSSFWorkbook(f).GetSheetAt(0).GetRow(2).GetCell(0).StringCellValue);

            grid.ExportarDados(ExportFormat.Xls, pasta, "dados.xls", false, new XlsExportOptions { TextExportMode = TextExportMode.Value });
            using (var f = File.OpenRead(Path.Combine(pasta, "dados.xls")))
                Assert.Equal(1.25, new NPOI.HSSF.UserModel.HSSFWorkbook(f).GetSheetAt(0).GetRow(2).GetCell(1).NumericCellValue);

            grid.ExportarDados(ExportFormat.Pdf, pasta, "dados.pdf", false);
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(pasta, "dados.pdf")));

            var ex = Assert.Throws<Exception>(() => grid.ExportarDados(ExportFormat.Csv, "", "dados.csv", false));
            Assert.Equal("Informe a pasta para exportação.", ex.Message);
        }

        [Fact]
        public void Layout_SalvoAoFecharECarregadoNaMesmaTela()
        {
            var pasta = Pasta();
            Func<DxGridAlnolor> tela = () =>
            {
                var form = new Form { Name = "FrmTeste" };
                var painel = new Panel { Name = "panel1" };
                var grid = Grade(out _);
                grid.PropriedadesAlnolor.UtilizaLayout = true;
                grid.PropriedadesAlnolor.PastaSalvarLayout = pasta;
                painel.Controls.Add(grid);
                form.Controls.Add(painel);
                return grid;
            };

            var primeira = tela();
            Assert.Equal("FrmTeste_panel1_gridDados.xml", primeira.AlnolorGetNomeArquivoLayout());
            primeira.GridViewAlnolor.Columns["Peso"].Caption = "Peso líquido";
            primeira.GridViewAlnolor.Columns["Nome"].Visible = false;
            primeira.Dispose();
            Assert.True(File.Exists(primeira.AlnolorGetFullPathArquivoLayout()));

            var segunda = tela();
            segunda.AlnolorCarregaLayoute();
            Assert.Equal("Peso líquido", segunda.GridViewAlnolor.Columns["Peso"].Caption);
            Assert.False(segunda.GridViewAlnolor.Columns["Nome"].Visible);

            segunda.onObtemNomeArquivoPersonalizacao += (s, e) => e.NomeDoArquivo = "outro.xml";
            Assert.Equal("outro.xml", segunda.AlnolorGetNomeArquivoLayout());
        }

        [Fact]
        public void AoCarregar_PintaComCoresAlnolorEPastaPadrao()
        {
            var grid = Grade(out _);
            using (var form = new Form { Name = "FrmCores" })
            {
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                Assert.Equal(System.Drawing.Color.FromArgb(57, 87, 138), grid.GridViewAlnolor.Appearance.FocusedRow.BackColor);
                Assert.Equal(System.Drawing.Color.DimGray, grid.GridViewAlnolor.Appearance.GroupPanel.ForeColor);
                Assert.EndsWith("\\", grid.PropriedadesAlnolor.PastaSalvarLayout);
                form.Close();
            }
        }

        [Fact]
        public void AlnolorVizualizar_MostraPreviaDaGradeNaOrientacaoPedida()
        {
            var grid = Grade(out _);
            grid.PropriedadesAlnolor.ImprimePaisagem = true;
            System.Drawing.Image pagina = null;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var previa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (previa == null) return;
                timer.Stop();
                pagina = Todos(previa).OfType<PictureBox>().First().Image.Clone() as System.Drawing.Image;
                previa.Close();
            };
            timer.Start();
            grid.AlnolorVizualizar();
            Assert.NotNull(pagina);
            Assert.True(pagina.Width > pagina.Height);
        }

        private static System.Collections.Generic.IEnumerable<Control> Todos(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(f => new[] { f }.Concat(Todos(f)));
        }

        [Fact]
        public void Localizadores_TextosEmPortugues()
        {
            new DxGridAlnolor();
            Assert.Equal("Portuguese", GridLocalizer.Active.Language);
            Assert.Equal("File {0} is not found", GridLocalizer.Active.GetLocalizedString(GridStringId.ErrorFindingLayoutFile));
            Assert.Equal("[Date Printed]", PreviewLocalizer.Active.GetLocalizedString(PreviewStringId.Cbo_DatePrinted));
            Assert.Equal("Custom {0}", BarLocalizer.Active.GetLocalizedString(BarString.ToolbarName));
            Assert.Equal("Portuguese", DevExpress.XtraEditors.Controls.Localizer.Active.Language);
        }
    }
}

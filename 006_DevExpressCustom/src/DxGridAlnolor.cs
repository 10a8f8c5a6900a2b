/*
 * Extends the DevExpress GridControl with helpers for its main GridView: column factories that
 * format text, currency, decimal and date fields and can add footer or group summaries, a method
 * that loads such columns into a read-only view, exporters to xls, xlsx, pdf, csv and
 * pipe-separated text, and a print preview. The view's layout is kept as an XML file. The first
 * OnLoaded outside design mode fills in a default folder, restores the layout, applies a fixed
 * colour scheme and custom group-panel drawing. Dispose writes the layout back, but only if that
 * load ran. Layout file names come from the form, parent and control names unless the
 * onObtemNomeArquivoPersonalizacao handler replaces them. The first instance constructed also
 * installs the four localizers, which are static and shared by every grid.
 */
namespace DevExpressCustom {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.Utils.Localization;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Localization;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Localization;
    using DevExpress.XtraBars.Localization;
    using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.Componentes.Eventos;
    using System.IO;
    using DevExpress.XtraPrintingLinks;

    public class DxGridAlnolor : GridControl {

        /// <summary>
        /// Static, so one flag serves every instance: only the first grid constructed installs the
        /// localizers, and later grids skip that step.
        /// </summary>
        private static bool LocalizationStarted;
        /// <summary>
        /// Set by the first OnLoaded outside design mode. It keeps that setup from running twice
        /// and lets Dispose save the layout only for a grid that really loaded.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Cached layout file name. AlnolorGetNomeArquivoLayout builds it once and then overwrites
        /// it with whatever the personalization handler returns.
        /// </summary>
        private string nomeArquivoLayOutXML;
        /// <summary>
        /// Only ever increases for this instance, even when AlnolorConfiguraGridNaoEditavel clears
        /// the columns. Each column made by AlnolorCriaColunaDefault takes the next value as its
        /// VisibleIndex.
        /// </summary>
        private int totalColunasCriadas;

        /// <summary>
        /// The as cast yields null when the main view is not a GridView. Every member below that
        /// dereferences this property needs the main view to be a GridView.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView AlnolorDXGridView {
            get { return this.MainView as DevExpress.XtraGrid.Views.Grid.GridView; }
        }

        /// <summary>
        /// Raised by TraduzTag so the host can map a numeric tag to display text.
        /// </summary>
        public event EventHandler<TraducaoEvento> OnTraducaodeTag;
        /// <summary>
        /// Raised every time the layout file name is requested. The handler can change
        /// NomeDoArquivo, and the changed name is cached and reused.
        /// </summary>
        public event EventHandler<NomeArquivoEvento> onObtemNomeArquivoPersonalizacao;

        /// <summary>
        /// Without a subscriber the tag comes back as its decimal text, so tag 42 gives "42". With
        /// a subscriber the result is whatever Texto holds after the handlers run.
        /// </summary>
        internal string TraduzTag(int tag) {
            string retorno = tag.ToString();

            if (this.OnTraducaodeTag != null) {
                var traducao = new TraducaoEvento(tag);
                this.OnTraducaodeTag(this, traducao);
                retorno = traducao.Texto;
            }
            return retorno;
        }

        /// <summary>
        /// Saving happens before components and the base control are disposed. The loaded check
        /// keeps a grid that never finished loading from overwriting a saved layout file.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!this.DesignMode && this.loaded && this.PropriedadesAlnolor.UtilizaLayout) {
                this.AlnolorSalvarLayoute();
            }
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These two words go into the right-hand part of the print preview header built by
        /// AlnolorVizualizar.
        /// </summary>
        public string TraducaoData { get; set; } = "Data";
        public string TraducaoPagina { get; set; } = "Página";

        /// <summary>
        /// Both constructors end in IniciaDefault, so PropriedadesAlnolor is never null once
        /// construction finishes.
        /// </summary>
        public DxGridAlnolor() {
            this.InitializeComponent();
            this.IniciaDefault();
        }

        public DxGridAlnolor(IContainer container) {
            // The grid joins the container first, then builds its own components container and
            // defaults.
            container.Add(this);
            this.InitializeComponent();
            this.IniciaDefault();
        }

        /// <summary>
        /// This always replaces PropriedadesAlnolor with a new instance. Calling it again after
        /// setup discards the folder, layout and colour settings.
        /// </summary>
        public void IniciaDefault() {
            this.PropriedadesAlnolor = new PropriedadesAlnolorClass();
            if (!LocalizationStarted) {
                LocalizationStarted = true;
                // The first grid constructed is passed to each localizer. Once the flag is set,
                // later grids reuse these localizers and change nothing.
                GridLocalizer.Active = new PtBrGridLocalizer(this);
                Localizer.Active = new PtBrXtraEditorLocalizer(this);
                PreviewLocalizer.Active = new ptBrPrintLocalizer(this);
                BarLocalizer.Active = new PtBrXtraBarLocalizer(this);
            }
        }

        /// <summary>
        /// This runs at most once per instance and never in the designer. base.OnLoaded is called
        /// on every path.
        /// </summary>
        protected override void OnLoaded() {
            if (!this.DesignMode && !this.loaded) {
                this.loaded = true;
                // The folder must be filled in before the layout is loaded, because the full path
                // is the folder and the name joined directly.
                if (String.IsNullOrEmpty(this.PropriedadesAlnolor.PastaSalvarLayout)) {
                    this.PropriedadesAlnolor.PastaSalvarLayout = Metodos.IncluiBarra(InfoProduto.AreaSalvacaoDadosComum());
                }
                // The layout is restored before the colours are painted. So when UsarCoresAlnolor
                // is set, the scheme's values replace any restored values for the same appearance
                // properties.
                if (this.PropriedadesAlnolor.UtilizaLayout) {
                    this.AlnolorCarregaLayoute();
                }
                if (this.PropriedadesAlnolor.UsarCoresAlnolor) {
                    this.AlnolorPintaGrid();
                }
                // This runs after AlnolorPintaGrid, so its group panel text colour replaces the
                // scheme's black.
                this.ConfiguraBordaAlnolorDXGridView();
            }
            base.OnLoaded();
        }

        public void AlnolorCarregaLayoute() {
            // Nothing happens if the file is missing, for example on first use, and the grid keeps
            // its current layout. The path is computed twice here, so the name handler is raised
            // twice per load.
            if (this.PropriedadesAlnolor.UtilizaLayout && File.Exists(this.AlnolorGetFullPathArquivoLayout())) {
                this.AlnolorDXGridView.RestoreLayoutFromXml(this.AlnolorGetFullPathArquivoLayout());
            }
        }

        public void AlnolorSalvarLayoute() {
            if (this.PropriedadesAlnolor.UtilizaLayout) {
                // This is the same path that AlnolorCarregaLayoute reads, so a layout saved here
                // is found on the next load as long as the name handler returns the same name.
                string nomeArquivo = this.AlnolorGetFullPathArquivoLayout();
                if (!String.IsNullOrEmpty(nomeArquivo)) {
                    // Directory.CreateDirectory also creates any missing parent folders, so a deep
                    // layout folder can be created in a single call.
                    string pasta = Path.GetDirectoryName(nomeArquivo) + @"\";
                    if (!Directory.Exists(pasta)) {
                        Directory.CreateDirectory(pasta);
                    }
                    this.AlnolorDXGridView.SaveLayoutToXml(nomeArquivo);
                }
            }
        }

        public string AlnolorGetNomeArquivoLayout() {
            if (String.IsNullOrEmpty(this.nomeArquivoLayOutXML)) {
                // This needs the grid to sit on a form and to have a parent when it is first
                // called, because FindForm and Parent are dereferenced. For example, form FrmA,
                // parent panel1 and grid grid1 give "FrmA_panel1_grid1.xml".
                this.nomeArquivoLayOutXML = this.FindForm().Name + "_" + this.Parent.Name + "_" + this.Name + ".xml";
            }
            if (this.onObtemNomeArquivoPersonalizacao != null) {
                var pers = new NomeArquivoEvento(this.nomeArquivoLayOutXML);
                this.onObtemNomeArquivoPersonalizacao(this, pers);
                // The handler's result is stored in the cache, so the next call passes the changed
                // name, not the default, to the handler. An empty result makes the next call
                // rebuild the default name.
                this.nomeArquivoLayOutXML = pers.NomeDoArquivo;
            }
            return this.nomeArquivoLayOutXML;
        }

        public string AlnolorGetFullPathArquivoLayout() {
            if (!String.IsNullOrEmpty(this.PropriedadesAlnolor.PastaSalvarLayout)) {
                // The folder and name are joined by plain concatenation, so PastaSalvarLayout must
                // already end with a path separator. An empty folder leaves a bare name, which
                // resolves against the current directory.
                return this.PropriedadesAlnolor.PastaSalvarLayout + this.AlnolorGetNomeArquivoLayout();
            }
            return this.AlnolorGetNomeArquivoLayout();
        }

        /// <summary>
        /// Builds a print preview of this grid, shows it modally and then disposes the link and the
        /// printing system. Landscape orientation comes from ImprimePaisagem.
        /// </summary>
        public void AlnolorVizualizar() {
            var ps = new PrintingSystem();
            var link = new PrintableComponentLink();
            ps.Links.AddRange(new object[] { link });
            link.Component = this;
            link.Landscape = this.PropriedadesAlnolor.ImprimePaisagem;
            // The left and centre header parts each hold two title lines joined by a line break.
            string LinhaHeader1 = this.PropriedadesAlnolor.TituloRelatorioEsquerda1 + Environment.NewLine + this.PropriedadesAlnolor.TituloRelatorioEsquerda2;
            string LinhaHeader2 = this.PropriedadesAlnolor.TituloRelatorioCentro1 + Environment.NewLine + this.PropriedadesAlnolor.TituloRelatorioCentro2;
            // The bracketed tokens are DevExpress header placeholders that are filled in at print
            // time. With the default words this reads "Data: [Date Printed]  Página: [Page # of
            // Pages #]".
            string LinhaHeader3 = this.TraducaoData + ": [Date Printed]  " + this.TraducaoPagina + ": [Page # of Pages #]";
            var pageHeaderFooter = link.PageHeaderFooter as PageHeaderFooter;
            pageHeaderFooter.Header.Content.Clear();
            // The three strings fill the header's left, centre and right sections in that order.
            pageHeaderFooter.Header.Content.AddRange(new string[] { LinhaHeader1, LinhaHeader2, LinhaHeader3 });
            pageHeaderFooter.Header.LineAlignment = BrickAlignment.Center;
            // This and the following calls hide the export, send, file, page setup, background,
            // scale, zoom and multi-page commands in the preview window.
            ps.SetCommandVisibility(PrintingSystemCommand.ExportFile, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportPdf, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Open, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.File, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Save, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Customize, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.EditPageHF, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.PageSetup, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Watermark, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendCsv, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendFile, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendMht, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendPdf, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendRtf, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendTxt, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendXls, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendXlsx, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendGraphic, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.SendXps, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.StopPageBuilding, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Background, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.FillBackground, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Scale, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.PageMargins, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportGraphic, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportXls, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportXps, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportXlsx, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportCsv, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportRtf, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportTxt, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportMht, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportHtm, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.ExportDocx, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.Zoom, CommandVisibility.None);
            ps.SetCommandVisibility(PrintingSystemCommand.MultiplePages, CommandVisibility.None);
            // ShowPreviewDialog blocks until the preview closes, so the disposals below run only
            // after the user is done with it.
            link.ShowPreviewDialog();
            link.Dispose();
            ps.Dispose();
        }

        /// <summary>
        /// Called only from OnLoaded when UsarCoresAlnolor is set. Each colour is paired with its
        /// Options.Use flag, and without that flag the view ignores the value. A small set of RGB
        /// triples is reused across related elements, such as the buttons and the focused row.
        /// </summary>
        private void AlnolorPintaGrid() {
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.AlnolorDXGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.BackColor = Color.FromArgb(81, 109, 158);
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.FromArgb(81, 109, 158);
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.AlnolorDXGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.Empty.BackColor = Color.FromArgb(239, 235, 220);
            // BackColor2 gives the empty area a two-colour fill. The filter panel, group panel and
            // row separator below use the same pairing.
            this.AlnolorDXGridView.Appearance.Empty.BackColor2 = Color.White;
            this.AlnolorDXGridView.Appearance.Empty.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.EvenRow.BackColor = Color.FromArgb(229, 234, 237);
            this.AlnolorDXGridView.Appearance.EvenRow.ForeColor = Color.Black;
            this.AlnolorDXGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.FilterCloseButton.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.AlnolorDXGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.FilterPanel.BackColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.FilterPanel.BackColor2 = Color.White;
            this.AlnolorDXGridView.Appearance.FilterPanel.ForeColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.FixedLine.BackColor = Color.FromArgb(167, 178, 185);
            this.AlnolorDXGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.FocusedCell.BackColor = Color.White;
            this.AlnolorDXGridView.Appearance.FocusedCell.ForeColor = Color.Black;
            this.AlnolorDXGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.FocusedRow.BackColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.FocusedRow.ForeColor = Color.White;
            this.AlnolorDXGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.GroupButton.BackColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.GroupButton.BorderColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.GroupButton.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.AlnolorDXGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.GroupPanel.BackColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.GroupPanel.BackColor2 = Color.White;
            // ConfiguraBordaAlnolorDXGridView runs later in OnLoaded and replaces this group panel
            // text colour.
            this.AlnolorDXGridView.Appearance.GroupPanel.ForeColor = Color.Black;
            this.AlnolorDXGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.GroupRow.BackColor = Color.FromArgb(81, 109, 158);
            this.AlnolorDXGridView.Appearance.GroupRow.BorderColor = Color.FromArgb(81, 109, 158);
            this.AlnolorDXGridView.Appearance.GroupRow.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.AlnolorDXGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.HideSelectionRow.BackColor = Color.FromArgb(128, 153, 195);
            this.AlnolorDXGridView.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.HorzLine.BackColor = Color.FromArgb(167, 178, 185);
            this.AlnolorDXGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.OddRow.BackColor = Color.FromArgb(249, 251, 252);
            this.AlnolorDXGridView.Appearance.OddRow.ForeColor = Color.Black;
            this.AlnolorDXGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.Preview.BackColor = Color.FromArgb(251, 250, 248);
            // The preview font is a new Font created on every call. It is used only for preview
            // text under rows.
            this.AlnolorDXGridView.Appearance.Preview.Font = new Font("Verdana", 7.5F);
            this.AlnolorDXGridView.Appearance.Preview.ForeColor = Color.FromArgb(57, 87, 138);
            this.AlnolorDXGridView.Appearance.Preview.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.Preview.Options.UseFont = true;
            this.AlnolorDXGridView.Appearance.Preview.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.Row.BackColor = Color.FromArgb(249, 251, 252);
            this.AlnolorDXGridView.Appearance.Row.ForeColor = Color.Black;
            this.AlnolorDXGridView.Appearance.Row.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.Row.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.RowSeparator.BackColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.RowSeparator.BackColor2 = Color.White;
            this.AlnolorDXGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.SelectedRow.BackColor = Color.FromArgb(107, 133, 179);
            this.AlnolorDXGridView.Appearance.SelectedRow.ForeColor = Color.FromArgb(239, 235, 220);
            this.AlnolorDXGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.AlnolorDXGridView.Appearance.TopNewRow.BackColor = Color.White;
            this.AlnolorDXGridView.Appearance.TopNewRow.Options.UseBackColor = true;
            this.AlnolorDXGridView.Appearance.VertLine.BackColor = Color.FromArgb(167, 178, 185);
            this.AlnolorDXGridView.Appearance.VertLine.Options.UseBackColor = true;
        }

        /// <summary>
        /// Opens the view's column customization window. Columns hidden or shown there become part
        /// of the layout that Dispose saves.
        /// </summary>
        public void AlnolorShowCustomization() {
            AlnolorDXGridView.ShowCustomization();
        }

        /// <summary>
        /// Builds a visible, sortable, left-aligned column but does not add it to the grid. The
        /// caller adds it, for example through AlnolorConfiguraGridNaoEditavel. The counter is
        /// incremented first, so a new grid's first column gets VisibleIndex 1, its second gets 2,
        /// and so on.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaDefault(Boolean editavel, string fieldName, string titulo) {
            this.totalColunasCriadas++;
            GridColumn colunaResultado = new GridColumn {
                FieldName = fieldName,
                Visible = true,
                Caption = titulo,
                VisibleIndex = this.totalColunasCriadas,
            };
            colunaResultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // UseTextOptions is set here once. The typed factories below only change HAlignment,
            // and that change takes effect because this flag is already true.
            colunaResultado.AppearanceCell.Options.UseTextOptions = true;
            colunaResultado.OptionsColumn.AllowEdit = editavel;
            colunaResultado.OptionsColumn.AllowIncrementalSearch = true;
            colunaResultado.OptionsColumn.AllowSort = DefaultBoolean.True;
            return colunaResultado;
        }

        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaString(Boolean editavel, string fieldName, string titulo) {
            return this.AlnolorCriaColunaDefault(editavel, fieldName, titulo);
        }

        /// <summary>
        /// Right-aligned and shown with the "c" format, which uses the current culture's currency
        /// style. With sumarizar set, the footer shows the column's sum in the same format, so rows
        /// of 10.5 and 4.5 total 15 in currency form.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaCurrency(Boolean editavel, string fieldName, string titulo, bool sumarizar) {
            GridColumn colunaResultado = this.AlnolorCriaColunaDefault(editavel, fieldName, titulo);

            colunaResultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colunaResultado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colunaResultado.DisplayFormat.FormatString = "c";
            if (sumarizar) {
                this.AlnolorCriaSumario(colunaResultado, DevExpress.Data.SummaryItemType.Sum, "{0:c}", fieldName);
            }
            return colunaResultado;
        }

        /// <summary>
        /// casasDecimais sets the number of fixed-point decimals in both the cells and the footer
        /// sum. For example, 3 gives "F3" and "{0:F3}", so 1234.5 shows as 1234.500; with 0 the
        /// values show rounded to whole numbers.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaFloat(Boolean editavel, string fieldName, string titulo, bool sumarizar, int casasDecimais = 2) {
            GridColumn colunaResultado = this.AlnolorCriaColunaDefault(editavel, fieldName, titulo);
            colunaResultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colunaResultado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colunaResultado.DisplayFormat.FormatString = "F" + casasDecimais.ToString();
            if (sumarizar) {
                this.AlnolorCriaSumario(colunaResultado, DevExpress.Data.SummaryItemType.Sum, "{0:F" + casasDecimais.ToString() + "}", fieldName);
            }
            return colunaResultado;
        }

        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaData(Boolean editavel, string fieldName, string titulo) {
            GridColumn colunaResultado = this.AlnolorCriaColunaDefault(editavel, fieldName, titulo);
            colunaResultado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // Day, month and four-digit year. In a custom format, "/" is replaced by the current
            // culture's date separator. The date is centred, unlike the left-aligned default.
            colunaResultado.DisplayFormat.FormatString = "dd/MM/yyyy";
            colunaResultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            return colunaResultado;
        }

        /// <summary>
        /// This overload builds its own column without the counter or a VisibleIndex. Only
        /// FormatType and FormatString are set, and the cell text is left-aligned.
        /// </summary>
        public DevExpress.XtraGrid.Columns.GridColumn AlnolorCriaColunaData(Boolean editavel, string fieldName, string titulo, string displayFormat) {
            GridColumn colunaResultado = new GridColumn {
                FieldName = fieldName,
                Visible = true,
                DisplayFormat = { FormatType = DevExpress.Utils.FormatType.DateTime, FormatString = displayFormat },
                Caption = titulo
            };
            colunaResultado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colunaResultado.AppearanceCell.Options.UseTextOptions = true;
            colunaResultado.OptionsColumn.AllowEdit = editavel;
            colunaResultado.OptionsColumn.AllowIncrementalSearch = true;
            colunaResultado.OptionsColumn.AllowSort = DefaultBoolean.True;
            return colunaResultado;
        }

        /// <summary>
        /// ForceInitialize runs first so that the main view exists before its options and columns
        /// are set. Any existing columns are then replaced by the given array.
        /// </summary>
        public void AlnolorConfiguraGridNaoEditavel(GridColumn[] colunas, bool multiSelecao) {
            this.ForceInitialize();
            // Multi-selection selects whole rows. Editable is false, so cells cannot be edited in
            // place whatever each column's AllowEdit says.
            this.AlnolorDXGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.AlnolorDXGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
            this.AlnolorDXGridView.OptionsBehavior.Editable = false;
            this.AlnolorDXGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.AlnolorDXGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            this.AlnolorDXGridView.OptionsSelection.MultiSelect = multiSelecao;
            this.AlnolorDXGridView.Columns.Clear();
            this.AlnolorDXGridView.Columns.AddRange(colunas);
            // The saved layout is restored only after the new columns exist, so that it applies to
            // them rather than to the columns just cleared.
            this.AlnolorCarregaLayoute();
            // The footer must be visible for the column totals from AlnolorCriaSumario to appear.
            this.AlnolorDXGridView.OptionsView.ShowFooter = true;

            // BestFitColumns runs last, so column widths are fitted to the loaded data after the
            // layout has been restored.
            this.AlnolorDXGridView.BestFitColumns();
        }

        /// <summary>
        /// Each column has a single footer summary item, so a second call on the same column
        /// replaces the first. campo may name a field other than the column's own, for example to
        /// count some other field.
        /// </summary>
        public void AlnolorCriaSumario(GridColumn coluna, SummaryItemType tipo, string texto, string campo) {
            coluna.SummaryItem.SummaryType = tipo;
            coluna.SummaryItem.FieldName = campo;
            coluna.SummaryItem.DisplayFormat = texto;
        }

        /// <summary>
        /// The column must already be in the view, for example after
        /// AlnolorConfiguraGridNaoEditavel. An unknown field name does nothing and raises no error.
        /// Each call adds a new item, so repeating a call shows the same summary twice.
        /// </summary>
        public void AlnolorCriaSumarioGrupo(string fieldName, SummaryItemType tipo, string texto) {
            GridColumn column = AlnolorDXGridView.Columns.ColumnByFieldName(fieldName);
            if (column != null) {
                GridSummaryItem summary = new GridGroupSummaryItem(tipo, fieldName, column, texto);
                this.AlnolorDXGridView.GroupSummary.Add(summary);
                // VisibleAlways keeps group footers shown, so the new group summary is visible
                // under each group.
                this.AlnolorDXGridView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            }
        }

        public void ExportarDados(
                    ExportFormat formato,
                    string pasta = "",
                    string arquivo = "",
                    bool solicitaPasta = true,
                    XlsExportOptions opcoesXLS = null,
                    XlsxExportOptions opcoesXLSx = null) {
            // With the dialog, the user's choice of file type decides the format and formato is
            // ignored. If the user cancels, nothing is exported.
            if (solicitaPasta) {
                var sfd = new SaveFileDialog();
                if (!String.IsNullOrEmpty(pasta)) {
                    sfd.InitialDirectory = pasta;
                }
                // FilterIndex is 1-based, and the branches below depend on this exact order: 1
                // xls, 2 pdf, 3 csv, 4 txt, 5 xlsx. Reordering the filter changes which exporter
                // runs.
                sfd.Filter = "Excel|*.xls|PDF|*.pdf|CSV|*.csv|TxT|*.txt|Excel|*.xlsx";
                // The suggested name always ends in .xls, which matches the default first filter.
                sfd.FileName = "Dados.xls";
                if (DialogResult.OK == sfd.ShowDialog()) {
                    if (1 == sfd.FilterIndex) {
                        if (opcoesXLS != null) {
                            this.ExportToXls(sfd.FileName, opcoesXLS);
                        } else {
                            this.ExportToXls(sfd.FileName);
                        }
                    } else if (2 == sfd.FilterIndex) {
                        this.ExportToPdf(sfd.FileName);
                    } else if (3 == sfd.FilterIndex) {
                        this.ExportToCsv(sfd.FileName);
                    } else if (4 == sfd.FilterIndex) {
                        // Text export writes UTF-8 with "|" between fields. The xls and xlsx
                        // options apply only to their own formats.
                        var txtOptions = new TextExportOptions();
                        txtOptions.Encoding = Encoding.UTF8;
                        txtOptions.Separator = "|";
                        this.ExportToText(sfd.FileName, txtOptions);
                    } else if (5 == sfd.FilterIndex) {
                        if (opcoesXLSx != null) {
                            this.ExportToXlsx(sfd.FileName, opcoesXLSx);
                        } else {
                            this.ExportToXlsx(sfd.FileName);
                        }
                    }
                }
            } else {
                // Without the dialog, pasta and arquivo are joined into the target path, and an
                // empty pasta stops the export with an exception before anything is written.
                string arq = Path.Combine(pasta, arquivo);
                if (String.IsNullOrEmpty(pasta)) {
                    throw new Exception("Informe a pasta para exportação.");
                }
                // Only Xls, Xlsx, Pdf, Csv and Text are handled here. Any other ExportFormat value
                // returns without writing a file.
                if (formato == ExportFormat.Xls) {
                    if (opcoesXLS != null) {
                        this.ExportToXls(arq, opcoesXLS);
                    } else {
                        this.ExportToXls(arq);
                    }
                } else if (formato == ExportFormat.Xlsx) {
                    if (opcoesXLSx != null) {
                        this.ExportToXlsx(arq, opcoesXLSx);
                    } else {
                        this.ExportToXlsx(arq);
                    }
                } else if (formato == ExportFormat.Pdf) {
                    this.ExportToPdf(arq);
                } else if (formato == ExportFormat.Csv) {
                    this.ExportToCsv(arq);
                } else if (formato == ExportFormat.Text) {
                    var txtOptions = new TextExportOptions();
                    txtOptions.Encoding = Encoding.UTF8;
                    txtOptions.Separator = "|";
                    this.ExportToText(arq, txtOptions);
                }
            }
        }

        /// <summary>
        /// Content serialization makes the designer write the object's inner properties rather than
        /// a new instance. Those writes land on the instance that IniciaDefault has already created
        /// in the constructor.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public PropriedadesAlnolorClass PropriedadesAlnolor { get; set; }

        /// <summary>
        /// Hidden from the property grid. It returns the same view as AlnolorDXGridView.
        /// </summary>
        [Browsable(false)]
        public DevExpress.XtraGrid.Views.Grid.GridView GridViewAlnolor {
            get { return this.AlnolorDXGridView; }
        }

        /// <summary>
        /// Paints the group panel as two gradients, from light gray to the control colour down the
        /// top half and back again down the bottom half. The 90-degree angle runs each gradient
        /// from top to bottom. For a 40-pixel panel the halves cover rows 0 to 20 and 20 to 40.
        /// Setting Handled tells the view to skip its own drawing of the panel.
        /// </summary>
        private void AlnolorCustomDrawGroupPanel(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e) {
            Color gradientStartColor = Color.LightGray;
            Color gradientEndColor = SystemColors.Control;
            Rectangle topHalfRect = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height / 2);
            Rectangle bottomHalfRect = new Rectangle(0, e.Bounds.Height / 2, e.Bounds.Width, e.Bounds.Height / 2);
            LinearGradientBrush gradientBrush = new LinearGradientBrush(topHalfRect, gradientStartColor, gradientEndColor, 90, false);
            LinearGradientBrush gradientBrush2 = new LinearGradientBrush(bottomHalfRect, gradientEndColor, gradientStartColor, 90, false);
            e.Graphics.FillRectangle(gradientBrush, topHalfRect);
            e.Graphics.FillRectangle(gradientBrush2, bottomHalfRect);
            gradientBrush.Dispose();
            gradientBrush2.Dispose();
            e.Handled = true;
        }

        /// <summary>
        /// Called from OnLoaded after the optional colour scheme, so the DimGray text colour
        /// applies whether or not the scheme ran.
        /// </summary>
        private void ConfiguraBordaAlnolorDXGridView() {
            this.AlnolorDXGridView.Appearance.GroupPanel.ForeColor = Color.DimGray;
            this.AlnolorDXGridView.CustomDrawGroupPanel += new CustomDrawEventHandler(this.AlnolorCustomDrawGroupPanel);
            this.AlnolorDXGridView.CustomDrawGroupPanel += new CustomDrawEventHandler(this.AlnolorCustomDrawGroupPanel);
        }

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose(bool) when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}

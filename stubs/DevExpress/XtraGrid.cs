// Stand-in for DevExpress XtraGrid: a GridControl over a WinForms DataGridView bound to its DataSource, with the view, columns, summaries and layout files its callers use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grade = new DataGridView();
        internal readonly Panel PainelGrupo = new Panel();
        internal readonly Label Rodape = new Label();
        private BaseView mainView;
        private object dataSource;
        private string dataMember = "";

        public GridControl()
        {
            Grade.Dock = DockStyle.Fill;
            Grade.AutoGenerateColumns = false;
            Grade.AllowUserToAddRows = false;
            Grade.AllowUserToDeleteRows = false;
            Grade.RowHeadersVisible = false;
            Grade.MultiSelect = false;
            Grade.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            PainelGrupo.Dock = DockStyle.Top;
            PainelGrupo.Height = 24;
            Rodape.Dock = DockStyle.Bottom;
            Rodape.Visible = false;
            Controls.Add(Grade);
            Controls.Add(PainelGrupo);
            Controls.Add(Rodape);
            Grade.CellFormatting += (s, e) => (MainView as GridView)?.FormataCelula(e);
            Grade.DataBindingComplete += (s, e) => (MainView as GridView)?.AtualizaRodape();
            Grade.CurrentCellChanged += (s, e) => (MainView as GridView)?.MudouFoco();
            Grade.CellClick += (s, e) => (MainView as GridView)?.Clicou(e);
            PainelGrupo.Paint += (s, e) => (MainView as GridView)?.PintaPainelGrupo(e);
            MainView = new GridView();
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                (value as GridView)?.Atualiza();
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public bool UseEmbeddedNavigator { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        [DefaultValue(null)]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (MainView as GridView)?.Atualiza(true); }
        }

        public string DataMember
        {
            get { return dataMember; }
            set { dataMember = value ?? ""; (MainView as GridView)?.Atualiza(); }
        }

        /// <summary>Makes the control and its view ready before the first show.</summary>
        public void ForceInitialize()
        {
            if (MainView == null) MainView = new GridView();
            CreateControl();
            (MainView as GridView)?.Atualiza();
        }

        public void RefreshDataSource() { (MainView as GridView)?.Atualiza(); }

        /// <summary>Runs once the control is created, before it is first shown.</summary>
        protected virtual void OnLoaded() { (MainView as GridView)?.Atualiza(); }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoaded();
        }

        public void BeginInit() { }
        public void EndInit() { (MainView as GridView)?.Atualiza(); }

        public void ExportToXls(string caminho) { Exportador.Xls(Tabela(), caminho, false); }
        public void ExportToXls(string caminho, XlsExportOptions opcoes) { Exportador.Xls(Tabela(), caminho, false, opcoes?.SheetName, opcoes?.TextExportMode ?? TextExportMode.Value); }
        public void ExportToXlsx(string caminho) { Exportador.Xls(Tabela(), caminho, true); }
        public void ExportToXlsx(string caminho, XlsxExportOptions opcoes) { Exportador.Xls(Tabela(), caminho, true, opcoes?.SheetName, opcoes?.TextExportMode ?? TextExportMode.Value); }
        public void ExportToPdf(string caminho) { Exportador.Pdf(Tabela(), caminho, false); }
        public void ExportToCsv(string caminho) { Exportador.Texto(Tabela(), caminho, new CsvExportOptions()); }
        public void ExportToText(string caminho) { Exportador.Texto(Tabela(), caminho, new TextExportOptions()); }
        public void ExportToText(string caminho, TextExportOptions opcoes) { Exportador.Texto(Tabela(), caminho, opcoes); }

        /// <summary>The visible columns, the rows as shown and the footer totals.</summary>
        internal TabelaExportada Tabela()
        {
            var view = MainView as GridView;
            var t = new TabelaExportada();
            if (view == null) return t;
            var colunas = view.ColunasVisiveis();
            t.Titulos = colunas.Select(c => c.GetCaption()).ToList();
            for (int h = 0; h < view.RowCount; h++)
            {
                t.Valores.Add(colunas.Select(c => view.GetRowCellValue(h, c)).ToList());
                t.Linhas.Add(colunas.Select(c => view.GetRowCellDisplayText(h, c)).ToList());
            }
            if (view.OptionsView.ShowFooter && colunas.Any(c => c.SummaryItem.SummaryType != SummaryItemType.None))
                t.Rodape = colunas.Select(c => c.SummaryText).ToList();
            return t;
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
        public static XtraLocalizer<GridStringId> Active { get; set; } = new GridLocalizer();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private bool visible;
        private int visibleIndex = -1;

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View?.Atualiza(); }
        }

        /// <summary>A negative index hides the column, as in the designer.</summary>
        public int VisibleIndex
        {
            get { return visible ? visibleIndex : -1; }
            set { visibleIndex = value; visible = value >= 0; View?.Atualiza(); }
        }

        internal int Ordem { get { return visibleIndex < 0 ? int.MaxValue : visibleIndex; } }

        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

        /// <summary>The footer total formatted with SummaryItem.DisplayFormat.</summary>
        public string SummaryText
        {
            get
            {
                var valor = SummaryItem.SummaryValue;
                if (SummaryItem.SummaryType == SummaryItemType.None || valor == null) return "";
                return string.IsNullOrEmpty(SummaryItem.DisplayFormat) ? valor.ToString() : string.Format(SummaryItem.DisplayFormat, valor);
            }
        }

        public void BestFit() { View?.BestFitColumns(); }
    }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName };
            Add(c);
            return c;
        }

        public void AddRange(GridColumn[] colunas)
        {
            foreach (var c in colunas) Items.Add(Prende(c));
            view.Atualiza();
        }

        private GridColumn Prende(GridColumn c) { c.View = view; return c; }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, Prende(item)); view.Atualiza(); }
        protected override void SetItem(int index, GridColumn item) { base.SetItem(index, Prende(item)); view.Atualiza(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); view.Atualiza(); }
        protected override void ClearItems() { base.ClearItems(); view.Atualiza(); }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType tipo, string campo, string formato) { SummaryType = tipo; FieldName = campo; DisplayFormat = formato; }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        /// <summary>Filled by the view each time its rows change.</summary>
        public object SummaryValue { get; internal set; }
    }

    public class GridColumnSummaryItem : GridSummaryItem { }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType tipo, string campo, GridColumn coluna, string formato) : base(tipo, campo, formato) { ShowInGroupColumnFooter = coluna; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] itens) { foreach (var i in itens) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; }
        }
        public virtual object GetRow(int rowHandle) { return null; }
        public virtual int RowCount { get { return 0; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public abstract class ColumnView : BaseView { }

    public enum ScrollVisibility { Never, Auto, Always }

    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
        public int RowHandle { get; internal set; }
        public int ListSourceRowIndex { get; internal set; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int anterior, int atual) { PrevFocusedRowHandle = anterior; FocusedRowHandle = atual; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public object CellValue { get; internal set; }
        public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>The rows of the control's DataGridView: row handles are its row indexes.</summary>
    public class GridView : ColumnView
    {
        private bool montando;
        private int focoAnterior = GridControl.InvalidRowHandle;

        public GridView() { Columns = new GridColumnCollection(this); }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupPanelText { get; set; }

        public event CustomDrawEventHandler CustomDrawGroupPanel;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowClickEventHandler RowClick;

        private DataGridView Grade { get { return GridControl?.Grade; } }

        internal List<GridColumn> ColunasVisiveis() { return Columns.Where(c => c.Visible).OrderBy(c => c.Ordem).ToList(); }

        /// <summary>Rebuilds the DataGridView columns from Columns and binds the data; a new data source fills Columns when it has none.</summary>
        internal void Atualiza(bool popular = false)
        {
            var g = Grade;
            if (g == null || montando || GridControl.MainView != this) return;
            montando = true;
            try
            {
                var fonte = GridControl.DataSource;
                if (popular && Columns.Count == 0 && fonte != null && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
                g.DataSource = null;
                g.Columns.Clear();
                foreach (var c in ColunasVisiveis())
                {
                    var dc = new DataGridViewTextBoxColumn
                    {
                        DataPropertyName = c.FieldName,
                        HeaderText = c.GetCaption(),
                        Name = c.Name ?? c.FieldName,
                        Width = c.Width,
                        Tag = c,
                        ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly,
                        Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False,
                        SortMode = c.OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic,
                    };
                    dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    dc.DefaultCellStyle.Alignment = Alinhamento(c.AppearanceCell.TextOptions.HAlignment);
                    g.Columns.Add(dc);
                }
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                AplicaCores(g);
                GridControl.PainelGrupo.Visible = OptionsView.ShowGroupPanel;
                if (fonte != null)
                {
                    g.DataMember = GridControl.DataMember;
                    g.DataSource = fonte;
                }
                GridControl.PainelGrupo.Invalidate();
            }
            finally { montando = false; }
            AtualizaRodape();
        }

        private void AplicaCores(DataGridView g)
        {
            if (Appearance.Row.Options.UseBackColor) g.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
            if (Appearance.Row.Options.UseForeColor) g.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (Appearance.SelectedRow.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
            if (Appearance.SelectedRow.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
            if (Appearance.EvenRow.Options.UseBackColor) g.AlternatingRowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            if (Appearance.Empty.Options.UseBackColor) g.BackgroundColor = Appearance.Empty.BackColor;
            if (Appearance.GroupPanel.Options.UseBackColor) GridControl.PainelGrupo.BackColor = Appearance.GroupPanel.BackColor;
        }

        private static DataGridViewContentAlignment Alinhamento(HorzAlignment a)
        {
            return a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>One column per property of the data's rows, in their order.</summary>
        public void PopulateColumns()
        {
            var lista = Lista();
            if (lista == null) return;
            var tipo = lista.GetType().IsGenericType ? lista.GetType().GetGenericArguments()[0] : null;
            var props = lista is ITypedList tl ? tl.GetItemProperties(null) : lista.Count > 0 ? TypeDescriptor.GetProperties(lista[0]) : tipo != null ? TypeDescriptor.GetProperties(tipo) : PropertyDescriptorCollection.Empty;
            int i = 0;
            foreach (PropertyDescriptor p in props)
            {
                var c = new GridColumn { FieldName = p.Name, Caption = p.DisplayName, View = this };
                c.VisibleIndex = i++;
                Columns.Add(c);
            }
        }

        /// <summary>The rows of DataSource: a table's DataView, or the list itself.</summary>
        private IList Lista()
        {
            var fonte = GridControl?.DataSource;
            return (fonte is IListSource ls ? ls.GetList() : fonte) as IList;
        }

        internal void FormataCelula(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(Grade.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var texto = c.DisplayFormat.Format(e.Value);
            if (CustomColumnDisplayText != null)
            {
                var args = new CustomColumnDisplayTextEventArgs { Column = c, Value = e.Value, DisplayText = texto, RowHandle = e.RowIndex, ListSourceRowIndex = e.RowIndex };
                CustomColumnDisplayText(this, args);
                texto = args.DisplayText;
            }
            e.Value = texto;
            e.FormattingApplied = true;
        }

        internal void AtualizaRodape()
        {
            if (GridControl == null) return;
            var textos = new List<string>();
            foreach (var c in Columns)
            {
                var s = c.SummaryItem;
                if (s.SummaryType == SummaryItemType.None) continue;
                var valores = Enumerable.Range(0, RowCount).Select(h => GetRowCellValue(h, string.IsNullOrEmpty(s.FieldName) ? c.FieldName : s.FieldName)).Where(v => v != null && v != DBNull.Value).ToList();
                var numeros = valores.Select(v => { decimal d; return decimal.TryParse(Convert.ToString(v), out d) ? (decimal?)d : null; }).Where(d => d.HasValue).Select(d => d.Value).ToList();
                switch (s.SummaryType)
                {
                    case SummaryItemType.Count: s.SummaryValue = valores.Count; break;
                    case SummaryItemType.Sum: s.SummaryValue = numeros.Sum(); break;
                    case SummaryItemType.Average: s.SummaryValue = numeros.Count > 0 ? numeros.Average() : 0m; break;
                    case SummaryItemType.Min: s.SummaryValue = valores.Count > 0 ? valores.Min() : null; break;
                    case SummaryItemType.Max: s.SummaryValue = valores.Count > 0 ? valores.Max() : null; break;
                }
                if (c.Visible) textos.Add(c.GetCaption() + ": " + c.SummaryText);
            }
            GridControl.Rodape.Text = string.Join("   ", textos);
            GridControl.Rodape.Visible = OptionsView.ShowFooter && textos.Count > 0;
        }

        internal void PintaPainelGrupo(PaintEventArgs e)
        {
            var args = new CustomDrawEventArgs(e.Graphics, GridControl.PainelGrupo.ClientRectangle);
            CustomDrawGroupPanel?.Invoke(this, args);
            var texto = GroupPanelText ?? (GridLocalizer.Active ?? new GridLocalizer()).GetLocalizedString(GridStringId.GridGroupPanelText);
            var cor = Appearance.GroupPanel.Options.UseForeColor || Appearance.GroupPanel.ForeColor != Color.Empty ? Appearance.GroupPanel.ForeColor : SystemColors.ControlText;
            TextRenderer.DrawText(e.Graphics, texto, GridControl.Font, args.Bounds, cor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        internal void MudouFoco()
        {
            var atual = FocusedRowHandle;
            if (atual == focoAnterior) return;
            var anterior = focoAnterior;
            focoAnterior = atual;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(anterior, atual));
        }

        internal void Clicou(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0), e.RowIndex));
        }

        public override int RowCount { get { return Grade?.Rows.Count ?? 0; } }
        public int DataRowCount { get { return RowCount; } }

        public int FocusedRowHandle
        {
            get { return Grade?.CurrentRow?.Index ?? GridControl.InvalidRowHandle; }
            set
            {
                var g = Grade;
                if (g == null || value < 0 || value >= g.Rows.Count || g.Columns.Count == 0) return;
                g.CurrentCell = g.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }
        }

        public GridColumn FocusedColumn
        {
            get { return Grade?.CurrentCell == null ? null : Grade.Columns[Grade.CurrentCell.ColumnIndex].Tag as GridColumn; }
        }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < RowCount; }

        /// <summary>The row object: a DataRowView for tables, the item itself for lists.</summary>
        public override object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Grade.Rows[rowHandle].DataBoundItem : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        /// <summary>The row's index in the data source: its table row's index, or its list position.</summary>
        public int GetDataSourceRowIndex(int rowHandle) { var linha = GetRow(rowHandle); return linha is System.Data.DataRowView drv ? drv.Row.Table.Rows.IndexOf(drv.Row) : Lista()?.IndexOf(linha) ?? -1; }
        public System.Data.DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as System.Data.DataRowView)?.Row; }
        public System.Data.DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var linha = GetRow(rowHandle);
            if (linha == null || fieldName == null) return null;
            var p = TypeDescriptor.GetProperties(linha).Find(fieldName, true);
            return p?.GetValue(linha);
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column?.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(FocusedRowHandle, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName) { return GetRowCellValue(listSourceRowIndex, fieldName); }
        public int GetVisibleRowHandle(int rowVisibleIndex) { return IsValidRowHandle(rowVisibleIndex) ? rowVisibleIndex : GridControl.InvalidRowHandle; }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var valor = GetRowCellValue(rowHandle, column);
            var texto = column.DisplayFormat.Format(valor);
            if (CustomColumnDisplayText == null) return texto;
            var args = new CustomColumnDisplayTextEventArgs { Column = column, Value = valor, DisplayText = texto, RowHandle = rowHandle, ListSourceRowIndex = rowHandle };
            CustomColumnDisplayText(this, args);
            return args.DisplayText;
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object valor)
        {
            var linha = GetRow(rowHandle);
            var p = linha == null ? null : TypeDescriptor.GetProperties(linha).Find(fieldName, true);
            p?.SetValue(linha, valor);
            Grade?.InvalidateRow(rowHandle);
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object valor) { SetRowCellValue(rowHandle, column.FieldName, valor); }

        /// <summary>The selected row handles in ascending order (the focused row when nothing is selected).</summary>
        public int[] GetSelectedRows()
        {
            if (Grade == null) return new int[0];
            var sel = Grade.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return sel.Length > 0 || FocusedRowHandle < 0 ? sel : new[] { FocusedRowHandle };
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grade.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grade.Rows[rowHandle].Selected = false; }
        public void SelectAll() { Grade?.SelectAll(); }
        public void ClearSelection() { Grade?.ClearSelection(); }
        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = RowCount - 1; }

        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            var linha = GetRow(rowHandle);
            if (linha is System.Data.DataRowView drv) drv.Delete();
            else if (Lista() is IList lista && !lista.IsFixedSize) lista.Remove(linha);
            Atualiza();
        }
        public void DeleteSelectedRows() { foreach (var h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h); }

        public void RefreshData() { Atualiza(); }
        public void RefreshRow(int rowHandle) { if (IsValidRowHandle(rowHandle)) Grade.InvalidateRow(rowHandle); }
        public void BeginUpdate() { }
        public void EndUpdate() { Atualiza(); }
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }

        public void BestFitColumns()
        {
            var g = Grade;
            if (g == null) return;
            g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn dc in g.Columns) if (dc.Tag is GridColumn c) c.Width = dc.Width;
        }

        /// <summary>A window listing the columns; unchecking one hides it.</summary>
        public void ShowCustomization()
        {
            var form = new Form { Text = (GridLocalizer.Active ?? new GridLocalizer()).GetLocalizedString(GridStringId.ColumnsCustomization), Size = new Size(220, 300), FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent };
            var lista = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (var c in Columns) lista.Items.Add(c.GetCaption(), c.Visible);
            lista.ItemCheck += (s, e) => Columns[e.Index].Visible = e.NewValue == CheckState.Checked;
            form.Controls.Add(lista);
            form.Show(GridControl?.FindForm());
        }

        /// <summary>Writes each column's field, caption, visibility, order and width.</summary>
        public void SaveLayoutToXml(string caminho)
        {
            montando = true;
            if (Grade != null) foreach (DataGridViewColumn dc in Grade.Columns) if (dc.Tag is GridColumn gc) { gc.Width = dc.Width; gc.VisibleIndex = dc.DisplayIndex; }
            montando = false;
            new XDocument(new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("FieldName", c.FieldName ?? ""), new XAttribute("Caption", c.Caption ?? ""),
                new XAttribute("Visible", c.Visible), new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width))))).Save(caminho);
        }

        /// <summary>Applies a file from SaveLayoutToXml to the columns with the same field.</summary>
        public void RestoreLayoutFromXml(string caminho)
        {
            montando = true;
            try
            {
                foreach (var e in XDocument.Load(caminho).Root.Elements("Column"))
                {
                    var c = Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                    if (c == null) continue;
                    c.Caption = (string)e.Attribute("Caption");
                    c.Width = (int)e.Attribute("Width");
                    c.VisibleIndex = (bool)e.Attribute("Visible") ? (int)e.Attribute("VisibleIndex") : -1;
                }
            }
            finally { montando = false; }
            Atualiza();
        }
    }
}

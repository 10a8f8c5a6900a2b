/*
 * Shows a Windows Forms screen for querying application log records, filtered by text, date range
 * and peripheral, and showing details of the selected record. Construction binds the peripheral
 * list, sets the connection context and runs the first query at once. The Consultar button and
 * changes to the record limit both go through MontaGridConsulta. MontaGridConsulta builds a SQL
 * filter fragment from the filter controls, loads a DataTable into the grid and fills the detail
 * labels from the first row. Selecting a row later loads that single record again by its id. A
 * flag shared between MontaGridConsulta and the RowEnter handler keeps rows entered during binding
 * from each triggering a lookup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Alnolor.Componentes.Properties;

namespace Alnolor.Componentes.Logger
{
    public class FrConsultaLogAplicacao : Form
    {
        private IContainer components = (IContainer)null;
        /// <summary>
        /// True only while MontaGridConsulta is binding the grid, so dataGrid_RowEnter clears the
        /// details instead of querying for every row the binding enters.
        /// </summary>
        private bool matriculaIsProgrammed = false;
        private string _stringConexao = string.Empty;
        /// <summary>
        /// When nonzero, every NVSLogAplicacao is built from this business-unit number; when 0, it
        /// is built from _stringConexao instead.
        /// </summary>
        private int numeroUnidadeNegocio = 0;
        private List<DadosPerifericoVO> listaPerifericos;
        /// <summary>
        /// The Portuguese text is only the fallback; the translating InitializeContext replaces it
        /// through PegaTexto.
        /// </summary>
        private string msgDataInvalida = "Intervalo de datas selecionado inválido!";
        private TraducaoCampos traducaoCampos;
        private Panel panelPesquisa;
        private Panel panelBotoes;
        private DataGridView dataGrid;
        private GroupBox groupFiltroPorPeriferico;
        private ComboBox cbPerifericos;
        private RadioButton rdbFiltroPorPeriferico_Selecione;
        private RadioButton rdbFiltroPorPeriferico_Todos;
        private GroupBox groupOpcaoInformacao;
        private RadioButton rdbFiltroTipoInformacao_FimTexto;
        private RadioButton rdbFiltroTipoInformacao_InicioTexto;
        private GroupBox groupPeriodo;
        private RadioButton rdbFiltroPorData_Selecione;
        private RadioButton rdbFiltroPorData_Todos;
        private TextBox txtInformacao;
        private RadioButton rdbFiltroTipoInformacao_MeioTexto;
        private DateTimePicker dtFinal;
        private DateTimePicker dtInicial;
        private Label lblFinal;
        private Button btnFiltrarPeriodo;
        private Button btnSair;
        private GroupBox groupDetalhesLog;
        private Label lbInformacao_a;
        private Label lbUsuario_a;
        private Label lbReferencia_a;
        private Label lbCategoria_a;
        private Label lbData_a;
        private Label lbCodigoDB;
        private Label lbCodigoDB_a;
        private Label lbData;
        private Label lbPeriferico_a;
        private Label lbPeriferico;
        private Label lbReferencia;
        private Label lbUsuario;
        private Label lbCategoria;
        private Label lbLimite1;
        private Label lbLimite2;
        private NumericUpDown nupLimiteRegistroDefault;
        private TextBox txtInformacaoSelecionada;
        private Label lbNomeApp_a;
        private Label lbNomeApp;
        private Label lbVersao_a;
        private Label lbVersao;
        private Panel PanelBorda_Top;
        private Panel PanelBorda_Bottom;
        private DataGridViewTextBoxColumn matriculaMovimento;
        /// <summary>
        /// This is a hidden column that carries the record id that SelecionaConsultaLog reads to
        /// fetch the full log entry.
        /// </summary>
        private DataGridViewTextBoxColumn idLog;
        private DataGridViewTextBoxColumn dataMovimento;
        private DataGridViewTextBoxColumn informacaoLogAplicacao;

        /// <summary>
        /// This constructor skips translation and leaves the business unit at 0 and the connection
        /// string empty, so queries use NVSLogAplicacao built from an empty string.
        /// </summary>
        public FrConsultaLogAplicacao(
          List<DadosPerifericoVO> listaPerifericos)
        {
            this.InitializeContext(listaPerifericos);
        }

        public FrConsultaLogAplicacao(
          TraducaoCampos tagsParaTraducao,
          List<DadosPerifericoVO> listaPerifericos,
          string stringConexao)
        {
            this.InitializeContext(tagsParaTraducao, listaPerifericos, stringConexao, 0);
        }

        public FrConsultaLogAplicacao(
          TraducaoCampos tagsParaTraducao,
          List<DadosPerifericoVO> listaPerifericos)
        {
            this.InitializeContext(tagsParaTraducao, listaPerifericos, string.Empty, 0);
        }

        /// <summary>
        /// The business-unit number goes in with an empty connection string, so a nonzero value
        /// makes queries use the unit rather than a connection string.
        /// </summary>
        public FrConsultaLogAplicacao(
          TraducaoCampos tagsParaTraducao,
          List<DadosPerifericoVO> listaPerifericos,
          int numeroUnidadeNegocio)
        {
            this.InitializeContext(tagsParaTraducao, listaPerifericos, string.Empty, numeroUnidadeNegocio);
        }

        private void InitializeContext(List<DadosPerifericoVO> listaPerifericos)
        {
            this.InitializeComponent();
            this.listaPerifericos = listaPerifericos;
            if (this.listaPerifericos == null)
            {
                this.lbPeriferico.Visible = false;
                this.lbPeriferico_a.Visible = false;
                this.groupFiltroPorPeriferico.Visible = false;
            }
            else
            {
                this.cbPerifericos.DataSource = this.listaPerifericos;
                // SelectedValue returns the Numero member, which SelecionaWhereConsultaLog appends
                // as the peripheral number.
                this.cbPerifericos.ValueMember = "Numero";
                this.cbPerifericos.DisplayMember = "Descricao";
            }
            // Runs the first query during construction, before Load, using the designer defaults:
            // no date filter, all peripherals, empty text and a limit of 50.
            this.btnFiltrarPeriodo_Click(this.btnFiltrarPeriodo, new EventArgs());
            // This overrides the designer's Fill setting for the information column after the
            // first query.
            this.informacaoLogAplicacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
        }

        private void InitializeContext(
          TraducaoCampos tagsParaTraducao,
          List<DadosPerifericoVO> listaPerifericos,
          string stringConexao,
          int numeroUnidadeNegocio)
        {
            // The connection fields must be set before calling the first overload, because that
            // overload already runs a query that reads them.
            _stringConexao = stringConexao;
            this.numeroUnidadeNegocio = numeroUnidadeNegocio;
            this.InitializeContext(listaPerifericos);
            this.traducaoCampos = tagsParaTraducao;
            Traducao traducao = new Traducao();
            traducao.NumeroUnidadeNegocio = numeroUnidadeNegocio;
            traducao.StringConexao = stringConexao;
            Idioma idioma = new Idioma();
            idioma.NumeroUnidadeNegocio = numeroUnidadeNegocio;
            idioma.StringConexao = stringConexao;
            // Both translator objects get the same business unit and connection string, and the
            // default language comes from Idioma.
            traducao.Idioma = idioma.IdiomaDefault();
            this.informacaoLogAplicacao.HeaderText = traducao.PegaMensagem(this.traducaoCampos.TagGrid_colInformacao);
            this.dataMovimento.HeaderText = traducao.PegaMensagem(this.traducaoCampos.TagGrid_colData);
            this.matriculaMovimento.HeaderText = traducao.PegaMensagem(this.traducaoCampos.TagGrid_colCategoria);
            // PegaTexto is given the current message as its fallback text.
            msgDataInvalida = traducao.PegaTexto(this.traducaoCampos.TagMsgDataInvalida.ToString(), msgDataInvalida);
            this.lbCodigoDB_a.Tag = this.traducaoCampos.TagCodigo;
            this.lbPeriferico_a.Tag = this.traducaoCampos.TagPeriferico;
            this.lbUsuario_a.Tag = this.traducaoCampos.TagUsuario;
            this.lbReferencia_a.Tag = this.traducaoCampos.TagReferencia;
            this.lbCategoria_a.Tag = this.traducaoCampos.TagCategoria;
            this.lbInformacao_a.Tag = this.traducaoCampos.TagInformacoes;
            this.lbData_a.Tag = this.traducaoCampos.TagData;
            this.groupFiltroPorPeriferico.Tag = this.traducaoCampos.TagGrpPerif;
            this.rdbFiltroPorPeriferico_Todos.Tag = this.traducaoCampos.TagGrpPerif_Todos;
            this.rdbFiltroPorPeriferico_Selecione.Tag = this.traducaoCampos.TagGrpPerif_Selecione;
            this.groupPeriodo.Tag = this.traducaoCampos.TagGrpData;
            this.rdbFiltroPorData_Todos.Tag = this.traducaoCampos.TagGrpData_Todos;
            this.rdbFiltroPorData_Selecione.Tag = this.traducaoCampos.TagGrpData_DataInicial;
            this.lblFinal.Tag = this.traducaoCampos.TagGrpData_Datafinal;
            this.groupDetalhesLog.Tag = this.traducaoCampos.TagDetalhesLog;
            this.groupOpcaoInformacao.Tag = this.traducaoCampos.TagGrpFiltroInf;
            this.rdbFiltroTipoInformacao_InicioTexto.Tag = this.traducaoCampos.TagGrpFiltroInf_Inicio;
            this.rdbFiltroTipoInformacao_MeioTexto.Tag = this.traducaoCampos.TagGrpFiltroInf_Meio;
            this.rdbFiltroTipoInformacao_FimTexto.Tag = this.traducaoCampos.TagGrpFiltroInf_Fim;
            this.lbLimite2.Tag = tagsParaTraducao.TagLimiteRegistrosLadoEsquerdo;
            this.lbLimite1.Tag = tagsParaTraducao.TagLimiteRegistrosLadoDireito;
            this.btnFiltrarPeriodo.Tag = this.traducaoCampos.TagBotaoConsultar;
            this.btnSair.Tag = this.traducaoCampos.TagBotaoSair;
            this.Tag = this.traducaoCampos.TagForm;
            this.lbNomeApp_a.Tag = this.traducaoCampos.TagNomeAplicacao;
            this.lbVersao_a.Tag = this.traducaoCampos.TagVersaoAplicacao;
            // Called last, once every control's Tag holds its translation tag.
            traducao.RealizaTraducao(this);
        }

        private void ConfigureGrid()
        {
            // The names must match the DataTable's columns; with AutoGenerateColumns off, only
            // these four columns are shown.
            this.idLog.DataPropertyName = "idLog";
            this.dataMovimento.DataPropertyName = "DataMovimento";
            this.informacaoLogAplicacao.DataPropertyName = "InformacaoLogAplicacao";
            this.matriculaMovimento.DataPropertyName = "MatriculaMovimento";
        }

        private void button2_Click(object sender, EventArgs e) => this.Close();

        private void LimpaLabelsConsulta()
        {
            this.lbCodigoDB.Text = string.Empty;
            this.lbData.Text = string.Empty;
            this.lbPeriferico.Text = string.Empty;
            this.lbReferencia.Text = string.Empty;
            this.lbUsuario.Text = string.Empty;
            this.lbCategoria.Text = string.Empty;
            this.txtInformacaoSelecionada.Text = string.Empty;
            this.lbNomeApp.Text = string.Empty;
            this.lbVersao.Text = string.Empty;
        }

        private void btnFiltrarPeriodo_Click(object sender, EventArgs e) => this.MontaGridConsulta();

        private void MontaGridConsulta()
        {
            try
            {
                this.matriculaIsProgrammed = true;
                // The date range is checked only when a range is in use; for example, an initial
                // time later than the final one shows the message and leaves the grid unchanged.
                if (!this.rdbFiltroPorData_Todos.Checked && this.dtInicial.Value > this.dtFinal.Value)
                {
                    MessageBox.Show(this.msgDataInvalida, InfoProduto.GetNomeProduto(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    DataTable dataTable;
                    // The same arguments go to both branches: filter fragment, record limit,
                    // whether the date range applies, and the two picker values.
                    if (this.numeroUnidadeNegocio != 0)
                    {
                        NVSLogAplicacao nvsLogAplicacao = new NVSLogAplicacao(this.numeroUnidadeNegocio);
                        dataTable = nvsLogAplicacao.ListaLogAplicacao(this.SelecionaWhereConsultaLog(), (int)this.nupLimiteRegistroDefault.Value, this.rdbFiltroPorData_Selecione.Checked, this.dtInicial.Value, this.dtFinal.Value);
                    }
                    else
                    {
                        NVSLogAplicacao nvsLogAplicacao = new NVSLogAplicacao(this._stringConexao);
                        dataTable = nvsLogAplicacao.ListaLogAplicacao(this.SelecionaWhereConsultaLog(), (int)this.nupLimiteRegistroDefault.Value, this.rdbFiltroPorData_Selecione.Checked, this.dtInicial.Value, this.dtFinal.Value);
                    }

                    this.dataGrid.AutoGenerateColumns = false;
                    this.dataGrid.DataSource = dataTable;
                    this.ConfigureGrid();
                    this.dataGrid.Refresh();
                    // An empty result clears the details; otherwise the first row is loaded
                    // explicitly, because RowEnter ignored it while the flag was set.
                    if (this.dataGrid.Rows.Count == 0)
                        this.LimpaLabelsConsulta();
                    else
                        this.SelecionaConsultaLog(this.dataGrid.Rows[0]);
                }
            }
            finally
            {
                // In the finally block, the flag is reset even when the query throws, so later row
                // selections load details again.
                this.matriculaIsProgrammed = false;
            }
        }

        /// <summary>
        /// Returns either an empty string or clauses that each begin with "AND".
        /// </summary>
        private string SelecionaWhereConsultaLog()
        {
            StringBuilder stringBuilder = new StringBuilder(string.Empty);
            // Whitespace-only text adds no clause, because the trimmed text is also tested.
            if (!string.IsNullOrEmpty(this.txtInformacao.Text) && !string.IsNullOrEmpty(this.txtInformacao.Text.Trim()))
            {
                // Single quotes are doubled so a quote stays inside the SQL literal; for example,
                // d'agua becomes d''agua.
                string texto = this.txtInformacao.Text.Trim().Replace("'", "''");
                // Inicio gives a prefix match, for example "AND InformacaoLogAplicacao like
                // 'erro%' ". Fim gives a suffix match, and any other choice, meaning Meio, gives a
                // contains match.
                if (this.rdbFiltroTipoInformacao_InicioTexto.Checked)
                    stringBuilder.Append(string.Format("AND InformacaoLogAplicacao like '{0}%' ", texto));
                else if (this.rdbFiltroTipoInformacao_FimTexto.Checked)
                    stringBuilder.Append(string.Format("AND InformacaoLogAplicacao like '%{0}' ", texto));
                else
                    stringBuilder.Append(string.Format("AND InformacaoLogAplicacao like '%{0}%' ", texto));
            }
            if (!this.rdbFiltroPorData_Todos.Checked)
                stringBuilder.Append("AND (1=1) ");
            // A clause is added only when "Selecione" is checked and the combo has a selected
            // value.
            if (!this.rdbFiltroPorPeriferico_Todos.Checked && this.cbPerifericos.SelectedValue != null)
                stringBuilder.Append("AND NumeroPerifericoOrigem=" + this.cbPerifericos.SelectedValue.ToString());
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Both date radio buttons share this handler, so the pickers are enabled exactly when a
        /// range is chosen.
        /// </summary>
        private void rdbFiltroPorData_Todos_CheckedChanged(object sender, EventArgs e)
        {
            this.dtFinal.Enabled = !this.rdbFiltroPorData_Todos.Checked;
            this.dtInicial.Enabled = !this.rdbFiltroPorData_Todos.Checked;
        }

        /// <summary>
        /// Both peripheral radio buttons share this handler, so the combo is enabled only when
        /// "Selecione" is checked.
        /// </summary>
        private void rdbFiltroPorPeriferico_Todos_CheckedChanged(object sender, EventArgs e) => this.cbPerifericos.Enabled = !this.rdbFiltroPorPeriferico_Todos.Checked;

        private void dataGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGrid.Rows.Count == 0 || this.matriculaIsProgrammed)
            {
                this.LimpaLabelsConsulta();
            }
            else
            {
                this.SelecionaConsultaLog(this.dataGrid.Rows[e.RowIndex]);
            }
        }

        private void SelecionaConsultaLog(DataGridViewRow dataRow)
        {
            // The value is read by the column's Name from the hidden idLog column.
            int logId = Convert.ToInt32(dataRow.Cells[this.idLog.Name].Value);
            LogAplicacaoEntidade logAplicacao = null;
            // Each selection queries the database again for the full entity, using the same
            // unit-or-connection choice as the grid query.
            if (numeroUnidadeNegocio != 0)
            {
                NVSLogAplicacao nvsLogAplicacao = new NVSLogAplicacao(this.numeroUnidadeNegocio);
                logAplicacao = nvsLogAplicacao.ConsultaLog(logId);
            }
            else
            {
                NVSLogAplicacao nvsLogAplicacao = new NVSLogAplicacao(this._stringConexao);
                logAplicacao = nvsLogAplicacao.ConsultaLog(logId);
            }

            // If no record is returned for the id, every detail field is cleared.
            if (logAplicacao != null)
            {
                this.lbCodigoDB.Text = logId.ToString();
                this.lbData.Text = logAplicacao.DataRegistro.ToString("dd/MM/yyyy HH:mm:ss");
                this.lbPeriferico.Text = Metodos.NullAsString((object)logAplicacao.Periferico);
                this.lbReferencia.Text = Metodos.NullAsString(logAplicacao.Referencia);
                this.lbUsuario.Text = Metodos.NullAsString(logAplicacao.LoginUser);
                this.lbCategoria.Text = Metodos.NullAsString(logAplicacao.DescricaoCategoriaTraduzida);
                this.txtInformacaoSelecionada.Text = Metodos.NullAsString(logAplicacao.InfoLog);
                this.lbVersao.Text = Metodos.NullAsString(logAplicacao.VersaoAPP);
                this.lbNomeApp.Text = Metodos.NullAsString(logAplicacao.NomeApp);
            }
            else
            {
                this.LimpaLabelsConsulta();
            }
        }

        private void nupLimiteRegistroDefault_Leave(object sender, EventArgs e)
        {
            // An emptied box is reset to Minimum, which is 1 (the range is 1 to 10000).
            if (this.nupLimiteRegistroDefault.Text.Trim().Length == 0)
                this.nupLimiteRegistroDefault.Value = this.nupLimiteRegistroDefault.Minimum;
        }

        private void dataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void nupLimiteRegistroDefault_ValueChanged(object sender, EventArgs e)
        {
            // When the text converts to 0, the handler returns without re-querying; any other
            // value re-runs the grid query.
            int limiteRegistros = Metodos.TryConvert((sender as NumericUpDown).Text, 0);
            if (limiteRegistros == 0)
                return;
            this.btnFiltrarPeriodo_Click(this.btnFiltrarPeriodo, new EventArgs());
        }

        private void FrConsultaLogAplicacao_Load(object sender, EventArgs e)
        {
            // Both pickers start at the same moment, so switching to a date range first passes the
            // initial-not-after-final check.
            this.dtInicial.Value = DateTime.Now;
            this.dtFinal.Value = DateTime.Now;
        }

        private void txtInformacao_Click(object sender, EventArgs e)
        {
            // Wired to the read-only details box; the dialog receives the form title, the
            // information label text and the selected record's text.
            frExibeDetalhes frExibeDetalhes = new frExibeDetalhes(this.Text, this.lbInformacao_a.Text, this.txtInformacaoSelecionada.Text);
            try
            {
                frExibeDetalhes.ShowDialog();
            }
            finally
            {
                // Disposed in the finally block so the dialog is released even if ShowDialog
                // throws.
                if (frExibeDetalhes != null)
                    frExibeDetalhes.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this form, so only the base Form disposal does any
            // work.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// ValueChanged on the limit box is attached after Value is set to 50, so the default does
        /// not trigger a query. The date pickers and peripheral combo start disabled to match the
        /// radio buttons that start checked. The button Tags set here are replaced in the
        /// translating constructors.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            this.panelPesquisa = new Panel();
            this.dataGrid = new DataGridView();
            this.PanelBorda_Top = new Panel();
            this.groupDetalhesLog = new GroupBox();
            this.lbNomeApp = new Label();
            this.lbNomeApp_a = new Label();
            this.lbVersao = new Label();
            this.lbVersao_a = new Label();
            this.txtInformacaoSelecionada = new TextBox();
            this.lbPeriferico = new Label();
            this.lbPeriferico_a = new Label();
            this.lbReferencia = new Label();
            this.lbReferencia_a = new Label();
            this.lbUsuario = new Label();
            this.lbUsuario_a = new Label();
            this.lbCategoria = new Label();
            this.lbCategoria_a = new Label();
            this.lbInformacao_a = new Label();
            this.lbData = new Label();
            this.lbData_a = new Label();
            this.lbCodigoDB = new Label();
            this.lbCodigoDB_a = new Label();
            this.PanelBorda_Bottom = new Panel();
            this.groupOpcaoInformacao = new GroupBox();
            this.txtInformacao = new TextBox();
            this.rdbFiltroTipoInformacao_FimTexto = new RadioButton();
            this.rdbFiltroTipoInformacao_MeioTexto = new RadioButton();
            this.rdbFiltroTipoInformacao_InicioTexto = new RadioButton();
            this.lbLimite1 = new Label();
            this.groupFiltroPorPeriferico = new GroupBox();
            this.cbPerifericos = new ComboBox();
            this.rdbFiltroPorPeriferico_Selecione = new RadioButton();
            this.rdbFiltroPorPeriferico_Todos = new RadioButton();
            this.lbLimite2 = new Label();
            this.nupLimiteRegistroDefault = new NumericUpDown();
            this.groupPeriodo = new GroupBox();
            this.lblFinal = new Label();
            this.dtFinal = new DateTimePicker();
            this.dtInicial = new DateTimePicker();
            this.rdbFiltroPorData_Selecione = new RadioButton();
            this.rdbFiltroPorData_Todos = new RadioButton();
            this.panelBotoes = new Panel();
            this.btnFiltrarPeriodo = new Button();
            this.btnSair = new Button();
            this.dataMovimento = new DataGridViewTextBoxColumn();
            this.idLog = new DataGridViewTextBoxColumn();
            this.matriculaMovimento = new DataGridViewTextBoxColumn();
            this.informacaoLogAplicacao = new DataGridViewTextBoxColumn();
            this.panelPesquisa.SuspendLayout();
            ((ISupportInitialize)this.dataGrid).BeginInit();
            this.groupDetalhesLog.SuspendLayout();
            this.PanelBorda_Bottom.SuspendLayout();
            this.groupOpcaoInformacao.SuspendLayout();
            this.groupFiltroPorPeriferico.SuspendLayout();
            ((ISupportInitialize)this.nupLimiteRegistroDefault).BeginInit();
            this.groupPeriodo.SuspendLayout();
            this.panelBotoes.SuspendLayout();
            this.SuspendLayout();
            this.panelPesquisa.Controls.Add(this.dataGrid);
            this.panelPesquisa.Controls.Add(this.PanelBorda_Top);
            this.panelPesquisa.Controls.Add(this.groupDetalhesLog);
            this.panelPesquisa.Controls.Add(this.PanelBorda_Bottom);
            this.panelPesquisa.Dock = DockStyle.Fill;
            this.panelPesquisa.Location = new Point(0, 0);
            this.panelPesquisa.Name = "panelPesquisa";
            this.panelPesquisa.Size = new Size(730, 662);
            this.panelPesquisa.TabIndex = 0;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGrid.AlternatingRowsDefaultCellStyle = gridViewCellStyle1;
            this.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(this.dataMovimento, this.idLog, this.matriculaMovimento, this.informacaoLogAplicacao);
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.Location = new Point(0, 132);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new Size(730, 350);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellContentClick += new DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            this.dataGrid.RowEnter += new DataGridViewCellEventHandler(this.dataGrid_RowEnter);
            this.PanelBorda_Top.Dock = DockStyle.Bottom;
            this.PanelBorda_Top.Location = new Point(0, 482);
            this.PanelBorda_Top.Name = "PanelBorda_Top";
            this.PanelBorda_Top.Size = new Size(730, 10);
            this.PanelBorda_Top.TabIndex = 9;
            this.groupDetalhesLog.Controls.Add(this.lbNomeApp);
            this.groupDetalhesLog.Controls.Add(this.lbNomeApp_a);
            this.groupDetalhesLog.Controls.Add(this.lbVersao);
            this.groupDetalhesLog.Controls.Add(this.lbVersao_a);
            this.groupDetalhesLog.Controls.Add(this.txtInformacaoSelecionada);
            this.groupDetalhesLog.Controls.Add(this.lbPeriferico);
            this.groupDetalhesLog.Controls.Add(this.lbPeriferico_a);
            this.groupDetalhesLog.Controls.Add(this.lbReferencia);
            this.groupDetalhesLog.Controls.Add(this.lbReferencia_a);
            this.groupDetalhesLog.Controls.Add(this.lbUsuario);
            this.groupDetalhesLog.Controls.Add(this.lbUsuario_a);
            this.groupDetalhesLog.Controls.Add(this.lbCategoria);
            this.groupDetalhesLog.Controls.Add(this.lbCategoria_a);
            this.groupDetalhesLog.Controls.Add(this.lbInformacao_a);
            this.groupDetalhesLog.Controls.Add(this.lbData);
            this.groupDetalhesLog.Controls.Add(this.lbData_a);
            this.groupDetalhesLog.Controls.Add(this.lbCodigoDB);
            this.groupDetalhesLog.Controls.Add(this.lbCodigoDB_a);
            this.groupDetalhesLog.Dock = DockStyle.Bottom;
            this.groupDetalhesLog.Location = new Point(0, 492);
            this.groupDetalhesLog.Name = "groupDetalhesLog";
            this.groupDetalhesLog.Size = new Size(730, 170);
            this.groupDetalhesLog.TabIndex = 4;
            this.groupDetalhesLog.TabStop = false;
            this.groupDetalhesLog.Text = "Detalhe da Atualização";
            this.lbNomeApp.BorderStyle = BorderStyle.Fixed3D;
            this.lbNomeApp.Location = new Point(452, 69);
            this.lbNomeApp.Name = "lbNomeApp";
            this.lbNomeApp.Size = new Size(107, 17);
            this.lbNomeApp.TabIndex = 19;
            this.lbNomeApp.Text = "-------------------";
            this.lbNomeApp_a.AutoSize = true;
            this.lbNomeApp_a.Location = new Point(382, 70);
            this.lbNomeApp_a.Name = "lbNomeApp_a";
            this.lbNomeApp_a.Size = new Size(54, 13);
            this.lbNomeApp_a.TabIndex = 18;
            this.lbNomeApp_a.Text = "Nome App.";
            this.lbVersao.BorderStyle = BorderStyle.Fixed3D;
            this.lbVersao.Location = new Point(618, 68);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new Size(101, 17);
            this.lbVersao.TabIndex = 17;
            this.lbVersao.Text = "-------------------";
            this.lbVersao_a.AutoSize = true;
            this.lbVersao_a.Location = new Point(569, 70);
            this.lbVersao_a.Name = "lbVersao_a";
            this.lbVersao_a.Size = new Size(40, 13);
            this.lbVersao_a.TabIndex = 16;
            this.lbVersao_a.Text = "Versão...";
            this.txtInformacaoSelecionada.BackColor = SystemColors.Control;
            this.txtInformacaoSelecionada.Cursor = Cursors.Arrow;
            this.txtInformacaoSelecionada.Location = new Point(84, 96);
            this.txtInformacaoSelecionada.Multiline = true;
            this.txtInformacaoSelecionada.Name = "txtInformacaoSelecionada";
            this.txtInformacaoSelecionada.ReadOnly = true;
            this.txtInformacaoSelecionada.ScrollBars = ScrollBars.Vertical;
            this.txtInformacaoSelecionada.Size = new Size(637, 63);
            this.txtInformacaoSelecionada.TabIndex = 15;
            this.txtInformacaoSelecionada.Click += new EventHandler(this.txtInformacao_Click);
            this.lbPeriferico.BorderStyle = BorderStyle.Fixed3D;
            this.lbPeriferico.Location = new Point(453, 22);
            this.lbPeriferico.Name = "lbPeriferico";
            this.lbPeriferico.Size = new Size(268, 17);
            this.lbPeriferico.TabIndex = 14;
            this.lbPeriferico.Text = "-------------------";
            this.lbPeriferico_a.AutoSize = true;
            this.lbPeriferico_a.Location = new Point(382, 25);
            this.lbPeriferico_a.Name = "lbPeriferico_a";
            this.lbPeriferico_a.Size = new Size(51, 13);
            this.lbPeriferico_a.TabIndex = 13;
            this.lbPeriferico_a.Text = "Periférico";
            this.lbReferencia.BorderStyle = BorderStyle.Fixed3D;
            this.lbReferencia.Location = new Point(452, 46);
            this.lbReferencia.Name = "lbReferencia";
            this.lbReferencia.Size = new Size(268, 17);
            this.lbReferencia.TabIndex = 12;
            this.lbReferencia.Text = "-------------------";
            this.lbReferencia_a.AutoSize = true;
            this.lbReferencia_a.Location = new Point(382, 48);
            this.lbReferencia_a.Name = "lbReferencia_a";
            this.lbReferencia_a.Size = new Size(59, 13);
            this.lbReferencia_a.TabIndex = 11;
            this.lbReferencia_a.Text = "Referência";
            this.lbUsuario.BorderStyle = BorderStyle.Fixed3D;
            this.lbUsuario.Location = new Point(84, 46);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new Size(276, 17);
            this.lbUsuario.TabIndex = 10;
            this.lbUsuario.Text = "-------------------";
            this.lbUsuario_a.AutoSize = true;
            this.lbUsuario_a.Location = new Point(6, 48);
            this.lbUsuario_a.Name = "lbUsuario_a";
            this.lbUsuario_a.Size = new Size(43, 13);
            this.lbUsuario_a.TabIndex = 9;
            this.lbUsuario_a.Text = "Usuário";
            this.lbCategoria.BorderStyle = BorderStyle.Fixed3D;
            this.lbCategoria.Location = new Point(84, 71);
            this.lbCategoria.Name = "lbCategoria";
            this.lbCategoria.Size = new Size(276, 17);
            this.lbCategoria.TabIndex = 8;
            this.lbCategoria.Text = "-------------------";
            this.lbCategoria_a.AutoSize = true;
            this.lbCategoria_a.Location = new Point(6, 73);
            this.lbCategoria_a.Name = "lbCategoria_a";
            this.lbCategoria_a.Size = new Size(52, 13);
            this.lbCategoria_a.TabIndex = 7;
            this.lbCategoria_a.Text = "Categoria";
            this.lbInformacao_a.Location = new Point(6, 96);
            this.lbInformacao_a.Name = "lbInformacao_a";
            this.lbInformacao_a.Size = new Size(74, 52);
            this.lbInformacao_a.TabIndex = 4;
            this.lbInformacao_a.Text = "Informação";
            this.lbData.BorderStyle = BorderStyle.Fixed3D;
            this.lbData.Location = new Point(212, 21);
            this.lbData.Name = "lbData";
            this.lbData.Size = new Size(148, 17);
            this.lbData.TabIndex = 3;
            this.lbData.Text = "-------------------";
            this.lbData_a.AutoSize = true;
            this.lbData_a.Location = new Point(164, 23);
            this.lbData_a.Name = "lbData_a";
            this.lbData_a.Size = new Size(30, 13);
            this.lbData_a.TabIndex = 2;
            this.lbData_a.Text = "Período";
            this.lbCodigoDB.BorderStyle = BorderStyle.Fixed3D;
            this.lbCodigoDB.Location = new Point(84, 21);
            this.lbCodigoDB.Name = "lbCodigoDB";
            this.lbCodigoDB.Size = new Size(62, 17);
            this.lbCodigoDB.TabIndex = 1;
            this.lbCodigoDB.Text = "-------------------";
            this.lbCodigoDB_a.AutoSize = true;
            this.lbCodigoDB_a.Location = new Point(6, 23);
            this.lbCodigoDB_a.Name = "lbCodigoDB_a";
            this.lbCodigoDB_a.Size = new Size(40, 13);
            this.lbCodigoDB_a.TabIndex = 0;
            this.lbCodigoDB_a.Text = "Código";
            this.PanelBorda_Bottom.Controls.Add(this.groupOpcaoInformacao);
            this.PanelBorda_Bottom.Controls.Add(this.lbLimite1);
            this.PanelBorda_Bottom.Controls.Add(this.groupFiltroPorPeriferico);
            this.PanelBorda_Bottom.Controls.Add(this.lbLimite2);
            this.PanelBorda_Bottom.Controls.Add(this.nupLimiteRegistroDefault);
            this.PanelBorda_Bottom.Controls.Add(this.groupPeriodo);
            this.PanelBorda_Bottom.Dock = DockStyle.Top;
            this.PanelBorda_Bottom.Location = new Point(0, 0);
            this.PanelBorda_Bottom.Name = "PanelBorda_Bottom";
            this.PanelBorda_Bottom.Size = new Size(730, 132);
            this.PanelBorda_Bottom.TabIndex = 8;
            this.groupOpcaoInformacao.Controls.Add(this.txtInformacao);
            this.groupOpcaoInformacao.Controls.Add(this.rdbFiltroTipoInformacao_FimTexto);
            this.groupOpcaoInformacao.Controls.Add(this.rdbFiltroTipoInformacao_MeioTexto);
            this.groupOpcaoInformacao.Controls.Add(this.rdbFiltroTipoInformacao_InicioTexto);
            this.groupOpcaoInformacao.Location = new Point(9, 7);
            this.groupOpcaoInformacao.Name = "groupOpcaoInformacao";
            this.groupOpcaoInformacao.Size = new Size(215, 93);
            this.groupOpcaoInformacao.TabIndex = 2;
            this.groupOpcaoInformacao.TabStop = false;
            this.groupOpcaoInformacao.Text = "Informação";
            this.txtInformacao.Location = new Point(10, 64);
            this.txtInformacao.Name = "txtInformacao";
            this.txtInformacao.Size = new Size(193, 20);
            this.txtInformacao.TabIndex = 3;
            this.rdbFiltroTipoInformacao_FimTexto.AutoSize = true;
            this.rdbFiltroTipoInformacao_FimTexto.Location = new Point(152, 21);
            this.rdbFiltroTipoInformacao_FimTexto.Name = "rdbFiltroTipoInformacao_FimTexto";
            this.rdbFiltroTipoInformacao_FimTexto.Size = new Size(41, 17);
            this.rdbFiltroTipoInformacao_FimTexto.TabIndex = 2;
            this.rdbFiltroTipoInformacao_FimTexto.Text = "Fim";
            this.rdbFiltroTipoInformacao_FimTexto.UseVisualStyleBackColor = true;
            this.rdbFiltroTipoInformacao_MeioTexto.AutoSize = true;
            this.rdbFiltroTipoInformacao_MeioTexto.Location = new Point(84, 20);
            this.rdbFiltroTipoInformacao_MeioTexto.Name = "rdbFiltroTipoInformacao_MeioTexto";
            this.rdbFiltroTipoInformacao_MeioTexto.Size = new Size(48, 17);
            this.rdbFiltroTipoInformacao_MeioTexto.TabIndex = 1;
            this.rdbFiltroTipoInformacao_MeioTexto.Text = "Meio";
            this.rdbFiltroTipoInformacao_MeioTexto.UseVisualStyleBackColor = true;
            this.rdbFiltroTipoInformacao_InicioTexto.AutoSize = true;
            this.rdbFiltroTipoInformacao_InicioTexto.Checked = true;
            this.rdbFiltroTipoInformacao_InicioTexto.Location = new Point(10, 20);
            this.rdbFiltroTipoInformacao_InicioTexto.Name = "rdbFiltroTipoInformacao_InicioTexto";
            this.rdbFiltroTipoInformacao_InicioTexto.Size = new Size(52, 17);
            this.rdbFiltroTipoInformacao_InicioTexto.TabIndex = 0;
            this.rdbFiltroTipoInformacao_InicioTexto.TabStop = true;
            this.rdbFiltroTipoInformacao_InicioTexto.Text = "Inicio";
            this.rdbFiltroTipoInformacao_InicioTexto.UseVisualStyleBackColor = true;
            this.lbLimite1.AutoSize = true;
            this.lbLimite1.Location = new Point(158, 110);
            this.lbLimite1.Name = "lbLimite1";
            this.lbLimite1.Size = new Size(62, 13);
            this.lbLimite1.TabIndex = 7;
            this.lbLimite1.Text = "Após Buscar";
            this.groupFiltroPorPeriferico.Controls.Add(this.cbPerifericos);
            this.groupFiltroPorPeriferico.Controls.Add(this.rdbFiltroPorPeriferico_Selecione);
            this.groupFiltroPorPeriferico.Controls.Add(this.rdbFiltroPorPeriferico_Todos);
            this.groupFiltroPorPeriferico.Location = new Point(524, 7);
            this.groupFiltroPorPeriferico.Name = "groupFiltroPorPeriferico";
            this.groupFiltroPorPeriferico.Size = new Size(194, 93);
            this.groupFiltroPorPeriferico.TabIndex = 1;
            this.groupFiltroPorPeriferico.TabStop = false;
            this.groupFiltroPorPeriferico.Text = "Periférico";
            this.cbPerifericos.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPerifericos.Enabled = false;
            this.cbPerifericos.FormattingEnabled = true;
            this.cbPerifericos.Location = new Point(28, 66);
            this.cbPerifericos.Name = "cbPerifericos";
            this.cbPerifericos.Size = new Size(160, 21);
            this.cbPerifericos.TabIndex = 2;
            this.rdbFiltroPorPeriferico_Selecione.AutoSize = true;
            this.rdbFiltroPorPeriferico_Selecione.Location = new Point(9, 43);
            this.rdbFiltroPorPeriferico_Selecione.Name = "rdbFiltroPorPeriferico_Selecione";
            this.rdbFiltroPorPeriferico_Selecione.Size = new Size(72, 17);
            this.rdbFiltroPorPeriferico_Selecione.TabIndex = 1;
            this.rdbFiltroPorPeriferico_Selecione.Text = "Selecione";
            this.rdbFiltroPorPeriferico_Selecione.UseVisualStyleBackColor = true;
            this.rdbFiltroPorPeriferico_Selecione.CheckedChanged += new EventHandler(this.rdbFiltroPorPeriferico_Todos_CheckedChanged);
            this.rdbFiltroPorPeriferico_Todos.AutoSize = true;
            this.rdbFiltroPorPeriferico_Todos.Checked = true;
            this.rdbFiltroPorPeriferico_Todos.Location = new Point(9, 20);
            this.rdbFiltroPorPeriferico_Todos.Name = "rdbFiltroPorPeriferico_Todos";
            this.rdbFiltroPorPeriferico_Todos.Size = new Size(55, 17);
            this.rdbFiltroPorPeriferico_Todos.TabIndex = 0;
            this.rdbFiltroPorPeriferico_Todos.TabStop = true;
            this.rdbFiltroPorPeriferico_Todos.Text = "Todos";
            this.rdbFiltroPorPeriferico_Todos.UseVisualStyleBackColor = true;
            this.rdbFiltroPorPeriferico_Todos.CheckedChanged += new EventHandler(this.rdbFiltroPorPeriferico_Todos_CheckedChanged);
            this.lbLimite2.AutoSize = true;
            this.lbLimite2.Location = new Point(6, 110);
            this.lbLimite2.Name = "lbLimite2";
            this.lbLimite2.Size = new Size(81, 13);
            this.lbLimite2.TabIndex = 6;
            this.lbLimite2.Text = "Últimos  Registros";
            this.nupLimiteRegistroDefault.Location = new Point(98, 106);
            this.nupLimiteRegistroDefault.Maximum = new Decimal(new int[4]
            {
         10000,
         0,
         0,
         0
            });
            this.nupLimiteRegistroDefault.Minimum = new Decimal(new int[4]
            {
         1,
         0,
         0,
         0
            });
            this.nupLimiteRegistroDefault.Name = "nupLimiteRegistroDefault";
            this.nupLimiteRegistroDefault.Size = new Size(56, 20);
            this.nupLimiteRegistroDefault.TabIndex = 0;
            this.nupLimiteRegistroDefault.TextAlign = HorizontalAlignment.Right;
            this.nupLimiteRegistroDefault.Value = new Decimal(new int[4]
            {
         50,
         0,
         0,
         0
            });
            this.nupLimiteRegistroDefault.ValueChanged += new EventHandler(this.nupLimiteRegistroDefault_ValueChanged);
            this.nupLimiteRegistroDefault.Leave += new EventHandler(this.nupLimiteRegistroDefault_Leave);
            this.groupPeriodo.Controls.Add(this.lblFinal);
            this.groupPeriodo.Controls.Add(this.dtFinal);
            this.groupPeriodo.Controls.Add(this.dtInicial);
            this.groupPeriodo.Controls.Add(this.rdbFiltroPorData_Selecione);
            this.groupPeriodo.Controls.Add(this.rdbFiltroPorData_Todos);
            this.groupPeriodo.Location = new Point(251, 7);
            this.groupPeriodo.Name = "groupPeriodo";
            this.groupPeriodo.Size = new Size(252, 93);
            this.groupPeriodo.TabIndex = 3;
            this.groupPeriodo.TabStop = false;
            this.groupPeriodo.Text = "Período";
            this.lblFinal.AutoSize = true;
            this.lblFinal.Location = new Point(26, 71);
            this.lblFinal.Name = "lblFinal";
            this.lblFinal.Size = new Size(55, 13);
            this.lblFinal.TabIndex = 4;
            this.lblFinal.Text = "Final";
            this.dtFinal.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtFinal.Enabled = false;
            this.dtFinal.Format = DateTimePickerFormat.Custom;
            this.dtFinal.Location = new Point(106, 67);
            this.dtFinal.Name = "dtFinal";
            this.dtFinal.Size = new Size(140, 20);
            this.dtFinal.TabIndex = 3;
            this.dtInicial.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dtInicial.Enabled = false;
            this.dtInicial.Format = DateTimePickerFormat.Custom;
            this.dtInicial.Location = new Point(106, 41);
            this.dtInicial.Name = "dtInicial";
            this.dtInicial.Size = new Size(140, 20);
            this.dtInicial.TabIndex = 2;
            this.rdbFiltroPorData_Selecione.AutoSize = true;
            this.rdbFiltroPorData_Selecione.Location = new Point(9, 43);
            this.rdbFiltroPorData_Selecione.Name = "rdbFiltroPorData_Selecione";
            this.rdbFiltroPorData_Selecione.Size = new Size(78, 17);
            this.rdbFiltroPorData_Selecione.TabIndex = 1;
            this.rdbFiltroPorData_Selecione.Text = "Inicial...";
            this.rdbFiltroPorData_Selecione.UseVisualStyleBackColor = true;
            this.rdbFiltroPorData_Selecione.CheckedChanged += new EventHandler(this.rdbFiltroPorData_Todos_CheckedChanged);
            this.rdbFiltroPorData_Todos.AutoSize = true;
            this.rdbFiltroPorData_Todos.Checked = true;
            this.rdbFiltroPorData_Todos.Location = new Point(9, 20);
            this.rdbFiltroPorData_Todos.Name = "rdbFiltroPorData_Todos";
            this.rdbFiltroPorData_Todos.Size = new Size(100, 17);
            this.rdbFiltroPorData_Todos.TabIndex = 0;
            this.rdbFiltroPorData_Todos.TabStop = true;
            this.rdbFiltroPorData_Todos.Text = "Não utilizar";
            this.rdbFiltroPorData_Todos.UseVisualStyleBackColor = true;
            this.rdbFiltroPorData_Todos.CheckedChanged += new EventHandler(this.rdbFiltroPorData_Todos_CheckedChanged);
            this.panelBotoes.Controls.Add(this.btnFiltrarPeriodo);
            this.panelBotoes.Controls.Add(this.btnSair);
            this.panelBotoes.Dock = DockStyle.Right;
            this.panelBotoes.Location = new Point(730, 0);
            this.panelBotoes.Name = "panelBotoes";
            this.panelBotoes.Size = new Size(93, 662);
            this.panelBotoes.TabIndex = 1;
            this.btnFiltrarPeriodo.Image = (Image)Resources.lupa_24x24;
            this.btnFiltrarPeriodo.Location = new Point(9, 12);
            this.btnFiltrarPeriodo.Name = "btnFiltrarPeriodo";
            this.btnFiltrarPeriodo.Size = new Size(75, 24);
            this.btnFiltrarPeriodo.TabIndex = 52;
            this.btnFiltrarPeriodo.Tag = "TRADUTOR=S;";
            this.btnFiltrarPeriodo.Text = "Consultar";
            this.btnFiltrarPeriodo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnFiltrarPeriodo.UseVisualStyleBackColor = true;
            this.btnFiltrarPeriodo.Click += new EventHandler(this.btnFiltrarPeriodo_Click);
            this.btnSair.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnSair.Image = (Image)Resources.btn_sair_24x17;
            this.btnSair.Location = new Point(9, 627);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new Size(75, 24);
            this.btnSair.TabIndex = 51;
            this.btnSair.Tag = "TRADUTOR=S;";
            this.btnSair.Text = "Sair";
            this.btnSair.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new EventHandler(this.button2_Click);
            this.dataMovimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            gridViewCellStyle2.Format = "dd/MM/yyyy HH:mm:ss";
            gridViewCellStyle2.NullValue = (object)null;
            this.dataMovimento.DefaultCellStyle = gridViewCellStyle2;
            this.dataMovimento.HeaderText = "Período";
            this.dataMovimento.MinimumWidth = 150;
            this.dataMovimento.Name = "dataMovimento";
            this.dataMovimento.ReadOnly = true;
            this.dataMovimento.Width = 150;
            this.idLog.HeaderText = "Código";
            this.idLog.Name = "idLog";
            this.idLog.ReadOnly = true;
            this.idLog.Visible = false;
            this.matriculaMovimento.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.matriculaMovimento.HeaderText = "Categoria";
            this.matriculaMovimento.Name = "matriculaMovimento";
            this.matriculaMovimento.ReadOnly = true;
            this.matriculaMovimento.Width = 140;
            this.informacaoLogAplicacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.informacaoLogAplicacao.HeaderText = "Informação";
            this.informacaoLogAplicacao.MinimumWidth = 430;
            this.informacaoLogAplicacao.Name = "informacaoLogAplicacao";
            this.informacaoLogAplicacao.ReadOnly = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(823, 662);
            this.Controls.Add(this.panelPesquisa);
            this.Controls.Add(this.panelBotoes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrConsultaLogAplicacao";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Consultar Log de atualização de Senha";
            this.Load += new EventHandler(this.FrConsultaLogAplicacao_Load);
            this.panelPesquisa.ResumeLayout(false);
            ((ISupportInitialize)this.dataGrid).EndInit();
            this.groupDetalhesLog.ResumeLayout(false);
            this.groupDetalhesLog.PerformLayout();
            this.PanelBorda_Bottom.ResumeLayout(false);
            this.PanelBorda_Bottom.PerformLayout();
            this.groupOpcaoInformacao.ResumeLayout(false);
            this.groupOpcaoInformacao.PerformLayout();
            this.groupFiltroPorPeriferico.ResumeLayout(false);
            this.groupFiltroPorPeriferico.PerformLayout();
            ((ISupportInitialize)this.nupLimiteRegistroDefault).EndInit();
            this.groupPeriodo.ResumeLayout(false);
            this.groupPeriodo.PerformLayout();
            this.panelBotoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

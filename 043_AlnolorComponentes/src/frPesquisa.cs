/*
 * Implements a lookup dialog: the user picks a field, types a filter and a match type, and a
 * parameterised LIKE query appended to a caller-supplied SELECT fills a grid, returning one column
 * of the chosen row. PreparaTraducaoTela must run first, because it stores the connection string
 * and screen texts in static state that every instance and CamposDaPesquisa read. The constructor
 * binds the field list, Load translates controls and runs the first query, and every later search
 * goes through Pesquisa. ShowDialog blocks until Confirmar or Cancelar and returns the picked
 * value or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;


namespace Alnolor.Componentes
{
    public class frPesquisa : Form
    {
        /// <summary>
        /// One entry of the search-field combo box: TabelaECampo is the column text placed in the
        /// WHERE and ORDER BY clauses, CampoTraduzido is the caption shown to the user.
        /// </summary>
        public class CamposDaPesquisa
        {
            private string traducaoDoCampo;
            private string tag;
            private string tabelaECampo;

            /// <summary>
            /// The numeric tag is kept as a string and the caption is left unset, so it is looked
            /// up from the database the first time CampoTraduzido is read.
            /// </summary>
            public CamposDaPesquisa(int tag, string tabelaECampo)
            {
                this.tag = tag.ToString();
                this.tabelaECampo = tabelaECampo;
            }

            /// <summary>
            /// The caption is given directly; the tag stays null and is never used while the
            /// caption is non-empty.
            /// </summary>
            public CamposDaPesquisa(string traducaoDoCampo, string tabelaECampo)
            {
                this.traducaoDoCampo = traducaoDoCampo;
                this.tabelaECampo = tabelaECampo;
            }

            /// <summary>
            /// Private, so outside code must supply either a tag or a caption.
            /// </summary>
            private CamposDaPesquisa() { }

            public string CampoTraduzido
            {
                get {
                    // Lazy lookup through the static connection string, so PreparaTraducaoTela
                    // must already have run. A non-empty result is cached; an empty one is not, so
                    // the lookup repeats on the next read.
                    if (String.IsNullOrEmpty(this.traducaoDoCampo))
                    {
                        Traducao obterTraducao = new Traducao();
                        obterTraducao.StringConexao = conexaoStatic;
                        // For an entry built with an empty caption the tag is null, and
                        // Convert.ToInt32 turns a null string into 0.
                        string traducao = obterTraducao.PegaMensagem(Convert.ToInt32(this.tag));
                        this.traducaoDoCampo = traducao;
                    }
                    return this.traducaoDoCampo; 
                }
            }

            public string TagTraducao
            {
                get { return this.tag; }
            }

            public string TabelaECampo
            {
                get { return this.tabelaECampo; }
            }
        }

        /// <summary>
        /// Translated screen texts shared by all instances; filled by PreparaTraducaoTela and
        /// applied by TraduzTudo.
        /// </summary>
        private struct ParametrosTela
        {
            public string captionTela;
            public string btnConfirmar;
            public string btnCancelar;
            public string gbOpcoesPesquisa;
            public string lblCampos;
            public string gbTipoPesquisa;
            public string tipoComeco;
            public string tipoContem;
            public string tipoFinaliza;
            public string lblQtdRegistros;
            public string lblTituloGrid;
            /// <summary>
            /// Format string whose {0} receives the caption of the selected field when a query
            /// fails to fill.
            /// </summary>
            public string msgValorInvalidoTroceCampo;
        }

        /// <summary>
        /// Also the combo box DataSource, so the index given to the constructor must be valid for
        /// this list.
        /// </summary>
        private List<CamposDaPesquisa> camposPesquisa;
        private int indexCampoDefault;

        /// <summary>
        /// True by default, so the first query on Load shows an empty grid unless the caller sets
        /// ZerarConsulta to false beforehand.
        /// </summary>
        private bool zerarConsulta = true;
        private string consultaSQL;
        private string campoRetorno;
        /// <summary>
        /// Stays empty unless a row is confirmed, which is how ShowDialog reports a cancelled
        /// lookup.
        /// </summary>
        private string campoRetornoExecutar = string.Empty;
        /// <summary>
        /// Format applied to every decimal column of the grid, such as N2; null or empty leaves the
        /// grid's default formatting.
        /// </summary>
        private string formatoDecimal;
        /// <summary>
        /// When true, each text change runs a query and the search button is hidden.
        /// </summary>
        private bool pesquisaAoDigitar;

        /// <summary>
        /// Raised while the constructor binds the combo box so the SelectedIndexChanged handler
        /// ignores those events.
        /// </summary>
        private bool mudandoCampo;
        /// <summary>
        /// Header texts matched to grid columns by position; each entry is either a literal header
        /// or a message number.
        /// </summary>
        private List<string> camposGrid = null;

        //Parâmetros da janela
        private static string conexaoStatic;

        /// <summary>
        /// Static, like the connection string stored with it, so values set by PreparaTraducaoTela
        /// apply to every instance created afterwards; assigning its fields changes the static
        /// struct in place.
        /// </summary>
        private static ParametrosTela pTela = new ParametrosTela();

        private System.ComponentModel.IContainer components = null;
        private Panel pnlTopo;
        private GroupBox gbOpcoesPesquisa;
        private ComboBox cbCampo;
        private Label lblCampos;
        private GroupBox gbTipoPesquisa;
        private RadioButton rbContem;
        private RadioButton rbComeco;
        private RadioButton rbFinaliza;
        private Label lblGridResultado;
        private Button btnCancelar;
        private Button btnConfirmar;
        private Panel pnlBotoes;
        private Panel pnlGrid;
        private Panel pnlPrincipal;
        private Panel pnlTituloGrid;
        private MaskedTextBox tbFiltro;
        private Panel pnlMargemEsquerda;
        private Button btnPesquisarGrid;
        private DataGridView pesquisaGrid;
        private Panel pnlRodape;
        private Label lblQtdeRegistros;
        private Label lblQtdeRegsDado;

        private frPesquisa()
        {
            InicializeComponent();
        }

        /// <summary>
        /// SQLConsulta is the base SELECT that Pesquisa extends with a WHERE condition and ORDER
        /// BY; campoRetorno must name a column of its result.
        /// </summary>
        public frPesquisa(List<CamposDaPesquisa> CamposPesquisa, List<string> TraducaoCamposGrid,
            string SQLConsulta, int indexCampoDefault, string campoRetorno, string formatoDecimal, bool pesquisaAoDigitar)
        {
            InicializeComponent();

            this.indexCampoDefault = indexCampoDefault;
            this.consultaSQL = SQLConsulta;
            this.camposGrid = TraducaoCamposGrid;
            this.camposPesquisa = CamposPesquisa;
            this.campoRetorno = campoRetorno;
            this.formatoDecimal = formatoDecimal;
            this.pesquisaAoDigitar = pesquisaAoDigitar;

            // Setting DataSource and SelectedIndex raises SelectedIndexChanged; without the flag,
            // each event would clear the filter and query the database before the form is even
            // shown.
            this.mudandoCampo = true;
            this.cbCampo.DataSource = CamposPesquisa;
            this.cbCampo.DisplayMember = "CampoTraduzido";
            this.cbCampo.ValueMember = "TabelaECampo";
            this.cbCampo.SelectedIndex = indexCampoDefault;
            this.mudandoCampo = false;
        }

        /// <summary>
        /// Read only by the Load handler, so changing it after the dialog is shown has no effect on
        /// that dialog.
        /// </summary>
        public bool ZerarConsulta
        {
            get { return this.zerarConsulta; }
            set { this.zerarConsulta = value; }
        }

        /// <summary>
        /// Each integer is a message number for one control's text. Call this once before creating
        /// any dialog: it stores the connection string used by all later queries and fills the
        /// shared screen texts.
        /// </summary>
        public static void PreparaTraducaoTela(string stringConexao, int captionTela, int btnConfirmar, int btnCancelar,
            int gbOpcoesPesquisa, int lblCampos, int gbTipo, int tipoComeco, int tipoContem, 
            int tipoFinaliza, int lblQtdeRegistros, int lblTituloGrid, int MsgValorInvalidoParaOCampo)
        {
            conexaoStatic = stringConexao;
            SqlConnection conexaoSQL = new SqlConnection(stringConexao);

            try
            {
                // One connection is opened for all twelve lookups; if opening or any lookup
                // throws, the exception reaches the caller and the finally block still closes the
                // connection.
                conexaoSQL.Open();
                Traducao buscaTraducao = new Traducao();
                buscaTraducao.Conexao = conexaoSQL;

                // Each PegaTexto call receives the message number as text together with a default
                // text.
                pTela.captionTela = buscaTraducao.PegaTexto(captionTela.ToString(), "Pesquisa");
                pTela.btnConfirmar = buscaTraducao.PegaTexto(btnConfirmar.ToString(), "&Confirmar");
                pTela.btnCancelar = buscaTraducao.PegaTexto(btnCancelar.ToString(), "&Cancelar");
                pTela.gbOpcoesPesquisa = buscaTraducao.PegaTexto(gbOpcoesPesquisa.ToString(), "Digite a pesquisa");
                pTela.lblCampos = buscaTraducao.PegaTexto(lblCampos.ToString(), "Campos:");
                pTela.gbTipoPesquisa = buscaTraducao.PegaTexto(gbTipo.ToString(), "Tipo de pesquisa");
                pTela.tipoComeco = buscaTraducao.PegaTexto(tipoComeco.ToString(), "Começa com");
                pTela.tipoContem = buscaTraducao.PegaTexto(tipoContem.ToString(), "Contém");
                pTela.tipoFinaliza = buscaTraducao.PegaTexto(tipoFinaliza.ToString(), "Finaliza com");
                pTela.lblQtdRegistros = buscaTraducao.PegaTexto(lblQtdeRegistros.ToString(), "Qtde de registros:");
                pTela.lblTituloGrid = buscaTraducao.PegaTexto(lblTituloGrid.ToString(), "Resultado:");
                pTela.msgValorInvalidoTroceCampo = buscaTraducao.PegaTexto(MsgValorInvalidoParaOCampo.ToString(), "Valor inválido para o campo [{0}], troque o campo ou digite outro valor.");

            }
            finally
            {
                conexaoSQL.Close();
            }
        }

        /// <summary>
        /// Runs on Load, replacing the designer's default texts with the ones loaded by
        /// PreparaTraducaoTela.
        /// </summary>
        private void TraduzTudo()
        {
            this.Text = pTela.captionTela;
            this.btnConfirmar.Text = pTela.btnConfirmar;
            this.btnCancelar.Text = pTela.btnCancelar;
            this.gbOpcoesPesquisa.Text = pTela.gbOpcoesPesquisa;
            this.lblCampos.Text = pTela.lblCampos;
            this.gbTipoPesquisa.Text = pTela.gbTipoPesquisa;
            this.rbComeco.Text = pTela.tipoComeco;
            this.rbContem.Text = pTela.tipoContem;
            this.rbFinaliza.Text = pTela.tipoFinaliza;
            this.lblGridResultado.Text = pTela.lblTituloGrid;
            this.lblQtdeRegistros.Text = pTela.lblQtdRegistros;
        }

        private void Pesquisa_Load(object sender, EventArgs e)
        {
            TraduzTudo();
            // Translation runs before the first query because a failed fill shows a message built
            // from the translated texts.
            this.Pesquisa(this.ZerarConsulta);
            this.tbFiltro.Focus();

            // When the button is hidden, the filter box grows by the button's width plus the
            // 5-pixel gap to fill its place, for example 492 + 26 + 5 = 523.
            this.btnPesquisarGrid.Visible = !pesquisaAoDigitar;
            if (!this.btnPesquisarGrid.Visible)
            {
                this.tbFiltro.Width = this.tbFiltro.Width + this.btnPesquisarGrid.Width + 5;
            }
        }

        /// <summary>
        /// Hides Form.ShowDialog and returns a string instead of a DialogResult; it applies only
        /// when called through a frPesquisa reference, since a Form reference reaches the base
        /// method.
        /// </summary>
        public string ShowDialog()
        {
            base.ShowDialog();
            return this.campoRetornoExecutar;
        }

        /// <summary>
        /// Builds the WHERE text, runs the query and rebinds the grid. With zerarPesquisa true the
        /// condition 1=0 returns no rows but still yields the column layout, so headers can be set.
        /// </summary>
        private void Pesquisa(bool zerarPesquisa)
        {
            string sqlWhere;
            string filtro = null;
            SqlConnection conecta = new SqlConnection(conexaoStatic);
            try
            {
                sqlWhere = string.Empty;

                // The test matches WHERE anywhere in the base query, case-insensitively. When it
                // matches, the condition is appended with no joining word, so such a query must
                // end where a bare condition may follow.
                if (!this.consultaSQL.ToUpper().Contains("WHERE"))
                {
                    sqlWhere += " WHERE ";
                }

                if (zerarPesquisa)
                {
                    sqlWhere += " 1=0";
                }
                else
                {
                    sqlWhere += " 1=1";
                }

                // The filter is used only when it holds more than blanks and the query is not
                // being zeroed; the value sent is not trimmed.
                if (this.tbFiltro.Text.Trim().Length > 0 && !zerarPesquisa)
                {
                    if (this.rbComeco.Checked)
                    {
                        // Only the field's column text is placed in the SQL; the user's text
                        // always travels as @filtro, with the wildcards added around it.
                        sqlWhere = sqlWhere + " AND " + this.cbCampo.SelectedValue?.ToString() + " LIKE @filtro";
                        filtro = this.tbFiltro.Text + "%";
                    }
                    else if (this.rbContem.Checked)
                    {
                        sqlWhere = sqlWhere + " AND " + this.cbCampo.SelectedValue?.ToString() + " LIKE @filtro";
                        filtro = "%" + this.tbFiltro.Text + "%";
                    }
                    else
                    {
                        sqlWhere = sqlWhere + " AND " + this.cbCampo.SelectedValue?.ToString() + " LIKE @filtro";
                        // Example with base SELECT * FROM T, field T.Nome and Contém with text ab:
                        // SELECT * FROM T WHERE 1=1 AND T.Nome LIKE @filtro ORDER BY T.Nome, with
                        // @filtro as %ab%.
                        filtro = "%" + this.tbFiltro.Text;
                    }
                }

                // Results are always ordered by the selected search field.
                SqlDataAdapter leituraPesquisa = new SqlDataAdapter(this.consultaSQL + sqlWhere + " ORDER BY " + this.cbCampo.SelectedValue.ToString(), conecta);
                if (filtro != null)
                {
                    // The parameter is added only when the condition refers to it.
                    leituraPesquisa.SelectCommand.Parameters.AddWithValue("@filtro", filtro);
                }
                DataTable table = new DataTable();

                try
                {
                    // A failed fill, such as a filter value the column type rejects, shows the
                    // translated message with the field caption and returns early, leaving the
                    // previous grid contents; the finally block still closes the connection.
                    leituraPesquisa.Fill(table);
                }
                catch
                {
                    MessageBox.Show(string.Format(pTela.msgValorInvalidoTroceCampo, this.cbCampo.Text));
                    return;
                }
                // The counter shows the number of rows loaded, 0 after a zeroed query.
                this.lblQtdeRegsDado.Text = table.Rows.Count.ToString();

                this.pesquisaGrid.DataSource = table;

                // Headers are set after binding because the columns are generated from the new
                // DataTable's schema.
                PreparaCamposGrid(conecta);

                if (!string.IsNullOrEmpty(this.formatoDecimal))
                {
                    foreach (DataGridViewColumn coluna in this.pesquisaGrid.Columns)
                    {
                        // Compares the generated column's value type with decimal, which follows
                        // the DataTable column type of the query result.
                        if (coluna.ValueType == Type.GetType("System.Decimal"))
                        {
                            coluna.DefaultCellStyle.Format = this.formatoDecimal;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any other failure while building the query, relabelling or formatting is
                // reported with the exception text.
                MessageBox.Show("Erro ao pesquisar: " + err.Message, "Pesquisa", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conecta.Close();
            }
        }

        /// <summary>
        /// Renames grid columns in order: entry i of camposGrid becomes the header of column i, so
        /// the list must not have more entries than the result has columns. Extra result columns
        /// keep their database names.
        /// </summary>
        private void PreparaCamposGrid(SqlConnection conecta)
        {
            // A fresh connection is created only when none is passed.
            if (conecta == null)
            {
                conecta = new SqlConnection(conexaoStatic);
            }

            int i = 0;
            Traducao buscaTraduzido = new Traducao();
            buscaTraduzido.Conexao = conecta;

            foreach(string campoOriginal in this.camposGrid)
            {
                string campoTraduzido = campoOriginal;

                // Entries that Metodos.TryConvert turns into a non-zero number are treated as
                // message numbers, for example 1520 becomes PegaMensagem(1520); any other text,
                // such as Nome, is used as the header unchanged.
                if (Metodos.TryConvert(campoTraduzido, 0) != 0)
                {
                    campoTraduzido = buscaTraduzido.PegaMensagem(Convert.ToInt32(campoOriginal));
                }

                this.pesquisaGrid.Columns[i].HeaderText = campoTraduzido;
                ++i;
            }
        }

        /// <summary>
        /// Enter in the filter box runs the same search as the button.
        /// </summary>
        private void tbPesquisa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnPesquisarGrid_Click(this.btnPesquisarGrid, new EventArgs());
            }
        }

        /// <summary>
        /// Always searches with the filter applied and returns focus to the filter box, so typing
        /// can continue.
        /// </summary>
        private void btnPesquisarGrid_Click(object sender, EventArgs e)
        {
            this.Pesquisa(false);
            this.tbFiltro.Focus();
        }

        /// <summary>
        /// Changing the field empties the filter and shows an empty result, so rows matched on the
        /// previous field do not stay on screen.
        /// </summary>
        private void cbCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.mudandoCampo)
            {
                // With pesquisaAoDigitar, clearing non-empty text raises TextChanged, which runs
                // an unfiltered search first; the zeroed search below then empties the grid again.
                this.tbFiltro.Clear();
                this.Pesquisa(true);
                this.tbFiltro.Focus();
            }
        }

        /// <summary>
        /// A double-click confirms whatever row is selected, the same as the Confirmar button.
        /// </summary>
        private void pesquisaGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.btnConfirmar_Click(this.btnConfirmar, new EventArgs());
        }

        private void btnConfirmar_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and whole-row selection, at most one row is selected, so index
            // 0 is the chosen record; with nothing selected the dialog stays open.
            if (pesquisaGrid.SelectedRows.Count > 0)
            {
                // Looks up the return column by name in the current grid, so campoRetorno must
                // match a column of the query result.
                int indexColuna = pesquisaGrid.Columns[campoRetorno].Index;
                int indiceLinha = pesquisaGrid.SelectedRows[0].Index;

                this.campoRetornoExecutar = pesquisaGrid.Rows[indiceLinha].Cells[indexColuna].Value.ToString();

                // Closing ends the modal loop, and ShowDialog then returns the value stored above.
                this.Close();
            }
        }

        /// <summary>
        /// Shared by all three match-type buttons: a new match type re-runs the search only when
        /// the filter holds text; otherwise it just refocuses.
        /// </summary>
        private void tgComeco_Click(object sender, EventArgs e)
        {
            this.tbFiltro.Focus();

            if (this.tbFiltro.Text.Trim().Length > 0)
            {
                this.btnPesquisarGrid_Click(this.btnPesquisarGrid, new EventArgs());
            }
        }

        private void tbPesquisa_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke queries the database when search-as-you-type is on.
            if (this.pesquisaAoDigitar)
            {
                this.btnPesquisarGrid_Click(this.btnPesquisarGrid, new EventArgs());
            }
        }

        /// <summary>
        /// Wired to Activated, so focus returns to the filter box whenever the window becomes
        /// active again.
        /// </summary>
        private void Formulario_Load(object sender, EventArgs e)
        {
            this.tbFiltro.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the texts set here are defaults that TraduzTudo replaces on Load.
        /// </summary>
        private void InicializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pnlTopo = new Panel();
            this.gbOpcoesPesquisa = new GroupBox();
            this.btnPesquisarGrid = new Button();
            this.tbFiltro = new MaskedTextBox();
            this.cbCampo = new ComboBox();
            this.lblCampos = new Label();
            this.gbTipoPesquisa = new GroupBox();
            this.rbContem = new RadioButton();
            this.rbComeco = new RadioButton();
            this.rbFinaliza = new RadioButton();
            this.lblGridResultado = new Label();
            this.pnlBotoes = new Panel();
            this.btnConfirmar = new Button();
            this.btnCancelar = new Button();
            this.pnlGrid = new Panel();
            this.pnlMargemEsquerda = new Panel();
            this.pnlTituloGrid = new Panel();
            this.pnlPrincipal = new Panel();
            this.pnlRodape = new Panel();
            this.lblQtdeRegistros = new Label();
            this.lblQtdeRegsDado = new Label();
            this.pesquisaGrid = new DataGridView();
            this.pnlTopo.SuspendLayout();
            this.gbOpcoesPesquisa.SuspendLayout();
            this.gbTipoPesquisa.SuspendLayout();
            this.pnlBotoes.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.pnlTituloGrid.SuspendLayout();
            this.pnlPrincipal.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pesquisaGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.gbOpcoesPesquisa);
            this.pnlTopo.Controls.Add(this.gbTipoPesquisa);
            this.pnlTopo.Dock = DockStyle.Top;
            this.pnlTopo.Location = new Point(0, 0);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new Size(697, 101);
            this.pnlTopo.TabIndex = 0;
            // 
            // gbOpcoesPesquisa
            // 
            this.gbOpcoesPesquisa.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbOpcoesPesquisa.Controls.Add(this.btnPesquisarGrid);
            this.gbOpcoesPesquisa.Controls.Add(this.tbFiltro);
            this.gbOpcoesPesquisa.Controls.Add(this.cbCampo);
            this.gbOpcoesPesquisa.Controls.Add(this.lblCampos);
            this.gbOpcoesPesquisa.Location = new Point(9, 15);
            this.gbOpcoesPesquisa.Name = "gbOpcoesPesquisa";
            this.gbOpcoesPesquisa.Size = new Size(543, 80);
            this.gbOpcoesPesquisa.TabIndex = 0;
            this.gbOpcoesPesquisa.TabStop = false;
            this.gbOpcoesPesquisa.Text = "Digite a pesquisa";
            // 
            // btnPesquisarGrid
            // 
            this.btnPesquisarGrid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnPesquisarGrid.Image = global::Alnolor.Componentes.Properties.Resources.Pesquisar;
            this.btnPesquisarGrid.Location = new Point(511, 47);
            this.btnPesquisarGrid.Name = "btnPesquisarGrid";
            this.btnPesquisarGrid.Size = new Size(26, 22);
            this.btnPesquisarGrid.TabIndex = 52;
            this.btnPesquisarGrid.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPesquisarGrid.UseVisualStyleBackColor = true;
            this.btnPesquisarGrid.Click += new EventHandler(this.btnPesquisarGrid_Click);
            // 
            // tbFiltro
            // 
            this.tbFiltro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbFiltro.Location = new Point(13, 49);
            this.tbFiltro.Name = "tbFiltro";
            this.tbFiltro.Size = new Size(492, 20);
            this.tbFiltro.TabIndex = 0;
            this.tbFiltro.KeyDown += new KeyEventHandler(this.tbPesquisa_KeyDown);
            this.tbFiltro.TextChanged += new EventHandler(this.tbPesquisa_TextChanged);
            // 
            // cbCampo
            // 
            this.cbCampo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // DropDownList limits the choice to entries of camposPesquisa, so the selected value
            // is always one of their TabelaECampo texts.
            this.cbCampo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCampo.FormattingEnabled = true;
            this.cbCampo.Location = new Point(78, 17);
            this.cbCampo.Name = "cbCampo";
            this.cbCampo.Size = new Size(459, 21);
            this.cbCampo.TabIndex = 1;
            this.cbCampo.SelectedIndexChanged += new EventHandler(this.cbCampo_SelectedIndexChanged);
            // 
            // lblCampos
            // 
            this.lblCampos.AutoSize = true;
            this.lblCampos.Location = new Point(10, 20);
            this.lblCampos.Name = "lblCampos";
            this.lblCampos.Size = new Size(62, 13);
            this.lblCampos.TabIndex = 22;
            this.lblCampos.Text = "Campos:";
            this.lblCampos.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // gbTipoPesquisa
            // 
            this.gbTipoPesquisa.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.gbTipoPesquisa.Controls.Add(this.rbContem);
            this.gbTipoPesquisa.Controls.Add(this.rbComeco);
            this.gbTipoPesquisa.Controls.Add(this.rbFinaliza);
            this.gbTipoPesquisa.Location = new Point(556, 15);
            this.gbTipoPesquisa.Name = "gbTipoPesquisa";
            this.gbTipoPesquisa.Size = new Size(131, 80);
            this.gbTipoPesquisa.TabIndex = 45;
            this.gbTipoPesquisa.TabStop = false;
            this.gbTipoPesquisa.Text = "Tipo de pesquisa";
            // 
            // rbContem
            // 
            this.rbContem.Checked = true;
            this.rbContem.Location = new Point(10, 38);
            this.rbContem.Name = "rbContem";
            this.rbContem.Size = new Size(63, 16);
            this.rbContem.TabIndex = 2;
            this.rbContem.TabStop = true;
            this.rbContem.Text = "Contém";
            this.rbContem.Click += new EventHandler(this.tgComeco_Click);
            // 
            // rbComeco
            // 
            this.rbComeco.Location = new Point(10, 17);
            this.rbComeco.Name = "rbComeco";
            this.rbComeco.Size = new Size(86, 17);
            this.rbComeco.TabIndex = 1;
            this.rbComeco.Text = "Começa com";
            this.rbComeco.Click += new EventHandler(this.tgComeco_Click);
            // 
            // rbFinaliza
            // 
            this.rbFinaliza.Location = new Point(10, 58);
            this.rbFinaliza.Name = "rbFinaliza";
            this.rbFinaliza.Size = new Size(97, 17);
            this.rbFinaliza.TabIndex = 3;
            this.rbFinaliza.Text = "Finaliza com";
            this.rbFinaliza.Click += new EventHandler(this.tgComeco_Click);
            // 
            // lblGridResultado
            // 
            this.lblGridResultado.AutoSize = true;
            this.lblGridResultado.Location = new Point(6, 5);
            this.lblGridResultado.Name = "lblGridResultado";
            this.lblGridResultado.Size = new Size(97, 13);
            this.lblGridResultado.TabIndex = 53;
            this.lblGridResultado.Text = "Resultado:";
            // 
            // pnlBotoes
            // 
            this.pnlBotoes.Controls.Add(this.btnConfirmar);
            this.pnlBotoes.Controls.Add(this.btnCancelar);
            this.pnlBotoes.Dock = DockStyle.Right;
            this.pnlBotoes.Location = new Point(697, 0);
            this.pnlBotoes.Name = "pnlBotoes";
            this.pnlBotoes.Size = new Size(97, 368);
            this.pnlBotoes.TabIndex = 55;
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Image = global::Alnolor.Componentes.Properties.Resources.Confirmar;
            this.btnConfirmar.Location = new Point(5, 12);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new Size(87, 25);
            this.btnConfirmar.TabIndex = 51;
            this.btnConfirmar.Text = "&Confirmar";
            this.btnConfirmar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfirmar.UseVisualStyleBackColor = true;
            this.btnConfirmar.Click += new EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // Cancelar closes the modal dialog through its DialogResult alone, leaving
            // campoRetornoExecutar empty.
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Image = global::Alnolor.Componentes.Properties.Resources.Cancelar;
            this.btnCancelar.Location = new Point(5, 331);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(87, 25);
            this.btnCancelar.TabIndex = 52;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.pesquisaGrid);
            this.pnlGrid.Controls.Add(this.pnlRodape);
            this.pnlGrid.Controls.Add(this.pnlMargemEsquerda);
            this.pnlGrid.Controls.Add(this.pnlTituloGrid);
            this.pnlGrid.Dock = DockStyle.Fill;
            this.pnlGrid.Location = new Point(0, 101);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(697, 267);
            this.pnlGrid.TabIndex = 56;
            // 
            // pnlMargemEsquerda
            // 
            this.pnlMargemEsquerda.Dock = DockStyle.Left;
            this.pnlMargemEsquerda.Location = new Point(0, 22);
            this.pnlMargemEsquerda.Name = "pnlMargemEsquerda";
            this.pnlMargemEsquerda.Size = new Size(7, 245);
            this.pnlMargemEsquerda.TabIndex = 57;
            // 
            // pnlTituloGrid
            // 
            this.pnlTituloGrid.Controls.Add(this.lblGridResultado);
            this.pnlTituloGrid.Dock = DockStyle.Top;
            this.pnlTituloGrid.Location = new Point(0, 0);
            this.pnlTituloGrid.Name = "pnlTituloGrid";
            this.pnlTituloGrid.Size = new Size(697, 22);
            this.pnlTituloGrid.TabIndex = 55;
            // 
            // pnlPrincipal
            // 
            this.pnlPrincipal.Controls.Add(this.pnlGrid);
            this.pnlPrincipal.Controls.Add(this.pnlTopo);
            this.pnlPrincipal.Dock = DockStyle.Fill;
            this.pnlPrincipal.Location = new Point(0, 0);
            this.pnlPrincipal.Name = "pnlPrincipal";
            this.pnlPrincipal.Size = new Size(697, 368);
            this.pnlPrincipal.TabIndex = 57;
            // 
            // pnlRodape
            // 
            this.pnlRodape.Controls.Add(this.lblQtdeRegistros);
            this.pnlRodape.Controls.Add(this.lblQtdeRegsDado);
            this.pnlRodape.Dock = DockStyle.Bottom;
            this.pnlRodape.Location = new Point(7, 249);
            this.pnlRodape.Name = "pnlRodape";
            this.pnlRodape.Size = new Size(690, 18);
            this.pnlRodape.TabIndex = 60;
            // 
            // lblQtdeRegistros
            // 
            this.lblQtdeRegistros.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblQtdeRegistros.AutoSize = true;
            this.lblQtdeRegistros.Location = new Point(428, 3);
            this.lblQtdeRegistros.Margin = new Padding(3, 0, 0, 0);
            this.lblQtdeRegistros.Name = "lblQtdeRegistros";
            this.lblQtdeRegistros.Size = new Size(210, 13);
            this.lblQtdeRegistros.TabIndex = 38;
            this.lblQtdeRegistros.Text = "Qtde de registros:";
            this.lblQtdeRegistros.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblQtdeRegsDado
            // 
            this.lblQtdeRegsDado.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblQtdeRegsDado.AutoSize = true;
            this.lblQtdeRegsDado.Location = new Point(647, 3);
            this.lblQtdeRegsDado.Margin = new Padding(0, 0, 3, 0);
            this.lblQtdeRegsDado.Name = "lblQtdeRegsDado";
            this.lblQtdeRegsDado.Size = new Size(37, 13);
            this.lblQtdeRegsDado.TabIndex = 39;
            this.lblQtdeRegsDado.Text = "0";
            this.lblQtdeRegsDado.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pesquisaGrid
            // 
            this.pesquisaGrid.AllowUserToAddRows = false;
            this.pesquisaGrid.AllowUserToDeleteRows = false;
            this.pesquisaGrid.AllowUserToOrderColumns = true;
            this.pesquisaGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.pesquisaGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.pesquisaGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.pesquisaGrid.Dock = DockStyle.Fill;
            this.pesquisaGrid.Location = new Point(7, 22);
            this.pesquisaGrid.MultiSelect = false;
            this.pesquisaGrid.Name = "pesquisaGrid";
            this.pesquisaGrid.ReadOnly = true;
            this.pesquisaGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.pesquisaGrid.Size = new Size(690, 227);
            this.pesquisaGrid.TabIndex = 61;
            this.pesquisaGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.pesquisaGrid_CellDoubleClick);
            // 
            // frPesquisa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(794, 368);
            this.Controls.Add(this.pnlPrincipal);
            this.Controls.Add(this.pnlBotoes);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frPesquisa";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frPesquisa";
            // Load translates and runs the first query once; Activated only restores focus and
            // fires on every activation.
            this.Load += new EventHandler(this.Pesquisa_Load);
            this.Activated += new EventHandler(this.Formulario_Load);
            this.pnlTopo.ResumeLayout(false);
            this.gbOpcoesPesquisa.ResumeLayout(false);
            this.gbOpcoesPesquisa.PerformLayout();
            this.gbTipoPesquisa.ResumeLayout(false);
            this.pnlBotoes.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            this.pnlTituloGrid.ResumeLayout(false);
            this.pnlTituloGrid.PerformLayout();
            this.pnlPrincipal.ResumeLayout(false);
            this.pnlRodape.ResumeLayout(false);
            this.pnlRodape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pesquisaGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }

}

/*
 * A WinForms user control that queries individual break-mode scale transactions, filters them by
 * lot and by either all days or a date range, and shows the rows in a grid with running totals
 * below it. CriaObjeto sets the starting state. The period radio buttons, the date pickers and the
 * clear button then rerun the inherited Consultar. VisualizaResultado receives the resulting
 * DataTable, recomputes the totals labels, rebuilds the columns through MontaGrid and binds the
 * table. The same filter from RecuperaFiltro drives both querying and deletion, and printing and
 * export reuse the populated grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpressCustom;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Properties;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    /// <summary>
    /// Specialises the base query control for break-mode data: every filter it produces has
    /// ModoQuebra set and asks for individual items.
    /// </summary>
    public class ucConsultaDadosGerenciais_ModoQuebra : ucConsultaDadosGerenciaisPadrao
    {
        private DataTable TabelaVazia;

        /// <summary>
        /// Creates the configuration business object on first read, for the logged-in store, and
        /// loads its current configuration. In design mode nothing is created, so the getter
        /// returns whatever was last set, possibly null.
        /// </summary>
        [Browsable(false)]
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao { get { if (FConfiguracaoAplicacao == null && !this.DesignMode) { FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt); FConfiguracaoAplicacao.CarregaConfiguracaoAtual(); } return FConfiguracaoAplicacao; } set { FConfiguracaoAplicacao = value; } }

        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        private RepositoryItemProgressBar repositoryItemProgressBar1 = new RepositoryItemProgressBar();

        private IContainer components;
        private Panel panel1;
        private GroupBox groupBox2;
        private DateTimePicker FdtTab6PeriodoInicio;
        private DateTimePicker FdtTab6PeriodoFim;
        private RadioButton rbTab6PeriodoIntervalo;
        private RadioButton rbTab6PeriodoTodosDias;
        private Label label1;
        private GroupBox groupBox3;
        private GroupBox gbTotaisPag6;
        private GroupBox groupBox1;
        private Button btnLimpPesqTab6;
        private Label lblVendasTotais;
        private Label lblPesoTotal;
        private Label lblQtdeTotal;
        private Label lblTransacoesTotais;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private GridView gridView1;
        private Panel pGrid;
        private DxGridAlnolor dxGridAlnolor1;
        private TextBox txtLote;
        private ContextMenuStrip contextMenuStrip1;

        /// <summary>
        /// Message and translation tag numbers passed to Mensagem and TraducaoAlnolor; the COL_
        /// entries supply the grid column captions.
        /// </summary>
        private struct CONSTANTES
        {
            public const int MGS_FALTA_OPERADOR = 114155;
            public const int MSG_EXCLUI_BD_TRANSACOES = 114163;

            public const int MSG_EXCLUI_DADOS_PESQUISA = 114164;

            public const int TAG_TITULO_RELATORIO_TRANSACOES_TOTAIS = 114342;
            public const int TAG_TITULO_RELATORIO_TRANSACOES_INDIVIDUAIS_DE_MODO_QUEBRA = 114347;

            public const int COL_DATA = 114148;
            public const int COL_OPERADOR = 114149;
            public const int COL_TIPOVENDA = 114150;
            public const int COL_TRANSACOES = 114151;
            public const int COL_PESO = 114152;
            public const int COL_QTDE = 114153;
            public const int COL_TOTAL = 114154;

            public const int COL_COD_ITEM = 114156;
            public const int COL_DESCRICAO_ITEM = 114157;
            public const int COL_SITUACAO = 114228;
            public const int COL_TARA = 1032;
            public const int COL_TAG_BALANCA = 114124;
            public const int COL_TAG_SEQUENCIAL = 114125;
            public const int COL_TAG_LOTE = 114343;
            public const int COL_TAG_PRECO_ITEM = 114344;
            public const int COL_TAG_DEPT_DESCRICAO = 114345;
            public const int COL_TAG_DEPT_COD = 114346;
        }

        public ucConsultaDadosGerenciais_ModoQuebra()
        {
            InitializeComponent();
        }

        #region Sobrescritas

        /// <summary>
        /// The base setup runs first, then the totals are reset. The ValueChanged handlers are
        /// attached only after both pickers are set to dataAtual, so that initial assignment does
        /// not fire FdtVisualizacao_ValueChanged.
        /// </summary>
        public override void CriaObjeto()
        {
            base.CriaObjeto();
            LimpaDadosAcumulados();
            consultaRelatorioNegocio = TransacoesBalNegocio;
            FdtTab6PeriodoInicio.Value = dataAtual;
            FdtTab6PeriodoFim.Value = dataAtual;
            FdtTab6PeriodoInicio.ValueChanged += FdtVisualizacao_ValueChanged;
            FdtTab6PeriodoFim.ValueChanged += FdtVisualizacao_ValueChanged;
            // Without the DownloadDadosAcumulados permission the clear button starts disabled.
            // VisualizaResultado re-evaluates the same permission after every query.
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.DownloadDadosAcumulados))
            {
                btnLimpPesqTab6.Enabled = false;
            }
        }

        #region Manipuladores de Eventos
        /// <summary>
        /// Both period radio buttons share this handler. The date pickers are usable only while the
        /// interval option is checked, and the query reruns with the new period choice.
        /// </summary>
        private void rbTab6PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            this.FdtTab6PeriodoInicio.Enabled = rbTab6PeriodoIntervalo.Checked;
            this.FdtTab6PeriodoFim.Enabled = rbTab6PeriodoIntervalo.Checked;
            Consultar();
        }

        private void rbResumida_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        /// <summary>
        /// Runs only after the user confirms. It deletes the break-mode data matching the current
        /// lot and period filter, logs the exclusion under the current user, restores the cursor
        /// and queries again so the grid and totals reflect the deletion.
        /// </summary>
        private void btnLimpPesqTab6_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(null, CONSTANTES.MSG_EXCLUI_DADOS_PESQUISA) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                FiltroRelatorioTO FiltroAcumulado = RecuperaFiltro();
                FiltroAcumulado.ModoQuebra = true;
                using (TransacaoBalancaNegocio TransacaoNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    TransacaoNegocio.ExcluiDadosModoQuebra(FiltroAcumulado);
                    LoggerApp.GeraLog(114625, CategoriaLogAplicacao.EXCLUSAO_DE_TRANSACOES_DE_MODO_DE_QUEBRA, null, this.GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);

                    Cursor.Current = Cursors.Default;

                    Consultar();
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns 0 when the period is acceptable. Returns the nonzero code 20000 when
        /// ValidaPeriodo rejects the interval radio and date pickers.
        /// </summary>
        public override int Validar()
        {
            int Tag = 0;

            if (!ValidaPeriodo(this.rbTab6PeriodoIntervalo, this.FdtTab6PeriodoInicio, this.FdtTab6PeriodoFim))
            {
                Tag = 20000;
            }
            return Tag;
        }

        /// <summary>
        /// Puts "0" in all four totals labels so no figures from an earlier result remain while a
        /// new one is shown.
        /// </summary>
        private void LimpaDadosAcumulados()
        {
            lblTransacoesTotais.Text = "0";
            lblVendasTotais.Text = "0";
            lblQtdeTotal.Text = "0";
            lblPesoTotal.Text = "0";
        }

        /// <summary>
        /// Each row counts as one transaction, and price total, quantity and weight are summed with
        /// DBNull read as 0. Example: two rows with TRB_PRECO_TOTAL 10.5 and DBNull, and TRB_PESO
        /// 1.2 and 0.8, give 2 transactions, a sales total of 10.5 and a weight shown as "2.000"
        /// followed by the mass unit.
        /// </summary>
        public override void VisualizaResultado(DataTable resultado)
        {
            LimpaDadosAcumulados();

            double FQtdeTotal = 0;
            double FValorTotal = 0;
            double FQuantidadeTotal = 0;
            double FPesoTotal = 0;

            foreach (DataRow Linha in resultado.Rows)
            {
                FQtdeTotal += 1;
                FValorTotal += Metodos.DBNullAsDouble(Linha["TRB_PRECO_TOTAL"], 0d);
                FQuantidadeTotal += Metodos.DBNullAsDouble(Linha["TRB_QUANTIDADE"], 0d);
                FPesoTotal += Metodos.DBNullAsDouble(Linha["TRB_PESO"], 0d);
            }

            lblTransacoesTotais.Text = FQtdeTotal.ToString();

            // trabalhaComCentavos picks the currency format. A total of 12.34 is shown as "12.34"
            // after the symbol with cents, and as "12" without them.
            if (trabalhaComCentavos)
            {
                lblVendasTotais.Text = string.Format("{0} {1:0.00}", FSimboloMonetario, FValorTotal);
            }
            else
            {
                lblVendasTotais.Text = string.Format("{0} {1:0}", FSimboloMonetario, FValorTotal);
            }

            lblPesoTotal.Text = string.Format("{0:0.000} {1}", FPesoTotal, TraducaoAlnolor.ObtemInstancia().UnidadeMassa);
            lblQtdeTotal.Text = FQuantidadeTotal.ToString();
            // The clear button is enabled only when the result has rows and the user holds the
            // DownloadDadosAcumulados permission.
            btnLimpPesqTab6.Enabled = resultado.Rows.Count > 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.DownloadDadosAcumulados);
            // Columns are rebuilt before the new table is bound, and BestFitColumns runs after
            // binding so widths are measured against the actual data.
            MontaGrid();
            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO Filtro = new FiltroRelatorioTO();
            Filtro.ModoQuebra = true;
            if (rbTab6PeriodoIntervalo.Checked)
            {
                Filtro.DataInicio = FdtTab6PeriodoInicio.Value;
                Filtro.DataFim = FdtTab6PeriodoFim.Value;
            }
            else
            {
                Filtro.TodosDias = rbTab6PeriodoTodosDias.Checked;
            }
            if (!string.IsNullOrEmpty(txtLote.Text))
            {
                Filtro.LoteTransacaoes = txtLote.Text;
            }
 
            Filtro.Visualizacao = VisualizacaoEnum.ItensIndividuais;
            return Filtro;
        }

        /// <summary>
        /// Resolves each tag the grid asks to translate through the cached translation, with an
        /// empty default.
        /// </summary>
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, Alnolor.Componentes.Eventos.TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Recreates all 14 columns on every call, advancing indice once per column. The array size
        /// must match the number of columns created, so adding a column also means enlarging the
        /// array.
        /// </summary>
        public override void MontaGrid()
        {
            dxGridAlnolor1.DataSource = TabelaVazia;
            GridColumn[] Colunas = null;
            Colunas = new GridColumn[14];
            int indice = 0;

            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "BAL_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_BALANCA));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "DPT_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_DEPT_COD));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "DPT_NOME", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_DEPT_DESCRICAO));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaData(false, "TRB_DATA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA), "dd/MM/yyyy HH:mm:ss");
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, "ITN_TIPO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TIPOVENDA));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, "ITN_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_COD_ITEM));
            indice += 1;

            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "ITN_DESCRITIVO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESCRICAO_ITEM));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, "TRB_PESO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO), false);
            Colunas[indice].DisplayFormat.FormatString = "{0:0.000}";
            Colunas[indice].DisplayFormat.FormatType = FormatType.Numeric;
            // If the translated caption lacks "(unit)", an empty "()" placeholder is filled in;
            // for example "Peso ()" becomes "Peso (kg)" when the unit symbol is kg. A caption
            // without "()" is left unchanged.
            if (!Colunas[indice].Caption.Contains("(" + FSimboloUnidadePeso + ")"))
            {
                Colunas[indice].Caption = Colunas[indice].Caption.Replace("()", "(" + FSimboloUnidadePeso + ")");
            }

            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "TRB_QUANTIDADE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE));
            // Adds a sum summary over TRB_QUANTIDADE, with a translated label, shown under the
            // quantity column.
            dxGridAlnolor1.AlnolorCriaSumario(Colunas[indice], DevExpress.Data.SummaryItemType.Sum, TraducaoAlnolor.TraduzTagCache(130067, ""), "TRB_QUANTIDADE");

            indice += 1;

            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, "TRB_PRECO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_PRECO_ITEM), true);
         

            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, "TRB_PRECO_TOTAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), true);

            // Same placeholder rule as the weight column, using the currency symbol instead of the
            // weight unit.
            if (!Colunas[indice].Caption.Contains("(" + FSimboloMonetario + ")"))
            {
                Colunas[indice].Caption = Colunas[indice].Caption.Replace("()", "(" + FSimboloMonetario + ")");
            }

            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "TRB_SEQUENCIA_BAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_SEQUENCIAL));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, "TRB_LOTE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_LOTE));
            indice += 1;
            Colunas[indice] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, "TRB_TARA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TARA));
            Colunas[indice].DisplayFormat.FormatString = "{0:0.000}";
            Colunas[indice].DisplayFormat.FormatType = FormatType.Numeric;

            // Removing before adding keeps exactly one subscription however many times MontaGrid
            // runs. Without it, the display-text handler would fire once per earlier rebuild.
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);

            // Hands the finished column array to the grid as a non-editable configuration.
            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(Colunas, true);
        }

        /// <summary>
        /// Only ITN_TIPO and TRB_TARA get custom text; every other column keeps its default
        /// display. Any conversion or cast failure in either branch shows "--".
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.Equals("ITN_TIPO"))
                {
                    // A non-negative code is cast to TipoVendaEnum, its translation tag attribute
                    // is read, and the tag is translated. A null or negative value shows "--".
                    if (e.Value != null && Convert.ToInt32(e.Value) >= 0)
                    {
                        int tag = (int)LeitorAtributo.RecuperaTraducaoTagAttribute((TipoVendaEnum)Convert.ToInt32(e.Value));
                        e.DisplayText = TraducaoAlnolor.TraduzTagCache(tag, "");
                    }
                    else
                    {
                        e.DisplayText = "--";
                    }
                }
                else if (e.Column.FieldName.Equals("TRB_TARA"))
                {
                    // An empty or zero tare shows "--"; any other value is shown with three
                    // decimals, so 0.25 becomes "0.250". A null value makes ToString throw, and a
                    // value that is not a boxed double fails the cast; both cases reach the catch
                    // and show "--".
                    if (!string.IsNullOrEmpty(e.Value.ToString()) && Convert.ToDouble(e.Value) != 0)
                    {
                        e.DisplayText = ((Double)e.Value).ToString("0.000");
                    }
                    else
                    {
                        e.DisplayText = "--";
                    }
                }

            }
            catch
            {
                e.DisplayText = "--";
            }
        }

        /// <summary>
        /// Sets landscape printing and the three header lines from RetornaCabecalhoRelatorio, sets
        /// the translated date and page labels, then opens the preview through AlnolorVizualizar.
        /// </summary>
        public void ImprimirRelatorio(FiltroRelatorioTO _filtro)
        {
            string[] texto = RetornaCabecalhoRelatorio(_filtro);

            this.dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = texto[0];
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = texto[1];
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = texto[2];
            dxGridAlnolor1.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013, "");
            dxGridAlnolor1.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317, "");
            dxGridAlnolor1.AlnolorVizualizar();
        }

        /// <summary>
        /// Builds three header lines. Index 0 is the main screen title; the out index it returns is
        /// not used. Index 1 is the first store's description plus the client name, taken from
        /// freshly reloaded configuration. Index 2 is the translated report title. An empty store
        /// list would throw at Lojas[0].
        /// </summary>
        private string[] RetornaCabecalhoRelatorio(FiltroRelatorioTO _filtro)
        {
            int WhatsMyIndexAgain;
            string TituloPainel = FuncoesFormularios.RetornaTituloTelaPrincipal(out WhatsMyIndexAgain);

            string[] textoCabecalho = new string[3];
            LojaNegocio FLojaNegocio = new LojaNegocio();
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

            List<AbstractTO> Lojas = FLojaNegocio.SelecionaTOs();

            textoCabecalho[0] = TituloPainel;
            textoCabecalho[1] = Lojas[0].DescricaoTO + " - " + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
            textoCabecalho[2] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TRANSACOES_INDIVIDUAIS_DE_MODO_QUEBRA, "");

            return textoCabecalho;
        }

        /// <summary>
        /// Returns without exporting when the break-mode data feature is inactive. Otherwise the
        /// base export runs first, and then the grid is exported as Xls with text-mode cells. Null
        /// options export immediately; non-null options go through the scheduled-export helper.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.VisualizaDadosAcumuladosModoQuebra))
            {
                return;
            }
            base.ExportaDadosGrid(opcoesAgendamento);

            XlsExportOptions xlsExportOptions = new XlsExportOptions();
            xlsExportOptions.TextExportMode = TextExportMode.Text; // Text or Value

            if (opcoesAgendamento == null)
            {
                dxGridAlnolor1.ExportarDados(ExportFormat.Xls, string.Empty, string.Empty, true, xlsExportOptions, null); // Workaround para exportação com sumarios nas colunas
            }
            else
            {
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1, null);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, and with it the components registered in it, before the
        /// base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the lot and period filters are docked on top, the totals group at the
        /// bottom, and the grid fills the remaining space. The date pickers start disabled,
        /// matching the all-days option, which starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FdtTab6PeriodoInicio = new System.Windows.Forms.DateTimePicker();
            this.FdtTab6PeriodoFim = new System.Windows.Forms.DateTimePicker();
            this.rbTab6PeriodoIntervalo = new System.Windows.Forms.RadioButton();
            this.rbTab6PeriodoTodosDias = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtLote = new System.Windows.Forms.TextBox();
            this.gbTotaisPag6 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLimpPesqTab6 = new System.Windows.Forms.Button();
            this.lblVendasTotais = new System.Windows.Forms.Label();
            this.lblPesoTotal = new System.Windows.Forms.Label();
            this.lblQtdeTotal = new System.Windows.Forms.Label();
            this.lblTransacoesTotais = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pGrid = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbTotaisPag6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.pGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 93);
            this.panel1.TabIndex = 9;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FdtTab6PeriodoInicio);
            this.groupBox2.Controls.Add(this.FdtTab6PeriodoFim);
            this.groupBox2.Controls.Add(this.rbTab6PeriodoIntervalo);
            this.groupBox2.Controls.Add(this.rbTab6PeriodoTodosDias);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(220, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 84);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "114043";
            this.groupBox2.Text = "PeríodoXX";
            // 
            // FdtTab6PeriodoInicio
            // 
            this.FdtTab6PeriodoInicio.CausesValidation = false;
            this.FdtTab6PeriodoInicio.Enabled = false;
            this.FdtTab6PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab6PeriodoInicio.Location = new System.Drawing.Point(6, 57);
            this.FdtTab6PeriodoInicio.Name = "FdtTab6PeriodoInicio";
            this.FdtTab6PeriodoInicio.Size = new System.Drawing.Size(87, 20);
            this.FdtTab6PeriodoInicio.TabIndex = 11;
            this.FdtTab6PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // FdtTab6PeriodoFim
            // 
            this.FdtTab6PeriodoFim.Enabled = false;
            this.FdtTab6PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab6PeriodoFim.Location = new System.Drawing.Point(126, 58);
            this.FdtTab6PeriodoFim.Name = "FdtTab6PeriodoFim";
            this.FdtTab6PeriodoFim.Size = new System.Drawing.Size(87, 20);
            this.FdtTab6PeriodoFim.TabIndex = 12;
            this.FdtTab6PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // rbTab6PeriodoIntervalo
            // 
            this.rbTab6PeriodoIntervalo.AutoSize = true;
            this.rbTab6PeriodoIntervalo.Location = new System.Drawing.Point(6, 34);
            this.rbTab6PeriodoIntervalo.Name = "rbTab6PeriodoIntervalo";
            this.rbTab6PeriodoIntervalo.Size = new System.Drawing.Size(130, 17);
            this.rbTab6PeriodoIntervalo.TabIndex = 10;
            this.rbTab6PeriodoIntervalo.Tag = "114045";
            this.rbTab6PeriodoIntervalo.Text = "Invervalo de datas:XX";
            this.rbTab6PeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbTab6PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab6PeriodoTodosDias_CheckedChanged);
            // 
            // rbTab6PeriodoTodosDias
            // 
            this.rbTab6PeriodoTodosDias.AutoSize = true;
            this.rbTab6PeriodoTodosDias.Checked = true;
            this.rbTab6PeriodoTodosDias.Location = new System.Drawing.Point(6, 19);
            this.rbTab6PeriodoTodosDias.Name = "rbTab6PeriodoTodosDias";
            this.rbTab6PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbTab6PeriodoTodosDias.TabIndex = 9;
            this.rbTab6PeriodoTodosDias.TabStop = true;
            this.rbTab6PeriodoTodosDias.Tag = "114046";
            this.rbTab6PeriodoTodosDias.Text = "Todos os diasXX";
            this.rbTab6PeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbTab6PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab6PeriodoTodosDias_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(96, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 14;
            this.label1.Tag = "114044";
            this.label1.Text = "àXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtLote);
            this.groupBox3.Location = new System.Drawing.Point(9, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(205, 50);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "114264";
            this.groupBox3.Text = "Lote:XX";
            // 
            // txtLote
            // 
            this.txtLote.Location = new System.Drawing.Point(6, 18);
            this.txtLote.Name = "txtLote";
            this.txtLote.Size = new System.Drawing.Size(135, 20);
            this.txtLote.TabIndex = 0;
            // 
            // gbTotaisPag6
            // 
            this.gbTotaisPag6.Controls.Add(this.groupBox1);
            this.gbTotaisPag6.Controls.Add(this.btnLimpPesqTab6);
            this.gbTotaisPag6.Controls.Add(this.lblVendasTotais);
            this.gbTotaisPag6.Controls.Add(this.lblPesoTotal);
            this.gbTotaisPag6.Controls.Add(this.lblQtdeTotal);
            this.gbTotaisPag6.Controls.Add(this.lblTransacoesTotais);
            this.gbTotaisPag6.Controls.Add(this.label5);
            this.gbTotaisPag6.Controls.Add(this.label4);
            this.gbTotaisPag6.Controls.Add(this.label3);
            this.gbTotaisPag6.Controls.Add(this.label2);
            this.gbTotaisPag6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbTotaisPag6.Location = new System.Drawing.Point(0, 400);
            this.gbTotaisPag6.Name = "gbTotaisPag6";
            this.gbTotaisPag6.Size = new System.Drawing.Size(885, 85);
            this.gbTotaisPag6.TabIndex = 10;
            this.gbTotaisPag6.TabStop = false;
            this.gbTotaisPag6.Tag = "114140";
            this.gbTotaisPag6.Text = "Totais:XX";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(697, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(2, 71);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // btnLimpPesqTab6
            // 
            this.btnLimpPesqTab6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLimpPesqTab6.Image = Resources.trash;
            this.btnLimpPesqTab6.Location = new System.Drawing.Point(718, 16);
            this.btnLimpPesqTab6.Name = "btnLimpPesqTab6";
            this.btnLimpPesqTab6.Size = new System.Drawing.Size(153, 26);
            this.btnLimpPesqTab6.TabIndex = 8;
            this.btnLimpPesqTab6.Tag = "114165";
            this.btnLimpPesqTab6.Text = "  Limpar PesquisaX";
            this.btnLimpPesqTab6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLimpPesqTab6.UseVisualStyleBackColor = true;
            this.btnLimpPesqTab6.Click += new System.EventHandler(this.btnLimpPesqTab6_Click);
            // 
            // lblVendasTotais
            // 
            this.lblVendasTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVendasTotais.Location = new System.Drawing.Point(470, 30);
            this.lblVendasTotais.Name = "lblVendasTotais";
            this.lblVendasTotais.Size = new System.Drawing.Size(207, 17);
            this.lblVendasTotais.TabIndex = 7;
            this.lblVendasTotais.Text = "lblVendasTotais";
            this.lblVendasTotais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPesoTotal
            // 
            this.lblPesoTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPesoTotal.Location = new System.Drawing.Point(470, 47);
            this.lblPesoTotal.Name = "lblPesoTotal";
            this.lblPesoTotal.Size = new System.Drawing.Size(207, 17);
            this.lblPesoTotal.TabIndex = 6;
            this.lblPesoTotal.Text = "lblPesoTotal";
            this.lblPesoTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblQtdeTotal
            // 
            this.lblQtdeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQtdeTotal.Location = new System.Drawing.Point(470, 64);
            this.lblQtdeTotal.Name = "lblQtdeTotal";
            this.lblQtdeTotal.Size = new System.Drawing.Size(207, 17);
            this.lblQtdeTotal.TabIndex = 5;
            this.lblQtdeTotal.Text = "lblQtdeTotal";
            this.lblQtdeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTransacoesTotais
            // 
            this.lblTransacoesTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransacoesTotais.Location = new System.Drawing.Point(470, 12);
            this.lblTransacoesTotais.Name = "lblTransacoesTotais";
            this.lblTransacoesTotais.Size = new System.Drawing.Size(207, 18);
            this.lblTransacoesTotais.TabIndex = 4;
            this.lblTransacoesTotais.Text = "lblTransacoesTotais";
            this.lblTransacoesTotais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(251, 13);
            this.label5.TabIndex = 3;
            this.label5.Tag = "114162";
            this.label5.Text = "Quantidade total de acumulados desta pesquisa:XX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 13);
            this.label4.TabIndex = 2;
            this.label4.Tag = "114161";
            this.label4.Text = "Peso total acumulado nesta pesquisa:XX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(162, 13);
            this.label3.TabIndex = 1;
            this.label3.Tag = "114158";
            this.label3.Text = "Vendas totais nesta pesquisa:XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "114159";
            this.label2.Text = "Transações totais nesta pesquisa:XX";
            // 
            // dxGridAlnolor1
            // 
            this.dxGridAlnolor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxGridAlnolor1.Location = new System.Drawing.Point(0, 0);
            this.dxGridAlnolor1.MainView = this.gridView1;
            this.dxGridAlnolor1.Name = "dxGridAlnolor1";
            this.dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = false;
            this.dxGridAlnolor1.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.dxGridAlnolor1.PropriedadesAlnolor.UtilizaLayout = false;
            this.dxGridAlnolor1.Size = new System.Drawing.Size(885, 307);
            this.dxGridAlnolor1.TabIndex = 1;
            this.dxGridAlnolor1.TraducaoData = "Data";
            this.dxGridAlnolor1.TraducaoPagina = "Página";
            this.dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.dxGridAlnolor1.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.dxGridAlnolor1_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dxGridAlnolor1;
            this.gridView1.Name = "gridView1";
            // 
            // pGrid
            // 
            this.pGrid.Controls.Add(this.dxGridAlnolor1);
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.Location = new System.Drawing.Point(0, 93);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(885, 307);
            this.pGrid.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // ucConsultaDadosGerenciais_ModoQuebra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGrid);
            this.Controls.Add(this.gbTotaisPag6);
            this.Controls.Add(this.panel1);
            this.Name = "ucConsultaDadosGerenciais_ModoQuebra";
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbTotaisPag6.ResumeLayout(false);
            this.gbTotaisPag6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.pGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

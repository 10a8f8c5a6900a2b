/*
 * Lists scale transactions recorded in break mode, adds them up into four total labels, and lets
 * the user delete, print or export what the current filter selects. CriaObjeto prepares the
 * control: it zeroes the totals, picks the business object for queries and wires the date pickers.
 * Changing the period radios calls Consultar, and RecuperaFiltro turns the lot box, radios and
 * pickers into a FiltroRelatorioTO. VisualizaResultado takes a result DataTable, recomputes the
 * totals, rebuilds the columns through MontaGrid and binds the table. The clear button reuses
 * RecuperaFiltro, so deletion targets the same rows the query shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciais_ModoQuebra : ucConsultaDadosGerenciaisPadrao
    {
        /// <summary>
        /// Backing field for ConfiguracaoAplicacao; the getter fills it on first use and the setter
        /// may replace it.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;

        /// <summary>
        /// Browsable(false) keeps the property out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {

                // Creation is skipped in design mode, so there the getter returns null unless a
                // value was set. Outside it the object is built once for the logged store, loaded,
                // and reused by later calls.
                if ((FConfiguracaoAplicacao == null) && (!DesignMode))
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoAplicacao;
            }
            set { FConfiguracaoAplicacao = value; }
        }

        /// <summary>
        /// Translation tag numbers for confirmation messages, report titles and column captions,
        /// passed to Mensagem and TraducaoAlnolor.
        /// </summary>
        private struct CONSTANTES
        {
            public const int MGS_FALTA_OPERADOR = 114155;
            public const int MSG_EXCLUI_BD_TRANSACOES = 114163;
            public const int MSG_EXCLUI_DADOS_PESQUISA = 114164;

            public const int TAG_TITULO_RELATORIO_TRANSACOES_TOTAIS             = 114342;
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

        /// <summary>
        /// Never assigned here, so MontaGrid binding it clears the grid's data source before the
        /// columns are rebuilt.
        /// </summary>
        private DataTable TabelaVazia = null;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
        
        public ucConsultaDadosGerenciais_ModoQuebra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Per-instance setup: resets totals, selects TransacoesBalNegocio for queries, seeds both
        /// pickers with dataAtual and applies the clear permission.
        /// </summary>
        public override void CriaObjeto()
        {
            base.CriaObjeto();
            //Inicia os totalizadores da pagina mostrada em consultas São eles: transações totais, vendas totais, qtde total e pesto total
            LimpaDadosAcumulados(); 

            consultaRelatorioNegocio = TransacoesBalNegocio;

            //Inicia os datatimepickers
            FdtTab6PeriodoInicio.Value = dataAtual;
            FdtTab6PeriodoFim.Value = dataAtual;

            // Subscribed after the values above are set, so seeding the pickers does not raise
            // FdtVisualizacao_ValueChanged.
            FdtTab6PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
            FdtTab6PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);


            // Users without the clear-search permission get a disabled button; VisualizaResultado
            // applies the same check again after every result.
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONSULTA_BD_LIMPAR_PESQUISA))
            {

                btnLimpPesqTab6.Enabled = false;
            }

        }

        /// <summary>
        /// Both radios share this handler and sit in one group box, so switching mode raises
        /// CheckedChanged on each button and Consultar runs each time.
        /// </summary>
        private void rbTab6PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are editable only in interval mode; in all-days mode their values are
            // ignored by RecuperaFiltro.
            FdtTab6PeriodoInicio.Enabled = rbTab6PeriodoIntervalo.Checked;
            FdtTab6PeriodoFim.Enabled = rbTab6PeriodoIntervalo.Checked;

            Consultar();
        }

        private void rbResumida_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        private void btnLimpPesqTab6_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user answers Yes to the confirmation message.
            if (Mensagem.Confirmacao((Form)null, CONSTANTES.MSG_EXCLUI_DADOS_PESQUISA) == System.Windows.Forms.DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;

                // The deletion filter comes from the same controls as the query, so only rows
                // matching the current lot and period are removed.
                FiltroRelatorioTO filtro = RecuperaFiltro();
                filtro.ModoQuebra = true;

                // The business object is disposed when the block ends; the deletion, the log entry
                // and the refresh all happen inside it.
                using (TransacaoBalancaNegocio transacao = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    transacao.ExcluiDadosModoQuebra(filtro);
                    // Records the deletion in the application log under the management-data
                    // consult category, with the current user's code.
                    LoggerApp.GeraLog(114625, CategoriaLogAplicacao.CONSULTA_BANCO_DADOS_GERENCIAIS, null, GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);

                    Cursor.Current = Cursors.Default;

                    // Re-runs the query so the grid and totals show what is left after the
                    // deletion.
                    Consultar();
                }
            }
        }

        /// <summary>
        /// Returns 0 when the input is acceptable and 20000 when ValidaPeriodo rejects the interval
        /// radio and picker pair.
        /// </summary>
        public override int Validar()
        {
            int tag = 0;

            if (!ValidaPeriodo(rbTab6PeriodoIntervalo, FdtTab6PeriodoInicio, FdtTab6PeriodoFim))
            {
                tag = 20000;
            }
            return tag;
        }

        /// <summary>
        /// Puts every total label back to "0"; used at creation and before each recomputation so
        /// old totals never linger.
        /// </summary>
        private void LimpaDadosAcumulados()
        {
            lblTransacoesTotais.Text = "0";
            lblVendasTotais.Text = "0";
            lblQtdeTotal.Text = "0";
            lblPesoTotal.Text = "0";
        }

        /// <summary>
        /// A single pass adds up every row; each row is one transaction and DBNull counts as 0.
        /// Example: two rows with totals 10.25 and DBNull, quantities 2 and 3, weights 0.250 and
        /// 1.000 give 2 transactions, sales "10.25" with cents or "10" without, quantity 5 and
        /// weight "1.250".
        /// </summary>
        public override void VisualizaResultado(DataTable resultado)
        {
            LimpaDadosAcumulados();

            //Quantidade total de transações filtradas
            double qtdeTransacoes = 0;
            //Valor total de venda filtrada
            double totalVenda = 0;

            double auxQtde = 0; 
            double totalPeso = 0; 
            string statusBalanca = string.Empty;

            // Faz as somas referente a quantidade total de transações e venda total.
            foreach (DataRow r in resultado.Rows)
            {
                // Each row is one transaction. DBNull counts as 0 in the sums.
                qtdeTransacoes += 1;

                totalVenda += (Metodos.DBNullAsDouble(r[TransacaoBalancaTO.TRB_PRECO_TOTAL], 0.0));
                auxQtde += Metodos.DBNullAsDouble(r[TransacaoBalancaTO.TRB_QUANTIDADE], 0.0);
                totalPeso += Metodos.DBNullAsDouble(r[TransacaoBalancaTO.TRB_PESO], 0.0);
            
            }

            lblTransacoesTotais.Text = qtdeTransacoes.ToString();

            //Mostra o total de venda da consulta realizada.    
            if (trabalhaComCentavos)
                lblVendasTotais.Text = string.Format("{0} {1:0.00}", FSimboloMonetario, totalVenda);
            else
                lblVendasTotais.Text = string.Format("{0} {1:0}", FSimboloMonetario, totalVenda);

            //Mostra o pesto total de todas transações filtradas.    
            lblPesoTotal.Text = string.Format("{0:0.000} {1}", totalPeso, TraducaoAlnolor.ObtemInstancia().UnidadeMassa);
            //Mostra a quantidade de todas transações filtradas.    
            lblQtdeTotal.Text = auxQtde.ToString();

            // Clearing is offered only when the result has rows and the user holds the
            // clear-search permission.
            btnLimpPesqTab6.Enabled = (resultado.Rows.Count > 0) && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONSULTA_BD_LIMPAR_PESQUISA));

            // Columns are rebuilt before binding and sized to content after binding, so widths fit
            // the new data.
            MontaGrid();

            dxGridAlnolor1.DataSource = resultado;

            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }


        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO filtro = new FiltroRelatorioTO();

            filtro.ModoQuebra = true;

            if (rbTab6PeriodoIntervalo.Checked)
            {
                filtro.DataInicio = FdtTab6PeriodoInicio.Value;
                filtro.DataFim = FdtTab6PeriodoFim.Value;
            }
            else
            {
                filtro.TodosDias = rbTab6PeriodoTodosDias.Checked;
            }

            // The lot filter is set only for non-empty text; whitespace still counts as a lot
            // value.
            if (!string.IsNullOrEmpty(txtLote.Text))
            {
                filtro.LoteTransacaoes = txtLote.Text;
            }

            filtro.Visualizacao = VisualizacaoEnum.MODO_QUEBRA;

            return filtro;
        }

        /// <summary>
        /// Grid texts identified by tag are translated through the cache, with an empty string as
        /// the fallback.
        /// </summary>
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, Alnolor.Componentes.Eventos.TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, String.Empty);
        }

        // Monta o grid conforme a lista de configurações da coluna passada
        public override void MontaGrid()
        {
            // Detaching the data first means the old table is not shown against the columns being
            // replaced.
            dxGridAlnolor1.DataSource = TabelaVazia;
            GridColumn[] Colunas = null;

            // The array length must match the fourteen columns filled below; adding a column
            // without growing it throws IndexOutOfRangeException.
            Colunas = new GridColumn[14];
            int i = 0;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, TransacaoBalancaTO.BAL_CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_BALANCA));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, DepartamentoTO.DPT_CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_DEPT_COD));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, DepartamentoTO.DPT_NOME, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_DEPT_DESCRICAO));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaData(false, TransacaoBalancaTO.TRB_DATA, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA), "dd/MM/yyyy HH:mm:ss");
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, TransacaoBalancaTO.ITN_TIPO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TIPOVENDA));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, ItemTO.ITN_CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_COD_ITEM));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, TransacaoBalancaTO.ITN_DESCRITIVO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESCRICAO_ITEM));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, TransacaoBalancaTO.TRB_PESO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO), false);
            // Weight is shown as a number with three decimals.
            Colunas[i].DisplayFormat.FormatString = "{0:0.000}";
            Colunas[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, TransacaoBalancaTO.TRB_QUANTIDADE, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE));
            // Adds a sum summary over the quantity column, captioned by a translated tag.
            dxGridAlnolor1.AlnolorCriaSumario(Colunas[i], DevExpress.Data.SummaryItemType.Sum, TraducaoAlnolor.TraduzTagCache(130067, String.Empty), TransacaoBalancaTO.TRB_QUANTIDADE);
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, TransacaoBalancaTO.TRB_PRECO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_PRECO_ITEM), true);
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaCurrency(false, TransacaoBalancaTO.TRB_PRECO_TOTAL, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), true);
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, TransacaoBalancaTO.TRB_SEQUENCIA_BAL, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_SEQUENCIAL));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaString(false, TransacaoBalancaTO.TRB_LOTE, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_LOTE));
            i++;
            Colunas[i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, TransacaoBalancaTO.TRB_TARA, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TARA));
            Colunas[i].DisplayFormat.FormatString = "{0:0.000}";
            Colunas[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
           
            // Adiciona evento para tratar o que é exibido no grid para algumas colunas que possuem valor zerado porém não podem exibir "0"
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText -= new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);
            // Removing before adding keeps exactly one subscription, even though MontaGrid runs
            // for every result.
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);

            // Hands the finished column set to the grid as a read-only configuration.
            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(Colunas, true);
        }

        /// <summary>
        /// Replaces display text for two columns. Sale type values of 0 or more are cast to
        /// TipoVendaEnum and shown with the translation tag read from its attribute; null or
        /// negative shows "--". Tare shows three decimals, so 0.015 becomes "0.015", while empty or
        /// zero shows "--". Any exception while converting or translating also falls back to "--".
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.Equals(TransacaoBalancaTO.ITN_TIPO))
                {
                    if (e.Value != null && Convert.ToInt32(e.Value) >= 0)
                    {
                        TipoVendaEnum TipoVenda = (TipoVendaEnum)Convert.ToInt32(e.Value);
                        int vTag = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(TipoVenda);
                        e.DisplayText = TraducaoAlnolor.TraduzTagCache(vTag, String.Empty);
                    }
                    else
                        e.DisplayText = "--";
                }
                else if (e.Column.FieldName.Equals(TransacaoBalancaTO.TRB_TARA))
                {
                    if (!string.IsNullOrEmpty((e.Value.ToString())) && Convert.ToDouble(e.Value) != 0)
                    {
                        e.DisplayText = ((double)e.Value).ToString("0.000");
                    }
                    else
                        e.DisplayText = "--";

                }
            }
            catch
            {
                e.DisplayText = "--";
            }
        }

        /// <summary>
        /// Prints whatever the grid currently holds in landscape, with three header lines and
        /// translated date and page labels, then opens the preview.
        /// </summary>
        public void ImprimirRelatorio(FiltroRelatorioTO _filtro)
        {        
            string[] strCabecalho = RetornaCabecalhoRelatorio(_filtro);

            //inicia as informacoes do relatorio
            dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true ;
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = strCabecalho[0];
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = strCabecalho[1];
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = strCabecalho[2];
            dxGridAlnolor1.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013, String.Empty);
            dxGridAlnolor1.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317, String.Empty);

            //mostra o relatorio
            dxGridAlnolor1.AlnolorVizualizar();
        }


        /// <summary>
        /// Header slot 0 is the main screen title, slot 1 is the first store's description joined
        /// to the client name, slot 2 is the translated break-mode report title.
        /// </summary>
        private string[] RetornaCabecalhoRelatorio(FiltroRelatorioTO _filtro)
        {
            string tituloRelatorio = String.Empty;
            int TagCabecalho = 0;
            string[] strCabecalho = new string[3];

            LojaNegocio loja = new LojaNegocio();
            
            // Reloads the configuration so the client name reflects the current settings, even if
            // it was loaded earlier.
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
    
            // Carrega loja
            List<AbstractTO> lojas = loja.SelecionaTOs();

            tituloRelatorio = FuncoesFormularios.RetornaTituloTelaPrincipal(out TagCabecalho);

            strCabecalho[0] = tituloRelatorio;
            strCabecalho[1] = lojas[0].DescricaoTO  + " - " + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
            strCabecalho[2] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TRANSACOES_INDIVIDUAIS_DE_MODO_QUEBRA, String.Empty);

            return strCabecalho;
        }

        /// <summary>
        /// Runs the base export first, then exports the grid as XLS with TextExportMode.Text, which
        /// writes cells as their display text. With no schedule options the export is interactive;
        /// otherwise it goes through the scheduled export helper.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            base.ExportaDadosGrid(opcoesAgendamento);

            //inicia as informacoes de exportacao
            DevExpress.XtraPrinting.XlsExportOptions XlsExportOptions1 = new DevExpress.XtraPrinting.XlsExportOptions();
            XlsExportOptions1.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;

            if (opcoesAgendamento == null)
                //exporta os dados
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, String.Empty, String.Empty, true, XlsExportOptions1, null);
            else
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1,null);
        }
    }
}

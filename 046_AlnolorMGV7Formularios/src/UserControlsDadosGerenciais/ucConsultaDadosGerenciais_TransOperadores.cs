/*
 * Lets the user pick operators, a date range and one of three views, and shows the matching scale
 * transactions in a DevExpress grid with running totals underneath. RecuperaFiltro turns the
 * screen state into a FiltroRelatorioTO, and VisualizaResultado takes a result table, sums its
 * totals into the labels and calls MontaGrid to rebuild the columns for the current view before
 * binding. Most controls call Consultar when they change. The same filter is used to delete the
 * transactions it matches, and the grid is the source for printing and for both direct and
 * scheduled exports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciais_TransOperadores : ucConsultaDadosGerenciaisPadrao
    {
        #region Constantes
        /// <summary>
        /// The Int32 values are tags passed to TraduzTagCache, TraduzTag or Mensagem.Confirmacao to
        /// get screen text. The String values are DataTable column names, which MontaGrid binds
        /// columns to and VisualizaResultado reads totals from.
        /// </summary>
        struct CONSTANTES
        {
            public const Int32 MGS_FALTA_OPERADOR = 114155;
            public const Int32 MSG_EXCLUI_BD_TRANSACOES = 114163;
            public const Int32 MSG_EXCLUI_DADOS_PESQUISA = 114164;

            public const Int32 TAG_TITULO_RELATORIO_TOTAIS_POR_OPERADOR = 114142;
            public const Int32 TAG_TITULO_RELATORIO_TOTAIS_POR_ITEM_POR_OPERADOR = 114147;
            public const Int32 TAG_TITULO_RELATORIO_TRANSACOES_TOTAIS = 114342;


            public const Int32 COL_DATA = 114148;
            public const Int32 COL_OPERADOR = 114149;
            public const Int32 COL_TIPOVENDA = 114150;
            public const Int32 COL_TRANSACOES = 114151;
            public const Int32 COL_PESO = 114152;
            public const Int32 COL_QTDE = 114153;
            public const Int32 COL_TOTAL = 114154;
            public const Int32 COL_COD_ITEM = 114156;
            public const Int32 COL_DESCRICAO_ITEM = 114157;

            public const Int32 COL_SITUACAO = 114228;
            public const Int32 COL_TARA = 1032;

            public const Int32 COL_TAG_BALANCA = 114124;
            public const Int32 COL_TAG_SEQUENCIAL = 114125;

            public const String COL_DATA_BD = "data";
            public const String COL_OPERADOR_BD = "codigo_E_nome";
            public const String COL_OPERADOR_NOME_COMPLETO = "operador_nome_completo";
            public const String COL_TIPOVENDA_BD = "TipoVenda";
            public const String COL_TRANSACOES_BD = "Transacoes";
            public const String COL_PESO_BD = "Peso";
            public const String COL_QTDE_BD = "Quantidade";
            public const String COL_TOTAL_BD = "Total";
            public const String COL_COD_ITEM_BD = "CodigoItem";
            public const String COL_DESCRICAO_ITEM_BD = "DescricaoItem";
            public const String COL_SITUACAO_BD = "tag_situacao";
            public const String COL_TARA_BD = "tara";
            public const String COL_BALANCA_CODIGO = "BAL_CODIGO";
            public const String COL_TRANSACAO_SEQUENCIAL = "sequencial";
        }
        #endregion

        #region Atributos
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao = null;
        [System.ComponentModel.Browsable(false)]
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            // Builds the configuration lazily on first read for the logged-in store and loads its
            // current values. In design mode nothing is built, so the getter returns whatever the
            // setter stored, which may be null.
            get
            {
                if (FConfiguracaoAplicacao == null && !DesignMode)
                {
                    FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoAplicacao;
            }
            set
            {
                FConfiguracaoAplicacao = value;
            }
        }
        private DataTable TabelaVazia = null;
        private RepositoryItemProgressBar repositoryItemProgressBar1 = new RepositoryItemProgressBar();
        #endregion

        public ucConsultaDadosGerenciais_TransOperadores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base setup runs first. The labels are zeroed before any query, and the grid's query
        /// object is set to TransacoesBalNegocio.
        /// </summary>
        public override void CriaObjeto()
        {
            base.CriaObjeto();
            LimpaLabelsOperadores();
            consultaRelatorioNegocio = TransacoesBalNegocio;

            FdtTab6PeriodoInicio.Value = dataAtual;
            FdtTab6PeriodoFim.Value = dataAtual;
            // The handlers are attached only after both pickers are set to dataAtual, so setting
            // those start values does not call FdtVisualizacao_ValueChanged.
            FdtTab6PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
            FdtTab6PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);

            // Without the clear-transactions permission, both delete buttons stay disabled.
            // VisualizaResultado checks the same permission again before it re-enables the
            // search-clear button.
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.scxScreenConstants_SCR_LIMPAR_TRANSACOES))
            {
                btnLimpPesqTab6.Enabled = false;
                btnLimpBDTab6.Enabled = false;
            }
        }

        #region Eventos de Controles da Tela

        private void btnSelecionarOperadores_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current list. Whatever list it returns replaces
            // FListaDeOperadores, even an unchanged one.
            Comuns.SelecaoDeOperadores.frSelecionaOperadores frSelecOpers = new Comuns.SelecaoDeOperadores.frSelecionaOperadores(FListaDeOperadores);
            frSelecOpers.ShowDialog();
            FListaDeOperadores = frSelecOpers.ListaOperadores;

            // An empty selection means no operator filter, so the "all operators" box is ticked.
            // Any selection unticks it, and RecuperaFiltro then uses the list.
            if (FListaDeOperadores.Count == 0)
                ckTodosOperadores.Checked = true;
            else
                ckTodosOperadores.Checked = false;
        }

        /// <summary>
        /// Both period radio buttons are wired here. Moving the selection raises CheckedChanged on
        /// the button losing the check and on the one gaining it, so this runs for each. The date
        /// pickers are usable only while the interval option is checked.
        /// </summary>
        private void rbTab6PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            FdtTab6PeriodoInicio.Enabled = rbTab6PeriodoIntervalo.Checked;
            FdtTab6PeriodoFim.Enabled = rbTab6PeriodoIntervalo.Checked;
            Consultar();
        }

        /// <summary>
        /// Wired to the Click event of all three view buttons. Click does not fire when code sets
        /// Checked, which is why ExportaDadosGrid calls Consultar itself.
        /// </summary>
        private void rbResumida_Click(object sender, EventArgs e)
        {
            Consultar();
        }

        private void btnLimpPesqTab6_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(null, CONSTANTES.MSG_EXCLUI_DADOS_PESQUISA) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                // Deletes only the rows matched by the filter the screen currently shows: the same
                // operators, period and view the user is looking at.
                FiltroRelatorioTO filtro = RecuperaFiltro();
                using (TransacaoBalancaNegocio TransBalNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    TransBalNegocio.ExcluiDadosPorFiltro(filtro);
                    LoggerApp.GeraLog(114625, CategoriaLogAplicacao.CategInterface, null, GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);
                    Cursor.Current = Cursors.Default;
                    // Consultar runs again after the delete, so the grid and totals show what
                    // remains.
                    Consultar();
                }
            }
        }

        private void btnLimpBDTab6_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(null, CONSTANTES.MSG_EXCLUI_BD_TRANSACOES) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                using (TransacaoBalancaNegocio TransBalNegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // Deletes every transaction, with no filter. The designer starts this button
                    // hidden.
                    TransBalNegocio.ExcluiDadosSemFiltro();
                    LoggerApp.GeraLog(114625, CategoriaLogAplicacao.CategInterface, null, GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);
                    Cursor.Current = Cursors.Default;
                    Consultar();
                }
            }
        }

        /// <summary>
        /// A return value of 0 means the input is valid. Any other value is a message code, here
        /// set when ValidaPeriodo rejects the interval pickers.
        /// </summary>
        public override int Validar()
        {
            int MsgRetorno = 0;
            if (!ValidaPeriodo(rbTab6PeriodoIntervalo, FdtTab6PeriodoInicio, FdtTab6PeriodoFim))
                MsgRetorno = 20000;

            return MsgRetorno;
        }

        #endregion

        #region Implementacoes

        private void LimpaLabelsOperadores()
        {
            lblTransacoesTotais.Text = "0";
            lblVendasTotais.Text = "0";
            lblQtdeTotal.Text = "0";
            lblPesoTotal.Text = "0";
        }

        /// <summary>
        /// The four totals are summed over every row, and a DBNull cell counts as 0. Example: two
        /// rows with Total 10.4 and DBNull give 10.4, which is shown as the currency unit plus
        /// "10.40" when cents are used and "10" when they are not.
        /// </summary>
        public override void VisualizaResultado(DataTable resultado)
        {
            LimpaLabelsOperadores();

            double totalTransacoes = 0, totalVendas = 0, totalQtde = 0, totalPeso = 0;
            String totalPesoString;

            foreach (DataRow Linha in resultado.Rows)
            {
                totalTransacoes += Convert.ToDouble(Metodos.DBNullAsDouble(Linha[CONSTANTES.COL_TRANSACOES_BD], 0d));
                totalVendas += Convert.ToDouble(Metodos.DBNullAsDouble(Linha[CONSTANTES.COL_TOTAL_BD], 0d));
                totalQtde += Convert.ToDouble(Metodos.DBNullAsDouble(Linha[CONSTANTES.COL_QTDE_BD], 0d));
                totalPeso += Convert.ToDouble(Metodos.DBNullAsDouble(Linha[CONSTANTES.COL_PESO_BD], 0d));
            }

            lblTransacoesTotais.Text = totalTransacoes.ToString();

            if (trabalhaComCentavos)
            {
                lblVendasTotais.Text = String.Format("{0} {1:0.00}", TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria, totalVendas);
            }
            else
            {
                lblVendasTotais.Text = String.Format("{0} {1:0}", TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria, totalVendas);
            }
                
            // Weight always shows three decimals followed by the mass unit. For example, a total
            // of 1.25 is written as "1.250" and then the unit.
            totalPesoString = String.Format("{0:0.000} {1}", totalPeso, TraducaoAlnolor.ObtemInstancia().UnidadeMassa);
            lblPesoTotal.Text = totalPesoString;
            lblQtdeTotal.Text = totalQtde.ToString();
            // Search-clear is offered only when there is something to delete and the user has the
            // permission.
            btnLimpPesqTab6.Enabled = ((resultado.Rows.Count > 0)
                                              && FuncoesAcesso.TemPermisao(TipoAcessoEnum.scxScreenConstants_SCR_LIMPAR_TRANSACOES));

            // The columns are rebuilt before the new table is bound. This matters because each
            // view returns a different set of fields.
            MontaGrid();
            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

        /// <summary>
        /// The filter is rebuilt from the controls on every call, and nothing is cached between
        /// calls.
        /// </summary>
        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO filtro = new FiltroRelatorioTO();

            //Operador
            if (ckTodosOperadores.Checked)
                filtro.Operadores = new List<String>();
            else
            {
                // The filter holds the same list object as the field, not a copy.
                filtro.Operadores = FListaDeOperadores;
            }

            //Período
            if (rbTab6PeriodoIntervalo.Checked)
            {
                filtro.DataInicio = FdtTab6PeriodoInicio.Value;
                filtro.DataFim = FdtTab6PeriodoFim.Value;
            }
            else
            {
                filtro.TodosDias = rbTab6PeriodoTodosDias.Checked;
            }

            //Formato
            if (rbTotaisPorOperador.Checked)
                filtro.Visualizacao = VisualizacaoEnum.visTotaisPorOperador;
            else if (rbTotaisPorItemPorOperador.Checked)
                filtro.Visualizacao = VisualizacaoEnum.visTotaisPorItemPorOperador;
            else
                filtro.Visualizacao = VisualizacaoEnum.visTransacoesTotais;

            // The Visualizacao chosen above falls back to visTransacoesTotais whenever neither
            // totals view is checked, which is the individual-transactions option.
            return filtro;
        }

        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }

        public override void MontaGrid()
        {
            // TabelaVazia is never assigned in this class, so the grid has no source while its
            // columns are replaced.
            dxGridAlnolor1.DataSource = TabelaVazia;

            GridColumn[] colunas;

            // The array size must match the number of columns added below. The totals-by-operator
            // view has 8: date, weight, quantity, sale type, total, the two operator columns and
            // transactions. The by-item view adds item code and description, for 10. The
            // individual view adds scale, status and tare, for 13.
            if (!rbTotaisPorOperador.Checked)
            {
                if (rbTransacoesIndividuais.Checked)
                {
                    colunas = new GridColumn[13];
                }
                else
                    colunas = new GridColumn[10];
            }
            else
                colunas = new GridColumn[8];

            // The counter starts at -1 so that each pre-increment fills the next slot, beginning
            // at index 0.
            Int32 posColuna = -1;
            // Individual transactions show the date with seconds. The totals views use the grid's
            // default date format.
            colunas[++posColuna] = (rbTransacoesIndividuais.Checked ? dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA), "dd/MM/yyyy HH:mm:ss") : dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA)));
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_PESO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO));
            // These settings, without an increment, change the weight column that was just
            // created.
            colunas[posColuna].DisplayFormat.FormatString = "{0:0.000}";
            colunas[posColuna].DisplayFormat.FormatType = FormatType.Numeric;
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_QTDE_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE));
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_TIPOVENDA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TIPOVENDA));
            // The total column gets two decimals when the application works with cents, and none
            // otherwise, matching the totals label.
            if (trabalhaComCentavos)
            {
                colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_TOTAL_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), false, 2);
            }
            else
            {
                colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_TOTAL_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), false, 0);
            }
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, "codigo_E_nome", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_OPERADOR));
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, "operador_nome_completo", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_OPERADOR));
            if (!rbTotaisPorOperador.Checked)
            {
                colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_COD_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_COD_ITEM));
                colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_DESCRICAO_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESCRICAO_ITEM));
                if (rbTransacoesIndividuais.Checked)
                {
                    colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_BALANCA_CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_BALANCA));
                    colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_SITUACAO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_SITUACAO));
                    colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_TARA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TARA));
                    colunas[posColuna].DisplayFormat.FormatString = "{0:0.000}";
                    colunas[posColuna].DisplayFormat.FormatType = FormatType.Numeric;
                }
            }
            colunas[++posColuna] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_TRANSACOES_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TRANSACOES));


            // MontaGrid runs on every result, so the handler is removed before it is added. This
            // keeps exactly one subscription no matter how many queries are made.
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText -= GridViewAlnolor_CustomColumnDisplayText;
            dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText += GridViewAlnolor_CustomColumnDisplayText;
            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(colunas, true);
                

        } 

        /// <summary>
        /// Only the status and tare columns are changed. Every other column keeps the grid's own
        /// text.
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.Equals(CONSTANTES.COL_SITUACAO_BD))
                {
                    // A status value that is null, zero or negative shows "--". Any positive value
                    // is treated as a translation tag.
                    if (e.Value == null || Convert.ToDouble(e.Value) <= 0)
                        e.DisplayText = "--";
                    else
                        e.DisplayText = TraducaoAlnolor.TraduzTagCache(e.Value.ToString());
                }
                else if (e.Column.FieldName.Equals(CONSTANTES.COL_TARA_BD))
                {
                    // A null value throws on ToString here. That exception, and any failed
                    // conversion or unboxing cast below, goes to the catch, which shows "--".
                    if (String.IsNullOrEmpty(e.Value.ToString()) || (Convert.ToDouble(e.Value) == 0))//se é 0, não faz sentido ter a tara registrada na transação
                        e.DisplayText = "--";
                    else
                        e.DisplayText = ((Double)e.Value).ToString("0.000");
                }

            }
            catch
            {
                e.DisplayText = "--";
            }
        }

        /// <summary>
        /// The report header is built from the filter passed in, not from the current screen. Slot
        /// 0 becomes the left title, and slots 1 and 2 become the two centre titles.
        /// </summary>
        public void ImprimirRelatorio(FiltroRelatorioTO _filtro)
        {
            String[] titulos = RetornaCabecalhoRelatorio(_filtro);  

            dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true;
            
            dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true;
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = titulos[0];
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = titulos[1];
            dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = titulos[2];
            // The date and page captions for the printout are translated at print time, replacing
            // the designer's fixed text.
            dxGridAlnolor1.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013);//"Data";
            dxGridAlnolor1.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317);//"Página";
            dxGridAlnolor1.AlnolorVizualizar();
        }

        /// <summary>
        /// The slots are indexed by CabecalhoPrincipal. One slot holds the main screen title, one
        /// the first store's description joined with the configured client name, and one a title
        /// chosen from the filter's view.
        /// </summary>
        private String[] RetornaCabecalhoRelatorio(FiltroRelatorioTO _filtro)
        {
            int principal;

            String principalTexto = FuncoesFormularios.RetornaTituloTelaPrincipal(out principal);
            String[] titulos = new String[3];
            LojaNegocio lojaNeg = new LojaNegocio();
            // The configuration is reloaded before the client name is read, so the header reflects
            // the stored values at the moment of printing.
            ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
            List<AbstractTO> lojas = lojaNeg.SelecionaTOs();

            titulos[(int)CabecalhoPrincipal.Esquerda] = principalTexto;
            titulos[(int)CabecalhoPrincipal.Direita] = lojas[0].DescricaoTO + " - " + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
            // Any view other than the two totals views gets the transactions title.
            if (_filtro.Visualizacao.Equals(VisualizacaoEnum.visTransacoesTotais))
                titulos[(int)CabecalhoPrincipal.Central] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TRANSACOES_TOTAIS);//"Transações Totais";
            else
            {
                if (_filtro.Visualizacao.Equals(VisualizacaoEnum.visTotaisPorItemPorOperador))
                    titulos[(int)CabecalhoPrincipal.Central] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TOTAIS_POR_ITEM_POR_OPERADOR); //"Totais por Item por Operador";
                else
                    titulos[(int)CabecalhoPrincipal.Central] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TOTAIS_POR_OPERADOR); //"Totais por Operador";
            }

            return titulos;
        }

        /// <summary>
        /// With no schedule, the grid as currently shown is exported to Xls straight away.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            base.ExportaDadosGrid(opcoesAgendamento);
            if (opcoesAgendamento == null)
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "", "", true);
            else
            {
                // A scheduled export always switches to individual transactions and re-queries
                // first. Setting Checked raises no Click, so Consultar has to be called
                // explicitly.
                rbTransacoesIndividuais.Checked = true;
                Consultar();
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1);
            }
        }
        #endregion
    }
}

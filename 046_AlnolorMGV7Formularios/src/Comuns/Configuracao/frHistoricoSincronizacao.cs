/*
 * Shows the history of synchronization requests of one synchronization type in two stacked grids:
 * the requests of the current store or head office on top, newest first, and the detail lines of
 * the selected request below. The constructor stores the type, loads the requests through
 * PreenchePedidos and selects the first row. From Load on, a two-second timer calls AtualizaGrids,
 * which re-reads the requests, replaces the shown rows in place and redraws the details of the
 * selected row. Clicking a row or releasing a key in the top grid rebuilds the detail grid through
 * AtualizaDetalhes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Histórico dos pedidos de sincronização
    /// </summary>
    public class frHistoricoSincronizacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Synchronization type passed to the constructor; ObtemPedidos filters by it, so it must
        /// be set before PreenchePedidos runs. The parameterless constructor leaves it at the
        /// enum's default value.
        /// </summary>
        private TipoDeSincronizacaoEnum _TipoDeSincronizacaoEnum;
        /// <summary>
        /// Lower grid, shown through gridView2, holding the detail lines of the selected request.
        /// </summary>
        private DevExpressCustom.DxGridAlnolor grOpcoesComunicacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// Upper grid, shown through gridView1, whose DataSource is the request list that
        /// AtualizaGrids updates in place.
        /// </summary>
        private DevExpressCustom.DxGridAlnolor grConfiguracaoComunicacao;
        private System.Windows.Forms.Button btAtualiza;
        /// <summary>
        /// Drives the periodic refresh; created in the components container, so Dispose also
        /// disposes it.
        /// </summary>
        private System.Windows.Forms.Timer timerHistoricoSincronizacao;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        #region Construtores
        /// <summary>
        /// construtor
        /// </summary>
        private frHistoricoSincronizacao()
        {
            // Builds the controls but loads no data and attaches no handlers.
            InitializeComponent();
        }

        /// <summary>
        /// construtor
        /// ====================================
        /// Define o tipo da sincronização em:
        /// DetalheDeProdutos ou Generica
        /// ====================================
        /// </summary>
        /// <param name="tipoDeSincronizacaoEnum"></param>
        public frHistoricoSincronizacao(TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
        {
            try
            {
                // Stored before anything else because PreenchePedidos, called at the end of this
                // block, queries by this type.
                _TipoDeSincronizacaoEnum = tipoDeSincronizacaoEnum;
                InitializeComponent();
                Load += frHistoricoSincronizacao_Load;
                //Faz tradução dos controles
                TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
                // Runs after InitializeComponent so that the controls to translate already exist.
                traducaoAlnolor.RealizaTraducao(this);
                gridView1.RowClick += gridView1_RowClick;
                grConfiguracaoComunicacao.GridViewAlnolor.CustomColumnDisplayText += GridViewAlnolor_CustomColumnDisplayText;
                // Loads and shows the requests before the form is displayed; any exception here or
                // above is only logged, leaving the form with whatever had been set up.
                PreenchePedidos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
        #endregion

        private void frHistoricoSincronizacao_Load(object sender, EventArgs e)
        {
            // The Tick handler is attached only here, so ticks do nothing until the form has
            // loaded.
            timerHistoricoSincronizacao.Interval = 2000;
            timerHistoricoSincronizacao.Tick += timerHistoricoSincronizacao_Tick;
            timerHistoricoSincronizacao.Start();
        }

        private void timerHistoricoSincronizacao_Tick(object sender, EventArgs e)
        {
            AtualizaGrids();
        }

        private void AtualizaGrids()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Stopped for the whole refresh and restarted in the finally block, so the next
                // two-second interval counts from the end of this refresh and the timer restarts
                // even when a step throws.
                timerHistoricoSincronizacao.Stop();
                var pedidosNoBanco = ObtemPedidos();
                var gridPedidos = grConfiguracaoComunicacao.DataSource as List<PedidoSincronizacaoTO>;
                if (gridPedidos != null && gridPedidos.Any())
                {
                    // Only the rows already shown are refreshed, in place and in their current
                    // order. Requests created after the last PreenchePedidos call appear only when
                    // it runs again. A row whose code ObtemPedidos no longer returns keeps its last
                    // values.
                    for (int i = 0; i < gridPedidos.Count; i++)
                    {
                        // Matches by Codigo with a linear search of the fresh list for each shown
                        // row, taking the first request with that code.
                        var pedidoDoBanco = pedidosNoBanco.FirstOrDefault(p => p.Codigo == gridPedidos[i].Codigo);
                        if (pedidoDoBanco != null)
                            gridPedidos[i] = pedidoDoBanco;
                    }

                    // The grid still holds the same list object, so a redraw is enough to show the
                    // replaced elements.
                    grConfiguracaoComunicacao.GridViewAlnolor.RefreshData();
                }
                // Rebuilds the detail grid from the first selected row, which after the
                // replacement above is the freshly read request, so its details are current too.
                PedidoSincronizacaoTO pedidoSelecionado = null;
                if (grConfiguracaoComunicacao.GridViewAlnolor.GetSelectedRows().Count() > 0)
                {
                    var handle = grConfiguracaoComunicacao.GridViewAlnolor.GetSelectedRows()[0];
                    pedidoSelecionado = grConfiguracaoComunicacao.MainView.GetRow(handle) as PedidoSincronizacaoTO;
                    if (pedidoSelecionado != null)
                        MontaGridDetalhes(pedidoSelecionado.Detalhes);
                }
            }
            finally
            {
                // Runs whether or not the refresh succeeded, restoring the cursor and the periodic
                // refresh.
                Cursor.Current = Cursors.Default;
                timerHistoricoSincronizacao.Start();
            }
        }
        
        /// <summary>
        /// Replaces the top grid's contents with a fresh, sorted list; unlike AtualizaGrids this
        /// also brings in newly created requests and drops removed ones.
        /// </summary>
        private IEnumerable<PedidoSincronizacaoTO> PreenchePedidos()
        {
            List<PedidoSincronizacaoTO> pedidos = ObtemPedidos();
            if (pedidos != null &&
                pedidos.Any())
                pedidos = pedidos.OrderByDescending(p => p.DataSolicitacao).ToList();

            MontaGridPedidos(pedidos);

            if (pedidos.Count > 0)
            {
                // Row 0 is the newest request after the sort, and AtualizaGrids then queries again
                // and fills the detail grid for it.
                grConfiguracaoComunicacao.GridViewAlnolor.SelectRow(0);
                AtualizaGrids();
            }
            return pedidos;
        }

        private List<PedidoSincronizacaoTO> ObtemPedidos()
        {
            // The business object is built for the code returned by
            // InformacoesMGV.CodigoLojaOuMatriz and disposed when the query returns.
            using (PedidoSincronizacaoNegocio _pedidoSincronizacaoNegocio = new PedidoSincronizacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                // Each returned item is cast to PedidoSincronizacaoTO, so an item of another type
                // throws an InvalidCastException.
                return _pedidoSincronizacaoNegocio.SelecionaTOsPorTipo(_TipoDeSincronizacaoEnum)
                            .ConvertAll(p => (PedidoSincronizacaoTO)p)
                            .ToList();
            }
        }
        /// <summary>
        /// Turns the enum values of three columns into translated text; every other column keeps
        /// its default text.
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                var gridView = grConfiguracaoComunicacao.GridViewAlnolor;
                // The value is read from the grid by field name, so the HeaderDoGrid constants
                // must match the row object's property names.
                var valorDaCelula = gridView.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                switch (e.Column.FieldName)
                {
                    case Constantes.HeaderDoGrid.Pedido.TIPO_DE_PEDIDO:
                        // The cell is cast to the enum, its translation tag is read from the
                        // attribute, and a missing attribute gives the default value to TraduzTag;
                        // a null cell shows "--".
                        e.DisplayText = valorDaCelula != null ?
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(((TipoDePedidoEnum)valorDaCelula).RecuperaTraducaoTagAttribute().GetValueOrDefault()) : "--";
                        break;
                    case Constantes.HeaderDoGrid.Pedido.TIPO_DE_SINCRONIZACAO:
                        e.DisplayText = valorDaCelula != null ?
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(((TipoDeSincronizacaoEnum)valorDaCelula).RecuperaTraducaoTagAttribute().GetValueOrDefault()) : "--";
                        break;
                    case Constantes.HeaderDoGrid.Pedido.STATUS:
                        e.DisplayText = valorDaCelula != null ?
                            TraducaoAlnolor.ObtemInstancia().TraduzTag(((StatusPedidoSincronizacaoEnum)valorDaCelula).RecuperaTraducaoTagAttribute().GetValueOrDefault()) : "--";
                        break;
                    default:
                        break;
                }
            }
            catch
            {
                // Any failure in the cast or the translation shows "--" instead of breaking the
                // grid's painting.
                e.DisplayText = "--";
            }
        }

        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            AtualizaDetalhes();
        }

        /// <summary>
        /// Rebinds the detail grid and recreates its three columns on every call, which happens on
        /// each tick while a row is selected.
        /// </summary>
        private void MontaGridDetalhes(IEnumerable<PedidoSincronizacaoDetalheTO> detalhes)
        {
            grOpcoesComunicacao.DataSource = detalhes;

            DevExpress.XtraGrid.Columns.GridColumn[] colunas;

            colunas = new DevExpress.XtraGrid.Columns.GridColumn[3];
            // Starts at -1 so that each ++i fills the next slot: 0 for the store code, 1 for the
            // date, 2 for the message, matching the array size of 3.
            int i = -1;

            colunas[++i] = grOpcoesComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.DetalheDoPedido.CODIGO_DA_LOJA, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.DetalheDoPedido.CODIGO_DA_LOJA));
            colunas[i].MinWidth = 90;
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;

            colunas[++i] = grOpcoesComunicacao.AlnolorCriaColunaData(false, Constantes.HeaderDoGrid.DetalheDoPedido.DATA, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.DetalheDoPedido.DATA));
            colunas[i].MinWidth = 120;
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;

            colunas[++i] = grOpcoesComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.DetalheDoPedido.MENSAGEM, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.DetalheDoPedido.MENSAGEM));
            // Only the message column has an upper width limit, so a long message cannot widen it
            // beyond 1200 pixels.
            colunas[i].MaxWidth = 1200;
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;

            // Fits the column widths to the current data before the columns are made read-only.
            grOpcoesComunicacao.GridViewAlnolor.BestFitColumns();
            //Deixa as colunas não editaveis/ Possibilita exportar os dados do grid
            grOpcoesComunicacao.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        /// <summary>
        /// Binds the request list to the top grid and recreates its six columns; AtualizaGrids
        /// relies on this DataSource being a List of PedidoSincronizacaoTO.
        /// </summary>
        private void MontaGridPedidos(IEnumerable<PedidoSincronizacaoTO> list)
        {
            grConfiguracaoComunicacao.DataSource = list;

            // Master-detail is turned off so a row does not expand into its Detalhes; the details
            // are shown in the lower grid.
            gridView1.OptionsDetail.EnableMasterViewMode = false;

            // Filled in the same ++i way as the detail grid: indexes 0 to 5 for code, request
            // type, synchronization type, request date, processing date and status.
            DevExpress.XtraGrid.Columns.GridColumn[] colunas = new DevExpress.XtraGrid.Columns.GridColumn[6];
            int i = -1;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Pedido.CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.CODIGO));
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;
            colunas[i].MinWidth = 60;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Pedido.TIPO_DE_PEDIDO, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.TIPO_DE_PEDIDO));
            colunas[i].MinWidth = 120;
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Pedido.TIPO_DE_SINCRONIZACAO, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.TIPO_DE_SINCRONIZACAO));
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;
            colunas[i].MinWidth = 120;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaData(false, Constantes.HeaderDoGrid.Pedido.DATA_SOLICITACAO, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.DATA_SOLICITACAO));
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;
            colunas[i].MinWidth = 100;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaData(false, Constantes.HeaderDoGrid.Pedido.DATA_PROCESSAMENTO, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.DATA_PROCESSAMENTO));
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;
            colunas[i].MinWidth = 80;

            colunas[++i] = grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Pedido.STATUS, TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Pedido.STATUS));
            colunas[i].OptionsColumn.AllowSize = true;
            colunas[i].Visible = true;
            colunas[i].MinWidth = 80;

            grConfiguracaoComunicacao.GridViewAlnolor.BestFitColumns();
            //Deixa as colunas não editaveis/ Possibilita exportar os dados do grid
            grConfiguracaoComunicacao.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        private void grConfiguracaoComunicacao_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Supplies the grid's translated text for a tag through the cached translation.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }

        /// <summary>
        /// The default parameters allow a call with no arguments; the button itself is created
        /// hidden in InitializeComponent.
        /// </summary>
        private void btAtualiza_Click(object sender = null, EventArgs e = null)
        {
            PreenchePedidos();
        }

        private void grConfiguracaoComunicacao_KeyUp(object sender, KeyEventArgs e)
        {
            // Handling KeyUp makes moving the selection with the keyboard update the details, as
            // clicking does.
            AtualizaDetalhes();
        }

        private void AtualizaDetalhes()
        {
            // Nothing changes when the grid has no list bound or no row is selected.
            var pedidos = grConfiguracaoComunicacao.DataSource as IEnumerable<PedidoSincronizacaoTO>;
            if (pedidos != null &&
                grConfiguracaoComunicacao.GridViewAlnolor.SelectedRowsCount > 0)
            {
                //---------------------- Detalhes da sincronização -----------------------------------------------
                var handle = grConfiguracaoComunicacao.GridViewAlnolor.GetSelectedRows()[0];
                // Only the first selected row's details are shown.
                var PedidoSelecionado = grConfiguracaoComunicacao.MainView.GetRow(handle) as PedidoSincronizacaoTO;
                if (PedidoSelecionado != null)
                {
                    IEnumerable<PedidoSincronizacaoDetalheTO> detalhes = PedidoSelecionado.Detalhes;
                    MontaGridDetalhes(detalhes);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds both grids and the timer, so disposing it also stops
            // and releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pTraducao receives the detail grid, the details header panel, the
        /// request grid and the requests header panel in that order. Docking handles them
        /// last-added first, giving from the top: header at 0, request grid at 26 with height 259,
        /// details header at 285, and the detail grid filling the rest. Changing the order of the
        /// Add calls changes this stacking. The inherited save and cancel buttons are hidden, and
        /// so is btAtualiza.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frHistoricoSincronizacao));
            this.panel1 = new System.Windows.Forms.Panel();
            this.grConfiguracaoComunicacao = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grOpcoesComunicacao = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btAtualiza = new System.Windows.Forms.Button();
            this.timerHistoricoSincronizacao = new System.Windows.Forms.Timer(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConfiguracaoComunicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOpcoesComunicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(1008, 562);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btAtualiza);
            this.pBotoes.Location = new System.Drawing.Point(913, 0);
            this.pBotoes.Size = new System.Drawing.Size(95, 562);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btAtualiza, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(4, 40);
            this.btnSalvar.Size = new System.Drawing.Size(88, 25);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(3, 40);
            this.btnCancelar.Size = new System.Drawing.Size(88, 25);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(5, 5);
            this.btnFechar.Size = new System.Drawing.Size(85, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.grOpcoesComunicacao);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Controls.Add(this.grConfiguracaoComunicacao);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(913, 562);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 521);
            this.pSair.Size = new System.Drawing.Size(95, 41);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(913, 26);
            this.panel1.TabIndex = 14;
            // 
            // grConfiguracaoComunicacao
            // 
            this.grConfiguracaoComunicacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.grConfiguracaoComunicacao.Location = new System.Drawing.Point(0, 26);
            this.grConfiguracaoComunicacao.MainView = this.gridView1;
            this.grConfiguracaoComunicacao.Name = "grConfiguracaoComunicacao";
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.ImprimePaisagem = false;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.grConfiguracaoComunicacao.PropriedadesAlnolor.UtilizaLayout = false;
            this.grConfiguracaoComunicacao.Size = new System.Drawing.Size(913, 259);
            this.grConfiguracaoComunicacao.TabIndex = 12;
            this.grConfiguracaoComunicacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grConfiguracaoComunicacao.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.grConfiguracaoComunicacao_OnTraducaodeTag);
            this.grConfiguracaoComunicacao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grConfiguracaoComunicacao_KeyUp);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grConfiguracaoComunicacao;
            this.gridView1.Name = "gridView1";
            // 
            // grOpcoesComunicacao
            // 
            this.grOpcoesComunicacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grOpcoesComunicacao.Location = new System.Drawing.Point(0, 311);
            this.grOpcoesComunicacao.MainView = this.gridView2;
            this.grOpcoesComunicacao.Name = "grOpcoesComunicacao";
            this.grOpcoesComunicacao.PropriedadesAlnolor.ImprimePaisagem = false;
            this.grOpcoesComunicacao.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.grOpcoesComunicacao.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.grOpcoesComunicacao.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.grOpcoesComunicacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.grOpcoesComunicacao.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.grOpcoesComunicacao.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.grOpcoesComunicacao.PropriedadesAlnolor.UtilizaLayout = false;
            this.grOpcoesComunicacao.Size = new System.Drawing.Size(913, 251);
            this.grOpcoesComunicacao.TabIndex = 13;
            this.grOpcoesComunicacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grOpcoesComunicacao;
            this.gridView2.Name = "gridView2";
            // 
            // btAtualiza
            // 
            this.btAtualiza.Image = ((System.Drawing.Image)(resources.GetObject("btAtualiza.Image")));
            this.btAtualiza.Location = new System.Drawing.Point(3, 9);
            this.btAtualiza.Name = "btAtualiza";
            this.btAtualiza.Size = new System.Drawing.Size(88, 25);
            this.btAtualiza.TabIndex = 10;
            this.btAtualiza.Tag = "114160";
            this.btAtualiza.Text = "AtuXX";
            this.btAtualiza.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btAtualiza.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAtualiza.UseVisualStyleBackColor = true;
            this.btAtualiza.Visible = false;
            this.btAtualiza.Click += new System.EventHandler(this.btAtualiza_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(913, 26);
            this.panel2.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "119177";
            this.label1.Text = "SincronizaçõesXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 13);
            this.label2.TabIndex = 1;
            this.label2.Tag = "119178";
            this.label2.Text = "Detalhes da SincronizaçãoXX";
            // 
            // frHistoricoSincronizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "frHistoricoSincronizacao";
            this.Tag = "119169";
            this.Text = "Histórico de SincronizaçãoXXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConfiguracaoComunicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOpcoesComunicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Groups the translation codes passed to TraduzTag for column captions with the field
        /// names used to create the columns and to pick the columns formatted in
        /// GridViewAlnolor_CustomColumnDisplayText.
        /// </summary>
        private struct Constantes
        {
            /// <summary>
            /// Códigos das traducões de CAPTION das colunas 
            /// </summary>
            public struct Traducao
            {
                /// <summary>
                /// Códigos dos nomes da coluna de detalhe do pedido
                /// </summary>
                public struct DetalheDoPedido
                {
                    /// <summary>
                    /// Caption codes of the three detail columns, in the order MontaGridDetalhes
                    /// creates them.
                    /// </summary>
                    public const int CODIGO_DA_LOJA = 119174;
                    public const int DATA = 119175;
                    public const int MENSAGEM = 119176;
                }
                /// <summary>
                /// Códigos dos nomes da coluna de pedido
                /// </summary>
                public struct Pedido
                {
                    /// <summary>
                    /// Caption codes of the six request columns, in the order MontaGridPedidos
                    /// creates them.
                    /// </summary>
                    public const int CODIGO = 116835;
                    public const int TIPO_DE_PEDIDO = 119170;
                    public const int TIPO_DE_SINCRONIZACAO = 119171;
                    public const int DATA_SOLICITACAO = 119172;
                    public const int DATA_PROCESSAMENTO = 119173;
                    public const int STATUS = 119718;
                }
            }
            /// <summary>
            /// Constantes para Header do grid. Tem relação direta com a classe PedidoSincronizacaoTO
            /// </summary>
            public struct HeaderDoGrid
            {
                /// <summary>
                /// Nomes das colunas de detalhes do pedido
                /// </summary>
                public struct DetalheDoPedido
                {
                    /// <summary>
                    /// Field names bound to the detail columns; a name that matches no property of
                    /// the detail object gives an empty column.
                    /// </summary>
                    public const string CODIGO_DA_LOJA = "CodiogoDaLoja";
                    public const string DATA = "DataUltimaAtualizacao";
                    public const string MENSAGEM = "Mensagem";
                }
                /// <summary>
                /// Nomes das colunas de pedido
                /// </summary>
                public struct Pedido
                {
                    /// <summary>
                    /// Field names of the request columns; TIPO_DE_PEDIDO, TIPO_DE_SINCRONIZACAO
                    /// and STATUS are also the switch cases that get translated text.
                    /// </summary>
                    public const string CODIGO = "Codigo";
                    public const string TIPO_DE_PEDIDO = "TipoDePedido";
                    public const string TIPO_DE_SINCRONIZACAO = "TipoDeSincronizacao";
                    public const string DATA_SOLICITACAO = "DataSolicitacao";
                    public const string DATA_PROCESSAMENTO = "DataProcessamento";
                    public const string STATUS = "StatusDoPedido";
                }
            }
        }
    }
}

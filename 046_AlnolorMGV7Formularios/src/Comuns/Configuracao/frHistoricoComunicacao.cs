/*
 * Shows the communication history for the given codigoDaBalanca in two read-only grids, one above
 * the other. The constructor loads the history through ConfiguracaoComunicacaoNegocio and binds it
 * to the upper grid. It then selects the first row, which fills the lower grid with that row's
 * OpcoesDeComunicacao. Later row clicks and key releases in the upper grid refill the lower grid
 * the same way. Two display-text handlers turn enum cell values into translated text, showing "--"
 * when a value is null or cannot be converted. Column captions come from the numeric translation
 * codes in Constantes, passed to TraducaoAlnolor.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using Alnolor.Componentes.Eventos;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Utils = Alnolor.MGV7.Comuns.Utils;

    /// <summary>
    /// Derives from Base.frManutencaoEspecifico, whose panels and buttons are reused in
    /// InitializeComponent. The save and cancel buttons are hidden there, so only closing remains.
    /// </summary>
    public class frHistoricoComunicacao : Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Creates the business object lazily on first access, using the logged store's code as
        /// read at that moment, and reuses it afterwards. Only the upper grid's display-text
        /// handler reads it, so it is first built when a TIPO or TIPO_ENVIO cell is drawn.
        /// </summary>
        private Negocio.Persistencia.ConsultaHistoricoBalancaNegocio ConsultaHistoricoBanlancaNegocio
        { get { this._consultaHistoricoBanlancaNegocio = this._consultaHistoricoBanlancaNegocio ?? new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt); return this._consultaHistoricoBanlancaNegocio; } }

        /// <summary>
        /// Código da balança
        /// </summary>
        public int CodigoDaBalanca { get; set; }
        /// <summary>
        /// Stays null until the ConsultaHistoricoBanlancaNegocio property is first read.
        /// </summary>
        private Negocio.Persistencia.ConsultaHistoricoBalancaNegocio _consultaHistoricoBanlancaNegocio = null;

        /// <summary>
        /// Constantes
        /// </summary>
        private struct Constantes
        {
            /// <summary>
            /// Retorna a constante referente ao código de tradução dos headers do grid
            /// </summary>
            public struct Traducao
            {
                /// <summary>
                /// Olhar struct HeaderDoGrid para ver os códigos dos headers
                /// </summary>
                public struct Configuracoes
                {
                    /// <summary>
                    /// These numbers are tag codes passed to TraduzTag to get column captions. Each
                    /// one pairs by member name with the field name of the same name in
                    /// HeaderDoGrid.Configuracoes.
                    /// </summary>
                    public const int CODIGO = 116838;
                    public const int TIPO = 116839;
                    public const int TIPO_ENVIO = 116840;
                    public const int PROGRAMA = 116841;
                    public const int DATA = 116842;

                    public const int SIMULTANEIDADE = 116843;
                    public const int NUMERO_TENTATIVAS = 116844;
                    public const int AGENDAMENTO = 116845;
                    public const int SOLICITANTE = 116846;
                    public const int SITUACAO = 43006;
                }

                /// <summary>
                /// Olhar struct HeaderDoGrid para ver os códigos dos headers
                /// </summary>
                public struct Opcoes
                {
                    /// <summary>
                    /// Caption tag codes for the lower grid, paired by name with
                    /// HeaderDoGrid.Opcoes.
                    /// </summary>
                    public const int CODIGO = 116835;
                    public const int TIPO_DADO = 116836;
                    public const int VALOR = 116837;
                }
            }

            /// <summary>
            /// Field names used when creating the columns. Both display-text handlers switch on
            /// e.Column.FieldName against these strings, so renaming one changes which column a
            /// handler formats.
            /// </summary>
            public struct HeaderDoGrid
            {
                /// <summary>
                /// Constantes para fazer referência aos HEADERS do GRID
                /// </summary>
                public struct Configuracoes
                {
                    public const string CODIGO = "Codigo";
                    public const string TIPO = "Tipo";
                    public const string TIPO_ENVIO = "TipoEnvio";
                    public const string PROGRAMA = "Programa";
                    public const string DATA = "Data";

                    public const string SIMULTANEIDADE = "Simultaneidade";
                    public const string NUMERO_TENTATIVAS = "NumeroTentativas";
                    public const string AGENDAMENTO = "Agendamento";
                    public const string SOLICITANTE = "Solicitante";
                    public const string SITUACAO = "EstadoSolicitacaoTraduzido";
                    /// <summary>
                    /// The situation column in the upper grid is created with this field name, but
                    /// its caption comes from Traducao.Configuracoes.SITUACAO.
                    /// </summary>
                    public const string SITUACAOBAL = "EstadoSolicitacaoBalTraduzido";
                }

                /// <summary>
                /// Constantes para fazer referência aos headers do grid.
                /// </summary>
                public struct Opcoes
                {
                    public const string CODIGO = "Codigo";
                    public const string TIPO_DADO = "TipoDado";
                    public const string VALOR = "Valor";
                }
            }
        }

        #region Construtor
        /// <summary>
        /// The order of the steps matters. InitializeComponent must run first because it creates
        /// the grids that later calls use. The handlers are attached before any data is bound, so
        /// the first rows drawn already get translated text.
        /// </summary>
        public frHistoricoComunicacao(int codigoDaBalanca)
        {
            this.CodigoDaBalanca = codigoDaBalanca;

            this.InitializeComponent();

            // Translates the form's own controls, which exist only after InitializeComponent.
            var traducao = Utils.TraducaoAlnolor.ObtemInstancia();
            traducao.RealizaTraducao(this);

            IEnumerable<ConfiguracaoComunicacaoTO> retorno;
            // The history query runs inside the using block, so its business object is disposed
            // before either grid is built.
            using (var ConfiguracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                retorno = ConfiguracaoComunicacaoNegocio.ObtemHistoricoDaComunicacao(codigoDaBalanca);
            }
            
            // gridView1 is the MainView of grConfiguracaoComunicacao. Together with the KeyUp
            // handler wired in InitializeComponent, this lets both mouse and keyboard refresh the
            // lower grid.
            this.gridView1.RowClick+=gridView1_RowClick;
            // Each grid gets its own handler, because each handler reads cell values from one
            // specific grid.
            this.grConfiguracaoComunicacao.GridViewAlnolor.CustomColumnDisplayText+=GridViewAlnolor_CustomColumnDisplayText;
            this.grOpcoesComunicacao.GridViewAlnolor.CustomColumnDisplayText+=GridViewAlnolor2_CustomColumnDisplayText;
            // Builds the three option columns with no rows. The lower grid therefore has headers
            // even when the history turns out to be empty.
            this.MontaGridOpcoes(null);

            // Runs last because, when rows exist, it selects the first one and fills the options
            // grid.
            MontaGridConfiguracaoComunicacao(retorno);
            

        }
        #endregion

        #region GridDeOpcoesDaComunicacao

        /// <summary>
        /// Reads the raw cell value for the column being drawn. A TIPO_DADO value is cast to
        /// TipoDadoEnum and a VALOR value to OpcoesComunicacaoEnum, and each enum's translation tag
        /// is then looked up. When no tag comes back, GetValueOrDefault passes the default value to
        /// TraduzTag. Other columns, such as CODIGO, keep the grid's own text. Any exception, for
        /// example an unboxing cast on a value of another type, leaves "--".
        /// </summary>
        private void GridViewAlnolor2_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) 
        {
            try 
            { 
                var custom = grOpcoesComunicacao.GridViewAlnolor.GetRowCellValue(e.RowHandle, e.Column.FieldName); 
                switch (e.Column.FieldName) 
                { 
                    case Constantes.HeaderDoGrid.Opcoes.TIPO_DADO: 
                        e.DisplayText = custom == null ? "--" : Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Utils.Enumerador.RecuperaTraducaoTagAttribute((TipoDadoEnum)custom).GetValueOrDefault()); 
                        break; 
 
                    case Constantes.HeaderDoGrid.Opcoes.VALOR: 
                        e.DisplayText = custom == null ? "--" : Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Utils.Enumerador.RecuperaTraducaoTagAttribute((OpcoesComunicacaoEnum)custom).GetValueOrDefault()); 
                        break; 
                 } 
            } 
            catch 
            { 
                e.DisplayText = "--"; 
            } 
        }

        /// <summary>
        /// Works like the options handler, but the text comes from the business object. TIPO_ENVIO
        /// values are cast to TipoEnvioEnum and TIPO values to TipoConfiguracaoComunicacaoEnum.
        /// Null values and any exception give "--".
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {

            try
            {
                var custom = grConfiguracaoComunicacao.GridViewAlnolor.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                switch (e.Column.FieldName)
                {
                    case Constantes.HeaderDoGrid.Configuracoes.TIPO_ENVIO:
                        e.DisplayText = custom == null ? "--" : ConsultaHistoricoBanlancaNegocio.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)custom);
                        break;

                    case Constantes.HeaderDoGrid.Configuracoes.TIPO:
                        e.DisplayText = custom == null ? "--" : ConsultaHistoricoBanlancaNegocio.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)custom);
                        break;
                }
            }
            catch
            {
                e.DisplayText = "--";
            }
        }

        /// <summary>
        /// Realiza o evento de troca de linha do grid de configurações, atualizando o grid de opções da configuração de comunicação.
        /// </summary>
        /// <param name="sender">Contrato de objeto para Eventos.</param>
        /// <param name="e">Parâmetros de Envento do grid.</param>
        void gridView1_RowClick(object sender, RowClickEventArgs e)
        {
            // Refreshes the lower grid from the current selection, as the KeyUp handler also does.
            this.AtualizaGridOpcoesCarga();
        }

        /// <summary>
        /// Atualiza o grid de opções da configuração de comunicação.
        /// </summary>
        private void AtualizaGridOpcoesCarga()
        {
            // If the bound source is not an IEnumerable of ConfiguracaoComunicacaoTO, or nothing
            // is selected, nothing happens. In that case the lower grid keeps whatever it showed
            // before.
            var clientData = this.grConfiguracaoComunicacao.DataSource as IEnumerable<ConfiguracaoComunicacaoTO>;
            var linhasSelecionadas = this.grConfiguracaoComunicacao.GridViewAlnolor.GetSelectedRows();

            if (clientData != null && linhasSelecionadas != null && linhasSelecionadas.Length > 0)
            {
                //Configurar o grid de opções
                int idSelected = linhasSelecionadas[0];
                // Only the first selected handle counts. For example, with handles {3, 5}
                // selected, row 3's options are shown. A handle whose row is not a
                // ConfiguracaoComunicacaoTO changes nothing.
                var displayTramaTO = this.grConfiguracaoComunicacao.MainView.GetRow(idSelected) as ConfiguracaoComunicacaoTO;
                if (displayTramaTO != null)
                {
                    var opcoes = displayTramaTO.OpcoesDeComunicacao;
                    this.MontaGridOpcoes(opcoes);
                }
            }
        }
        #endregion
        #region Componentes Graficos
        /// <summary>
        /// Monta o grid de opções da configuração de comunicação
        /// </summary>
        /// <param name="opcoes">Opção a ser exibida</param>
        private void MontaGridOpcoes(IEnumerable<OpcoesComunicacaoTO> opcoes)
        {
            // A null list binds an empty grid. The columns are created again on every call, once
            // per selection change.
            this.grOpcoesComunicacao.DataSource = opcoes;
            // The array holds exactly three slots. index starts at -1 and is pre-incremented, so
            // the columns fill slots 0, 1 and 2 in display order.
            GridColumn[] colunas = new GridColumn[3];
            int index = -1;

            colunas[++index] = this.grOpcoesComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Opcoes.CODIGO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Opcoes.CODIGO));
            colunas[index].MinWidth = 90;
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;

            colunas[++index] = this.grOpcoesComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Opcoes.TIPO_DADO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Opcoes.TIPO_DADO));
            colunas[index].MinWidth = 90;
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            
            colunas[++index] = this.grOpcoesComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Opcoes.VALOR, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Opcoes.VALOR));
            colunas[index].MinWidth = 90;
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            
            // Widths are fitted before AlnolorConfiguraGridNaoEditavel receives the columns;
            // MinWidth keeps each at 90 or more.
            this.grOpcoesComunicacao.GridViewAlnolor.BestFitColumns();

            // Receives the fitted columns and makes the grid non-editable.
            this.grOpcoesComunicacao.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        /// <summary>
        /// Monta o grid com as configurações de comunicação
        /// </summary>
        /// <param name="list">Configurações de comunicação a serem exibidas</param>
        private void MontaGridConfiguracaoComunicacao(IEnumerable<ConfiguracaoComunicacaoTO> list)
        {
            // Turning off master view keeps rows from expanding into detail views. The options of
            // a configuration appear only in the lower grid.
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.grConfiguracaoComunicacao.DataSource = list;
            // Ten slots, filled 0 to 9 by the pre-incremented index. Adding a column means
            // enlarging this array too.
            GridColumn[] colunas = new GridColumn[10];
            int index = -1;
            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.CODIGO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.CODIGO));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 60;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.TIPO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.TIPO));
            colunas[index].MinWidth = 120;
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.TIPO_ENVIO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.TIPO_ENVIO));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.DATA, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.DATA));
            colunas[index].OptionsColumn.AllowSize = false;
            // Only the format type is set here. No format string is given, so DevExpress formats
            // the date with its own default.
            colunas[index].DisplayFormat.FormatType = FormatType.DateTime;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.SITUACAOBAL, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.SITUACAO));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.SIMULTANEIDADE, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.SIMULTANEIDADE));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;
            
            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.NUMERO_TENTATIVAS, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.NUMERO_TENTATIVAS));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;

            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.PROGRAMA, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.PROGRAMA));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 100;
            
            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.AGENDAMENTO, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.AGENDAMENTO));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;
            
            colunas[++index] = this.grConfiguracaoComunicacao.AlnolorCriaColunaDefault(false, Constantes.HeaderDoGrid.Configuracoes.SOLICITANTE, Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Constantes.Traducao.Configuracoes.SOLICITANTE));
            colunas[index].OptionsColumn.AllowSize = false;
            colunas[index].Visible = true;
            colunas[index].MinWidth = 120;

            // Fits the columns before they are handed over. Each MinWidth set above is a lower
            // bound on the fitted width.
            this.grConfiguracaoComunicacao.GridViewAlnolor.BestFitColumns();

            this.grConfiguracaoComunicacao.AlnolorConfiguraGridNaoEditavel(colunas, true);
            // Count() enumerates the list. When it is empty, no row is selected and the lower grid
            // stays as the constructor left it: headers with no rows.
            if (list.Count() > 0)
            {
                // Moves focus to the first row, then selects the handle of visible row 0.
                // AtualizaGridOpcoesCarga reads that selection, so the options shown are those of
                // the first configuration.
                this.grConfiguracaoComunicacao.GridViewAlnolor.MoveFirst();
                this.grConfiguracaoComunicacao.GridViewAlnolor.SelectRow(this.grConfiguracaoComunicacao.GridViewAlnolor.GetVisibleRowHandle(0));
                this.AtualizaGridOpcoesCarga();
            }
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Tradução de tag para o grid.
        /// </summary>
        /// <param name="sender">Contrato de objeto para Eventos. </param>
        /// <param name="e">Parâmetros de Envento do grid.</param>
        private void grConfiguracaoComunicacao_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Answers the grid's tag-translation request from the translation cache, passing an
            // empty string as the fallback.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Atualiza o grid de opções da configuração de comunicação ao soltar uma tecla no grid de configurações.
        /// </summary>
        /// <param name="sender">Contrato de objeto para Eventos.</param>
        /// <param name="e">Parâmetros de Envento do grid.</param>
        private void grConfiguracaoComunicacao_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs on every key release, so arrow-key navigation refreshes the lower grid. Keys
            // that do not move the selection just rebuild the same options.
            this.AtualizaGridOpcoesCarga();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The lower grid, with gridView2 as its MainView, placed in Panel2 of splitContainer1.
        /// </summary>
        private DevExpressCustom.DxGridAlnolor grOpcoesComunicacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        /// <summary>
        /// The MainView of grConfiguracaoComunicacao, and the view whose RowClick the constructor
        /// handles.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpressCustom.DxGridAlnolor grConfiguracaoComunicacao;
        /// <summary>
        /// Horizontal split: configurations on top, options below, with the splitter at 328.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Both grids were constructed with this container, so disposing it also disposes them.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método utilizado para inicializar os componentes
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grConfiguracaoComunicacao = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grOpcoesComunicacao = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grConfiguracaoComunicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOpcoesComunicacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(1008, 662);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(922, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 662);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(3, 5);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.splitContainer1);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(922, 662);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 621);
            // 
            // grConfiguracaoComunicacao
            // 
            this.grConfiguracaoComunicacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grConfiguracaoComunicacao.Location = new System.Drawing.Point(0, 0);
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
            this.grConfiguracaoComunicacao.Size = new System.Drawing.Size(922, 328);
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
            this.grOpcoesComunicacao.Location = new System.Drawing.Point(0, 0);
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
            this.grOpcoesComunicacao.Size = new System.Drawing.Size(922, 330);
            this.grOpcoesComunicacao.TabIndex = 13;
            this.grOpcoesComunicacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grOpcoesComunicacao;
            this.gridView2.Name = "gridView2";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grConfiguracaoComunicacao);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grOpcoesComunicacao);
            this.splitContainer1.Size = new System.Drawing.Size(922, 662);
            this.splitContainer1.SplitterDistance = 328;
            this.splitContainer1.TabIndex = 14;
            // 
            // frHistoricoComunicacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 662);
            this.ControlBox = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "frHistoricoComunicacao";
            this.Tag = "116834";
            this.Text = "Histórico de ComunicaçãoXXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grConfiguracaoComunicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOpcoesComunicacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        } 

        #endregion
    }
}

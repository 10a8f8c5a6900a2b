/*
 * Implements the main window of the central program: a store tree, tabs for operation state,
 * transmission history and two embedded web pages, plus menus and toolbars. The constructor
 * translates the screen, points the embedded browsers at the temporary folder, and shows the chat
 * button only after the chat controller reports that it is ready. Other forms drive one shared
 * progress bar through the Aviso* handlers, which keep the barraProgresso field and a static flag
 * in step. Configuration loading starts a timer that refreshes the store state grid; connection
 * failures set a retry time on the store instead of stopping the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IzixAgentMGV7.Izix;
using MGV7Central.VerificacaoRequisitos;
using Microsoft.Reporting.WinForms;
using Microsoft.Web.WebView2.WinForms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Historico;
using Alnolor.MGV7.Formularios.Promocao;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Atributos

        /// <summary>
        /// Dictionary que contém a relação das loja/balança com as configurações de integração com o Balcão de Pesagem
        /// </summary>
        private Dictionary<String, LojaBalancasTO> FListaLojaBalancas;

        /// <summary>
        /// Indica se o usuário atual do acesso ao sistema deve ser trocado
        /// </summary>
        public Boolean TrocarUsuario;

        /// <summary>
        /// Guarda o dataset de tradução, caso exista, do sistema
        /// </summary>
        private Traducao dataSetTraduzido;

        /// <summary>
        /// Quantidade de interações que não foi possível confirmar conexão com a loja/balança
        /// </summary>
        private long contadorCarregamentoContingencia;

        /// <summary>
        /// Thread para abrir o programa de chat da Alnolor
        /// </summary>
        private Thread chatThread = null;

        /// <summary>
        /// Loja que foi copiada
        /// </summary>
        private CopiaLojaTO _fLojaCopiada;

        /// <summary>
        /// Armazena as configurações de contingência do sistema atual.
        /// </summary>
        private ConfiguracaoContingencia _ConfiguracaoContingencia = null;

        /// <summary>
        /// Indica se algum controle ficou desativado pois ultrapassou a quantidade de acessos
        /// </summary>
        bool FControleDesativado = false;

        /// <summary>
        /// Guarda os índices dos icones de balanças
        /// </summary>
        Dictionary<int, int> IndicesIconesBalancas;

        GerenciadorRequisitos gerenciadorRequisitos;

        int qtdTotalLojas = 0;

        private SynchronizationContext _chatSynchronizationContext;

        /// <summary>
        /// Barra de progresso exibida durante as operações demoradas
        /// </summary>
        private frBarraProgresso barraProgresso;

        /// <summary>
        /// Formulário atualmente ativo sobre a tela principal
        /// </summary>
        private Form FFormularioAtivo;

        private int tagStatusSituação = 122016;

        #endregion

        #region Componentes

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem arquivoXXToolStripMenuItem;
        private ToolStripMenuItem sairXXToolStripMenuItem;
        private ToolStripMenuItem miEditar;
        private ToolStripMenuItem copiarDadosDaLojaXXToolStripMenuItem;
        private ToolStripMenuItem miColarDadosNovaLoja;
        private ToolStripMenuItem colarDadosParaLojaXXToolStripMenuItem;
        private ToolStripMenuItem excluirLojaXXToolStripMenuItem;
        private ToolStripMenuItem operaçõesXXToolStripMenuItem;
        private ToolStripMenuItem configuraçõesXXToolStripMenuItem;
        private ToolStripMenuItem ajudaXXToolStripMenuItem;
        private ToolStripMenuItem consultaXXToolStripMenuItem;
        private ToolStripMenuItem importaçãoXXToolStripMenuItem;
        private ToolStripMenuItem exportaçãoXXToolStripMenuItem;
        private ToolStripMenuItem cargaXXToolStripMenuItem;
        private ToolStripMenuItem macroMT1XXToolStripMenuItem;
        private ToolStripMenuItem relatóriosXXToolStripMenuItem;
        private ToolStripMenuItem gestãoXXToolStripMenuItem;
        private ToolStripMenuItem miConfiguracao;
        private ToolStripMenuItem lojaXXToolStripMenuItem;
        private ToolStripMenuItem cadastroXXToolStripMenuItem;
        private ToolStripMenuItem emailXXToolStripMenuItem;
        private ToolStripMenuItem conteúdoDaAjudaDoMGV7CentralToolStripMenuItem;
        private ToolStripMenuItem sobreXXToolStripMenuItem;
        private ToolStripMenuItem logoffToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemUsuario;
        private ToolStripMenuItem miTrocaDeSenha;
        private FolderBrowserDialog FdPastaImportacao;
        private ContextMenuStrip contextMenuLoja;
        private ToolStripMenuItem copiarToolStripMenuItem;
        private ToolStripMenuItem colarToolStripMenuItem;
        private ToolStripMenuItem sistemaXXToolStripMenuItem;
        private ToolStripMenuItem excluirLojaXXToolStripMenuItem1;
        private ContextMenuStrip contextMenuRaiz;
        private ToolStripMenuItem smiColarDadosNovaLoja;
        private ToolStripMenuItem miHistorico;
        /// <summary>
        /// Started by CarregaConfiguracaoSistema only in constant-update mode. Any unexpected
        /// exception in the state and failure methods below stops it, so refreshing ends until
        /// something starts it again.
        /// </summary>
        private System.Windows.Forms.Timer timerEstadoLoja;
        /// <summary>
        /// Created and loaded in CarregaConfiguracaoSistema. Both SetFalhaUltimaConexao overloads
        /// read TempoTentarReconectar from it, so a failure recorded before loading hits a null
        /// reference, which their catch blocks turn into a stopped timer.
        /// </summary>
        private ConfiguracaoSistemaNegocio configuracaoSistemaNegocio;
        private ToolStripMenuItem miContingencia;
        private ToolStripMenuItem recarregarLojasToolStripMenuItem;
        private TableLayoutPanel layoutPrincipal;
        /// <summary>
        /// Node levels drive HabilitaColarLojas: level 0 is the root and level 1 holds stores.
        /// Deeper levels hide every paste option.
        /// </summary>
        private TreeView trvLojas;
        private Label lblTituloArvore;
        private TableLayoutPanel layoutLoja;
        private TabControl tabCtrLoja;
        private TabPage tabPEstadoOperacao;
        /// <summary>
        /// Gets two row shapes. SetEstadoBalancasLoja and SetEstadoBalancas add six-cell state
        /// rows. The failure overloads add four-cell rows with only the first and fourth cells
        /// filled.
        /// </summary>
        private DataGridView dtGrdEstadoOperacao;
        private TabPage tabPHistoricoTransmissao;
        private Button btAtualizarHistorico;
        private Label lbRodape;
        private DataGridView dtGrdHistoricoTransmissao;
        private TabPage tabPTaxaTransmissao;
        private Button btLimparTaxaTransmissao;
        private ReportViewer rvTxTransmBal;
        private ToolStrip toolOperacoes;
        private ToolStripButton toolBtConsulta;
        private ToolStripButton toolBtImportacao;
        private ToolStripButton toolBtExportacao;
        private ToolStripButton toolBtCarga;
        private ToolStripButton toolBtMacroMT1;
        private ToolStripButton toolBtRelatorios;
        private ToolStripButton toolBtGestao;
        private ToolStripButton btnPainelControle;
        private ToolStripButton btnChatIzix;
        private ToolStrip toolCadastro;
        private ToolStripButton toolBtConfiguracao;
        private ToolStripButton toolBtLoja;
        private ToolStripButton toolBtCadastro;
        private ToolStripButton toolBtEmail;
        private ToolStripButton toolBtContingencia;
        private ToolStripButton toolBtSistema;
        private ToolStripButton btnOperadores;
        private ToolStripMenuItem miOperador;
        private DataGridViewTextBoxColumn Codigo;
        private DataGridViewTextBoxColumn Data;
        private DataGridViewTextBoxColumn Tipo;
        private DataGridViewTextBoxColumn ConfiguracaoComunicacao;
        private DataGridViewTextBoxColumn EstadoSolicitacao;
        private Panel panel1;
        private Button btLimparHistoricoTransmissao;
        private GroupBox gbTab2Periodo;
        private DateTimePicker FdtTab2PeriodoInicio;
        private DateTimePicker FdtTab2PeriodoFim;
        private RadioButton rbTab2PeriodoIntervalo;
        private RadioButton rbTab2PeriodoTodosDias;
        private Label lbTab2Periodo;
        private Button btnExibir;
        private Panel panel2;
        private Button btAtualizaTaxaTransmissao;
        private ToolStripMenuItem cadastrosAdicionaisXXToolStripMenuItem;
        private ToolStripMenuItem miCampoExtra1;
        private ToolStripMenuItem miCampoExtra2;
        private ToolStripMenuItem miConservacao;
        private ToolStripMenuItem miDepartamento;
        private ToolStripMenuItem miFornecedor;
        private ToolStripMenuItem miFracionador;
        private ToolStripMenuItem miGlaciamento;
        private ToolStripMenuItem miImagem;
        private ToolStripMenuItem miInformacaoNutricional;
        private ToolStripMenuItem miInfExtra;
        private ToolStripMenuItem miTara;
        private ToolStripButton btnGestaoValidade;
        private ToolStripMenuItem miGestaoValidade;
        private ToolStripMenuItem miMidias;
        private ToolStripMenuItem miCampoExtra3;
        private ToolStripMenuItem miCampoExtra4;
        private ToolStripButton toolBtSincronizacao;
        private ToolStripButton toolBtReplicacao;
        private ImageList imageList1;
        private Panel panel3;
        private Label lblCompRespCarga;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn Balança;
        private DataGridViewTextBoxColumn colModelo;
        private DataGridViewTextBoxColumn EstadoBalanca;
        private DataGridViewProgressColumn AndamentoAtualizacao;
        private DataGridViewTextBoxColumn Observacao;
        private ToolStripMenuItem cadastrarNovaLojaXXToolStripMenuItem;
        private ContextMenuStrip contextMenuBalanca;
        private ToolStripMenuItem editarBalançaXXToolStripMenuItem;
        private ToolStripMenuItem excluirBalançaXXToolStripMenuItem;
        private ToolStripMenuItem cadastrarNovaBalançaXXToolStripMenuItem;
        private ToolStripMenuItem editarDadosDaLojaToolStripMenuItem;
        private Panel pnlAlertaSQLExpress;
        private PictureBox pictureBox1;
        private Label lblAlertaSQLExpress;
        private ToolTip toolTipPrincipal;
        private System.Windows.Forms.Timer timerVerificaLicenca;
        private Panel pnlAlertaLicencaExpirada;
        private Panel pnlAlertaRequisitosDiversos;
        private PictureBox pictureBox2;
        private Label lblAlertaLicencaExpirada;
        private Panel pnlAlertas;
        private ToolStripMenuItem atualizarToolStripMenuItem;
        private TabPage tabPNovidades;
        private TabPage tabPTempoDeCarga;
        private PictureBox pictureBox3;
        private LinkLabel lnkAlertaRequisitosDiversos;
        private ToolStripMenuItem toolStripMenuItemRequisitos;
        private ToolStripSeparator toolStripSeparator1;
        private WebView2 webView2Novidades;
        private WebView2 webView2TempoDeCarga;
        private ToolStripButton toolBtImpressor;
        private Panel panel4;
        private PictureBox pictureBox4;
        private Label label1;
        private Panel pnlNotificoesDeAlerta;
        private LinkLabel lnkNotificacaoPendente;
        private PictureBox pictureBox5;
        private System.Windows.Forms.Timer timerVerificacaoNotificacaoPendente;
        private ToolStripButton toolConfPromocoes;
        private ToolStripButton toolStripBtnHistPreco;

        #endregion

        #region Propriedades

        /// <summary>
        /// Wraps _fLojaCopiada so that copying or clearing a store immediately updates the paste
        /// menu items. Reads return the stored value unchanged.
        /// </summary>
        private CopiaLojaTO FLojaCopiada
        {
            get
            {
                return _fLojaCopiada;
            }
            set
            {
                _fLojaCopiada = value;
                // With no node selected, the paste items keep their current visibility until a
                // node is selected and HabilitaColarLojas runs again.
                if (trvLojas.SelectedNode != null)
                {
                    HabilitaColarLojas(trvLojas.SelectedNode.Level);
                }
            }
        }

        /// <summary>
        /// Indica o tipo de integração que as balanças dessa loja estão usando
        /// </summary>
        private TipoCriptografiaEnum TipoIntegracao { get; set; }

        #endregion

        #region Construtores

        public frPrincipal()
        {
            // Designer controls must exist before translation, because TraduzTela reaches the
            // context menus and toolbar buttons created here.
            InitializeComponent();

            // Translation and the browser folder are guarded separately, so a failure in either
            // one leaves the form usable. A translation error goes through TrataException, while a
            // folder error is only logged.
            try
            {
                TraduzTela();
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
            try
            {
                ConfigureWebViewTempFolder();
            }
            catch (Exception ex)
            {
                Logger.GeraLog(ex.ToString(), CategoriaLogAplicacao.IntegracaoExterna);
            }

            // The chat button stays hidden by default. It becomes visible only in
            // Instancia_OnIzixProntaParaUso, after the controller raises its ready event.
            btnChatIzix.Visible = false;
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ATIVAR_CHAT_SUPORTE)
            && FuncoesAcesso.TemPermisao(TipoAcessoEnum.ACESSAR_CHAT_SUPORTE))
            {
                // Removing the handler before adding it keeps this form subscribed at most once to
                // the singleton's event. A second subscription would run the handler twice.
                IzixController.Instancia.OnIzixProntaParaUso -= Instancia_OnIzixProntaParaUso;
                IzixController.Instancia.OnIzixProntaParaUso += Instancia_OnIzixProntaParaUso;
                // Services start only when the chat feature is enabled and the current user has
                // chat permission. With either check false, the event never fires and the button
                // stays hidden.
                IzixController.Instancia.InicializarServicos();
            }
        }

        #endregion

        private void Instancia_OnIzixProntaParaUso(object sender, EventArgs e)
        {
            try
            {
                // The ready event can be raised off the UI thread. Invoke moves the visibility
                // change to the thread that owns the button, as WinForms requires. If the handle
                // is gone, the exception is logged.
                if (InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        btnChatIzix.Visible = true;
                    }));
                }
                else
                {
                    btnChatIzix.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.IntegracaoExterna, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, default, true);
            }
        }

        /// <summary>
        /// Sets WEBVIEW2_USER_DATA_FOLDER for this process. WebView2 reads the variable when it
        /// creates a browser environment, so it must be set before either web view gets a Source in
        /// the Refresh methods.
        /// </summary>
        private void ConfigureWebViewTempFolder()
        {
            string folder = Path.GetTempPath();
            System.Environment.SetEnvironmentVariable("WEBVIEW2_USER_DATA_FOLDER", folder);
        }

        /// <summary>
        /// Loads the news page into its tab. Any failure, such as a malformed address, is logged,
        /// and the tab keeps its previous content.
        /// </summary>
        public void RefreshChromium()
        {
            try
            {
                var url = Licenciamento.GetLicenciamento().ConsultaUrlNovidades();

                // Query parameters are appended directly to the licensing URL, so that URL must
                // already end where a parameter can start. If the base ends with "?", the result
                // is the base followed by "idProduto=…&idIdioma=…&cloudCall=False". The values
                // come from the product code and the default language.
                var finalUrl = string.Format("{0}idProduto={1}&idIdioma={2}&cloudCall=False", url, InformacoesMGV.CodigoProdutoCloudMGV7, TraducaoAlnolor.ObtemInstancia().IdiomaPadrao);

                webView2Novidades.Source = new Uri(finalUrl);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.IntegracaoExterna, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, default, true);
            }

        }

        /// <summary>
        /// Loads the load-time comparison page exactly as the licensing service returns it. A
        /// missing or malformed URL makes the Uri constructor throw, and the catch logs the error.
        /// </summary>
        public void RefreshComparaTempoCarga(int produtoId = 0, int segundos = 0)
        {
            try
            {
                var url = Licenciamento.GetLicenciamento().ConsultaUrlComparaTempoCarga();

                webView2TempoDeCarga.Source = new Uri(url);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.IntegracaoExterna, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, default, true);
            }
        }

        /// <summary>
        /// Método utilizado para traduzir a tela atual
        /// </summary>
        private void TraduzTela()
        {
            // The form itself is translated first.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Context menus are components rather than child controls of the form, so each one is
            // passed in separately.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuLoja);
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuRaiz);
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(contextMenuBalanca);
            // Tooltip texts are set from translation tags one by one. These two buttons use the
            // cached lookup with an empty fallback, and the control panel button uses the instance
            // lookup.
            toolBtSincronizacao.ToolTipText = TraducaoAlnolor.TraduzTagCache(110308, "");
            toolBtReplicacao.ToolTipText = TraducaoAlnolor.TraduzTagCache(119502, "");
            btnPainelControle.ToolTipText = TraducaoAlnolor.ObtemInstancia().TraduzTag(867);
        }

        #region Barra de progresso

        /// <summary>
        /// Repassa o andamento do progresso para a barra de progresso
        /// </summary>
        public void AvisoDoProgresso(object sender, ProgressChangedEventArgs e)
        {
            // Progress messages that arrive while no bar is open are dropped silently.
            if (barraProgresso != null)
            {
                barraProgresso.AvisoDoProgresso(sender, e);
            }
        }

        /// <summary>
        /// Exibe a barra de progresso sobre o formulário de origem
        /// </summary>
        public void AvisoExibirProgresso(object sender, Size e)
        {
            // Opens a bar only when this form has none and the static flag shows none open
            // elsewhere, so at most one progress bar appears at a time. Later calls do nothing
            // until the bar is closed and the flag is reset.
            if (barraProgresso == null && !BarraProgresso.exibindoBarraProgresso)
            {
                Cursor = Cursors.WaitCursor;
                barraProgresso = new frBarraProgresso();
                barraProgresso.Owner = this;
                barraProgresso.Size = e;

                // The bar is owned by the form that raised the event and that form is disabled.
                // Otherwise the active child form is used if it is still alive. As a last resort,
                // the bar is shown without an owner.
                Form formularioOrigem = sender as Form;
                if (formularioOrigem != null)
                {
                    barraProgresso.Show(formularioOrigem);
                    // Disabling the origin form blocks user input during the operation without a
                    // modal call, so the caller's code keeps running.
                    formularioOrigem.Enabled = false;
                }
                else if (FFormularioAtivo != null && !FFormularioAtivo.IsDisposed && !FFormularioAtivo.Disposing)
                {
                    barraProgresso.Show(FFormularioAtivo);
                    FFormularioAtivo.Enabled = false;
                }
                else
                {
                    barraProgresso.Show();
                }
                // Set after Show, so the flag is raised only once a bar is really on screen.
                BarraProgresso.exibindoBarraProgresso = true;
            }
        }

        /// <summary>
        /// Fecha a barra de progresso e reativa o formulário de origem
        /// </summary>
        public void AvisoFinalizaProgresso(object sender, EventArgs e)
        {
            // Restores the cursor and re-enables a form even when no bar is open. This lets
            // callers finish a progress that never started.
            Cursor = Cursors.Default;

            // The form re-enabled here is chosen the same way AvisoExibirProgresso chose the form
            // it disabled. Passing the same sender to both calls re-enables the same form.
            Form formularioOrigem = sender as Form;
            if (formularioOrigem != null)
            {
                formularioOrigem.Enabled = true;
            }
            else if (FFormularioAtivo != null)
            {
                FFormularioAtivo.Enabled = true;
            }

            if (barraProgresso != null)
            {
                // Static values are reset before the form is closed and released. The field is
                // then cleared so that AvisoExibirProgresso can create a new bar.
                BarraProgresso.ResetaValores();
                barraProgresso.Close();
                barraProgresso.Dispose();
                barraProgresso = null;
            }
        }

        /// <summary>
        /// Atualiza a mensagem exibida na barra de progresso
        /// </summary>
        public void AtualizaTextoProgreso(object sender, EventArgs e)
        {
            if (barraProgresso != null)
            {
                barraProgresso.AtualizaMensagem(sender, e);
            }
        }

        /// <summary>
        /// Processa as mensagens pendentes da janela
        /// </summary>
        public void AtualizaComponentesJanela(object sender, EventArgs e)
        {
            // Pumps pending window messages so the bar and grids repaint during long work on the
            // UI thread. Event handlers can run again from inside this call.
            Application.DoEvents();
        }

        #endregion

        /// <summary>
        /// Exibe as opções de colar conforme o nível selecionado na árvore de lojas
        /// </summary>
        private void HabilitaColarLojas(int nivelArvore)
        {
            // Pasting as a new store is offered on the root (level 0) and on a store (level 1).
            // Pasting into an existing store needs a store node. For example, with a store copied
            // and the root selected, only the two "new store" items show. With nothing copied, all
            // four are hidden.
            miColarDadosNovaLoja.Visible = _fLojaCopiada != null && (nivelArvore == 1 || nivelArvore == 0);
            smiColarDadosNovaLoja.Visible = _fLojaCopiada != null && (nivelArvore == 1 || nivelArvore == 0);
            colarDadosParaLojaXXToolStripMenuItem.Visible = _fLojaCopiada != null && nivelArvore == 1;
            colarToolStripMenuItem.Visible = _fLojaCopiada != null && nivelArvore == 1;
        }

        /// <summary>
        /// Carrega a configuração atual do sistema e inicia a atualização constante do estado das lojas
        /// </summary>
        private void CarregaConfiguracaoSistema()
        {
            try
            {
                // Configuration is read for the current store or the head office. It must finish
                // before the timer starts, because the timer's state refresh uses these values.
                configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
                if (configuracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == SimNaoEnum.Sim)
                {
                    // The setting is in seconds and Interval is in milliseconds: 10 becomes 10000.
                    // A value of 0 makes Interval throw, which reaches the catch below, so the
                    // timer is not started.
                    timerEstadoLoja.Interval = (int)configuracaoSistemaNegocio.TempoAtualizacaoConstante * 1000;
                    timerEstadoLoja.Start();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.IntegracaoExterna, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Indica se já é possível tentar uma nova conexão com a loja
        /// </summary>
        private bool VerificaFalhaUltimaConexao(LojaTO lojaTO, bool setFalha)
        {
            try
            {
                // Returns true when the store has never failed or its retry time has passed. For
                // example, with a retry time of 10:00:30, a check at 10:00:31 returns true.
                if (!lojaTO.FalhaUltimaConexao.HasValue || DateTime.Now >= lojaTO.FalhaUltimaConexao.Value)
                {
                    return true;
                }

                // While the wait is still running, setFalha asks for a failure row to be shown
                // anyway. The retry time is not moved, because SetFalhaUltimaConexao only updates
                // it once the time has passed.
                if (setFalha)
                {
                    SetFalhaUltimaConexao(lojaTO);
                }
                return false;
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
                return false;
            }
        }

        /// <summary>
        /// Registra a falha de conexão com a loja e exibe a linha de falha no estado de operação
        /// </summary>
        private void SetFalhaUltimaConexao(LojaTO lojaTO)
        {
            try
            {
                // Sets a new retry time only when none is pending. Repeated failures inside the
                // wait window do not push it further out. With TempoTentarReconectar set to 30 and
                // a failure at 10:00:00, the time becomes 10:00:30.
                if (!lojaTO.FalhaUltimaConexao.HasValue || DateTime.Now >= lojaTO.FalhaUltimaConexao.Value)
                {
                    lojaTO.FalhaUltimaConexao = DateTime.Now.AddSeconds(configuracaoSistemaNegocio.TempoTentarReconectar);
                }

                // Failure rows fill only the first and fourth cells: the store description and a
                // translated status tag. The other cells stay empty.
                object[] linha = new object[4];
                linha[0] = lojaTO.DescricaoTO;
                linha[3] = TraducaoAlnolor.ObtemInstancia().TraduzTag(118027);
                dtGrdEstadoOperacao.Rows.Add(linha);
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Registra a falha de conexão com a balança e exibe a linha de falha no estado de operação
        /// </summary>
        private void SetFalhaUltimaConexao(LojaTO lojaTO, BalancaTO balanca)
        {
            try
            {
                // Uses the same retry-time rule as the store overload, but it is applied to the
                // store passed in, so one failing scale delays retries for the whole store.
                if (!lojaTO.FalhaUltimaConexao.HasValue || DateTime.Now >= lojaTO.FalhaUltimaConexao.Value)
                {
                    lojaTO.FalhaUltimaConexao = DateTime.Now.AddSeconds(configuracaoSistemaNegocio.TempoTentarReconectar);
                }

                object[] linha = new object[4];
                // The scale is identified by its serial port under serial integration, and by its
                // IP address otherwise. That value goes in the first cell.
                if (TipoIntegracao == TipoCriptografiaEnum.Serial)
                {
                    linha[0] = balanca.PortaComunicacao;
                }
                else
                {
                    linha[0] = balanca.EnderecoIP;
                }
                linha[3] = TraducaoAlnolor.ObtemInstancia().TraduzTag(118027);
                dtGrdEstadoOperacao.Rows.Add(linha);
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Exibe o estado de comunicação das balanças da loja
        /// </summary>
        private void SetEstadoBalancasLoja(LojaTO lojaTO)
        {
            SPEstadoComunicacaoTO estadoComunicacao = null;
            ConfComunicacaoBalancaNegocio confComunicacaoNegocio = null;
            object[] linha = null;
            try
            {
                // A business object is opened for this store's own database and released in the
                // finally block on every path, including failures.
                confComunicacaoNegocio = new ConfComunicacaoBalancaNegocio(lojaTO.CodigoInt);
                confComunicacaoNegocio.AbreConexao();
                estadoComunicacao = confComunicacaoNegocio.selecionaEstadoComunicacao();

                linha = new object[6];
                linha[0] = lojaTO.Codigo;
                linha[1] = lojaTO.DescricaoTO;
                // With no state returned, the row shows only the store code and description.
                if (estadoComunicacao != null)
                {
                    linha[3] = estadoComunicacao.DescricaoEstado;
                    // When the state code is anything other than 3, the row shows the progress and
                    // the scale text without its last character. For example, a 5-character value
                    // keeps its first 4. When the code is 3, the processing date goes in the last
                    // cell instead. An empty scale text makes Substring throw, which reaches the
                    // general catch and stops the timer.
                    if (estadoComunicacao.CodigoEstado != 3)
                    {
                        linha[4] = estadoComunicacao.PercentualProgresso;
                        linha[5] = estadoComunicacao.Balanca.Substring(0, estadoComunicacao.Balanca.Length - 1);
                    }
                    else
                    {
                        linha[5] = estadoComunicacao.DataProcessamento;
                    }
                }
                dtGrdEstadoOperacao.Rows.Add(linha);
                // A successful read clears the retry time, so the next VerificaFalhaUltimaConexao
                // call allows a connection at once.
                lojaTO.FalhaUltimaConexao = null;
            }
            catch (SqlException)
            {
                SetFalhaUltimaConexao(lojaTO);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                SetFalhaUltimaConexao(lojaTO);
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            finally
            {
                if (confComunicacaoNegocio != null) confComunicacaoNegocio.Dispose();
            }
        }

        /// <summary>
        /// Exibe o estado de comunicação da balança informada
        /// </summary>
        private void SetEstadoBalancas(BalancaTO balanca, string tipoBalanca)
        {
            ConfComunicacaoBalancaTO confComunicacao = null;
            object[] linha = null;
            try
            {
                // Unlike the store method, this reads the communication settings from the current
                // store or head office, looked up by the scale's numeric code. A non-numeric code
                // makes Convert throw, which reaches the general catch.
                confComunicacao = new ConfComunicacaoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()).selecionaConfComunicacaoBalPorCodigoBalanca(Convert.ToInt32(balanca.Codigo));

                linha = new object[6];
                linha[0] = balanca.Codigo;
                // The port or IP address goes in the second cell here, while the failure overload
                // puts it in the first cell.
                if (TipoIntegracao == TipoCriptografiaEnum.Serial)
                {
                    linha[1] = balanca.PortaComunicacao;
                }
                else
                {
                    linha[1] = balanca.EnderecoIP;
                }
                linha[2] = tipoBalanca;
                if (confComunicacao != null)
                {
                    linha[3] = confComunicacao.DescricaoEstadoBalanca;
                    linha[4] = confComunicacao.PercentualProgresso;
                    linha[5] = confComunicacao.DataProcessamento;
                }
                dtGrdEstadoOperacao.Rows.Add(linha);
                // Success and failure are both recorded on the logged-in store rather than a store
                // passed in. So the state of one scale clears or sets the retry time for all of
                // them.
                InformacoesMGV.LojaLogada.FalhaUltimaConexao = null;
            }
            catch (SqlException)
            {
                SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
    }
}

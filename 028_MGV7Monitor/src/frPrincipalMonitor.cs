using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.UserControlsMonitor;
using Alnolor.MGV7.Negocio.Persistencia;

namespace MGV7Monitor
{
    public partial class frPrincipalMonitor : frBase
    {
        #region CONSTANTES

        /// <summary>
        /// Opções de filtro do Combobox
        /// </summary>
        public struct CONSTANTES
        {
            public const string SEM_FILTRO = "1 = 1";
            /// <summary>
            /// LAP_DATA and LAP_INFO are the column names RefreshLog binds to colDataLog and
            /// colMensagemLog after loading the log table, replacing the Balanca and Descricao
            /// names set in InitializeComponent.
            /// </summary>
            public const string LAP_DATA = "LAP_DATA";
            public const string LAP_INFO = "LAP_INFO";
            /// <summary>
            /// FORMATO_BALANCA pads a scale code to two digits (7 becomes "07") and FORMATO_NCARGA
            /// pads a load number to four (42 becomes "0042"); RefreshBalancas and
            /// CarregaDetalhesBalancaSelecionada write the same format strings inline.
            /// </summary>
            public const string FORMATO_BALANCA = "{0:00}";
            public const string FORMATO_NCARGA = "{0:0000}";
            public const int SIM_TRAD = 56;
            public const int NAO_TRAD = 57;
            /// <summary>
            /// AjustesGlobal chooses one of these four caption tags from central mode and from
            /// whether the configured language is Brazilian. TAG_CAPTION_LOJA also supplies the
            /// tray hint in the Load handler.
            /// </summary>
            public const int TAG_CAPTION_LOJA = 120000;
            public const int TAG_CAPTION_GLOBAL = 120066;
            public const int TAG_CAPTION_LOJA_EXP = 120067;
            public const int TAG_CAPTION_GLOBAL_EXP = 120068;

            //Utilizada para determinar se o monitor atualiza "Informações entre lojas - TAB3"
            public const int TAG_GLOBAL = 80;

            //Utilizada para todas as tags de label's no momento, por isso passado por constante
            public const int TAG_LABEL = 120004;

            /// <summary>
            /// TAG_PROD_VENC, TAG_SERVICOS_PARADOS and TAG_LOJA_COM_PROBLEMA are both translation
            /// tags and keys in listaTagsHint: adding one makes the tray icon blink with its text,
            /// and removing it clears that warning.
            /// </summary>
            public const int TAG_PROD_VENC = 120024;

            public const int TAG_SERVICOS_PARADOS = 120037;

            public const int TAG_LOJA_COM_PROBLEMA = 120039;

            // Utilizado para gerar log quando o monitor indentifica produtos vencidos
            public const int TAG_PROD_VENC_LOG = 120025;

            /// <summary>
            /// The _LOG tags are only translated into the text written to the application log when
            /// the matching warning starts.
            /// </summary>
            public const int TAG_SERVICOS_PARADOS_LOG = 120040;

            public const int TAG_LOJA_COM_PROBLEMA_LOG = 120041;

            /// <summary>
            /// Height applied to ucPedidoSincronizacao in the Load handler, replacing the height of
            /// 230 set at design time.
            /// </summary>
            public const int HEIGHT_PEDIDO_SINCRONIZACAO = 349;

            /// <summary>
            /// Index 0 of cbLojas holds the central store entry, which RefreshMonitor treats as the
            /// all-stores view. -1 is the combo value that HaLojaSelecionada reads as all stores,
            /// and -2 is the code of the pseudo-entry that CarregaLojas inserts at index 1 for
            /// synchronization information.
            /// </summary>
            public const int COD_INDEX_TODAS_AS_LOJAS = 0;
            public const int COD_TODAS_AS_LOJAS = -1;
            public const int COD_INFO_SINCRONIZACAO = -2;
        }

        /// <summary>
        /// Determina quais informações deve preencher no monitor, dependendo do estado corrente
        /// </summary>
        private enum EstadoDaLojasEnum
        {
            /// <summary>
            /// The values double as indices into imageList, where 5 to 8 are the green, red, yellow
            /// and grey shop images, so RefreshLojas casts a store's state straight to its tile
            /// image.
            /// </summary>
            atualizada = 5,
            falha = 6,
            desatualizada = 7,
            desconhecida = 8
        }

        #endregion

        #region CLASSES PRIVADAS

        /// <summary>
        /// One tile of the all-stores view, built by AnalisaLojas. Codigo is the store code,
        /// DescricaoParaIcone is the tile text in the form "code - state", and Loja is the store
        /// that ObtemLoja returns while this tile is selected.
        /// </summary>
        private class DadosLoja
        {
            public LojaTO Loja { get; set; }
            public EstadoDaLojasEnum Estado { get; set; }
            public int Codigo { get; set; }
            public string DescricaoParaIcone { get; set; }
            public string DescricaoTO { get; set; }

        }

        #endregion

        #region ATRIBUTOS PRIVADOS

        /// <summary>
        /// Reloaded by AtualizaConfiguracaoMonitor on every refresh tick and read for the sound
        /// file, the auto-open flag and whether store errors raise a warning; it stays null until a
        /// store can be resolved.
        /// </summary>
        private ConfiguracaoMonitorNegocio configuracaoMonitorNegocio;
        /// <summary>
        /// Rebuilt by CarregaContingencia every eleventh tick when not running as a global client;
        /// the tick skips RefreshMonitor while the server is in contingency.
        /// </summary>
        private ConfiguracaoContingencia _ConfiguracaoContingencia;
        private bool modoGlobal = false;
        /// <summary>
        /// Set by the exit menu and by VerificaSeDeveFecharMonitor. The store loops test it after
        /// each Application.DoEvents, so a close requested during those loops stops the remaining
        /// work.
        /// </summary>
        private bool pedidoFecharApp = false;
        private bool controleDeValidadeAtivo = false;
        private bool cargaRemotaTCPAtiva = false;
        private DateTime dataUltimoTesteDeVersao = DateTime.MinValue;
        //Utilizado para barrar o fechamento indevido do monitor
        private bool cancelarSaida = true;
        /// <summary>
        /// hintDefault is the window caption set by AjustesGlobal and is shown as the tray hint
        /// when no warning is active; tituloOficial is the caption that SetIcon restores on every
        /// call.
        /// </summary>
        private string hintDefault = string.Empty;
        private string tituloOficial = string.Empty;
        private List<LojaTO> lojasComProdVencido = new List<LojaTO>();
        /// <summary>
        /// The single sound player shared by every warning. Each warning checks TocandoSom before
        /// starting a sound, so a sound that is already playing is never replaced.
        /// </summary>
        private Alnolor.MGV7.Comuns.Utils.MP3Player TocadorSom;
        /// <summary>
        /// True while CarregaLojas rebinds cbLojas, so cbLojas_SelectedIndexChanged ignores the
        /// index changes that rebinding raises.
        /// </summary>
        private bool carregandoLojas = false;
        /// <summary>
        /// contadorCarregarCfg counts RefreshMonitor calls down to the next reload of feature flags
        /// and security policy; contadorRefreshLojas counts calls so the all-stores tiles are
        /// rebuilt only on every fifth call.
        /// </summary>
        private int contadorCarregarCfg = 0;
        private long contadorRefreshLojas = 0;
        /// <summary>
        /// Starts at MinValue, so on the first refresh tick the stores-file date normally differs
        /// and the store list is reloaded.
        /// </summary>
        private DateTime dataUltimaAlteracaoArqLojas = DateTime.MinValue;
        /// <summary>
        /// Starting at MinValue makes the first expiry check run on the first refresh after
        /// validity control is found active.
        /// </summary>
        private DateTime dtaUltimaVerificacaoValidade = DateTime.MinValue;
        private int intervaloEmMinutosValidade = 0;
        private string lastIcon = string.Empty;
        /// <summary>
        /// Text snapshots of the last scale list and store list drawn. A refresh redraws the list
        /// view only when its new snapshot differs, and each refresh path nulls the other path's
        /// snapshot so that switching views forces a redraw.
        /// </summary>
        private string hashCodeListaBalancas = string.Empty;
        private string hashCodeListaLojas = string.Empty;
        /// <summary>
        /// Records whether the window is hidden in the tray; together with isMinimized it lets
        /// ApresentaMonitor(object, EventArgs) show the window only when it is out of sight.
        /// </summary>
        private bool isHide = true;
        /// <summary>
        /// Passed by ref to MonitoraTodosOsServicos in RegistraAtividadeServicos; it is cleared by
        /// the exit menu and by VerificaSeDeveFecharMonitor.
        /// </summary>
        private bool monitorEmExecucao = true;
        /// <summary>
        /// Starts at 1 so that RefreshLog first runs on the fourth RefreshMonitor call and then on
        /// every third call; the trace is at the log step.
        /// </summary>
        private int contadorRefreshInformacoes = 1;
        /// <summary>
        /// Limits MudouSituacaoMonitoraSincronizacao to one query every 30 seconds; the Load
        /// handler starts it.
        /// </summary>
        private Stopwatch swVerificaSituacaoMonitoraSinc = new Stopwatch();
        /// <summary>
        /// Counts refresh ticks down to the next CarregaContingencia. Starting at 0 makes the first
        /// tick load the contingency object before the RefreshMonitor guard reads it.
        /// </summary>
        private int countLoadContingencia = 0;
        /// <summary>
        /// Marks that the current sound was started by VerificaProdutosVencidos, so that method
        /// stops only its own sound when no expiring product is found.
        /// </summary>
        private bool emitindoAvisoSonoroProdVencido = false;
        /// <summary>
        /// Throttles RegistraAtividadeServicos to once every 10 seconds.
        /// </summary>
        private Stopwatch swMonitoramentoRegistroServico = new Stopwatch();
        private bool isMinimized;
        /// <summary>
        /// The last result of ExibeNotificacoesDeSincronizacao that CarregaLojas used;
        /// MudouSituacaoMonitoraSincronizacao compares a fresh query with it to decide whether the
        /// combo must be rebuilt.
        /// </summary>
        private bool _exibeNotificacaoSincronizacao;
        /// <summary>
        /// Created lazily by RegistraAtividadeServicos for the store from ObtemGlobalOuLoja and
        /// then reused on later calls.
        /// </summary>
        private MonitorServicoNegocio monitorServicoNegocio = null;

        //Utilizado para zerar os avisos
        private List<int> listaTagsHint = new List<int>();

        /// <summary>
        /// Records which of the two icons tmPiscaIcone drew last, so each 500 ms tick draws the
        /// other one.
        /// </summary>
        private bool exibindoWarnIcon = false;

        #endregion

        public frPrincipalMonitor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Windows sends WM_QUERYENDSESSION (0x11) at logoff or shutdown. Clearing cancelarSaida
        /// before Close makes FormClosing run the full teardown instead of hiding the window.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_QUERYENDSESSION)
            {
                cancelarSaida = false;
                Close();
            }
            base.WndProc(ref m);
        }

        private const int WM_QUERYENDSESSION = 0x11;
        /// <summary>
        /// Keeps the tray hint within the 63 characters that NotifyIcon.Text accepts; CriaTextoHint
        /// cuts the text to this length.
        /// </summary>
        private const int MAX_CARAC_HINT = 63;

        #region EVENTOS DO FORMULÁRIO

        /// <summary>
        /// The order matters. The timers start only after CarregaLojas has filled the combo and
        /// AjustesGlobal has chosen the view, and the form is hidden at the end so the monitor
        /// starts with only the tray icon visible.
        /// </summary>
        private void frPrincipalMonitor_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The refresh timer is stopped while the form initialises, so a tick cannot query
            // stores before the combo is bound.
            tmRefreshInformacoes.Stop();
            // lastIcon starts empty, so this first call installs the normal icon and records the
            // name "ICON".
            SetIcon(MGV7Monitor.Properties.Resources.Icon, string.Empty, "ICON");

            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            TraducaoAlnolor.ObtemInstancia().TraduzDataGridView(dgvLog);

            miMonitorar.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(miMonitorar.Tag.ToString(), miMonitorar.Text);
            miSair.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(miSair.Tag.ToString(), miSair.Text);

            notifyIcon.Text = TraducaoAlnolor.ObtemInstancia().PegaTexto(CONSTANTES.TAG_CAPTION_LOJA.ToString(), string.Empty);

            LimpaDetalhesBalanca();

            // Passing false sets the selection but leaves the refresh to the first timer tick.
            CarregaLojas(false);

            AjustesGlobal();

            tmRefreshInformacoes.Start();
            tmPiscaIcone.Start();
            timerFecharMonitor.Start();

            ucServicosWindows.Inicializa();
            // Each handler is removed before it is added, so a repeated Load cannot attach it
            // twice.
            ucServicosWindows.onInterrompeNotificacaoProblema -= ucServicosWindows_onInterrompeNotificacaoProblema;
            ucServicosWindows.onInterrompeNotificacaoProblema += ucServicosWindows_onInterrompeNotificacaoProblema;
            ucServicosWindows.onIniciaNotificacaoProblema -= ucServicosWindows_onIniciaNotificacaoProblema;
            ucServicosWindows.onIniciaNotificacaoProblema += ucServicosWindows_onIniciaNotificacaoProblema;

            ucPedidoSincronizacao.Height = CONSTANTES.HEIGHT_PEDIDO_SINCRONIZACAO;
            // The synchronization controls start hidden and disabled;
            // HabilitaControlesSincronizacao shows them only when the synchronization pseudo-entry
            // is selected.
            ucPedidoSincronizacao.Enabled = ucPedidoSincronizacao.Visible = false;

            swVerificaSituacaoMonitoraSinc.Start();

            Hide();
        }

        private void ucServicosWindows_onIniciaNotificacaoProblema(object sender, EventArgs e)
        {
            // A service-problem notification starts the stopped-service warning;
            // IniciaAvisoServicoParado ignores repeats while that warning is running.
            IniciaAvisoServicoParado();
        }

        private void ucServicosWindows_onInterrompeNotificacaoProblema(object sender, EventArgs e)
        {
            // When the service problem ends, every warning is cleared: both blinking timers stop,
            // RemoveHintIcone(0) empties the whole hint list (including the expired-product
            // warning), and any playing sound stops.
            ParaAvisoLojaComProblema();

            ParaAvisoServicoParado();

            RemoveHintIcone(0);

            PararSom();
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Called on each refresh tick. The combo is rebuilt when the date from
        /// ConsultaDataArquivoLojas differs from the last date seen or when the synchronization
        /// setting changed. Clearing both snapshots makes the next refresh redraw the list view for
        /// the new list.
        /// </summary>
        private void VerificaSePrecisaRecarregarLojas()
        {
            DateTime dtaUltimaAlteracaoArqLojasAtual = DateTime.MinValue;
            using (ConfiguracaoSistemaNegocio configuracaoNegocio = new ConfiguracaoSistemaNegocio())
            {
                dtaUltimaAlteracaoArqLojasAtual = configuracaoNegocio.ConsultaDataArquivoLojas();
            }

            if (dtaUltimaAlteracaoArqLojasAtual.CompareTo(dataUltimaAlteracaoArqLojas) != 0 || MudouSituacaoMonitoraSincronizacao())
            {
                hashCodeListaBalancas = string.Empty;
                hashCodeListaLojas = string.Empty;

                dataUltimaAlteracaoArqLojas = dtaUltimaAlteracaoArqLojasAtual;

                // The configured stores are reloaded before CarregaLojas(true), which rebinds the
                // combo and then runs the selection handler at once.
                LojaNegocio.ObtemLojasConfiguradas();
                CarregaLojas(true);
            }
        }

        /// <summary>
        /// Indica se passou a exibir ou esconder a notificação de sincronização.
        /// </summary>
        private bool MudouSituacaoMonitoraSincronizacao()
        {
            bool houveMudanca = false;

            // Outside central mode this returns false. In central mode it queries only after more
            // than 30,000 ms since the last restart, and returns false in between, so a change is
            // noticed up to about 30 seconds late. The stopwatch restarts in finally, so a failing
            // query also waits another 30 seconds.
            if (InformacoesMGV.ModoCentral)
            {
                if (swVerificaSituacaoMonitoraSinc.ElapsedMilliseconds > 30000)
                {
                    swVerificaSituacaoMonitoraSinc.Stop();

                    try
                    {
                        houveMudanca = _exibeNotificacaoSincronizacao != MonitorServicoNegocio.ExibeNotificacoesDeSincronizacao(InformacoesMGV.LojaCentral.CodigoInt);
                    }
                    finally
                    {
                        swVerificaSituacaoMonitoraSinc.Restart();
                    }
                }
            }

            return (houveMudanca);
        }

        private void RefreshImportacao()
        {
            // Restarts import monitoring only when the resolved store differs from the store that
            // ucImportacao already watches; a null store leaves the control as it is.
            LojaTO loja = ObtemLoja();
            if (loja != null && ucImportacao.LojaSelecionada != loja.Codigo)
            {
                ucImportacao.IniciaMonitoramento(loja.Codigo);
            }
        }

        private void IniciaAvisoServicoParado()
        {
            // Acts only on the transition into the warning. While tmAvisoServicosParados is
            // enabled, repeated notifications neither log again nor restart the sound. A sound
            // failure is logged and the visual warning stays on.
            if (tmAvisoServicosParados.Enabled == false)
            {
                tmAvisoServicosParados.Start();
                IniciaIconePiscando(CONSTANTES.TAG_SERVICOS_PARADOS);

                LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_SERVICOS_PARADOS_LOG), CategoriaLogAplicacao.ERRO_SISTEMA, true, true);

                if (TocarAlertaSonoro() && TocandoSom() == false)
                {
                    try
                    {
                        TocadorSom = Funcoes.TocarSom(configuracaoMonitorNegocio.Entidade.ArquivoSom);
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(e.Message, CategoriaLogAplicacao.ERRO_APLICACAO, true, true);
                    }
                }
            }
        }

        private bool TocarAlertaSonoro()
        {
            // False when the configuration has not been loaded yet, when sound is turned off, or
            // when the configured file does not exist.
            return (configuracaoMonitorNegocio != null && configuracaoMonitorNegocio.Entidade.TocarSom && File.Exists(configuracaoMonitorNegocio.Entidade.ArquivoSom));
        }

        private void ParaAvisoServicoParado()
        {
            // Undoes IniciaAvisoServicoParado only if its timer is running: the hint tag is
            // removed, the label is reset to white, and the shared sound is stopped whichever
            // warning started it.
            if (tmAvisoServicosParados.Enabled)
            {
                tmAvisoServicosParados.Stop();
                RemoveHintIcone(CONSTANTES.TAG_SERVICOS_PARADOS);
                ucServicosWindows.SetLabelColor(Color.White);
                PararSom();
            }
        }

        private void tmAvisoServicosParados_Tick(object sender, EventArgs e)
        {
            // Toggles the services label between white and red on each 500 ms tick;
            // ParaAvisoServicoParado sets it back to white when the warning ends.
            if (ucServicosWindows.GetLabelColor() == Color.White)
            {
                ucServicosWindows.SetLabelColor(Color.Red);
            }
            else
            {
                ucServicosWindows.SetLabelColor(Color.White);
            }
        }

        private void CarregaContingencia()
        {
            // Creates a new ConfiguracaoContingencia on each call; the refresh tick calls this
            // every eleventh tick and then forces a garbage collection.
            _ConfiguracaoContingencia = new ConfiguracaoContingencia();
        }

        /// <summary>
        /// Rebinds cbLojas. In central mode the central store is renamed from a translation tag and
        /// inserted at index 0 as the all-stores entry. When synchronization notifications are on,
        /// a pseudo-entry with code -2 goes at index 1, so stores A and B give [central, sync, A,
        /// B].
        /// </summary>
        private void CarregaLojas(bool executaSelecaoCombo)
        {
            // The timer is paused only if it was running and is restarted in finally only in that
            // case, so a caller that had already stopped it keeps it stopped.
            bool tmRefreshInformacoesAtiva = false;
            if (tmRefreshInformacoes.Enabled)
            {
                tmRefreshInformacoesAtiva = true;
                tmRefreshInformacoes.Stop();
            }

            try
            {
                carregandoLojas = true;

                // The previous value is saved before rebinding; it is null on the first load, and
                // the else branch below then selects index 0.
                object lojaSelecionada = cbLojas.SelectedValue;
                List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(true);

                if (InformacoesMGV.ModoCentral)
                {
                    LojaTO lojaGlobal = InformacoesMGV.LojaCentral;
                    lojaGlobal.Nome = TraducaoAlnolor.TraduzTagCache(120026);
                    lojas.Insert(CONSTANTES.COD_INDEX_TODAS_AS_LOJAS, lojaGlobal);

                    if (MonitorServicoNegocio.ExibeNotificacoesDeSincronizacao(InformacoesMGV.LojaCentral.CodigoInt))
                    {
                        // Stored here so MudouSituacaoMonitoraSincronizacao compares later queries
                        // against what the combo currently shows.
                        _exibeNotificacaoSincronizacao = true;
                        LojaTO lojaInfoSincronizacao = new LojaTO()
                        {
                            Codigo = CONSTANTES.COD_INFO_SINCRONIZACAO.ToString(),
                            Nome = TraducaoAlnolor.TraduzTagCache(120069)
                        };
                        lojas.Insert(1, lojaInfoSincronizacao);
                    }
                    else
                    {
                        _exibeNotificacaoSincronizacao = false;
                    }
                }

                // DisplayMember and ValueMember make the combo show DescricaoTO and return Codigo
                // as SelectedValue, which HaLojaSelecionada converts to an int.
                cbLojas.DataSource = lojas;
                cbLojas.DisplayMember = "DescricaoTO";
                cbLojas.ValueMember = "Codigo";

                //se a loja selecionada existir na nova lista define ela novamente
                if (lojaSelecionada != null)
                {
                    try
                    {
                        // Restores the previous store by its code. If that code is no longer in
                        // the list, SelectedValue reads null and the first entry is chosen, and
                        // any exception from the assignment also falls back to index 0.
                        cbLojas.SelectedValue = lojaSelecionada;

                        if (cbLojas.SelectedValue == null && cbLojas.Items.Count > 0)
                        {
                            cbLojas.SelectedIndex = 0;
                        }

                    }
                    catch
                    {
                        if (cbLojas.Items.Count > 0)
                        {
                            cbLojas.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    cbLojas.SelectedIndex = 0;
                }

                // The flag is cleared before ExecutaSelecaoComboLojas, so the explicit call below
                // is the only refresh that this reload triggers.
                carregandoLojas = false;

                if (executaSelecaoCombo)
                {
                    ExecutaSelecaoComboLojas();
                }
            }
            finally
            {
                if (tmRefreshInformacoesAtiva)
                {
                    tmRefreshInformacoes.Start();
                }
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon silences any warning sound before showing the window.
            PararSom();
            ApresentaMonitor();

        }

        private void DisposeObject(IDisposable obj)
        {
            if (obj != null)
            {
                obj.Dispose();
                obj = null;
            }
        }

        private void SetIcon(Icon icon, string textoHint, string iconName)
        {
            // The icon object is replaced, and the old one disposed, only when iconName differs
            // from lastIcon. The hint and balloon text are set on every call and the caption is
            // reset to tituloOficial.
            if (!this.lastIcon.Equals(iconName))
            {
                DisposeObject(notifyIcon.Icon);
                notifyIcon.Icon = icon;
                this.lastIcon = iconName;
            }

            this.notifyIcon.Text = textoHint;
            this.notifyIcon.BalloonTipText = textoHint;

            this.Text = this.tituloOficial;
        }

        #region LÓGICA PARTICULAR DO GLOBAL

        /// <summary>
        /// Realizar ajustes para o Global
        /// </summary>
        private void AjustesGlobal()
        {
            // Central mode is read once here. The caption is chosen from central mode and language
            // and then kept in tituloOficial and hintDefault.
            modoGlobal = InformacoesMGV.ModoCentral;

            if (modoGlobal)
            {
                //Legenda do form
                if (Funcoes.IdiomaConfiguradoEmBr())
                {
                    this.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CAPTION_GLOBAL);
                }
                else
                {
                    this.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CAPTION_GLOBAL_EXP);
                }
            }
            else
            {
                //Legenda do form
                if (Funcoes.IdiomaConfiguradoEmBr())
                {
                    this.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CAPTION_LOJA);
                }
                else
                {
                    this.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CAPTION_LOJA_EXP);
                }
            }

            tituloOficial = Text;

            lblMonitorMgv6.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_LABEL);
            // The heading font is set to 24 first and, in central mode, reduced to 17.
            lblMonitorMgv6.Font = Funcoes.ChangeFontSize(lblMonitorMgv6.Font, 24);

            //Label
            if (modoGlobal)
            {
                //reduz a fonte para acomodar melhor
                lblMonitorMgv6.Font = Funcoes.ChangeFontSize(lblMonitorMgv6.Font, 17);

                lblLojaNome.Visible = false;
                cbLojas.Visible = true;
            }
            else
            {
                // Outside central mode the combo holds only store entries, so index 0 is the local
                // store. Its text moves to lblLojaNome and the combo is hidden, which requires at
                // least one item in the combo.
                cbLojas.SelectedIndex = 0;

                lblLojaNome.Text = cbLojas.Text;
                lblLojaNome.Visible = true;
                cbLojas.Visible = false;
            }

            hintDefault = Text;
        }

        #endregion

        #endregion

        #region Ações do Monitor

        private void miMonitorar_Click(object sender, EventArgs e)
        {
            ApresentaMonitor();
        }

        private void ApresentaMonitor()
        {
            try
            {
                // Maximizes and shows the window and clears both hidden flags; a failure is
                // logged, and BringToFront still runs in finally.
                WindowState = FormWindowState.Maximized;
                isHide = false;
                isMinimized = false;

                Show();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_APLICACAO, ex, GetType().ToString(),
                                            MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            finally
            {
                BringToFront();
            }
        }

        private void ApresentaMonitor(object sender, EventArgs e)
        {
            // Handles the start events of the import and transmission controls: the window opens
            // only when it is hidden or minimized and the monitor configuration enables auto-open.
            if (isHide || this.isMinimized)
            {
                if (this.configuracaoMonitorNegocio.Entidade.AbrirMonitor)
                {
                    ApresentaMonitor();
                }
            }
        }

        private void miSair_Click(object sender, EventArgs e)
        {
            // Clearing cancelarSaida makes FormClosing close instead of hide. pedidoFecharApp
            // stops the store loops, and monitorEmExecucao is the flag passed to service
            // monitoring.
            cancelarSaida = false;
            pedidoFecharApp = true;
            monitorEmExecucao = false;
            Close();
        }

        #endregion

        private void frPrincipalMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With cancelarSaida true, its default, closing only hides the window. Otherwise every
            // timer stops and each embedded control is shut down before the sound stops.
            e.Cancel = cancelarSaida;

            if (e.Cancel)
            {
                Hide();
                isHide = true;
            }
            else
            {
                tmAvisoServicosParados.Stop();
                tmAvisoLojaComFalha.Stop();
                tmPiscaIcone.Stop();
                tmAvisoLojaComFalha.Stop();
                tmRefreshInformacoes.Stop();
                timerFecharMonitor.Stop();

                ucServicosWindows.Finaliza();
                ucEstadoTransmissao.Encerra();
                ucImportacao.EncerraMonitoramento();
                ucPedidoSincronizacao.Encerra();
                ucPedidoSincronizacaoStatus1.Encerra();

                PararSom();
            }
        }

        /// <summary>
        /// Atualização interna do Monitor.
        /// Consulta o banco de dados e verifica novas informações.
        /// Este método é sempre executado pelo timer, e não pelo eventos da thread principal.
        /// </summary>
        private void RefreshMonitor()
        {
            // Called from the refresh tick, from store-combo changes and from tile selection in
            // the all-stores view. The timer is paused only if it is running; during the tick it
            // is already stopped, and the tick's own finally restarts it.
            bool tmRefreshInformacoesAtiva = false;
            if (tmRefreshInformacoes.Enabled)
            {
                tmRefreshInformacoesAtiva = true;
                tmRefreshInformacoes.Stop();
            }

            try
            {
                // Reloads when the counter is at or below 0 and resets it to 5; it is then
                // decremented on every call. Trace: 0 reloads and becomes 4, then 3, 2, 1, 0, so
                // the reload comes on every fifth call. If the connection fails, the flags keep
                // their old values.
                if (contadorCarregarCfg <= 0)
                {
                    contadorCarregarCfg = 5;

                    LojaTO loja = ObtemLoja();

                    using (FuncionalidadesSistemaNegocio funcionalidadeSistema = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        if (funcionalidadeSistema.ValidaConexao(false))
                        {
                            // Validity control and remote TCP load steer later steps of this
                            // method. EncontraTempoVerifProdVencido also leaves each store's
                            // validity settings in its Tag for VerificaProdutosVencidos.
                            this.controleDeValidadeAtivo = funcionalidadeSistema.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.CONTROLE_DE_VALIDADE);

                            using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                            {
                                politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();

                                cargaRemotaTCPAtiva = politicaSegurancaNegocio.FPoliticaSegurancaTO.AtivaCargaRemotaTCP;
                            }

                            if (controleDeValidadeAtivo)
                            {
                                // Only a result at or below 0 is replaced by 5 minutes;
                                // int.MaxValue, returned when no store could be read, is kept.
                                this.intervaloEmMinutosValidade = this.EncontraTempoVerifProdVencido();
                                if (this.intervaloEmMinutosValidade <= 0)
                                {
                                    //Valor default caso não encontre
                                    this.intervaloEmMinutosValidade = 5;
                                }
                            }

                            // Habilitar sair do monitor
                            bool habilitaSairMonitor = funcionalidadeSistema.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.SAIR_DO_MONITOR);
                            // The exit menu item follows the SAIR_DO_MONITOR feature on each
                            // reload.
                            miSair.Enabled = habilitaSairMonitor;
                        }
                    }
                }

                contadorCarregarCfg--;

                //Verifica se é hora de VERIFICAR validade dos produtos
                if (this.controleDeValidadeAtivo)
                {
                    // Expiry is checked once at least intervaloEmMinutosValidade minutes have
                    // passed since the last check; with an interval of 5, a check at minute 0 is
                    // followed by one at minute 5 or later.
                    TimeSpan t = DateTime.Now.Subtract(this.dtaUltimaVerificacaoValidade);
                    if (t.TotalMinutes >= intervaloEmMinutosValidade)
                    {
                        this.dtaUltimaVerificacaoValidade = System.DateTime.Now;
                        this.VerificaProdutosVencidos();
                    }
                }
                else
                {
                    // With validity control off, any expired-product warning left in the hint list
                    // is dropped.
                    RemoveHintIcone(CONSTANTES.TAG_PROD_VENC);
                }

                // Verifica se há uma loja válida selecionada.
                if (!HaLojaSelecionada())
                {
                    // Se o modo Global esta ativo
                    if (cbLojas.SelectedIndex == CONSTANTES.COD_INDEX_TODAS_AS_LOJAS)
                    {
                        // Atualiza os dados das lojas.
                        RefreshLojas();
                        // On the all-stores entry the tiles show stores, so the synchronization
                        // controls stay hidden; the synchronization pseudo-entry is the only other
                        // entry that reaches this branch.
                        HabilitaControlesSincronizacao(false);
                    }
                    else
                    {
                        // Informações de sincronização selecionadas
                        HabilitaControlesSincronizacao(true);
                    }

                    // Ajusta o título das balanças
                    lblEstadoLojas_E_Balancas.Text = TraducaoAlnolor.TraduzTagCache(120028);
                }
                else
                {
                    // With a real store selected, the list view shows that store's scales and the
                    // synchronization controls are hidden.
                    HabilitaControlesSincronizacao(false);

                    // Ajusta o título das balanças
                    lblEstadoLojas_E_Balancas.Text = TraducaoAlnolor.TraduzTagCache(120009);

                    // Atualiza os dados das balanças da loja selecionada.
                    RefreshBalancas();

                    // Error Loja
                    if (configuracaoMonitorNegocio.Entidade.Ativo && configuracaoMonitorNegocio.Entidade.ExibirErroLoja)
                    {
                        // AnalisaLojas is called only for its side effect of starting or stopping
                        // the failing-store warning; its list and hash are discarded here.
                        List<DadosLoja> ListaDadosLoja;
                        StringBuilder hashCode;

                        AnalisaLojas(out ListaDadosLoja, out hashCode);
                    }
                }

                // These three steps run for every selection, and each one resolves its store
                // through ObtemLoja.
                RefreshCargaRemotaTCP(cargaRemotaTCPAtiva);

                RefreshEstadoDaTransmissao();

                RefreshImportacao();

                // Log
                if (contadorRefreshInformacoes % 4 == 0)
                {
                    // The counter is tested before it is incremented. Starting from 1, calls see
                    // 1, 2, 3 and then 4, which loads the log and resets to 1 before the increment
                    // makes it 2. The log therefore loads on call 4 and then on calls 7, 10 and so
                    // on.
                    RefreshLog();
                    contadorRefreshInformacoes = 1;
                }

                contadorRefreshInformacoes++;

                // Lançar teste de versão no Global
                if (InformacoesMGV.LojaCentral != null && InformacoesMGV.ModoCentral)
                {
                    // Runs at most once an hour, in central mode only, and only when the central
                    // store's connection validates; a non-empty result is logged as a system
                    // error.
                    if (System.DateTime.Now.Subtract(this.dataUltimoTesteDeVersao).TotalMinutes > 60
                        && Validador.ValidaConexao(false, InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
                    {
                        this.dataUltimoTesteDeVersao = System.DateTime.Now;
                        string retorno = Funcoes.DetectaVersaoBancoDiferenteDaApp();

                        if (retorno != string.Empty)
                        {
                            LoggerApp.GeraLog(retorno.ToString(), CategoriaLogAplicacao.ERRO_SISTEMA, true, true);
                        }
                    }
                }
            }
            finally
            {
                if (tmRefreshInformacoesAtiva)
                {
                    tmRefreshInformacoes.Start();
                }
            }
        }

        private void RefreshCargaRemotaTCP(bool cargaRemotaTCPAtiva)
        {
            bool haLojaSelecionada = HaLojaSelecionada();

            // The TCP log and its title are visible only when a real store is selected and remote
            // TCP load is active. The log control is stopped and restarted, with a 100 ms pause
            // between, only when the store code changes, so the same store keeps its running
            // control.
            ucLogCargaRemotaTCP.Visible = haLojaSelecionada && cargaRemotaTCPAtiva;
            pCargaRemotaTCP.Visible = haLojaSelecionada && cargaRemotaTCPAtiva;

            if (cargaRemotaTCPAtiva)
            {
                LojaTO loja = ObtemLoja();

                if (loja != null)
                {
                    if (ucLogCargaRemotaTCP.Loja != loja.CodigoInt)
                    {
                        ucLogCargaRemotaTCP.Para();

                        Thread.Sleep(100);

                        ucLogCargaRemotaTCP.Loja = loja.CodigoInt;
                        ucLogCargaRemotaTCP.Inicia();
                    }
                }
                else
                {
                    ucLogCargaRemotaTCP.Para();
                }
            }
            else
            {
                ucLogCargaRemotaTCP.Para();
            }
        }


        private void HabilitaControlesSincronizacao(bool habilita)
        {
            // Swaps the right panel between the list view and the two synchronization controls, so
            // they are never visible at the same time.
            pnlTituloListView.Visible = listViewBalancas.Visible = !habilita;

            ucPedidoSincronizacaoStatus1.Enabled = ucPedidoSincronizacaoStatus1.Visible = habilita;
            ucPedidoSincronizacao.Enabled = ucPedidoSincronizacao.Visible = habilita;
        }

        private void RefreshEstadoDaTransmissao()
        {
            // On every refresh ucEstadoTransmissao is shut down and reinitialised for the resolved
            // store; when no store resolves, it is only shut down.
            LojaTO loja = ObtemLoja();
            if (loja != null)
            {
                ucEstadoTransmissao.Encerra();
                ucEstadoTransmissao.UnidadeNegocio = loja.CodigoInt;
                ucEstadoTransmissao.Inicializa();
            }
            else
            {
                ucEstadoTransmissao.Encerra();
            }
        }

        /// <summary>
        /// Refresh da lista de lojas.
        /// Só faz o ajuste dos dados caso tenha alguma mudanca na hashcode.
        /// Só seleciona a ultima balança selecionada antes do refresh.
        /// </summary>
        private void RefreshLojas()
        {
            // The counter is incremented first, so only calls 5, 10, 15 and so on do the work.
            contadorRefreshLojas++;

            if (contadorRefreshLojas % 5 != 0)
            {
                return;
            }

            // Nulling the scale snapshot makes RefreshBalancas redraw when a store is selected
            // again.
            hashCodeListaBalancas = null;

            string lojaSelecionada = string.Empty;
            // The selected tile's store code is remembered, so the same tile can be selected again
            // after the redraw.
            if (listViewBalancas.SelectedItems.Count > 0 && listViewBalancas.SelectedItems[0].Tag != null && listViewBalancas.SelectedItems[0].Tag is DadosLoja)
            {
                lojaSelecionada = (listViewBalancas.SelectedItems[0].Tag as DadosLoja).Codigo.ToString();
            }


            List<DadosLoja> ListaDadosLoja;
            StringBuilder hashCode;
            AnalisaLojas(out ListaDadosLoja, out hashCode);

            bool houveMudancaHash = false;
            // The tiles are redrawn only when the snapshot differs, ignoring surrounding
            // whitespace; a null snapshot counts as empty.
            if (!(hashCodeListaLojas ?? string.Empty).Trim().Equals(hashCode.ToString().Trim()))
            {
                houveMudancaHash = true;
                hashCodeListaLojas = hashCode.ToString();
            }

            if (houveMudancaHash)
            {
                listViewBalancas.Items.Clear();

                listViewBalancas.ShowItemToolTips = true;

                foreach (DadosLoja loja in ListaDadosLoja)
                {
                    // Estado becomes the image index, and the DadosLoja goes into Tag so ObtemLoja
                    // and the reselection can read it back.
                    listViewBalancas.Items.Add(loja.DescricaoParaIcone, (int)loja.Estado);
                    listViewBalancas.Items[listViewBalancas.Items.Count - 1].Tag = loja;
                    listViewBalancas.Items[listViewBalancas.Items.Count - 1].ToolTipText = loja.Loja.Nome;

                    if (loja.Codigo.ToString().Equals(lojaSelecionada))
                    {
                        listViewBalancas.Items[listViewBalancas.Items.Count - 1].Selected = true;
                    }
                }

                // If the remembered store is gone, the first tile is selected.
                if (listViewBalancas.SelectedItems.Count == 0 && listViewBalancas.Items.Count > 0)
                {
                    listViewBalancas.Items[0].Selected = true;
                }

            }

        }

        /// <summary>
        /// Builds one DadosLoja, in list order, for each store that passes the connection check,
        /// together with a text hash made of "code - state" lines. A store whose connection fails
        /// is skipped completely, so it appears neither as a tile nor in the hash. Afterwards the
        /// failing-store warning starts or stops.
        /// </summary>
        private void AnalisaLojas(out List<DadosLoja> ListaDadosLoja, out StringBuilder hashCode)
        {
            ListaDadosLoja = new List<DadosLoja>();

            List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas(true);

            bool exibeSincronizacao = false;
            // The synchronization setting is read once for all stores.
            if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaCentral != null)
            {
                exibeSincronizacao = MonitorServicoNegocio.ExibeNotificacoesDeSincronizacao(InformacoesMGV.LojaCentral.CodigoInt);
            }

            hashCode = new StringBuilder();

            bool existemErros = false;
            int contadorLoop = 0;
            foreach (LojaTO loja in lojas)
            {
                // On every third store (iterations 0, 3, 6 and so on) Application.DoEvents lets
                // the UI and timers run; a close request raised meanwhile sets pedidoFecharApp and
                // the loop breaks.
                if (contadorLoop++ % 3 == 0) Application.DoEvents();
                if (pedidoFecharApp)
                {
                    //Tentou fechar o monitor
                    break;
                }

                DadosLoja dados = new DadosLoja();
                dados.Codigo = loja.CodigoInt;
                dados.DescricaoTO = loja.Nome;
                dados.Loja = loja;

                EstadoDaLojasEnum estadoLojas = EstadoDaLojasEnum.desconhecida;
                int traducoes;
                string nomeEstadoTraduzido;

                using (BalancaNegocio negocio = new BalancaNegocio(loja.CodigoInt))
                {
                    try
                    {
                        if (negocio.ValidaConexao(false))

                        {
                            // The connection is opened once and TrabalharDesconectado is cleared
                            // for the query; the finally below restores it and closes the
                            // connection, also on the continue path.
                            negocio.AbreConexao();

                            negocio.TrabalharDesconectado = false;
                            List<AbstractTO> lista = negocio.SelecionaTOs(false);

                            List<int> lstBalancas = new List<int>();
                            bool existePelomenosUmaBalancaNaLojaDesatualizada = false;
                            bool existePelomenosUmaBalancaNaLojaAtualizada = false;
                            bool alertaFalhaPrioritario = false;

                            foreach (BalancaTO balanca in lista)
                            {
                                lstBalancas.Add(Convert.ToInt32(balanca.Codigo));

                                // The loop stops at the first failing scale, because a failure
                                // outranks every other state. Otherwise any outdated scale makes
                                // the store outdated. A store counts as updated only when neither
                                // is found and at least one scale is updated.
                                if (balanca.EstadoUltimaCom == EstadoBalancaControleEnum.FALHA_ENVIO_DADOS)
                                {
                                    alertaFalhaPrioritario = true;
                                    break;
                                }
                                else if (balanca.EstadoUltimaCom == EstadoBalancaControleEnum.DESATUALIZADA)
                                {
                                    existePelomenosUmaBalancaNaLojaDesatualizada = true;
                                }
                                else if (balanca.EstadoUltimaCom == EstadoBalancaControleEnum.ATUALIZADA)
                                {
                                    existePelomenosUmaBalancaNaLojaAtualizada = true;
                                }
                            }

                            if (alertaFalhaPrioritario)
                            {
                                estadoLojas = EstadoDaLojasEnum.falha;
                                // traducoes receives the translation tag attached to the chosen
                                // scale state; every branch assigns it, which the translation
                                // further down requires.
                                traducoes = EstadoBalancaControleEnum.FALHA_ENVIO_DADOS.RecuperaTraducaoTagAttribute().Value;
                            }
                            else if (existePelomenosUmaBalancaNaLojaDesatualizada)
                            {
                                estadoLojas = EstadoDaLojasEnum.desatualizada;
                                traducoes = EstadoBalancaControleEnum.DESATUALIZADA.RecuperaTraducaoTagAttribute().Value;
                            }
                            else if (existePelomenosUmaBalancaNaLojaAtualizada)
                            {
                                estadoLojas = EstadoDaLojasEnum.atualizada;
                                traducoes = EstadoBalancaControleEnum.ATUALIZADA.RecuperaTraducaoTagAttribute().Value;
                            }
                            else
                            {
                                estadoLojas = EstadoDaLojasEnum.desconhecida;
                                traducoes = EstadoBalancaControleEnum.DESCONHECIDO.RecuperaTraducaoTagAttribute().Value;
                            }

                            // Only failing or outdated scales count as errors for the warning; a
                            // store in the unknown state does not.
                            if (alertaFalhaPrioritario || existePelomenosUmaBalancaNaLojaDesatualizada)
                            {
                                existemErros = true;
                            }
                        }
                        else
                        {
                            // continue still runs the finally below, so the connection is
                            // finalized before the next store.
                            continue;
                        }
                    }
                    finally
                    {
                        negocio.TrabalharDesconectado = true;
                        negocio.FinalizaConexao();
                    }
                }

                // An updated store is downgraded to outdated when synchronization notifications
                // are on and its last synchronization failed. This comes after existemErros was
                // set, so it changes the tile but not the warning.
                if (estadoLojas == EstadoDaLojasEnum.atualizada && exibeSincronizacao &&
                    MonitorServicoNegocio.HouveFalhaNaUltimaSincronizacao(InformacoesMGV.LojaCentral.CodigoInt, dados.Codigo))
                {
                    estadoLojas = EstadoDaLojasEnum.desatualizada;
                    traducoes = EstadoBalancaControleEnum.DESATUALIZADA.RecuperaTraducaoTagAttribute().Value;
                }


                nomeEstadoTraduzido = nomeEstadoTraduzido = TraducaoAlnolor.TraduzTagCache(traducoes);

                // For store 12 found outdated, both the tile text and the hash line read "12 - "
                // followed by the translated outdated state.
                string descricao = string.Format("{0} - {1}", loja.CodigoInt, nomeEstadoTraduzido);

                dados.Estado = estadoLojas;
                dados.DescricaoParaIcone = descricao;

                ListaDadosLoja.Add(dados);

                hashCode.AppendLine(descricao);
            }

            if (existemErros)
            {
                // With errors, the warning starts only if the configuration is active and shows
                // store errors; without errors, any running warning stops.
                if (configuracaoMonitorNegocio.Entidade.Ativo && configuracaoMonitorNegocio.Entidade.ExibirErroLoja)
                {
                    IniciaAvisoLojaComProblema();
                }
            }
            else
            {
                ParaAvisoLojaComProblema();
            }
        }

        private void IniciaAvisoLojaComProblema()
        {
            // Acts only on the transition into the warning: it logs once and plays the configured
            // sound only when nothing else is playing.
            if (tmAvisoLojaComFalha.Enabled == false)
            {
                tmAvisoLojaComFalha.Start();
                IniciaIconePiscando(CONSTANTES.TAG_LOJA_COM_PROBLEMA);

                LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_LOJA_COM_PROBLEMA_LOG), CategoriaLogAplicacao.ERRO_SISTEMA, true, true);

                if (TocarAlertaSonoro() && TocandoSom() == false)
                {
                    try
                    {
                        TocadorSom = Funcoes.TocarSom(configuracaoMonitorNegocio.Entidade.ArquivoSom);
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(e.Message, CategoriaLogAplicacao.ERRO_APLICACAO, true, true);
                    }
                }
            }
        }

        private void ParaAvisoLojaComProblema()
        {
            // Stops the blinking, removes the hint tag and resets the title colour; PararSom stops
            // the shared sound whichever warning started it.
            if (tmAvisoLojaComFalha.Enabled)
            {
                tmAvisoLojaComFalha.Stop();
                RemoveHintIcone(CONSTANTES.TAG_LOJA_COM_PROBLEMA);
                lblEstadoLojas_E_Balancas.ForeColor = Color.White;
                PararSom();
            }
        }

        private void tmAvisoLojaComFalha_Tick(object sender, EventArgs e)
        {
            // Alternates the list title between white and red every 500 ms while stores have
            // problems.
            if (lblEstadoLojas_E_Balancas.ForeColor == Color.White)
            {
                lblEstadoLojas_E_Balancas.ForeColor = Color.Red;
            }
            else
            {
                lblEstadoLojas_E_Balancas.ForeColor = Color.White;
            }
        }

        private void RefreshBalancas()
        {

            // Nulling the store snapshot forces RefreshLojas to redraw when the all-stores view
            // returns.
            hashCodeListaLojas = null;
            string balancaSelecionada = string.Empty;
            if (listViewBalancas.SelectedItems.Count > 0)
            {
                // Items start with the two-digit scale code, so the first two characters identify
                // the selection; code 7 shows as "07 - ...".
                balancaSelecionada = listViewBalancas.SelectedItems[0].Text.Substring(0, 2);
            }

            // Pega a loja selecionada
            LojaTO loja = ObtemLoja();

            if (loja != null)
            {
                using (BalancaNegocio negocio = new BalancaNegocio(loja.CodigoInt))
                {
                    try
                    {
                        //Refaz a conexão caso tenha perdido
                        if (negocio.ValidaConexao(false) == false)
                        {
                            // Without a connection the list and the details are cleared, and the
                            // finally still finalizes the connection.
                            listViewBalancas.Items.Clear();
                            LimpaDetalhesBalanca();
                            return;
                        }

                        negocio.AbreConexao();

                        negocio.TrabalharDesconectado = false;

                        //Pega a lista de balanças da loja corrente
                        List<AbstractTO> balancas = negocio.SelecionaTOs(false);

                        // An empty scale list clears the details, and the snapshot then holds only
                        // the store code.
                        if (balancas.Count == 0)
                        {
                            LimpaDetalhesBalanca();
                        }

                        bool houveMudancaHash = false;
                        // The snapshot starts with the store code, so changing store always
                        // redraws the list. It then adds the code, state and last gateway contact
                        // of each scale, so a change in any of them also redraws.
                        StringBuilder hashCode = new StringBuilder(loja.Codigo + "|");
                        foreach (BalancaTO balanca in balancas)
                        {
                            hashCode.AppendLine(string.Format("{0}|{1}|{2}", balanca.Codigo, balanca.EstadoUltimaCom, Metodos.NullAsString(balanca.DataUltimaComunicacaoGW)));
                        }

                        if (!hashCode.ToString().Equals(hashCodeListaBalancas))
                        {
                            houveMudancaHash = true;
                            hashCodeListaBalancas = hashCode.ToString();
                        }

                        if (houveMudancaHash)
                        {
                            listViewBalancas.Items.Clear();

                            //Adiciona todas as balanças no monitor, e setam a imagem para cada qual
                            foreach (BalancaTO balanca in balancas)
                            {
                                string itemDoMenu = string.Format("{0:00}", Convert.ToInt32(balanca.Codigo));

                                bool selecionado = itemDoMenu == balancaSelecionada;

                                int? traducaoTags = balanca.EstadoUltimaCom.RecuperaTraducaoTagAttribute();

                                string nomeTraduzido = balanca.EstadoUltimaCom.ToString();
                                if (traducaoTags != null)
                                {
                                    nomeTraduzido = TraducaoAlnolor.TraduzTagCache(traducaoTags.Value);
                                }

                                itemDoMenu = itemDoMenu + " - " + nomeTraduzido;

                                // The scale state is cast directly to an image index in imageList.
                                listViewBalancas.Items.Add(itemDoMenu, (int)balanca.EstadoUltimaCom);
                                listViewBalancas.Items[listViewBalancas.Items.Count - 1].Selected = selecionado;
                            }

                            // Details load over the same open connection. Selecting an item here
                            // or in the fallback below also raises
                            // listViewBalancas_SelectedIndexChanged, which loads the details for
                            // that item.
                            CarregaDetalhesBalancaSelecionada(negocio.Conexao);

                            if (listViewBalancas.SelectedItems.Count == 0 && listViewBalancas.Items.Count > 0)
                            {
                                listViewBalancas.Items[0].Selected = true;
                            }
                        }
                    }
                    finally
                    {
                        negocio.TrabalharDesconectado = true;
                        negocio.FinalizaConexao();
                    }
                }
            }
            else
            {
                listViewBalancas.Items.Clear();

                LimpaDetalhesBalanca();
            }
        }

        /// <summary>
        /// Se loja central, mas registro da loja específica, retorna informações da loja do registro.
        /// </summary>
        /// <returns></returns>
        private LojaTO ObtemGlobalOuLoja()
        {
            // In central mode this is always the central store, whatever the combo shows;
            // otherwise it is the store from ObtemLoja. It is used for configuration, service
            // monitoring and the log.
            LojaTO loja;
            if (InformacoesMGV.ModoCentral)
            {
                loja = InformacoesMGV.LojaCentral;
            }
            else
            {
                loja = ObtemLoja();
            }

            return loja;
        }

        private LojaTO ObtemLoja()
        {
            // Central mode needs more than one combo item. On the all-stores entry it returns the
            // store of the selected tile, or else the first real store, skipping the
            // synchronization entry; any other entry returns itself, or the next entry if it is
            // the synchronization entry. With [central, sync, A, B], index 0 with no tile gives A,
            // index 1 gives A and index 3 gives B.
            LojaTO loja = null;
            if (InformacoesMGV.ModoCentral)
            {
                if (cbLojas.Items.Count > 1)
                {
                    if (cbLojas.SelectedIndex == CONSTANTES.COD_INDEX_TODAS_AS_LOJAS)
                    {
                        if (listViewBalancas.SelectedItems.Count == 1 && listViewBalancas.SelectedItems[0].Tag is DadosLoja)
                        {
                            loja = (listViewBalancas.SelectedItems[0].Tag as DadosLoja).Loja;
                        }
                        else
                        {
                            int selectedIndex = 1;
                            if ((cbLojas.Items[selectedIndex] as LojaTO).CodigoInt == CONSTANTES.COD_INFO_SINCRONIZACAO)
                            {
                                selectedIndex++;
                            }

                            loja = cbLojas.Items[selectedIndex] as LojaTO;
                        }
                    }
                    else
                    {
                        int selectedIndex = cbLojas.SelectedIndex;
                        if ((cbLojas.Items[selectedIndex] as LojaTO).CodigoInt == CONSTANTES.COD_INFO_SINCRONIZACAO)
                        {
                            selectedIndex++;
                        }

                        loja = cbLojas.Items[selectedIndex] as LojaTO;
                    }

                }
            }
            else
            {
                if (cbLojas.Items.Count >= 1)
                {
                    // Outside central mode it returns item 0; it returns null whenever the combo
                    // has too few items.
                    loja = cbLojas.Items[0] as LojaTO;
                }
            }

            return loja;
        }

        private void CarregaDetalhesBalancaSelecionada(System.Data.SqlClient.SqlConnection conexaoBD)
        {
            // A new BalancaNegocio receives the given connection, so RefreshBalancas can reuse its
            // open one; the tile handler passes null. Nothing is cleared when no item is selected,
            // a code that is not found clears the table, and an exception is logged and leaves the
            // labels as they were.
            try
            {
                LojaTO loja = ObtemLoja();

                if (loja != null)
                {
                    using (BalancaNegocio negocio = new BalancaNegocio(loja.CodigoInt))
                    {
                        negocio.Conexao = conexaoBD;

                        if (listViewBalancas.SelectedItems.Count > 0)
                        {
                            string numeroBalanca = listViewBalancas.SelectedItems[0].Text.Substring(0, 2);

                            //Pesquisa a balança no BD
                            if (negocio.Localiza(Convert.ToInt32(numeroBalanca)))
                            {
                                lblObs.Text = negocio.Observacao.Trim();

                                //IP da Balança
                                lbEndIP.Text = negocio.EnderecoIP;

                                //Endereço da Rede
                                lbEndRede.Text = string.Format("{0:00}", Convert.ToInt32(negocio.Codigo));

                                //Etiqueta
                                if (negocio.CodEtiqueta != null)
                                {
                                    // The label description is looked up only when the scale has a
                                    // label code; otherwise the field stays blank.
                                    EtiquetaLojaTO etiqueta = negocio.EtiquetaLoja.SelecionaEtiquetaLojaPorCodigo((int)negocio.CodEtiqueta);
                                    lbEtqBal.Text = etiqueta.DescricaoEtiqueta;
                                }
                                else
                                {
                                    lbEtqBal.Text = string.Empty;
                                }

                                if (negocio.TipoBalanca.Localiza(negocio.CodTipoBalanca))
                                {
                                    //Tipo da Balança.
                                    lbModeloBal.Text = negocio.TipoBalanca.FTipoBalancaTO.Nome;
                                }
                                else
                                {
                                    lbModeloBal.Text = string.Empty;
                                }

                                //Número da carga na balança
                                lbNCargaBal.Text = string.Format("{0:0000}", negocio.NumeroCargaBalanca);
                                lblCargaAtual.Text = string.Format("{0:0000}", negocio.NumeroCargaPrograma);

                                //Número de etiquetas impressas
                                lbNetqBal.Text = negocio.NumeroEtiquetaImpressa.ToString();

                                //Versão da Balança
                                lbVerBal.Text = negocio.VersaoBalanca;

                                // Data ultima comunicação
                                if (negocio.DataUltimaComunicacaoGW == null)
                                {
                                    lbDataCxGW.Text = string.Empty;
                                }
                                else
                                {
                                    lbDataCxGW.Text = negocio.DataUltimaComunicacaoGW.Value.ToString("dd/MM/yyyy HH:mm:ss");
                                }

                                // Número da carga da balança na tabela de supervisão
                                Tuple<int, int> res = negocio.SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(Convert.ToInt32(numeroBalanca), false);
                                // Item1 of the supervision lookup is shown padded to four digits,
                                // and -1 is shown as "----".
                                if (res.Item1 != -1)
                                {
                                    lbNCargaProg.Text = string.Format("{0:0000}", res.Item1);
                                }
                                else
                                {
                                    lbNCargaProg.Text = "----";
                                }
                            }
                            else
                            {
                                LimpaDetalhesBalanca();
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_APLICACAO, exc, GetType().ToString(),
                                MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private void LimpaDetalhesBalanca()
        {
            // Blanks every value label of the detail table; the caption labels keep their text.
            lbEndIP.Text = string.Empty;
            lbEndRede.Text = string.Empty;
            lbEtqBal.Text = string.Empty;
            lbModeloBal.Text = string.Empty;
            lbNCargaBal.Text = string.Empty;
            lbNCargaProg.Text = string.Empty;
            lbNetqBal.Text = string.Empty;
            lbVerBal.Text = string.Empty;
            lbDataCxGW.Text = string.Empty;
            lblObs.Text = string.Empty;
            lblCargaAtual.Text = string.Empty;

        }

        private void tmRefreshInformacoes_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms. The timer is stopped for the whole tick and restarted in
            // finally, even after an exception, so ticks never overlap and each interval counts
            // from the end of the previous tick. The close check runs before and after the slower
            // reload steps.
            try
            {
                tmRefreshInformacoes.Stop();

                // Fecha monitor
                if (VerificaSeDeveFecharMonitor())
                {
                    return;
                }

                // Apresenta monitor
                VerificaSeDeveApresentarMonitor();

                // Carrega configurações
                AtualizaConfiguracaoMonitor();

                // Recarregar Lojas
                VerificaSePrecisaRecarregarLojas();

                //Recarregar Contingencia
                if (!InformacoesMGV.VersaoMGVGlobalClient && countLoadContingencia <= 0)
                {
                    // Reloads when the counter is at or below 0 and then sets it to 10; each later
                    // tick takes one off. Tick 1 loads, ticks 2 to 11 bring the counter to 0, and
                    // tick 12 loads again, so the reload comes every eleventh tick.
                    CarregaContingencia();
                    countLoadContingencia = 10;
                    GC.Collect();
                }
                else
                {
                    countLoadContingencia -= 1;
                }

                // Fecha monitor
                if (VerificaSeDeveFecharMonitor())
                {
                    return;
                }

                RegistraAtividadeServicos();

                // Global clients always refresh; other installations refresh only while the server
                // is not in contingency.
                if (InformacoesMGV.VersaoMGVGlobalClient || (!this._ConfiguracaoContingencia.ServidorEmContingencia()))
                {
                    RefreshMonitor();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO_APLICACAO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, null);
            }
            finally
            {
                tmRefreshInformacoes.Start();
            }
        }

        private void VerificaSeDeveApresentarMonitor()
        {
            // Shows the window on any tick where VerificaArquivoApresentarMonitor returns true.
            if (Funcoes.VerificaArquivoApresentarMonitor())
            {
                ApresentaMonitor();
            }
        }

        private void RegistraAtividadeServicos()
        {
            // On the first call the stopwatch is not running; later calls pass only after more
            // than 10 seconds. The service monitor is created once, for the store from
            // ObtemGlobalOuLoja, and reused.
            if (!swMonitoramentoRegistroServico.IsRunning || swMonitoramentoRegistroServico.Elapsed.TotalSeconds > 10)
            {
                swMonitoramentoRegistroServico.Restart();

                if (monitorServicoNegocio == null)
                {
                    LojaTO loja = ObtemGlobalOuLoja();
                    if (loja != null)
                        monitorServicoNegocio = new MonitorServicoNegocio(loja.CodigoInt);
                }

                if (monitorServicoNegocio != null)
                {
                    monitorServicoNegocio.MonitoraTodosOsServicos(ref monitorEmExecucao);
                }
            }
        }

        /// <summary>
        /// Este método encontra o menor tempo de verificação de prod vencidos.
        /// Depois de encontrado ele grava em tag.
        /// </summary>
        private int EncontraTempoVerifProdVencido()
        {
            // Keeps the smallest interval among the real stores that connect, skipping codes -1
            // and -2; intervals of 15 and 5 give 5, and when no store can be read the result stays
            // int.MaxValue. VerificaProdutosVencidos later reads back the ConfiguracaoAplicacaoTO
            // stored for each store.
            int tempo = int.MaxValue;

            int contadorLoop = 0;
            foreach (LojaTO loja in cbLojas.Items)
            {
                if (contadorLoop++ % 3 == 0) Application.DoEvents();

                if (loja.CodigoInt != -1 && loja.CodigoInt != CONSTANTES.COD_INFO_SINCRONIZACAO)
                {
                    if (pedidoFecharApp)
                    {
                        //Tentou fechar o monitor
                        break;
                    }
                    using (ConfiguracaoAplicacaoNegocio configNegocio = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
                    {
                        if (configNegocio.ValidaConexao(false))
                        {
                            ConfiguracaoAplicacaoTO configuracaoAplicacao = configNegocio.CarregaDadosValidade(null);
                            loja.Tag = configuracaoAplicacao;

                            if (configuracaoAplicacao.IntevaloEmMinutosParaAplicarValidade < tempo)
                            {
                                tempo = configuracaoAplicacao.IntevaloEmMinutosParaAplicarValidade;
                            }
                        }
                    }
                }
            }

            return tempo;
        }

        /// <summary>
        /// Verifica se há produtos para vencer nas lojas.
        /// Caso o aviso sonoro esteja habilitado, o som será emitido.
        /// Caso exista algum SOM sendo executado, todos os outros sons serão ignorados.
        /// Caso o aviso no monitor esteja habilitado, o ícone irá piscar.
        /// </summary>
        private void VerificaProdutosVencidos()
        {
            // Makes two passes over the real stores. The first reads each store's Tag settings and
            // skips stores without them. The second runs only if some store wants a sound or an
            // icon warning, and stops at the first store with transactions about to expire. If
            // store A has sound on and store B has the icon on, A's sound file and B's icon flag
            // are used for any store's expiring transactions.
            bool emiteAvisoSonoroAtivo = false;
            bool houveMudanca = false;
            bool exibeAvisoMonitor = false;
            string arquivoSomVencimento = null;

            foreach (LojaTO loja in cbLojas.Items)
            {
                if (loja.CodigoInt != -1 && loja.CodigoInt != CONSTANTES.COD_INFO_SINCRONIZACAO)
                {
                    if (pedidoFecharApp)
                    {
                        //Tentou fechar o monitor
                        return;
                    }

                    ConfiguracaoAplicacaoTO config = loja.Tag as ConfiguracaoAplicacaoTO;
                    if (config == null)
                    {
                        continue;
                    }

                    // Only one sound plays at a time. The first store with sound enabled is chosen
                    // while nothing is playing, and its sound starts only when expiring
                    // transactions are found. The loop stops once a sound is chosen and some
                    // store wants the icon warning.
                    if (!emiteAvisoSonoroAtivo && config.EmiteAvisoSonoroVencimento && File.Exists(config.ArquivoSomParaAvisoVencimento) && TocandoSom() == false)
                    {
                        arquivoSomVencimento = config.ArquivoSomParaAvisoVencimento;
                        emiteAvisoSonoroAtivo = true;
                    }
                    if (config.EmiteAvisoVencimentoMonitor)
                    {
                        exibeAvisoMonitor = true;
                    }
                    if (emiteAvisoSonoroAtivo && exibeAvisoMonitor)
                    {
                        break;
                    }
                }
            }

            if (emiteAvisoSonoroAtivo || exibeAvisoMonitor)
            {
                lojasComProdVencido = new List<LojaTO>();

                int contadorLoop = 0;
                foreach (LojaTO loja in cbLojas.Items)
                {
                    if (loja.CodigoInt != -1 && loja.CodigoInt != CONSTANTES.COD_INFO_SINCRONIZACAO)
                    {
                        if (contadorLoop++ % 3 == 0) Application.DoEvents();

                        if (pedidoFecharApp)
                        {
                            //Tentou fechar o monitor
                            return;
                        }

                        using (TransacaoBalancaNegocio negocio = new TransacaoBalancaNegocio(loja.CodigoInt))
                        {
                            if (negocio.ValidaConexao(false))
                            {
                                // Verifica existem tansações de venda para vencer.
                                if (negocio.RetornaTransacoesQueEstaoParaVencer().Count > 0)
                                {
                                    houveMudanca = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // When nothing is found, or no sound was chosen, the sound is stopped only if this
            // method started it, so the sounds of other warnings are left alone.
            if (emiteAvisoSonoroAtivo && houveMudanca)
            {
                if (TocandoSom() == false)
                {
                    try
                    {
                        TocadorSom = Funcoes.TocarSom(arquivoSomVencimento);
                        emitindoAvisoSonoroProdVencido = true;
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(e.Message, CategoriaLogAplicacao.ERRO_APLICACAO, true, true);
                    }
                }
            }
            else
            {
                if (emitindoAvisoSonoroProdVencido)
                {
                    PararSom();
                }

                emitindoAvisoSonoroProdVencido = false;
            }
            // The icon warning and its log line are added on every check that finds expiring
            // transactions; IniciaIconePiscando ignores a tag that is already present, but the log
            // line is written on each check.
            if (exibeAvisoMonitor && houveMudanca)
            {
                IniciaIconePiscando(CONSTANTES.TAG_PROD_VENC);

                LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_PROD_VENC_LOG), CategoriaLogAplicacao.ERRO_SISTEMA, true, true);
            }
            else
            {
                RemoveHintIcone(CONSTANTES.TAG_PROD_VENC);
            }
        }

        /// <summary>
        /// Determina se um som esta sendo reproduzido
        /// </summary>
        private bool TocandoSom()
        {
            // A player counts as playing only if it exists and reports PLAYING; a finished player
            // stays assigned but counts as idle.
            return TocadorSom != null && TocadorSom.Estado == EstadoMp3Player.PLAYING;
        }

        private void PararSom()
        {
            // Stops and drops the shared player only while it is playing; it does not know which
            // warning started the sound.
            if (TocandoSom())
            {
                TocadorSom.Parar();
                TocadorSom = null;
            }
        }

        /// <summary>
        /// Remove tag de aviso da lista (tag 0 remove todas)
        /// </summary>
        private void RemoveHintIcone(int tag)
        {
            if (tag == 0)
            {
                listaTagsHint.Clear();
                return;
            }

            // Removing a tag that is not in the list leaves the list unchanged.
            listaTagsHint.Remove(tag);
        }

        /// <summary>
        /// Coloca tag na lista de avisos
        /// </summary>
        private void IniciaIconePiscando(int tag)
        {
            // Duplicates are ignored, so a warning raised on every check appears only once in the
            // hint.
            if (!listaTagsHint.Contains(tag))
            {
                listaTagsHint.Add(tag);
            }
        }

        private string CriaTextoHint()
        {
            // Joins each active warning's translated text as a "» " line in insertion order, pads
            // the result to 63 characters, cuts it to 63 and trims it. Three 30-character texts
            // make 99 characters, of which only the first 63 remain.
            string retorno = string.Empty;

            foreach (int tag in listaTagsHint)
            {
                retorno += "» " + TraducaoAlnolor.TraduzTagCache(tag) + "\n";
            }

            return retorno.PadRight(MAX_CARAC_HINT).Substring(0, MAX_CARAC_HINT).Trim();
        }

        private void AtualizaConfiguracaoMonitor()
        {
            // Creates the configuration object once and switches its store code when the resolved
            // store changes, then reloads the configuration; with no store resolvable, the old
            // value, possibly null, is kept.
            LojaTO loja = ObtemGlobalOuLoja();
            if (loja != null)
            {
                if (configuracaoMonitorNegocio == null)
                {
                    configuracaoMonitorNegocio = new ConfiguracaoMonitorNegocio(loja.CodigoInt);
                }
                else if (configuracaoMonitorNegocio.NumeroUnidadeNegocio != loja.CodigoInt)
                {
                    configuracaoMonitorNegocio.NumeroUnidadeNegocio = loja.CodigoInt;
                }

                configuracaoMonitorNegocio.CarregaConfiguracaoAtualMonitor(true);
            }
        }

        private bool VerificaSeDeveFecharMonitor()
        {
            // Sets the flags before Close so that FormClosing does the full teardown and the store
            // loops break, then returns true so the tick stops early.
            if (Funcoes.VerificaSeDeveFecharMonitor())
            {
                pedidoFecharApp = true;

                ucPedidoSincronizacao.Enabled = false;
                ucPedidoSincronizacaoStatus1.Enabled = false;

                monitorEmExecucao = false;
                tmRefreshInformacoes.Enabled = false;
                timerFecharMonitor.Stop();
                cancelarSaida = false;
                Close();

                return true;
            }

            return false;
        }

        private void RefreshLog()
        {
            try
            {
                // Loads system-error log entries for the store from ObtemGlobalOuLoja. The
                // previous DataTable is disposed before the new one replaces it, and any exception
                // empties the grid instead of reaching the tick.
                LojaTO loja = ObtemGlobalOuLoja();
                if (loja != null)
                {
                    using (Alnolor.Componentes.Logger.NVSLogAplicacao log = new Alnolor.Componentes.Logger.NVSLogAplicacao(loja.CodigoInt))
                    {
                        // The filter keeps only log entries whose category sequence is
                        // ERRO_SISTEMA.
                        DataTable ds = log.ListaLogAplicacao(("CLG_SEQUENCIAL =" + ((int)CategoriaLogAplicacao.ERRO_SISTEMA).ToString()), 6);

                        dgvLog.AutoGenerateColumns = false;

                        if (dgvLog.DataSource != null && dgvLog.DataSource is IDisposable)
                        {
                            ((IDisposable)dgvLog.DataSource).Dispose();
                        }

                        dgvLog.DataSource = ds;
                    }

                    colDataLog.DataPropertyName = CONSTANTES.LAP_DATA;
                    colMensagemLog.DataPropertyName = CONSTANTES.LAP_INFO;
                }
                else
                {
                    dgvLog.DataSource = null;
                }
            }
            catch
            {
                dgvLog.DataSource = null;
            }
        }

        private void cbLojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while CarregaLojas rebinds the combo; that method calls
            // ExecutaSelecaoComboLojas itself when asked to.
            if (carregandoLojas == false)
            {
                ExecutaSelecaoComboLojas();
            }
        }

        private void ExecutaSelecaoComboLojas()
        {
            // With a valid index, the detail header and table are visible only for a real store,
            // and the whole refresh then runs at once instead of waiting for the next tick.
            if (cbLojas.SelectedIndex != -1)
            {
                pnlDetalhesBalanca.Visible = this.HaLojaSelecionada();
                pnlContainerTblDetalhesBalanca.Visible = this.HaLojaSelecionada();
                RefreshMonitor();
            }
        }

        private bool HaLojaSelecionada()
        {
            // Outside central mode a store is always selected. In central mode a store is selected
            // unless the combo value is -1 (all stores) or -2 (synchronization information).
            return (!InformacoesMGV.ModoCentral) ||
                   (InformacoesMGV.ModoCentral && Convert.ToInt32(cbLojas.SelectedValue) != CONSTANTES.COD_TODAS_AS_LOJAS && !(Convert.ToInt32(cbLojas.SelectedValue) == CONSTANTES.COD_INFO_SINCRONIZACAO));
        }

        #region BINFO-680

        /// <summary>
        /// Faz o icone do monitor ficar piscando caso tenha notificações
        /// </summary>
        private void tmPiscaIcone_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms. With warnings active the tray icon alternates between the warning
            // and normal icons and the hint lists the warnings; with none it shows the normal icon
            // and the default hint.
            if (this.listaTagsHint.Count > 0)
            {
                string textoHint = CriaTextoHint();

                if (this.exibindoWarnIcon == false)
                {
                    SetIcon(MGV7Monitor.Properties.Resources.warn, textoHint, "WARN");
                    this.exibindoWarnIcon = true;
                }
                else
                {
                    SetIcon(MGV7Monitor.Properties.Resources.Icon, textoHint, "ICON");
                    this.exibindoWarnIcon = false;
                }
            }
            else
            {
                SetIcon(MGV7Monitor.Properties.Resources.Icon, hintDefault, "ICON");
            }
        }

        #endregion

        private void cbLojas_DropDown(object sender, EventArgs e)
        {
            // The refresh timer pauses while the store list is open, so a tick cannot rebind or
            // refresh during the selection; closing the list restarts it.
            tmRefreshInformacoes.Stop();
        }

        private void cbLojas_DropDownClosed(object sender, EventArgs e)
        {
            tmRefreshInformacoes.Start();
        }

        private void listViewBalancas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In the all-stores view the tiles are stores, and selecting one changes the store
            // that ObtemLoja returns, so the full refresh runs; with a real store the tiles are
            // scales and only the detail table reloads.
            if (!this.HaLojaSelecionada())
            {
                RefreshMonitor();
            }
            else
            {
                CarregaDetalhesBalancaSelecionada(null);
            }
        }

        private void frPrincipalMonitor_Resize(object sender, EventArgs e)
        {

            // Keeps isMinimized in step with the window state so ApresentaMonitor(object,
            // EventArgs) can tell when the window is minimized.
            if (WindowState == FormWindowState.Minimized)
            {
                isMinimized = true;
            }
            else
            {
                isMinimized = false;
            }
        }

        private void timerFecharMonitor_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms apart from the refresh timer, so a close request is still seen
            // while a refresh tick has that timer stopped, including during Application.DoEvents
            // in the long store loops.
            VerificaSeDeveFecharMonitor();
        }
    }
}

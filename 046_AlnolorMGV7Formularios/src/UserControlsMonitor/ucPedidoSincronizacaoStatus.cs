/*
 * Polls the store list on a background thread every 5 seconds, classifies each store by its last
 * synchronization status and redraws the icon list only when the text of its items changes.
 * Selecting an item fills the detail panel. For a store with a known state, a separate thread
 * checks its web service and posts status and version back through Invoke, but only if that store
 * is still selected. Setting Enabled to true starts polling and setting it to false, or calling
 * Encerra, stops it. The pesquisando flag links the UI-thread wait loop in VerificaWebService with
 * the check thread.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
#endregion Using..

namespace Alnolor.MGV7.Formularios.UserControlsMonitor
{
    public partial class ucPedidoSincronizacaoStatus : UserControl
    {
        #region Constante

        /// <summary>
        /// The int members are translation tags passed to TraducaoAlnolor.TraduzTagCache. They are
        /// kept as numbers here and resolved to text at display time.
        /// </summary>
        internal static class CONSTANTES
        {
            #region Mensagens

            //-> Não foi possível estabelecer conexão...
            public const int NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO = 119712;
            //-> Endereço informado invalido ...
            public const int EDERECO_INFORMADO_INVALIDO = 119713;

            //-> Ativo
            public const int TAG_WS_ATIVO = 120203;

            //-> Desativo
            public const int TAG_WS_DESATIVADO = 120204;

            //->Detalhes Lojas  Sinc
            public const int TAG_DETALHE_LOJA = 120200;

            #endregion

            public const string TCP_ADDRESS = "net.tcp://{0}:{1}/tcp";
            public const string HTTP_ADDRESS = "http://{0}:{1}/MGV7_WCF/soap";
            /// <summary>
            /// Placeholder text written to the detail labels whenever there is no state, version or
            /// check result to show.
            /// </summary>
            public const string SEM_INFORMACAO = "---";
            /// <summary>
            /// Upper bound in milliseconds for the wait loop in VerificaWebService. It covers both
            /// waiting for an earlier check to finish and the current check itself.
            /// </summary>
            public const int TIME_OUT_VERIFICA_WS = 6000;

            public const int CARREGANDO_INFORMACAO = 120079;
        }
        #endregion

        #region Enumerador

        /// <summary>
        /// Estado sincronização da loja
        /// </summary>
        enum EstadoSincLoja
        {
            /// <summary>
            /// Desconhecida
            /// </summary>
            [TraducaoTagAttribute(120074)]
            Desconhecida = 0,

            /// <summary>
            /// Atualizada
            /// </summary>
            [TraducaoTagAttribute(120075)]
            Atualizada = 1,

            /// <summary>
            /// Falha
            /// </summary>
            [TraducaoTagAttribute(120076)]
            Falha = 2,

        }

        #endregion Enumerador
        #region Delegate

        /// <summary>
        /// Matches AtualizaLista so the poll thread can marshal the list rebuild onto the UI thread
        /// with Invoke.
        /// </summary>
        private delegate void AtualizaListaCallback(List<DadosLoja> ListaDadosLoja);

        /// <summary>
        /// Matches AtualizaEstadoWebService so the check thread can marshal the label update onto
        /// the UI thread.
        /// </summary>
        private delegate void AtualizaEstadoWebServiceCallback(string versao, string estado, int codigoLoja);
        #endregion Delegate

        #region Private Classes

        /// <summary>
        /// Holds one store's result from one poll. It is stored in the ListViewItem Tag and read
        /// back on selection and when a web-service result arrives.
        /// </summary>
        private class DadosLoja
        {
            public LojaTO Loja { get; set; }
            /// <summary>
            /// Holds the store's classification. Its numeric value is also used as the item's image
            /// index.
            /// </summary>
            public EstadoSincLoja EstadoSincronizacaoGlobal { get; set; }
          
            public int Codigo { get; set; }
            /// <summary>
            /// Item text shown under the icon. The same text is appended to the change-detection
            /// string.
            /// </summary>
            public string DescricaoParaIcone { get; set; }
            public string DescricaoTO { get; set; }
        }

        #endregion Private Classes

        #region Variáveis

        /// <summary>
        /// Current polling thread. ExecutaMonitoramento compares itself to this field, so an older
        /// thread exits once a newer one replaces it.
        /// </summary>
        private Thread threadMonitorPedidoSinc;
        /// <summary>
        /// Time since the last poll ended. A poll runs again once it reaches 5000 ms.
        /// </summary>
        private Stopwatch swTimer = new Stopwatch();
        private bool _Enabled;
        /// <summary>
        /// Forces an immediate poll right after enabling instead of waiting out the 5 s interval.
        /// </summary>
        private bool PrimeiraAtualizacao;
        /// <summary>
        /// The newline-joined item texts of the last list drawn, not a numeric hash. An identical
        /// string on the next poll skips the redraw.
        /// </summary>
        private string hashCodeListaLojasSinc;
        /// <summary>
        /// Set on the UI thread when a check starts and cleared by the check thread or after the
        /// timeout. While it is true, a new check waits.
        /// </summary>
        private bool pesquisando;
        #endregion Variáveis

        #region Construtor

        /// <summary>
        /// Construtor
        /// </summary>
        public ucPedidoSincronizacaoStatus()
        {
            this.InitializeComponent();
        }

        #endregion Construtor

        #region Propriedades

        /// <summary>
        /// Ativa o acompanhamento das configurações do Service.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                // Acts only on real transitions, so repeated assignments of the same value start
                // no extra threads and join nothing.
                if (value == true && _Enabled == false)
                {
                    _Enabled = value;
                    PrimeiraAtualizacao = true;
                    swTimer.Restart();

                    // A new thread is created on each enable. If the old one is still running, it
                    // fails the identity test in ExecutaMonitoramento and ends.
                    threadMonitorPedidoSinc = new Thread(ExecutaMonitoramento);
                    threadMonitorPedidoSinc.IsBackground = true;
                    threadMonitorPedidoSinc.Start();
                }
                else if (value == false && _Enabled == true)
                {
                    _Enabled = false;
                    // Waits at most 500 ms. A poll still in progress can outlast this, and that
                    // thread then exits at its next loop test.
                    threadMonitorPedidoSinc.Join(500);
                }
            }
        }

        /// <summary>
        /// Método chamado em Thread para executar o monitoramento.
        /// </summary>
        private void ExecutaMonitoramento()
        {
            // Runs until Enabled goes false or this thread is no longer the registered monitor.
            while (Enabled && threadMonitorPedidoSinc == Thread.CurrentThread)
            {
                try
                {
                    this.MonitoraLojasSincronizacao();
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop keeps going, so one failed pass does not stop
                    // monitoring.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                }

                // Checks the timer about ten times a second. The actual store scan runs only when
                // MonitoraLojasSincronizacao finds 5 s have elapsed.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Método chamado em Thread para executar o monitoramento.
        /// </summary>
        private void MonitoraLojasSincronizacao()
        {
            try
            {
                // Example: enable at t=0 and the first pass runs at once. If the scan takes 2 s,
                // the timer restarts at t=2 s and the next scan starts near t=7 s. Stopping the
                // timer keeps scan time out of the interval.
                if (this.PrimeiraAtualizacao || this.swTimer.ElapsedMilliseconds >= 5000)
                {
                    this.PrimeiraAtualizacao = false;
                    this.swTimer.Stop();

                    List<DadosLoja> ListaDadosLoja;
                    StringBuilder hashCode;

                    AnalisaSincronizacaoLojas(out ListaDadosLoja, out hashCode);

                    bool atualizaLista = false;
                    // Any change in a store's code, state text or the set of stores listed changes
                    // this string and triggers a redraw.
                    if (!Metodos.NullAsString(hashCodeListaLojasSinc).Trim().Equals(hashCode.ToString().Trim()))
                    {
                        atualizaLista = true;
                        hashCodeListaLojasSinc = hashCode.ToString();
                    }

                    if (atualizaLista)
                    {
                        AtualizaLista(ListaDadosLoja);
                    }

                    this.swTimer.Restart();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
            finally
            {
                // If an exception skipped the restart, the stopped timer would stay frozen below
                // 5000 ms and no further poll would ever run. This restart prevents that.
                if (!swTimer.IsRunning)
                    swTimer.Restart();
            }
        }

        /// <summary>
        /// When called from the poll thread, Invoke blocks it until the UI thread has rebuilt the
        /// list.
        /// </summary>
        private void AtualizaLista(List<DadosLoja> ListaDadosLoja)
        {
            // Verifica se é necessário executar em outra thread 
            if (InvokeRequired)
            {
                // Chamar o Invoke para criar um método de callback no cliente do outro thread
                AtualizaListaCallback callback = new AtualizaListaCallback(AtualizaLista);
                Invoke(callback, new object[] { ListaDadosLoja });
            }
            else
            {
                // Clearing also clears the selection, so after every redraw the first item is
                // selected rather than the store chosen before.
                this.listViewLojasSinc.Items.Clear();
                this.listViewLojasSinc.ShowItemToolTips = true;

                foreach (var info in ListaDadosLoja)
                {
                    // The image index is the enum value: 0, 1 and 2 select the gray, green and red
                    // images, in the image list's key order.
                    this.listViewLojasSinc.Items.Add(info.DescricaoParaIcone, (int)info.EstadoSincronizacaoGlobal);
                    this.listViewLojasSinc.Items[this.listViewLojasSinc.Items.Count - 1].Tag = info;
                }

                // Selecting the first item raises SelectedIndexChanged, which runs
                // CarregaDetalhesLojaSelecionada and may block here while the web-service check
                // runs.
                if (this.listViewLojasSinc.SelectedItems.Count == 0 && this.listViewLojasSinc.Items.Count > 0)
                    this.listViewLojasSinc.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Runs on the poll thread. It opens one connection per store that has a web-service URL,
        /// to read that store's latest synchronization status.
        /// </summary>
        private void AnalisaSincronizacaoLojas(out List<DadosLoja> ListaDadosLoja, out StringBuilder hashCode)
        {
            ListaDadosLoja = new List<ucPedidoSincronizacaoStatus.DadosLoja>();
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(true);
            hashCode = new StringBuilder();

            foreach (var to in listaLojas)
            {
                Application.DoEvents();
                int codTraducao;

                DadosLoja info = new DadosLoja();
                info.Codigo = to.CodigoInt;
                info.DescricaoTO = to.Nome;
                info.Loja = to;

                // A store without a URL is marked Desconhecida and its store connection is not
                // opened.
                if (String.IsNullOrEmpty(to.UrlDoWebService))
                {
                    info.EstadoSincronizacaoGlobal = EstadoSincLoja.Desconhecida;
                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(EstadoSincLoja.Desconhecida).Value;
                }
                else
                {
                    using (PedidoSincronizacaoDetalheNegocio negocio = new PedidoSincronizacaoDetalheNegocio(to.CodigoInt))
                    {
                        try
                        {
                            // If the connection fails, continue skips the store after the finally
                            // block and the using disposal. The store gets no list item and no
                            // line in the change-detection text.
                            if (negocio.ValidaConexao(false) == false)
                                continue;

                            PedidoSincronizacaoDetalheTO o = negocio.SelecionaUltimoStatusPedidoDetalhesPorLojaMonitor(to.CodigoInt);

                            if (o != null)
                            {
                                // Only Finalizado counts as Atualizada. Any other status of an
                                // existing record is shown as Falha, and no record at all gives
                                // Desconhecida.
                                if (o.StatusPedidoMonitor == StatusPedidoSincronizacaoEnum.Finalizado)
                                {
                                    info.EstadoSincronizacaoGlobal = EstadoSincLoja.Atualizada;
                                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(EstadoSincLoja.Atualizada).Value;
                                }
                                else
                                {
                                    info.EstadoSincronizacaoGlobal = EstadoSincLoja.Falha;
                                    codTraducao = Enumerador.RecuperaTraducaoTagAttribute(EstadoSincLoja.Falha).Value;
                                }
                            }
                            else
                            {
                                info.EstadoSincronizacaoGlobal = EstadoSincLoja.Desconhecida;
                                codTraducao = Enumerador.RecuperaTraducaoTagAttribute(EstadoSincLoja.Desconhecida).Value;
                            }
                        }
                        finally
                        {
                            // Runs on every path, including the continue above, so each store's
                            // connection is closed before moving to the next store.
                            negocio.TrabalharDesconectado = true;
                            negocio.FinalizaConexao();
                        }
                    }
                }

                // Example: store 12 in state Falha yields "12 - " followed by the text for tag
                // 120076.
                string texto = String.Format("{0} - {1}", to.CodigoInt, TraducaoAlnolor.TraduzTagCache(codTraducao, ""));
                info.DescricaoParaIcone = texto;
                hashCode.AppendLine(texto);

                ListaDadosLoja.Add(info);
            }
        }

        #endregion Propriedades


        #region Eventos

        private void listViewLojasSinc_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CarregaDetalhesLojaSelecionada();
        }
        #endregion Eventos
        #region Métodos

        /// <summary>
        /// Fills the detail panel from the selected item's DadosLoja. Any exception is logged and
        /// the labels keep their previous text.
        /// </summary>
        private void CarregaDetalhesLojaSelecionada()
        {
            try
            {
                if (listViewLojasSinc.Items.Count > 0 && this.listViewLojasSinc.SelectedItems.Count > 0)
                {
                    LojaTO procSync = new LojaTO();

                    DadosLoja info = this.listViewLojasSinc.SelectedItems[0].Tag as DadosLoja;

                    procSync = (this.listViewLojasSinc.SelectedItems[0].Tag as DadosLoja).Loja;

                    if (procSync != null)
                    {
                        // The title shows the translated tag 120200, a colon and the store's
                        // Codigo.
                        this.lblDetalheLojaTitulo.Text = String.Format("{0}: {1}", TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_DETALHE_LOJA), procSync.Codigo);

                  
                        // Only stores with a known state get a web-service check. Labels show
                        // loading text first and are overwritten when the check finishes or times
                        // out.
                        if (info.EstadoSincronizacaoGlobal != EstadoSincLoja.Desconhecida)
                        {
                            lblEstadoRede.Text = ObtemDescricaoEstadoRede(info.EstadoSincronizacaoGlobal);
                            this.lblEstadoWS.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.CARREGANDO_INFORMACAO);
                            this.lblVersaoMGV7.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.CARREGANDO_INFORMACAO);
                            this.VerificaWebService(procSync);
                        }
                        else
                        {
                            lblEstadoRede.Text = CONSTANTES.SEM_INFORMACAO;
                            this.lblEstadoWS.Text = CONSTANTES.SEM_INFORMACAO;
                            this.lblVersaoMGV7.Text = CONSTANTES.SEM_INFORMACAO;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }


        /// <summary>
        /// Blocks the caller for up to 6 s while still processing UI messages. This allows reentry
        /// if the user selects another item during the wait.
        /// </summary>
        private void VerificaWebService(LojaTO loja)
        {
            try
            {
                Stopwatch swGeral = new Stopwatch();
                bool iniciado = false;
                swGeral.Start();
                // This loop runs on the UI thread and pumps messages until the check thread clears
                // pesquisando or 6000 ms pass. If a check is already running, this check starts
                // once that flag clears.
                do
                {
                    Cursor.Current = Cursors.WaitCursor;

                    if (!pesquisando && !iniciado)
                    {
                        pesquisando = true;
                        iniciado = true;
                   
                        VerificaWebServiceAssincrono(loja);
                    }

                    Application.DoEvents();

                } while ((pesquisando || !iniciado) && swGeral.ElapsedMilliseconds < CONSTANTES.TIME_OUT_VERIFICA_WS);

                // No check started because an earlier one kept pesquisando set for the whole
                // timeout. Placeholders replace the loading text.
                if (!iniciado)
                {
                    this.lblEstadoWS.Text = CONSTANTES.SEM_INFORMACAO;
                    this.lblVersaoMGV7.Text = CONSTANTES.SEM_INFORMACAO;
                }

                // Clearing the flag after a timeout lets a later selection start its own check.
                // Results that arrive late are still filtered by store code in
                // AtualizaEstadoWebService.
                pesquisando = false;

                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                this.lblEstadoWS.Text = CONSTANTES.SEM_INFORMACAO;
                this.lblVersaoMGV7.Text = CONSTANTES.SEM_INFORMACAO;

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
            finally
            {
                pesquisando = false;
            }
        }
        /// <summary>
        /// Uses a background thread so a slow check does not keep the process alive at shutdown.
        /// The thread name carries the store code.
        /// </summary>
        private void VerificaWebServiceAssincrono(LojaTO loja)
        {
            Thread newThread = new Thread(delegate() { VerificaWebServiceAsincMethod(loja); });
            newThread.Name = String.Format("VerificaWebServiceAssincrono : {0}", loja.Codigo);
            newThread.IsBackground = true;
            newThread.Priority = ThreadPriority.AboveNormal;

            newThread.Start();
        }

        private void VerificaWebServiceAsincMethod(LojaTO loja)
        {
            try
            {
                // Both branches clear the flag, so in normal flow the body runs once. The loop
                // body is skipped if the UI side cleared the flag before this thread started.
                while (pesquisando)
                {
                    // Http is the default. TCP is used only when the stored protocol number equals
                    // EnumProtocolo.TCP.
                    EnumProtocolo protocolo = EnumProtocolo.Http;

                    if (loja.Protocolo.Value == (int)EnumProtocolo.TCP)
                        protocolo = EnumProtocolo.TCP;

                    string versao = string.Empty;

                    // If Protocolo or Porta has no value, .Value throws and the catch clears the
                    // flag. The UI loop then ends with the loading text still displayed.
                    if (WebServiceController.VerificaConexao(loja.UrlDoWebService, loja.Porta.Value, protocolo, out versao, false))
                    {
                        // Clearing the flag first lets the UI wait loop end. The Invoke that
                        // follows is then handled by DoEvents or by the normal message loop.
                        pesquisando = false;
                        this.AtualizaEstadoWebService(versao, TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_WS_ATIVO), loja.CodigoInt);
                    }
                    else
                    {
                        pesquisando = false;
                        this.AtualizaEstadoWebService(CONSTANTES.SEM_INFORMACAO,
                                                      TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_WS_DESATIVADO),
                                                      loja.CodigoInt);
                    }
                }
            }
            catch (Exception ex)
            {
                pesquisando = false;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }
        /// <summary>
        /// Atualiza a tela.
        /// </summary>
        /// <param name="versao">Versão informada pelo web service.</param>
        /// <param name="estado">Estado do web service.</param>
        /// <param name="codigoLoja">Código da loja verificada.</param>
        private void AtualizaEstadoWebService(string versao, string estado, int codigoLoja)
        {
            //Verifica se é necessário executar em outra thread 
            if (this.InvokeRequired)
            {
                //Chamar o Invoke para criar um método de callback no cliente do outro thread
                AtualizaEstadoWebServiceCallback callback = new AtualizaEstadoWebServiceCallback(AtualizaEstadoWebService);
                // Blocks the check thread until the UI thread has run the update.
                this.Invoke(callback, new object[] { versao, estado, codigoLoja });
            }
            else
            {
                // A result for a store that is no longer selected is dropped, so a slow check
                // cannot overwrite another store's details.
                if (this.listViewLojasSinc.SelectedItems.Count > 0 && (this.listViewLojasSinc.SelectedItems[0].Tag as DadosLoja).Loja.CodigoInt == codigoLoja)
                {
                    this.lblEstadoWS.Text = estado;
                    this.lblVersaoMGV7.Text = versao;
                }
            }
        }

        /// <summary>
        /// Traduz o estado da rede
        /// </summary>
        /// <param name="estadoSincLoja">Estado rede</param>
        private static string ObtemDescricaoEstadoRede(EstadoSincLoja estadoSincLoja)
        {
            // Translates a state for the network label. Desconhecida and unknown values give the
            // placeholder, and Atualizada and Falha use tags 120201 and 120202.
            switch (estadoSincLoja)
            {
                case EstadoSincLoja.Desconhecida:
                    return CONSTANTES.SEM_INFORMACAO;
                case EstadoSincLoja.Atualizada:
                    return TraducaoAlnolor.TraduzTagCache(120201, "");
                case EstadoSincLoja.Falha:
                    return TraducaoAlnolor.TraduzTagCache(120202, "");
                default:
                    return CONSTANTES.SEM_INFORMACAO;
            };
        }

        /// <summary>
        /// Método para encerrar a Thread de monitoramento.
        /// </summary>
        public void Encerra()
        {
            // Goes through the Enabled setter, which stops the polling thread and waits up to 500
            // ms for it to exit.
            this.Enabled = false;
        }
        #endregion Métodos
    }
}

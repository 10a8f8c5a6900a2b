/*
 * Shows the stores as icons whose image reflects each store's last synchronization result, with a
 * detail strip for the selected store below the list. Setting Enabled to true starts a background
 * thread that ticks every 100 ms. Each tick calls MonitoraLojasSincronizacao, which rebuilds the
 * store list at most once per 5000 ms and hands it to the UI thread only when the list's text
 * fingerprint has changed. Selecting an item fills the detail labels. For a store whose state is
 * known, it also probes the store's web service on another thread while the UI thread pumps
 * messages. The pesquisando flag is shared by that UI wait loop and the probe thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Exceptions;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.WebService.Negocio;
using Alnolor.Componentes.Interfaces;

namespace Alnolor.MGV6.Formularios.UserControlsMonitor
{
    public partial class ucPedidoSincronizacaoStatus : UserControl
    {
        /// <summary>
        /// The current monitor thread; ExecutaMonitoramento compares itself against this field, so
        /// an older thread stops once a quick off/on toggle has replaced it.
        /// </summary>
        Thread threadMonitorPedidoSinc;
        /// <summary>
        /// Paces list refreshes. MonitoraLojasSincronizacao restarts it after each check, so the
        /// 5000 ms interval counts from the end of the previous refresh rather than its start.
        /// </summary>
        private Stopwatch swTimer = new Stopwatch();

        public ucPedidoSincronizacaoStatus()
        {
            InitializeComponent();
        }

        private bool _Enabled;
        /// <summary>
        /// Only a false-to-true change starts a thread, and assigning true again does nothing.
        /// Assigning false clears the flag the monitor loop checks and waits at most 500 ms for
        /// that thread to finish.
        /// </summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (value)
                {
                    if (_Enabled == false)
                    {
                        _Enabled = value;
                        // Makes the first tick refresh at once instead of waiting out the 5000 ms
                        // interval.
                        PrimeiraAtualizacao = true;
                        swTimer.Restart();
                        threadMonitorPedidoSinc = new Thread(ExecutaMonitoramento);
                        // A background thread does not keep the process alive if the control is
                        // never disabled.
                        threadMonitorPedidoSinc.IsBackground = true;
                        threadMonitorPedidoSinc.Start();
                    }
                }
                else
                {
                    if (_Enabled == true)
                    {
                        _Enabled = false;
                        // AtualizaLista uses Invoke, which blocks the monitor thread until the UI
                        // thread runs it. If this setter runs on the UI thread, an unbounded Join
                        // could wait on a thread that is itself waiting for the UI, so the wait is
                        // capped at 500 ms.
                        threadMonitorPedidoSinc.Join(500);
                    }
                }
            }
        }

        private void ExecutaMonitoramento()
        {
            // Checking the thread identity ends this loop when Enabled has been turned off and on
            // again before this thread noticed, so only the newest thread keeps polling.
            while (Enabled && threadMonitorPedidoSinc == Thread.CurrentThread)
            {
                try
                {
                    MonitoraLojasSincronizacao();
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, 
                        InformacoesMGV.CodigoUsuarioCorrente);
                }
                // This sleep is only the polling tick; how often the list is actually rebuilt is
                // governed by swTimer.
                Thread.Sleep(100);
            }

        }

        private void MonitoraLojasSincronizacao()
        {
            try
            {
                // Example: at 4900 ms elapsed the tick does nothing; at 5000 ms or more the list
                // is rebuilt.
                if (PrimeiraAtualizacao || swTimer.ElapsedMilliseconds >= 5000)
                {
                    PrimeiraAtualizacao = false;
                    // Stopped here so that, if the analysis throws, the finally block finds it not
                    // running and restarts it, keeping the interval going after a failure.
                    swTimer.Stop();

                    List<DadosLoja> ListaDadosLoja;
                    StringBuilder hashCode;
                    AnalisaSincronizacaoLojas(out ListaDadosLoja, out hashCode);

                    bool houveAlteracao = false;
                    // The fingerprint is every store's icon text, one per line. It therefore
                    // changes when a store is added, removed or reordered, or when its code or
                    // state text changes. Redrawing clears the items, so an unchanged list is left
                    // as is.
                    if (Metodos.NullAsString(hashCodeListaLojasSinc).Trim().Equals(hashCode.ToString().Trim()) == false)
                    {
                        houveAlteracao = true;
                        hashCodeListaLojasSinc = hashCode.ToString();
                    }

                    if (houveAlteracao)
                        AtualizaLista(ListaDadosLoja);

                    swTimer.Restart();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

            }
            finally
            {
                if (!swTimer.IsRunning)
                    swTimer.Restart();
            }
        }


        private delegate void AtualizaListaCallback(List<DadosLoja> ListaDadosLoja);
        /// <summary>
        /// Called from the monitor thread. Invoke blocks until the UI thread has replaced the
        /// items, then the monitor continues.
        /// </summary>
        private void AtualizaLista(List<DadosLoja> ListaDadosLoja)
        {
            if (this.InvokeRequired)
            {
                // Chama o método novamente, porém indica que está sendo executado na thread correta
                AtualizaListaCallback d = new AtualizaListaCallback(AtualizaLista);
                this.Invoke(d, new object[] { ListaDadosLoja });
            }
            else
            {
                listViewLojasSinc.Items.Clear();
                listViewLojasSinc.ShowItemToolTips = true;
                foreach (DadosLoja item in ListaDadosLoja)
                {
                    // The image index is the enum's integer value: Desconhecida is 0 (pc_gray),
                    // Atualizada is 1 (pc_green) and Falha is 2 (pc_red). Reordering
                    // EstadoSincLoja or the image list breaks this match.
                    listViewLojasSinc.Items.Add(item.DescricaoParaIcone, (int)item.EstadoSincronizacaoGlobal);
                    // The Tag carries the DadosLoja that the selection handler and
                    // AtualizaEstadoWebService read back.
                    listViewLojasSinc.Items[listViewLojasSinc.Items.Count - 1].Tag = item;
                }
                // Selecting the first item raises SelectedIndexChanged, which loads that store's
                // details after each redraw.
                if (listViewLojasSinc.SelectedItems.Count == 0 && listViewLojasSinc.Items.Count > 0)
                    listViewLojasSinc.Items[0].Selected = true;
            }
        }

        private bool PrimeiraAtualizacao = false;
        private string hashCodeListaLojasSinc = null;
        /// <summary>
        /// True while a web service probe is pending. VerificaWebService on the UI thread sets it,
        /// and the probe thread clears it when the result is known.
        /// </summary>
        private bool pesquisando = false;

        /// <summary>
        /// Runs on the monitor thread and queries each store in turn. Stores whose connection check
        /// fails are skipped entirely, so they appear neither in the list nor in the fingerprint.
        /// </summary>
        private void AnalisaSincronizacaoLojas(out List<DadosLoja> ListaDadosLoja, out StringBuilder hashCode)
        {
            ListaDadosLoja = new List<DadosLoja>();

            List<LojaTO> lojasTO = LojaNegocio.RetornaListaSomenteLojas(string.Empty);
            hashCode = new StringBuilder();
            foreach (LojaTO loja in lojasTO)
            {
                Application.DoEvents();

                int mensagem = 0;
                DadosLoja dadosLoja = new DadosLoja();
                dadosLoja.Codigo = loja.CodigoInt;
                dadosLoja.DescricaoTO = loja.Nome;
                dadosLoja.Loja = loja;
                // A store with no web service URL is marked Desconhecida without opening any
                // connection.
                if (string.IsNullOrEmpty(loja.UrlDoWebService))
                {
                    dadosLoja.EstadoSincronizacaoGlobal = EstadoSincLoja.Desconhecida;
                    mensagem = EstadoSincLoja.Desconhecida.RecuperaTraducaoTagAttribute().Value;
                }
                else
                {
                    using (PedidoSincronizacaoDetalheNegocio pedidoSincDetalheNegocio = new PedidoSincronizacaoDetalheNegocio(loja.CodigoInt))
                    {
                        try
                        {
                            // The continue still passes through the finally block and the using
                            // disposal before moving to the next store.
                            if (pedidoSincDetalheNegocio.ValidaConexao(false) == false)
                                continue;

                            PedidoSincronizacaoDetalheTO psd = pedidoSincDetalheNegocio.SelecionaUltimoStatusPedidoDetalhesPorLojaMonitor(loja.CodigoInt);
                            if (psd != null)
                            {
                                // The latest record decides the state: only Finalizado counts as
                                // Atualizada, and any other status is Falha. When there is no
                                // record, the state is Desconhecida.
                                if (psd.StatusPedidoMonitor == StatusPedidoSincronizacaoEnum.Finalizado)
                                {
                                    dadosLoja.EstadoSincronizacaoGlobal = EstadoSincLoja.Atualizada;
                                    mensagem = EstadoSincLoja.Atualizada.RecuperaTraducaoTagAttribute().Value;
                                }
                                else
                                {
                                    dadosLoja.EstadoSincronizacaoGlobal = EstadoSincLoja.Falha;
                                    mensagem = EstadoSincLoja.Falha.RecuperaTraducaoTagAttribute().Value;
                                }
                            }
                            else
                            {
                                dadosLoja.EstadoSincronizacaoGlobal = EstadoSincLoja.Desconhecida;
                                mensagem = EstadoSincLoja.Desconhecida.RecuperaTraducaoTagAttribute().Value;
                            }
                        }
                        finally
                        {
                            pedidoSincDetalheNegocio.TrabalharDesconectado = true;
                            pedidoSincDetalheNegocio.FinalizaConexao();
                        }
                    }
                }

                // Example: a store with code 12 in state Atualizada gives "12 - " followed by the
                // translation of tag 120075. That text is both the icon caption and one line of
                // the fingerprint.
                string textoParaIcone = string.Format("{0} - {1}", loja.CodigoInt, TraducaoAlnolor.TraduzTagCache(mensagem, string.Empty));
                dadosLoja.DescricaoParaIcone = textoParaIcone;
                hashCode.AppendLine(textoParaIcone);
                ListaDadosLoja.Add(dadosLoja);
            }

        }

        private void listViewLojasSinc_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaDetalhesLojaSelecionada();
        }

        /// <summary>
        /// Runs on the UI thread. It fills the title and network state straight away, then waits
        /// for the web service probe before it returns.
        /// </summary>
        private void CarregaDetalhesLojaSelecionada()
        {
            try
            {
                if (listViewLojasSinc.Items.Count > 0 && listViewLojasSinc.SelectedItems.Count > 0)
                {
                    LojaTO loja = new LojaTO();
                    DadosLoja item = listViewLojasSinc.SelectedItems[0].Tag as DadosLoja;

                    loja = (listViewLojasSinc.SelectedItems[0].Tag as DadosLoja).Loja;

                    if (loja != null)
                    {
                        lblDetalheLojaTitulo.Text = string.Format("{0}: {1}",
                          TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_DETALHE_LOJA),
                          loja.Codigo);

                        // Stores in state Desconhecida skip the probe and show "---" in every
                        // field.
                        if (item.EstadoSincronizacaoGlobal != EstadoSincLoja.Desconhecida)
                        {
                            lblEstadoRede.Text = ObtemDescricaoEstadoRede(item.EstadoSincronizacaoGlobal);
                            lblEstadoWS.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.CARREGANDO_INFORMACAO);
                            // These loading texts stay until the probe posts its result or
                            // VerificaWebService gives up.
                            lblVersaoMGV6.Text = TraducaoAlnolor.TraduzTagCache(CONSTANTES.CARREGANDO_INFORMACAO);

                            VerificaWebService(loja);

                        }
                        else
                        {
                            lblEstadoRede.Text = "---";
                            lblEstadoWS.Text = "---";
                            lblVersaoMGV6.Text = "---";
                        }

                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Holds the selection handler for up to TIME_OUT_VERIFICA_WS while pumping messages.
        /// Without that pumping, the probe thread's Invoke into AtualizaEstadoWebService could not
        /// run until the handler returned.
        /// </summary>
        private void VerificaWebService(LojaTO loja)
        {
            try
            {
                Stopwatch timeInicial = new Stopwatch();
                bool iniciado = false;
                timeInicial.Start();
                
                // The UI thread pumps messages until the probe thread clears pesquisando or
                // TIME_OUT_VERIFICA_WS (6000 ms) passes. If pesquisando is already true, this
                // probe starts once that flag clears.
                do
                {
                    Cursor.Current = Cursors.WaitCursor;
                    
                    if (!pesquisando && !iniciado)
                    {
                        pesquisando = true;
                        iniciado = true;
                        VerificaWebServiceAssincrono(loja);
                    }                       
                       
                    // Pumping messages can also re-enter the selection handler if the user picks
                    // another store during the wait.
                    Application.DoEvents();
                } while((pesquisando || !iniciado) && timeInicial.ElapsedMilliseconds < CONSTANTES.TIME_OUT_VERIFICA_WS);

                // Here iniciado is false only when the timeout passed while an earlier probe still
                // held pesquisando, so this store was never probed.
                if (!iniciado)
                {
                    lblEstadoWS.Text = "---";
                    lblVersaoMGV6.Text = "---";
                }

                // Cleared on every exit so the next selection can start a probe, even after a
                // timeout. A probe thread still blocked in VerificaConexao posts its result later,
                // and that result is kept only if the same store is still selected.
                pesquisando = false;
                Cursor.Current = Cursors.Arrow;
            }
            catch (Exception e)
            {
                lblEstadoWS.Text = "---";
                lblVersaoMGV6.Text = "---";
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
            finally
            {
                pesquisando = false;
            }
        }

        private void VerificaWebServiceAssincrono(LojaTO loja)
        {
            ThreadStart delegado = delegate()
            {
                VerificaWebServiceAsincMethod(loja);
            };

            Thread t = new Thread(delegado);
            t.IsBackground = true;
            // The store code in the thread name identifies the probe in a debugger.
            t.Name = string.Format("VerificaWebServiceAssincrono : {0}", loja.Codigo);
            t.Priority = ThreadPriority.AboveNormal;

            t.Start();
        }

        private delegate void AtualizaEstadoWebServiceCallback(string versao, string estado, int codigoLoja);

        private void VerificaWebServiceAsincMethod(LojaTO loja)
        {
            try
            {
                // Each branch clears pesquisando before updating the labels, so the wait loop in
                // VerificaWebService can end as soon as the result is known.
                while (pesquisando)
                {

                    EnumProtocolo enumProtocolo = EnumProtocolo.HTTP;
                    // HTTP is used unless the store's Protocolo equals the TCP value. Reading
                    // .Value requires Protocolo and Porta to be set for any store that reaches
                    // this point.
                    if (loja.Protocolo.Value == (int)EnumProtocolo.TCP)
                        enumProtocolo = EnumProtocolo.TCP;

                    string versao = string.Empty;
                    if (WebServiceController.VerificaConexao(loja.UrlDoWebService, loja.Porta.Value, enumProtocolo, out versao, false))
                    {
                        pesquisando = false;
                        // 120203 and 120204 are the same tags as TAG_WS_ATIVO and
                        // TAG_WS_DESATIVADO.
                        AtualizaEstadoWebService(versao, TraducaoAlnolor.TraduzTagCache(120203), loja.CodigoInt);
                    }
                    else
                    {
                        pesquisando = false;
                        AtualizaEstadoWebService("---", TraducaoAlnolor.TraduzTagCache(120204), loja.CodigoInt);
                    }
                }
            }
            catch (Exception e)
            {
                pesquisando = false;
                LoggerApp.GeraLog(CategoriaLogAplicacao.ErroSistema, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private void AtualizaEstadoWebService(string versao, string estado, int codigoLoja)
        {
            if (this.InvokeRequired)
            {
                // Chama o método novamente, porém indica que está sendo executado na thread correta
                AtualizaEstadoWebServiceCallback d = new AtualizaEstadoWebServiceCallback(AtualizaEstadoWebService);
                this.Invoke(d, new object[] { versao, estado, codigoLoja });
            }
            else
            {
                // Results can arrive after the selection changed or was cleared; this check and
                // the next one drop any result that is not for the selected store.
                if (listViewLojasSinc.SelectedItems.Count == 0)
                    return;

                //Valida se a informação que está sendo atualizada é do item que está selecionado na tela.
                if ((listViewLojasSinc.SelectedItems[0].Tag as DadosLoja).Loja.CodigoInt != codigoLoja)
                    return; //retorna caso não seja

                lblEstadoWS.Text = estado;
                lblVersaoMGV6.Text = versao;
            }  
        }


        /// <summary>
        /// Maps a sync state to the network label text. Desconhecida and any value not listed give
        /// the same "---" as SEM_INFORMACAO.
        /// </summary>
        private static string ObtemDescricaoEstadoRede(EstadoSincLoja estadoSincLoja)
        {
            switch (estadoSincLoja)
            {
                case EstadoSincLoja.Desconhecida:
                    return "---";
                case EstadoSincLoja.Atualizada:
                    return TraducaoAlnolor.TraduzTagCache(120201);
                case EstadoSincLoja.Falha:
                    return TraducaoAlnolor.TraduzTagCache(120202);
                default:
                    return "---";
            }
        }



        /// <summary>
        /// Stops monitoring through the Enabled setter, so it waits up to 500 ms for the monitor
        /// thread.
        /// </summary>
        public void Encerra()
        {
            Enabled = false;
        }

        /// <summary>
        /// Indica uma loja sincronizada e seu estado de sincronização.
        /// </summary>
        private class DadosLoja
        {

            /// <summary>
            /// The store record that the detail panel and the stale-result check in
            /// AtualizaEstadoWebService read through the list item's Tag.
            /// </summary>
            public LojaTO Loja { get; set; }

            public EstadoSincLoja EstadoSincronizacaoGlobal { get; set; }

            public int Codigo { get; set; }

            public string DescricaoParaIcone { get; set; }

            public string DescricaoTO { get; set; }
        }

      

        /// <summary>
        /// The int constants are translation tags passed to TraducaoAlnolor.TraduzTagCache.
        /// </summary>
        internal static class CONSTANTES
        {

            public const int NAO_FOI_POSSIVEL_ESTABELECER_CONEXAO = 119712;
            public const int EDERECO_INFORMADO_INVALIDO = 119713;

            /// <summary>
            /// Tag para "Ativo"
            /// </summary>
            public const int TAG_WS_ATIVO = 120203;
            /// <summary>
            /// Tag para "Desativado"
            /// </summary>
            public const int TAG_WS_DESATIVADO = 120204;
            /// <summary>
            /// Tag para "Detalhes Lojas Sinc"
            /// </summary>
            public const int TAG_DETALHE_LOJA = 120200;

            /// <summary>
            /// Address templates that take the host as {0} and the port as {1}.
            /// </summary>
            public const string TCP_ADDRESS = "net.tcp://{0}:{1}/tcp";
            public const string HTTP_ADDRESS = "http://{0}:{1}/MGV6_WCF/soap";

            /// <summary>
            /// Texto que representa a ausência de informação
            /// </summary>
            public const string SEM_INFORMACAO = "---";

            /// <summary>
            /// Milissegundos para efetuar a verificação caso o WS não responda.
            /// </summary>
            public const int TIME_OUT_VERIFICA_WS = 6000;

            /// <summary>
            /// Tag para "Carregando Informações"
            /// </summary>
            public const int CARREGANDO_INFORMACAO = 120079;

        }

        /// <summary>
        /// Each member's integer value doubles as its icon index in imageList, and its attribute
        /// gives the translation tag for the icon caption.
        /// </summary>
        private enum EstadoSincLoja
        {
            [TraducaoTagAttribute(120074)]
            Desconhecida,

            [TraducaoTagAttribute(120075)]
            Atualizada,

            [TraducaoTagAttribute(120076)]
            Falha
        }
    }
}

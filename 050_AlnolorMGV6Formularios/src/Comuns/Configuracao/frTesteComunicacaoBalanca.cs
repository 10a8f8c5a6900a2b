/*
 * Tests whether a scale answers a status request and, for communication modes 3 and 4, traces the
 * network route to the target IP, showing both results on the form. Load sizes the form, shows the
 * waiting panel and starts a timer; the first tick starts a BackgroundWorker whose DoWork runs
 * TestaComunicacao and then, if needed, TesteRede. Results reach the controls through
 * AtualizaTela, keyed by a stage number and marshalled to the UI thread, while AtualizaStatus
 * advances the progress bar. While the worker runs, the form cannot close: btnFechar only sets
 * processoCancelado, and the completed handler then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.Componentes;
using System.Net;
using Alnolor.Componentes.Eventos;
using System.Threading;
using System.Net.NetworkInformation;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using DevExpress.XtraEditors;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frTesteComunicacaoBalanca : frManutencaoEspecifico
    {
        /// <summary>
        /// Target of the traceroute labels, chosen in Load: the logged store's IP when the
        /// integration type is NaoCriptografa, otherwise the scale's own IP.
        /// </summary>
        private string ip;

        /// <summary>
        /// Must be set before the form loads, since Load reads it. TestaComunicacao and
        /// AtualizaVersaoBalanca replace it with a freshly loaded record.
        /// </summary>
        public BalancaTO Balanca { get; set; }
        /// <summary>
        /// Set only by btnFechar while the worker is busy. It is read after stage 1 in DoWork, on
        /// every traceroute progress report, and by the completed handler.
        /// </summary>
        private bool processoCancelado = false;
        BackgroundWorker bgworker = new BackgroundWorker();

        public frTesteComunicacaoBalanca()
        {
            InitializeComponent();
        }

        private void frTesteComunicacaoBalanca_Load(object sender, EventArgs e)
        {
            TipoCriptografiaEnum tipoEv = PoliticaSegurancaNegocio.ObtemTipoIntegracao();

            if (tipoEv == TipoCriptografiaEnum.NaoCriptografa)
                ip = InformacoesMGV.LojaLogada.EnderecoIP;
            else
                ip = Balanca.EnderecoIP;
            
            // Modes 3 and 4 get the wide layout, which also shows tabControl2 at x=369; the 456
            // width shows only the communication tab.
            if ((Balanca.MeioComunicacao == 3) || (Balanca.MeioComunicacao == 4))
                this.Width = 815;
            else
                this.Width = 456;

            // Covers the content area left of the button column, e.g. 815 - 86 = 729.
            pnlAguardar.Width = this.Width - pBotoes.Width ;
            pnlAguardar.Left = 3;
            pnlAguardar.Top = 6;
            pnlAguardar.Visible = true;
            txtDetalhes.Visible = false;

            // When ip is empty, the designer text stays in place.
            if (!String.IsNullOrEmpty(ip))
                lblRota.Text = string.Format(TraducaoAlnolor.TraduzTagCache(18530, ""), ip);

            this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            // Centres the bar in the content area, e.g. (815 - 86 - 290) / 2 = 219.
            pbProgresso.Left = (this.Width - pBotoes.Width - pbProgresso.Width) / 2;
            // One step is taken after the communication test and the rest by traceroute progress
            // events. The completed handler fills the bar regardless of how many steps ran.
            pbProgresso.Properties.Maximum = 31;
            pbProgresso.Properties.Step = 1;
            pbProgresso.Position = 0;
            
            // The work starts from the first tick, 300 ms after Load has returned.
            tmrInicia.Start();
        }

        private void tmrInicia_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick run the test only once.
            tmrInicia.Stop();
            Cursor.Current = Cursors.WaitCursor;
            
            // Removing before adding keeps exactly one subscription, even if this handler ran
            // before.
            bgworker.DoWork -= new DoWorkEventHandler(bgworker_DoWork);
            bgworker.DoWork += new DoWorkEventHandler(bgworker_DoWork);

            bgworker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);
            bgworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);

            bgworker.RunWorkerAsync();
        }

        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Fills the bar, repaints it with DoEvents and holds it for 300 ms before the panel is
            // hidden.
            pbProgresso.Position = pbProgresso.Properties.Maximum;
            Application.DoEvents();
            Thread.Sleep(300);

            // A close request made during the work is honoured here, since FormClosing no longer
            // blocks it. Otherwise the panel is hidden to reveal the results.
            if (processoCancelado)
                Close();
            else
                pnlAguardar.Visible = false;
        }

        private delegate void AtualizaTelaDelegate(int etapa, bool testeOK, List<IPAddress> lista, Exception erro, TraceRoute tr, string msgErro = "");
        /// <summary>
        /// Stages: 1 communication result, 2 network result, 3 route details, 4 exception from
        /// either test, 5 model check. Invoke is synchronous, so the worker waits until the
        /// controls are updated.
        /// </summary>
        private void AtualizaTela(int etapa, bool testeOK, List<IPAddress> lista, Exception erro, TraceRoute tr, string msgErro="")
        {
            if (this.InvokeRequired)
            {
                AtualizaTelaDelegate at = new AtualizaTelaDelegate(AtualizaTela);
                this.Invoke(at, new object[] {etapa, testeOK, lista, erro, tr, msgErro});
            }
            else
            {
                if (etapa == 1)
                {
                    if (testeOK) 
                    {
                        imgTesteComunicacao.Image = Properties.Resources.aplicado;
                        lblMsgTesteComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(118072);
                    }
                    else
                    {
                        imgTesteComunicacao.Image = Properties.Resources.stop;
                        // A non-empty msgErro comes from the authorization check in
                        // TestaComunicacao; an empty one gets the generic failure text.
                        if (msgErro.Length == 0)
                            lblMsgTesteComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18127);
                        else
                            lblMsgTesteComunicacao.Text = msgErro;
                    }
                }
                else if (etapa == 2)
                {
                    if (testeOK)
                        
                    {
                        imgTesteRede.Image = Properties.Resources.aplicado;
                        lblMsgTesteRede.Text = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(18531), ip);
                    }
                    else 
                    {
                        imgTesteRede.Image = Properties.Resources.stop;
                        lblMsgTesteRede.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18532);
                    }
                }
                else if (etapa == 3)
                {
                    txtDetalhes.Clear();
                    // tr must be non-null for stage 3. An unreachable address replaces the hop
                    // list with a single message.
                    if (tr.EnderecoIPInacessivel)
                        txtDetalhes.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18533);
                    else if (lista != null)
                    {
                        foreach (IPAddress s in lista)
                        {
                            string st = (s == null) ? TraducaoAlnolor.TraduzTagCache(18529, "") : s.ToString() + " - OK";
                            txtDetalhes.Text += System.Environment.NewLine + st;
                        }
                        txtDetalhes.Text = txtDetalhes.Text.Trim();
                    }
                }
                else if (etapa == 4)
                {
                    imgTesteRede.Image = Properties.Resources.stop;
                    lblMsgTesteRede.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(18532);
                    // erro must be non-null for stage 4.
                    txtDetalhes.Text = erro.Message;
                }
                else if (etapa == 5)
                {
                    // Runs on the UI thread because it may show an alert owned by this form.
                    AtualizaVersaoBalanca();
                }
            }
        }

        /// <summary>
        /// Compares the model returned by ObtemModeloPelaVersao with the stored CodTipoBalanca. If
        /// they differ and the record is found, it saves the new type, reloads Balanca and alerts
        /// with the type's name. Exceptions go to TrataException, so they never reach DoWork.
        /// </summary>
        private void AtualizaVersaoBalanca()
        {
            using (BalancaNegocio balNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                try
                {
                    TipoBalancaEnum tipoBalancaAtual = balNeg.ObtemModeloPelaVersao(Convert.ToInt32(Balanca.Codigo));
                    TipoBalancaEnum tipoBalanca = (TipoBalancaEnum)Balanca.CodTipoBalanca;

                    if (tipoBalanca != tipoBalancaAtual)
                    {
                        if (balNeg.Localiza(Balanca.Codigo))
                        {
                            balNeg.CodTipoBalanca = (Int32)tipoBalancaAtual;
                            balNeg.Salva();

                            // Reloaded so that later reads of Balanca see the saved type.
                            Balanca = balNeg.SelecionaPorCodigo(Convert.ToInt32(Balanca.Codigo), false);

                            using (TipoBalancaNegocio tipBalNeg = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                            {
                                var tipoBalConfig = tipBalNeg.SelecionaPorCodigo(Balanca.CodTipoBalanca, false, false);

                                string msg = TraducaoAlnolor.TraduzTagCache(18523, "");
                                msg = string.Format(msg, tipoBalConfig.Nome);
                                Mensagem.Alerta(this, msg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TrataException(ex);
                }
            }
        }
        
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Keeps the catch block from overwriting a stage 1 result that was already shown.
            bool etapa1Exibida = false;
            try
            {
                string msgErro;
                bool testeComunicacao = TestaComunicacao(out msgErro);
                // One progress step for the communication test.
                AtualizaStatus(null);
                AtualizaTela(1, testeComunicacao, null, null, null, msgErro);
                etapa1Exibida = true;

                // Cancellation is checked only here, so a requested close skips the network test.
                if ((processoCancelado) )
                    return;

                if ((Balanca.MeioComunicacao == 3) || (Balanca.MeioComunicacao == 4))
                {
                    testeComunicacao = TesteRede();
                    AtualizaTela(2, testeComunicacao, null, null, null);
                }
                
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception from either test lands here. It is shown on the network tab; when
                // the communication test is the one that threw, the status tab shows a failure too.
                if (!etapa1Exibida)
                    AtualizaTela(1, false, null, null, null, "");
                AtualizaTela(4, false, null, ex, null);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Traces up to 30 hops to the same IP that Load chose, then shows the hops as stage 3 and
        /// returns tr.CheckIP. Progress is subscribed before the trace starts, so every report
        /// advances the bar.
        /// </summary>
        private bool TesteRede()
        {
            TraceRoute tr = new TraceRoute();

            tr.onProgresso += new EventHandler<ProgressoEvento>(tr_onProgresso);

            List<IPAddress> caminho;

            TipoCriptografiaEnum tipoEv = PoliticaSegurancaNegocio.ObtemTipoIntegracao();

            if (tipoEv == TipoCriptografiaEnum.NaoCriptografa)
                caminho = tr.GetTraceRoute(InformacoesMGV.LojaLogada.EnderecoIP, 30);
            else
                caminho = tr.GetTraceRoute(Balanca.EnderecoIP, 30);
                        
            // The testeOK argument is not read for stage 3.
            AtualizaTela(3, true, caminho, null, tr);

            return tr.CheckIP; // true se OK, false se falhou
        }
        
        private delegate void AtualizaStatusDelegate(ProgressoEvento e);
        /// <summary>
        /// The argument is not used; each call advances the bar by one step on its owning thread.
        /// </summary>
        private void AtualizaStatus(ProgressoEvento p)
        {
            if (pbProgresso.InvokeRequired)
            {
                AtualizaStatusDelegate at = new AtualizaStatusDelegate(AtualizaStatus);
                pbProgresso.Invoke(at, new object[] {p});
            }
            else
            {
                pbProgresso.PerformStep();
                pbProgresso.Refresh();
            }
        }
                
        private void tr_onProgresso(object sender, ProgressoEvento e)
        {
            // Hands the close request to the traceroute on every progress report.
            e.Cancelado = processoCancelado;
            AtualizaStatus(e);
        }
           
        /// <summary>
        /// Requests the scale's details, then polls their state once per second while it is
        /// SolicitacaoEnviada or SolicitacaoReenviada. If the state is BalancaEncontrada, it
        /// reloads the record and checks authorization, returning true only when the scale is
        /// authorized. Any other final state logs an error and returns false with an empty msgErro.
        /// </summary>
        private bool TestaComunicacao(out string msgErro)
        {
            bool testeOk = false;
            msgErro = "";
            // This is a limit in seconds, not a count of polls.
            int tentativas = 10;

            Cursor.Current = Cursors.WaitCursor;
            using (Alnolor.MGV6.Negocio.Persistencia.ConsultaEstadoBalancaNegocio cebNeg =
            new Alnolor.MGV6.Negocio.Persistencia.ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                int codigoProcesso;
                cebNeg.ConsultaDetalhesBalanca(Balanca, out codigoProcesso);
                bool repetir = true;
                DateTime inicio = DateTime.Now;

                EstadoComunicacaoBalancaEnum retorno = EstadoComunicacaoBalancaEnum.Desconhecido;
                do
                {
                    // The first state read happens one second after the request.
                    Thread.Sleep(1000);
                    retorno = cebNeg.RetornaEstadoDaComunicacaoComABalanca(codigoProcesso,Convert.ToInt32(Balanca.Codigo));
                    // The loop always runs once and stops on any other state, or after the poll
                    // that finds more than 10 s elapsed, about 11 polls, keeping whatever state
                    // that poll returned.
                    repetir = ((retorno == EstadoComunicacaoBalancaEnum.SolicitacaoEnviada) || (retorno == EstadoComunicacaoBalancaEnum.SolicitacaoReenviada)) && (DateTime.Now.Subtract(inicio).TotalSeconds <= tentativas);
                }
                while (repetir);
                if (retorno == EstadoComunicacaoBalancaEnum.BalancaEncontrada)
                {
                    using (BalancaNegocio balNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // Int16.Parse throws for a code outside the Int16 range; DoWork then
                        // reports the exception as stage 4.
                        Balanca = balNeg.SelecionaPorCodigo(Int16.Parse(Balanca.Codigo),false);
                        if (!BalancaNegocio.VerificaSeBalancaEstaAutorizadaParaComunicar(Balanca.PossuiDadosDMP, Balanca.InformacoesDMP, InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            msgErro = string.Format(TraducaoAlnolor.TraduzTagCache(115669, ""), Balanca.Codigo);
                            testeOk = false;
                        }
                        else
                        {
                            testeOk = true;
                            // The model check runs before the success log, while the worker is
                            // still inside the communication test.
                            AtualizaTela(5, testeOk, null, null, null);

                            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso11(EventosLogEnumP11.EnviarDadosBalanca, RetornoMsgLogEnum.Retorno, LogAlnolorMessageNegocio.SituacaoEnum.SINCRO_TESTE_COMUNICA_BALANCA_OK, Convert.ToInt32(Balanca.Codigo));
                        }
                    }
                }
                else
                    LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso11(EventosLogEnumP11.EnviarDadosBalanca, RetornoMsgLogEnum.Retorno, LogAlnolorMessageNegocio.SituacaoEnum.SINCRO_TESTE_COMUNICA_BALANCA_ERRO, Convert.ToInt32(Balanca.Codigo));
            }

            return testeOk;

        }
        
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (txtDetalhes.Visible)
                txtDetalhes.Visible = false;
            else
                txtDetalhes.Visible = true;
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            // While the worker is busy, the click only requests cancellation; the completed
            // handler closes the form.
            if (bgworker.IsBusy)
                processoCancelado = true;
            else
                Close();
        }

        private void frTesteComunicacaoBalanca_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close while the worker runs, but only btnFechar sets processoCancelado,
            // so only that route closes the form once the work ends.
            if (bgworker.IsBusy)
                e.Cancel = true;
        }
    }
}

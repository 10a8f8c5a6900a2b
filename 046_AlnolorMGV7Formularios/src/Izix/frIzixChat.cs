/*
 * Hosts a chat control in a form and connects it to a shared controller instance. On load, the
 * form builds a configuration of translated texts, month names, dislike reasons, labels, limits
 * and prompt ideas, passes it to the control, and subscribes to the control's events. Each handler
 * forwards one user action (prompt, rating, source lookup, history reload or deletion) to the
 * controller and pushes the result back into the control. Prompts go through a one-slot semaphore
 * and a two-second repeat check, so only one request runs at a time. Errors in the handlers are
 * logged, not shown.
 */
using DevExpress.XtraEditors;
using IzixAgentMGV7.Izix;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using PRIRALIX.Izix.WindowsForms.UserControls;
using EnumMotivoDislike = PRIRALIX.Lanlaria.WindowsForms.UserControls.AvaliacaoChatControl.EnumMotivoDislike;

namespace Alnolor.MGV7.Formularios.Izix
{
    public partial class frIzixChat : Form
    {
        /// <summary>
        /// The last accepted prompt and the stopwatch restarted on its acceptance work together to
        /// drop a repeat of the same prompt that arrives within 2000 ms.
        /// </summary>
        private string _lastPrompt = "";
        private Stopwatch _swLastMessage = new Stopwatch();
        /// <summary>
        /// A semaphore with one slot. Prompts try it without waiting, so a prompt that arrives
        /// while another request is in flight is discarded, not queued.
        /// </summary>
        private readonly SemaphoreSlim _promptSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// The prompt delegate is kept in a field so the same instance can be removed and added
        /// again. A new lambda would not match the delegate already subscribed, and -= would not
        /// remove it.
        /// </summary>
        private PRIRALIX.Izix.WindowsForms.UserControls.ChatControl.PromptUserEventHandler _promptUserHandler;

        /// <summary>
        /// Holds the translated text for each dislike reason, resolved once when the form is
        /// constructed. GetAllMotivoDislikeDictionary falls back to the enum name for any reason
        /// missing from this map.
        /// </summary>
        private Dictionary<EnumMotivoDislike, string> _dictTraducoesEnum = new Dictionary<EnumMotivoDislike, string>() {
            { EnumMotivoDislike.RespostaNaoClara, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002627) },
            { EnumMotivoDislike.RespostaIncompleta, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002628) },
            { EnumMotivoDislike.RespostaIrrelevanteParaPergunta, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002629) },
            { EnumMotivoDislike.RespostaMuitoGenerica, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002630) },
            { EnumMotivoDislike.RespostaComErrosFactuais, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002631) },
            { EnumMotivoDislike.NaoRespondeuMinhaDuvida, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002632) },
            { EnumMotivoDislike.OutroMotivo, TraducaoAlnolor.ObtemInstancia().TraduzTag(2002633) },
        };

        public frIzixChat()
        {
            InitializeComponent();

            this.Icon = Properties.Resources.izix_logo_icon;

            // Each handler is removed before it is added, which keeps at most one subscription per
            // handler.
            this.Load -= this.FrIzixChat_Load;
            this.Load += this.FrIzixChat_Load;

            this.FormClosing -= FrIzixChat_FormClosing;
            this.FormClosing += FrIzixChat_FormClosing;
        }

        private void FrIzixChat_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The chat control is disposed before the form finishes closing, and the thread
                // then sleeps 500 ms, blocking the UI thread. An exception at this step is logged
                // and the close goes on.
                chatControl1.Dispose();
                Thread.Sleep(500);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Maps every EnumMotivoDislike value, keyed by its underlying integer, to its translated
        /// text, or to its enum name when no translation is present. The configuration's
        /// TraducoesMotivoDislike property takes this int-keyed form.
        /// </summary>
        private Dictionary<int, string> GetAllMotivoDislikeDictionary()
        {
            Dictionary<int, string> traducoesEnum = new Dictionary<int, string>();

            foreach (EnumMotivoDislike item in Enum.GetValues(typeof(EnumMotivoDislike)))
            {
                if (_dictTraducoesEnum.ContainsKey(item))
                {
                    traducoesEnum.Add((int)item, _dictTraducoesEnum[item]);
                }
                else
                {
                    traducoesEnum.Add((int)item, item.ToString());
                }
            }

            return traducoesEnum;
        }

        /// <summary>
        /// Returns twelve month names in the order listed, one translation tag each, for the
        /// control's Meses setting.
        /// </summary>
        private string[] TraduzirMeses()
        {
            string[] meses = {
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002502),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002503),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002504),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002505),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002506),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002507),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002508),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002509),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002510),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002511),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002512),
                TraducaoAlnolor.ObtemInstancia().TraduzTag(2002513),
            };

            return meses;
        }

        private void FrIzixChat_Load(object sender, EventArgs e)
        {
            try
            {
                string tituloBotaoNovaConversa = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002514);
                // The translated text contains literal backslash-n sequences, which are turned
                // into real line breaks here.
                string msgIzix = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002515).Replace("\\n", "\n");
                string msgBoasVindas = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002516);
                string tooltipBotaoFechar = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002525);
                string tooltipBotaoEnviar = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002526);
                string txtSelecionarRotulos = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002527);
                string titleMessageAvaliacao = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002528);
                string tituloAvaliacaoMensagemSelect = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002529);
                string tituloAvaliacaoMensagemObservacao = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002530);
                string textoCampoInformacaoObrigatorio = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002531);
                string tituloModalConsultaFonte = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002532);
                string msgApagarMensagens = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002533);
                string btnSimApagarMensagens = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002534);
                string btnNaoApagarMensagens = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002535);
                string placeholderAreaDeMensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002536);
                string tituloAreaFiltroRotulos = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002537);
                string tituloBotaoApagarConversa = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002800);
                string msgTrocaTopico = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002801);

                // The limits, available labels and prompt ideas come from the controller. The web
                // view's application path is the user's local application-data folder combined
                // with the product name.
                var chatControlConfig = new ChatControlConfig()
                {
                    Meses = this.TraduzirMeses(),
                    MsgTrocaTopicosAutomatica = msgTrocaTopico,
                    TextoBotaoIniciarNovaConversa = tituloBotaoNovaConversa,
                    TextoBotaoApagarConversa = tituloBotaoApagarConversa,
                    TextoMsgIzix = msgIzix,
                    TextoMsgBotBoasVindas = msgBoasVindas,
                    BotaoFechar = tooltipBotaoFechar,
                    BotaoEnviar = tooltipBotaoEnviar,
                    TextoSelecionar = txtSelecionarRotulos,
                    TextoMensagemTitulo = titleMessageAvaliacao,
                    TextoMensagemTituloSelect = tituloAvaliacaoMensagemSelect,
                    TextoMensagemTituloCampoObservacao = tituloAvaliacaoMensagemObservacao,
                    TextoCampoObrigatorio = textoCampoInformacaoObrigatorio,
                    TraducoesMotivoDislike = this.GetAllMotivoDislikeDictionary(),
                    TextoTituloModalConsultarFonteDeDados = tituloModalConsultaFonte,
                    TextoMensagemConfApagarMensagens = msgApagarMensagens,
                    BotaoSim = btnSimApagarMensagens,
                    BotaoNao = btnNaoApagarMensagens,
                    PlaceHolderTextArea = placeholderAreaDeMensagem,
                    LimiteMaximoCaracteresInputUsuario = IzixController.Instancia.LimiteInputCaracteresUsuario,
                    TituloAreaFiltro = tituloAreaFiltroRotulos,
                    RotulosDisponiveis = IzixController.Instancia.RotulosDisponiveis,
                    IdeiasDePrompt = IzixController.Instancia.IdeiasPrompt,
                    Usuario = InformacoesMGV.UsuarioLogado,
                    WebCoreViewApplicationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Application.ProductName),
                };

                // Clearing Owner detaches this form from any owning form before the control is
                // configured.
                this.Owner = null;
                chatControl1.ConfigurarComponente(chatControlConfig);

                chatControl1.OnAvaliacaoUser -= this.ChatControl1_OnAvaliacaoUser;
                chatControl1.OnAvaliacaoUser += this.ChatControl1_OnAvaliacaoUser;

                chatControl1.OnMostrarFonteResposta -= this.ChatControl1_OnMostrarFonteResposta;
                chatControl1.OnMostrarFonteResposta += this.ChatControl1_OnMostrarFonteResposta;

                // The Task-returning handler is wrapped in an async lambda to fit the event's
                // delegate type. The handler catches its own exceptions, so none escape the
                // lambda.
                this._promptUserHandler = async (s, p) => await ChatControl1_OnPromptUser(s, p);
                chatControl1.OnPromptUser -= _promptUserHandler;
                chatControl1.OnPromptUser += _promptUserHandler;

                chatControl1.OnApagarHistoricoConversa -= this.ChatControl1_OnApagarHistoricoConversa;
                chatControl1.OnApagarHistoricoConversa += this.ChatControl1_OnApagarHistoricoConversa;

                chatControl1.OnRecarregarConversa -= this.ChatControl1_OnRecarregarConversa;
                chatControl1.OnRecarregarConversa += this.ChatControl1_OnRecarregarConversa;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Asks the controller for the messages matching the given labels and replaces the
        /// control's messages with them, passing an empty translation map. Because this handler is
        /// async void, the catch below is the only place its failures are handled.
        /// </summary>
        private async void ChatControl1_OnRecarregarConversa(object sender, string rotulos)
        {
            try
            {
                var mensagensTO = await IzixController.Instancia.RecarregarConversas(rotulos);

                this.chatControl1.RecarregarMensagens(mensagensTO, new Dictionary<int, string>());
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private async void ChatControl1_OnApagarHistoricoConversa(object sender, string rotulos)
        {
            try
            {
                // History is reloaded only when the controller reports that the current session
                // was deactivated; otherwise the control keeps its messages.
                var desativado = IzixController.Instancia.DesativarSessaoAtual();
                if (desativado)
                {
                    var mensagensTO = await IzixController.Instancia.RecarregarConversas(rotulos);

                    this.chatControl1.RecarregarMensagens(mensagensTO, new Dictionary<int, string>());
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private async Task ChatControl1_OnPromptUser(object sender, string prompt)
        {
            bool semaphoreAcquired = false;
            try
            {
                // WaitAsync(0) returns at once: true takes the slot, while false means a request
                // is already running and this prompt is dropped. The finally block releases only a
                // slot that was acquired, so a rejected call never releases one.
                semaphoreAcquired = await _promptSemaphore.WaitAsync(0);
                if (!semaphoreAcquired) return; // Já tem uma requisição em andamento

                LoggerApp.GeraLog("ChatControl1_OnPromptUser - passou do semárforo: " + prompt, Alnolor.Componentes.Logger.CategoriaLogAplicacao.Debug);

                // Worked example: the same prompt, compared ignoring case under the current
                // culture, arriving 1500 ms after the last accepted one is skipped, while at 2500
                // ms or with different text it goes through. The stopwatch restarts only on
                // acceptance, so skipped repeats do not extend the window. Because _lastPrompt
                // starts empty and the stopwatch starts at 0, an empty first prompt is skipped.
                if (_lastPrompt.Equals(prompt, StringComparison.CurrentCultureIgnoreCase) && this._swLastMessage.ElapsedMilliseconds < 2000)
                {
                    return; // evitar duplicação da pergunta em virtude do conceito do evento de clique no TextArea, enter e blur
                }

                _lastPrompt = prompt;
                _swLastMessage.Restart();

                var melhorResposta = await IzixController.Instancia.SubmitPrompt(prompt);

                // A null answer shows nothing. When Item3 is true and Item4 has at least one
                // entry, the control first switches topics (passing 2000). Then Item2 and Item1
                // are passed, in that order, to add the bot message.
                if (melhorResposta != null)
                {
                    if (melhorResposta.Value.Item3 && melhorResposta.Value.Item4 != null && melhorResposta.Value.Item4.Count > 0)
                    {
                        await this.chatControl1.TrocarTopicos(melhorResposta.Value.Item4, prompt, 2000);
                    }

                    await this.chatControl1.AddMessageBot(melhorResposta.Value.Item2, melhorResposta.Value.Item1);
                }

                return;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return;
            }
            finally
            {
                if (semaphoreAcquired)
                    _promptSemaphore.Release();
            }
        }

        private async void ChatControl1_OnMostrarFonteResposta(object sender, string idMensagem, string rotulos)
        {
            try
            {
                // Fetches the source document for the message and its labels from the controller,
                // then shows it in the control.
                var documento = await IzixController.Instancia.GetDocumentSource(idMensagem, rotulos);

                await this.chatControl1.MostrarFonteDocumento(documento);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        private async void ChatControl1_OnAvaliacaoUser(object sender, string idMensagem, bool? avaliacao, string rotulos, string motivo, string feedback)
        {
            try
            {
                // The rating, which may be null, is sent to the controller synchronously. The
                // control updates its display of the rating only when the controller reports
                // success.
                var concluido = IzixController.Instancia.AvaliarMensagem(idMensagem, avaliacao, motivo, feedback);

                if (concluido)
                    await this.chatControl1.AtualizarAvaliacaoMensagem(idMensagem, avaliacao);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }
    }
}

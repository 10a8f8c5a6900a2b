/*
 * Hosts a chat interface inside a WebView2 control and passes events both ways between the page
 * script and the host form. The constructors or ConfigurarComponente first store CSS, JavaScript,
 * texts, images, labels and prompt ideas in fields. Later, Load or Inicializar runs
 * InitializeWebViewAsync, which creates the browser in a user-data folder, wires the JsInterop
 * events, exposes the interop object to script and navigates to the HTML built by
 * MontaHTMLInicial. Page actions come back through JsInterop and are raised again as the control's
 * own events on the UI thread. Host-to-page updates build message HTML or call page functions
 * through ExecuteScriptAsync, with string arguments escaped by hand.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alnolor.Izix.WindowsForms.UI.TO;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public partial class ChatControl : UserControl
    {
        /// <summary>
        /// TrocarTopicos fills {0} with the comma-joined topic names. The C# literal puts a
        /// backslash before each double quote around {0}. ConfigurarMsgTrocarTopicos can replace
        /// this text with any non-empty string.
        /// </summary>
        private string _msgTrocaTopicosAutomatica = "A opção \\\"{0}\\\" do filtro de tópicos foi selecionada. Deseja continuar trocando ou gostaria de usar outra opção do filtro?";
        /// <summary>
        /// One interop instance serves the control's whole lifetime. InitializeWebViewAsync
        /// subscribes its events and publishes it to the page as "interop". Dispose unsubscribes
        /// the same handlers.
        /// </summary>
        private JsInterop _interop = new JsInterop();

        /// <summary>
        /// Gives the host a second way to start initialization, for example when the window handle
        /// did not exist yet at Load. Calls made after initialization has finished do nothing,
        /// because InitializeWebViewAsync checks _isWebView2Initialized.
        /// </summary>
        public void Inicializar()
        {
            if (!this.DesignMode)
            {
                InitializeWebViewAsync();
            }
        }

        /// <summary>
        /// The DesignMode check keeps the Windows Forms designer from creating a real browser
        /// environment.
        /// </summary>
        private void ChatControl2_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                InitializeWebViewAsync();
            }
        }

        /// <summary>
        /// Initialization is tied to Load, so it runs once the control is shown and has a handle.
        /// </summary>
        public ChatControl()
        {
            this.Load += ChatControl2_Load;
            InitializeComponent();
        }

        /// <summary>
        /// The CSS and JavaScript are stored before the control loads, so they are in place when
        /// MontaHTMLInicial builds the page during initialization.
        /// </summary>
        public ChatControl(string cssFile, string javascriptFile)
        {
            LoadCssFile(cssFile);
            LoadJavascriptFile(javascriptFile);
            this.Load += ChatControl2_Load;
            InitializeComponent();
        }

        public ChatControl(ChatControlConfig config)
        {
            ConfigurarComponente(config);
            this.Load += ChatControl2_Load;
            InitializeComponent();
        }

        public void ConfigurarComponente(ChatControlConfig config)
        {
            // A null configuration is rejected before any field is touched.
            if (config == null) throw new ArgumentNullException(nameof(config));

            LoadCssFile(config.CssFile);
            LoadJavascriptFile(config.JavascriptFile);

            // Texts guarded by IsNullOrEmpty keep their current values when the config leaves them
            // empty. The unguarded setters below receive the config value as it is, including
            // null.
            if (!string.IsNullOrEmpty(config.TextoSelecionar)) ConfigurarStringSelecionar(config.TextoSelecionar);
            ConfigurarImagemBOT(config.ImgBotImagePath);
            ConfigurarImagemLike(config.ImgLikeBtnPath);
            ConfigurarImagemDislike(config.ImgDislikeBtnPath);
            ConfigurarImagemSourceDocument(config.ImgSourceDocumentPath);
            ConfigurarImagemSendIcon(config.ImgSendPromptIconPath);
            ConfigurarImagemLoadingPrompt(config.ImgLoadingPromptPath);
            ConfigurarMeses(config.Meses);
            ConfigurarTextoMsgBoasVindas(config.TextoMsgBotBoasVindas);
            ConfigurarTextoMsgIzix(config.TextoMsgIzix);
            ConfigurarTextoBotaoIniciarNovaConversa(config.TextoBotaoIniciarNovaConversa);
            ConfigurarTextoBotaoApagarConversa(config.TextoBotaoApagarConversa);
            ConfigurarUsuario(config.Usuario);
            ConfigurarImagemLogotipoIzixDesignMaior(config.ImgLoadingLogotipoIzixDesignMaiorPath);
            ConfigurarImagemLogotipoIzixDesignMenor(config.ImgLoadingLogotipoIzixDesignMenorPath);
            ConfigurarIconeNovaConversa(config.ImgIconeNovaConversaPath);
            ConfigurarImagemIdeiaPrompt(config.ImgIdeiaPath);
            ConfigurarIconeFiltroAtivo(config.ImgFiltroAtivoPath);
            ConfigurarIconeFiltroNaoAtivo(config.ImgFiltroNaoAtivoPath);
            ConfigurarIconeAbrirFiltroExpandido(config.ImgAbrirFiltroExpandidoPath);
            ConfigurarFontFamilySteelfishNormal(config.FontFamilySteelfishNormal);
            ConfigurarFontFamilyRubikItalic(config.FontFamilyRubikItalic);
            ConfigurarFontFamilyExo2SemiBold(config.FontFamilyExo2SemiBold);
            ConfigurarFontFamilyExo2Regular(config.FontFamilyExo2Regular);
            ConfigurarFontFamilyRubikRegular(config.FontFamilyRubikRegular);
            TraduzirMotivosDislike(config.TraducoesMotivoDislike);

            if (!string.IsNullOrEmpty(config.BotaoFechar))
                ConfigurarBotaoFechar(config.BotaoFechar);
            if (!string.IsNullOrEmpty(config.BotaoEnviar))
                ConfigurarBotaoEnviar(config.BotaoEnviar);
            if (!string.IsNullOrEmpty(config.TextoMensagemTitulo))
                ConfigurarMensagemTitulo(config.TextoMensagemTitulo);
            if (!string.IsNullOrEmpty(config.TextoMensagemTituloSelect))
                ConfigurarMensagemTituloSelect(config.TextoMensagemTituloSelect);
            if (!string.IsNullOrEmpty(config.TextoMensagemTituloCampoObservacao))
                ConfigurarMensagemTituloCampoObservacao(config.TextoMensagemTituloCampoObservacao);
            if (!string.IsNullOrEmpty(config.TextoCampoObrigatorio))
                ConfigurarMensagemCampoObrigatorio(config.TextoCampoObrigatorio);
            if (!string.IsNullOrEmpty(config.TextoTituloModalConsultarFonteDeDados))
                ConfigurarTituloModalConsultarFonteDeDados(config.TextoTituloModalConsultarFonteDeDados);
            if (!string.IsNullOrEmpty(config.TextoMensagemConfApagarMensagens))
                ConfigurarMensagemConfApagarMensagens(config.TextoMensagemConfApagarMensagens);
            if (!string.IsNullOrEmpty(config.BotaoSim))
                ConfigurarBotaoSim(config.BotaoSim);
            if (!string.IsNullOrEmpty(config.BotaoNao))
                ConfigurarBotaoNao(config.BotaoNao);
            // The character limit is always passed through, even when it is zero.
            ConfigurarLimiteCaracteres(config.LimiteMaximoCaracteresInputUsuario);
            if (!string.IsNullOrEmpty(config.PlaceHolderTextArea))
                ConfigurarPlaceHolderTextArea(config.PlaceHolderTextArea);
            if (!string.IsNullOrEmpty(config.TituloAreaFiltro))
                ConfigurarTituloAreaFiltro(config.TituloAreaFiltro);


            // This call throws ArgumentException for null or empty labels. By then the settings
            // above have already been applied, so a failed configuration is only partly applied.
            AtualizarRotulosDisponiveis(config.RotulosDisponiveis);
            InserirIdeiasDePrompt(config.IdeiasDePrompt);

            // The folder is read only inside InitializeWebViewAsync, so it must be set before the
            // first successful initialization to have any effect.
            ConfigurarPastaWebCoreView(config.WebCoreViewApplicationPath);
            ConfigurarMsgTrocarTopicos(config.MsgTrocaTopicosAutomatica);
        }

        /// <summary>
        /// The month name comes from _meses by zero-based index, so _meses needs at least 12
        /// entries. Example: 9:05 on 3 March gives "09:05 | 03 de " followed by _meses[2].
        /// </summary>
        private string FormataDataHora(DateTime data)
        {
            string hora = FormataZeroEsquerda(data.Hour, 2);
            string minuto = FormataZeroEsquerda(data.Minute, 2);
            string dia = FormataZeroEsquerda(data.Day, 2);
            string mes = this._meses[data.Month - 1];
            return $"{hora}:{minuto} | {dia} de {mes}";
        }

        private string FormataZeroEsquerda(int valor, int qtdeZeros)
        {
            // PadLeft only adds zeros and never cuts. Example: 7 with width 2 gives "07", while
            // 123 stays "123".
            return (valor).ToString().PadLeft(qtdeZeros, '0');
        }

        /// <summary>
        /// Builds the rating buttons for one bot message. The source-document button is added only
        /// when RAG was used and function calling was not.
        /// </summary>
        private string MontaAreaLikeDislike(string id, bool? avaliacao, bool ragUtilizado = true, bool functionCalling = false)
        {
            ragUtilizado = ragUtilizado && !functionCalling;


            string classeLike = "btnLike";
            string classeDislike = "btnDislike";

            // True marks the like button as "avaliado", false marks the dislike button, and null
            // marks neither.
            if (avaliacao.HasValue)
            {
                if (avaliacao.Value)
                {
                    classeLike += " avaliado";
                }
                else
                {
                    classeDislike += " avaliado";
                }
            }


            // The id goes without escaping into an HTML attribute and into a single-quoted
            // JavaScript argument. It must therefore contain no quotes or markup characters. A
            // Guid string, as used in TrocarTopicos, meets this rule.
            var htmlLike = $"<div class=\"{classeLike}\" id=\"likeBtn_{id}\" onclick=\"like('{id}')\" >\r\n                                 {this._imgLikeSVG}\r\n                               </div>";

            var htmlDislike = $"<div class=\"{classeDislike}\" id=\"dislikeBtn_{id}\"  onclick=\"dislike('{id}')\" >\r\n                                  {this._imgDislikeSVG}\r\n                               </div>";

            string htmlSourceDocument = "";
            if (ragUtilizado)
            {
                // The source button reuses the btnDislike class for styling but has its own id,
                // btnFonte_{id}, and calls showSource.
                htmlSourceDocument = $"<div class=\"btnDislike\" id=\"btnFonte_{id}\"  onclick=\"showSource('{id}')\" >\r\n                                    <img src=\"{this._imgSourceDocumentPath}\" />\r\n                               </div>";
            }

            return htmlLike + htmlDislike + htmlSourceDocument;
        }

        /// <summary>
        /// A message of type Mensagem gets only a timestamp footer. Every other type also gets the
        /// like, dislike and source area.
        /// </summary>
        private string MontaMsgRodape(string id, string data, bool? avaliacao, EnumTipoMensagemBot tipoMensagem, bool ragUtilizado = true, bool functionCalling = false)
        {
            string html = string.Empty;
            if (tipoMensagem == EnumTipoMensagemBot.Mensagem)
            {
                html = $@"
                <div class=""message-footer"">
                    <span class=""timestamp"">{data}</span>
                </div>";
            }
            else
            {
                html = $@"
                <div class=""message-footer"">
                    <span class=""timestamp"">{data}</span>
                    {MontaAreaLikeDislike(id, avaliacao, ragUtilizado, functionCalling)}
                </div>";
            }

            return html;
        }

        /// <summary>
        /// Gera o HTML de mensagem do Izix.
        /// Parametro ragUtilizado é para guardar se como foi gerada a mensagem do Izix foi a base documental. Se esse parametro for true então exibir o botão de fonte.
        /// Se o parametro ragUtilizado for false, então não exibir o botão de fonte.
        /// </summary>
        private string MontaMsgIzix(string mensage, string id, EnumTipoMensagemBot tipoMensagem, bool? avaliacao = null, bool ragUtilizado = true, bool functionCalling = false)
        {

            // Building a bot message removes the typing indicator first. So this string builder
            // has a side effect on the page each time it runs.
            CancelarIzixDigitando();

            // The bot text is inserted as raw HTML, not encoded, so markup in it is rendered. The
            // p_{id} wrapper gives the message content an id.
            string conteudo = $"<div id=\"p_{id}\">{mensage}</div>";


            return $@"
            <div class=""message-container izix-message"">
                <div class=""message-content"">
                     {conteudo}
                </div>
            {MontaMsgRodape(id, this.FormataDataHora(DateTime.Now), avaliacao, tipoMensagem, ragUtilizado, functionCalling)}    
            </div>   
            ";
        }

        /// <summary>
        /// The script is fired without being awaited, and it is skipped until the browser has been
        /// initialized.
        /// </summary>
        private void MontaMsgIzixDigitando()
        {
            if (this._isWebView2Initialized)
            {
                string script = "montaMsgIzixDigitando_Novo()";

                script = script.Replace("\\", "\\\\");
                script = script.Replace("'", "\\'");
                script = script.Replace("\r", "");
                script = script.Replace("\n", "");

                this.webView21.ExecuteScriptAsync(script);
            }
        }

        private string MontaRodapeMsgUsuario()
        {
            return @"                
                    <div class=""rodapeMsg"">
                        <span class=""time"">" + this.FormataDataHora(DateTime.Now) + @"</span>  
                    </div>";
        }

        /// <summary>
        /// The user's text is HTML-encoded, so markup shows as plain text. The user name, in
        /// contrast, is inserted as it is.
        /// </summary>
        private string MontaMsgUsuario(string mensage)
        {
            return @"
             <div class=""message-container user-message"">
                    <div class=""message-bubble user-bubble"">
                        <p>" + WebUtility.HtmlEncode(mensage) + @"</p>
                    </div>
                    <div class=""message-author"">
                          " + this._usuario + @"
                    </div>
             </div>    
";
        }

        /// <summary>
        /// This is async void, so its exceptions cannot reach the caller. They are caught and
        /// reported through ExceptionOccurred.
        /// </summary>
        private async void InitializeWebViewAsync()
        {
            try
            {
                // Invoke runs this method again on the UI thread and blocks until the synchronous
                // part of that call returns. The early return stops the background-thread call
                // from going on.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(InitializeWebViewAsync));
                    return;
                }

                // If the handle does not exist yet or webView21 is null, the method does nothing.
                // Inicializar can then be called later to try again.
                if (!this._isWebView2Initialized && webView21 != null && webView21.IsHandleCreated)
                {
                    string pasta = "";
                    if (string.IsNullOrEmpty(this._pastaWebCoreView))
                    {
                        // Default example: %LocalAppData%\<ProductName>Izix\WebView2UserData. This
                        // keeps the browser profile under a folder named after the host
                        // application.
                        pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $"{Application.ProductName}Izix", "WebView2UserData");
                    }
                    else
                    {
                        pasta = this._pastaWebCoreView;
                    }

                    // Passing null for the browser folder uses the installed WebView2 runtime.
                    // Passing null for options uses the default settings.
                    var environment = await CoreWebView2Environment.CreateAsync(null, pasta, null);

                    await webView21.EnsureCoreWebView2Async(environment);
                    this._isWebView2Initialized = true;


                    // Removing each handler before adding it keeps exactly one subscription per
                    // handler, however many times this block runs.
                    this._interop.OnPromptUser -= JsInterop_OnPromptUser;
                    this._interop.OnPromptUser += JsInterop_OnPromptUser;

                    this._interop.OnAvaliacaoUser -= JsInterop_OnAvaliacaoUser;
                    this._interop.OnAvaliacaoUser += JsInterop_OnAvaliacaoUser;

                    this._interop.OnMostrarFonteDocumento -= JsInterop_OnMostrarFonteDocumento;
                    this._interop.OnMostrarFonteDocumento += JsInterop_OnMostrarFonteDocumento;

                    this._interop.OnRecarregarConversas -= JsInterop_OnRecarregarConversas;
                    this._interop.OnRecarregarConversas += JsInterop_OnRecarregarConversas;

                    this._interop.OnApagarHistoricoConversas -= JsInterop_OnApagarHistoricoConversas; 
                    this._interop.OnApagarHistoricoConversas += JsInterop_OnApagarHistoricoConversas;


                    this._interop.OnReloadPage -= JsInterop_OnReloadPage;
                    this._interop.OnReloadPage += JsInterop_OnReloadPage;


                    // The host object is registered before navigation so the page script can reach
                    // it as soon as it loads. Page script reaches it through
                    // chrome.webview.hostObjects.interop.
                    this.webView21.CoreWebView2.AddHostObjectToScript("interop", this._interop);
                    // After each navigation, including a reload, the handler runs any queued
                    // script once.
                    this.webView21.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;

                    this.webView21.NavigateToString(this.MontaHTMLInicial());
                    this._isWebView2Initialized = true;
                }
            }
            catch (Exception ex)
            {
                this.ExceptionOccurred?.Invoke(this, ex);
            }
        }

        /// <summary>
        /// Reloading rebuilds the page from the current fields, so configuration changed after
        /// initialization shows up here.
        /// </summary>
        private void JsInterop_OnReloadPage(object sender, EventArgs e)
        {
            this.webView21.NavigateToString(this.MontaHTMLInicial());
        }

        /// <summary>
        /// The interop handlers are removed whatever the value of disposing, because the interop
        /// object can outlive this control's state.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Desinscrever os eventos (padrão)
            this._interop.OnPromptUser -= JsInterop_OnPromptUser;
            this._interop.OnAvaliacaoUser -= JsInterop_OnAvaliacaoUser;
            this._interop.OnMostrarFonteDocumento -= JsInterop_OnMostrarFonteDocumento;
            this._interop.OnRecarregarConversas -= JsInterop_OnRecarregarConversas;
            this._interop.OnApagarHistoricoConversas -= JsInterop_OnApagarHistoricoConversas;
            this._interop.OnReloadPage -= JsInterop_OnReloadPage;

            if (disposing)
            {
                // Resetting the flag makes script calls that check it, such as TrocarTopicos,
                // return early after disposal.
                _isWebView2Initialized = false;
                if (webView21 != null)
                {
                    webView21.Dispose();
                    webView21 = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each interop handler follows the same pattern: switch to the UI thread with a blocking
        /// Invoke, raise the public event there, then return so the event is not raised a second
        /// time.
        /// </summary>
        private void JsInterop_OnApagarHistoricoConversas(object sender, string rotulos)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.OnApagarHistoricoConversa?.Invoke(this, rotulos); }));
                return;
            }

            this.OnApagarHistoricoConversa?.Invoke(this, rotulos);
        }

        private void JsInterop_OnRecarregarConversas(object sender, string rotulos)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.OnRecarregarConversa?.Invoke(this, rotulos); }));
                return;
            }

            this.OnRecarregarConversa?.Invoke(this, rotulos);
        }

        private void JsInterop_OnMostrarFonteDocumento(object sender, string idMensagem, string rotulos)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.OnMostrarFonteResposta?.Invoke(this, idMensagem, rotulos); }));
                return;
            }

            this.OnMostrarFonteResposta?.Invoke(this, idMensagem, rotulos);
        }

        private void JsInterop_OnAvaliacaoUser(object sender, string idMensagem, bool? avaliacao, string rotulos, string motivo, string feedback)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { this.OnAvaliacaoUser?.Invoke(this, idMensagem, avaliacao, rotulos, motivo, feedback); }));
                return;
            }

            this.OnAvaliacaoUser?.Invoke(this, idMensagem, avaliacao, rotulos, motivo, feedback);
        }

        /// <summary>
        /// Off the UI thread, Invoke on an async lambda returns at the lambda's first await. The
        /// TaskCompletionSource therefore carries the real completion or exception back, so the
        /// caller waits for the whole update. Errors on that path are reported through
        /// ExceptionOccurred and also rethrown. On the UI thread, errors only propagate.
        /// </summary>
        public async Task AtualizarAvaliacaoMensagem(string idMensagem, bool? avaliacao)
        {
            if (this.InvokeRequired)
            {
                var tcs = new TaskCompletionSource<bool>();
                this.Invoke(new Action(async () =>
                {
                    try
                    {
                        await ExecutarAtualizarAvaliacaoMensagem(idMensagem, avaliacao);
                        tcs.SetResult(true);
                    }
                    catch (Exception ex)
                    {
                        this.ExceptionOccurred?.Invoke(this, ex);
                        tcs.SetException(ex);
                    }
                }));
                await tcs.Task;
                return;
            }

            await ExecutarAtualizarAvaliacaoMensagem(idMensagem, avaliacao);
        }

        /// <summary>
        /// The JSON is made safe for a double-quoted HTML attribute by turning every double quote
        /// into &amp;quot;. Example: {"a":{"1":"x"}} becomes
        /// {&amp;quot;a&amp;quot;:{&amp;quot;1&amp;quot;:&amp;quot;x&amp;quot;}}. The long keys are
        /// serialized as strings.
        /// </summary>
        public void AtualizarRotulosDisponiveis(Dictionary<string, Dictionary<long, string>> rotulos)
        {
            if (rotulos == null || rotulos.Count == 0)
                throw new ArgumentException("O dicionário de rótulos não pode ser nulo ou vazio.", nameof(rotulos));

            var resposta = JsonConvert.SerializeObject(rotulos).ToString();
            resposta = resposta.Replace("\"", "&quot;");
            this._rotulosSerializados = resposta;
        }

        /// <summary>
        /// There is no null check here. A null list serializes to the text null, which is stored
        /// with the same quote encoding.
        /// </summary>
        public void InserirIdeiasDePrompt(List<IzixIdeiaPromptTO> ideias)
        {
            var resposta = JsonConvert.SerializeObject(ideias).ToString();
            resposta = resposta.Replace("\"", "&quot;");
            this._ideiasPrompt = resposta;
        }

        /// <summary>
        /// Sequence: show the switch notice as a bot message, show the typing indicator, wait
        /// delayMs, then let the page change the topics and show msgIzix. It returns silently when
        /// there are no topics, no message or no initialized browser.
        /// </summary>
        public async Task TrocarTopicos(Dictionary<int, string> topicos, string msgIzix, int delayMs = 2000)
        {
            if (topicos == null || topicos.Count == 0 || !this._isWebView2Initialized || string.IsNullOrEmpty(msgIzix)) return;

            string msgUsuario = this._msgTrocaTopicosAutomatica;
            // Example: topics {1:"A", 2:"B"} fill {0} with "A, B". A custom text without {0} is
            // shown as it is.
            if (msgUsuario.Contains("{0}"))
            {
                msgUsuario = string.Format(msgUsuario, string.Join(", ", topicos.Values));
            }
            // The notice uses the Mensagem type, so its footer has only a timestamp and no rating
            // buttons.
            await this.AddMessageBot(msgUsuario, Guid.NewGuid().ToString(), EnumTipoMensagemBot.Mensagem);

            string script = $"InserirIzixDigitando();";
            await this.webView21.ExecuteScriptAsync(script);


            // The delay runs between the typing indicator and the final update. The default of
            // 2000 ms gives a two-second pause.
            await Task.Delay(delayMs);

            var topicosSerializados = JsonConvert.SerializeObject(topicos);
            // Backslashes are escaped first so the backslashes added for quotes are not doubled.
            // CR and LF are removed so the single-quoted JavaScript literal stays on one line.
            // Example: it's becomes it\'s.
            topicosSerializados = topicosSerializados.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "");

            var msgIzixSerializada = msgIzix.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "");

            script = $"mudarTopicosAtivos('{topicosSerializados}', '{msgIzixSerializada}');";
            await this.webView21.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// An empty value is ignored, so the current folder or the LocalApplicationData default
        /// stays in force.
        /// </summary>
        public void ConfigurarPastaWebCoreView(string pasta)
        {
            if (!string.IsNullOrEmpty(pasta))
                this._pastaWebCoreView = pasta;
        }

        /// <summary>
        /// An empty value keeps the current template.
        /// </summary>
        public void ConfigurarMsgTrocarTopicos(string msg)
        {
            if (!string.IsNullOrEmpty(msg))
                this._msgTrocaTopicosAutomatica = msg;
        }

        #region MetodosPrivados
        /// <summary>
        /// True updates only the like button and false only the dislike button. Null updates both
        /// buttons, each with null.
        /// </summary>
        private async Task ExecutarAtualizarAvaliacaoMensagem(string idMensagem, bool? avaliacao)
        {
            if (avaliacao != null)
            {
                if ((bool)avaliacao)
                {
                    await AtualizarBtnLike(idMensagem, avaliacao);
                }
                else
                {
                    await AtualizarBtnDislike(idMensagem, avaliacao);
                }
            }
            else
            {
                await AtualizarBtnLike(idMensagem, avaliacao);
                await AtualizarBtnDislike(idMensagem, avaliacao);
            }
        }

        /// <summary>
        /// Carries the user's prompt from the page to OnPromptUser on the UI thread.
        /// </summary>
        private void JsInterop_OnPromptUser(object sender, string prompt)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.OnPromptUser?.Invoke(this, prompt);
                }));
                return;
            }

            this.OnPromptUser?.Invoke(this, prompt);
        }

        private void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // The queued script runs once and is then cleared, so later navigations do not repeat
            // it. The call is not awaited.
            if (!string.IsNullOrEmpty(this._pendingJsToExecute))
            {
                this.webView21.ExecuteScriptAsync(this._pendingJsToExecute);
                this._pendingJsToExecute = null;
            }
        }

        /// <summary>
        /// A null or empty custom stylesheet falls back to CSSDefault. ObtemJavaScriptUtilizado
        /// below does the same for JavaScriptDefault.
        /// </summary>
        private string ObtemCSSUtilizado()
        {
            if (!string.IsNullOrEmpty(this._css))
            {
                return this._css;
            }
            else
            {
                return this.CSSDefault;
            }
        }

        private string ObtemJavaScriptUtilizado()
        {
            if (!string.IsNullOrEmpty(this._javascript))
            {
                return this._javascript;
            }
            else
            {
                return this.JavaScriptDefault;
            }
        }

        #endregion
    }
}

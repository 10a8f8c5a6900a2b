/*
 * Hosts a dislike-feedback form inside a WebView2 control and turns what the user picks there into
 * a .NET event. Texts, translations, CSS and script are stored in fields, either through the
 * config constructor or by calling ConfigurarComponente and the Configurar methods before the
 * control loads. On Load, InitializeWebViewAsync waits for the WebView2 handle and creates the
 * environment. It then registers a JsInteropAvaliacao object as the script host object "interop"
 * and navigates to the page built once by MontaHTMLInicial. The page script calls FecharAvaliacao
 * or HandleEnviarAvaliacao on that object, which raise static events. This control relays those
 * events as OnFecharAvaliacao, or as OnEnviarAvaliacao carrying a typed reason and IDMensagem.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PRIRALIX.Lanlaria.WindowsForms.UserControls
{
    public class AvaliacaoChatControl : UserControl
    {
        /// <summary>
        /// The integer value of each member is written into the select options and parsed back on
        /// submit, so reordering or inserting members changes which number means which reason.
        /// </summary>
        public enum EnumMotivoDislike
        {
            RespostaNaoClara,
            RespostaIncompleta,
            RespostaIrrelevanteParaPergunta,
            RespostaMuitoGenerica,
            RespostaComErrosFactuais,
            NaoRespondeuMinhaDuvida,
            OutroMotivo
        }

        /// <summary>
        /// Bundles every setting ConfigurarComponente applies; its text defaults match the private
        /// field defaults of the control.
        /// </summary>
        public class AvaliacaoChatControlConfig
        {
            public string CssFile { get; set; } = string.Empty;
            public string JavascriptFile { get; set; } = string.Empty;

            public string TextoSelecionar { get; set; } = "Selecione...XX";
            public string TextoCampoObrigatorio { get; set; } = "Campo obrigatórioXX";
            public string TextoMensagemTitulo { get; set; } = "Gostaríamos de entender o motivo da reprovaçãoXX";
            public string TextoMensagemTituloSelect { get; set; } = "Quais dos motivos abaixo levou você a avaliar negativamente a resposta?XX";
            public string TextoMensagemTituloCampoObservacao { get; set; } = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:XX";
            public string BotaoFechar { get; set; } = "FecharXX";
            public string BotaoEnviar { get; set; } = "EnviarXX";
            /// <summary>
            /// Keyed by reason; any reason missing here is shown in the select by its enum name.
            /// </summary>
            public Dictionary<EnumMotivoDislike, string> TraducoesMotivoDislike { get; set; } = new Dictionary<EnumMotivoDislike, string>();
            /// <summary>
            /// Copied to the control's IDMensagem, which is sent back with every submission.
            /// </summary>
            public string IDMensagem { get; set; }
        }

        /// <summary>
        /// Instances are handed to WebView2 with AddHostObjectToScript, so the page reaches these
        /// public methods through window.chrome.webview.hostObjects.interop.
        /// </summary>
        [ComVisible(true)]
        public class JsInteropAvaliacao
        {
            /// <summary>
            /// Both arguments stay strings because they arrive straight from the page script; the
            /// reason is the option value text.
            /// </summary>
            public delegate void EnviarAvaliacaoEventHandler(string observacao, string motivo);

            /// <summary>
            /// Static, so every control that subscribed receives each call from any host object
            /// instance; each control removes its handlers in Dispose.
            /// </summary>
            public static event EventHandler OnFecharAvaliacao;
            public static event EnviarAvaliacaoEventHandler OnEnviarAvaliacao;

            public void FecharAvaliacao()
            {
                OnFecharAvaliacao?.Invoke(this, new EventArgs());
            }

            public void HandleEnviarAvaliacao(string observacao, string motivo)
            {
                OnEnviarAvaliacao?.Invoke(observacao, motivo);
            }
        }

        /// <summary>
        /// Public form of the submit event, with the reason already converted to EnumMotivoDislike
        /// and the message id attached.
        /// </summary>
        public delegate void EnviarAvaliacaoEventHandler(string observacao, EnumMotivoDislike motivo, string idMensagem);

        public event EnviarAvaliacaoEventHandler OnEnviarAvaliacao;
        public event EventHandler OnFecharAvaliacao;

        /// <summary>
        /// Passed unchanged as the third argument of OnEnviarAvaliacao; it can be set here or
        /// through the config.
        /// </summary>
        public string IDMensagem { get; set; }

        private IContainer components = null;
        private WebView2 webView21;

        private bool _isWebView2Initialized = false;
        /// <summary>
        /// Stays null until a CSS file is read; MontaHTMLInicial replaces an empty value with
        /// CSSDefault.
        /// </summary>
        private string _css;
        /// <summary>
        /// The close button calls escondePopUp, which ignores its id and calls FecharAvaliacao.
        /// enviarMotivoDislike shows the required-field span and stops while the select still holds
        /// "-1". Otherwise it sends the trimmed textarea text and the option value, then clears the
        /// textarea. If the select or span is missing, selectedValue stays undefined and nothing is
        /// sent.
        /// </summary>
        public string JavaScriptDefault { get; private set; } = @"
function escondePopUp(id) {
    window.chrome.webview.hostObjects.interop.FecharAvaliacao();
}

function enviarMotivoDislike() {

    var select = document.getElementById(""selectDislike"");
    var campoObrigatorio = document.getElementById(""campoObrigatorioLanlariaMGV"");
    var selectedValue = undefined;
    if (select && campoObrigatorio) {
        selectedValue = select.value;
        if (selectedValue === ""-1"") {
            campoObrigatorio.hidden = false;
            return; // Stop further processing if not selected
        } else {
            campoObrigatorio.hidden = true;
        }
    }

    if (selectedValue && selectedValue !== ""-1"")
    {
        var motivoInput = document.getElementById(""comentarioDislike"");

        if (!motivoInput) {
            motivoInput = null;
        }
        else {
            window.chrome.webview.hostObjects.interop.HandleEnviarAvaliacao(motivoInput.value.trim(), selectedValue);
        }
            
        if (motivoInput) motivoInput.value = ''; // Clear the input after submission
    }


}
";
        /// <summary>
        /// Used only when no CSS file was loaded; it styles the modal-header, modal-body and
        /// modal-footer classes and the btn classes that MontaHTMLInicial writes.
        /// </summary>
        public string CSSDefault { get; private set; } = @"@import url('https://fonts.googleapis.com/css2?family=Roboto&display=swap');

* {
    box-sizing: border-box;
    font-family: 'Roboto', sans-serif;
}

html, body {
    height: 100%;
    margin: 0;
    padding: 0;
}

h1, h2, h3, h4, h5, h6 {
    /* font-family: Roboto, Helvetica, Arial, sans-serif; */
    margin: 10px 0;
    font-weight: 400;
    color: #505458;
}

h5, .h5 {
    font-size: 14px;
}

.text-dark {
    color: #333333;
}

.modal-title {
    margin: 0;
    line-height: 1.42857143;
}

.modal-header {
    padding: 15px;
    border-bottom: 2px solid #e5e5e5;
}

.modal-dialog {
    width: 100%;
    height: 100%;
}

.popup-background {
    position: fixed;
    top: 0;
    left: 0;
    width: 100%;
    height: 100%;
    background: white;
    justify-content: center;
    align-items: center;
    z-index: 9999;
}

.modal-content {
    border: none;
    box-shadow: none;
    -o-box-shadow: none;
    -ms-box-shadow: none;
    -moz-box-shadow: none;
    -webkit-box-shadow: none;
    border-radius: 0px;
    -o-border-radius: 0px;
    -ms-border-radius: 0px;
    -moz-border-radius: 0px;
    -webkit-border-radius: 0px;
    height: 100%;
    width: 100%;
}

.modal-header {
    padding: 15px;
    border-bottom: 2px solid #e5e5e5;
    height:10%;
}

.modal-body {
    padding: 10px;
    height: 75%;
    overflow-y: auto;
}

.modal-footer {
    padding: 15px;
    text-align: right;
    border-top: 2px solid #e5e5e5;
    height: 15%;
}

select {
    width: 100%;
    max-width: none;
    padding: 5px;
    margin-top: 5px;
    border-radius: 10px;
}

.btn.btn-secondary {
    background: #9e9e9e;
    color: #ffffff;
}

.btn-secondary:hover, .btn-secondary:active, .btn-secondary:focus {
    background: rgba(139, 139, 139, 1.0);
    color: #ffffff;
}

.btn:hover, .btn:active, .btn:focus, .btn-default:hover, .btn-default:active, .btn-default:focus {
    color: #333333;
    background: #eeeeee;
}

.btn.btn-primary:hover,
.btn.btn-primary:active,
.btn.btn-primary:focus {
    background: #283593; /* Darker blue */
    color: #fff;
    box-shadow: 0 2px 8px rgba(63,81,181,0.15);
    transition: background 0.2s;
}

option:hover {
    background:green;
    
}

.text-danger {
    color: #f44336;
    font-size: 0.9rem;
}

.btn {
    padding: 7px 18px;
}

    .btn.btn-primary {
        background: #3F51B5;
        color: #ffffff;
    }







";
        /// <summary>
        /// Empty means no custom script was loaded; MontaHTMLInicial then uses JavaScriptDefault.
        /// </summary>
        private string _javascript = "";
        /// <summary>
        /// These texts are pasted into the page as is, each one at its place in MontaHTMLInicial.
        /// </summary>
        private string _stringSelecione = "Selecione...XX";
        private string _stringMensagemObrigatoria = "Campo obrigatórioXX";
        private string _stringMensagemTitulo = "Gostaríamos de entender o motivo da reprovaçãoXX";
        private string _stringMensagemTituloSelection = "Quais dos motivos abaixo levou você a avaliar negativamente a resposta?XX";
        private string _stringMensagemTituloCampoObservacao = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:XX";
        private string _stringBotaoFechar = "FecharXX";
        private string _stringBotaoEnviar = "EnviarXX";
        /// <summary>
        /// A private copy made by TraduzirMotivosDislike, so later changes to the caller's
        /// dictionary do not reach the select.
        /// </summary>
        private Dictionary<EnumMotivoDislike, string> _traducoesMotivoDislike = new Dictionary<EnumMotivoDislike, string>();

        /// <summary>
        /// Without a config, the texts keep their defaults unless the Configurar methods are called
        /// before Load.
        /// </summary>
        public AvaliacaoChatControl()
        {
            InitializeComponent();
            Load += ChatControl2_Load;
        }

        /// <summary>
        /// The config is applied before Load is hooked, so it is in place before the page is built.
        /// </summary>
        public AvaliacaoChatControl(AvaliacaoChatControlConfig config)
        {
            InitializeComponent();
            ConfigurarComponente(config);
            Load += ChatControl2_Load;
        }
       
        /// <summary>
        /// A null config changes nothing. Empty text fields are skipped and the current value is
        /// kept. CSS and script paths are read from disk at once.
        /// </summary>
        public void ConfigurarComponente(AvaliacaoChatControlConfig config)
        {
            if (config == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(config.CssFile))
            {
                LoadCssFile(config.CssFile);
            }

            if (!string.IsNullOrEmpty(config.JavascriptFile))
            {
                LoadJavascriptFile(config.JavascriptFile);
            }

            if (!string.IsNullOrEmpty(config.TextoSelecionar))
            {
                ConfigurarStringSelecionar(config.TextoSelecionar);
            }

            if (!string.IsNullOrEmpty(config.TextoCampoObrigatorio))
            {
                // Goes through ConfigurarStringMensagemObrigatoria, which has no default fallback;
                // the empty check above covers that.
                ConfigurarStringMensagemObrigatoria(config.TextoCampoObrigatorio);
            }

            if (!string.IsNullOrEmpty(config.TextoMensagemTitulo))
            {
                ConfigurarMensagemTitulo(config.TextoMensagemTitulo);
            }

            if (!string.IsNullOrEmpty(config.TextoMensagemTituloSelect))
            {
                ConfigurarMensagemTituloSelect(config.TextoMensagemTituloSelect);
            }

            if (!string.IsNullOrEmpty(config.TextoMensagemTituloCampoObservacao))
            {
                ConfigurarMensagemTituloCampoObservacao(config.TextoMensagemTituloCampoObservacao);
            }

            if (!string.IsNullOrEmpty(config.BotaoFechar))
            {
                ConfigurarBotaoFechar(config.BotaoFechar);
            }

            if (!string.IsNullOrEmpty(config.BotaoEnviar))
            {
                ConfigurarBotaoEnviar(config.BotaoEnviar);
            }

            // Always applied: a null or empty dictionary in the config clears any translations set
            // before.
            TraduzirMotivosDislike(config.TraducoesMotivoDislike);
            // Always overwritten, so a config with no id sets IDMensagem to null.
            IDMensagem = config.IDMensagem;
        }

        /// <summary>
        /// Unlike ConfigurarComponente, which skips empty values, a direct call with null or empty
        /// resets the text to its default. The same applies to the four methods below.
        /// </summary>
        public void ConfigurarBotaoEnviar(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                _stringBotaoEnviar = "EnviarXX";
                return;
            }

            _stringBotaoEnviar = texto;
        }

        public void ConfigurarBotaoFechar(string texto)
        {
            if (string.IsNullOrEmpty(texto))
            {
                _stringBotaoFechar = "FecharXX";
                return;
            }

            _stringBotaoFechar = texto;
        }

        public void ConfigurarMensagemTituloCampoObservacao(string titulo)
        {
            if (string.IsNullOrEmpty(titulo))
            {
                _stringMensagemTituloCampoObservacao = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:XX";
                return;
            }

            _stringMensagemTituloCampoObservacao = titulo;
        }

        public void ConfigurarMensagemTituloSelect(string titulo)
        {
            if (string.IsNullOrEmpty(titulo))
            {
                _stringMensagemTituloSelection = "Quais dos motivos abaixo levou você a avaliar negativamente a resposta?XX";
                return;
            }

            _stringMensagemTituloSelection = titulo;
        }

        public void ConfigurarMensagemTitulo(string titulo)
        {
            if (string.IsNullOrEmpty(titulo))
            {
                _stringMensagemTitulo = "Gostaríamos de entender o motivo da reprovaçãoXX";
                return;
            }

            _stringMensagemTitulo = titulo;
        }

        /// <summary>
        /// Customiza a mensagem de campo obrigatório
        /// </summary>
        /// <param name="mensagem"></param>
        public void ConfigurarMensagemCampoObrigatorio(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringMensagemObrigatoria = "Campo obrigatórioXX";
                return;
            }

            _stringMensagemObrigatoria = mensagem;
        }

        /// <summary>
        /// A null or empty dictionary resets to no translations, so every option shows its enum
        /// name.
        /// </summary>
        public void TraduzirMotivosDislike(Dictionary<EnumMotivoDislike, string> traducoes)
        {
            if (traducoes == null || traducoes.Count == 0)
            {
                _traducoesMotivoDislike = new Dictionary<EnumMotivoDislike, string>();
                return;
            }

            // ToDictionary builds a new dictionary, so the control holds its own copy.
            _traducoesMotivoDislike = traducoes.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// Customiza a string "Selecione" de dentro do select.
        /// </summary>
        /// <param name="selecione">Texto que ficará no elemento HTML select</param>
        public void ConfigurarStringSelecionar(string selecione)
        {
            // Stored with no fallback; a null or empty value leaves the placeholder option with no
            // visible text.
            _stringSelecione = selecione;
        }

        /// <summary>
        /// Customiza a string "Campo obrigatório"
        /// </summary>
        /// <param name="mensagemObrigatoria"></param>
        public void ConfigurarStringMensagemObrigatoria(string mensagemObrigatoria)
        {
            // Stored as given, with no fallback to the default.
            _stringMensagemObrigatoria = mensagemObrigatoria;
        }

        private void ChatControl2_Load(object sender, EventArgs e)
        {
            // Skipping this in the designer keeps WebView2 from starting while the form is only
            // being edited.
            if (!DesignMode)
            {
                InitializeWebViewAsync();
            }
        }

        private string MontarHTMLSelect()
        {
            // Enum.GetValues yields members in value order, so the options run from 0 to 6.
            var motivos = Enum.GetValues(typeof(EnumMotivoDislike)).Cast<EnumMotivoDislike>().ToList();

            var select = @"<select id=""selectDislike"" style=""width:100%; max-width: none; padding: 5px; margin-top: 5px; border-radius: 10px"">";
            // The placeholder value "-1" is the one the default script treats as no selection.
            var options = $@"<option value=""-1"">{_stringSelecione}</option>";

            foreach (var motivo in motivos)
            {
                // For example, with only OutroMotivo translated as "Outro", this gives value "6"
                // with text "Outro", and the other six options show their member names.
                if (_traducoesMotivoDislike.TryGetValue(motivo, out var traducao))
                {
                    options += $@"<option value=""{(int)motivo}"">{traducao}</option>";
                }
                else
                {
                    options += $@"<option value=""{(int)motivo}"">{motivo.ToString()}</option>";
                }
            }

            return select + options + @"</select>";
        }

        /// <summary>
        /// Reads the whole file when called. On failure it shows an error box and returns empty,
        /// leaving _css as it was, so the default CSS is used if nothing was loaded before.
        /// </summary>
        public string LoadCssFile(string cssFile)
        {
            if (string.IsNullOrEmpty(cssFile))
            {
                return string.Empty;
            }

            try
            {
                _css = File.ReadAllText(cssFile);
                return _css;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading CSS file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Same flow as LoadCssFile; a custom script must define escondePopUp and
        /// enviarMotivoDislike, which the buttons call.
        /// </summary>
        public string LoadJavascriptFile(string javascriptFile)
        {
            if (string.IsNullOrEmpty(javascriptFile))
            {
                return string.Empty;
            }

            try
            {
                _javascript = File.ReadAllText(javascriptFile);
                return _javascript;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading JavaScript file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        private async void InitializeWebViewAsync()
        {
            // WebView2 cannot initialize before its window handle exists, so the method hooks
            // HandleCreated, returns, and runs again from that event.
            if (!webView21.IsHandleCreated)
            {
                webView21.HandleCreated += (s, e) =>
                {
                    // Re-run initialization when handle is created
                    InitializeWebViewAsync();
                };
                return;
            }

            // Browser profile data goes to LocalApplicationData\YourAppName\WebView2.
            var userDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "YourAppName", "WebView2");
            // A null browser folder makes WebView2 use the installed runtime.
            var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
            await webView21.EnsureCoreWebView2Async(env);
            _isWebView2Initialized = true;

            // The handlers are subscribed and the host object is added before navigation, so the
            // page can call interop as soon as it loads.
            JsInteropAvaliacao.OnFecharAvaliacao += JsInteropAvaliacao_OnFecharAvaliacao;
            JsInteropAvaliacao.OnEnviarAvaliacao += JsInteropAvaliacao_OnEnviarAvaliacao;
            webView21.CoreWebView2.AddHostObjectToScript("interop", new JsInteropAvaliacao());

            webView21.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
            // The HTML is built only here, so text or CSS changes made after initialization do not
            // show until the page is built again.
            webView21.NavigateToString(MontaHTMLInicial());
        }

        /// <summary>
        /// Converts the option value text to the enum. For example, "4" becomes
        /// RespostaComErrosFactuais. A value that is not an integer is dropped without raising the
        /// event.
        /// </summary>
        private void JsInteropAvaliacao_OnEnviarAvaliacao(string observacao, string motivo)
        {
            try
            {
                var isValid = int.TryParse(motivo, out int motivoInt);
                if (isValid)
                {
                    var enumMotivo = (EnumMotivoDislike)motivoInt;
                    OnEnviarAvaliacao?.Invoke(observacao, enumMotivo, IDMensagem);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by a subscriber of OnEnviarAvaliacao is caught here and
                // shown in a message box.
                MessageBox.Show("Erro ao enviar avaliação: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Re-raises the close request with this control as sender, so a consumer does not see the
        /// interop object.
        /// </summary>
        private void JsInteropAvaliacao_OnFecharAvaliacao(object sender, EventArgs e)
        {
            OnFecharAvaliacao?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Substitutes the default CSS and script into the fields when they are empty, then joins
        /// the page. The ids selectDislike, comentarioDislike and campoObrigatorioLanlariaMGV must
        /// match the ids the script looks up.
        /// </summary>
        private string MontaHTMLInicial()
        {
            if (string.IsNullOrEmpty(_css))
            {
                _css = CSSDefault;
            }

            if (string.IsNullOrEmpty(_javascript))
            {
                _javascript = JavaScriptDefault;
            }

            // The element ids selectDislike, comentarioDislike and campoObrigatorioLanlariaMGV are
            // the ones the default script looks up; a custom script must use the same ids, and the
            // page must keep them.
            return @"
                <!DOCTYPE html>
                <html>
                    <head>
                        <meta charset=""utf-8"" />
                        <style>" + _css + @"</style>
                        <script type=""text/javascript"">
                            " + _javascript + @"
                        </script>
                    </head>
                    <body>
                        <div id=""popupDislikeLanlaria"" class=""popup-background escondido"">
	                        <div class=""modal-dialog"" style=""display:flex; align-items:center;"" role=""document"">
                                <div class=""modal-content"" style=""display:flex; flex-direction: column; border-radius: 10px"">
                                    <div class=""modal-header"">
                                        <div style=""display:flex; justify-content: space-between"">
                                            <h5 class=""modal-title text-dark "">" + _stringMensagemTitulo + @"</h5>
                                        </div>
                                    </div>
                                    <div class=""modal-body"">
                                        <p>" + _stringMensagemTituloSelection + @"</p>
                                        " + MontarHTMLSelect() + @"
                                        <span hidden id=""campoObrigatorioLanlariaMGV"" class=""text-danger"">" + _stringMensagemObrigatoria + @"</span>

                                        <p style=""margin-top: 30px"">" + _stringMensagemTituloCampoObservacao + @"</p>
                                        <textarea id=""comentarioDislike""  style=""width: 100%; max-width: none; margin-top: 5px; resize: none; border-radius: 10px; min-height: 100px; padding: 10px"" rows=""3""></textarea>
                                    </div>
                                    <div class=""modal-footer"">
                                        <button type=""button"" class=""btn btn-secondary"" style=""border-radius: 0.375rem"" onclick=""escondePopUp('popupDislikeLanlaria')"">" + _stringBotaoFechar + @"</button>
                                        <button type=""button"" class=""btn btn-primary"" style=""border-radius:0.375rem"" onclick=""enviarMotivoDislike()"">" + _stringBotaoEnviar + @"</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </body>
                </html>";
        }


        void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {

        }

        /// <summary>
        /// The interop events are static, so the handlers must be removed here; otherwise they
        /// would keep this disposed control referenced and still receive calls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                JsInteropAvaliacao.OnFecharAvaliacao -= JsInteropAvaliacao_OnFecharAvaliacao;
                JsInteropAvaliacao.OnEnviarAvaliacao -= JsInteropAvaliacao_OnEnviarAvaliacao;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the single WebView2 child, docked to fill the control; its page is loaded later
        /// by InitializeWebViewAsync.
        /// </summary>
        private void InitializeComponent()
        {
            webView21 = new WebView2();
            ((ISupportInitialize)webView21).BeginInit();
            SuspendLayout();

            webView21.AllowExternalDrop = true;
            webView21.CreationProperties = null;
            webView21.DefaultBackgroundColor = Color.White;
            webView21.Dock = DockStyle.Fill;
            webView21.Location = new Point(0, 0);
            webView21.Name = "webView21";
            webView21.Size = new Size(150, 150);
            webView21.TabIndex = 0;
            webView21.ZoomFactor = 1D;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(webView21);
            Name = "AvaliacaoChatControl";
            ((ISupportInitialize)webView21).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows a given document text in a WebView2 page laid out as a full-size popup with a close
 * button, and raises OnFecharAvaliacao when that button is clicked. The constructor stores the
 * text and optional configuration (CSS and script file paths, text override, button label), and
 * Load starts WebView2 initialization outside design mode. Once the browser core is ready, a
 * JsInteropFonteDocumento is exposed to script as "interop" and the HTML from MontaHTMLInicial is
 * loaded. The page's button calls escondePopUp, which calls the host object, whose static event is
 * filtered by sender and re-raised by this control. The page is built only once, so CSS, script,
 * text and label changes must happen before initialization finishes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using System.IO;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public partial class FonteDocumentoChatControl : UserControl
    {
        /// <summary>
        /// Raised with this control as sender after the page's close button is clicked and the
        /// click is confirmed to come from this control's own page.
        /// </summary>
        public event EventHandler OnFecharAvaliacao;

        /// <summary>
        /// The button's onclick calls escondePopUp, and the function reaches the object registered
        /// as "interop", so a script file that replaces this default must define escondePopUp and
        /// use that name.
        /// </summary>
        public string JavaScriptDefault { get; private set; } = @"
function escondePopUp(id) {
    window.chrome.webview.hostObjects.interop.FecharAvaliacao();
}

";

        /// <summary>
        /// Used only when no CSS file was loaded; a loaded file replaces this stylesheet entirely
        /// instead of adding to it.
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
    height: 85%;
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
        /// Empty means the default script is used; MontaHTMLInicial resolves this.
        /// </summary>
        private string _javascript = "";
        private string _fonteDocumento = string.Empty;
        private bool _isWebView2Initialized = false;
        /// <summary>
        /// Null until a CSS file is read; MontaHTMLInicial fills it with CSSDefault otherwise.
        /// </summary>
        private string _css;
        /// <summary>
        /// With the config constructor this is usually overwritten, because
        /// FonteDocumentoChatControlConfig.BotaoFechar starts as "Fechar".
        /// </summary>
        private string _stringBotaoFechar = "FecharXX";
        /// <summary>
        /// Its identity is compared against the sender of the shared static event to recognize
        /// clicks from this control's page.
        /// </summary>
        private JsInteropFonteDocumento _interop;

        public FonteDocumentoChatControl(string fonteDocumento)
        {
            InitializeComponent();
            _fonteDocumento = fonteDocumento;
            this.Load += FonteDocumentoChatControl_Load;
        }

        /// <summary>
        /// A non-empty config.FonteDocumento wins over the argument: passing "A" with
        /// FonteDocumento = "B" shows "B".
        /// </summary>
        public FonteDocumentoChatControl(string fonteDocumento, FonteDocumentoChatControlConfig config)
        {
            InitializeComponent();
            _fonteDocumento = fonteDocumento;
            this.ConfigurarComponente(config);
            this.Load += FonteDocumentoChatControl_Load;
        }

        /// <summary>
        /// Null or empty config values leave the current settings unchanged.
        /// </summary>
        private void ConfigurarComponente(FonteDocumentoChatControlConfig config)
        {
            if (config == null)
            {
                return; // Use default configuration if no config is provided
            }

            if (!string.IsNullOrEmpty(config.CssFile))
            {
                LoadCssFile(config.CssFile);
            }

            if (!string.IsNullOrEmpty(config.JavascriptFile))
            {
                LoadJavascriptFile(config.JavascriptFile);
            }

            if (!string.IsNullOrEmpty(config.FonteDocumento))
            {
                _fonteDocumento = config.FonteDocumento;
            }

            if (!string.IsNullOrEmpty(config.BotaoFechar))
            {
                _stringBotaoFechar = config.BotaoFechar;
            }
        }

        /// <summary>
        /// Has no visible effect once the page has been built during initialization.
        /// </summary>
        public void ConfigurarBotaoFechar(string stringBotaoFechar)
        {
            _stringBotaoFechar = stringBotaoFechar;
        }

        private void FonteDocumentoChatControl_Load(object sender, EventArgs e)
        {
            // Keeps the forms designer from starting a browser runtime.
            if (!DesignMode)
            {
                InitializeWebViewAsync();
            }
        }

        private async void InitializeWebViewAsync()
        {
            // 1) Garanta que o handle já exista
            if (!webView21.IsHandleCreated)
            {
                webView21.HandleCreated += (s, e) => InitializeWebViewAsync();
                return;
            }

            string userDataFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "YourAppName",
                "WebView2"
            );

            // A null browser folder makes WebView2 use the installed runtime; the data folder
            // holds the browser profile.
            var environment = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
            await webView21.EnsureCoreWebView2Async(environment);

            _isWebView2Initialized = true;

            // The event is static, so every control's handler receives every click; removing the
            // handler on Disposed stops the static event from calling disposed controls.
            _interop = new JsInteropFonteDocumento();
            JsInteropFonteDocumento.OnFecharAvaliacao += JsInteropFonteDocumento_OnFecharAvaliacao;
            this.Disposed += (s, e) => JsInteropFonteDocumento.OnFecharAvaliacao -= JsInteropFonteDocumento_OnFecharAvaliacao;
            // Registered before navigation so the page script can find hostObjects.interop when
            // the button is clicked.
            webView21.CoreWebView2.AddHostObjectToScript("interop", _interop);
            webView21.NavigateToString(MontaHTMLInicial());
        }

        private void JsInteropFonteDocumento_OnFecharAvaliacao(object sender, EventArgs e)
        {
            // A click in another control's page arrives with that control's interop object as
            // sender and is ignored here; senders of other types pass through.
            if (sender is JsInteropFonteDocumento && !ReferenceEquals(sender, _interop))
            {
                return;
            }

            OnFecharAvaliacao?.Invoke(this, e);
        }

        private string MontaHTMLInicial()
        {
            // Defaults are stored in the fields, so later builds reuse them.
            if (string.IsNullOrEmpty(this._css))
            {
                this._css = CSSDefault;
            }

            if (string.IsNullOrEmpty(this._javascript))
            {
                this._javascript = JavaScriptDefault;
            }

            // The document text and button label are concatenated in as markup, so HTML tags
            // inside them are rendered rather than shown as text.
            return @"
                <!DOCTYPE html>
                <html>
                    <head>
                        <meta charset=""utf-8"" />
                        <style>" + this._css + @"</style>
                        <script type=""text/javascript"">
                            " + this._javascript + @"
                        </script>
                    </head>
                    <body>
                        <div id=""popupDislikeIzix"" class=""popup-background escondido"">
	                        <div class=""modal-dialog"" style=""display:flex; align-items:center;"" role=""document"">
                                <div class=""modal-content"" style=""display:flex; flex-direction: column; border-radius: 10px"">
                                    <div class=""modal-body"">
                                        <div>" + _fonteDocumento + @"</div>
                                    </div>
                                    <div class=""modal-footer"">
                                        <button type=""button"" class=""btn btn-secondary"" style=""border-radius: 0.375rem"" onclick=""escondePopUp('popupDislikeIzix')"">" + _stringBotaoFechar + @"</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </body>
                </html>";
        }

        /// <summary>
        /// Stores the file contents in _css and returns them; an empty path returns empty without
        /// changing _css, and a read error shows a message box, returns empty and leaves _css as it
        /// was.
        /// </summary>
        public string LoadCssFile(string cssFile)
        {
            if (string.IsNullOrEmpty(cssFile))
            {
                return string.Empty; // Return empty if no file is provided
            }

            try
            {
                _css = File.ReadAllText(cssFile);
                return _css;
            }
            catch (Exception ex)
            {
                // When called from the config constructor, this box can appear before the control
                // is displayed.
                MessageBox.Show("Error loading CSS file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty; // Return empty if there's an error reading the file
            }
        }

        /// <summary>
        /// Works like LoadCssFile but fills _javascript, which replaces the default script
        /// entirely.
        /// </summary>
        public string LoadJavascriptFile(string javascriptFile)
        {
            if (string.IsNullOrEmpty(javascriptFile))
            {
                return string.Empty; // Return empty if no file is provided
            }

            try
            {
                _javascript = File.ReadAllText(javascriptFile);
                return _javascript;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error loading JavaScript file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty; // Return empty if there's an error reading the file
            }
        }
    }

    /// <summary>
    /// Null or empty properties keep the control's defaults, except BotaoFechar, which sets the
    /// label to "Fechar" unless cleared.
    /// </summary>
    public class FonteDocumentoChatControlConfig
    {
        public string CssFile { get; set; } = null;
        public string JavascriptFile { get; set; } = null;
        public string FonteDocumento { get; set; } = null;
        public string BotaoFechar { get; set; } = "Fechar";
    }
}

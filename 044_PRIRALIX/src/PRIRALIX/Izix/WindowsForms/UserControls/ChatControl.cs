/*
 * Holds the chat control's configurable display settings: interface texts, dislike-reason labels,
 * month abbreviations, a user value, loaded CSS and JavaScript text, and images and fonts turned
 * into base64 data URIs. Each public Configurar method overwrites one private field at the moment
 * it is called. Methods that take a file path read the file right away, so later changes to the
 * file have no effect until the method is called again. A failed file read is caught and passed to
 * ExceptionOccurred, and the caller gets an empty string back.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public partial class ChatControl : UserControl
    {
        public event PromptUserEventHandler OnPromptUser;
        public event AvaliacaoUserEventHandler OnAvaliacaoUser;
        public event MostrarFonteDocumentoEventHandler OnMostrarFonteResposta;
        public event RecarregarConversasEventHandler OnApagarHistoricoConversa;
        public event RecarregarConversasEventHandler OnRecarregarConversa;
        /// <summary>
        /// Raised by LoadCssFile, LoadJavascriptFile and both base64 helpers when a file read
        /// throws. The invocation is null-conditional, so with no subscriber the exception is
        /// swallowed and only the empty-string result shows that something failed.
        /// </summary>
        public event EventHandler<Exception> ExceptionOccurred;

        private bool _isWebView2Initialized;
        /// <summary>
        /// Caches the last CSS text that LoadCssFile read successfully. An empty path or a failed
        /// read leaves the earlier value in place.
        /// </summary>
        private string _css;
        private string _pendingJsToExecute;

        #region JSON MENSAGENS
        //MENSAGEM CORE VIEW
        private string _usuario;
        private string _rotulosSerializados;
        private string _ideiasPrompt;
        #endregion

        #region FIELDS
        /// <summary>
        /// Caminho da pasta que estão os arquivos HTML, CSS e JS utilizados neste controle.
        /// </summary>
        private string _pastaWebCoreView;
        #endregion

        #region PROPRIEDADES

        #region PROPRIEDADES RÓTULO MENSAGENS
        private System.ComponentModel.IContainer components;
        private WebView2 webView21;
        /// <summary>
        /// Caches the last JavaScript text that LoadJavascriptFile read successfully. Like _css, it
        /// is left unchanged when the path is empty or the read fails.
        /// </summary>
        private string _javascript;
        private string _stringSelecione;


        /// <summary>
        /// Despite names such as Path or SVG, these fields hold complete data URIs built by
        /// GetBase64ImageSrc, not file paths. Each stays empty until its setter runs. A failed read
        /// also stores an empty string, which replaces any image configured earlier.
        /// </summary>
        string _imgBotImagePath = string.Empty;
        string _imgLikeSVG = string.Empty;
        string _imgDislikeSVG = string.Empty;
        string _imgSourceDocumentPath = string.Empty;
        string _imgSendPromptIconPath = string.Empty;
        string _imgLoadingPromptPath = string.Empty;
        string _imgLogotipoIzixDesignMaiorBase64 = string.Empty;
        string _imgLogotipoIzixDesignMenorBase64 = string.Empty;
        string _imgNovaConversaBase64 = string.Empty;
        string _imgFiltroAtivo = string.Empty;
        string _imgFiltroNaoAtivo = string.Empty;
        string _imgAbrirFiltroExpandido = string.Empty;
        string _imgIdeiaPrompt = string.Empty;

        /// <summary>
        /// Font data URIs built by GetBase64FontSrc, always labelled font/woff2. They start empty
        /// and become empty again after a failed read.
        /// </summary>
        string _fontFamilySteelFishNormal = string.Empty;
        string _fontFamilyRubikItalic = string.Empty;
        string _fontFamilyExo2SemiBold = string.Empty;
        string _fontFamilyExo2Regular = string.Empty;
        string _fontFamilyRubikRegular = string.Empty;


        /// <summary>
        /// Month abbreviations in calendar order. ConfigurarMeses only replaces this with an array
        /// of exactly twelve entries.
        /// </summary>
        string[] _meses = new string[]
        {
            "jan",
            "fev",
            "mar",
            "abr",
            "mai",
            "jun",
            "jul",
            "ago",
            "set",
            "out",
            "nov",
            "dez"
        };

        private string _txtBotaoIniciarNovaConversa = "Iniciar nova conversa";
        private string _txtApagarConversa = "Apagar conversa";
        private string _txtMsgIzix = "Izix";
        private string _txtMsgBotBoasVindas = "Agradecemos a confiança em nossos serviços! Como podemos ajudá-lo hoje? Estamos prontos para esclarecer todas as suas dúvidas e fornecer o apoio necessário para que você aproveite ao máximo nossos produtos e soluções.";

        /// <summary>
        /// Maps dislike-reason codes 1 to 7 to their labels. TraduzirMotivosDislike replaces the
        /// whole map rather than merging keys, so any code missing from a new map has no label
        /// afterwards.
        /// </summary>
        Dictionary<int, string> _traducoesMotivoDislike = new Dictionary<int, string>
            {
                { 1, "Incorreto" },
                { 2, "Incompleto" },
                { 3, "Incoerente" },
                { 4, "Lento" },
                { 5, "Engajamento" },
                { 6, "Documentação" },
                { 7, "Outro" }
            };

        private string _stringBotaoFechar = "Fechar";
        private string _stringBotaoEnviar = "Enviar";
        private string _stringMensagemObrigatoria = "Campo obrigatório";
        private string _stringMensagemTitulo = "Gostaríamos de entender o motivo da reprovação";
        private string _stringMensagemTituloSelection = "Quais dos motivos abaixo levou você a avaliar negativamente a resposta?";
        private string _stringMensagemTituloCampoObservacao = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:";
        private string _stringTituloModalConsultarFonteDeDados = "Consulta de fonte de dados";
        private string _stringConfirmacaoApagarMensagens = "Você deseja realmente apagar seu histórico de mensagens?";
        private string _stringBotaoSim = "Sim";
        private string _stringBotaoNao = "Não";
        private string _stringPlaceHolderTextArea = "Digite sua pergunta...";
        /// <summary>
        /// Maximum number of characters for user input. ConfigurarLimiteCaracteres accepts only
        /// values above 100, so it can never go down to 100 or less.
        /// </summary>
        private int _LimiteMaximoCaracteresInputUsuario = 1000;
        private string _stringTituloAreaFiltro = "Documentação de pesquisa";
        #endregion





        #endregion


        #region CONFIG MENSAGENS RELACIONADAS


        /// <summary>
        /// Like most text setters in this region, a null or empty argument does not keep the
        /// current value. It stores a fixed text ending in XX, so the field always ends up
        /// non-empty.
        /// </summary>
        public void ConfigurarMensagemTituloCampoObservacao(string titulo)
        {

            if (string.IsNullOrEmpty(titulo))
            {
                _stringMensagemTituloCampoObservacao = "Deixe seu comentário abaixo dando mais detalhes sobre o motivo:XX";
                return;
            }

            _stringMensagemTituloCampoObservacao = titulo;
        }
        /// <summary>
        /// Same fallback rule: a null or empty title stores the fixed XX-suffixed text in place of
        /// the previous value.
        /// </summary>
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
        /// A null or empty message stores the XX-suffixed text rather than keeping what was set
        /// before.
        /// </summary>
        public void ConfigurarMensagemCampoObrigatorio(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringMensagemObrigatoria = "Campo obrigatórioXX";
                return;
            }

            _stringMensagemObrigatoria = mensagem;
        }

        public void ConfigurarTituloModalConsultarFonteDeDados(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringTituloModalConsultarFonteDeDados = "Consulta de fonte de dadosXX";
                return;
            }

            _stringTituloModalConsultarFonteDeDados = mensagem;
        }

        /// <summary>
        /// After this call the confirmation text is never empty: either the given message or the
        /// XX-suffixed fallback.
        /// </summary>
        public void ConfigurarMensagemConfApagarMensagens(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringConfirmacaoApagarMensagens = "Você deseja realmente apagar seu histórico de mensagens?XX";
                return;
            }

            _stringConfirmacaoApagarMensagens = mensagem;
        }
        public void ConfigurarBotaoSim(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringBotaoSim = "SimXX";
                return;
            }

            _stringBotaoSim = mensagem;
        }

        public void ConfigurarBotaoNao(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringBotaoNao = "NãoXX";
                return;
            }

            _stringBotaoNao = mensagem;
        }


        /// <summary>
        /// A null or empty placeholder falls back to the XX-suffixed text, not to the initial
        /// value.
        /// </summary>
        public void ConfigurarPlaceHolderTextArea(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringPlaceHolderTextArea = "Digite sua pergunta...XX";
                return;
            }

            _stringPlaceHolderTextArea = mensagem;
        }

        /// <summary>
        /// Values of 100 or less are ignored without any error and the previous limit stays. For
        /// example, 100 or -5 leaves 1000 in place, while 101 is stored.
        /// </summary>
        public void ConfigurarLimiteCaracteres(int limite)
        {
            if (limite > 100)
            {
                _LimiteMaximoCaracteresInputUsuario = limite;
            }
        }
        public void ConfigurarTituloAreaFiltro(string mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                _stringTituloAreaFiltro = "Documentação de pesquisaXX";
                return;
            }

            _stringTituloAreaFiltro = mensagem;
        }

        /// <summary>
        /// Applies the same XX fallback rule to the send button text.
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


        /// <summary>
        /// Unlike the other text setters this one has no empty check, so null or an empty string is
        /// stored as it is.
        /// </summary>
        public void ConfigurarStringSelecionar(string selecione)
        {
            _stringSelecione = selecione;
        }

        /// <summary>
        /// Null or an empty dictionary results in an empty map, not the built-in labels. Otherwise
        /// the entries are copied into a new dictionary, so later changes to the caller's
        /// dictionary do not reach this control.
        /// </summary>
        public void TraduzirMotivosDislike(Dictionary<int, string> traducoes)
        {
            if (traducoes == null || traducoes.Count == 0)
            {
                _traducoesMotivoDislike = new Dictionary<int, string>();
                return;
            }


            _traducoesMotivoDislike = traducoes.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        /// <summary>
        /// From here on the text setters ignore null or empty input and keep the current value,
        /// unlike the XX fallbacks above.
        /// </summary>
        public void ConfigurarTextoMsgBoasVindas(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return;

            _txtMsgBotBoasVindas = texto;
        }

        public void ConfigurarTextoMsgIzix(string texto)
        {

            if (string.IsNullOrEmpty(texto))
                return; 

            _txtMsgIzix = texto;
        }

        public void ConfigurarTextoBotaoIniciarNovaConversa(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return;

            _txtBotaoIniciarNovaConversa = texto;
        }

        public void ConfigurarTextoBotaoApagarConversa(string texto)
        {
            if (string.IsNullOrEmpty(texto))
                return;

            _txtApagarConversa = texto;
        }
        /// <summary>
        /// Throws ArgumentException for null or any length other than 12 and leaves _meses
        /// unchanged. The array is stored by reference, so later changes the caller makes to its
        /// elements show up here.
        /// </summary>
        public void ConfigurarMeses(string[] meses)
        {
            if (meses == null || meses.Length != 12)
            {
                throw new ArgumentException("O array de meses deve conter exatamente 12 elementos.");
            }
            _meses = meses;
        }


        #endregion

        #region FUNCTIONS DE INICIALIZAÇÃO


        /// <summary>
        /// Returns the file's text and caches it in _css. An empty path returns an empty string
        /// without touching the cache. A failed read raises ExceptionOccurred, returns an empty
        /// string and keeps the previously cached CSS.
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
                ExceptionOccurred?.Invoke(this, ex);

                return string.Empty;
            }
        }

        /// <summary>
        /// Same flow as LoadCssFile, but the text is cached in _javascript.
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
                ExceptionOccurred?.Invoke(this, ex);

                return string.Empty;
            }
        }

        #endregion

        #region CONFIGURAÇÕES DE IMAGENS
        /// <summary>
        /// As with every image and font setter below, an empty path is ignored and keeps the
        /// current value. Any other path is read and encoded immediately, and if the read fails the
        /// field is set to an empty string.
        /// </summary>
        public void ConfigurarImagemBOT(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }


            _imgBotImagePath = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemLike(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            _imgLikeSVG = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemDislike(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            _imgDislikeSVG = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemSourceDocument(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            _imgSourceDocumentPath = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemSendIcon(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            _imgSendPromptIconPath = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemLoadingPrompt(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }

            _imgLoadingPromptPath = GetBase64ImageSrc(path);
        }

        /// <summary>
        /// Same flow as the other image setters: the encoded data URI, or an empty string if the
        /// read fails, replaces the larger logo field.
        /// </summary>
        public void ConfigurarImagemLogotipoIzixDesignMaior(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgLogotipoIzixDesignMaiorBase64 = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemLogotipoIzixDesignMenor(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgLogotipoIzixDesignMenorBase64 = GetBase64ImageSrc(path);
        }

        public void ConfigurarIconeNovaConversa(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgNovaConversaBase64 = GetBase64ImageSrc(path);
        }

        public void ConfigurarImagemIdeiaPrompt(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgIdeiaPrompt = GetBase64ImageSrc(path);
        }
        

        /// <summary>
        /// The active and inactive filter icons are set separately, so configuring one leaves the
        /// other unchanged.
        /// </summary>
        public void ConfigurarIconeFiltroAtivo(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgFiltroAtivo = GetBase64ImageSrc(path);
        }

        public void ConfigurarIconeFiltroNaoAtivo(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgFiltroNaoAtivo = GetBase64ImageSrc(path);
        }

        public void ConfigurarIconeAbrirFiltroExpandido(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _imgAbrirFiltroExpandido = GetBase64ImageSrc(path);
        }


        /// <summary>
        /// Stores a font data URI built by GetBase64FontSrc. The file extension is not checked, so
        /// any file is labelled font/woff2.
        /// </summary>
        public void ConfigurarFontFamilySteelfishNormal(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _fontFamilySteelFishNormal = GetBase64FontSrc(path);
        }

        public void ConfigurarFontFamilyRubikItalic(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _fontFamilyRubikItalic = GetBase64FontSrc(path);
        }

        public void ConfigurarFontFamilyExo2SemiBold(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _fontFamilyExo2SemiBold = GetBase64FontSrc(path);
        }

        public void ConfigurarFontFamilyExo2Regular(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _fontFamilyExo2Regular = GetBase64FontSrc(path);
        }

        public void ConfigurarFontFamilyRubikRegular(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return;
            }
            _fontFamilyRubikRegular = GetBase64FontSrc(path);
        }

        #endregion
        #region CONFIGURAÇÕES JSON

        /// <summary>
        /// Ignores null or empty input, so once a user is set it cannot be cleared through this
        /// method.
        /// </summary>
        public void ConfigurarUsuario(string usuario)
        {
            if (String.IsNullOrEmpty(usuario))
            {
                return;
            }

            _usuario = usuario;
        }



        #endregion

        /// <summary>
        /// Reads the whole file into memory and picks the MIME type from the file extension,
        /// ignoring case. Anything other than jpg, jpeg, gif or svg, including a missing extension,
        /// is labelled image/png. For example, "logo.SVG" becomes "data:image/svg+xml;base64,"
        /// followed by the encoded bytes. Base64 output is about four thirds the size of the file.
        /// </summary>
        private string GetBase64ImageSrc(string path)
        {
            try
            {
                byte[] imageBytes = File.ReadAllBytes(path);

                string extension = Path.GetExtension(path).ToLowerInvariant();
                string contentType = "image/png";

                if (extension == ".jpg" || extension == ".jpeg")
                    contentType = "image/jpeg";
                else if (extension == ".gif")
                    contentType = "image/gif";
                else if (extension == ".svg")
                    contentType = "image/svg+xml";

                string base64 = Convert.ToBase64String(imageBytes);
                return $"data:{contentType};base64,{base64}";
            }
            catch (Exception ex)
            {
                // Exceptions from a null, invalid or missing path, or from a read error, end up
                // here. They are reported through the event and turned into an empty string, which
                // callers store as the field value.
                ExceptionOccurred?.Invoke(this, ex);
                return "";
            }
        }
        /// <summary>
        /// Builds a data URI in the same way as GetBase64ImageSrc, but the MIME type is always
        /// font/woff2 whatever the extension.
        /// </summary>
        private string GetBase64FontSrc(string path)
        {
            try
            {
                byte[] imageBytes = File.ReadAllBytes(path);

                string extension = Path.GetExtension(path).ToLowerInvariant();
                string contentType = "font/woff2";
                string base64 = Convert.ToBase64String(imageBytes);

                return $"data:{contentType};base64,{base64}";
            }
            catch (Exception ex)
            {
                // A failed read is reported through ExceptionOccurred and returns an empty string,
                // which the font setter then stores.
                ExceptionOccurred?.Invoke(this, ex);
                return "";
            }
        }


    }
}

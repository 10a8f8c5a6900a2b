/*
 * Builds the chat page shown in the control's WebView2 and drives it from C#. MontaHTMLInicial
 * first fills every empty image and font field with its default. It then assembles a whole HTML
 * document from the CSS and JavaScript helpers, hidden inputs and text fields. The other methods
 * change that loaded page by calling its JavaScript functions through
 * webView21.ExecuteScriptAsync. Every method that runs a script first checks
 * _isWebView2Initialized and does nothing while it is false, so those calls are dropped, not
 * queued. Message bubbles are built as HTML by MontaMsgUsuario or MontaMsgIzix and passed in as
 * single-quoted JavaScript strings, and RecarregarMensagens replays a saved conversation in a
 * fixed order.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Alnolor.Izix.WindowsForms.UI.TO;

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public partial class ChatControl : UserControl
    {

        /// <summary>
        /// Returns the full page as one string, but it also changes state: each empty image or font
        /// field is overwritten with its default before the markup is built. After one call those
        /// fields stay filled for later calls and for the rest of the class.
        /// </summary>
        private string MontaHTMLInicial()
        {
            //Prepara os parametros que podem vir nulos
            if (string.IsNullOrEmpty(_imgBotImagePath)) //carrega a imagem default
            {
                // string.IsNullOrEmpty treats null and "" alike, so both fall back to the default,
                // while a whitespace-only value is kept and written into the markup. The bot image
                // reaches the page only through the hidden input imgBotIzix.
                _imgBotImagePath = ImagemBOTBase64Default;
            }

            if (string.IsNullOrEmpty(_imgLikeSVG)) //carrega a imagem default
            {
                _imgLikeSVG = ImagemLikeSVGDefault;
            }

            if (string.IsNullOrEmpty(_imgDislikeSVG)) //carrega a imagem default
            {
                _imgDislikeSVG = ImagemDislikeSVGDefault;
            }

            if (string.IsNullOrEmpty(_imgSourceDocumentPath)) //carrega a imagem default
            {
                _imgSourceDocumentPath = ImagemSourceBase64Default;
            }

            if (string.IsNullOrEmpty(_imgSendPromptIconPath)) //carrega a imagem default
            {
                // The send icon is written into both input areas, the mobile one and the wide one,
                // so one value serves both buttons.
                _imgSendPromptIconPath = ImagemSendPromptBase64Default;
            }

            if (string.IsNullOrEmpty(_imgLoadingPromptPath)) //carrega a imagem default
            {
                // The loading image is not drawn by the markup itself; it is only stored in the
                // hidden input imgIzixLoading.
                _imgLoadingPromptPath = ImagemLoadingBase64Default;
            }

            if (string.IsNullOrEmpty(_imgLogotipoIzixDesignMaiorBase64)) //carrega a imagem default
            {
                // The larger logo appears twice in the page, in the side panel header and in the
                // delete-confirmation dialog.
                _imgLogotipoIzixDesignMaiorBase64 = ImagemLogotipoIzixDesignMaiorBase64Default;
            }

            if (string.IsNullOrEmpty(_imgNovaConversaBase64))
            {
                // The new-conversation icon is used by both reloadPage() buttons, the one in the
                // side panel and the one in the mobile header.
                _imgNovaConversaBase64 = ImagemIconeNovaConversaBase64Default;
            }

            if (string.IsNullOrEmpty(_imgLogotipoIzixDesignMenorBase64))
            {
                // The smaller logo is used only in the mobile header.
                _imgLogotipoIzixDesignMenorBase64 = ImagemLogotipoIzixDesignMenorBase64Default;
            }

            // The active and inactive filter images are written only into the hidden inputs
            // filtroimgAtivo and filtroimgNaoAtivo, as raw strings, not as img tags.
            if (string.IsNullOrEmpty(_imgFiltroAtivo))
            {
                _imgFiltroAtivo = ImagemFiltroAtivoBase64Default;
            }

            if (string.IsNullOrEmpty(_imgFiltroNaoAtivo))
            {
                _imgFiltroNaoAtivo = ImagemFiltroNaoAtivoBase64Default;
            }

            if (string.IsNullOrEmpty(_imgAbrirFiltroExpandido))
            {
                _imgAbrirFiltroExpandido = ImagemAbrirFiltroExpandidoBase64Default;
            }

            if (string.IsNullOrEmpty(_imgIdeiaPrompt))
            {
                _imgIdeiaPrompt = ImagemIdeiaPromptBase64Default;
            }

            // The five font values go inside url('...') in @font-face rules declared as woff2.
            // Each one must be something the browser can fetch as a woff2 font, such as a data URI
            // or a reachable address, and it must not contain a single quote, which would end the
            // url string.
            if (string.IsNullOrEmpty(_fontFamilySteelFishNormal))
            {
                _fontFamilySteelFishNormal = FonteFamilySteelFishNormalDefault;
            }

            if (string.IsNullOrEmpty(_fontFamilyRubikItalic))
            {
                _fontFamilyRubikItalic = FonteFamilyRubikItalicDefault;
            }

            // Exo 2 gets two faces, weight 600 and normal, and Rubik gets two, italic and normal.
            // The browser picks a face by the weight and style the CSS asks for, so swapping two
            // of these fields changes which text uses which face.
            if (string.IsNullOrEmpty(_fontFamilyExo2SemiBold))
            {
                _fontFamilyExo2SemiBold = FonteFamilyExo2SemiBoldDefault;
            }

            if (string.IsNullOrEmpty(_fontFamilyExo2Regular))
            {
                _fontFamilyExo2Regular = FonteFamilyExo2RegularDefault;
            }

            if (string.IsNullOrEmpty(_fontFamilyRubikRegular))
            {
                _fontFamilyRubikRegular = FonteFamilyRubikRegularDefault;
            }




            // _meses is serialized to JSON and then HTML-encoded because the result sits inside a
            // double-quoted value attribute. If it serialized to ["a"], the markup holds
            // [&quot;a&quot;], and the browser turns the entities back so the input's value reads
            // ["a"] again.
            string _jsonSerializado = WebUtility.HtmlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(_meses).ToString());

            // The verbatim interpolated string needs "" for each literal double quote and {{ }}
            // for each literal CSS brace; a single brace added to the markup is read as an
            // interpolation hole. The head embeds ObtemCSSUtilizado and ObtemJavaScriptUtilizado,
            // and settings reach that script through the hidden inputs. Two input areas,
            // promptUserIzixMobile and promptUserIzix, both call promptSubmit(), and the dialogs
            // izix-modal, popupDislikeIzix and popupBackground follow the main container. Newlines
            // in _txtMsgIzix become <br> in the footer.
            string HTML = $@"
                <!DOCTYPE html>
                <html>
                    <head>
                        <meta charset=""utf-8"" />
                        <style>{ObtemCSSUtilizado()}</style>
                        <style>
                        @font-face {{font-family: 'Steelfish';
                            src: url('{_fontFamilySteelFishNormal}') format('woff2');
                            font-weight: normal;
                            font-style: normal;
                            font-display: swap;
                        }}

                        @font-face {{font-family: 'Rubik';
                            src: url('{_fontFamilyRubikItalic}') format('woff2');
                            font-weight: normal;
                            font-style: italic;
                            font-display: swap;
                        }}

                        @font-face {{font-family: 'Exo 2';
                            src: url('{_fontFamilyExo2SemiBold}') format('woff2');
                            font-weight: 600;
                            font-style: normal;
                            font-display: swap;
                        }}

                        @font-face {{font-family: 'Exo 2';
                            src: url('{_fontFamilyExo2Regular}') format('woff2');
                            font-weight: normal;
                            font-style: normal;
                            font-display: swap;
                        }}

                        @font-face {{font-family: 'Rubik';
                            src: url('{_fontFamilyRubikRegular}') format('woff2');
                            font-weight: normal;
                            font-style: normal;
                            font-display: swap;
                        }}
                        </style>
                        <script type=""text/javascript"">
                            {ObtemJavaScriptUtilizado()}
                        </script>
                    </head>
                    <body style=""margin: 0;padding:0;height: 100vh;width: 100vw;overflow: hidden;"">

                        <input type=""hidden"" id=""izixValorTituloDocumentacao"" value=""{_stringTituloAreaFiltro}"" />
                        <input type=""hidden"" id=""izixRotulosSerializados"" value='{_rotulosSerializados}' />
                        <input type=""hidden"" id=""nomeUserIzix"" value=""{WebUtility.HtmlEncode(_usuario)}"" />
                        <input type=""hidden"" id=""messageIdDislike"" />
                        <input type=""hidden"" id=""portalFenleLorIzix"" value=""@Portais.HostSharedComProtocolo"" />
                        <input type=""hidden"" id=""izixIdeiasPromptSerializadas"" value=""{_ideiasPrompt}"" />
                        <input type=""hidden"" id=""filtroimgAtivo"" value=""{_imgFiltroAtivo}"" />
                        <input type=""hidden"" id=""filtroimgNaoAtivo"" value=""{_imgFiltroNaoAtivo}"" />
                        <input type=""hidden"" id=""imgIzixLoading"" value=""{_imgLoadingPromptPath}"" />
                        <input type=""hidden"" id=""imgBotIzix"" value=""{_imgBotImagePath}"" />
                        <input type=""hidden"" id=""monthValues"" value=""{_jsonSerializado}"" />
                        <input type=""hidden"" id=""msgBoasVindas"" value=""{_txtMsgBotBoasVindas}"" />
                        <input type=""hidden"" id=""msgDisclaimer"" value=""{_txtMsgIzix}"" />
                        <input type=""hidden"" id=""imgIdeiaPrompt"" value=""{_imgIdeiaPrompt}"" />



                        <div id=""izixFenleLorContainerChat"" class=""containerChat"">

                            <div class=""chat-config-panel"">
                                <div class=""topoConfigIzix"">
                                    <img class=""izix-titulo-completo"" src=""{_imgLogotipoIzixDesignMaiorBase64}"" />
                                </div>
        
                                <hr />
                                <div class=""ConfigIzixRegiaoBotoes"" >
                                    <div class=""izix-btn-nova-conversa"" onclick=""reloadPage()"">
                                        <img src=""{_imgNovaConversaBase64}""  />
                                        <p>{_txtBotaoIniciarNovaConversa}</p>
                                    </div>
                                    <div class=""izix-btn-nova-conversa"" onclick=""apagaHistoricoMensagens()"">
                                        <svg class=""izix-btn-apagar-conversa"" viewBox=""0 0 446 510"" xmlns=""http://www.w3.org/2000/svg""><path d=""M432 80h-82.38l-34-56.75C306.1 8.827 291.4 0 274.6 0H173.4C156.6 0 141 8.827 132.4 23.25L98.38 80H16C7.125 80 0 87.13 0 96v16C0 120.9 7.125 128 16 128H32v320c0 35.35 28.65 64 64 64h256c35.35 0 64-28.65 64-64V128h16C440.9 128 448 120.9 448 112V96C448 87.13 440.9 80 432 80zM171.9 50.88C172.9 49.13 174.9 48 177 48h94c2.125 0 4.125 1.125 5.125 2.875L293.6 80H154.4L171.9 50.88zM352 464H96c-8.837 0-16-7.163-16-16V128h288v320C368 456.8 360.8 464 352 464zM224 416c8.844 0 16-7.156 16-16V192c0-8.844-7.156-16-16-16S208 183.2 208 192v208C208 408.8 215.2 416 224 416zM144 416C152.8 416 160 408.8 160 400V192c0-8.844-7.156-16-16-16S128 183.2 128 192v208C128 408.8 135.2 416 144 416zM304 416c8.844 0 16-7.156 16-16V192c0-8.844-7.156-16-16-16S288 183.2 288 192v208C288 408.8 295.2 416 304 416z"" /></svg>
                                        <p>{_txtApagarConversa}</p>
                                    </div>
                                </div>
                                <hr />
                                <div  class=""ConfigIzixRegiaoFiltros"">
                                    <div class=""ConfigIzixRegiaoFiltrosHeader"">
                                        <p id=""izixTituloDocumentacaoLateral"">{_stringTituloAreaFiltro}</p>
                                    </div>
                                    <div id=""filtrosLateralIzix"" class=""ConfigIzixFiltrosAtuais"">

                                    </div>
                                    <div class=""ConfigIzixRegiaoFiltrosFooter"">

                                    </div>
                                </div>
       
                            </div>

                            <!-- Right column: Chat interface (existing content) -->
                            <div class=""chat-main-panel"">
                                <div class=""chat-main-panel-Header"">
                                    <hr />
                                    <div class=""topoIzixMobile"">
                                        <div class=""topoIzixMobile-cabecalhoSuperior"">
                                            <img class=""izix-titulo-completo"" src=""{_imgLogotipoIzixDesignMenorBase64}"" />
                                        </div>
                                        <div class=""topoIzixMobile-cabecalhoInferior"">
                                            <div class=""izix-btn-nova-conversa"" onclick=""reloadPage()"" title=""{_txtBotaoIniciarNovaConversa}"">
                                                <img src=""{_imgNovaConversaBase64}"" />
                                            </div>
                                            <div class=""izix-btn-nova-conversa"" onclick=""apagaHistoricoMensagens()"" title=""{_txtApagarConversa}"">
                                                <svg class=""izix-btn-apagar-conversa"" viewBox=""0 0 446 510"" xmlns=""http://www.w3.org/2000/svg""><path d=""M432 80h-82.38l-34-56.75C306.1 8.827 291.4 0 274.6 0H173.4C156.6 0 141 8.827 132.4 23.25L98.38 80H16C7.125 80 0 87.13 0 96v16C0 120.9 7.125 128 16 128H32v320c0 35.35 28.65 64 64 64h256c35.35 0 64-28.65 64-64V128h16C440.9 128 448 120.9 448 112V96C448 87.13 440.9 80 432 80zM171.9 50.88C172.9 49.13 174.9 48 177 48h94c2.125 0 4.125 1.125 5.125 2.875L293.6 80H154.4L171.9 50.88zM352 464H96c-8.837 0-16-7.163-16-16V128h288v320C368 456.8 360.8 464 352 464zM224 416c8.844 0 16-7.156 16-16V192c0-8.844-7.156-16-16-16S208 183.2 208 192v208C208 408.8 215.2 416 224 416zM144 416C152.8 416 160 408.8 160 400V192c0-8.844-7.156-16-16-16S128 183.2 128 192v208C128 408.8 135.2 416 144 416zM304 416c8.844 0 16-7.156 16-16V192c0-8.844-7.156-16-16-16S288 183.2 288 192v208C288 408.8 295.2 416 304 416z"" /></svg>
                                            </div>
                                        </div>
              

               
                                    </div>

                                </div>
                                <div class=""chat-main-panel-Messages"">
                                    <div id=""mensagensChat"">

                                    </div>
                                </div>
                                <div class=""chat-main-panel-footer"">

                                    <div class=""izix-area-input-usuario-mobile"">
                                        <div id=""IzixfiltrosExpandidos"" class=""filtros-expandidos escondido"">
                                            <div class=""filtros-expandidos-wrapper"">
                                                <div class=""filtros-expandidos-area-interna"">
                                                    <div class=""filtros-expandidos-header"">
                                                        <p id=""izixTituloDocumentacaoExpandido"">{_stringTituloAreaFiltro}</p>
                                                        <svg class=""filtros-expandidos-header-fechar"" width=""10"" height=""10"" viewBox=""0 0 10 10"" fill=""none"" onclick=""esconderFiltrosExpandidos()"">
                                                            <path d=""M8.29266 0.292953C8.68321 -0.0974276 9.31723 -0.0975334 9.7077 0.292953C10.0978 0.683385 10.0977 1.31658 9.7077 1.70702L6.41376 4.99998L9.7077 8.29295L9.77606 8.36912C10.0961 8.7617 10.0732 9.34094 9.7077 9.70702C9.31719 10.0975 8.68319 10.0975 8.29266 9.70702L4.99969 6.41405L1.70673 9.70702C1.31623 10.0975 0.683189 10.0974 0.292663 9.70702C-0.0977596 9.31648 -0.0978373 8.68344 0.292663 8.29295L3.58563 4.99998L0.292663 1.70702C-0.0977834 1.31653 -0.0977417 0.683474 0.292663 0.292953C0.683186 -0.0972629 1.31629 -0.0974113 1.70673 0.292953L4.99969 3.58494L8.29266 0.292953Z"" />
                                                        </svg>
                                                    </div>
                                                    <div id=""filtros-expandidos-conteudo"">
                                                        <table id=""tableFiltroExpandido"">
                                                        </table>
                                                    </div>
                                                    <div class=""filtros-expandidos-footer"">
                                                        <hr />
                                                    </div>
                                                </div>
                                            </div>
                                        </div>
                                        <div class=""izix-area-filtro"">
                                            <div class=""izix-area-filtros-atuais-header"">
                                                <p id=""izixTituloDocumentacaoAtualMobile"">{_stringTituloAreaFiltro}</p>
                                                <div class=""izix-area-filtros-atuais"">
                                                    <div id=""izixAreaFiltrosAtuais"" class=""izix-area-filtros"">
                                                    </div>
                                                    <img id=""izixBtnExpandirFiltros"" class=""izix-adicionar-novo-filtro"" src=""{_imgAbrirFiltroExpandido}"" onclick=""mostrarFiltrosExpandidos()"" />
                                                </div>
                                            </div>
                                            <div class=""izix-area-caixa-texto"">
                                                <textarea id=""promptUserIzixMobile"" placeholder=""{_stringPlaceHolderTextArea}"" maxlength=""{_LimiteMaximoCaracteresInputUsuario}""></textarea>
                                                <hr />
                                                <div class=""input-izix-usuario-barraVertical""></div>
                                                <div class=""izix-area-input-btn"">
                                                    <img class=""izix-input-btn-sendPrompt"" src=""{_imgSendPromptIconPath}"" onclick=""promptSubmit()"" />
                                                </div>
                                            </div>
                                        </div>

                                    </div>
                                    <div class=""chat-main-panel-messages-area-input"">
                                        <div class=""messages-filtros-area"">
                                            <div class=""messages-filtros-header"">
                                                <span id=""izixTituloDocumentacaoAtual"">{_stringTituloAreaFiltro}</span>
                                            </div>
                                            <div class=""messages-filtros"" id=""filtrosInputIzix"">
                                            </div>
                                        </div>

                                        <div class=""input-izix-usuario"">
                                            <textarea id=""promptUserIzix"" placeholder=""{_stringPlaceHolderTextArea}"" maxlength=""{_LimiteMaximoCaracteresInputUsuario}""></textarea>
                                            <div class=""input-izix-usuario-barraVertical""></div>
                                            <div class=""izix-area-input-btn"">
                                                <img class=""izix-input-btn-sendPrompt"" src=""{_imgSendPromptIconPath}"" onclick=""promptSubmit()"" />
                                            </div>
                                        </div>
                                    </div>
                                    <div class=""chat-main-panel-footer-message"">
                                        <span class=""label-msg-izix"">{_txtMsgIzix.Replace("\n", "<br>")}</span>
                                    </div>
                                </div>
                            </div>
                        </div>

                        <div id='izix-modal' style='
                            position: fixed;
                            top: 0; left: 0; right: 0; bottom: 0;
                            background: rgba(0,0,0,0.5);
                            display: none;
                            align-items: center;
                            justify-content: center;
                            z-index: 9999;'>
                            <div style='background: #fff; border-radius: 8px; min-width: 320px; max-width: 400px; box-shadow: 0 2px 8px rgba(0,0,0,0.2);'>
                                <div style='padding: 16px 16px 0 16px; text-align: center; border-bottom: 1px solid #eee;'>
                                    <img class='izix-titulo-completo' src='{_imgLogotipoIzixDesignMaiorBase64}' style='max-width: 120px; height: auto;' />
                                </div>
                                <div style='padding: 24px 16px; text-align: center;'>
                                    <!-- Modal content goes here -->
                                    <span>{_stringConfirmacaoApagarMensagens}</span>
                                </div>
                                <div class=""modalPerguntaFooter"">
                                    <button class=""btnAtencaoVermelho"" id='btnSim'  onclick='processaApagarHistoricoMensagens()'>{_stringBotaoSim}</button>
                                    <button class=""btnPopupNormal"" id='btnNao' onclick='closeIzixModal()'>{_stringBotaoNao}</button>
                                </div>
                            </div>
                        </div>
                        <div id=""popupDislikeIzix"" class=""popup-background escondido"">
	                        <div class=""modal-dialog"" style=""display:flex; align-items:center;"" role=""document"">
                                <div class=""modal-content"" style=""display:flex; flex-direction: column; border-radius: 10px"">
                                    <div class=""modal-header"">
                                        <div style=""display:flex; justify-content: space-between"">
                                            <h5 class=""modal-title text-dark "">{_stringMensagemTitulo}</h5>
                                        </div>
                                    </div>
                                    <div class=""modal-body"">
                                        <p>{_stringMensagemTituloSelection}</p>
                                        {MontarHTMLSelect()}
                                        <span hidden id=""campoObrigatorioIzixMGV"" class=""text-danger"">{_stringMensagemObrigatoria}</span>

                                        <p style=""margin-top: 30px"">{_stringMensagemTituloCampoObservacao}</p>
                                        <textarea id=""comentarioDislike""  style=""width: 100%; max-width: none; margin-top: 5px; resize: none; border-radius: 10px; min-height: 100px; padding: 10px"" rows=""3""></textarea>
                                    </div>
                                    <div class=""modal-footer"">
                                        <button type=""button"" class=""btnPopupNormal"" onclick=""escondePopUp('popupDislikeIzix')"">{_stringBotaoFechar}</button>
                                        <button type=""button"" class=""btnPopupNormal"" onclick=""enviarMotivoDislike()"">{_stringBotaoEnviar}</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                        <div id=""popupBackground"" class=""popup-background escondido"">
                            <!-- Conteúdo da janela popup -->
                            <div class=""modal-dialog"" style=""display:flex; align-items:center; min-height: calc(100% - 1.75rem * 2)"" role=""document"">
                                <div class=""modal-content"" style=""display:flex; flex-direction: column; border-radius: 10px"">
                                    <div class=""modal-header"">
                                        <div style=""display:flex; justify-content: space-between"">
                                            <h5 class=""modal-title text-dark "">{_stringTituloModalConsultarFonteDeDados}</h5>
                                        </div>
                                    </div>
                                    <div class=""modal-body"">
                                        <div id=""popupTextarea"" rows=""10"" cols=""30""></div>
                                    </div>
                                    <div class=""modal-footer"">
                                        <button type=""button"" class=""btnPopupNormal"" onclick=""hidePopupModal()"">{_stringBotaoFechar}</button>
                                    </div>
                                </div>
                            </div>
                        </div>
                    </body>
                </html>";

            // Nothing in this method loads the string into webView21; the caller decides when the
            // browser gets it.
            return HTML;
        }

        /// <summary>
        /// Declared async void, so a caller cannot await it or catch its exceptions, but the steps
        /// inside still run in order because each script call is awaited. A null or empty list
        /// skips the prompt-idea removal and the loop, yet the prepare, reloaded and
        /// typing-indicator steps still run.
        /// </summary>
        public async void RecarregarMensagens(List<MensagemTO> mensagens, Dictionary<int, string> rotulos)
        {
            //Prepara a tela para acomorecer as mensagens do passado em sua forma de Bot e Usuario
            await PreparaTelaParaChat();

            // Prompt ideas are removed only when at least one stored message exists; an empty or
            // null history leaves them on screen.
            if (mensagens != null && mensagens.Count > 0)
            {
                await ApagarIdeiasPrompt();
            }

            // The fallback to an empty list makes the loop run zero times for null instead of
            // throwing.
            foreach (MensagemTO mensagem in mensagens ?? new List<MensagemTO>())
            {
                // The comparison with "User" is exact and case-sensitive. Only that value is drawn
                // as a user message; anything else, including null or "user", is drawn as a bot
                // reply.
                if (mensagem.Autor != "User")
                {
                    // Stored bot messages are always replayed as EnumTipoMensagemBot.Resposta.
                    // Their saved rating and the RagDocumentation and FunctionCalling flags are
                    // passed on, so MontaMsgIzix can rebuild the bubble with the same values.
                    await AddMessageBot(mensagem.Mensagem, mensagem.IdMensagem, EnumTipoMensagemBot.Resposta, mensagem.Avaliacao, mensagem.RagDocumentation, mensagem.FunctionCalling);
                }
                else
                {
                    // User messages are replayed from their text alone; no id or rating is passed
                    // for them.
                    await AddMessageUser(mensagem.Mensagem);
                }
            }

            //Finaliza o recarregamento das mensagens mudando o estado da variavel no HTML para as mensagens do BOT poderem ser recebidas
            await MensagensJaRecarregadas();

            // The typing indicator is cleared last, and this happens even when the history was
            // empty.
            await RemoverIzixDigitando();
        }

        /// <summary>
        /// Like every script wrapper here, it finishes without touching the page while the browser
        /// is not initialized.
        /// </summary>
        private async Task PreparaTelaParaChat()
        {
            if (_isWebView2Initialized)
            {
                await webView21.ExecuteScriptAsync("preparaTelaParaChat();");
            }
        }

        /// <summary>
        /// Must run after the replay loop in RecarregarMensagens; the page-side state it switches
        /// is described where it is called.
        /// </summary>
        private async Task MensagensJaRecarregadas()
        {
            if (_isWebView2Initialized)
            {
                await webView21.ExecuteScriptAsync("mensagensJaRecarregadas();");
            }
        }

        /// <summary>
        /// Builds the select for the dislike dialog. The first option has value -1 and the
        /// _stringSelecione text, followed by one option per entry of _traducoesMotivoDislike in
        /// the dictionary's enumeration order, with the key as value and the text as label. For {3:
        /// "A", 7: "B"} the options are -1, 3 and 7, in that order.
        /// </summary>
        private string MontarHTMLSelect()
        {
            string _html = "<select id=\"selectDislike\" style=\"width:100%; max-width: none; padding: 5px; margin-top: 5px; border-radius: 10px\">";
            // The -1 option is always present, even when the dictionary is empty, so the select
            // never has zero options.
            string _optionHTML = $"<option value=\"-1\">{_stringSelecione}</option>";

            foreach (KeyValuePair<int, string> traducao in _traducoesMotivoDislike)
            {
                _optionHTML = _optionHTML + $"<option value=\"{traducao.Key}\">{traducao.Value.ToString()}</option>";
            }

            // The select tag opened above is closed only here, after every option has been
            // appended.
            _html = _html + _optionHTML + "</select>";

            return _html;
        }

        /// <summary>
        /// Sends one rendered bubble to the page as the single argument of
        /// appendHtmlToMensagensChat. When the browser is not initialized, the HTML built by the
        /// caller is discarded.
        /// </summary>
        private async Task AdicionarMensagemNoWebBrowser(string msgHtml)
        {
            if (_isWebView2Initialized)
            {
                //escapa as barras a serem passadas no codigo javascript, quando tiver uma quebra de linha, passa o \n e remove do conteudo original, o resto está no javascript.

                string base64MarkdownParseSerializado = msgHtml.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "");
                // Backslashes must be doubled before single quotes are escaped. In the other
                // order, the backslash added before a quote would itself be doubled, and the quote
                // would then close the string. For example a\b'c becomes a\\b\'c, which JavaScript
                // reads back as a\b'c. Carriage returns and line feeds are deleted because a raw
                // line break inside a single-quoted JavaScript literal is a syntax error.
                string text = "appendHtmlToMensagensChat('" + base64MarkdownParseSerializado + "');";
                // An empty msgHtml still makes the call, with '' as the argument.
                await webView21.ExecuteScriptAsync(text);
            }
        }

        /// <summary>
        /// Passes conteudo to the page's mostrarPopupSource function, escaped the same way as
        /// message bubbles.
        /// </summary>
        public async Task MostrarFonteDocumento(string conteudo)
        {
            if (_isWebView2Initialized)
            {
                //escapa as barras a serem passadas no codigo javascript, quando tiver uma quebra de linha, passa o \n e remove do conteudo original, o resto está no javascript.
                string base64MarkdownParseSerializado = conteudo.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "").Replace("\n", "");
                // Uses the same escaping steps, in the same order, as
                // AdicionarMensagemNoWebBrowser; changing one without the other gives the two
                // calls different rules.
                string text = "mostrarPopupSource('" + base64MarkdownParseSerializado + "');";

                await webView21.ExecuteScriptAsync(text);
            }
        }

        /// <summary>
        /// Sets both rating buttons of one message from a like result. True marks like as rated and
        /// clears dislike, while false or null clears both. So avaliacao = false leaves neither
        /// button marked here, whereas AtualizarBtnDislike marks dislike for false.
        /// </summary>
        public async Task AtualizarBtnLike(string id, bool? avaliacao)
        {
            if (_isWebView2Initialized)
            {
                // SerializeObject turns the id into a double-quoted JavaScript string literal with
                // quotes and backslashes escaped, so ab"c becomes "ab\"c". A null id becomes "",
                // so the script always receives a string argument.
                string idJs = JsonConvert.SerializeObject(id ?? string.Empty);

                // This test is true only for true; null and false both go to the else branch.
                if (avaliacao is not null && (bool)avaliacao)
                {
                    string text = "atualizarBtnLikeAvaliado(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);

                    // Dislike is reset even when like is marked, so at most one of the two buttons
                    // shows as rated.
                    text = "atualizarBtnDislikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);
                }
                else
                {
                    // Covers false and null alike: both buttons go back to the unrated look.
                    string text = "atualizarBtnLikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);

                    text = "atualizarBtnDislikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);
                }
            }
        }

        /// <summary>
        /// Clears the prompt suggestions on the page; RecarregarMensagens calls it before replaying
        /// a non-empty history.
        /// </summary>
        public async Task ApagarIdeiasPrompt()
        {
            if (_isWebView2Initialized)
            {
                string text = "apagarIdeiasPrompt()";
                await webView21.ExecuteScriptAsync(text);
            }
        }

        /// <summary>
        /// Remove a figura animada que indica que o Izix esta gerando a resposta - removerIzixDigitando
        /// </summary>
        public async Task RemoverIzixDigitando()
        {
            if (_isWebView2Initialized)
            {
                string text = "removerIzixDigitando()";
                await webView21.ExecuteScriptAsync(text);
            }
        }

        /// <summary>
        /// Mirror of AtualizarBtnLike for the dislike button: only false marks dislike as rated,
        /// and true or null clear both buttons.
        /// </summary>
        public async Task AtualizarBtnDislike(string id, bool? avaliacao)
        {
            if (_isWebView2Initialized)
            {
                string idJs = JsonConvert.SerializeObject(id ?? string.Empty);

                // Matches only false; null goes to the else branch with true.
                if (avaliacao is not null && !(bool)avaliacao)
                {
                    string text = "atualizarBtnDislikeAvaliado(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);

                    // Like is reset when dislike is marked, keeping at most one button rated.
                    text = "atualizarBtnLikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);
                }
                else
                {
                    string text = "atualizarBtnDislikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);

                    text = "atualizarBtnLikeSemAvaliacao(" + idJs + ")";
                    await webView21.ExecuteScriptAsync(text);
                }
            }
        }

        /// <summary>
        /// Remove a figura animada que indica que o Izix esta gerando a resposta - removerIzixDigitando
        /// </summary>
        public void CancelarIzixDigitando()
        {
            // Calls the same page function as RemoverIzixDigitando, but from a synchronous method.
            // The task from ExecuteScriptAsync is not awaited, so the method returns before the
            // script has run, and any failure of that call is not observed here.
            if (_isWebView2Initialized)
            {
                webView21.ExecuteScriptAsync("removerIzixDigitando();");
            }
        }

        /// <summary>
        /// Turns the text into bubble HTML with MontaMsgUsuario and appends it to the chat through
        /// the shared escaping path.
        /// </summary>
        public async Task AddMessageUser(string mensage)
        {
            // The HTML is built even when the browser is not initialized;
            // AdicionarMensagemNoWebBrowser then drops it.
            string msgHtml = MontaMsgUsuario(mensage);
            await AdicionarMensagemNoWebBrowser(msgHtml);
        }

        /// <summary>
        /// With only the required arguments, the message is a Resposta with no rating, the RAG flag
        /// on and function calling off; RecarregarMensagens passes all of these from the stored
        /// message.
        /// </summary>
        public async Task AddMessageBot(string mensage, string id, EnumTipoMensagemBot tipoMensagem = EnumTipoMensagemBot.Resposta, bool? avaliacao = null, bool ragUtilizado = true, bool functionCalling = false)
        {
            // The id is handed to MontaMsgIzix; AtualizarBtnLike and AtualizarBtnDislike later use
            // an id to address that message's buttons.
            string msgHtml = MontaMsgIzix(mensage, id, tipoMensagem, avaliacao, ragUtilizado, functionCalling);
            await AdicionarMensagemNoWebBrowser(msgHtml);
        }

        /// <summary>
        /// Sets up a single WebView2 docked to fill the control, with a white default background
        /// and zoom 1. BeginInit/EndInit and SuspendLayout/ResumeLayout(false) bracket the property
        /// changes so they are applied together. With CreationProperties null, the control uses the
        /// default WebView2 environment settings, and Name is set to ChatControl2, not the class
        /// name.
        /// </summary>
        private void InitializeComponent()
        {
            this.webView21 = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).BeginInit();
            this.SuspendLayout();
            // 
            // webView21
            // 
            this.webView21.AllowExternalDrop = true;
            this.webView21.CreationProperties = null;
            this.webView21.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView21.Location = new System.Drawing.Point(0, 0);
            this.webView21.Name = "webView21";
            this.webView21.Size = new System.Drawing.Size(150, 150);
            this.webView21.TabIndex = 0;
            this.webView21.ZoomFactor = 1D;
            // 
            // ChatControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webView21);
            this.Name = "ChatControl2";
            ((System.ComponentModel.ISupportInitialize)(this.webView21)).EndInit();
            this.ResumeLayout(false);
        }

        #region Events Handlers

        /// <summary>
        /// Handler shapes for the control's events: the sender comes first, followed only by
        /// strings or a nullable bool.
        /// </summary>
        public delegate void PromptUserEventHandler(Object sender, string prompt);

        /// <summary>
        /// avaliacao is bool?, matching the rating parameters of AtualizarBtnLike and
        /// AtualizarBtnDislike, where null clears both buttons.
        /// </summary>
        public delegate void AvaliacaoUserEventHandler(Object sender, string idMensagem, bool? avaliacao, string rotulos, string motivo, string feedback);

        /// <summary>
        /// Carries a message id and a rotulos string, the same kind of id the rating methods take.
        /// </summary>
        public delegate void MostrarFonteDocumentoEventHandler(Object sender, string idMensagem, string rotulos);

        /// <summary>
        /// Carries only the sender and a rotulos string.
        /// </summary>
        public delegate void RecarregarConversasEventHandler(Object sender, string rotulos);

        #endregion
    }
}

namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    /// <summary>
    /// Página padrão do chat (CSS, JavaScript, imagens e fontes) usada quando a configuração não informa arquivos próprios.
    /// </summary>
    public partial class ChatControl
    {
        private const string ImagemBOTBase64Default = "data:image/svg+xml;base64,PHN2ZyB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHZpZXdCb3g9IjAgMCAzMiAzMiI+PGNpcmNsZSBjeD0iMTYiIGN5PSIxNiIgcj0iMTYiIGZpbGw9IiM1YzZiYzAiLz48L3N2Zz4=";
        private const string ImagemLikeSVGDefault = "<svg width=\"16\" height=\"16\" viewBox=\"0 0 10 10\"><path d=\"M5 1L9 8H1z\" /></svg>";
        private const string ImagemDislikeSVGDefault = "<svg width=\"16\" height=\"16\" viewBox=\"0 0 10 10\"><path d=\"M5 9L1 2H9z\" /></svg>";
        private const string ImagemSourceBase64Default = "data:image/svg+xml;base64,PHN2ZyB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHZpZXdCb3g9IjAgMCAxMCAxMCI+PHJlY3QgeD0iMiIgeT0iMSIgd2lkdGg9IjYiIGhlaWdodD0iOCIgZmlsbD0ibm9uZSIgc3Ryb2tlPSIjNTU1Ii8+PC9zdmc+";
        private const string ImagemSendPromptBase64Default = "data:image/svg+xml;base64,PHN2ZyB4bWxucz0iaHR0cDovL3d3dy53My5vcmcvMjAwMC9zdmciIHZpZXdCb3g9IjAgMCAxMCAxMCI+PHBhdGggZD0iTTEgMUw5IDVMMSA5TDIgNXoiIGZpbGw9IiM1YzZiYzAiLz48L3N2Zz4=";
        private const string ImagemLoadingBase64Default = ImagemBOTBase64Default;
        private const string ImagemLogotipoIzixDesignMaiorBase64Default = ImagemBOTBase64Default;
        private const string ImagemLogotipoIzixDesignMenorBase64Default = ImagemBOTBase64Default;
        private const string ImagemIconeNovaConversaBase64Default = ImagemSendPromptBase64Default;
        private const string ImagemFiltroAtivoBase64Default = ImagemSourceBase64Default;
        private const string ImagemFiltroNaoAtivoBase64Default = ImagemSourceBase64Default;
        private const string ImagemAbrirFiltroExpandidoBase64Default = ImagemSourceBase64Default;
        private const string ImagemIdeiaPromptBase64Default = ImagemSourceBase64Default;
        // Sem fonte própria o navegador usa a fonte padrão.
        private const string FonteFamilySteelFishNormalDefault = "";
        private const string FonteFamilyRubikItalicDefault = "";
        private const string FonteFamilyExo2SemiBoldDefault = "";
        private const string FonteFamilyExo2RegularDefault = "";
        private const string FonteFamilyRubikRegularDefault = "";

        public string CSSDefault { get; private set; } = @"
* { box-sizing: border-box; font-family: 'Rubik', sans-serif; }
.escondido { display: none !important; }
.containerChat { display: flex; height: 100%; }
.chat-config-panel { width: 220px; padding: 10px; background: #f3f4f8; overflow-y: auto; }
.chat-main-panel { flex: 1; display: flex; flex-direction: column; }
.chat-main-panel-Messages { flex: 1; overflow-y: auto; padding: 10px; }
.topoIzixMobile, .izix-area-input-usuario-mobile { display: none; }
.izix-titulo-completo { max-width: 120px; }
.izix-btn-nova-conversa { display: flex; align-items: center; gap: 6px; cursor: pointer; }
.izix-btn-nova-conversa img, .izix-btn-apagar-conversa { width: 16px; height: 16px; }
.message-container { margin: 8px 0; display: flex; flex-direction: column; }
.user-message { align-items: flex-end; }
.message-content, .message-bubble { padding: 8px 12px; border-radius: 10px; max-width: 85%; background: #eef0fb; }
.user-bubble { background: #5c6bc0; color: #fff; }
.message-footer { display: flex; align-items: center; gap: 6px; font-size: 11px; color: #777; }
.btnLike, .btnDislike { cursor: pointer; fill: #999; }
.btnLike img, .btnDislike img { width: 16px; height: 16px; }
.avaliado { fill: #5c6bc0; }
.izix-ideia-prompt { cursor: pointer; margin: 4px 0; color: #5c6bc0; }
.chat-main-panel-footer { padding: 8px; border-top: 1px solid #ddd; }
.input-izix-usuario { display: flex; align-items: center; gap: 6px; }
.input-izix-usuario textarea { flex: 1; min-height: 48px; resize: none; border-radius: 10px; padding: 6px; }
.izix-input-btn-sendPrompt { width: 24px; cursor: pointer; }
.label-msg-izix { font-size: 11px; color: #777; }
.popup-background { position: fixed; top: 0; left: 0; right: 0; bottom: 0; background: rgba(0,0,0,0.5); display: flex; align-items: center; justify-content: center; }
.modal-content { background: #fff; padding: 16px; max-width: 90vw; max-height: 90vh; overflow-y: auto; }
.modalPerguntaFooter, .modal-footer { display: flex; justify-content: flex-end; gap: 8px; padding: 8px; }
";

        public string JavaScriptDefault { get; private set; } = @"
var izixMensagensRecarregadas = false;
function interop() { return window.chrome.webview.hostObjects.interop; }
function valorCampo(id) { var e = document.getElementById(id); return e ? e.value : ''; }
function rotulosSelecionados() {
    var ids = [];
    document.querySelectorAll('input.izix-rotulo:checked').forEach(function (c) { if (ids.indexOf(c.value) < 0) ids.push(c.value); });
    return ids.join(',');
}
function montaRotulos() {
    var json = valorCampo('izixRotulosSerializados');
    if (!json) return;
    var grupos = JSON.parse(json);
    var html = '';
    for (var grupo in grupos) {
        html += '<p><b>' + grupo + '</b></p>';
        for (var id in grupos[grupo]) {
            html += '<label style=""display:block""><input type=""checkbox"" class=""izix-rotulo"" value=""' + id + '"" onchange=""rotuloAlterado(this)"" /> ' + grupos[grupo][id] + '</label>';
        }
    }
    document.getElementById('filtrosLateralIzix').innerHTML = html;
}
function rotuloAlterado(c) {
    document.querySelectorAll('input.izix-rotulo[value=""' + c.value + '""]').forEach(function (o) { o.checked = c.checked; });
    interop().HandleRecarregarConversa(rotulosSelecionados());
}
function mudarTopicosAtivos(topicosJson, msg) {
    var topicos = JSON.parse(topicosJson);
    document.querySelectorAll('input.izix-rotulo').forEach(function (c) { c.checked = topicos.hasOwnProperty(c.value); });
}
function montaIdeiasPrompt() {
    var json = valorCampo('izixIdeiasPromptSerializadas');
    var ideias = json ? JSON.parse(json) : null;
    if (!ideias || ideias.length == 0) return;
    var html = '<div id=""izixIdeiasPrompt"">';
    ideias.forEach(function (i, n) {
        html += '<p class=""izix-ideia-prompt"" data-n=""' + n + '"" onclick=""enviarIdeia(this)""><img src=""' + valorCampo('imgIdeiaPrompt') + '"" width=""14"" /> ' + i.DisplayIdeiaPrompt + '</p>';
    });
    appendHtmlToMensagensChat(html + '</div>');
    window.izixIdeias = ideias;
}
function enviarIdeia(e) { enviarPrompt(window.izixIdeias[e.getAttribute('data-n')].PromptReal); }
function appendHtmlToMensagensChat(html) {
    var chat = document.getElementById('mensagensChat');
    chat.insertAdjacentHTML('beforeend', html);
    chat.parentElement.scrollTop = chat.parentElement.scrollHeight;
}
function preparaTelaParaChat() {
    izixMensagensRecarregadas = false;
    document.querySelectorAll('#mensagensChat > .message-container:not(#izixBoasVindas)').forEach(function (e) { e.remove(); });
}
function mensagensJaRecarregadas() { izixMensagensRecarregadas = true; }
function apagarIdeiasPrompt() { var e = document.getElementById('izixIdeiasPrompt'); if (e) e.remove(); }
function montaMsgIzixDigitando_Novo() {
    removerIzixDigitando();
    appendHtmlToMensagensChat('<div id=""izixDigitando"" class=""message-container izix-message""><div class=""message-content""><img src=""' + valorCampo('imgIzixLoading') + '"" width=""24"" /> ...</div></div>');
}
function InserirIzixDigitando() { montaMsgIzixDigitando_Novo(); }
function removerIzixDigitando() { var e = document.getElementById('izixDigitando'); if (e) e.remove(); }
function escapaHtml(t) { var d = document.createElement('div'); d.innerText = t; return d.innerHTML; }
function enviarPrompt(texto) {
    if (!texto || !texto.trim()) return;
    apagarIdeiasPrompt();
    appendHtmlToMensagensChat('<div class=""message-container user-message""><div class=""message-bubble user-bubble""><p>' + escapaHtml(texto) + '</p></div><div class=""message-author"">' + escapaHtml(valorCampo('nomeUserIzix')) + '</div></div>');
    montaMsgIzixDigitando_Novo();
    interop().HandleUserPrompt(texto);
}
function promptSubmit() {
    ['promptUserIzix', 'promptUserIzixMobile'].forEach(function (id) {
        var t = document.getElementById(id);
        if (t && t.value.trim()) { var texto = t.value; t.value = ''; enviarPrompt(texto); }
    });
}
function like(id) { interop().HandleAavaliacaoUser(id, true, rotulosSelecionados(), '', ''); }
function dislike(id) {
    document.getElementById('messageIdDislike').value = id;
    document.getElementById('popupDislikeIzix').classList.remove('escondido');
}
function enviarMotivoDislike() {
    var select = document.getElementById('selectDislike');
    var obrigatorio = document.getElementById('campoObrigatorioIzixMGV');
    if (select.value === '-1') { obrigatorio.hidden = false; return; }
    obrigatorio.hidden = true;
    var comentario = document.getElementById('comentarioDislike');
    interop().HandleAavaliacaoUser(valorCampo('messageIdDislike'), false, rotulosSelecionados(), select.value, comentario.value.trim());
    comentario.value = '';
    select.value = '-1';
    escondePopUp('popupDislikeIzix');
}
function alteraClasse(id, avaliado) { var e = document.getElementById(id); if (e) { if (avaliado) e.classList.add('avaliado'); else e.classList.remove('avaliado'); } }
function atualizarBtnLikeAvaliado(id) { alteraClasse('likeBtn_' + id, true); }
function atualizarBtnLikeSemAvaliacao(id) { alteraClasse('likeBtn_' + id, false); }
function atualizarBtnDislikeAvaliado(id) { alteraClasse('dislikeBtn_' + id, true); }
function atualizarBtnDislikeSemAvaliacao(id) { alteraClasse('dislikeBtn_' + id, false); }
function showSource(id) { interop().HandleFonteDocumento(id, rotulosSelecionados()); }
function mostrarPopupSource(conteudo) {
    document.getElementById('popupTextarea').innerHTML = conteudo;
    document.getElementById('popupBackground').classList.remove('escondido');
}
function hidePopupModal() { escondePopUp('popupBackground'); }
function escondePopUp(id) { document.getElementById(id).classList.add('escondido'); }
function mostrarFiltrosExpandidos() { document.getElementById('IzixfiltrosExpandidos').classList.remove('escondido'); }
function esconderFiltrosExpandidos() { escondePopUp('IzixfiltrosExpandidos'); }
function apagaHistoricoMensagens() { document.getElementById('izix-modal').style.display = 'flex'; }
function closeIzixModal() { document.getElementById('izix-modal').style.display = 'none'; }
function processaApagarHistoricoMensagens() { closeIzixModal(); interop().HandleApagarHistoricoConversas(rotulosSelecionados()); }
function reloadPage() { interop().ReloadPage(); }
document.addEventListener('DOMContentLoaded', function () {
    montaRotulos();
    appendHtmlToMensagensChat('<div id=""izixBoasVindas"" class=""message-container izix-message""><div class=""message-content"">' + escapaHtml(valorCampo('msgBoasVindas')) + '</div></div>');
    montaIdeiasPrompt();
    document.getElementById('promptUserIzix').addEventListener('keydown', function (e) { if (e.key === 'Enter' && !e.shiftKey) { e.preventDefault(); promptSubmit(); } });
    interop().PaginaCarregada();
    interop().HandleRecarregarConversa(rotulosSelecionados());
});
";
    }
}

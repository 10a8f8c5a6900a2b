using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;

namespace cloud.zalvivik.MGV.Shared.API
{
    /// <summary>
    /// Calls of the MGV cloud portal. Portal and ProxySettings are static and must be set first.
    /// </summary>
    public class ApiMGVCall
    {
        public static ProxySettingsTO ProxySettings;

        public static string Portal { get; set; } = string.Empty;

        /// <summary>
        /// Sends the zipped, base64 dictionary of firmware update requests; Retorno holds the JSON
        /// ResultCallApi envelope of the reply.
        /// </summary>
        public static ResultCallApi ExecutaApiVerificarAtualizacaoAutomatica(string requisicoesBase64)
        {
            DadosSolicitacaoAPI solicitacao = new DadosSolicitacaoAPI();
            solicitacao.Parametros = requisicoesBase64;
            return MetodosShared.ExecPostAPI(Portal + "/api/firmware/verificarAtualizacaoAutomatica", solicitacao, proxySettings: ProxySettings);
        }
    }
}

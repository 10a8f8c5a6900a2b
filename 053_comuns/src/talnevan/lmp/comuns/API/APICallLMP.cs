/*
 * Wraps the HTTP calls a client makes to the LMP portal and its functions endpoint as static
 * members that share process-wide state. Callers set PortalFenleLor and PortalFenleLorFunction
 * before making requests. MontaUrl, MontaUrlBase and MontaLink join those base addresses with
 * route constants, and the ambiente switches pick a functions URL and key for each environment.
 * The data methods post through MetodosShared, take a proxy from HelperLMP when none is passed,
 * and deserialize the JSON reply only on a success status. The authentication methods instead post
 * JSON through the private ExecPost and ExecPostAsync helpers, which build a fresh HttpClient for
 * each request.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.TO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace talnevan.lmp.comuns.API
{
    /// <summary>
    /// Métodos estáticos que serão usados para comunicação com API da LMP
    /// </summary>
    public class APICallLMP
    {
        #region Atributos

        /// <summary>
        /// Shared by every caller in the process; the setter replaces the whole dictionary rather
        /// than merging entries into it.
        /// </summary>
        private static Dictionary<string, string> _assinaturasComPermissao = new Dictionary<string, string>();
        /// <summary>
        /// Base address for MontaUrl and MontaUrlBase. It starts empty, so calls made before it is
        /// assigned go to a bare relative route.
        /// </summary>
        private static string _portalFenleLor = string.Empty;
        /// <summary>
        /// Base address used by MontaLink. While it is still empty, links start with a slash, e.g.
        /// metodo testar and key K give /testar?code=K.
        /// </summary>
        private static string _portalFenleLorFunction = string.Empty;

        #endregion Atributos

        #region Propriedades

        public static Dictionary<string, string> AssinaturasComPermissao
        {
            get
            {
                return _assinaturasComPermissao;
            }

            set
            {
                _assinaturasComPermissao = value;
            }
        }

        public static string PortalFenleLor
        {
            get { return _portalFenleLor; }
            set { _portalFenleLor = value; }
        }

        public static string PortalFenleLorFunction
        {
            get { return _portalFenleLorFunction; }
            set { _portalFenleLorFunction = value; }
        }

        /// <summary>
        /// Fixed key that CodePortalFunctions returns for the dev branch; LMP_CODE_HOMOLOG and
        /// LMP_CODE_OFICIAL fill the same role for the other two branches.
        /// </summary>
        public static string LMP_CODE_DEV
        {
            get { return "<FUNCTION_KEY_DEV>"; }
        }

        public static string LMP_CODE_HOMOLOG
        {
            get { return "<FUNCTION_KEY_HOMOLOG>"; }
        }

        public static string LMP_CODE_OFICIAL
        {
            get { return "<FUNCTION_KEY_OFICIAL>"; }
        }

        #endregion Propriedades

        #region Métodos

        #region Métodos privados

        /// <summary>
        /// Concatenates with no separator, so PortalFenleLor must end where caminho begins (one of
        /// the two carries the slash). An empty PortalFenleLor yields just the relative path.
        /// </summary>
        private static string MontaUrl(string caminho)
        {
            return PortalFenleLor + caminho;
        }

        /// <summary>
        /// Removes every "/appLMP" occurrence from PortalFenleLor, not just a trailing one. Login
        /// and password-reset calls go to this base host rather than the application path.
        /// </summary>
        private static string MontaUrlBase(string caminho)
        {
            return PortalFenleLor.Replace("/appLMP", string.Empty) + caminho;
        }

        /// <summary>
        /// Monta link de url no formato .../api/querFunction/testar?code=CODIGO
        /// authorizationKey => code
        /// metodo => testar
        /// </summary>
        public static string MontaLink(string metodo, string authorizationKey)
        {
            return string.Format("{0}/{1}?code={2}", PortalFenleLorFunction, metodo, authorizationKey);
        }

        /// <summary>
        /// Maps an environment name to the functions base URL. The dev and homolog constants get
        /// their own URLs, and anything else, null included, falls to the official one. The result
        /// is only returned, so the caller must store it in PortalFenleLorFunction.
        /// </summary>
        public static string PortalFenleLorFunctions(string ambiente)
        {
            var url = cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortais.UrlPortalFenleLor_FUNCTIONS_Oficial;

            switch (ambiente)
            {
                case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_DEV:
                    url = cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortais.UrlPortalFenleLor_FUNCTIONS_Dev;
                    break;

                case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_HOMOLOG:
                    url = cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortais.UrlPortalFenleLor_FUNCTIONS_Homolog;
                    break;

                default:
                    url = cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortais.UrlPortalFenleLor_FUNCTIONS_Oficial;
                    break;
            }

            return url;
        }

        /// <summary>
        /// Same fallback as PortalFenleLorFunctions: unrecognised or null ambiente selects the
        /// official key. Keep both switches aligned or URL and key will point at different
        /// environments.
        /// </summary>
        public static string CodePortalFunctions(string ambiente)
        {
            var code = string.Empty;

            switch (ambiente)
            {
                case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_DEV:
                    code = LMP_CODE_DEV;
                    break;

                case cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.AMBIENTE_HOMOLOG:
                    code = LMP_CODE_HOMOLOG;
                    break;

                default:
                    code = LMP_CODE_OFICIAL;
                    break;
            }

            return code;
        }

        #endregion Métodos privados

        #region Métodos públicos

        /// <summary>
        /// Compresses dados with ZipObjToBase64 before posting. On a non-success status the caller
        /// gets a new, empty DadosRetornoAPI rather than null, so a failure shows only through that
        /// object's contents.
        /// </summary>
        public static async Task<DadosRetornoAPI> ExecBuscaAssinaturas(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            // Resolved on each call, so a caller-supplied proxy is used as is and HelperLMP is
            // consulted only when none is given.
            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.BUSCA_ASSINATURAS), MetodosShared.ZipObjToBase64(dados), proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Same flow as ExecBuscaAssinaturas, compressed body included, but sent to the
        /// specific-signature route.
        /// </summary>
        public static async Task<DadosRetornoAPI> ExecBuscaAssinaturaEspecifica(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.BUSCA_ASSINATURAS_ESPEFICIA), MetodosShared.ZipObjToBase64(dados), proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        public static async Task<DadosRetornoAPI> ExecBuscaIdentificacaoDispositivo(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            // Unlike the signature searches, this posts dados as given, without ZipObjToBase64.
            // The remaining options are passed positionally instead of by name.
            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.BUSCA_IDENTIFICACAO_DISPOSITIVO), dados, 3, 100, false, false, string.Empty, proxySettings, null);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        public static async Task<DadosRetornoAPI> ExecExternalLogin(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            // Uses MontaUrlBase, so the request leaves out the /appLMP path segment. The body is
            // compressed, and the flag after 100 is true here where the device call passes false.
            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrlBase(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.EXTERNAL_LOGIN), MetodosShared.ZipObjToBase64(dados), 3, 100, true, false, string.Empty, proxySettings, null);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        public static async Task<DadosRetornoAPI> ExecVerificaCreditoAtivacao(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            // Posts dados uncompressed to the activation-credit route; as in the other calls, a
            // failed status yields an empty result object.
            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.VALIDA_CREDITO_ATIVACACAO), dados, proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// The only GET in the class and the only call built on PortalFenleLorFunction instead of
        /// PortalFenleLor. That base URL must match the environment the key is chosen for.
        /// </summary>
        public static async Task<DadosRetornoAPI> ObtemConfiguracoesNuvem(ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            // Environment comes from cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente() on each call; the key is
            // passed in the query string built by MontaLink.
            var resultadoApi = await MetodosShared.ExecGetAPIAsync(MontaLink(cloud.zalvivik.comuns.portable.Constantes.Constantes.MetodosFunctions.OBTEM_CONFIGURACOES, CodePortalFunctions(cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.GetAmbiente())), 3, 100, true, proxySettings, null);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Posts dados uncompressed to the database route under PortalFenleLor.
        /// </summary>
        public static async Task<DadosRetornoAPI> VerificaObrigatoriedadeBancoDados(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new DadosRetornoAPI();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.BANCO_DADOS), dados, proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosRetornoAPI>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Hands the HashSet to ExecPostAPIAsync as the body object without converting it to a
        /// string here. The reply is read as ResultCallApi rather than DadosRetornoAPI.
        /// </summary>
        public static async Task<ResultCallApi> ExecutaApiEnviaLogLMP(HashSet<LogLMP> dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new ResultCallApi();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrl(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.ENVIA_LOG), dados, proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultCallApi>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Password-reset call. Like ExecExternalLogin it targets the host without /appLMP, but it
        /// sends dados uncompressed.
        /// </summary>
        public static async Task<ResultCallApi> ExecutaApiEsqueceuSenhaLMP(string dados, ProxySettingsTO proxySettings = null)
        {
            var retorno = new ResultCallApi();

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resultadoApi = await MetodosShared.ExecPostAPIAsync(MontaUrlBase(cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.ESQUECEU_SENHA), dados, proxySettings: proxySettings);

            if (resultadoApi.IsSuccessStatusCode)
            {
                retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<ResultCallApi>(resultadoApi.Retorno);
            }

            return retorno;
        }

        /// <summary>
        /// Blocking counterpart of ExecPostAsync. It serialises corpo to JSON with Newtonsoft,
        /// posts it as UTF-8 application/json and waits on the task results. Returns an empty
        /// string for any non-success status; exceptions thrown while sending are not caught and
        /// reach the caller.
        /// </summary>
        private static string ExecPost(string url, object corpo, ProxySettingsTO proxySettings, int timeOutEmSegundos)
        {
            string resposta = string.Empty;

            // Client and request are created and disposed on every call, so no connection state
            // carries over between requests; the timeout argument goes to the factory.
            using (var cliente = HttpClientHelper.FabricaHttpClient(proxySettings, timeOutEmSegundos))
            {
                using (var requisicao = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(corpo);

                    requisicao.Content = new StringContent(json, Encoding.UTF8, "application/json");

                    var resultado = cliente.SendAsync(requisicao).Result;

                    // The body of an error response is discarded, so callers cannot tell a failed
                    // status from an empty successful reply.
                    if (resultado.IsSuccessStatusCode)
                        resposta = resultado.Content.ReadAsStringAsync().Result;
                }
            }

            return resposta;
        }

        /// <summary>
        /// Awaiting counterpart of ExecPost, with the same serialisation, disposal and
        /// empty-string-on-failure rules.
        /// </summary>
        private static async Task<string> ExecPostAsync(string url, object corpo, ProxySettingsTO proxySettings, int timeOutEmSegundos)
        {
            string resposta = string.Empty;

            using (var cliente = HttpClientHelper.FabricaHttpClient(proxySettings, timeOutEmSegundos))
            {
                using (var requisicao = new HttpRequestMessage(HttpMethod.Post, url))
                {
                    string json = Newtonsoft.Json.JsonConvert.SerializeObject(corpo);

                    requisicao.Content = new StringContent(json, Encoding.UTF8, "application/json");

                    var resultado = await cliente.SendAsync(requisicao);

                    if (resultado.IsSuccessStatusCode)
                        resposta = await resultado.Content.ReadAsStringAsync();
                }
            }

            return resposta;
        }

        #endregion Métodos públicos

        #region Métodos de Authentication

        /// <summary>
        /// portal is a host, optionally with a path, but without a scheme. The Protocolo constant
        /// and :// are prepended and the verification route appended. This overload takes no proxy,
        /// so one is always built from HelperLMP.
        /// </summary>
        public static async Task<string> ExecAuthenticationAsync(string portal, string dado)
        {
            var url = $"{cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.Protocolo}://{portal}{cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.VERIFICA_AUTENTICACAO}";

            // dado is sent wrapped in the obj field of AuthenticationData rather than as the raw
            // body.
            var corpo = new AuthenticationData() { obj = dado };

            var proxySettings = HelperLMP.MontaProxySettingsLMP();

            return await ExecPostAsync(url, corpo, proxySettings, 100);
        }

        /// <summary>
        /// Synchronous twin of ExecAuthenticationAsync; it blocks the calling thread until the
        /// reply arrives. The overload with login and senha further down shares this name but posts
        /// credentials to a token route instead.
        /// </summary>
        public static string ExecAuthentication(string portal, string dado)
        {
            var url = $"{cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.Protocolo}://{portal}{cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.VERIFICA_AUTENTICACAO}";

            var corpo = new AuthenticationData() { obj = dado };

            var proxySettings = HelperLMP.MontaProxySettingsLMP();

            return ExecPost(url, corpo, proxySettings, 100);
        }

        /// <summary>
        /// Same URL shape and body wrapping as ExecAuthentication, sent to the exit route; the
        /// reply string is returned unparsed.
        /// </summary>
        public static string ExecExit(string portal, string dado)
        {
            var url = $"{cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.Protocolo}://{portal}{cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.SAIR}";

            var corpo = new AuthenticationData() { obj = dado };

            var proxySettings = HelperLMP.MontaProxySettingsLMP();

            return ExecPost(url, corpo, proxySettings, 100);
        }

        /// <summary>
        /// portal is joined to connect/token with no separator, so it must end with a slash; a
        /// portal value P/ gives P/connect/token.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthenticationManufatura(string login, string senha, string portal, ProxySettingsTO proxy = null)
        {
            var corpo = new RequiredDataForToken();

            corpo.Email = login;
            corpo.Password = senha;

            var url = $"{portal}connect/token";

            if (proxy == null)
                proxy = HelperLMP.MontaProxySettingsLMP();

            var resposta = ExecPost(url, corpo, proxy, 100);

            // Defaults to Succeeded = false, so an empty reply, which ExecPost returns for any
            // non-success status, still yields a usable object. A non-empty reply replaces it
            // entirely with whatever the JSON holds.
            var retorno = new ReturnedDataFromToken() { Succeeded = false };

            if (!string.IsNullOrEmpty(resposta))
            { retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnedDataFromToken>(resposta); }

            return retorno;
        }

        /// <summary>
        /// Same flow as ExecAuthenticationManufatura with a caller-set timeout, but the token route
        /// sits under XCeptionPlan, e.g. P/ becomes P/XCeptionPlan/connect/token.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthenticationGateway(string login, string senha, string portal, ProxySettingsTO proxySettings = null, int timeOutEmSegundos = 100)
        {
            var corpo = new RequiredDataForToken();

            corpo.Email = login;
            corpo.Password = senha;

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resposta = ExecPost($"{portal}XCeptionPlan/connect/token", corpo, proxySettings, timeOutEmSegundos);

            var retorno = new ReturnedDataFromToken() { Succeeded = false };

            if (!string.IsNullOrEmpty(resposta))
            { retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnedDataFromToken>(resposta); }

            return retorno;
        }

        /// <summary>
        /// Credential overload of ExecAuthentication. It is identical to ExecAuthenticationGateway
        /// except that the token route sits under XCeptionCloud, e.g. P/ becomes
        /// P/XCeptionCloud/connect/token.
        /// </summary>
        public static ReturnedDataFromToken ExecAuthentication(string login, string senha, string portal, ProxySettingsTO proxySettings = null, int timeOutEmSegundos = 100)
        {
            var corpo = new RequiredDataForToken();

            corpo.Email = login;
            corpo.Password = senha;

            if (proxySettings == null)
                proxySettings = HelperLMP.MontaProxySettingsLMP();

            var resposta = ExecPost($"{portal}XCeptionCloud/connect/token", corpo, proxySettings, timeOutEmSegundos);

            var retorno = new ReturnedDataFromToken() { Succeeded = false };

            if (!string.IsNullOrEmpty(resposta))
            { retorno = Newtonsoft.Json.JsonConvert.DeserializeObject<ReturnedDataFromToken>(resposta); }

            return retorno;
        }

        /// <summary>
        /// Autenticação MFA - Parte 2 - Valida código MFA
        /// </summary>
        public static async Task<string> ExecVerifyMfaCodeAsync(string portal, string dado)
        {
            // Same protocol-plus-host URL pattern and AuthenticationData wrapping as
            // ExecAuthenticationAsync, sent to the MFA code route with the proxy always taken from
            // HelperLMP.
            var url = $"{cloud.zalvivik.comuns.portable.Constantes.Constantes.Portais.Protocolo}://{portal}{cloud.zalvivik.comuns.portable.Constantes.Constantes.UrlPortaisLMP.VERIFICA_MFACODE}";

            var corpo = new AuthenticationData() { obj = dado };

            var proxySettings = HelperLMP.MontaProxySettingsLMP();

            return await ExecPostAsync(url, corpo, proxySettings, 100);
        }

        #endregion Métodos de Authentication

        #endregion Métodos
    }
}

/*
 * Builds and sends the HTTP requests this client makes to a portal's REST API. Every public
 * request method first sets the shared static EnderecoPortal from Portal through
 * Portais.GetPortalMGV. It then puts its arguments into a string dictionary and lets
 * GetApiUrlBase(servico, parametros) join the scheme, address, route and an escaped query string.
 * That URL goes to MetodosShared.ExecGetApiComToken together with the base address from
 * GetApiUrlBase(). A few methods instead post a body through MetodosShared.ExecPostAPI, using
 * GetApiVerificaConexao for a URL with no query. Because the address lives in static state that
 * every call rewrites, Portal must be set before the first request, and all callers share one
 * address.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Constantes;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.comuns.Static;
using cloud.zalvivik.comuns.TO;
using cloud.zalvivik.MGV.Shared.GradeLight;
using cloud.zalvivik.MGV.Shared.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static cloud.zalvivik.comuns.portable.Constantes.Constantes;

namespace cloud.zalvivik.MGV.Shared.API {
    /// <summary>
    /// Has only static members. The only state is the three static fields, so every caller in the
    /// process shares the same Portal and EnderecoPortal values.
    /// </summary>
    public class ApiMITCall {

        public static ProxySettingsTO ProxySettings;

        #region Propriedades

        /// <summary>
        /// Starts empty. Nothing in this class assigns it except the Portal setter, so a request
        /// made before Portal is set passes an empty string to Portais.GetPortalMGV.
        /// </summary>
        private static string _portal = string.Empty;

        /// <summary>
        /// Input to every request: each public request method passes this value to
        /// Portais.GetPortalMGV. A change takes effect on the next request, not on one already
        /// building its URL.
        /// </summary>
        public static string Portal {
            get => _portal;
            set => _portal = value;
        }

        /// <summary>
        /// Holds the resolved portal address that the three URL helpers read. Each public request
        /// method overwrites it, so the helpers always see the address derived from the current
        /// Portal.
        /// </summary>
        private static string _enderecoPortal = string.Empty;

        /// <summary>
        /// A value set here from outside lasts only until the next public request method, which
        /// reassigns it from Portal before any URL is built.
        /// </summary>
        public static string EnderecoPortal {
            get => _enderecoPortal;
            set => _enderecoPortal = value;
        }

        #endregion Propriedades

        #region Funcoes WCF

        /// <summary>
        /// Obtem endereco da API RestFull que verifica conexao
        /// </summary>

        private static string GetApiVerificaConexao(string servico) {

            // Normalizes the scheme of EnderecoPortal and appends the route with no query string.
            // It is used for the ping GET and for the POST calls. The prefix tests use the
            // upper-cased address, but the text kept after the prefix comes from the original, so
            // the case of the host and path is preserved.
            string url = EnderecoPortal;

            // When the upper-cased address starts with Generica.HTTPS, its first five characters
            // are replaced by that constant and the rest is kept.
            if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTPS)) {
                url = Generica.HTTPS + url.Substring(5);
            }
            else if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTP)) {
                url = "https" + url.Substring(4);
            }
            else {
                url = "http://" + url;
            }

            return $"{url}/{servico}";

            
        }

        /// <summary>
        /// Obtem endereços para API RestFull
        /// </summary>

        private static string GetApiUrlBase(string servico, Dictionary<string, string> parametros) {

            // Uses the same scheme normalization as GetApiVerificaConexao. The only difference is
            // that the route is followed by the query string built by AddParametros.
            string url = EnderecoPortal;

            if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTPS)) {
                url = Generica.HTTPS + url.Substring(5);
            }
            else if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTP)) {
                url = "https" + url.Substring(4);
            }
            else {
                url = "http://" + url;
            }

            url = $"{url}/" + servico;

            // parametros must not be null, because AddParametros enumerates it with foreach. Every
            // caller in this class passes a newly built dictionary.
            return AddParametros(url, parametros);
        }

        /// <summary>
        /// Obtém endereco base da API: "ZalvivikAPI" de acordo com o portal
        /// </summary>
        private static string GetApiUrlBase() {
            // Builds the base address that every GET call passes alongside its full URL. It ends
            // in "ZalvivikAPI/", for example "<scheme><portal>/ZalvivikAPI/".
            string url = EnderecoPortal;

            if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTPS)) {
                url = Generica.HTTPS + url.Substring(5);
            }

            if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTPS)) {
                url = Generica.HTTPS + url.Substring(5);
            }
            else if (EnderecoPortal.ToUpper().StartsWith(Generica.HTTP)) {
                url = "https" + url.Substring(4);
            }
            else {
                url = "http://" + url;
            }

            // Guarantees exactly one slash before "ZalvivikAPI/" when the portal already ends with
            // one.
            if (!url.EndsWith("/")) {
                url += "/";
            }

            return $"{url}ZalvivikAPI/";
        }

        /// <summary>
        /// Adiciona parâmetros ao endereço da API RestFull
        /// </summary>
        private static string AddParametros(string url, Dictionary<string, string> parametros) {
            // Values are URL-encoded before being concatenated. A null value is sent as
            // an empty value.
            url += "?";

            // Keys are appended as written, without escaping, and each pair is followed by "&".
            foreach (KeyValuePair<string, string> param in parametros) {
                url += param.Key + "=" + Uri.EscapeDataString(param.Value ?? string.Empty) + "&";
            }

            // Removes the final character. That is the trailing "&" after the last pair, or the
            // lone "?" when the dictionary is empty. So {} returns the URL unchanged, and {a: "1",
            // b: null} gives "url?a=1&b=".
            url = url.Remove(url.Length - 1);

            return url;
        }

        #endregion Funcoes APIRest

        public static ResultCallApi VerificaServicoWCF() {
            // Each public request starts with this refresh because the URL helpers read
            // EnderecoPortal instead of taking the address as an argument. Without it, a request
            // would use whatever address the previous call left.
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Uses GetApiVerificaConexao, so the ping URL has no query string. As in every GET
            // here, the second argument is the literal 3 and the third is the base address ending
            // in "ZalvivikAPI/".
            return MetodosShared.ExecGetApiComToken(GetApiVerificaConexao("api/ping/PingServer"), 3, GetApiUrlBase());
        }

        public static ResultCallApi SolicitaSenhaParaTotem(string sessao, EnumTipoAtendimento tipoAtendimento) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The enum is sent through ToString(), so the query carries the member's name, not its
            // number. RetornaUrlMidia does the opposite for its enum.
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao }, { "tipoSenha", tipoAtendimento.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/GetSenhaPorTipo", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemModeloDeGradeConfigurado(string assinatura, string loja, string macAddress) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The MAC address goes under the lower-case key "macaddress", the same key every
            // MAC-based call in this class uses.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "macaddress", macAddress } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/modelograde", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi PreCadastraMITPlayerLight(string macAddress, string IP, string versao, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Sends MAC, IP, version, assinatura and loja, with the IP under the key "ip".
            // PreCadastraMITCastProV1 builds the same five keys and differs only in its route.
            var parametros = new Dictionary<string, string> { { "macaddress", macAddress }, { "ip", IP }, { "versao", versao }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/PreCadastraMITPlayerLight", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi PreCadastraMITCastProV1(string macAddress, string IP, string versao, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The dictionary is identical to the one in PreCadastraMITPlayerLight, so the two
            // requests differ only in route.
            var parametros = new Dictionary<string, string> { { "macaddress", macAddress }, { "ip", IP }, { "versao", versao }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/PreCadastraMITCastProV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi RetornaUrlMidia(int sequencialConteudo, TipoConteudoLight tipoConteudo, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // tipoConteudo is cast to int before formatting, so the query carries the enum's
            // numeric value. For example, a member whose value is 2 is sent as tipoConteudo=2.
            var parametros = new Dictionary<string, string> { { "sequencialConteudo", sequencialConteudo.ToString() }, { "tipoConteudo", ((int)tipoConteudo).ToString() }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/v2/RetornaUrlMidia", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi RetornaUrlMidiaCast(int sequencialConteudo, TipoConteudoLight tipoConteudo, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Builds the same route and the same four parameters as RetornaUrlMidia, so the two
            // methods send identical requests.
            var parametros = new Dictionary<string, string> { { "sequencialConteudo", sequencialConteudo.ToString() }, { "tipoConteudo", ((int)tipoConteudo).ToString() }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/v2/RetornaUrlMidia", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemImagem(int sequencialConteudo, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Only assinatura scopes this lookup; no loja or session is sent.
            var parametros = new Dictionary<string, string> { { "sequencialConteudo", sequencialConteudo.ToString() }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/ObtemImagem", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemListaLojas(string macAddress, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Sends the MAC address with assinatura and no loja.
            var parametros = new Dictionary<string, string> { { "macaddress", macAddress }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/ObtemListaLojas", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi MitPossuiLicenca(string macAddress, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Uses the same two keys as ObtemListaLojas and differs only in route.
            var parametros = new Dictionary<string, string> { { "macaddress", macAddress }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/MitPossuiLicenca", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ConfiguracoesGeraisMIT(DateTime dataRecebida, string assinatura, string macaddress) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // ToLongDateString uses the current culture's long date pattern and drops the time.
            // The same DateTime therefore produces different text on machines with different
            // cultures. AddParametros then escapes that text.
            var parametros = new Dictionary<string, string> { { "data", dataRecebida.ToLongDateString() }, { "assinatura", assinatura }, { "macaddress", macaddress } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/ConfiguracoesGeraisMIT", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi RegistrarLogPlayer(string sessao, string versaoJS, string[] logs) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The log array is serialized to JSON first. ["a","b"] is sent as that JSON text after
            // escaping, and a null array is sent as the text null. The whole batch travels in the
            // query string of a GET.
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao }, { "versaoJS", versaoJS }, { "logs", JsonConvert.SerializeObject(logs) } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/mit/RegistrarLogMit", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi TrataTerminoConteudo(string dadosSessao, int zona, int ordem) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // zona and ordem are sent as decimal text from int.ToString().
            var parametros = new Dictionary<string, string> { { "dadosSessao", dadosSessao }, { "zona", zona.ToString() }, { "ordem", ordem.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/monitor/v2/TrataTerminoConteudo", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemConfiguracao(string macAddress, string ip, string versao, AssinaturaLojaCloudTO dados) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // dados must not be null, since Assinatura and Loja are read from it and formatted
            // with ToString(). The IP goes under the key "ultimoip", not "ip" as in the
            // pre-registration calls.
            var parametros = new Dictionary<string, string>
            {
                { "macaddress", macAddress },
                { "ultimoip", ip },
                { "versao", versao },
                { "assinatura", dados.Assinatura.ToString() },
                { "loja", dados.Loja.ToString() }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/v2/ConfiguracaoGeral", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi AtualizaConfiguracaoCastV1(string macAddress, string ip, string versao, AssinaturaLojaCloudTO dados) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Builds the same five keys as ObtemConfiguracao and sends them to the
            // AtualizaConfiguracaoCastV1 route.
            var parametros = new Dictionary<string, string>
            {
                { "macaddress", macAddress },
                { "ultimoip", ip },
                { "versao", versao },
                { "assinatura", dados.Assinatura.ToString() },
                { "loja", dados.Loja.ToString() }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesmit/v2/AtualizaConfiguracaoCastV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ExisteAtualizacaoDisponivel(string versaoAtual) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Only the version string is sent; no assinatura, loja or session goes with this
            // request.
            var parametros = new Dictionary<string, string> { { "versao", versaoAtual } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/mit/ExisteAtualizacaoDisponivel", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemQtdLinhasTabela(int sequencialTabela, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The table number goes under the key "idTabela". ObtemTabelaPreco uses the same key
            // and adds loja.
            var parametros = new Dictionary<string, string> { { "idTabela", sequencialTabela.ToString() }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemQtdLinhasTabela", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemTabelaPreco(int sequencialTabela, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Same keys as ObtemQtdLinhasTabela plus loja.
            var parametros = new Dictionary<string, string> { { "idTabela", sequencialTabela.ToString() }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemTabelaPreco", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemNoticia(int sequencialNoticia, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The route ends in ObtemNoticiaV1. The number is sent as "idNoticia", the same key
            // ObtemIntervaloNoticia uses.
            var parametros = new Dictionary<string, string> { { "idNoticia", sequencialNoticia.ToString() }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemNoticiaV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemIntervaloNoticia(int sequencialNoticia, string assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Same two keys as ObtemNoticia, sent to a different route.
            var parametros = new Dictionary<string, string> { { "idNoticia", sequencialNoticia.ToString() }, { "assinatura", assinatura } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemIntervaloNoticia", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhasDisponiveis(string sessao, string ultimoIP, string versao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The session text goes under "dadosSessao", like every session-based call here. The
            // IP goes under "ultimoip".
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao }, { "ultimoip", ultimoIP }, { "versao", versao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/GetSenhasDisponiveis", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemDeptos(int[] listaDeptos, string assinatura, string loja, string macAddress) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The array is sent as JSON text in the query, for example [1,2,3]. The brackets and
            // commas are URL-encoded by AddParametros.
            var deptos = JsonConvert.SerializeObject(listaDeptos);

            var parametros = new Dictionary<string, string> { { "listaDeptos", deptos }, { "assinatura", assinatura }, { "loja", loja }, { "macaddress", macAddress } };

            // These department routes spell the segment "informacoesMIT", while earlier calls use
            // "informacoesmit". Each route string is passed through as written.
            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemDeptos", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemDepto(int idDepartamento, string assinatura, string loja, string macAddress) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The department number is formatted from an int under the key "iddepartamento".
            var parametros = new Dictionary<string, string> { { "iddepartamento", idDepartamento.ToString() }, { "assinatura", assinatura }, { "loja", loja }, { "macaddress", macAddress } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemDepartamento", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemListaMitsPWPorDepto(string idDepartamento, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // idDepartamento is already a string here and is sent as given, unlike ObtemDepto,
            // which formats an int.
            var parametros = new Dictionary<string, string> { { "iddepartamento", idDepartamento }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemListaMitsPWPeloDepto", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemListaMitsCastPorDepto(string idDepartamento, string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Same three keys as ObtemListaMitsPWPorDepto; only the route differs.
            var parametros = new Dictionary<string, string> { { "iddepartamento", idDepartamento }, { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemListaMitsCastPeloDepto", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi LimpaSenhasAntigas(string sessao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // A GET whose only parameter is the session text.
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/LimpaSenhasAntigas", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ExecutaApiSenhasPreferenciais(string url, FilaAtendimentoMITTO filaAtendimentoRecebida) {
            // The address refresh does not affect this request. The URL comes from the caller and
            // is posted as given, with no scheme handling or route joining.
            EnderecoPortal = Portais.GetPortalMGV(Portal);

            // filaAtendimentoRecebida is handed to ExecPostAPI as the body, and no query string is
            // added.
            return MetodosShared.ExecPostAPI(url, filaAtendimentoRecebida);
        }

        public static ResultCallApi ExecutaApiAtualizaHistoricoSenha(string historico) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);

            // The history string is the POST body. The URL comes from GetApiVerificaConexao, so it
            // has no query string.
            return MetodosShared.ExecPostAPI(GetApiVerificaConexao("api/senha/ExecutaApiAtualizaHistoricoSenha"), historico);
        }

        public static ResultCallApi SolicitaRepetirUltimaSenha(string sessao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao } };

            // Session-only GET, built like LimpaSenhasAntigas but on the RepetirUltimaSenha route.
            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/RepetirUltimaSenha", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi SolicitaIncrementoDeSenha(string sessao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao } };

            // Session-only GET on the IncrementaSenha route.
            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/IncrementaSenha", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi SolicitaSenhaEspecifica(string sessao, string senhaDigitada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The typed password code is escaped by AddParametros, so spaces and reserved
            // characters in it reach the server encoded.
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao }, { "senhaDigitada", senhaDigitada } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/GetSenhaPorCodigo", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemPlayersPorAssinatura(int assinatura, List<int> lojas) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The store list is serialized to JSON and sent under the key "ids", not "lojas". A
            // null list is sent as the text null.
            var idsPlayers = JsonConvert.SerializeObject(lojas);
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "ids", idsPlayers } };

            // The Retorno of this call is itself a serialized ResultCallApi. It is deserialized
            // and returned in place of the outer result. If Retorno is null or not JSON, the
            // outer result is returned.
            var retorno = MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/mit/ObtemPlayersPorAssinatura", parametros), 3, GetApiUrlBase());

            if (string.IsNullOrEmpty(retorno.Retorno)) {
                return retorno;
            }

            try {
                // A Retorno that holds the JSON literal null deserializes to null, so the ?? also
                // falls back to the outer result in that case.
                return JsonConvert.DeserializeObject<ResultCallApi>(retorno.Retorno) ?? retorno;
            }
            catch (JsonException) {
                return retorno;
            }
        }

        public static ResultCallApi ObtemConteudosAtualizados(string assinatura, string loja, string dados) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // dados is passed through as text prepared by the caller; only its escaping happens
            // here.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "dados", dados } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemConteudosAtualizados", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemArquivosAtualizacao(string dados) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The only parameter is the caller's dados text.
            var parametros = new Dictionary<string, string> { { "dados", dados } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemArquivosAtualizacao", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemConfiguracaoSenha(string assinatura, string loja, string dataUltimaAlteracao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // dataUltimaAlteracao arrives as text and is sent without any date formatting, unlike
            // ConfiguracoesGeraisMIT.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "dataultimaalteracao", dataUltimaAlteracao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/conteudo/ObtemConfiguracaoSenha", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemItensAtualizados(string assinatura, string loja, string dados) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Convert.ToInt32 throws FormatException for non-numeric text and turns a null string
            // into 0, both before any request is made.
            var itemJson = new ItemAtualizadoMITTO {
                Assinatura = Convert.ToInt32(assinatura),
                Loja = Convert.ToInt32(loja),
                Dados = dados
            };

            // The object is posted as the body to a URL with no query string, so assinatura, loja
            // and dados travel only inside that body.
            return MetodosShared.ExecPostAPI(GetApiVerificaConexao("api/informacoesMIT/ObtemItensAtualizadosPostV2"), itemJson);
        }

        public static ResultCallApi ObtemTabelaPrecoPorId(string assinatura, string loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // ObtemConteudoWebPorId, ObtemCartazPorId, ObtemItemPorId and ObtemEncartePorId build
            // the same three keys, with id formatted from an int, and differ only in route.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemTabelaPrecoPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemConteudoWebPorId(string assinatura, string loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemConteudoWebPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemMidiaURLPorId(string assinatura, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Only assinatura and id are sent; there is no loja key.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemMidiaURLPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi BuscaURLMidias(int assinatura, string listaConteudosSerializada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // listaConteudosSerializada is taken as text already prepared by the caller and is
            // only escaped here, unlike ObtemDeptos, which serializes its own array.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "listaconteudos", listaConteudosSerializada } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/BuscaURLMidias", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemCartazPorId(string assinatura, string loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemCartazPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemItemPorId(string assinatura, string loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemItemPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemNoticiaPorId(int assinatura, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // assinatura arrives as an int here and is formatted with ToString(), unlike the
            // string-typed *PorId calls.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemNoticiaPorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemImagemPrevisaoTempoV1(int assinatura, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Same two int keys as ObtemNoticiaPorId, sent to the weather-image route.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemImagemPrevisaoTempoV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemNoticiasV1(int assinatura, string listaConteudosSerializada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Uses the same key "listaconteudos" as BuscaURLMidias, with pre-serialized text from
            // the caller.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "listaconteudos", listaConteudosSerializada } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemNoticiasV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemCartazV1(int assinatura, int loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // All three values are ints formatted as decimal text.
            var parametros = new Dictionary<string, string>
            {
                { "assinatura", assinatura.ToString() },
                { "loja", loja.ToString() },
                { "id", id.ToString() }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemCartazV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemInformacoesTabela(int assinatura, string listaConteudosSerializada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The route ends in ObtemInformacoesTabelaV1, although the method name has no V1.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura.ToString() }, { "listaconteudos", listaConteudosSerializada } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemInformacoesTabelaV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemInformacoesCartazV1(string assinatura, string sequencialCartaz) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The card number stays text and is sent as "sequencialCartaz". The route it targets
            // is ObtemOrientacaoCartazV1.
            var parametros = new Dictionary<string, string> {
                { "assinatura", assinatura },
                { "sequencialCartaz", sequencialCartaz }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemOrientacaoCartazV1", parametros), 3, GetApiUrlBase());
        }

        /// <summary>
        /// Obtém conteúdo Web
        /// </summary>
        public static ResultCallApi ObtemConteudoWebProV1(int assinatura, int loja, string listaConteudosSerializada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Combines the int assinatura and loja with the caller's serialized list under
            // "listaconteudos".
            var parametros = new Dictionary<string, string>
            {
                { "assinatura", assinatura.ToString() },
                { "loja", loja.ToString() },
                { "listaconteudos", listaConteudosSerializada }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemConteudoWebProV1", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi AtualizaDataMITPlayer(string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Only assinatura and loja are sent, as text given by the caller.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/AtualizaDataMITPlayer", parametros), 3, GetApiUrlBase());
        }

        /// <summary>
        /// Obtem ambiente dos servicos a partir do endereco do portal
        /// </summary>
        public static string ObtemAmbiente(string portal) {
            // Returns an empty string when no marker matches. A null portal throws on ToUpper().
            // Unlike the request methods, this method neither reads nor changes EnderecoPortal.
            var ambiente = string.Empty;
            
            // The tests run in order: dev, then UAT, then prod, and the first match wins. So a
            // portal whose upper-cased text contains both Generica.AMB_DEV and Generica.AMB_PROD
            // yields Generica.AMB_DEV_S.
            if (portal.ToUpper().Contains(Generica.AMB_DEV)) ambiente = Generica.AMB_DEV_S;
              else if (portal.ToUpper().Contains(Generica.AMB_UAT)) ambiente = Generica.AMB_TEST_S;
                else if (portal.ToUpper().Contains(Generica.AMB_PROD)) ambiente = Generica.AMB_PROD_S;

            return ambiente;
        }

        public static ResultCallApi BuscaProgramacaoPorMit(int loja, int assinatura) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // loja comes before assinatura in this dictionary. Both are ints formatted as decimal
            // text.
            var parametros = new Dictionary<string, string> { { "loja", loja.ToString() }, { "assinatura", assinatura.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/BuscaProgramacaoPorMit", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemObjetoMitCompleto(int loja, int assinatura, int sequencialMit) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Adds sequencialMit to the same int loja and assinatura pair.
            var parametros = new Dictionary<string, string> { { "loja", loja.ToString() }, { "assinatura", assinatura.ToString() }, { "sequencialMit", sequencialMit.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemObjetoMitCompleto", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemObjetoMitPWCompleto(string loja, string assinatura, int sequencialMit) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // loja and assinatura are already strings, so ToString() returns the same text. A null
            // argument throws NullReferenceException here, before any request is sent.
            var parametros = new Dictionary<string, string> { { "loja", loja.ToString() }, { "assinatura", assinatura.ToString() }, { "sequencialMit", sequencialMit.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemObjetoMitPWCompleto", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemMitPorMacAddress(string loja, string assinatura, string macAddress) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Looks up by MAC address using the same "macaddress" key as the other MAC-based
            // calls, plus loja and assinatura as text.
            var parametros = new Dictionary<string, string> { { "loja", loja }, { "assinatura", assinatura }, { "macaddress", macAddress } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemMitPorMacAddress", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemHashGradeMITCast(int idMit, int assinatura, int loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // idMit is sent under the key "idMit", after loja and assinatura.
            var parametros = new Dictionary<string, string> { { "loja", loja.ToString() }, { "assinatura", assinatura.ToString() }, { "idMit", idMit.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemHashGradeMITCast", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhasMITCastPro(string sessao, string ultimoIP, string versao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Builds the same three keys as ObtemSenhasDisponiveis and sends them to the
            // GetSenhasDisponiveisCPP route.
            var parametros = new Dictionary<string, string> { { "dadosSessao", sessao }, { "ultimoip", ultimoIP }, { "versao", versao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/GetSenhasDisponiveisCPP", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi BuscaArquivosMidiasV2(int loja, int assinatura, string listaConteudosSerializada) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Mixes int loja and assinatura with caller-serialized text under "listaconteudos".
            var parametros = new Dictionary<string, string> { { "loja", loja.ToString() }, { "assinatura", assinatura.ToString() }, { "listaconteudos", listaConteudosSerializada } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/BuscaArquivosMidiasV2", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhasPorAssinatura(string assinatura, string loja) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Only assinatura and loja are sent.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhasPorAssinatura", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhasPorCodigoDpto(string assinatura, string loja, string codigoDpto) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The department code goes under "codigoDpto" as the caller's text.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "codigoDpto", codigoDpto } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhaPorCodigoDpto", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhasPorCodigoMIT(string assinatura, string loja, string codigoMit) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The code goes under "codigoMit" as the caller's text.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "codigoMit", codigoMit } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhaPorCodigoMit", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhaPorHash(string assinatura, string loja, string hash) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The hash is sent under the key "hashSenha".
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "hashSenha", hash } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhaPorHash", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi DeletaSenhaPorHash(string assinatura, string loja, string hash) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Builds the same dictionary as ObtemSenhaPorHash, with the hash under "hashSenha".
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "hashSenha", hash } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhaPorHash", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemSenhaPorCodigoETipoAtendimento(string assinatura, string loja, string codSenha, string tipoAtendimento, string tipoEnvio) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // tipoAtendimento goes under the key "tipoSenha", the same key SolicitaSenhaParaTotem
            // fills with an enum name. Here the caller supplies the text directly.
            var parametros = new Dictionary<string, string>
            {
                { "assinatura", assinatura },
                { "loja", loja },
                { "codSenha", codSenha },
                { "tipoSenha", tipoAtendimento },
                { "tipoEnvio", tipoEnvio }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/senha/ObtemSenhaPorCodigoETipoAtendimento", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemEstadoPromocaoItemAssociado(string assinatura, string loja, string codigoItem, string codigoTabela) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Item and table codes go under the lower-case keys "codigoitem" and "codigotabela".
            var parametros = new Dictionary<string, string> {
                { "assinatura", assinatura },
                { "loja", loja },
                { "codigoitem", codigoItem },
                { "codigotabela", codigoTabela }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemEstadoPromocaoItemAssociado", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemEstadoPromocaoItemMgv(string assinatura, string loja, string precoPromocional) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // The promotional price is sent as the caller's text under "precopromocional". No
            // number formatting happens here.
            var parametros = new Dictionary<string, string> {
                { "assinatura", assinatura },
                { "loja", loja },
                { "precopromocional", precoPromocional }
            };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/ObtemEstadoPromocaoItemMgv", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemEncartePorId(string assinatura, string loja, int id) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Same three-key shape as the other *PorId calls, on the encarte route.
            var parametros = new Dictionary<string, string> { { "assinatura", assinatura }, { "loja", loja }, { "id", id.ToString() } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/informacoesMIT/v2/ObtemEncartePorId", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi ObtemFonte(string nomeFonte, string dadosSessao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Uses the cpanel route group. The font name is escaped like any other value.
            var parametros = new Dictionary<string, string> { { "nomeFonte", nomeFonte }, { "dadosSessao", dadosSessao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/cpanel/ObtemFonte", parametros), 3, GetApiUrlBase());
        }

        public static ResultCallApi LimparCacheFontes(string dadosSessao) {
            EnderecoPortal = Portais.GetPortalMGV(Portal);
            // Session-only GET on the cpanel cache route.
            var parametros = new Dictionary<string, string> { { "dadosSessao", dadosSessao } };

            return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/cpanel/LimparCacheFontes", parametros), 3, GetApiUrlBase());
        }

        public static async Task<ResultCallApi> ObtemFonteAsync(string nomeFonte, string dadosSessao) {
            // Does the same work as ObtemFonte on a thread-pool thread through Task.Run, including
            // the write to the static EnderecoPortal. That write can interleave with requests on
            // other threads that read or set the same field.
            return await Task.Run(() => {
                EnderecoPortal = Portais.GetPortalMGV(Portal);

                var parametros = new Dictionary<string, string> { { "nomeFonte", nomeFonte }, { "dadosSessao", dadosSessao } };

                return MetodosShared.ExecGetApiComToken(GetApiUrlBase("api/cpanel/ObtemFonte", parametros), 3, GetApiUrlBase());
            });
        }
    }
}

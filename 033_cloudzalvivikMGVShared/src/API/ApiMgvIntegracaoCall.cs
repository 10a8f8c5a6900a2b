using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.portable.EventArgsShared;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.Integracao;
using cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI;
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.MGV.Shared.API
{
    public class ApiMgvIntegracaoCall
    {
        public static ProxySettingsTO ProxySettings = null;

        /// <summary>
        /// Diz se o sistema em uso é o integração ou o Portalprix
        /// </summary>
        public static string Portal { get; set; } = string.Empty;

        /// <summary>
        /// The default for every SendDataToApi call: 3 attempts and a 100-second client timeout.
        /// The V3 senders use their own fixed 3 attempts and a 10-minute timeout.
        /// </summary>
        public struct CONSTANTES
        {
            public const int Tentativas = 3;
            public const int TimeOutEmSegundos = 100;
        }

        /// <summary>
        /// Selects the V1 synchronous routes only when the value is Sincrono. Any other value,
        /// including the default Custom, takes the V3 asynchronous routes.
        /// </summary>
        public static EnumTipoChamadaAPIImportacaoMGV TipoChamadaApiImportacaoMGV { get; set; } = EnumTipoChamadaAPIImportacaoMGV.Custom;


        /// <summary>
        /// InstallationId da integração, caso seja diferente de branco, o mesmo será colocado no cabeçalho da sessão.
        /// Isto vai ser usado para log dos dados trafegados na integração MGV.
        /// </summary>
        public static string InstallationId { get; set; }

        private static bool _geraLogTRace = false;
        private static string _arquivLog = null;

        /// <summary>
        /// Indica se gera log de trace do processamento da integração
        /// </summary>
        public static bool GeraLogTrace
        {
            get
            {
                return _geraLogTRace;
            }
            set
            {
                _geraLogTRace = value;
            }
        }

        public static string ArquivoLog
        {
            get
            {
                return _arquivLog;
            }
            set
            {
                _arquivLog = value;
            }
        }


        /// <summary>
        /// Utilizado para gerar eventos a serem exibidos pelo usuário no retorno da importação.
        /// </summary>
        public static event EventHandler<LogEventArgs> OnEventoLog;

        /// <summary>
        /// Serializes file appends and event raising across threads in EventoLog.
        /// </summary>
        static object _syncObj = new object();

        /// <summary>
        /// Gera o Evento de log para que o usuário possa visualizar ou registrar em arquivo de log
        /// </summary>
        /// <param name="texto">Texto a ser exibido</param>
        /// <param name="logdeErro">Formata o texto para mostrar como erro</param>
        static void EventoLog(string texto, int? assinaturaId, int? unidadeNegocio, bool logdeErro = false)
        {
            LogEventArgs logEventArgs = new LogEventArgs(texto);
            if (assinaturaId.HasValue) logEventArgs.AssinaturaId = assinaturaId.Value;
            if (unidadeNegocio.HasValue) logEventArgs.UnidadeNegocio = unidadeNegocio.Value;
            logEventArgs.LogdeErro = logdeErro;

            if (GeraLogTrace)
            {
                if (!String.IsNullOrEmpty(ArquivoLog))
                {
                    lock (_syncObj)
                    {
                        try
                        {
                            OnEventoLog?.Invoke(null, logEventArgs);
                            string textoLogEvento = $"{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fff")} AssinaturaId: {assinaturaId} UnidadeNegocio: {unidadeNegocio} " + texto + " localmachine" + Environment.NewLine;
                            File.AppendAllText(ArquivoLog, textoLogEvento);
                        }
                        //nada faz aqui, se falhou segue em frente
                        catch
                        {

                        }
                        return;
                    }
                }
                OnEventoLog?.Invoke(null, logEventArgs);
            }
            else
            {
                if (logdeErro) OnEventoLog?.Invoke(null, logEventArgs);
            }

        }

        static string ObtemUrlIni(string rota)
        {
            string portal = Portal;

            if (Portal.ToUpper().StartsWith("HTTP:"))
            {
                portal = "https:" + portal.Substring(5);
            }

            return portal + @"/MGVIntegracao/" + rota;
        }

        /// <summary>
        /// Same scheme upgrade as ObtemUrlIni; the token route is the base path with no further
        /// segment.
        /// </summary>
        static string ObtemUrlToken()
        {
            string portal = Portal;

            if (Portal.ToUpper().StartsWith("HTTP:"))
            {
                portal = "https:" + portal.Substring(5);
            }

            return portal + @"/MGVIntegracao/";
        }

        /// <summary>
        /// Shared by every thread and every caller in the process, keyed by the credentials
        /// checksum.
        /// </summary>
        private static ConcurrentDictionary<string, DadosCacheTokenTO> _cacheDadosToken = new ConcurrentDictionary<string, DadosCacheTokenTO>();

        /// <summary>
        /// Cria o token, consumindo a rota informada
        /// </summary>
        /// <returns></returns>
        static ReturnedDataFromToken CriaToken(int assinaturaId, int unidadeNegocio)
        {
            RequiredDataForToken requiredDataForToken = new RequiredDataForToken();
            requiredDataForToken.Email = ObtemAccessUser();
            requiredDataForToken.Password = ObtemAccessPassword();

            string chaveMd5 = MetodosShared.CalculaCRCByteArray(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(requiredDataForToken)));

            //Verifica se tem o json do token no cache
            DadosCacheTokenTO cacheToken;
            // The cache key is a checksum of the serialized credentials. Different credentials
            // therefore get separate entries, and changing the credentials never reuses an old
            // token. An expired entry is removed before a new token is requested, so TryAdd below
            // normally finds the key free. If two threads race, TryAdd simply keeps the first
            // entry and this call still returns its own fresh token.
            if (_cacheDadosToken.TryGetValue(chaveMd5, out cacheToken))
            {
                //tem cache, verifica se está expirado, se não usa o token
                if (!cacheToken.Expirado)
                    return cacheToken.Token;  //volta token que está no cache

                //expirou, remove do cache e passa com nova carga
                _cacheDadosToken.TryRemove(chaveMd5, out cacheToken);
            }

            // The token route is called with ignorarToken true. Without it SendDataToApi would
            // call CriaToken again and recurse without end. If the request fails after all
            // retries, the empty response makes DeserializeObject return null, and the next line
            // then throws.
            var returnedDataFromToken = JsonConvert.DeserializeObject<ReturnedDataFromToken>(SendDataToApi(ObtemUrlToken(), requiredDataForToken, CONSTANTES.Tentativas, CONSTANTES.TimeOutEmSegundos, true, ProxySettings, assinaturaId, unidadeNegocio));
            returnedDataFromToken.ChaveMd5 = chaveMd5;
            _cacheDadosToken.TryAdd(returnedDataFromToken.ChaveMd5, new DadosCacheTokenTO(returnedDataFromToken));

            return returnedDataFromToken;

        }

        /// <summary>
        /// Obtem o link[usuario] de acesso a API
        /// </summary>
        /// <returns></returns>
        static string ObtemAccessUser()
        {
            return MetodosShared.ObtemTextoL();
        }

        /// <summary>
        /// Obtem o link[senha] de acesso a API
        /// </summary>
        /// <returns></returns>
        static string ObtemAccessPassword()
        {
            return MetodosShared.ObtemTextoS();
        }

        /// <summary>
        /// Monta Actions para integração com MGV
        /// Método genérico que será usado por todos os métodos
        /// para enviar para a API do Portalprix.
        /// Caso retorne Result nulo, tem erro de comunicação ou em montar a página
        /// </summary>
        static string SendDataToApi(string pURL, object parmData, int maxTries, int timeOut, bool ignorarToken, ProxySettingsTO proxySettings, int assinaturaId, int unidadeNegocio)
        {
            if (timeOut <= 0) timeOut = 100;

            var httpWResp = String.Empty;

            var stopWatch = new Stopwatch();
            ReturnedDataFromToken retornoCriaToken = new ReturnedDataFromToken();

            int numTentativa = 0;
            int statusCode = 0;
            bool sucesso = false;
            
            for (numTentativa = 1; numTentativa <= maxTries; numTentativa++)
            {
                try
                {
                    stopWatch.Restart();
                    EventoLog($"ApiMgvIntegracaoCall SendDataToApi ({numTentativa}) {pURL}", assinaturaId, unidadeNegocio);

                    using var client = HttpClientHelper.FabricaHttpClient(proxySettings, timeOut);

                    using var request = new HttpRequestMessage(HttpMethod.Post, pURL);

                    if (!ignorarToken)
                    {
                        retornoCriaToken = CriaToken(assinaturaId, unidadeNegocio);
                        if (retornoCriaToken != null)
                        {
                            // Clear also removes any default headers the factory may have set.
                            // That is why the installationid header is added after this block.
                            client.DefaultRequestHeaders.Clear();
                            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(retornoCriaToken.TokenType, retornoCriaToken.Token);
                        }
                    }

                    if (!String.IsNullOrEmpty(InstallationId))
                    {
                        client.DefaultRequestHeaders.Add("installationid", InstallationId);
                    }

                    string json = JsonConvert.SerializeObject(parmData);

                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");

                    //Envia os dados, recebendo o post como resultado
                    var response = client.SendAsync(request).Result;
                    statusCode = (int)response.StatusCode;

                    if (response.IsSuccessStatusCode)
                    {
                        httpWResp = MetodosShared.TrataRespostaApi(response.Content.ReadAsStringAsync().Result);
                        sucesso = true;
                        break;
                    }

                    //ignorado o cacheToken, o sistema não está vindo da chamada Jobs com execuções longas de tempo
                    //nas chamadas Jobs é necessário gerenciar o tempo do token para que o usuario não perca a sessão
                    //no meio da execução do Jobs.
                    //Portanto exclui o token enviado, pois gerou erro de resposta e o mesmo pode não terem sido renovado
                    //antes de ser feito a chamada, solicitando um novo token.
                    if (retornoCriaToken != null && retornoCriaToken.ChaveMd5 != null)
                    {
                        DadosCacheTokenTO cacheToken;
                        _cacheDadosToken.TryRemove(retornoCriaToken.ChaveMd5, out cacheToken);
                    }

                    // The last attempt does not sleep, so the method returns as soon as the final
                    // failure is known.
                    if (numTentativa != maxTries)
                    {
                        Thread.Sleep(Math.Min(numTentativa * 250, 2000));
                    }
                }
                catch (Exception ex)
                {
                    // Only the last exception is logged as an error. Exceptions from earlier
                    // attempts are swallowed and only cause the back-off sleep.
                    if (numTentativa == maxTries)
                    {
                        EventoLog("Erro SendDataToApi(" + pURL + ") (" + numTentativa.ToString() + ") " + ex.ToString(), assinaturaId, unidadeNegocio, true);
                    }
                    else
                    {
                        Thread.Sleep(Math.Min(numTentativa * 250, 2000));
                    }
                }
            }
            // stopWatch is restarted at the top of every attempt, so the elapsed time covers only
            // the last attempt, not the whole call. numTentativa is one past maxTries when every
            // attempt failed.
            string textoStatistica = String.Format("SLAPISendToGVGet> Tempo: {0} NTentativa ({1}) SStatusCode ({2}) sucesso ({3}) rota: {4}", stopWatch.ElapsedMilliseconds, numTentativa, statusCode, sucesso, pURL);
            
            // The summary is flagged as an error whenever the call did not succeed. With trace
            // logging off, that makes it the only thing reported to OnEventoLog for a failed call.
            EventoLog(textoStatistica, assinaturaId, unidadeNegocio, !sucesso);

            return httpWResp;
        }

        #region [Métodos usados para integração com o Portalprix]

        /// <summary>
        /// Obtém a configuração existente na base de dados do MGV utilizada para integração
        /// </summary>
        public static List<ConfiguracaoIntegracaoTO> ObtemConfiguracaoIntegracao(ParametroBaseAssinatura baseAssinatura)
        {
            // Returns null when the request fails after all retries. The store is passed as 0, so
            // log entries from this call carry no store.
            return JsonConvert.DeserializeObject<List<ConfiguracaoIntegracaoTO>>(SendDataToApi(ObtemUrlIni(@"ObtemConfiguracaoIntegracao"), baseAssinatura, CONSTANTES.Tentativas, CONSTANTES.TimeOutEmSegundos, false, ProxySettings, baseAssinatura.AssinaturaId, 0));
        }

        /// <summary>
        /// Todas as chamadas têm como unico parametro a assinatura
        /// </summary>
        /// <returns></returns>
        public static RetornoIntegracaoAPI ExecutaApiIniciaImportacao(ParametrosEntradaImportacao parametros)
        {
            RetornoIntegracaoAPI retorno = new RetornoIntegracaoAPI();

            retorno.Msg = String.Empty;
            retorno.Importado = false;

            try
            {
                String Json;

                // The synchronous flag is written into parametros before sending, so the server
                // processes the import in the same mode as the route chosen.
                if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
                {
                    parametros.tipoProcessamentoAPI = EnumTipoProcessamentoAPIMGV.Sincrono;
                    Json = SendDataToApi(ObtemUrlIni(@"IniciaImportacao"), parametros, 3, 100, false, ProxySettings, parametros.assinatura, parametros.loja);
                }
                else
                {
                    parametros.tipoProcessamentoAPI = EnumTipoProcessamentoAPIMGV.Assincrono;
                    Json = SendDataToApi(ObtemUrlIni(@"IniciaImportacaoAssincrona"), parametros, 3, 100, false, ProxySettings, parametros.assinatura, parametros.loja);
                }
                
                
                // An empty response after failed retries deserializes to null, so this method can
                // return null instead of the RetornoIntegracaoAPI created above.
                retorno = JsonConvert.DeserializeObject<RetornoIntegracaoAPI>(Json);
            }
            catch (Exception e)
            {
                retorno.Msg = e.ToString();
            }

            return retorno;
        }

        /// <summary>
        /// Todas as chamadas têm como unico parametro a assinatura
        /// </summary>
        /// <returns></returns>
        public static RetornoIntegracaoAPI ExecutaApiTesteComunicacao(ParametrosEntradaBaseComLoja parametros)
        {
            RetornoIntegracaoAPI retorno = new RetornoIntegracaoAPI();

            retorno.Msg = String.Empty;
            retorno.Importado = false;

            try
            {
                String Json = SendDataToApi(ObtemUrlIni(@"TesteIntegracao"), parametros, 3, 100, false, ProxySettings, parametros.assinatura, parametros.loja);
                // Failed retries can make retorno null here as well.
                retorno = JsonConvert.DeserializeObject<RetornoIntegracaoAPI>(Json);
            }
            catch (Exception e)
            {
                retorno.Msg = e.ToString();
            }

            return retorno;
        }

        /// <summary>
        /// Todas as chamadas têm como unico parametro a assinatura
        /// </summary>
        /// <returns></returns>
        public static RetornoIntegracaoAPI ExecutaApiFinalizaImportacao(ParametroFinalizaImportacao p)
        {
            RetornoIntegracaoAPI retorno = new RetornoIntegracaoAPI();

            retorno.Msg = String.Empty;
            retorno.Importado = false;

            try
            {
                String Json;

                if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
                {
                    Json = SendDataToApi(ObtemUrlIni(@"FinalizaImportacao"), p, 3, 100, false, ProxySettings, p.assinatura, p.loja);
                }
                else
                {
                    Json = SendDataToApi(ObtemUrlIni(@"FinalizaImportacaoAssincrona"), p, 3, 100, false, ProxySettings, p.assinatura, p.loja);
                }
                
                // Same as IniciaImportacao: failed retries can make retorno null here.
                retorno = JsonConvert.DeserializeObject<RetornoIntegracaoAPI>(Json);
            }
            catch (Exception e)
            {
                retorno.Msg = e.ToString();
            }

            return retorno;
        }
        #endregion

        /// <summary>
        /// Posts a payload with up to three attempts and returns the server's list of results. The
        /// returned list is empty when every attempt fails, so callers cannot tell a failure from a
        /// server that answered with no items. The maxTries parameter only feeds the client
        /// factory, and a zero or negative value becomes 100 first; the number of attempts is the
        /// local constant, not this parameter.
        /// </summary>
        static List<RetornoIntegracaoAPI> SendDataToApiV3(string pURL, object parmData, ProxySettingsTO proxySettings, int maxTries, int assinaturaId, int unidadeNegocio)
        {
            if (maxTries <= 0) maxTries = 100;
            var stopwatch = new Stopwatch();
            var totalAttempts = 0;
            int statusCode = 0;
            var success = false;
            var timeout = 10; //minutos
            var attempts = 3; //experiências no qual client recomendou 3 tentativas

            List<RetornoIntegracaoAPI> response = new List<RetornoIntegracaoAPI>();

            for (totalAttempts = 1; totalAttempts <= attempts; totalAttempts++)
            {
                stopwatch.Restart();

                try
                {
                    EventoLog($"ApiMgvIntegracaoCall SendDataToApiV3 {pURL} ({totalAttempts})", assinaturaId, unidadeNegocio);

                    // maxTries is passed as the factory's timeout argument. Each attempt builds
                    // and disposes its own client, so the header changes below never leak into a
                    // later attempt.
                    using var client = HttpClientHelper.FabricaHttpClient(proxySettings, maxTries);

                    using var request = new HttpRequestMessage(HttpMethod.Post, pURL);

                    // In this method a missing token skips the attempt entirely. It logs an error
                    // and moves on with no sleep, so three token failures in a row finish almost
                    // at once.
                    cloud.zalvivik.comuns.portable.Implementation.ReturnedDataFromToken tokenObj = CriaToken(assinaturaId, unidadeNegocio);

                    if (string.IsNullOrEmpty(tokenObj?.Token))
                    {
                        EventoLog($"Erro SendDataToApiV3 {pURL} ({totalAttempts.ToString()}) Não foi possível gerar o token para autenticação na integração", assinaturaId, unidadeNegocio, true);
                        continue; //sem token não faz comunicação com a integração
                    }

                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(tokenObj.TokenType, tokenObj.Token);
                    // This ten-minute timeout replaces whatever value the factory set, because it
                    // is assigned after FabricaHttpClient. Large compressed batches rely on it
                    // rather than on the 100-second default used by SendDataToApi.
                    client.Timeout = new TimeSpan(0, timeout, 0);
                    
                    if (!String.IsNullOrEmpty(InstallationId))
                    {
                        client.DefaultRequestHeaders.Add("installationid", InstallationId);
                    }

                    string json = JsonConvert.SerializeObject(parmData);

                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");

                    //Envia os dados, recebendo o post como resultado
                    var responseString = client.SendAsync(request).Result;
                    statusCode = (int)responseString.StatusCode;


                    if (responseString.IsSuccessStatusCode)
                    {
                        response = JsonConvert.DeserializeObject<List<RetornoIntegracaoAPI>>(MetodosShared.TrataRespostaApi(responseString.Content.ReadAsStringAsync().Result));
                        success = true;
                        break;
                    }

                    //ignorado o cacheToken, o sistema não está vindo da chamada Jobs com execuções longas de tempo
                    //nas chamadas Jobs é necessário gerenciar o tempo do token para que o usuario não perca a sessão
                    //no meio da execução do Jobs.
                    //Portanto exclui o token enviado, pois gerou erro de resposta e o mesmo pode não terem sido renovado
                    //antes de ser feito a chamada, solicitando um novo token.
                    if (tokenObj != null && tokenObj.ChaveMd5 != null)
                    {
                        DadosCacheTokenTO cacheToken;
                        _cacheDadosToken.TryRemove(tokenObj.ChaveMd5, out cacheToken);
                    }

                    if (totalAttempts != attempts)
                    {
                        Thread.Sleep(Math.Min(totalAttempts * 250, 2000));
                    }
                }
                catch (Exception ex)
                {
                    if (totalAttempts == attempts)
                    {
                        EventoLog($"Erro SendDataToApiV3 {pURL} ({totalAttempts.ToString()}) {ex.ToString()}", assinaturaId, unidadeNegocio, true);
                    }
                    else
                    {
                        Thread.Sleep(Math.Min(totalAttempts * 250, 2000));
                    }
                }
            }
            EventoLog(string.Format("Elapsed: {0} milliseconds | Attempts: {1} | Result: {2} | Success: {3} | Endpoint: {4}", stopwatch.ElapsedMilliseconds, totalAttempts, statusCode, success, pURL), assinaturaId, unidadeNegocio, !success);
            return response;
        }

        /// <summary>
        /// Same transport as SendDataToApiV3, but the server answers with a single DadosRetornoAPI
        /// object rather than a list. On success it returns an empty list. If all three attempts
        /// fail, it returns a list holding one RetornoIntegracaoAPI with Importado false and Msg
        /// set to the last exception text, or null if no exception occurred. Callers should
        /// therefore check for an entry with Importado false, not for an empty list.
        /// </summary>
        static List<RetornoIntegracaoAPI> SendDataToApiV3_MultiDowUp(string pURL, object parmData, ProxySettingsTO proxySettings, int maxTries, int assinaturaId, int unidadeNegocio)
        {
            if (maxTries <= 0) maxTries = 100;
            var stopwatch = dfg();
            var totalAttempts = 0;
            int statusCode = 0;
            var success = false;
            var timeout = 10; //minutos
            var attempts = 3; //experiências no qual client recomendou 3 tentativas

            List<RetornoIntegracaoAPI> response = new List<RetornoIntegracaoAPI>();
            string ex = null;

            // The !success condition ends the loop after the pass that sets success. That pass
            // still runs the increment, so totalAttempts in the summary log is one higher than the
            // number of the successful attempt.
            for (totalAttempts = 1; totalAttempts <= attempts && !success; totalAttempts++)
            {
                try
                {
                    EventoLog($"ApiMgvIntegracaoCall SendDataToApiV3_MultiDowUp {pURL} ({totalAttempts})", assinaturaId, unidadeNegocio);

                    //Tira o swicht tentativas, apartir dai o token não é mais gerado para cada iteração, apenas no inicio e caso expire renova
                    //a informação do token fica dentro do obj de negocio cloud.zalvivik.comuns.portable.Implementation.ReturnedDataFromToken
                    cloud.zalvivik.comuns.portable.Implementation.ReturnedDataFromToken tokenObj = CriaToken(assinaturaId, unidadeNegocio);

                    using var client = HttpClientHelper.FabricaHttpClient(proxySettings, maxTries);

                    using var request = new HttpRequestMessage(HttpMethod.Post, pURL);

                    if (tokenObj != null)
                    {
                        client.DefaultRequestHeaders.Clear();
                        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(tokenObj.TokenType, tokenObj.Token);
                    }

                    if (!String.IsNullOrEmpty(InstallationId))
                    {
                        client.DefaultRequestHeaders.Add("installationid", InstallationId);
                    }

                    client.Timeout = new TimeSpan(0, timeout, 0);

                    string json = JsonConvert.SerializeObject(parmData);

                    request.Content = new StringContent(json, Encoding.UTF8, "application/json");

                    Stopwatch startUpload = dfg();
                    //Envia os dados, recebendo o post como resultado
                    var responseString = client.SendAsync(request).Result;
                    statusCode = (int)responseString.StatusCode;

                    if (responseString.IsSuccessStatusCode)
                    {
                        var jsonDados = MetodosShared.TrataRespostaApi(responseString.Content.ReadAsStringAsync().Result);

                        DadosRetornoAPI dados = JsonConvert.DeserializeObject<DadosRetornoAPI>(jsonDados);

                        if (dados.Sucesso)
                        {
                            success = true;

                            // ContentLength.Value needs the length to be known; StringContent
                            // computes it from the encoded JSON. The upload statistics take the
                            // server-side processing time plus the stopwatch started just before
                            // SendAsync.
                            StatisticsDownUp.AtualizaEstatisticasUpload(dados.TotalMilissecondsProcessamentoAPI, startUpload, request.Content.Headers.ContentLength.Value);
                        }
                        else
                        {
                            //Tratar o tratamentodo resultado
                            EventoLog($"Erro API Integração ({dados.MsgErro}) SendDataToApiV3_MultiDowUp {pURL} ({totalAttempts.ToString()})", assinaturaId, unidadeNegocio, true);
                        }

                        // An HTTP success with dados.Sucesso false also comes here. It goes
                        // straight to the next attempt with no back-off sleep and without dropping
                        // the cached token.
                        continue;
                    }

                    //ignorado o cacheToken, o sistema não está vindo da chamada Jobs com execuções longas de tempo
                    //nas chamadas Jobs é necessário gerenciar o tempo do token para que o usuario não perca a sessão
                    //no meio da execução do Jobs.
                    //Portanto exclui o token enviado, pois gerou erro de resposta e o mesmo pode não terem sido renovado
                    //antes de ser feito a chamada, solicitando um novo token.
                    if (tokenObj != null && tokenObj.ChaveMd5 != null)
                    {
                        DadosCacheTokenTO cacheToken;
                        _cacheDadosToken.TryRemove(tokenObj.ChaveMd5, out cacheToken);
                    }

                    if (totalAttempts != attempts)
                    {
                        Thread.Sleep(Math.Min(totalAttempts * 250, 2000));
                    }
                }
                catch (Exception ex1)
                {
                    ex = ex1.ToString();

                    if (totalAttempts != attempts)
                    {
                        Thread.Sleep(Math.Min(totalAttempts * 250, 2000));
                    }
                }
            }

            EventoLog(string.Format("Elapsed: {0} milliseconds | Attempts: {1} | Result: {2} | Success: {3} | Endpoint: {4}", stopwatch.ElapsedMilliseconds, totalAttempts, statusCode, success, pURL), assinaturaId, unidadeNegocio, !success);

            if (!success)
            {
                response.Add(new RetornoIntegracaoAPI() {Importado = false, Msg = ex?.ToString() }); ;

                //Gera log
                EventoLog($"Erro SendDataToApiV3_MultiDowUp {pURL} {ex?.ToString()}", assinaturaId, unidadeNegocio, !success);
            }
            
            return response;
        }

        /// <summary>
        /// Todas as chamadas têm como unico parametro a assinatura
        /// </summary>
        /// <returns></returns>
        public static List<RetornoIntegracaoAPI> ExecutaAPIS<T, O>(T parametro, string apiV1, string apiV3)
            where T : ParametrosEntradaBaseImpV3
            where O : baseImportacao
        {
            List<PropertyInfo> t = parametro.GetType().GetProperties().ToList();
            if (t.Any(x => x.Name.ToLower() == "lista"))
            {
                var p = t.Find(x => x.Name.ToLower() == "lista");
                var v = p.GetValue(parametro);

                if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
                {
                    O obj = (O)Activator.CreateInstance(typeof(O));
                    obj.numeroDaImportacao = parametro.numeroDaImportacao;
                    obj.conteudoCompactado = MetodosShared.ZipObjToBase64(v);
                    obj.compactado = true;
                    return SendDataToApiV3_MultiDowUp(ObtemUrlIni(apiV1), obj, ProxySettings, 100, parametro.assinatura, parametro.loja);
                }

                parametro.conteudoCompactado = MetodosShared.ZipObjToBase64(v);
                // The caller's object is modified here; after this call lista on the passed
                // parameter is null.
                p.SetValue(parametro, null);
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(apiV3), parametro, ProxySettings, 100, parametro.assinatura, parametro.loja);
            }
            throw new Exception("Erro de processamento interno");
        }

        /// <summary>
        /// Importa a informação extra do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaInformacaoExtra(ParametroInformacaoExtraV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroInformacaoExtra t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroInformacaoExtra();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"InformacaoExtra"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                // Setting lista to null after zipping keeps the JSON body from carrying the data
                // twice, once raw and once compressed. The caller's parameter loses its list as a
                // side effect.
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"InformacaoExtraV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }
        /// <summary>
        /// Importa o campo Extra1 do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaCampoExtra1(ParametroCampoExtra1V3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra1 t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra1();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                // The synchronous routes for this and most other entities use SendDataToApiV3,
                // which expects a list in the response. The asynchronous routes use
                // SendDataToApiV3_MultiDowUp, which expects a single object. The two paths
                // therefore report failure differently: an empty list from the first, one
                // Importado=false entry from the second.
                return SendDataToApiV3(ObtemUrlIni(@"CampoExtra1"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"CampoExtra1V3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }
        /// <summary>
        /// Importa o campo Extra2 do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaCampoExtra2(ParametroCampoExtra2V3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra2 t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra2();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"CampoExtra2"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"CampoExtra2V3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }
        /// <summary>
        /// Importa o campo Extra3 do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaCampoExtra3(ParametroCampoExtra3V3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra3 t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra3();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"CampoExtra3"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"CampoExtra3V3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }
        /// <summary>
        /// Importa o campo Extra4 do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaCampoExtra4(ParametroCampoExtra4V3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra4 t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroCampoExtra4();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"CampoExtra4"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"CampoExtra4V3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Fornecedor do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaFornecedor(ParametroFornecedorV3 p)
        {
            
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroFornecedor t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroFornecedor();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"Fornecedor"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"FornecedorV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Fornecedor do RecebimentoNF
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaFornecedorREC(ParametroFornecedorV3 p)
        {
            // This method has no synchronous branch; it always zips, clears lista and posts to
            // FornecedorRec.
            p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
            p.lista = null;
            return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"FornecedorRec"), p, ProxySettings, 100, p.assinatura, p.loja);
        }

        /// <summary>
        /// Importa o Fracionador do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaFracionador(ParametroFracionadorV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroFracionador t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroFracionador();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Fracionador"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"FracionadorV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa a Conservacao do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaConservacao(ParametroConservacaoV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroConservacao t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroConservacao();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Conservacao"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"ConservacaoV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa a Informacao Nutricional do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaInformacaoNutricional(ParametroInformacaoNutricionalV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroInformacaoNutricional t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroInformacaoNutricional();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"InformacaoNutricional"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"InformacaoNutricionalV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Item do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaItem(ParametroItemV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroItens t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroItens();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"Itens"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"ItensV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa a TaraPre do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaTaraPre(ParametroTaraV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTara t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTara();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"TaraPre"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"TaraPreV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Associa os Departamentos com os Organizadores da balança
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaAPIImportaAssociacaoDepartamentoBalanca(ParametroAssociacaoDepartamentoBalanca p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                // Unlike the other synchronous builders, compactado is not set here. The server
                // gets the compressed content with that flag at its default value.
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroAssociacaoDepartamentoBalanca t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroAssociacaoDepartamentoBalanca();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"AssociacaoDepartamentoBalanca"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"AssociacaoDepartamentoBalancaV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa as mensagens da balança
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaAPIImportaBalancaCarga(ParametroBalancaCarga p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                // The single item is zipped into a ParametroAssociacaoDepartamentoBalanca body and
                // posted to the BalancaCarga route.
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroAssociacaoDepartamentoBalanca t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroAssociacaoDepartamentoBalanca();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.itemUnico);
                return SendDataToApiV3(ObtemUrlIni(@"BalancaCarga"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.itemUnico);
                p.itemUnico = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"BalancaCargaV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa a Imagem do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaImagem(ParametroImagemV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroImagem t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroImagem();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Imagem"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"ImagemV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Preco do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaPreco(ParametroPrecoV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroPreco t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroPreco();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Preco"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"PrecoV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o PrecoPromocional do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaPrecoPromocional(ParametroPrecoPromocionalV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroPrecoPromocional t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroPrecoPromocional();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"PrecoPromocional"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"PrecoPromocionalV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Departamento do MGV
        /// </summary>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaDepartamento(ParametroDepartamentoV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroDepartamento t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroDepartamento();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Departamento"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                // The asynchronous branch posts the V3 body to the DepartamentoV3 route.
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"DepartamentoV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa as Mensagens Publicitárias do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaMensagensPromocionais(ParametroMensagemPublicitariaV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroMensagemPublicitaria t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroMensagemPublicitaria();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"MensagemPublicitaria"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"MensagemPublicitariaV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa a Balanca do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaBalanca(ParametroBalancaV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroImportaBalanca t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroImportaBalanca();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Balanca"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                // In this method the asynchronous branch posts to the BalancaV4 route.
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"BalancaV4"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa os parametros da Balanca do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaParametrosBalanca(ParametroParametroBalanca p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroBalanca t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroBalanca();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"ParametroBalanca"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"ParametroBalancaV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }
        /// <summary>
        /// Importa o Operador do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaOperador(ParametroOperadorV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroOperador t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroOperador();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Operador"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"OperadorV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        /// <summary>
        /// Importa o Teclado do MGV
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaTeclado(ParametroTecladoV3 p)
        {
            if (TipoChamadaApiImportacaoMGV == EnumTipoChamadaAPIImportacaoMGV.Sincrono)
            {
                cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTeclado t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTeclado();
                t.numeroDaImportacao = p.numeroDaImportacao;
                t.compactado = true;
                t.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                return SendDataToApiV3(ObtemUrlIni(@"Teclado"), t, ProxySettings, 100, p.assinatura, p.loja);
            }
            else
            {
                p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
                p.lista = null;
                return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"TecladoV3"), p, ProxySettings, 100, p.assinatura, p.loja);
            }
        }

        public static List<RetornoIntegracaoAPI> ExecutaApiImportaMidia(int numeroDaImportacao, MidiaTO conteudo)
        {
            cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroMidia t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroMidia();
            t.numeroDaImportacao = numeroDaImportacao;
            t.compactado = true;
            t.conteudoCompactado = MetodosShared.ZipObjToBase64(conteudo);

            // Subscription and store are passed as 0, so log entries for this call carry no
            // identifiers.
            return SendDataToApiV3(ObtemUrlIni(@"Midia"), t, ProxySettings, 100, 0, 0);
        }

        public static List<RetornoIntegracaoAPI> ExecutaApiImportaTransacoesComercializadas(int numeroDaImportacao, List<ExportaTransacoesPendentesTO> conteudo)
        {
            cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTransacoesComercializadas t = new cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI.ParametroTransacoesComercializadas();
            t.numeroDaImportacao = numeroDaImportacao;
            t.compactado = true;
            t.conteudoCompactado = MetodosShared.ZipObjToBase64(conteudo);

            // Subscription and store are passed as 0 here too.
            return SendDataToApiV3(ObtemUrlIni(@"TransacoesComercializadas"), t, ProxySettings, 100, 0, 0);
        }

        /// <summary>
        /// Importa a atualização da loja com mensagem exibida
        /// </summary>
        /// <returns>Retorna True caso ocorrer sucesso, False caso erro de dados do pai, quando não vamos reenviar o pacote</returns>
        public static List<RetornoIntegracaoAPI> ExecutaApiImportaConfiguracaoAplicacao(ParametroConfiguracaoMGV p)
        {
            // The single configuration item is compressed and then cleared, so only the compressed
            // form is sent.
            p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.itemUnico);
            p.itemUnico = null;
            return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"ConfiguracaoAplicacaoV3"), p, ProxySettings, 100, p.assinatura, p.loja);
        }

        public static List<RetornoIntegracaoAPI> ExecutaApiImportaArquivoZalvenex(ParametroPcol p)
        {
            p.conteudoCompactado = MetodosShared.ZipObjToBase64(p.lista);
            p.lista = null;
            return SendDataToApiV3_MultiDowUp(ObtemUrlIni(@"P0Col"), p, ProxySettings, 100, p.assinatura, p.loja);
        }

        /// <summary>
        /// Returns a stopwatch that is already running. In SendDataToApiV3_MultiDowUp the outer one
        /// is never restarted, so the elapsed time in its summary covers all attempts, including
        /// back-off sleeps.
        /// </summary>
        static Stopwatch dfg()
        {
            var st = new Stopwatch();
            st.Start();
            return st;
        }
    }
}

/*
 * Holds three process-wide base addresses and sends POST requests built from them through
 * MetodosShared.ExecPostAPI, then turns each HTTP reply into a ResultCallApi. Most methods wrap
 * their input in a DadosSolicitacaoAPI whose Parametros holds the input encoded by
 * MetodosShared.ZipObjToBase64. On a successful status with a non-empty body they read a
 * DadosRetornoAPI envelope (or a list of them), where the envelope's Sucesso flag and MsgErro
 * decide whether Erro is set. The license calls also decode RetornoString into a
 * ContainerLicencasLMP. The reset, log and token calls post their argument directly and read plain
 * JSON, and the backup calls build their URL from the functions base plus a key.
 */
using priralix.iot.cloud.prix.core.TOs;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.portable;
using System.Net;


namespace cloud.zalvivik.LMP.Shared.API
{
    /// <summary>
    /// Classe responsável por executar as chamadas de API do LMP para a LMP API
    /// </summary>
    public class LMPApiCall
    {
        #region Variáveis

        /// <summary>
        /// Static, so one value serves the whole process: assigning PortalFenleLor changes the base
        /// of every later request from any caller of this class.
        /// </summary>
        private static String _PortalFenleLor         = string.Empty;
        /// <summary>
        /// Base used only by the two-argument Endpoint overload, which the three backup methods
        /// call; the other methods never read it.
        /// </summary>
        private static String _PortalFenleLorFunctions = string.Empty;
        private static String _PortalAdministrativo = string.Empty;

        #endregion

        #region Propriedades

        /// <summary>
        /// Portal Cloud Zalvivik
        /// </summary>
        public static string PortalFenleLor {
            get {
                return LMPApiCall._PortalFenleLor;
            }
            set {
                // The setter stores the value unchanged and checks nothing. It must be assigned
                // before any Executa call: with the empty default,
                // Endpoint("/api/v1/dispositivo/data") returns just "/api/v1/dispositivo/data".
                LMPApiCall._PortalFenleLor = value;
            }
        }

        /// <summary>
        /// Portal Cloud Zalvivik Functions
        /// </summary>
        public static string PortalFenleLorFunctions {
            get {
                return LMPApiCall._PortalFenleLorFunctions;
            }
            set {
                LMPApiCall._PortalFenleLorFunctions = value;
            }
        }

        /// <summary>
        /// Portal Administrativo
        /// </summary>
        public static string PortalAdministrativo {
            get {
                return LMPApiCall._PortalAdministrativo;
            }
            set {
                LMPApiCall._PortalAdministrativo = value;
            }
        }

        #endregion

        #region Métodos Estáticos

        /// <summary>
        /// Retorna o endpoint completo a partir de um caminho relativo.
        /// </summary>
        private static String Endpoint(String caminho)
        {
            // The base and the path are joined as they are, with no separator added. Every path in
            // this class starts with "/", so the base in PortalFenleLor is expected to end
            // without one.
            return LMPApiCall.PortalFenleLor + caminho;
        }


        /// <summary>
        /// Retorna o endpoint completo a partir de um caminho relativo.
        /// </summary>
        private static String Endpoint(String caminho, String chaveIntegracao)
        {
            // Builds base, path and a key query parameter in that order. With base "B", path
            // "/api/v1/backup/salvarBackup" and key "K", the result is
            // "B/api/v1/backup/salvarBackup?key=K". The key is inserted exactly as given, so it
            // must already be valid inside a query string.
            return String.Format("{0}{1}?key={2}", LMPApiCall.PortalFenleLorFunctions, caminho, chaveIntegracao);
        }

        /// <summary>
        /// Consulta a LMP API e verifica se existem mudanças em alguma licença (todos os dados)
        /// </summary>
        /// <param name="id">Id da Instalação</param>
        /// <param name="sharedKey">Shared Key da Instalação</param>
        public static ResultCallApi ExecutaApiGetLMPData(String id, String sharedKey, ProxySettingsTO proxySettings = null, String instalationId = null)
        {

            // The method returns a ResultCallApi instead of throwing for a server-side error.
            // Callers should read Erro and RetornoObj, since this method never assigns
            // result.Sucesso itself.
            ResultCallApi result = new ResultCallApi();
            
            //Monta o objeto de Solicitação de Dados
            InfoSolicitacaoLMP solicitacao = new InfoSolicitacaoLMP();
            solicitacao.Id = id;
            solicitacao.SharedKey = sharedKey;

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            // The id is sent twice: in clear on the envelope and inside the encoded Parametros
            // along with the shared key.
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/dispositivo/data"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            // The call above is anonymous. On a non-success status or an empty body, the result is
            // returned exactly as ExecPostAPI left it, with no RetornoObj and no Erro added here.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                // The envelope's own Sucesso flag decides the outcome, not the HTTP status. A 2xx
                // reply whose envelope says Sucesso false still ends with Erro set.
                if (RetornoAPI.Sucesso)
                {
                    // RetornoString is decoded with the counterpart of the encoding used for the
                    // request. RetornoObj is typed as object, so the caller has to cast it back to
                    // ContainerLicencasLMP.
                    ContainerLicencasLMP container = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(RetornoAPI.RetornoString);
                    result.RetornoObj = container;
                }
                else
                {
                    // The server's message is wrapped in an Exception that is stored, not thrown.
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Follows the same steps as ExecutaApiGetLMPData but posts to the dataV2 path with more
        /// fields in the payload. Whether the call is anonymous is left to the caller, defaulting
        /// to false, whereas the first version always passes true.
        /// </summary>
        public static ResultCallApi ExecutaApiGetLMPDataV2(String id, String sharedKey, Boolean ativaResetSolicitacaoSenha, String nomeComputadorSolicitante, String macAddressSolicitante, ProxySettingsTO proxySettings = null, Boolean anonymous = false, String instalationId = null, Boolean possuiStringConexao = false)
        {

            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de Dados
            InfoSolicitacaoLMP solicitacao = new InfoSolicitacaoLMP();
            solicitacao.Id = id;
            solicitacao.SharedKey = sharedKey;
            // The caller's ativaResetSolicitacaoSenha flag travels under the name ForcaRecarregar.
            solicitacao.ForcaRecarregar = ativaResetSolicitacaoSenha;
            solicitacao.NomeComputadorSolicitante = nomeComputadorSolicitante;
            solicitacao.MacAddressSolicitante = macAddressSolicitante;
            solicitacao.PossuiStringConexao = possuiStringConexao;

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/dispositivo/dataV2"), solicitacaoAPI, anonymous: anonymous, proxySettings: proxySettings, instalationId: instalationId);

            // The reply is handled exactly as in ExecutaApiGetLMPData: container in RetornoObj on
            // envelope success, Erro from MsgErro otherwise.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                if (RetornoAPI.Sucesso)
                {
                    ContainerLicencasLMP container = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(RetornoAPI.RetornoString);
                    result.RetornoObj = container;
                }
                else
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Sends the whole registration object as the payload, as a non-anonymous call, and decodes
        /// the returned license container on success.
        /// </summary>
        public static ResultCallApi ExecutaApiGeraLicencaV2(InfoRegistroLMP registroLMP, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();
            
            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            // The contact email becomes the envelope id. A null registroLMP raises
            // NullReferenceException here, before any request is made.
            solicitacaoAPI.Id = registroLMP.EmailContato;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(registroLMP);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/license/generateLicenseV2"), solicitacaoAPI, anonymous: false, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                if (RetornoAPI.Sucesso)
                {
                    ContainerLicencasLMP container = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(RetornoAPI.RetornoString);
                    result.RetornoObj = container;
                }
                else
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Same shape as ExecutaApiGeraLicencaV2, with another path. A successful envelope is also
        /// decoded into a ContainerLicencasLMP and placed in RetornoObj.
        /// </summary>
        public static ResultCallApi ExecutaApiEnviaEmailConfirmacao(InfoRegistroLMP registroLMP, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = registroLMP.EmailContato;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(registroLMP);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/sending/sendConfirmationEmail"), solicitacaoAPI, anonymous: false, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                if (RetornoAPI.Sucesso)
                {
                    ContainerLicencasLMP container = MetodosShared.UnzipObjFromBase64<ContainerLicencasLMP>(RetornoAPI.RetornoString);
                    result.RetornoObj = container;
                }
                else
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Posts the registration anonymously and checks only for failure: on success RetornoObj
        /// stays unset and the envelope's RetornoString is not read.
        /// </summary>
        public static ResultCallApi ExecutaApiRegisterLMPInstallation(InfoRegistroLMP registroLMP, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();
            
            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = registroLMP.EmailContato;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(registroLMP);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/registerLMPInstallation"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                if (!RetornoAPI.Sucesso)
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps a single message string with the device id and key in a MensagemIoTTO, posts it
        /// anonymously and, unlike the license calls, copies the envelope's outcome into
        /// result.Sucesso.
        /// </summary>
        public static ResultCallApi ExecutaApiInformaIotData(String id, String sharedKey, String mensagem, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();
            
            //Monta o objeto de Solicitação de Dados
            MensagemIoTTO solicitacao = new MensagemIoTTO();
            solicitacao.deviceId = id;
            solicitacao.chave = sharedKey;
            solicitacao.mensagem = mensagem;

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/iotDataInformation"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                // result.Sucesso is assigned only when this branch runs. A failed status or an
                // empty body leaves it at whatever ExecPostAPI set.
                result.Sucesso = RetornoAPI.Sucesso;

                if (!result.Sucesso) result.Erro = new Exception(RetornoAPI.MsgErro);
            }

            return result;
        }

        /// <summary>
        /// Envia um pacote de mensagens IoT de teste
        /// </summary>
        public static ResultCallApi ExecutaApiInformaPackIotTestData(String id, List<MensagemIoTTO> solicitacao, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // The caller's list is encoded as it is; no per-message fields are filled in here.
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/iotDataPackInformationTest"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            // The reply is a JSON array of envelopes. Only the first one with Sucesso false
            // supplies the error: for [ok, fail "A", fail "B"] Erro carries "A" and "B" is not
            // reported. An array with no failures leaves Erro untouched.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                var RetornoAPI = JsonConvert.DeserializeObject<List<DadosRetornoAPI>>(result.Retorno).FirstOrDefault(x => !x.Sucesso);
                if (RetornoAPI != null) {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// The noCheck flag chooses only the path. The payload, the anonymous call and the reply
        /// handling are identical on both branches.
        /// </summary>
        public static ResultCallApi ExecutaApiInformaPackIotData(String id, List<MensagemIoTTO> solicitacao, Boolean noCheck = false, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();


            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            if (noCheck)
            {
                // The NoCheck path is taken only when the caller passes noCheck as true; the
                // default false uses the path on the else branch.
                result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/iotDataPackInformationFasterNoCheck"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);
            }
            else {
                result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/iotDataPackInformationFaster"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);
            }
            // Same list-of-envelopes handling as ExecutaApiInformaPackIotTestData: the first
            // failing entry sets Erro.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                var RetornoAPI = JsonConvert.DeserializeObject<List<DadosRetornoAPI>>(result.Retorno).FirstOrDefault(x => !x.Sucesso);
                if (RetornoAPI != null) {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }


        /// <summary>
        /// Posts to the same path as the checked branch of ExecutaApiInformaPackIotData, with the
        /// same payload shape, anonymous flag and reply handling.
        /// </summary>
        public static ResultCallApi ExecutaApiInformaPackFileData(String id, List<MensagemIoTTO> solicitacao, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/device/iotDataPackInformationFaster"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                List<DadosRetornoAPI> RetornoAPI = JsonConvert.DeserializeObject<List<DadosRetornoAPI>>(result.Retorno);
                // Where followed by FirstOrDefault gives the same element as FirstOrDefault with
                // the predicate, so the earliest failing envelope is the one reported.
                DadosRetornoAPI primeiroNaoSucesso = RetornoAPI.Where(x => !x.Sucesso).FirstOrDefault();
                if (primeiroNaoSucesso != null) 
                {
                    result.Erro = new Exception(primeiroNaoSucesso.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the same request object as the data calls, with the list of feedback ids and the
        /// removal flag added, then checks the reply only for failure.
        /// </summary>
        public static ResultCallApi ExecutaApiGetLMPFeedback(String id, String sharedKey, ProxySettingsTO proxySettings = null, List<String> feedbackIdsParaRemover = null, Boolean removeFeedBacks = false, String instalationId = null)
        {

            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de Dados
            InfoSolicitacaoLMP solicitacao = new InfoSolicitacaoLMP();
            solicitacao.Id = id;
            solicitacao.SharedKey = sharedKey;
            // The default null list is passed into the payload as null, not replaced by an empty
            // list.
            solicitacao.feedbackIdsParaRemover = feedbackIdsParaRemover;
            solicitacao.removeFeedBacks = removeFeedBacks;

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = id;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/dispositivo/feedback"), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);

                if (!RetornoAPI.Sucesso)
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Envia para a API o conteudo do objeto ContainerEnvioBackup gerado pelo LMP
        /// </summary>
        public static ResultCallApi ExecutaApiRecebeArquivoIntermediario(String authorizationKey, ContainerEnvioBackup bkpIntermediario, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // Uses the key overload of Endpoint, so the authorization key is both the envelope id
            // and the key query parameter. The request also passes a timeout of 3600 to
            // ExecPostAPI, which no other call here does.
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = authorizationKey;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(bkpIntermediario);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/backup/recebeArquivoIntermediario", authorizationKey), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, timeout: 3600, instalationId: instalationId);

            // When the branch runs, the envelope's Sucesso is copied into the result and Erro is
            // set on failure.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                result.Sucesso = RetornoAPI.Sucesso;
                // Retorno is replaced by the envelope's RetornoString, so after this point the
                // caller sees the server's payload and no longer the raw JSON.
                result.Retorno = RetornoAPI.RetornoString;

                if (!RetornoAPI.Sucesso)
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }
            else if(result.StatusCode != HttpStatusCode.NoContent)
            {
                result.MsgErro = result.Erro.Message;
            }

            return result;
        }

        public static ResultCallApi ExecutaApiPostaPedidoSalvarBackup(String authorizationKey, ContainerEnvioBackup ArquivoBackup, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // Same request shape as ExecutaApiRecebeArquivoIntermediario but posts to salvarBackup
            // with ExecPostAPI's default timeout and without the MsgErro copy on other statuses.
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = authorizationKey;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(ArquivoBackup);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/backup/salvarBackup", authorizationKey), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                result.Sucesso = RetornoAPI.Sucesso;
                // As in the intermediate-file call, Retorno is overwritten with RetornoString when
                // the branch runs.
                result.Retorno = RetornoAPI.RetornoString;

                if (!RetornoAPI.Sucesso)
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        public static ResultCallApi ExecutaApiConsultaHistoricoBackupSalvo(String authorizationKey, ContainerEnvioBackup ArquivoBackup, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // Posts the backup container to the history-query path. Retorno is not rewritten here,
            // so on success it still holds the raw envelope JSON for the caller to read.
            ResultCallApi result = new ResultCallApi();

            //Monta o objeto de Solicitação de API
            DadosSolicitacaoAPI solicitacaoAPI = new DadosSolicitacaoAPI();
            solicitacaoAPI.Id = authorizationKey;
            solicitacaoAPI.Parametros = MetodosShared.ZipObjToBase64(ArquivoBackup);

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/backup/consultarHistoricoBackupsalvo", authorizationKey), solicitacaoAPI, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                //Faz o deserialize do objeto e do container
                DadosRetornoAPI RetornoAPI = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                result.Sucesso = RetornoAPI.Sucesso;

                if (!RetornoAPI.Sucesso)
                {
                    result.Erro = new Exception(RetornoAPI.MsgErro);
                }
            }

            return result;
        }

        public static ResultCallApi ExecutaApiVerificaResetAmbienteLMP(List<int> assinaturas, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // The list of ints is posted directly as the body, without the DadosSolicitacaoAPI
            // envelope or the Parametros encoding, and the reply is plain JSON.
            ResultCallApi result = new ResultCallApi();

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/license/verificaSolicitacoesPendentes"), assinaturas, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            // IsNullOrEmpty is checked here, so both a null and an empty body skip
            // deserialization.
            if (result.IsSuccessStatusCode && !String.IsNullOrEmpty(result.Retorno))
            {
                result.RetornoObj = JsonConvert.DeserializeObject<List<int>>(result.Retorno);
                // Inside this branch IsSuccessStatusCode is already true, so Sucesso becomes true.
                // Outside it, Sucesso is left as ExecPostAPI set it.
                result.Sucesso = result.IsSuccessStatusCode;
            }

            return result;

        }

        public static ResultCallApi ExecutaApiEncerraResetAmbienteLMP(List<int> assinaturas, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // Same direct post as ExecutaApiVerificaResetAmbienteLMP, but the reply is read as a
            // map from string to bool and not as a list of ints.
            ResultCallApi result = new ResultCallApi();

            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/license/finalizaSolicitacoesPendentes"), assinaturas, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && !String.IsNullOrEmpty(result.Retorno))
            {
                result.RetornoObj = JsonConvert.DeserializeObject<Dictionary<string,bool>>(result.Retorno);
                result.Sucesso = result.IsSuccessStatusCode;
            }

            return result;

        }

        public static ResultCallApi ExecutaApiEnviaLogLMP(LogLMP log, ProxySettingsTO proxySettings = null, String instalationId = null)
        {
            // The LogLMP object is posted directly, without the envelope, and the reply is read as
            // a string-to-bool map.
            ResultCallApi result = new ResultCallApi();
            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/license/enviaArquivoLog"), log, anonymous: true, proxySettings: proxySettings, instalationId: instalationId);

            if (result.IsSuccessStatusCode && !String.IsNullOrEmpty(result.Retorno))
            {
                result.RetornoObj = JsonConvert.DeserializeObject<Dictionary<string, bool>>(result.Retorno);
                result.Sucesso = result.IsSuccessStatusCode;
            }

            return result;

        }

        public static ResultCallApi ExecutaApiGeraTokenParaRecuperacaoSenha(String emailDoUsuario)
        {
            // Posts the email string itself as the body in a non-anonymous call. Neither proxy
            // settings nor an installation id are passed, so ExecPostAPI's defaults apply.
            ResultCallApi result = new ResultCallApi();
            //Executa o POST
            result = MetodosShared.ExecPostAPI(LMPApiCall.Endpoint("/api/v1/login/geraTokenRecuperacaoSenha"), emailDoUsuario, anonymous: false);

            if (result.IsSuccessStatusCode && !String.IsNullOrEmpty(result.Retorno))
            {
                // The reply is read as a string-to-bool map and Sucesso is set only when a
                // non-empty body arrived with a success status.
                result.RetornoObj = JsonConvert.DeserializeObject<Dictionary<string, bool>>(result.Retorno);
                result.Sucesso = result.IsSuccessStatusCode;
            }

            return result;
        }
        #endregion
    }
}

namespace cloud.zalvivik.CRP.Shared.API
{
    using System;
    using System.Net;

    using cloud.zalvivik.CRP.Shared.TO;
    using cloud.zalvivik.comuns.portable.Implementation;
    using cloud.zalvivik.comuns.portable.Static;

    using Newtonsoft.Json;

    /// <summary>
    /// Classe de chamada API nos containers em nuvem de CRP
    /// </summary>
    public class CRPApiCall
    {
        /// <summary>
        /// Efetua a chama da API do container RecebeCRP para pegar uma chave para solicitação no inmetro
        /// </summary>
        /// <param name="solicitacao">Objeto da peça</param>
        public static ResultCallApi ExecutaApiSolicitaChaveInmetro(string authorizationKey, ContainerCRPData solicitacao)
        {
            return ExecutaApiCRP(CRPApiCall.APIs.SolicitaChaveInmetro, authorizationKey, solicitacao);
        }

        /// <summary>
        /// Efetua a chama da API do container RecebeCRP para registrar um chave que foi gerada pelo inmetro
        /// </summary>
        /// <param name="authorizationKey">Chave de autorização da função</param>
        /// <param name="solicitacao">Solicitação a ser processada</param>
        public static ResultCallApi ExecutaApiRegistraChaveInmetro(string authorizationKey, ContainerCRPData solicitacao)
        {
            return ExecutaApiCRP(CRPApiCall.APIs.RegistraChaveInmetro, authorizationKey, solicitacao);
        }

        /// <summary>
        /// Efetua a chama da API do container RecebeCRP para solicitar uma nova peça para o inmetro
        /// </summary>
        /// <param name="solicitacao">Objeto da peça</param>
        public static ResultCallApi ExecutaApiSolicitaPecaInmetro(string authorizationKey, ContainerCRPData solicitacao)
        {
            return ExecutaApiCRP(CRPApiCall.APIs.SolicitaPecaInmetro, authorizationKey, solicitacao);
        }

        /// <summary>
        /// Executa a chamada de API de CRP
        /// </summary>
        /// <param name="solicitacao">Solicitação a ser processada</param>
        /// <returns>Resultado do Processamento</returns>
        private static ResultCallApi ExecutaApiCRP(string apiCRP, string authorizationKey, ContainerCRPData solicitacao)
        {
            ResultCallApi result = new ResultCallApi();
            // This is a process-wide setting, so it also changes every other connection in the app
            // domain. It must run before the post so the HTTPS call uses TLS 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            DadosSolicitacaoAPI objSolicitacao = new DadosSolicitacaoAPI();
            // The authorization key travels twice: as Id in the body and as the code query value
            // in the URL.
            objSolicitacao.Id = authorizationKey;
            // The request is compressed and sent as a base64 string. The function must unzip it
            // with the matching routine.
            objSolicitacao.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            string chamada = string.Format(CRPApiCall.CONSTANTES.CHAMADA_API, apiCRP, authorizationKey);
            result = MetodosShared.ExecPostAPI(chamada, objSolicitacao, CRPApiCall.CONSTANTES.Tentativas);
            // On a failure status or an empty body, Sucesso keeps its default and RetornoObj stays
            // unset, so callers must check the status as well.
            if (result.IsSuccessStatusCode && result.Retorno != string.Empty)
            {
                DadosRetornoAPI retorno = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                result.Sucesso = retorno.Sucesso;
                if(retorno.Sucesso)
                {
                    // The reply uses the same zipped base64 form and decodes back into a
                    // ContainerCRPData.
                    result.RetornoObj = MetodosShared.UnzipObjFromBase64<ContainerCRPData>(retorno.RetornoString);
                }
                else
                {
                    // A failure reported by the function is returned as an Exception object, not
                    // thrown.
                    result.Erro = new Exception(retorno.MsgErro);
                }
            }

            return result;
        }

        /// <summary>
        /// Constantes de enderecamento de APIs
        /// </summary>
        private struct APIs
        {
            public const string SolicitaPecaInmetro = @"https://functions.servicos.example/api/SolicitaPecaInmetro";
            public const string RegistraChaveInmetro = @"https://functions.servicos.example/api/RegistraChaveInmetro";
            public const string SolicitaChaveInmetro = @"https://functions.servicos.example/api/SolicitaChaveInmetro";
        }

        private struct CONSTANTES
        {
            /// <summary>
            /// This is passed to ExecPostAPI as the number of attempts.
            /// </summary>
            public const int Tentativas = 3; // Tenta 3 vezes se der erro

            public const string CHAMADA_API = @"{0}?code={1}";
        }
    }
}

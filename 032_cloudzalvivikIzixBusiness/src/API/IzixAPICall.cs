using System;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.izix.model.TO;
using Newtonsoft.Json;

namespace cloud.zalvivik.Izix.Business.API
{
    /// <summary>
    /// Chamadas às APIs da Izix no portal: credenciais da instalação e envio das conversas.
    /// </summary>
    public class IzixAPICall
    {
        /// <summary>
        /// Endereço do portal (protocolo e host) usado pelas chamadas.
        /// </summary>
        public static string PortalFenleLor { get; set; }

        public static ResultCallApi ExecutaApiGetIzixCredentials(IzixRequestCredentialsTO credenciais, ProxySettingsTO proxySettings)
        {
            return ExecutaApiIzix<ResultadoCredenciaisIzixTO>(APIs.Credenciais, credenciais.DeviceID, credenciais, proxySettings);
        }

        public static ResultCallApi ExecutaApiArmazenaMensagensProduto(IzixMensagensProdutoTO mensagens, ProxySettingsTO proxySettings)
        {
            return ExecutaApiIzix<RespostaIzixArmazenarMensagensTO>(APIs.ArmazenaMensagens, mensagens.DeviceID, mensagens, proxySettings);
        }

        private static ResultCallApi ExecutaApiIzix<T>(string api, string id, object solicitacao, ProxySettingsTO proxySettings)
        {
            DadosSolicitacaoAPI objSolicitacao = new DadosSolicitacaoAPI();
            objSolicitacao.Id = id;
            objSolicitacao.Parametros = MetodosShared.ZipObjToBase64(solicitacao);

            ResultCallApi result = MetodosShared.ExecPostAPI(PortalFenleLor.TrimEnd('/') + api, objSolicitacao, Tentativas, proxySettings: proxySettings);
            if (result.IsSuccessStatusCode && !string.IsNullOrEmpty(result.Retorno))
            {
                DadosRetornoAPI retorno = JsonConvert.DeserializeObject<DadosRetornoAPI>(result.Retorno);
                result.Sucesso = retorno.Sucesso;
                if (retorno.Sucesso)
                    result.RetornoObj = MetodosShared.UnzipObjFromBase64<T>(retorno.RetornoString);
                else
                    result.Erro = new Exception(retorno.MsgErro);
            }

            return result;
        }

        private struct APIs
        {
            public const string Credenciais = "/api/izix/credenciais";
            public const string ArmazenaMensagens = "/api/izix/mensagens";
        }

        private const int Tentativas = 3;
    }
}

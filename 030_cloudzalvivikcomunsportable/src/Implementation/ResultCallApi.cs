using System;
using System.Net;

namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// Resultado de uma chamada HTTP às API's do ZALVIVIK Cloud (MetodosShared.ExecPostAPI / ExecGetAPI).
    /// IsSuccessStatusCode e StatusCode trazem a resposta HTTP; Sucesso e MsgErro, o que a API informou no DadosRetornoAPI.
    /// </summary>
    public class ResultCallApi
    {
        /// <summary>
        /// Retorno: conteúdo (texto) da resposta da API
        /// </summary>
        public string Retorno { get; set; } = string.Empty;

        /// <summary>
        /// RetornoObj: objeto montado a partir do retorno
        /// </summary>
        public object RetornoObj { get; set; }

        /// <summary>
        /// Sucesso: resultado informado pela API
        /// </summary>
        public bool Sucesso { get; set; }

        /// <summary>
        /// IsSuccessStatusCode: a resposta HTTP foi 2xx
        /// </summary>
        public bool IsSuccessStatusCode { get; set; }

        /// <summary>
        /// Erro: exceção da chamada, quando houve
        /// </summary>
        public Exception Erro { get; set; }

        /// <summary>
        /// MsgErro: mensagem de erro informada pela API
        /// </summary>
        public string MsgErro { get; set; }

        /// <summary>
        /// StatusCode: código HTTP da última tentativa
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
    }
}

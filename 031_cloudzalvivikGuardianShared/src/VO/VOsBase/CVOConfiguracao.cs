/*
 * Base configuration for requests, holding the URL the result should be returned to. The URL is
 * null until set and is not validated here.
 */
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.VOsBase
{
    public class CVOConfiguracao
    {
        private string _urlParaRetorno;

        [DataMember]
        [SwaggerSchema(Description = "URL para qual será retornada o resultado da requisição.")]
        public string UrlParaRetorno
        {
            get => _urlParaRetorno;
            set => _urlParaRetorno = value;
        }
    }
}

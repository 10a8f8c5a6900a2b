/*
 * Holds the settings sent with each pre-registration protocol request: the user's e-mail, the
 * subscription code and an optional URL for returning the result. The issuer, item, person and
 * carrier content classes each pair one of these with an entity.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsBase
{
    public class CVOConfiguracao
    {
        string _emailUsuario;
        int _codigoAssinatura;
        /// <summary>
        /// UrlParaRetorno has no Required attribute, so model validation accepts a request without
        /// it, while EmailUsuario must be present.
        /// </summary>
        string _urlParaRetorno;

        /// <summary>
        /// E-mail do usuário.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "E-mail do usuário.")]
        [System.ComponentModel.DataAnnotations.Required]
        public string EmailUsuario { get => _emailUsuario; set => _emailUsuario = value; }

        /// <summary>
        /// Código da assinatura.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código da assinatura.")]
        [System.ComponentModel.DataAnnotations.Required]
        public int CodigoAssinatura { get => _codigoAssinatura; set => _codigoAssinatura = value; }

        /// <summary>
        /// URL para qual será retornada o resultado da requisição.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "URL para qual será retornada o resultado da requisição.")]
        public string UrlParaRetorno { get => _urlParaRetorno; set => _urlParaRetorno = value; }

    }
}

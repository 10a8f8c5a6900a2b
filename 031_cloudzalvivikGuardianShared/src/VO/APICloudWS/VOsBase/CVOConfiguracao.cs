/*
 * Holds caller settings shared by requests: a return URL, the user's e-mail and a subscription
 * code. The setters do no checking. [Required] acts only when a model validator runs over the
 * object, and the Swagger descriptions feed the generated API schema.
 */
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase
{
    public class CVOConfiguracao
    {
        /// <summary>
        /// Optional: it has no [Required], so it may stay null.
        /// </summary>
        private string _UrlParaRetorno;
        private string _EmailUsuario;
        /// <summary>
        /// An int cannot be null, so an omitted code arrives as 0 and still passes [Required].
        /// </summary>
        private int _CodigoAssinatura;

        public CVOConfiguracao() { }

        /// <summary>
        /// URL de retorno
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "URL para qual será retornada o resultado da requisição.")]
        public string UrlParaRetorno
        {
            get { return _UrlParaRetorno; }
            set { _UrlParaRetorno = value; }
        }

        /// <summary>
        /// Email do usuário
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "E-mail do usuário.")]
        public string EmailUsuario
        {
            get { return _EmailUsuario; }
            set { _EmailUsuario = value; }
        }

        /// <summary>
        /// Código da Assinatura
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código da assinatura.")]
        public int CodigoAssinatura
        {
            get { return _CodigoAssinatura; }
            set { _CodigoAssinatura = value; }
        }
    }
}

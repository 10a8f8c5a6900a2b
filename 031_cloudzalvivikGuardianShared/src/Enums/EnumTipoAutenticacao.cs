/*
 * Authentication modes numbered 0 to 4, each with a Description. Every member carries the same
 * number in both TraducaoTag and TraducaoTituloTag, 1061 to 1065, so its plain and title
 * translations come from one key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoAutenticacao
    {
        /// <summary>
        /// SemAutenticacao is 0, so an unset value means no authentication.
        /// </summary>
        [Description("Sem Autenticação")]
        [TraducaoTag(1061)]
        [TraducaoTituloTag(1061)]
        SemAutenticacao = 0,

        [Description("Autenticação Básica")]
        [TraducaoTag(1062)]
        [TraducaoTituloTag(1062)]
        AutenticacaoBasica = 1,

        [Description("Autenticação Digest")]
        [TraducaoTag(1063)]
        [TraducaoTituloTag(1063)]
        AutenticacaoDigest = 2,

        [Description("Token")]
        [TraducaoTag(1064)]
        [TraducaoTituloTag(1064)]
        AutenticacaoToken = 3,

        [Description("OAuth 2.0")]
        [TraducaoTag(1065)]
        [TraducaoTituloTag(1065)]
        AutenticacaoOAuth2 = 4
    }
}

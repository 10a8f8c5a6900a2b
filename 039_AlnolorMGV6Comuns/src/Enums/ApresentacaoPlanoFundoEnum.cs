/*
 * Enumerates background-image presentation modes, numbered implicitly from zero, with Centralizado
 * (0) as the declared default.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    [DefaultValue(ApresentacaoPlanoFundoEnum.Centralizado)]
    public enum ApresentacaoPlanoFundoEnum
    {
        [TraducaoTag(1153)]
        [Description("CentralizadoXX")]
        Centralizado,
        [TraducaoTag(1154)]
        [Description("AmpliadoXX")]
        Ampliado,
        /// <summary>
        /// Value 2; carries neither TraducaoTag nor Description.
        /// </summary>
        Original,
    }
}

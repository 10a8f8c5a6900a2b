/*
 * Enumerates EAN-13 presentation choices; the DefaultValue names PrecoTotal, which is also the
 * zero value.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    [DefaultValue(ApresentacaoEAN13Enum.PrecoTotal)]
    public enum ApresentacaoEAN13Enum
    {
        [TraducaoTag(1151)]
        [Description("Preço TotalXX")]
        PrecoTotal,
        [TraducaoTag(1152)]
        [Description("Peso/QuantidadeXX")]
        PesoQuantidade,
        /// <summary>
        /// Implicitly numbered 2, and carries neither TraducaoTag nor Description.
        /// </summary>
        primeiraParte,
    }
}

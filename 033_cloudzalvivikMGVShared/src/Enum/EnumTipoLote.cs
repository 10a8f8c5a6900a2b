/*
 * Lot types for items, from Fixo to CodigoBarras, numbered 0 to 4, each with a Description and a
 * TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoLote
    {
        [Description("FixoXX"), TraducaoTag(125)]
        Fixo = 0,
        [Description("TemporarioXX"), TraducaoTag(126)]
        Temporario = 1,
        [Description("SolicitadoXX"), TraducaoTag(127)]
        Solicitado = 2,
        /// <summary>
        /// Estendido and CodigoBarras use translation tags from a higher range than the first three
        /// members.
        /// </summary>
        [Description("EstendidoXX"), TraducaoTag(124140)]
        Estendido = 3,
        [Description("Código de BarrasXX"), TraducaoTag(125177)]
        CodigoBarras=4
    }
}

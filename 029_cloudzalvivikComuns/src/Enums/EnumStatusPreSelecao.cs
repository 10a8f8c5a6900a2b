/*
 * States 1 to 5, tagged with TraducaoTituloTag from cloud.zalvivik.comuns.Attributes instead of
 * TraducaoTag; no member is 0.
 */
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusPreSelecao
    {
        /// <summary>
        /// Only Fiscalizar passes a second argument, 0, to TraducaoTituloTag.
        /// </summary>
        [Description("Fiscalizar?"), TraducaoTituloTag(507, 0)]
        Fiscalizar = 1,

        [Description("Liberado"), TraducaoTituloTag(317)]
        Liberado = 2,

        [Description("Direcionado"), TraducaoTituloTag(509)]
        Direcionado = 3,

        [Description("Pesagem"), TraducaoTituloTag(510)]
        Pesagem = 4,

        [Description("Enviado"), TraducaoTituloTag(281)]
        Enviado = 5
    }
}

/*
 * Release outcomes valued 0 to 2. They are labelled with TraducaoTituloTag from the Attributes
 * namespace, not with TraducaoTag.
 */
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoLiberacao
    {
        [Description("Liberado")]
        [TraducaoTituloTag(317)]
        Liberado = 0,

        [Description("Autuado")]
        [TraducaoTituloTag(955)]
        Autuado = 1,

        [Description("Justificado")]
        [TraducaoTituloTag(956)]
        Justificado = 2
    }
}

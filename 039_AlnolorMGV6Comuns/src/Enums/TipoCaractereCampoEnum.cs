/*
 * Lists field character types whose integer value equals the number in the member's name and
 * Description, so a cast to int gives that number directly; for example, Alphanumerico222 gives
 * 222.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoCaractereCampoEnum : int
    {
        /// <summary>
        /// The values are sparse, so an int such as 0 or 117 still casts to this type but names no
        /// member, and default(TipoCaractereCampoEnum) is 0.
        /// </summary>
        [TraducaoTag(115125)]
        [Description("Caractere numérico 8")]
        Numerico8 = 8,
        [TraducaoTag(115126)]
        [Description("Caractere Alphanumérico 116")]
        Alphanumerico116 = 116,
        [TraducaoTag(115747)]
        [Description("Caractere Alphanumérico 118")]
        Alphanumerico118 = 118,
        [TraducaoTag(115749)]
        [Description("Caractere Alphanumérico 119")]
        Alphanumerico119 = 119,
        [TraducaoTag(115127)]
        [Description("Caractere Alphanumérico 222")]
        Alphanumerico222 = 222,
        [TraducaoTag(115130)]
        [Description("Caractere Alphanumérico 230")]
        Alphanumerico230 = 230,
        [TraducaoTag(115128)]
        [Description("Caractere Alphanumérico 247")]
        Alphanumerico247 = 247,
        [TraducaoTag(115129)]
        [Description("Caractere numérico 250")]
        Numerico250 = 250
    }
}

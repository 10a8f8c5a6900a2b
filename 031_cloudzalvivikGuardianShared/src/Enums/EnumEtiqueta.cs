/*
 * Names the label layouts available for printing, each with a Description string and a translation
 * tag. Values run from 1 to 4, so 0 is no layout.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum para definir as etiquetas a serem impressas
    /// </summary>
    public enum EnumEtiqueta
    {
        [Description("MODELO_BEMATECH_PESA")]
        [TraducaoTag(2706)]
        MODELO_BEMATECH_PESA = 1,

        [Description("MODELO_BEMATECH_VISI")]
        [TraducaoTag(2707)]
        MODELO_BEMATECH_VISI = 2,

        [Description("MODELO_IG_PESAGEM")]
        [TraducaoTag(2708)]
        MODELO_IG_PESAGEM = 3,

        /// <summary>
        /// This is the only description that differs from its member name.
        /// </summary>
        [Description("TESTE IG")]
        [TraducaoTag(2709)]
        TESTE_IG = 4
    }
}

/*
 * Peripheral device types with explicit values 1 to 15; 12 is not used and no member is 0, so the
 * default value names no type. Ten of the fourteen members carry a Description and TraducaoTag
 * key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumTipoPeriferico
    {
        [Description("Balança")]
        [TraducaoTag(1033)]
        Balanca = 1,

        [Description("MCA")]
        [TraducaoTag(1039)]
        MCA = 2,

        [Description("Display")]
        [TraducaoTag(1042)]
        Display = 3,

        [Description("Leitor")]
        [TraducaoTag(1031)]
        Leitor = 4,

        [Description("Impressor")]
        [TraducaoTag(1032)]
        Impressor = 5,

        [Description("Câmera Fotográfica")]
        [TraducaoTag(1034)]
        CameraFotografica = 6,
        /// <summary>
        /// BalancaDesconectada and the three IHMX members, 7 to 10, carry no Description or
        /// TraducaoTag, so attribute lookups find none for them.
        /// </summary>
        BalancaDesconectada = 7,
        IHMX_MicroReader = 8,
        IHMX_Tiris = 9,
        IHMX_Painel_LCB_Light = 10,

        [Description("MCD")]
        [TraducaoTag(1043)]
        MCD = 11,

        [Description("CSE-111 - IO")]
        [TraducaoTag(1040)]
        CSE_111_IO = 13,

        [Description("CSE-488 - IO")]
        [TraducaoTag(1041)]
        CSE_488_IO = 14,

        [Description("Terminal de Reconhecimento Facial")]
        [TraducaoTag(1030)]
        TerminalReconhecimentoFacial = 15

    }
}

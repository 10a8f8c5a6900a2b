/*
 * Kinds of cargo numbered 1 to 8. Each member takes its translation key from the
 * EnumTipoCargaCorrida_ group of EnumTextoBD, and each Description matches the member name.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// No member holds 0, so default(EnumEspecieCarga) names no kind.
    /// </summary>
    public enum EnumEspecieCarga
    {
        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_CARGA)]
        [Description("CARGA")]
        CARGA = 1,

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_PASSAGEIRO)]
        [Description("PASSAGEIRO")]
        PASSAGEIRO = 2,

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_MISTO)]
        [Description("MISTO")]
        MISTO = 3,

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_CORRIDA)]
        [Description("CORRIDA")]
        CORRIDA = 4,

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_TRACAO)]
        [Description("TRACAO")]
        TRACAO = 5, //OPÇÃO SOU CONTRATADO APENAS PARA TRAÇÃO

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_ESPECIAL)]
        [Description("ESPECIAL")]
        ESPECIAL = 6,

        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_COLECAO)]
        [Description("COLECAO")]
        COLECAO = 7,

        /// <summary>
        /// The Description adds a space ("CARGA BIODIESEL") that the member name CARGABIODIESEL
        /// does not have.
        /// </summary>
        [TraducaoTag(EnumTextoBD.EnumTipoCargaCorrida_CARGABIODIESEL)]
        [Description("CARGA BIODIESEL")]
        CARGABIODIESEL = 8,
    }
}

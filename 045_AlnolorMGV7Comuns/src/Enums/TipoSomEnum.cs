/*
 * Sound kinds. SomItemA through SomAmbienteC (1 to 5) carry a Description and a TraducaoTag, and
 * DefaultValue names SomItemA. That attribute value is 1, while default(TipoSomEnum) is 0, which
 * names no member.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(SomItemA)]
    public enum TipoSomEnum
    {
        [Description("Som Item AXX")]
        [TraducaoTag(7008)]
        SomItemA = 1,

        [Description("Som Item BXX")]
        [TraducaoTag(7009)]
        SomItemB = 2,

        [Description("Som Ambiente / Promocional AXX")]
        [TraducaoTag(7010)]
        SomAmbienteA = 3,

        [Description("Som Ambiente / Promocional BXX")]
        [TraducaoTag(7011)]
        SomAmbienteB = 4,

        [Description("Som Ambiente / Promocional CXX")]
        [TraducaoTag(7012)]
        SomAmbienteC = 5,
        /// <summary>
        /// These unattributed members continue the count, running from TipoA at 6 to Agrupada at
        /// 12.
        /// </summary>
        TipoA,
        CaixaAgrupadaMistura,
        Etiqueta,
        CaixaAgrupada,
        PromocaoAtiva,
        PromocaoInativa,
        Agrupada,
    }
}

/*
 * Lists five sound slots: two item sounds and three ambient or promotional sounds. Each slot has a
 * translation tag and a Description. Numbering starts at 1, so zero names no member, and
 * DefaultValue points at SomItemA.
 */
using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    [DefaultValue(TipoSomEnum.SomItemA)]
    public enum TipoSomEnum
    {
        [TraducaoTag((int)TraducaoGeralEnum.SomItemA)]
        [Description("Som Item AXX")]
        SomItemA = 1,
        /// <summary>
        /// Implicit values continue from 1: SomItemB is 2, SomAmbienteA 3, SomAmbienteB 4 and
        /// SomAmbienteC 5.
        /// </summary>
        [TraducaoTag((int)TraducaoGeralEnum.SomItemB)]
        [Description("Som Item BXX")]
        SomItemB,
        [TraducaoTag((int)TraducaoGeralEnum.SomAmbienteA)]
        [Description("Som Ambiente / Promocional AXX")]
        SomAmbienteA,
        [TraducaoTag((int)TraducaoGeralEnum.SomAmbienteB)]
        [Description("Som Ambiente / Promocional BXX")]
        SomAmbienteB,
        [TraducaoTag((int)TraducaoGeralEnum.SomAmbienteC)]
        [Description("Som Ambiente / Promocional CXX")]
        SomAmbienteC,
    }
}

/*
 * Gives two orientations, each with a translation tag from TraducaoTelaPadraoEnum and a
 * Description. Neither member is 0, so a default value names no member.
 */
using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoPosicaLinhaCampoEtiqEnum
    {
        [TraducaoTag((int)TraducaoTelaPadraoEnum.TipoPosicaLinhaCampoEtiqEnum_Horizontal)]
        [Description("Horizontal")]
        Horizontal = 1,
        [TraducaoTag((int)TraducaoTelaPadraoEnum.TipoPosicaLinhaCampoEtiqEnum_Vertical)]
        [Description("Vertical")]
        Vertical = 2,
    }
}

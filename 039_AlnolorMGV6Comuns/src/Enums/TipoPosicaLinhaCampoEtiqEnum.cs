using System;
using System.ComponentModel;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.PRIRALIX.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Values start at 1, so 0 is not a valid orientation.
    /// </summary>
    public enum TipoPosicaLinhaCampoEtiqEnum
    {
        [TraducaoTag((UInt32)TraducaoTelaPadraoEnum.TipoPosicaLinhaCampoEtiqEnum_Horizontal)]
        [Description("Horizontal")]
        Horizontal = 1,
        [TraducaoTag((UInt32)TraducaoTelaPadraoEnum.TipoPosicaLinhaCampoEtiqEnum_Vertical)]
        [Description("Vertical")]
        Vertical = 2,
    }
}

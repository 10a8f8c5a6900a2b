using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Tipo codigo do item
    /// </summary>
    [DefaultValue(Tradicional)]
    public enum TipoCodigoBarrasEnum
    {
        /// <summary>
        /// Tradicional is the default; the digit in each TipoN name equals its stored value.
        /// </summary>
        [TraducaoTag(1160)]
        [Description("Código de Barras TradicionalXX")]
        Tradicional = 0,

        [TraducaoTag(1161)]
        [Description("Código de Barras do Tipo 1XX")]
        Tipo1 = 1,

        [TraducaoTag(1162)]
        [Description("Código de Barras do Tipo 2XX")]
        Tipo2 = 2,

        [TraducaoTag(1163)]
        [Description("Código de Barras do Tipo 3XX")]
        Tipo3 = 3,

        [TraducaoTag(1164)]
        [Description("Código de Barras do Tipo 4XX")]
        Tipo4 = 4,

        [TraducaoTag(1165)]
        [Description("Código de Barras do Tipo 5XX")]
        Tipo5 = 5,

        [TraducaoTag(1166)]
        [Description("Código de Barras do Tipo 6XX")]
        Tipo6 = 6,

        /// <summary>
        /// Its translation key comes from a different range than the other members'.
        /// </summary>
        [TraducaoTag(12300)]
        [Description("Código de Barras do Tipo 7XX")]
        Tipo7 = 7
    }
}

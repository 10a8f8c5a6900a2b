using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Peso is 0, so an unset sale type reads as sale by weight.
    /// </summary>
    public enum EnumTipoVenda
    {
        /// <summary> 
        /// Peso                           
        /// </summary> 
        [TraducaoTagAttribute(309)]
        [Description("PesoXX")]
        Peso = 0,
        /// <summary> 
        /// Unidade 
        /// </summary> 
        [TraducaoTagAttribute(310)]
        [Description("UnidadeXX")]
        Unidade = 1,
        /// <summary> 
        /// EAN13 por Peso  
        /// </summary> 
        [TraducaoTagAttribute(311)]
        [Description("EAN13PorPesoXX")]
        EAN13PorPeso = 2,
        /// <summary> 
        /// Glaciado 
        /// </summary> 
        [TraducaoTagAttribute(312)]
        [Description("GlaciadoXX")]
        Glaciado = 3,
        /// <summary> 
        /// Drenado 
        /// </summary> 
        [TraducaoTagAttribute(313)]
        [Description("DrenadoXX")]
        Drenado = 4,
        /// <summary> 
        /// EAN13 por Unidade 
        /// </summary> 
        [TraducaoTagAttribute(314)]
        [Description("EAN13PorUnidadeXX")]
        EAN13PorUnidade = 5,
        /// <summary> 
        /// Modo Quebra 
        /// </summary> 
        [TraducaoTagAttribute(123371)]
        [Description("ModoQuebraXX")]
        ModoQuebraPeso = 14,
        /// <summary> 
        /// Modo Quebra por Unidade 
        /// </summary> 
        [TraducaoTagAttribute(123372)]
        [Description("ModoQuebraPorUnidadeXX")]
        ModoQuebraPorUnidade = 15,
    }
}

using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tag numbers and values are unrelated; TecladoZalvivik7E jumps from 5 to 14, so values cannot
    /// be taken as positions in a list.
    /// </summary>
    public enum EnumTipoTeclado
    {
        /// <summary> 
        /// Teclado Zalvivik 5 
        /// </summary> 
        [TraducaoTagAttribute(123483)]
        [Description("Teclado Zalvivik 5 plus/v8.7/v8.8XX")]
        TecladoZalvivik5 = 1,
        /// <summary> 
        /// Teclado Zalvivik 4 Uno 
        /// </summary> 
        [TraducaoTagAttribute(123484)]
        [Description("Teclado Zalvivik 4 Uno V7/V8XX")]
        TecladoZalvivik4Uno = 2,
        /// <summary> 
        /// Teclado Zalvivik 4 Due 
        /// </summary> 
        [TraducaoTagAttribute(123485)]
        [Description("Teclado Zalvivik 4 Due V8XX")]
        TecladoZalvivik4Due = 3,
        /// <summary> 
        /// Teclado Zalvivik 6 
        /// </summary> 
        [TraducaoTagAttribute(123486)]
        [Description("Teclado Zalvivik 6XX")]
        TecladoZalvivik6 = 4,
        /// <summary> 
        /// Teclado Zalvivik 6i 
        /// </summary> 
        [TraducaoTagAttribute(123487)]
        [Description("Teclado Zalvivik 6iXX")]
        TecladoZalvivik6i = 5,
        /// <summary> 
        /// Teclado Zalvivik 7E 
        /// </summary> 
        [TraducaoTagAttribute(124223)]
        [Description("Teclado Zalvivik 7EXX")]
        TecladoZalvivik7E = 14,
        /// <summary> 
        /// Teclado Zalvivik 7T 
        /// </summary>              
        [TraducaoTagAttribute(2002861)]
        [Description("Teclado Zalvivik 7TXX")]
        TecladoZalvivik7T = 15
    }
}

/*
 * Four text file layouts, each Description naming the scale models it covers.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumPadraoArquivoTexto
    {
        /// <summary>
        /// Explicit values 0 to 3 keep each layout's number fixed if members are reordered.
        /// </summary>
        [Description("Zalvivik 4 Flex / Zalvivik 5")]
        Zalvivik4FlexZalvivik5 = 0,
        [Description("Zalvivik 4 Autônoma")]
        Zalvivik4Autonoma = 1,
        [Description("Zalvivik II / Zalvivik III")]
        Zalvivik2Zalvivik3 = 2,
        [Description("Balanças 2090 / 2124 / 2180")]
        Balancas2090_2124_2180 = 3
    }
}

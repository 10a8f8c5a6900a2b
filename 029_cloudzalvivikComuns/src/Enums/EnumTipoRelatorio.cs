/*
 * Report types, with one member whose attributes pair translation tag 1242 with a Description
 * text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoRelatorio
    {
        /// <summary> 
        /// Cobrança 
        /// </summary> 
        [TraducaoTagAttribute(1242)]
        [Description("Relatório de cobrançasXX")]
        RelatorioCobranca = 1,
    }
}

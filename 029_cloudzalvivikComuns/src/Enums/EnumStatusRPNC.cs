/*
 * Three states, 0 to 2, each carrying only a TraducaoTag and no Description.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusRPNC
    {
        [TraducaoTag(6371)]
        FinalizadoPeloFornecedor = 0,    
        [TraducaoTag(6372)]
        FinalizadoNoSAP = 1,    
        [TraducaoTag(6373)]
        AbertoPeloLAB = 2          
    }
}

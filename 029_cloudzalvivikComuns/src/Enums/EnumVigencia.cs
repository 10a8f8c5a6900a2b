/*
 * Term lengths with values 1 to 3 in the order Mensal, Anual, Bimestral, so numeric order does not
 * follow period length, and each carries its own translation tag.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumVigencia
    {
        /// <summary> 
        /// Mensal 
        /// </summary> 
                
        [TraducaoTagAttribute(9346)]
        Mensal = 1,
        /// <summary> 
        /// Anual 
        /// </summary> 
        [TraducaoTagAttribute(9347)]
        Anual = 2,        
        /// <summary> 
        /// Bimestral 
        /// </summary> 
        [TraducaoTagAttribute(9493)]
        Bimestral = 3
    }
}

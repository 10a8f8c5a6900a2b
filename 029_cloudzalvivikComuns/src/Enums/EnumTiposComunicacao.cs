using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary> 
    /// Tipos de Comunicación
    /// </summary> 
    public enum EnumTiposComunicacao
    {

        /// <summary> 
        /// Serial
        /// </summary> 

        [TraducaoTituloTag(5643)]
        Serial = 1,

        /// <summary> 
        /// Ethernet
        /// </summary> 

        [TraducaoTituloTag(5644)]
        Ethernet = 2

    }
}

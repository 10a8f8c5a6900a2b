/*
 * Two creation modes for Pci printing, Peca = 1 and Lote = 2, each tagged with a TraducaoTituloTag
 * number, and 0 matches neither.
 */
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTiposCriacaoImpressaoPci
    {
        /// <summary> 
        /// Peça
        /// </summary>
        [TraducaoTituloTag(5668)]
        Peca = 1,

        /// <summary> 
        /// Lote 
        /// </summary> 
        [TraducaoTituloTag(5669)]
        Lote = 2

    }
}

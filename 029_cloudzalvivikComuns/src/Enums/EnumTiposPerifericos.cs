using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// The title tags 5642, 5773 and 5774 are the same ones used by EnumTiposConexaoEthernet, so
    /// these members share their translated titles.
    /// </summary>
    public enum EnumTiposPerifericos
    {
        /// <summary> 
        /// Impressora PCI 
        /// </summary> 
        [TraducaoTituloTag(5642)]
        ImpressoraPci = 1,

        /// <summary> 
        /// Ti420MGDL Caixa
        /// </summary> 
        [TraducaoTituloTag(5773)]
        Ti420MGDLC = 2,

        /// <summary> 
        /// CSE Modbus GDL 
        /// </summary> 
        [TraducaoTituloTag(5774)]
        CseMGDL = 3
    }
}

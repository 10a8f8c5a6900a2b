using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Tipo da OCR
    /// </summary>
    public enum EnumTipoOCR
    {
        /// <summary>
        /// Todos
        /// </summary>
        [Description("Todos")]
        [TraducaoTag(1073)]
        Todos = 0,

        /// <summary>
        /// Rodoviário
        /// </summary>
        [Description("Rodoviário")]
        [TraducaoTag(1054)]
        Rodoviario,
        
        /// <summary>
        /// Ferroviário
        /// </summary>
        [Description("Ferroviário")]
        [TraducaoTag(1055)]
        Ferroviario,

        /// <summary>
        /// Conteiner.
        /// </summary>
        [Description("Conteiner")]
        [TraducaoTag(1076)]
        Conteiner
    }
}

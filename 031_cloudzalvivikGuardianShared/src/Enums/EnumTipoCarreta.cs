using System;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum tipo da Carreta no caso da multi-carreta.
    /// </summary>
    public enum EnumTipoCarreta
    {
        /// <summary>
        /// Nenhum
        /// </summary>
        Nenhum = 0,

        /// <summary>
        /// Placa da carreta principal
        /// </summary>
        Principal = 312784,

        /// <summary>
        /// Placa da carreta secundária.
        /// </summary>
        Secundaria = 312785
    }
}

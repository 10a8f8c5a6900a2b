using System;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum do tipo de divergencia de arquivos em ticket.
    /// </summary>
    public enum EnumTipoDivergencia
    {
        /// <summary>
        /// Nenhum
        /// </summary>
        Nenhum = 0,

        /// <summary>
        /// Erro
        /// </summary>
        Erro = 309597,

        /// <summary>
        /// Warning
        /// </summary>
        Warning = 309598
    }
}

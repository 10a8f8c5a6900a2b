namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Enum utilizado para especificar o destino da carga no impressor.
    /// </summary>
    public enum EnumDestinoCargaImpressor
    {
        /// <summary>
        /// Cartão SD.
        /// </summary>
        SD = 69,

        /// <summary>
        ///  Memória flash.
        /// </summary>
        Flash = 70
    }
}

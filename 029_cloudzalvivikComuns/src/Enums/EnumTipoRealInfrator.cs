namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipo da infração do veículo
    /// </summary>
    public enum EnumTipoRealInfrator
    {
        /// <summary>
        /// Não identificado
        /// </summary>
        NaoIdentificado = 0,

        /// <summary>
        /// Embarcador
        /// </summary>
        Embarcador = 1,

        /// <summary>
        /// Transportador
        /// </summary>
        Transportador = 2
    }
}

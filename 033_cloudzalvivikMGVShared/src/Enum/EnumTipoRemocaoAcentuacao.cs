namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Completa is 0, so an unset field removes all accents; Modo1 keeps the accents that use 2
    /// characters.
    /// </summary>
    public enum EnumTipoRemocaoAcentuacao
    {
        /// <summary>
        /// Remove todas as acentuações possíveis
        /// </summary>
        Completa = 0,

        /// <summary>
        /// Substitui a fonte principal do VFD, removendo as acentuações que usam 3 caracteres. Desta forma os textos que usam 2 caracteres, continuarão exibindo acentuação no VFD.
        /// </summary>
        Modo1 = 1,
    }
}

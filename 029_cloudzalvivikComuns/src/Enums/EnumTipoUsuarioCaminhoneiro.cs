namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Tipos de usuários caminhoneiros
    /// </summary>
    public enum EnumTipoUsuarioCaminhoneiro
    {
        /// <summary>
        /// Caminhoneiro
        /// </summary>
        Caminhoneiro = 1,

        /// <summary>
        /// Noteiro
        /// </summary>
        Noteiro = 2,
    }
}

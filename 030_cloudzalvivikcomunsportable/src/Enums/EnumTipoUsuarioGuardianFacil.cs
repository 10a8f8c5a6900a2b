namespace cloud.zalvivik.comuns.portable.Enums
{
    /// <summary>
    /// Tipo de usuário do cadastro do guardian fácil, indica o grupo em que o usuário irá pertencer.
    /// </summary>
    public enum EnumTipoUsuarioGuardianFacil
    {
        /// <summary>
        /// Perfil de caminhoneiro, 756
        /// </summary>
        Caminhoneiro = 1,
        /// <summary>
        /// Perfil de noteiro, 758
        /// </summary>
        Noteiro = 2
    }
}

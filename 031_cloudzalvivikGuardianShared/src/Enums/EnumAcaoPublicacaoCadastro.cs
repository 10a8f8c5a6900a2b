namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Ação da publicação de um cadastro
    /// </summary> 
    public enum EnumAcaoPublicacaoCadastro
    {        
        /// <summary>
        /// None = 0 is the default value of an unset field.
        /// </summary>
        None = 0,
        Insercao = 1,
        Atualizacao = 2,
        Exclusao = 3,
    }

}

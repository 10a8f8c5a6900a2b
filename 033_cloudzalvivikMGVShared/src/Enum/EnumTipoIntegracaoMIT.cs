namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Estabelece o relacionamento do MGV Cloud com integração ao MIT
    /// onde, o método "SemIntegracao" representa opção marcada "Não" na opção de utilização
    /// ao MIT e os demais, representam a versão do MIT que será utilizada nas configs.
    /// </summary>
    public enum EnumTipoIntegracaoMIT
    {

        //"Sem Integração"
        SemIntegracao = 0,

        //"MGV5"
        MGV5 = 1,

        //"MGV5GLOBAL"
        MGV5GLOBAL = 2,

        //"SMART"
        SMART = 3
    }
}

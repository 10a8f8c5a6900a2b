namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Mensagens da integração do monitor com a nuvem (Device ID e Shared Key).
    /// </summary>
    public static class ConstantesIntegracaoFenleLor
    {
        public const string MSGN_PARAM_CLOUD_NAO_INFORMADO = "Informe o Device ID e a Shared Key da integração.";
        public const string MSGN_CONFIGURACOES_ATUALIZADAS_SUCESSO = "Configurações de integração atualizadas com sucesso.";
        public const string ERRO_INTEG_ALTERAR_CONFIGURACOES = "Não foi possível atualizar as configurações de integração.";
    }
}

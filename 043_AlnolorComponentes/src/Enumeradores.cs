namespace Alnolor.Componentes
{
    /// <summary>
    /// Valores com que a base de dados identifica o aplicativo dono dela (procedure de identificação)
    /// e mensagens das rotinas de senha.
    /// </summary>
    public static class Enumeradores
    {
        public const string PROCEDURE_IDENTIFCA_APLICATIVO_BASE_DE_DADOS = "spIdentificaAplicativo";
        public const string PARAMETRO_APLICATIVO = "@APLICATIVO";

        public const string APLICATIVO_MWS = "MWS";
        public const string APLICATIVO_MGV = "MGV";
        public const string APLICATIVO_MGV6 = "MGV6";
        public const string APLICATIVO_MGV7 = "MGV7";
        public const string APLICATIVO_GUARDIAN = "GUARDIAN";
        public const string APLICATIVO_MITMANAGER = "MITMANAGER";
        public const string APLICATIVO_SPAR = "SPAR";

        public const string ERRO_GERAR_SENHA_CRIPTOGRAFADA = "Erro ao gerar a senha criptografada.";
        public const string ERRO_SENHA_DESCRIPOGRAFADA = "Erro ao descriptografar a senha.";
    }
}

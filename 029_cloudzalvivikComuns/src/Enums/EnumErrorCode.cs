namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Error codes. Every failure is negative and success is zero, so a caller can test code &lt; 0
    /// for failure.
    /// </summary>
    public enum EnumErrorCode
    {
        /// <summary>
        /// Nao ha importacao iniciada
        /// </summary>
        NAO_HA_IMPORTACAO_INICIADA = -1,

        /// <summary>
        /// Nao ha dados para importar
        /// </summary>
        NAO_HA_DADOS_PARA_REALIZAR_IMPORTACAO = -2,

        /// <summary>
        /// ERRO NÃO ESPERADO
        /// </summary>
        ERRO_NAO_ESPERADO = -3,

        /// <summary>
        /// VOCE NAO ESTA AUTORIZADO A FAZER COMUNICAÇAO
        /// </summary>
        VOCE_NAO_ESTA_AUTORIZADO_A_FAZER_COMUNICAÇAO = -4,

        /// <summary>
        /// Loja não existe
        /// </summary>
        LOJA_NAO_EXISTE = -5,

        /// <summary>
        /// Verificar documentação!
        /// </summary>
        DADOS_INFORMADOS_INVALIDOS = -6,

        /// <summary>
        ///Essa loja não possui uma assinatura ativa 
        /// </summary>
        ASSINATURA_NAO_EXISTE = -7,

        /// <summary>
        ///Essa loja não está apta a receber atualizações
        /// </summary>
        LOJA_INATIVA = -8,

        /// <summary>
        ///Email informado ja esta sendo usado.
        /// </summary>
        EMAIL_JA_EXISTENTE = -9,

        /// <summary>
        ///CPF informado ja esta sendo usado.
        /// </summary>
        CPF_JA_EXISTENTE = -10,

        /// <summary>
        ///A soma do usuario e senha não está correta.
        /// </summary>
        USUARIO_OU_SENHA_INVALIDOS = -11,

        /// <summary>
        /// O usuario não foi encontrado
        /// </summary>
        USUARIO_NAO_ENCONTRADO = -12,

        /// <summary>
        /// Senha do usuário incorreta
        /// </summary>
        SENHA_INVALIDA = -13,

        /// <summary>
        /// Dispositivo enviado é inválido
        /// </summary>
        DISPOSITIVO_INVALIDO = -14,

        /// <summary>
        /// CPF, CNPJ, E-MAIL, ... já Cadastrado
        /// </summary>
        DADO_JA_CADASTRADO = -15,

        /// <summary>
        /// LIMITE DE USO ATIGINGIDO
        /// </summary>
        LIMITE_ATINGIDO = -16,

        /// <summary>
        /// Zero is the only value that is not an error.
        /// </summary>
        SEM_ERRO = 0
    }
}

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Tipo de atualizacao para o checker
    /// </summary>
    public enum TipoDeAtualizacaoEnum : int
    {
        /// <summary>
        /// Nao atualizar o modulo
        /// </summary>
        naoAtualizar = 0,
        /// <summary>
        /// Atualizar o modulo efetuando copia apenas do banco de dados
        /// </summary>
        atualizarBanco = 1,
        /// <summary>
        /// Atualizar o modulo efetuando copia do aplicativo
        /// </summary>
        atualizarApp = 2,
        Nenhuma,
        EhNecessarioAtualizar,
        VersaoDoBancoNecessitaAtualizar,
        Backup,
        BloqueaAtualizar,
        Central,
        NovaVersao,
        DadosCentral,
        AtualizaNecessaria,
        AtualizacaoApp,
        NaoTemAtualizacao,
        BANCO_EH_DA_VERSAO_INFERIOR_E_PRECISA_ATUALIZAR_MGV,
        BANCO_EH_DA_VERSAO_INFERIOR_E_PODE_SER_ATUALIZADO_PELO_MGV,
        Normal,
    }
}

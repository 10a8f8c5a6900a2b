namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumSituacaoImportacaoWM
    {
        IMPORTACAO_INICIADA,
        PROCESSO_FINALIZADO_SUCESSO,
        EmAndamento,
        AguardandoInformacoes,
        EM_EXECUCAO,
        FINALIZADO,
        Normal,
        FilaCarga,
        Aguardando,
        Idle,
        Importando
    }
}

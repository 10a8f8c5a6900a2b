namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumStatusImportacao
    {
        Iniciada = 1,
        Finalizada = 2,
        Cancelada = 3,
        PendenteDeProcessamento = 4,
        Processando = 5,
        Nova,
        Aguardando,
        Aberta,
        Fechada,
        Iniciado,
        IMPORTACAO_INICIADA,
        IMPORTACAO_FINALIZADA,
        IMPORTACAO_CANCELADA
    }
}

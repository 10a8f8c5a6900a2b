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
        // The same states under the names of the WCF service (048), its MGV6 copy and the import
        // record (ImportaWsNegocio): an import open for its Importa* calls, finished, cancelled.
        Nova = Iniciada,
        Aguardando = Iniciada,
        Aberta = Iniciada,
        Iniciado = Iniciada,
        IMPORTACAO_INICIADA = Iniciada,
        Fechada = Finalizada,
        IMPORTACAO_FINALIZADA = Finalizada,
        IMPORTACAO_CANCELADA = Cancelada
    }
}

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum InformativaEnum
    {
        InformativaBalancaDesabilitada,
        InformativaBalancaSemLogin,
        BalanalcaNaoDetectada,
        Inicio,
        Encerramento,
        Abertura,
        Fechamento,
        InformativaBalancaProgramaDiferente,
        InformativaBalancaTransmitindoTabelaTrabalho,
        InformativaBalancaComunicando,
        NaoDesligada,
        QueimaEtiqueta,
        QueimaEtiquetaInicioCarga,
        DesligadaComEtiquetas
    }
}

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum FormaCalculoEnum
    {
        CalculaPorUnidade,
        PorUnidade,
        CalculaPorUnidadeAtivo,
        Acumulado,
        CalculaPorUnidadeMemoria,
        CalculaPorUnidadeSlot,
        ResponsavelNumMaxLinhas,
        PorTamanhoArquivo,
        Fixo,
        UTILIZADA_ITEM,
        UTILIZADA_ITEM_EAN13_NILO,
        UTILIZADA_ITEM_INFORMACAO_NUTRICIONAL,
        UTILIZADA_ITEM_MIDIA,
        Capacidade,
        ItemXItem,
        NaoAbsolutoXItem
    }
}

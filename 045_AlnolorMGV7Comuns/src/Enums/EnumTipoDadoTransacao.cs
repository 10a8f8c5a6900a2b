namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumTipoDadoTransacao
    {
        TodasAsTransacoes,
        TodasAsTransacoesNormais,
        TodasAsTransacoesModoQuebra,
        ATODOS,
        SOMENTE_VENDAS,
        SOMENTE_QUEBRA
    }
}

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Label fields named in the field order of the integration configuration (by member name).
    /// </summary>
    public enum CodigoCampoEtiquetaEnum
    {
        NomeProduto,
        DadosProduto,
        NumeroItem,
        Preco,
        Data,
        CodigoProduto,
        Validade
    }
}

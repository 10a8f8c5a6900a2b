namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Produto monitorado; cada membro traz o seu ComponentMonitoramento (GetController).
    /// </summary>
    public enum EnumProdutoMonitorado
    {

    }
}

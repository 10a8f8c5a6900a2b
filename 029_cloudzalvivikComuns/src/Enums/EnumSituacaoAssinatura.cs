namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Situação de uma assinatura (SituacaoInicialAssinatura).
    /// </summary>
    public enum EnumSituacaoAssinatura
    {
        PreparandoAssinatura = 0,
        Ativa = 1
    }
}

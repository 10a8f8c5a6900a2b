namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Contrato de suporte de uma assinatura (MinhasAssinaturasTO.ContratoSuporte).
    /// </summary>
    public class ContratoSuporteTO
    {
    }
}

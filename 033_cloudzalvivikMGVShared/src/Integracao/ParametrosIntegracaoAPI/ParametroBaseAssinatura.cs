namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    /// <summary>
    /// Request body of the calls whose only parameter is the subscription.
    /// </summary>
    public class ParametroBaseAssinatura
    {
        public int AssinaturaId { get; set; }
    }
}

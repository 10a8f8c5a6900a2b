namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Subscription and store a signage device belongs to.
    /// </summary>
    public class AssinaturaLojaCloudTO
    {
        public int Assinatura { get; set; }
        public int Loja { get; set; }
    }
}

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Integration settings of a licensed product: the product, whether integration is on, and
    /// its options as OpcoesIntegracaoTO JSON.
    /// </summary>
    public class ConfiguracaoIntegracaoTO
    {
        public int Produto { get; set; }
        public bool Estado { get; set; }
        public string OpcoesIntegracao { get; set; }
    }
}

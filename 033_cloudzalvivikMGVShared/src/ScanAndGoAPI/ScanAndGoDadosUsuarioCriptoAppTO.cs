/*
 * Carries a single string property, DadosUsuarioCripto, and nothing else.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoDadosUsuarioCriptoAppTO
    {
        public string DadosUsuarioCripto { get; set; }
    }
}

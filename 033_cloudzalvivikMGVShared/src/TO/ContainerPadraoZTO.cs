/*
 * Wraps one string payload with a subscription number, a store number and a MAC address string.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ContainerPadraoZTO
    {
        /// <summary>
        /// Explicit public parameterless constructor that does no work.
        /// </summary>
        public ContainerPadraoZTO() { }

        public int Assinatura { get; set; }
        public int NumeroLoja { get; set; }
        public string MacAddress { get; set; }
        public string DadoZipadoBase64 { get; set; }
    }
}

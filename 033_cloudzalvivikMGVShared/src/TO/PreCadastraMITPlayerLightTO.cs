/*
 * Carries a remaining-license count, a name and a flag as plain settable properties.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PreCadastraMITPlayerLightTO
    {
        public int qtdLicencasRestantes { get; set; }
        public string nomeMit { get; set; }
        public bool cadastrou { get; set; }
    }
}

/*
 * Request configuration for ticket registration, adding nothing to the inherited settings fields.
 */
using cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsCadastraTicket
{
    public class CVOConfiguracaoCadastraTicket : CVOConfiguracao
    {
        public CVOConfiguracaoCadastraTicket() { }
    }
}

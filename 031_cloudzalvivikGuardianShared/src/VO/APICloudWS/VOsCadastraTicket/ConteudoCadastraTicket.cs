/*
 * Request envelope for ticket registration that pairs the configuration with the ticket data. Both
 * start null and are set by the caller or the deserializer.
 */
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsCadastraTicket
{
    public class ConteudoCadastraTicket
    {
        private CVOConfiguracaoCadastraTicket _VoConfiguracao;
        private CVODadosTicket _VoDados;

        public ConteudoCadastraTicket() { }

        [DataMember]
        public CVOConfiguracaoCadastraTicket VoConfiguracao
        {
            get { return _VoConfiguracao; }
            set { _VoConfiguracao = value; }
        }

        [DataMember]
        public CVODadosTicket VoDados
        {
            get { return _VoDados; }
            set { _VoDados = value; }
        }
    }
}

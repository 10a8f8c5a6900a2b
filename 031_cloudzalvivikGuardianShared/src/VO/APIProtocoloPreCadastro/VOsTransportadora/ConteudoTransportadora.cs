/*
 * Bundles a request configuration and an ETransportadora entity into one payload. Both start null
 * because the constructor sets neither.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using cloud.zalvivik.Guardian.Shared.VO.VOsBase;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsTransportadora
{
    public class ConteudoTransportadora
    {
        CVOConfiguracao _voConfiguracao;
        ETransportadora _entidadeTransportadora;

        public ConteudoTransportadora() { }

        [DataMember]
        public CVOConfiguracao VoConfiguracao { get => _voConfiguracao; set => _voConfiguracao = value; }
        [DataMember]
        public ETransportadora EntidadeTransportadora { get => _entidadeTransportadora; set => _entidadeTransportadora = value; }
    }
}

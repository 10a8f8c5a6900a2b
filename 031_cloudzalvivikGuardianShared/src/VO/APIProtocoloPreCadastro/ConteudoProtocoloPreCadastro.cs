/*
 * Request envelope for protocol pre-registration, pairing a configuration object with the
 * pre-registration data. Both references start null after construction, so code reading a
 * deserialized body must check that each part was sent.
 */
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro
{
    public class ConteudoProtocoloPreCadastro
    {
        private CVOConfiguracao _Configuracao;
        private VODadosProtocoloPreCadastro _DadosProtocoloPreCadastro;

        public ConteudoProtocoloPreCadastro() { }

        [DataMember]
        public CVOConfiguracao Configuracao
        {
            get { return _Configuracao; }
            set { _Configuracao = value; }
        }

        [DataMember]
        public VODadosProtocoloPreCadastro DadosProtocoloPreCadastro
        {
            get { return _DadosProtocoloPreCadastro; }
            set { _DadosProtocoloPreCadastro = value; }
        }
    }
}

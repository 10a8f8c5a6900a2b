/*
 * Pairs a CVOConfiguracao with an EEmissor entity, so an issuer payload travels together with the
 * requesting user's settings; both references start null until assigned.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsEmissor
{
    public class ConteudoEmissor
    {
        CVOConfiguracao _voConfiguracao;
        EEmissor _entidadeEmissor;

        [DataMember]
        public CVOConfiguracao VoConfiguracao { get => _voConfiguracao; set => _voConfiguracao = value; }
        [DataMember]
        public EEmissor EntidadeEmissor { get => _entidadeEmissor; set => _entidadeEmissor = value; }
    }
}

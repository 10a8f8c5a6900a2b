/*
 * Defines two content classes, each pairing the shared CVOConfiguracao with one entity: EPessoa
 * for a person and ETransportadora for a carrier, in the same shape as ConteudoEmissor and
 * ConteudoItem.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsPessoa
{
    public class ConteudoPessoa
    {
        CVOConfiguracao _voConfiguracao;
        EPessoa _entidadePessoa;
        [DataMember]
        public CVOConfiguracao VoConfiguracao { get => _voConfiguracao; set => _voConfiguracao = value; }
        [DataMember]
        public EPessoa EntidadePessoa { get => _entidadePessoa; set => _entidadePessoa = value; }
    }

    /// <summary>
    /// Differs from ConteudoPessoa only in its entity type; the configuration part is the same
    /// CVOConfiguracao.
    /// </summary>
    public class ConteudoTransportadora
    {
        CVOConfiguracao _voConfiguracao;
        ETransportadora _entidadeTransportadora;
        [DataMember]
        public CVOConfiguracao VoConfiguracao { get => _voConfiguracao; set => _voConfiguracao = value; }
        [DataMember]
        public ETransportadora EntidadeTransportadora { get => _entidadeTransportadora; set => _entidadeTransportadora = value; }
    }
}

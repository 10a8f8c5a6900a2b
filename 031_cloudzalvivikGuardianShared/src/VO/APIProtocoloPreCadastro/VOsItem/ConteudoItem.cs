/*
 * Pairs a CVOConfiguracao with an EItem entity in the same shape as the other content classes;
 * both references start null until a caller sets them.
 */
using cloud.zalvivik.Guardian.Shared.Entidade;
using cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro.VOsItem
{
    public class ConteudoItem
    {
        CVOConfiguracao _voConfiguracao;
        EItem _entidadeItem;
        public CVOConfiguracao VoConfiguracao { get => _voConfiguracao; set => _voConfiguracao = value; }
        public EItem EntidadeItem { get => _entidadeItem; set => _entidadeItem = value; }
    }
}

/*
 * Pairs an entity, held as a plain object that callers must cast back, with the publication action
 * to apply to it. The action defaults to Atualizacao.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class DadosLiberacaoAutomaticaFilaTO
    {
        private object _dados; // Entidade.
        private EnumAcaoPublicacaoCadastro _acao = EnumAcaoPublicacaoCadastro.Atualizacao;

        public DadosLiberacaoAutomaticaFilaTO () { }

        public object dados { get => _dados; set => _dados = value; }
        public EnumAcaoPublicacaoCadastro acao { get => _acao; set => _acao = value; }
    }
}

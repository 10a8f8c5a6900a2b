/*
 * SDK association states with fixed values 0 to 3. Each member carries a TraducaoTag that
 * LeitorAtributo can read, or map back to the member.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumOpcodeEstadoAssociacaoSDK
    {
        [TraducaoTag(8930)]
        Desassociar = 0,
        [TraducaoTag(8931)]
        AssociacaoConcluida = 1,
        [TraducaoTag(8932)]
        AssociacaoEmAndamento = 2,
        [TraducaoTag(8933)]
        FalhaDeAssociacao = 3
    }
}

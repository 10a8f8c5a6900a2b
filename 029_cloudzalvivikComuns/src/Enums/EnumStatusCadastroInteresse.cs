/*
 * Tracks EnumStatusCadastroInteresse through three states, 0 to 2, each with a TraducaoTag and a
 * Description; Pendente is the default 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusCadastroInteresse
    {
        [TraducaoTag(212345), Description("PendenteXX")]
        Pendente = 0,

        [TraducaoTag(7787), Description("Em AndamentoXX")]
        EmAndamento = 1,

        [TraducaoTag(8975), Description("ConcluidoXX")]
        Concluido = 2
    }
}

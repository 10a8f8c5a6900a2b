/*
 * Item states 0 to 4, each with a Description and a TraducaoTag; Cadastrado is the default 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusItem
    {
        [Description("Cadastrado"), TraducaoTag(685)]
        Cadastrado = 0,

        [Description("Liberado"), TraducaoTag(686)]
        Liberado = 1,

        /// <summary>
        /// EmAtendimento uses TraducaoTag 687, the same number that EnumStatusOrdem uses for its
        /// own EmAtendimento.
        /// </summary>
        [Description("EmAtendimento"), TraducaoTag(687)]
        EmAtendimento = 2,

        [Description("Atendido"), TraducaoTag(688)]
        Atendido = 3,

        [Description("Cancelado"), TraducaoTag(689)]
        Cancelado = 4
    }

}

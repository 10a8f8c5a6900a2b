/*
 * Order states 0 to 4 numbered like EnumStatusItem, with each member carrying a Description and a
 * TraducaoTag, and Cadastrado as the default 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusOrdem
    {
        [Description("Cadastrado"), TraducaoTag(679)]
        Cadastrado = 0,

        [Description("Liberada"), TraducaoTag(680)]
        Liberada = 1,

        [Description("EmAtendimento"), TraducaoTag(687)]
        EmAtendimento = 2,

        [Description("Encerrada"), TraducaoTag(681)]
        Encerrada = 3,

        [Description("Cancelada"), TraducaoTag(682)]
        Cancelada = 4
    }
}

/*
 * Send targets: all scales, a list of departments, or a list of scales. They are numbered 1 to 3
 * with display text and a translation key; the default 0 names no member.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum TipoDeEnvio
    {
        [Description("Todas as balançasXX")]
        [TraducaoTag(TraducaoTags.Programacao_TipoEnvio_TodasAsBalancas)]
        TodasAsBalancas = 1,

        [Description("Lista de departamentosXX")]
        [TraducaoTag(TraducaoTags.Programacao_TipoEnvio_ListaDeDepartamentos)]
        ListaDeDepartamentos = 2,

        [Description("Lista de balançasXX")]
        [TraducaoTag(TraducaoTags.Programacao_TipoEnvio_ListaDeBalancas)]
        ListaDeBalancas = 3,
    }
}

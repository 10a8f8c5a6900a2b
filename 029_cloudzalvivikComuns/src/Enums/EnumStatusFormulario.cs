/*
 * Implicit values: Ativo 0, EmEdicao 1, Suspenso 2; inserting a member shifts the later numbers.
 */
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusFormulario
    {
        [Description("Ativo")]
        Ativo,
        [Description("Em edição")]
        EmEdicao,
        [Description("Suspenso")]
        Suspenso
    }
}

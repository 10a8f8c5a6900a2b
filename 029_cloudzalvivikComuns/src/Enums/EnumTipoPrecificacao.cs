/*
 * Pricing categories: infrastructure is 1, registrations is 2 and features is 3. Each has a
 * TraducaoTag and a Description text.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoPrecificacao
    {
        [TraducaoTag(136)]
        [Description("InfraestruturaXX")]
        Infraestrutura = 1,

        [TraducaoTag(137)]
        [Description("CadastrosXX")]
        Cadastros = 2,

        [TraducaoTag(138)]
        [Description("FuncionalidadesXX")]
        Funcionalidades = 3
    }
}

/*
 * Tare types, Fixa at 0 or Variavel at 1, so default(T) is Fixa.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTara
    {
        [Description("FixaXX"), TraducaoTag(321)]
        Fixa = 0,
        [Description("VariavelXX"), TraducaoTag(322)]
        Variavel = 1
    }
}

/*
 * Service types. Geral is -1 and lies outside the 0 to 2 range of the rest, so the default value
 * is Normal.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoAtendimento
    {
        [Description("Geral")]
        Geral = -1,

        [Description("Normal")]
        Normal = 0,

        [Description("Preferencial")]
        Preferencial = 1,

        [Description("Preferencial Mais")]
        Preferencial_Mais = 2
    }
}

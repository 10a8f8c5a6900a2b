/*
 * Cloud URL targets: Desenvolvimento is 0 and the default; Description holds the display text.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumTipoUrlCloud
    {
        [Description("Desenvolvimento")]
        Desenvolvimento,

        [Description("Homologação")]
        Homolog,

        [Description("Produção")]
        Producao
    }
}

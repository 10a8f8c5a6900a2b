/*
 * Cloud environments (development, homologation and production) with Descriptions only and no
 * translation tags.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoUrlCloud
    {
        [Description("Desenvolvimento")]
        Desenvolvimento = 0,
        [Description("Homologação")]
        Homolog = 1,
        [Description("Produção")]
        Producao = 2
    }
}

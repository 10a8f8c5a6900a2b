/*
 * Git and TFS share translation tag 4943, so only their values and Descriptions tell them apart.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoRepositorio
    {
        [TraducaoTagAttribute(4943)]
        [Description("Git")]
        Git = 0,
        [TraducaoTagAttribute(4943)]
        [Description("TFS")]
        TFS = 1

    }
}

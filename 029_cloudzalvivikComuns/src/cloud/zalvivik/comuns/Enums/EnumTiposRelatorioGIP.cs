/*
 * Lists the two GIP report output formats, PDF = 1 and XLS = 2, each with a translation tag.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTiposRelatorioGIP
    {
        [TraducaoTag(TraducaoCloudTags.PDF)]
        [Description("PDF")]
        PDF = 1,
        [TraducaoTag(TraducaoCloudTags.XLS)]
        [Description("XLS")]
        XLS = 2,
    }
}

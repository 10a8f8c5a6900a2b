/*
 * Face-detection algorithm choices, each with a translation tag and a description; the
 * DefaultValue attribute on the type marks ALT.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(ALT)]
    public enum EnumAlgoritmoDeteccaoFace
    {
        [TraducaoTag(123224)]
        [Description("Alt")]
        ALT,

        [TraducaoTag(123225)]
        [Description("Tree")]
        TREE,

        [TraducaoTag(123226)]
        [Description("Default")]
        DEFAULT,
    }
}

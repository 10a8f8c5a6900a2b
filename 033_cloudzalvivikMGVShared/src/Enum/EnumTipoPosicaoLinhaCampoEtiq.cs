/*
 * Orientation of a line field on a label, horizontal or vertical. Values start at 1, so 0 is
 * unnamed.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoPosicaoLinhaCampoEtiq
    {
        [Description("Horizontal"), TraducaoTag(5585)]
        Horizontal = 1,
        
        [Description("Vertical"), TraducaoTag(5586)]
        Vertical = 2
    }
}

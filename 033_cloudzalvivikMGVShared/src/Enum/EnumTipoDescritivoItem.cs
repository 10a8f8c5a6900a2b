/*
 * Chooses whether an item description takes one line or two; the Descriptions give the character
 * limits, 25 and 50.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(UmaLinha)]
    public enum EnumTipoDescritivoItem
    {
        [Description("1 linha (25 caracteres)XX")]
        [TraducaoTag(122)]
        UmaLinha = 1,
        [Description("2 linhas (50 caracteres)XX")]
        [TraducaoTag(123)]
        DuasLinhas = 2
    }
}

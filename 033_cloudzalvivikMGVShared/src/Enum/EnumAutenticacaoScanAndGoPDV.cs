/*
 * Scan-and-go authentication kinds with explicit codes 0 to 3; the attribute before the blank line
 * still applies to Telefone.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumAutenticacaoScanAndGoPDV
    {
        [TraducaoTag(124385)]
        Outro = 0,
        [TraducaoTag(124386)]
        Email = 1,
        [TraducaoTag(124387)]
        CPF = 2,
        [TraducaoTag(124388)]

        Telefone = 3
    }
}

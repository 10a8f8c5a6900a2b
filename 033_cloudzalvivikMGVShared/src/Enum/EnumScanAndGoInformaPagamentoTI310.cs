/*
 * Three states numbered 0 to 2; SemAcao (0) is default(T).
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoInformaPagamentoTI310
    {
        SemAcao = 0,
        PagamentoAprovado = 1,
        PagamentoReprovado = 2
    }
}

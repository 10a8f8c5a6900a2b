/*
 * Validation problems, with None (0) meaning no problem and serving as default(T).
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoProblemaValidacao
    {
        None = 0,
        PesoForaDaFaixa = 1,
        PesoMuitoAntigo = 2
    }
}

/*
 * Four commands numbered 0 to 3; Resetar is 0 and so default(T).
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoComandoTI310
    {
        Resetar = 0,
        SolicitarPeso = 1,
        SolicitarTara = 2,
        SolicitarZerar = 3
    }
}

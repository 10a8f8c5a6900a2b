/*
 * Four states numbered 0 to 3, with SemAcao (0) as default(T).
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoInformaCompraTI310
    {
        SemAcao = 0,
        EmCompraComPesoValido = 1,
        EmCompraComPesoInvalido = 2,
        CompraCancelada = 3
    }
}

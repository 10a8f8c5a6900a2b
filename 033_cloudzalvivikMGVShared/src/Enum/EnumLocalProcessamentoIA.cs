/*
 * Chooses where AI processing runs: on the scale (Balanca, value 0 and the default) or on
 * ServidorMGV.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumLocalProcessamentoIA
{
    [TraducaoTag(123460)]
    [Description("BalançaXX")]
    Balanca = 0,

    [TraducaoTag(123461)]
    [Description("Servidor MGVXX")]
    ServidorMGV = 1
}

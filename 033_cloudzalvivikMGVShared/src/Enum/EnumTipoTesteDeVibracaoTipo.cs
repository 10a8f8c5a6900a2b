/*
 * Vibration test types. Selecione at 0 shares TraducaoTag 5028 with the same member of
 * EnumTipoTesteDeVibracaoTipoTeste.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTesteDeVibracaoTipo
    {
        [TraducaoTag(5028)]
        Selecione = 0,
        [TraducaoTag(5029)]
        ti420 = 1,
        [TraducaoTag(5030)]
        tc420 = 2
    }
}

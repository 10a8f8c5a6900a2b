/*
 * Vibration test kinds, CelulaSolta or Conjunto, with Selecione at 0 as the placeholder choice.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTesteDeVibracaoTipoTeste
    {
        [TraducaoTag(5028)]
        Selecione = 0,
        [TraducaoTag(5031)]
        CelulaSolta = 1,
        [TraducaoTag(5032)]
        Conjunto = 2
    }
}

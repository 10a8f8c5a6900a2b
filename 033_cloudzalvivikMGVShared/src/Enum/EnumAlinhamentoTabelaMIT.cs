/*
 * Alignment codes with explicit values starting at 1, so zero matches no member.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumAlinhamentoTabelaMIT
    {
        Centralizado = 1,
        Esquerda = 2,
        Direita = 3
    }
}

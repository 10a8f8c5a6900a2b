/*
 * Application modes that TipoAppAtributte assigns to enum members to mark where each applies.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoApp
    {
        ModoCentral = 0,

        ModoCentralLoja = 1,

        ModoLoja = 2,
    }
}

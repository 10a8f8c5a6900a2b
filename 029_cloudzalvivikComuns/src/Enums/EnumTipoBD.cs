/*
 * Database kinds 1 to 10 with mixed name casing; no member is 0, which is the default value.
 */
using cloud.zalvivik.comuns.portable;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoBD
    {
        globalGenerico = 1,
        globalPremium = 2,
        loja = 3,
        guardian = 4,
        mws = 5,
        industria = 6,
        Spar = 7,
        GIP = 8,
        WMS = 9,
        SPF = 10
    }
}

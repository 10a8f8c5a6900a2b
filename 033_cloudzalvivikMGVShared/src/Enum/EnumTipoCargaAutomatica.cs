/*
 * Lists how automatic loading runs (0, 1 or 2), and the DefaultValue attribute points to
 * NaoUtilizaCargaAutomatica, which is also the zero value and so matches
 * default(EnumTipoCargaAutomatica).
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumTipoCargaAutomatica.NaoUtilizaCargaAutomatica)]
    public enum EnumTipoCargaAutomatica
    {
        NaoUtilizaCargaAutomatica = 0,
        Completa = 1,
        Alterados = 2
    }
}

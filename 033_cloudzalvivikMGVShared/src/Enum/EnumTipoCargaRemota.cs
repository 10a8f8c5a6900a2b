/*
 * Lists remote load modes 0 to 2. DefaultValue marks Alterados (1), so it differs from
 * default(EnumTipoCargaRemota), which is Completo (0).
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{       
    [DefaultValue(EnumTipoCargaRemota.Alterados)]
    public enum EnumTipoCargaRemota
    {
        Completo = 0,
        Alterados = 1,
        NaoEnviar = 2
    }
}

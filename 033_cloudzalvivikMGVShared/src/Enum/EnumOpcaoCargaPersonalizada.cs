/*
 * Three send options with explicit values 0 to 2.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// DefaultValue is metadata only; default(T) is still NaoEnviar (0), not Completa (1).
    /// </summary>
    [DefaultValue(EnumOpcaoCargaPersonalizada.Completa)]
    public enum EnumOpcaoCargaPersonalizada
    {
        NaoEnviar = 0,
        Completa = 1,
        Alterados = 2
    }
}

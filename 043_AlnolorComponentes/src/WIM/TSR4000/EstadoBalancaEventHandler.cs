/*
 * Callback that reports a new scale state as an EnumTSR4000Estados value.
 */
using Alnolor.Componentes.WIM.TSR4000.Enum;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void EstadoBalancaEventHandler(EnumTSR4000Estados estadoBalanca);
}

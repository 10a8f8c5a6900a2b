/*
 * Callback that passes a collection of desired scale states, so several can be given at once.
 */
using System.Collections.Generic;
using Alnolor.Componentes.WIM.TSR4000.Enum;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void EstadosDesejadosBalancaEventHandler(ICollection<EnumTSR4000Estados> estadoDesejadosBalanca);
}

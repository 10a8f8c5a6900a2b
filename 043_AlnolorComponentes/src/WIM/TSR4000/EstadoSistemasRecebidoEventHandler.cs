/*
 * Callback that delivers received system state data as TSR4000EstadoSistemasEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void EstadoSistemasRecebidoEventHandler(TSR4000EstadoSistemasEventArgs estadoSistemas);
}

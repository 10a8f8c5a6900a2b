/*
 * Callback that delivers the system state summary as TSR4000ResumoEstadoSistemasEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void ResumoEstadosSistemaRecebidoEventHandler(TSR4000ResumoEstadoSistemasEventArgs resumoEstado);
}

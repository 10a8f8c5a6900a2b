/*
 * Callback that passes a log message together with its EnumTSR4000TipoLog level.
 */
using Alnolor.Componentes.WIM.TSR4000.Enum;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void LogRecebidoEventHandler(EnumTSR4000TipoLog nivelLog,string mensagem);
}

/*
 * Callback that delivers train weight data as a TSR4000PesoTremEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void TremRecebidoEventHandler(TSR4000PesoTremEventArgs pesoTrem);
}

/*
 * Callback that delivers the data of one wheel as a TSR4000RodaEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void RodaRecebidaEventHandler(TSR4000RodaEventArgs roda);
}

/*
 * Callback that delivers start-of-train data in a TSR4000InicioTremEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void InicioTremRecebidoEventHandler(TSR4000InicioTremEventArgs inicioTrem);
}

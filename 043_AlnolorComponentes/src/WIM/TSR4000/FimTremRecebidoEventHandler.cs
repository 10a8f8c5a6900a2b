/*
 * Callback that delivers end-of-train data in a TSR4000FimTremEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void FimTremRecebidoEventHandler(TSR4000FimTremEventArgs fimTrem);
}

/*
 * Delegates for the start and end of a function call, each taking a sender and an argument of the
 * named type.
 */
namespace Alnolor.MGV7.Comuns.Events
{
    public delegate void IzixFunctionCallEventHandler(object sender, IzixFunctionCallStartEventHandler e);

    public delegate void IzixFunctionCallEndEventHandler(object sender, IzixFunctionCallEndEvent e);
}

/*
 * Declares a delegate type that receives a sender and a DebugMessage argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void DebugHandler(object sender, DebugMessage e);
}

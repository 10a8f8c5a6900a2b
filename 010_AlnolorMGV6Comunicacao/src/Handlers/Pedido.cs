/*
 * Declares a delegate type that receives a sender and a PedidoMessage argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void PedidoHandler(object sender, PedidoMessage e);
}

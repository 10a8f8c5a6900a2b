/*
 * Declares a delegate type that receives a sender and an EstadoBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void EstadoBalancaHandler(object sender, EstadoBalanca e);
}

/*
 * Declares a delegate type that receives a sender and a SobrecargaBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void SobrecargaBalancaHandler(object sender, SobrecargaBalanca e);
}

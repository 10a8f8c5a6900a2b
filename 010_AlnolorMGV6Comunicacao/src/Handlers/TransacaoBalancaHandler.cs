/*
 * Declares a delegate type that receives a sender and a TransacaoBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void TransacaoBalancaHandler(object sender, TransacaoBalanca e);
}

/*
 * Declares a delegate type that receives a sender and an ItemAcumuladoBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void ItemAcumuladoBalancaHandler(object sender, ItemAcumuladoBalanca e);
}

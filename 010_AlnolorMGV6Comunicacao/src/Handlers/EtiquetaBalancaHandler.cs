/*
 * Declares a delegate type that receives a sender and an EtiquetaBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void EtiquetaBalancaHandler(object sender, EtiquetaBalanca e);
}

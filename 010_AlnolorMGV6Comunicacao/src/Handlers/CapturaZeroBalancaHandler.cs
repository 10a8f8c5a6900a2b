/*
 * Declares a delegate type that receives a sender and a CapturaZeroBalanca argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void CapturaZeroBalancaHandler(object sender, CapturaZeroBalanca e);
}

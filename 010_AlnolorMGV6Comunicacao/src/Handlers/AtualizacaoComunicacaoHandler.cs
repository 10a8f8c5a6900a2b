/*
 * Declares a delegate type that receives a sender and an AtualizacaoComunicacao argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void AtualizacaoComunicacaoHandler(object sender, AtualizacaoComunicacao e);
}

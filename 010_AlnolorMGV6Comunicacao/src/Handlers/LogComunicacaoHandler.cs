/*
 * Declares a delegate type that receives a sender and a LogComunicacao argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void LogComunicacaoHandler(object sender, LogComunicacao e);
}

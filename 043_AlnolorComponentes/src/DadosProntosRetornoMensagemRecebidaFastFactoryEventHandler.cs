/*
 * Delegate type for handlers taking a sender and a RetornoMensagemRecebidaFastFactoryEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosRetornoMensagemRecebidaFastFactoryEventHandler(object sender, RetornoMensagemRecebidaFastFactoryEventArgs e);

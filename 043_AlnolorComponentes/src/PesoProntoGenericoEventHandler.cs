/*
 * Delegate type for handlers taking a sender and a DadosDePesagemGenerico.
 */
namespace Alnolor.Componentes;

public delegate void PesoProntoGenericoEventHandler(object sender, DadosDePesagemGenerico e);

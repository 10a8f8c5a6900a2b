/*
 * Delegate type for handlers taking a sender and a PesoProntoArgs.
 */
namespace Alnolor.Componentes;

public delegate void PesoProntoBalancasEventHandler(object sender, PesoProntoArgs e);

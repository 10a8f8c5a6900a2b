/*
 * Delegate type for handlers taking a sender and a PesoProntoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void PesoProntoEventHandler(object sender, PesoProntoEventArgs e);

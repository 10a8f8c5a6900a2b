/*
 * Delegate type for handlers taking a sender and a LeitorEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void LeitorEventHandler(object sender, LeitorEventArgs e);

/*
 * Delegate type for handlers taking a sender and a DadosProgressoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void ProgressoEventHandler(object sender, DadosProgressoEventArgs e);

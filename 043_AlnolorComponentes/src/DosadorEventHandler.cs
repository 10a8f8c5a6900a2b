/*
 * Delegate type for handlers taking a sender and a DosadorEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DosadorEventHandler(object sender, DosadorEventArgs e);

/*
 * Delegate type for handlers taking a sender and an AntenaRFEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void AntenaRFEventHandler(object sender, AntenaRFEventArgs e);

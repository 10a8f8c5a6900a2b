/*
 * Delegate type for handlers taking a sender and an InventarioEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void ChegadaInventarioEventHandler(object sender, InventarioEventArgs e);

/*
 * Delegate type for handlers taking a sender and a MacAddressVersaoEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void ChegadaVersaoMacAddressEventHandler(object sender, MacAddressVersaoEventArgs e);

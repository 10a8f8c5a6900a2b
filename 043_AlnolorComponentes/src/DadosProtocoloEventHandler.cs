/*
 * Delegate type for handlers taking a sender and a DadosProtocoloEventArgs.
 */
namespace Alnolor.Componentes;

public delegate void DadosProtocoloEventHandler(object sender, DadosProtocoloEventArgs e);

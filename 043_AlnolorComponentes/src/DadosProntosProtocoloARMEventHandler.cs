/*
 * Delegate type for handlers taking a sender and a DadosProtocoloARM.
 */
namespace Alnolor.Componentes;

public delegate void DadosProntosProtocoloARMEventHandler(object sender, DadosProtocoloARM e);

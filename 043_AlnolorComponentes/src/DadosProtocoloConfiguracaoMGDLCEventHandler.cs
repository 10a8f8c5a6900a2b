/*
 * Delegate type for handlers taking a sender and a DadosProntosConfiguracaoMGDLCEventArgs.
 */
using Alnolor.Componentes.MGDLC.Protocolos;

namespace Alnolor.Componentes;

public delegate void DadosProtocoloConfiguracaoMGDLCEventHandler(object sender, DadosProntosConfiguracaoMGDLCEventArgs e);

/*
 * Delegate type for handlers taking a sender and a DadosProntosMGDLCEventArgs.
 */
using Alnolor.Componentes.MGDLC.Protocolos;

namespace Alnolor.Componentes;

public delegate void DadosProtocoloMGDLCEventHandler(object sender, DadosProntosMGDLCEventArgs e);

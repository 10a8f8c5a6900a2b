using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Protocolos
{
    /// <summary>
    /// PTOL link of the Prix 5 Plus: FabricaBalanca hands it the scale's crypto key (Chave).
    /// </summary>
    public class ProtocoloPrix5Plus : MensagemPTOL
    {
    }
}

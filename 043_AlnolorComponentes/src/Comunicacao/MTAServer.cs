/*
 * Creates an MTA whose role is fixed to EnumAtuacaoMTA.servidor.
 */
namespace Alnolor.Componentes.Comunicacao
{
    public class MTAServer : MTA
    {
        public MTAServer() : base(EnumAtuacaoMTA.servidor)
        {
        }
    }
}

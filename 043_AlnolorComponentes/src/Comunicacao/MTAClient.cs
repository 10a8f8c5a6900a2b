/*
 * Creates an MTA whose role is fixed to EnumAtuacaoMTA.cliente.
 */
namespace Alnolor.Componentes.Comunicacao
{
    public class MTAClient : MTA
    {
        public MTAClient() : base(EnumAtuacaoMTA.cliente)
        {
        }
    }
}

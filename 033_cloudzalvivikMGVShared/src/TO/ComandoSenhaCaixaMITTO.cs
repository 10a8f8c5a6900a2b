/*
 * A plain holder for a command record with Id, LojaId, IdMIT, a Sessao string and NumeroCaixa. The
 * constructor sets nothing, so the ints start at 0 and Sessao starts null.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ComandoSenhaCaixaMITTO
    {
        private int _Id;

        private int _LojaId;

        private int _IdMIT;

        private string _Sessao;

        private int _NumeroCaixa;

        public ComandoSenhaCaixaMITTO()
        {
        }
        public int Id { get => _Id; set => _Id = value; }
        public int LojaId { get => _LojaId; set => _LojaId = value; }
        public int IdMIT { get => _IdMIT; set => _IdMIT = value; }
        public string Sessao { get => _Sessao; set => _Sessao = value; }
        public int NumeroCaixa { get => _NumeroCaixa; set => _NumeroCaixa = value; }
    }
}

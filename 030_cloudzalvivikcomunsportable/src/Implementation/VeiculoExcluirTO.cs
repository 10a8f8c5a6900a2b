/*
 * Holds VeiculoSequencial as an int, narrower than the long vehicle id in HistoricoOperacaoTO and
 * TicketConsultaTO.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class VeiculoExcluirTO
    {
        private int veiculoSequencial;

        public VeiculoExcluirTO() { }
        public int VeiculoSequencial
        {
            get { return veiculoSequencial; }
            set { veiculoSequencial = value; }
        }
    }
}

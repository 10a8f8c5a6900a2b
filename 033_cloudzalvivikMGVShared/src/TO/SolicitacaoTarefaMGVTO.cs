/*
 * Plain holder pairing two integer sequence numbers with an IdentificadorTO; it has no logic and
 * no validation.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class SolicitacaoTarefaMGVTO
    {
        public SolicitacaoTarefaMGVTO()
        {
        }

        public int SequencialTransacao { get; set; }

        public int IdSeguencialOrdemProducao { get; set; }

        public IdentificadorTO IdentificadorTO { get; set; }
    }
}

/*
 * Holds one DadosIdentificacaoVeiculoTO, and since the field is never initialized, the property
 * reads null until assigned.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class PontoControleTO
    {
        private DadosIdentificacaoVeiculoTO dadosIdentificacaoVeiculo;

        public PontoControleTO()
        {
        }

        public DadosIdentificacaoVeiculoTO DadosIdentificacaoVeiculo { get => dadosIdentificacaoVeiculo; set => dadosIdentificacaoVeiculo = value; }
    }
}

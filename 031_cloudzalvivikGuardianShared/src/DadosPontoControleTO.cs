/*
 * Adds a DadosIdentificacaoVeiculoTO to BaseTO, created on construction so it starts non-null.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class DadosPontoControleTO : BaseTO
    {
        public DadosIdentificacaoVeiculoTO DadosIdentificacaoVeiculo { get; set; } = new DadosIdentificacaoVeiculoTO();
    }
}

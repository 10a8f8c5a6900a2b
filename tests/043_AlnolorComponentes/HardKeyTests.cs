using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>Sem a chave USB, a licença local é recusada.</summary>
    public class HardKeyTests
    {
        [Fact]
        public void SemChaveSistemaNaoEhValidadoNemLiberado()
        {
            using (LocalHardKey chave = new LocalHardKey())
            {
                Assert.Equal(0, chave.ValidaSistema(2009, "MITG", "16"));
                Assert.Equal(0, chave.NumeroLicensasAtual);
                Assert.Equal(0, chave.LiberaSistema(2009));
            }
        }
    }
}

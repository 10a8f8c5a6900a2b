using cloud.zalvivik.Guardian.Shared.Static;
using Xunit;

namespace Tests
{
    public class CriptografiaGuardianTests
    {
        [Fact]
        public void CriptografaEDescriptografaVoltaAoTexto()
        {
            string cifrado = CriptografiaGuardian.Criptografa("placa ABC1D23");

            Assert.NotEqual(string.Empty, cifrado);
            Assert.Matches("^[0-9a-f]+$", cifrado);
            Assert.DoesNotContain("ABC1D23", cifrado);
            Assert.Equal("placa ABC1D23", CriptografiaGuardian.Descriptografa(cifrado));
        }

        [Fact]
        public void DescriptografaDeixaVazioComoEsta()
        {
            Assert.Equal(string.Empty, CriptografiaGuardian.Descriptografa(string.Empty));
            Assert.Null(CriptografiaGuardian.Descriptografa(null));
        }
    }
}

using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    public class ValidadorTests
    {
        [Theory]
        [InlineData("192.168.0.10", true)]
        [InlineData("256.1.1.1", false)]
        [InlineData("10.0.0", false)]
        public void ValidaEnderecoIP(string ip, bool esperado)
        {
            Assert.Equal(esperado, Validador.ValidaEnderecoIP(ip));
        }

        [Fact]
        public void ValidaTextoDaBalanca()
        {
            Assert.True(Validador.SemAcentuacao("PAO FRANCES"));
            Assert.False(Validador.SemAcentuacao("Pão"));
            Assert.True(Validador.TamanhoMaximoPermitido("ABC\r\nDE", 2, 3));
            Assert.False(Validador.TamanhoMaximoPermitido("ABC\r\nDE\r\nF", 2, 3));
            Assert.False(Validador.TamanhoMaximoPermitido("ABCD", 0, 3));
        }

        [Fact]
        public void VerificaFracaoIrredutivel()
        {
            Assert.True(Validador.VerificaSeFracaoIrredutivel(3, 4));
            Assert.False(Validador.VerificaSeFracaoIrredutivel(2, 4));
            Assert.False(Validador.VerificaSeFracaoIrredutivel(5, 5));
            // A negative numerator (an import field out of range) is answered, not looped on forever.
            var negativo = System.Threading.Tasks.Task.Run(() => Validador.VerificaSeFracaoIrredutivel(-3, 4));
            Assert.True(negativo.Wait(5000) && negativo.Result);
        }
    }
}

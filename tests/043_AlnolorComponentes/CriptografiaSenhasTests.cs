using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>Senhas gravadas no banco: a senha criptografada volta à original.</summary>
    public class CriptografiaSenhasTests
    {
        [Theory]
        [InlineData(CriptografiaSenhas.Aplicativos.MGV7)]
        [InlineData(CriptografiaSenhas.Aplicativos.Guardian)]
        public void SenhaCriptografadaVoltaAOriginal(CriptografiaSenhas.Aplicativos aplicativo)
        {
            CriptografiaSenhas senhas = new CriptografiaSenhas();
            string gravada = senhas.senhaCriptoDeAcordoComBanco("Balanca#2024", aplicativo);

            Assert.NotEqual("Balanca#2024", gravada);
            Assert.Matches("^[0-9]+$", gravada);
            Assert.Equal("Balanca#2024", senhas.senhaPuraDeAcordoComBanco(gravada, aplicativo));
        }
    }
}

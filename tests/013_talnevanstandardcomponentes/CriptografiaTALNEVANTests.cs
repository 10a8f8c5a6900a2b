using talnevan.standard.componentes.Security;
using talnevan.standard.componentes.Utils;
using Xunit;

namespace Tests
{
    public class CriptografiaTALNEVANTests
    {
        [Theory]
        [InlineData("SENHA123")]
        [InlineData("Servidor\\SQL;2024")]
        public void DadoEmHexadecimalVoltaAoOriginal(string dado)
        {
            var cripto = new CriptografiaTALNEVAN();

            string hexa = cripto.CriptografaDado(dado);

            Assert.Equal(((dado.Length + 7) / 8) * 16, hexa.Length);
            Assert.Matches("^[0-9A-F]+$", hexa);
            Assert.DoesNotContain("53454E4841", hexa);
            Assert.Equal(dado, cripto.DescriptografaDado(hexa));
        }

        [Fact]
        public void BufferComChaveVoltaAoOriginal()
        {
            var cripto = new CriptografiaTALNEVAN { Chave = "AB12" };
            cripto.ConfiguraStringParaDadoOperacao("usuario=mgv");
            Assert.True(cripto.Criptografa());
            Assert.Equal(8 + 16, cripto.ResultadoOperacao.Length);

            var volta = new CriptografiaTALNEVAN { Chave = "AB12", DadoOperacao = cripto.ResultadoOperacao };
            Assert.True(volta.Descriptografa());
            Assert.Equal("usuario=mgv", volta.ResultadoOperacaoString);
        }

        [Fact]
        public void BufferComOutraChaveNaoDescriptografa()
        {
            var cripto = new CriptografiaTALNEVAN { Chave = "AB12" };
            cripto.ConfiguraStringParaDadoOperacao("usuario=mgv");
            Assert.True(cripto.Criptografa());

            var volta = new CriptografiaTALNEVAN { Chave = "XY98", DadoOperacao = cripto.ResultadoOperacao };
            Assert.False(volta.Descriptografa());
        }

        [Fact]
        public void StringDeConexaoComLoginDesmascaraASenha()
        {
            var cripto = new CriptografiaTALNEVAN();
            string ini = "NomeServidor=SRV\\SQL\r\nNomeBaseDados=MGV7\r\nModoAutenticacao=1\r\nLogin=sa\r\nSenha=065066067";

            Assert.Equal("Data Source= SRV\\SQL;Initial Catalog =MGV7; user id = sa;password=ABC; Persist Security Info=True", cripto.MontaStringConexao(ini));
        }

        [Fact]
        public void StringDeConexaoIntegradaNaoLeLogin()
        {
            var cripto = new CriptografiaTALNEVAN();
            string ini = "NomeServidor=SRV\r\nNomeBaseDados=MGV7\r\nModoAutenticacao=0\r\nLogin=sa\r\nSenha=065";

            Assert.Equal("Data Source= SRV;Initial Catalog =MGV7", cripto.MontaStringConexao(ini));
            Assert.Equal(string.Empty, cripto.MontaStringConexao("sem separadores"));
        }

        [Fact]
        public void SenhaMascaradaInvalidaViraZeros()
        {
            Assert.Equal(new byte[] { 0, 0 }, new CriptografiaTALNEVAN().SenhaDesmascarada("06X066"));
        }

        [Fact]
        public void MetodosConvertemBytesEmTextoEVolta()
        {
            byte[] bytes = MetodosTALNEVAN.ConvertStringToByteList("Ação");

            Assert.Equal(new byte[] { 0x41, 0xE7, 0xE3, 0x6F }, bytes);
            Assert.Equal("Ação", MetodosTALNEVAN.ConvertByteListToString(bytes));
            Assert.Empty(MetodosTALNEVAN.ConvertStringToByteList(null));
            Assert.Equal(string.Empty, MetodosTALNEVAN.ConvertByteListToString(null));
        }
    }
}

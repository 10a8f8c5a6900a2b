using System;
using Alnolor.MIT.Comuns;
using Xunit;

namespace Tests
{
    public class DepartamentoTests : IDisposable
    {
        private readonly BancosMIT bancos = new BancosMIT();
        private readonly string conexaoLoja;

        public DepartamentoTests()
        {
            conexaoLoja = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA1");
        }

        [Fact]
        public void NovoDepartamentoSalvoDepoisDeUmCodigoInvalidoEInserido()
        {
            using (Departamento departamento = new Departamento())
            {
                departamento.StringConexao = conexaoLoja;
                departamento.Novo();
                departamento.Entidade.Nome = "Frios";
                departamento.Codigo = "x";
                Assert.False(departamento.Salva());

                departamento.Codigo = "7";
                Assert.True(departamento.Salva());
            }

            Assert.Equal("Frios", BancosMIT.Escalar(conexaoLoja, "SELECT DPT_NOME FROM tbDepartamento WHERE DPT_CODIGO = '07'"));
        }

        public void Dispose()
        {
            bancos.Dispose();
        }
    }
}

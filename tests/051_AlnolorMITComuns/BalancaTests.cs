using System;
using Alnolor.MIT.Comuns;
using Xunit;

namespace Tests
{
    public class BalancaTests : IDisposable
    {
        private readonly BancosMIT bancos = new BancosMIT();
        private readonly string conexaoLoja;

        public BalancaTests()
        {
            conexaoLoja = bancos.CriaBanco("MIT7.SQL", "MIT7_LOJA1");
            // The scale and its player links, which the store script does not create.
            BancosMIT.Escalar(conexaoLoja, "CREATE TABLE tbBalanca (BAL_CODIGO INT NOT NULL PRIMARY KEY, DPT_SEQUENCIAL INT NULL, LOJA_COD INT NULL, " +
                "BAL_DATA DATETIME NULL, BAL_DESCRICAO VARCHAR(40) NULL, BAL_IP VARCHAR(50) NULL, BAL_STATUS INT NULL); " +
                "CREATE TABLE tbMitBalancas (MIT_SEQUENCIAL INT NOT NULL, BAL_CODIGO INT NOT NULL); " +
                "CREATE TABLE tbMitLightBalancas (MPL_SEQUENCIAL INT NOT NULL, BAL_CODIGO INT NOT NULL); " +
                "CREATE TABLE tbMitCastProBalancas (MCP_SEQUENCIAL INT NOT NULL, BAL_CODIGO INT NOT NULL)");
        }

        [Fact]
        public void ExcluiBalancaApagaSeuVinculoComOPlayerLight()
        {
            BancosMIT.Escalar(conexaoLoja, "INSERT INTO tbBalanca (BAL_CODIGO, DPT_SEQUENCIAL, LOJA_COD, BAL_DATA, BAL_DESCRICAO, BAL_IP, BAL_STATUS) " +
                "VALUES (5, 1, 1, GETDATE(), 'Frios', '10.0.0.5', 1); INSERT INTO tbMitLightBalancas (MPL_SEQUENCIAL, BAL_CODIGO) VALUES (2, 5)");

            using (Balanca balanca = new Balanca())
            {
                balanca.StringConexao = conexaoLoja;
                Assert.True(balanca.Localiza(5));
                Assert.True(balanca.Exclui(), balanca.UltimaExcecao?.Message);
            }

            Assert.Equal(0, Convert.ToInt32(BancosMIT.Escalar(conexaoLoja, "SELECT COUNT(*) FROM tbBalanca")));
            Assert.Equal(0, Convert.ToInt32(BancosMIT.Escalar(conexaoLoja, "SELECT COUNT(*) FROM tbMitLightBalancas")));
        }

        [Fact]
        public void NovoDepoisDeUmaBalancaSemDataLimpaOsCampos()
        {
            BancosMIT.Escalar(conexaoLoja, "INSERT INTO tbBalanca (BAL_CODIGO, DPT_SEQUENCIAL, LOJA_COD, BAL_DESCRICAO, BAL_IP, BAL_STATUS) VALUES (5, 1, 1, 'Frios', '10.0.0.5', 1)");

            using (Balanca balanca = new Balanca())
            {
                balanca.StringConexao = conexaoLoja;
                balanca.Localiza(5);
                balanca.Novo();
                Assert.Equal(string.Empty, balanca.Entidade.Descricao);
            }
        }

        public void Dispose()
        {
            bancos.Dispose();
        }
    }
}

using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The store's application settings (tbConfiguracao and its option tables) saved by 047 on the store database made by the creation script.</summary>
    [Collection("047")]
    public class ConfiguracaoAplicacaoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;
        // the program's SQL logins keep the password in the open connection's string (043 Constantes.ConexionStringADO)
        private readonly string loja;

        public ConfiguracaoAplicacaoTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            loja = bancos.Loja + ";Persist Security Info=True";
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            Alnolor.Componentes.Logger.Logger.StringConexao = loja;
            // what the wizard writes before: EAN-13 code length, the MIT and log folders; and the store in the central's list
            string pasta = System.IO.Path.GetTempPath();
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                var comando = new SqlCommand("UPDATE tbConfiguracao SET CFG_NOME_CLIENTE = 'Mercado Central', CFG_DIGITOS_CODIGO_EAN_13 = 4, CFG_PASTA_COMUNICACAO_MIT_MANAGER = @pasta, CFG_PASTA_LOGTOLEDO = @log, CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE = 0", conexao);
                comando.Parameters.AddWithValue("@pasta", pasta);
                comando.Parameters.AddWithValue("@log", System.IO.Path.Combine(pasta, "LGMGV7.LOG"));
                comando.ExecuteNonQuery();
            }
            CadastraLojaNaCentral(bancos, loja);
        }

        /// <summary>The store in the central's list, where the settings' save reads it.</summary>
        internal static void CadastraLojaNaCentral(SchemaTests.Bancos bancos, string loja)
        {
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                var comando = new SqlCommand("IF NOT EXISTS (SELECT 1 FROM tbLojas WHERE LOJ_CODIGO = 1) INSERT INTO tbLojas (LOJ_CODIGO, LOJ_NOME, LOJ_CONEXAO, LOJ_ATIVO) VALUES (1, 'Loja 1', @conexao, 1)", conexao);
                comando.Parameters.AddWithValue("@conexao", CriptografiaMGV6.Criptografa(loja));
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A new client name, saved with batch supplier registration switched on as the settings screen
        /// does (which redoes the scales' extra-information associations), is found again on the store.
        /// </summary>
        [Fact]
        public void ConfiguracaoAplicacao_SalvaEAchaAlteracaoNaLoja()
        {
            // the program's configured database (the central), where the store list is read
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            try
            {
                var negocio = new ConfiguracaoAplicacaoNegocio(1);
                negocio.CarregaConfiguracaoAtual();
                negocio.FConfiguracaoAplicacaoTO.NomeCliente = "Mercado Novo";
                negocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = true;

                Assert.True(negocio.Salva(), negocio.MensagemErroCadastro);
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }

            var salvo = new ConfiguracaoAplicacaoNegocio(1);
            salvo.CarregaConfiguracaoAtual();
            Assert.Equal("Mercado Novo", salvo.FConfiguracaoAplicacaoTO.NomeCliente);
            Assert.True(salvo.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote);
        }

        /// <summary>With no registration option stored for suppliers (a type the item options rule), the settings still save.</summary>
        [Fact]
        public void ConfiguracaoAplicacao_SalvaSemOpcaoDeCadastroGravadaParaFornecedor()
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                var comando = new SqlCommand("DELETE FROM tbCfgOpcoesCadastro WHERE TPD_CODIGO = @TPD_CODIGO", conexao);
                comando.Parameters.AddWithValue("@TPD_CODIGO", (int)TipoDadoEnum.Fornecedor);
                comando.ExecuteNonQuery();
            }
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            try
            {
                var negocio = new ConfiguracaoAplicacaoNegocio(1);
                negocio.CarregaConfiguracaoAtual();

                Assert.True(negocio.Salva(), negocio.MensagemErroCadastro);
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }
        }

        /// <summary>An MGV5 settings file that takes the item price from the file only switches off typing it in, under the key the item screen reads.</summary>
        [Fact]
        public void ConfiguracaoMGV5_PrecoSoPorArquivoDesligaADigitacaoDoPreco()
        {
            var cript = new Criptografia();
            string ini = cript.CriptografaDado("[TOpcoesDeCadastro]") + "\r\n" + cript.CriptografaDado("SoImpPreco=1") + "\r\n";
            var estado = new EstadoImportacaoNegocio(1);
            estado.MarcaInicioImportacao(1);
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            try
            {
                using (var arquivo = new System.IO.StreamReader(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(ini))))
                    new ConfiguracaoAplicacaoNegocio(1).ImportaConfiguracaoAplicacao(arquivo, 2, estado, EntidadeImportacaoEnum.ConfiguracaoMGV5);
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }

            var salvo = new ConfiguracaoAplicacaoNegocio(1);
            salvo.CarregaConfiguracaoAtual();
            Assert.False(salvo.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM_PRECO]);
            Assert.True(salvo.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PRECO]);
        }
    }
}

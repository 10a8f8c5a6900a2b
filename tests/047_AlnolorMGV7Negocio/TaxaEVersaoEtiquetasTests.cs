using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The transmission-rate tab of the main window and the label-database version of the label
    /// import/export screens, on a store database of the SQL Server stand-in.
    /// </summary>
    [Collection("047")]
    public class TaxaEVersaoEtiquetasTests : IClassFixture<SchemaTests.Bancos>
    {
        private const int Loja = 31;
        private readonly SchemaTests.Bancos bancos;

        public TaxaEVersaoEtiquetasTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(Loja, bancos.Loja);
        }

        private void Executa(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            using (var comando = new SqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        private static void SalvaTaxa(int balanca, long bytes, long milissegundos)
        {
            using (var negocio = new TaxaTransmissaoBalancaNegocio(Loja))
            {
                negocio.FTaxaTransmissaoBalancaTO = new TaxaTransmissaoBalancaTO { CodBalanca = balanca, Bytes = bytes, Milissegundos = milissegundos };
                Assert.True(negocio.Salva());
            }
        }

        [Fact]
        public void TaxaDeTransmissao_AcumulaPorBalancaEApagaSoADaBalanca()
        {
            Executa("INSERT INTO tbBalanca (BAL_CODIGO) VALUES (71); INSERT INTO tbBalanca (BAL_CODIGO) VALUES (72)");

            SalvaTaxa(71, 4000, 2000);
            SalvaTaxa(71, 2000, 1000);
            SalvaTaxa(72, 1000, 1000);

            using (var negocio = new TaxaTransmissaoBalancaNegocio(Loja))
            {
                TaxaTransmissaoBalancaTO taxa = negocio.SelecionaPorCodigoBalanca(71).Single();
                Assert.Equal(new long[] { 6000, 3000, 2000 }, new[] { taxa.Bytes, taxa.Milissegundos, taxa.CaracteresSeg });

                Assert.True(negocio.ExcluiPorBalanca(71));
                Assert.Empty(negocio.SelecionaPorCodigoBalanca(71));
                Assert.Single(negocio.SelecionaPorCodigoBalanca(72));
            }
        }

        [Fact]
        public void VersaoDoBancoDeEtiquetas_AtualizadaNaLojaEGuardadaNoArquivoDeVersao()
        {
            // the version row the creation script gives a store
            Executa("UPDATE tbNumeroBcoEtq SET NBE_VERSAO = '3' WHERE NBE_CODIGO = 1");

            NumeroBcoEtqNegocio.AtualizaVersaoPorLoja(new NumeroBcoEtqTO { Codigo = "1", Versao = 4, DataAtualizacao = new DateTime(2026, 3, 1) }, bancos.Loja);

            NumeroBcoEtqTO versao;
            using (var negocio = new NumeroBcoEtqNegocio(Loja))
                versao = negocio.ObtemVersaoAtualBanco(bancos.Loja);
            Assert.Equal(4, versao.Versao);

            string arquivo = Path.Combine(Path.GetTempPath(), "versao_" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                NumeroBcoEtqNegocio.GerarArquivoVersao(arquivo, versao);
                NumeroBcoEtqTO lida = NumeroBcoEtqNegocio.ObtemVersaoBancoEiquetasFromXML(arquivo);
                Assert.Equal(new object[] { "1", 4, new DateTime(2026, 3, 1) }, new object[] { lida.Codigo, lida.Versao, lida.DataAtualizacao });
            }
            finally
            {
                File.Delete(arquivo);
            }
        }
    }
}

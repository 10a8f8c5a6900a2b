using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The store controller of the Controle service on the SQL Server stand-in: a load job of
    /// store 1 is prepared with the drivers of its scales.
    /// </summary>
    [Collection("047")]
    public class ControleTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ControleTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        private void Executa(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The active scale gets a socket driver of its model at its address, tied to the job;
        /// the inactive one gets no driver.
        /// </summary>
        [Fact]
        public void CargaDaLojaPreparaAsBalancasAtivas()
        {
            Executa("DELETE FROM tbBalanca WHERE BAL_CODIGO IN (31, 32); DELETE FROM tbCfgComunicacaoBal WHERE CCO_CODIGO = 900");
            Executa("INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA, MCM_CODIGO, TPB_CODIGO, BAL_PORTA_COMUNICACAO) VALUES (31, '127.0.0.1', 1, "
                + (int)MeioComunicacaoEnum.TCPIP + ", " + (int)TipoBalancaEnum.BALANCA_4N + ", 4101)");
            Executa("INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA, MCM_CODIGO, TPB_CODIGO) VALUES (32, '127.0.0.2', 0, 3, " + (int)TipoBalancaEnum.BALANCA_4N + ")");
            Executa("INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO, CCB_ULTIMA_ATUALIZACAO) VALUES (900, 31, 0x01); INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO, CCB_ULTIMA_ATUALIZACAO) VALUES (900, 32, 0x01)");

            Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
            object loja = Activator.CreateInstance(tipo, true);
            tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, "1");
            var job = new ConfiguracaoComunicacaoTO { Codigo = "900", Tipo = TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA };
            tipo.GetField("cfgComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, job);

            Assert.True((bool)tipo.GetMethod("PreparaBalancas", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null));

            var balancas = (List<BalancaPrix>)tipo.GetField("balancasPrix", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loja);
            var balanca = Assert.Single(balancas);
            Assert.IsType<BalancaPrix4N>(balanca);
            Assert.Equal(31, balanca.Codigo);
            Assert.Equal("127.0.0.1", balanca.IP);
            Assert.Equal(4101, balanca.PortaEthernet);
            Assert.Equal(MeioComunicacao.SOCKET, balanca.MeioComunicacao);
            Assert.Same(job, balanca.ConfiguracaoComunicacao);
        }
    }
}

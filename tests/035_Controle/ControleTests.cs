using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Controle service on the SQL Server stand-in: its start up to the licence, and the store
    /// controller behind it, where a load job of store 1 is prepared with the drivers of its scales.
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


        /// <summary>
        /// Started as mono-service starts it, with the contingency settings saved and LOJAS.LST as
        /// the connection screen writes it: central mode, the central's connection once it answers,
        /// and the supervisor's licence check, which refuses, so no store is run.
        /// </summary>
        [Fact]
        public void Inicio_ModoCentralAteALicenca()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "ctl035_" + Guid.NewGuid().ToString("N"));
            Servicos.SalvaConfiguracaoContingencia("O", pasta, new SqlConnectionStringBuilder(bancos.Loja).DataSource);
            Servicos.EscreveLojasLst(bancos);
            try
            {
                using (new Servicos.Inicio(typeof(Controle.srvControle)))
                {
                    Assert.True(InformacoesMGV.ModoCentral);
                    var relogio = Stopwatch.StartNew();
                    while (Servicos.Licenca() == null && relogio.Elapsed.TotalSeconds < 60)
                        Thread.Sleep(200);

                    Assert.Equal("MGV7_GLOBAL", Servicos.Banco(ControleConexoesBancos.Objeto.StringConexaoMatriz));
                    Assert.False(Servicos.Licenca());
                }
            }
            finally
            {
                File.Delete(Alnolor.MGV7.Comuns.Utils.Funcoes.GetConfiguracaoContingenciaPath());
                Directory.Delete(pasta, true);
            }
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

        /// <summary>
        /// The queued load is taken by the store's controller: the prepared scale is started, asks
        /// the stand-in scale on 127.0.0.1 for its state and ends the load with success.
        /// </summary>
        [Fact]
        public void CargaDaLojaChegaNaBalanca()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            Executa("DELETE FROM tbBalanca WHERE BAL_CODIGO = 3; DELETE FROM tbCfgComunicacaoBal WHERE CCO_CODIGO = 901");
            Executa("INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA, MCM_CODIGO, TPB_CODIGO, BAL_PORTA_COMUNICACAO) VALUES (3, '127.0.0.1', 1, "
                + (int)MeioComunicacaoEnum.TCPIP + ", " + (int)TipoBalancaEnum.BALANCA_4N + ", " + porta + ")");
            Executa("INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO, CCB_ULTIMA_ATUALIZACAO) VALUES (901, 3, 0x01)");

            Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
            object loja = Activator.CreateInstance(tipo, true);
            tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, "1");
            var job = new ConfiguracaoComunicacaoTO { Codigo = "901", Tipo = TipoConfiguracaoComunicacaoEnum.EnviaTodosDados, NumeroTentativas = 1,
                ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> { { TipoDadoEnum.Item, OpcoesComunicacaoEnum.TransmitirItensCompleto } } };
            tipo.GetField("cfgComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, job);
            tipo.GetField("itemFilaComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, new FilaComunicacaoTO { Codigo = "901", CodigoConfComunicacao = 901 });
            Assert.True((bool)tipo.GetMethod("PreparaBalancas", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null));
            var balanca = Assert.Single((List<BalancaPrix>)tipo.GetField("balancasPrix", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loja));

            string pasta = Path.Combine(Path.GetTempPath(), "cargas035_" + Guid.NewGuid().ToString("N"));
            var simulada = new Balancas.Balanca { Codigo = 3, NumeroCarga = 7, Etiquetas = 12, Pasta = pasta, Chave = balanca.ChaveCripto };
            simulada.Inicia(IPAddress.Loopback, porta);
            // The controller's state handler saves the reply on the SQL stand-in, which takes longer
            // than the driver's state wait; the wait for the next request (DMP data, which the
            // stand-in does not answer) is short again.
            balanca.TimeOutVerificacaoEstado = 30000;
            balanca.OnEstadoDetalhadoBalanca += (s, e) => balanca.TimeOutVerificacaoEstado = 1000;
            try
            {
                Assert.True((bool)tipo.GetMethod("TemPendenciasExecucao", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null));
                var relogio = Stopwatch.StartNew();
                while (balanca.EstadoBalanca != EstadoComunicacaoBalancaEnum.EnviadoComSucesso && balanca.EstadoBalanca != EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao && relogio.Elapsed.TotalSeconds < 90)
                    Thread.Sleep(100);

                Assert.Equal(EstadoComunicacaoBalancaEnum.EnviadoComSucesso, balanca.EstadoBalanca);
                Assert.Contains("53 42 | 03", File.ReadAllText(Path.Combine(pasta, "quadros.log")));
            }
            finally
            {
                simulada.Para();
                Directory.Delete(pasta, true);
            }
        }
    }
}

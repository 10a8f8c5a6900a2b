using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.MGV7.Negocio.Persistencia;
using cloud.zalvivik.comuns.Protocolo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scale TCP server of 019 on loopback: store 1 (LOJAS.LST) has an active scale at
    /// 127.0.0.1, the central's system settings give the port; no licence is present.
    /// </summary>
    [Collection("047")]
    public class GerenciadorWebTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public GerenciadorWebTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
        }

        private void PreparaCentralELoja(int porta)
        {
            // the system settings screen saves the scales' port in the central
            using (var configuracao = new ConfiguracaoSistemaNegocio(-1))
            {
                configuracao.CarregaConfiguracaoAtual();
                configuracao.PortaGerenciadorWeb = porta;
                Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
            }
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("DELETE FROM tbBalanca WHERE BAL_CODIGO = 7; INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA) VALUES (7, '127.0.0.1', 1)", conexao).ExecuteNonQuery();
            }
            Servicos.EscreveLojasLst(bancos);
        }

        private static int PortaLivre()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            return porta;
        }

        /// <summary>
        /// Started as mono-service starts it, the server takes central mode and its port from the
        /// central; with no licence the store list is limited to the licensed stores, so the scale
        /// is not found and gets no reply.
        /// </summary>
        [Fact]
        public void Inicio_ModoCentralAteALicencaBalancaSemResposta()
        {
            int porta = PortaLivre();
            PreparaCentralELoja(porta);
            using (new Servicos.Inicio(typeof(GerenciadorWeb.srvGerenciadorWeb)))
            {
                Assert.True(InformacoesMGV.ModoCentral);
                var protocolo = new PTOLController();
                protocolo.Cfg.NumBytesOpCode = 2;
                protocolo.Inicia(1);
                using (var cliente = new TcpClient())
                {
                    cliente.Connect(IPAddress.Loopback, porta);
                    // Connection test (opcode 09): back-office response time and server serial.
                    byte[] quadro = protocolo.GeraMensagem("09", Encoding.ASCII.GetBytes("00150ABCD"));
                    cliente.GetStream().Write(quadro, 0, quadro.Length);

                    cliente.ReceiveTimeout = 3000;
                    int lidos;
                    try { lidos = cliente.GetStream().Read(new byte[1024], 0, 1024); }
                    catch (System.IO.IOException) { lidos = 0; }
                    Assert.Equal(0, lidos);
                }
                protocolo.Encerra(false);
            }
        }

        /// <summary>
        /// Behind the licence (the scale found in store 1), a sale the scale reports (opcode 02:
        /// operator, scale, date, time, item, text, sale type, weight, prices) is stored as packed;
        /// a sale by weight (type 0) with its weight.
        /// </summary>
        [Fact]
        public void TransacaoDaBalanca_GravadaComoEmbaladaComSeuPeso()
        {
            PreparaCentralELoja(PortaLivre());
            using (new Servicos.Inicio(typeof(GerenciadorWeb.srvGerenciadorWeb)))
            {
                string transacao = "OPERADOR01".PadRight(12) + "07" + DateTime.Now.ToString("dd/MM/yy") + "10:15:30" + "000901"
                    + "QUEIJO PRATO".PadRight(25) + "0" + "001,250" + "0039,90" + "0049,88";
                var dado = Encoding.ASCII.GetBytes(CriptografiaMGV7.ColocaCriptografiaOperador(transacao)).ToList();
                var balanca = new DadosLojaEBalanca { loja = LojaNegocio.RetornaListaSomenteLojas("").Single(), codigoBalanca = 7, balancaIP = "127.0.0.1" };
                typeof(GerenciadorWeb.srvGerenciadorWeb).Assembly.GetType("GerenciadorWeb.Controller.LojaController").GetMethod("AdicionaMsgFila").Invoke(null, new object[]
                    { new DadosProtocoloTO { Opcode = "02", DadoPronto = dado, QtdBytes = dado.Count, EnderecoRemetente = "127.0.0.1", HandleRemetente = 1 }, balanca });

                object situacao = null;
                var relogio = System.Diagnostics.Stopwatch.StartNew();
                while (situacao == null && relogio.Elapsed.TotalSeconds < 30)
                {
                    Thread.Sleep(200);
                    using (var conexao = new SqlConnection(bancos.Loja))
                    {
                        conexao.Open();
                        situacao = new SqlCommand("SELECT TRB_TAG_SITUACAO FROM tbTransacoesBalanca WHERE ITN_CODIGO = 901 AND BAL_CODIGO = 7", conexao).ExecuteScalar();
                    }
                }
                Assert.Equal(1218, Convert.ToInt32(situacao));
                using (var conexao = new SqlConnection(bancos.Loja))
                {
                    conexao.Open();
                    Assert.Equal(1.25m, Convert.ToDecimal(new SqlCommand("SELECT TRB_PESO FROM tbTransacoesBalanca WHERE ITN_CODIGO = 901 AND BAL_CODIGO = 7", conexao).ExecuteScalar()));
                }
            }
        }
    }
}

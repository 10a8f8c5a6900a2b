using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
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

        internal static int PortaLivre()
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

        /// <summary>
        /// Behind the licence, the operator's logoff the scale reports (opcode 07: its scale code) is
        /// answered with the login's success code; the reply is read from the connection's sender,
        /// whose worker is held so the reply stays queued.
        /// </summary>
        [Fact]
        public void LogoffDoOperador_RespondidoComSucesso()
        {
            PreparaCentralELoja(PortaLivre());
            using (new Servicos.Inicio(typeof(GerenciadorWeb.srvGerenciadorWeb)))
            {
                Assembly gw = typeof(GerenciadorWeb.srvGerenciadorWeb).Assembly;
                object envio = Activator.CreateInstance(gw.GetType("GerenciadorWeb.Controller.MessageController"), 1, 7);
                envio.GetType().GetField("threadLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(envio, new Thread(() => { }));
                object cx = Activator.CreateInstance(gw.GetType("GerenciadorWeb.Controller.ConexoesTCP"));
                cx.GetType().GetProperty("MsgController").SetValue(cx, envio);
                cx.GetType().GetProperty("Protocolo").SetValue(cx, new PTOLController());
                object lojas = gw.GetType("GerenciadorWeb.Controller.LojasController").GetProperty("Instancia").GetValue(null);
                ((System.Collections.IDictionary)lojas.GetType().GetField("conexoes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lojas))[5] = cx;

                var balanca = new DadosLojaEBalanca { loja = LojaNegocio.RetornaListaSomenteLojas("").Single(), codigoBalanca = 7, balancaIP = "127.0.0.1" };
                var dado = Encoding.ASCII.GetBytes(CriptografiaMGV7.ColocaCriptografiaOperador("07")).ToList();
                gw.GetType("GerenciadorWeb.Controller.LojaController").GetMethod("AdicionaMsgFila").Invoke(null, new object[]
                    { new DadosProtocoloTO { Opcode = ((int)OpcodeGerenciadorWebEnum.OperadorLogoff).ToString("D2"), DadoPronto = dado, QtdBytes = dado.Count, EnderecoRemetente = "127.0.0.1", HandleRemetente = 5 }, balanca });

                var fila = (System.Collections.IEnumerable)envio.GetType().GetField("FilaMsg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(envio);
                object resposta = null;
                for (var relogio = System.Diagnostics.Stopwatch.StartNew(); resposta == null && relogio.Elapsed.TotalSeconds < 30; Thread.Sleep(100))
                    resposta = fila.Cast<object>().FirstOrDefault();
                Assert.NotNull(resposta);
                Assert.Equal(((int)RetornosOperadores.SucessoAuditoria).ToString(), CriptografiaMGV7.RetiraCriptografiaOperador((string)resposta.GetType().GetField("Msg").GetValue(resposta)).Trim());
            }
        }

        /// <summary>
        /// Behind the licence, scale 1 (a 4N with one item) reports a load number other than the
        /// store's (opcode NumeroDeCarga): with Configuração's "Carga automática" on "Carga Completo"
        /// one automatic-load request is queued and a second report while it waits adds none; the
        /// store's controller sends it, the scale stand-in gets the item and the queue row ends done.
        /// On "Não enviar" a report queues nothing.
        /// </summary>
        [Fact]
        public void NumeroDeCargaDiferente_PedeACargaAutomaticaQueChegaNaBalanca()
        {
            int porta = PortaLivre();
            string pasta = Path.Combine(Path.GetTempPath(), "carga019_" + Guid.NewGuid().ToString("N"));
            var ligada = new Balancas.Balanca { Codigo = 1, NumeroCarga = 5, Pasta = pasta };
            ControleTests.CentralComLoja(bancos);
            ControleTests.CadastraBalanca(1, "127.0.0.19", porta);
            new BalancaNegocio(1).AssociaDadosBalancas(ControleTests.CadastraItens((911, "QUEIJO MINAS")), TipoDadoEnum.Item, new List<BalancaTO> { new BalancaNegocio(1).SelecionaPorCodigo(1) }, null, AssociacaoAutomaticaEnum.NAO);
            PreparaCentralELoja(PortaLivre());
            Func<string, int> consulta = sql =>
            {
                using (var conexao = new SqlConnection(bancos.Loja))
                {
                    conexao.Open();
                    return Convert.ToInt32(new SqlCommand(sql, conexao).ExecuteScalar());
                }
            };
            string pedidos = "SELECT COUNT(*) FROM tbCfgComunicacao WHERE CCO_TIPO = " + (int)TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca;
            try
            {
                using (new Servicos.Inicio(typeof(GerenciadorWeb.srvGerenciadorWeb)))
                {
                    // as 019 finds the scale behind the licence: the store holds load 1 for it
                    var balanca = new DadosLojaEBalanca { loja = LojaNegocio.RetornaListaSomenteLojas("").Single(), codigoBalanca = 1, balancaIP = "127.0.0.19", numeroCargaPrograma = 1 };
                    Assembly gw = typeof(GerenciadorWeb.srvGerenciadorWeb).Assembly;
                    object lojas = gw.GetType("GerenciadorWeb.Controller.LojasController").GetProperty("Instancia").GetValue(null);
                    // the tab's choice saved; scale 1 reports load 5 and 019's store queue is worked through
                    Action<TipoCargaAutomaticaEnum> relata = aba =>
                    {
                        var configuracao = new ConfiguracaoAplicacaoNegocio(1);
                        configuracao.CarregaConfiguracaoAtual();
                        configuracao.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = aba;
                        Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
                        var dado = Encoding.ASCII.GetBytes("01" + ligada.NumeroCarga.ToString("D4")).ToList();
                        gw.GetType("GerenciadorWeb.Controller.LojaController").GetMethod("AdicionaMsgFila").Invoke(null, new object[] { new DadosProtocoloTO
                            { Opcode = ((int)OpcodeGerenciadorWebEnum.NumeroDeCarga).ToString("D2"), DadoPronto = dado, QtdBytes = dado.Count, EnderecoRemetente = "127.0.0.19", HandleRemetente = 1 }, balanca });
                        object loja = ((System.Collections.IDictionary)lojas.GetType().GetProperty("ListaDeLojas").GetValue(lojas))[1];
                        var fila = (System.Collections.ICollection)loja.GetType().GetField("FilaMsgRecebidas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loja);
                        for (var relogio = System.Diagnostics.Stopwatch.StartNew(); fila.Count > 0 && relogio.Elapsed.TotalSeconds < 30; )
                            Thread.Sleep(100);
                    };
                    relata(TipoCargaAutomaticaEnum.Completo);
                    Assert.Equal(1, consulta(pedidos));
                    relata(TipoCargaAutomaticaEnum.Completo);
                    Assert.Equal(1, consulta(pedidos));

                    var pedido = ControleTests.EnviaOPedidoDaFila(bancos.Loja, ligada, IPAddress.Parse("127.0.0.19"), porta);
                    Assert.Equal(TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca, pedido.Tipo);
                    Assert.Contains("QUEIJO MINAS", Encoding.ASCII.GetString(File.ReadAllBytes(Assert.Single(Directory.GetFiles(pasta, "carga_*.bin")))));
                    Assert.Equal((int)EstadoComunicacaoEnum.EFETIVADO, consulta("SELECT ECO_CODIGO FROM tbFilaComunicacao WHERE CCO_CODIGO = " + pedido.Codigo));

                    relata(TipoCargaAutomaticaEnum.NaoEnviar);
                    Assert.Equal(1, consulta(pedidos));
                }
            }
            finally
            {
                ligada.Para();
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            }
        }
    }
}

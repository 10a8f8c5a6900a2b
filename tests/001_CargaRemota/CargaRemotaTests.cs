using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.WCF;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The remote-load service's WCF host (WcfController) serving MGVService over net.tcp on loopback; the request log
    /// it keeps goes to the store database, on the SQL Server stand-in.
    /// </summary>
    [Collection("047")]
    public class CargaRemotaTests : IClassFixture<SchemaTests.Bancos>
    {
        public CargaRemotaTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        [Fact]
        public void WcfController_HospedaOServicoNoLoopbackEResponde()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();

            // the address comes from the tests' App.config (tcpAddress on localhost)
            Type tipo = Type.GetType("CargaRemota.WcfController, CargaRemota", true);
            object controller = Activator.CreateInstance(tipo, true);
            tipo.GetProperty("Porta").SetValue(controller, porta);
            tipo.GetProperty("Protocolo").SetValue(controller, EnumProtocolo.TCP);
            tipo.GetProperty("TimeOut").SetValue(controller, 1);
            tipo.GetMethod("Inicializa", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, null);
            try
            {
                var fabrica = new ChannelFactory<IMGVService>(new NetTcpBinding(), "net.tcp://localhost:" + porta + "/MGVService/tcp");
                string versao = null;
                for (int tentativa = 0; versao == null && tentativa < 20; tentativa++)
                {
                    try { versao = fabrica.CreateChannel().ObtemVersao(); }
                    catch (Exception e) when (e is CommunicationException || e is SocketException) { Thread.Sleep(500); }
                }
                Assert.Equal("7.5.21", versao);
            }
            finally
            {
                // Mono's WCF client leaves an ambient transaction on the calling thread, which later connections would join
                Transaction.Current = null;
                tipo.GetMethod("Encerra", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, null);
            }
        }
    }
}

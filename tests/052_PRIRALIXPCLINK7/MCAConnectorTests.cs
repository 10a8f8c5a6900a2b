using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PRIRALIX.PCLINK7;
using Xunit;

namespace Tests
{
    /// <summary>
    /// O conector do MCA (052), chamado como a janela de teste 004 o chama, valida a licença pelo ClientHardKey
    /// junto ao serviço de licenças (022) no loopback: sem chave e sem licença, fica recusado e nenhum comando passa.
    /// </summary>
    [Collection("LMP")]
    public class MCAConnectorTests
    {
        [Fact]
        public void LicencaRecusadaDeixaOConectorSemMCAsESemComandos()
        {
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LMP.ini"), "[LMP]\r\nPorta=" + porta + "\r\n");

            using (LmpService servico = new LmpService())
            {
                Assert.True(servico.InitializeService(true));
                try
                {
                    MCAConnector conector = new MCAConnector();
                    Assert.Equal(MCAConnector.RETORNO.FALHA, conector.Inicializa(20000, "127.0.0.1", porta, "0000"));
                    Assert.False(conector.Inicializado);
                    Assert.False(conector.AdicionaMCA("127.0.0.1"));
                    Assert.Equal(MCAConnector.RETORNO.DLL_NAO_AUTENTICADA, conector.AbrirCancelaA("127.0.0.1"));
                    Assert.Null(conector.RealizaLeitura("127.0.0.1"));
                }
                finally
                {
                    servico.StopServices(true);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>O servidor de licenças (022) no loopback, pela porta do LMP.ini, falando PTOL como os clientes.</summary>
    [Collection("LMP")]
    public class LmpServiceTests
    {
        private static PTOL NovoPtol()
        {
            return new PTOL { NumBytesOpCode = 2, ComCriptografia = true, PossuiDadosBinarios = true, Chave = "PTOL_CHAVE_PLACEHOLDER" };
        }

        /// <summary>Pedido de 50 bytes: terminal em 39..42, software em 43..46, código em 47..48, tipo em 49.</summary>
        private static byte[] Pedido(string software, string codigo)
        {
            byte[] pedido = new byte[50];
            BitConverter.GetBytes(1).CopyTo(pedido, 39);
            Encoding.ASCII.GetBytes(software).CopyTo(pedido, 43);
            Encoding.ASCII.GetBytes(codigo).CopyTo(pedido, 47);
            pedido[49] = (byte)'1';
            return pedido;
        }

        private static DadosProntosPTOLEventArgs Envia(NetworkStream rede, string opcode, byte[] dados)
        {
            PTOL gerador = NovoPtol();
            gerador.OpCode = opcode;
            byte[] quadro;
            int tamanho = gerador.GeraMensagem(dados, out quadro);
            rede.Write(quadro, 0, tamanho);

            PTOL leitor = NovoPtol();
            DadosProntosPTOLEventArgs resposta = default(DadosProntosPTOLEventArgs);
            using (ManualResetEventSlim chegou = new ManualResetEventSlim())
            {
                leitor.OnMensagemPTOLValida += (s, e) => { resposta = e; chegou.Set(); };
                byte[] buffer = new byte[4096];
                rede.ReadTimeout = 10000;
                while (!chegou.IsSet)
                {
                    int lidos = rede.Read(buffer, 0, buffer.Length);
                    Assert.True(lidos > 0, "conexão fechada sem resposta");
                    leitor.TrataDados(buffer.Take(lidos).ToArray());
                    chegou.Wait(500);
                }
            }
            return resposta;
        }

        [Fact]
        public void ServidorRespondePingERecusaLicencasQueNaoTem()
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
                    using (TcpClient cliente = new TcpClient("127.0.0.1", porta))
                    {
                        NetworkStream rede = cliente.GetStream();
                        // O servidor só entrega os dados de um cliente depois de registrá-lo.
                        Thread.Sleep(500);

                        DadosProntosPTOLEventArgs ping = Envia(rede, "19", Pedido(string.Empty, string.Empty));
                        Assert.Equal("19", ping.Opcode);
                        Assert.Equal((byte)'1', ping.DadoPronto[4]);

                        // Sem chave e sem licença da nuvem, nenhuma licença é concedida.
                        DadosProntosPTOLEventArgs licenca = Envia(rede, "06", Pedido("BALA", "09"));
                        Assert.Equal("01", licenca.Opcode);
                        Assert.Equal((byte)'0', licenca.DadoPronto[4]);

                        // O acesso de uma balança também é recusado (status 'E', contador "-1").
                        byte[] pedidoBalanca = Pedido(string.Empty, string.Empty);
                        Encoding.ASCII.GetBytes("BAL0001").CopyTo(pedidoBalanca, 8);
                        DadosProntosPTOLEventArgs balanca = Envia(rede, "00", pedidoBalanca);
                        Assert.Equal("00", balanca.Opcode);
                        Assert.Equal("-1", Encoding.ASCII.GetString(balanca.DadoPronto, 0, 2));
                        Assert.Equal((byte)'E', balanca.DadoPronto[4]);
                    }
                }
                finally
                {
                    servico.StopServices(true);
                }
            }
        }
    }
}

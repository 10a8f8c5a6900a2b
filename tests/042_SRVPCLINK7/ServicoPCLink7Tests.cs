using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using SRV_PCLINK7;
using SRV_PCLINK7.Funcoes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A scale on 127.0.0.1 answers the link protocol of the PCLink7 stand-in ("P" -> "gross;net;tare;motion").
    /// </summary>
    [Collection("PCLink7Conf.INI")]
    public class ServicoPCLink7Tests : IDisposable
    {
        private readonly string arquivo = Path.Combine(Path.GetDirectoryName(typeof(ServicePCLINK7).Assembly.Location), "PCLink7Conf.INI");
        private readonly string original;
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "pclink7-" + Guid.NewGuid().ToString("N"));
        private readonly TcpListener balanca = new TcpListener(IPAddress.Loopback, 0);
        private int conexoesRecebidas;

        public ServicoPCLink7Tests()
        {
            original = File.ReadAllText(arquivo);
            Directory.CreateDirectory(pasta);
            balanca.Start();
            new Thread(AtendeBalanca) { IsBackground = true }.Start();
            File.WriteAllText(arquivo, "[SessaoLicenca]\r\nIPLicenca:=127.0.0.1\r\nPortaLicenca=4000\r\n[SessaoPorta]\r\nPorta="
                + ((IPEndPoint)balanca.LocalEndpoint).Port + "\r\n[Sessao@Balanca1]\r\nID=1\r\nTipoComunicacao=Ethernet\r\nModeloBalanca=TI400"
                + "\r\nAtivo=True\r\nIP_Balanca=127.0.0.1\r\nPortaCOM=COM1\r\nTipoGravacao=JSON\r\nSobrepor=True\r\nLocalGravacao=END_REDE"
                + "\r\nEnderecoRede=" + pasta + "\r\nNomeArquivo=pesagem\r\nPesoMinimo=5\r\nNumeroConsecutiveisEstaveis=0\r\n");
        }

        public void Dispose()
        {
            balanca.Stop();
            File.WriteAllText(arquivo, original);
        }

        private void AtendeBalanca()
        {
            try
            {
                while (true)
                {
                    TcpClient cliente = balanca.AcceptTcpClient();
                    Interlocked.Increment(ref conexoesRecebidas);
                    new Thread(() =>
                    {
                        try
                        {
                            StreamReader leitor = new StreamReader(cliente.GetStream());
                            StreamWriter escritor = new StreamWriter(cliente.GetStream()) { AutoFlush = true };
                            while (leitor.ReadLine() == "P")
                                escritor.Write("12;10;2;e\r\n");
                        }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The service writes EnderecoRede + "\" + name; without MONO_IOMAP the backslash stays in the file name.
        /// </summary>
        private string ArquivoPeso()
        {
            string comBarra = Path.Combine(pasta, "pesagem.json");
            return File.Exists(comBarra) ? comBarra : pasta + "\\pesagem.json";
        }

        [Fact]
        public void ModoConsoleParaNaLicencaSemLerABalanca()
        {
            Assembly.Load("SRV_PCLINK7").EntryPoint.Invoke(null, new object[] { new[] { "DEBUG" } });
            Thread.Sleep(3000);

            Assert.Equal(0, conexoesRecebidas);
            Assert.False(File.Exists(ArquivoPeso()));
        }

        [Fact]
        public void AposALicencaLeOCanalDaBalancaEGravaOArquivoDePeso()
        {
            Assert.NotEqual(1, FuncoesPCLink7.WInicializa(0, ((IPEndPoint)balanca.LocalEndpoint).Port, 4000, "127.0.0.1", "0000"));
            Type tipo = typeof(ServicePCLINK7).Assembly.GetType("SRV_PCLINK7.Controlador.ControllerService");
            object controlador = Activator.CreateInstance(tipo);
            try
            {
                tipo.GetMethod("CarregaBalancasDoArquivo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controlador, null);
                // The first Logger.GeraLog (043) spends about 15 s looking for its database.
                for (int i = 0; i < 160 && !File.Exists(ArquivoPeso()); i++)
                    Thread.Sleep(250);
            }
            finally
            {
                tipo.GetMethod("EncerarConexoes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controlador, null);
            }

            Assert.True(conexoesRecebidas > 0);
            Assert.Equal("{\"Balanca\":1,\"Bruto\":\"12\",\"Liquido\":\"10\",\"Tara\":\"2\"}", File.ReadAllText(ArquivoPeso()));
        }

        /// <summary>A reading of scale 1 is saved for scale 1 only, not also under a second scale that never answered.</summary>
        [Fact]
        public void LeituraDeUmaBalancaNaoEGravadaEmOutra()
        {
            File.AppendAllText(arquivo, "[Sessao@Balanca2]\r\nID=2\r\nTipoComunicacao=Ethernet\r\nModeloBalanca=TI400\r\nAtivo=True\r\nIP_Balanca=127.0.0.2"
                + "\r\nPortaCOM=COM1\r\nTipoGravacao=JSON\r\nSobrepor=True\r\nLocalGravacao=END_REDE\r\nEnderecoRede=" + pasta
                + "\r\nNomeArquivo=pesagem2\r\nPesoMinimo=5\r\nNumeroConsecutiveisEstaveis=0\r\n");
            FuncoesPCLink7.WInicializa(0, ((IPEndPoint)balanca.LocalEndpoint).Port, 4000, "127.0.0.1", "0000");
            Type tipo = typeof(ServicePCLINK7).Assembly.GetType("SRV_PCLINK7.Controlador.ControllerService");
            object controlador = Activator.CreateInstance(tipo);
            try
            {
                tipo.GetMethod("CarregaBalancasDoArquivo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controlador, null);
                for (int i = 0; i < 160 && !File.Exists(ArquivoPeso()); i++)
                    Thread.Sleep(250);
                Thread.Sleep(1000);
            }
            finally
            {
                tipo.GetMethod("EncerarConexoes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(controlador, null);
            }

            Assert.True(File.Exists(ArquivoPeso()));
            Assert.False(File.Exists(Path.Combine(pasta, "pesagem2.json")) || File.Exists(pasta + "\\pesagem2.json"));
        }
    }
}

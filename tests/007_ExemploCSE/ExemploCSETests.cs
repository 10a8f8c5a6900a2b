using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExemploCSE;
using SRV_PCLINK7.Funcoes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 007's read loop, behind the PCLink7 licence; a scale on 127.0.0.1 answers the stand-in's "P" with "gross;net;tare;motion".
    /// </summary>
    [Collection("PCLink7Conf.INI")]
    public class ExemploCSETests
    {
        private int leituras;

        private void AtendeBalanca(TcpListener balanca)
        {
            try
            {
                while (true)
                {
                    TcpClient cliente = balanca.AcceptTcpClient();
                    new Thread(() =>
                    {
                        try
                        {
                            StreamReader leitor = new StreamReader(cliente.GetStream());
                            StreamWriter escritor = new StreamWriter(cliente.GetStream()) { AutoFlush = true };
                            while (leitor.ReadLine() == "P")
                            {
                                escritor.Write("12;10;2;e\r\n");
                                Interlocked.Increment(ref leituras);
                            }
                        }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private static T Campo<T>(frPrincipal tela, string nome)
        {
            return (T)typeof(frPrincipal).GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tela);
        }

        private static void Clica(frPrincipal tela, string botao)
        {
            typeof(frPrincipal).GetMethod(botao + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tela, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// The loop asks for the board's channel again before every reading; the same scale is read well past 256 times.
        /// </summary>
        [Fact]
        public void LeituraDoCanalASeguePorMaisDe256Leituras()
        {
            TcpListener balanca = new TcpListener(IPAddress.Loopback, 0);
            balanca.Start();
            new Thread(() => AtendeBalanca(balanca)) { IsBackground = true }.Start();
            using (frPrincipal tela = new frPrincipal())
            {
                try
                {
                    // Inicializa with the scale's port; the licence is refused, the test begins behind it.
                    Assert.NotEqual(1, FuncoesPCLink7.WInicializa(0, ((IPEndPoint)balanca.LocalEndpoint).Port, 4000, "127.0.0.1", "0000"));
                    tela.retorno = 1;
                    Campo<TextBox>(tela, "txtIPFirex").Text = "127.0.0.1";
                    Campo<ComboBox>(tela, "cbBalancaCanalA").SelectedIndex = 0;
                    Campo<RadioButton>(tela, "rdCanalA").Checked = true;
                    Clica(tela, "btnConectaBalancaUm");
                    for (int i = 0; i < 200 && leituras <= 300; i++)
                        Thread.Sleep(100);

                    Assert.True(leituras > 300, "leituras: " + leituras);
                    Assert.Equal("12", Campo<TextBox>(tela, "txtBruto").Text);
                }
                finally
                {
                    Clica(tela, "btnDesconectaBalancaUm");
                    balanca.Stop();
                }
            }
        }
    }
}

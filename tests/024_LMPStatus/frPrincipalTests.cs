using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>O monitor do LMP (024) mostra o estado de recusa quando o serviço de licenças não atende.</summary>
    [Collection("LMP")]
    public class frPrincipalTests
    {
        private static T Campo<T>(object form, string nome)
        {
            return (T)form.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void SemServicoLmpMostraSemConexao()
        {
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            File.WriteAllText(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), "S9091.INI"), "[SETUP]\r\nPORT=" + porta + "\r\nTMP=200\r\n");

            string estadoFinal = null, vigenciaFinal = null;
            // A janela roda com seu laço de mensagens numa thread STA própria, como no programa.
            Thread janela = new Thread(() =>
            {
                using (LMPStatus.frPrincipal form = new LMPStatus.frPrincipal())
                using (System.Windows.Forms.Timer verificacao = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    DateTime limite = DateTime.Now.AddSeconds(20);
                    verificacao.Tick += (s, e) =>
                    {
                        estadoFinal = Campo<TextBox>(form, "txtEstado").Text;
                        vigenciaFinal = Campo<Label>(form, "txtVigencia").Text;
                        if ((estadoFinal == "Sem conexão com serviço LMP" && vigenciaFinal == "-") || DateTime.Now > limite)
                            form.Close();
                    };
                    verificacao.Start();
                    Application.Run(form);
                }
            });
            janela.SetApartmentState(ApartmentState.STA);
            janela.Start();
            janela.Join();
            Assert.Equal("Sem conexão com serviço LMP", estadoFinal);
            Assert.Equal("-", vigenciaFinal);
        }
    }

    /// <summary>Os testes do LMP rodam sozinhos: janelas do Mono e o servidor TCP não rodam em paralelo com outros testes.</summary>
    [CollectionDefinition("LMP", DisableParallelization = true)]
    public class ColecaoLmp
    {
    }
}

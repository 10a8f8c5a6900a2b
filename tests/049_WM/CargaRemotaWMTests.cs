using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WM;
using Xunit;

namespace Tests
{
    /// <summary>The remote load of 049 WM (TCPIPTOL) into a store made by the creation script, on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class CargaRemotaWMTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CargaRemotaWMTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        /// <summary>An item record (command 34) as a scale sends it: type, weight flag, group, code, scale, price, validity, description.</summary>
        private static string Registro(int codigo, string descricao)
        {
            var r = new StringBuilder(new string('0', 189));
            Action<int, string> poe = (posicao, texto) => { r.Remove(posicao, texto.Length); r.Insert(posicao, texto); };
            poe(6, codigo.ToString("D6"));
            poe(22, "005");
            poe(30, "001990");
            poe(52, "010");
            poe(77, descricao.PadRight(32));
            poe(109, new string(' ', 32));
            poe(143, codigo.ToString("D6"));
            return "34" + r;
        }

        /// <summary>
        /// A new store with scale 5: the records of two items, sent in one connection by the scale
        /// stand-in, reach the WM server, which the
        /// remote-load service starts for the store (behind its licensed store list); when the scale
        /// closes the connection the items are saved in the register and associated with the scale.
        /// </summary>
        [Fact]
        public void CargaRemotaWM_GravaOsItensNumaLojaNova()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            TCPIPTOL wm = TCPIPTOL.Objeto;
            try
            {
                ControleTests.CentralComLoja(bancos);
                ControleTests.CadastraBalanca(5, "127.0.0.15", porta);
                lock (wm.DicLojas)
                    wm.DicLojas[Funcoes.CorrigeIP("127.0.0.1")] = LojaNegocio.RetornaListaSomenteLojas()[0];
                wm.InicializaServidorTCP(porta);
                Assert.True(wm.Inicializa(1, bancos.Loja));

                // the scale stand-in names the scale (ETX code ENQ), then sends the records, each once
                // the whole answer to the frame before it has come; every one is answered with ACK
                Assert.Equal(0, Balancas.Program.Main(new[] { "wm", "127.0.0.1", porta.ToString(), "?0005", Registro(601, "LINGUICA TOSCANA"), Registro(602, "COSTELA SUINA") }));

                ItemTO item = null;
                for (int espera = 0; espera < 120 && !(item = new ItemNegocio(1).SelecionaPorCodigo(602)).Descricao.StartsWith("COSTELA"); espera++)
                    Thread.Sleep(500);
                Assert.StartsWith("LINGUICA TOSCANA", new ItemNegocio(1).SelecionaPorCodigo(601).Descricao);
                Assert.StartsWith("COSTELA SUINA", item.Descricao);
                // then the scales' associations are redone, so a load sends the items to scale 5
                for (int espera = 0; espera < 60 && new ItemNegocio(1).ConsultaItensBalanca(5, "itensAssociadosBalancaTx", false).Count < 2; espera++)
                    Thread.Sleep(500);
                Assert.Equal(new[] { "601", "602" }, new ItemNegocio(1).ConsultaItensBalanca(5, "itensAssociadosBalancaTx", false).Select(i => i.Codigo));
            }
            finally
            {
                wm.Encerra(1);
                wm.EncerraServidorTCP();
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }
    }
}

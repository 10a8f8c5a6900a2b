using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Transactions;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.FuncionalidadesECadastros;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WCF;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The remote-load service on the SQL Server stand-in: its start up to the licence, a store's file
    /// import, and its WCF host (WcfController) serving MGVService over net.tcp on loopback.
    /// </summary>
    [Collection("047")]
    public class CargaRemotaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CargaRemotaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
        }

        /// <summary>
        /// Started as mono-service starts it, the service takes central mode and the central's
        /// connection from LOJAS.LST; with no licence its supervisor switches the store off.
        /// </summary>
        [Fact]
        public void Inicio_ModoCentralAteALicencaQueDesligaALoja()
        {
            Servicos.EscreveLojasLst(bancos);
            using (new Servicos.Inicio(typeof(CargaRemota.srvCargaRemota)))
            {
                Assert.True(InformacoesMGV.ModoCentral);
                var relogio = System.Diagnostics.Stopwatch.StartNew();
                while (LojaNegocio.RetornaListaSomenteLojas("").Single().Ativo && relogio.Elapsed.TotalSeconds < 60)
                    Thread.Sleep(200);

                Assert.Equal("MGV7_GLOBAL", Servicos.Banco(ControleConexoesBancos.Objeto.StringConexaoMatriz));
                Assert.False(LojaNegocio.RetornaListaSomenteLojas("").Single().Ativo);
            }
        }

        /// <summary>
        /// Behind the licence, the store's loop imports the files dropped in the store's import folder
        /// with their signal file (folder and item file standard set on the settings screen): a
        /// department and two items; the line with a broken price is left out.
        /// </summary>
        [Fact]
        public void LojaController_ImportaOsArquivosDaPastaDaLoja()
        {
            string pasta = PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n");
            File.WriteAllText(pasta + "ITENSMGV.TXT", Itens("000901", "000902", "000903"));
            ImportaDaPasta(bancos, pasta);

            var itens = new ItemNegocio(1);
            Assert.Equal("LATICINIOS", new DepartamentoNegocio(1).SelecionaPorCodigo(31).Descricao);
            Assert.StartsWith("QUEIJO 000901", itens.SelecionaPorCodigo(901).Descricao);
            Assert.True(string.IsNullOrEmpty(itens.SelecionaPorCodigo(902).Codigo));
            Assert.StartsWith("QUEIJO 000903", itens.SelecionaPorCodigo(903).Descricao);
            Assert.True(File.Exists(pasta + "ARQSOK.BAK"));
        }

        /// <summary>
        /// On a new store the settings screen shows the department upkeep its imports follow (the next file without a department
        /// removes it), and Salvar with nothing changed leaves the store's upkeep and automatic-load type as they were.
        /// </summary>
        [Fact]
        public void LojaNova_ATelaMostraEMantemAManutencaoQueAImportacaoSegue()
        {
            string pasta = PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", "32" + "PADARIA".PadRight(40) + "1\r\n" + "33" + "ACOUGUE".PadRight(40) + "1\r\n");
            ImportaDaPasta(bancos, pasta);
            File.WriteAllText(pasta + "DEPTO.TXT", "32" + "PADARIA".PadRight(40) + "1\r\n");
            ImportaDaPasta(bancos, pasta);
            bool manteve = !string.IsNullOrEmpty(new DepartamentoNegocio(1).SelecionaPorCodigo(33)?.Codigo);

            var antes = new ConfiguracaoAplicacaoNegocio(1);
            antes.CarregaConfiguracaoAtual();
            bool parcial = false;
            var mensagens = ImportacaoPastaTests.NaTela(bancos, form => parcial = ((RadioButton)Janelas.Campo(form, "rbMATDepartamentoParcial")).Checked);
            var depois = new ConfiguracaoAplicacaoNegocio(1);
            depois.CarregaConfiguracaoAtual();
            Assert.Equal(manteve, parcial);
            Assert.True(antes.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo.OrderBy(p => p.Key).SequenceEqual(depois.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo.OrderBy(p => p.Key)), string.Join(", ", mensagens));
            Assert.Equal(antes.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica, depois.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica);
        }

        /// <summary>With the advertising-message register marked on the registers screen, the store's loop takes TXMENS.TXT from its folder.</summary>
        [Fact]
        public void LojaController_ImportaAsMensagensDaPastaDaLoja()
        {
            MarcaCadastro(bancos, CadastrosSistemaEnum.MensagemPublicitaria);
            string pasta = PastaDaLoja();
            File.WriteAllText(pasta + "TXMENS.TXT", "41" + "1" + "OFERTA".PadRight(100) + "QUEIJO EM OFERTA\r\n" + "42" + "1" + "AVISO".PadRight(100) + "PAO QUENTINHO\r\n");
            ImportaDaPasta(bancos, pasta);

            var mensagens = new MensagemPublicitariaNegocio(1).SelecionaTOs().Cast<MensagemPublicitariaTO>().ToDictionary(m => m.Codigo, m => m.Observacao);
            Assert.Equal("OFERTA", mensagens["41"]);
            Assert.Equal("AVISO", mensagens["42"]);
        }

        /// <summary>Once the nutritional-information register is marked on the registers screen, the store's loop takes INFNUTRI.TXT from its folder.</summary>
        [Fact]
        public void LojaController_ImportaAInformacaoNutricionalComOCadastroMarcado()
        {
            MarcaCadastro(bancos, CadastrosSistemaEnum.InformacaoNutricional);
            string pasta = PastaDaLoja();
            File.WriteAllText(pasta + "INFNUTRI.TXT", string.Concat(new[] { "000051", "000052" }.Select(codigo =>
                "N" + codigo + "0" + "100" + "0" + "01" + "0" + "00" + "0250" + "0125" + "010" + "020" + "005" + "000" + "010" + "00500" + "\r\n")));
            ImportaDaPasta(bancos, pasta);

            Assert.Equal(250, new InformacaoNutricionalNegocio(1).SelecionaPorCodigo(51).ValorEnergetico);
            Assert.Equal(250, new InformacaoNutricionalNegocio(1).SelecionaPorCodigo(52).ValorEnergetico);
        }

        /// <summary>Ticks a register on the registers screen (frFuncionalidadesECadastros) of the central, which the service reads, and saves it.</summary>
        internal static void MarcaCadastro(SchemaTests.Bancos bancos, CadastrosSistemaEnum cadastro)
        {
            Servicos.EscreveLojasLst(bancos);
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            using (new Janelas(typeof(frFuncionalidadesECadastros)))
            using (var form = new frFuncionalidadesECadastros())
            {
                form.Show();
                var lista = (CheckedListBox)Janelas.Campo(form, "cklCadastros");
                for (int i = 0; i < lista.Items.Count; i++)
                    if (((FuncionalidadesMGVTO)lista.Items[i]).Codigo == ((int)cadastro).ToString())
                        lista.SetItemChecked(i, true);
                Janelas.Clica(form, "btnSalvar");
            }
        }

        /// <summary>
        /// A new import folder, set on the store's settings as the settings screen saves them (client name and
        /// EAN-13 code length are required; item file ITENSMGV.TXT).
        /// </summary>
        internal static string PastaDaLoja()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cr001_" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            var configuracao = new ConfiguracaoAplicacaoNegocio(1);
            configuracao.CarregaConfiguracaoAtual();
            configuracao.FConfiguracaoAplicacaoTO.NomeCliente = "Loja 1";
            configuracao.FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = 4;
            configuracao.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = pasta;
            configuracao.FConfiguracaoAplicacaoTO.PadraoItem = TipoArquivoItemEnum.ITENSMGV;
            configuracao.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = false;
            Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
            return pasta;
        }

        /// <summary>ITENSMGV.TXT lines of department 31, one per code, priced 12,50 (the code 000902 with a broken price).</summary>
        internal static string Itens(params string[] codigos)
        {
            return string.Concat(codigos.Select(codigo =>
                "31" + "0" + codigo + (codigo == "000902" ? "0012X0" : "001250") + "010" + ("QUEIJO " + codigo).PadRight(25) + "".PadRight(25)
                + "000000" + "000" + "0000" + "1" + "1" + "0000" + "000000000000" + "00000000000" + "0" + "\r\n"));
        }

        /// <summary>
        /// Behind the licence, store 1's loop, as the service starts it, imports the files written in the folder once
        /// their signal file (ARQSOK.TXT) is there, and renames the signal file when done; the store's stopped controller.
        /// </summary>
        internal static CargaRemota.Controller.LojaController ImportaDaPasta(SchemaTests.Bancos bancos, string pasta)
        {
            Servicos.EscreveLojasLst(bancos);
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            File.WriteAllText(pasta + "ARQSOK.TXT", "");
            var loja = new CargaRemota.Controller.LojaController();
            loja.Inicializa(LojaNegocio.RetornaListaSomenteLojas("").Single(), 1);
            try
            {
                var relogio = System.Diagnostics.Stopwatch.StartNew();
                while (File.Exists(pasta + "ARQSOK.TXT") && relogio.Elapsed.TotalSeconds < 60)
                    Thread.Sleep(200);
            }
            finally
            {
                loja.NotificaEncerramento();
                loja.Encerra();
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
            return loja;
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

using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Transactions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.WebService.Negocio.MGVService;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Test double of the MGV7 service: the import session operations of its wire contract only.
    /// </summary>
    [ServiceContract(Name = "IMGVService", Namespace = "http://tempuri.org/")]
    public interface IMGVServiceSessaoDouble
    {
        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        string ObtemVersao();

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao);

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens);

        [OperationContract]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp FinalizaImportacao(int numeroDaImportacao);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class MGVServiceSessaoDouble : IMGVServiceSessaoDouble
    {
        public readonly List<string> Recebidos = new List<string>();

        public string ObtemVersao() { return "7.5.21"; }

        public ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao)
        {
            if (palavraChave != "chave")
                return new ERetornoImp { Codigo = "-4", Importado = false };
            return new ERetornoImp { Codigo = "17", Importado = true, CodigoDaLoja = loja };
        }

        public IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens)
        {
            Recebidos.AddRange(itens.Select(i => numeroDaImportacao + ":" + i.CodDepartamento));
            return itens.Select(i => new ERetornoImp { Codigo = i.CodDepartamento.ToString(), Importado = true }).ToList();
        }

        public ERetornoImp FinalizaImportacao(int numeroDaImportacao)
        {
            return new ERetornoImp { Codigo = numeroDaImportacao.ToString(), Importado = true };
        }
    }

    [Collection("047")]
    public class MGVServiceClientTests : IClassFixture<SchemaTests.Bancos>
    {
        public MGVServiceClientTests(SchemaTests.Bancos bancos)
        {
            // The real service reads its stores from the central database.
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        private static int PortaLivre()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>
        /// Opens the host and puts back the thread's ambient transaction, which Mono's net.tcp
        /// listener leaves set (later tests on this thread would enlist in it).
        /// </summary>
        private static void Abre(ServiceHost host)
        {
            Transaction ambiente = Transaction.Current;
            try { host.Open(); }
            finally { Transaction.Current = ambiente; }
        }

        [Fact]
        public void ImportSessionRunsThroughTheClientAndIsRefusedWithoutTheKeyWord()
        {
            int porta = PortaLivre();
            MGVServiceSessaoDouble servico = new MGVServiceSessaoDouble();
            using (ServiceHost host = new ServiceHost(servico))
            {
                // net.tcp, as the CargaRemota host binds it (Mono's REST client sends every
                // parameter in the query string, so the http endpoint is not exercised here).
                host.AddServiceEndpoint(typeof(IMGVServiceSessaoDouble), new NetTcpBinding(), string.Format(WSClientHelper.ENDERECO_TCP, "127.0.0.1", porta));
                Abre(host);

                MGVServiceClient cliente;
                string erro;
                Assert.True(WSClientHelper.InicialServico(EnumProtocolo.TCP, "127.0.0.1", porta, "Global", out cliente, out erro), erro);

                Assert.False(cliente.IniciaImportacao(1, "errada", 1, 1).Importado);

                ERetornoImp inicio = cliente.IniciaImportacao(1, "chave", 1, 1);
                Assert.True(inicio.Importado);
                int numero = int.Parse(inicio.Codigo);
                ERetornoImp[] retorno = cliente.ImportaItem(numero, new[] { new ItemTO { CodDepartamento = 5 } });
                Assert.Equal("5", retorno.Single().Codigo);
                Assert.True(cliente.FinalizaImportacao(numero).Importado);
                Assert.Equal(new[] { "17:5" }, servico.Recebidos);
                cliente.Close();
            }
        }

        [Fact]
        public void VerificaConexaoReadsTheServiceVersionAndFailsWhenNothingListens()
        {
            int porta = PortaLivre();
            string versao;
            Assert.False(WebServiceController.VerificaConexao("127.0.0.1", porta, EnumProtocolo.TCP, out versao, false));

            using (ServiceHost host = new ServiceHost(new MGVServiceSessaoDouble()))
            {
                host.AddServiceEndpoint(typeof(IMGVServiceSessaoDouble), new NetTcpBinding(), string.Format(WSClientHelper.ENDERECO_TCP, "127.0.0.1", porta));
                Abre(host);

                Assert.True(WebServiceController.VerificaConexao("127.0.0.1", porta, EnumProtocolo.TCP, out versao, false));
                Assert.Equal("7.5.21", versao);
            }
        }

        [Fact]
        public void RealServiceAnswersTheClientAndRefusesAnImportForAStoreNoLicenceCovers()
        {
            // MGVService hosted as the CargaRemota host binds it on net.tcp (endpoint "tcp"); no
            // licence has been validated here, so no store is available to the import.
            int porta = PortaLivre();
            using (ServiceHost host = new ServiceHost(typeof(Alnolor.MGV7.WCF.MGVService), new System.Uri(string.Format("net.tcp://127.0.0.1:{0}/tcp", porta))))
            {
                host.AddServiceEndpoint(typeof(Alnolor.MGV7.WCF.IMGVService), new NetTcpBinding(), "tcp");
                Abre(host);

                MGVServiceClient cliente;
                string erro;
                Assert.True(WSClientHelper.InicialServico(EnumProtocolo.TCP, "127.0.0.1", porta, "Global", out cliente, out erro), erro);
                Assert.Equal("7.5.21", cliente.ObtemVersao());

                ERetornoImp inicio = cliente.IniciaImportacao(1, "chave", 1, 1);
                Assert.False(inicio.Importado);
                Assert.Equal("-5", inicio.Codigo);
                cliente.Close();
            }
            // Opening the client leaves no ambient transaction on the thread.
            Assert.Null(Transaction.Current);
        }
    }
}

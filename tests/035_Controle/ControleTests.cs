using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Controle service on the SQL Server stand-in: its start up to the licence, and the store
    /// controller behind it, where a load job of store 1 is prepared with the drivers of its scales.
    /// </summary>
    [Collection("047")]
    public class ControleTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ControleTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }


        /// <summary>
        /// Started as mono-service starts it, with the contingency settings saved and LOJAS.LST as
        /// the connection screen writes it: central mode, the central's connection once it answers,
        /// and the supervisor's licence check, which refuses, so no store is run. On the way the
        /// cleanup of old update requests and software versions (LMP tables) logs no SQL error in
        /// the service's LOG folder (made beside it, as the README's start does).
        /// </summary>
        [Fact]
        public void Inicio_ModoCentralAteALicenca()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "ctl035_" + Guid.NewGuid().ToString("N"));
            string log = Path.Combine(Directory.CreateDirectory(Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "LOG")).FullName, "MGV6.LOG");
            long inicioLog = File.Exists(log) ? new FileInfo(log).Length : 0;
            Servicos.SalvaConfiguracaoContingencia("O", pasta, new SqlConnectionStringBuilder(bancos.Loja).DataSource);
            Servicos.EscreveLojasLst(bancos);
            try
            {
                using (new Servicos.Inicio(typeof(Controle.srvControle)))
                {
                    Assert.True(InformacoesMGV.ModoCentral);
                    var relogio = Stopwatch.StartNew();
                    while (Servicos.Licenca() == null && relogio.Elapsed.TotalSeconds < 60)
                        Thread.Sleep(200);

                    Assert.Equal("MGV7_GLOBAL", Servicos.Banco(ControleConexoesBancos.Objeto.StringConexaoMatriz));
                    Assert.False(Servicos.Licenca());
                }
                // what this start logged (a log grown past its limit starts over): none of its statements refused
                byte[] escrito = File.Exists(log) ? File.ReadAllBytes(log) : new byte[0];
                int desde = escrito.Length >= inicioLog ? (int)inicioLog : 0;
                string registrado = System.Text.Encoding.UTF8.GetString(escrito, desde, escrito.Length - desde);
                foreach (string erro in new[] { "Incorrect syntax", "Invalid column name", "Invalid object name" })
                    Assert.DoesNotContain(erro, registrado);
            }
            finally
            {
                File.Delete(Alnolor.MGV7.Comuns.Utils.Funcoes.GetConfiguracaoContingenciaPath());
                Directory.Delete(pasta, true);
            }
        }

        private void Executa(string sql)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The active scale gets a socket driver of its model at its address, tied to the job;
        /// the inactive one gets no driver.
        /// </summary>
        [Fact]
        public void CargaDaLojaPreparaAsBalancasAtivas()
        {
            Executa("DELETE FROM tbBalanca WHERE BAL_CODIGO IN (31, 32); DELETE FROM tbCfgComunicacaoBal WHERE CCO_CODIGO = 900");
            Executa("INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA, MCM_CODIGO, TPB_CODIGO, BAL_PORTA_COMUNICACAO) VALUES (31, '127.0.0.1', 1, "
                + (int)MeioComunicacaoEnum.TCPIP + ", " + (int)TipoBalancaEnum.BALANCA_4N + ", 4101)");
            Executa("INSERT INTO tbBalanca (BAL_CODIGO, BAL_ENDERECO_IP, BAL_ATIVA, MCM_CODIGO, TPB_CODIGO) VALUES (32, '127.0.0.2', 0, 3, " + (int)TipoBalancaEnum.BALANCA_4N + ")");
            Executa("INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO) VALUES (900, 31); INSERT INTO tbCfgComunicacaoBal (CCO_CODIGO, BAL_CODIGO) VALUES (900, 32)");

            Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
            object loja = Activator.CreateInstance(tipo, true);
            tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, "1");
            var job = new ConfiguracaoComunicacaoTO { Codigo = "900", Tipo = TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA };
            tipo.GetField("cfgComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, job);

            Assert.True((bool)tipo.GetMethod("PreparaBalancas", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null));

            var balancas = (List<BalancaPrix>)tipo.GetField("balancasPrix", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loja);
            var balanca = Assert.Single(balancas);
            Assert.IsType<BalancaPrix4N>(balanca);
            Assert.Equal(31, balanca.Codigo);
            Assert.Equal("127.0.0.1", balanca.IP);
            Assert.Equal(4101, balanca.PortaEthernet);
            Assert.Equal(MeioComunicacao.SOCKET, balanca.MeioComunicacao);
            Assert.Same(job, balanca.ConfiguracaoComunicacao);
            // an active scale left in the register would join the store's next load
            Executa("DELETE FROM tbBalanca WHERE BAL_CODIGO IN (31, 32); DELETE FROM tbCfgComunicacaoBal WHERE CCO_CODIGO = 900");
        }

        /// <summary>
        /// A load job's e-mail alert set to errors only: the job that ends well queues no e-mail,
        /// the job that fails queues the alert.
        /// </summary>
        [Fact]
        public void AlertaDeErroDaCargaSaiSoNaFalha()
        {
            Executa("DELETE FROM tbEmailAlerta; DELETE FROM tbContaEmail WHERE CNT_CODIGO = 900");
            var conta = new ContaEmailNegocio(1) { Codigo = "900", Descricao = "Alertas", ServidorEmail = "127.0.0.1", ContaUsuario = "loja", SenhaUsuario = "s",
                EmailRemetente = "loja@exemplo.com", EmailDestinatario = "gerente@exemplo.com", Data = DateTime.Now, Dominio = "" };
            conta.NovoRegistro = true;
            Assert.True(conta.Salva(), conta.MensagemErroCadastro);
            Executa("INSERT INTO tbEmailAlerta (CNT_CODIGO, EAL_TIPO_COMUNICACAO, EAL_TIPO_EMAIL_ALERTA, EAL_ASSUNTO, EAL_MENSAGEM, EAL_DATA_HORA, EAL_CARGA_MANUAL, EAL_CARGA_REMOTA, EAL_CARGA_AUTOMATICA) VALUES (900, '"
                + (int)EnumTipoEmailComunicao.COMUNICACAO + "', '" + (int)TipoEmailEnum.ERRO + "', 'Carga', 'Resultado', GETDATE(), 'True', 'True', 'True')");

            Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
            object loja = Activator.CreateInstance(tipo, true);
            tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, "1");
            var job = new ConfiguracaoComunicacaoTO { Codigo = "900", Tipo = TipoConfiguracaoComunicacaoEnum.ENVIA_CARGA_TODA, Programa = "MGV7" };
            tipo.GetField("cfgComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, job);
            Func<bool, int> emails = sucesso =>
            {
                using (var conexao = new SqlConnection(bancos.Loja))
                {
                    conexao.Open();
                    int antes = Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tbFilaMail", conexao).ExecuteScalar());
                    tipo.GetMethod("VerificaSeEnviaEMail", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, new object[] { sucesso, job });
                    return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM tbFilaMail", conexao).ExecuteScalar()) - antes;
                }
            };
            try
            {
                Assert.Equal(0, emails(true));
                Assert.NotEqual(0, emails(false));
            }
            finally
            {
                Executa("DELETE FROM tbEmailAlerta; DELETE FROM tbContaEmail WHERE CNT_CODIGO = 900");
            }
        }

        /// <summary>
        /// The central's start and its connection screen (LOJAS.LST and tbLojas) with store 1,
        /// chosen in the main window; the store's department and scale settings registers.
        /// </summary>
        internal static void CentralComLoja(SchemaTests.Bancos bancos)
        {
            InformacoesMGV.DefineInformacoesMGV(new[] { "CENTRAL" });
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "-1", Nome = "Central", StringConexaoSenhaDesmascarada = bancos.Central },
                new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } }, DateTime.Now, true);
            LojaNegocio.ObtemLojasConfiguradas();
            InformacoesMGV.LojaLogada = LojaNegocio.RetornaListaSomenteLojas()[0];
            LicencaDeUmNovoProcesso();
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "1", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            Assert.True(departamento.Salva());
            var parametros = new ParametroBalancaNegocio(1);
            parametros.ValorPadrao();
            parametros.Codigo = "1";
            parametros.Descricao = "Frios";
            parametros.NovoRegistro = true;
            Assert.True(parametros.Salva());
        }

        /// <summary>A new process: the licence's check asks the current central, not one an earlier start kept.</summary>
        internal static void LicencaDeUmNovoProcesso()
        {
            typeof(Alnolor.MGV7.Negocio.Lmp.Licenciamento).GetField("infoLMP", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Alnolor.MGV7.Negocio.Lmp.Licenciamento).GetField("_conexao", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>A scale of department 1 in the scale register, on the network at the address given.</summary>
        internal static void CadastraBalanca(int codigo, string ip, int porta)
        {
            var balanca = new BalancaNegocio(1);
            balanca.AtualizaDados(new BalancaTO { Codigo = codigo.ToString(), EnderecoIP = ip, PortaComunicacao = porta, Ativa = true, MeioComunicacao = (int)MeioComunicacaoEnum.TCPIP,
                CodTipoBalanca = (int)TipoBalancaEnum.BALANCA_4N, CodDepartamento = 1, CodParametro = 1, CodEtiquetLoja = null, Data = DateTime.Now });
            balanca.NovoRegistro = true;
            Assert.True(balanca.Salva(), balanca.MensagemErroCadastro);
        }

        /// <summary>Items of department 1 in the item register, priced 12,50 by weight.</summary>
        internal static List<AbstractTO> CadastraItens(params (int codigo, string descricao)[] cadastro)
        {
            var itens = new List<AbstractTO>();
            foreach (var (codigo, descricao) in cadastro)
            {
                var item = new ItemNegocio(1);
                item.AtualizaDados(new ItemTO { Codigo = codigo.ToString(), Descricao = descricao + "$#$", CodDepartamento = 1, Preco = 12.5m, TipoVenda = TipoVendaEnum.Peso, IndicadorUso = "", Data = DateTime.Now });
                item.NovoRegistro = true;
                Assert.True(item.Salva(), item.MensagemErroCadastro);
                itens.Add(item.SelecionaPorCodigo(codigo));
            }
            return itens;
        }

        /// <summary>
        /// The store's controller (store 1's unless another is given) as the service starts it, without its thread, behind the licence: it
        /// reads the oldest request the queue holds, the scale stand-in given is started at its address
        /// with the key of the control panel's settings, and the controller runs the request's job.
        /// </summary>
        internal static ConfiguracaoComunicacaoTO EnviaOPedidoDaFila(string conexaoLoja, Balancas.Balanca ligada, IPAddress ip, int porta, int codigoLoja = 1, Balancas.Balanca outra = null, IPAddress ipOutra = null)
        {
            Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
            object loja = Activator.CreateInstance(tipo, true);
            tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, codigoLoja.ToString());
            tipo.GetField("_StringConexao", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, conexaoLoja);
            tipo.GetField("threadAtiva", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(loja, true);
            Assert.True((bool)tipo.GetMethod("CarregaDadosCFG", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null));
            var pendente = new FilaComunicacaoNegocio(codigoLoja).SelecionaPendencias().Cast<FilaComunicacaoTO>().OrderBy(fila => fila.CodigoConfComunicacao).First();

            ligada.Chave = ((dynamic)tipo.GetMethod("ObtemConfiguracaoPainelControle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, null)).ChaveObrigBalEth;
            ligada.Inicia(ip, porta);
            if (outra != null)
            {
                outra.Chave = ligada.Chave;
                outra.Inicia(ipOutra, porta);
            }

            var configuracao = new ConfiguracaoComunicacaoNegocio(codigoLoja).SelecionaPorCodigo(pendente.CodigoConfComunicacao);
            tipo.GetMethod("ExecutaComunicacao", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loja, new object[] { configuracao, pendente });
            return configuracao;
        }

        /// <summary>
        /// The user's load, as the main window asks it, on a central with store 1: two items in
        /// the register, associated with two scales that point at the scale stand-in on
        /// 127.0.0.11 and 127.0.0.12 (the second switched off). The request is queued; behind the
        /// licence (the service's ProgramaAtivo, which refuses here) the store's controller runs
        /// the job: the items reach the scale that is on, and the other scale fails in the
        /// database.
        /// </summary>
        [Fact]
        public void CargaDaLojaChegaNaBalancaLigadaEFalhaNaDesligada()
        {
            var escuta = new TcpListener(IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            string pasta = Path.Combine(Path.GetTempPath(), "cargas035_" + Guid.NewGuid().ToString("N"));
            Balancas.Balanca ligada = null;
            try
            {
                CentralComLoja(bancos);
                foreach (int codigo in new[] { 1, 2 })
                    CadastraBalanca(codigo, "127.0.0.1" + codigo, porta);
                var itens = CadastraItens((777, "QUEIJO PRATO"), (778, "PRESUNTO COZIDO"));
                new BalancaNegocio(1).AssociaDadosBalancas(itens, TipoDadoEnum.Item, new BalancaNegocio(1).SelecionaTOs(true).Cast<BalancaTO>().ToList(), null, AssociacaoAutomaticaEnum.NAO);

                new ConfiguracaoComunicacaoNegocio(1).SalvaPedidoCarga("MGV7");
                Assert.False(InformacoesMGV.ProgramaAtivo());

                // scale 1 on; scale 2 off
                ligada = new Balancas.Balanca { Codigo = 1, NumeroCarga = 7, Pasta = pasta };
                var configuracao = EnviaOPedidoDaFila(bancos.Loja, ligada, IPAddress.Parse("127.0.0.11"), porta);

                string carga = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Assert.Single(Directory.GetFiles(pasta, "carga_*.bin"))));
                Assert.Contains("QUEIJO PRATO", carga);
                Assert.Contains("PRESUNTO COZIDO", carga);
                var estados = new ConfComunicacaoBalancaNegocio(1).ConsultaConfComunicacaoBalanca(configuracao).ToDictionary(b => b.CodigoBalanca, b => b.CodigoEstadoBalanca);
                Assert.Equal(EstadoComunicacaoBalancaEnum.EnviadoComSucesso, estados[1]);
                Assert.Equal(EstadoComunicacaoBalancaEnum.FalhaUltimaTransmissao, estados[2]);
            }
            finally
            {
                ligada?.Para();
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            }
        }
    }

    /// <summary>
    /// The automatic load on a store of its own: the scale reports reach 047 as 019 hands them on,
    /// and the store's controller runs the requests they queue.
    /// </summary>
    [Collection("047")]
    public class CargaAutomaticaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CargaAutomaticaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
        }

        /// <summary>
        /// The "Carga automática" tab's rules on store 1, after a complete load of five items to
        /// scales 1 and 2, as a scale's report reaches 047's Trata_NumeroDeCarga behind the licence.
        /// "Carga de Alterados" with "Agrupar balanças" on: scale 1 reporting another load number
        /// queues a changes-only request, scale 2 reporting while it waits joins it (no second
        /// request), and 035 sends both scales only the item whose price the register changed.
        /// "Escolha Manual": the request carries the tab's per-type choices (items complete, the
        /// rest not sent) and the unchanged items reach the scale.
        /// </summary>
        [Fact]
        public void CargaAutomatica_AlteradosAgrupadaEEscolhaManual()
        {
            int porta = GerenciadorWebTests.PortaLivre();
            string pasta = Path.Combine(Path.GetTempPath(), "cargaauto035_" + Guid.NewGuid().ToString("N"));
            var ligadas = new List<Balancas.Balanca>();
            Func<int, Balancas.Balanca> balanca = codigo => { var b = new Balancas.Balanca { Codigo = codigo, NumeroCarga = 7, Pasta = Path.Combine(pasta, ligadas.Count.ToString()) }; ligadas.Add(b); return b; };
            Func<Balancas.Balanca, string> carga = b => System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Assert.Single(Directory.GetFiles(b.Pasta, "carga_*.bin"))));
            // the tab's save, as the settings screen saves it
            Action<TipoCargaAutomaticaEnum, Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>> aba = (tipo, manual) =>
            {
                var configuracao = new ConfiguracaoAplicacaoNegocio(1);
                configuracao.CarregaConfiguracaoAtual();
                configuracao.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = tipo;
                configuracao.FConfiguracaoAplicacaoTO.AgruparBalancasMesmaCargaAutomatica = true;
                foreach (var escolha in manual)
                    configuracao.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[escolha.Key] = escolha.Value;
                Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
            };
            // the scale's report, as 047's EncontraBalancaPorIP finds it for 019
            Func<int, int, ConfiguracaoComunicacaoTO> relata = (codigo, numeroCarga) =>
            {
                var dados = new Alnolor.MGV7.Negocio.GerenciadorWeb.DadosLojaEBalanca { balancaIP = "127.0.0.1" + codigo, loja = LojaNegocio.RetornaListaSomenteLojas("").Single(), vigencia = DateTime.Now };
                dados.codigoBalanca = new BalancaNegocio(1).SelecionaPorEnderecoIPBaseOficial(dados.balancaIP);
                dados.numeroCargaPrograma = new BalancaNegocio(1).SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(dados.codigoBalanca).Item1;
                new Alnolor.MGV7.Negocio.GerenciadorWeb.GerenciadorWebNegocio(1).Trata_NumeroDeCarga(dados, numeroCarga, numeroCarga);
                var pendente = Assert.Single(new FilaComunicacaoNegocio(1).SelecionaPendencias().Cast<FilaComunicacaoTO>());
                return new ConfiguracaoComunicacaoNegocio(1).SelecionaPorCodigo(pendente.CodigoConfComunicacao);
            };
            try
            {
                ControleTests.CentralComLoja(bancos);
                foreach (int codigo in new[] { 1, 2 })
                    ControleTests.CadastraBalanca(codigo, "127.0.0.1" + codigo, porta);
                var itens = ControleTests.CadastraItens((901, "QUEIJO PRATO"), (902, "PRESUNTO COZIDO"), (903, "MORTADELA"), (904, "SALAME"), (905, "PEITO DE PERU"));
                new BalancaNegocio(1).AssociaDadosBalancas(itens, TipoDadoEnum.Item, new BalancaNegocio(1).SelecionaTOs(true).Cast<BalancaTO>().ToList(), null, AssociacaoAutomaticaEnum.NAO);
                new ConfiguracaoComunicacaoNegocio(1).SalvaPedidoCarga("MGV7");
                ControleTests.EnviaOPedidoDaFila(bancos.Loja, balanca(1), IPAddress.Parse("127.0.0.11"), porta, 1, balanca(2), IPAddress.Parse("127.0.0.12"));
                ligadas.ForEach(b => b.Para());

                // "Carga de Alterados": one price changed in the item register
                aba(TipoCargaAutomaticaEnum.Alterados, new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>());
                var mortadela = new ItemNegocio(1);
                var preco = mortadela.SelecionaPorCodigo(903);
                preco.Preco = 19.9m;
                mortadela.AtualizaDados(preco);
                mortadela.NovoRegistro = false;
                Assert.True(mortadela.Salva(), mortadela.MensagemErroCadastro);
                var pedido = relata(1, 5);
                Assert.Equal(OpcoesComunicacaoEnum.Alterados, pedido.ListaOpcoesComunicacao[TipoDadoEnum.Item]);
                Assert.Equal(pedido.Codigo, relata(2, 5).Codigo);
                Assert.Equal(new[] { 1, 2 }, new ConfComunicacaoBalancaNegocio(1).ConsultaConfComunicacaoBalanca(pedido).Select(b => b.CodigoBalanca).OrderBy(b => b));
                Balancas.Balanca um = balanca(1), dois = balanca(2);
                ControleTests.EnviaOPedidoDaFila(bancos.Loja, um, IPAddress.Parse("127.0.0.11"), porta, 1, dois, IPAddress.Parse("127.0.0.12"));
                foreach (var enviada in new[] { carga(um), carga(dois) })
                {
                    Assert.Contains("MORTADELA", enviada);
                    Assert.DoesNotContain("QUEIJO PRATO", enviada);
                }
                ligadas.ForEach(b => b.Para());

                // "Escolha Manual": items complete, every other type of the tab not sent
                aba(TipoCargaAutomaticaEnum.Manual, new[] { TipoDadoEnum.Item, TipoDadoEnum.Configuracao, TipoDadoEnum.InformacaoExtra, TipoDadoEnum.InformacaoNutricional, TipoDadoEnum.Fornecedor,
                    TipoDadoEnum.Tara, TipoDadoEnum.Fracionador, TipoDadoEnum.Conservacao, TipoDadoEnum.CampoExtra1, TipoDadoEnum.CampoExtra2, TipoDadoEnum.CampoExtra3, TipoDadoEnum.CampoExtra4,
                    TipoDadoEnum.Teclado, TipoDadoEnum.Mensagem, TipoDadoEnum.TextoGenerico, TipoDadoEnum.Imagem, TipoDadoEnum.LimparImagem, TipoDadoEnum.Midia }
                    .ToDictionary(tipo => tipo, tipo => tipo == TipoDadoEnum.Item ? OpcoesComunicacaoEnum.Completo : OpcoesComunicacaoEnum.NaoEnviar));
                pedido = relata(1, 9);
                Assert.Equal(OpcoesComunicacaoEnum.Completo, pedido.ListaOpcoesComunicacao[TipoDadoEnum.Item]);
                Assert.Equal(OpcoesComunicacaoEnum.NaoEnviar, pedido.ListaOpcoesComunicacao[TipoDadoEnum.Configuracao]);
                um = balanca(1);
                ControleTests.EnviaOPedidoDaFila(bancos.Loja, um, IPAddress.Parse("127.0.0.11"), porta);
                Assert.Contains("QUEIJO PRATO", carga(um));
            }
            finally
            {
                ligadas.ForEach(b => b.Para());
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                if (Directory.Exists(pasta)) Directory.Delete(pasta, true);
            }
        }
    }
}

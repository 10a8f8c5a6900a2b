using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;
using static Tests.Janelas;

namespace Tests
{
    /// <summary>
    /// The main window of 027 on the SQL Server stand-in: the central made on its connection screen
    /// by the creation script, logged in as the built-in ADMING, and behind the licence (the licence
    /// server never grants one) a store added through the window's own new-store screens.
    /// Each test opens the window, selects the store in the tree and runs a menu's handler.
    /// </summary>
    [Collection("047")]
    public class PrincipalTests : IClassFixture<PrincipalTests.Central>
    {
        /// <summary>The central, the login and the store, made once for the class.</summary>
        public class Central : IDisposable
        {
            public readonly ServidorSqlSubstituto Servidor = new ServidorSqlSubstituto();
            public readonly string Porta;
            /// <summary>The messages the new store's settings screen showed on its save.</summary>
            public List<string> MensagensDaConfiguracao;

            public Central()
            {
                Porta = new SqlConnectionStringBuilder(Servidor.StringConexao("master")).DataSource.Split(',')[1];
                // the central's database, made by the program's creation script (the start through the
                // connection screen that makes it is InicioCentralTests')
                SchemaTests.CriaPeloScript(Servidor.StringConexao("master"), "MGV6_Central.SQL", "MGV6_Global");
                // a first start: no store list or central settings left by an earlier run
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                Alnolor.MGV7.Formularios.FuncoesFormularios.ApagaCFGBD_INI(InfoProduto.AreaSalvacaoDadosComum());
                LacoDoPrograma.SemConexoes();
                LacoDoPrograma.NestaThread();
                InformacoesMGV.DefineInformacoesMGV(new[] { "CENTRAL" });
                TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
                using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
                {
                    // the database dialog, as the README types it: the homologation server's name
                    // (whose version check the program skips), the SQL login, and the suggested
                    // database, or the last entry, which makes it by the creation script
                    NoBancoDeDados(janelas, Porta);
                    // the central's connection screen, as the splash opens it on a first start
                    janelas.Ao("frCfgConexaoCentral", f =>
                    {
                        Clica(f, "btnConfigDb");
                        Clica(f, "btnSalvar");
                    });
                    using (var conexao = new Alnolor.MGV7.Formularios.Base.frCfgConexaoCentral())
                        conexao.ShowDialog(false);
                    janelas.Ao("frLogin", f =>
                    {
                        Texto(f, "txtLogin", "ADMING");
                        Texto(f, "txtSenha", "ADMING");
                        Clica(f, "btnOK");
                    });
                    using (var login = new Alnolor.MGV7.Formularios.Acesso.frLogin())
                        Assert.Equal(DialogResult.OK, login.ShowDialog());
                    AtrasDaLicenca();

                    NaNovaLoja(janelas, 1, "Loja Centro");
                    using (var principal = new MGV7Central.frPrincipal())
                    {
                        principal.Show();
                        Application.DoEvents();
                        Executa(principal, "CadastrarNovaLoja");
                        principal.Close();
                    }
                    // the new store's settings, typed on its settings screen: the client's name alone
                    janelas.Ao("frCadConfigurarAplicacao", f =>
                    {
                        Texto(f, "txtNomeCliente", "Loja Centro");
                        int antes = janelas.Mensagens.Count;
                        Clica(f, "btnSalvar");
                        MensagensDaConfiguracao = janelas.Mensagens.Skip(antes).ToList();
                    });
                    using (var principal = AbrePrincipal())
                    {
                        Executa(principal, "AbreConfiguracao");
                        principal.Close();
                    }
                }
            }

            public void Dispose()
            {
                InformacoesMGV.ModoCentral = false;
                InformacoesMGV.ModoCentralLoja = false;
                InformacoesMGV.LojaLogada = null;
                InformacoesMGV.MaxLojasLMP = 0;
                typeof(Licenciamento).GetField("ultimaValidadeLicenca", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                Alnolor.MGV7.Formularios.FuncoesFormularios.ApagaCFGBD_INI(InfoProduto.AreaSalvacaoDadosComum());
                LacoDoPrograma.SemConexoes();
                LacoDoPrograma.NestaThread();
                Servidor.Dispose();
            }
        }

        /// <summary>
        /// Behind the licence: what a valid licence check leaves, one store licensed. The licence
        /// server's stand-in always refuses, so the test begins where the check would let it through.
        /// </summary>
        private static void AtrasDaLicenca()
        {
            InformacoesMGV.MaxLojasLMP = 1;
            typeof(Licenciamento).GetField("ultimaValidadeLicenca", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, (bool?)true);
            typeof(Licenciamento).GetField("ultimaAtualizacaoValidadeCacheada", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, DateTime.Now);
        }

        /// <summary>
        /// The database dialog, as the README types it: the homologation server's name (whose
        /// version check the program skips), the SQL login, and the suggested database, or the
        /// last entry, which makes it by the creation script.
        /// </summary>
        private static void NoBancoDeDados(Janelas janelas, string porta)
        {
            janelas.Ao("FrmConfiguracaoBanco", f =>
            {
                Texto(f, "cbServidores", "127.0.0.1\\srvhomolog.example," + porta);
                ((RadioButton)Campo(f, "rbSQLServer")).Checked = true;
                Texto(f, "txtLogin", "sa");
                Texto(f, "txtSenha", "Teste047");
                var bancos = (ComboBox)Campo(f, "cbBancos");
                bancos.Focus();
                Application.DoEvents();
                int existente = bancos.FindStringExact(((Control)Campo(f, "txtNomeBaseSugestao")).Text);
                bancos.SelectedIndex = existente >= 0 ? existente : bancos.Items.Count - 1;
                ((Button)Campo(f, "btnOK")).Focus();
                Clica(f, "btnOK");
            });
        }

        /// <summary>
        /// The new-store screens: code and name, the database dialog (the store's database made
        /// by the creation script), then the profiles that see the store.
        /// </summary>
        private static void NaNovaLoja(Janelas janelas, int codigo, string nome)
        {
            janelas.Ao("frCfgLojasDetalhe", f =>
            {
                ((NumericUpDown)Campo(f, "txtCodigo")).Value = codigo;
                Texto(f, "txtDescricao", nome);
                Clica(f, "btnConfigDb");
                Clica(f, "btnSalvar");
            });
            janelas.Ao("frCfgLojasPerfis", f =>
            {
                var perfis = (CheckedListBox)Campo(f, "ckPerfisUsuarios");
                for (int i = 0; i < perfis.Items.Count; i++)
                    perfis.SetItemChecked(i, true);
                Clica(f, "btnSalvar");
            });
        }

        private readonly Central central;

        public PrincipalTests(Central central)
        {
            this.central = central;
            AtrasDaLicenca();
        }

        /// <summary>Runs a handler of the main window, as its menu item or button does.</summary>
        private static void Executa(Form principal, string metodo)
        {
            MethodInfo manipulador = principal.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            manipulador.Invoke(principal, new object[] { principal, EventArgs.Empty });
            Application.DoEvents();
        }

        private static Navegacao Navegador(Form form)
        {
            return (Navegacao)Campo(form, "navGeral");
        }

        /// <summary>Opens the main window and selects the store in its tree, as a click does.</summary>
        private static MGV7Central.frPrincipal AbrePrincipal(int loja = 1)
        {
            var principal = new MGV7Central.frPrincipal();
            principal.Show();
            Application.DoEvents();
            Seleciona(principal, loja);
            return principal;
        }

        private static void Seleciona(Form principal, int loja)
        {
            var arvore = (TreeView)Campo(principal, "trvLojas");
            arvore.SelectedNode = arvore.Nodes[0].Nodes[loja.ToString()];
            Application.DoEvents();
        }

        /// <summary>The window's Load runs to its end (the licence timer started) with the store in the tree.</summary>
        [Fact]
        public void Load_CompletaComAArvoreDeLojas()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                var arvore = (TreeView)Campo(principal, "trvLojas");
                Assert.StartsWith("0001 - ", arvore.Nodes[0].Nodes["1"].Text);
                Assert.True(((Timer)Campo(principal, "timerVerificaLicenca")).Enabled);
                Assert.Equal(1, InformacoesMGV.CodigoLojaLogada);
                Assert.Empty(janelas.Mensagens);
                principal.Close();
            }
        }

        /// <summary>
        /// The chain's state grid, refreshed at each tick of its timer, reads each store's state on a connection of the store:
        /// each refresh lets it go, so with the store's pool at one connection the next refresh reads the store again.
        /// </summary>
        [Fact]
        public void EstadoDasLojas_CadaAtualizacaoDevolveAConexaoDaLoja()
        {
            string conexao = ControleConexoesBancos.Objeto.ObtemConexaoUN(1);
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                MethodInfo atualiza = principal.GetType().GetMethod("ExibeEstadoTodasLojas", BindingFlags.Instance | BindingFlags.NonPublic);
                ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, conexao + ";Pooling=true;Max Pool Size=1;Connect Timeout=2");
                try
                {
                    atualiza.Invoke(principal, null);
                    atualiza.Invoke(principal, null);
                }
                finally
                {
                    ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, conexao);
                }
                var grade = (DataGridView)Campo(principal, "dtGrdEstadoOperacao");
                Assert.Contains(grade.Rows.Cast<DataGridViewRow>(), linha => "1".Equals(Convert.ToString(linha.Cells[0].Value)));
                Assert.Empty(janelas.Mensagens);
                principal.Close();
            }
        }

        /// <summary>A scale type's picture larger than the tree's 32-pixel icon is shrunk into it, not drawn at its own size and cut.</summary>
        [Fact]
        public void IconeDaBalanca_FotoMaiorQueOIconeCabeNele()
        {
            using (var foto = new System.Drawing.Bitmap(48, 48))
            {
                foto.SetResolution(96, 96);
                using (var desenho = System.Drawing.Graphics.FromImage(foto))
                    desenho.Clear(System.Drawing.Color.Black);
                MethodInfo redimensiona = typeof(MGV7Central.frPrincipal).GetMethod("RedimensionaImagem", BindingFlags.NonPublic | BindingFlags.Static);
                using (var icone = (System.Drawing.Bitmap)redimensiona.Invoke(null, new object[] { foto, 32 }))
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), icone.GetPixel(31, 31).ToArgb());
            }
        }

        /// <summary>
        /// The store's database, made by its creation script from the new-store screens, has the script's accented column
        /// names whatever the machine's default encoding (ASCII under Mono where the locale is missing).
        /// </summary>
        [Fact]
        public void NovaLoja_BancoTemAsColunasAcentuadasDoScript()
        {
            using (var conexao = new SqlConnection(LojaNegocio.RetornaLoja(1).StringConexaoSenhaDesmascarada))
            {
                conexao.Open();
                // the column is read (the Importação test may have written rows)
                Assert.InRange(Convert.ToInt32(new SqlCommand("SELECT COUNT(EIM_LINHAS_CONCLUÍDAS) FROM tbEstadoImportacao", conexao).ExecuteScalar()), 0, int.MaxValue);
            }
        }

        /// <summary>
        /// The new store's settings screen, opened by the new-store menu, saves the client's name typed alone: the store starts
        /// on the system's nutrition standard, an entry of the screen's list.
        /// </summary>
        [Fact]
        public void NovaLoja_ConfiguracaoSalvaSoComONomeDoCliente()
        {
            using (var conexao = new SqlConnection(LojaNegocio.RetornaLoja(1).StringConexaoSenhaDesmascarada))
            {
                conexao.Open();
                Assert.True("Loja Centro".Equals(new SqlCommand("SELECT CFG_NOME_CLIENTE FROM tbConfiguracao", conexao).ExecuteScalar()), string.Join(", ", central.MensagensDaConfiguracao));
            }
            Assert.Single(central.MensagensDaConfiguracao);
        }

        /// <summary>A department typed on its screen, opened from the menu, as the other registers need one.</summary>
        private static void CadastraDepartamento(Janelas janelas, Form principal, int loja = 1, int codigo = 5, string nome = "FRIOS")
        {
            if (!string.IsNullOrEmpty(new DepartamentoNegocio(loja).SelecionaPorCodigo(codigo)?.Codigo))
                return;
            janelas.Ao("frCadDepartamento", f =>
            {
                Navegador(f).FazNovo();
                Texto(f, "txtCodigo", codigo.ToString());
                Texto(f, "txtDescricao", nome);
                Navegador(f).FazSalvar();
            });
            Executa(principal, "miDepartamento_Click");
        }

        [Fact]
        public void Departamento_SalvaPelaTela()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                CadastraDepartamento(janelas, principal);
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            Assert.Equal("FRIOS", new DepartamentoNegocio(1).SelecionaPorCodigo(5).Descricao);
        }

        [Fact]
        public void Item_SalvaPelaTela()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                CadastraDepartamento(janelas, principal);
                janelas.Ao("frCadItem", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigoItem", "4321");
                    Texto(f, "txtLinhaDescritivo1", "PRESUNTO");
                    Texto(f, "txtPreco", "19,90");
                    ((ComboBox)Campo(f, "cbDepartamento")).SelectedValue = "5";
                    Navegador(f).FazSalvar();
                });
                Executa(principal, "AbreCadastro");
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            Assert.StartsWith("PRESUNTO", new ItemNegocio(1).SelecionaPorCodigo(4321).Descricao);
        }

        [Fact]
        public void Fornecedor_SalvaPelaTela()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frCadFornecedor", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigoMGV", "7");
                    Texto(f, "txtCodigoArquivoTexto", "7");
                    Texto(f, "txtObservacao", "Laticinios");
                    Texto(f, "txtFornecedor", "LATICINIOS DO VALE");
                    Navegador(f).FazSalvar();
                });
                Executa(principal, "miFornecedor_Click");
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            Assert.StartsWith("LATICINIOS DO VALE", new FornecedorNegocio(1).SelecionaPorCodigo(7).Dados);
        }

        [Fact]
        public void Operador_SalvaPelaTela()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frCadOperador", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigo", "3");
                    Texto(f, "txtOperador", "ANA");
                    Texto(f, "txtNome", "Ana Souza");
                    Texto(f, "txtSenha", "1234");
                    Texto(f, "txtSenhaConfirma", "1234");
                    Navegador(f).FazSalvar();
                });
                Executa(principal, "AbreOperadores");
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            Assert.Equal("Ana Souza", new OperadorNegocio(1).SelecionaTOs().Cast<OperadorTO>().Single(o => o.Codigo == "3").Nome);
        }

        /// <summary>An operator's login changed on the screen to another operator's is refused, not saved twice.</summary>
        [Fact]
        public void Operador_EdicaoRecusaLoginDeOutro()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frCadOperador", f =>
                {
                    foreach (string login in new[] { "CAIO", "DUDA" })
                    {
                        Navegador(f).FazNovo();
                        Texto(f, "txtCodigo", login == "CAIO" ? "6" : "7");
                        Texto(f, "txtOperador", login);
                        Texto(f, "txtNome", login);
                        Texto(f, "txtSenha", "1234");
                        Texto(f, "txtSenhaConfirma", "1234");
                        Navegador(f).FazSalvar();
                    }
                    Navegador(f).FazUltimo();
                    Navegador(f).EstadoInsercaoEdicao();
                    Texto(f, "txtOperador", "CAIO");
                    Texto(f, "txtSenha", "1234");
                    Texto(f, "txtSenhaConfirma", "1234");
                    Navegador(f).FazSalvar();
                    Navegador(f).FazIgnorar();
                });
                Executa(principal, "AbreOperadores");
                principal.Close();
                Assert.NotEmpty(janelas.Mensagens);
            }
            Assert.Equal("DUDA", new OperadorNegocio(1).SelecionaTOs().Cast<OperadorTO>().Single(o => o.Codigo == "7").Operador.Trim());
        }

        /// <summary>The store's name edited on its details screen is saved in the store list and shown in the tree.</summary>
        [Fact]
        public void Loja_EdicaoSalvaPelaTela()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frCfgLojasDetalhe", f =>
                {
                    Texto(f, "txtDescricao", "Loja Norte");
                    Clica(f, "btnSalvar");
                });
                Executa(principal, "editarDadosDaLojaToolStripMenuItem_Click");
                Assert.Equal("0001 - Loja Norte", ((TreeView)Campo(principal, "trvLojas")).Nodes[0].Nodes["1"].Text);
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            Assert.Equal("Loja Norte", LojaNegocio.RetornaLoja(1).Nome);
        }

        /// <summary>
        /// A 4N scale typed on its register, opened from the menu, in the department of
        /// CadastraDepartamento: the store's scale settings saved (once) on the screen its
        /// Configuração button opens, the store's labels taken from the catalogue on the screen its
        /// Etiqueta button opens; a port of 0 keeps the register's default port.
        /// </summary>
        private static void CadastraBalanca(Janelas janelas, Form principal, int codigo, string ip, int porta, int loja = 1)
        {
            bool comConfiguracao = new ParametroBalancaNegocio(loja).SelecionaPorCodigo(1) != null;
            janelas.Ao("frCadConfParametroBalanca", f =>
            {
                if (comConfiguracao)
                    return;
                Navegador(f).FazNovo();
                Texto(f, "txtCodigo", "1");
                Texto(f, "txtDescricao", "PADRAO");
                Texto(f, "txtSenha", "1234");
                Navegador(f).FazSalvar();
            });
            janelas.Ao("frEtiquetasLoja", f =>
            {
                var etiquetas = (CheckedListBox)Campo(f, "ckListaEtiquetas");
                for (int i = 0; i < etiquetas.Items.Count; i++)
                    etiquetas.SetItemChecked(i, true);
                Clica(f, "btnOK");
            });
            janelas.Ao("frCadBalanca", f =>
            {
                Clica(f, "btnConfiguracao");
                Texto(f, "txtEnderecoRedeMGV7", codigo.ToString());
                Texto(f, "txtEnderecoDeComunicacao", ip);
                ((ComboBox)Campo(f, "cbModeloBalanca")).SelectedValue = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.BALANCA_4N).ToString();
                Application.DoEvents();
                // the store's labels, taken from the catalogue on the labels screen the scale screen opens
                Clica(f, "btnEtiqueta");
                ((ComboBox)Campo(f, "cbEtiquetaSelecionada")).SelectedIndex = 0;
                ((ComboBox)Campo(f, "cbMeioComunicacao")).SelectedIndex = 0;
                ((ComboBox)Campo(f, "cbConfiguracao")).SelectedIndex = 0;
                ((ComboBox)Campo(f, "cbDepartamento")).SelectedValue = "5";
                if (porta > 0)
                    ((NumericUpDown)Campo(f, "edPorta")).Value = porta;
                Navegador(f).FazSalvar();
            });
            Executa(principal, "cadastrarNovaBalancaToolStripMenuItem_Click");
        }

        /// <summary>
        /// A scale registered on its screen: a model of the catalogue (one the drivers build), its
        /// medium, and the scale parameters made from the screen's own button.
        /// </summary>
        [Fact]
        public void Balanca_SalvaPelaTela()
        {
            int modelo = (int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.BALANCA_4N;
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                CadastraDepartamento(janelas, principal);
                CadastraBalanca(janelas, principal, 1, "127.0.0.1", 0);
                // the scale under its store in the tree, where its menu (edit, delete) and tabs are
                var arvore = (TreeView)Campo(principal, "trvLojas");
                arvore.SelectedNode = arvore.Nodes[0].Nodes["1"];
                Application.DoEvents();
                Assert.Contains(arvore.Nodes[0].Nodes["1"].Nodes.Cast<TreeNode>(), n => n.Text == "Balança 0001");
                principal.Close();
                Assert.Empty(janelas.Mensagens);
            }
            BalancaTO balanca = new BalancaNegocio(1).SelecionaPorCodigo(1, false);
            Assert.Equal(modelo, balanca.CodTipoBalanca);
            // the catalogue's model is one the load's driver factory builds
            Assert.NotNull(Alnolor.MGV7.Comunicacao.Balancas.FabricaBalanca.Instancia.CriaBalanca(1, (Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum)balanca.MeioComunicacao, balanca.EnderecoIP, 4001, "1234", null, (Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum)balanca.CodTipoBalanca, false, null, 1));
        }

        /// <summary>
        /// A new store's load as a user asks it: a scale registered on its register's screens at the
        /// scale stand-in's address and port, an item typed with its price in cents, and the main
        /// window's Carga, which queues the request. Behind the licence 035's store controller sends
        /// it, and the scale receives the item with the price as typed (code 004322, price 001250).
        /// </summary>
        [Fact]
        public void Carga_DaBalancaCadastradaPelaTelaChegaComOPrecoDigitado()
        {
            // the screens read numbers in the current culture, as the README starts the program (pt_BR)
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            string carga;
            try
            {
                carga = CargaNaBalanca(3, 7, "127.0.0.13", (janelas, principal) =>
                {
                    janelas.Ao("frCadItem", f =>
                    {
                        Navegador(f).FazNovo();
                        Texto(f, "txtCodigoItem", "4322");
                        Texto(f, "txtLinhaDescritivo1", "QUEIJO MINAS");
                        Texto(f, "txtPreco", "12,50");
                        ((ComboBox)Campo(f, "cbDepartamento")).SelectedValue = "5";
                        Navegador(f).FazSalvar();
                    });
                    Executa(principal, "AbreCadastro");
                });
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
            Assert.Contains("004322001250", carga);
        }

        /// <summary>
        /// The main window's Importação on a store with a scale: an item file of the store's standard, chosen on the
        /// screen, ends with the success message, and the main window's Carga after it sends the imported item to the scale.
        /// </summary>
        [Fact]
        public void Importacao_NaLojaComBalancaTerminaComSucessoEACargaLevaOItem()
        {
            string arquivos = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp027_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(arquivos, "ITENSMGV.TXT"), "05" + "0" + "004323" + "001375" + "010" + "MUSSARELA".PadRight(25) + "".PadRight(25)
                + "000000" + "000" + "0000" + "1" + "1" + "0000" + "000000000000" + "00000000000" + "0" + "\r\n");
            string carga;
            try
            {
                carga = CargaNaBalanca(4, 8, "127.0.0.14", (janelas, principal) =>
                {
                    int antes = janelas.Mensagens.Count;
                    Form importacao = null;
                    // the folder dialog (Mono's DialogForm): the folder the user picks, then OK
                    janelas.Ao("DialogForm", f =>
                    {
                        ((FolderBrowserDialog)Campo(importacao, "FdPastaImportacao")).SelectedPath = arquivos;
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    janelas.Ao("frImportarArquivo", f =>
                    {
                        importacao = f;
                        ((CheckBox)Campo(f, "ckItens")).Checked = true;
                        Clica(f, "btnSalvar");
                    });
                    Executa(principal, "AbreImportacao");
                    Assert.Equal(new[] { TraducaoAlnolor.ObtemInstancia().TraduzTag(110503) }, janelas.Mensagens.Skip(antes));
                });
            }
            finally
            {
                Directory.Delete(arquivos, true);
            }
            Assert.Contains("004323001375", carga);
        }

        /// <summary>
        /// A load as a user asks it: the department and a scale registered on the main window's screens at the scale
        /// stand-in's address and a free port, what <paramref name="antes"/> does in the window, then the main window's Carga
        /// of the items' "Completa", which queues the request. Behind the licence 035's store controller sends it; the
        /// scale's one load file is returned.
        /// </summary>
        private string CargaNaBalanca(int codigo, int numeroCarga, string ip, Action<Janelas, MGV7Central.frPrincipal> antes, int loja = 1)
        {
            var escuta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            escuta.Start();
            int porta = ((System.Net.IPEndPoint)escuta.LocalEndpoint).Port;
            escuta.Stop();
            string pasta = Path.Combine(Path.GetTempPath(), "carga027_" + Guid.NewGuid().ToString("N"));
            var balanca = new Balancas.Balanca { Codigo = codigo, NumeroCarga = numeroCarga, Pasta = pasta };
            try
            {
                using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
                using (MGV7Central.frPrincipal principal = AbrePrincipal(loja))
                {
                    CadastraDepartamento(janelas, principal, loja);
                    CadastraBalanca(janelas, principal, codigo, ip, porta, loja);
                    antes(janelas, principal);
                    janelas.Ao("frSolicitarCargaBalancas", f =>
                    {
                        ((RadioButton)Campo(f, "rbOTItemCompleta")).Checked = true;
                        Clica(f, "btnSolicitaCarga");
                    });
                    Executa(principal, "AbreCarga");
                    principal.Close();
                }
                ControleTests.EnviaOPedidoDaFila(InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada, balanca, System.Net.IPAddress.Parse(ip), porta, loja);
            }
            finally
            {
                balanca.Para();
            }
            string carga = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Assert.Single(Directory.GetFiles(pasta, "carga_*.bin"))));
            Directory.Delete(pasta, true);
            return carga;
        }

        /// <summary>
        /// A SETUP start of the program in the given mode: on the first-time wizard the given steps'
        /// buttons are clicked (their screens run by the caller's handlers), the wizard is left and the
        /// login cancelled. Tells whether the steps were marked configured.
        /// </summary>
        private static bool PassoDoAssistente(Janelas janelas, string modo, params string[] passos)
        {
            bool configurado = false;
            InformacoesMGV.RodouWizard = false;
            janelas.Ao("frSplash", null);
            janelas.Ao("frWizardConfiguracao", f =>
            {
                configurado = true;
                foreach (string passo in passos)
                {
                    var botao = (Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv.ucBotaoWizard)Campo(f, passo);
                    ((Button)Campo(botao, "btnConfigurar")).PerformClick();
                    configurado &= botao.Configurado;
                }
                ((Alnolor.Componentes.Wizard.WizardControl)Campo(f, "wizardControl1")).CancelButton.PerformClick();
            });
            janelas.Ao("frLogin", f => Clica(f, "btnCancelar"));
            try
            {
                LacoDoPrograma.NestaThread();
                typeof(MGV7Central.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { modo, "SETUP" } });
            }
            finally
            {
                InformacoesMGV.ModoSetup = false;
                ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
            }
            return configurado;
        }

        /// <summary>
        /// The SETUP start of a central (no store logged in): the wizard's department step opens the
        /// department register, and what is typed there is saved in the central's database and
        /// marks the step configured. The wizard is then left, and the login cancelled.
        /// </summary>
        [Fact]
        public void AssistenteSetup_PassoDepartamentoSalvaNaCentral()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            {
                janelas.Ao("frCadDepartamento", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigo", "6");
                    Texto(f, "txtDescricao", "PADARIA");
                    Navegador(f).FazSalvar();
                });
                Assert.True(PassoDoAssistente(janelas, "CENTRAL", "ucBotaoDepto"), string.Join(", ", janelas.Abertas) + " | " + string.Join(", ", janelas.Mensagens));
            }
            Assert.Equal("PADARIA", new DepartamentoNegocio(ControleConexoesBancos.UN_MATRIZ).SelecionaPorCodigo(6).Descricao);
        }

        /// <summary>
        /// The SETUP start of a central with its store (CENTRALLOJA) after the store was chosen in an
        /// earlier start's main window: the wizard's department and scale steps open the registers of
        /// that store, and what is saved there marks the steps configured and is in the store's database.
        /// The wizard is then left, and the login cancelled.
        /// </summary>
        [Fact]
        public void AssistenteSetup_PassosDepartamentoEBalancaNaLojaEscolhida()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            {
                // the store chosen in the main window's tree
                using (MGV7Central.frPrincipal principal = AbrePrincipal())
                    principal.Close();
                janelas.Ao("frCadDepartamento", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigo", "8");
                    Texto(f, "txtDescricao", "ACOUGUE");
                    Navegador(f).FazSalvar();
                });
                janelas.Ao("frCadConfParametroBalanca", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigo", "2");
                    Texto(f, "txtDescricao", "ASSISTENTE");
                    Texto(f, "txtSenha", "1234");
                    Navegador(f).FazSalvar();
                });
                janelas.Ao("frEtiquetasLoja", f =>
                {
                    var etiquetas = (CheckedListBox)Campo(f, "ckListaEtiquetas");
                    for (int i = 0; i < etiquetas.Items.Count; i++)
                        etiquetas.SetItemChecked(i, true);
                    Clica(f, "btnOK");
                });
                janelas.Ao("frCadBalanca", f =>
                {
                    Navegador(f).FazNovo();
                    Clica(f, "btnConfiguracao");
                    Texto(f, "txtEnderecoRedeMGV7", "2");
                    Texto(f, "txtEnderecoDeComunicacao", "127.0.0.2");
                    ((ComboBox)Campo(f, "cbModeloBalanca")).SelectedValue = ((int)Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum.BALANCA_4N).ToString();
                    Application.DoEvents();
                    Clica(f, "btnEtiqueta");
                    ((ComboBox)Campo(f, "cbEtiquetaSelecionada")).SelectedIndex = 0;
                    ((ComboBox)Campo(f, "cbMeioComunicacao")).SelectedIndex = 0;
                    ((ComboBox)Campo(f, "cbConfiguracao")).SelectedIndex = 0;
                    ((ComboBox)Campo(f, "cbDepartamento")).SelectedValue = "8";
                    Navegador(f).FazSalvar();
                });
                bool configurado;
                try
                {
                    // a new start, in which only the command line's mode is on and no store is in memory
                    InformacoesMGV.ModoCentral = false;
                    foreach (string campo in new[] { "lojaLogada", "codigoLojaLogada" })
                        typeof(InformacoesMGV).GetField(campo, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                    configurado = PassoDoAssistente(janelas, "CENTRALLOJA", "ucBotaoDepto", "ucBotaoBalanca");
                }
                finally
                {
                    InformacoesMGV.ModoCentralLoja = false;
                    InformacoesMGV.ModoCentral = true;
                }
                Assert.True(configurado, string.Join(", ", janelas.Abertas) + " | " + string.Join(", ", janelas.Mensagens));
                // the wizard's confirmation on leaving it, and no error
                Assert.Single(janelas.Mensagens);
            }
            Assert.Equal("ACOUGUE", new DepartamentoNegocio(1).SelecionaPorCodigo(8).Descricao);
            Assert.Equal("127.0.0.2", new BalancaNegocio(1).SelecionaPorCodigo(2, false).EnderecoIP);
        }

        /// <summary>
        /// "Fazer logoff" on the main window the program's loop opened: the window closes and the
        /// login comes back. Cancelled there after a logoff, the main window opens again; its "Sair" ends the program.
        /// </summary>
        [Fact]
        public void Logoff_VoltaAoLogin()
        {
            int logins = 0;
            var principais = new List<MGV7Central.frPrincipal>();
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (var relogio = new Timer { Interval = 500 })
            {
                janelas.Ao("frSplash", null);
                janelas.Ao("frLogin", f =>
                {
                    if (++logins > 1)
                    {
                        Clica(f, "btnCancelar");
                        return;
                    }
                    Texto(f, "txtLogin", "ADMING");
                    Texto(f, "txtSenha", "ADMING");
                    Clica(f, "btnOK");
                });
                relogio.Tick += (s, e) =>
                {
                    var principal = Application.OpenForms.OfType<MGV7Central.frPrincipal>().FirstOrDefault(p => p.Visible);
                    if (principal == null || principais.Contains(principal) || !((Timer)Campo(principal, "timerVerificaLicenca")).Enabled)
                        return;
                    principais.Add(principal);
                    // the menu item clicked, with no DoEvents after it: under Mono a DoEvents run once
                    // the window is gone takes the loop's quit message and drops it
                    string item = principais.Count == 1 ? "logoffToolStripMenuItem" : "sairXXToolStripMenuItem";
                    principal.BeginInvoke((Action)(() => ((ToolStripMenuItem)Campo(principal, item)).PerformClick()));
                };
                relogio.Start();
                try
                {
                    LacoDoPrograma.NestaThread();
                    typeof(MGV7Central.frPrincipal).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "CENTRAL" } });
                }
                finally
                {
                    ControleConexoesBancos.Objeto.GerarExcecaoSeFaltarBancoControlado = false;
                }
                Assert.Empty(janelas.Mensagens);
            }
            Assert.Equal(2, logins);
            Assert.Equal(2, principais.Count);
        }

        /// <summary>
        /// The log query, expiry, media, image and contingency screens, and 041's control panel, open from the window's
        /// handlers with no error.
        /// </summary>
        [Fact]
        public void Telas_AbremPelosManipuladores()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                foreach (string manipulador in new[] { "ConsultaLog", "btnGestaoValidade_Click", "miMidias_Click", "miImagem_Click", "AbreContingencia", "btnPainelControle_Click" })
                    Executa(principal, manipulador);
                principal.Close();
                Assert.Equal(new[] { "FrConsultaLogAplicacao", "frGestaoTransacao", "frCadMidia", "frCadImagem", "frConfigurarContingencia", "frPrincipal" }, janelas.Abertas);
                Assert.Empty(janelas.Mensagens);
            }
        }

        /// <summary>
        /// The extra-information and operator registers ticked on the registers screen, opened from the control panel's
        /// icon: at the store the window shows the extra-information menu item and the operators button, and the menu
        /// item opens its screen.
        /// </summary>
        [Fact]
        public void CadastrosMarcados_MostramOMenuDeInformacaoExtraEOBotaoDeOperadores()
        {
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frFuncionalidadesECadastros", f =>
                {
                    var lista = (CheckedListBox)Campo(f, "cklCadastros");
                    for (int i = 0; i < lista.Items.Count; i++)
                        if (new[] { "11", "27" }.Contains(((FuncionalidadesMGVTO)lista.Items[i]).Codigo))
                            lista.SetItemChecked(i, true);
                    Clica(f, "btnSalvar");
                });
                janelas.Ao("frPrincipal", painel =>
                {
                    var icones = (ListView)Campo(painel, "lvItensPainel");
                    icones.FocusedItem = icones.Items.Cast<ListViewItem>().Single(i => "115610".Equals(i.Tag));
                    painel.GetType().GetMethod("listView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(painel, new object[] { icones, EventArgs.Empty });
                });
                var arvore = (TreeView)Campo(principal, "trvLojas");
                arvore.SelectedNode = arvore.Nodes[0];
                Executa(principal, "btnPainelControle_Click");
                Seleciona(principal, 1);
                var informacaoExtra = (ToolStripItem)Campo(principal, "miInfExtra");
                Assert.True(informacaoExtra.Available);
                Assert.True(((ToolStripItem)Campo(principal, "btnOperadores")).Available);
                informacaoExtra.PerformClick();
                Application.DoEvents();
                principal.Close();
                Assert.Equal(new[] { "frPrincipal", "frFuncionalidadesECadastros", "frCadInformacaoExtra" }, janelas.Abertas);
            }
        }

        /// <summary>
        /// The security policy screen, opened from the control panel of the central made by the script, shows the policy's
        /// defaults (waiting time 3, port 2305); an encryption type chosen on it is saved with only the success message, and
        /// is on the screen when it opens again.
        /// </summary>
        [Fact]
        public void Politicas_AbremComOsPadroesESalvamOTipoDeCriptografia()
        {
            decimal espera = 0;
            string porta = null;
            object lido = null;
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                janelas.Ao("frPoliticas", f =>
                {
                    espera = ((NumericUpDown)Campo(f, "edTempoEsperaItensIndividuais")).Value;
                    porta = ((Control)Campo(f, "txtPortaTCP")).Text;
                    ((ComboBox)Campo(f, "cbTipoIntegracao")).SelectedValue = Alnolor.MGV7.Comuns.Enums.TipoCriptografiaEnum.Brarito;
                    Clica(f, "btnSalvar");
                });
                // the panel's policy icon, double-clicked twice: the second time the screen is only read
                janelas.Ao("frPrincipal", painel =>
                {
                    var icones = (ListView)Campo(painel, "lvItensPainel");
                    Action abre = () =>
                    {
                        icones.FocusedItem = icones.Items.Cast<ListViewItem>().Single(i => "115205".Equals(i.Tag));
                        painel.GetType().GetMethod("listView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(painel, new object[] { icones, EventArgs.Empty });
                    };
                    abre();
                    janelas.Ao("frPoliticas", f => lido = ((ComboBox)Campo(f, "cbTipoIntegracao")).SelectedValue);
                    abre();
                });
                // the chain's root in the tree, where the panel opens on the central
                var arvore = (TreeView)Campo(principal, "trvLojas");
                arvore.SelectedNode = arvore.Nodes[0];
                Executa(principal, "btnPainelControle_Click");
                principal.Close();
                Assert.Equal(new[] { "frPrincipal", "frPoliticas", "frPoliticas" }, janelas.Abertas);
                // the save's, and no error on opening or after the save
                Assert.Single(janelas.Mensagens);
            }
            // the fixture's other imports read plain files: the policy goes back to no encryption
            var politica = new PoliticaSegurancaNegocio();
            politica.CarregaPoliticaSegurancaAtual();
            politica.FPoliticaSegurancaTO.AlgoritimoCriptografia = Alnolor.MGV7.Comuns.Enums.TipoCriptografiaEnum.NaoUtiliza;
            Assert.True(politica.Salva());
            Assert.Equal(3, espera);
            Assert.Equal("2305", porta);
            Assert.Equal(Alnolor.MGV7.Comuns.Enums.TipoCriptografiaEnum.Brarito, lido);
        }

        /// <summary>
        /// A store added from the window's new-store menu (the licence allowing one more), and in the fixture's store a
        /// department and an item in it typed on their screens.
        /// </summary>
        private void LojaComItem(int loja, string nome, int item, string descricao)
        {
            InformacoesMGV.MaxLojasLMP = LojaNegocio.RetornaListaSomenteLojas("").Count + 1;
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                CadastraDepartamento(janelas, principal, 1, 10, "PADARIA");
                janelas.Ao("frCadItem", f =>
                {
                    Navegador(f).FazNovo();
                    Texto(f, "txtCodigoItem", item.ToString());
                    Texto(f, "txtLinhaDescritivo1", descricao);
                    Texto(f, "txtPreco", "10");
                    ((ComboBox)Campo(f, "cbDepartamento")).SelectedValue = "10";
                    Navegador(f).FazSalvar();
                });
                Executa(principal, "AbreCadastro");
                NoBancoDeDados(janelas, central.Porta);
                NaNovaLoja(janelas, loja, nome);
                Executa(principal, "CadastrarNovaLoja");
                principal.Close();
            }
        }

        /// <summary>
        /// The tree's "Copiar dados da loja" on the fixture's store, the given box ticked on the copy screen, then "Colar dados
        /// para loja" on the given store, answered Yes and OK: the paste shows only its confirmation and its question, and
        /// the list of what was copied is returned.
        /// </summary>
        private static string CopiaEColaNaLoja(Janelas janelas, MGV7Central.frPrincipal principal, string caixa, int loja)
        {
            string copiados = null;
            janelas.Ao("frCopiarLoja", f =>
            {
                ((CheckBox)Campo(f, caixa)).Checked = true;
                Clica(f, "btnSalvar");
            });
            janelas.Ao("frDetalhesArquivoLog", f => copiados = ((Control)Campo(f, "txtDetalhes")).Text);
            janelas.RespondeOK = true;
            int antes = janelas.Mensagens.Count;
            Seleciona(principal, 1);
            Executa(principal, "CopiarLoja");
            Seleciona(principal, loja);
            Executa(principal, "colarToolStripMenuItem_Click");
            Seleciona(principal, loja);
            Assert.Equal(new[] { TraducaoAlnolor.ObtemInstancia().TraduzTag(3), TraducaoAlnolor.ObtemInstancia().TraduzTag(118022) }, janelas.Mensagens.Skip(antes));
            return copiados;
        }

        /// <summary>
        /// The tree's "Copiar dados da loja" of the fixture's store with all its data (a department and an item typed on
        /// their screens there), pasted with "Colar dados para loja" onto a store added from the window with its own
        /// department and scale: only the paste's confirmation and its question show, and on OK the list of what was
        /// copied; the store then holds the department and the item, and the window's Carga brings the item to its scale.
        /// </summary>
        [Fact]
        public void ColarDadosDaLoja_TodosOsDadosChegamNaLojaENaSuaBalanca()
        {
            LojaComItem(3, "Loja Oeste", 4330, "PAO DE QUEIJO");
            string copiados = null;
            string carga = CargaNaBalanca(6, 9, "127.0.0.16", (janelas, principal) =>
                copiados = CopiaEColaNaLoja(janelas, principal, "ckbCopiarTodosDadosLoja", 3), 3);
            Assert.Contains(TraducaoAlnolor.ObtemInstancia().TraduzTag(118006), copiados);
            Assert.Equal("PADARIA", new DepartamentoNegocio(3).SelecionaPorCodigo(10).Descricao);
            Assert.Contains("004330001000", carga);
        }

        /// <summary>
        /// A copy of the fixture's store with only "Itens" ticked (which ticks what items use) pasted onto a new store: the
        /// list names those entities alone, the item reaches the store, and the store's settings stay its own.
        /// </summary>
        [Fact]
        public void ColarDadosDaLoja_SoItensLevaOQueOsItensUsam()
        {
            LojaComItem(4, "Loja Leste", 4331, "BROA");
            string copiados;
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                copiados = CopiaEColaNaLoja(janelas, principal, "ckItens", 4);
                principal.Close();
            }
            var esperados = new[] { 118003, 118010, 118011, 118012, 118013, 118014, 118015, 118016, 118017, 118018, 118067, 118068, 118069, 118019, 117104, 118006 };
            Assert.Equal(esperados.Select(t => TraducaoAlnolor.ObtemInstancia().TraduzTag(t)).OrderBy(t => t),
                copiados.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Skip(1).OrderBy(t => t));
            Assert.StartsWith("BROA", new ItemNegocio(4).SelecionaPorCodigo(4331).Descricao);
            using (var conexao = new SqlConnection(LojaNegocio.RetornaLoja(4).StringConexaoSenhaDesmascarada))
            {
                conexao.Open();
                Assert.Equal(new ConfiguracaoAplicacaoTO().NomeCliente, new SqlCommand("SELECT CFG_NOME_CLIENTE FROM tbConfiguracao", conexao).ExecuteScalar());
            }
        }

        /// <summary>
        /// A second store added from the window's new-store menu (the licence allowing one more) ends
        /// with no error, its settings saved in its new database.
        /// </summary>
        [Fact]
        public void NovaLoja_TerminaComAsConfiguracoesSalvas()
        {
            InformacoesMGV.MaxLojasLMP = LojaNegocio.RetornaListaSomenteLojas("").Count + 1;
            using (var janelas = new Janelas(typeof(MGV7Central.frPrincipal)))
            using (MGV7Central.frPrincipal principal = AbrePrincipal())
            {
                NoBancoDeDados(janelas, central.Porta);
                NaNovaLoja(janelas, 2, "Loja Sul");
                Executa(principal, "CadastrarNovaLoja");
                principal.Close();
            }
            // the row in the store's database, saved with the client's name a new store starts with
            using (var conexao = new SqlConnection(LojaNegocio.RetornaLoja(2).StringConexaoSenhaDesmascarada))
            {
                conexao.Open();
                Assert.Equal(new ConfiguracaoAplicacaoTO().NomeCliente, new SqlCommand("SELECT CFG_NOME_CLIENTE FROM tbConfiguracao", conexao).ExecuteScalar());
            }
        }
    }
}

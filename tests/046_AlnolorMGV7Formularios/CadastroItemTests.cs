using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>The item register of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class CadastroItemTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public CadastroItemTests(SchemaTests.Bancos bancos)
        {
            Conecta(bancos);
            this.bancos = bancos;
        }

        /// <summary>Store 1 of the program is the given store.</summary>
        private static void Conecta(SchemaTests.Bancos loja)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = loja.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        private static T Campo<T>(object form, string nome) where T : class
        {
            return Janelas.Campo(form, nome) as T;
        }

        /// <summary>Closes any message the screen shows while it runs.</summary>
        private static Timer FechaMensagens()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => { foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) aberto.Close(); };
            timer.Start();
            return timer;
        }

        /// <summary>A new item typed on the screen is saved through its navigator into the item register.</summary>
        [Fact]
        public void CadastroItem_SalvaUmItemNovo()
        {
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "5", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            departamento.Salva();

            using (FechaMensagens())
            using (var form = new frCadItem())
            {
                form.Show();
                Application.DoEvents();
                var navegacao = Campo<Navegacao>(form, "navGeral");
                navegacao.FazNovo();
                Campo<Control>(form, "txtCodigoItem").Text = "4321";
                Campo<Control>(form, "txtLinhaDescritivo1").Text = "PRESUNTO";
                Campo<Control>(form, "txtPreco").Text = "19,90";
                Campo<ComboBox>(form, "cbDepartamento").SelectedValue = "5";
                navegacao.FazSalvar();
            }

            ItemTO item = new ItemNegocio(1).SelecionaPorCodigo(4321);
            Assert.StartsWith("PRESUNTO", item.Descricao);
        }

        /// <summary>
        /// A store made by the program with the nutrition and keyboard registers marked, and its departments, a scale and two
        /// nutrition tables taken by 001's folder import: the scale register shows the keyboard panel (not the sound one, whose
        /// register is off); the item register shows its nutrition field, and an item typed there with table 61 chosen is saved
        /// with it. The Carga screen shows the nutrition choice, and the load it asks carries it as chosen, "Completa" or "Não
        /// enviar", to the store's controller, as does the screen when it opens again; sent to the scale stand-in, table 61
        /// goes with "Completa" and not with "Não enviar".
        /// </summary>
        [Fact]
        public void CargaPelaTela_LevaAInformacaoNutricionalEscolhida()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.InformacaoNutricional);
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.Teclado);
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57"));
                File.WriteAllText(pasta + "INFNUTRI.TXT",
                    "N000061" + "0" + "100" + "0" + "01" + "0" + "00" + "0250" + "0125" + "030" + "102" + "005" + "003" + "015" + "00500\r\n" +
                    "N000062" + "0" + "050" + "1" + "01" + "1" + "00" + "0180" + "0090" + "050" + "040" + "020" + "011" + "016" + "00123\r\n");
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);
                // the load the import queued
                EnviaABalanca57(nova, 4);

                // the scale register's tab of the advanced options
                using (new Janelas(typeof(frCadBalanca)))
                using (var form = new frCadBalanca("57"))
                {
                    form.Show();
                    Application.DoEvents();
                    var avancado = Campo<TabPage>(form, "tabPage3");
                    ((TabControl)avancado.Parent).SelectedTab = avancado;
                    Application.DoEvents();
                    Assert.True(Campo<Control>(form, "pnlTeclado").Visible);
                    Assert.False(Campo<Control>(form, "pnlSomAmbiente").Visible);
                }

                using (var janelas = new Janelas(typeof(frCadItem)))
                using (var form = new frCadItem())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<Control>(form, "pnlInfNutri").Visible);
                    var navegacao = Campo<Navegacao>(form, "navGeral");
                    navegacao.FazNovo();
                    Janelas.Texto(form, "txtCodigoItem", "4357");
                    Janelas.Texto(form, "txtLinhaDescritivo1", "QUEIJO MINAS");
                    Janelas.Texto(form, "txtPreco", "12,50");
                    Campo<ComboBox>(form, "cbDepartamento").SelectedValue = "31";
                    Campo<ComboBox>(form, "cbInfNutricional").SelectedValue = "61";
                    navegacao.FazSalvar();
                    Assert.Empty(janelas.Mensagens);
                }
                Assert.Equal(61, new ItemNegocio(1).SelecionaPorCodigo(4357).CodInfoNutricional);

                Assert.Equal(OpcoesComunicacaoEnum.NaoEnviar, PedidoDeCarga(nova, "rbOTInfoNutricionalNaoEnviar")[TipoDadoEnum.InformacaoNutricional]);
                Assert.DoesNotContain("000061", EnviaABalanca57(nova, 5));
                Assert.Equal(OpcoesComunicacaoEnum.Completo, PedidoDeCarga(nova, "rbOTInfoNutricionalCompleta")[TipoDadoEnum.InformacaoNutricional]);
                Assert.Contains("000061", EnviaABalanca57(nova, 6));
                // opened again, the screen shows the last load's choice
                using (new Janelas(typeof(frSolicitarCargaBalancas)))
                using (var form = new frSolicitarCargaBalancas())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<RadioButton>(form, "rbOTInfoNutricionalCompleta").Checked);
                }
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with scale 57, of a model with operators, taken by 001's folder import: on the scale
        /// settings screen lot "Solicitado", 2 lines of item text, supervision by password, command mode with barcode and a
        /// password are saved. A Carga with "Configuração: Completa" brings the scale stand-in the settings block, whose bytes
        /// at the whole record's offsets carry those choices (the block's parameters, its flex part and its command mode);
        /// with "Configuração: Não enviar" no settings block goes, and the items still do.
        /// </summary>
        [Fact]
        public void CargaPelaTela_LevaAConfiguracaoDaBalanca()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                string balanca = ImportacaoPastaTests.Balancas("57");
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", balanca.Substring(0, 4) + ((int)TipoBalancaEnum.BALANCA_4UNO).ToString("00") + balanca.Substring(6));
                File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000957"));
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);
                // the load the import queued
                EnviaABalanca57(nova, 4);

                ExportarArquivoTests.NaTelaDeParametros(form =>
                {
                    Janelas.Texto(form, "txtSenha", "8642");
                    ExportarArquivoTests.Marca(form, "ckDigitacaoLote");
                    foreach (string escolha in new[] { "rbTipoLoteSolicitado", "rbTipoDescritivoDuasLinhas", "rbControleSupervisaoSenha", "rbMCLigadoComBarcode" })
                        ExportarArquivoTests.Marca(form, escolha);
                    Campo<Navegacao>(form, "navGeral").btnSalvar.PerformClick();
                });

                PedidoDeCarga(nova, "rbOTConfiguracaoCompleta");
                string carga = EnviaABalanca57(nova, 5);
                Assert.Contains("QUEIJO 000957", carga);
                // the password stands at offset 5 of the block
                int inicio = carga.IndexOf("8642") - 5;
                Assert.True(inicio >= 0);
                // item text (2 lines, sent less one), supervision, lot type and command mode, at the record's offsets
                Assert.Equal("1" + "2" + "2" + "3", "" + carga[inicio + 2] + carga[inicio + 38] + carga[inicio + 66] + carga[inicio + 75]);

                PedidoDeCarga(nova, "rbOTConfiguracaoNaoEnviar");
                carga = EnviaABalanca57(nova, 6);
                Assert.Contains("QUEIJO 000957", carga);
                Assert.DoesNotContain("8642", carga);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the extra-information, media and keyboard registers marked, and a 4N scale, two
        /// extra informations and two media taken by 001's folder import: the scale register enables the keyboard choice for the
        /// scale's model. Sent to the scale stand-in, a Carga with "Informações Extras" and "Mídias" "Não enviar" brings neither;
        /// with both "Completa" it brings each extra information's text up to the model's five lines, and one media record (code,
        /// type, size of its file, not disabled, no update) per media.
        /// </summary>
        [Fact]
        public void CargaPelaTela_LevaInformacoesExtrasEMidias()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.InformacaoExtra);
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.Midias);
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.Teclado);
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57"));
                File.WriteAllText(pasta + "TXINFO.TXT", "000071" + "CONSERVACAO".PadRight(100) + "MANTER REFRIGERADO\r\n"
                    + "000072" + "ALERGICOS".PadRight(100) + "CONTEM LACTOSE".PadRight(5 * 56) + "SEXTA LINHA\r\n");
                Directory.CreateDirectory(pasta + "MIDIAS");
                File.WriteAllText(pasta + "MIDIAS.TXT", "001025" + "09" + "PROMO VERAO".PadRight(100) + "".PadRight(16) + "1234567" + "1" + "PROMO1|\r\n"
                    + "001026" + "09" + "PROMO INVERNO".PadRight(100) + "".PadRight(16) + "1234567" + "1" + "PROMO2|\r\n");
                File.WriteAllText(pasta + "MIDIAS/PROMO1", "imagem 1");
                File.WriteAllText(pasta + "MIDIAS/PROMO2", "imagem dois");
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);
                // the load the import queued
                EnviaABalanca57(nova, 4);

                using (new Janelas(typeof(frCadBalanca)))
                using (var form = new frCadBalanca("57"))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<Control>(form, "cbTeclado").Enabled);
                }

                Func<int, int, string> midia = (codigo, tamanho) => System.Text.Encoding.ASCII.GetString(new[] { codigo, 9, tamanho, 0, 0 }.SelectMany(BitConverter.GetBytes).ToArray());
                PedidoDeCarga(nova, "rbOTInfoExtraNaoEnviar", "rbOTMidiaNaoEnviar");
                string carga = EnviaABalanca57(nova, 5);
                Assert.DoesNotContain("MANTER REFRIGERADO", carga);
                Assert.DoesNotContain(midia(1025, 8), carga);
                PedidoDeCarga(nova, "rbOTInfoExtraCompleta", "rbOTMidiaCompleta");
                carga = EnviaABalanca57(nova, 6);
                Assert.Contains("MANTER REFRIGERADO", carga);
                Assert.Contains("CONTEM LACTOSE", carga);
                Assert.DoesNotContain("SEXTA LINHA", carga);
                Assert.Contains(midia(1025, 8), carga);
                Assert.Contains(midia(1026, 11), carga);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the image register marked, scale 57 taken by 001's folder import and an image saved
        /// by its register: the scale register's "Associar" of the image panel opens the manual association screen on its image
        /// tab alone; the image chosen there for scale 57 and confirmed is listed as associated, and kept for the scale.
        /// </summary>
        [Fact]
        public void CadastroBalanca_AssociaUmaImagemPelaAbaDeImagens()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.Imagem);
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57"));
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);
                var imagem = new ImagemNegocio(1) { Codigo = "30", Nome = "LOGO", Posicionamento = PosicionamentoImagemEnum.Item, NovoRegistro = true };
                using (var bitmap = new System.Drawing.Bitmap(8, 8))
                using (var arquivo = new MemoryStream())
                {
                    bitmap.Save(arquivo, System.Drawing.Imaging.ImageFormat.Bmp);
                    imagem.Imagem = arquivo.ToArray();
                }
                Assert.True(imagem.Salva(), imagem.MensagemErroCadastro);

                string[] abas = null;
                int associadas = -1;
                // the program's store list, as the service and the central read it
                Servicos.EscreveLojasLst(nova);
                InformacoesMGV.VerificaSeEModoCentral();
                LojaNegocio.ObtemLojasConfiguradas();
                Conecta(nova);
                try
                {
                    using (var janelas = new Janelas(typeof(frCadBalanca)))
                    using (var form = new frCadBalanca("57"))
                    {
                        janelas.Ao("frAssociaDesassociaBalanca", f => Janelas.Clica(f, "btnConfirmar"));
                        janelas.Ao("frAssociarDesassociarDadosManualmente", f =>
                        {
                            abas = Campo<TabControl>(f, "tcEntidades").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                            var balancas = Campo<ComboBox>(f, "cbBalanca");
                            balancas.SelectedIndex = balancas.Items.Cast<object>().ToList().FindIndex(b => b.ToString().EndsWith("57"));
                            Application.DoEvents();
                            var disponiveis = Campo<DataGridView>(f, "gvImagensDisponiveis");
                            disponiveis.ClearSelection();
                            disponiveis.Rows.Cast<DataGridViewRow>().Single(r => ((ImagemTO)r.DataBoundItem).Codigo == "30").Selected = true;
                            Janelas.Clica(f, "btnSalvar");
                            associadas = Campo<DataGridView>(f, "gvImagensAssociadas").Rows.Count;
                        });
                        form.Show();
                        Application.DoEvents();
                        var botao = Campo<Button>(form, "btnAssociarImagem");
                        for (Control pai = botao; pai != null; pai = pai.Parent)
                            if (pai is TabPage) ((TabControl)pai.Parent).SelectedTab = (TabPage)pai;
                        Application.DoEvents();
                        botao.PerformClick();
                        Assert.Empty(janelas.Mensagens);
                    }
                }
                finally
                {
                    InformacoesMGV.ModoCentral = false;
                    File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
                }
                Assert.Equal(new[] { "pImagens" }, abas);
                Assert.Equal(1, associadas);
                Assert.Equal(new[] { "30" }, new ImagemNegocio(1).ConsultaImagensAssociadasBalanca(57, "selecionarImagensAssociadas").Select(i => i.Codigo));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the nutrition register marked and a scale taken by 001's folder import: the load
        /// schedule screen shows the nutrition choice, and a schedule typed there with it "Completa" and media "Alterados" is
        /// on the screen, with its choices, when the screen opens again.
        /// </summary>
        [Fact]
        public void AgendamentoDeCarga_SalvaAsEscolhasDaTela()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                CargaRemotaTests.MarcaCadastro(nova, CadastrosSistemaEnum.InformacaoNutricional);
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("58"));
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);

                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<Control>(form, "pInformacaoNutricional").Visible);
                    var navegacao = Campo<Navegacao>(form, "navGeral");
                    navegacao.FazNovo();
                    Janelas.Texto(form, "txtDescricao", "NOITE");
                    Campo<RadioButton>(form, "rbOTInfoNutricionalCompleta").Checked = true;
                    Campo<RadioButton>(form, "rbOTMidiaAlterados").Checked = true;
                    navegacao.FazSalvar();
                    Assert.Empty(janelas.Mensagens);
                }
                using (new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Campo<Navegacao>(form, "navGeral").FazPrimeiro();
                    Assert.Equal("NOITE", Campo<Control>(form, "txtDescricao").Text);
                    Assert.True(Campo<RadioButton>(form, "rbOTInfoNutricionalCompleta").Checked);
                    Assert.True(Campo<RadioButton>(form, "rbOTMidiaAlterados").Checked);
                }
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with scale 58 in department 31 and scale 59 in department 32, taken by 001's folder
        /// import: on the load schedule screen, a schedule saved for the scale list with scale 59 and one saved for department
        /// 31 open again with their choice and no message; read back as the store's controller reads them when their time
        /// comes, they go to scale 59 and to scale 58; Excluir deletes one.
        /// </summary>
        [Fact]
        public void AgendamentoDeCarga_LevaAsBalancasEscolhidas()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                // scale 59's line with department 32
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("58") + "5932" + ImportacaoPastaTests.Balancas("59").Substring(4));
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);

                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Agenda(form, janelas, "BALANCA", "rbListaBalancas", "frSelecionarBalancas", 59);
                    Agenda(form, janelas, "DEPARTAMENTO", "rbListaDepartamentos", "frSelecionarDepartamentos", 31);
                    Assert.Empty(janelas.Mensagens);
                }
                var envios = new AgendamentoNegocio(1).SelecionaTOs().Cast<AgendamentoTO>().ToDictionary(a => a.Descricao, a => a.ConfiguracaoComunicao);
                Assert.Equal(new[] { 59 }, envios["BALANCA"].ListaCodigosBalancas);
                Assert.Equal(new[] { 31 }, envios["DEPARTAMENTO"].ListaCodigosDepartamentos);
                Assert.Equal(new[] { 58 }, envios["DEPARTAMENTO"].ListaCodigosBalancas);

                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    var navegacao = Campo<Navegacao>(form, "navGeral");
                    var lista = Campo<ListBox>(form, "lbxItensSelecionados");
                    navegacao.FazPrimeiro();
                    Assert.Equal("BALANCA", Campo<Control>(form, "txtDescricao").Text);
                    Assert.True(Campo<RadioButton>(form, "rbListaBalancas").Checked);
                    Assert.EndsWith("59", lista.GetItemText(Assert.Single(lista.Items.Cast<object>())));
                    navegacao.FazProximo();
                    Assert.Equal("DEPARTAMENTO", Campo<Control>(form, "txtDescricao").Text);
                    Assert.True(Campo<RadioButton>(form, "rbListaDepartamentos").Checked);
                    Assert.EndsWith("31", lista.GetItemText(Assert.Single(lista.Items.Cast<object>())));
                    Assert.Empty(janelas.Mensagens);
                    navegacao.btnExcluir.PerformClick();
                }
                Assert.Equal("BALANCA", Assert.Single(new AgendamentoNegocio(1).SelecionaTOs().Cast<AgendamentoTO>()).Descricao);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with scale 57 in department 31, which has the imported item, and scale 58 in department 32,
        /// both on the scale stand-in: a schedule typed on the load schedule screen, active every day at the minute it is typed,
        /// for the scale list with scale 57; when the store's controller checks its schedules, the load it queues reaches scale 57
        /// with the item, and nothing reaches scale 58.
        /// </summary>
        [Fact]
        public void AgendamentoDeCarga_NaHoraChegaSoNaBalancaEscolhida()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57") + "5832" + ImportacaoPastaTests.Balancas("58").Substring(4));
                File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000941"));
                CargaRemotaTests.ImportaDaPasta(nova, pasta);
                Conecta(nova);
                // the load the import queued
                EnviaABalanca57(nova, 4);

                // typed early in a minute, so that the controller checks within it
                while (DateTime.Now.Second > 15)
                    System.Threading.Thread.Sleep(1000);
                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Agenda(form, janelas, "AGORA", "rbListaBalancas", "frSelecionarBalancas", 57);
                    Assert.Empty(janelas.Mensagens);
                }
                var outra = new Balancas.Balanca { Codigo = 58, NumeroCarga = 4, Pasta = Path.Combine(Path.GetTempPath(), "carga046_" + Guid.NewGuid().ToString("N")) };
                outra.Inicia(System.Net.IPAddress.Parse("127.0.0.58"), Periferico.PORTA_ETHERNET_PADRAO);
                try
                {
                    // the load the save queued
                    EnviaABalanca57(nova, 5);
                    Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
                    object controlador = Activator.CreateInstance(tipo, true);
                    tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controlador, "1");
                    tipo.GetMethod("VerificaAgendamentos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controlador, null);
                    Assert.Contains("QUEIJO 000941", EnviaABalanca57(nova, 6));
                    Assert.Empty(Directory.GetFiles(outra.Pasta));
                }
                finally
                {
                    outra.Para();
                    Directory.Delete(outra.Pasta, true);
                }
            }
            Conecta(bancos);
        }

        /// <summary>A new active schedule of the given send type with the items "Completa", at the hour it starts with, with the one scale or department ticked in its selection, saved.</summary>
        private static void Agenda(Form form, Janelas janelas, string descricao, string envio, string selecao, int codigo)
        {
            var navegacao = Campo<Navegacao>(form, "navGeral");
            navegacao.FazNovo();
            Janelas.Texto(form, "txtDescricao", descricao);
            Campo<CheckBox>(form, "ckAtivado").Checked = true;
            Campo<RadioButton>(form, "rbOTItemCompleta").Checked = true;
            Campo<RadioButton>(form, envio).Checked = true;
            janelas.Ao(selecao, dialogo =>
            {
                var caixa = ((System.Collections.Generic.Dictionary<int, CheckBox>)Janelas.Campo(dialogo, "FListaCheckBox"))[codigo];
                // a user ticks only a box that is enabled
                if (caixa.Enabled)
                    caixa.Checked = true;
                Janelas.Clica(dialogo, "btnOk");
            });
            Janelas.Clica(form, "btnSelecionar");
            navegacao.FazSalvar();
        }

        /// <summary>
        /// Behind the licence, the store's controller, with the program's store list as the service has it, sends the one queued
        /// load to the scale stand-in at scale 57's address and the default port; what the scale received.
        /// </summary>
        private static string EnviaABalanca57(SchemaTests.Bancos loja, int numeroCarga)
        {
            string pasta = Path.Combine(Path.GetTempPath(), "carga046_" + Guid.NewGuid().ToString("N"));
            var balanca = new Balancas.Balanca { Codigo = 57, NumeroCarga = numeroCarga, Pasta = pasta };
            Servicos.EscreveLojasLst(loja);
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            ControleTests.LicencaDeUmNovoProcesso();
            try
            {
                ControleTests.EnviaOPedidoDaFila(loja.Loja, balanca, System.Net.IPAddress.Parse("127.0.0.57"), Periferico.PORTA_ETHERNET_PADRAO);
            }
            finally
            {
                balanca.Para();
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
            string carga = string.Concat(Directory.GetFiles(pasta, "carga_*.bin").Select(arquivo => System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(arquivo))));
            Directory.Delete(pasta, true);
            Conecta(loja);
            return carga;
        }

        /// <summary>
        /// Behind the licence, the Carga screen with the items "Completa" and the given choices checked, and the load asked; the
        /// options of the newest request in the queue, as the store's controller reads it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> PedidoDeCarga(SchemaTests.Bancos loja, params string[] escolhas)
        {
            InformacoesMGV.MaxLojasLMP = 1;
            // the program's store list, where the Carga screen reads the store
            Servicos.EscreveLojasLst(loja);
            Conecta(loja);
            try
            {
                using (new Janelas(typeof(frSolicitarCargaBalancas)))
                using (var form = new frSolicitarCargaBalancas())
                {
                    form.Show();
                    Application.DoEvents();
                    Campo<RadioButton>(form, "rbOTItemCompleta").Checked = true;
                    foreach (string escolha in escolhas)
                    {
                        var opcao = Campo<RadioButton>(form, escolha);
                        Assert.True(opcao.Parent.Visible);
                        opcao.Checked = true;
                    }
                    Janelas.Clica(form, "btnSolicitaCarga");
                }
            }
            finally
            {
                InformacoesMGV.MaxLojasLMP = 0;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
            var pedido = new FilaComunicacaoNegocio(1).SelecionaPendencias().Cast<FilaComunicacaoTO>().OrderBy(fila => fila.CodigoConfComunicacao).Last();
            return new ConfiguracaoComunicacaoNegocio(1).SelecionaPorCodigo(pedido.CodigoConfComunicacao).ListaOpcoesComunicacao;
        }
    }
}

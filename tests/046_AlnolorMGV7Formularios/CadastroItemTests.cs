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
using Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma;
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
        /// password are saved. A Carga with "Configuração: Completa" brings the scale stand-in the settings block, of the whole
        /// record's size, whose bytes at the record's offsets carry those choices, the beeper and the currency unit (the block's
        /// parameters, its flex part and its command mode); beeper and password changed on that screen and the currency unit on
        /// the language screen, the next one carries the new values; with "Configuração: Não enviar" no settings block goes,
        /// and the items still do.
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
                // beeper (on, as the screen starts), item text (2 lines, sent less one), currency unit (a new store's),
                // supervision, lot type and command mode, at the record's offsets
                Assert.Equal("1" + "1" + "  R$" + "2" + "2" + "3", carga[inicio] + "" + carga[inicio + 2] + carga.Substring(inicio + 19, 4) + carga[inicio + 38] + carga[inicio + 66] + carga[inicio + 75]);
                // the items follow the whole record (Estruturas.ConfiguracaoComOperador, 16422 bytes)
                Assert.Equal("000957", carga.Substring(inicio + 16422, 6));

                // changed once on the screens (beeper and password on the scale settings, the currency unit on the
                // language screen of the main window, which works in central mode) and sent again: the bytes follow
                ExportarArquivoTests.NaTelaDeParametros(form =>
                {
                    Janelas.Texto(form, "txtSenha", "1357");
                    Campo<CheckBox>(form, "ckAtivaBeeper").Checked = false;
                    Campo<Navegacao>(form, "navGeral").btnSalvar.PerformClick();
                });
                InformacoesMGV.ModoCentral = true;
                try
                {
                    using (new Janelas(typeof(frSelecionaIdioma)) { RespondeOK = true })
                    using (var form = new frSelecionaIdioma())
                    {
                        form.Show();
                        Application.DoEvents();
                        Janelas.Texto(form, "txtUnidadeMonetaria", "US$");
                        Janelas.Clica(form, "btnSalvar");
                        Application.DoEvents();
                    }
                }
                finally
                {
                    InformacoesMGV.ModoCentral = false;
                }
                PedidoDeCarga(nova, "rbOTConfiguracaoCompleta");
                carga = EnviaABalanca57(nova, 6);
                inicio = carga.IndexOf("1357") - 5;
                Assert.True(inicio >= 0);
                Assert.Equal("0" + " US$", carga[inicio] + carga.Substring(inicio + 19, 4));

                PedidoDeCarga(nova, "rbOTConfiguracaoNaoEnviar");
                carga = EnviaABalanca57(nova, 7);
                Assert.Contains("QUEIJO 000957", carga);
                Assert.DoesNotContain("1357", carga);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the extra-information, media and keyboard registers marked, and a 4N scale, two
        /// items, a keyboard of two keys, two extra informations and two media taken by 001's folder import: the scale register
        /// enables the keyboard choice for the scale's model, saves the keyboard chosen and shows it when opened again. Sent to
        /// the scale stand-in, a Carga with "Teclas", "Informações Extras" and "Mídias" "Não enviar" brings none of them, and the
        /// items; with all "Completa" it brings each key (item, key, layer), each extra information's text up to the model's
        /// five lines, and one media record (code, type, size of its file, not disabled, no update) per media; with
        /// "Configuração: Completa" beside them, the settings block of this model without operators nor Flex data is its 57
        /// parameter bytes. Once a media's association with the scale is removed and an item's price changed, "Itens" and
        /// "Mídias" "Alterados" bring that item and the deletion once, and the next such load neither.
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
                File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000957", "000958"));
                File.WriteAllText(pasta + "TXTECLAS.TXT", "OBS05" + "TECLADO FRIOS".PadRight(100) + "\r\n"
                    + "05" + "1" + "07" + "000957" + "0" + "QUEIJO\r\n" + "05" + "1" + "12" + "000958" + "0" + "PRESUNTO\r\n");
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

                NaListaDeLojas(nova, () =>
                {
                    using (var janelas = new Janelas(typeof(frCadBalanca)))
                    using (var form = new frCadBalanca("57"))
                    {
                        form.Show();
                        Application.DoEvents();
                        Assert.True(Campo<Control>(form, "cbTeclado").Enabled);
                        Campo<ComboBox>(form, "cbTeclado").SelectedValue = "5";
                        // the port the scale stand-in listens on (the screen proposes the control panel's)
                        Campo<NumericUpDown>(form, "edPorta").Value = Periferico.PORTA_ETHERNET_PADRAO;
                        Campo<Navegacao>(form, "navGeral").FazSalvar();
                        Assert.True(janelas.Mensagens.Count == 0, string.Join("|", janelas.Mensagens));
                    }
                });
                using (new Janelas(typeof(frCadBalanca)))
                using (var form = new frCadBalanca("57"))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("5", Campo<ComboBox>(form, "cbTeclado").SelectedValue);
                }

                Func<int, int, string> midia = (codigo, tamanho) => System.Text.Encoding.ASCII.GetString(new[] { codigo, 9, tamanho, 0, 0 }.SelectMany(BitConverter.GetBytes).ToArray());
                PedidoDeCarga(nova, "rbOTInfoExtraNaoEnviar", "rbOTMidiaNaoEnviar", "rbOTTecladoNaoEnviar");
                string carga = EnviaABalanca57(nova, 5);
                Assert.Contains("QUEIJO 000957", carga);
                Assert.DoesNotContain("000957071", carga);
                Assert.DoesNotContain("MANTER REFRIGERADO", carga);
                Assert.DoesNotContain(midia(1025, 8), carga);
                PedidoDeCarga(nova, "rbOTInfoExtraCompleta", "rbOTMidiaCompleta", "rbOTConfiguracaoCompleta", "rbOTTecladoCompleta");
                carga = EnviaABalanca57(nova, 6);
                // each key: its item, its number and its keyboard layer
                Assert.Contains("000957071", carga);
                Assert.Contains("000958121", carga);
                // the 4N (no Flex data, no operators) gets only the 57 parameter bytes of the settings block (its password
                // 1234 at offset 5), which the items follow
                Assert.Equal("000957", carga.Substring(carga.IndexOf("1234") - 5 + 57, 6));
                Assert.Contains("MANTER REFRIGERADO", carga);
                Assert.Contains("CONTEM LACTOSE", carga);
                Assert.DoesNotContain("SEXTA LINHA", carga);
                Assert.Contains(midia(1025, 8), carga);
                Assert.Contains(midia(1026, 11), carga);

                // media 1026 taken off scale 57 as the association screen confirms it: its deletion record (code, disabled, update)
                // goes with a load of changes, and not with one that sends no media
                new BalancaNegocio(1).DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.NAO, new[] { 1026 }.ToList(), TipoDadoEnum.Midia, new[] { 57 }.ToList());
                string exclusao = System.Text.Encoding.ASCII.GetString(new[] { 1026, 0, 0, 1, 1 }.SelectMany(BitConverter.GetBytes).ToArray());
                PedidoDeCarga(nova, "rbOTMidiaNaoEnviar");
                Assert.DoesNotContain(exclusao, EnviaABalanca57(nova, 7));
                // item 957's price changed on the item register: the next load of changes brings it and the deletion, and the one
                // after it, with nothing changed, neither; the deletion log is cleared once sent
                using (FechaMensagens())
                using (var form = new frCadItem())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<Navegacao>(form, "navGeral").Cadastro.Localiza("957"));
                    Campo<Control>(form, "txtPreco").Text = "13,90";
                    Campo<Navegacao>(form, "navGeral").FazSalvar();
                }
                PedidoDeCarga(nova, "rbOTItemAlterados", "rbOMidiaAlterados");
                carga = EnviaABalanca57(nova, 8);
                Assert.Contains(exclusao, carga);
                Assert.Contains("QUEIJO 000957", carga);
                PedidoDeCarga(nova, "rbOTItemAlterados", "rbOMidiaAlterados");
                carga = EnviaABalanca57(nova, 9);
                Assert.DoesNotContain(exclusao, carga);
                Assert.DoesNotContain("QUEIJO 0009", carga);
                Assert.Empty(new MidiaNegocio(1).ConsultaInformacaoAExcluir(57));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the image and media registers marked, scale 57 and two media taken by 001's folder
        /// import and an image saved by its register: the scale register's "Associar" of the image panel, or of the media panel,
        /// lies within the register's window and opens the manual association screen on its image tab, or media tab, alone; the
        /// image or media not associated with scale 57, chosen there for it and confirmed, is listed as associated, and listed
        /// again when the screen opens again.
        /// </summary>
        [Theory]
        [InlineData("btnAssociarImagem", "Imagens", "30")]
        [InlineData("btnAssociarMidias", "Midias", "1026")]
        public void CadastroBalanca_AssociaPelaAbaDoPainel(string botao, string entidade, string codigo)
        {
            using (var nova = LojaComABalanca57(CadastrosSistemaEnum.Imagem, CadastrosSistemaEnum.Midias))
            {
                var imagem = new ImagemNegocio(1) { Codigo = "30", Nome = "LOGO", Posicionamento = PosicionamentoImagemEnum.Item, NovoRegistro = true };
                imagem.Imagem = Png();
                Assert.True(imagem.Salva(), imagem.MensagemErroCadastro);
                // the import associated the media with every scale: 1026 is left for the screen
                new BalancaMidiaNegocio(1).ExcluiTodasAssociacoes("1026");

                string[] abas = null;
                var associadas = new System.Collections.Generic.List<string[]>();
                Action<Form> escolheABalanca = f =>
                {
                    abas = Campo<TabControl>(f, "tcEntidades").TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                    EscolheBalanca57(f);
                };
                Func<Form, string[]> listadas = f => Codigos(Campo<DataGridView>(f, "gv" + entidade + "Associadas"));
                NaListaDeLojas(nova, () =>
                {
                    using (var janelas = new Janelas(typeof(frCadBalanca)))
                    using (var form = new frCadBalanca("57"))
                    {
                        janelas.Ao("frAssociaDesassociaBalanca", f => Janelas.Clica(f, "btnConfirmar"));
                        janelas.Ao("frAssociarDesassociarDadosManualmente", f =>
                        {
                            escolheABalanca(f);
                            associadas.Add(listadas(f));
                            Seleciona(Campo<DataGridView>(f, "gv" + entidade + "Disponiveis"), codigo);
                            Janelas.Clica(f, "btnSalvar");
                            associadas.Add(listadas(f));
                        });
                        form.Show();
                        Application.DoEvents();
                        var associar = Campo<Button>(form, botao);
                        for (Control pai = associar; pai != null; pai = pai.Parent)
                            if (pai is TabPage) ((TabControl)pai.Parent).SelectedTab = (TabPage)pai;
                        Application.DoEvents();
                        Assert.True(AoAlcance(associar), botao + " fora da janela");
                        associar.PerformClick();
                        // opened again
                        janelas.Ao("frAssociarDesassociarDadosManualmente", f => { escolheABalanca(f); associadas.Add(listadas(f)); });
                        associar.PerformClick();
                        Assert.True(janelas.Mensagens.Count == 0, string.Join("\n", janelas.Mensagens));
                    }
                });
                Assert.Equal(new[] { "p" + entidade }, abas);
                Assert.DoesNotContain(codigo, associadas[0]);
                Assert.Contains(codigo, associadas[1]);
                Assert.Equal(associadas[1], associadas[2]);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with the generic-text and message registers marked, scale 57 and messages 41 and 42
        /// taken by 001's folder import, and generic text 7 saved by its register: text 7 and message 42 chosen on the scale
        /// register are saved with the scale, and the register opened again shows them, each item of both combos showing its
        /// description, with no message.
        /// </summary>
        [Fact]
        public void CadastroBalanca_MostraTextoGenericoEMensagemEscolhidos()
        {
            using (var nova = LojaComABalanca57(CadastrosSistemaEnum.TextoGenerico, CadastrosSistemaEnum.MensagemPublicitaria))
            {
                var texto = new TextoGenericoNegocio(1) { Codigo = "7", Observacao = "AVISO", TextoGenerico = "CONSUMIR EM 3 DIAS", NovoRegistro = true };
                Assert.True(texto.Salva(), texto.MensagemErroCadastro);
                foreach (bool primeira in new[] { true, false })
                    NaListaDeLojas(nova, () =>
                    {
                    using (var janelas = new Janelas(typeof(frCadBalanca)))
                    using (var form = new frCadBalanca("57"))
                    {
                        form.Show();
                        Application.DoEvents();
                        var textos = Campo<ComboBox>(form, "cbTextoGenerico");
                        var mensagens = Campo<ComboBox>(form, "cbMsgPublicitaria");
                        if (primeira)
                        {
                            textos.SelectedValue = "7";
                            mensagens.SelectedValue = "42";
                            Campo<Navegacao>(form, "navGeral").FazSalvar();
                        }
                        else
                        {
                            Assert.Equal("7", textos.Text);
                            Assert.Equal("42", mensagens.Text);
                            foreach (ComboBox combo in new[] { textos, mensagens })
                                Assert.Equal(combo.Items.Cast<AbstractTO>().Select(to => to.DescricaoTO), combo.Items.Cast<object>().Select(combo.GetItemText));
                            Assert.Equal(3, mensagens.Items.Count);
                        }
                        Application.DoEvents();
                        Assert.True(janelas.Mensagens.Count == 0, string.Join("\n", janelas.Mensagens));
                    }
                    });
                BalancaTO balanca = new BalancaNegocio(1).SelecionaPorCodigo(57);
                Assert.Equal(7, balanca.CodTexto);
                Assert.Equal(42, balanca.CodMsgPublicitaria);
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with scale 57 taken by 001's folder import: in central mode, the firmware update screen
        /// opened for the chosen stores and its send button pressed queue the request in that store, for its scale.
        /// </summary>
        [Fact]
        public void AtualizacaoDeFirmware_PorLojaChegaNaFilaDaLoja()
        {
            using (var nova = LojaComABalanca57())
            {
                int pedidos = new FilaComunicacaoNegocio(1).SelecionaPendencias().Count;
                var lojas = new System.Collections.Generic.Dictionary<string, LojaBalancasTO>
                {
                    { "1", new LojaBalancasTO { Loja = new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = nova.Loja } } }
                };
                InformacoesMGV.MaxLojasLMP = 1;
                try
                {
                    NaListaDeLojas(nova, () =>
                    {
                        // the central as the logged store, with no description
                        InformacoesMGV.LojaLogada = new LojaTO { Codigo = "-1" };
                        using (new Janelas(typeof(frSolicitarAtualizacaoBalancas)))
                        using (var form = new frSolicitarAtualizacaoBalancas(lojas))
                        {
                            form.Show();
                            Application.DoEvents();
                            Janelas.Clica(form, "btnSolicitaCarga");
                        }
                    });
                }
                finally
                {
                    InformacoesMGV.MaxLojasLMP = 0;
                }
                Conecta(nova);
                Assert.Equal(pedidos + 1, new FilaComunicacaoNegocio(1).SelecionaPendencias().Count);
            }
            Conecta(bancos);
        }

        /// <summary>In central mode, the Carga screen opened for the chosen stores and its request button pressed leave the central the logged store.</summary>
        [Fact]
        public void CargaPorLoja_DeixaACentralLogada()
        {
            var lojas = new System.Collections.Generic.Dictionary<string, LojaBalancasTO>
            {
                { "1", new LojaBalancasTO { Loja = new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } } }
            };
            InformacoesMGV.MaxLojasLMP = 1;
            try
            {
                NaListaDeLojas(bancos, () =>
                {
                    var central = new LojaTO { Codigo = "-1" };
                    InformacoesMGV.LojaLogada = central;
                    using (new Janelas(typeof(frSolicitarCargaBalancas)))
                    using (var form = new frSolicitarCargaBalancas(lojas))
                    {
                        form.Show();
                        Application.DoEvents();
                        Campo<RadioButton>(form, "rbOTItemCompleta").Checked = true;
                        Janelas.Clica(form, "btnSolicitaCarga");
                    }
                    Assert.Same(central, InformacoesMGV.LojaLogada);
                });
            }
            finally
            {
                InformacoesMGV.MaxLojasLMP = 0;
            }
            Conecta(bancos);
        }

        /// <summary>
        /// In central mode, the load asked for two stores, the first with only the PrixII/PrixIII group among its scales: the
        /// second store's request carries the items "Completa" chosen on the screen.
        /// </summary>
        [Fact]
        public void CargaPorLoja_LojaSoComOGrupoNaoTiraAsOpcoesDasSeguintes()
        {
            using (var generica = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                Executa(generica.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ATIVA) VALUES (-1, 1)");
                Executa(outra.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ATIVA) VALUES (5, 1)");
                var lojas = new System.Collections.Generic.Dictionary<string, LojaBalancasTO>
                {
                    { "1", new LojaBalancasTO { Loja = new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = generica.Loja } } },
                    { "2", new LojaBalancasTO { Loja = new LojaTO { Codigo = "2", Nome = "Loja 2", StringConexaoSenhaDesmascarada = outra.Loja } } }
                };
                InformacoesMGV.MaxLojasLMP = 2;
                try
                {
                    NaListaDeLojas(generica, () =>
                    {
                        ControleConexoesBancos.Objeto.AdicionaConexaoUN(2, outra.Loja);
                        InformacoesMGV.LojaLogada = new LojaTO { Codigo = "-1" };
                        using (new Janelas(typeof(frSolicitarCargaBalancas)))
                        using (var form = new frSolicitarCargaBalancas(lojas))
                        {
                            form.Show();
                            Application.DoEvents();
                            Campo<RadioButton>(form, "rbOTItemCompleta").Checked = true;
                            Janelas.Clica(form, "btnSolicitaCarga");
                        }
                    });
                }
                finally
                {
                    InformacoesMGV.MaxLojasLMP = 0;
                }
                var pedido = new FilaComunicacaoNegocio(2).SelecionaPendencias().Cast<FilaComunicacaoTO>().Last();
                Assert.Equal(OpcoesComunicacaoEnum.Completo, new ConfiguracaoComunicacaoNegocio(2).SelecionaPorCodigo(pedido.CodigoConfComunicacao).ListaOpcoesComunicacao[TipoDadoEnum.Item]);
            }
            Conecta(bancos);
        }

        private static void Executa(string banco, string sql)
        {
            using (var conexao = new System.Data.SqlClient.SqlConnection(banco))
            {
                conexao.Open();
                new System.Data.SqlClient.SqlCommand(sql, conexao).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A store made by the program with the media and extra-field-1 registers marked, and scale 57, item 901, media 1025
        /// and 1026 taken by 001's folder import, extra field 81 saved by its register and manual association on, with six more
        /// registers marked so that the media panel is the first of the second column: the item register, laid out for the font
        /// it was drawn for, lists both media within its window, and media 1026 chosen for item 901 is saved with it. Its
        /// "Associar" opens the manual association screen with the extra-field-1 tab and not the tabs of registers that are off;
        /// extra field 81 chosen there for scale 57 and confirmed is associated with it.
        /// </summary>
        [Fact]
        public void CadastroItem_EscolheAMidiaEAssociaUmCampoExtra()
        {
            using (var nova = LojaComABalanca57(CadastrosSistemaEnum.Midias, CadastrosSistemaEnum.CampoExtra1, CadastrosSistemaEnum.InformacaoExtra, CadastrosSistemaEnum.InformacaoNutricional,
                CadastrosSistemaEnum.Fracionador, CadastrosSistemaEnum.Conservacao, CadastrosSistemaEnum.CampoExtra3, CadastrosSistemaEnum.CampoExtra4))
            {
                var campo = new CampoExtra1Negocio(1) { Codigo = "81", Observacao = "ORIGEM", Dados = "PRODUTO NACIONAL", NovoRegistro = true };
                Assert.True(campo.Salva(), campo.MensagemErroCadastro);
                // the settings screen's manual association
                var configuracao = new ConfiguracaoAplicacaoNegocio(1);
                configuracao.CarregaConfiguracaoAtual();
                configuracao.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente = true;
                Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
                string[] abas = null;
                NaListaDeLojas(nova, () =>
                {
                    using (var janelas = new Janelas(typeof(frCadItem)))
                    using (var form = new frCadItem())
                    {
                        janelas.Ao("frAssociaDesassociaBalanca", f => Janelas.Clica(f, "btnConfirmar"));
                        janelas.Ao("frAssociarDesassociarDadosManualmente", f =>
                        {
                            var entidades = Campo<TabControl>(f, "tcEntidades");
                            abas = entidades.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                            entidades.SelectedTab = Campo<TabPage>(f, "pCamposExtra1");
                            Application.DoEvents();
                            EscolheBalanca57(f);
                            Seleciona(Campo<DataGridView>(f, "gvCamposExtra1Disponiveis"), "81");
                            Janelas.Clica(f, "btnSalvar");
                        });
                        form.Show();
                        Application.DoEvents();
                        var navegacao = Campo<Navegacao>(form, "navGeral");
                        Assert.True(navegacao.Cadastro.Localiza("901"));
                        var midias = Campo<ComboBox>(form, "cbMidia");
                        Assert.Equal(form.AutoScaleDimensions, form.CurrentAutoScaleDimensions);
                        Assert.True(AoAlcance(midias), "cbMidia fora da janela");
                        Assert.Equal(new[] { "1025", "1026" }, midias.Items.Cast<AbstractTO>().Skip(1).Select(m => m.Codigo));
                        midias.SelectedValue = "1026";
                        navegacao.FazSalvar();
                        Janelas.Clica(form, "btnAssociar");
                        Assert.True(janelas.Mensagens.Count == 0, string.Join("\n", janelas.Mensagens));
                    }
                });
                Assert.Equal(1026, new ItemNegocio(1).SelecionaPorCodigo(901).CodMidia);
                Assert.Contains("pCamposExtra1", abas);
                Assert.DoesNotContain("pCamposExtra2", abas);
                Assert.DoesNotContain("pImagens", abas);
                Assert.Equal(new[] { "81" }, new CampoExtra1Negocio(1).ConsultaCamposExtras1AssociadosBalanca(57, "selecionarCamposExtra1Associados").Select(c => c.Codigo));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A new store made by the program, logged, with the given registers marked and, by 001's folder import, departments,
        /// scale 57, item 901, media 1025 and 1026 (item images), messages 41 and 42.
        /// </summary>
        private static SchemaTests.Bancos LojaComABalanca57(params CadastrosSistemaEnum[] cadastros)
        {
            var nova = new SchemaTests.Bancos();
            foreach (CadastrosSistemaEnum cadastro in cadastros)
                CargaRemotaTests.MarcaCadastro(nova, cadastro);
            Conecta(nova);
            ImportacaoPastaTests.ParametrosEEtiqueta();
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
            File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57"));
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901"));
            File.WriteAllText(pasta + "TXMENS.TXT", "41" + "1" + "OFERTA".PadRight(100) + "QUEIJO EM OFERTA\r\n" + "42" + "1" + "AVISO".PadRight(100) + "PAO QUENTINHO\r\n");
            Directory.CreateDirectory(pasta + "MIDIAS");
            File.WriteAllText(pasta + "MIDIAS.TXT", "001025" + "00" + "QUEIJO".PadRight(100) + "".PadRight(16) + "1234567" + "1" + "QUEIJO|\r\n"
                + "001026" + "00" + "PRESUNTO".PadRight(100) + "".PadRight(16) + "1234567" + "1" + "PRESUNTO|\r\n");
            File.WriteAllBytes(pasta + "MIDIAS/QUEIJO", Png());
            File.WriteAllBytes(pasta + "MIDIAS/PRESUNTO", Png());
            CargaRemotaTests.ImportaDaPasta(nova, pasta);
            Conecta(nova);
            return nova;
        }

        private static byte[] Png()
        {
            using (var bitmap = new System.Drawing.Bitmap(8, 8))
            using (var arquivo = new MemoryStream())
            {
                bitmap.Save(arquivo, System.Drawing.Imaging.ImageFormat.Png);
                return arquivo.ToArray();
            }
        }

        /// <summary>Runs the action with the program's store list, as the service and the central read it.</summary>
        private static void NaListaDeLojas(SchemaTests.Bancos loja, Action acao)
        {
            Servicos.EscreveLojasLst(loja);
            InformacoesMGV.VerificaSeEModoCentral();
            LojaNegocio.ObtemLojasConfiguradas();
            Conecta(loja);
            try
            {
                acao();
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
                File.Delete(Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LOJAS.LST"));
            }
        }

        /// <summary>Scale 57 chosen in the manual association screen's scale list.</summary>
        private static void EscolheBalanca57(Form form)
        {
            var balancas = Campo<ComboBox>(form, "cbBalanca");
            balancas.SelectedIndex = balancas.Items.Cast<object>().ToList().FindIndex(b => b.ToString().EndsWith("57"));
            Application.DoEvents();
        }

        private static void Seleciona(DataGridView grade, string codigo)
        {
            grade.ClearSelection();
            grade.Rows.Cast<DataGridViewRow>().Single(r => ((AbstractTO)r.DataBoundItem).Codigo == codigo).Selected = true;
        }

        /// <summary>Whether the control lies wholly within each of its parents up to its window, where it is drawn and a click reaches it.</summary>
        private static bool AoAlcance(Control controle)
        {
            for (Control pai = controle.Parent; pai != null; pai = pai.Parent)
                if (!pai.RectangleToScreen(pai.ClientRectangle).Contains(controle.RectangleToScreen(controle.ClientRectangle)))
                    return false;
            return true;
        }

        private static string[] Codigos(DataGridView grade)
        {
            return grade.Rows.Cast<DataGridViewRow>().Select(r => ((AbstractTO)r.DataBoundItem).Codigo).ToArray();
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
                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Campo<Navegacao>(form, "navGeral").FazPrimeiro();
                    Assert.Equal("NOITE", Campo<Control>(form, "txtDescricao").Text);
                    Assert.True(Campo<RadioButton>(form, "rbOTInfoNutricionalCompleta").Checked);
                    Assert.True(Campo<RadioButton>(form, "rbOTMidiaAlterados").Checked);
                    // saved for all scales, as the screen starts
                    Assert.True(Campo<RadioButton>(form, "rbTodasBalancas").Checked);
                    Assert.Empty(janelas.Mensagens);
                }
            }
            Conecta(bancos);
        }

        /// <summary>A schedule for specific days whose days were never chosen is refused on save, and nothing is saved.</summary>
        [Fact]
        public void AgendamentoDeCarga_DiasEspecificosSemDiasNaoSalva()
        {
            int antes = new AgendamentoNegocio(1).SelecionaTOs().Count;
            using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
            using (var form = new frCadAgendamentoCargas())
            {
                form.Show();
                Application.DoEvents();
                var navegacao = Campo<Navegacao>(form, "navGeral");
                navegacao.FazNovo();
                Janelas.Texto(form, "txtDescricao", "SEM DIAS");
                Campo<RadioButton>(form, "rbPeriodoDiasEspecificos").Checked = true;
                navegacao.FazSalvar();
            }
            Assert.Equal(antes, new AgendamentoNegocio(1).SelecionaTOs().Count);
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
        /// with the item, and nothing reaches scale 58. A second one, for all scales, brings the item to both.
        /// </summary>
        [Fact]
        public void AgendamentoDeCarga_NaHoraChegaSoNaBalancaEscolhida()
        {
            using (var nova = new SchemaTests.Bancos())
            {
                LojaComDuasBalancas(nova);

                // typed and checked within one minute
                while (DateTime.Now.Second > 45)
                    System.Threading.Thread.Sleep(1000);
                using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                using (var form = new frCadAgendamentoCargas())
                {
                    form.Show();
                    Application.DoEvents();
                    Agenda(form, janelas, "AGORA", "rbListaBalancas", "frSelecionarBalancas", 57);
                    Assert.Empty(janelas.Mensagens);
                }
                Type tipo = typeof(Controle.srvControle).Assembly.GetType("Controle.Controller.LojaController");
                object controlador = Activator.CreateInstance(tipo, true);
                tipo.GetField("_CodigoLoja", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controlador, "1");
                tipo.GetMethod("VerificaAgendamentos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controlador, null);
                var outra = Balanca58();
                try
                {
                    // the load the save queued, then the schedule's
                    EnviaABalanca57(nova, 5);
                    Assert.Contains("QUEIJO 000941", EnviaABalanca57(nova, 6));
                    Assert.Empty(Directory.GetFiles(outra.Pasta));

                    // a schedule for all scales, typed and checked within one minute, reaches both
                    while (DateTime.Now.Second > 45)
                        System.Threading.Thread.Sleep(1000);
                    using (var janelas = new Janelas(typeof(frCadAgendamentoCargas)))
                    using (var form = new frCadAgendamentoCargas())
                    {
                        form.Show();
                        Application.DoEvents();
                        Agenda(form, janelas, "TODAS", "rbTodasBalancas", "frSelecionarBalancas", 57);
                        Assert.Empty(janelas.Mensagens);
                    }
                    tipo.GetField("TempoUltimaVerificacaoAgendamento", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controlador, -1L);
                    tipo.GetMethod("VerificaAgendamentos", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controlador, null);
                    // the request the save queued, which names no scale, then the schedule's
                    EnviaABalanca57(nova, 7);
                    Assert.Contains("QUEIJO 000941", EnviaABalanca57(nova, 8));
                    Assert.Contains("QUEIJO 000941", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Assert.Single(Directory.GetFiles(outra.Pasta, "carga_*.bin")))));
                }
                finally
                {
                    outra.Para();
                    Directory.Delete(outra.Pasta, true);
                }
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program with scale 57 in department 31, which has the imported item, and scale 58 in department 32,
        /// both on the scale stand-in: the Carga screen's "Lista de balanças" with scale 57, or "Lista de departamentos" with
        /// department 31, saves the request with that send type (3 or 2); its load reaches scale 57 with the item and nothing
        /// reaches scale 58; the screen opened again shows that choice with scale 57 or department 31.
        /// </summary>
        [Theory]
        [InlineData("rbListaBalancas", "frSelecionarBalancas", 57, TipoEnvioEnum.ListaBalancas)]
        [InlineData("rbListaDepartamentos", "frSelecionarDepartamentos", 31, TipoEnvioEnum.ListaDepartamentos)]
        public void CargaPelaTela_ChegaSoNaBalancaEscolhida(string envio, string selecao, int codigo, TipoEnvioEnum tipo)
        {
            using (var nova = new SchemaTests.Bancos())
            {
                LojaComDuasBalancas(nova);

                PedidoDeCarga(nova, (form, janelas) =>
                {
                    ((RadioButton)Janelas.Campo(form, envio)).PerformClick();
                    janelas.Ao(selecao, dialogo =>
                    {
                        ((System.Collections.Generic.Dictionary<int, CheckBox>)Janelas.Campo(dialogo, "FListaCheckBox"))[codigo].Checked = true;
                        Janelas.Clica(dialogo, "btnOk");
                    });
                    Janelas.Clica(form, "btnSelecionar");
                });
                Assert.Equal(tipo, new ConfiguracaoComunicacaoNegocio(1).CarregaConfComunicacaoAtual().TipoEnvio);
                var outra = Balanca58();
                try
                {
                    Assert.Contains("QUEIJO 000941", EnviaABalanca57(nova, 5));
                    Assert.Empty(Directory.GetFiles(outra.Pasta));
                }
                finally
                {
                    outra.Para();
                    Directory.Delete(outra.Pasta, true);
                }

                using (var janelas = new Janelas(typeof(frSolicitarCargaBalancas)))
                using (var form = new frSolicitarCargaBalancas())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(Campo<RadioButton>(form, envio).Checked);
                    var lista = Campo<ListBox>(form, "lbxItensSelecionados");
                    Assert.EndsWith(codigo.ToString(), lista.GetItemText(Assert.Single(lista.Items.Cast<object>())));
                    Assert.Empty(janelas.Mensagens);
                }
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A store made by the program from the folder import, with scale 57 in department 31, which has the item, and scale 58
        /// in department 32; the load the import queued is taken by scale 57's stand-in.
        /// </summary>
        private static void LojaComDuasBalancas(SchemaTests.Bancos nova)
        {
            Conecta(nova);
            ImportacaoPastaTests.ParametrosEEtiqueta();
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", ImportacaoPastaTests.Departamentos);
            File.WriteAllText(pasta + "BALANCA.TXT", ImportacaoPastaTests.Balancas("57") + "5832" + ImportacaoPastaTests.Balancas("58").Substring(4));
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000941"));
            CargaRemotaTests.ImportaDaPasta(nova, pasta);
            Conecta(nova);
            EnviaABalanca57(nova, 4);
        }

        /// <summary>Scale 58's stand-in, started at its address with the key of a new store's control panel, with which the driver ciphers its frames.</summary>
        private static Balancas.Balanca Balanca58()
        {
            var outra = new Balancas.Balanca { Codigo = 58, NumeroCarga = 4, Chave = "0000", Pasta = Path.Combine(Path.GetTempPath(), "carga046_" + Guid.NewGuid().ToString("N")) };
            outra.Inicia(System.Net.IPAddress.Parse("127.0.0.58"), Periferico.PORTA_ETHERNET_PADRAO);
            return outra;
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
            return PedidoDeCarga(loja, null, escolhas);
        }

        /// <summary>The same, with what the test does on the screen before the load is asked.</summary>
        private static System.Collections.Generic.Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> PedidoDeCarga(SchemaTests.Bancos loja, Action<Form, Janelas> naTela, params string[] escolhas)
        {
            InformacoesMGV.MaxLojasLMP = 1;
            // the program's store list, where the Carga screen reads the store
            Servicos.EscreveLojasLst(loja);
            Conecta(loja);
            try
            {
                using (var janelas = new Janelas(typeof(frSolicitarCargaBalancas)))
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
                    if (naTela != null)
                        naTela(form, janelas);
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

        /// <summary>The future-price button with the price field left empty shows its message; the screen does not fail.</summary>
        [Fact]
        public void CadastroItem_PrecoFuturoComPrecoVazioNaoFalha()
        {
            using (FechaMensagens())
            using (var form = new frCadItem())
            {
                form.Show();
                Application.DoEvents();
                Campo<Control>(form, "txtPreco").Text = "";
                typeof(frCadItem).GetMethod("btnPrecoFuturo_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
        }

        /// <summary>A new future price saved with the price left empty is refused; the screen does not fail.</summary>
        [Fact]
        public void PrecoFuturo_NovoSemPrecoNaoFalha()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            using (var form = new Alnolor.MGV7.Formularios.Comuns.PrecoFuturo.frMantemPrecoFuturo { SequencialPrecoFuturo = -1 })
            {
                form.Show();
                Application.DoEvents();
                Janelas.Clica(form, "btSalvar");
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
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
    /// <summary>The file export screen of 046 on the store database made on the SQL Server stand-in.</summary>
    [Collection("047")]
    public class ExportarArquivoTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ExportarArquivoTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        /// <summary>The department and item the exports write, saved once for the class.</summary>
        private static void CadastraItemEDepartamento()
        {
            if (!string.IsNullOrEmpty(new DepartamentoNegocio(1).SelecionaPorCodigo(5)?.Codigo))
                return;
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "5", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            departamento.Salva();
            var item = new ItemNegocio(1);
            item.AtualizaDados(new ItemTO { Codigo = "777", Descricao = "QUEIJO PRATO$#$", CodDepartamento = 5, Preco = 12m, TipoVenda = TipoVendaEnum.Peso, IndicadorUso = "", Data = DateTime.Now });
            item.NovoRegistro = true;
            Assert.True(item.Salva(), item.MensagemErroCadastro);
        }

        /// <summary>The given boxes, shown and enabled, checked, Exportar, the folder chosen in the folder dialog; returns the folder, the screen's messages in mensagens.</summary>
        private static string ExportaPelaTela(System.Collections.Generic.List<string> mensagens, params string[] caixas)
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp046_" + Guid.NewGuid().ToString("N"))).FullName;
            using (var janelas = new Janelas(typeof(frExportarArquivo)))
            using (var form = new frExportarArquivo())
            {
                // the folder dialog (Mono's DialogForm): the folder the user picks, then OK
                janelas.Ao("DialogForm", f =>
                {
                    ((FolderBrowserDialog)Janelas.Campo(form, "FdPastaExportacao")).SelectedPath = pasta;
                    ((Button)f.AcceptButton).PerformClick();
                });
                // the accumulated dialog's defaults (all of the store, Prix 4/5 scales and layout), then OK
                janelas.Ao("frExportarArquivoAcumulados", f => Janelas.Clica(f, "btnSalvar"));
                // the separator dialog the operator transaction boxes open: ';', then OK
                janelas.Ao("frExportarArquivoSeparador", f =>
                {
                    ((RadioButton)Janelas.Campo(f, "rbPontoEVirgula")).Checked = true;
                    Janelas.Clica(f, "btnSalvar");
                });
                form.Show();
                Application.DoEvents();
                foreach (string caixa in caixas)
                {
                    var caixaMarcada = (CheckBox)Janelas.Campo(form, caixa);
                    Assert.True(caixaMarcada.Visible && caixaMarcada.Enabled);
                    caixaMarcada.Checked = true;
                }
                Janelas.Clica(form, "btnSalvar");
                mensagens?.AddRange(janelas.Mensagens);
            }
            return pasta;
        }

        /// <summary>Items and departments checked, Exportar, a folder chosen: the store's item standard (ITENSMGV) and DEPTO files are written there.</summary>
        [Fact]
        public void ExportarArquivo_EscreveOsArquivosDeItensEDepartamentos()
        {
            CadastraItemEDepartamento();
            string pasta = ExportaPelaTela(null, "ckArquivoItens", "ckArquivoDepartamentos");

            // the price 12 in cents, as a new store works
            Assert.StartsWith("05" + "0" + "000777" + "001200" + "000" + "QUEIJO PRATO", File.ReadAllLines(Path.Combine(pasta, "ITENSMGV.TXT"))[0]);
            Assert.StartsWith("05" + "Frios".PadRight(40), File.ReadAllLines(Path.Combine(pasta, "DEPTO.TXT"))[0]);
        }

        /// <summary>Transações Acumuladas ticked alone on a store whose scales sent no totals: no file, the program's own message only.</summary>
        [Fact]
        public void ExportarArquivo_AcumuladosSemDadosDaoAMensagemDoPrograma()
        {
            var mensagens = new System.Collections.Generic.List<string>();
            string pasta = ExportaPelaTela(mensagens, "ckArquivoAcumulados");
            Assert.Empty(Directory.GetFiles(pasta));
            Assert.Contains("110528", Assert.Single(mensagens));
        }

        /// <summary>
        /// Two tares taken by 001's folder import, with the tare register marked: the Taras box shows and, ticked alone,
        /// writes TARA.TXT with the success message only; that file in a new store's folder gives the same tares.
        /// </summary>
        [Fact]
        public void ExportarArquivo_TarasImportadasVoltamNumaLojaNova()
        {
            ImportaNaLoja(bancos, CadastrosSistemaEnum.Tara, "TARA.TXT", "N00111001500002000" + "POTE".PadRight(20) + "\r\n" + "N00121002500003000" + "BANDEJA".PadRight(20) + "\r\n");
            using (new Janelas(typeof(frExportarArquivo)))
            using (var form = new frExportarArquivo())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(((CheckBox)Janelas.Campo(form, "ckArquivoTaras")).Visible);
            }
            var mensagens = new System.Collections.Generic.List<string>();
            string pasta = ExportaPelaTela(mensagens, "ckArquivoTaras");
            Assert.Equal(new[] { "TARA.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName));
            Assert.Contains("110505", Assert.Single(mensagens));

            using (var nova = new SchemaTests.Bancos())
            {
                ImportaNaLoja(nova, CadastrosSistemaEnum.Tara, "TARA.TXT", File.ReadAllText(Path.Combine(pasta, "TARA.TXT")));
                Assert.Equal(2, Linhas(nova.Loja, "tbTara").Count);
                Assert.Equal(Linhas(bancos.Loja, "tbTara"), Linhas(nova.Loja, "tbTara"));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// Two scales and their departments taken by 001's folder import: the Balanças and Balanças-Deptos boxes, ticked with
        /// the departments, write BALANCA.TXT and DEPTBAL.TXT with the success message only; the files in a new store's folder
        /// (its scale settings and label saved) give the same scales and scale departments.
        /// </summary>
        [Fact]
        public void ExportarArquivo_BalancasImportadasVoltamNumaLojaNova()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                ImportaNaLoja(nova, null, "DEPTO.TXT", ImportacaoPastaTests.Departamentos, "BALANCA.TXT", ImportacaoPastaTests.Balancas("01", "02"), "DEPTBAL.TXT", "013233\r\n023233\r\n");
                var mensagens = new System.Collections.Generic.List<string>();
                string pasta = ExportaPelaTela(mensagens, "ckArquivoDepartamentos", "ckArquivoBalancas", "ckDeptosBal");
                Assert.Equal(new[] { "BALANCA.TXT", "DEPTBAL.TXT", "DEPTO.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(nome => nome));
                Assert.Contains("110505", Assert.Single(mensagens));

                Conecta(outra);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                ImportaNaLoja(outra, null, Directory.GetFiles(pasta).SelectMany(arquivo => new[] { Path.GetFileName(arquivo), File.ReadAllText(arquivo) }).ToArray());
                Assert.Equal(2, Linhas(outra.Loja, "tbBalanca").Count);
                Assert.Equal(Linhas(nova.Loja, "tbBalanca"), Linhas(outra.Loja, "tbBalanca"));
                Assert.Equal(6, Linhas(outra.Loja, "tbDeptosBalanca").Count);
                Assert.Equal(Linhas(nova.Loja, "tbDeptosBalanca"), Linhas(outra.Loja, "tbDeptosBalanca"));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// Two items with promotional prices taken by 001's folder import into a new store: the Preços Promocionais box,
        /// ticked with the items and departments, writes PRECOPRO.TXT beside their files with the success message only; the
        /// three files in another new store's folder give the same promotional prices.
        /// </summary>
        [Fact]
        public void ExportarArquivo_PrecosPromocionaisVoltamNumaLojaNova()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                ImportaNaLoja(nova, null, "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n", "ITENSMGV.TXT", CargaRemotaTests.Itens("000901", "000903"),
                    "PRECOPRO.TXT", "000901001000\r\n000903001100\r\n");
                var mensagens = new System.Collections.Generic.List<string>();
                string pasta = ExportaPelaTela(mensagens, "ckArquivoItens", "ckArquivoDepartamentos", "ckArquivoPrecosPromocionais");
                Assert.Equal(new[] { "DEPTO.TXT", "ITENSMGV.TXT", "PRECOPRO.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(nome => nome));
                Assert.Contains("110505", Assert.Single(mensagens));
                var promocoes = Promocoes();
                Assert.Equal(new[] { "901 10.00", "903 11.00" }, promocoes);

                ImportaNaLoja(outra, null, Directory.GetFiles(pasta).SelectMany(arquivo => new[] { Path.GetFileName(arquivo), File.ReadAllText(arquivo) }).ToArray());
                Assert.Equal(promocoes, Promocoes());
            }
            Conecta(bancos);
        }

        /// <summary>
        /// Two scale parameters taken by 001's folder import into a new store, one with one line of item text and one with
        /// two: the Balanças-Parâmetros box, ticked alone, writes CONFBAL.TXT with the success message only; that file in
        /// another new store's folder gives the same rows.
        /// </summary>
        [Fact]
        public void ExportarArquivo_ParametrosBalancaVoltamNumaLojaNova()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                ImportaNaLoja(nova, null, "CONFBAL.TXT", "014321111001100011000111010000000010000010\r\n"
                    + "025678101001100001000011011000010020000000\r\n");
                Assert.Equal(2, Linhas(nova.Loja, "tbParametrosBalanca").Count);
                var mensagens = new System.Collections.Generic.List<string>();
                string pasta = ExportaPelaTela(mensagens, "ckArquivoParametrosBalanca");
                Assert.Equal(new[] { "CONFBAL.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName));
                Assert.Contains("110505", Assert.Single(mensagens));

                ImportaNaLoja(outra, null, "CONFBAL.TXT", File.ReadAllText(Path.Combine(pasta, "CONFBAL.TXT")));
                Assert.Equal(Linhas(nova.Loja, "tbParametrosBalanca"), Linhas(outra.Loja, "tbParametrosBalanca"));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// On a store whose two scales, taken by 001's folder import, use settings 1: on the settings screen, lot typing
        /// ticked, lot "Solicitado", 2 lines of item text, supervision by password and command mode with barcode chosen
        /// (each drawn in its group with its text), Salvar shows only the program's confirmation of the text change, and the
        /// screen opens again on those choices; the Balanças-Parâmetros box writes them in CONFBAL.TXT as the numbers its
        /// reader takes, and another new store taking that file through the folder import opens its screen on them.
        /// </summary>
        [Fact]
        public void ExportarArquivo_EscolhasDaTelaDeParametrosVoltamNumaLojaNova()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                Conecta(nova);
                ImportacaoPastaTests.ParametrosEEtiqueta();
                ImportaNaLoja(nova, null, "DEPTO.TXT", ImportacaoPastaTests.Departamentos, "BALANCA.TXT", ImportacaoPastaTests.Balancas("01", "02"));
                Assert.Equal(2, Linhas(nova.Loja, "tbBalanca").Count);
                var escolhas = new[] { "rbTipoLoteSolicitado", "rbTipoDescritivoDuasLinhas", "rbControleSupervisaoSenha", "rbMCLigadoComBarcode" };
                var mensagens = new System.Collections.Generic.List<string>();
                NaTelaDeParametros(form =>
                {
                    Marca(form, "ckDigitacaoLote");
                    foreach (string escolha in escolhas)
                        Marca(form, escolha);
                    ((Navegacao)Janelas.Campo(form, "navGeral")).btnSalvar.PerformClick();
                }, mensagens);
                // its text is a tag
                Assert.Contains("3066", Assert.Single(mensagens));
                Assert.Equal(escolhas, NaTelaDeParametros(null));

                string arquivo = File.ReadAllText(Path.Combine(ExportaPelaTela(null, "ckArquivoParametrosBalanca"), "CONFBAL.TXT"));
                // lot type, item text, supervision and command mode, in the reader's columns
                Assert.Equal("2" + "2" + "2" + "3", "" + arquivo[31] + arquivo[34] + arquivo[44] + arquivo[47]);
                ImportaNaLoja(outra, null, "CONFBAL.TXT", arquivo);
                Assert.Equal(escolhas, NaTelaDeParametros(null));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// A scale parameter made on its screen with only its code, description and password typed opens on its defaults (1
        /// line of item text, supervision "Liberação geral", command mode off), is written in CONFBAL.TXT with the 1, 1 and 0
        /// the import reads, and another new store taking that file opens its screen on the same choices.
        /// </summary>
        [Fact]
        public void ExportarArquivo_ParametroBalancaNovoVoltaComOsPadroes()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                Conecta(nova);
                string[] padroes = NaTelaDeParametros(form =>
                {
                    var navegacao = (Navegacao)Janelas.Campo(form, "navGeral");
                    navegacao.FazNovo();
                    Janelas.Texto(form, "txtCodigo", "3");
                    Janelas.Texto(form, "txtDescricao", "BALCAO");
                    Janelas.Texto(form, "txtSenha", "1234");
                    navegacao.FazSalvar();
                });
                Assert.Equal(new[] { "rbTipoDescritivoUmaLinha", "rbControleSupervisaoGeral", "rbMCDesligado" }, padroes);

                string arquivo = File.ReadAllText(Path.Combine(ExportaPelaTela(null, "ckArquivoParametrosBalanca"), "CONFBAL.TXT"));
                Assert.Equal("03" + "1" + "1" + "0", arquivo.Substring(0, 2) + arquivo[34] + arquivo[44] + arquivo[47]);
                ImportaNaLoja(outra, null, "CONFBAL.TXT", arquivo);
                Assert.Equal(padroes, NaTelaDeParametros(null));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// The scale settings screen, opened on a store's settings: each group of choices is drawn in its own place, clear of
        /// the code, date, password and description fields and of the other groups (a seam of a pixel or two aside), and each box
        /// and radio button in it shows its text within its group; the predetermined tare box, ticked, enables the box that
        /// locks it and Salvar.
        /// </summary>
        [Fact]
        public void ExportarArquivo_TelaDeParametrosDesenhaCadaGrupoComSeuTexto()
        {
            ImportacaoPastaTests.ParametrosEEtiqueta();
            NaTelaDeParametros(form =>
            {
                var campos = ((Control)Janelas.Campo(form, "pTraducao")).Controls.Cast<Control>().Where(campo => campo.Visible && (campo is TableLayoutPanel || campo is TextBoxBase)).ToList();
                foreach (var grupo in campos.Where(campo => campo is TableLayoutPanel))
                {
                    foreach (var outro in campos.Where(outro => outro != grupo))
                        Assert.False(System.Drawing.Rectangle.Inflate(grupo.Bounds, -2, -2).IntersectsWith(outro.Bounds), grupo.Name + " " + outro.Name);
                    foreach (var botao in Descendentes(grupo).Where(botao => (botao is CheckBox || botao is RadioButton) && botao.Visible))
                        Assert.True(botao.Text.Length > 0 && botao.Parent.ClientRectangle.Contains(botao.Bounds), botao.Name);
                }
                Marca(form, "ckAtivaTaraProgramada");
                Assert.True(((Control)Janelas.Campo(form, "ckBloqueiaAtivaTaraPredeterminada")).Enabled);
                Assert.True(((Navegacao)Janelas.Campo(form, "navGeral")).btnSalvar.Enabled);
            });
        }

        /// <summary>The controls in the control, at any depth.</summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendentes(Control controle)
        {
            return controle.Controls.Cast<Control>().SelectMany(filho => new[] { filho }.Concat(Descendentes(filho)));
        }

        /// <summary>The radio buttons of the scale settings screen's choices (lot type, item text, supervision, command mode).</summary>
        private static readonly string[] EscolhasDosParametros = { "rbTipoLoteFixo", "rbTipoLoteTemporario", "rbTipoLoteSolicitado", "rbLoteEstendido",
            "rbTipoDescritivoUmaLinha", "rbTipoDescritivoDuasLinhas", "rbControleSupervisaoGeral", "rbControleSupervisaoSenha",
            "rbMCDesligado", "rbMCLigadoSemBarcode", "rbMCLigadoComBarcode", "rbMCLigadoComQrcode" };

        /// <summary>The scale settings screen, opened on the logged store's first settings: what the user does on it (message boxes answered OK); the choices then checked, the messages shown in mensagens.</summary>
        internal static string[] NaTelaDeParametros(Action<Form> naTela, System.Collections.Generic.List<string> mensagens = null)
        {
            using (var janelas = new Janelas(typeof(frCadConfParametroBalanca)) { RespondeOK = true })
            using (var form = new frCadConfParametroBalanca())
            {
                form.Show();
                Application.DoEvents();
                naTela?.Invoke(form);
                Application.DoEvents();
                mensagens?.AddRange(janelas.Mensagens);
                return EscolhasDosParametros.Where(nome => ((RadioButton)Janelas.Campo(form, nome)).Checked).ToArray();
            }
        }

        /// <summary>A box or radio button of the screen, drawn in its group with its text and enabled, ticked as a click does.</summary>
        internal static void Marca(Form form, string nome)
        {
            var botao = (ButtonBase)Janelas.Campo(form, nome);
            Assert.True(botao.Visible && botao.Enabled && botao.Text.Length > 0 && botao.Parent.ClientRectangle.Contains(botao.Bounds), nome);
            if (botao is CheckBox)
                ((CheckBox)botao).Checked = true;
            else
                ((RadioButton)botao).Checked = true;
        }

        /// <summary>Code and promotional price of the logged store's items that have one.</summary>
        private static System.Collections.Generic.IEnumerable<string> Promocoes()
        {
            return new ItemNegocio(1).SelecionaTOs().Cast<ItemTO>().Where(item => item.PrecoPromocional > 0).OrderBy(item => item.Codigo)
                .Select(item => item.Codigo + " " + item.PrecoPromocional.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>The register marked (if any) on the store's registers screen, the files (name, content…) written in the store's folder and taken by 001's folder import; the store is left logged.</summary>
        private static void ImportaNaLoja(SchemaTests.Bancos loja, CadastrosSistemaEnum? cadastro, params string[] arquivos)
        {
            try
            {
                if (cadastro.HasValue)
                    CargaRemotaTests.MarcaCadastro(loja, cadastro.Value);
                Conecta(loja);
                string pasta = CargaRemotaTests.PastaDaLoja();
                for (int i = 0; i < arquivos.Length; i += 2)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(pasta + arquivos[i]));
                    File.WriteAllText(pasta + arquivos[i], arquivos[i + 1]);
                }
                CargaRemotaTests.ImportaDaPasta(loja, pasta);
            }
            finally
            {
                Conecta(loja);
            }
        }

        /// <summary>Store 1 of the program is the given store.</summary>
        private static void Conecta(SchemaTests.Bancos loja)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = loja.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        /// <summary>The table's rows, each its values but dates, in order.</summary>
        private static System.Collections.Generic.List<string> Linhas(string conexao, string tabela)
        {
            var linhas = new System.Collections.Generic.List<string>();
            using (var banco = new System.Data.SqlClient.SqlConnection(conexao))
            {
                banco.Open();
                using (var leitor = new System.Data.SqlClient.SqlCommand("SELECT * FROM " + tabela, banco).ExecuteReader())
                    while (leitor.Read())
                        linhas.Add(string.Join("|", Enumerable.Range(0, leitor.FieldCount).Select(leitor.GetValue).Where(valor => !(valor is DateTime))));
            }
            linhas.Sort(StringComparer.Ordinal);
            return linhas;
        }

        /// <summary>
        /// Two nutrition tables taken by 001's folder import, with the register marked: the Inf. Nutricionais box, ticked
        /// alone, writes INFNUTRI.TXT with the success message only; that file in a new store's folder gives the same tables.
        /// </summary>
        [Fact]
        public void ExportarArquivo_InformacoesNutricionaisVoltamNumaLojaNova()
        {
            ImportaNaLoja(bancos, CadastrosSistemaEnum.InformacaoNutricional, "INFNUTRI.TXT",
                "N000061" + "0" + "100" + "0" + "01" + "0" + "00" + "0250" + "0125" + "030" + "102" + "005" + "003" + "015" + "00500\r\n" +
                "N000062" + "0" + "050" + "1" + "01" + "1" + "00" + "0180" + "0090" + "050" + "040" + "020" + "011" + "016" + "00123\r\n");
            var mensagens = new System.Collections.Generic.List<string>();
            string pasta = ExportaPelaTela(mensagens, "ckArquivoInformacoesNutricionais");
            Assert.Equal(new[] { "INFNUTRI.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName));
            Assert.Contains("110505", Assert.Single(mensagens));

            using (var nova = new SchemaTests.Bancos())
            {
                ImportaNaLoja(nova, CadastrosSistemaEnum.InformacaoNutricional, "INFNUTRI.TXT", File.ReadAllText(Path.Combine(pasta, "INFNUTRI.TXT")));
                Assert.Equal(2, Linhas(nova.Loja, "tbInfoNutri").Count);
                Assert.Equal(Linhas(bancos.Loja, "tbInfoNutri"), Linhas(nova.Loja, "tbInfoNutri"));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// With the store's security policy on SYVITIX, its key folder holding pacsox.ini, the item file exported from the
        /// screen is the encrypted one, which the import side decrypts back to the items.
        /// </summary>
        [Fact]
        public void ExportarArquivo_ComPoliticaSYVITIXEscreveOArquivoCifrado()
        {
            CadastraItemEDepartamento();
            string chaves = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "chv046_" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(chaves, "pacsox.ini"), "CHAVE SYVITIX 2026");
            var politica = new PoliticaSegurancaNegocio(1);
            politica.CarregaPoliticaSegurancaAtual();
            TipoCriptografiaEnum algoritmo = politica.FPoliticaSegurancaTO.AlgoritimoCriptografia;
            string local = politica.FPoliticaSegurancaTO.LocalChaveCriptografia;
            politica.FPoliticaSegurancaTO.AlgoritimoCriptografia = TipoCriptografiaEnum.SYVITIX;
            politica.FPoliticaSegurancaTO.LocalChaveCriptografia = chaves;
            Assert.True(politica.Salva());
            string pasta;
            try
            {
                pasta = ExportaPelaTela(null, "ckArquivoItens", "ckArquivoDepartamentos");
            }
            finally
            {
                politica.FPoliticaSegurancaTO.AlgoritimoCriptografia = algoritmo;
                politica.FPoliticaSegurancaTO.LocalChaveCriptografia = local;
                politica.Salva();
            }

            string arquivo = Path.Combine(pasta, "ITENSMGV.TXT");
            Assert.DoesNotContain("QUEIJO PRATO", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(arquivo)));
            string decifrados = Directory.CreateDirectory(Path.Combine(pasta, "Decifrados")).FullName;
            var info = new TALNEVAN.MGV.Integracao.Arquivos.EntidadesImportacao.EInfoPedidoStart { TipoCriptografia = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia.SYVITIX, LocalChaveCriptografia = chaves };
            string decifrado = new TALNEVAN.MGV.Integracao.Arquivos.Services.SegurancaIntegracao(79, 1).DescriptografaArquivo(arquivo, info, decifrados);
            Assert.StartsWith("05" + "0" + "000777" + "001200" + "000" + "QUEIJO PRATO", File.ReadAllLines(decifrado)[0]);
        }

        /// <summary>
        /// The store's settings saved on the settings screen, the Configuração box exported alone: CONFMGV7.TXT with the success
        /// message only; in a new store's folder, 001's folder import gives the new store the same settings.
        /// </summary>
        [Fact]
        public void ExportarArquivo_ConfiguracaoVoltaNumaLojaNova()
        {
            ImportacaoPastaTests.NaTela(bancos, form =>
            {
                ((RadioButton)Janelas.Campo(form, "rbMATItemParcial")).Checked = true;
                ((RadioButton)Janelas.Campo(form, "rbCAMTaraNaoEnviar")).Checked = true;
            });
            Conecta(bancos);
            var mensagens = new System.Collections.Generic.List<string>();
            string pasta = ExportaPelaTela(mensagens, "ckArquivoConfiguracao");
            Assert.Equal(new[] { "CONFMGV7.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName));
            Assert.Contains("110505", Assert.Single(mensagens));

            using (var nova = new SchemaTests.Bancos())
            {
                Assert.NotEqual(Configuracao(bancos), Configuracao(nova));
                // the save of settings that change suppliers by lot reads the store list on the program's configured database (the central)
                CheckBanco.STRING_CONEXAO_TESTE = nova.Central;
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
                Conecta(nova);
                string pastaNova = CargaRemotaTests.PastaDaLoja();
                File.Copy(Path.Combine(pasta, "CONFMGV7.TXT"), pastaNova + "CONFMGV7.TXT");
                CargaRemotaTests.ImportaDaPasta(nova, pastaNova);
                Assert.Equal(Configuracao(bancos), Configuracao(nova));
            }
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            Conecta(bancos);
        }

        /// <summary>
        /// Two suppliers taken by 001's folder import (supplier register marked, suppliers by lot, TXFORN standard): the
        /// Fornecedores box, ticked alone, writes TXFORN.TXT with the success message only; that file in a new store's folder
        /// gives the same suppliers.
        /// </summary>
        [Fact]
        public void ExportarArquivo_FornecedoresVoltamNumaLojaNova()
        {
            ImportaFornecedores(bancos, "0001" + "Ovos".PadRight(100) + "GRANJA BOA VISTA".PadRight(280) + "\r\n" + "0002" + "Leite".PadRight(100) + "LATICINIOS DO VALE".PadRight(280) + "\r\n");
            Assert.Equal(2, Linhas(bancos.Loja, "tbFornecedor").Count);
            var mensagens = new System.Collections.Generic.List<string>();
            string pasta = ExportaPelaTela(mensagens, "ckArquivoFornecedores");
            Assert.Equal(new[] { "TXFORN.TXT" }, Directory.GetFiles(pasta).Select(Path.GetFileName));
            Assert.Contains("110505", Assert.Single(mensagens));

            using (var nova = new SchemaTests.Bancos())
            {
                ImportaFornecedores(nova, File.ReadAllText(Path.Combine(pasta, "TXFORN.TXT")));
                Assert.Equal(Linhas(bancos.Loja, "tbFornecedor"), Linhas(nova.Loja, "tbFornecedor"));
            }
            Conecta(bancos);
        }

        /// <summary>
        /// The supplier register marked on the store's registers screen, a new folder typed on its settings screen and saved
        /// (which keeps suppliers by lot), TXFORN.TXT written there and taken by 001's folder import; the store is left logged.
        /// </summary>
        private static void ImportaFornecedores(SchemaTests.Bancos loja, string fornecedores)
        {
            CargaRemotaTests.MarcaCadastro(loja, CadastrosSistemaEnum.Fornecedor);
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "forn046_" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar;
            ImportacaoPastaTests.NaTela(loja, form => Janelas.Texto(form, "txtPastaImportacaoArquivo", pasta));
            File.WriteAllText(pasta + "TXFORN.TXT", fornecedores);
            CargaRemotaTests.ImportaDaPasta(loja, pasta);
            Conecta(loja);
        }

        /// <summary>The store's settings tables, as the settings file carries them.</summary>
        private static string Configuracao(SchemaTests.Bancos loja)
        {
            return string.Join("\n", new[] { "tbConfiguracao", "tbCfgCentralizacao", "tbCfgManutencaoArquivo", "tbCfgEscolhaManualCargaAutomatica", "tbCfgOpcoesCadastro" }
                .SelectMany(tabela => Linhas(loja.Loja, tabela)));
        }

        /// <summary>
        /// Two operators taken by 001's folder import (operator register marked) with the items: with no sale yet, each
        /// operator transaction box gives the program's 110528 and no file; after a sale of each, reported by a scale to the
        /// scale server's transaction job (opcode 02, as 019 hands it on), each box ticked alone (';' chosen) writes its
        /// file with the success message only.
        /// </summary>
        [Fact]
        public void ExportarArquivo_TransacoesDosOperadoresSaemNosSeusArquivos()
        {
            // the weights and prices are written in the current culture, as the README starts the program (pt_BR)
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            try
            {
                using (var nova = new SchemaTests.Bancos())
                {
                    ImportaNaLoja(nova, CadastrosSistemaEnum.Operadores, "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n", "ITENSMGV.TXT", CargaRemotaTests.Itens("000901", "000903"),
                        "OPECAD.TXT", "001ANA         0012340000" + "Ana Souza".PadRight(80) + "\r\n" + "002BETO        0012340000" + "Beto Lima".PadRight(80) + "\r\n");
                    var caixas = new[] { "ckOperadoresTransacoes", "OPETRA.TXT", "ckOperadoresTransacoesTotal", "OPETOT.TXT" };
                    // name, date, time, item, text, sale type, weight, price, operator code / date, operator, sale type, item, text, sales, weight, total
                    var linhas = new[] { "Ana Souza   ;020524;1015;000901;QUEIJO 000901            ;0;01,250;0012,50;001;", "Beto Lima   ;020524;1100;000903;QUEIJO 000903            ;0;02,000;0012,50;002;",
                        "020524;001;ANA         ;0;000901;QUEIJO 000901            ;000001;01,250;0015,63;", "020524;002;BETO        ;0;000903;QUEIJO 000903            ;000001;02,000;0025,00;" };
                    for (int i = 0; i < caixas.Length; i += 2)
                    {
                        var mensagens = new System.Collections.Generic.List<string>();
                        Assert.Empty(Directory.GetFiles(ExportaPelaTela(mensagens, caixas[i])));
                        Assert.Contains("110528", Assert.Single(mensagens));
                    }
                    foreach (string venda in new[] { "ANA".PadRight(12) + "00" + "02/05/24" + "10:15:30" + "000901" + "QUEIJO 000901".PadRight(25) + "0" + "001,250" + "0012,50" + "0015,63",
                        "BETO".PadRight(12) + "00" + "02/05/24" + "11:00:00" + "000903" + "QUEIJO 000903".PadRight(25) + "0" + "002,000" + "0012,50" + "0025,00" })
                        Assert.Equal((int)RetornosOperadores.ViaRecepcaoSucesso, new Alnolor.MGV7.Negocio.GerenciadorWeb.GerenciadorWebNegocio(1).Trata_Transacao(Alnolor.MGV7.Comuns.Criptografia.CriptografiaMGV7.ColocaCriptografiaOperador(venda), false));
                    for (int i = 0; i < caixas.Length; i += 2)
                    {
                        var mensagens = new System.Collections.Generic.List<string>();
                        string pasta = ExportaPelaTela(mensagens, caixas[i]);
                        Assert.Equal(new[] { caixas[i + 1] }, Directory.GetFiles(pasta).Select(Path.GetFileName));
                        Assert.Contains("110505", Assert.Single(mensagens));
                        Assert.Equal(linhas.Skip(i).Take(2), File.ReadAllLines(Path.Combine(pasta, caixas[i + 1])));
                    }
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
            }
            Conecta(bancos);
        }

        /// <summary>
        /// Two media taken by 001's folder import (MIDIAS.TXT and its MIDIAS folder): the Mídias box, ticked alone, writes
        /// MIDIAS.TXT and the media files beside it with the success message only; those in a new store's folder give the same media.
        /// </summary>
        [Fact]
        public void ExportarArquivo_MidiasImportadasVoltamNumaLojaNova()
        {
            using (var nova = new SchemaTests.Bancos())
            using (var outra = new SchemaTests.Bancos())
            {
                ImportaNaLoja(nova, CadastrosSistemaEnum.Midias, "MIDIAS.TXT",
                    "001001" + "09" + "PROMO VERAO".PadRight(100) + "01012026" + "31122026" + "0000135" + "1" + "PROMO1|\r\n"
                    + "001002" + "09" + "PROMO INVERNO".PadRight(100) + "".PadRight(16) + "1234567" + "0" + "PROMO2|\r\n",
                    "MIDIAS/PROMO1", "imagem 1", "MIDIAS/PROMO2", "imagem 2");
                Assert.Equal(2, Linhas(nova.Loja, "tbMidias").Count);
                var mensagens = new System.Collections.Generic.List<string>();
                string pasta = ExportaPelaTela(mensagens, "ckArquivoMidias");
                var arquivos = Directory.GetFiles(pasta, "*", SearchOption.AllDirectories).Select(arquivo => arquivo.Substring(pasta.Length + 1)).OrderBy(nome => nome).ToArray();
                Assert.Equal(new[] { "MIDIAS.TXT", "MIDIAS/001001_1_09", "MIDIAS/001002_1_09" }, arquivos);
                Assert.Contains("110505", Assert.Single(mensagens));
                Assert.Contains("01012026" + "31122026" + "0000135" + "1", File.ReadAllText(Path.Combine(pasta, "MIDIAS.TXT")));

                ImportaNaLoja(outra, CadastrosSistemaEnum.Midias, arquivos.SelectMany(nome => new[] { nome, File.ReadAllText(Path.Combine(pasta, nome)) }).ToArray());
                Assert.Equal(Linhas(nova.Loja, "tbMidias"), Linhas(outra.Loja, "tbMidias"));
            }
            Conecta(bancos);
        }
    }
}

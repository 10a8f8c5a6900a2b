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
    /// <summary>
    /// 001's folder import of a new store (made by the creation script) on the scale files and with the settings'
    /// file upkeep choice.
    /// </summary>
    [Collection("047")]
    public class ImportacaoPastaTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ImportacaoPastaTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        /// <summary>
        /// The scales file takes two scales of the store's departments, with the store's scale settings and label, and
        /// the scale-departments file gives them two departments each beside their own.
        /// </summary>
        [Fact]
        public void Balancas_EDepartamentosDasBalancas()
        {
            ParametrosEEtiqueta();
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", Departamentos);
            File.WriteAllText(pasta + "BALANCA.TXT", Balancas("01", "02"));
            File.WriteAllText(pasta + "DEPTBAL.TXT", "013233\r\n023233\r\n");
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);

            var balancas = new BalancaNegocio(1);
            Assert.Equal("127.0.0.1", balancas.SelecionaPorCodigo(1).EnderecoIP);
            Assert.Equal("127.0.0.2", balancas.SelecionaPorCodigo(2).EnderecoIP);
            foreach (int balanca in new[] { 1, 2 })
                Assert.Equal(new[] { 31, 32, 33 }, new DeptosBalancaNegocio(1).SelecionaPorBalanca(balanca).Select(d => d.CodigoDepto).OrderBy(d => d));
        }

        /// <summary>DEPTO.TXT of departments 31, 32 and 33.</summary>
        internal static readonly string Departamentos = string.Concat(new[] { "31FRIOS", "32PADARIA", "33ACOUGUE" }.Select(d => d.Substring(0, 2) + d.Substring(2).PadRight(40) + "1\r\n"));

        /// <summary>The logged store's scale settings and its label, as their registers save them (once per store).</summary>
        internal static void ParametrosEEtiqueta()
        {
            if (new ParametroBalancaNegocio(1).Localiza(1)) // the class's store may have them from another test
                return;
            var parametros = new ParametroBalancaNegocio(1);
            parametros.ValorPadrao();
            parametros.Codigo = "1";
            parametros.Descricao = "Frios";
            parametros.NovoRegistro = true;
            Assert.True(parametros.Salva());
            using (ConfigurarAplicacaoTests.FechaMensagens())
            using (var etiquetas = new frEtiquetasLoja(((int)TipoBalancaEnum.BALANCA_4N).ToString(), false))
            {
                etiquetas.Show();
                Application.DoEvents();
                var lista = (CheckedListBox)Janelas.Campo(etiquetas, "ckListaEtiquetas");
                lista.SetItemChecked(0, true);
                Janelas.Clica(etiquetas, "btnOK");
            }
        }

        /// <summary>BALANCA.TXT lines of department 31, one per code, at 127.0.0.code, with settings 1 and label 1.</summary>
        internal static string Balancas(params string[] codigos)
        {
            // code, department, model, address, settings, memory, sound card, label, message, text, keyboard, header and footer images, note, medium, active
            return string.Concat(codigos.Select(codigo =>
                codigo + "31" + ((int)TipoBalancaEnum.BALANCA_4N).ToString("00") + ("127.0.0." + codigo.TrimStart('0')).PadRight(15) + "01" + "00000" + "0" + "0001"
                + "00" + "000000" + "00" + "0000" + "0000" + "".PadRight(100) + "03" + "1" + "||\r\n"));
        }

        /// <summary>
        /// Items saved "Parcial" on the settings screen keep an item missing from the next file; saved "Completo", the
        /// next file without an item removes it.
        /// </summary>
        [Fact]
        public void ManutencaoDeArquivo_CompletoExcluiOItemQueFaltaEParcialMantem()
        {
            string pasta = CargaRemotaTests.PastaDaLoja();
            SalvaManutencaoDosItens("rbMATItemParcial");
            File.WriteAllText(pasta + "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n");
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901", "000903"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.StartsWith("QUEIJO 000903", new ItemNegocio(1).SelecionaPorCodigo(903).Descricao);

            SalvaManutencaoDosItens("rbMATItemCompleto");
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901", "000904"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            var itens = new ItemNegocio(1);
            Assert.True(string.IsNullOrEmpty(itens.SelecionaPorCodigo(903).Codigo));
            Assert.StartsWith("QUEIJO 000901", itens.SelecionaPorCodigo(901).Descricao);
            Assert.StartsWith("QUEIJO 000904", itens.SelecionaPorCodigo(904).Descricao);
        }

        /// <summary>
        /// "Preço" ticked in the settings screen's list of fields to ignore on the import of the MGV items, each of whose entries
        /// gives its text, and saved: item 901 of the next ITENSMGV.TXT, with another price, keeps its stored price.
        /// </summary>
        [Fact]
        public void IgnorarPreco_OItemCadastradoGuardaSeuPreco()
        {
            // after another test's save on the screen (batch suppliers on), the folder's save redoes the associations, which
            // reads the store list on the program's configured database (the central), as NaTela's save does
            NaCentral(bancos);
            CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
            string pasta = CargaRemotaTests.PastaDaLoja();
            CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            File.WriteAllText(pasta + "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n");
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            var mensagens = NaTela(bancos, form =>
            {
                var lista = (CheckedListBox)Janelas.Campo(form, "lstChkIgnorarImportItensMGV");
                Assert.All(lista.Items.Cast<object>(), entrada => Assert.NotEmpty(lista.GetItemText(entrada)));
                lista.SetItemChecked(lista.Items.Cast<OpcoesIgnorarArqTextoTO>().ToList().FindIndex(opcao => opcao.TipoDado == TipoDadoEnum.Preco), true);
            });
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000901").Replace("001250", "001990"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.True(new ItemNegocio(1).SelecionaPorCodigo(901).Preco == 12.50m, string.Join(", ", mensagens));
        }

        /// <summary>
        /// An MGV5 settings file in the store's folder: the settings screen then opens with no message, on the file's item upkeep
        /// (only changed) and manual load choices (extra field 1 changes only, extra information complete, tares not sent).
        /// </summary>
        [Fact]
        public void ConfiguracaoMGV5_ATelaDeConfiguracaoAbreNoQueOArquivoDefiniu()
        {
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllLines(pasta + "CONFMGV5.TXT", new[] { "[TConfArquivos]", "SomenteAlteraItens=1", "[TConfCargaAuto]", "TxCampoExtra1Alterado=1", "TxIETotal=1" }
                .Select(new Criptografia().CriptografaDado));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);

            string[] botoes = { "rbMATItemCompleto", "rbMATItemParcial", "rbTipoTransCAManual", "rbCAMCampoExtra1Completo", "rbCAMCampoExtra1Alterado",
                "rbCAMInfoExtraCompleto", "rbCAMInfoExtraAlterado", "rbCAMTaraNaoEnviar", "rbCAMTaraCompleto" };
            var marcados = new System.Collections.Generic.List<string>();
            var mensagens = NaTela(bancos, form => marcados.AddRange(botoes.Where(botao => ((RadioButton)Janelas.Campo(form, botao)).Checked)), false);
            Assert.Empty(mensagens);
            Assert.Equal(new[] { "rbMATItemParcial", "rbTipoTransCAManual", "rbCAMCampoExtra1Alterado", "rbCAMInfoExtraCompleto", "rbCAMTaraNaoEnviar" }, marcados);
        }

        /// <summary>
        /// With the nutritional-information register marked on the registers screen, an item whose ITENSMGV.TXT line names a
        /// nutrition table of the same folder's INFNUTRI.TXT keeps that table's code.
        /// </summary>
        [Fact]
        public void Itens_ComOCadastroMarcadoGuardamOCodigoDaInformacaoNutricional()
        {
            CargaRemotaTests.MarcaCadastro(bancos, CadastrosSistemaEnum.InformacaoNutricional);
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", Departamentos);
            File.WriteAllText(pasta + "INFNUTRI.TXT", "N000051" + "0" + "100" + "0" + "01" + "0" + "00" + "0250" + "0125" + "010" + "020" + "005" + "000" + "010" + "00500" + "\r\n");
            // the nutrition code is the line's columns 77-80
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000951").Remove(77, 4).Insert(77, "0051"));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.Equal(51, new ItemNegocio(1).SelecionaPorCodigo(951).CodInfoNutricional);
        }

        /// <summary>The items' file upkeep chosen on the settings screen and saved.</summary>
        private void SalvaManutencaoDosItens(string botao)
        {
            var mensagens = NaTela(bancos, form => ((RadioButton)Janelas.Campo(form, botao)).Checked = true);
            var salvo = new ConfiguracaoAplicacaoNegocio(1);
            salvo.CarregaConfiguracaoAtual();
            Assert.True(salvo.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item] == (botao.EndsWith("Completo") ? ManutencaoArquivoEnum.TODOS : ManutencaoArquivoEnum.PARCIAL), string.Join(", ", mensagens));
        }

        /// <summary>The save reads the store list on the program's configured database (the central), as ConfigurarAplicacaoTests sets it: store 1 logged and listed there.</summary>
        private static void NaCentral(SchemaTests.Bancos bancos)
        {
            string loja = bancos.Loja + ";Persist Security Info=True";
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = loja };
            InformacoesMGV.CodigoLojaLogada = 1;
            ConfiguracaoAplicacaoTests.CadastraLojaNaCentral(bancos, loja);
        }

        /// <summary>The store's settings screen: what the user does or reads on it, then Salvar unless told not to; the messages it showed.</summary>
        internal static System.Collections.Generic.List<string> NaTela(SchemaTests.Bancos bancos, System.Action<Form> naTela, bool salva = true)
        {
            NaCentral(bancos);
            var mensagens = new System.Collections.Generic.List<string>();
            try
            {
                using (ConfigurarAplicacaoTests.FechaMensagens(aberto => mensagens.Add(System.Convert.ToString(Janelas.Campo(aberto, "msgbox_text") ?? aberto.Text))))
                using (var form = new frCadConfigurarAplicacao())
                {
                    form.Show();
                    Application.DoEvents();
                    naTela(form);
                    CheckBanco.STRING_CONEXAO_TESTE = bancos.Central;
                    CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = true;
                    if (salva)
                        Janelas.Clica(form, "btnSalvar");
                    Application.DoEvents();
                }
            }
            finally
            {
                CheckBanco.DETERMINA_STRING_CONEXAO_TESTE = false;
            }
            return mensagens;
        }

        /// <summary>
        /// TRANSCBAL.TXT, in the layout of the scale server's raw transactions, beside the files of the items, their
        /// department and the scale they name: its two sales come in as two rows of the store's transactions.
        /// </summary>
        [Fact]
        public void TransacoesDaBalanca_DuasLinhasDoArquivoViramDuasTransacoes()
        {
            ParametrosEEtiqueta();
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", Departamentos);
            File.WriteAllText(pasta + "BALANCA.TXT", Balancas("05"));
            File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000941", "000942"));
            // opcode, operator, scale, date, time, item, text, sale type, weight, price, total, settings, use-by date and time, sequence
            File.WriteAllText(pasta + "TRANSCBAL.TXT", string.Concat(new[] { "000941", "000942" }.Select(codigo =>
                ((int)Alnolor.MGV7.Negocio.GerenciadorWeb.OpcodeGerenciadorWebEnum.msgTransacaoRAWBallisto_BaseOficial).ToString("00")
                + "".PadRight(12) + "05" + System.DateTime.Now.ToString("dd/MM/yy") + "10:15:30" + codigo + ("QUEIJO " + codigo).PadRight(25)
                + "0" + "  1,000" + "  12,50" + "  12,50" + "0" + "".PadRight(16) + "1".PadLeft(10) + "\r\n")));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);

            using (var conexao = new System.Data.SqlClient.SqlConnection(bancos.Loja))
            {
                conexao.Open();
                Assert.Equal(2, System.Convert.ToInt32(new System.Data.SqlClient.SqlCommand(
                    "SELECT COUNT(*) FROM tbTransacoesBalanca WHERE BAL_CODIGO = 5 AND ITN_CODIGO IN (941, 942) AND TRB_PESO = 1", conexao).ExecuteScalar()));
            }
        }

        /// <summary>
        /// Past the traceability feature check, on a store with a scale and items taken by the folder import and the validity
        /// folder in its settings: three weighings with use-by dates, reported through the scale server's weighing job, leave
        /// the export pass one MGV_VALIDADE_&lt;time&gt;.TXT with the three; a PDV_VALIDADE file naming two of them sells those
        /// two and goes; a file with a line of an unknown scale ends in the error folder with its log.
        /// </summary>
        [Fact]
        public void TransacoesDeValidade_SaemNoArquivoDoPDVEVoltamComABaixa()
        {
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            string pastaAntes = null;
            try
            {
                ParametrosEEtiqueta();
                string pasta = CargaRemotaTests.PastaDaLoja();
                string validade = Directory.CreateDirectory(pasta + "VALIDADE").FullName + Path.DirectorySeparatorChar;
                var configuracao = new ConfiguracaoAplicacaoNegocio(1);
                configuracao.CarregaConfiguracaoAtual();
                pastaAntes = configuracao.FConfiguracaoAplicacaoTO.PastaIntegracaoValidade;
                configuracao.FConfiguracaoAplicacaoTO.ExportarValidades = true;
                configuracao.FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = validade;
                Assert.True(configuracao.Salva(), configuracao.MensagemErroCadastro);
                File.WriteAllText(pasta + "DEPTO.TXT", Departamentos);
                File.WriteAllText(pasta + "BALANCA.TXT", Balancas("06"));
                File.WriteAllText(pasta + "ITENSMGV.TXT", CargaRemotaTests.Itens("000951", "000952", "000953"));
                var loja = CargaRemotaTests.ImportaDaPasta(bancos, pasta);

                var hoje = System.DateTime.Today;
                // operator, scale, date, time, item, text, sale type, weight, price, total, settings, use-by date and time, sequence (binary)
                foreach (int sequencia in new[] { 7001, 7002, 7003 })
                {
                    string item = (sequencia - 7001 + 951).ToString("000000");
                    string pesagem = "".PadRight(12) + "06" + hoje.ToString("dd/MM/yy") + "10:15:30" + item + ("QUEIJO " + item).PadRight(25) + "0" + "001,000" + "0012,50" + "0012,50"
                        + "0" + hoje.AddDays(10).ToString("dd/MM/yy") + "23:59:00" + new string(System.BitConverter.GetBytes(sequencia).Select(b => (char)b).ToArray());
                    Assert.StartsWith(((int)RetornosOperadores.ViaRecepcaoSucesso).ToString(), new Alnolor.MGV7.Negocio.GerenciadorWeb.GerenciadorWebNegocio(1).Trata_PesagemRealizada(Alnolor.MGV7.Comuns.Criptografia.CriptografiaMGV7.ColocaCriptografiaOperador(pesagem)));
                }

                Passo(loja, "VerificaExportacaoTransacao");
                string exportado = Assert.Single(Directory.GetFiles(validade));
                Assert.Matches(@"^MGV_VALIDADE_\d{14}\.TXT$", Path.GetFileName(exportado));
                // scale, sequence, item, date and time of the weighing, then the situation's letter
                Assert.Equal(new[] { "06" + "0007001" + "000951", "06" + "0007002" + "000952", "06" + "0007003" + "000953" }.Select(linha => linha + hoje.ToString("ddMMyy") + "1015" + "E"),
                    File.ReadAllLines(exportado));
                File.Delete(exportado);

                // scale, sequence, item, write-off date and time, situation (sold)
                string pdv = validade + "PDV_VALIDADE_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".TXT";
                File.WriteAllText(pdv, "06" + "0007001" + "000951" + hoje.ToString("ddMMyy") + "1130" + "B\r\n" + "06" + "0007003" + "000953" + hoje.ToString("ddMMyy") + "1145" + "B\r\n");
                Passo(loja, "VerificaImportacaoTransacao");
                Assert.False(File.Exists(pdv));
                using (var conexao = new System.Data.SqlClient.SqlConnection(bancos.Loja))
                {
                    conexao.Open();
                    var baixas = new System.Collections.Generic.List<string>();
                    using (var leitor = new System.Data.SqlClient.SqlCommand("SELECT TRB_SEQUENCIA_BAL, TRB_TAG_SITUACAO, TRB_DATA_BAIXA_TRANSACAO FROM tbTransacoesBalanca WHERE BAL_CODIGO = 6 ORDER BY TRB_SEQUENCIA_BAL", conexao).ExecuteReader())
                        while (leitor.Read())
                            baixas.Add(leitor.GetValue(0) + " " + leitor.GetValue(1) + " " + (leitor.IsDBNull(2) ? "" : leitor.GetDateTime(2).ToString("HH:mm")));
                    Assert.Equal(new[] { "7001 1219 11:30", "7002 1218 ", "7003 1219 11:45" }, baixas);
                }

                string errado = validade + "PDV_VALIDADE_" + System.DateTime.Now.AddSeconds(1).ToString("yyyyMMddHHmmss") + ".TXT";
                File.WriteAllText(errado, "99" + "0007002" + "000952" + hoje.ToString("ddMMyy") + "1200" + "B\r\n");
                Passo(loja, "VerificaImportacaoTransacao");
                Assert.True(File.Exists(validade + "ARQUIVOS_COM_ERROS" + Path.DirectorySeparatorChar + Path.GetFileName(errado)));
                Assert.True(File.Exists(Path.Combine(Funcoes.GetLogPath(), "0001", "ErroImportacaoComercializados_" + Path.GetFileNameWithoutExtension(errado) + ".log")));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
                // the store's later tests save the settings screen, whose validity tab (shown to a logged user with the
                // feature) would then ask for the export interval this test leaves unset
                var configuracao = new ConfiguracaoAplicacaoNegocio(1);
                configuracao.CarregaConfiguracaoAtual();
                configuracao.FConfiguracaoAplicacaoTO.ExportarValidades = false;
                configuracao.FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = pastaAntes;
                configuracao.Salva();
            }
        }

        /// <summary>A step of the store's controller past its feature check, as its loop calls it.</summary>
        private static void Passo(CargaRemota.Controller.LojaController loja, string metodo)
        {
            typeof(CargaRemota.Controller.LojaController).GetMethod(metodo, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(loja, null);
        }

        /// <summary>An INFNUTRI.TXT line that sets only the first excess flag (the others blank, cut from the line's end) comes in with it.</summary>
        [Fact]
        public void InformacaoNutricional_SoComOPrimeiroExcesso_EntraComEle()
        {
            CargaRemotaTests.MarcaCadastro(bancos, CadastrosSistemaEnum.InformacaoNutricional);
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "INFNUTRI.TXT", "N000052" + "0" + "100" + "0" + "01" + "0" + "00" + "0250" + "0125" + "010" + "020" + "005" + "000" + "010" + "00500" + "1   " + "\r\n");
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.True(new InformacaoNutricionalNegocio(1).SelecionaPorCodigo(52).ExcessoGordura);
        }
    }

    /// <summary>001's folder import of a new store in the item standards chosen on the settings screen.</summary>
    [Collection("047")]
    public class PadraoDeItensTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public PadraoDeItensTests(SchemaTests.Bancos bancos)
        {
            this.bancos = bancos;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            InformacoesMGV.CodigoLojaLogada = 1;
        }

        /// <summary>
        /// The item standards TXITENS.TXT and CADASTRO.TXT, each chosen on the settings screen: the folder's file of that
        /// standard gives its two items.
        /// </summary>
        [Fact]
        public void TXITENSECADASTRO_ImportamOsItensDoArquivoDoPadrao()
        {
            string pasta = CargaRemotaTests.PastaDaLoja();
            File.WriteAllText(pasta + "DEPTO.TXT", "31" + "LATICINIOS".PadRight(40) + "1\r\n");
            ImportacaoPastaTests.NaTela(bancos, form => ((ComboBox)Janelas.Campo(form, "cbPadraoArquivoItens")).SelectedValue = TipoArquivoItemEnum.TXITENS);
            // department, label, sale type, code, price, shelf life, two description lines
            File.WriteAllText(pasta + "TXITENS.TXT", string.Concat(new[] { "000921", "000922" }.Select(codigo =>
                "31" + "00" + "0" + codigo + "001250" + "010" + ("QUEIJO " + codigo).PadRight(25) + "MINAS".PadRight(25) + "\r\n")));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.Equal(new[] { "QUEIJO 000921$#$MINAS 12.50", "QUEIJO 000922$#$MINAS 12.50" }, DescricoesEPrecos(921, 922));

            ImportacaoPastaTests.NaTela(bancos, form => ((ComboBox)Janelas.Campo(form, "cbPadraoArquivoItens")).SelectedValue = TipoArquivoItemEnum.CADASTRO);
            // department, sale type, code, price, shelf life, two description lines, extra information, image, header and footer
            File.WriteAllText(pasta + "CADASTRO.TXT", string.Concat(new[] { "000923", "000924" }.Select(codigo =>
                "31" + "0" + codigo + "001250" + "010" + ("QUEIJO " + codigo).PadRight(25) + "PRATO".PadRight(25) + "000000" + "000" + "000" + "000" + "\r\n")));
            CargaRemotaTests.ImportaDaPasta(bancos, pasta);
            Assert.Equal(new[] { "QUEIJO 000923$#$PRATO 12.50", "QUEIJO 000924$#$PRATO 12.50" }, DescricoesEPrecos(923, 924));
        }

        /// <summary>Description and price of the store's items.</summary>
        private static System.Collections.Generic.IEnumerable<string> DescricoesEPrecos(params int[] codigos)
        {
            return codigos.Select(codigo => new ItemNegocio(1).SelecionaPorCodigo(codigo)).Select(item => item.Descricao + " " + item.Preco.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

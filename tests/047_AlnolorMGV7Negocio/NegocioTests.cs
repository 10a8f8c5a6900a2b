using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Business classes of 047 on the store database built by the creation script, on the SQL
    /// Server stand-in; store 1 is the store database, the head office is the central one.
    /// </summary>
    [Collection("047")]
    public class NegocioTests : IClassFixture<SchemaTests.Bancos>
    {
        public NegocioTests(SchemaTests.Bancos bancos)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            // the log goes to the logged-in store's database (LoggerApp sets it so before each entry), not to an earlier test's server
            Alnolor.Componentes.Logger.Logger.StringConexao = bancos.Loja;
            this.bancos = bancos;
        }

        private readonly SchemaTests.Bancos bancos;

        /// <summary>Empty table shaped like the store table, one row with every column set.</summary>
        private DataTable TabelaDaLoja(string tabela, Action<DataRow> preenche)
        {
            var dados = new DataTable(tabela);
            new SqlDataAdapter("SELECT * FROM " + tabela, bancos.Loja).FillSchema(dados, SchemaType.Source);
            DataRow linha = dados.NewRow();
            foreach (DataColumn coluna in dados.Columns)
                linha[coluna] = coluna.DataType == typeof(string) ? "" : coluna.DataType == typeof(DateTime) ? (object)DateTime.Now : Convert.ChangeType(0, coluna.DataType);
            preenche(linha);
            dados.Rows.Add(linha);
            return dados;
        }

        [Fact]
        public void Departamento_SalvaEAchaPeloCodigo()
        {
            var negocio = new DepartamentoNegocio(1);
            negocio.AtualizaDados(new DepartamentoTO { Codigo = "42", Descricao = "Frios", Data = DateTime.Now });
            negocio.NovoRegistro = true;
            Assert.True(negocio.Salva());

            DepartamentoTO lido = new DepartamentoNegocio(1).SelecionaPorCodigo(42);
            Assert.Equal("Frios", lido.Descricao);
        }

        // A password policy with no restricted names is saved and reported as saved.
        [Fact]
        public void PoliticaSemNomesRestritos_SalvaEInformaSucesso()
        {
            var negocio = new PoliticaSegurancaUserNegocio(1);
            negocio.ValorPadrao();
            negocio.FPoliticaSegurancaUserTO.Descricao = "Caixas";
            negocio.NovoRegistro = true;
            Assert.True(negocio.Salva());
        }

        /// <summary>A DEPTO.TXT file (code, 40-column name, active flag) imported through ImportarArquivo lands in the register.</summary>
        [Fact]
        public void ImportacaoDepartamentos_GravaOsDepartamentosDoArquivo()
        {
            // Windows-style folder (the importer cuts the path at its last backslash); MONO_IOMAP=all maps it here.
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp047_" + Guid.NewGuid().ToString("N"), "DEPTO")).FullName;
            string arquivo = pasta.Substring(0, pasta.Length - 6) + "\\DEPTO/DEPTO.TXT";
            File.WriteAllText(arquivo, "07" + "ACOUGUE".PadRight(40) + "1\r\n" + "08" + "HORTIFRUTI".PadRight(40) + "0\r\n");
            var estado = new EstadoImportacaoNegocio(1);
            estado.MarcaInicioImportacao(1);

            new ImportarArquivo { NumeroUnidadeNegocio = 1 }.RealizaImportacao(EntidadeImportacaoEnum.Departamento, arquivo, 0, estado, false);

            var negocio = new DepartamentoNegocio(1);
            Assert.Equal("ACOUGUE", negocio.SelecionaPorCodigo(7).Descricao);
            Assert.Equal("HORTIFRUTI", negocio.SelecionaPorCodigo(8).Descricao);
        }

        /// <summary>A fractioner text (4-digit code, 100-column note, text) imported with fractioner centring on is stored centred on its 56 columns.</summary>
        [Fact]
        public void ImportacaoFracionador_ComCentralizacao_GravaOTextoCentrado()
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                // the fractioner register switched on (as the wizard does) and its centring box ticked
                new SqlCommand("UPDATE tbFuncionalidadesMGV SET FCD_ATIVA = 1 WHERE FCD_CODIGO = " + (int)CadastrosSistemaEnum.Fracionador
                    + "; UPDATE tbCfgCentralizacao SET CFC_VALOR = 1 WHERE TPD_CODIGO = " + (int)TipoDadoEnum.Fracionador, conexao).ExecuteNonQuery();
            }
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp047_" + Guid.NewGuid().ToString("N"), "FRACIONA")).FullName;
            string arquivo = pasta.Substring(0, pasta.Length - 9) + "\\FRACIONA/FRACIONA.TXT";
            File.WriteAllText(arquivo, "0005" + "BALCAO FRIOS".PadRight(100) + "MANTER REFRIGERADO\r\n");
            var estado = new EstadoImportacaoNegocio(1);
            estado.MarcaInicioImportacao(1);

            new ImportarArquivo { NumeroUnidadeNegocio = 1 }.RealizaImportacao(EntidadeImportacaoEnum.Fracionador, arquivo, 0, estado, false);

            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                Assert.Equal("MANTER REFRIGERADO".PadLeft(56 / 2 + 18 / 2), new SqlCommand("SELECT FRC_DADOS FROM tbFracionador WHERE FRC_CODIGO = 5", conexao).ExecuteScalar());
            }
        }

        /// <summary>An ITENSMGV line (111 columns) imported through ImportarArquivo lands in the item register.</summary>
        [Fact]
        public void ImportacaoItensMGV_GravaOItemDoArquivo()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "imp047_" + Guid.NewGuid().ToString("N"), "ITENS")).FullName;
            string arquivo = pasta.Substring(0, pasta.Length - 6) + "\\ITENS/ITENSMGV.TXT";
            File.WriteAllText(arquivo, "21" + "0" + "000777" + "001250" + "010" + "QUEIJO PRATO".PadRight(25) + "FATIADO".PadRight(25)
                + "000000" + "000" + "0000" + "1" + "1" + "0000" + "000000000000" + "00000000000" + "0" + "\r\n");
            var departamento = new DepartamentoNegocio(1);
            departamento.AtualizaDados(new DepartamentoTO { Codigo = "21", Descricao = "Frios", Data = DateTime.Now });
            departamento.NovoRegistro = true;
            departamento.Salva();
            var estado = new EstadoImportacaoNegocio(1);
            estado.MarcaInicioImportacao(1);

            new ImportarArquivo { NumeroUnidadeNegocio = 1 }.RealizaImportacao(EntidadeImportacaoEnum.ItemMGV, arquivo, 0, estado, false);

            ItemTO item = new ItemNegocio(1).SelecionaPorCodigo(777);
            Assert.Equal("QUEIJO PRATO$#$FATIADO", item.Descricao);
            Assert.Equal(TipoVendaEnum.Peso, item.TipoVenda);
            Assert.Equal(10, item.DiasValidade);
        }

        /// <summary>The department exporter writes the layout the importer reads: two-digit code and the name padded to 40.</summary>
        [Fact]
        public void ExportacaoDepartamentos_EscreveOLayoutDoArquivo()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp047_" + Guid.NewGuid().ToString("N"), "DEPTO")).FullName;
            var lista = new System.Collections.Generic.List<AbstractTO> { new DepartamentoTO { Codigo = "9", Descricao = "PADARIA" } };

            new DepartamentoNegocio(1).ExportaDepartamento(lista, new ExportaArquivoTO { EntidadeExportacao = EntidadeExportacaoEnum.Departamento, CaminhoArquivo = pasta.Substring(0, pasta.Length - 6) + "\\DEPTO/DEPTO.TXT" }, EnumTipoExportacao.TXT);

            string[] linhas = File.ReadAllLines(Directory.GetFiles(pasta, "*", SearchOption.AllDirectories).Single());
            Assert.StartsWith("09" + "PADARIA".PadRight(40), linhas.Last());
        }

        /// <summary>A scale line whose media list has no closing bar is logged and rejected, and the import goes on.</summary>
        [Fact]
        public void LayoutBalancaMGV7_MidiasSemBarraDeFechamento_RegistraErroSemAbortar()
        {
            var layout = new LayoutArquivoBalancaMGV7(1) { LogErro = new LogErroImportacao() };
            string linha = "050101" + "".PadRight(15) + "010051200001000000000000000000" + "".PadRight(100) + "011";

            Assert.Null(layout.LeLinha(linha + "|000012", 1));
            Assert.True(layout.LogErro.ExisteErro);
        }

        /// <summary>A 60-column message line as long as a colour-layout line (102 + 163) is read as 60 columns.</summary>
        [Fact]
        public void LayoutMensagens_LinhaDe60ColunasComTamanhoDoLayoutColoridoEhLidaEm60Colunas()
        {
            var tipo = typeof(LayoutArquivoBalancaMGV7).Assembly.GetType("Alnolor.MGV7.Negocio.Importacao.LayoutArquivoMensagens");
            var layout = (ILayoutArquivo)Activator.CreateInstance(tipo, true);
            layout.LogErro = new LogErroImportacao();

            var mensagem = (MensagemPublicitariaTO)layout.LeLinha("12" + "1" + "OFERTAS".PadRight(100) + "PAO FRANCES".PadRight(162, '.'), 1);

            Assert.Equal("OFERTAS", mensagem.Observacao);
            Assert.Equal(3, mensagem.ListaMensagemLinha.Count);
        }

        /// <summary>The configuration wizard's data set (departments) is saved in one transaction through every wizard importer.</summary>
        [Fact]
        public void WizardDeConfiguracao_ImportaOsDepartamentosDoArquivo()
        {
            var dados = new DataSet();
            dados.Tables.Add(TabelaDaLoja("tbDepartamento", linha => { linha["DPT_CODIGO"] = 57; linha["DPT_NOME"] = "Padaria"; }));

            new WizardController().Importa(dados);

            Assert.Equal("Padaria", new DepartamentoNegocio(1).SelecionaPorCodigo(57).Descricao);
        }

        /// <summary>A scale-media link found by its code and deleted leaves the scale's links.</summary>
        [Fact]
        public void BalancaMidia_ExcluiOVinculoAchadoPeloCodigo()
        {
            int vinculo;
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                vinculo = Convert.ToInt32(new SqlCommand("INSERT INTO tbBalMidia (BAL_CODIGO, MID_CODIGO, BMD_ESTADO, BMD_MANUAL) VALUES (3, 5, 0, 1); SELECT SCOPE_IDENTITY()", conexao).ExecuteScalar());
            }

            var negocio = new BalancaMidiaNegocio(1);
            Assert.True(negocio.Localiza(vinculo), negocio.MensagemErroCadastro);
            Assert.True(negocio.Exclui(), negocio.MensagemErroCadastro);

            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                var conta = new SqlCommand("SELECT COUNT(*) FROM tbBalMidia WHERE BMD_CODIGO = @BMD_CODIGO", conexao);
                conta.Parameters.AddWithValue("@BMD_CODIGO", vinculo);
                Assert.Equal(0, Convert.ToInt32(conta.ExecuteScalar()));
            }
        }

        /// <summary>A password change that gives a wrong current password is refused.</summary>
        [Fact]
        public void TrocaDeSenha_ComSenhaAtualErrada_Recusa()
        {
            var senha = new SenhaNegocio(1) { Login = "ADMING", SenhaAtual = "errada", NovaSenha = "Nova1234", ConfirmacaoNovaSenha = "Nova1234" };

            var erro = Assert.Throws<Alnolor.MGV7.Comuns.Exceptions.SenhaInvalidaException>(() => senha.ValidaSalvar());
            Assert.Equal(TraducaoAlnolor.ObtemInstancia().TraduzTag(40998), erro.Message);
        }

        /// <summary>With no licence installed for the head office, the validation refuses.</summary>
        [Fact]
        public void Licenciamento_SemLicenca_Recusa()
        {
            InformacoesMGV.LojaCentral = new LojaTO { Codigo = "-1", StringConexaoSenhaDesmascarada = bancos.Central };

            var retorno = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento().ValidaLicenca();

            Assert.False(retorno.LicencaValida);
        }

        /// <summary>A storage note with a line break is still written 100 characters wide, so the data starts at 104 as the importer reads it.</summary>
        [Fact]
        public void ExportacaoConservacao_ObservacaoComQuebraDeLinhaMantemOLayout()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp047_" + Guid.NewGuid().ToString("N"), "CONSERVA")).FullName;
            var lista = new System.Collections.Generic.List<AbstractTO> { new ConservacaoTO { Codigo = "41", Observacao = "Frios\r\nLaticinios", Dados = "Manter refrigerado" } };

            new ConservacaoNegocio(1).ExportaConservacao(lista, new ExportaArquivoTO { EntidadeExportacao = EntidadeExportacaoEnum.Conservacao, CaminhoArquivo = pasta.Substring(0, pasta.Length - 9) + "\\CONSERVA/CONSERVA.TXT" }, EnumTipoExportacao.TXT);

            string linha = File.ReadAllLines(Directory.GetFiles(pasta, "*", SearchOption.AllDirectories).Single()).Last();
            Assert.Equal("0041" + "Frios Laticinios".PadRight(100) + "Manter refrigerado".PadRight(560), linha);
        }

        /// <summary>A user profile saved on a store (not the head office) is kept in the store's register.</summary>
        [Fact]
        public void PerfilUsuarioNaLoja_SalvaEFicaGravado()
        {
            var negocio = new PerfilUsuarioNegocio(1);
            negocio.ValorPadrao();
            negocio.FPerfilUsuarioTO.CodigoPerfil = "GER87";
            negocio.FPerfilUsuarioTO.Descricao = "Gerente";
            negocio.FListaAcessosPerfilTO = new System.Collections.Generic.List<AcessosPerfilTO>();
            negocio.FListaAcessosPerfilLojaTO = new System.Collections.Generic.List<AcessosPerfilLojaTO>();
            negocio.FListaAcessosPerfilAPITO = new System.Collections.Generic.List<AcessosPerfilAPITO>();
            negocio.NovoRegistro = true;
            Assert.True(negocio.Salva(), negocio.MensagemErroCadastro);

            Assert.NotNull(new PerfilUsuarioNegocio(1).SelecionaPorCodigoPerfil("GER87"));
        }

        /// <summary>A label that takes the code another label of the file had keeps only its own fields, and the other label gets its own.</summary>
        [Fact]
        public void WizardDeConfiguracao_CadaEtiquetaLevaSoOsSeusCampos()
        {
            int existente;
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                existente = Convert.ToInt32(new SqlCommand("INSERT INTO tbEtiqueta (ETQ_NUMERO, ETQ_DESCRICAO) VALUES (601, 'Antiga'); SELECT SCOPE_IDENTITY()", conexao).ExecuteScalar());
            }
            var dados = new DataSet();
            // label 601 is in the store under another code; label 602 comes with the code 601 takes
            DataTable etiquetas = TabelaDaLoja("tbEtiqueta", linha => { linha["ETQ_CODIGO"] = existente + 1000; linha["ETQ_NUMERO"] = 601; linha["ETQ_DESCRICAO"] = "Pesados"; });
            DataTable campos = TabelaDaLoja("tbConfCampo", linha => { linha["ETQ_CODIGO"] = existente + 1000; linha["CFC_TEXTO"] = "Preco"; });
            // as read from the wizard's file: the codes are plain values
            foreach (DataTable tabela in new[] { etiquetas, campos })
                foreach (DataColumn coluna in tabela.Columns)
                    coluna.ReadOnly = coluna.AutoIncrement = false;
            etiquetas.Rows.Add(etiquetas.Rows[0].ItemArray);
            etiquetas.Rows[1]["ETQ_CODIGO"] = existente;
            etiquetas.Rows[1]["ETQ_NUMERO"] = 602;
            campos.Rows.Add(campos.Rows[0].ItemArray);
            campos.Rows[1]["ETQ_CODIGO"] = existente;
            campos.Rows[1]["CFC_TEXTO"] = "Validade";
            dados.Tables.Add(etiquetas);
            dados.Tables.Add(campos);

            new WizardController().Importa(dados);

            using (var conexao = new SqlConnection(bancos.Loja))
            {
                var campo = new SqlDataAdapter("SELECT e.ETQ_NUMERO, c.CFC_TEXTO FROM tbConfCampo c JOIN tbEtiqueta e ON e.ETQ_CODIGO = c.ETQ_CODIGO WHERE e.ETQ_NUMERO IN (601, 602) ORDER BY e.ETQ_NUMERO", conexao);
                var tabela = new DataTable();
                campo.Fill(tabela);
                Assert.Equal(new[] { "601:Preco", "602:Validade" }, tabela.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray());
            }
        }

        /// <summary>An extra field 3 linked to a scale through AssociaBalanca is found linked to that scale.</summary>
        [Fact]
        public void BalancaCampoExtra3_AssociaBalancaGravaOVinculo()
        {
            new BalancaCampoExtra3Negocio(1).AssociaBalanca(new EntidadeAssociavelTO { CodBalanca = 4, CodEntidade = 9, Manual = true });

            Assert.NotNull(new BalancaCampoExtra3Negocio(1).ConsultaPorCodEntidadeCodBalanca(9, 4));
        }

        /// <summary>In central mode the contingency keyword is loaded with the settings, so loading and saving them again keeps it.</summary>
        [Fact]
        public void ModoCentral_CarregarESalvarAConfiguracaoMantemAPalavraChaveDeContingencia()
        {
            using (var configuracao = new ConfiguracaoSistemaNegocio(-1))
            {
                configuracao.CarregaConfiguracaoAtual();
                configuracao.PalavraChaveContingencia = "CHAVE";
                Assert.True(configuracao.Salva());
            }
            InformacoesMGV.ModoCentral = true;
            try
            {
                using (var configuracao = new ConfiguracaoSistemaNegocio(-1))
                {
                    configuracao.CarregaConfiguracaoAtual();
                    Assert.True(configuracao.Salva());
                }
                using (var configuracao = new ConfiguracaoSistemaNegocio(-1))
                {
                    configuracao.CarregaConfiguracaoAtual();
                    Assert.Equal("CHAVE", configuracao.PalavraChaveContingencia);
                }
            }
            finally
            {
                InformacoesMGV.ModoCentral = false;
            }
        }

        /// <summary>A language code that is not in the table leaves the default language as it was.</summary>
        [Fact]
        public void DefineIdioma_CodigoInexistenteMantemOIdiomaPadrao()
        {
            Assert.ThrowsAny<Exception>(() => new IdiomaNegocio(1).DefineIdioma("99"));

            Assert.Equal("1", new IdiomaNegocio(1).SelecionaDefault()?.Codigo);
        }

        /// <summary>Two backups compressed one after the other into the same zip file both stay in it.</summary>
        [Fact]
        public void FazBackupBD_DoisBackupsNoMesmoZipFicamOsDois()
        {
            string pasta = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bkp047_" + Guid.NewGuid().ToString("N"))).FullName;
            string zip = Path.Combine(pasta, "Backup.zip");
            try
            {
                // as the connection screen saves a store's connection (the password stays in the open connection's string)
                string conexao = bancos.Loja + ";Persist Security Info=True";
                new MetodosBD(1).FazBackupBD(pasta, "LOJA_A.BAK", "MGV7_0001", true, zip, conexao);
                new MetodosBD(1).FazBackupBD(pasta, "LOJA_B.BAK", "MGV7_0001", true, zip, conexao);

                var nomes = ZipUtil.ListZipFiles(zip, string.Empty);
                Assert.Contains(nomes, n => n.EndsWith("LOJA_A.BAK"));
                Assert.Contains(nomes, n => n.EndsWith("LOJA_B.BAK"));
            }
            finally
            {
                Directory.Delete(pasta, true);
            }
        }

        /// <summary>An item found with Localiza reads its glazing flag from its own column, and one set from a TO takes the TO's PLU texts.</summary>
        [Fact]
        public void Item_CarregaOGlaciamentoEAInfoPluQueLheCabem()
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO, ITN_UTILIZA_CNS_CODIGO, ITN_UTILIZA_PGL_CODIGO) VALUES (778, 'PESCADA', 0, 1)", conexao).ExecuteNonQuery();
            }

            var negocio = new ItemNegocio(1);
            Assert.True(negocio.Localiza(778));
            Assert.True(negocio.UtilizaGlaciamento);

            negocio.AtualizaDados(new ItemTO { Codigo = "778", InfoPlu1 = "CONGELADO", InfoPlu2 = "-18 C" });
            Assert.Equal("CONGELADO", negocio.InfoPlu1);
            Assert.Equal("-18 C", negocio.InfoPlu2);
        }
    }
}

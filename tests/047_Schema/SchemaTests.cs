using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Os scripts de criação (047 Scripts/MGV7.SQL e MGV6_Central.SQL), as procedures e os arquivos de
    /// consulta (047 XML) rodados no servidor SQL substituto, com uma SqlConnection comum.
    /// </summary>
    [Collection("047")]
    public class SchemaTests : IClassFixture<SchemaTests.Bancos>
    {
        public class Bancos : IDisposable
        {
            public readonly ServidorSqlSubstituto Servidor = new ServidorSqlSubstituto();
            public readonly string Loja;
            public readonly string Central;

            public Bancos()
            {
                Loja = Servidor.StringConexao(CriaBanco("MGV7.SQL", "MGV7_0001"));
                Central = Servidor.StringConexao(CriaBanco("MGV6_Central.SQL", "MGV7_GLOBAL"));
            }

            private string CriaBanco(string arquivo, string banco)
            {
                CriaPeloScript(Servidor.StringConexao("master"), arquivo, banco);
                return banco;
            }

            public void Dispose() { Servidor.Dispose(); }
        }

        private readonly Bancos bancos;

        public SchemaTests(Bancos bancos) { this.bancos = bancos; }

        /// <summary>Pasta da parte 047 na saída do teste, onde o build copia Scripts e XML (como na pasta do programa).</summary>
        internal static string PastaParte()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Cria (ou atualiza) o banco pelo caminho do programa: o ScriptExec do 043 roda o script de
        /// criação em lotes terminados por FIM, com ##NOMEBANCO## trocado pelo nome do banco.
        /// </summary>
        internal static void CriaPeloScript(string stringConexaoMaster, string arquivo, string banco)
        {
            var script = new Alnolor.Componentes.ScriptExec
            {
                StrConexao = stringConexaoMaster,
                ArquivoScript = Path.Combine(PastaParte(), "Scripts", arquivo),
                Banco = banco,
                UtilizaEncodingUTF8 = true
            };
            // ScriptExec makes a (hidden) progress form, which puts a WinForms context on the thread: an async caller keeps its own
            var contexto = System.Threading.SynchronizationContext.Current;
            try { Assert.True(script.Run(), script.LastException?.Message); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(contexto); }
        }

        private static object Escalar(string stringConexao, string sql, params SqlParameter[] parametros)
        {
            using (var conexao = new SqlConnection(stringConexao))
            using (var comando = new SqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.Parameters.AddRange(parametros);
                return comando.ExecuteScalar();
            }
        }

        private static int Executa(string stringConexao, string sql, params SqlParameter[] parametros)
        {
            using (var conexao = new SqlConnection(stringConexao))
            using (var comando = new SqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.Parameters.AddRange(parametros);
                return comando.ExecuteNonQuery();
            }
        }

        private static DataTable Consulta(string stringConexao, string sql, params SqlParameter[] parametros)
        {
            using (var conexao = new SqlConnection(stringConexao))
            using (var comando = new SqlCommand(sql, conexao))
            {
                comando.Parameters.AddRange(parametros);
                var tabela = new DataTable();
                new SqlDataAdapter(comando).Fill(tabela);
                return tabela;
            }
        }

        /// <summary>Consultas de um arquivo XML do LeitorQuery (alias -> SQL).</summary>
        private static Dictionary<string, string> Consultas(string classe)
        {
            var documento = new XmlDocument();
            documento.Load(Path.Combine(PastaParte(), "XML", "TALNEVAN.MGV7.Negocio.Persistencia." + classe + ".XML"));
            return documento.SelectNodes("queries/query").Cast<XmlNode>().ToDictionary(n => n.Attributes["queryAlias"].Value, n => n.InnerText);
        }

        private static string NomeAplicacao(string stringConexao)
        {
            using (var conexao = new SqlConnection(stringConexao))
            using (var comando = new SqlCommand("spNomeAplicacao", conexao) { CommandType = CommandType.StoredProcedure })
            {
                var saida = new SqlParameter("@NOM_APLICACAO", SqlDbType.VarChar, 50) { Direction = ParameterDirection.Output };
                comando.Parameters.Add(saida);
                conexao.Open();
                comando.ExecuteNonQuery();
                return saida.Value.ToString();
            }
        }

        [Fact]
        public void BancoDaLoja_EhReconhecidoComoLojaEComoMGV7()
        {
            var verifica = Consultas("AcessoSistemaNegocio");
            Assert.Equal("MGV7", NomeAplicacao(bancos.Loja));
            Assert.NotNull(Escalar(bancos.Loja, verifica["VerificaBD"]));
            Assert.Null(Escalar(bancos.Loja, verifica["VerificaBDGlobal"]));
        }

        [Fact]
        public void BancoCentral_TemALista_DeLojas()
        {
            var verifica = Consultas("AcessoSistemaNegocio");
            Assert.Equal("MGV7_CENTRAL", NomeAplicacao(bancos.Central));
            Assert.NotNull(Escalar(bancos.Central, verifica["VerificaBDGlobal"]));
        }

        /// <summary>A tag with the customer's text in the default language (the creation script's tbIdioma row) reads that text.</summary>
        [Fact]
        public void TagComTextoDoCliente_EhTraduzidaPelaTabelaDeMensagens()
        {
            Executa(bancos.Central, "INSERT INTO MensagemPadronizadaPriralix (CodigoTexto, CodigoIdioma, TextoCliente) VALUES (@Codigo, 1, @Texto)",
                new SqlParameter("@Codigo", 990001), new SqlParameter("@Texto", "Balanças"));
            Alnolor.Componentes.ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            var traducao = new Alnolor.Componentes.Traducao { UtilizaConexaoMatriz = true, Idioma = Convert.ToInt32(Escalar(bancos.Central, "SELECT IDM_CODIGO FROM tbIdioma WHERE IDM_DEFAULT = 1")) };

            Assert.Equal("Balanças", traducao.PegaTexto("990001", "sem tradução"));
        }

        [Fact]
        public void ScriptDeCriacao_RodaDeNovoSemErro_EGuardaAVersao()
        {
            CriaPeloScript(bancos.Servidor.StringConexao("master"), "MGV7.SQL", "MGV7_0001");
            using (var conexao = new SqlConnection(bancos.Loja))
            using (var comando = new SqlCommand("spAlteraVersao", conexao) { CommandType = CommandType.StoredProcedure })
            {
                comando.Parameters.AddWithValue("@Versao", "7.5.22");
                conexao.Open();
                comando.ExecuteNonQuery();
            }
            Assert.Equal("7.5.22", Escalar(bancos.Loja, "SELECT VRB_VERSAO FROM tbVersaoBanco"));
        }

        [Fact]
        public void Departamento_SalvaLocalizaListaEExclui_PelasConsultasDoArquivo()
        {
            var sql = Consultas("DepartamentoNegocio");
            Func<SqlParameter[]> parametros = () => new[]
            {
                new SqlParameter("@DPT_CODIGO", 41), new SqlParameter("@DPT_NOME", "Padaria"),
                new SqlParameter("@DPT_DATA", DateTime.Now), new SqlParameter("@DPT_ATIVA_MODO_AUDITORIA", false)
            };
            Assert.Equal(1, Executa(bancos.Loja, sql["inserir"], parametros().Where(p => sql["inserir"].Contains(p.ParameterName)).ToArray()));

            DataTable achado = Consulta(bancos.Loja, sql["selecionarPorCodigo"], new SqlParameter("@DPT_CODIGO", 41));
            Assert.Equal("Padaria", achado.Rows[0]["DPT_NOME"]);
            Assert.Contains(Consulta(bancos.Loja, sql["selecionarTodos"]).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["DPT_CODIGO"]) == 41);

            Assert.Equal(1, Executa(bancos.Loja, sql["excluir"], new SqlParameter("@DPT_CODIGO", 41)));
            Assert.Equal(0, Consulta(bancos.Loja, sql["selecionarPorCodigo"], new SqlParameter("@DPT_CODIGO", 41)).Rows.Count);
        }

        [Fact]
        public void Usuario_InseridoComAutoincremento_DevolveOCodigoPelaIdentity()
        {
            var sql = Consultas("UsuarioNegocio");
            using (var conexao = new SqlConnection(bancos.Central))
            {
                conexao.Open();
                var insere = new SqlCommand(sql["inserir"], conexao);
                foreach (Match m in Regex.Matches(sql["inserir"], @"@\w+"))
                    insere.Parameters.AddWithValue(m.Value, m.Value == "@USR_LOGIN" ? (object)"operador1" : DBNull.Value);
                insere.ExecuteNonQuery();
                int codigo = Convert.ToInt32(new SqlCommand(sql["identity"], conexao).ExecuteScalar());

                var porLogin = new SqlCommand(sql["selecionarPorLogin"], conexao);
                porLogin.Parameters.AddWithValue("@USR_LOGIN", "operador1");
                Assert.Equal(codigo, Convert.ToInt32(porLogin.ExecuteScalar()));
            }
        }

        [Fact]
        public void AdicionaTransacao_GravaATransacaoEAcumulaPorBalancaEItem()
        {
            for (int i = 0; i < 2; i++)
            {
                using (var conexao = new SqlConnection(bancos.Loja))
                using (var comando = new SqlCommand("spAdicionaTransacao", conexao) { CommandType = CommandType.StoredProcedure })
                {
                    comando.Parameters.AddWithValue("@OPERADOR", "OP1");
                    comando.Parameters.AddWithValue("@BALANCA", 7);
                    comando.Parameters.AddWithValue("@CODIGO_ITEM", 123);
                    comando.Parameters.AddWithValue("@DESCRICAO_ITEM", "Queijo");
                    comando.Parameters.AddWithValue("@DATA", new DateTime(2024, 5, 2, 10, 0, 0));
                    comando.Parameters.AddWithValue("@PESO", 0.5);
                    comando.Parameters.AddWithValue("@QUANTIDADE", 1.0);
                    comando.Parameters.AddWithValue("@PRECO", 20m);
                    comando.Parameters.AddWithValue("@PRECO_TOTAL", 10.0);
                    comando.Parameters.AddWithValue("@DATA_VALIDADE", DBNull.Value);
                    comando.Parameters.AddWithValue("@SEQUENCIA_BALANCA", i + 1);
                    comando.Parameters.AddWithValue("@LOTE", "L1");
                    comando.Parameters.AddWithValue("@TARA", 0.0);
                    comando.Parameters.AddWithValue("@CKOUT_EXPERT", false);
                    comando.Parameters.AddWithValue("@ITN_TIPO", 0);
                    comando.Parameters.AddWithValue("@MODO_QUEBRA", false);
                    comando.Parameters.AddWithValue("@SITUACAO", 1);
                    comando.Parameters.AddWithValue("@COMANDA_BAL", DBNull.Value);
                    comando.Parameters.AddWithValue("@COMANDA_MGV", DBNull.Value);
                    comando.Parameters.AddWithValue("@GERA_ACUMULADOS", true);
                    conexao.Open();
                    comando.ExecuteNonQuery();
                }
            }
            Assert.Equal(2, Convert.ToInt32(Escalar(bancos.Loja, "SELECT COUNT(*) FROM tbTransacoesBalanca WHERE BAL_CODIGO = 7 AND ITN_CODIGO = 123")));
            Assert.Equal(2, Convert.ToInt32(Escalar(bancos.Loja, "SELECT ACM_TRANSACOES FROM tbAcumulados WHERE BAL_CODIGO = 7 AND ITN_CODIGO = 123")));
            Assert.Equal(20.0, Convert.ToDouble(Escalar(bancos.Loja, "SELECT ACM_PRECO FROM tbAcumulados WHERE BAL_CODIGO = 7 AND ITN_CODIGO = 123")), 3);
        }

        [Fact]
        public void AssociaEDesassociaItens_MantemAAssociacaoManualQuandoPedido()
        {
            Executa(bancos.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ATIVA) VALUES (51, 1)");
            Executa(bancos.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ATIVA) VALUES (52, 1)");
            Executa(bancos.Loja, "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO) VALUES (901, 'Pao')");
            Executa(bancos.Loja, "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO) VALUES (902, 'Bolo')");

            Procedure("spAssociaDadosBalancas", new SqlParameter("@tipoAssociacaoAutomatica", SqlDbType.SmallInt) { Value = 0 }, new SqlParameter("@tipoDado", SqlDbType.SmallInt) { Value = 3 },
                new SqlParameter("@dados", "901,902"), new SqlParameter("@balancas", "51,52"), new SqlParameter("@balancasMGV3", DBNull.Value));
            Assert.Equal(4, Convert.ToInt32(Escalar(bancos.Loja, "SELECT COUNT(*) FROM tbItemBalanca WHERE BAL_CODIGO IN (51, 52)")));

            Executa(bancos.Loja, "UPDATE tbItemBalanca SET ITB_MANUAL = 1 WHERE BAL_CODIGO = 51 AND ITN_CODIGO = 901");
            Procedure("spDesassociaItensBalancas", new SqlParameter("@manterAssociacaoManual", true), new SqlParameter("@itens", "901,902"), new SqlParameter("@balancas", "51,52"));
            DataTable resto = Consulta(bancos.Loja, "SELECT BAL_CODIGO, ITN_CODIGO FROM tbItemBalanca WHERE BAL_CODIGO IN (51, 52)");
            Assert.Single(resto.Rows);
            Assert.Equal(901, Convert.ToInt32(resto.Rows[0]["ITN_CODIGO"]));
        }

        /// <summary>
        /// A media taken off a scale by spDesassociaEntidades (the association screen's path) is logged for the load of changes;
        /// associated again (as the import's automatic association does after removing), it leaves the log, so no deletion follows its record.
        /// </summary>
        [Fact]
        public void MidiaDesassociada_FicaNoLogDeExclusaoAteSerAssociadaDeNovo()
        {
            Executa(bancos.Loja, "INSERT INTO tbBalMidia (MID_CODIGO, BAL_CODIGO) VALUES (1031, 53)");
            Procedure("spDesassociaEntidades", new SqlParameter("@manterAssociacaoManual", false), new SqlParameter("@codTipoDado", 46),
                new SqlParameter("@dados", "1031"), new SqlParameter("@balancas", "53"));
            Assert.Equal(1, Convert.ToInt32(Escalar(bancos.Loja, "SELECT COUNT(*) FROM tbExclusaoBalMidia WHERE BAL_CODIGO = 53 AND MID_CODIGO = 1031")));

            Executa(bancos.Loja, "INSERT INTO tbBalMidia (MID_CODIGO, BAL_CODIGO) VALUES (1031, 53)");
            Assert.Equal(0, Convert.ToInt32(Escalar(bancos.Loja, "SELECT COUNT(*) FROM tbExclusaoBalMidia WHERE BAL_CODIGO = 53")));
        }

        /// <summary>
        /// The automatic disassociation (045 tbBalMidia.DesassociacaoAutomatica) takes off a scale that shows media the type 0
        /// media that it associated automatically and that no item on that scale uses any more.
        /// </summary>
        [Fact]
        public void DesassociacaoAutomatica_TiraAMidiaQueNenhumItemDaBalancaUsa()
        {
            Executa(bancos.Loja, "INSERT INTO tbLimiteDados (TPD_CODIGO, TPB_CODIGO, LMD_LIMITE) VALUES (36, 950, 10)");
            Executa(bancos.Loja, "INSERT INTO tbBalanca (BAL_CODIGO, BAL_ATIVA, TPB_CODIGO) VALUES (54, 1, 950)");
            Executa(bancos.Loja, "INSERT INTO tbMidias (MID_CODIGO, MID_TIPO) VALUES (1041, 0)");
            Executa(bancos.Loja, "INSERT INTO tbBalMidia (MID_CODIGO, BAL_CODIGO, BMD_MANUAL) VALUES (1041, 54, 0)");

            Executa(bancos.Loja, new Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbBalMidia().DesassociacaoAutomatica, new SqlParameter("@BMD_MANUAL", true));
            Assert.Equal(0, Convert.ToInt32(Escalar(bancos.Loja, "SELECT COUNT(*) FROM tbBalMidia WHERE BAL_CODIGO = 54")));
        }

        private void Procedure(string nome, params SqlParameter[] parametros)
        {
            using (var conexao = new SqlConnection(bancos.Loja))
            using (var comando = new SqlCommand(nome, conexao) { CommandType = CommandType.StoredProcedure })
            {
                comando.Parameters.AddRange(parametros);
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Cada consulta dos arquivos XML (menos as que esperam string.Format ou são nomes de procedure)
        /// roda na loja dentro de uma transação desfeita: nenhuma cita tabela, coluna ou variável que o
        /// banco não tenha, nem tem erro de sintaxe.
        /// </summary>
        [Fact]
        public void ConsultasDosArquivosXml_RodamNoBancoDaLoja()
        {
            int[] errosDeEsquema = { 102, 137, 156, 207, 208, 2812, 50000 };
            var falhas = new List<string>();
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                foreach (string arquivo in Directory.GetFiles(Path.Combine(PastaParte(), "XML"), "*.XML"))
                {
                    string classe = Path.GetFileNameWithoutExtension(arquivo).Split('.').Last();
                    foreach (var consulta in Consultas(classe))
                    {
                        string sql = consulta.Value.Trim();
                        if (Regex.IsMatch(sql, @"\{\d\}") || !sql.Contains(" "))
                            continue;
                        using (var transacao = conexao.BeginTransaction())
                        using (var comando = new SqlCommand(sql, conexao, transacao))
                        {
                            foreach (string p in Regex.Matches(sql, @"@\w+").Cast<Match>().Select(m => m.Value).Distinct())
                                comando.Parameters.AddWithValue(p, p == "@limite" || p == "@Quantidade" ? (object)1 : DBNull.Value);
                            try { comando.ExecuteNonQuery(); }
                            catch (SqlException e) when (errosDeEsquema.Contains(e.Number)) { falhas.Add(classe + "." + consulta.Key + ": " + e.Message); }
                            catch (SqlException) { }
                            transacao.Rollback();
                        }
                    }
                }
            }
            Assert.Empty(falhas);
        }
    }
}

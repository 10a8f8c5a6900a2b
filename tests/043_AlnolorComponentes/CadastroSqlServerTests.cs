using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Alnolor.Componentes;
using Alnolor.Componentes.GeradorScript;
using Alnolor.Componentes.Mail;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Banco de loja no servidor SQL substituto com as tabelas e procedures que o 043 usa, tiradas
    /// do script de criação (047 Scripts/MGV7.SQL, lotes terminados por FIM).
    /// </summary>
    public class BancoLoja043 : IDisposable
    {
        public const int UnidadeNegocio = 43;
        public readonly ServidorSqlSubstituto Servidor = new ServidorSqlSubstituto();
        public readonly string Conexao;

        public BancoLoja043()
        {
            Executa(Servidor.StringConexao("master"), "CREATE DATABASE MGV7_0043");
            Conexao = Servidor.StringConexao("MGV7_0043");
            string[] objetos = { "idiomas", "sp_ID_IDIOMAS_GRAVA", "tbFilaMail", "tbAnexoMail", "spIdentificaAplicativo", "tbTexto" };
            string script = File.ReadAllText(Path.Combine(SchemaTests.PastaParte(), "Scripts", "MGV7.SQL"));
            foreach (string lote in Regex.Split(script, @"^\s*FIM\s*$", RegexOptions.Multiline))
                if (!lote.Contains("CREATE VIEW") && objetos.Any(o => Regex.IsMatch(lote, @"\b" + o + @"\b")))
                    Executa(Conexao, lote);
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(UnidadeNegocio, Conexao);
        }

        public object Escalar(string sql, int valor)
        {
            using (var conexao = new SqlConnection(Conexao))
            using (var comando = new SqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.Parameters.AddWithValue("@v", valor);
                return comando.ExecuteScalar();
            }
        }

        private static void Executa(string stringConexao, string sql)
        {
            using (var conexao = new SqlConnection(stringConexao))
            using (var comando = new SqlCommand(sql, conexao))
            {
                conexao.Open();
                comando.ExecuteNonQuery();
            }
        }

        public void Dispose() { Servidor.Dispose(); }
    }

    /// <summary>Um cadastro do 043 (Idioma, sobre Cadastro) gravado, achado, listado e excluído no SQL Server.</summary>
    public class CadastroSqlServerTests : IClassFixture<BancoLoja043>
    {
        private readonly BancoLoja043 banco;

        public CadastroSqlServerTests(BancoLoja043 banco) { this.banco = banco; }

        [Fact]
        public void IdiomaSalvoEhAchadoListadoEExcluido()
        {
            using (var idioma = new Idioma { StringConexao = banco.Conexao })
            {
                foreach (var (codigo, descricao) in new[] { ("1", "Portugues"), ("2", "Espanol") })
                {
                    idioma.Novo();
                    idioma.Codigo = codigo;
                    idioma.Descricao = descricao;
                    idioma.IdiomaPadrao = true;
                    Assert.True(idioma.Salva());
                }

                Assert.True(idioma.Localiza("1"), idioma.UltimaExcecao?.ToString());
                Assert.Equal("Portugues", idioma.Descricao);
                Assert.False(idioma.IdiomaPadrao);
                Assert.Equal(2, idioma.IdiomaDefault());
                Assert.Equal(new[] { 1, 2 }, idioma.ListaRegistros().Tables[0].Rows.Cast<DataRow>().Select(l => Convert.ToInt32(l["ididioma"])));
                // Several fields and their values separated by ';', as 053 looks its licence device up: every pair must match.
                Assert.True(idioma.Localiza("ididioma;descricao", "2;Espanol", false), idioma.MensagemErroCadastro);
                Assert.Equal("Espanol", idioma.Descricao);
                Assert.False(idioma.Localiza("ididioma;descricao", "2;Portugues", false), idioma.MensagemErroCadastro);

                Assert.True(idioma.Localiza("1"));
                Assert.True(idioma.Exclui(), idioma.MensagemErroCadastro);
                Assert.False(idioma.Localiza("1"));
                Assert.Equal("2", idioma.Codigo);
                Assert.Equal(1, idioma.QuantidadeRegistros());
            }
        }

        [Fact]
        public void TextosDoIdiomaSaoCarregadosEUmaFalhaChegaAQuemChama()
        {
            banco.Escalar("INSERT INTO tbTexto (idioma, referencia, numero, texto) VALUES (@v, 10, 20, 'Balança')", 1);
            using (var textos = new TextoIdioma { StringConexao = banco.Conexao })
            {
                textos.CarregaTextos(1);
                InfoTextoIdioma texto = Assert.Single(textos.TextosIdioma);
                Assert.Equal((20, 10, "Balança"), (texto.Numero, texto.Referencia, texto.Texto));
                Assert.Equal("Balança", Assert.Single(textos.ObtemTodosTraducoes()).Texto);

                // A row with no reference cannot be loaded, and the caller must learn it.
                banco.Escalar("INSERT INTO tbTexto (idioma, referencia, numero, texto) VALUES (@v, NULL, 21, 'Tara')", 1);
                Assert.ThrowsAny<Exception>(() => textos.CarregaTextos(1));
            }
        }
    }

    /// <summary>A fila de e-mails (FilaMailNegocio, MailController) no SQL Server.</summary>
    public class FilaMailTests : IClassFixture<BancoLoja043>
    {
        private readonly BancoLoja043 banco;

        public FilaMailTests(BancoLoja043 banco) { this.banco = banco; }

        /// <summary>Enfileira como LojaController.FazEnvioEmail: Novo, campos, Salva duas vezes.</summary>
        private int Enfileira(DateTime data)
        {
            using (var fila = new FilaMailNegocio(BancoLoja043.UnidadeNegocio))
            {
                fila.Novo();
                fila.Entidade.SmtpServer = "127.0.0.1";
                fila.Entidade.SmtpServerPort = 1;
                fila.Entidade.SmtpServerUser = "loja";
                fila.Entidade.SmtpServerPassword = "Segredo#1";
                fila.Entidade.From = "loja@exemplo.com";
                fila.Entidade.To = "gerente@exemplo.com";
                fila.Entidade.Subject = "Carga das balanças";
                fila.Entidade.Body = "Carga concluída";
                fila.Entidade.Date = data;
                fila.Entidade.AnexosMail.Add(new EAnexoMail { NomeArquivo = "carga.txt", Arquivo = new byte[] { 1, 2, 255 } });
                Assert.True(fila.Salva(), fila.MensagemErroCadastro);
                Assert.True(fila.Salva(), fila.MensagemErroCadastro);
                return fila.Entidade.Sequencial;
            }
        }

        private int Conta(string tabela, int sequencial)
        {
            return Convert.ToInt32(banco.Escalar("SELECT COUNT(*) FROM " + tabela + " WHERE FML_SEQUENCIAL = @v", sequencial));
        }

        [Fact]
        public void EmailEnfileiradoEhLidoDeNovoComAnexoESenha()
        {
            int sequencial = Enfileira(DateTime.Now);

            Assert.True(sequencial > 0);
            Assert.Equal(1, Conta("tbFilaMail", sequencial));
            Assert.Equal(1, Conta("tbAnexoMail", sequencial));
            Assert.Matches("^[0-9]+$", (string)banco.Escalar("SELECT FML_SMTP_SERVER_PASSWORD FROM tbFilaMail WHERE FML_SEQUENCIAL = @v", sequencial));

            using (var fila = new FilaMailNegocio(BancoLoja043.UnidadeNegocio))
            {
                Assert.True(fila.Localiza(sequencial), fila.UltimaExcecao?.ToString());
                Assert.Null(fila.UltimoErroOcorrido);
                Assert.Equal("Carga das balanças", fila.Entidade.Subject);
                Assert.Equal("gerente@exemplo.com", fila.Entidade.To);
                Assert.Equal("Segredo#1", fila.Entidade.SmtpServerPassword);
                EAnexoMail anexo = Assert.Single(fila.Entidade.AnexosMail);
                Assert.Equal("carga.txt", anexo.NomeArquivo);
                Assert.Equal(new byte[] { 1, 2, 255 }, anexo.Arquivo);
            }
        }

        /// <summary>The generic command of CadastroBase, in a transaction the caller asks it to confirm.</summary>
        private class FilaMailComando : FilaMailNegocio
        {
            public FilaMailComando() : base(BancoLoja043.UnidadeNegocio) { }

            public void ExecutaConfirmando(string comando)
            {
                AbreConexao();
                TrabalharDesconectado = false;
                BeginTransaction(null);
                ExecutaComandoSQL(comando, null, true);
                // Whatever the transaction still holds is dropped; confirmed work must stay.
                RoolbackTransaction();
            }
        }

        [Fact]
        public void ComandoComTransacaoConfirmadaFicaGravado()
        {
            using (var fila = new FilaMailComando())
                fila.ExecutaConfirmando("INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (5, 'Alemao', 0)");

            Assert.Equal("Alemao", banco.Escalar("SELECT descricao FROM idiomas WHERE ididioma = @v", 5));
        }

        /// <summary>
        /// Só a limpeza que abre cada passada é verificada: o filtro dos pendentes vem de um texto
        /// oculto (bt.xx) e não é um filtro SQL.
        /// </summary>
        [Fact]
        public void PassadaDaFilaApagaOsEmailsAntigosComSeusAnexos()
        {
            int antigo = Enfileira(DateTime.Now.AddDays(-40));
            int recente = Enfileira(DateTime.Now.AddDays(-2));

            new MailController().AvaliaPedidosEMail(BancoLoja043.UnidadeNegocio);

            Assert.Equal(0, Conta("tbFilaMail", antigo));
            Assert.Equal(0, Conta("tbAnexoMail", antigo));
            Assert.Equal(1, Conta("tbFilaMail", recente));
            Assert.Equal(1, Conta("tbAnexoMail", recente));
        }
    }

    /// <summary>O script da exportação de etiquetas (GeraScript), rodado lote a lote, grava de novo as linhas da tabela.</summary>
    public class GeraScriptTests : IClassFixture<BancoLoja043>
    {
        private readonly BancoLoja043 banco;

        public GeraScriptTests(BancoLoja043 banco) { this.banco = banco; }

        [Fact]
        public void ScriptGeradoRegravaAsLinhasDaTabela()
        {
            banco.Escalar("INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (@v, 'Espanol', 0)", 2);
            var tabelas = new List<GeraScript.DadosTabela> { new GeraScript.DadosTabela { Tabela = "idiomas" } };
            string script = new GeraScript().GerarDados(tabelas, banco.Conexao, null);

            // The label import cuts tables out of the script by these marker lines.
            Assert.Contains("--START#IDIOMAS", script);
            Assert.Contains("--END#IDIOMAS", script);
            banco.Escalar("DELETE FROM idiomas WHERE ididioma <= @v", 2);
            foreach (string lote in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline))
                if (lote.Trim().Length > 0)
                    banco.Escalar(lote, 0);

            Assert.Equal(2, Convert.ToInt32(banco.Escalar("SELECT COUNT(*) FROM idiomas WHERE ididioma <= @v", 2)));
            Assert.Equal("Espanol", banco.Escalar("SELECT descricao FROM idiomas WHERE ididioma = @v", 2));
        }
    }

    /// <summary>Os lotes do ScriptExec com seus marcadores (##NOMEBANCO##, ##pasta_aplicacao##), no SQL Server.</summary>
    public class ScriptExecTests : IClassFixture<BancoLoja043>
    {
        private readonly BancoLoja043 banco;

        public ScriptExecTests(BancoLoja043 banco) { this.banco = banco; }

        [Fact]
        public void LoteComNomeDoBancoMantemMaiusculasEMinusculasDosTextos()
        {
            var script = new ScriptExec
            {
                StrConexao = banco.Conexao,
                Banco = "MGV7_0043",
                ConteudoScript = new[] { "USE [##NOMEBANCO##]", "INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (3, 'Frances', 0)", "FIM" }
            };
            // ScriptExec makes a (hidden) progress form, which puts a WinForms context on the thread.
            var contexto = System.Threading.SynchronizationContext.Current;
            try { Assert.True(script.Run(), script.LastException?.Message); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(contexto); }

            Assert.Equal("Frances", banco.Escalar("SELECT descricao FROM idiomas WHERE ididioma = @v", 3));
        }

        [Fact]
        public void PastaDaAplicacaoEhAPastaDoComponente()
        {
            string pasta = Path.GetDirectoryName(typeof(ScriptExec).Assembly.Location) + Path.DirectorySeparatorChar;
            var script = new ScriptExec
            {
                StrConexao = banco.Conexao,
                ConteudoScript = new[] { "INSERT INTO idiomas (ididioma, descricao, padrao) VALUES (4, REPLACE('##pasta_aplicacao##', '" + pasta + "', 'pasta'), 0)", "FIM" }
            };
            var contexto = System.Threading.SynchronizationContext.Current;
            try { Assert.True(script.Run(), script.LastException?.Message); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(contexto); }

            Assert.Equal("pasta", banco.Escalar("SELECT descricao FROM idiomas WHERE ididioma = @v", 4));
        }
    }
}

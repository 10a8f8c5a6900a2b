using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Alnolor.Componentes.AuditoriaAlnolor;
using Alnolor.Componentes.SQLite;
using Xunit;

namespace Tests
{
    /// <summary>Um cadastro sobre CadastroSQLite: o registro salvo é achado de novo pela chave.</summary>
    public class CadastroSQLiteTests : IDisposable
    {
        private readonly string arquivo = Path.Combine(Path.GetTempPath(), "cadastro043_" + Guid.NewGuid().ToString("N") + ".db");

        private class ProdutoCadastro : CadastroSQLite
        {
            public string Descricao;

            public ProdutoCadastro(string stringConexao)
            {
                StringConexao = stringConexao;
                Tabela = "tbProduto";
                Chave = "PRD_CODIGO";
                CamposCadastro = "PRD_CODIGO, PRD_DESCRICAO";
            }

            public override void AtualizaDados(DataSet dados)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha["PRD_CODIGO"].ToString();
                Descricao = linha["PRD_DESCRICAO"].ToString();
            }

            public override void LimpaCampos()
            {
                Codigo = string.Empty;
                Descricao = string.Empty;
            }

            public override bool Salva()
            {
                AbreConexao();
                try
                {
                    using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO tbProduto (PRD_CODIGO, PRD_DESCRICAO) VALUES (@c, @d)", Conexao))
                    {
                        cmd.Parameters.AddWithValue("@c", Convert.ToInt32(Codigo));
                        cmd.Parameters.AddWithValue("@d", Descricao);
                        cmd.ExecuteNonQuery();
                    }
                    return true;
                }
                finally
                {
                    FechaConexao();
                }
            }

            public override void SalvaDadosAuditoria(Auditoria auditoria)
            {
            }
        }

        private string Conexao => "Data Source=" + arquivo;

        public CadastroSQLiteTests()
        {
            using (SQLiteConnection con = new SQLiteConnection(Conexao))
            {
                con.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("CREATE TABLE tbProduto (PRD_CODIGO INTEGER PRIMARY KEY, PRD_DESCRICAO TEXT)", con))
                    cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { File.Delete(arquivo); } catch (IOException) { }
        }

        [Fact]
        public void RegistroSalvoEhLocalizadoPelaChave()
        {
            using (ProdutoCadastro novo = new ProdutoCadastro(Conexao))
            {
                novo.Novo();
                novo.Codigo = novo.ProximoCodigoParaCadastro();
                novo.Descricao = "Queijo prato";
                Assert.True(novo.Salva());
                Assert.Equal("1", novo.Codigo);
            }

            using (ProdutoCadastro busca = new ProdutoCadastro(Conexao))
            {
                Assert.True(busca.Localiza(1), busca.UltimaExcecao?.ToString());
                Assert.Equal("Queijo prato", busca.Descricao);
                Assert.False(busca.NovoRegistro);
                Assert.Equal(1, busca.QuantidadeRegistros());
                Assert.False(busca.ValidaChave(1));
            }
        }

        [Fact]
        public void LocalizaComTransacaoMantemATransacaoAberta()
        {
            using (ProdutoCadastro cadastro = new ProdutoCadastro(Conexao))
            {
                cadastro.AbreConexao();
                SQLiteTransaction transacao = cadastro.Conexao.BeginTransaction();
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO tbProduto (PRD_CODIGO, PRD_DESCRICAO) VALUES (1, 'Queijo prato')", cadastro.Conexao, transacao))
                    cmd.ExecuteNonQuery();

                Assert.True(cadastro.Localiza(1, transacao), cadastro.UltimaExcecao?.ToString());
                Assert.False(cadastro.Localiza(2, transacao));
                transacao.Commit();
            }

            using (ProdutoCadastro busca = new ProdutoCadastro(Conexao))
                Assert.True(busca.Localiza(1), busca.UltimaExcecao?.ToString());
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using SqlServerStub;
using Xunit;

namespace Tests
{
    /// <summary>The SQL Server stand-in, through Mono's own SqlClient, on a free port of 127.0.0.1.</summary>
    public class SqlServerStubTests : IDisposable
    {
        readonly string pasta = Path.Combine(Path.GetTempPath(), "sqlstub-" + Guid.NewGuid().ToString("N"));
        readonly Servidor servidor;
        readonly string conexao;

        public SqlServerStubTests()
        {
            servidor = new Servidor(0, pasta, "sa", "Teste#1");
            servidor.Start();
            conexao = "Data Source=127.0.0.1," + servidor.Porta + ";User ID=sa;Password=Teste#1;Pooling=false;Connect Timeout=15";
        }

        public void Dispose()
        {
            servidor.Stop();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }

        SqlConnection Abre(string banco = null)
        {
            var c = new SqlConnection(banco == null ? conexao : conexao + ";Initial Catalog=" + banco);
            c.Open();
            return c;
        }

        static object Escalar(SqlConnection c, string sql, SqlTransaction t = null)
        {
            using (var k = new SqlCommand(sql, c, t)) return k.ExecuteScalar();
        }

        static int Executa(SqlConnection c, string sql, SqlTransaction t = null)
        {
            using (var k = new SqlCommand(sql, c, t)) return k.ExecuteNonQuery();
        }

        void CriaLoja()
        {
            using (var c = Abre())
            {
                Executa(c, "CREATE DATABASE MGV7_0001");
                c.ChangeDatabase("MGV7_0001");
                Executa(c, @"CREATE TABLE [dbo].[tbItem] (ITE_ID int IDENTITY(1,1) NOT NULL, ITE_CODIGO int NOT NULL, ITE_NOME varchar(50) NOT NULL,
                    ITE_PRECO decimal(18, 2) NULL, ITE_DATA datetime NULL, ITE_ATIVO bit NULL, ITE_GUID uniqueidentifier NULL, ITE_FOTO varbinary(max) NULL,
                    ITE_DESCR nvarchar(100) NULL, ITE_PESO float NULL, ITE_TIPO tinyint NULL, ITE_SETOR smallint NULL, ITE_EAN bigint NULL, ITE_OBS text NULL,
                    CONSTRAINT PK_tbItem PRIMARY KEY CLUSTERED (ITE_CODIGO ASC) WITH (PAD_INDEX = OFF) ON [PRIMARY]) ON [PRIMARY]");
            }
        }

        [Fact]
        public void InsereComParametrosELeCadaTipo()
        {
            CriaLoja();
            var guid = Guid.NewGuid();
            var data = new DateTime(2024, 3, 4, 5, 6, 7, 890);
            using (var c = Abre("MGV7_0001"))
            using (var k = new SqlCommand(@"INSERT INTO tbItem (ITE_CODIGO, ITE_NOME, ITE_PRECO, ITE_DATA, ITE_ATIVO, ITE_GUID, ITE_FOTO, ITE_DESCR, ITE_PESO, ITE_TIPO, ITE_SETOR, ITE_EAN, ITE_OBS)
                    VALUES (@cod, @nome, @preco, @data, @ativo, @guid, @foto, @descr, @peso, @tipo, @setor, @ean, @obs); SELECT SCOPE_IDENTITY()", c))
            {
                k.Parameters.AddWithValue("@cod", 10);
                k.Parameters.AddWithValue("@nome", "Maçã Fuji");
                k.Parameters.AddWithValue("@preco", 12.34m);
                k.Parameters.AddWithValue("@data", data);
                k.Parameters.AddWithValue("@ativo", true);
                k.Parameters.AddWithValue("@guid", guid);
                k.Parameters.AddWithValue("@foto", new byte[] { 1, 2, 255 });
                k.Parameters.AddWithValue("@descr", "Pêra ñ");
                k.Parameters.AddWithValue("@peso", 0.125);
                k.Parameters.AddWithValue("@tipo", (byte)7);
                k.Parameters.AddWithValue("@setor", (short)-3);
                k.Parameters.AddWithValue("@ean", 7891234567890L);
                k.Parameters.Add("@obs", SqlDbType.Text).Value = "observação";
                Assert.Equal(1, Convert.ToInt32(k.ExecuteScalar()));

                k.Parameters.Clear();
                k.CommandText = "SELECT * FROM dbo.tbItem WITH (NOLOCK) WHERE ITE_NOME = 'maçã fuji'";
                using (var r = k.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                    Assert.Equal(10, r.GetInt32(1));
                    Assert.Equal("Maçã Fuji", r.GetString(2));
                    Assert.Equal(12.34m, r.GetDecimal(3));
                    Assert.Equal(data, r.GetDateTime(4));
                    Assert.True(r.GetBoolean(5));
                    Assert.Equal(guid, r.GetGuid(6));
                    Assert.Equal(new byte[] { 1, 2, 255 }, (byte[])r[7]);
                    Assert.Equal("Pêra ñ", r.GetString(8));
                    Assert.Equal(0.125, r.GetDouble(9));
                    Assert.Equal((byte)7, r.GetByte(10));
                    Assert.Equal((short)-3, r.GetInt16(11));
                    Assert.Equal(7891234567890L, r.GetInt64(12));
                    Assert.Equal("observação", r.GetString(13));
                    Assert.Equal("varchar", r.GetDataTypeName(2));
                    Assert.False(r.Read());
                }
            }
        }

        [Fact]
        public void TransacaoConfirmadaFicaEDesfeitaSome()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            {
                var t = c.BeginTransaction();
                Assert.Equal(1, Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (1, 'a')", t));
                t.Rollback();
                Assert.Equal(0, (int)Escalar(c, "SELECT COUNT(*) FROM tbItem"));

                t = c.BeginTransaction();
                Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (2, 'b')", t);
                t.Commit();
            }
            using (var c = Abre("MGV7_0001"))
                Assert.Equal("b", Escalar(c, "SELECT ITE_NOME FROM tbItem WHERE ITE_CODIGO = 2"));
        }

        [Fact]
        public void ErrosTrazemONumeroQueOCodigoVerifica()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            {
                Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (1, 'a')");
                Assert.Equal(2627, Assert.Throws<SqlException>(() => Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (1, 'b')")).Number);
                Assert.Equal(208, Assert.Throws<SqlException>(() => Escalar(c, "SELECT * FROM tbNenhuma")).Number);
                Assert.Equal(207, Assert.Throws<SqlException>(() => Escalar(c, "SELECT ITE_NADA FROM tbItem")).Number);
                Assert.Equal(1801, Assert.Throws<SqlException>(() => Executa(c, "CREATE DATABASE MGV7_0001")).Number);
                Assert.Equal(911, Assert.Throws<SqlException>(() => Executa(c, "USE MGV7_9999")).Number);
                // the connection is still usable after the errors
                Assert.Equal(1, (int)Escalar(c, "SELECT COUNT(*) FROM tbItem"));
            }
        }

        [Fact]
        public void LoginComSenhaErradaFalha()
        {
            var e = Assert.Throws<SqlException>(() => new SqlConnection(conexao.Replace("Teste#1", "errada")).Open());
            Assert.Equal(18456, e.Number);
        }

        [Fact]
        public void ProcedimentoComSaidaERetornoPorRpc()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            {
                Executa(c, @"CREATE PROCEDURE spAdicionaItem @codigo int, @nome varchar(50), @total int OUTPUT AS
                    BEGIN
                        SET NOCOUNT ON
                        IF EXISTS (SELECT 1 FROM tbItem WHERE ITE_CODIGO = @codigo) RETURN 1
                        INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (@codigo, @nome)
                        SELECT @total = COUNT(*) FROM tbItem
                        RETURN 0
                    END");
                using (var k = new SqlCommand("spAdicionaItem", c) { CommandType = CommandType.StoredProcedure })
                {
                    k.Parameters.AddWithValue("@codigo", 5);
                    k.Parameters.AddWithValue("@nome", "Banana");
                    var total = k.Parameters.Add("@total", SqlDbType.Int);
                    total.Direction = ParameterDirection.Output;
                    var ret = k.Parameters.Add("@ret", SqlDbType.Int);
                    ret.Direction = ParameterDirection.ReturnValue;
                    k.ExecuteNonQuery();
                    Assert.Equal(1, total.Value);
                    Assert.Equal(0, ret.Value);
                    k.ExecuteNonQuery();
                    Assert.Equal(1, ret.Value);
                }
            }
        }

        [Fact]
        public void LoteTSqlDoProjetoRodaNoMotor()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            {
                Executa(c, @"IF NOT EXISTS(SELECT * FROM SYS.COLUMNS WHERE OBJECT_ID = OBJECT_ID(N'tbCfgLmp'))
                    BEGIN CREATE TABLE tbCfgLmp (CFG_ID int IDENTITY(1,1) PRIMARY KEY, CFG_NOME nvarchar(max), CFG_DATA datetime DEFAULT (getdate())) END");
                Executa(c, "INSERT INTO tbCfgLmp (CFG_NOME) VALUES (N'x'); INSERT tbCfgLmp (CFG_NOME) VALUES (N'y')");
                Assert.Equal(2, Convert.ToInt32(Escalar(c, "SELECT @@IDENTITY")));
                Assert.Equal(1, Escalar(c, "SELECT CASE WHEN OBJECT_ID('tbCfgLmp', 'U') IS NOT NULL THEN 1 ELSE 0 END"));
                Assert.Equal("y", Escalar(c, "SELECT TOP 1 CFG_NOME FROM [dbo].[tbCfgLmp] (NOLOCK) ORDER BY CFG_ID DESC"));
                Assert.Equal(0, Escalar(c, "SELECT DATEDIFF(day, CFG_DATA, GETDATE()) FROM tbCfgLmp WHERE CFG_ID = 1"));
                Assert.Equal("04/03/2024", Escalar(c, "SELECT CONVERT(varchar(10), CAST('2024-03-04' AS datetime), 103)"));
                Assert.Equal(new DateTime(2024, 4, 3), Escalar(c, "SELECT DATEADD(month, 1, CONVERT(datetime, '03/03/2024', 103))"));
                Assert.Equal("y-2", Escalar(c, @"DECLARE @n varchar(10), @i int
                    SET @i = 2
                    SELECT @n = CFG_NOME FROM tbCfgLmp WHERE CFG_ID = @i
                    SELECT ISNULL(@n, 'z') + '-' + CAST(@i AS varchar(5))"));
                Assert.Equal(1, Escalar(c, "SELECT COUNT(*) FROM master.dbo.sysdatabases WHERE name = 'MGV7_0001'"));
            }
        }

        [Fact]
        public void ParametrosDeSaidaPorSpExecutesql()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            using (var k = new SqlCommand("INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (@cod, @nome); SET @id = SCOPE_IDENTITY()", c))
            {
                k.Parameters.AddWithValue("@cod", 3);
                k.Parameters.AddWithValue("@nome", "Uva");
                var id = k.Parameters.Add("@id", SqlDbType.Int);
                id.Direction = ParameterDirection.Output;
                Assert.Equal(1, k.ExecuteNonQuery());
                Assert.Equal(1, id.Value);
            }
        }

        [Fact]
        public void BackupERestauraBanco()
        {
            CriaLoja();
            string arquivo = Path.Combine(pasta, "MGV7_0001.bak");
            using (var c = Abre())
            {
                Executa(c, "INSERT INTO MGV7_0001.dbo.tbItem (ITE_CODIGO, ITE_NOME) VALUES (1, 'a')");
                Executa(c, "BACKUP DATABASE [MGV7_0001] TO DISK = N'" + arquivo + "' WITH INIT");
                Executa(c, "DELETE FROM MGV7_0001.dbo.tbItem");
                var lista = new DataTable();
                new SqlDataAdapter("RESTORE FILELISTONLY FROM DISK = '" + arquivo + "'", c).Fill(lista);
                Assert.Equal("MGV7_0001", lista.Select("Type = 'D'")[0]["LogicalName"]);
                Executa(c, "RESTORE DATABASE [MGV7_0002] FROM DISK = N'" + arquivo + "' WITH REPLACE");
                Executa(c, "RESTORE DATABASE [MGV7_0001] FROM DISK = N'" + arquivo + "' WITH REPLACE");
            }
            using (var c = Abre("MGV7_0002"))
                Assert.Equal("a", Escalar(c, "SELECT ITE_NOME FROM tbItem"));
            using (var c = Abre("MGV7_0001"))
                Assert.Equal(1, (int)Escalar(c, "SELECT COUNT(*) FROM tbItem"));
        }

        [Fact]
        public void SqlBulkCopyGravaAsLinhasDaTabela()
        {
            CriaLoja();
            var tabela = new DataTable();
            tabela.Columns.Add("ITE_ID", typeof(int));
            tabela.Columns.Add("ITE_CODIGO", typeof(int));
            tabela.Columns.Add("ITE_NOME", typeof(string));
            tabela.Columns.Add("ITE_PRECO", typeof(decimal));
            for (int i = 1; i <= 300; i++) tabela.Rows.Add(0, i, "Item " + i, i / 4m);
            using (var c = Abre("MGV7_0001"))
            {
                var t = c.BeginTransaction();
                using (var b = new SqlBulkCopy(c, SqlBulkCopyOptions.Default, t))
                {
                    b.DestinationTableName = "tbItem";
                    b.ColumnMappings.Add("ITE_CODIGO", "ITE_CODIGO");
                    b.ColumnMappings.Add("ITE_NOME", "ITE_NOME");
                    b.ColumnMappings.Add("ITE_PRECO", "ITE_PRECO");
                    b.WriteToServer(tabela);
                }
                t.Commit();
                using (var r = new SqlCommand("SELECT COUNT(*), MAX(ITE_ID), MAX(ITE_PRECO) FROM tbItem", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(300, r.GetInt32(0));
                    Assert.Equal(300, r.GetInt32(1));
                    Assert.Equal(75m, Convert.ToDecimal(r[2]));
                }
            }
        }

        [Fact]
        public void AcessoBancoDoProjetoConsultaEGravaNoStandIn()
        {
            CriaLoja();
            using (var acesso = new Alnolor.Componentes.AcessoBanco { StringConexao = conexao + ";Initial Catalog=MGV7_0001" })
            {
                var parametros = new List<SqlParameter> { new SqlParameter("@c", 7), new SqlParameter("@n", "Kiwi") };
                Assert.Equal(1, acesso.ExecutaComando("INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (@c, @n)", parametros));
                var ds = acesso.ListaRegistros("ITE_CODIGO, ITE_NOME", "tbItem WITH (NOLOCK)", "ITE_CODIGO = 7", "ITE_NOME", true);
                Assert.Equal("Kiwi", ds.Tables[0].Rows[0]["ITE_NOME"]);
                Assert.True((DateTime.Now - acesso.DataEHoraServidor()).Duration() < TimeSpan.FromMinutes(1));
            }
        }

        [Fact]
        public void UpdateEDeleteComFromJuntamTabelas()
        {
            CriaLoja();
            using (var c = Abre("MGV7_0001"))
            {
                Executa(c, "CREATE TABLE tbPreco (PRE_CODIGO int, PRE_VALOR decimal(18, 2)); INSERT INTO tbPreco VALUES (1, 9.90), (2, 5.00)");
                Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME) VALUES (1, 'a'), (2, 'b'), (3, 'c')");
                Assert.Equal(2, Executa(c, "UPDATE i SET i.ITE_PRECO = p.PRE_VALOR FROM tbItem i INNER JOIN tbPreco p ON p.PRE_CODIGO = i.ITE_CODIGO"));
                Assert.Equal(9.90m, Escalar(c, "SELECT ITE_PRECO FROM tbItem WHERE ITE_CODIGO = 1"));
                Assert.Equal(1, Executa(c, "DELETE tbItem FROM tbItem x WHERE NOT EXISTS (SELECT 1 FROM tbPreco WHERE PRE_CODIGO = x.ITE_CODIGO)"));
                Assert.Equal(14.90m, Escalar(c, "SELECT SUM(ITE_PRECO) FROM tbItem"));
            }
        }
        /// <summary>
        /// The central copies one store's rows to another (047's ColarDadosLoja): on its own connection, in a transaction,
        /// it names each store's table as [server].[database].dbo.table, the server a linked server it added.
        /// </summary>
        [Fact]
        public void NomesDeQuatroPartesPeloServidorVinculadoCopiamEntreBancos()
        {
            CriaLoja();
            string srv = "[127.0.0.1," + servidor.Porta + "]";
            using (var c = Abre())
            {
                Executa(c, "CREATE DATABASE MGV7_0002; EXEC sp_addlinkedserver @server = N'127.0.0.1," + servidor.Porta + "'");
                c.ChangeDatabase("MGV7_0001");
                Executa(c, "INSERT INTO tbItem (ITE_CODIGO, ITE_NOME, ITE_PRECO) VALUES (1, 'a', 1.50), (2, 'b', 2.50)");
                c.ChangeDatabase("MGV7_0002");
                Executa(c, "CREATE TABLE tbItem (ITE_CODIGO int NOT NULL PRIMARY KEY, ITE_NOME varchar(50) NOT NULL, ITE_PRECO decimal(18, 2) NULL);" +
                    "INSERT INTO tbItem VALUES (1, 'velho', 9), (3, 'c', 3)");
            }
            using (var c = Abre())
            {
                var t = c.BeginTransaction();
                Executa(c, "DELETE d FROM " + srv + ".[MGV7_0002]..tbItem d WHERE NOT EXISTS (SELECT 1 FROM " + srv + ".[MGV7_0001].dbo.tbItem o WHERE o.ITE_CODIGO = d.ITE_CODIGO)", t);
                Executa(c, "UPDATE d SET d.ITE_NOME = o.ITE_NOME, d.ITE_PRECO = o.ITE_PRECO FROM " + srv + ".[MGV7_0002].[dbo].[tbItem] d INNER JOIN " + srv + ".[MGV7_0001].[dbo].[tbItem] o ON o.ITE_CODIGO = d.ITE_CODIGO", t);
                Assert.Equal(1, Executa(c, "INSERT INTO " + srv + ".[MGV7_0002].dbo.tbItem (ITE_CODIGO, ITE_NOME, ITE_PRECO) SELECT ITE_CODIGO, ITE_NOME, ITE_PRECO FROM " + srv +
                    ".[MGV7_0001].dbo.tbItem o WHERE NOT EXISTS (SELECT 1 FROM " + srv + ".[MGV7_0002].dbo.tbItem d WHERE d.ITE_CODIGO = o.ITE_CODIGO)", t));
                t.Commit();
            }
            using (var c = Abre("MGV7_0002"))
            using (var r = new SqlCommand("SELECT ITE_CODIGO, ITE_NOME, ITE_PRECO FROM tbItem ORDER BY ITE_CODIGO", c).ExecuteReader())
            {
                var linhas = new List<string>();
                while (r.Read()) linhas.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1} {2}", r[0], r[1], r[2]));
                Assert.Equal(new[] { "1 a 1.50", "2 b 2.50" }, linhas);
            }
        }

        /// <summary>A server that is neither a linked server nor this one is not found, as SQL Server says.</summary>
        [Fact]
        public void ServidorDesconhecidoNoNomeDeQuatroPartesDaErro7202()
        {
            CriaLoja();
            using (var c = Abre())
                Assert.Equal(7202, Assert.Throws<SqlException>(() => Escalar(c, "SELECT COUNT(*) FROM [outro].[MGV7_0001].dbo.tbItem")).Number);
        }
    }
}

// Stands in for SQL Server: the databases (one SQLite file each), their connections, functions and system views.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub
{
    /// <summary>A statement's outcome: its rows (when it returns any) or the rows it changed.</summary>
    public class ResultadoSql
    {
        public List<Coluna> Colunas;
        public List<object[]> Linhas = new List<object[]>();
        public int Alteradas;
    }

    /// <summary>What a SELECT item says of its column: its T-SQL type when computed, and whether it has a name at all.</summary>
    public class Dica { public string Tipo; public bool SemNome; }

    /// <summary>The data folder: one file per database.</summary>
    public class Dados
    {
        public readonly string Pasta;
        /// <summary>The linked servers (sp_addlinkedserver), by name, for the server's life.</summary>
        public readonly List<string> Vinculados = new List<string>();
        public readonly object Trava = new object();
        public const string Extensao = ".sqlite";

        public Dados(string pasta)
        {
            PreparaNativo();
            Pasta = Path.GetFullPath(pasta);
            Directory.CreateDirectory(Pasta);
            if (Arquivo("master") == null) Cria("master");
        }

        /// <summary>
        /// A host that shadow-copies assemblies (a test runner) leaves the native SQLite library behind:
        /// it is copied beside the shadow copy of the loader, where the loader looks for it.
        /// Then the library is loaded with RTLD_DEEPBIND, so that it keeps to its own sqlite3_* functions
        /// when another SQLite (System.Data.SQLite's SQLite.Interop) is already in the process.
        /// </summary>
        static void PreparaNativo()
        {
            const string rel = "runtimes/linux-x64/native/libe_sqlite3.so";
            lock (typeof(Dados))
            {
                if (nativoPronto || Environment.OSVersion.Platform != PlatformID.Unix) return;
                nativoPronto = true;
                foreach (var carregador in new[] { typeof(SQLitePCL.Batteries_V2).Assembly, typeof(SQLitePCL.raw).Assembly, typeof(SQLitePCL.SQLite3Provider_dynamic_cdecl).Assembly })
                {
                    string alvo = Path.Combine(Path.GetDirectoryName(carregador.Location), rel);
                    string origem = Path.Combine(Path.GetDirectoryName(new Uri(carregador.CodeBase).LocalPath), rel);
                    if (!File.Exists(alvo) && File.Exists(origem))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(alvo));
                        File.Copy(origem, alvo);
                    }
                    if (File.Exists(alvo)) dlopen(alvo, RTLD_NOW | RTLD_DEEPBIND);
                }
            }
        }

        static bool nativoPronto;
        const int RTLD_NOW = 2, RTLD_DEEPBIND = 8;
        [System.Runtime.InteropServices.DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string arquivo, int modo);

        /// <summary>The file of a database, found whatever the case of its name; null when there is none.</summary>
        public string Arquivo(string nome)
        {
            foreach (var f in Directory.GetFiles(Pasta, "*" + Extensao))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), nome, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        public List<string> Nomes()
        {
            var l = Directory.GetFiles(Pasta, "*" + Extensao).Select(Path.GetFileNameWithoutExtension).ToList();
            l.Sort(StringComparer.OrdinalIgnoreCase);
            l.Remove("master");
            l.Insert(0, "master");
            return l;
        }

        public int Id(string nome)
        {
            int i = Nomes().FindIndex(n => n.Equals(nome, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? 0 : i == 0 ? 1 : i + 4;
        }

        public void Cria(string nome)
        {
            lock (Trava)
            {
                if (Arquivo(nome) != null) throw new ErroSql(1801, "Database '" + nome + "' already exists. Choose a different database name.");
                using (var c = new Conexao(this, nome, Path.Combine(Pasta, nome + Extensao))) { }
            }
        }

        /// <summary>
        /// One connection stays open on each database file: a session that closes last would otherwise
        /// checkpoint and remove the WAL under an exclusive lock, and a login meanwhile waits a whole second for it.
        /// </summary>
        readonly Dictionary<string, SqliteConnection> mantidas = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);

        internal void MantemAberto(string arquivo)
        {
            lock (mantidas)
            {
                if (mantidas.ContainsKey(arquivo)) return;
                var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arquivo, Pooling = false }.ToString());
                c.Open();
                using (var k = c.CreateCommand()) { k.CommandText = "SELECT COUNT(*) FROM sqlite_master"; k.ExecuteScalar(); }
                mantidas[arquivo] = c;
            }
        }

        /// <summary>Closes the connections kept open (the server stops, or a database is dropped).</summary>
        public void Solta(string arquivo = null)
        {
            lock (mantidas)
                foreach (var f in mantidas.Keys.Where(k => arquivo == null || k.Equals(arquivo, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    mantidas[f].Dispose();
                    mantidas.Remove(f);
                }
        }

        public void Apaga(string nome)
        {
            lock (Trava)
            {
                var f = Arquivo(nome) ?? throw new ErroSql(3701, "Cannot drop the database '" + nome + "', because it does not exist or you do not have permission.");
                Solta(f);
                SqliteConnection.ClearAllPools();
                foreach (var x in new[] { f, f + "-wal", f + "-shm" }) if (File.Exists(x)) File.Delete(x);
            }
        }

        /// <summary>A path given in SQL: backslashes become slashes, a drive letter lands under the data folder.</summary>
        public string Caminho(string p)
        {
            p = p.Replace('\\', '/');
            if (p.Length > 1 && p[1] == ':') p = Path.Combine(Pasta, char.ToLowerInvariant(p[0]) + p.Substring(2));
            else if (!Path.IsPathRooted(p)) p = Path.Combine(Pasta, p);
            return p;
        }
    }

    /// <summary>A session's connection to one database file.</summary>
    public class Conexao : IDisposable
    {
        public readonly string Nome;
        public readonly SqliteConnection Sqlite;
        readonly Dados dados;
        readonly HashSet<string> anexos = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> identidades;
        HashSet<string> colunasTexto;

        public Conexao(Dados dados, string nome, string arquivo)
        {
            this.dados = dados;
            Nome = nome;
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arquivo, Pooling = false }.ToString());
            Sqlite.Open();
            raw.sqlite3_busy_timeout(Sqlite.Handle, 30000);
            Funcoes.Registra(this, dados);
            Roda("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL; PRAGMA foreign_keys=ON; " +
                "CREATE TABLE IF NOT EXISTS __procedimentos (nome TEXT PRIMARY KEY COLLATE NOCASE, parametros TEXT, corpo TEXT);" +
                "CREATE TABLE IF NOT EXISTS __identidade (tabela TEXT COLLATE NOCASE, coluna TEXT COLLATE NOCASE, tipo TEXT, PRIMARY KEY (tabela, coluna));" +
                "CREATE TABLE IF NOT EXISTS __banco (nome TEXT);", null);
            // written once: an INSERT would wait for another session's open transaction at every login
            if (Roda("SELECT 1 FROM __banco", null)[0].Linhas.Count == 0)
                Roda("INSERT INTO __banco (nome) VALUES (@n)", new Dictionary<string, object> { { "@n", nome } });
            Roda(Visoes.Replace("{banco}", nome.Replace("'", "''")), null);
            dados.MantemAberto(arquivo);
        }

        const string Interno = "m.name NOT LIKE 'sqlite\\_%' ESCAPE '\\' AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\'";
        static readonly string Visoes =
            "CREATE TEMP TABLE sysdatabases (name TEXT COLLATE NOCASE, dbid INT, sid BLOB, mode INT, status INT, status2 INT, crdate DATETIME, reserved DATETIME, category INT, cmptlevel TINYINT, filename NVARCHAR(260), version SMALLINT);" +
            "CREATE TEMP TABLE sys_databases (name SYSNAME COLLATE NOCASE, database_id INT, create_date DATETIME, compatibility_level TINYINT, state TINYINT, state_desc NVARCHAR(60), user_access_desc NVARCHAR(60), recovery_model_desc NVARCHAR(60));" +
            "CREATE TEMP TABLE sys_master_files (database_id INT, file_id INT, type TINYINT, type_desc NVARCHAR(60), name SYSNAME, physical_name NVARCHAR(260), state_desc NVARCHAR(60), size INT);" +
            "CREATE TEMP TABLE sys_servers (server_id INT, name SYSNAME COLLATE NOCASE, product NVARCHAR(128), data_source NVARCHAR(4000), is_linked BIT);" +
            "CREATE TEMP VIEW sysobjects AS SELECT m.name AS name, __objid(m.name) AS id, CASE m.type WHEN 'table' THEN 'U' WHEN 'trigger' THEN 'TR' ELSE 'V' END AS xtype, CASE m.type WHEN 'table' THEN 'U' WHEN 'trigger' THEN 'TR' ELSE 'V' END AS type, 1 AS uid, 0 AS parent_obj FROM main.sqlite_master m WHERE m.type IN ('table','view','trigger') AND " + Interno +
            " UNION ALL SELECT nome, __objid(nome), 'P', 'P', 1, 0 FROM main.__procedimentos" +
            " UNION ALL SELECT m.name, __objid(m.name), 'U', 'U', 1, 0 FROM temp.sqlite_master m WHERE m.type = 'table' AND m.name LIKE '#%';" +
            "CREATE TEMP VIEW sys_objects AS SELECT name AS name, id AS object_id, 1 AS schema_id, 0 AS parent_object_id, type AS type, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'TR' THEN 'SQL_TRIGGER' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc, 0 AS is_ms_shipped FROM sysobjects;" +
            "CREATE TEMP VIEW sys_tables AS SELECT name, object_id, schema_id, type, type_desc FROM sys_objects WHERE type = 'U';" +
            "CREATE TEMP VIEW sys_views AS SELECT name, object_id, schema_id, type, type_desc FROM sys_objects WHERE type = 'V';" +
            "CREATE TEMP VIEW sys_procedures AS SELECT name, object_id, schema_id, type, type_desc FROM sys_objects WHERE type = 'P';" +
            "CREATE TEMP VIEW sys_columns AS SELECT __objid(m.name) AS object_id, p.name AS name, p.cid + 1 AS column_id, __tipobase(p.type) AS type_name, CASE p.\"notnull\" WHEN 0 THEN 1 ELSE 0 END AS is_nullable, " +
            " CASE WHEN EXISTS (SELECT 1 FROM main.__identidade i WHERE i.tabela = m.name AND i.coluna = p.name) THEN 1 ELSE 0 END AS is_identity FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND " + Interno + ";" +
            "CREATE TEMP VIEW syscolumns AS SELECT object_id AS id, name, column_id AS colid, is_nullable AS isnullable FROM sys_columns;" +
            "CREATE TEMP VIEW sys_indexes AS SELECT __objid(m.tbl_name) AS object_id, m.name AS name, 1 AS index_id, 0 AS is_primary_key, CASE WHEN m.sql LIKE 'CREATE UNIQUE%' THEN 1 ELSE 0 END AS is_unique, 'NONCLUSTERED' AS type_desc FROM main.sqlite_master m WHERE m.type = 'index' AND m.sql IS NOT NULL;" +
            "CREATE TEMP VIEW information_schema_tables AS SELECT '{banco}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sysobjects WHERE type IN ('U','V');" +
            "CREATE TEMP VIEW information_schema_columns AS SELECT '{banco}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, " +
            " CASE p.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, __tipobase(p.type) AS DATA_TYPE, __tamanho(p.type) AS CHARACTER_MAXIMUM_LENGTH FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND " + Interno + ";" +
            "CREATE TEMP TABLE sys_partitions (partition_id INT, object_id INT, index_id INT, partition_number INT, hobt_id INT, rows BIGINT);" +
            "CREATE TEMP TABLE sys_allocation_units (allocation_unit_id INT, type TINYINT, type_desc NVARCHAR(60), container_id INT, total_pages BIGINT, used_pages BIGINT, data_pages BIGINT);" +
            "CREATE TEMP VIEW sys_database_files AS SELECT 1 AS file_id, '{banco}' AS name, 0 AS type, 'ROWS' AS type_desc, " +
            " (SELECT page_count FROM pragma_page_count()) * (SELECT page_size FROM pragma_page_size()) / 8192 AS size, -1 AS max_size" +
            " UNION ALL SELECT 2, '{banco}_log', 1, 'LOG', 0, -1;" +
            "CREATE TEMP VIEW information_schema_routines AS SELECT '{banco}' AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, nome AS ROUTINE_NAME, 'PROCEDURE' AS ROUTINE_TYPE FROM main.__procedimentos;";

        /// <summary>Fills the server-wide tables (databases and their files) before a statement that reads them.</summary>
        public void AtualizaServidor()
        {
            var sb = new StringBuilder("DELETE FROM temp.sysdatabases; DELETE FROM temp.sys_databases; DELETE FROM temp.sys_master_files; DELETE FROM temp.sys_servers;");
            var p = new Dictionary<string, object>();
            int i = 0;
            foreach (var n in dados.Nomes())
            {
                string f = dados.Arquivo(n) ?? Path.Combine(dados.Pasta, n + Dados.Extensao);
                p["@n" + i] = n; p["@i" + i] = (long)dados.Id(n); p["@f" + i] = f; p["@l" + i] = n + "_log";
                sb.Append($"INSERT INTO temp.sysdatabases (name, dbid, mode, status, status2, crdate, cmptlevel, filename, version) VALUES (@n{i}, @i{i}, 0, 0, 0, '2000-01-01 00:00:00.000', 100, @f{i}, 661);");
                sb.Append($"INSERT INTO temp.sys_databases VALUES (@n{i}, @i{i}, '2000-01-01 00:00:00.000', 100, 0, 'ONLINE', 'MULTI_USER', 'SIMPLE');");
                sb.Append($"INSERT INTO temp.sys_master_files VALUES (@i{i}, 1, 0, 'ROWS', @n{i}, @f{i}, 'ONLINE', 0), (@i{i}, 2, 1, 'LOG', @l{i}, @f{i}, 'ONLINE', 0);");
                i++;
            }
            lock (dados.Vinculados)
                for (int v = 0; v < dados.Vinculados.Count; v++)
                {
                    p["@s" + v] = dados.Vinculados[v];
                    sb.Append($"INSERT INTO temp.sys_servers VALUES ({v + 1}, @s{v}, 'SQL Server', @s{v}, 1);");
                }
            Roda(sb.ToString(), p);
        }

        /// <summary>Fills sys.partitions and sys.allocation_units: the rows of each table and the pages its data takes.</summary>
        public void AtualizaParticoes()
        {
            Roda("DELETE FROM temp.sys_partitions; DELETE FROM temp.sys_allocation_units;", null);
            var tabelas = Roda("SELECT name FROM main.sqlite_master m WHERE m.type = 'table' AND " + Interno, null)[0].Linhas.Select(l => (string)l[0]).ToList();
            foreach (var t in tabelas)
            {
                var cols = ColunasDe(t);
                string bytes = cols.Count == 0 ? "0" : string.Join(" + ", cols.Select(c => "LENGTH(quote([" + c.Replace("]", "]]") + "]))"));
                var l = Roda("SELECT COUNT(*), TOTAL(" + bytes + ") FROM [" + t.Replace("]", "]]") + "]", null)[0].Linhas[0];
                long paginas = (long)Math.Ceiling(Convert.ToDouble(l[1], Inv) / 8192);
                var p = new Dictionary<string, object> { { "@id", (long)Funcoes.ObjId(t) }, { "@n", l[0] }, { "@p", paginas } };
                Roda("INSERT INTO temp.sys_partitions VALUES (@id, @id, 1, 1, @id, @n); INSERT INTO temp.sys_allocation_units VALUES (@id, 1, 'IN_ROW_DATA', @id, @p, @p, @p)", p);
            }
        }

        /// <summary>Attaches another database under its own name, for db.dbo.tabela.</summary>
        public string Anexa(string banco)
        {
            if (anexos.Contains(banco)) return banco;
            var f = dados.Arquivo(banco) ?? throw new ErroSql(911, "Database '" + banco + "' does not exist. Make sure that the name is entered correctly.");
            Roda("ATTACH DATABASE @f AS [" + banco.Replace("]", "]]") + "]", new Dictionary<string, object> { { "@f", f } });
            anexos.Add(banco);
            return banco;
        }

        /// <summary>The declared type of identity columns, by column name (SQLite keeps them as INTEGER).</summary>
        public Dictionary<string, string> Identidades
        {
            get
            {
                if (identidades == null)
                {
                    identidades = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (var l in Roda("SELECT coluna, tipo FROM main.__identidade", null)[0].Linhas) identidades[(string)l[0]] = (string)l[1];
                }
                return identidades;
            }
        }

        public bool ColunaTexto(string nome)
        {
            CarregaColunas();
            return colunasTexto.Contains(nome);
        }

        /// <summary>The declared type of a column, by its name alone (the first table that has it).</summary>
        public string TipoColuna(string nome)
        {
            CarregaColunas();
            return tiposColunas.TryGetValue(nome, out string t) ? t : null;
        }

        Dictionary<string, string> tiposColunas;

        void CarregaColunas()
        {
            if (colunasTexto == null)
            {
                colunasTexto = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                tiposColunas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var l in Roda("SELECT p.name, p.type FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view')", null)[0].Linhas)
                {
                    var c = Tipos.Analisa(l[1] as string);
                    if (c != null && Tipos.EhTexto(c.Tipo)) colunasTexto.Add((string)l[0]);
                    string decl = l[1] as string;
                    if (decl != null && decl.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && Identidades.TryGetValue((string)l[0], out string ti)) decl = ti;
                    if (!tiposColunas.ContainsKey((string)l[0])) tiposColunas[(string)l[0]] = decl;
                }
            }
        }

        public void EsquemaMudou() { identidades = null; colunasTexto = null; }

        public IList<string> ColunasDe(string tabela) =>
            Roda("SELECT name FROM pragma_table_info(@t)", new Dictionary<string, object> { { "@t", tabela } })[0].Linhas.Select(l => (string)l[0]).ToList();

        /// <summary>Runs SQLite SQL (one or more statements) with the named values, and gives each statement's outcome.</summary>
        public List<ResultadoSql> Roda(string sql, IDictionary<string, object> valores, bool soColunas = false, IList<Dica> dicas = null)
        {
            var res = new List<ResultadoSql>();
            var db = Sqlite.Handle;
            string resto = sql;
            while (!string.IsNullOrWhiteSpace(resto))
            {
                int rc = raw.sqlite3_prepare_v2(db, resto, out sqlite3_stmt st, out string cauda);
                if (rc != raw.SQLITE_OK) throw ErroUnico(Erro(db));
                resto = cauda;
                if (st == null || st.IsInvalid) continue;
                using (st)
                {
                    int np = raw.sqlite3_bind_parameter_count(st);
                    for (int i = 1; i <= np; i++)
                    {
                        string nome = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                        object v = null;
                        if (valores == null || !valores.TryGetValue(nome.ToLowerInvariant(), out v) && !valores.TryGetValue(nome, out v))
                            throw new ErroSql(137, "Must declare the scalar variable \"" + nome + "\".", 15);
                        switch (v)
                        {
                            case null: raw.sqlite3_bind_null(st, i); break;
                            case long l: raw.sqlite3_bind_int64(st, i, l); break;
                            case double d: raw.sqlite3_bind_double(st, i, d); break;
                            case string s: raw.sqlite3_bind_text(st, i, s); break;
                            case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                            default: throw new InvalidOperationException(v.GetType().Name);
                        }
                    }
                    int nc = raw.sqlite3_column_count(st);
                    var r = new ResultadoSql();
                    if (!soColunas || nc == 0)
                    {
                        while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                        {
                            var linha = new object[nc];
                            for (int i = 0; i < nc; i++)
                            {
                                switch (raw.sqlite3_column_type(st, i))
                                {
                                    case raw.SQLITE_INTEGER: linha[i] = raw.sqlite3_column_int64(st, i); break;
                                    case raw.SQLITE_FLOAT: linha[i] = raw.sqlite3_column_double(st, i); break;
                                    case raw.SQLITE_TEXT: linha[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                                    case raw.SQLITE_BLOB: linha[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                                    default: linha[i] = null; break;
                                }
                            }
                            r.Linhas.Add(linha);
                        }
                        if (rc != raw.SQLITE_DONE) throw ErroUnico(Erro(db));
                    }
                    if (nc > 0)
                    {
                        r.Colunas = new List<Coluna>();
                        for (int i = 0; i < nc; i++)
                        {
                            string nome = raw.sqlite3_column_name(st, i).utf8_to_string();
                            string decl = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                            bool ident = false;
                            if (decl != null && decl.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && Identidades.TryGetValue(nome, out string ti)) { decl = ti; ident = true; }
                            var dica = dicas != null && res.Count == 0 && i < dicas.Count ? dicas[i] : null;
                            if (dica != null && dica.SemNome) nome = "";
                            var c = Tipos.Analisa(decl ?? dica?.Tipo);
                            int col = i;
                            c = c == null ? Tipos.Infere(nome, r.Linhas.Select(l => l[col])) : c.Copia(nome);
                            c.Identidade = ident;
                            r.Colunas.Add(c);
                        }
                    }
                    else r.Alteradas = raw.sqlite3_stmt_readonly(st) != 0 ? -1 : raw.sqlite3_changes(db);
                    res.Add(r);
                }
            }
            if (res.Count == 0) res.Add(new ResultadoSql { Alteradas = -1 });
            return res;
        }

        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        /// <summary>A duplicate key on a unique index made by CREATE UNIQUE INDEX is error 2601, not 2627.</summary>
        ErroSql ErroUnico(ErroSql e)
        {
            if (e.Numero != 2627 || e.Colunas == null) return e;
            try
            {
                var p = new Dictionary<string, object> { { "@t", e.Tabela } };
                foreach (var l in Roda("SELECT name FROM pragma_index_list(@t) WHERE \"unique\" = 1 AND origin = 'c'", p)[0].Linhas)
                {
                    p["@i"] = l[0];
                    var cols = Roda("SELECT name FROM pragma_index_info(@i)", p)[0].Linhas.Select(x => (string)x[0]).ToList();
                    if (cols.Count == e.Colunas.Length && cols.All(c => e.Colunas.Contains(c, StringComparer.OrdinalIgnoreCase)))
                        return new ErroSql(2601, "Cannot insert duplicate key row in object 'dbo." + e.Tabela + "' with unique index '" + l[0] + "'.", 14);
                }
            }
            catch (ErroSql) { }
            return e;
        }

        /// <summary>SQLite's error, as the SQL Server error the client expects.</summary>
        public static ErroSql Erro(sqlite3 db)
        {
            string m = raw.sqlite3_errmsg(db).utf8_to_string();
            if (m.StartsWith("#") && m.IndexOf('#', 1) > 0) return new ErroSql(int.Parse(m.Substring(1, m.IndexOf('#', 1) - 1)), m.Substring(m.IndexOf('#', 1) + 1));
            string Depois(string p) => m.Substring(m.IndexOf(p, StringComparison.Ordinal) + p.Length).Trim();
            if (m.StartsWith("no such table:")) return new ErroSql(208, "Invalid object name '" + Depois("table:").Replace("main.", "") + "'.");
            if (m.StartsWith("no such column:")) return new ErroSql(207, "Invalid column name '" + Depois("column:") + "'.");
            if (m.StartsWith("UNIQUE constraint failed:"))
            {
                var cols = Depois("failed:").Split(',').Select(x => x.Trim()).ToArray();
                string t = cols[0].Split('.')[0];
                return new ErroSql(2627, "Violation of PRIMARY KEY constraint 'PK_" + t + "'. Cannot insert duplicate key in object 'dbo." + t + "'.", 14)
                { Tabela = t, Colunas = cols.Select(x => x.Substring(x.IndexOf('.') + 1)).ToArray() };
            }
            if (m.StartsWith("NOT NULL constraint failed:"))
            {
                var p = Depois("failed:").Split('.');
                return new ErroSql(515, "Cannot insert the value NULL into column '" + p.Last() + "', table '" + p[0] + "'; column does not allow nulls. INSERT fails.");
            }
            if (m.StartsWith("FOREIGN KEY constraint failed")) return new ErroSql(547, "The statement conflicted with a FOREIGN KEY constraint.");
            if (m.Contains("already exists"))
            {
                string n = m.Split(' ').Skip(1).FirstOrDefault() ?? "";
                return new ErroSql(2714, "There is already an object named '" + n + "' in the database.");
            }
            if (m.Contains("syntax error") || m.StartsWith("incomplete input"))
            {
                int a = m.IndexOf('"'), b = m.LastIndexOf('"');
                return new ErroSql(102, "Incorrect syntax near '" + (a >= 0 && b > a ? m.Substring(a + 1, b - a - 1) : "") + "'.", 15);
            }
            if (m.StartsWith("no such function:")) return new ErroSql(195, "'" + Depois("function:") + "' is not a recognized built-in function name.", 15);
            if (m.Contains("database is locked")) return new ErroSql(1222, "Lock request time out period exceeded.");
            if (m.StartsWith("table ") && m.Contains(" has no column named ")) return new ErroSql(207, "Invalid column name '" + Depois("column named") + "'.");
            return new ErroSql(50000, m);
        }

        public void Dispose() => Sqlite.Dispose();
    }
}

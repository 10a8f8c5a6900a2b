// Stands in for SQL Server: splits T-SQL into tokens and rewrites a statement into the SQL that SQLite runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    public enum TT { Palavra, Nome, Texto, Numero, Var, Simb, Binario }

    public class Tk
    {
        public TT T;
        public string S;
        public Tk(TT t, string s) { T = t; S = s; }
        /// <summary>True for the word (keyword or plain name) w, in any case.</summary>
        public bool E(string w) => T == TT.Palavra && string.Equals(S, w, StringComparison.OrdinalIgnoreCase);
        public bool EhSimb(string s) => T == TT.Simb && S == s;
        public bool EhNome => T == TT.Palavra || T == TT.Nome;
        public override string ToString() => Tradutor.Texto(new[] { this });
    }

    /// <summary>What the translation needs from the session: the database's columns, the variables, the database to attach.</summary>
    public interface IContexto
    {
        string BancoAtual { get; }
        IList<string> ColunasDe(string tabela);
        bool ColunaTexto(string nome);
        bool VariavelTexto(string nome);
        string Anexa(string banco);
        void Servidor(string nome);
        object Global(string nome);
        Tuple<List<string>, List<Tk>> Funcao(string nome);
    }

    public static class Tradutor
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static List<Tk> Tokens(string sql)
        {
            var r = new List<Tk>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int prof = 0;
                    do
                    {
                        if (i + 1 < n && sql[i] == '/' && sql[i + 1] == '*') { prof++; i += 2; }
                        else if (i + 1 < n && sql[i] == '*' && sql[i + 1] == '/') { prof--; i += 2; }
                        else i++;
                    } while (i < n && prof > 0);
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    r.Add(new Tk(TT.Texto, sb.ToString()));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char fim = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == fim) { if (i + 1 < n && sql[i + 1] == fim) { sb.Append(fim); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    r.Add(new Tk(TT.Nome, sb.ToString()));
                    continue;
                }
                if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int j = i + 2;
                    while (j < n && Uri.IsHexDigit(sql[j])) j++;
                    r.Add(new Tk(TT.Binario, sql.Substring(i + 2, j - i - 2)));
                    i = j; continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int j = i;
                    while (j < n && (char.IsDigit(sql[j]) || sql[j] == '.')) j++;
                    if (j < n && (sql[j] == 'e' || sql[j] == 'E') && j + 1 < n && (char.IsDigit(sql[j + 1]) || sql[j + 1] == '-' || sql[j + 1] == '+'))
                    {
                        j += 2;
                        while (j < n && char.IsDigit(sql[j])) j++;
                    }
                    r.Add(new Tk(TT.Numero, sql.Substring(i, j - i)));
                    i = j; continue;
                }
                if (c == '@' || c == '#' || c == '_' || char.IsLetter(c))
                {
                    int j = i + 1;
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '@' || sql[j] == '#' || sql[j] == '$')) j++;
                    string w = sql.Substring(i, j - i);
                    r.Add(c == '@' ? new Tk(TT.Var, w.ToLowerInvariant()) : new Tk(TT.Palavra, w));
                    i = j; continue;
                }
                string dois = i + 1 < n ? sql.Substring(i, 2) : "";
                if (dois == "<>" || dois == "!=" || dois == ">=" || dois == "<=" || dois == "+=" || dois == "-=" || dois == "*=" || dois == "/=" || dois == "||" || dois == "!<" || dois == "!>")
                {
                    r.Add(new Tk(TT.Simb, dois)); i += 2; continue;
                }
                r.Add(new Tk(TT.Simb, c.ToString()));
                i++;
            }
            return r;
        }

        public static string Texto(IEnumerable<Tk> tks)
        {
            var sb = new StringBuilder();
            foreach (var t in tks)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (t.T)
                {
                    case TT.Nome: sb.Append('[').Append(t.S.Replace("]", "]]")).Append(']'); break;
                    case TT.Texto: sb.Append('\'').Append(t.S.Replace("'", "''")).Append('\''); break;
                    case TT.Binario: sb.Append("X'").Append(t.S.Length % 2 == 1 ? "0" + t.S : t.S).Append('\''); break;
                    case TT.Palavra: sb.Append(t.S.StartsWith("#") ? "[" + t.S + "]" : t.S); break;
                    default: sb.Append(t.S); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Index of the parenthesis that closes the one at i.</summary>
        public static int Fecha(List<Tk> t, int i)
        {
            int p = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].EhSimb("(")) p++;
                else if (t[j].EhSimb(")") && --p == 0) return j;
            }
            throw new ErroSql(102, "Incorrect syntax near '('.", 15);
        }

        /// <summary>Splits t[ini..fim) at the commas of depth 0.</summary>
        public static List<List<Tk>> Virgulas(List<Tk> t, int ini, int fim)
        {
            var r = new List<List<Tk>> { new List<Tk>() };
            int p = 0;
            for (int j = ini; j < fim; j++)
            {
                if (t[j].EhSimb("(")) p++;
                else if (t[j].EhSimb(")")) p--;
                if (p == 0 && t[j].EhSimb(",")) { r.Add(new List<Tk>()); continue; }
                r[r.Count - 1].Add(t[j]);
            }
            return r;
        }

        /// <summary>The text of a type name such as varchar(10), from tokens.</summary>
        public static string NomeTipo(List<Tk> t)
        {
            var sb = new StringBuilder();
            foreach (var k in t) sb.Append(k.T == TT.Nome ? k.S : k.S);
            return sb.ToString();
        }

        static readonly HashSet<string> Dicas = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "READUNCOMMITTED", "READCOMMITTED", "XLOCK", "PAGLOCK", "NOWAIT", "INDEX", "SERIALIZABLE", "REPEATABLEREAD", "FORCESEEK" };

        static readonly HashSet<string> FuncoesTexto = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "ltrim", "rtrim", "trim", "upper", "lower", "substr", "substring", "replace", "__left", "__right", "replicate", "space", "str", "db_name", "newid", "concat", "format" };

        static readonly Dictionary<string, string> Sistema = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "sysobjects", "sysobjects" }, { "syscolumns", "syscolumns" }, { "sysdatabases", "sysdatabases" },
            { "sys.objects", "sys_objects" }, { "sys.tables", "sys_tables" }, { "sys.columns", "sys_columns" }, { "sys.indexes", "sys_indexes" },
            { "sys.databases", "sys_databases" }, { "sys.servers", "sys_servers" }, { "sys.database_files", "sys_database_files" }, { "sys.partitions", "sys_partitions" },
            { "sys.allocation_units", "sys_allocation_units" }, { "sys.master_files", "sys_master_files" }, { "sys.procedures", "sys_procedures" }, { "sys.views", "sys_views" },
            { "information_schema.tables", "information_schema_tables" }, { "information_schema.columns", "information_schema_columns" },
            { "information_schema.routines", "information_schema_routines" },
        };

        /// <summary>Rewrites one statement (SELECT, INSERT, UPDATE, DELETE, or an expression) into SQLite's SQL.</summary>
        public static List<Tk> Traduz(List<Tk> e, IContexto ctx)
        {
            var t = e.Select(x => new Tk(x.T, x.S)).ToList();
            Nomes(t, ctx);
            Apelidos(t);
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                // table hints: WITH (NOLOCK), (NOLOCK)
                if (k.EhSimb("(") && i + 1 < t.Count && t[i + 1].T == TT.Palavra && Dicas.Contains(t[i + 1].S) && i > 0 && (t[i - 1].EhNome || t[i - 1].E("WITH")))
                {
                    int f = Fecha(t, i);
                    int ini = t[i - 1].E("WITH") ? i - 1 : i;
                    t.RemoveRange(ini, f - ini + 1);
                    i = ini - 1; continue;
                }
                if (k.T == TT.Palavra && k.S.StartsWith("#") && i > 0 && t[i - 1].EhSimb(".")) continue;
                if (k.T == TT.Var && k.S.StartsWith("@@"))
                {
                    string g = k.S.Substring(2);
                    if (g == "identity") { t[i] = new Tk(TT.Palavra, "last_insert_rowid"); t.Insert(i + 1, new Tk(TT.Simb, "(")); t.Insert(i + 2, new Tk(TT.Simb, ")")); }
                    else t[i] = Literal(ctx.Global(g));
                    continue;
                }
                if (k.E("COLLATE") && i + 1 < t.Count) { t.RemoveRange(i, 2); i--; continue; }
                if (k.E("TOP") && i > 0 && (t[i - 1].E("SELECT") || t[i - 1].E("DISTINCT")))
                {
                    Top(t, i);
                    continue;
                }
                if (k.E("CURRENT_TIMESTAMP")) { t.RemoveAt(i); t.InsertRange(i, Agora()); continue; }
                if (k.T != TT.Palavra || i + 1 >= t.Count || !t[i + 1].EhSimb("(")) continue;
                // function calls
                string fn = k.S.ToLowerInvariant();
                int fecha = Fecha(t, i + 1);
                switch (fn)
                {
                    case "getdate": case "sysdatetime": case "getutcdate": case "sysutcdatetime":
                        {
                            var agora = Agora(fn.Contains("utc"));
                            int ate = fecha;
                            // GETDATE() - 7: days, as datetime arithmetic does
                            if (fecha + 2 < t.Count && (t[fecha + 1].EhSimb("-") || t[fecha + 1].EhSimb("+")) && t[fecha + 2].T == TT.Numero)
                            {
                                var d = Tokens("dateadd('day', " + t[fecha + 1].S + t[fecha + 2].S + ",");
                                d.AddRange(agora); d.Add(new Tk(TT.Simb, ")"));
                                agora = d;
                                ate = fecha + 2;
                            }
                            t.RemoveRange(i, ate - i + 1);
                            t.InsertRange(i, agora);
                            break;
                        }
                    case "isnull": k.S = "ifnull"; break;
                    case "substring": k.S = "substr"; break;
                    case "scope_identity": k.S = "last_insert_rowid"; break;
                    case "len": k.S = "__len"; break;
                    case "left": case "right": k.S = "__" + fn; break;
                    case "datalength": k.S = "length"; break;
                    case "dateadd": case "datediff": case "datepart": case "datename":
                        if (t[i + 2].T == TT.Palavra) t[i + 2] = new Tk(TT.Texto, t[i + 2].S.ToLowerInvariant());
                        break;
                    case "cast": case "try_cast":
                        {
                            // CAST(expr AS type) -> __conv('type', expr)
                            int asp = -1, p = 0;
                            for (int j = i + 1; j < fecha; j++)
                            {
                                if (t[j].EhSimb("(")) p++; else if (t[j].EhSimb(")")) p--;
                                else if (p == 1 && t[j].E("AS")) asp = j;
                            }
                            if (asp < 0) break;
                            string tipo = NomeTipo(t.GetRange(asp + 1, fecha - asp - 1));
                            var expr = t.GetRange(i + 2, asp - i - 2);
                            var novo = new List<Tk> { new Tk(TT.Palavra, fn == "cast" ? "__conv" : "__tryconv"), new Tk(TT.Simb, "("), new Tk(TT.Texto, tipo), new Tk(TT.Simb, ",") };
                            novo.AddRange(expr); novo.Add(new Tk(TT.Simb, ")"));
                            t.RemoveRange(i, fecha - i + 1);
                            t.InsertRange(i, novo);
                            i--;
                            break;
                        }
                    case "convert": case "try_convert":
                        {
                            var partes = Virgulas(t, i + 2, fecha);
                            string tipo = NomeTipo(partes[0]);
                            var novo = new List<Tk> { new Tk(TT.Palavra, fn == "convert" ? "__conv" : "__tryconv"), new Tk(TT.Simb, "("), new Tk(TT.Texto, tipo) };
                            for (int j = 1; j < partes.Count; j++) { novo.Add(new Tk(TT.Simb, ",")); novo.AddRange(partes[j]); }
                            novo.Add(new Tk(TT.Simb, ")"));
                            t.RemoveRange(i, fecha - i + 1);
                            t.InsertRange(i, novo);
                            i--;
                            break;
                        }
                    case "object_id":
                        {
                            var partes = Virgulas(t, i + 2, fecha);
                            var novo = Tokens("( SELECT id FROM sysobjects WHERE name = __nomeobj (");
                            novo.AddRange(partes[0]);
                            novo.AddRange(Tokens(")"));
                            if (partes.Count > 1) { novo.AddRange(Tokens("AND xtype = trim(")); novo.AddRange(partes[1]); novo.AddRange(Tokens(")")); }
                            novo.AddRange(Tokens("LIMIT 1 )"));
                            t.RemoveRange(i, fecha - i + 1);
                            t.InsertRange(i, novo);
                            i += novo.Count - 1;
                            break;
                        }
                    case "ident_current":
                        {
                            var partes = Virgulas(t, i + 2, fecha);
                            var novo = Tokens("( SELECT seq FROM sqlite_sequence WHERE name = __nomeobj (");
                            novo.AddRange(partes[0]); novo.AddRange(Tokens(") )"));
                            t.RemoveRange(i, fecha - i + 1);
                            t.InsertRange(i, novo);
                            i += novo.Count - 1;
                            break;
                        }
                    case "db_name":
                        if (fecha == i + 2) { t.RemoveRange(i, 3); t.Insert(i, new Tk(TT.Texto, ctx.BancoAtual)); }
                        break;
                    case "binary_checksum": case "checksum":
                        k.S = "__checksum";
                        if (t[i + 2].EhSimb("*") && fecha == i + 3)
                        {
                            int de = t.FindIndex(i, x => x.E("FROM"));
                            var cols = de >= 0 && de + 1 < t.Count ? ctx.ColunasDe(t[de + 1].S) : new List<string>();
                            t.RemoveAt(i + 2);
                            var lista = new List<Tk>();
                            foreach (var c in cols) { if (lista.Count > 0) lista.Add(new Tk(TT.Simb, ",")); lista.Add(new Tk(TT.Nome, c)); }
                            t.InsertRange(i + 2, lista);
                        }
                        break;
                    case "checksum_agg": k.S = "__checksum_agg"; break;
                    case "error_message": case "error_number": case "error_severity": case "error_state": case "error_line": case "error_procedure":
                        t.RemoveRange(i, fecha - i + 1);
                        t.Insert(i, Literal(ctx.Global(fn)));
                        break;
                }
            }
            Concatena(t, ctx);
            return t;
        }

        /// <summary>SELECT apelido = expr, ... becomes SELECT expr AS apelido, in every select list.</summary>
        static void Apelidos(List<Tk> t)
        {
            for (int s = 0; s < t.Count; s++)
            {
                if (!t[s].E("SELECT")) continue;
                int i = s + 1, p = 0;
                while (i < t.Count && (t[i].E("DISTINCT") || t[i].E("ALL"))) i++;
                if (i < t.Count && t[i].E("TOP")) i += i + 1 < t.Count && t[i + 1].EhSimb("(") ? Fecha(t, i + 1) - i + 1 : 2;
                int item = i;
                for (int j = i; j <= t.Count; j++)
                {
                    bool fim = j == t.Count;
                    if (!fim && t[j].EhSimb("(")) { p++; continue; }
                    if (!fim && t[j].EhSimb(")")) { if (p-- > 0) continue; fim = true; }
                    if (!fim && p > 0) continue;
                    if (!fim && (t[j].E("FROM") || t[j].E("INTO") || t[j].E("WHERE") || t[j].E("GROUP") || t[j].E("ORDER") || t[j].E("UNION") || t[j].E("HAVING") || t[j].EhSimb(";"))) fim = true;
                    if (fim || t[j].EhSimb(","))
                    {
                        if (j - item > 2 && (t[item].EhNome || t[item].T == TT.Texto) && t[item + 1].EhSimb("="))
                        {
                            var nome = t[item];
                            t.RemoveRange(item, 2);
                            j -= 2;
                            t.Insert(j, new Tk(TT.Palavra, "AS"));
                            t.Insert(j + 1, new Tk(TT.Nome, nome.S));
                            j += 2;
                        }
                        item = j + 1;
                        if (fim) break;
                    }
                }
            }
        }

        static Tk Literal(object v)
        {
            if (v == null) return new Tk(TT.Palavra, "NULL");
            if (v is string s) return new Tk(TT.Texto, s);
            return new Tk(TT.Numero, Convert.ToString(v, Inv));
        }

        static List<Tk> Agora(bool utc = false) =>
            Tokens("strftime('%Y-%m-%d %H:%M:%f', 'now'" + (utc ? "" : ", 'localtime'") + ")");

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n, at the end of that SELECT.</summary>
        static void Top(List<Tk> t, int i)
        {
            int fim;
            List<Tk> n;
            if (t[i + 1].EhSimb("(")) { fim = Fecha(t, i + 1); n = t.GetRange(i + 1, fim - i); }
            else { fim = i + 1; n = new List<Tk> { t[i + 1] }; }
            int cont = fim - i + 1;
            bool pct = fim + 1 < t.Count && t[fim + 1].E("PERCENT");
            if (pct) cont++;
            if (i + cont + 1 < t.Count && t[i + cont].E("WITH") && t[i + cont + 1].E("TIES")) cont += 2;
            t.RemoveRange(i, cont);
            if (pct) return;
            int p = 0, j = i;
            for (; j < t.Count; j++)
            {
                if (t[j].EhSimb("(")) p++;
                else if (t[j].EhSimb(")")) { if (p == 0) break; p--; }
                else if (p == 0 && (t[j].E("UNION") || t[j].E("EXCEPT") || t[j].E("INTERSECT") || t[j].EhSimb(";"))) break;
            }
            var lim = new List<Tk> { new Tk(TT.Palavra, "LIMIT") };
            lim.AddRange(n);
            t.InsertRange(j, lim);
        }

        /// <summary>Drops dbo., points 3- and 4-part names at attached databases and the system views at their stand-ins.</summary>
        static void Nomes(List<Tk> t, IContexto ctx)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].EhNome) continue;
                // servidor.db.dbo.tabela, servidor.db..tabela: a linked server (or this one) is this server, the rest a 3-part name
                if (i + 5 < t.Count && t[i + 1].EhSimb(".") && t[i + 2].EhNome && t[i + 3].EhSimb(".") && (i == 0 || !t[i - 1].EhSimb("."))
                    && (t[i + 4].EhSimb(".") || t[i + 4].EhNome && t[i + 5].EhSimb(".")))
                {
                    ctx.Servidor(t[i].S);
                    t.RemoveRange(i, 2);
                }
                // db.dbo.tabela, db..tabela
                int ate = -1;
                if (i + 3 < t.Count && t[i + 1].EhSimb(".") && (i == 0 || !t[i - 1].EhSimb(".")))
                {
                    if (t[i + 2].EhSimb(".")) ate = i + 2;
                    else if (i + 4 < t.Count && t[i + 2].EhNome && t[i + 2].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && t[i + 3].EhSimb(".")) ate = i + 3;
                }
                if (ate > 0)
                {
                    string banco = t[i].S, resto = t[ate + 1].S;
                    if (banco.Equals(ctx.BancoAtual, StringComparison.OrdinalIgnoreCase) || banco.Equals("master", StringComparison.OrdinalIgnoreCase) || Sistema.ContainsKey(resto))
                        t.RemoveRange(i, ate - i + 1);
                    else
                    {
                        t[i] = new Tk(TT.Nome, ctx.Anexa(banco));
                        t.RemoveRange(i + 1, ate - i - 1);
                        i += 2;
                        continue;
                    }
                }
                else if (t[i].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].EhSimb(".") && (i == 0 || !t[i - 1].EhSimb(".")))
                {
                    t.RemoveRange(i, 2);
                    // dbo.funcao(args): a scalar function becomes its RETURN expression, an inline table-valued one its SELECT as a subquery, each parameter replaced by its argument
                    var f = i + 1 < t.Count && t[i + 1].EhSimb("(") ? ctx.Funcao(t[i].S) : null;
                    if (f != null)
                    {
                        int fecha = Fecha(t, i + 1);
                        var args = Virgulas(t, i + 2, fecha);
                        var novo = new List<Tk> { new Tk(TT.Simb, "(") };
                        foreach (var k in f.Item2)
                        {
                            int p = k.T == TT.Var ? f.Item1.FindIndex(n => n.Equals(k.S, StringComparison.OrdinalIgnoreCase)) : -1;
                            if (p < 0 || p >= args.Count) novo.Add(new Tk(k.T, k.S));
                            else { novo.Add(new Tk(TT.Simb, "(")); novo.AddRange(args[p]); novo.Add(new Tk(TT.Simb, ")")); }
                        }
                        novo.Add(new Tk(TT.Simb, ")"));
                        t.RemoveRange(i, fecha - i + 1);
                        t.InsertRange(i, novo);
                        continue;
                    }
                }
                if (i < t.Count && t[i].EhNome)
                {
                    if (i + 2 < t.Count && t[i + 1].EhSimb(".") && t[i + 2].EhNome && (i == 0 || !t[i - 1].EhSimb("."))
                        && Sistema.TryGetValue(t[i].S + "." + t[i + 2].S, out string v))
                    {
                        t.RemoveRange(i, 3);
                        t.Insert(i, new Tk(TT.Palavra, v));
                    }
                }
            }
        }

        /// <summary>The + of two strings becomes ||, where one side is seen to be text.</summary>
        static void Concatena(List<Tk> t, IContexto ctx)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (!t[i].EhSimb("+")) continue;
                if (LadoTexto(t, i - 1, false, ctx) || LadoTexto(t, i + 1, true, ctx)) t[i] = new Tk(TT.Simb, "||");
            }
            // a chain a + b + 'c': once one + of a chain is ||, its neighbours are text too
            bool mudou = true;
            while (mudou)
            {
                mudou = false;
                for (int i = 1; i + 1 < t.Count; i++)
                {
                    if (!t[i].EhSimb("+")) continue;
                    int a = Inicio(t, i - 1), d = FimOperando(t, i + 1);
                    if ((a > 0 && t[a - 1].EhSimb("||")) || (d + 1 < t.Count && t[d + 1].EhSimb("||"))) { t[i] = new Tk(TT.Simb, "||"); mudou = true; }
                }
            }
        }

        static int Inicio(List<Tk> t, int j)
        {
            if (t[j].EhSimb(")"))
            {
                int p = 0;
                for (int k = j; k >= 0; k--)
                {
                    if (t[k].EhSimb(")")) p++;
                    else if (t[k].EhSimb("(") && --p == 0) { j = k; break; }
                }
                if (j > 0 && t[j - 1].T == TT.Palavra) j--;
                return j;
            }
            while (j >= 2 && t[j - 1].EhSimb(".") && t[j - 2].EhNome) j -= 2;
            return j;
        }

        static int FimOperando(List<Tk> t, int j)
        {
            if (t[j].T == TT.Palavra && j + 1 < t.Count && t[j + 1].EhSimb("(")) return Fecha(t, j + 1);
            if (t[j].EhSimb("(")) return Fecha(t, j);
            while (j + 2 < t.Count && t[j + 1].EhSimb(".") && t[j + 2].EhNome) j += 2;
            return j;
        }

        static bool LadoTexto(List<Tk> t, int j, bool direita, IContexto ctx)
        {
            var k = t[j];
            if (k.T == TT.Texto) return true;
            if (k.T == TT.Var) return ctx.VariavelTexto(k.S);
            if (k.EhNome)
            {
                if (direita && j + 1 < t.Count && t[j + 1].EhSimb("(")) return FuncaoTexto(t, j);
                if (direita) { while (j + 2 < t.Count && t[j + 1].EhSimb(".") && t[j + 2].EhNome) j += 2; k = t[j]; }
                return ctx.ColunaTexto(k.S);
            }
            if (!direita && k.EhSimb(")"))
            {
                int ini = Inicio(t, j);
                return t[ini].T == TT.Palavra && FuncaoTexto(t, ini);
            }
            return false;
        }

        static bool FuncaoTexto(List<Tk> t, int j)
        {
            if (t[j].S.Equals("__conv", StringComparison.OrdinalIgnoreCase) || t[j].S.Equals("__tryconv", StringComparison.OrdinalIgnoreCase))
                return j + 2 < t.Count && t[j + 2].T == TT.Texto && t[j + 2].S.ToLowerInvariant().Contains("char");
            return FuncoesTexto.Contains(t[j].S);
        }
    }
}

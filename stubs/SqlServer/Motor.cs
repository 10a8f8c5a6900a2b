// Stands in for SQL Server: runs T-SQL statements on the session's SQLite connection and writes their results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public class Var { public string Tipo; public object Valor; }
    public class Arg { public string Nome, Tipo; public object Valor; public bool Saida, Padrao; public string Destino; }
    public class Retorno : Exception { public int Valor; public Retorno(int v) { Valor = v; } }
    class Quebra : Exception { }
    class Cancelado : Exception { }
    class Continua : Exception { }

    public partial class Sessao : IContexto
    {
        Dictionary<string, Var> escopo = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        bool nocount, fmtonly;
        int trancount, profProc, erroNumero;
        long linhasAfetadas;
        Conexao txCon;
        ErroSql erroCapturado;
        string procAtual = "";
        readonly List<string> pontos = new List<string>();
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const byte CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        // ---- IContexto ----
        public string BancoAtual => con.Nome;
        public IList<string> ColunasDe(string tabela) => con.ColunasDe(Funcoes.NomeObjeto(tabela));
        public bool ColunaTexto(string nome) => con.ColunaTexto(nome);
        public bool VariavelTexto(string nome) => escopo.TryGetValue(nome, out Var v) && v.Tipo != null && v.Tipo.ToLowerInvariant().Contains("char");
        public string Anexa(string banco) => con.Anexa(banco);
        public void Servidor(string nome)
        {
            lock (dados.Vinculados)
                if (!nome.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) && !dados.Vinculados.Exists(s => s.Equals(nome, StringComparison.OrdinalIgnoreCase)))
                    throw new ErroSql(7202, "Could not find server '" + nome + "' in sys.servers. Verify that the correct server name was specified. If necessary, execute the stored procedure sp_addlinkedserver to add the server to sys.servers.");
        }
        public object Global(string nome)
        {
            switch (nome)
            {
                case "rowcount": return linhasAfetadas;
                case "trancount": return (long)trancount;
                case "error": return (long)erroNumero;
                case "spid": return (long)spid;
                case "version": return "Microsoft SQL Server 2008 R2 (stand-in on SQLite)";
                case "servername": return Environment.MachineName;
                case "fetch_status": return estadoFetch;
                case "error_message": return erroCapturado?.Message;
                case "error_number": return (long?)erroCapturado?.Numero;
                case "error_severity": return (long?)erroCapturado?.Classe;
                case "error_state": return (long?)erroCapturado?.Estado;
                case "error_line": return erroCapturado == null ? null : (object)1L;
                case "error_procedure": return erroCapturado == null ? null : procAtual;
                default: return null;
            }
        }

        // ---- running ----
        void ExecutaTexto(string sql, Dictionary<string, Var> novo)
        {
            var antes = escopo;
            escopo = novo;
            try { Executa(new Analisador(Tradutor.Tokens(sql)).Tudo()); }
            finally { escopo = antes; }
        }

        void Executa(No n)
        {
            switch (n)
            {
                case Bloco b: foreach (var i in b.Itens) Executa(i); break;
                case Se s:
                    if (Verdade(s.Cond)) Executa(s.Entao);
                    else if (s.Senao != null) Executa(s.Senao);
                    break;
                case Enquanto w:
                    for (int volta = 0; Verdade(w.Cond); volta++)
                    {
                        if (volta > 10000000) throw new ErroSql(50000, "WHILE loop did not end.");
                        try { Executa(w.Corpo); }
                        catch (Quebra) { break; }
                        catch (Continua) { }
                    }
                    break;
                case Tentativa t:
                    try { Executa(t.Tenta); }
                    catch (ErroSql e)
                    {
                        var antes = erroCapturado;
                        erroCapturado = e;
                        try { Executa(t.Captura); } finally { erroCapturado = antes; }
                    }
                    break;
                case Simples s:
                    if (AtencaoPendente()) throw new Cancelado();
                    try { Instrucao(s.T); }
                    catch (ErroSql e) { erroNumero = e.Numero; VerificaTransacao(); throw; }
                    break;
            }
        }

        bool Verdade(List<Tk> cond)
        {
            var t = Tradutor.Tokens("SELECT CASE WHEN");
            t.AddRange(cond);
            t.AddRange(Tradutor.Tokens("THEN 1 ELSE 0 END"));
            return Convert.ToInt64(Roda(t)[0].Linhas[0][0]) == 1;
        }

        object Avalia(List<Tk> expr)
        {
            var t = new List<Tk> { new Tk(TT.Palavra, "SELECT") };
            t.AddRange(expr);
            var r = Roda(t)[0];
            return r.Linhas.Count == 0 ? null : r.Linhas[0][0];
        }

        /// <summary>Translates and runs a statement with the variables it names.</summary>
        List<ResultadoSql> Roda(List<Tk> t, bool soColunas = false)
        {
            if (t.Any(x => x.T == TT.Var && escopo.TryGetValue(x.S, out Var tv) && tv.Tipo == "TABLE"))
                t = t.Select(x => x.T == TT.Var && escopo.TryGetValue(x.S, out Var tv) && tv.Tipo == "TABLE" ? new Tk(TT.Nome, (string)tv.Valor) : x).ToList();
            var tr = Tradutor.Traduz(t, this);
            var valores = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var k in tr)
            {
                if (k.T == TT.Var && !valores.ContainsKey(k.S))
                {
                    if (!escopo.TryGetValue(k.S, out Var v)) throw new ErroSql(137, "Must declare the scalar variable \"" + k.S + "\".", 15);
                    valores[k.S] = v.Valor;
                }
                if (k.T == TT.Palavra && (k.S == "sys_partitions" || k.S == "sys_allocation_units") && !valores.ContainsKey("#part"))
                {
                    con.AtualizaParticoes();
                    valores["#part"] = null;
                }
                if (k.T == TT.Palavra && (k.S.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase) || k.S.Equals("sys_databases", StringComparison.OrdinalIgnoreCase) || k.S.Equals("sys_master_files", StringComparison.OrdinalIgnoreCase) || k.S.Equals("sys_servers", StringComparison.OrdinalIgnoreCase)) && !valores.ContainsKey("#srv"))
                {
                    con.AtualizaServidor();
                    valores["#srv"] = null;
                }
            }
            return con.Roda(Tradutor.Texto(tr), valores, soColunas, Dicas(t));
        }

        /// <summary>
        /// The T-SQL type of each computed column of a SELECT (CAST, CONVERT, aggregates, date functions), where SQLite
        /// keeps no declared type; null where it is not known.
        /// </summary>
        List<Dica> Dicas(List<Tk> t)
        {
            if (t.Count < 2 || !t[0].E("SELECT")) return null;
            int i = 1;
            while (i < t.Count && (t[i].E("DISTINCT") || t[i].E("ALL"))) i++;
            if (i < t.Count && t[i].E("TOP")) { i += t[i + 1].EhSimb("(") ? Tradutor.Fecha(t, i + 1) - i + 1 : 2; if (i < t.Count && t[i].E("PERCENT")) i++; }
            int fim = Nivel0(t, i, x => x.E("FROM") || x.E("INTO") || x.E("WHERE") || x.E("GROUP") || x.E("ORDER") || x.E("UNION") || x.E("HAVING") || x.EhSimb(";"));
            var r = new List<Dica>();
            foreach (var it in Tradutor.Virgulas(t, i, fim < 0 ? t.Count : fim))
            {
                if (it.Count == 0 || it[it.Count - 1].EhSimb("*")) return null;
                var e = it;
                bool nomeado = true;
                if (e.Count > 2 && e[e.Count - 2].E("AS")) e = e.GetRange(0, e.Count - 2);
                else if (e.Count > 2 && (e[0].EhNome || e[0].T == TT.Texto) && e[1].EhSimb("=")) e = e.GetRange(2, e.Count - 2);
                else if (e.Count > 1 && (e[e.Count - 1].EhNome || e[e.Count - 1].T == TT.Texto) && !e[e.Count - 2].EhSimb(".") && !e[e.Count - 1].E("END")) e = e.GetRange(0, e.Count - 1);
                else nomeado = e.Count == 1 && e[0].EhNome || e.Count == 3 && e[1].EhSimb(".") && e[2].EhNome;
                r.Add(new Dica { Tipo = TipoExpr(e), SemNome = !nomeado });
            }
            return r;
        }

        string TipoExpr(List<Tk> e)
        {
            if (e.Count == 0) return null;
            if (e.Count == 1 && e[0].EhNome) return con.TipoColuna(e[0].S);
            if (e.Count == 3 && e[1].EhSimb(".") && e[2].EhNome) return con.TipoColuna(e[2].S);
            if (e.Count < 3 || e[0].T != TT.Palavra || !e[1].EhSimb("(") || Tradutor.Fecha(e, 1) != e.Count - 1) return null;
            var args = Tradutor.Virgulas(e, 2, e.Count - 1);
            switch (e[0].S.ToLowerInvariant())
            {
                case "cast": case "try_cast":
                    {
                        int a = Nivel0(e, 2, x => x.E("AS"));
                        return a < 0 ? null : Tradutor.NomeTipo(e.GetRange(a + 1, e.Count - a - 2));
                    }
                case "convert": case "try_convert": return Tradutor.NomeTipo(args[0]);
                case "count": return "int";
                case "count_big": return "bigint";
                case "getdate": case "getutcdate": case "sysdatetime": case "dateadd": return "datetime";
                case "datediff": case "datepart": case "year": case "month": case "day": case "len": case "charindex": return "int";
                case "isnull": case "coalesce": return TipoExpr(args[0]);
                case "sum": case "avg": case "min": case "max":
                    {
                        var c = Tipos.Analisa(TipoExpr(args[args.Count - 1]));
                        if (c == null) return null;
                        string fn = e[0].S.ToLowerInvariant();
                        if (c.Tipo == "decimal") return fn == "sum" ? "decimal(38," + c.Escala + ")" : fn == "avg" ? "decimal(38," + Math.Max((int)c.Escala, 6) + ")" : "decimal(" + c.Precisao + "," + c.Escala + ")";
                        if ((fn == "sum" || fn == "avg") && (c.Tipo == "tinyint" || c.Tipo == "smallint" || c.Tipo == "bit")) return "int";
                        return Tipos.EhTexto(c.Tipo) && fn != "min" && fn != "max" ? null : TipoExpr(args[args.Count - 1]);
                    }
                default: return null;
            }
        }

        void Done(int cmd, long linhas, bool conta = true)
        {
            int st = 0x01 | (conta && !nocount && linhas >= 0 ? 0x10 : 0);
            saida.Done(profProc > 0 ? (byte)0xFF : (byte)0xFD, st, cmd, Math.Max(0, linhas));
        }

        void Envia(ResultadoSql r, byte cmd)
        {
            if (r.Colunas == null)
            {
                linhasAfetadas = Math.Max(0, r.Alteradas);
                Done(cmd, r.Alteradas);
                return;
            }
            var linhas = r.Linhas.Select(l => l.Select((v, i) => Tipos.ParaColuna(r.Colunas[i], v)).ToArray()).ToList();
            saida.Colunas(r.Colunas);
            if (!fmtonly)
                foreach (var l in linhas)
                {
                    saida.U8(0xD1);
                    for (int i = 0; i < l.Length; i++) saida.Valor(r.Colunas[i], l[i]);
                }
            linhasAfetadas = linhas.Count;
            Done(CmdSelect, linhas.Count);
        }

        static string Palavra(List<Tk> t, int i) => i < t.Count && t[i].T == TT.Palavra ? t[i].S.ToUpperInvariant() : "";

        void Instrucao(List<Tk> t)
        {
            switch (Palavra(t, 0))
            {
                case "SELECT": Seleciona(t); break;
                case "WITH": foreach (var r in Roda(t)) Envia(r, CmdUpdate); break;
                case "INSERT": case "UPDATE": case "DELETE": Altera(t); break;
                case "MERGE": throw new ErroSql(50000, "MERGE is not supported by the stand-in server.");
                case "CREATE": Cria(SemDbo(t)); break;
                case "ALTER": Muda(SemDbo(t)); break;
                case "DROP": Remove(SemDbo(t)); break;
                case "TRUNCATE":
                    {
                        string tab = Funcoes.NomeObjeto(SemDbo(t)[2].S);
                        Roda(Tradutor.Tokens("DELETE FROM [" + tab + "]"));
                        con.Roda("DELETE FROM sqlite_sequence WHERE name = @t", new Dictionary<string, object> { { "@t", tab } });
                        break;
                    }
                case "DECLARE": Declara(t); break;
                case "SET": Define(t); break;
                case "EXEC": case "EXECUTE": Exec(t); break;
                case "PRINT": saida.Erro(false, 0, 1, 0, Convert.ToString(Avalia(t.GetRange(1, t.Count - 1)), Inv), procAtual, 1); break;
                case "RAISERROR": Raiserror(t); break;
                case "THROW":
                    {
                        if (t.Count == 1) throw erroCapturado ?? new ErroSql(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                        var a = Tradutor.Virgulas(t, 1, t.Count);
                        throw new ErroSql(Convert.ToInt32(Avalia(a[0])), Convert.ToString(Avalia(a[1]), Inv), 16, Convert.ToInt32(Avalia(a[2])));
                    }
                case "RETURN": throw new Retorno(t.Count > 1 ? Convert.ToInt32(Avalia(t.GetRange(1, t.Count - 1)) ?? 0L) : 0);
                case "BREAK": throw new Quebra();
                case "CONTINUE": throw new Continua();
                case "USE": Usa(t[1].S); break;
                case "BEGIN": IniciaTransacao(); break;
                case "COMMIT": Confirma(); break;
                case "ROLLBACK": Desfaz(t.Count > 2 ? t[2].S : t.Count == 2 && !t[1].E("TRAN") && !t[1].E("TRANSACTION") && !t[1].E("WORK") ? t[1].S : ""); break;
                case "SAVE": Salva(t[t.Count - 1].S); break;
                case "BACKUP": Backup(t); break;
                case "RESTORE": Restore(t); break;
                case "DBCC": case "GRANT": break;
                case "OPEN":
                    {
                        var c = cursores[t[1].S];
                        c.Linhas = Roda(c.Consulta)[0].Linhas;
                        c.Pos = 0;
                        break;
                    }
                case "FETCH":
                    {
                        int de = t.FindIndex(x => x.E("FROM")), em = t.FindIndex(x => x.E("INTO"));
                        var c = cursores[t[de + 1].S];
                        if (c.Linhas == null || c.Pos >= c.Linhas.Count) { estadoFetch = -1; break; }
                        var l = c.Linhas[c.Pos++];
                        var alvos = Tradutor.Virgulas(t, em + 1, t.Count);
                        for (int i = 0; i < alvos.Count; i++) Atribui(alvos[i][0].S, l[i]);
                        estadoFetch = 0;
                        break;
                    }
                case "CLOSE": if (cursores.TryGetValue(t[1].S, out Cursor fc)) fc.Linhas = null; break;
                case "DEALLOCATE": cursores.Remove(t[1].S); break;
                default:
                    throw new ErroSql(102, "Incorrect syntax near '" + t[0].S + "'.", 15);
            }
        }

        /// <summary>Drops dbo.; with soPrefixo, only where it begins a name (db.dbo.tabela stays for Tradutor.Nomes).</summary>
        static List<Tk> SemDbo(List<Tk> t, bool soPrefixo = false)
        {
            var r = new List<Tk>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].EhNome && t[i].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].EhSimb(".") && (!soPrefixo || i == 0 || !t[i - 1].EhSimb("."))) { i++; continue; }
                r.Add(t[i]);
            }
            return r;
        }

        void Seleciona(List<Tk> t)
        {
            int j = 1;
            while (j < t.Count && (t[j].E("DISTINCT") || t[j].E("ALL"))) j++;
            if (j < t.Count && t[j].E("TOP")) j += t[j + 1].EhSimb("(") ? Tradutor.Fecha(t, j + 1) - j + 1 : 2;
            // SELECT @x = expr, ... : assignment
            if (j + 1 < t.Count && t[j].T == TT.Var && !t[j].S.StartsWith("@@") && t[j + 1].EhSimb("="))
            {
                int fim = j, p = 0;
                for (; fim < t.Count; fim++)
                {
                    if (t[fim].EhSimb("(")) p++; else if (t[fim].EhSimb(")")) p--;
                    else if (p == 0 && (t[fim].E("FROM") || t[fim].E("WHERE") || t[fim].E("GROUP") || t[fim].E("ORDER") || t[fim].E("HAVING") || t[fim].E("UNION"))) break;
                }
                var itens = Tradutor.Virgulas(t, j, fim);
                var nova = t.GetRange(0, j);
                var alvos = new List<string>();
                foreach (var it in itens)
                {
                    if (nova.Count > j) nova.Add(new Tk(TT.Simb, ","));
                    alvos.Add(it[0].S);
                    nova.AddRange(it.Skip(2));
                }
                nova.AddRange(t.Skip(fim));
                var r = Roda(nova)[0];
                linhasAfetadas = r.Linhas.Count;
                if (r.Linhas.Count > 0)
                {
                    var ultima = r.Linhas[r.Linhas.Count - 1];
                    for (int i = 0; i < alvos.Count; i++) Atribui(alvos[i], ultima[i]);
                }
                return;
            }
            // SELECT ... INTO tabela FROM ...
            int into = -1, pp = 0;
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].EhSimb("(")) pp++; else if (t[i].EhSimb(")")) pp--;
                else if (pp == 0 && t[i].E("INTO")) { into = i; break; }
                else if (pp == 0 && t[i].E("FROM")) break;
            }
            if (into > 0)
            {
                var nome = SemDbo(t.GetRange(into + 1, t.Count - into - 1))[0];
                var nova = Tradutor.Tokens("CREATE " + (nome.S.StartsWith("#") ? "TEMP " : "") + "TABLE");
                nova.Add(new Tk(TT.Nome, nome.S)); nova.Add(new Tk(TT.Palavra, "AS"));
                nova.AddRange(t.GetRange(0, into));
                int depois = t.IndexOf(nome, into);
                nova.AddRange(t.Skip(depois + 1));
                Roda(nova);
                con.EsquemaMudou();
                var n = Convert.ToInt64(con.Roda("SELECT COUNT(*) FROM [" + nome.S + "]", null)[0].Linhas[0][0]);
                linhasAfetadas = n;
                Done(CmdSelect, n);
                return;
            }
            foreach (var r in Roda(t, fmtonly)) Envia(r, CmdSelect);
        }

        void Altera(List<Tk> t)
        {
            t = new List<Tk>(t);
            string k = Palavra(t, 0);
            if (k == "INSERT" && t[1].E("BULK"))
            {
                // SqlBulkCopy names the table here; its rows follow in a bulk load request
                cargaTabela = Funcoes.NomeObjeto(SemDbo(t)[2].S);
                Done(0, -1, false);
                return;
            }
            if (k == "INSERT" && !t[1].E("INTO")) t.Insert(1, new Tk(TT.Palavra, "INTO"));
            if (k == "DELETE" && !t[1].E("FROM")) t.Insert(1, new Tk(TT.Palavra, "FROM"));
            // OUTPUT inserted.x -> RETURNING x
            int saidaIdx = t.FindIndex(x => x.E("OUTPUT"));
            if (saidaIdx > 0)
            {
                int fim = saidaIdx + 1, p = 0;
                for (; fim < t.Count; fim++)
                {
                    if (t[fim].EhSimb("(")) p++; else if (t[fim].EhSimb(")")) p--;
                    else if (p == 0 && (t[fim].E("VALUES") || t[fim].E("SELECT") || t[fim].E("DEFAULT") || t[fim].E("FROM") || t[fim].E("WHERE"))) break;
                }
                var cols = t.GetRange(saidaIdx + 1, fim - saidaIdx - 1);
                t.RemoveRange(saidaIdx, fim - saidaIdx);
                for (int i = 0; i + 1 < cols.Count; i++)
                    if ((cols[i].E("INSERTED") || cols[i].E("DELETED")) && cols[i + 1].EhSimb(".")) { cols.RemoveRange(i, 2); i--; }
                t.Add(new Tk(TT.Palavra, "RETURNING"));
                t.AddRange(cols);
            }
            if (k == "UPDATE" || k == "DELETE") t = ComFrom(SemDbo(t, true), k);
            byte cmd = k == "INSERT" ? CmdInsert : k == "UPDATE" ? CmdUpdate : CmdDelete;
            foreach (var r in Roda(t))
            {
                if (r.Colunas != null) { Envia(r, CmdSelect); linhasAfetadas = r.Linhas.Count; }
                else { linhasAfetadas = r.Alteradas; Done(cmd, r.Alteradas); }
            }
        }

        /// <summary>A table reference of a FROM clause: how it is joined, its tokens, name, alias and ON condition.</summary>
        class ItemFrom { public List<Tk> Juncao = new List<Tk>(), Tabela = new List<Tk>(), Qualificado, On; public string Nome, Alias; }

        static int Nivel0(List<Tk> t, int ini, Func<Tk, bool> f)
        {
            int p = 0;
            for (int i = ini; i < t.Count; i++)
            {
                if (t[i].EhSimb("(")) p++; else if (t[i].EhSimb(")")) p--;
                else if (p == 0 && f(t[i])) return i;
            }
            return -1;
        }

        static List<ItemFrom> Itens(List<Tk> f)
        {
            var r = new List<ItemFrom>();
            int i = 0;
            while (i < f.Count)
            {
                var it = new ItemFrom();
                while (i < f.Count && (f[i].EhSimb(",") || f[i].E("INNER") || f[i].E("LEFT") || f[i].E("RIGHT") || f[i].E("OUTER") || f[i].E("CROSS") || f[i].E("JOIN"))) it.Juncao.Add(f[i++]);
                int fim = f[i].EhSimb("(") ? Tradutor.Fecha(f, i) + 1 : i + 1;
                while (fim + 1 < f.Count && f[fim].EhSimb(".")) fim += f[fim + 1].EhSimb(".") ? 1 : 2;
                it.Nome = f[fim - 1].S;
                it.Qualificado = f.GetRange(i, fim - i);
                if (fim < f.Count && f[fim].E("AS")) fim++;
                if (fim < f.Count && f[fim].EhNome && !f[fim].E("ON") && !f[fim].E("INNER") && !f[fim].E("LEFT") && !f[fim].E("RIGHT") && !f[fim].E("CROSS") && !f[fim].E("JOIN")) it.Alias = f[fim++].S;
                it.Tabela = f.GetRange(i, fim - i);
                i = fim;
                if (i < f.Count && f[i].E("ON"))
                {
                    int prox = Nivel0(f, i + 1, x => x.EhSimb(",") || x.E("INNER") || x.E("LEFT") || x.E("RIGHT") || x.E("CROSS") || x.E("JOIN"));
                    if (prox < 0) prox = f.Count;
                    it.On = f.GetRange(i + 1, prox - i - 1);
                    i = prox;
                }
                r.Add(it);
            }
            return r;
        }

        /// <summary>
        /// UPDATE x SET ... FROM ... and DELETE x FROM ...: the target named in the FROM clause (by name or alias)
        /// becomes SQLite's UPDATE tabela AS alias ... FROM the others, or DELETE ... WHERE rowid IN (SELECT ...).
        /// </summary>
        List<Tk> ComFrom(List<Tk> t, string k)
        {
            int alvo = k == "DELETE" ? 2 : 1;
            int set = k == "UPDATE" ? Nivel0(t, 2, x => x.E("SET")) : -1;
            int de = Nivel0(t, k == "UPDATE" ? Math.Max(set, 2) : 3, x => x.E("FROM"));
            int onde = Nivel0(t, Math.Max(de, Math.Max(set, 2)), x => x.E("WHERE"));
            int retorno = Nivel0(t, 2, x => x.E("RETURNING"));
            int fimOnde = retorno > 0 ? retorno : t.Count;
            if (set > 0)
            {
                // SET tabela.coluna = ... : SQLite takes the column alone
                int fimSet = de > 0 ? de : onde > 0 ? onde : fimOnde;
                var itens = Tradutor.Virgulas(t, set + 1, fimSet);
                var novo = t.GetRange(0, set + 1);
                foreach (var it in itens)
                {
                    if (novo.Count > set + 1) novo.Add(new Tk(TT.Simb, ","));
                    int igual = it.FindIndex(x => x.EhSimb("="));
                    novo.AddRange(igual >= 2 && it[igual - 2].EhSimb(".") ? it.Skip(igual - 1) : it);
                }
                novo.AddRange(t.Skip(fimSet));
                int dif = novo.Count - t.Count;
                t = novo;
                if (de > 0) de += dif;
                if (onde > 0) onde += dif;
                if (retorno > 0) retorno += dif;
                fimOnde = retorno > 0 ? retorno : t.Count;
            }
            if (de < 0) return t;
            var itensFrom = Itens(t.GetRange(de + 1, (onde > 0 ? onde : fimOnde) - de - 1));
            string x0 = t[alvo].S;
            var tab = itensFrom.FirstOrDefault(x => string.Equals(x.Alias, x0, StringComparison.OrdinalIgnoreCase))
                ?? itensFrom.FirstOrDefault(x => x.Nome.Equals(x0, StringComparison.OrdinalIgnoreCase));
            string nomeReal = tab?.Nome ?? x0, alias = tab?.Alias;
            var alvoTk = tab?.Qualificado ?? new List<Tk> { new Tk(TT.Nome, x0) };
            var cond = onde > 0 ? t.GetRange(onde + 1, fimOnde - onde - 1) : new List<Tk>();
            var fim = t.Skip(fimOnde).ToList();
            if (k == "DELETE")
            {
                var r = Tradutor.Tokens("DELETE FROM");
                r.AddRange(alvoTk);
                r.AddRange(Tradutor.Tokens("WHERE rowid IN ( SELECT"));
                r.Add(new Tk(TT.Nome, alias ?? nomeReal));
                r.AddRange(Tradutor.Tokens(". rowid"));
                r.AddRange(t.GetRange(de, fimOnde - de));
                r.Add(new Tk(TT.Simb, ")"));
                r.AddRange(fim);
                return r;
            }
            var resto = new List<ItemFrom>(itensFrom);
            var extra = new List<List<Tk>>();
            if (tab != null)
            {
                int pos = resto.IndexOf(tab);
                resto.RemoveAt(pos);
                if (tab.On != null) extra.Add(tab.On);
                if (pos == 0 && resto.Count > 0)
                {
                    resto[0].Juncao.Clear();
                    if (resto[0].On != null) { extra.Add(resto[0].On); resto[0].On = null; }
                }
            }
            var u = new List<Tk> { t[0] };
            u.AddRange(alvoTk);
            if (alias != null) { u.Add(new Tk(TT.Palavra, "AS")); u.Add(new Tk(TT.Nome, alias)); }
            u.AddRange(t.GetRange(set, de - set));
            if (resto.Count > 0)
            {
                u.Add(new Tk(TT.Palavra, "FROM"));
                foreach (var it in resto)
                {
                    u.AddRange(it.Juncao); u.AddRange(it.Tabela);
                    if (it.On != null) { u.Add(new Tk(TT.Palavra, "ON")); u.AddRange(it.On); }
                }
            }
            if (cond.Count > 0) extra.Add(cond);
            for (int i = 0; i < extra.Count; i++)
            {
                u.Add(new Tk(i == 0 ? TT.Palavra : TT.Palavra, i == 0 ? "WHERE" : "AND"));
                u.Add(new Tk(TT.Simb, "(")); u.AddRange(extra[i]); u.Add(new Tk(TT.Simb, ")"));
            }
            u.AddRange(fim);
            return u;
        }

        void Atribui(string nome, object v)
        {
            if (!escopo.TryGetValue(nome, out Var x)) throw new ErroSql(137, "Must declare the scalar variable \"" + nome + "\".", 15);
            x.Valor = v == null || x.Tipo == null ? v : Tipos.Converte(v, x.Tipo);
        }

        /// <summary>Cursors of the session: the rows of their SELECT, read one by one by FETCH.</summary>
        class Cursor { public List<Tk> Consulta; public List<object[]> Linhas; public int Pos; }
        readonly Dictionary<string, Cursor> cursores = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
        long estadoFetch = -1;
        int tabelasVariaveis;

        void Declara(List<Tk> t)
        {
            if (t.Count > 2 && t[1].T != TT.Var)
            {
                // DECLARE nome CURSOR [opções] FOR SELECT ...
                int f = t.FindIndex(x => x.E("FOR"));
                cursores[t[1].S] = new Cursor { Consulta = t.GetRange(f + 1, t.Count - f - 1) };
                return;
            }
            if (t.Count > 3 && t[1].T == TT.Var && (t[2].E("TABLE") || (t[2].E("AS") && t[3].E("TABLE"))))
            {
                // DECLARE @t TABLE (...): a temporary table with a name of its own
                string nome = "@tv" + (++tabelasVariaveis) + "_" + t[1].S.Substring(1);
                int ab = t.FindIndex(x => x.EhSimb("("));
                var c = Tradutor.Tokens("CREATE TABLE");
                c.Add(new Tk(TT.Palavra, "#" + nome));
                c.AddRange(t.Skip(ab));
                CriaTabela(SemDbo(c), 2);
                escopo[t[1].S] = new Var { Tipo = "TABLE", Valor = "#" + nome };
                return;
            }
            foreach (var it in Tradutor.Virgulas(t, 1, t.Count))
            {
                if (it.Count == 0 || it[0].T != TT.Var) throw new ErroSql(102, "Incorrect syntax near 'DECLARE'.", 15);
                int i = 1;
                if (i < it.Count && it[i].E("AS")) i++;
                int igual = it.FindIndex(i, x => x.EhSimb("="));
                var tipoTk = it.GetRange(i, (igual < 0 ? it.Count : igual) - i);
                string tipo = Tradutor.NomeTipo(tipoTk);
                if (tipoTk.Count > 0 && (tipoTk[0].E("TABLE") || tipoTk[0].E("CURSOR")))
                    throw new ErroSql(50000, "Table variables and cursors are not supported by the stand-in server.");
                var v = new Var { Tipo = tipo };
                escopo[it[0].S] = v;
                if (igual > 0) Atribui(it[0].S, Avalia(it.GetRange(igual + 1, it.Count - igual - 1)));
            }
        }

        void Define(List<Tk> t)
        {
            if (t.Count > 2 && t[1].T == TT.Var)
            {
                var expr = t.GetRange(3, t.Count - 3);
                string op = t[2].S;
                if (op.Length == 2 && op[1] == '=')
                {
                    var e = new List<Tk> { t[1], new Tk(TT.Simb, op.Substring(0, 1)), new Tk(TT.Simb, "(") };
                    e.AddRange(expr); e.Add(new Tk(TT.Simb, ")"));
                    expr = e;
                }
                Atribui(t[1].S, Avalia(expr));
                return;
            }
            string o = Palavra(t, 1);
            bool ligado = t.Count > 2 && t[t.Count - 1].E("ON");
            if (o == "NOCOUNT") nocount = ligado;
            else if (o == "FMTONLY") fmtonly = ligado;
        }

        void Usa(string banco)
        {
            string antes = con.Nome;
            con = Conecta(banco);
            saida.EnvChangeTexto(1, con.Nome, antes);
            saida.Erro(false, 5701, 2, 0, "Changed database context to '" + con.Nome + "'.", procAtual, 1);
        }

        void Raiserror(List<Tk> t)
        {
            int a = t.FindIndex(x => x.EhSimb("("));
            var args = Tradutor.Virgulas(t, a + 1, Tradutor.Fecha(t, a));
            object m = Avalia(args[0]);
            int sev = Convert.ToInt32(Avalia(args[1]));
            int est = args.Count > 2 ? Convert.ToInt32(Avalia(args[2])) : 1;
            int num = 50000;
            string texto;
            if (m is long id) { num = (int)id; texto = "Error " + id + "."; }
            else
            {
                texto = Convert.ToString(m, Inv);
                int arg = 3;
                var sb = new System.Text.StringBuilder();
                for (int i = 0; i < texto.Length; i++)
                {
                    if (texto[i] == '%' && i + 1 < texto.Length && "sdiu".IndexOf(texto[i + 1]) >= 0)
                    {
                        sb.Append(arg < args.Count ? Convert.ToString(Avalia(args[arg++]), Inv) : "(null)");
                        i++;
                    }
                    else sb.Append(texto[i]);
                }
                texto = sb.ToString();
            }
            if (sev > 10) throw new ErroSql(num, texto, sev, est);
            saida.Erro(false, num, est, sev, texto, procAtual, 1);
        }

        // ---- transactions ----
        byte[] Descritor => BitConverter.GetBytes((long)spid);

        /// <summary>Savepoint of a transaction begun on another session's open one (see Sessao.Trata); null for one of its own.</summary>
        string aninhada;

        void IniciaTransacao()
        {
            if (trancount == 0)
            {
                aninhada = SQLitePCL.raw.sqlite3_get_autocommit(con.Sqlite.Handle) == 0 ? "__spid" + spid : null;
                // IMMEDIATE: a transaction that reads and then writes must not lose its write to another one
                con.Roda(aninhada == null ? "BEGIN IMMEDIATE" : "SAVEPOINT [" + aninhada + "]", null);
                txCon = con;
                pontos.Clear();
                saida.EnvChangeBytes(8, Descritor, new byte[0]);
            }
            trancount++;
        }

        void Confirma()
        {
            if (trancount == 0) throw new ErroSql(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--trancount == 0)
            {
                if (aninhada == null) txCon.Roda("COMMIT", null);
                else try { txCon.Roda("RELEASE [" + aninhada + "]", null); } catch (ErroSql) { } // gone with the other transaction's end
                saida.EnvChangeBytes(9, new byte[0], Descritor);
            }
        }

        void Desfaz(string ponto)
        {
            if (trancount == 0) throw new ErroSql(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (!string.IsNullOrEmpty(ponto) && pontos.Contains(ponto, StringComparer.OrdinalIgnoreCase))
            {
                txCon.Roda("ROLLBACK TO [" + ponto + "]", null);
                return;
            }
            DesfazTudo();
            saida.EnvChangeBytes(10, new byte[0], Descritor);
        }

        /// <summary>Rolls the whole transaction back: for one begun on another's, only down to its savepoint.</summary>
        void DesfazTudo()
        {
            trancount = 0;
            try { txCon.Roda(aninhada == null ? "ROLLBACK" : "ROLLBACK TO [" + aninhada + "]; RELEASE [" + aninhada + "]", null); } catch (ErroSql) { }
        }

        void Salva(string ponto)
        {
            if (trancount == 0) throw new ErroSql(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
            txCon.Roda("SAVEPOINT [" + ponto + "]", null);
            pontos.Add(ponto);
        }

        /// <summary>SQLite ends a transaction by itself on some errors; the client is told so.</summary>
        void VerificaTransacao()
        {
            if (trancount > 0 && SQLitePCL.raw.sqlite3_get_autocommit(txCon.Sqlite.Handle) != 0)
            {
                trancount = 0;
                saida.EnvChangeBytes(10, new byte[0], Descritor);
            }
        }
    }
}

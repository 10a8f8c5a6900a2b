// Stands in for SQL Server: CREATE/ALTER/DROP, stored procedures, EXEC, sp_executesql, BACKUP and RESTORE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public partial class Sessao
    {
        static bool EhTemp(string nome) => nome.StartsWith("#");

        void Cria(List<Tk> t)
        {
            int i = 1;
            if (t[i].E("OR") && t[i + 1].E("ALTER")) { i += 2; Remove(new List<Tk> { t[0], t[i], new Tk(TT.Palavra, "IF"), new Tk(TT.Palavra, "EXISTS"), t[i + 1] }); }
            string o = Palavra(t, i);
            switch (o)
            {
                case "DATABASE":
                    dados.Cria(t[i + 1].S);
                    break;
                case "TABLE": CriaTabela(t, i + 1); break;
                case "UNIQUE": case "CLUSTERED": case "NONCLUSTERED": case "INDEX":
                    {
                        var r = new List<Tk> { t[0] };
                        int j = i;
                        for (; !t[j].E("INDEX"); j++) if (t[j].E("UNIQUE")) r.Add(t[j]);
                        int on = t.FindIndex(j, x => x.E("ON"));
                        int ab = t.FindIndex(on, x => x.EhSimb("("));
                        int fe = Tradutor.Fecha(t, ab);
                        r.AddRange(t.GetRange(j, fe - j + 1));
                        int w = t.FindIndex(fe, x => x.E("WHERE"));
                        if (w > 0) r.AddRange(t.Skip(w).TakeWhile(x => !x.E("WITH") && !x.E("ON")));
                        Roda(r);
                        break;
                    }
                case "VIEW": Roda(t); break;
                case "PROCEDURE": case "PROC": GuardaProc(t, i + 1); break;
                case "FUNCTION": GuardaFuncao(t, i + 1); break;
                case "TRIGGER": CriaGatilho(t, i + 1); break;
                case "SCHEMA": case "LOGIN": case "USER": case "ROLE": case "STATISTICS": break;
                default: throw new ErroSql(50000, "CREATE " + o + " is not supported by the stand-in server.");
            }
            con.EsquemaMudou();
            Done(0, -1, false);
        }

        /// <summary>
        /// CREATE TRIGGER nome ON tabela AFTER|FOR evento AS corpo, one event: SQLite's trigger FOR EACH ROW, in which deleted and
        /// inserted are the row (OLD, NEW) as a one-row table; the body is plain statements (SET, such as NOCOUNT, is dropped).
        /// </summary>
        void CriaGatilho(List<Tk> t, int i)
        {
            string nome = t[i].S, tabela = t[i + 2].S, evento = Palavra(t, i + 4);
            int como = t.FindIndex(i, x => x.E("AS"));
            if (como != i + 5) throw new ErroSql(50000, "CREATE TRIGGER " + nome + ": only a trigger on one event is supported by the stand-in server.");
            var colunas = ColunasDe(tabela);
            var corpo = new System.Text.StringBuilder();
            foreach (var s in Instrucoes(new Analisador(t.GetRange(como + 1, t.Count - como - 1)).Tudo()).Where(s => !s.T[0].E("SET")))
            {
                var r = new List<Tk>();
                foreach (var x in s.T)
                    if (x.E("deleted") || x.E("inserted"))
                        r.AddRange(Tradutor.Tokens("(SELECT " + string.Join(", ", colunas.Select(c => (x.E("deleted") ? "OLD" : "NEW") + ".[" + c + "] AS [" + c + "]")) + ")"));
                    else r.Add(x);
                corpo.Append(Tradutor.Texto(Tradutor.Traduz(r, this))).Append("; ");
            }
            con.Roda("CREATE TRIGGER [" + nome + "] AFTER " + evento + " ON [" + tabela + "] FOR EACH ROW BEGIN " + corpo + "END", null);
        }

        static IEnumerable<Simples> Instrucoes(No n) =>
            n is Simples s ? new[] { s } : n is Bloco b ? b.Itens.SelectMany(Instrucoes)
            : throw new ErroSql(50000, "Only plain statements are supported in a trigger by the stand-in server.");

        /// <summary>A column definition in SQLite's terms; identity columns become the table's INTEGER PRIMARY KEY.</summary>
        string Coluna(List<Tk> it, string tabela, bool adicao, ref string identidade, ref bool pk)
        {
            string nome = it[0].S;
            if (it.Count > 1 && it[1].E("AS")) return "[" + nome + "] AS (" + Tradutor.Texto(Tradutor.Traduz(it.GetRange(2, it.Count - 2), this)) + ")";
            int i = 1;
            int fimTipo = i + 1;
            if (fimTipo < it.Count && it[fimTipo].EhSimb("(")) fimTipo = Tradutor.Fecha(it, fimTipo) + 1;
            string tipo = Tradutor.NomeTipo(it.GetRange(i, fimTipo - i));
            tipo = System.Text.RegularExpressions.Regex.Replace(tipo, @"\(\s*max\s*\)", "(2147483647)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var partes = new List<string>();
            bool ident = false, naoNulo = false, temPadrao = false, unico = false, chave = false;
            for (i = fimTipo; i < it.Count; i++)
            {
                var k = it[i];
                if (k.E("IDENTITY")) { ident = true; if (i + 1 < it.Count && it[i + 1].EhSimb("(")) i = Tradutor.Fecha(it, i + 1); }
                else if (k.E("NOT") && i + 1 < it.Count && it[i + 1].E("NULL")) { naoNulo = true; i++; }
                else if (k.E("NULL") || k.E("ROWGUIDCOL") || k.E("SPARSE") || k.E("CLUSTERED") || k.E("NONCLUSTERED") || k.E("ASC") || k.E("DESC")) { }
                else if (k.E("CONSTRAINT")) i++;
                else if (k.E("COLLATE")) i++;
                else if (k.E("PRIMARY")) { chave = true; i++; }
                else if (k.E("UNIQUE")) unico = true;
                else if (k.E("DEFAULT"))
                {
                    int f = i + 1;
                    if (it[f].EhSimb("(")) f = Tradutor.Fecha(it, f);
                    else if (it[f].EhSimb("-") || it[f].EhSimb("+")) f++;
                    else if (f + 1 < it.Count && it[f + 1].EhSimb("(")) f = Tradutor.Fecha(it, f + 1);
                    partes.Add("DEFAULT (" + Tradutor.Texto(Tradutor.Traduz(it.GetRange(i + 1, f - i), this)) + ")");
                    temPadrao = true;
                    i = f;
                }
                else if (k.E("CHECK") || k.E("REFERENCES") || k.E("FOREIGN"))
                {
                    int f = it.FindIndex(i, x => x.EhSimb("("));
                    i = f < 0 ? it.Count : Tradutor.Fecha(it, f);
                    while (i + 2 < it.Count && it[i + 1].E("ON")) i += it[i + 3].E("NO") ? 4 : 3;
                }
            }
            if (ident && !adicao)
            {
                identidade = nome;
                con.Roda("INSERT OR REPLACE INTO " + esquema + ".__identidade (tabela, coluna, tipo) VALUES (@t, @c, @y)",
                    new Dictionary<string, object> { { "@t", tabela }, { "@c", nome }, { "@y", tipo } });
                return "[" + nome + "] INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            if (chave) pk = true;
            var c = Tipos.Analisa(tipo);
            if (!adicao && (tipo.Equals("timestamp", StringComparison.OrdinalIgnoreCase) || tipo.Equals("rowversion", StringComparison.OrdinalIgnoreCase))) versaoLinha = nome;
            string s = "[" + nome + "] " + tipo;
            if (naoNulo && (!adicao || temPadrao)) s += " NOT NULL";
            if (chave && !adicao) s += " PRIMARY KEY";
            if (unico) s += " UNIQUE";
            if (partes.Count > 0) s += " " + string.Join(" ", partes);
            if (c != null && (Tipos.EhTexto(c.Tipo) || c.Tipo == "uniqueidentifier")) s += " COLLATE NOCASE";
            return s;
        }

        string esquema = "main";
        string versaoLinha;

        /// <summary>A table name that may be db..tabela or db.tabela (dbo already dropped): the database is attached.</summary>
        string NomeTabela(List<Tk> t, ref int i)
        {
            esquema = "main";
            if (i + 1 < t.Count && t[i + 1].EhSimb("."))
            {
                string banco = t[i].S;
                i += 2;
                while (t[i].EhSimb(".")) i++;
                if (!banco.Equals(con.Nome, StringComparison.OrdinalIgnoreCase)) esquema = "[" + con.Anexa(banco) + "]";
            }
            return t[i].S;
        }

        void CriaTabela(List<Tk> t, int i)
        {
            string nome = NomeTabela(t, ref i);
            int ab = t.FindIndex(i, x => x.EhSimb("("));
            if (ab < 0) throw new ErroSql(102, "Incorrect syntax near '" + nome + "'.", 15);
            var itens = Tradutor.Virgulas(t, ab + 1, Tradutor.Fecha(t, ab));
            var defs = new List<string>();
            var restricoes = new List<(List<string> cols, string texto, bool primaria)>();
            string identidade = null;
            bool pkColuna = false;
            if (!EhTemp(nome)) con.Roda("DELETE FROM " + esquema + ".__identidade WHERE tabela = @t", new Dictionary<string, object> { { "@t", nome } });
            foreach (var it in itens)
            {
                if (it.Count == 0) continue;
                int j = 0;
                if (it[0].E("CONSTRAINT")) j = 2;
                if (it[j].E("PRIMARY") || it[j].E("UNIQUE") || it[j].E("FOREIGN") || it[j].E("CHECK") || it[j].E("INDEX"))
                {
                    if (it[j].E("INDEX")) continue;
                    int a = it.FindIndex(j, x => x.EhSimb("("));
                    int f = Tradutor.Fecha(it, a);
                    var cols = Tradutor.Virgulas(it, a + 1, f).Select(c => c[0].S).ToList();
                    string txt;
                    if (it[j].E("CHECK")) txt = "CHECK (" + Tradutor.Texto(Tradutor.Traduz(it.GetRange(a + 1, f - a - 1), this)) + ")";
                    else if (it[j].E("FOREIGN"))
                    {
                        int r = it.FindIndex(f, x => x.E("REFERENCES"));
                        int ra = it.FindIndex(r, x => x.EhSimb("("));
                        int rf = Tradutor.Fecha(it, ra);
                        var rest = it.Skip(rf + 1).TakeWhile(x => !x.E("WITH") && !x.E("NOT")).ToList();
                        txt = "FOREIGN KEY (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ") REFERENCES [" + it[ra - 1].S + "] ("
                            + string.Join(", ", Tradutor.Virgulas(it, ra + 1, rf).Select(c => "[" + c[0].S + "]")) + ") " + Tradutor.Texto(rest);
                    }
                    else txt = (it[j].E("PRIMARY") ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(c => "[" + c + "]")) + ")";
                    restricoes.Add((cols, txt, it[j].E("PRIMARY")));
                    continue;
                }
                defs.Add(Coluna(it, nome, false, ref identidade, ref pkColuna));
            }
            foreach (var r in restricoes)
            {
                if (r.primaria && identidade != null)
                {
                    if (r.cols.Count == 1 && r.cols[0].Equals(identidade, StringComparison.OrdinalIgnoreCase)) continue;
                    defs.Add("UNIQUE (" + string.Join(", ", r.cols.Select(c => "[" + c + "]")) + ")");
                    continue;
                }
                defs.Add(r.texto);
            }
            if (identidade != null && pkColuna)
                for (int k = 0; k < defs.Count; k++) defs[k] = defs[k].Replace(" PRIMARY KEY", defs[k].Contains("AUTOINCREMENT") ? " PRIMARY KEY" : " UNIQUE");
            con.Roda("CREATE " + (EhTemp(nome) ? "TEMP " : "") + "TABLE " + (esquema == "main" ? "" : esquema + ".") + "[" + nome + "] (" + string.Join(", ", defs) + ")", null);
            // A timestamp (rowversion) column takes a new, larger value on every insert and update of its row.
            if (versaoLinha != null && !EhTemp(nome))
                foreach (string quando in new[] { "INSERT", "UPDATE" })
                    con.Roda("CREATE TRIGGER " + esquema + ".[__versao_" + nome + "_" + quando + "] AFTER " + quando + " ON [" + nome + "] BEGIN UPDATE [" + nome
                        + "] SET [" + versaoLinha + "] = __rowversion() WHERE rowid = NEW.rowid; END", null);
            versaoLinha = null;
        }

        void Muda(List<Tk> t)
        {
            string o = Palavra(t, 1);
            if (o == "TABLE")
            {
                string tab = t[2].S;
                int i = 3;
                if (t[i].E("WITH")) i++;
                string acao = Palavra(t, i);
                if (acao == "ADD")
                {
                    string p = Palavra(t, i + 1);
                    if (p != "CONSTRAINT" && p != "PRIMARY" && p != "FOREIGN" && p != "UNIQUE" && p != "CHECK" && p != "DEFAULT")
                        foreach (var it in Tradutor.Virgulas(t, i + 1, t.Count))
                        {
                            string ident = null; bool pk = false;
                            con.Roda("ALTER TABLE [" + tab + "] ADD COLUMN " + Coluna(it, tab, true, ref ident, ref pk), null);
                        }
                }
                else if (acao == "DROP" && Palavra(t, i + 1) == "COLUMN")
                    foreach (var it in Tradutor.Virgulas(t, i + 2, t.Count))
                        con.Roda("ALTER TABLE [" + tab + "] DROP COLUMN [" + it[0].S + "]", null);
            }
            else if (o == "PROCEDURE" || o == "PROC") GuardaProc(t, 2);
            else if (o == "VIEW")
            {
                con.Roda("DROP VIEW IF EXISTS [" + t[2].S + "]", null);
                var c = new List<Tk>(t);
                c[0] = new Tk(TT.Palavra, "CREATE");
                Roda(c);
            }
            con.EsquemaMudou();
            Done(0, -1, false);
        }

        void Remove(List<Tk> t)
        {
            string o = Palavra(t, 1);
            int i = 2;
            bool seExiste = t.Count > 3 && t[2].E("IF") && t[3].E("EXISTS");
            if (seExiste) i = 4;
            var nomes = Tradutor.Virgulas(t, i, t.Count);
            foreach (var n in nomes)
            {
                int ini = 0;
                string nome = o == "TABLE" ? NomeTabela(n, ref ini) : n[n.Count - 1].S;
                switch (o)
                {
                    case "TABLE": case "VIEW":
                        con.Roda("DROP " + o + (seExiste ? " IF EXISTS" : "") + " " + (o == "TABLE" && !EhTemp(nome) ? esquema + "." : "") + "[" + nome + "]", null);
                        if (!EhTemp(nome)) con.Roda("DELETE FROM " + (o == "TABLE" ? esquema : "main") + ".__identidade WHERE tabela = @t", new Dictionary<string, object> { { "@t", nome } });
                        break;
                    case "INDEX":
                        {
                            int on = n.FindIndex(x => x.E("ON"));
                            string ix = on > 0 ? n[on - 1].S : nome;
                            con.Roda("DROP INDEX" + (seExiste ? " IF EXISTS" : "") + " [" + ix + "]", null);
                            break;
                        }
                    case "TRIGGER":
                        con.Roda("DROP TRIGGER" + (seExiste ? " IF EXISTS" : "") + " [" + nome + "]", null);
                        break;
                    case "PROCEDURE": case "PROC": case "FUNCTION":
                        {
                            var r = con.Roda("DELETE FROM main.__procedimentos WHERE nome = @n", new Dictionary<string, object> { { "@n", nome } })[0];
                            if (r.Alteradas == 0 && !seExiste) throw new ErroSql(3701, "Cannot drop the procedure '" + nome + "', because it does not exist or you do not have permission.", 11);
                            break;
                        }
                    case "DATABASE":
                        {
                            if (conexoes.TryGetValue(nome, out Conexao c))
                            {
                                if (c == con) throw new ErroSql(3702, "Cannot drop database \"" + nome + "\" because it is currently in use.");
                                c.Dispose(); conexoes.Remove(nome);
                            }
                            if (seExiste && dados.Arquivo(nome) == null) break;
                            dados.Apaga(nome);
                            break;
                        }
                }
            }
            con.EsquemaMudou();
            Done(0, -1, false);
        }

        // ---- stored procedures ----
        class Parametro { public string Nome, Tipo; public List<Tk> Padrao; public bool Saida; }

        void GuardaProc(List<Tk> t, int i)
        {
            string nome = t[i].S;
            int j = i + 1;
            if (j < t.Count && t[j].EhSimb(";")) j += 2;
            int p = 0, como = -1;
            for (int k = j; k < t.Count; k++)
            {
                if (t[k].EhSimb("(")) p++; else if (t[k].EhSimb(")")) p--;
                else if (p == 0 && t[k].E("AS")) { como = k; break; }
            }
            if (como < 0) throw new ErroSql(102, "Incorrect syntax near '" + nome + "'.", 15);
            var pars = t.GetRange(j, como - j);
            int w = pars.FindIndex(x => x.E("WITH"));
            if (w >= 0) pars = pars.GetRange(0, w);
            if (pars.Count > 1 && pars[0].EhSimb("(") && Tradutor.Fecha(pars, 0) == pars.Count - 1) pars = pars.GetRange(1, pars.Count - 2);
            con.Roda("INSERT OR REPLACE INTO main.__procedimentos (nome, parametros, corpo) VALUES (@n, @p, @c)", new Dictionary<string, object>
            {
                { "@n", nome }, { "@p", Tradutor.Texto(pars) }, { "@c", Tradutor.Texto(t.Skip(como + 1)) }
            });
        }

        /// <summary>A scalar function whose body is BEGIN RETURN expr END is kept as its parameters and that expression;
        /// an inline table-valued function (RETURNS TABLE AS RETURN (SELECT ...)) as its parameters and that SELECT.</summary>
        void GuardaFuncao(List<Tk> t, int i)
        {
            string nome = t[i].S;
            int fecha = Tradutor.Fecha(t, i + 1), ret = t.FindIndex(fecha, x => x.E("RETURN"));
            bool tabela = fecha + 2 < t.Count && t[fecha + 2].E("TABLE");
            if (ret < 0 || !tabela && !t[t.Count - 1].E("END")) throw new ErroSql(50000, "CREATE FUNCTION " + nome + ": only a scalar function that returns one expression or an inline table-valued function is supported by the stand-in server.");
            var corpo = tabela ? t.GetRange(ret, t.Count - ret) : t.GetRange(ret, t.Count - 1 - ret);
            if (tabela && corpo.Count > 2 && corpo[1].EhSimb("(") && Tradutor.Fecha(corpo, 1) == corpo.Count - 1) corpo = corpo.Take(1).Concat(corpo.GetRange(2, corpo.Count - 3)).ToList();
            con.Roda("INSERT OR REPLACE INTO main.__procedimentos (nome, parametros, corpo) VALUES (@n, @p, @c)", new Dictionary<string, object>
            {
                { "@n", nome }, { "@p", Tradutor.Texto(t.GetRange(i + 2, fecha - i - 2)) }, { "@c", Tradutor.Texto(corpo) }
            });
        }

        public Tuple<List<string>, List<Tk>> Funcao(string nome)
        {
            var linhas = con.Roda("SELECT parametros, corpo FROM main.__procedimentos WHERE nome = @n", new Dictionary<string, object> { { "@n", nome } })[0].Linhas;
            var corpo = linhas.Count == 0 ? null : Tradutor.Tokens((string)linhas[0][1]);
            if (corpo == null || corpo.Count == 0 || !corpo[0].E("RETURN")) return null;
            return Tuple.Create(Parametros((string)linhas[0][0]).Select(p => p.Nome).ToList(), corpo.Skip(1).ToList());
        }

        List<Parametro> Parametros(string texto)
        {
            var r = new List<Parametro>();
            var t = Tradutor.Tokens(texto);
            if (t.Count == 0) return r;
            foreach (var it in Tradutor.Virgulas(t, 0, t.Count))
            {
                var p = new Parametro { Nome = it[0].S };
                int i = 1;
                if (i < it.Count && it[i].E("AS")) i++;
                int fim = i + 1;
                if (fim < it.Count && it[fim].EhSimb("(")) fim = Tradutor.Fecha(it, fim) + 1;
                p.Tipo = Tradutor.NomeTipo(it.GetRange(i, fim - i));
                for (int k = fim; k < it.Count; k++)
                {
                    if (it[k].EhSimb("="))
                    {
                        int f = k + 1;
                        while (f < it.Count && !it[f].E("OUTPUT") && !it[f].E("OUT") && !it[f].E("READONLY")) f++;
                        p.Padrao = it.GetRange(k + 1, f - k - 1);
                        k = f - 1;
                    }
                    else if (it[k].E("OUTPUT") || it[k].E("OUT")) p.Saida = true;
                }
                r.Add(p);
            }
            return r;
        }

        /// <summary>Runs a stored procedure with its arguments; output values are put back into the arguments.</summary>
        int ChamaProc(string nome, List<Arg> args)
        {
            nome = Funcoes.NomeObjeto(nome);
            if (nome.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { ExecutaSql(args); return 0; }
            if (nome.Equals("sp_helpfile", StringComparison.OrdinalIgnoreCase))
            {
                // the files of the current database: its data file, and a log beside it
                string arq = dados.Arquivo(con.Nome);
                var r = new ResultadoSql { Colunas = new List<Coluna> {
                    new Coluna { Nome = "name", Tipo = "nvarchar", Tamanho = 128 }, new Coluna { Nome = "fileid", Tipo = "smallint" },
                    new Coluna { Nome = "filename", Tipo = "nvarchar", Tamanho = 260 }, new Coluna { Nome = "filegroup", Tipo = "nvarchar", Tamanho = 128 },
                    new Coluna { Nome = "usage", Tipo = "varchar", Tamanho = 9 } } };
                r.Linhas.Add(new object[] { con.Nome, 1L, arq, "PRIMARY", "data only" });
                r.Linhas.Add(new object[] { con.Nome + "_log", 2L, Path.ChangeExtension(arq, ".ldf"), null, "log only" });
                Envia(r, CmdSelect);
                return 0;
            }
            if (nome.StartsWith("sp_tablecollations", StringComparison.OrdinalIgnoreCase))
            {
                // the columns of a table, asked by SqlBulkCopy before it sends rows
                var r = new ResultadoSql { Colunas = new List<Coluna> {
                    new Coluna { Nome = "colid", Tipo = "int" }, new Coluna { Nome = "name", Tipo = "nvarchar", Tamanho = 128 },
                    new Coluna { Nome = "tds_collation", Tipo = "varbinary", Tamanho = 5 }, new Coluna { Nome = "collation_name", Tipo = "nvarchar", Tamanho = 128 } } };
                long n = 1;
                foreach (var c in con.ColunasDe(Funcoes.NomeObjeto(Convert.ToString(args[0].Valor)))) r.Linhas.Add(new object[] { n++, c, null, null });
                Envia(r, CmdSelect);
                return 0;
            }
            if (nome.Equals("sp_addlinkedserver", StringComparison.OrdinalIgnoreCase) || nome.Equals("sp_addlinkedsrvlogin", StringComparison.OrdinalIgnoreCase) || nome.Equals("sp_dropserver", StringComparison.OrdinalIgnoreCase))
                return ServidorVinculado(nome, args);
            if (nome.Equals("sp_linkedservers", StringComparison.OrdinalIgnoreCase))
            {
                // the linked servers kept, by the name the central's store check compares (SRV_NAME)
                var r = new ResultadoSql { Colunas = new List<Coluna> { new Coluna { Nome = "SRV_NAME", Tipo = "nvarchar", Tamanho = 128 } } };
                lock (dados.Vinculados)
                    foreach (var s in dados.Vinculados) r.Linhas.Add(new object[] { s });
                Envia(r, CmdSelect);
                return 0;
            }
            var linhas = con.Roda("SELECT parametros, corpo FROM main.__procedimentos WHERE nome = @n", new Dictionary<string, object> { { "@n", nome } })[0].Linhas;
            if (linhas.Count == 0) throw new ErroSql(2812, "Could not find stored procedure '" + nome + "'.");
            var pars = Parametros((string)linhas[0][0]);
            var novo = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            var ligacao = new Dictionary<Parametro, Arg>();
            int pos = 0;
            foreach (var a in args)
            {
                Parametro p = a.Nome != null && a.Nome.StartsWith("@") ? pars.FirstOrDefault(x => x.Nome.Equals(a.Nome, StringComparison.OrdinalIgnoreCase)) : (pos < pars.Count ? pars[pos++] : null);
                if (p == null) throw new ErroSql(8145, a.Nome + " is not a parameter for procedure " + nome + ".");
                ligacao[p] = a;
            }
            var antes = escopo;
            escopo = novo;
            try
            {
                foreach (var p in pars)
                {
                    object v;
                    if (ligacao.TryGetValue(p, out Arg a) && !a.Padrao) v = a.Valor;
                    else if (p.Padrao != null) v = Avalia(p.Padrao);
                    else throw new ErroSql(201, "Procedure or function '" + nome + "' expects parameter '" + p.Nome + "', which was not supplied.");
                    novo[p.Nome] = new Var { Tipo = p.Tipo, Valor = v == null ? null : Tipos.Converte(v, p.Tipo) };
                }
            }
            finally { escopo = antes; }
            string procAntes = procAtual;
            procAtual = nome;
            profProc++;
            int status = 0;
            try { ExecutaTexto((string)linhas[0][1], novo); }
            catch (Retorno r) { status = r.Valor; }
            finally { profProc--; procAtual = procAntes; }
            foreach (var kv in ligacao) if (kv.Value.Saida) kv.Value.Valor = novo[kv.Key.Nome].Valor;
            return status;
        }

        /// <summary>sp_executesql: the statement, the declaration of its parameters, and their values.</summary>
        void ExecutaSql(List<Arg> args)
        {
            if (args.Count == 0) throw new ErroSql(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
            string sql = Convert.ToString(args[0].Valor);
            var novo = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            var pars = args.Count > 1 && args[1].Valor != null ? Parametros((string)args[1].Valor) : new List<Parametro>();
            var valores = args.Skip(2).ToList();
            for (int i = 0; i < pars.Count; i++)
            {
                var p = pars[i];
                var a = valores.FirstOrDefault(x => x.Nome != null && x.Nome.Equals(p.Nome, StringComparison.OrdinalIgnoreCase)) ?? (i < valores.Count && string.IsNullOrEmpty(valores[i].Nome) ? valores[i] : null);
                if (a == null && p.Padrao == null) throw new ErroSql(8178, "The parameterized query '(" + args[1].Valor + ")' expects the parameter '" + p.Nome + "', which was not supplied.");
                object v = a != null ? a.Valor : Avalia(p.Padrao);
                novo[p.Nome] = new Var { Tipo = p.Tipo, Valor = v == null ? null : Tipos.Converte(v, p.Tipo) };
            }
            try { ExecutaTexto(sql, novo); }
            finally
            {
                foreach (var a in valores) if (a.Saida && a.Nome != null && novo.TryGetValue(a.Nome, out Var v)) a.Valor = v.Valor;
            }
        }

        /// <summary>
        /// A linked server is added, given a login, or dropped; it is kept by name (sys.servers), and a 4-part name
        /// through it names one of this server's own databases (see Tradutor.Nomes).
        /// </summary>
        int ServidorVinculado(string nome, List<Arg> args)
        {
            Arg primeiro = args.FirstOrDefault(a => a.Nome == null || a.Nome.Equals("@server", StringComparison.OrdinalIgnoreCase) || a.Nome.Equals("@rmtsrvname", StringComparison.OrdinalIgnoreCase));
            string servidor = Convert.ToString(primeiro?.Valor);
            lock (dados.Vinculados)
            {
                bool existe = dados.Vinculados.Exists(s => s.Equals(servidor, StringComparison.OrdinalIgnoreCase));
                if (nome.Equals("sp_addlinkedserver", StringComparison.OrdinalIgnoreCase))
                {
                    if (existe) throw new ErroSql(15028, "The server '" + servidor + "' already exists.");
                    dados.Vinculados.Add(servidor);
                }
                else if (!existe) throw new ErroSql(15015, "The server '" + servidor + "' does not exist. Use sp_helpserver to show available servers.");
                else if (nome.Equals("sp_dropserver", StringComparison.OrdinalIgnoreCase))
                    dados.Vinculados.RemoveAll(s => s.Equals(servidor, StringComparison.OrdinalIgnoreCase));
            }
            return 0;
        }

        void Exec(List<Tk> t)
        {
            if (t.Count > 1 && t[1].EhSimb("("))
            {
                string sql = Convert.ToString(Avalia(t.GetRange(2, Tradutor.Fecha(t, 1) - 2)));
                ExecutaTexto(sql, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase));
                return;
            }
            int i = 1;
            string retorno = null;
            if (t.Count > 3 && t[1].T == TT.Var && t[2].EhSimb("=")) { retorno = t[1].S; i = 3; }
            if (t[i].T == TT.Var)
            {
                // EXEC @sql: the name of the procedure is in a variable
                escopo.TryGetValue(t[i].S, out Var nv);
                t = new List<Tk>(t) { [i] = new Tk(TT.Nome, Convert.ToString(nv?.Valor)) };
            }
            while (t[i].EhSimb(".")) i++;
            int j = i;
            while (j + 1 < t.Count && t[j + 1].EhSimb(".")) j += 2;
            if (j + 1 < t.Count && t[j + 1].EhSimb(".")) j++;
            string nome = t[j].S;
            var args = new List<Arg>();
            if (j + 1 < t.Count)
                foreach (var it in Tradutor.Virgulas(t, j + 1, t.Count))
                {
                    var a = new Arg();
                    int k = 0;
                    if (it.Count > 2 && it[0].T == TT.Var && it[1].EhSimb("=")) { a.Nome = it[0].S; k = 2; }
                    var v = it.Skip(k).ToList();
                    if (v.Count > 1 && (v[v.Count - 1].E("OUTPUT") || v[v.Count - 1].E("OUT"))) { a.Saida = true; v.RemoveAt(v.Count - 1); }
                    if (v.Count == 1 && v[0].E("DEFAULT")) a.Padrao = true;
                    else if (v.Count == 1 && v[0].T == TT.Var && !v[0].S.StartsWith("@@"))
                    {
                        if (!escopo.TryGetValue(v[0].S, out Var x)) throw new ErroSql(137, "Must declare the scalar variable \"" + v[0].S + "\".", 15);
                        a.Valor = x.Valor; a.Destino = v[0].S;
                    }
                    else a.Valor = Avalia(v);
                    args.Add(a);
                }
            int st = ChamaProc(nome, args);
            foreach (var a in args) if (a.Saida && a.Destino != null) Atribui(a.Destino, a.Valor);
            if (retorno != null) Atribui(retorno, (long)st);
        }

        // ---- BACKUP / RESTORE ----
        string Disco(List<Tk> t)
        {
            int d = t.FindIndex(x => x.E("DISK"));
            if (d < 0 || d + 2 >= t.Count) throw new ErroSql(3201, "Cannot open backup device. Only DISK = 'file' is supported.");
            var v = t[d + 2].T == TT.Var ? escopo[t[d + 2].S].Valor : t[d + 2].S;
            return dados.Caminho(Convert.ToString(v));
        }

        void Backup(List<Tk> t)
        {
            if (!Palavra(t, 1).StartsWith("DATABASE")) { Done(0, -1, false); return; }
            string banco = t[2].T == TT.Var ? Convert.ToString(escopo[t[2].S].Valor) : t[2].S;
            string arq = Disco(t);
            var origem = Conecta(banco);
            Directory.CreateDirectory(Path.GetDirectoryName(arq));
            if (File.Exists(arq)) File.Delete(arq);
            using (var destino = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arq, Pooling = false }.ToString()))
            {
                destino.Open();
                origem.Sqlite.BackupDatabase(destino);
            }
            saida.Erro(false, 3014, 1, 0, "BACKUP DATABASE successfully processed.", procAtual, 1);
            Done(0, -1, false);
        }

        void Restore(List<Tk> t)
        {
            string o = Palavra(t, 1);
            string arq = Disco(t);
            if (!File.Exists(arq)) throw new ErroSql(3201, "Cannot open backup device '" + arq + "'. Operating system error 2(The system cannot find the file specified.).");
            if (o == "FILELISTONLY" || o == "HEADERONLY" || o == "VERIFYONLY")
            {
                string logico;
                using (var b = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arq, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString()))
                {
                    b.Open();
                    var c = b.CreateCommand();
                    c.CommandText = "SELECT nome FROM __banco";
                    try { logico = Convert.ToString(c.ExecuteScalar()); }
                    catch (SqliteException) { throw new ErroSql(3241, "The media family on device '" + arq + "' is incorrectly formed."); }
                }
                if (o == "VERIFYONLY") { Done(0, -1, false); return; }
                var r = new ResultadoSql { Colunas = new List<Coluna>() };
                if (o == "FILELISTONLY")
                {
                    r.Colunas.Add(new Coluna { Nome = "LogicalName", Tipo = "nvarchar", Tamanho = 128 });
                    r.Colunas.Add(new Coluna { Nome = "PhysicalName", Tipo = "nvarchar", Tamanho = 260 });
                    r.Colunas.Add(new Coluna { Nome = "Type", Tipo = "char", Tamanho = 1 });
                    r.Colunas.Add(new Coluna { Nome = "FileGroupName", Tipo = "nvarchar", Tamanho = 128 });
                    r.Colunas.Add(new Coluna { Nome = "FileId", Tipo = "bigint" });
                    r.Linhas.Add(new object[] { logico, Path.Combine(dados.Pasta, logico + Dados.Extensao), "D", "PRIMARY", 1L });
                    r.Linhas.Add(new object[] { logico + "_log", Path.Combine(dados.Pasta, logico + "_log.ldf"), "L", null, 2L });
                }
                else
                {
                    r.Colunas.Add(new Coluna { Nome = "DatabaseName", Tipo = "nvarchar", Tamanho = 128 });
                    r.Colunas.Add(new Coluna { Nome = "BackupFinishDate", Tipo = "datetime" });
                    r.Linhas.Add(new object[] { logico, File.GetLastWriteTime(arq).ToString(Tipos.FormatoData) });
                }
                Envia(r, CmdSelect);
                return;
            }
            if (o != "DATABASE") { Done(0, -1, false); return; }
            string banco = t[2].T == TT.Var ? Convert.ToString(escopo[t[2].S].Valor) : t[2].S;
            if (con.Nome.Equals(banco, StringComparison.OrdinalIgnoreCase)) throw new ErroSql(3102, "RESTORE cannot process database '" + banco + "' because it is in use by this session.");
            if (dados.Arquivo(banco) == null) dados.Cria(banco);
            var destino = Conecta(banco);
            using (var origem = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = arq, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString()))
            {
                origem.Open();
                origem.BackupDatabase(destino.Sqlite);
            }
            destino.Roda("UPDATE __banco SET nome = @n", new Dictionary<string, object> { { "@n", banco } });
            destino.EsquemaMudou();
            saida.Erro(false, 3014, 1, 0, "RESTORE DATABASE successfully processed.", procAtual, 1);
            Done(0, -1, false);
        }

        string cargaTabela;

        /// <summary>The rows of SqlBulkCopy: COLMETADATA, ROW tokens, DONE; inserted into the table named by "insert bulk".</summary>
        void CargaEmMassa(byte[] dados)
        {
            if (cargaTabela == null) throw new ErroSql(4819, "Cannot bulk load: no insert bulk statement came first.");
            var l = new Leitor(dados);
            var infos = new List<Leitor.Info>();
            var nomes = new List<string>();
            if (l.U8() != 0x81) throw new ErroSql(4819, "Cannot bulk load: column metadata expected.");
            int n = l.U16();
            for (int i = 0; i < n; i++)
            {
                l.I32(); l.U16();
                var info = l.LeInfo();
                if (info.T == 0x23 || info.T == 0x63 || info.T == 0x22) { int partes = l.U8(); for (int p = 0; p < partes; p++) l.UsVarchar(); }
                infos.Add(info);
                nomes.Add(l.BVarchar());
            }
            string tabela = cargaTabela;
            cargaTabela = null;
            var cmd = con.Sqlite.CreateCommand();
            cmd.CommandText = "INSERT INTO [" + tabela + "] (" + string.Join(", ", nomes.Select(x => "[" + x + "]")) + ") VALUES ("
                + string.Join(", ", nomes.Select((x, i) => "@p" + i)) + ")";
            for (int i = 0; i < n; i++) cmd.Parameters.Add(new SqliteParameter("@p" + i, null));
            bool propria = trancount == 0 && SQLitePCL.raw.sqlite3_get_autocommit(con.Sqlite.Handle) != 0;
            if (propria) con.Roda("BEGIN IMMEDIATE", null);
            long linhas = 0;
            try
            {
                while (!l.Fim && l.B[l.Pos] == 0xD1)
                {
                    l.Pos++;
                    for (int i = 0; i < n; i++)
                    {
                        object v = infos[i].T == 0x23 || infos[i].T == 0x63 || infos[i].T == 0x22 ? TextoEmMassa(l, infos[i]) : l.Valor(infos[i], out _);
                        cmd.Parameters[i].Value = Tipos.ParaSqlite(v) ?? DBNull.Value;
                    }
                    cmd.ExecuteNonQuery();
                    linhas++;
                }
                if (propria) con.Roda("COMMIT", null);
            }
            catch (SqliteException e)
            {
                if (propria) con.Roda("ROLLBACK", null);
                throw Conexao.Erro(con.Sqlite.Handle);
            }
            catch { if (propria) con.Roda("ROLLBACK", null); throw; }
            Done(CmdInsert, linhas);
        }

        /// <summary>A text, ntext or image value in a bulk row: text pointer, timestamp, then the data.</summary>
        static object TextoEmMassa(Leitor l, Leitor.Info info)
        {
            int tp = l.U8();
            if (tp == 0) return null;
            l.Bytes(tp + 8);
            return l.Valor(info, out _);
        }
    }
}

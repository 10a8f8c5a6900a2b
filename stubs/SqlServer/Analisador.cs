// Stands in for SQL Server: splits a T-SQL batch into statements and its IF, WHILE, BEGIN...END and TRY...CATCH blocks.
using System;
using System.Collections.Generic;

namespace SqlServerStub
{
    public abstract class No { }
    public class Simples : No { public List<Tk> T; }
    public class Bloco : No { public List<No> Itens = new List<No>(); }
    public class Se : No { public List<Tk> Cond; public No Entao, Senao; }
    public class Enquanto : No { public List<Tk> Cond; public No Corpo; }
    public class Tentativa : No { public Bloco Tenta, Captura; }

    public class Analisador
    {
        readonly List<Tk> t;
        int pos;

        static readonly HashSet<string> Inicio = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "WHILE",
            "EXEC", "EXECUTE", "PRINT", "RETURN", "USE", "TRUNCATE", "BACKUP", "RESTORE", "RAISERROR", "THROW", "COMMIT", "ROLLBACK",
            "SAVE", "GRANT", "BREAK", "CONTINUE", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "DBCC", "MERGE"
        };

        public Analisador(List<Tk> t) { this.t = t; }

        public Bloco Tudo()
        {
            var b = new Bloco();
            // the first statement of a batch may name a procedure without EXEC (sp_linkedservers)
            if (t.Count > 0 && (t[0].T == TT.Nome || (t[0].T == TT.Palavra && !Inicio.Contains(t[0].S) && !t[0].E("WITH"))))
                t.Insert(0, new Tk(TT.Palavra, "EXEC"));
            while (true)
            {
                Pula();
                if (pos >= t.Count) break;
                if (t[pos].E("END")) throw new ErroSql(102, "Incorrect syntax near 'END'.", 15);
                b.Itens.Add(Instrucao());
            }
            return b;
        }

        void Pula() { while (pos < t.Count && t[pos].EhSimb(";")) pos++; }

        Bloco Lista()
        {
            var b = new Bloco();
            while (true)
            {
                Pula();
                if (pos >= t.Count) throw new ErroSql(102, "Incorrect syntax near the end of the batch: END expected.", 15);
                if (t[pos].E("END")) return b;
                b.Itens.Add(Instrucao());
            }
        }

        void Espera(string w)
        {
            if (pos >= t.Count || !t[pos].E(w)) throw new ErroSql(102, "Incorrect syntax: " + w + " expected.", 15);
            pos++;
        }

        No Instrucao()
        {
            Pula();
            var k = t[pos];
            if (k.E("IF"))
            {
                pos++;
                var n = new Se { Cond = Extensao(true) };
                n.Entao = Instrucao();
                int volta = pos;
                Pula();
                if (pos < t.Count && t[pos].E("ELSE")) { pos++; n.Senao = Instrucao(); }
                else pos = volta;
                return n;
            }
            if (k.E("WHILE"))
            {
                pos++;
                var n = new Enquanto { Cond = Extensao(true) };
                n.Corpo = Instrucao();
                return n;
            }
            if (k.E("BEGIN") && pos + 1 < t.Count)
            {
                var p = t[pos + 1];
                if (p.E("TRY"))
                {
                    pos += 2;
                    var n = new Tentativa { Tenta = Lista() };
                    Espera("END"); Espera("TRY"); Pula();
                    Espera("BEGIN"); Espera("CATCH");
                    n.Captura = Lista();
                    Espera("END"); Espera("CATCH");
                    return n;
                }
                if (!p.E("TRAN") && !p.E("TRANSACTION") && !p.E("DISTRIBUTED"))
                {
                    pos++;
                    var b = Lista();
                    Espera("END");
                    return b;
                }
                int ini = pos;
                pos += 2;
                if (p.E("DISTRIBUTED")) pos++;
                if (pos < t.Count && (t[pos].T == TT.Var || t[pos].T == TT.Nome || (t[pos].T == TT.Palavra && !Inicio.Contains(t[pos].S)))) pos++;
                return new Simples { T = t.GetRange(ini, pos - ini) };
            }
            if ((k.E("CREATE") || k.E("ALTER")) && pos + 1 < t.Count)
            {
                int j = pos + 1;
                if (t[j].E("OR") && j + 2 < t.Count) j += 2;
                var p = t[j];
                if (p.E("PROCEDURE") || p.E("PROC") || p.E("VIEW") || p.E("FUNCTION") || p.E("TRIGGER"))
                {
                    var r = new Simples { T = t.GetRange(pos, t.Count - pos) };
                    pos = t.Count;
                    return r;
                }
            }
            return new Simples { T = Extensao(false) };
        }

        /// <summary>The tokens of one statement (or of a condition), up to where the next statement starts.</summary>
        List<Tk> Extensao(bool condicao)
        {
            int ini = pos;
            string k = condicao ? "" : t[pos].S.ToUpperInvariant();
            if (!condicao) pos++;
            int prof = 0, caso = 0;
            bool insereSel = false, valores = false, atualizaSet = false, comPrincipal = false;
            while (pos < t.Count)
            {
                var x = t[pos];
                if (x.EhSimb("(")) prof++;
                else if (x.EhSimb(")")) prof--;
                else if (prof == 0)
                {
                    if (x.EhSimb(";")) break;
                    if (x.E("CASE")) caso++;
                    else if (x.E("END")) { if (caso > 0) caso--; else break; }
                    else if (caso == 0 && x.T == TT.Palavra && Inicio.Contains(x.S))
                    {
                        if (condicao) break;
                        var ant = t[pos - 1];
                        bool parte = false;
                        if (ant.E("UNION") || ant.E("ALL") || ant.E("EXCEPT") || ant.E("INTERSECT") || ant.EhSimb("(") || (ant.E("FOR") && k == "DECLARE")
                            || (ant.E("ON") && (k == "CREATE" || k == "ALTER") && (x.E("DELETE") || x.E("UPDATE")))) parte = true;
                        else if (ant.E("AS") && k != "UPDATE" && x.E("SELECT")) parte = true;
                        else if (k == "INSERT" && !insereSel && !valores && (x.E("SELECT") || x.E("EXEC") || x.E("EXECUTE"))) parte = insereSel = true;
                        else if (k == "UPDATE" && !atualizaSet && x.E("SET")) parte = atualizaSet = true;
                        else if (k == "ALTER" && (x.E("SET") || (x.E("ROLLBACK") && ant.E("WITH")) || ((x.E("ALTER") || x.E("DROP")) && pos + 1 < t.Count && (t[pos + 1].E("COLUMN") || t[pos + 1].E("CONSTRAINT"))))) parte = true;
                        else if (k == "WITH" && !comPrincipal && (x.E("SELECT") || x.E("INSERT") || x.E("UPDATE") || x.E("DELETE"))) parte = comPrincipal = true;
                        else if (k == "GRANT" && (ant.E("GRANT") || ant.EhSimb(","))) parte = true;
                        if (!parte) break;
                    }
                    else if (x.E("VALUES") || (x.E("DEFAULT") && k == "INSERT")) valores = true;
                }
                pos++;
            }
            if (pos == ini) throw new ErroSql(102, "Incorrect syntax near '" + (pos < t.Count ? t[pos].S : "") + "'.", 15);
            return t.GetRange(ini, pos - ini);
        }
    }
}

// Stands in for SQL Server: column types, and the conversions between T-SQL types and the values SQLite keeps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    /// <summary>An error with the number and class that SQL Server gives it.</summary>
    public class ErroSql : Exception
    {
        public int Numero, Classe, Estado;
        public string Tabela;
        public string[] Colunas;
        public ErroSql(int numero, string texto, int classe = 16, int estado = 1) : base(texto)
        {
            Numero = numero; Classe = classe; Estado = estado;
        }
    }

    /// <summary>A column of a result set, with its T-SQL type.</summary>
    public class Coluna
    {
        public string Nome, Tipo;
        public int Tamanho;          // characters or bytes; -1 for max
        public byte Precisao, Escala;
        public bool Identidade;

        public Coluna Copia(string nome) => new Coluna { Nome = nome, Tipo = Tipo, Tamanho = Tamanho, Precisao = Precisao, Escala = Escala };
    }

    public static class Tipos
    {
        public static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string FormatoData = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>Reads a declared type such as "varchar(50)" or "decimal(18, 2)"; null when it is none of the known ones.</summary>
        public static Coluna Analisa(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string d = decl.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
            int p = d.IndexOf('(');
            string nome = (p < 0 ? d : d.Substring(0, p)).Trim();
            var args = new List<string>();
            if (p >= 0) args = d.Substring(p + 1).TrimEnd(')', ' ').Split(',').Select(a => a.Trim()).ToList();
            int Arg(int i, int padrao)
            {
                if (args.Count <= i) return padrao;
                if (args[i] == "max") return -1;
                return int.TryParse(args[i], out int v) ? (v > 8000 ? -1 : v) : padrao;
            }
            var c = new Coluna { Tipo = nome };
            switch (nome)
            {
                case "integer": c.Tipo = "int"; break;
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": case "float": case "real":
                case "money": case "smallmoney": case "datetime": case "smalldatetime": case "date": case "uniqueidentifier":
                    break;
                case "double": c.Tipo = "float"; break;
                case "datetime2": case "datetimeoffset": c.Tipo = "datetime"; break;
                case "decimal": case "numeric":
                    c.Tipo = "decimal"; c.Precisao = (byte)Math.Max(1, Arg(0, 18)); c.Escala = (byte)Math.Max(0, Arg(1, 0)); break;
                case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                    c.Tamanho = Arg(0, nome.StartsWith("var") || nome.StartsWith("nvar") ? -1 : 1);
                    if (nome[0] == 'n' && c.Tamanho > 4000) c.Tamanho = -1;
                    if (c.Tamanho == -1 && !nome.Contains("var")) c.Tipo = nome == "nchar" ? "nvarchar" : nome == "char" ? "varchar" : "varbinary";
                    break;
                case "text": c.Tipo = "varchar"; c.Tamanho = -1; break;
                case "ntext": case "xml": case "sql_variant": c.Tipo = "nvarchar"; c.Tamanho = -1; break;
                case "sysname": c.Tipo = "nvarchar"; c.Tamanho = 128; break;
                case "time": c.Tipo = "varchar"; c.Tamanho = 16; break;
                case "image": c.Tipo = "varbinary"; c.Tamanho = -1; break;
                case "timestamp": case "rowversion": c.Tipo = "varbinary"; c.Tamanho = 8; break;
                default: return null;
            }
            return c;
        }

        public static bool EhTexto(string tipo) => tipo.EndsWith("char");

        /// <summary>Picks a type for a computed column from the values it holds.</summary>
        public static Coluna Infere(string nome, IEnumerable<object> valores)
        {
            bool inteiro = false, real = false, texto = false, binario = false, data = true, algum = false;
            long min = 0, max = 0;
            int tam = 1;
            foreach (var v in valores)
            {
                if (v == null) continue;
                algum = true;
                if (v is long l) { inteiro = true; data = false; min = Math.Min(min, l); max = Math.Max(max, l); }
                else if (v is double) { real = true; data = false; }
                else if (v is byte[] b) { binario = true; data = false; tam = Math.Max(tam, b.Length); }
                else { var s = (string)v; texto = true; tam = Math.Max(tam, s.Length); if (data && !EhDataCanonica(s)) data = false; }
            }
            var c = new Coluna { Nome = nome };
            if (!algum) c.Tipo = "int";
            else if (texto && data && !inteiro && !real && !binario) c.Tipo = "datetime";
            else if (texto || (binario && (inteiro || real))) { c.Tipo = "nvarchar"; c.Tamanho = tam > 4000 ? -1 : 4000; }
            else if (binario) { c.Tipo = "varbinary"; c.Tamanho = -1; }
            else if (real) c.Tipo = "float";
            else c.Tipo = min >= int.MinValue && max <= int.MaxValue ? "int" : "bigint";
            return c;
        }

        static bool EhDataCanonica(string s) =>
            (s.Length == 23 || s.Length == 19) && s[4] == '-' && s[7] == '-' && s[10] == ' ' && s[13] == ':' && TentaData(s, out _);

        /// <summary>Turns a value kept by SQLite into the .NET value that the column's TDS type carries.</summary>
        public static object ParaColuna(Coluna c, object v)
        {
            if (v == null) return null;
            try
            {
                switch (c.Tipo)
                {
                    case "tinyint": case "smallint": case "int": case "bigint":
                        if (v is long) return v;
                        if (v is double d) return (long)d;
                        if (v is string s0 && (s0 == "true" || s0 == "false")) return s0 == "true" ? 1L : 0L;
                        if (v is string branco && branco.Trim().Length == 0) return 0L; // as SQL Server: '' is 0
                        return long.Parse((string)v, Inv);
                    case "bit":
                        if (v is long l) return l != 0;
                        if (v is double d2) return d2 != 0;
                        var sb = ((string)v).Trim().ToLowerInvariant();
                        return sb == "true" || (sb != "false" && double.Parse(sb, Inv) != 0);
                    case "float": case "real":
                        return v is string s1 ? double.Parse(s1, Inv) : Convert.ToDouble(v, Inv);
                    case "decimal": case "money": case "smallmoney":
                        if (v is double d3) return decimal.Round((decimal)d3, c.Tipo == "decimal" ? c.Escala : 4);
                        return Convert.ToDecimal(v, Inv);
                    case "datetime": case "smalldatetime": case "date":
                        {
                            if (v is long || v is double) return Base1900.AddDays(Convert.ToDouble(v));
                            if (v is byte[]) throw new FormatException();
                            if (((string)v).Trim().Length == 0) return Base1900; // as SQL Server: '' is 1900-01-01
                            if (!TentaData((string)v, out DateTime dt)) throw new FormatException();
                            return c.Tipo == "date" ? dt.Date : dt;
                        }
                    case "uniqueidentifier":
                        return v is byte[] g ? new Guid(g) : Guid.Parse((string)v);
                    case "binary": case "varbinary":
                        return v is byte[] ? v : v is string s2 ? Leitor.Latin.GetBytes(s2) : Encoding.ASCII.GetBytes(Convert.ToString(v, Inv));
                    default:
                        string t = v is byte[] b ? (c.Tipo[0] == 'n' ? Encoding.Unicode : Leitor.Latin).GetString(b)
                            : v is double d4 ? d4.ToString("R", Inv) : Convert.ToString(v, Inv);
                        if ((c.Tipo == "char" || c.Tipo == "nchar") && c.Tamanho > 0 && t.Length < c.Tamanho) t = t.PadRight(c.Tamanho);
                        return t;
                }
            }
            catch (Exception e) when (!(e is ErroSql))
            {
                throw new ErroSql(245, "Conversion failed when converting the value '" + Convert.ToString(v, Inv) + "' to data type " + c.Tipo + ".");
            }
        }

        /// <summary>Turns a .NET value (a parameter, a variable) into one SQLite keeps.</summary>
        public static object ParaSqlite(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case DateTime d: return d.ToString(FormatoData, Inv);
                case DateTimeOffset o: return o.DateTime.ToString(FormatoData, Inv);
                case TimeSpan t: return t.ToString();
                case Guid g: return g.ToString().ToUpperInvariant();
                case decimal m: return (double)m;
                case double _: return v;
                case float f: return (double)f;
                case string _: return v;
                case byte[] _: return v;
                default: return Convert.ToInt64(v, Inv);
            }
        }

        public static bool TentaData(string s, out DateTime d)
        {
            s = s.Trim();
            string[] formatos = { FormatoData, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm",
                "yyyyMMdd", "yyyyMMdd HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH:mm:ss.fff" };
            if (DateTime.TryParseExact(s, formatos, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            // a time alone is a time of 1900-01-01
            if (DateTime.TryParseExact(s, new[] { "HH:mm:ss", "HH:mm", "HH:mm:ss.fff", "HH:mm:ss:fff" }, Inv, DateTimeStyles.None, out d)) { d = Base1900 + d.TimeOfDay; return true; }
            return DateTime.TryParse(s, Inv, DateTimeStyles.None, out d);
        }

        /// <summary>CAST and CONVERT: the value as the named type, in the form SQLite keeps.</summary>
        public static object Converte(object v, string tipo, long estilo = -1)
        {
            if (v == null) return null;
            var c = Analisa(tipo) ?? throw new ErroSql(243, "Type " + tipo + " is not a defined system type.");
            if (EhTexto(c.Tipo))
            {
                string s;
                if (v is string sv && estilo >= 0 && TentaData(sv, out DateTime dt) && (sv.Contains("-") || sv.Contains(":"))) s = FormataData(dt, estilo);
                else if (v is double dv) s = dv.ToString(estilo < 0 && c.Tipo.Contains("char") ? "0.######" : "R", Inv);
                else s = (string)ParaColuna(new Coluna { Tipo = "varchar", Tamanho = -1 }, v);
                if (c.Tamanho > 0 && s.Length > c.Tamanho) s = s.Substring(0, c.Tamanho);
                if ((c.Tipo == "char" || c.Tipo == "nchar") && c.Tamanho > 0) s = s.PadRight(c.Tamanho);
                return s;
            }
            if (c.Tipo == "datetime" || c.Tipo == "smalldatetime" || c.Tipo == "date")
            {
                if (v is string s && (estilo == 101 || estilo == 1) && DateTime.TryParseExact(s.Trim(), new[] { "MM/dd/yyyy", "MM/dd/yy" }, Inv, DateTimeStyles.None, out DateTime us))
                    return us.ToString(FormatoData, Inv);
                var d = (DateTime)ParaColuna(c, v);
                if (c.Tipo == "date") d = d.Date;
                return d.ToString(FormatoData, Inv);
            }
            if (c.Tipo == "int" || c.Tipo == "bigint" || c.Tipo == "smallint" || c.Tipo == "tinyint")
            {
                if (v is string s && s.Contains(".")) throw new ErroSql(245, "Conversion failed when converting the varchar value '" + s + "' to data type " + c.Tipo + ".");
                if (v is string ds && TentaData(ds, out DateTime dd) && ds.Contains("-")) return (long)(dd - Base1900).TotalDays;
            }
            var r = ParaColuna(c, v is string st ? st.Trim() : v);
            return ParaSqlite(r);
        }

        public static string FormataData(DateTime d, long estilo)
        {
            string f;
            switch (estilo)
            {
                case 1: f = "MM/dd/yy"; break;
                case 101: f = "MM/dd/yyyy"; break;
                case 2: f = "yy.MM.dd"; break;
                case 102: f = "yyyy.MM.dd"; break;
                case 3: f = "dd/MM/yy"; break;
                case 103: f = "dd/MM/yyyy"; break;
                case 104: f = "dd.MM.yyyy"; break;
                case 105: f = "dd-MM-yyyy"; break;
                case 106: f = "dd MMM yyyy"; break;
                case 8: case 108: f = "HH:mm:ss"; break;
                case 110: f = "MM-dd-yyyy"; break;
                case 111: f = "yyyy/MM/dd"; break;
                case 112: f = "yyyyMMdd"; break;
                case 114: f = "HH:mm:ss:fff"; break;
                case 20: case 120: f = "yyyy-MM-dd HH:mm:ss"; break;
                case 21: case 121: case 25: f = FormatoData; break;
                case 23: f = "yyyy-MM-dd"; break;
                case 126: f = "yyyy-MM-ddTHH:mm:ss.fff"; break;
                default: return d.ToString("MMM dd yyyy h:mmtt", Inv).Replace(" 0", "  ");
            }
            return d.ToString(f, Inv);
        }
    }
}

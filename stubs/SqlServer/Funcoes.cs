// Stands in for SQL Server: the T-SQL built-in functions that SQLite lacks, registered on each connection.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public static class Funcoes
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static long versaoLinha = DateTime.UtcNow.Ticks;

        static object N(object v) => v is DBNull ? null : v;

        static DateTime? Data(object v)
        {
            v = N(v);
            if (v == null) return null;
            if (v is long || v is double) return Tipos.Base1900.AddDays(Convert.ToDouble(v));
            if (Tipos.TentaData(Convert.ToString(v, Inv), out DateTime d)) return d;
            throw new ErroSql(241, "Conversion failed when converting date and/or time from character string.");
        }

        static string Canon(DateTime d) => d.ToString(Tipos.FormatoData, Inv);

        static string Parte(object p)
        {
            switch (Convert.ToString(N(p), Inv).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new ErroSql(155, "'" + p + "' is not a recognized datepart option.", 15);
            }
        }

        static DateTime Soma(DateTime d, string parte, long n)
        {
            switch (parte)
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "week": return d.AddDays(n * 7);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        static long Diferenca(string parte, DateTime a, DateTime b)
        {
            switch (parte)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return (long)Math.Floor((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)(Trunca(b, TimeSpan.TicksPerHour) - Trunca(a, TimeSpan.TicksPerHour)).TotalHours;
                case "minute": return (long)(Trunca(b, TimeSpan.TicksPerMinute) - Trunca(a, TimeSpan.TicksPerMinute)).TotalMinutes;
                case "second": return (long)(Trunca(b, TimeSpan.TicksPerSecond) - Trunca(a, TimeSpan.TicksPerSecond)).TotalSeconds;
                case "millisecond": return (long)(b - a).TotalMilliseconds;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static DateTime Trunca(DateTime d, long passo) => new DateTime(d.Ticks / passo * passo);

        static long ParteDe(string parte, DateTime d)
        {
            switch (parte)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        public static int ObjId(string nome)
        {
            unchecked
            {
                int h = 17;
                foreach (char c in nome.ToLowerInvariant()) h = h * 31 + c;
                return (h & 0x3FFFFFFF) | 0x1000;
            }
        }

        public static string NomeObjeto(string n)
        {
            n = n.Trim();
            int p = n.LastIndexOf('.');
            if (p >= 0) n = n.Substring(p + 1);
            return n.Trim('[', ']', '"');
        }

        static int Checksum(object[] a)
        {
            unchecked
            {
                int h = 0;
                foreach (var v in a)
                {
                    string s = N(v) == null ? "\0" : v is byte[] b ? Convert.ToBase64String(b) : Convert.ToString(v, Inv);
                    foreach (char c in s) h = (h << 4 | (int)((uint)h >> 28)) ^ c;
                }
                return h;
            }
        }

        public static void Registra(Conexao con, Dados dados)
        {
            var c = con.Sqlite;
            void F(string nome, Func<object[], object> f) => c.CreateFunction(nome, (object[] a) =>
            {
                try { return f(a.Select(N).ToArray()); }
                catch (ErroSql e) { throw new SqliteException("#" + e.Numero + "#" + e.Message, 1); }
            }, false);

            F("__conv", a => Tipos.Converte(a[1], (string)a[0], a.Length > 2 && a[2] != null ? Convert.ToInt64(a[2], Inv) : -1));
            F("__tryconv", a => { try { return Tipos.Converte(a[1], (string)a[0], a.Length > 2 && a[2] != null ? Convert.ToInt64(a[2], Inv) : -1); } catch { return null; } });
            F("__len", a => a[0] == null ? null : (object)(long)Convert.ToString(a[0], Inv).TrimEnd(' ').Length);
            F("__nomeobj", a => a[0] == null ? null : NomeObjeto((string)a[0]));
            F("__objid", a => (long)ObjId((string)a[0]));
            F("__tipobase", a => Tipos.Analisa(a[0] as string)?.Tipo ?? ((string)a[0] ?? "").ToLowerInvariant());
            F("__tamanho", a => { var t = Tipos.Analisa(a[0] as string); return t != null && Tipos.EhTexto(t.Tipo) ? (object)(long)t.Tamanho : null; });
            F("__checksum", a => (long)Checksum(a));
            c.CreateAggregate("__checksum_agg", 0L, (long acc, object[] a) => N(a[0]) == null ? acc : acc ^ Convert.ToInt64(a[0], Inv), acc => acc, false);
            F("charindex", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                string s = Convert.ToString(a[1], Inv), p = Convert.ToString(a[0], Inv);
                int ini = a.Length > 2 && a[2] != null ? Math.Max(0, Convert.ToInt32(a[2], Inv) - 1) : 0;
                if (ini > s.Length) return 0L;
                return (long)(s.IndexOf(p, ini, StringComparison.OrdinalIgnoreCase) + 1);
            });
            F("dateadd", a => { var d = Data(a[2]); return d == null || a[1] == null ? null : Canon(Soma(d.Value, Parte(a[0]), Convert.ToInt64(a[1], Inv))); });
            F("datediff", a => { var x = Data(a[1]); var y = Data(a[2]); return x == null || y == null ? null : (object)Diferenca(Parte(a[0]), x.Value, y.Value); });
            F("datepart", a => { var d = Data(a[1]); return d == null ? null : (object)ParteDe(Parte(a[0]), d.Value); });
            F("datename", a =>
            {
                var d = Data(a[1]);
                if (d == null) return null;
                string p = Parte(a[0]);
                return p == "month" ? d.Value.ToString("MMMM", Inv) : p == "weekday" ? d.Value.DayOfWeek.ToString() : ParteDe(p, d.Value).ToString(Inv);
            });
            F("year", a => { var d = Data(a[0]); return d == null ? null : (object)(long)d.Value.Year; });
            F("month", a => { var d = Data(a[0]); return d == null ? null : (object)(long)d.Value.Month; });
            F("day", a => { var d = Data(a[0]); return d == null ? null : (object)(long)d.Value.Day; });
            F("newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
            F("__rowversion", a => { var b = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref versaoLinha)); Array.Reverse(b); return b; });
            F("__left", a => a[0] == null || a[1] == null ? null : new string(Convert.ToString(a[0], Inv).Take(Convert.ToInt32(a[1], Inv)).ToArray()));
            F("__right", a =>
            {
                if (a[0] == null || a[1] == null) return null;
                string s = Convert.ToString(a[0], Inv); int n = Math.Min(s.Length, Convert.ToInt32(a[1], Inv));
                return s.Substring(s.Length - n);
            });
            F("replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(Convert.ToString(a[0], Inv), Math.Max(0, Convert.ToInt32(a[1], Inv)))));
            F("space", a => a[0] == null ? null : new string(' ', Math.Max(0, Convert.ToInt32(a[0], Inv))));
            F("concat", a => string.Concat(a.Select(x => x == null ? "" : x is double d ? d.ToString("R", Inv) : Convert.ToString(x, Inv))));
            F("ceiling", a => a[0] == null ? null : (object)(long)Math.Ceiling(Convert.ToDouble(a[0], Inv)));
            F("floor", a => a[0] == null ? null : (object)(long)Math.Floor(Convert.ToDouble(a[0], Inv)));
            F("power", a => a[0] == null || a[1] == null ? null : (object)Math.Pow(Convert.ToDouble(a[0], Inv), Convert.ToDouble(a[1], Inv)));
            F("sqrt", a => a[0] == null ? null : (object)Math.Sqrt(Convert.ToDouble(a[0], Inv)));
            F("isnumeric", a => a[0] != null && double.TryParse(Convert.ToString(a[0], Inv), NumberStyles.Any, Inv, out _) ? 1L : 0L);
            F("isdate", a => a[0] is string s && Tipos.TentaData(s, out _) ? 1L : 0L);
            F("db_id", a => a.Length == 0 || a[0] == null ? (long)dados.Id(con.Nome) : (object)(dados.Id((string)a[0]) is int i && i > 0 ? (long)i : (long?)null));
            // FILEPROPERTY(arquivo, 'SpaceUsed'): the 8 KB pages in use in the data file (the log keeps none)
            F("fileproperty", a => Convert.ToString(a[0], Inv).EndsWith("_log", StringComparison.OrdinalIgnoreCase) ? 0L
                : con.Roda("SELECT ((SELECT page_count FROM pragma_page_count()) - (SELECT freelist_count FROM pragma_freelist_count())) * (SELECT page_size FROM pragma_page_size()) / 8192", null)[0].Linhas[0][0]);
            F("host_name", a => Environment.MachineName);
            F("suser_sname", a => "sa");
            F("suser_name", a => "sa");
            F("app_name", a => "");
            F("serverproperty", a => Convert.ToString(a[0], Inv).ToLowerInvariant() == "productversion" ? "10.50.1600.1" : Convert.ToString(a[0], Inv).ToLowerInvariant() == "servername" ? Environment.MachineName : null);
        }
    }
}

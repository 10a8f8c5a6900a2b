// Stands in for SQL Server: TDS packets and tokens, read from and written to the client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStub
{
    /// <summary>One message from the client: the packets of a request joined together.</summary>
    public class Mensagem
    {
        public byte Tipo;
        public byte Status;
        public byte[] Dados;
    }

    /// <summary>Reads and writes TDS packets on the client's stream.</summary>
    public class Pacotes
    {
        public const byte Lote = 1, Rpc = 3, Resposta = 4, Atencao = 6, Login7 = 16, Gerenciador = 14, PreLogin = 18;
        readonly Stream fluxo;
        public int Tamanho = 4096;

        public Pacotes(Stream fluxo) { this.fluxo = fluxo; }

        public Mensagem Ler()
        {
            var dados = new MemoryStream();
            Mensagem m = null;
            var cab = new byte[8];
            while (true)
            {
                if (!LerTudo(cab, 8)) return null;
                int tam = (cab[2] << 8) | cab[3];
                var corpo = new byte[tam - 8];
                if (!LerTudo(corpo, corpo.Length)) return null;
                if (m == null) m = new Mensagem { Tipo = cab[0], Status = cab[1] };
                dados.Write(corpo, 0, corpo.Length);
                if ((cab[1] & 1) != 0) break;
            }
            m.Dados = dados.ToArray();
            return m;
        }

        bool LerTudo(byte[] b, int n)
        {
            int lido = 0;
            while (lido < n)
            {
                int r = fluxo.Read(b, lido, n - lido);
                if (r <= 0) return false;
                lido += r;
            }
            return true;
        }

        public void Enviar(byte tipo, byte[] dados)
        {
            int max = Tamanho - 8, pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, dados.Length - pos);
                var p = new byte[n + 8];
                p[0] = tipo;
                p[1] = (byte)(pos + n >= dados.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = id++;
                Buffer.BlockCopy(dados, pos, p, 8, n);
                fluxo.Write(p, 0, p.Length);
                pos += n;
            } while (pos < dados.Length);
            fluxo.Flush();
        }
    }

    /// <summary>Reads the little-endian values of a request.</summary>
    public class Leitor
    {
        public readonly byte[] B;
        public int Pos;
        public Leitor(byte[] b, int pos = 0) { B = b; Pos = pos; }
        public bool Fim => Pos >= B.Length;
        public byte U8() => B[Pos++];
        public ushort U16() { var v = BitConverter.ToUInt16(B, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(B, Pos); Pos += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(B, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(B, Pos, r, 0, n); Pos += n; return r; }
        public string Ucs2(int chars) { var s = Encoding.Unicode.GetString(B, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() => Ucs2(U8());
        public string UsVarchar() => Ucs2(U16());

        /// <summary>Skips the ALL_HEADERS block that starts batches, RPCs and transaction requests.</summary>
        public void PulaCabecalhos()
        {
            int total = BitConverter.ToInt32(B, Pos);
            Pos += total;
        }

        /// <summary>Reads a PLP value (varchar(max) and the like); null when the length says so.</summary>
        public byte[] Plp()
        {
            ulong total = (ulong)I64();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = I32();
                if (n == 0) break;
                ms.Write(B, Pos, n);
                Pos += n;
            }
            return ms.ToArray();
        }

        /// <summary>TYPE_INFO: the type byte and what follows it.</summary>
        public class Info { public byte T; public int Max; public byte Prec, Esc; }

        public Info LeInfo()
        {
            var i = new Info { T = U8() };
            switch (i.T)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: i.Max = U8(); break;
                case 0x6A: case 0x6C: i.Max = U8(); i.Prec = U8(); i.Esc = U8(); break;
                case 0x29: case 0x2A: case 0x2B: i.Esc = U8(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: i.Max = U16(); Bytes(5); break;
                case 0xA5: case 0xAD: i.Max = U16(); break;
                case 0x23: case 0x63: i.Max = I32(); Bytes(5); break;
                case 0x22: i.Max = I32(); break;
                case 0xF1: if (U8() != 0) { BVarchar(); BVarchar(); UsVarchar(); } i.Max = 0xFFFF; break;
            }
            return i;
        }

        /// <summary>Reads one typed parameter value of an RPC request (TYPE_INFO and value).</summary>
        public object ValorTipado(out string tipo) => Valor(LeInfo(), out tipo);

        /// <summary>Reads one value of the type that i describes; tipo gets its T-SQL name.</summary>
        public object Valor(Info info, out string tipo)
        {
            byte t = info.T;
            switch (t)
            {
                case 0x30: tipo = "tinyint"; return (long)U8();
                case 0x34: tipo = "smallint"; return (long)(short)U16();
                case 0x38: tipo = "int"; return (long)I32();
                case 0x7F: tipo = "bigint"; return I64();
                case 0x32: tipo = "bit"; return U8() != 0;
                case 0x3E: tipo = "float"; { var v = BitConverter.ToDouble(B, Pos); Pos += 8; return v; }
                case 0x3B: tipo = "real"; { var v = BitConverter.ToSingle(B, Pos); Pos += 4; return (double)v; }
                case 0x3D: tipo = "datetime"; return DataHora(8);
                case 0x3A: tipo = "smalldatetime"; return DataHora(4);
                case 0x3C: tipo = "money"; return Dinheiro(8);
                case 0x7A: tipo = "smallmoney"; return Dinheiro(4);
                case 0x26:
                    {
                        int max = info.Max, n = U8();
                        tipo = max == 1 ? "tinyint" : max == 2 ? "smallint" : max == 4 ? "int" : "bigint";
                        if (n == 0) return null;
                        long v = n == 1 ? U8() : n == 2 ? (short)U16() : n == 4 ? I32() : I64();
                        return v;
                    }
                case 0x68: { tipo = "bit"; int n = U8(); return n == 0 ? null : (object)(U8() != 0); }
                case 0x6D:
                    {
                        int n = U8(); tipo = info.Max == 4 ? "real" : "float";
                        if (n == 0) return null;
                        double v = n == 4 ? BitConverter.ToSingle(B, Pos) : BitConverter.ToDouble(B, Pos);
                        Pos += n; return v;
                    }
                case 0x6E: { tipo = "money"; int n = U8(); return n == 0 ? null : (object)Dinheiro(n); }
                case 0x6F: { tipo = info.Max == 4 ? "smalldatetime" : "datetime"; int n = U8(); return n == 0 ? null : (object)DataHora(n); }
                case 0x24: { tipo = "uniqueidentifier"; int n = U8(); return n == 0 ? null : (object)new Guid(Bytes(16)); }
                case 0x6A:
                case 0x6C:
                    {
                        byte esc = info.Esc;
                        tipo = "decimal(" + info.Prec + "," + esc + ")";
                        int n = U8();
                        if (n == 0) return null;
                        bool pos = U8() == 1;
                        var m = new BigInteger(Concat(Bytes(n - 1), new byte[] { 0 }));
                        decimal d = (decimal)m;
                        for (int i = 0; i < esc; i++) d /= 10;
                        return pos ? d : -d;
                    }
                case 0x28: { tipo = "date"; int n = U8(); return n == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(U24()); }
                case 0x29:
                    {
                        tipo = "time"; int n = U8();
                        if (n == 0) return null;
                        return new TimeSpan(Hora(n, info.Esc));
                    }
                case 0x2A:
                case 0x2B:
                    {
                        tipo = "datetime"; int n = U8();
                        if (n == 0) return null;
                        int nh = n - 3 - (t == 0x2B ? 2 : 0);
                        long ticks = Hora(nh, info.Esc);
                        var d = new DateTime(1, 1, 1).AddDays(U24()).AddTicks(ticks);
                        if (t == 0x2B) d = d.AddMinutes((short)U16());
                        return d;
                    }
                case 0xA7:
                case 0xAF:
                case 0xE7:
                case 0xEF:
                    {
                        int max = info.Max;
                        bool uni = t == 0xE7 || t == 0xEF;
                        tipo = (uni ? "nvarchar" : "varchar") + "(" + (max == 0xFFFF ? "max" : (uni ? max / 2 : max).ToString()) + ")";
                        byte[] b;
                        if (max == 0xFFFF) b = Plp();
                        else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                        if (b == null) return null;
                        return uni ? Encoding.Unicode.GetString(b) : Latin.GetString(b);
                    }
                case 0xA5:
                case 0xAD:
                    {
                        int max = info.Max; tipo = "varbinary(" + (max == 0xFFFF ? "max" : max.ToString()) + ")";
                        if (max == 0xFFFF) return Plp();
                        int n = U16(); return n == 0xFFFF ? null : Bytes(n);
                    }
                case 0x23:
                case 0x63:
                case 0x22:
                    {
                        tipo = t == 0x23 ? "text" : t == 0x63 ? "ntext" : "image";
                        int n = I32();
                        if (n == -1) return null;
                        var b = Bytes(n);
                        return t == 0x63 ? Encoding.Unicode.GetString(b) : t == 0x23 ? Latin.GetString(b) : (object)b;
                    }
                case 0xF1:
                    {
                        tipo = "xml";
                        var b = Plp();
                        return b == null ? null : Encoding.Unicode.GetString(b);
                    }
                default:
                    throw new ErroSql(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + t.ToString("X2") + " is not supported.");
            }
        }

        int U24() { int v = B[Pos] | (B[Pos + 1] << 8) | (B[Pos + 2] << 16); Pos += 3; return v; }

        long Hora(int n, byte esc)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)B[Pos + i] << (8 * i);
            Pos += n;
            for (int i = esc; i < 7; i++) v *= 10;
            return v;
        }

        DateTime DataHora(int n)
        {
            if (n == 4) { int dias = U16(); int min = U16(); return Tipos.Base1900.AddDays(dias).AddMinutes(min); }
            int d = I32(); uint t = (uint)I32();
            return Tipos.Base1900.AddDays(d).AddMilliseconds(Math.Round(t * 10 / 3.0));
        }

        decimal Dinheiro(int n)
        {
            long v = n == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
            return v / 10000m;
        }

        static byte[] Concat(byte[] a, byte[] b) { var r = new byte[a.Length + b.Length]; a.CopyTo(r, 0); b.CopyTo(r, a.Length); return r; }

        public static readonly Encoding Latin = ObtemLatin();
        static Encoding ObtemLatin()
        {
            try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding("iso-8859-1"); }
        }
    }

    /// <summary>Builds the token stream of a response.</summary>
    public class Escritor
    {
        public readonly MemoryStream Ms = new MemoryStream();
        public static readonly byte[] Colacao = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public void U8(int v) => Ms.WriteByte((byte)v);
        public void U16(int v) { U8(v); U8(v >> 8); }
        public void I32(int v) { var b = BitConverter.GetBytes(v); Ms.Write(b, 0, 4); }
        public void I64(long v) { var b = BitConverter.GetBytes(v); Ms.Write(b, 0, 8); }
        public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
        public void BVarchar(string s) { s = s ?? ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarchar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void Done(byte token, int status, int cmd, long linhas)
        {
            U8(token); U16(status); U16(cmd); I64(linhas);
        }

        public void Erro(bool erro, int numero, int estado, int classe, string texto, string proc, int linha)
        {
            var e = new Escritor();
            e.I32(numero); e.U8(estado); e.U8(classe); e.UsVarchar(texto); e.BVarchar("SQLSTUB"); e.BVarchar(proc ?? ""); e.I32(linha);
            U8(erro ? 0xAA : 0xAB); U16((int)e.Ms.Length); Bytes(e.Ms.ToArray());
        }

        public void EnvChangeTexto(int tipo, string novo, string antigo)
        {
            var e = new Escritor();
            e.U8(tipo); e.BVarchar(novo); e.BVarchar(antigo);
            U8(0xE3); U16((int)e.Ms.Length); Bytes(e.Ms.ToArray());
        }

        public void EnvChangeBytes(int tipo, byte[] novo, byte[] antigo)
        {
            U8(0xE3); U16(1 + 1 + novo.Length + 1 + antigo.Length);
            U8(tipo); U8(novo.Length); Bytes(novo); U8(antigo.Length); Bytes(antigo);
        }

        /// <summary>COLMETADATA for the columns of a result set.</summary>
        public void Colunas(IList<Coluna> colunas)
        {
            U8(0x81); U16(colunas.Count);
            foreach (var c in colunas)
            {
                I32(0); U16(c.Identidade ? 0x11 : 1);
                InfoTipo(c);
                BVarchar(c.Nome);
            }
        }

        public void InfoTipo(Coluna c)
        {
            switch (c.Tipo)
            {
                case "tinyint": U8(0x26); U8(1); break;
                case "smallint": U8(0x26); U8(2); break;
                case "int": U8(0x26); U8(4); break;
                case "bigint": U8(0x26); U8(8); break;
                case "bit": U8(0x68); U8(1); break;
                case "float": U8(0x6D); U8(8); break;
                case "real": U8(0x6D); U8(4); break;
                case "money": U8(0x6E); U8(8); break;
                case "smallmoney": U8(0x6E); U8(4); break;
                case "datetime": U8(0x6F); U8(8); break;
                case "smalldatetime": U8(0x6F); U8(4); break;
                case "date": U8(0x28); break;
                case "decimal": case "numeric": U8(0x6A); U8(17); U8(c.Precisao); U8(c.Escala); break;
                case "uniqueidentifier": U8(0x24); U8(16); break;
                case "char": case "varchar":
                    U8(c.Tipo == "char" && c.Tamanho > 0 ? 0xAF : 0xA7); U16(c.Tamanho < 0 ? 0xFFFF : c.Tamanho); Bytes(Colacao); break;
                case "nchar": case "nvarchar":
                    U8(c.Tipo == "nchar" && c.Tamanho > 0 ? 0xEF : 0xE7); U16(c.Tamanho < 0 ? 0xFFFF : c.Tamanho * 2); Bytes(Colacao); break;
                case "binary": case "varbinary":
                    U8(c.Tipo == "binary" && c.Tamanho > 0 ? 0xAD : 0xA5); U16(c.Tamanho < 0 ? 0xFFFF : c.Tamanho); break;
                default: throw new InvalidOperationException(c.Tipo);
            }
        }

        /// <summary>One value, in the form that InfoTipo announced; v is already of the column's .NET type.</summary>
        public void Valor(Coluna c, object v)
        {
            switch (c.Tipo)
            {
                case "tinyint": case "smallint": case "int": case "bigint":
                    {
                        int n = c.Tipo == "tinyint" ? 1 : c.Tipo == "smallint" ? 2 : c.Tipo == "int" ? 4 : 8;
                        if (v == null) { U8(0); return; }
                        U8(n); var b = BitConverter.GetBytes(Convert.ToInt64(v)); Ms.Write(b, 0, n); return;
                    }
                case "bit": if (v == null) U8(0); else { U8(1); U8((bool)v ? 1 : 0); } return;
                case "float": if (v == null) U8(0); else { U8(8); Bytes(BitConverter.GetBytes((double)v)); } return;
                case "real": if (v == null) U8(0); else { U8(4); Bytes(BitConverter.GetBytes((float)(double)v)); } return;
                case "money": case "smallmoney":
                    {
                        if (v == null) { U8(0); return; }
                        long m = (long)decimal.Round((decimal)v * 10000m);
                        if (c.Tipo == "smallmoney") { U8(4); I32((int)m); }
                        else { U8(8); I32((int)(m >> 32)); I32((int)m); }
                        return;
                    }
                case "datetime": case "smalldatetime":
                    {
                        if (v == null) { U8(0); return; }
                        var d = (DateTime)v;
                        int dias = (int)(d.Date - Tipos.Base1900).TotalDays;
                        if (c.Tipo == "smalldatetime") { U8(4); U16(dias); U16((int)d.TimeOfDay.TotalMinutes); return; }
                        U8(8); I32(dias); I32((int)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
                        return;
                    }
                case "date":
                    {
                        if (v == null) { U8(0); return; }
                        int dias = (int)(((DateTime)v).Date - new DateTime(1, 1, 1)).TotalDays;
                        U8(3); U8(dias); U8(dias >> 8); U8(dias >> 16); return;
                    }
                case "decimal": case "numeric":
                    {
                        if (v == null) { U8(0); return; }
                        decimal d = decimal.Round((decimal)v, c.Escala);
                        var m = BigInteger.Parse(Math.Abs(d).ToString("F" + c.Escala, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""));
                        var b = m.ToByteArray();
                        var r = new byte[16];
                        Buffer.BlockCopy(b, 0, r, 0, Math.Min(16, b.Length));
                        U8(17); U8(d < 0 ? 0 : 1); Bytes(r); return;
                    }
                case "uniqueidentifier": if (v == null) U8(0); else { U8(16); Bytes(((Guid)v).ToByteArray()); } return;
                case "char": case "varchar": case "nchar": case "nvarchar": case "binary": case "varbinary":
                    {
                        byte[] b = v == null ? null : v is byte[] bb ? bb
                            : (c.Tipo[0] == 'n' ? Encoding.Unicode : Leitor.Latin).GetBytes((string)v);
                        if (c.Tamanho < 0)
                        {
                            if (b == null) { I64(-1); return; }
                            I64(b.Length);
                            if (b.Length > 0) { I32(b.Length); Bytes(b); }
                            I32(0);
                            return;
                        }
                        if (b == null) { U16(0xFFFF); return; }
                        U16(b.Length); Bytes(b); return;
                    }
            }
        }
    }
}

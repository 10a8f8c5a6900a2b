// Stand-in for the scales: the PTOL link framing as the scale firmware reads and writes it.
using System;
using System.Collections.Generic;
using System.Text;

namespace Balancas
{
    /// <summary>
    /// STX, opcode bytes, data (DLE doubled and closed by DLE ETX in binary mode), ETX, checksum
    /// (two's complement of the byte sum of opcode and data). Encrypted links (HC01) carry the data
    /// ciphered by Emb1406 with the scale key, the plaintext padded with spaces to 8-byte blocks.
    /// </summary>
    public class Ptol
    {
        public const byte STX = 0x02, ETX = 0x03, ENQ = 0x05, ACK = 0x06, DLE = 0x10, NAK = 0x15;

        public int BytesOpcode = 2;
        public bool Binario = true;
        public string Chave;

        readonly List<byte> _opcode = new List<byte>();
        readonly List<byte> _dado = new List<byte>();
        int _estado; // 0 aguarda STX, 1 opcode, 2 dado, 3 dado após DLE, 4 checksum

        /// <summary>Quadro lido: opcode, dado em claro e se veio cifrado.</summary>
        public class Quadro
        {
            public string Opcode;
            public byte[] Dado;
            public bool Cifrado;
        }

        public List<Quadro> Trata(byte[] buffer, int qtd)
        {
            var prontos = new List<Quadro>();
            for (int i = 0; i < qtd; i++)
            {
                byte b = buffer[i];
                switch (_estado)
                {
                    case 0:
                        if (b == STX) { _opcode.Clear(); _dado.Clear(); _estado = 1; }
                        break;
                    case 1:
                        _opcode.Add(b);
                        if (_opcode.Count == BytesOpcode) _estado = 2;
                        break;
                    case 2:
                        if (Binario && b == DLE) _estado = 3;
                        else if (!Binario && b == ETX) _estado = 4;
                        else _dado.Add(b);
                        break;
                    case 3:
                        if (b == ETX) _estado = 4;
                        else { _dado.Add(b); _estado = 2; }
                        break;
                    case 4:
                        var q = Abre(b);
                        if (q != null) prontos.Add(q);
                        _estado = 0;
                        break;
                }
            }
            return prontos;
        }

        Quadro Abre(byte checksum)
        {
            var q = new Quadro { Opcode = Texto(_opcode.ToArray()), Dado = _dado.ToArray() };
            var claro = Decifra(q.Dado);
            if (claro != null)
            {
                q.Dado = claro;
                q.Cifrado = true;
            }
            return Soma(_opcode.ToArray(), q.Dado) == checksum ? q : null;
        }

        public byte[] Gera(string opcode, byte[] dado, bool cifrado)
        {
            var op = Bytes(opcode);
            if (cifrado) dado = Preenche(dado);
            byte cks = Soma(op, dado);
            if (cifrado) dado = Cifra(dado);
            var saida = new List<byte> { STX };
            saida.AddRange(op);
            foreach (var b in dado)
            {
                saida.Add(b);
                if (Binario && b == DLE) saida.Add(DLE);
            }
            if (Binario) saida.Add(DLE);
            saida.Add(ETX);
            saida.Add(cks);
            return saida.ToArray();
        }

        static byte Soma(byte[] opcode, byte[] dado)
        {
            byte s = 0;
            foreach (var b in opcode) s += b;
            foreach (var b in dado) s += b;
            return (byte)((~s) + 1);
        }

        static byte[] Preenche(byte[] dado)
        {
            var r = new byte[dado.Length + 8 - dado.Length % 8];
            Buffer.BlockCopy(dado, 0, r, 0, dado.Length);
            for (int i = dado.Length; i < r.Length; i++) r[i] = 0x20;
            return r;
        }

        /// <summary>The cipher reads at least 4 key bytes; a short key is completed with zeros.</summary>
        byte[] ChaveBytes()
        {
            var chave = Bytes(Chave);
            Array.Resize(ref chave, Math.Max(chave.Length, 16));
            return chave;
        }

        unsafe byte[] Cifra(byte[] claro)
        {
            var chave = ChaveBytes();
            var saida = new byte[claro.Length + 8];
            fixed (byte* c = chave, o = claro, d = saida)
                new talnevan.standard.emb.Emb1406().CriptografaMensagem(c, o, d, claro.Length);
            return saida;
        }

        /// <summary>Null when there is no key or the block is not the cipher's (a plain frame).</summary>
        unsafe byte[] Decifra(byte[] dado)
        {
            if (string.IsNullOrEmpty(Chave) || dado.Length < 16 || dado.Length % 8 != 0) return null;
            var chave = ChaveBytes();
            var saida = new byte[dado.Length];
            int ok;
            fixed (byte* c = chave, o = dado, d = saida)
                ok = new talnevan.standard.emb.Emb1406().DesCriptografaMensagem(c, o, d, dado.Length);
            if (ok != 1) return null;
            Array.Resize(ref saida, dado.Length - 8);
            return saida;
        }

        public static byte[] Bytes(string s)
        {
            var r = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) r[i] = (byte)s[i];
            return r;
        }

        public static string Texto(byte[] b)
        {
            var sb = new StringBuilder();
            foreach (var c in b) sb.Append((char)c);
            return sb.ToString();
        }

        public static string Hex(byte[] b)
        {
            return BitConverter.ToString(b).Replace("-", " ");
        }
    }
}

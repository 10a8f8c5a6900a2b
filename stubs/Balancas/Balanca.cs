// Stand-in for the scales: one scale on its own TCP port, answering the drivers' PTOL commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Balancas
{
    /// <summary>
    /// Commands, as the drivers build them (payload after the opcode starts with the scale address in BCD):
    /// "SB" state check and "S\xEE" load-number request: answered "SA" + address + load number (4 digits)
    /// + version (8) + program version (8) + labels printed (6), the fields of the program's EstadoBalanca.
    /// "SA" opens a load; "S?" carries one frame of it: frame (2, high first), size (2), flag ('R' first,
    /// '0' middle, 'F' last), CRC (4), data. Each frame is answered "SA" + 0x3F + frame (2) + 'S'.
    /// On 'F' the joined load is kept as carga_NNNN.bin in the scale's folder and the load number goes up.
    /// Every frame read is logged in quadros.log.
    /// Header-7 scales (Header7 set) send "S?" as frame (4, low first), size (4), CRC (4), data, and are
    /// answered "SA" + 0x3F + frame (4) + 'S'; the last frame is the one whose load header has its
    /// UltimoFrame flag (data byte 7) set to '1'.
    /// </summary>
    public class Balanca
    {
        public int Codigo;
        public string Versao = "7.00.00";
        public string VersaoPrograma = "";
        public int NumeroCarga;
        public int Etiquetas;
        public string Pasta;
        public string Chave;
        public bool Binario = true;
        public bool Header7;

        TcpListener _servidor;
        readonly List<byte> _carga = new List<byte>();
        readonly object _trava = new object();

        public void Inicia(IPAddress ip, int porta)
        {
            Directory.CreateDirectory(Pasta);
            _servidor = new TcpListener(ip, porta);
            _servidor.Start();
            new Thread(Aceita) { IsBackground = true }.Start();
        }

        public void Para()
        {
            _servidor?.Stop();
        }

        void Aceita()
        {
            try
            {
                while (true)
                {
                    var cliente = _servidor.AcceptTcpClient();
                    new Thread(() => Atende(cliente)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Atende(TcpClient cliente)
        {
            var ptol = new Ptol { Chave = Chave, Binario = Binario };
            var buffer = new byte[8192];
            try
            {
                using (cliente)
                {
                    var rede = cliente.GetStream();
                    int lidos;
                    while ((lidos = rede.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        foreach (var q in ptol.Trata(buffer, lidos))
                        {
                            var resposta = Responde(q);
                            if (resposta != null)
                            {
                                var quadro = ptol.Gera("SA", resposta, q.Cifrado);
                                rede.Write(quadro, 0, quadro.Length);
                            }
                        }
                    }
                }
            }
            catch (IOException) { }
        }

        byte[] Responde(Ptol.Quadro q)
        {
            lock (_trava)
            {
                var d = q.Dado;
                Registra(q.Opcode, d.Length > 16 && q.Opcode == "S?" ? Sub(d, 0, 10) : d);
                switch (q.Opcode)
                {
                    case "SB":
                    case "S\u00EE":
                        return Estado();
                    case "SA":
                        _carga.Clear();
                        return null;
                    case "S?":
                        return Frame(d);
                }
                return null;
            }
        }

        byte[] Estado()
        {
            var texto = NumeroCarga.ToString("D4") + Versao.PadRight(8).Substring(0, 8)
                        + VersaoPrograma.PadRight(8).Substring(0, 8) + Etiquetas.ToString("D6");
            var r = new byte[1 + texto.Length];
            r[0] = Bcd(Codigo);
            Buffer.BlockCopy(Ptol.Bytes(texto), 0, r, 1, texto.Length);
            return r;
        }

        byte[] Frame(byte[] d)
        {
            if (Header7) return Frame7(d);
            if (d.Length < 10) return null;
            int frame = (d[1] << 8) | d[2];
            int tamanho = Math.Min((d[3] << 8) | d[4], d.Length - 10);
            char flag = (char)d[5];
            if (frame == 1) _carga.Clear();
            _carga.AddRange(Sub(d, 10, tamanho));
            if (flag == 'F')
            {
                NumeroCarga++;
                File.WriteAllBytes(Path.Combine(Pasta, "carga_" + NumeroCarga.ToString("D4") + ".bin"), _carga.ToArray());
                _carga.Clear();
            }
            return new byte[] { 0x3F, d[1], d[2], (byte)'S' };
        }

        byte[] Frame7(byte[] d)
        {
            if (d.Length < 13) return null;
            uint frame = BitConverter.ToUInt32(d, 1);
            int tamanho = Math.Min(BitConverter.ToInt32(d, 5), d.Length - 13);
            var dados = Sub(d, 13, tamanho);
            if (frame == 1) _carga.Clear();
            _carga.AddRange(dados);
            if (dados.Length > 7 && dados[7] == (byte)'1')
            {
                NumeroCarga++;
                File.WriteAllBytes(Path.Combine(Pasta, "carga_" + NumeroCarga.ToString("D4") + ".bin"), _carga.ToArray());
                _carga.Clear();
            }
            return new byte[] { 0x3F, d[1], d[2], d[3], d[4], (byte)'S' };
        }

        void Registra(string opcode, byte[] dado)
        {
            File.AppendAllText(Path.Combine(Pasta, "quadros.log"),
                DateTime.Now.ToString("HH:mm:ss.fff") + " " + Ptol.Hex(Ptol.Bytes(opcode)) + " | " + Ptol.Hex(dado) + Environment.NewLine);
        }

        static byte[] Sub(byte[] b, int inicio, int qtd)
        {
            var r = new byte[qtd];
            Buffer.BlockCopy(b, inicio, r, 0, qtd);
            return r;
        }

        public static byte Bcd(int valor)
        {
            valor %= 100;
            return (byte)(((valor / 10) << 4) | (valor % 10));
        }
    }
}

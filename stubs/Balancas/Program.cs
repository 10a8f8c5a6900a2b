// Stand-in for the scales: starts N scales on this machine, or acts as a scale that sends to the program's servers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Balancas
{
    /// <summary>
    /// mono Balancas.exe servir [--quantidade N] [--ip 127.0.0.1] [--porta 4001] [--ip-por-balanca]
    ///     [--porta-ftp P] [--chave K] [--texto] [--desligadas 2,3] [--versao V] [--dados pasta]
    ///   Scale i (1..N) answers the PTOL link on ip:porta+i-1, or with --ip-por-balanca on the ip whose
    ///   last number is raised by i-1, same port (the program wants one IP per scale); with --porta-ftp
    ///   it also serves FTP on porta-ftp+i-1 (same rule). Switched-off scales listen on nothing.
    /// mono Balancas.exe enviar ip porta opcode texto [--chave K] [--espera ms]
    ///   One PTOL frame to a program's server (019 GerenciadorWeb: transactions, load number, state...),
    ///   framed as the scale sends it to that server (no DLE before ETX); like a scale, it repeats the
    ///   frame while no answer comes (the server registers a connection before it reads from it).
    /// mono Balancas.exe wm ip porta registro...
    ///   Remote load records to 049 WM: each as STX record ETX; "?NNN" asks the state of scale NNN (ETX NNN ENQ).
    ///   Like enviar, it repeats a frame while no answer comes ("sem resposta" after five tries), and
    ///   sends the next one once the whole answer to it has come.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0) { Console.WriteLine("uso: servir | enviar ip porta opcode texto | wm ip porta registro..."); return 1; }
            var opcoes = Opcoes(args.Skip(1).ToArray(), out var posicionais);
            switch (args[0])
            {
                case "servir": return Servir(opcoes);
                case "enviar": return Enviar(posicionais, opcoes);
                case "wm": return Wm(posicionais);
            }
            Console.WriteLine("comando desconhecido: " + args[0]);
            return 1;
        }

        static Dictionary<string, string> Opcoes(string[] args, out List<string> posicionais)
        {
            var r = new Dictionary<string, string>();
            posicionais = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--")) { posicionais.Add(args[i]); continue; }
                bool semValor = i + 1 >= args.Length || args[i + 1].StartsWith("--");
                r[args[i].Substring(2)] = semValor ? "" : args[++i];
            }
            return r;
        }

        static string Op(Dictionary<string, string> o, string nome, string padrao)
        {
            return o.TryGetValue(nome, out var v) ? v : padrao;
        }

        static IPAddress Ip(IPAddress baseIp, int deslocamento)
        {
            var b = baseIp.GetAddressBytes();
            b[3] = (byte)(b[3] + deslocamento);
            return new IPAddress(b);
        }

        static int Servir(Dictionary<string, string> o)
        {
            int quantidade = int.Parse(Op(o, "quantidade", "1"));
            var ip = IPAddress.Parse(Op(o, "ip", "127.0.0.1"));
            int porta = int.Parse(Op(o, "porta", "4001"));
            bool ipPorBalanca = o.ContainsKey("ip-por-balanca");
            int portaFtp = int.Parse(Op(o, "porta-ftp", "0"));
            var desligadas = Op(o, "desligadas", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
            string dados = Path.GetFullPath(Op(o, "dados", "balancas"));

            for (int i = 1; i <= quantidade; i++)
            {
                var ipBal = ipPorBalanca ? Ip(ip, i - 1) : ip;
                int portaBal = ipPorBalanca ? porta : porta + i - 1;
                if (desligadas.Contains(i))
                {
                    Console.WriteLine("balanca {0}: desligada ({1}:{2})", i, ipBal, portaBal);
                    continue;
                }
                var bal = new Balanca
                {
                    Codigo = i,
                    Versao = Op(o, "versao", "7.00.00"),
                    Chave = Op(o, "chave", null),
                    Binario = !o.ContainsKey("texto"),
                    Pasta = Path.Combine(dados, "balanca_" + i.ToString("D2"))
                };
                bal.Inicia(ipBal, portaBal);
                Console.WriteLine("balanca {0}: {1}:{2}", i, ipBal, portaBal);
                if (portaFtp > 0)
                {
                    int pf = ipPorBalanca ? portaFtp : portaFtp + i - 1;
                    new Ftp(bal).Inicia(ipBal, pf);
                    Console.WriteLine("balanca {0}: ftp {1}:{2}", i, ipBal, pf);
                }
            }
            Console.WriteLine("pronto; dados em " + dados);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static int Enviar(List<string> p, Dictionary<string, string> o)
        {
            var ptol = new Ptol { Chave = Op(o, "chave", null), Binario = false, BytesOpcode = p[2].Length };
            using (var c = new TcpClient(p[0], int.Parse(p[1])))
            {
                var s = c.GetStream();
                var quadro = ptol.Gera(p[2], Ptol.Bytes(p[3]), !string.IsNullOrEmpty(ptol.Chave));
                s.ReadTimeout = int.Parse(Op(o, "espera", "3000"));
                var buffer = new byte[8192];
                int respostas = 0, lidos = 1;
                for (int tentativa = 0; tentativa < 5 && respostas == 0 && lidos > 0; tentativa++)
                {
                    s.Write(quadro, 0, quadro.Length);
                    try
                    {
                        while ((lidos = s.Read(buffer, 0, buffer.Length)) > 0)
                            foreach (var q in ptol.Trata(buffer, lidos))
                            {
                                respostas++;
                                Console.WriteLine(q.Opcode + " " + Ptol.Texto(q.Dado));
                            }
                    }
                    catch (IOException) { }
                }
                if (respostas == 0) Console.WriteLine("sem resposta");
            }
            return 0;
        }

        static int Wm(List<string> p)
        {
            using (var c = new TcpClient(p[0], int.Parse(p[1])))
            {
                var s = c.GetStream();
                s.ReadTimeout = 5000;
                int falhas = 0;
                foreach (var registro in p.Skip(2))
                {
                    var quadro = registro.StartsWith("?")
                        ? new[] { Ptol.ETX }.Concat(Ptol.Bytes(registro.Substring(1))).Concat(new[] { Ptol.ENQ }).ToArray()
                        : new[] { Ptol.STX }.Concat(Ptol.Bytes(registro)).Concat(new[] { Ptol.ETX }).ToArray();
                    var resposta = new byte[64];
                    int lidos = -1;
                    for (int tentativa = 0; tentativa < 5 && lidos < 0; tentativa++)
                        try
                        {
                            s.Write(quadro, 0, quadro.Length);
                            lidos = s.Read(resposta, 0, resposta.Length);
                        }
                        catch (IOException) { }
                    // the whole answer is taken before the next frame: a state request is answered
                    // twice (the scale's state, then ACK)
                    for (var fim = DateTime.Now.AddMilliseconds(500); lidos > 0 && DateTime.Now < fim; Thread.Sleep(10))
                        while (s.DataAvailable) s.Read(new byte[64], 0, 64);
                    bool ack = lidos > 0 && resposta[0] == Ptol.ACK;
                    if (!ack) falhas++;
                    Console.WriteLine((lidos <= 0 ? "sem resposta " : ack ? "ACK " : "NAK ") + registro);
                }
                return falhas;
            }
        }
    }
}

// Stand-in for the scales that load by file: the scale's FTP server (passive mode) and what the scale does with the files.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Balancas
{
    /// <summary>
    /// Any login is accepted. When FinalizaFTP.txt arrives the scale takes the batch, as the
    /// program's file-transfer driver expects: ESTADO.PED is answered with RET_EST.DAT (load number,
    /// version, program version and labels printed, one hex-encoded line each), ACUM.PED with an
    /// empty ACUM.DAT, DADOS.DAT is kept as cargas/carga_NNNN.dat and the load number goes up;
    /// FinalizaFTP.txt is then removed, which tells the program the batch was taken. The batch is
    /// taken a second after FinalizaFTP.txt arrives; PROCESSANDO.DAT is left beside the replies.
    /// </summary>
    public class Ftp
    {
        readonly Balanca _balanca;
        readonly string _raiz;
        TcpListener _servidor;
        IPAddress _ip;

        public Ftp(Balanca balanca)
        {
            _balanca = balanca;
            _raiz = Path.Combine(balanca.Pasta, "ftp");
        }

        public void Inicia(IPAddress ip, int porta)
        {
            Directory.CreateDirectory(_raiz);
            _ip = ip;
            _servidor = new TcpListener(ip, porta);
            _servidor.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = _servidor.AcceptTcpClient();
                        new Thread(() => Sessao(c)) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public void Para()
        {
            _servidor?.Stop();
        }

        void Sessao(TcpClient cliente)
        {
            string atual = "/";
            TcpListener passivo = null;
            try
            {
                using (cliente)
                using (var rede = cliente.GetStream())
                using (var leitor = new StreamReader(rede, Encoding.ASCII))
                {
                    var escritor = new StreamWriter(rede, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    escritor.WriteLine("220 Balanca " + _balanca.Codigo);
                    string linha;
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        int sp = linha.IndexOf(' ');
                        string cmd = (sp < 0 ? linha : linha.Substring(0, sp)).ToUpperInvariant();
                        string arg = sp < 0 ? "" : linha.Substring(sp + 1);
                        string local = Local(atual, arg);
                        switch (cmd)
                        {
                            case "USER": escritor.WriteLine("331 Senha"); break;
                            case "PASS": escritor.WriteLine("230 Ok"); break;
                            case "SYST": escritor.WriteLine("215 UNIX Type: L8"); break;
                            case "TYPE": case "MODE": case "STRU": case "OPTS": case "NOOP": escritor.WriteLine("200 Ok"); break;
                            case "PWD": case "XPWD": escritor.WriteLine("257 \"" + atual + "\""); break;
                            case "CWD":
                                if (Directory.Exists(local)) { atual = Virtual(local); escritor.WriteLine("250 Ok"); }
                                else escritor.WriteLine("550 Pasta inexistente");
                                break;
                            case "CDUP": atual = Virtual(Local(atual, "..")); escritor.WriteLine("250 Ok"); break;
                            case "MKD": Directory.CreateDirectory(local); escritor.WriteLine("257 \"" + Virtual(local) + "\""); break;
                            case "RMD":
                                if (Directory.Exists(local)) { Directory.Delete(local, true); escritor.WriteLine("250 Ok"); }
                                else escritor.WriteLine("550 Pasta inexistente");
                                break;
                            case "DELE":
                                if (File.Exists(local)) { File.Delete(local); escritor.WriteLine("250 Ok"); }
                                else escritor.WriteLine("550 Arquivo inexistente");
                                break;
                            case "SIZE":
                                if (File.Exists(local)) escritor.WriteLine("213 " + new FileInfo(local).Length);
                                else escritor.WriteLine("550 Arquivo inexistente");
                                break;
                            case "PASV":
                            case "EPSV":
                                passivo?.Stop();
                                passivo = new TcpListener(_ip, 0);
                                passivo.Start();
                                int p = ((IPEndPoint)passivo.LocalEndpoint).Port;
                                if (cmd == "EPSV") escritor.WriteLine("229 Passivo (|||" + p + "|)");
                                else escritor.WriteLine("227 Passivo (" + _ip.ToString().Replace('.', ',') + "," + (p >> 8) + "," + (p & 0xFF) + ")");
                                break;
                            case "LIST":
                            case "NLST":
                                string pasta = arg.StartsWith("-") || arg.Length == 0 ? Local(atual, "") : local;
                                var nomes = Directory.Exists(pasta)
                                    ? Directory.GetFileSystemEntries(pasta).Select(f => cmd == "NLST" ? Path.GetFileName(f) : Listagem(f)).ToArray()
                                    : new string[0];
                                Dados(escritor, passivo, s => { var b = Encoding.ASCII.GetBytes(string.Join("", nomes.Select(n => n + "\r\n"))); s.Write(b, 0, b.Length); });
                                break;
                            case "RETR":
                                if (!File.Exists(local)) { escritor.WriteLine("550 Arquivo inexistente"); break; }
                                Dados(escritor, passivo, s => { var b = File.ReadAllBytes(local); s.Write(b, 0, b.Length); });
                                break;
                            case "STOR":
                                Dados(escritor, passivo, s => { using (var f = File.Create(local)) s.CopyTo(f); });
                                if (Path.GetFileName(local).Equals("FinalizaFTP.txt", StringComparison.OrdinalIgnoreCase))
                                {
                                    // The scale picks the batch up a moment later, as a real one does.
                                    string pastaLote = Path.GetDirectoryName(local);
                                    ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(1000); Processa(pastaLote); });
                                }
                                break;
                            case "QUIT": escritor.WriteLine("221 Fim"); return;
                            default: escritor.WriteLine("502 Comando nao implementado"); break;
                        }
                    }
                }
            }
            catch (IOException) { }
            finally { passivo?.Stop(); }
        }

        void Dados(StreamWriter escritor, TcpListener passivo, Action<Stream> acao)
        {
            if (passivo == null) { escritor.WriteLine("425 Use PASV"); return; }
            escritor.WriteLine("150 Abrindo dados");
            using (var c = passivo.AcceptTcpClient())
            using (var s = c.GetStream())
                acao(s);
            escritor.WriteLine("226 Ok");
        }

        /// <summary>The scale takes the batch left in the folder.</summary>
        void Processa(string pasta)
        {
            lock (_balanca)
            {
                string Arq(string nome) => Directory.GetFiles(pasta).FirstOrDefault(f => Path.GetFileName(f).Equals(nome, StringComparison.OrdinalIgnoreCase));
                var dados = Arq("DADOS.DAT");
                if (dados != null)
                {
                    _balanca.NumeroCarga++;
                    var cargas = Path.Combine(_balanca.Pasta, "cargas");
                    Directory.CreateDirectory(cargas);
                    File.Copy(dados, Path.Combine(cargas, "carga_" + _balanca.NumeroCarga.ToString("D4") + ".dat"), true);
                    File.Delete(dados);
                }
                var estado = Arq("ESTADO.PED");
                if (estado != null)
                {
                    File.Delete(estado);
                    File.WriteAllLines(Path.Combine(pasta, "RET_EST.DAT"), new[] {
                        Hex(_balanca.NumeroCarga.ToString("D4")), Hex(_balanca.Versao), Hex(_balanca.VersaoPrograma), Hex(_balanca.Etiquetas.ToString()) });
                }
                var acumulados = Arq("ACUM.PED");
                if (acumulados != null)
                {
                    File.Delete(acumulados);
                    File.WriteAllText(Path.Combine(pasta, "ACUM.DAT"), "");
                }
                // The scale flags that its replies are ready (the program's ArquivoSinalizaProcessandoFTP).
                File.WriteAllText(Path.Combine(pasta, "PROCESSANDO.DAT"), "");
                File.Delete(Arq("FinalizaFTP.txt"));
            }
        }

        static string Hex(string texto)
        {
            return BitConverter.ToString(Ptol.Bytes(texto)).Replace("-", "");
        }

        static string Listagem(string caminho)
        {
            bool pasta = Directory.Exists(caminho);
            long tamanho = pasta ? 0 : new FileInfo(caminho).Length;
            return (pasta ? "drwxr-xr-x" : "-rw-r--r--") + " 1 balanca balanca " + tamanho + " Jan 01 00:00 " + Path.GetFileName(caminho);
        }

        string Local(string atual, string arg)
        {
            string v = arg.StartsWith("/") ? arg : (atual.TrimEnd('/') + "/" + arg);
            var partes = new System.Collections.Generic.List<string>();
            foreach (var p in v.Replace('\\', '/').Split('/'))
            {
                if (p == "" || p == ".") continue;
                if (p == "..") { if (partes.Count > 0) partes.RemoveAt(partes.Count - 1); }
                else partes.Add(p);
            }
            return Path.Combine(new[] { _raiz }.Concat(partes).ToArray());
        }

        string Virtual(string local)
        {
            var rel = local.Substring(_raiz.Length).Replace('\\', '/');
            return rel.Length == 0 ? "/" : rel;
        }
    }
}

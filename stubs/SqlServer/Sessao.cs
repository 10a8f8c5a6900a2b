// Stands in for SQL Server: one client connection, from pre-login and login to the requests it sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub
{
    public partial class Sessao
    {
        readonly TcpClient cliente;
        readonly Servidor servidor;
        readonly Dados dados;
        readonly int spid;
        Pacotes pac;
        Escritor saida;
        string bancoLogin;
        Conexao con;
        readonly Dictionary<string, Conexao> conexoes = new Dictionary<string, Conexao>(StringComparer.OrdinalIgnoreCase);

        public Sessao(TcpClient cliente, Servidor servidor, int spid)
        {
            this.cliente = cliente;
            this.servidor = servidor;
            dados = servidor.Dados;
            this.spid = spid;
        }

        public void Roda()
        {
            try
            {
                using (cliente)
                {
                    pac = new Pacotes(cliente.GetStream());
                    var m = pac.Ler();
                    if (m != null && m.Tipo == Pacotes.PreLogin) { RespondePreLogin(); m = pac.Ler(); }
                    if (m == null || m.Tipo != Pacotes.Login7 || !Login(m)) return;
                    while ((m = pac.Ler()) != null) Trata(m);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
            finally
            {
                try { if (trancount > 0) lock (txCon) DesfazTudo(); } catch { }
                foreach (var c in conexoes.Values) c.Dispose();
                servidor.Saiu(this);
            }
        }

        public void Fecha() { try { cliente.Close(); } catch { } }

        /// <summary>True when the client has sent an attention (cancel) while a request still runs.</summary>
        bool AtencaoPendente()
        {
            try
            {
                if (cliente.Client.Available < 8) return false;
                var b = new byte[1];
                cliente.Client.Receive(b, SocketFlags.Peek);
                return b[0] == Pacotes.Atencao;
            }
            catch (SocketException) { return false; }
        }

        void RespondePreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off)
            var e = new Escritor();
            int ini = 4 * 5 + 1;
            e.U8(0); e.U8(0); e.U8(ini); e.U8(0); e.U8(6);
            e.U8(1); e.U8(0); e.U8(ini + 6); e.U8(0); e.U8(1);
            e.U8(2); e.U8(0); e.U8(ini + 7); e.U8(0); e.U8(1);
            e.U8(4); e.U8(0); e.U8(ini + 8); e.U8(0); e.U8(1);
            e.U8(0xFF);
            e.Bytes(new byte[] { 10, 50, 0x06, 0x40, 0, 0 });
            e.U8(2); e.U8(0); e.U8(0);
            pac.Enviar(Pacotes.Resposta, e.Ms.ToArray());
        }

        bool Login(Mensagem m)
        {
            var b = m.Dados;
            string Campo(int pos, bool senha = false)
            {
                int ib = BitConverter.ToUInt16(b, pos), cch = BitConverter.ToUInt16(b, pos + 2);
                var bytes = new byte[cch * 2];
                Buffer.BlockCopy(b, ib, bytes, 0, bytes.Length);
                if (senha) for (int i = 0; i < bytes.Length; i++) { int x = bytes[i] ^ 0xA5; bytes[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
                return Encoding.Unicode.GetString(bytes);
            }
            int tamPacote = BitConverter.ToInt32(b, 8);
            string usuario = Campo(40), senhaDada = Campo(44, true), banco = Campo(68);
            saida = new Escritor();
            if (!string.Equals(usuario, servidor.Usuario, StringComparison.OrdinalIgnoreCase) || senhaDada != servidor.Senha)
            {
                saida.Erro(true, 18456, 1, 14, "Login failed for user '" + usuario + "'.", "", 1);
                saida.Done(0xFD, 0x02, 0, 0);
                pac.Enviar(Pacotes.Resposta, saida.Ms.ToArray());
                return false;
            }
            if (string.IsNullOrEmpty(banco)) banco = "master";
            string arquivo = dados.Arquivo(banco);
            if (arquivo == null)
            {
                saida.Erro(true, 4060, 1, 11, "Cannot open database \"" + banco + "\" requested by the login. The login failed.", "", 1);
                saida.Erro(true, 18456, 1, 14, "Login failed for user '" + usuario + "'.", "", 1);
                saida.Done(0xFD, 0x02, 0, 0);
                pac.Enviar(Pacotes.Resposta, saida.Ms.ToArray());
                return false;
            }
            bancoLogin = Path.GetFileNameWithoutExtension(arquivo);
            con = Conecta(bancoLogin);
            saida.EnvChangeTexto(1, bancoLogin, "master");
            saida.Erro(false, 5701, 2, 0, "Changed database context to '" + bancoLogin + "'.", "", 1);
            saida.EnvChangeBytes(7, Escritor.Colacao, new byte[0]);
            var ack = new Escritor();
            ack.U8(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVarchar("Microsoft SQL Server"); ack.Bytes(new byte[] { 10, 50, 6, 0x40 });
            saida.U8(0xAD); saida.U16((int)ack.Ms.Length); saida.Bytes(ack.Ms.ToArray());
            if (tamPacote >= 512 && tamPacote <= 32767) { saida.EnvChangeTexto(4, tamPacote.ToString(), "4096"); }
            saida.Done(0xFD, 0, 0, 0);
            pac.Enviar(Pacotes.Resposta, saida.Ms.ToArray());
            if (tamPacote >= 512 && tamPacote <= 32767) pac.Tamanho = tamPacote;
            return true;
        }

        Conexao Conecta(string banco)
        {
            if (conexoes.TryGetValue(banco, out Conexao c)) return c;
            string arquivo = dados.Arquivo(banco) ?? throw new ErroSql(911, "Database '" + banco + "' does not exist. Make sure that the name is entered correctly.");
            c = new Conexao(dados, Path.GetFileNameWithoutExtension(arquivo), arquivo);
            conexoes[c.Nome] = c;
            return c;
        }

        void Trata(Mensagem m)
        {
            saida = new Escritor();
            if ((m.Status & 0x08) != 0 || (m.Status & 0x10) != 0)
            {
                // connection taken again from the client's pool
                if ((m.Status & 0x10) == 0 && trancount > 0) lock (txCon) DesfazTudo();
                con = Conecta(bancoLogin);
                nocount = false;
            }
            // SQL Server locks rows, so another connection gets through to what an open transaction has not
            // touched; SQLite has one writer per file: the request runs on the open transaction's connection.
            if (trancount == 0) con = servidor.TransacaoAberta(this, con.Nome) ?? con;
            else if (aninhada != null) con = txCon;
            lock (con)
                Atende(m);
            if (trancount == 0 && !conexoes.ContainsValue(con)) con = Conecta(con.Nome);
            pac.Enviar(Pacotes.Resposta, saida.Ms.ToArray());
        }

        /// <summary>Another session's connection to the database, when that session has a transaction open on it.</summary>
        internal Conexao TransacaoAberta(string banco)
        {
            var c = txCon;
            return trancount > 0 && c != null && c.Nome.Equals(banco, StringComparison.OrdinalIgnoreCase) ? c : null;
        }

        void Atende(Mensagem m)
        {
            switch (m.Tipo)
            {
                case Pacotes.Lote:
                    {
                        var l = new Leitor(m.Dados);
                        l.PulaCabecalhos();
                        string sql = Encoding.Unicode.GetString(m.Dados, l.Pos, m.Dados.Length - l.Pos);
                        Lote(() => ExecutaTexto(sql, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase)));
                        break;
                    }
                case Pacotes.Rpc:
                    try { Rpc(m.Dados); }
                    catch (Exception e) { EnviaErro(e); saida.Done(0xFD, 0x02, 0, 0); }
                    break;
                case Pacotes.Gerenciador: Gerenciador(m.Dados); break;
                case Pacotes.Atencao: saida.Done(0xFD, 0x20, 0, 0); break;
                case 7: Lote(() => CargaEmMassa(m.Dados)); break;
                default: saida.Erro(true, 8016, 1, 16, "Unsupported request.", "", 1); saida.Done(0xFD, 2, 0, 0); break;
            }
        }

        /// <summary>Runs a request; an error that escapes ends it with an ERROR token and a DONE marked as failed.</summary>
        void Lote(Action acao)
        {
            profProc = 0;
            try
            {
                acao();
                saida.Done(0xFD, 0, 0, 0);
            }
            catch (Retorno) { saida.Done(0xFD, 0, 0, 0); }
            catch (Cancelado) { saida.Done(0xFD, 0, 0, 0); }
            catch (Exception e)
            {
                EnviaErro(e);
                saida.Done(0xFD, 0x02, 0, 0);
            }
        }

        void EnviaErro(Exception e)
        {
            var s = e as ErroSql ?? new ErroSql(50000, e.Message);
            saida.Erro(true, s.Numero, s.Estado, s.Classe, s.Message, procAtual, 1);
            erroNumero = s.Numero;
            VerificaTransacao();
        }

        void Rpc(byte[] dados)
        {
            var l = new Leitor(dados);
            l.PulaCabecalhos();
            while (!l.Fim)
            {
                int tam = l.U16();
                string nome;
                if (tam == 0xFFFF)
                {
                    int id = l.U16();
                    nome = id == 10 ? "sp_executesql" : id == 13 ? "sp_prepexec" : id == 12 ? "sp_execute" : id == 15 ? "sp_unprepare" : "#" + id;
                }
                else nome = l.Ucs2(tam);
                l.U16();
                var args = new List<Arg>();
                while (!l.Fim && l.B[l.Pos] != 0xFF && l.B[l.Pos] != 0x80 && l.B[l.Pos] != 0xFE)
                {
                    var a = new Arg { Nome = l.BVarchar() };
                    byte st = l.U8();
                    a.Saida = (st & 1) != 0;
                    a.Valor = Tipos.ParaSqlite(l.ValorTipado(out a.Tipo));
                    if ((st & 2) != 0) a.Padrao = true;
                    args.Add(a);
                }
                if (!l.Fim) l.Pos++;
                profProc = 1;
                procAtual = nome;
                int status = 0;
                bool falhou = false;
                try
                {
                    if (nome.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) ExecutaSql(args);
                    else status = ChamaProc(nome, args);
                }
                catch (Retorno r) { status = r.Valor; }
                catch (Exception e) { EnviaErro(e); falhou = true; }
                procAtual = "";
                saida.U8(0x79); saida.I32(status);
                for (int i = 0; i < args.Count; i++)
                {
                    var a = args[i];
                    if (!a.Saida) continue;
                    var c = Tipos.Analisa(a.Tipo) ?? new Coluna { Tipo = "nvarchar", Tamanho = -1 };
                    c.Nome = a.Nome;
                    saida.U8(0xAC); saida.U16(i); saida.BVarchar(a.Nome); saida.U8(1); saida.I32(0); saida.U16(1);
                    saida.InfoTipo(c);
                    object v = null;
                    try { v = Tipos.ParaColuna(c, a.Valor); } catch (ErroSql) { }
                    saida.Valor(c, v);
                }
                saida.Done(0xFE, falhou ? 0x02 : 0, 0, 0);
            }
            profProc = 0;
        }

        void Gerenciador(byte[] dados)
        {
            var l = new Leitor(dados);
            l.PulaCabecalhos();
            int tipo = l.U16();
            try
            {
                switch (tipo)
                {
                    case 5: l.U8(); IniciaTransacao(); break;
                    case 7:
                        {
                            l.BVarchar();
                            int flags = l.Fim ? 0 : l.U8();
                            if (trancount > 0) { trancount = 1; Confirma(); }
                            if ((flags & 1) != 0) IniciaTransacao();
                            break;
                        }
                    case 8:
                        {
                            string nome = l.BVarchar();
                            int flags = l.Fim ? 0 : l.U8();
                            Desfaz(nome);
                            if ((flags & 1) != 0) IniciaTransacao();
                            break;
                        }
                    case 9: Salva(l.BVarchar()); break;
                    default: throw new ErroSql(8509, "Distributed transactions are not supported.");
                }
                saida.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                EnviaErro(e);
                saida.Done(0xFD, 0x02, 0, 0);
            }
        }
    }
}

// Stands in for SQL Server: listens on 127.0.0.1 and serves each client connection on its own thread.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStub
{
    public class Servidor
    {
        readonly TcpListener ouvinte;
        readonly List<Sessao> sessoes = new List<Sessao>();
        Thread laco;
        int proximoSpid = 51;
        public readonly Dados Dados;
        public readonly string Usuario, Senha;

        public Servidor(int porta, string pasta, string usuario, string senha)
        {
            ouvinte = new TcpListener(IPAddress.Loopback, porta);
            Dados = new Dados(pasta);
            Usuario = usuario;
            Senha = senha;
        }

        /// <summary>The port listened on (useful when 0 was asked for).</summary>
        public int Porta => ((IPEndPoint)ouvinte.LocalEndpoint).Port;

        public void Start()
        {
            ouvinte.Start();
            laco = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var c = ouvinte.AcceptTcpClient();
                        c.NoDelay = true;
                        Sessao s;
                        lock (sessoes) { s = new Sessao(c, this, proximoSpid++); sessoes.Add(s); }
                        new Thread(s.Roda) { IsBackground = true }.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true };
            laco.Start();
        }

        public void Stop()
        {
            ouvinte.Stop();
            lock (sessoes) foreach (var s in sessoes.ToArray()) s.Fecha();
            Dados.Solta();
        }

        internal void Saiu(Sessao s) { lock (sessoes) sessoes.Remove(s); }

        /// <summary>The connection of another session that has a transaction open on the database; null when none has.</summary>
        internal Conexao TransacaoAberta(Sessao pedinte, string banco)
        {
            lock (sessoes)
                foreach (var s in sessoes)
                    if (s != pedinte && s.TransacaoAberta(banco) is Conexao c) return c;
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Portal de teste em 127.0.0.1: guarda cada pedido e responde com o que o teste define.
    /// </summary>
    public sealed class ServidorLocal : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string, (int status, string corpo)> _resposta;

        public List<(string Metodo, string Caminho, string Corpo, NameValueHeaders Cabecalhos)> Pedidos { get; } = new List<(string, string, string, NameValueHeaders)>();

        public string Endereco { get; }

        public ServidorLocal(Func<HttpListenerRequest, string, (int status, string corpo)> resposta)
        {
            _resposta = resposta;
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();

            Endereco = $"http://127.0.0.1:{porta}";
            _listener.Prefixes.Add(Endereco + "/");
            _listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        private void Atende()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch (Exception) { return; }

                string corpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (Pedidos)
                    Pedidos.Add((ctx.Request.HttpMethod, ctx.Request.Url.PathAndQuery, corpo, new NameValueHeaders(ctx.Request.Headers)));

                var (status, resposta) = _resposta(ctx.Request, corpo);
                byte[] bytes = Encoding.UTF8.GetBytes(resposta ?? string.Empty);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    public sealed class NameValueHeaders
    {
        private readonly System.Collections.Specialized.NameValueCollection _headers;
        public NameValueHeaders(System.Collections.Specialized.NameValueCollection headers) { _headers = new System.Collections.Specialized.NameValueCollection(headers); }
        public string this[string nome] => _headers[nome];
    }
}

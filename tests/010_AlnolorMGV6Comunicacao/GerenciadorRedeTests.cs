using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Alnolor.Componentes;
using Alnolor.MGV6.Comunicacao;
using ProtocoloGerenciadorRede = Alnolor.MGV7.Comunicacao.ProtocoloGerenciadorRede;
using Xunit;

namespace Tests
{
    /// <summary>
    /// MGV6 network manager (010 GerenciadorRede): its transmit queue answers the manager's polls,
    /// keeps the head until it is acknowledged (address 6) or sent three times.
    /// The manager is played on 127.0.0.1 by a socket that frames with the same link protocol.
    /// </summary>
    public class GerenciadorRedeTests
    {
        sealed class Hub : IDisposable
        {
            readonly TcpListener _listener;
            Socket _s;
            public readonly ProtocoloGerenciadorRede Leitor = new ProtocoloGerenciadorRede();
            readonly BlockingCollection<byte[]> _quadros = new BlockingCollection<byte[]>();

            public Hub()
            {
                _listener = new TcpListener(IPAddress.Loopback, 0);
                _listener.Start();
                Leitor.OnProcessoFila += (o, e) =>
                {
                    var d = new byte[Leitor.QuantidadeDadosProtocolo];
                    Buffer.BlockCopy(Leitor.DadosProtocolo, 0, d, 0, d.Length);
                    _quadros.Add(d);
                };
            }

            public int Porta { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

            public void Aceita()
            {
                _s = _listener.AcceptSocket();
                _s.ReceiveTimeout = 5000;
                new System.Threading.Thread(() =>
                {
                    var buf = new byte[2048];
                    try
                    {
                        int n;
                        while ((n = _s.Receive(buf)) > 0)
                        {
                            var d = new byte[n];
                            Buffer.BlockCopy(buf, 0, d, 0, n);
                            Leitor.TrataDados(d);
                        }
                    }
                    catch { }
                }) { IsBackground = true }.Start();
            }

            /// <summary>Poll without acknowledge (address 0).</summary>
            public void Consulta()
            {
                byte[] q;
                new ProtocoloGerenciadorRede().GeraMensagem(new byte[0], out q);
                _s.Send(q);
            }

            /// <summary>Poll from the reader: after a good frame it carries 6 in the address slot.</summary>
            public void Confirma()
            {
                byte[] q;
                Leitor.GeraMensagem(new byte[0], out q);
                Assert.Equal(6, q[1]);
                _s.Send(q);
            }

            public byte[] Proximo()
            {
                byte[] d;
                Assert.True(_quadros.TryTake(out d, 5000), "o gerenciador nao respondeu");
                return d;
            }

            public void Dispose()
            {
                Leitor.PararTratamento();
                if (_s != null) _s.Close();
                _listener.Stop();
            }
        }

        [Fact]
        public void FilaDeTransmissaoRespondeConsultasAteConfirmacaoOuTresEnvios()
        {
            using (var hub = new Hub())
            {
                var gr = new GerenciadorRede();
                gr.MeioComunicacao = MeioComunicacao.EthernetClient;
                gr.IP = "127.0.0.1";
                gr.PortaEthernet = hub.Porta;
                try
                {
                    Assert.True(gr.Abre());
                    hub.Aceita();

                    var versao = new byte[] { 0, 0, (byte)'H', (byte)'h' };
                    Assert.True(gr.AdicionaNaFilaDeTransmissao(versao, 4));
                    Assert.False(gr.AdicionaNaFilaDeTransmissao(versao, 5));

                    hub.Consulta();
                    Assert.Equal(versao, hub.Proximo());
                    hub.Confirma();
                    Assert.Empty(hub.Proximo());

                    var carga = new byte[] { 0, 0, (byte)'H', (byte)'n', 0x10, 0x03 };
                    gr.AdicionaNaFilaDeTransmissao(carga, carga.Length);
                    for (int i = 0; i < 3; i++)
                    {
                        hub.Consulta();
                        Assert.Equal(carga, hub.Proximo());
                    }
                    hub.Consulta();
                    Assert.Empty(hub.Proximo());
                }
                finally
                {
                    gr.Fecha();
                    gr.ProtocoloComunicacao.PararTratamento();
                }
            }
        }
    }
}

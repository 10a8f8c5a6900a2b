using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The scale link of the drivers (MensagemPTOL over a Periferico, HC01 with the scale key)
    /// against the scale stand-in on 127.0.0.1: commands as the drivers build them
    /// ('S', op, length, scale address, data) are framed by EnviaMensagemPeriferico.
    /// </summary>
    public class MensagemPtolTests : IDisposable
    {
        const string Chave = "1234";
        readonly string _pasta = Path.Combine(Path.GetTempPath(), "balancas038_" + Guid.NewGuid().ToString("N"));
        readonly Balancas.Balanca _balanca;
        readonly Periferico _periferico;
        readonly BlockingCollection<DadosProntosPTOLEventArgs> _respostas = new BlockingCollection<DadosProntosPTOLEventArgs>();
        readonly int _porta;

        public MensagemPtolTests()
        {
            _porta = PortaLivre();
            _balanca = new Balancas.Balanca { Codigo = 1, NumeroCarga = 7, Etiquetas = 12, Pasta = _pasta, Chave = Chave };
            _balanca.Inicia(IPAddress.Loopback, _porta);
            _periferico = Conecta(_porta);
        }

        Periferico Conecta(int porta)
        {
            var ptol = new MensagemPTOL { Chave = Chave, ConfigFormat = 0, ConfigReceiverAddress = 1 };
            ptol.OnMensagemPTOLValida += (s, e) => _respostas.Add(e);
            var periferico = new Periferico { MeioComunicacao = MeioComunicacao.SOCKET, IP = "127.0.0.1", PortaEthernet = porta, ProtocoloComunicacao = ptol };
            periferico.AssociaFuncaoAoEventoOnDadosProntos((s, e) => ptol.TrataDados(e.Dado.Take(e.QtdBytes).ToArray()));
            return periferico;
        }

        static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        DadosProntosPTOLEventArgs Envia(params byte[] comando)
        {
            Assert.True(_periferico.EnviaMensagemPeriferico(comando, false, 1024));
            DadosProntosPTOLEventArgs r;
            Assert.True(_respostas.TryTake(out r, 5000), "sem resposta");
            return r;
        }

        [Fact]
        public void EstadoDaBalancaVoltaCifrado()
        {
            Assert.True(_periferico.Abre());
            var r = Envia((byte)'S', (byte)'B', 0, 0, 0x01);

            Assert.Equal("SA", r.Opcode);
            Assert.Equal(0x01, r.DadoPronto[0]);
            Assert.Equal("0007", new string(r.DadoPronto.Skip(1).Take(4).Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void CargaComBytesDeControleChegaInteira()
        {
            Assert.True(_periferico.Abre());
            var carga = new byte[] { 0x31, 0x02, 0x10, 0x03, 0x10, 0x10, 0x55, 0x00, 0xFF };
            var comando = new byte[] { (byte)'S', 0x3F, 0, 0, 0x01, 0x00, 0x01, 0x00, (byte)carga.Length, (byte)'F', 0, 0, 0, 0 }.Concat(carga).ToArray();

            Assert.True(_periferico.EnviaMensagemPeriferico(new byte[] { (byte)'S', (byte)'A', 0, 0, 0x01 }, false, 1024));
            var r = Envia(comando);

            Assert.Equal(new byte[] { 0x3F, 0x00, 0x01, (byte)'S' }, r.DadoPronto.Take(4).ToArray());
            Assert.Equal(carga, File.ReadAllBytes(Path.Combine(_pasta, "carga_0008.bin")));
        }

        [Fact]
        public void BalancaDesligadaNaoComunica()
        {
            var desligada = Conecta(PortaLivre());
            Assert.False(desligada.Abre());
            Assert.False(desligada.EnviaMensagemPeriferico(new byte[] { (byte)'S', (byte)'B', 0, 0, 0x01 }, false, 1024));
        }

        public void Dispose()
        {
            _periferico.Dispose();
            _balanca.Para();
            try { Directory.Delete(_pasta, true); } catch (IOException) { }
        }
    }
}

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
    /// <summary>The 043 PTOL link (framing, DLE stuffing, checksum, TCP client) against the scale stand-in.</summary>
    public class BalancasPtolTests : IDisposable
    {
        readonly string _pasta = Path.Combine(Path.GetTempPath(), "balancas_" + Guid.NewGuid().ToString("N"));
        readonly Balancas.Balanca _balanca;
        readonly PTOLClientTCP _cliente;
        readonly BlockingCollection<DadosProntosPTOLEventArgs> _respostas = new BlockingCollection<DadosProntosPTOLEventArgs>();

        public BalancasPtolTests()
        {
            int porta = PortaLivre();
            _balanca = new Balancas.Balanca { Codigo = 1, NumeroCarga = 7, Pasta = _pasta };
            _balanca.Inicia(IPAddress.Loopback, porta);
            _cliente = new PTOLClientTCP { IP = "127.0.0.1", Porta = porta };
            _cliente.PTOL.NumBytesOpCode = 2;
            _cliente.PTOL.PossuiDadosBinarios = true;
            _cliente.OnDadosValidos += (s, e) => _respostas.Add(e);
        }

        static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        DadosProntosPTOLEventArgs Envia(string opcode, byte[] dado, bool aguarda = true)
        {
            _cliente.PTOL.OpCode = opcode;
            Assert.True(_cliente.Envia(dado, dado.Length));
            DadosProntosPTOLEventArgs r = default(DadosProntosPTOLEventArgs);
            if (aguarda)
                Assert.True(_respostas.TryTake(out r, 5000), "sem resposta a " + opcode);
            return r;
        }

        static string Texto(DadosProntosPTOLEventArgs r, int inicio, int qtd)
        {
            return new string(r.DadoPronto.Skip(inicio).Take(qtd).Select(b => (char)b).ToArray());
        }

        [Fact]
        public void EstadoDaBalancaChegaPeloPtol()
        {
            Assert.True(_cliente.Abre());
            var r = Envia("SB", new byte[] { 0x01, 0x00 });
            Assert.Equal("SA", r.Opcode);
            Assert.Equal(0x01, r.DadoPronto[0]);
            Assert.Equal("0007", Texto(r, 1, 4));
        }

        [Fact]
        public void CargaComBytesDeControleChegaInteira()
        {
            // Data holding DLE and ETX must survive the binary framing, frame after frame.
            var parte1 = new byte[] { (byte)'7', 0x10, 0x03, 0x02, (byte)'A' };
            var parte2 = new byte[] { 0x10, 0x10, (byte)'B', 0x03 };
            Assert.True(_cliente.Abre());
            Envia("SA", new byte[] { 0x01 }, false);
            foreach (var (frame, dado, flag) in new[] { (1, parte1, 'R'), (2, parte2, 'F') })
            {
                var cab = new byte[] { 0x01, 0, (byte)frame, 0, (byte)dado.Length, (byte)flag, 0, 0, 0, 0 };
                var r = Envia("S?", cab.Concat(dado).ToArray());
                Assert.Equal(new byte[] { 0x3F, 0, (byte)frame, (byte)'S' }, r.DadoPronto.Take(4).ToArray());
            }
            Assert.Equal(parte1.Concat(parte2).ToArray(), File.ReadAllBytes(Path.Combine(_pasta, "carga_0008.bin")));
            Assert.Equal("0008", Texto(Envia("SB", new byte[] { 0x01, 0x00 }), 1, 4));
        }

        [Fact]
        public void BalancaDesligadaNaoAbre()
        {
            var desligada = new PTOLClientTCP { IP = "127.0.0.1", Porta = PortaLivre() };
            Assert.False(desligada.Abre());
        }

        public void Dispose()
        {
            _cliente.Fecha();
            _balanca.Para();
            try { Directory.Delete(_pasta, true); } catch (IOException) { }
        }
    }
}

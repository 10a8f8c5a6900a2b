using System.Linq;
using System.Text;
using talnevan.standard.emb;
using Xunit;

namespace Tests
{
    public unsafe class Emb1406Tests
    {
        private static readonly byte[] Chave = Encoding.ASCII.GetBytes("K3y!");

        private static byte[] Criptografa(byte[] chave, byte[] mensagem, out int tamanho)
        {
            var destino = new byte[mensagem.Length + 8];
            fixed (byte* k = chave, o = mensagem, d = destino)
                tamanho = new Emb1406().CriptografaMensagem(k, o, d, mensagem.Length);
            return destino;
        }

        [Fact]
        public void MensagemCriptografadaVoltaComAMesmaChave()
        {
            byte[] mensagem = Encoding.ASCII.GetBytes("PESO0001TARA0002");
            byte[] cifrada = Criptografa(Chave, mensagem, out int tamanho);

            Assert.Equal(mensagem.Length + 8, tamanho);
            Assert.NotEqual(mensagem, cifrada.Skip(8).ToArray());

            var volta = new byte[cifrada.Length];
            int ok;
            fixed (byte* k = Chave, o = cifrada, d = volta)
                ok = new Emb1406().DesCriptografaMensagem(k, o, d, cifrada.Length);

            Assert.Equal(1, ok);
            Assert.Equal(mensagem, volta.Take(mensagem.Length).ToArray());
        }

        [Fact]
        public void ChaveErradaRecusaOCabecalho()
        {
            byte[] cifrada = Criptografa(Chave, Encoding.ASCII.GetBytes("ABCDEFGH"), out _);
            byte[] outraChave = Encoding.ASCII.GetBytes("k3Y?");

            var volta = new byte[cifrada.Length];
            int ok;
            fixed (byte* k = outraChave, o = cifrada, d = volta)
                ok = new Emb1406().DesCriptografaMensagem(k, o, d, cifrada.Length);

            Assert.Equal(0, ok);
        }

        [Fact]
        public void BlocoComChaveInternaVoltaNoDescriptografar()
        {
            byte[] bloco = Encoding.ASCII.GetBytes("12345678");
            var cifrado = new byte[8];
            var volta = new byte[8];
            var emb = new Emb1406();
            fixed (byte* o = bloco, c = cifrado, v = volta)
            {
                emb.Criptografar(o, c);
                emb.Descriptografar(c, v);
            }

            Assert.NotEqual(bloco, cifrado);
            Assert.Equal(bloco, volta);
        }
    }
}

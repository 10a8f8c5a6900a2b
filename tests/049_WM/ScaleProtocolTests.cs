using System.Collections.Generic;
using System.Text;
using Alnolor.MGV7.WM;
using Xunit;

namespace Tests
{
    public class ScaleProtocolTests
    {
        [Fact]
        public void FramesFromTheScaleBecomeAMessageAndAStateRequest()
        {
            ScaleProtocol protocolo = new ScaleProtocol();
            List<string> mensagens = new List<string>();
            List<string> solicitacoes = new List<string>();
            protocolo.MensagemPronta += (s, e) => mensagens.Add(((ScaleProtocol)s).NovaMensagem);
            protocolo.SolicitacaoEstado += (s, e) => solicitacoes.Add(((ScaleProtocol)s).BalancaSolicitada);

            // A record between STX and ETX stops the machine until the reply; the next call goes on
            // with the bytes already queued (an ETX ... ENQ state request for scale 0012).
            byte[] dados = Encoding.ASCII.GetBytes("\u0002" + "01000123PAO\u0003" + "\u00030012\u0005");
            protocolo.TrataDados(dados, "127.0.0.1", 7);
            Assert.Equal(new[] { "01000123PAO" }, mensagens);
            Assert.True(protocolo.MaquinaParada);
            Assert.Equal(7, protocolo.HandleID);

            protocolo.TrataDados(new byte[0], "127.0.0.1", 7);
            Assert.Equal(new[] { "012" }, solicitacoes);
            Assert.False(protocolo.MaquinaParada);
        }

        [Fact]
        public void ARecordAfterAnErrorFrameIsAMessage()
        {
            ScaleProtocol protocolo = new ScaleProtocol();
            List<string> mensagens = new List<string>();
            protocolo.MensagemPronta += (s, e) => mensagens.Add(((ScaleProtocol)s).NovaMensagem);

            protocolo.TrataDados(Encoding.ASCII.GetBytes("\u0003falha\u0003" + "\u000201000123PAO\u0003"), "127.0.0.1", 7);
            protocolo.TrataDados(new byte[0], "127.0.0.1", 7);
            Assert.Equal(new[] { "01000123PAO" }, mensagens);
        }
    }
}

using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Xunit;

namespace Tests
{
    /// <summary>Quadros PTOL, o servidor e o cliente TCP do 043 pelo loopback, e o protocolo MT-SICS.</summary>
    public class ComunicacaoTests
    {
        private static byte[] Quadro(string opcode, string dados)
        {
            PTOL gerador = new PTOL { OpCode = opcode };
            byte[] quadro;
            int tamanho = gerador.GeraMensagem(Encoding.ASCII.GetBytes(dados), out quadro);
            return quadro.Take(tamanho).ToArray();
        }

        [Fact]
        public void PtolQuadroGeradoEhLidoDeVolta()
        {
            byte[] quadro = Quadro("A", "PESO=12345");
            Assert.Equal(0x02, quadro[0]);

            PTOL leitor = new PTOL();
            DadosProntosPTOLEventArgs recebido = default(DadosProntosPTOLEventArgs);
            using (ManualResetEventSlim chegou = new ManualResetEventSlim())
            {
                leitor.OnMensagemPTOLValida += (s, e) => { recebido = e; chegou.Set(); };
                leitor.TrataDados(quadro);
                Assert.True(chegou.Wait(5000));
            }
            Assert.Equal("A", recebido.Opcode);
            Assert.Equal("PESO=12345", recebido.DadoProntoAsString);
        }

        [Fact]
        public void PtolQuadroAlteradoDaErroDeChecksum()
        {
            byte[] quadro = Quadro("A", "PESO=12345");
            quadro[3] ^= 0x01;

            PTOL leitor = new PTOL();
            bool valida = false;
            using (ManualResetEventSlim erro = new ManualResetEventSlim())
            {
                leitor.OnMensagemPTOLValida += (s, e) => valida = true;
                leitor.OnErroCheckSum += (s, e) => erro.Set();
                leitor.TrataDados(quadro);
                Assert.True(erro.Wait(5000));
            }
            Assert.False(valida);
        }

        [Fact]
        public void SinoticoMcaLeUltimoEventoDepoisDaImpressora()
        {
            char[] sinotico = new string('0', 517).ToCharArray();
            sinotico[118] = '2';
            sinotico[119] = 'A';

            Alnolor.Componentes.MCA.InfoSinoticoBasis info = new Alnolor.Componentes.MCA.InfoSinoticoBasis();
            info.CarregaDadosSinotico(new string(sinotico));

            Assert.Equal("2A", info.UltimoEventoOcorrido);
        }

        [Fact]
        public void ClienteTcpEnviaAoServidorPeloLoopback()
        {
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();

            TCPServerAlnolor servidor = new TCPServerAlnolor { AplicacaoSemFormularioWindows = true };
            string recebido = null;
            using (ManualResetEventSlim chegou = new ManualResetEventSlim())
            using (ManualResetEventSlim conectou = new ManualResetEventSlim())
            {
                servidor.OnChegadaDadosTCP += (s, e) => { recebido = Encoding.ASCII.GetString(e.Dado, 0, e.QtdBytes); chegou.Set(); };
                // The server hands the data of a new client on only once it has registered it.
                servidor.OnConexaoClient += (s, e) => conectou.Set();
                servidor.Inicializa(porta);
                TCPClientAlnolor cliente = new TCPClientAlnolor { IP = "127.0.0.1", Porta = porta };
                try
                {
                    Assert.True(cliente.Abre(), "Abre: " + cliente.ErroClient);
                    Assert.True(conectou.Wait(10000), "Servidor: " + servidor.ErroServer);
                    byte[] dados = Encoding.ASCII.GetBytes("OLA BALANCA");
                    Assert.True(cliente.Envia(dados, dados.Length));
                    Assert.True(chegou.Wait(10000), "Servidor: " + servidor.ErroServer);
                }
                finally
                {
                    cliente.Fecha();
                    servidor.Para();
                }
            }
            Assert.Equal("OLA BALANCA", recebido);
        }

        [Fact]
        public void MtSicsPesoETaraSaoDecodificados()
        {
            ProtocoloMTSICS protocolo = new ProtocoloMTSICS();
            DadosDePesagemGenerico pesagem = default(DadosDePesagemGenerico);
            using (ManualResetEventSlim pronto = new ManualResetEventSlim())
            {
                protocolo.OnDadosProntos += (s, e) => { pesagem = e; pronto.Set(); };
                protocolo.TrataDados(Encoding.ASCII.GetBytes("S S      12.345 kg\r\nTA A       0.500 kg\r\n"));
                Assert.True(pronto.Wait(5000));
            }
            Assert.Equal(12.345m, pesagem.Peso);
            Assert.Equal(0.5m, pesagem.Tara);
            Assert.False(pesagem.Movimento);
            Assert.False(pesagem.PesoNegativo);
        }

        [Fact]
        public void BsiDuasLeiturasDePesoAntesDaQuantidadeDaoAUltima()
        {
            ProtocoloBSI protocolo = new ProtocoloBSI();
            DadosDePesagemGenerico pesagem = default(DadosDePesagemGenerico);
            using (ManualResetEventSlim pronto = new ManualResetEventSlim())
            {
                protocolo.OnDadosProntos += (s, e) => { pesagem = e; pronto.Set(); };
                string tara = "0.500".PadLeft(9) + "0".PadLeft(9);
                foreach (string resposta in new[] { "AS" + "12.000".PadLeft(9) + tara, "AS" + "12.345".PadLeft(9) + tara, "DNA" + "0.010".PadLeft(12), "DCA" + "5".PadLeft(8) })
                {
                    byte[] quadro;
                    protocolo.GeraMensagem(Encoding.ASCII.GetBytes(resposta), out quadro);
                    protocolo.TrataDados(quadro);
                }
                Assert.True(pronto.Wait(5000));
            }
            Assert.Equal(12.345m, pesagem.Peso);
        }

        [Fact]
        public void SickLeQuadroSeguinteAUmQuadroSemFim()
        {
            Sick leitor = new Sick();
            string lido = null;
            using (ManualResetEventSlim pronto = new ManualResetEventSlim())
            {
                leitor.OnLeituraPronta += (s, e) => { lido = e.DadoLido; pronto.Set(); };
                leitor.TrataDados(new byte[] { 2 }.Concat(Enumerable.Repeat((byte)'7', 5000)).ToArray());
                leitor.TrataDados(Encoding.ASCII.GetBytes("\u00027891234567895\r"));
                Assert.True(pronto.Wait(5000));
            }
            Assert.Equal("7891234567895", lido);
        }

        [Fact]
        public void Csn810DoisQuadrosNaMesmaLeituraDaoUmAvisoCadaUm()
        {
            // STX, sequencial, 'D', 6 de status, 'M', comprimento, largura e altura, ETX, checksum errado ("ZZ") e CR: 32 bytes.
            byte[] quadro = Encoding.ASCII.GetBytes("\u00021D000000M001000000500000300\u0003ZZ\r");
            Alnolor.Componentes.WIM.GIP.ProtocoloCSN810 protocolo = new Alnolor.Componentes.WIM.GIP.ProtocoloCSN810();
            int avisos = 0;
            protocolo.OnDadosCSN810Erro += (s, e) => avisos++;
            protocolo.TrataDados(quadro.Concat(quadro).ToArray());
            Assert.Equal(2, avisos);
        }

        [Fact]
        public void McaArmSaidaTemporizadaLevaEstadoETempoNosSeusCampos()
        {
            TcpListener equipamento = new TcpListener(IPAddress.Loopback, 0);
            equipamento.Start();
            Alnolor.Componentes.MCA.MCA_ARM mca = new Alnolor.Componentes.MCA.MCA_ARM { MeioComunicacao = MeioComunicacao.EthernetClient, IP = "127.0.0.1", PortaEthernet = ((IPEndPoint)equipamento.LocalEndpoint).Port };
            string comando = null;
            try
            {
                Assert.True(mca.Abre(), "Abre: " + mca.UltimaExcecao);
                using (TcpClient conexao = equipamento.AcceptTcpClient())
                {
                    NetworkStream canal = conexao.GetStream();
                    PTOL leitor = new PTOL { NumBytesOpCode = 1, ComCriptografia = true };
                    // The output module answers ">", so the call does not wait out its 5 s.
                    leitor.OnMensagemPTOLValida += (s, e) =>
                    {
                        if (e.Opcode != ">")
                            return;
                        comando = e.DadoProntoAsString;
                        byte[] resposta;
                        int tamanho = new PTOL { OpCode = ">", NumBytesOpCode = 1, ComCriptografia = true }.GeraMensagem(Encoding.ASCII.GetBytes("OK"), out resposta);
                        canal.Write(resposta, 0, tamanho);
                    };
                    new Thread(() =>
                    {
                        byte[] lido = new byte[1024];
                        int quantidade;
                        try
                        {
                            while ((quantidade = canal.Read(lido, 0, lido.Length)) > 0)
                                leitor.TrataDados(lido.Take(quantidade).ToArray());
                        }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                    Assert.True(mca.AcionaSaida(3, 1, 500));
                }
            }
            finally
            {
                mca.Fecha();
                equipamento.Stop();
            }
            Assert.Equal("&ADANS1E0T500A3", comando.Trim());
        }
    }
}

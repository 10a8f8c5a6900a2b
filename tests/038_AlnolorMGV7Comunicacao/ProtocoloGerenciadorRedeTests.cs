using System;
using System.Collections.Generic;
using System.Threading;
using Alnolor.MGV7.Comunicacao;
using Xunit;

namespace Tests
{
    /// <summary>The network-manager link of 038: STX, code, data with DLE doubled, DLE ETX, XOR checksum.</summary>
    public class ProtocoloGerenciadorRedeTests
    {
        static byte[] Recebe(byte[] quadro, out byte opcode)
        {
            var protocolo = new ProtocoloGerenciadorRede();
            var chegou = new ManualResetEventSlim();
            protocolo.OnProcessoFila += (s, e) => chegou.Set();
            protocolo.TrataDados(quadro);
            Assert.True(chegou.Wait(3000), "quadro nao decodificado");
            opcode = protocolo.Opcode;
            var dados = new byte[protocolo.QuantidadeDadosProtocolo];
            Buffer.BlockCopy(protocolo.DadosProtocolo, 0, dados, 0, dados.Length);
            protocolo.PararTratamento();
            return dados;
        }

        [Fact]
        public void QuadroComDleEChecksumVaiEVolta()
        {
            var dados = new byte[] { 0x00, 0x01, 0x53, 0x10, 0x03, 0x02, 0x41 };
            byte[] quadro;
            int tamanho = new ProtocoloGerenciadorRede().GeraMensagem(dados, out quadro);

            var esperado = new List<byte> { 0x02, 0x00, 0x00, 0x01, 0x53, 0x10, 0x10, 0x03, 0x02, 0x41, 0x10, 0x03 };
            byte cks = 0;
            for (int i = 1; i < esperado.Count; i++) cks ^= esperado[i];
            esperado.Add(cks);
            Assert.Equal(esperado.Count, tamanho);
            Assert.Equal(esperado.ToArray(), quadro);

            byte opcode;
            Assert.Equal(dados, Recebe(quadro, out opcode));
            Assert.Equal(6, opcode);
        }

        [Fact]
        public void QuadroLongoDeDlesSaiInteiro()
        {
            var dados = new byte[600];
            for (int i = 0; i < dados.Length; i++) dados[i] = 0x10;
            byte[] quadro;
            int tamanho = new ProtocoloGerenciadorRede().GeraMensagem(dados, out quadro);

            Assert.Equal(2 * dados.Length + 5, tamanho);
            Assert.Equal(new byte[] { 0x10, 0x03 }, new[] { quadro[tamanho - 3], quadro[tamanho - 2] });
        }

        [Fact]
        public void ChecksumErradoDevolveNak()
        {
            byte[] quadro;
            new ProtocoloGerenciadorRede().GeraMensagem(new byte[] { 0x48, 0x68 }, out quadro);
            quadro[quadro.Length - 1] ^= 0xFF;

            byte opcode;
            Recebe(quadro, out opcode);
            Assert.Equal(21, opcode);
        }
    }
}

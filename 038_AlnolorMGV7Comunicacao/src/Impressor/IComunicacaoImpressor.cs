/*
 * Defines the contract shared by the USB and Ethernet printer transports. Connection-based calls
 * pass the ushort token from AbreConexao, where 0 means failure. EnviaComandosGrandes and
 * EnviaImagens take no token, and FechaConexao releases it.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    public interface IComunicacaoImpressor
    {
        ushort AbreConexao(ImpressorTO impressor);

        void FechaConexao(ushort tokenConexao);

        bool EnviaComandos(string comando, ushort tokenConexao);

        bool EnviaComandosGrandes(string comando);

        bool EnviaComandosByte(byte[] comandoBytes, ushort tokenConexao);

        bool DefinePortaImpressora(int porta, ushort tokenConexao);

        bool DefineIpImpressora(string ip, string mascara, string gateway, ushort tokenConexao);
        
        // Respostas/Leitura
        string RecebeResposta(ushort tokenConexao, int bufferSize = 65535);

        bool EnviaImagens(List<ImagemImpressorTO> imagens);

        void ScanDispositivo(out string vid, out string pid);
    }
}

/*
 * Sends text commands, raw bytes and image loads to a printer over the network through the native
 * JsPrinterDll functions declared in the nested Wrapper class. AbreConexao stores the target
 * printer in _impressor, starts the DLL network service and returns a numeric connection token.
 * EnviaComandos, EnviaComandosByte and RecebeResposta take that token, while FechaConexao closes
 * both the port and the service. EnviaComandosGrandes and EnviaImagens ignore the token and
 * instead do a one-shot write to the IP and port in _impressor, so AbreConexao must have run
 * first. A returned token of 0 is the failure value.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.InteropServices;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    /// <summary>
    /// Implementação de comunicação com impressora via DLL JsPrinter (Ethernet).
    /// </summary>
    public class ComunicacaoImpressorEthernet : IComunicacaoImpressor
    {
        /// <summary>
        /// Impressora atual para comunicação.
        /// </summary>
        private ImpressorTO _impressor;

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ComunicacaoImpressorEthernet()
        { 
        }

        /// <summary>
        /// Returns 0 when the service cannot start, when the IP is not four dot-separated byte
        /// values, or when the native connect returns a negative value; otherwise it returns the
        /// native token narrowed to ushort.
        /// </summary>
        public ushort AbreConexao(ImpressorTO impressor)
        {
            // Stored before any check can fail, so a later EnviaComandosGrandes or EnviaImagens
            // still targets this printer even when this call returned 0.
            _impressor = impressor;
            
            if (!Wrapper.InitNetSev())
            {
                return 0;
            }
            
            // Converte IP de string para inteiro (4 bytes)
            string[] ipParts = impressor.IP.Split('.');
            if (ipParts.Length != 4)
            {
                return 0;
            }
            
            uint ipAddress = 0;
            for (int i = 0; i < 4; i++)
            {
                byte part;
                if (!byte.TryParse(ipParts[i], out part))
                {
                    return 0;
                }
                ipAddress = (ipAddress << 8) | part;
            }
            
            uint port = (uint)impressor.Porta.Value;
            // The third argument is the timeout value handed to the DLL; a negative result means
            // the connection was not made.
            int tokenConexao = Wrapper.ConnectNetPort(ipAddress, port, 5000);
            
            if (tokenConexao < 0)
            {
                return 0;
            }
            
            return (ushort)tokenConexao;
        }

        public void FechaConexao(ushort tokenConexao)
        {
            // Closes the token's port before shutting down the network service started by
            // InitNetSev.
            Wrapper.CloseNetPor(tokenConexao);
            Wrapper.CloseNetServ();
        }

        public bool EnviaComandos(string comando, ushort tokenConexao)
        {
            // Commands go out as UTF-8, while RecebeResposta decodes replies as ASCII.
            byte[] comandoBytes = Encoding.UTF8.GetBytes(comando);
            Wrapper.WriteToNetPort(tokenConexao, comandoBytes, (ushort)comandoBytes.Length);
            return true;
        }

        /// <summary>
        /// Needs no token: it re-parses _impressor (set by AbreConexao) and hands the whole UTF-8
        /// payload to Netportwrite as a single addressed write.
        /// </summary>
        public bool EnviaComandosGrandes(string comando)
        {
            if (!Wrapper.InitNetSev())
            {
                return false;
            }
            
            // Converte IP de string para inteiro (4 bytes)
            string[] ipParts = _impressor.IP.Split('.');
            if (ipParts.Length != 4)
            {
                return false;
            }
            
            uint ipAddress = 0;
            for (int i = 0; i < 4; i++)
            {
                byte part;
                if (!byte.TryParse(ipParts[i], out part))
                {
                    return false;
                }
                ipAddress = (ipAddress << 8) | part;
            }
            
            uint port = (uint)_impressor.Porta.Value;
            byte[] comandoBytes = Encoding.UTF8.GetBytes(comando);
            Wrapper.Netportwrite(ipAddress, port, 5000, (uint)comandoBytes.Length, comandoBytes);
            return true;
        }

        public bool EnviaComandosByte(byte[] comandoBytes, ushort tokenConexao)
        {
            Wrapper.WriteToNetPort(tokenConexao, comandoBytes, (ushort)comandoBytes.Length);
            // Blocks the caller for one second after every write.
            Thread.Sleep(1000);
            return true;
        }

        public string RecebeResposta(ushort tokenConexao, int bufferSize = 65535)
        {
            byte[] buffer = new byte[bufferSize];
            // Keep bufferSize at or below 65535, because the length given to the native read is
            // cast to ushort. A result of zero or less becomes null rather than an empty string.
            int bytesRead = Wrapper.ReadFromNetPort(tokenConexao, buffer, (ushort)bufferSize);
            if (bytesRead <= 0)
            {
                return null;
            }
            return Encoding.ASCII.GetString(buffer, 0, bytesRead);
        }

        public bool DefinePortaImpressora(int porta, ushort tokenConexao)
        {
            // Always returns false without contacting the printer; the port and IP can be changed
            // only through the USB implementation.
            return false;
        }

        public bool DefineIpImpressora(string ip, string mascara, string gateway, ushort tokenConexao)
        {
            return false;
        }

        public bool EnviaImagens(List<ImagemImpressorTO> imagens)
        {
            // First pass sizes one buffer for all images: for each one, the UTF-8 length of its
            // DIR/DOWNLOAD header, plus two bytes for the CRLF, plus TamanhoImagem.
            int countByteImagem = 0;
            string direcaoImagem = EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR;

            foreach (ImagemImpressorTO img in imagens)
            {
                    string stringDIR = string.Format("DIR {0}\r\nDOWNLOAD \"{0}\\{1}\",{2}\\{3},{4}\r\n", direcaoImagem, img.NomeImagem, direcaoImagem, img.NomeImagem, img.TamanhoImagem);
                    string stringCRLF = "\r\n";

                    byte[] bytesImg = Encoding.UTF8.GetBytes(stringDIR);
                    byte[] bytesCRLF = Encoding.UTF8.GetBytes(stringCRLF);

                    countByteImagem += bytesImg.Length + bytesCRLF.Length + img.TamanhoImagem;
            }

            byte[] imagensBytes = new byte[countByteImagem];
            int totalBytes = 0;

            foreach (ImagemImpressorTO imagem in imagens)
            {
                // Second pass copies each block from FormataByteImagem at the running offset
                // totalBytes, so images appear in list order.
                byte[] cmdBytes = EnvioComandosTSPL.FormataByteImagem(imagem.Imagem, imagem.NomeImagem);

                Array.Copy(cmdBytes, 0, imagensBytes, totalBytes, cmdBytes.Length);
                totalBytes += cmdBytes.Length;
            }

            // Usar a conexão Ethernet através da DLL JsPrinter
            if (_impressor == null || string.IsNullOrEmpty(_impressor.IP))
            {
                // This check runs only after the whole image buffer has been built, so a missing
                // printer still pays the formatting cost before returning false.
                return false;
            }
            
            if (!Wrapper.InitNetSev())
            {
                return false;
            }
            
            // Converte IP de string para inteiro (4 bytes)
            string[] ipParts = _impressor.IP.Split('.');
            if (ipParts.Length != 4)
            {
                return false;
            }
            
            uint ipAddress = 0;
            for (int i = 0; i < 4; i++)
            {
                byte part;
                if (!byte.TryParse(ipParts[i], out part))
                {
                    return false;
                }
                ipAddress = (ipAddress << 8) | part;
            }
            
            uint port = (uint)_impressor.Porta.Value;
            // Sends every image in one addressed write; a negative native result is reported as
            // false, otherwise the method waits one second before returning true.
            int resultadoEnvio = Wrapper.Netportwrite(ipAddress, port, 5000, (uint)imagensBytes.Length, imagensBytes);
            if (resultadoEnvio < 0)
            {
                return false;
            }
            Thread.Sleep(1000);
            
            return true;
        }

        public void ScanDispositivo(out string vid, out string pid)
        {
            // Este método não é aplicável para impressoras Ethernet, pois não há conceito de dispositivos USB.
            vid = string.Empty;
            // Both outputs are always empty here, since the network transport does not scan for
            // devices.
            pid = string.Empty;
        }

        /// <summary>
        /// Funções da DLL JsPrinter para comunicação via rede.
        /// </summary>
        private sealed class Wrapper
        {
            [DllImport("JsPrinterDll.dll", EntryPoint = "Netportwrite", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int Netportwrite(uint ip, uint porta, uint timeout, uint tamanho, byte[] dados);

            [DllImport("JsPrinterDll.dll", EntryPoint = "InitNetSev", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern bool InitNetSev();

            [DllImport("JsPrinterDll.dll", EntryPoint = "ConnectNetPort", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int ConnectNetPort(uint ip, uint porta, uint timeout);

            [DllImport("JsPrinterDll.dll", EntryPoint = "WriteToNetPort", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int WriteToNetPort(ushort token, byte[] dados, ushort tamanho);

            [DllImport("JsPrinterDll.dll", EntryPoint = "ReadFromNetPort", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int ReadFromNetPort(ushort token, byte[] buffer, ushort tamanho);

            [DllImport("JsPrinterDll.dll", EntryPoint = "CloseNetPor", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern bool CloseNetPor(ushort token);

            [DllImport("JsPrinterDll.dll", EntryPoint = "CloseNetServ", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern bool CloseNetServ();
        }
    }
}

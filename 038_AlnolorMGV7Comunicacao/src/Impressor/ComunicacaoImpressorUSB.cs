/*
 * Sends commands, raw bytes and image loads to a printer over USB through the native JsPrinterDll
 * functions in the nested Wrapper class. The device is never taken from the caller:
 * ScanDispositivo reads the DLL's scan buffer and yields a vendor/product pair. AbreConexao,
 * EnviaComandosGrandes and EnviaImagens each rescan to get that pair. Token-based methods write
 * and read on a handle from AbreConexao. DefinePortaImpressora and DefineIpImpressora send a
 * configuration command and then close the token they were given. A token of 0 means no
 * connection.
 */
using System;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    /// <summary>
    /// Implementação de comunicação com impressora via DLL JsPrinter (USB).
    /// </summary>
    public class ComunicacaoImpressorUSB : IComunicacaoImpressor
    {
        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public ComunicacaoImpressorUSB()
        {
        }

        /// <summary>
        /// The impressor argument is not read; the device opened is whatever the latest scan
        /// reports, and an empty pair is passed on unchanged when nothing is found.
        /// </summary>
        public ushort AbreConexao(ImpressorTO impressor)
        {
            string vid, pid;
            ScanDispositivo(out vid, out pid);
            
            byte[] vidBytes = System.Text.Encoding.ASCII.GetBytes(vid);
            byte[] pidBytes = System.Text.Encoding.ASCII.GetBytes(pid);
            int tokenConexao = Wrapper.OpenUsb(vidBytes, pidBytes);
            
            if (tokenConexao < 0)
            {
                // A negative native handle is mapped to 0, the same failure value the
                // configuration methods reject.
                return 0;
            }
            
            return (ushort)tokenConexao;
        }

        public void FechaConexao(ushort tokenConexao)
        {
            Wrapper.CloseUsb(tokenConexao);
        }

        public bool EnviaComandos(string comando, ushort tokenConexao)
        {
            try
            {
                byte[] comandoBytes = Encoding.UTF8.GetBytes(comando);
                Wrapper.WriteUsb(tokenConexao, comandoBytes, (ushort)comandoBytes.Length);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from encoding or the native write is logged without being saved to
                // the database and turns into false instead of propagating.
                LoggerApp.GeraLog("Erro ao fazer Escrita: " + ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.MGF3_ThumbPrinter, gravaBanco: false, utilizaLogThread: true);
                return false;
            }
        }

        /// <summary>
        /// Rescans and writes by vendor/product pair instead of by token, so it works without
        /// AbreConexao but always targets the last scanned device.
        /// </summary>
        public bool EnviaComandosGrandes(string comando)
        {
            try
            {
                string vid, pid;
                ScanDispositivo(out vid, out pid);
                byte[] vidBytes = System.Text.Encoding.ASCII.GetBytes(vid);
                byte[] pidBytes = System.Text.Encoding.ASCII.GetBytes(pid);
                byte[] comandoBytes = Encoding.UTF8.GetBytes(comando);
                Wrapper.usbportwrite(vidBytes, pidBytes, (uint)comandoBytes.Length, comandoBytes);
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro ao fazer Escrita: " + ex.ToString(), Componentes.Logger.CategoriaLogAplicacao.MGF3_ThumbPrinter, gravaBanco: false, utilizaLogThread: true);
                return false;
            }
        }

        public bool EnviaComandosByte(byte[] comandoBytes, ushort tokenConexao)
        {
            // Unlike EnviaComandos, exceptions here are not caught, and there is no pause after
            // the write.
            Wrapper.WriteUsb(tokenConexao, comandoBytes, (ushort)comandoBytes.Length);
            return true;
        }

        public string RecebeResposta(ushort tokenConexao, int bufferSize = 65535)
        {
            byte[] buffer = new byte[bufferSize];
            // Keep bufferSize at or below 65535, because the length passed to ReadUsb is cast to
            // ushort. Zero or fewer bytes read gives null.
            int bytesRead = Wrapper.ReadUsb(tokenConexao, buffer, (ushort)bufferSize);
            if (bytesRead <= 0)
            {
                return null;
            }
            return Encoding.ASCII.GetString(buffer, 0, bytesRead);
        }

        public bool DefinePortaImpressora(int porta, ushort tokenConexao)
        {
            // A token of 0, the failure value from AbreConexao, is refused before anything is
            // sent.
            if (tokenConexao == 0)
            {
                return false;
            }

            try
            {
                StringBuilder strCmd = new StringBuilder();
                strCmd.AppendLine(string.Format("PORTA {0}", porta));
                bool retorno = EnviaComandos(strCmd.ToString(), tokenConexao);
                Thread.Sleep(200);
                return retorno;
            }
            finally
            {
                // Runs even after a successful send, so the caller's token is closed and must not
                // be reused after this call.
                FechaConexao(tokenConexao);
            }
        }

        public bool DefineIpImpressora(string ip, string mascara, string gateway, ushort tokenConexao)
        {
            if (tokenConexao == 0)
            {
                return false;
            }

            try
            {
                StringBuilder strCmd = new StringBuilder();
                // Turns DHCP off and sets IP, mask and gateway in one block; AppendLine adds one
                // more line break after the block's own trailing CRLF.
                strCmd.AppendLine("DHCP OFF\r\n" + "IP " + ip + "\r\n" + "MASC " + mascara + "\r\n" + "GTW " + gateway + "\r\n" + "RST OFF\r\n");
                bool retorno = EnviaComandos(strCmd.ToString(), tokenConexao);
                Thread.Sleep(200);
                return retorno;
            }
            finally
            {
                // Same rule as the port setting: the token is closed when the method ends, whether
                // or not the send succeeded.
                FechaConexao(tokenConexao);
            }
        }

        public bool EnviaImagens(List<ImagemImpressorTO> imagens)
        {
            int countByteImagem = 0;
            string vid, pid;
            ScanDispositivo(out vid, out pid);
            byte[] vidBytes = System.Text.Encoding.ASCII.GetBytes(vid);
            byte[] pidBytes = System.Text.Encoding.ASCII.GetBytes(pid);
            string direcaoImagem = EnvioComandosTSPL.DESTINO_CARGA_IMPRESSOR;

            foreach (ImagemImpressorTO imagem in imagens)
            {
                string stringDIR = "DIR " + direcaoImagem + "\r\nDOWNLOAD \"" + direcaoImagem + "\\" + imagem.NomeImagem + "\"," + direcaoImagem + string.Format("\\{0},{1}\r\n", imagem.NomeImagem, imagem.TamanhoImagem);
                string stringCRLF = "\r\n";

                byte[] bytesImg = Encoding.UTF8.GetBytes(stringDIR);
                byte[] bytesCRLF = Encoding.UTF8.GetBytes(stringCRLF);

                // Buffer size per image is header bytes plus two CRLF bytes plus TamanhoImagem,
                // summed over the list before anything is copied.
                countByteImagem += bytesImg.Length + bytesCRLF.Length + imagem.TamanhoImagem;
            }

            byte[] imagensBytes = new byte[countByteImagem];
            int totalBytes = 0;

            foreach (ImagemImpressorTO imagem in imagens)
            {
                // Each formatted block from FormataByteImagem is copied at the running offset,
                // keeping the images in list order.
                byte[] cmdBytes = EnvioComandosTSPL.FormataByteImagem(imagem.Imagem, imagem.NomeImagem);
                Array.Copy(cmdBytes, 0, imagensBytes, totalBytes, cmdBytes.Length);
                totalBytes += cmdBytes.Length;
            }

            // True only when the native write returns zero or more.
            return Wrapper.usbportwrite(vidBytes, pidBytes, (uint)imagensBytes.Length, imagensBytes) >= 0;
        }

        public void ScanDispositivo(out string vid, out string pid)
        {
            vid = string.Empty;
            pid = string.Empty;

            byte[] buf = new byte[10000];
            int cnt = Wrapper.UsbScan(buf, 10000);
            // Records are read at a fixed stride of 142 bytes, with the vendor text at offset 0
            // and the product text at offset 9. Each record overwrites the outputs, so only the
            // last device scanned is kept, and with none both stay empty.
            for (int i = 0; i < cnt; i += 142)
            {
                int v = StrHexToInt(buf, 0 + i, 8);
                int p = StrHexToInt(buf, 9 + i, 8);

                // Formats the parsed number in decimal, padded to at least four digits, e.g. hex
                // "1A2B" gives 6699 and is written "6699".
                vid = v.ToString("0000");
                pid = p.ToString("0000");
            }
        }

        /// <summary>
        /// Uppercases every byte of the window in place, so it changes the caller's buffer, then
        /// parses only the window's last four characters as hex. For example, "0000abcd" becomes
        /// "0000ABCD", and "ABCD" gives 43981.
        /// </summary>
        private int StrHexToInt(byte[] bVal, int StPos, int bValLen)
        {
            int nTmp = 0;

            for (int i = 0; i < bValLen; i++)
            {
                if ((bVal[StPos + i] >= 'a') && (bVal[StPos + i] <= 'z'))
                {
                    bVal[StPos + i] = (byte)(bVal[StPos + i] - 'a' + 'A');
                }
            }

            for (int i = (bValLen - 4); i < bValLen; i++)
            {
                int nTmp2 = nTmp * 16;

                if ((bVal[StPos + i] >= 'A') && (bVal[StPos + i] <= 'F'))
                {
                    nTmp = nTmp2 + (bVal[StPos + i] - 'A' + 10);
                }
                else if ((bVal[StPos + i] >= '0') && (bVal[StPos + i] <= '9'))
                {
                    nTmp = nTmp2 + (bVal[StPos + i] - '0');
                }
                else
                {
                    // Any non-hex character among the last four gives -1, which the "0000" format
                    // in ScanDispositivo writes as "-0001".
                    return -1;
                }
            }
            return nTmp;
        }

        /// <summary>
        /// Funções da DLL JsPrinter para comunicação via USB.
        /// </summary>
        private sealed class Wrapper
        {
            [DllImport("JsPrinterDll.dll", EntryPoint = "usbportwrite", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int usbportwrite(byte[] vid, byte[] pid, uint tamanho, byte[] dados);

            [DllImport("JsPrinterDll.dll", EntryPoint = "OpenUsb", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int OpenUsb(byte[] vid, byte[] pid);

            [DllImport("JsPrinterDll.dll", EntryPoint = "WriteUsb", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int WriteUsb(ushort token, byte[] dados, ushort tamanho);

            [DllImport("JsPrinterDll.dll", EntryPoint = "ReadUsb", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int ReadUsb(ushort token, byte[] buffer, ushort tamanho);

            [DllImport("JsPrinterDll.dll", EntryPoint = "CloseUsb", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern bool CloseUsb(ushort token);

            [DllImport("JsPrinterDll.dll", EntryPoint = "UsbScan", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
            public static extern int UsbScan(byte[] buffer, ushort tamanho);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    /// <summary>
    /// USB communication with the label printer through the native JsPrinterDll.
    /// </summary>
    public class EnvioComandosTSPL
    {
        /// <summary>
        /// Storage destination of printer loads, a single character taken from the configured code.
        /// </summary>
        public static string DESTINO_CARGA_IMPRESSOR = ((char)MgvIni.DestinoCargaImpressorITM400).ToString();
        /// <summary>
        /// Abre uma comunicação com o USB.
        /// </summary>
        /// <returns>Token de conexão.</returns>
        public static ushort AbreConexaoUSB()
        {
            string vid;
            string pid;

            ScanUsb(out vid, out pid);

            byte[] vidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(vid);
            byte[] pidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(pid);

            int retorno = USB_JsPrinterDll.UsbOpen(vidNomesArquivoProgramaImpressora, pidNomesArquivoProgramaImpressora);

            if (retorno < 0)
                return 0;

            return (ushort)retorno;
        }

        /// <summary>
        /// Fecha a comunicação com o USB.
        /// </summary>
        /// <param name="tokenConexaoUSB">Token de conexão.</param>
        public static void FechaConexaoUSB(ushort tokenConexaoUSB)
        {
            USB_JsPrinterDll.UsbClose(tokenConexaoUSB);
        }

        /// <summary>
        /// Envia comandos de comunicação para a impressora por USB.
        /// </summary>
        /// <param name="comando">Comandos para serem executados na impressora.</param>
        /// <param name="tokenConexaoUSB">Token de comunicação do USB.</param>
        public static bool EnviaComandosImpressor(string comando, ushort tokenConexaoUSB)
        {
            try
            {
                byte[] comandoBytes = Encoding.UTF8.GetBytes(comando);

                USB_JsPrinterDll.Write(tokenConexaoUSB, comandoBytes, (ushort)comandoBytes.Length);

                return true;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog("EnviaComandosImpressor:" + e.ToString(), Componentes.Logger.CategoriaLogAplicacao.Erros, false, true);
                return false;
            }
        }

        /// <summary>
        /// Envia comandos de comunicação para a impressora por USB.
        /// </summary>
        /// <param name="comando">Comandos para serem executados na impressora.</param>
        public static bool EnviaComandosGrandesImpressor(string comando)
        {
            byte[] comandoBytes;

            try
            {
                string vid;
                string pid;

                ScanUsb(out vid, out pid);

                byte[] vidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(vid);
                byte[] pidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(pid);

                comandoBytes = Encoding.UTF8.GetBytes(comando);

                USB_JsPrinterDll.UsbPortWrite(vidNomesArquivoProgramaImpressora, pidNomesArquivoProgramaImpressora, (uint)comandoBytes.Length, comandoBytes);

                return true;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog("EnviaComandosImpressor:" + e.ToString(), Componentes.Logger.CategoriaLogAplicacao.Erros, false, true);
                return false;
            }
        }

        /// <summary>
        /// Envia imagens para o impressor.
        /// </summary>
        /// <param name="imagens">Imagens a serem enviados para o impressor.</param>
        /// <returns>Retorna true se o envio for bem sucedido.</returns>
        private static bool EnviaImagensImpressor(List<ImagemImpressorTO> imagens)
        {
            string vid;
            string pid;

            ScanUsb(out vid, out pid);

            byte[] vidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(vid);
            byte[] pidNomesArquivoProgramaImpressora = ASCIIEncoding.ASCII.GetBytes(pid);

            //Calculando o tamanho total que varios arquivos ocuparão para prepapar o buffer
            int tamanhoTotal = 0;
            foreach (ImagemImpressorTO imagem in imagens)
            {
                string cabecalho = "^XA^MCY^FS^XZ" + DESTINO_CARGA_IMPRESSOR + ":" + imagem.NomeImagem + ".GRF,R:"
                                    + DESTINO_CARGA_IMPRESSOR + string.Format(":{0}.GRF,{1}", imagem.NomeImagem, imagem.TamanhoImagem);
                string rodape = "^XZ";

                byte[] cabecalhoBytes = Encoding.UTF8.GetBytes(cabecalho);
                byte[] rodapeBytes = Encoding.UTF8.GetBytes(rodape);
                tamanhoTotal += cabecalhoBytes.Length + rodapeBytes.Length + imagem.TamanhoImagem;
            }


            byte[] imagensBytes = new byte[tamanhoTotal];

            int copias = 0;
            foreach (ImagemImpressorTO imagem in imagens)
            {
                byte[] imagemBytes = ArrumaEnvioImagem(imagem.Imagem, imagem.NomeImagem);

                Array.Copy(imagemBytes, 0, imagensBytes, copias, imagemBytes.Length);
                copias += imagemBytes.Length;
            }



            // Returns true once the write call ends; exceptions reach the public overload, which
            // logs them.
            USB_JsPrinterDll.UsbPortWrite(vidNomesArquivoProgramaImpressora, pidNomesArquivoProgramaImpressora, (uint)imagensBytes.Length, imagensBytes);

            return true;
        }

        /// <summary>
        /// Envia imagens para o impressor, possibilitando fazer o envio direto ao SDCard ao invés da flash interna.
        /// </summary>
        /// <param name="imagens"></param>
        /// <param name="gravarDiretamenteNoSDCard"></param>
        /// <returns></returns>
        public static bool EnviaImagensImpressor(List<ImagemImpressorTO> imagens, bool gravarDiretamenteNoSDCard = false, string pathSDCard = null)
        {
            try
            {
                if (!gravarDiretamenteNoSDCard)
                    return EnviaImagensImpressor(imagens);
                else
                {
                    foreach (ImagemImpressorTO imagem in imagens)
                    {
                        // Each file is named after NomeImagem, and an existing file is
                        // overwritten.
                        File.WriteAllBytes(Componentes.Metodos.CompositeFullPath(pathSDCard, imagem.NomeImagem), imagem.Imagem);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog("EnviaComandosImpressor:" + e.ToString(), Componentes.Logger.CategoriaLogAplicacao.Erros, false, true);
                return false;
            }
        }

        /// <summary>
        /// Organiza o envio de imagens para o imprssor, colocando em padrão EPL.
        /// </summary>
        /// <param name="imagemBytes">Bytes da imagem</param>
        /// <param name="nomeImagem">Nome da Imagem</param>
        /// <returns></returns>
        private static byte[] ArrumaEnvioImagem(byte[] imagemBytes, string nomeImagem)
        {
            string cabecalho = "^XA^MCY^FS^XZ" + DESTINO_CARGA_IMPRESSOR + ":" + nomeImagem + ".GRF,R:"
                                + DESTINO_CARGA_IMPRESSOR + string.Format(":{0}.GRF,{1}", nomeImagem, imagemBytes.Length);
            string rodape = "^XZ";

            byte[] cabecalhoBytes = Encoding.UTF8.GetBytes(cabecalho);
            byte[] rodapeBytes = Encoding.UTF8.GetBytes(rodape);

            byte[] comandoBytes = new byte[imagemBytes.Length + cabecalhoBytes.Length + rodapeBytes.Length];
            Array.Copy(cabecalhoBytes, comandoBytes, cabecalhoBytes.Length);
            Array.Copy(imagemBytes, 0, comandoBytes, cabecalhoBytes.Length, imagemBytes.Length);
            Array.Copy(rodapeBytes, 0, comandoBytes, cabecalhoBytes.Length + imagemBytes.Length, rodapeBytes.Length);

            return comandoBytes;
        }

        /// <summary>
        /// Envia comandos de comunicação para a impressora por USB.
        /// </summary>
        /// <param name="comando">Comandos para serem executados na impressora.</param>
        /// <param name="tokenConexaoUSB">Token de comunicação do USB.</param>
        public static bool EnviaComandosByteImpressor(byte[] comandoBytes, ushort tokenConexaoUSB)
        {
            USB_JsPrinterDll.Write(tokenConexaoUSB, comandoBytes, (ushort)comandoBytes.Length);
            return true;
        }

        /// <summary>
        /// Envia comandos de comunicação para a impressora por USB.
        /// </summary>
        /// <param name="comando">Comandos para serem executados na impressora.</param>
        /// <param name="tokenConexaoUSB">Token de comunicação do USB.</param>
        public static string RecebeRespostaImpressor(ushort tokenConexaoUSB, int bufferSize = 65535)
        {
            byte[] buffer = new byte[bufferSize];

            int resultado = 0;

            int leituraAtual = USB_JsPrinterDll.ReadUsb(tokenConexaoUSB, buffer, (ushort)bufferSize);

            if (leituraAtual <= 0)
                return null;

            resultado += leituraAtual;

            return ASCIIEncoding.ASCII.GetString(buffer, 0, resultado);
        }

        /// <summary>
        /// The native scan fills a buffer of fixed-size entries; PID and VID come from each entry
        /// and the last entry wins. Both stay empty when no device is found.
        /// </summary>
        public static void ScanUsb(out string vid, out string pid)
        {
            vid = String.Empty;
            pid = String.Empty;
            byte[] buffer = new byte[CONSTANTES.TAMANHO_BUFFER_DETECCAO_USB];

            int tamanhoListaUsbsConectadas = USB_JsPrinterDll.UsbScan(buffer, CONSTANTES.TAMANHO_BUFFER_DETECCAO_USB);
            for (int i = 0; i < tamanhoListaUsbsConectadas; i += CONSTANTES.TAMANHO_IDENTIFICACAO_USB)
            {
                int pidUsb = RecuperaPIDEVID(buffer, i, CONSTANTES.TAMANHO_IDENTIFICADOR_PID);
                // The VID starts one byte after the 8-byte PID field.
                int vidUsb = RecuperaPIDEVID(buffer, i + CONSTANTES.TAMANHO_IDENTIFICADOR_PID + 1, CONSTANTES.TAMANHO_IDENTIFICADOR_VID);

                // Hex without padding, e.g. 0x04B8 becomes "4B8".
                vid = vidUsb.ToString("X");
                pid = pidUsb.ToString("X");
            }
        }

        /// <summary>
        /// Parses the last 4 characters of a field as hex, e.g. a field ending "04b8" gives 1208;
        /// returns -1 on any other character.
        /// </summary>
        public static int RecuperaPIDEVID(byte[] buffer, int index, int len)
        {
            int result = 0;

            // Lowercase letters are uppercased in the caller's buffer itself, so the buffer is
            // changed.
            for (int i = 0; i < len; i++)
            {
                if (buffer[index + i] >= 97 && buffer[index + i] <= 122)
                {
                    buffer[index + i] = (byte)(buffer[index + i] - 97 + 65);
                }
            }

            // Only the last 4 characters are read; the rest of the field is ignored.
            for (int j = len - 4; j < len; j++)
            {
                int tmpResult = result * 16;

                if (buffer[index + j] >= 65 && buffer[index + j] <= 70)
                {
                    result = tmpResult + (buffer[index + j] - 65 + 10);
                    continue;
                }

                if (buffer[index + j] >= 48 && buffer[index + j] <= 57)
                {
                    result = tmpResult + (buffer[index + j] - 48);
                    continue;
                }

                return -1;
            }

            return result;
        }

        private sealed class USB_JsPrinterDll
        {
            /// <summary>
            /// Saber quais as USB's conectadas ao pc.
            /// </summary>
            /// <param name="buffer"></param>
            /// <param name="bufferSize"></param>
            /// <returns></returns>
            [DllImport("JsPrinterDll.dll", EntryPoint = "UsbScan", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern int UsbScan(byte[] buffer, ushort bufferSize);

            /// <summary>
            /// Abre uma comunicação com a USB.
            /// </summary>
            /// <param name="vidNomesArquivoProgramaImpressora">O código VID cadastrado na USB.</param>
            /// <param name="pidNomesArquivoProgramaImpressora">O código PID cadastrado na USB.</param>
            /// <returns>Retorna um token para que seja usado nas demais comunicações.</returns>
            [DllImport("JsPrinterDll.dll", EntryPoint = "OpenUsb", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern int UsbOpen(byte[] vidNomesArquivoProgramaImpressora, byte[] pidNomesArquivoProgramaImpressora);

            /// <summary>
            /// Escreve comandos para o dispositivo USB.
            /// </summary>
            /// <param name="tokenUsb">Token de conexão gerado a partir do a função UsbOpen.</param>
            /// <param name="comandoBytes">Uma string de comandos separados entre "aspas", sendo separados por "\n": "^XA\n^XZ..."</param>
            /// <param name="tamanhoComando">Tamanho do comando.</param>
            [DllImport("JsPrinterDll.dll", EntryPoint = "WriteUsb", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern int Write(ushort tokenUsb, byte[] comandoBytes, ushort tamanhoComando);

            /// <summary>
            /// Lê a resposta do dispositivo USB.
            /// </summary>
            /// <param name="tokenUsb">Token de conexão gerado a partir do a função UsbOpen.</param>
            /// <param name="buffer">Buffer da resposta.</param>
            /// <param name="bufferSize">Tamanho do Buffer.</param>
            [DllImport("JsPrinterDll.dll", EntryPoint = "ReadUsb", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern int ReadUsb(ushort tokenUsb, byte[] buffer, ushort bufferSize);

            /// <summary>
            /// Fecha a conexão USB.
            /// </summary>
            /// <param name="tokenUsb">Token de conexão gerado a partir do a função UsbOpen.</param>
            [DllImport("JsPrinterDll.dll", EntryPoint = "CloseUsb", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern bool UsbClose(ushort tokenUsb);

            /// <summary>
            /// Envia informações para uma impressora USB.
            /// </summary>
            /// <param name="vidNomesArquivoProgramaImpressora">VID da impresoora USB a ser usado.</param>
            /// <param name="pidNomesArquivoProgramaImpressora">PID da impresoora USB a ser usado.</param>
            /// <param name="bytesParaImprimir">Tamanho dos Comandos a ser impresso.</param>
            /// <param name="comandos">Comandos para serem impressos na impressora.</param>
            [DllImport("JsPrinterDll.dll", EntryPoint = "usbportwrite", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
            public static extern int UsbPortWrite(byte[] vidNomesArquivoProgramaImpressora, byte[] pidNomesArquivoProgramaImpressora, uint bytesParaImprimir, byte[] comandos);
        }

        /// <summary>
        /// Sizes of the USB scan buffer and its entries; the scan reads every
        /// TAMANHO_IDENTIFICACAO_USB bytes.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Tag que será impressa na Mensagem de Log
            /// </summary>
            public const int TAG_FALHA_USB = 28062;

            /// <summary>
            /// Tamanho do buffer da detecção dos dispositivos USB conectados.
            /// </summary>
            public const int TAMANHO_BUFFER_DETECCAO_USB = 10000;

            /// <summary>
            /// Tamanho da identificação do dispositivo USB.
            /// </summary>
            public const int TAMANHO_IDENTIFICACAO_USB = 142;

            /// <summary>
            /// Tamanho da identificação do dispositivo USB do PID.
            /// </summary>
            public const int TAMANHO_IDENTIFICADOR_PID = 8;

            /// <summary>
            /// Tamanho da identificação do dispositivo USB do VID.
            /// </summary>
            public const int TAMANHO_IDENTIFICADOR_VID = 8;
        }
    }
}

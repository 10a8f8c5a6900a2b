using System;
using System.IO;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Static helpers shared by the scale-network protocol. Hardware key access and file loading
    /// are each serialised by their own lock.
    /// </summary>
    internal class FuncoesRedeFast
    {
        private const string MSG1 = " F1C7E285EB51A7F14C14CCDB0EBF1A5FF522DF4B0A3C09D64A8 96D14FA67FEE44A50C4";
        private const string MSG4 = "4116 FCC D89DBE6A0 FA9EE9D63D7 CB4D899E7621C846FFB 48C6B 42E42B16351 855";
        private const string MSG2 = " A53D9B086FEF8D32E A863ED5803A735688FE80458D9853 74271E8DEACA6A88756C01A";
        private const string MSG3 = "563C5ACC3B3334FC33A6ED1894B2DDB910AC46A176E3F257462773B5DB9EECF3598EE865";
        private const string MSG5 = "A1 887D275B95084F0A3208E705E761AA799F552618761A25E87EB6CC393922D729744E5";
        private const string MSG7 = "14 8CFB6CD2473A5E5923EB5CB9B2C63 CA26DC57B34B59BE926B85C8871D845FFC7A48DA5E92AE1";
        private const string MSG6 = "62F53B77764BC128 1C096B2EEADC640408A21E639C0A815BFB990B59144CA88231710 4";
        private static readonly object lockHK = new object();
        private static readonly object lockArquivo = new object();
        private const int NUM_BYTES_CRC = 4;

        public static byte BooleanToByte(Boolean valorBooleano)
        {
            // OR with 48 (0x30) gives ASCII digits: false becomes '0' and true becomes '1'.
            return (byte)(Convert.ToByte(valorBooleano) | 48);  
        }

        public static byte IntToByte(int valorInteiro)
        {
            // Values 0 to 9 become ASCII '0' to '9'. Convert.ToByte throws OverflowException for
            // values outside 0 to 255.
            return (byte)(Convert.ToByte(valorInteiro) | 48);
        }

        public static byte ValorCorrespondenteMedidaCaseira(int valorInteiro)
        {
            // OR with 64 (0x40) sets the value in the letter range, for example 3 becomes 0x43
            // ('C'). Convert.ToByte throws outside 0 to 255.
            return (byte)(Convert.ToByte(valorInteiro) | 64);
        }

        /// <summary>
        /// Copies tamanho bytes, one by one, with no bounds check on either pointer. The caller
        /// must make sure both regions hold at least tamanho bytes.
        /// </summary>
        public static unsafe void memcpy(byte* destino, byte* origem, int tamanho)
        {
            byte* pIn = origem;
            byte* pOut = destino;

            for (int i = 0; i < tamanho; i++)
            {
                *pOut = *pIn;
                pOut++;
                pIn++;
            }
        }

        /// <summary>
        /// Writes from index 0 of destino, so destino must be at least tamanho long. The source
        /// pointer has no bounds check.
        /// </summary>
        public static unsafe void memcpy(byte[] destino, byte* origem, int tamanho)
        {
            byte* pIn = origem;
            for (int i = 0; i < tamanho; i++)
            {
                destino[i] = *pIn;
                pIn++;
            }
        }

        /// <summary>
        /// Reads from index 0 of origem. The destination pointer must point to at least tamanho
        /// writable bytes.
        /// </summary>
        public static unsafe void memcpy(byte* destino, byte[] origem, int tamanho)
        {
            byte* pOut = destino;
            for (int i = 0; i < tamanho; i++)
            {
                *pOut = origem[i];
                pOut++;
            }
        }
        
        public static String ObtemInformacaoHardkey()
        {
            // Only one thread at a time opens and queries the hardware key.
            lock (lockHK)
            {
                String infoHK = String.Empty;
                using (LocalHardKey localHK = new LocalHardKey())
                {
                    localHK.uID = 0x3770863D;

                    // Scale data is returned only when the key is valid and ValidaSistema returns
                    // 1. In every other case the result is an empty string.
                    if (localHK.HardHeyValida())
                        if (((HardKey)localHK).ValidaSistema(0, "MGV5", "08") == 1)
                            infoHK = localHK.DadosBalancaMGV;
                }

                return infoHK;
            }
        }

        /// <summary>
        /// Carrega um arquivo de firmware
        /// </summary>
        /// <param name="nomeArquivoFirmware">nome do arquivo firmware</param>
        /// <returns>retorna um objeto com o arquivo firmware</returns>
        public static Byte[] CarregaArquivoFirmware(String nomeArquivoFirmware, out String msgErro)
        {
            //Trava feita para tentar minimizar o travamento da balança em caso de travamento da Thread de Comunicacao com o terminal (Mesmo objeto para firmware e display).
            //As travas e os métodos foram colocados como estáticos no primeiro momento para não impactar no objeto RedeFast e estar disponível para os demais protocosolos (DIB, Simpled e UP55).
            lock (lockArquivo)
            {
                msgErro = String.Empty;

                // An empty array means failure. Callers should check Length and read msgErro.
                Byte[] retorno = new Byte[0];

                FileInfo fileInfo = new FileInfo(nomeArquivoFirmware);
                if (fileInfo.Exists)
                {
                    //arquivo firmware
                    retorno = new Byte[fileInfo.Length];

                    //leitura do arquivo firmware
                    FileStream arquivoFirmware = null;

                    try
                    {
                        arquivoFirmware = new FileStream(nomeArquivoFirmware, FileMode.Open, FileAccess.Read);
                        arquivoFirmware.Read(retorno, 0, retorno.Length);
                    }
                    finally
                    {
                        if (arquivoFirmware != null)
                            arquivoFirmware.Close();
                    }

                    //Verifica se o arquivo firmware foi validado
                    if (!ValidaArquivoCarregado(retorno, out msgErro))
                    {
                        // Adds the file name to any message the validation produced.
                        msgErro += " - " + nomeArquivoFirmware + " Firmware não validado!";

                        // A file that fails validation is never handed back, even partly; the
                        // result is emptied.
                        Array.Resize(ref retorno, 0);
                    }
                }
                else
                    msgErro = "Arquivo " + nomeArquivoFirmware + " não localizado.";

                return retorno;
            }
        }

        /// <summary>
        /// Carrega um arquivo de firmware
        /// </summary>
        /// <param name="arquivoFirmwareDisplay">nome do arquivo firmware</param>
        /// <returns>retorna um objeto com o arquivo firmware</returns>
        public static Byte[] CarregaArquivoDisplay(String arquivoFirmwareDisplay, out String msgErro)
        {
            //Trava feita para tentar minimizar o travamento da balança em caso de travamento da Thread de Comunicacao com o terminal (Mesmo objeto para firmware e display).
            //As travas e os métodos foram colocados como estáticos no primeiro momento para não impactar no objeto RedeFast e estar disponível para os demais protocosolos (DIB, Simpled e UP55).
            lock (lockArquivo)
            {
                msgErro = String.Empty;

                Byte[] retorno = new Byte[0];

                String arquivoDisplayRAM = arquivoFirmwareDisplay;

                FileInfo fileInfo = new FileInfo(arquivoDisplayRAM);
                if (fileInfo.Exists)
                {
                    //arquivo firmware
                    retorno = new Byte[fileInfo.Length];

                    //leitura do arquivo firmware
                    FileStream arquivoFirmware = null;

                    try
                    {
                        arquivoFirmware = new FileStream(arquivoDisplayRAM, FileMode.Open, FileAccess.Read);
                        arquivoFirmware.Read(retorno, 0, retorno.Length);
                    }
                    finally
                    {
                        if (arquivoFirmware != null)
                            arquivoFirmware.Close();
                    }

                    //Verifica se o arquivo firmware foi validado
                    if (!ValidaArquivoCarregado(retorno, out msgErro))
                    {
                        msgErro += " - " + arquivoFirmwareDisplay + " Firmware não validado!!!";

                        Array.Resize(ref retorno, 0);
                    }
                }

                // If the display file does not exist, the result is an empty array and msgErro
                // stays empty. The firmware loader sets a message in that case.
                return retorno;
            }
        }
        

        /// <summary>
        /// Verifica se o arquivo de firmware está correto
        /// O bloco 512 bytes anterior ao CRC-512 possui informações chave do firmware
        /// </summary>
        /// <returns>true se Firmware validado, false se Firmware não validado</returns>
        private static Boolean ValidaArquivoCarregado(byte[] dadosArquivo, out String msgErro)
        {
            msgErro = String.Empty;

            Boolean ret = false;

            //memoria - bloco 512 bytes
            Byte[] blocoValidaFirmware = new Byte[512];

            //teste se os dados recebidos são menores que o teste firmware valido
            if (dadosArquivo.Length >= blocoValidaFirmware.Length + NUM_BYTES_CRC)
            {
                Byte[] blocoFirmwareValidar = new Byte[512];
                                
                // The 512-byte block taken is the one just before the trailing CRC bytes. For a
                // 10000-byte file it starts at 10000 - 512 - 4 = 9484 and covers bytes 9484 to
                // 9995, leaving the last 4 bytes out.
                Buffer.BlockCopy(dadosArquivo, (dadosArquivo.Length - blocoFirmwareValidar.Length - NUM_BYTES_CRC), blocoFirmwareValidar, 0, blocoFirmwareValidar.Length);

                String MEnsagemValidaFirmware = String.Empty;

                // The expected text is built in the order MSG1, MSG2, MSG3, MSG4, MSG5, MSG6,
                // MSG7, not the order the constants are declared. Changing this order changes the
                // text every file is compared against.
                for (int contMsg = 1; contMsg <= 7; contMsg++)
                {
                    switch (contMsg)
                    { 
                        case 1 :
                            MEnsagemValidaFirmware += MSG1;
                            break;
                        case 2 :
                            MEnsagemValidaFirmware += MSG2;
                            break;
                        case 3 :
                            MEnsagemValidaFirmware += MSG3;
                            break;
                        case 4 :
                            MEnsagemValidaFirmware += MSG4;
                            break;
                        case 5 :
                            MEnsagemValidaFirmware += MSG5;
                            break;
                        case 6 :
                            MEnsagemValidaFirmware += MSG6;
                            break;
                        case 7 :
                            MEnsagemValidaFirmware += MSG7;
                            break;
                    }
                }

                // The block is turned into text so it can be compared with the joined constants.
                String blocoValido = Metodos.ConvertByteListToString(blocoFirmwareValidar);

                // Both sides are upper-cased, so the comparison ignores letter case.
                ret = (blocoValido.ToUpper() == MEnsagemValidaFirmware.ToUpper());
            }
            else
            {
                msgErro = "Firmware: dadosArquivo.Length > Mensagem.Length";
            }

            return ret;
        }

        /// <summary>
        /// Ajusta a versão do firmware para o padrão do BD
        /// </summary>
        /// <param name="versao">versão a ser ajustada</param>
        /// <param name="mantemPontos">determina se mantem os pontos na versão</param>
        /// <returns>versão ajustada</returns>
        public static String AjustaVersaoFirmware(String versao, Boolean mantemPontos)
        {
            // A null or empty version is returned unchanged.
            String versaoRetorno = versao;

            if (!String.IsNullOrEmpty(versao))
            {
                // Example: "v 1.02-a" becomes "V1.02A", then "1.02A" when dots are kept, or "102A"
                // when they are not.
                versaoRetorno = versao.Replace(" ", "").Replace("-", "").ToUpper();

                if (!mantemPontos)
                    versaoRetorno = versaoRetorno.Replace(".", "");
                
                // Only one leading V is removed. It runs after upper-casing, so a lowercase v is
                // removed too.
                if (versaoRetorno.StartsWith("V"))
                    versaoRetorno = versaoRetorno.Substring(1);
            }

            return versaoRetorno;
        }
    }

    internal enum EnumConfiguracaoSupressaoSimboloPorcentagem
    {
        NaoSuprime,
        SuprimeEmModeloVertical,
        SuprimeEmModeloLinear,
        SuprimeEmAmbosModelos
    }
}

/*
 * Copies binary records between unmanaged memory blocks with byte-by-byte pointer helpers, and
 * also converts fixed-width numeric text fields into binary integers. Each Copiar helper takes the
 * destination and source pointers by ref, copies one section, and moves both pointers past it.
 * Callers can therefore call the helpers in sequence to walk a message section by section. Section
 * lengths come from counts and sizes read through the cp.NumeroSerie header pointer. Every byte
 * these helpers copy is also added to the shared static counter totalBytesEnviados.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Alnolor.Componentes;
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    public static partial class FormatacaoPrixH7
    {
        public const int TAM_BUFFER = 1000000;

        public const int TAM_BUFFER_REDUZIDO = 24000;

        /// <summary>
        /// Both message buffers are ten bytes longer than TAM_BUFFER.
        /// </summary>
        private static byte[] bufferMensagemRecebida = new byte[1000010];

        private static byte[] bufferMensagemEnviar = new byte[1000010];

        /// <summary>
        /// Incremented by each Copiar helper with the exact number of bytes it copied.
        /// </summary>
        private static ulong totalBytesEnviados = 0uL;

        private static ulong totalMensagensEnviadas = 0uL;

        private static readonly byte[] RespostaPermissaoDownload = new byte[2] { 3, 4 };

        private static char caractereDigitado;

        /// <summary>
        /// Holds one int for every four bytes of cp.NumeroSerie, so a 64-byte structure gives 16
        /// entries.
        /// </summary>
        private static int[] arrayQuantidadeCampos = new int[FormatacaoPrixH7.GetTamanhoEstrutura()];
        private static long GetTamanhoEstrutura()
        {
            return Marshal.SizeOf(typeof(cp.NumeroSerie)) / 4;
        }

        private static int GetTamStructTMGshort()
        {
            return Marshal.SizeOf(typeof(cp.Peso));
        }

        private unsafe static void CopiarComunicacaoTelas(ref byte* destino, ref byte* origem, cp.NumeroSerie* cabecalho)
        {
            // The length is the count times the per-item size, so 4 outputs of 120 bytes each copy
            // 480 bytes.
            int tamanhoTelas = ((*cabecalho).NumSaidas) * ((*cabecalho).TamanhoStructTComunScreen);
            FormatacaoPrixH7.BufferCopyMemory(destino, origem, tamanhoTelas);
            origem += tamanhoTelas;
            destino += tamanhoTelas;
            FormatacaoPrixH7.totalBytesEnviados += (ulong)tamanhoTelas;
        }

        private unsafe static bool CopiarInformacoesEstabilidadeHoldDin(ref byte* destino, ref byte* origem, cp.NumeroSerie* cabecalho)
        {
            // If the copy throws, the pointers are not advanced, the counter is not updated, and
            // false is returned.
            bool result = false;
            try
            {
                FormatacaoPrixH7.BufferCopyMemory(destino, origem, (*cabecalho).TamanhoStructInfoHold);
                origem += (*cabecalho).TamanhoStructInfoHold;
                destino += (*cabecalho).TamanhoStructInfoHold;
                FormatacaoPrixH7.totalBytesEnviados += (ulong)(*cabecalho).TamanhoStructInfoHold;
                result = true;
                return result;
            }
            catch (Exception)
            {
                result = false;
                return result;
            }
        }

        private unsafe static void CopiarPropParaBuffer(ref byte* destino, ref byte* origem, cp.NumeroSerie* cabecalho)
        {
            FormatacaoPrixH7.BufferCopyMemory(destino, origem, (*cabecalho).TamanhoStructPropriedades);
            origem += (*cabecalho).TamanhoStructPropriedades;
            destino += (*cabecalho).TamanhoStructPropriedades;
            FormatacaoPrixH7.totalBytesEnviados += (ulong)(*cabecalho).TamanhoStructPropriedades;
        }

        private unsafe static void CopiarComunicacaoTelasPressaoIntermitente(ref byte* destino, ref byte* origem, cp.NumeroSerie* cabecalho)
        {
            int tamanhoTelas = ((*cabecalho).NumTelasPI) * ((*cabecalho).TamanhoStructTComunPreIntermitence);
            FormatacaoPrixH7.BufferCopyMemory(destino, origem, tamanhoTelas);
            origem += tamanhoTelas;
            destino += tamanhoTelas;
            FormatacaoPrixH7.totalBytesEnviados += (ulong)tamanhoTelas;
        }

        private static bool ValidarMensagemEnvioDadosParaBalanca(byte byEndereco)
        {
            // Returns true only when the bit with value 4 is clear, so 0x03 gives true and 0x05
            // gives false.
            return (byEndereco & 4) == 0;
        }

        private static void BufferCopyMemoryBuffer(byte[] destino, byte[] origem, int byNumeroCampos)
        {
            // Two fields fit in each packed byte, rounding up, so 5 fields give 3 bytes.
            int qtdBytesBcd = (int)Math.Ceiling((double)byNumeroCampos / 2.0);
            // Only the first byNumeroCampos bytes of destino are checked; if none is below 10, the
            // first qtdBytesBcd bytes of origem are filled with 0xFF instead.
            if (Enumerable.Any(Enumerable.Take(destino, byNumeroCampos), (byte b) => b < 10))
            {
                Metodos.AsciiToBcd(destino, qtdBytesBcd, origem);
            }
            else
            {
                FormatacaoPrixH7.BufferMemset(origem, byte.MaxValue, qtdBytesBcd);
            }
        }

        /// <summary>
        /// Copies forward one byte at a time without bounds checks; a zero or negative count copies
        /// nothing.
        /// </summary>
        private unsafe static void BufferCopyMemory(byte* destino, byte* origem, int byNumeroCampos)
        {
            byte* ptr = origem;
            byte* ptr2 = destino;
            for (int i = 0; i < byNumeroCampos; i++)
            {
                *ptr2 = *ptr;
                ptr2++;
                ptr++;
            }
        }

        private unsafe static void BufferCopyMemory(byte[] destino, byte* origem, int byNumeroCampos)
        {
            byte* ptr = origem;
            for (int i = 0; i < byNumeroCampos; i++)
            {
                destino[i] = *ptr;
                ptr++;
            }
        }

        private unsafe static void BufferCopyMemory(byte* destino, byte[] origem, int byNumeroCampos)
        {
            byte* ptr = destino;
            for (int i = 0; i < byNumeroCampos; i++)
            {
                *ptr = origem[i];
                ptr++;
            }
        }

        private unsafe static void BufferMemset(byte* destino, byte valor, int byNumeroCampos)
        {
            byte* ptr = destino;
            for (int i = 0; i < byNumeroCampos; i++)
            {
                *ptr = valor;
                ptr++;
            }
        }

        private unsafe static void BufferMemset(byte[] destino, byte valor, int byNumeroCampos)
        {
            for (int i = 0; i < byNumeroCampos; i++)
            {
                destino[i] = valor;
            }
        }

        /// <summary>
        /// Reads six bytes from destino and writes a four-byte int to origem, which is the reverse
        /// of what the parameter names suggest.
        /// </summary>
        private static unsafe int EmpurraCampos(byte* destino, byte* origem)
        {
            byte* ptr = destino;
            byte* ptr2 = origem;
            // The array has seven bytes, but only six are filled, so the last byte stays zero.
            byte[] array = new byte[7];
            FormatacaoPrixH7.BufferMemset(array, 0, 7);
            FormatacaoPrixH7.BufferCopyMemory(array, ptr, 6);
            // Convert.ToInt32 throws FormatException when the text is not an integer; if the six
            // bytes yield the text 001234, the result is 1234.
            int result = Convert.ToInt32(Metodos.ConvertByteListToString(array));
            // BitConverter uses the machine's byte order, so 1234 is written as D2 04 00 00 on
            // little-endian hardware.
            array = BitConverter.GetBytes(result);
            FormatacaoPrixH7.BufferCopyMemory(ptr2, array, 4);
            return result;
        }

        /// <summary>
        /// Does the same parse as the overload above but only returns the value, with no write.
        /// </summary>
        private static unsafe int EmpurraCampos(byte* destino)
        {
            byte* ptr = destino;
            byte[] array = new byte[7];
            FormatacaoPrixH7.BufferMemset(array, 0, 7);
            FormatacaoPrixH7.BufferCopyMemory(array, ptr, 6);
            return Convert.ToInt32(Metodos.ConvertByteListToString(array));
        }

        /// <summary>
        /// Each record is a fixed cp.TComunScreenTermometro followed by its own TamanhoStructBSB
        /// bytes, so each record can have a different length.
        /// </summary>
        private unsafe static void CopiarComunicacaoTelasTermometro(int NumSaidas, ref byte* destino, ref byte* origem)
        {
            for (int i = 0; i < NumSaidas; i++)
            {
                // Only the five named fields are copied, so other bytes in the destination
                // structure keep their previous contents.
                cp.TComunScreenTermometro* ptr = (cp.TComunScreenTermometro*)origem;
                cp.TComunScreenTermometro* ptr2 = (cp.TComunScreenTermometro*)destino;
                (*ptr2).Temperatura = (*ptr).Temperatura;
                // The trailing length is read from the source before the pointers move past the
                // structure.
                int tamanhoBsb = (*ptr).TamanhoStructBSB;
                (*ptr2).TamanhoStructBSB = tamanhoBsb;
                (*ptr2).NumeroMascara = (*ptr).NumeroMascara;
                (*ptr2).CusGeral = (*ptr).CusGeral;
                (*ptr2).CusAtivo = (*ptr).CusAtivo;
                origem += Marshal.SizeOf(typeof(cp.TComunScreenTermometro));
                destino += Marshal.SizeOf(typeof(cp.TComunScreenTermometro));
                FormatacaoPrixH7.totalBytesEnviados += (ulong)Marshal.SizeOf(typeof(cp.TComunScreenTermometro));
                FormatacaoPrixH7.BufferCopyMemory(destino, origem, tamanhoBsb);
                origem += tamanhoBsb;
                destino += tamanhoBsb;
                FormatacaoPrixH7.totalBytesEnviados += (ulong)tamanhoBsb;
            }
        }

        private static void RegistrarLog(byte[] dados, int tamanho, int balanca, string narquivo)
        {
        }

        public static void LimpaArquivoLog(int Balanca, string narquivo)
        {
        }
    }
}

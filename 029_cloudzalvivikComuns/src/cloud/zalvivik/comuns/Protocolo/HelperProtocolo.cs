using System;

namespace cloud.zalvivik.comuns.Protocolo
{
    /// <summary>
    /// Classe auxiliar para tratamento do protocolo PTOL
    /// </summary>
    class HelperProtocolo
    {
        /// <summary>
        /// Constantes do protocolo PTOL
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Inicio do cabeçalho de texto, marca o início do pacote PTOL
            /// </summary>
            public const byte STX = 2;
            /// <summary>
            /// Fim do cabeçalho de texto, é seguido pelo checksum para marcar a finalização de um pacote PTOL
            /// </summary>
            public const byte ETX = 3;
            /// <summary>
            /// Enquiry não utilizado no protocolo PTOL
            /// </summary>
            public const byte ENQ = 5;
            /// <summary>
            /// Acknowledge não utilizado no protocolo PTOL
            /// </summary>
            public const byte ACK = 6;
            /// <summary>
            /// Caractere de escape que pode ser utilizado no próprio pacote para evitar que sejam contabilizados STX,ETX
            /// </summary>
            public const byte DLE = 16;
            /// <summary>
            /// Retorno de carro
            /// </summary>
            public const byte CR = 13;
            /// <summary>
            /// Value 29 with no description; the other separators here are US for partitions and FF
            /// for finishing.
            /// </summary>
            public const byte RS = 29;
            /// <summary>
            /// Indicador de partição dentro de um pacote
            /// </summary>
            public const byte US = 31;
            /// <summary>
            /// Quebra de linha
            /// </summary>
            public const byte LF = 10;
            /// <summary>
            /// Carater de finalização
            /// </summary>
            public const byte FF = 12;
        }
        /// <summary>
        /// Método para cálculo do check sum utilizado no protocolo PTOL
        /// </summary>
        /// <param name="Opcode"></param>
        /// <param name="NumBytesOpcode"></param>
        /// <param name="Buffer"></param>
        /// <param name="QtdBytes"></param>
        /// <param name="valorInicializacaoCalculo"></param>
        /// <returns></returns>
        public static byte CalculaCheckSum(string Opcode, int NumBytesOpcode, byte[] Buffer, int QtdBytes, byte valorInicializacaoCalculo = 0)
        {
            // The sum is built in a byte and wraps modulo 256 on each addition, so no overflow
            // check is needed.
            byte total = valorInicializacaoCalculo;
            for (int i = 0; i < NumBytesOpcode; i++)
            {
                // A null opcode contributes nothing, but the loop still runs; a non-null opcode
                // shorter than NumBytesOpcode throws IndexOutOfRangeException.
                if (Opcode != null)
                {
                    total += (byte)Opcode[i];
                }
            }
            // Only the first QtdBytes of Buffer count, so a caller may pass a larger buffer with
            // fewer valid bytes.
            for (int i = 0; i < QtdBytes; i++)
            {
                total += Buffer[i];
            }
            // Two's complement: sender and receiver sums plus this byte total zero modulo 256.
            // Example: bytes 0x01 and 0x02 sum to 0x03, giving 0xFD.
            total = (byte)(~(total) + 1);
            return total;
        }
    }
}

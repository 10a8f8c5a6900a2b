/*
 * Computes protocol checksums, a DANFE check digit and a proportional unit conversion, all as
 * independent static helpers that share no state. Each checksum is the two's complement of a byte
 * sum, so adding it to the summed bytes gives zero modulo 256; the BCC is a plain XOR.
 */
using System;

namespace Alnolor.Componentes
{
    public class FuncoesCalculo
    {
        public FuncoesCalculo()
        {
        }

        /// <summary>
        /// Sums the first NumBytesOpcode characters of Opcode, each truncated to a byte, then the
        /// first QtdBytes of Buffer, starting from valorInicializacaoCalculo; byte addition wraps
        /// modulo 256.
        /// </summary>
        public static byte CalculaCheckSum(string Opcode, int NumBytesOpcode, byte[] Buffer, int QtdBytes, byte valorInicializacaoCalculo = 0)
        {
            byte checksum = valorInicializacaoCalculo;

            for (int i = 0; i < NumBytesOpcode; i++)
                if (Opcode != null)
                    checksum += (byte)(Opcode[i]);

            for (int i = 0; i < QtdBytes; i++)
                checksum += Buffer[i];

            // Negates the sum: for bytes 0x01, 0x02 the sum is 0x03, ~0x03 is 0xFC, plus 1 gives
            // 0xFD, and 0x03 + 0xFD wraps to 0.
            checksum = (byte)((~checksum) + 1);

            return checksum;
        }

        public static byte CalculaCheckSum(byte[] Buffer, int QtdBytes)
        {
            byte checksum = 0;

            for (int i = 0; i < QtdBytes; i++)
                checksum += Buffer[i];

            checksum = (byte)((~checksum) + 1);

            return checksum;
        }

        public static byte CalculaCheckSumMGDLC(byte[] Buffer, int QtdBytes)
        {
            byte checksum = 0;
            for (int i = 0; i < QtdBytes; i++)
                checksum += Buffer[i];
            checksum = (byte)((~checksum) + 1);
            return checksum;
        }

        /// <summary>
        /// XORs the first QtdBytes bytes, e.g. 0x01 ^ 0x03 = 0x02; zero bytes give 0.
        /// </summary>
        public static byte CalculaBCC(byte[] Buffer, int QtdBytes)
        {
            byte bcc = 0;

            for (int i = 0; i < QtdBytes; i++)
                bcc ^= Buffer[i];

            return bcc;
        }

        /// <summary>
        /// Weights the digits right-cycled through 4,3,2,9,8,7,6,5, takes the sum modulo 11 and
        /// maps remainders 0 and 1 to 0, otherwise 11 - remainder; for "12": 1*4 + 2*3 = 10, 10 %
        /// 11 = 10, digit 1. A non-digit character makes int.Parse throw.
        /// </summary>
        public static string GeraDVDanfe(string codigoBarras)
        {
            int i, j;
            int DV = 0;

            j = 0;
            int[] rr_peso = { 4, 3, 2, 9, 8, 7, 6, 5 };
            for (i = 0; i < codigoBarras.Length; i++)
            {
                DV = DV + (rr_peso[i % rr_peso.Length] * int.Parse(codigoBarras.Substring(i, 1)));
            }
            j = DV % 11;
            return (j == 0 || j == 1 ? 0 : 11 - j).ToString();
        }

        public static decimal AplicarFatorDeConversao(decimal Valor, decimal DeFator, decimal ParaFator)
        {
            decimal Result;

            Result = 0;

            // Returns 0 instead of dividing by zero; e.g. Valor 10, DeFator 2, ParaFator 4 gives
            // 5.
            if ((Valor != 0) && (ParaFator != 0))
            {
                Result = (Valor * DeFator) / ParaFator;
            }

            return Result;
        }
    }
}

using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Puts a load frame (header plus data) into the output buffer the way it goes on the wire and
    /// returns its length and CRC (the CRC-32 of CRCAlnolor over the bytes sent). The frame is sent
    /// as built; an error leaves length 0 and its text in msgErro.
    /// </summary>
    internal static class FormatacaoFrame
    {
        public static int Formata(byte[] frameTx, byte[] frameFormatado, out ulong crc, out string msgErro)
        {
            crc = 0;
            msgErro = string.Empty;
            try
            {
                Buffer.BlockCopy(frameTx, 0, frameFormatado, 0, frameTx.Length);
                crc = new CRCAlnolor().CalculaCRC(frameTx, frameTx.Length);
                return frameTx.Length;
            }
            catch (Exception ex)
            {
                msgErro = ex.Message;
                return 0;
            }
        }
    }

    public static partial class FormatacaoPrix
    {
        public static int FormataBuffer(int balanca, byte[] frameTx, byte[] frameFormatado, EnumPadraoInfoNutricional padraoInformacaoNutricional, bool controlaLactoseGalactose, out ulong crc, out string msgErro)
        {
            return FormatacaoFrame.Formata(frameTx, frameFormatado, out crc, out msgErro);
        }
    }

    public static partial class FormatacaoPrixH6
    {
        public static int FormataBuffer(int balanca, byte[] frameTx, byte[] frameFormatado, out ulong crc, out string msgErro)
        {
            return FormatacaoFrame.Formata(frameTx, frameFormatado, out crc, out msgErro);
        }
    }

    public static partial class FormatacaoPrixH7
    {
        public static int FormataBuffer(int balanca, byte[] frameTx, byte[] frameFormatado, EnumPadraoInfoNutricional padraoInformacaoNutricional, bool controlaLactoseGalactose, out ulong crc, out string msgErro)
        {
            return FormatacaoFrame.Formata(frameTx, frameFormatado, out crc, out msgErro);
        }
    }
}

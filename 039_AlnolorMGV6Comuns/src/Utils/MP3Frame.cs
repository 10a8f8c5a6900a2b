/*
 * Mutable struct of public fields with no logic of its own; its only constructor sets every field
 * to zero or false.
 */
namespace Alnolor.MGV6.Comuns.Utils
{
    public struct MP3Frame
    {
        public bool FFrameValido;
        public int FPosition;
        public ushort FTamanhoEmBytes;
        public bool FXingEncoder;
        public byte[] FCabecalho;
        public byte FVersao;
        public byte FLayer;
        public bool FBitProtegido;
        public ushort FBitRate;
        public ushort FSampleRate;
        public bool FPaddingBit;
        public bool FBitReservado;
        public byte FModo;
        public byte FExtencaoModo;
        public bool FDireitosReservados;
        public bool FOriginal;
        public byte FEmphasis;

        /// <summary>
        /// This constructor, whatever its argument, gives FCabecalho a four-byte array;
        /// default(MP3Frame) or new MP3Frame() leaves it null and every other field zero or false.
        /// </summary>
        public MP3Frame(int c)

        {
            byte zero = 0;
            // Convert.ToBoolean of a zero byte is false and Convert.ToInt32 is 0, so every field
            // starts zeroed.
            FFrameValido = System.Convert.ToBoolean(zero);
            FPosition = System.Convert.ToInt32(zero);
            FTamanhoEmBytes = zero;
            FXingEncoder = System.Convert.ToBoolean(zero);
            FCabecalho = new byte[4];
            FVersao = zero;
            FLayer = zero;
            FBitProtegido = System.Convert.ToBoolean(zero);
            FBitRate =  zero;
            FSampleRate =zero;
            FPaddingBit = System.Convert.ToBoolean(zero);
            FBitReservado = System.Convert.ToBoolean(zero);
            FModo=zero;
            FExtencaoModo = zero;
            FDireitosReservados = System.Convert.ToBoolean(zero);
            FOriginal = System.Convert.ToBoolean(zero);
            FEmphasis = zero;
        }
    }
}

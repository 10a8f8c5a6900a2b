/*
 * Builds one received frame byte by byte. Each AdicionaEm method appends to its own field array
 * and also to rawData, so rawData holds the whole frame in arrival order. The dimension properties
 * parse their six ASCII bytes as invariant-culture decimals on every read. CalculaCKS adds up the
 * frame body modulo 256 and formats the result as a string for comparison with the received
 * checksum bytes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Alnolor.Componentes.WIM.GIP
{
    public class DadosProntosCSN810EventArgs : ICloneable
    {
        private char sequencial;

        /// <summary>
        /// These start empty, but rawData does not.
        /// </summary>
        public byte[] StatusCode = new byte[0];
        public byte[] ComprimentoBytes = new byte[0];
        public byte[] LarguraBytes = new byte[0];
        public byte[] AlturaBytes = new byte[0];
        /// <summary>
        /// Starts null, so Clear must run before any append, GetPosicaoAtual, Message or
        /// CalculaCKS. Array.Resize on a null reference creates a new zero-length array.
        /// </summary>
        private byte[] rawData;
        public byte[] CKS = new byte[0];

        /// <summary>
        /// A shallow copy, but every append and Clear reallocates arrays through Array.Resize
        /// instead of writing into old ones. A clone therefore keeps the bytes it had when it was
        /// taken.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public char Sequencial
        {
            get
            {
                return sequencial;
            }

            set
            {
                sequencial = value;
            }
        }


        /// <summary>
        /// decimal.Parse with the invariant culture accepts, for example, "001234" as 1234 or "
        /// 12.50" as 12.50. An empty array or any non-numeric byte makes it throw.
        /// </summary>
        private decimal ConverteDecimal(byte[] valDado)
        {
            decimal valRetorno = decimal.Parse(Encoding.ASCII.GetString(valDado), System.Globalization.CultureInfo.InvariantCulture);
            return valRetorno;
        }

        public decimal Altura
        {
            get
            {
                return ConverteDecimal(AlturaBytes);
            }
        }

        public decimal Comprimento
        {
            get
            {
                return ConverteDecimal(ComprimentoBytes);
            }
        }

        public decimal Largura
        {
            get
            {
                return ConverteDecimal(LarguraBytes);
            }
        }

        public string Message
        {
            get
            {
                return Encoding.ASCII.GetString(rawData);
            }

        }

        public string Codigo
        {
            get
            {
                return Encoding.ASCII.GetString(StatusCode);
            }

        }

        /// <summary>
        /// Index of the last stored byte: -1 when empty, 0 after STX alone.
        /// </summary>
        public int GetPosicaoAtual()
        {
            return rawData.Length - 1;
        }

        public void AdicionaEmRawData(byte valByte)
        {
            // Each call allocates a new array one byte longer and copies the old contents into it.
            Array.Resize<byte>(ref rawData, rawData.Length + 1);
            rawData[(rawData.Length - 1)] = valByte;
        }

        public void AdicionaEmStatusCode(byte valByte)
        {
            Array.Resize<byte>(ref StatusCode, StatusCode.Length + 1);
            StatusCode[(StatusCode.Length - 1)] = valByte;
            AdicionaEmRawData(valByte);
        }

        public void AdicionaEmComprimento(byte valByte)
        {
            Array.Resize<byte>(ref ComprimentoBytes, ComprimentoBytes.Length + 1);
            ComprimentoBytes[(ComprimentoBytes.Length - 1)] = valByte;
            AdicionaEmRawData(valByte);
        }

        public void AdicionaEmLargura(byte valByte)
        {
            Array.Resize<byte>(ref LarguraBytes, LarguraBytes.Length + 1);
            LarguraBytes[(LarguraBytes.Length - 1)] = valByte;
            AdicionaEmRawData(valByte);
        }

        public void AdicionaEmAltura(byte valByte)
        {
            Array.Resize<byte>(ref AlturaBytes, AlturaBytes.Length + 1);
            AlturaBytes[(AlturaBytes.Length - 1)] = valByte;
            AdicionaEmRawData(valByte);
        }

        public void AdicionarEmCKS(byte valByte)
        {
            Array.Resize<byte>(ref CKS, CKS.Length + 1);
            CKS[(CKS.Length - 1)] = valByte;
            AdicionaEmRawData(valByte);
        }

        /// <summary>
        /// Resizing to 0 gives fresh empty arrays; this is also the step that turns a null rawData
        /// into an empty one.
        /// </summary>
        public void Clear()
        {
            Array.Resize<byte>(ref rawData, 0);
            Array.Resize<byte>(ref ComprimentoBytes, 0);
            Array.Resize<byte>(ref LarguraBytes, 0);
            Array.Resize<byte>(ref AlturaBytes, 0);
            Array.Resize<byte>(ref StatusCode, 0);
            Array.Resize<byte>(ref CKS, 0);
        }

        /// <summary>
        /// Meant for the moment the second checksum byte has just been added. A full frame up to
        /// that point has 31 bytes, so GetPosicaoAtual is 30. Removing the STX leaves 30 list
        /// entries, and RemoveRange(27, 3) then drops the ETX and both checksum bytes. That leaves
        /// the 27 bytes from the sequence character through the last height byte to be summed.
        /// </summary>
        public string CalculaCKS()
        {
            var valRetorno = rawData.ToList();
            valRetorno.RemoveRange(0, 1);
            // GetPosicaoAtual reads rawData's length, not the list's, so the offset of 3 accounts
            // for the byte already removed.
            valRetorno.RemoveRange(this.GetPosicaoAtual() - 3, 3);
            return (valRetorno.Sum(p => p) % 256).ToString(bt.xx(-742133210));

        }

    }
}

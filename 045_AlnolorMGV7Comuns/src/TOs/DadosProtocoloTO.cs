/*
 * Carries one protocol message as two byte lists plus its opcode and sender details, and frees
 * both lists on Dispose.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class DadosProtocoloTO : IDisposable
    {
        private bool disposedValue;

        public List<byte> DadoPronto { get; set; }

        public int QtdBytes { get; set; }

        /// <summary>
        /// Builds the text by casting each of the first QtdBytes bytes to a char, one character per
        /// byte with no encoding step. A QtdBytes above DadoPronto.Count throws, and a QtdBytes of
        /// 0 gives an empty string.
        /// </summary>
        public string DadoProntoAsString
        {
            get
            {
                StringBuilder str = new StringBuilder();

                for (int i = 0; i < this.QtdBytes; i++)
                {
                    str.Append((char)this.DadoPronto[i]);
                }

                return str.ToString();
            }
        }

        public string Opcode { get; set; }

        public string EnderecoRemetente { get; set; }

        public int HandleRemetente { get; set; }

        public List<byte> DadoOriginal { get; set; }

        /// <summary>
        /// Clears and nulls both lists only once, because disposedValue makes later calls do
        /// nothing. After disposal DadoProntoAsString fails unless QtdBytes is 0.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (this.DadoOriginal != null)
                {
                    this.DadoOriginal.Clear();
                    this.DadoOriginal = null;
                }
                if (this.DadoPronto != null)
                {
                    this.DadoPronto.Clear();
                    this.DadoPronto = null;
                }

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}

/*
 * Splits an incoming byte stream into barcode readings and raises OnLeituraPronta with each one as
 * ASCII text. The inherited maquina delegate holds the current parser state. TrataByteSTX waits
 * for byte 2, and TrataByteBuscaETX then collects bytes into msgRec until byte 13 closes the
 * frame. The subscriber list is kept in OnLeituraProntaValue and changed with a compare-and-swap
 * loop, so concurrent add and remove calls don't overwrite each other.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe para tratamento de leituras de barcode de tipo indefinido.
    /// </summary>
    public class BarcodeIndefinido : Protocolo
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public BarcodeIndefinido()
        {
            // Starts in the state that waits for the start byte, so any bytes before the first 2
            // are ignored.
            this.maquina = this.TrataByteSTX;
        }

        private LeitorEventHandler OnLeituraProntaValue;

        /// <summary>
        /// Ocorre quando uma leitura de barcode é realizada.
        /// </summary>
        public event LeitorEventHandler OnLeituraPronta
        {
            add
            {
                // Builds the combined delegate from a snapshot and stores it only if the field
                // still holds that snapshot; otherwise it retries with the value another thread
                // stored.
                LeitorEventHandler handler;
                LeitorEventHandler curHandler = this.OnLeituraProntaValue;
                do
                {
                    handler = curHandler;
                    LeitorEventHandler newHandler =
                        (LeitorEventHandler)Delegate.Combine(handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnLeituraProntaValue, newHandler, handler);
                }
                while (curHandler != handler);
            }

            remove
            {
                LeitorEventHandler handler;
                LeitorEventHandler curHandler = this.OnLeituraProntaValue;
                do
                {
                    handler = curHandler;
                    LeitorEventHandler newHandler =
                        (LeitorEventHandler)Delegate.Remove(handler, value);
                    curHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.OnLeituraProntaValue, newHandler, handler);
                }
                while (curHandler != handler);
            }
        }

        /// <summary>
        /// Any byte other than 2 is dropped while no frame is open.
        /// </summary>
        private void TrataByteSTX(byte d)
        {
            if (d == 2)
            {
                // Clears what is left of the previous frame before a new one is collected.
                for (int i = 0; i < this.msgRec.Length; i++)
                {
                    this.msgRec[i] = 0;
                }

                this.maquina = this.TrataByteBuscaETX;
                this.bytesMsgRec = 0;
            }
        }

        /// <summary>
        /// Faz o tratamento do dado recebido.
        /// </summary>
        public virtual void FazTratamentoDadoRecebido()
        {
            // With no subscribers the reading is dropped, and an empty frame (2 followed at once
            // by 13) raises nothing.
            if (this.OnLeituraProntaValue != null)
            {
                if (this.bytesMsgRec > 0)
                {
                    // Only the first bytesMsgRec bytes are decoded; for example, the frame 2, 'A',
                    // 'B', 13 gives "AB".
                    LeitorEventArgs u = new LeitorEventArgs
                    {
                        TipoBarcode = TipoBarcode.Indefinido,
                        DadoLido = Encoding.ASCII.GetString(this.msgRec, 0, this.bytesMsgRec)
                    };
                    this.OnLeituraProntaValue(this, u);
                }
            }
        }

        private void TrataByteBuscaETX(byte d)
        {
            // The terminator is not stored. The state is reset before dispatching, so the parser
            // is already waiting for a new start byte when the handlers run.
            if (d == 13)
            {
                this.maquina = this.TrataByteSTX;
                this.FazTratamentoDadoRecebido();
            }
            else if (this.bytesMsgRec < this.msgRec.Length)
            {
                this.msgRec[this.bytesMsgRec] = d;
                this.bytesMsgRec = this.bytesMsgRec + 1;
            }
            else
            {
                // A frame longer than msgRec is discarded whole, and parsing resumes at the next
                // start byte.
                this.bytesMsgRec = 0;
                this.maquina = this.TrataByteSTX;
            }
        }
    }
}

/*
 * Parses barcode frames from a byte stream, using the inherited maquina delegate as a two-state
 * machine. recebeBarcode waits for byte 2, which opens a frame. barcodechars then stores bytes in
 * msgRec until byte 13 closes the frame, after which FazTratamentoDadoRecebido decodes them as
 * ASCII and raises OnLeituraPronta.
 */
using System;
using System.Data;
using System.Threading;

namespace Alnolor.Componentes
{
    public class Sick : Protocolo
    {

        public Sick()
            : base()
        {
            // Starts in the state that waits for a frame to open.
            maquina = recebeBarcode;
        }

        private LeitorEventHandler LeitorEventHandlerEvent = null;

        public event LeitorEventHandler OnLeituraPronta
        {
            // Lock-free subscribe: the swap is retried until no other thread changed the list
            // between the read and the write.
            add
            {
                LeitorEventHandler handler2;
                LeitorEventHandler leitorEventHandlerEvent = this.LeitorEventHandlerEvent;
                do
                {
                    handler2 = leitorEventHandlerEvent;
                    LeitorEventHandler handler3 = (LeitorEventHandler)Delegate.Combine(handler2, value);
                    leitorEventHandlerEvent = Interlocked.CompareExchange<LeitorEventHandler>(ref this.LeitorEventHandlerEvent, handler3, handler2);
                }
                while (leitorEventHandlerEvent != handler2);
            }
            remove
            {
                LeitorEventHandler handler2;
                LeitorEventHandler leitorEventHandlerEvent = LeitorEventHandlerEvent;
                do
                {
                    handler2 = leitorEventHandlerEvent;
                    LeitorEventHandler handler3 = (LeitorEventHandler)Delegate.Remove(handler2, value);
                    leitorEventHandlerEvent = Interlocked.CompareExchange<LeitorEventHandler>(ref this.LeitorEventHandlerEvent, handler3, handler2);
                }
                while (leitorEventHandlerEvent != handler2);
            }
        }

        /// <summary>
        /// Waiting state: every byte except 2 is ignored.
        /// </summary>
        private void recebeBarcode(byte recebido)
        {
            if (recebido == 2)
            {
                // Clears the buffer and the count so no byte of an earlier frame carries into the
                // new one.
                for (int i = 0; i < msgRec.Length; i++)
                    msgRec[i] = 0;
                maquina = barcodechars;
                bytesMsgRec = 0;
            }

        }

        /// <summary>
        /// Bytes 2, '4', '2', 13 give DadoLido 42. Empty frames, and frames with no subscriber, are
        /// dropped silently. The type is always Indefinido here.
        /// </summary>
        public virtual void FazTratamentoDadoRecebido()
        {
            if ((LeitorEventHandlerEvent != null) && (bytesMsgRec > 0))
            {
                LeitorEventArgs eventoBarcode = new LeitorEventArgs();
                eventoBarcode.TipoBarcode = TipoBarcode.Indefinido;
                eventoBarcode.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
                LeitorEventHandlerEvent(this, eventoBarcode);

            }

        }

        private void barcodechars(byte recebido)
        {
            if (recebido == 13)
            {
                maquina = recebeBarcode;
                FazTratamentoDadoRecebido();
            }
            else if (recebido == 2)
            {
                // A second opening byte inside a frame restarts it and discards what was
                // collected.
                recebeBarcode(recebido);
            }
            else if (bytesMsgRec >= msgRec.Length)
            {
                // A frame longer than msgRec is discarded.
                maquina = recebeBarcode;
            }
            else
            {
                msgRec[bytesMsgRec] = recebido;
                bytesMsgRec++;
            }
        }
    }
}

/*
 * Parses a byte stream into frames that begin with byte 0x02 and end with byte 0x0D, and raises
 * OnLeituraPronta with each frame's contents as ASCII text. The field maquina holds the method
 * that handles the next byte, so the parser is a two-state machine. AguardaPrimeiroCaractere
 * discards bytes until a frame starts. TrataMensagem then stores bytes in msgRec and counts them
 * in bytesMsgRec. The end byte triggers FazTratamentoDadoRecebido, which builds the event
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Alnolor.Componentes
{
    public class Microscan : Protocolo
    {
        #region Declarações

        private LeitorEventHandler leituraPronta;

        #endregion

        public Microscan() 
        {
            // The parser starts in the waiting state, so any bytes before the first 0x02 are
            // dropped.
            this.maquina = AguardaPrimeiroCaractere;
        }

        #region Métodos

        private void AguardaPrimeiroCaractere(Byte dado)
        {
            if (dado == 0x02)
            {
                this.maquina = TrataMensagem;
                // The start byte itself is not stored. Inside a message, a further 0x02 is stored
                // as ordinary data and does not restart the frame.
                this.bytesMsgRec = 0;
            }
        }

        public virtual void FazTratamentoDadoRecebido()
        {
            // An empty frame (0x02 followed directly by 0x0D) raises no event. A frame that
            // arrives when no handler is subscribed is simply dropped.
            if (this.leituraPronta != null && this.bytesMsgRec > 0)
            {
                LeitorEventArgs eventArgs = new LeitorEventArgs();
                eventArgs.TipoBarcode = TipoBarcode.Indefinido;
                // Only the first bytesMsgRec bytes are decoded, so bytes left in the buffer from
                // an earlier, longer message never leak into the text.
                eventArgs.DadoLido = Encoding.ASCII.GetString(this.msgRec, 0, this.bytesMsgRec);
                this.leituraPronta(this, eventArgs);
            }
        }

        private void TrataMensagem(Byte dado)
        {
            // The end byte is not stored. The state returns to waiting before the event is raised,
            // so the parser is ready for the next frame while handlers run.
            if (dado == 0x0d)  //Fim
            {
                this.maquina = AguardaPrimeiroCaractere;
                this.FazTratamentoDadoRecebido();
                return;
            }

            // This check runs before the write, so with a buffer of length N the (N+1)th data byte
            // discards the whole message and no event is raised.
            if (this.bytesMsgRec >= this.msgRec.Length)
            {
                //Mensagem maior que o buffer: descarta e aguarda novo início
                this.maquina = AguardaPrimeiroCaractere;
                this.bytesMsgRec = 0;
                return;
            }

            //Guarda o dado recebido:
            this.msgRec[this.bytesMsgRec] = dado;
            this.bytesMsgRec++;
        }

        #endregion

        #region Eventos

        public event LeitorEventHandler OnLeituraPronta
        {
            // The subscription is added without a lock: the new delegate is swapped in only if the
            // field still holds the value read, and the loop retries when another thread changed
            // it in between.
            add
            {
                LeitorEventHandler handler2;
                LeitorEventHandler leituraPronta = this.leituraPronta;
                do
                {
                    handler2 = leituraPronta;
                    LeitorEventHandler handler3 = (LeitorEventHandler)Delegate.Combine(handler2, value);
                    leituraPronta = Interlocked.CompareExchange<LeitorEventHandler>(ref this.leituraPronta, handler3, handler2);
                }
                while (leituraPronta != handler2);
            }
            remove
            {
                LeitorEventHandler handler2;
                LeitorEventHandler leituraPronta = this.leituraPronta;
                do
                {
                    handler2 = leituraPronta;
                    LeitorEventHandler handler3 = (LeitorEventHandler)Delegate.Remove(handler2, value);
                    leituraPronta = Interlocked.CompareExchange<LeitorEventHandler>(ref this.leituraPronta, handler3, handler2);
                }
                while (leituraPronta != handler2);
            }
        }

        #endregion
    }
}

/*
 * Frames a byte message the way SpiderARM does, but always inserts the five fixed bytes 0xAA 0x14
 * 0xAA 0x40 0x06 before the message instead of checking it for 0xAA. The frame ends with 0x03 and
 * a CRC16 from CRCAlnolor. maquina is then set so that any reply byte other than 6 raises
 * OnErroProtocolo.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;

namespace Alnolor.Componentes
{
    public class SpiderARMMF : Protocolo
    {
        public SpiderARMMF()
            : base()
        {
        }

        public int MontaDados(byte[] Mensagem, out byte[] Retorno)
        {
            // Size of the fixed prefix, counted both in the buffer size and in the length field.
            int tamanho = 5;

            // A 3-byte message gives a 24-byte buffer: length field 0x00 0x08, payload at 18 to
            // 20, 0x03 at 21 and the CRC at 22 and 23.
            Retorno = new byte[Mensagem.Length + 16 + tamanho]; //tamanho = bytes adicionais que serão inseridos e qtd bytes da mensagem

            int teMsg = 0;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0x02;
            teMsg++;

            Retorno[teMsg] = (byte)0x50;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0xAA;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0x82;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            Retorno[teMsg] = (byte)0x01;
            teMsg++;

            // Written high byte first on little-endian machines; lengths above 32767 make
            // Convert.ToInt16 throw.
            byte[] tempTamanho = BitConverter.GetBytes(Convert.ToInt16(Mensagem.Length + tamanho));
            Retorno[teMsg] = (byte)tempTamanho[1];
            teMsg++;

            Retorno[teMsg] = (byte)tempTamanho[0];
            teMsg++;

            Retorno[teMsg] = (byte)0xAA;
            teMsg++;

            Retorno[teMsg] = (byte)0x14;
            teMsg++;

            Retorno[teMsg] = (byte)0xAA;
            teMsg++;

            Retorno[teMsg] = (byte)0x40;
            teMsg++;

            Retorno[teMsg] = (byte)0x06;
            teMsg++;

            System.Buffer.BlockCopy(Mensagem, 0, Retorno, teMsg, Mensagem.Length);

            teMsg += Mensagem.Length;

            Retorno[teMsg] = (byte)0x03;
            teMsg++;

            CRCAlnolor CRCAlnolor = new CRCAlnolor();

            // CRC over all bytes written so far, stored high byte first.
            byte[] tempCRC = BitConverter.GetBytes(CRCAlnolor.CalculaCRC16(Retorno, teMsg));
            Retorno[teMsg] = tempCRC[1];
            teMsg++;

            Retorno[teMsg] = tempCRC[0];
            teMsg++;

            maquina = trataMensagemRecebida;
            // Byte count, equal to Retorno.Length.
            return teMsg;
        }

        /// <summary>
        /// An exception thrown by a handler is caught and reported by calling the handlers again.
        /// </summary>
        private void trataMensagemRecebida(byte b)
        {
            try
            {
                if (!b.Equals((byte)6))
                {
                    if (EventHandlerEvent != null)
                        EventHandlerEvent(this, new System.EventArgs());
                }
            }
            catch
            {
                if (EventHandlerEvent != null)
                    EventHandlerEvent(this, new System.EventArgs());
            }
        }

        #region ErrorProtocolo
        private EventHandler EventHandlerEvent = null;

        public event EventHandler OnErroProtocolo
        {
            // Lock-free subscribe: the swap is retried until no other thread changed the list
            // between the read and the write.
            add
            {
                EventHandler handler2;
                EventHandler eventHandlerEvent = this.EventHandlerEvent;
                do
                {
                    handler2 = eventHandlerEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, (Delegate)value);
                    eventHandlerEvent = Interlocked.CompareExchange<EventHandler>(ref this.EventHandlerEvent, handler3, handler2);
                }
                while (eventHandlerEvent != handler2);
            }
            remove
            {
                EventHandler handler2;
                EventHandler eventHandlerEvent = this.EventHandlerEvent;
                do
                {
                    handler2 = eventHandlerEvent;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, (Delegate)value);
                    eventHandlerEvent = Interlocked.CompareExchange<EventHandler>(ref this.EventHandlerEvent, handler3, handler2);
                }
                while (eventHandlerEvent != handler2);
            }
        }

        #endregion
        /// <summary>
        /// Passes straight through to Protocolo.
        /// </summary>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            return base.GeraMensagem(Mensagem, out Retorno);
        }
    }
}

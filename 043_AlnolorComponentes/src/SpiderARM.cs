/*
 * Frames a byte message for a device handled through Protocolo, using a 16-bit length and a CRC16
 * from CRCAlnolor. MontaDados writes an 11-byte fixed header, the length, an optional 0xAA 0x01
 * prefix, the message, 0x03 and the CRC. It then points maquina at trataMensagemRecebida, which
 * raises OnErroProtocolo for any reply byte other than 6.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;

namespace Alnolor.Componentes
{
    public class SpiderARM : Protocolo
    {
        public SpiderARM()
            : base()
        {
        }
        /// <summary>
        /// When true, MontaDados leaves out the 0xAA 0x01 prefix.
        /// </summary>
        private Boolean mensagemcomComandos = false;

        public Boolean MensagemcomComandos
        {
            get { return mensagemcomComandos; }
            set { mensagemcomComandos = value; }
        }

        public int MontaDados(byte[] Mensagem, out byte[] Retorno)
        {
            // Two extra bytes for the prefix, or none when the message already contains 0xAA.
            int tamanho = 2;
            HasComandosNaMensagem(Mensagem);
            if (MensagemcomComandos)
                tamanho = 0;

            // Exact size: 11 header + 2 length + prefix + message + 1 terminator + 2 CRC. A 4-byte
            // message without 0xAA gives 22 bytes: length field 0x00 0x06, payload at 15 to 18,
            // 0x03 at 19 and the CRC at 20 and 21.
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

            // On a little-endian machine, BitConverter puts the low byte first, so taking [1] then
            // [0] writes the length high byte first. Convert.ToInt16 throws OverflowException
            // above 32767.
            byte[] tempTamanho = BitConverter.GetBytes(Convert.ToInt16(Mensagem.Length + tamanho));
            Retorno[teMsg] = (byte)tempTamanho[1];
            teMsg++;

            Retorno[teMsg] = (byte)tempTamanho[0];
            teMsg++;

            if (!MensagemcomComandos)
            {
                Retorno[teMsg] = (byte)0xAA;
                teMsg++;

                Retorno[teMsg] = (byte)0x01;
                teMsg++;
            }

            System.Buffer.BlockCopy(Mensagem, 0, Retorno, teMsg, Mensagem.Length);

            teMsg += Mensagem.Length;

            Retorno[teMsg] = (byte)0x03;
            teMsg++;

            CRCAlnolor CRCAlnolor = new CRCAlnolor();

            // The CRC covers every byte before it, header included, and is written high byte first
            // in the same way.
            byte[] tempCRC = BitConverter.GetBytes(CRCAlnolor.CalculaCRC16(Retorno, teMsg));
            Retorno[teMsg] = tempCRC[1];
            teMsg++;

            Retorno[teMsg] = tempCRC[0];
            teMsg++;

            maquina = trataMensagemRecebida;
            // Returns the number of bytes written, which equals Retorno.Length.
            return teMsg;
        }

        /// <summary>
        /// Only ever sets the flag to true. After one message containing 0xAA, later messages also
        /// skip the prefix until MensagemcomComandos is set back to false.
        /// </summary>
        private void HasComandosNaMensagem(byte[] mensagem)
        {
            for (int i = 0; i < mensagem.Length; i++)
            {
                if (mensagem[i] == (byte)0xAA)
                {
                    MensagemcomComandos = true;
                    break;
                }

            }
        }

        /// <summary>
        /// Any reply byte other than 6 counts as a protocol error. An exception thrown by a handler
        /// is caught and reported by calling the handlers again.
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

        /// <summary>
        /// Lock-free subscribe: the swap is retried until no other thread changed the list between
        /// the read and the write.
        /// </summary>
        public event EventHandler OnErroProtocolo
        {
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

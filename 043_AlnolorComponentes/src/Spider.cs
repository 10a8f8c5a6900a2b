/*
 * Builds a text message frame for a device driven through SpiderBase. MontaDados passes the text
 * through Metodos.TirarAcento. It then lays out a fixed header, the text, 0x3 and a check byte
 * from CalculaBCC in a 247-byte buffer, stores the result in Mensagem and sets maquina to
 * AguardaResp. Any failure while building raises OnErroProtocolo and returns null.
 */
using System;
using System.Data;
using System.Threading;

namespace Alnolor.Componentes
{
    public class Spider : SpiderBase
    {
        public Spider()
            : base()
        {
        }

        private EventHandler EventHandlerEvent = null;

        private byte[] tempData = new byte[247];
        public override string MontaDados(string texto)
        {
            int i;
            byte[] tempData;
            int k, j;
            String texto1;
            int tamanho = 0; //guarda a referencia do byte de tamanho

            i = 0;
            // The length and the bytes come from the TirarAcento result, not from texto.
            texto1 = Metodos.TirarAcento(texto);
            tempData = new byte[247];
            try
            {
                tempData.Initialize();
                Comando = 0x82;
                k = texto1.Length;
                Destino = 0x1;
                Repetir = 0x30;


                tempData[i] = 0x1;
                tempData[++i] = 0x2;
                tempData[++i] = (byte)Destino;
                tempData[++i] = Comando;

                // Index 4 is reserved for the length, filled in once the text is placed. k counts
                // the text plus the bytes at indexes 5, 6 and 7.
                tamanho = ++i;
                tempData[++i] = Repetir; //vezes para repetir a msg informada
                k++;
                tempData[++i] = 0xC5;
                k++;
                if (Sobreposicao)
                {
                    tempData[++i] = 0x9E;   //Comando-> ^ para sobreposição
                    k++;
                }
                else
                {
                    tempData[++i] = 0xC1;
                    k++;
                }
                // Text starts at index 8, and each char is cast straight to a byte.
                j = ++i;
                for (; j < texto1.Length + i; j++)
                {
                    tempData[j] = (byte)texto1[j - (i)];
                }
                i = j = j - 1;
                // For a 2-character text: the text fills indexes 8 and 9, the length byte is 5,
                // 0x3 goes at 10, the check byte at 11, and 12 bytes become Mensagem.
                tempData[tamanho] = Convert.ToByte(k);
                tempData[++i] = 0x3;

                // CalculaBCC receives the whole buffer, whose unused tail is still zero.
                tempData[++i] = this.CalculaBCC(tempData);


                Mensagem = System.Text.Encoding.GetEncoding(28591).GetString(tempData, 0, ++i);
                maquina = AguardaResp;
                return Mensagem;
            }
            catch
            {
                // Reached, for example, when the text is longer than 237 characters and runs past
                // the buffer; the caller then gets null.
                if (EventHandlerEvent != null)
                    EventHandlerEvent(this, new System.EventArgs());
                return null;
            }
        }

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
    }
}

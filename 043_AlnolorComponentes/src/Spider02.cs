/*
 * Builds the same kind of frame as Spider, but uses texto as given, without the TirarAcento step.
 * It writes no 0xC5 byte, and writes the 0x9E byte only when Sobreposicao is set. Errors while
 * building raise this class's own Spider02_OnErroProtocolo and return null.
 */
using System;
using System.Data;
using System.Threading;

namespace Alnolor.Componentes
{
    public class Spider02 : SpiderBase
    {
        /// <summary>
        /// EventHandlerEvent is still null when this body runs, so the two lines below pass null to
        /// the inherited OnErroProtocolo.
        /// </summary>
        public Spider02()
            : base()
        {
            //INFO: Não remover, evita erro ao publicar.
            OnErroProtocolo -= EventHandlerEvent;
            OnErroProtocolo += EventHandlerEvent;
        }

        #region ErrorProtocolo
        /// <summary>
        /// Backing list for Spider02_OnErroProtocolo. MontaDados raises this list, not the
        /// inherited OnErroProtocolo.
        /// </summary>
        private EventHandler EventHandlerEvent = null;

        public event System.EventHandler Spider02_OnErroProtocolo
        {
            // Lock-free subscribe: the swap is retried until no other thread changed the list in
            // between.
            add
            {
                System.EventHandler handler2;
                System.EventHandler eventHandlerEvent = this.EventHandlerEvent;
                do
                {
                    handler2 = eventHandlerEvent;
                    System.EventHandler handler3 = (System.EventHandler)System.Delegate.Combine(handler2, value);
                    eventHandlerEvent = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.EventHandlerEvent, handler3, handler2);
                }
                while (eventHandlerEvent != handler2);
            }
            remove
            {
                System.EventHandler handler2;
                System.EventHandler eventHandlerEvent = this.EventHandlerEvent;
                do
                {
                    handler2 = eventHandlerEvent;
                    System.EventHandler handler3 = (System.EventHandler)System.Delegate.Remove(handler2, value);
                    eventHandlerEvent = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this.EventHandlerEvent, handler3, handler2);
                }
                while (eventHandlerEvent != handler2);
            }
        }
        #endregion

        public override string MontaDados(string texto)
        {
            int i;
            byte[] tempData;
            int k, j;
            int tamanho = 0; //guarda a referencia do byte de tamanho

            i = 0;
            tempData = new byte[247];
            try
            {
                tempData.Initialize();
                Comando = 0x82;
                // k starts as the text length; Repetir adds one, and so does the 0x9E byte when
                // Sobreposicao is set.
                k = texto.Length;
                Destino = 0x1;
                Repetir = 0x30;


                tempData[i] = 0x1;
                tempData[++i] = 0x2;
                tempData[++i] = (byte)Destino;
                tempData[++i] = Comando;

                tamanho = ++i;
                tempData[++i] = Repetir; //vezes para repetir a msg informada
                k++;
                if (Sobreposicao)
                {
                    tempData[++i] = 0x9E;   //Comando-> ^ para sobreposição
                    k++;
                }
                // With Sobreposicao off, the text starts right after the Repetir byte at index 5.
                j = ++i;

                for (; j < texto.Length + i; j++)                 
                {
                    tempData[j] = (byte)texto[j - (i)];
                }

                i = j = j - 1;
                // For 'AB' without Sobreposicao: the text sits at 6 and 7, the length byte is 3,
                // 0x3 goes at 8, the check byte at 9, and the frame is 10 bytes.
                tempData[tamanho] = Convert.ToByte(k);
                tempData[++i] = 0x3;

                tempData[++i] = this.CalculaBCC(tempData);

                Mensagem = System.Text.Encoding.GetEncoding(28591).GetString(tempData, 0, ++i);
                maquina = AguardaResp;
                return Mensagem;
            }
            catch
            {
                // Reached when the text overruns the 247-byte buffer (more than 239 characters, or
                // more than 238 with Sobreposicao) or when texto is null.
                if (EventHandlerEvent != null)
                    EventHandlerEvent(this, new System.EventArgs());
                return null;
            }
        }
    }
}

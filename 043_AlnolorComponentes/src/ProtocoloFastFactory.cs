/*
 * Extracts frames between byte 2 and byte 3 from the incoming bytes, keeping the current state in
 * maquina and the payload in msgRec/bytesMsgRec. Mapa1(byte) waits for byte 2 and clears the
 * buffer. Mapa2 stores bytes until byte 3, or drops the frame when msgRec is full. For each
 * complete frame FazConferenciaChecksum first raises a fixed reply through
 * OnDadosProntosRetornoMensagemRecebida and then calls the virtual DecodificaMensagem that
 * subclasses override. The parameterless Mapa1 is the common way back to idle and is also used by
 * subclasses.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloFastFactory : Protocolo
    {

        public event DadosProntosRetornoMensagemRecebidaFastFactoryEventHandler OnDadosProntosRetornoMensagemRecebida;

        public void AssociaFuncaoAoEventoOnDadosProntosRetornoMensagemRecebida(DadosProntosRetornoMensagemRecebidaFastFactoryEventHandler funcao)
        {
            // Subtracting the event from itself clears every earlier handler, so funcao ends up as
            // the only subscriber.
            if (OnDadosProntosRetornoMensagemRecebida != null)
                OnDadosProntosRetornoMensagemRecebida -= OnDadosProntosRetornoMensagemRecebida;
            OnDadosProntosRetornoMensagemRecebida += funcao;
        }

        public ProtocoloFastFactory()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
        }

        #region Máquina de estados do protocolo do leitor.        
        
        internal void Mapa1()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
        }
        
        private void Mapa1(byte d)
        {
            try
            {
                if (d == 2)
                {
                    maquina = new FuncaoMaquinaEstado(Mapa2);
                    bytesMsgRec = 0;
                    // Zeroing the whole buffer means that every byte past bytesMsgRec reads as 0
                    // while a frame is decoded.
                    Array.Clear(msgRec, 0, msgRec.Length);
                }
            }
            catch
            {
                maquina = new FuncaoMaquinaEstado(Mapa1);
            }
        }
        private void Mapa2(byte d)
        {
            try
            {
                if (d == 3)
                {
                    // Decoding happens before the return to idle, so the subclass still sees
                    // msgRec and bytesMsgRec of this frame. They are only cleared by the next byte
                    // 2.
                    FazConferenciaChecksum();
                    Mapa1();
                }
                else if (bytesMsgRec >= msgRec.Length)
                {
                    // A frame longer than msgRec is abandoned without any event.
                    Mapa1();
                }
                else
                {
                    msgRec[bytesMsgRec] = d;
                    bytesMsgRec++;
                }
            }
            catch
            {
                // Any exception while storing a byte returns the parser to waiting for byte 2.
                maquina = new FuncaoMaquinaEstado(Mapa1);
            }
        }

        /// <summary>
        /// No checksum is computed here. Every complete frame gets the reply and is then decoded.
        /// </summary>
        private void FazConferenciaChecksum()
        {            
            FazEnvioRetornoMensagemRecebidaFastFactory();
            DecodificaMensagem();
        }

        private void FazEnvioRetornoMensagemRecebidaFastFactory()
        {
            var args = new RetornoMensagemRecebidaFastFactoryEventArgs();
            // The reply is a fixed 10-byte frame: byte 2, the characters "82RXSP|", byte 3 and
            // '@'. A new array is built for every frame.
            var bufferRetornoCorreto = new byte[10];
            Array.Clear(bufferRetornoCorreto, 0, 10);
            bufferRetornoCorreto[0] = 2;
            bufferRetornoCorreto[1] = Convert.ToByte('8');
            bufferRetornoCorreto[2] = Convert.ToByte('2');
            bufferRetornoCorreto[3] = Convert.ToByte('R');
            bufferRetornoCorreto[4] = Convert.ToByte('X');
            bufferRetornoCorreto[5] = Convert.ToByte('S');
            bufferRetornoCorreto[6] = Convert.ToByte('P');
            bufferRetornoCorreto[7] = Convert.ToByte('|');
            bufferRetornoCorreto[8] = 3;
            bufferRetornoCorreto[9] = Convert.ToByte('@');
            args.MensagemRetorno = bufferRetornoCorreto;            
            OnDadosProntosRetornoMensagemRecebida?.Invoke(this, args);
        }

        internal virtual void DecodificaMensagem()
        {
        }

        #endregion
    }
}

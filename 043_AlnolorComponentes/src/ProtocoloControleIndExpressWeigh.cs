/*
 * Parses frames that have no start byte and end with byte 3, CR (13) and LF (10). Every byte
 * received since the last reset counts as payload. Mapa1 stores bytes until byte 3, Mapa2 requires
 * a CR and Mapa3 requires an LF. Then FazTratamentoDadoRecebido passes the payload to
 * OnChegadaDados. A wrong byte in either terminator state, or a full buffer, raises
 * OnErroTratamentoProtocolo.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloControleIndExpressWeigh : Protocolo
    {
        public event EventHandler OnErroTratamentoProtocolo;
        public ProtocoloControleIndExpressWeigh()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
            bytesMsgRec = 0;
        }
        public event DadosProtocoloEventHandler OnChegadaDados;

        #region máquina de estados do protocolo do teclado.
        private void Mapa1(byte d)
        {
            if (d == 3)
            {
                maquina = new FuncaoMaquinaEstado(Mapa2);
            }
            else if (bytesMsgRec >= msgRec.Length)
            {
                // On overflow the collected bytes are dropped but the state stays Mapa1, so the
                // byte that found the buffer full is lost as well.
                bytesMsgRec = 0;
                if (OnErroTratamentoProtocolo != null)
                {
                    OnErroTratamentoProtocolo(this, new EventArgs());
                }
            }
            else
            {
                msgRec[bytesMsgRec] = d;
                bytesMsgRec++;
            }
        }
        private void Mapa2(byte d)
        {
            if (d == 13)
            {
                maquina = new FuncaoMaquinaEstado(Mapa3);
            }
            else
            {
                // Any byte other than CR after byte 3 discards the whole frame and restarts
                // collection from the next byte.
                maquina = new FuncaoMaquinaEstado(Mapa1);
                bytesMsgRec = 0;
                if (OnErroTratamentoProtocolo != null)
                {
                    OnErroTratamentoProtocolo(this, new EventArgs());
                }														   
            }
        }
        private void Mapa3(byte d)
        {
            if (d == 10)
            {
                FazTratamentoDadoRecebido();
            }
            else
            {
                if(OnErroTratamentoProtocolo!=null)
                    OnErroTratamentoProtocolo(this,new EventArgs());
            }            
            // Delivery or error, Mapa3 always resets the state and the counter. The next frame
            // therefore starts with an empty buffer.
            maquina = new FuncaoMaquinaEstado(Mapa1);
            bytesMsgRec=0;
        }
        #endregion

        public virtual void FazTratamentoDadoRecebido()
        {
            if ((OnChegadaDados != null) && (bytesMsgRec>0))
            {
                DadosProtocoloEventArgs args = new DadosProtocoloEventArgs();
                args.QtdBytes = bytesMsgRec;
                // Dado gets one spare byte, which stays 0. Consumers should rely on QtdBytes for
                // the payload length.
                args.Dado = new byte[args.QtdBytes + 1];
                Buffer.BlockCopy(msgRec, 0, args.Dado, 0, args.QtdBytes);
                OnChegadaDados(this, args);
                
            }
        }

    }
}

/*
 * Frames outgoing messages with a trailing CR (13) and parses incoming lines with three states
 * that share maquina, msgRec and bytesMsgRec. Mapa1 drops bytes until a CR, Mapa2 stores bytes
 * into msgRec until the next CR and ignores LF (10), and Mapa3 requires byte 62 as the next byte
 * that is not LF. Only then is the payload passed to OnChegadaDados through
 * FazTratamentoDadoRecebido. Any other byte in Mapa3 raises OnErroTratamentoProtocolo, so a frame
 * is only accepted when a CR comes before it and byte 62 comes after it.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloControleInd560_780 : Protocolo
    {
        public event EventHandler OnErroTratamentoProtocolo;
        public ProtocoloControleInd560_780()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
        }
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            // One extra byte is reserved for the terminator. Example: a 3-byte message gives a
            // 4-byte array ending in 13, and 4 is returned.
            Retorno = new byte[Mensagem.Length + 1];
            Buffer.BlockCopy(Mensagem, 0, Retorno, 0, Mensagem.Length);
            Retorno[Retorno.Length - 1] = (byte)13;
            return Retorno.Length;
        }
        public event DadosProtocoloEventHandler OnChegadaDados;
        private void Mapa1(byte d)
        {
            // A CR both opens a frame and zeroes the counter, so anything received before the
            // first CR is discarded.
            if (d == 13)
            {
                maquina = new FuncaoMaquinaEstado(Mapa2);
                bytesMsgRec = 0;
            }
        }
        private void Mapa2(byte d)
        {
            if (d != 10)
            {
                if (d == 13)
                {
                    maquina = new FuncaoMaquinaEstado(Mapa3);
                }
                else if (bytesMsgRec >= msgRec.Length)
                {
                    // When msgRec is full the frame is dropped without an error event, and the
                    // parser waits for a fresh CR.
                    maquina = new FuncaoMaquinaEstado(Mapa1);
                    bytesMsgRec = 0;
                }
                else
                {
                    msgRec[bytesMsgRec] = d;
                    bytesMsgRec++;
                }
            }
        }
        private void Mapa3(byte d)
        {
            if (d != 10)
            {

                // The state returns to Mapa1 whether the frame is accepted or rejected, so every
                // following frame needs its own leading CR.
                maquina = new FuncaoMaquinaEstado(Mapa1);
                if (d == (byte)62)
                {
                    FazTratamentoDadoRecebido();
                }
                else
                {
                    if (OnErroTratamentoProtocolo != null)
                    {
                        OnErroTratamentoProtocolo(this, new EventArgs());
                    }
                }
            }
        }

        public virtual void FazTratamentoDadoRecebido()
        {
            // Empty frames raise no event. Dado is one byte longer than QtdBytes, so its last byte
            // stays 0. Example: with 5 bytes received, QtdBytes is 5 and Dado.Length is 6.
            if ((OnChegadaDados != null) && (bytesMsgRec > 0))
            {
                DadosProtocoloEventArgs args = new DadosProtocoloEventArgs();
                args.QtdBytes = bytesMsgRec;
                args.Dado = new byte[args.QtdBytes + 1];
                Buffer.BlockCopy(msgRec, 0, args.Dado, 0, args.QtdBytes);
                OnChegadaDados(this, args);

            }
        }

    }
}

/*
 * Builds outgoing frames as byte 2, payload, byte 3, LF (10), CR (13), and reads incoming frames
 * between byte 2 and byte 3. Mapa1 waits for byte 2 and zeroes the counter. Mapa2 stores bytes
 * until byte 3, then FazTratamentoDadoRecebido passes the payload as ASCII text to OnLeituraPronta
 * with an undefined barcode type.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloMGRBT : Protocolo
    {
        public ProtocoloMGRBT()
        {
            maquina = new FuncaoMaquinaEstado(Mapa1);
        }
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            // Four bytes are added around the payload. Example: a 5-byte message gives 9 bytes: 2
            // at index 0, the payload at 1 to 5, then 3, 10 and 13.
            Retorno = new byte[Mensagem.Length + 4];
            Retorno[0] = 2;
            Buffer.BlockCopy(Mensagem, 0, Retorno, 1, Mensagem.Length);
            Retorno[Retorno.Length - 3] = 3;
            Retorno[Retorno.Length - 2] = 10;
            Retorno[Retorno.Length - 1] = 13;
            return Retorno.Length;
        }
        
        public event LeitorEventHandler OnLeituraPronta;
        
        #region Máquina de estados do protocolo do leitor.        
        
        private void Mapa1(byte d)
        {            
            if (d == 2)
            {
                maquina = new FuncaoMaquinaEstado(Mapa2);
                bytesMsgRec = 0;
            }                       
        }

        #endregion
        public virtual void FazTratamentoDadoRecebido()
        {
            // Empty frames, or frames arriving while nobody subscribes, raise no event.
            if ((OnLeituraPronta != null) && (bytesMsgRec>0))
            {
                LeitorEventArgs args = new LeitorEventArgs();
                args.TipoBarcode = TipoBarcode.Indefinido;
                args.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
                OnLeituraPronta(this, args);
            }
        }

        private void Mapa2(byte d)
        {
            if (d == 3)
            {
                // Returning to idle before raising the event means that bytes arriving afterwards
                // are matched against a new byte 2.
                maquina = new FuncaoMaquinaEstado(Mapa1);
                FazTratamentoDadoRecebido();
            }
            else if (bytesMsgRec >= msgRec.Length)
            {
                // When msgRec is full the frame is dropped silently, and bytes up to the next byte
                // 2 are ignored.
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
}

/*
 * Parses incoming bytes with a state machine whose current step is held in maquina, starting at
 * AguardaStarByte, and raises OnMensagemP03CPronta with the finished message text. A SOH byte
 * resets the received count and buffer and moves the machine to AguardaCR. Any exception inside a
 * step sends the machine back to the start.
 */
using System;
using System.IO.Ports;

namespace Alnolor.Componentes
{
    public class P03C : P03
    {
        public event DadosProntosMensagemP03CEventHandler OnMensagemP03CPronta;
        public P03C()
        {
            maquina = AguardaStarByte;
        }
        
        public override void InicializaP03()
        {
            maquina = AguardaStarByte;
        }

        /// <summary>
        /// Any byte other than STX or SOH does nothing, so the machine keeps waiting here.
        /// </summary>
        protected void AguardaStarByte(byte valByte)
        {
            try
            {
                if (valByte == STX)
                {
                    AguardaSTX(valByte);
                }
                if (valByte == SOH)
                {
                    AguardaSOH(valByte);
                }
            }
            catch
            {
                InicializaP03();
            }
        }

        protected void AguardaSOH(byte valByte)
        {
            try
            {
                if (valByte == SOH)
                {
                    RecebimentoPeso = false;
                    bytesMsgRec = 0;
                    maquina = AguardaCR;
                    // Zeroing msgRec removes leftover bytes, so each new message starts in an
                    // empty buffer.
                    Array.Clear(msgRec, 0, msgRec.Length);
                }
            }
            catch
            {
                InicializaP03();
            }
        }

        protected override void GeraEventoRecebimentoMensagem(string mensagem)
        {
            DadosProntosMensagemP03CEventArgs args = new DadosProntosMensagemP03CEventArgs();
            args.Mensagem = mensagem;

            if (OnMensagemP03CPronta != null)
                OnMensagemP03CPronta(this, args);
        }

        public void AssociaFuncaoAoEventOnMensagemP03CPronta(DadosProntosMensagemP03CEventHandler funcao)
        {
            if (OnMensagemP03CPronta != null)
                OnMensagemP03CPronta -= OnMensagemP03CPronta;

            OnMensagemP03CPronta += funcao;
        }
    }
}

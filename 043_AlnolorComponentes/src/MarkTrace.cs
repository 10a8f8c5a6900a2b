/*
 * Builds fixed command frames for the reader and parses incoming frames with a state machine. The
 * field maquina holds the handler for the next byte. Each handler stores its byte in msgRec,
 * advances QtdBytesRec and sets maquina to the following state: header, address, length, status,
 * optional response data, then checksum. At the checksum byte, LeituraPronta raises
 * OnLeituraPronta with the collected bytes, their count and whether the checksum matched. The
 * machine then goes back to waiting for a header.
 */
using System;

namespace Alnolor.Componentes
{
    public class MarkTrace : Protocolo
    {
        public event MarkTraceEventHandler OnLeituraPronta;

        //METODOS RESPONSAVEIS POR MONTAR AS MENSAGENS ESPECIFICAS DE CADA TIPO

        public Byte[] preparaMensagemClearIDBuffer()
        {
            // Every prepared frame is a fixed array with header 0x0A. The receiving state machine,
            // however, waits for a header byte of 11 (0x0B).
            Byte[] mensagem;
            mensagem = new Byte[5];
            mensagem[0] = 0x0A; //cabeçalho
            mensagem[1] = 0xFF; //byte de informacao de endereco
            mensagem[2] = 0x02; //tamanho
            mensagem[3] = 0x44; //byte de informacao do status (pre definido para repasse ao MarkTrace pelo C.B.)
            mensagem[4] = 0xB1; //checksum
            return mensagem;
        }


        public Byte[] preparaMensagemGen2MultiTagIdentify()
        {
            Byte[] mensagem;
            mensagem = new Byte[5];
            mensagem[0] = 0x0A; //cabeçalho
            mensagem[1] = 0xFF; //byte de informacao de endereco
            mensagem[2] = 0x02; //tamanho
            mensagem[3] = 0x80; //byte de informacao do status (pre definido para repasse ao MarkTrace pelo C.B.)
            mensagem[4] = 0x75; //checksum
            return mensagem;
        }

        public Byte[] preparaMensagemGetIDAndDelete()
        {
            Byte[] mensagem;
            mensagem = new Byte[6];
            mensagem[0] = 0x0A; //cabeçalho
            mensagem[1] = 0xFF; //byte de informacao de endereco
            mensagem[2] = 0x03; //tamanho
            mensagem[3] = 0x40; //byte de informacao do status (pre definido para repasse ao MarkTrace pelo C.B.)
            mensagem[4] = 0x01; //STATUS DO MT
            mensagem[5] = 0xB3; //checksum
            return mensagem;
        }

        /// <summary>
        /// Resets the parser to WaitForHead before raising the event. The event fires only when
        /// there are subscribers, and it fires even when the checksum is wrong, with CheckSumOK set
        /// to false.
        /// </summary>
        private void LeituraPronta(Boolean checkSumOK)
        {
            MarkTraceEventArgs evt;

            maquina = new FuncaoMaquinaEstado(WaitForHead);
            if (OnLeituraPronta != null)
            {
                evt = new MarkTraceEventArgs
            {
                Dado = msgRec,
                Tamanho = QtdBytesRec,
                CheckSumOK = checkSumOK

            };
                OnLeituraPronta(this, evt);
            }
            
        }








        private byte[] dado = new byte[20];

        /// <summary>
        /// Holds the payload bytes between status and checksum, at index QtdBytesRec - 4 because
        /// four header bytes come first.
        /// </summary>
        private byte[] ResponseData = new byte[20];
        public MarkTrace()
        {
            maquina = new FuncaoMaquinaEstado(WaitForHead);
        }



        /// <summary>
        /// QtdBytesRec is reset on every byte seen in this state. Any byte other than 11 is
        /// dropped, and the state stays the same.
        /// </summary>
        private void WaitForHead(byte valByte)
        {
            QtdBytesRec = 0;
            if (valByte == 11)
            {
                msgRec[QtdBytesRec] = valByte;
                QtdBytesRec++;
                maquina = new FuncaoMaquinaEstado(WaitForAddress);
            }
        }
        private void WaitForAddress(byte valByte)
        {
            address = valByte;
            msgRec[QtdBytesRec] = valByte;
            QtdBytesRec++;
            maquina = new FuncaoMaquinaEstado(WaitForLength);
        }
        /// <summary>
        /// The length byte counts the status, the data and the checksum bytes.
        /// </summary>
        private void WaitForLength(byte valByte)
        {
            lenght = valByte;
            msgRec[QtdBytesRec] = valByte;
            QtdBytesRec++;
            maquina = new FuncaoMaquinaEstado(WaitForStatus);
        }
        /// <summary>
        /// Counts the status byte off the length. For example, length 2 goes to 1, so the checksum
        /// comes next. Length 3 goes to 2, so one data byte follows, and then the checksum.
        /// </summary>
        private void WaitForStatus(byte valByte)
        {
            status = valByte;
            msgRec[QtdBytesRec] = valByte;
            QtdBytesRec++;
            ResponsedataLenght = 0;
            lenght--;
            if (lenght == 1)
                maquina = new FuncaoMaquinaEstado(WaitForCheckSum);
            else
                maquina = new FuncaoMaquinaEstado(WaitForResponseData);
        }
        private int ResponsedataLenght;
        /// <summary>
        /// If the length is 0 or 1, the countdown never reaches 1. In that case the 20-byte cap
        /// alone ends the data, which also keeps ResponseData in bounds.
        /// </summary>
        private void WaitForResponseData(byte valByte)
        {
            if (ResponsedataLenght < 20)
            {
                ResponseData[QtdBytesRec - 4] = valByte;

                msgRec[QtdBytesRec] = valByte;
                QtdBytesRec++;

                lenght--;
                if ((lenght == 1) || (QtdBytesRec - 4 >= 20))
                    maquina = new FuncaoMaquinaEstado(WaitForCheckSum);
            }
        }
        /// <summary>
        /// The checksum covers the first QtdBytesRec stored bytes, from the header to the last data
        /// byte. The received checksum byte itself is neither stored nor counted.
        /// </summary>
        private void WaitForCheckSum(byte valByte)
        {
            Byte checkSum;
            checkSum = FuncoesCalculo.CalculaCheckSum(msgRec, QtdBytesRec);

            LeituraPronta(checkSum == valByte);
            maquina = new FuncaoMaquinaEstado(WaitForHead);
        }
        private byte status;
        private byte address;
        private byte lenght;
        /// <summary>
        /// Number of bytes stored in msgRec for the current frame, and also the next write index.
        /// </summary>
        private byte QtdBytesRec;
    }
}

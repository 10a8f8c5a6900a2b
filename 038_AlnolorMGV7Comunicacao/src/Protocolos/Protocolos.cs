/*
 * Builds and parses the Host32 serial frames, and reshapes DrabevioTCP requests before passing
 * them to the base encoder. A Host32 frame is STX, a status byte, the payload with each DLE
 * doubled, then DLE ETX and an XOR checksum. On receipt, each state method takes one byte and sets
 * maquina to the next state, in the order AguardaSTX, AguardaSTA, AguardaETX, AguardaBCC, then
 * back to AguardaSTX. The ACK, NAK or NULL chosen for a received frame is kept in msgSTATx and
 * becomes the status byte of the next frame built.
 */
using System;
using System.Diagnostics;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Protocolos {
    class Host32 : Protocolo {

        #region CONSTANTES DE MENSAGENS DE CONTROLE
        //CARACTER DE CONTROLE INICIO DE MENSAGENS
        const byte STX = 0x02;
        //CARACTER DE CONTROLE FIM DE MENSAGENS
        const byte ETX = 0x03;
        //CARACTER DE RESPOSTA NULL
        public const byte NULL = 0x00;
        //CARACTER DE RESPOSTA SOH (Tarefa ok/Do I know)
        public const byte SOH = 0x01;
        //CARACTER DE RESPOSTA ACK(Eco positivo respeitadas regras de transmissao)
        public const byte ACK = 0x06;
        //CARACTER DE RESPOSTA NAK (Eco negativo respeitadas regras de transmissao)
        public const byte NAK = 0x15;
        /// <summary>
        /// Only the pair DLE ETX ends a frame, so a DLE inside the payload is sent twice to tell
        /// data apart from the terminator.
        /// </summary>
        private const byte DLE = 0x10;

        /// <summary>
        /// Size of the scratch buffer in GeraMensagem; if a stuffed frame is longer, the write past
        /// the end throws IndexOutOfRangeException.
        /// </summary>
        const int MAX_QTD_BYTES_FRAME = 1024;
        #endregion

        public byte STA_RX { get { return msgSTARx; } }
        public byte STA_TX { get { return msgSTATx; } }


        #region VARIAVEIS DE CONTROLE PARA CONTUCAO DE MENSAGENS
        byte msgSTARx;
        byte msgSTATx;
        /// <summary>
        /// Running XOR of the received STA byte and every byte after it, compared with the trailing
        /// checksum byte.
        /// </summary>
        byte msgBCC;
        /// <summary>
        /// Set right after an unpaired DLE, so the next byte is read as the second half of a
        /// control pair.
        /// </summary>
        bool msgFlagDLE;
        #endregion


        /// <summary>
        /// Example: with STA s and payload {0x41, 0x10}, the frame is 02 s 41 10 10 10 03 c, where
        /// c = s^0x41^0x10^0x03 = s^0x52, because the two stuffed DLEs cancel each other in the
        /// XOR.
        /// </summary>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno) {

            byte[] msgretorno = new byte[MAX_QTD_BYTES_FRAME];
            int qtdBytes = 0;

            msgretorno[qtdBytes++] = STX;

            //PEGA STA COMO PRIMEIRO BYTE DA MENSAGEM DO PROTOCOLO NO FORMATO DO APLICATIVO (CARACTER DE INICIO MSG)
            byte checkSum = 0x00;


            msgretorno[qtdBytes++] = msgSTATx;
            // STX stays out of the checksum and STA goes into it, which matches AguardaSTA seeding
            // msgBCC with the STA byte.
            checkSum ^= msgSTATx;

            for (int i = 0; i < Mensagem.Length; i++) {
                msgretorno[qtdBytes++] = Mensagem[i];
                checkSum ^= Mensagem[i];

                if (Mensagem[i] == DLE) {
                    msgretorno[qtdBytes++] = Mensagem[i];
                    checkSum ^= Mensagem[i];
                }
            }

            msgretorno[qtdBytes++] = DLE;
            checkSum ^= DLE;
            msgretorno[qtdBytes++] = ETX;
            checkSum ^= ETX;
            msgretorno[qtdBytes++] = checkSum;

            Retorno = new byte[qtdBytes];

            Buffer.BlockCopy(msgretorno, 0, Retorno, 0, qtdBytes);

            return qtdBytes;
        }

        public Host32() {
            maquina = AguardaSTX;
        }

        /// <summary>
        /// Sends the parser back to waiting for STX and drops any partly received frame.
        /// </summary>
        public void InicializaHost32() {
            maquina = AguardaSTX;
        }




        /// <summary>
        /// Raised once for each completed frame, after msgSTATx holds the answer and before the
        /// parser returns to AguardaSTX.
        /// </summary>
        public event EventHandler OnProtocoloProntoParaTx;


        public byte[] MensagemRecebida { get { return msgRec; } }

        public int QtdBytesMensagemRecebida { get { return bytesMsgRec; } }

        #region IMPLEMENTACOES DA MAQUINA DE ESTADOS - PROTOCOLO HOST32

        private void AguardaSTX(byte valByte) {
            try {
                if (valByte == STX)
                    maquina = AguardaSTA;
            } catch (Exception e) {
                Debug.WriteLine(e.StackTrace);
                maquina = AguardaSTX;
            }
        }

        private void AguardaSTA(byte valByte) {
            try {
                msgSTARx = valByte;
                msgBCC = valByte;
                // Count and buffer are cleared at each new frame, so MensagemRecebida only ever
                // holds the last frame.
                bytesMsgRec = 0;
                Array.Clear(msgRec, 0, msgRec.Length);
                maquina = AguardaETX;
                msgFlagDLE = false;
            } catch (Exception e) {
                Debug.WriteLine(e.StackTrace);
                maquina = AguardaSTX;
            }
        }

        private void SalvaByteMsg(byte valByte) {
            // Payload bytes beyond msgRec's length are dropped while parsing goes on, so the
            // checksum still covers them.
            if (bytesMsgRec < msgRec.Length) {
                msgRec[bytesMsgRec] = valByte;
                bytesMsgRec++;
            }
        }

        private void AguardaETX(byte valByte) {
            try {
                // Every byte, DLE and ETX included, goes into the XOR, which mirrors the sender.
                msgBCC ^= valByte;
                switch (valByte) {
                    case ETX: {
                            // An ETX without a DLE before it is stored as data.
                            if (msgFlagDLE)
                                maquina = AguardaBCC;
                            else
                                SalvaByteMsg(valByte);
                        }
                        break;
                    case DLE:
                        // The second DLE of a doubled pair is stored as a single data DLE.
                        if (msgFlagDLE) {
                            msgFlagDLE = false;
                            SalvaByteMsg(valByte);
                        }
                        else
                            msgFlagDLE = true;
                        break;
                    default:
                        msgFlagDLE = false;
                        SalvaByteMsg(valByte);
                        break;
                }
            } catch (Exception e) {
                Debug.WriteLine(e.StackTrace);
                maquina = AguardaSTX;
            }

        }

        private void AguardaBCC(byte valByte) {
            try {
                // An empty payload answers NULL whether or not the checksum matched.
                msgSTATx = NULL;

                if (msgBCC == valByte) {
                    if (bytesMsgRec > 0)
                        msgSTATx = ACK;
                }
                else {
                    if (bytesMsgRec > 0)
                        msgSTATx = NAK;
                }

                if (OnProtocoloProntoParaTx != null) {
                    OnProtocoloProntoParaTx(this, new EventArgs());
                }

                maquina = AguardaSTX;
            } catch (Exception e) {
                Debug.WriteLine(e.StackTrace);
                maquina = AguardaSTX;
            }

        }
        #endregion


    }

    class DrabevioTCP : PTOL {

        private const int QTD_MAX_DADO_ENVIAR = 512;

        /// <summary>
        /// Zero selects the layout that drops bytes 2 and 3; a nonzero value selects one of the two
        /// other layouts, depending on _host.
        /// </summary>
        private int _balanca = 0;
        public int Balanca {
            get {
                return _balanca;
            }
            set {
                _balanca = value;
            }
        }

        private int _host = 0;
        public int Host {
            get {
                return _host;
            }
            set {
                _host = value;
            }
        }

        public DrabevioTCP() {
            this.ValidaChecksumRecepcao = false;
        }

        /// <summary>
        /// Strips fixed fields from Mensagem into msg_balanca and counts the bytes kept in
        /// num_bytes. For example, with _balanca 0 and 6 bytes, bytes 0,1,4,5 are kept and
        /// num_bytes is 4. With _host set, byte 4 is dropped (len-1). Otherwise bytes 2 to 4 are
        /// dropped (len-3).
        /// </summary>
        public override int GeraMensagem(byte[] Mensagem, out byte[] retorno) {
            byte[] msg_balanca = new byte[Mensagem.Length + QTD_MAX_DADO_ENVIAR];
            int num_bytes;
            int digibal_tipo = _balanca;


            if (_balanca == 0) {
                Buffer.BlockCopy(Mensagem, 0, msg_balanca, 0, 2);
                if (Mensagem.Length > 4) {
                    Buffer.BlockCopy(Mensagem, 4, msg_balanca, 2, Mensagem.Length - 4);
                    num_bytes = (Mensagem.Length - 2);
                }
                else {
                    // With four bytes or fewer only the two opcode bytes are kept, so pmsg ends up
                    // empty.
                    num_bytes = 2;
                }
            }
            else {
                if (_host != 0) {
                    Buffer.BlockCopy(Mensagem, 0, msg_balanca, 0, 4);
                    if ((Mensagem.Length - 4) != 0) {
                        Buffer.BlockCopy(Mensagem, 5, msg_balanca, 4, Mensagem.Length - 5);
                    }
                    num_bytes = (Mensagem.Length - 1);
                    digibal_tipo = _host + 90;
                }
                else {
                    Buffer.BlockCopy(Mensagem, 0, msg_balanca, 0, 2);
                    if ((Mensagem.Length - 5) != 0) {
                        Buffer.BlockCopy(Mensagem, 5, msg_balanca, 2, Mensagem.Length - 5);
                    }
                    num_bytes = (Mensagem.Length - 3);
                }
            }

            // An empty or null key is replaced by "0000" before encoding.
            if (this.Chave == null || this.Chave == string.Empty) {
                this.Chave = "0000";
            }

            this.ComCriptografia = true;
            this.NumBytesOpCode = 2;

            int retorno_qtd = 0;
            retorno = null;

            // pmsg is the kept data after the two opcode bytes, num_bytes-2 long.
            byte[] pmsg = new byte[num_bytes - 2];
            Buffer.BlockCopy(msg_balanca, 2, pmsg, 0, num_bytes - 2);

            switch ((char)msg_balanca[0]) {
                case 'U':
                    retorno_qtd = TrataMensagemTipoU(msg_balanca, num_bytes);
                    break;

                case 'W':
                    retorno_qtd = TrataMensagemTipoW(msg_balanca, num_bytes);
                    break;

                default:
                    // The first two characters form the opcode and pmsg is the body given to the
                    // base encoder.
                    OpCode = ((char)msg_balanca[0]).ToString();
                    OpCode += ((char)msg_balanca[1]).ToString();
                    retorno_qtd = base.GeraMensagem(pmsg, out retorno);                    
                    break;
            }

            return retorno_qtd;
        }

        private int TrataMensagemTipoW(byte[] buff, int nbyt) {
            throw new Exception("The method or operation is not implemented.");
        }

        private int TrataMensagemTipoU(byte[] buff, int nbyt) {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}

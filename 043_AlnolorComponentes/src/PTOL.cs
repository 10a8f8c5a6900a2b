/*
 * Frames outgoing payloads and parses incoming bytes for a protocol built from STX, a fixed-length
 * opcode, a payload, an optional DLE, ETX and a one-byte checksum. The protocol also supports
 * optional DLE escaping of binary data and optional encryption. GeraMensagemX builds the frame in
 * a fixed buffer under the inherited lock. Receiving is a byte-driven state machine: each handler
 * takes one byte and stores the next handler in maquina, going from EstadoChecksum through
 * ProcessaTratamentoDados, then LerMensagem or ValorBinario, to VerificaBytesChecksum and back.
 * Payload collects in the inherited msgRec and bytesMsgRec, and Comando keeps the raw frame. A
 * valid frame raises OnMensagemPTOLValida and every failure raises OnErroCheckSum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using static Alnolor.Componentes.Constantes;


namespace Alnolor.Componentes
{
    public class PTOL : Protocolo
    {
        /// <summary>
        /// Opcode characters of the frame being received, one char per byte. It is also the opcode
        /// used when recomputing the checksum, and both events report it.
        /// </summary>
        private string strBuffer;
        /// <summary>
        /// Every raw byte of the current incoming frame, from STX through the checksum, handed out
        /// as DadoOriginal.
        /// </summary>
        private List<byte> Comando = new List<byte>();
        private Boolean _ValidaChecksumRecepcao = true;

        /// <summary>
        /// When true, payload bytes equal to DLE are doubled on send and a DLE goes before ETX. On
        /// receive, the payload is read starting in ValorBinario instead of LerMensagem.
        /// </summary>
        private bool isPossuiDadosBinarios = false;
        private string strMsgOrigem;
        public PTOL()
          
        {
            // Start idle, waiting for STX.
            maquina = new FuncaoMaquinaEstado(EstadoChecksum);          
        }

  


        Boolean _ComCriptografia = false;
        TipoCriptografia _tipoCriptografia = TipoCriptografia.HC01;
        public TipoCriptografia TipoCriptografia
        {
            get
            {
                return _tipoCriptografia;
            }
            set
            {
                _tipoCriptografia = value;
            }
        }
        public Boolean ValidaChecksumRecepcao
        {
            get
            {
                return _ValidaChecksumRecepcao;
            }
            set
            {
                _ValidaChecksumRecepcao = value;
            }
        }
        string _chave = null;
        public string Chave
        {
            get
            {
                return _chave;
            }
            set
            {
                _chave = value;
            }
        }
        byte _initValueCKS = 0x00;
        /// <summary>
        /// The new modifier hides the base property, so code holding a Protocolo reference reads
        /// the base member, not this field. While ComCriptografia is true, any assignment stores
        /// true, so encrypted payloads always go through DLE escaping and may contain ETX bytes.
        /// </summary>
        public new Boolean PossuiDadosBinarios
        {
            get
            {
                return isPossuiDadosBinarios;
            }
            set
            {
                if (ComCriptografia)
                {
                    isPossuiDadosBinarios = true;
                }
                else
                {
                    isPossuiDadosBinarios = value;
                }
            }
        }
        int _bytesOpCode = 1;
        /// <summary>
        /// Number of opcode characters written after STX and expected on receive. When sending,
        /// OpCode must have at least this many characters or indexing it throws.
        /// </summary>
        public int NumBytesOpCode
        {
            get
            {
                return _bytesOpCode;
            }
            set
            {
                _bytesOpCode = value;
            }
        }
        /// <summary>
        /// Seed passed to FuncoesCalculo.CalculaCheckSum on both send and receive, so both ends
        /// must agree on it.
        /// </summary>
        public Byte ValorInicializacaoCKS
        {
            get
            {
                return _initValueCKS;
            }
            set
            {
                _initValueCKS = value;
            }
        }

        public event DadosProntosPTOLEventHandler OnMensagemPTOLValida;
        public event ErroCheckSumEventHandler OnErroCheckSum;
        /// <summary>
        /// Turning encryption on forces binary mode. Turning it off leaves isPossuiDadosBinarios
        /// true until PossuiDadosBinarios is set again.
        /// </summary>
        public bool ComCriptografia { get => _ComCriptografia; set
            {
                _ComCriptografia = value;
                if (this._ComCriptografia)
                    this.isPossuiDadosBinarios = true;                
            }
        }

        /// <summary>
        /// Handles an oversized frame. The message text is built first so it still carries the byte
        /// count. The count is then reset and the machine goes back to idle, so OnErroCheckSum
        /// reports QtdBytes as zero.
        /// </summary>
        private void ReinicializaTratamento()
        {            
            Exception exc = new Exception("Tamanho da Mensagem excedeu o permitido: " + this.bytesMsgRec.ToString() + " BYTES");
            this.bytesMsgRec = 0;
            maquina = new FuncaoMaquinaEstado(EstadoChecksum);
            OnErroProtocolo(exc);
        }

        /// <summary>
        /// Devolve uma mensagem valida para o protocolo, baseada na mensagem passada por parametro.
        /// </summary>
        /// <param name="Mensagem">mensagem original sem nenhum byte de controle do protocolo</param>
        /// <returns></returns>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {

            // Frames into a buffer of MAX_BUFFER_COMMUNICATION_SIZE bytes; the returned count, not
            // Retorno.Length, is the valid frame length.
            return this.GeraMensagemX(Mensagem, out Retorno, StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE);
        }
        /// <summary>
        /// Builds the frame in a new array of bufferSize bytes, which must hold the whole frame,
        /// doubled DLE bytes included; writing past its end throws IndexOutOfRangeException.
        /// Example with a one-byte opcode and payload A, DLE, B in binary mode: STX, opcode, A,
        /// DLE, DLE, B, DLE, ETX and checksum give a return of 9. Without binary mode the same
        /// payload gives 7.
        /// </summary>
        public int GeraMensagemX(byte[] Mensagem, out byte[] Retorno, int bufferSize)
        {
            lock (locker)
            {
                var i = 0;
                var X = new byte[bufferSize];
                i = 0;
                X[i] = STX;
                int offSetMensagem;
                i++;

                // Opcode characters are cast to byte, keeping only their low 8 bits. With OpCode
                // null the slots are still skipped and remain zero, since a new array starts
                // zeroed.
                for (offSetMensagem = 0; offSetMensagem < this.NumBytesOpCode; offSetMensagem++)
                {
                    if (OpCode != null) { X[i] = (byte)OpCode[offSetMensagem]; }
                    i++;
                }

                Criptografia Cripte;
                
                int j;
                byte ckValido;
                byte[] dadoOperacaoComEspaco;  
                // The checksum covers the opcode and the unescaped data, never STX, the added DLE
                // bytes or ETX.
                if (!this._ComCriptografia)
                {                                        
                    ckValido = FuncoesCalculo.CalculaCheckSum(this.OpCode, this.NumBytesOpCode, Mensagem, Mensagem.Length, this.ValorInicializacaoCKS);
                    dadoOperacaoComEspaco = Mensagem;                    
                }
                else 
                {
                    // For HC01 the checksum is taken over DadoOperacaoComEspacos before
                    // Criptografa runs, while the frame carries ResultadoOperacao.
                    if(this._tipoCriptografia == TipoCriptografia.HC01)                                      
                    {
                        using (Cripte = new Criptografia())
                        {
                            Cripte.Chave = this.Chave;
                            Cripte.DadoOperacao = Mensagem;
                            ckValido = FuncoesCalculo.CalculaCheckSum(this.OpCode, this.NumBytesOpCode, Cripte.DadoOperacaoComEspacos, Cripte.DadoOperacaoComEspacos.Length, this.ValorInicializacaoCKS);                        
                            
                            Cripte.Criptografa();                        
                            dadoOperacaoComEspaco = Cripte.ResultadoOperacao;
                        }
                    }
                    else
                    {                      
                        // Any other type uses HCCripto, with the 128 table only for HCCripto128.
                        // Here the checksum covers the plain Mensagem while the frame carries the
                        // encrypted bytes, matching the receiver, which checks after decrypting.
                        var criptoHC = new HCCripto() { Tabela128 = _tipoCriptografia == TipoCriptografia.HCCripto128 };
                        criptoHC.IniciaCriptografia();
                        criptoHC.CriptografaAdicionaBuffer(Mensagem, Mensagem.Length);
                        criptoHC.FinalizaCriptografia(out dadoOperacaoComEspaco);
                        

                        ckValido = FuncoesCalculo.CalculaCheckSum(this.OpCode, this.NumBytesOpCode, Mensagem, Mensagem.Length, this.ValorInicializacaoCKS);

                    }
                }

                

                // In binary mode each byte equal to DLE is written twice, so the receiver can tell
                // it apart from the DLE that comes before ETX.
                for (j = 0; j < dadoOperacaoComEspaco.Length; j++)
                {
                    X[i] = dadoOperacaoComEspaco[j];
                    i++;

                    if ((isPossuiDadosBinarios) && (X[i - 1] == DLE))
                    {
                        X[i] = DLE;
                        i++;
                    }
                }

                // This trailing DLE moves the receiver from ValorBinario to LerMensagem, where the
                // ETX that follows ends the payload.
                if (isPossuiDadosBinarios)
                {
                    X[i] = DLE;
                    i++;
                }
                X[i] = ETX;
                i++;
                X[i] = ckValido;
                i++;
                Retorno = X;
                return i;
            }
        }

        /// <summary>
        /// Collects opcode bytes after STX. Once strBuffer holds NumBytesOpCode characters the
        /// payload state is chosen. Example with NumBytesOpCode 2: bytes 'R' and 'D' give "RD", and
        /// the next byte is payload.
        /// </summary>
        private void ProcessaTratamentoDados(byte dado)
        {
            this.Comando.Add(dado);
            this.strBuffer += Convert.ToChar(dado).ToString();
            if (this.strBuffer.Length == this.NumBytesOpCode)
            {
                if (isPossuiDadosBinarios)
                    maquina = new FuncaoMaquinaEstado(ValorBinario);
                else
                    maquina = new FuncaoMaquinaEstado(LerMensagem);
            }
        }
        /// <summary>
        /// Estado inicial do programa
        /// </summary>
        /// <param name="dado"></param>
        private void EstadoChecksum(byte dado)
        {
            // Bytes other than STX are dropped here. STX clears strBuffer, the payload count and
            // Comando, so each frame starts fresh. An STX arriving in a later state is treated as
            // data.
            if (dado == STX)
            {
                strBuffer = "";
                bytesMsgRec = 0;
                maquina = new FuncaoMaquinaEstado(ProcessaTratamentoDados);
                Comando.Clear();
                Comando.Add(dado);

            }

        }

        /// <summary>
        /// The first ETX ends the payload, so in non-binary mode the data cannot contain ETX, and
        /// the next byte is taken as the checksum. The size check runs before storing, so msgRec is
        /// never written past its end. In binary mode this state follows a DLE: a second DLE stores
        /// one DLE and returns to ValorBinario, ETX ends the frame, and any other byte is stored
        /// here.
        /// </summary>
        private void LerMensagem(byte dado)
        {
            this.Comando.Add(dado);
            if (dado == ETX)
            {
                maquina = new FuncaoMaquinaEstado(VerificaBytesChecksum);
                return;
            }

            if (bytesMsgRec >= msgRec.Length)
            {
                ReinicializaTratamento();
                return;
            }
            if ((isPossuiDadosBinarios) && (dado == DLE))
            {
                maquina = new FuncaoMaquinaEstado(ValorBinario);
                msgRec[bytesMsgRec] = DLE;
                bytesMsgRec++;
                return;
            }
            msgRec[bytesMsgRec] = dado;
            bytesMsgRec++;
        }
        /// <summary>
        /// Binary payload state: every byte except DLE is stored, ETX values included. A DLE is not
        /// stored; it hands over to LerMensagem, which decides between an escaped DLE and the end
        /// of the frame. Example: received A, DLE, DLE, B, DLE, ETX store A, DLE, B.
        /// </summary>
        private void ValorBinario(byte dado)
        {
            this.Comando.Add(dado);
            if (dado == DLE)
            {
                maquina = new FuncaoMaquinaEstado(LerMensagem);
                return;
            }
            if (bytesMsgRec >= msgRec.Length)
            {
                ReinicializaTratamento();
                return;
            }
            msgRec[bytesMsgRec] = dado;
            bytesMsgRec++;
        }
        /// <summary>
        /// Runs on the byte after ETX, which is the received checksum. It decrypts if needed, then
        /// recomputes the checksum over the received opcode and the decoded payload and compares.
        /// The finally block returns the machine to idle on every path. Exceptions from decryption
        /// or from OnMensagemPTOLValida handlers are reported through OnErroCheckSum.
        /// </summary>
        private void VerificaBytesChecksum(byte dado)
        {
            byte[] retVal;
            try
            {
                this.Comando.Add(dado);
                Criptografia cripto = null;

                retVal = msgRec;
                int size = bytesMsgRec;
                byte _checkSumReceb;


                // Decryption works on a copy of the first bytesMsgRec bytes; size then follows the
                // decrypted length.
                if (ComCriptografia)
                {
                    if (this.TipoCriptografia == TipoCriptografia.HC01)
                    {
                        using (cripto = new Criptografia())
                        {
                            cripto.Chave = Chave;
                            cripto.DadoOperacao = new byte[bytesMsgRec];
                            for (int i = 0; i < bytesMsgRec; i++)
                                cripto.DadoOperacao[i] = msgRec[i];

                            cripto.Descriptografa();
                            retVal = cripto.ResultadoOperacao;
                            size = cripto.ResultadoOperacao.Length;
                        }
                    }
                    else
                    {
                        var criptoHC = new HCCripto() { Tabela128 = _tipoCriptografia == TipoCriptografia.HCCripto128 };
                        criptoHC.IniciaDescriptografia();
                        criptoHC.DescriptografaAdicionaBuffer(msgRec, bytesMsgRec);
                        size = (int)criptoHC.FinalizaCriptografia(out retVal);                        
                    }
                }


                // With validation off, the received byte is copied into _checkSumReceb, so the
                // comparison below always succeeds.
                if (this.ValidaChecksumRecepcao)
                {
                    _checkSumReceb = FuncoesCalculo.CalculaCheckSum(strBuffer, NumBytesOpCode, retVal, size, ValorInicializacaoCKS);
                }
                else
                {
                    _checkSumReceb = dado;
                }
                

                if (_checkSumReceb == dado)
                {
                    if (OnMensagemPTOLValida != null)
                    {
                        DadosProntosPTOLEventArgs ret = new DadosProntosPTOLEventArgs();
                        ret.EnderecoRemetente = this.Remetente;
                        ret.HandleRemetente = this.HandleRemetente;
                        ret.DadoOriginal = Comando.ToArray();
                        // Decrypted data is copied at its own length. Plain data copies the whole
                        // msgRec buffer, so only the first QtdBytes bytes belong to this frame.
                        if (this.ComCriptografia)
                        {
                            ret.DadoPronto = new byte[retVal.Length];
                            Array.Copy(retVal, ret.DadoPronto, retVal.Length);
                            ret.QtdBytes = size;
                        }
                        else
                        {
                            ret.DadoPronto = new byte[msgRec.Length];
                            Buffer.BlockCopy(msgRec, 0, ret.DadoPronto, 0, msgRec.Length);
                            Array.Copy(msgRec, ret.DadoPronto, msgRec.Length);
                            ret.QtdBytes = bytesMsgRec;
                        }
                        ret.Opcode = strBuffer;
                        if (this.OnMensagemPTOLValida != null)
                            OnMensagemPTOLValida(this, ret);
                    }
                }
                else
                {                   
                    this.OnErroProtocolo(new Exception("Checksum incorreto"));
                }

                return;
            }
            catch (Exception exc)
            {
                this.OnErroProtocolo(exc);
            }
            finally
            {
                retVal = null;
                maquina = new FuncaoMaquinaEstado(EstadoChecksum);
            }
        }


        /// <summary>
        /// Raises OnErroCheckSum with the current payload buffer, count and opcode, and does
        /// nothing when no handler is attached. DadoPronto is msgRec itself, not a copy.
        /// </summary>
        private void OnErroProtocolo(Exception excessao)
        {
            if (this.OnErroCheckSum != null)
            {
                ErroCheckSumEventArgs ret = new ErroCheckSumEventArgs();
                ret.Excecao = excessao;
                ret.DadoPronto = msgRec;
                ret.QtdBytes = bytesMsgRec;
                ret.Opcode = strBuffer;
                OnErroCheckSum(this, ret);
            }
        }
        public string OpCode { get => strMsgOrigem; set => strMsgOrigem = value; }

        /// <summary>
        /// Exceptions from base disposal and from the cleanup are swallowed. Afterwards Comando is
        /// null, so the instance must not be fed more bytes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
                OnErroCheckSum = null;
                OnMensagemPTOLValida = null;
                this.Comando?.Clear();
                this.Comando = null;

            }
            catch (Exception)
            {
            }
         
        }
    }
}

/*
 * Frames outgoing payloads and parses incoming bytes as STX, a fixed-length opcode, a payload with
 * optional DLE escaping, an optional DLE, ETX and a one-byte checksum, with optional encryption.
 * GeraMensagemX appends the frame to a growable list and returns it as an array of exact length.
 * Receiving is a byte-driven state machine: each handler takes one byte and sets maquina to the
 * next one. Payload goes into _listDadosRecepcao, capped at MAX_BUFFER_COMMUNICATION_SIZE. Raw
 * bytes go into _listDadosOriginal only while ArmazenaDadosOriginalMensagem is true.
 * VerificaBytesChecksum decrypts, checks, raises OnMensagemPTOLValida or OnErroCheckSum, and
 * always returns to EstadoChecksum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using static Alnolor.Componentes.Constantes;

namespace Alnolor.Componentes
{
    public class PTOLv2 : Protocolo
    {
        private string strBuffer;
        private List<byte> Comando = new List<byte>();
        private Boolean _ValidaChecksumRecepcao = true;

        /// <summary>
        /// When true, payload DLE bytes are doubled on send and a DLE goes before ETX. Received
        /// payload starts in ValorBinario.
        /// </summary>
        private bool isPossuiDadosBinarios = false;
        private string strMsgOrigem;
        /// <summary>
        /// Raw bytes of the current frame, from STX to the checksum, returned as DadoOriginal.
        /// </summary>
        private List<byte> _listDadosOriginal = new List<byte>();
        /// <summary>
        /// Decoded payload of the current frame, without the escape bytes.
        /// </summary>
        private List<byte> _listDadosRecepcao = new List<byte>();
        private bool _armazenaRecepcao = true;
        public PTOLv2():base(false)
        {
            maquina = new FuncaoMaquinaEstado(EstadoChecksum);          
        }

        /// <summary>
        /// When false, raw bytes are not captured and DadoOriginal is an empty array, since the
        /// list is cleared at each STX.
        /// </summary>
        public bool ArmazenaDadosOriginalMensagem { get => _armazenaRecepcao; set => _armazenaRecepcao = value; }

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
        /// the base member. While ComCriptografia is true, any assignment stores true, so encrypted
        /// payloads are always DLE-escaped.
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
        /// Opcode length for both directions. When sending, OpCode must have at least this many
        /// characters.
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
        /// Checksum seed used on send and receive alike; both ends must agree on it.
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
        /// Enabling encryption forces binary mode; disabling it leaves binary mode on.
        /// </summary>
        public bool ComCriptografia { get => _ComCriptografia; set
            {
                _ComCriptografia = value;
                if (this._ComCriptografia)
                    this.isPossuiDadosBinarios = true;                
            }
        }

        /// <summary>
        /// The payload list is cleared before the error is raised, so OnErroCheckSum reports an
        /// empty DadoPronto and QtdBytes zero.
        /// </summary>
        private void ReinicializaTratamento()
        {
            Exception exc = new Exception("Tamanho da Mensagem excedeu o permitido: " + this.bytesMsgRec.ToString() + " BYTES");
            _listDadosRecepcao.Clear();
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
            // GeraMensagemX does not read bufferSize; the list grows to fit the frame.
            return this.GeraMensagemX(Mensagem, out Retorno, 0);            
        }
        /// <summary>
        /// Returns an array exactly as long as the frame, so the count equals Retorno.Length.
        /// Example with a one-byte opcode and payload A, DLE, B in binary mode: STX, opcode, A,
        /// DLE, DLE, B, DLE, ETX and checksum give a count of 9.
        /// </summary>
        public int GeraMensagemX(byte[] Mensagem, out byte[] Retorno, int bufferSize=0)
        {
            lock (locker)
            {
                List<byte> retLst = new List<byte>();
                int offSetMensagem;
                int j;

                Criptografia Cripte;
                byte ckValido;
                byte[] dadoOperacaoComEspaco; // isto deve ser array de bytes
                if (!this._ComCriptografia)
                {
                    ckValido = FuncoesCalculo.CalculaCheckSum(this.OpCode, this.NumBytesOpCode, Mensagem, Mensagem.Length, this.ValorInicializacaoCKS);
                    dadoOperacaoComEspaco = Mensagem;
                }
                else
                {

                    // For HC01 the checksum covers DadoOperacaoComEspacos, taken before
                    // Criptografa runs, and the frame carries ResultadoOperacao.
                    if (this._tipoCriptografia == TipoCriptografia.HC01)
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
                        // The checksum covers the plain Mensagem, matching the receiver, which
                        // checks after decrypting.
                        var criptoHC = new HCCripto() { Tabela128 = _tipoCriptografia == TipoCriptografia.HCCripto128 };
                        criptoHC.IniciaCriptografia();
                        criptoHC.CriptografaAdicionaBuffer(Mensagem, Mensagem.Length);
                        criptoHC.FinalizaCriptografia(out dadoOperacaoComEspaco);


                        ckValido = FuncoesCalculo.CalculaCheckSum(this.OpCode, this.NumBytesOpCode, Mensagem, Mensagem.Length, this.ValorInicializacaoCKS);
                    }
                }
                retLst.Add(STX);
                // With OpCode null no opcode bytes are written at all. Characters are cast to
                // byte, keeping their low 8 bits.
                if (OpCode != null) {
                    for (offSetMensagem = 0; offSetMensagem < this.NumBytesOpCode; offSetMensagem++)
                    {
                        retLst.Add((byte)OpCode[offSetMensagem]);
                    }
                 }

                

                for (j = 0; j < dadoOperacaoComEspaco.Length; j++)
                {
                    retLst.Add(dadoOperacaoComEspaco[j]);

                    // In binary mode a DLE payload byte is added twice, so the receiver can tell
                    // it apart from the DLE before ETX.
                    if ((isPossuiDadosBinarios) && (retLst[retLst.Count - 1] == DLE))
                    {
                        retLst.Add(DLE);
                    }
                }

                // This DLE moves the receiver out of ValorBinario so the ETX that follows ends the
                // payload.
                if (isPossuiDadosBinarios)
                {
                    retLst.Add(DLE);
                }
                retLst.Add(ETX);
                retLst.Add(ckValido);
                Retorno = retLst.ToArray();
                return retLst.Count;
            }
        }

        /// <summary>
        /// Collects opcode bytes until strBuffer holds NumBytesOpCode characters, then picks the
        /// payload state from binary mode.
        /// </summary>
        private void ProcessaTratamentoDados(byte dado)
        {
            if (this.ArmazenaDadosOriginalMensagem)
                this._listDadosOriginal.Add(dado);

            strBuffer += Convert.ToChar(dado).ToString();
            if (strBuffer.Length == NumBytesOpCode)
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
            // Bytes other than STX are ignored. STX clears the opcode and both lists so every
            // frame starts fresh.
            if (dado == STX)
            {
                strBuffer = "";
                maquina = new FuncaoMaquinaEstado(ProcessaTratamentoDados);
                _listDadosOriginal.Clear();
                _listDadosRecepcao.Clear();
                if (this.ArmazenaDadosOriginalMensagem)
                    this._listDadosOriginal.Add(dado);
            }

        }

        /// <summary>
        /// ETX ends the payload, and the next byte is taken as the checksum. After a DLE in binary
        /// mode, a second DLE stores one DLE and returns to ValorBinario. Other bytes are stored
        /// unless the list already holds MAX_BUFFER_COMMUNICATION_SIZE bytes, which aborts the
        /// frame.
        /// </summary>
        private void LerMensagem(byte dado)
        {
            if(this.ArmazenaDadosOriginalMensagem)
            {
                this._listDadosOriginal.Add(dado);
            }
            if (dado == ETX)
            {
                maquina = new FuncaoMaquinaEstado(VerificaBytesChecksum);
                return;
            }
            
            if ((isPossuiDadosBinarios) && (dado == DLE))
            {
                maquina = new FuncaoMaquinaEstado(ValorBinario);
                this._listDadosRecepcao.Add(DLE);
                return;
            }
            if (_listDadosRecepcao.Count >= StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE)
            {
                ReinicializaTratamento();
                return;
            }
            _listDadosRecepcao.Add(dado);
        }
        /// <summary>
        /// Stores every byte except DLE, ETX values included. A DLE is dropped and hands over to
        /// LerMensagem. Example: A, DLE, DLE, B, DLE, ETX store A, DLE, B.
        /// </summary>
        private void ValorBinario(byte dado)
        {
            if (this.ArmazenaDadosOriginalMensagem)
            {
                this._listDadosOriginal.Add(dado);
            }
            if (dado == DLE)
            {
                maquina = new FuncaoMaquinaEstado(LerMensagem);
                return;
            }
            if (_listDadosRecepcao.Count >= StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE)
            {
                ReinicializaTratamento();
                return;
            }
            _listDadosRecepcao.Add(dado);
        }
        /// <summary>
        /// Handles the byte after ETX as the received checksum, compares it with one computed over
        /// the received opcode and the decoded payload, and raises the matching event. The finally
        /// block returns to idle on every path, and exceptions, including those from handlers, go
        /// to OnErroCheckSum.
        /// </summary>
        private void VerificaBytesChecksum(byte dado)
        {
            byte[] retVal;
            try
            {
                if (this.ArmazenaDadosOriginalMensagem)
                {
                    this._listDadosOriginal.Add(dado);
                }
                // Snapshot of the payload. For HC01 it is decrypted by Criptografia. For other
                // types HCCripto decrypts it into a new retVal and FinalizaCriptografia returns
                // the size.
                retVal = this._listDadosRecepcao.ToArray();
                int size = retVal.Length;
                Criptografia cripto = null;



                byte _checkSumReceb;

                if (ComCriptografia)
                {
                    if (this.TipoCriptografia == TipoCriptografia.HC01)
                    {
                        using (cripto = new Criptografia())
                        {
                            cripto.Chave = Chave;
                            cripto.DadoOperacao = retVal;
                            cripto.Descriptografa();
                            retVal = cripto.ResultadoOperacao;
                            size = cripto.ResultadoOperacao.Length;
                        }
                    }
                    else
                    {
                        var criptoHC = new HCCripto() { Tabela128 = _tipoCriptografia == TipoCriptografia.HCCripto128 };
                        criptoHC.IniciaDescriptografia();
                        criptoHC.DescriptografaAdicionaBuffer(retVal, size);
                        size = (int)criptoHC.FinalizaCriptografia(out retVal);
                    }
                }



                // With validation off, the received byte becomes the computed value, so the
                // comparison always succeeds.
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
                        ret.Opcode = strBuffer;
                        ret.DadoOriginal = this._listDadosOriginal.ToArray();
                        // DadoPronto is the decoded array itself, and QtdBytes is the size
                        // computed above.
                        ret.DadoPronto = retVal;
                        ret.QtdBytes = size;
                        
                        if (this.OnMensagemPTOLValida != null)
                            OnMensagemPTOLValida(this, ret);
                    }
                }
                else
                {
                    // The error text names the sender and the received opcode.
                    this.OnErroProtocolo(new Exception("Checksum incorreto para o remetente " + this.Remetente + "; Notificação "+ strBuffer));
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
        /// Raises OnErroCheckSum with a copy of the current payload list and the opcode; nothing
        /// happens without a handler.
        /// </summary>
        private void OnErroProtocolo(Exception excessao)
        {
            if (this.OnErroCheckSum != null)
            {
                ErroCheckSumEventArgs ret = new ErroCheckSumEventArgs();
                ret.Excecao = excessao;
                ret.DadoPronto = this._listDadosRecepcao.ToArray();
                ret.QtdBytes = this._listDadosRecepcao.Count;
                ret.Opcode = strBuffer;
                OnErroCheckSum(this, ret);
            }
        }
        public string OpCode { get => strMsgOrigem; set => strMsgOrigem = value; }

        /// <summary>
        /// Exceptions from base disposal propagate, but cleanup exceptions are swallowed.
        /// Afterwards both lists are null, so no more bytes may be fed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            try
            {
                OnErroCheckSum = null;
                OnMensagemPTOLValida = null;
                _listDadosOriginal?.Clear();
                _listDadosOriginal = null;
                _listDadosRecepcao?.Clear();
                _listDadosRecepcao = null;

            }
            catch
            {
            }

        }
    }
}

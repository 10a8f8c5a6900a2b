/*
 * Builds and parses messages of an ASCII protocol in which each message ends with a two-character
 * hexadecimal checksum and CR LF. GeraMensagem adds the checksum and the terminators to a command
 * while holding the inherited locker. Received bytes drive the state machine held in maquina. The
 * first byte of a reply selects a path, 'A' for weight replies and 'D' for quantity and APW
 * replies. Fixed-width fields build up as strings, and the reply bytes collect in
 * listaBytesMensagem for the checksum. Errors raise OnErroCKS or OnErroProtocolo, and a valid
 * quantity reply reaches ProcessaMensagem, which raises OnDadosProntos.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
	/// <summary>
	/// Resumo descritivo de ProtocoloBSI.
	/// </summary>
	public class ProtocoloBSI: Protocolo
	{
        #region SubRotina para Modo Transparente

        /// <summary>
        /// Command characters and strings for building requests. Replies to the two-letter D
        /// commands start with 'D', and their second letter, C or N, is what TrataStatus and
        /// SearchFor_N_order_C use to route them.
        /// </summary>
        public const char ComandoReadAllWeightData = 'A';
        public const char ComandoReadGrossWeight = 'B';
        public const char ComandoClearTareMemory = 'C';
        public const char ComandoReadCurrentWeightIndicated = 'I';
        public const char ComandoReadCurrentStableWeight = 'P';
        public const char ComandoReadStatus = 'S';
        public const char ComandoTare = 'T';
        public const char ComandoReadCurrentWeightIncreasedResolution = 'X';
        public const char ComandoZero = 'Z';
        public const char ComandosPRO = 'D';
        public const char ComandoPROAPW = 'N';
        public const char ComandoPROQuantity = 'C';
        public const string ComandoWriteHiLo = "DB";
        public const string ComandoReset = "DE";
        public const string ComandoWriteAPW = "DM";
        public const string ComandoReadAPW = "DN";
        public const string ComandoReadQuantity = "DC";
        public const string ComandoWritePresetTare = "DP";
        public const string ComandoReadPresetTare = "DQ";

        /// <summary>
        /// Status characters. ProcessaMensagem compares the status byte with the literal values of
        /// statusStable and statusOverload.
        /// </summary>
        public const char statusCommandSucess = 'A';
        public const char statusDynamicOrUnstable = 'D';
        public const char statusError = 'E';
        public const char statusWeightInRange = 'I';
        public const char statusAverage = 'M';
        public const char statusCommandNotExecutated = 'N';
        public const char statusADCOut = 'O';
        public const char statusStable = 'S';
        public const char statusSintaxeError = 'X';
        public const char statusOverload = '+';
        public const char statusUndeload = '-';

        #endregion

        /// <summary>
        /// Second byte of a weight reply; ProcessaMensagem derives Movimento and Sobrecarga from
        /// it.
        /// </summary>
        byte bStatus;

		/// <summary>
		/// Field texts persist across replies: peso and tara come from a weight reply, pmp from an
		/// APW reply and qtd from a quantity reply. Only Inicializa clears them all, so a quantity
		/// reply yields data only if the other two replies arrived earlier with no error in
		/// between.
		/// </summary>
		string tara = string.Empty;
		string peso = string.Empty;
		string qtd = string.Empty;
		string pmp = string.Empty;
		string rssi = string.Empty;
        string CKS = string.Empty;
		
		/// <summary>
		/// Characters read so far in the current fixed-width field or in the checksum.
		/// </summary>
		int vContLimpa;
		
		/// <summary>
		/// Bytes of the current reply from its first character up to, but not including, the
		/// checksum. The checksum is computed over exactly these bytes.
		/// </summary>
		List<byte> listaBytesMensagem;

        // bit de controle para fazer zero de tara manual
        private bool vUtilizaBitTaraManual;

        private bool vUtilizaBitCapturaZero;

        private bool ativouCapturaZero = false;

		/// <summary>
		/// The parser starts by expecting the first byte of a reply.
		/// </summary>
		public ProtocoloBSI()
		{
			this.maquina = new FuncaoMaquinaEstado(this.TrataStatus);

            listaBytesMensagem = new List<byte>();
		}

        private string SimpleChecksum(string msg)
        {
            return SimpleChecksum(Metodos.ConvertStringToByteList(msg));
        }

        /// <summary>
        /// The checksum is the two's complement of the byte sum modulo 256, written as two
        /// uppercase hex digits. For example, bytes 0x41 and 0x53 sum to 0x94, and 0 - 0x94 wraps
        /// to 0x6C, giving "6C". An empty array gives "00".
        /// </summary>
        private string SimpleChecksum(byte[] msgBytes)
        {
            byte soma = 0;

            foreach (var b in msgBytes)
            {
                soma = (byte)(soma + b);
            }

            byte BCC = (byte)(0 - soma);
            var hexString = new System.Text.StringBuilder(2);
            hexString.AppendFormat("{0:x2}", BCC);

            return hexString.ToString().ToUpper();
        }

        /// <summary>
        /// Output is Mensagem, then two characters of its checksum, then CR (13) and LF (10). The
        /// return value is Mensagem.Length + 4, the full array length. For example, a one-byte
        /// command 0x53 has checksum 0x100 - 0x53 = 0xAD, so "AD" is converted and written, and 5
        /// is returned.
        /// </summary>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            lock (this.locker)
            {
                const int CKS_SIZE = 2;
                // tamanho da mensgem + CKS (2) + CR(1) + LF (1)
                byte[] msgRetorno = new byte[Mensagem.Length + CKS_SIZE + 2];
                int x = 0;
                x = 0;

                // copia os dados da mensagem
                for (; x < Mensagem.Length; x++)
                {
                    msgRetorno[x] = Mensagem[x];
                }

                // converte CKS e adiciona à mensagem
                var bcc = Metodos.ConvertStringToByteList(this.SimpleChecksum(Mensagem));
                // Only the first two elements of the converted checksum string are written, since
                // the array has room for exactly two.
                msgRetorno[x] = bcc[0];
                x++;
                msgRetorno[x] = bcc[1];
                x++;

                // adiciona <CR> e <LF>
                msgRetorno[x] = 13;
                x++;
                msgRetorno[x] = 10;

                Retorno = msgRetorno;
                return x + 1;
            }
        }

        /// <summary>
        /// Clears every field and the width counter. listaBytesMensagem and bStatus are left alone;
        /// TrataStatus and TrataPeso reset them.
        /// </summary>
        public void Inicializa()
        {
            this.tara = string.Empty;
            this.peso = string.Empty;
            this.qtd = string.Empty;
            this.pmp = string.Empty;
            this.rssi = string.Empty;
            this.CKS = string.Empty;
            this.vContLimpa = 0;
        }

        #region Propriedades

        public bool CapturaRealizadaNivelZero
        {
            get
            {
                return this.ativouCapturaZero;
            }
            set
            {
                this.ativouCapturaZero = value;
            }
        }

        private event DadosProntosBSIEventHandler? _OnDadosProntos;
        public event DadosProntosBSIEventHandler? OnDadosProntos
        {
            add
            {
                DadosProntosBSIEventHandler? OnDadosProntosContato = _OnDadosProntos;
                DadosProntosBSIEventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnDadosProntosContato;
                    DadosProntosBSIEventHandler? NewHandler = (DadosProntosBSIEventHandler?)Delegate.Combine(PrevHandler, value);
                    OnDadosProntosContato = System.Threading.Interlocked.CompareExchange(ref _OnDadosProntos, NewHandler, PrevHandler);
                } while (OnDadosProntosContato != PrevHandler);
            }
            remove
            {
                DadosProntosBSIEventHandler? OnDadosProntosContato = _OnDadosProntos;
                DadosProntosBSIEventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnDadosProntosContato;
                    DadosProntosBSIEventHandler? NewHandler = (DadosProntosBSIEventHandler?)Delegate.Remove(PrevHandler, value);
                    OnDadosProntosContato = System.Threading.Interlocked.CompareExchange(ref _OnDadosProntos, NewHandler, PrevHandler);
                } while (OnDadosProntosContato != PrevHandler);
            }
        }

        private event EventHandler? _OnErroProtocolo;
        public event EventHandler? OnErroProtocolo
		{
			add
			{
                EventHandler? OnErroProtocoloContato = _OnErroProtocolo;
                EventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnErroProtocoloContato;
                    EventHandler? NewHandler = (EventHandler?)Delegate.Combine(PrevHandler, value);
                    OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroProtocolo, NewHandler, PrevHandler);
                } while (OnErroProtocoloContato != PrevHandler);
            }
			remove
			{
                EventHandler? OnErroProtocoloContato = _OnErroProtocolo;
                EventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnErroProtocoloContato;
                    EventHandler? NewHandler = (EventHandler?)Delegate.Remove(PrevHandler, value);
                    OnErroProtocoloContato = System.Threading.Interlocked.CompareExchange(ref _OnErroProtocolo, NewHandler, PrevHandler);
                } while (OnErroProtocoloContato != PrevHandler);
            }
		}
		
		/// <summary>
		/// This replaces rather than adds. Removing the whole current invocation list leaves no
		/// subscribers, so funcao becomes the only handler.
		/// </summary>
		public void AssociaFuncaoAoEventoOnErroProtocolo(EventHandler funcao)
		{
			if (this._OnErroProtocolo != null)
			{
				OnErroProtocolo -= _OnErroProtocolo;
			}
			OnErroProtocolo += funcao;
		}

        private event EventHandler? _OnErroCKS;
        public event EventHandler? OnErroCKS
        {
            add
            {
                EventHandler? OnErroCKSContato = _OnErroCKS;
                EventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnErroCKSContato;
                    EventHandler? NewHandler = (EventHandler?)Delegate.Combine(PrevHandler, value);
                    OnErroCKSContato = System.Threading.Interlocked.CompareExchange(ref _OnErroCKS, NewHandler, PrevHandler);
                } while (OnErroCKSContato != PrevHandler);
            }
            remove
            {
                EventHandler? OnErroCKSContato = _OnErroCKS;
                EventHandler? PrevHandler;
                do
                {
                    PrevHandler = OnErroCKSContato;
                    EventHandler? NewHandler = (EventHandler?)Delegate.Remove(PrevHandler, value);
                    OnErroCKSContato = System.Threading.Interlocked.CompareExchange(ref _OnErroCKS, NewHandler, PrevHandler);
                } while (OnErroCKSContato != PrevHandler);
            }
        }

        /// <summary>
        /// Same replacement as AssociaFuncaoAoEventoOnErroProtocolo, but for checksum errors.
        /// </summary>
        public void AssociaFuncaoAoEventoOnErroCKS(EventHandler funcao)
        {
            if (this._OnErroCKS != null)
            {
                OnErroCKS -= _OnErroCKS;
            }
            OnErroCKS += funcao;
        }

        public bool UtilizaBitTaraManual
        {
            get 
            { 
                return this.vUtilizaBitTaraManual; 
            }
            set 
            { 
                this.vUtilizaBitTaraManual = value; 
            }
        }

        public bool UtilizaBitCapturaZero
        {
            get
            {
                return this.vUtilizaBitCapturaZero;
            }
            set
            {
                this.vUtilizaBitCapturaZero = value;
            }
        }

        #endregion

        public delegate void DadosProntosBSIEventHandler(object sender, DadosDePesagemGenerico e);

        #region Tratamento de Recebimento

        /// <summary>
        /// Each reply starts here after CR LF. The list restarts with this byte because the
        /// checksum covers the reply from its first character. 'A' starts a weight reply and 'D'
        /// starts a reply whose next byte names its type. Any other byte clears the fields and
        /// skips to the terminator.
        /// </summary>
        private void TrataStatus(byte d)
        {
            try
            {
                listaBytesMensagem.Clear();
                listaBytesMensagem.Add(d);
                switch (d)
                {
                    case (byte)'A':
                        this.maquina = new FuncaoMaquinaEstado(this.TrataPeso);
                        break;
                    case ((byte)'D'):
                        this.maquina = new FuncaoMaquinaEstado(SearchFor_N_order_C);
                        break;
                    default:
                        this.Inicializa();
                        this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
                        break;
                }
            }
            catch
            {
                this.Inicializa();
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        /// <summary>
        /// The byte after 'A' is the status character. It is saved in bStatus, and the weight, tare
        /// and third field are emptied so this reply is not appended to an earlier one.
        /// </summary>
        private void TrataPeso(byte d)
        {
            listaBytesMensagem.Add(d);
            bStatus = d;
            this.vContLimpa = 0;
            this.peso = string.Empty;
            this.tara = string.Empty;
            this.rssi = string.Empty;
            maquina = new FuncaoMaquinaEstado(TrataRetornoComando_Peso);
        }

        /// <summary>
        /// For example, a weight reply is 'A', the status byte, 9 + 9 + 9 field characters, 2
        /// checksum characters and CR LF, 33 bytes in all.
        /// </summary>
        private void TrataRetornoComando_Peso(byte d)
        {
            listaBytesMensagem.Add(d);
            vContLimpa++;
            // Weight, tare and third field are 9 characters each; they are restarted when a
            // weight reply begins.
            this.peso += System.Convert.ToChar(d);
            if (vContLimpa >= 9)
            {
                vContLimpa = 0;
                maquina = new FuncaoMaquinaEstado(TrataRetornoComando_Tara);
            }
        }

        private void TrataRetornoComando_Tara(byte d)
        {
            listaBytesMensagem.Add(d);
            vContLimpa++;
            this.tara += System.Convert.ToChar(d);
            if (vContLimpa >= 9)
            {
                vContLimpa = 0;
                maquina = new FuncaoMaquinaEstado(TrataRetornoComando_Rssi);
            }
        }

        private void TrataRetornoComando_Rssi(byte d)
        {
            listaBytesMensagem.Add(d);
            vContLimpa++;
            this.rssi += System.Convert.ToChar(d);
            if (vContLimpa >= 9)
            {
                vContLimpa = 0;
                maquina = new FuncaoMaquinaEstado(TrataRetornoComando_CKS);
            }
        }

        /// <summary>
        /// Shared by weight and APW replies. The two characters are compared as text with the
        /// computed checksum, so lowercase hex digits count as a mismatch. A mismatch clears the
        /// fields and raises OnErroCKS. A match keeps the fields for a later quantity reply and
        /// raises nothing. vContLimpa must be zero on entry, and the field states before this one
        /// ensure that.
        /// </summary>
        private void TrataRetornoComando_CKS(byte d)
        {
            vContLimpa++;
            this.CKS += System.Convert.ToChar(d);
            if (vContLimpa >= 2)
            {
                if (this.SimpleChecksum(listaBytesMensagem.ToArray()) != CKS)
                {
                    this.Inicializa();
                    if (_OnErroCKS != null)
                        _OnErroCKS(this, new EventArgs());
                }
                this.CKS = string.Empty;
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        /// <summary>
        /// Expects CR. Any other byte clears the fields and raises OnErroProtocolo while staying in
        /// this state, so every byte before the next CR raises it again; unrecognized replies are
        /// skipped this way.
        /// </summary>
        private void PosicionaIniciodaLeitura(byte d)
        {
            try
            {
                if (d == 13)
                {
                    this.maquina = new FuncaoMaquinaEstado(this.VerificaSegundoTerminador);
                }
                else
                {
                    this.Inicializa();
                    if (_OnErroProtocolo != null)
                    {
                        this._OnErroProtocolo(this, new System.EventArgs());
                    }
                }
            }
            catch
            {
                this.Inicializa();
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        /// <summary>
        /// Only LF after CR returns to TrataStatus. Any other byte clears the fields, raises
        /// OnErroProtocolo and stays here waiting for LF.
        /// </summary>
        private void VerificaSegundoTerminador(byte d)
        {
            try
            {
                if (d == 10)
                {
                    this.maquina = new FuncaoMaquinaEstado(this.TrataStatus);
                }
                else
                {
                    this.Inicializa();
                    if (this._OnErroProtocolo != null)
                    {
                        this._OnErroProtocolo(this, new System.EventArgs());
                    }
                }
            }
            catch
            {
                this.Inicializa();
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        #endregion

        #region Tratamento de Recebimento de ReadWithType

        /// <summary>
        /// Second byte of a 'D' reply: 'C' means quantity and 'N' means APW. Any other byte skips
        /// to the terminator without an error, and the fields are kept.
        /// </summary>
        private void SearchFor_N_order_C(byte d)
        {
            try
            {
                listaBytesMensagem.Add(d);

                if (d == 'C')
                {
                    this.maquina = new FuncaoMaquinaEstado(TrataRetornoComandoReadQuantity);
                }
                else if (d == 'N')
                {
                    this.maquina = new FuncaoMaquinaEstado(TrataRetornoComandoReadAPW);
                }
                else
                {
                    this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
                }
            }
            catch
            {
                this.Inicializa();
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        /// <summary>
        /// The third byte must be 'A'. The width counter is reset here because a matched weight
        /// checksum leaves it at 2.
        /// </summary>
        private void TrataRetornoComandoReadAPW(byte d)
        {
            this.vContLimpa = 0;
            listaBytesMensagem.Add(d);

            if (d == Convert.ToByte('A'))
            {
                this.pmp = string.Empty;
                this.maquina = new FuncaoMaquinaEstado(TrataRetornoComandoReadAPW_PMP);
            }
            else
            {
                this.Inicializa();
                if (_OnErroProtocolo != null)
                    this._OnErroProtocolo(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Twelve characters of average piece weight go into pmp, followed by the shared checksum
        /// state.
        /// </summary>
        private void TrataRetornoComandoReadAPW_PMP(byte d)
        {
            listaBytesMensagem.Add(d);

            vContLimpa++;
            this.pmp += System.Convert.ToChar(d);
            if (vContLimpa >= 12)
            {
                vContLimpa = 0;
                maquina = new FuncaoMaquinaEstado(TrataRetornoComando_CKS);
            }
        }

        /// <summary>
        /// Same 'A' check as the APW path. qtd is not emptied here, so it depends on Inicializa
        /// having run since the previous quantity reply.
        /// </summary>
        private void TrataRetornoComandoReadQuantity(byte d)
        {
            this.vContLimpa = 0;
            listaBytesMensagem.Add(d);

            if (d == Convert.ToByte('A'))
            {
                maquina = new FuncaoMaquinaEstado(TrataRetornoComandoReadQuantity_Qtd);
            }
            else
            {
                this.Inicializa();
                if (_OnErroProtocolo != null)
                    this._OnErroProtocolo(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Eight characters of quantity, followed by the checksum state used only for quantity
        /// replies.
        /// </summary>
        private void TrataRetornoComandoReadQuantity_Qtd(byte d)
        {
            listaBytesMensagem.Add(d);

            vContLimpa++;
            this.qtd += System.Convert.ToChar(d);
            if (vContLimpa >= 8)
            {
                vContLimpa = 0;
                maquina = new FuncaoMaquinaEstado(TrataRetornoComandoReadQuantity_CKS);
            }
        }

        /// <summary>
        /// Only this checksum state leads to ProcessaMensagem. On a match, qtd is combined with the
        /// fields gathered from earlier weight and APW replies.
        /// </summary>
        private void TrataRetornoComandoReadQuantity_CKS(byte d)
        {
            vContLimpa++;
            this.CKS += System.Convert.ToChar(d);
            if (vContLimpa >= 2)
            {
                if (this.SimpleChecksum(listaBytesMensagem.ToArray()) == CKS)
                {
                    this.ProcessaMensagem();
                }
                else
                {
                    this.Inicializa();
                    if (_OnErroCKS != null)
                        _OnErroCKS(this, new EventArgs());
                }
                this.CKS = string.Empty;
                this.maquina = new FuncaoMaquinaEstado(this.PosicionaIniciodaLeitura);
            }
        }

        #endregion

        /// <summary>
        /// Without a subscriber this does nothing and clears nothing. With one, peso, qtd and pmp
        /// must all be non-empty, or OnErroProtocolo is raised; the fields are cleared afterwards
        /// in both cases. A non-numeric qtd makes Convert.ToInt32 throw, which is caught and
        /// reported as a protocol error.
        /// </summary>
        private void ProcessaMensagem()
        {
            try
            {
                if (this._OnDadosProntos != null)
                {
                    if (this.peso.Length > 0 && this.qtd.Length > 0 && this.pmp.Length > 0)
                    {
                        var resultados = new DadosDePesagemGenerico();
                        resultados.Peso = System.Convert.ToDecimal(Metodos.ToDecimal(this.peso, 0f));
                        resultados.Tara = System.Convert.ToDecimal(Metodos.ToDecimal(this.tara, 0f));
                        resultados.Pecas = System.Convert.ToInt32(this.qtd);
                        resultados.PMP = System.Convert.ToDecimal(Metodos.ToDecimal(this.pmp, 0f));

                        // Movimento is true for every status except 'S', and Sobrecarga only for
                        // '+'. For example, status 'D' gives Movimento true and Sobrecarga false.
                        resultados.Movimento = (System.Convert.ToChar(this.bStatus) == 'S' ? false : true);

						resultados.Sobrecarga = (System.Convert.ToChar(this.bStatus) == '+' ? true : false);

                        //Eventos
                        if (this._OnDadosProntos != null)
                            this._OnDadosProntos(this, resultados);
                    }
                    else
                    {
                        if (_OnErroProtocolo != null)
                            this._OnErroProtocolo(this, new System.EventArgs());
                    }
                    this.Inicializa();
                }
            }
            catch (Exception)
            {
                this.Inicializa();
                if (_OnErroProtocolo != null)
                    this._OnErroProtocolo(this, new System.EventArgs());
            }
        }
	}
}

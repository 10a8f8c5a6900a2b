/*
 * Decodes weighing and MAC/version messages that arrive through the PTOL protocol object, and
 * sends tare, PMP and zero commands back. The constructor wires PTOL's valid-message and
 * checksum-error events. PTOLOnMensagemPTOLValida routes opcode 2 to TrataDaDadosPesagem and
 * opcode 99 to TrataDadosMacAddressVersao. Decoding a weighing sets the tare cache and the
 * decimal-place counts, and EnviaTara and EnviaPMP use those to format outgoing values. Both send
 * methods therefore do nothing until one weighing has been decoded. Errors reach subscribers
 * through OnErroProtocolo, tagged CKS for checksum failures and Desconhecido for everything else.
 */
using System;
using Alnolor.Componentes;

namespace Alnolor.Componentes
{
    public class T9091ACEasyLink : Easylink
    {
        #region Construtores
        public T9091ACEasyLink()
            : base()
        {
            // ProtocoloComunicacao is cast directly to PTOL, so construction throws
            // InvalidCastException if the base sets up any other protocol.
            this.OnMensagemPTOLValida += PTOLOnMensagemPTOLValida;

            ((PTOL)this.ProtocoloComunicacao).OnErroCheckSum += EventErroCheckSum;
        }
        private void EventErroCheckSum(Object sender, ErroCheckSumEventArgs e)
        {
            ErroProtocoloEventArgs erroProt = new ErroProtocoloEventArgs();

            erroProt.ExcecaoGerada = e.Excecao;
            // Checksum failures are the only errors tagged CKS; all others go through
            // ExecutaEventoOnErroProtocolo as Desconhecido.
            erroProt.TipoErro = TipoErroProtocolo.CKS;
            if (this.OnErroProtocoloEasyLink != null)
                this.OnErroProtocoloEasyLink(this, erroProt);
        }
        protected virtual void PTOLOnMensagemPTOLValida(Object sender, DadosProntosPTOLEventArgs e)
        {
            // Any opcode other than 2 or 99 is ignored without an event.
            switch (Convert.ToInt32(e.Opcode))
            {
                case 2:
                    this.TrataDaDadosPesagem(e);
                    break;
                case 99:
                    this.TrataDadosMacAddressVersao(e);
                    break;
            }
        }
        #endregion

        

        #region Delegates
        public delegate void PesoProntoEasyLinkEventHandler(DadosDePesagemEasyLink dados);
        #endregion

        #region Variaveis Privadas
        /// <summary>
        /// Null until the first weighing is decoded; EnviaTara and EnviaPMP refuse to send while it
        /// has no value.
        /// </summary>
        private Decimal? _TaraEasyLink;
        private String _MacAddress;
        private String _VersaoFire;
        private String _VersaoModulo;
        
        #endregion

        #region Propriedades
        public String MacAddress
        {
            get { return this._MacAddress; }
        }
        private void DefineMacAddress(String Value)
        {
            this._MacAddress = Value;
        }
        public String VersaoFire
        {
            get { return this._VersaoFire; }
        }
        private void DefineVersaoFire(String Value)
        {
            this._VersaoFire = Value;
        }
        public String VersaoModulo
        {
            get { return this._VersaoModulo; }
        }
        private void DefineVersaoModulo(String Value)
        {
            this._VersaoModulo = Value;
        }
        #endregion

        #region Métodos Privados

       
        
       

        /// <summary>
        /// Payload layout: characters 0–5 MAC address, 6–9 firmware version, 10–15 module version.
        /// The slicing runs before the try, so a payload shorter than 16 characters throws to the
        /// caller instead of raising OnErroProtocolo.
        /// </summary>
        protected void TrataDadosMacAddressVersao(DadosProntosPTOLEventArgs e)
        {
            this.DefineMacAddress(e.DadoProntoAsString.Substring(0, 6));
            this.DefineVersaoFire(e.DadoProntoAsString.Substring(6, 4));
            this.DefineVersaoModulo(e.DadoProntoAsString.Substring(10, 6));

            try
            {
                this.ExecutaEventoOnMacAddressVersao();
            }
            catch (Exception ex)
            {
                this.ExecutaEventoOnErroProtocolo(ex);
            }
        }

        /// <summary>
        /// Payload layout: bytes 0–2 are characteristic flags; 3–8 gross, 9–14 tare, 15–20 pieces
        /// and 21–26 average piece weight, each as six digits. Byte 54 is the weighing status, byte
        /// 55 the machine status, and 56–59 are optional BalMotor4 data.
        /// </summary>
        protected void TrataDaDadosPesagem(DadosProntosPTOLEventArgs e)
        {
            Byte Caracteristica1;
            Byte Caracteristica2;
            Byte Caracteristica3;
            Byte StatusPesagem;
            Byte StatusMaquina;
            Byte MotivoErroBalMotor4;

            DadosDePesagemEasyLink dadosPesagem;

            dadosPesagem = new DadosDePesagemEasyLink();

            Caracteristica1 = e.DadoPronto[0];
            Caracteristica2 = e.DadoPronto[1];
            Caracteristica3 = e.DadoPronto[2];


            // All slicing happens outside the try, so a payload too short for these offsets throws
            // to the caller instead of being reported as a protocol error.
            String Bruto = e.DadoProntoAsString.Substring(3, 6);
            String Tara = e.DadoProntoAsString.Substring(9, 6);
            String Peca = e.DadoProntoAsString.Substring(15, 6);
            String PMP = e.DadoProntoAsString.Substring(21, 6);

            e.DadoProntoAsString.Substring(27, 11);
            Convert.ToChar(e.DadoPronto[38]);
            Convert.ToChar(e.DadoPronto[39]);
            Convert.ToChar(e.DadoPronto[40]);
            Convert.ToChar(e.DadoPronto[41]);
            e.DadoProntoAsString.Substring(42, 6);
            e.DadoProntoAsString.Substring(48, 6);

            StatusPesagem = e.DadoPronto[54];
            StatusMaquina = e.DadoPronto[55];

            MotivoErroBalMotor4 = 0x00;
            Byte BalMotor4DezenaCaixaMinuto = 0x00;
            Byte BalMotoraTrespCaixaMinuto = 0x00;
            Byte BalMotor4Finalizador = 0x00;

            //dados do monitor balmotor 4
            if (e.DadoPronto.Length > 56)
            {
                // Read only when the payload is longer than 56 bytes; otherwise these four values
                // stay 0.
                MotivoErroBalMotor4 = e.DadoPronto[56];
                BalMotor4DezenaCaixaMinuto = e.DadoPronto[57];
                BalMotoraTrespCaixaMinuto = e.DadoPronto[58];
                BalMotor4Finalizador = e.DadoPronto[59];
            }

            try
            {
                // Trata os campos de Peso, Tara, Peças e PM --------------------------
                // Peso bruto...
                dadosPesagem.Peso = Convert.ToDecimal(Bruto);

                // Peso Tara...
                dadosPesagem.Tara = Convert.ToDecimal(Tara);

                // Ok, temos as peças... conta ela...
                dadosPesagem.Pecas = Convert.ToDecimal(Peca);

                // Ok, Peso médio...
                dadosPesagem.PMP = Convert.ToDecimal(PMP);


                // Trata as casas decimais
                switch (Caracteristica1 & 0x07)
                {
                    // The low three bits give decimal places as value minus 2. Gross and tare get
                    // that many places, PMP two more, and pieces none. Example: Caracteristica1
                    // 0x0C has 0x0C & 7 = 4, so "012345" becomes 123.45, QtdBytesAposVirgula
                    // becomes 2, and PMP is scaled by 0.0001.
                    case 3:
                        dadosPesagem.Peso = dadosPesagem.Peso * 0.1M;
                        dadosPesagem.Tara = dadosPesagem.Tara * 0.1M;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.001M;
                        this.QtdBytesAposVirgula = 1;
                        break;
                    case 4:
                        dadosPesagem.Peso = dadosPesagem.Peso * 0.01M;
                        dadosPesagem.Tara = dadosPesagem.Tara * 0.01M;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.0001M;
                        this.QtdBytesAposVirgula = 2;
                        break;
                    case 5:
                        dadosPesagem.Peso = dadosPesagem.Peso * 0.001M;
                        dadosPesagem.Tara = dadosPesagem.Tara * 0.001M;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.00001M;
                        this.QtdBytesAposVirgula = 3;
                        break;
                    case 6:
                        dadosPesagem.Peso = dadosPesagem.Peso * 0.0001M;
                        dadosPesagem.Tara = dadosPesagem.Tara * 0.0001M;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.000001M;
                        this.QtdBytesAposVirgula = 4;
                        break;
                    case 7:
                        dadosPesagem.Peso = dadosPesagem.Peso * 0.00001M;
                        dadosPesagem.Tara = dadosPesagem.Tara * 0.00001M;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.0000001M;
                        this.QtdBytesAposVirgula = 5;
                        break;
                    default:
                        // Bit values 0 to 2 leave gross and tare as whole numbers, but PMP still
                        // gets two decimals.
                        this.QtdBytesAposVirgula = 0;
                        dadosPesagem.PMP = dadosPesagem.PMP * 0.01M;
                        break;
                }

                // Calcula os incrementos retornados...
                switch (Caracteristica1 & 0x18)
                {
                    // Divisões...
                    case 0x08:
                        // Bits 3–4 choose the increment: 0x08 gives 1, 0x10 gives 2, 0x18 gives 5.
                        // When both bits are clear, Incrementos keeps the value the new object
                        // started with.
                        dadosPesagem.Incrementos = 1;
                        break;
                    case 0x10:
                        dadosPesagem.Incrementos = 2;
                        break;
                    case 0x18:
                        dadosPesagem.Incrementos = 5;
                        break;
                }


                // Pesagem liquida ? (caso contrário, a pesagem será bruta)...
                dadosPesagem.PesoLiquido = (Caracteristica2 & 0x01) != 0;

                // Peso Negativo ? (0x02)
                dadosPesagem.PesoNegativo = (Caracteristica2 & 0x02) != 0;

                // A Balança esta em movimento ? (0x08)
                dadosPesagem.Movimento = (Caracteristica2 & 0x08) != 0;

                // Houve sobrecarga durante a pesagem ? (0x04)
                dadosPesagem.Sobrecarga = (Caracteristica2 & 0x04) != 0;

                // Tecla de impressão pressionada durante a pesagem ? (0x08)
                dadosPesagem.TeclaImprimir = (Caracteristica3 & 0x08) != 0;

                // Protocolo 6010
                dadosPesagem.Expandido = (Caracteristica3 & 0x10) != 0;


                // Verifica o estado da balança
                dadosPesagem.CaixaPosicionada = (StatusPesagem & 0x01) != 0;
                // Masks 0x03, 0x05, 0x06 and 0x07 test more than one bit, so each of these flags
                // is true only when all of its bits are set.
                dadosPesagem.EsperandoResposta = (StatusPesagem & 0x02) != 0;
                dadosPesagem.CaixaEntrando = (StatusPesagem & 0x03) == 0x03;
                dadosPesagem.CaixaSaindo = (StatusPesagem & 0x04) != 0;
                dadosPesagem.BalancaVazia = (StatusPesagem & 0x05) == 0x05;
                dadosPesagem.EsperandoRetirada = (StatusPesagem & 0x06) == 0x06;
                dadosPesagem.EconomiaEnergia = (StatusPesagem & 0x07) == 0x07;



                // Verifica o estado da máquina
                dadosPesagem.SistemaPausado = (StatusMaquina & 0x01) != 0;
                // Same multi-bit rule as the weighing status: StatusMaquina 0x03 sets
                // SistemaPausado, CaixasProximas and CaixaMaiorBalanca together, and 0x07 sets all
                // seven machine flags.
                dadosPesagem.CaixasProximas = (StatusMaquina & 0x02) != 0;
                dadosPesagem.CaixaMaiorBalanca = (StatusMaquina & 0x03) == 0x03;
                dadosPesagem.ErroSensor = (StatusMaquina & 0x04) != 0;
                dadosPesagem.ErroMotor = (StatusMaquina & 0x05) == 0x05;
                dadosPesagem.ErroRolete = (StatusMaquina & 0x06) == 0x06;
                dadosPesagem.EmergencaPressionada = (StatusMaquina & 0x07) == 0x07;

                if (e.DadoPronto.Length > 56)
                {
                    dadosPesagem.OperacaoIncorreta = (MotivoErroBalMotor4 & 0x01) != 0;
                    dadosPesagem.ErroComunicacaoPlacaIO = (MotivoErroBalMotor4 & 0x02) != 0;
                    // These use != 0, so any shared bit is enough. Example: MotivoErroBalMotor4
                    // 0x01 sets OperacaoIncorreta, ModoPesagem, PesagemForaFaixa and SensorSaida,
                    // but not ErroComunicacaoPlacaIO or SensorEntrada.
                    dadosPesagem.ModoPesagem = (MotivoErroBalMotor4 & 0x03) != 0;
                    dadosPesagem.PesagemForaFaixa = (MotivoErroBalMotor4 & 0x05) != 0;
                    dadosPesagem.SensorEntrada = (MotivoErroBalMotor4 & 0x06) != 0;
                    dadosPesagem.SensorSaida = (MotivoErroBalMotor4 & 0x07) != 0;
                    dadosPesagem.SensorSaida = (MotivoErroBalMotor4 & 0x07) != 0;

                    //trata a informação da quantidade de caixas por minuto e sinaliza que existe o monitor.
                    dadosPesagem.BalMotor4DezenaCaixaMinuto = BalMotor4DezenaCaixaMinuto;
                    // Payload byte 58 ends up in BalMotor4UnidadeaixaMinuto.
                    dadosPesagem.BalMotor4UnidadeaixaMinuto = BalMotoraTrespCaixaMinuto;
                    dadosPesagem.BalMotor4Finalizador = BalMotor4Finalizador;
                }

                // The cached tare is already scaled. It unlocks EnviaTara and EnviaPMP and becomes
                // the tare part of every PMP message.
                this._TaraEasyLink = dadosPesagem.Tara;

                // The whole and fractional digit counts always add up to the six-digit field
                // width: two decimals leave four whole digits.
                this.QtdBytesAntesVirgula = (6 - this.QtdBytesAposVirgula);

                // The sign is applied after scaling and only to Peso; tare and PMP stay unsigned.
                if (dadosPesagem.PesoNegativo)
                    dadosPesagem.Peso = dadosPesagem.Peso * -1;

                // Stored before the event fires, so handlers and subclasses see the same latest
                // reading.
                this.UltimosDadosPesagem = dadosPesagem;


                // An exception thrown by a subscriber is caught below and reported through
                // OnErroProtocolo as Desconhecido.
                if (this.OnPesoProntoEasyLink != null)
                {
                    this.OnPesoProntoEasyLink(dadosPesagem);
                }
            }
            catch (Exception ex)
            {
                this.ExecutaEventoOnErroProtocolo(ex);
            }
        }
        #endregion
        #region Variaveis Privadas
        /// <summary>
        /// Set on every weighing decode and read by the mask builders; both are 0 until the first
        /// weighing.
        /// </summary>
        protected Int32 QtdBytesAposVirgula;
        protected int QtdBytesAntesVirgula;

        private PesoProntoEasyLinkEventHandler OnPesoProntoEasyLink;
        private ErroProtocoloEventHandler OnErroProtocoloEasyLink;
        private EventHandler OnMacAddressVersaoProntaEvent;
        #endregion

        #region Eventos Publicos
        protected DadosDePesagemEasyLink UltimosDadosPesagem;

        public event PesoProntoEasyLinkEventHandler OnPesoPronto
        {
            add { this.OnPesoProntoEasyLink += value; }
            remove { this.OnPesoProntoEasyLink -= value; }
        }
        public event ErroProtocoloEventHandler OnErroProtocolo
        {
            add { this.OnErroProtocoloEasyLink += value; }
            remove { this.OnErroProtocoloEasyLink -= value; }
        }
        public event EventHandler OnMacAddressVersaoPronta
        {
            add { this.OnMacAddressVersaoProntaEvent += value; }
            remove { this.OnMacAddressVersaoProntaEvent -= value; }
        }
        #endregion
        #region Métodos Privados
        /// <summary>
        /// Wraps any exception as a Desconhecido protocol error; nothing is raised when no handler
        /// is attached.
        /// </summary>
        protected void ExecutaEventoOnErroProtocolo(Exception except)
        {
            ErroProtocoloEventArgs erroProt = new ErroProtocoloEventArgs();

            erroProt.ExcecaoGerada = except;
            erroProt.TipoErro = TipoErroProtocolo.Desconhecido;
            if (this.OnErroProtocoloEasyLink != null)
                this.OnErroProtocoloEasyLink(this, erroProt);
        }
        protected void ExecutaEventoOnMacAddressVersao()
        {
            EventArgs e = new EventArgs();

            if (this.OnMacAddressVersaoProntaEvent != null)
                this.OnMacAddressVersaoProntaEvent(this, e);
        }
        #endregion
        #region Métodos Públicos

        /// <summary>
        /// Remove todos os eventos ligados que retornam pesos.
        /// </summary>
        public void RemoveEventosPesoPronto()
        {
            if (this.OnPesoProntoEasyLink != null)
            {
                // GetInvocationList returns a separate array, so removing handlers inside the loop
                // doesn't change the sequence being iterated.
                foreach (Delegate oemDelegate in this.OnPesoProntoEasyLink.GetInvocationList())
                {
                    this.OnPesoPronto -= (PesoProntoEasyLinkEventHandler)oemDelegate;
                }
            }
        }
        /// <summary>
        /// Remove todos os eventos ligados que retornam MAC address e versão.
        /// </summary>
        public void RemoveEventosMacAddressVersaoPronto()
        {
            if (this.OnMacAddressVersaoProntaEvent != null)
            {
                foreach (Delegate oemDelegate in this.OnMacAddressVersaoProntaEvent.GetInvocationList())
                {
                    this.OnMacAddressVersaoPronta -= (EventHandler)oemDelegate;
                }
            }
        }
        /// <summary>
        /// Remove todos os eventos ligados que retornam erros de protocolo.
        /// </summary>
        public void RemoveEventosErroProtocolo()
        {
            if (this.OnErroProtocoloEasyLink != null)
            {
                foreach (Delegate oemDelegate in this.OnErroProtocoloEasyLink.GetInvocationList())
                {
                    this.OnErroProtocolo -= (ErroProtocoloEventHandler)oemDelegate;
                }
            }
        }
        /// <summary>
        /// Hides the base method instead of overriding it, so a call through a base-typed reference
        /// skips the weight handlers. The MAC/version and error handlers of this class stay
        /// attached either way.
        /// </summary>
        public new void RemoveTodosEventos()
        {
            base.RemoveTodosEventos();

            this.RemoveEventosPesoPronto();
        }
        /// <summary>
        /// Envia para balança o valor da tara.
        /// </summary>
        public Boolean EnviaTara(Decimal Valor)
        {
            if (this._TaraEasyLink.HasValue)
            {
                String MsgTara = String.Empty;

                // The mask follows the last decoded decimal counts. With 4 whole and 2 fractional
                // digits the mask is "0000.00", and 12.5 formats as "0012.50".
                MsgTara += Valor.ToString(this.ObtemMascaraNumericaValorBase());

                // Both separators are stripped because the formatted output uses the current
                // culture's decimal mark; "0012.50" becomes "001250".
                MsgTara = MsgTara.Replace(",", String.Empty);
                MsgTara = MsgTara.Replace(".", String.Empty);

                PTOL protocolo = (PTOL)this.ProtocoloComunicacao;

                // The opcode is set on the shared PTOL object and stays in place for any later
                // send that doesn't set its own.
                protocolo.NumBytesOpCode = 2;
                protocolo.OpCode = 79.ToString();

                Byte[] buffer = System.Text.Encoding.Default.GetBytes(MsgTara);

                this.EnviaMensagemPeriferico(buffer, false, 1024);

                return true;
            }

            return false;
        }
        public Boolean EnviaPMP(Decimal Valor)
        {
            if (this._TaraEasyLink.HasValue)
            {
                PTOL protocolo = (PTOL)this.ProtocoloComunicacao;

                protocolo.NumBytesOpCode = 2;
                protocolo.OpCode = 39.ToString();

                String MsgPMP = Constantes.TPOKA_KEY_PMP;
                // The message is the key constant, then the cached tare in the value mask, then
                // the PMP in its own mask. With 4/2 digits, tare 1.5 and PMP 0.125, it becomes the
                // key followed by "000150" and "001250" once separators are removed.
                MsgPMP += this._TaraEasyLink.Value.ToString(this.ObtemMascaraNumericaValorBase());
                MsgPMP += Valor.ToString(this.MascaraPMP());

                MsgPMP = MsgPMP.Replace(",", String.Empty);
                MsgPMP = MsgPMP.Replace(".", String.Empty);

                Byte[] bufferPMP = System.Text.Encoding.Default.GetBytes(MsgPMP);

                this.EnviaMensagemPeriferico(bufferPMP, false, 1024);

                return true;
            }

            return false;
        }
        /// <summary>
        /// Unlike tare and PMP, zeroing needs no earlier weighing; the message is only the key
        /// constant.
        /// </summary>
        public void SolicitaZerarPeso()
        {
            String Mensagem = Constantes.TPOKA_KEY_ZERO;

            PTOL protocolo = (PTOL)this.ProtocoloComunicacao;

            protocolo.NumBytesOpCode = 2;
            protocolo.OpCode = 12.ToString();

            Byte[] bufferZero = System.Text.Encoding.Default.GetBytes(Mensagem);

            this.EnviaMensagemPeriferico(bufferZero, false, 1024);
        }
        #region preenche mascaras tara e PMP
        private String ObtemMascaraNumericaValorBase()
        {
            String mascara = String.Empty;

            // Builds a mask of QtdBytesAntesVirgula zeros, a point and QtdBytesAposVirgula zeros;
            // 3 and 3 give "000.000".
            for (Int32 i = 1; i <= this.QtdBytesAntesVirgula; i++)
            {
                mascara += "0";
            }

            mascara += ".";

            for (Int32 i = 1; i <= this.QtdBytesAposVirgula; i++)
            {
                mascara += "0";
            }

            return mascara;
        }

        private String MascaraPMP()
        {
            String mascara = String.Empty;

            // Moves two digits from the whole part to the fraction, matching the two extra
            // decimals PMP gets when decoded: 4/2 gives "00.0000". With fewer than two whole
            // digits the first loop adds nothing, so 5 decimals give ".0000000".
            for (Int32 i = 1; i <= this.QtdBytesAntesVirgula - 2; i++)
            {
                mascara += "0";
            }

            mascara += ".";

            for (Int32 i = 1; i <= this.QtdBytesAposVirgula + 2; i++)
            {
                mascara += "0";
            }

            return mascara;
        }
        #endregion
        #endregion
    }
}

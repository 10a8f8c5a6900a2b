/*
 * Talks to a dosing controller over an Ethernet client link. Raw incoming bytes go through
 * OnDadosProntos into a DosadorProtocolo parser, and completed text messages come back through its
 * OnMensagemPronta event to TrataMensagemPronta, which dispatches on the first two characters.
 * Status messages are cut at fixed offsets into DosadorEventArgs and raised as OnPesoPronto, while
 * replies to operator actions and formula uploads set completion and success flags.
 * EnviaAcaoOperador and EnviaFormulaDosagem send, then pump the message loop for up to 5 seconds
 * until their reply flag is set; the alert recorded along the way is reported with every later
 * status event.
 */
using System;
using System.Windows.Forms;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Módulo designado a integrar com controle de dosadores
    /// </summary>
    public class MCD : Periferico
    {
        #region Campos Privados
        /// <summary>
        /// Scale model code. 4106 and 4107 make GetValorDosador invert the zero-capture flag.
        /// </summary>
        private int _modeloBalanca;
        private Alnolor.Componentes.DosadorProtocolo _PadraoProtocolo;
        /// <summary>
        /// Set true by TrataRetornoAcaoOperador once a reply is fully parsed; EnviaAcaoOperador
        /// clears it and waits on it.
        /// </summary>
        private bool _EnviouMensagem;
        /// <summary>
        /// Success result of the last operator-action reply, read by EnviaAcaoOperador after its
        /// wait.
        /// </summary>
        private bool _SemErroAoEnviar;
        /// <summary>
        /// Formula-upload counterpart of the two flags above, set by TrataFormulaDosagem and
        /// awaited by EnviaFormulaDosagem.
        /// </summary>
        private bool _EnviouMensagemFormula;
        private bool _SemErroAoEnviarFormula;

        private bool _OperandoModoAutomatico;

        private string _PlacaDaCarreta;
        private string _EventoAcionar;
        private string _PesoMinimoProgramado;
        private string _PesoAlvo;
        private string _PesoCorte;
        private string _PesoLenta;
        private string _MensagemErroDosador;

        /// <summary>
        /// Last alert, starting at SemAlerta. Send failures, timeouts, unknown opcodes and "#E"
        /// replies set it, and only an error-free reply resets it. Every status event reports it.
        /// </summary>
        private Alnolor.Componentes.Enum.AlertasDosador _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.SemAlerta;
        /// <summary>
        /// Last successful action. It changes only on error-free replies, and a RETORNO_MCD reply
        /// resets it to SemRetornoDosador.
        /// </summary>
        private Alnolor.Componentes.Enum.EventosAcoesTomadasDosador _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;

        /// <summary>
        /// Only stored here; nothing in this class reads it when building messages.
        /// </summary>
        private int _IntervaloTransmissaoContinua;
        #endregion

        #region Construtor

        public MCD()
        {
            // The Ethernet client medium is chosen before the handlers and protocol are wired up.
            base.MeioComunicacao = MeioComunicacao.EthernetClient;

            // Removing before adding guarantees a single subscription of the handler.
            this.OnDadosProntos -= new DadosProtocoloEventHandler(EhDadosMonitoradosDosador);
            this.OnDadosProntos += new DadosProtocoloEventHandler(EhDadosMonitoradosDosador);

            // Every handler and send path casts ProtocoloComunicacao back to DosadorProtocolo, so
            // replacing it with another protocol type would make those casts throw.
            this.ProtocoloComunicacao = new DosadorProtocolo();

            ((DosadorProtocolo)this.ProtocoloComunicacao).OnErroTratamentoProtocolo -= new EventHandler(TrataErroProtocolo);
            ((DosadorProtocolo)this.ProtocoloComunicacao).OnErroTratamentoProtocolo += new EventHandler(TrataErroProtocolo);
            ((DosadorProtocolo)this.ProtocoloComunicacao).OnMensagemPronta -= new EventHandler(TrataMensagemPronta);
            ((DosadorProtocolo)this.ProtocoloComunicacao).OnMensagemPronta += new EventHandler(TrataMensagemPronta);
        }
        #endregion

        #region Propriedades Públicas
        /// <summary>
        /// Capacidade da Balança: 4102=Carga Morta; 4103=Carga Viva; 4106=Carga Morta Invertida; 4107=Carga Viva Invertida
        /// </summary>
        public int ModeloBalanca
        {
            get { return _modeloBalanca; }
            set { _modeloBalanca = value; }
        }

        /// <summary>
        /// 0=Em operação manual; 1=Em operação automática
        /// </summary>
        public bool OperandoModoAutomatico
        {
            get { return _OperandoModoAutomatico; }
            set { _OperandoModoAutomatico = value; }
        }

        public String PlacaDaCarreta
        {
            get { return _PlacaDaCarreta; }
            set { _PlacaDaCarreta = value; }
        }


        public String EventoAcionar
        {
            get { return _EventoAcionar; }
            set { _EventoAcionar = value; }
        }


        public String PesoMinimoProgramado
        {
            get { return _PesoMinimoProgramado; }
            set { _PesoMinimoProgramado = value; }
        }


        public String PesoAlvo
        {
            get { return _PesoAlvo; }
            set { _PesoAlvo = value; }
        }


        public String PesoCorte
        {
            get { return _PesoCorte; }
            set { _PesoCorte = value; }
        }


        public String PesoLenta
        {
            get { return _PesoLenta; }
            set { _PesoLenta = value; }
        }

        public String MensagemErroDosador
        {
            get { return _MensagemErroDosador; }
            set { _MensagemErroDosador = value; }
        }

        /// <summary>
        /// Configura o intervalo de transmissão continua do dosador, o Dosador precisa que o S.I responda as mensagens
        /// Também pode ser configurado para assumir um dígito de valor 0 para não utilizar este recurso.
        /// </summary>
        public int IntervaloTransmissaoContinua
        {
            get
            {
                return _IntervaloTransmissaoContinua;
            }
            set
            {
                _IntervaloTransmissaoContinua = value;
            }
        }
        #endregion

        #region Métodos de envio de ação do operador

        public bool EnviaMensagem(String Mensagem)
        {
            //Converte a string em um array de bytes que seja valida para ser utilizado como mensagem a ser enviada
            int iContador;
            // Each char is cast to one byte, keeping only its low 8 bits; 'A' becomes 65. A null
            // Mensagem throws.
            Byte[] bDados = new Byte[Mensagem.Length];

            iContador = 0;
            foreach (var chAtual in Mensagem.ToCharArray())
            {
                bDados[iContador] = (Byte)chAtual;
                iContador++;
            }

            //Monta o protocolo de envio de dados a ser enviado para o módulo e solicita o envio pelo MCA
            byte[] Retorno = this.ProtocoloComunicacao.GeraMensagem(bDados, Mensagem.Length);
            // The byte array is framed by the protocol before being sent; the return value only
            // reports whether the send call succeeded, not whether the device replied.
            return EnviaMensagemPeriferico(Retorno, false, 1024);
        }
        public bool EnviaAcaoOperador(String opCodeAcaoOperador)
        {
            bool retorno = false;

            // Both flags are cleared before sending so that only a reply arriving during this call
            // ends the wait.
            _EnviouMensagem = false;
            _SemErroAoEnviar = false;


            TimeSpan TempoPercorrido;
            DateTime TempoComeco = DateTime.Now;
            // If the send itself fails, no wait happens and the alert becomes ErroEnvioMensagem.
            if (this.EnviaMensagem(opCodeAcaoOperador))
            {
                do
                {
                    TempoPercorrido = DateTime.Now.Subtract(TempoComeco);
                    // Pumping messages lets the reply be parsed on this thread. After 5000 ms
                    // without _EnviouMensagem, the alert becomes ErroMCDNaoResponde.
                    Application.DoEvents();
                } while (!_EnviouMensagem && TempoPercorrido.TotalMilliseconds < 5000);
                if (!_EnviouMensagem)
                {
                    _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.ErroMCDNaoResponde;
                }
                // After a timeout _SemErroAoEnviar is still false, so the method returns false.
                retorno = _SemErroAoEnviar;
            }
            else
            {
                _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.ErroEnvioMensagem;
            }
            return retorno;
        }


        private void TrataRetornoAcaoOperador(string mensagemPronta)
        {
            try
            {
                // The reply carries an error when "#E" appears anywhere in it; -1 means no error.
                int indexErro = mensagemPronta.IndexOf("#E");
                //Verifica se existe algum erro
                if (indexErro == -1)
                {
                    //Caso não tenha ocorrido algum erro, o alerta será marcado como sem alerta.
                    _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.SemAlerta;
                    _SemErroAoEnviar = true;
                    // Here indexErro is always -1, so each Sucesso method below takes its success
                    // branch.
                    switch (mensagemPronta.Substring(0, 2))
                    {
                        // TrataMensagemPronta routes this opcode to TrataFormulaDosagem instead,
                        // so this case is not reached through that path.
                        case OPCODE.EV_PESO_FORMULA_DOS:
                            SucessoAoEnviarFormula(indexErro);
                            break;
                        case OPCODE.INICIA_DOSAGEM:
                            SucessoAoIniciarDosagem(indexErro);
                            break;
                        case OPCODE.PARA_DOSAGEM:
                            SucessoAoPararDosagem(indexErro);
                            break;
                        case OPCODE.TERMINA_DOSAGEM:
                            SucessoAoTerminarDosagem(indexErro);
                            break;
                        case OPCODE.CANCELA_DOSAGEM:
                            SucessoAoCancelarDosagem(indexErro);
                            break;
                        case OPCODE.ENVIA_PESO_CARREGADO:
                            SucessoAoEnviarPesoCarregado(indexErro);
                            break;
                        // A RETORNO_MCD reply resets the recorded action to SemRetornoDosador.
                        case OPCODE.RETORNO_MCD:
                            SucessoAoReceberRetornoDosador();
                            break;
                    }
                }
                else
                {
                    //Caso tenha ocorrido algum erro o sistema tratará de qualificar o erro
                    _AlertaDosador = ObtemCodigoErroDosador(mensagemPronta, indexErro);
                    _SemErroAoEnviar = false;
                }
                // Set last, after the alert and success flag, so the waiting caller sees a
                // complete result. If anything above throws, the flag stays false and the caller
                // times out.
                _EnviouMensagem = true;
            }
            catch (Exception ex)
            {
                // Records the exception text, this method's name and the raw message after "> [",
                // without rethrowing.
                MensagemErroDosador = "ERRO <" + ex.Message + "> " + System.Reflection.MethodBase.GetCurrentMethod().Name + "> [" + mensagemPronta;
            }
        }

        /// <summary>
        /// Trata o evento de retorno do dosador
        /// </summary>
        private void SucessoAoReceberRetornoDosador()
        {
            _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
        }
        /// <summary>
        /// Trata o evento Sucesso ao Enviar o peso alvo.
        /// </summary>
        /// <param name="indexFimOpcode"></param>
        private void SucessoAoEnviarPesoCarregado(int indexFimOpcode)
        {
            // Only called with indexErro -1, so this branch decides the result.
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoEnviarPesoCarregado;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }
        /// <summary>
        /// Trata o evento Sucesso ao cancelar a dosagem.
        /// </summary>
        /// <param name="indexFimOpcode"></param>
        private void SucessoAoCancelarDosagem(int indexFimOpcode)
        {
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoCancelarDosagem;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }
        /// <summary>
        /// Trata o evento Sucesso ao Terminar a dosagem.
        /// </summary>
        /// <param name="indexFimOpcode"></param>
        private void SucessoAoTerminarDosagem(int indexFimOpcode)
        {
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoTerminarDosagem;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }
        /// <summary>
        /// Trata o evento Sucesso ao Receber o pedido de parar a dosagem.
        /// </summary>
        /// <param name="indexFimOpcode"></param>
        private void SucessoAoPararDosagem(int indexFimOpcode)
        {
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoPararDosagem;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }
        /// <summary>
        /// Trata o evento Sucesso ao iniciar a dosaem.
        /// </summary>
        /// <param name="indexFimOpcode"></param>
        private void SucessoAoIniciarDosagem(int indexFimOpcode)
        {
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoIniciarDosagem;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }

        private void SucessoAoEnviarFormula(int indexFimOpcode)
        {
            if (indexFimOpcode == -1)
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SucessoAoEnviarFormula;
            }
            else
            {
                _EventoAcaoTomadaDosador = Alnolor.Componentes.Enum.EventosAcoesTomadasDosador.SemRetornoDosador;
            }
        }

        public bool EnviaFormulaDosagem(String PesoAlvo, String PesagemLenta,
            String PesoDeCorte, String PesoMinimoProgramado, String PesoBrutoMaximoAdmissivel,
            String LadoOperacao, String PlacaCarreta, String PlacaVeiculo, String SequencialTicket
            )
        {

            String _PesoMinimoProgramado = Convert.ToString(PesoMinimoProgramado);
            // Each weight is left-padded with zeros to 6 chars, so "1500" becomes "001500". Longer
            // values are not cut, so the following fields shift position. A null argument makes
            // PadLeft throw.
            _PesoMinimoProgramado = _PesoMinimoProgramado.PadLeft(6, '0');
            PesoAlvo = PesoAlvo.PadLeft(6, '0');
            PesagemLenta = PesagemLenta.PadLeft(6, '0');
            PesoDeCorte = PesoDeCorte.PadLeft(6, '0');
            PesoBrutoMaximoAdmissivel = PesoBrutoMaximoAdmissivel.PadLeft(6, '0');
            // Plates are left-padded with spaces to 20 chars, and the ticket with zeros to 30.
            PlacaCarreta = PlacaCarreta.PadLeft(20, ' ');
            PlacaVeiculo = PlacaVeiculo.PadLeft(20, ' ');
            SequencialTicket = SequencialTicket.PadLeft(30, '0');

            bool retorno = false;

            _EnviouMensagemFormula = false;
            _SemErroAoEnviarFormula = false;


            TimeSpan TempoPercorrido;
            DateTime TempoComeco = DateTime.Now;
            // Field order on the wire is minimum, target, slow, cut, maximum gross, side, trailer
            // plate, vehicle plate, ticket. That differs from the parameter order, and
            // LadoOperacao is sent with whatever length it has.
            if (this.EnviaMensagem(OPCODE.EV_PESO_FORMULA_DOS + _PesoMinimoProgramado +
                PesoAlvo + PesagemLenta + PesoDeCorte + PesoBrutoMaximoAdmissivel +
                LadoOperacao + PlacaCarreta + PlacaVeiculo + SequencialTicket))
            {
                do
                {
                    TempoPercorrido = DateTime.Now.Subtract(TempoComeco);
                    // Waits up to 5000 ms for TrataFormulaDosagem to set _EnviouMensagemFormula,
                    // pumping messages meanwhile.
                    Application.DoEvents();
                } while (!_EnviouMensagemFormula && TempoPercorrido.TotalMilliseconds < 5000);
                if (!_EnviouMensagemFormula)
                {
                    _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.ErroMCDNaoResponde;
                }
                // False after a timeout or an "#E" reply, true only for an error-free formula
                // reply.
                retorno = _SemErroAoEnviarFormula;
            }
            else
            {
                _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.ErroEnvioMensagem;
            }
            return retorno;
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Evento publico que gera um evento de mudança de peso onLine ao ser processado por Componente Dosador.
        /// </summary>
        public event Alnolor.Componentes.DosadorEventHandler OnPesoPronto;

        public event Alnolor.Componentes.ErroProtocoloEventHandler OnErroProtocolo;
        #endregion

        #region metodos privados

        private int GetValorDosador(int valor)
        {
            int retorno = 0;

            //O dosador inverte os sinais de saída do peso para o modo de operação em 
            //Carga Invertida
            //Abaixo solução para inverter novamente os sinais transmitidos no pacote.
            if (ModeloBalanca == 4106 ||
                ModeloBalanca == 4107
                )
            {
                // For inverted models 4106 and 4107, 1 maps to 0 and any other value maps to 1.
                // Other models return the value unchanged.
                if (valor == 1)
                {
                    retorno = 0;
                }
                else
                {
                    retorno = 1;
                }
            }
            else
            {
                retorno = valor;
            }
            return Convert.ToInt16(retorno);

        }

        private void TrataStatusDosador(String StringRecebida)
        {
            try
            {
                Alnolor.Componentes.DosadorEventArgs _AtualizacaoPesoDosador = new DosadorEventArgs();
                // The first two chars are the opcode, and fields follow back to back. Weight is at
                // 2-7, tare 8-13, state 14-15, three flags 16-18, six 6-char weights 19-54,
                // single-char states 55-61, plates 62-81 and 82-101, and ticket 102-131. A message
                // shorter than 132 chars throws, is recorded in MensagemErroDosador, and raises no
                // event.
                _AtualizacaoPesoDosador.PesoOnline = StringRecebida.Substring(2, 6);
                _AtualizacaoPesoDosador.TaraOnline = StringRecebida.Substring(8, 6);
                _AtualizacaoPesoDosador.EstadoDosador = StringRecebida.Substring(14, 2);
                // Non-digit flag characters make Convert.ToInt16 throw FormatException, which is
                // handled by the same catch.
                _AtualizacaoPesoDosador.SobreCarga = Convert.ToInt16(StringRecebida.Substring(16, 1));
                _AtualizacaoPesoDosador.Motion = Convert.ToInt16(StringRecebida.Substring(17, 1));
                int CapturaZero = Convert.ToInt16(StringRecebida.Substring(18, 1));
                // Only the zero-capture flag goes through the inversion; SobreCarga and Motion are
                // used as received.
                _AtualizacaoPesoDosador.CapturaDeZero = GetValorDosador(CapturaZero);

                _AtualizacaoPesoDosador.PesoLiquidoDosado = StringRecebida.Substring(19, 6);
                _AtualizacaoPesoDosador.PesoMinimoAceitavel = StringRecebida.Substring(25, 6);
                _AtualizacaoPesoDosador.PesoAlvoProgramado = StringRecebida.Substring(31, 6);
                _AtualizacaoPesoDosador.PesoLentaProgramado = StringRecebida.Substring(37, 6);
                _AtualizacaoPesoDosador.PesoCorteProgramado = StringRecebida.Substring(43, 6);
                _AtualizacaoPesoDosador.PesoBrutoMaximoAdmissivel = StringRecebida.Substring(49, 6);
                _AtualizacaoPesoDosador.EstadoBalanca = StringRecebida.Substring(55, 1);
                _AtualizacaoPesoDosador.EstadoBotaoEnviarPeso = StringRecebida.Substring(56, 1);
                _AtualizacaoPesoDosador.EstadoSaidaAlimentacaoRapida = StringRecebida.Substring(57, 1);
                _AtualizacaoPesoDosador.EstadoSaidaAlimentacaoLenta = StringRecebida.Substring(58, 1);
                _AtualizacaoPesoDosador.EstadoSensorPosicionamentoA = StringRecebida.Substring(59, 1);
                _AtualizacaoPesoDosador.EstadoSensorPosicionamentoB = StringRecebida.Substring(60, 1);
                _AtualizacaoPesoDosador.LadoOperacao = StringRecebida.Substring(61, 1);
                _AtualizacaoPesoDosador.PlacaCarreta = StringRecebida.Substring(62, 20);
                _AtualizacaoPesoDosador.PlacaVeiculo = StringRecebida.Substring(82, 20);
                _AtualizacaoPesoDosador.SequencialTicket = StringRecebida.Substring(102, 30);

                // SemAlerta is sent as its plain number; any other alert as "#E" plus its number,
                // so code 5 gives "#E5".
                if (_AlertaDosador == Alnolor.Componentes.Enum.AlertasDosador.SemAlerta)
                {
                    _AtualizacaoPesoDosador.AlertaDosador = ((int)_AlertaDosador).ToString();
                }
                else
                {
                    _AtualizacaoPesoDosador.AlertaDosador = string.Format("#E{0}", (int)_AlertaDosador);
                }

                _AtualizacaoPesoDosador.EventoAcaoTomadaDosador = ((int)_EventoAcaoTomadaDosador).ToString();

                if (this.OnPesoPronto != null)
                {
                    OnPesoPronto(this, _AtualizacaoPesoDosador);
                }
            }
            catch (Exception ex)
            {
                MensagemErroDosador = "ERRO <" + ex.Message + "> " + System.Reflection.MethodBase.GetCurrentMethod().Name + "> [" + StringRecebida;
            }

        }

        public DosadorProtocolo PadraoProtocolo
        {
            get
            {
                return _PadraoProtocolo;
            }
            set
            {
                _PadraoProtocolo = value;
            }
        }

        private Alnolor.Componentes.Enum.AlertasDosador ObtemCodigoErroDosador(string String, int indexErro)
        {
            Alnolor.Componentes.Enum.AlertasDosador retorno = Alnolor.Componentes.Enum.AlertasDosador.SemAlerta;
            try
            {
                // Takes two chars starting three past "#E", skipping the char right after it. If
                // "#E:12" starts at index 10, Substring(13, 2) is "12" and the alert becomes 12. A
                // message ending too early, or non-numeric text, gives ErroNaoEspecificado.
                string codIndexErro = String.Substring(indexErro + 3, 2).Trim();
                if (!string.IsNullOrEmpty(codIndexErro))
                {
                    // Blank text leaves SemAlerta. Any integer is cast to the enum, whether or not
                    // it names a member.
                    retorno = (Alnolor.Componentes.Enum.AlertasDosador)Convert.ToInt32(codIndexErro);
                }

            }
            catch (Exception)
            {
                retorno = Alnolor.Componentes.Enum.AlertasDosador.ErroNaoEspecificado;
            }
            return retorno;
        }
        #endregion

        #region Eventos Privados
        private void TrataFormulaDosagem(string mensagemPronta)
        {
            try
            {
                int indexErro = mensagemPronta.IndexOf("#E");
                //Verifica se existe algum erro
                if (indexErro == -1)
                {
                    //Caso não tenha ocorrido algum erro, o alerta será marcado como sem alerta.
                    _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.SemAlerta;
                    // Mirrors TrataRetornoAcaoOperador for the formula flags, but leaves
                    // _EventoAcaoTomadaDosador untouched.
                    _SemErroAoEnviarFormula = true;
                }
                else
                {
                    //Caso tenha ocorrido algum erro o sistema tratará de qualificar o erro
                    _AlertaDosador = ObtemCodigoErroDosador(mensagemPronta, indexErro);
                    _SemErroAoEnviarFormula = false;
                }
                // Set last so the waiting EnviaFormulaDosagem sees the final alert and success
                // flag.
                _EnviouMensagemFormula = true;
            }
            catch (Exception ex)
            {
                MensagemErroDosador = "ERRO <" + ex.Message + "> " + System.Reflection.MethodBase.GetCurrentMethod().Name + "> [" + mensagemPronta;
            }
        }

        private void TrataMensagemPronta(object sender, EventArgs e)
        {
            try
            {
                String mensagemPronta = ((DosadorProtocolo)this.ProtocoloComunicacao).MensagemPronta;

                // A message shorter than two chars throws here and is dropped silently by the
                // empty catch, with no alert.
                switch (mensagemPronta.Substring(0, 2))
                {
                    case OPCODE.RETORNO_ERRO_COMANDO: //Para o Tratamento da Mensagem de Erro do Comando
                    case OPCODE.INICIA_DOSAGEM: //Retorno do Comando Inicia a Dosagem
                    case OPCODE.PARA_DOSAGEM: //Retorno do Comando Para a Dosagem
                    case OPCODE.TERMINA_DOSAGEM://Retorno do Comando Termina a Dosagem 
                    case OPCODE.CANCELA_DOSAGEM://Retorno do Comando Cancela Dosagem                
                    case OPCODE.ENVIA_PESO_CARREGADO://Retorno do Envio do Peso Carregado
                    case OPCODE.RETORNO_MCD://Retorno do Evento da Ação de Descarga
                        TrataRetornoAcaoOperador(mensagemPronta); //Efetua o Parse da Ação do Operador
                        break;
                    case OPCODE.EV_PESO_DOSAGEM://Retorno Evolução Peso Dosagem com Ticket
                        TrataStatusDosador(mensagemPronta); //Evento de Retorno do Puro Status do Dosador
                        break;
                    case OPCODE.EV_PESO_FORMULA_DOS: //Retorno do Envio de todos os Dados da Dosagem
                        TrataFormulaDosagem(mensagemPronta); //Retorno do Envio da Formula da Dosagem
                        break;
                    default:
                        {
                            // An unknown opcode sets no completion flag, so any pending wait runs
                            // to its 5-second timeout.
                            _AlertaDosador = Alnolor.Componentes.Enum.AlertasDosador.ErroOpcodeInvalido;
                            break;
                        }
                }
            }
            catch { }
        }

        private void TrataErroProtocolo(object sender, EventArgs e)
        {
            if (this.OnErroProtocolo != null)
            {
                // The original EventArgs are not forwarded; subscribers get a new, empty
                // ErroProtocoloEventArgs.
                this.OnErroProtocolo(this, new Alnolor.Componentes.ErroProtocoloEventArgs());
            }
        }

        private void EhDadosMonitoradosDosador(object sender, Alnolor.Componentes.DadosProtocoloEventArgs e)
        {
            // Raw bytes are handed to the parser; completed messages come back through
            // OnMensagemPronta to TrataMensagemPronta.
            if (this.ProtocoloComunicacao != null)
            {
                ((DosadorProtocolo)this.ProtocoloComunicacao).TrataDados(e.Dado);
            }
        }

        #endregion
    }
}

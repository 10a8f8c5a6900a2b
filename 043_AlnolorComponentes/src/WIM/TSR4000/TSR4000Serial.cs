/*
 * Turns a byte-by-byte serial stream from the device into decoded frames, and builds outgoing
 * command strings for it. Incoming bytes drive a state machine held in maquina: IniciarMensagem
 * waits for STX, ObterTamanhoMensagem reads two hex length characters, and ObterCorpoMensagem
 * fills the shared bytesRecebidos buffer until LF, then calls DecodificarMensagem and returns to
 * the start state. An exception in any state is logged through LogRecebido and resets the machine
 * to IniciarMensagem. InterpretarMensagem routes report messages by their first six characters,
 * collecting lines in mensagemAtual between header and trailer and publishing the text through
 * RelatorioPronto.
 */
using System;
using System.Linq;
using System.Text;
using Alnolor.Componentes.WIM.TSR4000.Dados;
using Alnolor.Componentes.WIM.TSR4000.Enum;

namespace Alnolor.Componentes.WIM.TSR4000
{
    /// <summary>
    /// Classe de protocolo para protocolo de transmissão
    /// serial utilizando o padrão OIML R137
    /// </summary>
    public partial class TSR4000Serial : Protocolo
    {
        /// <summary>
        /// Number of bytes stored for the frame in progress, which is also the next write index
        /// into bytesRecebidos; IniciarMensagem sets it back to 1.
        /// </summary>
        private int tamanhoMensagem;
        /// <summary>
        /// Length parsed from the two hex characters that follow STX.
        /// </summary>
        private int tamanhoMensagemEnviada;
        /// <summary>
        /// Whole decoded frame and its payload slice, set only while a complete frame is being
        /// decoded and nulled afterwards.
        /// </summary>
        private string mensagemRecebida;
        private string dataRecebida;

        /// <summary>
        /// Each event field starts with an empty delegate, so it can be invoked without a null
        /// check even when nobody has subscribed.
        /// </summary>
        private DadoRecebidoEventHandler dadosRecebidosEvento = delegate { };
        private LogRecebidoEventHandler logRecebidoEvento = delegate { };
        private VeiculoRecebidoEventHandler veiculoRecebidoEvent = delegate { };
        private RodaRecebidaEventHandler rodaRecebidaEvent = delegate { };
        private SensorRecebidoEventHandler sensorRecebidoEvent = delegate { };
        private TremRecebidoEventHandler tremRecebidoEvent = delegate { };
        private InicioTremRecebidoEventHandler inicioTremRecebidoEvent = delegate { };
        private FimTremRecebidoEventHandler fimTremRecebidoEvent = delegate { };
        private EstadoSistemasRecebidoEventHandler estadoSistemasRecebidoEvent = delegate { };
        private ResumoEstadosSistemaRecebidoEventHandler resumoEstadosSistemaRecebidoEvent = delegate { };
        private RelatorioProntoEventHandler relatorioProntoEvent = delegate { };

        private readonly int tamanhoTag;

        /// <summary>
        /// Holds one frame from STX to LF; a frame longer than 500 bytes makes the write throw, and
        /// the state's catch logs it and restarts at IniciarMensagem.
        /// </summary>
        private readonly byte[] bytesRecebidos = new byte[500];

        /// <summary>
        /// Report lines containing either tag are left out of the report text; they are matched
        /// against the lowercased line.
        /// </summary>
        private static readonly string[] ignorarTags = new[] { XTS3000Tags.SensorReceived, XTS3000Tags.WeighingIndexSensorReceived};
        /// <summary>
        /// Code page 437 maps each byte to exactly one char, so positions in mensagemRecebida line
        /// up with indices in bytesRecebidos.
        /// </summary>
        private static readonly Encoding decodificacao = Encoding.GetEncoding(437);
        /// <summary>
        /// Null while no report is being captured; holds the report text between header and
        /// trailer.
        /// </summary>
        private StringBuilder mensagemAtual;

        public TSR4000Serial(int tamanhoTag)
        {
            this.tamanhoTag = tamanhoTag;
            // Parsing always begins by waiting for STX.
            maquina = IniciarMensagem;
        }

        #region Eventos do protocolo        
        /// <summary>
        /// Evento responsável por notificar que uma mensagem foi decodificada
        /// </summary>
        public event DadoRecebidoEventHandler DadosRecebidos
        {
            add { dadosRecebidosEvento += value; }
            remove { dadosRecebidosEvento -= value; }
        }

        /// <summary>
        /// Evento responsável por notificar as aplicações que algo ocorreu na comunicação
        /// </summary>
        public event LogRecebidoEventHandler LogRecebido
        {
            add { logRecebidoEvento += value; }
            remove { logRecebidoEvento -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo veículo foi decodificada
        /// </summary>
        public event VeiculoRecebidoEventHandler VeiculoRecebido
        {
            add { veiculoRecebidoEvent += value; }
            remove { veiculoRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo roda foi decodificada
        /// </summary>
        public event RodaRecebidaEventHandler RodaRecebida
        {
            add { rodaRecebidaEvent += value; }
            remove { rodaRecebidaEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo sensor foi decodificada
        /// </summary>
        public event SensorRecebidoEventHandler SensorRecebido
        {
            add { sensorRecebidoEvent += value; }
            remove { sensorRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo trem foi decodificada
        /// </summary>
        public event TremRecebidoEventHandler TremRecebido
        {
            add { tremRecebidoEvent += value; }
            remove { tremRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo inicio trem foi decodificada
        /// </summary>
        public event InicioTremRecebidoEventHandler InicioTremRecebido
        {
            add { inicioTremRecebidoEvent += value; }
            remove { inicioTremRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo fim trem foi decodificada
        /// </summary>
        public event FimTremRecebidoEventHandler FimTremRecebido
        {
            add { fimTremRecebidoEvent += value; }
            remove { fimTremRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo estado dos sistemas foi decodificada
        /// </summary>
        public event EstadoSistemasRecebidoEventHandler EstadoSistemasRecebido
        {
            add { estadoSistemasRecebidoEvent += value; }
            remove { estadoSistemasRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que uma nova mensagem do tipo resumo de estados 
        /// dos sistemas foi decodificada
        /// </summary>
        public event ResumoEstadosSistemaRecebidoEventHandler ResumoEstadosSistemaRecebido
        {
            add { resumoEstadosSistemaRecebidoEvent += value; }
            remove { resumoEstadosSistemaRecebidoEvent -= value; }
        }

        /// <summary>
        /// Evento utilizado para informar outras camadas que um relatório está pronto para a impressão
        /// </summary>
        public event RelatorioProntoEventHandler RelatorioPronto
        {
            add { relatorioProntoEvent += value; }
            remove { relatorioProntoEvent -= value; }
        }
        #endregion

        #region Métodos de geração de novas mensagens

        /// <summary>
        /// The Report tag is used as a composite format string filled with the request's date and
        /// sequence number, and the result is framed by GeraMensagem.
        /// </summary>
        public string GeraMensagemRelatorio(TSR4000SolicitacaoRelatorio dadosSolicitacaoRelatorio)
        {
            return GeraMensagem(string.Format(XTS3000Tags.Report, 
                dadosSolicitacaoRelatorio.Data, dadosSolicitacaoRelatorio.Sequencial));
        }

        /// <summary>
        /// Confirmation and new-message requests are returned as plain text, without the
        /// STX/CRC/CKS framing of GeraMensagem.
        /// </summary>
        public string GeraMensagemConfirmacao(int sequencial)
        {
            return string.Format(XTS3000Tags.Confirmation, sequencial);
        }

        public string GeraMensagemSolicitacaoNovasMensagens()
        {
            return XTS3000Tags.AskNewMessages;
        }

        /// <summary>
        /// Framed in the same way as the report request.
        /// </summary>
        public string GeraMensagemAjusteData(DateTime dataRecebida)
        {
            return GeraMensagem(string.Format(XTS3000Tags.Setup, dataRecebida));
        }
        #endregion

        #region Métodos de formatação das mensagens

        /// <summary>
        /// Start state: stores the byte at index 0, so a frame in the buffer always begins with its
        /// STX; any byte other than STX or NAK is dropped and the state stays.
        /// </summary>
        private void IniciarMensagem(byte dado)
        {
            try
            {
                bytesRecebidos[0] = dado;
                tamanhoMensagem = 1;

                if (dado == 0x02) // STX = 02 - Inicio da mensagem
                {
                    maquina = ObterTamanhoMensagem;
                }
                else if (dado == 0x15) // NAK = 21. Falha na transmissão
                {
                    // NAK is reported as an unrecognised message whose text is the decimal byte
                    // value, "21".
                    dadosRecebidosEvento(EnumTSR4000TipoMensagem.NaoReconhecido, null, dado.ToString());
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Debug, "Iniciar mensagem: leitura interrompida.");
                maquina = IniciarMensagem;
            }
            catch (Exception error)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, $"Iniciar mensagem: {error.Message}.\r\nEm:\r\n{error.StackTrace}");
                maquina = IniciarMensagem;
            }
        }

        /// <summary>
        /// CRC is computed over the message bytes only, while CKS is computed over STX, message and
        /// CRC together, so the checksum also covers the CRC; bytes come from Encoding.Default, not
        /// the code page used on reception.
        /// </summary>
        private string GeraMensagem(string mensagemEnviar)
        {
            /*---> Compõe a mensagem no formato IXXX + Mensagem + CRC + CKS<--*/
            string resultadoCrc = VerificadoresMensagem.CalcularCrc(Encoding.Default.GetBytes(mensagemEnviar));
            string mensagemCrc = '\u0002' + mensagemEnviar + resultadoCrc; //STX + Mensagem + CRC
            string resultadoCks = VerificadoresMensagem.CalcularCks(Encoding.Default.GetBytes(mensagemCrc));
            mensagemCrc = mensagemCrc + resultadoCks + '\u000D'; //STX + Mensagem + CRC + CKS + ETX
            return mensagemCrc;
        }

        /// <summary>
        /// Second state: collects the two bytes after STX, buffer indices 1 and 2.
        /// </summary>
        private void ObterTamanhoMensagem(byte dado)
        {
            try
            {
                bytesRecebidos[tamanhoMensagem] = dado;
                tamanhoMensagem++;

                if (tamanhoMensagem == 3)
                {
                    // The two characters are read as hex, e.g. "1A" gives 26; non-hex characters
                    // make Convert throw FormatException, which the catch logs before restarting.
                    tamanhoMensagemEnviada = Convert.ToInt32(decodificacao.GetString(bytesRecebidos, 1, 2), 16);
                    maquina = ObterCorpoMensagem;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Debug, "Iniciar mensagem: leitura interrompida.");
                maquina = IniciarMensagem;
            }
            catch (Exception error)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, $"Iniciar mensagem: {error.Message}.\r\nEm:\r\n{error.StackTrace}");
                maquina = IniciarMensagem;
            }
        }

        /// <summary>
        /// Third state: the end of the frame is detected only by the LF byte.
        /// </summary>
        private void ObterCorpoMensagem(byte dado)
        {
            try
            {
                bytesRecebidos[tamanhoMensagem] = dado;
                tamanhoMensagem++;

                if (dado == 0x0A) // LF - Fim da mensagem
                {
                    mensagemRecebida = decodificacao.GetString(bytesRecebidos, 0, tamanhoMensagem);
                    // The payload skips STX and the two length characters and drops the last eight
                    // characters; a 20-char frame gives Substring(3, 9), characters 3 to 11.
                    // Frames shorter than 11 characters make Substring throw and are logged below.
                    dataRecebida = mensagemRecebida.Substring(3, tamanhoMensagem - 11);
                    DecodificarMensagem();
                    // Back to the start state so the next byte is checked for STX; if
                    // DecodificarMensagem throws, the catch resets the state instead.
                    maquina = IniciarMensagem;
                    mensagemRecebida = dataRecebida = null;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Debug, "Iniciar mensagem: leitura interrompida.");
                maquina = IniciarMensagem;
            }
            catch (Exception error)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, $"Iniciar mensagem: {error.Message}.\r\nEm:\r\n{error.StackTrace}");
                maquina = IniciarMensagem;
            }
        }
        #endregion

        #region Métodos de captura de relatórios

        /// <summary>
        /// A header arriving while a report is open logs an error and replaces the builder,
        /// discarding the earlier text.
        /// </summary>
        private void IniciarRelatorio(string tag)
        {
            if (mensagemAtual != null)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, "Relatório: Novo relatório sendo inicializado antes do fim de outro." + Environment.NewLine + tag);
            }

            logRecebidoEvento(EnumTSR4000TipoLog.Informacao, "Relatório: Evento de inicio do relatório." + Environment.NewLine + tag);
            mensagemAtual = new StringBuilder();
        }        

        /// <summary>
        /// The message still begins with its six-character tag, which Substring(6) strips; a
        /// message shorter than six characters makes it throw ArgumentOutOfRangeException.
        /// </summary>
        private void ObterElementosRelatorio(string tag)
        {
            logRecebidoEvento(EnumTSR4000TipoLog.Debug, "Obter elementos recebido: " + tag);
            string informacao = tag.Substring(6);

            if (mensagemAtual == null)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, "Relatorio: " + tag);
                return;
            }

            var tagUpper = informacao.ToLower();
            // A reinit line raises RelatorioPronto with null at once, while capture of the current
            // report continues.
            if (tagUpper.Contains(XTS3000Tags.ReinitReportHeader))
            {
                //Alertar sistema que o relatório está sendo zerado
                relatorioProntoEvent(null);
            }

            // A line is skipped if its lowercased text contains any of the ignored tags.
            if (ignorarTags.Any(tagUpper.Contains))
            {
                return;
            }

            //Adicionando tag recebida
            mensagemAtual.AppendLine(informacao);
        }

        /// <summary>
        /// Publishes the collected text, unless no report was started or the text marks a reinit.
        /// </summary>
        private void FinalizarRelatorio(string tag)
        {
            if (mensagemAtual == null)
            {
                logRecebidoEvento(EnumTSR4000TipoLog.Erro, $"Relatório: Notificado fim do relatório antes de seu " +
                    $"inicio.{Environment.NewLine}{tag}");
                return;
            }

            string textoCompleto = mensagemAtual.ToString();
            // Cleared before the checks below, so the next header starts a new report even when
            // this one is dropped.
            mensagemAtual = null;

            // A report containing the reinit header is dropped without raising RelatorioPronto;
            // this test is case-sensitive on the original text, unlike the lowercased test on each
            // line.
            if (textoCompleto.Contains(XTS3000Tags.ReinitReportHeader))
            {
                return;
            }

            logRecebidoEvento(EnumTSR4000TipoLog.Informacao, $"Relatório: Evento recebido fim do relatório." +
                $"{Environment.NewLine}{tag}");
            relatorioProntoEvent(textoCompleto);
        }
        #endregion

        #region Métodos de decodificação da mensagem
        /// <summary>
        /// Only the three report tags are handled; any other message is logged as unidentified.
        /// </summary>
        private void InterpretarMensagem(string mensagem)
        {
            // Messages of six characters or fewer are used whole and not uppercased; longer ones
            // keep only their first six characters, uppercased.
            string tag = mensagem.Length <= 6 ? mensagem : mensagem.Substring(0, 6).ToUpper();

            // Tags are tested with Contains in this order and the first match wins, so a tag value
            // anywhere within the six characters counts.
            if (tag.Contains(XTS3000Tags.ReportDataHeader))
            {
                ObterElementosRelatorio(mensagem);
                return;
            }

            if (tag.Contains(XTS3000Tags.ReportHeader))
            {
                IniciarRelatorio(mensagem);
                return;
            }

            if (tag.Contains(XTS3000Tags.ReportTrailer))
            {
                FinalizarRelatorio(mensagem);
                return;
            }

            logRecebidoEvento(EnumTSR4000TipoLog.Erro, "Tag não identificada: " + tag + " -" + mensagem);
        }

        #region Algoritmos utilizados para interpretar a mensagem
        /// <summary>
        /// The two characters before the last two hold the received checksum, which is compared
        /// with a CKS computed over all bytes before it, STX included. For a 20-byte frame, bytes 0
        /// to 15 are summed and characters 16 and 17 hold the checksum.
        /// </summary>
        private bool ValidarCKS()
        {
            int tamanhoDados = tamanhoMensagem - 4;
            string ckSum = mensagemRecebida.Substring(tamanhoDados, 2);
            string resultado = VerificadoresMensagem.CalcularCks(bytesRecebidos.Take(tamanhoDados));
            return ckSum == resultado;
        }
        #endregion

        #endregion
    }
}

/*
 * Drives a network manager reached over a serial port whose frames are parsed by FrameProtocol.
 * Outgoing requests are queued by AdicionaNaFilaDeTransmissao and sent one at a time from the
 * protocol's state-change callback, which also stores frames whose response code is 6 in a receive
 * list. A background thread started by Inicializa drains that list about every 10 ms in Trata.
 * Trata fills the version string, the list of scales to update, or a per-scale table that
 * ObtemMensagemGR reads later. SolicitaVersao and ObtemBalancasParaAtualizar queue a request and
 * poll a flag set by Trata for up to 4000 ms, so they only return data after Inicializa has opened
 * the port and started the thread.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Alnolor.Componentes;
using System.Collections;
using System.Threading;
using Alnolor.MGV6.Comunicacao.Handlers;

namespace Alnolor.MGV6.Comunicacao
{
    /// <summary>
    /// Implementa a classe GerenciadorRede. 
    /// </summary>
    public class GerenciadorRede : Periferico
    {
        #region Constantes
        /// <summary>
        /// Constantes do protocolo de comunicação entre MGV e GR.
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Contante que informa o número de carga inválido, CONSTANTE QUE NÃO PODE SER USADA NO ARQUIVO DE CONFIGURAÇÃO!!!
            /// </summary>
            public const string NCARGA_ZERO = "0000";
            /// <summary>
            /// Formato de Número de Carga (sempre com 4 dígitos)
            /// </summary>
            public const string FORMATO_NCARGA = "{0:0000}";
            /// <summary>
            /// Timeout de comunicação da maioria dos comandos em milissegundos
            /// </summary>
            public const int TIMEOUT_COMUNICACAO = 4000;
        }
        /// <summary>
        /// Constantes de Comando do protocolo de comunicação entre MGV e GR.
        /// </summary>
        public struct OPCODES
        {
            /// <summary>
            /// Comando que faz a solicitação da situação da Balança e resgata os dados do peso e dos fatores.
            /// </summary>
            public const string SITUACAO_BALANCA = "B";
            /// <summary>
            /// Solicita a Versão do Firmware do Gerenciador
            /// </summary>
            public const string VERSAO_GERENCIADOR = "Hh";
            /// <summary>
            /// Comando que devolve a lista balanças que precisam ter as cargas atualizadas.
            /// </summary>
            public const string BALANCAS_PRECISAM_CARGA = "Hr";
            /// <summary>
            /// Confirma que o GR recebeu o comando.
            /// </summary>
            public const byte RETORNO_FAST = 63;
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised by GeraDebugComunicao only while GeraLogDebug is true and a handler is attached.
        /// With debug off, no message is built at all.
        /// </summary>
        public event DebugHandler OnDebugMsg;
        /// <summary>
        /// Raised by GeraLogComunicacao whenever a handler is attached, regardless of GeraLogDebug.
        /// </summary>
        public event LogComunicacaoHandler OnLogComunicacao;
        #endregion Events
        #region Membros
        /// <summary>
        /// Filled by the protocol callback and drained by the background thread, both under a
        /// lock on the list.
        /// </summary>
        private List<byte[]> _mensagensRx = new List<byte[]>();
        /// <summary>
        /// Outgoing frames. Index 0 is the frame in flight, and the state callback resends it until
        /// it is accepted or has been tried three times. The list is guarded by a lock on itself.
        /// </summary>
        private List<byte[]> _mensagensTx = new List<byte[]>();
        /// <summary>
        /// Number of sends of the current head frame. It returns to 0 whenever that frame is
        /// removed from the queue.
        /// </summary>
        private int _tentativas = 0;
        /// <summary>
        /// Maps an int scale code to a List&lt;byte[]&gt; of frames whose opcode byte is zero.
        /// Trata fills it on the background thread and ObtemMensagemGR reads it.
        /// </summary>
        private Hashtable _tabelaFastBalencas = new Hashtable();
        /// <summary>
        /// Loop flag for the background thread. Inicializa sets it before starting the thread, and
        /// Encerra clears it.
        /// </summary>
        private bool _arrumaGR = false;
        private string _versao;
        /// <summary>
        /// Set by Trata when an 'Hh' reply is decoded. SolicitaVersao resets it and then polls it
        /// until it is true or the timeout expires.
        /// </summary>
        private bool _respostaVersaoRecebida = false;
        /// <summary>
        /// True between a successful Abre in Inicializa and the next Encerra. Most public requests
        /// do nothing while it is false.
        /// </summary>
        private bool _gerenciadorRedeDisponivel = false;

        /// <summary>
        /// Scale numbers flagged in 'B' replies. ObtemBalancasParaAtualizar clears it before each
        /// request and returns this same list instance to the caller.
        /// </summary>
        private List<int> _balancasParaAtualizar = new List<int>();
        /// <summary>
        /// Set by ProcessaOpcodeB on the background thread and polled by
        /// ObtemBalancasParaAtualizar.
        /// </summary>
        private bool _respostaAtualizacaoRecebida = false;
        private bool _geraLogarDebug = false;
        #endregion Membros
        #region Properties
        public string Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }
        public bool GerenciadorRedeDisponivel
        {
            get { return _gerenciadorRedeDisponivel; }
        }
        public bool GeraLogDebug
        {
            get { return _geraLogarDebug; }
            set { _geraLogarDebug = value; }
        }
        #endregion
        #region logger
        /// <summary>
        /// The timestamp is taken when the message is built, not when a handler processes it.
        /// </summary>
        public void GeraDebugComunicao(string mensagem)
        {
            if (OnDebugMsg != null && GeraLogDebug)
            {
                DebugMessage debugMessage = new DebugMessage();
                debugMessage.Mensagem = mensagem;
                debugMessage.DataMensagem = DateTime.Now;
                OnDebugMsg(this, debugMessage);
            }
        }
        public void GeraLogComunicacao(string metodo, Exception err, string classe, Alnolor.Componentes.Logger.CategoriaLogAplicacao categoriaLogAplicacao)
        {
            if (OnLogComunicacao != null)
            {
                LogComunicacao logComunicacao = new LogComunicacao();
                logComunicacao.Metodo = metodo;
                logComunicacao.Erro = err;
                logComunicacao.Classe = classe;
                logComunicacao.Categoria = categoriaLogAplicacao;
                OnLogComunicacao(this, logComunicacao);
            }
        }
        #endregion
        #region Construtor
        public GerenciadorRede()
        {
            // Creates the frame parser whose state changes drive GerenciadorRede_OnConfigAlterada.
            // The serial defaults set here are set again in full by Inicializa.
            this.ProtocoloComunicacao = new FrameProtocol();
            this.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.Serial;
            ((FrameProtocol)this.ProtocoloComunicacao).RemoveStateChanged(new EventHandler(GerenciadorRede_OnConfigAlterada));
            ((FrameProtocol)this.ProtocoloComunicacao).AddStateChanged(new EventHandler(GerenciadorRede_OnConfigAlterada));
            this.AssociaFuncaoAoEventoOnDadosProntos(new DadosProtocoloEventHandler(ComandosRecebimento));
        }

        /// <summary>
        /// Trata a recepção dos dados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComandosRecebimento(object sender, DadosProtocoloEventArgs e)
        {
            // Empty deliveries are dropped. Any other bytes are handed to the frame parser.
            if (ProtocoloComunicacao != null && e.QtdBytes > 0)
            {
                ProtocoloComunicacao.TrataDados(e.Dado);
            }
        }
        #endregion
        #region Métodos Privados
        /// <summary>
        /// Trata a mudança de estado do protocolo: guarda a mensagem recebida e envia a próxima mensagem da fila.
        /// </summary>
        private void GerenciadorRede_OnConfigAlterada(object sender, EventArgs e)
        {
            byte[] debug;
            bool enviado = false;
            // Reads the address byte, the response code and the received payload from the parser.
            // The payload is copied into a new array, so the stored frame is not the parser's own
            // buffer.
            byte opcodeMensagem = ((FrameProtocol)this.ProtocoloComunicacao).GetAddress();
            byte opcodeMensagem2 = ((FrameProtocol)this.ProtocoloComunicacao).GetResponseCode();
            byte[] msgRecebida = new byte[((FrameProtocol)this.ProtocoloComunicacao).GetReceivedByteCount()];
            System.Buffer.BlockCopy(((FrameProtocol)this.ProtocoloComunicacao).GetReceivedMessage(), 0, msgRecebida, 0, msgRecebida.Length);
            // Logs only when something arrived, so idle events produce no debug line.
            if(opcodeMensagem!=0 || msgRecebida.Length!=0)
            {
                GeraDebugComunicao(string.Format("EVENTO na camada de comunicação serial: Opcode {0} recebido:  '{1}'   '{2}'", opcodeMensagem.ToString(), Metodos.ConvertByteListToHexadecimal(msgRecebida, true), Metodos.ConvertByteListToString(msgRecebida)));
            }
            // Only frames with response code 6 are kept for Trata; all other received data is
            // discarded here.
            if (opcodeMensagem2 == 6)
            {
                lock (_mensagensRx) _mensagensRx.Add(msgRecebida);
            }

            // The head frame is removed once the address byte is 6, or after three tries, and then
            // the current head is sent with its try count raised. Example with no 6 replies: the
            // frame is sent on events 1, 2 and 3 (tries 1 to 3), and on event 4 it is dropped and
            // the next frame, if any, is sent as try 1.
            lock (_mensagensTx)
            {
            if (_mensagensTx.Count > 0)
            {
                if (opcodeMensagem == 6 || _tentativas >= 3)    //VERIFICA SE OPCODE 6 RECEBIDO OK;
                {
                    _mensagensTx.RemoveAt(0);
                    _tentativas = 0;
                }
                if (_mensagensTx.Count > 0) // Verifica ainda existem mensagens para serem enviadas !
                {
                    _tentativas++;
                    enviado = true;
                    GeraDebugComunicao(string.Format("Evento método envia mensagem da camada de comunicação: Opcode {0} mensagem enviada:  '{1}'   '{2}'", opcodeMensagem2.ToString(), Metodos.ConvertByteListToHexadecimal(_mensagensTx[0], true), Metodos.ConvertByteListToString(_mensagensTx[0])));
                    base.EnviaMensagemPeriferico(_mensagensTx[0], false, 1024); // Envia mensagem na lista de transmitidos !
                }
            }
            }
            // Every event ends in exactly one EnviaMensagemPeriferico call. When nothing is left
            // in the queue, an empty array is sent instead.
            if (!enviado)
            {
                debug = new byte[0];
                if (opcodeMensagem2!=0)
                {
                    GeraDebugComunicao(string.Format("Evento método envia mensagem da camada de comunicação: Opcode {0} mensagem enviada:  '{1}'   '{2}'", opcodeMensagem2.ToString(), Metodos.ConvertByteListToHexadecimal(debug, true), Metodos.ConvertByteListToString(debug)));
                }
                base.EnviaMensagemPeriferico(debug, false, 1024); // Envia mensagem 
            }
        }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Copies the first qtdBytes of msgToSend, so later changes to the caller's array don't
        /// affect the queued frame. It returns false if the copy throws, for example when msgToSend
        /// is null or qtdBytes exceeds its length. The frame goes out on a later state event, not
        /// here.
        /// </summary>
        public bool AdicionaNaFilaDeTransmissao(byte[] msgToSend, int qtdBytes)
        {
            bool retorno = false;
            byte[] bTemp;
            try
            {
                bTemp = new byte[qtdBytes];
                System.Buffer.BlockCopy(msgToSend, 0, bTemp, 0, qtdBytes);
                lock (_mensagensTx) _mensagensTx.Add(bTemp);
                retorno = true;
                GeraDebugComunicao(string.Format("Evento Adiciona na fila de transmissão: MensagensTx.Count={0} {1}", _tentativas, Metodos.ConvertByteListToString(bTemp)));
            }
            catch
            {
                retorno = false;
            }
            return retorno;
        }

        #region Versão do Gerenciador de Rede
        public string SolicitaVersao()
        {
            string versao = string.Empty;
            if (_gerenciadorRedeDisponivel)
            {
                // Request frame: two zero bytes followed by the two opcode characters of
                // VERSAO_GERENCIADOR.
                byte[] tabRequest = new byte[4];
                int pos = 0;
                tabRequest[pos++] = 0;
                tabRequest[pos++] = 0;
                tabRequest[pos++] = (byte)'H';
                tabRequest[pos++] = (byte)'h';
                this.AdicionaNaFilaDeTransmissao(tabRequest, pos);
                // Polls every 2 ms for up to TIMEOUT_COMUNICACAO (4000 ms), blocking the caller
                // while Trata decodes the reply on the background thread. It returns an empty
                // string on timeout or when the manager is not available.
                TimeSpan diferenca = new TimeSpan();
                _respostaVersaoRecebida = false;
                DateTime agoraAgora = DateTime.Now;
                long primeiroTick = agoraAgora.Ticks;
                do
                {
                    Thread.Sleep(2);
                    agoraAgora = DateTime.Now;
                    diferenca = new TimeSpan(agoraAgora.Ticks - primeiroTick);
                } while (
                    !_respostaVersaoRecebida &&
                    diferenca.TotalMilliseconds < CONSTANTES.TIMEOUT_COMUNICACAO);
                if (_respostaVersaoRecebida)
                {
                    versao = Versao;
                }
            }
            return versao;
        }
        #endregion Versão do Gerenciador de Rede
        /// <summary>
        /// Opens the port only once, at 115200 baud, even parity, 8 data bits and one stop bit,
        /// then starts the background loop. It returns false when utilizaGR is false, when the
        /// manager is already available, or when Abre fails.
        /// </summary>
        public bool Inicializa(bool utilizaGR, Nullable<int> portaSerial )
        {
            bool Retorno = false;
            try
            {
                if (utilizaGR)
                {
                    if (!_gerenciadorRedeDisponivel)
                    {
                         this.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.Serial;
                        // The port number is appended to the Windows device-namespace prefix \\.\
                        // to form the port path.
                        this.PortaSerial = @"\\.\" + portaSerial.ToString();
                        this.BaudRate = 115200;
                        this.Paridade = Parity.Even;
                        this.StopBits = StopBits.One;
                        this.DataBits = 8;
                        ((FrameProtocol)this.ProtocoloComunicacao).ResetState();
                        bool portaAberta = Abre();
                        if (portaAberta)
                        {
                            this._gerenciadorRedeDisponivel = true;
                            Thread t = new Thread(new ThreadStart(ThreadGerenciaEnvioRecepcao));
                            t.Name = "GR.ThreadGerenciaEnvioRecepcao";
                            t.IsBackground = true;
                            // The flag must be true before Start, or the loop would exit on its
                            // first check.
                            _arrumaGR = true;
                            t.Start();
                            Retorno = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return Retorno;
        }
        /// <summary>
        /// Returns true without doing anything when not initialized; otherwise it returns the
        /// result of Fecha.
        /// </summary>
        public bool Encerra()
        {
            bool retorno = true;
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // Stops the background loop after its current pass and clears
                    // _gerenciadorRedeDisponivel, so a later Inicializa reopens the port.
                    _arrumaGR = false;
                    retorno = Fecha();
                    _gerenciadorRedeDisponivel = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retorno;
        }
        /// <summary>
        /// Função que roda em Thread assincrona, verifica os comandos que o GR deve processar e os envia.
        /// </summary>
        private void ThreadGerenciaEnvioRecepcao()
        {
            // Runs Trata, then sleeps 10 ms, until Encerra clears _arrumaGR. A pass already under
            // way finishes first.
            while (_arrumaGR)
            {
                Trata();
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Método que remove a relação de balanças para atualizar.
        /// </summary>
        /// <param name="balanca">Balança que será removida.</param>
        public void LimpaListaBalanca(int balanca)
        {
            // Drops every stored frame for that scale, so ObtemMensagemGR returns null for it
            // until Trata stores new ones.
            if (_tabelaFastBalencas.ContainsKey(balanca))
                _tabelaFastBalencas.Remove(balanca);
        }
        /// <summary>
        /// Processa as mensagens recebidas do G.R.
        /// </summary>
        private void Trata()
        {
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // Snapshot then clear under the same lock the receive path uses.
                    List<byte[]> entrada;
                    lock (_mensagensRx)
                    {
                        // Copying and clearing under the lock lets the receive callback keep
                        // adding frames while this pass decodes the copy.
                        entrada = new List<byte[]>(_mensagensRx);
                        _mensagensRx.Clear();
                    }
                    foreach (byte[] Entr in entrada)
                    {
                        try
                        {
                        // Only frames whose first byte is 1 are decoded; a frame with any other
                        // first byte is only logged.
                        if (Entr[0] == 1)
                        {
                            // The opcode is one character, or two when the first is non-zero, and
                            // is then trimmed. For example, 'H','h' gives "Hh", and 'B',' ' gives
                            // "B " trimmed to "B". A zero byte gives the one-character string
                            // "\0".
                            string opcode = ((char)Entr[1]).ToString();
                            if (opcode != "\0")
                                opcode += ((char)Entr[2]).ToString();
                            switch (opcode.Trim())
                            {
                                case OPCODES.VERSAO_GERENCIADOR:
                                    // The version text is built from the characters at offsets 3
                                    // to 5, with a dot after the first. Setting the flag
                                    // afterwards releases SolicitaVersao's wait.
                                    _versao = ((char)Entr[3]).ToString();
                                    _versao += "." + ((char)Entr[4]).ToString();
                                    _versao += ((char)Entr[4]).ToString();
                                    _versao += ((char)Entr[5]).ToString();
                                    _respostaVersaoRecebida = true;
                                    break;
                                case OPCODES.SITUACAO_BALANCA:
                                    // Processa o comando
                                    ProcessaOpcodeB(Entr);
                                    break;

                                case "\0":
                                    // Frames with a zero opcode are stored per scale; bytes 4-5
                                    // hold the scale code as two ASCII digits, e.g. "0","7" gives
                                    // 7. Non-digits throw and skip that frame.
                                    if (Entr.Length >= 6)
                                    {
                                        string str = ((char)Entr[4]).ToString();
                                        str += ((char)Entr[5]).ToString();
                                        int codBalanca = Convert.ToInt32(str);
                                        // The list is created with the first frame for a scale and
                                        // grows with each later one until LimpaListaBalanca
                                        // removes it.
                                        if (!_tabelaFastBalencas.Contains(codBalanca))
                                        {
                                            _tabelaFastBalencas.Add(codBalanca, new List<byte[]>());
                                        }
                                        lock (_tabelaFastBalencas)
                                        ((List<byte[]>)_tabelaFastBalencas[codBalanca]).Add(Entr);
                                    }
                                    break;
                                default:
                                    GeraDebugComunicao(string.Format("Opcode Ignorado: '{0}'", opcode.Trim()));
                                    break;
                            }
                        }
                        else
                        {
                            GeraDebugComunicao("Ignora opcode 6 ou 15 da resposta do GR");
                        }
                        }
                        catch (Exception ex)
                        {
                            // A malformed frame is logged and skipped, so the rest of the snapshot
                            // is still processed.
                            GeraDebugComunicao(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GeraDebugComunicao(ex.Message);
            }
        }
        /// <summary>
        /// Recupera a mensagem processada em segundo plano pelo gerenciador
        /// </summary>
        /// <param name="balanca">Código da Balança</param>
        /// <param name="opcodeToCheck">Opcode da mensagem desejada </param>
        /// <returns>Mensagem solicitada ou null (se mensagem não encontrada)</returns>
        public byte[] ObtemMensagemGR(int balanca, string opcodeToCheck)
        {
            // Searches a copy of the scale's list, taken under the lock, and returns the bytes
            // after offset 4 of the first frame whose opcode matches; for example, a 10-byte frame
            // yields 6 bytes. Every stored frame has a zero opcode byte, so a match needs
            // opcodeToCheck to be "\0". Frames are not removed, so repeated calls return the same
            // first match. The result is null if the scale is absent or nothing matches.
            byte[] resposta = null;
            try
            {
                if (_tabelaFastBalencas.Contains(balanca))
                {
                    List<byte[]> listaFast;
                    lock (_tabelaFastBalencas)
                        listaFast = new List<byte[]>(((List<byte[]>)_tabelaFastBalencas[balanca]));
                    foreach (byte[] Entr in listaFast)
                    {
                        if (resposta == null)
                        {
                            string opcodeMsg = ((char)Entr[1]).ToString();
                            if (opcodeMsg != "\0")
                                opcodeMsg += ((char)Entr[2]).ToString();
                            if (opcodeMsg == opcodeToCheck)
                            {
                                resposta = new byte[Entr.Length - 4];
                                System.Buffer.BlockCopy(Entr, 4, resposta, 0, resposta.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                resposta = null;
                GeraDebugComunicao("Erro obtendo mensagem: " + ex.Message);
            }
            return resposta;
        }
        /// <summary>
        /// Atualiza a tabela de numerController das balanças.
        /// </summary>
        /// <param name="tabelaNCarga">Tabela com numerContorollers.</param>
        public void AtualizaNumeroCarga(Hashtable tabelaNCarga)
        {
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // Builds an 'Hn' frame of 4 header bytes plus 2 bytes for each scale from 1 to
                    // 64, so 4 + 128 = 132 bytes.
                    byte[] dados = new byte[132];
                    int i = 0;
                    dados[i++] = 0;
                    dados[i++] = 0;
                    dados[i++] = (byte)'H';
                    dados[i++] = (byte)'n';

                    byte[] str = null;
                    byte[] nCargaBcd = null;
                    for (int ind = 1;
                         ind <= 64;
                         ind++)
                    {
                        // Keys must be boxed ints to be found, and values must be ints, or the
                        // cast throws; that exception is caught and logged, and nothing is queued.
                        // Each value is formatted to four digits (37 becomes "0037"), and missing
                        // scales send "0000". AsciiToBcd then turns the text into the scale's two
                        // bytes.
                        if (tabelaNCarga.Contains(ind))
                        {
                            str = Metodos.ConvertStringToByteList(string.Format(CONSTANTES.FORMATO_NCARGA,
                                                                      (int)tabelaNCarga[ind]));
                        }
                        else
                        {
                            str = Metodos.ConvertStringToByteList(CONSTANTES.NCARGA_ZERO);
                        }

                        nCargaBcd = new byte[2];
                        Metodos.AsciiToBcd(str, 2, nCargaBcd);

                        System.Buffer.BlockCopy(nCargaBcd, 0, dados, i, 2);
                        i += 2;
                    }
                    this.AdicionaNaFilaDeTransmissao(dados, i);
                }
            }
            catch (Exception ex)
            {
                GeraDebugComunicao(ex.Message);
            }
        }

        /// <summary>
        /// Processa mensagem de retorno ao comando 'B'
        /// </summary>
        /// <param name="mensagem"></param>
        /// <returns></returns>
        private void ProcessaOpcodeB(byte[] mensagem)
        {
            // Each byte from offset 3 onward stands for one scale, starting at scale 1, and any
            // non-zero byte adds that scale's number. For example, bytes 0, 5, 0 at offsets 3 to 5
            // add scale 2. The list is not cleared here.
            int pos = 3;
            int nBalanca;
            //verifica balanças que precisam de atualização com o sinal de '1'
            for (nBalanca = 1; pos < mensagem.Length; pos++, nBalanca++)
            {
                if (mensagem[pos] != 0)
                {
                    _balancasParaAtualizar.Add(nBalanca);
                }
            }
            _respostaAtualizacaoRecebida = true;
        }
        /// <summary>
        /// Retorna as balanças que precisam atualizar os fatores.
        /// </summary>
        public List<int> ObtemBalancasParaAtualizar()
        {
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // Clears the shared list, queues 'Hr' and waits up to 4000 ms for the 'B'
                    // reply that ProcessaOpcodeB handles.
                    _balancasParaAtualizar.Clear();
                    byte[] dados = new byte[4];
                    int i = 0;
                    dados[i++] = 0;
                    dados[i++] = 0;
                    dados[i++] = (byte)'H';
                    dados[i++] = (byte)'r';
                    this.AdicionaNaFilaDeTransmissao(dados, i);
                    TimeSpan diferenca = new TimeSpan();
                    _respostaAtualizacaoRecebida = false;
                    DateTime agoraAgora = DateTime.Now;
                    long primeiroTick = agoraAgora.Ticks;
                    do
                    {
                        Thread.Sleep(2);
                        agoraAgora = DateTime.Now;
                        diferenca = new TimeSpan(agoraAgora.Ticks - primeiroTick);
                    } while (
                        !_respostaAtualizacaoRecebida &&
                        diferenca.TotalMilliseconds < CONSTANTES.TIMEOUT_COMUNICACAO);
                    // Reusing dados is fine because AdicionaNaFilaDeTransmissao queued a copy. The
                    // follow-up frame differs only in byte 2, which becomes 't'. On timeout no
                    // follow-up is sent.
                    if (_respostaAtualizacaoRecebida)
                    {
                        //Avisa que precisa atualizar
                        dados[2] = (byte)'t';
                        this.AdicionaNaFilaDeTransmissao(dados, i);
                    }
                }
            }
            catch (Exception ex)
            {
                GeraDebugComunicao(ex.Message);
            }
            // The internal list itself is returned, so its contents change on the next call.
            return _balancasParaAtualizar;
        }
        #endregion
    }
}

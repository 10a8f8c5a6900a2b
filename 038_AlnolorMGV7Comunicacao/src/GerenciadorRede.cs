using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comunicacao.Protocolos;
using Alnolor.Componentes;
using System.IO.Ports;
using System.Threading;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Comunicacao
{
    /// <summary>
    /// Gerenciador de Rede ( Spectrum )
    /// </summary>
    public class GerenciadorRede : Periferico
    {
        /// <summary>
        /// Constantes da aplicacao
        /// </summary>
        public struct CONSTANTES
        {
            /// <summary>
            /// Numero da Carga Zerado
            /// </summary>
            public const string NCARGA_ZERO = "0000";

            /// <summary>
            /// Formatacao do Numero da Carga
            /// </summary>
            public const string FORMATO_NCARGA = "{0:0000}";

            /// <summary>
            /// Timeout de comunicacao
            /// </summary>
            public const int TIMEOUT_COMUNICACAO = 4000;

        }

        /// <summary>
        /// Opcodes utilizados na aplicacao
        /// </summary>
        public struct OPCODES
        {
            /// <summary>
            /// Situação Balança
            /// </summary>
            public const string SITUACAO_BALANCA = "B";

            /// <summary>
            /// Versao do Gerenciador de Rede
            /// </summary>
            public const string VERSAO_GERENCIADOR = "Hh";

            /// <summary>
            /// Balancas que precisam serem atualizadas
            /// </summary>
            public const string BALANCAS_PRECISAM_CARGA = "Hr";

            /// <summary>
            /// Opcode de retorno do Fast
            /// </summary>
            public const byte RETORNO_FAST = 0x3F;
        }

        /// <summary>
        /// Lista que recebe os Bytes que serão enviados para a Balança
        /// </summary>
        private List<byte[]> _listaRecebeGerenciadorShared = new List<byte[]>();

        /// <summary>
        /// Lista temporaria da resposta da balanca 
        /// </summary>
        private List<byte[]> _respostaBalanca = new List<byte[]>();

        /// <summary>
        /// Controle da tentativa de decrementar a fila
        /// </summary>
        private int _tentativaDecrementaFila;

        /// <summary>
        /// Controle de Inicializacao + Thread de Leitura
        /// </summary>
        private bool _gerenciadorRedeDisponivel;

        /// <summary>
        /// Controle de execucao
        /// </summary>
        private bool _gerenciador;

        /// <summary>
        /// Versao do Gerenciador de Rede
        /// </summary>
        private string _versao;

        /// <summary>
        /// Controle de resposta
        /// </summary>
        private bool _respostaVersao;

        /// <summary>
        /// Tabela de Respostas Balancas
        /// </summary>
        private System.Collections.Hashtable _tabelaRespostaBalancas = new System.Collections.Hashtable();

        /// <summary>
        /// Controle de resposta
        /// </summary>
        private bool _respostaListaBalancas;

        /// <summary>
        /// Balancas que precisam ser atualizadas
        /// </summary>
        private List<int> _balancasPrecisamSerAtualizadas = new List<int>();

        /// <summary>
        /// Gera log de debug?
        /// </summary>
        private bool _geraLogDebug;

        /// <summary>
        /// Construtor da Gerenciador de Rede
        /// </summary>
        public GerenciadorRede()
        {

            // The protocol has to exist before the event hookups below, because they cast
            // ProtocoloComunicacao to ProtocoloGerenciadorRede.
            ProtocoloComunicacao = new ProtocoloGerenciadorRede();
            MeioComunicacao = Componentes.MeioComunicacao.GERENCIADOR_REDE;
            (ProtocoloComunicacao as ProtocoloGerenciadorRede).OnProcessoFila += new EventHandler(ProcessaFilaTransmissao);
            (ProtocoloComunicacao as ProtocoloGerenciadorRede).OnPuttingPacketFilasTransmissao += new EventHandler(ProcessaFilaTransmissao);
            // The two ProcessaFilaTransmissao overloads split the work: this one feeds raw bytes
            // to the protocol, and the EventArgs one reacts once the protocol has a full packet.
            AssociaFuncaoAoEventoOnDadosProntos(ProcessaFilaTransmissao);

        }

        /// <summary>
        /// Evento debug
        /// </summary>
        public event DebugHandler OnDebugMsg;

        /// <summary>
        /// Evento que gera o log de comunicacao
        /// </summary>
        public event LogComunicacaoHandler OnLogComunicacao;


        /// <summary>
        /// Versão do Gerenciador de Rede
        /// </summary>
        public string Versao
        {
            get
            {
                return _versao;
            }
            set
            {
                _versao = value;
            }
        }

        /// <summary>
        /// Disponibilidade do Gerenciador de Rede
        /// </summary>
        public bool GerenciadorRedeDisponivel
        {
            get
            {
                return _gerenciadorRedeDisponivel;
            }
        }

        /// <summary>
        /// Gera Log  de Debug
        /// </summary>
        public bool GeraLogDebug
        {
            get
            {
                return _geraLogDebug;
            }
            set
            {
                _geraLogDebug = value;
            }
        }

        /// <summary>
        /// Gera Debug
        /// </summary>
        /// <param name="mensagem"></param>
        public void GeraDebugComunicao(string mensagem)
        {
            // Debug messages are raised only when there is a subscriber and GeraLogDebug is on;
            // without both the call does nothing.
            if (OnDebugMsg != null && GeraLogDebug)
            {
                DebugMessage debugMessage = new DebugMessage();
                debugMessage.Mensagem = mensagem;
                debugMessage.DataMensagem = DateTime.Now;
                OnDebugMsg(this, debugMessage);
            }
        }

        /// <summary>
        /// Gera o Log de comunicacao 
        /// </summary>
        /// <param name="err"></param>
        public void GeraLogComunicacao(string metodo, Exception err, string classe, CategoriaLogAplicacao categoriaLogAplicacao)
        {
            // With no subscriber the log entry is dropped silently.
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



        /// <summary>
        /// Processa os dados da fila de transmissão
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessaFilaTransmissao(object sender, DadosProtocoloEventArgs e)
        {
            if (ProtocoloComunicacao != null)
            {
                // Empty reads are ignored, so the protocol never sees a zero-length chunk.
                if (e.QtdBytes > 0)
                {
                    ProtocoloComunicacao.TrataDados(e.Dado);
                }
            }
        }

        /// <summary>
        /// Processa a fila de transmissão
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessaFilaTransmissao(object sender, EventArgs e)
        {
            bool houveEnvio = false;
            // Every parsed packet gets exactly one reply: either the head of the outgoing queue or
            // an empty message.
            byte retorno = (ProtocoloComunicacao as ProtocoloGerenciadorRede).Retorno;
            byte opcodeRecebido = (ProtocoloComunicacao as ProtocoloGerenciadorRede).Opcode;
            byte[] retorno1;
            byte[] body = new byte[(ProtocoloComunicacao as ProtocoloGerenciadorRede).QuantidadeDadosProtocolo];
            Buffer.BlockCopy((ProtocoloComunicacao as ProtocoloGerenciadorRede).DadosProtocolo, 0, body, 0, body.Length);

            if (retorno != 0 || body.Length != 0)
                GeraDebugComunicao(string.Format("Retorno = {0} BodyRsp = {1} Resp = {2}", retorno.ToString(), Alnolor.Componentes.Metodos.ConvertByteListToHexadecimal(body, true), Alnolor.Componentes.Metodos.ConvertByteListToString(body)));

            // Only packets with opcode 0x06 are handed to the reader thread through the shared
            // list.
            if (opcodeRecebido == 0x06)
            {
                lock (_listaRecebeGerenciadorShared)
                {
                    _listaRecebeGerenciadorShared.Add(body);
                }
            }

            if (_respostaBalanca.Count > 0)
            {
                // The head of the queue is dropped once the peer answers 0x06 (ACK), or after 3
                // sends without an ACK, so a message that is never acknowledged is not resent
                // forever.
                if (retorno == 0x06 || _tentativaDecrementaFila >= 3)
                {
                    _respostaBalanca.RemoveAt(0);
                    _tentativaDecrementaFila = 0;
                }

                // The count is checked again because the removal just above may have emptied the
                // queue.
                if (_respostaBalanca.Count > 0)
                {
                    _tentativaDecrementaFila++;
                    houveEnvio = true;
                    GeraDebugComunicao(string.Format("OpCodeToSend = {0} MsgToSend = {1} MsgToSendString = {2}", opcodeRecebido.ToString(), Alnolor.Componentes.Metodos.ConvertByteListToHexadecimal(_respostaBalanca[0], true), Alnolor.Componentes.Metodos.ConvertByteListToString(_respostaBalanca[0])));
                    // The head stays queued after sending; it is removed only on a later ACK or
                    // when the retry limit is reached.
                    EnviaMensagemPeriferico(_respostaBalanca[0], false, 1024);
                }
            }

            // When nothing is queued, an empty message is still sent, so the manager's poll always
            // gets an answer.
            if (!houveEnvio)
            {
                retorno1 = new byte[0];
                if (opcodeRecebido != 0x00)
                    GeraDebugComunicao(string.Format("OpCodeToSend = {0} MsgToSend = {1} MsgToSendString = {2}", opcodeRecebido.ToString(), Alnolor.Componentes.Metodos.ConvertByteListToHexadecimal(retorno1, true), Alnolor.Componentes.Metodos.ConvertByteListToString(retorno1)));

                EnviaMensagemPeriferico(retorno1, false, 1024);
            }

        }

        /// <summary>
        /// Adiciona uma mensagem na fila de transmissão do GR
        /// </summary>
        /// <param name="msgToSend"></param>
        /// <param name="qtdBytes"></param>
        /// <returns></returns>
        public bool AdicionaNaFilaDeTransmissao(byte[] msgToSend, int qtdBytes)
        {
            bool retorno = false;
            try
            {
                // Copies only the first qtdBytes so that later changes to the caller's buffer
                // cannot alter the queued message. If qtdBytes is larger than msgToSend, BlockCopy
                // throws and the method returns false.
                byte[] bytesToSend = new byte[qtdBytes];
                Buffer.BlockCopy(msgToSend, 0, bytesToSend, 0, qtdBytes);
                _respostaBalanca.Add(bytesToSend);
                retorno = true;
                GeraDebugComunicao(string.Format("[{0}] Add to List = {1}", _tentativaDecrementaFila, Alnolor.Componentes.Metodos.ConvertByteListToString(bytesToSend)));
            }
            catch
            {
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Solicita a Versao do Gerenciador
        /// </summary>
        public string SolicitaVersao()
        {
            // Returns an empty string when the manager is not open or no answer arrives within
            // TIMEOUT_COMUNICACAO (4000 ms).
            int posicaoByte;
            byte[] msgToSend;
            string retorno = string.Empty;

            if (_gerenciadorRedeDisponivel)
            {
                //Preenche a mensagem
                msgToSend = new byte[4];

                posicaoByte = 0;
                // Two zero bytes followed by ASCII "Hh", the VERSAO_GERENCIADOR opcode.
                msgToSend[posicaoByte++] = 0x00;
                msgToSend[posicaoByte++] = 0x00;
                msgToSend[posicaoByte++] = 0x48;
                msgToSend[posicaoByte++] = 0x68;

                AdicionaNaFilaDeTransmissao(msgToSend, posicaoByte);

                TimeSpan tempoDecorrido = new TimeSpan();
                // The flag is cleared only after the request has been queued, then polled; the
                // reader thread sets it when it parses the "Hh" reply.
                _respostaVersao = false;

                DateTime momento = DateTime.Now;
                long ticksInicio = momento.Ticks;

                // This loop blocks the calling thread for up to 4 s, in 2 ms steps.
                do
                {
                    //Sleep para acompanhar o ritmo da comunicacao na serial
                    Thread.Sleep(2);

                    momento = DateTime.Now;
                    tempoDecorrido = new TimeSpan(momento.Ticks - ticksInicio);

                } while (!_respostaVersao && tempoDecorrido.TotalMilliseconds < Alnolor.MGV7.Comunicacao.GerenciadorRede.CONSTANTES.TIMEOUT_COMUNICACAO);
                if (_respostaVersao)
                {
                    retorno = Versao;
                }

            }

            return retorno;
        }

        /// <summary>
        /// Inicializa o Gerenciador de Rede
        /// </summary>
        /// <returns></returns>
        public bool Inicializa(bool utilizaGR, int? portaSerial)
        {
            // Returns false when utilizaGR is false or the manager is already open, so calling it
            // a second time neither reopens the port nor starts another thread.
            bool retorno = false;

            try
            {
                if (utilizaGR && !_gerenciadorRedeDisponivel)
                {
                    MeioComunicacao = Componentes.MeioComunicacao.GERENCIADOR_REDE;
                    // With a null portaSerial the port name becomes just "COM".
                    this.PortaSerial = "COM" + portaSerial;
                    // Serial setup is 115200 baud, even parity, 8 data bits, 1 stop bit.
                    this.BaudRate = 115200;
                    this.Paridade = Parity.Even;
                    this.StopBits = StopBits.One;
                    this.DataBits = 8;

                    (ProtocoloComunicacao as ProtocoloGerenciadorRede).Reset();
                    if (Abre())
                    {
                        // The available flag is set only after Abre succeeds; the reader thread is
                        // started after that.
                        _gerenciadorRedeDisponivel = true;

                        Thread t = new Thread(ThreadGerenciador);
                        t.Name = "Thread Gerenciador";
                        // A background thread does not keep the process alive at exit.
                        t.IsBackground = true;
                        _gerenciador = true;
                        t.Start();

                        retorno = true;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retorno;

        }


        /// <summary>
        /// Fechando o Gerenciador de Rede
        /// </summary>
        /// <returns></returns>
        public bool Encerra()
        {
            bool retorno = true;
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // Clearing _gerenciador ends the reader loop on its next pass, within about 10
                    // ms. _gerenciadorRedeDisponivel is cleared, so Inicializa can reopen the
                    // port after Encerra.
                    _gerenciador = false;
                    _gerenciadorRedeDisponivel = false;
                    retorno = Fecha();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retorno;

        }

        /// <summary>
        /// Thread do Gerenciador
        /// </summary>
        private void ThreadGerenciador()
        {
            while (_gerenciador)
            {
                // Drains the shared list roughly every 10 ms.
                VerificaResposta();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Limpa a tabela de resposta da balanca
        /// </summary>
        /// <param name="balanca"></param>
        public void LimpaListaBalanca(int balanca)
        {
            if (_tabelaRespostaBalancas.ContainsKey(balanca))
            {
                _tabelaRespostaBalancas.Remove(balanca);
            }
        }

        /// <summary>
        /// Verifica se tem alguma resposta para algum comando enviado
        /// </summary>
        private void VerificaResposta()
        {
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // The shared list is copied and then cleared under a lock, so an item added by
                    // the serial callback is not lost.
                    List<byte[]> respostaCopia;
                    lock (_listaRecebeGerenciadorShared)
                    {
                        respostaCopia = new List<byte[]>(_listaRecebeGerenciadorShared);
                        _listaRecebeGerenciadorShared.Clear();
                    }
                    char caractere;
                    string codOperacao;
                    int balanca;

                    foreach (byte[] bytes in respostaCopia)
                    {
                        // Only packets whose first byte is 1 are parsed; any other packet is only
                        // logged.
                        if (bytes[0] == 1)
                        {
                            caractere = (char)bytes[1];
                            codOperacao = caractere.ToString();

                            // A zero second byte gives a one-character opcode "\0", which marks a
                            // per-scale reply. Otherwise the opcode is two characters, such as
                            // "Hh".
                            if (codOperacao != "\0")
                            {
                                caractere = (char)bytes[2];
                                codOperacao += caractere.ToString();
                            }

                            // Trim leaves the "\0" case unchanged. A one-character opcode made
                            // from a space plus a second byte is trimmed to one character, which
                            // is how "B" can match.
                            switch (codOperacao.Trim())
                            {
                                case GerenciadorRede.OPCODES.VERSAO_GERENCIADOR:


                                    // Version text is bytes[3] + "." + bytes[4] + bytes[5] + bytes[6].
                                    // For example, bytes 1,2,3,4 become "1.234".
                                    caractere = (char)bytes[3];
                                    _versao = caractere.ToString();

                                    _versao += ".";

                                    caractere = (char)bytes[4];
                                    _versao += caractere.ToString();

                                    caractere = (char)bytes[5];
                                    _versao += caractere.ToString();

                                    caractere = (char)bytes[6];
                                    _versao += caractere.ToString();

                                    _respostaVersao = true;

                                    break;

                                case GerenciadorRede.OPCODES.SITUACAO_BALANCA:

                                    GerenciadorRedeSituacaoBalanca(bytes);
                                    break;

                                case "\0":

                                    //Numero da Balanca
                                    if (bytes.Length < 6)
                                        break;

                                    caractere = (char)bytes[4];
                                    // The scale number comes from two ASCII digit bytes at
                                    // positions 4 and 5. For example, '0','7' gives 7. A frame with
                                    // a non-digit byte is skipped, and the rest of the batch goes on.
                                    if (!int.TryParse(caractere.ToString() + ((char)bytes[5]).ToString(), out balanca))
                                        break;

                                    // Replies accumulate per scale until LimpaListaBalanca is
                                    // called; nothing here removes them.
                                    if (!_tabelaRespostaBalancas.Contains(balanca))
                                    {
                                        _tabelaRespostaBalancas.Add(balanca, new List<byte[]>());
                                    }

                                    ((List<byte[]>)_tabelaRespostaBalancas[balanca]).Add(bytes);

                                    break;

                                default:
                                    GeraDebugComunicao(string.Format("Não foi possível processar o opcode {0}", codOperacao.Trim()));
                                    break;
                            }
                        }
                        else
                        {
                            GeraDebugComunicao("Comando Invalido");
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
        /// Obtém a mensagem da resposta do Gerenciador de Rede
        /// </summary>
        /// <param name="balanca"></param>
        /// <param name="opcodeToCheck"></param>
        /// <returns></returns>
        public byte[] ObtemMensagemGR(int balanca, string opcodeToCheck)
        {
            byte[] retorno = null;

            try
            {

                if (_tabelaRespostaBalancas.Contains(balanca))
                {
                    char caractere;
                    string codOperacao;

                    // Iterates over a copy so the reader thread can keep adding to this scale's
                    // list. The first match wins and later matches are skipped, so clearing old
                    // replies is up to the caller.
                    foreach (byte[] bytes in new List<byte[]>((List<byte[]>)_tabelaRespostaBalancas[balanca]))
                    {
                        if (retorno == null)
                        {
                            caractere = (char)bytes[1];
                            codOperacao = caractere.ToString();

                            if (codOperacao != "\0")
                            {
                                caractere = (char)bytes[2];
                                codOperacao += caractere.ToString();
                            }

                            if (codOperacao == opcodeToCheck)
                            {
                                // The 4-byte header is stripped. A packet shorter than 4 bytes
                                // makes the length negative, the array creation throws, and the
                                // method returns null.
                                retorno = new byte[bytes.Length - 4];
                                Buffer.BlockCopy(bytes, 4, retorno, 0, retorno.Length);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                retorno = null;
                GeraDebugComunicao("ObtemMensagemGR - " + ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Solicita atualizacao do numero da carga
        /// </summary>
        /// <param name="tabelaNCarga"></param>
        public void AtualizaNumeroCarga(System.Collections.Hashtable tabelaNCarga)
        {
            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    //Preenche a mensagem
                    int posicaoByte;
                    // The message is 4 header bytes ("Hn") plus 64 scales × 2 BCD bytes, which is
                    // 132 bytes.
                    byte[] msgToSend = new byte[132];

                    posicaoByte = 0;
                    msgToSend[posicaoByte++] = 0x00;
                    msgToSend[posicaoByte++] = 0x00;
                    msgToSend[posicaoByte++] = 0x48;
                    msgToSend[posicaoByte++] = 0x6E;

                    int i;
                    byte[] nCargaAtual = null;
                    byte[] nCargaAtualConvertido = null;

                    // Scales are numbered 1 to 64. A missing scale is sent as "0000". For example,
                    // load 37 formats to "0037" and becomes BCD 0x00 0x37.
                    for (i = 1; i <= 64; i++)
                    {
                        if (tabelaNCarga.Contains(i))
                        {
                            // The table value must be a boxed int; any other type throws, and the
                            // whole update is dropped with only a debug message.
                            nCargaAtual = Alnolor.Componentes.Metodos.ConvertStringToByteList(string.Format("{0:0000}", (int)tabelaNCarga[i]));
                        }
                        else
                        {
                            nCargaAtual = Alnolor.Componentes.Metodos.ConvertStringToByteList(GerenciadorRede.CONSTANTES.NCARGA_ZERO);
                        }

                        nCargaAtualConvertido = new byte[2];

                        Alnolor.Componentes.Metodos.AsciiToBcd(nCargaAtual, 2, nCargaAtualConvertido);

                        Buffer.BlockCopy(nCargaAtualConvertido, 0, msgToSend, posicaoByte, 2);
                        posicaoByte += 2;
                    }

                    AdicionaNaFilaDeTransmissao(msgToSend, posicaoByte);

                }

            }
            catch (Exception ex)
            {
                GeraDebugComunicao(ex.Message);
            }

        }

        /// <summary>
        /// Problema na Balanca, avisa do problema
        /// </summary>
        /// <param name="bytes"></param>
        private void GerenciadorRedeSituacaoBalanca(byte[] bytes)
        {
            // The per-scale flags start at byte 3. Each nonzero byte marks the next scale number,
            // counting from 1.
            int startIndex = 3;
            int i = 1;
            while (startIndex < bytes.Length)
            {

                if (bytes[startIndex] != 0)
                    _balancasPrecisamSerAtualizadas.Add(i);

                startIndex++;
                i++;
            }

            // Setting this flag releases the wait in ObtemBalancasParaAtualizar.
            _respostaListaBalancas = true;
        }
        /// <summary>
        /// Obtém a lista de balancas que precisam de atualizacao
        /// </summary>
        /// <returns></returns>
        public List<int> ObtemBalancasParaAtualizar()
        {

            try
            {
                if (_gerenciadorRedeDisponivel)
                {
                    // The list is cleared before the request, so a timeout returns an empty list.
                    _balancasPrecisamSerAtualizadas.Clear();

                    //Preenche a mensagem
                    int posicaoByte;
                    byte[] msgToSend = new byte[4];

                    posicaoByte = 0;
                    msgToSend[posicaoByte++] = 0x00;
                    msgToSend[posicaoByte++] = 0x00;
                    msgToSend[posicaoByte++] = 0x48;
                    // Header plus ASCII "Hr", the BALANCAS_PRECISAM_CARGA opcode.
                    msgToSend[posicaoByte++] = 0x72;

                    AdicionaNaFilaDeTransmissao(msgToSend, posicaoByte);

                    TimeSpan tempoDecorrido = new TimeSpan();
                    _respostaListaBalancas = false;

                    DateTime momento = DateTime.Now;
                    long ticksInicio = momento.Ticks;

                    do
                    {
                        //Sleep para acompanhar o ritmo da comunicacao na serial
                        Thread.Sleep(2);

                        momento = DateTime.Now;
                        tempoDecorrido = new TimeSpan(momento.Ticks - ticksInicio);

                    } while (!_respostaListaBalancas && tempoDecorrido.TotalMilliseconds < Alnolor.MGV7.Comunicacao.GerenciadorRede.CONSTANTES.TIMEOUT_COMUNICACAO);

                    if (_respostaListaBalancas)
                    {
                        // After a reply, the same buffer is requeued as "Ht" by changing byte 3.
                        // The request and the follow-up message share one array, which is safe
                        // only because the queue keeps its own copy.
                        msgToSend[3] = 0x74;
                        AdicionaNaFilaDeTransmissao(msgToSend, posicaoByte);
                    }

                }

            }
            catch (Exception ex)
            {
                GeraDebugComunicao(ex.Message);
            }

            // Returns the internal list itself, so a later call clears the list a caller is still
            // holding.
            return _balancasPrecisamSerAtualizadas;
        }
    }

}

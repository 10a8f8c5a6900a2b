/*
 * Runs one background thread per industrial IoT device. The thread keeps a TCP link open, sends
 * the device its configuration, activation list and timer settings each time the link opens, and
 * hands queued incoming messages to a subclass in batches. Incoming bytes go from the TCP client
 * into a PPrix protocol object, whose complete frames are dispatched by opcode: data frames are
 * decrypted, decompressed, parsed from JSON and queued; 'H' frames confirm a content packet sent
 * by EnviaPacoteConteudo; 'K' frames are answered as keepalives. The device thread and the receive
 * handlers share the message queue, the last-reception time and the confirmation flag, while
 * public callers can change parameters or request a reconnect through a volatile flag. Subclasses
 * supply compression, logging, batch handling, the activation format and any firewall setup.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Alnolor.Componentes;
using Alnolor.Componentes.Helpers;
using Alnolor.Componentes.Logger;

namespace Alnolor.Componentes.IndicadorIoT
{
    /// <summary>
    /// The constructor starts the device thread at once, so overrides such as DisparaLog can run
    /// concurrently with, or before, the body of a subclass constructor; EncerraDevice stops the
    /// thread and closes the link.
    /// </summary>
    public abstract class DeviceIndustrialIoT
    {
        /// <summary>
        /// Values shared with subclasses. DELAY_TENTATIVA_ENVIO decides in ObtemMensagensParaEnvio
        /// when a queued entry may be handed out again, and TEMPO_SEM_RECEPCAO is the silence after
        /// which VerificaConexaoAtiva drops the link.
        /// </summary>
        protected struct CONSTANTES
        {
            public const int DELAY_TENTATIVA_ENVIO = 60; //minutos
            public const int MAX_TENTATIVA_ENVIO = 3;
            public const int TEMPO_SEM_RECEPCAO = 30000; //ms
            public const string TIPO_PACOTE_ITENS = "itens";
            public const string TIPO_PACOTE_OPERADORES = "operadores";
            public const string TIPO_PACOTE_LOTES = "lotes";
        }

        /// <summary>
        /// The single key used by EnviaMensagemPPrix, DescriptografaMensagem and FormataConteudo,
        /// so inbound and outbound payloads must both use it to match the peer.
        /// </summary>
        private const string CHAVE_CRIPTOGRAFIA = "CHAVE_CRIPTOGRAFIA_PLACEHOLDER";

        /// <summary>
        /// Created by InicializaConexao and set back to null by FechaConexao, so it is null between
        /// connections; EnviaMensagemPPrix and EnviaMensagemPPrixSemCripto need it present.
        /// </summary>
        protected PPrix protocolo;
        /// <summary>
        /// Client for the configured IP and port, with the same lifecycle as protocolo; its data
        /// event feeds TrataChegadaDadosTCP.
        /// </summary>
        protected TCPClientAlnolor conexaoTCP;
        private bool conectado;
        /// <summary>
        /// Written by TrataConfirmacaoConteudo on the receive path and polled by
        /// EnviaPacoteConteudo on the caller's thread.
        /// </summary>
        private bool confirmacaoRecebida;
        private EParametrosDeviceIndustrialIoT parametrosDevice;
        /// <summary>
        /// Filled by the frame handlers and by requeueing in ObtemMensagensParaEnvio, and drained
        /// only by the device thread; the concurrent queue lets producers and the consumer run on
        /// different threads.
        /// </summary>
        private ConcurrentQueue<FilaMsgIoT> filaMensagens;
        /// <summary>
        /// Refreshed on every chunk of TCP data and when a connection opens; VerificaConexaoAtiva
        /// measures silence from it.
        /// </summary>
        private DateTime dataUltimaRecepcao;
        /// <summary>
        /// Loop condition of the device thread, cleared by EncerraDevice and by the finalizer.
        /// </summary>
        private bool executando;
        private Thread threadExecucao;
        /// <summary>
        /// Set by VerificaModificacaoConfiguracaoDevice on the caller's thread, then read and
        /// cleared by the device thread before it closes the link; volatile so the loop sees the
        /// change.
        /// </summary>
        private volatile bool reiniciaConexao;
        /// <summary>
        /// Expected opcode text and sequence for the current EnviaPacoteConteudo call; only an 'H'
        /// frame carrying both sets confirmacaoRecebida to true.
        /// </summary>
        private string opcodeConteudoEsperado;
        private int sequencialConteudoEsperado;

        /// <summary>
        /// The parameters object is kept by reference, not copied, so later changes the caller
        /// makes to it are seen by the device thread. An exception while the thread is being
        /// started is logged and swallowed, which can leave an instance with no running loop.
        /// </summary>
        public DeviceIndustrialIoT(EParametrosDeviceIndustrialIoT parametros)
        {
            try
            {
                parametrosDevice = parametros;
                filaMensagens = new ConcurrentQueue<FilaMsgIoT>();
                executando = true;

                threadExecucao = new Thread(ExecutaThreadDevice);
                threadExecucao.IsBackground = true;
                threadExecucao.Name = "IOT-DEVICE-" + parametros.DeviceId + "-" + DateTime.Now.ToLongTimeString();
                threadExecucao.Start();

                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                             .ToString(),
                                         System.Reflection
                                               .MethodBase
                                               .GetCurrentMethod()
                                               .Name, null,
                                         string.Format("Thread Id({0}) Thread name: ",
                                                       Thread.CurrentThread.ManagedThreadId) + threadExecucao.Name);
            }
            catch (Exception e)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }
        }

        /// <summary>
        /// Receives the decrypted payload and the five-digit count parsed from the frame header. It
        /// must return the JSON text of one IoTMsg, or, for 'H' frames, the confirmation text.
        /// </summary>
        protected abstract String ObtemMensagemDescompactada(Byte[] mensagem, UInt64 quantidadeBytes);

        /// <summary>
        /// Used only by FormataConteudo, which writes the value returned in tamanhoCompactacao into
        /// the outgoing header as five ASCII digits.
        /// </summary>
        protected abstract Byte[] ObtemMensagemCompactada(Byte[] mensagem, UInt64 quantidadeBytes,
                                                   out UInt64 tamanhoCompactacao);

        /// <summary>
        /// Called from catch blocks on the device thread, the receive path and the finalizer, as
        /// well as for ordinary progress messages, so it runs on several threads.
        /// </summary>
        protected abstract void DisparaLog(CategoriaLogAplicacao categoria, string classe, string metodo, Exception ex,
                                           string mensagem = ""); 

        /// <summary>
        /// Receives batches of at most 100 entries, on the device thread, only while the connection
        /// is judged alive.
        /// </summary>
        protected abstract void TrataListaMensagensIoT(List<FilaMsgIoT> listaMensagens);

        /// <summary>
        /// Its result is sent in an 'L' frame on every successful opening and by
        /// ConfiguraDefaultParaEnvioIoT.
        /// </summary>
        protected abstract string RetornaFormatoMsgAtivacao();

        /// <summary>
        /// Called each time InicializaConexao creates a new TCP client, before that client is
        /// opened.
        /// </summary>
        protected abstract void SolicitaConfiguracaoFirewall();

        /// <summary>
        /// Connection state used by the device loop. It is assigned from
        /// VerificaAcoesEspecificasAposAbertura after the opening sequence and from the negated
        /// result of FechaConexao.
        /// </summary>
        public bool Conectado
        {
            get { return conectado; }
            protected set
            {
                conectado = value;
            }
        }

        /// <summary>
        /// Detaches both event handlers before disposing, so the old objects no longer deliver data
        /// to this instance. It nulls both fields so that InicializaConexao builds fresh ones from
        /// the current parameters. Returns the client's Fecha result, or false when there was no
        /// client.
        /// </summary>
        private bool FechaConexao()
        {
            var result = false;

            if (conexaoTCP != null)
            {
                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("Thread Id({0}) Fecha conexão: ",
                                                       Thread.CurrentThread.ManagedThreadId) + conexaoTCP.IP);

                conexaoTCP.OnChegadaDadosTCP -= TrataChegadaDadosTCP;
                result = conexaoTCP.Fecha();
                conexaoTCP.Dispose();
                conexaoTCP = null;
            }

            if (protocolo != null)
            {
                protocolo.OnDadosPPrixProntos -= TrataDadosPPrixProntos;
                protocolo.Dispose();
                protocolo = null;
            }

            return result;
        }

        /// <summary>
        /// Answers each keepalive that the validator accepts with a 'k' frame. The reply is the
        /// converted literal followed by one extra zero byte, because the array is one element
        /// longer than the copied data.
        /// </summary>
        protected virtual void TrataMensagemKeepAlive(DadosSaidaPPrixEventArgs e)
        {
            try
            {
                if (ValidaMensagemKeepAlive(e))
                {
                    byte[] resposta = Metodos.ConvertStringToByteList("Arh");
                    byte[] opcodeIoT = new byte[resposta.Length + 1];

                    Buffer.BlockCopy(resposta, 0, opcodeIoT, 0, resposta.Length);

                    EnviaMensagemPPrix('k', opcodeIoT);

                    DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                     .ToString(),
                                                 System.Reflection
                                                       .MethodBase
                                                       .GetCurrentMethod()
                                                       .Name, null,
                                             string.Format("Thread Id({0}) Recebeu KeepAlive e respondeu na última conexão",
                                                           Thread.CurrentThread.ManagedThreadId));
                }
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// Hook for subclasses to reject keepalives; the base version accepts every one.
        /// </summary>
        protected virtual bool ValidaMensagemKeepAlive(DadosSaidaPPrixEventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Routes each complete PPrix frame by opcode: 'A' and 'E' carry a reply sequence, 'C' does
        /// not, 'H' confirms content and 'K' is a keepalive; other opcodes are only logged.
        /// Exceptions from parsing a malformed frame end in this catch, so that frame is dropped
        /// and the connection stays up.
        /// </summary>
        void TrataDadosPPrixProntos(object sender, DadosSaidaPPrixEventArgs e)
        {
            try
            {
                switch (e.Opcode)
                {
                    case 'A':
                    {
                        TrataMensagemIoTComResposta(e);
                    }
                        break;
                    case 'C':
                    {
                        TrataMensagemIoT(e);
                    }
                        break;
                    case 'E':
                    {
                        TrataMensagemIoTComResposta(e);
                    }
                        break;
                    case 'H':
                    {
                        TrataConfirmacaoConteudo(e);
                    }
                        break;
                    case 'K':
                    {
                        TrataMensagemKeepAlive(e);
                    }
                        break;
                    default:
                    {
                        DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                         .ToString(),
                                                     System.Reflection
                                                           .MethodBase
                                                           .GetCurrentMethod()
                                                           .Name, null,
                                                 "Mensagem inválida: Opcode: " + e.Opcode);
                    }
                        break;
                }
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// The header is five ASCII size digits followed by four bytes that are skipped, so the
        /// encrypted body starts at offset 9.
        /// </summary>
        private void TrataConfirmacaoConteudo(DadosSaidaPPrixEventArgs e)
        {
            var textoMsg = e.DadoProntoAsString;
            var parametroIdx = 0;
            var quantidadeBytes = textoMsg.Substring(parametroIdx, 5);
            parametroIdx += 5;
            parametroIdx += 4;

            var msgCriptografada = DescriptografaMensagem(e.Mensagem, parametroIdx, e.Tamanho - parametroIdx);

            var descomp = ObtemMensagemDescompactada(msgCriptografada, Convert.ToUInt64(quantidadeBytes));

            // The decompressed text must begin with a ten-digit sequence followed by one opcode
            // character; for example, '0000000042X' confirms a pending send of sequence 42 with
            // opcode 'X'. Text shorter than eleven characters throws here, and the caller logs it.
            var sequencialConf = descomp.Substring(10, 1);
            int sequencialMsgRecebida;
            var OK = Int32.TryParse(descomp.Substring(0, 10), out sequencialMsgRecebida);

            // If the sequence does not parse as an int, the flag is left as it was.
            if (OK)
            {
                // A match sets the flag that EnviaPacoteConteudo polls; a mismatching frame sets
                // it back to false, even if an earlier frame had matched.
                confirmacaoRecebida = sequencialConf == opcodeConteudoEsperado && sequencialMsgRecebida == sequencialConteudoEsperado;
            }
        }

        /// <summary>
        /// Handles frames without a reply sequence. The body after the nine header bytes is
        /// decrypted, decompressed, parsed as an IoTMsg and queued as a plain FilaMsgIoT.
        /// </summary>
        private void TrataMensagemIoT(DadosSaidaPPrixEventArgs e)
        {
            var textoMsg = e.DadoProntoAsString;
            var parametroIdx = 0;
            var quantidadeBytes = textoMsg.Substring(parametroIdx, 5);
            parametroIdx += 5;
            var tamanhoCompactacao = BitConverter.ToInt32(e.Mensagem, parametroIdx);
            parametroIdx += 4;

            var msgCriptografada = DescriptografaMensagem(e.Mensagem, parametroIdx, e.Tamanho - parametroIdx);

            var descomp = ObtemMensagemDescompactada(msgCriptografada, Convert.ToUInt64(quantidadeBytes));

            FilaMsgIoT filaMsgConteudo;

            filaMsgConteudo = new FilaMsgIoT();
            filaMsgConteudo.DataAdd = DateTime.Now;
            filaMsgConteudo.DataUltimaTentativa = DateTime.MinValue;
            filaMsgConteudo.Enviada = false;
            filaMsgConteudo.QtdeTentativasEnvio = 0;
            // If the text deserializes to null, AdicionaNaFilaDeMensagensRecebidas throws on
            // Msg.DeviceId and the frame is dropped through the caller's catch.
            filaMsgConteudo.Msg = JsonConvert.DeserializeObject<IoTMsg>(descomp);

            AdicionaNaFilaDeMensagensRecebidas(filaMsgConteudo);
        }

        /// <summary>
        /// The layout is five size digits, a four-byte identifier that is skipped, then ten
        /// characters of sender sequence. The encrypted body therefore starts at offset 19, the
        /// same layout FormataConteudo builds for outgoing content.
        /// </summary>
        void TrataMensagemIoTComResposta(DadosSaidaPPrixEventArgs e)
        {
            var textoMsg = e.DadoProntoAsString;
            var parametroIdx = 0;
            var quantidadeBytes = textoMsg.Substring(parametroIdx, 5);
            parametroIdx += 5;

            parametroIdx += 4; //pular identificador sequencial

            // The sequence is kept as text, untrimmed, in SequencialResposta, where a handler can
            // pass it to GeraRespostaMsgIoT.
            var sequencial = textoMsg.Substring(parametroIdx, 10);
            parametroIdx += 10;

            var msgCriptografada = DescriptografaMensagem(e.Mensagem, parametroIdx, e.Tamanho - parametroIdx);

            var msgIoT = JsonConvert.DeserializeObject<IoTMsg>(ObtemMensagemDescompactada(msgCriptografada,
                Convert.ToUInt64(quantidadeBytes)));

            FilaMsgIoT filaMsgConteudo;
            filaMsgConteudo = new FilaMsgIoTComResposta();
            filaMsgConteudo.DataAdd = DateTime.Now;
            filaMsgConteudo.DataUltimaTentativa = DateTime.MinValue;
            filaMsgConteudo.Enviada = false;
            filaMsgConteudo.QtdeTentativasEnvio = 0;
            ((FilaMsgIoTComResposta) filaMsgConteudo).SequencialResposta = sequencial;
            filaMsgConteudo.Msg = msgIoT;

            AdicionaNaFilaDeMensagensRecebidas(filaMsgConteudo);
        }

        /// <summary>
        /// Acknowledges a message by sequence. The text is trimmed, left-padded with zeros to ten
        /// characters, the opcodeMsg character is appended, one zero byte is added at the end, and
        /// the result is sent encrypted under opcode. For example, ' 42' with the defaults gives
        /// '0000000042B' plus the zero byte, under opcode 'B'. PadLeft does not shorten a sequence
        /// longer than ten characters, and a null sequencial throws and is logged.
        /// </summary>
        public void GeraRespostaMsgIoT(string sequencial, char opcode = 'B', char opcodeMsg = 'B')
        {
            try
            {
                byte[] sequencialResp = Metodos.ConvertStringToByteList(
                    sequencial.Trim().PadLeft(10, '0') + opcodeMsg.ToString());
                byte[] sequencialOpcodeResp = new byte[sequencialResp.Length + 1];

                Buffer.BlockCopy(sequencialResp, 0, sequencialOpcodeResp, 0, sequencialResp.Length);

                EnviaMensagemPPrix(opcode, sequencialOpcodeResp);
                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("Thread Id({0}) Envia confirmação de recepção da mensagem IoT. IP({1})",
                                                       Thread.CurrentThread.ManagedThreadId, conexaoTCP.IP));
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// Queues an entry only when its Msg has a DeviceId; otherwise the entry is dropped and
        /// false is returned, and a null Msg throws. Requeued entries also pass through here, so
        /// they go to the tail.
        /// </summary>
        protected bool AdicionaNaFilaDeMensagensRecebidas(FilaMsgIoT msgFila)
        {
            bool OK = false;
            if (msgFila.Msg.DeviceId != null)
            {
                filaMensagens.Enqueue(msgFila);
                OK = true;
            }
            return OK;
        }

        /// <summary>
        /// Runs on whatever thread the TCP client raises its event on. Each chunk refreshes the
        /// reception time before parsing, so any inbound data counts as activity, whether or not it
        /// completes a frame.
        /// </summary>
        private void TrataChegadaDadosTCP(object sender, DadosProtocoloEventArgs e)
        {
            try
            {
                dataUltimaRecepcao = DateTime.Now;
                protocolo.HandleRemetente = e.HandleRemetente;
                protocolo.TrataDados(e.Dado);
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// Compares the old and new parameters by their JSON serialization, so any changed
        /// serialized field forces a reconnect. The device thread closes the link on its next
        /// iteration and reconnects using the new parameters.
        /// </summary>
        public virtual void VerificaModificacaoConfiguracaoDevice(EParametrosDeviceIndustrialIoT parametros)
        {
            var oldConfigJson = JsonConvert.SerializeObject(parametrosDevice);
            var newConfigJson = JsonConvert.SerializeObject(parametros);
            if (oldConfigJson != newConfigJson)
            {
                // From here on the caller's object is held, so if the caller later edits that same
                // object and passes it in again, both serializations are equal and no reconnect is
                // requested.
                parametrosDevice = parametros;
                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("ThreadId({0}) Configuração do device atualizada, reset na conexão",
                                                       Thread.CurrentThread.ManagedThreadId));
                reiniciaConexao = true;
            }
        }

        /// <summary>
        /// Clears the loop flag and waits up to five seconds for the thread. A thread still running
        /// after that is aborted only when StaticSettings.USE_THREAD_ABORT is set. FechaConexao
        /// runs after the wait whether or not the thread has ended.
        /// </summary>
        public virtual void EncerraDevice()
        {
            try
            {
                executando = false;

                if (threadExecucao != null)
                {
                    if (!threadExecucao.Join(5000))
                    {
                        if (StaticSettings.USE_THREAD_ABORT)
                        {
                            threadExecucao.Abort();
                        }
                    }
                    // With the field nulled, a second call skips the join and only closes the
                    // connection again.
                    threadExecucao = null;
                }

                FechaConexao();
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// Runs on the finalizer thread: it clears the loop flag, closes the connection, drops the
        /// queue and parameters, and sends any exception to the abstract DisparaLog.
        /// </summary>
        ~DeviceIndustrialIoT()
        {
            try
            {
                executando = false;
                threadExecucao = null;
                FechaConexao();
                filaMensagens = null;
                parametrosDevice = null;
                Conectado = false;
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
        }

        /// <summary>
        /// Encrypts msg with the class key, wraps it with the opcode byte, lets the protocol split
        /// it into one or more frames and sends each one. An empty frame list, failed encryption or
        /// any exception, such as a null protocol between connections, returns false.
        /// </summary>
        protected bool EnviaMensagemPPrix(char opcode, Byte[] msg)
        {
            var OK = true;

            try
            {
                var criptografia = new Criptografia();
                criptografia.Chave = CHAVE_CRIPTOGRAFIA;
                criptografia.DadoOperacao = msg;
                if (criptografia.Criptografa())
                {
                    var dadosAlnolor = new PPrixDataEnvio();
                    dadosAlnolor.AdicionaEmMensagem(criptografia.ResultadoOperacao);
                    // The cast keeps the low eight bits of the char; every opcode passed in this
                    // class is an ASCII letter.
                    dadosAlnolor.Opcode = (byte) opcode;

                    var listaMsgSaida = protocolo.PreparaMensagem(dadosAlnolor);

                    if (listaMsgSaida.Count == 0)
                    {
                        OK = false;
                    }
                    else
                    {
                        foreach (var dado in listaMsgSaida)
                        {
                            // The && short-circuit stops sending the remaining frames after the
                            // first failed send.
                            OK = OK && conexaoTCP.Envia(dado, dado.Length, false, 1024);
                        }
                    }
                }
                else
                {
                    OK = false;
                }
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// Same framing and sending as EnviaMensagemPPrix, without the encryption step.
        /// EnviaPacoteConteudo uses it because FormataConteudo has already encrypted the body and
        /// left its 19-byte header in clear.
        /// </summary>
        protected bool EnviaMensagemPPrixSemCripto(char opcode, Byte[] msg)
        {
            var OK = true;

            try
            {
                var dadosAlnolor = new PPrixDataEnvio();
                dadosAlnolor.AdicionaEmMensagem(msg);
                dadosAlnolor.Opcode = (byte) opcode;

                var listaMsgSaida = protocolo.PreparaMensagem(dadosAlnolor);


                if (listaMsgSaida.Count == 0)
                {
                    OK = false;
                }
                else
                {
                    foreach (var dado in listaMsgSaida)
                    {
                        OK = OK && conexaoTCP.Envia(dado, dado.Length, false, 1024);
                    }
                }
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// Returns false when there is no client. The socket is tested only when the client's port
        /// equals the configured one; otherwise the link is taken as up and only the silence check
        /// applies.
        /// </summary>
        private bool VerificaConexaoAtiva()
        {
            var result = false;
            try
            {
                if (conexaoTCP != null)
                {
                    result = true;
                    if (conexaoTCP.Porta == parametrosDevice.Porta)
                    {
                        result = conexaoTCP.TestaClienteConectado(null);
                    }

                    if (result)
                    {
                        // Silence of TEMPO_SEM_RECEPCAO or more closes the link: for example, data
                        // last seen 31 s ago exceeds 30000 ms, so the connection is closed, false
                        // is returned and the loop reconnects.
                        result = DateTime.Now.Subtract(dataUltimaRecepcao).TotalMilliseconds < CONSTANTES.TEMPO_SEM_RECEPCAO;
                        if (!result)
                        {
                            FechaConexao();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Each pass handles a requested reset, then either keeps an active device connected or
        /// closes an inactive one. While the link is not alive the loop builds, opens and
        /// configures it; while alive it drains the queue. Exceptions inside a pass are logged and
        /// the loop continues, and only clearing executando ends it.
        /// </summary>
        private void ExecutaThreadDevice()
        {
            var threadDevice = -1;
            var namThread = "";
            try
            {
                threadDevice = Thread.CurrentThread.ManagedThreadId;
                namThread = threadExecucao.Name;
                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("Thread Id({0}) Thread name: ",
                                                       Thread.CurrentThread.ManagedThreadId) + threadExecucao.Name);


                while (executando)
                {
                    try
                    {
                        if (reiniciaConexao)
                        {
                            reiniciaConexao = false;
                            // Conectado becomes the negation of the close result. When no client
                            // existed that result is false, but VerificaConexaoAtiva then returns
                            // false for the null client, so the next pass still reconnects.
                            Conectado = !FechaConexao();
                        }

                        if (parametrosDevice.Ativo)
                        {
                            if (!Conectado || !VerificaConexaoAtiva())
                            {
                                // Client and protocol are created only when null, so a client left
                                // open by a failed configuration attempt is reused and opened
                                // again.
                                InicializaConexao();

                                if (conexaoTCP.Abre())
                                {
                                    // The reception time is reset on open so that
                                    // VerificaConexaoAtiva does not drop the new link for silence
                                    // measured from before it existed.
                                    dataUltimaRecepcao = DateTime.Now;

                                    // Sent in the order 'D' configuration, 'L' activation, 'T'
                                    // timers. The && stops at the first failure, and Conectado is
                                    // then left as it was.
                                    if (EnviaConfiguracao() && EnviaAtivacaoMensagensIoT() && EnviaConfiguracaoTempos())
                                    {
                                        Conectado = VerificaAcoesEspecificasAposAbertura();
                                        DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                                             .ToString(),
                                                                         System.Reflection
                                                                               .MethodBase
                                                                               .GetCurrentMethod()
                                                                               .Name, null,
                                                                     String
                                                                         .Format(
                                                                             "Thread Id({0}) Configuração/Keepalive enviados. IP: ",
                                                                             Thread.CurrentThread.ManagedThreadId) +
                                                                     conexaoTCP.IP);
                                    }
                                }
                                else
                                {
                                    DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                                     .ToString(),
                                                                 System.Reflection
                                                                       .MethodBase
                                                                       .GetCurrentMethod()
                                                                       .Name, null,
                                                             String.Format(
                                                                 "Thread Id({0}) A tentativa de reconexão falhou, nova tentativa aguardando o intervalo pré definido.IP: ",
                                                                 Thread.CurrentThread.ManagedThreadId) +
                                                             conexaoTCP.IP);

                                    // Closing after a failed open clears the client, so the next
                                    // attempt builds a new one and SolicitaConfiguracaoFirewall
                                    // runs again; the one-second sleep spaces out the retries.
                                    FechaConexao();

                                    Thread.Sleep(1000);
                                }
                            }
                            else
                            {
                                ProcessaFilaMensagens();
                            }
                        }
                        else
                        {
                            // An inactive device has its link closed, and Conectado then follows
                            // the negated close result.
                            if (Conectado)
                            {
                                Conectado = !FechaConexao();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                         .ToString(),
                                                     System.Reflection
                                                           .MethodBase
                                                           .GetCurrentMethod()
                                                           .Name, e, string.Empty);
                    }

                    // The 1 ms pause keeps the loop from spinning a core while idle.
                    Thread.Sleep(1);
                }

                // Once executando is cleared, a link still marked connected is closed before the
                // thread exits.
                if (Conectado)
                {
                    FechaConexao();
                }
            }
            catch (Exception ex)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, ex, string.Empty);
            }
            finally
            {
                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("Thread Id({0}) Thread Device ({1}) encerrada.", threadDevice,
                                                       namThread));
            }
        }

        /// <summary>
        /// Fetches one batch and calls the subclass only when the batch is not empty.
        /// </summary>
        private void ProcessaFilaMensagens()
        {
            try
            {
                var listaMsgNaoEnviadas = ObtemMensagensParaEnvio();

                if (listaMsgNaoEnviadas.Count > 0)
                {
                    TrataListaMensagensIoT(listaMsgNaoEnviadas);
                }
            }
            catch (Exception e)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }
        }

        /// <summary>
        /// Dequeues up to 100 entries whose last attempt is more than DELAY_TENTATIVA_ENVIO minutes
        /// old, adding one to each entry's attempt count. The first entry that is too recent is put
        /// back at the tail and ends the batch. Entries built by the frame handlers start with
        /// DataUltimaTentativa at DateTime.MinValue, so they qualify on their first pass. For
        /// example, 150 fresh entries give 100 now and 50 on the next pass.
        /// </summary>
        List<FilaMsgIoT> ObtemMensagensParaEnvio()
        {
            var listaFilaMsgs = new List<FilaMsgIoT>();
            try
            {
                FilaMsgIoT filaEnvio;
                bool tentaNovoDev = false;
                while (filaMensagens.Count != 0 && listaFilaMsgs.Count < 100 && !tentaNovoDev)
                {
                    if (filaMensagens.TryDequeue(out filaEnvio))
                    {
                        if (DateTime.Now.Subtract(filaEnvio.DataUltimaTentativa).TotalMinutes >
                            CONSTANTES.DELAY_TENTATIVA_ENVIO)
                        {
                            filaEnvio.QtdeTentativasEnvio++;
                            listaFilaMsgs.Add(filaEnvio);
                        }
                        else
                        {
                            // Stopping here keeps a too-recent entry from being dequeued and
                            // requeued endlessly within one call.
                            tentaNovoDev = true;
                            AdicionaNaFilaDeMensagensRecebidas(filaEnvio);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return listaFilaMsgs;
        }

        /// <summary>
        /// Sends the four timing values in a 'T' frame. MontaMensagemTempos receives them in the
        /// order: between sends, real time, stable, keepalive.
        /// </summary>
        private bool EnviaConfiguracaoTempos()
        {
            bool OK;
            try
            {
                byte[] msgTimers =
                    DeviceIndustriaIoTHelper.MontaMensagemTempos(parametrosDevice.IntervaloEntreEnvioPeso,
                                                                 parametrosDevice.IntervaloPesoRealTime,
                                                                 parametrosDevice.IntervaloPesoEstavel,
                                                                 parametrosDevice.MaxTempoKeepalive);
                OK = EnviaMensagemPPrix('T', msgTimers);

                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("Thread Id({0}) Envia confirmação de recepção da mensagem IoT. IP({1})",
                                                       Thread.CurrentThread.ManagedThreadId,
                                                       conexaoTCP.IP));
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// Stores the subclass format in the parameters and sends it. EnviaAtivacaoMensagensIoT
        /// calls RetornaFormatoMsgAtivacao again rather than reading the stored property. The
        /// stored value also changes what VerificaModificacaoConfiguracaoDevice serializes for this
        /// object.
        /// </summary>
        protected bool ConfiguraDefaultParaEnvioIoT()
        {
            parametrosDevice.ParametrosAtivacaoMsgsIoT = RetornaFormatoMsgAtivacao();
            return EnviaAtivacaoMensagensIoT();
        }

        /// <summary>
        /// Builds the 'L' frame from the subclass format string; it is the second step of the
        /// opening sequence.
        /// </summary>
        private bool EnviaAtivacaoMensagensIoT()
        {
            bool OK;
            try
            {
                string parametrosMsgAtivacao = RetornaFormatoMsgAtivacao();

                var msgAtivacao = DeviceIndustriaIoTHelper.MontaMensagemAtivacaoIoT(parametrosMsgAtivacao);
                OK = EnviaMensagemPPrix('L', msgAtivacao);

                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format(
                                             "ThreadId({0}) Definição de quais formatos de mensagem IoT serão enviadas IP:({1}) Mensagens:({2})",
                                             Thread.CurrentThread.ManagedThreadId,
                                             conexaoTCP.IP,
                                             parametrosMsgAtivacao
                                             ));
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// Last step of the opening sequence. Its result becomes Conectado, so an override that
        /// returns false makes the loop open the link again on the next pass.
        /// </summary>
        protected virtual bool VerificaAcoesEspecificasAposAbertura()
        {
            return true;
        }

        /// <summary>
        /// First step of the opening sequence: sends DeviceId, SharedKey and DeviceIdPai in a 'D'
        /// frame.
        /// </summary>
        private bool EnviaConfiguracao()
        {
            bool OK;
            try
            {
                var msgConfiguracao =
                    DeviceIndustriaIoTHelper.MontaMensagemConfiguracao(parametrosDevice.DeviceId, parametrosDevice.SharedKey,
                        parametrosDevice.DeviceIdPai);
                OK = EnviaMensagemPPrix('D', msgConfiguracao);

                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("ThreadId({0}) Configuração enviada IP: ",
                                                       Thread.CurrentThread.ManagedThreadId) +
                                         conexaoTCP.IP);
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// Sends under opcode 'A' on the caller's thread, using the current client and protocol, so
        /// between connections it returns false.
        /// </summary>
        public bool EnviaMensagemPedidoDeAcao(int idAlvo, int idPedido)
        {
            bool OK;
            try
            {
                byte[] msgPedidoAcao = DeviceIndustriaIoTHelper.MontaMensagemPedidoDeAcao(idAlvo, idPedido);
                OK = EnviaMensagemPPrix('A', msgPedidoAcao);

                DisparaLog(CategoriaLogAplicacao.ExecucaoAplicacao, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, null,
                                         string.Format("ThreadId({0}) Mensagem de ação enviada IP: ",
                                                       Thread.CurrentThread.ManagedThreadId) +
                                         conexaoTCP.IP);
            }
            catch (Exception e)
            {
                OK = false;

                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
            }

            return OK;
        }

        /// <summary>
        /// The handlers are removed before they are added, so each one is attached at most once.
        /// Exceptions are logged, and the caller's Abre then fails on a null client, which the
        /// loop's catch logs.
        /// </summary>
        private void InicializaConexao()
        {
            try
            {
                if (conexaoTCP == null)
                {
                    conexaoTCP = new TCPClientAlnolor
                    {
                        IP = parametrosDevice.IP,
                        Porta = parametrosDevice.Porta
                    };
                    conexaoTCP.OnChegadaDadosTCP -= TrataChegadaDadosTCP;
                    conexaoTCP.OnChegadaDadosTCP += TrataChegadaDadosTCP;

                    SolicitaConfiguracaoFirewall();
                }

                if (protocolo == null)
                {
                    protocolo = new PPrix
                    {
                        Remetente = parametrosDevice.IP
                    };
                    protocolo.OnDadosPPrixProntos -= TrataDadosPPrixProntos;
                    protocolo.OnDadosPPrixProntos += TrataDadosPPrixProntos;
                }
            }
            catch (Exception e)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, e, string.Empty);
            }
        }

        /// <summary>
        /// Copies tamanho bytes starting at index and decrypts them with the class key. Any
        /// exception, such as a negative or out-of-range length, is logged and yields an empty
        /// array.
        /// </summary>
        private byte[] DescriptografaMensagem(byte[] arDados, int index, int tamanho)
        {
            try
            {
                var criptografia = new Criptografia();
                criptografia.Chave = CHAVE_CRIPTOGRAFIA;
                criptografia.DadoOperacao = new byte[tamanho];
                Buffer.BlockCopy(arDados, index, criptografia.DadoOperacao, 0, tamanho);
                criptografia.Descriptografa();

                var dadosDeserializar = criptografia.ResultadoOperacao;

                return dadosDeserializar;
            }
            catch (Exception e)
            {
                DisparaLog(CategoriaLogAplicacao.ExceptionServico, GetType()
                                                 .ToString(),
                                             System.Reflection
                                                   .MethodBase
                                                   .GetCurrentMethod()
                                                   .Name, e, string.Empty);
                return new Byte[0];
            }
        }

        /// <summary>
        /// The parameter order differs from the order MontaMensagemTempos takes. The parameters
        /// object is changed in place, so the values reach the device only with the 'T' frame of
        /// the next opening, and a later VerificaModificacaoConfiguracaoDevice call with the same
        /// object sees no difference.
        /// </summary>
        public void ConfigurarParametrosDevice(int intervaloEntreEnvioPeso,
                                                int intervaloPesoEstavel,
                                                int intervaloPesoRealTime,
                                                int maxTempoKeepalive)
        {
            parametrosDevice.IntervaloEntreEnvioPeso = intervaloEntreEnvioPeso;
            parametrosDevice.IntervaloPesoEstavel = intervaloPesoEstavel;
            parametrosDevice.IntervaloPesoRealTime = intervaloPesoRealTime;
            parametrosDevice.MaxTempoKeepalive = maxTempoKeepalive;
        }

        /// <summary>
        /// Builds a content packet: the JSON is compressed and encrypted, then prefixed with a
        /// 19-byte ASCII header of five digits for the compressed size, four for a generated
        /// identifier and ten for sequencialConfirmacao. Returns null when encryption fails.
        /// </summary>
        public byte[] FormataConteudo(string mensagemIoTJson, int sequencialConfirmacao)
        {
            var bytesMsgIoT = Metodos.ConvertStringToByteList(mensagemIoTJson);
            var compressedBytes = ObtemMensagemCompactada(bytesMsgIoT, Convert.ToUInt64(bytesMsgIoT.Length),
                out var sizeCompress);

            Criptografia crip;
            crip = new Criptografia();
            crip.Chave = CHAVE_CRIPTOGRAFIA;
            crip.DadoOperacao = compressedBytes;
            if (crip.Criptografa())
            {
                byte[] saida;
                saida = new byte[crip.ResultadoOperacao.Length + 4 + 5 + 10];

                // For example, size 123, identifier 7 and confirmation 42 give '00123', '0007' and
                // '0000000042'. A value with more digits than its field is copied only up to the
                // field width, keeping its leading digits.
                var tamanhoComp = sizeCompress.ToString("00000");
                var sequencial = GeradorSequencial.Proximo();
                var identificador = sequencial.ToString("0000");
                var sequencialConf = sequencialConfirmacao.ToString("0000000000");
                int index = 0;
                Buffer.BlockCopy(Encoding.ASCII.GetBytes(tamanhoComp), 0, saida, index, 5);

                index += 5;
                Buffer.BlockCopy(Encoding.ASCII.GetBytes(identificador), 0, saida, index, 4);

                index += 4;
                Buffer.BlockCopy(Encoding.ASCII.GetBytes(sequencialConf), 0, saida, index, 10);

                index += 10;
                Buffer.BlockCopy(crip.ResultadoOperacao, 0, saida, index, crip.ResultadoOperacao.Length);

                return saida;
            }

            return null;
        }

        /// <summary>
        /// Sends the packet under 'G' up to three times and waits up to three seconds after each
        /// successful send for a matching 'H' confirmation, so one call can take about nine
        /// seconds. Each call overwrites the single expected pair, so a confirmation is matched
        /// only against the most recent call.
        /// </summary>
        public bool EnviaPacoteConteudo(Byte[] conteudo, string opcodeConteudo, int sequencialConteudo)
        {
            var tentativaReenvio = 1;
            sequencialConteudoEsperado = sequencialConteudo;
            opcodeConteudoEsperado = opcodeConteudo;
            confirmacaoRecebida = false;
            do
            {
                try
                {
                    if (EnviaMensagemPPrixSemCripto('G', conteudo))
                    {
                        var watch = Stopwatch.StartNew();
                        // Polls every millisecond. A send that returns false skips the wait, so
                        // the next attempt follows at once.
                        while (!confirmacaoRecebida && watch.Elapsed.TotalSeconds < 3)
                        {
                            Thread.Sleep(1);
                        }
                    }
                }
                catch (Exception)
                {
                    // Exceptions on the first two attempts are swallowed and the loop retries; an
                    // exception on the third is rethrown to the caller.
                    if (tentativaReenvio >= 3)
                    {
                        throw ;
                    }
                }

                tentativaReenvio++;
            } while (tentativaReenvio <= 3 && !confirmacaoRecebida);

            return confirmacaoRecebida;
        }
    }

    /// <summary>
    /// Device settings held by reference by DeviceIndustrialIoT; their JSON form decides whether a
    /// reconnect is needed. The timing properties have internal setters, so code outside the
    /// assembly changes them through ConfigurarParametrosDevice.
    /// </summary>
    [Serializable]
    public class EParametrosDeviceIndustrialIoT : EBase
    {
        /// <summary>
        /// Default activation list. The 'L' frame itself is built from RetornaFormatoMsgAtivacao,
        /// and ConfiguraDefaultParaEnvioIoT overwrites this value.
        /// </summary>
        [DataMember] public string ParametrosAtivacaoMsgsIoT { get; set; } = "CP1,CP2,CP3,CP4,CP5";

        [DataMember] public int IntervaloEntreEnvioPeso { get; internal set; } = 5000;

        [DataMember] public int IntervaloPesoRealTime { get; internal set; } = 5000;

        [DataMember] public int IntervaloPesoEstavel { get; internal set; } = 900000;

        [DataMember] public int MaxTempoKeepalive { get; internal set; } = 3000;

        public EParametrosDeviceIndustrialIoT()
        {
        }

        [DataMember] public int Endereco { get; set; }
        /// <summary>
        /// DeviceId, SharedKey and DeviceIdPai go into the 'D' frame on each opening; a null
        /// DeviceId inside a parsed IoTMsg, not here, is what blocks queueing.
        /// </summary>
        [DataMember] public string DeviceId { get; set; }
        [DataMember] public string SharedKey { get; set; }
        [DataMember] public string DeviceIdPai { get; set; }
        /// <summary>
        /// IP and Porta are read only when a new TCP client is created; VerificaConexaoAtiva also
        /// compares Porta with the client's port.
        /// </summary>
        [DataMember] public string IP { get; set; }
        [DataMember] public int Porta { get; set; }
        /// <summary>
        /// Checked on every pass of the device thread: clearing it closes an open link and setting
        /// it starts connection attempts.
        /// </summary>
        [DataMember] public bool Ativo { get; set; }
        [DataMember] public int TipoIndicador { get; set; }
    }

    /// <summary>
    /// Queue entry pairing a parsed message with send-attempt bookkeeping; ObtemMensagensParaEnvio
    /// reads DataUltimaTentativa and increments QtdeTentativasEnvio.
    /// </summary>
    public class FilaMsgIoT
    {
        private DateTime dataAdd = DateTime.Now;
        /// <summary>
        /// MinValue makes a new entry older than any retry delay, so it is eligible at once.
        /// </summary>
        private DateTime dataUltimaTentativa = DateTime.MinValue;
        private int qtdeTentativasEnvio;
        private IoTMsg msg;
        private bool enviada;
        private int unidade;

        /// <summary>
        /// Msg starts with a non-null default, which the frame handlers replace with the parsed
        /// message.
        /// </summary>
        public FilaMsgIoT()
        {
            Msg = new IoTMsg();
        }

        public DateTime DataAdd
        {
            get { return dataAdd; }
            set
            {
                dataAdd = value;
            }
        }

        public DateTime DataUltimaTentativa
        {
            get { return dataUltimaTentativa; }
            set
            {
                dataUltimaTentativa = value;
            }
        }

        public int QtdeTentativasEnvio
        {
            get { return qtdeTentativasEnvio; }
            set
            {
                qtdeTentativasEnvio = value;
            }
        }

        public IoTMsg Msg
        {
            get { return msg; }
            set
            {
                msg = value;
            }
        }

        public bool Enviada
        {
            get { return enviada; }
            set
            {
                enviada = value;
            }
        }

        public int Unidade
        {
            get { return unidade; }
            set
            {
                unidade = value;
            }
        }
    }

    /// <summary>
    /// Created for 'A' and 'E' frames; it carries the sender's ten-character sequence, and
    /// subclasses can tell it apart from plain entries by its type.
    /// </summary>
    public class FilaMsgIoTComResposta : FilaMsgIoT
    {
        private string sequencialResposta;

        public FilaMsgIoTComResposta()
        {
        }

        public string SequencialResposta
        {
            get { return sequencialResposta; }
            set
            {
                sequencialResposta = value;
            }
        }
    }
}

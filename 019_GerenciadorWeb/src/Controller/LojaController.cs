/*
 * Runs one background worker per store that takes scale messages arriving over TCP, queues them
 * and dispatches each one by opcode to a handler. Each handler updates the store's records,
 * forwards data to a web service or the cloud, and usually answers the scale through
 * LojasController.Instancia.EnviaMensagemTCP. The static AdicionaMsgFila finds or creates the
 * store's controller in the shared ListaDeLojas dictionary and enqueues the message.
 * ProcessaMensagens peeks at the head, handles it and removes it in a finally block, and it stops
 * itself after 30 minutes without new messages until the next enqueue restarts it. File messages
 * are reassembled by one MTAServer per scale kept in dicionarioMTA, and an operator cache in
 * lstLojaOperadores blocks logging an operator in on two scales at once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Comunicacao;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.MGV7.Negocio.GerenciadorWeb.Estrutura;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.WebService.Negocio.MGVService;
using System.Data.SqlClient;

namespace GerenciadorWeb.Controller
{

    /// <summary>
    /// Controller que representa cada loja, onde é criada uma thread para cada loja.
    /// </summary>
    class LojaController
    {

        #region Atributos

        /// <summary>
        /// Worker thread that runs ProcessaMensagens; CriaThread replaces it with a new thread each
        /// time the loop has to be restarted.
        /// </summary>
        private Thread threadLoja;

        /// <summary>
        /// Loop flag for ProcessaMensagens. CriaThread sets it and Encerra clears it, and
        /// AdicionaMsgNaFilaLoja reads it to decide whether a new worker must be started.
        /// </summary>
        private bool threadAtiva;

        /// <summary>
        /// Idle timer: it is restarted on every enqueue, and once it reaches 30 minutes the worker
        /// calls Encerra and exits.
        /// </summary>
        private Stopwatch swRegistraAtividade = new Stopwatch();

        /// <summary>
        /// Pending messages in arrival order. The queue object is also the lock that every read or
        /// write of the queue takes, both from producer threads and from the worker.
        /// </summary>
        private Queue<DadosFilaLojaController> FilaMsgRecebidas = new Queue<DadosFilaLojaController>();

        /// <summary>
        /// Cache of operator and scale pairs built from successful logins.
        /// OperadorLogadoEmOutraBalanca reads it, AddOperadorCache adds to it and
        /// AtualizaOperadorCache clears entries by scale.
        /// </summary>
        private List<DadosOperadorBalanca> lstLojaOperadores = new List<DadosOperadorBalanca>();
        #endregion 

        /// <summary>
        /// Controle local das MTAServers para recebimento de Arquivo.
        /// </summary>
        private ConcurrentDictionary<int, MTAServer> dicionarioMTA = new ConcurrentDictionary<int, MTAServer>();

        /// <summary>
        /// Scale whose file transfer is in progress, set by Trata_MensagemIoT on every file
        /// message. The MTA handlers use its IP, handle, shared key and device id, so a single
        /// value serves all receivers of this store and the latest file message overwrites it.
        /// </summary>
        private DadosLojaEBalanca balancaTreinandoIA;


        /// <summary>
        /// Serve para controlar cada MTAServer por balança.
        /// No recebimento do arquivo, encerra a conexão MTA recebimento arq e inicializa novamente.
        /// </summary>
        /// <param name="balanca"></param>
        /// <returns></returns>
        private MTAServer CriaMTARecebimentoArquivo(int balanca)
        {
            // Builds and starts a receiver for one scale. Its Nome is the scale code as text,
            // which MtaRecebimentoArquivo_OnArquivoRecebido converts back with Convert.ToInt32 to
            // find and close the right dictionary entry.
            MTAServer mtaRecebimentoArq = new MTAServer();
            //// Dados para configuração da conexão
            mtaRecebimentoArq.Nome = balanca.ToString();
            // Each handler is removed before it is added, so every handler ends up attached once
            // to this receiver.
            mtaRecebimentoArq.OnEnvioDados -= MtaRecebimentoArquivo_OnEnvioDados;
            mtaRecebimentoArq.OnArquivoRecebido -= MtaRecebimentoArquivo_OnArquivoRecebido;
            mtaRecebimentoArq.OnErro -= MtaRecebimentoArquivo_OnErro;
            mtaRecebimentoArq.OnLogAuditoriaMTA -= MtaRecebimentoArquivo_OnLogAuditoriaMTA;
            mtaRecebimentoArq.OnEnvioDados += MtaRecebimentoArquivo_OnEnvioDados;
            mtaRecebimentoArq.OnArquivoRecebido += MtaRecebimentoArquivo_OnArquivoRecebido;
            mtaRecebimentoArq.OnErro += MtaRecebimentoArquivo_OnErro;
            mtaRecebimentoArq.OnLogAuditoriaMTA += MtaRecebimentoArquivo_OnLogAuditoriaMTA;

            // Random.Next excludes its upper bound, so the packet size falls between 3000 and
            // 3049.
            mtaRecebimentoArq.TamanhoPacote = (short)(new Random()).Next(3000, 3050);
            mtaRecebimentoArq.TimeOutEnvioEmMs = 15000;
            mtaRecebimentoArq.SleepEntreEnvioPacotes = false;
            mtaRecebimentoArq.SalvaArquivoAoFinalDaRecepcao = false;

            // Inicializa runs only after the handlers and settings are in place, so the receiver
            // starts with its final configuration.
            mtaRecebimentoArq.Inicializa();

            return mtaRecebimentoArq;
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="loja">Código da loja</param>
        private LojaController(int loja)
        {
            // The worker thread starts here, so CodigoLoja has to be assigned first because
            // CriaThread puts it into the thread name.
            this.CodigoLoja = loja;
            this.CriaThread();
            // The idle timer starts from zero when the controller is created, giving a new store
            // the full 30 minutes before the worker stops itself.
            this.swRegistraAtividade.Restart();
        }


        /// <summary>
        /// Static, so the setting is shared by every store. When true, load numbers and
        /// transactions go through the global web service or raw storage instead of the local
        /// business rules.
        /// </summary>
        public static bool ModoSincronizacaoGlobalHabilitado { get; set; }

        #region Eventos
        /// <summary>
        /// Writes the receiver's audit text to the text log, but only when GW_GeraLogDebug is
        /// enabled.
        /// </summary>
        private void MtaRecebimentoArquivo_OnLogAuditoriaMTA(object sender, EventoPadrao e)
        {
            if (MgvIni.GW_GeraLogDebug)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, e.Arg1 + Environment.NewLine, CategoriaLogAplicacao.Aplicacao);
            }
        }
        /// <summary>
        /// Logs receiver errors to the database under CodigoLojaOuGlobal. A generic text is used
        /// when the event carries no exception.
        /// </summary>
        private void MtaRecebimentoArquivo_OnErro(object sender, ErroEventArgs e)
        {
            if (e.Exception != null)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), e.Exception.Message, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
            else
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro mta - recebimento de arquivo", CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
        }

        /// <summary>
        /// Removes and closes the receiver of one scale. A scale with no entry counts as success,
        /// and TryRemove is retried up to tentativasMax times with no pause in between. The
        /// handlers are detached before Encerra so that late events from the closed receiver no
        /// longer reach this controller. An error is logged only when an existing entry could not
        /// be removed, and exceptions are logged instead of being passed on.
        /// </summary>
        private void EncerraMTAServer(int codigoBalanca, int tentativasMax = 10)
        {
            try
            {
                bool sucesso = false;
                if (this.dicionarioMTA.ContainsKey(codigoBalanca))
                {
                    MTAServer mta = null;
                    for (int i = 0; i < tentativasMax; i++)
                    {
                        if (this.dicionarioMTA.TryRemove(codigoBalanca, out mta))
                        {
                            mta.OnEnvioDados -= MtaRecebimentoArquivo_OnEnvioDados;
                            mta.OnArquivoRecebido -= MtaRecebimentoArquivo_OnArquivoRecebido;
                            mta.OnErro -= MtaRecebimentoArquivo_OnErro;
                            mta.OnLogAuditoriaMTA -= MtaRecebimentoArquivo_OnLogAuditoriaMTA;

                            mta.Encerra();
                            sucesso = true;
                            break;
                        }
                    }
                }
                else
                {
                    sucesso = true;
                }

                if (!sucesso)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao encerrar MTA Server", CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
        }


        /// <summary>
        /// Called when a receiver has finished rebuilding a file. The bytes are converted to a
        /// string and sent to the cloud with the shared key and device id of balancaTreinandoIA,
        /// for the store of that scale and with 0 as the last argument. The receiver is then
        /// closed, so the next file message from the scale creates a fresh one in
        /// Trata_MensagemIoT. The stopwatch only measures the time reported in the debug log.
        /// </summary>
        private void MtaRecebimentoArquivo_OnArquivoRecebido(object sender, ArquivoRecebidoEventArgs e)
        {
            try
            {

                Stopwatch sw = new Stopwatch();
                sw.Start();


                Alnolor.MGV7.Negocio.Lmp.Licenciamento licenciamento = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento();
                talnevan.lmp.comuns.TOs.IoTMsg iotMsg = new talnevan.lmp.comuns.TOs.IoTMsg();
                iotMsg.SharedKey = this.balancaTreinandoIA.SharedKey;
                iotMsg.DeviceId = this.balancaTreinandoIA.DeviceId;
                iotMsg.MensagemJson = e.Dados.ConvertByteListToString();
                bool enviado = licenciamento.EnviaArquivoCloud(iotMsg, this.balancaTreinandoIA.loja.CodigoInt, 0);


                // The sender is the MTAServer whose Nome was set to the scale code in
                // CriaMTARecebimentoArquivo.
                int codigoBalanca = Convert.ToInt32((sender as MTAServer).Nome);



                this.EncerraMTAServer(codigoBalanca);


                if (Alnolor.MGV7.Comuns.MgvIni.GW_GeraLogDebug)
                {
                    if (!enviado)
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Não enviou msg IoT de Arquivo. Tempo: {0}ms", sw.ElapsedMilliseconds), CategoriaLogAplicacao.Aplicacao);
                    }
                    else
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Foto recebida com {0} bytes.  Tempo: {1} ", e?.Dados?.Length, sw.ElapsedMilliseconds), CategoriaLogAplicacao.Aplicacao);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
        }

        /// <summary>
        /// Outgoing receiver packets are converted to hex and sent over TCP to the scale stored in
        /// balancaTreinandoIA with the EnviaArquivo opcode. The packet is marked confirmed whether
        /// or not a scale was set, so the receiver never waits for an acknowledgement here.
        /// </summary>
        private void MtaRecebimentoArquivo_OnEnvioDados(object sender, DataToSendEventArgs e)
        {
            if ((balancaTreinandoIA) != null)
            {
                LojasController.Instancia.EnviaMensagemTCP(Metodos.ConvertByteListToHexadecimal(e.Dados, false), this.balancaTreinandoIA.balancaIP, this.balancaTreinandoIA.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.EnviaArquivo, balancaTreinandoIA, null);
            }
            e.TransmissaoConfirmada = true;
        }

        /// <summary>
        /// Sets the loop flag before Start so that the new thread's while condition is true from
        /// its first check. IsBackground means this thread does not keep the process alive on exit.
        /// </summary>
        private void CriaThread()
        {
            this.threadAtiva = true;
            this.threadLoja = new System.Threading.Thread(this.ProcessaMensagens);
            this.threadLoja.IsBackground = true;
            this.threadLoja.Name = "Thread_GerenciadorWeb_Loja_" + this.CodigoLoja;
            this.threadLoja.Start();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Código da loja
        /// </summary>
        public int CodigoLoja { get; set; }


        #endregion


        #region Métodos

        /// <summary>
        /// Adiciona a mensagem na fila da determinada loja para posterior processamento
        /// </summary>
        public static void AdicionaMsgFila(DadosProtocoloTO dadosMsg, DadosLojaEBalanca dadosLojaBalanca)
        {
            // Entry point used by producers. The controller for the store is found or created in
            // the shared ListaDeLojas dictionary, and the message is then queued on it.
            ConcurrentDictionary<int, LojaController> dic = LojasController.Instancia.ListaDeLojas;

            int loja = dadosLojaBalanca.loja.CodigoInt;
            if (!dic.ContainsKey(loja))
            {
                LojaController lojaController = new LojaController(loja);
                // If another thread adds the same store between the check and this call, TryAdd
                // returns false. The indexer below then reads whichever controller is stored for
                // the store.
                dic.TryAdd(loja, lojaController);
            }
           
            dic[loja].AdicionaMsgNaFilaLoja(dadosMsg, dadosLojaBalanca);
        }

        /// <summary>
        /// Comando que encerra todas as threads das lojas e limpa a lista geral de lojas.
        /// </summary>
        public static void EncerraTodas()
        {
            // Stops every store's worker and receivers, then empties the shared dictionary and
            // sets it to null.
            var dic = LojasController.Instancia.ListaDeLojas;

            if (dic != null)
            {
                foreach (var item in dic)
                {
                    item.Value.Encerra();
                }
                LojasController.Instancia.ListaDeLojas.Clear();
                LojasController.Instancia.ListaDeLojas = null;
            }
        }

        

        /// <summary>
        /// Encerra a thread e limpa os objetos da loja.
        /// </summary>
        public void Encerra()
        {
            // Clearing the flag makes ProcessaMensagens leave its loop after the current pass. A
            // later AdicionaMsgNaFilaLoja starts a new thread on the same controller.
            this.threadAtiva = false;

            // Pending messages are dropped without being handled. The worker's finally block then
            // finds a different head or an empty queue, so it does not dequeue anything else.
            lock (this.FilaMsgRecebidas)
            {
                this.FilaMsgRecebidas.Clear();
            }
            if (this.dicionarioMTA != null)
            {
                // ConcurrentDictionary enumeration does not throw when entries are removed during
                // it, so EncerraMTAServer can remove each entry inside this loop.
                foreach (var item in this.dicionarioMTA)
                {
                    this.EncerraMTAServer(item.Key, 10);
                }
                this.dicionarioMTA.Clear();
            }
        }

        /// <summary>
        /// Método que adiciona a mensagem na fila da loja
        /// </summary>
        public void AdicionaMsgNaFilaLoja(DadosProtocoloTO dadosMsg, DadosLojaEBalanca dadosLojaBalanca)
        {
            // Queues a message unless an identical one is already waiting, where identical means
            // the same opcode, the same payload text and the same sender handle. Even for a
            // duplicate, the idle timer is restarted and a stopped worker is started again.
            DadosFilaLojaController msg = null;
            lock (this.FilaMsgRecebidas)
            {
                // The search and the enqueue take the lock separately, so the duplicate check and
                // the enqueue are two steps and not one.
                msg = this.FilaMsgRecebidas.FirstOrDefault(valor => valor.dadosTcp.Opcode == dadosMsg.Opcode && valor.dadosTcp.DadoProntoAsString.Equals(dadosMsg.DadoProntoAsString) && (valor.dadosTcp.HandleRemetente.Equals(dadosMsg.HandleRemetente)));
            }
            if (msg == null)
            {
                DadosFilaLojaController dadosFilaLojaController = new DadosFilaLojaController() { dadosLojaBalanca = dadosLojaBalanca, dadosTcp = dadosMsg };
                lock (this.FilaMsgRecebidas)
                {
                    this.FilaMsgRecebidas.Enqueue(dadosFilaLojaController);
                }
            }

            this.swRegistraAtividade.Restart();

            // This restarts a worker that stopped after 30 idle minutes or after Encerra, and it
            // reuses this controller and its fields.
            if (!this.threadAtiva)
            {
                this.CriaThread();
            }

        }

        /// <summary>
        /// Método que processa as mensagens da fila da loja
        /// </summary>
        private void ProcessaMensagens()
        {
            // Worker loop, one message per pass. The head is peeked under the lock but handled
            // outside it, so producers can keep enqueuing while a handler runs. The message is
            // removed in the finally block whether its handler succeeded or threw. The loop sleeps
            // 1 ms after a message, 50 ms when the queue is empty and 100 ms after an exception.
            DadosFilaLojaController est = null;
            bool existeMsg = false;
            while (this.threadAtiva)
            {
                try
                {
                    existeMsg = false;
                    bool removeMsg = false;

                    // After 30 minutes with no enqueue, Encerra clears the flag and continue goes
                    // back to the while check, which ends the thread.
                    if ((swRegistraAtividade.Elapsed.TotalMinutes >= 30))
                    {
                        Encerra();
                        continue;
                    }

                    try
                    {
                        if (this.FilaMsgRecebidas.Count > 0)
                        {
                            LogaFilaGrande();

                            lock (this.FilaMsgRecebidas)
                            {
                                // Peek and not Dequeue: the message stays at the head while its
                                // handler runs and is removed only in the finally block.
                                est = this.FilaMsgRecebidas.Peek();
                                existeMsg = true;
                                removeMsg = true;
                            }
                        }

                        if (existeMsg)
                        {
                            // The opcode is converted to int and cast to the enum. Values with no
                            // case fall to default, are ignored and are still removed.
                            OpcodeGerenciadorWebEnum opCode = (OpcodeGerenciadorWebEnum)Convert.ToInt32(est.dadosTcp.Opcode);
                            string dado = est.dadosTcp.DadoProntoAsString;
                            switch (opCode)
                            {
                                case OpcodeGerenciadorWebEnum.NumeroDeCarga:
                                    this.Trata_NumeroDeCarga(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.RequisitaTransacao:
                                    this.Trata_Transacao(est.dadosTcp, dado, est.dadosLojaBalanca, false);
                                    break;
                                case OpcodeGerenciadorWebEnum.RequisitaTransacaoAuditoria:
                                    this.Trata_Transacao(est.dadosTcp, dado, est.dadosLojaBalanca, true);
                                    break;
                                case OpcodeGerenciadorWebEnum.RequisitaTransacaoPesagem:
                                    this.Trata_PesagemRealizada(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.RequisitaTransacaoSequencialAlpha:
                                    this.Trata_SequencialCode128(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.OperadorLogin:
                                    this.Trata_PedidoLogin(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.OperadorLogoff:
                                    this.Trata_PedidoLogoff(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.EstadoBal:
                                    this.Trata_EstadoBalanca(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.TestaConexao:
                                    this.Trata_TesteConexao(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.SolicitaComanda:
                                    this.Trata_SolicitaComanda(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.FechaComanda:
                                    this.Trata_FechaComanda(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.CancelaComanda:
                                    this.Trata_CancelaComanda(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                // Plain IoT messages and file chunks share one handler, which
                                // tells them apart again by the opcode.
                                case OpcodeGerenciadorWebEnum.MensagemIoT:
                                case OpcodeGerenciadorWebEnum.MensagemIoTArquivo:
                                    this.Trata_MensagemIoT(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                case OpcodeGerenciadorWebEnum.RequisitaAtualizacaoDataHramaquinaVenda:
                                    this.Trata_SoliticacaoAtualizacaoData(est.dadosTcp, dado, est.dadosLojaBalanca);
                                    break;
                                default:
                                    break;
                            }
                            Thread.Sleep(1);
                        }
                        else
                        {
                            Thread.Sleep(50);
                        }
                    }
                    finally
                    {
                        // The head is removed only if it is still the same object that was
                        // handled; if Encerra cleared the queue meanwhile, nothing else is
                        // dequeued. The handled message's dadosTcp is disposed in either case.
                        if (removeMsg)
                        {
                            lock (this.FilaMsgRecebidas)
                            {
                                if (this.FilaMsgRecebidas.Count > 0 && this.FilaMsgRecebidas.Peek() == est)
                                {
                                    this.FilaMsgRecebidas.Dequeue();
                                }
                                est.dadosTcp.Dispose();
                                est = null;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from handlers that have no try block of their own, such as
                    // Trata_SoliticacaoAtualizacaoData, end up here. They are logged and the loop
                    // carries on with the next message.
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, GetType().ToString(), ex.Message, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Logs the queue length only when debug logging is on, only in even-numbered seconds and
        /// only when more than one message is waiting, which limits how many of these lines are
        /// written.
        /// </summary>
        private void LogaFilaGrande()
        {
            if (MgvIni.GW_GeraLogDebug)
            {
                if (DateTime.Now.Second % 2 == 0 && FilaMsgRecebidas.Count > 1)
                {
                    LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Tamanho da fila de mensagens: {0} ", FilaMsgRecebidas.Count), CategoriaLogAplicacao.Aplicacao);
                }
            }
        }


        /// <summary>
        /// Método que trata a requisição de número de carga
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_NumeroDeCarga(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            //00|0000|00

            try
            {
                // Layout 00|0000|00: two digits for the scale, four for the load number, two more.
                // For example, "07004512" gives codBalanca 7, numCarga 45 from "0045" and
                // _numCarga 0 from "00".
                int codBalanca = Convert.ToInt32(dado.Substring(0, 2));
                int numCarga = Convert.ToInt32(dado.Substring(2, 4));
                int _numCarga = Convert.ToInt32(dado.Substring(2, 2));
                int numCargaResposta = 0;

                // The scale's last-communication time is recorded before any check, so it is
                // updated even when the scale code turns out not to match.
                this.AtualizaStatusBalanca(dadosLojaBalanca);

                // A request whose scale code differs from the registered scale is logged and gets
                // no answer at all.
                if (codBalanca != dadosLojaBalanca.codigoBalanca)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), $"Número da balança {codBalanca} (IP: {e.EnderecoRemetente}) informado na comunicação está diferente do nº da balança {dadosLojaBalanca.codigoBalanca} cadastrada no MGV 7 na Loja: {dadosLojaBalanca.loja.CodigoInt}. Número carga recebido: {numCarga}. ", CategoriaLogAplicacao.Aplicacao, CodigoLojaOuGlobal());
                    return;
                }

                if (ModoSincronizacaoGlobalHabilitado)
                {
                    string erro = string.Empty;
                    if (MgvIni.GW_GeraLogCargaAutomatica)
                    {
                        LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), $"Carga automática solicitada via Web Service MGV7. Balança {dadosLojaBalanca.balancaIP} . Número de Carga {numCarga}", CategoriaLogAplicacao.Aplicacao);
                    }
                    MGVServiceClient cliente = null;
                    LojaTO dadosWSGlobal = ObtemDadosWSGlobal(dadosLojaBalanca);
                    // If the service cannot be started, numCargaResposta stays 0 and the scale
                    // receives "0000".
                    if (WSClientHelper.InicialServico(dadosWSGlobal, out cliente, out erro))
                    {
                        // The preset value is replaced, because VerificaCargaAutomatica writes its
                        // out parameter.
                        numCargaResposta = dadosLojaBalanca.numeroCargaPrograma;
                        cliente.VerificaCargaAutomatica(out numCargaResposta, dadosWSGlobal.CodigoInt, dadosWSGlobal.PalavraChave, dadosLojaBalanca.balancaIP, numCarga);

                        if (MgvIni.GW_GeraLogCargaAutomatica)
                        {
                            LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), $"Número de Carga MGV7: {numCargaResposta} , Balança {dadosLojaBalanca.balancaIP}", CategoriaLogAplicacao.Aplicacao);
                        }

                    }
                }
                else
                {
                    GerenciadorWebNegocio gw = new GerenciadorWebNegocio(dadosLojaBalanca.loja.CodigoInt);
                    gw.Trata_NumeroDeCarga(dadosLojaBalanca, numCarga, _numCarga);
                    // The answer is read from dadosLojaBalanca after the business call, which gets
                    // that object passed in.
                    numCargaResposta = dadosLojaBalanca.numeroCargaPrograma;
                }



                // Pads the load number to four digits; for example, 45 becomes "0045".
                string msg = Formata(numCargaResposta, 4);

                LojasController.Instancia.EnviaMensagemTCP(msg, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.NumeroDeCarga, dadosLojaBalanca);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + " - IP: " + e.EnderecoRemetente, CategoriaLogAplicacao.Comunicacao, dadosLojaBalanca.loja.CodigoInt);
            }
        }

        /// <summary>
        /// Método que trata as requisições de transação (venda)
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dados">Dado recebido</param>
        /// <param name="auditoria">Indica se é uma requisição de auditoria</param>
        private void Trata_Transacao(DadosProtocoloTO e, string dados, DadosLojaEBalanca dadosLojaBalanca, bool auditoria)
        {
            // The response starts as the undefined-error code, so the scale gets an answer even if
            // processing throws. In global mode the raw opcode and payload are handed to
            // Trata_TransacaoRaw; otherwise Trata_Transacao applies the business rules, and the
            // auditoria flag separates the two transaction opcodes.
            string codMensagem = (((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty);
            string msgAuditoria = string.Empty;
            try
            {

                this.AtualizaStatusBalanca(dadosLojaBalanca);

                GerenciadorWebNegocio gw = new GerenciadorWebNegocio(dadosLojaBalanca.loja.CodigoInt);
                gw.IpBalanca = e.EnderecoRemetente;
                if (ModoSincronizacaoGlobalHabilitado)
                {
                    codMensagem = gw.Trata_TransacaoRaw(e.Opcode, dados) + string.Empty;
                    if (MgvIni.GW_GeraLogDebug)
                    {
                        LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Grava transação raw dados: {0}", e.DadoPronto), CategoriaLogAplicacao.Aplicacao);
                    }
                }
                else
                {
                    codMensagem = gw.Trata_Transacao(dados, auditoria) + string.Empty;
                }
            }
            catch (Exception ex)
            {
                codMensagem = (((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty);
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Resposta: {0}{1}{2} \n\nOPCode: {3} Msg: {4} IP: {5}", codMensagem, Environment.NewLine, ex.Message, e.Opcode, msgAuditoria, e.EnderecoRemetente), CategoriaLogAplicacao.ImpressaoCupomMemoriaConsumida, dadosLojaBalanca.loja.CodigoInt);
            }

            // The reply is always sent, encrypted with ColocaCriptografiaOperador, and the
            // original payload is passed as the last argument.
            LojasController.Instancia.EnviaMensagemTCP(CriptografiaMGV7.ColocaCriptografiaOperador(codMensagem), e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RetornoTransacao, dadosLojaBalanca, dados);
        }

        /// <summary>
        /// Método que trata requisições de pesagem
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_PesagemRealizada(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            // Follows the same path as Trata_Transacao, except that the non-global branch calls
            // Trata_PesagemRealizada, which returns the response string directly.
            string codMensagem = (((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty);
            string msgAuditoria = string.Empty;
            try
            {
                this.AtualizaStatusBalanca(dadosLojaBalanca);


                GerenciadorWebNegocio gw = new GerenciadorWebNegocio(dadosLojaBalanca.loja.CodigoInt);
                gw.IpBalanca = e.EnderecoRemetente;

                if (ModoSincronizacaoGlobalHabilitado)
                {
                    codMensagem = gw.Trata_TransacaoRaw(e.Opcode, dado) + string.Empty;
                }
                else
                {
                    codMensagem = gw.Trata_PesagemRealizada(dado);
                }
            }
            catch (NegocioException nex)
            {
                // A NegocioException is logged without touching codMensagem, so the reply carries
                // whatever value it had when the exception was thrown, the undefined-error code
                // unless it had been set before.
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().Name, nex.Message + " IP: " + e.EnderecoRemetente, CategoriaLogAplicacao.ImpressaoCupomMemoriaConsumida, dadosLojaBalanca.loja.CodigoInt);
            }
            catch (Exception ex)
            {
                // Any other exception resets the reply to the undefined-error code before logging.
                codMensagem = (((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty);
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Resposta: {0}{1}{2} \n\nOPCode: {3} Msg: {4} IP: {5}", codMensagem, Environment.NewLine, ex.Message, e.Opcode, msgAuditoria, e.EnderecoRemetente), CategoriaLogAplicacao.ImpressaoCupomMemoriaConsumida, dadosLojaBalanca.loja.CodigoInt);
            }

            LojasController.Instancia.EnviaMensagemTCP(CriptografiaMGV7.ColocaCriptografiaOperador(codMensagem), e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RetornoTransacao, dadosLojaBalanca, dado);
        }

        /// <summary>
        /// Método que trata requisições de SequencialCode128
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_SequencialCode128(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {

            // Records the Code128 sequence for the scale and sends no reply. codMensagem only
            // shows up in the error log.
            string codMensagem = string.Empty;
            string msgAuditoria = string.Empty;
            try
            {
                this.AtualizaSequencialPesagem(dadosLojaBalanca, dado);
            }
            catch (Exception ex)
            {
                codMensagem = (((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty);
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().Name, string.Format("Resposta: {0}{1}{2} \n\nOPCode: {3} Msg: {4} IP: {5}", codMensagem, Environment.NewLine, ex.Message, e.Opcode, msgAuditoria, e.EnderecoRemetente), CategoriaLogAplicacao.ImpressaoCupomMemoriaConsumida, dadosLojaBalanca.loja.CodigoInt);
            }
        }
       
        /// <summary>
        /// Método que trata requisição de login
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_PedidoLogin(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            string msg = string.Empty;
            try
            {
                // The payload is decrypted and converted to bytes, then mapped onto InfoLogin. The
                // structure is passed by ref as an object, and the filled result is cast back.
                byte[] arrayDado = CriptografiaMGV7.RetiraCriptografiaOperador(dado).ConvertStringToByteList();
                EstruturasGW.InfoLogin estruturaLogin = new EstruturasGW.InfoLogin();
                object estruturaObj = estruturaLogin;
                Metodos.ByteArrayToStructure(arrayDado, ref estruturaObj);
                estruturaLogin = (EstruturasGW.InfoLogin)estruturaObj;

                // The last-communication time is updated only after the structure has parsed. A
                // payload that fails to parse goes straight to the catch without updating it.
                this.AtualizaStatusBalanca(dadosLojaBalanca);

                msg = this.FazTratamentoPedidoLogin(estruturaLogin, dadosLojaBalanca);
            }
            catch
            {
                // The failure reply keeps the success layout: the code, a two-digit scale "00" and
                // a three-digit logoff time "000".
                msg = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido).ToString() + string.Format("{0:00}", 0) + string.Format("{0:000}", 0);
            }

            LojasController.Instancia.EnviaMensagemTCP(CriptografiaMGV7.ColocaCriptografiaOperador(msg), e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RespostaLogin, dadosLojaBalanca);
        }

        /// <summary>
        /// Método que trata as requisições de envio do estado da balança
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_EstadoBalanca(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            try
            {
                // Decrypts the scale state, records it for the scale and synchronises the operator
                // record with it.
                byte[] arrayDado = CriptografiaMGV7.RetiraCriptografiaOperador(dado).ConvertStringToByteList();
                EstruturasGW.InfoEstadoBal estado = new EstruturasGW.InfoEstadoBal();
                object estadoObj = estado;
                Metodos.ByteArrayToStructure(arrayDado, ref estadoObj);
                estado = (EstruturasGW.InfoEstadoBal)estadoObj;

                int codigoBalanca = dadosLojaBalanca.codigoBalanca;

                this.AtualizaStatusBalanca(dadosLojaBalanca);


                byte situacao = estado.Situacao;
                // For the three scale types listed here, the reported situation is inverted,
                // Deslogado becoming Logado and anything else becoming Deslogado, before it is
                // stored or used.
                if (dadosLojaBalanca.CodigoTipoBalanca == (int)EnumTipoBalanca.FormularioContinuo || dadosLojaBalanca.CodigoTipoBalanca == (int)EnumTipoBalanca.FormularioContinuoComWtb050 || dadosLojaBalanca.CodigoTipoBalanca == (int)EnumTipoBalanca.MP9300)
                {
                    if (situacao == (byte)EnumSituacaoLoginBalanca.Deslogado)
                    {
                        situacao = (byte)EnumSituacaoLoginBalanca.Logado;
                    }
                    else
                    {
                        situacao = (byte)EnumSituacaoLoginBalanca.Deslogado;
                    }
                }




                using (BalancaNegocio bn = new BalancaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    bn.MarcaSituacaoLoginBalanca(codigoBalanca, situacao);
                }

                
                using (OperadorNegocio operadorNegocio = new OperadorNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    // On logout, the operator linked to this scale is found through OPE_BALANCA,
                    // set to Deslogado and unlinked by setting Balanca to 0.
                    if (situacao == (byte)EnumSituacaoLoginBalanca.Deslogado)
                    {
                        if (operadorNegocio.Localiza("OPE_BALANCA", codigoBalanca.ToString()))
                        {
                            operadorNegocio.Entidade.Estado = EstadoOperador.Deslogado;
                            operadorNegocio.Entidade.Balanca = 0;
                            operadorNegocio.Salva();
                        }
                    }
                    else
                    {
                        // On login, the operator named in the state is found through OPE_OPERADOR,
                        // set to Logado and linked to this scale. Nothing is saved if no operator
                        // matches.
                        string operador = estado.Operador.ConvertByteListToString();
                        if (operadorNegocio.Localiza("OPE_OPERADOR", operador))
                        {
                            operadorNegocio.Entidade.Estado = EstadoOperador.Logado;
                            operadorNegocio.Entidade.Balanca = codigoBalanca;
                            operadorNegocio.Salva();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }



        }

        /// <summary>
        /// Método que trata as requisições de pedido do logoff
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_PedidoLogoff(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            string codMensagem = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty;
            try
            {
                // The scale code comes from the decrypted payload with NUL characters removed and
                // the text trimmed. A payload that is not numeric throws and produces the error
                // reply.
                int codBalanca = Convert.ToInt32(CriptografiaMGV7.RetiraCriptografiaOperador(dado).Replace("\0", string.Empty).Trim());

                this.AtualizaStatusBalanca(dadosLojaBalanca);


                // The cache is cleared by the sender's registered scale code, while the database
                // mark below uses the code parsed from the payload.
                DadosOperadorBalanca dados = new DadosOperadorBalanca();
                dados.CodBalaca = dadosLojaBalanca.codigoBalanca;
                dados.CodLoja = dadosLojaBalanca.loja.CodigoInt;
                dados.Operador = string.Empty;
                this.AtualizaOperadorCache(dados);

                using (BalancaNegocio bn = new BalancaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    bn.MarcaSituacaoLoginBalanca(codBalanca, (int)EnumSituacaoLoginBalanca.Deslogado);
                }
                // Success is reported with the SucessoAuditoria code, the same code a successful
                // login uses.
                codMensagem = ((int)RetornosOperadores.SucessoAuditoria) + string.Empty;

            }
            catch
            {
                codMensagem = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido) + string.Empty;
            }

            LojasController.Instancia.EnviaMensagemTCP(CriptografiaMGV7.ColocaCriptografiaOperador(codMensagem), e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RespostaLogoff, dadosLojaBalanca);
        }

        /// <summary>
        /// Método que trata as requisições de teste de conexão
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_TesteConexao(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            try
            {
                // Echoes the first nine characters back: five for the back-office response time
                // and four for the server serial. For example, "001201234" is returned as "00120"
                // + "1234". A payload shorter than nine characters throws and is logged, and then
                // no reply is sent.
                int pos = 0;
                string tempoRespostaBackOffice = dado.Substring(pos, 5);
                pos += 5;
                string numeroSerieServidorGW = dado.Substring(pos, 4);
                pos += 4;
                string msg = tempoRespostaBackOffice + numeroSerieServidorGW;

                LojasController.Instancia.EnviaMensagemTCP(msg, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.TestaConexaoResposta, dadosLojaBalanca);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
        }

        /// <summary>
        /// Método que trata as requisições de solicitação de comanda
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_SolicitaComanda(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            // The reply starts as the Falha character and is sent even when decryption, parsing or
            // registration throws.
            string msg = ((char)EnumRetornoComanda.Falha).ToString();

            try
            {
                dado = CriptografiaMGV7.RetiraCriptografiaOperador(dado);
                int pos = 0;
                int codBalanca = Convert.ToInt32(dado.Substring(pos, 2));
                pos += 2;


                using (ComandaNegocio cmNegocio = new ComandaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    // The order code is an int? out value, and on success its Value is read.
                    EnumRetornoComanda ret = cmNegocio.RegistraComandaBalanca(codBalanca, out int? codPedIfood);
                    if (ret == EnumRetornoComanda.Sucesso)
                    {
                        // Builds the order format from GW_TamanhoCodigoComandaZalvenex. If the
                        // length is 6 and the pad string is "000000", order 42 is sent as the
                        // success character, then "6", then "000042".
                        string zeroParaCompletar = Metodos.CompletaStr("", '0', MgvIni.GW_TamanhoCodigoComandaZalvenex);
                        msg = ((char)EnumRetornoComanda.Sucesso) + MgvIni.GW_TamanhoCodigoComandaZalvenex.ToString() + codPedIfood.Value.ToString(zeroParaCompletar);
                    }
                    else
                    {
                        // Any other result is sent as its single character.
                        msg = ((char)ret).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }

            var msgCriptografada = CriptografiaMGV7.ColocaCriptografiaOperador(msg);

            LojasController.Instancia.EnviaMensagemTCP(msgCriptografada, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RespostaSolicitaComanda, dadosLojaBalanca);
        }

        /// <summary>
        /// Método que trata o fechamento da comanda
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_FechaComanda(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            // The payload is decrypted and then split into two digits of scale code followed by
            // GW_TamanhoCodigoComandaZalvenex digits of order code. The reply is the character of
            // the FechaComanda result, or Falha if anything throws.
            string msg = ((char)EnumRetornoComanda.Falha).ToString();

            try
            {
                dado = CriptografiaMGV7.RetiraCriptografiaOperador(dado);

                int pos = 0;
                int codBalanca = Convert.ToInt32(dado.Substring(pos, 2));
                pos += 2;
                int codPedido = Convert.ToInt32(dado.Substring(pos, MgvIni.GW_TamanhoCodigoComandaZalvenex));

                using (ComandaNegocio cmNegocio = new ComandaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    EnumRetornoComanda ret = cmNegocio.FechaComanda(codBalanca, codPedido);
                    msg = ((char)ret).ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
            var msgCriptografada = CriptografiaMGV7.ColocaCriptografiaOperador(msg);
            LojasController.Instancia.EnviaMensagemTCP(msgCriptografada, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RespostaFechaComanda, dadosLojaBalanca);
        }

        /// <summary>
        /// Método que trata o cancelamento da comanda
        /// </summary>
        /// <param name="e">Dados de comunicação TCP/IP</param>
        /// <param name="dado">Dado recebido</param>
        private void Trata_CancelaComanda(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            // Same layout as Trata_FechaComanda. The result comes from CancelaComanda and is
            // returned as its single character, or Falha if anything throws.
            string msg = ((char)EnumRetornoComanda.Falha).ToString();

            try
            {
                dado = CriptografiaMGV7.RetiraCriptografiaOperador(dado);

                int pos = 0;
                int codBalanca = Convert.ToInt32(dado.Substring(pos, 2));
                pos += 2;
                int codPedido = Convert.ToInt32(dado.Substring(pos, MgvIni.GW_TamanhoCodigoComandaZalvenex));

                using (ComandaNegocio cmNegocio = new ComandaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    EnumRetornoComanda ret = cmNegocio.CancelaComanda(codBalanca, codPedido);
                    msg = ((char)ret).ToString();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
            var msgCriptografada = CriptografiaMGV7.ColocaCriptografiaOperador(msg);
            LojasController.Instancia.EnviaMensagemTCP(msgCriptografada, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RespostaCancelaComanda, dadosLojaBalanca);
        }

        /// <summary>
        /// TryAdd fails when the key already exists, so the loop retries up to tentativasMax times,
        /// 3 ms apart, in case the entry is removed meanwhile. If it still fails, the error is
        /// logged and the new receiver is not stored.
        /// </summary>
        private void TentaAdicionarNoDicionario(MTAServer mta, int codigoBalanca, int tentativasMax = 10)
        {
            try
            {
                bool sucesso = false;
                for (int i = 0; i < tentativasMax; i++)
                {
                    if (this.dicionarioMTA.TryAdd(codigoBalanca, mta))
                    {
                        sucesso = true;
                        break;
                    }
                    Thread.Sleep(3);
                }


                if (!sucesso)
                {
                    LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao adicionar MTA no dicionário", CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
                }

            }
            catch (Exception ex)
            {
                // Exceptions here go to the IoT log, not to the database log.
                LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, GetType().Name, ex.ToString(), CategoriaLogAplicacao.Aplicacao);
            }
        }


        /// <summary>
        /// Handles IoT messages and file chunks from a scale. Plain messages are decrypted, passed
        /// through msc.UCMP2408 and sent to the cloud. File chunks are fed to the scale's
        /// MTAServer. Unless a message is discarded, the scale gets one reply made of the length
        /// field followed by the sequence field.
        /// </summary>
        private void Trata_MensagemIoT(DadosProtocoloTO e, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            try
            {
                // Msg
                int codBalanca = dadosLojaBalanca.codigoBalanca;
                // Layout: five characters of declared length, four of sequence number, then the
                // payload. For example, "00120" + "0007" + payload gives the confirmation
                // "001200007".
                int pos = 0;
                string len = dado.Substring(pos, 5);
                pos += 5;
                string msgSeq = dado.Substring(pos, 4);
                pos += 4;
                string msg = dado.Substring(pos);


                OpcodeGerenciadorWebEnum opCode = (OpcodeGerenciadorWebEnum)Convert.ToInt32(e.Opcode);
                byte[] arquivo = null;
                string msgIoT = null;
                bool balancaExisteBD = false;
                bool soDescarta = false;
                bool confirmacaoEnviada = false;

                // File chunks arrive as hex text and are turned into bytes here; they are neither
                // decrypted nor checked against the declared length.
                if (opCode == OpcodeGerenciadorWebEnum.MensagemIoTArquivo)
                {
                    //Converte a string em hexa para array de bytes
                    arquivo = Metodos.ConvertHexadecimalToByteList(msg);
                    if (MgvIni.GW_GeraLogIoT)
                    {
                        string logArq = $"MSG do tipo arquivo. Balança: {codBalanca} - IP: {e.EnderecoRemetente} - Loja: {dadosLojaBalanca.loja.CodigoInt} - Seq.mensagem: {msgSeq} -  Msg pura: {dado}";
                        LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, logArq, CategoriaLogAplicacao.Aplicacao);
                    }
                }
                else
                {
                    var msgSemCriptografia = CriptografiaMGV7.RetiraCriptografiaOperadorByteArray(msg);
                    // If the decrypted bytes are shorter than the declared length, the message is
                    // discarded.
                    if (msgSemCriptografia.Length >= Convert.ToInt32(len))
                    {

                        //Converte a string para array de bytes
                        var ret = new byte[Math.Max(4096, msgSemCriptografia.Length * 10)];
                        // UCMP2408 gets the decrypted bytes, the declared length and an output
                        // buffer of at least 4096 bytes or ten times the input length, whichever
                        // is larger. The buffer is then read as text.
                        Msc1302.Msc msc = new Msc1302.Msc();


                        ulong resultado = msc.UCMP2408(msgSemCriptografia, Convert.ToUInt64(len), ret);

                        //Converte array de bytes para string
                        msgIoT = ret.ConvertByteListToString();


                        // A result of zero marks the message for discard.
                        soDescarta = resultado == 0;
                    }
                    else
                    {
                        soDescarta = true;
                    }

                    // A discarded message is always logged, whatever GW_GeraLogIoT says, and the
                    // scale gets no confirmation for it.
                    if (soDescarta)
                    {
                        string logMsgAntiga = $"Tamanho da mensagem incoerente. Msg será descartada.  Balança: {codBalanca} - IP: {e.EnderecoRemetente} - Loja: {dadosLojaBalanca.loja.CodigoInt} - Seq.mensagem: {msgSeq} - Tamanho da msg: {msgSemCriptografia.Length} -  Tamanho informado: {len} - Msg: {dado}";
                        LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, logMsgAntiga, CategoriaLogAplicacao.Aplicacao);
                    }
                    else
                    {
                        if (MgvIni.GW_GeraLogIoT)
                        {
                            string logMsg = $"MSG IoT recebida: Balança: {codBalanca} - IP: {e.EnderecoRemetente} - Loja: {dadosLojaBalanca.loja.CodigoInt} - Seq.mensagem: {msgSeq} -  Msg: {msgIoT}";
                            LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, logMsg, CategoriaLogAplicacao.Aplicacao);
                        }
                    }
                }

                if (!soDescarta)
                {
                    using (BalancaNegocio feBal = new BalancaNegocio(dadosLojaBalanca.loja.CodigoInt))
                    {
                        // A scale missing from the store's base gets the
                        // MensagemIoTBalancaNaoPertenceALoja reply and a log entry instead of the
                        // normal handling.
                        if (feBal.BalancaExisteNaBaseOficial(Convert.ToInt32(dadosLojaBalanca.codigoBalanca)))
                        {
                            balancaExisteBD = true;
                            var baldb = feBal.SelecionaPorCodigo(Convert.ToInt32(dadosLojaBalanca.codigoBalanca), false);

                            // A scale with no DeviceId is only logged; the normal confirmation is
                            // still sent further down.
                            if (string.IsNullOrEmpty(baldb.DeviceId))
                            {
                                string logDeviceId = $"Balança: {codBalanca} - IP: {e.EnderecoRemetente} - Loja: {dadosLojaBalanca.loja.CodigoInt} - Balança pendente de cadastro no LMP";
                                LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, logDeviceId, CategoriaLogAplicacao.Aplicacao);
                            }
                            else if (opCode == OpcodeGerenciadorWebEnum.MensagemIoTArquivo)
                            {
                                // Records the scale, its TCP handle and its cloud credentials so
                                // that the MTA handlers can send packets back to it and forward
                                // the finished file.
                                this.balancaTreinandoIA = dadosLojaBalanca;
                                this.balancaTreinandoIA.HandleRemetente = e.HandleRemetente;
                                this.balancaTreinandoIA.SharedKey = baldb.SharedKey;
                                this.balancaTreinandoIA.DeviceId = baldb.DeviceId;

                                // The first file message for a scale only creates and registers
                                // its receiver. Later messages append their bytes to the receiver
                                // already in the dictionary.
                                if (!dicionarioMTA.ContainsKey(codBalanca))
                                {
                                    TentaAdicionarNoDicionario(CriaMTARecebimentoArquivo(codBalanca), codBalanca);
                                }
                                else
                                {
                                    dicionarioMTA[codBalanca].AdicionaDadosRecebidos(arquivo);
                                }
                            }
                            else if (msgIoT != null)
                            {
                                Alnolor.MGV7.Negocio.Lmp.Licenciamento licenciamento = Alnolor.MGV7.Negocio.Lmp.Licenciamento.GetLicenciamento();
                                talnevan.lmp.comuns.TOs.IoTMsg iotMsg = new talnevan.lmp.comuns.TOs.IoTMsg();
                                iotMsg.SharedKey = baldb.SharedKey;
                                iotMsg.DeviceId = baldb.DeviceId;
                                iotMsg.MensagemJson = msgIoT;
                                // The confirmation is sent whether or not the cloud accepted the
                                // message; a refusal is only logged in debug mode.
                                bool enviado = licenciamento.EnviaMsgCloud(iotMsg, dadosLojaBalanca.loja.CodigoInt);
                                if (!enviado && MgvIni.GW_GeraLogDebug)
                                {
                                    LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, this.GetType().Name, $"Mensagem IoT recusou o envio: {msgIoT}", CategoriaLogAplicacao.Aplicacao);
                                }

                                // responde confirmação
                                string msgConfirmacao = len + msgSeq;
                                LojasController.Instancia.EnviaMensagemTCP(msgConfirmacao, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.MensagemIoTResposta, dadosLojaBalanca);
                                // This flag keeps the generic confirmation at the end from being
                                // sent a second time.
                                confirmacaoEnviada = true;
                            }
                        }
                        else
                        {
                            string msgConfirmacao = len + msgSeq;
                            LojasController.Instancia.EnviaMensagemTCP(msgConfirmacao, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.MensagemIoTBalancaNaoPertenceALoja, dadosLojaBalanca);

                            string msgLog = $"Balança: {codBalanca} - IP: {e.EnderecoRemetente} - Loja: {dadosLojaBalanca.loja.CodigoInt} - Balança existe no BD: {balancaExisteBD} - Msg: {msgIoT}";
                            LoggerApp.GeraLogIoT(MethodBase.GetCurrentMethod().Name, this.GetType().Name, msgLog, CategoriaLogAplicacao.Aplicacao);
                        }
                    }
                }

                // Covers the file-chunk path and a known scale with no DeviceId: both still get
                // the standard confirmation.
                if (!soDescarta && !confirmacaoEnviada)
                {
                    //Mesmo se o DeviceId da balança estiver vazio ou msg inválida, a msg IoT e descartada e resposta confirmação deve ser enviada.
                    string msgConfirmacao = len + msgSeq;
                    LojasController.Instancia.EnviaMensagemTCP(msgConfirmacao, e.EnderecoRemetente, e.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.MensagemIoTResposta, dadosLojaBalanca);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message + Environment.NewLine + ex.StackTrace, CategoriaLogAplicacao.Erro, CodigoLojaOuGlobal());
            }
        }

        /// <summary>
        /// Compares the scale's clock with the server's and replies only when they differ by more
        /// than 45 seconds. This method has no try block, so a malformed payload throws and is
        /// logged by the ProcessaMensagens loop.
        /// </summary>
        private void Trata_SoliticacaoAtualizacaoData(DadosProtocoloTO dadosTcp, string dado, DadosLojaEBalanca dadosLojaBalanca)
        {
            int TOLERANCIA_SINCRONISMO_SEGUNDOS = 45;
            int pos = 0;
            // Layout: two characters of scale code, then fourteen characters of date and time in
            // ddMMyyyyHHmmss, such as "0731122023235959".
            string codBalanca = dado.Substring(pos, 2);
            pos += 2;
            string dataHora = dado.Substring(pos, 14);
            pos += 14;

            DateTime dataHoraBalanca = DateTime.ParseExact(dataHora, "ddMMyyyyHHmmss", System.Globalization.CultureInfo.InvariantCulture);
            DateTime dataHoraServidor = DateTime.Now;
            if (dadosLojaBalanca.loja != null)
            {
                using (ConfiguracaoAplicacaoNegocio caNegocio = new ConfiguracaoAplicacaoNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    caNegocio.CarregaConfiguracaoAtual();
                    // The server time is shifted by the store's configured hour offset before the
                    // comparison. For example, with an offset of -1, a server time of 10:00:00 is
                    // compared as 09:00:00.
                    dataHoraServidor = dataHoraServidor.AddHours(caNegocio.FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal);
                }
            }

            TimeSpan diferenca = dataHoraServidor - dataHoraBalanca;
            // For example, a scale at 09:01:00 against an adjusted server time of 09:00:00 differs
            // by 60 seconds, more than 45, so the difference is logged and the server time is sent
            // back in the same ddMMyyyyHHmmss format.
            if (Math.Abs(diferenca.TotalSeconds) > TOLERANCIA_SINCRONISMO_SEGUNDOS)
            {
                LoggerApp.GeraLogBD(MethodBase.GetCurrentMethod().Name, this.GetType().Name, $"Data e hora da balança {dadosLojaBalanca.codigoBalanca} diferente da data e hora do servidor. Balança: {codBalanca} - Data e hora da balança: {dataHoraBalanca} - Data e hora do servidor: {dataHoraServidor}", CategoriaLogAplicacao.Aplicacao, dadosLojaBalanca.loja.CodigoInt);
                string vazia = dataHoraServidor.ToString("ddMMyyyyHHmmss");
                LojasController.Instancia.EnviaMensagemTCP($"{vazia}", dadosTcp.EnderecoRemetente, dadosTcp.HandleRemetente, OpcodeRespostaGerenciadorWebEnum.RequisitaAtualizacaoDataHramaquinaVendaResposta, dadosLojaBalanca, $"{vazia}");
            }
        }

        /// <summary>
        /// Fills the web service address, port, protocol and key from the store's system
        /// configuration, but only in global mode. Otherwise it returns an empty LojaTO.
        /// </summary>
        private LojaTO ObtemDadosWSGlobal(DadosLojaEBalanca dadosLojaBalanca)
        {
            LojaTO ret = new LojaTO();
            if (ModoSincronizacaoGlobalHabilitado)
            {
                using (ConfiguracaoSistemaNegocio cn = new ConfiguracaoSistemaNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    cn.CarregaConfiguracaoAtual();
                    ret.UrlDoWebService = cn.EnderecoWSGlobal;
                    ret.Porta = cn.PortaContingencia;
                    ret.Protocolo = (int?)cn.TipoProtocoloContingencia;
                    ret.PalavraChave = cn.PalavraChaveContingencia;
                    ret.Codigo = dadosLojaBalanca.loja.Codigo;
                }
            }
            return ret;
        }

        /// <summary>
        /// Método que atualiza o sequencial de pesagem, quando está em modo Alpha (via código de barras)
        /// </summary>
        /// <param name="dadosLojaEBalanca">Dados da balança referente ao sequencial sendo atualizado</param>
        /// <param name="dado">Dado recebido via protocolo</param>
        private void AtualizaSequencialPesagem(DadosLojaEBalanca dadosLojaEBalanca, string dado)
        {
            // Fixed layout: a 12-character MAC at offset 2 and a 10-character sequence at offset
            // 14, so the payload needs at least 24 characters or Substring throws.
            string macAddress = dado.Substring(2, 12);
            string alphaSequencial = dado.Substring(14, 10);
            using (SequencialPesagemAlphaNegocio negocio = new SequencialPesagemAlphaNegocio(-1))
            {
                SequencialPesagemAlphaTO sequencialAnterior = negocio.ConsultaPorMac(macAddress);

                // An existing record whose AtualizaSequencial is false is left untouched.
                if (sequencialAnterior != null && !sequencialAnterior.AtualizaSequencial)
                    return;

                // For an unknown MAC, a new record is created and NovoRegistro tells Salva to
                // insert it rather than update it.
                if (sequencialAnterior == null)
                {
                    negocio.NovoRegistro = true;
                    sequencialAnterior = new SequencialPesagemAlphaTO();
                    sequencialAnterior.MacAddress = macAddress;
                    sequencialAnterior.DataCriacao = DateTime.Now;
                }

                sequencialAnterior.SequencialPesagemAlpha = alphaSequencial;
                sequencialAnterior.DataAlteracao = DateTime.Now;
                sequencialAnterior.CodigoLoja = dadosLojaEBalanca.loja.CodigoInt;
                sequencialAnterior.CodigoBalanca = dadosLojaEBalanca.codigoBalanca;

                negocio.FSequencialPesagemAlpha = sequencialAnterior;

                // The save result is only logged at debug level; the caller gets no sign of
                // failure.
                if (negocio.Salva())
                {
                    LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, GetType().Name, "Sequencial " + alphaSequencial + " atualizado para balança " + dadosLojaEBalanca.codigoBalanca.ToString() + " com MAC " + macAddress, CategoriaLogAplicacao.Aplicacao);
                }
                else
                {
                    LoggerApp.GeraLogDebug(MethodBase.GetCurrentMethod().Name, GetType().Name, "Falha ao atualizar sequencial de pesagem alpha para balança " + dadosLojaEBalanca.codigoBalanca.ToString() + " com MAC " + macAddress, CategoriaLogAplicacao.Aplicacao);
                }
            }
        }

        /// <summary>
        /// Método que atualiza o estado da balança quando ela se comunica com o servidor - Atualizando o campo TIMEOUT.
        /// </summary>
        /// <param name="dadosLojaBalanca">Dados da balança que está se comunicando</param>
        private void AtualizaStatusBalanca(DadosLojaEBalanca dadosLojaBalanca)
        {
            // Opens the store's scale business object just to update the last-communication time
            // of this scale, and disposes it right away.
            using (BalancaNegocio negocioBalanca = new BalancaNegocio(dadosLojaBalanca.loja.CodigoInt))
            {
                negocioBalanca.AtualizaDataUltimaComunicacaoGW(dadosLojaBalanca.codigoBalanca);
            }
        }

        /// <summary>
        /// Utilizado para logs de banco de dados
        /// Se estiver em executando no modo central, retorna sempre 0, pois o log vai para a loja 0. 
        /// Caso retorne a loja de status, na tabela de logs, irá abrir a segunda conexão na SHPB duplicando o processamento.
        /// </summary>
        /// <returns>Retorna o cogidoLoja ou 0 caso utilize no modo central</returns>
        public static int CodigoLojaOuGlobal()
        {
            // Central mode always logs to store 0. Otherwise the logged-in store's code is used,
            // or 0 when no store is logged in.
            if (InformacoesMGV.ModoCentral)
            {
                return 0;
            }
            else
            {
                if (InformacoesMGV.LojaLogada != null)
                {
                    return InformacoesMGV.LojaLogada.CodigoInt;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Método que organiza a mensagem para ser enviada ao cliente
        /// </summary>
        /// <param name="dado">Dado para ser enviado ao cliente</param>
        /// <param name="tamanho">Tamanho do dado a ser enviado</param>
        /// <returns></returns>
        public static string Formata(int dado, int tamanho)
        {
            // Builds a custom numeric format from the padded zeros. If aux is "0000", the format
            // becomes "{0:0000}" and 37 is written as "0037".
            string aux = Metodos.CompletaStr("0", '0', tamanho);
            return string.Format(string.Format("{{0:{0}}}", aux), dado);
        }

        /// <summary>
        /// Método que faz tratamento do pedido de login
        /// </summary>
        /// <param name="estruturaLogin">Estrutura de login montada no servidor</param>
        /// <param name="dadosLojaBalanca">Dados da loja e da balança remetente das informações</param>
        /// <returns>Resposta da solicitação de login</returns>
        private string FazTratamentoPedidoLogin(EstruturasGW.InfoLogin estruturaLogin, DadosLojaEBalanca dadosLojaBalanca)
        {
            // codBalanca and tempoLogoff stay 0 unless the login succeeds, so every reply carries
            // the three-part layout of code, two digits and three digits.
            int codBalanca = 0;
            int tempoLogoff = 0;
            // An operator that is not found keeps OperadorInvalido. A valid password for an
            // operator that is deleted, blocked or not of the Operador type also keeps this code.
            string resposta = ((int)RetornosOperadores.OperadorInvalido).ToString();

            try
            {
                string operador = estruturaLogin.Operador.ConvertByteListToString().Replace("\0", string.Empty).Trim();
                // Byte value 129 in the password is replaced with 32, a space, before conversion.
                // Spaces at either end are then removed by the Trim below.
                for (int x = 0; x < estruturaLogin.Senha.Length; x++)
                {
                    if (estruturaLogin.Senha[x] == 129)
                    {
                        estruturaLogin.Senha[x] = 32;
                    }
                }

                string senha = estruturaLogin.Senha.ConvertByteListToString().Replace("\0", string.Empty).Trim();

                using (OperadorNegocio operadorNegocio = new OperadorNegocio(dadosLojaBalanca.loja.CodigoInt))
                {
                    if (operadorNegocio.Localiza("OPE_OPERADOR", operador))
                    {
                        if (operadorNegocio.Entidade.Senha.Equals(senha))
                        {
                            if (operadorNegocio.Entidade.Estado != EstadoOperador.Excluido && (!operadorNegocio.Entidade.Bloqueado) && (operadorNegocio.Entidade.TipoUsuario == (int)TipoOperador.Operador))
                            {
                                // Rejects an operator that the cache shows on a different scale of
                                // this store.
                                if (this.OperadorLogadoEmOutraBalanca(operador, dadosLojaBalanca.loja.CodigoInt, dadosLojaBalanca.codigoBalanca))
                                {
                                    resposta = ((int)RetornosOperadores.OperadorOutraBalanca).ToString();
                                }
                                else
                                {
                                    DadosOperadorBalanca dados = new DadosOperadorBalanca();
                                    dados.CodBalaca = dadosLojaBalanca.codigoBalanca;
                                    dados.CodLoja = dadosLojaBalanca.loja.CodigoInt;
                                    dados.Operador = operador;

                                    // The cache is updated before the scale is marked as logged
                                    // in, so a later login of the same operator elsewhere is
                                    // refused.
                                    this.AddOperadorCache(dados);

                                    codBalanca = dadosLojaBalanca.codigoBalanca;
                                    // The logoff time is sent only for operators with Logoff
                                    // enabled; all others get 0.
                                    if (operadorNegocio.Entidade.Logoff)
                                    {
                                        tempoLogoff = operadorNegocio.Entidade.TempoLogoff;
                                    }

                                    using (BalancaNegocio bn = new BalancaNegocio(dadosLojaBalanca.loja.CodigoInt))
                                    {
                                        bn.MarcaSituacaoLoginBalanca(codBalanca, (int)EnumSituacaoLoginBalanca.Logado);
                                    }

                                    resposta = ((int)RetornosOperadores.SucessoAuditoria).ToString();
                                }
                            }
                        }
                        else
                        {
                            resposta = ((int)RetornosOperadores.SenhaInvalida).ToString();
                        }
                    }
                }
            }
            catch
            {
                resposta = ((int)RetornosOperadores.ViaRecepcaoErroIndefinido).ToString();
            }

            // For example, success on scale 3 with a 15-minute logoff gives the success code
            // followed by "03" and "015".
            resposta = resposta + string.Format("{0:00}", codBalanca) + string.Format("{0:000}", tempoLogoff);
            return resposta;
        }

        /// <summary>
        /// Método que verifica se o operador já está logado em outra balança
        /// </summary>
        /// <param name="operador">código do operador</param>
        /// <param name="codigoLoja">código da loja</param>
        /// <param name="codigoBalanca">código da balança</param>
        private bool OperadorLogadoEmOutraBalanca(string operador, int codigoLoja, int codigoBalanca)
        {
            // Returns false when the cache already holds this operator on this same scale, so
            // logging in again there is allowed. Otherwise it returns true if any entry with a
            // non-empty operator matches this operator on a different scale.
            bool retorno = false;

            if (this.lstLojaOperadores.Exists(o => (o.Operador == operador) && (o.CodBalaca == codigoBalanca)))
            {
                retorno = false;
            }
            else
            {
                foreach (DadosOperadorBalanca dados in this.lstLojaOperadores)
                {
                    if (!string.IsNullOrEmpty(dados.Operador) && (dados.Operador == operador) && (dados.CodBalaca != codigoBalanca))
                    {
                        retorno = true;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Método que adiciona o código do operador no cache
        /// </summary>
        /// <param name="dados">Dados a ser adicionado no cache</param>
        private void AddOperadorCache(DadosOperadorBalanca dados)
        {
            // Adds the pair only if that exact operator and scale pair is not already cached, so
            // repeated logins leave no duplicates.
            if (!(this.lstLojaOperadores.Exists(o => (o.Operador == dados.Operador) && (o.CodBalaca == dados.CodBalaca))))
            {
                this.lstLojaOperadores.Add(dados);
            }
        }

        /// <summary>
        /// Método que atualiza o código do operador no cache
        /// </summary>
        /// <param name="dados">Dados a ser adicionado no cache</param>
        private void AtualizaOperadorCache(DadosOperadorBalanca dados)
        {
            // Removes every cached entry for the scale, whatever operator it holds; the Operador
            // field of dados is not used.
            if (this.lstLojaOperadores.Exists(o => o.CodBalaca == dados.CodBalaca))
            {
                this.lstLojaOperadores.RemoveAll(o => o.CodBalaca == dados.CodBalaca);
            }
        }
        #endregion
    }
}

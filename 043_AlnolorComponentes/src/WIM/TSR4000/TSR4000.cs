/*
 * Drives a scale that reports trains, vehicles and wheels over a serial or Ethernet link, and
 * keeps a local state machine (_estadoMaquina) in step with it. Most public requests only add
 * commands to _estadosProgramados. A 500 ms timer moves the head command into _estadoMaquina once
 * the current state allows it, and otherwise leaves it at the head. Commands are sent to the scale
 * from the OnMaquinaEstados(TSR4000Serial) overload, which runs only while handling messages
 * raised by the protocol. Each handled message is acknowledged and followed by a poll for new
 * messages, and a second timer restarts that poll after five seconds without traffic. Iniciar
 * wires these events and starts both timers, so nothing runs until it is called.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;
using Alnolor.Componentes.WIM.TSR4000.Enum;
using System;
using System.Linq;
using System.Threading;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public class TSR4000 : Periferico
    {
        /// <summary>
        /// Connection watchdog. It ticks every 500 ms, but TmrVerificaConexaoOnElapsed only acts
        /// once both UltimaComunicacaoBalanca and UltimaVerificacaoDeConexao are at least 5 s old.
        /// </summary>
        private readonly System.Timers.Timer TmrVerificaConexao = new System.Timers.Timer() { Interval = 500 };
        /// <summary>
        /// Set only in OnDadosProntos_RecebidoDados when raw data arrives. It starts at
        /// DateTime.MinValue, so the first watchdog tick treats the link as long silent and sends
        /// the first poll.
        /// </summary>
        private DateTime UltimaComunicacaoBalanca;
        /// <summary>
        /// Set only after the watchdog has sent a poll, so two probes are always at least 5 s apart
        /// even when the scale never answers.
        /// </summary>
        private DateTime UltimaVerificacaoDeConexao;
        /// <summary>
        /// Each tick of this timer runs OnMaquinaEstados(object, EventArgs), which looks at one
        /// queued command at most.
        /// </summary>
        private readonly System.Timers.Timer TmrMaquinaEstado = new System.Timers.Timer() { Interval = 500 };
        // Lista dos Estados programados para execução
        private readonly ConcurrentFixedSizeQueue<ComandosEstados> _estadosProgramados = new ConcurrentFixedSizeQueue<ComandosEstados>();

        /// <summary>
        /// Handoff from the queue to the sender. The timer handler stores the queued report request
        /// here when it switches to SolicitandoRelatorio. OnMaquinaEstados(TSR4000Serial) sends it
        /// and clears it back to null.
        /// </summary>
        private TSR4000SolicitacaoRelatorio _estadoImprimirRelatorio;
        /// <summary>
        /// Handoff for the clock adjustment. It holds the target time already corrected for how
        /// long the command waited in the queue, and is cleared once the message is sent.
        /// </summary>
        private DateTime? _estadoSolicitaAjusteData;

        // Estado atual da Máquina de Estado
        private readonly Object _locker = new Object();
        /// <summary>
        /// Read and written only through EstadoAtualMaquina and AtualizaEstadoMaquina, both under
        /// _locker. Whenever a method takes both locks, it takes _locker first and
        /// _estadosProgramados second.
        /// </summary>
        private EnumTSR4000Estados _estadoMaquina;

        /// <summary>
        /// Chooses how scale summaries reporting standby, calibration, diagnostics or a passing
        /// train are answered. True queues EntrarModoPesagem; false queues Repouso.
        /// </summary>
        private readonly bool _forcarModosPesagemNaTsr4000;

        /// <summary>
        /// Designer container, disposed by Dispose(bool) when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The events start with empty delegates, so they can be raised without null checks,
        /// including from the constructor before anyone subscribes.
        /// </summary>
        public event EstadoBalancaEventHandler EstadoBalanca = delegate { };
        public event EstadoConexaoEventHandler EstadoConexao = delegate { };
        public event LogRecebidoEventHandler LogRecebido = delegate { };
        /// <summary>
        /// Receives the states of all queued commands, in queue order, each time
        /// OnListaEstadosProgramados_ItemAdded runs.
        /// </summary>
        public event EstadosDesejadosBalancaEventHandler EstadosDesejados = delegate { };

        /// <summary>
        /// Monitor locks are reentrant, so this getter can be used inside code that already holds
        /// _locker, as the state machine methods do.
        /// </summary>
        public EnumTSR4000Estados EstadoAtualMaquina
        {
            get
            {
                lock (_locker)
                {
                    return _estadoMaquina;
                }
            }
        }

        /// <summary>
        /// Raises EstadoBalanca on every call, even when the state does not change. Handlers run
        /// while _locker is held, so a handler that waits on another thread needing _locker would
        /// stall the state machine.
        /// </summary>
        private void AtualizaEstadoMaquina(EnumTSR4000Estados estado)
        {
            lock (_locker)
            {
                _estadoMaquina = estado;
                EstadoBalanca(estado);
            }
        }

        /// <summary>
        /// Three-valued. Null means the link has never been judged, and Conectada reports that as
        /// false.
        /// </summary>
        private bool? _conectada;
        public bool Conectada => _conectada == true;

        /// <summary>
        /// Raises EstadoConexao only when the value changes. From null, a first true does raise it,
        /// because true != null. The watchdog sets null to false directly, without raising the
        /// event.
        /// </summary>
        private void OnAtualizaEstadoConexao(bool estado)
        {
            if (estado != _conectada)
            {
                EstadoConexao(estado);
            }

            _conectada = estado;
        }

        /// <summary>
        /// Also subscribed to the protocol's LogRecebido in Iniciar, so protocol logs and component
        /// logs leave through the same LogRecebido event.
        /// </summary>
        private void OnlogReceived(EnumTSR4000TipoLog tipo, string mensagem)
        {
            LogRecebido(tipo, mensagem);
        }

        /// <summary>
        /// Inicia o componente TSR4000
        /// </summary>
        public bool Iniciar()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Abrindo porta para Comunicação com Balança");
            // Abre opens the link set up by the constructor. Nothing else is wired if it fails.
            if (!Abre())
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, "Erro na abertura da porta de comunicação. Verifique as configurações e as conexões.");
                return false;
            }

            // The handlers cast ProtocoloComunicacao to TSR4000Serial, so any other protocol
            // object makes start-up fail here.
            if (ProtocoloComunicacao is TSR4000Serial protocolo)
            {
                // Every subscription is removed before it is added, so calling Iniciar again does
                // not attach a handler twice and make each message get handled twice.
                protocolo.DadosRecebidos -= OnBalancaDadosRecebidos;
                protocolo.DadosRecebidos += OnBalancaDadosRecebidos;
                protocolo.LogRecebido -= OnlogReceived;
                protocolo.LogRecebido += OnlogReceived;
                protocolo.RelatorioPronto -= OnBalancaRelatorioPronto;
                protocolo.RelatorioPronto += OnBalancaRelatorioPronto;
                protocolo.ResumoEstadosSistemaRecebido -= OnBalancaResumoEstadosSistemaRecebido;
                protocolo.ResumoEstadosSistemaRecebido += OnBalancaResumoEstadosSistemaRecebido;
            }
            else
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, "Erro na configuração do protocolo. Verifique o código interno.");
                return false;
            }
            _estadosProgramados.ItemAdded -= OnListaEstadosProgramados_ItemAdded;
            _estadosProgramados.ItemAdded += OnListaEstadosProgramados_ItemAdded;
            // OnDadosProntos carries the raw bytes from the link. Its handler stamps the time and
            // hands the bytes to the protocol parser, which raises the events subscribed above.
            OnDadosProntos -= OnDadosProntos_RecebidoDados;
            OnDadosProntos += OnDadosProntos_RecebidoDados;
            
            TmrVerificaConexao.Elapsed -= TmrVerificaConexaoOnElapsed;
            TmrVerificaConexao.Elapsed += TmrVerificaConexaoOnElapsed;

            TmrMaquinaEstado.Elapsed -= OnMaquinaEstados;
            TmrMaquinaEstado.Elapsed += OnMaquinaEstados;

            // The timers are enabled only after every handler is attached, so the first tick
            // already finds the queue and protocol events wired.
            TmrVerificaConexao.Enabled = true;
            TmrMaquinaEstado.Enabled = true;

            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Iniciado com sucesso");
            return true;
        }

        /// <summary>
        /// Finaliza o componente,
        /// </summary>
        public bool Parar()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Finalizando Operações e Fechando à porta para Comunicação com Balança");

            // The link is closed before the timers stop. If Fecha returns false, the method
            // returns at once, and timers, subscriptions and the queue stay as they were.
            if (!Fecha())
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, "Erro ao fechar a conexão. Verifique as configurações e as conexões.");
                return false;
            }
            TmrVerificaConexao.Enabled = false;
            TmrMaquinaEstado.Enabled = false;
            if (ProtocoloComunicacao is TSR4000Serial protocolo)
            {
                protocolo.DadosRecebidos -= OnBalancaDadosRecebidos;
                protocolo.LogRecebido -= OnlogReceived;
                protocolo.RelatorioPronto -= OnBalancaRelatorioPronto;
                protocolo.ResumoEstadosSistemaRecebido -= OnBalancaResumoEstadosSistemaRecebido;
            }
            else
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, "Erro na configuração do protocolo. Verifique o código interno.");
                return false;
            }
            _estadosProgramados.ItemAdded -= OnListaEstadosProgramados_ItemAdded;
            OnDadosProntos -= OnDadosProntos_RecebidoDados;
            TmrVerificaConexao.Elapsed -= TmrVerificaConexaoOnElapsed;
            TmrMaquinaEstado.Elapsed -= OnMaquinaEstados;

            // Pending commands are discarded. _estadoMaquina and _conectada are kept, so a later
            // Iniciar continues from the last state reached.
            lock (_estadosProgramados)
            {
                _estadosProgramados.Clear();
            }

            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Finalizado com sucesso");
            return true;
        }

        /// <summary>
        /// Forçar o termino do modo pesagem
        /// </summary>
        public void FinalizarModoPesagem()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Solicitado para finalizar o modo pesagem");
            lock (_estadosProgramados)
            {
                // Only queued. The timer switches to SairModoPesagem when this command reaches the
                // head and the state is Repouso or ProntoPesagem. The Fim command itself is sent
                // when the next message triggers OnMaquinaEstados(TSR4000Serial).
                _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.SairModoPesagem, null));
            }
        }

        /// <summary>
        /// Inicia o modo pesagem para a balança
        /// </summary>
        public void IniciarModoPesagem()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Solicitado para iniciar o modo pesagem");
            lock (_estadosProgramados)
            {
                // Queued like FinalizarModoPesagem. Once applied, the state becomes
                // EntrarModoPesagem and the Inicio command follows on the next triggering message.
                _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.EntrarModoPesagem, null));
            }
        }

        /// <summary>
        /// Cancela uma pesagem
        /// </summary>
        public void CancelaPesagem()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Solicitado para cancelar a pesagem atual");
            lock (_estadosProgramados)
            {
                // When this command reaches the head, the timer removes it whatever the state is.
                // It takes effect only if the state is Pesagem at that moment; otherwise only an
                // error is logged.
                _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.Abortar, null));
            }
        }

        /// <summary>
        /// Se a balança entrar no estado Repouso ou Pronto Pesagem, em algum momento, esta função faz com que ele entre em Pesagem novamente
        /// </summary>
        public void ReiniciarPesagem()
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Solicitado para reiniciar a pesagem");

            // Skips the queue and sets Pesagem at once, but only from Repouso or ProntoPesagem.
            // From any other state, the call only logs.
            lock (_locker)
            {
                if (EstadoAtualMaquina == EnumTSR4000Estados.Repouso || EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                {
                    AtualizaEstadoMaquina(EnumTSR4000Estados.Pesagem);
                }
            }
        }

        /// <summary>
        /// Solicita a reimpressão do relatório, caso esteja disponível
        /// </summary>
        public void ImprimirRelatorio(TSR4000SolicitacaoRelatorio dadosSolicitacaoRelatorio)
        {
            // A null request would later be cast and sent, so it is refused here, before anything
            // is queued.
            if (dadosSolicitacaoRelatorio == null)
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, "Parametro de solicitação de impressão nulo não é permitido");
                return;
            }

            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitado para imprimir o relatório {dadosSolicitacaoRelatorio.Sequencial} : {dadosSolicitacaoRelatorio.Data}");

            lock (_estadosProgramados)
            {
                _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.SolicitandoRelatorio, dadosSolicitacaoRelatorio));
            }
        }

        /// <summary>
        /// Ajusta a data e hora zerando a diferença de tempo entre esta máquina e a Balança.
        /// </summary>
        /// <param name="dataHora">Data e Hora do Sistema</param>
        public void AjustarDataTempo(DateTime dataHora)
        {
            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitado a atualização da data : {dataHora}");

            lock (_estadosProgramados)
            {
                // At most one clock adjustment is ever queued, because this method is the only
                // place that enqueues SolicitandoAjusteData.
                var estadoAjustarData = _estadosProgramados.FirstOrDefault(itemFindEst => itemFindEst.EstadoSolicitado == EnumTSR4000Estados.SolicitandoAjusteData);

                if (estadoAjustarData != null)
                {
                    var ajusteProgramado = (AjusteDataHoraBalanca)estadoAjustarData.Parametro;
                    OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Já tem um ajuste programado de tempo para {ajusteProgramado.DataHoraEquivalenteBalanca:G}, substituindo pela nova data solicitada de {dataHora:G}");
                    // The parameter of the queued command is replaced in place, so the command
                    // keeps its position in the queue and only the newest requested time is sent.
                    estadoAjustarData.Parametro = new AjusteDataHoraBalanca { ContagemTempoSistemaBalanca = DateTime.Now, DataHoraEquivalenteBalanca = dataHora };
                }
                else
                {
                    OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Adicionando na lista de execução o ajuste da data para : {dataHora}");
                    _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.SolicitandoAjusteData,
                        new AjusteDataHoraBalanca { ContagemTempoSistemaBalanca = DateTime.Now, DataHoraEquivalenteBalanca = dataHora }));
                }
            }
        }

        /// <summary>
        /// Publishes a snapshot of the queued states. Building the list under the queue lock keeps
        /// the enumeration consistent with concurrent enqueues.
        /// </summary>
        private void OnListaEstadosProgramados_ItemAdded()
        {
            lock (_estadosProgramados)
            {
                EstadosDesejados(_estadosProgramados.Select(itemEstado => itemEstado.EstadoSolicitado).ToList());
            }
        }

        /// <summary>
        /// Applies at most one queued command per tick. Each case either moves _estadoMaquina and
        /// removes the command, drops it, or leaves it at the head to retry on the next tick.
        /// </summary>
        private void OnMaquinaEstados(object sender, EventArgs e)
        {
            try
            {
                // Disabled while running and re-enabled in finally, so a slow pass is not
                // re-entered by the next System.Timers.Timer tick on another thread.
                TmrMaquinaEstado.Enabled = false;

                // Same lock order as OnBalancaResumoEstadosSistemaRecebido and
                // OnMaquinaEstados(TSR4000Serial). Reversing it in any one place could deadlock
                // these thread-pool callbacks.
                lock (_locker)
                {
                    lock (_estadosProgramados)
                    {
                        if (_estadosProgramados.Count == 0)
                        {
                            return;
                        }
                        // Peek, not Dequeue. Both locks are held for the whole switch, so the head
                        // that RemoveProximoComandoEstadoProgramado later removes is still this
                        // same command.
                        var comandoEstadoProgramado = _estadosProgramados.Peek();

                        OnlogReceived(EnumTSR4000TipoLog.Debug, $"Comando de Execução = {comandoEstadoProgramado}");
                        switch (comandoEstadoProgramado.EstadoSolicitado)
                        {
                            case EnumTSR4000Estados.EntrarModoPesagem:
                                if (EstadoAtualMaquina == EnumTSR4000Estados.Repouso || EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                                {
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.EntrarModoPesagem);

                                    // This call does the actual removal.
                                    // DequeueComandoEstadoProgramado below only writes a debug
                                    // log.
                                    RemoveProximoComandoEstadoProgramado();

                                    DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                }
                                else
                                {
                                    // The command stays at the head and is retried every 500 ms.
                                    // Every later command waits behind it: a CancelaPesagem queued
                                    // after a blocked request does not run until that request is
                                    // applied.
                                    OnSairDoEstadoExecutarProximoEmMilisegundos(comandoEstadoProgramado, new[] { EnumTSR4000Estados.Repouso });
                                }
                                break;
                            case EnumTSR4000Estados.SairModoPesagem:
                                if (EstadoAtualMaquina == EnumTSR4000Estados.Repouso || EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                                {
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.SairModoPesagem);
                                    RemoveProximoComandoEstadoProgramado();
                                    
                                    DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                }
                                else
                                {
                                    OnSairDoEstadoExecutarProximoEmMilisegundos(comandoEstadoProgramado, new[] { EnumTSR4000Estados.Repouso });
                                }
                                break;
                            case EnumTSR4000Estados.Abortar:
                                // Abortar is checked only against Pesagem. In both branches the
                                // command is removed after the if, so a cancel that arrives
                                // outside a weighing is discarded, not kept for later.
                                if (EstadoAtualMaquina == EnumTSR4000Estados.Pesagem)
                                {
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.Abortar);
                                    DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                }
                                else
                                {
                                    OnlogReceived(EnumTSR4000TipoLog.Erro, "O estado 'Abortar' só é permitido da 'Pesagem'");
                                }

                                RemoveProximoComandoEstadoProgramado();
                                break;
                            case EnumTSR4000Estados.SolicitandoRelatorio:
                                if (EstadoAtualMaquina == EnumTSR4000Estados.Repouso || EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                                {
                                    // The report request moves into _estadoImprimirRelatorio
                                    // because the command leaves the queue here. The sender reads
                                    // it from that field.
                                    _estadoImprimirRelatorio = (TSR4000SolicitacaoRelatorio)comandoEstadoProgramado.Parametro;
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.SolicitandoRelatorio);
                                    RemoveProximoComandoEstadoProgramado();
                                    
                                    DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                }
                                else
                                {
                                    OnSairDoEstadoExecutarProximoEmMilisegundos(comandoEstadoProgramado, new[] { EnumTSR4000Estados.Repouso, EnumTSR4000Estados.ProntoPesagem });
                                }
                                break;
                            case EnumTSR4000Estados.SolicitandoAjusteData:
                                {
                                    var codigoExecutado = (AjusteDataHoraBalanca)comandoEstadoProgramado.Parametro;
                                    // The requested time is advanced by the time spent in the
                                    // queue. For example, if the call asked for time T and the
                                    // command runs 2 s later, the scale is sent T + 2 s.
                                    var elapsedSysTotal = DateTime.Now.Subtract(codigoExecutado.ContagemTempoSistemaBalanca);
                                    var dataHoraEquivalenteAtualizada = codigoExecutado.DataHoraEquivalenteBalanca.Add(elapsedSysTotal);
                                
                                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"Ajustando o clock deste sistema para " + codigoExecutado.DataHoraEquivalenteBalanca);

                                    // If the state does not allow the adjustment yet, the command
                                    // stays queued with its original stamp, so the next attempt
                                    // recomputes the full delay from the first request.
                                    if (EstadoAtualMaquina == EnumTSR4000Estados.Repouso || EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                                    {
                                        _estadoSolicitaAjusteData = dataHoraEquivalenteAtualizada;
                                        AtualizaEstadoMaquina(EnumTSR4000Estados.SolicitandoAjusteData);
                                        RemoveProximoComandoEstadoProgramado();
                                        DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                    }
                                    else
                                    {
                                        OnSairDoEstadoExecutarProximoEmMilisegundos(comandoEstadoProgramado, new[] { EnumTSR4000Estados.Repouso, EnumTSR4000Estados.ProntoPesagem });
                                    }
                                }
                                break;
                            case EnumTSR4000Estados.Repouso:
                                // Repouso is applied only from ProntoPesagem. From any other state
                                // it is dropped, so waiting never blocks the queue.
                                if (EstadoAtualMaquina == EnumTSR4000Estados.ProntoPesagem)
                                {
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                                    DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                }
                                else
                                {
                                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"Estado '{comandoEstadoProgramado}' a Espera estar no Estado '{EnumTSR4000Estados.ProntoPesagem}'. Estado Atual {EstadoAtualMaquina}");
                                }
                                RemoveProximoComandoEstadoProgramado();
                                break;
                            case EnumTSR4000Estados.ProntoPesagem:
                                // Applied only from Repouso. It is dropped when already in
                                // ProntoPesagem or Pesagem, and it stays queued from any other
                                // state, such as a waiting state.
                                switch (EstadoAtualMaquina)
                                {
                                    case EnumTSR4000Estados.Repouso:
                                        AtualizaEstadoMaquina(EnumTSR4000Estados.ProntoPesagem);
                                        RemoveProximoComandoEstadoProgramado();
                                        DequeueComandoEstadoProgramado(comandoEstadoProgramado);
                                        break;
                                    case EnumTSR4000Estados.ProntoPesagem:
                                    case EnumTSR4000Estados.Pesagem:
                                        OnlogReceived(EnumTSR4000TipoLog.Debug, $"Estado '{comandoEstadoProgramado}' a Espera estar no Estado '{EnumTSR4000Estados.Repouso}'. Estado Atual {EstadoAtualMaquina}");
                                        RemoveProximoComandoEstadoProgramado();
                                        break;
                                    default:
                                        OnSairDoEstadoExecutarProximoEmMilisegundos(comandoEstadoProgramado, new[] { EnumTSR4000Estados.Repouso });
                                        break;
                                }
                                break;
                            default:
                                // Unhandled requested states are removed here, so they cannot
                                // block the head of the queue.
                                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Não foi possivel realizar a ação desejada");
                                RemoveProximoComandoEstadoProgramado();
                                break;
                        }
                    }
                }
            }
            finally
            {
                // Re-enabled even after the early return for an empty queue and after exceptions.
                TmrMaquinaEstado.Enabled = true;
            }
        }

        /// <summary>
        /// Only logs. The command is neither moved nor removed, and stays at the head.
        /// </summary>
        private void OnSairDoEstadoExecutarProximoEmMilisegundos(ComandosEstados estado, EnumTSR4000Estados[] estadosProntosParaPesagem)
        {
            OnlogReceived(EnumTSR4000TipoLog.Debug,
                $"Para executar o comando [Comando = {estado} ], O estado atual [{EstadoAtualMaquina}] precisa ser um destes [{string.Join(", ", estadosProntosParaPesagem)}]. Enfileirando o próximo comando.");
        }

        /// <summary>
        /// Logging only. The command is removed by RemoveProximoComandoEstadoProgramado.
        /// </summary>
        private void DequeueComandoEstadoProgramado(ComandosEstados itemEstado)
        {
            OnlogReceived(EnumTSR4000TipoLog.Debug, $"Removendo da lista = {itemEstado}");
        }

        /// <summary>
        /// Removes the head of the queue and does nothing when the queue is empty. Callers rely on
        /// that head being the command they peeked.
        /// </summary>
        private void RemoveProximoComandoEstadoProgramado()
        {
            lock (_estadosProgramados)
            {
                if (_estadosProgramados.Count == 0)
                {
                    return;
                }

                _estadosProgramados.Dequeue();
            }
        }

        private void OnDadosProntos_RecebidoDados(object sender, DadosProtocoloEventArgs e)
        {
            // Any bytes from the link count as traffic for the watchdog, even bytes the parser
            // later rejects.
            UltimaComunicacaoBalanca = DateTime.Now;

            // The parser raises DadosRecebidos, RelatorioPronto and ResumoEstadosSistemaRecebido,
            // whose handlers were subscribed in Iniciar.
            ProtocoloComunicacao?.TrataDados(e.Dado);
        }

        private void TmrVerificaConexaoOnElapsed(object sender, EventArgs e)
        {
            TmrVerificaConexao.Enabled = false;

            try
            {
                var elapsedInicioVerificacao = DateTime.Now.Subtract(UltimaVerificacaoDeConexao);
                var elapsedUltimaComunicacao = DateTime.Now.Subtract(UltimaComunicacaoBalanca);

                // The watchdog acts only when both times are at least 5 s old. For example, data 6
                // s ago and a probe 2 s ago returns here; data 6 s ago and a probe 7 s ago goes
                // on.
                if (elapsedInicioVerificacao.TotalMilliseconds < 5000 ||
                    elapsedUltimaComunicacao.TotalMilliseconds < 5000)
                {
                    return;
                }

                // On the first probe the link is marked false without logging a loss or raising
                // EstadoConexao. The first message received then raises the event with true.
                var primeiraConexao = !_conectada.HasValue;
                if (primeiraConexao)
                {
                    _conectada = false;
                }
                else
                {
                    OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Conexão perdida tentando reestabelecer");
                    OnAtualizaEstadoConexao(false);
                }

                // The port is reopened only when the base reports Desconectado. If the reopen
                // fails, UltimaVerificacaoDeConexao is not updated, so the retry comes on the next
                // 500 ms tick.
                if (Estado == EstadoPeriferico.Desconectado && !Abre())
                {
                    OnlogReceived(EnumTSR4000TipoLog.Erro, $"Falhou ao reconectar verifica a conexão");
                    return;
                }

                OnlogReceived(EnumTSR4000TipoLog.Informacao, primeiraConexao ? "Iniciando verificando conexão com resumo do estado do sistema" : "Verificando conexão com resumo do estado do sistema");

                // Sends the same poll that OnBalancaDadosRecebidos sends after each message,
                // restarting the request and answer loop after silence.
                InicializaMaquinaGeral();

                UltimaVerificacaoDeConexao = DateTime.Now;
            }
            finally
            {
                TmrVerificaConexao.Enabled = true;
            }
        }

        /// <summary>
        /// Asks the scale for new messages. Each answer goes through OnBalancaDadosRecebidos, which
        /// sends the next poll, so the loop keeps itself going while the scale replies.
        /// </summary>
        public void InicializaMaquinaGeral()
        {
            var msgSolicitarMensagens = (ProtocoloComunicacao as TSR4000Serial)?.GeraMensagemSolicitacaoNovasMensagens();
            EnviaMensagemPeriferico(msgSolicitarMensagens, tipoConexao: 1024);
        }

        /// <summary>
        /// Handles the scale's system summary, which is requested when the machine is in Repouso or
        /// ProntoPesagem. It maps the reported weighing state onto the local machine, mostly by
        /// queuing commands instead of setting the state directly.
        /// </summary>
        private void OnBalancaResumoEstadosSistemaRecebido(TSR4000ResumoEstadoSistemasEventArgs e)
        {
            try
            {
                OnlogReceived(EnumTSR4000TipoLog.Debug, $"ResumoEstadosSistemaRecebido Recebido = {e}");

                lock (_locker)
                {
                    lock (_estadosProgramados)
                    {
                        // Summaries are ignored while in Pesagem. That state is left only through
                        // other paths, such as FimTrem, report completion, a confirmation message,
                        // or a queued Abortar.
                        if (EstadoAtualMaquina == EnumTSR4000Estados.Pesagem)
                        {
                            OnlogReceived(EnumTSR4000TipoLog.Debug, $"Estado atual já é Pesagem não é possível mudar o estado para outro diferente");
                            return;
                        }

                        switch (e.EstadoPesagem)
                        {
                            case EnumTSR4000EstadoPesagem.SistemaPesandoTrem:
                                if (EstadoAtualMaquina != EnumTSR4000Estados.Pesagem)
                                {
                                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"A Balança iniciou uma pesagem. Mudando para o estado de Pesagem");
                                    // A train being weighed sets Pesagem directly. It does not
                                    // queue a command, so it is not delayed behind a blocked head.
                                    AtualizaEstadoMaquina(EnumTSR4000Estados.Pesagem);
                                }
                                break;
                            case EnumTSR4000EstadoPesagem.SistemaProntoPesagem:
                                if (EstadoAtualMaquina != EnumTSR4000Estados.ProntoPesagem)
                                {
                                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"A Balança entrou em modo pronto para pesagem. Mudando para o estado de Pronto para Pesagem");
                                    // Queued instead of set. The timer applies ProntoPesagem only
                                    // from Repouso, so a pending operation such as a report is not
                                    // interrupted.
                                    _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.ProntoPesagem, null));
                                }
                                break;
                            case EnumTSR4000EstadoPesagem.SistemaModoEspera:
                            case EnumTSR4000EstadoPesagem.SistemaModoCalibracao:
                            case EnumTSR4000EstadoPesagem.SistemaRodandoDiagnosticosNoModoEspera:
                            case EnumTSR4000EstadoPesagem.SistemaRodandoDiagnosticosNoModoProntoPesagem:
                            case EnumTSR4000EstadoPesagem.TremPassandoNoModoEspera:
                            case EnumTSR4000EstadoPesagem.TremPassandoNoModoProntoPesagem:
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"A Balança entrou em um dos estados invalidos para pesagem, comando solicitado : {e}");
                                if (_forcarModosPesagemNaTsr4000)
                                {
                                    // The Any check keeps repeated summaries from piling up
                                    // EntrarModoPesagem commands while one is still pending.
                                    if (!_estadosProgramados.Any(x => x.EstadoSolicitado == EnumTSR4000Estados.EntrarModoPesagem))
                                    {
                                        OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Colocando na Fila o comando para Entrar em modo de pesagem dentro do TSR4000");
                                        _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.EntrarModoPesagem, null));
                                    }
                                    else
                                    {
                                        OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Comando para Entrar em modo de pesagem dentro do TSR4000 está disponível na fila para ser processado.");
                                    }
                                }
                                else
                                {
                                    OnlogReceived(EnumTSR4000TipoLog.Informacao, $"A Balança entrou em modo diferente dos disponiveis para pesagem, forçando para que ela entre no modo pesagem : {e}");
                                    // Queues Repouso, which the timer applies only from
                                    // ProntoPesagem and drops otherwise.
                                    _estadosProgramados.Enqueue(new ComandosEstados(EnumTSR4000Estados.Repouso, null));
                                }

                                break;
                            default:
                                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Estado de pesagem da Balança não reconhecido : {e.EstadoPesagem}");
                                break;
                        }
                    }

                }
            }
            catch (ThreadAbortException)
            {
                // Logged at Debug level, so aborting the thread that runs this handler is not
                // reported as a processing error.
                OnlogReceived(EnumTSR4000TipoLog.Debug, "Operação cancelada multithread.");
            }
            catch (Exception ex)
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Ocorreu um erro no processamento dos dados recebidos da Balança. \r\nErro: {ex.Message}\r\nStack:{ex.StackTrace}\r\n[.]");
            }
        }

        /// <summary>
        /// A finished report, when not null, returns the machine to Repouso from whatever state it
        /// was in.
        /// </summary>
        private void OnBalancaRelatorioPronto(string relatorioImpresso)
        {
            if (relatorioImpresso == null)
            {
                return;
            }
            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
        }

        /// <summary>
        /// Runs for every parsed message. It updates the state, acknowledges the message when
        /// required, and always finishes by polling for the next message.
        /// </summary>
        private void OnBalancaDadosRecebidos(EnumTSR4000TipoMensagem tipoMensagem, int? tamanhoMensagem, string mensagem)
        {
            // Any parsed message, even an invalid one, marks the link as up.
            OnAtualizaEstadoConexao(true);
            try
            {
                var protocolo = ProtocoloComunicacao as TSR4000Serial;
                if (protocolo == null)
                {
                    return;
                }

                // Acknowledgement is the default. Only cases that clear this flag skip it.
                var confirmarMensagem = true;
                lock (_locker)
                {
                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"Enviando para Balança a confirmação da mensagem recebida : {tipoMensagem} {mensagem ?? "[.]"}");

                    switch (tipoMensagem)
                    {
                        case EnumTSR4000TipoMensagem.NaoReconhecido:
                            // NaoReconhecido drives the per-state sender and is not acknowledged.
                            OnMaquinaEstados(protocolo);
                            confirmarMensagem = false;
                            break;
                        case EnumTSR4000TipoMensagem.MensagemNaoValida:
                            OnlogReceived(EnumTSR4000TipoLog.Erro, $"Mensagem recebida no formato incorreto. {mensagem ?? "[.]"}");
                            confirmarMensagem = false;
                            break;
                        // An unidentified message is logged but still acknowledged, because the
                        // flag stays true.
                        case EnumTSR4000TipoMensagem.MensagemNaoIdentificada:
                            OnlogReceived(EnumTSR4000TipoLog.Erro, $"Mensagem não identificada enviada pela Balança {mensagem ?? "[.]"}");
                            break;
                        case EnumTSR4000TipoMensagem.InicioTrem:
                            // While Abortar is pending, train messages do not change the state.
                            // They trigger the sender, which sends the abort and moves to
                            // AguardandoAbortar, and they are not acknowledged. Later train
                            // messages are handled normally again.
                            if (EstadoAtualMaquina == EnumTSR4000Estados.Abortar)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Comando de abortar ignorando nova configuração enviada pela balança.");
                                OnMaquinaEstados(protocolo);
                                confirmarMensagem = false;
                                break;
                            }
                            OnlogReceived(EnumTSR4000TipoLog.Debug, $"Rebebido Inicio do Trem, atualizando a Máquina de Estado para Pesagem");
                            AtualizaEstadoMaquina(EnumTSR4000Estados.Pesagem);
                            break;
                        case EnumTSR4000TipoMensagem.FimTrem:
                            if (EstadoAtualMaquina == EnumTSR4000Estados.Abortar)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Comando de abortar ignorando nova configuração enviada pela balança.");
                                OnMaquinaEstados(protocolo);
                                confirmarMensagem = false;
                                break;
                            }
                            OnlogReceived(EnumTSR4000TipoLog.Debug, $"Recebido Fim do Trem, atualizando a Máquina de Estado para {EnumTSR4000Estados.Repouso}");
                            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                            break;
                        case EnumTSR4000TipoMensagem.Veiculo:
                        case EnumTSR4000TipoMensagem.Roda:
                        case EnumTSR4000TipoMensagem.PesoTrem:
                            if (EstadoAtualMaquina == EnumTSR4000Estados.Abortar)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Comando de abortar ignorando nova configuração enviada pela balança.");
                                OnMaquinaEstados(protocolo);
                                confirmarMensagem = false;
                                break;
                            }

                            // Any vehicle, wheel or train weight message also switches to Pesagem,
                            // in case InicioTrem was missed.
                            if (EstadoAtualMaquina != EnumTSR4000Estados.Pesagem)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Recebeu mensagem de Passo. Atualizando a Máquina de Estado para {EnumTSR4000Estados.Pesagem} ");
                                AtualizaEstadoMaquina(EnumTSR4000Estados.Pesagem);
                            }
                            break;
                        case EnumTSR4000TipoMensagem.SensorRoda:
                            if (EstadoAtualMaquina == EnumTSR4000Estados.Abortar)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Comando de abortar ignorando nova configuração enviada pela balança.");
                                OnMaquinaEstados(protocolo);
                                confirmarMensagem = false;
                                break;
                            }
                            break;
                        case EnumTSR4000TipoMensagem.IniciarModoPesagem:
                        case EnumTSR4000TipoMensagem.SairModoPesagem:
                            // The scale confirming a start or end of weighing mode sets Repouso
                            // directly, whatever the current state is.
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Recebeu confirmação da solicitação realizada de [{tipoMensagem}] e forçando o estado atual '{EstadoAtualMaquina}' para '{EnumTSR4000Estados.Repouso}'");
                            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                            break;
                        case EnumTSR4000TipoMensagem.Abortar:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Balança foi abortada atualizando a máquina de estado");
                            // Drives the sender in whatever state is current. For example, from
                            // AguardandoAbortar this moves to EntrarModoPesagem.
                            OnMaquinaEstados(protocolo);
                            break;
                        case EnumTSR4000TipoMensagem.EstadoSistema:
                            // These message types are acknowledged without changing the state.
                            break;
                        case EnumTSR4000TipoMensagem.ResumoEstadoSistema:
                            break;
                        case EnumTSR4000TipoMensagem.Relatorio:
                        case EnumTSR4000TipoMensagem.SinalizaTrem:
                            break;
                        default:
                            OnlogReceived(EnumTSR4000TipoLog.Erro, $"Mensage de controle não desenvolvida {tipoMensagem}");
                            break;
                    }
                }

                if (confirmarMensagem)
                {
                    // The acknowledgement is built from the message length, so without it no
                    // acknowledgement is sent. The poll below is still sent.
                    if (tamanhoMensagem == null)
                    {
                        OnlogReceived(EnumTSR4000TipoLog.Erro, $"Esta mensagem precisa de confimação, mas não foi possível o tamanho da mensagem para gerar a confirmação [{tipoMensagem}] {mensagem ?? "[.]"}");
                    }
                    else
                    {
                        OnlogReceived(EnumTSR4000TipoLog.Debug, $"Recebido a mensagem de [{tipoMensagem}], confirmando o recebimento dela. {mensagem ?? "[.]"}");

                        // Pause before the acknowledgement, and again before the poll below, so
                        // the replies are not sent back to back.
                        Thread.Sleep(100);

                        var msgConfirmacao = protocolo.GeraMensagemConfirmacao(tamanhoMensagem.Value);
                        EnviaMensagemPeriferico(msgConfirmacao, tipoConexao: 1024);
                    }
                }
                else
                {
                    OnlogReceived(EnumTSR4000TipoLog.Debug, "Mensagem recebida não necessitava de confirmação");
                }

                Thread.Sleep(100);

                // Sent after every message, acknowledged or not. This keeps the poll loop running.
                var msgSolicitarMensagens = protocolo.GeraMensagemSolicitacaoNovasMensagens();
                EnviaMensagemPeriferico(msgSolicitarMensagens, tipoConexao: 1024);
            }
            catch (ThreadAbortException)
            {
                OnlogReceived(EnumTSR4000TipoLog.Debug, "Operação cancelada multithread.");
            }
            catch (Exception ex)
            {
                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Ocorreu um erro no processamento dos dados recebidos da Balança na mensagem {mensagem ?? "[.]"}. \r\nErro: {ex.Message}\r\nStack:{ex.StackTrace}\r\n[.]");
            }
        }

        /// <summary>
        /// Sends with the same tipoConexao value as every other send in this class and logs the
        /// outgoing text first.
        /// </summary>
        public bool EnviaMensagemPerifericoComLog(string dado)
        {
            OnlogReceived(EnumTSR4000TipoLog.Debug, $"Enviando informações para a balança : {dado}");

            var retorno = EnviaMensagemPeriferico(dado, tipoConexao: 1024);
            return retorno;
        }

        /// <summary>
        /// Acts on the current state, mostly by sending one command to the scale and moving to the
        /// matching waiting state. It runs only from OnBalancaDadosRecebidos, so commands go out
        /// when a message triggers it, not on a timer.
        /// </summary>
        private void OnMaquinaEstados(TSR4000Serial protocolo)
        {
            lock (_locker)
            {
                lock (_estadosProgramados)
                {
                    OnlogReceived(EnumTSR4000TipoLog.Debug, $"Estado atual : {EstadoAtualMaquina} ");
                    switch (EstadoAtualMaquina)
                    {
                        case EnumTSR4000Estados.Repouso:
                        case EnumTSR4000Estados.ProntoPesagem:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando o estado atual da balança");

                            // The summary reply comes back through
                            // OnBalancaResumoEstadosSistemaRecebido, which decides what to queue
                            // next.
                            EnviaMensagemPerifericoComLog(protocolo.GeraMensagem(EnumTSR4000Comandos.ResumoEstadoSistema));
                            break;
                        case EnumTSR4000Estados.EntrarModoPesagem:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando para a balança entrar no modo de pesagem");

                            EnviaMensagemPerifericoComLog(protocolo.GeraMensagem(EnumTSR4000Comandos.Inicio));
                            
                            // The waiting state is resolved to Repouso on the next trigger, or by
                            // the scale's IniciarModoPesagem confirmation message.
                            AtualizaEstadoMaquina(EnumTSR4000Estados.AguardandoEntrarModoPesagem);
                            break;
                        case EnumTSR4000Estados.SairModoPesagem:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando para a balança sair do modo de pesagem");

                            EnviaMensagemPerifericoComLog(protocolo.GeraMensagem(EnumTSR4000Comandos.Fim));
                            
                            AtualizaEstadoMaquina(EnumTSR4000Estados.AguardandoSairModoPesagem);
                            break;
                        case EnumTSR4000Estados.SolicitandoRelatorio:
                            if (_estadoImprimirRelatorio == null)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Essa máquina de estado está em solicitação de relatorio, mas o 'EstadoImprimirRelatorio' está com o pacote nulo.");
                                // With no request stored, it returns to Repouso instead of sending
                                // an empty report request.
                                AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                            }
                            else
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando para a balança para reimprimir o relatório {_estadoImprimirRelatorio}");
                                
                                // The state changes before the request is sent and the field is
                                // cleared, so a later trigger moves on instead of sending the
                                // report twice.
                                AtualizaEstadoMaquina(EnumTSR4000Estados.ImprimindoRelatorio);
                                EnviaMensagemPerifericoComLog(protocolo.GeraMensagemRelatorio(_estadoImprimirRelatorio));
                                _estadoImprimirRelatorio = null;
                            }
                            break;
                        case EnumTSR4000Estados.ImprimindoRelatorio:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Atualizando estado esperando o fim da Reimpressão do Relatório");
                            // After a report the machine goes through AguardandoEntrarModoPesagem,
                            // which the next trigger turns into Repouso. RelatorioPronto may set
                            // Repouso earlier.
                            AtualizaEstadoMaquina(EnumTSR4000Estados.AguardandoEntrarModoPesagem);
                            break;
                        case EnumTSR4000Estados.AguardandoEntrarModoPesagem:
                        case EnumTSR4000Estados.AguardandoSairModoPesagem:
                            // Waiting states last one trigger. The next triggering message moves
                            // them to Repouso with nothing sent.
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"O estado [{EstadoAtualMaquina}] é apenas de confirmação do estado anterior. Estado mudado para Repouso");
                            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                            break;
                        case EnumTSR4000Estados.Abortar:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando a Balança para Abortar a Pesagem que estiver");
                            EnviaMensagemPerifericoComLog(protocolo.GeraMensagem(EnumTSR4000Comandos.Abortar));
                            // AguardandoAbortar then becomes EntrarModoPesagem on the next
                            // trigger, so Inicio is sent to put the scale back into weighing mode.
                            AtualizaEstadoMaquina(EnumTSR4000Estados.AguardandoAbortar);
                            break;
                        case EnumTSR4000Estados.SolicitandoAjusteData:
                            if (!_estadoSolicitaAjusteData.HasValue)
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Erro, $"Essa máquina de estado está em solicitação de ajuste de data, mas o 'SolicitaAjusteData' está com o pacote nulo.");
                            }
                            else
                            {
                                OnlogReceived(EnumTSR4000TipoLog.Informacao, $"Solicitando para a balança atualizar o clock dela para {_estadoSolicitaAjusteData.Value}");
                                EnviaMensagemPerifericoComLog(protocolo.GeraMensagemAjusteData(_estadoSolicitaAjusteData.Value));
                                _estadoSolicitaAjusteData = null;
                            }
                            // Repouso is set whether or not an adjustment was stored, so this
                            // state never waits for a reply.
                            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
                            break;
                        case EnumTSR4000Estados.Pesagem:
                            OnlogReceived(EnumTSR4000TipoLog.Debug, $"O estado requisitado foi completado, aguardando mudança");
                            // Pesagem only waits 300 ms and returns, skipping the 500 ms pause
                            // below.
                            Thread.Sleep(300);
                            return;
                        case EnumTSR4000Estados.AguardandoAbortar:
                            OnlogReceived(EnumTSR4000TipoLog.Informacao, "Recebido a confirmação do Abortar, forçando a Balança pra reentrar no modo de espera");
                            AtualizaEstadoMaquina(EnumTSR4000Estados.EntrarModoPesagem);
                            break;
                        default:
                            OnlogReceived(EnumTSR4000TipoLog.Erro, $"Máquina de Estado{EstadoAtualMaquina} não desenvolvida");
                            break;
                    }
                    // This pause runs while both locks are held. For that time it blocks the
                    // timer, the summary handler and every public method that queues a command.
                    Thread.Sleep(500);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, not from a finalizer, before
            // the base class releases the link.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer do Componente

        // Método necessário para suporte ao Designer - não modifique 
        // o conteúdo deste método com o editor de código.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Construtor para a Balança TSR4000
        /// </summary>
        private TSR4000(int tamanhoTag, bool forcaModoPesagemTsr4000)
        {
            // Shared by both public constructors. It creates the parser and starts in Repouso,
            // which raises EstadoBalanca on the empty default delegate.
            var protocolo = new TSR4000Serial(tamanhoTag);
            _forcarModosPesagemNaTsr4000 = forcaModoPesagemTsr4000;
            AtualizaEstadoMaquina(EnumTSR4000Estados.Repouso);
            // The handlers cast this to TSR4000Serial, so replacing it with another type makes
            // Iniciar and Parar fail.
            ProtocoloComunicacao = protocolo;
        }

        public TSR4000(TSR4000ConexaoSerial dadosConexaoSerial, int tamanhoTag, bool forcaModoPesagemTsr4000)
            : this(tamanhoTag, forcaModoPesagemTsr4000)
        {
            // Copies the serial settings into the base class. Abre in Iniciar uses them later.
            MeioComunicacao = MeioComunicacao.Serial;
            PortaSerial = dadosConexaoSerial.Porta;
            BaudRate = dadosConexaoSerial.BaudRate;
            DataBits = dadosConexaoSerial.DataBits;
            Paridade = dadosConexaoSerial.Paridade;
            StopBits = dadosConexaoSerial.StopBits;
            RtsEnable = dadosConexaoSerial.RtsEnable;
            DtrEnable = dadosConexaoSerial.DtrEnable;
        }

        public TSR4000(TSR4000ConexaoEthernet dadosConexaoEthernet, int tamanhoTag, bool forcaModoPesagemTsr4000)
            : this(tamanhoTag, forcaModoPesagemTsr4000)
        {
            MeioComunicacao = MeioComunicacao.EthernetClient;
            // Ping is turned off for the Ethernet link. The watchdog in this class decides whether
            // the link is alive.
            UtilizaPingParaTestarConexao = false;
            IP = dadosConexaoEthernet.Ip;
            PortaEthernet = dadosConexaoEthernet.Porta;
        }

        /// <summary>
        /// A queued request: the state to switch to and an optional parameter, either a report
        /// request or a clock adjustment. Two commands are equal when their states match and their
        /// parameters are equal by Equals.
        /// </summary>
        private sealed class ComandosEstados : IEquatable<ComandosEstados>
        {
            public readonly EnumTSR4000Estados EstadoSolicitado;
            private object _parametro;
            private readonly object _lockerParametro = new object();

            public ComandosEstados(EnumTSR4000Estados estadoSolicitado, object parametro)
            {
                EstadoSolicitado = estadoSolicitado;
                Parametro = parametro;
            }

            /// <summary>
            /// Guarded by a per-instance lock because AjustarDataTempo replaces the parameter of a
            /// command that is already queued and may be read by the timer.
            /// </summary>
            public object Parametro
            {
                get
                {
                    lock (_lockerParametro)
                    {
                        return _parametro;
                    }
                }
                set
                {
                    lock (_lockerParametro)
                    {
                        _parametro = value;
                    }
                }
            }

            public override bool Equals(object obj)
            {
                // Anything that is not a ComandosEstados becomes null and is treated as not equal.
                return Equals(obj as ComandosEstados);
            }

            public bool Equals(ComandosEstados outro)
            {
                if (outro == null)
                {
                    return false;
                }

                if (ReferenceEquals(this, outro))
                {
                    return true;
                }

                return EstadoSolicitado == outro.EstadoSolicitado && Equals(Parametro, outro.Parametro);
            }

            public override int GetHashCode()
            {
                // The state is multiplied by 397 and XORed with the parameter hash. For example, a
                // state with value 2 and a null parameter hashes to 794. Replacing Parametro
                // changes the hash of a queued instance.
                return (int)EstadoSolicitado * 397 ^ (Parametro != null ? Parametro.GetHashCode() : 0);
            }

            public override string ToString()
            {
                // Used in the debug logs. For example: "EstadoSolicitado = Abortar, Parametro =
                // null".
                return string.Format("{0}{1}{2}{3}", "EstadoSolicitado = ", EstadoSolicitado, ", Parametro = ", Parametro?.ToString() ?? "null");
            }
        }

        /// <summary>
        /// Clock request. ContagemTempoSistemaBalanca is the local time when the request was
        /// recorded, and DataHoraEquivalenteBalanca is the time the scale should show at that
        /// moment. The timer adds the time elapsed since then.
        /// </summary>
        private sealed class AjusteDataHoraBalanca
        {
            public DateTime ContagemTempoSistemaBalanca { get; set; }

            public DateTime DataHoraEquivalenteBalanca { get; set; }
        }
    }
}

/*
 * Runs a background polling thread that, on a central-mode machine whose own addresses include the
 * configured IPCargaRemota, reloads the LojaPrincipal configuration and fires that synchronization
 * schedule when it is due. Inicializa starts the thread and Encerra stops it. Both work through
 * _threadMonitoramentoAtiva, which the loop reads on every pass. Each pass goes MonitoraServico →
 * VerificaAgendamentoDaLojaPrincipal → VerificaAgendamento. VerificaAgendamento caches the last
 * configuration and the AgendaPedidoDeSincronizacao that ObtemTipoDeAgendamento built from it, and
 * calls Verifica once a Stopwatch has run past the agenda's Time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;


namespace CargaRemota.Controller
{
    public class AgendamentoDoPedidoController : IDisposable
    {
        /// <summary>
        /// Static and volatile so EstaAtiva can be read from other threads; MonitoraServico sets it
        /// before the first pass and again after the loop ends.
        /// </summary>
        private static volatile bool _estaAtiva = false;

        private const string THREAD_MONITORAMENTO_NAME = "Thread Monitoramento Pedido";

        /// <summary>
        /// Loop flag: set by Inicializa, cleared by Encerra, and passed by reference to
        /// Funcoes.Wait inside the loop.
        /// </summary>
        private bool _threadMonitoramentoAtiva;

        private Thread _threadMonitoramento;

        /// <summary>
        /// Milliseconds that Encerra waits in Join before aborting the thread.
        /// </summary>
        private const int _timeOutAbort = 10000;

        /// <summary>
        /// Passed to Funcoes.Wait after every pass of the loop, including passes that threw.
        /// </summary>
        private const int _timeOutMonitor = 60000;

        private const int _timeOutSleep = 100;

        private readonly ConfiguracaoLojaPrincipalNegocio _ConfiguracaoLojaPrincipalNegocio;

        private readonly ConfiguracaoContingenciaRedeNegocio _ConfiguracaoContingenciaRedeNegocio;

        /// <summary>
        /// Last LojaPrincipal configuration seen by VerificaAgendamento; when the loaded one
        /// differs, the agenda in _AgendaPedidoDeSincronizacaoLojaPrincipal is rebuilt.
        /// </summary>
        private ConfiguracaoBasicaDeContingenciaTO _ConfiguracaoBasicaDeContingenciaLojaPrincipal;

        private ConfiguracaoBasicaDeContingenciaTO _ConfiguracaoBasicaDeContingenciaDeRede;

        private bool _disposed = false;

        private static AgendamentoDoPedidoController _Instancia;

        private AgendaPedidoDeSincronizacao _AgendaPedidoDeSincronizacaoLojaPrincipal;

        private AgendaPedidoDeSincronizacao _AgendaPedidoDeSincronizacaoContingenciaDeRede;

        public static bool EstaAtiva { get { return AgendamentoDoPedidoController._estaAtiva; } }

        /// <summary>
        /// Lazily creates one shared instance on first read; the constructor is public, so other
        /// instances can still be made.
        /// </summary>
        public static AgendamentoDoPedidoController Instancia
        {
            get
            {
                if (_Instancia == null)
                {
                    _Instancia = new AgendamentoDoPedidoController();
                }

                return _Instancia;
            }
        }

        /// <summary>
        /// Both configuration objects are built for the code from
        /// InformacoesMGV.CodigoLojaOuMatriz(); their settings are loaded later, on each pass, by
        /// CarregaConfiguracaoAtual.
        /// </summary>
        public AgendamentoDoPedidoController()
        {
            _ConfiguracaoLojaPrincipalNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoLojaPrincipalNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            _ConfiguracaoContingenciaRedeNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoContingenciaRedeNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
        }

        public void Inicializa()
        {
            // Starts the thread only in central mode and only if it is not already flagged as
            // running, so a second call while active does nothing.
            if (!_threadMonitoramentoAtiva && InformacoesMGV.ModoCentral)
            {
                _threadMonitoramentoAtiva = true;

                _threadMonitoramento = new Thread(MonitoraServico);
                _threadMonitoramento.IsBackground = true;
                _threadMonitoramento.Name = THREAD_MONITORAMENTO_NAME;
                _threadMonitoramento.Start();
            }
        }

        public void Encerra()
        {
            if (_threadMonitoramentoAtiva)
            {
                _threadMonitoramentoAtiva = false;

                // The flag is cleared first so the loop can end at its next check; if the thread
                // has not finished within 10000 ms it is aborted.
                if (!_threadMonitoramento.Join(_timeOutAbort))
                {
                    _threadMonitoramento.Abort();
                }
            }
        }

        public bool IsActive
        {
            get { return _threadMonitoramentoAtiva; }
        }

        private void MonitoraServico()
        {
            Stopwatch swAgendamentoLojaPrincipal = new Stopwatch();
            Stopwatch swAgendamentoContingenciaDeRede = new Stopwatch();

            _estaAtiva = IsActive;

            Funcoes.Wait(5, ref _threadMonitoramentoAtiva);

            while (IsActive)
            {
                try
                {
                    ConfiguracaoSistemaNegocio configuracaoSistemaNegocioOUT = null;

                    bool ehControleCentralizado = ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out configuracaoSistemaNegocioOUT);

                    if (ehControleCentralizado)
                    {
                        List<string> enderecosDoComputador = Funcoes.RetornaEnderecosComputador(true, true);

                        // Work is done only when centralized control is on and IPCargaRemota,
                        // upper-cased, is among this computer's addresses from
                        // Funcoes.RetornaEnderecosComputador; on any other machine the pass just
                        // waits.
                        string ipServidorDeCentralizacao = configuracaoSistemaNegocioOUT.IPCargaRemota.ToUpper();

                        if (enderecosDoComputador.Contains(ipServidorDeCentralizacao))
                        {
                            VerificaAgendamentoDaLojaPrincipal(swAgendamentoLojaPrincipal);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and the loop goes on; the finally block still waits before
                    // the next pass.
                    TrataErro(ex, MethodBase.GetCurrentMethod().Name);
                }
                finally
                {
                    Funcoes.Wait(_timeOutMonitor, ref _threadMonitoramentoAtiva);
                }
            }

            _estaAtiva = IsActive;
        }

        private void TrataErro(Exception err, string metodo)
        {
            Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, err, GetType().ToString(), metodo);
        }

        private void VerificaAgendamentoDaContingenciaDeRede(Stopwatch swAgendamentoContingenciaDeRede)
        {
            _ConfiguracaoContingenciaRedeNegocio.CarregaConfiguracaoAtual();

            ConfiguracaoBasicaDeContingenciaTO cfgBasicaAtual = _ConfiguracaoContingenciaRedeNegocio.Entidade.ConfiguracaoBasicaDeContingencia;

            if (_ConfiguracaoContingenciaRedeNegocio.Entidade.HabilitaConfiguracaoDeContingenciaDeRede &&
                _ConfiguracaoContingenciaRedeNegocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo)
            {
                if (!swAgendamentoContingenciaDeRede.IsRunning)
                {
                    swAgendamentoContingenciaDeRede.Restart();
                }

                VerificaAgendamento(cfgBasicaAtual, ref _ConfiguracaoBasicaDeContingenciaDeRede ,ref _AgendaPedidoDeSincronizacaoContingenciaDeRede, swAgendamentoContingenciaDeRede, TipoDeSincronizacaoEnum.ContingenciaEmRede);
            }
            else
            {
                swAgendamentoContingenciaDeRede.Stop();
            }
        }

        private void VerificaAgendamentoDaLojaPrincipal(Stopwatch swAgendamentoLojaPrincipal)
        {
            _ConfiguracaoLojaPrincipalNegocio.CarregaConfiguracaoAtual();

            ConfiguracaoBasicaDeContingenciaTO cfgBasicaAtual = _ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia;

            // Scheduling runs only when replication via LojaPrincipal is enabled and
            // AtualizaPorIntervalo is set. Otherwise the stopwatch is stopped, and because a
            // stopped stopwatch is not running, re-enabling restarts timing from zero.
            if (_ConfiguracaoLojaPrincipalNegocio.Entidade.HabilitaReplicacaoViaLojaPrincipal &&
                _ConfiguracaoLojaPrincipalNegocio.Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo)
            {
                if (!swAgendamentoLojaPrincipal.IsRunning)
                {
                    swAgendamentoLojaPrincipal.Restart();
                }

                VerificaAgendamento(cfgBasicaAtual, ref _ConfiguracaoBasicaDeContingenciaLojaPrincipal, ref _AgendaPedidoDeSincronizacaoLojaPrincipal, swAgendamentoLojaPrincipal, TipoDeSincronizacaoEnum.LojaPrincipal);
            }
            else
            {
                swAgendamentoLojaPrincipal.Stop();
            }
        }

        private void VerificaAgendamento(ConfiguracaoBasicaDeContingenciaTO cfgBasicaAtual,ref ConfiguracaoBasicaDeContingenciaTO cfgAntiga ,ref AgendaPedidoDeSincronizacao agendaPedidoDeSincronizacao, Stopwatch sw, TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
        {
            // Uses the != operator of ConfiguracaoBasicaDeContingenciaTO. On the first call
            // cfgAntiga is null, so a non-null loaded configuration builds the agenda before Time
            // is read.
            if (cfgBasicaAtual != cfgAntiga)
            {
                cfgAntiga = cfgBasicaAtual;

                // The new agenda replaces the old one, but the stopwatch is not reset, so time
                // already elapsed counts toward the new Time.
                agendaPedidoDeSincronizacao = ObtemTipoDeAgendamento(cfgBasicaAtual, tipoDeSincronizacaoEnum);
            }

            // Time is compared in milliseconds: with Time 120000, a check at 119000 ms elapsed
            // does nothing and one at 121500 ms calls Verifica. The stopwatch is stopped while
            // Verifica runs and restarted from zero afterwards, so the next interval counts from
            // when Verifica returns.
            if ((sw.ElapsedMilliseconds >= agendaPedidoDeSincronizacao.Time) && cfgAntiga.AtualizaPorIntervalo)
            {
                sw.Stop();

                agendaPedidoDeSincronizacao.Verifica();

                sw.Restart();
            }
        }

        private AgendaPedidoDeSincronizacao ObtemTipoDeAgendamento(ConfiguracaoBasicaDeContingenciaTO cfgBasicaDeContingencia, TipoDeSincronizacaoEnum tipoDeSincronizacaoEnum)
        {
            AgendaPedidoDeSincronizacao agendaPedidoDeSincronizacao;
            // IntevaloEstaFixo picks AgendamentoDoPedidoFixo and otherwise
            // AgendamentoDePedidoVariavel; both receive the configuration and the synchronization
            // type.
            if (cfgBasicaDeContingencia.IntevaloEstaFixo)
            {
                agendaPedidoDeSincronizacao = new AgendamentoDoPedidoFixo(cfgBasicaDeContingencia, tipoDeSincronizacaoEnum);
            }
            else
            {
                agendaPedidoDeSincronizacao = new AgendamentoDePedidoVariavel(cfgBasicaDeContingencia, tipoDeSincronizacaoEnum);
            }

            return agendaPedidoDeSincronizacao;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The _disposed guard makes repeated calls harmless; only the two configuration
            // objects are released here.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_ConfiguracaoLojaPrincipalNegocio != null)
                    {
                        _ConfiguracaoLojaPrincipalNegocio.Dispose();
                    }
                    if (_ConfiguracaoContingenciaRedeNegocio != null)
                    {
                        _ConfiguracaoContingenciaRedeNegocio.Dispose();
                    }
                }

                _disposed = true;
            }
        }

        #endregion
    }
}

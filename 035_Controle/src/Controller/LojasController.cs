/*
 * Supervises every store database and the central database from one shared instance. Inicializa
 * waits until the central database answers, starts a foreground control thread and background
 * threads for validity checks, e-mail, backup, state checks and firmware file copying, and then
 * starts diagnostics. The control thread keeps tabelaLojas, a table of per-store LojaController
 * objects, in step with the configured store list using a mark-and-sweep, and runs periodic
 * cleanup, inventory and service checks. The other threads iterate copies of that table. Every
 * loop shares the threadsAtivas flag, which Encerra clears before it joins the control thread and
 * shuts down each store controller. Each periodic task keeps its own stopwatch or DateTime stamp
 * in a field, so intervals are tracked independently.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Mail;
using Alnolor.Componentes.Monitoramento_Performance;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using static Alnolor.MGV7.Comuns.MgvIni;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using priralix.iot.cloud.prix.core.TOs;
using cloud.zalvivik.MGV.Shared.Enum;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Newtonsoft.Json;
using System.Windows;
using cloud.zalvivik.comuns.portable.Static;

#pragma warning disable 0618

namespace Controle.Controller
{
    /// <summary>
    /// Instances come from the lazily created Instancia property. All state lives in instance
    /// fields shared by the threads that Inicializa starts, so every loop below reads and writes
    /// the same tables, stamps and flags.
    /// </summary>
    class LojasController
    {
        #region Controle Principal

        /// <summary>
        /// Keys are store code strings (loja.Codigo) and values are LojaController objects. Only
        /// VerificaLojas, EncerraLojasQueNaoForamSinalizadas (both on the control thread) and
        /// Encerra add or remove entries. The validity, e-mail and state threads copy the table
        /// into a new Hashtable before iterating, so a change made meanwhile does not break their
        /// enumeration.
        /// </summary>
        private Hashtable tabelaLojas = new Hashtable();
        /// <summary>
        /// Date of the store list that VerificaLojas last applied. MinValue forces a reload on the
        /// next pass. It is set back to MinValue whenever a new store's connection fails, so the
        /// whole list is processed again on the next pass.
        /// </summary>
        private DateTime ultimaAtualizacaoArquivoLojas = DateTime.MinValue;
        /// <summary>
        /// Latest list of stores only, without the central, loaded by VerificaLojas.
        /// VerificaLinkedServers reads it, and so does the diagnostics delegate built in
        /// Inicializa, which adds the central code -1 to these codes.
        /// </summary>
        private List<LojaTO> lstLojas = new List<LojaTO>();
        /// <summary>
        /// Table maintenance runs once 180 minutes have passed since this stamp. Because it starts
        /// 15 minutes in the past, the first run comes about 165 minutes after the instance is
        /// created rather than 180. FazManutencaoELimpezaTabelas then resets it to the start time
        /// of each run.
        /// </summary>
        private DateTime FLastManutencaoLog = DateTime.Now.Subtract(new TimeSpan(0, 15, 0)); //força um acerto na primeira passada
        /// <summary>
        /// Starting at MinValue makes the first promotion cleanup run on the first pass that
        /// reaches the check. The Debugger stamp only matters while a debugger is attached; in that
        /// case the check repeats every 3 seconds.
        /// </summary>
        private DateTime dataUltimaVerificaoPromocoesInteligentes = DateTime.MinValue;
        /// <summary>
        /// Limits the debug message about not being responsible for cleanup to one every 10
        /// minutes, even though the check itself runs every control pass.
        /// </summary>
        private DateTime dataUltimoLogDebugServidorNaoConfiguradoParaLimpeza = DateTime.MinValue;
        private DateTime dataUltimaVerificaoPromocoesInteligentesDebugger = DateTime.MinValue;
        /// <summary>
        /// Stamp of the hourly database version check. It is only updated when the central database
        /// answered, so an unreachable database is retried on the next pass instead of an hour
        /// later.
        /// </summary>
        private DateTime dataUltimoTesteDeVersao = DateTime.MinValue;
        /// <summary>
        /// Left stopped until the first RegistraInfoProcess call, so process details are logged at
        /// once and then hourly.
        /// </summary>
        private Stopwatch swRegistraInfoProcess = new Stopwatch();

        private Stopwatch swVerificaSeLojaPossuiDevicesCriados = new Stopwatch();
        private Stopwatch swSolicitaEGravaDadosIoT = new Stopwatch();

        /// <summary>
        /// Restarted when ControleLojas begins. VerificaInstanciaSQLMGV does nothing until it
        /// reaches the SQL start delay in CONSTANTES.
        /// </summary>
        private Stopwatch swInicializacaoSistema = new Stopwatch();
        private DateTime ultimoRegistroIoTHub = DateTime.MinValue;

        private ConcurrentBag<RequisicaoVerificarAttFirmware> _requisicaoVerificaoAttFirmware = new ConcurrentBag<RequisicaoVerificarAttFirmware>();
        /// <summary>
        /// FinalizaRequisicaoBalanca adds non-null requests here. ConcurrentBag lets callers on any
        /// thread add without a lock.
        /// </summary>
        private ConcurrentBag<RequisicaoVerificarAttFirmware> _FinalizarRequisicaoFirmware = new ConcurrentBag<RequisicaoVerificarAttFirmware>();
        private ConcurrentDictionary<int, ConcurrentBag<RequisicaoVerificarAttFirmware>> _EmProcessamentoVerificaoAttFirmware = new ConcurrentDictionary<int, ConcurrentBag<RequisicaoVerificarAttFirmware>>();

        /// <summary>
        /// Configuração de contingência em uso na thread de controle.
        /// </summary>
        private ConfiguracaoContingencia _Configuracao;

        /// <summary>
        /// For each software version id, holds the CRC and creation time last written or checked on
        /// disk. While a file's creation time still equals the cached one, AnalisaSoftwareEmDisco
        /// compares the cached CRC with the database instead of reading the whole file again.
        /// </summary>
        private ConcurrentDictionary<int, ArquivoSoftwareTO> _cacheArquivosSoftware = new ConcurrentDictionary<int, ArquivoSoftwareTO>();
        private List<string> _enderecos = new List<string>();

        /// <summary>
        /// Usado para agilizar contagem dos endereços ip da máquina que roda o Controle.
        /// </summary>
        private Stopwatch swEnderecosIP = new Stopwatch();

        /// <summary>
        /// Usado para Inventariar as lojas no banco de dados Timeside.
        /// </summary>
        private Stopwatch swInventariaLojas = new Stopwatch();

        /// <summary>
        /// Public read access to the time since the last general firmware verification request.
        /// SolicitaExecucaoTodasRequisicoesPendentes restarts it only when a request actually went
        /// out.
        /// </summary>
        public Stopwatch LastSolicitacaoGeral { get; private set; } = new Stopwatch();

        private Stopwatch swCfgSistema = new Stopwatch();

        /// <summary>
        /// Serializes reloads of _cfgSistema among the threads that read CfgSistemaCached.
        /// </summary>
        private object LockerCfgSistemaCached = new object();

        /// <summary>
        /// Returns this computer's addresses. The list is reloaded when it is empty, on the first
        /// read (stopwatch not yet running) and after more than one minute, so configured IPs are
        /// compared against a list at most about a minute old.
        /// </summary>
        private List<string> EnderecosIPCached
        {
            get
            {
                if (_enderecos.Count == 0 || !swEnderecosIP.IsRunning || swEnderecosIP.Elapsed.TotalMinutes > 1)
                {
                    swEnderecosIP.Restart();
                    _enderecos = Funcoes.RetornaEnderecosComputador(true,true);
                }

                return _enderecos;
            }
        }

        /// <summary>
        /// Reloads the system configuration when none is held, on the first read, or after more
        /// than 20 seconds. The age check is made outside the lock and the reload inside it.
        /// Callers test the result for null before using it.
        /// </summary>
        private ConfiguracaoSistemaNegocio CfgSistemaCached
        {
            get
            {
                if (_cfgSistema==null || !swCfgSistema.IsRunning || swCfgSistema.Elapsed.TotalSeconds > (double)20)
                {
                    lock (LockerCfgSistemaCached)
                    {
                        swCfgSistema.Restart();
                        ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out _cfgSistema);
                    }
                }

                return _cfgSistema;
            }
        }

        #region Eventos Thread Controle
        /// <summary>
        /// A struct used only to group constants. The state, e-mail and validity waits are in
        /// milliseconds, and the SQL start delay is in seconds.
        /// </summary>
        private struct CONSTANTES
        {
            public const int TEMPO_VERIF_ESTADO_EM_MS = 13000;
            public const int TEMPO_VERIF_EMAIL = 10000;
            public const int TEMPO_VERIF_VALIDADE = 11000;
            public const int TEMPO_VERIF_IOT_EM_SEG = 60;
            public const int TEMPO_AGUARDAR_SERVICO_SQL_SUBIR_EM_SEG = 90;
            public const string NOME_SERVICO_SQL_MGV7 = "MSSQL$SQL_MGV7";
            public const double TEMPO_CACHE_REQUISICAO_VERIFICAR_ATT_FIRMWARE_EM_MIN = 20;
        }
        #endregion


        /// <summary>
        /// Body of the control thread. On each pass with a valid license it may exit the process
        /// for the daily restart, reloads contingency, monitor and table settings every 11th pass,
        /// sends service heartbeats, refreshes the INI, reconciles stores, runs cleanup, checks for
        /// stopped services and logs IPs and process details. It then waits 2 seconds. An exception
        /// inside a pass is logged and the loop goes on; the outer catch only covers failures
        /// outside the per-pass try.
        /// </summary>
        private void ControleLojas()
        {
            try
            {
                swInicializacaoSistema.Restart();
                MonitorServicoNegocio fMonitorServico = null;

                if (MgvIni.Controle_MantemCargaAlterados)
                {
                    LoggerApp.GeraLog("Comunicação: A opção para manter a carga de alterados foi ligada.", CategoriaLogAplicacao.Informativa, true, true);
                }


                // m_LastSoftware stays stopped so the IP list is logged on the first pass. The
                // other stopwatches start now, so their intervals count from startup. swIP
                // measures uptime for the daily restart rule.
                Stopwatch m_TimeLastVerify = new Stopwatch();
                Stopwatch m_LastHearbeatServices = new Stopwatch();
                Stopwatch m_LastSoftware = new Stopwatch();
                Stopwatch m_LastWaitToRestart = new Stopwatch();
                Stopwatch swIP = Stopwatch.StartNew();
                m_LastWaitToRestart.Start();
                m_LastHearbeatServices.Start();
                m_TimeLastVerify.Start();
                // Starts at 0 so the first pass reloads the settings. After each reload it is set
                // to 10 and decreased by one per pass, so reloads happen on passes 1, 12, 23 and
                // so on.
                int contadorAtualizarControleCadastros = 0;

                // Kept across passes. It stays null until a load succeeds, and while it is null
                // the stopped-service alert below is skipped.
                ConfiguracaoMonitorTO monitorTO = null;

                while (threadsAtivas)
                {
                    try
                    {
                        if (ValidaLicenca())
                        {
                            // Environment.Exit inside VerificaNecessidadeReinicio ends the process
                            // when the restart time matches. A true result would also end this
                            // loop.
                            if (VerificaNecessidadeReinicio(swIP))
                                return;

                            if (contadorAtualizarControleCadastros <= 0)
                            {
                                contadorAtualizarControleCadastros = 10;
                                try
                                {
                                    // _Configuracao is rebuilt here so a contingency change
                                    // reaches the other threads, which read it on every pass. If
                                    // any step in this block throws, the objects already held stay
                                    // in use and the reload waits for the next 11-pass cycle.
                                    CarregaCfgContingencia();

                                    using (ConfiguracaoMonitorNegocio fCfgMonitor = new ConfiguracaoMonitorNegocio(-1))
                                    {
                                        fCfgMonitor.CarregaConfiguracaoAtualMonitor(false);
                                        monitorTO = fCfgMonitor.Entidade;
                                    }

                                    // The service monitor is created once and reused. Until it
                                    // exists, the heartbeat block below is skipped.
                                    if (fMonitorServico == null)
                                        fMonitorServico = new MonitorServicoNegocio(-1);

                                    using (MetodosBD fBD = new MetodosBD(-1))
                                    {
                                        fBD.AtualizaTabelasLMP();
                                    }
                                }
                                catch (Exception e)
                                {
                                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                                }
                            }
                            else
                                contadorAtualizarControleCadastros--;

                            // Heartbeats go out at most every 10 seconds. threadsAtivas is passed
                            // by reference, so the call works with the shared flag itself rather
                            // than a copy.
                            if (fMonitorServico != null)
                                if (!m_LastHearbeatServices.IsRunning || m_LastHearbeatServices.Elapsed.TotalSeconds >= 10)
                                {
                                    m_LastHearbeatServices.Restart();
                                    fMonitorServico.MonitoraTodosOsServicos(ref threadsAtivas); //Adequa as flags de monitoramento dos serviços
                                }

                            // The INI is refreshed before store reconciliation and cleanup so both
                            // use current settings. This step order runs on every licensed pass.
                            MgvIni.VerificaSePrecisaRecarregar();
                            VerificaLojas();
                            AtualizaQtdBalancasELimpaTabelas();

                            // The service alert check is skipped on global-client installs, on a
                            // contingency server, and when the monitor config is missing or
                            // inactive. The stopwatch starts with the loop, so the first check runs
                            // TempoAlertaServicos minutes after startup.
                            if (!InformacoesMGV.VersaoMGVGlobalClient && !_Configuracao.ServidorEmContingencia() && monitorTO != null && monitorTO.Ativo)
                            {
                                // TempoAlertaServicos is read as minutes. For example, with 5 the
                                // stopped-service check runs at most every 5 minutes. If any
                                // service could not be started, a high-criticality software
                                // notification listing them is inserted, with the names joined by
                                // ", ".
                                if (m_TimeLastVerify.Elapsed.TotalMinutes >= monitorTO.TempoAlertaServicos)
                                {
                                    m_TimeLastVerify.Restart();
                                    List<string> lstServicosParados;
                                    bool monitorouOk = Funcoes.MonitoraServicosMGV7(ref threadsAtivas, monitorTO.TempoAlertaServicos, out lstServicosParados);
                                    if (monitorouOk == false)
                                    {
                                        NotificacaoAlertaNegocio.InsereNotificacao(TraducaoAlnolor.TraduzTagCache(2002422, "Não foi possível iniciar os seguintes serviços de forma automática: XX").Replace("XX", string.Join(", ", lstServicosParados)), "Controle", CriticidadeNotificacaoAlertaEnum.Alta, CategoriaNotificacaoAlertaEnum.Software);
                                    }

                                }
                            }

                            // 21600 minutes is 15 days. Because the stopwatch starts stopped, this
                            // computer's IP list is logged on the first pass and then every 15
                            // days.
                            if (!m_LastSoftware.IsRunning || m_LastSoftware.Elapsed.TotalMinutes >= 21600)
                            {
                                m_LastSoftware.Restart();
                                List<string> lstIP = Funcoes.RetornaEnderecosComputador(false,false);
                                LoggerApp.GeraLog(String.Format(TraducaoAlnolor.TraduzTagCache(2002472, "O computador rodando o serviço do Controle possui os seguintes IPs: {0}XX"), string.Join(", ", lstIP.ToArray())), CategoriaLogAplicacao.Informativa, true, true);
                            }

                            RegistraInfoProcess();
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                    }
                    // This wait runs even when the license is invalid, so an invalid license
                    // leaves the loop polling every 2 seconds without doing any work.
                    Funcoes.Wait(2000, ref threadsAtivas);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Exits only after at least 60 minutes of uptime, when a daily restart time is set as
        /// hour:minute, a given process is running, and the current hour and minute equal the
        /// setting. With "03:30" and a pass about every 2 seconds, the match happens during minute
        /// 03:30. The 60-minute floor stops a restarted process from matching that same minute
        /// again. A value with three parts, such as "03:30:00", never matches. A non-numeric part
        /// makes Convert.ToInt32 throw, which is logged, and false is returned.
        /// </summary>
        private bool VerificaNecessidadeReinicio(Stopwatch swTempoExecutando)
        {
            try
            {
                if (swTempoExecutando.Elapsed.TotalMinutes >= 60 && !string.IsNullOrEmpty(MgvIni.Controle_HorarioReincioDiarioDoControle) && Funcoes.VerificaSeProcessoEstaRodando("GERENCIADORWEB.EXE", false))
                {
                    string[] horario = MgvIni.Controle_HorarioReincioDiarioDoControle.Split(':');
                    if (horario.Length == 2)
                    {
                        if (DateTime.Now.TimeOfDay.Hours == Convert.ToInt32(horario[0]))
                        {
                            if (DateTime.Now.TimeOfDay.Minutes == Convert.ToInt32(horario[1]))
                            {
                                LoggerApp.GeraLog("Serviço do controle reiniciado devido configuração", CategoriaLogAplicacao.Alerta, true, true);
                                Environment.Exit(0);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Erro no método de controle de reiniício do serviço. " + ex.Message, CategoriaLogAplicacao.Erro, true, true);
            }
            return false;
        }

        /// <summary>
        /// Once an hour, looks up five processes by name and logs details of the first instance
        /// found for each. GetProcessesByName expects names without an extension, which is why each
        /// name is passed through Path.GetFileNameWithoutExtension.
        /// </summary>
        private void RegistraInfoProcess()
        {
            if (!swRegistraInfoProcess.IsRunning || swRegistraInfoProcess.Elapsed.TotalMinutes >= 60)
            {
                swRegistraInfoProcess.Restart();

                Process[] processCarga = Process.GetProcessesByName(Path.GetFileNameWithoutExtension("CARGAREMOTA.EXE"));
                Process[] processControle = Process.GetProcessesByName(Path.GetFileNameWithoutExtension("CONTROLE.EXE"));
                Process[] processGerenciador = Process.GetProcessesByName(Path.GetFileNameWithoutExtension("GERENCIADORWEB.EXE"));
                Process[] processContigencia = Process.GetProcessesByName(Path.GetFileNameWithoutExtension("CONTINGENCIA.EXE"));
                Process[] processMonitor = Process.GetProcessesByName(Path.GetFileNameWithoutExtension("MGV7MONITOR.EXE"));
                

                if (processCarga.Length > 0)
                    GeraLogProcess(processCarga[0]);

                if (processControle.Length > 0)
                    GeraLogProcess(processControle[0]);

                if (processGerenciador.Length > 0)
                    GeraLogProcess(processGerenciador[0]);

                if (processMonitor.Length > 0)
                    GeraLogProcess(processMonitor[0]);

                if (processContigencia.Length > 0)
                    GeraLogProcess(processContigencia[0]);
            }
        }

        private void GeraLogProcess(Process p)
        {
            // The lookups in RegistraInfoProcess run every hour either way; this INI flag only
            // decides whether anything is written.
            if (MgvIni.GeraLogThreadsEHandles)
                LoggerApp.GeraLog(Funcoes.MontaLogProcesso(p), CategoriaLogAplicacao.Processos, null, p.ProcessName, null);
        }

        /// <summary>
        /// In central mode with centralized server settings, this computer is responsible only if
        /// the configured controller IP, upper-cased and non-empty, is among its addresses. In
        /// every other case it is responsible. VerificaLinkedServers applies the same rule without
        /// requiring central mode.
        /// </summary>
        private bool VerificaSeComputadorResponsavelPelaLimpeza()
        {
            List<string> enderecos = EnderecosIPCached;
            string s;
            bool responsavelPeloControle = false;

            if (InformacoesMGV.ModoCentral && CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
            {
                s = CfgSistemaCached.IPControle.ToUpper();
                if (s != string.Empty && enderecos.Contains(s))
                    responsavelPeloControle = true;
            }
            else
                responsavelPeloControle = true;

            return responsavelPeloControle;
        }

        /// <summary>
        /// Cleanup and promotion checks run only on the computer responsible for cleanup, and never
        /// on a contingency server. An exception is logged and followed by a 1-second sleep, which
        /// delays the control loop.
        /// </summary>
        private void AtualizaQtdBalancasELimpaTabelas()
        {
            try
            {
                if (_Configuracao.ServidorEmContingencia() || !VerificaSeComputadorResponsavelPelaLimpeza())
                {
                    if (MgvIni.Controle_GeraLogDebug)
                    {
                        if (DateTime.Now.Subtract(dataUltimoLogDebugServidorNaoConfiguradoParaLimpeza).TotalMinutes > 10)
                        {
                            dataUltimoLogDebugServidorNaoConfiguradoParaLimpeza = DateTime.Now;
                            LoggerApp.GeraLog("Limpeza automática de tabelas não realizada neste computador, pois ele não está configurado como responsável por esta tarefa.", CategoriaLogAplicacao.Informativa, true, true);
                        }
                    }
                    return;
                }

                // Compared in minutes: maintenance runs when at least 180 minutes have passed
                // since FLastManutencaoLog.
                if (DateTime.Now.Subtract(FLastManutencaoLog).TotalMinutes >= 180)
                {
                    FazManutencaoELimpezaTabelas();
                }

                // Runs hourly, or more than every 3 seconds under a debugger. Both stamps are set
                // before the call, so a failing call is not repeated until the next interval.
                if (DateTime.Now.Subtract(dataUltimaVerificaoPromocoesInteligentes).TotalHours >= 1 ||
                    (Debugger.IsAttached && DateTime.Now.Subtract(dataUltimaVerificaoPromocoesInteligentesDebugger).TotalSeconds > 3)
                    )
                {
                    dataUltimaVerificaoPromocoesInteligentesDebugger = DateTime.Now;
                    dataUltimaVerificaoPromocoesInteligentes = DateTime.Now;
                    VerificaPromocoesInteligentes();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                Thread.Sleep(1000);
            }

        }

        /// <summary>
        /// The stamp is set before any work, so if a store's cleanup throws, the whole maintenance
        /// waits another 180 minutes instead of retrying on every pass. The loop stops between
        /// databases as soon as threadsAtivas turns false.
        /// </summary>
        private void FazManutencaoELimpezaTabelas()
        {
            FLastManutencaoLog = DateTime.Now;

            foreach (LojaTO lj in LojaNegocio.RetornaListaLojas(false))
            {
                if (!threadsAtivas)
                    return;

                // Databases that cannot be reached are skipped and not retried until the next
                // 180-minute cycle.
                if (Validador.ValidaConexao(false, lj.StringConexaoSenhaDesmascarada))
                {

                    //Elimina configurações de monitor em duplicidade
                    using (ConfiguracaoMonitorNegocio cfgMonitor = new ConfiguracaoMonitorNegocio(lj.CodigoInt))
                    {
                        // More than one monitor configuration record counts as a duplicate, and
                        // ApagaCfgs removes them. A single record is left as it is.
                        if (cfgMonitor.QuantidadeRegistros() > 1)
                        {
                            cfgMonitor.ApagaCfgs();
                        }
                    }

                    // Codes above zero are stores and -1 is the central. Any other code gets only
                    // the monitor check and log trimming below.
                    if (lj.CodigoInt > 0) //Loja
                        FazLimpezaBancoLoja(lj);
                    else if (lj.CodigoInt == -1) //Central
                        FazLimpezaBancoCentral(lj);

                    // Log tables are cut down to the INI maximum for each reachable database, with
                    // a 200 ms pause between databases.
                    Logger.ApagaLogs(lj.StringConexaoSenhaDesmascarada, MgvIni.QtdeMaximaLogsParaManter);
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Central cleanup covers sync requests, the IoT message queue, the API request log and the
        /// conversation message tables. Only the last step catches its own errors.
        /// </summary>
        private void FazLimpezaBancoCentral(LojaTO loja)
        {
            using (PedidoSincronizacaoNegocio pd = new PedidoSincronizacaoNegocio(loja.CodigoInt))
            {
                pd.Limpa();
            }
            using (FilaMsgIoTNegocio fla = new FilaMsgIoTNegocio(-1))
            {
                fla.LimpaMensagensVelhas();
            }
            using (LogRequisicaoAPINegocio lr = new LogRequisicaoAPINegocio(-1))
            {
                lr.LimpaLogs();
            }
            LimpezaMensagensIzix();
        }

        /// <summary>
        /// For an active store, the number of active scales is counted and written both to the
        /// LojaTO and to the store record; inactive stores keep their old count. Each following
        /// purge opens its own business object for the store code and disposes it. An exception
        /// stops the remaining steps for this store and propagates to
        /// AtualizaQtdBalancasELimpaTabelas, which logs it.
        /// </summary>
        private static void FazLimpezaBancoLoja(LojaTO loja)
        {
            if (loja.Ativo)
            {
                using (BalancaNegocio fBalanca = new BalancaNegocio(loja.CodigoInt))
                {
                    var qtdBalancasAtivas = fBalanca.QuantidadeBalancasAtivas();
                    loja.QuantidadeBalancas = qtdBalancasAtivas;

                    using (LojaNegocio fLoja = new LojaNegocio())
                    {
                        fLoja.AtualizaQtdeBalancasLoja(loja.CodigoInt, qtdBalancasAtivas);
                    }
                }
            }

            using (AutoManagerMessageNegocio msg = new AutoManagerMessageNegocio(loja.CodigoInt))
            {
                msg.ApagaMensagensVelhas(TipoMsgLogEnum.ImagemBalanca);
            }

            using (EstadoImportacaoNegocio ei = new EstadoImportacaoNegocio(loja.CodigoInt))
            {
                ei.LimpaRegistros();
            }

            using (ConfiguracaoComunicacaoNegocio cfg = new ConfiguracaoComunicacaoNegocio(loja.CodigoInt))
            {
                cfg.LimpaRegistros();
            }

            using (MetodosBD fMetodos = new MetodosBD(loja.CodigoInt))
            {
                fMetodos.LimpaFilaEmail();
                fMetodos.LimpaLogMsgTCP();
            }

            using (TransacaoBalancaNegocio fTransacaoBalaca = new TransacaoBalancaNegocio(loja.CodigoInt))
            {
                fTransacaoBalaca.LimpaTransacoesBalancaFTP();
            }
            using (LogCargaRemotaTCPNegocio fLog = new LogCargaRemotaTCPNegocio(loja.CodigoInt))
            {
                fLog.FazExclusaoInicial();
            }

            using (TransacoesBalRawNegocio fTransacoesBalRaw = new TransacoesBalRawNegocio(loja.CodigoInt))
            {
                fTransacoesBalRaw.LimpaTransacaoesBalancaRaw();
            }
            using (FilaMsgIoTNegocio fla = new FilaMsgIoTNegocio(loja.CodigoInt))
            {
                fla.LimpaMensagensVelhas();
            }

            using (CancelaCargaNegocio fCancelaCarga = new CancelaCargaNegocio(loja.CodigoInt))
            {
                fCancelaCarga.Limpa();
            }

            using (TransacaoBalancaNegocio fTransacao = new TransacaoBalancaNegocio(loja.CodigoInt))
            {
                fTransacao.FazLimpezaPeriodica(loja.CodigoInt);
            }

            using (HistPrecoNegocio fHistorico = new HistPrecoNegocio(loja.CodigoInt))
            {
                // Removes price history older than three months before the current time.
                fHistorico.ApagarHistoricoAnteriorAData(DateTime.Now.AddMonths(-3));
            }
        }

        /// <summary>
        /// Only stores with a positive code and a reachable database are handled. Promotions are
        /// judged old relative to the current time. Errors are logged without stopping the control
        /// thread.
        /// </summary>
        private void VerificaPromocoesInteligentes()
        {
            try
            {
                foreach (LojaTO loja in LojaNegocio.RetornaListaLojas(false))
                {
                    if (!threadsAtivas)
                        break;

                    if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada) && loja.CodigoInt > 0)
                    {
                        using (PromocoesInteligentesNegocio pi = new PromocoesInteligentesNegocio(loja.CodigoInt))
                            pi.ExcluirPromocoesAntigas(DateTime.Now);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// Two business objects run in sequence: conversation sessions first, then their messages.
        /// A failure is logged as a warning with the current user code and does not propagate, so
        /// the rest of the central cleanup still counts as done.
        /// </summary>
        private void LimpezaMensagensIzix()
        {
            try
            {
                using (SessaoIzixConversaNegocio negocio = new SessaoIzixConversaNegocio())
                {
                    //desativa conversas sem interacao
                    negocio.DesativarConversasSemInteracao(14, 50);
                    //apaga sessoes ja enviadas sem mensagens no banco
                    negocio.ApagarSessoesJaEnviadasSemMensagensNoBanco(50);
                }

                using (SessaoIzixMensagensNegocio negocioSessao = new SessaoIzixMensagensNegocio())
                {
                    //limpa mensagens em conversas nao ativas
                    negocioSessao.ApagarMensagensJaEnviadasDeConversasNaoAtivas();
                    //apaga mensagens muito antigas
                    negocioSessao.ApagarMensagensMuitoAntigas(20);
                }
            }
            catch(Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aviso, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
            }
            
            

        }

        /// <summary>
        /// Checks the local SQL service first, then either shuts every store down (contingency, or
        /// inactive) or reconciles the store controllers with the configured list. Errors are
        /// logged and followed by a 1-second sleep.
        /// </summary>
        private void VerificaLojas()
        {
            try
            {

                VerificaInstanciaSQLMGV();

                // On a contingency server, or when VerificaMGV7EstaAtivoEmContingenciaComCloud
                // returns false, all controllers are marked and nothing clears the marks before
                // the sweep, so all are shut down and tabelaLojas ends up empty.
                if (_Configuracao.ServidorEmContingencia() || !Funcoes.VerificaMGV7EstaAtivoEmContingenciaComCloud())
                {
                    SinalizaLojasParaEncerrar();
                    EncerraLojasQueNaoForamSinalizadas();
                }
                else
                {
                    DetectaVersaoMGVDesatualizada();

                    DateTime dt = DateTime.MinValue;
                    using (ConfiguracaoSistemaNegocio cfgSistema = new ConfiguracaoSistemaNegocio())
                        dt = cfgSistema.ConsultaDataArquivoLojas();

                    // Reconciliation happens only when the saved date of the store list is later
                    // than the one last applied. A CompareTo result below zero means the kept
                    // value is earlier.
                    if (ultimaAtualizacaoArquivoLojas.CompareTo(dt) < 0)
                    {
                        // The date is recorded before the loop. A failed new-store connection
                        // later sets it back to MinValue so the next pass processes everything
                        // again.
                        ultimaAtualizacaoArquivoLojas = dt;

                        lstLojas = LojaNegocio.RetornaListaSomenteLojas(true);

                        LojaNegocio.ObtemLojasConfiguradas();

                        LojaTO central = LojaNegocio.RetornaDadosCentral();

                        // Mark-and-sweep: every controller is marked for shutdown here, each store
                        // still in the list clears its mark below, and the sweep in finally shuts
                        // down whatever remains marked, meaning stores removed from the list.
                        SinalizaLojasParaEncerrar();

                        try
                        {
                            foreach (LojaTO loja in lstLojas)
                            {
                                String conStr = loja.StringConexaoSenhaDesmascarada;

                                // The fourth argument to Inicializa is the central's connection
                                // string whenever central data is available, otherwise the store's
                                // own. The store's own string is always the second argument.
                                if (central != null)
                                    conStr = central.StringConexaoSenhaDesmascarada;
                                if (tabelaLojas.Contains(loja.Codigo))
                                {
                                    ((LojaController)tabelaLojas[loja.Codigo]).DeveEncerrar = false;
                                    // A controller whose connection string changed is shut down
                                    // and initialised again with the new one, staying in the table
                                    // under the same code.
                                    if (((LojaController)tabelaLojas[loja.Codigo]).ConexaoMudou(loja.StringConexaoSenhaDesmascarada))
                                    {
                                        ((LojaController)tabelaLojas[loja.Codigo]).Encerra();
                                        ((LojaController)tabelaLojas[loja.Codigo]).Inicializa(loja.Codigo, loja.StringConexaoSenhaDesmascarada, lstLojas.Count, conStr);
                                    }
                                }
                                else
                                {
                                    // A new store gets a controller only if its database answers
                                    // now. The controller is added already unmarked, so the sweep
                                    // keeps it.
                                    if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada))
                                    {
                                        LojaController controleLoja = new LojaController();
                                        controleLoja.Inicializa(loja.Codigo, loja.StringConexaoSenhaDesmascarada, lstLojas.Count, conStr);
                                        controleLoja.DeveEncerrar = false;
                                        tabelaLojas.Add(loja.Codigo, controleLoja);
                                    }
                                    else
                                    {
                                        ultimaAtualizacaoArquivoLojas = DateTime.MinValue;
                                    }
                                }
                            }
                            // Linked servers are checked after each reconciliation, using the list
                            // just loaded.
                            VerificaLinkedServers();
                        }
                        finally
                        {
                            // In finally so that stores dropped from the list are shut down even
                            // when the loop throws partway through.
                            EncerraLojasQueNaoForamSinalizadas();
                        }
                    }

                    //Inventario

                    if (!swInventariaLojas.IsRunning || swInventariaLojas.Elapsed.TotalDays >= 1)
                    {
                        // Runs on the first call, because the stopwatch starts stopped, and then
                        // once a day. The store list is reloaded here too, so lstLojas can change
                        // even when the list date did not.
                        swInventariaLojas.Restart();
                        lstLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                        Licenciamento.GetLicenciamento().InventariaAssinatura();
                        foreach (LojaTO y in lstLojas)
                            FazInventarioLoja(y);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Compares the database version with the application version at most hourly. A non-empty
        /// message from DetectaVersaoBancoDiferenteDaApp is logged as an alert; an empty one means
        /// there is nothing to report.
        /// </summary>
        private void DetectaVersaoMGVDesatualizada()
        {
            if (DateTime.Now.Subtract(dataUltimoTesteDeVersao).TotalMinutes > 60)
            {
                if (Validador.ValidaConexao(false, InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
                {
                    dataUltimoTesteDeVersao = DateTime.Now;
                    string mensagemVersaoErrada = Funcoes.DetectaVersaoBancoDiferenteDaApp();
                    if (mensagemVersaoErrada != string.Empty)
                        LoggerApp.GeraLog(mensagemVersaoErrada, CategoriaLogAplicacao.Alerta, true, true);
                }
            }
        }

        /// <summary>
        /// Inventories a store only when its device record exists and is registered as active.
        /// Stores without a device, or with any other status, are skipped silently.
        /// </summary>
        private void FazInventarioLoja(LojaTO loja)
        {
            Licenciamento lic = Licenciamento.GetLicenciamento();
            DispositivoIoT disp = lic.ConsultaDadosDispositivo(loja.DipSequencial);
            if (disp != null)
                if (disp.SituacaoCadastro == EnumSituacaoCadastroDispositivo.Ativo)
                    lic.InventariaLoja(loja.CodigoInt, disp);
        }

        /// <summary>
        /// Linked servers are checked only when the configuration asks for them and this computer
        /// is the responsible one: with centralized server settings that means the configured
        /// controller IP is among its addresses; without them, any computer qualifies.
        /// </summary>
        private void VerificaLinkedServers()
        {
            if (ConfiguracaoSistemaNegocio.VerificaSeDeveFazerLinkedServer())
            {
                List<string> enderecos = EnderecosIPCached;
                string s;
                bool responsavelPeloLinkedServer = false;

                if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                {
                    s = CfgSistemaCached.IPControle.ToUpper();
                    if (s != string.Empty && enderecos.Contains(s))
                        responsavelPeloLinkedServer = true;
                }
                else
                    responsavelPeloLinkedServer = true;

                if (responsavelPeloLinkedServer)
                {
                    using (LojaNegocio fLoja = new LojaNegocio())
                    {
                        fLoja.VerificaLinkedServers(lstLojas);
                    }
                }
            }
        }

        #region Pausa para subida do SQL MGV
        /// <summary>
        /// After the startup delay, looks for the local SQL service until one of the two flags is
        /// set. Running sets sqlLocalIniciado. Stopped with automatic start makes one start attempt
        /// and sets sqlLocalFoiIniciadoPeloMgv. Either flag ends all further checks. Other states,
        /// or a service that is not found, are checked again on the next pass.
        /// </summary>
        private void VerificaInstanciaSQLMGV()
        {
            if (swInicializacaoSistema.Elapsed.TotalSeconds >= CONSTANTES.TEMPO_AGUARDAR_SERVICO_SQL_SUBIR_EM_SEG
                && !sqlLocalIniciado
                && !sqlLocalFoiIniciadoPeloMgv)
            {
                ServiceController sqlMGV7 = Metodos.EncontraServico(CONSTANTES.NOME_SERVICO_SQL_MGV7);
                if (sqlMGV7 != null)
                {
                    if (sqlMGV7.Status == ServiceControllerStatus.Running)
                    {
                        sqlLocalIniciado = true;
                    }
                    else if (sqlMGV7.Status == ServiceControllerStatus.Stopped && sqlMGV7.StartType == ServiceStartMode.Automatic)
                    {
                        LoggerApp.GeraLog("SQL Server Iniciado pelo MGV 7", CategoriaLogAplicacao.Informativa, true, false);
                        sqlMGV7.Start();
                        sqlLocalFoiIniciadoPeloMgv = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Codes are collected first and removed after the loop, because a Hashtable cannot be
        /// changed while its Values are being enumerated.
        /// </summary>
        private void EncerraLojasQueNaoForamSinalizadas()
        {
            try
            {
                List<string> lstExcluir = new List<string>();
                foreach (LojaController controleLoja in tabelaLojas.Values)
                {
                    if (controleLoja.DeveEncerrar)
                    {
                        controleLoja.Encerra();
                        lstExcluir.Add(controleLoja.CodigoLoja);
                    }
                }

                foreach (string loja in lstExcluir)
                    tabelaLojas.Remove(loja);
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// Marks every controller for shutdown. Only the stores that VerificaLojas finds in the
        /// current list clear the mark before EncerraLojasQueNaoForamSinalizadas runs.
        /// </summary>
        private void SinalizaLojasParaEncerrar()
        {
            try
            {
                foreach (LojaController controleLoja in tabelaLojas.Values)
                {
                    controleLoja.DeveEncerrar = true;
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }
        #endregion

        /// <summary>
        /// Registers firewall rules, loads the contingency setting, and sets threadsAtivas before
        /// blocking until the central database answers, so an Encerra call during that wait ends
        /// it. It then purges old update records and starts the threads and diagnostics. Any
        /// exception is logged and stops the remaining startup steps.
        /// </summary>
        public void Inicializa()
        {
            try
            {
                Funcoes.AdicionaPortaAoFirewall("MGV7 - Comunicação FTP", 21, Metodos.TipoPortaComunicacaoEnum.TCP);
                Funcoes.AdicionaProgramaAoFirewall("MGV7 - Controle", Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), "CONTROLE.EXE"));

                CarregaCfgContingencia();

                ultimaAtualizacaoArquivoLojas = DateTime.MinValue;
                threadsAtivas = true;
                int contadorPossuiLoja = 0;
                //Certifica-se que a central possui as lojas tb
                while (threadsAtivas)
                {
                    try
                    {
                        // An unreachable database waits 2 seconds without counting. Only
                        // exceptions count, and the waiting message is logged once, exactly at the
                        // fifth exception.
                        LojaTO central = LojaNegocio.RetornaDadosCentral();
                        if (Validador.ValidaConexao(false, central.StringConexaoSenhaDesmascarada))
                        {
                            LojaNegocio.ObtemLojasConfiguradas();
                            break;
                        }
                        else
                        {
                            Thread.Sleep(2000);
                        }
                    }
                    catch
                    {
                        contadorPossuiLoja++;
                        Thread.Sleep(2000);
                        if (contadorPossuiLoja == 5)
                            LoggerApp.GeraLog("Aguardando disponibilidade do banco de dados", CategoriaLogAplicacao.Informativa, true, false);
                    }
                }

                DeletarRegistosRequisicoesAntigos();

                #region ThreadControle
                // Started without IsBackground, so this foreground thread keeps the process alive
                // until its loop ends. The threads below are all background threads.
                threadControle = new Thread(new ThreadStart(ControleLojas));
                threadControle.Name = "threadControleLojas";
                threadControle.Start();
                #endregion

                #region ThreadControleValidade
                threadControlaValidade = new Thread(new ThreadStart(ControleValidade));
                threadControlaValidade.Name = String.Format("{0}", "threadControleValidade");
                threadControlaValidade.IsBackground = true;
                threadControlaValidade.Start();
                #endregion

                #region ThreadControleEmails
                threadControleEmails = new Thread(new ThreadStart(ControleEmails));
                threadControleEmails.Name = String.Format("{0}", "threadControleEnvioEmails");
                threadControleEmails.IsBackground = true;
                threadControleEmails.Priority = ThreadPriority.BelowNormal;
                threadControleEmails.Start();
                #endregion

                #region ThreadBackup
                threadBackup = new Thread(new ThreadStart(GerenciamentoBackup));
                threadBackup.Name = "threadGerenciamentoBackup";
                threadBackup.IsBackground = true;
                threadBackup.Priority = ThreadPriority.BelowNormal;
                threadBackup.Start();
                #endregion

                #region VerificacaoEstado
                threadVefifEstado = new Thread(new ThreadStart(ControleVerificacaoEstado));
                threadVefifEstado.Name = "threadVerificacaoEstado";
                threadVefifEstado.IsBackground = true;
                threadVefifEstado.Priority = ThreadPriority.BelowNormal;
                threadVefifEstado.Start();
                #endregion

                #region CopiaArquivosAtualizacaoAutomatica
                threadAttAutomaticaFirmwareCopiaParaDisco = new Thread(new ThreadStart(ControleCopiaParaSoftwareBDDisco));
                threadAttAutomaticaFirmwareCopiaParaDisco.Name = "threadAttAutomaticaFirmwareCopiaParaDisco";
                threadAttAutomaticaFirmwareCopiaParaDisco.IsBackground = true;
                threadAttAutomaticaFirmwareCopiaParaDisco.Priority = ThreadPriority.BelowNormal;
                threadAttAutomaticaFirmwareCopiaParaDisco.Start();
                #endregion

                SincronizacaoEtiquetaController.Instancia.Inicializa();
                AtualizacaoFirmwareController.Instancia.Inicializa();

                // The delegate is evaluated by the diagnostics controller, so it sees whatever
                // lstLojas holds at that moment. Union adds the central code -1 and removes
                // duplicate codes.
                diagnosticoController = new DiagnosticoController(
                    new List<EnumTesteDiagnostico>(){
                        EnumTesteDiagnostico.DiagnosticoBalancas,
                        EnumTesteDiagnostico.DiagnosticoCRT,
                        EnumTesteDiagnostico.DiagnosticoAPP,
                        EnumTesteDiagnostico.DiagnosticoLicenca,
                        EnumTesteDiagnostico.DiagnosticoCargaRemota,
                        EnumTesteDiagnostico.DiagnosticoUsersTables,
                        EnumTesteDiagnostico.DiagnosticoLogHistory,
                        EnumTesteDiagnostico.DiagnosticoIntegridadeScaleHeartbeat
                    }, () =>
                    {
                        return lstLojas.Select(l => l.CodigoInt).Union(new List<int>() { -1 }).ToList();
                    }
                );
                diagnosticoController.IniciaMonitoramento();

                diagnosticoStatusController = new DiagnosticoStatusController();
                diagnosticoStatusController.IniciaMonitoramento();

                // Performance sampling starts only when the INI enables it. Samples go to a
                // Performance folder under the log path, with the interval and retention taken
                // from the INI.
                if (MgvIni.Controle_HabilitaMonitorPerformance)
                {
                    var pastaPerformance = ProgramDataHelper.GetPastaPath("log\\Performance", false, true);
                    monitorPerformanceController = new MonitorPerformanceController(Process.GetCurrentProcess().ProcessName, pastaPerformance, MgvIni.IntervaloAmostragemPerformanceMinutos, MgvIni.TempoRetencaoAmostrasPerformanceMinutos);
                    monitorPerformanceController.IniciaMonitoramento();
                }

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// Apaga os registros antigos das requisições de atualização e as
        /// versões de software antigas, tanto no banco quanto na pasta em disco.
        /// </summary>
        private void DeletarRegistosRequisicoesAntigos()
        {
            try
            {
                // The numeric arguments are passed with the current time into the licensing
                // methods. The integrity flags go by reference, so those methods can update the
                // shared fields.
                Licenciamento.GetLicenciamento().DeletarRegistrosAntigosRequisicoesAtt(DateTime.Now, 30, ref _integridadeMonitoramentoVersaoSoftware);

                List<VersaoSoftwareTO> listVersoesSoftwareAntigas = Licenciamento.GetLicenciamento().ObtemVersoesSoftwareAntigas(DateTime.Now, 30, ref _integridadeMonitoramentoVersaoSoftware);

                if (listVersoesSoftwareAntigas != null && listVersoesSoftwareAntigas.Count > 0)
                {
                    foreach (var versaoAntiga in listVersoesSoftwareAntigas)
                    {
                        // The folder is built as the software root, then the product's numeric
                        // value, then the version text. For example, product 3 and version "1.2.0"
                        // give root\3\1.2.0.
                        string path = Path.Combine(Funcoes.GetVersaoSoftwarePath(), ((int)versaoAntiga.Produto).ToString(), versaoAntiga.Versao);

                        int tentativas = 0;
                        bool deletedSucess = false;
                        bool exists = false;

                        if (Directory.Exists(path))
                        {
                            exists = true;
                            //antiga, deletar
                            while (tentativas < 3 && deletedSucess == false)
                            {
                                try
                                {
                                    Directory.Delete(path, true);
                                    deletedSucess = true;
                                }
                                catch (Exception e)
                                {
                                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                                }
                                tentativas++;
                                System.Threading.Thread.Sleep(200);
                            }
                        }


                        // The database record is removed when the folder was absent or was
                        // deleted. If all three deletions failed, the record stays so the folder
                        // is tried again on the next startup.
                        if (exists && deletedSucess || !exists)
                        {
                            Licenciamento.GetLicenciamento().ExcluiVersaoSoftware(versaoAntiga);
                        }

                    }
                }

                Licenciamento.GetLicenciamento().DeletarRegistrosAntigosRequisicoesGlobaisAtt(DateTime.Now, 24, ref _integridadeRegistroSolicitacoesAtendimento);

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        /// <summary>
        /// Carrega a configuração de contingência.
        /// </summary>
        private void CarregaCfgContingencia()
        {
            // A new object replaces the old one, and every thread reads this field on its next
            // check.
            _Configuracao = new ConfiguracaoContingencia();
        }

        /// <summary>
        /// Encerra as tarefas do controle
        /// </summary>
        public void Encerra()
        {
            // Clearing threadsAtivas first lets every loop leave at its next check. Only the
            // control thread is joined; the background threads are not awaited. The 200 ms pause
            // comes before the join.
            try
            {
                threadsAtivas = false;
                SincronizacaoEtiquetaController.Instancia.Encerra();
                AtualizacaoFirmwareController.Instancia.Encerra();
                diagnosticoController?.ParaMonitoramento();
                diagnosticoController?.Dispose();
                diagnosticoStatusController?.ParaMonitoramento();
                diagnosticoStatusController?.Dispose();
                monitorPerformanceController?.ParaMonitoramento();

                Thread.Sleep(200);
                if (threadControle != null)
                {
                    threadControle.Join(); //Aguarda pelo término da thread
                    
                }

                threadControle = null;
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
            finally
            {
                try
                {
                    // Every store is notified before any is shut down. Errors in this finally
                    // block are swallowed, so Encerra itself never throws.
                    foreach (string codLoja in tabelaLojas.Keys)
                    {
                        ((LojaController)tabelaLojas[codLoja]).NotificaEncerramento();
                    }
                    foreach (string codLoja in tabelaLojas.Keys)
                    {
                        ((LojaController)tabelaLojas[codLoja]).Encerra();
                    }
                    tabelaLojas.Clear();
                }
                catch { }
            }
        }

        public static LojasController Instancia
        {
            get
            {
                // Created on first access. Instance fields such as stopwatches and tables start
                // from their initializers at that point.
                if (_Instancia == null)
                {
                    _Instancia = new LojasController();
                }
                return _Instancia;
            }
        }

        static object lockModificaRequisicaoVerificaoAttFirmware = new object();



        public void FinalizaRequisicaoBalanca(RequisicaoVerificarAttFirmware requisicao)
        {
            try
            {
                // Null requests are ignored. Errors are logged rather than thrown back to the
                // caller.
                if (requisicao != null)
                    _FinalizarRequisicaoFirmware.Add(requisicao);

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }
        

        /// <summary>
        /// Faz o teste de conexão com o banco de dados da loja
        /// </summary>
        public void TesteConexaoBD()
        {
            // Opens a connection to the management database and logs the outcome as informational
            // text, including the exception text on failure. The connection is closed in finally
            // whatever happens, and the method never throws to its caller.
            using (ConfiguracaoMonitorNegocio fConfigMonitor = new ConfiguracaoMonitorNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                try
                {
                    fConfigMonitor.AbreConexao();
                    LoggerApp.GeraLog("\r\n\r\nTESTE DE CONEXÃO COM BD: Conexão com o banco de dados feita com sucesso!\r\n\r\n", CategoriaLogAplicacao.Informativa, false, false);
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog("\r\n\r\nTESTE DE CONEXÃO COM BD: *NÃO* foi possível abrir a conexão com o banco de dados! Erro: " + e.ToString() + "\r\n\r\n", CategoriaLogAplicacao.Informativa, false, false);
                }
                finally
                {
                    fConfigMonitor.FechaConexao();
                }
            }
        }

        /// <summary>
        /// Checa a programação de backup e faz o backup dos dados conforme periodicidade
        /// </summary>
        private void GerenciamentoBackup()
        {
            try
            {
                // Unless a debugger is attached, the first check waits 60 seconds after startup.
                // After that the loop wakes every second but checks the backup only once more than
                // 10 seconds have passed with a valid license.
                Stopwatch timeSleep = new Stopwatch();

                //Vai tentar iniciar o backup 1 minuto depois do sistema inicializar
                if (!Debugger.IsAttached)
                    Funcoes.Wait(60000, ref threadsAtivas);

                timeSleep.Restart();
                while (threadsAtivas)
                {
                    try
                    {
                        if (ValidaLicenca() && timeSleep.ElapsedMilliseconds > 10000)
                        {
                            // No backup on a contingency server, nor when the database has
                            // determined where the files are located.
                            if (!_Configuracao.ServidorEmContingencia() && !ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                            {
                                VerificaInicioBackup();
                            }
                            timeSleep.Restart();
                        }
                    }
                    catch (Exception e)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                    }

                    Funcoes.Wait((int)TimeSpan.FromSeconds(1).TotalMilliseconds, ref threadsAtivas);
                }

                timeSleep.Stop();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }


        private bool ultimoStatusLicenca = false;

        private bool LicencaParouDeFuncionar()
        {
            // True only on the change from valid to invalid: the last recorded status was valid
            // and the cached check now says invalid.
            return this.ultimoStatusLicenca && !Licenciamento.LicencaValidaCacheada();
        }

        private void LogaSeLicencaParouAgora(string nomeServico)
        {
            if (LicencaParouDeFuncionar())
            {
                var padrao = "Sua licença não parece válida! Por esta razão o serviço {0} não esta executando suas funções.XX";
                var msg = String.Format(TraducaoAlnolor.TraduzTagCache(130554, padrao), nomeServico);

                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, GetType().ToString(), msg, CategoriaLogAplicacao.Alerta);
            }
        }

        private bool ValidaLicenca()
        {
            try
            {
                // Logging happens before the field is updated, so the comparison uses the previous
                // status. For example, true then false logs once; the next call sees false then
                // false and stays silent. The field is shared by every thread that calls this, so
                // the first thread to see the change logs it.
                LogaSeLicencaParouAgora("Controle");
                this.ultimoStatusLicenca = Licenciamento.LicencaValidaCacheada();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.Erro);
            }

            // If the check throws, the previous status is returned unchanged.
            return this.ultimoStatusLicenca;
        }

        private void VerificaInicioBackup()
        {
            // No backup while no stores are configured.
            if (LojaNegocio.RetornaListaLojas(true).Count == 0)
                return;

            List<string> enderecos = EnderecosIPCached;

            // The central's configuration (-1) is used in central mode; otherwise the
            // configuration of the logged-in store.
            int codigoLoja = -1; //Central
            if (!InformacoesMGV.ModoCentral)
                codigoLoja = InformacoesMGV.LojaLogada.CodigoInt;

            using (CfgBackupNegocio fCfg = new CfgBackupNegocio(codigoLoja))
            {
                if (!fCfg.ValidaConexao(false))
                    return;

                fCfg.Primeiro();
                // When no computer is named, this computer's first address is saved as the
                // responsible one and the record is read again. That address then becomes the
                // owner.
                if (fCfg.FCfgBackupTO.ComputadorResponsavelBackup.Trim().Length == 0)
                {
                    fCfg.FCfgBackupTO.ComputadorResponsavelBackup = enderecos[0];
                    fCfg.Salva();
                    fCfg.Primeiro();
                }

                if (fCfg.ContaRegistros() == 0)
                    return;

                // Only the computer whose address list contains the upper-cased responsible name
                // runs the backup.
                if (!enderecos.Contains(fCfg.FCfgBackupTO.ComputadorResponsavelBackup.ToUpper()))
                    return;

                bool iniciaBackup = false;

                const string formatoData = "dd/MM/yyyy";
                if (fCfg.FCfgBackupTO.Ativo)
                {
                    // Dates are compared as day/month/year text. A backup starts once the
                    // configured time of day has passed on a day that differs from the last
                    // backup's date. With 22:00 and the last backup yesterday, a check at 22:05
                    // starts it.
                    if (fCfg.FCfgBackupTO.DataUltimoBkp.ToString(formatoData) != DateTime.Now.ToString(formatoData))
                    {
                        DateTime dtCfgBkp = DateTime.Now.Date.Add(fCfg.FCfgBackupTO.HorarioBackup.TimeOfDay);

                        if (DateTime.Now > dtCfgBkp)
                        {
                            iniciaBackup = true;
                        }
                    }
                }

                if (iniciaBackup)
                {
                    fCfg.EfetuaBackup(fCfg.FCfgBackupTO, true);
                }
            }
        }

        /// <summary>
        /// Thread que controla a validade das assinaturas e verifica se todas as balanças de todas as lojas possuem licenças válidas
        /// </summary>
        private void ControleValidade()
        {
            // Every 11 seconds, with a valid license, at least one controller, and the system
            // neither a contingency server nor inactive, runs the validity check for each running
            // store that this server's IP serves.
            while (threadsAtivas)
            {
                try
                {
                    if (ValidaLicenca() && tabelaLojas.Count > 0 && !_Configuracao.ServidorEmContingencia() && Funcoes.VerificaMGV7EstaAtivoEmContingenciaComCloud())
                    {
                        foreach (LojaController controleLoja in new Hashtable(tabelaLojas).Values)
                        {
                            if(threadsAtivas && controleLoja.LojaRodando && controleLoja.LojaAtendidaPeloIPServidor(CfgSistemaCached, EnderecosIPCached))
                                    controleLoja.ControleValidade();
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                }
                Funcoes.Wait(CONSTANTES.TEMPO_VERIF_VALIDADE, ref threadsAtivas);
            }
        }

        /// <summary>
        /// Método que faz o controle de envio dos e-mails
        /// </summary>
        private void ControleEmails()
        {
            while (threadsAtivas)
            {
                try
                {
                    // A new MailController is created on each pass with HTML bodies allowed and
                    // its error event logged. It handles e-mail requests for every running store
                    // this server serves, once every 10 seconds.
                    if (ValidaLicenca() && tabelaLojas.Count > 0 && !_Configuracao.ServidorEmContingencia() && Funcoes.VerificaMGV7EstaAtivoEmContingenciaComCloud())
                    {
                        Hashtable tabelaLojasCopia = new Hashtable(tabelaLojas);

                        MailController mailControle = new MailController();
                        mailControle.IsBodyHtml = true; // Permite HTML
                        mailControle.onErro += new EventHandler<Alnolor.Componentes.Eventos.EventoException>(mailController_onErro);


                        foreach (LojaController controleLoja in tabelaLojasCopia.Values)
                        {
                            if (threadsAtivas && controleLoja.LojaRodando && controleLoja.LojaAtendidaPeloIPServidor(CfgSistemaCached, EnderecosIPCached))
                                    mailControle.AvaliaPedidosEMail(Convert.ToInt32(controleLoja.CodigoLoja));

                        }

                        mailControle = null;
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                }
                Funcoes.Wait(CONSTANTES.TEMPO_VERIF_EMAIL, ref threadsAtivas);
            }
        }

        private void mailController_onErro(object sender, Alnolor.Componentes.Eventos.EventoException e)
        {
            // Logs the exception carried in the event's Valor as an error.
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e.Valor, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Método que controla a verificação de estado (Verifica reqUploads, ReqAtendimentos) 
        /// </summary>
        private void ControleVerificacaoEstado()
        {
            // After any store whose scale state check did some work, the loop waits 13 seconds
            // before the next store. The 1-second pause at the end keeps the loop responsive to
            // shutdown.
            while (threadsAtivas)
            {
                try
                {
                    if (ValidaLicenca() && tabelaLojas.Count > 0 && !_Configuracao.ServidorEmContingencia() && Funcoes.VerificaMGV7EstaAtivoEmContingenciaComCloud())
                    {
                        foreach (LojaController controleLoja in new Hashtable(tabelaLojas).Values)
                        {
                            if (threadsAtivas && controleLoja.LojaRodando && controleLoja.LojaAtendidaPeloIPServidor(CfgSistemaCached, EnderecosIPCached))
                            {
                                if (controleLoja.VerificaEstadoBalancas())
                                    Funcoes.Wait(CONSTANTES.TEMPO_VERIF_ESTADO_EM_MS, ref threadsAtivas);//Se executou alguma coisa aguarda 
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                }
                Funcoes.Wait((int)TimeSpan.FromSeconds(1).TotalMilliseconds, ref threadsAtivas); //Aguardo pequeno loop para responder eventos de controle
            }
        }

        /// <summary>
        /// Sends the request for all pending firmware verifications at most every 10 minutes, or
        /// every minute under a debugger. The stopwatch is restarted only when the request was
        /// made, so an unsuccessful call is retried on the very next invocation. Errors are logged
        /// and the result is false.
        /// </summary>
        public bool SolicitaExecucaoTodasRequisicoesPendentes(int loja)
        {
            bool solicitou = false;
            try
            {
                int intervaloMinutos = Debugger.IsAttached ? 1 : 10;
                if (!LastSolicitacaoGeral.IsRunning || LastSolicitacaoGeral.Elapsed.TotalMinutes >= intervaloMinutos)
                {
                    solicitou = Licenciamento.GetLicenciamento().ExecutaPedidosSolicitacaoVerificacaoFirmware(loja, ref _integridadeRegistroSolicitacoesAtendimento);
                    if (solicitou)
                        LastSolicitacaoGeral.Restart();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }

            return solicitou;
        }

        #region Copia protocolo do banco para HD
        private void EscreveSoftwareEmDisco(string path, VersaoSoftwareTO software, out DateTime? criacao)
        {
            // Writes the database bytes to path and stamps the file's creation time with the
            // current time. It returns that time and records it with the database CRC in
            // _cacheArquivosSoftware, so the next AnalisaSoftwareEmDisco finds matching times and
            // can trust the cached CRC.
            criacao = default(DateTime?);
            //Grava no arquivo
            File.WriteAllBytes(path, software.Arquivo);

            criacao = DateTime.Now;
            //seta a data para evitar ler novamente o arquivo e fica o controle correto da data.
            File.SetCreationTime(path, (DateTime)criacao);
            if (_cacheArquivosSoftware.ContainsKey(software.VersaoSoftwareId) == false)
            {
                _cacheArquivosSoftware.TryAdd(software.VersaoSoftwareId, new ArquivoSoftwareTO()
                {
                    CRC = software.CRC,
                    DataCriacao = (DateTime)criacao,
                });
            }
            else
            {
                _cacheArquivosSoftware[software.VersaoSoftwareId] = new ArquivoSoftwareTO()
                {
                    CRC = software.CRC,
                    DataCriacao = (DateTime)criacao,
                }; //Atualiza o cache para ficar coerente com o software atualizado
            }
            _cacheArquivosSoftware[software.VersaoSoftwareId] = new ArquivoSoftwareTO()
            {
                CRC = software.CRC,
                DataCriacao = (DateTime)criacao,
            }; //Atualiza o cache para ficar coerente com o software atualizado
        }

        private bool AnalisaSoftwareEmDisco(string path, int id)
        {
            // The first lookup passes false and is used for the CRC comparison; passing true
            // downloads the file content before rewriting. The method returns true whenever no
            // exception occurred, and an exception is logged and gives false.
            bool valido = false;

            DateTime? criacao = null; //Cria a variável

            try
            {


                VersaoSoftwareTO versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(id, false, ref _integridadeVersoesSoftware);
                if (!File.Exists(path))
                {
                    versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(id, true, ref _integridadeVersoesSoftware); //Faz download do software de novo
                    EscreveSoftwareEmDisco(path, versao, out criacao);

                    valido = true;
                }
                else
                {
                    //Se for a primeira vez que esta lendo é necessario ler a data de criação do arquivo e o CRC para verificar se mudou



                    //Primeira checagem é se a data de criação do arquivo é diferente da data enviada pela cloud, se for diferente força comparação
                    criacao = File.GetCreationTime(path);
                    // With a cache entry whose time equals the file's creation time, the cached
                    // CRC is compared with the database CRC, trimmed and case-sensitive. A
                    // different creation time means the file was changed outside this code, so its
                    // CRC is recalculated and compared case-insensitively.
                    if (_cacheArquivosSoftware.ContainsKey(id))
                    {
                        if (_cacheArquivosSoftware[id].DataCriacao == criacao)
                        {
                            if (_cacheArquivosSoftware[id].CRC.Trim() != versao.CRC.Trim())
                            {
                                //Deduzo que o arquivo esta corrompido pois data não mudou, mas CRC mudou.
                                //Correção do arquivo
                                versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(id, true, ref _integridadeVersoesSoftware);
                                EscreveSoftwareEmDisco(path, versao, out criacao);
                                _cacheArquivosSoftware[id] = new ArquivoSoftwareTO()
                                {
                                    CRC = versao.CRC,
                                    DataCriacao = (DateTime)criacao,
                                };

                                valido = true;
                            }
                            else
                            {
                                valido = true;
                            }
                        }
                        else // Senão segue solução antiga, faz o CRC de todos arquivos toda vez.
                        {

                            if (MetodosShared.CalculaCRCArquivo(path).ToLower().Trim() != versao.CRC.ToLower().Trim())
                            {
                                versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(id, true, ref _integridadeVersoesSoftware);
                                EscreveSoftwareEmDisco(path, versao, out criacao);
                            }

                            _cacheArquivosSoftware[id] = new ArquivoSoftwareTO()
                            {
                                CRC = versao.CRC,
                                DataCriacao = (DateTime)criacao,
                            };

                            valido = true;
                        }
                    }
                    else
                    {
                        // With no cache entry, the file CRC is calculated once. The file is
                        // rewritten if it differs from the database, and the entry stores the
                        // calculated CRC with the file's current creation time.
                        string crc = MetodosShared.CalculaCRCArquivo(path);
                        if (crc.ToLower().Trim() != versao.CRC.ToLower().Trim())
                        {
                            versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(id, true, ref _integridadeVersoesSoftware);
                            EscreveSoftwareEmDisco(path, versao, out criacao);
                        }

                        _cacheArquivosSoftware.TryAdd(id, new ArquivoSoftwareTO()
                        {
                            CRC = crc,
                            DataCriacao = (DateTime)criacao,
                        });

                        valido = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);

            }

            return valido;
        }


        /// <summary>
        /// The cloud's JSON answer gives the version id and local version name. The file goes to
        /// the software root, then the product number, then the version, using the database file
        /// name. A missing version is logged, and any failure ends with a second log line naming
        /// store, scale and cloud answer.
        /// </summary>
        private bool CopiaSoftwareDoBancoParaPastaSoftware(MonitoramentoDownloadTO monitoramento)
        {
            bool copidadoSucesso = false;

            try
            {
                InfoVersaoSoftwareTO verificacao = Newtonsoft.Json.JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(monitoramento.VersaoVerificadaPelaCloud);
                string path = Path.Combine(Funcoes.GetVersaoSoftwarePath(), ((int)monitoramento.Produto).ToString(), verificacao.VersaoLocal);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                VersaoSoftwareTO versao = Licenciamento.GetLicenciamento().VerificaSoftwareNoBanco(verificacao.VersaoSoftwareId, false, ref _integridadeVersoesSoftware);
                if (versao != null)
                {
                    var novoPath = Path.Combine(path, versao.NomeArquivo);

                    copidadoSucesso = AnalisaSoftwareEmDisco(novoPath, verificacao.VersaoSoftwareId);
                }
                else
                {
                    LoggerApp.GeraLog(String.Format("CopiaSoftwareDoBancoParaPastaSoftware - software não existe: {0}  loja: {1}, ", verificacao.VersaoSoftwareId, monitoramento.Loja) +
                        String.Format("balança: {0}, resposta da cloud: {1}", monitoramento.EnderecoBalancaLoja, monitoramento.VersaoVerificadaPelaCloud), CategoriaLogAplicacao.Informativa, true, true);
                }

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }

            if (copidadoSucesso == false)
            {
                LoggerApp.GeraLog(String.Format("Aconteceu um erro ao copiar o software do banco de dados para a pasta em disco da solicitação:  loja: {0}, ", monitoramento.Loja) +
                        String.Format("balança: {0}, resposta da cloud: {1}", monitoramento.EnderecoBalancaLoja, monitoramento.VersaoVerificadaPelaCloud), CategoriaLogAplicacao.Informativa, true, true);
            }

            return copidadoSucesso;
        }

        /// <summary>
        /// Builds a path under ARQBIN_AUTOMATICO from the store code, product number and version,
        /// with the fixed file name UPDT.P7. A Loja without a value throws on .Value, which is
        /// logged and gives false.
        /// </summary>
        private bool PreparaFirmwareAtualizacaoAutomatica(MonitoramentoDownloadTO monitoramento)
        {
            bool copidadoSucesso = false;

            try
            {
                InfoVersaoSoftwareTO verificacao = Newtonsoft.Json.JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(monitoramento.VersaoVerificadaPelaCloud);
                string path = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), "ARQBIN_AUTOMATICO", monitoramento.Loja.Value.ToString(), ((int)monitoramento.Produto).ToString(), verificacao.VersaoLocal);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                var novoPath = Path.Combine(path, "UPDT.P7");

                copidadoSucesso = AnalisaSoftwareEmDisco(novoPath, verificacao.VersaoSoftwareId);

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }


            return copidadoSucesso;
        }
        #endregion

        private void RealizaAgendamentoFirmware(MonitoramentoDownloadTO monitoramento)
        {
            try
            {
                LoggerApp.GeraLog(String.Format("Realizando agendamento para a solicitação do pedido:  loja: {0}, ", monitoramento.Loja) +
                        String.Format("balança: {0}, resposta da cloud: {1}", monitoramento.EnderecoBalancaLoja, monitoramento.VersaoVerificadaPelaCloud), CategoriaLogAplicacao.Informativa, true, true);
                // The schedule is created from the monitoring record itself. Errors are logged and
                // do not stop the copy loop.
                Licenciamento.GetLicenciamento().FazAgendamento(monitoramento);
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
            }
        }

        private void ControleCopiaParaSoftwareBDDisco()
        {
            // Every 10 seconds with a valid license, scans the stores plus the central for
            // monitoring records whose software is ready in the database. Each one is copied to
            // disk, its status is updated, and then it is scheduled.
            while (threadsAtivas)
            {
                try
                {
                    if (ValidaLicenca())
                    {
                        var lstLoja = LojaNegocio.RetornaListaSomenteLojas(true);

                        lstLoja.Add(LojaNegocio.RetornaDadosCentral());
                        foreach (LojaTO loja in lstLoja)
                        {
                            List<MonitoramentoDownloadTO> lstMonitoramentoDownload = Licenciamento.GetLicenciamento().GetlAllVersaoSoftwareOK(loja.CodigoInt, ref _integridadeMonitoramentoVersaoSoftware);

                            if (lstMonitoramentoDownload != null && lstMonitoramentoDownload.Count > 0)
                            {
                                foreach (MonitoramentoDownloadTO monitoramento in lstMonitoramentoDownload)
                                {
                                    bool executaAcao = true;
                                    // Records whose cloud answer marks a cloud firmware request
                                    // are skipped here. A null answer, or one without that mark,
                                    // is processed.
                                    if (monitoramento.VersaoVerificadaPelaCloud != null)
                                    {
                                        InfoVersaoSoftwareTO verificacao = JsonConvert.DeserializeObject<InfoVersaoSoftwareTO>(monitoramento.VersaoVerificadaPelaCloud);
                                        if (verificacao != null && verificacao.SolicitacaoFirmwareCloud == true)
                                        {
                                            executaAcao = false;
                                        }
                                    }
                                    if (executaAcao)
                                    {
                                        if (MgvIni.Controle_GeraLogDebug)
                                        {
                                            LoggerApp.GeraLog(String.Format("Software no banco OK para a solicitação do pedido:  loja: {0}, ", monitoramento.Loja) +
                                                    String.Format("balança: {0}, resposta da cloud: {1}", monitoramento.EnderecoBalancaLoja, monitoramento.VersaoVerificadaPelaCloud), CategoriaLogAplicacao.Informativa, true, true);
                                        }

                                        int tentativa = 0;
                                        bool copiado = false;

                                        // Up to three copy attempts, 100 ms apart. Scheduling
                                        // follows only when the copy succeeded and the status
                                        // change to CopiadoParaConfigLocal was stored, so a failed
                                        // status update leaves the record for a later pass.
                                        while (tentativa < 3 && copiado == false)
                                        {
                                            copiado = CopiaSoftwareDoBancoParaPastaSoftware(monitoramento);
                                            tentativa++;
                                            Thread.Sleep(100);
                                        }

                                        if (copiado && Licenciamento.GetLicenciamento().AtualizaStatusSolicitacaoVerificacaoFirmware(monitoramento, EnumStatusMonitoramentoDonwloadSoftware.CopiadoParaConfigLocal, ref _integridadeMonitoramentoVersaoSoftware))
                                        {
                                            if (MgvIni.Controle_GeraLogDebug)
                                            {
                                                LoggerApp.GeraLog(String.Format("Versão de software na pasta está OK para a solicitação do pedido:  loja: {0}, ", monitoramento.Loja) +
                                                        String.Format("balança: {0}, resposta da cloud: {1}", monitoramento.EnderecoBalancaLoja, monitoramento.VersaoVerificadaPelaCloud), CategoriaLogAplicacao.Informativa, true, true);
                                            }

                                            RealizaAgendamentoFirmware(monitoramento);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, false, false);
                }
                Funcoes.Wait(10000, ref threadsAtivas);//Da margem para outras threads responderem aos eventos de controle
            }
        }

        /// <summary>
        /// Shared run flag for every loop in this class. Inicializa sets it, Encerra clears it, and
        /// each loop checks it between steps.
        /// </summary>
        private bool threadsAtivas;
        /// <summary>
        /// Together with sqlLocalFoiIniciadoPeloMgv, once set it stops VerificaInstanciaSQLMGV from
        /// looking at the SQL service again.
        /// </summary>
        private bool sqlLocalIniciado;
        /// <summary>
        /// Only this thread is joined by Encerra. The thread fields below are kept so the threads
        /// stay referenced.
        /// </summary>
        private Thread threadControle;
        private Thread threadBackup;
        private Thread threadControlaValidade;
        private Thread threadControleEmails;
        private Thread threadVefifEstado;
        private Thread threadAttAutomaticaFirmware;
        private Thread threadAttAutomaticaFirmwareCopiaParaDisco;
        private DiagnosticoController diagnosticoController;
        private DiagnosticoStatusController diagnosticoStatusController;
        private MonitorPerformanceController monitorPerformanceController;
        /// <summary>
        /// Backing field for Instancia, assigned on first access.
        /// </summary>
        private static LojasController _Instancia;

        /// <summary>
        /// Filled by ConfiguracaoSistemaNegocio.VerificaControleCentralizado through its out
        /// parameter. Read only through CfgSistemaCached.
        /// </summary>
        private ConfiguracaoSistemaNegocio _cfgSistema;
        /// <summary>
        /// These flags are passed by reference into the licensing calls for monitoring records,
        /// request records and software versions, so the values those calls set persist across
        /// calls and are shared by every thread that makes them.
        /// </summary>
        public bool _integridadeMonitoramentoVersaoSoftware;
        public bool _integridadeRegistroSolicitacoesAtendimento = false;
        private bool _integridadeVersoesSoftware = false;
        /// <summary>
        /// Set after the one start attempt on the SQL service, which stops any further attempt for
        /// the life of the process.
        /// </summary>
        private bool sqlLocalFoiIniciadoPeloMgv;

        public string InfoVerso { get; private set; }
    }

}

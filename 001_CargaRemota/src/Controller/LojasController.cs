using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.Linq;
using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Monitoramento_Performance;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Negocio.Lmp;

namespace CargaRemota.Controller
{
    /// <summary>
    /// 09/12/2013 - Controlador para encapsular o inicio e o termino de execução de todas as lojas
    /// </summary>
    public class LojasController
    {
        /// <summary>
        /// 09/12/2013 - Controla operiodo que a thread de controle está ativa
        /// </summary>
        private Boolean threadAtiva;

        /// <summary>
        /// 09/12/2013 -Thread de controle. Responsável por verificar se as lojas devem ser iniciadas, atualziadas ou encerradas
        /// </summary>
        private Thread threadControle;

        /// <summary>
        /// Runs ControleAutoManagerELoggerAlnolor; marked as a background thread, so it does not
        /// keep the process alive, and its loop ends when threadAtiva turns false.
        /// </summary>
        private Thread threadAutoManagerELogger;

        /// <summary>
        /// 10/12/2013 - Controla a data da ultima atualizacao do arquivo de lojas
        /// </summary>
        private DateTime ultimaAtualizacaoArquivoLojas =
            DateTime.MinValue;

        /// <summary>
        /// 10/12/2013 - Lista com todas as Lojas
        /// </summary>
        private List<LojaTO> lstLojas = new List<LojaTO>();

        /// <summary>
        /// 10/12/2013 - Tabela HASH de LojaController indexada pelo código da loja
        /// </summary>
        private Hashtable tabelaLojas = new Hashtable();

        /// <summary>
        /// 16/12/2013 - Guarda a configuração da conexao com o banco de dados em caso de atualizações
        /// </summary>
        private ConfiguracaoContingencia _Configuracao;

        /// <summary>
        /// 14-01-2014 - COntrola a execucao da funcionalidade de exportação agendada
        /// </summary>
        private Stopwatch swExportacaoAcumulados = new Stopwatch();

        /// <summary>
        /// Static, so shared by every instance; set after the first scheduled-export pass that runs
        /// to completion, after which the unlicensed-export alert is no longer written for any
        /// store.
        /// </summary>
        static bool jaLogadoAvisoSemLicExpAgendada = false;
        /// <summary>
        /// 20-03-2014 - Controla a execucao da funcionalidade de verificação de pastas de origem de arquivos iguais.
        /// </summary>
        private Stopwatch swVerificaPastasIguaisImportacao = new Stopwatch();

        /// <summary>
        /// Time of the last database-versus-application version check; MinValue makes the first
        /// check eligible at once, later checks need more than 60 minutes to have passed.
        /// </summary>
        private DateTime dataUltimoTesteDeVersao = DateTime.MinValue;

        /// <summary>
        /// Controlador não invasivo de diagnóstico da aplicação
        /// </summary>
        private DiagnosticoController diagnosticoController;

        /// <summary>
        /// Created only when the ini setting enables performance monitoring; otherwise it stays
        /// null, which is why Encerra reaches it through the null-conditional operator.
        /// </summary>
        private MonitorPerformanceController monitorPerformanceController;

        /// <summary>
        /// License result from the previous ValidaLicenca call, used to detect a change from valid
        /// to invalid; it starts false, so an invalid license on the very first check produces no
        /// alert.
        /// </summary>
        private bool ultimoStatusLicenca;


        #region Singleton 14-02-2017
        /// <summary>
        /// Representa o contexto da aplicação, implementando o padrão de projeto Singleton.
        /// </summary>
        private static LojasController _Instancia = null;

        /// <summary>
        /// Retorna a instancia de trabalho da classe.
        /// </summary>
        public static LojasController Instancia
        {
            get
            {
                // The instance is created on first access and the same object is returned on every
                // later access.
                if (LojasController._Instancia == null)
                {
                    LojasController._Instancia = new LojasController();
                }

                return LojasController._Instancia;
            }
        }
        #endregion

        /// <summary>
        /// 03-12-2013 - Construtor
        /// </summary>
        public LojasController()
        {

        }

        /// <summary>
        /// True only on a transition: the previous check saw a valid license and the cached check
        /// now says invalid. Example: previous true, now false gives true; previous false, now
        /// false gives false, so the alert is not repeated every pass.
        /// </summary>
        private bool LicencaParouDeFuncionar()
        {
            return ultimoStatusLicenca && !Licenciamento.LicencaValidaCacheada();
        }

        /// <summary>
        /// Must run before ValidaLicenca overwrites ultimoStatusLicenca, otherwise the previous
        /// status would already be replaced and the transition would never be seen.
        /// </summary>
        private void LogaSeLicencaParouAgora(string nomeServico)
        {
            if (LicencaParouDeFuncionar())
            {
                string msg = "Sua licença não parece válida! Por esta razão o serviço {0} não esta executando suas funções.XX";
                // The built-in text is passed with the tag to the translation cache, and {0} in
                // the resulting text is filled with the service name.
                msg = string.Format(TraducaoAlnolor.TraduzTagCache(130554, msg), nomeServico);
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msg, CategoriaLogAplicacao.ALERTA);
            }
        }

        /// <summary>
        /// Inicializa o método respinsável por verificar se as lojas estão ativas e também verifica se o arquivo que grava isto foi alterado
        /// </summary>
        private void ControleThread()
        {
            try
            {
                // Loads the configured stores once before the loop; VerificaLojas loads them again
                // whenever the store-file date advances.
                LojaNegocio.ObtemLojasConfiguradas();

                // MinValue compares lower than any real file date, so the first VerificaLojas pass
                // always rebuilds the store table.
                this.ultimaAtualizacaoArquivoLojas = DateTime.MinValue;
                // Countdown that spaces out the settings refresh. Trace: pass 1 sees 0, refreshes
                // and sets 10; passes 2 to 11 count 10 down to 0; pass 12 refreshes again, so the
                // refresh runs every eleventh licensed pass.
                int qtdeInsistenciaConexao = 0;
                ConfiguracaoMonitorTO configMonitor = null;
                // Started before the loop, so the first service-start check waits a full
                // TempoAlertaServicos interval.
                Stopwatch stopWatchMonitor = new Stopwatch();
                stopWatchMonitor.Start();

                while (this.threadAtiva)
                {
                    try
                    {
                        // With an invalid license the rest of the pass is skipped and the loop
                        // only waits and tries again; the countdown does not move either.
                        if (this.ValidaLicenca())
                        {
                            if (qtdeInsistenciaConexao <= 0)
                            {
                                try
                                {
                                    // Refreshed first because VerificaLojas, VerificaSevico and
                                    // the monitor check below all read
                                    // _Configuracao.ServidorEmContingencia.
                                    this.CarregaCfgContingencia();
                                    this.VerificaContingenciaMGVCloudAtiva();

                                    // Monitor settings load only for a known store code: -1 in
                                    // central mode or the first store in lstLojas. Outside central
                                    // mode lstLojas is still empty on the first pass, which gives
                                    // 0, so configMonitor keeps its previous value, null at first,
                                    // until a later refresh.
                                    int codigoLojaPrincipal = this.ObtemCodigoDaLoja();
                                    if (codigoLojaPrincipal != 0)
                                    {
                                        using (ConfiguracaoMonitorNegocio negMonitor = new ConfiguracaoMonitorNegocio(codigoLojaPrincipal))
                                        {
                                            negMonitor.CarregaConfiguracaoAtualMonitor();
                                            configMonitor = negMonitor.Entidade;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure is only logged; the countdown below is still
                                    // reset, so the next attempt waits ten more passes.
                                    LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
                                }

                                qtdeInsistenciaConexao = 10;
                            }
                            else
                            {
                                qtdeInsistenciaConexao--;
                            }

                            MgvIni.VerificaSePrecisaRecarregar();

                            // VerificaLojas runs before the checks that look stores up in
                            // tabelaLojas, so they see the table as updated in this same pass.
                            this.InicializaSincronizacaoGlobal();
                            this.VerificaLojas();
                            this.VerificaSevico();
                            this.VerificaIntegracao();
                            this.VerificaExportacaoRelatoriosAcumulados();
                            // The duplicate-folder check only runs in central mode.
                            if (InformacoesMGV.ModoCentral)
                            {
                                this.VerificaPastasIguaisImportacao();
                            }

                            #region deteccao serviços MGV ativos
                            // Service monitoring runs only outside the global-client version,
                            // outside contingency, and when monitor settings were loaded and
                            // marked active.
                            if (!InformacoesMGV.VersaoMGVGlobalClient && !_Configuracao.ServidorEmContingencia() && configMonitor != null && configMonitor.Ativo)
                            {
                                // Example: with TempoAlertaServicos set to 5, the check fires on
                                // the first pass at least five minutes after the stopwatch was
                                // last started or restarted.
                                if (stopWatchMonitor.Elapsed.TotalMinutes >= configMonitor.TempoAlertaServicos)
                                {
                                    List<string> servicosQueNaoIniciaram;
                                    // threadAtiva is passed by reference, as with Funcoes.Wait, so
                                    // the call reads the live flag; the names of services that did
                                    // not start come back through the out list.
                                    var iniciouTodosOsServicos = Alnolor.MGV7.Comuns.Utils.Funcoes.MonitoraServicosMGV7(ref threadAtiva, configMonitor.TempoAlertaServicos, out servicosQueNaoIniciaram);
                                    if (!iniciouTodosOsServicos)
                                    {
                                        // Every XX in the translated text is replaced by the
                                        // comma-joined service names, e.g. two services A and B
                                        // give "A, B".
                                        NotificacaoAlertaNegocio.InsereNotificacao(
                                            TraducaoAlnolor.TraduzTagCache(2002422, "Não foi possível iniciar os seguintes serviços de forma automática: XX").Replace("XX",
                                            string.Join(", ", servicosQueNaoIniciaram)),
                                            "Carga Remota",
                                            CriticidadeNotificacaoAlertaEnum.Alta,
                                            CategoriaNotificacaoAlertaEnum.Licenciamento);
                                    }
                                    // Restarted whether or not every service started, so the next
                                    // check comes a full interval later.
                                    stopWatchMonitor.Restart();
                                }



                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in any step is logged and the loop continues, so one
                        // failing check does not stop the thread; the rest of that pass is
                        // skipped.
                        LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
                    }

                    // Waits up to three seconds; the flag is passed by reference so the wait reads
                    // the value Encerra clears.
                    Funcoes.Wait(3000, ref this.threadAtiva);
                }

                // 10/12/2013 - Encerra todas as lojas
                foreach (Int32 codigoLoja in this.tabelaLojas.Keys)
                {
                    ((LojaController)this.tabelaLojas[codigoLoja]).NotificaEncerramento();
                }

                // A second, separate pass: every store is notified first, then each is stopped, so
                // all stores have been notified before any Encerra call runs.
                foreach (Int32 codigoLoja in this.tabelaLojas.Keys)
                {
                    ((LojaController)this.tabelaLojas[codigoLoja]).Encerra();
                }

                // Leaves the controller with no store controllers once the thread ends.
                this.tabelaLojas.Clear();
            }
            catch (Exception ex)
            {
                // Also covers failures outside the loop, such as the initial store load; in that
                // case the thread ends without running the loop.
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
        }

        /// <summary>
        /// Valida licença e inativa as lojas sem licença.
        /// </summary>
        private bool ValidaLicenca()
        {
            try
            {
                LojaNegocio.VerificaEInativaLojasSemLicencaACadaXHoras();
                LogaSeLicencaParouAgora("CargaRemota");
                // Saved for the next transition check and returned below.
                ultimoStatusLicenca = Licenciamento.LicencaValidaCacheada();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
            // If any step above throws, the status from the previous call is returned unchanged,
            // so a passing error does not flip the license state.
            return this.ultimoStatusLicenca;
        }

        private void VerificaPastasIguaisImportacao()
        {
            try
            {
                // Runs on the first call, when the stopwatch has not started, and then at most
                // once every 30 minutes; Restart both resets and starts it.
                if (this.swVerificaPastasIguaisImportacao.IsRunning == false || this.swVerificaPastasIguaisImportacao.Elapsed.TotalMinutes >= 30)
                {
                    this.swVerificaPastasIguaisImportacao.Restart();

                    bool desejaExecutar = true;

                    ConfiguracaoSistemaNegocio confSisNeg;
                    ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out confSisNeg);
                    // With centralized server configuration only the machine whose own addresses
                    // contain the configured IPCargaRemota, upper-cased, runs the check; without
                    // it every machine does.
                    if (confSisNeg != null && confSisNeg.UtilizaCfgServidoresCentralizada)
                    {
                        List<string> ipsCargaRemota = Funcoes.RetornaEnderecosComputador(true);
                        string ipCargaRemota = Metodos.NullAsString(confSisNeg.IPCargaRemota).ToUpper();
                        desejaExecutar = ipsCargaRemota.Contains(ipCargaRemota);
                    }

                    if (desejaExecutar)
                    {
                        // One map per folder kind, keyed by trimmed folder path with the
                        // comma-joined codes of the stores using it; rebuilt on each run so it
                        // reflects the current configuration only.
                        Dictionary<string, String> PastasImportacaoArquivosPorLoja = new Dictionary<string, String>();
                        Dictionary<string, String> PastasImportacaoImagensPorLoja = new Dictionary<string, String>();
                        Dictionary<string, String> PastasIntegracaoValidadePorLoja = new Dictionary<string, String>();

                        // Argument true is passed to the same store listing used by the export and
                        // integration checks.
                        List<LojaTO> lojasNaoSatelite = Alnolor.MGV7.Negocio.Persistencia.LojaNegocio.RetornaListaSomenteLojas(true);

                        bool usaValidade = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.GestaoValidadePorLote);

                        foreach (LojaTO loja in lojasNaoSatelite)
                        {

                            // Stops mid-scan as soon as shutdown is requested.
                            if (!threadAtiva)
                            {
                                return;
                            }

                            // Only stores that have a controller in tabelaLojas are checked.
                            if (this.tabelaLojas.ContainsKey(loja.CodigoInt))
                            {
                                using (ConfiguracaoAplicacaoNegocio cfgngc = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
                                {
                                    cfgngc.CarregaConfiguracaoAtual();
                                    ConfiguracaoAplicacaoTO cfgAplicacao = cfgngc.FConfiguracaoAplicacaoTO;
                                    string pasta = cfgAplicacao.PastaImportacaoArquivos;
                                    // Each tag selects the alert text for its folder kind.
                                    AnalisaPastaRepetida(PastasImportacaoArquivosPorLoja, loja, pasta, 114622);

                                    pasta = cfgAplicacao.PastaImportacaoImagens;
                                    AnalisaPastaRepetida(PastasImportacaoImagensPorLoja, loja, pasta, 114623);

                                    // The validity integration folder is compared only while the
                                    // lot validity feature is active.
                                    if (usaValidade)
                                    {
                                        pasta = cfgAplicacao.PastaIntegracaoValidade;
                                        AnalisaPastaRepetida(PastasIntegracaoValidadePorLoja, loja, pasta, 114624);
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Logged to the database under code -1 with the full exception text.
                LoggerApp.GeraLogCRBD(-1, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.ToString(), CategoriaLogAplicacao.ERRO);
            }
        }

        /// <summary>
        /// Records the store against the trimmed folder path; when the path is already present the
        /// store code is appended and an alert lists every store sharing it. Example: stores 1 and
        /// 3 both use C:\In; after store 3 the entry is "1,3" and the alert carries "1,3" and
        /// C:\In; a third store logs again with all three codes. Null or empty paths are skipped,
        /// and keys are compared case-sensitively.
        /// </summary>
        private void AnalisaPastaRepetida(Dictionary<string, String> pastasImportacaoArquivosPorLoja, LojaTO loja, string pastaAnalisada, int tagErro)
        {
            if (!String.IsNullOrEmpty(pastaAnalisada))
            {
                if (pastasImportacaoArquivosPorLoja.ContainsKey(pastaAnalisada.Trim()))
                {
                    pastasImportacaoArquivosPorLoja[pastaAnalisada.Trim()] = pastasImportacaoArquivosPorLoja[pastaAnalisada.Trim()] + "," + loja.Codigo;
                    string msg = TraducaoAlnolor.TraduzTagCache(tagErro, "");
                    // The translated text is the format string; its arguments are the list of
                    // store codes and the trimmed folder, in that order.
                    msg = String.Format(msg, pastasImportacaoArquivosPorLoja[pastaAnalisada.Trim()], pastaAnalisada.Trim());
                    Alnolor.MGV7.Comuns.LoggerApp.GeraLogCRBD(-1, null, null, msg, CategoriaLogAplicacao.ALERTA);
                }
                else
                {
                    // First store seen for this path; no alert yet.
                    pastasImportacaoArquivosPorLoja[pastaAnalisada.Trim()] = loja.Codigo;
                }
            }
        }

        /// <summary>
        /// 14-01-2014 - Verifica se alguma loja deseja exportar os relatorios acumulados na data de hoje
        /// </summary>
        private void VerificaExportacaoRelatoriosAcumulados()
        {
            // Runs on the first call and then at most once every 30 seconds.
            if ((this.swExportacaoAcumulados.IsRunning == false) || (this.swExportacaoAcumulados.ElapsedMilliseconds >= 30 * 1000))
            {
                this.swExportacaoAcumulados.Restart();

                // Set true when central configuration decides which machine exports; the per-store
                // address check below is then skipped.
                bool? utilizaCfgServidoresCentralizada= false;

                ConfiguracaoSistemaNegocio confSisNeg;
                ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out confSisNeg);
                // This machine's addresses, compared with upper-cased configured addresses both
                // here and per store.
                List<string> ipsCargaRemota = Funcoes.RetornaEnderecosComputador(true);
                if (confSisNeg != null && confSisNeg.UtilizaCfgServidoresCentralizada)
                {
                    utilizaCfgServidoresCentralizada = true;
                    String ipCargaRemota = Metodos.NullAsString(confSisNeg.IPCargaRemota).ToUpper();
                    // Under centralized configuration a machine that is not the configured one
                    // exports nothing, and the static alert flag is not set on this pass.
                    if (!ipsCargaRemota.Contains(ipCargaRemota))
                    {
                        return;
                    }
                }

                // Whether the export feature is licensed is read once per pass and applies to
                // every store.
                Boolean funcaoAtiva = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.RetaguardaAuditoriaLoja);

                List<LojaTO> lojasNaoSatelite = Alnolor.MGV7.Negocio.Persistencia.LojaNegocio.RetornaListaSomenteLojas(true);

                foreach (LojaTO loja in lojasNaoSatelite)
                {
                    if (!this.threadAtiva)
                    {
                        // Shutdown ends the pass early, again without setting the static alert
                        // flag.
                        return;
                    }

                    if (this.tabelaLojas.ContainsKey(loja.CodigoInt))
                    {
                        using (ConfiguracaoAplicacaoNegocio cfgngc = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
                        {
                            cfgngc.CarregaConfiguracaoAtual();

                            var cfgAplicacao = cfgngc.FConfiguracaoAplicacaoTO;
                            // Without centralized configuration each store's own EndIpCargaRemota
                            // decides, and stores assigned to another machine are skipped.
                            if (utilizaCfgServidoresCentralizada != true)
                            {
                                String ipCargaRemoto = Metodos.NullAsString(cfgAplicacao.EndIpCargaRemota).ToUpper();
                                if (!ipsCargaRemota.Contains(ipCargaRemoto))
                                {
                                    continue;
                                }
                            }

                            if (funcaoAtiva)
                            {
                                this.RealizaExportacaoAcumuladosLoja(loja, cfgngc, cfgAplicacao);
                            }
                            else if(jaLogadoAvisoSemLicExpAgendada == false)
                            {
                                // FunçãoAtiva == false
                                var msg = TraducaoAlnolor.TraduzTagCache(130551, "Exportação agendada na loja {0} não será feita. Pois esta funcionalidade NÃO está ativa no MGV 7. Verifique sua licença ou considere remover este agendamento.XX");
                                // The store name fills {0} in the alert text.
                                msg = string.Format(msg, loja.Nome);
                                LoggerApp.GeraLogCRBD(-1, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msg, CategoriaLogAplicacao.ALERTA);
                                // Marca como já praticada pra não logar de novo vezes ao dia
                                cfgAplicacao.OpcoesAgendamentoExportacaoAcumulados.DataUltimaExportacao = DateTime.Now;
                                // A failed save is only logged to the text log; the pass goes on
                                // with the next store.
                                if (cfgngc.SalvaDadosAgendamentoExportacaoAcumulados() == false)
                                {
                                    LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao salvar data em SalvaDadosAgendamentoExportacaoAcumulados.", CategoriaLogAplicacao.ERRO);
                                }
                            }
                        }
                    }
                }
                // Reached only when the loop completes, so the first full pass is the only one
                // that can write the unlicensed alert.
                jaLogadoAvisoSemLicExpAgendada = true;
            }
        }

        /// <summary>
        /// 14-01-2014 - Verifica se est aloja deseja exportar os relatorios acumulados na data de hoje
        /// </summary>
        private void RealizaExportacaoAcumuladosLoja(LojaTO loja, ConfiguracaoAplicacaoNegocio cfgngc, ConfiguracaoAplicacaoTO CfgAtual)
        {
            // Exports only when the last export was before today, at least one report is selected
            // and today's scheduled time has passed. Example: HoraParaExportar 18:30 and last
            // export yesterday: at 19:00 it runs, at 18:00 a later pass tries again.
            if (CfgAtual != null)
            {
                if ((CfgAtual.OpcoesAgendamentoExportacaoAcumulados.DataUltimaExportacao.Date < DateTime.Now.Date) &&
                    (CfgAtual.OpcoesAgendamentoExportacaoAcumulados.ListaRelatorios.Count > 0))
                {
                    DateTime dataParaExportar = DateTime.Now.Date;
                    // HoraParaExportar is parsed with Convert.ToDateTime and only its time of day
                    // is kept, then added to today's midnight.
                    dataParaExportar = dataParaExportar.Add(Convert.ToDateTime(CfgAtual.OpcoesAgendamentoExportacaoAcumulados.HoraParaExportar).TimeOfDay);
                    if (dataParaExportar <= DateTime.Now)
                    {
                        // The form runs with InformacoesMGV.LojaLogada set to this store; the
                        // previous value is restored in finally even if the export throws.
                        LojaTO CopiaLojaAtual = InformacoesMGV.LojaLogada;

                        try
                        {
                            InformacoesMGV.LojaLogada = loja;

                            using (frConsultarDadosGerenciais consultaGerencial = new frConsultarDadosGerenciais())
                            {
                                consultaGerencial.ExportaRelatorios();
                            }

                            // Reloaded after the export and stamped with the current time, so the
                            // date test above skips this store for the rest of the day.
                            cfgngc.CarregaConfiguracaoAtual();
                            cfgngc.FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados.DataUltimaExportacao = DateTime.Now;

                            // If the export throws instead, no date is saved, the error reaches
                            // the control loop's handler and the store is tried again on a later
                            // 30-second pass.
                            if (cfgngc.SalvaDadosAgendamentoExportacaoAcumulados() == false)
                            {
                                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao salvar data em SalvaDadosAgendamentoExportacaoAcumulados.", CategoriaLogAplicacao.ERRO);
                            }
                        }
                        finally
                        {
                            InformacoesMGV.LojaLogada = CopiaLojaAtual;
                        }

                    }
                }
            }
        }

        private void InicializaSincronizacaoGlobal()
        {
            // Called on every control pass in central mode, not only once at startup.
            if (InformacoesMGV.ModoCentral)
            {
                AgendamentoDoPedidoController.Instancia.Inicializa();
                PedidoSincronizacaoController.Instancia.Inicializa();
            }
        }

        /// <summary>
        ///  10/12/2014 - Verifica operiodo de integração
        /// </summary>
        public void VerificaIntegracao()
        {

            // Declared outside the try so the error log can carry the principal store's code once
            // it is found, or 0 before that.
            int codigoLojaEncontrada = 0;

            try
            {
                LojaTO lojaPrincipal = new LojaTO();
                // Runs only in central mode with the QuaneRex integration type.
                if (InformacoesMGV.ModoCentral && PoliticaSegurancaNegocio.ObtemTipoIntegracao() == TipoCriptografiaEnum.QuaneRex && this.tabelaLojas != null)
                {
                    List<LojaTO> lojasNaoSatelite = Alnolor.MGV7.Negocio.Persistencia.LojaNegocio.RetornaListaSomenteLojas(true);

                    // Takes the first store whose EstaMarcadaComoPrincipal flag holds true.
                    lojaPrincipal = lojasNaoSatelite.Find(o => o.EstaMarcadaComoPrincipal.Value);

                    // Integration runs only when the principal store has a running controller in
                    // the table.
                    if (this.tabelaLojas.Contains(lojaPrincipal.CodigoInt))
                    {
                        codigoLojaEncontrada = lojaPrincipal.CodigoInt;
                        using (IntegracaoQuaneRexNegocio negocio = new IntegracaoQuaneRexNegocio(lojaPrincipal.CodigoInt))
                        {

                            // 22-01-2014
                            // Na integração do MGV fazemos a copia do arquivo direto, no processamento já removemos o arquivo de origem da integração
                            // . O resultado final que analisamos o resultado em um historico, inserido de forma diferente. 
                            // Sendo assim, só deixe a integração verificar os dados importados se durante a copia dos arquivos existirem pendencias de importação. Isto na loja principal, para evitar problemas com informações remotas.
                            Dictionary<EntidadeImportacaoEnum, string> mensagensRetornoImportacao = new Dictionary<EntidadeImportacaoEnum, string>();
                            if (negocio.ExisteArquivosParaImportar())
                            {
                                negocio.InicializaImportacao();
                                negocio.GeraHistoricoImportacao();

                                // Prices go only to the principal store; both tariff lists go to
                                // every other store.
                                List<AbstractTO> PrecosParaImportar = negocio.ObtemDadosImportacao(EntidadeImportacaoEnum.Preco);
                                List<AbstractTO> TarifasParaCalculoParaImportar = negocio.ObtemDadosImportacao(EntidadeImportacaoEnum.TarifasParaCalculo);
                                List<AbstractTO> TarifasParaExibicaoParaImportar = negocio.ObtemDadosImportacao(EntidadeImportacaoEnum.TarifasParaExibicao);

                                ((LojaController)this.tabelaLojas[lojaPrincipal.CodigoInt]).RealizaImportacaoItem(PrecosParaImportar);
                                // A positive order code from the principal store is required
                                // before tariffs are sent to the other stores, and that code goes
                                // with them.
                                int codigoPedido = ((LojaController)this.tabelaLojas[lojaPrincipal.CodigoInt]).GeraPedidoDeEspelhoDeLoja();
                                                                
                                // With a code of zero or less no other store receives tariffs on
                                // this pass.
                                if (codigoPedido > 0)
                                {
                                    //Inicia outras lojas
                                    foreach (Int32 codigoLoja in this.tabelaLojas.Keys)
                                    {
                                        if (codigoLoja != lojaPrincipal.CodigoInt)
                                        {
                                            // Each store gets its own clones of the tariff items,
                                            // so no two stores' asynchronous imports hold the same
                                            // item objects.
                                            List<AbstractTO> copiaTarifasParaCalculoParaImportar = new List<AbstractTO>();
                                            List<AbstractTO> copiaTarifasParaExibicaoParaImportar = new List<AbstractTO>();

                                            foreach (var item in TarifasParaCalculoParaImportar)
                                            {
                                                copiaTarifasParaCalculoParaImportar.Add((AbstractTO)(item as PrecoFuturoTO).Clone() as PrecoFuturoTO);
                                            }
                                            foreach (var item in TarifasParaExibicaoParaImportar)
                                            {
                                                copiaTarifasParaExibicaoParaImportar.Add((AbstractTO)(item as PrecoFuturoTO).Clone() as PrecoFuturoTO);
                                            }

                                            ((LojaController)this.tabelaLojas[codigoLoja]).RealizaImportacaoTarifasAsync(copiaTarifasParaCalculoParaImportar, copiaTarifasParaExibicaoParaImportar, codigoPedido);

                                        }
                                        // Pauses 200 ms after every table entry, the principal
                                        // store included, spacing out the asynchronous import
                                        // starts.
                                        System.Threading.Thread.Sleep(200);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Logged to the database with the principal store's code, or 0 if the failure came
                // before it was found.
                LoggerApp.GeraLogCRBD(codigoLojaEncontrada, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.ToString(), CategoriaLogAplicacao.ERRO);
            }
        }

        /// <summary>
        /// Retorna -1 no modo central, senão o código da primeira loja; 0 se não houver lojas.
        /// </summary>
        private int ObtemCodigoDaLoja()
        {
            // Zero is the value callers treat as no store known yet.
            int codigoLoja = 0;
            if (InformacoesMGV.ModoCentral)
            {
                codigoLoja = -1;
            }
            else if (lstLojas != null && lstLojas.Count > 0)
            {
                // lstLojas is filled by VerificaLojas, so this branch returns 0 until the first
                // store-list rebuild.
                codigoLoja = lstLojas[0].CodigoInt;
            }
            return codigoLoja;
        }

        /// <summary>
        /// Verifica se webservice está ok comas ultimas configurações
        /// </summary>
        private void VerificaSevico()
        {

            // Same store code rule as the monitor settings: -1 in central mode, else the first
            // listed store.
            var codigoLoja = ObtemCodigoDaLoja();

            // The web service runs only outside contingency and while the WebService feature is
            // active for the store; in any other case a running host is stopped.
            if (!this._Configuracao.ServidorEmContingencia() && ServicoEstaLigado(codigoLoja))
            {
                // Code 0 leaves the host as it is, neither reconfigured nor stopped.
                if (codigoLoja != 0)
                {
                    using (ConfiguracaoSistemaNegocio negocioCfgSistema = new ConfiguracaoSistemaNegocio(codigoLoja))
                    using (PoliticaSegurancaNegocio negocioPoliticaSeguranca = new PoliticaSegurancaNegocio(codigoLoja))
                    {
                        negocioCfgSistema.CarregaConfiguracaoAtual();
                        negocioPoliticaSeguranca.CarregaPoliticaSegurancaAtual();

                        // If any of the seven settings differs from what the host currently holds,
                        // an active host is stopped before the new values are written.
                        if (!(WcfController.Instancia.Porta == negocioCfgSistema.PortaWS
                            && WcfController.Instancia.TimeOut == negocioCfgSistema.TimeOutWS
                            && WcfController.Instancia.PalavraChave == negocioCfgSistema.PalavraChaveWS
                            && WcfController.Instancia.Protocolo == negocioCfgSistema.TipoProtocoloWS
                            && WcfController.Instancia.TipoAutenticacao == negocioCfgSistema.TipoAutenticacaoWS
                            && WcfController.Instancia.CertificadoDigital == negocioCfgSistema.CertificadoDigitalWS
                            && WcfController.Instancia.BloqueiaUsoWebService == negocioPoliticaSeguranca.FPoliticaSegurancaTO.BloqueiaIntegracaoViaWebService))
                        {
                            // Significa que as configurações foram alteradas, logo... Fecha e abre o web service novamente
                            if (WcfController.Instancia.IsActive)
                            {
                                WcfController.Instancia.Encerra();
                            }
                        }

                        // The values are copied and Inicializa is called on every pass, whether or
                        // not anything changed.
                        WcfController.Instancia.Porta = negocioCfgSistema.PortaWS;
                        WcfController.Instancia.PalavraChave = negocioCfgSistema.PalavraChaveWS;
                        WcfController.Instancia.Protocolo = negocioCfgSistema.TipoProtocoloWS;
                        WcfController.Instancia.TimeOut = negocioCfgSistema.TimeOutWS;
                        WcfController.Instancia.TipoAutenticacao = negocioCfgSistema.TipoAutenticacaoWS;
                        WcfController.Instancia.CertificadoDigital = negocioCfgSistema.CertificadoDigitalWS;
                        WcfController.Instancia.BloqueiaUsoWebService = negocioPoliticaSeguranca.FPoliticaSegurancaTO.BloqueiaIntegracaoViaWebService;

                        // Called each pass with the current settings after any stop above.
                        WcfController.Instancia.Inicializa();
                    }
                }
            }
            else
            {
                if (WcfController.Instancia.IsActive)
                {
                    WcfController.Instancia.Encerra();
                }
            }
        }

        /// <summary>
        /// False when the store's database connection does not validate, so an unreachable database
        /// also makes VerificaSevico stop the host.
        /// </summary>
        private bool ServicoEstaLigado(int codigoLoja = -1)
        {
            Boolean servicoEstaLigado = false;

            using (FuncionalidadesSistemaNegocio negocio = new FuncionalidadesSistemaNegocio(codigoLoja))
            {
                if (negocio.ValidaConexao(false))
                {
                    servicoEstaLigado = negocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.WebService);
                }
            }
            return servicoEstaLigado;
        }

        private void CarregaCfgContingencia()
        {
            try
            {
                // A new object is built on every refresh; on failure the field becomes null rather
                // than keeping the previous object.
                this._Configuracao = new ConfiguracaoContingencia();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
                this._Configuracao = null;
            }
        }

        /// <summary>
        /// Verifica se as Lojas da tabela HASH termina com todas as lojas, 
        /// caso negativo encerra as que terminaram e inicializa as lojas 
        /// que ainda não estão no HASH
        /// </summary>
        private void VerificaLojas()
        {

            try
            {
                // In contingency every store is flagged and then stopped and removed, which
                // empties the table.
                if (this._Configuracao.ServidorEmContingencia())
                {
                    this.SinalizaLojasParaEncerrar();
                    this.EncerraLojasQueNaoForamSinalizadas();
                }
                else
                {
                    // The version check runs here, outside contingency, before the store-file date
                    // is read.
                    this.DetectaVersaoMGVDesatualizada();

                    DateTime ultimaDataGravacaoArquivoLojas = DateTime.MinValue;

                    using (ConfiguracaoSistemaNegocio negocioCfgSistema = new ConfiguracaoSistemaNegocio())
                    {
                        ultimaDataGravacaoArquivoLojas = negocioCfgSistema.ConsultaDataArquivoLojas();
                    }

                    // A rebuild happens only when the configured store-file date is later than the
                    // recorded one; an equal date skips all store work.
                    if (this.ultimaAtualizacaoArquivoLojas.CompareTo(ultimaDataGravacaoArquivoLojas) < 0)
                    {
                        this.ultimaAtualizacaoArquivoLojas = ultimaDataGravacaoArquivoLojas;
                        // Replacing lstLojas also changes what ObtemCodigoDaLoja returns on later
                        // calls.
                        this.lstLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                        LojaNegocio.ObtemLojasConfiguradas();

                        // Sinaliza todas para encerra
                        this.SinalizaLojasParaEncerrar();

                        try
                        {
                            foreach (LojaTO loja in this.lstLojas)
                            {
                                // Se já instanciado, testa alteração de configuração
                                if (this.tabelaLojas.Contains(loja.CodigoInt))
                                {
                                    ((LojaController)this.tabelaLojas[loja.CodigoInt]).DeveEncerrar = false;

                                    // Se configuração mudou, reinicia
                                    if (((LojaController)this.tabelaLojas[loja.CodigoInt]).ConexaoMudou(loja.StringConexaoSenhaDesmascarada))
                                    {
                                        ((LojaController)this.tabelaLojas[loja.CodigoInt]).Encerra();
                                        ((LojaController)this.tabelaLojas[loja.CodigoInt]).Inicializa(loja, lstLojas.Count);
                                    }
                                }
                                else
                                {
                                    // Senão inicializa a Loja
                                    if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada))
                                    {
                                        // A new controller is created only after the store's
                                        // connection string validates; a store that fails
                                        // validation resets the recorded date, so the whole
                                        // rebuild repeats on the next pass.
                                        LojaController novaloja = new LojaController();
                                        novaloja.Inicializa(loja, lstLojas.Count);
                                        novaloja.DeveEncerrar = false;
                                        // Added to the table only after Inicializa returns without
                                        // throwing.
                                        this.tabelaLojas.Add(loja.CodigoInt, novaloja);
                                    }
                                    else
                                    {
                                        // Se cair neste ponto, significa que a configuração não está e condições de funcionamento
                                        // Neste caso, ignora para refazer o controle no próximo ciclo do método.
                                        this.ultimaAtualizacaoArquivoLojas = DateTime.MinValue;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // Encerra lojas que não estão na conexão, significa que foram excluidas
                            this.EncerraLojasQueNaoForamSinalizadas();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception to the database and pauses one second before the control
                // loop's own wait.
                LoggerApp.GeraLogCRBD(-1, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), ex.ToString(), CategoriaLogAplicacao.ERRO);
                Thread.Sleep(1000);
            }
        }

        private void DetectaVersaoMGVDesatualizada()
        {
            // True when more than 60 minutes have passed since the last check; with the initial
            // MinValue the first call qualifies.
            bool dehoraEmHoraDehoraEmHora = DateTime.Now.Subtract(this.dataUltimoTesteDeVersao).TotalMinutes > 60;
            // The check time is stamped only when the central store's connection validates, so an
            // unreachable database is retried on every pass.
            if (dehoraEmHoraDehoraEmHora && Validador.ValidaConexao(false, InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
            {
                this.dataUltimoTesteDeVersao = DateTime.Now;
                string result = Funcoes.DetectaVersaoBancoDiferenteDaApp();
                // Any non-empty result is logged as an alert.
                if (result != String.Empty)
                {
                    LoggerApp.GeraLog(result, CategoriaLogAplicacao.ALERTA, true, true);
                }
            }
        }

        /// <summary>
        /// 10/12/2013 - Procura na HashTable as lojas que não receberam a atualizacao de inicializado e chama o  metodo que encerra estas lojas e as retira do HASHTABLE
        /// </summary>
        private void EncerraLojasQueNaoForamSinalizadas()
        {
            try
            {
                // Codes are collected first and removed afterwards, because removing entries from
                // a Hashtable while enumerating its Values invalidates the enumerator.
                List<Int32> codigoLojasRemover = new List<Int32>();
                foreach (LojaController LoHASHLoja in this.tabelaLojas.Values)
                {
                    if (LoHASHLoja.DeveEncerrar)
                    {
                        // 10/12/2013 - Stop local da loja
                        LoHASHLoja.Encerra();
                        // Encerra runs before the entry is removed.
                        codigoLojasRemover.Add(LoHASHLoja.Loja.CodigoInt);
                    }
                }

                foreach (Int32 codigoLoja in codigoLojasRemover)
                {
                    // 10/12/2013 - Remove do HASH
                    this.tabelaLojas.Remove(codigoLoja);
                }
            }
            catch (Exception ex)
            {
                // Errors go to the general log rather than the text or database log used
                // elsewhere.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 10/12/2013 - Sinaliza todas as lojas do HASH que deve encerrar, para depois realizar o controle de não encerradas
        /// </summary>
        private void SinalizaLojasParaEncerrar()
        {
            try
            {
                // Every controller is flagged; VerificaLojas then clears the flag on stores still
                // listed, and EncerraLojasQueNaoForamSinalizadas stops and removes the rest.
                foreach (LojaController LoHASHLoja in this.tabelaLojas.Values)
                {
                    LoHASHLoja.DeveEncerrar = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
        }

        /// <summary>
        /// Static and never reset, so the inoperative-contingency alert is written at most once per
        /// process.
        /// </summary>
        private static bool logouContingenciaInoperante = false;
        private void VerificaContingenciaMGVCloudAtiva()
        {
            try
            {
                var codigoLoja = ObtemCodigoDaLoja();

                // The store-specific constructor is used when a store code is known, the
                // parameterless one for code 0.
                using (ConfiguracaoSistemaNegocio negocio = (codigoLoja != 0) ? new ConfiguracaoSistemaNegocio(codigoLoja) : new ConfiguracaoSistemaNegocio())
                {
                    negocio.CarregaConfiguracaoAtual();
                    bool ativada = negocio.ContigenciaAtivada;
                    // The stored mode number is cast straight to the enum.
                    EnumContingenciaModo modosbd = (EnumContingenciaModo)negocio.ContigenciaModo;

                    if (ativada && modosbd == EnumContingenciaModo.Inoperante
                        && !logouContingenciaInoperante)
                    {
                        string msg = TraducaoAlnolor.TraduzTagCache(2002423, "MGV7 Contingência em Modo InoperanteXX");
                        LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msg, CategoriaLogAplicacao.ALERTA);
                        try
                        {
                            // Notification errors are swallowed so the flag below is still set and
                            // the alert is not repeated.
                            NotificacaoAlertaNegocio.InsereNotificacao(msg, MethodBase.GetCurrentMethod().Name, CriticidadeNotificacaoAlertaEnum.Alta, CategoriaNotificacaoAlertaEnum.Licenciamento);
                        }
                        catch { }
                        logouContingenciaInoperante = true;
                    }

                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
        }

        /// <summary>
        /// 10/12/2013 - Inicializa o método respinsável por verificar se as lojas estão ativas e também verifica se o arquivo que grava isto foi alterado
        /// </summary>
        public void Inicializa()
        {
            try
            {
                // Marks the progress bar state as carrying out a remote load.
                BarraProgresso.SetEfetuandoCargaRemota(true);
                try
                {
                    // A firewall registration failure is logged and startup continues.
                    Alnolor.MGV7.Comuns.Utils.Funcoes.AdicionaProgramaAoFirewall("MGV7 - Carga Remota",
                    Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop(), "CARGAREMOTA.EXE"));
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
                }

                // Set before either thread starts, because both loops exit as soon as they read
                // false.
                this.threadAtiva = true;
                this.threadControle = new Thread(new ThreadStart(this.ControleThread));
                // Foreground thread by default, so Encerra must clear threadAtiva for it to end.
                this.threadControle.Name = "threaCargaRemotaController";
                this.threadControle.Start();

                this.threadAutoManagerELogger = new Thread(ControleAutoManagerELoggerAlnolor);
                this.threadAutoManagerELogger.IsBackground = true;
                this.threadAutoManagerELogger.Name = $"threadAutoManagerELogger";
                this.threadAutoManagerELogger.Start();

                // Loads the store list here as well as at the top of ControleThread, which is
                // already running at this point.
                LojaNegocio.ObtemLojasConfiguradas();

                // Only the four memory tests are requested.
                this.diagnosticoController = new DiagnosticoController(
                    new List<EnumTesteDiagnostico>
                    {
                        EnumTesteDiagnostico.MEM_COLLECTED,
                        EnumTesteDiagnostico.MEM_COMMITED,
                        EnumTesteDiagnostico.MEM_EXIT,
                        EnumTesteDiagnostico.MEM_PRIVATE
                    },
                    () => this.tabelaLojas.Keys.Cast<int>().Union(new List<int> { -1 }).ToList());
                this.diagnosticoController.IniciaMonitoramento();

                if (MgvIni.CR_HabilitaMonitorPerformance)
                {
                    // Performance samples are written under a log\Performance folder, with
                    // sampling interval and retention read from MgvIni.
                    string pastaBase = ProgramDataHelper.GetPastaPath(@"log\Performance", false, true);
                    this.monitorPerformanceController = new MonitorPerformanceController(Process.GetCurrentProcess().ProcessName, pastaBase, MgvIni.IntervaloAmostragemPerformanceMinutos, MgvIni.TempoRetencaoAmostrasPerformanceMinutos);
                    this.monitorPerformanceController.IniciaMonitoramento();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
        }

        void ControleAutoManagerELoggerAlnolor()
        {
            while (this.threadAtiva)
            {
                try
                {
                    // ValidaLicenca is also called by ControleThread, so both threads update
                    // ultimoStatusLicenca.
                    if (ValidaLicenca() && tabelaLojas.Count > 0)
                    {
                        // Iterates a copy of the table so stores added or removed by the control
                        // thread during this pass do not disturb the enumeration.
                        Hashtable tabelaLojasRodando = new Hashtable(tabelaLojas);
                        foreach (LojaController controller in tabelaLojasRodando.Values)
                        {
                            // A store is handled only while shutdown has not been requested, the
                            // store reports it is running and its database connection checks out.
                            if (threadAtiva && controller.LojaRodando && controller.VerificaConexaoBD())
                            {
                                controller.ControleLoggerAlnolor();
                            }
                        }
                        tabelaLojasRodando = null;
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                }
                // Waits up to ten seconds, reading the live flag.
                Funcoes.Wait(10000, ref this.threadAtiva);
            }

        }

        /// <summary>
        /// Finaliza loja e controle de thread
        /// </summary>
        public void Encerra()
        {
            try
            {
                // The web service and both monitors are stopped before the threads.
                WcfController.Instancia.Encerra();
                this.diagnosticoController?.ParaMonitoramento();
                this.diagnosticoController?.Dispose();
                this.monitorPerformanceController?.ParaMonitoramento();

                // Clearing the flag ends both loops; Join blocks until ControleThread has notified
                // and stopped every store and cleared the table.
                this.threadAtiva = false;
                if (this.threadControle != null)
                {
                    this.threadControle.Join();
                }
                this.threadControle = null;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogCRTXT(MethodBase.GetCurrentMethod().Name,
                    this.GetType().ToString(), ex.Message, CategoriaLogAplicacao.ERRO);
            }
        }
    }
}

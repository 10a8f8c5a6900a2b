/*
 * Runs one store's remote-load work on a background thread. Each pass reloads configuration and
 * feature flags when due and checks that this computer holds the configured remote-load address.
 * When it does, the pass imports load, key, image and update folders, exports and imports validity
 * transactions, and, whenever future prices are enabled, applies them. Inicializa must come first:
 * it stores the LojaTO that nearly every member reads through Loja.CodigoInt, sets threadAtiva and
 * starts ControleLoja. NotificaEncerramento and Encerra clear threadAtiva, which the loop, the
 * tariff monitor and the file importer all read. Tariff imports run on their own thread and wait
 * for a synchronization request to finish first. Two public Controle* methods append pending
 * messages to configured text files when this machine is the remote-load server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.WebService.Negocio;
using Alnolor.MGV7.WebService.Negocio.MGVService;

namespace CargaRemota.Controller
{
    /// <summary>
    /// One instance serves one store; Inicializa binds it to that store, and the worker thread and
    /// any tariff thread it starts share its fields.
    /// </summary>
    public class LojaController
    {
        #region CONSTANTES

        /// <summary>
        /// Holds only compile-time constants, so it serves as a named group and is never
        /// instantiated.
        /// </summary>
        private struct CONSTANTES
        {
            /// <summary>
            /// Poll interval used by RealizaImportacaoTarifas between queries of the
            /// synchronization request.
            /// </summary>
            public const Int32 TIMEOUT_FIM_SINCRONIZACAO_EM_MS = 10000; //10 Segundos
            /// <summary>
            /// Total time RealizaImportacaoTarifas keeps waiting for the synchronization request,
            /// compared with the stopwatch's Elapsed.TotalHours.
            /// </summary>
            public const Int32 TIMEOUT_ESPELHAMENTO_EM_HR = 5;
        }

        #endregion CONSTANTES

        #region VARIAVEIS PRIVADAS

        /// <summary>
        /// Run flag for the worker loop; it is also passed by reference to Funcoes.Wait and to the
        /// file importer, and read by the tariff monitor loop, so clearing it affects all of them.
        /// </summary>
        private Boolean threadAtiva = false;
        /// <summary>
        /// Thread running ControleLoja; Encerra joins it and then clears this reference.
        /// </summary>
        private Thread threadLoja = null;
        /// <summary>
        /// Holds only the most recently started tariff thread; each RealizaImportacaoTarifasAsync
        /// call replaces the reference.
        /// </summary>
        private Thread threadImportacaoIntegracao = null;
        /// <summary>
        /// Mirrors the CargaRemota feature flag as read in CarregaConfiguracao; when false the loop
        /// skips every folder import.
        /// </summary>
        private Boolean _cargaRemotaAtiva = true;
        private LojaTO _Loja = null;
        /// <summary>
        /// Store count given to Funcoes.Sleep so the loop's wait can scale with the number of
        /// stores.
        /// </summary>
        private Int32 _QuantidadeLojas = 0;
        /// <summary>
        /// Set from the PrecosFuturos feature on each configuration reload; gates
        /// VerificaPrecoFuturo in the loop.
        /// </summary>
        private Boolean _precoFuturoAtivo = false;
        private Stopwatch swVerificaWSGlobal = new Stopwatch();
        /// <summary>
        /// Reset to false on every reload and set true only when product-expiry traceability is
        /// active and the configuration asks to export validities.
        /// </summary>
        Boolean _ExportaTransacoes = false;
        Boolean _RastreabilidadeProdVencidoAtiva = false;
        /// <summary>
        /// Drives the one-minute cache of CfgSistemaCache; restarted each time the cached
        /// configuration is reloaded.
        /// </summary>
        public Stopwatch swCfgSistema = new Stopwatch();
        /// <summary>
        /// Threshold in milliseconds compared with swVerificaWSGlobal; 50000 ms is 50 seconds.
        /// </summary>
        private Int32 timeCheckWSGlobal = 50000;//Le e verifica de 50 em 50 segundos
        #endregion VARIAVEIS PRIVADAS

        #region PROPRIEDATES PUBLICAS

        /// <summary>
        /// Null until Inicializa runs; methods that read Loja.CodigoInt depend on that call having
        /// happened first.
        /// </summary>
        public LojaTO Loja
        {
            get
            {
                return _Loja;
            }
        }

        public Int32 QuantidadeLojas
        {
            get
            {
                return _QuantidadeLojas;
            }
        }

        public Boolean DeveEncerrar { get; set; }
        /// <summary>
        /// Null when the last load failed or returned no rows; CarregaConfiguracao clears it before
        /// each attempt.
        /// </summary>
        public ConfiguracaoAplicacaoTO CfgAtual { get; set; }
        /// <summary>
        /// Created once for the store and then reloaded in place, so callers that kept the
        /// reference see refreshed values.
        /// </summary>
        private ConfiguracaoSistemaNegocio _CfgSistema;
        /// <summary>
        /// Carrega as configurações apenas uma vez por minuto
        /// </summary>
        public ConfiguracaoSistemaNegocio CfgSistemaCache
        {
            get
            {
                // Reloads on first use, when the stopwatch is not running, or after 60000 ms.
                // Example: first read at 0 s loads, a read at 30 s returns the cached object, and
                // a read at 61 s restarts the stopwatch and reloads.
                if (_CfgSistema == null || !swCfgSistema.IsRunning || swCfgSistema.ElapsedMilliseconds >= 60000)
                {
                    swCfgSistema.Restart();
                    if (_CfgSistema == null)
                    {
                        _CfgSistema = new ConfiguracaoSistemaNegocio(Loja.CodigoInt);
                    }
                    _CfgSistema.CarregaConfiguracaoAtual();
                }
                return _CfgSistema;
            }
        }
        /// <summary>
        /// Set true by Inicializa and false by NotificaEncerramento; it reports state only and does
        /// not stop anything itself.
        /// </summary>
        public Boolean LojaRodando { get; set; }
        #endregion PROPRIEDATES PUBLICAS

        #region METODOS PUBLICOS
        /// <summary>
        /// Returns the result of the same connection validator that CarregaConfiguracao uses,
        /// applied to the store's unmasked connection string.
        /// </summary>
        public Boolean VerificaConexaoBD()
        {
            Boolean Retorno = false;

            Retorno = Validador.ValidaConexao(false, Loja.StringConexaoSenhaDesmascarada);

            return Retorno;
        }

        /// <summary>
        /// Reads the store's application configuration and the feature flags, and returns true only
        /// when a configuration row was found. An unreachable database leaves the flags at their
        /// previous values, and any exception is swallowed with CfgAtual left null, so the loop
        /// retries on its next pass.
        /// </summary>
        private Boolean CarregaConfiguracao()
        {
            // Cleared first so that a skipped or failed load reports false and makes the loop try
            // again.
            this.CfgAtual = null;
            List<AbstractTO> configAux = null;
            #region Variaveis auxiliares para pegar as configurações

            try
            {
                if (Validador.ValidaConexao(false, Loja.StringConexaoSenhaDesmascarada))
                {
                    using (ConfiguracaoAplicacaoNegocio cfgAux = new ConfiguracaoAplicacaoNegocio(Loja.CodigoInt))
                    {
                        configAux = cfgAux.SelecionaTOs();

                        // Feature flags come from the management-tables store code, not from this
                        // store's code.
                        using (FuncionalidadesSistemaNegocio funcAux = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                        {
                            if (funcAux.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.CargaRemota))
                            {
                                _cargaRemotaAtiva = true;
                            }
                            else
                            {
                                _cargaRemotaAtiva = false;
                            }
                            _precoFuturoAtivo = funcAux.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.PrecosFuturos);
                            _RastreabilidadeProdVencidoAtiva = funcAux.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.RastreabilidadeProdutoVencido);
                        }

                        //Alnolor 13863 - Na CR foi desativada a exportação de transações por causa do LOCK
                        //Para evitar em algumas lojas a funcionalidade pode ser ativada.
                        _ExportaTransacoes = false;

                        // Only the first returned TO is used; an empty list leaves CfgAtual null
                        // and the method returns false.
                        if (configAux.Count > 0)
                        {
                            this.CfgAtual = configAux[0] as ConfiguracaoAplicacaoTO;

                            // Without the traceability feature the export flag keeps the false set
                            // just above, whatever ExportarValidades says.
                            if (_RastreabilidadeProdVencidoAtiva)
                                _ExportaTransacoes = CfgAtual.ExportarValidades;

                            // When no remote-load address is configured, the first address of this
                            // computer is written both into CfgAtual and into the persisted
                            // configuration. The loop's address check then matches this machine on
                            // this and later passes. The current entity is reloaded before the
                            // change is saved.
                            System.Collections.Generic.List<string> enderecosBancos = Funcoes.RetornaEnderecosComputador(true, true);
                            if (CfgAtual != null && string.IsNullOrEmpty(CfgAtual.EndIpCargaRemota) && enderecosBancos.Count > 0)
                            {
                                cfgAux.CarregaConfiguracaoAtual();
                                CfgAtual.EndIpCargaRemota = enderecosBancos[0];
                                cfgAux.FConfiguracaoAplicacaoTO.EndIpCargaRemota = enderecosBancos[0];
                                cfgAux.Salva();
                            }
                        }
                    }
                }
            }
            catch 
            {
                // Any failure is dropped without logging; the null CfgAtual is the only signal the
                // caller gets.
                CfgAtual = null;
            }
            #endregion Variaveis auxiliares para pegar as configurações

            return CfgAtual != null;
        }

        /// <summary>
        /// Worker loop body, run on threadLoja until threadAtiva is cleared. Each pass reloads
        /// configuration when due, runs the import and export work only when this computer owns the
        /// remote-load address, then handles future prices and waits. An exception in a pass is
        /// logged and followed by a one-second pause, and it never ends the loop.
        /// </summary>
        private void ControleLoja()
        {
            // Pass counter for configuration reloads. The first pass reloads because CfgAtual is
            // null, and a successful reload sets the counter to 1, so later reloads happen every
            // 29 passes. With the wait kept between 1 and 10 seconds, that is about 29 to 290
            // seconds. A failed reload leaves CfgAtual null, so the next pass tries again
            // regardless of the counter.
            Byte verificaConfig = 0;
            Boolean ativa = false;

            // This computer's addresses, refreshed after each successful reload so address changes
            // are seen without a restart.
            List<String> ipsCorrente = Funcoes.RetornaEnderecosComputador(true, true);

            // MinValue makes the first validity export due on the first pass that reaches it.
            DateTime exportacaoAnterior = DateTime.MinValue;
            // MinValue makes the first future-price check run on the first pass.
            DateTime ultimaDataVerificadaVigPreco = DateTime.MinValue;
            DateTime minutosVerificaPrecoFuturo = DateTime.MinValue;

            // Base and maximum values handed to Funcoes.Sleep together with the store count; the
            // result is clamped further down.
            Int32 tempoSleepVig = 100;
            Int32 tempoSleepMax = 500;
            // Centralized system configuration kept across passes; it is replaced on each
            // successful reload.
            ConfiguracaoSistemaNegocio configSistema = null;
            swVerificaWSGlobal.Start();
            #region Laço de loja
            Stopwatch tempoSleepLoggerAlnolor = new Stopwatch();
            // A cleared flag is only seen here or inside the calls that receive it by reference,
            // so shutdown completes at the end of the current step.
            while (threadAtiva)
            {
                try
                {
                    verificaConfig++;
                    if (verificaConfig == 30 || CfgAtual == null)
                    {
                        if (CarregaConfiguracao())
                        {
                            #region Serviços Remotos
                            // The previous instance is disposed only when the check returned a
                            // different object, so an instance that is still in use is never
                            // disposed.
                            ConfiguracaoSistemaNegocio configSistemaAnterior = configSistema;
                            ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out configSistema);
                            if (configSistemaAnterior != null && configSistemaAnterior != configSistema)
                                configSistemaAnterior.Dispose();
                            ipsCorrente = Funcoes.RetornaEnderecosComputador(true, true);
                            verificaConfig = 1;
                            #endregion Serviços Remotos
                        }
                    }
                    if (CfgAtual != null)
                    {
                        #region Serviços Remotos
                        String ipServicoRemoto;
                        // When centralized server configuration is enabled, its remote-load
                        // address overrides the store's own setting.
                        if (configSistema != null && configSistema.UtilizaCfgServidoresCentralizada)
                            ipServicoRemoto = configSistema.IPCargaRemota.ToUpper();
                        else
                            ipServicoRemoto = CfgAtual.EndIpCargaRemota.ToUpper();

                        //VERIFICA SE A CARGA REMOTA ESTÁ ATIVA
                        ativa = ipsCorrente.Contains(ipServicoRemoto);
                        // Both sides are uppercased before Contains, which needs an exact match.
                        // Example: a configured "server01" becomes "SERVER01" and must appear
                        // exactly like that in the address list. When it does not match, every
                        // step inside this block is skipped.
                        if (ativa)
                        {
                            #region EXECUTA IMPORTAÇÃO
                            if (_cargaRemotaAtiva)
                            {
                                // The main load folder is imported with history copying, the
                                // default signal-file pattern, and the signal-file and schedule
                                // rules applied.
                                VerificaImportacaoNaLoja(CfgAtual.PastaImportacaoArquivos, true, false, true, TipoDadoEnum.Carga);
                                #region Importação Imagens

                                // The security policy is reloaded on every pass, so a change of
                                // cryptographic algorithm takes effect without a restart.
                                using (PoliticaSegurancaNegocio psNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                                {
                                    PoliticaSegurancaTO polSeg = psNegocio.CarregaPoliticaSegurancaAtual();

                                    Boolean isAlgoritimoCriptografiaV1Ativo = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AlgoritimoCriptografiaV1);

                                    TipoCriptografiaEnum algoritimoCriptografiaLicenca = polSeg.GetAlgoritimoCriptografiaLicenca(isAlgoritimoCriptografiaV1Ativo);

                                    // Only under the AES algorithm are the key, image and
                                    // computer-key folders imported, all from the key location,
                                    // without history copying and using the alternate signal-file
                                    // pattern. Update files skip both the signal file and the
                                    // schedule windows.
                                    if (algoritimoCriptografiaLicenca == TipoCriptografiaEnum.CriptografiaAvancadaAES)
                                    {
                                        VerificaImportacaoNaLoja(polSeg.LocalChaveCriptografia, false, true, true, TipoDadoEnum.ChaveCripto);
                                        VerificaImportacaoNaLoja(polSeg.LocalChaveCriptografia, false, true, true, TipoDadoEnum.Imagem);
                                        VerificaImportacaoNaLoja(polSeg.LocalChaveCriptografia, false, true, true, TipoDadoEnum.ChaveComputador);
                                        VerificaImportacaoNaLoja(polSeg.LocalArquivoAtualizacao, false, false, false, TipoDadoEnum.ArquivoAtualizacao);
                                    }
                                }
                                #endregion Importação Imagens
                            }
                            #endregion EXECUTA IMPORTAÇÃO

                            #region EXECUTA EXPORTAÇÃO
                            if (_ExportaTransacoes)
                            {
                                TimeSpan diferencaExportacao = DateTime.Now.Subtract(exportacaoAnterior);
                                // Interval in minutes between validity exports. Example: with 15
                                // and a last export at 10:00, the first pass at or after 10:15
                                // exports and records the new time.
                                if (diferencaExportacao.TotalMinutes >= CfgAtual.TempoEntreExportacoesValidades)
                                {
                                    exportacaoAnterior = DateTime.Now;
                                    VerificaExportacaoTransacao();
                                }
                            }
                            #endregion EXECUTA EXPORTAÇÃO

                            #region EXECUTA IMPORTAÇÃO DE TRANSAÇÕES
                            // Import runs only when the folder is configured and passes
                            // ValidaPasta; otherwise the files are left in place.
                            if (_RastreabilidadeProdVencidoAtiva && !String.IsNullOrEmpty(CfgAtual.PastaIntegracaoValidade) && Validador.ValidaPasta(CfgAtual.PastaIntegracaoValidade))
                            {
                                VerificaImportacaoTransacao();
                            }
                            #endregion EXECUTA IMPORTAÇÃO DE TRANSAÇÕES
                        }
                        #endregion Serviços Remotos
                    }

                    #region Integração Preço Futuro
                    // This check sits outside the address test, so it needs only the future-price
                    // feature flag, which is set by the last successful configuration load.
                    if (_precoFuturoAtivo)
                    {
                        // The single | evaluates both sides. Normally this runs once per calendar
                        // day: after a check today, passes skip it until the date changes. With a
                        // debugger attached it also runs whenever more than three seconds have
                        // passed since the last run.
                        if (DateTime.Today > ultimaDataVerificadaVigPreco.Date | (Debugger.IsAttached && DateTime.Now.Subtract(minutosVerificaPrecoFuturo).TotalSeconds > 3))
                        {
                            minutosVerificaPrecoFuturo = DateTime.Now;
                            ultimaDataVerificadaVigPreco = DateTime.Today;
                            VerificaPrecoFuturo();
                        }
                    }
                    #endregion Integração Preço Futuro

                    // The computed wait is kept between 1000 and 10000 ms. Example: a result of
                    // 400 becomes 1000 and 25000 becomes 10000.
                    Int32 time = Funcoes.Sleep(tempoSleepVig, tempoSleepMax, QuantidadeLojas);
                    if (time < 1000)
                        time = 1000;

                    if (time > 10000)
                        time = 10000;

                    // The flag is passed by reference rather than as a copy, so the callee sees a
                    // later change made by NotificaEncerramento.
                    Funcoes.Wait(time, ref threadAtiva);
                }
                catch (Exception erro)
                {
                    // The error is logged and the loop continues after a one-second pause, so one
                    // failing pass does not stop the store.
                    LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
                    Thread.Sleep(1000);
                }
            }
            #endregion Laço de loja
        }

        /// <summary>
        /// Deletes outdated future prices, then copies today's entries onto the matching items and
        /// saves them. Each applied entry is deleted, and when today had any entries a load request
        /// is recorded. Errors are logged and the loop carries on.
        /// </summary>
        private void VerificaPrecoFuturo()
        {
            try
            {
                using (PrecoFuturoNegocio precoFuturoNegocio = new PrecoFuturoNegocio(Loja.CodigoInt))
                {
                    // With a debugger attached, the cutoff passed to ExcluiPrecoAntigos is one day
                    // earlier.
                    if (!Debugger.IsAttached)
                        precoFuturoNegocio.ExcluiPrecoAntigos(DateTime.Today);
                    else
                        precoFuturoNegocio.ExcluiPrecoAntigos(DateTime.Today.AddDays(-1));

                    List<AbstractTO> listaPrecoData = new List<AbstractTO>();

                    listaPrecoData = precoFuturoNegocio.SelecionaPrecoPorData(DateTime.Today);

                    if (listaPrecoData.Count > 0)
                    {
                        IDictionary<String, AbstractTO> itens = new Dictionary<String, AbstractTO>();
                        using (ItemNegocio itemNegocio = new ItemNegocio(Loja.CodigoInt))
                        {
                            // All items are loaded once into a dictionary keyed by code text, and
                            // each price entry is looked up by CodigoItem.ToString().
                            itens = itemNegocio.SelecionaDicionarioTOs(true);

                            foreach (AbstractTO item in listaPrecoData)
                            {
                                PrecoFuturoTO precoFuturoTO = (PrecoFuturoTO)item;

                                String codItem = precoFuturoTO.CodigoItem.ToString();
                                // An entry whose item is not in the dictionary is neither applied
                                // nor deleted, so it stays stored.
                                if (itens.ContainsKey(codItem))
                                {
                                    ItemTO itemTO = (ItemTO)itens[codItem];
                                    itemTO.Preco = precoFuturoTO.Preco;
                                    itemTO.PrecoPromocional = precoFuturoTO.PrecoPromocional;
                                    // The description and the changed flag are set on the business
                                    // object before AtualizaDados and Salva, so the save carries
                                    // them with the item.
                                    itemNegocio.DescricaoPrecoFuturo = precoFuturoTO.Descricao;
                                    itemNegocio.PrecoFuturoAlterado = true;
                                    itemNegocio.AtualizaDados(itemTO);
                                    itemNegocio.Salva();

                                    // Deleting the applied entry keeps it from being applied again
                                    // on a later check.
                                    precoFuturoNegocio.Entidade = precoFuturoTO;
                                    precoFuturoNegocio.Exclui();
                                }
                            }
                        }

                        // The load request is saved whenever today had at least one entry, even if
                        // none of them matched an item.
                        using (ConfiguracaoComunicacaoNegocio confCom = new ConfiguracaoComunicacaoNegocio(Loja.CodigoInt))
                        {
                            confCom.SalvaPedidoCarga("CARGA REMOTA", false);
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Waits for synchronization request numeroPedido to finish, then imports the tariff lists
        /// and runs a load. The request is polled about every 10 seconds for up to 5 hours.
        /// Cancellation, failure, a query error, a cleared threadAtiva or the timeout all end the
        /// wait without importing.
        /// </summary>
        private void RealizaImportacaoTarifas(List<AbstractTO> lstTarifas, List<AbstractTO> lstTarifasVigencia, Int32 numeroPedido = 0)
        {
            try
            {
                using (PedidoSincronizacaoDetalheNegocio pedidoSincronizacaoDetalheNegocio = new PedidoSincronizacaoDetalheNegocio(Loja.CodigoInt))
                {
                    PedidoSincronizacaoDetalheTO pedidoSincronizacao;
                    Boolean ImportadoArquivoESincronizado = false;
                    Boolean monitorerPedido = true;
                    // The first stopwatch times the interval between polls and the second times
                    // the whole wait.
                    Stopwatch timeOutATP1 = new Stopwatch(); timeOutATP1.Start();
                    Stopwatch timerOutAPT2 = new Stopwatch();
                    timerOutAPT2.Start();

                    //aguarda até que a sincronizacao para as Tarifas seja finalizada, timeout de 5 horas
                    do
                    {
                        //espera dez segundos para consultar novamente
                        if (timeOutATP1.ElapsedMilliseconds >= CONSTANTES.TIMEOUT_FIM_SINCRONIZACAO_EM_MS)
                        {
                            // Stopped during the query so the query time does not count toward the
                            // next interval; finally restarts it even when the query throws.
                            timeOutATP1.Stop();
                            try
                            {
                                pedidoSincronizacao = pedidoSincronizacaoDetalheNegocio.ConsultaDetalhePorPedidoELoja(Loja.CodigoInt, numeroPedido);

                                // A cancelled or failed request ends monitoring with the success
                                // flag still false, so nothing is imported.
                                if (pedidoSincronizacao.StatusPedidoMonitor == StatusPedidoSincronizacaoEnum.Cancelado || pedidoSincronizacao.StatusPedidoMonitor == StatusPedidoSincronizacaoEnum.Falha)
                                    monitorerPedido = false;

                                // Reaching 100 percent or more is the only path that allows the
                                // import.
                                if (pedidoSincronizacao.Percentual >= 100)
                                {
                                    ImportadoArquivoESincronizado = true;
                                    monitorerPedido = false;
                                }
                            }
                            catch (Exception erro)
                            {
                                // A query error is treated as final; the request is not polled
                                // again.
                                monitorerPedido = false;
                                GeraLog(erro);
                            }
                            finally
                            {
                                timeOutATP1.Restart();
                            }
                        }

                        // The loop wakes every 200 ms, so a shutdown is noticed within that time;
                        // a 10-second interval takes about 50 iterations, and 5 hours allow about
                        // 1800 polls.
                        Thread.Sleep(200);
                        if (!(threadAtiva && monitorerPedido))
                            break;
                    }
                    while (timerOutAPT2.Elapsed.TotalHours < CONSTANTES.TIMEOUT_ESPELHAMENTO_EM_HR);

                    // Runs only after a successful synchronization; timing out leaves both lists
                    // unused.
                    if (ImportadoArquivoESincronizado)
                    {
                        //Integração Acompanhamento de Precos com MGV
                        using (IntegracaoQuaneRexNegocio integracaoEvlaNiaNegocio = new IntegracaoQuaneRexNegocio(Loja.CodigoInt))
                        {
                            LoggerApp.GeraLog(String.Format("Inicailizando Importação de Tarifas REDE EXEMPLO - Loja {0}", Loja.CodigoInt), CategoriaLogAplicacao.Rastreamento, true, true);
                            integracaoEvlaNiaNegocio.ImportaTarifas(lstTarifas, lstTarifasVigencia);
                            LoggerApp.GeraLog(String.Format("Finalizando Importação de Tarifas REDE EXEMPLO - Loja {0}", Loja.CodigoInt), CategoriaLogAplicacao.Rastreamento, true, true);
                        }
                        // The load runs without accumulated requests, since the tariffs came from
                        // the lists and not from request files.
                        EfetuaCarga(false);
                    }
                }
            }
            catch(Exception erro)
            {
                GeraLog(erro);
            }
        }

        /// <summary>
        /// Shared error log entry with the message, inner exception and stack trace, recorded
        /// against this store.
        /// </summary>
        void GeraLog(Exception erro)
        {
            LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
        }
        /// <summary>
        /// Imports the item list only when the store is marked as principal; an unset flag counts
        /// as not principal and the call does nothing.
        /// </summary>
        internal void RealizaImportacaoItem(List<AbstractTO> lstItens)
        {
            try
            {
                Boolean estaMarcadaComoPrincipal = Loja.EstaMarcadaComoPrincipal.HasValue && Loja.EstaMarcadaComoPrincipal.Value;
                //Integração Acompanhamento de Precos com MGV
                using (IntegracaoQuaneRexNegocio integracaoEvlaNiaNegocio = new IntegracaoQuaneRexNegocio(Loja.CodigoInt))
                {
                    if (estaMarcadaComoPrincipal)
                    {
                        integracaoEvlaNiaNegocio.ImportaItens(lstItens);
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Faz a geração de pedido para sincronizar todas as lojas após a atualização da principal
        /// </summary>
        /// <returns></returns>
        public Int32 GeraPedidoDeEspelhoDeLoja()
        {
            Int32 numeroDoPedidoSincronizarTodasLojas = 0;
            Boolean estaMarcadaComoPrincipal = Loja.EstaMarcadaComoPrincipal.HasValue && Loja.EstaMarcadaComoPrincipal.Value;
            if (estaMarcadaComoPrincipal)
            {
                using (PedidoDeSincronizacaoController pdsc = new PedidoDeSincronizacaoController())
                {
                    pdsc.FazPedidoDeSincronizacaoAposCargaRemota(Loja, out numeroDoPedidoSincronizarTodasLojas);
                }
            }
            return numeroDoPedidoSincronizarTodasLojas;
        }

        /// <summary>
        /// Starts RealizaImportacaoTarifas on a background thread and returns at once, so a long
        /// synchronization wait does not block the caller. As a background thread it does not keep
        /// the process alive. Example: store 7 gives the name threadImportacaoIntegracao0007.
        /// </summary>
        internal void RealizaImportacaoTarifasAsync(List<AbstractTO> lstTarifas, List<AbstractTO> lstTarifasVigencia, Int32 numeroPedido)
        {
            try
            {
                this.threadImportacaoIntegracao = new Thread(() =>
                {
                    this.RealizaImportacaoTarifas(lstTarifas, lstTarifasVigencia, numeroPedido);
                });
                this.threadImportacaoIntegracao.IsBackground = true;
                this.threadImportacaoIntegracao.Name = string.Format("threadImportacaoIntegracao{0:0000}", this.Loja.CodigoInt);
                this.threadImportacaoIntegracao.Start();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Tarefa nova de exportacao de transacoes, exporta as que ainda nao foram enviadas para o webservice global
        /// </summary>
        void VerificaExportacaoTransacaoGW()
        {
            if (InformacoesMGV.ModoLoja && this.CfgSistemaCache.SincronizacaoGlobalHabilitada)
            {
                using(TransacoesBalRawNegocio negocio = new TransacoesBalRawNegocio(Loja.CodigoInt))
                {
                    List<TransacaoBalancaRawTO> listaTransacoes = new List<TransacaoBalancaRawTO>();
                    listaTransacoes = negocio.SelecionaTransacaosPendentesDeEnvio();
                    if (listaTransacoes.Count > 0)
                    {
                        List<Byte[]> dadosSource = new List<byte[]>();
                        foreach (TransacaoBalancaRawTO item in listaTransacoes)
                            dadosSource.Add(item.DadoOriginal.ConvertStringToByteList());

                        MGVServiceClient servico = null;
                        string erroConexao = string.Empty;
                        EnumProtocolo protocoloContingencia = this.CfgSistemaCache.TipoProtocoloContingencia;
                        string enderecoWSContigencia = this.CfgSistemaCache.EnderecoWSGlobal;
                        int portaContingencia = this.CfgSistemaCache.PortaContingencia;
                        string palavraChaveContigencia = this.CfgSistemaCache.PalavraChaveContingencia;
                        if (WSClientHelper.InicialServico(protocoloContingencia, enderecoWSContigencia, portaContingencia, "Global", out servico, out erroConexao))
                        {
                            var retornoImportacao = servico.IniciaImportacao(Loja.CodigoInt, palavraChaveContigencia, 1, 4);
                            if (retornoImportacao.Importado)
                            {
                                servico.ImportaTransacoesLoja(Convert.ToInt32(retornoImportacao.Codigo), dadosSource.ToArray());
                                servico.FinalizaImportacao(Convert.ToInt32(retornoImportacao.Codigo));
                                negocio.MarcaTransacoesComoEnviadas(listaTransacoes);
                            }
                            else
                            {
                                var msgErro = string.Format("Mensagem:{0} Método: {1}", retornoImportacao.Msg, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                                LoggerApp.GeraLog(msgErro, CategoriaLogAplicacao.Alerta, true, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for the auto-manager message file. It checks the feature, loads the
        /// configuration needed and confirms that this computer holds the remote-load address
        /// before writing. Errors are logged and followed by a one-second pause on the calling
        /// thread.
        /// </summary>
        public void ControleAutoManager()
        {
            try
            {
                Boolean temFunc = false;
                using (FuncionalidadesSistemaNegocio fsN = new FuncionalidadesSistemaNegocio(this.Loja.CodigoInt))
                {
                    if (fsN.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.AutoManager))
                        temFunc = true;
                    else
                        temFunc = false;
                }

                if (temFunc)
                {
                    ConfiguracaoSistemaNegocio cfgSistema = null;
                    Boolean ativa = false;
                    ConfiguracaoAplicacaoTO cf = null;
                    using (ConfiguracaoAplicacaoNegocio ctr = new ConfiguracaoAplicacaoNegocio(this.Loja.CodigoInt))
                    {
                        // The configuration load and the centralized check happen inside the using
                        // block, but the centralized object outlives it and is disposed separately
                        // below.
                        cf = ctr.CarregaDadosAutoManager(null);
                        ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out cfgSistema);
                    }
                    // Uses the same address rule as the worker loop: the centralized address when
                    // enabled, otherwise the store's address.
                    ativa = TestaConfiguracoesEIp(cf, cfgSistema);

                    // Disposed right after the address test because nothing later in the method
                    // reads it.
                    if (cfgSistema != null)
                        cfgSistema.Dispose();

                    if (ativa)
                    {
                        VerificaDadosAutoManager(cf);
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Returns whether this computer holds the remote-load address. The store configuration is
        /// dereferenced only when centralized server configuration is not in use.
        /// </summary>
        private Boolean TestaConfiguracoesEIp(ConfiguracaoAplicacaoTO cfgApp, ConfiguracaoSistemaNegocio cfgSistema)
        {
            List<String> ipsCorrente = Funcoes.RetornaEnderecosComputador(true, true);
            
            String ipServicoRemoto;
            if (cfgSistema != null && cfgSistema.UtilizaCfgServidoresCentralizada)
                ipServicoRemoto = cfgSistema.IPCargaRemota.ToUpper();
            else
                ipServicoRemoto = cfgApp.EndIpCargaRemota.ToUpper();

            //VERIFICA SE A CARGA REMOTA ESTÁ ATIVA
            return ipsCorrente.Contains(ipServicoRemoto);
        }

        /// <summary>
        /// Same flow as ControleAutoManager, but gated by the LogAlnolor feature and ending in
        /// VerificaGeracaoLogAlnolor.
        /// </summary>
        public void ControleLoggerAlnolor()
        {
            try
            {
                Boolean temFunc = false;
                using (FuncionalidadesSistemaNegocio fsN = new FuncionalidadesSistemaNegocio(this.Loja.CodigoInt))
                {
                    if (fsN.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.LogAlnolor))
                        temFunc = true;
                    else
                        temFunc = false;
                }

                if (temFunc)
                {
                    ConfiguracaoSistemaNegocio cfgSistema = null;
                    Boolean ativa = false;
                    ConfiguracaoAplicacaoTO cf = null;
                    using (ConfiguracaoAplicacaoNegocio ctr = new ConfiguracaoAplicacaoNegocio(this.Loja.CodigoInt))
                    {
                        cf = ctr.CarregaDadosLogAlnolor(null);
                        ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out cfgSistema);
                    }
                    ativa = TestaConfiguracoesEIp(cf, cfgSistema);

                    if (cfgSistema != null)
                        cfgSistema.Dispose();
                    
                    if (ativa)
                    {
                        VerificaGeracaoLogAlnolor(cf);
                    }
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Appends every unexported log message to the configured log file and marks them exported.
        /// Any existing log file is compressed first. When there are no pending messages, no file
        /// is touched.
        /// </summary>
        void VerificaGeracaoLogAlnolor(ConfiguracaoAplicacaoTO cfgApp)
        {
            using (var negocio = new LogAlnolorMessageNegocio(Loja.CodigoInt))
            {
                List<DadosParaExportarTO> listaMessageLog = negocio.Consulta_Nao_Exportadas(TipoMsgLogEnum.LogAlnolor);
                if (listaMessageLog.Count > 0)
                {
                    var nomeArquivo = cfgApp.PastaLogAlnolor;

                    // Falls back to LGMGV7.LOG in the program data folder when no folder is
                    // configured or the configured one does not exist. The loader already turns the
                    // folder into its log file when one exists there; otherwise LGMGV7.LOG goes in it.
                    if (string.IsNullOrEmpty(nomeArquivo) || !(Directory.Exists(nomeArquivo) || File.Exists(nomeArquivo)))
                    {
                        nomeArquivo = (Metodos.CompositeFullPath(ProgramDataHelper.GetMGV7ProgramDataPath(), "LGMGV7.LOG"));
                    }
                    else if (Directory.Exists(nomeArquivo))
                    {
                        nomeArquivo = (Metodos.CompositeFullPath(nomeArquivo, "LGMGV7.LOG"));
                    }
                    try
                    {
                        // The current log file, if any, is compressed next to itself as
                        // <name>_ddMMyyyy_HHmmss.zip before the new messages are appended.
                        string pathArquivoZipado = Metodos.CompositeFullPath(Path.GetDirectoryName(nomeArquivo), Path.GetFileNameWithoutExtension(nomeArquivo) + "_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".zip");
                        if (File.Exists(nomeArquivo))
                            Metodos.CompactaArquivo(nomeArquivo, pathArquivoZipado, true, 10000);

                        // Writes one line per message, in the order the query returned them.
                        StringBuilder sb = new StringBuilder();
                        foreach (var item in listaMessageLog)
                        {
                           sb.AppendLine(item.Mensagem);
                        }

                        // The encoding comes from the application configuration, so the file bytes
                        // follow that setting.
                        File.AppendAllText(nomeArquivo, sb.ToString(), cfgApp.EncodingAlnolor);
                        // Messages are marked exported only after the append succeeds; any failure
                        // returns through the catch with them still pending, so the next call
                        // retries them.
                        negocio.MarcarComoExportada(listaMessageLog);
                    }
                    catch
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Trata o arquivo parâmetro
        /// </summary>
        /// <param name="arqLock">Nome do arquivo controle</param>
        /// <param name="cf">Configuração do sistema</param>
        Boolean TrataArquivoLockAutomanager(String arqLock, ConfiguracaoAplicacaoTO cf)
        {
            // If the lock option is off the method returns true. Otherwise an existing lock file 4
            // minutes old returns false. One 15 minutes old is deleted and rewritten, which
            // refreshes its write time, and the method returns true. A missing lock file is
            // created and the method returns true.
            Boolean ret = true;//Retorna sempre true, menos quando o arquivo de lock existe é inferior a 10 minutos de modificação

            try
            {
                #region Cria o arquivo de lock
                if (cf.UsaArquivoLockAutomanager)
                {
                    //Verifica a existência do arquivo
                    if (File.Exists(arqLock))
                    {
                        //Verifica a última data de modificação no arquivo
                        FileInfo infoLockFile = new FileInfo(arqLock);
                        //Se for menor que 10 minutos devemos retornar false, caso contrário será necessário excluir 
                        //o arquivo e criar um novo
                        if (DateTime.Now.Subtract(infoLockFile.LastWriteTime).TotalMinutes <= 10)
                        {
                            ret = false;//Menor que Minutos
                        }
                        else
                        {
                            //Manipula o arquivo pois ele esta a mais de 10 minutos como anexado
                            File.Delete(arqLock);
                            // Rewriting after the delete gives the lock a fresh LastWriteTime, so
                            // other checks within the next 10 minutes see it as held.
                            File.WriteAllText(arqLock, "MGV 7");
                        }
                    }
                    else
                        File.WriteAllText(arqLock, "MGV 7");
                }
                #endregion Cria o arquivo de lock
            }
            catch (Exception erro)
            {
                ret = false;//Erro é melhor não gerar o log do time, deve executar a qualquer custo

                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
            return ret;
        }
        /// <summary>
        /// Writes pending auto-manager messages to the configured file when the lock allows it. The
        /// lock file sits next to the target file. It is removed in finally, so it does not linger
        /// after this write attempt.
        /// </summary>
        void VerificaDadosAutoManager(ConfiguracaoAplicacaoTO cf)
        {
            using (AutoManagerMessageNegocio dadosExportadosNegocio = new AutoManagerMessageNegocio(this.Loja.CodigoInt))
            {
            List<DadosParaExportarTO> listaMessageAutoManager = dadosExportadosNegocio.Consulta_Nao_Exportadas(TipoMsgLogEnum.AutoManager);
            if (listaMessageAutoManager.Count > 0)
            {
                // An empty target path skips everything, and the messages stay pending.
                if (!String.IsNullOrEmpty(cf.ArquivoAutoManager))
                {
                    Boolean eUtilizadoAutoManager = true;
                    // The lock file name comes from the configuration and is placed in the target
                    // file's folder.
                    String arqLock = Metodos.CompositeFullPath(Path.GetDirectoryName(cf.ArquivoAutoManager), cf.NomeArqLockAutomanager);
                    // A false result skips the write and leaves the messages pending for a later
                    // call.
                    eUtilizadoAutoManager = TrataArquivoLockAutomanager(arqLock, cf);
                    if (eUtilizadoAutoManager)
                    {
                        try
                        {
                            // The batch is framed by an empty line before and after it, separating
                            // it from earlier content in the file.
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(string.Empty);
                            foreach (DadosParaExportarTO item in listaMessageAutoManager)
                            {
                                sb.AppendLine(item.Mensagem);
                            }
                            sb.AppendLine(string.Empty);

                            // The folder is taken up to the last backslash. A path without one
                            // makes LastIndexOf return -1, Substring throws, and the catch returns
                            // with the messages still pending.
                            var indice = cf.ArquivoAutoManager.LastIndexOf(@"\");
                            var pasta = cf.ArquivoAutoManager.Substring(0, indice);
                            if (!Directory.Exists(pasta))
                                Directory.CreateDirectory(pasta);
                            // The empty file is created and its handle disposed at once so the
                            // append below can open it.
                            if (!File.Exists(cf.ArquivoAutoManager))
                                File.Create(cf.ArquivoAutoManager).Dispose();

                            File.AppendAllText(cf.ArquivoAutoManager, sb.ToString(), cf.EncodingAlnolor);
                            // Marked exported only after the append succeeds.
                            dadosExportadosNegocio.MarcarComoExportada(listaMessageAutoManager);
                        }
                        catch
                        {
                            return;
                        }
                        finally
                        {
                            // This finally also runs after the return in the catch, so the lock
                            // file is deleted whether or not the write succeeded; failures to
                            // delete are ignored.
                            try
                            {
                                File.Delete(arqLock);
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                    }
                }
            }
            }
        }

        /// <summary>
        /// Exports pending PDV validity transactions to a file in the integration folder through
        /// the shared exporter; errors are logged.
        /// </summary>
        private void VerificaExportacaoTransacao()
        {
            try
            {
                ExportacaoArquivo exportacaoArquivo = new ExportacaoArquivo();
                ExportaArquivoTO exportarTransacaoTO = new ExportaArquivoTO();
                exportarTransacaoTO.EntidadeExportacao = EntidadeExportacaoEnum.TransacoesPendentesParaECF_PDV;
                // The enum description is used as a format string with the current time, so the
                // file name carries the export moment.
                exportarTransacaoTO.CaminhoArquivo = CfgAtual.PastaIntegracaoValidade.IncluiBarra()
                                + String.Format(Enumerador.RecuperaDescricao(EntidadeExportacaoEnum.TransacoesPendentesParaECF_PDV),
                                                DateTime.Now);
                exportacaoArquivo.SeparadorEscolhido = string.Empty;
                exportacaoArquivo.NumeroUnidadeNegocio = this.Loja.CodigoInt;
                exportacaoArquivo.RealizaExportacao(exportarTransacaoTO, this.Loja.CodigoInt, EnumTipoExportacao.DadosEmArquivo);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Imports PDV_VALIDADE_*.TXT files from the integration folder, but only while a slot is
        /// free under the process-wide limit of simultaneous imports. When no slot is free the
        /// files stay in place and are picked up on a later pass.
        /// </summary>
        private void VerificaImportacaoTransacao()
        {
            try
            {
                String pastaImportacao = CfgAtual.PastaIntegracaoValidade.NullAsString();
                pastaImportacao = pastaImportacao.IncluiBarra();

                var arquivosParaImportar = Directory.GetFiles(pastaImportacao, "PDV_VALIDADE_*.TXT");
                if (arquivosParaImportar.Length > 0)
                {
                    //2195 - 19/10/2017 - Limitar a quantidade de importações simultaneas
                    Boolean podeImportar = false;
                    // The counter is shared by every store controller; it is read and incremented
                    // inside one lock so two stores cannot take the last slot together. Example:
                    // with a limit of 3 and 3 running, this store skips this pass.
                    lock (InformacoesMGV.lockTotalImportacoesEmAndamento)
                    {
                        if (InformacoesMGV.TotalImportacoesEmAndamento < MgvIni.CR_TotalImportacoesSimultaneas)
                        {
                            InformacoesMGV.TotalImportacoesEmAndamento++;
                            podeImportar = true;
                        }
                    }

                    if (podeImportar)
                    {
                        try
                        {
                            ProcessaImportacaoTransacoesValidade(arquivosParaImportar);
                            //Alnolor 11441 Formatando o texto do log
                            var msg = string.Format("Fim da importação - Arquivos de validade da Loja: {0}. Importações em andamento: {1}", Loja.CodigoInt, InformacoesMGV.TotalImportacoesEmAndamento - 1);
                            // The logged count subtracts one, matching the value once this import
                            // releases its slot in finally.
                            LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodInfo.GetCurrentMethod().Name, this.GetType().Name, msg, CategoriaLogAplicacao.Informativo);
                        }
                        finally
                        {
                            // Decrementing in finally frees the slot even when processing throws,
                            // so a failed import cannot permanently reduce the limit.
                            lock (InformacoesMGV.lockTotalImportacoesEmAndamento)
                            {
                                InformacoesMGV.TotalImportacoesEmAndamento--;
                            }
                        }
                    }

                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Copies the files to history, records the start of an import of that many files, and
        /// imports them one by one. Each success deletes its file, each failure is logged and the
        /// file moved aside. The state is advanced after every file, whatever the outcome.
        /// </summary>
        private void ProcessaImportacaoTransacoesValidade(String[] arquivosParaImportar)
        {
            ImportarArquivo importacaoArquivo = new ImportarArquivo();
            importacaoArquivo.NumeroUnidadeNegocio = Loja.CodigoInt;
            importacaoArquivo.SalvaArqHist(arquivosParaImportar, Loja.CodigoInt);
            EstadoImportacaoNegocio estado = new EstadoImportacaoNegocio(Loja.CodigoInt);
            estado.MarcaInicioImportacao(arquivosParaImportar.Length);

            foreach (var arq in arquivosParaImportar)
            {
                try
                {
                    // Imports one file as PDV-sold transactions against the shared import state.
                    importacaoArquivo.RealizaImportacao(EntidadeImportacaoEnum.TransacoesComercializadasPeloECF_PDV, arq, 0, estado, true);
                    if (File.Exists(arq))
                        File.Delete(arq);
                }
                catch (LogArquivoException logErro)
                {
                    string msgErro = logErro.Message;//Antes o erro não era traduzido, chamava direto o resource

                    try
                    {
                        // The exception message is treated as a numeric translation tag, and the
                        // translated text is formatted with the log path. If it is not numeric or
                        // translation fails, the raw message and path are joined instead, as in
                        // "abc - <path>".
                        msgErro = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32(logErro.Message));
                        msgErro = string.Format(msgErro, logErro.CaminhoArquivoLog);
                    }
                    catch 
                    {
                        msgErro = logErro.Message + " - " + logErro.CaminhoArquivoLog;
                    }
                    
                    LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), msgErro + Environment.NewLine + "Ref." + arq, CategoriaLogAplicacao.Erro);
                    // The failed file is moved out of the import folder so the file mask does not
                    // pick it up again on the next pass.
                    SalvaArquivosErrados(arq);
                }
                catch (Exception erro)
                {
                    LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString() + Environment.NewLine + "Ref." + arq, CategoriaLogAplicacao.Erro);
                    SalvaArquivosErrados(arq);
                }
                finally
                {
                    // Advancing the state in finally keeps its file count in step with the loop,
                    // even for files that failed.
                    estado.FimArquivo();
                }
            }
        }

        /// <summary>
        /// Moves a failed file into an ARQUIVOS_COM_ERROS subfolder of its own folder, creating the
        /// folder if needed. An older file with the same name is replaced.
        /// </summary>
        private void SalvaArquivosErrados(string arquivo)
        {
            try
            {
                var caminhoCompleto = Path.GetDirectoryName(arquivo).IncluiBarra() + "ARQUIVOS_COM_ERROS\\";
                if (!Directory.Exists(caminhoCompleto))
                    Directory.CreateDirectory(caminhoCompleto);
                var novoArquivo = caminhoCompleto + Path.GetFileName(arquivo);
                if (File.Exists(novoArquivo))
                    File.Delete(novoArquivo);
                File.Move(arquivo, novoArquivo);
            }
            catch (Exception erro)
            {
                // When the move fails the error is logged and the file stays in the import folder.
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), "Erro ao mover arquivo: " + arquivo + Environment.NewLine + "Erro: " + erro.Message, CategoriaLogAplicacao.Erro);
            }
        }
        /// <summary>
        /// Efetua a carga da pasta parametrizada
        /// </summary>
        /// <param name="pastaImportacao">Pasta com os arquivos Requests e Responses que o TSafe propaga</param>
        private void EfetuaImportacao(string pastaImportacao, Boolean efetuaCopiaArqHist, out Boolean poolDeImportacoesEstavaCheio, TipoDadoEnum tipoPasta = TipoDadoEnum.Carga)
        {
            // Set before the try so the out value is defined even when an exception happens before
            // the importer assigns it.
            poolDeImportacoesEstavaCheio = false;
            try
            {
                Int32 numeroDoPedidoSincronizarTodasLojas = 0;
                String pasta = Metodos.IncluiBarra(pastaImportacao);

                ImportarArquivo importacaoArquivo = new ImportarArquivo();
                importacaoArquivo.NumeroUnidadeNegocio = this.Loja.CodigoInt;
                Boolean importouReqAcumulados;

                // The importer receives the store and the run flag by reference. It reports
                // whether anything was imported, whether accumulated requests were among it, and
                // whether the import pool was full.
                Boolean realizouImportacao = importacaoArquivo.RealizaImportacaoDeArquivos(pasta, efetuaCopiaArqHist, this.Loja, true, false, out importouReqAcumulados, ref this.threadAtiva, out poolDeImportacoesEstavaCheio, tipoPasta);
                if (realizouImportacao)
                {
                    // A load runs only after a real import, and the accumulated-requests result is
                    // passed on to it.
                    EfetuaCarga(importouReqAcumulados);

                    #region Pedido de sincronização
                    // After a load, a principal store requests synchronization of the other
                    // stores; the request number is not used here.
                    using (PedidoDeSincronizacaoController pdsc = new PedidoDeSincronizacaoController())
                    {
                        if (Loja.EstaMarcadaComoPrincipal.HasValue)
                        {
                            if (Loja.EstaMarcadaComoPrincipal.Value)
                            {
                                pdsc.FazPedidoDeSincronizacaoAposCargaRemota(Loja, out numeroDoPedidoSincronizarTodasLojas);
                            }
                        }
                    }
                    #endregion
                }

            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Realiza a carga se necessário
        /// </summary>
        /// <param name="importouReqAcumulados"></param>
        private void EfetuaCarga(Boolean importouReqAcumulados)
        {
            // Delegates the load to the communication configuration with the current application
            // configuration; errors are logged and not passed on.
            try
            {
                #region Integração Venda Suspensa
                //Para o caso da carga remota, nada mais pode ser feito até que o agendamento de carga seja executado (Ou manualmente, ou automático)
                //Com isso temos as informações de venda suspensa apenas no momento da carga.
                #endregion Integração Venda Suspensa

                using (ConfiguracaoComunicacaoNegocio confCom = new ConfiguracaoComunicacaoNegocio(Loja.CodigoInt))
                    confCom.EfetuaCarga(importouReqAcumulados, CfgAtual);
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }
        
        /// <summary>
        /// Decides whether a folder may be imported now. The decision depends on the signal-file
        /// rule, a non-empty folder and the configured schedule windows. After an import, the
        /// signal file is renamed unless the pool was full.
        /// </summary>
        private void VerificaImportacaoNaLoja(String pastaArquivos, Boolean efetuaCopiaArqHist, Boolean padraoZalvenexArquivoSinalizacao = false, Boolean respeitaSinalizacaoHorario = true, TipoDadoEnum tipoPasta = TipoDadoEnum.Carga)
        {
            ImportarArquivo importacaoArquivo = new ImportarArquivo();
            importacaoArquivo.NumeroUnidadeNegocio = this.Loja.CodigoInt;
            Boolean iniciarImportarArquivo = false;
            try
            {
                if (this.CfgAtual != null)
                {
                    // The signal file is required only when the caller respects the signal and
                    // schedule rules and the configuration enables signal files.
                    if (respeitaSinalizacaoHorario && this.CfgAtual.CargaRemotaArqSinalizacao)
                    {
                        if (padraoZalvenexArquivoSinalizacao)
                        {
                            iniciarImportarArquivo = importacaoArquivo.VerificaArquivoSinalizacao(pastaArquivos, padraoZalvenexArquivoSinalizacao);
                        }
                        else
                        {
                            // With the default pattern, the configured import folder replaces the
                            // folder passed in, so both the check and the import use the
                            // configured one.
                            pastaArquivos = this.CfgAtual.PastaImportacaoArquivos.NullAsString();
                            iniciarImportarArquivo = importacaoArquivo.VerificaArquivoSinalizacao(pastaArquivos, padraoZalvenexArquivoSinalizacao);
                        }
                    }
                    else
                    {
                        iniciarImportarArquivo = true;
                    }

                    // An empty folder cancels the import even after the signal check passed.
                    if (iniciarImportarArquivo)
                        iniciarImportarArquivo = !String.IsNullOrEmpty(pastaArquivos);
                }

                // Because the flag is tested first, CfgAtual is not read here when it is null.
                // When windows exist, the current time must fall inside at least one of them,
                // inclusive at both ends. Example: a window from 08:00 to 12:00 allows an import
                // at 10:00.
                if ((iniciarImportarArquivo && respeitaSinalizacaoHorario) && this.CfgAtual.ListaHorariosCargaRemota.Count > 0)
                {
                    iniciarImportarArquivo = false;
                    foreach (HorariosCargaRemotaTO item in this.CfgAtual.ListaHorariosCargaRemota)
                    {
                        if ((DateTime.Now.ComparaHora(item.HoraInicio) >= 0) && (DateTime.Now.ComparaHora(item.HoraTermino) <= 0))
                        {
                            iniciarImportarArquivo = true;
                            break;
                        }
                    }
                }

                if (iniciarImportarArquivo)
                {
                    Boolean poolDeImportacoesEstavaCheio;
                    // Renaming the signal file after the import consumes it, so the folder is not
                    // imported again until a new signal file appears.
                    this.EfetuaImportacao(pastaArquivos, efetuaCopiaArqHist, out poolDeImportacoesEstavaCheio, tipoPasta);
                    //Se o pool de importações estava cheio, não vamos apagar o arquivo de sinalização, para que o processo seja retomado posteriormente
                    if (pastaArquivos != String.Empty && !poolDeImportacoesEstavaCheio)
                        importacaoArquivo.RenomeiaArquivoSinalizacao(pastaArquivos, padraoZalvenexArquivoSinalizacao);
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        private Boolean SincornizacaoGlobalHabilitadaNoModoLoja()
        {
            Boolean sinc = false;
            if (InformacoesMGV.ModoLoja)
            {
                sinc = ConfiguracaoSistemaNegocio.SincronizacaoGlobalAtiva();
            }
            return sinc;
        }

        private void VerificaConexaoWSGlobal()
        {
            if (InformacoesMGV.ModoLoja && swVerificaWSGlobal.ElapsedMilliseconds > timeCheckWSGlobal)
            {
                timeCheckWSGlobal = 50*1000;//Le de 50 em 50 segundos
                try
                {
                    swVerificaWSGlobal.Stop();

                    if (this.CfgSistemaCache.SincronizacaoGlobalHabilitada)
                    {
                        Boolean apto = WebServiceController.VerificaConexao(this.CfgSistemaCache.EnderecoWSGlobal, this.CfgSistemaCache.PortaContingencia, this.CfgSistemaCache.TipoProtocoloContingencia, false);
                        if (apto)
                        {
                            this.CfgSistemaCache.DataUltimaVerificaoWSGlobal = DateTime.Now;
                            this.CfgSistemaCache.Salva();
                        }
                    }
                }
                finally
                {
                    swVerificaWSGlobal.Restart();
                }
            }
        }

        /// <summary>
        /// Binds the controller to the store and starts the worker thread. It then records a start
        /// message. Errors are logged, and the thread may already be running when one occurs.
        /// </summary>
        public void Inicializa(LojaTO loja, int qtdLojas)
        {
            try
            {
                // The flag must be true before the thread starts, or ControleLoja would find it
                // false and exit at once.
                threadAtiva = true;
                _Loja = loja;
                _QuantidadeLojas = qtdLojas;
                LojaRodando = true;

                this.threadLoja = new Thread(this.ControleLoja);
                this.threadLoja.IsBackground = true;
                // Example: store 12 gives the thread name threadLoja_0012.
                this.threadLoja.Name = string.Format("threadLoja_{0:0000}", loja.CodigoInt);
                this.threadLoja.Start();

                using (AutoManagerMessageNegocio amMessageNegocio = new AutoManagerMessageNegocio(loja.CodigoInt))
                {
                    amMessageNegocio.RegistraInformativaSoftware(InformativaEnum.Inicio, AppsMGV7Enum.ControleDasLojas, loja.CodigoInt, string.Empty);
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Compares the stored unmasked connection string with the new one by plain string
        /// inequality; true means they differ.
        /// </summary>
        public Boolean ConexaoMudou(String novaStringConexao)
        {
            return (this._Loja.StringConexaoSenhaDesmascarada != novaStringConexao);
        }

        /// <summary>
        /// Signals the loop to stop and records an end message. If that message was registered it
        /// waits 300 ms, then blocks until the worker thread finishes its current step. The tariff
        /// thread is not joined.
        /// </summary>
        public void Encerra()
        {
            try
            {
                NotificaEncerramento();

                using (AutoManagerMessageNegocio amMessageNegocio = new AutoManagerMessageNegocio(Loja.CodigoInt))
                {
                    if (amMessageNegocio.RegistraInformativaSoftware(InformativaEnum.Encerramento, AppsMGV7Enum.ControleDasLojas, Loja.CodigoInt, string.Empty))
                    {//Aguarda apenas se gerou a mensagem para o Logger Alnolor
                        System.Threading.Thread.Sleep(300);
                    }
                }

                
                // Join waits for the current pass, including any import or wait in progress, to
                // notice the cleared flag and return.
                if (this.threadLoja != null)
                    this.threadLoja.Join();

                this.threadLoja = null;
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLogCRBD(Loja.CodigoInt, MethodBase.GetCurrentMethod().Name, this.GetType().ToString(), erro.Message + Environment.NewLine + "Detalhes: " + Environment.NewLine + erro.InnerException.NullAsString() + Environment.NewLine + erro.StackTrace.NullAsString(), CategoriaLogAplicacao.Erro);
            }
        }

        /// <summary>
        /// Only clears the flags and returns at once. The worker loop, the tariff monitor loop and
        /// the importer that received the flag by reference stop at their next check; use Encerra
        /// to also wait for the worker thread.
        /// </summary>
        public void NotificaEncerramento()
        {
            LojaRodando = false;
            this.threadAtiva = false;
        }
        #endregion METODOS PUBLICOS
    }
}

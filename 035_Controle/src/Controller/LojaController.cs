/*
 * Runs the per-store control loop of a partial LojaController. A background thread reloads the
 * store's application and control-panel configuration, checks it against this computer's IP
 * addresses to decide whether the store is served here, and opens, rebuilds or closes a network
 * manager to match. While the store is active, each pass calls VerificaLoja to process the
 * communication queue, which caps how many stores load at once through a counter shared under a
 * lock. Each pass also checks whether firmware download requests are due. Separate entry points
 * mark expired transactions and send validity e-mails, or poll scale status at the monitor
 * interval; both rely on fields such as configuracaoDaLoja that CarregaDadosCFG fills. A
 * central-mode routine logs a warning when scale records share one IP.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;
using Newtonsoft.Json;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Enums;
using talnevan.lmp.comuns.TOs;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Controle.Controller
{
    partial class LojaController
    {
        #region Atributos

        /// <summary>
        /// Static, so one value is shared by every LojaController instance in the process.
        /// </summary>
        private static bool _fazendoDownloadVersaoSoftware;

        private ConfiguracaoComunicacaoTO cfgComunicacao;
        private FilaComunicacaoTO itemFilaComunicacao;
        /// <summary>
        /// Loop condition of ControleLoja. It is also passed by reference to Funcoes.Wait during
        /// each pause between passes.
        /// </summary>
        private bool threadAtiva = false;
        private Thread threadLoja = null;
        /// <summary>
        /// Checked with Validador.ValidaConexao before CarregaDadosCFG and
        /// LojaAtendidaPeloIPServidor read the store's database.
        /// </summary>
        private string _StringConexao = string.Empty;
        private string _StringConexaoBase = string.Empty;

        /// <summary>
        /// Stays null while this computer does not serve the store or contingency is inoperative.
        /// ControleLoja closes it and sets it to null on deactivation, and replaces it through
        /// CriaGerenciadorRede.
        /// </summary>
        private GerenciadorRede gerenciadorRede;
        private DateTime dataPreparacao = DateTime.Now;
        private bool _AtualizouPortaSQL = false;
        /// <summary>
        /// Minutes between validity checks. ControleValidade overwrites it from configuracaoDaLoja
        /// and falls back to 30 when the configured value is zero or negative.
        /// </summary>
        private int interValorEmMinutosValidade = 30;
        
        private bool mantemCargaDeAlterados;
        private long TempoUltimaVerificacaoCA = -1;
        private long TempoUltimaVerificacaoAgendamento = -1;
        /// <summary>
        /// Filled only by CarregaDadosCFG. ControleValidade checks it for null before
        /// VerificaValidade reads its e-mail settings.
        /// </summary>
        private ConfiguracaoAplicacaoTO configuracaoDaLoja;
        private bool _DeveEncerrar;
        private int _QuantidadeLojas;
        private string _CodigoLoja = string.Empty;
        #endregion Atributos

        #region Propriedades

        public bool DeveEncerrar
        {
            get { return _DeveEncerrar; }
            set { _DeveEncerrar = value; }
        }

        public int QuantidadeLojas
        {
            get { return _QuantidadeLojas; }
        }

        public string CodigoLoja
        {
            get { return _CodigoLoja; }
        }

        private int CodigoLojaInt
        {
            // Parses the string code on every read, so "7" gives 7. While _CodigoLoja is still
            // empty, Convert.ToInt32 throws FormatException.
            get { return System.Convert.ToInt32(CodigoLoja); }
        }

        public bool LojaRodando
        {
            get;
            set;
        }

        #endregion Propriedades

        /// <summary>
        /// Swallows every failure and returns null instead. ControleLoja tests for null before
        /// using the result; LojaAtendidaPeloIPServidor relies on its own catch.
        /// </summary>
        private CfgPainelControleNegocioTO ObtemConfiguracaoPainelControle()
        {
            try
            {
                using (CfgPainelControleNegocio cfg = new CfgPainelControleNegocio(CodigoLojaInt))
                {
                    return cfg.CarregaConfiguracaoAtual();
                }
            }
            catch
            {
                return null;
            } // catch
        } // ObtemConfiguracaoPainelControle

        /// <summary>
        /// Loads the stored record first, then replaces its TO with the caller's object, so Salva
        /// writes every field of cfg exactly as given, including values set just before the call.
        /// </summary>
        private void SalvaCfgPainelControle(CfgPainelControleNegocioTO cfg)
        {
            using (CfgPainelControleNegocio cfgPainel = new CfgPainelControleNegocio(CodigoLojaInt))
            {
                cfgPainel.CarregaConfiguracaoAtual();
                cfgPainel.cfgPainelControleNegocioTO = cfg;

                cfgPainel.Salva();
            } // using
        } // SalvaCfgPainelControle

        /// <summary>
        /// Returns false without touching any field when the connection string fails validation. If
        /// loading throws, it logs the error and returns false, and fields already assigned before
        /// the throw keep their new values.
        /// </summary>
        private bool CarregaDadosCFG()
        {
            bool retorno = false;

            if (Validador.ValidaConexao(false, _StringConexao))
            {
                try
                {
                    using (ConfiguracaoAplicacaoNegocio cfgAplicacao = new ConfiguracaoAplicacaoNegocio(CodigoLojaInt))
                    {
                        cfgAplicacao.CarregaConfiguracaoAtual();
                        configuracaoDaLoja = cfgAplicacao.FConfiguracaoAplicacaoTO;
                        configuracaoDaLoja.IdentificadorMGV = cfgAplicacao.CriaIdentificadorDoMGV7(CodigoLojaInt);

                        IntervaloVerificacaoCA = configuracaoDaLoja.TempoVerificaCargaAutomatica;
                        PastaSalvarArqMIT = configuracaoDaLoja.PastaComunicacaoComMitManager;
                        // A blank or whitespace-only folder setting falls back to the default path
                        // from Funcoes.GetArquivoMITPath.
                        if (PastaSalvarArqMIT.Trim() == String.Empty)
                        {
                            PastaSalvarArqMIT = Funcoes.GetArquivoMITPath();
                        }

                    } // using

                    retorno = true;
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Verifica se esta loja répresenta a instância do Serviço Móbil que está rodando. 
        /// </summary>
        /// <param name="cfgSistema"></param>
        /// <param name="enderecos"></param>
        /// <returns></returns>
        public bool LojaAtendidaPeloIPServidor(ConfiguracaoSistemaNegocio cfgSistema, List<string> enderecos)
        {
            bool retorno = false;

            try
            {
                string ipCanal = string.Empty;
                // The centralized server configuration takes priority over the store's own panel
                // setting. If neither source applies, or the connection is invalid, ipCanal stays
                // empty and the result is false.
                if (cfgSistema != null && cfgSistema.UtilizaCfgServidoresCentralizada)
                    ipCanal = cfgSistema.IPControle.ToUpper();
                else
                {
                    if (Validador.ValidaConexao(false, _StringConexao))
                        ipCanal = ObtemConfiguracaoPainelControle().EndIpControle.ToUpper();
                } // if

                // List.Contains compares strings exactly, so an entry in enderecos matches only in
                // the upper-cased form built above.
                if (ipCanal != string.Empty && enderecos.Contains(ipCanal))
                {
                    retorno = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

            return retorno;
        } //

        /// 
        /// Esta função é executada na Thread do Controle. 
        /// 
        private void ControleLoja()
        {
            // Nullable so the first pass always differs from the panel values and builds the
            // network manager once. After that it is rebuilt only when the flag or the serial port
            // changes, or when no manager exists.
            bool? _UtilizaGerencRede = null, _UtilizaGerencRedeEthernet = null;
            int? _PortaSerialMB = null;
            bool loja_ativada = false;
            CfgPainelControleNegocioTO cfgPainel = null;
            ConfiguracaoSistemaNegocio cfgSistema = null;

            // Contador que faz a execução em um intervalo de tempo maior.
            Stopwatch sw2 = new Stopwatch();

            // Read once before the loop starts, so later changes to the ini value are not seen by
            // a running thread.
            mantemCargaDeAlterados = MgvIni.Controle_MantemCargaAlterados;

            while (threadAtiva)
            {
                try
                {
                    RequisitarAttFirmware();

                    int tempoDormir;
                    // The configuration block runs on the first pass and then at most once every
                    // 10 s. For example, passes at 0 s, 3 s and 6 s reload only at 0 s; the next
                    // reload comes on the first pass at or after 10 s.
                    if (!sw2.IsRunning || sw2.Elapsed.TotalSeconds >= 10)
                    {
                        sw2.Restart();
                        if (CarregaDadosCFG())
                        {
                            // When no system configuration is returned, cfgSistema is null. The
                            // mode then defaults to the enum value 0 and contingency counts as
                            // off.
                            ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out cfgSistema);

                            bool contigenciaApenasABase = cfgSistema != null && cfgSistema.ContigenciaAtivada;
                            EnumContingenciaModo contingenciaModo = (EnumContingenciaModo)(cfgSistema != null ? cfgSistema.ContigenciaModo : 0);

                            VerificaSeNecessitaAtualizarIdioma();

                            // Pega todos os endereços IPs utilizados por este computador. 
                            var enderecos = Funcoes.RetornaEnderecosComputador(false, true);

                            // Carrega e analiza a configuração do painel de controle.
                            // Fazemos isso aqui para que o mobile possa realiar um start do Gerenciador De Rede.
                            // IMPORTANTE: Este obgetivo só será atendido se a configuração for "linkada" com a loja selecionada, na interface. 
                            cfgPainel = ObtemConfiguracaoPainelControle();

                            if (cfgPainel != null)
                            {
                                // In inoperative contingency the network manager is closed. The
                                // suspension message is logged only on the transition from active,
                                // not on every pass.
                                if (contigenciaApenasABase &&
                                   contingenciaModo == EnumContingenciaModo.Inoperante)
                                {
                                    if (gerenciadorRede != null)
                                    {
                                        gerenciadorRede.Fecha();
                                        gerenciadorRede = null;
                                    }
                                    if (loja_ativada)
                                    {
                                        LoggerApp.GeraLog(
                                               "Contingência Inoperante ativa: suspensão de processamento da loja " + CodigoLoja,
                                               LogCategories.INFORMATION);
                                    }
                                    loja_ativada = false;
                                    // Skips this pass's sleep. On the next pass sw2 has just been
                                    // restarted and reads under 10 s, so the reload is skipped and
                                    // the normal wait runs.
                                    continue;
                                }
                                else
                                    if (cfgPainel.EndIpControle.Trim() == string.Empty && enderecos.Count > 0)
                                    {
                                        cfgPainel.EndIpControle = enderecos[0];
                                        SalvaCfgPainelControle(cfgPainel);
                                    }

                                string IPServidorLoja;
                                // Same rule as LojaAtendidaPeloIPServidor: the centralized IP wins
                                // over the panel IP. Both are upper-cased before the exact
                                // Contains match.
                                if (cfgSistema != null && cfgSistema.UtilizaCfgServidoresCentralizada)
                                    IPServidorLoja = cfgSistema.IPControle.ToUpper();
                                else
                                    IPServidorLoja = cfgPainel.EndIpControle.ToUpper();

                                if (enderecos.Contains(IPServidorLoja))
                                {
                                    // Carregar propriedades do instancia do MGV para que o serviço crie o gerenciador de redes.
                                    if(!InformacoesMGV.ModoCentral)
                                    {
                                        // A rebuild happens when no manager exists, when the
                                        // network-manager flag changes, or when the serial port
                                        // changes. If nothing changes, the existing manager is
                                        // reused.
                                        if (gerenciadorRede == null || _UtilizaGerencRede != cfgPainel.UtilizaGerencRede || _PortaSerialMB != cfgPainel.PortaSerialGerencRede)
                                        {
                                            // The old manager, if any, is shut down before a new
                                            // one replaces the field.
                                            if (gerenciadorRede != null) gerenciadorRede.Encerra();
                                            CriaGerenciadorRede(cfgPainel);
                                            _UtilizaGerencRede = cfgPainel.UtilizaGerencRede;
                                            _PortaSerialMB = cfgPainel.PortaSerialGerencRede;
                                            // Saved after CriaGerenciadorRede so that the
                                            // VersaoGerenciadorRede it wrote into cfgPainel is
                                            // persisted.
                                            SalvaCfgPainelControle(cfgPainel);
                                        }
                                    }
                                    loja_ativada = true;
                                }
                                else
                                {
                                    // This computer's addresses do not include the store's server
                                    // IP, so any manager it opened is released and queue
                                    // processing stops.
                                    if (gerenciadorRede != null)
                                    {
                                        gerenciadorRede.Fecha();
                                        gerenciadorRede = null;
                                    }
                                    loja_ativada = false;
                                } // if
                            } // if
                        }
                    } // if

                    tempoDormir = Funcoes.Sleep(1000, 3000, 1);
                    // Queue processing runs only while the store is active. A result above 1
                    // shortens the next pause to 10, passed to Funcoes.Wait like the normal value.
                    if (loja_ativada && VerificaLoja() > 1) tempoDormir = 10;
                    Funcoes.Wait(tempoDormir, ref threadAtiva);
                }
                catch (System.Exception ex)
                {
                    // Any failure deactivates the store for the next pass and pauses 1 s before
                    // retrying. The network manager is left as it was.
                    loja_ativada = false;
                    LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    Thread.Sleep(1000);
                }
            } // while
        } // ControleLoja

        private void CriaGerenciadorRede(CfgPainelControleNegocioTO cfgPainel)
        {
            // Replaces the field without closing the previous instance; ControleLoja ends the old
            // one before calling here.
            gerenciadorRede = new GerenciadorRede();
            gerenciadorRede.GeraLogDebug = MgvIni.Controle_GeraLogDebug;
            // Removing each handler before adding it leaves exactly one subscription per event on
            // the new instance.
            gerenciadorRede.OnDebugMsg -= new DebugHandler(OnDebugMsg);
            gerenciadorRede.OnDebugMsg += new DebugHandler(OnDebugMsg);
            gerenciadorRede.OnLogComunicacao -= new LogComunicacaoHandler(OnLogComunicacao);
            gerenciadorRede.OnLogComunicacao += new LogComunicacaoHandler(OnLogComunicacao);
            // Must run before SolicitaVersao, which queries the manager just initialized with the
            // panel's flag and serial port.
            gerenciadorRede.Inicializa(cfgPainel.UtilizaGerencRede, cfgPainel.PortaSerialGerencRede);
            cfgPainel.VersaoGerenciadorRede = gerenciadorRede.SolicitaVersao();
        }

        #region Logica da validacao da balanca com o mesmo ip

        private void VerificaBalancasComIpsIguais()
        {
            try
            {
                // Runs only in central mode with a central store loaded.
                if (InformacoesMGV.LojaCentral != null && InformacoesMGV.ModoCentral)
                {
                    // Runs at most once an hour. The timestamp is updated before the scan, so a
                    // scan that fails is not retried until the next hour.
                    if (DateTime.Now.Subtract(dataUltimoTesteDeBalancasComIpsIguais).TotalMinutes > 60)
                    {
                        dataUltimoTesteDeBalancasComIpsIguais = DateTime.Now;
                        
                        // Pega a lista de balanças de todas as lojas e dados para cada IP 
                        Dictionary<string, List<LojaTO>> hashBalancasPorIP = new Dictionary<string, List<LojaTO>>();
                        // Builds a map from scale IP to the stores owning a scale with that IP.
                        // Stores whose connection fails validation are left out, and scales with a
                        // null or empty IP are ignored.
                        List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas(true);
                        foreach (LojaTO loja in listaLojas)
                        {
                            if (Validador.ValidaConexao(false, loja.StringConexaoSenhaDesmascarada))
                            {
                                using (BalancaNegocio balNego = new BalancaNegocio(loja.CodigoInt))
                                {
                                    var listaLoja = balNego.SelecionaTOs(true);
                                    foreach (BalancaTO balanca in listaLoja)
                                    {
                                        if (!string.IsNullOrEmpty(balanca.EnderecoIP))
                                        {
                                            // A store is appended once per scale, so two scales of
                                            // the same store with one IP also count as a
                                            // duplicate. Its code then appears twice, as in "3,3".
                                            if (hashBalancasPorIP.ContainsKey(balanca.EnderecoIP))
                                                hashBalancasPorIP[balanca.EnderecoIP].Add(loja);
                                            else
                                            {
                                                var listaLojas2 = new List<LojaTO>();
                                                listaLojas2.Add(loja);

                                                hashBalancasPorIP.Add(balanca.EnderecoIP, listaLojas2);
                                            }
                                        } // if
                                    } // foreach
                                }
                            }
                        }


                        // Verifica se achou duplicidade de balanças 
                        bool achouBalancaDuplicada = false;
                        string formato = TraducaoAlnolor.TraduzTagCache(2002051, "");
                        string mensagem = TraducaoAlnolor.TraduzTagCache(2002052, "") + Environment.NewLine;
                        foreach (KeyValuePair<string, List<LojaTO>> purrs in hashBalancasPorIP)
                        {
                            // An IP held by a single scale is fine. Each IP with two or more
                            // entries adds one tab-indented line built from the translated format,
                            // the IP and the store codes.
                            if (purrs.Value.Count > 1)
                            {
                                string mensagemEspecifica = string.Format(formato, purrs.Key, RetornaCodigosLoja(purrs.Value));
                                mensagem += "\t" + mensagemEspecifica + Environment.NewLine;
                                achouBalancaDuplicada = true;
                            }
                        }
                        if (achouBalancaDuplicada)
                            LoggerApp.GeraLog(mensagem, LogCategories.WARNING);
                    } // if
                } // if
            } // try
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        } // VerificaBalancasComIpsIguais

        /// <summary>
        /// Every entry adds a leading comma, and Substring(1) drops the first one. Stores 2 and 5
        /// give ",2,5", returned as "2,5". It is only called with lists of at least two stores; an
        /// empty list would throw on Substring.
        /// </summary>
        private string RetornaCodigosLoja(List<LojaTO> listaLojas)
        {
            string resultado = string.Empty;
            foreach (LojaTO l in listaLojas)
                resultado += ("," + l.Codigo);
            return resultado.Substring(1);
        } // RetornaCodigosLoja
        #endregion

        private void VerificaSeNecessitaAtualizarIdioma()
        {
            try
            {
                // The language is synced only when central data exists. The central instance's
                // default language is then applied to this store's language table.
                if (LojaNegocio.RetornaDadosCentral() != null)
                {

                    //O idioma deste controle poderá ser diferente do idioma pai,
                    //então quando é uma instancia de loja multiloja, troca o idioma pelo do Ids da central
                    int idiomaCentral = TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;
                    using (IdiomaNegocio id = new IdiomaNegocio(CodigoLojaInt))
                    {
                        // Reads the store's own connection rather than the matrix, so the lookup
                        // checks languages held by this store.
                        id.UtilizaConexaoMatriz = false;
                        id.Filtro = "IDM_DEFAULT = 0";
                        // If the central language is not found under the IDM_DEFAULT = 0 filter,
                        // nothing changes.
                        if (id.Localiza(idiomaCentral))
                            id.DefineIdioma(idiomaCentral.ToString());
                    }
                } // if
            } // try
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Verifica a validade das transações específicas de cada loja,
        /// gera log para informar sobre transações vencidas e envia email.
        /// </summary>
        public void ControleValidade()
        {

            // Checks are due when the stopwatch is stopped or the interval has passed. With
            // interval 30, calls at 0, 10 and 31 minutes check at 0 and 31.
            if (!swValidade.IsRunning
                        ||
                        (swValidade.IsRunning && swValidade.Elapsed.TotalMinutes >= interValorEmMinutosValidade)
                       )
            {
                try
                {
                    bool funcThsafe = false;
                    bool podeVerificarValidade = false;

                    // The feature flag is read from the management tables, not from this store's
                    // configuration.
                    using (FuncionalidadesSistemaNegocio negoFunc = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                    {
                        funcThsafe = negoFunc.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.ControleValidaERP);
                    }

                    if (funcThsafe && configuracaoDaLoja != null)
                    {
                        interValorEmMinutosValidade = configuracaoDaLoja.IntevaloEmMinutosParaAplicarValidade;

                        // A zero or negative configured interval would make the check due on every
                        // call, so it falls back to 30 minutes.
                        if (interValorEmMinutosValidade <= 0)
                        {
                            interValorEmMinutosValidade = 30;
                        }

                        podeVerificarValidade = true;
                    }

                    if (podeVerificarValidade)
                    {
                        // Restarting before VerificaValidade means that a failing check still
                        // waits a full interval before the next attempt.
                        swValidade.Restart();
                        VerificaValidade();
                    }
                    else
                    {
                        // A stopped stopwatch makes the next call run this block again. While the
                        // feature or the configuration is missing, the flag is re-read on every
                        // call.
                        swValidade.Stop();
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(LogCategories.ERROR, e, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }
            }
        }

        private void VerificaValidade()
        {
            using (TransacaoBalancaNegocio nego = new TransacaoBalancaNegocio(CodigoLojaInt))
            {
                // Marking runs on every check, even when neither e-mail option is enabled.
                nego.MarcaTransacoesComoVencidas();

                // só envia email se todas as configurações foram habilitadas.

                if (configuracaoDaLoja.EnviaEmailProdVencidoParSupervisor)
                {
                    // Supervisor e-mail for expired items needs both the enable flag and an e-mail
                    // code. The list holds only expired transactions not yet flagged as e-mailed.
                    if (configuracaoDaLoja.CodigoEmailAvisoProdVencidoSupervisor != null)
                    {
                        List<TransacaoBalancaTO> lstVencidas = nego.RetornaTransacoesVencidasSemEnvioEmail();
                        if (lstVencidas.Count > 0)
                        {
                            string assunto = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002023);

                            string cabecalho = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002024);

                            // Obter descrição da loja para includir na mensagem enviada
                            LojaTO loja = LojaNegocio.SelecionaLojasNoBDPeloId(CodigoLojaInt, false);
                            string nomeLoja = (loja == null ? string.Empty : loja.Nome);

                            string corpo = MontaCorpoEmailValidade(lstVencidas);
                            // The header pads the store code to two digits and left-aligns the
                            // name in 50 characters. Store 7 "Centro" becomes " 07 - Centro"
                            // followed by spaces, then the item list.
                            corpo = assunto + "<br><br>" + cabecalho + string.Format(" {0:00} - {1, -50}", CodigoLojaInt, nomeLoja) + "<br><br>" + corpo;

                            FazEnvioEmail(configuracaoDaLoja.CodigoEmailAvisoProdVencidoSupervisor.Value,
                                         assunto, corpo);

                            // Flags the transactions after sending, so the next check's list
                            // excludes them and they are not e-mailed again.
                            nego.MarcaFlagEmailEnviadoNasTransacoes();

                            LoggerApp.GeraLog(
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002043) + " " + Environment.NewLine +
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002044) + " " + lstVencidas.Count.ToString() + Environment.NewLine +
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002024) + " " + CodigoLojaInt.ToString(),
                                      LogCategories.INFORMATION);
                        } // FIM: If
                    }
                }

                if (configuracaoDaLoja.AvisaVencimentoPorEmail)
                {
                    if (configuracaoDaLoja.CodigoEmailAvisoProdVencido != null)
                    {
                        // The about-to-expire list is sent to a separate e-mail code. No e-mailed
                        // flag is set on this path.
                        List<TransacaoBalancaTO> lstVencidas = nego.RetornaTransacoesQueEstaoParaVencer();
                        if (lstVencidas.Count > 0)
                        {
                            string assunto = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002033);

                            string cabecalho = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002024);

                            // Obter descrição da loja para includir na mensagem enviada
                            LojaTO loja = LojaNegocio.SelecionaLojasNoBDPeloId(CodigoLojaInt, false);
                            string nomeLoja = (loja == null ? string.Empty : loja.Nome);

                            string corpo = MontaCorpoEmailValidade(lstVencidas);
                            corpo = assunto + "<br><br>" + cabecalho + string.Format(" {0:00} - {1, -50}", CodigoLojaInt, nomeLoja) + "<br><br>" + corpo;

                            FazEnvioEmail(configuracaoDaLoja.CodigoEmailAvisoProdVencido.Value,
                                         assunto, corpo);

                            LoggerApp.GeraLog(
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002045) + " " + Environment.NewLine +
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002044) + " " + lstVencidas.Count.ToString() + Environment.NewLine +
                                      TraducaoAlnolor.ObtemInstancia().TraduzTag(2002024) + " " + CodigoLojaInt.ToString(),
                                      LogCategories.INFORMATION);

                        } // FIM: If
                    }
                }
            }
        }

        private void RequisitarAttFirmware()
        {
            try
            {
                // Under a debugger both waits shrink to 1 minute. Otherwise the store-level wait
                // is 10 minutes and the shared general wait is 60.
                int timeoutSolicitacao = Debugger.IsAttached ? 1 : 10; //em minutos
                int timeoutSolicitacaoGeral = Debugger.IsAttached ? 1 : 60; //em minutos

                //trava as chamadas de solicitação por thread caso haja alguma sincronia finalizando o sequenciador visto que pode-se fazer o download
                //direto apenas para economizar tempo.
                if (Licenciamento.GetLicenciamento().ConsultaSolicitacaoPendenteLoja(Convert.ToInt32(_CodigoLoja), ref LojasController.Instancia._integridadeRegistroSolicitacoesAtendimento) != null)
                    return;

                //Verifica se há troca de versão agendada para efetuar o download:
                List<MonitoramentoDownloadTO> listaDownload = Licenciamento.GetLicenciamento().GetAllMonitoramentoDownloadEspecifico(Convert.ToInt32(_CodigoLoja), EnumStatusMonitoramentoDonwloadSoftware.Agendado, ref LojasController.Instancia._integridadeMonitoramentoVersaoSoftware);
                // Nothing is requested while a pending service request exists for this store, or
                // when it has no download scheduled.
                if (listaDownload == null || listaDownload.Count == 0) return;

                //Verificar se é para fazer a solicitação geral agora.
                if (LojasController.Instancia.LastSolicitacaoGeral.IsRunning)
                {
                    // LastSolicitacaoGeral belongs to the shared LojasController instance. While
                    // it runs, a general request made less than 60 minutes ago blocks every store.
                    if (LojasController.Instancia.LastSolicitacaoGeral.Elapsed.TotalMinutes < timeoutSolicitacaoGeral) 
                        return;
                }

                //Verificar a outra thread
                if (LastSolicitacaoAttFirmware.IsRunning)
                {
                    // Same throttle through LastSolicitacaoAttFirmware, with the shorter 10-minute
                    // wait.
                    if (LastSolicitacaoAttFirmware.Elapsed.TotalMinutes < timeoutSolicitacao) 
                        return;
                }

                // The stopwatch is restarted only when the request is accepted, so a refused
                // request is retried on the next pass without waiting.
                if (LojasController.Instancia.SolicitaExecucaoTodasRequisicoesPendentes(Convert.ToInt32(_CodigoLoja)))
                {
                    LastSolicitacaoAttFirmware.Restart();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
        }

        private int VerificaLoja()
        {
            int lojaEmAndamento = 0;

            try
            {
                using (FilaComunicacaoNegocio negoFilaCom = new FilaComunicacaoNegocio(CodigoLojaInt))
                {
                    List<AbstractTO> pendencia = negoFilaCom.SelecionaPendencias();
                    // Verifica se existe pendência nesta loja que ainda não foi deixada na comunicação.
                    if (pendencia.Count > 0)
                    {
                        // The check and the increment happen under one lock, so two stores cannot
                        // both take the last free slot. With a maximum of 3 and 2 loading, one
                        // more starts and the next waits for a later pass.
                        bool inicarCarga = false;
                        lock (InformacoesMGV.lockTotalCargaEmAndamento)
                        {
                            // Verifica se pode iniciar a carga
                            if (InformacoesMGV.TotalLojasComCargaEmAndamento < MgvIni.Controle_MaxLojasComunicandoSimultaneamente
                                || !MgvIni.Controle_LimitarComunicacao)
                            {
                                // Every increment is matched by the decrement in the finally
                                // below, so a failed communication still frees its slot.
                                InformacoesMGV.TotalLojasComCargaEmAndamento++;
                                inicarCarga = true;
                            }
                        }

                        if (inicarCarga)
                        {
                            try
                            {
                                LoggerApp.GeraLog(string.Format("Início da carga. Loja: {0}. Lojas com carga em andamento: {1}.", CodigoLojaInt, InformacoesMGV.TotalLojasComCargaEmAndamento), LogCategories.INFORMATION);

                                // Only the first pending item is handled per call. Any others wait
                                // for later passes of the loop.
                                FilaComunicacaoTO filaComTO = (FilaComunicacaoTO)pendencia[0];

                                ExecutaComunicacaoPendente(negoFilaCom, filaComTO);

                                LoggerApp.GeraLog(string.Format("Fim da carga. Loja: {0}. Lojas com carga em andamento: {1}.", CodigoLojaInt, (InformacoesMGV.TotalLojasComCargaEmAndamento - 1).ToString()), LogCategories.INFORMATION);
                            }
                            finally
                            {
                                lock (InformacoesMGV.lockTotalCargaEmAndamento)
                                {
                                    InformacoesMGV.TotalLojasComCargaEmAndamento--;
                                }
                            }
                        }
                    }
                    else
                    {
                        //Não tem nenhuma comunicação na fila.
                        string estados = string.Format("{0}", (int)EstadoComunicacaoEnum.ERRO);
                        // With the queue empty, every entry left in the error state is moved to
                        // CONCLUIDA; the large limit keeps the query from capping how many are
                        // read.
                        const int QTDE_REGISTROS = 9999999; // Não queremos limitar a quantidade. 
                        var listaErros = negoFilaCom.SelecionaPorStatus(estados, QTDE_REGISTROS);
                        foreach (FilaComunicacaoTO filaComTO in listaErros)
                        {
                            SalvaEstadoNaFilaComunicacao(filaComTO, EstadoComunicacaoEnum.CONCLUIDA);
                        } // foreach
                    }
                } // using

                // Scheduling checks run after the queue step on every call, whether or not
                // anything was pending.
                VerificaAgendamentos();
            }
            catch (System.Exception ex)
            {
                LoggerApp.GeraLog(LogCategories.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }
            return lojaEmAndamento;
        } // VerificaLoja

        /// <summary>
        /// Consulta o estado das balanças ativas da loja, respeitando o intervalo configurado no monitor.
        /// </summary>
        /// <returns> 
        /// True = caso a consulta do estado das balanças tenha sido realizada.<BR/>
        /// False = caso contrário
        /// </returns>
        public bool VerificaEstadoBalancas()
        {
            // Utilizado para verificar se algo foi alterado, retornando o valor para quem chamou
            bool ret = false;

            ConfiguracaoMonitorNegocio cfgMonitor = null;

            try
            {
                // In central mode the monitor configuration is read with code -1 rather than the
                // store's code.
                if (InformacoesMGV.ModoCentral)
                    cfgMonitor = new ConfiguracaoMonitorNegocio(-1); // Utilizar Codigo -1 para que a instância da Base = config instância de loja 1;
                else
                    cfgMonitor = new ConfiguracaoMonitorNegocio(CodigoLojaInt);

                // Carrega as configurações do monitor da loja
                if (cfgMonitor.CarregaConfiguracaoAtualMonitor(false))
                {
                    // The query runs only when the monitor is active and at least IntervaloRefresh
                    // minutes have passed since the last successful query. For example, with 5
                    // minutes, a call 4 minutes after the last query returns false.
                    TimeSpan timeDiferenca = DateTime.Now.Subtract(ultimaVerificacaoEstado);
                    if (timeDiferenca.TotalMinutes >= cfgMonitor.Entidade.IntervaloRefresh
                        && cfgMonitor.Entidade.Ativo)
                    {
                        ret = true;

                        using (ConsultaEstadoBalancaNegocio nego = new ConsultaEstadoBalancaNegocio(CodigoLojaInt))
                        {
                            using (BalancaNegocio nBal = new BalancaNegocio(CodigoLojaInt))
                            {
                                // Only scales flagged Ativa are queried, by their numeric codes.
                                // An empty list is still passed on.
                                List<BalancaTO> lista = nBal.SelecionaTOs(true).ConvertAll<BalancaTO>(delegate(AbstractTO to) { return (BalancaTO)to; });
                                List<int> selecionados = new List<int>();
                                foreach (BalancaTO to in lista)
                                    if (to.Ativa) selecionados.Add(Convert.ToInt32(to.Codigo));

                                nego.ConsultaDetalhesBalanca(selecionados, "CONTROLE");
                                // Updated only after ConsultaDetalhesBalanca returns. If it
                                // throws, the exception reaches the caller and the next call tries
                                // again.
                                ultimaVerificacaoEstado = DateTime.Now;
                            }
                        }

                    }
                }
                else
                {
                    LoggerApp.GeraLog("Não foi possível carregar as configurações do monitor!", LogCategories.ERROR);
                }
            } // try
            finally
            {
                // Disposed in finally because cfgMonitor is created outside any using block, and
                // this method has no catch.
                if (cfgMonitor != null) cfgMonitor.Dispose();
            }

            return ret;
        } // VerificaEstadoBalancas
    }
}

/*
 * Tracks, in the tbMonitorServico table, the state of a fixed set of Windows services per host and
 * task, one row per service name, host and task. MonitoraServico reads the local service state and
 * compares it with an in-memory map of the last observed state and with the stored row. Only when
 * something changed, or the row is at least one minute old, does it ask
 * VerificaResponsabilidadeExecucaoServico whether this host is the configured one; it then saves
 * or deletes the row. That check matches configured IPs against this computer's addresses, using
 * configuration sources cached for 60 seconds behind stopwatch-guarded properties. Reads report
 * any row older than ten minutes as Desconhecida, and Entidade is shared state that
 * ConsultaServico overwrites to build its parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class MonitorServicoNegocio : AbstractNegocio
    {
        #region Properties e membros

        #region Métodos Privados

        /// <summary>
        /// This computer's addresses, reloaded when the list is empty, on first use (the stopwatch
        /// is not yet running) or after more than 60 seconds; callers match uppercased IP strings
        /// against it with an exact Contains.
        /// </summary>
        private List<String> EnderecosIPCached
        {
            get
            {
                // An empty result keeps this condition true, so a host with no addresses reloads
                // on every access rather than once a minute.
                if ((_enderecos.Count == 0)
                    || (!swEnderecosIP.IsRunning) || (swEnderecosIP.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    _enderecos = Funcoes.RetornaEnderecosComputador(true);
                    swEnderecosIP.Restart();
                }
                return _enderecos;
            }
        }

        /// <summary>
        /// The configuration arrives through the out parameter; the call's return value is ignored.
        /// A null result forces a reload on every access, which is why callers test for null.
        /// </summary>
        private ConfiguracaoSistemaNegocio CfgSistemaCached
        {
            get
            {
                if ((_cfgSistema == null) || (!swCfgSistema.IsRunning)
                    || (swCfgSistema.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out _cfgSistema);
                    swCfgSistema.Restart();
                }
                return _cfgSistema;
            }
        }

        /// <summary>
        /// Store list reloaded at most once every 60 seconds; the responsibility checks iterate it
        /// when servers are not configured centrally.
        /// </summary>
        private List<LojaTO> ListaDeLojasCached
        {
            get
            {
                if ((_listaDeLojasCached == null) || (!swCarregaLojas.IsRunning)
                    || (swCarregaLojas.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {

                    _listaDeLojasCached = LojaNegocio.RetornaListaSomenteLojas(String.Empty);
                    swCarregaLojas.Restart();
                }
                return _listaDeLojasCached;
            }
        }

        /// <summary>
        /// Each refresh builds a new instance for this business unit and loads its current monitor
        /// configuration before caching it.
        /// </summary>
        private ConfiguracaoMonitorNegocio ConfiguracaoMonitorNegocioCached
        {
            get
            {
                if ((_configuracaoMonitorNegocioCached == null)
                    || (!swCarregaCfgMonitor.IsRunning)
                    || (swCarregaCfgMonitor.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    _configuracaoMonitorNegocioCached = new ConfiguracaoMonitorNegocio(NumeroUnidadeNegocio);
                    _configuracaoMonitorNegocioCached.CarregaConfiguracaoAtualMonitor();
                    swCarregaCfgMonitor.Restart();
                }
                return _configuracaoMonitorNegocioCached;
            }            
        }

        /// <summary>
        /// Built from the common data-saving area; ContingenciaLigada reads ModoContingencia from
        /// it, so a change there is seen within about 60 seconds.
        /// </summary>
        public ConfiguracaoContingencia ConfiguracaoContingenciaCached
        {
            get
            {
                if ((_ConfiguracaoContingenciaCached == null) 
                    || (!swCarregaCfgContingencia.IsRunning)
                    || (swCarregaCfgContingencia.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    String AreaSalvacaoDados = InfoProduto.AreaSalvacaoDadosComum();
                    _ConfiguracaoContingenciaCached = new ConfiguracaoContingencia(AreaSalvacaoDados);
                    swCarregaCfgContingencia.Restart();
                }
                return _ConfiguracaoContingenciaCached;

            }
        }

        /// <summary>
        /// The stopwatch restarts before the object is built, but a null field still forces a
        /// rebuild if construction failed. Primeiro is called before the instance is returned, and
        /// VerificaResponsabilidadeExecucaoServico reads FCfgBackupTO from it.
        /// </summary>
        private CfgBackupNegocio BackupNegocioCached
        {
            get
            {
                if ((backupNegocioCached == null)
                    || (!swCarregaCfgBackup.IsRunning)
                    || (swCarregaCfgBackup.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    swCarregaCfgBackup.Restart();
                    backupNegocioCached = new CfgBackupNegocio(NumeroUnidadeNegocio);
                    backupNegocioCached.Primeiro();
                }
                return backupNegocioCached;
            }
        }

        #endregion

        /// <summary>
        /// Maps "service name - task" to the last EnumSituacaoServicoWindows seen by this instance;
        /// a key seen for the first time counts as a change.
        /// </summary>
        private Hashtable htServicos = new Hashtable();

        /// <summary>
        /// Set when the last responsibility check threw. MonitoraServico then keeps the existing
        /// row instead of deleting it, so a configuration read error does not erase the record.
        /// </summary>
        private Boolean _falhaVerificacaoResponsabilidade = false;

        #region Eventos Construtores

        /// <summary>
        /// Shared by both constructors. Chave names the key column that AtualizaDados reads back
        /// into Codigo.
        /// </summary>
        private void ConstroiClasse()
        {
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
            Entidade = new MonitorServicoTO();
            SQLObj = new tbMonitorServico();
            Tabela = SQLObj.Nome;
            Chave = "MNS_CODIGO";
        }

        public MonitorServicoNegocio()
        {
            ConstroiClasse();
        }
        public MonitorServicoNegocio(Int32 numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Properties e membros

        public MonitorServicoTO Entidade;

        private List<String> _enderecos = new List<string>();
        private Stopwatch swEnderecosIP = new Stopwatch();


        private ConfiguracaoSistemaNegocio _cfgSistema = null;
        private Stopwatch swCfgSistema = new Stopwatch();


        private List<LojaTO> _listaDeLojasCached = null;
        private Stopwatch swCarregaLojas = new Stopwatch();


        private ConfiguracaoMonitorNegocio _configuracaoMonitorNegocioCached = null;
        private Stopwatch swCarregaCfgMonitor = new Stopwatch();


        private ConfiguracaoContingencia _ConfiguracaoContingenciaCached = null;
        private Stopwatch swCarregaCfgContingencia = new Stopwatch();

        private CfgBackupNegocio backupNegocioCached = null;

        private Stopwatch swCarregaCfgBackup = new Stopwatch();

        /// <summary>
        /// One lifetime of 60 seconds applies to every cached configuration in this class.
        /// </summary>
        private struct CONSTANTES
        {
            public const Int32 CACHE_CARREGAMENTO_EM_SEGUNDOS = 60;
        }
        #endregion
        #endregion

        #region Implementações de métodos obrigatórios da classe abstrata

        /// <summary>
        /// Every parameter comes from the current Entidade, with enums passed as their Int32
        /// values, so Entidade must be filled before this is called.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            var Parametros = new[] 
            {
                Funcoes.CriaParametro("MNS_CODIGO", Entidade.Codigo),
                Funcoes.CriaParametro("MNS_DATA_ULTIMA_ATUALIZACAO", Entidade.DataUltimaAtualizacao),
                Funcoes.CriaParametro("MNS_ESTACAO", Entidade.Estacao),
                Funcoes.CriaParametro("MNS_NOME_SERVICO", Entidade.NomeServico),
                Funcoes.CriaParametro("MNS_TAREFA", (Int32) Entidade.Tarefa), 
                Funcoes.CriaParametro("MNS_SITUACAO", (Int32) Entidade.SituacaoServico)
            };
            return Parametros;

        }

        /// <summary>
        /// Only the first row is used. On an empty result the fields are cleared, which raises the
        /// empty-record event, and the data-updated event is still raised afterwards.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Entidade = MontaTO(drAtual);
                Codigo = drAtual[Chave].ToString();
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// The stored situation is replaced by the ten-minute staleness rule, so every TO built
        /// here reflects its age and not just the column value.
        /// </summary>
        private MonitorServicoTO MontaTO(DataRow drAtual)
        {
            MonitorServicoTO retorno = new MonitorServicoTO();
            retorno.Codigo = drAtual["MNS_CODIGO"].ToString();
            retorno.DataUltimaAtualizacao = Convert.ToDateTime( drAtual["MNS_DATA_ULTIMA_ATUALIZACAO"]);
            retorno.Estacao = drAtual["MNS_ESTACAO"].ToString();
            retorno.NomeServico = drAtual["MNS_NOME_SERVICO"].ToString();
            retorno.SituacaoServico = (EnumSituacaoServicoWindows)Convert.ToInt32(drAtual["MNS_SITUACAO"]);
            retorno.SituacaoServico = ObtemSituacaoAtual(retorno.DataUltimaAtualizacao, retorno.SituacaoServico);
            retorno.Tarefa = (EnumTarefaServico)Convert.ToInt32(drAtual["MNS_TAREFA"]);
            return retorno;
        }

        public override void LimpaCampos()
        {
            Entidade = new MonitorServicoTO();
            Codigo = String.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Returns null when the query yields no table, and an empty list when the table has no
        /// rows; callers test for both.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();

            string Query = SQLObj.QuerySelecionaTodos;
            var Dados = SelecionaPorQueryEstatica(Query, false);

            if (Dados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in Dados.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(drAtual));
                }
                return retorno;
            }
            return null;

        }
        #endregion

        #region Métodos Monitoramento de Servicos
        /// <summary>
        /// Os métodos abaixo são da integração com os serviços...
        /// </summary>
        public DateTime ObtemDataUltimaAtualizacaoServico(EnumServicosWindows servico, EnumTarefaServico tarefa)
        {
            // DateTime.MinValue stands in for "no row for this host, service and task".
            var registroMonitorServicoTO = ConsultaServico(servico, tarefa);
            if (registroMonitorServicoTO != null)
            {
                return registroMonitorServicoTO.DataUltimaAtualizacao;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// The service name comes from the enum's Description attribute, and the host from the
        /// current machine. Name, host and task are written into Entidade so ObtemParametros can
        /// supply them; the extra parameters it also adds are unused by this query.
        /// </summary>
        public MonitorServicoTO ConsultaServico(EnumServicosWindows servico, EnumTarefaServico tarefa)
        {
            String NomeServico = LeitorAtributo.RecuperaDescriptionAttribute(servico);
            String sql = @"SELECT * FROM [tbMonitorServico] WHERE [MNS_ESTACAO] = @MNS_ESTACAO AND [MNS_NOME_SERVICO] = @MNS_NOME_SERVICO AND [MNS_TAREFA] = @MNS_TAREFA";
            Entidade.NomeServico = NomeServico;
            Entidade.Estacao = Metodos.CapturaHost();
            Entidade.Tarefa = tarefa;
            SqlParameter[] parametros = ObtemParametros();
            DataSet RetornoConsulta = Seleciona(sql, parametros, true);

            // The result goes through MontaTO, so a row not refreshed for ten minutes comes back
            // as Desconhecida.
            if ((RetornoConsulta.Tables.Count > 0) && (RetornoConsulta.Tables[0].Rows.Count > 0))
                return MontaTO(RetornoConsulta.Tables[0].Rows[0]);

            return null;
        }

        /// <summary>
        /// Services are checked in a fixed order. The ref flag is read between calls and inside the
        /// store loops, so a caller clearing it stops the pass early.
        /// </summary>
        public void MonitoraTodosOsServicos(ref Boolean emExecucao)
        {
            MonitoraServico(EnumServicosWindows.CargaRemota, EnumTarefaServico.CargaAutomaticaRecepcao, ref emExecucao);
            if (emExecucao) MonitoraServico(EnumServicosWindows.CargaRemota, EnumTarefaServico.CargaAutomaticaEnvio, ref emExecucao);
            if (emExecucao) MonitoraServico(EnumServicosWindows.GerenciadorWeb, EnumTarefaServico.NA, ref emExecucao);
            if (emExecucao) MonitoraServico(EnumServicosWindows.GerenciadorBO, EnumTarefaServico.NA, ref emExecucao);
            if (emExecucao) MonitoraServico(EnumServicosWindows.ContingenciaRede, EnumTarefaServico.NA, ref emExecucao);
        }

        /// <summary>
        /// Contingency responsibility exists only in central mode; every other mode returns false.
        /// </summary>
        private Boolean ContingenciaLigada()
        {
            if (InformacoesMGV.ModoCentral)
                return ConfiguracaoContingenciaCached.ModoContingencia;
            else
                return false;
        }

        /// <summary>
        /// Nothing is read or written when the connection check fails.
        /// </summary>
        public void MonitoraServico(EnumServicosWindows servico, EnumTarefaServico tarefa, ref Boolean emExecucao)
        {
            if (ValidaConexao(false))
            {
                EnumSituacaoServicoWindows situacao;
                String NomeServico = LeitorAtributo.RecuperaDescriptionAttribute(servico);
                Boolean mudouSatus = false;

                /* Caso o serviço esteja instalado, verifica se ele está em execucao, ou está instalado e parado... 
                 * Se não estiver instalado... considera desconhecido...*/
                if (Funcoes.VerificaServicoInstalado(NomeServico))
                {
                    if (Funcoes.VerificaSeServicoEstaEmExecucao(NomeServico))
                        situacao = EnumSituacaoServicoWindows.EmExecucao;
                    else
                        situacao = EnumSituacaoServicoWindows.Instalado;
                }
                else
                    situacao = EnumSituacaoServicoWindows.Desconhecida;

                // Interpolating the enum yields its name, so the key for the send task reads
                // "<description> - CargaAutomaticaEnvio".
                String chave = $"{NomeServico} - {tarefa}";

                // A missing key or a different situation is recorded and counts as a change.
                if (htServicos[chave] == null || (EnumSituacaoServicoWindows)htServicos[chave] != situacao)
                {
                    htServicos[chave] = situacao;
                    mudouSatus = true;
                }


                var registroMonitorServiceoTO = ConsultaServico(servico, tarefa);
                if (registroMonitorServiceoTO == null)
                    mudouSatus = true;

                // Heartbeat: an unchanged state still refreshes a row that is at least one minute
                // old, e.g. a row 70 seconds old. This keeps rows from crossing the ten-minute
                // Desconhecida threshold while the service is up.
                if ((!mudouSatus) && registroMonitorServiceoTO != null)
                    mudouSatus = DateTime.Now.Subtract(registroMonitorServiceoTO.DataUltimaAtualizacao).TotalMinutes >= 1;

                if (mudouSatus)
                {
                    // From here the flag only means "this host is responsible": the row is saved
                    // if so, and otherwise it is deleted.
                    mudouSatus = false;
                    if (VerificaResponsabilidadeExecucaoServico(servico, tarefa, ref emExecucao))
                        mudouSatus = true;

                    if (mudouSatus)
                    {
                        // NovoRegistro tells Salva whether to insert a new row or update the one
                        // found by ConsultaServico.
                        NovoRegistro = registroMonitorServiceoTO == null;

                        if (registroMonitorServiceoTO == null)
                            registroMonitorServiceoTO = new MonitorServicoTO();

                        // Refreshing the timestamp on each save is what stops readers from
                        // treating the row as stale.
                        registroMonitorServiceoTO.DataUltimaAtualizacao = DateTime.Now;
                        registroMonitorServiceoTO.SituacaoServico = situacao;
                        registroMonitorServiceoTO.NomeServico = NomeServico;
                        registroMonitorServiceoTO.Estacao = Metodos.CapturaHost();
                        registroMonitorServiceoTO.Tarefa = tarefa;
                        Entidade = registroMonitorServiceoTO;
                        Salva();
                    }
                    else // se não estou responsavel por esse serviço, garanto que está registro não existirá no sistema.
                        if (registroMonitorServiceoTO != null && !_falhaVerificacaoResponsabilidade)
                    {
                        // Entidade still holds the name, host and task set by ConsultaServico;
                        // copying the stored code identifies the row Exclui removes. This branch
                        // is skipped when the check threw, so a read failure never deletes the
                        // record.
                        Entidade.Codigo = registroMonitorServiceoTO.Codigo;
                        Exclui();
                    }
                }
            }
        }
        /*Metodo responsavel em verificar se numa rede de estacao e servidores se aquele servidor em especifico tem responsabilidade de executar o serviço
         ou se tem DÚVIDA E NOCAO de como monitorar aquele servico, para que o monitor do Windows nao aponte o serviço errado... como desconhecido */
        private bool VerificaResponsabilidadeExecucaoServico(EnumServicosWindows servico, EnumTarefaServico tarefa, ref Boolean emExecucao)
        {
            // Returns true when one of this computer's addresses equals the IP configured for the
            // service. The failure flag is reset first, so it reflects only this call.
            String ipAVerificar = String.Empty;
            _falhaVerificacaoResponsabilidade = false;
            Boolean retorno = false;
            try
            {
                switch (servico)
                {
                    case EnumServicosWindows.CargaRemota:
                        // Reception uses the control IP, either centrally or per store; every
                        // other CargaRemota task uses the backup's responsible computer.
                        if (tarefa == EnumTarefaServico.CargaAutomaticaRecepcao)
                        {
                            if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                            {
                                ipAVerificar = Metodos.NullAsString(CfgSistemaCached.IPControle).ToUpper();

                                if (EnderecosIPCached.Contains(ipAVerificar))
                                    retorno = true;
                            }
                            else
                                foreach (LojaTO lojaAtual in ListaDeLojasCached)
                                {
                                    // A cleared run flag ends the store scan with false, leaving
                                    // the row as it is.
                                    if (!emExecucao) return false;

                                    CfgPainelControleNegocioTO config = ObtemConfiguracaoPainelControle(lojaAtual.CodigoInt);
                                    
                                    // A store whose panel configuration failed to load (null from
                                    // ObtemConfiguracaoPainelControle) is skipped, not treated as
                                    // an error.
                                    if (config == null) continue;

                                    ipAVerificar = Metodos.NullAsString(config.EndIpControle).ToUpper();

                                    // The first store whose non-empty control IP belongs to this
                                    // host makes it responsible; no later stores are read.
                                    if (ipAVerificar != String.Empty && EnderecosIPCached.Contains(ipAVerificar))
                                    {
                                        retorno = true;
                                        break;
                                    }
                                }
                        }
                        else
                        {
                            // Without any backup configuration rows no host is responsible for
                            // this task.
                            if (BackupNegocioCached.ContaRegistros() == 0)
                                return false;

                            ipAVerificar = Metodos.NullAsString(BackupNegocioCached.FCfgBackupTO.ComputadorResponsavelBackup).ToUpper();
                            retorno = EnderecosIPCached.Contains(ipAVerificar);
                        }
                        break;

                    // Same pattern, using the web-manager IP centrally or the per-store
                    // EndIpComGerencWeb.
                    case EnumServicosWindows.GerenciadorWeb:
                        if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                        {
                            ipAVerificar = Metodos.NullAsString(CfgSistemaCached.IPGerenciadorWeb).ToUpper();

                            if (EnderecosIPCached.Contains(ipAVerificar))
                                retorno = true;
                        }
                        else
                            foreach (LojaTO lojaAtual in ListaDeLojasCached)
                            {
                                if (!emExecucao) return false;

                                CfgPainelControleNegocioTO config = ObtemConfiguracaoPainelControle(lojaAtual.CodigoInt);
                                if (config == null) continue;

                                ipAVerificar = Metodos.NullAsString(config.EndIpComGerencWeb).ToUpper();

                                if (ipAVerificar != String.Empty && EnderecosIPCached.Contains(ipAVerificar))
                                {
                                    retorno = true;
                                    break;
                                }
                            }
                        break;

                    // Uses the remote-load IP centrally, or each store's application configuration
                    // otherwise.
                    case EnumServicosWindows.GerenciadorBO:
                        if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                        {
                            ipAVerificar = Metodos.NullAsString(CfgSistemaCached.IPCargaRemota).ToUpper();
                            retorno = EnderecosIPCached.Contains(ipAVerificar);
                        }
                        else
                            foreach (LojaTO lojaAtual in ListaDeLojasCached)
                            {
                                if (!emExecucao) return false;

                                // Unlike the panel configuration, an exception here is not caught
                                // per store; it reaches the outer catch, marks the check as failed
                                // and abandons the scan.
                                using (ConfiguracaoAplicacaoNegocio configAplicacao = new ConfiguracaoAplicacaoNegocio(lojaAtual.CodigoInt))
                                {
                                    ConfiguracaoAplicacaoTO config = configAplicacao.CarregaDadosAutoManager(null);
                                    if (config == null) continue;

                                    ipAVerificar = Metodos.NullAsString(config.EndIpCargaRemota).ToUpper();

                                    if (ipAVerificar != String.Empty && EnderecosIPCached.Contains(ipAVerificar))
                                    {
                                        // Breaking inside the using still disposes the
                                        // configuration object before leaving the loop.
                                        retorno = true;
                                        break;
                                    }
                                }
                            }
                        break;
                    case EnumServicosWindows.ContingenciaRede:
                        // Decided only by the contingency setting; no IP is compared.
                        return ContingenciaLigada();
                    // Any other service is never considered this host's responsibility.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The method then returns false with the flag set, so MonitoraServico neither
                // saves nor deletes the row.
                _falhaVerificacaoResponsabilidade = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return retorno;
        }

        /// <summary>
        /// Any exception while loading the configuration is reported as null, which the callers
        /// treat as "skip this store".
        /// </summary>
        private CfgPainelControleNegocioTO ObtemConfiguracaoPainelControle(Int32 _unidadeNegocio)
        {
            try
            {
                using (CfgPainelControleNegocio configPainel = new CfgPainelControleNegocio(_unidadeNegocio))
                {
                    return configPainel.CarregaConfiguracaoAtual();
                }
            }
            catch
            {

                return null;
            }
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the table has no rows; Situacao and Tarefa are
        /// exposed as integers.
        /// </summary>
        public IEnumerable<ERetornoServico> ObtemTodosServicos()
        {
            List<ERetornoServico> retorno = null;
            IEnumerable<AbstractTO> servicos = SelecionaTOs();
            if (servicos != null && servicos.Any())
            {
                retorno = new List<ERetornoServico>();
                foreach (var servicoAtual in servicos)
                {
                    MonitorServicoTO registro = (MonitorServicoTO)servicoAtual;
                    ERetornoServico rs = new ERetornoServico();
                    rs.DescricaoServico = registro.DescricaoTO;
                    rs.Estacao = registro.Estacao;
                    rs.NomeServico = registro.NomeServico;
                    rs.Situacao = (Int32)registro.SituacaoServico;
                    rs.Tarefa = (Int32)registro.Tarefa;
                    retorno.Add(rs);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Because SelecionaTOs goes through MontaTO, this also deletes rows merely older than ten
        /// minutes, not only those stored as Desconhecida.
        /// </summary>
        public void ExcluiTodosStatusServicosDesconhecidos()
        {

            List<AbstractTO> servicos = SelecionaTOs();
            if (servicos == null)
                return;
            foreach (var servicoAtual in servicos)
            {
                if ((servicoAtual as MonitorServicoTO).SituacaoServico == EnumSituacaoServicoWindows.Desconhecida)
                {
                    // Exclui acts on Entidade, so each matching TO is made current before
                    // deletion.
                    Entidade = (servicoAtual as MonitorServicoTO);
                    Exclui();
                }
            }
        }

        /// <summary>
        /// A row updated 9 minutes ago keeps its situation; at 10 minutes or more it becomes
        /// Desconhecida.
        /// </summary>
        private EnumSituacaoServicoWindows ObtemSituacaoAtual(DateTime data, EnumSituacaoServicoWindows situacao)
        {
            EnumSituacaoServicoWindows retorno = situacao;
            if (DateTime.Now.Subtract(data).TotalMinutes >= 10)
                retorno = EnumSituacaoServicoWindows.Desconhecida;
            return retorno;
        }
        #endregion
        #region Métodos Monitor de Alerta
        /// <summary>
        /// When the Atualizacao_Rapida feature is off, both lookups are skipped and the result is
        /// false. Otherwise the result is true if the store's contingency-network configuration
        /// shows monitor notifications, or the main-store configuration shows them with replication
        /// through the main store enabled.
        /// </summary>
        public static bool ExibeNotificacoesDeSincronizacao(int CodigoLoja)
        {
            bool Exibe = false, ultimaLojaPrincipal = false;

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Atualizacao_Rapida))
            {
                using (ConfiguracaoContingenciaRedeNegocio configLoja = new ConfiguracaoContingenciaRedeNegocio(CodigoLoja))
                {
                    configLoja.Primeiro();
                    Exibe = configLoja.Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor;
                }
            }

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Atualizacao_Rapida))
            {
                using (ConfiguracaoLojaPrincipalNegocio lojaPrincipal = new ConfiguracaoLojaPrincipalNegocio(CodigoLoja))
                {
                    lojaPrincipal.Primeiro();
                    ultimaLojaPrincipal = lojaPrincipal.Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor && lojaPrincipal.Entidade.HabilitaReplicacaoViaLojaPrincipal;
                }
            }

            return Exibe || ultimaLojaPrincipal;
        }

        /// <summary>
        /// Delegates to the synchronization-detail business object opened for CodigoGlobal, asking
        /// about CodigoLoja, and disposes it before returning.
        /// </summary>
        public static bool HouveFalhaNaUltimaSincronizacao(int CodigoGlobal, int CodigoLoja)
        {
            bool retorno = false;

            using (PedidoSincronizacaoDetalheNegocio pedidoDetalhe = new PedidoSincronizacaoDetalheNegocio(CodigoGlobal))
            {
                retorno = pedidoDetalhe.HouveFalhaNaUltimaSincronizacao(CodigoLoja);
            }

            return retorno;
        }
        #endregion


    }
}

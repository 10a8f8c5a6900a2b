/*
 * Keeps one row per station, service and task in the monitor table, and decides whether this
 * station is the one responsible for each service. MonitoraTodosOsServicos calls MonitoraServico
 * for five service/task pairs in a fixed order, and it checks the caller's flag between calls.
 * MonitoraServico reads the local Windows service state and compares it with an in-memory map and
 * with the stored row. It writes when the state changed, when no row exists, or when the row is at
 * least a minute old, but only if VerificaResponsabilidadeExecucaoServico matches a configured IP
 * to this computer; otherwise it deletes the row. The responsibility checks read configuration
 * through properties that reload after 60 seconds. Entidade is shared state: ConsultaServico,
 * MonitoraServico and ExcluiTodosStatusServicosDesconhecidos overwrite it before ObtemParametros,
 * Salva or Exclui run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class MonitorServicoNegocio : AbstractNegocio, IMonitorServicoNegocio, ICadastro, INegocio, IAcessoBanco
    {
        #region Atributos

        /// <summary>
        /// Maps the key "service description - task" to the last EnumSituacaoServicoWindows this
        /// instance saw, stored boxed. It lives only as long as the instance, so a new instance
        /// treats every service as changed on its first pass.
        /// </summary>
        private Hashtable htServicos = new Hashtable();
        /// <summary>
        /// Set to true only when the responsibility check threw. MonitoraServico reads it so that a
        /// failed check does not delete the stored row, while a plain "not responsible" answer
        /// does.
        /// </summary>
        private bool _falhaVerificacaoResponsabilidade = false;
        /// <summary>
        /// Each of the following backing fields pairs with one of the stopwatches below and is
        /// exposed through a property ending in Cached.
        /// </summary>
        private ConfiguracaoSistemaNegocio _cfgSistema;
        private List<LojaTO> _listaDeLojasCached;
        private List<string> _enderecos = new List<string>();
        private ConfiguracaoMonitorNegocio _configuracaoMonitorNegocioCached;
        private ConfiguracaoContingencia _ConfiguracaoContingenciaCached;
        private CfgBackupNegocio backupNegocioCached;

        /// <summary>
        /// Definições para armazenar a data da primeira solicitação de carregamento.
        /// </summary>
        private Stopwatch swEnderecosIP = new Stopwatch();
        /// <summary>
        /// Each stopwatch is restarted whenever its value is loaded. A read after more than
        /// CACHE_CARREGAMENTO_EM_SEGUNDOS reloads the value; an earlier read returns the held
        /// value.
        /// </summary>
        private Stopwatch swCfgSistema = new Stopwatch();
        private Stopwatch swCarregaLojas = new Stopwatch();
        private Stopwatch swCarregaCfgMonitor = new Stopwatch();
        private Stopwatch swCarregaCfgContingencia = new Stopwatch();
        private Stopwatch swCarregaCfgBackup = new Stopwatch();


        /// <summary>
        /// Holds only the cache lifetime shared by all six cached properties.
        /// </summary>
        private struct CONSTANTES
        {
            /// <summary>
            /// Lifetime in seconds, compared with a strict "&gt;". A value loaded at t=0 is
            /// returned unchanged at t=30 and t=60.0, and is reloaded on the first read after t=60.
            /// </summary>
            public const int CACHE_CARREGAMENTO_EM_SEGUNDOS = 60;
        }

        #endregion

        #region Propriedades

        public MonitorServicoTO Entidade { get; set; }

        /// <summary>
        /// Addresses of this computer, used as the set that configured IPs are matched against.
        /// Callers upper-case the configured value before calling List.Contains, which compares
        /// strings case-sensitively.
        /// </summary>
        private List<string> EnderecosIPCached
        {
            get
            {
                // An empty list counts as "not loaded", so if the lookup returns no addresses it
                // is repeated on every read instead of being held for 60 seconds.
                if (_enderecos.Count == 0)
                {
                    // Se a lista estiver vazia
                    _enderecos = Funcoes.RetornaEnderecosComputador(true, true);
                    swEnderecosIP.Restart();
                }
                else // Se a lista não estiver  vazia
                {
                    // Se o cron should nao estiver em execucao e o tempo decorrido for maior que o intervalo
                    if (!swEnderecosIP.IsRunning || swEnderecosIP.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                    {
                        _enderecos = Funcoes.RetornaEnderecosComputador(true, true);

                        // Reinicia o cronometro
                        swEnderecosIP.Restart();
                    }
                }
                return _enderecos;
            }
        }

        /// <summary>
        /// System configuration filled through the out parameter of VerificaControleCentralizado.
        /// Callers test it for null before use, and a null result is reloaded on every read because
        /// of the null check.
        /// </summary>
        private ConfiguracaoSistemaNegocio CfgSistemaCached
        {
            get
            {
                // The first read loads the value and starts the clock; later reads reload it only
                // after the cache lifetime has passed.
                if (_cfgSistema == null)
                {
                    // Se a lista estiver vazia
                    ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out _cfgSistema);
                    swCfgSistema.Restart();
                }
                else // Se a lista não estiver  vazia
                {
                    // Se o cron should nao estiver em execucao e o tempo decorrido for maior que o intervalo
                    if (!swCfgSistema.IsRunning || swCfgSistema.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                    {
                        ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out _cfgSistema);

                        // Reinicia o cronometro
                        swCfgSistema.Restart();
                    }
                }
                return _cfgSistema;
            }
        }
        /// <summary>
        /// List of stores used when servers are not configured centrally. A null result is reloaded
        /// on the next read; a foreach over null inside VerificaResponsabilidadeExecucaoServico
        /// would throw and be handled by that method's catch.
        /// </summary>
        private List<LojaTO> ListaDeLojasCached
        {
            get
            {
                //Se a lista estiver vazia, carrego.
                if (_listaDeLojasCached == null)
                {
                    // Se a lista estiver vazia
                    _listaDeLojasCached = LojaNegocio.RetornaListaSomenteLojas(true);
                    swCarregaLojas.Restart();
                }
                else // Se a lista não estiver  vazia
                {
                    // Se o cron should nao estiver em execucao e o tempo decorrido for maior que o intervalo
                    if (!swCarregaLojas.IsRunning || swCarregaLojas.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                    {
                        _listaDeLojasCached = LojaNegocio.RetornaListaSomenteLojas(true);

                        // Reinicia o cronometro
                        swCarregaLojas.Restart();
                    }
                }
                return _listaDeLojasCached;
            }
        }

        /// <summary>
        /// Builds a new ConfiguracaoMonitorNegocio for the current business unit and calls
        /// CarregaConfiguracaoAtualMonitor(false) on it. The instance is replaced, not refreshed in
        /// place, once the cache lifetime passes.
        /// </summary>
        private ConfiguracaoMonitorNegocio ConfiguracaoMonitorNegocioCached
        {
            get
            {
                //Se a ConfigMonitor estiver vazia, carrego.
                if (_configuracaoMonitorNegocioCached == null)
                {
                    // Se o ConfigMonitor estiver vazio
                    _configuracaoMonitorNegocioCached = new ConfiguracaoMonitorNegocio(NumeroUnidadeNegocio);
                    _configuracaoMonitorNegocioCached.CarregaConfiguracaoAtualMonitor(false);
                    swCarregaCfgMonitor.Restart();
                }
                else // Se a lista não estiver  vazia
                {
                    // Se o cron should nao estiver em execucao e o tempo decorrido for maior que o intervalo
                    if (!swCarregaCfgMonitor.IsRunning || swCarregaCfgMonitor.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                    {
                        _configuracaoMonitorNegocioCached = new ConfiguracaoMonitorNegocio(NumeroUnidadeNegocio);
                        _configuracaoMonitorNegocioCached.CarregaConfiguracaoAtualMonitor(false);

                        // Reinicia o cronometro
                        swCarregaCfgMonitor.Restart();
                    }
                }
                return _configuracaoMonitorNegocioCached;
            }
        }

        /// <summary>
        /// Public through the IConfiguracaoContingencia interface. A fresh ConfiguracaoContingencia
        /// is constructed on first read and again after each cache lifetime, and ContingenciaLigada
        /// reads ModoContingencia from it.
        /// </summary>
        public IConfiguracaoContingencia ConfiguracaoContingenciaCached
        {
            get
            {
                //Se a configuração de contingência estiver vazia, carrego.
                if (_ConfiguracaoContingenciaCached == null)
                {
                    // Se a configuração de contingência estiver vazia
                    _ConfiguracaoContingenciaCached = new ConfiguracaoContingencia();
                    swCarregaCfgContingencia.Restart();
                }
                else // Se a lista não estiver  vazia
                {
                    // Se o cron should nao estiver em execucao e o tempo decorrido for maior que o intervalo
                    if (!swCarregaCfgContingencia.IsRunning || swCarregaCfgContingencia.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                    {
                        _ConfiguracaoContingenciaCached = new ConfiguracaoContingencia();

                        // Reinicia o cronometro
                        swCarregaCfgContingencia.Restart();
                    }
                }
                return _ConfiguracaoContingenciaCached;
            }
        }

        /// <summary>
        /// Retorna a configuração do backup.
        /// </summary>
        private CfgBackupNegocio BackupNegocioCached
        {
            get
            {
                // Unlike the other properties, one condition covers both the first load and
                // expiry. The stopwatch restarts before construction, so if the constructor
                // throws, a previous instance is kept for another 60 seconds, while a null field
                // is retried on the next read.
                if (backupNegocioCached == null || !swCarregaCfgBackup.IsRunning || swCarregaCfgBackup.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                {
                    // Reinicia o cronometro
                    swCarregaCfgBackup.Restart();

                    backupNegocioCached = new CfgBackupNegocio(NumeroUnidadeNegocio);
                    // Primeiro positions the object on its first record;
                    // VerificaResponsabilidadeExecucaoServico later reads FCfgBackupTO from it.
                    backupNegocioCached.Primeiro();
                }

                return backupNegocioCached;
            }
        }
        #endregion
        #region Construtores

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public MonitorServicoNegocio()
        {
            // Both constructors share the same setup of connection choice, table object and key
            // column.
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public MonitorServicoNegocio(int numeroUnidadeNegocio) : base(numeroUnidadeNegocio)
        {
            // The unit number given here is the one passed as NumeroUnidadeNegocio to the monitor
            // and backup configuration loaders.
            ConstroiClasse();
        }

        #endregion
        #region Assinaturas herdadas

        /// <summary>
        /// Monta um Array de SqlParameter com os parametros de acordo com a classe TO.
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Maps the current Entidade to six parameters named after the table columns, with both
            // enums sent as int. ConsultaServico relies on this to supply @MNS_ESTACAO,
            // @MNS_NOME_SERVICO and @MNS_TAREFA; the other three are sent along even though its
            // query does not use them.
            return new[]
            {
                Funcoes.CriaParametro("MNS_CODIGO", Entidade.Codigo),
                Funcoes.CriaParametro("MNS_DATA_ULTIMA_ATUALIZACAO", Entidade.DataUltimaAtualizacao),
                Funcoes.CriaParametro("MNS_ESTACAO", Entidade.Estacao),
                Funcoes.CriaParametro("MNS_NOME_SERVICO",Entidade.NomeServico),
                Funcoes.CriaParametro("MNS_TAREFA",(int)Entidade.Tarefa),
                Funcoes.CriaParametro("MNS_SITUACAO",(int)Entidade.SituacaoServico)
            };
        }

        /// <summary>
        /// Método para preencher a classe de acordo com o DataSet.
        /// </summary>
        /// <param name="dados">Dataset contendo os dados atualizados.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Expects dados to hold at least one table, and only its first row is used. With rows,
            // Entidade and Codigo come from that row, and Codigo is read through the column named
            // by Chave (MNS_CODIGO).
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Entidade = MontaTO(drAtual);

                //Adicionando o código aos parametros para pesquisa.
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                // With no rows the entity is reset, which raises the empty-record event; the
                // data-updated event below is raised in both cases.
                LimpaCampos();
            }

            // Chama o método dos observadores
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Builds a TO from one row of the monitor table. The situation it returns is the stored
        /// one adjusted by ObtemSituacaoAtual, not the raw column value.
        /// </summary>
        private MonitorServicoTO MontaTO(DataRow drAtual)
        {
            MonitorServicoTO mst = new MonitorServicoTO();
            mst.Codigo = drAtual["MNS_CODIGO"].ToString();
            mst.DataUltimaAtualizacao = Convert.ToDateTime(drAtual["MNS_DATA_ULTIMA_ATUALIZACAO"]);
            mst.Estacao = drAtual["MNS_ESTACAO"].ToString();
            mst.NomeServico = drAtual["MNS_NOME_SERVICO"].ToString();
            mst.SituacaoServico = (EnumSituacaoServicoWindows)Convert.ToInt32(drAtual["MNS_SITUACAO"]);
            // Overrides the stored situation when the row is stale. A row last written at 12:00
            // and read at 12:09 keeps its stored value; read at 12:10, it reports
            // ServicoNaoInstalado.
            mst.SituacaoServico = ObtemSituacaoAtual(mst.DataUltimaAtualizacao, mst.SituacaoServico);
            mst.Tarefa = (EnumTarefaServico)Convert.ToInt32(drAtual["MNS_TAREFA"]);
            return mst;
        }

        /// <summary>
        /// Método para limpar os campos da classe de entidade.
        /// </summary>
        public override void LimpaCampos()
        {
            // Replaces the entity with an empty TO and clears Codigo before notifying observers
            // that the record is empty.
            Entidade = new MonitorServicoTO();
            Codigo = string.Empty;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Método que seleciona todos os registros e os fornece em um vetor de TO genérico.
        /// </summary>
        /// <returns>IEnumarable de TO</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Returns null when the query yields no table, and an empty list when the table has no
            // rows. Callers here test for both.
            List<AbstractTO> lista = new List<AbstractTO>();
            string query = SQLObj.QuerySelecionaTodos;

            DataSet ds = SelecionaPorQueryEstatica(query, false);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // Each row goes through MontaTO, so all returned items are MonitorServicoTO
                    // with their situation already aged.
                    lista.Add(MontaTO(drAtual));
                }

                return lista;
            }

            return null;
        }


        #endregion

        #region Métodos
        private void ConstroiClasse()
        {
            //As classes de loja devem se conectar na central de dados.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;

            //Instanciando os objetos necessários.
            Entidade = new MonitorServicoTO();
            SQLObj = new tbMonitorServico();
            Tabela = SQLObj.Nome;

            // Key column used by AtualizaDados to fill Codigo.
            Chave = "MNS_CODIGO";
        }

        /// <summary>
        /// Retorna a última data de atualização de um determinado serviço unicamente por estação.
        /// Retorna MinValue caso não encontre o servico.
        /// </summary>
        /// <param name="servico"></param>
        /// <returns></returns>
        public DateTime ObtemDataUltimaAtualizacaoServico(EnumServicosWindows servico, EnumTarefaServico tarefa)
        {
            // DateTime.MinValue is returned when no row exists for this station, service and task,
            // so any comparison with a real date treats the service as never updated.
            var resultado = ConsultaServico(servico, tarefa);
            if (resultado != null)
            {
                return resultado.DataUltimaAtualizacao;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Retorna o TO de acordo com o serviço, estação(servidor) e tarefa.
        /// </summary>
        public MonitorServicoTO ConsultaServico(EnumServicosWindows servico, EnumTarefaServico tarefa)
        {
            // The service is identified by its Description attribute. MonitoraServico stores names
            // through the same call, so lookups and writes use the same text.
            string nomeServico = LeitorAtributo.RecuperaDescriptionAttribute(servico);

            string query = "select * from tbMonitorServico " +
                            "where MNS_ESTACAO = @MNS_ESTACAO and MNS_NOME_SERVICO = @MNS_NOME_SERVICO and " +
                            " MNS_TAREFA = @MNS_TAREFA";

            // Overwrites three fields of the shared Entidade so that ObtemParametros can build the
            // filter; Codigo, date and situation keep whatever Entidade held before. After the
            // call Entidade still carries these filter values.
            Entidade.NomeServico = nomeServico;
            Entidade.Estacao = Metodos.CapturaHost();
            Entidade.Tarefa = tarefa;

            SqlParameter[] parametro = ObtemParametros();
            DataSet ds = Seleciona(query, parametro, true, false);

            // Only the first matching row is used; no row, or no table, gives null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return MontaTO(ds.Tables[0].Rows[0]);
            }
            return null;
        }
        /// <summary>
        /// Monitora todos os serviços que devem ser monitorados.
        /// </summary>
        public void MonitoraTodosOsServicos(ref bool emExecucao)
        {
            // Runs the five checks in this order. emExecucao is only read in this code, so once
            // the caller's flag is false, the remaining services in the sequence are skipped.
            MonitoraServico(EnumServicosWindows.AutoManager, EnumTarefaServico.AutoManager, ref emExecucao);
            if (emExecucao)
                MonitoraServico(EnumServicosWindows.AutoManager, EnumTarefaServico.BackupServidor, ref emExecucao);
            if (emExecucao)
                MonitoraServico(EnumServicosWindows.GerenciadorWeb, EnumTarefaServico.Nenhuma, ref emExecucao);
            if (emExecucao)
                MonitoraServico(EnumServicosWindows.CargaRemota, EnumTarefaServico.Nenhuma, ref emExecucao);
            if (emExecucao)
                MonitoraServico(EnumServicosWindows.TarefasMonitor, EnumTarefaServico.Nenhuma, ref emExecucao);
        }

        /// <summary>
        /// Detecta se a contingência está ligada
        /// </summary>
        /// <returns></returns>
        private bool ContingenciaLigada()
        {
            // The central-mode test comes first, so the contingency configuration is only loaded
            // when the system runs in central mode.
            return InformacoesMGV.ModoCentral && ConfiguracaoContingenciaCached.ModoContingencia;
        }

        /// <summary>
        /// Monitora um serviço baseado na tarefa(Servidor principal, servidor remoto).
        /// </summary>
        /// <param name="servico">Serviço a ser monitorado</param>
        /// <param name="tarefa">Tarefa que será monitorada</param>
        public void MonitoraServico(EnumServicosWindows servico, EnumTarefaServico tarefa, ref bool emExecucao)
        {
            // Nothing is read or written when the connection check fails.
            if (ValidaConexao(false))
            {
                EnumSituacaoServicoWindows situacaoAtual;

                string nomeServico = LeitorAtributo.RecuperaDescriptionAttribute(servico);
                bool salva = false;

                // The situation comes from the local machine: not installed, running, or stopped.
                if (Funcoes.VerificaServicoInstalado(nomeServico))
                {
                    if (Funcoes.VerificaSeServicoEstaEmExecucao(nomeServico))
                    {
                        situacaoAtual = EnumSituacaoServicoWindows.EmExecucao;
                    }
                    else
                    {
                        situacaoAtual = EnumSituacaoServicoWindows.Parado;
                    }
                }
                else
                {
                    situacaoAtual = EnumSituacaoServicoWindows.ServicoNaoInstalado;
                }

                // Key for the in-memory map; for a service described as "S" and task Nenhuma it is
                // "S - Nenhuma", so the same service under two tasks is tracked separately.
                string chaveHt = nomeServico + " - " + tarefa.ToString();

                // A missing key or a different situation marks the record for saving and stores
                // the new situation. The cast unboxes the stored enum.
                if (htServicos[chaveHt] == null || (EnumSituacaoServicoWindows)htServicos[chaveHt] != situacaoAtual)
                {
                    htServicos[chaveHt] = situacaoAtual;
                    salva = true;
                }

                // The stored row is always fetched, even when a save is already decided, because
                // its presence chooses between insert and delete below and supplies Codigo.
                MonitorServicoTO mstAtual = ConsultaServico(servico, tarefa);

                if (mstAtual == null)
                {
                    salva = true;
                }

                // Heartbeat rule when nothing changed. With the last write at 10:00:30, a pass at
                // 10:01:29 gives 0.98 minutes and no write; a pass at 10:01:30 gives 1.0 and
                // writes again.
                if (!salva && mstAtual != null)
                {
                    //se o tempo corrente do servidor menos o cadastrado for maior ou igual a 1 perceba que os milisegundos nunca infuenciará.
                    salva = (DateTime.Now.Subtract(mstAtual.DataUltimaAtualizacao).TotalMinutes) >= 1;
                }

                if (salva)
                {
                    // From here salva means "this station is responsible", not "something
                    // changed".
                    salva = false;

                    if (VerificaResponsabilidadeExecucaoServico(servico, tarefa, ref emExecucao))
                    {
                        salva = true;
                    }

                    if (salva)
                    {
                        // NovoRegistro is true only when no row exists for this station, service
                        // and task.
                        NovoRegistro = (mstAtual == null);

                        if (mstAtual == null)
                        {
                            mstAtual = new MonitorServicoTO();
                        }

                        // The timestamp is the local clock of this station, and MontaTO later
                        // compares it against the local clock of the reader when aging rows.
                        mstAtual.DataUltimaAtualizacao = DateTime.Now;
                        mstAtual.SituacaoServico = situacaoAtual;
                        mstAtual.NomeServico = nomeServico;
                        mstAtual.Estacao = Metodos.CapturaHost();
                        mstAtual.Tarefa = tarefa;

                        //gravando no banco

                        Entidade = mstAtual;
                        // The shared Entidade becomes the row being written before Salva runs.
                        Salva();
                    }
                    else if (mstAtual != null && !_falhaVerificacaoResponsabilidade)
                    {
                        // Not responsible, and the check did not throw: the existing row is
                        // deleted. Entidade still holds the filter values set by ConsultaServico,
                        // and only its Codigo is replaced with that of the stored row.
                        Entidade.Codigo = mstAtual.Codigo;
                        Exclui();
                    }
                }
            }
        }

        /// <summary>
        /// Verifica se a estação perante ao tipo de serviço é responsável pelo monitoramento do serviço.
        /// </summary>
        private bool VerificaResponsabilidadeExecucaoServico(EnumServicosWindows servico, EnumTarefaServico tarefa, ref bool emExecucao)
        {
            // Returns true when the IP configured for this service matches an address of this
            // computer. Centralised configuration gives a single IP from the system configuration;
            // otherwise the stores are scanned and the first match wins. Backup uses the backup
            // configuration, TarefasMonitor depends on contingency, and any other service returns
            // false.
            string enderecoIp = string.Empty;
            bool salva = false;
            // The failure flag is reset on every call, so it only reflects the most recent check.
            _falhaVerificacaoResponsabilidade = false;

            try
            {
                // Any exception in this method is logged and marked as a failed check. The result
                // is then whatever salva held at that point, which is false unless a match was
                // already found.
                switch (servico)
                {
                    case EnumServicosWindows.AutoManager:
                        if (tarefa == EnumTarefaServico.AutoManager)
                        {
                            if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                            {
                                enderecoIp = Metodos.NullAsString(CfgSistemaCached.IPControle).ToUpper();
                                if (EnderecosIPCached.Contains(enderecoIp))
                                {
                                    salva = true;
                                }
                            }
                            else
                            {
                                foreach (LojaTO loja in ListaDeLojasCached)
                                {
                                    // A cleared flag ends the scan with false and without setting
                                    // the failure flag, which MonitoraServico handles the same way
                                    // as "not responsible".
                                    if (!emExecucao) return false;
                                    var cfgPainel = ObtemConfiguracaoPainelControle(loja.CodigoInt);
                                    // A store whose panel configuration fails to load, or has no
                                    // IP, is skipped and the scan continues.
                                    enderecoIp = cfgPainel == null ? string.Empty : Metodos.NullAsString(cfgPainel.EndIpControle).ToUpper();
                                    if (enderecoIp != string.Empty)
                                    {
                                        if (EnderecosIPCached.Contains(enderecoIp))
                                        {
                                            salva = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else //BackupServidor
                        {
                            // With no backup configuration rows, no station is responsible for the
                            // backup task.
                            if (BackupNegocioCached.ContaRegistros() == 0)
                            {
                                return false;
                            }

                            // Only the computer named as responsible for backup in the first
                            // configuration record is compared.
                            enderecoIp = Metodos.NullAsString(BackupNegocioCached.FCfgBackupTO.ComputadorResponsavelBackup).ToUpper();
                            return EnderecosIPCached.Contains(enderecoIp);
                        }
                        break;
                    // Same pattern as AutoManager, using the web manager IP from central
                    // configuration or from each store's control panel.
                    case EnumServicosWindows.GerenciadorWeb:
                        if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                        {
                            enderecoIp = Metodos.NullAsString(CfgSistemaCached.IPGerenciadorWeb).ToUpper();

                            if (EnderecosIPCached.Contains(enderecoIp))
                            {
                                salva = true;
                            }
                        }
                        else
                        {
                            foreach (LojaTO loja in ListaDeLojasCached)
                            {
                                if (!emExecucao) return false;
                                var cfgPainel = ObtemConfiguracaoPainelControle(loja.CodigoInt);
                                enderecoIp = cfgPainel == null ? string.Empty : Metodos.NullAsString(cfgPainel.EndIpComGerencWeb).ToUpper();
                                if (enderecoIp != string.Empty)
                                {
                                    if (EnderecosIPCached.Contains(enderecoIp))
                                    {
                                        salva = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EnumServicosWindows.CargaRemota:
                        // In central mode the match result is assigned directly rather than only
                        // set to true.
                        if (CfgSistemaCached != null && CfgSistemaCached.UtilizaCfgServidoresCentralizada)
                        {
                            enderecoIp = Metodos.NullAsString(CfgSistemaCached.IPCargaRemota).ToUpper();
                            salva = EnderecosIPCached.Contains(enderecoIp);
                        }
                        else
                        {
                            foreach (LojaTO loja in ListaDeLojasCached)
                            {
                                if (!emExecucao) return false;
                                // The application configuration is created and disposed once per
                                // store. Unlike the panel lookup, an exception here is not handled
                                // per store and ends the whole scan in the catch below.
                                using (ConfiguracaoAplicacaoNegocio cfgAutoMng = new ConfiguracaoAplicacaoNegocio(loja.CodigoInt))
                                {
                                    var cfgAutoManager = cfgAutoMng.CarregaDadosAutoManager();

                                    if (cfgAutoManager != null)
                                    {
                                        enderecoIp = Metodos.NullAsString(cfgAutoManager.EndIpCargaRemota).ToUpper();
                                        if (enderecoIp != string.Empty)
                                        {
                                            if (EnderecosIPCached.Contains(enderecoIp))
                                            {
                                                salva = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case EnumServicosWindows.TarefasMonitor:
                        //O monitor deve rodar apenas no caso da contingência estar ligada.
                        return ContingenciaLigada() ;

                }
            }
            catch (Exception ex)
            {
                // Marks the failure so MonitoraServico keeps the existing row instead of deleting
                // it, then logs the exception under this class and method name.
                _falhaVerificacaoResponsabilidade = true;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Aplicacao, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
            }

            return salva;
        }

        /// <summary>
        /// Retorna o painel de controle por loja.
        /// Se null, erro.
        /// </summary>
        /// <param name="_unidadeNegocio"></param>
        /// <returns></returns>
        private CfgPainelControleNegocioTO ObtemConfiguracaoPainelControle(int _unidadeNegocio)
        {
            // Any exception while loading a store's panel configuration becomes null, so the store
            // loops skip that store instead of aborting.
            try
            {
                using (CfgPainelControleNegocio cfgPainel = new CfgPainelControleNegocio(_unidadeNegocio))
                {
                    return cfgPainel.CarregaConfiguracaoAtual();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lista os serviços das estações em formato de entidade de importação de serviços.
        /// </summary>
        public IEnumerable<ERetornoServico> ObtemTodosServicos()
        {
            // Returns null, not an empty sequence, when there are no rows. Situations are already
            // aged by MontaTO, and both enums are exposed as int.
            List<ERetornoServico> servicos = null;
            IEnumerable<AbstractTO> lista = SelecionaTOs();
            if (lista != null && lista.Any())
            {
                servicos = new List<ERetornoServico>();
                // The cast holds because SelecionaTOs builds every item through MontaTO.
                foreach (MonitorServicoTO mstAtual in lista)
                {
                    ERetornoServico service = new ERetornoServico();
                    service.DescricaoServico = mstAtual.DescricaoTO;
                    service.Estacao = mstAtual.Estacao;
                    service.NomeServico = mstAtual.NomeServico;
                    service.Situacao = (int)mstAtual.SituacaoServico;
                    service.Tarefa = (int)mstAtual.Tarefa;

                    servicos.Add(service);
                }
            }

            return servicos;
        }

        /// <summary>
        /// Exclui todos os status de serviços desconhecidos.
        /// </summary>
        public void ExcluiTodosStatusServicosDesconhecidos()
        {
            // Because MontaTO reports rows older than 10 minutes as ServicoNaoInstalado, this
            // deletes those stale rows as well as rows stored as not installed.
            IEnumerable<AbstractTO> tos = SelecionaTOs();
            if (tos == null)
                return;

            foreach (var item in tos)
            {
                var to = item as MonitorServicoTO;
                if (to.SituacaoServico == EnumSituacaoServicoWindows.ServicoNaoInstalado)
                {
                    // The row to delete replaces the shared Entidade before Exclui, as at the
                    // other Exclui call in MonitoraServico.
                    Entidade = item as MonitorServicoTO;
                    Exclui();
                }
            }
        }

        /// <summary>
        /// Método que retorna a situação atual de um serviço.
        /// </summary>
        private EnumSituacaoServicoWindows ObtemSituacaoAtual(DateTime data, EnumSituacaoServicoWindows situacao)
        {
            var situacaoAtual = situacao;

            // Ten minutes without an update is reported as ServicoNaoInstalado; anything more
            // recent keeps the stored situation.
            if (DateTime.Now.Subtract(data).TotalMinutes >= 10)
            {
                situacaoAtual = EnumSituacaoServicoWindows.ServicoNaoInstalado;
            }

            return situacaoAtual;
        }

        /// <summary>
        /// Método estático que verifica se deve exibir mensagens do icone do monitor no tray bar
        /// </summary>
        public static bool ExibeNotificacoesDeSincronizacao(int CodigoLoja)
        {
            // Both settings are read only when the contingency feature is active, so an inactive
            // feature always returns false. The result is true if either the network contingency
            // setting or the main-store setting asks for notifications.
            bool exibe = false;
            bool contingencia = false;

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Contingencia))
            {
                using (ConfiguracaoContingenciaRedeNegocio cfgContigenciaNegocio = new ConfiguracaoContingenciaRedeNegocio(CodigoLoja))
                {
                    cfgContigenciaNegocio.Primeiro();
                    exibe = cfgContigenciaNegocio.Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor;
                }
            }

            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Contingencia))
            {
                using (ConfiguracaoLojaPrincipalNegocio cfgContingenciaLojaPrincNeg = new ConfiguracaoLojaPrincipalNegocio(CodigoLoja))
                {
                    cfgContingenciaLojaPrincNeg.Primeiro();
                    // The main-store setting counts only when replication through the main store
                    // is also enabled.
                    contingencia = cfgContingenciaLojaPrincNeg.Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor && cfgContingenciaLojaPrincNeg.Entidade.HabilitaReplicacaoViaLojaPrincipal;
                }
            }

            return exibe || contingencia;
        }

        /// <summary>
        /// Delegates the question for CodigoLoja to a PedidoSincronizacaoDetalheNegocio built with
        /// CodigoGlobal, which is disposed before the answer is returned.
        /// </summary>
        public static bool HouveFalhaNaUltimaSincronizacao(int CodigoGlobal, int CodigoLoja)
        {
            bool falha = false;

            using (PedidoSincronizacaoDetalheNegocio psNegocio = new PedidoSincronizacaoDetalheNegocio(CodigoGlobal))
            {
                falha = psNegocio.HouveFalhaNaUltimaSincronizacao(CodigoLoja);
            }

            return falha;
        }

        #endregion

        #region Implementação de interface explícita de ICadastro

        /// <summary>
        /// Each ICadastro member below forwards to the member of the same name on this class or its
        /// base, so the interface and the class always share one value.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return this.ValorCampoSequencial;
            }
            set
            {
                this.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return this.IndiceAtual;
            }
            set
            {
                this.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return this.NovoRegistro;
            }
            set
            {
                this.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return this.Chave;
            }
            set
            {
                this.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return this.MensagemErroCadastro;
            }
            set
            {
                this.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return this.UltimaExcecao;
            }
            set
            {
                this.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return this.Ordem;
            }
            set
            {
                this.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return this.CamposCadastro;
            }
            set
            {
                this.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return this.Join;
            }
            set
            {
                this.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return this.GroupBy;
            }
            set
            {
                this.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return this.UtilizaSP;
            }
            set
            {
                this.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return this.RealizaAuditoria;
            }
            set
            {
                this.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return this.NomeCampoSequencial;
            }
            set
            {
                this.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Navigation, listing, counting and key methods of ICadastro pass their arguments
        /// unchanged to the base implementation.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        #endregion

        #region Implementação de interface explícita de IAcessoBanco

        /// <summary>
        /// Each IAcessoBanco property forwards to the inherited property of the same name.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return this.TrabalharDesconectado;
            }

            set
            {
                this.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return this.StringConexao;
            }

            set
            {
                this.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return this.Conexao;
            }

            set
            {
                this.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return this.CamposListaRegistro;
            }

            set
            {
                this.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return this.ControleTransacionalViaSQLTransaction;
            }

            set
            {
                this.ControleTransacionalViaSQLTransaction = value;
            }
        }

        /// <summary>
        /// The value exposed here is the one ConstroiClasse sets from the central modes.
        /// </summary>
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return this.UtilizaConexaoMatriz;
            }
            set
            {
                this.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return this.NumeroUnidadeNegocio;
            }

            set
            {
                this.NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// Connection, command and query methods of IAcessoBanco call the base implementation with
        /// the same arguments and return its result.
        /// </summary>
        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion

    }
}

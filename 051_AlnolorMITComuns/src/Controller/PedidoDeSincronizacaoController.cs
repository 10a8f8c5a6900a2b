/*
 * Runs store-to-store data mirroring on a background thread and lets callers queue synchronization
 * requests. Inicializa starts a thread that, until Encerra clears the shared flag, reloads the
 * mirroring configuration every 30 seconds. On each pass it creates an automatic request when none
 * is stored and an interval is active, then walks the stored requests. Manual requests (TipoPedido
 * 1) run once and move to history; automatic ones (TipoPedido 2) run when their minute or variable
 * interval has elapsed. Each run reads the chosen data types from the main store into instance
 * fields, writes them to every selected secondary store, then clears the fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.Persistencia;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.Controller
{
    /// <summary>
    /// PedidoDeSincronização
    /// </summary>
    public class PedidoDeSincronizacaoController : IDisposable
    {
        #region Singleton
        /// <summary>
        /// Set by the Instancia getter on its first read; nothing in this class sets it back to
        /// null.
        /// </summary>
        private static PedidoDeSincronizacaoController _Instancia;
        /// <summary>
        /// Singleton
        /// </summary>
        public static PedidoDeSincronizacaoController Instancia
        {
            get
            {
                if (_Instancia == null)
                    _Instancia = new PedidoDeSincronizacaoController();
                return _Instancia;
            }
        }
        #endregion

        #region Propriedades

        /// <summary>
        /// Read only by FazPedidoDeSincronizacao, for HabilitaAtualizacaoSimultanea of main-store
        /// requests, and disposed by Dispose.
        /// </summary>
        private CfgEspelhoLoja _CfgEspelhoLoja;
        /// <summary>
        /// Shared by the monitoring thread (listing, saving and deleting requests) and by
        /// FazPedidoDeSincronizacao on the caller's thread; both paths reassign its Entidade,
        /// NovoRegistro and connection properties.
        /// </summary>
        public PedidoSincronizacaoNegocio _pedidoSincronizacaoNegocio;
        /// <summary>
        /// Receives a copy of each manual request after it runs successfully, just before the
        /// request is deleted.
        /// </summary>
        private HistoricoSincronizacaoNegocio _historicoSincronizacaoNegocio;

        //propriedades utilizadas para transferência de dados para a loja secundária
        private ConfiguracaoVO _dadosCfgSenha;

        /// <summary>
        /// This field, _dadosCfgSenha above and the fields below hold main-store data from
        /// ObtemDadosLojaPrincipal until SalvaConteudosLojasSecundarias writes it. A null field
        /// means that type was not fetched, and its Salva helper skips it; ResetarDados nulls them
        /// all after each run.
        /// </summary>
        private ConfiguracaoSenhaIntercaladaVO _dadosCfgSenhaIntercalada;
        private List<DepartamentoVO> _dadosDepartamento;
        private List<MidiaVO> _dadosMidia;
        private List<ArquivoMidiaVO> _dadosArquivo;
        private List<ItemVO> _dadosItem;
        private List<CartazVO> _dadosCartaz;
        /// <summary>
        /// Price-table items are kept as a DataSet rather than a typed list and are written by
        /// SalvaItensTabela.
        /// </summary>
        private DataSet _dadosItensTabela;
        private List<TabelaPrecoVO> _dadosTabela;
        private List<NoticiaVO> _dadosNoticias;
        private List<ConteudoWebVO> _dadosConteudoWEB;
        private List<GradeVO> _dadosGrades;
        /// <summary>
        /// Filled together with _dadosGrades in the grades case and written after it.
        /// </summary>
        private DataSet _dadosConteudoGrade;

        #endregion Propriedades

        /// <summary>
        /// Replaced by each Inicializa call that passes the flag check; Encerra joins it.
        /// </summary>
        private Thread _threadMonitoramento;
        /// <summary>
        /// Milliseconds Encerra waits in Join for the loop to end before calling Abort.
        /// </summary>
        private const int _timeOutAbort = 10000;
        /// <summary>
        /// Loop condition of MonitoraServico and guard in Inicializa and Encerra; it is also passed
        /// by reference to FuncoesGerais.Wait.
        /// </summary>
        private bool _threadMonitoramentoAtiva = false;
        //Constantes
        private struct CONSTANTES
        {
            //CONSTANTES THREAD
            public const string THREAD_MONITORAMMENTO = "Thread Monitoramento Pedido";
            /// <summary>
            /// Logged when the configuration's CadastrosParaEspelhamento yields no data-type list
            /// during a run.
            /// </summary>
            public const string SEM_DADOS = "Não há dados salvos para sincronização.";

            //CONSTANTES EXCEPTION
            public const string EXCEPTION_ENUM_NAO_ENCONTRADO = "Nenhum valor do enum encontrado para a descrição '{0}'";

            /// <summary>
            /// Messages grouped by the method that uses them; FazPedidoDeSincronizacao returns the
            /// first three to its caller through its out parameter.
            /// </summary>
            public struct MENSAGEM
            {
                //CONSTANTES FAZERPEDIDO
                public const string PEDIDO_DE_SINCRONIZACAO_REALIZADO_COM_SUCESSO = "Pedido de sincronização realizado com sucesso.";

                public const string ERRO_PEDIDO_DE_SINCRONIZACAO = "Ocorreu um erro no pedido de sincronizacação";
                public const string SELECIONA_LOJA_NO_PEDIDO_DE_SINCRONIZACAO = "O usuário deve ter ao menos uma loja selecionada.";
                //CONSTANTES FAZERPEDIDOAUTOMATICO
                public const string MENSAGEM_ERRO_PEDIDO_AUTOMATICO = "Erro ao criar pedido de sincronização automático.";

                public const string MENSAGEM_SUCESSO_PEDIDO_AUTOMATICO = "Pedido de sincronização automático foi criado com sucesso.";

                //CONSTANTES PROCESSAPEDIDOSINCRONIZACAO
                public const string ERRO_EXECUTAR_INTERVALO_VARIAVEL_PRIMEIRO = "Ocorreu um erro ao executar pela primeira vez o espelhamento por intervalo variável.";

                /// <summary>
                /// The _PRIMEIRO message above is logged when a variable-interval request with no
                /// previous update fails; this one is logged when a later run fails.
                /// </summary>
                public const string ERRO_EXECUTAR_INTERVALO_VARIAVEL = "Ocorreu um erro ao executar o espelhamento por intervalo variável.";
                public const string ERRO_EXECUTAR_INTERVALO_MINUTO = "Ocorreu um erro ao executar o espelhamento de intervalo por minuto.";
                public const string ERRO_SINCRONIZACAO_MANUAL = "Erro ao executar a sincronização manual.";

                public const string SUCESSO_SINCRONIZACAO_MANUAL = "A sincronização manual foi executada com sucesso.";
            }
        }

        #region Public Methods

        /// <summary>
        /// Only builds the three business objects; no thread starts until Inicializa is called.
        /// </summary>
        public PedidoDeSincronizacaoController()
        {
            _CfgEspelhoLoja = new CfgEspelhoLoja();
            _pedidoSincronizacaoNegocio = new PedidoSincronizacaoNegocio();
            _historicoSincronizacaoNegocio = new HistoricoSincronizacaoNegocio();
        }

        /// <summary>
        /// Iniciliza o servico
        /// </summary>
        public void Inicializa()
        {
            // Prevents a second monitoring thread from starting. The same flag is the loop
            // condition in MonitoraServico, so it is set before the thread starts, and is cleared
            // by Encerra.
            if (!_threadMonitoramentoAtiva)
            {
                _threadMonitoramento = new Thread(MonitoraServico);
                // A background thread does not keep the process alive, so the process can exit
                // even if Encerra is never called.
                _threadMonitoramento.IsBackground = true;
                _threadMonitoramento.Name = CONSTANTES.THREAD_MONITORAMMENTO;
                _threadMonitoramentoAtiva = true;
                _threadMonitoramento.Start();
            }
        }

        /// <summary>
        /// Valida a execucao do Servico de Sincronização
        /// </summary>
        /// <param name="tipoDados"></param>
        /// <param name="habilitaReplicacaoViaLojaPrincipal"></param>
        /// <returns></returns>
        private bool ValidaExecucaoServico(List<string> tipoDados, bool habilitaReplicacaoViaLojaPrincipal)
        {
            // An empty type list passes. Only a missing list (a null property or the JSON text
            // null) or disabled main-store replication stops the pass.
            if (tipoDados is null || !habilitaReplicacaoViaLojaPrincipal)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Valida se existe algum pedido
        /// </summary>
        /// <returns></returns>
        private bool ExistePedido()
        {
            // Queries the stored requests again rather than reusing the list MonitoraServico has
            // just read; a null result and an empty one both count as no request.
            List<PedidoSincronizacaoVO> pedidos = _pedidoSincronizacaoNegocio.ObterListaPedidos();
            if (pedidos is null || pedidos.Count is 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Cria um pedido de espelhamento automático para caso o usuário deixe a opção automática ativa
        /// </summary>
        /// <param name="configuracaoEspelhamento"></param>
        /// <returns></returns>
        private bool CriaPedidoEspelhamento(ConfiguracaoEspelhoVO configuracaoEspelhamento)
        {
            // Data types come from a fresh ObtemConfiguracaoEspelhamento call, while stores and
            // simultaneity come from the configuration passed in. DataUltimaAtualizacao is not set
            // here, so the first interval check treats the request as never run.
            PedidoSincronizacaoVO pedidoAutomatico = new PedidoSincronizacaoVO
            {
                TipoPedido = 2,
                DataSolicitacao = DateTime.Now,
                LojasParaEspelhamento = configuracaoEspelhamento.LojasGlobalSelecionadas,
                NumeroTentativas = 0,
                Simultaneadade = configuracaoEspelhamento.HabilitaAtualizacaoSimultanea,
                Solicitante = Environment.MachineName,
                SucessoNaAtualizacao = false,
                TipoDeDados = FuncoesGerais.ObtemConfiguracaoEspelhamento().CadastrosParaEspelhamento
            };

            // Set before Salva, as in SalvaPedidoDeSincronizacao and for the history record in
            // ExecutaPedidoManual; ExecutaPedidoAutomatico saves without setting it.
            _pedidoSincronizacaoNegocio.NovoRegistro = true;
            _pedidoSincronizacaoNegocio.Entidade = pedidoAutomatico;
            bool sucessoCriaPedido = _pedidoSincronizacaoNegocio.Salva();

            if (sucessoCriaPedido)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.MENSAGEM_SUCESSO_PEDIDO_AUTOMATICO, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO, "");
            }
            else
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.MENSAGEM_ERRO_PEDIDO_AUTOMATICO, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO, "");
            }
            // MonitoraServico ignores this result, so the outcome shows only in the log.
            return sucessoCriaPedido;
        }

        /// <summary>
        /// Valida se algum intervalo automatico está ativo
        /// </summary>
        private bool IntervaloAutomaticoAtivo(ConfiguracaoEspelhoVO configuracaoEspelhamento)
        {
            // Checks only the two interval flags, not HabilitaAtualizacaoPorIntervalo. If that
            // switch is off while a flag is on, MonitoraServico creates an automatic request on
            // one pass, and ExcluiPedidosAutomaticosSeIntervaloInativo deletes it on the next.
            return configuracaoEspelhamento.IntervaloVariavelAtivo || configuracaoEspelhamento.IntervaloEmMinAtivo;
        }

        /// <summary>
        /// Obtém os tipos de dados da configuração do pedido de sincronização
        /// </summary>
        /// <returns></returns>
        private List<string> ObtemTipoDadosDaConfiguracao(ConfiguracaoEspelhoVO configuracaoEspelhamento) =>
            (configuracaoEspelhamento.CadastrosParaEspelhamento is not null) ? JsonConvert.DeserializeObject<List<string>>(configuracaoEspelhamento.CadastrosParaEspelhamento) : null;

        /// <summary>
        /// Executa o pedido manual de sincronizacão
        /// </summary>
        /// <param name="pedido"></param>
        private void ExecutaPedidoManual(PedidoSincronizacaoVO pedido, ConfiguracaoEspelhoVO configuracaoEspelhamento)
        {
            // Runs with the current configuration's stores and data types; the request's own
            // LojasParaEspelhamento and TipoDeDados are not read. On failure the request is left
            // unchanged, including NumeroTentativas, so the next pass tries it again.
            bool sucessoPedidoSincronizacao = ExecutaPedidoDeSincronizacao(configuracaoEspelhamento);
            if (sucessoPedidoSincronizacao)
            {
                // The history row is written from the updated request, and then the request is
                // deleted by its Sequencial.
                _historicoSincronizacaoNegocio.NovoRegistro = true;
                pedido.SucessoNaAtualizacao = sucessoPedidoSincronizacao;
                pedido.NumeroTentativas++;
                pedido.DataUltimaAtualizacao = DateTime.Now;
                // In the manual path UltimoIntervaloVariavel just records today's date at
                // midnight.
                pedido.UltimoIntervaloVariavel = DateTime.Now.Date;
                _historicoSincronizacaoNegocio.SalvaRegistro(pedido);
                _pedidoSincronizacaoNegocio.ExcluirPedido(pedido.Sequencial);
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.SUCESSO_SINCRONIZACAO_MANUAL, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
            }
            else
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.ERRO_SINCRONIZACAO_MANUAL, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
            }
        }

        /// <summary>
        /// Executa o pedido por intervalo de minutos
        /// </summary>
        /// <param name="pedido"></param>
        private void ExecutaIntervaloPorMinuto(PedidoSincronizacaoVO pedido, ConfiguracaoEspelhoVO configuracaoEspelhamento)
        {
            // Compared with elapsed minutes: with 15, a last update 14.5 minutes ago waits, and
            // the pass 30 seconds later, at 15.0 minutes, runs.
            int minutoSelecionado = configuracaoEspelhamento.IntervaloEmMin;
            // A request that has never been updated runs at once, without checking the interval.
            if (pedido.DataUltimaAtualizacao is not null)
            {
                if ((DateTime.Now - (DateTime)pedido.DataUltimaAtualizacao).TotalMinutes >= minutoSelecionado)
                {
                    bool sucessoPedidoSincronizacao = ExecutaPedidoDeSincronizacao(configuracaoEspelhamento);
                    // Attempts are counted on failure too, but DataUltimaAtualizacao moves only on
                    // success, so a failing request stays due and is retried on every pass.
                    pedido.SucessoNaAtualizacao = sucessoPedidoSincronizacao;
                    pedido.NumeroTentativas++;
                    if (sucessoPedidoSincronizacao)
                    {
                        pedido.DataUltimaAtualizacao = DateTime.Now;
                        pedido.UltimoIntervaloVariavel = DateTime.Now.Date;
                    }
                    else
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.ERRO_EXECUTAR_INTERVALO_MINUTO, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
                    }
                }
            }
            else
            {
                bool sucessoPedidoSincronizacao = ExecutaPedidoDeSincronizacao(configuracaoEspelhamento);
                pedido.SucessoNaAtualizacao = sucessoPedidoSincronizacao;
                pedido.NumeroTentativas++;
                if (sucessoPedidoSincronizacao)
                {
                    pedido.DataUltimaAtualizacao = DateTime.Now;
                    pedido.UltimoIntervaloVariavel = DateTime.Now.Date;
                }
                else
                {
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.ERRO_EXECUTAR_INTERVALO_MINUTO, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
                }
            }
        }

        /// <summary>
        /// Executa o pedido de sincronizacão por intervalo variável
        /// </summary>
        /// <param name="pedido"></param>
        /// <param name="configuracaoEspelhamento"></param>
        /// <param name="contadorIntervalo"></param>
        private int ExecutaIntervaloVariavel(PedidoSincronizacaoVO pedido, ConfiguracaoEspelhoVO configuracaoEspelhamento, int contadorIntervalo)
        {
            bool sucessoPedidoSincronizacao = false;
            // Only the time-of-day part of each configured DateTime is used, as a duration: a
            // value whose time is 01:30 means 1 hour 30 minutes between runs.
            DateTime tempoPrimeiroIntervalo = configuracaoEspelhamento.TempoPrimeiroIntervalo;
            DateTime tempoSegundoIntervalo = configuracaoEspelhamento.TempoSegundoIntervalo;
            DateTime tempoTerceiroIntervalo = configuracaoEspelhamento.TempoTerceiroIntervalo;

            // The list always has three entries, so the counter cycles 0, 1, 2; the modulo below
            // matters only if a larger value is passed in.
            List<TimeSpan> intervalos = new List<TimeSpan>
            {
                tempoPrimeiroIntervalo.TimeOfDay,
                tempoSegundoIntervalo.TimeOfDay,
                tempoTerceiroIntervalo.TimeOfDay
            };

            //verifica se possui alguma data de ultima atualizacao
            if (pedido.DataUltimaAtualizacao is not null)
            {
                //verifica se o tempo atual - o tempo da ultima atualizacao é maior que o intervalo da iteração (primeiro/segundo/terceiro) 
                TimeSpan timeSpan = (DateTime.Now - (DateTime)pedido.DataUltimaAtualizacao);
                // Example: intervals 01:00, 02:30 and 00:45, counter 0, last update 70 minutes
                // ago. 70 minutes is at least 1 hour, so the sync runs; on success the counter
                // becomes 1, and the next run waits 2 hours 30 minutes.
                TimeSpan intervaloDosDados = intervalos[contadorIntervalo % intervalos.Count];
                if (timeSpan >= intervaloDosDados)
                {
                    sucessoPedidoSincronizacao = ExecutaPedidoDeSincronizacao(configuracaoEspelhamento);
                    pedido.SucessoNaAtualizacao = sucessoPedidoSincronizacao;
                    pedido.NumeroTentativas++;
                    if (sucessoPedidoSincronizacao)
                    {
                        pedido.DataUltimaAtualizacao = DateTime.Now;
                        // Records now plus the interval just waited, not plus the interval that
                        // the advanced counter selects for the next run.
                        pedido.UltimoIntervaloVariavel = DateTime.Now + intervaloDosDados;
                        contadorIntervalo++;
                        // Wraps back to the first interval after the third. A failed run leaves
                        // the counter as it is, so the same interval is checked again next pass.
                        if (!(contadorIntervalo < intervalos.Count))
                        {
                            contadorIntervalo = 0;
                        }
                    }
                    else
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.ERRO_EXECUTAR_INTERVALO_VARIAVEL, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
                }
            }
            else
            {
                // With no previous update the run happens at once, and on success it takes the
                // interval at the current counter, the same way as above.
                sucessoPedidoSincronizacao = ExecutaPedidoDeSincronizacao(configuracaoEspelhamento);
                pedido.SucessoNaAtualizacao = sucessoPedidoSincronizacao;
                pedido.NumeroTentativas++;
                if (sucessoPedidoSincronizacao)
                {
                    TimeSpan intervaloDosDados = intervalos[contadorIntervalo % intervalos.Count];
                    pedido.DataUltimaAtualizacao = DateTime.Now;
                    pedido.UltimoIntervaloVariavel = DateTime.Now + intervaloDosDados;
                    contadorIntervalo++;
                    if (!(contadorIntervalo < intervalos.Count))
                    {
                        contadorIntervalo = 0;
                    }
                }
                else
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.MENSAGEM.ERRO_EXECUTAR_INTERVALO_VARIAVEL_PRIMEIRO, CategoriaLogAplicacao.ARMAZENAMENTO_SINCRONIZACAO);
            }
            // Returned rather than stored because the counter lives as a local in MonitoraServico,
            // where every automatic request in every pass shares it.
            return contadorIntervalo;
        }

        /// <summary>
        /// Executa o pedido automático configurado pelo usuário (intervalo de minutos e/ou intervalo variável)
        /// </summary>
        /// <param name="pedido"></param>
        /// <returns></returns>
        private int ExecutaPedidoAutomatico(PedidoSincronizacaoVO pedido, ConfiguracaoEspelhoVO configuracaoEspelhamento, int contadorIntervalo)
        {
            // With interval updating off, automatic requests are neither run nor saved here;
            // ExcluiPedidosAutomaticosSeIntervaloInativo removes them after the walk.
            if (configuracaoEspelhamento.HabilitaAtualizacaoPorIntervalo)
            {
                // Overwrites the stored data types with the latest configuration so the saved row
                // matches what is mirrored; the run itself reads types from the configuration, not
                // the request.
                string cadastrosParaEspelhamento = FuncoesGerais.ObtemConfiguracaoEspelhamento().CadastrosParaEspelhamento;
                if (pedido.TipoDeDados != cadastrosParaEspelhamento)
                    pedido.TipoDeDados = cadastrosParaEspelhamento;

                // When both modes are on, a successful minute run resets DataUltimaAtualizacao
                // first, so the variable check that follows sees almost no elapsed time and
                // normally waits for a later pass.
                if (configuracaoEspelhamento.IntervaloEmMinAtivo)
                    ExecutaIntervaloPorMinuto(pedido, configuracaoEspelhamento);

                if (configuracaoEspelhamento.IntervaloVariavelAtivo)
                    contadorIntervalo = ExecutaIntervaloVariavel(pedido, configuracaoEspelhamento, contadorIntervalo);

                // Saved on every call while interval updating is on, even when neither interval
                // was due, so the refreshed TipoDeDados and any attempt count are persisted.
                _pedidoSincronizacaoNegocio.Entidade = pedido;
                _pedidoSincronizacaoNegocio.Salva();
            }
            return contadorIntervalo;
        }

        /// <summary>
        /// Percorre os pedidos de sincronização
        /// </summary>
        /// <param name="pedidos"></param>
        /// <param name="configuracaoEspelhamento"></param>
        /// <param name="contadorIntervalo"></param>
        private int PercorrePedidos(List<PedidoSincronizacaoVO> pedidos, ConfiguracaoEspelhoVO configuracaoEspelhamento, int contadorIntervalo)
        {
            // A null list leaves the counter unchanged; types other than 1 and 2 are skipped
            // without any action.
            if (pedidos is null)
                return contadorIntervalo;
            else
            {
                if (pedidos.Count > 0)
                {
                    foreach (var pedido in pedidos)
                    {
                        if (pedido.TipoPedido is 1)
                            ExecutaPedidoManual(pedido, configuracaoEspelhamento);

                        if (pedido.TipoPedido is 2)
                            contadorIntervalo = ExecutaPedidoAutomatico(pedido, configuracaoEspelhamento, contadorIntervalo);
                    }
                }
            }
            return contadorIntervalo;
        }

        /// <summary>
        /// Monitora a execução do serviço
        /// </summary>
        private void MonitoraServico()
        {
            // contadorIntervalo survives across passes but restarts at 0 each time a new thread is
            // started by Inicializa.
            ConfiguracaoEspelhoVO configuracaoEspelhamento = null;
            // The connection string is set once per thread start, before the loop begins.
            _pedidoSincronizacaoNegocio.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

            bool habilitaReplicacaoViaLojaPrincipal = false;
            List<string> tipoDadosList = null;
            int contadorIntervalo = 0;

            while (_threadMonitoramentoAtiva)
            {
                try
                {
                    // Reloaded on every pass, so configuration changes take effect within about
                    // one 30-second wait without restarting the thread.
                    configuracaoEspelhamento = FuncoesGerais.ObtemConfiguracaoEspelhamento();
                    habilitaReplicacaoViaLojaPrincipal = configuracaoEspelhamento is not null && configuracaoEspelhamento.HabilitaReplicacaoLojaPrincipal;
                    // ObtemTipoDadosDaConfiguracao parses CadastrosParaEspelhamento as a JSON
                    // array of strings; a null property or the JSON text null both give null.
                    tipoDadosList = configuracaoEspelhamento is not null ? ObtemTipoDadosDaConfiguracao(configuracaoEspelhamento) : null;
                }
                catch (Exception ex)
                {
                    // Only the stack trace is logged; the cleared configuration makes the check
                    // below skip the pass.
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.StackTrace, CategoriaLogAplicacao.ERRO);
                    configuracaoEspelhamento = null;
                    tipoDadosList = null;
                }
                // An unavailable configuration, a missing type list or disabled main-store
                // replication skips the whole pass and waits 30000 milliseconds.
                if (configuracaoEspelhamento is null || !ValidaExecucaoServico(tipoDadosList, habilitaReplicacaoViaLojaPrincipal))
                {
                    FuncoesGerais.Wait(30000, ref _threadMonitoramentoAtiva);
                    continue;
                }

                try
                {
                    // Read before any automatic request is created below, so a new automatic
                    // request is first processed on the next pass.
                    List<PedidoSincronizacaoVO> pedidos = _pedidoSincronizacaoNegocio.ObterListaPedidos();

                    if (!ExistePedido() && configuracaoEspelhamento is not null)
                    {
                        bool intervaloAutomaticoAtivo = IntervaloAutomaticoAtivo(configuracaoEspelhamento);
                        if (intervaloAutomaticoAtivo)
                            CriaPedidoEspelhamento(configuracaoEspelhamento);
                    }
                    // An exception from one request, including JSON errors thrown outside
                    // ExecutaPedidoDeSincronizacao's own try, lands in the catch below and ends
                    // the walk for this pass.
                    contadorIntervalo = PercorrePedidos(pedidos, configuracaoEspelhamento, contadorIntervalo);
                    // Uses the list read above, so a request created in this pass is not removed
                    // until a later pass.
                    ExcluiPedidosAutomaticosSeIntervaloInativo(pedidos, configuracaoEspelhamento);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.StackTrace, CategoriaLogAplicacao.ERRO);
                }

                // The pause sets the cadence that the interval checks depend on: a minute or
                // variable interval is detected up to about 30 seconds, plus run time, after it
                // falls due.
                FuncoesGerais.Wait(30000, ref _threadMonitoramentoAtiva);
            }
            // Reached only after the flag is cleared; the connection is closed once the loop
            // exits.
            _pedidoSincronizacaoNegocio.FechaConexao();
        }

        private void ExcluiPedidosAutomaticosSeIntervaloInativo(List<PedidoSincronizacaoVO> pedidos, ConfiguracaoEspelhoVO configuracaoEspelhamento)
        {
            // When interval updating is off, every automatic request in the list is deleted;
            // manual requests are kept.
            if (!configuracaoEspelhamento.HabilitaAtualizacaoPorIntervalo)
            {
                foreach (var pedido in pedidos)
                {
                    if (pedido.TipoPedido == 2)
                    {
                        _pedidoSincronizacaoNegocio.ExcluirPedido(pedido.Sequencial);
                    }
                }
            }
        }

        /// <summary>
        /// Encerra o serviço
        /// </summary>
        public void Encerra()
        {
            // Only a call made while the flag is set stops the thread; Dispose runs in either
            // case.
            if (_threadMonitoramentoAtiva)
            {
                _threadMonitoramentoAtiva = false;
                // Join waits up to _timeOutAbort (10000 ms) for the loop to notice the cleared
                // flag, and Abort is called only if the thread has not finished by then.
                if (!_threadMonitoramento.Join(_timeOutAbort))
                {
                    _threadMonitoramento.Abort();
                }
            }
            Dispose();
        }

        /// <summary>
        /// Faz um pedido de sincronismo para a loja principal
        /// </summary>
        /// <param name="lojas">Lista de lojas</param>
        /// <param name="tipoDeSincronizacao">Tipo de ordem de sincronização</param>
        /// <param name="mensagem">mensagem de erro ou do tipo out</param>
        /// <returns></returns>
        public bool FazPedidoDeSincronizacao(IEnumerable<LojaVO> lojas, EnumTipoDeSincronizacao tipoDeSincronizacao, out string mensagem, TipoDePedidoEnum tipoDePedidoEnum = TipoDePedidoEnum.Manual)
        {
            // Runs on the caller's thread and points the shared business object at the global
            // SqlConnection, which is opened here and closed in the finally block.
            _pedidoSincronizacaoNegocio.Conexao = FuncoesBanco.ObtemSqlConnectionGlobal();
            _pedidoSincronizacaoNegocio.AbreConexao();
            bool iniciouComSucesso = false;
            mensagem = string.Empty;
            bool simutaneidade = false;
            bool temLojaSelecionada = true;

            try
            {
                // Simultaneity comes from _CfgEspelhoLoja only for main-store synchronizations;
                // every other type stores false.
                if (tipoDeSincronizacao == EnumTipoDeSincronizacao.LojaPrincipal)
                    simutaneidade = _CfgEspelhoLoja.Entidade.HabilitaAtualizacaoSimultanea;

                // A null or empty store list returns false with the store-selection message and
                // saves nothing.
                if (temLojaSelecionada && lojas is not null && lojas.Any())
                {
                    iniciouComSucesso = SalvaPedidoDeSincronizacao(lojas, tipoDeSincronizacao, simutaneidade, tipoDePedidoEnum);
                    if (iniciouComSucesso)
                        mensagem = CONSTANTES.MENSAGEM.PEDIDO_DE_SINCRONIZACAO_REALIZADO_COM_SUCESSO;
                    else
                        mensagem = CONSTANTES.MENSAGEM.ERRO_PEDIDO_DE_SINCRONIZACAO;
                }
                else
                {
                    mensagem = CONSTANTES.MENSAGEM.SELECIONA_LOJA_NO_PEDIDO_DE_SINCRONIZACAO;
                }
            }
            finally
            {
                _pedidoSincronizacaoNegocio.FechaConexao();
            }
            return iniciouComSucesso;
        }

        /// <summary>
        /// Salva o pedido de sincronização
        /// </summary>
        /// <param name="lojas"></param>
        /// <param name="tipoDeSincronizacao"></param>
        /// <param name="simultaneidade"></param>
        /// <returns></returns>
        private bool SalvaPedidoDeSincronizacao(IEnumerable<LojaVO> lojas, EnumTipoDeSincronizacao tipoDeSincronizacao, bool simultaneidade, TipoDePedidoEnum tipoDePedidoEnum = TipoDePedidoEnum.Manual)
        {
            // Fills the business object's current Entidade in place, so any field not assigned
            // here keeps whatever value that entity already holds.
            _pedidoSincronizacaoNegocio.Entidade.TipoDeDados = FuncoesGerais.ObtemConfiguracaoEspelhamento().CadastrosParaEspelhamento;
            _pedidoSincronizacaoNegocio.Entidade.DataSolicitacao = DateTime.Now;
            // A null DataUltimaAtualizacao makes an automatic request run on its first interval
            // check.
            _pedidoSincronizacaoNegocio.Entidade.DataUltimaAtualizacao = null;
            _pedidoSincronizacaoNegocio.Entidade.Simultaneadade = simultaneidade;
            _pedidoSincronizacaoNegocio.Entidade.Solicitante = Environment.MachineName;
            _pedidoSincronizacaoNegocio.Entidade.SucessoNaAtualizacao = false;
            // Stored as the enum's integer value, which PercorrePedidos compares with 1 for manual
            // handling and 2 for automatic handling.
            _pedidoSincronizacaoNegocio.Entidade.TipoPedido = (int)tipoDePedidoEnum;

            // Store codes are saved as a JSON array of strings: codes 3 and 7 become ["3","7"].
            List<string> codigosLojas = new List<string>();
            foreach (var loja in lojas)
            {
                codigosLojas.Add(loja.Codigo.ToString());
            }
            _pedidoSincronizacaoNegocio.Entidade.LojasParaEspelhamento = JsonConvert.SerializeObject(codigosLojas);

            _pedidoSincronizacaoNegocio.NovoRegistro = true;
            // The connection is fetched again right before Salva, after FazPedidoDeSincronizacao
            // has already set and opened it.
            _pedidoSincronizacaoNegocio.Conexao = FuncoesBanco.ObtemSqlConnectionGlobal();
            bool sucessoPedidoSincronizacao = _pedidoSincronizacaoNegocio.Salva();
            return sucessoPedidoSincronizacao;
        }

        /// <summary>
        /// Obtem os dados da Loja Principal
        /// </summary>
        /// <param name="tipoDadosEnum">Tipos de dados a obter</param>
        /// <param name="stringCnxPrincipal">String Conexão da principal</param>
        private void ObtemDadosLojaPrincipal(List<EnumOrdemDeSincronizacao> tipoDadosEnum, string stringCnxPrincipal)
        {
            // Media files serve media, posters, news and web content, so they are fetched once, on
            // the first of those types in the list.
            bool buscouMidias = false;
            foreach (var tipoDados in tipoDadosEnum)
            {
                if ((tipoDados == EnumOrdemDeSincronizacao.ImportaMidia ||
                    tipoDados == EnumOrdemDeSincronizacao.ImportaCartaz ||
                    tipoDados == EnumOrdemDeSincronizacao.ImportaNoticias ||
                    tipoDados == EnumOrdemDeSincronizacao.ImportaConteudoWEB) &&
                    !buscouMidias)
                {
                    _dadosArquivo = FuncoesGerais.ObtemArquivosMidia(stringCnxPrincipal);
                    buscouMidias = true;
                }

                // Each case replaces its fields with fresh main-store data; values not listed fall
                // to default and fetch nothing.
                switch (tipoDados)
                {
                    case EnumOrdemDeSincronizacao.ImportaConfiguracao:
                        // Both configuration parts are read together, and SalvaConfiguracaoSenha
                        // writes both only when the first one is present.
                        _dadosCfgSenha = FuncoesGerais.ObtemConfiguracao(stringCnxPrincipal);
                        _dadosCfgSenhaIntercalada = FuncoesGerais.ObtemConfiguracaoSenhaIntercalada(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaDepartamento:
                        _dadosDepartamento = FuncoesGerais.ObtemDepartamentos(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaMidia:
                        _dadosMidia = FuncoesGerais.ObtemMidias(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaItem:
                        _dadosItem = FuncoesGerais.ObtemItens(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaCartaz:
                        _dadosCartaz = FuncoesGerais.ObtemCartazes(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaTabela:
                        // The item DataSet and the table list are set together in this case;
                        // SalvaTabelasPreco uses the list again when it reloads items.
                        _dadosItensTabela = FuncoesGerais.ObtemItensTabela(stringCnxPrincipal);
                        _dadosTabela = FuncoesGerais.ObtemTabelaPrecos(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaNoticias:
                        _dadosNoticias = FuncoesGerais.ObtemNoticias(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaConteudoWEB:
                        _dadosConteudoWEB = FuncoesGerais.ObtemConteudosWeb(stringCnxPrincipal);
                        break;

                    case EnumOrdemDeSincronizacao.ImportaGrades:
                        _dadosGrades = FuncoesGerais.ObtemGrades(stringCnxPrincipal);
                        _dadosConteudoGrade = FuncoesGerais.ObtemConteudosGrade(stringCnxPrincipal);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gera uma lista de enums
        /// </summary>
        /// <param name="tipoDados"></param>
        /// <returns></returns>
        private List<EnumOrdemDeSincronizacao> ObtemTipoDadosEnum(List<string> tipoDados)
        {
            // Converts in list order. A single unknown name throws ArgumentException from
            // ObterValorEnumPorDescricao, which fails the whole run in
            // ExecutaPedidoDeSincronizacao.
            List<EnumOrdemDeSincronizacao> tipoDadosEnum = new List<EnumOrdemDeSincronizacao>();
            foreach (var item in tipoDados)
            {
                EnumOrdemDeSincronizacao valor = ObterValorEnumPorDescricao<EnumOrdemDeSincronizacao>(item);
                tipoDadosEnum.Add(valor);
            }
            return tipoDadosEnum;
        }

        /// <summary>
        /// Salva os dados obtidos da matriz nas lojas secundárias
        /// </summary>
        private void SalvaConteudosLojasSecundarias(List<string> listaLojasParaSincronizar, List<string> dadosParaIgnorar)
        {
            try
            {
                //Salva os cadastros selecionados nas lojas secundárias
                foreach (string codigoLoja in listaLojasParaSincronizar)
                {
                    // Store codes must be integer text; a parse or connection failure for one
                    // store jumps to the catch and skips the stores after it.
                    string stringCnxSecundaria = FuncoesBanco.LojaSqlConnectionPorCodigo(int.Parse(codigoLoja)).ConnectionString;

                    // Writes run in this fixed order for every store, whatever order the types
                    // were configured in, and each helper skips data not fetched for this run.
                    SalvaArquivosMidia(stringCnxSecundaria);
                    SalvaMidias(stringCnxSecundaria);
                    SalvaConfiguracaoSenha(stringCnxSecundaria);
                    SalvaDepartamentos(stringCnxSecundaria);
                    SalvaItens(stringCnxSecundaria, dadosParaIgnorar);
                    SalvaCartazes(stringCnxSecundaria);
                    SalvaTabelasPreco(stringCnxSecundaria);
                    SalvaNoticias(stringCnxSecundaria);
                    SalvaConteudosWeb(stringCnxSecundaria);
                    SalvaGrades(stringCnxSecundaria);
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so ExecutaPedidoDeSincronizacao still returns true
                // after a failure while writing a secondary store.
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.StackTrace, CategoriaLogAplicacao.ERRO);
            }
        }

        private bool ExecutaPedidoDeSincronizacao(ConfiguracaoEspelhoVO configuracao)
        {
            int lojaPrincipal = configuracao.LojaPrincipal;
            // These deserializations are outside the try, so their failures reach the caller. A
            // null store list is passed on and fails inside the catch of
            // SalvaConteudosLojasSecundarias.
            List<string> listaLojasParaSincronizar = JsonConvert.DeserializeObject<List<string>>(configuracao.LojasGlobalSelecionadas);
            List<string> tipoDados = JsonConvert.DeserializeObject<List<string>>(configuracao.CadastrosParaEspelhamento);
            try
            {
                if (tipoDados is not null)
                {
                    // Fields to ignore are passed only to SalvaItens.
                    List<string> dadosParaIgnorar = JsonConvert.DeserializeObject<List<string>>(configuracao.CamposParaIgnorar);

                    //Converte a lista de tipo de dados para enum
                    List<EnumOrdemDeSincronizacao> tipoDadosEnum = ObtemTipoDadosEnum(tipoDados);

                    //Obtem os dados da loja selecionada
                    ObtemDadosLojaPrincipal(tipoDadosEnum, FuncoesBanco.LojaSqlConnectionPorCodigo(lojaPrincipal).ConnectionString);

                    //Salva as configurações
                    SalvaConteudosLojasSecundarias(listaLojasParaSincronizar, dadosParaIgnorar);

                    //Limpa os dados
                    ResetarDados();

                    // True means type conversion and the main-store read succeeded; write failures
                    // in secondary stores do not change it.
                    return true;
                }
                else
                {
                    LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, CONSTANTES.SEM_DADOS, CategoriaLogAplicacao.ERRO);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.StackTrace, CategoriaLogAplicacao.ERRO);
            }
            finally
            {
                // Clears the fields on every exit, including after an exception, so data read for
                // one run is never written by a later run.
                ResetarDados();
            }
            return false;
        }

        /// <summary>
        /// Obtém o valor do enum pela descrição ou pelo nome do campo
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="descricao"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        private EnumOrdemDeSincronizacao ObterValorEnumPorDescricao<T>(string descricao) where T : Enum
        {
            // A member with a Description attribute matches only that text, never its field name;
            // a member without one matches by name. Comparison is exact and case-sensitive, and
            // the first match wins.
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                DescriptionAttribute descriptionAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;

                if (descriptionAttribute is not null)
                {
                    if (descriptionAttribute.Description == descricao)
                    {
                        // The value is always cast to EnumOrdemDeSincronizacao whatever T is, so
                        // the cast succeeds only when T is that enum.
                        return (EnumOrdemDeSincronizacao)field.GetValue(null);
                    }
                }
                else
                {
                    // Se não houver DescriptionAttribute, verifique o nome do campo para comparação
                    if (field.Name == descricao)
                    {
                        return (EnumOrdemDeSincronizacao)field.GetValue(null);
                    }
                }
            }

            throw new ArgumentException(string.Format(CONSTANTES.EXCEPTION_ENUM_NAO_ENCONTRADO, descricao), nameof(descricao));
        }

        /// <summary>
        /// Salva Arquivos
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaArquivosMidia(string stringCnx)
        {
            // Runs first for each store, before SalvaMidias, in the order set by
            // SalvaConteudosLojasSecundarias.
            if (_dadosArquivo is not null)
                FuncoesGerais.SalvaArquivosMidia(_dadosArquivo, stringCnx);
        }

        /// <summary>
        /// Salva Midias
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaMidias(string stringCnx)
        {
            if (_dadosMidia is not null)
                FuncoesGerais.SalvaMidias(_dadosMidia, stringCnx);
        }

        /// <summary>
        /// Salva configuração de senha
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaConfiguracaoSenha(string stringCnx)
        {
            // The interleaved-password configuration is written only when the main configuration
            // was fetched; both come from the same ImportaConfiguracao case.
            if (_dadosCfgSenha is not null)
            {
                FuncoesGerais.SalvaConfiguracaoSenha(_dadosCfgSenha, stringCnx);
                FuncoesGerais.SalvaConfiguracaoSenhaIntercalada(_dadosCfgSenhaIntercalada, stringCnx);
            }
        }

        /// <summary>
        /// Salva Departamento
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaDepartamentos(string stringCnx)
        {
            if (_dadosDepartamento is not null)
                FuncoesGerais.SalvaDepartamentos(_dadosDepartamento, stringCnx);
        }

        /// <summary>
        /// Salva Itens
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaItens(string stringCnx, List<string> dadosParaIgnorar)
        {
            // dadosParaIgnorar is the deserialized CamposParaIgnorar and is null when that JSON
            // text is null.
            if (_dadosItem is not null)
                FuncoesGerais.SalvaItens(_dadosItem, dadosParaIgnorar, stringCnx);
        }

        /// <summary>
        /// Salva cartazes
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaCartazes(string stringCnx)
        {
            if (_dadosCartaz is not null)
                FuncoesGerais.SalvaCartazes(_dadosCartaz, stringCnx);
        }

        /// <summary>
        /// Salva tabelas de preços
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaTabelasPreco(string stringCnx)
        {
            // The table list is written before the item DataSet, and CarregaItensTabelas then
            // receives the same list for this store.
            if (_dadosTabela is not null)
                FuncoesGerais.SalvaTabelasPreco(_dadosTabela, stringCnx);

            if (_dadosItensTabela is not null)
            {
                FuncoesGerais.SalvaItensTabela(_dadosItensTabela, stringCnx);
                FuncoesGerais.CarregaItensTabelas(_dadosTabela, stringCnx);
            }
        }

        /// <summary>
        /// Salva Noticias
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaNoticias(string stringCnx)
        {
            if (_dadosNoticias is not null)
                FuncoesGerais.SalvaNoticias(_dadosNoticias, stringCnx);
        }

        /// <summary>
        /// Salva Conteudos Web
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaConteudosWeb(string stringCnx)
        {
            if (_dadosConteudoWEB is not null)
                FuncoesGerais.SalvaConteudosWeb(_dadosConteudoWEB, stringCnx);
        }

        /// <summary>
        /// Salva Grade
        /// </summary>
        /// <param name="stringCnx"></param>
        private void SalvaGrades(string stringCnx)
        {
            if (_dadosGrades is not null)
                FuncoesGerais.SalvaGrades(_dadosGrades, stringCnx);

            // Grade content is written after the grades, each guarded separately, so one may be
            // written without the other.
            if (_dadosConteudoGrade is not null)
                FuncoesGerais.SalvaConteudosGrade(_dadosConteudoGrade, stringCnx);
        }

        /// <summary>
        /// Limpa os dados
        /// </summary>
        private void ResetarDados()
        {
            // A new _dados field needs its own line here, or its data would stay set and be
            // written again by the next run.
            _dadosCfgSenha = null;
            _dadosCfgSenhaIntercalada = null;
            _dadosDepartamento = null;
            _dadosMidia = null;
            _dadosArquivo = null;
            _dadosItem = null;
            _dadosCartaz = null;
            _dadosItensTabela = null;
            _dadosTabela = null;
            _dadosNoticias = null;
            _dadosConteudoWEB = null;
            _dadosGrades = null;
            _dadosConteudoGrade = null;
        }

        #endregion Public Methods

        #region Descarte

        /// <summary>
        /// Set only when Dispose runs with disposing true, which is the only way this class calls
        /// it.
        /// </summary>
        private bool _disposed = false;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (_disposed == false)
            {
                if (disposing)
                {
                    // Disposing does not stop the monitoring thread; Encerra stops it first and
                    // then calls Dispose.
                    if (_pedidoSincronizacaoNegocio is not null)
                        _pedidoSincronizacaoNegocio.Dispose();
                    if (_CfgEspelhoLoja is not null)
                        _CfgEspelhoLoja.Dispose();

                    _disposed = true;
                }
            }
        }

        #endregion Descarte
    }
}

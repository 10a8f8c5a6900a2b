using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using System.Threading;
using System.Diagnostics;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Formularios.UserControlsMonitor
{
    /// <summary>
    /// Controle que mostra a lista de Serviços do Windows do MGV 6XX
    /// </summary>
    public partial class ucServicosWindows : UserControl
    {
        private bool threadAtiva = false;
        private Thread thReadMonitor;
        private ConfiguracaoContingencia _ConfiguracaoContingenciaCached;

        private Stopwatch swSobeServicos = new Stopwatch();

        private Stopwatch swCarregaCfgMonitor = new Stopwatch();
        private ConfiguracaoMonitorNegocio _configuracaoMonitorNegocioCached = null;
        private Stopwatch swCarregaCfgSistema = new Stopwatch();
        private ConfiguracaoSistemaNegocio _configuracaoSistemaNegocioCached = null;
        private Stopwatch swCarregaCfgContingencia = new Stopwatch();

        private struct CONSTANTES
        {
            /// <summary>
            /// Tempo de cache em segundos dos carregamentos para não sobrecarregar as configurações
            /// </summary>
            public const int CACHE_CARREGAMENTO_EM_SEGUNDOS = 60;
        }

        #region Construtor
        /// <summary>
        /// Construtor
        /// </summary>
        public ucServicosWindows()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Evento que notifica outros componentes que existe um serviço inativo
        /// podendo acionar notificações de problema
        /// </summary>
        public event EventHandler onIniciaNotificacaoProblema;

        /// <summary>
        /// Evento que notifica outros componentes que todos os serviços estão ativos
        /// podendo parar notificações de problema
        /// </summary>
        public event EventHandler onInterrompeNotificacaoProblema;

        private ConfiguracaoMonitorNegocio ConfiguracaoMonitorNegocioCached
        {
            // The value is reloaded on first access and whenever it is more than 60 seconds old.
            // It is read from the monitor thread on each cycle.
            get
            {
                //se for null ou não estiver sendo executado o stopwatch ou já for maior que o tempo atual
                if (_configuracaoMonitorNegocioCached == null || !swCarregaCfgMonitor.IsRunning || swCarregaCfgMonitor.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                {
                    _configuracaoMonitorNegocioCached = new ConfiguracaoMonitorNegocio(RetornaCodigoLoja());
                    _configuracaoMonitorNegocioCached.CarregaConfiguracaoAtualMonitor(false);
                    swCarregaCfgMonitor.Restart();
                }
                return _configuracaoMonitorNegocioCached;
            }
        }

        private ConfiguracaoSistemaNegocio ConfiguracaoSistemaNegocioCached
        {
            // Same 60-second reload rule as the monitor configuration.
            get
            {
                //se for null ou não estiver sendo executado o stopwatch ou já for maior que o tempo atual
                if (_configuracaoSistemaNegocioCached == null || !swCarregaCfgSistema.IsRunning || swCarregaCfgSistema.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                {
                    _configuracaoSistemaNegocioCached = new ConfiguracaoSistemaNegocio(RetornaCodigoLoja());
                    _configuracaoSistemaNegocioCached.CarregaConfiguracaoAtual();
                    swCarregaCfgSistema.Restart();
                }
                return _configuracaoSistemaNegocioCached;
            }
        }

        /// <summary>
        /// Propriedade que retorna do cache a configuração da área de configuração da contingência
        /// usa o período de cache de segundos definido em CACHE_CARREGAMENTO_EM_SEGUNDOS, para cada vez que se acessa
        /// o configurações ele recarrega para poder se manter atualizado de valores
        /// </summary>
        public ConfiguracaoContingencia ConfiguracaoContingenciaCached
        {
            // Same 60-second reload rule; the area code is read again on each reload.
            get
            {
                //se for null ou não estiver sendo executado o stopwatch ou já for maior que o tempo atual
                if (_ConfiguracaoContingenciaCached == null || !swCarregaCfgContingencia.IsRunning || swCarregaCfgContingencia.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS)
                {
                    //codigo da área da contingência logada
                    string areaConta = InfoProduto.AreaSalvacaoDadosComum();

                    //chama a classe com informações das configurações de contingência
                    _ConfiguracaoContingenciaCached = new ConfiguracaoContingencia(areaConta);
                    swCarregaCfgContingencia.Restart();
                }
                return _ConfiguracaoContingenciaCached;
            }
        }

        #region Métodos
        /// <summary>
        /// inicia os controles e atribui eventos
        /// </summary>
        public void Inicializa()
        {
            // These replace the designer placeholder headers with translated texts.
            clServico.HeaderText = TraducaoAlnolor.TraduzTagCache(120021);
            clTarefa.HeaderText = TraducaoAlnolor.TraduzTagCache(120043);
            clSituacao.HeaderText = TraducaoAlnolor.TraduzTagCache(120044);
            clEstacao.HeaderText = TraducaoAlnolor.TraduzTagCache(120045);
            clData.HeaderText = TraducaoAlnolor.TraduzTagCache(120046);

            // A background thread does not keep the process alive when the form closes.
            thReadMonitor = new Thread(Processa);
            thReadMonitor.IsBackground = true;
            // This flag is cleared by Finaliza to end the loop.
            threadAtiva = true;
            thReadMonitor.Start();
        }

        /// <summary>
        /// Finaliza atividades de thread
        /// </summary>
        public void Finaliza()
        {
            // This only clears the flag. The thread finishes its current step, leaves the loop and
            // disposes the business object.
            threadAtiva = false;
        }

        /// <summary>
        /// Processa a exibição dos serviços no monitor, monitorando o tempo máximo que um serviço pode estar desativado
        /// disparando evento de alerta.
        /// </summary>
        private void Processa()
        {
            // Only the designer columns are shown; properties of MonitorServicoTO without a column
            // stay hidden.
            dgvServicos.AutoGenerateColumns = false;
            int codigoLoja = RetornaCodigoLoja();
            MonitorServicoNegocio monitorServicoNegocio = new MonitorServicoNegocio(codigoLoja);
            Stopwatch loopTime = new Stopwatch();
            loopTime.Restart();
            // Alerts stay off until TempoAlertaServicos minutes after the thread starts. This
            // gives the services time to come up after the monitor opens.
            swSobeServicos.Restart();
            while (threadAtiva)
            {
                try
                {
                    var lista = monitorServicoNegocio.SelecionaTOs().ConvertAll(o => (MonitorServicoTO)o);

                    bool preenche = true;
                    if (dgvServicos.DataSource != null)
                    {
                        // The sum is order-independent, so the same rows in a new order give the
                        // same value and the grid is not rebound. Example: Codigo 2, a
                        // 10-character name, situation 1, a 5-character station and OADate
                        // 45000.25 add 200000 + 45000.25 + 10 + 1 + 5 = 245016.25.
                        preenche = !(CriaHash(lista) == CriaHash(dgvServicos.DataSource as List<MonitorServicoTO>));
                    }
                    if (preenche)
                    {
                        // Invoke runs on the UI thread and blocks this thread until the grid
                        // update finishes.
                        Invoke((MethodInvoker)(() =>
                        {
                            // The selected row index is carried over the rebind. If the new list
                            // is shorter, nothing stays selected. With no prior selection, row 0
                            // is selected when rows exist.
                            int row = 0;

                            if (dgvServicos.DataSource != null && dgvServicos.SelectedRows.Count > 0)
                                row = dgvServicos.SelectedRows[0].Index;

                            dgvServicos.DataSource = lista;
                            dgvServicos.ClearSelection();

                            if (row < dgvServicos.Rows.Count)
                            {
                                dgvServicos.Rows[row].Selected = true;
                                dgvServicos.FirstDisplayedScrollingRowIndex = row;
                            }
                        }));
                    }
                    // Passed by ref so the callee sees the flag turn false while it runs.
                    MonitoraServicos(ref threadAtiva);
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
                finally
                {
                    //deixa a thread em execução para consumir menos CPU
                    while (loopTime.Elapsed.TotalSeconds < 10 && threadAtiva) Thread.Sleep(100);
                    loopTime.Restart();
                }
            }
            // Runs only after the loop ends.
            monitorServicoNegocio.Dispose();
        }

        /// <summary>
        /// Retorna o codigo da loja - se for central retorna -1
        /// </summary>
        /// <returns></returns>
        private int RetornaCodigoLoja()
        {
            // Outside central mode, the first store in the list is used, so at least one store
            // must exist.
            int codigoLoja;
            if (InformacoesMGV.ModoCentral)
                codigoLoja = -1;
            else
                codigoLoja = LojaNegocio.RetornaListaSomenteLojas()[0].CodigoInt;
            return codigoLoja;
        }

        /// <summary>
        /// Método monitora se os serviços do Windows estão ativos, caso esteja inativos por mais do tempo de alerta configurado, dispara
        /// uma ativação de notificação de problema para loja
        /// </summary>
        /// <param name="threadAtiva">Informa se a thread principal está ativa, saindo ela já é interrompido o monitoramento como serviços</param>
        private void MonitoraServicos(ref bool threadAtiva)
        {
            // With monitoring disabled, the stop event is raised on every cycle and nothing else
            // is checked.
            if (!ConfiguracaoMonitorNegocioCached.Entidade.Ativo)
            {
                if (onInterrompeNotificacaoProblema != null)
                {
                    Invoke((MethodInvoker)(() => { onInterrompeNotificacaoProblema.Invoke(this, new EventArgs()); }));
                }
                return;
            }

            //define o valor, caso esteja carregando os serviços não valida o tempo - só o faz passando o tempo ao método
            int tempoMinutos = 0;
            // During that grace period 0 is passed; after it, the configured tolerance is passed.
            if (swSobeServicos.IsRunning && swSobeServicos.Elapsed.TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos)
                tempoMinutos = ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos;
            //retorna se tudo está ok
            bool serviceTesteOk = true;
            //se não for na versão global cliente
            if (!InformacoesMGV.VersaoMGVGlobalClient)
                serviceTesteOk = Funcoes.MonitoraServicosMGV6(ref threadAtiva, tempoMinutos);
            //monitora os serviços, para ver se precisa fica condicionado ao tempo também
            //verificar se não está sendo carregados os serviços há muito tempo ou a tela tenha demorado muito para carregar
            List<MonitorServicoTO> fonte = dgvServicos.DataSource as List<MonitorServicoTO>;

            // No event is raised until a list has been bound to the grid.
            if (fonte != null)
            {
                //se já foi maior ou igual ao tempo de tolerância ativa os tratamentos
                if (swSobeServicos.Elapsed.TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos)
                {
                    //se a lista estiver vazia é porque nenhum serviço está parado
                    var servicosInativos = fonte.Where(o => o.SituacaoServico == EnumSituacaoServicoWindows.Inativo && DateTime.Now.Subtract(o.DataUltimaAtualizacao).TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos).ToList();
                    // One of these two events is raised on every cycle, about every 10 seconds,
                    // even when nothing changed. Handlers must accept repeated calls.
                    if (servicosInativos.Count > 0 || !serviceTesteOk)
                    {
                        if (onIniciaNotificacaoProblema != null)
                        {
                            Invoke((MethodInvoker)(() => { onIniciaNotificacaoProblema.Invoke(this, new EventArgs()); }));
                        }
                    }
                    else
                    {
                        if (onInterrompeNotificacaoProblema != null)
                        {
                            Invoke((MethodInvoker)(() => { onInterrompeNotificacaoProblema.Invoke(this, new EventArgs()); }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cria um hash com base nas informações da lista
        /// </summary>
        /// <param name="lista"></param>
        /// <returns></returns>
        private double CriaHash(List<MonitorServicoTO> lista)
        {
            double valor = 0;
            if (lista != null)
            {
                foreach (MonitorServicoTO o in lista)
                {
                    // Codigo is weighted by 100000 so that code changes dominate the smaller
                    // terms.
                    valor += Convert.ToInt32(o.Codigo) * 100000 + o.DataUltimaAtualizacao.ToOADate() + o.NomeServico.Length + (Int32)o.SituacaoServico + o.Estacao.Length;
                }
            }
            return valor;
        }

        /// <summary>
        /// Seta a cor do label.
        /// </summary>
        /// <param name="color"></param>
        public void SetLabelColor(Color color)
        {
            lblServicosMGV.ForeColor = color;
        }

        /// <summary>
        /// Retorna a cor do label.
        /// </summary>
        public Color GetLabelColor()
        {
            return lblServicosMGV.ForeColor;
        }

        #endregion

        #region Eventos DGV

        private void dgvServicos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            MonitorServicoTO monitorServico = (MonitorServicoTO)dgvServicos.Rows[e.RowIndex].DataBoundItem;

            // The situation column shows an icon: active, no control, or stopped for any other
            // value.
            if (e.ColumnIndex == clSituacao.Index)
            {
                if (monitorServico.SituacaoServico == EnumSituacaoServicoWindows.Ativo)
                    e.Value = Properties.Resources.aplicado;
                else if (monitorServico.SituacaoServico == EnumSituacaoServicoWindows.NaoPossuiControle)
                    e.Value = Properties.Resources.Help16x16;
                else
                    e.Value = Properties.Resources.stop;
            }
            else if (e.ColumnIndex == clServico.Index)
            {
                try
                {
                    // Any lookup or translation error is shown as the cell text, so formatting the
                    // other cells goes on.
                    EnumServicosWindows enumServico = Funcoes.ObtemEnumServico(monitorServico.NomeServico);
                    int tag = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(enumServico);
                    string valor = TraducaoAlnolor.TraduzTagCache(tag);
                    e.Value = valor;
                }
                catch (Exception ex)
                {
                    e.Value = ex.Message;
                }
            }
            else if (e.ColumnIndex == clTarefa.Index)
            {
                try
                {
                    int tag = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(monitorServico.Tarefa);
                    string valor = TraducaoAlnolor.TraduzTagCache(tag);
                    e.Value = valor;
                }
                catch (Exception ex)
                {
                    e.Value = ex.Message;
                }
            }
        }

        #endregion
    }
}

/*
 * Polls service-status records on a background thread about every 10 seconds and shows them in the
 * grid, rebinding only when a summed hash of the records changes. It then checks the services and
 * raises events that start or stop a problem notification. Inicializa translates the headers and
 * starts the thread. Finaliza clears threadAtiva, the flag shared by the loop and, by ref, by
 * MonitoraServicos. Grid updates and events go through Invoke so they run on the UI thread, and
 * configuration objects are reloaded at most once per cached interval.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using System.Threading;
using Alnolor.Componentes.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Atributos;
using System.Diagnostics;
using System.Net.Http;
using System.Text.Json;
using System.Net.Http.Headers;
using Alnolor.Componentes.Logger;
using System.Reflection;

namespace Alnolor.MGV7.Formularios.UserControlsMonitor
{
    public partial class ucServicosWindows : UserControl
    {
        private struct CONSTANTES
        {
            /// <summary>
            /// Lifetime of each cached configuration object; a property reloads its object once
            /// this many seconds have passed since the last load.
            /// </summary>
            public const int CACHE_CARREGAMENTO_EM_SEGUNDOS = 60;
        }

        Thread thReadMonitor;
        Boolean threadAtiva;
        /// <summary>
        /// Restarted when Processa starts; alerts are only decided after this has run for
        /// TempoAlertaServicos minutes.
        /// </summary>
        private Stopwatch swSobeServicos = new Stopwatch();

        private ConfiguracaoMonitorNegocio _configuracaoMonitorNegocioCached = null;
        private Stopwatch swCarregaCfgMonitor = new Stopwatch();
        private ConfiguracaoMonitorNegocio ConfiguracaoMonitorNegocioCached
        {
            get
            {
                // Reloads when nothing is cached, the stopwatch was never started, or the cache is
                // older than 60 s. Example: a load at t=0 is reused at t=30 and replaced at t=61.
                if (_configuracaoMonitorNegocioCached == null || (!swCarregaCfgMonitor.IsRunning || swCarregaCfgMonitor.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    // RetornaCodigoLoja is queried again on every reload, so a store lookup
                    // happens at most once per interval here.
                    _configuracaoMonitorNegocioCached = new ConfiguracaoMonitorNegocio(RetornaCodigoLoja());
                    _configuracaoMonitorNegocioCached.CarregaConfiguracaoAtualMonitor();

                    swCarregaCfgMonitor.Restart();
                }

                return _configuracaoMonitorNegocioCached;
            }
        }
        
        private ConfiguracaoSistemaNegocio _configuracaoSistemaNegocioCached = null;
        private Stopwatch swCarregaCfgSistema = new Stopwatch();
        private ConfiguracaoSistemaNegocio ConfiguracaoSistemaNegocioCached
        {
            get
            {
                if (_configuracaoSistemaNegocioCached == null || (!swCarregaCfgSistema.IsRunning || swCarregaCfgSistema.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    _configuracaoSistemaNegocioCached = new ConfiguracaoSistemaNegocio(RetornaCodigoLoja());
                    _configuracaoSistemaNegocioCached.CarregaConfiguracaoAtual();

                    swCarregaCfgSistema.Restart();
                }

                return _configuracaoSistemaNegocioCached;
            }
        }

        private ConfiguracaoContingencia _ConfiguracaoContingenciaCached = null;
        private Stopwatch swCarregaCfgContingencia = new Stopwatch();
        public ConfiguracaoContingencia ConfiguracaoContingenciaCached
        {
            get
            {
                // Same expiry rule as the other caches, but a new object is only constructed; no
                // load call is made on it here.
                if (_ConfiguracaoContingenciaCached == null || (!swCarregaCfgContingencia.IsRunning || swCarregaCfgContingencia.Elapsed.TotalSeconds > CONSTANTES.CACHE_CARREGAMENTO_EM_SEGUNDOS))
                {
                    _ConfiguracaoContingenciaCached = new ConfiguracaoContingencia();

                    swCarregaCfgContingencia.Restart();
                }

                return _ConfiguracaoContingenciaCached;
            }
        }

        public ucServicosWindows()
        {
            InitializeComponent();
        }

        public event EventHandler onIniciaNotificacaoProblema;
        public event EventHandler onInterrompeNotificacaoProblema;

        public void Inicializa()
        {

            // Headers are set from translation tags at run time, replacing the designer texts.
            clServico.HeaderText = TraducaoAlnolor.TraduzTagCache(120021);
            clTarefa.HeaderText = TraducaoAlnolor.TraduzTagCache(120043);
            clSituacao.HeaderText = TraducaoAlnolor.TraduzTagCache(120044);
            clEstacao.HeaderText = TraducaoAlnolor.TraduzTagCache(120045);
            clData.HeaderText = TraducaoAlnolor.TraduzTagCache(120046);

            thReadMonitor = new Thread(new ThreadStart(Processa));
            // A background thread does not keep the process alive when the application exits.
            thReadMonitor.IsBackground = true;
            threadAtiva = true;
            thReadMonitor.Start();
        }

        public void Finaliza()
        {
            // The loop notices this at its next check, at most about 100 ms into its wait; nothing
            // here waits for the thread to end.
            threadAtiva = false;
        }

        private void Processa()
        {
            // Only the designer columns, bound through DataPropertyName, are shown.
            dgvServicos.AutoGenerateColumns = false;

            MonitorServicoNegocio monitorServicoNegocio = new MonitorServicoNegocio(RetornaCodigoLoja());

            Stopwatch swLoopPrincipal = new Stopwatch();

            swLoopPrincipal.Restart();
            swSobeServicos.Restart();
            while (threadAtiva)
            {
                try
                {
                    // Each AbstractTO is cast to MonitorServicoTO; an element of another type
                    // throws, which the catch below logs.
                    List<MonitorServicoTO> lista = monitorServicoNegocio.SelecionaTOs().ConvertAll(new Converter<AbstractTO, MonitorServicoTO>(delegate(AbstractTO e)
                    {
                        return (MonitorServicoTO)e;
                    }));

                    // With no list bound yet, the first pass always binds.
                    bool ListaAlterada = true;

                    if (dgvServicos.DataSource != null)
                    {
                        // Only the summed hash is compared, so the grid keeps its list whenever
                        // both sums are equal.
                        ListaAlterada = !(CriaHash(lista) == CriaHash(dgvServicos.DataSource as List<MonitorServicoTO>));
                    }

                    if (ListaAlterada)
                    {
                        // Invoke blocks the worker until the UI thread has rebound the grid.
                        Invoke(new MethodInvoker(() => 
                        {
                            // The selected row index is restored after rebinding. Example: row 4
                            // selected and a new list of 3 rows gives 4 < 3 false, so no row stays
                            // selected; with no selection, row 0 is selected.
                            int lastIndex = 0;
                            if (dgvServicos.DataSource != null && dgvServicos.SelectedRows.Count > 0)
                            {
                                lastIndex = dgvServicos.SelectedRows[0].Index;
                            }

                            dgvServicos.DataSource = lista;
                            
                            dgvServicos.ClearSelection();
                            if (lastIndex < dgvServicos.Rows.Count)
                            {
                                dgvServicos.Rows[lastIndex].Selected = true;
                                dgvServicos.FirstDisplayedScrollingRowIndex = lastIndex;
                            }

                        }));
                    }


                    // The flag is passed by ref so the helper sees a Finaliza call made while it
                    // is running.
                    MonitoraServicos(ref threadAtiva);
                }
                catch (Exception ex)
                {
                    // Any failure is logged and the loop keeps going on the next cycle.
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
                finally
                {
                    // Waits until 10 s have passed since the cycle began, in 100 ms steps so
                    // Finaliza ends the wait quickly. Example: a 3 s cycle then sleeps about 7 s.
                    while (swLoopPrincipal.Elapsed.TotalSeconds < 10 && threadAtiva)
                    {
                        Thread.Sleep(100);
                    }
                    swLoopPrincipal.Restart();
                }
            }

            // Reached only after threadAtiva becomes false.
            monitorServicoNegocio.Dispose();
        }

        private int RetornaCodigoLoja()
        {
            int idLoja;
                // Central mode uses -1; otherwise the code of the first store in the list is used,
                // and an empty list throws.
                if (InformacoesMGV.ModoCentral == true)
                {
                    idLoja = -1;
                }
                else
                {
                    idLoja = LojaNegocio.RetornaListaSomenteLojas(true)[0].CodigoInt;
                }

            return idLoja;
        }

        private void MonitoraServicos(ref bool threadAtiva)
        {
            // With the monitor disabled, any running notification is told to stop and no checks
            // run.
            if (!ConfiguracaoMonitorNegocioCached.Entidade.Ativo)
            {
                if (onInterrompeNotificacaoProblema != null)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        onInterrompeNotificacaoProblema.Invoke(this, new EventArgs());
                    }));
                }

                return;
            }

            // Stays 0 until the grace period passes, then equals TempoAlertaServicos. Example:
            // with 5 minutes configured, it is 0 at minute 3 and 5 at minute 6.
            int tempoAlertaServico = 0;

            if (swSobeServicos.IsRunning)
            {
                if (swSobeServicos.Elapsed.TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos)
                {
                    tempoAlertaServico = ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos;
                }
            }

            bool servicoMGVOK = true;

            // Skipped for the global client; otherwise a failed start adds a critical notification
            // with the failed service names in place of XX.
            if (!InformacoesMGV.VersaoMGVGlobalClient )
            {
                List<string> listaErrors;
                servicoMGVOK = Funcoes.MonitoraServicosMGV7(ref threadAtiva, tempoAlertaServico, out listaErrors);

                if (!servicoMGVOK)
                {
                    NotificacaoAlertaNegocio.InsereNotificacao(TraducaoAlnolor.TraduzTagCache(2002422, "Não foi possível iniciar os seguintes serviços de forma automática: XX").Replace("XX", string.Join(", ", listaErrors)), "Monitor", CriticidadeNotificacaoAlertaEnum.Critico, CategoriaNotificacaoAlertaEnum.Servicos);
                }
            }

            // Uses the list bound by Processa; before the first bind this is null and no event is
            // raised.
            List<MonitorServicoTO> lista = dgvServicos.DataSource as List<MonitorServicoTO>;
            if (lista != null)
            {
                // Before the grace period ends, neither event fires, so startup states do not
                // raise alerts.
                if (swSobeServicos.Elapsed.TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos)
                {
                    // Starts the alert if any stopped service was last updated at least
                    // TempoAlertaServicos minutes ago, or the MGV check failed; otherwise stops
                    // it. Example: a 5 minute limit and a Parado record updated 7 minutes ago
                    // start the alert.
                    if (lista.Where(o => o.SituacaoServico == EnumSituacaoServicoWindows.Parado && DateTime.Now.Subtract(o.DataUltimaAtualizacao).TotalMinutes >= ConfiguracaoMonitorNegocioCached.Entidade.TempoAlertaServicos).ToList().Count > 0 || !servicoMGVOK)
                    {
                        if (onIniciaNotificacaoProblema != null)
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                onIniciaNotificacaoProblema.Invoke(this, new EventArgs());
                            }));
                        }
                    }
                    else if (onInterrompeNotificacaoProblema != null)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            onInterrompeNotificacaoProblema.Invoke(this, new EventArgs());
                        }));
                    }
                }
            }
        }

        /// <summary>
        /// Adds, for each record, Codigo × 100000 plus the OLE date, the name length, the status
        /// value and the station length; a null list gives 0. Example: Codigo 2 contributes 200000
        /// plus the rest. Record order does not affect the sum.
        /// </summary>
        private double CriaHash(List<MonitorServicoTO> lista)
        {
            double retorno = 0;

            if (lista != null)
            {
                foreach (MonitorServicoTO to in lista)
                {
                    retorno += (Convert.ToInt32(to.Codigo) * 100000 + to.DataUltimaAtualizacao.ToOADate() + to.NomeServico.Length + (int)to.SituacaoServico + to.Estacao.Length);
                }
            }

            return retorno;
        }

        private void dgvServicos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bound record of the row supplies the values for every column handled below; only
            // the displayed value changes, never the record.
            MonitorServicoTO monitorServicoTO = (MonitorServicoTO)(dgvServicos.Rows[e.RowIndex].DataBoundItem);

            if (e.ColumnIndex == clSituacao.Index)
            {
                // Rodando shows the applied icon, Desconhecido the help icon, and any other status
                // the stop icon.
                if (monitorServicoTO.SituacaoServico == EnumSituacaoServicoWindows.Rodando)
                {
                    e.Value = Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
                }
                else if (monitorServicoTO.SituacaoServico == EnumSituacaoServicoWindows.Desconhecido)
                {
                    e.Value = Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
                }
                else
                {
                    e.Value = Alnolor.MGV7.Formularios.Properties.Resources.stop;
                }
            }
            else if (e.ColumnIndex == clServico.Index)
            {
                // The name is mapped to a service enum whose translation tag gives the text; any
                // failure puts the exception message in the cell instead.
                try
                {
                    string traducao = TraducaoAlnolor.TraduzTagCache((int)LeitorAtributo.RecuperaTraducaoTagAttribute(Funcoes.ObtemEnumServico(monitorServicoTO.NomeServico)));
                    e.Value = traducao;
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
                    // The task enum's translation tag gives the text, with the same fallback to
                    // the exception message.
                    string traducao = TraducaoAlnolor.TraduzTagCache((int)monitorServicoTO.Tarefa.RecuperaTraducaoTagAttribute());
                    e.Value = traducao;
                }
                catch (Exception ex)
                {
                    e.Value = ex.Message;
                }
            }
        }

        /// <summary>
        /// Lets the host recolour the header label, for example to signal a problem, and read the
        /// colour back.
        /// </summary>
        public void SetLabelColor(Color color)
        {
            lblServicosMGV.ForeColor = color;
        }

        public Color GetLabelColor()
        {
            return lblServicosMGV.ForeColor;
        }
    }
}

/*
 * Shows the communication requests that are in progress and the per-scale progress of one of them,
 * refreshed by polling. A timer tick turns the timer off and runs IncrementarPorcentagem. That
 * method rereads the request list every third pass and rebinds dgvSolicitacoes when a cheap sum of
 * the rows changes. Rebinding selects the last row, and that row picks the request whose scale
 * rows fill dgvProgresso. Changed values are then copied into the bound table. The timer starts
 * only through Inicializa, and it resumes only when a pass succeeds or UnidadeNegocio is set after
 * a failed pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class ucEstadoTransmissao : UserControl
    {
        /// <summary>
        /// Translation tag numbers passed to TraduzTag for the grid headers and for the cancel-load
        /// confirmation message.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_BALANCA = 116702;
            public const int TAG_ESTADO = 116703;
            public const int TAG_TENTATIVAS = 116704;
            public const int TAG_PROGRESSO = 116705;
            public const int TAG_IP = 116706;
            public const int TAG_CANCELARCARGA = 119710;
            public const int TAG_MSG_CANCELAR_CARGA = 119711;
        }

        #region | Variáveis |

        /// <summary>
        /// dtDados stays bound to dgvProgresso for the life of the control and is refilled or
        /// edited in place, never replaced; dtDadosTemp is reread on every pass and compared with
        /// it row by row.
        /// </summary>
        private DataTable dtDados;
        private DataTable dtDadosTemp;

        /// <summary>
        /// dtSolicitacao is what dgvSolicitacoes shows; dtSolicitacaoTemp is the fresh read used
        /// only to decide whether the grid must be rebuilt.
        /// </summary>
        private DataTable dtSolicitacao;
        private DataTable dtSolicitacaoTemp;
        /// <summary>
        /// Request chosen from the grid selection, or -1 when the request list is empty; a
        /// difference from codigoSolicitacao is what triggers a full reload of the progress rows.
        /// </summary>
        private int novoCodigoSolicitacao = -1;

        /// <summary>
        /// Pass counter: it starts at 0, so the first pass reloads the requests. A reload sets it
        /// to 1 and finally adds 1, so 2, 3, 4 follow and the reload repeats on passes 1, 4, 7 and
        /// so on.
        /// </summary>
        private int contaIteracao;
        private List<HistoricoComunicacaoTO> listaHistoricoComunicacaoTO;

        /// <summary>
        /// Request whose scale rows PreencheDados loads; it only changes inside
        /// IncrementarPorcentagem.
        /// </summary>
        private int codigoSolicitacao;

        /// <summary>
        /// Set when a polling pass fails, which leaves the timer off; the UnidadeNegocio setter
        /// reads it to restart polling.
        /// </summary>
        private bool aconteceuErro;

        /// <summary>
        /// Read in Inicializa; PreencheDados uses it to choose between showing the communication
        /// port or the IP address next to the scale code.
        /// </summary>
        private TipoCriptografiaEnum TipoIntegracao { get; set; }

        /// <summary>
        /// Raised when the shown request changes and the new request has at least one scale row.
        /// </summary>
        public event EventHandler onIniciaEstadoTransmissao;

        private int _unidadeNegocio = 0;

        /// <summary>
        /// Business unit passed to every business object here; when it is 0 or less, the request
        /// list comes back as null and no requests are shown.
        /// </summary>
        public int UnidadeNegocio
        {
            get { return _unidadeNegocio; }
            set
            {
                _unidadeNegocio = value;

                // A new unit after a failed pass restarts polling, which is the only automatic way
                // back from an error.
                if (aconteceuErro)
                {
                    timerMonitoramento.Enabled = true;
                }
            }
        }

        private bool _TelaMonitor = true;

        private bool _ExibeBotaoCancelarCarga = false;
        /// <summary>
        /// Shows or hides the cancel-load button column of dgvSolicitacoes.
        /// </summary>
        public bool ExibeBotaoCancelarCarga
        {
            get { return _ExibeBotaoCancelarCarga; }
            set
            {
                _ExibeBotaoCancelarCarga = value;
                colCancelaCarga.Visible = _ExibeBotaoCancelarCarga;
            }

        }

        #endregion


        public ucEstadoTransmissao()
        {
            InitializeComponent();
            // Goes through the setter so the button column starts hidden.
            ExibeBotaoCancelarCarga = false;
        }

        /// <summary>
        /// Funcao que coloca o foco na linha do datagrid //Ini OS: 001699;
        /// </summary>
        private void SelecionaLinhaGridSolicitacoes()
        {
			try
			{
				dgvSolicitacoes.ClearSelection();

				// Selecting the last row makes the newest listed request the one whose progress is
				// shown; with no rows, novoCodigoSolicitacao keeps its old value.
				if (dgvSolicitacoes.Rows.Count > 0)
				{
					int ultima = dgvSolicitacoes.Rows.Count - 1;
					dgvSolicitacoes.Rows[ultima].Selected = true;
					// Cell 0 is the Numero column, stored as a string and converted here.
					novoCodigoSolicitacao = Convert.ToInt32(dgvSolicitacoes.SelectedRows[0].Cells[0].Value);
				}

				dgvSolicitacoes.Select();
				dgvSolicitacoes.Refresh();
			}
			catch(Exception e)
			{
				// Errors are logged and swallowed, so a failed selection never stops the caller.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Critica, e, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			}
		} //Fim OS: 001699

        /// <summary>
        /// Schema of the progress rows; bal_codigo is not shown in the grid but is the key
        /// IncrementarPorcentagem uses to match old and new rows.
        /// </summary>
        private DataTable CriaDataTable()
        {
            DataTable oDataTableRetorno = new DataTable();

            DataColumn oDataColumn = new DataColumn("bal_codigo", typeof(Int32));
            oDataTableRetorno.Columns.Add(oDataColumn);

            oDataColumn = new DataColumn("Balanca", typeof(String));
            oDataTableRetorno.Columns.Add(oDataColumn);

            oDataColumn = new DataColumn("tentativas", typeof(Int32));
            oDataTableRetorno.Columns.Add(oDataColumn);

            oDataColumn = new DataColumn("perc_progresso", typeof(Int32));
            oDataTableRetorno.Columns.Add(oDataColumn);

            oDataColumn = new DataColumn("EstadoDaComunicacao", typeof(String));
            oDataTableRetorno.Columns.Add(oDataColumn);

            return oDataTableRetorno;
        }

        /// <summary>
        /// Empties the given table in place and refills it from ListaTransmissoes for
        /// codigoSolicitacao, returning the same instance so a grid bound to it keeps its binding.
        /// </summary>
        private DataTable PreencheDados(DataTable dataTable)
        {
            using (ConfComunicacaoBalancaNegocio oNegocio = new ConfComunicacaoBalancaNegocio(UnidadeNegocio))
            {
                DataTable dt = oNegocio.ListaTransmissoes(codigoSolicitacao);

                while (dataTable.Rows.Count > 0) dataTable.Rows.RemoveAt(0);

                foreach (DataRow linha in dt.Rows)
                {
                    DataRow row = dataTable.NewRow();
                    row["bal_codigo"] = linha["BAL_CODIGO"];
                    // Scale code padded to two digits, for example 7 becomes "07".
                    string balanca = string.Format("{0:00}", Convert.ToInt32(linha["BAL_CODIGO"]));

                    if (TipoIntegracao == TipoCriptografiaEnum.csharpSharedFolder)
                    {
                        string portaComunicacao = linha["BAL_PORTA_COMUNICACAO"].DBNullAsString();

                        // A port that is empty or "0" is left out: code 7 with port "2" shows "07
                        // - 2", and with port "0" shows "07".
                        if (portaComunicacao != string.Empty && portaComunicacao != "0")
                        {
                            row["Balanca"] = $"{balanca} - {portaComunicacao}";
                        }
                        else
                        {
                            row["Balanca"] = balanca;
                        }
                    }
                    else
                    {
                        // Other integration types append the IP address when it is not empty.
                        if (linha["BAL_ENDERECO_IP"].NullAsString().Length > 0)
                            row["Balanca"] = $"{balanca} - {linha["BAL_ENDERECO_IP"]}";
                        else
                            row["Balanca"] = balanca;
                    }

                    row["tentativas"] = linha["CCB_TENTATIVA"];
                    row["perc_progresso"] = linha["CCB_PERC_PROGRESSO"];

                    // ECB_CODIGO is parsed as the state enum, its translation-tag attribute is
                    // read, and that tag is then translated for display.
                    object EstadoComunicacao =
                    LeitorAtributo.RecuperaTraducaoTagAttribute((EstadoComunicacaoBalancaEnum)int.Parse(linha["ECB_CODIGO"].ToString()));

                    row["EstadoDaComunicacao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(EstadoComunicacao.ToString());

                    row["bal_codigo"] = linha["BAL_CODIGO"];
                    dataTable.Rows.Add(row);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Change check for the request list: it sums each row's number (column 0) plus the length
        /// of its situation text (column 3), so rows ("12","ABC") and ("13","DE") give 15 + 15 =
        /// 30. A null table gives 0, and lists with equal sums count as unchanged.
        /// </summary>
        private int HashSolicitacoes(DataTable tabela)
        {
            int hash = 0;

            if (tabela != null)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    hash += Convert.ToInt32(row[0]) + row[3].ToString().Length;
                }
            }

            return hash;
        }

        /// <summary>
        /// Rebinds dgvSolicitacoes, going through Invoke when called off the UI thread; the
        /// previous source is disposed before the new one is bound.
        /// </summary>
        private delegate void SetNovoDataSourceCallback(DataTable tabela);
        private void SetNovoDataSource(DataTable tabela)
        {
            if (dgvSolicitacoes.InvokeRequired)
            {
                SetNovoDataSourceCallback d = SetNovoDataSource;
                Invoke(d, new object[] { tabela });
            }
            else
            {
                if (dgvSolicitacoes.DataSource != null && dgvSolicitacoes.DataSource is IDisposable)
                {
                    (dgvSolicitacoes.DataSource as IDisposable).Dispose();
                }

                dgvSolicitacoes.DataSource = tabela;
                // Reselecting after the rebind updates novoCodigoSolicitacao to the last listed
                // request.
                SelecionaLinhaGridSolicitacoes();
            }
        }

        /// <summary>
        /// One polling pass; returns false when an exception was caught and logged, which the tick
        /// uses to keep the timer off.
        /// </summary>
        private bool IncrementarPorcentagem()
        {
            Exception erro = null;
            try
            {
                if (contaIteracao % 4 == 0)
                {
                    contaIteracao = 1;
                    dtSolicitacaoTemp = PreparaDataGridSolicitacoes();


                    // When the sums differ, the list is read from the business layer again for the
                    // bound table instead of reusing the temporary read.
                    if (HashSolicitacoes(dtSolicitacaoTemp) != HashSolicitacoes(dtSolicitacao))
                    {
                        dtSolicitacao = PreparaDataGridSolicitacoes();
                        SetNovoDataSource(dtSolicitacao);
                    }
                }

                // An empty or null list sets the request to -1, so the next comparison switches
                // the progress grid to code -1.
                if (dtSolicitacaoTemp == null || dtSolicitacaoTemp.Rows.Count == 0)
                {
                    novoCodigoSolicitacao = -1;
                }

                // Reread for the current request so its values can be compared with the displayed
                // rows below.
                dtDadosTemp = PreencheDados(dtDadosTemp);

                // When the request changes, both tables are refilled for the new code, so the
                // shown rows are replaced as a whole rather than edited.
                if (novoCodigoSolicitacao != codigoSolicitacao)
                {
                    codigoSolicitacao = novoCodigoSolicitacao;
                    dtDados = PreencheDados(dtDados);
                    dtDadosTemp = PreencheDados(dtDadosTemp);

                    if (dtDados.Rows.Count != 0)
                    {
                        //Executa o evento que deve retornar se acabou a balança ou não
                        if (onIniciaEstadoTransmissao != null)
                        {
                            onIniciaEstadoTransmissao(this, new EventArgs());
                        }
                    }
                }

                // Only rows already shown are updated: a scale that appears only in the fresh read
                // is not added until the request changes. A row is updated only when exactly one
                // fresh row matches and tries, progress or state differs.
                foreach (DataRow dataRowDados in dtDados.Rows)
                {
                    // Ativa o modo de edicao na célula
                    clProgresso.DataGridView.BeginEdit(false);

                    DataRow[] drs = dtDadosTemp.Select("bal_codigo = " + dataRowDados["bal_codigo"].ToString());

                    if (drs.Length == 1)
                    {
                        if (!drs[0]["tentativas"].ToString().Equals(dataRowDados["tentativas"].ToString())
                            || !drs[0]["perc_progresso"].ToString().Equals(dataRowDados["perc_progresso"].ToString())
                            || !drs[0]["EstadoDaComunicacao"].ToString().Equals(dataRowDados["EstadoDaComunicacao"].ToString()))
                        {
                            // The lock is taken on the bound table object around the three writes.
                            lock (dgvProgresso.DataSource)
                            {
                                dataRowDados["tentativas"] = drs[0]["tentativas"];
                                dataRowDados["perc_progresso"] = drs[0]["perc_progresso"];
                                dataRowDados["EstadoDaComunicacao"] = drs[0]["EstadoDaComunicacao"];
                            }
                        }
                    }

                    // Desativa o modo de edicao de célula
                    clProgresso.DataGridView.EndEdit();
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Critica, exc, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                erro = exc;
            }
            finally
            {
                // Counted even when the pass fails, so the reload cycle keeps advancing.
                contaIteracao++;
            }

            return erro == null;
        }

        /// <summary>
        /// The integration type must be read before the first tick, because PreencheDados formats
        /// the scale labels with it.
        /// </summary>
        public void Inicializa()
        {
            TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();

            timerMonitoramento.Enabled = true;
        }

        public void Encerra()
        {
            timerMonitoramento.Enabled = false;
        }

        /// <summary>
        /// true shows the image-backed header panels, and false shows the plain panels and makes
        /// the request grid 300 pixels high.
        /// </summary>
        public bool TelaMonitor
        {
            get { return _TelaMonitor; }
            set 
            { 
                _TelaMonitor = value;
                pComunicacaoEmExecucaoMonitor.Visible = _TelaMonitor;
                pComunicacaoEmExecucaoTela.Visible = !_TelaMonitor;
                pComunicacoesPendentesMonitor.Visible = _TelaMonitor;
                pComunicacoesPendentesTela.Visible = !_TelaMonitor;

                if (!_TelaMonitor)
                {
                    dgvSolicitacoes.Height = 300;
                }
            }
        }

        /// <summary>
        /// The timer stays off for the whole pass so the 1500 ms ticks cannot overlap while
        /// business calls run; it comes back on only when the pass succeeds.
        /// </summary>
        private void timerMonitoramento_Tick(object sender, EventArgs e)
        {
            aconteceuErro = false;
            timerMonitoramento.Enabled = false;
            try
            {
                aconteceuErro = !IncrementarPorcentagem();
                this.Refresh();
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Critica, exc, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                aconteceuErro = true;
            }
            finally
            {
                timerMonitoramento.Enabled = !aconteceuErro;
            }
        }

        /// <summary>
        /// Skipped in the designer; AutoGenerateColumns is false so only the designer columns
        /// appear, with headers translated from tags.
        /// </summary>
        private void ucEstadoTransmissao_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                dgvSolicitacoes.AutoGenerateColumns = false;
                dgvSolicitacoes.Columns["clSolicitacao"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43001");
                dgvSolicitacoes.Columns["clTipo"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43002");
                dgvSolicitacoes.Columns["clData"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43004");
                dgvSolicitacoes.Columns["clSituacao"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43006");
                dgvSolicitacoes.Columns["colBalancas"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(19003);
                colCancelaCarga.HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(ucEstadoTransmissao.CONSTANTES.TAG_CANCELARCARGA);


                // The request list is bound and its last row selected before any tick, so the
                // first pass already knows which request to show.
                dtSolicitacao = PreparaDataGridSolicitacoes();
                dgvSolicitacoes.DataSource = dtSolicitacao;
                dgvSolicitacoes.ClearSelection();
                SelecionaLinhaGridSolicitacoes();

                // Both progress tables start empty; the first pass fills them because
                // codigoSolicitacao (0) differs from the selected request.
                dtDados = CriaDataTable();
                dtDadosTemp = CriaDataTable();
                dgvProgresso.AutoGenerateColumns = false;
                dgvProgresso.Columns["clBalanca"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(ucEstadoTransmissao.CONSTANTES.TAG_BALANCA);
                dgvProgresso.Columns["clTentativas"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(ucEstadoTransmissao.CONSTANTES.TAG_TENTATIVAS);
                dgvProgresso.Columns["clStatus"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(ucEstadoTransmissao.CONSTANTES.TAG_ESTADO);
                dgvProgresso.Columns["clProgresso"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(ucEstadoTransmissao.CONSTANTES.TAG_PROGRESSO);
                dgvProgresso.DataSource = dtDados;
                dgvProgresso.ClearSelection();



            }
        }

        /// <summary>
        /// Column order matters: PreencheDataGridSolicitacoes writes by index 0 to 5 and
        /// HashSolicitacoes reads indexes 0 and 3. The result is null when UnidadeNegocio is 0 or
        /// less.
        /// </summary>
        private DataTable PreparaDataGridSolicitacoes()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Numero", typeof(string));
            dt.Columns.Add("Tipo", typeof(string));
            dt.Columns.Add("Data", typeof(DateTime));
            dt.Columns.Add("Situacao", typeof(string));
            dt.Columns.Add("CancelarCarga", typeof(string));
            dt.Columns.Add("Balancas", typeof(string));
            dt = PreencheDataGridSolicitacoes(dt);
            return dt;
        }

        /// <summary>
        /// Preenche a DataGridView de Solicitações com informações sobre o andamento da operação
        /// </summary>
        private DataTable PreencheDataGridSolicitacoes(DataTable dataTable)
        {
            // Marks that one request waiting for its package to open has already been added.
            bool TemTransfereAtualizacao = false;

            dataTable.Rows.Clear();

            // Returns null rather than the emptied table; callers and HashSolicitacoes accept
            // null.
            if (UnidadeNegocio <= 0)
                return null;

            using (ConsultaHistoricoBalancaNegocio consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(UnidadeNegocio))
            {
                //@OS3642672
                string strEstados = string.Format("{0},{1}", (((int)EstadoTransmissaoEnum.EsperandoAbrirPacote).ToString()), ((int)EstadoTransmissaoEnum.Executando).ToString());

                using (ConsultaHistoricoBalancaNegocio consultaHistoricoNegocioMax = new ConsultaHistoricoBalancaNegocio(UnidadeNegocio))
                {
                    // Asks for at most 100 history entries in the two states listed in strEstados.
                    listaHistoricoComunicacaoTO = consultaHistoricoNegocioMax.ConsultaHistorico(null, strEstados, 100);

                    if (listaHistoricoComunicacaoTO != null && listaHistoricoComunicacaoTO.Any())
                    {
                        // Entries with TipoComunicacao 8 are dropped from the list.
                        listaHistoricoComunicacaoTO = listaHistoricoComunicacaoTO.Where(p => p.TipoComunicacao != 8).ToList();
                    }

                    string cancelaCarga = TraducaoAlnolor.TraduzTagCache(ucEstadoTransmissao.CONSTANTES.TAG_CANCELARCARGA, "");
                    for (int count = 0; count < listaHistoricoComunicacaoTO.Count; count++)
                    {
                        HistoricoComunicacaoTO historicoTO = listaHistoricoComunicacaoTO[count];

                        // Only the first waiting entry is kept, and any state other than waiting
                        // or executing is skipped. For example, waiting A, waiting B and executing
                        // C give rows A and C.
                        if (historicoTO.EstadoSolicitacao == (Int32)EstadoTransmissaoEnum.EsperandoAbrirPacote)
                        {
                            if (TemTransfereAtualizacao) 
                            {
                                continue;
                            }
                            else
                            {
                                TemTransfereAtualizacao = true;
                            }
                        }
                        else if (historicoTO.EstadoSolicitacao != (int)EstadoTransmissaoEnum.Executando)
                        {
                            continue;
                        }

                        DataRow dataRow = dataTable.NewRow();
                        string tipoComunicacao = consultaHistoricoBalancaNegocio.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)historicoTO.TipoComunicacao);
                        string configComunicacao = consultaHistoricoBalancaNegocio.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)historicoTO.ConfiguracaoComunicacao);

                        string novoEstadoSolicitacao = consultaHistoricoBalancaNegocio.RecuperaEstadoSolicitacao(historicoTO.EstadoSolicitacao, historicoTO.CodigoSolicitacao);

                        // Indexes follow the columns of PreparaDataGridSolicitacoes: number, type
                        // text, date, situation, button text, scales.
                        dataRow[0] = historicoTO.CodigoSolicitacao;
                        dataRow[1] = $"{tipoComunicacao} - {configComunicacao}";
                        dataRow[2] = historicoTO.DataSolicitacao;
                        dataRow[3] = novoEstadoSolicitacao;
                        dataRow[4] = cancelaCarga;

                        using (ConfComunicacaoBalancaNegocio oConfComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(UnidadeNegocio))
                        {
                            // Scale codes of the request are joined with commas, for example 1 and
                            // 4 become "1,4".
                            List<int> cods = oConfComunicacaoBalancaNegocio.ConsultaCodBalancasConfComunicacaoBalanca(historicoTO.CodigoSolicitacao, null);

                            dataRow[5] = string.Join(",", cods);
                        }
                        dataTable.Rows.Add(dataRow);
                    }
                }
            }
            return dataTable;
        }


        /// <summary>
        /// Copies the selected row's request number into novoCodigoSolicitacao; the next pass then
        /// switches the progress grid to it.
        /// </summary>
        private void PreencheTransmissoes()
        {
            try
            {
                if (dgvSolicitacoes.SelectedRows != null && dgvSolicitacoes.SelectedRows.Count > 0)
                {
                    novoCodigoSolicitacao = Convert.ToInt32(dgvSolicitacoes.SelectedRows[0].Cells[0].Value);
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Critica, e, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

            }
        }

        private void dgvSolicitacoes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PreencheTransmissoes();
        }

        private void dgvSolicitacoes_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the button column on a data row; header clicks have RowIndex -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == colCancelaCarga.Index)
			{
				try
                {
                    // Polling is off while the database calls and the dialog run, so no pass
                    // rebinds the grid meanwhile; finally turns it back on even if it was off
                    // because of an earlier error.
                    timerMonitoramento.Enabled = false;
                    int codigoSolicitacao = Convert.ToInt32(dgvSolicitacoes.Rows[e.RowIndex].Cells[clSolicitacao.Index].Value);
                    using (FilaComunicacaoNegocio oFilaComunicacaoNegocio = new FilaComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // The request number is mapped to its communication queue entry, whose
                        // Codigo is the key for the cancellation record.
                        int codigoComunicacao = Convert.ToInt32(oFilaComunicacaoNegocio.SelecionaPorCodigoComunicacao(codigoSolicitacao).Codigo);
                        using (CancelaCargaNegocio oCancelaCargaNegocio = new CancelaCargaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            var Registro = oCancelaCargaNegocio.SelecionaPorCodigo(codigoComunicacao);
                            // A record is saved, stamped with the current time, only when none
                            // exists yet for this communication and the user answers Yes;
                            // exceptions are not caught here.
                            if (Registro == null && Mensagem.Confirmacao(null, ucEstadoTransmissao.CONSTANTES.TAG_MSG_CANCELAR_CARGA) == DialogResult.Yes)
                            {
                                oCancelaCargaNegocio.FCancelaCargaTO.Codigo = codigoComunicacao.ToString();
                                oCancelaCargaNegocio.FCancelaCargaTO.DataCancelamento = DateTime.Now;
                                oCancelaCargaNegocio.NovoRegistro = true;
                                oCancelaCargaNegocio.Salva();
                            }
                        }
                    }
				}
				finally
				{
					timerMonitoramento.Enabled = true;
				}
            }
        }
    }
}

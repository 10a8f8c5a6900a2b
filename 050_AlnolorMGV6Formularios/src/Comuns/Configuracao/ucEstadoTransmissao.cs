/*
 * Shows the communication requests that are waiting or running for a business unit and, below
 * them, the per-scale progress of one request, polling the database on a timer. Each tick calls
 * IncrementarPorcentagem. On some ticks it rebuilds the request table through
 * PreparaDataGridSolicitacoes and rebinds it only when HashSolicitacoes reports a change. It then
 * reloads the per-scale rows through PreencheDados into a scratch table and copies changed values
 * into the bound table. The request being followed is held in codigoSolicitacao, while
 * novoCodigoSolicitacao holds the one picked by grid selection; the switch happens on the next
 * tick. Callers set UnidadeNegocio, call Inicializa to start polling and Encerra to stop it.
 */
#region Includes
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Attributes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.DataTables;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Comuns.ConsultaPadronizada;
using Alnolor.MGV6.Formularios.Comuns.Relatorio;
using Alnolor.MGV6.Negocio.CrossCutting;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.WM.Comunicacao;
using Alnolor.Componentes.Atributos;
#endregion

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class ucEstadoTransmissao : UserControl
    {
        #region Constantes

        /// <summary>
        /// Translation tag numbers passed to TraduzTag for the progress column headers, the cancel
        /// column header and the cancel confirmation message.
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

        #endregion Constantes

        #region delegate

        /// <summary>
        /// Signature SetNovoDataSource uses to re-enter itself on the UI thread through Invoke.
        /// </summary>
        private delegate void SetNovoDataSourceCallback(DataTable tabela);

        #endregion

        #region atributos

        /// <summary>
        /// Bound to dgvProgresso. It is created once in the Load handler and afterwards only
        /// refilled or edited in place, so the grid binding is never replaced.
        /// </summary>
        private DataTable dtDados;
        //Utilizada para comparar o valor temporario para decidir se a tabela principal sera atualizada 
        private DataTable dtDadosTemp;

        /// <summary>
        /// Bound to dgvSolicitacoes. It is null when UnidadeNegocio was not positive at fill time.
        /// </summary>
        private DataTable dtSolicitacao;
        //Utilizada para comparar o valor temporario para decidir se a tabela principal sera atualizada 
        private DataTable dtSolicitacaoTemp;

        //Armazena o Age_COdigo da agenda do estado de transmissão aberto
        private int codigoSolicitacao = 0;

        //Armazena o Age_COdigo da agenda que acaba de entrar em execução
        private int novoCodigoSolicitacao = -1;

        /// <summary>
        /// Last query result from PreencheDataGridSolicitacoes, with DownloadTill entries already
        /// removed.
        /// </summary>
        private List<HistoricoComunicacaoTO> listaHistoricoComunicacaoTO = null;

        private int _unidadeNegocio = 0;

        // Flag usada para decidir se as solicitações foram alteradas
        private int contaIteracao = 0;

        // Flag que verifica se aconteceu erro
        private bool aconteceuErro = false;

        // Flag que habilita o botão cancelar carga
        private bool _ExibeBotaoCancelarCarga = false;
        // Flag que indica se é a tela é monitor ou não
        private bool _TelaMonitor = true;

        #endregion Atributos

        /// <summary>
        /// Read in Inicializa. PreencheDados uses it to decide whether a scale is labelled with its
        /// port or with its IP address.
        /// </summary>
        private TipoCriptografiaEnum TipoIntegracao { get; set; }

        public bool ExibeBotaoCancelarCarga
        {
            get { return _ExibeBotaoCancelarCarga; }
            set
            {
                _ExibeBotaoCancelarCarga = value;
                // The setter shows or hides the button column at once, so it can only run after
                // InitializeComponent has created the column.
                colCancelaCarga.Visible = _ExibeBotaoCancelarCarga;
            }
        }

        public ucEstadoTransmissao()
        {
            InitializeComponent();
            // Starts with the cancel column hidden, whatever the designer set.
            ExibeBotaoCancelarCarga = false;
        }

        #region métodos

        /// <summary>
        /// Selects the last row of the request grid and makes its code the one to follow, so after
        /// each rebind the progress grid follows the last listed request. Errors are only logged.
        /// </summary>
        private void SelecionaLinhaGridSolicitacoes()
        {
            try
            {
                dgvSolicitacoes.ClearSelection();
                if (dgvSolicitacoes.Rows.Count > 0)
                {
                    var ultimo = dgvSolicitacoes.Rows.Count - 1;
                    dgvSolicitacoes.Rows[ultimo].Selected = true;
                    // Cells[0] is the Numero column, which holds CodigoSolicitacao as text; a last
                    // row numbered "57" yields 57.
                    novoCodigoSolicitacao = Convert.ToInt32(dgvSolicitacoes.SelectedRows[0].Cells[0].Value);
                }

                dgvSolicitacoes.Select();
                dgvSolicitacoes.Refresh();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Builds the schema shared by dtDados and dtDadosTemp. bal_codigo is the key that
        /// IncrementarPorcentagem matches rows on, and the other names are the ones the designer
        /// columns bind to.
        /// </summary>
        private DataTable CriaDataTable()
        {
            // Cria uma tabela dos objetos
            DataTable tabela = new DataTable();
            //cria as colunas
            DataColumn coluna = new DataColumn("bal_codigo", typeof(int));
            tabela.Columns.Add(coluna);
            coluna = new DataColumn("Balanca", typeof(string));
            tabela.Columns.Add(coluna);

            coluna = new DataColumn("tentativas", typeof(int));
            tabela.Columns.Add(coluna);

            coluna = new DataColumn("perc_progresso", typeof(int));
            tabela.Columns.Add(coluna);

            coluna = new DataColumn("EstadoDaComunicacao", typeof(string));
            tabela.Columns.Add(coluna);

            return tabela;
        }

        /// <summary>
        /// Loads the transmissions of codigoSolicitacao into the given table and returns that same
        /// instance. Rows are removed in place rather than replacing the table, so an existing grid
        /// binding stays valid.
        /// </summary>
        private DataTable PreencheDados(DataTable dataTable)
        {
            using (var confComunicacaoBalancaNegocio = new ConfComunicacaoBalancaNegocio(UnidadeNegocio))
            {
                DataTable dados = confComunicacaoBalancaNegocio.ListaTransmissoes(codigoSolicitacao);

                // Limpa os registros
                while (dataTable.Rows.Count > 0) dataTable.Rows.RemoveAt(0);

                string strBalanca;

                foreach (DataRow registro in dados.Rows)
                {
                    DataRow linha = dataTable.NewRow();
                    linha["bal_codigo"] = registro["BAL_CODIGO"];

                    // Pads to two digits: code 7 becomes "07", while code 123 stays "123".
                    strBalanca = string.Format("{0:00}", Convert.ToInt32(registro["BAL_CODIGO"]));

                    // With CriptografiaMD5 the label shows the communication port, as in "07 -
                    // 4001"; a blank port or "0" leaves just "07". Other integration types append
                    // the IP address when one is present.
                    if (TipoIntegracao == TipoCriptografiaEnum.CriptografiaMD5)
                    {

                        string porta = Metodos.DBNullAsString(registro["BAL_PORTA_COMUNICACAO"]);
                        if ((porta != string.Empty) && (porta != "0"))
                        {
                            linha["Balanca"] = string.Format("{0} - {1}", strBalanca, porta);
                        }
                        else
                        {
                            linha["Balanca"] = strBalanca;
                        }

                    }
                    else
                    {
                        if (Metodos.NullAsString(registro["BAL_ENDERECO_IP"]).Length > 0)
                            linha["Balanca"] = string.Format("{0} - {1}", strBalanca, registro["BAL_ENDERECO_IP"]);
                        else
                            linha["Balanca"] = strBalanca;
                    }
                    
                    linha["tentativas"] = registro["CCB_TENTATIVA"];
                    linha["perc_progresso"] = registro["CCB_PERC_PROGRESSO"];

                    // ECB_CODIGO is parsed and cast to EstadoComunicacaoBalancaEnum, so the
                    // translation tag attached to that enum member can be read and turned into the
                    // status text.
                    object translatedTag = LeitorAtributo.RecuperaTraducaoTagAttribute((EstadoComunicacaoBalancaEnum)int.Parse(registro["ECB_CODIGO"].ToString()));
                    linha["EstadoDaComunicacao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(translatedTag.ToString());
                    linha["bal_codigo"] = registro["BAL_CODIGO"];

                    dataTable.Rows.Add(linha);
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Change detector for the request table: it sums each row's request number and the length
        /// of its Situacao text. Two rows numbered 12 and 15, with situations of 10 and 12
        /// characters, give 12+10+15+12 = 49. A null table gives 0. Tables whose sums are equal are
        /// treated as unchanged.
        /// </summary>
        private int HashSolicitacoes(DataTable tabela)
        {
            int total = 0;
            if (tabela != null)
            {
                foreach (DataRow row in tabela.Rows)
                {
                    // se a hash considerar a soma do comprimento das descricoes, ela nunca faria verdadeiro para um banner longo, que com o tempo sobe a linha com o fundo da GRID, porém com mesmo número total de linhas, mesma data
                    // o mesmo poderia acontecer se somasse o comprimento do campo tempo estimado, já que o progresso mantem a mesma largura total do campo
                    total = total + Convert.ToInt32(row[0]) + row[3].ToString().Length;
                }
            }
            return total;
        }

        private void SetNovoDataSource(DataTable tabela)
        {
            if (this.dgvSolicitacoes.InvokeRequired)
            {
                SetNovoDataSourceCallback d = new SetNovoDataSourceCallback(SetNovoDataSource);
                this.Invoke(d, new object[] { tabela });
            }
            else
            {
                // The IDisposable test always holds for a DataTable, so the previous source is
                // disposed before the new one is bound.
                if ((dgvSolicitacoes.DataSource != null) && (dgvSolicitacoes.DataSource is IDisposable))
                {
                    //No terceiro estado de solicitações a memória cresce indiscriminadamente. Essa instrução evita esse efeito.
                    (dgvSolicitacoes.DataSource as IDisposable).Dispose();
                }
                dgvSolicitacoes.DataSource = tabela;
                // Reselecting after the swap also resets novoCodigoSolicitacao to the new last
                // row's code.
                SelecionaLinhaGridSolicitacoes();
            }
        }

        /// <summary>
        /// Runs one polling cycle: it may refresh the request grid, decides which request to
        /// follow, reloads the per-scale data and merges changes into the bound table. It returns
        /// false when anything threw, after logging, and the tick handler then stops the timer.
        /// </summary>
        private bool IncrementarPorcentagem()
        {
            Exception aexception = null;
            try
            {
                // Só busca as solicitacoes a cada 4 iterações, só está executando em outro estado logo parar não faz diferença é somente uma informação indicativa do assunto então 1/4 e preciso é mais que suficiente
                if (contaIteracao % 4 == 0)
                {
                    // The counter is set to 1 here and raised to 2 in finally. Starting from 0 on
                    // the first tick, the request list is therefore refreshed on ticks 1, 4, 7 and
                    // so on, once every third tick.
                    contaIteracao = 1;

                    // This result is only used for the comparison. When the hash differs, the
                    // table is queried again and that second result is the one bound.
                    dtSolicitacaoTemp = PreparaDataGridSolicitacoes();

                    if (HashSolicitacoes(dtSolicitacaoTemp) != HashSolicitacoes(dtSolicitacao))
                    {
                        dtSolicitacao = PreparaDataGridSolicitacoes();
                        SetNovoDataSource(dtSolicitacao);
                    }
                }

                // With no pending or running requests there is nothing to follow. -1 then differs
                // from any real code and makes the block below switch, including on the very first
                // tick, when codigoSolicitacao is still 0.
                if ((dtSolicitacaoTemp == null) || (dtSolicitacaoTemp.Rows.Count == 0))
                {
                    novoCodigoSolicitacao = -1;
                }

                // Filled with the code still in effect. A switch made below refills it for the
                // new code.
                dtDadosTemp = PreencheDados(dtDadosTemp);

                // Caso o código seja diferente do anterior, atualiza a table
                if (novoCodigoSolicitacao != codigoSolicitacao)
                {
                    // codigoSolicitacao must change before both tables are refilled, because
                    // PreencheDados queries with it. Refilling dtDadosTemp as well keeps the merge
                    // loop from comparing against rows of the old request.
                    codigoSolicitacao = novoCodigoSolicitacao;
                    dtDados = PreencheDados(dtDados);
                    dtDadosTemp = PreencheDados(dtDadosTemp);
                    if (dtDados.Rows.Count != 0)
                    {
                        // Raised only when the newly followed request has at least one scale row.
                        if (onIniciaEstadoTransmissao != null)
                        {
                            onIniciaEstadoTransmissao(this, new EventArgs());
                        }
                    }
                }

                // Atualiza os dados de progresso
                foreach (DataRow linha in dtDados.Rows)
                {
                    clProgresso.DataGridView.BeginEdit(false); // <== Esta linha é para evitar que atualização da linha pare se clicar em uma celula
                    // Rows are matched by bal_codigo. A scale that is missing from the fresh data,
                    // or appears twice in it, is left as it is. Scales found only in dtDadosTemp
                    // are not added until the followed request changes.
                    DataRow[] itemNovo = dtDadosTemp.Select("bal_codigo = " + linha["bal_codigo"].ToString());
                    if (itemNovo.Length == 1)
                    {
                        // Only tentativas, perc_progresso and EstadoDaComunicacao are compared, as
                        // text, and only they are copied.
                        if (!(itemNovo[0]["tentativas"].ToString().Equals(linha["tentativas"].ToString()) && itemNovo[0]["perc_progresso"].ToString().Equals(linha["perc_progresso"].ToString())) ||
                             !(itemNovo[0]["EstadoDaComunicacao"].ToString().Equals(linha["EstadoDaComunicacao"].ToString())))
                        {
                            // Apenas é necessário realizar as alterações se alguma informação mudou
                            lock (dgvProgresso.DataSource)
                            {
                                // Editing dtDados in place lets the binding push the new values to
                                // dgvProgresso without rebinding.
                                linha["tentativas"] = itemNovo[0]["tentativas"];
                                linha["perc_progresso"] = itemNovo[0]["perc_progresso"];
                                linha["EstadoDaComunicacao"] = itemNovo[0]["EstadoDaComunicacao"];
                            }
                        }
                    }
                    clProgresso.DataGridView.EndEdit();
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                aexception = e;
            }
            finally
            {
                // Runs even when the cycle fails, so a failing cycle still advances the counter.
                ++contaIteracao;
            }

            return aexception == null;
        }
        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Reads the integration type before enabling the timer, so the first tick already labels
        /// scales correctly. UnidadeNegocio should be set first, because both queries use it.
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
        /// Switches between the large monitor headers and the compact screen headers. Outside
        /// monitor mode the request grid is made 300 pixels tall.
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
                    dgvSolicitacoes.Height = 300;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Setting the unit also restarts polling when the last tick failed, because a failed tick
        /// leaves the timer off.
        /// </summary>
        public int UnidadeNegocio
        {
            get { return _unidadeNegocio; }
            set
            {
                _unidadeNegocio = value;
                if (aconteceuErro) timerMonitoramento.Enabled = true;
            }
        }

        /// <summary>
        /// Raised from the tick when the followed request changes to one that has scale rows.
        /// </summary>
        public event EventHandler onIniciaEstadoTransmissao;

        /// <summary>
        /// The timer stays disabled for the whole cycle, so one cycle cannot overlap the next tick.
        /// It is re-enabled in finally only when the cycle succeeded. After an error, polling stays
        /// off until UnidadeNegocio is assigned again or Inicializa is called.
        /// </summary>
        private void timerMonitoramento_Tick(object sender, EventArgs e)
        {
            aconteceuErro = false;
            timerMonitoramento.Enabled = false;

            try
            {


                aconteceuErro = !IncrementarPorcentagem();
                // Repaints the whole control right after the data changes.
                this.Refresh();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                CategoriaLogAplicacao.ERROR, ex, GetType().ToString(),
                MethodBase.GetCurrentMethod().Name,
                InformacoesMGV.CodigoUsuarioCorrente);

                aconteceuErro = true;
            }
            finally
            {
                timerMonitoramento.Enabled = !aconteceuErro;
            }



        }

        /// <summary>
        /// Skipped at design time, so the designer does not run the queries. At run time it
        /// translates the headers, loads the request table and selects its last row, and creates
        /// both per-scale tables empty; the first tick fills them.
        /// </summary>
        private void ucEstadoTransmissao_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Configura o DataGrid de solicitacoes com valores não persistidos
                dgvSolicitacoes.AutoGenerateColumns = false;
                dgvSolicitacoes.Columns["clSolicitacao"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43001");
                dgvSolicitacoes.Columns["clTipo"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43002");
                dgvSolicitacoes.Columns["clData"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43004");
                dgvSolicitacoes.Columns["clSituacao"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag("43006");
                dgvSolicitacoes.Columns["colBalancas"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(19003);
                colCancelaCarga.HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_CANCELARCARGA);
                dtSolicitacao = PreparaDataGridSolicitacoes();
                dgvSolicitacoes.DataSource = dtSolicitacao;
                dgvSolicitacoes.ClearSelection();                
                SelecionaLinhaGridSolicitacoes();
                
                //Configura GRID das balanças participantes da solicitação selecionada
                dtDados = CriaDataTable();
                dtDadosTemp = CriaDataTable();

                // With automatic columns off, the grid shows only the designer columns; bal_codigo
                // stays hidden.
                dgvProgresso.AutoGenerateColumns = false;
                dgvProgresso.Columns["clBalanca"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BALANCA);
                dgvProgresso.Columns["clTentativas"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TENTATIVAS);
                dgvProgresso.Columns["clStatus"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ESTADO);
                dgvProgresso.Columns["clProgresso"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_PROGRESSO);
                dgvProgresso.DataSource = dtDados;
                dgvProgresso.ClearSelection();

            }
        }

        /// <summary>
        /// Column order matters: PreencheDataGridSolicitacoes and HashSolicitacoes address columns
        /// by index (0 Numero, 3 Situacao, 4 cancel text, 5 scales). Returns null when the unit is
        /// not positive.
        /// </summary>
        private DataTable PreparaDataGridSolicitacoes()
        {
            var tblSolicitacoes = new DataTable();
            tblSolicitacoes.Columns.Add("Numero", typeof(string));
            tblSolicitacoes.Columns.Add("Tipo", typeof(string));
            tblSolicitacoes.Columns.Add("Data", typeof(DateTime));
            tblSolicitacoes.Columns.Add("Situacao", typeof(string));
            tblSolicitacoes.Columns.Add("CancelarCarga", typeof(string));
            tblSolicitacoes.Columns.Add("Balancas", typeof(string));

            tblSolicitacoes = PreencheDataGridSolicitacoes(tblSolicitacoes);
            return tblSolicitacoes;
        }

        /// <summary>
        /// Loads up to 100 history entries in the running or not-executed state, drops DownloadTill
        /// communications and adds one row per remaining entry. Only the first running entry in
        /// list order is shown; later running entries, and entries in any other state, are skipped.
        /// When UnidadeNegocio is not positive, the table is cleared and null is returned.
        /// </summary>
        private DataTable PreencheDataGridSolicitacoes(DataTable dataTable)
        {
            bool jaExisteEmExecucao = false;
            dataTable.Rows.Clear();

            if (UnidadeNegocio <= 0) return null;
            using (ConsultaHistoricoBalancaNegocio consultaHistorico = new ConsultaHistoricoBalancaNegocio(UnidadeNegocio))
            {
                // The query filter is the two state codes joined by a comma.
                string estadoSolicitacao = string.Format("{0},{1}", (Convert.ToInt32(EstadoSolicitacao.EmExecucao)),
                                                         (Convert.ToInt32(EstadoSolicitacao.NaoExecutado)));

                using (var historicoBalanca = new ConsultaHistoricoBalancaNegocio(UnidadeNegocio))
                {
                    listaHistoricoComunicacaoTO = historicoBalanca.ConsultaHistorico(null,
                                                                                      estadoSolicitacao, 100);
                    if ((listaHistoricoComunicacaoTO != null) && (listaHistoricoComunicacaoTO.Any()))
                        listaHistoricoComunicacaoTO =
                            listaHistoricoComunicacaoTO.Where(p => p.TipoComunicacao != (int)TipoConfiguracaoComunicacaoEnum.DownloadTill).ToList();

                    // The same translated text goes on every row and becomes the caption of the
                    // button cell.
                    string mensagemCancelaCarga = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CANCELARCARGA, string.Empty);
                    for (int i = 0; (listaHistoricoComunicacaoTO != null) && (i < listaHistoricoComunicacaoTO.Count); i++)
                    {
                        //mostra apenas 1 comunicação em execução o restante mostra como não executado
                        HistoricoComunicacaoTO historico = listaHistoricoComunicacaoTO[i];
                        if (historico.EstadoSolicitacao == (int)EstadoSolicitacao.EmExecucao)
                        {
                            if (jaExisteEmExecucao)
                                continue;
                            jaExisteEmExecucao = true;
                        }
                        else if (historico.EstadoSolicitacao != (int)EstadoSolicitacao.NaoExecutado)
                            continue;

                        DataRow linha = dataTable.NewRow();
                        string tipo = consultaHistorico.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)historico.TipoComunicacao);
                        string configComunicacao = consultaHistorico.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)historico.ConfiguracaoComunicacao);
                        string situacao = consultaHistorico.RecuperaEstadoSolicitacao(historico.EstadoSolicitacao, historico.CodigoSolicitacao);
                        
                        linha[0] = historico.CodigoSolicitacao;
                        // The Tipo cell reads "type - send configuration".
                        linha[1] = string.Format("{0} - {1}", tipo, configComunicacao);
                        linha[2] = historico.DataSolicitacao;
                        linha[3] = situacao;
                        linha[4] = mensagemCancelaCarga;

                        using (var confComunicacao = new ConfComunicacaoBalancaNegocio(UnidadeNegocio))
                        {
                            // Scale codes are joined with commas: codes 1, 3 and 7 give "1,3,7",
                            // and an empty list gives an empty string.
                            List<int> codigosBalanca = confComunicacao.ConsultaCodBalancasConfComunicacaoBalanca(historico.CodigoSolicitacao, null);
                            linha[5] = string.Join(",",codigosBalanca);
                        }

                        dataTable.Rows.Add(linha);
                    }
                }
            };
            return dataTable;
        }

        /// <summary>
        /// Makes the selected request the one to follow. The progress grid switches to it on the
        /// next tick in IncrementarPorcentagem.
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
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
           
        }

        private void dgvSolicitacoes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PreencheTransmissoes();
        }

        private void dgvSolicitacoes_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on clicks in the cancel column of a data row; header clicks have RowIndex
            // -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == colCancelaCarga.Index)
            {
                try
                {
                    // Polling pauses while the confirmation dialog is open. It is restarted in
                    // finally, even when an exception occurs or the timer was off before the
                    // click.
                    timerMonitoramento.Enabled = false;
                    int codigoSolicitacaoComunicacao = Convert.ToInt32(dgvSolicitacoes.Rows[e.RowIndex].Cells[clSolicitacao.Index].Value);
                    //Uma ordem de serviço pode ter várias comunicações e mapeamentos de balanças.  
                    //O objeto filaComunicacaoTO é necessário para se conseguir o codigo da ordem de serviço, 
                    //que será utilizado para consultar o cancelamento de carga de forma a verificar se a ordem de serviço em questão já foi cancelada.
                    using (var filaComunicacaoNegocio = new FilaComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // The clicked communication code is mapped to its queue entry, whose
                        // Codigo serves as the service order code for the cancel lookup.
                        FilaComunicacaoTO filaComunicacaoTO = filaComunicacaoNegocio.SelecionaPorCodigoComunicacao(codigoSolicitacaoComunicacao);

                        int codigoOrdemServico = Convert.ToInt32(filaComunicacaoTO.Codigo);

                        using (CancelaCargaNegocio cancelaCargaNegocio = new CancelaCargaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            CancelaCargaTO cancelaCargaTO = cancelaCargaNegocio.SelecionaPorCodigo(codigoOrdemServico);
                            // An existing cancel record means the order was already cancelled, so
                            // no prompt is shown and nothing is saved.
                            if (cancelaCargaTO == null)
                            {
                                if (Mensagem.Confirmacao(null, CONSTANTES.TAG_MSG_CANCELAR_CARGA)
                                    == DialogResult.Yes)
                                {
                                    // Saves a new cancel record keyed by the service order code
                                    // and stamped with the current local time.
                                    cancelaCargaNegocio.FCancelaCargaTO.Codigo = codigoOrdemServico.ToString();
                                    cancelaCargaNegocio.FCancelaCargaTO.DataCancelamento = DateTime.Now;
                                    cancelaCargaNegocio.NovoRegistro = true;
                                    cancelaCargaNegocio.Salva();
                                }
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
        #endregion

    }
}

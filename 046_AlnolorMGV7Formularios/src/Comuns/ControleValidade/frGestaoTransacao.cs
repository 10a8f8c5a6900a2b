/*
 * A Windows Forms screen that lists weighing-scale transactions and their expiry status, lets the
 * user filter, print and export them, and lets the user change the situation of selected
 * transactions. On load it fills the department combo, builds the grid columns over an empty table
 * and runs a first query. Each later query goes through AtualizarDados, which reads the filter
 * controls, asks TransacaoBalancaNegocio for a DataTable and binds it to the grid. An optional
 * WinForms timer repeats the query by clicking the refresh button. Situation changes reuse the
 * same business object and then requery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.GestaoTransacao;

namespace Alnolor.MGV7.Formularios.Comuns.ControleValidade
{
    /// <summary>
    /// Form built on frManutencaoEspecifico; the designer panels it reuses (pBotoes, pTraducao,
    /// pSair and the hidden save/cancel buttons) come from that base.
    /// </summary>
    public class frGestaoTransacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Translation tag numbers for column captions, titles and messages, plus one message
        /// number passed to Mensagem.Alerta.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_SEQ_TRANSACAO = 114244;
            public const int TAG_SEQ_BAL = 114216;
            public const int TAG_BALANCA = 114217;
            public const int TAG_ITEM = 114218;
            public const int TAG_DESC_ITEM = 114219;
            public const int TAG_DEPTO = 114220;
            public const int TAG_DATA_VENCIMENTO = 114221;
            public const int TAG_HORAS_PARA_VENCER = 114222;
            public const int TAG_TODOS = 114223;
            public const int TAB_RELATORIO = 114224;
            public const int TAG_SITUACAO_TRANSACAO = 114228;
            public const int TAG_ITEM_VENCIDO = 114214;
            public const int TAG_ERRO_TROCA_SITUACAO = 114243;
            public const int TAG_DATA_BAIXA = 114238;
            public const int TAG_LOTE = 114341;
            public const int TAG_DATA_HORA_TRANSACAO = 114368;
            public const int MSG_FALTA_DADOS = 87;
        }

        /// <summary>
        /// Empty table with the query's column layout, fetched on load so MontaGrid can create
        /// columns before any data exists.
        /// </summary>
        private DataTable TabelaVazia;
        /// <summary>
        /// Translated texts filled on load and compared in GridViewAlnolor_CustomColumnDisplayText;
        /// they stay empty if the form is shown in design mode.
        /// </summary>
        string strSituacaoEmbalado = string.Empty;
        string strItemVencido = string.Empty;

        private System.ComponentModel.IContainer components;
        private GroupBox grpFiltro;
        private GroupBox grbSituacao;
        private NumericUpDown txtHorasSituacao;
        private Label lblHorasFiltroSituacao;
        private RadioButton rbItensQueIraoVencer;
        private RadioButton rbItensDescartados;
        private RadioButton rbItensComercializados;
        private RadioButton rbItensVencidos;
        private RadioButton rbItensNaoVenceram;
        private RadioButton rbTodosItens;
        private GroupBox grbPeriodo;
        private DateTimePicker txtPeriodoInicio;
        private DateTimePicker txtPeriodoFim;
        private RadioButton rbPeriodoIntervalo;
        private RadioButton rbPeriodoTodosDias;
        private Label lbTab2Periodo;
        private Label lblDepartamento;
        private ComboBox cbDepartamento;
        private Button btnExibir;
        private Button btnImprimir;
        private DevExpressCustom.DxGridAlnolor gridTransacao;
        private Button btnExportar;
        private Button btnConfig;
        private Button btnAlteraSituacao;
        private CheckBox cbAtualizar;
        private Label label1;
        private NumericUpDown nmIntervalo;
        private Timer timer;
        private GridView gridView1;

        private TransacaoBalancaNegocio _tbnegocio;
        /// <summary>
        /// Created on first use for the logged-in store and then kept for the life of the form.
        /// </summary>
        private TransacaoBalancaNegocio TBNegocio
        {
            get
            {
                if (_tbnegocio == null)
                    _tbnegocio = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                return _tbnegocio;
            }
        }

        private ConfiguracaoAplicacaoNegocio _cfgAppNegocio;
        private ConfiguracaoAplicacaoNegocio CfgAppNegocio
        {
            get
            {
                if (_cfgAppNegocio == null)
                    _cfgAppNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                return _cfgAppNegocio;
            }
        }



        private ConfiguracaoAplicacaoTO _cfgAppTO;
        /// <summary>
        /// Loads the current configuration on first read and caches it; btnConfig_Click clears the
        /// cache so the next read loads it again. CarregaConfiguracaoAtual must run before
        /// FConfiguracaoAplicacaoTO is read.
        /// </summary>
        public ConfiguracaoAplicacaoTO CfgAppTO
        {
            get
            {
                if (_cfgAppTO == null)
                {
                    CfgAppNegocio.CarregaConfiguracaoAtual();
                    _cfgAppTO = CfgAppNegocio.FConfiguracaoAplicacaoTO;
                }

                return _cfgAppTO;
            }
        }

        public frGestaoTransacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the refresh button, which the timer also clicks. The date check runs only when
        /// an interval is chosen, because with "all days" the pickers are disabled and ignored.
        /// </summary>
        private void btnExibir_Click(object sender, EventArgs e)
        {
            if (rbPeriodoIntervalo.Checked)
            {
                // Data incial maior que Data Final
                if (txtPeriodoInicio.Value.CompareTo(txtPeriodoFim.Value) > 0)
                {
                    // Stops auto-refresh so the timer does not show the same error again on every
                    // tick.
                    timer.Enabled = false;
                    Mensagem.Erro(this, "114500");
                    return;
                }
            }

            AtualizarDados();
            // A manual refresh turns the timer on again whenever the auto-refresh box is checked.
            timer.Enabled = cbAtualizar.Checked;
        }



        /// <summary>
        /// Maps the checked situation radio button to a query type, runs the query with the period,
        /// department and hours filters, and rebinds the grid. An exception from the query is not
        /// caught here; the finally block only restores the cursor.
        /// </summary>
        private void AtualizarDados()
        {
            try
            {
                // The "all items" button matches none of the branches, so it leaves the value at
                // 0.
                TipoConsulta tipoConsulta = 0;

                if (rbItensNaoVenceram.Checked) { tipoConsulta = TipoConsulta.NAO_VENCERAM; }
                else if (rbItensVencidos.Checked) { tipoConsulta = TipoConsulta.VENCIDOS; }
                else if (rbItensComercializados.Checked) { tipoConsulta = TipoConsulta.COMERCIALIZADOS; }
                else if (rbItensDescartados.Checked) { tipoConsulta = TipoConsulta.DESCARTADOS; }
                else if (rbItensQueIraoVencer.Checked) { tipoConsulta = TipoConsulta.IRAO_VENCER; }


                Cursor.Current = Cursors.WaitCursor;


                // The dates are passed as the pickers' short-format text, not as DateTime values.
                // Department 0 is the "all" entry added on load.
                DataTable t = TBNegocio.RetornaConsultaValidade(rbPeriodoTodosDias.Checked,
                                                txtPeriodoInicio.Text,
                                                txtPeriodoFim.Text,
                                                Convert.ToInt16(cbDepartamento.SelectedValue),
                                                tipoConsulta, (int)txtHorasSituacao.Value, CfgAppTO);


                gridTransacao.DataSource = t;
                // Resizes the columns to the new content after every rebind.
                gridTransacao.GridViewAlnolor.BestFitColumns();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// The DesignMode guard stops database and translation calls when the designer opens the
        /// form.
        /// </summary>
        private void frGestaoTransacao_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // Keeps the refresh interval at least one second, so the timer interval computed
                // from it is never 0 ms.
                nmIntervalo.Minimum = 1;
                TabelaVazia = TBNegocio.RetornaEstruturaParaValidade();

                // Preenche Combo de departamento 
                List<DepartamentoTO> lstDep;
                // Loads the store's departments as AbstractTO items and casts each one to
                // DepartamentoTO.
                lstDep = (new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs())
                              .ConvertAll(new Converter<AbstractTO, DepartamentoTO>(convertAbstractTOParaDepartamentoTO));

                // Synthetic first entry with code "0" and the translated "all" text, so the
                // default selection converts to department 0.
                DepartamentoTO depTodos = new DepartamentoTO();
                depTodos.Codigo = "0";
                depTodos.Descricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TODOS);
                lstDep.Insert(0, depTodos);

                cbDepartamento.DataSource = lstDep;
                cbDepartamento.DisplayMember = "Descricao";
                cbDepartamento.ValueMember = "Codigo";


                // Translates the EMBALADO situation; the grid compares this text with each row's
                // translated situation.
                int tagSituacaoVencidos = Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.EMBALADO).Value;
                strSituacaoEmbalado = TraducaoAlnolor.ObtemInstancia().TraduzTag(tagSituacaoVencidos);
                strItemVencido = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ITEM_VENCIDO);

                // The "expired items" filter is available only when the configuration allows
                // showing expired items.
                rbItensVencidos.Enabled = CfgAppTO.ExibeItensVencidos;

                // Botoes de Transações Validas
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Transacao_Validas) ||
                    !FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONFIGURAR_PARAMETROS) ||
                    !FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONFIGURAVEIS))
                    btnConfig.Visible = false;

                // Botoes de Alterar a Situação de uma Transação
                if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.ALTERA_SITUACAO_VALIDADE))
                    btnAlteraSituacao.Enabled = false;

                // The hours filter starts from the configured expiry-warning timeout.
                txtHorasSituacao.Value = CfgAppTO.TimeoutAvisoVencimento;

                txtPeriodoInicio.Value = DateTime.Now.Date;
                txtPeriodoFim.Value = DateTime.Now.Date;

                // The columns must exist before the first query binds data.
                MontaGrid();
                AtualizarDados();
            }
        }

        private DepartamentoTO convertAbstractTOParaDepartamentoTO(AbstractTO abstractTO)
        {
            return (DepartamentoTO)abstractTO;
        }

        /// <summary>
        /// Binds the empty table, creates the 12 display columns in order and registers the
        /// display-text handler. It runs once, from Load.
        /// </summary>
        private void MontaGrid()
        {
            gridTransacao.DataSource = TabelaVazia;

            // The array size must match the number of columns created below (12).
            GridColumn[] ColunasDao = new GridColumn[12];

            // Starts at -1 because each "i = i + 1" increments before use, so the first column
            // lands at index 0.
            int i = -1;

            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaDefault(false, "TRB_SEQUENCIAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SEQ_TRANSACAO));

            // Adds a row-count summary under the first column.
            gridTransacao.AlnolorCriaSumario(ColunasDao[i], SummaryItemType.Count, TraducaoAlnolor.TraduzTagCache(130067), "TRB_SEQUENCIAL");
            ColunasDao[i].MinWidth = 60;
            ColunasDao[i].OptionsColumn.AllowSize = false;

            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaDefault(false, "ITN_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ITEM));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaString(false, "ITN_DESCRITIVO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DESC_ITEM));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaDefault(false, "BAL_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BALANCA));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_HORA_TRANSACAO), "dd/MM/yyyy HH:mm:ss");
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA_VALIDADE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_VENCIMENTO));

            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaDefault(false, "HORAS_PARA_VENCER", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_HORAS_PARA_VENCER));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaString(false, "DPT_NOME", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DEPTO));

            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaString(false, "TRB_SITUACAO_TRADUZIDO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SITUACAO_TRANSACAO));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaDefault(false, "TRB_SEQUENCIA_BAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SEQ_BAL));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA_BAIXA_TRANSACAO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_BAIXA));
            ColunasDao[i = i + 1] = gridTransacao.AlnolorCriaColunaString(false, "TRB_LOTE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_LOTE));

            // Subscribed here, and MontaGrid runs once, so the handler is attached once.
            gridTransacao.GridViewAlnolor.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);

            // Makes the listed columns read-only through the custom grid's helper.
            gridTransacao.AlnolorConfiguraGridNaoEditavel(ColunasDao, true);
        }

        DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();

        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName.ToUpper().Equals("HORAS_PARA_VENCER"))
            {
                e.RepositoryItem = repositoryItemProgressBar1;

                if (Convert.ToDouble(e.CellValue) > 10)
                {
                    repositoryItemProgressBar1.StartColor = Color.Blue;
                    repositoryItemProgressBar1.EndColor = Color.Green;
                }
                else
                {
                    repositoryItemProgressBar1.StartColor = Color.Yellow;
                    repositoryItemProgressBar1.EndColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Rewrites how HORAS_PARA_VENCER is shown. When the value is 0 or less, a row whose
        /// situation text equals the translated EMBALADO text shows the "item expired" text, and
        /// any other row shows "--". Positive values keep their normal text.
        /// </summary>
        void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper().Equals("HORAS_PARA_VENCER"))
                {
                    int listIndex = e.ListSourceRowIndex;
                    // Reads the situation from the underlying list row, so the lookup does not
                    // depend on sorting or grouping in the view.
                    object tipoTransacao = gridTransacao.GridViewAlnolor.GetListSourceRowCellValue(listIndex, "TRB_SITUACAO_TRADUZIDO");

                    // Example: -3 on an EMBALADO row shows the "expired" text, -3 on any other
                    // situation shows "--", and 5 shows as 5.
                    if (e.Value != null && Convert.ToDouble(e.Value) <= 0)
                    {

                        if (tipoTransacao.ToString().Equals(strSituacaoEmbalado))
                        {
                            e.DisplayText = strItemVencido;
                        }
                        else
                        {
                            e.DisplayText = "--";
                        }
                    }
                }
            }
            catch 
            { 
                // Any failure, such as a non-numeric value or a null situation, falls back to
                // "--".
                e.DisplayText = "--"; 
            }
        }

        /// <summary>
        /// Shared by both period radio buttons: the date pickers are enabled only for the
        /// date-interval option.
        /// </summary>
        private void rbPeriodoTodosDias_Click(object sender, EventArgs e)
        {
            txtPeriodoInicio.Enabled = rbPeriodoIntervalo.Checked;
            txtPeriodoFim.Enabled = rbPeriodoIntervalo.Checked;
        }

        /// <summary>
        /// Shared by all six situation radio buttons: the hours box is enabled only for the "will
        /// expire" option.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            txtHorasSituacao.Enabled = rbItensQueIraoVencer.Checked;
        }

        /// <summary>
        /// Sets landscape printing and three title lines before opening the grid's print preview:
        /// client name, report name plus the chosen situation, and the period and department
        /// filters.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            gridTransacao.PropriedadesAlnolor.ImprimePaisagem = true;
            gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = CfgAppTO.NomeCliente;
            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro1 = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAB_RELATORIO) + "  - " + RetornaTituloRelatorio();
            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 = grbPeriodo.Text + " ";

            // The second line becomes, for example, "<period label> <start> à <end>  -
            // <department label> <department>", or it uses the "all days" text instead of the
            // dates.
            if (rbPeriodoTodosDias.Checked)
                gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += rbPeriodoTodosDias.Text;
            else
                gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += txtPeriodoInicio.Text + " " + lbTab2Periodo.Text + " " + txtPeriodoFim.Text;

            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += "  -  " + lblDepartamento.Text + " " + cbDepartamento.Text;

            // Translates the date and page captions used in the printout.
            gridTransacao.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013);
            gridTransacao.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317);
            gridTransacao.AlnolorVizualizar();
        }

        /// <summary>
        /// Returns the text of the checked situation radio button, or an empty string if none is
        /// checked.
        /// </summary>
        private string RetornaTituloRelatorio()
        {
            foreach (Control control in grbSituacao.Controls)
            {
                if (control is RadioButton)
                {
                    // For "will expire" the hours and their unit are appended, for example "<text>
                    // 24 horas".
                    if (control == rbItensQueIraoVencer && rbItensQueIraoVencer.Checked)
                        return control.Text + " " + txtHorasSituacao.Text + " " + lblHorasFiltroSituacao.Text;
                    else if ((control as RadioButton).Checked)
                        return control.Text;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Warns with MSG_FALTA_DADOS and exports nothing when the grid has no rows.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (gridTransacao.GridViewAlnolor.RowCount == 0)
            {
                Mensagem.Alerta(this, CONSTANTES.MSG_FALTA_DADOS);
                return;
            }

            gridTransacao.ExportarDados(ExportFormat.Excel, "", "");
        }

        /// <summary>
        /// Opens the configuration dialog on its validity tab. Whatever the dialog result, the
        /// cached configuration is dropped afterwards.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            using (frCadConfigurarAplicacao frConfigTrans = new frCadConfigurarAplicacao(frCadConfigurarAplicacao.AbasEnum.Validade))
            {
                frConfigTrans.ShowDialog();

                // obriga o carregamento das configurações, pois elas alteram 
                _cfgAppTO = null;
            }
        }

        /// <summary>
        /// Does nothing when no rows are selected. With one row, the current situation is checked
        /// by TransacaoBalancaNegocio.ValidaSituacao before the dialog opens, and the dialog
        /// receives that situation. With several rows, the dialog opens without a current
        /// situation. In both cases OK applies the chosen situation to every selected row.
        /// </summary>
        private void btnAlteraSituacao_Click(object sender, EventArgs e)
        {
            if (gridTransacao.GridViewAlnolor.SelectedRowsCount == 0)
                return;

            int[] rowHandles = gridTransacao.GridViewAlnolor.GetSelectedRows();
            bool usuarioAceitaAlertarSistema = true;

            // altera 1 uma Transacão
            if (rowHandles.Length == 1)
            {
                // Reads the situation tag and sequence number from the single selected row.
                DataRow row = GetDataRowByRowHandle(rowHandles[0]);
                SituacaoTransacaoBalancaEnum currentSituacaoTransacao = GetSituacaoTransacao(row);
                int sequencialTransacao = GetSequencialTransacao(row);

                String mensagem = string.Empty;

                if (TransacaoBalancaNegocio.ValidaSituacao(currentSituacaoTransacao, sequencialTransacao, out mensagem) == false)
                {
                    // The validation message is shown and the dialog is not opened.
                    MostraMensagemAlerta(mensagem);
                    return;
                }

                using (frMudaSituacaoTransacao formMudaSituacao = new frMudaSituacaoTransacao(currentSituacaoTransacao, usuarioAceitaAlertarSistema))
                {
                    // Pauses auto-refresh while the modal dialog is open, because WinForms timer
                    // ticks still run during ShowDialog and would rebind the grid. The previous
                    // timer state is restored afterwards.
                    bool timerAtivo = timer.Enabled;
                    timer.Enabled = false;
                    DialogResult resultado = formMudaSituacao.ShowDialog();
                    timer.Enabled = timerAtivo;
                    if (resultado == DialogResult.OK)
                    {
                        AlteraSituacaoTransacao(rowHandles, formMudaSituacao.SituacaoSelecionada);
                    }
                }
            }
            else
            {
                // altera (N) Transações 
                using (frMudaSituacaoTransacao formMudaSituacao = new frMudaSituacaoTransacao())
                {
                    bool timerAtivo = timer.Enabled;
                    timer.Enabled = false;
                    DialogResult resultado = formMudaSituacao.ShowDialog();
                    timer.Enabled = timerAtivo;
                    if (resultado == DialogResult.OK)
                    {
                        AlteraSituacaoTransacao(rowHandles, formMudaSituacao.SituacaoSelecionada);
                    }
                }
            }
        }

        /// <summary>
        /// Relies on the grid being bound to a DataTable, whose view rows come back as DataRowView.
        /// </summary>
        private DataRow GetDataRowByRowHandle(int rowHandle)
        {
            return (gridTransacao.GridViewAlnolor.GetRow(rowHandle) as DataRowView).Row;
        }

        private int GetTagSituacaoTransacao(DataRow dtRow)
        {
            return Convert.ToInt32(dtRow["TRB_TAG_SITUACAO"]);
        }

        /// <summary>
        /// Converts the row's integer situation tag back into the enum value that carries that tag.
        /// </summary>
        private SituacaoTransacaoBalancaEnum GetSituacaoTransacao(DataRow dtRow)
        {
            return Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(GetTagSituacaoTransacao(dtRow));
        }

        private int GetHorasParaVencer(DataRow dtRow)
        {
            return Convert.ToInt32(dtRow["HORAS_PARA_VENCER"]);
        }

        /// <summary>
        /// TRB_SEQUENCIAL identifies the transaction passed to the business methods.
        /// </summary>
        private int GetSequencialTransacao(DataRow dtRow)
        {
            return Convert.ToInt32(dtRow["TRB_SEQUENCIAL"]);
        }

        /// <summary>
        /// Sends the selected transactions to the business layer, shows any per-transaction error
        /// texts in a log dialog, requeries, and reselects rows.
        /// </summary>
        private void AlteraSituacaoTransacao(int[] rowHandles, SituacaoTransacaoBalancaEnum novaSituacao)
        {
            List<int> sequenciaisSelecionados = new List<int>();
            List<int> situacoesTransacoes = new List<int>();

            // Builds two parallel lists in which index n of both lists describes the same selected
            // row.
            foreach (int rowHandle in rowHandles)
            {
                DataRow dtRow = GetDataRowByRowHandle(rowHandle);
                sequenciaisSelecionados.Add(GetSequencialTransacao(dtRow));
                situacoesTransacoes.Add(GetTagSituacaoTransacao(dtRow));
            }

            // An empty dictionary means no errors were reported; each value is one message line.
            Dictionary<int, string> dicRetorno = TBNegocio.AlteraSituacaoTransacao(sequenciaisSelecionados, situacoesTransacoes, novaSituacao);

            if (dicRetorno.Count != 0)
            {
                StringBuilder textoRetorno = new StringBuilder();

                foreach (KeyValuePair<int, string> erro in dicRetorno)
                {
                    textoRetorno.AppendLine(erro.Value);
                }


                using (frDetalhesArquivoLog frDet = new frDetalhesArquivoLog(textoRetorno))
                {
                    // The dialog's Tag holds the error title tag, which is then translated into
                    // the window caption.
                    frDet.Tag = CONSTANTES.TAG_ERRO_TROCA_SITUACAO;
                    frDet.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)frDet.Tag);
                    frDet.ShowDialog();
                }
            }


            // Requeries so the grid shows the updated situations.
            AtualizarDados();

            // The old row handles are reused as positions in the refreshed view, not matched by
            // sequence number. A handle that can no longer be selected is ignored.
            gridTransacao.GridViewAlnolor.ClearSelection();
            foreach (int rowHandle in rowHandles)
            {
                try
                {
                    gridTransacao.GridViewAlnolor.SelectRow(rowHandle);
                }
                catch { }
            }
        }

        /// <summary>
        /// Turning auto-refresh on sets the interval from the seconds box, for example 30 gives
        /// 30000 ms. The timer stays off until the box is checked.
        /// </summary>
        private void cbAtualizar_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAtualizar.Checked)
            {
                timer.Interval = (int.Parse(nmIntervalo.Value.ToString()) * 1000);
                timer.Enabled = true;
            }
            else
                timer.Enabled = false;
        }

        /// <summary>
        /// Goes through the button's handler, so each tick repeats the date check and the timer
        /// re-enable logic.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            btnExibir.PerformClick();
        }

        /// <summary>
        /// Keeps the interval in step with the seconds box even while the timer is running.
        /// </summary>
        private void nmIntervalo_ValueChanged(object sender, EventArgs e)
        {
            timer.Interval = (int.Parse(nmIntervalo.Value.ToString()) * 1000);
        }

        private void frGestaoTransacao_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Translates tags requested by the custom grid through the shared translation cache.
        /// </summary>
        private void gridTransacao_OnTraducaodeTag(object sender, Alnolor.Componentes.Eventos.TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }

        /// <summary>
        /// Standard disposal of the designer's component container, which also owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. "All items" and "all days" start checked, and the date
        /// pickers and hours box start disabled, which matches the initial filter that Load
        /// queries.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpFiltro = new GroupBox();
            this.label1 = new Label();
            this.nmIntervalo = new NumericUpDown();
            this.cbAtualizar = new CheckBox();
            this.grbSituacao = new GroupBox();
            this.txtHorasSituacao = new NumericUpDown();
            this.lblHorasFiltroSituacao = new Label();
            this.rbItensQueIraoVencer = new RadioButton();
            this.rbItensDescartados = new RadioButton();
            this.rbItensComercializados = new RadioButton();
            this.rbItensVencidos = new RadioButton();
            this.rbItensNaoVenceram = new RadioButton();
            this.rbTodosItens = new RadioButton();
            this.grbPeriodo = new GroupBox();
            this.txtPeriodoInicio = new DateTimePicker();
            this.txtPeriodoFim = new DateTimePicker();
            this.rbPeriodoIntervalo = new RadioButton();
            this.rbPeriodoTodosDias = new RadioButton();
            this.lbTab2Periodo = new Label();
            this.lblDepartamento = new Label();
            this.cbDepartamento = new ComboBox();
            this.btnExibir = new Button();
            this.btnImprimir = new Button();
            this.gridTransacao = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new GridView();
            this.btnExportar = new Button();
            this.btnConfig = new Button();
            this.btnAlteraSituacao = new Button();
            this.timer = new Timer(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.grpFiltro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalo)).BeginInit();
            this.grbSituacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHorasSituacao)).BeginInit();
            this.grbPeriodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new Size(1007, 662);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnAlteraSituacao);
            this.pBotoes.Controls.Add(this.btnConfig);
            this.pBotoes.Controls.Add(this.btnExportar);
            this.pBotoes.Controls.Add(this.btnExibir);
            this.pBotoes.Controls.Add(this.btnImprimir);
            this.pBotoes.Location = new Point(913, 0);
            this.pBotoes.Size = new Size(94, 662);
            this.pBotoes.Controls.SetChildIndex(this.btnImprimir, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExibir, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnConfig, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAlteraSituacao, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new Point(16, 561);
            this.btnSalvar.TabIndex = 5;
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(15, 591);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new Point(6, 5);
            this.btnFechar.Size = new Size(83, 24);
            this.btnFechar.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gridTransacao);
            this.pTraducao.Controls.Add(this.grpFiltro);
            this.pTraducao.Dock = DockStyle.Fill;
            this.pTraducao.Size = new Size(913, 662);
            // 
            // pSair
            // 
            this.pSair.Location = new Point(0, 621);
            this.pSair.Size = new Size(94, 41);
            this.pSair.TabIndex = 7;
            // 
            // grpFiltro
            // 
            this.grpFiltro.Controls.Add(this.label1);
            this.grpFiltro.Controls.Add(this.nmIntervalo);
            this.grpFiltro.Controls.Add(this.cbAtualizar);
            this.grpFiltro.Controls.Add(this.grbSituacao);
            this.grpFiltro.Controls.Add(this.grbPeriodo);
            this.grpFiltro.Controls.Add(this.lblDepartamento);
            this.grpFiltro.Controls.Add(this.cbDepartamento);
            this.grpFiltro.Dock = DockStyle.Top;
            this.grpFiltro.Location = new Point(0, 0);
            this.grpFiltro.Name = "grpFiltro";
            this.grpFiltro.Size = new Size(913, 165);
            this.grpFiltro.TabIndex = 0;
            this.grpFiltro.TabStop = false;
            this.grpFiltro.Tag = "114201";
            this.grpFiltro.Text = "Opções de Filtro:XX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(832, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "114246";
            this.label1.Text = "segundosXX";
            // 
            // nmIntervalo
            // 
            this.nmIntervalo.Location = new Point(780, 28);
            this.nmIntervalo.Name = "nmIntervalo";
            this.nmIntervalo.Size = new Size(46, 20);
            this.nmIntervalo.TabIndex = 5;
            this.nmIntervalo.ValueChanged += new EventHandler(this.nmIntervalo_ValueChanged);
            // 
            // cbAtualizar
            // 
            this.cbAtualizar.AutoSize = true;
            this.cbAtualizar.Location = new Point(593, 30);
            this.cbAtualizar.Name = "cbAtualizar";
            this.cbAtualizar.Size = new Size(200, 17);
            this.cbAtualizar.TabIndex = 4;
            this.cbAtualizar.Tag = "114245";
            this.cbAtualizar.Text = "Atualizar automaticamente a cadaXX";
            this.cbAtualizar.UseVisualStyleBackColor = true;
            this.cbAtualizar.CheckedChanged += new EventHandler(this.cbAtualizar_CheckedChanged);
            // 
            // grbSituacao
            // 
            this.grbSituacao.Controls.Add(this.txtHorasSituacao);
            this.grbSituacao.Controls.Add(this.lblHorasFiltroSituacao);
            this.grbSituacao.Controls.Add(this.rbItensQueIraoVencer);
            this.grbSituacao.Controls.Add(this.rbItensDescartados);
            this.grbSituacao.Controls.Add(this.rbItensComercializados);
            this.grbSituacao.Controls.Add(this.rbItensVencidos);
            this.grbSituacao.Controls.Add(this.rbItensNaoVenceram);
            this.grbSituacao.Controls.Add(this.rbTodosItens);
            this.grbSituacao.Location = new Point(12, 19);
            this.grbSituacao.Name = "grbSituacao";
            this.grbSituacao.Size = new Size(306, 129);
            this.grbSituacao.TabIndex = 0;
            this.grbSituacao.TabStop = false;
            this.grbSituacao.Tag = "114206";
            this.grbSituacao.Text = "SituaçãoXX";
            // 
            // txtHorasSituacao
            // 
            this.txtHorasSituacao.Enabled = false;
            this.txtHorasSituacao.Location = new Point(200, 102);
            this.txtHorasSituacao.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.txtHorasSituacao.Name = "txtHorasSituacao";
            this.txtHorasSituacao.Size = new Size(46, 20);
            this.txtHorasSituacao.TabIndex = 6;
            // 
            // lblHorasFiltroSituacao
            // 
            this.lblHorasFiltroSituacao.AutoSize = true;
            this.lblHorasFiltroSituacao.Location = new Point(252, 106);
            this.lblHorasFiltroSituacao.Name = "lblHorasFiltroSituacao";
            this.lblHorasFiltroSituacao.Size = new Size(47, 13);
            this.lblHorasFiltroSituacao.TabIndex = 7;
            this.lblHorasFiltroSituacao.Tag = "114213";
            this.lblHorasFiltroSituacao.Text = "horasXX";
            // 
            // rbItensQueIraoVencer
            // 
            this.rbItensQueIraoVencer.AutoSize = true;
            this.rbItensQueIraoVencer.Location = new Point(17, 104);
            this.rbItensQueIraoVencer.Name = "rbItensQueIraoVencer";
            this.rbItensQueIraoVencer.Size = new Size(192, 17);
            this.rbItensQueIraoVencer.TabIndex = 5;
            this.rbItensQueIraoVencer.Tag = "114212";
            this.rbItensQueIraoVencer.Text = "Itens que estão para vencer em XX";
            this.rbItensQueIraoVencer.UseVisualStyleBackColor = true;
            this.rbItensQueIraoVencer.Click += new EventHandler(this.radioButton1_Click);
            // 
            // rbItensDescartados
            // 
            this.rbItensDescartados.AutoSize = true;
            this.rbItensDescartados.Location = new Point(17, 87);
            this.rbItensDescartados.Name = "rbItensDescartados";
            this.rbItensDescartados.Size = new Size(123, 17);
            this.rbItensDescartados.TabIndex = 4;
            this.rbItensDescartados.Tag = "114211";
            this.rbItensDescartados.Text = "Itens descartadosXX";
            this.rbItensDescartados.UseVisualStyleBackColor = true;
            this.rbItensDescartados.Click += new EventHandler(this.radioButton1_Click);
            // 
            // rbItensComercializados
            // 
            this.rbItensComercializados.AutoSize = true;
            this.rbItensComercializados.Location = new Point(17, 70);
            this.rbItensComercializados.Name = "rbItensComercializados";
            this.rbItensComercializados.Size = new Size(140, 17);
            this.rbItensComercializados.TabIndex = 3;
            this.rbItensComercializados.Tag = "114210";
            this.rbItensComercializados.Text = "Itens comercializadosXX";
            this.rbItensComercializados.UseVisualStyleBackColor = true;
            this.rbItensComercializados.Click += new EventHandler(this.radioButton1_Click);
            // 
            // rbItensVencidos
            // 
            this.rbItensVencidos.AutoSize = true;
            this.rbItensVencidos.Location = new Point(17, 53);
            this.rbItensVencidos.Name = "rbItensVencidos";
            this.rbItensVencidos.Size = new Size(108, 17);
            this.rbItensVencidos.TabIndex = 2;
            this.rbItensVencidos.Tag = "114209";
            this.rbItensVencidos.Text = "Itens vencidosXX";
            this.rbItensVencidos.UseVisualStyleBackColor = true;
            this.rbItensVencidos.Click += new EventHandler(this.radioButton1_Click);
            // 
            // rbItensNaoVenceram
            // 
            this.rbItensNaoVenceram.AutoSize = true;
            this.rbItensNaoVenceram.Location = new Point(17, 36);
            this.rbItensNaoVenceram.Name = "rbItensNaoVenceram";
            this.rbItensNaoVenceram.Size = new Size(154, 17);
            this.rbItensNaoVenceram.TabIndex = 1;
            this.rbItensNaoVenceram.Tag = "114208";
            this.rbItensNaoVenceram.Text = "Itens que não venceramXX";
            this.rbItensNaoVenceram.UseVisualStyleBackColor = true;
            this.rbItensNaoVenceram.Click += new EventHandler(this.radioButton1_Click);
            // 
            // rbTodosItens
            // 
            this.rbTodosItens.AutoSize = true;
            this.rbTodosItens.Checked = true;
            this.rbTodosItens.Location = new Point(17, 19);
            this.rbTodosItens.Name = "rbTodosItens";
            this.rbTodosItens.Size = new Size(108, 17);
            this.rbTodosItens.TabIndex = 0;
            this.rbTodosItens.TabStop = true;
            this.rbTodosItens.Tag = "114207";
            this.rbTodosItens.Text = "Todos os itensXX";
            this.rbTodosItens.UseVisualStyleBackColor = true;
            this.rbTodosItens.Click += new EventHandler(this.radioButton1_Click);
            // 
            // grbPeriodo
            // 
            this.grbPeriodo.Controls.Add(this.txtPeriodoInicio);
            this.grbPeriodo.Controls.Add(this.txtPeriodoFim);
            this.grbPeriodo.Controls.Add(this.rbPeriodoIntervalo);
            this.grbPeriodo.Controls.Add(this.rbPeriodoTodosDias);
            this.grbPeriodo.Controls.Add(this.lbTab2Periodo);
            this.grbPeriodo.Location = new Point(324, 23);
            this.grbPeriodo.Name = "grbPeriodo";
            this.grbPeriodo.Size = new Size(251, 84);
            this.grbPeriodo.TabIndex = 1;
            this.grbPeriodo.TabStop = false;
            this.grbPeriodo.Tag = "114225";
            this.grbPeriodo.Text = "PeríodoXX";
            // 
            // txtPeriodoInicio
            // 
            this.txtPeriodoInicio.CausesValidation = false;
            this.txtPeriodoInicio.Enabled = false;
            this.txtPeriodoInicio.Format = DateTimePickerFormat.Short;
            this.txtPeriodoInicio.Location = new Point(9, 57);
            this.txtPeriodoInicio.Name = "txtPeriodoInicio";
            this.txtPeriodoInicio.Size = new Size(87, 20);
            this.txtPeriodoInicio.TabIndex = 2;
            this.txtPeriodoInicio.Value = new DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // txtPeriodoFim
            // 
            this.txtPeriodoFim.Enabled = false;
            this.txtPeriodoFim.Format = DateTimePickerFormat.Short;
            this.txtPeriodoFim.Location = new Point(158, 57);
            this.txtPeriodoFim.Name = "txtPeriodoFim";
            this.txtPeriodoFim.Size = new Size(87, 20);
            this.txtPeriodoFim.TabIndex = 4;
            this.txtPeriodoFim.Value = new DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // rbPeriodoIntervalo
            // 
            this.rbPeriodoIntervalo.AutoSize = true;
            this.rbPeriodoIntervalo.Location = new Point(9, 35);
            this.rbPeriodoIntervalo.Name = "rbPeriodoIntervalo";
            this.rbPeriodoIntervalo.Size = new Size(130, 17);
            this.rbPeriodoIntervalo.TabIndex = 1;
            this.rbPeriodoIntervalo.Tag = "114203";
            this.rbPeriodoIntervalo.Text = "Invervalo de datas:XX";
            this.rbPeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbPeriodoIntervalo.Click += new EventHandler(this.rbPeriodoTodosDias_Click);
            // 
            // rbPeriodoTodosDias
            // 
            this.rbPeriodoTodosDias.AutoSize = true;
            this.rbPeriodoTodosDias.Checked = true;
            this.rbPeriodoTodosDias.Location = new Point(9, 14);
            this.rbPeriodoTodosDias.Name = "rbPeriodoTodosDias";
            this.rbPeriodoTodosDias.Size = new Size(105, 17);
            this.rbPeriodoTodosDias.TabIndex = 0;
            this.rbPeriodoTodosDias.TabStop = true;
            this.rbPeriodoTodosDias.Tag = "114202";
            this.rbPeriodoTodosDias.Text = "Todos os diasXX";
            this.rbPeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbPeriodoTodosDias.Click += new EventHandler(this.rbPeriodoTodosDias_Click);
            // 
            // lbTab2Periodo
            // 
            this.lbTab2Periodo.Location = new Point(102, 63);
            this.lbTab2Periodo.Name = "lbTab2Periodo";
            this.lbTab2Periodo.Size = new Size(50, 13);
            this.lbTab2Periodo.TabIndex = 3;
            this.lbTab2Periodo.Tag = "114204";
            this.lbTab2Periodo.Text = "à";
            this.lbTab2Periodo.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblDepartamento
            // 
            this.lblDepartamento.AutoSize = true;
            this.lblDepartamento.Location = new Point(324, 110);
            this.lblDepartamento.Name = "lblDepartamento";
            this.lblDepartamento.Size = new Size(88, 13);
            this.lblDepartamento.TabIndex = 2;
            this.lblDepartamento.Tag = "114205";
            this.lblDepartamento.Text = "DepartamentoXX";
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new Point(327, 127);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Size = new Size(248, 21);
            this.cbDepartamento.TabIndex = 3;
            // 
            // btnExibir
            // 
            this.btnExibir.Image = Properties.Resources.refresh_16x16;
            this.btnExibir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExibir.Location = new Point(6, 12);
            this.btnExibir.Name = "btnExibir";
            this.btnExibir.Size = new Size(83, 24);
            this.btnExibir.TabIndex = 0;
            this.btnExibir.Tag = "114227";
            this.btnExibir.Text = "AtualizarX";
            this.btnExibir.TextAlign = ContentAlignment.MiddleRight;
            this.btnExibir.UseVisualStyleBackColor = true;
            this.btnExibir.Click += new EventHandler(this.btnExibir_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Image = Properties.Resources.printer_16;
            this.btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new Point(6, 42);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(83, 24);
            this.btnImprimir.TabIndex = 1;
            this.btnImprimir.Tag = "114226";
            this.btnImprimir.Text = "ImprimirXX";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // gridTransacao
            // 
            this.gridTransacao.Dock = DockStyle.Fill;
            this.gridTransacao.Location = new Point(0, 165);
            this.gridTransacao.MainView = this.gridView1;
            this.gridTransacao.Name = "gridTransacao";
            this.gridTransacao.PropriedadesAlnolor.ImprimePaisagem = false;
            this.gridTransacao.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.gridTransacao.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.gridTransacao.PropriedadesAlnolor.UtilizaLayout = false;
            this.gridTransacao.Size = new Size(913, 497);
            this.gridTransacao.TabIndex = 1;
            this.gridTransacao.TraducaoData = "Data";
            this.gridTransacao.TraducaoPagina = "Página";
            this.gridTransacao.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridTransacao.OnTraducaodeTag += new EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.gridTransacao_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridTransacao;
            this.gridView1.Name = "gridView1";
            // 
            // btnExportar
            // 
            this.btnExportar.Image = Properties.Resources.excel_16x16;
            this.btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new Point(6, 72);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new Size(83, 24);
            this.btnExportar.TabIndex = 2;
            this.btnExportar.Tag = "114229    ";
            this.btnExportar.Text = "ExportarXX";
            this.btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new EventHandler(this.btnExportar_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Image = Properties.Resources.monitor_config_16;
            this.btnConfig.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnConfig.Location = new Point(6, 102);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new Size(83, 24);
            this.btnConfig.TabIndex = 3;
            this.btnConfig.Tag = "114230";
            this.btnConfig.Text = "ConfigurarX";
            this.btnConfig.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new EventHandler(this.btnConfig_Click);
            // 
            // btnAlteraSituacao
            // 
            this.btnAlteraSituacao.Image = Properties.Resources.change;
            this.btnAlteraSituacao.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAlteraSituacao.Location = new Point(6, 132);
            this.btnAlteraSituacao.Name = "btnAlteraSituacao";
            this.btnAlteraSituacao.Size = new Size(83, 44);
            this.btnAlteraSituacao.TabIndex = 4;
            this.btnAlteraSituacao.Tag = "114237";
            this.btnAlteraSituacao.Text = "Alterar Situação";
            this.btnAlteraSituacao.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnAlteraSituacao.UseVisualStyleBackColor = true;
            this.btnAlteraSituacao.Click += new EventHandler(this.btnAlteraSituacao_Click);
            // 
            // timer
            // 
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // frGestaoTransacao
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1007, 662);
            this.ControlBox = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "frGestaoTransacao";
            this.Tag = "114200";
            this.Text = "frGestaoTransacao";
            this.FormClosing += new FormClosingEventHandler(this.frGestaoTransacao_FormClosing);
            this.Load += new EventHandler(this.frGestaoTransacao_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.grpFiltro.ResumeLayout(false);
            this.grpFiltro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmIntervalo)).EndInit();
            this.grbSituacao.ResumeLayout(false);
            this.grbSituacao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHorasSituacao)).EndInit();
            this.grbPeriodo.ResumeLayout(false);
            this.grbPeriodo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

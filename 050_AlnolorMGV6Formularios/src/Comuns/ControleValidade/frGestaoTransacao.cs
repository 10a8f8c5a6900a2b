/*
 * Windows Forms screen that lists scale transactions by validity, filtered by situation, period
 * and department, and lets the user print or export them and change the situation of selected
 * rows. On Load it fills the department combo, reads the configuration and saved refresh settings,
 * builds the grid columns on an empty table and runs the first query through AtualizarDados. The
 * refresh button, and the timer through that button, re-run the query. Changing a situation sends
 * every selected row to the business layer in one call, shows any failures, then re-queries and
 * reselects. The configuration object is cached lazily and cleared after the configuration dialog
 * closes, and the refresh settings are saved on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Comuns.GestaoTransacao;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.ControleValidade
{
    /// <summary>
    /// Controls such as pPrincipal, pBotoes, pTraducao, pSair, btnSalvar, btnCancelar and btnFechar
    /// come from the base class and are only repositioned or hidden here.
    /// </summary>
    public class frGestaoTransacao : Alnolor.MGV6.Formularios.Base.frManutencaoEspecifico
    {
        /// <summary>
        /// Numbers passed to TraduzTag to get translated captions, plus one message number passed
        /// to Mensagem.Alerta.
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
            /// <summary>
            /// Same value as the literal passed to TraduzTag in frGestaoTransacao_Load for
            /// strItemVencido.
            /// </summary>
            public const int TAG_ITEM_VENCIDO = 114214;
            public const int TAG_ERRO_TROCA_SITUACAO = 114243;
            public const int TAG_DATA_BAIXA = 114238;
            public const int TAG_LOTE = 114341;
            public const int TAG_DATA_HORA_TRANSACAO = 114368;
            public const int MSG_FALTA_DADOS = 87;
        }

        /// <summary>
        /// Translated text of the Embalado situation, filled in Load. The grid shows translated
        /// situation text, so the display handler compares text against this string instead of enum
        /// values.
        /// </summary>
        private string strSituacaoEmbalado = String.Empty;
        /// <summary>
        /// Translated text shown in the hours column for packed items whose hours to expire are
        /// zero or negative.
        /// </summary>
        private string strItemVencido = String.Empty;
        /// <summary>
        /// Empty table with the query's structure, bound in MontaGrid so the columns can be created
        /// even when the database returns no rows.
        /// </summary>
        private DataTable TabelaVazia = null;

        private TransacaoBalancaNegocio _tbnegocio = null;
        private ConfiguracaoAplicacaoNegocio _cfgAppNegocio = null;
        private Alnolor.MGV6.Comuns.TOs.ConfiguracaoAplicacaoTO _cfgAppTO = null;

        private System.ComponentModel.IContainer components = null;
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

        /// <summary>
        /// Created on first access for the logged store's code and reused for every later query and
        /// situation change.
        /// </summary>
        private TransacaoBalancaNegocio TBNegocio
        {
            get
            {
                if (_tbnegocio == null)
                {
                    _tbnegocio = new Alnolor.MGV6.Negocio.Persistencia.TransacaoBalancaNegocio(Alnolor.MGV6.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt);
                }
                return _tbnegocio;
            }
        }

        private ConfiguracaoAplicacaoNegocio CfgAppNegocio
        {
            get
            {
                if (_cfgAppNegocio == null)
                {
                    _cfgAppNegocio = new Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio(Alnolor.MGV6.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt);
                }
                return _cfgAppNegocio;
            }
        }

        /// <summary>
        /// Loads the current configuration once and keeps it. btnConfig_Click sets _cfgAppTO to
        /// null, so the next read calls CarregaConfiguracaoAtual again on the same CfgAppNegocio
        /// instance.
        /// </summary>
        public Alnolor.MGV6.Comuns.TOs.ConfiguracaoAplicacaoTO CfgAppTO
        {
            get
            {
                if (_cfgAppTO == null)
                {
                    this.CfgAppNegocio.CarregaConfiguracaoAtual();
                    _cfgAppTO = this.CfgAppNegocio.FConfiguracaoAplicacaoTO;
                }
                return _cfgAppTO;
            }
        }

        /// <summary>
        /// A single editor instance serves every cell of the hours column, and its colors are
        /// rewritten per cell in gridView1_CustomRowCellEdit.
        /// </summary>
        private RepositoryItemProgressBar repositoryItemProgressBar1 = new RepositoryItemProgressBar();

        public frGestaoTransacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With an interval selected and a start date later than the end date, the timer is
        /// switched off before the error is shown, so automatic refresh stops instead of raising
        /// the same error each tick. For example, start on the 10th and end on the 9th gives
        /// CompareTo &gt; 0. Otherwise it queries, and the timer follows the checkbox.
        /// </summary>
        private void btnExibir_Click(object sender, EventArgs e)
        {
            if (rbPeriodoIntervalo.Checked && txtPeriodoInicio.Value.CompareTo(txtPeriodoFim.Value) > 0)
            {
                timer.Enabled = false;
                Mensagem.Erro(this, "114500");
            }
            else
            {
                AtualizarDados();
                timer.Enabled = cbAtualizar.Checked;
            }
        }

        /// <summary>
        /// Maps the checked situation radio to a query type and binds the returned table to the
        /// grid. When rbTodosItens is checked, none of the branches match and the default
        /// ItensQueEstaoNaBalanca is used.
        /// </summary>
        private void AtualizarDados()
        {
            try
            {
                TransacaoBalancaNegocio.TipoConsulta tipo = TransacaoBalancaNegocio.TipoConsulta.ItensQueEstaoNaBalanca;
                if (rbItensNaoVenceram.Checked) tipo = TransacaoBalancaNegocio.TipoConsulta.ItensQueNaoVenceram;
                else if (rbItensVencidos.Checked) tipo = TransacaoBalancaNegocio.TipoConsulta.ItensVencidos;
                else if (rbItensComercializados.Checked) tipo = TransacaoBalancaNegocio.TipoConsulta.ItensComercializados;
                else if (rbItensDescartados.Checked) tipo = TransacaoBalancaNegocio.TipoConsulta.ItensDescartados;
                else if (rbItensQueIraoVencer.Checked) tipo = TransacaoBalancaNegocio.TipoConsulta.ItensQueIraoVencer;

                // The finally block restores the cursor even when the query throws. The exception
                // itself still reaches the caller.
                Cursor.Current = Cursors.WaitCursor;
                DataTable dtTransacoes = TBNegocio.RetornaConsultaValidade(rbPeriodoTodosDias.Checked, txtPeriodoInicio.Text, txtPeriodoFim.Text, Convert.ToInt16(cbDepartamento.SelectedValue), tipo, (int)txtHorasSituacao.Value, CfgAppTO);
                gridTransacao.DataSource = dtTransacoes;

                // Widths are refit on every refresh because column contents change with each
                // query.
                gridTransacao.GridViewAlnolor.BestFitColumns();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Skipped in the designer, where the database and translation calls cannot run. The
        /// structure table must exist before MontaGrid binds it, and the hours, dates and
        /// department must be set before AtualizarDados reads them.
        /// </summary>
        private void frGestaoTransacao_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Set first so the saved-interval comparison and fallback below use 1 as the
                // floor.
                nmIntervalo.Minimum = 1;

                //inicia a DataTable pelo metodo para poder popular o Grid mesmo se nao existirem Registros no Banco de Dados
                TabelaVazia = TBNegocio.RetornaEstruturaParaValidade();
                //carrega o combo com os departamentos
                DepartamentoNegocio depNegocio = new DepartamentoNegocio(Alnolor.MGV6.Comuns.Utils.InformacoesMGV.LojaLogada.CodigoInt);
                // SelectDepartamentos returns base TOs, and each one is cast through
                // convertAbstractTOParaDepartamentoTO.
                List<DepartamentoTO> listaDepartamentoTO = depNegocio.SelecionaTOs().ConvertAll(new Converter<AbstractTO, DepartamentoTO>(convertAbstractTOParaDepartamentoTO));
                DepartamentoTO departamentoTODefaultTodos = new DepartamentoTO();
                departamentoTODefaultTodos.Codigo = "0";
                departamentoTODefaultTodos.Descricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TODOS);
                listaDepartamentoTO.Insert(0, departamentoTODefaultTodos);
                cbDepartamento.DataSource = listaDepartamentoTO;
                cbDepartamento.DisplayMember = "Descricao";
                cbDepartamento.ValueMember = "Codigo";

                //Traduz a Situação para poder comparar com o texto do Grid
                int? TagSituacao = Enumerador.RecuperaTraducaoTagAttribute(SituacaoTransacaoBalancaEnum.SituacaoTransacaoBalanca_Embalado);
                // TagSituacao.Value throws if the enum member carries no tag attribute.
                strSituacaoEmbalado = TraducaoAlnolor.ObtemInstancia().TraduzTag(TagSituacao.Value);
                //traduz o item vencido
                strItemVencido = TraducaoAlnolor.ObtemInstancia().TraduzTag(114214);

                // The expired-items filter is available only when the configuration allows it.
                rbItensVencidos.Enabled = this.CfgAppTO.ExibeItensVencidos;

                //ocultar botão de configurar
                if ((!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Etiqueta_para_venda_a_embalada) ||
                    !FuncoesAcesso.TemPermisao(TipoAcessoEnum.tlaConfigurarSistema))
                    || !FuncoesAcesso.TemPermisao(TipoAcessoEnum.tlaConfigurarPosto))
                {
                    // Hidden unless the packed-sale label feature is active and the user holds
                    // both configuration permissions. Losing any one of the three hides the
                    // button.
                    btnConfig.Visible = false;
                }

                if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.grpTGVAlterarSItuacao))
                    btnAlteraSituacao.Enabled = false;

                //inicializa valores default
                txtHorasSituacao.Value = this.CfgAppTO.TimeoutAvisoVencimento;
                txtPeriodoInicio.Value = DateTime.Now.Date;
                txtPeriodoFim.Value = DateTime.Now.Date;

                // Busca conf de atualização
                DadosCFGVO dados = CfgAppTelaNegocio.ObtemInstancia().ObtemCFG();
                // Setting Checked raises cbAtualizar_CheckedChanged, which can enable the timer
                // with the interval at that moment. The nmIntervalo assignment below then updates
                // the interval through nmIntervalo_ValueChanged.
                cbAtualizar.Checked = dados.GestaoTransacaoAtualizaTelaAutomaticamente;
                // NumericUpDown throws when Value is set above Maximum, which keeps its default of
                // 100 here. A saved 300, for example, passes the minimum test, throws, and falls
                // back to 1.
                try
                {
                    if (dados.GestaoTransacaoTempoParaAtualizarTela >= nmIntervalo.Minimum)
                        nmIntervalo.Value = dados.GestaoTransacaoTempoParaAtualizarTela;
                    else
                        nmIntervalo.Value = nmIntervalo.Minimum;
                }
                catch (Exception)
                {
                    nmIntervalo.Value = 1;
                }

                // Columns are built on the empty table first, then the first real query replaces
                // the data source.
                MontaGrid();
                AtualizarDados();
            }
        }

        /// <summary>
        /// Direct cast used by ConvertAll, so any element that is not a DepartamentoTO raises
        /// InvalidCastException.
        /// </summary>
        private DepartamentoTO convertAbstractTOParaDepartamentoTO(AbstractTO abstractTO)
        {
            return (DepartamentoTO)abstractTO;
        }

        /// <summary>
        /// Binds the structure table, creates the twelve visible columns in display order and makes
        /// the grid read-only. The array size must match the number of columns created. The
        /// display-text handler is subscribed once per call.
        /// </summary>
        private void MontaGrid()
        {
            gridTransacao.DataSource = TabelaVazia;

            GridColumn[] Acoluna = new GridColumn[12];

            //define a primeira coluna
            int iColumn = -1;
            // iColumn starts at -1 and is pre-incremented, so this column lands at index 0 and the
            // lot column at index 11.
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaDefault(false, "TRB_SEQUENCIAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SEQ_TRANSACAO));
            // Count summary on the sequence column gives the number of listed transactions.
            gridTransacao.AlnolorCriaSumario(Acoluna[iColumn], SummaryItemType.Count, TraducaoAlnolor.TraduzTagCache(130067, ""), "TRB_SEQUENCIAL");
            Acoluna[iColumn].MinWidth = 60;
            // The sequence column keeps its minimum width because resizing is disabled.
            Acoluna[iColumn].OptionsColumn.AllowSize = false;

            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaDefault(false, "ITN_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ITEM)); //item
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaString(false, "ITN_DESCRITIVO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DESC_ITEM)); //descrição
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaDefault(false, "BAL_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BALANCA)); //Balança
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_HORA_TRANSACAO), "dd/MM/yyyy HH:mm:ss"); //Data
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA_VALIDADE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_VENCIMENTO)); //Data de Vencimento
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaDefault(false, "HORAS_PARA_VENCER", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_HORAS_PARA_VENCER)); //Horas
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaString(false, "DPT_NOME", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DEPTO)); //Depto
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaString(false, "TRB_SITUACAO_TRADUZIDO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SITUACAO_TRANSACAO)); //Situação
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaDefault(false, "TRB_SEQUENCIA_BAL", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SEQ_BAL)); //Sequencial Balança
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaData(false, "TRB_DATA_BAIXA_TRANSACAO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_BAIXA)); //Data da baixa da Transacao 
            Acoluna[++iColumn] = gridTransacao.AlnolorCriaColunaString(false, "TRB_LOTE", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_LOTE)); //Lote da Transação


            // Hooked after the columns exist so the hours column can have its text replaced per
            // row.
            this.gridTransacao.GridViewAlnolor.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.GridViewAlnolor_CustomColumnDisplayText);
            gridTransacao.AlnolorConfiguraGridNaoEditavel(Acoluna, true);
        }

        /// <summary>
        /// Draws the hours column as a progress bar. Above 10 it uses blue to green, and 10 or less
        /// uses yellow to red. For example, 12 gives blue/green and 10 gives yellow/red.
        /// </summary>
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
        /// Replaces the text only for hours zero or below. For example, -3 on an Embalado row shows
        /// strItemVencido, -3 on any other situation shows "--", and 5 keeps the normal display.
        /// </summary>
        private void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e.Column.FieldName.ToUpper().Equals("HORAS_PARA_VENCER"))
                {
                    Object situacao = this.gridTransacao.GridViewAlnolor.GetRowCellValue(e.RowHandle, "TRB_SITUACAO_TRADUZIDO");
                    if (e.Value != null && Convert.ToDouble(e.Value) <= 0)
                    {
                        if (situacao.ToString().Equals(strSituacaoEmbalado))
                            e.DisplayText = strItemVencido;
                        else
                            e.DisplayText = "--";
                    }
                }
            }
            catch
            {
                // Any conversion or lookup failure on the row, such as a non-numeric value or a
                // missing situation, falls back to "--".
                e.DisplayText = "--";
            }
        }

        /// <summary>
        /// Shared by both period radios: the date pickers are enabled only when the interval option
        /// is checked.
        /// </summary>
        private void rbPeriodoTodosDias_Click(object sender, EventArgs e)
        {
            txtPeriodoInicio.Enabled = rbPeriodoIntervalo.Checked;
            txtPeriodoFim.Enabled = rbPeriodoIntervalo.Checked;
        }

        /// <summary>
        /// Shared by every situation radio: the hours box is editable only for the will-expire
        /// option.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            txtHorasSituacao.Enabled = rbItensQueIraoVencer.Checked;
        }

        /// <summary>
        /// Builds the report titles from the current filter controls, then opens the preview. The
        /// second centre line reads, for example, "&lt;period caption&gt; &lt;start&gt;
        /// &lt;separator&gt; &lt;end&gt;  -  &lt;department caption&gt; &lt;department&gt;".
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            gridTransacao.PropriedadesAlnolor.ImprimePaisagem = true;
            gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = this.CfgAppTO.NomeCliente;
            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro1 = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAB_RELATORIO) + "  - " + RetornaTituloRelatorio();
            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 = grbPeriodo.Text + " ";
            if (rbPeriodoTodosDias.Checked)
                gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += rbPeriodoTodosDias.Text;//imprime todos os dias
            else
            { //imprime de : inicio - até - fim
                gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += txtPeriodoInicio.Text + " " + lbTab2Periodo.Text + " " + txtPeriodoFim.Text; //imprime os dias
            }
            gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 += "  -  " + lblDepartamento.Text + " " + cbDepartamento.Text; //imprime departamento
            gridTransacao.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013, "");
            gridTransacao.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317, "");

            gridTransacao.AlnolorVizualizar();
        }

        /// <summary>
        /// Returns the text of the first checked radio in the situation group. The will-expire
        /// radio also gets its hours value and unit label appended. Returns an empty string if no
        /// radio is checked.
        /// </summary>
        private string RetornaTituloRelatorio()
        {
            foreach (Control c in grbSituacao.Controls)
            {
                if (c is RadioButton)
                {
                    if (c == rbItensQueIraoVencer && rbItensQueIraoVencer.Checked)
                    {
                        return c.Text + " " + txtHorasSituacao.Text + " " + lblHorasFiltroSituacao.Text;
                    }
                    else if ((c as RadioButton).Checked)
                    {
                        return c.Text;
                    }
                }
            }
            return String.Empty;
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // Export runs only when the grid holds rows; otherwise the no-data alert is shown.
            if (gridTransacao.GridViewAlnolor.RowCount == 0)
            {
                Mensagem.Alerta(this, CONSTANTES.MSG_FALTA_DADOS);
                return;
            }
            else
            {
                // Exports the current grid view to Xlsx.
                gridTransacao.ExportarDados(ExportFormat.Xlsx, "", "", true, null, null);
            }
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Opens the configuration dialog on its validity tab.
            using (frCadConfigurarAplicacao frCadConfigurarAplicacao = new frCadConfigurarAplicacao(frCadConfigurarAplicacao.AbasEnum.Validade))
            {
                frCadConfigurarAplicacao.ShowDialog();

                //dispara a limpeza para buscar novamente as novas configurações
                _cfgAppTO = null;
            }
        }

        /// <summary>
        /// Does nothing with no selection. A single row is first checked by ValidaSituacao, and the
        /// dialog is built with its current situation. Several rows use the parameterless dialog.
        /// In both cases the timer is paused while the dialog is open and restored to its prior
        /// state, so a refresh cannot rebind the grid under the selected row handles.
        /// </summary>
        private void btnAlteraSituacao_Click(object sender, EventArgs e)
        {
            //verifica se algum item está selecionado
            if (this.gridTransacao.GridViewAlnolor.SelectedRowsCount == 0)
            {
                return;
            }

            //obtem as linhas selecionadas
            int[] selectedRows = gridTransacao.GridViewAlnolor.GetSelectedRows();

            bool situacaoUnica = true;
            //caso exista mais de uma situação, pode editar todas exceto o Descartado manualmente, pois ele desconta a qtd em estoque

            //verifica se existe mais de uma linha selecionada
            if (selectedRows.Length == 1)
            {
                situacaoUnica = true;
                // Row handles are read before the dialog opens and used after it closes, which is
                // why the timer must not refresh the grid in between.
                DataRow dtRow = this.GetDataRowByRowHandle(selectedRows[0]);
                SituacaoTransacaoBalancaEnum situacaoAtual = this.GetSituacaoTransacao(dtRow);
                int sequencialTransacao = this.GetSequencialTransacao(dtRow);
                string msg = string.Empty;

                // On failure, msg carries the reason set by ValidaSituacao, and the dialog is not
                // opened.
                if (!TransacaoBalancaNegocio.ValidaSituacao(situacaoAtual, sequencialTransacao, ref msg))
                {
                    MostraMensagemAlerta(msg);
                    return;
                }

                using (frMudaSituacaoTransacao frAlteraSituacao = new frMudaSituacaoTransacao(situacaoAtual, situacaoUnica))
                {
                    bool timerAtivo = timer.Enabled;
                    timer.Enabled = false;
                    DialogResult resultado = frAlteraSituacao.ShowDialog();
                    timer.Enabled = timerAtivo;
                    if (resultado == DialogResult.OK)
                    {
                        this.AlteraSituacaoTransacao(selectedRows, frAlteraSituacao.SituacaoSelecionada);
                    }
                }
            }
            else
            {
                using (frMudaSituacaoTransacao frAlteraSituacao = new frMudaSituacaoTransacao())
                {
                    bool timerAtivo = timer.Enabled;
                    timer.Enabled = false;
                    DialogResult resultado = frAlteraSituacao.ShowDialog();
                    timer.Enabled = timerAtivo;
                    if (resultado == DialogResult.OK)
                    {
                        this.AlteraSituacaoTransacao(selectedRows, frAlteraSituacao.SituacaoSelecionada);
                    }
                }
            }
        }

        /// <summary>
        /// Depends on the grid being bound to a DataTable, so each row is a DataRowView.
        /// </summary>
        private DataRow GetDataRowByRowHandle(int rowHandle)
        {
            DataRowView row = this.gridTransacao.GridViewAlnolor.GetRow(rowHandle) as DataRowView;
            return row.Row;
        }

        private int GetTagSituacaoTransacao(DataRow dtRow)
        {
            int tagSituacao = Convert.ToInt32(dtRow["TRB_TAG_SITUACAO"]);
            return tagSituacao;
        }

        /// <summary>
        /// Turns the row's stored tag number into the situation enum through the tag attributes on
        /// its members.
        /// </summary>
        private SituacaoTransacaoBalancaEnum GetSituacaoTransacao(DataRow dtRow)
        {
            int tagSituacao = this.GetTagSituacaoTransacao(dtRow);
            SituacaoTransacaoBalancaEnum situacao = Enumerador.RecuperaEnumeradorPelaTag<SituacaoTransacaoBalancaEnum>(tagSituacao);
            return situacao;
        }

        private int GetHorasParaVencer(DataRow dtRow)
        {
            int horaParaVencer = Convert.ToInt32(dtRow["HORAS_PARA_VENCER"]);
            return horaParaVencer;
        }

        private int GetSequencialTransacao(DataRow dtRow)
        {
            int sequencialTransacao = Convert.ToInt32(dtRow["TRB_SEQUENCIAL"]);
            return sequencialTransacao;
        }

        /// <summary>
        /// Builds two parallel lists, sequence and current tag, at matching indexes for each
        /// selected row, and sends both in one call to the business layer. Any returned messages
        /// are listed one per line in a log dialog. The grid is then re-queried, and the old row
        /// handles are selected again.
        /// </summary>
        private void AlteraSituacaoTransacao(int[] rowHandles, SituacaoTransacaoBalancaEnum novaSituacao)
        {
            List<int> sequenciaisTransacao = new List<int>();
            List<int> tagSituacaoAtual = new List<int>();

            //serão usados dois for, para garantir que apenas uma verificação da situacao atual seja realizada no banco de dados
            foreach (int rowHandle in rowHandles)
            {
                DataRow dtRow = this.GetDataRowByRowHandle(rowHandle);
                sequenciaisTransacao.Add(this.GetSequencialTransacao(dtRow));
                tagSituacaoAtual.Add(this.GetTagSituacaoTransacao(dtRow));
            }

            // An empty dictionary means every change succeeded and no dialog is shown.
            Dictionary<int, string> resultadosAlteracao = TBNegocio.AlteraSituacaoTransacao(sequenciaisTransacao, tagSituacaoAtual, novaSituacao);

            if (resultadosAlteracao.Count > 0)
            {
                //monta o texto com as mensagens de erro de cada transação
                StringBuilder strlog = new StringBuilder();

                foreach (KeyValuePair<int, string> resultado in resultadosAlteracao)
                {
                    strlog.AppendLine(resultado.Value);
                }

                //abre tela de exibição
                using (frDetalhesArquivoLog frError = new frDetalhesArquivoLog(strlog))
                {
                    // The dialog's title is translated from the tag number stored in its Tag.
                    frError.Tag = CONSTANTES.TAG_ERRO_TROCA_SITUACAO;
                    frError.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag((int)frError.Tag);
                    frError.ShowDialog();
                }
            }

            //atualiza a pesquisa
            this.AtualizarDados();

            //limpa seleção e seleciona os itens que antes estavam selecionados
            this.gridTransacao.GridViewAlnolor.ClearSelection();
            // Handles are positions in the refreshed data, so this reselects the same positions,
            // not necessarily the same transactions. Handles past the new row count raise
            // exceptions, which are ignored.
            foreach (int rowHandle in rowHandles)
            {
                try
                {
                    this.gridTransacao.GridViewAlnolor.SelectRow(rowHandle);
                }
                catch
                {
                    //seleciona apenas se linha existir.
                }
            }
        }

        /// <summary>
        /// The spinner counts seconds, and the timer needs milliseconds. For example, 30 becomes
        /// 30000. The spinner has no decimal places, so its text parses as an integer.
        /// </summary>
        private void cbAtualizar_CheckedChanged(object sender, EventArgs e)
        {
            // Habilitar um timer
            if (cbAtualizar.Checked)
            {
                timer.Interval = Int32.Parse(nmIntervalo.Value.ToString()) * 1000;
                timer.Enabled = true;
            }
            else
            {
                timer.Enabled = false;
            }
        }

        /// <summary>
        /// Going through the button reapplies the date-range check on every tick.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Executa um evento
            btnExibir.PerformClick();
        }

        /// <summary>
        /// Updates the interval even while the timer is off, so enabling it later uses the current
        /// value.
        /// </summary>
        private void nmIntervalo_ValueChanged(object sender, EventArgs e)
        {
            // Define o intervalo do evento
            timer.Interval = Int32.Parse(nmIntervalo.Value.ToString()) * 1000;
        }

        /// <summary>
        /// Saves the auto-refresh choice and interval into the per-screen configuration so Load
        /// restores them next time.
        /// </summary>
        private void frGestaoTransacao_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Salva alterações na tela do usuario
            DadosCFGVO dados = CfgAppTelaNegocio.ObtemInstancia().ObtemCFG();
            dados.GestaoTransacaoTempoParaAtualizarTela = (int)nmIntervalo.Value;
            dados.GestaoTransacaoAtualizaTelaAutomaticamente = cbAtualizar.Checked;

            CfgAppTelaNegocio.ObtemInstancia().SalvaCFG(dados);
        }

        /// <summary>
        /// The grid asks for a caption by tag, and the cached translation with an empty default is
        /// returned.
        /// </summary>
        private void gridTransacao_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Disposes the designer container, which also owns the timer and the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Event handlers are wired here, and the defaults match the click
        /// handlers: all items and all days are checked, the date pickers start disabled, and the
        /// hours box starts disabled.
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
            this.btnExibir.Image = Alnolor.MGV6.Formularios.Properties.Resources.refresh_16x16;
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
            this.btnImprimir.Image = Alnolor.MGV6.Formularios.Properties.Resources.printer_16;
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
            this.gridTransacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridTransacao.OnTraducaodeTag += new EventHandler<TraducaoEvento>(this.gridTransacao_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridTransacao;
            this.gridView1.Name = "gridView1";
            // 
            // btnExportar
            // 
            this.btnExportar.Image = Alnolor.MGV6.Formularios.Properties.Resources.excel_16x16;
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
            this.btnConfig.Image = Alnolor.MGV6.Formularios.Properties.Resources.monitor_config_16;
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
            this.btnAlteraSituacao.Image = Alnolor.MGV6.Formularios.Properties.Resources.change;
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
    }
}

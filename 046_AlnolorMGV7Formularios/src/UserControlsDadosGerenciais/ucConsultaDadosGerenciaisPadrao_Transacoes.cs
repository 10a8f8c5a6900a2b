/*
 * Lets the user pick scales (all, by department or by a single scale), a period (all days or a
 * date range) and one of four views, then shows a result DataTable in a DevExpress grid.
 * CriaObjeto must run first: it sets the date pickers to dataAtual, hooks their change events and
 * fills both combo boxes. Validar checks the selectors, and RecuperaFiltro turns them into a
 * FiltroRelatorioTO. VisualizaResultado rebuilds the grid columns for the chosen view before
 * binding the rows: two columns for daily or monthly, or a date column plus 24 hourly columns.
 * ExportaDadosGrid exports the same grid either right away as Xls or through a scheduled export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.WM;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciaisPadrao_Transacoes : ucConsultaDadosGerenciaisPadrao
    {
        /// <summary>
        /// MontaGrid binds the grid to this table before it replaces the columns; nothing shown
        /// here assigns it anything but null.
        /// </summary>
        private System.Data.DataTable TabelaVazia = null;

        /// <summary>
        /// The int constants are translation IDs that give column captions. The string constants
        /// are the field names MontaGrid hands to the column builders, one date field plus either a
        /// transactions field or 24 hourly fields.
        /// </summary>
        private struct CONSTANTES
        {
            #region Constantes com valores do tipo int, usadas com os métodos que buscam as descrições
            //value = ID do texto que será recuperado na tabela de traduções
            public const int COL_DATA = 114148;

            public const int COL_TRANSACOES = 114151;            
            #endregion

            #region Constantes do tipo string, usadas na montagem do grid
            public const string COL_DATA_BD = "Data";

            public const string COL_TRANSACOES_BD = "Transacoes";

            public const string HORA_00_01 = "Hora_00_01";
            public const string HORA_01_02 = "Hora_01_02";
            public const string HORA_02_03 = "Hora_02_03";
            public const string HORA_03_04 = "Hora_03_04";
            public const string HORA_04_05 = "Hora_04_05";
            public const string HORA_05_06 = "Hora_05_06";
            public const string HORA_06_07 = "Hora_06_07";
            public const string HORA_07_08 = "Hora_07_08";
            public const string HORA_08_09 = "Hora_08_09";
            public const string HORA_09_10 = "Hora_09_10";
            public const string HORA_10_11 = "Hora_10_11";
            public const string HORA_11_12 = "Hora_11_12";
            public const string HORA_12_13 = "Hora_12_13";
            public const string HORA_13_14 = "Hora_13_14";
            public const string HORA_14_15 = "Hora_14_15";
            public const string HORA_15_16 = "Hora_15_16";
            public const string HORA_16_17 = "Hora_16_17";
            public const string HORA_17_18 = "Hora_17_18";
            public const string HORA_18_19 = "Hora_18_19";
            public const string HORA_19_20 = "Hora_19_20";
            public const string HORA_20_21 = "Hora_20_21";
            public const string HORA_21_22 = "Hora_21_22";
            public const string HORA_22_23 = "Hora_22_23";
            public const string HORA_23_00 = "Hora_23_00";
            #endregion

        }

        //Construtor
        public ucConsultaDadosGerenciaisPadrao_Transacoes()
        {
            InitializeComponent();
        }

        #region Manipulação de evento dos componentes do Form

        /// <summary>
        /// The designer wires only the "all scales" radio here. The other two scale radios use
        /// rbTab2BalancasPorDepartamento_CheckedChanged, which makes the same AjustaSelecaoBalancas
        /// call. A switch fires CheckedChanged on both the old and the new radio, so the adjustment
        /// runs twice.
        /// </summary>
        private void rbTab2TodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab2TodasBalancas, rbTab2BalancasPorDepartamento, rbTab2BalancasPorCodigo,
                cbTab2BalancasPorDepartamento, cbTab2BalancasPorCodigo);
        }

        /// <summary>
        /// Both period radios are wired here. The date pickers are enabled only while the interval
        /// radio is checked, which matches their designer default of Enabled = false under "all
        /// days".
        /// </summary>
        private void rbTab2PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            FdtTab2PeriodoInicio.Enabled = rbTab2PeriodoIntervalo.Checked;
            FdtTab2PeriodoFim.Enabled = rbTab2PeriodoIntervalo.Checked;
        }

        /// <summary>
        /// Shared by both scale combos. The sender's error marker is cleared only once an item is
        /// selected. A SelectedIndex of -1, as set in CriaObjeto, gives a null SelectedItem and
        /// leaves any error in place.
        /// </summary>
        private void cbTab2BalancasPorDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem != null)
            {
                FProvedorErros.SetError((ComboBox)sender, string.Empty);
            }
        }

        #endregion

        #region Métodos de controle do componente


        /// <summary>
        /// Calls the base first, then reads dataAtual, listaDepartamento and balancaNegocio, none
        /// of which this class assigns.
        /// </summary>
        public override void CriaObjeto()
        {
            base.CriaObjeto();
            consultaRelatorioNegocio = Transacoes;

            FdtTab2PeriodoInicio.Value = dataAtual;
            FdtTab2PeriodoFim.Value = dataAtual;

            // The handlers are attached after the pickers receive dataAtual, so that initial
            // assignment does not raise FdtVisualizacao_ValueChanged.
            FdtTab2PeriodoInicio.ValueChanged += FdtVisualizacao_ValueChanged;
            FdtTab2PeriodoFim.ValueChanged += FdtVisualizacao_ValueChanged;

            //Seleção de balanças
            cbTab2BalancasPorDepartamento.DataSource = new List<DepartamentoTO>( listaDepartamento);
            // The DataSource is a new List built from listaDepartamento, so the combo holds its
            // own list of the same DepartamentoTO items.
            cbTab2BalancasPorDepartamento.DisplayMember = "Descricao";
            cbTab2BalancasPorDepartamento.ValueMember = "Codigo";
            // Binding a DataSource selects the first item. Resetting to -1 leaves no department
            // chosen until the user picks one.
            cbTab2BalancasPorDepartamento.SelectedIndex = -1;
            //Seleciona as balanças que realizam acumulam transações
            PopulaComboBalanca(cbTab2BalancasPorCodigo, balancaNegocio.SelecionaComTransacoesAcumuladasAtivaTOs());
        }

        /// <summary>
        /// Only the local checks are skipped when the base reports errors; in that case the base
        /// count is returned unchanged.
        /// </summary>
        public override int Validar()
        {
            int erros = 0;
            erros = base.Validar();
            if (erros == 0)
            {
                // All three checks are stored in variables before the condition, so each one runs
                // even when an earlier one fails. Any failure replaces the count with the fixed
                // value 20000, not a sum of errors.
                bool selecCodigo = ValidaCombo(rbTab2BalancasPorCodigo, cbTab2BalancasPorCodigo);
                bool selecSetor = ValidaCombo(rbTab2BalancasPorDepartamento, cbTab2BalancasPorDepartamento);
                bool periodo = ValidaPeriodo(rbTab2PeriodoIntervalo, FdtTab2PeriodoInicio, FdtTab2PeriodoFim);
                if (!(selecCodigo && selecSetor) || !periodo)
                    erros = 20000;
            }
            return erros;
        }

        /// <summary>
        /// Both hourly views share the 25-column layout with horizontal scrolling. Daily and
        /// monthly share the 2-column auto-width layout. The columns must be rebuilt before the new
        /// DataTable is bound.
        /// </summary>
        public override void VisualizaResultado(System.Data.DataTable resultado)
        {
            if (rbTab2VisDiarioPorHora.Checked || rbTab2VisMensalPorHora.Checked)
            {
                MontaGrid(true);
                HorizontalScrollGridview(true);
            }
            else
            {
                MontaGrid(false);
                HorizontalScrollGridview(false);
            }

            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

        /// <summary>
        /// TodasBalancas comes straight from its radio. The department and scale codes are filled
        /// only when that radio is off.
        /// </summary>
        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO filtro = new FiltroRelatorioTO();
            filtro.TodasBalancas = rbTab2TodasBalancas.Checked;
            if (!filtro.TodasBalancas)
            {
                // Both combo values are read whichever scale radio is checked. The -3 substitution
                // applies only to the checked radio whose combo has no value, so the filter still
                // carries a code for it, for example department mode with nothing picked gives
                // CodDepartamentoBalanca = -3.
                filtro.CodDepartamentoBalanca = ConverteParaInteiro(cbTab2BalancasPorDepartamento.SelectedValue);
                if (rbTab2BalancasPorDepartamento.Checked && !filtro.CodDepartamentoBalanca.HasValue)
                {
                    filtro.CodDepartamentoBalanca = new Nullable<int>(-3);
                }
                
                filtro.CodBalanca = ConverteParaInteiro(cbTab2BalancasPorCodigo.SelectedValue);
                if (rbTab2BalancasPorCodigo.Checked && !filtro.CodBalanca.HasValue)
                {
                    filtro.CodBalanca = new Nullable<int>(-3);
                }
            }

            // The checks are separate ifs, and a later match overwrites an earlier one. The four
            // radios share one group box, so only one can be checked; the designer starts with the
            // daily view checked.
            if (rbTab2VisDiario.Checked)
            {
                filtro.Visualizacao = VisualizacaoEnum.Diario;
            }
            if (rbTab2VisDiarioPorHora.Checked)
            {
                filtro.Visualizacao = VisualizacaoEnum.DiarioPorHora;
            }
            if (rbTab2VisMensal.Checked)
            {
                filtro.Visualizacao = VisualizacaoEnum.Mensal;
            }
            if (rbTab2VisMensalPorHora.Checked)
            {
                filtro.Visualizacao = VisualizacaoEnum.MensalPorHora;
            }

            // DataInicio and DataFim are set only in interval mode. Under "all days" they keep
            // whatever value a new FiltroRelatorioTO has.
            filtro.TodosDias = rbTab2PeriodoTodosDias.Checked;
            if (rbTab2PeriodoIntervalo.Checked)
            {
                filtro.DataInicio = FdtTab2PeriodoInicio.Value;
                filtro.DataFim = FdtTab2PeriodoFim.Value;
            }
            return filtro;
        }

        private void rbTab2BalancasPorDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab2TodasBalancas, rbTab2BalancasPorDepartamento, rbTab2BalancasPorCodigo,
                cbTab2BalancasPorDepartamento, cbTab2BalancasPorCodigo);            
        }

        /// <summary>
        /// Fills the grid's translation request from the cached lookup for the tag carried by the
        /// event.
        /// </summary>
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }
        
        /// <summary>
        /// The flag is true for either hourly view. i starts at -1 so each ++i fills the next slot
        /// from index 0. The arrays are sized to the calls: 2 for date and transactions, 25 for
        /// date plus 24 hourly columns. The hourly columns use the string column builder, and their
        /// captions come from the translation IDs passed as text.
        /// </summary>
        public override void MontaGrid(bool Valor_MensalDiario_PorHora_Selecionado)
        {
            dxGridAlnolor1.DataSource = TabelaVazia;
            GridColumn[] colunas = null;
            int i = -1;
            if (!Valor_MensalDiario_PorHora_Selecionado) //se é falso, é "Diario" ou "Mensal"
            {
                colunas = new GridColumn[2];
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_TRANSACOES_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TRANSACOES));
            }
            else //MensalPorHora ou DiarioPorHora
            {

                colunas = new GridColumn[25];
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_00_01, TraducaoAlnolor.ObtemInstancia().TraduzTag("114088"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_01_02, TraducaoAlnolor.ObtemInstancia().TraduzTag("114089"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_02_03, TraducaoAlnolor.ObtemInstancia().TraduzTag("114090"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_03_04, TraducaoAlnolor.ObtemInstancia().TraduzTag("114091"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_04_05, TraducaoAlnolor.ObtemInstancia().TraduzTag("114092"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_05_06, TraducaoAlnolor.ObtemInstancia().TraduzTag("114093"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_06_07, TraducaoAlnolor.ObtemInstancia().TraduzTag("114094"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_07_08, TraducaoAlnolor.ObtemInstancia().TraduzTag("114095"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_08_09, TraducaoAlnolor.ObtemInstancia().TraduzTag("114096"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_09_10, TraducaoAlnolor.ObtemInstancia().TraduzTag("114097"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_10_11, TraducaoAlnolor.ObtemInstancia().TraduzTag("114098"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_11_12, TraducaoAlnolor.ObtemInstancia().TraduzTag("114099"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_12_13, TraducaoAlnolor.ObtemInstancia().TraduzTag("114100"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_13_14, TraducaoAlnolor.ObtemInstancia().TraduzTag("114101"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_14_15, TraducaoAlnolor.ObtemInstancia().TraduzTag("114102"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_15_16, TraducaoAlnolor.ObtemInstancia().TraduzTag("114103"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_16_17, TraducaoAlnolor.ObtemInstancia().TraduzTag("114104"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_17_18, TraducaoAlnolor.ObtemInstancia().TraduzTag("114105"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_18_19, TraducaoAlnolor.ObtemInstancia().TraduzTag("114106"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_19_20, TraducaoAlnolor.ObtemInstancia().TraduzTag("114107"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_20_21, TraducaoAlnolor.ObtemInstancia().TraduzTag("114108"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_21_22, TraducaoAlnolor.ObtemInstancia().TraduzTag("114109"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_22_23, TraducaoAlnolor.ObtemInstancia().TraduzTag("114110"));
                colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.HORA_23_00, TraducaoAlnolor.ObtemInstancia().TraduzTag("114111"));

            }

            //Cria o grid
            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        /// <summary>
        /// The false branch only turns auto width back on. ScrollStyle and HorzScrollVisibility
        /// keep the values set by any earlier hourly display.
        /// </summary>
        private void HorizontalScrollGridview(Boolean visivel)
        {
            if (visivel)
            {
                gridView1.OptionsView.ColumnAutoWidth = false;
                gridView1.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
                gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            }
            else
                gridView1.OptionsView.ColumnAutoWidth = true;
        }

        /// <summary>
        /// The base export runs first in both cases. A null schedule exports the grid immediately
        /// as Xls; otherwise the schedule options and this grid go to
        /// ExportacaoGridAlnolorComAgendamento.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            base.ExportaDadosGrid(opcoesAgendamento);
            
            if (opcoesAgendamento == null)
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "", "", true, null, null);
            else
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1, null);
        }
        #endregion
    }
}

/*
 * A user control that collects the filters for a printed-labels report and shows the returned
 * table in a two-column grid. The filters are scale selection (all, by department or by scale),
 * daily or monthly view, and period (all days or a date range). CriaObjeto sets the report
 * business object, the date pickers and the combo data. Validar adds local checks to the base
 * ones, and RecuperaFiltro turns the control states into a FiltroRelatorioTO. VisualizaResultado
 * rebuilds the columns through MontaGrid before binding the result, and ExportaDadosGrid sends the
 * grid to an export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes.Eventos;



namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciais_EtqImpressas : ucConsultaDadosGerenciaisPadrao
    {
        /// <summary>
        /// The int values are translation tags passed to TraduzTag for the column captions. The
        /// string values are the field names that the result table's columns must carry for the
        /// grid to bind them.
        /// </summary>
        public struct CONSTANTES
        {
            public const int COL_DATA = 114148;
            public const int COL_ETIQUETAS_IMPRESSAS = 114113;

            public const string COL_DATA_BD = "Data";
            public const string COL_ETIQUETAS_IMPRESSAS_BD = "EtiquetasImpressas";
        }

        public ucConsultaDadosGerenciais_EtqImpressas()
        {
            // Only builds the controls; the combos get their data and the pickers their date
            // later, in CriaObjeto.
            InitializeComponent();            
        }

        /// <summary>
        /// The three scale radios all call AjustaSelecaoBalancas with the same five controls, so
        /// the same helper handles each of their state changes.
        /// </summary>
        private void rbTab3TodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab3TodasBalancas,
                                  rbTab3BalancasPorDepartamento,
                                  rbTab3BalancasPorCodigo,
                                  cbTab3BalancasPorDepartamento,
                                  cbTab3BalancasPorCodigo);
        }

        private void rbTab3VisDiario_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both period radios share this handler; the pickers are enabled only when the interval
        /// radio is checked, so switching in either direction gives the same result.
        /// </summary>
        private void rbTab3PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            this.FdtTab3PeriodoInicio.Enabled = this.rbTab3PeriodoIntervalo.Checked;
            this.FdtTab3PeriodoFim.Enabled = this.rbTab3PeriodoIntervalo.Checked;
        }


        public override void CriaObjeto()
        {
            base.CriaObjeto();

            consultaRelatorioNegocio = EtqsImpressas;
            FdtTab3PeriodoInicio.Value = dataAtual;
            FdtTab3PeriodoFim.Value = dataAtual;

            // The handlers are attached after the pickers are set to dataAtual, so those initial
            // assignments do not raise FdtVisualizacao_ValueChanged.
            FdtTab3PeriodoInicio.ValueChanged += FdtVisualizacao_ValueChanged;
            FdtTab3PeriodoFim.ValueChanged += FdtVisualizacao_ValueChanged;

            // Wrapping listaDepartamento in a new list gives this combo its own data source
            // object, and therefore its own binding position.
            cbTab3BalancasPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);
            cbTab3BalancasPorDepartamento.DisplayMember = "Descricao";
            cbTab3BalancasPorDepartamento.ValueMember = "Codigo";
            // Starts with no department selected, so the user must pick one explicitly.
            cbTab3BalancasPorDepartamento.SelectedIndex = -1;

            PopulaComboBalanca(cbTab3BalancasPorCodigo, balancaNegocio.SelecionaComEtiquetaImpressasAcumuladasAtivaTOs());
        }

        public override Int32 Validar()
        {
            // Base errors take precedence; the local checks run only when the base returns 0.
            Int32 nErro = base.Validar();

            if (nErro == 0)
            {
                bool bSelecaoBalanca = ValidaCombo(rbTab3BalancasPorCodigo, cbTab3BalancasPorCodigo);
                // The & operator evaluates both ValidaCombo calls even when the first fails; any
                // failed check, including the period, makes the result 20000.
                bSelecaoBalanca &= ValidaCombo(rbTab3BalancasPorDepartamento, cbTab3BalancasPorDepartamento);
                bool bPeriodo = ValidaPeriodo(rbTab3PeriodoIntervalo, FdtTab3PeriodoInicio, FdtTab3PeriodoFim);

                if (!bSelecaoBalanca || !bPeriodo)
                    nErro = 20000;
            }

            return nErro;
        }

        public override void VisualizaResultado(DataTable resultado)
        {                        
            // Columns are rebuilt before binding, so the table's Data and EtiquetasImpressas
            // fields find matching columns; BestFitColumns then sizes them to the loaded content.
            MontaGrid();
            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

      
        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO oFiltro = new FiltroRelatorioTO();
            oFiltro.TodasBalancas = rbTab3TodasBalancas.Checked;
            if (!oFiltro.TodasBalancas)
            {
                // Both codes are read from their combos, whichever radio is checked. When the
                // checked combo has no selection, its code becomes -3; for example, choosing by
                // department with nothing picked gives CodDepartamentoBalanca = -3.
                oFiltro.CodDepartamentoBalanca = this.ConverteParaInteiro(cbTab3BalancasPorDepartamento.SelectedValue);
                if (rbTab3BalancasPorDepartamento.Checked && !oFiltro.CodDepartamentoBalanca.HasValue)
                {
                    oFiltro.CodDepartamentoBalanca = -3;
                }
                oFiltro.CodBalanca = this.ConverteParaInteiro(cbTab3BalancasPorCodigo.SelectedValue);
                if (rbTab3BalancasPorCodigo.Checked && !oFiltro.CodBalanca.HasValue)
                {
                    oFiltro.CodBalanca = -3;
                }
            }

            // Visualizacao is assigned only for a checked view radio; the designer starts with
            // Diário checked.
            if (rbTab3VisDiario.Checked)
            {
                oFiltro.Visualizacao = VisualizacaoEnum.Diario;
            }
            if (rbTab3VisMensal.Checked)
            {
                oFiltro.Visualizacao = VisualizacaoEnum.Mensal;
            }

            oFiltro.TodosDias = rbTab3PeriodoTodosDias.Checked;
            if (rbTab3PeriodoIntervalo.Checked)
            {
                // DataInicio is filled only for the interval choice; with all days it stays unset.
                oFiltro.DataInicio = FdtTab3PeriodoInicio.Value;

            }
            if (FdtTab3PeriodoFim.Checked)
            {
                oFiltro.DataFim = FdtTab3PeriodoFim.Value;
            }

            return oFiltro;
        }

        private void cbTab3BalancasPorDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both combos share this handler; the error mark is cleared once an item is chosen and
            // left in place while the selection is null.
            if (((ComboBox)sender).SelectedItem != null)
            {
                FProvedorErros.SetError((Control)sender, String.Empty);
            }
        }

        private void rbTab3BalancasPorDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab3TodasBalancas,
                                  rbTab3BalancasPorDepartamento,
                                  rbTab3BalancasPorCodigo,
                                  cbTab3BalancasPorDepartamento,
                                  cbTab3BalancasPorCodigo);
        }

        /// <summary>
        /// Evento de tradução de TAG
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }


        /// <summary>
        /// Monta o grid
        /// </summary>
        public override void MontaGrid()
        {
            // Detaches the previous result before the columns are replaced.
            dxGridAlnolor1.DataSource = TabelaVazia;


            DevExpress.XtraGrid.Columns.GridColumn[] GridColunas = null;            
            // The array size must match the number of columns created below; the pre-increment
            // index fills slots 0 and 1.
            GridColunas = new DevExpress.XtraGrid.Columns.GridColumn[2];           

            int index = -1;
            GridColunas[++index] = dxGridAlnolor1.AlnolorCriaColunaData(
                           false,                // Visibilidade da coluna
                          CONSTANTES.COL_DATA_BD,  // Nome do campo no bd
                          TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA)  // Descrição do campo
                          );


                        
            GridColunas[++index] = dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                                       CONSTANTES.COL_ETIQUETAS_IMPRESSAS_BD,
                                       TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_ETIQUETAS_IMPRESSAS));
                       

            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(GridColunas, true);
        }


        /// <summary>
        /// Tratamento específico para exportação de dados dos grids do Form que o herdar.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            // With no scheduling options the grid exports straight to Xls; otherwise the options
            // and grid go to ExportacaoGridAlnolorComAgendamento.
            base.ExportaDadosGrid(opcoesAgendamento);

            if (opcoesAgendamento == null)
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls);
            else
                 ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1);
        }

  
    }
}

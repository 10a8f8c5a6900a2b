/*
 * Collects filter choices for an overload query, turns them into a FiltroRelatorioTO and shows the
 * returned table in a grid whose columns depend on the chosen view. The constructor builds the
 * controls, then CriaObjeto gives the pickers their dates and fills both combos. The radio
 * handlers change which inputs are enabled. Validar and RecuperaFiltro read the same radios,
 * combos and pickers, so their view of the screen always matches. VisualizaResultado calls
 * MontaGrid to rebuild the columns for the checked view before binding the result, and
 * ExportaDadosGrid exports the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes.Eventos;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    /// <summary>
    /// Query screen for scale overload events, run through the base query screen's overrides. The
    /// selected view (occurrence or average weight) decides both the filter sent and the grid's
    /// columns.
    /// </summary>
    public class ucConsultaDadosGerenciais_ControleSobrecarga : ucConsultaDadosGerenciaisPadrao
    {
        //_________________________________________________________________________________________
        #region CONSTRUTORES
        //_________________________________________________________________________________________
        public ucConsultaDadosGerenciais_ControleSobrecarga()
            : base()
        {
             // Creates every child control and its default state, including the checked radios and
             // disabled combos and pickers; CriaObjeto uses these controls, so it only works after
             // this has run.
             InitializeComponent();   
        }
        //_________________________________________________________________________________________
        #endregion CONSTRUTORES
        //_________________________________________________________________________________________


        //_________________________________________________________________________________________
        #region MÉTODOS PÚBLICOS
        //_________________________________________________________________________________________
        public override void CriaObjeto()
        {
            // The base setup runs before this class changes anything, so the values assigned below
            // replace any the base may have set.
            base.CriaObjeto();
            consultaRelatorioNegocio = Sobrecarga;  
            //Seta o default do período para a data atual
            FdtTab4PeriodoInicio.Value = dataAtual;
            // Start and end begin equal, so the interval option as first offered covers a single
            // day.
            FdtTab4PeriodoFim.Value = dataAtual;
            // Handlers are attached only after both pickers get today's date, so those first
            // assignments do not raise FdtVisualizacao_ValueChanged.
            FdtTab4PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
            FdtTab4PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);

            //Popula as balanças por departamento listando os departamentos.
            cbTab4BalancasPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);
            // Descricao is the text shown and Codigo is what SelectedValue returns; RecuperaFiltro
            // converts that code into CodDepartamentoBalanca.
            cbTab4BalancasPorDepartamento.DisplayMember = "Descricao";
            cbTab4BalancasPorDepartamento.ValueMember = "Codigo";
            // Setting a DataSource selects the first item. Resetting to -1 makes the user choose,
            // so an untouched combo reads as "no selection" in Validar and RecuperaFiltro.
            cbTab4BalancasPorDepartamento.SelectedIndex = -1;

            // Only scales returned by SelecionaComSobrecargaAtivaTOs are offered.
            PopulaComboBalanca(cbTab4BalancasPorCodigo, 
                balancaNegocio.SelecionaComSobrecargaAtivaTOs());
        }
        //_________________________________________________________________________________________
        private void rbTab4TodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            // Passes all three scale radios and both combos to AjustaSelecaoBalancas, the same
            // call made by rbTab4BalancasPorDepartamento_CheckedChanged, so any scale radio change
            // re-evaluates the combos the same way.
            AjustaSelecaoBalancas(rbTab4TodasBalancas, rbTab4BalancasPorDepartamento, 
                rbTab4BalancasPorCodigo, cbTab4BalancasPorDepartamento,
                cbTab4BalancasPorCodigo);
        }
        //_________________________________________________________________________________________
        private void cbTab4BalancasPorDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both scale combos share this handler. Their error mark is cleared once an item is
            // chosen.
            if (((ComboBox)sender).SelectedItem != null)
            {
                // An empty message clears the ErrorProvider mark; moving back to no selection
                // leaves any mark in place, since only a non-null item clears it.
                FProvedorErros.SetError((ComboBox)sender, string.Empty);
            }
        }
        //_________________________________________________________________________________________
        private void rbTab4VisOcorrencia_Click(object sender, EventArgs e)
        {
        }
        //_________________________________________________________________________________________
        private void rbTab4PeriodoTodosDias_Click(object sender, EventArgs e)
        {
            // Both period radios share this handler. The pickers are enabled only while the
            // interval option is checked.
            FdtTab4PeriodoInicio.Enabled = rbTab4PeriodoIntervalo.Checked;
            // Runs on Click rather than CheckedChanged; the designer starts with "all days"
            // checked and both pickers disabled, so the two agree before the first click.
            FdtTab4PeriodoFim.Enabled = rbTab4PeriodoIntervalo.Checked;
        }
        //_________________________________________________________________________________________
        public override int Validar()
        {
            // A zero return means no error, and any other value is a message code.
            int retorno = base.Validar();

            // The own checks run only when the base passes, so a base error code is returned
            // unchanged.
            if (retorno == 0)
            {
                // The single & makes both ValidaCombo calls run, so each combo gets its own error
                // mark even if the first one fails.
                bool validaCombosBalanca = ValidaCombo(rbTab4BalancasPorCodigo,
                    cbTab4BalancasPorCodigo) & ValidaCombo(rbTab4BalancasPorDepartamento, 
                    cbTab4BalancasPorDepartamento);
                // Receives the interval radio along with both pickers, and its result is kept
                // apart from the combo result; both feed the single test below.
                bool validaPeriodo = ValidaPeriodo(rbTab4PeriodoIntervalo, 
                    FdtTab4PeriodoInicio, FdtTab4PeriodoFim);

                // Any failure maps to the one code AvisoCamposObrigatorios, so the return value
                // alone does not tell a combo error from a period error.
                if (!validaCombosBalanca || !validaPeriodo)
                    retorno = (int)Mensagens.MensagensMGV.AvisoCamposObrigatorios;
            }

            // Either 0, the base's own code, or AvisoCamposObrigatorios.
            return retorno;
        }
        //_________________________________________________________________________________________
        public override void VisualizaResultado(DataTable resultado)
        {
            // The two checks are independent. If neither radio is checked, the grid keeps its
            // previous columns.
            if (rbTab4VisOcorrencia.Checked)
            {
                MontaGrid(true);
            }
            if (rbTab4VisPesoMedio.Checked)
            {
                // False selects the average weight layout in MontaGrid.
                MontaGrid(false);
            }
            // Columns are built before binding, so the new table meets the layout of the current
            // view.
            dxGridAlnolor1.DataSource = resultado;
            // Sizing is based on the rows now loaded, so it must come after the DataSource
            // assignment.
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }
        //_________________________________________________________________________________________
        public override FiltroRelatorioTO RecuperaFiltro()
        {
            // A new TO is built on each call, so nothing carries over from an earlier query.
            FiltroRelatorioTO filtroRelatorioTO = new FiltroRelatorioTO();
            
            filtroRelatorioTO.TodasBalancas = rbTab4TodasBalancas.Checked;
            if (!filtroRelatorioTO.TodasBalancas)
            {
                // Both combo values are read whenever "all scales" is off, whichever radio is
                // checked.
                filtroRelatorioTO.CodDepartamentoBalanca = 
                    (int?)ConverteParaInteiro(cbTab4BalancasPorDepartamento.SelectedValue);
                // When the department option is checked but empty, the message code
                // AvisoOpcaoNaoSelecionada is stored as the department code in its place.
                if ((rbTab4BalancasPorDepartamento.Checked) &&
                    (!filtroRelatorioTO.CodDepartamentoBalanca.HasValue))
                {
                    filtroRelatorioTO.CodDepartamentoBalanca = 
                        (int)Mensagens.MensagensMGV.AvisoOpcaoNaoSelecionada;
                }
                // The HasValue test below only reacts when this converted value is null.
                filtroRelatorioTO.CodBalanca = (int?)ConverteParaInteiro(
                    cbTab4BalancasPorCodigo.SelectedValue);
                if ((rbTab4BalancasPorCodigo.Checked) && (!filtroRelatorioTO.CodBalanca.HasValue))
                {
                    filtroRelatorioTO.CodBalanca = (int)Mensagens.MensagensMGV.AvisoOpcaoNaoSelecionada;
                }
            }
            // With "all days" checked, DataInicio and DataFim keep the TO's defaults.
            if (rbTab4PeriodoIntervalo.Checked)
            {
                // Both values are copied as the pickers hold them, with no reordering of start and
                // end here.
                filtroRelatorioTO.DataInicio = FdtTab4PeriodoInicio.Value;
                filtroRelatorioTO.DataFim = FdtTab4PeriodoFim.Value;
            }
            filtroRelatorioTO.TodosDias = rbTab4PeriodoTodosDias.Checked;
            filtroRelatorioTO.TodasBalancas = rbTab4TodasBalancas.Checked;

            // Only the flag of the checked view is set. The other stays at its default.
            if (rbTab4VisOcorrencia.Checked)
            {
                // Inside this branch the radio is checked, so Ocorrencia is always set to true
                // here.
                filtroRelatorioTO.Ocorrencia = rbTab4VisOcorrencia.Checked;
                filtroRelatorioTO.Visualizacao = VisualizacaoEnum.Ocorrencia;
            }
            else if (rbTab4VisPesoMedio.Checked)
            {
                filtroRelatorioTO.PesoMedio = rbTab4VisPesoMedio.Checked;
                // Likewise PesoMedio is always true here, and Ocorrencia keeps its default.
                filtroRelatorioTO.Visualizacao = VisualizacaoEnum.PesoMedio;
            }
            // If neither view radio is checked, Visualizacao also keeps its default.
            return filtroRelatorioTO;
        }
        //_________________________________________________________________________________________
        private void rbTab4BalancasPorDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab4TodasBalancas, rbTab4BalancasPorDepartamento,
                rbTab4BalancasPorCodigo, cbTab4BalancasPorDepartamento,
                cbTab4BalancasPorCodigo);
        }
        //_________________________________________________________________________________________
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Grid tags are translated from the cache, with "" passed as the second argument.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }
        //_________________________________________________________________________________________     
        public override void MontaGrid(bool Eh_Ocorrencia)
        {
            // The data source is detached before the columns are replaced, so old rows are never
            // shown against the new layout.
            this.dxGridAlnolor1.DataSource = TabelaVazia;
            // Assigned in whichever branch below matches the view.
            GridColumn[] arrcol = null;
            // i starts at -1 and every slot is filled with ++i. The arrays are sized exactly:
            // average view 1 + date = 2, occurrence view 5 + date = 6. Adding a column means
            // growing the matching array.
            int i = -1;
            // Eh_Ocorrencia false means the average weight view with a single value column.
            if (!Eh_Ocorrencia)
            {
                arrcol = new GridColumn[2];
                // Header text comes from TraduzTag on the shared instance, while the tag event
                // handler uses the cached lookup instead.
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_PESO_MEDIO,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114120"));
                arrcol[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // Three decimals, e.g. 1.5 shows as "1.500".
                arrcol[i].DisplayFormat.FormatString = "{0:0.000}";
            }
            else
            {
                arrcol = new GridColumn[6];

                // Occurrence view order: occurrence, department description, scale code, time,
                // total weight, then the date added after the branch.
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_OCORRENCIA,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114114"));
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_DESC_DEP_BALANCA,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114115"));
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_COD_BALANCA,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114116"));
                // The time column is built with the date column helper, like COL_DATA, and bound
                // to HoraStr.
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_HORA,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114118"));
                arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_PESO_TOTAL,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag("114119"));
                // The format applies to the total weight column, the last one created in this
                // branch.
                arrcol[i].DisplayFormat.FormatString = "{0:0.000}";
                // Type and format are set in the reverse order from the average view; the result
                // is the same numeric three-decimal display.
                arrcol[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            }
            // The date column is appended last in both views, at index 1 or 5.
            arrcol[++i] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA,
                TraducaoAlnolor.ObtemInstancia().TraduzTag("114117"));

            // Receives the whole array for one view at once, so only one layout's columns are
            // configured per call.
            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(arrcol, true);
        }
        //_________________________________________________________________________________________
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            // The base export step runs before the grid is exported in either form.
            base.ExportaDadosGrid(opcoesAgendamento);
            // A null options object means an immediate Xls export. Otherwise the grid goes through
            // the scheduled export path. The base runs first in both cases.
            if (opcoesAgendamento == null)
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "", "", true, null, null);
            else
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, this.dxGridAlnolor1, null);
        }
        //_________________________________________________________________________________________
        #endregion MÉTODOS PÚBLICOS
        //_________________________________________________________________________________________
        #region CONSTANTES
        //_________________________________________________________________________________________
        public struct CONSTANTES
        {
            /// <summary>
            /// These are the names MontaGrid gives each grid column. Renaming one changes which
            /// result field that column refers to.
            /// </summary>
            public const string COL_DATA = "Data";
            /// <summary>
            /// Used only in the average view; COL_DATA is used by both views.
            /// </summary>
            public const string COL_PESO_MEDIO = "PesoMedio";
            public const string COL_OCORRENCIA = "Ocorrencia";
            public const string COL_DESC_DEP_BALANCA = "DescDepBalanca";
            public const string COL_COD_BALANCA = "CodBalanca";
            public const string COL_HORA = "HoraStr";
            /// <summary>
            /// The constant name and the field name differ: COL_PESO_TOTAL refers to PesoTransacao,
            /// so search by value when tracing this field.
            /// </summary>
            public const string COL_PESO_TOTAL = "PesoTransacao";
        }
        //_________________________________________________________________________________________
        #endregion CONSTANTES
        //_________________________________________________________________________________________
        #region ATRIBUTOS
        //_________________________________________________________________________________________
        private Panel panel1;
        //___
        private GroupBox gbTab4Visualizacao;
        /// <summary>
        /// These two share gbTab4Visualizacao, so only one is checked; occurrence is checked at
        /// start, and both Click events go to the same handler.
        /// </summary>
        private RadioButton rbTab4VisPesoMedio;
        private RadioButton rbTab4VisOcorrencia;
        //___
        private GroupBox gbTab4Periodo;
        /// <summary>
        /// Both pickers start disabled, and rbTab4PeriodoTodosDias_Click is the only code here that
        /// changes their Enabled state.
        /// </summary>
        private DateTimePicker FdtTab4PeriodoInicio;
        private DateTimePicker FdtTab4PeriodoFim;
        /// <summary>
        /// Unchecked at start; only when it is checked are the picker dates copied into the filter
        /// and checked by ValidaPeriodo.
        /// </summary>
        private RadioButton rbTab4PeriodoIntervalo;
        private RadioButton rbTab4PeriodoTodosDias;
        private Label lbTab4Periodo;
        //___
        private GroupBox gbTab4SelecaoBalancas;
        /// <summary>
        /// Both combos start disabled in the designer and are passed to AjustaSelecaoBalancas
        /// whenever a scale radio changes.
        /// </summary>
        private ComboBox cbTab4BalancasPorDepartamento;
        private ComboBox cbTab4BalancasPorCodigo;
        /// <summary>
        /// Shares its CheckedChanged handler with rbTab4BalancasPorCodigo.
        /// </summary>
        private RadioButton rbTab4BalancasPorDepartamento;
        private RadioButton rbTab4BalancasPorCodigo;
        /// <summary>
        /// Checked at start, so a first query sends TodasBalancas true and does not read either
        /// combo.
        /// </summary>
        private RadioButton rbTab4TodasBalancas;

        /// <summary>
        /// Fills the space below panel1, which is docked to the top.
        /// </summary>
        private Panel pGrid;
        /// <summary>
        /// Stays null, so MontaGrid detaches the grid's data before rebuilding columns.
        /// </summary>
        private DataTable TabelaVazia = null;
        //_________________________________________________________________________________________
        #endregion ATRIBUTOS
        //_________________________________________________________________________________________
        #region CÓDIGO GERADO PELO WINFORMS
        //_________________________________________________________________________________________

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Has no columns from the designer; every column comes from MontaGrid at runtime.
        /// </summary>
        private DevExpressCustom.DxGridAlnolor dxGridAlnolor1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is null only if that method
            // never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTab4Visualizacao = new System.Windows.Forms.GroupBox();
            this.rbTab4VisPesoMedio = new System.Windows.Forms.RadioButton();
            this.rbTab4VisOcorrencia = new System.Windows.Forms.RadioButton();
            this.gbTab4SelecaoBalancas = new System.Windows.Forms.GroupBox();
            this.cbTab4BalancasPorDepartamento = new System.Windows.Forms.ComboBox();
            this.cbTab4BalancasPorCodigo = new System.Windows.Forms.ComboBox();
            this.rbTab4BalancasPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbTab4BalancasPorCodigo = new System.Windows.Forms.RadioButton();
            this.rbTab4TodasBalancas = new System.Windows.Forms.RadioButton();
            this.gbTab4Periodo = new System.Windows.Forms.GroupBox();
            this.FdtTab4PeriodoInicio = new System.Windows.Forms.DateTimePicker();
            this.FdtTab4PeriodoFim = new System.Windows.Forms.DateTimePicker();
            this.rbTab4PeriodoIntervalo = new System.Windows.Forms.RadioButton();
            this.rbTab4PeriodoTodosDias = new System.Windows.Forms.RadioButton();
            this.lbTab4Periodo = new System.Windows.Forms.Label();
            this.pGrid = new System.Windows.Forms.Panel();
            this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbTab4Visualizacao.SuspendLayout();
            this.gbTab4SelecaoBalancas.SuspendLayout();
            this.gbTab4Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTab4Visualizacao);
            this.panel1.Controls.Add(this.gbTab4SelecaoBalancas);
            this.panel1.Controls.Add(this.gbTab4Periodo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 95);
            this.panel1.TabIndex = 0;
            // 
            // gbTab4Visualizacao
            // 
            this.gbTab4Visualizacao.Controls.Add(this.rbTab4VisPesoMedio);
            this.gbTab4Visualizacao.Controls.Add(this.rbTab4VisOcorrencia);
            this.gbTab4Visualizacao.Location = new System.Drawing.Point(374, 5);
            this.gbTab4Visualizacao.Name = "gbTab4Visualizacao";
            this.gbTab4Visualizacao.Size = new System.Drawing.Size(247, 84);
            this.gbTab4Visualizacao.TabIndex = 11;
            this.gbTab4Visualizacao.TabStop = false;
            this.gbTab4Visualizacao.Tag = "114053";
            this.gbTab4Visualizacao.Text = "VisualizaçãoXX";
            // 
            // rbTab4VisPesoMedio
            // 
            this.rbTab4VisPesoMedio.AutoSize = true;
            this.rbTab4VisPesoMedio.Location = new System.Drawing.Point(123, 35);
            this.rbTab4VisPesoMedio.Name = "rbTab4VisPesoMedio";
            this.rbTab4VisPesoMedio.Size = new System.Drawing.Size(95, 17);
            this.rbTab4VisPesoMedio.TabIndex = 8;
            this.rbTab4VisPesoMedio.Tag = "114054";
            this.rbTab4VisPesoMedio.Text = "Peso MédioXX";
            this.rbTab4VisPesoMedio.UseVisualStyleBackColor = true;
            this.rbTab4VisPesoMedio.Click += new System.EventHandler(this.rbTab4VisOcorrencia_Click);
            // 
            // rbTab4VisOcorrencia
            // 
            this.rbTab4VisOcorrencia.AutoSize = true;
            this.rbTab4VisOcorrencia.Checked = true;
            this.rbTab4VisOcorrencia.Location = new System.Drawing.Point(19, 35);
            this.rbTab4VisOcorrencia.Name = "rbTab4VisOcorrencia";
            this.rbTab4VisOcorrencia.Size = new System.Drawing.Size(91, 17);
            this.rbTab4VisOcorrencia.TabIndex = 7;
            this.rbTab4VisOcorrencia.TabStop = true;
            this.rbTab4VisOcorrencia.Tag = "114055";
            this.rbTab4VisOcorrencia.Text = "OcorrênciaXX";
            this.rbTab4VisOcorrencia.UseVisualStyleBackColor = true;
            this.rbTab4VisOcorrencia.Click += new System.EventHandler(this.rbTab4VisOcorrencia_Click);
            // 
            // gbTab4SelecaoBalancas
            // 
            this.gbTab4SelecaoBalancas.Controls.Add(this.cbTab4BalancasPorDepartamento);
            this.gbTab4SelecaoBalancas.Controls.Add(this.cbTab4BalancasPorCodigo);
            this.gbTab4SelecaoBalancas.Controls.Add(this.rbTab4BalancasPorDepartamento);
            this.gbTab4SelecaoBalancas.Controls.Add(this.rbTab4BalancasPorCodigo);
            this.gbTab4SelecaoBalancas.Controls.Add(this.rbTab4TodasBalancas);
            this.gbTab4SelecaoBalancas.Location = new System.Drawing.Point(5, 5);
            this.gbTab4SelecaoBalancas.Name = "gbTab4SelecaoBalancas";
            this.gbTab4SelecaoBalancas.Size = new System.Drawing.Size(338, 84);
            this.gbTab4SelecaoBalancas.TabIndex = 10;
            this.gbTab4SelecaoBalancas.TabStop = false;
            this.gbTab4SelecaoBalancas.Tag = "114056";
            this.gbTab4SelecaoBalancas.Text = "Seleção de BalançasXX";
            // 
            // cbTab4BalancasPorDepartamento
            // 
            this.cbTab4BalancasPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab4BalancasPorDepartamento.Enabled = false;
            this.cbTab4BalancasPorDepartamento.FormattingEnabled = true;
            this.cbTab4BalancasPorDepartamento.Location = new System.Drawing.Point(98, 34);
            this.cbTab4BalancasPorDepartamento.Name = "cbTab4BalancasPorDepartamento";
            this.cbTab4BalancasPorDepartamento.Size = new System.Drawing.Size(211, 21);
            this.cbTab4BalancasPorDepartamento.TabIndex = 4;
            this.cbTab4BalancasPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab4BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // cbTab4BalancasPorCodigo
            // 
            this.cbTab4BalancasPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab4BalancasPorCodigo.Enabled = false;
            this.cbTab4BalancasPorCodigo.FormattingEnabled = true;
            this.cbTab4BalancasPorCodigo.Location = new System.Drawing.Point(98, 57);
            this.cbTab4BalancasPorCodigo.Name = "cbTab4BalancasPorCodigo";
            this.cbTab4BalancasPorCodigo.Size = new System.Drawing.Size(211, 21);
            this.cbTab4BalancasPorCodigo.TabIndex = 5;
            this.cbTab4BalancasPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab4BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // rbTab4BalancasPorDepartamento
            // 
            this.rbTab4BalancasPorDepartamento.AutoSize = true;
            this.rbTab4BalancasPorDepartamento.Location = new System.Drawing.Point(8, 35);
            this.rbTab4BalancasPorDepartamento.Name = "rbTab4BalancasPorDepartamento";
            this.rbTab4BalancasPorDepartamento.Size = new System.Drawing.Size(109, 17);
            this.rbTab4BalancasPorDepartamento.TabIndex = 2;
            this.rbTab4BalancasPorDepartamento.Tag = "114057";
            this.rbTab4BalancasPorDepartamento.Text = "Departamento:XX";
            this.rbTab4BalancasPorDepartamento.UseVisualStyleBackColor = true;
            this.rbTab4BalancasPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab4BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab4BalancasPorCodigo
            // 
            this.rbTab4BalancasPorCodigo.AutoSize = true;
            this.rbTab4BalancasPorCodigo.Location = new System.Drawing.Point(8, 58);
            this.rbTab4BalancasPorCodigo.Name = "rbTab4BalancasPorCodigo";
            this.rbTab4BalancasPorCodigo.Size = new System.Drawing.Size(81, 17);
            this.rbTab4BalancasPorCodigo.TabIndex = 3;
            this.rbTab4BalancasPorCodigo.Tag = "114058";
            this.rbTab4BalancasPorCodigo.Text = "Balança:XX";
            this.rbTab4BalancasPorCodigo.UseVisualStyleBackColor = true;
            this.rbTab4BalancasPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab4BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab4TodasBalancas
            // 
            this.rbTab4TodasBalancas.AutoSize = true;
            this.rbTab4TodasBalancas.Checked = true;
            this.rbTab4TodasBalancas.Location = new System.Drawing.Point(8, 14);
            this.rbTab4TodasBalancas.Name = "rbTab4TodasBalancas";
            this.rbTab4TodasBalancas.Size = new System.Drawing.Size(69, 17);
            this.rbTab4TodasBalancas.TabIndex = 1;
            this.rbTab4TodasBalancas.TabStop = true;
            this.rbTab4TodasBalancas.Tag = "114059";
            this.rbTab4TodasBalancas.Text = "TodasXX";
            this.rbTab4TodasBalancas.UseVisualStyleBackColor = true;
            this.rbTab4TodasBalancas.CheckedChanged += new System.EventHandler(this.rbTab4TodasBalancas_CheckedChanged);
            // 
            // gbTab4Periodo
            // 
            this.gbTab4Periodo.Controls.Add(this.FdtTab4PeriodoInicio);
            this.gbTab4Periodo.Controls.Add(this.FdtTab4PeriodoFim);
            this.gbTab4Periodo.Controls.Add(this.rbTab4PeriodoIntervalo);
            this.gbTab4Periodo.Controls.Add(this.rbTab4PeriodoTodosDias);
            this.gbTab4Periodo.Controls.Add(this.lbTab4Periodo);
            this.gbTab4Periodo.Location = new System.Drawing.Point(646, 5);
            this.gbTab4Periodo.Name = "gbTab4Periodo";
            this.gbTab4Periodo.Size = new System.Drawing.Size(234, 84);
            this.gbTab4Periodo.TabIndex = 12;
            this.gbTab4Periodo.TabStop = false;
            this.gbTab4Periodo.Tag = "114060";
            this.gbTab4Periodo.Text = "PeríodoXX";
            // 
            // FdtTab4PeriodoInicio
            // 
            this.FdtTab4PeriodoInicio.CausesValidation = false;
            this.FdtTab4PeriodoInicio.Enabled = false;
            this.FdtTab4PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab4PeriodoInicio.Location = new System.Drawing.Point(9, 57);
            this.FdtTab4PeriodoInicio.Name = "FdtTab4PeriodoInicio";
            this.FdtTab4PeriodoInicio.Size = new System.Drawing.Size(87, 20);
            this.FdtTab4PeriodoInicio.TabIndex = 12;
            this.FdtTab4PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // FdtTab4PeriodoFim
            // 
            this.FdtTab4PeriodoFim.Enabled = false;
            this.FdtTab4PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab4PeriodoFim.Location = new System.Drawing.Point(128, 57);
            this.FdtTab4PeriodoFim.Name = "FdtTab4PeriodoFim";
            this.FdtTab4PeriodoFim.Size = new System.Drawing.Size(87, 20);
            this.FdtTab4PeriodoFim.TabIndex = 13;
            this.FdtTab4PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // rbTab4PeriodoIntervalo
            // 
            this.rbTab4PeriodoIntervalo.AutoSize = true;
            this.rbTab4PeriodoIntervalo.Location = new System.Drawing.Point(9, 35);
            this.rbTab4PeriodoIntervalo.Name = "rbTab4PeriodoIntervalo";
            this.rbTab4PeriodoIntervalo.Size = new System.Drawing.Size(130, 17);
            this.rbTab4PeriodoIntervalo.TabIndex = 11;
            this.rbTab4PeriodoIntervalo.Tag = "114062";
            this.rbTab4PeriodoIntervalo.Text = "Invervalo de datas:XX";
            this.rbTab4PeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbTab4PeriodoIntervalo.Click += new System.EventHandler(this.rbTab4PeriodoTodosDias_Click);
            // 
            // rbTab4PeriodoTodosDias
            // 
            this.rbTab4PeriodoTodosDias.AutoSize = true;
            this.rbTab4PeriodoTodosDias.Checked = true;
            this.rbTab4PeriodoTodosDias.Location = new System.Drawing.Point(9, 14);
            this.rbTab4PeriodoTodosDias.Name = "rbTab4PeriodoTodosDias";
            this.rbTab4PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbTab4PeriodoTodosDias.TabIndex = 10;
            this.rbTab4PeriodoTodosDias.TabStop = true;
            this.rbTab4PeriodoTodosDias.Tag = "114063";
            this.rbTab4PeriodoTodosDias.Text = "Todos os diasXX";
            this.rbTab4PeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbTab4PeriodoTodosDias.Click += new System.EventHandler(this.rbTab4PeriodoTodosDias_Click);
            // 
            // lbTab4Periodo
            // 
            this.lbTab4Periodo.Location = new System.Drawing.Point(96, 62);
            this.lbTab4Periodo.Name = "lbTab4Periodo";
            this.lbTab4Periodo.Size = new System.Drawing.Size(32, 13);
            this.lbTab4Periodo.TabIndex = 14;
            this.lbTab4Periodo.Tag = "114061";
            this.lbTab4Periodo.Text = "àXX";
            this.lbTab4Periodo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pGrid
            // 
            this.pGrid.Controls.Add(this.dxGridAlnolor1);
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.Location = new System.Drawing.Point(0, 93);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(885, 390);
            this.pGrid.TabIndex = 0;
            // 
            // dxGridAlnolor1
            // 
            this.dxGridAlnolor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxGridAlnolor1.Location = new System.Drawing.Point(0, 0);
            this.dxGridAlnolor1.MainView = this.gridView1;
            this.dxGridAlnolor1.Name = "dxGridAlnolor1";
            this.dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = false;
            this.dxGridAlnolor1.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.dxGridAlnolor1.PropriedadesAlnolor.UtilizaLayout = false;
            this.dxGridAlnolor1.Size = new System.Drawing.Size(885, 390);
            this.dxGridAlnolor1.TabIndex = 1;
            this.dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.dxGridAlnolor1.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.dxGridAlnolor1_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dxGridAlnolor1;
            this.gridView1.Name = "gridView1";
            // 
            // ucConsultaDadosGerenciais_ControleSobrecarga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGrid);
            this.Controls.Add(this.panel1);
            this.Name = "ucConsultaDadosGerenciais_ControleSobrecarga";
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbTab4Visualizacao.ResumeLayout(false);
            this.gbTab4Visualizacao.PerformLayout();
            this.gbTab4SelecaoBalancas.ResumeLayout(false);
            this.gbTab4SelecaoBalancas.PerformLayout();
            this.gbTab4Periodo.ResumeLayout(false);
            this.gbTab4Periodo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        //_________________________________________________________________________________________
        #endregion CÓDIGO GERADO PELO WINFORMS
        //_________________________________________________________________________________________
    }
}

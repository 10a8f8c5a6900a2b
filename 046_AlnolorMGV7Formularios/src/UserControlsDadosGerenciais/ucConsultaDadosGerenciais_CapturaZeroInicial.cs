/*
 * A WinForms control that lets the user pick a scale and either all days or a date range, checks
 * that choice, turns it into a report filter, and shows the returned DataTable in a read-only grid
 * with a date column and a tolerance column. CriaObjeto fills the scale combo for the logged store
 * and sets both pickers to today. Validar and RecuperaFiltro then read the same controls.
 * VisualizaResultado rebuilds the columns before it binds the data. Export file names are built
 * from the store code, the translated title and the selected scale text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpressCustom;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais {
	public class ucConsultaDadosGerenciais_CapturaZeroInicial : ucConsultaDadosGerenciaisPadrao {
		public ucConsultaDadosGerenciais_CapturaZeroInicial() {
			InitializeComponent();
		}

		#region Métodos Públicos

		/// <summary>
		/// The base setup runs first. The combo lists only the scales returned by
		/// SelecionaComToleranciaAtivaTOs for the logged store's integer code.
		/// </summary>
		public override void CriaObjeto() {
			base.CriaObjeto();
			var balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			PopulaComboBalanca(cbTab5Balanca, balancaNegocio.SelecionaComToleranciaAtivaTOs());
			// With no scales, nothing is selected.
			if(cbTab5Balanca.Items.Count > 0)
				cbTab5Balanca.SelectedItem = cbTab5Balanca.Items[0];
			consultaRelatorioNegocio = Tolerancia;
			FdtTab5PeriodoInicio.Value = dataAtual;
			FdtTab5PeriodoFim.Value = dataAtual;
			// Subscribed only after both pickers are set to the current date, so that setup does
			// not raise FdtVisualizacao_ValueChanged.
			FdtTab5PeriodoInicio.ValueChanged += FdtVisualizacao_ValueChanged;
			FdtTab5PeriodoFim.ValueChanged += FdtVisualizacao_ValueChanged;
		}

		private void cbTab5Balanca_SelectedIndexChanged(object sender, EventArgs e) {
			if(cbTab5Balanca.SelectedItem != null) {
				// Clears the error mark once a scale is chosen.
				FProvedorErros.SetError((Control)sender, string.Empty);
			}
		}

		/// <summary>
		/// Both pickers are wired to this handler, so a change to either date re-checks the range.
		/// </summary>
		private void FdtTab5PeriodoInicio_ValueChanged(object sender, EventArgs e) {
			ValidaPeriodo(rbTab5PeriodoIntervalo, FdtTab5PeriodoInicio, FdtTab5PeriodoFim);
		}

		/// <summary>
		/// A nonzero code from the base is returned unchanged. The scale is checked before the
		/// period, so a missing scale hides any period error.
		/// </summary>
		public override int Validar() {
			int retorno = base.Validar();
			// The scale and period are checked only when the base has found no error. Either
			// failure returns 20000.
			if(retorno == (int)EnumErrosGeral.MGV_SEM_ERRO) {
				if(!ValidaCombo(cbTab5Balanca))
					retorno = 20000;
				else if(!ValidaPeriodo(rbTab5PeriodoIntervalo, FdtTab5PeriodoInicio,	FdtTab5PeriodoFim))
					retorno = 20000;
			}
			return retorno;
		}

		public override FiltroRelatorioTO RecuperaFiltro() {
			var filtro = new FiltroRelatorioTO();
			// With no scale selected, an empty filter is returned. Dates are filled only in range
			// mode.
			if(cbTab5Balanca.SelectedValue != null) {
				filtro.CodBalanca = ConverteParaInteiro(cbTab5Balanca.SelectedValue);
				if(rbTab5PeriodoIntervalo.Checked) {
					filtro.DataInicio = FdtTab5PeriodoInicio.Value;
					filtro.DataFim = FdtTab5PeriodoFim.Value;
				}
				filtro.TodosDias = rbTab5PeriodoTodosDias.Checked;
			}
			return filtro;
		}

		/// <summary>
		/// MontaGrid is called on every result, so the columns are always rebuilt before the new
		/// table is bound. BestFitColumns then sizes them to the loaded rows.
		/// </summary>
		public override void VisualizaResultado(DataTable resultado) {
			MontaGrid();
			dxGridAlnolor1.DataSource = resultado;
			dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
		}

		private void rbTab5PeriodoTodosDias_Click(object sender, EventArgs e) {
			// Both radio buttons are wired here. The pickers are enabled only in date-range mode.
			FdtTab5PeriodoInicio.Enabled = rbTab5PeriodoIntervalo.Checked;
			FdtTab5PeriodoFim.Enabled = rbTab5PeriodoIntervalo.Checked;
		}

		public override void dxGridAlnolor1_OnTraducaodeTag(object sender, Alnolor.Componentes.Eventos.TraducaoEvento e) {
			e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
		}

		public struct CONSTANTES {
			public const string COL_DATA = "Data";
			public const string COL_TOLERANCIA = "Tolerancia";
		}

		/// <summary>
		/// This class only ever holds null in TabelaVazia, so the old rows are dropped before the
		/// columns are recreated.
		/// </summary>
		public override void MontaGrid() {
			dxGridAlnolor1.DataSource = TabelaVazia;
			// Starting at -1 makes the first pre-increment land on index 0.
			int contador = -1;
			var colunas =
				new DevExpress.XtraGrid.Columns.GridColumn[] {
				dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_DATA, TraducaoAlnolor.ObtemInstancia().TraduzTag("114121")),
				dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_TOLERANCIA, TraducaoAlnolor.ObtemInstancia().TraduzTag("114122") + " %"),
			};
			// The increments must follow the array order: index 0 (date) gets the date format,
			// then index 1 (tolerance) gets one decimal place, so 12 shows as "12.0".
			colunas[++contador].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			colunas[++contador].DisplayFormat.FormatString = "{0:0.0}";
			colunas[contador].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(colunas, true);
		}

		/// <summary>
		/// For example, store code 012, title "Zero inicial" and scale text "B 3" give a name that
		/// begins "012_Zero_inicial_B_B 3.".
		/// </summary>
		protected override string ObtemNomeRelatorio(AgendamentoExportacaoAcumuladosTO opcoesAgendamento) {
			// The cast to EnumFormatoExportacaoAcumulados, then to Enum, lets LeitorAtributo read
			// that format's Description attribute as the file extension.
			String formatoArquivo = LeitorAtributo.RecuperaDescriptionAttribute((Enum)(EnumFormatoExportacaoAcumulados)opcoesAgendamento.TipoExportacao);
			// Produces "<store code>_<title with spaces as underscores>_B_<scale text>.<format
			// description>". Spaces in the scale text are kept.
			string nomeArquivo = InformacoesMGV.LojaLogada.CodigoFormatado + "_" +
			                     TraducaoAlnolor.TraduzTagCache(TagTitulo, "").Replace(" ", "_") +
			                     "_B_" +
			                     cbTab5Balanca.Text + "." + formatoArquivo;
			return nomeArquivo;
		}

		/// <summary>
		/// The base export always runs. With scheduling options, the base call is the only export.
		/// </summary>
		public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento) {
			base.ExportaDadosGrid(opcoesAgendamento);
			// A direct Xls export happens only when there are no scheduling options.
			if(opcoesAgendamento == null) {
				dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "", "", true, null, null);
			}
		}

		#endregion

		#region Métodos Dispose e C#

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Bound by MontaGrid to clear the grid before it builds the columns.
		/// </summary>
		private DataTable TabelaVazia = null;
		#endregion

		#region Componentes

		private Panel panel1;
		private GroupBox gbTab5Balanca;
		private ComboBox cbTab5Balanca;
		private GroupBox gbTab5Periodo;
		private DateTimePicker FdtTab5PeriodoInicio;
		private DateTimePicker FdtTab5PeriodoFim;
		private RadioButton rbTab5PeriodoIntervalo;
		private RadioButton rbTab5PeriodoTodosDias;
		private Label lbTab5Periodo;
		private Panel pGrid;
		private DxGridAlnolor dxGridAlnolor1;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private IContainer components = null;

		/// <summary>
		/// The pickers start disabled with all days checked, which matches the state
		/// rbTab5PeriodoTodosDias_Click sets. Both pickers and both radio buttons share handlers,
		/// and FProvedorErros comes from the base class, so it is only initialised here.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			panel1 = new Panel();
			gbTab5Balanca = new GroupBox();
			cbTab5Balanca = new ComboBox();
			gbTab5Periodo = new GroupBox();
			FdtTab5PeriodoInicio = new DateTimePicker();
			FdtTab5PeriodoFim = new DateTimePicker();
			rbTab5PeriodoIntervalo = new RadioButton();
			rbTab5PeriodoTodosDias = new RadioButton();
			lbTab5Periodo = new Label();
			pGrid = new Panel();
			dxGridAlnolor1 = new DxGridAlnolor(components);
			gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			((ISupportInitialize)FProvedorErros).BeginInit();
			panel1.SuspendLayout();
			gbTab5Balanca.SuspendLayout();
			gbTab5Periodo.SuspendLayout();
			((ISupportInitialize)dxGridAlnolor1).BeginInit();
			((ISupportInitialize)gridView1).BeginInit();
			SuspendLayout();
			// panel1
			panel1.Controls.Add(gbTab5Balanca);
			panel1.Controls.Add(gbTab5Periodo);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(885, 95);
			panel1.TabIndex = 0;
			// gbTab5Balanca
			gbTab5Balanca.Controls.Add(cbTab5Balanca);
			gbTab5Balanca.Location = new Point(177, 5);
			gbTab5Balanca.Name = "gbTab5Balanca";
			gbTab5Balanca.Size = new Size(257, 84);
			gbTab5Balanca.TabIndex = 3;
			gbTab5Balanca.TabStop = false;
			gbTab5Balanca.Tag = "114065";
			gbTab5Balanca.Text = "BalançaXX";
			// cbTab5Balanca
			cbTab5Balanca.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTab5Balanca.FormattingEnabled = true;
			cbTab5Balanca.Location = new Point(11, 35);
			cbTab5Balanca.Name = "cbTab5Balanca";
			cbTab5Balanca.Size = new Size(221, 21);
			cbTab5Balanca.TabIndex = 1;
			cbTab5Balanca.SelectedIndexChanged += cbTab5Balanca_SelectedIndexChanged;
			// gbTab5Periodo
			gbTab5Periodo.Controls.Add(FdtTab5PeriodoInicio);
			gbTab5Periodo.Controls.Add(FdtTab5PeriodoFim);
			gbTab5Periodo.Controls.Add(rbTab5PeriodoIntervalo);
			gbTab5Periodo.Controls.Add(rbTab5PeriodoTodosDias);
			gbTab5Periodo.Controls.Add(lbTab5Periodo);
			gbTab5Periodo.Location = new Point(496, 5);
			gbTab5Periodo.Name = "gbTab5Periodo";
			gbTab5Periodo.Size = new Size(222, 84);
			gbTab5Periodo.TabIndex = 4;
			gbTab5Periodo.TabStop = false;
			gbTab5Periodo.Tag = "114066";
			gbTab5Periodo.Text = "PeríodoXX";
			// FdtTab5PeriodoInicio
			FdtTab5PeriodoInicio.CausesValidation = false;
			FdtTab5PeriodoInicio.Enabled = false;
			FdtTab5PeriodoInicio.Format = DateTimePickerFormat.Short;
			FdtTab5PeriodoInicio.Location = new Point(9, 57);
			FdtTab5PeriodoInicio.Name = "FdtTab5PeriodoInicio";
			FdtTab5PeriodoInicio.Size = new Size(87, 20);
			FdtTab5PeriodoInicio.TabIndex = 5;
			FdtTab5PeriodoInicio.Value = new DateTime(2008, 11, 12, 0, 0, 0, 0);
			FdtTab5PeriodoInicio.ValueChanged += FdtTab5PeriodoInicio_ValueChanged;
			// FdtTab5PeriodoFim
			FdtTab5PeriodoFim.Enabled = false;
			FdtTab5PeriodoFim.Format = DateTimePickerFormat.Short;
			FdtTab5PeriodoFim.Location = new Point(128, 57);
			FdtTab5PeriodoFim.Name = "FdtTab5PeriodoFim";
			FdtTab5PeriodoFim.Size = new Size(87, 20);
			FdtTab5PeriodoFim.TabIndex = 6;
			FdtTab5PeriodoFim.Value = new DateTime(2008, 11, 12, 0, 0, 0, 0);
			FdtTab5PeriodoFim.ValueChanged += FdtTab5PeriodoInicio_ValueChanged;
			// rbTab5PeriodoIntervalo
			rbTab5PeriodoIntervalo.AutoSize = true;
			rbTab5PeriodoIntervalo.Location = new Point(9, 35);
			rbTab5PeriodoIntervalo.Name = "rbTab5PeriodoIntervalo";
			rbTab5PeriodoIntervalo.Size = new Size(130, 17);
			rbTab5PeriodoIntervalo.TabIndex = 4;
			rbTab5PeriodoIntervalo.Tag = "114068";
			rbTab5PeriodoIntervalo.Text = "Invervalo de datas:XX";
			rbTab5PeriodoIntervalo.UseVisualStyleBackColor = true;
			rbTab5PeriodoIntervalo.Click += rbTab5PeriodoTodosDias_Click;
			// rbTab5PeriodoTodosDias
			rbTab5PeriodoTodosDias.AutoSize = true;
			rbTab5PeriodoTodosDias.Checked = true;
			rbTab5PeriodoTodosDias.Location = new Point(9, 14);
			rbTab5PeriodoTodosDias.Name = "rbTab5PeriodoTodosDias";
			rbTab5PeriodoTodosDias.Size = new Size(105, 17);
			rbTab5PeriodoTodosDias.TabIndex = 3;
			rbTab5PeriodoTodosDias.TabStop = true;
			rbTab5PeriodoTodosDias.Tag = "114069";
			rbTab5PeriodoTodosDias.Text = "Todos os diasXX";
			rbTab5PeriodoTodosDias.UseVisualStyleBackColor = true;
			rbTab5PeriodoTodosDias.Click += rbTab5PeriodoTodosDias_Click;
			// lbTab5Periodo
			lbTab5Periodo.Location = new Point(96, 63);
			lbTab5Periodo.Name = "lbTab5Periodo";
			lbTab5Periodo.Size = new Size(32, 13);
			lbTab5Periodo.TabIndex = 14;
			lbTab5Periodo.Tag = "114067";
			lbTab5Periodo.Text = "àXX";
			lbTab5Periodo.TextAlign = ContentAlignment.MiddleCenter;
			// dxGridAlnolor1
			dxGridAlnolor1.Dock = DockStyle.Fill;
			dxGridAlnolor1.Location = new Point(0, 0);
			dxGridAlnolor1.MainView = gridView1;
			dxGridAlnolor1.Name = "dxGridAlnolor1";
			dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = false;
			dxGridAlnolor1.PropriedadesAlnolor.PastaSalvarLayout = "";
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
			dxGridAlnolor1.PropriedadesAlnolor.UsarCoresAlnolor = true;
			dxGridAlnolor1.PropriedadesAlnolor.UtilizaLayout = false;
			dxGridAlnolor1.Size = new Size(885, 390);
			dxGridAlnolor1.TabIndex = 0;
			dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
			dxGridAlnolor1.OnTraducaodeTag += dxGridAlnolor1_OnTraducaodeTag;
			// gridView1
			gridView1.GridControl = dxGridAlnolor1;
			gridView1.Name = "gridView1";
			// pGrid
			pGrid.Controls.Add(dxGridAlnolor1);
			pGrid.Dock = DockStyle.Fill;
			pGrid.Location = new Point(0, 95);
			pGrid.Name = "pGrid";
			pGrid.Size = new Size(882, 387);
			pGrid.TabIndex = 5;
			// ucConsultaDadosGerenciais_CapturaZeroInicial
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(pGrid);
			Controls.Add(panel1);
			Name = "ucConsultaDadosGerenciais_CapturaZeroInicial";
			((ISupportInitialize)FProvedorErros).EndInit();
			panel1.ResumeLayout(false);
			gbTab5Balanca.ResumeLayout(false);
			gbTab5Periodo.ResumeLayout(false);
			gbTab5Periodo.PerformLayout();
			((ISupportInitialize)dxGridAlnolor1).EndInit();
			((ISupportInitialize)gridView1).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}

/*
 * Lists a store's remote TCP load logs for a chosen period and a maximum row count, and lets the
 * user print or export them. Opening the form runs the same path as the refresh button:
 * btPesquisa_Click checks the dates, Pesquisa fetches a DataTable and adds a translated type
 * column, and MontaGrid binds it and sets up the columns. CodigoLoja must be set before the form
 * loads, because it feeds both the query and the lazily built configuration used for the print
 * header.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV7.WM;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes.Eventos;

namespace Alnolor.MGV6.Formularios.Comuns.Monitor
{
	public class frmLogsCargaRemotaTCP : Alnolor.MGV7.Formularios.Base.frManutencaoEspecifico
	{
		#region Constante

		/// <summary>
		/// Translation tag numbers passed to the translation service for column and report titles;
		/// DESCRICAO is the suffix of the extra column that Pesquisa adds.
		/// </summary>
		private struct CONSTANTES
		{
			public const int TAG_DEPTO = 116724; // DPO - Depto
			public const int TAG_SEQ_BAL = 116809; // SCB  - Sequência Balança
			public const int TAG_HANDLE_COMUNICACAO_ASSOCIADO = 116810; //Nro. Handle da Comunicação Associado

			public const int TAG_DATA_HORA = 116811; //DTH  - Data Hora
			public const int TAG_TIPO = 116812; // TCS - TAG: Tipo
			public const int TAG_MENSAGEM_TEXTO = 116813; // MTXMTX - Mensagem em Texto
			public const string DESCRICAO = "_DESCRICAO";
			public const int MSG_FALTA_DADOS = 87; // Sistema: Faltam dados (|) para serem informados
			public const int TAB_RELATORIO = 116818;
		}
		#endregion

		#region Controles
		private DateTimePicker txPeriodoInicio;
		private DateTimePicker txPeriodoFim;
		private NumericUpDown txNumeroRegistro;
		private Label lbPeriodo;
		private Label lbNumeroRegistros;
		private Label lbTab2Periodo;
		private DevExpressCustom.DxGridAlnolor gridTransacao;
		private GridView gridView1;
		private Panel panel1;
		private Button btnExportar;
		private Button btnImprimir;
		private Button btnExibir;
		private IContainer components = null;
		#endregion

		#region Propriedade
		/// <summary>
		/// Código da Loja ao qual o formulário pertence
		/// </summary>
		public int CodigoLoja { get; set; }

		/// <summary>
		/// Get para a instancia da lógica de configurações de
		/// aplicação
		/// </summary>
		private ConfiguracaoAplicacaoNegocio CfgAppNegocio
		{
			get
			{
				// Built once on first access with the CodigoLoja value at that moment; changing
				// CodigoLoja later does not rebuild it.
				if (_cfgAppNegocio == null)
				{
					_cfgAppNegocio = new ConfiguracaoAplicacaoNegocio(CodigoLoja);
				}

				return _cfgAppNegocio;
			}
		}

		/// <summary>
		/// Get para a instancia das configurações da aplicação
		/// </summary>
		public ConfiguracaoAplicacaoTO CfgAppTO
		{
			get
			{
				// The current configuration is loaded once and cached, so later reads return the
				// same object without reloading.
				if (_cfgAppTO == null)
				{
					CfgAppNegocio.CarregaConfiguracaoAtual();
					_cfgAppTO = CfgAppNegocio.FConfiguracaoAplicacaoTO;
				}

				return _cfgAppTO;
			}
		}

		ConfiguracaoAplicacaoNegocio _cfgAppNegocio = null;
		ConfiguracaoAplicacaoTO _cfgAppTO = null;
		#endregion

		/// <summary>
		/// Construtor da Classe.
		/// </summary>
		public frmLogsCargaRemotaTCP()
		{
			InitializeComponent();

			// These values replace the designer's fixed dates, so the default range runs from now
			// until the same time tomorrow.
			txPeriodoInicio.Value = DateTime.Now;
			txPeriodoFim.Value = DateTime.Now.AddDays(1);
		}

		private void btPesquisa_Click(object sender, EventArgs e)
		{
			// A start later than the end shows an error and skips the query; equal dates are
			// accepted.
			if (txPeriodoInicio.Value.CompareTo(txPeriodoFim.Value) > 0)
			{
				Mensagem.Erro(this, "114500");
				return;
			}

			try
			{
				// The finally block restores the cursor even if the query or grid setup throws,
				// but the exception still propagates.
				Cursor.Current = Cursors.WaitCursor;
				// The NumericUpDown maximum is 100000, so converting its decimal value to int
				// cannot overflow.
				DataTable tabela = Pesquisa(CodigoLoja, Convert.ToInt32(txNumeroRegistro.Value), txPeriodoInicio.Value, txPeriodoFim.Value);
				MontaGrid(tabela);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void MontaGrid(DataTable tabela)
		{
			gridTransacao.DataSource = tabela;

			// The array length must equal the number of columns created below; i starts at -1, so
			// the pre-increment puts the first column in slot 0.
			GridColumn[] colunaParaConfigurar = new GridColumn[6];

			int i = -1;

			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaDefault(false, "LCR_BALANCA",
																  TraducaoAlnolor.ObtemInstancia().TraduzTag(
																	  (CONSTANTES.TAG_SEQ_BAL)));
			colunaParaConfigurar[i].MinWidth = 90;
			colunaParaConfigurar[i].OptionsColumn.AllowSize = false;
			colunaParaConfigurar[i].Visible = true;

			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaDefault(false, "LCR_DEPTO",
																  TraducaoAlnolor.ObtemInstancia().TraduzTag(
																	  (CONSTANTES.TAG_DEPTO)));
			colunaParaConfigurar[i].MinWidth = 90;
			colunaParaConfigurar[i].OptionsColumn.AllowSize = false;
			colunaParaConfigurar[i].Visible = true;

			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaDefault(false, "LCR_COMUNICAO_HANDLE",
																  TraducaoAlnolor.
																	  ObtemInstancia().TraduzTag(
																		  (CONSTANTES.TAG_HANDLE_COMUNICACAO_ASSOCIADO)));
			colunaParaConfigurar[i].MinWidth = 180;
			colunaParaConfigurar[i].OptionsColumn.AllowSize = false;
			// The handle column is hidden but still goes into the array passed to the
			// configuration call.
			colunaParaConfigurar[i].Visible = false;

			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaData(false, "LCR_DATA",
																	 TraducaoAlnolor.ObtemInstancia().TraduzTag(
																		 (CONSTANTES.TAG_DATA_HORA)), "dd/MM/yyyy HH:mm");
			// A Count summary on the date column shows how many rows are in the grid.
			gridTransacao.AlnolorCriaSumario(colunaParaConfigurar[i], DevExpress.Data.SummaryItemType.Count, TraducaoAlnolor.TraduzTagCache(130067, ""), "LCR_DATA");
			colunaParaConfigurar[i].MinWidth = 110;
			colunaParaConfigurar[i].OptionsColumn.AllowSize = false;

			// Binds to the text column filled by Pesquisa rather than the raw numeric type code.
			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaDefault(false, "LCR_TIPO" + CONSTANTES.DESCRICAO,
																  TraducaoAlnolor.ObtemInstancia().TraduzTag(
																	  (CONSTANTES.TAG_TIPO)));
			colunaParaConfigurar[i].MinWidth = 40;
			colunaParaConfigurar[i].OptionsColumn.AllowSize = false;

			colunaParaConfigurar[++i] = gridTransacao.AlnolorCriaColunaDefault(false, "LOG_SEM_CRIPTO",
																  TraducaoAlnolor.ObtemInstancia().TraduzTag(
																	  (CONSTANTES.TAG_MENSAGEM_TEXTO)));

			gridTransacao.GridViewAlnolor.BestFitColumns();
			gridTransacao.AlnolorConfiguraGridNaoEditavel(colunaParaConfigurar, true);
		}

		/// <summary>
		/// The numeric LCR_TIPO of each row is cast to TipoInformacaoCargaRemotaTCP, its
		/// translation tag attribute is read, and the translated text goes into the added
		/// LCR_TIPO_DESCRICAO column. Field&lt;int&gt; throws on a null LCR_TIPO, so every row
		/// needs a type code.
		/// </summary>
		public DataTable Pesquisa(int loja, int numeroDeRegistros, DateTime dataInicial, DateTime dataFinal)
		{
			LogCargaRemotaTCP logCargaRemotaTCP = new LogCargaRemotaTCP();
			DataTable tabela = logCargaRemotaTCP.ConsultaLogs(loja, numeroDeRegistros, dataInicial, dataFinal);
			tabela.Columns.Add("LCR_TIPO" + CONSTANTES.DESCRICAO);
			foreach (var linha in tabela.AsEnumerable())
			{
				TipoInformacaoCargaRemotaTCP tipo = (TipoInformacaoCargaRemotaTCP)linha.Field<int>("LCR_TIPO");
				int tagTradutor = (int)LeitorAtributo.RecuperaTraducaoTagAttribute(tipo);
				linha.SetField("LCR_TIPO" + CONSTANTES.DESCRICAO, TraducaoAlnolor.TraduzTagCache(tagTradutor, ""));
			}
			return tabela;
		}

		void gridTransacao_OnTraducaodeTag(object sender, TraducaoEvento e)
		{
			// Answers the grid's translation requests from the translation cache, with an empty
			// default.
			e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
		}

		private void btnImprimir_Click(object sender, EventArgs e)
		{
			gridTransacao.PropriedadesAlnolor.ImprimePaisagem = true;
			gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = CfgAppTO.NomeCliente;
			gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro1 = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAB_RELATORIO);
			// For example, this yields "<period label> <start> <to label> <end> <count label> 500"
			// for the default row limit.
			gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 = lbPeriodo.Text + " " + txPeriodoInicio.Text + " " + lbTab2Periodo.Text + " " + txPeriodoFim.Text + " " + lbNumeroRegistros.Text + " " + txNumeroRegistro.Value;
			gridTransacao.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013, "");
			gridTransacao.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317, "");
			gridTransacao.AlnolorVizualizar();
		}

		private void btnExportar_Click(object sender, EventArgs e)
		{
			// If the grid has no rows, an alert is shown and nothing is exported.
			if (gridTransacao.GridViewAlnolor.RowCount == 0)
			{
				Mensagem.Alerta(this, 87);
			}
			else 
			{
				gridTransacao.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "", "", true, null, null);
			}
		}

		private void frmLogsCargaRemotaTCP_Load(object sender, EventArgs e)
		{
			// Loading runs the search through the refresh button's handler, so the grid is filled
			// when the form opens.
			btnExibir.PerformClick();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the filter panel is docked at the top above the grid, the three buttons
		/// sit in the inherited button panel, and the click, load and translation handlers are
		/// wired here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			txPeriodoInicio = new DateTimePicker();
			txPeriodoFim = new DateTimePicker();
			txNumeroRegistro = new NumericUpDown();
			lbPeriodo = new Label();
			lbNumeroRegistros = new Label();
			lbTab2Periodo = new Label();
			gridTransacao = new DevExpressCustom.DxGridAlnolor(components);
			gridView1 = new GridView();
			panel1 = new Panel();
			btnExportar = new Button();
			btnImprimir = new Button();
			btnExibir = new Button();
			pPrincipal.SuspendLayout();
			pBotoes.SuspendLayout();
			pTraducao.SuspendLayout();
			pSair.SuspendLayout();
			((ISupportInitialize)txNumeroRegistro).BeginInit();
			((ISupportInitialize)gridTransacao).BeginInit();
			((ISupportInitialize)gridView1).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// pPrincipal
			// 
			pPrincipal.Size = new Size(1008, 531);
			// 
			// pBotoes
			// 
			pBotoes.Controls.Add(btnExibir);
			pBotoes.Controls.Add(btnExportar);
			pBotoes.Controls.Add(btnImprimir);
			pBotoes.Location = new Point(908, 0);
			pBotoes.Size = new Size(100, 531);
			pBotoes.Controls.SetChildIndex(pSair, 0);
			pBotoes.Controls.SetChildIndex(btnCancelar, 0);
			pBotoes.Controls.SetChildIndex(btnSalvar, 0);
			pBotoes.Controls.SetChildIndex(btnImprimir, 0);
			pBotoes.Controls.SetChildIndex(btnExportar, 0);
			pBotoes.Controls.SetChildIndex(btnExibir, 0);
			// 
			// btnSalvar
			// 
			btnSalvar.Location = new Point(21, 9);
			btnSalvar.Visible = false;
			// 
			// btnCancelar
			// 
			btnCancelar.Location = new Point(3, 39);
			btnCancelar.Size = new Size(93, 24);
			btnCancelar.Visible = false;
			// 
			// btnFechar
			// 
			btnFechar.Location = new Point(3, 5);
			btnFechar.Size = new Size(93, 24);
			// 
			// pTraducao
			// 
			pTraducao.Controls.Add(gridTransacao);
			pTraducao.Controls.Add(panel1);
			pTraducao.Dock = DockStyle.Fill;
			pTraducao.Size = new Size(908, 531);
			// 
			// pSair
			// 
			pSair.Location = new Point(0, 490);
			pSair.Size = new Size(100, 41);
			// 
			// txPeriodoInicio
			// 
			txPeriodoInicio.CausesValidation = false;
			txPeriodoInicio.Format = DateTimePickerFormat.Short;
			txPeriodoInicio.Location = new Point(12, 29);
			txPeriodoInicio.Name = "txPeriodoInicio";
			txPeriodoInicio.Size = new Size(180, 20);
			txPeriodoInicio.TabIndex = 2;
			txPeriodoInicio.Value = new DateTime(2015, 2, 19, 0, 0, 0, 0);
			// 
			// txPeriodoFim
			// 
			txPeriodoFim.Format = DateTimePickerFormat.Short;
			txPeriodoFim.Location = new Point(217, 29);
			txPeriodoFim.Name = "txPeriodoFim";
			txPeriodoFim.Size = new Size(180, 20);
			txPeriodoFim.TabIndex = 4;
			txPeriodoFim.Value = new DateTime(2015, 2, 19, 0, 0, 0, 0);
			// 
			// txNumeroRegistro
			// 
			txNumeroRegistro.Location = new Point(403, 29);
			txNumeroRegistro.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			txNumeroRegistro.Name = "txNumeroRegistro";
			txNumeroRegistro.Size = new Size(180, 20);
			txNumeroRegistro.TabIndex = 7;
			txNumeroRegistro.Value = new decimal(new int[] { 500, 0, 0, 0 });
			// 
			// lbPeriodo
			// 
			lbPeriodo.AutoSize = true;
			lbPeriodo.Location = new Point(12, 13);
			lbPeriodo.Name = "lbPeriodo";
			lbPeriodo.Size = new Size(59, 13);
			lbPeriodo.TabIndex = 8;
			lbPeriodo.Tag = "116814";
			lbPeriodo.Text = "PeríodoXX";
			// 
			// lbNumeroRegistros
			// 
			lbNumeroRegistros.AutoSize = true;
			lbNumeroRegistros.Location = new Point(400, 13);
			lbNumeroRegistros.Name = "lbNumeroRegistros";
			lbNumeroRegistros.Size = new Size(120, 13);
			lbNumeroRegistros.TabIndex = 9;
			lbNumeroRegistros.Tag = "116816";
			lbNumeroRegistros.Text = "Número de RegistrosXX";
			// 
			// lbTab2Periodo
			// 
			lbTab2Periodo.AutoSize = true;
			lbTab2Periodo.Location = new Point(198, 34);
			lbTab2Periodo.Name = "lbTab2Periodo";
			lbTab2Periodo.Size = new Size(27, 13);
			lbTab2Periodo.TabIndex = 10;
			lbTab2Periodo.Tag = "116815";
			lbTab2Periodo.Text = "àXX";
			// 
			// gridTransacao
			// 
			gridTransacao.Dock = DockStyle.Fill;
			gridTransacao.Location = new Point(0, 73);
			gridTransacao.MainView = gridView1;
			gridTransacao.Name = "gridTransacao";
			gridTransacao.PropriedadesAlnolor.ImprimePaisagem = false;
			gridTransacao.PropriedadesAlnolor.PastaSalvarLayout = "";
			gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
			gridTransacao.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
			gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
			gridTransacao.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
			gridTransacao.PropriedadesAlnolor.UsarCoresAlnolor = true;
			gridTransacao.PropriedadesAlnolor.UtilizaLayout = false;
			gridTransacao.Size = new Size(908, 458);
			gridTransacao.TabIndex = 11;
			gridTransacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
			gridTransacao.OnTraducaodeTag += new EventHandler<TraducaoEvento>(gridTransacao_OnTraducaodeTag);
			// 
			// gridView1
			// 
			gridView1.GridControl = gridTransacao;
			gridView1.Name = "gridView1";
			// 
			// panel1
			// 
			panel1.Controls.Add(lbTab2Periodo);
			panel1.Controls.Add(lbNumeroRegistros);
			panel1.Controls.Add(lbPeriodo);
			panel1.Controls.Add(txPeriodoFim);
			panel1.Controls.Add(txPeriodoInicio);
			panel1.Controls.Add(txNumeroRegistro);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(908, 73);
			panel1.TabIndex = 12;
			// 
			// btnExportar
			// 
			btnExportar.Image = Properties.Resources.excel_16x16;
			btnExportar.ImageAlign = ContentAlignment.MiddleLeft;
			btnExportar.Location = new Point(5, 69);
			btnExportar.Name = "btnExportar";
			btnExportar.Size = new Size(91, 24);
			btnExportar.TabIndex = 14;
			btnExportar.Tag = "114229    ";
			btnExportar.Text = "ExportarXX";
			btnExportar.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnExportar.UseVisualStyleBackColor = true;
			btnExportar.Click += new EventHandler(btnExportar_Click);
			// 
			// btnImprimir
			// 
			btnImprimir.Image = Properties.Resources.printer_16;
			btnImprimir.ImageAlign = ContentAlignment.MiddleLeft;
			btnImprimir.Location = new Point(5, 39);
			btnImprimir.Name = "btnImprimir";
			btnImprimir.Size = new Size(91, 24);
			btnImprimir.TabIndex = 13;
			btnImprimir.Tag = "114226";
			btnImprimir.Text = "ImprimirXX";
			btnImprimir.UseVisualStyleBackColor = true;
			btnImprimir.Click += new EventHandler(btnImprimir_Click);
			// 
			// btnExibir
			// 
			btnExibir.Image = Properties.Resources.refresh_16x16;
			btnExibir.ImageAlign = ContentAlignment.MiddleLeft;
			btnExibir.Location = new Point(6, 9);
			btnExibir.Name = "btnExibir";
			btnExibir.Size = new Size(91, 24);
			btnExibir.TabIndex = 15;
			btnExibir.Tag = "114227";
			btnExibir.Text = "AtualizarX";
			btnExibir.UseVisualStyleBackColor = true;
			btnExibir.Click += new EventHandler(btPesquisa_Click);
			// 
			// frmLogsCargaRemotaTCP
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			ClientSize = new Size(1008, 531);
			ControlBox = true;
			FormBorderStyle = FormBorderStyle.Sizable;
			MaximizeBox = true;
			Name = "frmLogsCargaRemotaTCP";
			Tag = "116808";
			WindowState = FormWindowState.Maximized;
			Load += new EventHandler(frmLogsCargaRemotaTCP_Load);
			pPrincipal.ResumeLayout(false);
			pBotoes.ResumeLayout(false);
			pTraducao.ResumeLayout(false);
			pSair.ResumeLayout(false);
			((ISupportInitialize)txNumeroRegistro).EndInit();
			((ISupportInitialize)gridTransacao).EndInit();
			((ISupportInitialize)gridView1).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}

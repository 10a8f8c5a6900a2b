/*
 * A management-data query screen for cancelled transactions. The user narrows the query by
 * operator (all of them, or a list picked in a dialog) and by period (all days, or a date
 * interval). RecuperaFiltro turns those choices into a FiltroRelatorioTO that is always flagged
 * for cancelled transactions. Every change of period radio button, and every deletion, calls the
 * inherited Consultar. VisualizaResultado sums the result table into the totals labels and rebinds
 * the grid after MontaGrid rebuilds its thirteen columns. The grid can also be printed with a
 * report header, or exported to Xlsx either directly or through a scheduling options object.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio;
using DevExpress.XtraEditors.Repository;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.Componentes.Logger;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes.Eventos;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using Alnolor.MGV7.Formularios.Comuns.SelecaoDeOperadores;
#endregion

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
	public partial class ucConsultaDadosGerenciais_TransCanceladas : ucConsultaDadosGerenciaisPadrao
	{
		/// <summary>
		/// The int constants are translation tags, passed to Mensagem.Confirmacao or TraduzTag. The
		/// string constants are column names of the result DataTable, so each must match the data
		/// source exactly or the grid column and total will stay empty.
		/// </summary>
		private struct CONSTANTES
		{
			public const int MGS_FALTA_OPERADOR = 114155;
			public const int MSG_EXCLUI_BD_TRANSACOES = 114163;
			public const int MSG_EXCLUI_DADOS_PESQUISA = 114164;

			/// <summary>
			/// Read in RetornaCabecalhoRelatorio as the third line of the printed report header.
			/// </summary>
			public const int TAG_TITULO_RELATORIO_TRANSACOES_CANCELAS = 114600;

			public const int COL_OPERADOR = 114149;
			public const int COL_DATA = 114148;
			public const int COL_COD_ITEM = 114156;
			public const int COL_DESCRICAO_ITEM = 114157;
			public const int COL_DEPTO_ITEM = 114601;
			public const int COL_TAG_BALANCA = 114124;
			public const int COL_DEPTO_BAL = 114602;
			public const int COL_TIPOVENDA = 114150;
			public const int COL_PESO = 114363;
			public const int COL_PRECO_KG = 114257;
			public const int COL_QTDE = 114153;
			public const int COL_PRECO_UN = 114603;
			public const int COL_TOTAL = 114154;
			/// <summary>
			/// Per-transaction columns bound to grid columns in MontaGrid, in the same order they
			/// appear there.
			/// </summary>
			public const string COL_OPERADOR_BD = "codigo_E_nome";
			public const string COL_DATA_BD = "data";
			public const string COL_COD_ITEM_BD = "CodigoItem";
			public const string COL_DESCRICAO_ITEM_BD = "DescricaoItem";
			public const string COL_DESCRICAO_DEPTO_ITEM_BD = "DescricaoDeptoItem";
			public const string COL_BALANCA_CODIGO = "BAL_CODIGO";
			public const string COL_DESCRICAO_DEPTO_BAL_BD = "DescricaoDeptoBal";
			public const string COL_TIPOVENDA_BD = "TipoVenda";
			public const string COL_PESO_TRANSACAO_BD = "PesoTransacao";
			public const string COL_PRECO_KG_BD = "PrecoKg";
			public const string COL_QTDE_TRANSACAO_BD = "QuantidadeTransacao";
			public const string COL_PRECO_UN_BD = "PrecoUn";
			public const string COL_TOTAL_TRANSACAO_BD = "TotalTransacao";
			/// <summary>
			/// Aggregate columns read only by VisualizaResultado to build the totals; they are not
			/// shown as grid columns.
			/// </summary>
			public const string COL_TRANSACOES_BD = "Transacoes";
			public const string COL_PESO_BD = "Peso";
			public const string COL_QTDE_BD = "Quantidade";
			public const string COL_TOTAL_BD = "Total";
		}

		/// <summary>
		/// Backing field for the lazily built configuration; the public setter can replace it, and
		/// the getter builds one only while it is null.
		/// </summary>
		ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
		[System.ComponentModel.Browsable(false)]
		public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
		{
			get
			{
				// Skipped in the designer, where there is no logged-in store, so the getter can
				// return null at design time.
				if (FConfiguracaoAplicacao == null && !DesignMode)
				{
					FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
					FConfiguracaoAplicacao.CarregaConfiguracaoAtual();
				}
				return FConfiguracaoAplicacao;
			}
			set { FConfiguracaoAplicacao = value; }
		}
		/// <summary>
		/// Never assigned in this class, so MontaGrid's assignment of it detaches the grid from any
		/// previous data before the columns are rebuilt.
		/// </summary>
		DataTable TabelaVazia = null;
		RepositoryItemProgressBar repositoryItemProgressBar1 = new RepositoryItemProgressBar();
		public ucConsultaDadosGerenciais_TransCanceladas()
		{
			InitializeComponent();
		}

		#region MetodosAbstract
		/// <summary>
		/// Initial setup of the control: zeroes the totals, points consultaRelatorioNegocio at the
		/// transaction business object, and sets both date pickers to dataAtual. The ValueChanged
		/// handlers are attached only after the values are set, so that the first assignment does
		/// not fire FdtVisualizacao_ValueChanged.
		/// </summary>
		public override void CriaObjeto()
		{
			base.CriaObjeto();
			LimpaLabelsOperadores();
			consultaRelatorioNegocio = TransacoesBalNegocio;
			//incializa com o dia atual
			FdtTab6PeriodoInicio.Value = dataAtual;
			FdtTab6PeriodoFim.Value = dataAtual;
			FdtTab6PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
			FdtTab6PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);

			// Both delete buttons start disabled without delete permission. VisualizaResultado
			// later recomputes btnLimpPesqTab6 from the same permission, while btnLimpBDTab6 keeps
			// this state.
			if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.ExcluirRegistros))
			{
				btnLimpPesqTab6.Enabled = btnLimpBDTab6.Enabled = false;
			}
		}
		#endregion 

		/// <summary>
		/// The dialog is seeded with the current list, and its ListaOperadores replaces
		/// FListaDeOperadores after it closes. An empty selection ticks "all operators"; any
		/// selection clears it. The checkbox has no change handler, so no query runs from here.
		/// </summary>
		private void btnSelecionarOperadores_Click(object sender, EventArgs e)
		{
			frSelecionaOperadores formulario = new frSelecionaOperadores(FListaDeOperadores);
			formulario.ShowDialog();

			FListaDeOperadores = formulario.ListaOperadores;

			if (FListaDeOperadores.Count == 0)
				ckTodosOperadores.Checked = true;
			else ckTodosOperadores.Checked = false;
		}

		/// <summary>
		/// Shared by both radio buttons. A switch raises CheckedChanged on the button losing the
		/// check and on the one gaining it, so Consultar runs once for each. The pickers are
		/// enabled only while the interval option is checked.
		/// </summary>
		private void rbTab6PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
		{
			FdtTab6PeriodoInicio.Enabled = FdtTab6PeriodoFim.Enabled = rbTab6PeriodoIntervalo.Checked;
			Consultar();
		}

		private void rbResumida_Click(object sender, EventArgs e)
		{
			Consultar();
		}

		/// <summary>
		/// Deletes only the rows matching the current on-screen filter, built by the same
		/// RecuperaFiltro a query uses. The deletion is then logged and the screen re-queried so
		/// the grid and totals reflect it.
		/// </summary>
		private void btnLimpPesqTab6_Click(object sender, EventArgs e)
		{
			if (Mensagem.Confirmacao(null, CONSTANTES.MSG_EXCLUI_DADOS_PESQUISA) == DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				FiltroRelatorioTO pesquisa = RecuperaFiltro();

				using (TransacaoBalancaNegocio NTransacaoBalanca = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				{
					NTransacaoBalanca.ExcluiDadosPorFiltro(pesquisa);
					LoggerApp.GeraLog(Convert.ToInt32(TagMensagem.LimparPesquisasRelatorioTags), CategoriaLogAplicacao.Usuario, null, GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);
					Cursor.Current = Cursors.Default;
					Consultar();
				}
			}
		}

		/// <summary>
		/// Deletes all stored transactions with no filter, after a separate confirmation. The
		/// button is hidden in the designer layout, so this runs only if something makes it
		/// visible.
		/// </summary>
		private void btnLimpBDTab6_Click(object sender, EventArgs e)
		{
			if (Mensagem.Confirmacao(null, CONSTANTES.MSG_EXCLUI_BD_TRANSACOES) == System.Windows.Forms.DialogResult.Yes)
			{
				Cursor.Current = Cursors.WaitCursor;
				using (TransacaoBalancaNegocio NTransacaoBalanca = new TransacaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
				{
					NTransacaoBalanca.ExcluiDadosSemFiltro();
					LoggerApp.GeraLog(Convert.ToInt32(TagMensagem.LimparPesquisasRelatorioTags), CategoriaLogAplicacao.Usuario, null, GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);
					Cursor.Current = Cursors.Default;
					Consultar();
				}
			}
		}

		/// <summary>
		/// Returns 0 when the period is valid, otherwise the tag of the invalid-period message.
		/// </summary>
		public override int Validar()
		{
			int mensagem = 0;
			if (!ValidaPeriodo(rbTab6PeriodoIntervalo, FdtTab6PeriodoInicio, FdtTab6PeriodoFim))
				mensagem = Convert.ToInt32(TagMensagem.MensagemErroPeriodoInvalido);
			return mensagem;
		}

		void LimpaLabelsOperadores()
		{
			lblTransacoesTotais.Text = "0";
			lblVendasTotais.Text = "0";
			lblQtdeTotal.Text = "0";
			lblPesoTotal.Text = "0";
		}

		/// <summary>
		/// Sums four aggregate columns over all rows, with DBNull counted as 0; an empty table
		/// leaves every total at 0. For example, Total values of 12.34 and DBNull give
		/// "&lt;currency&gt; 12.34" with cents, or "&lt;currency&gt; 12" without. Weight always
		/// shows three decimals followed by the mass unit.
		/// </summary>
		public override void VisualizaResultado(DataTable resultado)
		{
			LimpaLabelsOperadores();

			double trans = 0;
			double total = 0;
			double qtde = 0;
			double peso = 0;
			string hora = string.Empty;

			foreach (DataRow linha in resultado.Rows)
			{
				trans += Metodos.DBNullAsDouble(linha[CONSTANTES.COL_TRANSACOES_BD], 0);
				total += Metodos.DBNullAsDouble(linha[CONSTANTES.COL_TOTAL_BD], 0);
				qtde += Metodos.DBNullAsDouble(linha[CONSTANTES.COL_QTDE_BD], 0);
				peso += Metodos.DBNullAsDouble(linha[CONSTANTES.COL_PESO_BD], 0);
			}

			lblTransacoesTotais.Text = trans.ToString();
			
			if (trabalhaComCentavos)
				lblVendasTotais.Text = string.Format("{0} {1:0.00}", TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria, total);
			else 
				lblVendasTotais.Text = string.Format("{0} {1:0}", TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria, total);
			
			lblPesoTotal.Text = string.Format("{0:0.000} {1}", peso, TraducaoAlnolor.ObtemInstancia().UnidadeMassa); ;
			lblQtdeTotal.Text = qtde.ToString();
			
			// Deleting the search results is offered only when there is something to delete and
			// the user has permission.
			btnLimpPesqTab6.Enabled = resultado.Rows.Count > 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.ExcluirRegistros); 

			// Columns are rebuilt before binding so the new DataSource maps onto them.
			MontaGrid();
			dxGridAlnolor1.DataSource = resultado;
			dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
		}

		public override FiltroRelatorioTO RecuperaFiltro()
		{
			FiltroRelatorioTO transacao = new FiltroRelatorioTO();
			transacao.TransacoesCanceladas = true;
			if (ckTodosOperadores.Checked)
				transacao.Operadores = new List<string>();
			else
			{
				transacao.Operadores = FListaDeOperadores;
			}
			if (rbTab6PeriodoIntervalo.Checked)
			{
				transacao.DataInicio = FdtTab6PeriodoInicio.Value;
				transacao.DataFim = FdtTab6PeriodoFim.Value;
			}
			else
			{
				transacao.TodosDias = rbTab6PeriodoTodosDias.Checked;
			}

			return transacao;
		}

		#region Metodos DX
		public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
		{
			e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, string.Empty);
		}

		/// <summary>
		/// Fills a fixed array of 13 columns, index 0 to 12, using a pre-incremented indice. Adding
		/// or removing a column means changing the array size to match. Price and total columns get
		/// 2 decimals with cents and 0 without, and the weight column is formatted to three
		/// decimals.
		/// </summary>
		public override void MontaGrid()
		{
			dxGridAlnolor1.DataSource = TabelaVazia;
			GridColumn[] vetorColunas = null;
			vetorColunas = new GridColumn[13];
			int indice = -1;

			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_OPERADOR_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_OPERADOR));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA), "dd/MM/yyyy HH:mm:ss");
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_COD_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_COD_ITEM));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_DESCRICAO_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESCRICAO_ITEM));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_DESCRICAO_DEPTO_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPTO_ITEM));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_BALANCA_CODIGO, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TAG_BALANCA));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_DESCRICAO_DEPTO_BAL_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPTO_BAL));
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_TIPOVENDA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TIPOVENDA));
			
			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_PESO_TRANSACAO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO));
			vetorColunas[indice].DisplayFormat.FormatString = "{0:0.000}";
			vetorColunas[indice].DisplayFormat.FormatType = FormatType.Numeric;

			if (trabalhaComCentavos)
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_KG_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO_KG), false, 2);
			else
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_KG_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO_KG), false, 0);

			vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_QTDE_TRANSACAO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE));

			if (trabalhaComCentavos)
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_UN_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO_UN), false, 2);
			else
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_UN_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO_UN), false, 0);

			if (trabalhaComCentavos)
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_TOTAL_TRANSACAO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), false, 2);
			else
				vetorColunas[++indice] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_TOTAL_TRANSACAO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TOTAL), false, 0);

			// Removing the handler before adding it keeps a single subscription even though
			// MontaGrid runs on every result.
			this.dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText -= new CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);
			this.dxGridAlnolor1.GridViewAlnolor.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(GridViewAlnolor_CustomColumnDisplayText);
			dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(vetorColunas, true);
		}

		void GridViewAlnolor_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Switches the grid to landscape, fills the title slots from the three-line header, sets
		/// the translated date and page captions, and then opens the grid's preview.
		/// </summary>
		public void ImprimirRelatorio(FiltroRelatorioTO _filtro)
		{
			string[] cabecalho = RetornaCabecalhoRelatorio(_filtro);

			dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true;
			dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = true;
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = cabecalho[0];
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = cabecalho[1];
			dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = cabecalho[2];
			dxGridAlnolor1.TraducaoData = TraducaoAlnolor.TraduzTagCache(6013, string.Empty);
			dxGridAlnolor1.TraducaoPagina = TraducaoAlnolor.TraduzTagCache(130317, string.Empty);

			dxGridAlnolor1.AlnolorVizualizar();
		}

		/// <summary>
		/// Returns three strings: the main window title, then the description of the first store
		/// returned followed by the client name, then the translated report title. The
		/// configuration is reloaded first so the client name is current.
		/// </summary>
		string[] RetornaCabecalhoRelatorio(FiltroRelatorioTO _filtro)
		{
			int codigoLojaLogada;
			string telaPrincipal = FuncoesFormularios.RetornaTituloTelaPrincipal(out codigoLojaLogada);
			string[] vetorretorno = new string[3];

			LojaNegocio NLoja = new LojaNegocio();
			ConfiguracaoAplicacao.CarregaConfiguracaoAtual();

			List<AbstractTO> ListaLojaTo = NLoja.SelecionaTOs();

			vetorretorno[0] = telaPrincipal;
			vetorretorno[1] = ListaLojaTo[0].DescricaoTO + " - " + ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NomeCliente;
			vetorretorno[2] = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_TITULO_RELATORIO_TRANSACOES_CANCELAS, string.Empty);

			return vetorretorno;
		}
		/// <summary>
		/// Without scheduling options it exports what the grid currently shows as Xlsx. With
		/// options it re-runs the query first, so the scheduled export uses fresh data, then passes
		/// the grid to ExportacaoGridAlnolorComAgendamento.
		/// </summary>
		public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
		{
			base.ExportaDadosGrid(opcoesAgendamento);

			if (opcoesAgendamento == null)
				dxGridAlnolor1.ExportarDados(ExportFormat.Xlsx, string.Empty, string.Empty, true, null, null);
			else
			{
				Consultar();
				ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1, null);
			}
		}
	}
}

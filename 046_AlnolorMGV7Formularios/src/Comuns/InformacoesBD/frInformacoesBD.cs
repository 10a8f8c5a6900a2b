/*
 * Shows one dialog with database size figures for the stores and per-table figures for the
 * selected store. On load, each store the session may inspect gets a row in dtLojas: log, data and
 * total file sizes, used space and catalog name, read from MetodosBD.RetornaDadosBD. That table
 * feeds the upper grid. Entering a row in that grid reads the connection string saved in the row
 * and loads table names, sizes and row counts into the lower grid. A separate button opens the
 * automatic-update information dialog modally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.InformacoesBD
{
    public partial class frInformacoesBD : frBase
	{
		/// <summary>
		/// Each column name here must match a DataPropertyName set in the designer. "stringConexao"
		/// is also read back by PreencheDadosTabelas, so renaming a column on only one side breaks
		/// the binding or the lookup.
		/// </summary>
		private DataTable dtLojas = new DataTable();
        private DataGridView gridTables;
        private Button btnCarregaInfoSoftwareAutomatico;

        public frInformacoesBD()
		{
			InitializeComponent();

			dtLojas.Columns.Add(new DataColumn("lojaTO", typeof(LojaTO)));
			dtLojas.Columns.Add(new DataColumn("stringConexao", typeof(string)));
			dtLojas.Columns.Add(new DataColumn("Descricao", typeof(string)));
			dtLojas.Columns.Add(new DataColumn("tamArqLog", typeof(double)));
			dtLojas.Columns.Add(new DataColumn("tamArqDados", typeof(double)));
			dtLojas.Columns.Add(new DataColumn("tamTotal", typeof(double)));
			dtLojas.Columns.Add(new DataColumn("arquivo", typeof(string)));
			dtLojas.Columns.Add(new DataColumn("espacoUsado", typeof(double)));
		}

		private void frInformacoesBD_Load(object sender, EventArgs e)
		{
			// Skips translation and database access while the form is opened in the designer.
			if (!DesignMode)
			{
				TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

				List<LojaTO> listaLojas = LojaNegocio.RetornaListaLojas(true);

				// Clearing first keeps a repeated load from listing stores twice.
				dtLojas.Rows.Clear();
				foreach (LojaTO lojaTO in listaLojas)
				{
					// retorna informações das tables de cada banco de dados
					MetodosBD metodosBD = new MetodosBD(lojaTO.CodigoInt);
					
					DataRow row = dtLojas.NewRow();
					row["lojaTO"] = lojaTO;
					// The unmasked string is kept in the row so the table query can reconnect
					// later from the selected row alone.
					row["stringConexao"] = lojaTO.StringConexaoSenhaDesmascarada;
					// Code -1 gets the global-parameters description. Every other store gets the
					// localized pattern with its name in {0}.
					if (lojaTO.CodigoInt == -1)
					{
						row["Descricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BANCO_GLOBAL); // Dados globais de parâmetros - A130003
					}
					else
					{
						row["Descricao"] = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BANCO_LOJA), lojaTO.Nome); // Banco de dados da loja {0} - A130004
					}
					
					// A malformed connection string throws here, outside the try, and stops the
					// whole load rather than skipping one store.
					SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(lojaTO.StringConexaoSenhaDesmascarada);

					// Outside central mode only the logged-in store is queried. Other stores get
					// no row at all, because Rows.Add sits inside this branch.
					if (InformacoesMGV.ModoCentral || lojaTO.CodigoInt == InformacoesMGV.LojaLogada.CodigoInt)
					{
						try
						{
							DataTable dtBDInfo = metodosBD.RetornaDadosBD(lojaTO.StringConexaoSenhaDesmascarada);
							
							// Each lookup expects at least one row per Type ('Log', 'Data',
							// 'Total'). A missing type throws, and the catch below skips this
							// store.
							DataRow[] drLog = dtBDInfo.Select("Type = 'Log'");
							row["tamArqLog"] = drLog[0]["FileSizeMB"];

							DataRow[] drData = dtBDInfo.Select("Type = 'Data'");
							row["tamArqDados"] = drData[0]["FileSizeMB"];
							row["arquivo"] = sqlBuilder.InitialCatalog;
							row["espacoUsado"] = drData[0]["UsedSpaceMB"];

							DataRow[] drTotal = dtBDInfo.Select("Type = 'Total'");
							row["tamTotal"] = drTotal[0]["FileSizeMB"];

							// The row is added only after all four lookups succeed, so a failed
							// query never leaves a half-filled row.
							dtLojas.Rows.Add(row);
						}
						catch (Exception ex)
						{
							this.TrataException(ex);
							// This store is left out; later stores are still listed.
							continue;
						}
					}
				}

				// With automatic columns off, only the designer columns appear, which keeps the
				// lojaTO and stringConexao columns hidden.
				gridLojas.AutoGenerateColumns = false;
				gridLojas.DataSource = dtLojas;
				gridLojas.Columns[clLoja.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DESCRICAO_BD);
				gridLojas.Columns[clTamanhoArqLog.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_LOG);
				gridLojas.Columns[clTamanhoArqDados.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_BCO);
				gridLojas.Columns[clTamTotal.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_TOTAL_BCO);
				gridLojas.Columns[clArquivo.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ARQUIVO);
				gridLojas.Columns[clUsado.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ESPACO_USADO);
				
                gridTables.Columns[clTabela.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TABELA);
				gridTables.Columns[clTamanhoMB.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_TABELA);
				gridTables.Columns[clQtdeRegistros.Name].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_QTDE_REGISTROS);

				if (gridLojas.Rows.Count > 0)
				{
					gridLojas.Rows[0].Selected = true;
				}
			}
		}

		private void gridLojas_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Ignores row-enter events raised while the grid is empty or has no current row, such
			// as during binding.
			if (gridLojas.Rows.Count > 0 && gridLojas.CurrentRow != null)
			{
				// e.RowIndex is used because it names the row being entered. The current row can
				// still be the previous one when this event fires.
				PreencheDadosTabelas(e.RowIndex);
			}
		}

		private void PreencheDadosTabelas(int row)
		{
			// retorna informações das tables do banco da loja selecionada
			string stringConexao = (((System.Data.DataRowView)(gridLojas.Rows[row].DataBoundItem)).Row)["stringConexao"].ToString();
			// The database to read is set by the connection string passed below, not by this
			// constructor argument.
			MetodosBD metodosBD = new MetodosBD(-1);

			try
			{
				// The finally block restores the cursor whether or not the query fails.
				Cursor.Current = Cursors.WaitCursor;

				DataTable dtInfoDBComSize = metodosBD.RetornaDadosTabelasBD(stringConexao);

				gridTables.AutoGenerateColumns = false;
				gridTables.DataSource = dtInfoDBComSize;
			}
			catch (Exception ex)
			{
				// Clearing the source keeps the previous store's tables from showing under a store
				// whose query failed.
				gridTables.DataSource = null;
				this.TrataException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

        private void btnCarregaInfoSoftwareAutomatico_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog once ShowDialog returns.
                using (var infoAtualizacaoAutomatica = new frInformacoesAtualizacaoAutomatica())
                {
                    infoAtualizacaoAutomatica.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with this type and method name before being passed to the
                // form's exception handling.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name);
                this.TrataException(ex);
            }
        }

		/// <summary>
		/// These tag numbers are passed to TraduzTag. TAG_BANCO_LOJA resolves to a format string
		/// that takes the store name as {0}.
		/// </summary>
		public struct CONSTANTES
		{
			public const int TAG_BANCO_GLOBAL = 115701;
			public const int TAG_BANCO_LOJA = 115702;
			public const int TAG_DESCRICAO_BD = 115708;
			public const int TAG_TAM_LOG = 115705;
			public const int TAG_TAM_BCO = 115706;
			public const int TAG_TAM_TOTAL_BCO = 115707;
			public const int TAG_QTDE_REGISTROS = 115711;
			public const int TAG_TAM_TABELA = 115710;
			public const int TAG_TABELA = 115709;
			public const int TAG_ARQUIVO = 115712;
			public const int TAG_ESPACO_USADO = 115713;
		}
	}
}

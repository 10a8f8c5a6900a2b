/*
 * Windows form that lists the queued IoT messages of the license chosen in cbLicenca, reading them
 * through FilaMsgIoTNegocio into a DataTable and binding that to a read-only grid. On load it
 * fills the license list from ConfiguracaoLMP and then runs one query. The Atualizar button and
 * the timer both reach AtualizaDadosGrid, which chains Pesquisa and MontaGrid; Limpar deletes all
 * messages and then clicks Atualizar. The check box is the only switch for the timer, whose
 * interval is taken from edTempo in seconds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpressCustom;
using Alnolor.Componentes;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.Negocio;
using talnevan.lmp.comuns.TOs;

namespace LMPStatus
{
	/// <summary>
	/// Consulta de mensagens IoT para monitoramento
	/// </summary>
	public partial class frConsultaMsgsIoT : Base.frManutencaoEspecifico
	{
		#region [ CONSTANTES ]

		private struct CONSTANTES
		{
            public const string MSG_FALTA_DADOS = "Falta dados";
            public const string MAXIMO_DIAS_MSG_IOT_ANTES_APAGAR = "Mensagens enviadas nos últimos 3 dias";
		}

		#endregion

		#region [ Construtores ]

		public frConsultaMsgsIoT()
		{
            InitializeComponent();
			// Mensagens Enviadas nos últimos X dias
			lblAvisoMsg.Text = CONSTANTES.MAXIMO_DIAS_MSG_IOT_ANTES_APAGAR;
            gridMensagens.OnTraducaodeTag += gridTransacao_OnTraducaodeTag;
		}

		#endregion

		#region [ Métodos ]



        /// <summary>
        /// Returns null when no license is selected or its connection string is null or empty;
        /// otherwise returns the table from ConsultaMensagens for that license's database. The
        /// business object is disposed by the using block once the table is taken.
        /// </summary>
        public DataTable Pesquisa()
        {
            DataTable retorno = null;
            if (cbLicenca.SelectedItem != null)
            {
                string strConexao = ((DadoLicencaLMP)cbLicenca.SelectedItem).StringConexao;

                if (string.IsNullOrEmpty(strConexao) == false)
                {
                    using (FilaMsgIoTNegocio negocio = new FilaMsgIoTNegocio())
                    {
                        negocio.StringConexao = strConexao;
                        DataTable dados = negocio.ConsultaMensagens();
                        retorno = dados;
                    }
                }
            }
            
            return retorno;
        }

		#endregion

		#region [ Eventos ]

		
		private void gridTransacao_OnTraducaodeTag(object sender, Alnolor.Componentes.Eventos.TraducaoEvento e)
		{
		}

		private void numericUpDown1_Leave(object sender, EventArgs e)
		{
            // A blank box is reset to Minimum (1), so the value used for the timer interval stays
            // at least 1 second, that is 1000 ms.
            if (edTempo.Text.Trim().Length == 0)
				edTempo.Text = edTempo.Minimum.ToString();
		}

		#endregion

        private void btnExportar_Click(object sender, EventArgs e)
		{
            // Checks the grid's row count rather than the DataTable, so an empty or null binding
            // shows the "Falta dados" message instead of exporting.
            if (gridMensagens.GridViewAlnolor.RowCount == 0)
			{
				MessageBox.Show(CONSTANTES.MSG_FALTA_DADOS);
            }
			else
            {
				gridMensagens.ExportarDados(ExportFormat.Xlsx, "", "", true, null, null);
			}
        }

        private void btnExibir_Click(object sender, EventArgs e)
        {
            AtualizaDadosGrid();
        }

        /// <summary>
        /// The wait cursor is restored in finally even when the query throws. Exceptions still
        /// reach the caller, which the timer handles itself. Right after load no license is
        /// selected yet, so that first call binds null.
        /// </summary>
        private void AtualizaDadosGrid()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                DataTable tabela = this.Pesquisa();
                this.MontaGrid(tabela);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void MontaGrid(DataTable tabela)
        {
            gridMensagens.DataSource = tabela;

                // The array holds exactly the nine columns built below; adding a column means
                // enlarging it. nColunas starts at -1 so the first pre-increment writes index 0.
                DevExpress.XtraGrid.Columns.GridColumn[] colunas = new DevExpress.XtraGrid.Columns.GridColumn[9];
                int nColunas = -1;
                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_CODIGO", "Código");
                colunas[nColunas].MinWidth = 90;
                colunas[nColunas].Visible = true;
                // Count summary under the code column, shown as for example "Qtde: 42" for 42
                // rows.
                gridMensagens.AlnolorCriaSumario(colunas[nColunas], DevExpress.Data.SummaryItemType.Count, "Qtde: {0}", "FMI_CODIGO");

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA", "Data", "dd/MM/yyyy HH:mm:ss");
                colunas[nColunas].MinWidth = 110;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA_ULTIMA_TENTATIVA", "Última tentativa", "dd/MM/yyyy HH:mm:ss");
                colunas[nColunas].MinWidth = 110;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_ENVIADA_TRAD", "Enviado");
                colunas[nColunas].MinWidth = 90;
                colunas[nColunas].Visible = true;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_QTDE_TENTATIVAS", "Tentativas");
                colunas[nColunas].MinWidth = 90;
                colunas[nColunas].Visible = true;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_LOJA_TRAD", "Unidade");
                colunas[nColunas].MinWidth = 90;
                colunas[nColunas].Visible = true;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_DEVICE_ID", "Device ID");
                colunas[nColunas].MinWidth = 100;
                colunas[nColunas].Visible = true;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_SHARED_KEY", "Shared Key");
                colunas[nColunas].MinWidth = 100;
                colunas[nColunas].Visible = true;

                colunas[++nColunas] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_MSG_JSON", "Mensagem");
                colunas[nColunas].MinWidth = 200;
                colunas[nColunas].Visible = true;

                // Fits widths to content after all columns exist; the MinWidth values set above
                // act as lower bounds.
                gridMensagens.GridViewAlnolor.BestFitColumns();

                // Ativar modo de visualização para a pesquisa
                gridMensagens.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }
        
        #region [ Rotinas para atualizar grid automaticamente a cada ] 

        #region [ Ch Atualiza Automaticamente - eventos ]
        private void ckAtualizaAutomática_CheckedChanged(object sender, EventArgs e)
        {
            // edTempo holds seconds and Interval takes milliseconds, so for example 5 becomes
            // 5000.
            timer1.Interval = (int)(this.edTempo.Value * 1000);
            timer1.Enabled = ckAtualizaAutomática.Checked;
        }
        #endregion

        #region [ Timer - eventos ]
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer during the refresh keeps a slow query from letting further
                // ticks pile up behind it.
                timer1.Enabled = false;
                AtualizaDadosGrid();
            }
            catch (Exception ex)
            {
                this.TrataException(ex);
            }
            finally
            {
                // Restarts only if the box is still checked, so unchecking during a refresh leaves
                // the timer off.
                timer1.Enabled = ckAtualizaAutomática.Checked;
            }
        }
        #endregion

        #endregion [ Rotinas para atualizar grid automaticamente a cada ]

        private void frConsultaMsgsIoT_Load(object sender, EventArgs e)
        {
            CarregaLicencasDisponiveis();

            AtualizaDadosGrid();
        }

        private void CarregaLicencasDisponiveis()
        {
            ConfiguracaoLMP config = new ConfiguracaoLMP();
            config.Le();

            cbLicenca.Items.Clear();
            foreach (DadoLicencaLMP dado in config.DadosLicencaLMP)
                cbLicenca.Items.Add(dado);

            // The combo box shows each DadoLicencaLMP's Id property, while Pesquisa and Limpar
            // read StringConexao from the selected object.
            cbLicenca.DisplayMember = "Id";
        }

        private void edTempo_ValueChanged(object sender, EventArgs e)
        {
            // Unchecking and rechecking fires CheckedChanged twice: the first pass disables the
            // timer and the second pass recomputes Interval from the new value and enables it
            // again. When the box is unchecked, nothing changes until it is checked.
            if (ckAtualizaAutomática.Checked)
            {
                ckAtualizaAutomática.Checked = false;
                ckAtualizaAutomática.Checked = true;
            }

        }

        private void frConsultaMsgsIoT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps a pending tick from refreshing the grid while the form closes.
            timer1.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Deletion runs only after the user confirms; any failure in the delete or refresh
            // goes to TrataException.
            if (MessageBox.Show("Tem certeza?", "Exclusão", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string strConexao = ((DadoLicencaLMP)cbLicenca.SelectedItem).StringConexao;

                    if (string.IsNullOrEmpty(strConexao) == false)
                    {
                        using (FilaMsgIoTNegocio negocio = new FilaMsgIoTNegocio())
                        {
                            negocio.StringConexao = ((DadoLicencaLMP)cbLicenca.SelectedItem).StringConexao;

                            negocio.ApagaTodasMensagens();

                            // Reuses the Atualizar button's handler so the grid shows the emptied
                            // queue.
                            btnExibir.PerformClick();
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.TrataException(ex);
                }
            }
        }
    }
}

/*
 * Lists the IoT message queue for the current store or head office in a read-only grid, and can
 * refresh it, export it or empty it. Every refresh goes through AtualizaDadosGrid, which calls
 * Pesquisa and then MontaGrid; the form's Load, the refresh button and the timer all start it. The
 * check box and the seconds field together drive timer1. The clear button deletes every queued
 * message and then refreshes by clicking the refresh button in code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Monitor
{
    public partial class frConsultaMsgsIoT : frManutencaoEspecifico
    {
        #region Construtores
        public frConsultaMsgsIoT()
        {
            InitializeComponent();

            // The translated text for this tag is a format template, and 3 is passed as its single
            // argument.
            lblAvisoMsg.Text = string.Format(TraducaoAlnolor.TraduzTagCache("115698"), 3);

            // The grid raises this event to get translated column and summary texts, so it is
            // hooked up once, here.
            gridMensagens.OnTraducaodeTag += gridTransacao_OnTraducaodeTag;
        }



        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Each call creates its own business object, built with the current store or head-office
        /// code. The using block disposes it once the table has been returned.
        /// </summary>
        public DataTable Pesquisa()
        {
            using (var filaMsgIoT = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                return filaMsgIoT.ConsultaMensagens();
            }
        }

        #endregion

        #region Métodos Privados

        // Traduções de Tag do grid
        private void gridTransacao_OnTraducaodeTag(object sender, Componentes.Eventos.TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }

        #endregion

        #region Eventos

        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            // Clearing the spin box's text leaves it blank. Writing the minimum back (1, set in
            // the designer) puts a valid number in the field again.
            if (edTempo.Text.Trim().Length == 0)
            {
                edTempo.Text = edTempo.Minimum.ToString();
            }
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            // When the grid has no rows, the user gets an alert and nothing is exported.
            if (gridMensagens.GridViewAlnolor.RowCount == 0)
            {
                Mensagem.Alerta(this, (int) CONSTANTES.MSG_FALTA_DADOS);
                return;
            }

            gridMensagens.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xlsx, string.Empty, string.Empty);
        }
        private void btnExibir_Click(object sender, EventArgs e)
        {
            AtualizaDadosGrid();
        }
        private void AtualizaDadosGrid()
        {
            try
            {
                // The finally block restores the cursor even when the query throws. The exception
                // still reaches the caller, and only the timer path catches it.
                Cursor.Current = Cursors.WaitCursor;

                DataTable tabela = Pesquisa();

                MontaGrid(tabela);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void MontaGrid(DataTable tabela)
        {
            gridMensagens.DataSource = tabela;

            // The array holds exactly nine columns. numColuna starts at -1, so each pre-increment
            // fills slots 0 through 8 in order. A tenth column needs a larger array.
            DevExpress.XtraGrid.Columns.GridColumn[] colunas = new DevExpress.XtraGrid.Columns.GridColumn[9];

            int numColuna = -1;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_CODIGO));
            colunas[numColuna].MinWidth = 90;
            colunas[numColuna].Visible = true;
            // Only the code column carries a summary, which counts the rows by FMI_CODIGO.
            gridMensagens.AlnolorCriaSumario(colunas[numColuna], DevExpress.Data.SummaryItemType.Count, TraducaoAlnolor.TraduzTagCache(130067), "FMI_CODIGO");

            // The two date columns do not set Visible themselves.
            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_DATA), "dd/MM/yyyy HH:mm");
            colunas[numColuna].MinWidth = 110;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA_ULTIMA_TENTATIVA", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_DATA_ULTIMA_TENTATIVA), "dd/MM/yyyy HH:mm");
            colunas[numColuna].MinWidth = 110;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_ENVIADA_TRAD", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_ENVIADA));
            colunas[numColuna].MinWidth = 90;
            colunas[numColuna].Visible = true;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_QTDE_TENTATIVAS", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_TENTATIVAS));
            colunas[numColuna].MinWidth = 90;
            colunas[numColuna].Visible = true;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_LOJA_TRAD", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_LOJA));
            colunas[numColuna].MinWidth = 90;
            colunas[numColuna].Visible = true;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_DEVICE_ID", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_DEVICE_ID));
            colunas[numColuna].MinWidth = 100;
            colunas[numColuna].Visible = true;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_SHARED_KEY", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_SHARED_KEY));
            colunas[numColuna].MinWidth = 100;
            colunas[numColuna].Visible = true;

            colunas[++numColuna] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_MSG_JSON", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)CONSTANTES.TAG_MSG));
            colunas[numColuna].MinWidth = 200;
            colunas[numColuna].Visible = true;

            gridMensagens.GridViewAlnolor.BestFitColumns();

            // This runs after all nine slots are filled, so the non-editable setup gets the
            // complete array.
            gridMensagens.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        private void ckAtualizaAutomática_CheckedChanged(object sender, EventArgs e)
        {
            // The seconds value becomes milliseconds. For example, 5 gives 5000 ms, and the
            // minimum of 1 gives 1000 ms.
            timer1.Interval = (int)(edTempo.Value * 1000);
            timer1.Enabled = ckAtualizaAutomática.Checked;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stays off while the query runs, so a slow refresh cannot overlap the
                // next tick. The finally block turns it back on only if automatic refresh is still
                // checked.
                timer1.Enabled = false;

                AtualizaDadosGrid();
            }
            catch (Exception ex)
            {
                // Errors from a timed refresh are handled here so they do not escape the Tick
                // event.
                TrataException(ex);
            }
            finally
            {
                timer1.Enabled = ckAtualizaAutomática.Checked;
            }
        }

        private void frConsultaMsgsIoT_Load(object sender, EventArgs e)
        {
            AtualizaDadosGrid();
        }

        private void edTempo_ValueChanged(object sender, EventArgs e)
        {
            if (ckAtualizaAutomática.Checked)
            {
                //provoca o reset do timer
                ckAtualizaAutomática.Checked = false;
                // Clearing the box runs CheckedChanged and stops the timer. Checking it again
                // reads the new edTempo value into Interval and restarts the countdown.
                ckAtualizaAutomática.Checked = true;
            }
        }

        private void frConsultaMsgsIoT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer here keeps a tick from querying and rebinding the grid while the
            // form closes.
            timer1.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(this, 115729) == DialogResult.Yes)
            {
                try
                {
                    using (var filaMsgIoT = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        filaMsgIoT.ApagaTodasMensagens();

                        // This clicks the refresh button in code, which reloads the grid the same
                        // way a user click would.
                        btnExibir.PerformClick();
                    }
                }
                catch (Exception ex)
                {
                    TrataException(ex);
                }

            }
        }

        #endregion

        /// <summary>
        /// The tag constants are translation keys for the column captions. MSG_FALTA_DADOS is the
        /// message code shown when there is nothing to export.
        /// </summary>
        private struct CONSTANTES
        {
            public const int TAG_CODIGO = 115718;
            public const int TAG_DATA = 115719;
            public const int TAG_MSG = 115720;
            public const int TAG_DATA_ULTIMA_TENTATIVA = 115721;
            public const int TAG_TENTATIVAS = 115722;
            public const int TAG_ENVIADA = 115723;
            public const int TAG_LOJA = 115724;
            public const int TAG_DEVICE_ID = 115725;
            public const int TAG_SHARED_KEY = 115726;

            public const int MSG_FALTA_DADOS = 87;
        }
    }
}

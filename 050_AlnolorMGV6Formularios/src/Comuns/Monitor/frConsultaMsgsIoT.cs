/*
 * Lists the IoT message queue for the store or matrix code given by InformacoesMGV and keeps that
 * list current. The load event, the refresh button, the timer and the clear button all end in
 * AtualizaDadosGrid, which runs Pesquisa and then MontaGrid to rebuild the grid. The checkbox,
 * edTempo and timer1 share the auto-refresh state: the checkbox turns the timer on or off, and
 * edTempo sets its interval in seconds. Export works only when the grid view has rows.
 */
#region USINGS
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes.Eventos;
#endregion

namespace Alnolor.MGV6.Formularios.Comuns.Monitor
{
    public partial class frConsultaMsgsIoT : frManutencaoEspecifico
    {
        #region Constructor
        public frConsultaMsgsIoT()
        {
            InitializeComponent();
            // The translated text for tag 115698 is a format string, and its placeholder is filled
            // with the fixed number 3.
            lblAvisoMsg.Text = string.Format(TraducaoAlnolor.TraduzTagCache("115698"), 3);
            // Passes each grid tag lookup to the translation cache, with an empty default text.
            gridMensagens.OnTraducaodeTag += gridTransacao_OnTraducaodeTag;
        }
        #endregion

        #region Métodos
        public System.Data.DataTable Pesquisa()
        {
            // The business object is disposed when the using block ends, after ConsultaMensagens
            // has returned the table.
            using (FilaMsgIoTNegocio filaMsgIoTNegocio = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                DataTable tabela = filaMsgIoTNegocio.ConsultaMensagens();
                return tabela;
            }
        }

        private void gridTransacao_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        private void numericUpDown1_Leave(object sender, EventArgs e)
        {
            // An emptied field would leave no usable text, so it is reset to Minimum, which is 1.
            if (edTempo.Text.Trim().Length == 0) edTempo.Text = edTempo.Minimum.ToString();
        }
        private void btnExportar_Click(object sender, EventArgs e)
        {
            // RowCount counts the rows in the view, so an empty grid shows an alert instead of
            // exporting.
            if (gridMensagens.GridViewAlnolor.RowCount == 0)
            {
                Mensagem.Alerta(this, CONSTANTES.MSG_FALTA_DADOS);
                return;
            }
            gridMensagens.ExportarDados(ExportFormat.Xls, "", "", true);
        }

        private void btnExibir_Click(object sender, EventArgs e)
        {
            AtualizaDadosGrid();
        }

        private void AtualizaDadosGrid()
        {
            try
            {
                // The finally block restores the cursor even if the query throws. The exception
                // still reaches the caller, and only the timer and clear paths catch it.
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
            // The data source is set before the columns, so each column can bind to a field of the
            // new table.
            gridMensagens.DataSource = tabela;

            // The array holds exactly the nine columns built below. Adding a column means
            // enlarging it, or the next ++pos runs past the end.
            GridColumn[] columns = new GridColumn[9];
            // Starting at -1 with a pre-increment puts the first column at index 0 and the last at
            // 8.
            int pos = -1;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_CODIGO", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_CODIGO));
            columns[pos].MinWidth = 90;
            columns[pos].Visible = true;
            // Adds a count summary under the code column, labelled with the text of tag 130067.
            gridMensagens.AlnolorCriaSumario(columns[pos], DevExpress.Data.SummaryItemType.Count, TraducaoAlnolor.TraduzTagCache(130067, ""), "FMI_CODIGO");

            // The two date columns are not set Visible here, unlike the other columns.
            columns[++pos] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA), "dd/MM/yyyy HH:mm");
            columns[pos].MinWidth = 110;

            columns[++pos] = gridMensagens.AlnolorCriaColunaData(false, "FMI_DATA_ULTIMA_TENTATIVA", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DATA_ULTIMA_TENTATIVA), "dd/MM/yyyy HH:mm");
            columns[pos].MinWidth = 110;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_ENVIADA_TRAD", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ENVIADA));
            columns[pos].MinWidth = 90;
            columns[pos].Visible = true;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_QTDE_TENTATIVAS", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TENTATIVAS));
            columns[pos].MinWidth = 90;
            columns[pos].Visible = true;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_LOJA_TRAD", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_LOJA));
            columns[pos].MinWidth = 90;
            columns[pos].Visible = true;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_DEVICE_ID", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DEVICE_ID));
            columns[pos].MinWidth = 100;
            columns[pos].Visible = true;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_SHARED_KEY", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_SHARED_KEY));
            columns[pos].MinWidth = 100;
            columns[pos].Visible = true;

            columns[++pos] = gridMensagens.AlnolorCriaColunaDefault(false, "FMI_MSG_JSON", TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_MSG));
            columns[pos].MinWidth = 200;
            columns[pos].Visible = true;

            gridMensagens.GridViewAlnolor.BestFitColumns();
            // Best-fit runs first, so widths come from the loaded data before every column is made
            // read-only.
            gridMensagens.AlnolorConfiguraGridNaoEditavel(columns, true);
        }
        #endregion

        private void ckAtualizaAutomática_CheckedChanged(object sender, EventArgs e)
        {
            // edTempo holds seconds and the timer wants milliseconds, so a value of 5 gives an
            // interval of 5000.
            timer1.Interval = (int)(edTempo.Value * 1000);
            timer1.Enabled = ckAtualizaAutomática.Checked;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping the timer during the refresh keeps ticks from piling up while a slow
                // query runs.
                timer1.Enabled = false;
                AtualizaDadosGrid();
            }
            catch (Exception erro)
            {
                TrataException(erro);
            }
            finally
            {
                // The timer restarts only if the checkbox is still ticked, so unticking it during
                // a refresh stops the timer for good.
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
                // Toggling the checkbox runs CheckedChanged twice. The first run turns the timer
                // off, and the second sets the new interval and turns it back on.
                ckAtualizaAutomática.Checked = false;
                ckAtualizaAutomática.Checked = true;
            }
        }

        private void frConsultaMsgsIoT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Turning the timer off here means no tick fires a refresh while the form is closing.
            timer1.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Message 115729 asks the user to confirm before every queued message is deleted.
            if (Mensagem.Confirmacao(this, 115729) == DialogResult.Yes)
            {
                try
                {
                    using (FilaMsgIoTNegocio filaMsgIoTNegocio = new FilaMsgIoTNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        filaMsgIoTNegocio.ApagaTodasMensagens();
                        // This refresh runs inside the try, so its errors go to TrataException
                        // too.
                        btnExibir.PerformClick();
                    }
                }
                catch (Exception erro)
                {
                    TrataException(erro);
                }
            }
        }

        /// <summary>
        /// The TAG_ constants are tag numbers passed to TraduzTag for the column captions, and
        /// MSG_FALTA_DADOS goes to Mensagem.Alerta.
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

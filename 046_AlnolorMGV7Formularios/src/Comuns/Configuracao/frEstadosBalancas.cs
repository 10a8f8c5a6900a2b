/*
 * Loads the communication state of each scale for one communication configuration, shows it in a
 * read-only grid and lets the user open a scale's details by double-clicking its row. The
 * constructor fetches the list, replaces each numeric state with translated text and binds the
 * list to the grid, so the grid shows the edited entries. The Load handler then sets translated
 * column headers. A double-click maps the clicked row back to the same list entry, queries that
 * scale's details and shows a query form. Depending on that form's outcome, the handler rethrows
 * its error, shows a message or opens the detail form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Enums;



namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frEstadosBalancas : frManutencaoEspecifico
    {
        /// <summary>
        /// Backing field for the grid's data source; row indexes in the grid are used as indexes
        /// into it.
        /// </summary>
        private List<EstadoBalancaComunicacaoTO> FListaEstadosBalancas;
        public List<EstadoBalancaComunicacaoTO> ListaEstadosBalancas
        {
            get
            {
                // Creates the list on first read, so the getter never returns null, even after
                // null was assigned.
                if (FListaEstadosBalancas == null)
                {
                    FListaEstadosBalancas = new List<EstadoBalancaComunicacaoTO>();
                }
                return FListaEstadosBalancas;
            }
            set { FListaEstadosBalancas = value; }
        }
        private TraducaoAlnolor FTradutor = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// Construtor do formulario.
        /// </summary>
        public frEstadosBalancas(int codigoConfiguracaoComunicacao)
        {
            InitializeComponent();

            ConsultaEstadoBalancaNegocio negocio = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            ListaEstadosBalancas = negocio.RecuperaEstadoBalanca(codigoConfiguracaoComunicacao);
            foreach (EstadoBalancaComunicacaoTO estadoBalanca in ListaEstadosBalancas)
            {
                // EstadoBalanca arrives as a numeric string; it is converted to the enum to look
                // up its translation tag.
                int? codigoTraducao = Enumerador.RecuperaTraducaoTagAttribute((EstadoBalancaControleEnum)Convert.ToInt32(estadoBalanca.EstadoBalanca));
                // Cleared first so a state with no translation tag shows an empty cell instead of
                // the raw number.
                estadoBalanca.EstadoBalanca = string.Empty;
                if (codigoTraducao != null)
                    estadoBalanca.EstadoBalanca = TraducaoAlnolor.TraduzTagCache(codigoTraducao.Value);

            }
            // Bound only after translation, so the grid shows the translated states.
            dgvEstadosBalanca.DataSource = ListaEstadosBalancas;
            btnSalvar.Visible = false;
            btnCancelar.Visible = false;
            dgvEstadosBalanca.ClearSelection();
        }

       

        private void dgvEstadosBalanca_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)

        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // RowIndex is -1 when the column header is double-clicked, so nothing is opened.
                if (e.RowIndex != -1)
                {
                    ConsultaEstadoBalancaNegocio consultaNegocio = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    BalancaTO balanca = new BalancaTO();

                    balanca.Codigo = ListaEstadosBalancas[e.RowIndex].CodigoBalanca;

                    // Rows whose scale code equals either of these two translated texts are
                    // ignored and open no details.
                    if (balanca.Codigo != FTradutor.TraduzTag(Convert.ToInt32("43024"))
                        && balanca.Codigo != FTradutor.TraduzTag(Convert.ToInt32("43023")))
                    {
                        int codigoDetalhe;
                        // The detail code returned here selects which data the query form below
                        // shows.
                        consultaNegocio.ConsultaDetalhesBalanca(balanca, out codigoDetalhe);

                        using (frConsultarEstadosBalancas form = new frConsultarEstadosBalancas(codigoDetalhe, false))
                        {
                            form.Text = FTradutor.TraduzTag(Convert.ToInt32("42015"));
                            DialogResult result = form.ShowDialog();
                            // An error captured by the query form is rethrown so the catch below
                            // logs it and reports it.
                            if (form.FErro != null)
                            {
                                throw form.FErro;
                            }
                            else if (result == DialogResult.Abort)
                            {
                                MessageBox.Show(traducao.TraduzTag("42516"));
                            }
                            else
                            {
                                // Opened only when the query form neither failed nor returned
                                // Abort.
                                using (frDestalhesEstadoBalanca frConsultaDetalheEst = new frDestalhesEstadoBalanca(Convert.ToInt32(balanca.Codigo)))
                                {
                                    frConsultaDetalheEst.ShowDialog();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }

        }

        private void frEstadosBalancas_Load(object sender, EventArgs e)
        {
            dgvEstadosBalanca.ClearSelection();

            // Columns are looked up by their designer Name, so renaming a column requires updating
            // these strings.
            dgvEstadosBalanca.Columns["balanca"].HeaderText = TraducaoAlnolor.TraduzTagCache(42018);
            dgvEstadosBalanca.Columns["EstadoBalanca"].HeaderText = TraducaoAlnolor.TraduzTagCache(42019);
            dgvEstadosBalanca.Columns["numeroCargaProg"].HeaderText = TraducaoAlnolor.TraduzTagCache(42020);
            dgvEstadosBalanca.Columns["numeroCargaBal"].HeaderText = TraducaoAlnolor.TraduzTagCache(42021);
            dgvEstadosBalanca.Columns["Status"].HeaderText = TraducaoAlnolor.TraduzTagCache(42022);
        }         	
    }
}

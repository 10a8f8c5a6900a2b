/*
 * Polls the scales of the store in LojaSelecionada and shows them in a read-only grid.
 * InicializaTela translates the headers and starts the timer, and FinalizaTela stops it. Each tick
 * runs AtualizaGrid, which rebuilds the rows from the persistence layer through
 * PreencheListaBalancas. It rebinds the grid only when some row differs from the last bound list,
 * and it keeps the user's selected row by matching its IP address.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.VisualizadorBalancas
{
    public partial class UCVizualizadorBalancas : UserControl
    {
        /// <summary>
        /// Read again on every tick, so a new store shows at the next refresh. Null gives an empty
        /// grid.
        /// </summary>
        public LojaTO LojaSelecionada
        {
            get { return _LojaSelecionada; }
            set { _LojaSelecionada = value; }
        }

        /// <summary>
        /// One grid row per scale. The grid columns bind by DataPropertyName to these properties.
        /// Loja and Balanca are public fields, not properties, so they only carry the source
        /// objects along.
        /// </summary>
        private class DadosBalanca
        {
            public LojaTO Loja;
            public BalancaTO Balanca;
            private string ip;
            private int numeroCarga;
            private string estado;
            private int numeroBalanca;
            public int NumeroBalanca
            {
                get { return numeroBalanca; }
                set { numeroBalanca = value; }
            }

            public string Ip
            {
                get { return ip; }
                set { ip = value; }
            }

            public int NumeroCarga
            {
                get { return numeroCarga; }
                set { numeroCarga = value; }
            }

            public string Estado
            {
                get { return estado; }
                set { estado = value; }
            }

            /// <summary>
            /// Kept as formatted text, so AtualizaGrid compares it as a string. It is empty when
            /// the scale has no communication date.
            /// </summary>
            public string DataUltimaCxGW { get; set; }
        }
        private LojaTO _LojaSelecionada = null;
        private List<AbstractTO> lstLojas = new List<AbstractTO>();
        /// <summary>
        /// The list currently bound to the grid. AtualizaGrid compares each fresh list against it.
        /// </summary>
        private List<DadosBalanca> lstBalancas = new List<DadosBalanca>();

        /// <summary>
        /// Translation tag numbers that InicializaTela uses for the column headers.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_END_IP = 115603; // Endereço IP
            public const int TAG_BALANCA = 115604; // Balança
            public const int TAG_NUM_CARGA = 115605; // Número de Carga
            public const int TAG_ESTADO = 115606; // Estado
            public const int TAG_CXGW = 120018; // Conectado ao Gerenciados Web
        }

        public UCVizualizadorBalancas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both business objects are built with the store's numeric code and its unmasked
        /// connection string. The configuration is loaded before the scales are selected. Codigo
        /// goes through Convert.ToInt32, so a non-numeric code throws here and aborts the refresh.
        /// </summary>
        private List<DadosBalanca> PreencheListaBalancas(LojaTO loja)
        {
            List<DadosBalanca> lista = new List<DadosBalanca>();
            BalancaNegocio neg = new BalancaNegocio(loja.CodigoInt);
            CfgPainelControleNegocio negCfg = new CfgPainelControleNegocio(loja.CodigoInt);
            negCfg.StringConexao = loja.StringConexaoSenhaDesmascarada;
            negCfg.CarregaConfiguracaoAtual();
            neg.StringConexao = loja.StringConexaoSenhaDesmascarada;
            List<AbstractTO> lstTO = neg.SelecionaTOs(true);
            foreach (BalancaTO to in lstTO)
            {
                DadosBalanca dadosBalanca = new DadosBalanca();
                dadosBalanca.Loja = loja;
                dadosBalanca.Balanca = to;
                dadosBalanca.Ip = to.EnderecoIP;
                dadosBalanca.NumeroCarga = to.NumeroCargaBalanca;
                dadosBalanca.NumeroBalanca = Convert.ToInt32(to.Codigo);
                // The date is shown as day/month/year with 24-hour time, to the second.
                dadosBalanca.DataUltimaCxGW = (to.DataUltimaComunicacaoGW != null) ? to.DataUltimaComunicacaoGW.Value.ToString("dd/MM/yyyy HH:mm:ss") : string.Empty;
                // If the state value carries a translation tag attribute, its translated text is
                // shown. Otherwise the description attribute is used.
                object obj = to.EstadoUltimaCom.RecuperaTraducaoTagAttribute();
                string estado;
                if (obj != null)
                    estado = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(obj));
                else
                    estado = to.EstadoUltimaCom.RecuperaDescriptionAttribute();

                dadosBalanca.Estado = estado;
                lista.Add(dadosBalanca);
            }
            return lista;
        }

        private void AtualizaGrid()
        {
            // The selected row's IP is captured before any rebinding, because assigning DataSource
            // resets the grid's selection.
            string select = null;
            if (dgvProgresso.SelectedRows.Count > 0)
                select = dgvProgresso.SelectedRows[0].Cells["colEnderecoIP"].Value.ToString();

            List<DadosBalanca> lstAtualizada;
            if (LojaSelecionada == null)
                lstAtualizada = new List<DadosBalanca>();
            else
                lstAtualizada = PreencheListaBalancas(LojaSelecionada);

            // A different count forces a rebind. Otherwise rows are compared by position, so the
            // same scales in a new order also count as a change.
            bool atualizar = lstBalancas.Count != lstAtualizada.Count;

            if (!atualizar)
            {
                for (int i = 0; i < lstBalancas.Count; i++)
                {
                    if (lstBalancas[i].DataUltimaCxGW != lstAtualizada[i].DataUltimaCxGW ||
                        lstBalancas[i].Estado != lstAtualizada[i].Estado ||
                        lstBalancas[i].Ip != lstAtualizada[i].Ip || 
                        lstBalancas[i].NumeroBalanca != lstAtualizada[i].NumeroBalanca ||
                        lstBalancas[i].NumeroCarga != lstAtualizada[i].NumeroCarga)
                    {
                        atualizar = true;
                        break;
                    }
                }
            }

            if (atualizar)
            {
                // The list is replaced and rebound only on a change, so an unchanged tick leaves
                // the grid and its selection as they are.
                lstBalancas = lstAtualizada;

                dgvProgresso.DataSource = lstBalancas;
                if (select != null)
                {
                    // Selection is restored by the first row whose IP matches. If two scales share
                    // an IP, the earlier one is chosen.
                    for (int i = 0; i < dgvProgresso.Rows.Count; i++)
                    {
                        if (dgvProgresso.Rows[i].Cells["colEnderecoIP"].Value.ToString() == select)
                        {
                            dgvProgresso.Rows[i].Selected = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Must be called to start polling. The translation pass over the control runs first, then
        /// the column headers are set from the tags.
        /// </summary>
        public void InicializaTela()
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            dgvProgresso.Columns["colEnderecoIP"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_END_IP);
            dgvProgresso.Columns["colNumBalanca"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_BALANCA);
            dgvProgresso.Columns["colNumCarga"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_NUM_CARGA);
            dgvProgresso.Columns["colEstado"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_ESTADO);
            dgvProgresso.Columns["colConectado"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CXGW);

            tmAtualiza.Enabled = true;
        }

        public void FinalizaTela()
        {
            tmAtualiza.Enabled = false;
        }

        /// <summary>
        /// The timer is off while the refresh runs, so a slow query cannot make ticks pile up. The
        /// finally block turns it back on even if AtualizaGrid throws, and the exception still
        /// propagates.
        /// </summary>
        private void tmAtualiza_Tick(object sender, EventArgs e)
        {
            tmAtualiza.Enabled = false;
            try
            {
                AtualizaGrid();
            }
            finally
            {
                tmAtualiza.Enabled = true;
            }
        }
    }
}

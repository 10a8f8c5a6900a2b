/*
 * Lists the scales of the selected store in a read-only grid and keeps that list current on a
 * timer. InicializaTela translates the control and its column headers, then starts the timer. Each
 * tick calls AtualizaGrid, which rebuilds the scale list from the store's database through
 * PreencheListaBalancas and compares it with the list already bound. It rebinds only when
 * something differs, then reselects the previously selected row by IP. LojaSelecionada is read on
 * every tick, so setting it switches the store shown at the next refresh, and FinalizaTela stops
 * the refresh.
 */
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.VisualizadorBalancas
{
    /// <summary>
    /// Usercontrol gerado do visulizador que lista as balanças.
    /// </summary>
    public partial class UCVizualizadorBalancas : UserControl
    {
        private List<AbstractTO> lstLojas = new List<AbstractTO>();
        /// <summary>
        /// List currently bound to the grid; AtualizaGrid compares freshly read data against it and
        /// replaces it only when a difference is found.
        /// </summary>
        private List<DadosBalanca> lstBalancas = new List<DadosBalanca>();

        /// <summary>
        /// When null, AtualizaGrid reads no store and builds an empty list, which clears the grid
        /// at the next tick if it had rows.
        /// </summary>
        private LojaTO _LojaSelecionada;

        public LojaTO LojaSelecionada
        {
            get { return _LojaSelecionada; }
            set { _LojaSelecionada = value; }
        }

        /// <summary>
        /// Construtor padrão.
        /// </summary>
        public UCVizualizadorBalancas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Translation tag numbers that InicializaTela passes to TraduzTagCache to replace the
        /// column headers.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_END_IP = 115603;
            public const int TAG_BALANCA = 115604;
            public const int TAG_NUM_CARGA = 115605;
            public const int TAG_ESTADO = 115606;

            public const int TAG_CXGW = 120018;
        }

        #region Classes Internas

        /// <summary>
        /// One grid row; the grid reads its properties through each column's DataPropertyName,
        /// while Loja and Balanca are plain fields kept alongside the displayed values.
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

            /// <summary>
            /// IP da balança cadastrado no MGV.
            /// </summary>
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
            /// Already formatted text, empty when the scale has no last-contact date, so
            /// AtualizaGrid compares it as a string.
            /// </summary>
            public string DataUltimaCxGW { get; set; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Builds a new list on every call, reading the store's scales through its unmasked
        /// connection string after loading the store's control panel configuration.
        /// </summary>
        private List<DadosBalanca> PreencheListaBalancas(LojaTO loja)
        {
            var lstBalancas = new List<DadosBalanca>();

            var negocio = new BalancaNegocio(loja.CodigoInt);

            var cfg = new CfgPainelControleNegocio(loja.CodigoInt);
            cfg.StringConexao = loja.StringConexaoSenhaDesmascarada;
            cfg.CarregaConfiguracaoAtual();

            negocio.StringConexao = loja.StringConexaoSenhaDesmascarada;

            // The order returned here matters, because AtualizaGrid compares old and new lists
            // index by index.
            foreach (BalancaTO balanca in negocio.SelecionaTOs(true))
            {
                var dadosBalanca = new DadosBalanca();
                dadosBalanca.Loja = loja;
                dadosBalanca.Balanca = balanca;
                dadosBalanca.Ip = balanca.EnderecoIP;
                dadosBalanca.NumeroCarga = balanca.NumeroCargaBalanca;
                // A scale code that is not numeric makes Convert throw, and the exception leaves
                // the tick handler.
                dadosBalanca.NumeroBalanca = Convert.ToInt32(balanca.Codigo);
                dadosBalanca.DataUltimaCxGW = !balanca.DataUltimaComunicacaoGW.HasValue ? string.Empty
                                                  : balanca.DataUltimaComunicacaoGW.Value.ToString("dd/MM/yyyy HH:mm:ss");                
                // A state that carries a translation tag is shown translated; otherwise its
                // description text is shown as it is.
                var estado = LeitorAtributo.RecuperaTraducaoTagAttribute(balanca.EstadoUltimaCom);
                if (estado != null)
                {
                    dadosBalanca.Estado = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(estado), "");
                }
                else
                {
                    //Não é traduzida pois as informações podem vir de tabelas diferentes e são printadas crus
                    dadosBalanca.Estado = LeitorAtributo.RecuperaDescriptionAttribute(balanca.EstadoUltimaCom);
                }
                lstBalancas.Add(dadosBalanca);
            }
            return lstBalancas;
        }


        private void AtualizaGrid()
        {
            // Rebinding DataSource resets the selection, so the selected row's IP is kept to
            // reselect it afterwards.
            string ipSelecionado = null;
            if (dgvProgresso.SelectedRows.Count > 0)
            {
                ipSelecionado = dgvProgresso.SelectedRows[0].Cells["colEnderecoIP"].Value.ToString();
            }
            var novasBalancas = LojaSelecionada == null ? new List<DadosBalanca>() : PreencheListaBalancas(LojaSelecionada);
            // A different count forces a rebind without comparing items; for example 3 rows before
            // and 4 now rebinds at once.
            var atualizaGrid = lstBalancas.Count != novasBalancas.Count;
            if (!atualizaGrid)
            {
                // Position-by-position comparison of the five displayed values, so the same scales
                // returned in another order also count as a change.
                for (int i = 0; i < lstBalancas.Count; i++)
                {
                    if (lstBalancas[i].DataUltimaCxGW != novasBalancas[i].DataUltimaCxGW ||
                        lstBalancas[i].Estado != novasBalancas[i].Estado ||
                        lstBalancas[i].Ip != novasBalancas[i].Ip ||
                        lstBalancas[i].NumeroBalanca != novasBalancas[i].NumeroBalanca ||
                        lstBalancas[i].NumeroCarga != novasBalancas[i].NumeroCarga)
                    {
                        atualizaGrid = true;
                        break;
                    }
                }
            }
            if (atualizaGrid)
            {
                lstBalancas = novasBalancas;
                dgvProgresso.DataSource = lstBalancas;
                if (ipSelecionado != null)
                {
                    // Selects the first row whose IP matches; if the scale is gone, the selection
                    // is left as the new binding sets it.
                    for (int i = 0; i < dgvProgresso.Rows.Count; i++)
                    {
                        if ((dgvProgresso.Rows[i].Cells["colEnderecoIP"].Value.ToString() == ipSelecionado))
                        {
                            dgvProgresso.Rows[i].Selected = true;
                            return;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Método responsável por executar todas as traduções e iniciar a montagem da grid.
        /// </summary>
        public void InicializaTela()
        {
            // General translation runs first, then the header texts are overwritten from the tags,
            // so this order must be kept.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            dgvProgresso.Columns["colEnderecoIP"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_END_IP, "");
            dgvProgresso.Columns["colNumBalanca"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_BALANCA, "");
            dgvProgresso.Columns["colNumCarga"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_NUM_CARGA, "");
            dgvProgresso.Columns["colEstado"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_ESTADO, "");
            dgvProgresso.Columns["colConectado"].HeaderText = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_CXGW, "");
            // The grid stays empty until the first tick, because only the timer fills it.
            tmAtualiza.Enabled = true;

        }

        /// <summary>
        /// Método responsável por finalizar o UserControl.
        /// </summary>
        public void FinalizaTela()
        {
            tmAtualiza.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Timer que chama a função AtualizaGrid.
        /// </summary>
        private void tmAtualiza_Tick(object sender, EventArgs e)
        {
            // Ticks are stopped while the grid reloads so they cannot pile up behind a slow store
            // query. They restart only after the reload finishes, even if it fails.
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

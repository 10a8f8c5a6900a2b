/*
 * Lets the user pick a store from a drop-down and shows that store's scales in the embedded viewer
 * control. The store list is bound in the constructor. Each change of selection stops the viewer,
 * assigns the new store (or null) and, when a store is selected, starts the viewer again. Closing
 * the form stops the viewer as well.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.VisualizadorBalancas
{
    public partial class frVisualizadorBalancas : frBase
    {
        public frVisualizadorBalancas()
        {
            InitializeComponent();
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            CarregaLojas();
            // Called directly so the viewer starts for whatever store is selected right after
            // binding, without waiting for the user to change the selection.
            cbLojas_SelectedIndexChanged(cbLojas, EventArgs.Empty);
        }

        private void CarregaLojas()
        {
            // Kept so that a rebind restores the same store; on the first call nothing is bound
            // yet, this is null and nothing is restored.
            object objValorAtual = cbLojas.SelectedValue;
            cbLojas.DataSource = LojaNegocio.RetornaListaSomenteLojas("");
            cbLojas.DisplayMember = "DescricaoTO";
            cbLojas.ValueMember = "Codigo";
            if (objValorAtual != null)
            {
                try
                {
                    cbLojas.SelectedValue = objValorAtual;
                }
                catch
                {
                    // The previous value could not be selected in the new list, so the first store
                    // is chosen instead.
                    cbLojas.SelectedIndex = 0;
                }
            }
        }

        private void frVisualizadorBalancas_FormClosing(object sender, FormClosingEventArgs e)
        {
            ucVizualizadorBalancas.FinalizaTela();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frVisualizadorBalancas_Load(object sender, EventArgs e)
        {

        }

        private void cbLojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLojas.SelectedIndex == -1)
            {
                //nenhuma loja selecionada, finalizar tela de balanças se as balanças estão ativadas.
                ucVizualizadorBalancas.FinalizaTela();
                ucVizualizadorBalancas.LojaSelecionada = null;
            }
            else
            {
                // The running viewer is stopped before the store is swapped, so it never keeps
                // working on the old store.
                ucVizualizadorBalancas.FinalizaTela();
                // The as cast yields null when the item is not a LojaTO.
                ucVizualizadorBalancas.LojaSelecionada = cbLojas.Items[cbLojas.SelectedIndex] as LojaTO;
                ucVizualizadorBalancas.InicializaTela();
            }
        }
    }
}

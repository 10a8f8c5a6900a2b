/*
 * Lets the user choose stores, from a code-keyed dictionary of store-and-scale records given to
 * the constructor, for a scale load request. On Load the list box is bound to those stores sorted
 * by formatted code. Confirm copies the checked stores' entries into a new dictionary, opens
 * frSolicitarCargaBalancas modally with it, then closes this form.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Global
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Comuns.Configuracao;

    public partial class frCargaBalancaLojas : Formularios.Base.frManutencaoEspecifico
    {
        public frCargaBalancaLojas(Dictionary<string, LojaBalancasTO> lstLojaBalancas)
        {
            this.InitializeComponent();

            TraducaoAlnolor TrTagCombinacao = TraducaoAlnolor.ObtemInstancia();

            this.FListaLojaBalancas = lstLojaBalancas;
            // Runs after InitializeComponent so every control to be translated already exists.
            TrTagCombinacao.RealizaTraducao(this);
        }

        private void PreencheLojas()
        {

            var lstLojas = this.ObtemLojas();

            // With no stores the list stays unbound and empty, so Confirm can only show the
            // select-a-store message.
            if (lstLojas != null && lstLojas.Any())
            {
                this.ckLojas.DataSource = lstLojas.OrderBy(p => p.CodigoFormatado).ToList();
                this.ckLojas.DisplayMember = "NomeECodigo";
                // Codigo is the same value used as the lookup key into FListaLojaBalancas when
                // confirming.
                this.ckLojas.ValueMember = "Codigo";
            }
        }

        private IEnumerable<LojaTO> ObtemLojas()
        {
            var FLista = new List<LojaTO>();
            // The dictionary passed to the constructor must not be null here.
            foreach (LojaBalancasTO Item in FListaLojaBalancas.Values) { FLista.Add(Item.Loja); }

            return FLista;

        }
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (ckLojas.CheckedItems.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_SELECIONE_UMA_LOJA));
            }
            else
            {
                var selecionados = new System.Collections.Generic.Dictionary<string, LojaBalancasTO>();

                for (int contador = 0; contador < ckLojas.CheckedItems.Count; contador++)
                {
                    // Checked items are the bound LojaTO objects; entries whose Codigo is not a
                    // dictionary key are skipped.
                    var LojaSelecionada = ckLojas.CheckedItems[contador] as LojaTO;
                    if (FListaLojaBalancas.ContainsKey(LojaSelecionada.Codigo))
                    {
                        selecionados.Add(LojaSelecionada.Codigo, FListaLojaBalancas[LojaSelecionada.Codigo]);
                    }
                }
                // The dialog is disposed once it closes, and this form then closes whatever the
                // dialog's result.
                using (frSolicitarCargaBalancas frm = new frSolicitarCargaBalancas(selecionados))
                {
                    frm.ShowDialog();
                }
                Close();
            }
        }

        private void frCargaBalancaLojas_Load(object sender, EventArgs e)
        {
            PreencheLojas();
        }

        private void btSelecionar_Click(object sender, EventArgs e)
        {
            // Walks indexes of all bound items, so every store gets checked or unchecked.
            for (int i = 0; i < this.ckLojas.Items.Count; i++)
                ckLojas.SetItemChecked(i, true);
        }

        private void btDeselecionar_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.ckLojas.Items.Count; i++)
                ckLojas.SetItemChecked(i, false);
        }


    }
}

/*
 * Runs the item form's supplier and future-price buttons and the navigator's state event. The
 * supplier button checks for a valid item code, then opens a dialog seeded with the
 * associated-supplier list kept in FListaFornecedoressAssociados and the currently selected
 * supplier. When the dialog returns OK, it stores the edited list and re-syncs the supplier combo
 * box. The future-price dialog receives the item's code, both description lines and the current
 * price.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Auxiliadoras;
using Alnolor.MGV6.Comuns.Classes;
using Alnolor.MGV6.Comuns.Conjuntos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Extensions;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.PrecoFuturo;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : frManutencao
    {
        private void btnFornecedorAssociado_Click(object sender, EventArgs e)
        {
            // A blank, non-numeric or zero code counts as missing, and the alert is shown using
            // the number held in the textbox's TagErro.
            if (Metodos.TryConvert(txtCodigoItem.Text, 0) == 0)
            {
                Mensagem.Alerta(this, Convert.ToInt32(txtCodigoItem.TagErro));
                txtCodigoItem.Focus();
            }
            else
            {
                var codItem = Convert.ToInt32(txtCodigoItem.Text);

                // Builds the label shown in the dialog, e.g. code 42 with descriptions "A" and "B"
                // gives "000042 - A B", or just "000042" with no descriptions.
                var itemBalanca = codItem.ToString("000000");

                if (txtLinhaDescritivo1.Text.Length != 0 || txtLinhaDescritivo2.Text.Length != 0)
                {
                    itemBalanca = itemBalanca + " - " + txtLinhaDescritivo1.Text + " " + txtLinhaDescritivo2.Text;
                }

                var codFornecedorSelecionado = 0;
                // When no supplier is selected the parse fails and the value stays 0.
                int.TryParse(Convert.ToString(cbFornecedor.SelectedValue), out codFornecedorSelecionado);

                var frFornecedores = new frFornecedoresAssociados(FListaFornecedoressAssociados, 115148,
                    itemBalanca, codFornecedorSelecionado);

                using (frFornecedores)
                if (frFornecedores.ShowDialog() == DialogResult.OK)
                {
                    var FornecedorSelecionado = -1;
                    // The selection is read again here, before the list is replaced; a failed
                    // parse sets it to 0, replacing the -1.
                    int.TryParse(Convert.ToString(cbFornecedor.SelectedValue), out FornecedorSelecionado);

                    FListaFornecedoressAssociados = frFornecedores.ListaDeptosAssociados;
                    // The list changed, so the navigator is put into its insert/edit state.
                    navGeral.EstadoInsercaoEdicao();

                    // A lone supplier is selected automatically; otherwise the previous choice is
                    // kept only if it is still in the list, else the combo box is cleared.
                    if (FListaFornecedoressAssociados.Count == 1)
                    {
                        cbFornecedor.SelectedValue = FListaFornecedoressAssociados[0].ToString();
                    }
                    else
                    {
                        if (FListaFornecedoressAssociados.Contains(FornecedorSelecionado))
                            cbFornecedor.SelectedValue = FornecedorSelecionado.ToString();
                        else
                            cbFornecedor.SelectedIndex = -1;
                    }
                }
            }
        }

        private void btnPrecoFuturo_Click(object sender, EventArgs e)
        {
            using (var frPrecoFuturo = new frPrecoFuturo())
            {
                frPrecoFuturo.CodigoItem = txtCodigoItem.Text;
                frPrecoFuturo.Descritivo1Item = txtLinhaDescritivo1.Text;
                frPrecoFuturo.Descritivo2Item = txtLinhaDescritivo2.Text;
                // Throws if the price text is empty or not a number.
                frPrecoFuturo.PrecoVigente = Convert.ToDecimal(txtPreco.Text);
                frPrecoFuturo.ShowDialog();
            }
        }

        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
        }

        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            // Insert state always disables the button; in any other state it follows the
            // PermiteAcesso permission.
            if (navGeral.StatusNavegacao == StatusNavegacao.Inserir)
            {
                btnPrecoFuturo.Enabled = false;
                return;
            }

            btnPrecoFuturo.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.PermiteAcesso);
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, and the base form
            // is disposed either way.
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

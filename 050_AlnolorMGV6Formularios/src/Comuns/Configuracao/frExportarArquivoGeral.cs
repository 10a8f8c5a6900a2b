/*
 * Lets the user export either every item or one chosen item, and stores that choice in an
 * ExportarGeralTO exposed through the ExportarGeralTO property. The constructor fills the combo
 * box with the logged store's items, with a placeholder entry at index 0. The text box and the
 * combo box stay in step: leaving the text box selects the entry with a matching code, and picking
 * an entry copies its code into the text box. On OK the input is checked, then the mode and item
 * are written into the transfer object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frExportarArquivoGeral : frManutencaoEspecifico
    {
        private ExportarGeralTO FExportarGeralTO;

        public ExportarGeralTO ExportarGeralTO
        {
            get { return FExportarGeralTO; }
            set { FExportarGeralTO = value; }
        }

        public frExportarArquivoGeral()
        {
            InitializeComponent();
            // Created after InitializeComponent, so the OK handler always has an object to fill
            // unless a caller replaces it through the property.
            FExportarGeralTO = new ExportarGeralTO();
            AtualizaListaItem();
        }

        private void AtualizaListaItem()
        {
            try
            {
                ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> itens = new List<AbstractTO>();
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                itens = itemNegocio.SelecionaTOs();
                string textoVazio = traducao.TraduzTag(47);
                VazioTO vazio = new VazioTO(textoVazio);
                // The placeholder sits at index 0, so index 0 means no item was chosen, which
                // ValidaDadosExportarArquivoGeral relies on.
                itens.Insert(0, vazio);
                cbItem.DataSource = itens;
                cbItem.DisplayMember = "Codigo";
                // Display and value both use Codigo, so SelectedValue is the item's code, which
                // txtItem_Leave sets and btnOK_Click copies.
                cbItem.ValueMember = "Codigo";
            }
            catch (Exception ex)
            {
                // The error is logged and passed to TrataException; the combo box is left without
                // its item list.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private bool ValidaDadosExportarArquivoGeral()
        {
            bool valido = true;
            // A SelectedIndex of -1 (nothing selected) or 0 (the placeholder) fails, but only when
            // single-item mode is on.
            if (rbItem.Checked && !(cbItem.SelectedIndex > 0))
            {
                valido = false;
            }
            return valido;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidaDadosExportarArquivoGeral())
                {
                    ExportarGeralTO.TodosItens = rbTodos.Checked;
                    if (cbItem.SelectedValue != null)
                    {
                        ItemTO item = new ItemTO();
                        item.Codigo = cbItem.SelectedValue.ToString();
                        ExportarGeralTO.Item = item;
                    }
                    Close();
                }
                else
                {
                    MostraMensagem("110504");
                    // btnSalvar carries DialogResult OK, so resetting it to None keeps the form
                    // open after the message.
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void rbItem_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                cbItem.Enabled = true;
                txtItem.Enabled = true;
            }
            else
            {
                cbItem.Enabled = false;
                txtItem.Enabled = false;
                // Leaving single-item mode also clears both controls, so a typed code or picked
                // item does not remain.
                cbItem.SelectedValue = string.Empty;
                txtItem.Text = string.Empty;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void txtItem_Leave(object sender, EventArgs e)
        {
            if (txtItem.Text.Trim() != string.Empty)
            {
                // FindStringExact matches the displayed text, which is Codigo, so only an exact
                // code selects the item; any other text clears the selection.
                if (cbItem.FindStringExact(txtItem.Text) >= 0)
                {
                    cbItem.SelectedValue = txtItem.Text;
                }
                else
                {
                    cbItem.SelectedValue = string.Empty;
                }
            }
        }

        private void cbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected; an entry without a code clears the
            // text box.
            if (cbItem.SelectedItem != null)
            {
                AbstractTO selecionado = (AbstractTO)cbItem.SelectedItem;
                if (!string.IsNullOrEmpty(selecionado.Codigo))
                {
                    txtItem.Text = selecionado.Codigo;
                }
                else
                {
                    txtItem.Text = string.Empty;
                }
            }
        }
    }
}

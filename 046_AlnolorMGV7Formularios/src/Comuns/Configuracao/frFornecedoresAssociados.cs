/*
 * Lets the user choose which suppliers are associated with an entity, keeping one principal
 * supplier checked at all times. The constructor stores the starting codes and the principal. Load
 * fills the checked list with every supplier of the logged store and checks those codes plus the
 * principal. OK rebuilds the code list from the checked items, and the caller reads it through
 * ListaDeptosAssociados. The item-enabled handler and the mark/unmark-all handlers keep the
 * principal checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frFornecedoresAssociados : frManutencaoEspecifico
    {
        private Int32 _fornecedorPrincipal;
        private List<Int32> _fornecedoresAssociados;

        /// <summary>
        /// Returns the constructor's list until OK is clicked; after that it is a new list, so
        /// callers must read it here rather than expect their own list to change.
        /// </summary>
        public List<Int32> ListaDeptosAssociados
        {
            get
            {
                return _fornecedoresAssociados;
            }
        }

        public frFornecedoresAssociados(List<Int32> fornecedoresAssociados, Int32 tagTradDescricao, string descricaoEntidade, Int32 fornecedorPrincipal)
        {
            InitializeComponent();
            _fornecedorPrincipal = fornecedorPrincipal;

            // A null input becomes an empty list, so the Load and save loops can iterate without
            // null checks.
            if (fornecedoresAssociados == null)
            {
                _fornecedoresAssociados = new List<Int32>(); 
            }
            else
            {
                _fornecedoresAssociados = fornecedoresAssociados;
            }

            lblDescricaoEntidade.Text = descricaoEntidade;
            lblCaptionDescricao.Tag = tagTradDescricao;
        }

        private void frFornecedoresAssociados_Load(object sender, EventArgs e)
        {
            try
            {
                ckLista.BorderStyle = EstiloBorda;

                List<AbstractTO> listaFornecedores = null;

                // The business object is disposed right after fetching, before any binding
                // happens.
                using (FornecedorNegocio fNeg = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    listaFornecedores = fNeg.SelecionaTOs();
                }

                List<FornecedorTO> lsTO = new List<FornecedorTO>();
                foreach (FornecedorTO fTo in listaFornecedores)
                {
                    lsTO.Add(fTo);
                }
                
                // Each item shows DescricaoCombo and keeps Codigo as its value; the loops below
                // read Codigo back through GetItem and the bound TO.
                ckLista.DataSource = lsTO;
                ckLista.DisplayMember = "DescricaoCombo";
                ckLista.ValueMember = "Codigo";

                AbstractTO aTOItemDispenser;
                // Example: with associated {3,7} and principal 5, items 3, 5 and 7 end checked;
                // the inner break stops at the first match, so duplicate codes change nothing.
                for (Int32 i = 0; i < ckLista.ItemCount; i++)
                {
                    aTOItemDispenser = (AbstractTO)ckLista.GetItem(i);
                    foreach (Int32 fornId in _fornecedoresAssociados)
                    {
                        if (fornId == Convert.ToInt32(aTOItemDispenser.Codigo))
                        {
                            ckLista.SetItemChecked(i, true);
                            break;
                        }
                    }
                    
                    // Marca o Principal
                    if (Convert.ToInt32(aTOItemDispenser.Codigo) == _fornecedorPrincipal)
                    {
                        ckLista.SetItemChecked(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the current user code and then handed to
                // TrataException, and the list may be left partly filled.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Starting from an empty list drops every unchecked supplier; codes follow list order,
            // so checked items 3 then 7 give {3,7}.
            _fornecedoresAssociados = new List<Int32>();

            AbstractTO aTO;
            for (Int32 i = 0; i < ckLista.ItemCount; i++)
            {
                if (ckLista.GetItemChecked(i))
                {
                    aTO = (AbstractTO)ckLista.GetItem(i);
                    _fornecedoresAssociados.Add(Convert.ToInt32(aTO.Codigo));
                }
            }

            this.Close();
        }

        private void ckLista_GetItemEnabled(object sender, GetItemEnabledEventArgs e)
        {
            // O Fornecedor principal não pode deixar de ser marcado.
            if (Convert.ToInt32(((AbstractTO)ckLista.GetItem(e.Index)).Codigo) == _fornecedorPrincipal)
            {
                // Disabling this item stops the user from toggling the principal by clicking it.
                e.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the principal's item, stopping at the first match; if the principal is not among
        /// the loaded suppliers, nothing is checked.
        /// </summary>
        private void MarcaPrincipal()
        {
            for (Int32 i = 0; i < ckLista.ItemCount; i++)
            {
                if (Convert.ToInt32(((AbstractTO)ckLista.GetItem(i)).Codigo) == _fornecedorPrincipal)
                {
                    // Marca o Principal
                    ckLista.SetItemChecked(i, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Runs after a bulk unmark, so the principal ends checked again.
        /// </summary>
        private void ucMarcaDesmarcaTodos1_onAposDesmarcar(object sender, EventArgs e)
        {
            MarcaPrincipal();
        }

        private void ucMarcaDesmarcaTodos1_onAposMarcar(object sender, EventArgs e)
        {
            MarcaPrincipal();
        }

    }

}

/*
 * Shows a checklist of every supplier returned for the logged-in store and lets the user pick
 * which ones are associated. The load handler fills the list, checks the codes already associated
 * plus the principal supplier, and the enabled-item handler locks the principal row. After the
 * mark-all and unmark-all buttons run, the principal is re-checked. Saving rebuilds the code list
 * from the checked rows and closes the form, and the caller then reads the result through the
 * property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Properties;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frFornecedoresAssociados : frManutencaoEspecifico
    { 
        private int _fornecedorPrincipal;
        /// <summary>
        /// Holds the caller's list until Save replaces it. A null argument is turned into an empty
        /// list, so the loops never see null.
        /// </summary>
        System.Collections.Generic.List<int> _fornecedoresAssociados;

        
        /// <summary>
        /// Returns the list passed in, or an empty one, until Save runs. After Save it returns a
        /// new list of the checked supplier codes.
        /// </summary>
        public List<int> ListaDeptosAssociados
        {
            get { return _fornecedoresAssociados; }
        }
        public frFornecedoresAssociados(
            System.Collections.Generic.List<int> fornecedoresAssociados
           , int tagTradDescricao
           , string descricaoEntidade
           , int fornecedorPrincipal
            )
        {
            InitializeComponent();

            _fornecedorPrincipal = fornecedorPrincipal;

            if (fornecedoresAssociados == null)
                _fornecedoresAssociados = new List<int>();
            else
                _fornecedoresAssociados = fornecedoresAssociados;
            
            lblDescricaoEntidade.Text = descricaoEntidade;
            // Replaces the Tag that the designer set on the caption label with the value supplied
            // by the caller.
            lblCaptionDescricao.Tag = tagTradDescricao;
        }
        private void frFornecedoresAssociados_Load(object sender, EventArgs e)
        {
            try
            {

                ckLista.BorderStyle = this.EstiloBorda;

                List<AbstractTO> listaTO = null;
                using (FornecedorNegocio negocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    listaTO = negocio.SelecionaTOs();
                }

                List<FornecedorTO> listaFornecedores = new List<FornecedorTO>();

                // Each element is cast to FornecedorTO. A failing cast throws, and the catch below
                // logs and handles it.
                foreach (FornecedorTO to in listaTO)
                    listaFornecedores.Add(to);

                ckLista.DataSource = listaFornecedores;

                ckLista.DisplayMember = "DescricaoCombo";
                ckLista.ValueMember = "Codigo";

                // Example: with associated codes [3, 7] and principal 5, the rows for 3, 5 and 7
                // end up checked. The codes are compared as integers.
                for (int i = 0; i < ckLista.ItemCount; i++)
                {
                    AbstractTO item = ckLista.GetItem(i) as AbstractTO;

                    foreach (int fornecedor in _fornecedoresAssociados)
                    {
                        if (fornecedor == Convert.ToInt32(item.Codigo))
                        {
                            ckLista.SetItemChecked(i, true);
                            break;
                        }
                    }

                    // The principal is checked even when it is not in the associated list.
                    if (Convert.ToInt32(item.Codigo) == _fornecedorPrincipal)
                    {
                        ckLista.SetItemChecked(i, true) ;
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Falha, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex); 
            }
        }
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Builds a new list instead of clearing the old one, so the list object given to the
            // constructor is not modified.
            _fornecedoresAssociados = new List<int>();
            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                if (ckLista.GetItemChecked(i))
                {
                    AbstractTO item = ckLista.GetItem(i) as AbstractTO;
                    _fornecedoresAssociados.Add(Convert.ToInt32(item.Codigo));
                }
            }
            this.Close();
        }
        /// <summary>
        /// The control raises this for each row. Disabling the principal's row stops the user from
        /// unchecking it by clicking.
        /// </summary>
        private void ckLista_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            AbstractTO item = ckLista.GetItem(e.Index) as AbstractTO;
            if (Convert.ToInt32(item.Codigo) == _fornecedorPrincipal)
            {
                e.Enabled = false;
            }
        }
        /// <summary>
        /// Checks only the first row whose code matches the principal, then stops.
        /// </summary>
        private void MarcaPrincipal()
        {
            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                AbstractTO item = ckLista.GetItem(i) as AbstractTO;
                if (Convert.ToInt32(item.Codigo) == _fornecedorPrincipal)
                {
                    ckLista.SetItemChecked(i, true);
                    return;
                }
            }
        }
        /// <summary>
        /// Mark-all and unmark-all change the principal's check state as well. Re-checking it here
        /// keeps the principal selected.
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

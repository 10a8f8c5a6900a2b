/*
 * Shows every department of the logged-in store as a checklist and lets the user pick which ones
 * are associated. Departments whose codes are in the list passed to the constructor start checked.
 * The principal department is always checked and is drawn disabled, and it is checked again after
 * the mark-all or unmark-all control runs. Pressing OK rebuilds ListaDeptosAssociados from the
 * checked items and closes the form, so the caller reads that property once the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Formularios.Controles;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    // Componente para seleção de departamentos associados a balança.
    public partial class frDeptosAssociados : frManutencaoEspecifico
    {
        /// <summary>
        /// Code of the department that must stay checked and cannot be toggled in the list.
        /// </summary>
        private int DepartamentoPrincipal;
        
        /// <summary>
        /// Holds the caller's list, or a new empty one when null was passed. After OK it is
        /// replaced by a new list, so the list object the caller passed in is not modified.
        /// </summary>
        private List<int> FListaDeptosAssociados;
        public List<int> ListaDeptosAssociados
        {
            get { return FListaDeptosAssociados; }

        }

        /// <summary>
        /// The two tag arguments are stored in Tag properties of the form and of the description
        /// caption, and the description text is shown above the list.
        /// </summary>
        public frDeptosAssociados(List<int> listaDeptosAssociados, int tagTradTela, int tagTradDescricao, string descricaoEntidade, int codigoDepartamentoPrincipal)
        {
            InitializeComponent();
            DepartamentoPrincipal = codigoDepartamentoPrincipal;
            if(listaDeptosAssociados == null)
                FListaDeptosAssociados = new List<int>();
            else
                FListaDeptosAssociados = listaDeptosAssociados;

            this.Tag = tagTradTela;
            lblDescricaoEntidade.Text = descricaoEntidade;
            lblCaptionDescricao.Tag = tagTradDescricao;
        }

        private void frDeptosBalanca_Load(object sender, EventArgs e)
        {
            try
            {
                ckLista.BorderStyle = this.EstiloBorda;
                // Loads the departments of the logged-in store. The foreach below casts each
                // AbstractTO to DepartamentoTO, so any other type throws and is handled by the
                // catch block.
                DepartamentoNegocio negocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> listaDepto = negocio.SelecionaTOs();
                List<DepartamentoTO> listaTOs = new List<DepartamentoTO>();
                foreach (DepartamentoTO to in listaDepto)
                    listaTOs.Add(to);

                // Each item shows DescricaoCombo and is keyed by Codigo. The check loop below
                // relies on GetItem returning these TOs.
                ckLista.DataSource = listaTOs;
                ckLista.DisplayMember = "DescricaoCombo";
                ckLista.ValueMember = "Codigo";
                AbstractTO item;
                // Example: with an associated list of {3, 7} and principal 5, the items with codes
                // 3, 5 and 7 end up checked. The principal is checked even when it is not in the
                // list.
                for (int i = 0; i < ckLista.ItemCount; i++)
                {
                    item = (ckLista.GetItem(i) as AbstractTO);

                    foreach (var codigoDepto in FListaDeptosAssociados)
                    {
                        if (codigoDepto == Convert.ToInt32(item.Codigo))
                        {
                            ckLista.SetItemChecked(i, true);
                            break;
                        }
                    }

                    if (Convert.ToInt32(item.Codigo) == this.DepartamentoPrincipal)
                    {
                        ckLista.SetItemChecked(i, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Collects the codes of the checked items in list order. The principal is included because
        /// it is checked and cannot be unchecked. The designer gives this button DialogResult.OK.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            FListaDeptosAssociados = new List<int>();

            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                if (ckLista.GetItemChecked(i) == true)
                {
                    AbstractTO item = (ckLista.GetItem(i) as AbstractTO);
                    FListaDeptosAssociados.Add(Convert.ToInt32(item.Codigo));
                }
            }
            this.Close();
        }

        /// <summary>
        /// Greys out the principal department's item. If the item lookup or the conversion throws,
        /// the exception is swallowed and the item keeps its default enabled state.
        /// </summary>
        private void ckLista_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            try
            {
                AbstractTO item = (ckLista.GetItem(e.Index) as AbstractTO);
                if (Convert.ToInt32(item.Codigo) == this.DepartamentoPrincipal)
                {
                    e.Enabled = false;
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Stops at the first item whose code matches the principal. If no item matches, nothing is
        /// checked.
        /// </summary>
        private void MarcaPrincipal()
        {
            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                AbstractTO item = (ckLista.GetItem(i) as AbstractTO);
                if (Convert.ToInt32(item.Codigo) == this.DepartamentoPrincipal)
                {
                    ckLista.SetItemChecked(i, true);
                    return;
                }
            }
        }

        /// <summary>
        /// Unmarking all would also uncheck the principal, so it is checked again here.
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

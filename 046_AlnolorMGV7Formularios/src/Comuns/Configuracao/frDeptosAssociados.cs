/*
 * Lets the user choose which departments of the logged-in store are associated with an entity, and
 * hands the chosen codes back through ListaDeptosAssociados. On load, every department of the
 * store is bound to a checked list, and the ones in the incoming list are pre-checked, along with
 * the principal department. The principal department's row is disabled so it stays checked, and
 * MarcaPrincipal re-checks it after the mark-all or clear-all control acts. On OK, a new list is
 * built from the checked rows and the form closes, so the caller should read the property after
 * the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using System.Reflection;



namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frDeptosAssociados : Formularios.Base.frManutencaoEspecifico
	{
        /// <summary>
        /// Holds the caller's list until OK is pressed, then a new list built from the checked
        /// rows; the caller's original list object is never modified.
        /// </summary>
        private List<int> FListaDeptosAssociados;
        /// <summary>
        /// Code of the department that is always checked and cannot be unchecked.
        /// </summary>
        private int DepartamentoPrincipal;


        public List<int> ListaDeptosAssociados {
            get
            {
                return FListaDeptosAssociados;
            }
        }

        /// <summary>
        /// A null list is replaced with an empty one, so the load loop can iterate without a null
        /// check. The two tag arguments replace the designer's translation tags for the window and
        /// the description caption.
        /// </summary>
        public frDeptosAssociados(List<int> listaDeptosAssociados, int tagTradTela, int tagTradDescricao, string descricaoEntidade, int codigoDepartamentoPrincipal)
        {
            this.InitializeComponent();
            DepartamentoPrincipal = codigoDepartamentoPrincipal;
            if (listaDeptosAssociados == null)
            {
                FListaDeptosAssociados = new List<int>();
            }
            else
            {
                FListaDeptosAssociados = listaDeptosAssociados;
            }
            Tag = tagTradTela;
            lblDescricaoEntidade.Text = descricaoEntidade;
            lblCaptionDescricao.Tag = tagTradDescricao;
        }



        private void frDeptosBalanca_Load(object sender, EventArgs e)
        {
            try
            {
                ckLista.BorderStyle = EstiloBorda;

                // The foreach below casts every returned TO to DepartamentoTO. Any exception here
                // or in the binding is logged and passed to TrataException in the catch block.
                List<AbstractTO> data   = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs();
                List<DepartamentoTO> departamentoTOs = new List<DepartamentoTO>();

                foreach (DepartamentoTO departamentoTO in data)
                {
                    departamentoTOs.Add(departamentoTO);
                }             
                
                ckLista.DataSource = departamentoTOs;
                ckLista.DisplayMember = "DescricaoCombo";
                ckLista.ValueMember = "Codigo";

                AbstractTO _TO;
                // Pre-checks each row whose code appears in the incoming list. For example, with
                // list {3, 7}, the row with code 7 is checked and the inner scan stops at the
                // match. The principal row is checked even when it is not in the list.
                for (int i = 0; i < ckLista.ItemCount; i++)
                {
                    _TO = ckLista.GetItem(i) as AbstractTO;
                    foreach (int item in FListaDeptosAssociados)
                    {
                        if (item == Convert.ToInt32(_TO.Codigo))
                        {
                            ckLista.SetItemChecked(i, true);
                            break;
                        }
                    }

                    if (Convert.ToInt32(_TO.Codigo) == DepartamentoPrincipal)
                    {
                        ckLista.SetItemChecked(i, true);
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Rebuilds the result in row order from the checked items. For example, with rows 1, 2 and
        /// 5 where 2 and 5 are checked, the result is [2, 5]; the principal is included because its
        /// row cannot be unchecked.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            AbstractTO _TO;
            FListaDeptosAssociados = new List<int>();
            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                if (ckLista.GetItemChecked(i))
                {
                    _TO = ckLista.GetItem(i) as AbstractTO;
                    FListaDeptosAssociados.Add(Convert.ToInt32(_TO.Codigo));
                }
            }
            Close();
        }

        /// <summary>
        /// Disabling the principal's row stops the user from unchecking it. Any exception is
        /// swallowed, which leaves that row enabled.
        /// </summary>
        private void ckLista_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            try
            {
                AbstractTO _TO = ckLista.GetItem(e.Index) as AbstractTO;
                if (Convert.ToInt32(_TO.Codigo) == DepartamentoPrincipal)
                {
                    e.Enabled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks the first row whose code equals DepartamentoPrincipal; if no row matches, nothing
        /// changes.
        /// </summary>
        private void MarcaPrincipal()
        {
            for (int i = 0; i < ckLista.ItemCount; i++)
            {
                AbstractTO _TO = ckLista.GetItem(i) as AbstractTO;
                if (Convert.ToInt32(_TO.Codigo) == DepartamentoPrincipal)
                {
                    ckLista.SetItemChecked(i, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Restores the principal's check after a clear-all.
        /// </summary>
        private void ucMarcaDesmarcaTodos1_onAposDesmarcar(object sender, EventArgs e)
        {
            this.MarcaPrincipal();
        }

        private void ucMarcaDesmarcaTodos1_onAposMarcar(object sender, EventArgs e)
        {
            this.MarcaPrincipal();
        }        
	}
}

using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.Comunicacao.Cadastro
{
    public partial class frTarasAssociadas : frManutencaoEspecifico
    {
        #region Propriedades

        int _taraPrincipal;

        /// <summary>
        /// The caller's list is kept by reference until OK is pressed. OK then replaces it with a
        /// new list, so the caller's original is not modified.
        /// </summary>
        List<int> _tarasAssociadas;
        /// <summary>
        /// Holds tare codes, not departments.
        /// </summary>
        public List<int> ListaDeptosAssociados
        {
            get { return this._tarasAssociadas; }
        }
        #endregion

        public frTarasAssociadas(List<int> tarasAssociadas, int tagTradDescricao, String descricaoEntidade, int taraPrincipal)
        {
            InitializeComponent();

            this._taraPrincipal = taraPrincipal;

            if (tarasAssociadas == null)
            {
                this._tarasAssociadas = new List<int>();
            }
            else
            {
                this._tarasAssociadas = tarasAssociadas;
            }
            lblDescricaoEntidade.Text = descricaoEntidade;
            this.lblCaptionDescricao.Tag = tagTradDescricao;
        }

        private void frTarasAssociadas_Load(object sender, EventArgs e)
        {
            try
            {
                this.ckLista.BorderStyle = this.EstiloBorda;
                List<AbstractTO> listaDeptos = null;
                // Only tares of the logged-in store are listed.
                using (TaraNegocio tarasN = new TaraNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    listaDeptos = tarasN.SelecionaTOs();
                List<TaraTO> ltTO = new List<TaraTO>();
                // Each item is cast to TaraTO. Any other type throws, and the error is logged and
                // handled below.
                foreach (TaraTO to in listaDeptos)
                    ltTO.Add(to);
                this.ckLista.DataSource = ltTO;
                this.ckLista.DisplayMember = "DescricaoCombo";
                this.ckLista.ValueMember = "Codigo";


                AbstractTO TO;

                for (int indice = 0; indice < this.ckLista.ItemCount; indice++)
                {
                    TO = (this.ckLista.GetItem(indice) as AbstractTO);

                    foreach (int depAssociado in this._tarasAssociadas)
                    {
                        if (depAssociado == Convert.ToInt32(TO.Codigo))
                        {
                            this.ckLista.SetItemChecked(indice, true);
                            break;
                        }
                    }
                    // The main tare is checked even when it is missing from the associated list.
                    if (Convert.ToInt32(TO.Codigo) == this._taraPrincipal)
                    {
                        this.ckLista.SetItemChecked(indice, true);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }

        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Rebuilt from the checked items. The main tare is always included, because it cannot
            // be unchecked.
            _tarasAssociadas = new List<int>();
            {

                AbstractTO TO;
                for (int indice = 0; indice < this.ckLista.ItemCount; indice++)
                    if (this.ckLista.GetItemChecked(indice))
                    {
                        TO = (this.ckLista.GetItem(indice) as AbstractTO);
                        _tarasAssociadas.Add(Convert.ToInt32(TO.Codigo));
                    }
            }
            this.Close();
        }

        private void ckLista_GetItemEnabled(object sender, DevExpress.XtraEditors.Controls.GetItemEnabledEventArgs e)
        {
            // Disabling the main tare's item keeps the user from unchecking it.
            if (Convert.ToInt32(((this.ckLista.GetItem(e.Index)) as AbstractTO).Codigo) == _taraPrincipal)
            {
                e.Enabled = false;
            }
        }

        /// <summary>
        /// Re-checks the main tare after the mark-all or unmark-all control runs, since unmarking
        /// all would clear it. If no item has that code, nothing changes.
        /// </summary>
        private void MarcaPrincipal()
        {
            for (int indice = 0; indice < this.ckLista.ItemCount; indice++)
            {
                if (Convert.ToInt32(((this.ckLista.GetItem(indice)) as AbstractTO).Codigo) == _taraPrincipal)
                {
                    this.ckLista.SetItemChecked(indice, true);
                    break;
                }
            }
        }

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

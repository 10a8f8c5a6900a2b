/*
 * Shows the transmission state of one store in the embedded ucEstadoTransmissao control. The store
 * is either the logged store, fixed at construction, or one picked from a store combo. Every store
 * switch and every close stops the control with Encerra. A new store is always set through
 * UnidadeNegocio before Inicializa is called.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frConsultarEstadoTransmissao : Form
    {
        bool podeFechar = false;
        public frConsultarEstadoTransmissao(bool exibeCancelar = true, bool ExibeComboLojas = false)
        {
            InitializeComponent();
            Tag = 116700;
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            if (ExibeComboLojas)
            {
                CarregaLojas();
            }
            else
            {
                ucEstadoTransmissao.UnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                ucEstadoTransmissao.Inicializa();
            }
            // The store panel is shown only in combo mode; otherwise the logged store cannot be
            // changed.
            pnlLoja.Visible = ExibeComboLojas;

            ucEstadoTransmissao.ExibeBotaoCancelarCarga = exibeCancelar;
        }

        private void CarregaLojas()
        {
            // The previous selection is read before the combo is rebound, so it can be restored.
            // On the first call from the constructor the combo is still empty, so this is null and
            // the first store is chosen.
            object codigoLoja = cbLojas.SelectedValue;
            cbLojas.DataSource = LojaNegocio.RetornaListaSomenteLojas("");
            cbLojas.DisplayMember = "DescricaoTO";
            cbLojas.ValueMember = "Codigo";
            if (codigoLoja != null)
            {
                try
                {
                    cbLojas.SelectedValue = codigoLoja;
                }
                catch
                {
                    // If restoring the earlier code throws, the first store is selected instead.
                    cbLojas.SelectedIndex = 0;
                }
            }
            else
            {
                if (cbLojas.Items.Count > 0) cbLojas.SelectedIndex = 0;
            }
        }

        private void frConsultarEstadoTransmissao_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, including the window's close box, so the control is
            // stopped however the form is closed.
            ucEstadoTransmissao.Encerra();
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            podeFechar = true;
            ucEstadoTransmissao.Encerra();
            Close();

        }

        private void frConsultarEstadoTransmissao_Load(object sender, EventArgs e)
        {
        }

        private void cbLojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The control for the old store is stopped before the new one is set. SelectedIndex is
            // -1 when nothing is selected, and the control then stays stopped.
            ucEstadoTransmissao.Encerra();
            if (cbLojas.SelectedIndex != -1)
            {
                ucEstadoTransmissao.UnidadeNegocio = (cbLojas.SelectedItem as LojaTO).CodigoInt;
                ucEstadoTransmissao.Inicializa();
            }
        }
    }
}

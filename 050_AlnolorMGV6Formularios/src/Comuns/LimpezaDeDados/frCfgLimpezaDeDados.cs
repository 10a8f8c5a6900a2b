/*
 * Edits the automatic transaction-cleanup setting for the logged-in store. On Load and on Cancel,
 * carregaDados reads the stored day count through TabelasParaLimpezaNegocio and sets the checkbox
 * and the day field from it. The checkbox turns the day field on or off. On save, the count is
 * written back, or -1 when the box is clear, and the form then closes.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.Componentes.Logger;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;

namespace Alnolor.MGV6.Formularios.Comuns.LimpezaDeDados
{
    public partial class frCfgLimpezaDeDados : frManutencaoEspecifico
    {
        public frCfgLimpezaDeDados()
        {
            InitializeComponent();
        }

        private void chkLimpezaAutomatica_CheckedChanged(object sender, EventArgs e)
        {
            // The day field accepts input only while automatic cleanup is on. The designer starts
            // it disabled.
            txtQtdeDias.Enabled = chkLimpezaAutoTransacoes.Checked;
        }

        private void frCfgLimpezaDeDados_OnSalvar(object sender, EventArgs e)
        {
            // A checked box with 0 days shows message 115042 and saves nothing. The field has no
            // minimum set, so its lower bound of 0 lets that value through.
            if (chkLimpezaAutoTransacoes.Checked && Convert.ToInt32(txtQtdeDias.Value) <= 0)
            {
                Mensagem.Erro(this, 115042);
                return;
            }

            try
            {
                using (TabelasParaLimpezaNegocio tpl = new TabelasParaLimpezaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // Example: checked with 30 days writes 30. Unchecked writes -1, whatever the
                    // field shows.
                    int qtdDiasAntes = chkLimpezaAutoTransacoes.Checked ? Convert.ToInt32(txtQtdeDias.Value) : -1;
                    tpl.AtulizaLimpezaAutomaticaTransacoes(qtdDiasAntes);
                    Close();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the form stays open because Close
                // is never reached.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente, null);
                MostraMensagem(ex.Message);
            }
        }

        private void frCfgLimpezaDeDados_Load(object sender, EventArgs e)
        {
            carregaDados();
        }

        private void carregaDados()
        {
            try
            {
                using (TabelasParaLimpezaNegocio tpl = new TabelasParaLimpezaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    string tabela = "TBL_TAG";
                    int codigo = 115356;
                    // If no record is found, the controls keep their current values.
                    if (tpl.Localiza(tabela, codigo.ToString(), true))
                    {
                        // A stored count of 0 or less reads as disabled. Setting Checked raises
                        // CheckedChanged when the state changes, which enables or disables
                        // txtQtdeDias before its value is set.
                        chkLimpezaAutoTransacoes.Checked = tpl.Entidade.DiasAntesDeApagar > 0;
                        if (chkLimpezaAutoTransacoes.Checked)
                            txtQtdeDias.Value = tpl.Entidade.DiasAntesDeApagar;
                        else
                            txtQtdeDias.Value = Decimal.Zero;
                    }
                }
            }
            catch (Exception exc)
            {
                TrataException(exc);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Cancel reloads the stored values into the controls, which throws away any unsaved
            // edits.
            carregaDados();
        }
    }
}

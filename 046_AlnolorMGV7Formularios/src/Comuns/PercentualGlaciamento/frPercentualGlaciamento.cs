/*
 * Edits glaciation percentage records through FPercentualGlaciamentoNegocio, which is also
 * navGeral's Cadastro. It follows the same fill and before-save flow as other maintenance forms,
 * with a masked numeric editor for the percentage. Loading sets up the buttons and each activation
 * puts focus in the search box. The fill handler writes the editor before it picks the navigator
 * state. This order matters because any change to the percentage text switches the navigator into
 * edit state.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Formularios.Comuns.PercentualGlaciamento
{
    public partial class frPercentualGlaciamento : frManutencaoCad
    {
        PercentualGlaciamentoNegocio FPercentualGlaciamentoNegocio;

        public frPercentualGlaciamento()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the base form's border style replaces the
            // Office2003 border set there.
            this.txtPercentual.BorderStyle = base.EstiloBorda;
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                ErrorProviderCad.Clear();

                if (!FPercentualGlaciamentoNegocio.ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                bool ValidaForm = ValidaDados();
                if (!ValidaForm)
                {
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }
                else
                {
                    FPercentualGlaciamentoNegocio.Codigo = this.txtCodigo.Text;
                    FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Codigo = this.txtCodigo.Text;
                    FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Descricao = this.txtDescricao.Text;
                    // Convert.ToDecimal uses the current culture, and empty text throws into the
                    // catch below, which cancels the save. Math.Round uses banker's rounding, so
                    // 12.345 is stored as 12.34.
                    FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Percentual = Math.Round(Convert.ToDecimal(this.txtPercentual.Text), 2);
                    FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Data = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the Erro category, and the save is cancelled.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                this.navGeral.CancelaProximaAcao = true;
                this.TrataException(ex);
            }
        }

        private void frPercentualGlaciamento_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            this.txtCodigo.Text = FPercentualGlaciamentoNegocio.Codigo;
            this.txtDescricao.Text = FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Descricao;
            // The value is left-padded with zeros to six characters, so a value printing as 5,50
            // is shown as 005,50.
            this.txtPercentual.Text = Math.Round(FPercentualGlaciamentoNegocio.FPercentualGlaciamentoTO.Percentual, 2).ToString(System.Globalization.CultureInfo.CurrentCulture).PadLeft(6, '0');

            // With no code loaded, the navigator goes to its empty state. Otherwise it goes to
            // browse state. Either call overrides the edit state caused by the write above.
            if (txtCodigo.Text.Trim().Equals(string.Empty))
                navGeral.EstadoVazio();
            else
                navGeral.EstadoNavegacao();
        }

        private void frPercentualGlaciamento_Load(object sender, EventArgs e)
        {
            // Keeps ConfiguraBotoes from running inside the designer.
            if (!this.DesignMode)
            {
                this.ConfiguraBotoes(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum.AIC_GLACIAMENTO, true);
            }
        }

        private void txtPercentual_Enter(object sender, EventArgs e)
        {
            // Selecting all text means typed digits replace the whole value instead of inserting
            // into it.
            txtPercentual.SelectAll();
        }

        private void txtPercentual_Click(object sender, EventArgs e)
        {
            txtPercentual.SelectAll();
        }

        private void txtPercentual_TextChanged(object sender, EventArgs e)
        {
            // Every text change, including the programmatic one in the fill handler, marks the
            // record as being edited.
            this.navGeral.EstadoInsercaoEdicao();
        }

        private void frPercentualGlaciamento_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, not just the first, so returning to the form always lands
            // in the search field.
            this.txtCmpPesquisa.Focus();
        }
    }
}

/*
 * Edits keyboard model records through FModeloTecladoNegocio, which the designer also gives to
 * navGeral as its Cadastro, so the navigator and these handlers work on one business object and
 * its FModeloTecladoTO. When a record is shown, the fill handler copies the transfer object into
 * the text boxes. Before a save, the form checks the connection, validates, and copies the boxes
 * back. After an insert, it asks for the next free code. Any failed step sets CancelaProximaAcao
 * so the navigator stops the pending action.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

using Alnolor.MGV7.Comuns;
using Utils = Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.ModeloDeTeclado
{
    public partial class frModeloTeclado : frManutencaoCad
    {
        /// <summary>
        /// Created and configured in InitializeComponent with table tbModeloTeclado and key
        /// MTC_CODIGO.
        /// </summary>
        private ModeloTecladoNegocio FModeloTecladoNegocio;

        public frModeloTeclado()
        {
            InitializeComponent();
        }

        private void frModeloTeclado_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            txtCodigo.Text = FModeloTecladoNegocio.FModeloTecladoTO.Codigo.ToString();
            txtDescricao.Text = FModeloTecladoNegocio.FModeloTecladoTO.Descricao;
            txtObservacao.Text = FModeloTecladoNegocio.FModeloTecladoTO.Observacoes;
            // Shown as day/month/year, a dash, then 24-hour time; the box is disabled and read
            // only, so this value is only displayed.
            txtDataAlteracao.Text = FModeloTecladoNegocio.FModeloTecladoTO.Data.ToString("dd/MM/yyyy - HH:mm");

            navGeral.EstadoNavegacao();
        }

        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                ErrorProviderCad.Clear();

                // A failed connection check cancels the save before any field is copied into the
                // transfer object.
                if (!FModeloTecladoNegocio.ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }

                bool ValidaForm = ValidaDados();
                if (!ValidaForm)
                {
                    // On failed validation, message 998 is shown and the save is cancelled with
                    // the transfer object untouched.
                    MostraMensagem(int.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }
                else
                {
                    // The code goes to both the business object and its transfer object, and Data
                    // takes the save time rather than anything typed.
                    FModeloTecladoNegocio.Codigo = this.txtCodigo.Text;
                    FModeloTecladoNegocio.FModeloTecladoTO.Codigo = this.txtCodigo.Text;
                    FModeloTecladoNegocio.FModeloTecladoTO.Descricao = this.txtDescricao.Text;
                    FModeloTecladoNegocio.FModeloTecladoTO.Observacoes = this.txtObservacao.Text;
                    FModeloTecladoNegocio.FModeloTecladoTO.Data = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under the PDV category, and the save is cancelled.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.PDV, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                this.navGeral.CancelaProximaAcao = true;
                this.TrataException(ex);
            }
        }

        private void navGeral_AposIncluir(object sender, EventArgs e)
        {
            if (!FModeloTecladoNegocio.ValidaConexao(true))
            {
                navGeral.CancelaProximaAcao = true;
                ErroConexao();
                return;
            }
            // txtCodigo is disabled, so a new record's code comes only from here.
            this.txtCodigo.Text = this.navGeral.Cadastro.ProximoCodigoParaCadastro().ToString();
        }

    }
}

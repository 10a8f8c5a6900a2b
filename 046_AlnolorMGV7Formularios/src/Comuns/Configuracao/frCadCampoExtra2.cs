/*
 * Edits the records of table "tbCE2" through FCampoExtra2Negocio, which navGeral drives as its
 * Cadastro. The business object pushes each current record onto the screen through
 * OnDadoAtualizado and clears it through OnCadastroVazio. NavGeral_AntesDeSalvar copies the fields
 * back and pads the text to 56-character lines. The alignment buttons share FAlinhamentoTexto with
 * AlinhaTexto, and every change to txtDados updates the line count on screen. The constructor must
 * run InitializeComponent before assigning navGeral.Cadastro, because that call creates
 * FCampoExtra2Negocio and wires every event handler used below.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using DevExpress.XtraGrid.Columns;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadCampoExtra2 : frManutencao
    {
        #region " Declarações "

        /// <summary>
        /// Alinhamento do dado corrente
        /// </summary>
        private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;

        #endregion

        #region " Construtores "

        /// <summary>
        /// Cconstrutor
        /// </summary>
        public frCadCampoExtra2()
        {
            try
            {
                // This call creates FCampoExtra2Negocio and attaches the navigator and business
                // events. The next line would assign null to navGeral.Cadastro if it ran first.
                InitializeComponent();

                navGeral.Cadastro = FCampoExtra2Negocio;

                // Replaces the TagErro of 0 that InitializeComponent gives txtDados.
                txtDados.TagErro = Convert.ToInt32("20005");
            }
            catch (Exception ex)
            {
                // Every handler here follows this pattern: log the exception with the current
                // user's code, then hand it to TrataException. Nothing is rethrown, so a failure
                // here leaves the form open but only partly set up.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }
        #endregion

        private void frCadCampoExtra2_Load(object sender, EventArgs e)
        {
            // The check keeps ConfiguraBotoes from running while the form is shown in the Visual
            // Studio designer.
            if (!DesignMode)
            {
                ConfiguraBotoes(TipoDadoEnum.AIC_CAMPO_EXTRA_2, true);
            }
        }

        #region " Eventos "
        private void campoExtra2Negocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows the current time in the same "dd/MM/yyyy - HH:mm" format used for stored records.
        /// It sets the line count to "0" and disables both alignment buttons, which stay off until
        /// NavGeral_AposIncluir turns them on again.
        /// </summary>
        private void LimpaCampos()
        {
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtCodigo.Text = string.Empty;
            txtDados.Text = string.Empty;
            txtNumeroLinhas.Text = 0.ToString();
            txtObservacao.Text = string.Empty;
            btnTextoCentralizado.Enabled = false;
            btnTextoEsquerda.Enabled = false;
        }

        private void campoExtra2Negocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = FCampoExtra2Negocio.Codigo;
                txtObservacao.Text = FCampoExtra2Negocio.Observacao.ToString();
                txtNumeroLinhas.Text = FCampoExtra2Negocio.NumeroLinhas.ToString();
                // Dados is rebuilt for display with width 56, the stored NumeroLinhas and CRLF.
                // The width 56 matches QuantidadeCaracteresPorLinha on the txtDados validation
                // provider and the width used when saving.
                txtDados.Text = Formatacao.InsereQuebraDeLinha(FCampoExtra2Negocio.Dados, 56, FCampoExtra2Negocio.NumeroLinhas, "\r\n");
                txtData.Text = FCampoExtra2Negocio.Data.ToString("dd/MM/yyyy - HH:mm");
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        private void campoExtra2Negocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void campoExtra2Negocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                // Setting CancelaProximaAcao stops navGeral's pending save. The connection is
                // checked first, so a lost connection shows ErroConexao and never message 998.
                if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }                

                if (!ValidaDados())
                {
                    MostraMensagem(Int32.Parse("998"));
                    navGeral.CancelaProximaAcao = true;
                    return;
                }

                // The fields are copied into the business object only after both checks pass, so a
                // cancelled save leaves it untouched.
                FCampoExtra2Negocio.Codigo = txtCodigo.Text;
                FCampoExtra2Negocio.Observacao = Convert.ToString(txtObservacao.Text);
                // The count comes from the TextBox lines. For example, "AB\r\nCD" gives 2, while
                // empty text gives 0, even though txtNumeroLinhas shows 1 in that case.
                FCampoExtra2Negocio.NumeroLinhas = txtDados.Lines.Length;
                // Each line is padded with spaces on the right up to 56 characters and joined with
                // CRLF before it is stored.
                FCampoExtra2Negocio.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56, "\r\n");
                // The date is stamped at save time, so it changes on every save and does not keep
                // the date the record was created.
                FCampoExtra2Negocio.Data = DateTime.Now;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
                // Cancelling here keeps navGeral from saving a record whose fields were only
                // partly copied.
                navGeral.CancelaProximaAcao = true;
            }
        }

        #endregion

        #region " Métodos Externos"
        /// <summary>
        ///     Retorna a quantidade de registros na tabela
        /// </summary>
        /// <returns></returns>
        public override int ObtemQuantidadeRegistros()
        {
            // The count is requested from whatever navGeral holds as Cadastro, which the
            // constructor sets to FCampoExtra2Negocio.
            INegocio lINegocio = (INegocio)(object)navGeral.Cadastro;

            return lINegocio.ContaRegistros();
        }
        #endregion

        #region " Eventos "
        private void NavGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        private void btnTextoEsquerda_Click(object sender, EventArgs e)
        {
            try
            {
                // On empty text the button does nothing. Otherwise the navigator is put into
                // insert/edit state before the text is realigned, so the change counts as an edit.
                if (!string.IsNullOrEmpty(txtDados.Text))
                {
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
                    AlinhaTexto();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        private void btnTextoCentralizado_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(txtDados.Text))
                {
                    navGeral.EstadoInsercaoEdicao();
                    FAlinhamentoTexto = TipoAlinhamentoEnum.Central;
                    AlinhaTexto();
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }
        #endregion

        private void AlinhaTexto()
        {
            // The whole text is rewritten at width 56 in the chosen alignment. Setting Text raises
            // txtDados_TextChanged, which refreshes the line count.
            txtDados.Text = Formatacao.AlinharTexto(txtDados.Text, 56, FAlinhamentoTexto, "\r\n");
        }

        #region " Métodos Externos "
        public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
        {
            frPesquisaAvancada lFormulario = null;

            try
            {
                LeitorXmlPesquisaAvancada lLeitorXml = new LeitorXmlPesquisaAvancada();
                // The search layout is read from "XMLCampoExtra2.xml". The search gets its own
                // CampoExtra2Negocio for the logged-in store, not the form's FCampoExtra2Negocio.
                // If any step throws, the method returns null.
                PesquisaAvancadaVO lPesquisaAvancadaVO = lLeitorXml.ObtemPesquisaAvancada("XMLCampoExtra2.xml");

                CampoExtra2Negocio lCampoExtraNegocio = new CampoExtra2Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                lFormulario = new frPesquisaAvancada(lPesquisaAvancadaVO);
                lFormulario.ObjetoNegocio = lCampoExtraNegocio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }

            return lFormulario;
        }
        #endregion

        private void txtDados_TextChanged(object sender, EventArgs e)
        {
            // Empty text shows a count of 1 rather than 0.
            if (txtDados.Lines.Length != 0)
                txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
            else
                txtNumeroLinhas.Text = 1.ToString();
        }

        private void NavGeral_AposIncluir(object sender, EventArgs e)
        {
            try
            {
                // Only this handler enables the alignment buttons. OnDadoAtualizado leaves them as
                // they are, and LimpaCampos disables them.
                btnTextoCentralizado.Enabled = true;
                btnTextoEsquerda.Enabled = true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            try
            {
                // The Int32 round trip removes the optional leading zero that the pattern
                // "0?[1-9][0-9]*" allows, so "042" becomes "42". txtCodigo is unlinked from
                // navGeral while its text is rewritten, then linked again. Text that is not
                // numeric throws and goes to the catch.
                if (!string.IsNullOrEmpty(txtCodigo.Text))
                {
                    Int32 lCodigo = Convert.ToInt32(txtCodigo.Text);

                    txtCodigo.ControleNavegacao = null;
                    txtCodigo.Text = lCodigo.ToString();
                    txtCodigo.ControleNavegacao = navGeral;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ExceptionWindows, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataException(ex);
            }
        }

        private void navGeral_AposExcluir(object sender, EventArgs e)
        {
            // Excluding a record logs CampoExtraExcluido for the logged-in store. The situation
            // value CadastroDeCampoExtraAlterado is the same one the alteration handler below
            // uses.
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.CampoExtraExcluido, RetornoMsgLogEnum.TratadoSucesso, LogAlnolorMessageSituacaoEnum.CadastroDeCampoExtraAlterado);
        }

        private void FCampoExtra2Negocio_onAposAlterar(object sender, EventArgs e)
        {
            LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.CampoExtraAlterado, RetornoMsgLogEnum.TratadoSucesso, LogAlnolorMessageSituacaoEnum.CadastroDeCampoExtraAlterado);
        }

        /// <summary>
        /// Releases the components container, if there is one, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Runs the login dialog: it collects a user and password, passes them to AcessoSistemaNegocio and
 * reports the outcome through DialogResult (OK, Cancel, or Retry after a password change). Load
 * decides whether the credential panel is shown: only in central mode, and only when the current
 * security policy turns on access control. The OK handler turns login exceptions into actions:
 * change the password, warn about a coming expiry, or show the error. NecessitaTrocarSenha is left
 * for the caller to read once the dialog closes.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Formularios.Acesso
{
    #region usings

    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.Utils;
    using Negocio.Persistencia;
using Logger = Alnolor.Componentes.Logger;

    #endregion

    public partial class frLogin : frAcessoBase
    {
        #region Atributos

        /// <summary>
        /// Made in the constructor and kept for the whole dialog; Load cancels the dialog when it
        /// is still null.
        /// </summary>
        private AcessoSistemaNegocio FAcessoSistemaNegocio;
        #endregion

        #region Propriedades

       
        /// <summary>
        /// Set to true when the password-change dialog opens; reset to false only when that dialog
        /// returns OK, so it stays true if the user cancels the change.
        /// </summary>
        public bool NecessitaTrocarSenha { get; set; }
        #endregion

        #region Construtor/Destrutor

        public frLogin()
        {
            try
            {
                NecessitaTrocarSenha = false;
                InitializeComponent();
                // If this throws after InitializeComponent succeeded, the field stays null, and
                // Load later sees that and cancels.
                FAcessoSistemaNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            }
            catch (Exception vException)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, vException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, Funcoes.TrataErro(vException));
                DialogResult = DialogResult.Cancel;
            }
        }

        #endregion

        #region Metodos

        #region Eventos

        #region Eventos na tela de Login

        private void frLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // Worked case: the business object's constructor threw, so the field is null; the
                // dialog is cancelled here before any control or database work runs.
                if (FAcessoSistemaNegocio == null)
                {
                    DialogResult = DialogResult.Cancel;
                    return;
                }
                txtLogin.Clear();
                txtSenha.Clear();
                int vCodMenu;
                FuncoesFormularios.RetornaTituloTelaPrincipal(out vCodMenu);
                Tag = vCodMenu;

                
                // Outside central mode ConfiguraOpcaoUsuarioSenha is skipped, so the panel keeps
                // its designer default of visible and credentials are always asked for.
                if (InformacoesMGV.ModoCentral)
                {
                    Tag = 40006;
                    ConfiguraOpcaoUsuarioSenha();
                }
                else
                {
                    Tag = 40000;
                }               
                // Runs after both Tag assignments, so translation sees the final Tag value.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (NegocioException vException)
            {
                MostraMensagem(vException.Message);
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception vException)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, vException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, Funcoes.TrataErro(vException));
                DialogResult = DialogResult.Cancel;
            }
        }

        #region Botões da tela de Login

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel is hidden only when the security policy turns access control off; then
                // OK closes the dialog without checking any credentials.
                if (pnlUserSenha.Visible)
                {
                    List<Control> vDados = new List<Control>();
                    vDados.Add(txtLogin);
                    vDados.Add(txtSenha);

                    if (ValidaDados(vDados))
                    {
                        AntesLogar();

                        // The unit number is read again on every attempt rather than taken from
                        // the constructor.
                        FAcessoSistemaNegocio.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                        FAcessoSistemaNegocio.AcessoSistema();
                        // Reached only when AcessoSistema returns without throwing; setting
                        // DialogResult closes the modal form.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MostraMensagem(20000.ToString());
                        txtSenha.Clear();
                    }
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (PrimeiroAcessoException vException)
            {
                MostraMensagem(vException.Message);
                AlterarSenha();
            }
            catch (SenhaExpiradaException vException)
            {
                MostraMensagem(vException.Message);

                var negocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                // The expired-password path loads the user's policies by the trimmed login before
                // the change dialog opens.
                negocio.ConsultaPoliticasUsuarioLogado(txtLogin.Text.Trim());

                AlterarSenha();
            }
            catch (SenhaVaiExpirarException vException)
            {
                string vMsg = TraducaoAlnolor.ObtemInstancia().PegaTexto(vException.Message, vException.Message);
                // The number of days until expiry arrives as the message of the inner exception
                // and fills the placeholder in the translated text; the login still succeeds
                // afterwards.
                string vQtdDiasExpiracao = vException.InnerException.Message;
                Mensagem.Exclamacao(this, string.Format(vMsg, vQtdDiasExpiracao));
                DialogResult = DialogResult.OK;
            }
            catch (NegocioException vException)
            {
                MostraMensagem(vException.Message);
                txtSenha.Clear();
            }
            catch (Exception vException)
            {
                txtSenha.Clear();
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, vException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, Funcoes.TrataErro(vException));
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception vException)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, vException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                Mensagem.Erro(this, Funcoes.TrataErro(vException));
            }
        }

        #endregion

        #endregion

        #endregion

        #region Métodos

        #region Métodos gerais/específicos do formulário
        /// <summary>
        /// Copies the text exactly as typed into the business object; AlterarSenha later reads
        /// Login back from it.
        /// </summary>
        private void AntesLogar()
        {
            FAcessoSistemaNegocio.Login = txtLogin.Text;
            FAcessoSistemaNegocio.Senha = txtSenha.Text;
        }

        /// <summary>
        /// Asks the current security policy whether access control is used and shows or hides the
        /// credential panel to match.
        /// </summary>
        private void ConfiguraOpcaoUsuarioSenha()
        {
            try
            {
                FAcessoSistemaNegocio.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                using (PoliticaSegurancaNegocio vPoliticasDeSeguranca = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    vPoliticasDeSeguranca.CarregaPoliticaSegurancaAtual();
                    bool vUtilizacaoUsuario = vPoliticasDeSeguranca.FPoliticaSegurancaTO.UtilizaControleAcesso;
                    pnlUserSenha.Visible = vUtilizacaoUsuario;
                    if (vUtilizacaoUsuario)
                    {
                        //Garante que o foco inicie no campo texto
                        txtLogin.Focus();
                    }
                }
            }
            catch
            {
                // If the policy cannot be read, the panel is forced visible, so the login still
                // asks for credentials instead of letting anyone through.
                pnlUserSenha.Visible = true;
                Mensagem.Erro(this, "Impossível consultar o servidor de banco de dados!");
            }
        }

        private void AlterarSenha()
        {
            // Stays true unless the change dialog below returns OK.
            NecessitaTrocarSenha = true;
            var vAltSenha = new frAlterarSenha();
            vAltSenha.Senha_Negocio.Login = FAcessoSistemaNegocio.Login;

            if (vAltSenha.ShowDialog(this) == DialogResult.OK)
            {
                this.NecessitaTrocarSenha = false;
                
                UsuarioNegocio vUsuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                // Only the last-access date is updated here, for the login that triggered the
                // change.
                vUsuarioNegocio.FUsuarioTO.Login = FAcessoSistemaNegocio.Login;

                vUsuarioNegocio.AtualizaDataUltimoAcesso();
            }
            vAltSenha.Dispose();

            // Retry closes the modal login whether or not the password was changed; the password
            // box is still cleared after this line.
            DialogResult = DialogResult.Retry;
            txtSenha.Text = string.Empty;
            txtSenha.Focus();
        }
        #endregion

        #region Métodos de eventos

        /// <summary>
        /// KeyPress fires before the typed character reaches Text, so the error is cleared only
        /// once the box already held text. For example, the first key in an empty box leaves the
        /// error; the second clears it.
        /// </summary>
        private void txtSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Enter goes through the same path as the OK button; the handler does not use
                // sender.
                btnOK_Click(sender, e);
            }
            if (txtSenha.Text.Trim() != string.Empty)
            {
                FErrorProvider.SetError(txtSenha, string.Empty);
            }
        }

        private void txtUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnOK_Click(sender, e);
            }
            if (txtLogin.Text.Trim() != string.Empty)
            {
                FErrorProvider.SetError(txtLogin, string.Empty);
            }
        }

        private void cbLoja_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnOK_Click(sender, e);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Puts focus on the password when it already has text, for example when the form is shown
        /// again after the forgot-password dialog; otherwise on the login box. Neither focus call
        /// is made when the panel is hidden.
        /// </summary>
        private void frLogin_Activated(object sender, EventArgs e)
        {
            if (pnlUserSenha.Visible && txtSenha.Visible && txtSenha.Text.Trim().Length > 0)
            {
                txtSenha.Focus();
            }
            else if (pnlUserSenha.Visible && txtLogin.Visible)
            {
                txtLogin.Focus();
            }
        }

        private void btnEsquciMinhaSenha_Click(object sender, EventArgs e)
        {
            frDigitacaoDadosEsqueciSenha dadosEsqueciSenhaFrame = new frDigitacaoDadosEsqueciSenha();
            // Fills in the user on the recovery form only when a login has been typed.
            if (!string.IsNullOrEmpty(this.txtLogin.Text))
            {
                dadosEsqueciSenhaFrame.txtUsuario.Text = this.txtLogin.Text;
            }
            // The login form is hidden while the recovery dialog runs without an owner, then
            // disposed and shown again, which raises Activated.
            this.Hide();
            dadosEsqueciSenhaFrame.ShowDialog();
            dadosEsqueciSenhaFrame.Dispose();
            this.Show();
        }
        #endregion
    }
}

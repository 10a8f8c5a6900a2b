/*
 * Login dialog that reports its outcome through DialogResult. It returns OK after a successful
 * AcessoSistema call, when access control is off, or when a password is about to expire; Cancel on
 * cancel or set-up failure; and Retry after a forced password change. Load clears the fields and
 * picks the title Tag. In central mode it also shows the user and password panel only when the
 * security policy uses access control. btnOK copies the entered credentials into
 * FAcessoSistemaNegocio and maps each exception raised to a message, a password change or a
 * cleared password.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Acesso
{
    public partial class frLogin : frAcessoBase
    {
        /// <summary>
        /// Created once per dialog for the store or matrix code; AntesLogar fills its Login and
        /// Senha before each attempt.
        /// </summary>
        private AcessoSistemaNegocio FAcessoSistemaNegocio;

        /// <summary>
        /// True while the password-change dialog is open or after it was left without OK; reset to
        /// false when the change succeeds.
        /// </summary>
        public bool NecessitaTrocarSenha { get; set; }

        public frLogin()
        {
            try
            {
                NecessitaTrocarSenha = false;
                InitializeComponent();
                FAcessoSistemaNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exc,
                                  GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);

                Alnolor.MGV6.Comuns.Mensagem.Erro(this, Funcoes.TrataErro(exc));
                // FAcessoSistemaNegocio stays null when this block is reached after its
                // constructor threw, so the dialog is ended with Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void frLogin_Load(object sender, EventArgs e)
        {
            try
            {
                txtLogin.Clear();
                txtSenha.Clear();

                int num;
                // Either branch below then overwrites this Tag, so translation sees 40006 in
                // central mode and 40000 otherwise.
                FuncoesFormularios.RetornaTituloTelaPrincipal(out num);
                this.Tag = num;

                if (InformacoesMGV.ModoCentral)
                {
                    this.Tag = 40006;
                    // Outside central mode this is not called and the panel keeps its designer
                    // visibility, so credentials are always asked for.
                    this.ConfiguraOpcaoUsuarioSenha();//Opção 6 - Configuração da Política de Usuário e Senha 
                }
                else
                    this.Tag = 40000;

                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            }
            catch (ImpossivelAcessarBancoDeDadosException)
            {
                ErroConexao();
            }
            catch (NegocioException exc)
            {
                MostraMensagem(exc.Message);
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exc,
                                  GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);

                Alnolor.MGV6.Comuns.Mensagem.Erro(this, Funcoes.TrataErro(exc));
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With the panel hidden (the policy has no access control), OK succeeds without
                // any credential check.
                if (pnlUserSenha.Visible)
                {
                    List<Control> ControlesParaValidar = new List<Control>();
                    ControlesParaValidar.Add(txtLogin);
                    ControlesParaValidar.Add(txtSenha);
                    // ValidaDados checks both boxes; on failure the password is cleared and the
                    // user stays on the form.
                    if (this.ValidaDados(ControlesParaValidar))
                    {
                        this.AntesLogar();
                        // Set on every attempt; the only other assignment is in
                        // ConfiguraOpcaoUsuarioSenha, which runs only in central mode.
                        FAcessoSistemaNegocio.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                        FAcessoSistemaNegocio.AcessoSistema();
                        // Reached only when AcessoSistema returns without throwing; each refusal
                        // arrives as one of the exceptions below.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MostraMensagem(20000.ToString());
                        txtSenha.Clear();
                    }
                }
                else
                    DialogResult = DialogResult.OK;
            }
            catch (PrimeiroAcessoException exc)
            {
                MostraMensagem(exc.Message);
                // First access and an expired password both go to AlterarSenha, which ends the
                // dialog with Retry.
                AlterarSenha();
            }
            catch (SenhaExpiradaException exc)
            {
                MostraMensagem(exc.Message);
                UsuarioNegocio objUsuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                PoliticaSegurancaUserTO politicaUsuario = objUsuarioNegocio.ConsultaPoliticasUsuarioLogado(txtLogin.Text.Trim());
                AlterarSenha();
            }
            catch (SenhaVaiExpirarException exc)
            {
                // The exception message serves as a translation key with itself as fallback, and
                // its {0} slot receives the inner exception's message; a null InnerException would
                // throw out of this handler. The login still succeeds with OK.
                String Mensagem = TraducaoAlnolor.ObtemInstancia().PegaTexto(exc.Message, exc.Message);
                String MensagemFinal = exc.InnerException.Message;
                Alnolor.MGV6.Comuns.Mensagem.Exclamacao(this, string.Format(Mensagem, MensagemFinal));
                DialogResult = DialogResult.OK;
            }
            catch (NegocioException exc)
            {
                MostraMensagem(exc.Message);
                txtSenha.Clear();
            }
            catch (Exception exc)
            {
                // Unexpected errors are logged and shown; only the password is cleared so the
                // login can be retried.
                txtSenha.Clear();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exc,
                                 GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                 InformacoesMGV.CodigoUsuarioCorrente, null);

                Alnolor.MGV6.Comuns.Mensagem.Erro(this, Alnolor.MGV6.Comuns.Utils.Funcoes.TrataErro(exc));
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult already closes a modal dialog; Close also covers a modeless
                // display.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, exc,
                                  GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente, null);

                Alnolor.MGV6.Comuns.Mensagem.Erro(this, Alnolor.MGV6.Comuns.Utils.Funcoes.TrataErro(exc));
            }
        }

        private void AntesLogar()
        {
            // Values are passed as typed; txtLogin is uppercased by its CharacterCasing and the
            // password is not altered.
            FAcessoSistemaNegocio.Login = txtLogin.Text;
            FAcessoSistemaNegocio.Senha = txtSenha.Text;
        }

        private void ConfiguraOpcaoUsuarioSenha()
        {
            try
            {
                FAcessoSistemaNegocio.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();

                using (PoliticaSegurancaNegocio objPoliticaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    objPoliticaNegocio.CarregaPoliticaSegurancaAtual();

                    bool PoliticaUsuarioAtivo = objPoliticaNegocio.FPoliticaSegurancaTO.UtilizaControleAcesso;
                    // UtilizaControleAcesso alone decides whether credentials are asked for.
                    pnlUserSenha.Visible = PoliticaUsuarioAtivo;

                    if (PoliticaUsuarioAtivo)
                        txtLogin.Focus();
                }
            }
            catch
            {
                // Any failure while loading the policy hides the panel and cancels the dialog
                // rather than allowing a login without credentials.
                pnlUserSenha.Visible = false;
                Mensagem.Erro(this, "Impossível consultar o servidor de banco de dados!");
                DialogResult = DialogResult.Cancel;
            }
        }

        private void AlterarSenha()
        {
            // Relies on FAcessoSistemaNegocio.Login, which AntesLogar set in the attempt that
            // raised the exception.
            NecessitaTrocarSenha = true;

            frAlterarSenha frAlterarSenha = new frAlterarSenha();
            frAlterarSenha.Senha_Negocio.Login = FAcessoSistemaNegocio.Login;

            DialogResult DialogAlterarSenha = frAlterarSenha.ShowDialog(this);

            if (DialogAlterarSenha == DialogResult.OK)
            {
                NecessitaTrocarSenha = false;
                UsuarioNegocio Usuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                Usuario.FUsuarioTO.Login = FAcessoSistemaNegocio.Login;
                Usuario.AtualizaDataUltimoAcesso();

            }
            // Retry is set whether or not the change succeeded, which ends a modal login dialog;
            // NecessitaTrocarSenha tells the caller which case occurred.
            DialogResult = DialogResult.Retry;
            txtSenha.Text = String.Empty;
            txtSenha.Focus();
        }

        private void txtSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter submits as if OK were clicked.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnOK_Click(sender, e);
            }
            // KeyPress fires before the typed character enters Text. For example, the first
            // character typed into an empty box leaves the error shown until the next key.
            if (txtSenha.Text.Trim() != String.Empty)
                FErrorProvider.SetError(txtSenha, String.Empty);
        }

        private void txtUsuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnOK_Click(sender, e);
            }
            if (txtLogin.Text.Trim() != String.Empty)
                FErrorProvider.SetError(txtLogin, String.Empty);
        }

        /// <summary>
        /// Enter submits the same way it does in the text boxes.
        /// </summary>
        private void cbLoja_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                btnOK_Click(sender, e);
            }
        }

        private void frLogin_Activated(object sender, EventArgs e)
        {
            // Focuses the password when it already holds text, otherwise the login, and neither
            // when the panel is hidden.
            if (pnlUserSenha.Visible && txtSenha.Visible && (txtSenha.Text.Trim().Length > 0))
                txtSenha.Focus();
            
            else if (pnlUserSenha.Visible && txtLogin.Visible)
                txtLogin.Focus();
        }
    }
}

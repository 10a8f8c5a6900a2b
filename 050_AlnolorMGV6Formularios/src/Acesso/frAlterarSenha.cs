/*
 * Dialog that lets the logged-in user change their password. It fills the read-only login and
 * store boxes from InformacoesMGV and collects the current, new and confirmation passwords. On OK
 * it copies the trimmed texts into a shared SenhaNegocio instance, whose Salva call decides the
 * outcome: success closes the dialog with DialogResult.OK, while a failure message in
 * MensagemErroCadastro is matched against translated tags to mark the offending boxes. The
 * security policy is fetched lazily for the login in txtLogin and supplies the numbers in the
 * minimum-length and history messages. TextChanged handlers clear those marks as the user types,
 * and KeyPress handlers reject spaces in the new-password boxes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Acesso
{
    public partial class frAlterarSenha : frAcessoBase
    {
        /// <summary>
        /// Cache for the policy; null means it has not been fetched yet.
        /// </summary>
        private PoliticaSegurancaUserTO FPoliticaSeguranca;
        public PoliticaSegurancaUserTO PoliticaSeguranca
        {
            get
            {
                // Se ainda não obteve a política de segurança
                if (FPoliticaSeguranca == null)
                {
                    UsuarioNegocio usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    // Queried with whatever txtLogin holds at first access, and later reads reuse
                    // that result. If the query returns null, the next access queries again.
                    FPoliticaSeguranca = usuarioNegocio.ConsultaPoliticasUsuarioLogado(this.txtLogin.Text);
                }

                return FPoliticaSeguranca;
            }
        }

        private SenhaNegocio FSenhaNegocio = null;
        /// <summary>
        /// Created on first use for the store or head-office code, then shared by
        /// frAlterarSenha_Load, which subscribes to its connection-error event, and btnOK_Click,
        /// which fills and saves it.
        /// </summary>
        public SenhaNegocio Senha_Negocio
        {
            get
            {
                // Se ainda não instanciou a senhaNegocio
                if (FSenhaNegocio == null)
                    FSenhaNegocio = new SenhaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                return FSenhaNegocio;
            }
        }

        /// <summary>
        /// Usado quando o usuário fez logoff, mas deseja trocar a senha (caso de expiração automatica da senha).
        /// Com isso, os controles são preenchidos com os dados do usuário atual, mas também não dando sessão.
        /// </summary>
        public frAlterarSenha()
        {
            // Only SqlException is caught here. InicializaControles handles its own exceptions,
            // and any other exception from InitializeComponent reaches the code creating the form.
            try
            {
                InitializeComponent();

                // Must run after InitializeComponent because it writes into txtLogin and txtLoja.
                this.InicializaControles();
            }
            catch (SqlException sqle)
            {
                LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Aplicacao,
                    sqle, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);

                Mensagem.Erro(this, Funcoes.TrataErro(sqle));
            }
        }

        #region Eventos

        void SenhaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        #endregion

        /// <summary>
        /// Prefills the read-only boxes. An empty user name or a null store leaves the matching box
        /// blank, and any exception is logged and shown instead of escaping the constructor.
        /// </summary>
        private void InicializaControles()
        {
            try
            {
                AcessoSistemaNegocio acessoNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

                string usuarioLogado = InformacoesMGV.UsuarioLogado;
                if (!string.IsNullOrEmpty(usuarioLogado))
                    txtLogin.Text = usuarioLogado;

                // txtLoja shows the store description, and that same text is later sent as
                // Senha_Negocio.Loja.
                LojaTO LojaLogada = InformacoesMGV.LojaLogada;
                if (LojaLogada != null)
                    txtLoja.Text = LojaLogada.DescricaoTO;
            }
            catch (Exception Exception)
            {
                LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Aplicacao,
                    Exception, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);

                Mensagem.Erro(this, Funcoes.TrataErro(Exception));
            }
        }

        /// <summary>
        /// Handles failures in two layers: the inner try covers Salva and its outcome, and the
        /// outer one covers trimming, validation and everything else.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed values are written back into the boxes, so the user sees them. Only
                // leading and trailing spaces are removed.
                this.txtSenhaAtual.Text = this.txtSenhaAtual.Text.Trim();
                this.txtNovaSenha.Text = this.txtNovaSenha.Text.Trim();
                this.txtConfirmacaoNovaSenha.Text = this.txtConfirmacaoNovaSenha.Text.Trim();

                // The read-only login and store boxes go to ValidaDados together with the three
                // password boxes. An exception from it skips the save and lands in the outer
                // catch.
                List<Control> listaControles = new List<Control>();
                listaControles.Add(this.txtLogin);
                listaControles.Add(this.txtSenhaAtual);
                listaControles.Add(this.txtNovaSenha);
                listaControles.Add(this.txtConfirmacaoNovaSenha);
                listaControles.Add(this.txtLoja);

                //Faz validações de preenchimento dos campos
                ValidaDados(listaControles);

                bool SenhaSalvaComSucesso = false;
                this.Senha_Negocio.NovoRegistro = false;	// Força para SALVAR caso esteja na tela Alterar Senha

                this.Senha_Negocio.Loja = txtLoja.Text;
                this.Senha_Negocio.Login = txtLogin.Text;
                this.Senha_Negocio.NovaSenha = txtNovaSenha.Text;
                this.Senha_Negocio.SenhaAtual = txtSenhaAtual.Text;
                this.Senha_Negocio.ConfirmacaoNovaSenha = txtConfirmacaoNovaSenha.Text;

                // Removes marks left on FProvedorErros by a previous attempt before saving again.
                FProvedorErros.Clear();

                try
                {
                    SenhaSalvaComSucesso = this.Senha_Negocio.Salva();
                    // The dialog closes with OK only when Salva reports success.
                    if (SenhaSalvaComSucesso)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else if (this.Senha_Negocio.MensagemErroCadastro != null)
                    {
                        // A false result with no MensagemErroCadastro leaves the dialog open with
                        // nothing shown.
                        MontaErroProvider(this.Senha_Negocio.MensagemErroCadastro);

                        MostraMensagem(this.Senha_Negocio.MensagemErroCadastro);
                    }
                }
                catch (Exception ex)
                {
                    // Both password exception types put the exception text on txtNovaSenha.
                    if (ex is ConfirmacaoSenhaException)
                        this.FProvedorErros.SetError(this.txtNovaSenha, ex.Message);
                    if (ex is SenhaInvalidaException)
                        this.FProvedorErros.SetError(this.txtNovaSenha, ex.Message);
                    // A NegocioException marks the boxes from MensagemErroCadastro, as in the
                    // non-throwing failure path. Any other exception puts its message on
                    // txtSenhaAtual.
                    if (ex is Alnolor.MGV6.Comuns.Exceptions.NegocioException)
                    {
                        // Stays false whenever Salva itself threw, because the assignment never
                        // ran.
                        if (SenhaSalvaComSucesso == false)
                        {
                            if (this.Senha_Negocio.MensagemErroCadastro != null)
                            {
                                MontaErroProvider(this.Senha_Negocio.MensagemErroCadastro);

                                MostraMensagem(this.Senha_Negocio.MensagemErroCadastro);
                            }
                        }
                    }
                    else
                        this.FProvedorErros.SetError(this.txtSenhaAtual, ex.Message);
                }
            }
            catch (Exception Exception)
            {
                // A DadosInvalidosException is shown to the user but not logged. Every other
                // exception is both logged and shown.
                if (!(Exception is DadosInvalidosException))
                    LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Aplicacao,
                        Exception, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente, null);

                Mensagem.Erro(this, Funcoes.TrataErro(Exception));
            }
        }

        /// <summary>
        /// Maps a failure message from SenhaNegocio to the box it concerns by exact comparison with
        /// translated tags, tried in this order: reused password, minimum length, password history,
        /// wrong current password. The first three mark both new-password boxes and the last marks
        /// txtSenhaAtual. A message matching none of them sets no mark, leaving only the message
        /// box shown by the caller.
        /// </summary>
        private void MontaErroProvider(string mensagemErroNegocio)
        {
            string TagSistema;
            string MensagemSistema;

            TagSistema = TraduzTag("41500");	// Nova senha foi utilizada anteriormente

            // Nova senha foi utilizada anteriormente
            if (mensagemErroNegocio == TagSistema)
            {
                MensagemSistema = TraduzTag("41500");
                FErrorProvider.SetError(this.txtNovaSenha, MensagemSistema);
                FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, MensagemSistema);
            }
            else
            {
                // The tag is formatted with the policy value before comparing. For example, with
                // TamanhoMinimo 8 the placeholder becomes 8, and only a message carrying exactly
                // that number matches. Reading PoliticaSeguranca here may trigger the policy
                // query.
                TagSistema = TraduzTag("40993");	// A senha deve ter no mínimo {0} caracteres

                // A senha deve ter no mínimo {0} caracteres
                if (mensagemErroNegocio == string.Format(TagSistema, PoliticaSeguranca.TamanhoMinimo))
                {
                    MensagemSistema = string.Format(TagSistema, PoliticaSeguranca.TamanhoMinimo);
                    FErrorProvider.SetError(this.txtNovaSenha, MensagemSistema);
                    FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, MensagemSistema);
                }
                else
                {
                    // Same formatting rule, with UtilizaHistoricoSenha as the placeholder value.
                    TagSistema = TraduzTag("41503");	// A nova senha não pode coincidir com as últimas {0} senhas utilizadas

                    // A nova senha não pode coincidir com as últimas {0} senhas utilizadas
                    if (mensagemErroNegocio == string.Format(TagSistema, PoliticaSeguranca.UtilizaHistoricoSenha))
                    {
                        MensagemSistema = string.Format(TagSistema, PoliticaSeguranca.UtilizaHistoricoSenha);
                        FErrorProvider.SetError(this.txtNovaSenha, MensagemSistema);
                        FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, MensagemSistema);
                    }
                    else
                    {
                        TagSistema = TraduzTag("41501");	// A senha atual está incorreta

                        // A senha atual está incorreta
                        if (mensagemErroNegocio == TagSistema)
                        {
                            MensagemSistema = TraduzTag("41501");
                            FErrorProvider.SetError(this.txtSenhaAtual, MensagemSistema);
                        }
                    }
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer also gives btnCancelar DialogResult.Cancel and makes it the form's
                // CancelButton, so Escape leaves the same way.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception Exception)
            {
                LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Aplicacao,
                    Exception, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);

                Mensagem.Erro(this, Funcoes.TrataErro(Exception));
            }
        }

        /// <summary>
        /// Subscribes to connection errors, translates the form, then adjusts the login and store
        /// fields. An exception at any step is logged and skips the remaining steps.
        /// </summary>
        private void frAlterarSenha_Load(object sender, EventArgs e)
        {
            try
            {
                this.Senha_Negocio.OnErroConexao += new EventHandler(SenhaNegocio_OnErroConexao);

                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                // A login set on Senha_Negocio before the form loads overrides the one taken from
                // InformacoesMGV.
                if (!string.IsNullOrEmpty(this.Senha_Negocio.Login))
                {
                    txtLogin.Text = this.Senha_Negocio.Login;
                }

                // In central mode the store row is hidden, but txtLoja keeps its text and is still
                // sent as Senha_Negocio.Loja.
                if (InformacoesMGV.ModoCentral)
                {
                    this.lbLoja.Visible = false;
                    this.txtLoja.Visible = false;
                }
            }
            catch (Exception Exception)
            {
                LoggerApp.GeraLog(LoggerApp.CategoriaLogAplicacao.Aplicacao,
                    Exception, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);

                Mensagem.Erro(this, Funcoes.TrataErro(Exception));
            }
        }

        /// <summary>
        /// Clears the mark on txtNovaSenha as the user types. The minimum-length message is handled
        /// apart so that it stays until the text is long enough.
        /// </summary>
        private void txtNovaSenha_TextChanged(object sender, EventArgs e)
        {
            // Se o erroProvider do controle contem a Mensagem do TamanhoMinimoRequerido
            string ErroProvider = FErrorProvider.GetError(this.txtNovaSenha);

            // A senha deve ter no mínimo {0} caracteres
            string Tag = TraduzTag("40993");
            string MensagemTamanhoMinimo = string.Format(Tag, PoliticaSeguranca.TamanhoMinimo);

            // The comparison is strict: with TamanhoMinimo 6 the mark stays at 6 characters and
            // clears at 7. Any other message clears once the box is non-empty, and deleting all
            // the text keeps it.
            if (ErroProvider == MensagemTamanhoMinimo)
            {
                // Se o texto tiver tamanho maior do que o minimo requerido
                if (this.txtNovaSenha.Text.Length > PoliticaSeguranca.TamanhoMinimo)
                    FErrorProvider.SetError(this.txtNovaSenha, string.Empty);
            }

            // Remove qualquer outro erro do provider se houver texto
            else if (!string.IsNullOrEmpty(this.txtNovaSenha.Text))
                FErrorProvider.SetError(this.txtNovaSenha, string.Empty);
        }

        /// <summary>
        /// Same logic as txtNovaSenha_TextChanged, applied to the confirmation box.
        /// </summary>
        private void txtConfirmacaoNovaSenha_TextChanged(object sender, EventArgs e)
        {
            // Se o erroProvider do controle contem a Mensagem do TamanhoMinimoRequerido
            string ErroProvider = FErrorProvider.GetError(this.txtConfirmacaoNovaSenha);

            // A senha deve ter no mínimo {0} caracteres
            string Tag = TraduzTag("40993");
            string MensagemTamanhoMinimo = string.Format(Tag, PoliticaSeguranca.TamanhoMinimo);

            if (ErroProvider == MensagemTamanhoMinimo)
            {
                // Se o texto tiver tamanho maior do que o minimo requerido
                if (this.txtConfirmacaoNovaSenha.Text.Length > PoliticaSeguranca.TamanhoMinimo)
                    FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, string.Empty);
            }

            // Remove qualquer outro erro do provider se houver texto
            else if (!string.IsNullOrEmpty(this.txtConfirmacaoNovaSenha.Text))
                FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, string.Empty);
        }

        /// <summary>
        /// Clears the mark when the box is empty or has non-blank text. Whitespace-only text, such
        /// as three spaces, passes neither test and keeps the mark.
        /// </summary>
        private void txtSenhaAtual_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSenhaAtual.Text))
                FErrorProvider.SetError(this.txtSenhaAtual, string.Empty);

            // Se não for branco, limpa a mensagem de erro caso exista
            if (!string.IsNullOrEmpty(this.txtSenhaAtual.Text.Trim()))
                FErrorProvider.SetError(this.txtSenhaAtual, string.Empty);
        }

        /// <summary>
        /// Warns and discards each typed space by setting Handled. The confirmation box has an
        /// identical handler.
        /// </summary>
        private void txtNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                string tag = traducao.TraduzTag("115463"); //Senha não aceita espaço.

                Mensagem.Exclamacao(this, tag);

                e.Handled = true;
            }
        }

        private void txtConfirmacaoNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
                string tag = traducao.TraduzTag("115463"); //Senha não aceita espaço.

                Mensagem.Exclamacao(this, tag);

                e.Handled = true;
            }
        }

    }
}

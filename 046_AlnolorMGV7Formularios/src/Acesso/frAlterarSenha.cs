/*
 * Runs a Windows Forms dialog in which the logged-in user changes their password. Construction
 * fills the read-only login and store boxes from InformacoesMGV. On OK, the typed current password
 * is checked against the one stored for that login, and the four text values are handed to a
 * lazily created SenhaNegocio whose Salva does the save. Success closes the dialog with
 * DialogResult.OK. Failure maps the business error text back onto the matching boxes by comparing
 * it with translated, policy-formatted messages, and TextChanged handlers clear those marks as the
 * user edits.
 */
namespace Alnolor.MGV7.Formularios.Acesso
{
    public class frAlterarSenha : Alnolor.MGV7.Formularios.Acesso.frAcessoBase
    {
        public frAlterarSenha()
        {
            try
            {
                // InitializeComponent must run first, because InicializaControles writes to
                // txtLogin and txtLoja, which are created there.
                this.InitializeComponent();
                this.InicializaControles();
            }
            catch (global::System.Data.SqlClient.SqlException ex)
            {
                global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
            }
        }

        /// <summary>
        /// Loads the policy once and caches it in FPoliticaSeguranca, querying by whatever txtLogin
        /// holds at first access. A null result is not cached, so the next access queries again.
        /// MontaErroProvider and the TextChanged handlers read it, so typing in a new-password box
        /// can trigger the first load.
        /// </summary>
        public global::Alnolor.MGV7.Comuns.TOs.PoliticaSegurancaUserTO PoliticaSeguranca
        {
            get
            {
                if (this.FPoliticaSeguranca == null)
                {
                    // The business object is disposed right after the single query; only the
                    // returned policy is kept.
                    using (global::Alnolor.MGV7.Negocio.Persistencia.UsuarioNegocio usuarioNegocio = new global::Alnolor.MGV7.Negocio.Persistencia.UsuarioNegocio(global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        this.FPoliticaSeguranca = usuarioNegocio.ConsultaPoliticasUsuarioLogado(this.txtLogin.Text);
                    }
                }
                return this.FPoliticaSeguranca;
            }
        }

        /// <summary>
        /// Created on first use and kept for the form's lifetime. btnOK_Click overwrites all its
        /// input properties before each Salva, so values from an earlier attempt never carry over.
        /// </summary>
        public global::Alnolor.MGV7.Negocio.Persistencia.SenhaNegocio Senha_Negocio
        {
            get
            {
                if (this.FSenhaNegocio == null)
                {
                    this.FSenhaNegocio = new global::Alnolor.MGV7.Negocio.Persistencia.SenhaNegocio(global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                }
                return this.FSenhaNegocio;
            }
        }

        /// <summary>
        /// Subscribed in frAlterarSenha_Load; it only forwards the connection failure to
        /// ErroConexao.
        /// </summary>
        private void SenhaNegocio_OnErroConexao(object sender, global::System.EventArgs e)
        {
            this.ErroConexao();
        }

        private void InicializaControles()
        {
            try
            {
                new global::Alnolor.MGV7.Negocio.Persistencia.AcessoSistemaNegocio(global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
                string usuarioLogado = global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.UsuarioLogado;
                // A null or empty logged user leaves txtLogin as the designer left it.
                if (!string.IsNullOrEmpty(usuarioLogado))
                {
                    this.txtLogin.Text = usuarioLogado;
                }
                global::Alnolor.MGV7.Comuns.TOs.LojaTO lojaLogada = global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.LojaLogada;
                // With no store logged, txtLoja stays empty, and that empty text is what
                // btnOK_Click later passes as Loja.
                if (lojaLogada != null)
                {
                    this.txtLoja.Text = lojaLogada.DescricaoTO;
                }
            }
            catch (global::System.Exception ex)
            {
                global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
            }
        }

        private void btnOK_Click(object sender, global::System.EventArgs e)
        {
            try
            {
                // Clears the marks left by a previous attempt, so only this attempt's errors are
                // shown.
                this.FProvedorErros.Clear();
                string senha;
                using (global::Alnolor.MGV7.Negocio.Persistencia.UsuarioNegocio usuarioNegocio = new global::Alnolor.MGV7.Negocio.Persistencia.UsuarioNegocio(global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    senha = usuarioNegocio.ConsultaUsuarioPorLogin(this.txtLogin.Text).Senha;
                }
                if (senha != this.txtSenhaAtual.Text.Trim())
                {
                    this.FProvedorErros.SetError(this.txtSenhaAtual, this.TraduzTag("41501"));
                    // This throw is outside the inner try, so the outer catch logs it and shows
                    // the message. The inner catch never sees it.
                    throw new global::System.Exception(this.TraduzTag("41501"));
                }
                // The trimmed values are written back so validation and SenhaNegocio receive
                // exactly the text now shown in the boxes.
                this.txtSenhaAtual.Text = this.txtSenhaAtual.Text.Trim();
                this.txtNovaSenha.Text = this.txtNovaSenha.Text.Trim();
                this.txtConfirmacaoNovaSenha.Text = this.txtConfirmacaoNovaSenha.Text.Trim();
                global::System.Collections.Generic.List<global::System.Windows.Forms.Control> list = new global::System.Collections.Generic.List<global::System.Windows.Forms.Control>();
                list.Add(this.txtLogin);
                list.Add(this.txtSenhaAtual);
                list.Add(this.txtNovaSenha);
                list.Add(this.txtConfirmacaoNovaSenha);
                list.Add(this.txtLoja);
                // Any exception from validation also skips the inner try. It reaches the outer
                // catch, which shows a DadosInvalidosException without logging it.
                this.ValidaDados(list);
                // Stays false if Salva throws, which lets the NegocioException branch prefer
                // MensagemErroCadastro when the business layer left one.
                bool flag = false;
                this.Senha_Negocio.NovoRegistro = false;
                this.Senha_Negocio.Loja = this.txtLoja.Text;
                this.Senha_Negocio.Login = this.txtLogin.Text;
                this.Senha_Negocio.NovaSenha = this.txtNovaSenha.Text;
                this.Senha_Negocio.SenhaAtual = this.txtSenhaAtual.Text;
                this.Senha_Negocio.ConfirmacaoNovaSenha = this.txtConfirmacaoNovaSenha.Text;
                try
                {
                    flag = this.Senha_Negocio.Salva();
                    // When Salva returns false with no MensagemErroCadastro, nothing is shown and
                    // the dialog simply stays open.
                    if (flag)
                    {
                        base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
                        base.Close();
                    }
                    else if (this.Senha_Negocio.MensagemErroCadastro != null)
                    {
                        this.MontaErroProvider(this.Senha_Negocio.MensagemErroCadastro);
                        this.MostraMensagem(this.Senha_Negocio.MensagemErroCadastro);
                    }
                }
                catch (global::System.Exception ex)
                {
                    // These two checks and the NegocioException test below are independent ifs. An
                    // exception marked here then also goes through that test, and its else branch
                    // if it is not a NegocioException.
                    if (ex is global::Alnolor.MGV7.Comuns.Exceptions.ConfirmacaoSenhaException)
                    {
                        this.FProvedorErros.SetError(this.txtNovaSenha, ex.Message);
                    }
                    if (ex is global::Alnolor.MGV7.Comuns.Exceptions.SenhaInvalidaException)
                    {
                        this.FProvedorErros.SetError(this.txtNovaSenha, ex.Message);
                    }
                    if (ex is global::Alnolor.MGV7.Comuns.Exceptions.NegocioException)
                    {
                        if (!flag && this.Senha_Negocio.MensagemErroCadastro != null)
                        {
                            this.MontaErroProvider(this.Senha_Negocio.MensagemErroCadastro);
                            this.MostraMensagem(this.Senha_Negocio.MensagemErroCadastro);
                        }
                        else
                        {
                            global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
                        }
                    }
                    else
                    {
                        // Reached by every exception that is not a NegocioException, including
                        // ones already marked on txtNovaSenha above. It marks txtSenhaAtual with
                        // the message, then logs and shows it. Nothing is rethrown, so the outer
                        // catch does not run.
                        this.FProvedorErros.SetError(this.txtSenhaAtual, ex.Message);
                        global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                        global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
                    }
                }
            }
            catch (global::System.Exception ex2)
            {
                // Invalid-data errors are shown to the user but not logged; every other exception
                // reaching here is logged first.
                if (!(ex2 is global::Alnolor.MGV7.Comuns.Exceptions.DadosInvalidosException))
                {
                    global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex2, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                }
                global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex2));
            }
        }

        /// <summary>
        /// Checks the business message by exact text equality against four candidates built the
        /// same way the business layer is expected to build them. The first match sets its marks
        /// and returns; no match leaves every box unmarked. For example, with TamanhoMinimo 6 the
        /// text of tag 40993 is formatted with 6, and a message formatted with any other number
        /// matches nothing.
        /// </summary>
        private void MontaErroProvider(string mensagemErroNegocio)
        {
            string text = this.TraduzTag("41500");
            if (mensagemErroNegocio == text)
            {
                this.FErrorProvider.SetError(this.txtNovaSenha, text);
                this.FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, text);
                return;
            }
            // Formatting reads PoliticaSeguranca, which may query the database on first access.
            string mensagemTamanhoMinimo = string.Format(this.TraduzTag("40993"), this.PoliticaSeguranca.TamanhoMinimo);
            if (mensagemErroNegocio == mensagemTamanhoMinimo)
            {
                this.FErrorProvider.SetError(this.txtNovaSenha, mensagemTamanhoMinimo);
                this.FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, mensagemTamanhoMinimo);
                return;
            }
            string mensagemHistoricoSenha = string.Format(this.TraduzTag("41503"), this.PoliticaSeguranca.UtilizaHistoricoSenha);
            if (mensagemErroNegocio == mensagemHistoricoSenha)
            {
                this.FErrorProvider.SetError(this.txtNovaSenha, mensagemHistoricoSenha);
                this.FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, mensagemHistoricoSenha);
                return;
            }
            string mensagemSenhaAtual = this.TraduzTag("41501");
            if (mensagemErroNegocio == mensagemSenhaAtual)
            {
                this.FErrorProvider.SetError(this.txtSenhaAtual, mensagemSenhaAtual);
                return;
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the CancelButton;
        /// the handler sets the result again and closes explicitly.
        /// </summary>
        private void btnCancelar_Click(object sender, global::System.EventArgs e)
        {
            try
            {
                base.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
                base.Close();
            }
            catch (global::System.Exception ex)
            {
                global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
            }
        }

        private void frAlterarSenha_Load(object sender, global::System.EventArgs e)
        {
            try
            {
                // Subscribing here, rather than in the constructor, ties connection errors to the
                // loaded form.
                this.Senha_Negocio.OnErroConexao += this.SenhaNegocio_OnErroConexao;
                global::Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                // Copies Login back only when non-empty, so an empty value keeps the login filled
                // in by InicializaControles.
                if (!string.IsNullOrEmpty(this.Senha_Negocio.Login))
                {
                    this.txtLogin.Text = this.Senha_Negocio.Login;
                }
                // In central mode the store row is hidden, but txtLoja is still validated and
                // still sent as Loja.
                if (global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.ModoCentral)
                {
                    this.lbLoja.Visible = false;
                    this.txtLoja.Visible = false;
                }
            }
            catch (global::System.Exception ex)
            {
                global::Alnolor.MGV7.Comuns.LoggerApp.GeraLog(global::Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, base.GetType().ToString(), global::System.Reflection.MethodBase.GetCurrentMethod().Name, global::Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente, null);
                global::Alnolor.MGV7.Comuns.Mensagem.Erro(this, global::Alnolor.MGV7.Comuns.Utils.Funcoes.TrataErro(ex));
            }
        }

        /// <summary>
        /// A minimum-length mark clears only once the text is longer than the minimum. For example,
        /// with TamanhoMinimo 6, seven characters clear it and six do not. Any other mark clears as
        /// soon as the box is non-empty, and emptying the box never clears a mark.
        /// </summary>
        private void txtNovaSenha_TextChanged(object sender, global::System.EventArgs e)
        {
            string error = this.FErrorProvider.GetError(this.txtNovaSenha);
            string mensagemTamanhoMinimo = string.Format(this.TraduzTag("40993"), this.PoliticaSeguranca.TamanhoMinimo);
            if (error == mensagemTamanhoMinimo && this.txtNovaSenha.Text.Length > this.PoliticaSeguranca.TamanhoMinimo)
            {
                this.FErrorProvider.SetError(this.txtNovaSenha, string.Empty);
            }
            if (error != mensagemTamanhoMinimo && !string.IsNullOrEmpty(this.txtNovaSenha.Text))
            {
                this.FErrorProvider.SetError(this.txtNovaSenha, string.Empty);
            }
        }

        /// <summary>
        /// Same clearing rule as txtNovaSenha_TextChanged, applied to the confirmation box and its
        /// own mark.
        /// </summary>
        private void txtConfirmacaoNovaSenha_TextChanged(object sender, global::System.EventArgs e)
        {
            string error = this.FErrorProvider.GetError(this.txtConfirmacaoNovaSenha);
            string mensagemTamanhoMinimo = string.Format(this.TraduzTag("40993"), this.PoliticaSeguranca.TamanhoMinimo);
            if (error == mensagemTamanhoMinimo && this.txtConfirmacaoNovaSenha.Text.Length > this.PoliticaSeguranca.TamanhoMinimo)
            {
                this.FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, string.Empty);
            }
            if (error != mensagemTamanhoMinimo && !string.IsNullOrEmpty(this.txtConfirmacaoNovaSenha.Text))
            {
                this.FErrorProvider.SetError(this.txtConfirmacaoNovaSenha, string.Empty);
            }
        }

        /// <summary>
        /// Clears the mark when the box is empty or has non-blank text, so a mark is kept only
        /// while the box holds nothing but whitespace.
        /// </summary>
        private void txtSenhaAtual_TextChanged(object sender, global::System.EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtSenhaAtual.Text))
            {
                this.FErrorProvider.SetError(this.txtSenhaAtual, string.Empty);
            }
            if (!string.IsNullOrEmpty(this.txtSenhaAtual.Text.Trim()))
            {
                this.FErrorProvider.SetError(this.txtSenhaAtual, string.Empty);
            }
        }

        private void txtNovaSenha_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
        {
            // Setting Handled stops the space from being inserted, and the translated warning
            // explains why the key was rejected.
            if (e.KeyChar == global::System.Convert.ToChar(" "))
            {
                string text = global::Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                global::Alnolor.MGV7.Comuns.Mensagem.Exclamacao(this, text);
                e.Handled = true;
            }
        }

        private void txtConfirmacaoNovaSenha_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same space rejection as txtNovaSenha_KeyPress, for the confirmation box.
            if (e.KeyChar == global::System.Convert.ToChar(" "))
            {
                string text = global::Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                global::Alnolor.MGV7.Comuns.Mensagem.Exclamacao(this, text);
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // FProvedorErros was created with this container, so disposing components also
            // disposes that error provider.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each caption's Tag holds the translation key used on load, and the "XX"
        /// texts appear only until translation runs. Login and store are read-only and skipped by
        /// Tab, and the three password boxes are masked and capped at 20 characters. Enter triggers
        /// btnOK_Click through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::Alnolor.Componentes.RecursosEmBranco(typeof(global::Alnolor.MGV7.Formularios.Acesso.frAlterarSenha));
            this.btnCancelar = new global::System.Windows.Forms.Button();
            this.btnOK = new global::System.Windows.Forms.Button();
            this.lbLoja = new global::System.Windows.Forms.Label();
            this.lbSenhaAtual = new global::System.Windows.Forms.Label();
            this.lbUsuario = new global::System.Windows.Forms.Label();
            this.lbConfirmar = new global::System.Windows.Forms.Label();
            this.lbNovaSenha = new global::System.Windows.Forms.Label();
            this.txtLogin = new global::System.Windows.Forms.TextBox();
            this.txtSenhaAtual = new global::System.Windows.Forms.TextBox();
            this.txtLoja = new global::System.Windows.Forms.TextBox();
            this.txtNovaSenha = new global::System.Windows.Forms.TextBox();
            this.txtConfirmacaoNovaSenha = new global::System.Windows.Forms.TextBox();
            this.FProvedorErros = new global::System.Windows.Forms.ErrorProvider(this.components);
            ((global::System.ComponentModel.ISupportInitialize)this.FProvedorErros).BeginInit();
            base.SuspendLayout();
            this.btnCancelar.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new global::System.Drawing.Point(188, 180);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new global::System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.Tag = "41007";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new global::System.EventHandler(this.btnCancelar_Click);
            this.btnOK.Location = new global::System.Drawing.Point(93, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Tag = "41006";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            this.lbLoja.AutoSize = true;
            this.lbLoja.Location = new global::System.Drawing.Point(8, 70);
            this.lbLoja.Name = "lbLoja";
            this.lbLoja.Size = new global::System.Drawing.Size(44, 13);
            this.lbLoja.TabIndex = 4;
            this.lbLoja.Tag = "41003";
            this.lbLoja.Text = "Loja:XX";
            this.lbSenhaAtual.AutoSize = true;
            this.lbSenhaAtual.Location = new global::System.Drawing.Point(8, 46);
            this.lbSenhaAtual.Name = "lbSenhaAtual";
            this.lbSenhaAtual.Size = new global::System.Drawing.Size(55, 13);
            this.lbSenhaAtual.TabIndex = 2;
            this.lbSenhaAtual.Tag = "41002";
            this.lbSenhaAtual.Text = "Senha:XX";
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new global::System.Drawing.Point(8, 21);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new global::System.Drawing.Size(60, 13);
            this.lbUsuario.TabIndex = 0;
            this.lbUsuario.Tag = "41001";
            this.lbUsuario.Text = "Usuário:XX";
            this.lbConfirmar.AutoSize = true;
            this.lbConfirmar.Location = new global::System.Drawing.Point(8, 141);
            this.lbConfirmar.Name = "lbConfirmar";
            this.lbConfirmar.Size = new global::System.Drawing.Size(68, 13);
            this.lbConfirmar.TabIndex = 8;
            this.lbConfirmar.Tag = "41005";
            this.lbConfirmar.Text = "Confirmar:XX";
            this.lbNovaSenha.AutoSize = true;
            this.lbNovaSenha.Location = new global::System.Drawing.Point(8, 115);
            this.lbNovaSenha.Name = "lbNovaSenha";
            this.lbNovaSenha.Size = new global::System.Drawing.Size(82, 13);
            this.lbNovaSenha.TabIndex = 6;
            this.lbNovaSenha.Tag = "41004";
            this.lbNovaSenha.Text = "Nova senha:XX";
            this.txtLogin.Location = new global::System.Drawing.Point(113, 21);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.ReadOnly = true;
            this.txtLogin.Size = new global::System.Drawing.Size(150, 20);
            this.txtLogin.TabIndex = 1;
            this.txtLogin.TabStop = false;
            this.txtSenhaAtual.Location = new global::System.Drawing.Point(113, 46);
            this.txtSenhaAtual.MaxLength = 20;
            this.txtSenhaAtual.Name = "txtSenhaAtual";
            this.txtSenhaAtual.Size = new global::System.Drawing.Size(150, 20);
            this.txtSenhaAtual.TabIndex = 3;
            this.txtSenhaAtual.UseSystemPasswordChar = true;
            this.txtSenhaAtual.TextChanged += new global::System.EventHandler(this.txtSenhaAtual_TextChanged);
            this.txtLoja.Location = new global::System.Drawing.Point(113, 70);
            this.txtLoja.Name = "txtLoja";
            this.txtLoja.ReadOnly = true;
            this.txtLoja.Size = new global::System.Drawing.Size(150, 20);
            this.txtLoja.TabIndex = 5;
            this.txtLoja.TabStop = false;
            this.txtNovaSenha.Location = new global::System.Drawing.Point(113, 115);
            this.txtNovaSenha.MaxLength = 20;
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.txtNovaSenha.Size = new global::System.Drawing.Size(150, 20);
            this.txtNovaSenha.TabIndex = 7;
            this.txtNovaSenha.UseSystemPasswordChar = true;
            this.txtNovaSenha.TextChanged += new global::System.EventHandler(this.txtNovaSenha_TextChanged);
            this.txtNovaSenha.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtNovaSenha_KeyPress);
            this.txtConfirmacaoNovaSenha.Location = new global::System.Drawing.Point(113, 141);
            this.txtConfirmacaoNovaSenha.MaxLength = 20;
            this.txtConfirmacaoNovaSenha.Name = "txtConfirmacaoNovaSenha";
            this.txtConfirmacaoNovaSenha.Size = new global::System.Drawing.Size(150, 20);
            this.txtConfirmacaoNovaSenha.TabIndex = 9;
            this.txtConfirmacaoNovaSenha.UseSystemPasswordChar = true;
            this.txtConfirmacaoNovaSenha.TextChanged += new global::System.EventHandler(this.txtConfirmacaoNovaSenha_TextChanged);
            this.txtConfirmacaoNovaSenha.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.txtConfirmacaoNovaSenha_KeyPress);
            this.FProvedorErros.ContainerControl = this;
            base.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnCancelar;
            base.ClientSize = new global::System.Drawing.Size(284, 216);
            base.Controls.Add(this.txtConfirmacaoNovaSenha);
            base.Controls.Add(this.txtNovaSenha);
            base.Controls.Add(this.txtLoja);
            base.Controls.Add(this.txtSenhaAtual);
            base.Controls.Add(this.txtLogin);
            base.Controls.Add(this.btnCancelar);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.lbLoja);
            base.Controls.Add(this.lbSenhaAtual);
            base.Controls.Add(this.lbUsuario);
            base.Controls.Add(this.lbConfirmar);
            base.Controls.Add(this.lbNovaSenha);
            base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frAlterarSenha";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = global::System.Windows.Forms.SizeGripStyle.Hide;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "41000";
            this.Text = "Alterar SenhaXX";
            base.Load += new global::System.EventHandler(this.frAlterarSenha_Load);
            ((global::System.ComponentModel.ISupportInitialize)this.FProvedorErros).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Null until the first read of PoliticaSeguranca; it stays null while the query keeps
        /// returning null.
        /// </summary>
        private global::Alnolor.MGV7.Comuns.TOs.PoliticaSegurancaUserTO FPoliticaSeguranca;

        /// <summary>
        /// Backing field for Senha_Negocio, filled on first access.
        /// </summary>
        private global::Alnolor.MGV7.Negocio.Persistencia.SenhaNegocio FSenhaNegocio;

        /// <summary>
        /// Owns the designer components created with it, and Dispose releases them.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.Button btnCancelar;

        private global::System.Windows.Forms.Button btnOK;

        private global::System.Windows.Forms.Label lbLoja;

        private global::System.Windows.Forms.Label lbSenhaAtual;

        private global::System.Windows.Forms.Label lbUsuario;

        private global::System.Windows.Forms.Label lbConfirmar;

        private global::System.Windows.Forms.Label lbNovaSenha;

        private global::System.Windows.Forms.TextBox txtLogin;

        private global::System.Windows.Forms.TextBox txtSenhaAtual;

        private global::System.Windows.Forms.TextBox txtLoja;

        private global::System.Windows.Forms.TextBox txtNovaSenha;

        private global::System.Windows.Forms.TextBox txtConfirmacaoNovaSenha;

        /// <summary>
        /// Holds the marks set directly in btnOK_Click, and is cleared at the start of each OK
        /// click.
        /// </summary>
        private global::System.Windows.Forms.ErrorProvider FProvedorErros;
    }
}

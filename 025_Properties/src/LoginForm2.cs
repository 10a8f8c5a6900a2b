/*
 * Runs a login dialog that first settles which portal environment to use, then signs the user in
 * by one of three routes: email and password with an optional MFA code, Azure AD, or a
 * subscription token checked against the locally installed license base. Every successful route
 * ends the same way: it fetches subscription data as a base64 payload, unzips it into a string
 * dictionary, marks the form authenticated and closes it. Callers then read the outcome through
 * IsAuthenticated, GetUserEmail and GetUserData. Form_Load must run before each remote call,
 * because it sets the global portal environment and copies the resulting host into Input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using cloud.zalvivik.comuns.Constantes;
using static cloud.zalvivik.comuns.portable.Constantes.Constantes;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.Static;
using cloud.zalvivik.comuns.portable.TO;
using priralix.iot.cloud.prix.core.Constantes;
using talnevan.lmp.comuns;
using talnevan.lmp.comuns.API;
using talnevan.lmp.comuns.Log;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns.Translate;

/// <summary>
/// The form keeps the login outcome in private fields that only its own handlers write. A caller
/// should show it modally and inspect the getters once it returns.
/// </summary>
public sealed class LoginForm2 : frTranslate
{
    private string input;
    private bool autenticado;
    private bool confirmado;
    private string emailUsuario;
    private Dictionary<string, string> dadosUsuario;
    private bool exibirAmbiente;
    private bool usarConfiguracoesFilialBaseInstalada;

    private IContainer components;
    private Button btnAutenticar;
    private Label lblSenha;
    private Label lblEmail;
    private TextBox txtSenha;
    private TextBox txtEmail;
    private Label lblAmbiente;
    private ComboBox cmbAmbiente;
    private Button btnBaseInstalada;
    private Label lblOu;
    private Button btnVoltar;
    private PictureBox picPerfil;
    private Button btnAjuda;
    private Button btnViaAzureAD;

    /// <summary>
    /// quantidade and permitirVoltar only control whether the back button shows. exibirAmbiente
    /// decides whether the user may pick an environment or the configured one is used. The last
    /// flag is passed to every Form_Load call.
    /// </summary>
    public LoginForm2(bool exibirAmbiente = false, int quantidade = 0, bool permitirVoltar = false, bool UsarConfiguracoesFilialBaseInstalada = true)
    {
        InitializeComponent();
        FormBorderStyle = FormBorderStyle.FixedSingle;
        // Each caption is replaced by the translation for the numeric id stored as a string in the
        // control's Tag, with the designer text as fallback.
        Text = Translate.TraduzTag(Convert.ToInt32(Tag), Text);
        btnAutenticar.Text = Translate.TraduzTag(Convert.ToInt32(btnAutenticar.Tag), btnAutenticar.Text);
        btnBaseInstalada.Text = Translate.TraduzTag(Convert.ToInt32(btnBaseInstalada.Tag), btnBaseInstalada.Text);
        btnVoltar.Text = Translate.TraduzTag(Convert.ToInt32(btnVoltar.Tag), btnVoltar.Text);
        btnAjuda.Text = Translate.TraduzTag(Convert.ToInt32(btnAjuda.Tag), btnAjuda.Text);
        btnViaAzureAD.Text = Translate.TraduzTag(Convert.ToInt32(btnViaAzureAD.Tag), btnViaAzureAD.Text);
        usarConfiguracoesFilialBaseInstalada = UsarConfiguracoesFilialBaseInstalada;

        this.exibirAmbiente = exibirAmbiente;

        // With the environment picker hidden, the profile picture takes its place and is resampled
        // to 40×40 pixels.
        if (!exibirAmbiente)
        {
            cmbAmbiente.Visible = false;
            lblAmbiente.Visible = false;
            picPerfil.Visible = true;
            this.GeraSmoothResizePicture(40, 40);
        }

        // The back option appears only when permitirVoltar is true and quantidade is 0 or less.
        // For example, quantidade 2 hides it even when permitirVoltar is true.
        if (quantidade > 0 || !permitirVoltar)
        {
            lblOu.Visible = false;
            btnVoltar.Visible = false;
        }
        // Running Form_Load here means Input already holds a host before the first click.
        this.Form_Load(usarConfiguracoesFilialBaseInstalada);
    }

    /// <summary>
    /// Portal host chosen by Form_Load. It is passed to the password authentication call, the MFA
    /// dialog and the token activation dialog.
    /// </summary>
    private string Input { get => input; set => input = value; }

    public bool IsAuthenticated() => autenticado;

    internal void SetAuthenticated(bool value) => autenticado = value;

    public bool IsConfirmed() => confirmado;

    internal void SetConfirmed(bool value) => confirmado = value;

    public string GetUserEmail() => emailUsuario;

    internal void SetUserEmail(string value) => emailUsuario = value;

    public Dictionary<string, string> GetUserData() => dadosUsuario;

    internal void SetUserData(Dictionary<string, string> value) => dadosUsuario = value;

    private void Button1_Click(object sender, EventArgs e) => Button1_Click_1();

    /// <summary>
    /// Being async void, this method catches every exception itself, because none can reach a
    /// caller. The Enter key in the password box also calls it.
    /// </summary>
    private async void Button1_Click_1()
    {
        Cursor.Current = Cursors.WaitCursor;

        // The buttons stay disabled while the request is in flight, so the same login cannot be
        // started twice from them.
        btnAutenticar.Enabled = false;
        btnAjuda.Enabled = false;
        btnBaseInstalada.Enabled = false;
        try
        {
            // Refreshing the environment right before the call makes a changed combo selection or
            // configuration apply to this attempt.
            this.Form_Load(usarConfiguracoesFilialBaseInstalada);
            // Credentials travel as a zipped, base64-encoded LoginTO. VersaoPossuiMfa tells the
            // server this client can complete an MFA step.
            var data = MetodosShared.ZipObjToBase64(new LoginTO()
            {
                Email = txtEmail.Text,
                Password = txtSenha.Text,
                VersaoPossuiMfa = true
            });
            var respauth = await APICallLMP.ExecAuthenticationAsync(this.Input, data).ConfigureAwait(true);
            var dadosRetorno = MetodosShared.UnzipObjFromBase64<DadosRetornoAPI>(respauth);

            // The flag is reset before the result is examined, so a failed retry cannot leave an
            // earlier true value behind.
            this.SetAuthenticated(false);
            this.SetUserEmail(txtEmail.Text);
            if (dadosRetorno.Sucesso)
            {
                // This response string means the password was accepted but a second factor is
                // still required. If the MFA dialog does not verify, no message is shown and the
                // form stays open for another try.
                if (dadosRetorno.RetornoString == LoginMfaTO.EsperandoApenasDuplo)
                {
                    using (var frm = new MfaCodeForm(GetUserEmail(), Input))
                    {
                        frm.ShowDialog();
                        SetConfirmed(frm.GetVerified());
                    }
                    if (IsConfirmed())
                    {
                        // The channel must match the current environment before subscriptions are
                        // requested.
                        APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());
                        var retorno = await APICallLMP.ExecBuscaAssinaturas(GetUserEmail()).ConfigureAwait(true);

                        if (retorno.Sucesso)
                        {
                            this.SetAuthenticated(true);
                            // DialogResult OK is the signal the finally block uses to close the
                            // form.
                            this.DialogResult = DialogResult.OK;
                            this.SetUserData(MetodosShared.UnzipObjFromBase64<Dictionary<string, string>>(retorno.RetornoString));
                        }
                        else
                            HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Erro ao Buscar Assinaturas/Aceleradores") ?? string.Empty, Translate.TraduzTag(186, "Erro:") + retorno.MsgErro, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());
                    var retorno = await APICallLMP.ExecBuscaAssinaturas(GetUserEmail()).ConfigureAwait(true);

                    if (retorno.Sucesso)
                    {
                        this.SetAuthenticated(true);
                        this.DialogResult = DialogResult.OK;
                        this.SetUserData(MetodosShared.UnzipObjFromBase64<Dictionary<string, string>>(retorno.RetornoString));
                    }
                    else
                        HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Erro ao Buscar Assinaturas/Aceleradores") ?? string.Empty, Translate.TraduzTag(186, "Erro:") + retorno.MsgErro, MessageBoxIcon.Error);
                }
            }
            else
                HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
            LoggerLMP.GeraLog("Erro ao Validar Email: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.WS);
        }
        finally
        {
            // The finally block runs on success, failure and exception alike, so the buttons and
            // cursor are always restored.
            btnAutenticar.Enabled = true;
            btnAjuda.Enabled = true;
            btnBaseInstalada.Enabled = true;
            Cursor.Current = Cursors.Default;
            if (this.DialogResult == DialogResult.OK)
                Close();
        }
    }

    /// <summary>
    /// Changing the selected environment re-runs Form_Load, which updates Input immediately.
    /// </summary>
    private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e) => Form_Load(usarConfiguracoesFilialBaseInstalada);

    /// <summary>
    /// When the flag is false, the global environment is left untouched and only Input is refreshed
    /// from it.
    /// </summary>
    private void Form_Load(bool UsarConfiguracoesFilialBaseInstalada)
    {
        if (UsarConfiguracoesFilialBaseInstalada)
        {
            Portais.ModoDebugPermitido = false;
            // With the picker hidden, the configured IoT environment wins. A non-empty value is
            // applied directly, and index -1 makes the mapping below skip. An empty value selects
            // index 2, which maps to Desenvolvimento.
            if (!this.exibirAmbiente)
            {
                var _licMgr = new ConfiguracaoLMP();
                _licMgr.Le();
                string AmbienteIoT = _licMgr.AmbienteIoT;

                if (!string.IsNullOrEmpty(AmbienteIoT))
                {
                    Portais.DefineAmbiente(AmbienteIoT);
                    cmbAmbiente.SelectedIndex = -1;
                }
                else
                {
                    cmbAmbiente.SelectedIndex = 2;
                }
            }
            // Index mapping follows the designer item order: 0 Produção, 1 Homologação, 2
            // Desenvolvimento.
            if (cmbAmbiente.SelectedIndex == 0)
                Portais.DefineAmbiente(Portais.EnumAmbiente.Producao);
            else if (cmbAmbiente.SelectedIndex == 1)
                Portais.DefineAmbiente(Portais.EnumAmbiente.Homologacao);
            else if (cmbAmbiente.SelectedIndex == 2)
                Portais.DefineAmbiente(Portais.EnumAmbiente.Desenvolvimento);
        }
        Input = Portais.HostPortalFenleLor;
    }

    private void TxtSenha_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            Button1_Click_1();
        }
    }

    /// <summary>
    /// Load fires after the constructor, so this overrides any index chosen there. The resulting
    /// change event re-runs Form_Load, which re-applies the configured environment when the picker
    /// is hidden.
    /// </summary>
    private void AdicionarEmail_Load(object sender, EventArgs e) => cmbAmbiente.SelectedIndex = 0;

    /// <summary>
    /// Same skeleton as the password flow, but the identity comes from Azure AD. The account
    /// username becomes the user email, and an external login on the portal replaces password
    /// authentication.
    /// </summary>
    private async void Button1_Click_Auzre()
    {
        Cursor.Current = Cursors.WaitCursor;

        btnAutenticar.Enabled = false;
        btnAjuda.Enabled = false;
        btnBaseInstalada.Enabled = false;
        try
        {
            this.Form_Load(usarConfiguracoesFilialBaseInstalada);
            // Both the functions endpoint and the channel are set for the current environment
            // before any Azure or portal call.
            APICallLMP.PortalFenleLorFunction = APICallLMP.PortalFenleLorFunctions(Portais.GetAmbiente());

            APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());

            var respAuth = await APIAutenticacaoAzureAD.FazChamadaAzureAd().ConfigureAwait(true);

            // A null Azure response is treated as a failed login and reported with the generic
            // error message.
            if (respAuth != null)
            {
                var respApiPortalCloud = await APICallLMP.ExecExternalLogin(respAuth.Account.Username).ConfigureAwait(true);

                SetUserEmail(respAuth.Account.Username);
                this.SetAuthenticated(false);
                if (respApiPortalCloud.Sucesso)
                {
                    APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());
                    var retorno = await APICallLMP.ExecBuscaAssinaturas(GetUserEmail()).ConfigureAwait(true);

                    if (retorno.Sucesso)
                    {
                        this.SetAuthenticated(true);
                        this.DialogResult = DialogResult.OK;
                        this.SetUserData(MetodosShared.UnzipObjFromBase64<Dictionary<string, string>>(retorno.RetornoString));
                    }
                    else
                        HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Erro ao Buscar Assinaturas/Aceleradores") ?? string.Empty, Translate.TraduzTag(186, "Erro:") + retorno.MsgErro, MessageBoxIcon.Error);
                }
                else
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
            }
            else
                HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
            LoggerLMP.GeraLog("Erro ao Validar Email: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.WS);
        }
        finally
        {
            btnAutenticar.Enabled = true;
            btnAjuda.Enabled = true;
            btnBaseInstalada.Enabled = true;
            Cursor.Current = Cursors.Default;
            // Unlike the other two flows, this one closes on the authenticated flag instead of on
            // DialogResult. Both are set together on success.
            if (this.IsAuthenticated())
                Close();
        }
    }

    private void Button3_Click(object sender, EventArgs e) => Button1_Click_Auzre();

    /// <summary>
    /// Back uses DialogResult.Yes so the caller can tell it apart from a successful login (OK).
    /// </summary>
    private void Button4_Click(object sender, EventArgs e) => DialogResult = DialogResult.Yes;

    /// <summary>
    /// The current picture is replaced with a new bitmap resampled to the requested size. Nothing
    /// happens when the box has no image.
    /// </summary>
    private void GeraSmoothResizePicture(int width, int height)
    {
        if (this.picPerfil.Image != null)
        {
            Image newImage = this.picPerfil.Image;
            this.picPerfil.Image = new Bitmap(newImage, width, height);
        }
    }

    private void Button6_Click(object sender, EventArgs e)
    {
        using (var fb = new HelpDialog())
        {
            fb.ShowDialog();
        }
    }

    /// <summary>
    /// Authenticates through the installed license base. A token dialog returns a subscription id,
    /// and data for that subscription is fetched from the portal.
    /// </summary>
    private async void Button7_Click(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;

        btnAutenticar.Enabled = false;
        btnAjuda.Enabled = false;
        btnBaseInstalada.Enabled = false;
        try
        {
            this.Form_Load(usarConfiguracoesFilialBaseInstalada);
            var _licMgr = new ConfiguracaoLMP();
            _licMgr.Le();

            var resultado = DialogResult.None;
            var ativado = false;
            var assinatura = 0;

            // Subscription ids already recorded in the local license data, as strings for
            // comparison with the dialog's result.
            var dados = _licMgr.DadosLicencaLMP.Select(x => x.IdAssinatura.ToString()).ToList();
            using (var dlg = new TokenActivationForm(Input, dados))
            {
                resultado = dlg.ShowDialog();
                ativado = dlg.IsActivated();
                assinatura = dlg.GetSignature();
            }

            // Cancel exits quietly. The finally block still re-enables the buttons.
            if (resultado.Equals(DialogResult.Cancel)) return;

            // A fetch happens only for an activated id that is not already recorded locally. With
            // local ids "12" and "40", an activated 40 shows message 226, while an activated 55 is
            // fetched.
            if (ativado && !dados.Contains(assinatura.ToString()))
            {
                APICallLMP.PortalFenleLor = Canais.CanalFenleLor(Portais.GetAmbiente());
                var retorno = await APICallLMP.ExecBuscaAssinaturaEspecifica(assinatura.ToString()).ConfigureAwait(true);
                if (retorno.Sucesso)
                {
                    this.SetAuthenticated(true);
                    // No real email exists on this route, so the translated label "Base Instalada"
                    // is stored as the user email.
                    this.SetUserEmail(Translate.TraduzTag(227, "Base Instalada"));
                    this.DialogResult = DialogResult.OK;
                    this.SetUserData(MetodosShared.UnzipObjFromBase64<Dictionary<string, string>>(retorno.RetornoString));
                }
                else
                    HelperLMP.MostrarMensagem(Translate.TraduzTag(116, "Erro ao Buscar Assinaturas/Aceleradores") ?? string.Empty, Translate.TraduzTag(186, "Erro:") + retorno.MsgErro, MessageBoxIcon.Error);
            }
            else
                HelperLMP.MostrarMensagem(Translate.TraduzTag(226, "Chave de Assinatura não se encontra na Base Instalada de Aceleradores") ?? string.Empty, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
            HelperLMP.MostrarMensagem(Translate.TraduzTag(5, "Erro ao Salvar Email") ?? string.Empty, MessageBoxIcon.Error);
            LoggerLMP.GeraLog("Erro ao Validar Email: " + ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.WS);
        }
        finally
        {
            btnAutenticar.Enabled = true;
            btnAjuda.Enabled = true;
            btnBaseInstalada.Enabled = true;
            Cursor.Current = Cursors.Default;
            if (this.DialogResult == DialogResult.OK)
                Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout for the controls. The Tag values are translation ids that the constructor reads for
    /// the form title and the five buttons.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm2));
        this.lblSenha = new System.Windows.Forms.Label();
        this.lblEmail = new System.Windows.Forms.Label();
        this.txtSenha = new System.Windows.Forms.TextBox();
        this.txtEmail = new System.Windows.Forms.TextBox();
        this.lblAmbiente = new System.Windows.Forms.Label();
        this.cmbAmbiente = new System.Windows.Forms.ComboBox();
        this.lblOu = new System.Windows.Forms.Label();
        this.btnAjuda = new System.Windows.Forms.Button();
        this.picPerfil = new System.Windows.Forms.PictureBox();
        this.btnVoltar = new System.Windows.Forms.Button();
        this.btnBaseInstalada = new System.Windows.Forms.Button();
        this.btnAutenticar = new System.Windows.Forms.Button();
        this.btnViaAzureAD = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.picPerfil)).BeginInit();
        this.SuspendLayout();
        // 
        // label4
        // 
        this.lblSenha.AutoSize = true;
        this.lblSenha.Location = new System.Drawing.Point(12, 113);
        this.lblSenha.Name = "label4";
        this.lblSenha.Size = new System.Drawing.Size(59, 13);
        this.lblSenha.TabIndex = 12;
        this.lblSenha.Tag = "75";
        this.lblSenha.Text = "S&enha*:";
        // 
        // label3
        // 
        this.lblEmail.AutoSize = true;
        this.lblEmail.Location = new System.Drawing.Point(12, 59);
        this.lblEmail.Name = "label3";
        this.lblEmail.Size = new System.Drawing.Size(54, 13);
        this.lblEmail.TabIndex = 0;
        this.lblEmail.Tag = "57";
        this.lblEmail.Text = "El&mail*:";
        // 
        // txtSenha
        // 
        this.txtSenha.Location = new System.Drawing.Point(15, 129);
        this.txtSenha.Name = "txtSenha";
        this.txtSenha.PasswordChar = '*';
        this.txtSenha.Size = new System.Drawing.Size(202, 20);
        this.txtSenha.TabIndex = 2;
        this.txtSenha.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtSenha_KeyDown);
        // 
        // txtEmail
        // 
        this.txtEmail.Location = new System.Drawing.Point(15, 75);
        this.txtEmail.Name = "txtEmail";
        this.txtEmail.Size = new System.Drawing.Size(202, 20);
        this.txtEmail.TabIndex = 1;
        // 
        // label1
        // 
        this.lblAmbiente.AutoSize = true;
        this.lblAmbiente.Location = new System.Drawing.Point(12, 9);
        this.lblAmbiente.Name = "label1";
        this.lblAmbiente.Size = new System.Drawing.Size(72, 13);
        this.lblAmbiente.TabIndex = 8;
        this.lblAmbiente.Tag = "1000";
        this.lblAmbiente.Text = "Ambiente&*:";
        // 
        // comboBox1
        // 
        this.cmbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbAmbiente.FormattingEnabled = true;
        this.cmbAmbiente.Items.AddRange(new object[] {
        "Produção",
        "Homologação",
        "Desenvolvimento"});
        this.cmbAmbiente.Location = new System.Drawing.Point(15, 25);
        this.cmbAmbiente.Name = "comboBox1";
        this.cmbAmbiente.Size = new System.Drawing.Size(202, 21);
        this.cmbAmbiente.TabIndex = 4;
        this.cmbAmbiente.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
        // 
        // label5
        // 
        this.lblOu.AutoSize = true;
        this.lblOu.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOu.Location = new System.Drawing.Point(103, 324);
        this.lblOu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        this.lblOu.Name = "label5";
        this.lblOu.Size = new System.Drawing.Size(27, 17);
        this.lblOu.TabIndex = 15;
        this.lblOu.Text = "Ou";
        // 
        // button2
        // 
        this.btnAjuda.Location = new System.Drawing.Point(34, 245);
        this.btnAjuda.Name = "button2";
        this.btnAjuda.Size = new System.Drawing.Size(163, 25);
        this.btnAjuda.TabIndex = 18;
        this.btnAjuda.Tag = "31";
        this.btnAjuda.Text = " Carteira de Assinatura:";
        this.btnAjuda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnAjuda.UseVisualStyleBackColor = true;
        this.btnAjuda.Click += new System.EventHandler(this.Button6_Click);
        // 
        // pictureBox2
        // 
        this.picPerfil.Image = ImageResources.GetBitmap17();
        this.picPerfil.InitialImage = ImageResources.GetBitmap17();
        this.picPerfil.Location = new System.Drawing.Point(90, 12);
        this.picPerfil.Name = "pictureBox2";
        this.picPerfil.Size = new System.Drawing.Size(40, 40);
        this.picPerfil.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picPerfil.TabIndex = 17;
        this.picPerfil.TabStop = false;
        this.picPerfil.Visible = false;
        // 
        // btnVoltar
        // 
        this.btnVoltar.Image = ImageResources.GetBitmap11();
        this.btnVoltar.Location = new System.Drawing.Point(31, 350);
        this.btnVoltar.Margin = new System.Windows.Forms.Padding(4);
        this.btnVoltar.Name = "btnVoltar";
        this.btnVoltar.Size = new System.Drawing.Size(163, 25);
        this.btnVoltar.TabIndex = 16;
        this.btnVoltar.Tag = "191";
        this.btnVoltar.Text = "Voltar";
        this.btnVoltar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnVoltar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnVoltar.UseVisualStyleBackColor = true;
        this.btnVoltar.Click += new System.EventHandler(this.Button4_Click);
        // 
        // button1
        // 
        this.btnBaseInstalada.Image = ImageResources.GetBitmap14();
        this.btnBaseInstalada.Location = new System.Drawing.Point(34, 204);
        this.btnBaseInstalada.Name = "button1";
        this.btnBaseInstalada.Size = new System.Drawing.Size(163, 25);
        this.btnBaseInstalada.TabIndex = 14;
        this.btnBaseInstalada.Tag = "39";
        this.btnBaseInstalada.Text = "Base Instalada de LMP:";
        this.btnBaseInstalada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnBaseInstalada.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnBaseInstalada.UseVisualStyleBackColor = true;
        this.btnBaseInstalada.Click += new System.EventHandler(this.Button7_Click);
        // 
        // btnAutenticar
        // 
        this.btnAutenticar.Image = ImageResources.GetBitmap16();
        this.btnAutenticar.Location = new System.Drawing.Point(34, 163);
        this.btnAutenticar.Name = "btnAutenticar";
        this.btnAutenticar.Size = new System.Drawing.Size(163, 25);
        this.btnAutenticar.TabIndex = 3;
        this.btnAutenticar.Tag = "4";
        this.btnAutenticar.Text = "Autenticar";
        this.btnAutenticar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnAutenticar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnAutenticar.UseVisualStyleBackColor = true;
        this.btnAutenticar.Click += new System.EventHandler(this.Button1_Click);
        // 
        // btnViaAzureAD
        //
        this.btnViaAzureAD.Location = new System.Drawing.Point(34, 287);
        this.btnViaAzureAD.Name = "btnViaAzureAD";
        this.btnViaAzureAD.Size = new System.Drawing.Size(163, 25);
        this.btnViaAzureAD.TabIndex = 19;
        this.btnViaAzureAD.Tag = "199";
        this.btnViaAzureAD.Text = "Via Azure AD";
        this.btnViaAzureAD.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.btnViaAzureAD.UseVisualStyleBackColor = true;
        this.btnViaAzureAD.Click += new System.EventHandler(this.Button3_Click);
        // 
        // LoginForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(228, 385);
        this.Controls.Add(this.btnViaAzureAD);
        this.Controls.Add(this.btnAjuda);
        this.Controls.Add(this.picPerfil);
        this.Controls.Add(this.btnVoltar);
        this.Controls.Add(this.lblOu);
        this.Controls.Add(this.btnBaseInstalada);
        this.Controls.Add(this.btnAutenticar);
        this.Controls.Add(this.lblSenha);
        this.Controls.Add(this.lblEmail);
        this.Controls.Add(this.txtSenha);
        this.Controls.Add(this.txtEmail);
        this.Controls.Add(this.lblAmbiente);
        this.Controls.Add(this.cmbAmbiente);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Margin = new System.Windows.Forms.Padding(4);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LoginForm2";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Tag = "57";
        this.Text = "El&mail*:";
        this.Load += new System.EventHandler(this.AdicionarEmail_Load);
        ((System.ComponentModel.ISupportInitialize)(this.picPerfil)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

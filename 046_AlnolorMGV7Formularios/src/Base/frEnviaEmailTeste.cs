/*
 * Sends a test e-mail through one configured mail account, using a recipient, subject and body
 * typed into the form. The account object passed to the public constructor supplies the sender,
 * the default recipient shown on load, and every SMTP setting. When Send is clicked, the input is
 * validated, the message is built, and the send runs under a wait cursor. Any exception goes to
 * TrataException, and the cursor is reset in a finally block.
 */
namespace Alnolor.MGV7.Formularios.Base
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.Mail;
    using System.Windows.Forms;
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Formularios.Controles;
    using Alnolor.MGV7.Formularios.Controles.Enums;
    using Alnolor.MGV7.Formularios.Properties;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.Comuns;

    /// <summary>
    /// Sends a test message through the mail account held in the ContaEmailNegocio given to the
    /// constructor.
    /// </summary>
    public class frEnviaEmailTeste : frBase
    {
        /// <summary>
        /// Set only by the public constructor. Read on Load and when sending.
        /// </summary>
        private ContaEmailNegocio _cfg;
        private Button btCancelar;
        private Label label4;
        private Button btEnviar;
        private TextBox txtAssunto;
        private Label label1;
        private Label label2;
        private TextBox txtMensagem;
        private ValidacaoTextBox txtDestinatario;
        private IContainer components = null;
        /// <summary>
        /// Private and skips InitializeComponent, so outside code must use the constructor that
        /// takes an account.
        /// </summary>
        private frEnviaEmailTeste()
        {
        }

        public frEnviaEmailTeste(ContaEmailNegocio cfg)
        {
            this.InitializeComponent();
            this._cfg = cfg;
        }

        private void btCancelar_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // When validation fails, message 998 is shown and nothing is sent. An empty
                    // recipient after validation is skipped without any message.
                    if (this.ValidaDados())
                    {
                        // Compared untrimmed, while the trimmed text is what goes into
                        // PreparaEmail.
                        if (!this.txtDestinatario.Text.ToString().Equals(string.Empty))
                        {
                            try
                            {
                                MailMessage mensagem = Email.PreparaEmail(this._cfg.EmailRemetente, this.txtDestinatario.Text.Trim(), this.txtAssunto.Text, this.txtMensagem.Text, false);

                                // The wait cursor is set only once the message is built. The
                                // finally block restores it on every path.
                                Cursor.Current = Cursors.WaitCursor;

                                this.EnviarEmail(mensagem);

                                // Alert 115295 appears only when EnviarEmail returns without
                                // throwing.
                                Mensagem.Alerta(this,115295);
                            }
                            catch (Exception exception)
                            {
                                // Catches preparation and send errors, so alert 115295 is skipped.
                                // Errors from ValidaDados or MostraMensagem fall to the outer
                                // catch instead.
                                this.TrataException(exception);
                            }
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        this.MostraMensagem("998");
                    }
                }
                catch (Exception exception2)
                {
                    this.TrataException(exception2);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the account's settings into locals and passes CredenciaisUsuario and
        /// NotificaEntrega straight through. Exceptions are not caught here, so they reach
        /// btEnviar_Click.
        /// </summary>
        private void EnviarEmail(MailMessage msgMail)
        {
            string emailSMTP = this._cfg.ServidorEmail;
            string dominio = this._cfg.Dominio;
            string usuario = this._cfg.ContaUsuario;
            string senha = this._cfg.SenhaUsuario;
            int port = this._cfg.PortaSMTP;
            bool ssl = this._cfg.SSL;
            // Arguments go in the order Email.EnviaEmail takes them, with user and password before
            // domain, unlike the locals above.
            Email.EnviaEmail(msgMail, emailSMTP, usuario, senha, dominio, this._cfg.CredenciaisUsuario, ssl, this._cfg.NotificaEntrega, port);
        }

        private void frEnviaEmailTeste_Load(object sender, EventArgs e)
        {
            // Guarded so the designer does not run translation or read _cfg.
            if (!this.DesignMode)
            {
                // Translation runs before the recipient is filled in, so the configured address is
                // not overwritten by translation.
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                // Replaces any recipient text with the account's configured default each time the
                // form loads.
                this.txtDestinatario.Text = this._cfg.EmailDestinatario;
            }
        }

        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes the recipient box required, validated while typing with the ListaDeEmails preset
        /// and error tag 45502. Subject is limited to 50 characters and the body to 200.
        /// </summary>
        private void InitializeComponent()
        {
			this.label4 = new Label();
			this.txtAssunto = new TextBox();
			this.label1 = new Label();
			this.btCancelar = new Button();
			this.btEnviar = new Button();
			this.label2 = new Label();
			this.txtMensagem = new TextBox();
			this.txtDestinatario = new ValidacaoTextBox();
			base.SuspendLayout();
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(9, 14);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(118, 13);
			this.label4.TabIndex = 7;
			this.label4.Tag = "115293";
			this.label4.Text = "Email do destinatárioXX";
			this.txtAssunto.Location = new System.Drawing.Point(12, 77);
			this.txtAssunto.MaxLength = 50;
			this.txtAssunto.Name = "txtAssunto";
			this.txtAssunto.Size = new System.Drawing.Size(391, 20);
			this.txtAssunto.TabIndex = 1;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 61);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 10;
			this.label1.Tag = "115294";
			this.label1.Text = "Assunto:XX";
			this.btCancelar.Image = Resources.stop_16_h;
			this.btCancelar.ImageAlign = ContentAlignment.MiddleLeft;
			this.btCancelar.Location = new System.Drawing.Point(441, 191);
			this.btCancelar.Name = "btCancelar";
			this.btCancelar.Size = new System.Drawing.Size(90, 23);
			this.btCancelar.TabIndex = 4;
			this.btCancelar.Tag = "115292";
			this.btCancelar.Text = "CancelarX";
			this.btCancelar.UseVisualStyleBackColor = true;
			this.btCancelar.Click += new EventHandler(this.btCancelar_Click);
			this.btEnviar.BackColor = Color.Transparent;
			this.btEnviar.Image = Resources.email;
			this.btEnviar.ImageAlign = ContentAlignment.MiddleLeft;
			this.btEnviar.Location = new System.Drawing.Point(441, 12);
			this.btEnviar.Name = "btEnviar";
			this.btEnviar.Size = new System.Drawing.Size(90, 23);
			this.btEnviar.TabIndex = 3;
			this.btEnviar.Tag = "115291";
			this.btEnviar.Text = "EnviarXX";
			this.btEnviar.UseVisualStyleBackColor = false;
			this.btEnviar.Click += new EventHandler(this.btEnviar_Click);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 114);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 13);
			this.label2.TabIndex = 11;
			this.label2.Tag = "115296";
			this.label2.Text = "Mensagem:XX";
			this.txtMensagem.Location = new System.Drawing.Point(12, 130);
			this.txtMensagem.MaxLength = 200;
			this.txtMensagem.Multiline = true;
			this.txtMensagem.Name = "txtMensagem";
			this.txtMensagem.ScrollBars = ScrollBars.Vertical;
			this.txtMensagem.Size = new System.Drawing.Size(391, 84);
			this.txtMensagem.TabIndex = 2;
			this.txtDestinatario.ControleNavegacao = null;
			this.txtDestinatario.ExpressaoRegular = "[^\\s]+|^$";
			this.txtDestinatario.Location = new System.Drawing.Point(12, 31);
			this.txtDestinatario.MaxLength = 50;
			this.txtDestinatario.Name = "txtDestinatario";
			this.txtDestinatario.Obrigatorio = true;
			this.txtDestinatario.Preset = PresetProvedorValidacaoEnum.ListaDeEmails;
			this.txtDestinatario.ProvedorValidacao = null;
			this.txtDestinatario.ScrollBars = ScrollBars.Both;
			this.txtDestinatario.Size = new System.Drawing.Size(391, 20);
			this.txtDestinatario.TabIndex = 0;
			this.txtDestinatario.TagErro = 45502;
			this.txtDestinatario.ValidaEmTempoDeDigitacao = true;
			base.AutoScaleDimensions = new SizeF(6F, 13F);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(538, 226);
			base.Controls.Add(this.txtDestinatario);
			base.Controls.Add(this.txtMensagem);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.txtAssunto);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btCancelar);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.btEnviar);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "frEnviaEmailTeste";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Tag = "115290";
			this.Text = "Teste de envio de E-mailXX";
			base.Load += new EventHandler(this.frEnviaEmailTeste_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
        }
    }
}

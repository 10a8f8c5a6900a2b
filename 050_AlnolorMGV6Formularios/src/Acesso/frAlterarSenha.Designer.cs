namespace Alnolor.MGV6.Formularios.Acesso
{
    partial class frAlterarSenha
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frAlterarSenha));
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lbLoja = new System.Windows.Forms.Label();
            this.lbSenhaAtual = new System.Windows.Forms.Label();
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lbConfirmar = new System.Windows.Forms.Label();
            this.lbNovaSenha = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtSenhaAtual = new System.Windows.Forms.TextBox();
            this.txtLoja = new System.Windows.Forms.TextBox();
            this.txtNovaSenha = new System.Windows.Forms.TextBox();
            this.txtConfirmacaoNovaSenha = new System.Windows.Forms.TextBox();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(188, 180);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.Tag = "41007";
            this.btnCancelar.Text = "CancelarXX";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(93, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Tag = "41006";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbLoja
            // 
            this.lbLoja.AutoSize = true;
            this.lbLoja.Location = new System.Drawing.Point(8, 70);
            this.lbLoja.Name = "lbLoja";
            this.lbLoja.Size = new System.Drawing.Size(44, 13);
            this.lbLoja.TabIndex = 4;
            this.lbLoja.Tag = "41003";
            this.lbLoja.Text = "Loja:XX";
            // 
            // lbSenhaAtual
            // 
            this.lbSenhaAtual.AutoSize = true;
            this.lbSenhaAtual.Location = new System.Drawing.Point(8, 46);
            this.lbSenhaAtual.Name = "lbSenhaAtual";
            this.lbSenhaAtual.Size = new System.Drawing.Size(55, 13);
            this.lbSenhaAtual.TabIndex = 2;
            this.lbSenhaAtual.Tag = "41002";
            this.lbSenhaAtual.Text = "Senha:XX";
            // 
            // lbUsuario
            // 
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new System.Drawing.Point(8, 21);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(60, 13);
            this.lbUsuario.TabIndex = 0;
            this.lbUsuario.Tag = "41001";
            this.lbUsuario.Text = "Usuário:XX";
            // 
            // lbConfirmar
            // 
            this.lbConfirmar.AutoSize = true;
            this.lbConfirmar.Location = new System.Drawing.Point(8, 141);
            this.lbConfirmar.Name = "lbConfirmar";
            this.lbConfirmar.Size = new System.Drawing.Size(68, 13);
            this.lbConfirmar.TabIndex = 8;
            this.lbConfirmar.Tag = "41005";
            this.lbConfirmar.Text = "Confirmar:XX";
            // 
            // lbNovaSenha
            // 
            this.lbNovaSenha.AutoSize = true;
            this.lbNovaSenha.Location = new System.Drawing.Point(8, 115);
            this.lbNovaSenha.Name = "lbNovaSenha";
            this.lbNovaSenha.Size = new System.Drawing.Size(82, 13);
            this.lbNovaSenha.TabIndex = 6;
            this.lbNovaSenha.Tag = "41004";
            this.lbNovaSenha.Text = "Nova senha:XX";
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(113, 21);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.ReadOnly = true;
            this.txtLogin.Size = new System.Drawing.Size(150, 20);
            this.txtLogin.TabIndex = 1;
            this.txtLogin.TabStop = false;
            // 
            // txtSenhaAtual
            // 
            this.txtSenhaAtual.Location = new System.Drawing.Point(113, 46);
            this.txtSenhaAtual.MaxLength = 20;
            this.txtSenhaAtual.Name = "txtSenhaAtual";
            this.txtSenhaAtual.Size = new System.Drawing.Size(150, 20);
            this.txtSenhaAtual.TabIndex = 3;
            this.txtSenhaAtual.UseSystemPasswordChar = true;
            this.txtSenhaAtual.TextChanged += new System.EventHandler(this.txtSenhaAtual_TextChanged);
            // 
            // txtLoja
            // 
            this.txtLoja.Location = new System.Drawing.Point(113, 70);
            this.txtLoja.Name = "txtLoja";
            this.txtLoja.ReadOnly = true;
            this.txtLoja.Size = new System.Drawing.Size(150, 20);
            this.txtLoja.TabIndex = 5;
            this.txtLoja.TabStop = false;
            // 
            // txtNovaSenha
            // 
            this.txtNovaSenha.Location = new System.Drawing.Point(113, 115);
            this.txtNovaSenha.MaxLength = 20;
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.txtNovaSenha.Size = new System.Drawing.Size(150, 20);
            this.txtNovaSenha.TabIndex = 7;
            this.txtNovaSenha.UseSystemPasswordChar = true;
            this.txtNovaSenha.TextChanged += new System.EventHandler(this.txtNovaSenha_TextChanged);
            this.txtNovaSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNovaSenha_KeyPress);
            // 
            // txtConfirmacaoNovaSenha
            // 
            this.txtConfirmacaoNovaSenha.Location = new System.Drawing.Point(113, 141);
            this.txtConfirmacaoNovaSenha.MaxLength = 20;
            this.txtConfirmacaoNovaSenha.Name = "txtConfirmacaoNovaSenha";
            this.txtConfirmacaoNovaSenha.Size = new System.Drawing.Size(150, 20);
            this.txtConfirmacaoNovaSenha.TabIndex = 9;
            this.txtConfirmacaoNovaSenha.UseSystemPasswordChar = true;
            this.txtConfirmacaoNovaSenha.TextChanged += new System.EventHandler(this.txtConfirmacaoNovaSenha_TextChanged);
            this.txtConfirmacaoNovaSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmacaoNovaSenha_KeyPress);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // frAlterarSenha
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(284, 216);
            this.Controls.Add(this.txtConfirmacaoNovaSenha);
            this.Controls.Add(this.txtNovaSenha);
            this.Controls.Add(this.txtLoja);
            this.Controls.Add(this.txtSenhaAtual);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbLoja);
            this.Controls.Add(this.lbSenhaAtual);
            this.Controls.Add(this.lbUsuario);
            this.Controls.Add(this.lbConfirmar);
            this.Controls.Add(this.lbNovaSenha);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frAlterarSenha";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "41000";
            this.Text = "Alterar SenhaXX";
            this.Load += new System.EventHandler(this.frAlterarSenha_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbLoja;
        private System.Windows.Forms.Label lbSenhaAtual;
        private System.Windows.Forms.Label lbUsuario;
        private System.Windows.Forms.Label lbConfirmar;
        private System.Windows.Forms.Label lbNovaSenha;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtSenhaAtual;
        private System.Windows.Forms.TextBox txtLoja;
        private System.Windows.Forms.TextBox txtNovaSenha;
        private System.Windows.Forms.TextBox txtConfirmacaoNovaSenha;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
    }
}

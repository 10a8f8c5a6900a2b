namespace Alnolor.MGV7.Formularios.Base
{
    partial class frCfgLojasDetalhe
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Panel pBotoes;
        public System.Windows.Forms.Button btnSair;
        public System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtDescricao;
        private System.Windows.Forms.Label lblDescricaoLoja;
        public System.Windows.Forms.Button btnConfigDb;
        private System.Windows.Forms.TextBox txtEndereco;
        private System.Windows.Forms.Label lblEndereco;
        private System.Windows.Forms.MaskedTextBox txtCEP;
        private System.Windows.Forms.Label lblCEP;
        private System.Windows.Forms.TextBox txtTelefone;
        private System.Windows.Forms.Label lblTelefone;
        private System.Windows.Forms.TextBox txtResponsavel;
        private System.Windows.Forms.Label lblResp;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.ErrorProvider FerrorProvider;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.NumericUpDown txtCodigo;
        private System.Windows.Forms.TextBox txtEmail;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtEnderecoIP;
        private System.Windows.Forms.Label lblendIP;
        private System.Windows.Forms.GroupBox grpFenleLor;
        private System.Windows.Forms.TextBox txtSharedKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label4;
        private Controles.ValidacaoCheckBox ckAtivo;
        private System.Windows.Forms.Label lblCnpj;
        private System.Windows.Forms.MaskedTextBox txtCnpj;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCfgLojasDetalhe));
            this.pBotoes = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtDescricao = new System.Windows.Forms.TextBox();
            this.lblDescricaoLoja = new System.Windows.Forms.Label();
            this.txtEndereco = new System.Windows.Forms.TextBox();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txtCEP = new System.Windows.Forms.MaskedTextBox();
            this.lblCEP = new System.Windows.Forms.Label();
            this.txtTelefone = new System.Windows.Forms.TextBox();
            this.lblTelefone = new System.Windows.Forms.Label();
            this.txtResponsavel = new System.Windows.Forms.TextBox();
            this.lblResp = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.FerrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtCodigo = new System.Windows.Forms.NumericUpDown();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnConfigDb = new System.Windows.Forms.Button();
            this.txtEnderecoIP = new System.Windows.Forms.TextBox();
            this.lblendIP = new System.Windows.Forms.Label();
            this.grpFenleLor = new System.Windows.Forms.GroupBox();
            this.txtSharedKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ckAtivo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lblCnpj = new System.Windows.Forms.Label();
            this.txtCnpj = new System.Windows.Forms.MaskedTextBox();
            this.pBotoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).BeginInit();
            this.grpFenleLor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.button1);
            this.pBotoes.Controls.Add(this.btnSair);
            this.pBotoes.Controls.Add(this.btnSalvar);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoes.Location = new System.Drawing.Point(430, 0);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(96, 416);
            this.pBotoes.TabIndex = 15;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.button1.Location = new System.Drawing.Point(9, 52);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 3;
            this.button1.Tag = "74";
            this.button1.Text = "AjudaX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSair.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(9, 381);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 1;
            this.btnSair.Tag = "116006";
            this.btnSair.Text = "SairX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.save_16_h;
            this.btnSalvar.Location = new System.Drawing.Point(9, 12);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 25);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Tag = "116005";
            this.btnSalvar.Text = "SalvarX";
            this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalvar.UseVisualStyleBackColor = false;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(13, 23);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(54, 13);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Tag = "116002";
            this.lblCodigo.Text = "CódigoXX";
            // 
            // txtDescricao
            // 
            this.txtDescricao.Location = new System.Drawing.Point(179, 40);
            this.txtDescricao.MaxLength = 70;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Size = new System.Drawing.Size(238, 20);
            this.txtDescricao.TabIndex = 3;
            // 
            // lblDescricaoLoja
            // 
            this.lblDescricaoLoja.AutoSize = true;
            this.lblDescricaoLoja.Location = new System.Drawing.Point(176, 23);
            this.lblDescricaoLoja.Name = "lblDescricaoLoja";
            this.lblDescricaoLoja.Size = new System.Drawing.Size(107, 13);
            this.lblDescricaoLoja.TabIndex = 2;
            this.lblDescricaoLoja.Tag = "116003";
            this.lblDescricaoLoja.Text = "Descrição da LojaXX";
            // 
            // txtEndereco
            // 
            this.txtEndereco.Location = new System.Drawing.Point(15, 141);
            this.txtEndereco.MaxLength = 100;
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(402, 20);
            this.txtEndereco.TabIndex = 6;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(12, 124);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Size = new System.Drawing.Size(67, 13);
            this.lblEndereco.TabIndex = 5;
            this.lblEndereco.Tag = "116007";
            this.lblEndereco.Text = "EndereçoXX";
            // 
            // txtCEP
            // 
            this.txtCEP.Location = new System.Drawing.Point(17, 192);
            this.txtCEP.Mask = "99999-999";
            this.txtCEP.Name = "txtCEP";
            this.txtCEP.PromptChar = ' ';
            this.txtCEP.Size = new System.Drawing.Size(146, 20);
            this.txtCEP.TabIndex = 8;
            // 
            // lblCEP
            // 
            this.lblCEP.AutoSize = true;
            this.lblCEP.Location = new System.Drawing.Point(14, 176);
            this.lblCEP.Name = "lblCEP";
            this.lblCEP.Size = new System.Drawing.Size(42, 13);
            this.lblCEP.TabIndex = 7;
            this.lblCEP.Tag = "116008";
            this.lblCEP.Text = "CEPXX";
            // 
            // txtTelefone
            // 
            this.txtTelefone.Location = new System.Drawing.Point(17, 246);
            this.txtTelefone.MaxLength = 16;
            this.txtTelefone.Name = "txtTelefone";
            this.txtTelefone.Size = new System.Drawing.Size(146, 20);
            this.txtTelefone.TabIndex = 12;
            // 
            // lblTelefone
            // 
            this.lblTelefone.AutoSize = true;
            this.lblTelefone.Location = new System.Drawing.Point(14, 230);
            this.lblTelefone.Name = "lblTelefone";
            this.lblTelefone.Size = new System.Drawing.Size(63, 13);
            this.lblTelefone.TabIndex = 11;
            this.lblTelefone.Tag = "116009";
            this.lblTelefone.Text = "TelefoneXX";
            // 
            // txtResponsavel
            // 
            this.txtResponsavel.Location = new System.Drawing.Point(179, 192);
            this.txtResponsavel.MaxLength = 60;
            this.txtResponsavel.Name = "txtResponsavel";
            this.txtResponsavel.Size = new System.Drawing.Size(238, 20);
            this.txtResponsavel.TabIndex = 10;
            this.txtResponsavel.Tag = "";
            // 
            // lblResp
            // 
            this.lblResp.AutoSize = true;
            this.lblResp.Location = new System.Drawing.Point(176, 176);
            this.lblResp.Name = "lblResp";
            this.lblResp.Size = new System.Drawing.Size(83, 13);
            this.lblResp.TabIndex = 9;
            this.lblResp.Tag = "116010";
            this.lblResp.Text = "ResponsávelXX";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(176, 230);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(46, 13);
            this.lblEmail.TabIndex = 13;
            this.lblEmail.Tag = "116011";
            this.lblEmail.Text = "EmailXX";
            // 
            // FerrorProvider
            // 
            this.FerrorProvider.ContainerControl = this;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(16, 40);
            this.txtCodigo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtCodigo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(147, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(179, 246);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(238, 20);
            this.txtEmail.TabIndex = 16;
            // 
            // btnConfigDb
            // 
            this.btnConfigDb.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnConfigDb.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.database;
            this.btnConfigDb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfigDb.Location = new System.Drawing.Point(179, 86);
            this.btnConfigDb.Name = "btnConfigDb";
            this.btnConfigDb.Size = new System.Drawing.Size(238, 25);
            this.btnConfigDb.TabIndex = 4;
            this.btnConfigDb.Tag = "116004";
            this.btnConfigDb.Text = "Configurar ConexãoXX";
            this.btnConfigDb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigDb.UseVisualStyleBackColor = false;
            this.btnConfigDb.Click += new System.EventHandler(this.btnConfigDb_Click);
            // 
            // txtEnderecoIP
            // 
            this.txtEnderecoIP.Location = new System.Drawing.Point(17, 302);
            this.txtEnderecoIP.MaxLength = 15;
            this.txtEnderecoIP.Name = "txtEnderecoIP";
            this.txtEnderecoIP.Size = new System.Drawing.Size(146, 20);
            this.txtEnderecoIP.TabIndex = 18;
            // 
            // lblendIP
            // 
            this.lblendIP.AutoSize = true;
            this.lblendIP.Location = new System.Drawing.Point(12, 286);
            this.lblendIP.Name = "lblendIP";
            this.lblendIP.Size = new System.Drawing.Size(80, 13);
            this.lblendIP.TabIndex = 17;
            this.lblendIP.Tag = "116066";
            this.lblendIP.Text = "Endereço IPXX";
            // 
            // grpFenleLor
            // 
            this.grpFenleLor.Controls.Add(this.txtSharedKey);
            this.grpFenleLor.Controls.Add(this.label3);
            this.grpFenleLor.Controls.Add(this.txtDeviceID);
            this.grpFenleLor.Controls.Add(this.label4);
            this.grpFenleLor.Location = new System.Drawing.Point(8, 338);
            this.grpFenleLor.Name = "grpFenleLor";
            this.grpFenleLor.Size = new System.Drawing.Size(416, 68);
            this.grpFenleLor.TabIndex = 20;
            this.grpFenleLor.TabStop = false;
            this.grpFenleLor.Tag = "116067";
            this.grpFenleLor.Text = "Integração Cloud PrixXX";
            // 
            // txtSharedKey
            // 
            this.txtSharedKey.Location = new System.Drawing.Point(204, 37);
            this.txtSharedKey.MaxLength = 64;
            this.txtSharedKey.Name = "txtSharedKey";
            this.txtSharedKey.ReadOnly = true;
            this.txtSharedKey.Size = new System.Drawing.Size(205, 20);
            this.txtSharedKey.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(201, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 19;
            this.label3.Tag = "115717";
            this.label3.Text = "Chave da lojaXX";
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(9, 37);
            this.txtDeviceID.MaxLength = 32;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.ReadOnly = true;
            this.txtDeviceID.Size = new System.Drawing.Size(189, 20);
            this.txtDeviceID.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 13);
            this.label4.TabIndex = 17;
            this.label4.Tag = "115716";
            this.label4.Text = "Identificação da lojaXX";
            // 
            // ckAtivo
            // 
            this.ckAtivo.AutoSize = true;
            this.ckAtivo.ControleNavegacao = null;
            this.ckAtivo.Location = new System.Drawing.Point(15, 89);
            this.ckAtivo.Name = "ckAtivo";
            this.ckAtivo.Size = new System.Drawing.Size(64, 17);
            this.ckAtivo.TabIndex = 21;
            this.ckAtivo.Tag = "122000";
            this.ckAtivo.Text = "AtivoXX";
            this.ckAtivo.UseVisualStyleBackColor = true;
            // 
            // lblCnpj
            // 
            this.lblCnpj.AutoSize = true;
            this.lblCnpj.Location = new System.Drawing.Point(176, 286);
            this.lblCnpj.Name = "lblCnpj";
            this.lblCnpj.Size = new System.Drawing.Size(44, 13);
            this.lblCnpj.TabIndex = 22;
            this.lblCnpj.Tag = "17542";
            this.lblCnpj.Text = "CnpjlXX";
            // 
            // txtCnpj
            // 
            this.txtCnpj.Location = new System.Drawing.Point(179, 302);
            this.txtCnpj.Mask = "AA,AAA,AAA/AAAA-AA";
            this.txtCnpj.Name = "txtCnpj";
            this.txtCnpj.Size = new System.Drawing.Size(238, 20);
            this.txtCnpj.TabIndex = 23;
            // 
            // frCfgLojasDetalhe
            // 
            this.ClientSize = new System.Drawing.Size(526, 416);
            this.Controls.Add(this.txtCnpj);
            this.Controls.Add(this.lblCnpj);
            this.Controls.Add(this.ckAtivo);
            this.Controls.Add(this.grpFenleLor);
            this.Controls.Add(this.txtEnderecoIP);
            this.Controls.Add(this.lblendIP);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtResponsavel);
            this.Controls.Add(this.lblResp);
            this.Controls.Add(this.txtTelefone);
            this.Controls.Add(this.lblTelefone);
            this.Controls.Add(this.lblCEP);
            this.Controls.Add(this.txtCEP);
            this.Controls.Add(this.txtEndereco);
            this.Controls.Add(this.lblEndereco);
            this.Controls.Add(this.btnConfigDb);
            this.Controls.Add(this.txtDescricao);
            this.Controls.Add(this.lblDescricaoLoja);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.pBotoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frCfgLojasDetalhe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "116001";
            this.Text = "Detalhes da lojaX";
            this.Load += new System.EventHandler(this.frCfgLojasDetalhe_Load);
            this.pBotoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo)).EndInit();
            this.grpFenleLor.ResumeLayout(false);
            this.grpFenleLor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

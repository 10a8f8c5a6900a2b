namespace Alnolor.Componentes
{
    partial class frConfiguracaoBanco
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frConfiguracaoBanco));
            this.cbServidores = new System.Windows.Forms.ComboBox();
            this.lbServidorBancoSQL = new System.Windows.Forms.Label();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.lbLogin = new System.Windows.Forms.Label();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbBase = new System.Windows.Forms.Label();
            this.gbModoAutenticacao = new System.Windows.Forms.GroupBox();
            this.rbSQLServer = new System.Windows.Forms.RadioButton();
            this.rbAlnolor = new System.Windows.Forms.RadioButton();
            this.rbWindows = new System.Windows.Forms.RadioButton();
            this.btnAtualizarLista = new System.Windows.Forms.Button();
            this.cbBancos = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lbSugestaoBase = new System.Windows.Forms.Label();
            this.lbPastaArqMDF = new System.Windows.Forms.Label();
            this.txtNomeBaseSugestao = new System.Windows.Forms.TextBox();
            this.txtPastaArqMDF = new System.Windows.Forms.TextBox();
            this.txtPastaArqLDF = new System.Windows.Forms.TextBox();
            this.lbPastaArqLDF = new System.Windows.Forms.Label();
            this.SelPasta = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSelDados = new System.Windows.Forms.Button();
            this.btnSelLog = new System.Windows.Forms.Button();
            this.gbModoAutenticacao.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbServidores
            // 
            this.cbServidores.FormattingEnabled = true;
            this.cbServidores.Location = new System.Drawing.Point(189, 9);
            this.cbServidores.Name = "cbServidores";
            this.cbServidores.Size = new System.Drawing.Size(206, 21);
            this.cbServidores.TabIndex = 1;
            // 
            // lbServidorBancoSQL
            // 
            this.lbServidorBancoSQL.AutoSize = true;
            this.lbServidorBancoSQL.Location = new System.Drawing.Point(9, 9);
            this.lbServidorBancoSQL.Name = "lbServidorBancoSQL";
            this.lbServidorBancoSQL.Size = new System.Drawing.Size(171, 13);
            this.lbServidorBancoSQL.TabIndex = 0;
            this.lbServidorBancoSQL.Text = "Servidor de banco de dados SQL: ";
            // 
            // txtLogin
            // 
            this.txtLogin.Enabled = false;
            this.txtLogin.Location = new System.Drawing.Point(189, 120);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(206, 20);
            this.txtLogin.TabIndex = 5;
            // 
            // txtSenha
            // 
            this.txtSenha.Enabled = false;
            this.txtSenha.Location = new System.Drawing.Point(189, 149);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(206, 20);
            this.txtSenha.TabIndex = 7;
            this.txtSenha.UseSystemPasswordChar = true;
            // 
            // lbLogin
            // 
            this.lbLogin.AutoSize = true;
            this.lbLogin.Enabled = false;
            this.lbLogin.Location = new System.Drawing.Point(9, 123);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new System.Drawing.Size(103, 13);
            this.lbLogin.TabIndex = 4;
            this.lbLogin.Text = "Login a ser utilizado:";
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Enabled = false;
            this.lbSenha.Location = new System.Drawing.Point(9, 149);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(108, 13);
            this.lbSenha.TabIndex = 6;
            this.lbSenha.Text = "Senha a ser utilizada:";
            this.lbSenha.Click += new System.EventHandler(this.lbSenha_Click);
            // 
            // lbBase
            // 
            this.lbBase.AutoSize = true;
            this.lbBase.Location = new System.Drawing.Point(9, 175);
            this.lbBase.Name = "lbBase";
            this.lbBase.Size = new System.Drawing.Size(166, 13);
            this.lbBase.TabIndex = 8;
            this.lbBase.Text = "Base de dados que será utilizada:";
            // 
            // gbModoAutenticacao
            // 
            this.gbModoAutenticacao.Controls.Add(this.rbSQLServer);
            this.gbModoAutenticacao.Controls.Add(this.rbAlnolor);
            this.gbModoAutenticacao.Controls.Add(this.rbWindows);
            this.gbModoAutenticacao.Location = new System.Drawing.Point(12, 65);
            this.gbModoAutenticacao.Name = "gbModoAutenticacao";
            this.gbModoAutenticacao.Size = new System.Drawing.Size(383, 49);
            this.gbModoAutenticacao.TabIndex = 3;
            this.gbModoAutenticacao.TabStop = false;
            this.gbModoAutenticacao.Text = "Modo de autenticação:";
            // 
            // rbSQLServer
            // 
            this.rbSQLServer.AutoSize = true;
            this.rbSQLServer.Location = new System.Drawing.Point(276, 19);
            this.rbSQLServer.Name = "rbSQLServer";
            this.rbSQLServer.Size = new System.Drawing.Size(80, 17);
            this.rbSQLServer.TabIndex = 2;
            this.rbSQLServer.TabStop = true;
            this.rbSQLServer.Text = "SQL Server";
            this.rbSQLServer.UseVisualStyleBackColor = true;
            this.rbSQLServer.Click += new System.EventHandler(this.AtualizaModoAutenticacao);
            // 
            // rbAlnolor
            // 
            this.rbAlnolor.AutoSize = true;
            this.rbAlnolor.Location = new System.Drawing.Point(148, 19);
            this.rbAlnolor.Name = "rbAlnolor";
            this.rbAlnolor.Size = new System.Drawing.Size(58, 17);
            this.rbAlnolor.TabIndex = 1;
            this.rbAlnolor.TabStop = true;
            this.rbAlnolor.Text = "Alnolor";
            this.rbAlnolor.UseVisualStyleBackColor = true;
            this.rbAlnolor.Click += new System.EventHandler(this.AtualizaModoAutenticacao);
            // 
            // rbWindows
            // 
            this.rbWindows.AutoSize = true;
            this.rbWindows.Checked = true;
            this.rbWindows.Location = new System.Drawing.Point(18, 19);
            this.rbWindows.Name = "rbWindows";
            this.rbWindows.Size = new System.Drawing.Size(69, 17);
            this.rbWindows.TabIndex = 0;
            this.rbWindows.TabStop = true;
            this.rbWindows.Text = "Windows";
            this.rbWindows.UseVisualStyleBackColor = true;
            this.rbWindows.Click += new System.EventHandler(this.AtualizaModoAutenticacao);
            // 
            // btnAtualizarLista
            // 
            this.btnAtualizarLista.Location = new System.Drawing.Point(235, 36);
            this.btnAtualizarLista.Name = "btnAtualizarLista";
            this.btnAtualizarLista.Size = new System.Drawing.Size(160, 23);
            this.btnAtualizarLista.TabIndex = 2;
            this.btnAtualizarLista.Text = "Atualizar lista de servidores";
            this.btnAtualizarLista.UseVisualStyleBackColor = true;
            this.btnAtualizarLista.Click += new System.EventHandler(this.btnAtualizarLista_Click);
            // 
            // cbBancos
            // 
            this.cbBancos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBancos.FormattingEnabled = true;
            this.cbBancos.Location = new System.Drawing.Point(189, 175);
            this.cbBancos.MaxDropDownItems = 12;
            this.cbBancos.Name = "cbBancos";
            this.cbBancos.Size = new System.Drawing.Size(206, 21);
            this.cbBancos.TabIndex = 9;
            this.cbBancos.SelectedIndexChanged += new System.EventHandler(this.cbBancos_SelectedIndexChanged);
            this.cbBancos.Enter += new System.EventHandler(this.cbBancos_Enter);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Location = new System.Drawing.Point(0, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 33);
            this.panel1.TabIndex = 18;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(320, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(235, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 0;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lbSugestaoBase
            // 
            this.lbSugestaoBase.AutoSize = true;
            this.lbSugestaoBase.Location = new System.Drawing.Point(9, 205);
            this.lbSugestaoBase.Name = "lbSugestaoBase";
            this.lbSugestaoBase.Size = new System.Drawing.Size(147, 13);
            this.lbSugestaoBase.TabIndex = 10;
            this.lbSugestaoBase.Text = "Nome sugerido para o banco:";
            // 
            // lbPastaArqMDF
            // 
            this.lbPastaArqMDF.AutoSize = true;
            this.lbPastaArqMDF.Location = new System.Drawing.Point(9, 237);
            this.lbPastaArqMDF.Name = "lbPastaArqMDF";
            this.lbPastaArqMDF.Size = new System.Drawing.Size(230, 13);
            this.lbPastaArqMDF.TabIndex = 12;
            this.lbPastaArqMDF.Text = "Pasta de armazenamento do arquivo de dados:";
            // 
            // txtNomeBaseSugestao
            // 
            this.txtNomeBaseSugestao.Location = new System.Drawing.Point(189, 205);
            this.txtNomeBaseSugestao.Name = "txtNomeBaseSugestao";
            this.txtNomeBaseSugestao.Size = new System.Drawing.Size(206, 20);
            this.txtNomeBaseSugestao.TabIndex = 11;
            // 
            // txtPastaArqMDF
            // 
            this.txtPastaArqMDF.Location = new System.Drawing.Point(12, 253);
            this.txtPastaArqMDF.Name = "txtPastaArqMDF";
            this.txtPastaArqMDF.Size = new System.Drawing.Size(356, 20);
            this.txtPastaArqMDF.TabIndex = 13;
            // 
            // txtPastaArqLDF
            // 
            this.txtPastaArqLDF.Location = new System.Drawing.Point(12, 296);
            this.txtPastaArqLDF.Name = "txtPastaArqLDF";
            this.txtPastaArqLDF.Size = new System.Drawing.Size(356, 20);
            this.txtPastaArqLDF.TabIndex = 16;
            // 
            // lbPastaArqLDF
            // 
            this.lbPastaArqLDF.AutoSize = true;
            this.lbPastaArqLDF.Location = new System.Drawing.Point(9, 280);
            this.lbPastaArqLDF.Name = "lbPastaArqLDF";
            this.lbPastaArqLDF.Size = new System.Drawing.Size(215, 13);
            this.lbPastaArqLDF.TabIndex = 15;
            this.lbPastaArqLDF.Text = "Pasta de armazenamento do arquivo de log:";
            // 
            // btnSelDados
            // 
            this.btnSelDados.Location = new System.Drawing.Point(369, 253);
            this.btnSelDados.Name = "btnSelDados";
            this.btnSelDados.Size = new System.Drawing.Size(26, 20);
            this.btnSelDados.TabIndex = 14;
            this.btnSelDados.Text = "...";
            this.btnSelDados.UseVisualStyleBackColor = true;
            this.btnSelDados.Click += new System.EventHandler(this.btnSelDados_Click);
            // 
            // btnSelLog
            // 
            this.btnSelLog.Location = new System.Drawing.Point(369, 296);
            this.btnSelLog.Name = "btnSelLog";
            this.btnSelLog.Size = new System.Drawing.Size(26, 20);
            this.btnSelLog.TabIndex = 17;
            this.btnSelLog.Text = "...";
            this.btnSelLog.UseVisualStyleBackColor = true;
            this.btnSelLog.Click += new System.EventHandler(this.btnSelLog_Click);
            // 
            // frConfiguracaoBanco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(402, 235);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSelLog);
            this.Controls.Add(this.btnSelDados);
            this.Controls.Add(this.txtPastaArqLDF);
            this.Controls.Add(this.lbPastaArqLDF);
            this.Controls.Add(this.txtPastaArqMDF);
            this.Controls.Add(this.txtNomeBaseSugestao);
            this.Controls.Add(this.lbPastaArqMDF);
            this.Controls.Add(this.lbSugestaoBase);
            this.Controls.Add(this.cbBancos);
            this.Controls.Add(this.btnAtualizarLista);
            this.Controls.Add(this.gbModoAutenticacao);
            this.Controls.Add(this.lbBase);
            this.Controls.Add(this.lbSenha);
            this.Controls.Add(this.lbLogin);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lbServidorBancoSQL);
            this.Controls.Add(this.cbServidores);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frConfiguracaoBanco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuração do Banco de Dados";
            this.Load += new System.EventHandler(this.frConfiguracaoBanco_Load);
            this.gbModoAutenticacao.ResumeLayout(false);
            this.gbModoAutenticacao.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public System.Windows.Forms.Label lbLogin;
        public System.Windows.Forms.Label lbServidorBancoSQL;
        public System.Windows.Forms.Label lbSenha;
        public System.Windows.Forms.Label lbBase;
        public System.Windows.Forms.GroupBox gbModoAutenticacao;
        public System.Windows.Forms.Button btnAtualizarLista;
        private System.Windows.Forms.ComboBox cbServidores;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.RadioButton rbSQLServer;
        private System.Windows.Forms.RadioButton rbWindows;
        private System.Windows.Forms.ComboBox cbBancos;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.Button btnCancelar;
        public System.Windows.Forms.Label lbSugestaoBase;
        public System.Windows.Forms.Label lbPastaArqMDF;
        private System.Windows.Forms.TextBox txtPastaArqMDF;
        private System.Windows.Forms.TextBox txtPastaArqLDF;
        public System.Windows.Forms.Label lbPastaArqLDF;
        private System.Windows.Forms.FolderBrowserDialog SelPasta;
        private System.Windows.Forms.Button btnSelDados;
        private System.Windows.Forms.Button btnSelLog;
        public System.Windows.Forms.TextBox txtNomeBaseSugestao;
        private System.Windows.Forms.RadioButton rbAlnolor;
    }
}

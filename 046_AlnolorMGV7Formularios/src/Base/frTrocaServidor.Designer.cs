namespace Alnolor.MGV7.Formularios.Base
{
    partial class frTrocaServidor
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frTrocaServidor));
            this.label1 = new System.Windows.Forms.Label();
            this.txtServidorOrigem = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbAlnolor = new System.Windows.Forms.RadioButton();
            this.rdbWindows = new System.Windows.Forms.RadioButton();
            this.rdbSql = new System.Windows.Forms.RadioButton();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbLogin = new System.Windows.Forms.Label();
            this.lbServidor = new System.Windows.Forms.Label();
            this.txtNomeServidorDestino = new System.Windows.Forms.TextBox();
            this.btnAlterarConexao = new System.Windows.Forms.Button();
            this.FerrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.txtServidorCentral = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(193, 13);
            this.label1.TabIndex = 25;
            this.label1.Tag = "28007";
            this.label1.Text = "Servidor do Banco de Dados (Origem)X";
            // 
            // txtServidorOrigem
            // 
            this.txtServidorOrigem.Location = new System.Drawing.Point(258, 71);
            this.txtServidorOrigem.Name = "txtServidorOrigem";
            this.txtServidorOrigem.Size = new System.Drawing.Size(226, 20);
            this.txtServidorOrigem.TabIndex = 24;
            this.txtServidorOrigem.Leave += new System.EventHandler(this.txtServidorOrigem_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbAlnolor);
            this.groupBox1.Controls.Add(this.rdbWindows);
            this.groupBox1.Controls.Add(this.rdbSql);
            this.groupBox1.Location = new System.Drawing.Point(23, 136);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(461, 47);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "116029";
            this.groupBox1.Text = "Modo de AutenticaçãoX";
            // 
            // rdbAlnolor
            // 
            this.rdbAlnolor.AutoSize = true;
            this.rdbAlnolor.Checked = true;
            this.rdbAlnolor.Location = new System.Drawing.Point(194, 19);
            this.rdbAlnolor.Name = "rdbAlnolor";
            this.rdbAlnolor.Size = new System.Drawing.Size(58, 17);
            this.rdbAlnolor.TabIndex = 4;
            this.rdbAlnolor.TabStop = true;
            this.rdbAlnolor.Text = "Alnolor";
            this.rdbAlnolor.UseVisualStyleBackColor = true;
            this.rdbAlnolor.CheckedChanged += new System.EventHandler(this.rdbAlnolor_CheckedChanged);
            // 
            // rdbWindows
            // 
            this.rdbWindows.AutoSize = true;
            this.rdbWindows.Location = new System.Drawing.Point(15, 19);
            this.rdbWindows.Name = "rdbWindows";
            this.rdbWindows.Size = new System.Drawing.Size(69, 17);
            this.rdbWindows.TabIndex = 3;
            this.rdbWindows.Text = "Windows";
            this.rdbWindows.UseVisualStyleBackColor = true;
            this.rdbWindows.CheckedChanged += new System.EventHandler(this.rdbWindows_CheckedChanged);
            // 
            // rdbSql
            // 
            this.rdbSql.AutoSize = true;
            this.rdbSql.Location = new System.Drawing.Point(362, 19);
            this.rdbSql.Name = "rdbSql";
            this.rdbSql.Size = new System.Drawing.Size(80, 17);
            this.rdbSql.TabIndex = 5;
            this.rdbSql.Text = "SQL Server";
            this.rdbSql.UseVisualStyleBackColor = true;
            this.rdbSql.CheckedChanged += new System.EventHandler(this.rdbSql_CheckedChanged);
            // 
            // txtSenha
            // 
            this.txtSenha.Enabled = false;
            this.txtSenha.Location = new System.Drawing.Point(170, 218);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(270, 20);
            this.txtSenha.TabIndex = 22;
            // 
            // txtLogin
            // 
            this.txtLogin.Enabled = false;
            this.txtLogin.Location = new System.Drawing.Point(170, 192);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(270, 20);
            this.txtLogin.TabIndex = 21;
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Enabled = false;
            this.lbSenha.Location = new System.Drawing.Point(57, 221);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(112, 13);
            this.lbSenha.TabIndex = 20;
            this.lbSenha.Tag = "116027";
            this.lbSenha.Text = "Senha a ser utilizadaX";
            // 
            // lbLogin
            // 
            this.lbLogin.AutoSize = true;
            this.lbLogin.Enabled = false;
            this.lbLogin.Location = new System.Drawing.Point(59, 197);
            this.lbLogin.Name = "lbLogin";
            this.lbLogin.Size = new System.Drawing.Size(107, 13);
            this.lbLogin.TabIndex = 19;
            this.lbLogin.Tag = "116026";
            this.lbLogin.Text = "Login a ser utilizadoX";
            // 
            // lbServidor
            // 
            this.lbServidor.AutoSize = true;
            this.lbServidor.Location = new System.Drawing.Point(18, 108);
            this.lbServidor.Name = "lbServidor";
            this.lbServidor.Size = new System.Drawing.Size(196, 13);
            this.lbServidor.TabIndex = 17;
            this.lbServidor.Tag = "28008";
            this.lbServidor.Text = "Servidor do Banco de Dados (Destino)X";
            // 
            // txtNomeServidorDestino
            // 
            this.txtNomeServidorDestino.Location = new System.Drawing.Point(258, 105);
            this.txtNomeServidorDestino.Name = "txtNomeServidorDestino";
            this.txtNomeServidorDestino.Size = new System.Drawing.Size(226, 20);
            this.txtNomeServidorDestino.TabIndex = 16;
            this.txtNomeServidorDestino.Leave += new System.EventHandler(this.txtNomeServidorDestino_Leave);
            // 
            // btnAlterarConexao
            // 
            this.btnAlterarConexao.Location = new System.Drawing.Point(190, 255);
            this.btnAlterarConexao.Name = "btnAlterarConexao";
            this.btnAlterarConexao.Size = new System.Drawing.Size(154, 27);
            this.btnAlterarConexao.TabIndex = 15;
            this.btnAlterarConexao.Tag = "28004";
            this.btnAlterarConexao.Text = "Alterar ConexãoXX";
            this.btnAlterarConexao.UseVisualStyleBackColor = true;
            this.btnAlterarConexao.Click += new System.EventHandler(this.btnAlterarConexao_Click);
            // 
            // FerrorProvider
            // 
            this.FerrorProvider.ContainerControl = this;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(84, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 13);
            this.label2.TabIndex = 26;
            this.label2.Tag = "28014";
            this.label2.Text = "Servidor da Loja CentralX:";
            // 
            // txtServidorCentral
            // 
            this.txtServidorCentral.Enabled = false;
            this.txtServidorCentral.Location = new System.Drawing.Point(258, 39);
            this.txtServidorCentral.Name = "txtServidorCentral";
            this.txtServidorCentral.Size = new System.Drawing.Size(226, 20);
            this.txtServidorCentral.TabIndex = 27;
            // 
            // frTrocaServidor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 304);
            this.Controls.Add(this.txtServidorCentral);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtServidorOrigem);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.txtLogin);
            this.Controls.Add(this.lbSenha);
            this.Controls.Add(this.lbLogin);
            this.Controls.Add(this.lbServidor);
            this.Controls.Add(this.txtNomeServidorDestino);
            this.Controls.Add(this.btnAlterarConexao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frTrocaServidor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "28012";
            this.Text = "Troca de Servidor XX";
            this.Load += new System.EventHandler(this.frTrocaServidor_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FerrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtServidorOrigem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbAlnolor;
        private System.Windows.Forms.RadioButton rdbWindows;
        private System.Windows.Forms.RadioButton rdbSql;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.TextBox txtLogin;
        private System.Windows.Forms.Label lbSenha;
        private System.Windows.Forms.Label lbLogin;
        private System.Windows.Forms.Label lbServidor;
        private System.Windows.Forms.TextBox txtNomeServidorDestino;
        private System.Windows.Forms.Button btnAlterarConexao;
        private System.Windows.Forms.ErrorProvider FerrorProvider;
        private System.Windows.Forms.TextBox txtServidorCentral;
        private System.Windows.Forms.Label label2;
    }
}

using System.ComponentModel;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Acesso
{
    partial class frLogin
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private IContainer FComponents = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (FComponents != null))
            {
                FComponents.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frLogin));
            this.lbUsuario = new System.Windows.Forms.Label();
            this.lbSenha = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.pbImagemFundo = new System.Windows.Forms.PictureBox();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.pnlUserSenha = new System.Windows.Forms.Panel();
            this.btnEsquciMinhaSenha = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbImagemFundo)).BeginInit();
            this.pnlUserSenha.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbUsuario
            // 
            this.lbUsuario.AutoSize = true;
            this.lbUsuario.Location = new System.Drawing.Point(1, 8);
            this.lbUsuario.Name = "lbUsuario";
            this.lbUsuario.Size = new System.Drawing.Size(60, 13);
            this.lbUsuario.TabIndex = 1;
            this.lbUsuario.Tag = "40001";
            this.lbUsuario.Text = "Usuário:XX";
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Location = new System.Drawing.Point(1, 32);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(55, 13);
            this.lbSenha.TabIndex = 2;
            this.lbSenha.Tag = "40002";
            this.lbSenha.Text = "Senha:XX";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(72, 73);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "40004";
            this.btnOK.Text = "OKxx";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(174, 73);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(90, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Tag = "40005";
            this.btnCancelar.Text = "Cancelarxx";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pbImagemFundo
            // 
            this.pbImagemFundo.Location = new System.Drawing.Point(0, 0);
            this.pbImagemFundo.Name = "pbImagemFundo";
            this.pbImagemFundo.Size = new System.Drawing.Size(100, 50);
            this.pbImagemFundo.TabIndex = 0;
            this.pbImagemFundo.TabStop = false;
            // 
            // txtLogin
            // 
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.Location = new System.Drawing.Point(84, 5);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(170, 20);
            this.txtLogin.TabIndex = 0;
            this.txtLogin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUsuario_KeyPress);
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(84, 29);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(170, 20);
            this.txtSenha.TabIndex = 1;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenha_KeyPress);
            // 
            // pnlUserSenha
            // 
            this.pnlUserSenha.Controls.Add(this.txtSenha);
            this.pnlUserSenha.Controls.Add(this.lbUsuario);
            this.pnlUserSenha.Controls.Add(this.lbSenha);
            this.pnlUserSenha.Controls.Add(this.txtLogin);
            this.pnlUserSenha.Location = new System.Drawing.Point(10, 12);
            this.pnlUserSenha.Name = "pnlUserSenha";
            this.pnlUserSenha.Size = new System.Drawing.Size(272, 55);
            this.pnlUserSenha.TabIndex = 1;
            // 
            // btnEsquciMinhaSenha
            // 
            this.btnEsquciMinhaSenha.Location = new System.Drawing.Point(72, 102);
            this.btnEsquciMinhaSenha.Name = "btnEsquciMinhaSenha";
            this.btnEsquciMinhaSenha.Size = new System.Drawing.Size(192, 23);
            this.btnEsquciMinhaSenha.TabIndex = 4;
            this.btnEsquciMinhaSenha.Tag = "27513";
            this.btnEsquciMinhaSenha.Text = "Esqueci Minha SenhaXX";
            this.btnEsquciMinhaSenha.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEsquciMinhaSenha.UseVisualStyleBackColor = true;
            this.btnEsquciMinhaSenha.Click += new System.EventHandler(this.btnEsquciMinhaSenha_Click);
            // 
            // frLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 136);
            this.Controls.Add(this.btnEsquciMinhaSenha);
            this.Controls.Add(this.pnlUserSenha);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "40000";
            this.Text = "MGV7 - Login XX ";
            this.Activated += new System.EventHandler(this.frLogin_Activated);
            this.Load += new System.EventHandler(this.frLogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbImagemFundo)).EndInit();
            this.pnlUserSenha.ResumeLayout(false);
            this.pnlUserSenha.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private PictureBox pbImagemFundo;
        private Label lbUsuario;
        private Label lbSenha;
        private Button btnOK;
        private Button btnCancelar;
        private TextBox txtLogin;
        private TextBox txtSenha;
        private Panel pnlUserSenha;
        private Button btnEsquciMinhaSenha;


    }
}

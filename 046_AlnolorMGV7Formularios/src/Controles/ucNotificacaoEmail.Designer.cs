using Alnolor.MGV7.Formularios.Comuns;

namespace Alnolor.MGV7.Formularios.Controles
{
    partial class ucNotificacaoEmail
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucNotificacaoEmail));
            this.btNovoEmail = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.ckEnviarNotificacaoFalha = new ValidacaoCheckBox();
            this.ckEnviarNotificacaoSucesso = new ValidacaoCheckBox();
            this.cbEmailNotificacao = new ValidacaoComboBox(this.components);
            this.SuspendLayout();
            // 
            // btNovoEmail
            // 
            this.btNovoEmail.Image = ((System.Drawing.Image)(resources.GetObject("btNovoEmail.Image")));
            this.btNovoEmail.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNovoEmail.Location = new System.Drawing.Point(321, 1);
            this.btNovoEmail.Name = "btNovoEmail";
            this.btNovoEmail.Size = new System.Drawing.Size(73, 23);
            this.btNovoEmail.TabIndex = 5;
            this.btNovoEmail.Tag = "116992";
            this.btNovoEmail.Text = "NovoXX";
            this.btNovoEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNovoEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNovoEmail.UseVisualStyleBackColor = true;
            this.btNovoEmail.Click += new System.EventHandler(this.btNovoEmail_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(-6, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 20);
            this.label2.TabIndex = 3;
            this.label2.Tag = "116991";
            this.label2.Text = " Email de Notificação XX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLimpar
            // 
            this.btnLimpar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clean_16x16;
            this.btnLimpar.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnLimpar.Location = new System.Drawing.Point(397, 1);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(77, 23);
            this.btnLimpar.TabIndex = 8;
            this.btnLimpar.Tag = "43022";
            this.btnLimpar.Text = "LimparXX";
            this.btnLimpar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLimpar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // ckEnviarNotificacaoFalha
            // 
            this.ckEnviarNotificacaoFalha.AutoSize = true;
            this.ckEnviarNotificacaoFalha.Checked = true;
            this.ckEnviarNotificacaoFalha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckEnviarNotificacaoFalha.ControleNavegacao = null;
            this.ckEnviarNotificacaoFalha.Location = new System.Drawing.Point(261, 30);
            this.ckEnviarNotificacaoFalha.Name = "ckEnviarNotificacaoFalha";
            this.ckEnviarNotificacaoFalha.Size = new System.Drawing.Size(187, 17);
            this.ckEnviarNotificacaoFalha.TabIndex = 7;
            this.ckEnviarNotificacaoFalha.Tag = "116994";
            this.ckEnviarNotificacaoFalha.Text = "Enviar e-mail em caso de FalhaXX";
            this.ckEnviarNotificacaoFalha.UseVisualStyleBackColor = true;
            // 
            // ckEnviarNotificacaoSucesso
            // 
            this.ckEnviarNotificacaoSucesso.AutoSize = true;
            this.ckEnviarNotificacaoSucesso.Checked = true;
            this.ckEnviarNotificacaoSucesso.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckEnviarNotificacaoSucesso.ControleNavegacao = null;
            this.ckEnviarNotificacaoSucesso.Location = new System.Drawing.Point(0, 30);
            this.ckEnviarNotificacaoSucesso.Name = "ckEnviarNotificacaoSucesso";
            this.ckEnviarNotificacaoSucesso.Size = new System.Drawing.Size(202, 17);
            this.ckEnviarNotificacaoSucesso.TabIndex = 6;
            this.ckEnviarNotificacaoSucesso.Tag = "116993";
            this.ckEnviarNotificacaoSucesso.Text = "Enviar e-mail em caso de SucessoXX";
            this.ckEnviarNotificacaoSucesso.UseVisualStyleBackColor = true;
            // 
            // cbEmailNotificacao
            // 
            this.cbEmailNotificacao.ControleNavegacao = null;
            this.cbEmailNotificacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmailNotificacao.FormattingEnabled = true;
            this.cbEmailNotificacao.Location = new System.Drawing.Point(164, 2);
            this.cbEmailNotificacao.Name = "cbEmailNotificacao";
            this.cbEmailNotificacao.Obrigatorio = false;
            this.cbEmailNotificacao.Size = new System.Drawing.Size(152, 21);
            this.cbEmailNotificacao.TabIndex = 4;
            this.cbEmailNotificacao.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ucNotificacaoEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLimpar);
            this.Controls.Add(this.ckEnviarNotificacaoFalha);
            this.Controls.Add(this.ckEnviarNotificacaoSucesso);
            this.Controls.Add(this.cbEmailNotificacao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btNovoEmail);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucNotificacaoEmail";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(474, 50);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValidacaoCheckBox ckEnviarNotificacaoFalha;
        private ValidacaoCheckBox ckEnviarNotificacaoSucesso;
        private System.Windows.Forms.Button btNovoEmail;
        private ValidacaoComboBox cbEmailNotificacao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLimpar;
    }
}

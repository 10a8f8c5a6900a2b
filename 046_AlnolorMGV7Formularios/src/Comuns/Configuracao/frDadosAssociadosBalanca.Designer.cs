namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frDadosAssociadosBalanca
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Ftimer1 = new System.Windows.Forms.Timer(this.components);
            this.btnSair = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pSair.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(527, 273);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(441, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 273);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Size = new System.Drawing.Size(442, 273);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 232);
            // 
            // Ftimer1
            // 
            this.Ftimer1.Interval = 10000;
            this.Ftimer1.Tick += new System.EventHandler(this.Ftimer1_Tick);
            // 
            // btnSair
            // 
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSair.Location = new System.Drawing.Point(401, 380);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(64, 23);
            this.btnSair.TabIndex = 10003;
            this.btnSair.Tag = "0025";
            this.btnSair.Text = "SairXX";
            this.btnSair.UseVisualStyleBackColor = false;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click_1);
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.SystemColors.Window;
            this.txtLog.Location = new System.Drawing.Point(12, 9);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(501, 218);
            this.txtLog.TabIndex = 10002;
            this.txtLog.TextChanged += new System.EventHandler(this.txtLog_TextChanged);
            // 
            // frDadosAssociadosBalanca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 273);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.txtLog);
            this.Name = "frDadosAssociadosBalanca";
            this.Tag = "22051";
            this.Text = "Dados ainda não associados a nenhuma balançaXX";
            this.Load += new System.EventHandler(this.frDadosAssociadosBalanca_Load);
            this.Controls.SetChildIndex(this.pPrincipal, 0);
            this.Controls.SetChildIndex(this.txtLog, 0);
            this.Controls.SetChildIndex(this.btnSair, 0);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Timer Ftimer1;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.RichTextBox txtLog;
    }
}

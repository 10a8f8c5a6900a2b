namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frFornecedoresAssociados
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCaptionDescricao;
        private System.Windows.Forms.Label lblDescricaoEntidade;
        private Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;
        private DevExpress.XtraEditors.CheckedListBoxControl ckLista;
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
            this.lblCaptionDescricao = new System.Windows.Forms.Label();
            this.lblDescricaoEntidade = new System.Windows.Forms.Label();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV6.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ckLista = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckLista)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(425, 417);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(339, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 417);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSalvar.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Tag = "20";
            this.btnSalvar.Text = "OKXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ckLista);
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.pTraducao.Controls.Add(this.lblCaptionDescricao);
            this.pTraducao.Controls.Add(this.lblDescricaoEntidade);
            this.pTraducao.Size = new System.Drawing.Size(336, 417);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 376);
            // 
            // lblCaptionDescricao
            // 
            this.lblCaptionDescricao.AutoSize = true;
            this.lblCaptionDescricao.Location = new System.Drawing.Point(11, 11);
            this.lblCaptionDescricao.Name = "lblCaptionDescricao";
            this.lblCaptionDescricao.Size = new System.Drawing.Size(69, 13);
            this.lblCaptionDescricao.TabIndex = 50;
            this.lblCaptionDescricao.Tag = "115047";
            this.lblCaptionDescricao.Text = "DescricaoXX";
            // 
            // lblDescricaoEntidade
            // 
            this.lblDescricaoEntidade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDescricaoEntidade.Location = new System.Drawing.Point(14, 27);
            this.lblDescricaoEntidade.Name = "lblDescricaoEntidade";
            this.lblDescricaoEntidade.Size = new System.Drawing.Size(312, 17);
            this.lblDescricaoEntidade.TabIndex = 49;
            this.lblDescricaoEntidade.Text = "label1";
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = this.ckLista;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(50, 390);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 52;
            this.ucMarcaDesmarcaTodos1.onAposMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onAposMarcar);
            this.ucMarcaDesmarcaTodos1.onAposDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onAposDesmarcar);
            // 
            // ckLista
            // 
            this.ckLista.Appearance.BackColor = System.Drawing.Color.White;
            this.ckLista.Appearance.Options.UseBackColor = true;
            this.ckLista.CheckOnClick = true;
            this.ckLista.Cursor = System.Windows.Forms.Cursors.Default;
            this.ckLista.Location = new System.Drawing.Point(14, 59);
            this.ckLista.Name = "ckLista";
            this.ckLista.Size = new System.Drawing.Size(312, 325);
            this.ckLista.TabIndex = 53;
            this.ckLista.GetItemEnabled += new DevExpress.XtraEditors.Controls.GetItemEnabledEventHandler(this.ckLista_GetItemEnabled);
            // 
            // frFornecedoresAssociados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 417);
            this.Name = "frFornecedoresAssociados";
            this.Tag = "116715";
            this.Text = "Forncecedores do Item..XX";
            this.Load += new System.EventHandler(this.frFornecedoresAssociados_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ckLista)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

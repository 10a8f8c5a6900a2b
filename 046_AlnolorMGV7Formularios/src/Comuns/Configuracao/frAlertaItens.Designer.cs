namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frAlertaItens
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
            this.dtgItemAlerta = new System.Windows.Forms.DataGridView();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgItemAlerta)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(557, 299);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(471, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 299);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.dtgItemAlerta);
            this.pTraducao.Size = new System.Drawing.Size(465, 299);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 258);
            // 
            // dtgItemAlerta
            // 
            this.dtgItemAlerta.AllowUserToAddRows = false;
            this.dtgItemAlerta.AllowUserToDeleteRows = false;
            this.dtgItemAlerta.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgItemAlerta.Location = new System.Drawing.Point(3, 28);
            this.dtgItemAlerta.Name = "dtgItemAlerta";
            this.dtgItemAlerta.ReadOnly = true;
            this.dtgItemAlerta.Size = new System.Drawing.Size(459, 259);
            this.dtgItemAlerta.TabIndex = 0;
            // 
            // frAlertaItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 299);
            this.Name = "frAlertaItens";
            this.Tag = "123031";
            this.Text = "Itens em alerta XX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgItemAlerta)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dtgItemAlerta;

    }
}

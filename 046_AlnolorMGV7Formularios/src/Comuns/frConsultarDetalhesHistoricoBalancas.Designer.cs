namespace Alnolor.MGV7.Formularios.Comuns
{
    partial class frConsultarDetalhesHistoricoBalancas 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgvDetalhesHistorico;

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
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvDetalhesHistorico = new System.Windows.Forms.DataGridView();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesHistorico)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(560, 268);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(474, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 268);
            // 
            // btnFechar
            // 
            this.btnFechar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.dgvDetalhesHistorico);
            this.pTraducao.Controls.Add(this.btnOK);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.None;
            this.pTraducao.Size = new System.Drawing.Size(598, 357);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, -128);
            this.pSair.Size = new System.Drawing.Size(86, 396);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(243, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // 
            // dgvDetalhesHistorico
            // 
            this.dgvDetalhesHistorico.AllowUserToAddRows = false;
            this.dgvDetalhesHistorico.AllowUserToDeleteRows = false;
            this.dgvDetalhesHistorico.AllowUserToResizeRows = false;
            this.dgvDetalhesHistorico.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetalhesHistorico.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvDetalhesHistorico.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDetalhesHistorico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetalhesHistorico.Location = new System.Drawing.Point(3, 3);
            this.dgvDetalhesHistorico.MultiSelect = false;
            this.dgvDetalhesHistorico.Name = "dgvDetalhesHistorico";
            this.dgvDetalhesHistorico.ReadOnly = true;
            this.dgvDetalhesHistorico.RowHeadersVisible = false;
            this.dgvDetalhesHistorico.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvDetalhesHistorico.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetalhesHistorico.Size = new System.Drawing.Size(554, 225);
            this.dgvDetalhesHistorico.TabIndex = 0;

            // 
            // frConsultarDetalhesHistoricoBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(560, 268);
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frConsultarDetalhesHistoricoBalancas";
            this.Tag = "43019";
            this.Text = "Consultar Detalhes da SolicitaçãoXX";
            this.Load += new System.EventHandler(this.frConsultarDetalhesHistoricoBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetalhesHistorico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

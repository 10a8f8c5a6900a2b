namespace Alnolor.MGV6.Formularios.Comuns.LimpezaDeDados
{
    partial class frCfgLimpezaDeDados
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
            this.grpLimpezaAutomatica = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkLimpezaAutoTransacoes = new System.Windows.Forms.CheckBox();
            this.txtQtdeDias = new System.Windows.Forms.NumericUpDown();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.grpLimpezaAutomatica.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdeDias)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(573, 190);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(487, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 190);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.grpLimpezaAutomatica);
            this.pTraducao.Size = new System.Drawing.Size(487, 190);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 149);
            // 
            // grpLimpezaAutomatica
            // 
            this.grpLimpezaAutomatica.Controls.Add(this.label2);
            this.grpLimpezaAutomatica.Controls.Add(this.chkLimpezaAutoTransacoes);
            this.grpLimpezaAutomatica.Controls.Add(this.txtQtdeDias);
            this.grpLimpezaAutomatica.Location = new System.Drawing.Point(12, 12);
            this.grpLimpezaAutomatica.Name = "grpLimpezaAutomatica";
            this.grpLimpezaAutomatica.Size = new System.Drawing.Size(461, 84);
            this.grpLimpezaAutomatica.TabIndex = 9;
            this.grpLimpezaAutomatica.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(383, 13);
            this.label2.TabIndex = 10105;
            this.label2.Tag = "115736";
            this.label2.Text = "Quantidade de dias que a transação deve ser mantida antes de ser apagadaXX";
            // 
            // chkLimpezaAutoTransacoes
            // 
            this.chkLimpezaAutoTransacoes.AutoSize = true;
            this.chkLimpezaAutoTransacoes.Location = new System.Drawing.Point(6, 2);
            this.chkLimpezaAutoTransacoes.Name = "chkLimpezaAutoTransacoes";
            this.chkLimpezaAutoTransacoes.Size = new System.Drawing.Size(190, 17);
            this.chkLimpezaAutoTransacoes.TabIndex = 4;
            this.chkLimpezaAutoTransacoes.Tag = "115735";
            this.chkLimpezaAutoTransacoes.Text = "Limpeza automática de transações";
            this.chkLimpezaAutoTransacoes.UseVisualStyleBackColor = true;
            this.chkLimpezaAutoTransacoes.CheckedChanged += new System.EventHandler(this.chkLimpezaAutomatica_CheckedChanged);
            // 
            // txtQtdeDias
            // 
            this.txtQtdeDias.Enabled = false;
            this.txtQtdeDias.Location = new System.Drawing.Point(9, 52);
            this.txtQtdeDias.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
            this.txtQtdeDias.Name = "txtQtdeDias";
            this.txtQtdeDias.Size = new System.Drawing.Size(61, 20);
            this.txtQtdeDias.TabIndex = 10104;
            this.txtQtdeDias.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // frCfgLimpezaDeDados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 190);
            this.Name = "frCfgLimpezaDeDados";
            this.Tag = "115734";
            this.Text = "Configuração de Limpeza de DadosXX";
            this.OnSalvar += new System.EventHandler(this.frCfgLimpezaDeDados_OnSalvar);
            this.Load += new System.EventHandler(this.frCfgLimpezaDeDados_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.grpLimpezaAutomatica.ResumeLayout(false);
            this.grpLimpezaAutomatica.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdeDias)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpLimpezaAutomatica;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown txtQtdeDias;
        private System.Windows.Forms.CheckBox chkLimpezaAutoTransacoes;
    }
}

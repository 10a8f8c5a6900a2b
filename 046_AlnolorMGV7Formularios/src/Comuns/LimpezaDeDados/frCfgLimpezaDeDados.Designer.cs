namespace Alnolor.MGV7.Formularios.Comuns.LimpezaDeDados
{
   using Alnolor.MGV7.Formularios.Controles;

   partial class frCfgLimpezaDeDados
   {
      /// <summary>
      /// Variável de designer necessária.
      /// </summary>
      private System.ComponentModel.IContainer components;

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
         this.pPrincipal.Margin = new System.Windows.Forms.Padding(5);
         this.pPrincipal.Size = new System.Drawing.Size(764, 234);
         // 
         // pBotoes
         // 
         this.pBotoes.Location = new System.Drawing.Point(649, 0);
         this.pBotoes.Margin = new System.Windows.Forms.Padding(5);
         this.pBotoes.Size = new System.Drawing.Size(115, 234);
         // 
         // btnCancelar
         // 
         this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
         // 
         // pTraducao
         // 
         this.pTraducao.Controls.Add(this.grpLimpezaAutomatica);
         this.pTraducao.Margin = new System.Windows.Forms.Padding(5);
         this.pTraducao.Size = new System.Drawing.Size(649, 234);
         // 
         // pSair
         // 
         this.pSair.Location = new System.Drawing.Point(0, 184);
         this.pSair.Margin = new System.Windows.Forms.Padding(5);
         // 
         // grpLimpezaAutomatica
         // 
         this.grpLimpezaAutomatica.Controls.Add(this.label2);
         this.grpLimpezaAutomatica.Controls.Add(this.chkLimpezaAutoTransacoes);
         this.grpLimpezaAutomatica.Controls.Add(this.txtQtdeDias);
         this.grpLimpezaAutomatica.Location = new System.Drawing.Point(16, 15);
         this.grpLimpezaAutomatica.Margin = new System.Windows.Forms.Padding(4);
         this.grpLimpezaAutomatica.Name = "grpLimpezaAutomatica";
         this.grpLimpezaAutomatica.Padding = new System.Windows.Forms.Padding(4);
         this.grpLimpezaAutomatica.Size = new System.Drawing.Size(615, 103);
         this.grpLimpezaAutomatica.TabIndex = 9;
         this.grpLimpezaAutomatica.TabStop = false;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(8, 41);
         this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(484, 16);
         this.label2.TabIndex = 10105;
         this.label2.Tag = "115736";
         this.label2.Text = "Quantidade de dias que a transação deve ser mantida antes de ser apagadaXX";
         // 
         // chkLimpezaAutoTransacoes
         // 
         this.chkLimpezaAutoTransacoes.AutoSize = true;
         this.chkLimpezaAutoTransacoes.Checked = true;
         this.chkLimpezaAutoTransacoes.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkLimpezaAutoTransacoes.Location = new System.Drawing.Point(8, 2);
         this.chkLimpezaAutoTransacoes.Margin = new System.Windows.Forms.Padding(4);
         this.chkLimpezaAutoTransacoes.Name = "chkLimpezaAutoTransacoes";
         this.chkLimpezaAutoTransacoes.Size = new System.Drawing.Size(235, 20);
         this.chkLimpezaAutoTransacoes.TabIndex = 4;
         this.chkLimpezaAutoTransacoes.Tag = "115735";
         this.chkLimpezaAutoTransacoes.Text = "Limpeza automática de transações";
         this.chkLimpezaAutoTransacoes.UseVisualStyleBackColor = true;
         this.chkLimpezaAutoTransacoes.CheckedChanged += new System.EventHandler(this.chkLimpezaAutomatica_CheckedChanged);
         // 
         // txtQtdeDias
         // 
         this.txtQtdeDias.Enabled = true;
         this.txtQtdeDias.Location = new System.Drawing.Point(12, 64);
         this.txtQtdeDias.Margin = new System.Windows.Forms.Padding(4);
         this.txtQtdeDias.Maximum = new decimal(new int[] {
            65000,
            0,
            0,
            0});
         this.txtQtdeDias.Name = "txtQtdeDias";
         this.txtQtdeDias.Size = new System.Drawing.Size(81, 22);
         this.txtQtdeDias.TabIndex = 10104;
         this.txtQtdeDias.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         // 
         // frCfgLimpezaDeDados
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(764, 234);
         this.Margin = new System.Windows.Forms.Padding(5);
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

      #endregion
      private System.Windows.Forms.GroupBox grpLimpezaAutomatica;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.NumericUpDown txtQtdeDias;
      private System.Windows.Forms.CheckBox chkLimpezaAutoTransacoes;
   }
}

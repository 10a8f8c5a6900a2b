namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    partial class ucConfiguracaoContingenciaRede
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnSimultanea = new System.Windows.Forms.Panel();
            this.ckAtualizacaoSimultanea = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.gpAtualizacaoSimultanea = new System.Windows.Forms.GroupBox();
            this.txNumeroDeLojas = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gpExibeNotificacoesMonitor = new System.Windows.Forms.GroupBox();
            this.ucNotificacaoEmail1 = new Alnolor.MGV7.Formularios.Controles.ucNotificacaoEmail();
            this.ckExibeMonitor = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pnSimultanea.SuspendLayout();
            this.gpAtualizacaoSimultanea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txNumeroDeLojas)).BeginInit();
            this.panel3.SuspendLayout();
            this.gpExibeNotificacoesMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnSimultanea
            // 
            this.pnSimultanea.Controls.Add(this.ckAtualizacaoSimultanea);
            this.pnSimultanea.Controls.Add(this.gpAtualizacaoSimultanea);
            this.pnSimultanea.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSimultanea.Location = new System.Drawing.Point(0, 0);
            this.pnSimultanea.Name = "pnSimultanea";
            this.pnSimultanea.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pnSimultanea.Size = new System.Drawing.Size(494, 60);
            this.pnSimultanea.TabIndex = 6;
            // 
            // ckAtualizacaoSimultanea
            // 
            this.ckAtualizacaoSimultanea.AutoSize = true;
            this.ckAtualizacaoSimultanea.ControleNavegacao = null;
            this.ckAtualizacaoSimultanea.Location = new System.Drawing.Point(8, 6);
            this.ckAtualizacaoSimultanea.Name = "ckAtualizacaoSimultanea";
            this.ckAtualizacaoSimultanea.Size = new System.Drawing.Size(150, 17);
            this.ckAtualizacaoSimultanea.TabIndex = 2;
            this.ckAtualizacaoSimultanea.Tag = "116988";
            this.ckAtualizacaoSimultanea.Text = "Atualização SimultâneaXX";
            this.ckAtualizacaoSimultanea.UseVisualStyleBackColor = true;
            this.ckAtualizacaoSimultanea.CheckedChanged += new System.EventHandler(ckAtualizacaoSimultanea_CheckedChanged);
            // 
            // gpAtualizacaoSimultanea
            // 
            this.gpAtualizacaoSimultanea.Controls.Add(this.txNumeroDeLojas);
            this.gpAtualizacaoSimultanea.Controls.Add(this.label1);
            this.gpAtualizacaoSimultanea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAtualizacaoSimultanea.Location = new System.Drawing.Point(3, 10);
            this.gpAtualizacaoSimultanea.Name = "gpAtualizacaoSimultanea";
            this.gpAtualizacaoSimultanea.Size = new System.Drawing.Size(488, 47);
            this.gpAtualizacaoSimultanea.TabIndex = 0;
            this.gpAtualizacaoSimultanea.TabStop = false;
            // 
            // txNumeroDeLojas
            // 
            this.txNumeroDeLojas.Location = new System.Drawing.Point(123, 20);
            this.txNumeroDeLojas.Name = "txNumeroDeLojas";
            this.txNumeroDeLojas.Size = new System.Drawing.Size(85, 20);
            this.txNumeroDeLojas.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 3;
            this.label1.Tag = "116989";
            this.label1.Text = "Número de LojasXX";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gpExibeNotificacoesMonitor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 60);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Size = new System.Drawing.Size(494, 88);
            this.panel3.TabIndex = 7;
            // 
            // gpExibeNotificacoesMonitor
            // 
            this.gpExibeNotificacoesMonitor.Controls.Add(this.ucNotificacaoEmail1);
            this.gpExibeNotificacoesMonitor.Controls.Add(this.ckExibeMonitor);
            this.gpExibeNotificacoesMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpExibeNotificacoesMonitor.Location = new System.Drawing.Point(3, 0);
            this.gpExibeNotificacoesMonitor.Name = "gpExibeNotificacoesMonitor";
            this.gpExibeNotificacoesMonitor.Size = new System.Drawing.Size(488, 88);
            this.gpExibeNotificacoesMonitor.TabIndex = 0;
            this.gpExibeNotificacoesMonitor.TabStop = false;
            // 
            // ucNotificacaoEmail1
            // 
            this.ucNotificacaoEmail1.EmailNotificacao = null;
            this.ucNotificacaoEmail1.EnviarEmailFalha = true;
            this.ucNotificacaoEmail1.EnviarEmailSucesso = true;
            this.ucNotificacaoEmail1.Location = new System.Drawing.Point(7, 32);
            this.ucNotificacaoEmail1.Margin = new System.Windows.Forms.Padding(0);
            this.ucNotificacaoEmail1.Name = "ucNotificacaoEmail1";
            this.ucNotificacaoEmail1.Padding = new System.Windows.Forms.Padding(3);
            this.ucNotificacaoEmail1.Size = new System.Drawing.Size(474, 47);
            this.ucNotificacaoEmail1.TabIndex = 8;
            // 
            // ckExibeMonitor
            // 
            this.ckExibeMonitor.AutoSize = true;
            this.ckExibeMonitor.Checked = true;
            this.ckExibeMonitor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckExibeMonitor.ControleNavegacao = null;
            this.ckExibeMonitor.Location = new System.Drawing.Point(6, 13);
            this.ckExibeMonitor.Name = "ckExibeMonitor";
            this.ckExibeMonitor.Size = new System.Drawing.Size(212, 17);
            this.ckExibeMonitor.TabIndex = 2;
            this.ckExibeMonitor.Tag = "116990";
            this.ckExibeMonitor.Text = "Exibe notificações no Monitor MGV7XX";
            this.ckExibeMonitor.UseVisualStyleBackColor = true;
            // 
            // ucConfiguracaoContingenciaRede
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnSimultanea);
            this.Name = "ucConfiguracaoContingenciaRede";
            this.Size = new System.Drawing.Size(494, 150);
            this.pnSimultanea.ResumeLayout(false);
            this.pnSimultanea.PerformLayout();
            this.gpAtualizacaoSimultanea.ResumeLayout(false);
            this.gpAtualizacaoSimultanea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txNumeroDeLojas)).EndInit();
            this.panel3.ResumeLayout(false);
            this.gpExibeNotificacoesMonitor.ResumeLayout(false);
            this.gpExibeNotificacoesMonitor.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnSimultanea;
        private System.Windows.Forms.GroupBox gpAtualizacaoSimultanea;
        private ValidacaoNumericUpDown txNumeroDeLojas;
        private System.Windows.Forms.Label label1;
        private ValidacaoCheckBox ckAtualizacaoSimultanea;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox gpExibeNotificacoesMonitor;
        private ValidacaoCheckBox ckExibeMonitor;
        private ucNotificacaoEmail ucNotificacaoEmail1;
    }
}

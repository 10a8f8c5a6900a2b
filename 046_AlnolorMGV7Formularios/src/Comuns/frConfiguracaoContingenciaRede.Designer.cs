using System;

namespace Alnolor.MGV7.Formularios.Comuns
{
    partial class frConfiguracaoContingenciaRede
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
            this.ucConfiguracao = new Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.ucConfiguracaoContingenciaRede();
            this.btConfigurarWebService = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(585, 195);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(499, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 195);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.btConfigurarWebService);
            this.pTraducao.Controls.Add(this.ucConfiguracao);
            this.pTraducao.Size = new System.Drawing.Size(500, 195);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 154);
            // 
            // ucConfiguracao
            // 
            this.ucConfiguracao.ConfiguracaoContingenciaDeRede = new Alnolor.MGV7.Comuns.TOs.ConfiguracaoBasicaDeContingenciaTO() {  AtualizaAposCargaRemota = false, AtualizaAposImportacaoManualMt1 = false, AtualizaPorIntervalo = false, CodiogDoEMail = new Nullable <Int32>(), DataDoUltimoAgendamento = new DateTime(0L),EnviarEmailFalha = false,EnviarEmailSucesso = false,ExibeNotificacaoMonitor = false,IntervaloFixo = (Int16)30,IntervaloVariavel1 = new Nullable <DateTime>(),IntervaloVariavel2 = new Nullable <DateTime>(),IntervaloVariavel3 = new Nullable <DateTime>(),IntevaloEstaFixo = true,QuantidadeAtualizacaoSimultanea = 0,Simultaneidade = false};
            this.ucConfiguracao.Location = new System.Drawing.Point(5, 5);
            this.ucConfiguracao.Name = "ucConfiguracao";
            this.ucConfiguracao.Size = new System.Drawing.Size(494, 150);
            this.ucConfiguracao.TabIndex = 0;
            // 
            // btConfigurarWebService
            // 
            this.btConfigurarWebService.Location = new System.Drawing.Point(5, 154);
            this.btConfigurarWebService.Name = "btConfigurarWebService";
            this.btConfigurarWebService.Size = new System.Drawing.Size(227, 29);
            this.btConfigurarWebService.TabIndex = 1;
            this.btConfigurarWebService.Tag = "119035";
            this.btConfigurarWebService.Text = "Configurar Web Services das LojasXX";
            this.btConfigurarWebService.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConfigurarWebService.UseVisualStyleBackColor = true;
            this.btConfigurarWebService.Click += new System.EventHandler(this.btConfigurarWebService_Click);
            // 
            // frConfiguracaoContingenciaRede
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(585, 195);
            this.Name = "frConfiguracaoContingenciaRede";
            this.Tag = "119720";
            this.Text = "Configuração de Sincronização Global";
            this.Load += new System.EventHandler(this.frConfiguracaoContingenciaRede_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider fProvedorErros;
        private System.Windows.Forms.Button btnTestarWebService;
        private System.Windows.Forms.GroupBox gpContingenciaDeRede;
        private Controles.ContingenciaDeRede.ucConfiguracaoContingenciaRede ucConfiguracao;
        private System.Windows.Forms.Button btConfigurarWebService;

    }
}

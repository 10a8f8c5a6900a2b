namespace Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja
{
    partial class frConfiguracaoLojaPrincipal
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConfiguracaoLojaPrincipal));
            Alnolor.MGV7.Comuns.TOs.ConfiguracaoBasicaDeContingenciaTO configuracaoBasicaDeContingenciaTO1 = new Alnolor.MGV7.Comuns.TOs.ConfiguracaoBasicaDeContingenciaTO();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckLojas = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.ckHabilitaReplicacaoViaLojaPrincipal = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.cbLojaPrincipal = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btConfiguracaoDeCadastro = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ucConfiguracao = new Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja.ucConfiguracaoLojaPrincipal();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(875, 384);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(791, 0);
            this.pBotoes.Size = new System.Drawing.Size(84, 384);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(5, 9);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(5, 39);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(5, 3);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.splitContainer1);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(5);
            this.pTraducao.Size = new System.Drawing.Size(785, 384);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 343);
            this.pSair.Size = new System.Drawing.Size(84, 41);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ckLojas);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 108);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(259, 266);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "116983";
            this.groupBox3.Text = "Lojas do GlobalXX";
            // 
            // ckLojas
            // 
            this.ckLojas.CheckOnClick = true;
            this.ckLojas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckLojas.FormattingEnabled = true;
            this.ckLojas.Location = new System.Drawing.Point(5, 18);
            this.ckLojas.Name = "ckLojas";
            this.ckLojas.Size = new System.Drawing.Size(249, 243);
            this.ckLojas.TabIndex = 12;
            // 
            // ckHabilitaReplicacaoViaLojaPrincipal
            // 
            this.ckHabilitaReplicacaoViaLojaPrincipal.AutoSize = true;
            this.ckHabilitaReplicacaoViaLojaPrincipal.ControleNavegacao = null;
            this.ckHabilitaReplicacaoViaLojaPrincipal.Location = new System.Drawing.Point(7, 55);
            this.ckHabilitaReplicacaoViaLojaPrincipal.Name = "ckHabilitaReplicacaoViaLojaPrincipal";
            this.ckHabilitaReplicacaoViaLojaPrincipal.Size = new System.Drawing.Size(210, 17);
            this.ckHabilitaReplicacaoViaLojaPrincipal.TabIndex = 7;
            this.ckHabilitaReplicacaoViaLojaPrincipal.Tag = "116982";
            this.ckHabilitaReplicacaoViaLojaPrincipal.Text = "Habilita replicação via Loja PrincipalXX";
            this.ckHabilitaReplicacaoViaLojaPrincipal.UseVisualStyleBackColor = true;
            // 
            // cbLojaPrincipal
            // 
            this.cbLojaPrincipal.ControleNavegacao = null;
            this.cbLojaPrincipal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLojaPrincipal.FormattingEnabled = true;
            this.cbLojaPrincipal.Location = new System.Drawing.Point(5, 28);
            this.cbLojaPrincipal.Name = "cbLojaPrincipal";
            this.cbLojaPrincipal.Obrigatorio = true;
            this.cbLojaPrincipal.Size = new System.Drawing.Size(231, 21);
            this.cbLojaPrincipal.TabIndex = 6;
            this.cbLojaPrincipal.ValidaMesmoInvisivelOuDisable = false;
            this.cbLojaPrincipal.SelectedIndexChanged += new System.EventHandler(this.cbLojasDoGlobal_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(5, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucConfiguracao);
            this.splitContainer1.Size = new System.Drawing.Size(775, 374);
            this.splitContainer1.SplitterDistance = 259;
            this.splitContainer1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btConfiguracaoDeCadastro);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ckHabilitaReplicacaoViaLojaPrincipal);
            this.groupBox1.Controls.Add(this.cbLojaPrincipal);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 108);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // btConfiguracaoDeCadastro
            // 
            this.btConfiguracaoDeCadastro.Image = ((System.Drawing.Image)(resources.GetObject("btConfiguracaoDeCadastro.Image")));
            this.btConfiguracaoDeCadastro.Location = new System.Drawing.Point(7, 78);
            this.btConfiguracaoDeCadastro.Name = "btConfiguracaoDeCadastro";
            this.btConfiguracaoDeCadastro.Size = new System.Drawing.Size(229, 23);
            this.btConfiguracaoDeCadastro.TabIndex = 9;
            this.btConfiguracaoDeCadastro.Tag = "116997";
            this.btConfiguracaoDeCadastro.Text = "Configuração de cadastros";
            this.btConfiguracaoDeCadastro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btConfiguracaoDeCadastro.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConfiguracaoDeCadastro.UseVisualStyleBackColor = true;
            this.btConfiguracaoDeCadastro.Click += new System.EventHandler(this.btConfiguracaoDeCadastro_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 8;
            this.label1.Tag = "116981";
            this.label1.Text = "Loja PrincipalXX";
            // 
            // ucConfiguracao
            // 
            configuracaoBasicaDeContingenciaTO1.AtualizaAposCargaRemota = false;
            configuracaoBasicaDeContingenciaTO1.AtualizaAposImportacaoManualMt1 = false;
            configuracaoBasicaDeContingenciaTO1.AtualizaPorIntervalo = false;
            configuracaoBasicaDeContingenciaTO1.CodiogDoEMail = null;
            configuracaoBasicaDeContingenciaTO1.DataDoUltimoAgendamento = new System.DateTime(((long)(0)));
            configuracaoBasicaDeContingenciaTO1.EnviarEmailFalha = true;
            configuracaoBasicaDeContingenciaTO1.EnviarEmailSucesso = true;
            configuracaoBasicaDeContingenciaTO1.ExibeNotificacaoMonitor = true;
            configuracaoBasicaDeContingenciaTO1.IntervaloFixo = ((short)(30));
            configuracaoBasicaDeContingenciaTO1.IntervaloVariavel1 = new System.Nullable<System.DateTime>(new System.DateTime(2011, 11, 11, 0, 0, 0, 0));
            configuracaoBasicaDeContingenciaTO1.IntervaloVariavel2 = new System.Nullable<System.DateTime>(new System.DateTime(2011, 11, 11, 0, 0, 0, 0));
            configuracaoBasicaDeContingenciaTO1.IntervaloVariavel3 = new System.Nullable<System.DateTime>(new System.DateTime(2011, 11, 11, 0, 0, 0, 0));
            configuracaoBasicaDeContingenciaTO1.IntevaloEstaFixo = true;
            configuracaoBasicaDeContingenciaTO1.QuantidadeAtualizacaoSimultanea = 0;
            configuracaoBasicaDeContingenciaTO1.Simultaneidade = false;
            this.ucConfiguracao.ConfiguracaoEspelhoLoja = configuracaoBasicaDeContingenciaTO1;
            this.ucConfiguracao.Location = new System.Drawing.Point(6, 0);
            this.ucConfiguracao.Name = "ucConfiguracao";
            this.ucConfiguracao.Size = new System.Drawing.Size(500, 316);
            this.ucConfiguracao.TabIndex = 0;
            // 
            // frConfiguracaoLojaPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 384);
            this.Name = "frConfiguracaoLojaPrincipal";
            this.Tag = "119160";
            this.Text = "frConfiguracaoContingenciaDeRede";
            this.OnSalvar += new System.EventHandler(this.frConfiguracaoContingenciaDeRede_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfiguracaoLojaPrincipal_OnCancelar);
            this.Load += new System.EventHandler(this.frConfiguracaoContingenciaDeRede_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.ValidacaoComboBox cbLojaPrincipal;
        private Controles.ValidacaoCheckBox ckHabilitaReplicacaoViaLojaPrincipal;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ucConfiguracaoLojaPrincipal ucConfiguracao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btConfiguracaoDeCadastro;
        private Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox ckLojas;
    }
}

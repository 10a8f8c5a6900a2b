namespace Alnolor.MGV7.Formularios.Comuns
{
    partial class frConfiguracaoServico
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
            this.fProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.tcIntervalo = new DevExpress.XtraTab.XtraTabControl();
            this.tabFixo = new DevExpress.XtraTab.XtraTabPage();
            this.txtEndWS = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.btnIpsControle = new System.Windows.Forms.Button();
            this.lblHostDesc = new System.Windows.Forms.Label();
            this.lkUrl = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.nmUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btVisualizaSenha = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPalavraChave = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbProtocolo = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtPorta = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabVariavel = new DevExpress.XtraTab.XtraTabPage();
            this.ucConfiguracaoComunicacaoMatriz1 = new Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.ucConfiguracaoComunicacaoMatriz();
            this.btLimpar = new System.Windows.Forms.Button();
            this.btnAjuda = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fProvedorErros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcIntervalo)).BeginInit();
            this.tcIntervalo.SuspendLayout();
            this.tabFixo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDown)).BeginInit();
            this.tabVariavel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(633, 221);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnAjuda);
            this.pBotoes.Controls.Add(this.btLimpar);
            this.pBotoes.Location = new System.Drawing.Point(537, 0);
            this.pBotoes.Size = new System.Drawing.Size(96, 221);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btLimpar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAjuda, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(1, 3);
            this.btnSalvar.Size = new System.Drawing.Size(92, 25);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(1, 34);
            this.btnCancelar.Size = new System.Drawing.Size(92, 25);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(1, 4);
            this.btnFechar.Size = new System.Drawing.Size(92, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.tcIntervalo);
            this.pTraducao.Size = new System.Drawing.Size(537, 221);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 180);
            this.pSair.Size = new System.Drawing.Size(96, 41);
            // 
            // fProvedorErros
            // 
            this.fProvedorErros.ContainerControl = this;
            // 
            // tcIntervalo
            // 
            this.tcIntervalo.Location = new System.Drawing.Point(3, 0);
            this.tcIntervalo.Name = "tcIntervalo";
            this.tcIntervalo.SelectedTabPage = this.tabFixo;
            this.tcIntervalo.Size = new System.Drawing.Size(534, 221);
            this.tcIntervalo.TabIndex = 15;
            this.tcIntervalo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFixo,
            this.tabVariavel});
            this.tcIntervalo.Tag = "116728";
            // 
            // tabFixo
            // 
            this.tabFixo.Controls.Add(this.txtEndWS);
            this.tabFixo.Controls.Add(this.btnIpsControle);
            this.tabFixo.Controls.Add(this.lblHostDesc);
            this.tabFixo.Controls.Add(this.lkUrl);
            this.tabFixo.Controls.Add(this.label5);
            this.tabFixo.Controls.Add(this.nmUpDown);
            this.tabFixo.Controls.Add(this.label1);
            this.tabFixo.Controls.Add(this.label4);
            this.tabFixo.Controls.Add(this.btVisualizaSenha);
            this.tabFixo.Controls.Add(this.label2);
            this.tabFixo.Controls.Add(this.txtPalavraChave);
            this.tabFixo.Controls.Add(this.cbProtocolo);
            this.tabFixo.Controls.Add(this.txtPorta);
            this.tabFixo.Controls.Add(this.label3);
            this.tabFixo.Name = "tabFixo";
            this.tabFixo.Size = new System.Drawing.Size(528, 193);
            this.tabFixo.Tag = "119734";
            this.tabFixo.Text = "Configuração da Integração com Web Servicexxx";
            // 
            // txtEndWS
            // 
            this.txtEndWS.ControleNavegacao = null;
            this.txtEndWS.ExpressaoRegular = "";
            this.txtEndWS.Location = new System.Drawing.Point(166, 25);
            this.txtEndWS.Name = "txtEndWS";
            this.txtEndWS.Obrigatorio = false;
            this.txtEndWS.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndWS.ProvedorValidacao = null;
            this.txtEndWS.Size = new System.Drawing.Size(151, 20);
            this.txtEndWS.TabIndex = 30;
            this.txtEndWS.TagErro = 101;
            this.txtEndWS.ValidaEmTempoDeDigitacao = true;
            // 
            // btnIpsControle
            // 
            this.btnIpsControle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsControle.Location = new System.Drawing.Point(338, 26);
            this.btnIpsControle.Name = "btnIpsControle";
            this.btnIpsControle.Size = new System.Drawing.Size(27, 19);
            this.btnIpsControle.TabIndex = 29;
            this.btnIpsControle.Text = "...";
            this.btnIpsControle.UseCompatibleTextRendering = true;
            this.btnIpsControle.UseVisualStyleBackColor = false;
            this.btnIpsControle.Click += new System.EventHandler(this.btnIpsControle_Click);
            // 
            // lblHostDesc
            // 
            this.lblHostDesc.AutoSize = true;
            this.lblHostDesc.Location = new System.Drawing.Point(14, 33);
            this.lblHostDesc.Name = "lblHostDesc";
            this.lblHostDesc.Size = new System.Drawing.Size(43, 13);
            this.lblHostDesc.TabIndex = 27;
            this.lblHostDesc.Tag = "116767";
            this.lblHostDesc.Text = "HostXX";
            // 
            // lkUrl
            // 
            this.lkUrl.AutoSize = true;
            this.lkUrl.Location = new System.Drawing.Point(163, 161);
            this.lkUrl.Name = "lkUrl";
            this.lkUrl.Size = new System.Drawing.Size(165, 13);
            this.lkUrl.TabIndex = 26;
            this.lkUrl.TabStop = true;
            this.lkUrl.Text = "http:\\\\servidor.example:9300\\MGV6_WCF\\";
            this.lkUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lkUrl_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(137, 13);
            this.label5.TabIndex = 24;
            this.label5.Tag = "119735";
            this.label5.Text = "Link para Web ServiceXXX";
            // 
            // nmUpDown
            // 
            this.nmUpDown.Location = new System.Drawing.Point(166, 131);
            this.nmUpDown.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nmUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmUpDown.Name = "nmUpDown";
            this.nmUpDown.Size = new System.Drawing.Size(151, 20);
            this.nmUpDown.TabIndex = 22;
            this.nmUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 15;
            this.label1.Tag = "116729";
            this.label1.Text = "Palavra ChaveXXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 138);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 21;
            this.label4.Tag = "116785";
            this.label4.Text = "TimeoutXXX";
            // 
            // btVisualizaSenha
            // 
            this.btVisualizaSenha.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.cadeado;
            this.btVisualizaSenha.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btVisualizaSenha.Location = new System.Drawing.Point(338, 72);
            this.btVisualizaSenha.Name = "btVisualizaSenha";
            this.btVisualizaSenha.Size = new System.Drawing.Size(157, 27);
            this.btVisualizaSenha.TabIndex = 23;
            this.btVisualizaSenha.Tag = "116928";
            this.btVisualizaSenha.Text = "Visualizar Palavra Chavexx";
            this.btVisualizaSenha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btVisualizaSenha.UseVisualStyleBackColor = true;
            this.btVisualizaSenha.Click += new System.EventHandler(this.btVisualizaSenha_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 16;
            this.label2.Tag = "116730";
            this.label2.Text = "PortaXXX";
            // 
            // txtPalavraChave
            // 
            this.txtPalavraChave.ControleNavegacao = null;
            this.txtPalavraChave.ExpressaoRegular = "";
            this.txtPalavraChave.Location = new System.Drawing.Point(166, 76);
            this.txtPalavraChave.MaxLength = 10;
            this.txtPalavraChave.Name = "txtPalavraChave";
            this.txtPalavraChave.Obrigatorio = false;
            this.txtPalavraChave.PasswordChar = '*';
            this.txtPalavraChave.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtPalavraChave.ProvedorValidacao = null;
            this.txtPalavraChave.Size = new System.Drawing.Size(151, 20);
            this.txtPalavraChave.TabIndex = 17;
            this.txtPalavraChave.TagErro = 101;
            this.txtPalavraChave.ValidaEmTempoDeDigitacao = true;
            // 
            // cbProtocolo
            // 
            this.cbProtocolo.ControleNavegacao = null;
            this.cbProtocolo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocolo.FormattingEnabled = true;
            this.cbProtocolo.Location = new System.Drawing.Point(166, 102);
            this.cbProtocolo.Name = "cbProtocolo";
            this.cbProtocolo.Obrigatorio = false;
            this.cbProtocolo.Size = new System.Drawing.Size(151, 21);
            this.cbProtocolo.TabIndex = 20;
            this.cbProtocolo.ValidaMesmoInvisivelOuDisable = false;
            this.cbProtocolo.SelectedIndexChanged += new System.EventHandler(this.cbProtocolo_SelectedIndexChanged);
            // 
            // txtPorta
            // 
            this.txtPorta.ControleNavegacao = null;
            this.txtPorta.ExpressaoRegular = "";
            this.txtPorta.Location = new System.Drawing.Point(166, 51);
            this.txtPorta.MaxLength = 5;
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Obrigatorio = false;
            this.txtPorta.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPorta.ProvedorValidacao = null;
            this.txtPorta.Size = new System.Drawing.Size(151, 20);
            this.txtPorta.TabIndex = 18;
            this.txtPorta.TagErro = 101;
            this.txtPorta.ValidaEmTempoDeDigitacao = true;
            this.txtPorta.TextChanged += new System.EventHandler(this.txtPorta_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 19;
            this.label3.Tag = "116744";
            this.label3.Text = "ProtocoloXXX";
            // 
            // tabVariavel
            // 
            this.tabVariavel.Controls.Add(this.ucConfiguracaoComunicacaoMatriz1);
            this.tabVariavel.Name = "tabVariavel";
            this.tabVariavel.Size = new System.Drawing.Size(528, 193);
            this.tabVariavel.Tag = "119736";
            this.tabVariavel.Text = "Configuração da conexão com o MGV 6 CentralXX";
            // 
            // ucConfiguracaoComunicacaoMatriz1
            // 
            this.ucConfiguracaoComunicacaoMatriz1.Location = new System.Drawing.Point(5, 5);
            this.ucConfiguracaoComunicacaoMatriz1.Name = "ucConfiguracaoComunicacaoMatriz1";
            this.ucConfiguracaoComunicacaoMatriz1.Size = new System.Drawing.Size(520, 180);
            this.ucConfiguracaoComunicacaoMatriz1.TabIndex = 0;
            this.ucConfiguracaoComunicacaoMatriz1.TesteConexaoCompleta += new System.EventHandler<Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.MensagemComunicacaoEventArgs>(this.ucConfiguracaoComunicacaoMatriz1_TesteConexaoCompleta);
            this.ucConfiguracaoComunicacaoMatriz1.ExibeSenha += new System.EventHandler<Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.ExibeSenhaEventArgs>(this.ucConfiguracaoComunicacaoMatriz1_ExibeSenha);
            this.ucConfiguracaoComunicacaoMatriz1.OnEnviaConfiguracao += new System.EventHandler<Alnolor.MGV7.Formularios.Comuns.Argumentos.WebServiceEventArgs>(this.ucConfiguracaoComunicacaoMatriz1_OnEnviaConfiguracao);
            // 
            // btLimpar
            // 
            this.btLimpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btLimpar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clean_16x16;
            this.btLimpar.Location = new System.Drawing.Point(1, 65);
            this.btLimpar.Name = "btLimpar";
            this.btLimpar.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btLimpar.Size = new System.Drawing.Size(92, 25);
            this.btLimpar.TabIndex = 10;
            this.btLimpar.Tag = "114008";
            this.btLimpar.Text = "LimpXX";
            this.btLimpar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLimpar.UseVisualStyleBackColor = true;
            this.btLimpar.Click += new System.EventHandler(this.btLimpar_Click);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAjuda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.btnAjuda.Location = new System.Drawing.Point(1, 96);
            this.btnAjuda.Name = "btnAjuda";
            this.btnAjuda.Size = new System.Drawing.Size(92, 25);
            this.btnAjuda.TabIndex = 11;
            this.btnAjuda.Tag = "821";
            this.btnAjuda.Text = "AjudXX";
            this.btnAjuda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAjuda.UseVisualStyleBackColor = true;
            this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
            // 
            // frConfiguracaoServico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 221);
            this.Name = "frConfiguracaoServico";
            this.Tag = "116728";
            this.Text = "Configuração da Integração com Web Servicexxx";
            this.OnSalvar += new System.EventHandler(this.frConfiguracaoServico_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfiguracaoServico_OnCancelar);
            this.Load += new System.EventHandler(this.frConfiguracaoServico_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fProvedorErros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcIntervalo)).EndInit();
            this.tcIntervalo.ResumeLayout(false);
            this.tabFixo.ResumeLayout(false);
            this.tabFixo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpDown)).EndInit();
            this.tabVariavel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider fProvedorErros;
        private DevExpress.XtraTab.XtraTabControl tcIntervalo;
        private DevExpress.XtraTab.XtraTabPage tabFixo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nmUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btVisualizaSenha;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPalavraChave;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbProtocolo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPorta;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTab.XtraTabPage tabVariavel;
        private Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede.ucConfiguracaoComunicacaoMatriz ucConfiguracaoComunicacaoMatriz1;
        private System.Windows.Forms.Button btLimpar;
        private System.Windows.Forms.LinkLabel lkUrl;
        private System.Windows.Forms.Button btnAjuda;
        private System.Windows.Forms.Label lblHostDesc;
        private System.Windows.Forms.Button btnIpsControle;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndWS;
    }
}

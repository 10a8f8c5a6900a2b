namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    partial class ucCfgControleValidade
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.ckEmiteAvisoPorEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.cbContaEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbContaEmail = new System.Windows.Forms.Label();
            this.ckEmiteAvisoNoMonitor = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.txtTempoVencerProduto = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lblTempoVencerProduto = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.ckExibeProdutosVencidos = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.grpAvisoVencimento = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPesqArqSom = new System.Windows.Forms.Button();
            this.txtArqSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.ckArqSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.grpProdutosVencidos = new System.Windows.Forms.GroupBox();
            this.cbEnviaEmailSupervisor = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbEmailSupervisor = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtTimeOutProdVencido = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblHoraProdVenc = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPastaIntegracao = new System.Windows.Forms.Button();
            this.ckExportaArquivoValidades = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.txtPastaIntegracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTempoEntreExportacoes = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTempoEntreExportacoes = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTempoVerifValidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lblMinutosValidaRegra = new System.Windows.Forms.Label();
            this.ckIgnoraItensEmbalados = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.grpAvisoVencimento.SuspendLayout();
            this.grpProdutosVencidos.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 13);
            this.label1.TabIndex = 8;
            this.label1.Tag = "1195";
            this.label1.Text = "Emitir aviso de vencimento para produtos que irão vencer em: XX";
            // 
            // ckEmiteAvisoPorEmail
            // 
            this.ckEmiteAvisoPorEmail.AutoSize = true;
            this.ckEmiteAvisoPorEmail.ControleNavegacao = null;
            this.ckEmiteAvisoPorEmail.Location = new System.Drawing.Point(6, 20);
            this.ckEmiteAvisoPorEmail.Name = "ckEmiteAvisoPorEmail";
            this.ckEmiteAvisoPorEmail.Size = new System.Drawing.Size(211, 17);
            this.ckEmiteAvisoPorEmail.TabIndex = 0;
            this.ckEmiteAvisoPorEmail.Tag = "1192";
            this.ckEmiteAvisoPorEmail.Text = "Emitir aviso de vencimento por emailXX";
            this.ckEmiteAvisoPorEmail.UseVisualStyleBackColor = true;
            this.ckEmiteAvisoPorEmail.CheckedChanged += new System.EventHandler(this.ckInibeLocalizacaoArquivo_CheckedChanged);
            // 
            // cbContaEmail
            // 
            this.cbContaEmail.ControleNavegacao = null;
            this.cbContaEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContaEmail.FormattingEnabled = true;
            this.cbContaEmail.Location = new System.Drawing.Point(31, 56);
            this.cbContaEmail.Name = "cbContaEmail";
            this.cbContaEmail.Obrigatorio = false;
            this.cbContaEmail.Size = new System.Drawing.Size(409, 21);
            this.cbContaEmail.TabIndex = 2;
            // 
            // lbContaEmail
            // 
            this.lbContaEmail.AutoSize = true;
            this.lbContaEmail.Location = new System.Drawing.Point(28, 40);
            this.lbContaEmail.Name = "lbContaEmail";
            this.lbContaEmail.Size = new System.Drawing.Size(142, 13);
            this.lbContaEmail.TabIndex = 1;
            this.lbContaEmail.Tag = "1193";
            this.lbContaEmail.Text = "Email para envio do avisoXX";
            // 
            // ckEmiteAvisoNoMonitor
            // 
            this.ckEmiteAvisoNoMonitor.AutoSize = true;
            this.ckEmiteAvisoNoMonitor.ControleNavegacao = null;
            this.ckEmiteAvisoNoMonitor.Location = new System.Drawing.Point(6, 83);
            this.ckEmiteAvisoNoMonitor.Name = "ckEmiteAvisoNoMonitor";
            this.ckEmiteAvisoNoMonitor.Size = new System.Drawing.Size(258, 17);
            this.ckEmiteAvisoNoMonitor.TabIndex = 3;
            this.ckEmiteAvisoNoMonitor.Tag = "1194";
            this.ckEmiteAvisoNoMonitor.Text = "Emitir aviso de vencimento \t no monitor do MGV 7";
            this.ckEmiteAvisoNoMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckEmiteAvisoNoMonitor.UseVisualStyleBackColor = true;
            this.ckEmiteAvisoNoMonitor.CheckedChanged += new System.EventHandler(this.ckEmiteAvisoNoMonitor_CheckedChanged);
            // 
            // txtTempoVencerProduto
            // 
            this.txtTempoVencerProduto.ControleNavegacao = null;
            this.txtTempoVencerProduto.ExpressaoRegular = "";
            this.txtTempoVencerProduto.Location = new System.Drawing.Point(6, 180);
            this.txtTempoVencerProduto.MaxLength = 5;
            this.txtTempoVencerProduto.Name = "txtTempoVencerProduto";
            this.txtTempoVencerProduto.Obrigatorio = false;
            this.txtTempoVencerProduto.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtTempoVencerProduto.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtTempoVencerProduto.Size = new System.Drawing.Size(47, 20);
            this.txtTempoVencerProduto.TabIndex = 9;
            this.txtTempoVencerProduto.TagErro = 0;
            this.txtTempoVencerProduto.ValidaEmTempoDeDigitacao = true;
            // 
            // lblTempoVencerProduto
            // 
            this.lblTempoVencerProduto.AutoSize = true;
            this.lblTempoVencerProduto.Location = new System.Drawing.Point(59, 183);
            this.lblTempoVencerProduto.Name = "lblTempoVencerProduto";
            this.lblTempoVencerProduto.Size = new System.Drawing.Size(40, 13);
            this.lblTempoVencerProduto.TabIndex = 10;
            this.lblTempoVencerProduto.Tag = "1196";
            this.lblTempoVencerProduto.Text = "horasX";
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ckExibeProdutosVencidos
            // 
            this.ckExibeProdutosVencidos.AutoSize = true;
            this.ckExibeProdutosVencidos.ControleNavegacao = null;
            this.ckExibeProdutosVencidos.Location = new System.Drawing.Point(6, 19);
            this.ckExibeProdutosVencidos.Name = "ckExibeProdutosVencidos";
            this.ckExibeProdutosVencidos.Size = new System.Drawing.Size(158, 17);
            this.ckExibeProdutosVencidos.TabIndex = 0;
            this.ckExibeProdutosVencidos.Tag = "1198";
            this.ckExibeProdutosVencidos.Text = "Exibir produtos vencidos.XX";
            this.ckExibeProdutosVencidos.UseVisualStyleBackColor = true;
            this.ckExibeProdutosVencidos.CheckedChanged += new System.EventHandler(this.ckExibeProdutosVencidos_CheckedChanged);
            // 
            // grpAvisoVencimento
            // 
            this.grpAvisoVencimento.Controls.Add(this.label2);
            this.grpAvisoVencimento.Controls.Add(this.btnPesqArqSom);
            this.grpAvisoVencimento.Controls.Add(this.txtArqSom);
            this.grpAvisoVencimento.Controls.Add(this.ckArqSom);
            this.grpAvisoVencimento.Controls.Add(this.txtTempoVencerProduto);
            this.grpAvisoVencimento.Controls.Add(this.label1);
            this.grpAvisoVencimento.Controls.Add(this.lblTempoVencerProduto);
            this.grpAvisoVencimento.Controls.Add(this.ckEmiteAvisoPorEmail);
            this.grpAvisoVencimento.Controls.Add(this.lbContaEmail);
            this.grpAvisoVencimento.Controls.Add(this.ckEmiteAvisoNoMonitor);
            this.grpAvisoVencimento.Controls.Add(this.cbContaEmail);
            this.grpAvisoVencimento.Location = new System.Drawing.Point(6, 48);
            this.grpAvisoVencimento.Name = "grpAvisoVencimento";
            this.grpAvisoVencimento.Size = new System.Drawing.Size(479, 205);
            this.grpAvisoVencimento.TabIndex = 3;
            this.grpAvisoVencimento.TabStop = false;
            this.grpAvisoVencimento.Tag = "1191";
            this.grpAvisoVencimento.Text = "Aviso de vencimentoXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 5;
            this.label2.Tag = "1211";
            this.label2.Text = "Arquivo de som a ser tocado:XX";
            // 
            // btnPesqArqSom
            // 
            this.btnPesqArqSom.Location = new System.Drawing.Point(414, 137);
            this.btnPesqArqSom.Name = "btnPesqArqSom";
            this.btnPesqArqSom.Size = new System.Drawing.Size(26, 20);
            this.btnPesqArqSom.TabIndex = 7;
            this.btnPesqArqSom.Text = "...";
            this.btnPesqArqSom.UseVisualStyleBackColor = true;
            this.btnPesqArqSom.Click += new System.EventHandler(this.btnPesqArqSom_Click);
            // 
            // txtArqSom
            // 
            this.txtArqSom.ControleNavegacao = null;
            this.txtArqSom.ExpressaoRegular = "";
            this.txtArqSom.Location = new System.Drawing.Point(31, 138);
            this.txtArqSom.MaxLength = 1024;
            this.txtArqSom.Name = "txtArqSom";
            this.txtArqSom.Obrigatorio = false;
            this.txtArqSom.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtArqSom.ProvedorValidacao = null;
            this.txtArqSom.Size = new System.Drawing.Size(358, 20);
            this.txtArqSom.TabIndex = 6;
            this.txtArqSom.TagErro = 0;
            this.txtArqSom.ValidaEmTempoDeDigitacao = false;
            // 
            // ckArqSom
            // 
            this.ckArqSom.AutoSize = true;
            this.ckArqSom.ControleNavegacao = null;
            this.ckArqSom.Location = new System.Drawing.Point(6, 104);
            this.ckArqSom.Name = "ckArqSom";
            this.ckArqSom.Size = new System.Drawing.Size(114, 17);
            this.ckArqSom.TabIndex = 4;
            this.ckArqSom.Tag = "1210  ";
            this.ckArqSom.Text = "Emitir aviso sonoro";
            this.ckArqSom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckArqSom.UseVisualStyleBackColor = true;
            this.ckArqSom.CheckedChanged += new System.EventHandler(this.ckArqSom_CheckedChanged);
            // 
            // grpProdutosVencidos
            // 
            this.grpProdutosVencidos.Controls.Add(this.cbEnviaEmailSupervisor);
            this.grpProdutosVencidos.Controls.Add(this.label8);
            this.grpProdutosVencidos.Controls.Add(this.cbEmailSupervisor);
            this.grpProdutosVencidos.Controls.Add(this.txtTimeOutProdVencido);
            this.grpProdutosVencidos.Controls.Add(this.label3);
            this.grpProdutosVencidos.Controls.Add(this.lblHoraProdVenc);
            this.grpProdutosVencidos.Controls.Add(this.ckExibeProdutosVencidos);
            this.grpProdutosVencidos.Location = new System.Drawing.Point(6, 261);
            this.grpProdutosVencidos.Name = "grpProdutosVencidos";
            this.grpProdutosVencidos.Size = new System.Drawing.Size(479, 148);
            this.grpProdutosVencidos.TabIndex = 4;
            this.grpProdutosVencidos.TabStop = false;
            this.grpProdutosVencidos.Tag = "1197";
            this.grpProdutosVencidos.Text = "Produtos vencidosXX";
            // 
            // cbEnviaEmailSupervisor
            // 
            this.cbEnviaEmailSupervisor.AutoSize = true;
            this.cbEnviaEmailSupervisor.ControleNavegacao = null;
            this.cbEnviaEmailSupervisor.Location = new System.Drawing.Point(6, 85);
            this.cbEnviaEmailSupervisor.Name = "cbEnviaEmailSupervisor";
            this.cbEnviaEmailSupervisor.Size = new System.Drawing.Size(280, 17);
            this.cbEnviaEmailSupervisor.TabIndex = 4;
            this.cbEnviaEmailSupervisor.Tag = "1214";
            this.cbEnviaEmailSupervisor.Text = "Enviar por email produtos vencidos para supervisorXX";
            this.cbEnviaEmailSupervisor.UseVisualStyleBackColor = true;
            this.cbEnviaEmailSupervisor.CheckedChanged += new System.EventHandler(this.cbEnviaEmailSupervisor_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 13);
            this.label8.TabIndex = 5;
            this.label8.Tag = "1215";
            this.label8.Text = "Email do supervisor:XX";
            // 
            // cbEmailSupervisor
            // 
            this.cbEmailSupervisor.ControleNavegacao = null;
            this.cbEmailSupervisor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEmailSupervisor.FormattingEnabled = true;
            this.cbEmailSupervisor.Location = new System.Drawing.Point(31, 121);
            this.cbEmailSupervisor.Name = "cbEmailSupervisor";
            this.cbEmailSupervisor.Obrigatorio = false;
            this.cbEmailSupervisor.Size = new System.Drawing.Size(409, 21);
            this.cbEmailSupervisor.TabIndex = 6;
            // 
            // txtTimeOutProdVencido
            // 
            this.txtTimeOutProdVencido.ControleNavegacao = null;
            this.txtTimeOutProdVencido.ExpressaoRegular = "";
            this.txtTimeOutProdVencido.Location = new System.Drawing.Point(28, 54);
            this.txtTimeOutProdVencido.MaxLength = 5;
            this.txtTimeOutProdVencido.Name = "txtTimeOutProdVencido";
            this.txtTimeOutProdVencido.Obrigatorio = false;
            this.txtTimeOutProdVencido.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtTimeOutProdVencido.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtTimeOutProdVencido.Size = new System.Drawing.Size(47, 20);
            this.txtTimeOutProdVencido.TabIndex = 2;
            this.txtTimeOutProdVencido.TagErro = 0;
            this.txtTimeOutProdVencido.ValidaEmTempoDeDigitacao = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(359, 13);
            this.label3.TabIndex = 1;
            this.label3.Tag = "1199";
            this.label3.Text = "Tempo que será utilizado para continuar exibindo produtos já vencidos: XX";
            // 
            // lblHoraProdVenc
            // 
            this.lblHoraProdVenc.AutoSize = true;
            this.lblHoraProdVenc.Location = new System.Drawing.Point(81, 57);
            this.lblHoraProdVenc.Name = "lblHoraProdVenc";
            this.lblHoraProdVenc.Size = new System.Drawing.Size(47, 13);
            this.lblHoraProdVenc.TabIndex = 3;
            this.lblHoraProdVenc.Tag = "1196";
            this.lblHoraProdVenc.Text = "horasXX";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckIgnoraItensEmbalados);
            this.groupBox1.Controls.Add(this.btnPastaIntegracao);
            this.groupBox1.Controls.Add(this.ckExportaArquivoValidades);
            this.groupBox1.Controls.Add(this.txtPastaIntegracao);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtTempoEntreExportacoes);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblTempoEntreExportacoes);
            this.groupBox1.Location = new System.Drawing.Point(6, 414);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(479, 126);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "1200";
            this.groupBox1.Text = "Integração entre MGV 7 e ECF-PDVXX";
            // 
            // btnPastaIntegracao
            // 
            this.btnPastaIntegracao.Location = new System.Drawing.Point(386, 35);
            this.btnPastaIntegracao.Name = "btnPastaIntegracao";
            this.btnPastaIntegracao.Size = new System.Drawing.Size(26, 20);
            this.btnPastaIntegracao.TabIndex = 2;
            this.btnPastaIntegracao.Text = "...";
            this.btnPastaIntegracao.UseVisualStyleBackColor = true;
            this.btnPastaIntegracao.Click += new System.EventHandler(this.btnPastaExportar_Click);
            // 
            // ckExportaArquivoValidades
            // 
            this.ckExportaArquivoValidades.AutoSize = true;
            this.ckExportaArquivoValidades.ControleNavegacao = null;
            this.ckExportaArquivoValidades.Location = new System.Drawing.Point(9, 66);
            this.ckExportaArquivoValidades.Name = "ckExportaArquivoValidades";
            this.ckExportaArquivoValidades.Size = new System.Drawing.Size(184, 17);
            this.ckExportaArquivoValidades.TabIndex = 3;
            this.ckExportaArquivoValidades.Tag = "1207";
            this.ckExportaArquivoValidades.Text = "Exportar o arquivo de validadeXX";
            this.ckExportaArquivoValidades.UseVisualStyleBackColor = true;
            this.ckExportaArquivoValidades.CheckedChanged += new System.EventHandler(this.ckExportaArquivoValidades_CheckedChanged);
            // 
            // txtPastaIntegracao
            // 
            this.txtPastaIntegracao.ControleNavegacao = null;
            this.txtPastaIntegracao.ExpressaoRegular = "";
            this.txtPastaIntegracao.Location = new System.Drawing.Point(6, 35);
            this.txtPastaIntegracao.MaxLength = 1024;
            this.txtPastaIntegracao.Name = "txtPastaIntegracao";
            this.txtPastaIntegracao.Obrigatorio = false;
            this.txtPastaIntegracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPastaIntegracao.ProvedorValidacao = null;
            this.txtPastaIntegracao.Size = new System.Drawing.Size(355, 20);
            this.txtPastaIntegracao.TabIndex = 1;
            this.txtPastaIntegracao.TagErro = 0;
            this.txtPastaIntegracao.ValidaEmTempoDeDigitacao = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(223, 13);
            this.label7.TabIndex = 0;
            this.label7.Tag = "1206";
            this.label7.Text = "Pasta utilizada para integrar arquivos texto:XX";
            // 
            // txtTempoEntreExportacoes
            // 
            this.txtTempoEntreExportacoes.ControleNavegacao = null;
            this.txtTempoEntreExportacoes.ExpressaoRegular = "";
            this.txtTempoEntreExportacoes.Location = new System.Drawing.Point(28, 101);
            this.txtTempoEntreExportacoes.MaxLength = 2;
            this.txtTempoEntreExportacoes.Name = "txtTempoEntreExportacoes";
            this.txtTempoEntreExportacoes.Obrigatorio = false;
            this.txtTempoEntreExportacoes.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtTempoEntreExportacoes.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtTempoEntreExportacoes.Size = new System.Drawing.Size(47, 20);
            this.txtTempoEntreExportacoes.TabIndex = 5;
            this.txtTempoEntreExportacoes.TagErro = 0;
            this.txtTempoEntreExportacoes.ValidaEmTempoDeDigitacao = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 85);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(243, 13);
            this.label5.TabIndex = 4;
            this.label5.Tag = "1202";
            this.label5.Text = "Tempo entre exportações de validade de itens XX";
            // 
            // lblTempoEntreExportacoes
            // 
            this.lblTempoEntreExportacoes.AutoSize = true;
            this.lblTempoEntreExportacoes.Location = new System.Drawing.Point(90, 104);
            this.lblTempoEntreExportacoes.Name = "lblTempoEntreExportacoes";
            this.lblTempoEntreExportacoes.Size = new System.Drawing.Size(57, 13);
            this.lblTempoEntreExportacoes.TabIndex = 6;
            this.lblTempoEntreExportacoes.Tag = "1213";
            this.lblTempoEntreExportacoes.Text = "minutosXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(463, 13);
            this.label4.TabIndex = 0;
            this.label4.Tag = "1212";
            this.label4.Text = "Tempo, em minutos, utilizado para indicar a periodicidade da verificação da regra de validade XX";
            // 
            // txtTempoVerifValidade
            // 
            this.txtTempoVerifValidade.ControleNavegacao = null;
            this.txtTempoVerifValidade.ExpressaoRegular = "";
            this.txtTempoVerifValidade.Location = new System.Drawing.Point(6, 22);
            this.txtTempoVerifValidade.MaxLength = 4;
            this.txtTempoVerifValidade.Name = "txtTempoVerifValidade";
            this.txtTempoVerifValidade.Obrigatorio = false;
            this.txtTempoVerifValidade.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtTempoVerifValidade.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtTempoVerifValidade.Size = new System.Drawing.Size(47, 20);
            this.txtTempoVerifValidade.TabIndex = 1;
            this.txtTempoVerifValidade.TagErro = 0;
            this.txtTempoVerifValidade.ValidaEmTempoDeDigitacao = true;
            // 
            // lblMinutosValidaRegra
            // 
            this.lblMinutosValidaRegra.AutoSize = true;
            this.lblMinutosValidaRegra.Location = new System.Drawing.Point(59, 25);
            this.lblMinutosValidaRegra.Name = "lblMinutosValidaRegra";
            this.lblMinutosValidaRegra.Size = new System.Drawing.Size(57, 13);
            this.lblMinutosValidaRegra.TabIndex = 2;
            this.lblMinutosValidaRegra.Tag = "1213";
            this.lblMinutosValidaRegra.Text = "minutosXX";
            // 
            // ckIgnoraItensEmbalados
            // 
            this.ckIgnoraItensEmbalados.AutoSize = true;
            this.ckIgnoraItensEmbalados.ControleNavegacao = null;
            this.ckIgnoraItensEmbalados.Location = new System.Drawing.Point(207, 103);
            this.ckIgnoraItensEmbalados.Name = "ckIgnoraItensEmbalados";
            this.ckIgnoraItensEmbalados.Size = new System.Drawing.Size(223, 17);
            this.ckIgnoraItensEmbalados.TabIndex = 7;
            this.ckIgnoraItensEmbalados.Tag = "1189";
            this.ckIgnoraItensEmbalados.Text = "Ignorar itens embalados na exportaçãoXX";
            this.ckIgnoraItensEmbalados.UseVisualStyleBackColor = true;
            // 
            // ucCfgControleValidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtTempoVerifValidade);
            this.Controls.Add(this.lblMinutosValidaRegra);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpProdutosVencidos);
            this.Controls.Add(this.grpAvisoVencimento);
            this.Name = "ucCfgControleValidade";
            this.Size = new System.Drawing.Size(507, 556);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.grpAvisoVencimento.ResumeLayout(false);
            this.grpAvisoVencimento.PerformLayout();
            this.grpProdutosVencidos.ResumeLayout(false);
            this.grpProdutosVencidos.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckEmiteAvisoPorEmail;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbContaEmail;
        private System.Windows.Forms.Label lbContaEmail;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckEmiteAvisoNoMonitor;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtTempoVencerProduto;
        private System.Windows.Forms.Label lblTempoVencerProduto;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.GroupBox grpProdutosVencidos;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckExibeProdutosVencidos;
        private System.Windows.Forms.GroupBox grpAvisoVencimento;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtTimeOutProdVencido;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblHoraProdVenc;
        private System.Windows.Forms.GroupBox groupBox1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtTempoEntreExportacoes;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTempoEntreExportacoes;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckExportaArquivoValidades;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPastaIntegracao;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnPastaIntegracao;
        private System.Windows.Forms.Button btnPesqArqSom;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtArqSom;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckArqSom;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtTempoVerifValidade;
        private System.Windows.Forms.Label lblMinutosValidaRegra;
        private System.Windows.Forms.Label label4;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox cbEnviaEmailSupervisor;
        private System.Windows.Forms.Label label8;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbEmailSupervisor;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckIgnoraItensEmbalados;
    }
}

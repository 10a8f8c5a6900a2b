namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    partial class frPreConfiguracao
    {
        /// <summary>
        /// Variable needed by the designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        Controles.ValidacaoCheckBox validacaoCheckBox16;
        System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.Button btnPadrao;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private System.Windows.Forms.Button btnTimeOut;
        private System.Windows.Forms.GroupBox grpGW;
        private System.Windows.Forms.Label label8;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtFPortaCom9091;
        private System.Windows.Forms.GroupBox grpGeral;
        private System.Windows.Forms.NumericUpDown txtIntervaloComunicacao;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckUtilizaBalEntSaid;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckTodasBalTemComNova;
        private System.Windows.Forms.GroupBox groupBox5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckUtilizaBalRFPro;
        private System.Windows.Forms.Label label3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbNumTransceptoresInst;
        private System.Windows.Forms.Label lblIpGW;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIpComGerencWeb;
        private System.Windows.Forms.Label label9;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIpControle;
        protected internal Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio FcfgPainelControleNegocio;
        private System.Windows.Forms.Panel pConfiguracoesDesativadas;
        private System.Windows.Forms.Button btnIpsControle;
        private System.Windows.Forms.Button btnIpsGW;
        private System.ServiceProcess.ServiceController serviceController;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpBoxComSerial;
        private System.Windows.Forms.Button btnTesteGR;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbPortaSerialGerencRede;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckUtilizaGerencRede;
        private System.Windows.Forms.GroupBox grpOpcoesAvancadas;
        private System.Windows.Forms.Label lblPortaComBalEth;
        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPortaComBalEth;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtChaveObrigBalEth;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox ckExibirOpcoesAvancadas;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnHabilitaECN;
        private System.Windows.Forms.Label lblMsgECN;
        private System.Windows.Forms.Panel pnlECN;
        private System.Windows.Forms.Panel pnlMsg;
        private System.Windows.Forms.Label lblMsgCfgCentralizada;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgMitManager ucPreCfgMitManager1;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgGerenciadorWeb ucPreCfgGerenciadorWeb1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel8;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgPortaTCP ucPreCfgPortaTCP1;
        private Alnolor.MGV7.Formularios.Controles.Teclado.AreaTecladoPanel areaTecladoPanel2;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frPreConfiguracao));
            this.validacaoCheckBox16 = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.FcfgPainelControleNegocio = new Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnPadrao = new System.Windows.Forms.Button();
            this.btnTimeOut = new System.Windows.Forms.Button();
            this.grpGW = new System.Windows.Forms.GroupBox();
            this.btnIpsGW = new System.Windows.Forms.Button();
            this.lblIpGW = new System.Windows.Forms.Label();
            this.txtEndIpComGerencWeb = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFPortaCom9091 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEndIpControle = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpGeral = new System.Windows.Forms.GroupBox();
            this.btnIpsControle = new System.Windows.Forms.Button();
            this.ckTodasBalTemComNova = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.txtIntervaloComunicacao = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ckUtilizaBalEntSaid = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckUtilizaBalRFPro = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbNumTransceptoresInst = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.pConfiguracoesDesativadas = new System.Windows.Forms.Panel();
            this.serviceController = new System.ServiceProcess.ServiceController();
            this.grpBoxComSerial = new System.Windows.Forms.GroupBox();
            this.btnTesteGR = new System.Windows.Forms.Button();
            this.cbPortaSerialGerencRede = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ckUtilizaGerencRede = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckExibirOpcoesAvancadas = new System.Windows.Forms.CheckBox();
            this.grpOpcoesAvancadas = new System.Windows.Forms.GroupBox();
            this.lblPortaComBalEth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPortaComBalEth = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtChaveObrigBalEth = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnHabilitaECN = new System.Windows.Forms.Button();
            this.lblMsgECN = new System.Windows.Forms.Label();
            this.pnlECN = new System.Windows.Forms.Panel();
            this.pnlMsg = new System.Windows.Forms.Panel();
            this.lblMsgCfgCentralizada = new System.Windows.Forms.Label();
            this.ucPreCfgGerenciadorWeb1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgGerenciadorWeb();
            this.ucPreCfgMitManager1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgMitManager();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ucPreCfgPortaTCP1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgPortaTCP();
            this.areaTecladoPanel2 = new Alnolor.MGV7.Formularios.Controles.Teclado.AreaTecladoPanel();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.grpGW.SuspendLayout();
            this.grpGeral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntervaloComunicacao)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.pConfiguracoesDesativadas.SuspendLayout();
            this.grpBoxComSerial.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpOpcoesAvancadas.SuspendLayout();
            this.pnlECN.SuspendLayout();
            this.pnlMsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(626, 932);
            this.pPrincipal.Tag = "115002";
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPadrao);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBotoes.Location = new System.Drawing.Point(0, 0);
            this.pBotoes.Size = new System.Drawing.Size(626, 932);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPadrao, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvar.Location = new System.Drawing.Point(532, 21);
            this.btnSalvar.Size = new System.Drawing.Size(83, 26);
            this.btnSalvar.TabIndex = 0;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelar.Location = new System.Drawing.Point(532, 66);
            this.btnCancelar.Size = new System.Drawing.Size(83, 26);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point(532, 7);
            this.btnFechar.Size = new System.Drawing.Size(83, 26);
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pTraducao.Controls.Add(this.ucPreCfgPortaTCP1);
            this.pTraducao.Controls.Add(this.areaTecladoPanel2);
            this.pTraducao.Controls.Add(this.grpOpcoesAvancadas);
            this.pTraducao.Controls.Add(this.panel3);
            this.pTraducao.Controls.Add(this.pnlECN);
            this.pTraducao.Controls.Add(this.pConfiguracoesDesativadas);
            this.pTraducao.Controls.Add(this.panel8);
            this.pTraducao.Controls.Add(this.ucPreCfgMitManager1);
            this.pTraducao.Controls.Add(this.panel4);
            this.pTraducao.Controls.Add(this.ucPreCfgGerenciadorWeb1);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Controls.Add(this.grpGW);
            this.pTraducao.Controls.Add(this.panel6);
            this.pTraducao.Controls.Add(this.grpBoxComSerial);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Controls.Add(this.grpGeral);
            this.pTraducao.Controls.Add(this.panel5);
            this.pTraducao.Controls.Add(this.pnlMsg);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.None;
            this.pTraducao.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pTraducao.Size = new System.Drawing.Size(524, 890);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 891);
            this.pSair.Size = new System.Drawing.Size(626, 41);
            this.pSair.TabIndex = 3;
            // 
            // validacaoCheckBox16
            // 
            this.validacaoCheckBox16.AutoSize = true;
            this.validacaoCheckBox16.ControleNavegacao = null;
            this.validacaoCheckBox16.Location = new System.Drawing.Point(0, 0);
            this.validacaoCheckBox16.Name = "validacaoCheckBox16";
            this.validacaoCheckBox16.Size = new System.Drawing.Size(133, 17);
            this.validacaoCheckBox16.TabIndex = 10002;
            this.validacaoCheckBox16.Text = "validacaoCheckBox16";
            this.validacaoCheckBox16.UseVisualStyleBackColor = true;
            // 
            // FcfgPainelControleNegocio
            // 
            this.FcfgPainelControleNegocio.CamposCadastro = "*";
            this.FcfgPainelControleNegocio.CamposListaRegistro = "*";
            this.FcfgPainelControleNegocio.Chave = "CPC_CODIGO";
            this.FcfgPainelControleNegocio.Codigo = "";
            this.FcfgPainelControleNegocio.Conexao = null;
            this.FcfgPainelControleNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FcfgPainelControleNegocio.Filtro = null;
            this.FcfgPainelControleNegocio.GroupBy = null;
            this.FcfgPainelControleNegocio.IndiceAtual = "";
            this.FcfgPainelControleNegocio.Join = null;
            this.FcfgPainelControleNegocio.LogErro = null;
            this.FcfgPainelControleNegocio.MensagemErroCadastro = null;
            this.FcfgPainelControleNegocio.NomeCampoSequencial = null;
            this.FcfgPainelControleNegocio.NovoRegistro = false;
            this.FcfgPainelControleNegocio.Ordem = "CPC_CODIGO";
            this.FcfgPainelControleNegocio.RealizaAuditoria = false;
            this.FcfgPainelControleNegocio.SalvarEmLote = false;
            this.FcfgPainelControleNegocio.StringConexao = null;
            this.FcfgPainelControleNegocio.Tabela = "tbCfgPainelControle";
            this.FcfgPainelControleNegocio.TabelaModoSupervisao = "";
            this.FcfgPainelControleNegocio.TabelaRegistrosEmLote = null;
            this.FcfgPainelControleNegocio.TrabalharDesconectado = true;
            this.FcfgPainelControleNegocio.Transaction = null;
            this.FcfgPainelControleNegocio.UltimaExcecao = null;
            this.FcfgPainelControleNegocio.UtilizaSP = false;
            this.FcfgPainelControleNegocio.ValorCampoSequencial = 0;
            this.FcfgPainelControleNegocio.OnDadoAtualizado += new System.EventHandler(this.FcfgPainelControleNegocio_OnDadoAtualizado);
            this.FcfgPainelControleNegocio.OnErroCadastro += new System.EventHandler(this.FcfgPainelControleNegocio_OnErroCadastro);
            this.FcfgPainelControleNegocio.OnErroConexao += new System.EventHandler(this.FcfgPainelControleNegocio_OnErroConexao);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // btnPadrao
            // 
            this.btnPadrao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnPadrao.Location = new System.Drawing.Point(8, 40);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(83, 25);
            this.btnPadrao.TabIndex = 1;
            this.btnPadrao.Tag = "1139";
            this.btnPadrao.Text = "PadrãoX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // btnTimeOut
            // 
            this.btnTimeOut.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeOut.Image")));
            this.btnTimeOut.Location = new System.Drawing.Point(380, 18);
            this.btnTimeOut.Name = "btnTimeOut";
            this.btnTimeOut.Size = new System.Drawing.Size(83, 26);
            this.btnTimeOut.TabIndex = 2;
            this.btnTimeOut.Tag = "115027";
            this.btnTimeOut.Text = "TimeoutsX";
            this.btnTimeOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTimeOut.UseVisualStyleBackColor = true;
            this.btnTimeOut.Click += new System.EventHandler(this.btnTimeOut_Click);
            // 
            // grpGW
            // 
            this.grpGW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpGW.Controls.Add(this.btnIpsGW);
            this.grpGW.Controls.Add(this.lblIpGW);
            this.grpGW.Controls.Add(this.txtEndIpComGerencWeb);
            this.grpGW.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGW.Location = new System.Drawing.Point(10, 214);
            this.grpGW.Name = "grpGW";
            this.grpGW.Size = new System.Drawing.Size(504, 49);
            this.grpGW.TabIndex = 15;
            this.grpGW.TabStop = false;
            this.grpGW.Tag = "115029";
            this.grpGW.Text = "Comunicação Ethernet / Wi-FiXX";
            // 
            // btnIpsGW
            // 
            this.btnIpsGW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsGW.Location = new System.Drawing.Point(445, 20);
            this.btnIpsGW.Name = "btnIpsGW";
            this.btnIpsGW.Size = new System.Drawing.Size(27, 19);
            this.btnIpsGW.TabIndex = 2;
            this.btnIpsGW.Text = "...";
            this.btnIpsGW.UseCompatibleTextRendering = true;
            this.btnIpsGW.UseVisualStyleBackColor = false;
            this.btnIpsGW.Click += new System.EventHandler(this.btnIpsGW_Click);
            // 
            // lblIpGW
            // 
            this.lblIpGW.AutoSize = true;
            this.lblIpGW.Location = new System.Drawing.Point(7, 20);
            this.lblIpGW.Name = "lblIpGW";
            this.lblIpGW.Size = new System.Drawing.Size(250, 13);
            this.lblIpGW.TabIndex = 0;
            this.lblIpGW.Tag = "115012";
            this.lblIpGW.Text = "Computador responsável pelo Gerenciador WEBXX";
            // 
            // txtEndIpComGerencWeb
            // 
            this.txtEndIpComGerencWeb.ControleNavegacao = null;
            this.txtEndIpComGerencWeb.ExpressaoRegular = "";
            this.txtEndIpComGerencWeb.Location = new System.Drawing.Point(334, 20);
            this.txtEndIpComGerencWeb.MaxLength = 15;
            this.txtEndIpComGerencWeb.Name = "txtEndIpComGerencWeb";
            this.txtEndIpComGerencWeb.Obrigatorio = true;
            this.txtEndIpComGerencWeb.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIpComGerencWeb.ProvedorValidacao = null;
            this.txtEndIpComGerencWeb.Size = new System.Drawing.Size(93, 20);
            this.txtEndIpComGerencWeb.TabIndex = 1;
            this.txtEndIpComGerencWeb.TagErro = 115024;
            this.txtEndIpComGerencWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndIpComGerencWeb.ValidaEmTempoDeDigitacao = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(246, 13);
            this.label8.TabIndex = 2;
            this.label8.Tag = "115013";
            this.label8.Text = "Porta tcp-client de comunicação com os 9091’sXX";
            // 
            // txtFPortaCom9091
            // 
            this.txtFPortaCom9091.ControleNavegacao = null;
            this.txtFPortaCom9091.ExpressaoRegular = "";
            this.txtFPortaCom9091.Location = new System.Drawing.Point(370, 75);
            this.txtFPortaCom9091.MaxLength = 5;
            this.txtFPortaCom9091.Name = "txtFPortaCom9091";
            this.txtFPortaCom9091.Obrigatorio = false;
            this.txtFPortaCom9091.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtFPortaCom9091.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtFPortaCom9091.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFPortaCom9091.Size = new System.Drawing.Size(93, 20);
            this.txtFPortaCom9091.TabIndex = 3;
            this.txtFPortaCom9091.TagErro = 1510;
            this.txtFPortaCom9091.ValidaEmTempoDeDigitacao = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(286, 13);
            this.label9.TabIndex = 0;
            this.label9.Tag = "115022";
            this.label9.Text = "Computador responsável pelo Controle da ComunicaçãoXX";
            // 
            // txtEndIpControle
            // 
            this.txtEndIpControle.ControleNavegacao = null;
            this.txtEndIpControle.ExpressaoRegular = "";
            this.txtEndIpControle.Location = new System.Drawing.Point(334, 16);
            this.txtEndIpControle.Name = "txtEndIpControle";
            this.txtEndIpControle.Obrigatorio = true;
            this.txtEndIpControle.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIpControle.ProvedorValidacao = null;
            this.txtEndIpControle.Size = new System.Drawing.Size(93, 20);
            this.txtEndIpControle.TabIndex = 1;
            this.txtEndIpControle.TagErro = 115024;
            this.txtEndIpControle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndIpControle.ValidaEmTempoDeDigitacao = true;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 10);
            this.panel1.TabIndex = 5;
            // 
            // grpGeral
            // 
            this.grpGeral.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpGeral.Controls.Add(this.btnIpsControle);
            this.grpGeral.Controls.Add(this.txtEndIpControle);
            this.grpGeral.Controls.Add(this.label9);
            this.grpGeral.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGeral.Location = new System.Drawing.Point(10, 43);
            this.grpGeral.Name = "grpGeral";
            this.grpGeral.Size = new System.Drawing.Size(504, 49);
            this.grpGeral.TabIndex = 1;
            this.grpGeral.TabStop = false;
            this.grpGeral.Tag = "115028";
            this.grpGeral.Text = "GeralXX";
            // 
            // btnIpsControle
            // 
            this.btnIpsControle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsControle.Location = new System.Drawing.Point(445, 16);
            this.btnIpsControle.Name = "btnIpsControle";
            this.btnIpsControle.Size = new System.Drawing.Size(27, 19);
            this.btnIpsControle.TabIndex = 2;
            this.btnIpsControle.Text = "...";
            this.btnIpsControle.UseCompatibleTextRendering = true;
            this.btnIpsControle.UseVisualStyleBackColor = false;
            this.btnIpsControle.Click += new System.EventHandler(this.btnIpsControle_Click);
            // 
            // ckTodasBalTemComNova
            // 
            this.ckTodasBalTemComNova.AutoSize = true;
            this.ckTodasBalTemComNova.ControleNavegacao = null;
            this.ckTodasBalTemComNova.Location = new System.Drawing.Point(11, 175);
            this.ckTodasBalTemComNova.Name = "ckTodasBalTemComNova";
            this.ckTodasBalTemComNova.Size = new System.Drawing.Size(269, 17);
            this.ckTodasBalTemComNova.TabIndex = 0;
            this.ckTodasBalTemComNova.Tag = "115003";
            this.ckTodasBalTemComNova.Text = "Todas as balanças possuem comunicação novaXX";
            this.ckTodasBalTemComNova.UseVisualStyleBackColor = true;
            // 
            // txtIntervaloComunicacao
            // 
            this.txtIntervaloComunicacao.Location = new System.Drawing.Point(370, 50);
            this.txtIntervaloComunicacao.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txtIntervaloComunicacao.Name = "txtIntervaloComunicacao";
            this.txtIntervaloComunicacao.Size = new System.Drawing.Size(93, 20);
            this.txtIntervaloComunicacao.TabIndex = 5;
            this.txtIntervaloComunicacao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIntervaloComunicacao.Leave += new System.EventHandler(this.txtIntervaloComunicacao_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 13);
            this.label2.TabIndex = 4;
            this.label2.Tag = "115008";
            this.label2.Text = "Intervalo de comunicação (ms)XX";
            // 
            // ckUtilizaBalEntSaid
            // 
            this.ckUtilizaBalEntSaid.AutoSize = true;
            this.ckUtilizaBalEntSaid.ControleNavegacao = null;
            this.ckUtilizaBalEntSaid.Location = new System.Drawing.Point(11, 18);
            this.ckUtilizaBalEntSaid.Name = "ckUtilizaBalEntSaid";
            this.ckUtilizaBalEntSaid.Size = new System.Drawing.Size(312, 17);
            this.ckUtilizaBalEntSaid.TabIndex = 1;
            this.ckUtilizaBalEntSaid.Tag = "115006";
            this.ckUtilizaBalEntSaid.Text = "Utiliza indicadores 9091 e/ou 9098C na rede de balançasXX";
            this.ckUtilizaBalEntSaid.UseVisualStyleBackColor = true;
            this.ckUtilizaBalEntSaid.CheckedChanged += new System.EventHandler(this.ckUtilizaBalEntSaid_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckUtilizaBalRFPro);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.cbNumTransceptoresInst);
            this.groupBox5.Location = new System.Drawing.Point(11, 101);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(442, 68);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Tag = "115031";
            this.groupBox5.Text = "Comunicação RF Proprietário AlnolorXX";
            // 
            // ckUtilizaBalRFPro
            // 
            this.ckUtilizaBalRFPro.AutoSize = true;
            this.ckUtilizaBalRFPro.ControleNavegacao = null;
            this.ckUtilizaBalRFPro.Location = new System.Drawing.Point(6, 19);
            this.ckUtilizaBalRFPro.Name = "ckUtilizaBalRFPro";
            this.ckUtilizaBalRFPro.Size = new System.Drawing.Size(186, 17);
            this.ckUtilizaBalRFPro.TabIndex = 0;
            this.ckUtilizaBalRFPro.Tag = "115005";
            this.ckUtilizaBalRFPro.Text = "Utiliza balanças RF proprietárioXX";
            this.ckUtilizaBalRFPro.UseVisualStyleBackColor = true;
            this.ckUtilizaBalRFPro.CheckedChanged += new System.EventHandler(this.ckUtilizaBalRFPro_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(195, 13);
            this.label3.TabIndex = 1;
            this.label3.Tag = "115009";
            this.label3.Text = "Número de Transceptores InstaladosXX";
            // 
            // cbNumTransceptoresInst
            // 
            this.cbNumTransceptoresInst.ControleNavegacao = null;
            this.cbNumTransceptoresInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumTransceptoresInst.FormattingEnabled = true;
            this.cbNumTransceptoresInst.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbNumTransceptoresInst.Location = new System.Drawing.Point(343, 41);
            this.cbNumTransceptoresInst.MaxDropDownItems = 10;
            this.cbNumTransceptoresInst.Name = "cbNumTransceptoresInst";
            this.cbNumTransceptoresInst.Obrigatorio = true;
            this.cbNumTransceptoresInst.Size = new System.Drawing.Size(93, 21);
            this.cbNumTransceptoresInst.TabIndex = 2;
            this.cbNumTransceptoresInst.ValidaMesmoInvisivelOuDisable = false;
            // 
            // pConfiguracoesDesativadas
            // 
            this.pConfiguracoesDesativadas.Controls.Add(this.btnTimeOut);
            this.pConfiguracoesDesativadas.Controls.Add(this.groupBox5);
            this.pConfiguracoesDesativadas.Controls.Add(this.ckTodasBalTemComNova);
            this.pConfiguracoesDesativadas.Controls.Add(this.ckUtilizaBalEntSaid);
            this.pConfiguracoesDesativadas.Controls.Add(this.txtIntervaloComunicacao);
            this.pConfiguracoesDesativadas.Controls.Add(this.label2);
            this.pConfiguracoesDesativadas.Controls.Add(this.label8);
            this.pConfiguracoesDesativadas.Controls.Add(this.txtFPortaCom9091);
            this.pConfiguracoesDesativadas.Location = new System.Drawing.Point(8, 680);
            this.pConfiguracoesDesativadas.Name = "pConfiguracoesDesativadas";
            this.pConfiguracoesDesativadas.Size = new System.Drawing.Size(498, 201);
            this.pConfiguracoesDesativadas.TabIndex = 4;
            this.pConfiguracoesDesativadas.Visible = false;
            // 
            // serviceController
            // 
            try { this.serviceController.ServiceName = "srvControle"; } catch (System.NotImplementedException) { } // Mono has no service control manager
            // 
            // grpBoxComSerial
            // 
            this.grpBoxComSerial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpBoxComSerial.Controls.Add(this.btnTesteGR);
            this.grpBoxComSerial.Controls.Add(this.cbPortaSerialGerencRede);
            this.grpBoxComSerial.Controls.Add(this.label1);
            this.grpBoxComSerial.Controls.Add(this.ckUtilizaGerencRede);
            this.grpBoxComSerial.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxComSerial.Location = new System.Drawing.Point(10, 102);
            this.grpBoxComSerial.Name = "grpBoxComSerial";
            this.grpBoxComSerial.Size = new System.Drawing.Size(504, 102);
            this.grpBoxComSerial.TabIndex = 6;
            this.grpBoxComSerial.TabStop = false;
            this.grpBoxComSerial.Tag = "115030";
            this.grpBoxComSerial.Text = "Comunicação Serial RS-485XX";
            // 
            // btnTesteGR
            // 
            this.btnTesteGR.Location = new System.Drawing.Point(396, 66);
            this.btnTesteGR.Name = "btnTesteGR";
            this.btnTesteGR.Size = new System.Drawing.Size(75, 25);
            this.btnTesteGR.TabIndex = 3;
            this.btnTesteGR.Tag = "115620";
            this.btnTesteGR.Text = "TestarXX";
            this.btnTesteGR.UseVisualStyleBackColor = true;
            this.btnTesteGR.Click += new System.EventHandler(this.btnTesteGR_Click);
            // 
            // cbPortaSerialGerencRede
            // 
            this.cbPortaSerialGerencRede.ControleNavegacao = null;
            this.cbPortaSerialGerencRede.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortaSerialGerencRede.FormattingEnabled = true;
            this.cbPortaSerialGerencRede.Location = new System.Drawing.Point(333, 39);
            this.cbPortaSerialGerencRede.MaxDropDownItems = 18;
            this.cbPortaSerialGerencRede.Name = "cbPortaSerialGerencRede";
            this.cbPortaSerialGerencRede.Obrigatorio = false;
            this.cbPortaSerialGerencRede.Size = new System.Drawing.Size(138, 21);
            this.cbPortaSerialGerencRede.TabIndex = 2;
            this.cbPortaSerialGerencRede.ValidaMesmoInvisivelOuDisable = false;
            this.cbPortaSerialGerencRede.SelectedIndexChanged += new System.EventHandler(this.cbPortaSerialGerencRede_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 13);
            this.label1.TabIndex = 1;
            this.label1.Tag = "115007";
            this.label1.Text = "Porta serial para comunicação com o Gerenciador de RedeXX";
            // 
            // ckUtilizaGerencRede
            // 
            this.ckUtilizaGerencRede.AutoSize = true;
            this.ckUtilizaGerencRede.ControleNavegacao = null;
            this.ckUtilizaGerencRede.Location = new System.Drawing.Point(7, 19);
            this.ckUtilizaGerencRede.Name = "ckUtilizaGerencRede";
            this.ckUtilizaGerencRede.Size = new System.Drawing.Size(173, 17);
            this.ckUtilizaGerencRede.TabIndex = 0;
            this.ckUtilizaGerencRede.Tag = "115004";
            this.ckUtilizaGerencRede.Text = "Utiliza Gerenciador de RedeXX";
            this.ckUtilizaGerencRede.UseVisualStyleBackColor = true;
            this.ckUtilizaGerencRede.CheckedChanged += new System.EventHandler(this.ckUtilizaGerencRede_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel3.Controls.Add(this.ckExibirOpcoesAvancadas);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 428);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(504, 37);
            this.panel3.TabIndex = 11;
            // 
            // ckExibirOpcoesAvancadas
            // 
            this.ckExibirOpcoesAvancadas.AutoSize = true;
            this.ckExibirOpcoesAvancadas.Location = new System.Drawing.Point(3, 17);
            this.ckExibirOpcoesAvancadas.Name = "ckExibirOpcoesAvancadas";
            this.ckExibirOpcoesAvancadas.Size = new System.Drawing.Size(159, 17);
            this.ckExibirOpcoesAvancadas.TabIndex = 0;
            this.ckExibirOpcoesAvancadas.Tag = "115515";
            this.ckExibirOpcoesAvancadas.Text = "Exibir opções avançadasXX";
            this.toolTip1.SetToolTip(this.ckExibirOpcoesAvancadas, "Cuidado: o preenchimento incorreto das configurações abaixo podem ocasionar proble" +
                    "mas de comunicação com as balanças.XX");
            this.ckExibirOpcoesAvancadas.UseVisualStyleBackColor = true;
            this.ckExibirOpcoesAvancadas.CheckedChanged += new System.EventHandler(this.ckExibirOpcoesAvancadas_CheckedChanged);
            // 
            // grpOpcoesAvancadas
            // 
            this.grpOpcoesAvancadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.grpOpcoesAvancadas.Controls.Add(this.lblPortaComBalEth);
            this.grpOpcoesAvancadas.Controls.Add(this.label5);
            this.grpOpcoesAvancadas.Controls.Add(this.txtPortaComBalEth);
            this.grpOpcoesAvancadas.Controls.Add(this.txtChaveObrigBalEth);
            this.grpOpcoesAvancadas.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOpcoesAvancadas.Location = new System.Drawing.Point(10, 465);
            this.grpOpcoesAvancadas.Name = "grpOpcoesAvancadas";
            this.grpOpcoesAvancadas.Size = new System.Drawing.Size(504, 71);
            this.grpOpcoesAvancadas.TabIndex = 12;
            this.grpOpcoesAvancadas.TabStop = false;
            this.grpOpcoesAvancadas.Tag = "115368";
            this.grpOpcoesAvancadas.Text = "Opções avançadasXX";
            this.grpOpcoesAvancadas.Visible = false;
            // 
            // lblPortaComBalEth
            // 
            this.lblPortaComBalEth.AutoSize = true;
            this.lblPortaComBalEth.Location = new System.Drawing.Point(9, 23);
            this.lblPortaComBalEth.Name = "lblPortaComBalEth";
            this.lblPortaComBalEth.Size = new System.Drawing.Size(235, 13);
            this.lblPortaComBalEth.TabIndex = 3;
            this.lblPortaComBalEth.Tag = "115010";
            this.lblPortaComBalEth.Text = "Porta TCP de comunicação com as balançasXX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 13);
            this.label5.TabIndex = 5;
            this.label5.Tag = "115011";
            this.label5.Text = "Chave de criptografiaXX:";
            // 
            // txtPortaComBalEth
            // 
            this.txtPortaComBalEth.ControleNavegacao = null;
            this.txtPortaComBalEth.ExpressaoRegular = "";
            this.txtPortaComBalEth.Location = new System.Drawing.Point(336, 19);
            this.txtPortaComBalEth.MaxLength = 5;
            this.txtPortaComBalEth.Name = "txtPortaComBalEth";
            this.txtPortaComBalEth.Obrigatorio = true;
            this.txtPortaComBalEth.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPortaComBalEth.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtPortaComBalEth.Size = new System.Drawing.Size(138, 20);
            this.txtPortaComBalEth.TabIndex = 4;
            this.txtPortaComBalEth.TagErro = 1510;
            this.txtPortaComBalEth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPortaComBalEth.ValidaEmTempoDeDigitacao = true;
            // 
            // txtChaveObrigBalEth
            // 
            this.txtChaveObrigBalEth.ControleNavegacao = null;
            this.txtChaveObrigBalEth.ExpressaoRegular = "^[0-9][0-9][0-9][0-9]$";
            this.txtChaveObrigBalEth.Location = new System.Drawing.Point(336, 45);
            this.txtChaveObrigBalEth.MaxLength = 4;
            this.txtChaveObrigBalEth.Name = "txtChaveObrigBalEth";
            this.txtChaveObrigBalEth.Obrigatorio = false;
            this.txtChaveObrigBalEth.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtChaveObrigBalEth.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtChaveObrigBalEth.Size = new System.Drawing.Size(138, 20);
            this.txtChaveObrigBalEth.TabIndex = 6;
            this.txtChaveObrigBalEth.TagErro = 115023;
            this.txtChaveObrigBalEth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChaveObrigBalEth.ValidaEmTempoDeDigitacao = true;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 10;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 10;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 2;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // btnHabilitaECN
            // 
            this.btnHabilitaECN.Location = new System.Drawing.Point(6, 10);
            this.btnHabilitaECN.Name = "btnHabilitaECN";
            this.btnHabilitaECN.Size = new System.Drawing.Size(241, 23);
            this.btnHabilitaECN.TabIndex = 11;
            this.btnHabilitaECN.Tag = "115627";
            this.btnHabilitaECN.Text = "Desabilitar recurso ECN no WindowsX (*)";
            this.btnHabilitaECN.UseVisualStyleBackColor = true;
            this.btnHabilitaECN.Click += new System.EventHandler(this.btnHabilitaECN_Click);
            // 
            // lblMsgECN
            // 
            this.lblMsgECN.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgECN.Location = new System.Drawing.Point(6, 36);
            this.lblMsgECN.Name = "lblMsgECN";
            this.lblMsgECN.Size = new System.Drawing.Size(468, 30);
            this.lblMsgECN.TabIndex = 12;
            this.lblMsgECN.Tag = "115628";
            this.lblMsgECN.Text = "(*) O MGV 6 pode apresentar dificuldades de comunicação caso o recurso ECN esteja" +
                " habilidado no Windows.XX";
            // 
            // pnlECN
            // 
            this.pnlECN.Controls.Add(this.btnHabilitaECN);
            this.pnlECN.Controls.Add(this.lblMsgECN);
            this.pnlECN.Location = new System.Drawing.Point(10, 603);
            this.pnlECN.Name = "pnlECN";
            this.pnlECN.Size = new System.Drawing.Size(501, 71);
            this.pnlECN.TabIndex = 13;
            // 
            // pnlMsg
            // 
            this.pnlMsg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlMsg.Controls.Add(this.lblMsgCfgCentralizada);
            this.pnlMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMsg.Location = new System.Drawing.Point(10, 10);
            this.pnlMsg.Name = "pnlMsg";
            this.pnlMsg.Size = new System.Drawing.Size(504, 23);
            this.pnlMsg.TabIndex = 14;
            // 
            // lblMsgCfgCentralizada
            // 
            this.lblMsgCfgCentralizada.AutoSize = true;
            this.lblMsgCfgCentralizada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgCfgCentralizada.Location = new System.Drawing.Point(7, 5);
            this.lblMsgCfgCentralizada.Name = "lblMsgCfgCentralizada";
            this.lblMsgCfgCentralizada.Size = new System.Drawing.Size(464, 13);
            this.lblMsgCfgCentralizada.TabIndex = 0;
            this.lblMsgCfgCentralizada.Tag = "115641";
            this.lblMsgCfgCentralizada.Text = "As configurações de servidor estão sendo gerenciadas de forma centralizada.XX";
            // 
            // ucPreCfgGerenciadorWeb1
            // 
            this.ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente = false;
            this.ucPreCfgGerenciadorWeb1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucPreCfgGerenciadorWeb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgGerenciadorWeb1.EnderecoIP = "";
            this.ucPreCfgGerenciadorWeb1.Location = new System.Drawing.Point(10, 273);
            this.ucPreCfgGerenciadorWeb1.Name = "ucPreCfgGerenciadorWeb1";
            this.ucPreCfgGerenciadorWeb1.Size = new System.Drawing.Size(504, 55);
            this.ucPreCfgGerenciadorWeb1.TabIndex = 8;
            // 
            // ucPreCfgMitManager1
            // 
            this.ucPreCfgMitManager1.AtualizaAutomaticamente = false;
            this.ucPreCfgMitManager1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucPreCfgMitManager1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgMitManager1.EnderecoIP = "";
            this.ucPreCfgMitManager1.Location = new System.Drawing.Point(10, 338);
            this.ucPreCfgMitManager1.Name = "ucPreCfgMitManager1";
            this.ucPreCfgMitManager1.Porta = "";
            this.ucPreCfgMitManager1.Size = new System.Drawing.Size(504, 80);
            this.ucPreCfgMitManager1.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 328);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(504, 10);
            this.panel4.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(10, 33);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(504, 10);
            this.panel5.TabIndex = 11;
            // 
            // panel6
            // 
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(10, 204);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(504, 10);
            this.panel6.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(10, 263);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(504, 10);
            this.panel2.TabIndex = 5;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(10, 418);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(504, 10);
            this.panel8.TabIndex = 16;
            // 
            // ucPreCfgPortaTCP1
            // 
            this.ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente = false;
            this.ucPreCfgPortaTCP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgPortaTCP1.Location = new System.Drawing.Point(10, 546);
            this.ucPreCfgPortaTCP1.Name = "ucPreCfgPortaTCP1";
            this.ucPreCfgPortaTCP1.PortaTCP = "";
            this.ucPreCfgPortaTCP1.Size = new System.Drawing.Size(504, 50);
            this.ucPreCfgPortaTCP1.TabIndex = 30;
            // 
            // areaTecladoPanel2
            // 
            this.areaTecladoPanel2.Configuracao = null;
            this.areaTecladoPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTecladoPanel2.Location = new System.Drawing.Point(10, 536);
            this.areaTecladoPanel2.Name = "areaTecladoPanel2";
            this.areaTecladoPanel2.Size = new System.Drawing.Size(504, 10);
            this.areaTecladoPanel2.TabIndex = 29;
            // 
            // frPreConfiguracao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Cadastro = this.FcfgPainelControleNegocio;
            this.ClientSize = new System.Drawing.Size(626, 932);
            this.Controls.Add(this.validacaoCheckBox16);
            this.Name = "frPreConfiguracao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "115002";
            this.Text = "Configuração dos hardwaresXX";
            this.OnSalvar += new System.EventHandler(this.frPreConfiguracao_OnSalvar);
            this.OnFechar += new System.EventHandler(this.frPreConfiguracao_OnFechar);
            this.Load += new System.EventHandler(this.frPreConfiguracao_Load);
            this.Controls.SetChildIndex(this.validacaoCheckBox16, 0);
            this.Controls.SetChildIndex(this.pPrincipal, 0);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.grpGW.ResumeLayout(false);
            this.grpGW.PerformLayout();
            this.grpGeral.ResumeLayout(false);
            this.grpGeral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtIntervaloComunicacao)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pConfiguracoesDesativadas.ResumeLayout(false);
            this.pConfiguracoesDesativadas.PerformLayout();
            this.grpBoxComSerial.ResumeLayout(false);
            this.grpBoxComSerial.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grpOpcoesAvancadas.ResumeLayout(false);
            this.grpOpcoesAvancadas.PerformLayout();
            this.pnlECN.ResumeLayout(false);
            this.pnlMsg.ResumeLayout(false);
            this.pnlMsg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

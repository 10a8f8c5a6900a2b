namespace Alnolor.MGV7.Formularios.Comuns.CfgServidores
{
    partial class frCfgServidores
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
            this.panel4 = new System.Windows.Forms.Panel();
            this.ckUtilizarCfgCentralizada = new System.Windows.Forms.CheckBox();
            this.grpOpcoesAvancadas = new System.Windows.Forms.GroupBox();
            this.lblPortaComBalEth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPortaComBalEth = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtChaveObrigBalEth = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckExibirOpcoesAvancadas = new System.Windows.Forms.CheckBox();
            this.grpCargaRemota = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndIpCargaRemota = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpGerWeb = new System.Windows.Forms.GroupBox();
            this.btnIpsGW = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.txtEndIpComGerencWeb = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpControle = new System.Windows.Forms.GroupBox();
            this.btnIpsControle = new System.Windows.Forms.Button();
            this.txtEndIpControle = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.ucPreCfgMitManager1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgMitManager();
            this.ucPreCfgGerenciadorWeb1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgGerenciadorWeb();
            this.panel5 = new System.Windows.Forms.Panel();
            this.areaTecladoPanel1 = new Alnolor.MGV7.Formularios.Controles.Teclado.AreaTecladoPanel();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.areaTecladoPanel2 = new Alnolor.MGV7.Formularios.Controles.Teclado.AreaTecladoPanel();
            this.ucPreCfgPortaTCP1 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgPortaTCP();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpOpcoesAvancadas.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpCargaRemota.SuspendLayout();
            this.grpGerWeb.SuspendLayout();
            this.grpControle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(604, 554);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnPadrao);
            this.pBotoes.Location = new System.Drawing.Point(518, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 554);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnPadrao, 0);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ucPreCfgPortaTCP1);
            this.pTraducao.Controls.Add(this.areaTecladoPanel2);
            this.pTraducao.Controls.Add(this.grpOpcoesAvancadas);
            this.pTraducao.Controls.Add(this.panel3);
            this.pTraducao.Controls.Add(this.ucPreCfgGerenciadorWeb1);
            this.pTraducao.Controls.Add(this.areaTecladoPanel1);
            this.pTraducao.Controls.Add(this.ucPreCfgMitManager1);
            this.pTraducao.Controls.Add(this.panel5);
            this.pTraducao.Controls.Add(this.grpCargaRemota);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Controls.Add(this.grpGerWeb);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Controls.Add(this.grpControle);
            this.pTraducao.Controls.Add(this.panel4);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pTraducao.Size = new System.Drawing.Size(515, 554);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 513);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ckUtilizarCfgCentralizada);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(10, 10);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(495, 36);
            this.panel4.TabIndex = 15;
            // 
            // ckUtilizarCfgCentralizada
            // 
            this.ckUtilizarCfgCentralizada.AutoSize = true;
            this.ckUtilizarCfgCentralizada.Location = new System.Drawing.Point(12, 10);
            this.ckUtilizarCfgCentralizada.Name = "ckUtilizarCfgCentralizada";
            this.ckUtilizarCfgCentralizada.Size = new System.Drawing.Size(380, 17);
            this.ckUtilizarCfgCentralizada.TabIndex = 0;
            this.ckUtilizarCfgCentralizada.Tag = "116061";
            this.ckUtilizarCfgCentralizada.Text = "Utilizar as configurações de servidor definidas abaixo para todas as lojasXX";
            this.ckUtilizarCfgCentralizada.UseVisualStyleBackColor = true;
            this.ckUtilizarCfgCentralizada.CheckedChanged += new System.EventHandler(this.ckUtilizarCfgCentralizada_CheckedChanged);
            // 
            // grpOpcoesAvancadas
            // 
            this.grpOpcoesAvancadas.Controls.Add(this.lblPortaComBalEth);
            this.grpOpcoesAvancadas.Controls.Add(this.label5);
            this.grpOpcoesAvancadas.Controls.Add(this.txtPortaComBalEth);
            this.grpOpcoesAvancadas.Controls.Add(this.txtChaveObrigBalEth);
            this.grpOpcoesAvancadas.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpOpcoesAvancadas.Location = new System.Drawing.Point(10, 407);
            this.grpOpcoesAvancadas.Name = "grpOpcoesAvancadas";
            this.grpOpcoesAvancadas.Size = new System.Drawing.Size(495, 71);
            this.grpOpcoesAvancadas.TabIndex = 22;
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
            this.txtPortaComBalEth.ProvedorValidacao = null;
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
            this.txtChaveObrigBalEth.Obrigatorio = true;
            this.txtChaveObrigBalEth.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtChaveObrigBalEth.ProvedorValidacao = null;
            this.txtChaveObrigBalEth.Size = new System.Drawing.Size(138, 20);
            this.txtChaveObrigBalEth.TabIndex = 6;
            this.txtChaveObrigBalEth.TagErro = 115023;
            this.txtChaveObrigBalEth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtChaveObrigBalEth.ValidaEmTempoDeDigitacao = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ckExibirOpcoesAvancadas);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(10, 370);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(495, 37);
            this.panel3.TabIndex = 21;
            // 
            // ckExibirOpcoesAvancadas
            // 
            this.ckExibirOpcoesAvancadas.AutoSize = true;
            this.ckExibirOpcoesAvancadas.Location = new System.Drawing.Point(6, 13);
            this.ckExibirOpcoesAvancadas.Name = "ckExibirOpcoesAvancadas";
            this.ckExibirOpcoesAvancadas.Size = new System.Drawing.Size(159, 17);
            this.ckExibirOpcoesAvancadas.TabIndex = 0;
            this.ckExibirOpcoesAvancadas.Tag = "115515";
            this.ckExibirOpcoesAvancadas.Text = "Exibir opções avançadasXX";
            this.ckExibirOpcoesAvancadas.UseVisualStyleBackColor = true;
            this.ckExibirOpcoesAvancadas.CheckedChanged += new System.EventHandler(this.ckExibirOpcoesAvancadas_CheckedChanged);
            // 
            // grpCargaRemota
            // 
            this.grpCargaRemota.Controls.Add(this.button1);
            this.grpCargaRemota.Controls.Add(this.label1);
            this.grpCargaRemota.Controls.Add(this.txtEndIpCargaRemota);
            this.grpCargaRemota.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCargaRemota.Location = new System.Drawing.Point(10, 166);
            this.grpCargaRemota.Name = "grpCargaRemota";
            this.grpCargaRemota.Size = new System.Drawing.Size(495, 49);
            this.grpCargaRemota.TabIndex = 20;
            this.grpCargaRemota.TabStop = false;
            this.grpCargaRemota.Tag = "116064";
            this.grpCargaRemota.Text = "Comunicação Ethernet / Wi-FiXX";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(447, 20);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 19);
            this.button1.TabIndex = 2;
            this.button1.Text = "...";
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "1525";
            this.label1.Text = "Endereço IP responsável pela Carga RemotaXX";
            // 
            // txtEndIpCargaRemota
            // 
            this.txtEndIpCargaRemota.ControleNavegacao = null;
            this.txtEndIpCargaRemota.ExpressaoRegular = "";
            this.txtEndIpCargaRemota.Location = new System.Drawing.Point(334, 20);
            this.txtEndIpCargaRemota.MaxLength = 15;
            this.txtEndIpCargaRemota.Name = "txtEndIpCargaRemota";
            this.txtEndIpCargaRemota.Obrigatorio = true;
            this.txtEndIpCargaRemota.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIpCargaRemota.ProvedorValidacao = null;
            this.txtEndIpCargaRemota.Size = new System.Drawing.Size(105, 20);
            this.txtEndIpCargaRemota.TabIndex = 1;
            this.txtEndIpCargaRemota.TagErro = 115024;
            this.txtEndIpCargaRemota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndIpCargaRemota.ValidaEmTempoDeDigitacao = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(10, 155);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(495, 11);
            this.panel2.TabIndex = 19;
            // 
            // grpGerWeb
            // 
            this.grpGerWeb.Controls.Add(this.btnIpsGW);
            this.grpGerWeb.Controls.Add(this.label6);
            this.grpGerWeb.Controls.Add(this.txtEndIpComGerencWeb);
            this.grpGerWeb.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpGerWeb.Location = new System.Drawing.Point(10, 106);
            this.grpGerWeb.Name = "grpGerWeb";
            this.grpGerWeb.Size = new System.Drawing.Size(495, 49);
            this.grpGerWeb.TabIndex = 18;
            this.grpGerWeb.TabStop = false;
            this.grpGerWeb.Tag = "116063";
            this.grpGerWeb.Text = "Comunicação Ethernet / Wi-FiXX";
            // 
            // btnIpsGW
            // 
            this.btnIpsGW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsGW.Location = new System.Drawing.Point(447, 20);
            this.btnIpsGW.Name = "btnIpsGW";
            this.btnIpsGW.Size = new System.Drawing.Size(27, 19);
            this.btnIpsGW.TabIndex = 2;
            this.btnIpsGW.Text = "...";
            this.btnIpsGW.UseCompatibleTextRendering = true;
            this.btnIpsGW.UseVisualStyleBackColor = false;
            this.btnIpsGW.Click += new System.EventHandler(this.btnIpsGW_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(250, 13);
            this.label6.TabIndex = 0;
            this.label6.Tag = "115012";
            this.label6.Text = "Computador responsável pelo Gerenciador WEBXX";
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
            this.txtEndIpComGerencWeb.Size = new System.Drawing.Size(105, 20);
            this.txtEndIpComGerencWeb.TabIndex = 1;
            this.txtEndIpComGerencWeb.TagErro = 115024;
            this.txtEndIpComGerencWeb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndIpComGerencWeb.ValidaEmTempoDeDigitacao = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(10, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(495, 11);
            this.panel1.TabIndex = 17;
            // 
            // grpControle
            // 
            this.grpControle.Controls.Add(this.btnIpsControle);
            this.grpControle.Controls.Add(this.txtEndIpControle);
            this.grpControle.Controls.Add(this.label9);
            this.grpControle.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpControle.Location = new System.Drawing.Point(10, 46);
            this.grpControle.Name = "grpControle";
            this.grpControle.Size = new System.Drawing.Size(495, 49);
            this.grpControle.TabIndex = 16;
            this.grpControle.TabStop = false;
            this.grpControle.Tag = "116062";
            this.grpControle.Text = "GeralXX";
            // 
            // btnIpsControle
            // 
            this.btnIpsControle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsControle.Location = new System.Drawing.Point(447, 16);
            this.btnIpsControle.Name = "btnIpsControle";
            this.btnIpsControle.Size = new System.Drawing.Size(27, 19);
            this.btnIpsControle.TabIndex = 2;
            this.btnIpsControle.Text = "...";
            this.btnIpsControle.UseCompatibleTextRendering = true;
            this.btnIpsControle.UseVisualStyleBackColor = false;
            this.btnIpsControle.Click += new System.EventHandler(this.btnIpsControle_Click);
            // 
            // txtEndIpControle
            // 
            this.txtEndIpControle.ControleNavegacao = null;
            this.txtEndIpControle.ExpressaoRegular = "";
            this.txtEndIpControle.Location = new System.Drawing.Point(333, 16);
            this.txtEndIpControle.Name = "txtEndIpControle";
            this.txtEndIpControle.Obrigatorio = true;
            this.txtEndIpControle.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIpControle.ProvedorValidacao = null;
            this.txtEndIpControle.Size = new System.Drawing.Size(105, 20);
            this.txtEndIpControle.TabIndex = 1;
            this.txtEndIpControle.TagErro = 115024;
            this.txtEndIpControle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEndIpControle.ValidaEmTempoDeDigitacao = true;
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
            // btnPadrao
            // 
            this.btnPadrao.Image = Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnPadrao.Location = new System.Drawing.Point(6, 39);
            this.btnPadrao.Name = "btnPadrao";
            this.btnPadrao.Size = new System.Drawing.Size(75, 24);
            this.btnPadrao.TabIndex = 10;
            this.btnPadrao.Tag = "1139";
            this.btnPadrao.Text = "PadrãoXX";
            this.btnPadrao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPadrao.UseVisualStyleBackColor = true;
            this.btnPadrao.Click += new System.EventHandler(this.btnPadrao_Click);
            // 
            // ucPreCfgMitManager1
            // 
            this.ucPreCfgMitManager1.AtualizaAutomaticamente = false;
            this.ucPreCfgMitManager1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgMitManager1.EnderecoIP = "";
            this.ucPreCfgMitManager1.Location = new System.Drawing.Point(10, 226);
            this.ucPreCfgMitManager1.Name = "ucPreCfgMitManager1";
            this.ucPreCfgMitManager1.Porta = "";
            this.ucPreCfgMitManager1.Size = new System.Drawing.Size(495, 83);
            this.ucPreCfgMitManager1.TabIndex = 23;
            // 
            // ucPreCfgGerenciadorWeb1
            // 
            this.ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente = false;
            this.ucPreCfgGerenciadorWeb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgGerenciadorWeb1.EnderecoIP = "";
            this.ucPreCfgGerenciadorWeb1.Location = new System.Drawing.Point(10, 320);
            this.ucPreCfgGerenciadorWeb1.Name = "ucPreCfgGerenciadorWeb1";
            this.ucPreCfgGerenciadorWeb1.Size = new System.Drawing.Size(495, 50);
            this.ucPreCfgGerenciadorWeb1.TabIndex = 24;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(10, 215);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(495, 11);
            this.panel5.TabIndex = 25;
            // 
            // areaTecladoPanel1
            // 
            this.areaTecladoPanel1.Configuracao = null;
            this.areaTecladoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTecladoPanel1.Location = new System.Drawing.Point(10, 309);
            this.areaTecladoPanel1.Name = "areaTecladoPanel1";
            this.areaTecladoPanel1.Size = new System.Drawing.Size(495, 11);
            this.areaTecladoPanel1.TabIndex = 26;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // areaTecladoPanel2
            // 
            this.areaTecladoPanel2.Configuracao = null;
            this.areaTecladoPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.areaTecladoPanel2.Location = new System.Drawing.Point(10, 478);
            this.areaTecladoPanel2.Name = "areaTecladoPanel2";
            this.areaTecladoPanel2.Size = new System.Drawing.Size(495, 11);
            this.areaTecladoPanel2.TabIndex = 27;
            // 
            // ucPreCfgPortaTCP1
            // 
            this.ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente = false;
            this.ucPreCfgPortaTCP1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucPreCfgPortaTCP1.Location = new System.Drawing.Point(10, 489);
            this.ucPreCfgPortaTCP1.Name = "ucPreCfgPortaTCP1";
            this.ucPreCfgPortaTCP1.PortaTCP = "";
            this.ucPreCfgPortaTCP1.Size = new System.Drawing.Size(495, 50);
            this.ucPreCfgPortaTCP1.TabIndex = 28;
            // 
            // frCfgServidores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 554);
            this.Name = "frCfgServidores";
            this.Tag = "116060";
            this.Text = "Configuração centralizada dos servidoresXX";
            this.OnSalvar += new System.EventHandler(this.frCfgServidores_OnSalvar);
            this.OnInvalida += new Alnolor.MGV7.Formularios.Base.frBase.OnInvalidaDelegate(this.frCfgServidores_OnInvalida);
            this.Load += new System.EventHandler(this.frCfgServidores_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grpOpcoesAvancadas.ResumeLayout(false);
            this.grpOpcoesAvancadas.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grpCargaRemota.ResumeLayout(false);
            this.grpCargaRemota.PerformLayout();
            this.grpGerWeb.ResumeLayout(false);
            this.grpGerWeb.PerformLayout();
            this.grpControle.ResumeLayout(false);
            this.grpControle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOpcoesAvancadas;
        private System.Windows.Forms.Label lblPortaComBalEth;
        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPortaComBalEth;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtChaveObrigBalEth;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox ckExibirOpcoesAvancadas;
        private System.Windows.Forms.GroupBox grpCargaRemota;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIpCargaRemota;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grpGerWeb;
        private System.Windows.Forms.Button btnIpsGW;
        private System.Windows.Forms.Label label6;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIpComGerencWeb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpControle;
        private System.Windows.Forms.Button btnIpsControle;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIpControle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox ckUtilizarCfgCentralizada;
        private System.Windows.Forms.Button btnPadrao;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgGerenciadorWeb ucPreCfgGerenciadorWeb1;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgMitManager ucPreCfgMitManager1;
        private System.Windows.Forms.Panel panel5;
        private Alnolor.MGV7.Formularios.Controles.Teclado.AreaTecladoPanel areaTecladoPanel1;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucPreCfgPortaTCP ucPreCfgPortaTCP1;
        private Controles.Teclado.AreaTecladoPanel areaTecladoPanel2;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfigurarAplicacao
    {
        /// <summary>
        /// The MIT Manager folder, the store's general options and client data, and the remote
        /// load page up to its schedule group, as the MGV6 copy of this screen lays them out.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnBuscaPastaMitManager);
            this.groupBox3.Controls.Add(this.txtPastaMITManager);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(13, 633);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(353, 78);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "1185";
            this.groupBox3.Text = "MIT-Managerxx";
            // 
            // btnBuscaPastaMitManager
            // 
            this.btnBuscaPastaMitManager.Location = new System.Drawing.Point(315, 42);
            this.btnBuscaPastaMitManager.Margin = new System.Windows.Forms.Padding(4);
            this.btnBuscaPastaMitManager.Name = "btnBuscaPastaMitManager";
            this.btnBuscaPastaMitManager.Size = new System.Drawing.Size(35, 25);
            this.btnBuscaPastaMitManager.TabIndex = 2;
            this.btnBuscaPastaMitManager.Text = "...";
            this.btnBuscaPastaMitManager.UseVisualStyleBackColor = true;
            this.btnBuscaPastaMitManager.Click += new System.EventHandler(this.btnBuscaPastaMitManager_Click);
            // 
            // txtPastaMITManager
            // 
            this.txtPastaMITManager.ControleNavegacao = null;
            this.txtPastaMITManager.ExpressaoRegular = "";
            this.txtPastaMITManager.Location = new System.Drawing.Point(9, 43);
            this.txtPastaMITManager.Margin = new System.Windows.Forms.Padding(4);
            this.txtPastaMITManager.MaxLength = 1024;
            this.txtPastaMITManager.Name = "txtPastaMITManager";
            this.txtPastaMITManager.Obrigatorio = false;
            this.txtPastaMITManager.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtPastaMITManager.ProvedorValidacao = null;
            this.txtPastaMITManager.Size = new System.Drawing.Size(279, 22);
            this.txtPastaMITManager.TabIndex = 1;
            this.txtPastaMITManager.TagErro = 0;
            this.txtPastaMITManager.ValidaEmTempoDeDigitacao = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 23);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(279, 17);
            this.label11.TabIndex = 0;
            this.label11.Tag = "1186";
            this.label11.Text = "Pasta comunicação com o MIT-ManagerXX";
            // 
            // gbLojaGeral
            // 
            this.gbLojaGeral.Controls.Add(this.label9);
            this.gbLojaGeral.Controls.Add(this.cbDifHorasParaMGV7Global);
            this.gbLojaGeral.Controls.Add(this.ckDvNaImportacao);
            this.gbLojaGeral.Controls.Add(this.label6);
            this.gbLojaGeral.Controls.Add(this.cbRegraArredondamentoPT);
            this.gbLojaGeral.Controls.Add(this.ckTrabalharCentavos);
            this.gbLojaGeral.Controls.Add(this.ckDigitoVerificadorItem);
            this.gbLojaGeral.Location = new System.Drawing.Point(372, 106);
            this.gbLojaGeral.Margin = new System.Windows.Forms.Padding(4);
            this.gbLojaGeral.Name = "gbLojaGeral";
            this.gbLojaGeral.Padding = new System.Windows.Forms.Padding(4);
            this.gbLojaGeral.Size = new System.Drawing.Size(364, 219);
            this.gbLojaGeral.TabIndex = 3;
            this.gbLojaGeral.TabStop = false;
            this.gbLojaGeral.Tag = "1079";
            this.gbLojaGeral.Text = "Geral:XX";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 160);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(339, 17);
            this.label9.TabIndex = 6;
            this.label9.Tag = "1556";
            this.label9.Text = "Diferença de horas para o servidor MGV 6 GlobalXX";
            // 
            // cbDifHorasParaMGV7Global
            // 
            this.cbDifHorasParaMGV7Global.ControleNavegacao = null;
            this.cbDifHorasParaMGV7Global.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDifHorasParaMGV7Global.FormattingEnabled = true;
            this.cbDifHorasParaMGV7Global.ItemHeight = 16;
            this.cbDifHorasParaMGV7Global.Items.AddRange(new object[] {
            "-12",
            "-11",
            "-10",
            "-9",
            "-8",
            "-7",
            "-6",
            "-5",
            "-4",
            "-3",
            "-2",
            "-1",
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cbDifHorasParaMGV7Global.Location = new System.Drawing.Point(11, 181);
            this.cbDifHorasParaMGV7Global.Margin = new System.Windows.Forms.Padding(4);
            this.cbDifHorasParaMGV7Global.MaxLength = 30;
            this.cbDifHorasParaMGV7Global.Name = "cbDifHorasParaMGV7Global";
            this.cbDifHorasParaMGV7Global.Obrigatorio = false;
            this.cbDifHorasParaMGV7Global.Size = new System.Drawing.Size(283, 24);
            this.cbDifHorasParaMGV7Global.TabIndex = 5;
            this.cbDifHorasParaMGV7Global.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ckDvNaImportacao
            // 
            this.ckDvNaImportacao.ControleNavegacao = null;
            this.ckDvNaImportacao.Location = new System.Drawing.Point(11, 66);
            this.ckDvNaImportacao.Margin = new System.Windows.Forms.Padding(4);
            this.ckDvNaImportacao.Name = "ckDvNaImportacao";
            this.ckDvNaImportacao.Size = new System.Drawing.Size(337, 44);
            this.ckDvNaImportacao.TabIndex = 4;
            this.ckDvNaImportacao.Tag = "1234";
            this.ckDvNaImportacao.Text = "Cálculo do dígito verificador do código na importaçãoX";
            this.ckDvNaImportacao.UseVisualStyleBackColor = true;
            this.ckDvNaImportacao.CheckedChanged += new System.EventHandler(this.ckDvNaImportacao_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 108);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(288, 17);
            this.label6.TabIndex = 3;
            this.label6.Tag = "1235";
            this.label6.Text = "Norma de arredondamento do preço totalXX";
            // 
            // cbRegraArredondamentoPT
            // 
            this.cbRegraArredondamentoPT.ControleNavegacao = null;
            this.cbRegraArredondamentoPT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegraArredondamentoPT.FormattingEnabled = true;
            this.cbRegraArredondamentoPT.ItemHeight = 16;
            this.cbRegraArredondamentoPT.Location = new System.Drawing.Point(11, 128);
            this.cbRegraArredondamentoPT.Margin = new System.Windows.Forms.Padding(4);
            this.cbRegraArredondamentoPT.MaxLength = 30;
            this.cbRegraArredondamentoPT.Name = "cbRegraArredondamentoPT";
            this.cbRegraArredondamentoPT.Obrigatorio = false;
            this.cbRegraArredondamentoPT.Size = new System.Drawing.Size(285, 24);
            this.cbRegraArredondamentoPT.TabIndex = 2;
            this.cbRegraArredondamentoPT.ValidaMesmoInvisivelOuDisable = false;
            // 
            // ckTrabalharCentavos
            // 
            this.ckTrabalharCentavos.AutoSize = true;
            this.ckTrabalharCentavos.Checked = true;
            this.ckTrabalharCentavos.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckTrabalharCentavos.ControleNavegacao = null;
            this.ckTrabalharCentavos.Location = new System.Drawing.Point(11, 25);
            this.ckTrabalharCentavos.Margin = new System.Windows.Forms.Padding(4);
            this.ckTrabalharCentavos.Name = "ckTrabalharCentavos";
            this.ckTrabalharCentavos.Size = new System.Drawing.Size(201, 21);
            this.ckTrabalharCentavos.TabIndex = 0;
            this.ckTrabalharCentavos.Tag = "1080";
            this.ckTrabalharCentavos.Text = "Trabalhar com centavosXX";
            this.ckTrabalharCentavos.UseVisualStyleBackColor = true;
            // 
            // ckDigitoVerificadorItem
            // 
            this.ckDigitoVerificadorItem.AutoSize = true;
            this.ckDigitoVerificadorItem.ControleNavegacao = null;
            this.ckDigitoVerificadorItem.Location = new System.Drawing.Point(11, 49);
            this.ckDigitoVerificadorItem.Margin = new System.Windows.Forms.Padding(4);
            this.ckDigitoVerificadorItem.Name = "ckDigitoVerificadorItem";
            this.ckDigitoVerificadorItem.Size = new System.Drawing.Size(280, 21);
            this.ckDigitoVerificadorItem.TabIndex = 1;
            this.ckDigitoVerificadorItem.Tag = "1081";
            this.ckDigitoVerificadorItem.Text = "Código do item com dígito verificadorXX";
            this.ckDigitoVerificadorItem.UseVisualStyleBackColor = true;
            this.ckDigitoVerificadorItem.CheckedChanged += new System.EventHandler(this.DigitoVerificadorItem_CheckedChanged);
            // 
            // gbInformacaoCliente
            // 
            this.gbInformacaoCliente.Controls.Add(this.pbLogotipo);
            this.gbInformacaoCliente.Controls.Add(this.btnLogotipo);
            this.gbInformacaoCliente.Controls.Add(this.lbLogotipo);
            this.gbInformacaoCliente.Controls.Add(this.txtCaminhoLogotipo);
            this.gbInformacaoCliente.Controls.Add(this.ckUtilizaLogotipo);
            this.gbInformacaoCliente.Controls.Add(this.lbNomeCliente);
            this.gbInformacaoCliente.Controls.Add(this.txtNomeCliente);
            this.gbInformacaoCliente.Location = new System.Drawing.Point(13, 7);
            this.gbInformacaoCliente.Margin = new System.Windows.Forms.Padding(4);
            this.gbInformacaoCliente.Name = "gbInformacaoCliente";
            this.gbInformacaoCliente.Padding = new System.Windows.Forms.Padding(4);
            this.gbInformacaoCliente.Size = new System.Drawing.Size(723, 96);
            this.gbInformacaoCliente.TabIndex = 1;
            this.gbInformacaoCliente.TabStop = false;
            this.gbInformacaoCliente.Tag = "1068";
            this.gbInformacaoCliente.Text = "Informações do ClienteXX";
            // 
            // pbLogotipo
            // 
            this.pbLogotipo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbLogotipo.Location = new System.Drawing.Point(628, 15);
            this.pbLogotipo.Margin = new System.Windows.Forms.Padding(4);
            this.pbLogotipo.Name = "pbLogotipo";
            this.pbLogotipo.Size = new System.Drawing.Size(79, 73);
            this.pbLogotipo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogotipo.TabIndex = 20;
            this.pbLogotipo.TabStop = false;
            // 
            // btnLogotipo
            // 
            this.btnLogotipo.Enabled = false;
            this.btnLogotipo.Location = new System.Drawing.Point(571, 62);
            this.btnLogotipo.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogotipo.Name = "btnLogotipo";
            this.btnLogotipo.Size = new System.Drawing.Size(35, 25);
            this.btnLogotipo.TabIndex = 5;
            this.btnLogotipo.Text = "...";
            this.btnLogotipo.UseVisualStyleBackColor = true;
            this.btnLogotipo.Click += new System.EventHandler(this.btnLogotipo_Click);
            // 
            // lbLogotipo
            // 
            this.lbLogotipo.AutoSize = true;
            this.lbLogotipo.Location = new System.Drawing.Point(192, 64);
            this.lbLogotipo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbLogotipo.Name = "lbLogotipo";
            this.lbLogotipo.Size = new System.Drawing.Size(81, 17);
            this.lbLogotipo.TabIndex = 3;
            this.lbLogotipo.Tag = "1071";
            this.lbLogotipo.Text = "LogotipoXX";
            // 
            // txtCaminhoLogotipo
            // 
            this.txtCaminhoLogotipo.ControleNavegacao = null;
            this.txtCaminhoLogotipo.Enabled = false;
            this.txtCaminhoLogotipo.ExpressaoRegular = "";
            this.txtCaminhoLogotipo.Location = new System.Drawing.Point(284, 59);
            this.txtCaminhoLogotipo.Margin = new System.Windows.Forms.Padding(4);
            this.txtCaminhoLogotipo.MaxLength = 0;
            this.txtCaminhoLogotipo.Name = "txtCaminhoLogotipo";
            this.txtCaminhoLogotipo.Obrigatorio = false;
            this.txtCaminhoLogotipo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCaminhoLogotipo.ProvedorValidacao = null;
            this.txtCaminhoLogotipo.ReadOnly = true;
            this.txtCaminhoLogotipo.Size = new System.Drawing.Size(260, 22);
            this.txtCaminhoLogotipo.TabIndex = 4;
            this.txtCaminhoLogotipo.TagErro = 0;
            this.txtCaminhoLogotipo.ValidaEmTempoDeDigitacao = true;
            this.txtCaminhoLogotipo.TextChanged += new System.EventHandler(this.txtCaminhoLogotipo_TextChanged);
            // 
            // ckUtilizaLogotipo
            // 
            this.ckUtilizaLogotipo.AutoSize = true;
            this.ckUtilizaLogotipo.ControleNavegacao = null;
            this.ckUtilizaLogotipo.Location = new System.Drawing.Point(13, 62);
            this.ckUtilizaLogotipo.Margin = new System.Windows.Forms.Padding(4);
            this.ckUtilizaLogotipo.Name = "ckUtilizaLogotipo";
            this.ckUtilizaLogotipo.Size = new System.Drawing.Size(145, 21);
            this.ckUtilizaLogotipo.TabIndex = 2;
            this.ckUtilizaLogotipo.Tag = "1070";
            this.ckUtilizaLogotipo.Text = "Utiliza LogotipoXX";
            this.ckUtilizaLogotipo.UseVisualStyleBackColor = true;
            this.ckUtilizaLogotipo.CheckedChanged += new System.EventHandler(this.ckUtilizaLogotipo_CheckedChanged);
            // 
            // lbNomeCliente
            // 
            this.lbNomeCliente.AutoSize = true;
            this.lbNomeCliente.Location = new System.Drawing.Point(9, 27);
            this.lbNomeCliente.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNomeCliente.Name = "lbNomeCliente";
            this.lbNomeCliente.Size = new System.Drawing.Size(130, 17);
            this.lbNomeCliente.TabIndex = 0;
            this.lbNomeCliente.Tag = "1069";
            this.lbNomeCliente.Text = "Nome do ClienteXX";
            // 
            // txtNomeCliente
            // 
            this.txtNomeCliente.ControleNavegacao = null;
            this.txtNomeCliente.ExpressaoRegular = "";
            this.txtNomeCliente.Location = new System.Drawing.Point(155, 23);
            this.txtNomeCliente.Margin = new System.Windows.Forms.Padding(4);
            this.txtNomeCliente.MaxLength = 70;
            this.txtNomeCliente.Name = "txtNomeCliente";
            this.txtNomeCliente.Obrigatorio = true;
            this.txtNomeCliente.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtNomeCliente.ProvedorValidacao = null;
            this.txtNomeCliente.Size = new System.Drawing.Size(449, 22);
            this.txtNomeCliente.TabIndex = 1;
            this.txtNomeCliente.TagErro = 0;
            this.txtNomeCliente.ValidaEmTempoDeDigitacao = true;
            // 
            // pCargaRemota
            // 
            this.pCargaRemota.Controls.Add(this.lblMsgCfgCentralizada);
            this.pCargaRemota.Controls.Add(this.lblAvisoCargaRemotaDesabilitada);
            this.pCargaRemota.Controls.Add(this.ckSimultaneidade);
            this.pCargaRemota.Controls.Add(this.btnIps);
            this.pCargaRemota.Controls.Add(this.lblIpCargaRemota);
            this.pCargaRemota.Controls.Add(this.txtEndIpCargaRemota);
            this.pCargaRemota.Controls.Add(this.gbOpcoesComunicacao);
            this.pCargaRemota.Controls.Add(this.ckUtilizaArqSinalizacaoCR);
            this.pCargaRemota.Controls.Add(this.gbOpcoesCargaRemota);
            this.pCargaRemota.Controls.Add(this.gbAgendamentoCR);
            this.pCargaRemota.Location = new System.Drawing.Point(4, 46);
            this.pCargaRemota.Margin = new System.Windows.Forms.Padding(4);
            this.pCargaRemota.Name = "pCargaRemota";
            this.pCargaRemota.Size = new System.Drawing.Size(760, 410);
            this.pCargaRemota.TabIndex = 3;
            this.pCargaRemota.Tag = "1004";
            this.pCargaRemota.Text = "Carga Remota/MT1XX";
            this.pCargaRemota.UseVisualStyleBackColor = true;
            // 
            // lblMsgCfgCentralizada
            // 
            this.lblMsgCfgCentralizada.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgCfgCentralizada.Location = new System.Drawing.Point(363, 367);
            this.lblMsgCfgCentralizada.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMsgCfgCentralizada.Name = "lblMsgCfgCentralizada";
            this.lblMsgCfgCentralizada.Size = new System.Drawing.Size(373, 33);
            this.lblMsgCfgCentralizada.TabIndex = 44;
            this.lblMsgCfgCentralizada.Tag = "115641";
            this.lblMsgCfgCentralizada.Text = "As configurações de servidor estão sendo gerenciadas de forma centralizada.XX";
            this.lblMsgCfgCentralizada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAvisoCargaRemotaDesabilitada
            // 
            this.lblAvisoCargaRemotaDesabilitada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAvisoCargaRemotaDesabilitada.ForeColor = System.Drawing.Color.Red;
            this.lblAvisoCargaRemotaDesabilitada.Location = new System.Drawing.Point(368, 400);
            this.lblAvisoCargaRemotaDesabilitada.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAvisoCargaRemotaDesabilitada.Name = "lblAvisoCargaRemotaDesabilitada";
            this.lblAvisoCargaRemotaDesabilitada.Size = new System.Drawing.Size(375, 18);
            this.lblAvisoCargaRemotaDesabilitada.TabIndex = 43;
            this.lblAvisoCargaRemotaDesabilitada.Tag = "1242";
            this.lblAvisoCargaRemotaDesabilitada.Text = "A funcionalidade da Carga Remota não está ativa!XX";
            this.lblAvisoCargaRemotaDesabilitada.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = null;
            this.ckSimultaneidade.Location = new System.Drawing.Point(13, 393);
            this.ckSimultaneidade.Margin = new System.Windows.Forms.Padding(4);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(306, 21);
            this.ckSimultaneidade.TabIndex = 39;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // btnIps
            // 
            this.btnIps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIps.Location = new System.Drawing.Point(700, 423);
            this.btnIps.Margin = new System.Windows.Forms.Padding(4);
            this.btnIps.Name = "btnIps";
            this.btnIps.Size = new System.Drawing.Size(36, 23);
            this.btnIps.TabIndex = 41;
            this.btnIps.Text = "...";
            this.btnIps.UseCompatibleTextRendering = true;
            this.btnIps.UseVisualStyleBackColor = false;
            this.btnIps.Click += new System.EventHandler(this.btnIps_Click);
            // 
            // lblIpCargaRemota
            // 
            this.lblIpCargaRemota.AutoSize = true;
            this.lblIpCargaRemota.Location = new System.Drawing.Point(13, 427);
            this.lblIpCargaRemota.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIpCargaRemota.Name = "lblIpCargaRemota";
            this.lblIpCargaRemota.Size = new System.Drawing.Size(310, 17);
            this.lblIpCargaRemota.TabIndex = 40;
            this.lblIpCargaRemota.Tag = "1525";
            this.lblIpCargaRemota.Text = "Endereço IP responsável pela Carga RemotaXX";
            // 
            // txtEndIpCargaRemota
            // 
            this.txtEndIpCargaRemota.ControleNavegacao = null;
            this.txtEndIpCargaRemota.ExpressaoRegular = "";
            this.txtEndIpCargaRemota.Location = new System.Drawing.Point(553, 423);
            this.txtEndIpCargaRemota.Margin = new System.Windows.Forms.Padding(4);
            this.txtEndIpCargaRemota.Name = "txtEndIpCargaRemota";
            this.txtEndIpCargaRemota.Obrigatorio = true;
            this.txtEndIpCargaRemota.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIpCargaRemota.ProvedorValidacao = null;
            this.txtEndIpCargaRemota.Size = new System.Drawing.Size(123, 22);
            this.txtEndIpCargaRemota.TabIndex = 40;
            this.txtEndIpCargaRemota.TagErro = 115024;
            this.txtEndIpCargaRemota.ValidaEmTempoDeDigitacao = true;
            // 
            // gbOpcoesComunicacao
            // 
            this.gbOpcoesComunicacao.Controls.Add(this.ckInibirCR);
            this.gbOpcoesComunicacao.Controls.Add(this.ckReceberAcumuladosCR);
            this.gbOpcoesComunicacao.Location = new System.Drawing.Point(13, 12);
            this.gbOpcoesComunicacao.Margin = new System.Windows.Forms.Padding(4);
            this.gbOpcoesComunicacao.Name = "gbOpcoesComunicacao";
            this.gbOpcoesComunicacao.Padding = new System.Windows.Forms.Padding(4);
            this.gbOpcoesComunicacao.Size = new System.Drawing.Size(353, 95);
            this.gbOpcoesComunicacao.TabIndex = 0;
            this.gbOpcoesComunicacao.TabStop = false;
            this.gbOpcoesComunicacao.Tag = "1182";
            this.gbOpcoesComunicacao.Text = "Opções de comunicaçãoXX";
            // 
            // ckInibirCR
            // 
            this.ckInibirCR.AutoSize = true;
            this.ckInibirCR.ControleNavegacao = null;
            this.ckInibirCR.Location = new System.Drawing.Point(19, 25);
            this.ckInibirCR.Margin = new System.Windows.Forms.Padding(4);
            this.ckInibirCR.Name = "ckInibirCR";
            this.ckInibirCR.Size = new System.Drawing.Size(165, 21);
            this.ckInibirCR.TabIndex = 1;
            this.ckInibirCR.Tag = "1084";
            this.ckInibirCR.Text = "Inibir comunicaçãoXX";
            this.ckInibirCR.UseVisualStyleBackColor = true;
            this.ckInibirCR.CheckedChanged += new System.EventHandler(this.ckInibirCR_CheckedChanged);
            // 
            // ckReceberAcumuladosCR
            // 
            this.ckReceberAcumuladosCR.AutoSize = true;
            this.ckReceberAcumuladosCR.ControleNavegacao = null;
            this.ckReceberAcumuladosCR.Location = new System.Drawing.Point(19, 53);
            this.ckReceberAcumuladosCR.Margin = new System.Windows.Forms.Padding(4);
            this.ckReceberAcumuladosCR.Name = "ckReceberAcumuladosCR";
            this.ckReceberAcumuladosCR.Size = new System.Drawing.Size(182, 21);
            this.ckReceberAcumuladosCR.TabIndex = 2;
            this.ckReceberAcumuladosCR.Tag = "1085";
            this.ckReceberAcumuladosCR.Text = "Receber acumuladosXX";
            this.ckReceberAcumuladosCR.UseVisualStyleBackColor = true;
            // 
            // ckUtilizaArqSinalizacaoCR
            // 
            this.ckUtilizaArqSinalizacaoCR.AutoSize = true;
            this.ckUtilizaArqSinalizacaoCR.ControleNavegacao = null;
            this.ckUtilizaArqSinalizacaoCR.Location = new System.Drawing.Point(13, 364);
            this.ckUtilizaArqSinalizacaoCR.Margin = new System.Windows.Forms.Padding(4);
            this.ckUtilizaArqSinalizacaoCR.Name = "ckUtilizaArqSinalizacaoCR";
            this.ckUtilizaArqSinalizacaoCR.Size = new System.Drawing.Size(231, 21);
            this.ckUtilizaArqSinalizacaoCR.TabIndex = 38;
            this.ckUtilizaArqSinalizacaoCR.Tag = "1102";
            this.ckUtilizaArqSinalizacaoCR.Text = "Utiliza arquivo de sinalizaçãoXX";
            this.ckUtilizaArqSinalizacaoCR.UseVisualStyleBackColor = true;
            // 
            // gbOpcoesCargaRemota
            // 
            this.gbOpcoesCargaRemota.Controls.Add(this.ckTransCRAlterados);
            this.gbOpcoesCargaRemota.Controls.Add(this.ckTransCRCompleto);
            this.gbOpcoesCargaRemota.Location = new System.Drawing.Point(383, 12);
            this.gbOpcoesCargaRemota.Margin = new System.Windows.Forms.Padding(4);
            this.gbOpcoesCargaRemota.Name = "gbOpcoesCargaRemota";
            this.gbOpcoesCargaRemota.Padding = new System.Windows.Forms.Padding(4);
            this.gbOpcoesCargaRemota.Size = new System.Drawing.Size(353, 95);
            this.gbOpcoesCargaRemota.TabIndex = 1;
            this.gbOpcoesCargaRemota.TabStop = false;
            this.gbOpcoesCargaRemota.Tag = "1083";
            this.gbOpcoesCargaRemota.Text = "Opções para a carga das balançasXX";
            // 
            // ckTransCRAlterados
            // 
            this.ckTransCRAlterados.AutoSize = true;
            this.ckTransCRAlterados.Checked = true;
            this.ckTransCRAlterados.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckTransCRAlterados.ControleNavegacao = null;
            this.ckTransCRAlterados.Location = new System.Drawing.Point(8, 53);
            this.ckTransCRAlterados.Margin = new System.Windows.Forms.Padding(4);
            this.ckTransCRAlterados.Name = "ckTransCRAlterados";
            this.ckTransCRAlterados.Size = new System.Drawing.Size(234, 21);
            this.ckTransCRAlterados.TabIndex = 4;
            this.ckTransCRAlterados.Tag = "1087";
            this.ckTransCRAlterados.Text = "Transmitir carga de alteradosXX";
            this.ckTransCRAlterados.UseVisualStyleBackColor = true;
            this.ckTransCRAlterados.CheckedChanged += new System.EventHandler(this.ckTransCRAlterados_CheckedChanged);
            // 
            // ckTransCRCompleto
            // 
            this.ckTransCRCompleto.AutoSize = true;
            this.ckTransCRCompleto.ControleNavegacao = null;
            this.ckTransCRCompleto.Location = new System.Drawing.Point(8, 25);
            this.ckTransCRCompleto.Margin = new System.Windows.Forms.Padding(4);
            this.ckTransCRCompleto.Name = "ckTransCRCompleto";
            this.ckTransCRCompleto.Size = new System.Drawing.Size(212, 21);
            this.ckTransCRCompleto.TabIndex = 3;
            this.ckTransCRCompleto.Tag = "1086";
            this.ckTransCRCompleto.Text = "Transmitir carga completaXX";
            this.ckTransCRCompleto.UseVisualStyleBackColor = true;
            this.ckTransCRCompleto.CheckedChanged += new System.EventHandler(this.ckTransCRCompleto_CheckedChanged);
            // 
            // gbAgendamentoCR
            // 
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento9CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento5CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRTermino2);
        }
    }
}

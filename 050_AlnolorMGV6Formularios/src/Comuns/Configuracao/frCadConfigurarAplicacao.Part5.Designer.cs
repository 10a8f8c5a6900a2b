namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao
    {
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridEAN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.gridEAN.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridEAN.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.gridEAN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEAN.Size = new System.Drawing.Size(693, 80);
            this.gridEAN.TabIndex = 0;
            // 
            // colApp
            // 
            this.colApp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colApp.DefaultCellStyle = dataGridViewCellStyle3;
            this.colApp.HeaderText = "AplicaçãoXX";
            this.colApp.MinimumWidth = 6;
            this.colApp.Name = "colApp";
            this.colApp.ReadOnly = true;
            // 
            // col_1
            // 
            this.col_1.HeaderText = "1";
            this.col_1.MinimumWidth = 6;
            this.col_1.Name = "col_1";
            this.col_1.ReadOnly = true;
            this.col_1.Width = 30;
            // 
            // col_2
            // 
            this.col_2.HeaderText = "2";
            this.col_2.MinimumWidth = 6;
            this.col_2.Name = "col_2";
            this.col_2.ReadOnly = true;
            this.col_2.Width = 30;
            // 
            // col_3
            // 
            this.col_3.HeaderText = "3";
            this.col_3.MinimumWidth = 6;
            this.col_3.Name = "col_3";
            this.col_3.ReadOnly = true;
            this.col_3.Width = 30;
            // 
            // col_4
            // 
            this.col_4.HeaderText = "4";
            this.col_4.MinimumWidth = 6;
            this.col_4.Name = "col_4";
            this.col_4.ReadOnly = true;
            this.col_4.Width = 30;
            // 
            // col_5
            // 
            this.col_5.HeaderText = "5";
            this.col_5.MinimumWidth = 6;
            this.col_5.Name = "col_5";
            this.col_5.ReadOnly = true;
            this.col_5.Width = 30;
            // 
            // col_6
            // 
            this.col_6.HeaderText = "6";
            this.col_6.MinimumWidth = 6;
            this.col_6.Name = "col_6";
            this.col_6.ReadOnly = true;
            this.col_6.Width = 30;
            // 
            // col_7
            // 
            this.col_7.HeaderText = "7";
            this.col_7.MinimumWidth = 6;
            this.col_7.Name = "col_7";
            this.col_7.ReadOnly = true;
            this.col_7.Width = 30;
            // 
            // col_8
            // 
            this.col_8.HeaderText = "8";
            this.col_8.MinimumWidth = 6;
            this.col_8.Name = "col_8";
            this.col_8.ReadOnly = true;
            this.col_8.Width = 30;
            // 
            // col_9
            // 
            this.col_9.HeaderText = "9";
            this.col_9.MinimumWidth = 6;
            this.col_9.Name = "col_9";
            this.col_9.ReadOnly = true;
            this.col_9.Width = 30;
            // 
            // col_10
            // 
            this.col_10.HeaderText = "10";
            this.col_10.MinimumWidth = 6;
            this.col_10.Name = "col_10";
            this.col_10.ReadOnly = true;
            this.col_10.Width = 30;
            // 
            // col_11
            // 
            this.col_11.HeaderText = "11";
            this.col_11.MinimumWidth = 6;
            this.col_11.Name = "col_11";
            this.col_11.ReadOnly = true;
            this.col_11.Width = 30;
            // 
            // col_12
            // 
            this.col_12.HeaderText = "12";
            this.col_12.MinimumWidth = 6;
            this.col_12.Name = "col_12";
            this.col_12.ReadOnly = true;
            this.col_12.Width = 30;
            // 
            // col_13
            // 
            this.col_13.HeaderText = "13";
            this.col_13.MinimumWidth = 6;
            this.col_13.Name = "col_13";
            this.col_13.ReadOnly = true;
            this.col_13.Width = 30;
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
            this.txtPastaMITManager.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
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
            this.gbLojaGeral.Controls.Add(this.cbDifHorasParaMGV6Global);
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
            // cbDifHorasParaMGV6Global
            // 
            this.cbDifHorasParaMGV6Global.ControleNavegacao = null;
            this.cbDifHorasParaMGV6Global.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDifHorasParaMGV6Global.FormattingEnabled = true;
            this.cbDifHorasParaMGV6Global.ItemHeight = 16;
            this.cbDifHorasParaMGV6Global.Items.AddRange(new object[] {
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
            this.cbDifHorasParaMGV6Global.Location = new System.Drawing.Point(11, 181);
            this.cbDifHorasParaMGV6Global.Margin = new System.Windows.Forms.Padding(4);
            this.cbDifHorasParaMGV6Global.MaxLength = 30;
            this.cbDifHorasParaMGV6Global.Name = "cbDifHorasParaMGV6Global";
            this.cbDifHorasParaMGV6Global.Obrigatorio = false;
            this.cbDifHorasParaMGV6Global.Size = new System.Drawing.Size(283, 24);
            this.cbDifHorasParaMGV6Global.TabIndex = 5;
            this.cbDifHorasParaMGV6Global.ValidaMesmoInvisivelOuDisable = false;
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
            this.ckDigitoVerificadorItem.CheckedChanged += new System.EventHandler(this.ckDigitoVerificadorItem_CheckedChanged);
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
            this.txtCaminhoLogotipo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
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
            this.txtNomeCliente.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtNomeCliente.ProvedorValidacao = null;
            this.txtNomeCliente.Size = new System.Drawing.Size(449, 22);
            this.txtNomeCliente.TabIndex = 1;
            this.txtNomeCliente.TagErro = 0;
            this.txtNomeCliente.ValidaEmTempoDeDigitacao = true;
            // 
            // gbConfiguracaoEAN13
            // 
            this.gbConfiguracaoEAN13.Controls.Add(this.cbNumeroDigitosEAN13);
            this.gbConfiguracaoEAN13.Controls.Add(this.lbNumeroDigitosEAN13);
            this.gbConfiguracaoEAN13.Controls.Add(this.ckUtilizaIndicadorUsoEAN13);
            this.gbConfiguracaoEAN13.Controls.Add(this.ckImprimeUltimoDigitoEAN13);
            this.gbConfiguracaoEAN13.Controls.Add(this.rbApresentacaoEAN13PesoQuantidade);
            this.gbConfiguracaoEAN13.Controls.Add(this.rbApresentacaoEAN13PrecoTotal);
            this.gbConfiguracaoEAN13.Controls.Add(this.lbTipoEAN13);
            this.gbConfiguracaoEAN13.Controls.Add(this.cbTipoEAN13);
            this.gbConfiguracaoEAN13.Location = new System.Drawing.Point(13, 106);
            this.gbConfiguracaoEAN13.Margin = new System.Windows.Forms.Padding(4);
            this.gbConfiguracaoEAN13.Name = "gbConfiguracaoEAN13";
            this.gbConfiguracaoEAN13.Padding = new System.Windows.Forms.Padding(4);
            this.gbConfiguracaoEAN13.Size = new System.Drawing.Size(351, 219);
            this.gbConfiguracaoEAN13.TabIndex = 2;
            this.gbConfiguracaoEAN13.TabStop = false;
            this.gbConfiguracaoEAN13.Tag = "1072";
            this.gbConfiguracaoEAN13.Text = "Configurações do EAN-13XX";
            // 
            // cbNumeroDigitosEAN13
            // 
            this.cbNumeroDigitosEAN13.ControleNavegacao = null;
            this.cbNumeroDigitosEAN13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumeroDigitosEAN13.FormattingEnabled = true;
            this.cbNumeroDigitosEAN13.Location = new System.Drawing.Point(216, 123);
            this.cbNumeroDigitosEAN13.Margin = new System.Windows.Forms.Padding(4);
            this.cbNumeroDigitosEAN13.MaxLength = 30;
            this.cbNumeroDigitosEAN13.Name = "cbNumeroDigitosEAN13";
            this.cbNumeroDigitosEAN13.Obrigatorio = false;
            this.cbNumeroDigitosEAN13.Size = new System.Drawing.Size(60, 24);
            this.cbNumeroDigitosEAN13.TabIndex = 5;
            this.cbNumeroDigitosEAN13.ValidaMesmoInvisivelOuDisable = false;
            this.cbNumeroDigitosEAN13.SelectedIndexChanged += new System.EventHandler(this.cbNumeroDigitosEAN13_SelectedIndexChanged);
            // 
            // lbNumeroDigitosEAN13
            // 
            this.lbNumeroDigitosEAN13.AutoSize = true;
            this.lbNumeroDigitosEAN13.Location = new System.Drawing.Point(12, 128);
            this.lbNumeroDigitosEAN13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbNumeroDigitosEAN13.Name = "lbNumeroDigitosEAN13";
            this.lbNumeroDigitosEAN13.Size = new System.Drawing.Size(207, 17);
            this.lbNumeroDigitosEAN13.TabIndex = 4;
            this.lbNumeroDigitosEAN13.Tag = "1076";
            this.lbNumeroDigitosEAN13.Text = "Número de dígitos de códigoXX";
            // 
            // ckUtilizaIndicadorUsoEAN13
            // 
            this.ckUtilizaIndicadorUsoEAN13.AutoSize = true;
            this.ckUtilizaIndicadorUsoEAN13.ControleNavegacao = null;
            this.ckUtilizaIndicadorUsoEAN13.Enabled = false;
            this.ckUtilizaIndicadorUsoEAN13.Location = new System.Drawing.Point(13, 186);
            this.ckUtilizaIndicadorUsoEAN13.Margin = new System.Windows.Forms.Padding(4);
            this.ckUtilizaIndicadorUsoEAN13.Name = "ckUtilizaIndicadorUsoEAN13";
            this.ckUtilizaIndicadorUsoEAN13.Size = new System.Drawing.Size(195, 21);
            this.ckUtilizaIndicadorUsoEAN13.TabIndex = 7;
            this.ckUtilizaIndicadorUsoEAN13.Tag = "1078";
            this.ckUtilizaIndicadorUsoEAN13.Text = "Utiliza indicador de usoXX";
            this.ckUtilizaIndicadorUsoEAN13.UseVisualStyleBackColor = true;
            // 
            // ckImprimeUltimoDigitoEAN13
            // 
            this.ckImprimeUltimoDigitoEAN13.AutoSize = true;
            this.ckImprimeUltimoDigitoEAN13.ControleNavegacao = null;
            this.ckImprimeUltimoDigitoEAN13.Location = new System.Drawing.Point(13, 158);
            this.ckImprimeUltimoDigitoEAN13.Margin = new System.Windows.Forms.Padding(4);
            this.ckImprimeUltimoDigitoEAN13.Name = "ckImprimeUltimoDigitoEAN13";
            this.ckImprimeUltimoDigitoEAN13.Size = new System.Drawing.Size(278, 21);
            this.ckImprimeUltimoDigitoEAN13.TabIndex = 6;
            this.ckImprimeUltimoDigitoEAN13.Tag = "1077";
            this.ckImprimeUltimoDigitoEAN13.Text = "Impressão do último dígito de códigoXX";
            this.ckImprimeUltimoDigitoEAN13.UseVisualStyleBackColor = true;
            // 
            // rbApresentacaoEAN13PesoQuantidade
            // 
            this.rbApresentacaoEAN13PesoQuantidade.AutoSize = true;
            this.rbApresentacaoEAN13PesoQuantidade.ControleNavegacao = null;
            this.rbApresentacaoEAN13PesoQuantidade.Location = new System.Drawing.Point(132, 89);
            this.rbApresentacaoEAN13PesoQuantidade.Margin = new System.Windows.Forms.Padding(4);
            this.rbApresentacaoEAN13PesoQuantidade.Name = "rbApresentacaoEAN13PesoQuantidade";
            this.rbApresentacaoEAN13PesoQuantidade.Size = new System.Drawing.Size(157, 21);
            this.rbApresentacaoEAN13PesoQuantidade.TabIndex = 3;
            this.rbApresentacaoEAN13PesoQuantidade.Tag = "1075";
            this.rbApresentacaoEAN13PesoQuantidade.Text = "Peso/QuantidadeXX";
            this.rbApresentacaoEAN13PesoQuantidade.UseVisualStyleBackColor = true;
            this.rbApresentacaoEAN13PesoQuantidade.Click += new System.EventHandler(this.rbApresentacaoEAN13PrecoTotal_Click);
            // 
            // rbApresentacaoEAN13PrecoTotal
            // 
            this.rbApresentacaoEAN13PrecoTotal.AutoSize = true;
            this.rbApresentacaoEAN13PrecoTotal.Checked = true;
            this.rbApresentacaoEAN13PrecoTotal.ControleNavegacao = null;
            this.rbApresentacaoEAN13PrecoTotal.Location = new System.Drawing.Point(16, 89);
            this.rbApresentacaoEAN13PrecoTotal.Margin = new System.Windows.Forms.Padding(4);
            this.rbApresentacaoEAN13PrecoTotal.Name = "rbApresentacaoEAN13PrecoTotal";
            this.rbApresentacaoEAN13PrecoTotal.Size = new System.Drawing.Size(120, 21);
            this.rbApresentacaoEAN13PrecoTotal.TabIndex = 2;
            this.rbApresentacaoEAN13PrecoTotal.TabStop = true;
            this.rbApresentacaoEAN13PrecoTotal.Tag = "1074";
            this.rbApresentacaoEAN13PrecoTotal.Text = "Preço TotalXX";
            this.rbApresentacaoEAN13PrecoTotal.UseVisualStyleBackColor = true;
            this.rbApresentacaoEAN13PrecoTotal.Click += new System.EventHandler(this.rbApresentacaoEAN13PrecoTotal_Click);
            // 
            // lbTipoEAN13
            // 
            this.lbTipoEAN13.AutoSize = true;
            this.lbTipoEAN13.Location = new System.Drawing.Point(9, 25);
            this.lbTipoEAN13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbTipoEAN13.Name = "lbTipoEAN13";
            this.lbTipoEAN13.Size = new System.Drawing.Size(185, 17);
            this.lbTipoEAN13.TabIndex = 0;
            this.lbTipoEAN13.Tag = "1073";
            this.lbTipoEAN13.Text = "Tipo de código de barrasXX";
            // 
            // cbTipoEAN13
            // 
            this.cbTipoEAN13.ControleNavegacao = null;
            this.cbTipoEAN13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEAN13.FormattingEnabled = true;
            this.cbTipoEAN13.ItemHeight = 16;
            this.cbTipoEAN13.Location = new System.Drawing.Point(13, 44);
            this.cbTipoEAN13.Margin = new System.Windows.Forms.Padding(4);
            this.cbTipoEAN13.MaxLength = 30;
            this.cbTipoEAN13.Name = "cbTipoEAN13";
            this.cbTipoEAN13.Obrigatorio = false;
            this.cbTipoEAN13.Size = new System.Drawing.Size(260, 24);
            this.cbTipoEAN13.TabIndex = 1;
            this.cbTipoEAN13.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoEAN13.SelectedIndexChanged += new System.EventHandler(this.cbTipoEAN13_SelectedIndexChanged);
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
            this.txtEndIpCargaRemota.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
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
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento9CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento5CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRInicio2);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento8CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento4CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRTermino1);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento8CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento4CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento7CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.lbAgendamentoCRInicio1);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento3CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento7CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento3CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento2CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento6CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento6CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento9CR);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento2CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento1CRTermino);
            this.gbAgendamentoCR.Controls.Add(this.txtAgendamento1CRInicio);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento8CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento7CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento6CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento5CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento4CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento3CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento2CR);
            this.gbAgendamentoCR.Controls.Add(this.ckAgendamento1CR);
            this.gbAgendamentoCR.Location = new System.Drawing.Point(13, 114);
            this.gbAgendamentoCR.Margin = new System.Windows.Forms.Padding(4);
            this.gbAgendamentoCR.Name = "gbAgendamentoCR";
            this.gbAgendamentoCR.Padding = new System.Windows.Forms.Padding(4);
            this.gbAgendamentoCR.Size = new System.Drawing.Size(723, 223);
            this.gbAgendamentoCR.TabIndex = 5;
            this.gbAgendamentoCR.TabStop = false;
            this.gbAgendamentoCR.Tag = "1088";
            this.gbAgendamentoCR.Text = "Agendamento de execuçãoXX";
            // 
            // txtAgendamento9CRTermino
            // 
            this.txtAgendamento9CRTermino.ControleNavegacao = null;
            this.txtAgendamento9CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento9CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento9CRTermino.Location = new System.Drawing.Point(552, 150);
            this.txtAgendamento9CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento9CRTermino.Mask = "00:00";
            this.txtAgendamento9CRTermino.Name = "txtAgendamento9CRTermino";
            this.txtAgendamento9CRTermino.Obrigatorio = true;
            this.txtAgendamento9CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento9CRTermino.ProvedorValidacao = null;
            this.txtAgendamento9CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento9CRTermino.TabIndex = 57;
            this.txtAgendamento9CRTermino.TagErro = 0;
            this.txtAgendamento9CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento9CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento5CRTermino
            // 
            this.txtAgendamento5CRTermino.ControleNavegacao = null;
            this.txtAgendamento5CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento5CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento5CRTermino.Location = new System.Drawing.Point(224, 182);
            this.txtAgendamento5CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento5CRTermino.Mask = "00:00";
            this.txtAgendamento5CRTermino.Name = "txtAgendamento5CRTermino";
            this.txtAgendamento5CRTermino.Obrigatorio = true;
            this.txtAgendamento5CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento5CRTermino.ProvedorValidacao = null;
            this.txtAgendamento5CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento5CRTermino.TabIndex = 49;
            this.txtAgendamento5CRTermino.TagErro = 0;
            this.txtAgendamento5CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento5CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRTermino2
            // 
            this.lbAgendamentoCRTermino2.AutoSize = true;
            this.lbAgendamentoCRTermino2.Location = new System.Drawing.Point(548, 25);
            this.lbAgendamentoCRTermino2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAgendamentoCRTermino2.Name = "lbAgendamentoCRTermino2";
            this.lbAgendamentoCRTermino2.Size = new System.Drawing.Size(78, 17);
            this.lbAgendamentoCRTermino2.TabIndex = 39;
            this.lbAgendamentoCRTermino2.Tag = "1101";
            this.lbAgendamentoCRTermino2.Text = "TérminoXX";
            // 
            // txtAgendamento9CRInicio
            // 
            this.txtAgendamento9CRInicio.ControleNavegacao = null;
            this.txtAgendamento9CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento9CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento9CRInicio.Location = new System.Drawing.Point(452, 150);
            this.txtAgendamento9CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento9CRInicio.Mask = "00:00";
            this.txtAgendamento9CRInicio.Name = "txtAgendamento9CRInicio";
            this.txtAgendamento9CRInicio.Obrigatorio = true;
            this.txtAgendamento9CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento9CRInicio.ProvedorValidacao = null;
            this.txtAgendamento9CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento9CRInicio.TabIndex = 56;
            this.txtAgendamento9CRInicio.TagErro = 0;
            this.txtAgendamento9CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento9CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento5CRInicio
            // 
            this.txtAgendamento5CRInicio.ControleNavegacao = null;
            this.txtAgendamento5CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento5CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento5CRInicio.Location = new System.Drawing.Point(124, 182);
            this.txtAgendamento5CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento5CRInicio.Mask = "00:00";
            this.txtAgendamento5CRInicio.Name = "txtAgendamento5CRInicio";
            this.txtAgendamento5CRInicio.Obrigatorio = true;
            this.txtAgendamento5CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento5CRInicio.ProvedorValidacao = null;
            this.txtAgendamento5CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento5CRInicio.TabIndex = 48;
            this.txtAgendamento5CRInicio.TagErro = 0;
            this.txtAgendamento5CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento5CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRInicio2
            // 
            this.lbAgendamentoCRInicio2.AutoSize = true;
            this.lbAgendamentoCRInicio2.Location = new System.Drawing.Point(448, 25);
            this.lbAgendamentoCRInicio2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAgendamentoCRInicio2.Name = "lbAgendamentoCRInicio2";
            this.lbAgendamentoCRInicio2.Size = new System.Drawing.Size(58, 17);
            this.lbAgendamentoCRInicio2.TabIndex = 38;
            this.lbAgendamentoCRInicio2.Tag = "1100";
            this.lbAgendamentoCRInicio2.Text = "InícioXX";
            // 
            // txtAgendamento8CRTermino
            // 
            this.txtAgendamento8CRTermino.ControleNavegacao = null;
            this.txtAgendamento8CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento8CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento8CRTermino.Location = new System.Drawing.Point(552, 118);
            this.txtAgendamento8CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento8CRTermino.Mask = "00:00";
            this.txtAgendamento8CRTermino.Name = "txtAgendamento8CRTermino";
            this.txtAgendamento8CRTermino.Obrigatorio = true;
            this.txtAgendamento8CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento8CRTermino.ProvedorValidacao = null;
            this.txtAgendamento8CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento8CRTermino.TabIndex = 55;
            this.txtAgendamento8CRTermino.TagErro = 0;
            this.txtAgendamento8CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento8CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento4CRTermino
            // 
            this.txtAgendamento4CRTermino.ControleNavegacao = null;
            this.txtAgendamento4CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento4CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento4CRTermino.Location = new System.Drawing.Point(224, 149);
            this.txtAgendamento4CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento4CRTermino.Mask = "00:00";
            this.txtAgendamento4CRTermino.Name = "txtAgendamento4CRTermino";
            this.txtAgendamento4CRTermino.Obrigatorio = true;
            this.txtAgendamento4CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento4CRTermino.ProvedorValidacao = null;
            this.txtAgendamento4CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento4CRTermino.TabIndex = 47;
            this.txtAgendamento4CRTermino.TagErro = 0;
            this.txtAgendamento4CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento4CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRTermino1
            // 
            this.lbAgendamentoCRTermino1.AutoSize = true;
            this.lbAgendamentoCRTermino1.Location = new System.Drawing.Point(220, 25);
            this.lbAgendamentoCRTermino1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAgendamentoCRTermino1.Name = "lbAgendamentoCRTermino1";
            this.lbAgendamentoCRTermino1.Size = new System.Drawing.Size(78, 17);
            this.lbAgendamentoCRTermino1.TabIndex = 10;
            this.lbAgendamentoCRTermino1.Tag = "1095";
            this.lbAgendamentoCRTermino1.Text = "TérminoXX";
            // 
            // txtAgendamento8CRInicio
            // 
            this.txtAgendamento8CRInicio.ControleNavegacao = null;
            this.txtAgendamento8CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento8CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento8CRInicio.Location = new System.Drawing.Point(452, 118);
            this.txtAgendamento8CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento8CRInicio.Mask = "00:00";
            this.txtAgendamento8CRInicio.Name = "txtAgendamento8CRInicio";
            this.txtAgendamento8CRInicio.Obrigatorio = true;
            this.txtAgendamento8CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento8CRInicio.ProvedorValidacao = null;
            this.txtAgendamento8CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento8CRInicio.TabIndex = 54;
            this.txtAgendamento8CRInicio.TagErro = 0;
            this.txtAgendamento8CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento8CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento4CRInicio
            // 
            this.txtAgendamento4CRInicio.ControleNavegacao = null;
            this.txtAgendamento4CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento4CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento4CRInicio.Location = new System.Drawing.Point(124, 149);
            this.txtAgendamento4CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento4CRInicio.Mask = "00:00";
            this.txtAgendamento4CRInicio.Name = "txtAgendamento4CRInicio";
            this.txtAgendamento4CRInicio.Obrigatorio = true;
            this.txtAgendamento4CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento4CRInicio.ProvedorValidacao = null;
            this.txtAgendamento4CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento4CRInicio.TabIndex = 46;
            this.txtAgendamento4CRInicio.TagErro = 0;
            this.txtAgendamento4CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento4CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento7CRTermino
            // 
            this.txtAgendamento7CRTermino.ControleNavegacao = null;
            this.txtAgendamento7CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento7CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento7CRTermino.Location = new System.Drawing.Point(552, 86);
            this.txtAgendamento7CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento7CRTermino.Mask = "00:00";
            this.txtAgendamento7CRTermino.Name = "txtAgendamento7CRTermino";
            this.txtAgendamento7CRTermino.Obrigatorio = true;
            this.txtAgendamento7CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento7CRTermino.ProvedorValidacao = null;
            this.txtAgendamento7CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento7CRTermino.TabIndex = 53;
            this.txtAgendamento7CRTermino.TagErro = 0;
            this.txtAgendamento7CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento7CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAgendamentoCRInicio1
            // 
            this.lbAgendamentoCRInicio1.AutoSize = true;
            this.lbAgendamentoCRInicio1.Location = new System.Drawing.Point(120, 25);
            this.lbAgendamentoCRInicio1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbAgendamentoCRInicio1.Name = "lbAgendamentoCRInicio1";
            this.lbAgendamentoCRInicio1.Size = new System.Drawing.Size(58, 17);
            this.lbAgendamentoCRInicio1.TabIndex = 9;
            this.lbAgendamentoCRInicio1.Tag = "1094";
            this.lbAgendamentoCRInicio1.Text = "InícioXX";
            // 
            // txtAgendamento3CRTermino
            // 
            this.txtAgendamento3CRTermino.ControleNavegacao = null;
            this.txtAgendamento3CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento3CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento3CRTermino.Location = new System.Drawing.Point(224, 117);
            this.txtAgendamento3CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento3CRTermino.Mask = "00:00";
            this.txtAgendamento3CRTermino.Name = "txtAgendamento3CRTermino";
            this.txtAgendamento3CRTermino.Obrigatorio = true;
            this.txtAgendamento3CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento3CRTermino.ProvedorValidacao = null;
            this.txtAgendamento3CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento3CRTermino.TabIndex = 45;
            this.txtAgendamento3CRTermino.TagErro = 0;
            this.txtAgendamento3CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento3CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento7CRInicio
            // 
            this.txtAgendamento7CRInicio.ControleNavegacao = null;
            this.txtAgendamento7CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento7CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento7CRInicio.Location = new System.Drawing.Point(452, 86);
            this.txtAgendamento7CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento7CRInicio.Mask = "00:00";
            this.txtAgendamento7CRInicio.Name = "txtAgendamento7CRInicio";
            this.txtAgendamento7CRInicio.Obrigatorio = true;
            this.txtAgendamento7CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento7CRInicio.ProvedorValidacao = null;
            this.txtAgendamento7CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento7CRInicio.TabIndex = 52;
            this.txtAgendamento7CRInicio.TagErro = 0;
            this.txtAgendamento7CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento7CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento3CRInicio
            // 
            this.txtAgendamento3CRInicio.ControleNavegacao = null;
            this.txtAgendamento3CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento3CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento3CRInicio.Location = new System.Drawing.Point(124, 117);
            this.txtAgendamento3CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento3CRInicio.Mask = "00:00";
            this.txtAgendamento3CRInicio.Name = "txtAgendamento3CRInicio";
            this.txtAgendamento3CRInicio.Obrigatorio = true;
            this.txtAgendamento3CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento3CRInicio.ProvedorValidacao = null;
            this.txtAgendamento3CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento3CRInicio.TabIndex = 44;
            this.txtAgendamento3CRInicio.TagErro = 0;
            this.txtAgendamento3CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento3CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento2CRTermino
            // 
            this.txtAgendamento2CRTermino.ControleNavegacao = null;
            this.txtAgendamento2CRTermino.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
            this.txtAgendamento2CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento2CRTermino.Location = new System.Drawing.Point(224, 85);
            this.txtAgendamento2CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento2CRTermino.Mask = "00:00";
            this.txtAgendamento2CRTermino.Name = "txtAgendamento2CRTermino";
            this.txtAgendamento2CRTermino.Obrigatorio = true;
            this.txtAgendamento2CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento2CRTermino.ProvedorValidacao = null;
            this.txtAgendamento2CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento2CRTermino.TabIndex = 43;
            this.txtAgendamento2CRTermino.TagErro = 0;
            this.txtAgendamento2CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento2CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento6CRTermino
            // 
            this.txtAgendamento6CRTermino.ControleNavegacao = null;
            this.txtAgendamento6CRTermino.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento6CRTermino.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento6CRTermino.Location = new System.Drawing.Point(552, 52);
            this.txtAgendamento6CRTermino.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento6CRTermino.Mask = "00:00";
            this.txtAgendamento6CRTermino.Name = "txtAgendamento6CRTermino";
            this.txtAgendamento6CRTermino.Obrigatorio = true;
            this.txtAgendamento6CRTermino.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento6CRTermino.ProvedorValidacao = null;
            this.txtAgendamento6CRTermino.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento6CRTermino.TabIndex = 51;
            this.txtAgendamento6CRTermino.TagErro = 0;
            this.txtAgendamento6CRTermino.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento6CRTermino.ValidaEmTempoDeDigitacao = true;
            // 
            // txtAgendamento6CRInicio
            // 
            this.txtAgendamento6CRInicio.ControleNavegacao = null;
            this.txtAgendamento6CRInicio.ExpressaoRegular = "^[0-2][0-9]:[0-5][0-9]$";
            this.txtAgendamento6CRInicio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.txtAgendamento6CRInicio.Location = new System.Drawing.Point(452, 52);
            this.txtAgendamento6CRInicio.Margin = new System.Windows.Forms.Padding(4);
            this.txtAgendamento6CRInicio.Mask = "00:00";
            this.txtAgendamento6CRInicio.Name = "txtAgendamento6CRInicio";
            this.txtAgendamento6CRInicio.Obrigatorio = true;
            this.txtAgendamento6CRInicio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Hora;
            this.txtAgendamento6CRInicio.ProvedorValidacao = null;
            this.txtAgendamento6CRInicio.Size = new System.Drawing.Size(52, 22);
            this.txtAgendamento6CRInicio.TabIndex = 50;
            this.txtAgendamento6CRInicio.TagErro = 0;
            this.txtAgendamento6CRInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAgendamento6CRInicio.ValidaEmTempoDeDigitacao = true;
            // 
            // ckAgendamento9CR
            // 
            this.ckAgendamento9CR.AutoSize = true;
            this.ckAgendamento9CR.ControleNavegacao = null;
            this.ckAgendamento9CR.Location = new System.Drawing.Point(344, 150);
            this.ckAgendamento9CR.Margin = new System.Windows.Forms.Padding(4);
            this.ckAgendamento9CR.Name = "ckAgendamento9CR";
            this.ckAgendamento9CR.Size = new System.Drawing.Size(103, 21);
            this.ckAgendamento9CR.TabIndex = 35;
            this.ckAgendamento9CR.Tag = "1099";
            this.ckAgendamento9CR.Text = "9ª CargaXX";
            this.ckAgendamento9CR.UseVisualStyleBackColor = true;
            this.ckAgendamento9CR.CheckedChanged += new System.EventHandler(this.ckAgendamento9CR_CheckedChanged);
            // 
            // txtAgendamento2CRInicio
            // 
            this.txtAgendamento2CRInicio.ControleNavegacao = null;
            this.txtAgendamento2CRInicio.ExpressaoRegular = "^([0-1][0-9]|[2][0-3]):[0-5][0-9]$";
        }
    }
}

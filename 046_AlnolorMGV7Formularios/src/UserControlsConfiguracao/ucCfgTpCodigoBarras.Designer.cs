namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    partial class ucCfgTpCodigoBarras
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
            this.gbEAN13 = new System.Windows.Forms.GroupBox();
            this.lblTipoEAN13 = new System.Windows.Forms.Label();
            this.cbTipoEAN13 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblNumeroDigitosEAN13 = new System.Windows.Forms.Label();
            this.cbNumeroDigitosEAN13 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckImprimeUltimoDigitoEAN13 = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckUtilizaIndicadorUsoEAN13 = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lblApresentacaoEAN13 = new System.Windows.Forms.Label();
            this.rbApresentacaoEAN13PrecoTotal = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbApresentacaoEAN13PesoQuantidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.gbGS1Code128 = new System.Windows.Forms.GroupBox();
            this.lblComposicaoGS1 = new System.Windows.Forms.Label();
            this.cbComposicaoGS1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblComposicaoCode128 = new System.Windows.Forms.Label();
            this.cbComposicaoCode128 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckImprime13DigitosCode128 = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ucCode128 = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucCfgCode128();
            this.gbPrecos = new System.Windows.Forms.GroupBox();
            this.lblOpcaoUsoPreco = new System.Windows.Forms.Label();
            this.cbOpcaoUsoPreco = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblLegendaPreco = new System.Windows.Forms.Label();
            this.txtLegendaPreco1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtLegendaPreco2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtLegendaPreco3 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.ckPrecoSolicitado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lblFundoReverso = new System.Windows.Forms.Label();
            this.cbFundoReverso = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblDigitoDestaque = new System.Windows.Forms.Label();
            this.cbDigitoDestaque = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.gbQRCode = new System.Windows.Forms.GroupBox();
            this.lblTipoQRCode = new System.Windows.Forms.Label();
            this.cbTipoQRCode = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblLimiteCaracteresQRCode = new System.Windows.Forms.Label();
            this.lblMaxCaracteresQRCode = new System.Windows.Forms.Label();
            this.lblCamposQRCode = new System.Windows.Forms.Label();
            this.clbCamposQRCode = new System.Windows.Forms.CheckedListBox();
            this.ckImprimirLegenda = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.clbCamposQRCodeLegenda = new System.Windows.Forms.CheckedListBox();
            this.lblEspacamentoLegenda = new System.Windows.Forms.Label();
            this.cbEspacamentoLegenda = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lblTamanhoLegenda = new System.Windows.Forms.Label();
            this.cbTamanhoLegenda = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckMontarDigitalLink = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lblURLDigitalLink = new System.Windows.Forms.Label();
            this.txtURLDigitalLink = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.gbEAN13.SuspendLayout();
            this.gbGS1Code128.SuspendLayout();
            this.gbPrecos.SuspendLayout();
            this.gbQRCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbEAN13
            // 
            this.gbEAN13.Controls.Add(this.lblTipoEAN13);
            this.gbEAN13.Controls.Add(this.cbTipoEAN13);
            this.gbEAN13.Controls.Add(this.lblNumeroDigitosEAN13);
            this.gbEAN13.Controls.Add(this.cbNumeroDigitosEAN13);
            this.gbEAN13.Controls.Add(this.ckImprimeUltimoDigitoEAN13);
            this.gbEAN13.Controls.Add(this.ckUtilizaIndicadorUsoEAN13);
            this.gbEAN13.Controls.Add(this.lblApresentacaoEAN13);
            this.gbEAN13.Controls.Add(this.rbApresentacaoEAN13PrecoTotal);
            this.gbEAN13.Controls.Add(this.rbApresentacaoEAN13PesoQuantidade);
            this.gbEAN13.Location = new System.Drawing.Point(3, 3);
            this.gbEAN13.Name = "gbEAN13";
            this.gbEAN13.Size = new System.Drawing.Size(550, 150);
            this.gbEAN13.TabIndex = 0;
            this.gbEAN13.TabStop = false;
            this.gbEAN13.Text = "EAN-13";
            // 
            // lblTipoEAN13
            // 
            this.lblTipoEAN13.AutoSize = true;
            this.lblTipoEAN13.Location = new System.Drawing.Point(10, 22);
            this.lblTipoEAN13.Name = "lblTipoEAN13";
            this.lblTipoEAN13.Size = new System.Drawing.Size(120, 13);
            this.lblTipoEAN13.TabIndex = 0;
            this.lblTipoEAN13.Text = "Tipo";
            // 
            // cbTipoEAN13
            // 
            this.cbTipoEAN13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoEAN13.FormattingEnabled = true;
            this.cbTipoEAN13.Location = new System.Drawing.Point(140, 19);
            this.cbTipoEAN13.Name = "cbTipoEAN13";
            this.cbTipoEAN13.Size = new System.Drawing.Size(400, 21);
            this.cbTipoEAN13.TabIndex = 1;
            this.cbTipoEAN13.SelectedIndexChanged += new System.EventHandler(this.cbTipoEAN13_SelectedIndexChanged);
            // 
            // lblNumeroDigitosEAN13
            // 
            this.lblNumeroDigitosEAN13.AutoSize = true;
            this.lblNumeroDigitosEAN13.Location = new System.Drawing.Point(10, 49);
            this.lblNumeroDigitosEAN13.Name = "lblNumeroDigitosEAN13";
            this.lblNumeroDigitosEAN13.Size = new System.Drawing.Size(120, 13);
            this.lblNumeroDigitosEAN13.TabIndex = 2;
            this.lblNumeroDigitosEAN13.Text = "Dígitos do código";
            // 
            // cbNumeroDigitosEAN13
            // 
            this.cbNumeroDigitosEAN13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumeroDigitosEAN13.FormattingEnabled = true;
            this.cbNumeroDigitosEAN13.Location = new System.Drawing.Point(140, 46);
            this.cbNumeroDigitosEAN13.Name = "cbNumeroDigitosEAN13";
            this.cbNumeroDigitosEAN13.Size = new System.Drawing.Size(60, 21);
            this.cbNumeroDigitosEAN13.TabIndex = 3;
            // 
            // ckImprimeUltimoDigitoEAN13
            // 
            this.ckImprimeUltimoDigitoEAN13.Location = new System.Drawing.Point(10, 75);
            this.ckImprimeUltimoDigitoEAN13.Name = "ckImprimeUltimoDigitoEAN13";
            this.ckImprimeUltimoDigitoEAN13.Size = new System.Drawing.Size(250, 17);
            this.ckImprimeUltimoDigitoEAN13.TabIndex = 4;
            this.ckImprimeUltimoDigitoEAN13.Text = "Imprime último dígito";
            this.ckImprimeUltimoDigitoEAN13.UseVisualStyleBackColor = true;
            // 
            // ckUtilizaIndicadorUsoEAN13
            // 
            this.ckUtilizaIndicadorUsoEAN13.Location = new System.Drawing.Point(280, 75);
            this.ckUtilizaIndicadorUsoEAN13.Name = "ckUtilizaIndicadorUsoEAN13";
            this.ckUtilizaIndicadorUsoEAN13.Size = new System.Drawing.Size(250, 17);
            this.ckUtilizaIndicadorUsoEAN13.TabIndex = 5;
            this.ckUtilizaIndicadorUsoEAN13.Text = "Utiliza indicador de uso";
            this.ckUtilizaIndicadorUsoEAN13.UseVisualStyleBackColor = true;
            // 
            // lblApresentacaoEAN13
            // 
            this.lblApresentacaoEAN13.AutoSize = true;
            this.lblApresentacaoEAN13.Location = new System.Drawing.Point(10, 100);
            this.lblApresentacaoEAN13.Name = "lblApresentacaoEAN13";
            this.lblApresentacaoEAN13.Size = new System.Drawing.Size(120, 13);
            this.lblApresentacaoEAN13.TabIndex = 6;
            this.lblApresentacaoEAN13.Text = "Apresentação";
            // 
            // rbApresentacaoEAN13PrecoTotal
            // 
            this.rbApresentacaoEAN13PrecoTotal.Location = new System.Drawing.Point(140, 98);
            this.rbApresentacaoEAN13PrecoTotal.Name = "rbApresentacaoEAN13PrecoTotal";
            this.rbApresentacaoEAN13PrecoTotal.Size = new System.Drawing.Size(150, 17);
            this.rbApresentacaoEAN13PrecoTotal.TabIndex = 7;
            this.rbApresentacaoEAN13PrecoTotal.Text = "Preço total";
            this.rbApresentacaoEAN13PrecoTotal.UseVisualStyleBackColor = true;
            // 
            // rbApresentacaoEAN13PesoQuantidade
            // 
            this.rbApresentacaoEAN13PesoQuantidade.Location = new System.Drawing.Point(300, 98);
            this.rbApresentacaoEAN13PesoQuantidade.Name = "rbApresentacaoEAN13PesoQuantidade";
            this.rbApresentacaoEAN13PesoQuantidade.Size = new System.Drawing.Size(150, 17);
            this.rbApresentacaoEAN13PesoQuantidade.TabIndex = 8;
            this.rbApresentacaoEAN13PesoQuantidade.Text = "Peso/Quantidade";
            this.rbApresentacaoEAN13PesoQuantidade.UseVisualStyleBackColor = true;
            // 
            // gbGS1Code128
            // 
            this.gbGS1Code128.Controls.Add(this.lblComposicaoGS1);
            this.gbGS1Code128.Controls.Add(this.cbComposicaoGS1);
            this.gbGS1Code128.Controls.Add(this.lblComposicaoCode128);
            this.gbGS1Code128.Controls.Add(this.cbComposicaoCode128);
            this.gbGS1Code128.Controls.Add(this.ckImprime13DigitosCode128);
            this.gbGS1Code128.Controls.Add(this.ucCode128);
            this.gbGS1Code128.Location = new System.Drawing.Point(3, 157);
            this.gbGS1Code128.Name = "gbGS1Code128";
            this.gbGS1Code128.Size = new System.Drawing.Size(550, 255);
            this.gbGS1Code128.TabIndex = 1;
            this.gbGS1Code128.TabStop = false;
            this.gbGS1Code128.Text = "GS1 / Code128";
            // 
            // lblComposicaoGS1
            // 
            this.lblComposicaoGS1.AutoSize = true;
            this.lblComposicaoGS1.Location = new System.Drawing.Point(10, 22);
            this.lblComposicaoGS1.Name = "lblComposicaoGS1";
            this.lblComposicaoGS1.Size = new System.Drawing.Size(120, 13);
            this.lblComposicaoGS1.TabIndex = 0;
            this.lblComposicaoGS1.Text = "Composição GS1";
            // 
            // cbComposicaoGS1
            // 
            this.cbComposicaoGS1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComposicaoGS1.FormattingEnabled = true;
            this.cbComposicaoGS1.Location = new System.Drawing.Point(140, 19);
            this.cbComposicaoGS1.Name = "cbComposicaoGS1";
            this.cbComposicaoGS1.Size = new System.Drawing.Size(400, 21);
            this.cbComposicaoGS1.TabIndex = 1;
            // 
            // lblComposicaoCode128
            // 
            this.lblComposicaoCode128.AutoSize = true;
            this.lblComposicaoCode128.Location = new System.Drawing.Point(10, 49);
            this.lblComposicaoCode128.Name = "lblComposicaoCode128";
            this.lblComposicaoCode128.Size = new System.Drawing.Size(120, 13);
            this.lblComposicaoCode128.TabIndex = 2;
            this.lblComposicaoCode128.Text = "Composição Code128";
            // 
            // cbComposicaoCode128
            // 
            this.cbComposicaoCode128.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComposicaoCode128.FormattingEnabled = true;
            this.cbComposicaoCode128.Location = new System.Drawing.Point(140, 46);
            this.cbComposicaoCode128.Name = "cbComposicaoCode128";
            this.cbComposicaoCode128.Size = new System.Drawing.Size(400, 21);
            this.cbComposicaoCode128.TabIndex = 3;
            this.cbComposicaoCode128.SelectedIndexChanged += new System.EventHandler(this.cbComposicaoCode128_SelectedIndexChanged);
            // 
            // ckImprime13DigitosCode128
            // 
            this.ckImprime13DigitosCode128.Location = new System.Drawing.Point(10, 73);
            this.ckImprime13DigitosCode128.Name = "ckImprime13DigitosCode128";
            this.ckImprime13DigitosCode128.Size = new System.Drawing.Size(300, 17);
            this.ckImprime13DigitosCode128.TabIndex = 4;
            this.ckImprime13DigitosCode128.Text = "Imprime 13 dígitos no Code128";
            this.ckImprime13DigitosCode128.UseVisualStyleBackColor = true;
            // 
            // ucCode128
            // 
            this.ucCode128.Location = new System.Drawing.Point(6, 93);
            this.ucCode128.Name = "ucCode128";
            this.ucCode128.Size = new System.Drawing.Size(540, 155);
            this.ucCode128.TabIndex = 5;
            // 
            // gbPrecos
            // 
            this.gbPrecos.Controls.Add(this.lblOpcaoUsoPreco);
            this.gbPrecos.Controls.Add(this.cbOpcaoUsoPreco);
            this.gbPrecos.Controls.Add(this.lblLegendaPreco);
            this.gbPrecos.Controls.Add(this.txtLegendaPreco1);
            this.gbPrecos.Controls.Add(this.txtLegendaPreco2);
            this.gbPrecos.Controls.Add(this.txtLegendaPreco3);
            this.gbPrecos.Controls.Add(this.ckPrecoSolicitado);
            this.gbPrecos.Controls.Add(this.lblFundoReverso);
            this.gbPrecos.Controls.Add(this.cbFundoReverso);
            this.gbPrecos.Controls.Add(this.lblDigitoDestaque);
            this.gbPrecos.Controls.Add(this.cbDigitoDestaque);
            this.gbPrecos.Location = new System.Drawing.Point(3, 415);
            this.gbPrecos.Name = "gbPrecos";
            this.gbPrecos.Size = new System.Drawing.Size(550, 130);
            this.gbPrecos.TabIndex = 2;
            this.gbPrecos.TabStop = false;
            this.gbPrecos.Text = "Preços";
            // 
            // lblOpcaoUsoPreco
            // 
            this.lblOpcaoUsoPreco.AutoSize = true;
            this.lblOpcaoUsoPreco.Location = new System.Drawing.Point(10, 22);
            this.lblOpcaoUsoPreco.Name = "lblOpcaoUsoPreco";
            this.lblOpcaoUsoPreco.Size = new System.Drawing.Size(120, 13);
            this.lblOpcaoUsoPreco.TabIndex = 0;
            this.lblOpcaoUsoPreco.Text = "Opção de uso de preço";
            // 
            // cbOpcaoUsoPreco
            // 
            this.cbOpcaoUsoPreco.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpcaoUsoPreco.FormattingEnabled = true;
            this.cbOpcaoUsoPreco.Location = new System.Drawing.Point(140, 19);
            this.cbOpcaoUsoPreco.Name = "cbOpcaoUsoPreco";
            this.cbOpcaoUsoPreco.Size = new System.Drawing.Size(400, 21);
            this.cbOpcaoUsoPreco.TabIndex = 1;
            // 
            // lblLegendaPreco
            // 
            this.lblLegendaPreco.AutoSize = true;
            this.lblLegendaPreco.Location = new System.Drawing.Point(10, 49);
            this.lblLegendaPreco.Name = "lblLegendaPreco";
            this.lblLegendaPreco.Size = new System.Drawing.Size(120, 13);
            this.lblLegendaPreco.TabIndex = 2;
            this.lblLegendaPreco.Text = "Legendas";
            // 
            // txtLegendaPreco1
            // 
            this.txtLegendaPreco1.Location = new System.Drawing.Point(140, 46);
            this.txtLegendaPreco1.MaxLength = 6;
            this.txtLegendaPreco1.Name = "txtLegendaPreco1";
            this.txtLegendaPreco1.Size = new System.Drawing.Size(80, 20);
            this.txtLegendaPreco1.TabIndex = 3;
            // 
            // txtLegendaPreco2
            // 
            this.txtLegendaPreco2.Location = new System.Drawing.Point(230, 46);
            this.txtLegendaPreco2.MaxLength = 6;
            this.txtLegendaPreco2.Name = "txtLegendaPreco2";
            this.txtLegendaPreco2.Size = new System.Drawing.Size(80, 20);
            this.txtLegendaPreco2.TabIndex = 4;
            // 
            // txtLegendaPreco3
            // 
            this.txtLegendaPreco3.Location = new System.Drawing.Point(320, 46);
            this.txtLegendaPreco3.MaxLength = 6;
            this.txtLegendaPreco3.Name = "txtLegendaPreco3";
            this.txtLegendaPreco3.Size = new System.Drawing.Size(80, 20);
            this.txtLegendaPreco3.TabIndex = 5;
            // 
            // ckPrecoSolicitado
            // 
            this.ckPrecoSolicitado.Location = new System.Drawing.Point(410, 48);
            this.ckPrecoSolicitado.Name = "ckPrecoSolicitado";
            this.ckPrecoSolicitado.Size = new System.Drawing.Size(130, 17);
            this.ckPrecoSolicitado.TabIndex = 6;
            this.ckPrecoSolicitado.Text = "Preço solicitado";
            this.ckPrecoSolicitado.UseVisualStyleBackColor = true;
            // 
            // lblFundoReverso
            // 
            this.lblFundoReverso.AutoSize = true;
            this.lblFundoReverso.Location = new System.Drawing.Point(10, 76);
            this.lblFundoReverso.Name = "lblFundoReverso";
            this.lblFundoReverso.Size = new System.Drawing.Size(120, 13);
            this.lblFundoReverso.TabIndex = 7;
            this.lblFundoReverso.Text = "Fundo reverso";
            // 
            // cbFundoReverso
            // 
            this.cbFundoReverso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFundoReverso.FormattingEnabled = true;
            this.cbFundoReverso.Location = new System.Drawing.Point(140, 73);
            this.cbFundoReverso.Name = "cbFundoReverso";
            this.cbFundoReverso.Size = new System.Drawing.Size(120, 21);
            this.cbFundoReverso.TabIndex = 8;
            this.cbFundoReverso.SelectedIndexChanged += new System.EventHandler(this.cbFundoReverso_SelectedIndexChanged);
            // 
            // lblDigitoDestaque
            // 
            this.lblDigitoDestaque.AutoSize = true;
            this.lblDigitoDestaque.Location = new System.Drawing.Point(10, 103);
            this.lblDigitoDestaque.Name = "lblDigitoDestaque";
            this.lblDigitoDestaque.Size = new System.Drawing.Size(120, 13);
            this.lblDigitoDestaque.TabIndex = 9;
            this.lblDigitoDestaque.Text = "Dígito destaque";
            // 
            // cbDigitoDestaque
            // 
            this.cbDigitoDestaque.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigitoDestaque.FormattingEnabled = true;
            this.cbDigitoDestaque.Location = new System.Drawing.Point(140, 100);
            this.cbDigitoDestaque.Name = "cbDigitoDestaque";
            this.cbDigitoDestaque.Size = new System.Drawing.Size(120, 21);
            this.cbDigitoDestaque.TabIndex = 10;
            this.cbDigitoDestaque.SelectedIndexChanged += new System.EventHandler(this.cbDigitoDestaque_SelectedIndexChanged);
            // 
            // gbQRCode
            // 
            this.gbQRCode.Controls.Add(this.lblTipoQRCode);
            this.gbQRCode.Controls.Add(this.cbTipoQRCode);
            this.gbQRCode.Controls.Add(this.lblLimiteCaracteresQRCode);
            this.gbQRCode.Controls.Add(this.lblMaxCaracteresQRCode);
            this.gbQRCode.Controls.Add(this.lblCamposQRCode);
            this.gbQRCode.Controls.Add(this.clbCamposQRCode);
            this.gbQRCode.Controls.Add(this.ckImprimirLegenda);
            this.gbQRCode.Controls.Add(this.clbCamposQRCodeLegenda);
            this.gbQRCode.Controls.Add(this.lblEspacamentoLegenda);
            this.gbQRCode.Controls.Add(this.cbEspacamentoLegenda);
            this.gbQRCode.Controls.Add(this.lblTamanhoLegenda);
            this.gbQRCode.Controls.Add(this.cbTamanhoLegenda);
            this.gbQRCode.Controls.Add(this.ckMontarDigitalLink);
            this.gbQRCode.Controls.Add(this.lblURLDigitalLink);
            this.gbQRCode.Controls.Add(this.txtURLDigitalLink);
            this.gbQRCode.Location = new System.Drawing.Point(3, 548);
            this.gbQRCode.Name = "gbQRCode";
            this.gbQRCode.Size = new System.Drawing.Size(550, 280);
            this.gbQRCode.TabIndex = 3;
            this.gbQRCode.TabStop = false;
            this.gbQRCode.Text = "QR Code / DataMatrix";
            // 
            // lblTipoQRCode
            // 
            this.lblTipoQRCode.AutoSize = true;
            this.lblTipoQRCode.Location = new System.Drawing.Point(10, 22);
            this.lblTipoQRCode.Name = "lblTipoQRCode";
            this.lblTipoQRCode.Size = new System.Drawing.Size(120, 13);
            this.lblTipoQRCode.TabIndex = 0;
            this.lblTipoQRCode.Text = "Tipo";
            // 
            // cbTipoQRCode
            // 
            this.cbTipoQRCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoQRCode.FormattingEnabled = true;
            this.cbTipoQRCode.Location = new System.Drawing.Point(140, 19);
            this.cbTipoQRCode.Name = "cbTipoQRCode";
            this.cbTipoQRCode.Size = new System.Drawing.Size(260, 21);
            this.cbTipoQRCode.TabIndex = 1;
            this.cbTipoQRCode.SelectedIndexChanged += new System.EventHandler(this.cbTipoQRCode_SelectedIndexChanged);
            // 
            // lblLimiteCaracteresQRCode
            // 
            this.lblLimiteCaracteresQRCode.AutoSize = true;
            this.lblLimiteCaracteresQRCode.Location = new System.Drawing.Point(410, 22);
            this.lblLimiteCaracteresQRCode.Name = "lblLimiteCaracteresQRCode";
            this.lblLimiteCaracteresQRCode.Size = new System.Drawing.Size(90, 13);
            this.lblLimiteCaracteresQRCode.TabIndex = 2;
            this.lblLimiteCaracteresQRCode.Text = "Máx. caracteres";
            // 
            // lblMaxCaracteresQRCode
            // 
            this.lblMaxCaracteresQRCode.Location = new System.Drawing.Point(505, 22);
            this.lblMaxCaracteresQRCode.Name = "lblMaxCaracteresQRCode";
            this.lblMaxCaracteresQRCode.Size = new System.Drawing.Size(40, 13);
            this.lblMaxCaracteresQRCode.TabIndex = 3;
            this.lblMaxCaracteresQRCode.Text = "0";
            // 
            // lblCamposQRCode
            // 
            this.lblCamposQRCode.AutoSize = true;
            this.lblCamposQRCode.Location = new System.Drawing.Point(10, 48);
            this.lblCamposQRCode.Name = "lblCamposQRCode";
            this.lblCamposQRCode.Size = new System.Drawing.Size(120, 13);
            this.lblCamposQRCode.TabIndex = 4;
            this.lblCamposQRCode.Text = "Campos";
            // 
            // clbCamposQRCode
            // 
            this.clbCamposQRCode.CheckOnClick = true;
            this.clbCamposQRCode.DisplayMember = "Texto";
            this.clbCamposQRCode.FormattingEnabled = true;
            this.clbCamposQRCode.Location = new System.Drawing.Point(10, 64);
            this.clbCamposQRCode.Name = "clbCamposQRCode";
            this.clbCamposQRCode.Size = new System.Drawing.Size(260, 124);
            this.clbCamposQRCode.TabIndex = 5;
            // 
            // ckImprimirLegenda
            // 
            this.ckImprimirLegenda.Location = new System.Drawing.Point(280, 46);
            this.ckImprimirLegenda.Name = "ckImprimirLegenda";
            this.ckImprimirLegenda.Size = new System.Drawing.Size(260, 17);
            this.ckImprimirLegenda.TabIndex = 6;
            this.ckImprimirLegenda.Text = "Imprimir legenda";
            this.ckImprimirLegenda.UseVisualStyleBackColor = true;
            this.ckImprimirLegenda.CheckedChanged += new System.EventHandler(this.ckImprimirLegenda_CheckedChanged);
            // 
            // clbCamposQRCodeLegenda
            // 
            this.clbCamposQRCodeLegenda.CheckOnClick = true;
            this.clbCamposQRCodeLegenda.DisplayMember = "Texto";
            this.clbCamposQRCodeLegenda.FormattingEnabled = true;
            this.clbCamposQRCodeLegenda.Location = new System.Drawing.Point(280, 64);
            this.clbCamposQRCodeLegenda.Name = "clbCamposQRCodeLegenda";
            this.clbCamposQRCodeLegenda.Size = new System.Drawing.Size(260, 124);
            this.clbCamposQRCodeLegenda.TabIndex = 7;
            // 
            // lblEspacamentoLegenda
            // 
            this.lblEspacamentoLegenda.AutoSize = true;
            this.lblEspacamentoLegenda.Location = new System.Drawing.Point(10, 199);
            this.lblEspacamentoLegenda.Name = "lblEspacamentoLegenda";
            this.lblEspacamentoLegenda.Size = new System.Drawing.Size(120, 13);
            this.lblEspacamentoLegenda.TabIndex = 8;
            this.lblEspacamentoLegenda.Text = "Espaçamento da legenda";
            // 
            // cbEspacamentoLegenda
            // 
            this.cbEspacamentoLegenda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEspacamentoLegenda.FormattingEnabled = true;
            this.cbEspacamentoLegenda.Location = new System.Drawing.Point(140, 196);
            this.cbEspacamentoLegenda.Name = "cbEspacamentoLegenda";
            this.cbEspacamentoLegenda.Size = new System.Drawing.Size(120, 21);
            this.cbEspacamentoLegenda.TabIndex = 9;
            // 
            // lblTamanhoLegenda
            // 
            this.lblTamanhoLegenda.AutoSize = true;
            this.lblTamanhoLegenda.Location = new System.Drawing.Point(280, 199);
            this.lblTamanhoLegenda.Name = "lblTamanhoLegenda";
            this.lblTamanhoLegenda.Size = new System.Drawing.Size(110, 13);
            this.lblTamanhoLegenda.TabIndex = 10;
            this.lblTamanhoLegenda.Text = "Tamanho da legenda";
            // 
            // cbTamanhoLegenda
            // 
            this.cbTamanhoLegenda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTamanhoLegenda.FormattingEnabled = true;
            this.cbTamanhoLegenda.Location = new System.Drawing.Point(400, 196);
            this.cbTamanhoLegenda.Name = "cbTamanhoLegenda";
            this.cbTamanhoLegenda.Size = new System.Drawing.Size(140, 21);
            this.cbTamanhoLegenda.TabIndex = 11;
            // 
            // ckMontarDigitalLink
            // 
            this.ckMontarDigitalLink.Location = new System.Drawing.Point(10, 225);
            this.ckMontarDigitalLink.Name = "ckMontarDigitalLink";
            this.ckMontarDigitalLink.Size = new System.Drawing.Size(530, 17);
            this.ckMontarDigitalLink.TabIndex = 12;
            this.ckMontarDigitalLink.Text = "Montar Digital Link";
            this.ckMontarDigitalLink.UseVisualStyleBackColor = true;
            this.ckMontarDigitalLink.CheckedChanged += new System.EventHandler(this.ckMontarDigitalLink_CheckedChanged);
            // 
            // lblURLDigitalLink
            // 
            this.lblURLDigitalLink.AutoSize = true;
            this.lblURLDigitalLink.Location = new System.Drawing.Point(10, 251);
            this.lblURLDigitalLink.Name = "lblURLDigitalLink";
            this.lblURLDigitalLink.Size = new System.Drawing.Size(120, 13);
            this.lblURLDigitalLink.TabIndex = 13;
            this.lblURLDigitalLink.Text = "URL";
            // 
            // txtURLDigitalLink
            // 
            this.txtURLDigitalLink.Location = new System.Drawing.Point(140, 248);
            this.txtURLDigitalLink.MaxLength = 70;
            this.txtURLDigitalLink.Name = "txtURLDigitalLink";
            this.txtURLDigitalLink.Size = new System.Drawing.Size(400, 20);
            this.txtURLDigitalLink.TabIndex = 14;
            // 
            // ucCfgTpCodigoBarras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.gbEAN13);
            this.Controls.Add(this.gbGS1Code128);
            this.Controls.Add(this.gbPrecos);
            this.Controls.Add(this.gbQRCode);
            this.Name = "ucCfgTpCodigoBarras";
            this.Size = new System.Drawing.Size(571, 642);
            this.gbEAN13.ResumeLayout(false);
            this.gbEAN13.PerformLayout();
            this.gbGS1Code128.ResumeLayout(false);
            this.gbGS1Code128.PerformLayout();
            this.gbPrecos.ResumeLayout(false);
            this.gbPrecos.PerformLayout();
            this.gbQRCode.ResumeLayout(false);
            this.gbQRCode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbEAN13;
        private System.Windows.Forms.Label lblTipoEAN13;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTipoEAN13;
        private System.Windows.Forms.Label lblNumeroDigitosEAN13;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbNumeroDigitosEAN13;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckImprimeUltimoDigitoEAN13;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckUtilizaIndicadorUsoEAN13;
        private System.Windows.Forms.Label lblApresentacaoEAN13;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbApresentacaoEAN13PrecoTotal;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbApresentacaoEAN13PesoQuantidade;
        private System.Windows.Forms.GroupBox gbGS1Code128;
        private System.Windows.Forms.Label lblComposicaoGS1;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbComposicaoGS1;
        private System.Windows.Forms.Label lblComposicaoCode128;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbComposicaoCode128;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckImprime13DigitosCode128;
        public Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucCfgCode128 ucCode128;
        private System.Windows.Forms.GroupBox gbPrecos;
        private System.Windows.Forms.Label lblOpcaoUsoPreco;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbOpcaoUsoPreco;
        private System.Windows.Forms.Label lblLegendaPreco;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtLegendaPreco1;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtLegendaPreco2;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtLegendaPreco3;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckPrecoSolicitado;
        private System.Windows.Forms.Label lblFundoReverso;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbFundoReverso;
        private System.Windows.Forms.Label lblDigitoDestaque;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbDigitoDestaque;
        private System.Windows.Forms.GroupBox gbQRCode;
        private System.Windows.Forms.Label lblTipoQRCode;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTipoQRCode;
        private System.Windows.Forms.Label lblLimiteCaracteresQRCode;
        public System.Windows.Forms.Label lblMaxCaracteresQRCode;
        private System.Windows.Forms.Label lblCamposQRCode;
        private System.Windows.Forms.CheckedListBox clbCamposQRCode;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckImprimirLegenda;
        private System.Windows.Forms.CheckedListBox clbCamposQRCodeLegenda;
        private System.Windows.Forms.Label lblEspacamentoLegenda;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbEspacamentoLegenda;
        private System.Windows.Forms.Label lblTamanhoLegenda;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTamanhoLegenda;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckMontarDigitalLink;
        private System.Windows.Forms.Label lblURLDigitalLink;
        public Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtURLDigitalLink;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    partial class frWizardConfiguracao
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.wizardControl1 = new Alnolor.Componentes.Wizard.WizardControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.pagBemVindo = new Alnolor.Componentes.Wizard.StartStep();
            this.pagFim = new Alnolor.Componentes.Wizard.FinishStep();
            this.pagCfgNova_ou_Existente = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagCarregarArq = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagCfgCarregamento = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pag_Modificar_ou_sair = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagConfigHardware = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagPolSeg = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagPolSegUser = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagPerfilUser = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagUsuarios = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagSenhaAdministrador = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagFuncionalidades = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagCadastros = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagConfiguracao = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagEtiquetas = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagDepartamento = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagBalanca = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagAgendamento = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagMonitor = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagBackup = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagOpcoesRegionais = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagSavarEAplicar = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagDadosSalvarCfg = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.pagLogExecucao = new Alnolor.Componentes.Wizard.IntermediateStep();
            this.txtInfopagBemVindo = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtAvisoCarregamento = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.txtNovaSenha = new System.Windows.Forms.TextBox();
            this.txtConfirmacaoNovaSenha = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.txtInfoCfgLoja = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.txtDescricaoCfg = new System.Windows.Forms.TextBox();
            this.txtDetalhesCfg = new System.Windows.Forms.TextBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ckAssistenteAvancado = new System.Windows.Forms.CheckBox();
            this.ckAjustarNomesServidores = new System.Windows.Forms.CheckBox();
            this.ckExportaBalanca = new System.Windows.Forms.CheckBox();
            this.ckExportaTeclado = new System.Windows.Forms.CheckBox();
            this.ckExportaMsgPromo = new System.Windows.Forms.CheckBox();
            this.ckExportaAgendamento = new System.Windows.Forms.CheckBox();
            this.btnNovaConfiguracao = new System.Windows.Forms.Button();
            this.btnConfigExistente = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnCarregarCfg = new System.Windows.Forms.Button();
            this.btnModificaCfg = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnSalvarEAplicar = new System.Windows.Forms.Button();
            this.BtnAplicarSemSalvar = new System.Windows.Forms.Button();
            this.btnPesqPastaCfg = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpPastaCfg = new System.Windows.Forms.GroupBox();
            this.grpOpcoesExportacao = new System.Windows.Forms.GroupBox();
            this.rbPreConfCadastrada = new System.Windows.Forms.RadioButton();
            this.rbCarregarDoArq = new System.Windows.Forms.RadioButton();
            this.pnlPreConfigCad = new System.Windows.Forms.Panel();
            this.pnlCarregarDoArq = new System.Windows.Forms.Panel();
            this.panFuncionalidades = new System.Windows.Forms.Panel();
            this.panCadastros = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblObsCfg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblArquivoCarregado = new System.Windows.Forms.Label();
            this.lbNovaSenha = new System.Windows.Forms.Label();
            this.lbConfirmar = new System.Windows.Forms.Label();
            this.lblFuncionalidades = new System.Windows.Forms.Label();
            this.lblCadastros = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPastaCfg = new System.Windows.Forms.Label();
            this.lblObs = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblFim = new System.Windows.Forms.Label();
            this.cbPreconfig = new System.Windows.Forms.ComboBox();
            this.cklFuncionalidades = new System.Windows.Forms.CheckedListBox();
            this.cklCadastros = new System.Windows.Forms.CheckedListBox();
            this.lnkLog = new System.Windows.Forms.LinkLabel();
            this.lnkLogTelaFinal = new System.Windows.Forms.LinkLabel();
            this.ucBtnConfigHardware = new ucBotaoWizard();
            this.ucPolSeg = new ucBotaoWizard();
            this.ucBtnPolSegUser = new ucBotaoWizard();
            this.ucBtnPerfil = new ucBotaoWizard();
            this.ucBtnUsuarios = new ucBotaoWizard();
            this.ucBtnConfiguracoes = new ucBotaoWizard();
            this.ucBotaoEtiqueta = new ucBotaoWizard();
            this.ucBotaoDepto = new ucBotaoWizard();
            this.ucBotaoBalanca = new ucBotaoWizard();
            this.ucBotaoAgendamento = new ucBotaoWizard();
            this.ucBotaoMonitor = new ucBotaoWizard();
            this.ucBtnBackup = new ucBotaoWizard();
            this.ucBtnOpcoesRegionais = new ucBotaoWizard();
            this.ucMarcaDesmarcaTodosFunc = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.ucMarcaDesmarcaTodosCadastro = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.BackButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_left;
            this.wizardControl1.NextButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_right;
            this.wizardControl1.CancelButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.wizardControl1.HelpButton.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.wizardControl1.BackButton.SetBounds(300, 7, 75, 25);
            this.wizardControl1.NextButton.SetBounds(397, 7, 75, 25);
            this.wizardControl1.CancelButton.SetBounds(492, 7, 75, 25);
            this.wizardControl1.HelpButton.SetBounds(10, 7, 75, 25);
            this.wizardControl1.BackButtonText = "Anterior";
            this.wizardControl1.NextButtonText = "Próximo";
            this.wizardControl1.FinishButtonText = "Finalizar";
            this.wizardControl1.CancelButtonText = "Cancelar";
            this.wizardControl1.HelpButtonText = "Ajuda";
            this.wizardControl1.EulaButtonVisible = false;
            this.wizardControl1.WizardSteps.AddRange(new Alnolor.Componentes.Wizard.WizardStep[] {
            this.pagBemVindo,
            this.pagCfgNova_ou_Existente,
            this.pagCarregarArq,
            this.pagCfgCarregamento,
            this.pag_Modificar_ou_sair,
            this.pagConfigHardware,
            this.pagPolSeg,
            this.pagPolSegUser,
            this.pagPerfilUser,
            this.pagUsuarios,
            this.pagSenhaAdministrador,
            this.pagFuncionalidades,
            this.pagCadastros,
            this.pagConfiguracao,
            this.pagEtiquetas,
            this.pagDepartamento,
            this.pagBalanca,
            this.pagAgendamento,
            this.pagMonitor,
            this.pagBackup,
            this.pagOpcoesRegionais,
            this.pagSavarEAplicar,
            this.pagDadosSalvarCfg,
            this.pagLogExecucao,
            this.pagFim});
            this.wizardControl1.CancelButtonClick += new System.EventHandler(this.wizardControl1_CancelButtonClick);
            this.wizardControl1.FinishButtonClick += new System.EventHandler(this.wizardControl1_FinishButtonClick);
            this.wizardControl1.HelpButtonClick += new System.EventHandler(this.wizardControl1_HelpButtonClick);
            // 
            // imageList1, dialogs
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(48, 48);
            this.openFileDialog1.Filter = "ZIP|*.zip";
            this.FProvedorErros.ContainerControl = this;
            this.pagBemVindo.Name = "pagBemVindo";
            this.pagFim.Name = "pagFim";
            this.pagCfgNova_ou_Existente.Name = "pagCfgNova_ou_Existente";
            this.pagCarregarArq.Name = "pagCarregarArq";
            this.pagCfgCarregamento.Name = "pagCfgCarregamento";
            this.pag_Modificar_ou_sair.Name = "pag_Modificar_ou_sair";
            this.pagConfigHardware.Name = "pagConfigHardware";
            this.pagPolSeg.Name = "pagPolSeg";
            this.pagPolSegUser.Name = "pagPolSegUser";
            this.pagPerfilUser.Name = "pagPerfilUser";
            this.pagUsuarios.Name = "pagUsuarios";
            this.pagSenhaAdministrador.Name = "pagSenhaAdministrador";
            this.pagFuncionalidades.Name = "pagFuncionalidades";
            this.pagCadastros.Name = "pagCadastros";
            this.pagConfiguracao.Name = "pagConfiguracao";
            this.pagEtiquetas.Name = "pagEtiquetas";
            this.pagDepartamento.Name = "pagDepartamento";
            this.pagBalanca.Name = "pagBalanca";
            this.pagAgendamento.Name = "pagAgendamento";
            this.pagMonitor.Name = "pagMonitor";
            this.pagBackup.Name = "pagBackup";
            this.pagOpcoesRegionais.Name = "pagOpcoesRegionais";
            this.pagSavarEAplicar.Name = "pagSavarEAplicar";
            this.pagDadosSalvarCfg.Name = "pagDadosSalvarCfg";
            this.pagLogExecucao.Name = "pagLogExecucao";
            // 
            // pagBemVindo
            // 
            this.txtInfopagBemVindo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfopagBemVindo.Multiline = true;
            this.txtInfopagBemVindo.ReadOnly = true;
            this.txtInfopagBemVindo.TabStop = false;
            this.txtInfopagBemVindo.SetBounds(22, 80, 540, 90);
            this.txtInfopagBemVindo.Name = "txtInfopagBemVindo";
            this.txtInfopagBemVindo.Text = "Este assistente configura o MGV 7. Clique em \"Próximo\" para iniciar.";
            this.pagBemVindo.Controls.Add(this.txtInfopagBemVindo);
            this.pictureBox1.SetBounds(22, 200, 64, 64);
            this.pictureBox1.Name = "pictureBox1";
            this.pagBemVindo.Controls.Add(this.pictureBox1);
            this.ckAssistenteAvancado.SetBounds(22, 300, 300, 20);
            this.ckAssistenteAvancado.Name = "ckAssistenteAvancado";
            this.ckAssistenteAvancado.Text = "Assistente avançado";
            this.pagBemVindo.Controls.Add(this.ckAssistenteAvancado);
            // 
            // pagCfgNova_ou_Existente
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            this.textBox1.SetBounds(22, 80, 540, 90);
            this.textBox1.Name = "textBox1";
            this.textBox1.Text = "Crie uma configuração nova ou use uma configuração existente.";
            this.pagCfgNova_ou_Existente.Controls.Add(this.textBox1);
            this.label10.SetBounds(22, 180, 300, 20);
            this.label10.Name = "label10";
            this.label10.Text = "";
            this.pagCfgNova_ou_Existente.Controls.Add(this.label10);
            this.btnNovaConfiguracao.SetBounds(60, 220, 200, 60);
            this.btnNovaConfiguracao.Name = "btnNovaConfiguracao";
            this.btnNovaConfiguracao.Text = "Nova configuração";
            this.pagCfgNova_ou_Existente.Controls.Add(this.btnNovaConfiguracao);
            this.btnConfigExistente.SetBounds(300, 220, 200, 60);
            this.btnConfigExistente.Name = "btnConfigExistente";
            this.btnConfigExistente.Text = "Configuração existente";
            this.pagCfgNova_ou_Existente.Controls.Add(this.btnConfigExistente);
            this.btnNovaConfiguracao.Click += new System.EventHandler(this.btnNovaConfiguracao_Click);
            this.btnConfigExistente.Click += new System.EventHandler(this.btnConfigExistente_Click);
            // 
            // pagCarregarArq
            // 
            this.groupBox2.SetBounds(22, 80, 540, 300);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Text = "";
            this.pagCarregarArq.Controls.Add(this.groupBox2);
            this.rbPreConfCadastrada.SetBounds(10, 20, 300, 20);
            this.rbPreConfCadastrada.Name = "rbPreConfCadastrada";
            this.rbPreConfCadastrada.Text = "Configuração cadastrada";
            this.groupBox2.Controls.Add(this.rbPreConfCadastrada);
            this.pnlPreConfigCad.SetBounds(10, 45, 520, 110);
            this.pnlPreConfigCad.Name = "pnlPreConfigCad";
            this.groupBox2.Controls.Add(this.pnlPreConfigCad);
            this.label5.SetBounds(10, 5, 300, 20);
            this.label5.Name = "label5";
            this.label5.Text = "Configuração";
            this.pnlPreConfigCad.Controls.Add(this.label5);
            this.cbPreconfig.SetBounds(10, 28, 300, 21);
            this.cbPreconfig.Name = "cbPreconfig";
            this.pnlPreConfigCad.Controls.Add(this.cbPreconfig);
            this.lblObsCfg.SetBounds(10, 55, 500, 50);
            this.lblObsCfg.Name = "lblObsCfg";
            this.lblObsCfg.Text = "";
            this.pnlPreConfigCad.Controls.Add(this.lblObsCfg);
            this.rbCarregarDoArq.SetBounds(10, 165, 300, 20);
            this.rbCarregarDoArq.Name = "rbCarregarDoArq";
            this.rbCarregarDoArq.Text = "Carregar de um arquivo";
            this.groupBox2.Controls.Add(this.rbCarregarDoArq);
            this.pnlCarregarDoArq.SetBounds(10, 190, 520, 100);
            this.pnlCarregarDoArq.Name = "pnlCarregarDoArq";
            this.groupBox2.Controls.Add(this.pnlCarregarDoArq);
            this.label3.SetBounds(10, 5, 300, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Arquivo";
            this.pnlCarregarDoArq.Controls.Add(this.label3);
            this.button2.SetBounds(10, 28, 100, 25);
            this.button2.Name = "button2";
            this.button2.Text = "Procurar...";
            this.pnlCarregarDoArq.Controls.Add(this.button2);
            this.lblArquivoCarregado.SetBounds(10, 60, 500, 20);
            this.lblArquivoCarregado.Name = "lblArquivoCarregado";
            this.lblArquivoCarregado.Text = "";
            this.pnlCarregarDoArq.Controls.Add(this.lblArquivoCarregado);
            this.cbPreconfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rbPreConfCadastrada.CheckedChanged += new System.EventHandler(this.rbPreConfCadastrada_CheckedChanged);
            this.rbCarregarDoArq.CheckedChanged += new System.EventHandler(this.rbCarregarDoArq_CheckedChanged);
            this.cbPreconfig.SelectedIndexChanged += new System.EventHandler(this.cbPreconfig_SelectedIndexChanged);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // pagCfgCarregamento
            // 
            this.txtAvisoCarregamento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAvisoCarregamento.Multiline = true;
            this.txtAvisoCarregamento.ReadOnly = true;
            this.txtAvisoCarregamento.TabStop = false;
            this.txtAvisoCarregamento.SetBounds(22, 80, 540, 90);
            this.txtAvisoCarregamento.Name = "txtAvisoCarregamento";
            this.txtAvisoCarregamento.Text = "Clique em \"Carregar\" para aplicar a configuração escolhida.";
            this.pagCfgCarregamento.Controls.Add(this.txtAvisoCarregamento);
            this.btnCarregarCfg.SetBounds(200, 220, 160, 60);
            this.btnCarregarCfg.Name = "btnCarregarCfg";
            this.btnCarregarCfg.Text = "Carregar";
            this.pagCfgCarregamento.Controls.Add(this.btnCarregarCfg);
            this.btnCarregarCfg.Click += new System.EventHandler(this.btnCarregarCfg_Click);
            // 
            // pag_Modificar_ou_sair
            // 
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Multiline = true;
            this.textBox3.ReadOnly = true;
            this.textBox3.TabStop = false;
            this.textBox3.SetBounds(22, 80, 540, 90);
            this.textBox3.Name = "textBox3";
            this.textBox3.Text = "A configuração foi aplicada. Modifique-a ou saia do assistente.";
            this.pag_Modificar_ou_sair.Controls.Add(this.textBox3);
            this.btnModificaCfg.SetBounds(60, 220, 200, 60);
            this.btnModificaCfg.Name = "btnModificaCfg";
            this.btnModificaCfg.Text = "Modificar";
            this.pag_Modificar_ou_sair.Controls.Add(this.btnModificaCfg);
            this.btnSair.SetBounds(300, 220, 200, 60);
            this.btnSair.Name = "btnSair";
            this.btnSair.Text = "Sair";
            this.pag_Modificar_ou_sair.Controls.Add(this.btnSair);
            this.btnModificaCfg.Click += new System.EventHandler(this.btnModificaCfg_Click);
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // pagConfigHardware
            // 
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Multiline = true;
            this.textBox4.ReadOnly = true;
            this.textBox4.TabStop = false;
            this.textBox4.SetBounds(22, 80, 540, 90);
            this.textBox4.Name = "textBox4";
            this.textBox4.Text = "Clique na opção abaixo para configurar.";
            this.pagConfigHardware.Controls.Add(this.textBox4);
            this.ucBtnConfigHardware.ImageList = this.imageList1;
            this.ucBtnConfigHardware.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnConfigHardware.SetBounds(150, 200, 269, 85);
            this.ucBtnConfigHardware.Name = "ucBtnConfigHardware";
            this.ucBtnConfigHardware.onButtonClick += new System.EventHandler(this.ucBotaoWizard1_onButtonClick_1);
            this.pagConfigHardware.Controls.Add(this.ucBtnConfigHardware);
            // 
            // pagPolSeg
            // 
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6.Multiline = true;
            this.textBox6.ReadOnly = true;
            this.textBox6.TabStop = false;
            this.textBox6.SetBounds(22, 80, 540, 90);
            this.textBox6.Name = "textBox6";
            this.textBox6.Text = "Clique na opção abaixo para configurar.";
            this.pagPolSeg.Controls.Add(this.textBox6);
            this.ucPolSeg.ImageList = this.imageList1;
            this.ucPolSeg.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucPolSeg.SetBounds(150, 200, 269, 85);
            this.ucPolSeg.Name = "ucPolSeg";
            this.ucPolSeg.onButtonClick += new System.EventHandler(this.ucPolSeg_onButtonClick);
            this.pagPolSeg.Controls.Add(this.ucPolSeg);
            // 
            // pagPolSegUser
            // 
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7.Multiline = true;
            this.textBox7.ReadOnly = true;
            this.textBox7.TabStop = false;
            this.textBox7.SetBounds(22, 80, 540, 90);
            this.textBox7.Name = "textBox7";
            this.textBox7.Text = "Clique na opção abaixo para configurar.";
            this.pagPolSegUser.Controls.Add(this.textBox7);
            this.ucBtnPolSegUser.ImageList = this.imageList1;
            this.ucBtnPolSegUser.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnPolSegUser.SetBounds(150, 200, 269, 85);
            this.ucBtnPolSegUser.Name = "ucBtnPolSegUser";
            this.ucBtnPolSegUser.onButtonClick += new System.EventHandler(this.ucBtnPolSegUser_onButtonClick);
            this.pagPolSegUser.Controls.Add(this.ucBtnPolSegUser);
            // 
            // pagPerfilUser
            // 
            this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox8.Multiline = true;
            this.textBox8.ReadOnly = true;
            this.textBox8.TabStop = false;
            this.textBox8.SetBounds(22, 80, 540, 90);
            this.textBox8.Name = "textBox8";
            this.textBox8.Text = "Clique na opção abaixo para configurar.";
            this.pagPerfilUser.Controls.Add(this.textBox8);
            this.ucBtnPerfil.ImageList = this.imageList1;
            this.ucBtnPerfil.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnPerfil.SetBounds(150, 200, 269, 85);
            this.ucBtnPerfil.Name = "ucBtnPerfil";
            this.ucBtnPerfil.onButtonClick += new System.EventHandler(this.ucBtnPerfil_onButtonClick);
            this.pagPerfilUser.Controls.Add(this.ucBtnPerfil);
            // 
            // pagUsuarios
            // 
            this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox9.Multiline = true;
            this.textBox9.ReadOnly = true;
            this.textBox9.TabStop = false;
            this.textBox9.SetBounds(22, 80, 540, 90);
            this.textBox9.Name = "textBox9";
            this.textBox9.Text = "Clique na opção abaixo para configurar.";
            this.pagUsuarios.Controls.Add(this.textBox9);
            this.ucBtnUsuarios.ImageList = this.imageList1;
            this.ucBtnUsuarios.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnUsuarios.SetBounds(150, 200, 269, 85);
            this.ucBtnUsuarios.Name = "ucBtnUsuarios";
            this.ucBtnUsuarios.onButtonClick += new System.EventHandler(this.ucBtnUsuarios_onButtonClick);
            this.pagUsuarios.Controls.Add(this.ucBtnUsuarios);
            // 
            // pagConfiguracao
            // 
            this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox10.Multiline = true;
            this.textBox10.ReadOnly = true;
            this.textBox10.TabStop = false;
            this.textBox10.SetBounds(22, 80, 540, 90);
            this.textBox10.Name = "textBox10";
            this.textBox10.Text = "Clique na opção abaixo para configurar.";
            this.pagConfiguracao.Controls.Add(this.textBox10);
            this.ucBtnConfiguracoes.ImageList = this.imageList1;
            this.ucBtnConfiguracoes.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnConfiguracoes.SetBounds(150, 200, 269, 85);
            this.ucBtnConfiguracoes.Name = "ucBtnConfiguracoes";
            this.ucBtnConfiguracoes.onButtonClick += new System.EventHandler(this.ucBtnConfiguracoes_onButtonClick);
            this.pagConfiguracao.Controls.Add(this.ucBtnConfiguracoes);
            // 
            // pagEtiquetas
            // 
            this.textBox12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox12.Multiline = true;
            this.textBox12.ReadOnly = true;
            this.textBox12.TabStop = false;
            this.textBox12.SetBounds(22, 80, 540, 90);
            this.textBox12.Name = "textBox12";
            this.textBox12.Text = "Clique na opção abaixo para configurar.";
            this.pagEtiquetas.Controls.Add(this.textBox12);
            this.ucBotaoEtiqueta.ImageList = this.imageList1;
            this.ucBotaoEtiqueta.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBotaoEtiqueta.SetBounds(150, 200, 269, 85);
            this.ucBotaoEtiqueta.Name = "ucBotaoEtiqueta";
            this.ucBotaoEtiqueta.onButtonClick += new System.EventHandler(this.ucBotaoEtiqueta_onButtonClick);
            this.pagEtiquetas.Controls.Add(this.ucBotaoEtiqueta);
            // 
            // pagDepartamento
            // 
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5.Multiline = true;
            this.textBox5.ReadOnly = true;
            this.textBox5.TabStop = false;
            this.textBox5.SetBounds(22, 80, 540, 90);
            this.textBox5.Name = "textBox5";
            this.textBox5.Text = "Clique na opção abaixo para configurar.";
            this.pagDepartamento.Controls.Add(this.textBox5);
            this.ucBotaoDepto.ImageList = this.imageList1;
            this.ucBotaoDepto.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBotaoDepto.SetBounds(150, 200, 269, 85);
            this.ucBotaoDepto.Name = "ucBotaoDepto";
            this.ucBotaoDepto.onButtonClick += new System.EventHandler(this.ucBotaoDepto_onButtonClick);
            this.pagDepartamento.Controls.Add(this.ucBotaoDepto);
            // 
            // pagBalanca
            // 
            this.txtInfoCfgLoja.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoCfgLoja.Multiline = true;
            this.txtInfoCfgLoja.ReadOnly = true;
            this.txtInfoCfgLoja.TabStop = false;
            this.txtInfoCfgLoja.SetBounds(22, 80, 540, 90);
            this.txtInfoCfgLoja.Name = "txtInfoCfgLoja";
            this.txtInfoCfgLoja.Text = "Clique na opção abaixo para configurar.";
            this.pagBalanca.Controls.Add(this.txtInfoCfgLoja);
            this.ucBotaoBalanca.ImageList = this.imageList1;
            this.ucBotaoBalanca.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBotaoBalanca.SetBounds(150, 200, 269, 85);
            this.ucBotaoBalanca.Name = "ucBotaoBalanca";
            this.ucBotaoBalanca.onButtonClick += new System.EventHandler(this.ucBotaoBalanca_onButtonClick);
            this.pagBalanca.Controls.Add(this.ucBotaoBalanca);
            // 
            // pagAgendamento
            // 
            this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox16.Multiline = true;
            this.textBox16.ReadOnly = true;
            this.textBox16.TabStop = false;
            this.textBox16.SetBounds(22, 80, 540, 90);
            this.textBox16.Name = "textBox16";
            this.textBox16.Text = "Clique na opção abaixo para configurar.";
            this.pagAgendamento.Controls.Add(this.textBox16);
            this.ucBotaoAgendamento.ImageList = this.imageList1;
            this.ucBotaoAgendamento.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBotaoAgendamento.SetBounds(150, 200, 269, 85);
            this.ucBotaoAgendamento.Name = "ucBotaoAgendamento";
            this.ucBotaoAgendamento.Tag = "115663";
            this.ucBotaoAgendamento.onButtonClick += new System.EventHandler(this.ucBotaoAgendamento_onButtonClick);
            this.pagAgendamento.Controls.Add(this.ucBotaoAgendamento);
            // 
            // pagMonitor
            // 
            this.textBox13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox13.Multiline = true;
            this.textBox13.ReadOnly = true;
            this.textBox13.TabStop = false;
            this.textBox13.SetBounds(22, 80, 540, 90);
            this.textBox13.Name = "textBox13";
            this.textBox13.Text = "Clique na opção abaixo para configurar.";
            this.pagMonitor.Controls.Add(this.textBox13);
            this.ucBotaoMonitor.ImageList = this.imageList1;
            this.ucBotaoMonitor.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBotaoMonitor.SetBounds(150, 200, 269, 85);
            this.ucBotaoMonitor.Name = "ucBotaoMonitor";
            this.ucBotaoMonitor.onButtonClick += new System.EventHandler(this.ucBotaoMonitor_onButtonClick);
            this.pagMonitor.Controls.Add(this.ucBotaoMonitor);
            // 
            // pagBackup
            // 
            this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox14.Multiline = true;
            this.textBox14.ReadOnly = true;
            this.textBox14.TabStop = false;
            this.textBox14.SetBounds(22, 80, 540, 90);
            this.textBox14.Name = "textBox14";
            this.textBox14.Text = "Clique na opção abaixo para configurar.";
            this.pagBackup.Controls.Add(this.textBox14);
            this.ucBtnBackup.ImageList = this.imageList1;
            this.ucBtnBackup.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnBackup.SetBounds(150, 200, 269, 85);
            this.ucBtnBackup.Name = "ucBtnBackup";
            this.ucBtnBackup.Tag = "115378";
            this.ucBtnBackup.onButtonClick += new System.EventHandler(this.ucBtnBackup_onButtonClick);
            this.pagBackup.Controls.Add(this.ucBtnBackup);
            // 
            // pagOpcoesRegionais
            // 
            this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox15.Multiline = true;
            this.textBox15.ReadOnly = true;
            this.textBox15.TabStop = false;
            this.textBox15.SetBounds(22, 80, 540, 90);
            this.textBox15.Name = "textBox15";
            this.textBox15.Text = "Clique na opção abaixo para configurar.";
            this.pagOpcoesRegionais.Controls.Add(this.textBox15);
            this.ucBtnOpcoesRegionais.ImageList = this.imageList1;
            this.ucBtnOpcoesRegionais.ImagemConfigOK = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.ucBtnOpcoesRegionais.SetBounds(150, 200, 269, 85);
            this.ucBtnOpcoesRegionais.Name = "ucBtnOpcoesRegionais";
            this.ucBtnOpcoesRegionais.Tag = "115599";
            this.ucBtnOpcoesRegionais.onButtonClick += new System.EventHandler(this.ucBotaoWizard1_onButtonClick);
            this.pagOpcoesRegionais.Controls.Add(this.ucBtnOpcoesRegionais);
            // 
            // pagSenhaAdministrador
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Multiline = true;
            this.textBox2.ReadOnly = true;
            this.textBox2.TabStop = false;
            this.textBox2.SetBounds(22, 80, 540, 90);
            this.textBox2.Name = "textBox2";
            this.textBox2.Text = "Troque a senha do administrador.";
            this.pagSenhaAdministrador.Controls.Add(this.textBox2);
            this.lbNovaSenha.SetBounds(150, 200, 250, 20);
            this.lbNovaSenha.Name = "lbNovaSenha";
            this.lbNovaSenha.Text = "Nova senha";
            this.pagSenhaAdministrador.Controls.Add(this.lbNovaSenha);
            this.txtNovaSenha.SetBounds(150, 222, 250, 20);
            this.txtNovaSenha.Name = "txtNovaSenha";
            this.pagSenhaAdministrador.Controls.Add(this.txtNovaSenha);
            this.lbConfirmar.SetBounds(150, 250, 250, 20);
            this.lbConfirmar.Name = "lbConfirmar";
            this.lbConfirmar.Text = "Confirmação";
            this.pagSenhaAdministrador.Controls.Add(this.lbConfirmar);
            this.txtConfirmacaoNovaSenha.SetBounds(150, 272, 250, 20);
            this.txtConfirmacaoNovaSenha.Name = "txtConfirmacaoNovaSenha";
            this.pagSenhaAdministrador.Controls.Add(this.txtConfirmacaoNovaSenha);
            this.txtNovaSenha.UseSystemPasswordChar = true;
            this.txtConfirmacaoNovaSenha.UseSystemPasswordChar = true;
            this.txtNovaSenha.TextChanged += new System.EventHandler(this.txtNovaSenha_TextChanged);
            this.txtNovaSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNovaSenha_KeyPress);
            this.txtConfirmacaoNovaSenha.TextChanged += new System.EventHandler(this.txtConfirmacaoNovaSenha_TextChanged);
            this.txtConfirmacaoNovaSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmacaoNovaSenha_KeyPress);
            // 
            // pagFuncionalidades
            // 
            this.panFuncionalidades.SetBounds(22, 80, 540, 300);
            this.panFuncionalidades.Name = "panFuncionalidades";
            this.pagFuncionalidades.Controls.Add(this.panFuncionalidades);
            this.lblFuncionalidades.SetBounds(0, 0, 500, 20);
            this.lblFuncionalidades.Name = "lblFuncionalidades";
            this.lblFuncionalidades.Text = "Funcionalidades";
            this.panFuncionalidades.Controls.Add(this.lblFuncionalidades);
            this.cklFuncionalidades.SetBounds(0, 22, 540, 240);
            this.cklFuncionalidades.Name = "cklFuncionalidades";
            this.panFuncionalidades.Controls.Add(this.cklFuncionalidades);
            this.ucMarcaDesmarcaTodosFunc.SetBounds(0, 270, 270, 22);
            this.ucMarcaDesmarcaTodosFunc.Name = "ucMarcaDesmarcaTodosFunc";
            this.panFuncionalidades.Controls.Add(this.ucMarcaDesmarcaTodosFunc);
            this.cklFuncionalidades.CheckOnClick = true;
            this.ucMarcaDesmarcaTodosFunc.CheckedListBoxParam = this.cklFuncionalidades;
            // 
            // pagCadastros
            // 
            this.panCadastros.SetBounds(22, 80, 540, 300);
            this.panCadastros.Name = "panCadastros";
            this.pagCadastros.Controls.Add(this.panCadastros);
            this.lblCadastros.SetBounds(0, 0, 500, 20);
            this.lblCadastros.Name = "lblCadastros";
            this.lblCadastros.Text = "Cadastros";
            this.panCadastros.Controls.Add(this.lblCadastros);
            this.cklCadastros.SetBounds(0, 22, 540, 240);
            this.cklCadastros.Name = "cklCadastros";
            this.panCadastros.Controls.Add(this.cklCadastros);
            this.ucMarcaDesmarcaTodosCadastro.SetBounds(0, 270, 270, 22);
            this.ucMarcaDesmarcaTodosCadastro.Name = "ucMarcaDesmarcaTodosCadastro";
            this.panCadastros.Controls.Add(this.ucMarcaDesmarcaTodosCadastro);
            this.cklCadastros.CheckOnClick = true;
            this.ucMarcaDesmarcaTodosCadastro.CheckedListBoxParam = this.cklCadastros;
            this.cklFuncionalidades.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cklFuncionalidades_ItemCheck);
            // 
            // pagSavarEAplicar
            // 
            this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox11.Multiline = true;
            this.textBox11.ReadOnly = true;
            this.textBox11.TabStop = false;
            this.textBox11.SetBounds(22, 80, 540, 90);
            this.textBox11.Name = "textBox11";
            this.textBox11.Text = "Salve a configuração para usá-la em outras lojas, ou apenas aplique-a.";
            this.pagSavarEAplicar.Controls.Add(this.textBox11);
            this.btnSalvarEAplicar.SetBounds(60, 220, 200, 60);
            this.btnSalvarEAplicar.Name = "btnSalvarEAplicar";
            this.btnSalvarEAplicar.Text = "Salvar e aplicar";
            this.pagSavarEAplicar.Controls.Add(this.btnSalvarEAplicar);
            this.BtnAplicarSemSalvar.SetBounds(300, 220, 200, 60);
            this.BtnAplicarSemSalvar.Name = "BtnAplicarSemSalvar";
            this.BtnAplicarSemSalvar.Text = "Aplicar sem salvar";
            this.pagSavarEAplicar.Controls.Add(this.BtnAplicarSemSalvar);
            this.ckAjustarNomesServidores.SetBounds(60, 300, 400, 20);
            this.ckAjustarNomesServidores.Name = "ckAjustarNomesServidores";
            this.ckAjustarNomesServidores.Text = "Ajustar os nomes dos servidores";
            this.pagSavarEAplicar.Controls.Add(this.ckAjustarNomesServidores);
            this.btnSalvarEAplicar.Click += new System.EventHandler(this.btnSalvarEAplicar_Click);
            this.BtnAplicarSemSalvar.Click += new System.EventHandler(this.BtnAplicarSemSalvar_Click);
            // 
            // pagDadosSalvarCfg
            // 
            this.label12.SetBounds(22, 80, 300, 20);
            this.label12.Name = "label12";
            this.label12.Text = "Nome da configuração";
            this.pagDadosSalvarCfg.Controls.Add(this.label12);
            this.txtDescricaoCfg.SetBounds(22, 102, 300, 20);
            this.txtDescricaoCfg.Name = "txtDescricaoCfg";
            this.pagDadosSalvarCfg.Controls.Add(this.txtDescricaoCfg);
            this.grpPastaCfg.SetBounds(22, 130, 540, 50);
            this.grpPastaCfg.Name = "grpPastaCfg";
            this.grpPastaCfg.Text = "Pasta";
            this.pagDadosSalvarCfg.Controls.Add(this.grpPastaCfg);
            this.lblPastaCfg.SetBounds(10, 20, 440, 20);
            this.lblPastaCfg.Name = "lblPastaCfg";
            this.lblPastaCfg.Text = "";
            this.grpPastaCfg.Controls.Add(this.lblPastaCfg);
            this.btnPesqPastaCfg.SetBounds(455, 17, 75, 25);
            this.btnPesqPastaCfg.Name = "btnPesqPastaCfg";
            this.btnPesqPastaCfg.Text = "...";
            this.grpPastaCfg.Controls.Add(this.btnPesqPastaCfg);
            this.grpOpcoesExportacao.SetBounds(22, 185, 540, 50);
            this.grpOpcoesExportacao.Name = "grpOpcoesExportacao";
            this.grpOpcoesExportacao.Text = "Exportar também";
            this.pagDadosSalvarCfg.Controls.Add(this.grpOpcoesExportacao);
            this.ckExportaBalanca.SetBounds(10, 20, 120, 20);
            this.ckExportaBalanca.Name = "ckExportaBalanca";
            this.ckExportaBalanca.Text = "Balanças";
            this.grpOpcoesExportacao.Controls.Add(this.ckExportaBalanca);
            this.ckExportaTeclado.SetBounds(135, 20, 120, 20);
            this.ckExportaTeclado.Name = "ckExportaTeclado";
            this.ckExportaTeclado.Text = "Teclados";
            this.grpOpcoesExportacao.Controls.Add(this.ckExportaTeclado);
            this.ckExportaMsgPromo.SetBounds(260, 20, 140, 20);
            this.ckExportaMsgPromo.Name = "ckExportaMsgPromo";
            this.ckExportaMsgPromo.Text = "Mensagens";
            this.grpOpcoesExportacao.Controls.Add(this.ckExportaMsgPromo);
            this.ckExportaAgendamento.SetBounds(405, 20, 130, 20);
            this.ckExportaAgendamento.Name = "ckExportaAgendamento";
            this.ckExportaAgendamento.Text = "Agendamentos";
            this.grpOpcoesExportacao.Controls.Add(this.ckExportaAgendamento);
            this.lblObs.SetBounds(22, 240, 300, 20);
            this.lblObs.Name = "lblObs";
            this.lblObs.Text = "Detalhes";
            this.pagDadosSalvarCfg.Controls.Add(this.lblObs);
            this.txtDetalhesCfg.SetBounds(22, 262, 540, 100);
            this.txtDetalhesCfg.Name = "txtDetalhesCfg";
            this.pagDadosSalvarCfg.Controls.Add(this.txtDetalhesCfg);
            this.txtDetalhesCfg.Multiline = true;
            this.btnPesqPastaCfg.Click += new System.EventHandler(this.btnPesqPastaCfg_Click);
            // 
            // pagLogExecucao
            // 
            this.label13.SetBounds(22, 80, 300, 20);
            this.label13.Name = "label13";
            this.label13.Text = "Log";
            this.pagLogExecucao.Controls.Add(this.label13);
            this.txtLog.SetBounds(22, 102, 540, 240);
            this.txtLog.Name = "txtLog";
            this.pagLogExecucao.Controls.Add(this.txtLog);
            this.lnkLog.SetBounds(22, 350, 300, 20);
            this.lnkLog.Name = "lnkLog";
            this.lnkLog.Text = "Abrir o log";
            this.pagLogExecucao.Controls.Add(this.lnkLog);
            this.txtLog.Multiline = true;
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lnkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // pagFim
            // 
            this.lblFim.SetBounds(22, 80, 540, 60);
            this.lblFim.Name = "lblFim";
            this.lblFim.Text = "O assistente foi concluído.";
            this.pagFim.Controls.Add(this.lblFim);
            this.lnkLogTelaFinal.SetBounds(22, 150, 300, 20);
            this.lnkLogTelaFinal.Name = "lnkLogTelaFinal";
            this.lnkLogTelaFinal.Text = "Abrir o log";
            this.pagFim.Controls.Add(this.lnkLogTelaFinal);
            this.lnkLogTelaFinal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLog_LinkClicked);
            // 
            // frWizardConfiguracao
            // 
            this.ClientSize = new System.Drawing.Size(574, 439);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frWizardConfiguracao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assistente de configuração{0}";
            this.Load += new System.EventHandler(this.frWizardConfiguracao_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frWizardConfiguracao_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frWizardConfiguracao_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

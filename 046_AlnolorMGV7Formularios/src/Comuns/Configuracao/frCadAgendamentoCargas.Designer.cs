namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadAgendamentoCargas
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gbTipoRecepcao = new System.Windows.Forms.GroupBox();
            btnSelecionar = new System.Windows.Forms.Button();
            gbItensSelecionados = new System.Windows.Forms.GroupBox();
            lbxItensSelecionados = new System.Windows.Forms.ListBox();
            rbListaBalancas = new Formularios.Controles.ValidacaoRadioButton();
            rbListaDepartamentos = new Formularios.Controles.ValidacaoRadioButton();
            rbTodasBalancas = new Formularios.Controles.ValidacaoRadioButton();
            lbCodigo = new System.Windows.Forms.Label();
            txtCodigo = new Formularios.Controles.ValidacaoTextBox();
            txtDescricao = new Formularios.Controles.ValidacaoTextBox();
            lbDescricao = new System.Windows.Forms.Label();
            ckAtivado = new Formularios.Controles.ValidacaoCheckBox();
            gbPeriodoExecucao = new System.Windows.Forms.GroupBox();
            btnSelecionarDias = new System.Windows.Forms.Button();
            rbPeriodoDiasEspecificos = new Formularios.Controles.ValidacaoRadioButton();
            FDataExecucao = new System.Windows.Forms.DateTimePicker();
            rbPeriodoDataEspecifica = new Formularios.Controles.ValidacaoRadioButton();
            rbPeriodoTodosDias = new Formularios.Controles.ValidacaoRadioButton();
            lbHorario = new System.Windows.Forms.Label();
            FHoraExecucao = new System.Windows.Forms.DateTimePicker();
            FAgendamentoNegocio = new Negocio.Persistencia.AgendamentoNegocio();
            FEstadoBotoesNavegacao = new Componentes.EstadoBotoesNavegacao();
            FInteirosProvedorValidacao = new Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            gbOpcoesTrasmissao = new System.Windows.Forms.GroupBox();
            pMidia = new System.Windows.Forms.TableLayoutPanel();
            rbOTMidiaAlterados = new Formularios.Controles.ValidacaoRadioButton();
            rbOTMidiaCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTMidiaNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbMidia = new System.Windows.Forms.Label();
            pCampoExtra4 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra4Alterados = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra4Completa = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra4NaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra4 = new System.Windows.Forms.Label();
            pCampoExtra3 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra3Alterados = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra3Completa = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra3NaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra3 = new System.Windows.Forms.Label();
            pSom = new System.Windows.Forms.TableLayoutPanel();
            rbOTSomAlterado = new Formularios.Controles.ValidacaoRadioButton();
            rbOTSomCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTSomNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            label2 = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            cbSelecionaTodosCompleto = new System.Windows.Forms.RadioButton();
            cbSelecionaTodosNao = new System.Windows.Forms.RadioButton();
            cbSelecionaTodosAlterados = new System.Windows.Forms.RadioButton();
            label1 = new System.Windows.Forms.Label();
            gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            txtNumeroTentativas = new Formularios.Controles.ValidacaoTextBox();
            lbNumeroTentativas = new System.Windows.Forms.Label();
            pOpcoesTransmissao = new System.Windows.Forms.TableLayoutPanel();
            lbAlterado = new System.Windows.Forms.Label();
            lbCompleta = new System.Windows.Forms.Label();
            lbNaoEnviar = new System.Windows.Forms.Label();
            pConfiguracao = new System.Windows.Forms.TableLayoutPanel();
            lbConfiguracao = new System.Windows.Forms.Label();
            rbOTConfiguracaoNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTConfiguracaoCompleta = new Formularios.Controles.ValidacaoRadioButton();
            pInformacaoExtra = new System.Windows.Forms.TableLayoutPanel();
            rbOTInfoExtraCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoExtraNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoExtraAlterados = new Formularios.Controles.ValidacaoRadioButton();
            lbInformacaoExtra = new System.Windows.Forms.Label();
            pTeclado = new System.Windows.Forms.TableLayoutPanel();
            rbOTTecladoCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTTecladoNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbTeclado = new System.Windows.Forms.Label();
            pMensagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTMensagemCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTMensagemNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbMensagem = new System.Windows.Forms.Label();
            pTextoGenerico = new System.Windows.Forms.TableLayoutPanel();
            rbOTTextoGenericoNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTTextoGenericoCompleta = new Formularios.Controles.ValidacaoRadioButton();
            lbTextoGenerico = new System.Windows.Forms.Label();
            pItem = new System.Windows.Forms.TableLayoutPanel();
            rbOTItemCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTItemNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbItem = new System.Windows.Forms.Label();
            rbOTItemAlterados = new Formularios.Controles.ValidacaoRadioButton();
            pInformacaoNutricional = new System.Windows.Forms.TableLayoutPanel();
            rbOTInfoNutricionalCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoNutricionalNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoNutricionalAlterados = new Formularios.Controles.ValidacaoRadioButton();
            lbInformacaoNutricional = new System.Windows.Forms.Label();
            pCampoExtra1 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra1Completa = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra1NaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra1Alterados = new Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra1 = new System.Windows.Forms.Label();
            pConservacao = new System.Windows.Forms.TableLayoutPanel();
            rbOTConservacaoCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTConservacaoNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTConservacaoAlterados = new Formularios.Controles.ValidacaoRadioButton();
            lbConservacao = new System.Windows.Forms.Label();
            pFracionador = new System.Windows.Forms.TableLayoutPanel();
            rbOTFracionadorCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTFracionadorNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTFracionadorAlterados = new Formularios.Controles.ValidacaoRadioButton();
            lbFracionador = new System.Windows.Forms.Label();
            pTara = new System.Windows.Forms.TableLayoutPanel();
            rbOTTaraCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTTaraNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbTara = new System.Windows.Forms.Label();
            pFornecedor = new System.Windows.Forms.TableLayoutPanel();
            rbOTFornecedorCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTFornecedorNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTFornecedorAlterados = new Formularios.Controles.ValidacaoRadioButton();
            lbFornecedor = new System.Windows.Forms.Label();
            pCampoExtra2 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra2Completa = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra2NaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra2Alterados = new Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra2 = new System.Windows.Forms.Label();
            pLimparImagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTLimparImagemCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTLimparImagemNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbLimparImagem = new System.Windows.Forms.Label();
            pImagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTImagemCompleta = new Formularios.Controles.ValidacaoRadioButton();
            rbOTImagemNaoEnviar = new Formularios.Controles.ValidacaoRadioButton();
            lbImagem = new System.Windows.Forms.Label();
            FProvedorErros = new System.Windows.Forms.ErrorProvider(components);
            ckSimultaneidade = new Formularios.Controles.ValidacaoCheckBox();
            pConsulta.SuspendLayout();
            pOrganizaBotoes.SuspendLayout();
            pTraducao.SuspendLayout();
            pPrincipal.SuspendLayout();
            gbTipoRecepcao.SuspendLayout();
            gbItensSelecionados.SuspendLayout();
            gbPeriodoExecucao.SuspendLayout();
            gbOpcoesTrasmissao.SuspendLayout();
            pMidia.SuspendLayout();
            pCampoExtra4.SuspendLayout();
            pCampoExtra3.SuspendLayout();
            pSom.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            gbTentativasComunicacao.SuspendLayout();
            pOpcoesTransmissao.SuspendLayout();
            pConfiguracao.SuspendLayout();
            pInformacaoExtra.SuspendLayout();
            pTeclado.SuspendLayout();
            pMensagem.SuspendLayout();
            pTextoGenerico.SuspendLayout();
            pItem.SuspendLayout();
            pInformacaoNutricional.SuspendLayout();
            pCampoExtra1.SuspendLayout();
            pConservacao.SuspendLayout();
            pFracionador.SuspendLayout();
            pTara.SuspendLayout();
            pFornecedor.SuspendLayout();
            pCampoExtra2.SuspendLayout();
            pLimparImagem.SuspendLayout();
            pImagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FProvedorErros).BeginInit();
            SuspendLayout();
            // 
            // navGeral
            // 
            navGeral.Cadastro = FAgendamentoNegocio;
            navGeral.ConfigBotoesNavegacao = FEstadoBotoesNavegacao;
            navGeral.EditControlado = txtCodigo;
            navGeral.Formulario = this;
            navGeral.Location = new System.Drawing.Point(939, 0);
            navGeral.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            navGeral.Size = new System.Drawing.Size(120, 643);
            navGeral.TabIndex = 0;
            navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            navGeral.KeyDown += new System.Windows.Forms.KeyEventHandler(this.navGeral_KeyDown);
            // 
            // pConsulta
            // 
            pConsulta.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pConsulta.Size = new System.Drawing.Size(1059, 60);
            pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            pOrganizaBotoes.Location = new System.Drawing.Point(587, 0);
            pOrganizaBotoes.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pOrganizaBotoes.TabIndex = 2;
            // 
            // btnConsultaComplexa
            // 
            btnConsultaComplexa.Location = new System.Drawing.Point(362, 16);
            btnConsultaComplexa.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            btnConsultaSimples.Location = new System.Drawing.Point(252, 16);
            btnConsultaSimples.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            pTraducao.Controls.Add(txtCodigo);
            pTraducao.Controls.Add(txtDescricao);
            pTraducao.Controls.Add(FHoraExecucao);
            pTraducao.Controls.Add(ckSimultaneidade);
            pTraducao.Controls.Add(gbOpcoesTrasmissao);
            pTraducao.Controls.Add(lbCodigo);
            pTraducao.Controls.Add(lbDescricao);
            pTraducao.Controls.Add(gbTipoRecepcao);
            pTraducao.Controls.Add(ckAtivado);
            pTraducao.Controls.Add(lbHorario);
            pTraducao.Controls.Add(gbPeriodoExecucao);
            pTraducao.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pTraducao.Size = new System.Drawing.Size(939, 643);
            pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            pPrincipal.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pPrincipal.Size = new System.Drawing.Size(1059, 680);
            // 
            // pContador
            // 
            pContador.Location = new System.Drawing.Point(0, 643);
            pContador.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            pContador.Size = new System.Drawing.Size(1059, 37);
            // 
            // txtCmpPesquisa
            // 
            txtCmpPesquisa.ExpressaoRegular = @"0?[1-9][0-9]*";
            txtCmpPesquisa.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            txtCmpPesquisa.MaxLength = 9;
            txtCmpPesquisa.Preset = Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtCmpPesquisa.ProvedorValidacao = FInteirosProvedorValidacao;
            txtCmpPesquisa.ShortcutsEnabled = false;
            txtCmpPesquisa.TabIndex = 1;
            txtCmpPesquisa.TagErro = 107500;
            // 
            // gbTipoRecepcao
            // 
            gbTipoRecepcao.Controls.Add(btnSelecionar);
            gbTipoRecepcao.Controls.Add(gbItensSelecionados);
            gbTipoRecepcao.Controls.Add(rbListaBalancas);
            gbTipoRecepcao.Controls.Add(rbListaDepartamentos);
            gbTipoRecepcao.Controls.Add(rbTodasBalancas);
            gbTipoRecepcao.Location = new System.Drawing.Point(9, 214);
            gbTipoRecepcao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbTipoRecepcao.Name = "gbTipoRecepcao";
            gbTipoRecepcao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbTipoRecepcao.Size = new System.Drawing.Size(331, 424);
            gbTipoRecepcao.TabIndex = 8;
            gbTipoRecepcao.TabStop = false;
            gbTipoRecepcao.Tag = "24001";
            gbTipoRecepcao.Text = "Tipo de EnvioXX";
            // 
            // btnSelecionar
            // 
            btnSelecionar.Enabled = false;
            btnSelecionar.Location = new System.Drawing.Point(19, 102);
            btnSelecionar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            btnSelecionar.Name = "btnSelecionar";
            btnSelecionar.Size = new System.Drawing.Size(239, 28);
            btnSelecionar.TabIndex = 3;
            btnSelecionar.Tag = "24002";
            btnSelecionar.Text = "Selecionar BalançasXX";
            btnSelecionar.UseVisualStyleBackColor = true;
            btnSelecionar.Click += new System.EventHandler(btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            gbItensSelecionados.Controls.Add(lbxItensSelecionados);
            gbItensSelecionados.Location = new System.Drawing.Point(7, 138);
            gbItensSelecionados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbItensSelecionados.Name = "gbItensSelecionados";
            gbItensSelecionados.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbItensSelecionados.Size = new System.Drawing.Size(311, 303);
            gbItensSelecionados.TabIndex = 4;
            gbItensSelecionados.TabStop = false;
            gbItensSelecionados.Tag = "24003";
            gbItensSelecionados.Text = "BalançasXX";
            // 
            // lbxItensSelecionados
            // 
            lbxItensSelecionados.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbxItensSelecionados.FormattingEnabled = true;
            lbxItensSelecionados.HorizontalScrollbar = true;
            lbxItensSelecionados.ItemHeight = 16;
            lbxItensSelecionados.Location = new System.Drawing.Point(8, 18);
            lbxItensSelecionados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            lbxItensSelecionados.Name = "lbxItensSelecionados";
            lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            lbxItensSelecionados.Size = new System.Drawing.Size(280, 244);
            lbxItensSelecionados.TabIndex = 0;
            lbxItensSelecionados.DataSourceChanged += new System.EventHandler(lbxItensSelecionados_DataSourceChanged);
            // 
            // rbListaBalancas
            // 
            rbListaBalancas.AutoSize = true;
            rbListaBalancas.ControleNavegacao = navGeral;
            rbListaBalancas.Location = new System.Drawing.Point(19, 78);
            rbListaBalancas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbListaBalancas.Name = "rbListaBalancas";
            rbListaBalancas.Size = new System.Drawing.Size(150, 20);
            rbListaBalancas.TabIndex = 2;
            rbListaBalancas.Tag = "24004";
            rbListaBalancas.Text = "Lista de balançasXX";
            rbListaBalancas.UseVisualStyleBackColor = true;
            rbListaBalancas.CheckedChanged += new System.EventHandler(rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            rbListaDepartamentos.AutoSize = true;
            rbListaDepartamentos.ControleNavegacao = navGeral;
            rbListaDepartamentos.Location = new System.Drawing.Point(19, 49);
            rbListaDepartamentos.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbListaDepartamentos.Name = "rbListaDepartamentos";
            rbListaDepartamentos.Size = new System.Drawing.Size(185, 20);
            rbListaDepartamentos.TabIndex = 1;
            rbListaDepartamentos.Tag = "24005";
            rbListaDepartamentos.Text = "Lista de departamentosXX";
            rbListaDepartamentos.UseVisualStyleBackColor = true;
            rbListaDepartamentos.CheckedChanged += new System.EventHandler(rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            rbTodasBalancas.AutoSize = true;
            rbTodasBalancas.Checked = true;
            rbTodasBalancas.ControleNavegacao = navGeral;
            rbTodasBalancas.Location = new System.Drawing.Point(19, 21);
            rbTodasBalancas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbTodasBalancas.Name = "rbTodasBalancas";
            rbTodasBalancas.Size = new System.Drawing.Size(161, 20);
            rbTodasBalancas.TabIndex = 0;
            rbTodasBalancas.TabStop = true;
            rbTodasBalancas.Tag = "24006";
            rbTodasBalancas.Text = "Todas as balançasXX";
            rbTodasBalancas.UseVisualStyleBackColor = true;
            rbTodasBalancas.CheckedChanged += new System.EventHandler(rbTodasBalancas_CheckedChanged);
            // 
            // lbCodigo
            // 
            lbCodigo.AutoSize = true;
            lbCodigo.Location = new System.Drawing.Point(5, 16);
            lbCodigo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCodigo.Name = "lbCodigo";
            lbCodigo.Size = new System.Drawing.Size(70, 16);
            lbCodigo.TabIndex = 0;
            lbCodigo.Tag = "24007";
            lbCodigo.Text = "Código:XX";
            // 
            // txtCodigo
            // 
            txtCodigo.BackColor = System.Drawing.SystemColors.Control;
            txtCodigo.ControleNavegacao = null;
            txtCodigo.ExpressaoRegular = "";
            txtCodigo.Location = new System.Drawing.Point(73, 11);
            txtCodigo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtCodigo.MaxLength = 0;
            txtCodigo.Name = "txtCodigo";
            txtCodigo.Obrigatorio = false;
            txtCodigo.Preset = Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtCodigo.ProvedorValidacao = null;
            txtCodigo.ReadOnly = true;
            txtCodigo.Size = new System.Drawing.Size(65, 22);
            txtCodigo.TabIndex = 0;
            txtCodigo.TagErro = 0;
            txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            txtDescricao.ControleNavegacao = navGeral;
            txtDescricao.ExpressaoRegular = "";
            txtDescricao.Location = new System.Drawing.Point(239, 11);
            txtDescricao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtDescricao.MaxLength = 255;
            txtDescricao.Name = "txtDescricao";
            txtDescricao.Obrigatorio = true;
            txtDescricao.Preset = Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            txtDescricao.ProvedorValidacao = null;
            txtDescricao.Size = new System.Drawing.Size(395, 22);
            txtDescricao.TabIndex = 2;
            txtDescricao.TagErro = 0;
            txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            lbDescricao.AutoSize = true;
            lbDescricao.Location = new System.Drawing.Point(159, 16);
            lbDescricao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbDescricao.Name = "lbDescricao";
            lbDescricao.Size = new System.Drawing.Size(88, 16);
            lbDescricao.TabIndex = 1;
            lbDescricao.Tag = "24008";
            lbDescricao.Text = "Descrição:XX";
            // 
            // ckAtivado
            // 
            ckAtivado.AutoSize = true;
            ckAtivado.ControleNavegacao = navGeral;
            ckAtivado.Location = new System.Drawing.Point(664, 14);
            ckAtivado.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            ckAtivado.Name = "ckAtivado";
            ckAtivado.Size = new System.Drawing.Size(91, 20);
            ckAtivado.TabIndex = 3;
            ckAtivado.Tag = "24009";
            ckAtivado.Text = "AtivadoXX";
            ckAtivado.UseVisualStyleBackColor = true;
            // 
            // gbPeriodoExecucao
            // 
            gbPeriodoExecucao.Controls.Add(btnSelecionarDias);
            gbPeriodoExecucao.Controls.Add(rbPeriodoDiasEspecificos);
            gbPeriodoExecucao.Controls.Add(FDataExecucao);
            gbPeriodoExecucao.Controls.Add(rbPeriodoDataEspecifica);
            gbPeriodoExecucao.Controls.Add(rbPeriodoTodosDias);
            gbPeriodoExecucao.Location = new System.Drawing.Point(9, 85);
            gbPeriodoExecucao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbPeriodoExecucao.Name = "gbPeriodoExecucao";
            gbPeriodoExecucao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbPeriodoExecucao.Size = new System.Drawing.Size(331, 125);
            gbPeriodoExecucao.TabIndex = 7;
            gbPeriodoExecucao.TabStop = false;
            gbPeriodoExecucao.Tag = "24010";
            gbPeriodoExecucao.Text = "Período de ExecuçãoXX";
            // 
            // btnSelecionarDias
            // 
            btnSelecionarDias.Location = new System.Drawing.Point(171, 80);
            btnSelecionarDias.Name = "btnSelecionarDias";
            btnSelecionarDias.Size = new System.Drawing.Size(154, 32);
            btnSelecionarDias.TabIndex = 4;
            btnSelecionarDias.Tag = "0017504";
            btnSelecionarDias.Text = "Selecionar DiasXX";
            btnSelecionarDias.UseVisualStyleBackColor = true;
            btnSelecionarDias.Visible = false;
            btnSelecionarDias.Click += new System.EventHandler(btnSelecionarDias_Click);
            // 
            // rbPeriodoDiasEspecificos
            // 
            rbPeriodoDiasEspecificos.AutoSize = true;
            rbPeriodoDiasEspecificos.Location = new System.Drawing.Point(17, 86);
            rbPeriodoDiasEspecificos.Name = "rbPeriodoDiasEspecificos";
            rbPeriodoDiasEspecificos.Size = new System.Drawing.Size(145, 20);
            rbPeriodoDiasEspecificos.TabIndex = 3;
            rbPeriodoDiasEspecificos.TabStop = true;
            rbPeriodoDiasEspecificos.Tag = "0017505";
            rbPeriodoDiasEspecificos.Text = "Dias EspecificosXX";
            rbPeriodoDiasEspecificos.UseVisualStyleBackColor = true;
            rbPeriodoDiasEspecificos.CheckedChanged += new System.EventHandler(rbPeriodoDiasEspecificos_CheckedChanged);
            // 
            // FDataExecucao
            // 
            FDataExecucao.CustomFormat = "dd/MM/yyyy";
            FDataExecucao.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            FDataExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            FDataExecucao.Location = new System.Drawing.Point(188, 56);
            FDataExecucao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            FDataExecucao.Name = "FDataExecucao";
            FDataExecucao.Size = new System.Drawing.Size(135, 22);
            FDataExecucao.TabIndex = 2;
            FDataExecucao.Visible = false;
            FDataExecucao.ValueChanged += new System.EventHandler(FDataExecucao_ValueChanged);
            // 
            // rbPeriodoDataEspecifica
            // 
            rbPeriodoDataEspecifica.AutoSize = true;
            rbPeriodoDataEspecifica.ControleNavegacao = navGeral;
            rbPeriodoDataEspecifica.Location = new System.Drawing.Point(17, 59);
            rbPeriodoDataEspecifica.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbPeriodoDataEspecifica.Name = "rbPeriodoDataEspecifica";
            rbPeriodoDataEspecifica.Size = new System.Drawing.Size(138, 20);
            rbPeriodoDataEspecifica.TabIndex = 1;
            rbPeriodoDataEspecifica.Tag = "24011";
            rbPeriodoDataEspecifica.Text = "Data específicaXX";
            rbPeriodoDataEspecifica.UseVisualStyleBackColor = true;
            rbPeriodoDataEspecifica.CheckedChanged += new System.EventHandler(rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // rbPeriodoTodosDias
            // 
            rbPeriodoTodosDias.AutoSize = true;
            rbPeriodoTodosDias.Checked = true;
            rbPeriodoTodosDias.ControleNavegacao = navGeral;
            rbPeriodoTodosDias.Location = new System.Drawing.Point(17, 30);
            rbPeriodoTodosDias.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbPeriodoTodosDias.Name = "rbPeriodoTodosDias";
            rbPeriodoTodosDias.Size = new System.Drawing.Size(131, 20);
            rbPeriodoTodosDias.TabIndex = 0;
            rbPeriodoTodosDias.TabStop = true;
            rbPeriodoTodosDias.Tag = "24012";
            rbPeriodoTodosDias.Text = "Todos os diasXX";
            rbPeriodoTodosDias.UseVisualStyleBackColor = true;
            rbPeriodoTodosDias.CheckedChanged += new System.EventHandler(rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // lbHorario
            // 
            lbHorario.AutoSize = true;
            lbHorario.Location = new System.Drawing.Point(5, 47);
            lbHorario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbHorario.Name = "lbHorario";
            lbHorario.Size = new System.Drawing.Size(189, 16);
            lbHorario.TabIndex = 5;
            lbHorario.Tag = "24013";
            lbHorario.Text = "Horário inicial da execução:XX";
            // 
            // FHoraExecucao
            // 
            FHoraExecucao.CustomFormat = "HH:mm";
            FHoraExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            FHoraExecucao.Location = new System.Drawing.Point(197, 43);
            FHoraExecucao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            FHoraExecucao.Name = "FHoraExecucao";
            FHoraExecucao.ShowUpDown = true;
            FHoraExecucao.Size = new System.Drawing.Size(71, 22);
            FHoraExecucao.TabIndex = 6;
            FHoraExecucao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            FHoraExecucao.ValueChanged += new System.EventHandler(FHoraExecucao_ValueChanged);
            // 
            // FAgendamentoNegocio
            // 
            FAgendamentoNegocio.Ativado = false;
            FAgendamentoNegocio.Balancas = null;
            FAgendamentoNegocio.CamposCadastro = "*";
            FAgendamentoNegocio.CamposListaRegistro = "*";
            FAgendamentoNegocio.Chave = "AGN_CODIGO";
            FAgendamentoNegocio.Codigo = "";
            FAgendamentoNegocio.CodigoMonitoramentoDonwload = null;
            FAgendamentoNegocio.Conexao = null;
            FAgendamentoNegocio.ConfComunicacaoTO = null;
            FAgendamentoNegocio.ControleTransacionalViaSQLTransaction = true;
            FAgendamentoNegocio.DataExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            FAgendamentoNegocio.DataFinal = new System.DateTime(0L);
            FAgendamentoNegocio.DataInicial = new System.DateTime(0L);
            FAgendamentoNegocio.Departamentos = null;
            FAgendamentoNegocio.Descricao = "";
            FAgendamentoNegocio.DiasEspecificos = null;
            FAgendamentoNegocio.Filtro = "CCO_CODIGO in (SELECT CCO_CODIGO FROM tbCfgComunicacao WHERE CCO_TIPO = 1)";
            FAgendamentoNegocio.GroupBy = null;
            FAgendamentoNegocio.HorarioInicialExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            FAgendamentoNegocio.IndiceAtual = "";
            FAgendamentoNegocio.InsertCampoIdentity = false;
            FAgendamentoNegocio.Join = null;
            FAgendamentoNegocio.ListaOpcoesComunicacao = null;
            FAgendamentoNegocio.LogErro = null;
            FAgendamentoNegocio.MensagemErroCadastro = null;
            FAgendamentoNegocio.NomeCampoSequencial = null;
            FAgendamentoNegocio.NovoRegistro = false;
            FAgendamentoNegocio.NumeroTentativas = 0;
            FAgendamentoNegocio.Ordem = "AGN_CODIGO";
            FAgendamentoNegocio.PeriodoExecucao = false;
            FAgendamentoNegocio.RealizaAuditoria = false;
            FAgendamentoNegocio.SalvarEmLote = false;
            FAgendamentoNegocio.Simultaneo = false;
            FAgendamentoNegocio.StringConexao = null;
            FAgendamentoNegocio.Tabela = "tbAgendamento";
            FAgendamentoNegocio.TabelaModoSupervisao = "";
            FAgendamentoNegocio.TabelaRegistrosEmLote = null;
            FAgendamentoNegocio.TrabalharDesconectado = true;
            FAgendamentoNegocio.Transaction = null;
            FAgendamentoNegocio.UltimaExcecao = null;
            FAgendamentoNegocio.UtilizaSP = false;
            FAgendamentoNegocio.ValorCampoSequencial = 0;
            FAgendamentoNegocio.VersaoAtualizacaoAutomatica = null;
            FAgendamentoNegocio.OnCadastroVazio += new System.EventHandler(FAgendamentoNegocio_OnCadastroVazio);
            FAgendamentoNegocio.OnDadoAtualizado += new System.EventHandler(FAgendamentoNegocio_OnDadoAtualizado);
            FAgendamentoNegocio.OnErroCadastro += new System.EventHandler(FAgendamentoNegocio_OnErroCadastro);
            FAgendamentoNegocio.OnErroConexao += new System.EventHandler(FAgendamentoNegocio_OnErroConexao);
            // 
            // FEstadoBotoesNavegacao
            // 
            FEstadoBotoesNavegacao.botaoAnterior = true;
            FEstadoBotoesNavegacao.botaoExcluir = true;
            FEstadoBotoesNavegacao.botaoIgnorar = true;
            FEstadoBotoesNavegacao.botaoInclusao = true;
            FEstadoBotoesNavegacao.botaoPrimeiro = true;
            FEstadoBotoesNavegacao.botaoProximo = true;
            FEstadoBotoesNavegacao.botaoSair = true;
            FEstadoBotoesNavegacao.botaoSalvar = true;
            FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // gbOpcoesTrasmissao
            // 
            gbOpcoesTrasmissao.Controls.Add(pMidia);
            gbOpcoesTrasmissao.Controls.Add(pCampoExtra4);
            gbOpcoesTrasmissao.Controls.Add(pCampoExtra3);
            gbOpcoesTrasmissao.Controls.Add(pSom);
            gbOpcoesTrasmissao.Controls.Add(tableLayoutPanel1);
            gbOpcoesTrasmissao.Controls.Add(gbTentativasComunicacao);
            gbOpcoesTrasmissao.Controls.Add(pOpcoesTransmissao);
            gbOpcoesTrasmissao.Controls.Add(pConfiguracao);
            gbOpcoesTrasmissao.Controls.Add(pInformacaoExtra);
            gbOpcoesTrasmissao.Controls.Add(pTeclado);
            gbOpcoesTrasmissao.Controls.Add(pMensagem);
            gbOpcoesTrasmissao.Controls.Add(pTextoGenerico);
            gbOpcoesTrasmissao.Controls.Add(pItem);
            gbOpcoesTrasmissao.Controls.Add(pInformacaoNutricional);
            gbOpcoesTrasmissao.Controls.Add(pCampoExtra1);
            gbOpcoesTrasmissao.Controls.Add(pConservacao);
            gbOpcoesTrasmissao.Controls.Add(pFracionador);
            gbOpcoesTrasmissao.Controls.Add(pTara);
            gbOpcoesTrasmissao.Controls.Add(pFornecedor);
            gbOpcoesTrasmissao.Controls.Add(pCampoExtra2);
            gbOpcoesTrasmissao.Controls.Add(pLimparImagem);
            gbOpcoesTrasmissao.Controls.Add(pImagem);
            gbOpcoesTrasmissao.Location = new System.Drawing.Point(348, 38);
            gbOpcoesTrasmissao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbOpcoesTrasmissao.Name = "gbOpcoesTrasmissao";
            gbOpcoesTrasmissao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbOpcoesTrasmissao.Size = new System.Drawing.Size(591, 602);
            gbOpcoesTrasmissao.TabIndex = 999;
            gbOpcoesTrasmissao.TabStop = false;
            gbOpcoesTrasmissao.Tag = "24015";
            gbOpcoesTrasmissao.Text = "Opções de TransmissãoXX";
            // 
            // pMidia
            // 
            pMidia.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pMidia.ColumnCount = 4;
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.Controls.Add(rbOTMidiaAlterados, 3, 0);
            pMidia.Controls.Add(rbOTMidiaCompleta, 2, 0);
            pMidia.Controls.Add(rbOTMidiaNaoEnviar, 1, 0);
            pMidia.Controls.Add(lbMidia, 0, 0);
            pMidia.Location = new System.Drawing.Point(12, 491);
            pMidia.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pMidia.Name = "pMidia";
            pMidia.RowCount = 1;
            pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            pMidia.Size = new System.Drawing.Size(573, 26);
            pMidia.TabIndex = 10022;
            // 
            // rbOTMidiaAlterados
            // 
            rbOTMidiaAlterados.AutoSize = true;
            rbOTMidiaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMidiaAlterados.ControleNavegacao = navGeral;
            rbOTMidiaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMidiaAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTMidiaAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTMidiaAlterados.Name = "rbOTMidiaAlterados";
            rbOTMidiaAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTMidiaAlterados.TabIndex = 2;
            rbOTMidiaAlterados.Tag = "";
            rbOTMidiaAlterados.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaCompleta
            // 
            rbOTMidiaCompleta.AutoSize = true;
            rbOTMidiaCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMidiaCompleta.ControleNavegacao = navGeral;
            rbOTMidiaCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMidiaCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTMidiaCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTMidiaCompleta.Name = "rbOTMidiaCompleta";
            rbOTMidiaCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTMidiaCompleta.TabIndex = 1;
            rbOTMidiaCompleta.Tag = "";
            rbOTMidiaCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaNaoEnviar
            // 
            rbOTMidiaNaoEnviar.AutoSize = true;
            rbOTMidiaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMidiaNaoEnviar.Checked = true;
            rbOTMidiaNaoEnviar.ControleNavegacao = navGeral;
            rbOTMidiaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMidiaNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTMidiaNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTMidiaNaoEnviar.Name = "rbOTMidiaNaoEnviar";
            rbOTMidiaNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTMidiaNaoEnviar.TabIndex = 10015;
            rbOTMidiaNaoEnviar.TabStop = true;
            rbOTMidiaNaoEnviar.Tag = "";
            rbOTMidiaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMidia
            // 
            lbMidia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMidia.AutoSize = true;
            lbMidia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMidia.Location = new System.Drawing.Point(85, 1);
            lbMidia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbMidia.Name = "lbMidia";
            lbMidia.Size = new System.Drawing.Size(59, 24);
            lbMidia.TabIndex = 0;
            lbMidia.Tag = "24042";
            lbMidia.Text = "MídiaXX";
            lbMidia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra4
            // 
            pCampoExtra4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pCampoExtra4.ColumnCount = 4;
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.Controls.Add(rbOTCampoExtra4Alterados, 3, 0);
            pCampoExtra4.Controls.Add(rbOTCampoExtra4Completa, 2, 0);
            pCampoExtra4.Controls.Add(rbOTCampoExtra4NaoEnviar, 1, 0);
            pCampoExtra4.Controls.Add(lbCampoExtra4, 0, 0);
            pCampoExtra4.Location = new System.Drawing.Point(12, 466);
            pCampoExtra4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pCampoExtra4.Name = "pCampoExtra4";
            pCampoExtra4.RowCount = 1;
            pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            pCampoExtra4.Size = new System.Drawing.Size(573, 26);
            pCampoExtra4.TabIndex = 10021;
            // 
            // rbOTCampoExtra4Alterados
            // 
            rbOTCampoExtra4Alterados.AutoSize = true;
            rbOTCampoExtra4Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Alterados.ControleNavegacao = navGeral;
            rbOTCampoExtra4Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4Alterados.Location = new System.Drawing.Point(461, 5);
            rbOTCampoExtra4Alterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra4Alterados.Name = "rbOTCampoExtra4Alterados";
            rbOTCampoExtra4Alterados.Size = new System.Drawing.Size(107, 16);
            rbOTCampoExtra4Alterados.TabIndex = 2;
            rbOTCampoExtra4Alterados.Tag = "";
            rbOTCampoExtra4Alterados.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4Completa
            // 
            rbOTCampoExtra4Completa.AutoSize = true;
            rbOTCampoExtra4Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Completa.ControleNavegacao = navGeral;
            rbOTCampoExtra4Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4Completa.Location = new System.Drawing.Point(347, 5);
            rbOTCampoExtra4Completa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra4Completa.Name = "rbOTCampoExtra4Completa";
            rbOTCampoExtra4Completa.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra4Completa.TabIndex = 1;
            rbOTCampoExtra4Completa.Tag = "";
            rbOTCampoExtra4Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4NaoEnviar
            // 
            rbOTCampoExtra4NaoEnviar.AutoSize = true;
            rbOTCampoExtra4NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4NaoEnviar.Checked = true;
            rbOTCampoExtra4NaoEnviar.ControleNavegacao = navGeral;
            rbOTCampoExtra4NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4NaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTCampoExtra4NaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra4NaoEnviar.Name = "rbOTCampoExtra4NaoEnviar";
            rbOTCampoExtra4NaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra4NaoEnviar.TabIndex = 10015;
            rbOTCampoExtra4NaoEnviar.TabStop = true;
            rbOTCampoExtra4NaoEnviar.Tag = "";
            rbOTCampoExtra4NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra4
            // 
            lbCampoExtra4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbCampoExtra4.AutoSize = true;
            lbCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra4.Location = new System.Drawing.Point(55, 1);
            lbCampoExtra4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCampoExtra4.Name = "lbCampoExtra4";
            lbCampoExtra4.Size = new System.Drawing.Size(118, 24);
            lbCampoExtra4.TabIndex = 0;
            lbCampoExtra4.Tag = "24041";
            lbCampoExtra4.Text = "Campo Extra 4XX";
            lbCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra3
            // 
            pCampoExtra3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pCampoExtra3.ColumnCount = 4;
            pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra3.Controls.Add(rbOTCampoExtra3Alterados, 3, 0);
            pCampoExtra3.Controls.Add(rbOTCampoExtra3Completa, 2, 0);
            pCampoExtra3.Controls.Add(rbOTCampoExtra3NaoEnviar, 1, 0);
            pCampoExtra3.Controls.Add(lbCampoExtra3, 0, 0);
            pCampoExtra3.Location = new System.Drawing.Point(12, 442);
            pCampoExtra3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pCampoExtra3.Name = "pCampoExtra3";
            pCampoExtra3.RowCount = 1;
            pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            pCampoExtra3.Size = new System.Drawing.Size(573, 26);
            pCampoExtra3.TabIndex = 10020;
            // 
            // rbOTCampoExtra3Alterados
            // 
            rbOTCampoExtra3Alterados.AutoSize = true;
            rbOTCampoExtra3Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Alterados.ControleNavegacao = navGeral;
            rbOTCampoExtra3Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3Alterados.Location = new System.Drawing.Point(461, 5);
            rbOTCampoExtra3Alterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra3Alterados.Name = "rbOTCampoExtra3Alterados";
            rbOTCampoExtra3Alterados.Size = new System.Drawing.Size(107, 16);
            rbOTCampoExtra3Alterados.TabIndex = 2;
            rbOTCampoExtra3Alterados.Tag = "";
            rbOTCampoExtra3Alterados.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3Completa
            // 
            rbOTCampoExtra3Completa.AutoSize = true;
            rbOTCampoExtra3Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Completa.ControleNavegacao = navGeral;
            rbOTCampoExtra3Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3Completa.Location = new System.Drawing.Point(347, 5);
            rbOTCampoExtra3Completa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra3Completa.Name = "rbOTCampoExtra3Completa";
            rbOTCampoExtra3Completa.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra3Completa.TabIndex = 1;
            rbOTCampoExtra3Completa.Tag = "";
            rbOTCampoExtra3Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3NaoEnviar
            // 
            rbOTCampoExtra3NaoEnviar.AutoSize = true;
            rbOTCampoExtra3NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3NaoEnviar.Checked = true;
            rbOTCampoExtra3NaoEnviar.ControleNavegacao = navGeral;
            rbOTCampoExtra3NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3NaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTCampoExtra3NaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra3NaoEnviar.Name = "rbOTCampoExtra3NaoEnviar";
            rbOTCampoExtra3NaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra3NaoEnviar.TabIndex = 10015;
            rbOTCampoExtra3NaoEnviar.TabStop = true;
            rbOTCampoExtra3NaoEnviar.Tag = "";
            rbOTCampoExtra3NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra3
            // 
            lbCampoExtra3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbCampoExtra3.AutoSize = true;
            lbCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra3.Location = new System.Drawing.Point(55, 1);
            lbCampoExtra3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCampoExtra3.Name = "lbCampoExtra3";
            lbCampoExtra3.Size = new System.Drawing.Size(118, 24);
            lbCampoExtra3.TabIndex = 0;
            lbCampoExtra3.Tag = "24040";
            lbCampoExtra3.Text = "Campo Extra 3XX";
            lbCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pSom
            // 
            pSom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pSom.ColumnCount = 4;
            pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pSom.Controls.Add(rbOTSomAlterado, 3, 0);
            pSom.Controls.Add(rbOTSomCompleta, 2, 0);
            pSom.Controls.Add(rbOTSomNaoEnviar, 1, 0);
            pSom.Controls.Add(label2, 0, 0);
            pSom.Location = new System.Drawing.Point(12, 417);
            pSom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pSom.Name = "pSom";
            pSom.RowCount = 1;
            pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            pSom.Size = new System.Drawing.Size(573, 26);
            pSom.TabIndex = 19;
            // 
            // rbOTSomAlterado
            // 
            rbOTSomAlterado.AutoSize = true;
            rbOTSomAlterado.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomAlterado.ControleNavegacao = navGeral;
            rbOTSomAlterado.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomAlterado.Location = new System.Drawing.Point(461, 5);
            rbOTSomAlterado.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTSomAlterado.Name = "rbOTSomAlterado";
            rbOTSomAlterado.Size = new System.Drawing.Size(107, 16);
            rbOTSomAlterado.TabIndex = 2;
            rbOTSomAlterado.Tag = "";
            rbOTSomAlterado.UseVisualStyleBackColor = true;
            // 
            // rbOTSomCompleta
            // 
            rbOTSomCompleta.AutoSize = true;
            rbOTSomCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomCompleta.ControleNavegacao = navGeral;
            rbOTSomCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTSomCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTSomCompleta.Name = "rbOTSomCompleta";
            rbOTSomCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTSomCompleta.TabIndex = 1;
            rbOTSomCompleta.Tag = "";
            rbOTSomCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTSomNaoEnviar
            // 
            rbOTSomNaoEnviar.AutoSize = true;
            rbOTSomNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomNaoEnviar.Checked = true;
            rbOTSomNaoEnviar.ControleNavegacao = navGeral;
            rbOTSomNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTSomNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTSomNaoEnviar.Name = "rbOTSomNaoEnviar";
            rbOTSomNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTSomNaoEnviar.TabIndex = 10015;
            rbOTSomNaoEnviar.TabStop = true;
            rbOTSomNaoEnviar.Tag = "";
            rbOTSomNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(87, 1);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(54, 24);
            label2.TabIndex = 0;
            label2.Tag = "115346";
            label2.Text = "SomXX";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosCompleto, 0, 0);
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosNao, 0, 0);
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosAlterados, 1, 0);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 517);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel1.Size = new System.Drawing.Size(573, 26);
            tableLayoutPanel1.TabIndex = 16;
            // 
            // cbSelecionaTodosCompleto
            // 
            cbSelecionaTodosCompleto.AutoSize = true;
            cbSelecionaTodosCompleto.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosCompleto.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosCompleto.Location = new System.Drawing.Point(347, 5);
            cbSelecionaTodosCompleto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbSelecionaTodosCompleto.Name = "cbSelecionaTodosCompleto";
            cbSelecionaTodosCompleto.Size = new System.Drawing.Size(105, 16);
            cbSelecionaTodosCompleto.TabIndex = 8;
            cbSelecionaTodosCompleto.TabStop = true;
            cbSelecionaTodosCompleto.Text = " ";
            cbSelecionaTodosCompleto.UseVisualStyleBackColor = true;
            cbSelecionaTodosCompleto.CheckedChanged += new System.EventHandler(cbSelecionaTodosCompleto_CheckedChanged);
            // 
            // cbSelecionaTodosNao
            // 
            cbSelecionaTodosNao.AutoSize = true;
            cbSelecionaTodosNao.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosNao.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosNao.Location = new System.Drawing.Point(233, 5);
            cbSelecionaTodosNao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbSelecionaTodosNao.Name = "cbSelecionaTodosNao";
            cbSelecionaTodosNao.Size = new System.Drawing.Size(105, 16);
            cbSelecionaTodosNao.TabIndex = 10016;
            cbSelecionaTodosNao.TabStop = true;
            cbSelecionaTodosNao.Text = " ";
            cbSelecionaTodosNao.UseVisualStyleBackColor = true;
            cbSelecionaTodosNao.CheckedChanged += new System.EventHandler(cbSelecionaTodosNao_CheckedChanged);
            // 
            // cbSelecionaTodosAlterados
            // 
            cbSelecionaTodosAlterados.AutoSize = true;
            cbSelecionaTodosAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosAlterados.Location = new System.Drawing.Point(461, 5);
            cbSelecionaTodosAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            cbSelecionaTodosAlterados.Name = "cbSelecionaTodosAlterados";
            cbSelecionaTodosAlterados.Size = new System.Drawing.Size(107, 16);
            cbSelecionaTodosAlterados.TabIndex = 6;
            cbSelecionaTodosAlterados.TabStop = true;
            cbSelecionaTodosAlterados.Text = " ";
            cbSelecionaTodosAlterados.UseVisualStyleBackColor = true;
            cbSelecionaTodosAlterados.CheckedChanged += new System.EventHandler(cbSelecionaTodosAlterados_CheckedChanged);
            // 
            // label1
            // 
            label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(48, 1);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(132, 24);
            label1.TabIndex = 0;
            label1.Tag = "24501";
            label1.Text = "Selecionar todosXX";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTentativasComunicacao
            // 
            gbTentativasComunicacao.Controls.Add(txtNumeroTentativas);
            gbTentativasComunicacao.Controls.Add(lbNumeroTentativas);
            gbTentativasComunicacao.Location = new System.Drawing.Point(12, 544);
            gbTentativasComunicacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            gbTentativasComunicacao.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            gbTentativasComunicacao.Size = new System.Drawing.Size(573, 50);
            gbTentativasComunicacao.TabIndex = 0;
            gbTentativasComunicacao.TabStop = false;
            gbTentativasComunicacao.Tag = "22035";
            gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            txtNumeroTentativas.ControleNavegacao = navGeral;
            txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            txtNumeroTentativas.Location = new System.Drawing.Point(353, 20);
            txtNumeroTentativas.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            txtNumeroTentativas.MaxLength = 2;
            txtNumeroTentativas.Name = "txtNumeroTentativas";
            txtNumeroTentativas.Obrigatorio = true;
            txtNumeroTentativas.Preset = Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            txtNumeroTentativas.ProvedorValidacao = FInteirosProvedorValidacao;
            txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtNumeroTentativas.Size = new System.Drawing.Size(36, 22);
            txtNumeroTentativas.TabIndex = 1;
            txtNumeroTentativas.TagErro = 0;
            txtNumeroTentativas.Text = "5";
            txtNumeroTentativas.ValidaEmTempoDeDigitacao = true;
            // 
            // lbNumeroTentativas
            // 
            lbNumeroTentativas.AutoSize = true;
            lbNumeroTentativas.Location = new System.Drawing.Point(4, 25);
            lbNumeroTentativas.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbNumeroTentativas.Name = "lbNumeroTentativas";
            lbNumeroTentativas.Size = new System.Drawing.Size(346, 16);
            lbNumeroTentativas.TabIndex = 0;
            lbNumeroTentativas.Tag = "22036";
            lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // pOpcoesTransmissao
            // 
            pOpcoesTransmissao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pOpcoesTransmissao.ColumnCount = 4;
            pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pOpcoesTransmissao.Controls.Add(lbAlterado, 3, 0);
            pOpcoesTransmissao.Controls.Add(lbCompleta, 2, 0);
            pOpcoesTransmissao.Controls.Add(lbNaoEnviar, 1, 0);
            pOpcoesTransmissao.Location = new System.Drawing.Point(12, 23);
            pOpcoesTransmissao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pOpcoesTransmissao.Name = "pOpcoesTransmissao";
            pOpcoesTransmissao.RowCount = 1;
            pOpcoesTransmissao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pOpcoesTransmissao.Size = new System.Drawing.Size(573, 26);
            pOpcoesTransmissao.TabIndex = 0;
            // 
            // lbAlterado
            // 
            lbAlterado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbAlterado.AutoSize = true;
            lbAlterado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAlterado.Location = new System.Drawing.Point(466, 1);
            lbAlterado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbAlterado.Name = "lbAlterado";
            lbAlterado.Size = new System.Drawing.Size(97, 24);
            lbAlterado.TabIndex = 2;
            lbAlterado.Tag = "24016";
            lbAlterado.Text = "AlteradosXX";
            lbAlterado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCompleta
            // 
            lbCompleta.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbCompleta.AutoSize = true;
            lbCompleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCompleta.Location = new System.Drawing.Point(352, 1);
            lbCompleta.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCompleta.Name = "lbCompleta";
            lbCompleta.Size = new System.Drawing.Size(95, 24);
            lbCompleta.TabIndex = 1;
            lbCompleta.Tag = "24017";
            lbCompleta.Text = "CompletaXX";
            lbCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNaoEnviar
            // 
            lbNaoEnviar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbNaoEnviar.AutoSize = true;
            lbNaoEnviar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbNaoEnviar.Location = new System.Drawing.Point(249, 1);
            lbNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbNaoEnviar.Name = "lbNaoEnviar";
            lbNaoEnviar.Size = new System.Drawing.Size(73, 24);
            lbNaoEnviar.TabIndex = 0;
            lbNaoEnviar.Tag = "24018";
            lbNaoEnviar.Text = "Não enviarXX";
            lbNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pConfiguracao
            // 
            pConfiguracao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pConfiguracao.ColumnCount = 4;
            pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConfiguracao.Controls.Add(lbConfiguracao, 0, 0);
            pConfiguracao.Controls.Add(rbOTConfiguracaoNaoEnviar, 1, 0);
            pConfiguracao.Controls.Add(rbOTConfiguracaoCompleta, 2, 0);
            pConfiguracao.Location = new System.Drawing.Point(12, 48);
            pConfiguracao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pConfiguracao.Name = "pConfiguracao";
            pConfiguracao.RowCount = 1;
            pConfiguracao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pConfiguracao.Size = new System.Drawing.Size(573, 26);
            pConfiguracao.TabIndex = 1;
            // 
            // lbConfiguracao
            // 
            lbConfiguracao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbConfiguracao.AutoSize = true;
            lbConfiguracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbConfiguracao.Location = new System.Drawing.Point(59, 1);
            lbConfiguracao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbConfiguracao.Name = "lbConfiguracao";
            lbConfiguracao.Size = new System.Drawing.Size(110, 24);
            lbConfiguracao.TabIndex = 0;
            lbConfiguracao.Tag = "24019";
            lbConfiguracao.Text = "ConfiguraçãoXX";
            lbConfiguracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTConfiguracaoNaoEnviar
            // 
            rbOTConfiguracaoNaoEnviar.AutoSize = true;
            rbOTConfiguracaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoNaoEnviar.Checked = true;
            rbOTConfiguracaoNaoEnviar.ControleNavegacao = navGeral;
            rbOTConfiguracaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConfiguracaoNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTConfiguracaoNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTConfiguracaoNaoEnviar.Name = "rbOTConfiguracaoNaoEnviar";
            rbOTConfiguracaoNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTConfiguracaoNaoEnviar.TabIndex = 10001;
            rbOTConfiguracaoNaoEnviar.TabStop = true;
            rbOTConfiguracaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConfiguracaoCompleta
            // 
            rbOTConfiguracaoCompleta.AutoSize = true;
            rbOTConfiguracaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoCompleta.ControleNavegacao = navGeral;
            rbOTConfiguracaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConfiguracaoCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTConfiguracaoCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTConfiguracaoCompleta.Name = "rbOTConfiguracaoCompleta";
            rbOTConfiguracaoCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTConfiguracaoCompleta.TabIndex = 2;
            rbOTConfiguracaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoCompleta.UseVisualStyleBackColor = true;
            // 
            // pInformacaoExtra
            // 
            pInformacaoExtra.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pInformacaoExtra.ColumnCount = 4;
            pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoExtra.Controls.Add(rbOTInfoExtraCompleta, 0, 0);
            pInformacaoExtra.Controls.Add(rbOTInfoExtraNaoEnviar, 0, 0);
            pInformacaoExtra.Controls.Add(rbOTInfoExtraAlterados, 1, 0);
            pInformacaoExtra.Controls.Add(lbInformacaoExtra, 0, 0);
            pInformacaoExtra.Location = new System.Drawing.Point(12, 171);
            pInformacaoExtra.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pInformacaoExtra.Name = "pInformacaoExtra";
            pInformacaoExtra.RowCount = 1;
            pInformacaoExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pInformacaoExtra.Size = new System.Drawing.Size(573, 26);
            pInformacaoExtra.TabIndex = 6;
            // 
            // rbOTInfoExtraCompleta
            // 
            rbOTInfoExtraCompleta.AutoSize = true;
            rbOTInfoExtraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraCompleta.ControleNavegacao = navGeral;
            rbOTInfoExtraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTInfoExtraCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoExtraCompleta.Name = "rbOTInfoExtraCompleta";
            rbOTInfoExtraCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTInfoExtraCompleta.TabIndex = 2;
            rbOTInfoExtraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraNaoEnviar
            // 
            rbOTInfoExtraNaoEnviar.AutoSize = true;
            rbOTInfoExtraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraNaoEnviar.Checked = true;
            rbOTInfoExtraNaoEnviar.ControleNavegacao = navGeral;
            rbOTInfoExtraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTInfoExtraNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoExtraNaoEnviar.Name = "rbOTInfoExtraNaoEnviar";
            rbOTInfoExtraNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTInfoExtraNaoEnviar.TabIndex = 10005;
            rbOTInfoExtraNaoEnviar.TabStop = true;
            rbOTInfoExtraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraAlterados
            // 
            rbOTInfoExtraAlterados.AutoSize = true;
            rbOTInfoExtraAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraAlterados.ControleNavegacao = navGeral;
            rbOTInfoExtraAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTInfoExtraAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoExtraAlterados.Name = "rbOTInfoExtraAlterados";
            rbOTInfoExtraAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTInfoExtraAlterados.TabIndex = 3;
            rbOTInfoExtraAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoExtra
            // 
            lbInformacaoExtra.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbInformacaoExtra.AutoSize = true;
            lbInformacaoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbInformacaoExtra.Location = new System.Drawing.Point(48, 1);
            lbInformacaoExtra.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbInformacaoExtra.Name = "lbInformacaoExtra";
            lbInformacaoExtra.Size = new System.Drawing.Size(132, 24);
            lbInformacaoExtra.TabIndex = 0;
            lbInformacaoExtra.Tag = "24020";
            lbInformacaoExtra.Text = "Informação ExtraXX";
            lbInformacaoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTeclado
            // 
            pTeclado.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pTeclado.ColumnCount = 4;
            pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTeclado.Controls.Add(rbOTTecladoCompleta, 0, 0);
            pTeclado.Controls.Add(rbOTTecladoNaoEnviar, 0, 0);
            pTeclado.Controls.Add(lbTeclado, 0, 0);
            pTeclado.Location = new System.Drawing.Point(12, 146);
            pTeclado.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pTeclado.Name = "pTeclado";
            pTeclado.RowCount = 1;
            pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            pTeclado.Size = new System.Drawing.Size(573, 26);
            pTeclado.TabIndex = 5;
            // 
            // rbOTTecladoCompleta
            // 
            rbOTTecladoCompleta.AutoSize = true;
            rbOTTecladoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoCompleta.ControleNavegacao = navGeral;
            rbOTTecladoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTecladoCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTTecladoCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTecladoCompleta.Name = "rbOTTecladoCompleta";
            rbOTTecladoCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTTecladoCompleta.TabIndex = 2;
            rbOTTecladoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTecladoNaoEnviar
            // 
            rbOTTecladoNaoEnviar.AutoSize = true;
            rbOTTecladoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoNaoEnviar.Checked = true;
            rbOTTecladoNaoEnviar.ControleNavegacao = navGeral;
            rbOTTecladoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTecladoNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTTecladoNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTecladoNaoEnviar.Name = "rbOTTecladoNaoEnviar";
            rbOTTecladoNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTTecladoNaoEnviar.TabIndex = 10004;
            rbOTTecladoNaoEnviar.TabStop = true;
            rbOTTecladoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTeclado
            // 
            lbTeclado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbTeclado.AutoSize = true;
            lbTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTeclado.Location = new System.Drawing.Point(76, 1);
            lbTeclado.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbTeclado.Name = "lbTeclado";
            lbTeclado.Size = new System.Drawing.Size(77, 24);
            lbTeclado.TabIndex = 0;
            lbTeclado.Tag = "24021";
            lbTeclado.Text = "TecladoXX";
            lbTeclado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMensagem
            // 
            pMensagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pMensagem.ColumnCount = 4;
            pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMensagem.Controls.Add(rbOTMensagemCompleta, 0, 0);
            pMensagem.Controls.Add(rbOTMensagemNaoEnviar, 0, 0);
            pMensagem.Controls.Add(lbMensagem, 0, 0);
            pMensagem.Location = new System.Drawing.Point(12, 122);
            pMensagem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pMensagem.Name = "pMensagem";
            pMensagem.RowCount = 1;
            pMensagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pMensagem.Size = new System.Drawing.Size(573, 26);
            pMensagem.TabIndex = 4;
            // 
            // rbOTMensagemCompleta
            // 
            rbOTMensagemCompleta.AutoSize = true;
            rbOTMensagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemCompleta.ControleNavegacao = navGeral;
            rbOTMensagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMensagemCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTMensagemCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTMensagemCompleta.Name = "rbOTMensagemCompleta";
            rbOTMensagemCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTMensagemCompleta.TabIndex = 2;
            rbOTMensagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMensagemNaoEnviar
            // 
            rbOTMensagemNaoEnviar.AutoSize = true;
            rbOTMensagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemNaoEnviar.Checked = true;
            rbOTMensagemNaoEnviar.ControleNavegacao = navGeral;
            rbOTMensagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMensagemNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTMensagemNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTMensagemNaoEnviar.Name = "rbOTMensagemNaoEnviar";
            rbOTMensagemNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTMensagemNaoEnviar.TabIndex = 10003;
            rbOTMensagemNaoEnviar.TabStop = true;
            rbOTMensagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMensagem
            // 
            lbMensagem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbMensagem.AutoSize = true;
            lbMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMensagem.Location = new System.Drawing.Point(67, 1);
            lbMensagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbMensagem.Name = "lbMensagem";
            lbMensagem.Size = new System.Drawing.Size(95, 24);
            lbMensagem.TabIndex = 0;
            lbMensagem.Tag = "24022";
            lbMensagem.Text = "MensagemXX";
            lbMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTextoGenerico
            // 
            pTextoGenerico.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pTextoGenerico.ColumnCount = 4;
            pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTextoGenerico.Controls.Add(rbOTTextoGenericoNaoEnviar, 1, 0);
            pTextoGenerico.Controls.Add(rbOTTextoGenericoCompleta, 2, 0);
            pTextoGenerico.Controls.Add(lbTextoGenerico, 0, 0);
            pTextoGenerico.Location = new System.Drawing.Point(12, 97);
            pTextoGenerico.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pTextoGenerico.Name = "pTextoGenerico";
            pTextoGenerico.RowCount = 1;
            pTextoGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTextoGenerico.Size = new System.Drawing.Size(573, 26);
            pTextoGenerico.TabIndex = 3;
            // 
            // rbOTTextoGenericoNaoEnviar
            // 
            rbOTTextoGenericoNaoEnviar.AutoSize = true;
            rbOTTextoGenericoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoNaoEnviar.Checked = true;
            rbOTTextoGenericoNaoEnviar.ControleNavegacao = navGeral;
            rbOTTextoGenericoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTextoGenericoNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTTextoGenericoNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTextoGenericoNaoEnviar.Name = "rbOTTextoGenericoNaoEnviar";
            rbOTTextoGenericoNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTTextoGenericoNaoEnviar.TabIndex = 10002;
            rbOTTextoGenericoNaoEnviar.TabStop = true;
            rbOTTextoGenericoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTTextoGenericoCompleta
            // 
            rbOTTextoGenericoCompleta.AutoSize = true;
            rbOTTextoGenericoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoCompleta.ControleNavegacao = navGeral;
            rbOTTextoGenericoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTextoGenericoCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTTextoGenericoCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTextoGenericoCompleta.Name = "rbOTTextoGenericoCompleta";
            rbOTTextoGenericoCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTTextoGenericoCompleta.TabIndex = 2;
            rbOTTextoGenericoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoCompleta.UseVisualStyleBackColor = true;
            // 
            // lbTextoGenerico
            // 
            lbTextoGenerico.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbTextoGenerico.AutoSize = true;
            lbTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTextoGenerico.Location = new System.Drawing.Point(53, 1);
            lbTextoGenerico.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbTextoGenerico.Name = "lbTextoGenerico";
            lbTextoGenerico.Size = new System.Drawing.Size(123, 24);
            lbTextoGenerico.TabIndex = 0;
            lbTextoGenerico.Tag = "24023";
            lbTextoGenerico.Text = "Texto GenéricoXX";
            lbTextoGenerico.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pItem
            // 
            pItem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pItem.ColumnCount = 4;
            pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pItem.Controls.Add(rbOTItemCompleta, 2, 0);
            pItem.Controls.Add(rbOTItemNaoEnviar, 1, 0);
            pItem.Controls.Add(lbItem, 0, 0);
            pItem.Controls.Add(rbOTItemAlterados, 3, 0);
            pItem.Location = new System.Drawing.Point(12, 73);
            pItem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pItem.Name = "pItem";
            pItem.RowCount = 1;
            pItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pItem.Size = new System.Drawing.Size(573, 26);
            pItem.TabIndex = 2;
            // 
            // rbOTItemCompleta
            // 
            rbOTItemCompleta.AutoSize = true;
            rbOTItemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemCompleta.ControleNavegacao = navGeral;
            rbOTItemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTItemCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTItemCompleta.Name = "rbOTItemCompleta";
            rbOTItemCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTItemCompleta.TabIndex = 2;
            rbOTItemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTItemNaoEnviar
            // 
            rbOTItemNaoEnviar.AutoSize = true;
            rbOTItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemNaoEnviar.Checked = true;
            rbOTItemNaoEnviar.ControleNavegacao = navGeral;
            rbOTItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTItemNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTItemNaoEnviar.Name = "rbOTItemNaoEnviar";
            rbOTItemNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTItemNaoEnviar.TabIndex = 10002;
            rbOTItemNaoEnviar.TabStop = true;
            rbOTItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbItem
            // 
            lbItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbItem.AutoSize = true;
            lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbItem.Location = new System.Drawing.Point(88, 1);
            lbItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbItem.Name = "lbItem";
            lbItem.Size = new System.Drawing.Size(52, 24);
            lbItem.TabIndex = 0;
            lbItem.Tag = "24024";
            lbItem.Text = "ItemXX";
            lbItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTItemAlterados
            // 
            rbOTItemAlterados.AutoSize = true;
            rbOTItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemAlterados.ControleNavegacao = navGeral;
            rbOTItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTItemAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTItemAlterados.Name = "rbOTItemAlterados";
            rbOTItemAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTItemAlterados.TabIndex = 3;
            rbOTItemAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemAlterados.UseVisualStyleBackColor = true;
            // 
            // pInformacaoNutricional
            // 
            pInformacaoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pInformacaoNutricional.ColumnCount = 4;
            pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pInformacaoNutricional.Controls.Add(rbOTInfoNutricionalCompleta, 0, 0);
            pInformacaoNutricional.Controls.Add(rbOTInfoNutricionalNaoEnviar, 0, 0);
            pInformacaoNutricional.Controls.Add(rbOTInfoNutricionalAlterados, 1, 0);
            pInformacaoNutricional.Controls.Add(lbInformacaoNutricional, 0, 0);
            pInformacaoNutricional.Location = new System.Drawing.Point(12, 196);
            pInformacaoNutricional.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pInformacaoNutricional.Name = "pInformacaoNutricional";
            pInformacaoNutricional.RowCount = 1;
            pInformacaoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pInformacaoNutricional.Size = new System.Drawing.Size(573, 26);
            pInformacaoNutricional.TabIndex = 7;
            // 
            // rbOTInfoNutricionalCompleta
            // 
            rbOTInfoNutricionalCompleta.AutoSize = true;
            rbOTInfoNutricionalCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalCompleta.ControleNavegacao = navGeral;
            rbOTInfoNutricionalCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTInfoNutricionalCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoNutricionalCompleta.Name = "rbOTInfoNutricionalCompleta";
            rbOTInfoNutricionalCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTInfoNutricionalCompleta.TabIndex = 2;
            rbOTInfoNutricionalCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalNaoEnviar
            // 
            rbOTInfoNutricionalNaoEnviar.AutoSize = true;
            rbOTInfoNutricionalNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalNaoEnviar.Checked = true;
            rbOTInfoNutricionalNaoEnviar.ControleNavegacao = navGeral;
            rbOTInfoNutricionalNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTInfoNutricionalNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoNutricionalNaoEnviar.Name = "rbOTInfoNutricionalNaoEnviar";
            rbOTInfoNutricionalNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTInfoNutricionalNaoEnviar.TabIndex = 10006;
            rbOTInfoNutricionalNaoEnviar.TabStop = true;
            rbOTInfoNutricionalNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalAlterados
            // 
            rbOTInfoNutricionalAlterados.AutoSize = true;
            rbOTInfoNutricionalAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalAlterados.ControleNavegacao = navGeral;
            rbOTInfoNutricionalAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTInfoNutricionalAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTInfoNutricionalAlterados.Name = "rbOTInfoNutricionalAlterados";
            rbOTInfoNutricionalAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTInfoNutricionalAlterados.TabIndex = 3;
            rbOTInfoNutricionalAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoNutricional
            // 
            lbInformacaoNutricional.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbInformacaoNutricional.AutoSize = true;
            lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbInformacaoNutricional.Location = new System.Drawing.Point(31, 1);
            lbInformacaoNutricional.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            lbInformacaoNutricional.Size = new System.Drawing.Size(167, 24);
            lbInformacaoNutricional.TabIndex = 0;
            lbInformacaoNutricional.Tag = "24025";
            lbInformacaoNutricional.Text = "Informação NutricionalXX";
            lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra1
            // 
            pCampoExtra1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pCampoExtra1.ColumnCount = 4;
            pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra1.Controls.Add(rbOTCampoExtra1Completa, 0, 0);
            pCampoExtra1.Controls.Add(rbOTCampoExtra1NaoEnviar, 0, 0);
            pCampoExtra1.Controls.Add(rbOTCampoExtra1Alterados, 1, 0);
            pCampoExtra1.Controls.Add(lbCampoExtra1, 0, 0);
            pCampoExtra1.Location = new System.Drawing.Point(12, 319);
            pCampoExtra1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pCampoExtra1.Name = "pCampoExtra1";
            pCampoExtra1.RowCount = 1;
            pCampoExtra1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra1.Size = new System.Drawing.Size(573, 26);
            pCampoExtra1.TabIndex = 12;
            // 
            // rbOTCampoExtra1Completa
            // 
            rbOTCampoExtra1Completa.AutoSize = true;
            rbOTCampoExtra1Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Completa.ControleNavegacao = navGeral;
            rbOTCampoExtra1Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1Completa.Location = new System.Drawing.Point(347, 5);
            rbOTCampoExtra1Completa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra1Completa.Name = "rbOTCampoExtra1Completa";
            rbOTCampoExtra1Completa.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra1Completa.TabIndex = 2;
            rbOTCampoExtra1Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1NaoEnviar
            // 
            rbOTCampoExtra1NaoEnviar.AutoSize = true;
            rbOTCampoExtra1NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1NaoEnviar.Checked = true;
            rbOTCampoExtra1NaoEnviar.ControleNavegacao = navGeral;
            rbOTCampoExtra1NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1NaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTCampoExtra1NaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra1NaoEnviar.Name = "rbOTCampoExtra1NaoEnviar";
            rbOTCampoExtra1NaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra1NaoEnviar.TabIndex = 10011;
            rbOTCampoExtra1NaoEnviar.TabStop = true;
            rbOTCampoExtra1NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1Alterados
            // 
            rbOTCampoExtra1Alterados.AutoSize = true;
            rbOTCampoExtra1Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Alterados.ControleNavegacao = navGeral;
            rbOTCampoExtra1Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1Alterados.Location = new System.Drawing.Point(461, 5);
            rbOTCampoExtra1Alterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra1Alterados.Name = "rbOTCampoExtra1Alterados";
            rbOTCampoExtra1Alterados.Size = new System.Drawing.Size(107, 16);
            rbOTCampoExtra1Alterados.TabIndex = 3;
            rbOTCampoExtra1Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra1
            // 
            lbCampoExtra1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbCampoExtra1.AutoSize = true;
            lbCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra1.Location = new System.Drawing.Point(55, 1);
            lbCampoExtra1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCampoExtra1.Name = "lbCampoExtra1";
            lbCampoExtra1.Size = new System.Drawing.Size(118, 24);
            lbCampoExtra1.TabIndex = 0;
            lbCampoExtra1.Tag = "24026";
            lbCampoExtra1.Text = "Campo Extra 1XX";
            lbCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pConservacao
            // 
            pConservacao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pConservacao.ColumnCount = 4;
            pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pConservacao.Controls.Add(rbOTConservacaoCompleta, 0, 0);
            pConservacao.Controls.Add(rbOTConservacaoNaoEnviar, 0, 0);
            pConservacao.Controls.Add(rbOTConservacaoAlterados, 1, 0);
            pConservacao.Controls.Add(lbConservacao, 0, 0);
            pConservacao.Location = new System.Drawing.Point(12, 294);
            pConservacao.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pConservacao.Name = "pConservacao";
            pConservacao.RowCount = 1;
            pConservacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pConservacao.Size = new System.Drawing.Size(573, 26);
            pConservacao.TabIndex = 11;
            // 
            // rbOTConservacaoCompleta
            // 
            rbOTConservacaoCompleta.AutoSize = true;
            rbOTConservacaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoCompleta.ControleNavegacao = navGeral;
            rbOTConservacaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTConservacaoCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTConservacaoCompleta.Name = "rbOTConservacaoCompleta";
            rbOTConservacaoCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTConservacaoCompleta.TabIndex = 2;
            rbOTConservacaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoNaoEnviar
            // 
            rbOTConservacaoNaoEnviar.AutoSize = true;
            rbOTConservacaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoNaoEnviar.Checked = true;
            rbOTConservacaoNaoEnviar.ControleNavegacao = navGeral;
            rbOTConservacaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTConservacaoNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTConservacaoNaoEnviar.Name = "rbOTConservacaoNaoEnviar";
            rbOTConservacaoNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTConservacaoNaoEnviar.TabIndex = 10010;
            rbOTConservacaoNaoEnviar.TabStop = true;
            rbOTConservacaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoAlterados
            // 
            rbOTConservacaoAlterados.AutoSize = true;
            rbOTConservacaoAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoAlterados.ControleNavegacao = navGeral;
            rbOTConservacaoAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTConservacaoAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTConservacaoAlterados.Name = "rbOTConservacaoAlterados";
            rbOTConservacaoAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTConservacaoAlterados.TabIndex = 3;
            rbOTConservacaoAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoAlterados.UseVisualStyleBackColor = true;
            // 
            // lbConservacao
            // 
            lbConservacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbConservacao.AutoSize = true;
            lbConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbConservacao.Location = new System.Drawing.Point(60, 1);
            lbConservacao.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbConservacao.Name = "lbConservacao";
            lbConservacao.Size = new System.Drawing.Size(109, 24);
            lbConservacao.TabIndex = 0;
            lbConservacao.Tag = "24027";
            lbConservacao.Text = "ConservaçãoXX";
            lbConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pFracionador
            // 
            pFracionador.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pFracionador.ColumnCount = 4;
            pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFracionador.Controls.Add(rbOTFracionadorCompleta, 0, 0);
            pFracionador.Controls.Add(rbOTFracionadorNaoEnviar, 0, 0);
            pFracionador.Controls.Add(rbOTFracionadorAlterados, 1, 0);
            pFracionador.Controls.Add(lbFracionador, 0, 0);
            pFracionador.Location = new System.Drawing.Point(12, 270);
            pFracionador.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pFracionador.Name = "pFracionador";
            pFracionador.RowCount = 1;
            pFracionador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pFracionador.Size = new System.Drawing.Size(573, 26);
            pFracionador.TabIndex = 10;
            // 
            // rbOTFracionadorCompleta
            // 
            rbOTFracionadorCompleta.AutoSize = true;
            rbOTFracionadorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorCompleta.ControleNavegacao = navGeral;
            rbOTFracionadorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTFracionadorCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFracionadorCompleta.Name = "rbOTFracionadorCompleta";
            rbOTFracionadorCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTFracionadorCompleta.TabIndex = 2;
            rbOTFracionadorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorNaoEnviar
            // 
            rbOTFracionadorNaoEnviar.AutoSize = true;
            rbOTFracionadorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorNaoEnviar.Checked = true;
            rbOTFracionadorNaoEnviar.ControleNavegacao = navGeral;
            rbOTFracionadorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTFracionadorNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFracionadorNaoEnviar.Name = "rbOTFracionadorNaoEnviar";
            rbOTFracionadorNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTFracionadorNaoEnviar.TabIndex = 10009;
            rbOTFracionadorNaoEnviar.TabStop = true;
            rbOTFracionadorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorAlterados
            // 
            rbOTFracionadorAlterados.AutoSize = true;
            rbOTFracionadorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorAlterados.ControleNavegacao = navGeral;
            rbOTFracionadorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTFracionadorAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFracionadorAlterados.Name = "rbOTFracionadorAlterados";
            rbOTFracionadorAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTFracionadorAlterados.TabIndex = 3;
            rbOTFracionadorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFracionador
            // 
            lbFracionador.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbFracionador.AutoSize = true;
            lbFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbFracionador.Location = new System.Drawing.Point(63, 1);
            lbFracionador.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbFracionador.Name = "lbFracionador";
            lbFracionador.Size = new System.Drawing.Size(102, 24);
            lbFracionador.TabIndex = 0;
            lbFracionador.Tag = "24028";
            lbFracionador.Text = "FracionadorXX";
            lbFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTara
            // 
            pTara.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pTara.ColumnCount = 4;
            pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pTara.Controls.Add(rbOTTaraCompleta, 0, 0);
            pTara.Controls.Add(rbOTTaraNaoEnviar, 0, 0);
            pTara.Controls.Add(lbTara, 0, 0);
            pTara.Location = new System.Drawing.Point(12, 245);
            pTara.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pTara.Name = "pTara";
            pTara.RowCount = 1;
            pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTara.Size = new System.Drawing.Size(573, 26);
            pTara.TabIndex = 9;
            // 
            // rbOTTaraCompleta
            // 
            rbOTTaraCompleta.AutoSize = true;
            rbOTTaraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraCompleta.ControleNavegacao = navGeral;
            rbOTTaraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTaraCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTTaraCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTaraCompleta.Name = "rbOTTaraCompleta";
            rbOTTaraCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTTaraCompleta.TabIndex = 2;
            rbOTTaraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTaraNaoEnviar
            // 
            rbOTTaraNaoEnviar.AutoSize = true;
            rbOTTaraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraNaoEnviar.Checked = true;
            rbOTTaraNaoEnviar.ControleNavegacao = navGeral;
            rbOTTaraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTaraNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTTaraNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTTaraNaoEnviar.Name = "rbOTTaraNaoEnviar";
            rbOTTaraNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTTaraNaoEnviar.TabIndex = 10008;
            rbOTTaraNaoEnviar.TabStop = true;
            rbOTTaraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTara
            // 
            lbTara.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbTara.AutoSize = true;
            lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTara.Location = new System.Drawing.Point(86, 1);
            lbTara.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbTara.Name = "lbTara";
            lbTara.Size = new System.Drawing.Size(56, 24);
            lbTara.TabIndex = 0;
            lbTara.Tag = "24029";
            lbTara.Text = "TaraXX";
            lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pFornecedor
            // 
            pFornecedor.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pFornecedor.ColumnCount = 4;
            pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pFornecedor.Controls.Add(rbOTFornecedorCompleta, 0, 0);
            pFornecedor.Controls.Add(rbOTFornecedorNaoEnviar, 0, 0);
            pFornecedor.Controls.Add(rbOTFornecedorAlterados, 1, 0);
            pFornecedor.Controls.Add(lbFornecedor, 0, 0);
            pFornecedor.Location = new System.Drawing.Point(12, 220);
            pFornecedor.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pFornecedor.Name = "pFornecedor";
            pFornecedor.RowCount = 1;
            pFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pFornecedor.Size = new System.Drawing.Size(573, 26);
            pFornecedor.TabIndex = 8;
            // 
            // rbOTFornecedorCompleta
            // 
            rbOTFornecedorCompleta.AutoSize = true;
            rbOTFornecedorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorCompleta.ControleNavegacao = navGeral;
            rbOTFornecedorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTFornecedorCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFornecedorCompleta.Name = "rbOTFornecedorCompleta";
            rbOTFornecedorCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTFornecedorCompleta.TabIndex = 2;
            rbOTFornecedorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorNaoEnviar
            // 
            rbOTFornecedorNaoEnviar.AutoSize = true;
            rbOTFornecedorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorNaoEnviar.Checked = true;
            rbOTFornecedorNaoEnviar.ControleNavegacao = navGeral;
            rbOTFornecedorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTFornecedorNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFornecedorNaoEnviar.Name = "rbOTFornecedorNaoEnviar";
            rbOTFornecedorNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTFornecedorNaoEnviar.TabIndex = 10007;
            rbOTFornecedorNaoEnviar.TabStop = true;
            rbOTFornecedorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorAlterados
            // 
            rbOTFornecedorAlterados.AutoSize = true;
            rbOTFornecedorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorAlterados.ControleNavegacao = navGeral;
            rbOTFornecedorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorAlterados.Location = new System.Drawing.Point(461, 5);
            rbOTFornecedorAlterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTFornecedorAlterados.Name = "rbOTFornecedorAlterados";
            rbOTFornecedorAlterados.Size = new System.Drawing.Size(107, 16);
            rbOTFornecedorAlterados.TabIndex = 3;
            rbOTFornecedorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFornecedor
            // 
            lbFornecedor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbFornecedor.AutoSize = true;
            lbFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbFornecedor.Location = new System.Drawing.Point(65, 1);
            lbFornecedor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbFornecedor.Name = "lbFornecedor";
            lbFornecedor.Size = new System.Drawing.Size(99, 24);
            lbFornecedor.TabIndex = 0;
            lbFornecedor.Tag = "24030";
            lbFornecedor.Text = "FornecedorXX";
            lbFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra2
            // 
            pCampoExtra2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pCampoExtra2.ColumnCount = 4;
            pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra2.Controls.Add(rbOTCampoExtra2Completa, 0, 0);
            pCampoExtra2.Controls.Add(rbOTCampoExtra2NaoEnviar, 0, 0);
            pCampoExtra2.Controls.Add(rbOTCampoExtra2Alterados, 1, 0);
            pCampoExtra2.Controls.Add(lbCampoExtra2, 0, 0);
            pCampoExtra2.Location = new System.Drawing.Point(12, 343);
            pCampoExtra2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pCampoExtra2.Name = "pCampoExtra2";
            pCampoExtra2.RowCount = 1;
            pCampoExtra2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra2.Size = new System.Drawing.Size(573, 26);
            pCampoExtra2.TabIndex = 13;
            // 
            // rbOTCampoExtra2Completa
            // 
            rbOTCampoExtra2Completa.AutoSize = true;
            rbOTCampoExtra2Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Completa.ControleNavegacao = navGeral;
            rbOTCampoExtra2Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2Completa.Location = new System.Drawing.Point(347, 5);
            rbOTCampoExtra2Completa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra2Completa.Name = "rbOTCampoExtra2Completa";
            rbOTCampoExtra2Completa.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra2Completa.TabIndex = 2;
            rbOTCampoExtra2Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2NaoEnviar
            // 
            rbOTCampoExtra2NaoEnviar.AutoSize = true;
            rbOTCampoExtra2NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2NaoEnviar.Checked = true;
            rbOTCampoExtra2NaoEnviar.ControleNavegacao = navGeral;
            rbOTCampoExtra2NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2NaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTCampoExtra2NaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra2NaoEnviar.Name = "rbOTCampoExtra2NaoEnviar";
            rbOTCampoExtra2NaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTCampoExtra2NaoEnviar.TabIndex = 10012;
            rbOTCampoExtra2NaoEnviar.TabStop = true;
            rbOTCampoExtra2NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2Alterados
            // 
            rbOTCampoExtra2Alterados.AutoSize = true;
            rbOTCampoExtra2Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Alterados.ControleNavegacao = navGeral;
            rbOTCampoExtra2Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2Alterados.Location = new System.Drawing.Point(461, 5);
            rbOTCampoExtra2Alterados.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTCampoExtra2Alterados.Name = "rbOTCampoExtra2Alterados";
            rbOTCampoExtra2Alterados.Size = new System.Drawing.Size(107, 16);
            rbOTCampoExtra2Alterados.TabIndex = 3;
            rbOTCampoExtra2Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra2
            // 
            lbCampoExtra2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbCampoExtra2.AutoSize = true;
            lbCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra2.Location = new System.Drawing.Point(55, 1);
            lbCampoExtra2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbCampoExtra2.Name = "lbCampoExtra2";
            lbCampoExtra2.Size = new System.Drawing.Size(118, 24);
            lbCampoExtra2.TabIndex = 0;
            lbCampoExtra2.Tag = "24031";
            lbCampoExtra2.Text = "Campo Extra 2XX";
            lbCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pLimparImagem
            // 
            pLimparImagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pLimparImagem.ColumnCount = 4;
            pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pLimparImagem.Controls.Add(rbOTLimparImagemCompleta, 0, 0);
            pLimparImagem.Controls.Add(rbOTLimparImagemNaoEnviar, 0, 0);
            pLimparImagem.Controls.Add(lbLimparImagem, 0, 0);
            pLimparImagem.Location = new System.Drawing.Point(12, 393);
            pLimparImagem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pLimparImagem.Name = "pLimparImagem";
            pLimparImagem.RowCount = 1;
            pLimparImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pLimparImagem.Size = new System.Drawing.Size(573, 26);
            pLimparImagem.TabIndex = 15;
            // 
            // rbOTLimparImagemCompleta
            // 
            rbOTLimparImagemCompleta.AutoSize = true;
            rbOTLimparImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemCompleta.ControleNavegacao = navGeral;
            rbOTLimparImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTLimparImagemCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTLimparImagemCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTLimparImagemCompleta.Name = "rbOTLimparImagemCompleta";
            rbOTLimparImagemCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTLimparImagemCompleta.TabIndex = 2;
            rbOTLimparImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTLimparImagemNaoEnviar
            // 
            rbOTLimparImagemNaoEnviar.AutoSize = true;
            rbOTLimparImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemNaoEnviar.Checked = true;
            rbOTLimparImagemNaoEnviar.ControleNavegacao = navGeral;
            rbOTLimparImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTLimparImagemNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTLimparImagemNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTLimparImagemNaoEnviar.Name = "rbOTLimparImagemNaoEnviar";
            rbOTLimparImagemNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTLimparImagemNaoEnviar.TabIndex = 10014;
            rbOTLimparImagemNaoEnviar.TabStop = true;
            rbOTLimparImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbLimparImagem
            // 
            lbLimparImagem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbLimparImagem.AutoSize = true;
            lbLimparImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbLimparImagem.Location = new System.Drawing.Point(53, 1);
            lbLimparImagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbLimparImagem.Name = "lbLimparImagem";
            lbLimparImagem.Size = new System.Drawing.Size(122, 24);
            lbLimparImagem.TabIndex = 0;
            lbLimparImagem.Tag = "24032";
            lbLimparImagem.Text = "Limpar ImagemXX";
            lbLimparImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pImagem
            // 
            pImagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pImagem.ColumnCount = 4;
            pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pImagem.Controls.Add(rbOTImagemCompleta, 0, 0);
            pImagem.Controls.Add(rbOTImagemNaoEnviar, 0, 0);
            pImagem.Controls.Add(lbImagem, 0, 0);
            pImagem.Location = new System.Drawing.Point(12, 368);
            pImagem.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            pImagem.Name = "pImagem";
            pImagem.RowCount = 1;
            pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pImagem.Size = new System.Drawing.Size(573, 26);
            pImagem.TabIndex = 14;
            // 
            // rbOTImagemCompleta
            // 
            rbOTImagemCompleta.AutoSize = true;
            rbOTImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemCompleta.ControleNavegacao = navGeral;
            rbOTImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTImagemCompleta.Location = new System.Drawing.Point(347, 5);
            rbOTImagemCompleta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTImagemCompleta.Name = "rbOTImagemCompleta";
            rbOTImagemCompleta.Size = new System.Drawing.Size(105, 16);
            rbOTImagemCompleta.TabIndex = 2;
            rbOTImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTImagemNaoEnviar
            // 
            rbOTImagemNaoEnviar.AutoSize = true;
            rbOTImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemNaoEnviar.Checked = true;
            rbOTImagemNaoEnviar.ControleNavegacao = navGeral;
            rbOTImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTImagemNaoEnviar.Location = new System.Drawing.Point(233, 5);
            rbOTImagemNaoEnviar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            rbOTImagemNaoEnviar.Name = "rbOTImagemNaoEnviar";
            rbOTImagemNaoEnviar.Size = new System.Drawing.Size(105, 16);
            rbOTImagemNaoEnviar.TabIndex = 10013;
            rbOTImagemNaoEnviar.TabStop = true;
            rbOTImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbImagem
            // 
            lbImagem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            lbImagem.AutoSize = true;
            lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbImagem.Location = new System.Drawing.Point(77, 1);
            lbImagem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lbImagem.Name = "lbImagem";
            lbImagem.Size = new System.Drawing.Size(75, 24);
            lbImagem.TabIndex = 0;
            lbImagem.Tag = "24033";
            lbImagem.Text = "ImagemXX";
            lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FProvedorErros
            // 
            FProvedorErros.ContainerControl = this;
            // 
            // ckSimultaneidade
            // 
            ckSimultaneidade.AutoSize = true;
            ckSimultaneidade.ControleNavegacao = navGeral;
            ckSimultaneidade.Location = new System.Drawing.Point(752, 14);
            ckSimultaneidade.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            ckSimultaneidade.Name = "ckSimultaneidade";
            ckSimultaneidade.Size = new System.Drawing.Size(292, 20);
            ckSimultaneidade.TabIndex = 4;
            ckSimultaneidade.Tag = "22038";
            ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // frCadAgendamentoCargas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1059, 740);
            ContaRegistros = true;
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            Name = "frCadAgendamentoCargas";
            Tag = "24000";
            Text = "Manter Agendamento de CargasXX";
            Load += new System.EventHandler(frCadAgendamentoCargas_Load);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(frCadAgendamentoCargas_KeyPress);
            pConsulta.ResumeLayout(false);
            pConsulta.PerformLayout();
            pOrganizaBotoes.ResumeLayout(false);
            pTraducao.ResumeLayout(false);
            pTraducao.PerformLayout();
            pPrincipal.ResumeLayout(false);
            gbTipoRecepcao.ResumeLayout(false);
            gbTipoRecepcao.PerformLayout();
            gbItensSelecionados.ResumeLayout(false);
            gbPeriodoExecucao.ResumeLayout(false);
            gbPeriodoExecucao.PerformLayout();
            gbOpcoesTrasmissao.ResumeLayout(false);
            pMidia.ResumeLayout(false);
            pMidia.PerformLayout();
            pCampoExtra4.ResumeLayout(false);
            pCampoExtra4.PerformLayout();
            pCampoExtra3.ResumeLayout(false);
            pCampoExtra3.PerformLayout();
            pSom.ResumeLayout(false);
            pSom.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            gbTentativasComunicacao.ResumeLayout(false);
            gbTentativasComunicacao.PerformLayout();
            pOpcoesTransmissao.ResumeLayout(false);
            pOpcoesTransmissao.PerformLayout();
            pConfiguracao.ResumeLayout(false);
            pConfiguracao.PerformLayout();
            pInformacaoExtra.ResumeLayout(false);
            pInformacaoExtra.PerformLayout();
            pTeclado.ResumeLayout(false);
            pTeclado.PerformLayout();
            pMensagem.ResumeLayout(false);
            pMensagem.PerformLayout();
            pTextoGenerico.ResumeLayout(false);
            pTextoGenerico.PerformLayout();
            pItem.ResumeLayout(false);
            pItem.PerformLayout();
            pInformacaoNutricional.ResumeLayout(false);
            pInformacaoNutricional.PerformLayout();
            pCampoExtra1.ResumeLayout(false);
            pCampoExtra1.PerformLayout();
            pConservacao.ResumeLayout(false);
            pConservacao.PerformLayout();
            pFracionador.ResumeLayout(false);
            pFracionador.PerformLayout();
            pTara.ResumeLayout(false);
            pTara.PerformLayout();
            pFornecedor.ResumeLayout(false);
            pFornecedor.PerformLayout();
            pCampoExtra2.ResumeLayout(false);
            pCampoExtra2.PerformLayout();
            pLimparImagem.ResumeLayout(false);
            pLimparImagem.PerformLayout();
            pImagem.ResumeLayout(false);
            pImagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)FProvedorErros).EndInit();
            ResumeLayout(false);
        }
    }
}

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadAgendamentoCargas : Alnolor.MGV6.Formularios.Base.frManutencao
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (frCadAgendamentoCargas));
            this.gbTipoRecepcao = new System.Windows.Forms.GroupBox();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.rbListaBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbListaDepartamentos = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodasBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtDescricao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.ckAtivado = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.gbPeriodoExecucao = new System.Windows.Forms.GroupBox();
            this.FDataExecucao = new System.Windows.Forms.DateTimePicker();
            this.rbPeriodoDataEspecifica = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbPeriodoTodosDias = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbHorario = new System.Windows.Forms.Label();
            this.FHoraExecucao = new System.Windows.Forms.DateTimePicker();
            this.FAgendamentoNegocio = new Alnolor.MGV6.Negocio.Persistencia.AgendamentoNegocio();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.gbOpcoesTrasmissao = new System.Windows.Forms.GroupBox();
            this.pMidia = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTMidiaAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTMidiaCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTMidiaNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbMidia = new System.Windows.Forms.Label();
            this.pCampoExtra4 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra4Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra4Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra4NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra4 = new System.Windows.Forms.Label();
            this.pCampoExtra3 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra3Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra3Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra3NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra3 = new System.Windows.Forms.Label();
            this.pSom = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTSomAlterado = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTSomCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTSomNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbSelecionaTodosCompleto = new System.Windows.Forms.RadioButton();
            this.cbSelecionaTodosNao = new System.Windows.Forms.RadioButton();
            this.cbSelecionaTodosAlterados = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.pOpcoesTransmissao = new System.Windows.Forms.TableLayoutPanel();
            this.lbAlterado = new System.Windows.Forms.Label();
            this.lbCompleta = new System.Windows.Forms.Label();
            this.lbNaoEnviar = new System.Windows.Forms.Label();
            this.pConfiguracao = new System.Windows.Forms.TableLayoutPanel();
            this.lbConfiguracao = new System.Windows.Forms.Label();
            this.rbOTConfiguracaoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConfiguracaoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pInformacaoExtra = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTInfoExtraCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoExtraNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoExtraAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbInformacaoExtra = new System.Windows.Forms.Label();
            this.pTeclado = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTTecladoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTTecladoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbTeclado = new System.Windows.Forms.Label();
            this.pMensagem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTMensagemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTMensagemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbMensagem = new System.Windows.Forms.Label();
            this.pTextoGenerico = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTTextoGenericoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTTextoGenericoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbTextoGenerico = new System.Windows.Forms.Label();
            this.pItem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTItemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTItemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbItem = new System.Windows.Forms.Label();
            this.rbOTItemAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pInformacaoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTInfoNutricionalCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoNutricionalNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoNutricionalAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.pCampoExtra1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra1Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra1NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra1Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra1 = new System.Windows.Forms.Label();
            this.pConservacao = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTConservacaoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConservacaoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConservacaoAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.pFracionador = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTFracionadorCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFracionadorNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFracionadorAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbFracionador = new System.Windows.Forms.Label();
            this.pTara = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTTaraCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTTaraNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbTara = new System.Windows.Forms.Label();
            this.pFornecedor = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTFornecedorCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFornecedorNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFornecedorAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbFornecedor = new System.Windows.Forms.Label();
            this.pCampoExtra2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra2Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra2NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra2Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra2 = new System.Windows.Forms.Label();
            this.pLimparImagem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTLimparImagemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTLimparImagemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbLimparImagem = new System.Windows.Forms.Label();
            this.pImagem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTImagemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTImagemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbImagem = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.ckSimultaneidade = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbTipoRecepcao.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.gbPeriodoExecucao.SuspendLayout();
            this.gbOpcoesTrasmissao.SuspendLayout();
            this.pMidia.SuspendLayout();
            this.pCampoExtra4.SuspendLayout();
            this.pCampoExtra3.SuspendLayout();
            this.pSom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.pOpcoesTransmissao.SuspendLayout();
            this.pConfiguracao.SuspendLayout();
            this.pInformacaoExtra.SuspendLayout();
            this.pTeclado.SuspendLayout();
            this.pMensagem.SuspendLayout();
            this.pTextoGenerico.SuspendLayout();
            this.pItem.SuspendLayout();
            this.pInformacaoNutricional.SuspendLayout();
            this.pCampoExtra1.SuspendLayout();
            this.pConservacao.SuspendLayout();
            this.pFracionador.SuspendLayout();
            this.pTara.SuspendLayout();
            this.pFornecedor.SuspendLayout();
            this.pCampoExtra2.SuspendLayout();
            this.pLimparImagem.SuspendLayout();
            this.pImagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FAgendamentoNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(704, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 522);
            this.navGeral.TabIndex = 0;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.KeyDown += new System.Windows.Forms.KeyEventHandler(this.navGeral_KeyDown);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(794, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(440, 0);
            this.pOrganizaBotoes.TabIndex = 2;
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Location = new System.Drawing.Point(270, 13);
            this.btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.Location = new System.Drawing.Point(189, 13);
            this.btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.FHoraExecucao);
            this.pTraducao.Controls.Add(this.ckSimultaneidade);
            this.pTraducao.Controls.Add(this.gbOpcoesTrasmissao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.gbTipoRecepcao);
            this.pTraducao.Controls.Add(this.ckAtivado);
            this.pTraducao.Controls.Add(this.lbHorario);
            this.pTraducao.Controls.Add(this.gbPeriodoExecucao);
            this.pTraducao.Size = new System.Drawing.Size(704, 522);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(794, 552);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 522);
            this.pContador.Size = new System.Drawing.Size(794, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 9;
            this.txtCmpPesquisa.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 107500;
            // 
            // gbTipoRecepcao
            // 
            this.gbTipoRecepcao.Controls.Add(this.btnSelecionar);
            this.gbTipoRecepcao.Controls.Add(this.gbItensSelecionados);
            this.gbTipoRecepcao.Controls.Add(this.rbListaBalancas);
            this.gbTipoRecepcao.Controls.Add(this.rbListaDepartamentos);
            this.gbTipoRecepcao.Controls.Add(this.rbTodasBalancas);
            this.gbTipoRecepcao.Location = new System.Drawing.Point(7, 156);
            this.gbTipoRecepcao.Name = "gbTipoRecepcao";
            this.gbTipoRecepcao.Size = new System.Drawing.Size(248, 363);
            this.gbTipoRecepcao.TabIndex = 8;
            this.gbTipoRecepcao.TabStop = false;
            this.gbTipoRecepcao.Tag = "24001";
            this.gbTipoRecepcao.Text = "Tipo de EnvioXX";
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(14, 83);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 3;
            this.btnSelecionar.Tag = "24002";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(5, 112);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Size = new System.Drawing.Size(233, 246);
            this.gbItensSelecionados.TabIndex = 4;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "24003";
            this.gbItensSelecionados.Text = "BalançasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(6, 15);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(211, 199);
            this.lbxItensSelecionados.TabIndex = 0;
            this.lbxItensSelecionados.DataSourceChanged += new System.EventHandler(this.lbxItensSelecionados_DataSourceChanged);
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.ControleNavegacao = this.navGeral;
            this.rbListaBalancas.Location = new System.Drawing.Point(14, 63);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 2;
            this.rbListaBalancas.Tag = "24004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.CheckedChanged += new System.EventHandler(this.rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.ControleNavegacao = this.navGeral;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(14, 40);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 1;
            this.rbListaDepartamentos.Tag = "24005";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.CheckedChanged += new System.EventHandler(this.rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.ControleNavegacao = this.navGeral;
            this.rbTodasBalancas.Location = new System.Drawing.Point(14, 17);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 0;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "24006";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.CheckedChanged += new System.EventHandler(this.rbTodasBalancas_CheckedChanged);
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(4, 13);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(57, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "24007";
            this.lbCodigo.Text = "Código:XX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCodigo.ControleNavegacao = null;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(55, 9);
            this.txtCodigo.MaxLength = 0;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = false;
            this.txtCodigo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ReadOnly = true;
            this.txtCodigo.Size = new System.Drawing.Size(50, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "";
            this.txtDescricao.Location = new System.Drawing.Point(179, 9);
            this.txtDescricao.MaxLength = 255;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(297, 20);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(119, 13);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(72, 13);
            this.lbDescricao.TabIndex = 1;
            this.lbDescricao.Tag = "24008";
            this.lbDescricao.Text = "Descrição:XX";
            // 
            // ckAtivado
            // 
            this.ckAtivado.AutoSize = true;
            this.ckAtivado.ControleNavegacao = this.navGeral;
            this.ckAtivado.Location = new System.Drawing.Point(498, 11);
            this.ckAtivado.Name = "ckAtivado";
            this.ckAtivado.Size = new System.Drawing.Size(76, 17);
            this.ckAtivado.TabIndex = 3;
            this.ckAtivado.Tag = "24009";
            this.ckAtivado.Text = "AtivadoXX";
            this.ckAtivado.UseVisualStyleBackColor = true;
            // 
            // gbPeriodoExecucao
            // 
            this.gbPeriodoExecucao.Controls.Add(this.FDataExecucao);
            this.gbPeriodoExecucao.Controls.Add(this.rbPeriodoDataEspecifica);
            this.gbPeriodoExecucao.Controls.Add(this.rbPeriodoTodosDias);
            this.gbPeriodoExecucao.Location = new System.Drawing.Point(7, 69);
            this.gbPeriodoExecucao.Name = "gbPeriodoExecucao";
            this.gbPeriodoExecucao.Size = new System.Drawing.Size(248, 81);
            this.gbPeriodoExecucao.TabIndex = 7;
            this.gbPeriodoExecucao.TabStop = false;
            this.gbPeriodoExecucao.Tag = "24010";
            this.gbPeriodoExecucao.Text = "Período de ExecuçãoXX";
            // 
            // FDataExecucao
            // 
            this.FDataExecucao.CustomFormat = "dd/MM/yyyy";
            this.FDataExecucao.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.FDataExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FDataExecucao.Location = new System.Drawing.Point(120, 48);
            this.FDataExecucao.Name = "FDataExecucao";
            this.FDataExecucao.Size = new System.Drawing.Size(102, 20);
            this.FDataExecucao.TabIndex = 2;
            this.FDataExecucao.Visible = false;
            this.FDataExecucao.ValueChanged += new System.EventHandler(this.FDataExecucao_ValueChanged);
            // 
            // rbPeriodoDataEspecifica
            // 
            this.rbPeriodoDataEspecifica.AutoSize = true;
            this.rbPeriodoDataEspecifica.ControleNavegacao = this.navGeral;
            this.rbPeriodoDataEspecifica.Location = new System.Drawing.Point(13, 48);
            this.rbPeriodoDataEspecifica.Name = "rbPeriodoDataEspecifica";
            this.rbPeriodoDataEspecifica.Size = new System.Drawing.Size(115, 17);
            this.rbPeriodoDataEspecifica.TabIndex = 1;
            this.rbPeriodoDataEspecifica.Tag = "24011";
            this.rbPeriodoDataEspecifica.Text = "Data específicaXX";
            this.rbPeriodoDataEspecifica.UseVisualStyleBackColor = true;
            this.rbPeriodoDataEspecifica.CheckedChanged += new System.EventHandler(this.rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // rbPeriodoTodosDias
            // 
            this.rbPeriodoTodosDias.AutoSize = true;
            this.rbPeriodoTodosDias.Checked = true;
            this.rbPeriodoTodosDias.ControleNavegacao = this.navGeral;
            this.rbPeriodoTodosDias.Location = new System.Drawing.Point(13, 24);
            this.rbPeriodoTodosDias.Name = "rbPeriodoTodosDias";
            this.rbPeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbPeriodoTodosDias.TabIndex = 0;
            this.rbPeriodoTodosDias.TabStop = true;
            this.rbPeriodoTodosDias.Tag = "24012";
            this.rbPeriodoTodosDias.Text = "Todos os diasXX";
            this.rbPeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbPeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbPeriodoDataEspecifica_CheckedChanged);
            // 
            // lbHorario
            // 
            this.lbHorario.AutoSize = true;
            this.lbHorario.Location = new System.Drawing.Point(4, 38);
            this.lbHorario.Name = "lbHorario";
            this.lbHorario.Size = new System.Drawing.Size(152, 13);
            this.lbHorario.TabIndex = 5;
            this.lbHorario.Tag = "24013";
            this.lbHorario.Text = "Horário inicial da execução:XX";
            // 
            // FHoraExecucao
            // 
            this.FHoraExecucao.CustomFormat = "HH:mm";
            this.FHoraExecucao.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FHoraExecucao.Location = new System.Drawing.Point(148, 35);
            this.FHoraExecucao.Name = "FHoraExecucao";
            this.FHoraExecucao.ShowUpDown = true;
            this.FHoraExecucao.Size = new System.Drawing.Size(54, 20);
            this.FHoraExecucao.TabIndex = 6;
            this.FHoraExecucao.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.FHoraExecucao.ValueChanged += new System.EventHandler(this.FHoraExecucao_ValueChanged);
            // 
            // FAgendamentoNegocio
            // 
            this.FAgendamentoNegocio.Ativado = false;
            this.FAgendamentoNegocio.Balancas = null;
            this.FAgendamentoNegocio.CamposCadastro = "*";
            this.FAgendamentoNegocio.CamposListaRegistro = "*";
            this.FAgendamentoNegocio.Chave = "AGN_CODIGO";
            this.FAgendamentoNegocio.Codigo = "";
            this.FAgendamentoNegocio.Conexao = null;
            this.FAgendamentoNegocio.ConfComunicacaoTO = ((Alnolor.MGV6.Comuns.TOs.ConfiguracaoComunicacaoTO) (resources.GetObject("FAgendamentoNegocio.ConfComunicacaoTO")));
            this.FAgendamentoNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FAgendamentoNegocio.DataExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.Departamentos = null;
            this.FAgendamentoNegocio.Descricao = "";
            this.FAgendamentoNegocio.Filtro = "CCO_CODIGO in (SELECT CCO_CODIGO FROM tbCfgComunicacao WHERE CCO_TIPO = 1)";
            this.FAgendamentoNegocio.GroupBy = null;
            this.FAgendamentoNegocio.HorarioInicialExecucao = new System.DateTime(2008, 11, 25, 14, 33, 15, 163);
            this.FAgendamentoNegocio.IndiceAtual = "";
            this.FAgendamentoNegocio.InsertCampoIdentity = false;
            this.FAgendamentoNegocio.Join = null;
            this.FAgendamentoNegocio.ListaOpcoesComunicacao = null;
            this.FAgendamentoNegocio.LogErro = null;
            this.FAgendamentoNegocio.MensagemErroCadastro = null;
            this.FAgendamentoNegocio.NomeCampoSequencial = null;
            this.FAgendamentoNegocio.NovoRegistro = false;
            this.FAgendamentoNegocio.NumeroTentativas = 0;
            this.FAgendamentoNegocio.Ordem = "AGN_CODIGO";
            this.FAgendamentoNegocio.PeriodoExecucao = false;
            this.FAgendamentoNegocio.RealizaAuditoria = false;
            this.FAgendamentoNegocio.SalvarEmLote = false;
            this.FAgendamentoNegocio.Simultaneo = false;
            this.FAgendamentoNegocio.StringConexao = null;
            this.FAgendamentoNegocio.Tabela = "tbAgendamento";
            this.FAgendamentoNegocio.TabelaModoSupervisao = "";
            this.FAgendamentoNegocio.TabelaRegistrosEmLote = null;
            this.FAgendamentoNegocio.TrabalharDesconectado = true;
            this.FAgendamentoNegocio.Transaction = null;
            this.FAgendamentoNegocio.UltimaExcecao = null;
            this.FAgendamentoNegocio.UtilizaSP = false;
            this.FAgendamentoNegocio.ValorCampoSequencial = 0;
            this.FAgendamentoNegocio.OnCadastroVazio += new System.EventHandler(this.FAgendamentoNegocio_OnCadastroVazio);
            this.FAgendamentoNegocio.OnDadoAtualizado += new System.EventHandler(this.FAgendamentoNegocio_OnDadoAtualizado);
            this.FAgendamentoNegocio.OnErroCadastro += new System.EventHandler(this.FAgendamentoNegocio_OnErroCadastro);
            this.FAgendamentoNegocio.OnErroConexao += new System.EventHandler(this.FAgendamentoNegocio_OnErroConexao);
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // gbOpcoesTrasmissao
            // 
            this.gbOpcoesTrasmissao.Controls.Add(this.pMidia);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra4);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra3);
            this.gbOpcoesTrasmissao.Controls.Add(this.pSom);
            this.gbOpcoesTrasmissao.Controls.Add(this.tableLayoutPanel1);
            this.gbOpcoesTrasmissao.Controls.Add(this.gbTentativasComunicacao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pOpcoesTransmissao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pConfiguracao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pInformacaoExtra);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTeclado);
            this.gbOpcoesTrasmissao.Controls.Add(this.pMensagem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTextoGenerico);
            this.gbOpcoesTrasmissao.Controls.Add(this.pItem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pInformacaoNutricional);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra1);
            this.gbOpcoesTrasmissao.Controls.Add(this.pConservacao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pFracionador);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTara);
            this.gbOpcoesTrasmissao.Controls.Add(this.pFornecedor);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra2);
            this.gbOpcoesTrasmissao.Controls.Add(this.pLimparImagem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pImagem);
            this.gbOpcoesTrasmissao.Location = new System.Drawing.Point(261, 31);
            this.gbOpcoesTrasmissao.Name = "gbOpcoesTrasmissao";
            this.gbOpcoesTrasmissao.Size = new System.Drawing.Size(443, 489);
            this.gbOpcoesTrasmissao.TabIndex = 999;
            this.gbOpcoesTrasmissao.TabStop = false;
            this.gbOpcoesTrasmissao.Tag = "24015";
            this.gbOpcoesTrasmissao.Text = "Opções de TransmissãoXX";
            // 
            // pMidia
            // 
            this.pMidia.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pMidia.ColumnCount = 4;
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.Controls.Add(this.rbOTMidiaAlterados, 3, 0);
            this.pMidia.Controls.Add(this.rbOTMidiaCompleta, 2, 0);
            this.pMidia.Controls.Add(this.rbOTMidiaNaoEnviar, 1, 0);
            this.pMidia.Controls.Add(this.lbMidia, 0, 0);
            this.pMidia.Location = new System.Drawing.Point(9, 399);
            this.pMidia.Name = "pMidia";
            this.pMidia.RowCount = 1;
            this.pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pMidia.Size = new System.Drawing.Size(430, 21);
            this.pMidia.TabIndex = 10022;
            // 
            // rbOTMidiaAlterados
            // 
            this.rbOTMidiaAlterados.AutoSize = true;
            this.rbOTMidiaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMidiaAlterados.ControleNavegacao = this.navGeral;
            this.rbOTMidiaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMidiaAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTMidiaAlterados.Name = "rbOTMidiaAlterados";
            this.rbOTMidiaAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTMidiaAlterados.TabIndex = 2;
            this.rbOTMidiaAlterados.Tag = "";
            this.rbOTMidiaAlterados.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaCompleta
            // 
            this.rbOTMidiaCompleta.AutoSize = true;
            this.rbOTMidiaCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMidiaCompleta.ControleNavegacao = this.navGeral;
            this.rbOTMidiaCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMidiaCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTMidiaCompleta.Name = "rbOTMidiaCompleta";
            this.rbOTMidiaCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTMidiaCompleta.TabIndex = 1;
            this.rbOTMidiaCompleta.Tag = "";
            this.rbOTMidiaCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaNaoEnviar
            // 
            this.rbOTMidiaNaoEnviar.AutoSize = true;
            this.rbOTMidiaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMidiaNaoEnviar.Checked = true;
            this.rbOTMidiaNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTMidiaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMidiaNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTMidiaNaoEnviar.Name = "rbOTMidiaNaoEnviar";
            this.rbOTMidiaNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTMidiaNaoEnviar.TabIndex = 10015;
            this.rbOTMidiaNaoEnviar.TabStop = true;
            this.rbOTMidiaNaoEnviar.Tag = "";
            this.rbOTMidiaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMidia
            // 
            this.lbMidia.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMidia.AutoSize = true;
            this.lbMidia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbMidia.Location = new System.Drawing.Point(62, 1);
            this.lbMidia.Name = "lbMidia";
            this.lbMidia.Size = new System.Drawing.Size(48, 19);
            this.lbMidia.TabIndex = 0;
            this.lbMidia.Tag = "24042";
            this.lbMidia.Text = "MídiaXX";
            this.lbMidia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra4
            // 
            this.pCampoExtra4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pCampoExtra4.ColumnCount = 4;
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4Alterados, 3, 0);
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4Completa, 2, 0);
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4NaoEnviar, 1, 0);
            this.pCampoExtra4.Controls.Add(this.lbCampoExtra4, 0, 0);
            this.pCampoExtra4.Location = new System.Drawing.Point(9, 379);
            this.pCampoExtra4.Name = "pCampoExtra4";
            this.pCampoExtra4.RowCount = 1;
            this.pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pCampoExtra4.Size = new System.Drawing.Size(430, 21);
            this.pCampoExtra4.TabIndex = 10021;
            // 
            // rbOTCampoExtra4Alterados
            // 
            this.rbOTCampoExtra4Alterados.AutoSize = true;
            this.rbOTCampoExtra4Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Alterados.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra4Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4Alterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTCampoExtra4Alterados.Name = "rbOTCampoExtra4Alterados";
            this.rbOTCampoExtra4Alterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra4Alterados.TabIndex = 2;
            this.rbOTCampoExtra4Alterados.Tag = "";
            this.rbOTCampoExtra4Alterados.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4Completa
            // 
            this.rbOTCampoExtra4Completa.AutoSize = true;
            this.rbOTCampoExtra4Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Completa.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra4Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4Completa.Location = new System.Drawing.Point(261, 4);
            this.rbOTCampoExtra4Completa.Name = "rbOTCampoExtra4Completa";
            this.rbOTCampoExtra4Completa.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra4Completa.TabIndex = 1;
            this.rbOTCampoExtra4Completa.Tag = "";
            this.rbOTCampoExtra4Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4NaoEnviar
            // 
            this.rbOTCampoExtra4NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra4NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4NaoEnviar.Checked = true;
            this.rbOTCampoExtra4NaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra4NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4NaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTCampoExtra4NaoEnviar.Name = "rbOTCampoExtra4NaoEnviar";
            this.rbOTCampoExtra4NaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra4NaoEnviar.TabIndex = 10015;
            this.rbOTCampoExtra4NaoEnviar.TabStop = true;
            this.rbOTCampoExtra4NaoEnviar.Tag = "";
            this.rbOTCampoExtra4NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra4
            // 
            this.lbCampoExtra4.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra4.AutoSize = true;
            this.lbCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbCampoExtra4.Location = new System.Drawing.Point(41, 1);
            this.lbCampoExtra4.Name = "lbCampoExtra4";
            this.lbCampoExtra4.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra4.TabIndex = 0;
            this.lbCampoExtra4.Tag = "24041";
            this.lbCampoExtra4.Text = "Campo Extra 4XX";
            this.lbCampoExtra4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra3
            // 
            this.pCampoExtra3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pCampoExtra3.ColumnCount = 4;
            this.pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3Alterados, 3, 0);
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3Completa, 2, 0);
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3NaoEnviar, 1, 0);
            this.pCampoExtra3.Controls.Add(this.lbCampoExtra3, 0, 0);
            this.pCampoExtra3.Location = new System.Drawing.Point(9, 359);
            this.pCampoExtra3.Name = "pCampoExtra3";
            this.pCampoExtra3.RowCount = 1;
            this.pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pCampoExtra3.Size = new System.Drawing.Size(430, 21);
            this.pCampoExtra3.TabIndex = 10020;
            // 
            // rbOTCampoExtra3Alterados
            // 
            this.rbOTCampoExtra3Alterados.AutoSize = true;
            this.rbOTCampoExtra3Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Alterados.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra3Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3Alterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTCampoExtra3Alterados.Name = "rbOTCampoExtra3Alterados";
            this.rbOTCampoExtra3Alterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra3Alterados.TabIndex = 2;
            this.rbOTCampoExtra3Alterados.Tag = "";
            this.rbOTCampoExtra3Alterados.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3Completa
            // 
            this.rbOTCampoExtra3Completa.AutoSize = true;
            this.rbOTCampoExtra3Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Completa.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra3Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3Completa.Location = new System.Drawing.Point(261, 4);
            this.rbOTCampoExtra3Completa.Name = "rbOTCampoExtra3Completa";
            this.rbOTCampoExtra3Completa.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra3Completa.TabIndex = 1;
            this.rbOTCampoExtra3Completa.Tag = "";
            this.rbOTCampoExtra3Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3NaoEnviar
            // 
            this.rbOTCampoExtra3NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra3NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3NaoEnviar.Checked = true;
            this.rbOTCampoExtra3NaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra3NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3NaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTCampoExtra3NaoEnviar.Name = "rbOTCampoExtra3NaoEnviar";
            this.rbOTCampoExtra3NaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra3NaoEnviar.TabIndex = 10015;
            this.rbOTCampoExtra3NaoEnviar.TabStop = true;
            this.rbOTCampoExtra3NaoEnviar.Tag = "";
            this.rbOTCampoExtra3NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra3
            // 
            this.lbCampoExtra3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra3.AutoSize = true;
            this.lbCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbCampoExtra3.Location = new System.Drawing.Point(41, 1);
            this.lbCampoExtra3.Name = "lbCampoExtra3";
            this.lbCampoExtra3.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra3.TabIndex = 0;
            this.lbCampoExtra3.Tag = "24040";
            this.lbCampoExtra3.Text = "Campo Extra 3XX";
            this.lbCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pSom
            // 
            this.pSom.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pSom.ColumnCount = 4;
            this.pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pSom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pSom.Controls.Add(this.rbOTSomAlterado, 3, 0);
            this.pSom.Controls.Add(this.rbOTSomCompleta, 2, 0);
            this.pSom.Controls.Add(this.rbOTSomNaoEnviar, 1, 0);
            this.pSom.Controls.Add(this.label2, 0, 0);
            this.pSom.Location = new System.Drawing.Point(9, 339);
            this.pSom.Name = "pSom";
            this.pSom.RowCount = 1;
            this.pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pSom.Size = new System.Drawing.Size(430, 21);
            this.pSom.TabIndex = 19;
            // 
            // rbOTSomAlterado
            // 
            this.rbOTSomAlterado.AutoSize = true;
            this.rbOTSomAlterado.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomAlterado.ControleNavegacao = this.navGeral;
            this.rbOTSomAlterado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomAlterado.Location = new System.Drawing.Point(347, 4);
            this.rbOTSomAlterado.Name = "rbOTSomAlterado";
            this.rbOTSomAlterado.Size = new System.Drawing.Size(79, 13);
            this.rbOTSomAlterado.TabIndex = 2;
            this.rbOTSomAlterado.Tag = "";
            this.rbOTSomAlterado.UseVisualStyleBackColor = true;
            // 
            // rbOTSomCompleta
            // 
            this.rbOTSomCompleta.AutoSize = true;
            this.rbOTSomCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomCompleta.ControleNavegacao = this.navGeral;
            this.rbOTSomCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTSomCompleta.Name = "rbOTSomCompleta";
            this.rbOTSomCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTSomCompleta.TabIndex = 1;
            this.rbOTSomCompleta.Tag = "";
            this.rbOTSomCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTSomNaoEnviar
            // 
            this.rbOTSomNaoEnviar.AutoSize = true;
            this.rbOTSomNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomNaoEnviar.Checked = true;
            this.rbOTSomNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTSomNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTSomNaoEnviar.Name = "rbOTSomNaoEnviar";
            this.rbOTSomNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTSomNaoEnviar.TabIndex = 10015;
            this.rbOTSomNaoEnviar.TabStop = true;
            this.rbOTSomNaoEnviar.Tag = "";
            this.rbOTSomNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label2.Location = new System.Drawing.Point(65, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 19);
            this.label2.TabIndex = 0;
            this.label2.Tag = "115346";
            this.label2.Text = "SomXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosCompleto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosNao, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosAlterados, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 420);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(430, 21);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // cbSelecionaTodosCompleto
            // 
            this.cbSelecionaTodosCompleto.AutoSize = true;
            this.cbSelecionaTodosCompleto.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosCompleto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosCompleto.Location = new System.Drawing.Point(261, 4);
            this.cbSelecionaTodosCompleto.Name = "cbSelecionaTodosCompleto";
            this.cbSelecionaTodosCompleto.Size = new System.Drawing.Size(79, 13);
            this.cbSelecionaTodosCompleto.TabIndex = 8;
            this.cbSelecionaTodosCompleto.TabStop = true;
            this.cbSelecionaTodosCompleto.Text = " ";
            this.cbSelecionaTodosCompleto.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosCompleto.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosCompleto_CheckedChanged);
            // 
            // cbSelecionaTodosNao
            // 
            this.cbSelecionaTodosNao.AutoSize = true;
            this.cbSelecionaTodosNao.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosNao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosNao.Location = new System.Drawing.Point(175, 4);
            this.cbSelecionaTodosNao.Name = "cbSelecionaTodosNao";
            this.cbSelecionaTodosNao.Size = new System.Drawing.Size(79, 13);
            this.cbSelecionaTodosNao.TabIndex = 10016;
            this.cbSelecionaTodosNao.TabStop = true;
            this.cbSelecionaTodosNao.Text = " ";
            this.cbSelecionaTodosNao.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosNao.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosNao_CheckedChanged);
            // 
            // cbSelecionaTodosAlterados
            // 
            this.cbSelecionaTodosAlterados.AutoSize = true;
            this.cbSelecionaTodosAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosAlterados.Location = new System.Drawing.Point(347, 4);
            this.cbSelecionaTodosAlterados.Name = "cbSelecionaTodosAlterados";
            this.cbSelecionaTodosAlterados.Size = new System.Drawing.Size(79, 13);
            this.cbSelecionaTodosAlterados.TabIndex = 6;
            this.cbSelecionaTodosAlterados.TabStop = true;
            this.cbSelecionaTodosAlterados.Text = " ";
            this.cbSelecionaTodosAlterados.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosAlterados.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosAlterados_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.label1.Location = new System.Drawing.Point(36, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 0;
            this.label1.Tag = "24501";
            this.label1.Text = "Selecionar todosXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(9, 442);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(430, 41);
            this.gbTentativasComunicacao.TabIndex = 0;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = this.navGeral;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(265, 16);
            this.txtNumeroTentativas.MaxLength = 2;
            this.txtNumeroTentativas.Name = "txtNumeroTentativas";
            this.txtNumeroTentativas.Obrigatorio = true;
            this.txtNumeroTentativas.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNumeroTentativas.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumeroTentativas.Size = new System.Drawing.Size(28, 20);
            this.txtNumeroTentativas.TabIndex = 1;
            this.txtNumeroTentativas.TagErro = 0;
            this.txtNumeroTentativas.Text = "5";
            this.txtNumeroTentativas.ValidaEmTempoDeDigitacao = true;
            // 
            // lbNumeroTentativas
            // 
            this.lbNumeroTentativas.AutoSize = true;
            this.lbNumeroTentativas.Location = new System.Drawing.Point(3, 20);
            this.lbNumeroTentativas.Name = "lbNumeroTentativas";
            this.lbNumeroTentativas.Size = new System.Drawing.Size(275, 13);
            this.lbNumeroTentativas.TabIndex = 0;
            this.lbNumeroTentativas.Tag = "22036";
            this.lbNumeroTentativas.Text = "Número de tentativas durante a transmissão de dadosXX";
            // 
            // pOpcoesTransmissao
            // 
            this.pOpcoesTransmissao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pOpcoesTransmissao.ColumnCount = 4;
            this.pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pOpcoesTransmissao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pOpcoesTransmissao.Controls.Add(this.lbAlterado, 3, 0);
            this.pOpcoesTransmissao.Controls.Add(this.lbCompleta, 2, 0);
            this.pOpcoesTransmissao.Controls.Add(this.lbNaoEnviar, 1, 0);
            this.pOpcoesTransmissao.Location = new System.Drawing.Point(9, 19);
            this.pOpcoesTransmissao.Name = "pOpcoesTransmissao";
            this.pOpcoesTransmissao.RowCount = 1;
            this.pOpcoesTransmissao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pOpcoesTransmissao.Size = new System.Drawing.Size(430, 21);
            this.pOpcoesTransmissao.TabIndex = 0;
            // 
            // lbAlterado
            // 
            this.lbAlterado.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAlterado.AutoSize = true;
            this.lbAlterado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbAlterado.Location = new System.Drawing.Point(348, 1);
            this.lbAlterado.Name = "lbAlterado";
            this.lbAlterado.Size = new System.Drawing.Size(76, 19);
            this.lbAlterado.TabIndex = 2;
            this.lbAlterado.Tag = "24016";
            this.lbAlterado.Text = "AlteradosXX";
            this.lbAlterado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCompleta
            // 
            this.lbCompleta.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCompleta.AutoSize = true;
            this.lbCompleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbCompleta.Location = new System.Drawing.Point(263, 1);
            this.lbCompleta.Name = "lbCompleta";
            this.lbCompleta.Size = new System.Drawing.Size(75, 19);
            this.lbCompleta.TabIndex = 1;
            this.lbCompleta.Tag = "24017";
            this.lbCompleta.Text = "CompletaXX";
            this.lbCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNaoEnviar
            // 
            this.lbNaoEnviar.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbNaoEnviar.AutoSize = true;
            this.lbNaoEnviar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbNaoEnviar.Location = new System.Drawing.Point(185, 1);
            this.lbNaoEnviar.Name = "lbNaoEnviar";
            this.lbNaoEnviar.Size = new System.Drawing.Size(58, 19);
            this.lbNaoEnviar.TabIndex = 0;
            this.lbNaoEnviar.Tag = "24018";
            this.lbNaoEnviar.Text = "Não enviarXX";
            this.lbNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pConfiguracao
            // 
            this.pConfiguracao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pConfiguracao.ColumnCount = 4;
            this.pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConfiguracao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConfiguracao.Controls.Add(this.lbConfiguracao, 0, 0);
            this.pConfiguracao.Controls.Add(this.rbOTConfiguracaoNaoEnviar, 1, 0);
            this.pConfiguracao.Controls.Add(this.rbOTConfiguracaoCompleta, 2, 0);
            this.pConfiguracao.Location = new System.Drawing.Point(9, 39);
            this.pConfiguracao.Name = "pConfiguracao";
            this.pConfiguracao.RowCount = 1;
            this.pConfiguracao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pConfiguracao.Size = new System.Drawing.Size(430, 21);
            this.pConfiguracao.TabIndex = 1;
            // 
            // lbConfiguracao
            // 
            this.lbConfiguracao.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbConfiguracao.AutoSize = true;
            this.lbConfiguracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbConfiguracao.Location = new System.Drawing.Point(44, 1);
            this.lbConfiguracao.Name = "lbConfiguracao";
            this.lbConfiguracao.Size = new System.Drawing.Size(84, 19);
            this.lbConfiguracao.TabIndex = 0;
            this.lbConfiguracao.Tag = "24019";
            this.lbConfiguracao.Text = "ConfiguraçãoXX";
            this.lbConfiguracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTConfiguracaoNaoEnviar
            // 
            this.rbOTConfiguracaoNaoEnviar.AutoSize = true;
            this.rbOTConfiguracaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoNaoEnviar.Checked = true;
            this.rbOTConfiguracaoNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTConfiguracaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConfiguracaoNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTConfiguracaoNaoEnviar.Name = "rbOTConfiguracaoNaoEnviar";
            this.rbOTConfiguracaoNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTConfiguracaoNaoEnviar.TabIndex = 10001;
            this.rbOTConfiguracaoNaoEnviar.TabStop = true;
            this.rbOTConfiguracaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConfiguracaoCompleta
            // 
            this.rbOTConfiguracaoCompleta.AutoSize = true;
            this.rbOTConfiguracaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoCompleta.ControleNavegacao = this.navGeral;
            this.rbOTConfiguracaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConfiguracaoCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTConfiguracaoCompleta.Name = "rbOTConfiguracaoCompleta";
            this.rbOTConfiguracaoCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTConfiguracaoCompleta.TabIndex = 2;
            this.rbOTConfiguracaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoCompleta.UseVisualStyleBackColor = true;
            // 
            // pInformacaoExtra
            // 
            this.pInformacaoExtra.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pInformacaoExtra.ColumnCount = 4;
            this.pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoExtra.Controls.Add(this.rbOTInfoExtraCompleta, 0, 0);
            this.pInformacaoExtra.Controls.Add(this.rbOTInfoExtraNaoEnviar, 0, 0);
            this.pInformacaoExtra.Controls.Add(this.rbOTInfoExtraAlterados, 1, 0);
            this.pInformacaoExtra.Controls.Add(this.lbInformacaoExtra, 0, 0);
            this.pInformacaoExtra.Location = new System.Drawing.Point(9, 139);
            this.pInformacaoExtra.Name = "pInformacaoExtra";
            this.pInformacaoExtra.RowCount = 1;
            this.pInformacaoExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInformacaoExtra.Size = new System.Drawing.Size(430, 21);
            this.pInformacaoExtra.TabIndex = 6;
            // 
            // rbOTInfoExtraCompleta
            // 
            this.rbOTInfoExtraCompleta.AutoSize = true;
            this.rbOTInfoExtraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraCompleta.ControleNavegacao = this.navGeral;
            this.rbOTInfoExtraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTInfoExtraCompleta.Name = "rbOTInfoExtraCompleta";
            this.rbOTInfoExtraCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoExtraCompleta.TabIndex = 2;
            this.rbOTInfoExtraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraNaoEnviar
            // 
            this.rbOTInfoExtraNaoEnviar.AutoSize = true;
            this.rbOTInfoExtraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraNaoEnviar.Checked = true;
            this.rbOTInfoExtraNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTInfoExtraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTInfoExtraNaoEnviar.Name = "rbOTInfoExtraNaoEnviar";
            this.rbOTInfoExtraNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoExtraNaoEnviar.TabIndex = 10005;
            this.rbOTInfoExtraNaoEnviar.TabStop = true;
            this.rbOTInfoExtraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraAlterados
            // 
            this.rbOTInfoExtraAlterados.AutoSize = true;
            this.rbOTInfoExtraAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraAlterados.ControleNavegacao = this.navGeral;
            this.rbOTInfoExtraAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTInfoExtraAlterados.Name = "rbOTInfoExtraAlterados";
            this.rbOTInfoExtraAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoExtraAlterados.TabIndex = 3;
            this.rbOTInfoExtraAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoExtra
            // 
            this.lbInformacaoExtra.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoExtra.AutoSize = true;
            this.lbInformacaoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbInformacaoExtra.Location = new System.Drawing.Point(35, 1);
            this.lbInformacaoExtra.Name = "lbInformacaoExtra";
            this.lbInformacaoExtra.Size = new System.Drawing.Size(101, 19);
            this.lbInformacaoExtra.TabIndex = 0;
            this.lbInformacaoExtra.Tag = "24020";
            this.lbInformacaoExtra.Text = "Informação ExtraXX";
            this.lbInformacaoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTeclado
            // 
            this.pTeclado.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTeclado.ColumnCount = 4;
            this.pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTeclado.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTeclado.Controls.Add(this.rbOTTecladoCompleta, 0, 0);
            this.pTeclado.Controls.Add(this.rbOTTecladoNaoEnviar, 0, 0);
            this.pTeclado.Controls.Add(this.lbTeclado, 0, 0);
            this.pTeclado.Location = new System.Drawing.Point(9, 119);
            this.pTeclado.Name = "pTeclado";
            this.pTeclado.RowCount = 1;
            this.pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTeclado.Size = new System.Drawing.Size(430, 21);
            this.pTeclado.TabIndex = 5;
            // 
            // rbOTTecladoCompleta
            // 
            this.rbOTTecladoCompleta.AutoSize = true;
            this.rbOTTecladoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoCompleta.ControleNavegacao = this.navGeral;
            this.rbOTTecladoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTecladoCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTTecladoCompleta.Name = "rbOTTecladoCompleta";
            this.rbOTTecladoCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTTecladoCompleta.TabIndex = 2;
            this.rbOTTecladoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTecladoNaoEnviar
            // 
            this.rbOTTecladoNaoEnviar.AutoSize = true;
            this.rbOTTecladoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoNaoEnviar.Checked = true;
            this.rbOTTecladoNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTTecladoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTecladoNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTTecladoNaoEnviar.Name = "rbOTTecladoNaoEnviar";
            this.rbOTTecladoNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTTecladoNaoEnviar.TabIndex = 10004;
            this.rbOTTecladoNaoEnviar.TabStop = true;
            this.rbOTTecladoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTeclado
            // 
            this.lbTeclado.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTeclado.AutoSize = true;
            this.lbTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbTeclado.Location = new System.Drawing.Point(56, 1);
            this.lbTeclado.Name = "lbTeclado";
            this.lbTeclado.Size = new System.Drawing.Size(60, 19);
            this.lbTeclado.TabIndex = 0;
            this.lbTeclado.Tag = "24021";
            this.lbTeclado.Text = "TecladoXX";
            this.lbTeclado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMensagem
            // 
            this.pMensagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pMensagem.ColumnCount = 4;
            this.pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMensagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMensagem.Controls.Add(this.rbOTMensagemCompleta, 0, 0);
            this.pMensagem.Controls.Add(this.rbOTMensagemNaoEnviar, 0, 0);
            this.pMensagem.Controls.Add(this.lbMensagem, 0, 0);
            this.pMensagem.Location = new System.Drawing.Point(9, 99);
            this.pMensagem.Name = "pMensagem";
            this.pMensagem.RowCount = 1;
            this.pMensagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pMensagem.Size = new System.Drawing.Size(430, 21);
            this.pMensagem.TabIndex = 4;
            // 
            // rbOTMensagemCompleta
            // 
            this.rbOTMensagemCompleta.AutoSize = true;
            this.rbOTMensagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemCompleta.ControleNavegacao = this.navGeral;
            this.rbOTMensagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMensagemCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTMensagemCompleta.Name = "rbOTMensagemCompleta";
            this.rbOTMensagemCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTMensagemCompleta.TabIndex = 2;
            this.rbOTMensagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMensagemNaoEnviar
            // 
            this.rbOTMensagemNaoEnviar.AutoSize = true;
            this.rbOTMensagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemNaoEnviar.Checked = true;
            this.rbOTMensagemNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTMensagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMensagemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTMensagemNaoEnviar.Name = "rbOTMensagemNaoEnviar";
            this.rbOTMensagemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTMensagemNaoEnviar.TabIndex = 10003;
            this.rbOTMensagemNaoEnviar.TabStop = true;
            this.rbOTMensagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMensagem
            // 
            this.lbMensagem.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMensagem.AutoSize = true;
            this.lbMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbMensagem.Location = new System.Drawing.Point(49, 1);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(73, 19);
            this.lbMensagem.TabIndex = 0;
            this.lbMensagem.Tag = "24022";
            this.lbMensagem.Text = "MensagemXX";
            this.lbMensagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTextoGenerico
            // 
            this.pTextoGenerico.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTextoGenerico.ColumnCount = 4;
            this.pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTextoGenerico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTextoGenerico.Controls.Add(this.rbOTTextoGenericoNaoEnviar, 1, 0);
            this.pTextoGenerico.Controls.Add(this.rbOTTextoGenericoCompleta, 2, 0);
            this.pTextoGenerico.Controls.Add(this.lbTextoGenerico, 0, 0);
            this.pTextoGenerico.Location = new System.Drawing.Point(9, 79);
            this.pTextoGenerico.Name = "pTextoGenerico";
            this.pTextoGenerico.RowCount = 1;
            this.pTextoGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTextoGenerico.Size = new System.Drawing.Size(430, 21);
            this.pTextoGenerico.TabIndex = 3;
            // 
            // rbOTTextoGenericoNaoEnviar
            // 
            this.rbOTTextoGenericoNaoEnviar.AutoSize = true;
            this.rbOTTextoGenericoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoNaoEnviar.Checked = true;
            this.rbOTTextoGenericoNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTTextoGenericoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTextoGenericoNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTTextoGenericoNaoEnviar.Name = "rbOTTextoGenericoNaoEnviar";
            this.rbOTTextoGenericoNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTTextoGenericoNaoEnviar.TabIndex = 10002;
            this.rbOTTextoGenericoNaoEnviar.TabStop = true;
            this.rbOTTextoGenericoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTTextoGenericoCompleta
            // 
            this.rbOTTextoGenericoCompleta.AutoSize = true;
            this.rbOTTextoGenericoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoCompleta.ControleNavegacao = this.navGeral;
            this.rbOTTextoGenericoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTextoGenericoCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTTextoGenericoCompleta.Name = "rbOTTextoGenericoCompleta";
            this.rbOTTextoGenericoCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTTextoGenericoCompleta.TabIndex = 2;
            this.rbOTTextoGenericoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoCompleta.UseVisualStyleBackColor = true;
            // 
            // lbTextoGenerico
            // 
            this.lbTextoGenerico.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTextoGenerico.AutoSize = true;
            this.lbTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbTextoGenerico.Location = new System.Drawing.Point(39, 1);
            this.lbTextoGenerico.Name = "lbTextoGenerico";
            this.lbTextoGenerico.Size = new System.Drawing.Size(94, 19);
            this.lbTextoGenerico.TabIndex = 0;
            this.lbTextoGenerico.Tag = "24023";
            this.lbTextoGenerico.Text = "Texto GenéricoXX";
            this.lbTextoGenerico.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pItem
            // 
            this.pItem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pItem.ColumnCount = 4;
            this.pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pItem.Controls.Add(this.rbOTItemCompleta, 2, 0);
            this.pItem.Controls.Add(this.rbOTItemNaoEnviar, 1, 0);
            this.pItem.Controls.Add(this.lbItem, 0, 0);
            this.pItem.Controls.Add(this.rbOTItemAlterados, 3, 0);
            this.pItem.Location = new System.Drawing.Point(9, 59);
            this.pItem.Name = "pItem";
            this.pItem.RowCount = 1;
            this.pItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pItem.Size = new System.Drawing.Size(430, 21);
            this.pItem.TabIndex = 2;
            // 
            // rbOTItemCompleta
            // 
            this.rbOTItemCompleta.AutoSize = true;
            this.rbOTItemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemCompleta.ControleNavegacao = this.navGeral;
            this.rbOTItemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTItemCompleta.Name = "rbOTItemCompleta";
            this.rbOTItemCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTItemCompleta.TabIndex = 2;
            this.rbOTItemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTItemNaoEnviar
            // 
            this.rbOTItemNaoEnviar.AutoSize = true;
            this.rbOTItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemNaoEnviar.Checked = true;
            this.rbOTItemNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTItemNaoEnviar.Name = "rbOTItemNaoEnviar";
            this.rbOTItemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTItemNaoEnviar.TabIndex = 10002;
            this.rbOTItemNaoEnviar.TabStop = true;
            this.rbOTItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbItem
            // 
            this.lbItem.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbItem.AutoSize = true;
            this.lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbItem.Location = new System.Drawing.Point(65, 1);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new System.Drawing.Size(41, 19);
            this.lbItem.TabIndex = 0;
            this.lbItem.Tag = "24024";
            this.lbItem.Text = "ItemXX";
            this.lbItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTItemAlterados
            // 
            this.rbOTItemAlterados.AutoSize = true;
            this.rbOTItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemAlterados.ControleNavegacao = this.navGeral;
            this.rbOTItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTItemAlterados.Name = "rbOTItemAlterados";
            this.rbOTItemAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTItemAlterados.TabIndex = 3;
            this.rbOTItemAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemAlterados.UseVisualStyleBackColor = true;
            // 
            // pInformacaoNutricional
            // 
            this.pInformacaoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pInformacaoNutricional.ColumnCount = 4;
            this.pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pInformacaoNutricional.Controls.Add(this.rbOTInfoNutricionalCompleta, 0, 0);
            this.pInformacaoNutricional.Controls.Add(this.rbOTInfoNutricionalNaoEnviar, 0, 0);
            this.pInformacaoNutricional.Controls.Add(this.rbOTInfoNutricionalAlterados, 1, 0);
            this.pInformacaoNutricional.Controls.Add(this.lbInformacaoNutricional, 0, 0);
            this.pInformacaoNutricional.Location = new System.Drawing.Point(9, 159);
            this.pInformacaoNutricional.Name = "pInformacaoNutricional";
            this.pInformacaoNutricional.RowCount = 1;
            this.pInformacaoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInformacaoNutricional.Size = new System.Drawing.Size(430, 21);
            this.pInformacaoNutricional.TabIndex = 7;
            // 
            // rbOTInfoNutricionalCompleta
            // 
            this.rbOTInfoNutricionalCompleta.AutoSize = true;
            this.rbOTInfoNutricionalCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalCompleta.ControleNavegacao = this.navGeral;
            this.rbOTInfoNutricionalCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTInfoNutricionalCompleta.Name = "rbOTInfoNutricionalCompleta";
            this.rbOTInfoNutricionalCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoNutricionalCompleta.TabIndex = 2;
            this.rbOTInfoNutricionalCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalNaoEnviar
            // 
            this.rbOTInfoNutricionalNaoEnviar.AutoSize = true;
            this.rbOTInfoNutricionalNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalNaoEnviar.Checked = true;
            this.rbOTInfoNutricionalNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTInfoNutricionalNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTInfoNutricionalNaoEnviar.Name = "rbOTInfoNutricionalNaoEnviar";
            this.rbOTInfoNutricionalNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoNutricionalNaoEnviar.TabIndex = 10006;
            this.rbOTInfoNutricionalNaoEnviar.TabStop = true;
            this.rbOTInfoNutricionalNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalAlterados
            // 
            this.rbOTInfoNutricionalAlterados.AutoSize = true;
            this.rbOTInfoNutricionalAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalAlterados.ControleNavegacao = this.navGeral;
            this.rbOTInfoNutricionalAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTInfoNutricionalAlterados.Name = "rbOTInfoNutricionalAlterados";
            this.rbOTInfoNutricionalAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTInfoNutricionalAlterados.TabIndex = 3;
            this.rbOTInfoNutricionalAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(22, 1);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(127, 19);
            this.lbInformacaoNutricional.TabIndex = 0;
            this.lbInformacaoNutricional.Tag = "24025";
            this.lbInformacaoNutricional.Text = "Informação NutricionalXX";
            this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra1
            // 
            this.pCampoExtra1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pCampoExtra1.ColumnCount = 4;
            this.pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra1.Controls.Add(this.rbOTCampoExtra1Completa, 0, 0);
            this.pCampoExtra1.Controls.Add(this.rbOTCampoExtra1NaoEnviar, 0, 0);
            this.pCampoExtra1.Controls.Add(this.rbOTCampoExtra1Alterados, 1, 0);
            this.pCampoExtra1.Controls.Add(this.lbCampoExtra1, 0, 0);
            this.pCampoExtra1.Location = new System.Drawing.Point(9, 259);
            this.pCampoExtra1.Name = "pCampoExtra1";
            this.pCampoExtra1.RowCount = 1;
            this.pCampoExtra1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra1.Size = new System.Drawing.Size(430, 21);
            this.pCampoExtra1.TabIndex = 12;
            // 
            // rbOTCampoExtra1Completa
            // 
            this.rbOTCampoExtra1Completa.AutoSize = true;
            this.rbOTCampoExtra1Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Completa.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra1Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1Completa.Location = new System.Drawing.Point(261, 4);
            this.rbOTCampoExtra1Completa.Name = "rbOTCampoExtra1Completa";
            this.rbOTCampoExtra1Completa.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra1Completa.TabIndex = 2;
            this.rbOTCampoExtra1Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1NaoEnviar
            // 
            this.rbOTCampoExtra1NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra1NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1NaoEnviar.Checked = true;
            this.rbOTCampoExtra1NaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra1NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1NaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTCampoExtra1NaoEnviar.Name = "rbOTCampoExtra1NaoEnviar";
            this.rbOTCampoExtra1NaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra1NaoEnviar.TabIndex = 10011;
            this.rbOTCampoExtra1NaoEnviar.TabStop = true;
            this.rbOTCampoExtra1NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1Alterados
            // 
            this.rbOTCampoExtra1Alterados.AutoSize = true;
            this.rbOTCampoExtra1Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Alterados.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra1Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1Alterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTCampoExtra1Alterados.Name = "rbOTCampoExtra1Alterados";
            this.rbOTCampoExtra1Alterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra1Alterados.TabIndex = 3;
            this.rbOTCampoExtra1Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra1
            // 
            this.lbCampoExtra1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra1.AutoSize = true;
            this.lbCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbCampoExtra1.Location = new System.Drawing.Point(41, 1);
            this.lbCampoExtra1.Name = "lbCampoExtra1";
            this.lbCampoExtra1.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra1.TabIndex = 0;
            this.lbCampoExtra1.Tag = "24026";
            this.lbCampoExtra1.Text = "Campo Extra 1XX";
            this.lbCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pConservacao
            // 
            this.pConservacao.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pConservacao.ColumnCount = 4;
            this.pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConservacao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pConservacao.Controls.Add(this.rbOTConservacaoCompleta, 0, 0);
            this.pConservacao.Controls.Add(this.rbOTConservacaoNaoEnviar, 0, 0);
            this.pConservacao.Controls.Add(this.rbOTConservacaoAlterados, 1, 0);
            this.pConservacao.Controls.Add(this.lbConservacao, 0, 0);
            this.pConservacao.Location = new System.Drawing.Point(9, 239);
            this.pConservacao.Name = "pConservacao";
            this.pConservacao.RowCount = 1;
            this.pConservacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pConservacao.Size = new System.Drawing.Size(430, 21);
            this.pConservacao.TabIndex = 11;
            // 
            // rbOTConservacaoCompleta
            // 
            this.rbOTConservacaoCompleta.AutoSize = true;
            this.rbOTConservacaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoCompleta.ControleNavegacao = this.navGeral;
            this.rbOTConservacaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTConservacaoCompleta.Name = "rbOTConservacaoCompleta";
            this.rbOTConservacaoCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTConservacaoCompleta.TabIndex = 2;
            this.rbOTConservacaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoNaoEnviar
            // 
            this.rbOTConservacaoNaoEnviar.AutoSize = true;
            this.rbOTConservacaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoNaoEnviar.Checked = true;
            this.rbOTConservacaoNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTConservacaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTConservacaoNaoEnviar.Name = "rbOTConservacaoNaoEnviar";
            this.rbOTConservacaoNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTConservacaoNaoEnviar.TabIndex = 10010;
            this.rbOTConservacaoNaoEnviar.TabStop = true;
            this.rbOTConservacaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoAlterados
            // 
            this.rbOTConservacaoAlterados.AutoSize = true;
            this.rbOTConservacaoAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoAlterados.ControleNavegacao = this.navGeral;
            this.rbOTConservacaoAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTConservacaoAlterados.Name = "rbOTConservacaoAlterados";
            this.rbOTConservacaoAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTConservacaoAlterados.TabIndex = 3;
            this.rbOTConservacaoAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoAlterados.UseVisualStyleBackColor = true;
            // 
            // lbConservacao
            // 
            this.lbConservacao.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbConservacao.Location = new System.Drawing.Point(44, 1);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(84, 19);
            this.lbConservacao.TabIndex = 0;
            this.lbConservacao.Tag = "24027";
            this.lbConservacao.Text = "ConservaçãoXX";
            this.lbConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pFracionador
            // 
            this.pFracionador.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pFracionador.ColumnCount = 4;
            this.pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFracionador.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFracionador.Controls.Add(this.rbOTFracionadorCompleta, 0, 0);
            this.pFracionador.Controls.Add(this.rbOTFracionadorNaoEnviar, 0, 0);
            this.pFracionador.Controls.Add(this.rbOTFracionadorAlterados, 1, 0);
            this.pFracionador.Controls.Add(this.lbFracionador, 0, 0);
            this.pFracionador.Location = new System.Drawing.Point(9, 219);
            this.pFracionador.Name = "pFracionador";
            this.pFracionador.RowCount = 1;
            this.pFracionador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pFracionador.Size = new System.Drawing.Size(430, 21);
            this.pFracionador.TabIndex = 10;
            // 
            // rbOTFracionadorCompleta
            // 
            this.rbOTFracionadorCompleta.AutoSize = true;
            this.rbOTFracionadorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorCompleta.ControleNavegacao = this.navGeral;
            this.rbOTFracionadorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTFracionadorCompleta.Name = "rbOTFracionadorCompleta";
            this.rbOTFracionadorCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTFracionadorCompleta.TabIndex = 2;
            this.rbOTFracionadorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorNaoEnviar
            // 
            this.rbOTFracionadorNaoEnviar.AutoSize = true;
            this.rbOTFracionadorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorNaoEnviar.Checked = true;
            this.rbOTFracionadorNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTFracionadorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTFracionadorNaoEnviar.Name = "rbOTFracionadorNaoEnviar";
            this.rbOTFracionadorNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTFracionadorNaoEnviar.TabIndex = 10009;
            this.rbOTFracionadorNaoEnviar.TabStop = true;
            this.rbOTFracionadorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorAlterados
            // 
            this.rbOTFracionadorAlterados.AutoSize = true;
            this.rbOTFracionadorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorAlterados.ControleNavegacao = this.navGeral;
            this.rbOTFracionadorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTFracionadorAlterados.Name = "rbOTFracionadorAlterados";
            this.rbOTFracionadorAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTFracionadorAlterados.TabIndex = 3;
            this.rbOTFracionadorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFracionador
            // 
            this.lbFracionador.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbFracionador.Location = new System.Drawing.Point(47, 1);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(77, 19);
            this.lbFracionador.TabIndex = 0;
            this.lbFracionador.Tag = "24028";
            this.lbFracionador.Text = "FracionadorXX";
            this.lbFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pTara
            // 
            this.pTara.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTara.ColumnCount = 4;
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pTara.Controls.Add(this.rbOTTaraCompleta, 0, 0);
            this.pTara.Controls.Add(this.rbOTTaraNaoEnviar, 0, 0);
            this.pTara.Controls.Add(this.lbTara, 0, 0);
            this.pTara.Location = new System.Drawing.Point(9, 199);
            this.pTara.Name = "pTara";
            this.pTara.RowCount = 1;
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTara.Size = new System.Drawing.Size(430, 21);
            this.pTara.TabIndex = 9;
            // 
            // rbOTTaraCompleta
            // 
            this.rbOTTaraCompleta.AutoSize = true;
            this.rbOTTaraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraCompleta.ControleNavegacao = this.navGeral;
            this.rbOTTaraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTaraCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTTaraCompleta.Name = "rbOTTaraCompleta";
            this.rbOTTaraCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTTaraCompleta.TabIndex = 2;
            this.rbOTTaraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTaraNaoEnviar
            // 
            this.rbOTTaraNaoEnviar.AutoSize = true;
            this.rbOTTaraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraNaoEnviar.Checked = true;
            this.rbOTTaraNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTTaraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTaraNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTTaraNaoEnviar.Name = "rbOTTaraNaoEnviar";
            this.rbOTTaraNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTTaraNaoEnviar.TabIndex = 10008;
            this.rbOTTaraNaoEnviar.TabStop = true;
            this.rbOTTaraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTara
            // 
            this.lbTara.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTara.AutoSize = true;
            this.lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbTara.Location = new System.Drawing.Point(64, 1);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(43, 19);
            this.lbTara.TabIndex = 0;
            this.lbTara.Tag = "24029";
            this.lbTara.Text = "TaraXX";
            this.lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pFornecedor
            // 
            this.pFornecedor.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pFornecedor.ColumnCount = 4;
            this.pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFornecedor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pFornecedor.Controls.Add(this.rbOTFornecedorCompleta, 0, 0);
            this.pFornecedor.Controls.Add(this.rbOTFornecedorNaoEnviar, 0, 0);
            this.pFornecedor.Controls.Add(this.rbOTFornecedorAlterados, 1, 0);
            this.pFornecedor.Controls.Add(this.lbFornecedor, 0, 0);
            this.pFornecedor.Location = new System.Drawing.Point(9, 179);
            this.pFornecedor.Name = "pFornecedor";
            this.pFornecedor.RowCount = 1;
            this.pFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pFornecedor.Size = new System.Drawing.Size(430, 21);
            this.pFornecedor.TabIndex = 8;
            // 
            // rbOTFornecedorCompleta
            // 
            this.rbOTFornecedorCompleta.AutoSize = true;
            this.rbOTFornecedorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorCompleta.ControleNavegacao = this.navGeral;
            this.rbOTFornecedorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTFornecedorCompleta.Name = "rbOTFornecedorCompleta";
            this.rbOTFornecedorCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTFornecedorCompleta.TabIndex = 2;
            this.rbOTFornecedorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorNaoEnviar
            // 
            this.rbOTFornecedorNaoEnviar.AutoSize = true;
            this.rbOTFornecedorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorNaoEnviar.Checked = true;
            this.rbOTFornecedorNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTFornecedorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTFornecedorNaoEnviar.Name = "rbOTFornecedorNaoEnviar";
            this.rbOTFornecedorNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTFornecedorNaoEnviar.TabIndex = 10007;
            this.rbOTFornecedorNaoEnviar.TabStop = true;
            this.rbOTFornecedorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorAlterados
            // 
            this.rbOTFornecedorAlterados.AutoSize = true;
            this.rbOTFornecedorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorAlterados.ControleNavegacao = this.navGeral;
            this.rbOTFornecedorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTFornecedorAlterados.Name = "rbOTFornecedorAlterados";
            this.rbOTFornecedorAlterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTFornecedorAlterados.TabIndex = 3;
            this.rbOTFornecedorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFornecedor
            // 
            this.lbFornecedor.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbFornecedor.AutoSize = true;
            this.lbFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbFornecedor.Location = new System.Drawing.Point(48, 1);
            this.lbFornecedor.Name = "lbFornecedor";
            this.lbFornecedor.Size = new System.Drawing.Size(75, 19);
            this.lbFornecedor.TabIndex = 0;
            this.lbFornecedor.Tag = "24030";
            this.lbFornecedor.Text = "FornecedorXX";
            this.lbFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pCampoExtra2
            // 
            this.pCampoExtra2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pCampoExtra2.ColumnCount = 4;
            this.pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra2.Controls.Add(this.rbOTCampoExtra2Completa, 0, 0);
            this.pCampoExtra2.Controls.Add(this.rbOTCampoExtra2NaoEnviar, 0, 0);
            this.pCampoExtra2.Controls.Add(this.rbOTCampoExtra2Alterados, 1, 0);
            this.pCampoExtra2.Controls.Add(this.lbCampoExtra2, 0, 0);
            this.pCampoExtra2.Location = new System.Drawing.Point(9, 279);
            this.pCampoExtra2.Name = "pCampoExtra2";
            this.pCampoExtra2.RowCount = 1;
            this.pCampoExtra2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra2.Size = new System.Drawing.Size(430, 21);
            this.pCampoExtra2.TabIndex = 13;
            // 
            // rbOTCampoExtra2Completa
            // 
            this.rbOTCampoExtra2Completa.AutoSize = true;
            this.rbOTCampoExtra2Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Completa.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra2Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2Completa.Location = new System.Drawing.Point(261, 4);
            this.rbOTCampoExtra2Completa.Name = "rbOTCampoExtra2Completa";
            this.rbOTCampoExtra2Completa.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra2Completa.TabIndex = 2;
            this.rbOTCampoExtra2Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2NaoEnviar
            // 
            this.rbOTCampoExtra2NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra2NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2NaoEnviar.Checked = true;
            this.rbOTCampoExtra2NaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra2NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2NaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTCampoExtra2NaoEnviar.Name = "rbOTCampoExtra2NaoEnviar";
            this.rbOTCampoExtra2NaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra2NaoEnviar.TabIndex = 10012;
            this.rbOTCampoExtra2NaoEnviar.TabStop = true;
            this.rbOTCampoExtra2NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2Alterados
            // 
            this.rbOTCampoExtra2Alterados.AutoSize = true;
            this.rbOTCampoExtra2Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Alterados.ControleNavegacao = this.navGeral;
            this.rbOTCampoExtra2Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2Alterados.Location = new System.Drawing.Point(347, 4);
            this.rbOTCampoExtra2Alterados.Name = "rbOTCampoExtra2Alterados";
            this.rbOTCampoExtra2Alterados.Size = new System.Drawing.Size(79, 13);
            this.rbOTCampoExtra2Alterados.TabIndex = 3;
            this.rbOTCampoExtra2Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra2
            // 
            this.lbCampoExtra2.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra2.AutoSize = true;
            this.lbCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbCampoExtra2.Location = new System.Drawing.Point(41, 1);
            this.lbCampoExtra2.Name = "lbCampoExtra2";
            this.lbCampoExtra2.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra2.TabIndex = 0;
            this.lbCampoExtra2.Tag = "24031";
            this.lbCampoExtra2.Text = "Campo Extra 2XX";
            this.lbCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pLimparImagem
            // 
            this.pLimparImagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pLimparImagem.ColumnCount = 4;
            this.pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pLimparImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pLimparImagem.Controls.Add(this.rbOTLimparImagemCompleta, 0, 0);
            this.pLimparImagem.Controls.Add(this.rbOTLimparImagemNaoEnviar, 0, 0);
            this.pLimparImagem.Controls.Add(this.lbLimparImagem, 0, 0);
            this.pLimparImagem.Location = new System.Drawing.Point(9, 319);
            this.pLimparImagem.Name = "pLimparImagem";
            this.pLimparImagem.RowCount = 1;
            this.pLimparImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pLimparImagem.Size = new System.Drawing.Size(430, 21);
            this.pLimparImagem.TabIndex = 15;
            // 
            // rbOTLimparImagemCompleta
            // 
            this.rbOTLimparImagemCompleta.AutoSize = true;
            this.rbOTLimparImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemCompleta.ControleNavegacao = this.navGeral;
            this.rbOTLimparImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTLimparImagemCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTLimparImagemCompleta.Name = "rbOTLimparImagemCompleta";
            this.rbOTLimparImagemCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTLimparImagemCompleta.TabIndex = 2;
            this.rbOTLimparImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTLimparImagemNaoEnviar
            // 
            this.rbOTLimparImagemNaoEnviar.AutoSize = true;
            this.rbOTLimparImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemNaoEnviar.Checked = true;
            this.rbOTLimparImagemNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTLimparImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTLimparImagemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTLimparImagemNaoEnviar.Name = "rbOTLimparImagemNaoEnviar";
            this.rbOTLimparImagemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTLimparImagemNaoEnviar.TabIndex = 10014;
            this.rbOTLimparImagemNaoEnviar.TabStop = true;
            this.rbOTLimparImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbLimparImagem
            // 
            this.lbLimparImagem.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbLimparImagem.AutoSize = true;
            this.lbLimparImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbLimparImagem.Location = new System.Drawing.Point(40, 1);
            this.lbLimparImagem.Name = "lbLimparImagem";
            this.lbLimparImagem.Size = new System.Drawing.Size(92, 19);
            this.lbLimparImagem.TabIndex = 0;
            this.lbLimparImagem.Tag = "24032";
            this.lbLimparImagem.Text = "Limpar ImagemXX";
            this.lbLimparImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pImagem
            // 
            this.pImagem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pImagem.ColumnCount = 4;
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pImagem.Controls.Add(this.rbOTImagemCompleta, 0, 0);
            this.pImagem.Controls.Add(this.rbOTImagemNaoEnviar, 0, 0);
            this.pImagem.Controls.Add(this.lbImagem, 0, 0);
            this.pImagem.Location = new System.Drawing.Point(9, 299);
            this.pImagem.Name = "pImagem";
            this.pImagem.RowCount = 1;
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImagem.Size = new System.Drawing.Size(430, 21);
            this.pImagem.TabIndex = 14;
            // 
            // rbOTImagemCompleta
            // 
            this.rbOTImagemCompleta.AutoSize = true;
            this.rbOTImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemCompleta.ControleNavegacao = this.navGeral;
            this.rbOTImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTImagemCompleta.Location = new System.Drawing.Point(261, 4);
            this.rbOTImagemCompleta.Name = "rbOTImagemCompleta";
            this.rbOTImagemCompleta.Size = new System.Drawing.Size(79, 13);
            this.rbOTImagemCompleta.TabIndex = 2;
            this.rbOTImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTImagemNaoEnviar
            // 
            this.rbOTImagemNaoEnviar.AutoSize = true;
            this.rbOTImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemNaoEnviar.Checked = true;
            this.rbOTImagemNaoEnviar.ControleNavegacao = this.navGeral;
            this.rbOTImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTImagemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbOTImagemNaoEnviar.Name = "rbOTImagemNaoEnviar";
            this.rbOTImagemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbOTImagemNaoEnviar.TabIndex = 10013;
            this.rbOTImagemNaoEnviar.TabStop = true;
            this.rbOTImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbImagem
            // 
            this.lbImagem.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbImagem.AutoSize = true;
            this.lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lbImagem.Location = new System.Drawing.Point(57, 1);
            this.lbImagem.Name = "lbImagem";
            this.lbImagem.Size = new System.Drawing.Size(58, 19);
            this.lbImagem.TabIndex = 0;
            this.lbImagem.Tag = "24033";
            this.lbImagem.Text = "ImagemXX";
            this.lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = this.navGeral;
            this.ckSimultaneidade.Location = new System.Drawing.Point(564, 11);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 4;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // frCadAgendamentoCargas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 601);
            this.ContaRegistros = true;
            this.KeyPreview = true;
            this.Name = "frCadAgendamentoCargas";
            this.Tag = "24000";
            this.Text = "Manter Agendamento de CargasXX";
            this.Load += new System.EventHandler(this.frCadAgendamentoCargas_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frCadAgendamentoCargas_KeyPress);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbTipoRecepcao.ResumeLayout(false);
            this.gbTipoRecepcao.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.gbPeriodoExecucao.ResumeLayout(false);
            this.gbPeriodoExecucao.PerformLayout();
            this.gbOpcoesTrasmissao.ResumeLayout(false);
            this.pMidia.ResumeLayout(false);
            this.pMidia.PerformLayout();
            this.pCampoExtra4.ResumeLayout(false);
            this.pCampoExtra4.PerformLayout();
            this.pCampoExtra3.ResumeLayout(false);
            this.pCampoExtra3.PerformLayout();
            this.pSom.ResumeLayout(false);
            this.pSom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.pOpcoesTransmissao.ResumeLayout(false);
            this.pOpcoesTransmissao.PerformLayout();
            this.pConfiguracao.ResumeLayout(false);
            this.pConfiguracao.PerformLayout();
            this.pInformacaoExtra.ResumeLayout(false);
            this.pInformacaoExtra.PerformLayout();
            this.pTeclado.ResumeLayout(false);
            this.pTeclado.PerformLayout();
            this.pMensagem.ResumeLayout(false);
            this.pMensagem.PerformLayout();
            this.pTextoGenerico.ResumeLayout(false);
            this.pTextoGenerico.PerformLayout();
            this.pItem.ResumeLayout(false);
            this.pItem.PerformLayout();
            this.pInformacaoNutricional.ResumeLayout(false);
            this.pInformacaoNutricional.PerformLayout();
            this.pCampoExtra1.ResumeLayout(false);
            this.pCampoExtra1.PerformLayout();
            this.pConservacao.ResumeLayout(false);
            this.pConservacao.PerformLayout();
            this.pFracionador.ResumeLayout(false);
            this.pFracionador.PerformLayout();
            this.pTara.ResumeLayout(false);
            this.pTara.PerformLayout();
            this.pFornecedor.ResumeLayout(false);
            this.pFornecedor.PerformLayout();
            this.pCampoExtra2.ResumeLayout(false);
            this.pCampoExtra2.PerformLayout();
            this.pLimparImagem.ResumeLayout(false);
            this.pLimparImagem.PerformLayout();
            this.pImagem.ResumeLayout(false);
            this.pImagem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

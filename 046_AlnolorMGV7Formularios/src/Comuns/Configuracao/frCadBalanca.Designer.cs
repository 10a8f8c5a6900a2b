using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frCadBalanca : frManutencao
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadBalanca));
			this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
			this.lbData = new System.Windows.Forms.Label();
			this.lbImagem = new System.Windows.Forms.Label();
			this.lbTeclado = new System.Windows.Forms.Label();
			this.lbTextoGenerico = new System.Windows.Forms.Label();
			this.lbEtiqueta = new System.Windows.Forms.Label();
			this.lbMsgPublicitaria = new System.Windows.Forms.Label();
			this.lbConfiguracao = new System.Windows.Forms.Label();
			this.lbEnderecoIP = new System.Windows.Forms.Label();
			this.lbDepartamento = new System.Windows.Forms.Label();
			this.lbMeioComunicacao = new System.Windows.Forms.Label();
			this.lbModeloBalanca = new System.Windows.Forms.Label();
			this.lbEnderecoMGV7 = new System.Windows.Forms.Label();
			this.lbCampoConservacao = new System.Windows.Forms.Label();
			this.cbDepartamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbModeloBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbMeioComunicacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.txtEnderecoRedeMGV7 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtEnderecoDeComunicacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtCampoObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.cbEtiquetaSelecionada = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbConfiguracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbMsgPublicitaria = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbTextoGenerico = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.cbTeclado = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.btnAssociarImagem = new System.Windows.Forms.Button();
			this.btnDetalhes = new System.Windows.Forms.Button();
			this.btnConfiguracao = new System.Windows.Forms.Button();
			this.btnMensagem = new System.Windows.Forms.Button();
			this.btnTextoGenerico = new System.Windows.Forms.Button();
			this.btnTeclado = new System.Windows.Forms.Button();
			this.btnImagem = new System.Windows.Forms.Button();
			this.btnEtiqueta = new System.Windows.Forms.Button();
			this.btnDepartamento = new System.Windows.Forms.Button();
			this.btnCopiarBal = new System.Windows.Forms.Button();
			this.pImagem = new System.Windows.Forms.PictureBox();
			this.pnlMsgPublicitaria = new System.Windows.Forms.Panel();
			this.pnlTextoGenerico = new System.Windows.Forms.Panel();
			this.flpAvancado = new System.Windows.Forms.FlowLayoutPanel();
			this.pnlTeclado = new System.Windows.Forms.Panel();
			this.pnlImagem = new System.Windows.Forms.Panel();
			this.pnlMidia = new System.Windows.Forms.Panel();
			this.btnAssociarMidias = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnMidias = new System.Windows.Forms.Button();
			this.FBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio();
			this.cbAtivo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
			// read by the screen's code, not placed by this layout: the sound card, lot and serial; the advanced options are a tab here, always shown
			this.pnlSomAmbiente = new System.Windows.Forms.Panel();
			this.btnAssociarSom = new System.Windows.Forms.Button();
			this.cbCapacidadeCartaoSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.ckExibirOpcoesAvancadas = new System.Windows.Forms.CheckBox { Checked = true };
			this.txtLote = new System.Windows.Forms.TextBox();
			this.txtSerial = new System.Windows.Forms.TextBox();
			this.btnDeptosAssociados = new System.Windows.Forms.Button();
			this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnTestarBalanca = new System.Windows.Forms.Button();
			this.btnCompatibilidade = new System.Windows.Forms.Button();
			this.btHistoricoDeComunicacoes = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblObsTipoBal = new System.Windows.Forms.Label();
			this.grpCloud = new System.Windows.Forms.GroupBox();
			this.txtSharedKey = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDeviceID = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblPorta = new System.Windows.Forms.Label();
			this.edPorta = new System.Windows.Forms.NumericUpDown();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpEtq = new System.Windows.Forms.TabPage();
			this.pnlSelecaoEtiquetas = new System.Windows.Forms.Panel();
			this.btnAvisoTamImgEtq = new System.Windows.Forms.Button();
			this.cbEtiquetaSelecionada3 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.lblEtiqueta3 = new System.Windows.Forms.Label();
			this.btnDetalhes3 = new System.Windows.Forms.Button();
			this.cbEtiquetaSelecionada2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.lblEtiqueta2 = new System.Windows.Forms.Label();
			this.btnDetalhes2 = new System.Windows.Forms.Button();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupAssistenteRede = new System.Windows.Forms.GroupBox();
			this.txtAssistenteRedeUtilizaDHCP = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAssistenteRedeIdentificadorUnico = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tpInfTecnicas = new System.Windows.Forms.TabPage();
			this.lbSequencialPesagem = new System.Windows.Forms.Label();
			this.txtSequencialPesagemAlpha = new System.Windows.Forms.MaskedTextBox();
			this.btDadosDMP = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTipMudancaIP = new System.Windows.Forms.ToolTip(this.components);
			this.lbValorEnderecoIP = new System.Windows.Forms.Label();
			this.lbValorPorta = new System.Windows.Forms.Label();
			this.grpInfoEspeciais = new System.Windows.Forms.GroupBox();
			this.pConsulta.SuspendLayout();
			this.pOrganizaBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pPrincipal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pImagem)).BeginInit();
			this.pnlMsgPublicitaria.SuspendLayout();
			this.pnlTextoGenerico.SuspendLayout();
			this.flpAvancado.SuspendLayout();
			this.pnlTeclado.SuspendLayout();
			this.pnlImagem.SuspendLayout();
			this.pnlMidia.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
			this.panel1.SuspendLayout();
			this.grpCloud.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edPorta)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tpEtq.SuspendLayout();
			this.pnlSelecaoEtiquetas.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupAssistenteRede.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tpInfTecnicas.SuspendLayout();
			this.grpInfoEspeciais.SuspendLayout();
			this.SuspendLayout();
			// 
			// navGeral
			// 
			this.navGeral.Cadastro = this.FBalancaNegocio;
			this.navGeral.EditControlado = this.txtEnderecoRedeMGV7;
			this.navGeral.Formulario = this;
			this.navGeral.Location = new System.Drawing.Point(765, 0);
			this.navGeral.Size = new System.Drawing.Size(91, 532);
			this.navGeral.TabIndex = 2;
			this.navGeral.OnAlteracaoEstadoNavegacao += new System.EventHandler(this.navGeral_OnAlteracaoEstadoNavegacao);
			this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
			this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
			this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
			this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
			this.navGeral.AposSalvar += new System.EventHandler(this.NavGeral_AposSalvar);
			// 
			// pConsulta
			// 
			this.pConsulta.Size = new System.Drawing.Size(856, 49);
			this.pConsulta.TabIndex = 0;
			// 
			// lbCodigoPesquisa
			// 
			this.lbCodigoPesquisa.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lbCodigoPesquisa.Size = new System.Drawing.Size(139, 13);
			this.lbCodigoPesquisa.TabIndex = 0;
			this.lbCodigoPesquisa.Tag = "18006";
			this.lbCodigoPesquisa.Text = "Endereço na rede MGV7XX";
			// 
			// pOrganizaBotoes
			// 
			this.pOrganizaBotoes.Location = new System.Drawing.Point(502, 0);
			this.pOrganizaBotoes.TabIndex = 2;
			// 
			// btnConsultaComplexa
			// 
			this.btnConsultaComplexa.Location = new System.Drawing.Point(271, 13);
			this.btnConsultaComplexa.TabIndex = 1;
			// 
			// btnConsultaSimples
			// 
			this.btnConsultaSimples.TabIndex = 0;
			// 
			// pTraducao
			// 
			this.pTraducao.Controls.Add(this.lbValorPorta);
			this.pTraducao.Controls.Add(this.lbValorEnderecoIP);
			this.pTraducao.Controls.Add(this.tabControl1);
			this.pTraducao.Controls.Add(this.edPorta);
			this.pTraducao.Controls.Add(this.lblPorta);
			this.pTraducao.Controls.Add(this.panel1);
			this.pTraducao.Controls.Add(this.btHistoricoDeComunicacoes);
			this.pTraducao.Controls.Add(this.btnCompatibilidade);
			this.pTraducao.Controls.Add(this.btnTestarBalanca);
			this.pTraducao.Controls.Add(this.btnDeptosAssociados);
			this.pTraducao.Controls.Add(this.cbAtivo);
			this.pTraducao.Controls.Add(this.btnConfiguracao);
			this.pTraducao.Controls.Add(this.btnDepartamento);
			this.pTraducao.Controls.Add(this.txtCampoObservacao);
			this.pTraducao.Controls.Add(this.txtEnderecoDeComunicacao);
			this.pTraducao.Controls.Add(this.txtData);
			this.pTraducao.Controls.Add(this.txtEnderecoRedeMGV7);
			this.pTraducao.Controls.Add(this.cbConfiguracao);
			this.pTraducao.Controls.Add(this.cbMeioComunicacao);
			this.pTraducao.Controls.Add(this.cbModeloBalanca);
			this.pTraducao.Controls.Add(this.cbDepartamento);
			this.pTraducao.Controls.Add(this.lbData);
			this.pTraducao.Controls.Add(this.lbConfiguracao);
			this.pTraducao.Controls.Add(this.lbEnderecoIP);
			this.pTraducao.Controls.Add(this.lbDepartamento);
			this.pTraducao.Controls.Add(this.lbMeioComunicacao);
			this.pTraducao.Controls.Add(this.lbModeloBalanca);
			this.pTraducao.Controls.Add(this.lbEnderecoMGV7);
			this.pTraducao.Controls.Add(this.lbCampoConservacao);
			this.pTraducao.Size = new System.Drawing.Size(765, 532);
			this.pTraducao.TabIndex = 2;
			// 
			// pPrincipal
			// 
			this.pPrincipal.Controls.Add(this.btnCopiarBal);
			this.pPrincipal.Size = new System.Drawing.Size(856, 562);
			this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
			this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
			this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
			this.pPrincipal.Controls.SetChildIndex(this.btnCopiarBal, 0);
			// 
			// pContador
			// 
			this.pContador.Location = new System.Drawing.Point(0, 532);
			this.pContador.Size = new System.Drawing.Size(856, 30);
			// 
			// txtCmpPesquisa
			// 
			this.txtCmpPesquisa.ExpressaoRegular = "(^6[0-4])|(^[1-5][0-9])$|(^[1-9])$";
			this.txtCmpPesquisa.Location = new System.Drawing.Point(148, 14);
			this.txtCmpPesquisa.MaxLength = 2;
			this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
			this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
			this.txtCmpPesquisa.ShortcutsEnabled = false;
			this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
			this.txtCmpPesquisa.TabIndex = 1;
			this.txtCmpPesquisa.TagErro = 18506;
			// 
			// lbData
			// 
			this.lbData.AutoSize = true;
			this.lbData.Location = new System.Drawing.Point(456, 19);
			this.lbData.Name = "lbData";
			this.lbData.Size = new System.Drawing.Size(109, 13);
			this.lbData.TabIndex = 2;
			this.lbData.Tag = "18007";
			this.lbData.Text = "Data de alteração:XX";
			// 
			// lbImagem
			// 
			this.lbImagem.AutoSize = true;
			this.lbImagem.Location = new System.Drawing.Point(3, 9);
			this.lbImagem.Margin = new System.Windows.Forms.Padding(0);
			this.lbImagem.Name = "lbImagem";
			this.lbImagem.Size = new System.Drawing.Size(174, 13);
			this.lbImagem.TabIndex = 36;
			this.lbImagem.Tag = "18015";
			this.lbImagem.Text = "Imagem de cabeçalho e rodapé:XX";
			// 
			// lbTeclado
			// 
			this.lbTeclado.AutoSize = true;
			this.lbTeclado.Location = new System.Drawing.Point(3, 9);
			this.lbTeclado.Margin = new System.Windows.Forms.Padding(0);
			this.lbTeclado.Name = "lbTeclado";
			this.lbTeclado.Size = new System.Drawing.Size(147, 13);
			this.lbTeclado.TabIndex = 33;
			this.lbTeclado.Tag = "18014";
			this.lbTeclado.Text = "Teclado de acesso rápido:XX";
			// 
			// lbTextoGenerico
			// 
			this.lbTextoGenerico.AutoSize = true;
			this.lbTextoGenerico.Location = new System.Drawing.Point(2, 9);
			this.lbTextoGenerico.Margin = new System.Windows.Forms.Padding(0);
			this.lbTextoGenerico.Name = "lbTextoGenerico";
			this.lbTextoGenerico.Size = new System.Drawing.Size(95, 13);
			this.lbTextoGenerico.TabIndex = 30;
			this.lbTextoGenerico.Tag = "18013";
			this.lbTextoGenerico.Text = "Texto genérico:XX";
			// 
			// lbEtiqueta
			// 
			this.lbEtiqueta.AutoSize = true;
			this.lbEtiqueta.Location = new System.Drawing.Point(9, 24);
			this.lbEtiqueta.Name = "lbEtiqueta";
			this.lbEtiqueta.Size = new System.Drawing.Size(72, 13);
			this.lbEtiqueta.TabIndex = 20;
			this.lbEtiqueta.Tag = "122115";
			this.lbEtiqueta.Text = "Etiqueta 1:XX";
			// 
			// lbMsgPublicitaria
			// 
			this.lbMsgPublicitaria.AutoSize = true;
			this.lbMsgPublicitaria.Location = new System.Drawing.Point(3, 9);
			this.lbMsgPublicitaria.Margin = new System.Windows.Forms.Padding(0);
			this.lbMsgPublicitaria.Name = "lbMsgPublicitaria";
			this.lbMsgPublicitaria.Size = new System.Drawing.Size(148, 13);
			this.lbMsgPublicitaria.TabIndex = 27;
			this.lbMsgPublicitaria.Tag = "18012";
			this.lbMsgPublicitaria.Text = "Mensagem de publicidade:XX";
			// 
			// lbConfiguracao
			// 
			this.lbConfiguracao.AutoSize = true;
			this.lbConfiguracao.Location = new System.Drawing.Point(9, 239);
			this.lbConfiguracao.Name = "lbConfiguracao";
			this.lbConfiguracao.Size = new System.Drawing.Size(87, 13);
			this.lbConfiguracao.TabIndex = 24;
			this.lbConfiguracao.Tag = "18011";
			this.lbConfiguracao.Text = "Configuração:XX";
			// 
			// lbEnderecoIP
			// 
			this.lbEnderecoIP.AutoSize = true;
			this.lbEnderecoIP.Location = new System.Drawing.Point(9, 129);
			this.lbEnderecoIP.Name = "lbEnderecoIP";
			this.lbEnderecoIP.Size = new System.Drawing.Size(156, 13);
			this.lbEnderecoIP.TabIndex = 16;
			this.lbEnderecoIP.Tag = "18008";
			this.lbEnderecoIP.Text = "Endereço IP na rede da loja:XX";
			// 
			// lbDepartamento
			// 
			this.lbDepartamento.AutoSize = true;
			this.lbDepartamento.Location = new System.Drawing.Point(9, 45);
			this.lbDepartamento.Name = "lbDepartamento";
			this.lbDepartamento.Size = new System.Drawing.Size(91, 13);
			this.lbDepartamento.TabIndex = 4;
			this.lbDepartamento.Tag = "18001";
			this.lbDepartamento.Text = "Departamento:XX";
			// 
			// lbMeioComunicacao
			// 
			this.lbMeioComunicacao.AutoSize = true;
			this.lbMeioComunicacao.Location = new System.Drawing.Point(9, 100);
			this.lbMeioComunicacao.Name = "lbMeioComunicacao";
			this.lbMeioComunicacao.Size = new System.Drawing.Size(129, 13);
			this.lbMeioComunicacao.TabIndex = 14;
			this.lbMeioComunicacao.Tag = "18005";
			this.lbMeioComunicacao.Text = "Meio de comunicação:XX";
			// 
			// lbModeloBalanca
			// 
			this.lbModeloBalanca.AutoSize = true;
			this.lbModeloBalanca.Location = new System.Drawing.Point(9, 72);
			this.lbModeloBalanca.Name = "lbModeloBalanca";
			this.lbModeloBalanca.Size = new System.Drawing.Size(115, 13);
			this.lbModeloBalanca.TabIndex = 8;
			this.lbModeloBalanca.Tag = "18002";
			this.lbModeloBalanca.Text = "Modelo da balança:XX";
			// 
			// lbEnderecoMGV7
			// 
			this.lbEnderecoMGV7.AutoSize = true;
			this.lbEnderecoMGV7.Location = new System.Drawing.Point(9, 16);
			this.lbEnderecoMGV7.Name = "lbEnderecoMGV7";
			this.lbEnderecoMGV7.Size = new System.Drawing.Size(142, 13);
			this.lbEnderecoMGV7.TabIndex = 0;
			this.lbEnderecoMGV7.Tag = "18006";
			this.lbEnderecoMGV7.Text = "Endereço na rede MGV7:XX";
			// 
			// lbCampoConservacao
			// 
			this.lbCampoConservacao.AutoSize = true;
			this.lbCampoConservacao.Location = new System.Drawing.Point(9, 183);
			this.lbCampoConservacao.Name = "lbCampoConservacao";
			this.lbCampoConservacao.Size = new System.Drawing.Size(131, 13);
			this.lbCampoConservacao.TabIndex = 18;
			this.lbCampoConservacao.Tag = "18009";
			this.lbCampoConservacao.Text = "Campo de observação:XX";
			// 
			// cbDepartamento
			// 
			this.cbDepartamento.ControleNavegacao = this.navGeral;
			this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDepartamento.FormattingEnabled = true;
			this.cbDepartamento.Location = new System.Drawing.Point(180, 41);
			this.cbDepartamento.Name = "cbDepartamento";
			this.cbDepartamento.Obrigatorio = true;
			this.cbDepartamento.Size = new System.Drawing.Size(263, 21);
			this.cbDepartamento.TabIndex = 5;
			this.cbDepartamento.ValidaMesmoInvisivelOuDisable = false;
			// 
			// cbModeloBalanca
			// 
			this.cbModeloBalanca.ControleNavegacao = this.navGeral;
			this.cbModeloBalanca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbModeloBalanca.FormattingEnabled = true;
			this.cbModeloBalanca.Location = new System.Drawing.Point(180, 68);
			this.cbModeloBalanca.Name = "cbModeloBalanca";
			this.cbModeloBalanca.Obrigatorio = true;
			this.cbModeloBalanca.Size = new System.Drawing.Size(263, 21);
			this.cbModeloBalanca.TabIndex = 9;
			this.cbModeloBalanca.ValidaMesmoInvisivelOuDisable = false;
			this.cbModeloBalanca.SelectedIndexChanged += new System.EventHandler(cbModeloBalanca_SelectedIndexChanged);
			// 
			// cbMeioComunicacao
			// 
			this.cbMeioComunicacao.ControleNavegacao = this.navGeral;
			this.cbMeioComunicacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMeioComunicacao.FormattingEnabled = true;
			this.cbMeioComunicacao.Location = new System.Drawing.Point(180, 96);
			this.cbMeioComunicacao.Name = "cbMeioComunicacao";
			this.cbMeioComunicacao.Obrigatorio = true;
			this.cbMeioComunicacao.Size = new System.Drawing.Size(263, 21);
			this.cbMeioComunicacao.TabIndex = 15;
			this.cbMeioComunicacao.ValidaMesmoInvisivelOuDisable = false;
			this.cbMeioComunicacao.SelectedIndexChanged += new System.EventHandler(cbMeioComunicacao_SelectedIndexChanged);
			// 
			// txtEnderecoRedeMGV7
			// 
			this.txtEnderecoRedeMGV7.ControleNavegacao = this.navGeral;
			this.txtEnderecoRedeMGV7.Enabled = false;
			this.txtEnderecoRedeMGV7.ExpressaoRegular = "0?[1-9][0-9]*";
			this.txtEnderecoRedeMGV7.Location = new System.Drawing.Point(180, 12);
			this.txtEnderecoRedeMGV7.MaxLength = 2;
			this.txtEnderecoRedeMGV7.Name = "txtEnderecoRedeMGV7";
			this.txtEnderecoRedeMGV7.Obrigatorio = true;
			this.txtEnderecoRedeMGV7.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
			this.txtEnderecoRedeMGV7.ProvedorValidacao = this.FInteirosProvedorValidacao;
			this.txtEnderecoRedeMGV7.ShortcutsEnabled = false;
			this.txtEnderecoRedeMGV7.Size = new System.Drawing.Size(84, 20);
			this.txtEnderecoRedeMGV7.TabIndex = 1;
			this.txtEnderecoRedeMGV7.TagErro = 18501;
			this.txtEnderecoRedeMGV7.ValidaEmTempoDeDigitacao = true;
			// 
			// txtData
			// 
			this.txtData.ControleNavegacao = null;
			this.txtData.ExpressaoRegular = "";
			this.txtData.Location = new System.Drawing.Point(577, 15);
			this.txtData.Name = "txtData";
			this.txtData.Obrigatorio = true;
			this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
			this.txtData.ProvedorValidacao = null;
			this.txtData.ReadOnly = true;
			this.txtData.Size = new System.Drawing.Size(179, 20);
			this.txtData.TabIndex = 3;
			this.txtData.TagErro = 0;
			this.txtData.ValidaEmTempoDeDigitacao = true;
			// 
			// txtEnderecoDeComunicacao
			// 
			this.txtEnderecoDeComunicacao.ControleNavegacao = this.navGeral;
			this.txtEnderecoDeComunicacao.ExpressaoRegular = "";
			this.txtEnderecoDeComunicacao.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEnderecoDeComunicacao.Location = new System.Drawing.Point(180, 125);
			this.txtEnderecoDeComunicacao.MaxLength = 15;
			this.txtEnderecoDeComunicacao.Name = "txtEnderecoDeComunicacao";
			this.txtEnderecoDeComunicacao.Obrigatorio = false;
			this.txtEnderecoDeComunicacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
			this.txtEnderecoDeComunicacao.ProvedorValidacao = null;
			this.txtEnderecoDeComunicacao.Size = new System.Drawing.Size(127, 20);
			this.txtEnderecoDeComunicacao.TabIndex = 17;
			this.txtEnderecoDeComunicacao.TagErro = 0;
			this.txtEnderecoDeComunicacao.ValidaEmTempoDeDigitacao = true;
			this.txtEnderecoDeComunicacao.TextChanged += new System.EventHandler(txtEnderecoDeComunicacao_TextChanged);
			// 
			// txtCampoObservacao
			// 
			this.txtCampoObservacao.ControleNavegacao = this.navGeral;
			this.txtCampoObservacao.ExpressaoRegular = "";
			this.txtCampoObservacao.Location = new System.Drawing.Point(180, 183);
			this.txtCampoObservacao.MaxLength = 100;
			this.txtCampoObservacao.Multiline = true;
			this.txtCampoObservacao.Name = "txtCampoObservacao";
			this.txtCampoObservacao.Obrigatorio = false;
			this.txtCampoObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
			this.txtCampoObservacao.ProvedorValidacao = null;
			this.txtCampoObservacao.Size = new System.Drawing.Size(263, 43);
			this.txtCampoObservacao.TabIndex = 19;
			this.txtCampoObservacao.TagErro = 0;
			this.txtCampoObservacao.ValidaEmTempoDeDigitacao = true;
			// 
			// cbEtiquetaSelecionada
			// 
			this.cbEtiquetaSelecionada.ControleNavegacao = this.navGeral;
			this.cbEtiquetaSelecionada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEtiquetaSelecionada.FormattingEnabled = true;
			this.cbEtiquetaSelecionada.Location = new System.Drawing.Point(95, 21);
			this.cbEtiquetaSelecionada.Name = "cbEtiquetaSelecionada";
			this.cbEtiquetaSelecionada.Obrigatorio = true;
			this.cbEtiquetaSelecionada.Size = new System.Drawing.Size(263, 21);
			this.cbEtiquetaSelecionada.TabIndex = 21;
			this.cbEtiquetaSelecionada.ValidaMesmoInvisivelOuDisable = false;
			this.cbEtiquetaSelecionada.SelectedIndexChanged += new System.EventHandler(cbEtiquetaSelecionada_SelectedIndexChanged);
			this.cbEtiquetaSelecionada.Enter += new System.EventHandler(cbEtiquetaSelecionada_Enter);
			// 
			// cbConfiguracao
			// 
			this.cbConfiguracao.ControleNavegacao = this.navGeral;
			this.cbConfiguracao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConfiguracao.FormattingEnabled = true;
			this.cbConfiguracao.Location = new System.Drawing.Point(180, 235);
			this.cbConfiguracao.Name = "cbConfiguracao";
			this.cbConfiguracao.Obrigatorio = true;
			this.cbConfiguracao.Size = new System.Drawing.Size(263, 21);
			this.cbConfiguracao.TabIndex = 25;
			this.cbConfiguracao.ValidaMesmoInvisivelOuDisable = false;
			this.cbConfiguracao.SelectedIndexChanged += new System.EventHandler(cbConfiguracao_SelectedIndexChanged);
			// 
			// cbMsgPublicitaria
			// 
			this.cbMsgPublicitaria.ControleNavegacao = this.navGeral;
			this.cbMsgPublicitaria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMsgPublicitaria.FormattingEnabled = true;
			this.cbMsgPublicitaria.Location = new System.Drawing.Point(173, 5);
			this.cbMsgPublicitaria.Name = "cbMsgPublicitaria";
			this.cbMsgPublicitaria.Obrigatorio = false;
			this.cbMsgPublicitaria.Size = new System.Drawing.Size(109, 21);
			this.cbMsgPublicitaria.TabIndex = 28;
			this.cbMsgPublicitaria.ValidaMesmoInvisivelOuDisable = true;
			this.cbMsgPublicitaria.onErroValidacao += new System.EventHandler(cbTextoGenerico_onErroValidacao);
			// 
			// cbTextoGenerico
			// 
			this.cbTextoGenerico.ControleNavegacao = this.navGeral;
			this.cbTextoGenerico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTextoGenerico.FormattingEnabled = true;
			this.cbTextoGenerico.Location = new System.Drawing.Point(173, 5);
			this.cbTextoGenerico.Name = "cbTextoGenerico";
			this.cbTextoGenerico.Obrigatorio = false;
			this.cbTextoGenerico.Size = new System.Drawing.Size(109, 21);
			this.cbTextoGenerico.TabIndex = 31;
			this.cbTextoGenerico.ValidaMesmoInvisivelOuDisable = false;
			this.cbTextoGenerico.onErroValidacao += new System.EventHandler(cbTextoGenerico_onErroValidacao);
			// 
			// cbTeclado
			// 
			this.cbTeclado.ControleNavegacao = this.navGeral;
			this.cbTeclado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTeclado.FormattingEnabled = true;
			this.cbTeclado.Location = new System.Drawing.Point(173, 5);
			this.cbTeclado.Name = "cbTeclado";
			this.cbTeclado.Obrigatorio = false;
			this.cbTeclado.Size = new System.Drawing.Size(109, 21);
			this.cbTeclado.TabIndex = 34;
			this.cbTeclado.ValidaMesmoInvisivelOuDisable = true;
			this.cbTeclado.onErroValidacao += new System.EventHandler(cbTextoGenerico_onErroValidacao);
			// 
			// btnAssociarImagem
			// 
			this.btnAssociarImagem.Image = ((System.Drawing.Image)(resources.GetObject("btnAssociarImagem.Image")));
			this.btnAssociarImagem.Location = new System.Drawing.Point(173, 3);
			this.btnAssociarImagem.Name = "btnAssociarImagem";
			this.btnAssociarImagem.Size = new System.Drawing.Size(109, 24);
			this.btnAssociarImagem.TabIndex = 37;
			this.btnAssociarImagem.Tag = "18017";
			this.btnAssociarImagem.Text = "Associar...XX";
			this.btnAssociarImagem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAssociarImagem.UseVisualStyleBackColor = true;
			this.btnAssociarImagem.Click += new System.EventHandler(this.btnAssociarImagem_Click);
			// 
			// btnDetalhes
			// 
			this.btnDetalhes.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.barcode_zoom_16_hot;
			this.btnDetalhes.Location = new System.Drawing.Point(414, 18);
			this.btnDetalhes.Name = "btnDetalhes";
			this.btnDetalhes.Size = new System.Drawing.Size(184, 24);
			this.btnDetalhes.TabIndex = 23;
			this.btnDetalhes.Tag = "18026";
			this.btnDetalhes.Text = "Detalhes da etiqueta...XX";
			this.btnDetalhes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDetalhes.UseVisualStyleBackColor = true;
			this.btnDetalhes.Click += new System.EventHandler(this.btnDetalhes_Click);
			// 
			// btnConfiguracao
			// 
			this.btnConfiguracao.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.run;
			this.btnConfiguracao.Location = new System.Drawing.Point(456, 236);
			this.btnConfiguracao.Name = "btnConfiguracao";
			this.btnConfiguracao.Size = new System.Drawing.Size(115, 24);
			this.btnConfiguracao.TabIndex = 26;
			this.btnConfiguracao.Tag = "18020";
			this.btnConfiguracao.Text = "Configuração...X";
			this.btnConfiguracao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnConfiguracao.UseVisualStyleBackColor = true;
			this.btnConfiguracao.Click += new System.EventHandler(this.btnConfiguracao_Click);
			// 
			// btnMensagem
			// 
			this.btnMensagem.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.message;
			this.btnMensagem.Location = new System.Drawing.Point(306, 3);
			this.btnMensagem.Name = "btnMensagem";
			this.btnMensagem.Size = new System.Drawing.Size(115, 24);
			this.btnMensagem.TabIndex = 29;
			this.btnMensagem.Tag = "18021";
			this.btnMensagem.Text = "Mensagem...X";
			this.btnMensagem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnMensagem.UseVisualStyleBackColor = true;
			this.btnMensagem.Click += new System.EventHandler(this.btnMensagem_Click);
			// 
			// btnTextoGenerico
			// 
			this.btnTextoGenerico.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.textbox;
			this.btnTextoGenerico.Location = new System.Drawing.Point(306, 3);
			this.btnTextoGenerico.Name = "btnTextoGenerico";
			this.btnTextoGenerico.Size = new System.Drawing.Size(115, 24);
			this.btnTextoGenerico.TabIndex = 32;
			this.btnTextoGenerico.Tag = "18022";
			this.btnTextoGenerico.Text = "Texto genérico...X";
			this.btnTextoGenerico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnTextoGenerico.UseVisualStyleBackColor = true;
			this.btnTextoGenerico.Click += new System.EventHandler(this.btnTextoGenerico_Click);
			// 
			// btnTeclado
			// 
			this.btnTeclado.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Teclado;
			this.btnTeclado.Location = new System.Drawing.Point(306, 2);
			this.btnTeclado.Name = "btnTeclado";
			this.btnTeclado.Size = new System.Drawing.Size(115, 24);
			this.btnTeclado.TabIndex = 35;
			this.btnTeclado.Tag = "18023";
			this.btnTeclado.Text = "Teclado...XX";
			this.btnTeclado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnTeclado.UseVisualStyleBackColor = true;
			this.btnTeclado.Click += new System.EventHandler(this.btnTeclado_Click);
			// 
			// btnImagem
			// 
			this.btnImagem.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.picture;
			this.btnImagem.Location = new System.Drawing.Point(306, 3);
			this.btnImagem.Name = "btnImagem";
			this.btnImagem.Size = new System.Drawing.Size(115, 24);
			this.btnImagem.TabIndex = 38;
			this.btnImagem.Tag = "18024";
			this.btnImagem.Text = "Imagem...XX";
			this.btnImagem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnImagem.UseVisualStyleBackColor = true;
			this.btnImagem.Click += new System.EventHandler(this.btnImagem_Click);
			// 
			// btnEtiqueta
			// 
			this.btnEtiqueta.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.barcode_16_hot;
			this.btnEtiqueta.Location = new System.Drawing.Point(618, 18);
			this.btnEtiqueta.Name = "btnEtiqueta";
			this.btnEtiqueta.Size = new System.Drawing.Size(115, 24);
			this.btnEtiqueta.TabIndex = 22;
			this.btnEtiqueta.Tag = "18019";
			this.btnEtiqueta.Text = "Etiqueta...XX";
			this.btnEtiqueta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnEtiqueta.UseVisualStyleBackColor = true;
			this.btnEtiqueta.Click += new System.EventHandler(this.btnEtiqueta_Click);
			// 
			// btnDepartamento
			// 
			this.btnDepartamento.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.binary_tree16;
			this.btnDepartamento.Location = new System.Drawing.Point(457, 42);
			this.btnDepartamento.Name = "btnDepartamento";
			this.btnDepartamento.Size = new System.Drawing.Size(115, 24);
			this.btnDepartamento.TabIndex = 7;
			this.btnDepartamento.Tag = "18027";
			this.btnDepartamento.Text = "Departamento...X";
			this.btnDepartamento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDepartamento.UseVisualStyleBackColor = true;
			this.btnDepartamento.Click += new System.EventHandler(this.btnDepartamento_Click);
			// 
			// btnCopiarBal
			// 
			this.btnCopiarBal.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.copy1;
			this.btnCopiarBal.Location = new System.Drawing.Point(772, 187);
			this.btnCopiarBal.Name = "btnCopiarBal";
			this.btnCopiarBal.Size = new System.Drawing.Size(75, 24);
			this.btnCopiarBal.TabIndex = 1;
			this.btnCopiarBal.Tag = "18028";
			this.btnCopiarBal.Text = "CopiarXX";
			this.btnCopiarBal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCopiarBal.UseVisualStyleBackColor = true;
			this.btnCopiarBal.Click += new System.EventHandler(this.btnCopiarBal_Click);
			// 
			// pImagem
			// 
			this.pImagem.BackColor = System.Drawing.Color.White;
			this.pImagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pImagem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pImagem.Location = new System.Drawing.Point(0, 0);
			this.pImagem.Name = "pImagem";
			this.pImagem.Size = new System.Drawing.Size(302, 101);
			this.pImagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pImagem.TabIndex = 10083;
			this.pImagem.TabStop = false;
			// 
			// pnlMsgPublicitaria
			// 
			this.pnlMsgPublicitaria.Controls.Add(this.cbMsgPublicitaria);
			this.pnlMsgPublicitaria.Controls.Add(this.lbMsgPublicitaria);
			this.pnlMsgPublicitaria.Controls.Add(this.btnMensagem);
			this.pnlMsgPublicitaria.Location = new System.Drawing.Point(0, 30);
			this.pnlMsgPublicitaria.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMsgPublicitaria.Name = "pnlMsgPublicitaria";
			this.pnlMsgPublicitaria.Size = new System.Drawing.Size(436, 30);
			this.pnlMsgPublicitaria.TabIndex = 1;
			// 
			// pnlTextoGenerico
			// 
			this.pnlTextoGenerico.Controls.Add(this.cbTextoGenerico);
			this.pnlTextoGenerico.Controls.Add(this.lbTextoGenerico);
			this.pnlTextoGenerico.Controls.Add(this.btnTextoGenerico);
			this.pnlTextoGenerico.Location = new System.Drawing.Point(0, 0);
			this.pnlTextoGenerico.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTextoGenerico.Name = "pnlTextoGenerico";
			this.pnlTextoGenerico.Size = new System.Drawing.Size(436, 30);
			this.pnlTextoGenerico.TabIndex = 0;
			// 
			// flpAvancado
			// 
			this.flpAvancado.AutoSize = true;
			this.flpAvancado.Controls.Add(this.pnlTextoGenerico);
			this.flpAvancado.Controls.Add(this.pnlMsgPublicitaria);
			this.flpAvancado.Controls.Add(this.pnlTeclado);
			this.flpAvancado.Controls.Add(this.pnlImagem);
			this.flpAvancado.Controls.Add(this.pnlMidia);
			this.flpAvancado.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpAvancado.Location = new System.Drawing.Point(9, 6);
			this.flpAvancado.Margin = new System.Windows.Forms.Padding(0);
			this.flpAvancado.Name = "flpAvancado";
			this.flpAvancado.Size = new System.Drawing.Size(441, 157);
			this.flpAvancado.TabIndex = 27;
			// 
			// pnlTeclado
			// 
			this.pnlTeclado.Controls.Add(this.lbTeclado);
			this.pnlTeclado.Controls.Add(this.cbTeclado);
			this.pnlTeclado.Controls.Add(this.btnTeclado);
			this.pnlTeclado.Location = new System.Drawing.Point(0, 60);
			this.pnlTeclado.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTeclado.Name = "pnlTeclado";
			this.pnlTeclado.Size = new System.Drawing.Size(436, 30);
			this.pnlTeclado.TabIndex = 2;
			// 
			// pnlImagem
			// 
			this.pnlImagem.Controls.Add(this.btnAssociarImagem);
			this.pnlImagem.Controls.Add(this.lbImagem);
			this.pnlImagem.Controls.Add(this.btnImagem);
			this.pnlImagem.Location = new System.Drawing.Point(0, 90);
			this.pnlImagem.Margin = new System.Windows.Forms.Padding(0);
			this.pnlImagem.Name = "pnlImagem";
			this.pnlImagem.Size = new System.Drawing.Size(436, 30);
			this.pnlImagem.TabIndex = 3;
			// 
			// pnlMidia
			// 
			this.pnlMidia.Controls.Add(this.btnAssociarMidias);
			this.pnlMidia.Controls.Add(this.label1);
			this.pnlMidia.Controls.Add(this.btnMidias);
			this.pnlMidia.Location = new System.Drawing.Point(0, 120);
			this.pnlMidia.Margin = new System.Windows.Forms.Padding(0);
			this.pnlMidia.Name = "pnlMidia";
			this.pnlMidia.Size = new System.Drawing.Size(436, 30);
			this.pnlMidia.TabIndex = 5;
			// 
			// btnAssociarMidias
			// 
			this.btnAssociarMidias.Image = ((System.Drawing.Image)(resources.GetObject("btnAssociarMidias.Image")));
			this.btnAssociarMidias.Location = new System.Drawing.Point(173, 3);
			this.btnAssociarMidias.Name = "btnAssociarMidias";
			this.btnAssociarMidias.Size = new System.Drawing.Size(109, 24);
			this.btnAssociarMidias.TabIndex = 37;
			this.btnAssociarMidias.Tag = "18017";
			this.btnAssociarMidias.Text = "Associar...XX";
			this.btnAssociarMidias.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAssociarMidias.UseVisualStyleBackColor = true;
			this.btnAssociarMidias.Click += new System.EventHandler(this.btnAssociarMidias_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 13);
			this.label1.TabIndex = 36;
			this.label1.Tag = "18117";
			this.label1.Text = "MídiasXX";
			// 
			// btnMidias
			// 
			this.btnMidias.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.multimidia16x16;
			this.btnMidias.Location = new System.Drawing.Point(306, 3);
			this.btnMidias.Name = "btnMidias";
			this.btnMidias.Size = new System.Drawing.Size(115, 24);
			this.btnMidias.TabIndex = 38;
			this.btnMidias.Tag = "18128";
			this.btnMidias.Text = "Mídias...XX";
			this.btnMidias.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnMidias.UseVisualStyleBackColor = true;
			this.btnMidias.Click += new System.EventHandler(this.btnMidias_Click);
			// 
			// FBalancaNegocio
			// 
			this.FBalancaNegocio.Ativa = false;
			this.FBalancaNegocio.CamposCadastro = "*";
			this.FBalancaNegocio.CamposListaRegistro = "*";
			this.FBalancaNegocio.CapacidadeCartao = null;
			this.FBalancaNegocio.Chave = "BAL_CODIGO";
			this.FBalancaNegocio.CodBalanca = 0;
			this.FBalancaNegocio.CodCartaoSom = new int?(0);
			this.FBalancaNegocio.CodDepartamento = 0;
			this.FBalancaNegocio.CodEtiqueta = new int?(0);
			this.FBalancaNegocio.CodEtiqueta2 = new int?(0);
			this.FBalancaNegocio.CodEtiqueta2Anterior = new int?(0);
			this.FBalancaNegocio.CodEtiqueta3 = new int?(0);
			this.FBalancaNegocio.CodEtiqueta3Anterior = new int?(0);
			this.FBalancaNegocio.CodEtiquetaAnterior = new int?(0);
			this.FBalancaNegocio.Codigo = "";
			this.FBalancaNegocio.CodMsgPublicitaria = null;
			this.FBalancaNegocio.CodParametro = 0;
			this.FBalancaNegocio.CodParametroAnterior = new int?(0);
			this.FBalancaNegocio.CodQtdMemoriaRAM = new int?(0);
			this.FBalancaNegocio.CodTeclado = null;
			this.FBalancaNegocio.CodTexto = null;
			this.FBalancaNegocio.CodTipoBalanca = 0;
			this.FBalancaNegocio.Conexao = null;
			this.FBalancaNegocio.ControleTransacionalViaSQLTransaction = true;
			this.FBalancaNegocio.CopiaDeLoja = false;
			this.FBalancaNegocio.Data = new System.DateTime(2008, 6, 16, 15, 8, 19, 619);
			this.FBalancaNegocio.DataUltimaComunicacaoGW = null;
			this.FBalancaNegocio.DeviceId = null;
			this.FBalancaNegocio.DipSequencial = 0;
			this.FBalancaNegocio.EnderecoIP = "";
			this.FBalancaNegocio.EstadoUltimaCom = ((Alnolor.MGV7.Comuns.Enums.EstadoBalancaControleEnum)(0));
			this.FBalancaNegocio.Filtro = null;
			this.FBalancaNegocio.GroupBy = null;
			this.FBalancaNegocio.IdentificadorUnico = null;
			this.FBalancaNegocio.IndiceAtual = "";
			this.FBalancaNegocio.InformacoesDMP = new Alnolor.MGV7.Comuns.TOs.InformacoesDMPTO();
			this.FBalancaNegocio.Join = null;
			this.FBalancaNegocio.LocalModeloPersonalizado = null;
			this.FBalancaNegocio.LogErro = null;
			this.FBalancaNegocio.LoteFabricacao = null;
			this.FBalancaNegocio.MacAddress = null;
			this.FBalancaNegocio.MeioComunicacao = 0;
			this.FBalancaNegocio.MensagemErroCadastro = null;
			this.FBalancaNegocio.NomeCampoSequencial = null;
			this.FBalancaNegocio.NovoRegistro = false;
			this.FBalancaNegocio.NumeroCargaBalanca = 0;
			this.FBalancaNegocio.NumeroCargaPrograma = 0;
			this.FBalancaNegocio.NumeroEtiquetaImpressa = new int?(0);
			this.FBalancaNegocio.NumeroSerie = null;
			this.FBalancaNegocio.Observacao = "";
			this.FBalancaNegocio.Ordem = "BAL_CODIGO";
			this.FBalancaNegocio.PortaComunicacao = 0;
			this.FBalancaNegocio.PossuiDadosDMP = false;
			this.FBalancaNegocio.RealizaAuditoria = false;
			this.FBalancaNegocio.SalvarEmLote = false;
			this.FBalancaNegocio.SharedKey = null;
			this.FBalancaNegocio.SituacaoLoginBalanca = 0;
			this.FBalancaNegocio.StringConexao = null;
			this.FBalancaNegocio.Tabela = "tbBalanca";
			this.FBalancaNegocio.TabelaModoSupervisao = "";
			this.FBalancaNegocio.TabelaRegistrosEmLote = null;
			this.FBalancaNegocio.TrabalharDesconectado = true;
			this.FBalancaNegocio.Tranceptores = null;
			this.FBalancaNegocio.Transaction = null;
			this.FBalancaNegocio.UltimaExcecao = null;
			this.FBalancaNegocio.UtilizaDHCP = null;
			this.FBalancaNegocio.UtilizaMensagem = false;
			this.FBalancaNegocio.UtilizaSP = false;
			this.FBalancaNegocio.UtilizaTeclado = false;
			this.FBalancaNegocio.UtilizaTexto = false;
			this.FBalancaNegocio.ValorCampoSequencial = 0;
			this.FBalancaNegocio.VersaoBalanca = "";
			this.FBalancaNegocio.VersaoCartao = null;
			// 
			// cbAtivo
			// 
			this.cbAtivo.AutoSize = true;
			this.cbAtivo.ControleNavegacao = this.navGeral;
			this.cbAtivo.Location = new System.Drawing.Point(379, 15);
			this.cbAtivo.Name = "cbAtivo";
			this.cbAtivo.Size = new System.Drawing.Size(64, 17);
			this.cbAtivo.TabIndex = 10085;
			this.cbAtivo.Tag = "18515";
			this.cbAtivo.Text = "AtivaXX";
			this.cbAtivo.UseVisualStyleBackColor = true;
			// 
			// btnDeptosAssociados
			// 
			this.btnDeptosAssociados.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.binary_tree16;
			this.btnDeptosAssociados.Location = new System.Drawing.Point(577, 42);
			this.btnDeptosAssociados.Name = "btnDeptosAssociados";
			this.btnDeptosAssociados.Size = new System.Drawing.Size(179, 24);
			this.btnDeptosAssociados.TabIndex = 10086;
			this.btnDeptosAssociados.Tag = "18115";
			this.btnDeptosAssociados.Text = "Departamentos associados.X";
			this.btnDeptosAssociados.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDeptosAssociados.UseVisualStyleBackColor = true;
			this.btnDeptosAssociados.Click += new System.EventHandler(this.btnDeptosAssociados_Click);
			// 
			// FProvedorErros
			// 
			this.FProvedorErros.ContainerControl = this;
			// 
			// btnTestarBalanca
			// 
			this.btnTestarBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.communication_16_16;
			this.btnTestarBalanca.Location = new System.Drawing.Point(313, 153);
			this.btnTestarBalanca.Name = "btnTestarBalanca";
			this.btnTestarBalanca.Size = new System.Drawing.Size(130, 24);
			this.btnTestarBalanca.TabIndex = 10088;
			this.btnTestarBalanca.Tag = "115518";
			this.btnTestarBalanca.Text = "Testar balançaXX";
			this.btnTestarBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnTestarBalanca.UseVisualStyleBackColor = true;
			this.btnTestarBalanca.Click += new System.EventHandler(this.btnTestarBalanca_Click);
			// 
			// btnCompatibilidade
			// 
			this.btnCompatibilidade.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.table16x16;
			this.btnCompatibilidade.Location = new System.Drawing.Point(179, 153);
			this.btnCompatibilidade.Name = "btnCompatibilidade";
			this.btnCompatibilidade.Size = new System.Drawing.Size(128, 24);
			this.btnCompatibilidade.TabIndex = 10089;
			this.btnCompatibilidade.Tag = "2002053";
			this.btnCompatibilidade.Text = "CompatibilidadeXX";
			this.btnCompatibilidade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnCompatibilidade.UseVisualStyleBackColor = true;
			this.btnCompatibilidade.Click += new System.EventHandler(this.btnCompatibilidade_Click);
			// 
			// btHistoricoDeComunicacoes
			// 
			this.btHistoricoDeComunicacoes.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clock_history_frame;
			this.btHistoricoDeComunicacoes.Location = new System.Drawing.Point(577, 236);
			this.btHistoricoDeComunicacoes.Name = "btHistoricoDeComunicacoes";
			this.btHistoricoDeComunicacoes.Size = new System.Drawing.Size(179, 24);
			this.btHistoricoDeComunicacoes.TabIndex = 10090;
			this.btHistoricoDeComunicacoes.Tag = "116834";
			this.btHistoricoDeComunicacoes.Text = "Histórico de comunicações XX";
			this.btHistoricoDeComunicacoes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btHistoricoDeComunicacoes.UseVisualStyleBackColor = true;
			this.btHistoricoDeComunicacoes.Click += new System.EventHandler(this.btHistoricoDeComunicacoes_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pImagem);
			this.panel1.Controls.Add(this.lblObsTipoBal);
			this.panel1.Location = new System.Drawing.Point(457, 71);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(302, 157);
			this.panel1.TabIndex = 10091;
			// 
			// lblObsTipoBal
			// 
			this.lblObsTipoBal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblObsTipoBal.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblObsTipoBal.Location = new System.Drawing.Point(0, 101);
			this.lblObsTipoBal.Name = "lblObsTipoBal";
			this.lblObsTipoBal.Size = new System.Drawing.Size(302, 56);
			this.lblObsTipoBal.TabIndex = 0;
			this.lblObsTipoBal.Text = "A capacidade máxima de cadastro de até 2000 itens será obtida com a versão 7.0 CC" +
    " ou superior. Para versão 7.0 CB ou inferior, a capacidade máxima de cadastro é" +
    " de até 1000 itens.XXX";
			this.lblObsTipoBal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblObsTipoBal.Visible = false;
			// 
			// grpCloud
			// 
			this.grpCloud.Controls.Add(this.txtSharedKey);
			this.grpCloud.Controls.Add(this.label3);
			this.grpCloud.Controls.Add(this.txtDeviceID);
			this.grpCloud.Controls.Add(this.label4);
			this.grpCloud.Location = new System.Drawing.Point(9, 20);
			this.grpCloud.Name = "grpCloud";
			this.grpCloud.Size = new System.Drawing.Size(437, 76);
			this.grpCloud.TabIndex = 10092;
			this.grpCloud.TabStop = false;
			this.grpCloud.Tag = "116067";
			this.grpCloud.Text = "Integração Cloud PrixXX";
			// 
			// txtSharedKey
			// 
			this.txtSharedKey.Location = new System.Drawing.Point(136, 48);
			this.txtSharedKey.MaxLength = 64;
			this.txtSharedKey.Name = "txtSharedKey";
			this.txtSharedKey.ReadOnly = true;
			this.txtSharedKey.Size = new System.Drawing.Size(290, 20);
			this.txtSharedKey.TabIndex = 20;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 52);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 13);
			this.label3.TabIndex = 19;
			this.label3.Tag = "116069";
			this.label3.Text = "Chave da lojaXX";
			// 
			// txtDeviceID
			// 
			this.txtDeviceID.Location = new System.Drawing.Point(136, 18);
			this.txtDeviceID.MaxLength = 32;
			this.txtDeviceID.Name = "txtDeviceID";
			this.txtDeviceID.ReadOnly = true;
			this.txtDeviceID.Size = new System.Drawing.Size(290, 20);
			this.txtDeviceID.TabIndex = 18;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 22);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(138, 13);
			this.label4.TabIndex = 17;
			this.label4.Tag = "116068";
			this.label4.Text = "Identificação da balançaXX";
			// 
			// lblPorta
			// 
			this.lblPorta.AutoSize = true;
			this.lblPorta.Location = new System.Drawing.Point(321, 129);
			this.lblPorta.Name = "lblPorta";
			this.lblPorta.Size = new System.Drawing.Size(49, 13);
			this.lblPorta.TabIndex = 10093;
			this.lblPorta.Tag = "110305";
			this.lblPorta.Text = "Porta:XX";
			// 
			// edPorta
			// 
			this.edPorta.Location = new System.Drawing.Point(369, 125);
			this.edPorta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.edPorta.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
			this.edPorta.Name = "edPorta";
			this.edPorta.Size = new System.Drawing.Size(74, 20);
			this.edPorta.TabIndex = 10094;
			this.edPorta.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
			this.edPorta.ValueChanged += new System.EventHandler(this.edPorta_ValueChanged);
			this.edPorta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edPorta_KeyDown);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpEtq);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tpInfTecnicas);
			this.tabControl1.Location = new System.Drawing.Point(7, 271);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(749, 246);
			this.tabControl1.TabIndex = 10095;
			// 
			// tpEtq
			// 
			this.tpEtq.Controls.Add(this.pnlSelecaoEtiquetas);
			this.tpEtq.Controls.Add(this.cbEtiquetaSelecionada);
			this.tpEtq.Controls.Add(this.lbEtiqueta);
			this.tpEtq.Controls.Add(this.btnDetalhes);
			this.tpEtq.Controls.Add(this.btnEtiqueta);
			this.tpEtq.Location = new System.Drawing.Point(4, 22);
			this.tpEtq.Name = "tpEtq";
			this.tpEtq.Padding = new System.Windows.Forms.Padding(3);
			this.tpEtq.Size = new System.Drawing.Size(741, 220);
			this.tpEtq.TabIndex = 0;
			this.tpEtq.Tag = "122114";
			this.tpEtq.Text = "Configuração de Etiquetas";
			this.tpEtq.UseVisualStyleBackColor = true;
			// 
			// pnlSelecaoEtiquetas
			// 
			this.pnlSelecaoEtiquetas.Controls.Add(this.btnAvisoTamImgEtq);
			this.pnlSelecaoEtiquetas.Controls.Add(this.cbEtiquetaSelecionada3);
			this.pnlSelecaoEtiquetas.Controls.Add(this.lblEtiqueta3);
			this.pnlSelecaoEtiquetas.Controls.Add(this.btnDetalhes3);
			this.pnlSelecaoEtiquetas.Controls.Add(this.cbEtiquetaSelecionada2);
			this.pnlSelecaoEtiquetas.Controls.Add(this.lblEtiqueta2);
			this.pnlSelecaoEtiquetas.Controls.Add(this.btnDetalhes2);
			this.pnlSelecaoEtiquetas.Location = new System.Drawing.Point(12, 61);
			this.pnlSelecaoEtiquetas.Name = "pnlSelecaoEtiquetas";
			this.pnlSelecaoEtiquetas.Size = new System.Drawing.Size(721, 119);
			this.pnlSelecaoEtiquetas.TabIndex = 24;
			// 
			// btnAvisoTamImgEtq
			// 
			this.btnAvisoTamImgEtq.FlatAppearance.BorderSize = 0;
			this.btnAvisoTamImgEtq.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAvisoTamImgEtq.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAvisoTamImgEtq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAvisoTamImgEtq.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.information16;
			this.btnAvisoTamImgEtq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAvisoTamImgEtq.Location = new System.Drawing.Point(0, 94);
			this.btnAvisoTamImgEtq.Name = "btnAvisoTamImgEtq";
			this.btnAvisoTamImgEtq.Size = new System.Drawing.Size(740, 24);
			this.btnAvisoTamImgEtq.TabIndex = 32;
			this.btnAvisoTamImgEtq.Tag = "122141";
			this.btnAvisoTamImgEtq.Text = "Se houver mais de uma etiqueta configurada para impressão de imagem de item, o s" +
    "istema irá respeitar o tamanho da primeira etiqueta configurada.XX";
			this.btnAvisoTamImgEtq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAvisoTamImgEtq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAvisoTamImgEtq.UseVisualStyleBackColor = true;
			// 
			// cbEtiquetaSelecionada3
			// 
			this.cbEtiquetaSelecionada3.ControleNavegacao = this.navGeral;
			this.cbEtiquetaSelecionada3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEtiquetaSelecionada3.FormattingEnabled = true;
			this.cbEtiquetaSelecionada3.Location = new System.Drawing.Point(83, 60);
			this.cbEtiquetaSelecionada3.Name = "cbEtiquetaSelecionada3";
			this.cbEtiquetaSelecionada3.Obrigatorio = false;
			this.cbEtiquetaSelecionada3.Size = new System.Drawing.Size(263, 21);
			this.cbEtiquetaSelecionada3.TabIndex = 29;
			this.cbEtiquetaSelecionada3.ValidaMesmoInvisivelOuDisable = false;
			this.cbEtiquetaSelecionada3.SelectedIndexChanged += new System.EventHandler(this.cbEtiquetaSelecionada3_SelectedIndexChanged);
			this.cbEtiquetaSelecionada3.Enter += new System.EventHandler(this.cbEtiquetaSelecionada3_Enter);
			// 
			// lblEtiqueta3
			// 
			this.lblEtiqueta3.AutoSize = true;
			this.lblEtiqueta3.Location = new System.Drawing.Point(-3, 63);
			this.lblEtiqueta3.Name = "lblEtiqueta3";
			this.lblEtiqueta3.Size = new System.Drawing.Size(72, 13);
			this.lblEtiqueta3.TabIndex = 28;
			this.lblEtiqueta3.Tag = "122117";
			this.lblEtiqueta3.Text = "Etiqueta 3:XX";
			// 
			// btnDetalhes3
			// 
			this.btnDetalhes3.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.barcode_zoom_16_hot;
			this.btnDetalhes3.Location = new System.Drawing.Point(402, 57);
			this.btnDetalhes3.Name = "btnDetalhes3";
			this.btnDetalhes3.Size = new System.Drawing.Size(184, 24);
			this.btnDetalhes3.TabIndex = 30;
			this.btnDetalhes3.Tag = "18026";
			this.btnDetalhes3.Text = "Detalhes da etiqueta...XX";
			this.btnDetalhes3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDetalhes3.UseVisualStyleBackColor = true;
			this.btnDetalhes3.Click += new System.EventHandler(this.btnDetalhes3_Click);
			// 
			// cbEtiquetaSelecionada2
			// 
			this.cbEtiquetaSelecionada2.ControleNavegacao = this.navGeral;
			this.cbEtiquetaSelecionada2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEtiquetaSelecionada2.FormattingEnabled = true;
			this.cbEtiquetaSelecionada2.Location = new System.Drawing.Point(83, 13);
			this.cbEtiquetaSelecionada2.Name = "cbEtiquetaSelecionada2";
			this.cbEtiquetaSelecionada2.Obrigatorio = false;
			this.cbEtiquetaSelecionada2.Size = new System.Drawing.Size(263, 21);
			this.cbEtiquetaSelecionada2.TabIndex = 26;
			this.cbEtiquetaSelecionada2.ValidaMesmoInvisivelOuDisable = false;
			this.cbEtiquetaSelecionada2.SelectedIndexChanged += new System.EventHandler(this.cbEtiquetaSelecionada2_SelectedIndexChanged);
			this.cbEtiquetaSelecionada2.Enter += new System.EventHandler(this.cbEtiquetaSelecionada2_Enter);
			// 
			// lblEtiqueta2
			// 
			this.lblEtiqueta2.AutoSize = true;
			this.lblEtiqueta2.Location = new System.Drawing.Point(-3, 16);
			this.lblEtiqueta2.Name = "lblEtiqueta2";
			this.lblEtiqueta2.Size = new System.Drawing.Size(72, 13);
			this.lblEtiqueta2.TabIndex = 25;
			this.lblEtiqueta2.Tag = "122116";
			this.lblEtiqueta2.Text = "Etiqueta 2:XX";
			// 
			// btnDetalhes2
			// 
			this.btnDetalhes2.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.barcode_zoom_16_hot;
			this.btnDetalhes2.Location = new System.Drawing.Point(402, 10);
			this.btnDetalhes2.Name = "btnDetalhes2";
			this.btnDetalhes2.Size = new System.Drawing.Size(184, 24);
			this.btnDetalhes2.TabIndex = 27;
			this.btnDetalhes2.Tag = "18026";
			this.btnDetalhes2.Text = "Detalhes da etiqueta...XX";
			this.btnDetalhes2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnDetalhes2.UseVisualStyleBackColor = true;
			this.btnDetalhes2.Click += new System.EventHandler(this.btnDetalhes2_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupAssistenteRede);
			this.tabPage2.Controls.Add(this.grpCloud);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(741, 220);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Tag = "123035";
			this.tabPage2.Text = "Informações da Balança";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupAssistenteRede
			// 
			this.groupAssistenteRede.Controls.Add(this.txtAssistenteRedeUtilizaDHCP);
			this.groupAssistenteRede.Controls.Add(this.label2);
			this.groupAssistenteRede.Controls.Add(this.txtAssistenteRedeIdentificadorUnico);
			this.groupAssistenteRede.Controls.Add(this.label5);
			this.groupAssistenteRede.Location = new System.Drawing.Point(9, 102);
			this.groupAssistenteRede.Name = "groupAssistenteRede";
			this.groupAssistenteRede.Size = new System.Drawing.Size(437, 76);
			this.groupAssistenteRede.TabIndex = 10093;
			this.groupAssistenteRede.TabStop = false;
			this.groupAssistenteRede.Tag = "2002433";
			this.groupAssistenteRede.Text = "Assistente de redeXX";
			// 
			// txtAssistenteRedeUtilizaDHCP
			// 
			this.txtAssistenteRedeUtilizaDHCP.Location = new System.Drawing.Point(136, 48);
			this.txtAssistenteRedeUtilizaDHCP.MaxLength = 64;
			this.txtAssistenteRedeUtilizaDHCP.Name = "txtAssistenteRedeUtilizaDHCP";
			this.txtAssistenteRedeUtilizaDHCP.ReadOnly = true;
			this.txtAssistenteRedeUtilizaDHCP.Size = new System.Drawing.Size(290, 20);
			this.txtAssistenteRedeUtilizaDHCP.TabIndex = 20;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(82, 13);
			this.label2.TabIndex = 19;
			this.label2.Tag = "2002435";
			this.label2.Text = "Utiliza DHCPXX";
			// 
			// txtAssistenteRedeIdentificadorUnico
			// 
			this.txtAssistenteRedeIdentificadorUnico.Location = new System.Drawing.Point(136, 18);
			this.txtAssistenteRedeIdentificadorUnico.MaxLength = 32;
			this.txtAssistenteRedeIdentificadorUnico.Name = "txtAssistenteRedeIdentificadorUnico";
			this.txtAssistenteRedeIdentificadorUnico.ReadOnly = true;
			this.txtAssistenteRedeIdentificadorUnico.Size = new System.Drawing.Size(290, 20);
			this.txtAssistenteRedeIdentificadorUnico.TabIndex = 18;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(108, 13);
			this.label5.TabIndex = 17;
			this.label5.Tag = "2002434";
			this.label5.Text = "Identificador únicoXX";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.flpAvancado);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(741, 220);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Tag = "123036";
			this.tabPage3.Text = "Dados Associados";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tpInfTecnicas
			// 
			this.tpInfTecnicas.Controls.Add(this.grpInfoEspeciais);
			this.tpInfTecnicas.Controls.Add(this.btDadosDMP);
			this.tpInfTecnicas.Location = new System.Drawing.Point(4, 22);
			this.tpInfTecnicas.Name = "tpInfTecnicas";
			this.tpInfTecnicas.Padding = new System.Windows.Forms.Padding(3);
			this.tpInfTecnicas.Size = new System.Drawing.Size(741, 220);
			this.tpInfTecnicas.TabIndex = 3;
			this.tpInfTecnicas.Tag = "123034";
			this.tpInfTecnicas.Text = "Informações Técnicas";
			this.tpInfTecnicas.UseVisualStyleBackColor = true;
			// 
			// lbSequencialPesagem
			// 
			this.lbSequencialPesagem.AutoSize = true;
			this.lbSequencialPesagem.Location = new System.Drawing.Point(6, 25);
			this.lbSequencialPesagem.Name = "lbSequencialPesagem";
			this.lbSequencialPesagem.Size = new System.Drawing.Size(136, 13);
			this.lbSequencialPesagem.TabIndex = 10098;
			this.lbSequencialPesagem.Tag = "2002807";
			this.lbSequencialPesagem.Text = "Sequencial de PesagemXX";
			// 
			// txtSequencialPesagemAlpha
			// 
			this.txtSequencialPesagemAlpha.Location = new System.Drawing.Point(6, 41);
			this.txtSequencialPesagemAlpha.Name = "txtSequencialPesagemAlpha";
			this.txtSequencialPesagemAlpha.Size = new System.Drawing.Size(119, 20);
			this.txtSequencialPesagemAlpha.TabIndex = 10097;
			this.txtSequencialPesagemAlpha.Click += new System.EventHandler(this.txtSequencialPesagemAlpha_Click);
			// 
			// btDadosDMP
			// 
			this.btDadosDMP.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.search_16_h;
			this.btDadosDMP.Location = new System.Drawing.Point(15, 20);
			this.btDadosDMP.Name = "btDadosDMP";
			this.btDadosDMP.Size = new System.Drawing.Size(169, 24);
			this.btDadosDMP.TabIndex = 10096;
			this.btDadosDMP.Tag = "123016";
			this.btDadosDMP.Text = "Consultar Dados DMP XX";
			this.btDadosDMP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btDadosDMP.UseVisualStyleBackColor = true;
			this.btDadosDMP.Click += new System.EventHandler(this.btDadosDMP_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// lbValorEnderecoIP
			// 
			this.lbValorEnderecoIP.AutoSize = true;
			this.lbValorEnderecoIP.Location = new System.Drawing.Point(181, 128);
			this.lbValorEnderecoIP.Name = "lbValorEnderecoIP";
			this.lbValorEnderecoIP.Size = new System.Drawing.Size(0, 13);
			this.lbValorEnderecoIP.TabIndex = 10096;
			this.lbValorEnderecoIP.Tag = "";
			// 
			// lbValorPorta
			// 
			this.lbValorPorta.AutoSize = true;
			this.lbValorPorta.Location = new System.Drawing.Point(371, 128);
			this.lbValorPorta.Name = "lbValorPorta";
			this.lbValorPorta.Size = new System.Drawing.Size(0, 13);
			this.lbValorPorta.TabIndex = 10097;
			this.lbValorPorta.Tag = "";
			// 
			// grpInfoEspeciais
			// 
			this.grpInfoEspeciais.Controls.Add(this.txtSequencialPesagemAlpha);
			this.grpInfoEspeciais.Controls.Add(this.lbSequencialPesagem);
			this.grpInfoEspeciais.Location = new System.Drawing.Point(15, 59);
			this.grpInfoEspeciais.Name = "grpInfoEspeciais";
			this.grpInfoEspeciais.Size = new System.Drawing.Size(155, 76);
			this.grpInfoEspeciais.TabIndex = 10099;
			this.grpInfoEspeciais.TabStop = false;
			this.grpInfoEspeciais.Tag = "2002811";
			this.grpInfoEspeciais.Text = "Informações EspeciaisXX";
			// 
			// frCadBalanca
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(856, 611);
			this.ContaRegistros = true;
			this.Name = "frCadBalanca";
			this.Tag = "18000";
			this.Text = "Cadastro de Loja XX";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frCadBalanca_FormClosed);
			this.Load += new System.EventHandler(this.frCadBalanca_Load);
			this.pConsulta.ResumeLayout(false);
			this.pConsulta.PerformLayout();
			this.pOrganizaBotoes.ResumeLayout(false);
			this.pTraducao.ResumeLayout(false);
			this.pTraducao.PerformLayout();
			this.pPrincipal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pImagem)).EndInit();
			this.pnlMsgPublicitaria.ResumeLayout(false);
			this.pnlMsgPublicitaria.PerformLayout();
			this.pnlTextoGenerico.ResumeLayout(false);
			this.pnlTextoGenerico.PerformLayout();
			this.flpAvancado.ResumeLayout(false);
			this.pnlTeclado.ResumeLayout(false);
			this.pnlTeclado.PerformLayout();
			this.pnlImagem.ResumeLayout(false);
			this.pnlImagem.PerformLayout();
			this.pnlMidia.ResumeLayout(false);
			this.pnlMidia.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
			this.panel1.ResumeLayout(false);
			this.grpCloud.ResumeLayout(false);
			this.grpCloud.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.edPorta)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tpEtq.ResumeLayout(false);
			this.tpEtq.PerformLayout();
			this.pnlSelecaoEtiquetas.ResumeLayout(false);
			this.pnlSelecaoEtiquetas.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupAssistenteRede.ResumeLayout(false);
			this.groupAssistenteRede.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tpInfTecnicas.ResumeLayout(false);
			this.grpInfoEspeciais.ResumeLayout(false);
			this.grpInfoEspeciais.PerformLayout();
			this.ResumeLayout(false);

		}
	        private System.Windows.Forms.Button btDadosDMP;
        private System.Windows.Forms.Button btnAvisoTamImgEtq;
        private System.Windows.Forms.Button btnDetalhes2;
        private System.Windows.Forms.Button btnDetalhes3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbEtiquetaSelecionada2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbEtiquetaSelecionada3;
        private System.Windows.Forms.GroupBox groupAssistenteRede;
        private System.Windows.Forms.GroupBox grpInfoEspeciais;
        private System.Windows.Forms.Label lbEnderecoMGV7;
        private System.Windows.Forms.Label lbSequencialPesagem;
        private System.Windows.Forms.Label lbValorEnderecoIP;
        private System.Windows.Forms.Label lbValorPorta;
        private System.Windows.Forms.Label lblEtiqueta2;
        private System.Windows.Forms.Label lblEtiqueta3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnlSelecaoEtiquetas;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ToolTip toolTipMudancaIP;
        private System.Windows.Forms.TabPage tpEtq;
        private System.Windows.Forms.TabPage tpInfTecnicas;
        private System.Windows.Forms.TextBox txtAssistenteRedeIdentificadorUnico;
        private System.Windows.Forms.TextBox txtAssistenteRedeUtilizaDHCP;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEnderecoRedeMGV7;
        private System.Windows.Forms.MaskedTextBox txtSequencialPesagemAlpha;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	using System;
	using System.Windows.Forms;
	
	using Alnolor.MGV7.Negocio.Persistencia;
	using Alnolor.Componentes;
	using Alnolor.Componentes.Eventos;
	using Alnolor.MGV7.Formularios.Base;
	using Alnolor.MGV7.Formularios.Controles;
	using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
	using Alnolor.MGV7.Comuns;

   /// <summary>
   /// Formulário de manutenção de InformacaoNutricionalNegocio
   /// </summary>
   public partial class frCadInformacaoNutricional : Alnolor.MGV7.Formularios.Base.frManutencao
   {
       #region Componentes do Windows Form
      
       /// <summary>
       /// Método usado em suporte ao designer.
       /// </summary>
       private void InitializeComponent()
       {
           this.components = new System.ComponentModel.Container();
           this.lbCodigo = new System.Windows.Forms.Label();
           this.lbData = new System.Windows.Forms.Label();
           this.lbObservacao = new System.Windows.Forms.Label();
           this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
           this.lbCarboidratos = new System.Windows.Forms.Label();
           this.lbProteinas = new System.Windows.Forms.Label();
           this.lbGordurasTotais = new System.Windows.Forms.Label();
           this.lbGordurasSaturadas = new System.Windows.Forms.Label();
           this.lbFibraAlimentar = new System.Windows.Forms.Label();
           this.lbSodio = new System.Windows.Forms.Label();
           this.ckNcCarboidratos = new System.Windows.Forms.CheckBox();
           this.ckNcProteinas = new System.Windows.Forms.CheckBox();
           this.ckNcGorduraTotal = new System.Windows.Forms.CheckBox();
           this.ckNcGorduraSaturada = new System.Windows.Forms.CheckBox();
           this.ckNcFibraAlimentar = new System.Windows.Forms.CheckBox();
           this.ckNcSodio = new System.Windows.Forms.CheckBox();
           this.txtValorDiarioSodio = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioFibraAlimentar = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorGordurasSaturadas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioGordurasTotais = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioProteinas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioCarboidratos = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
           this.pPadrao = new System.Windows.Forms.TableLayoutPanel();
           this.lbFechaParenteses2 = new System.Windows.Forms.Label();
           this.lbPocao = new System.Windows.Forms.Label();
           this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.pInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
           this.txtSodio = new DevExpress.XtraEditors.TextEdit();
           this.txtFibraAlimentar = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraTrans = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraSaturada = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraTotal = new DevExpress.XtraEditors.TextEdit();
           this.pGorduraTrans = new System.Windows.Forms.Panel();
           this.lbGordurasTransItalico = new System.Windows.Forms.Label();
           this.lbGorduraTrans = new System.Windows.Forms.Label();
           this.txtProteinas = new DevExpress.XtraEditors.TextEdit();
           this.txtValorDiarioValorEnergetico = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lbValorEnergetico = new System.Windows.Forms.Label();
           this.ckNcGorduraTrans = new System.Windows.Forms.CheckBox();
           this.lbQtdPorcao = new System.Windows.Forms.Label();
           this.lbValorDiario = new System.Windows.Forms.Label();
           this.lbNaoContem = new System.Windows.Forms.Label();
           this.ckNcValorEnergetico = new System.Windows.Forms.CheckBox();
           this.lbAsterisco = new System.Windows.Forms.Label();
           this.pValorEnergetico = new System.Windows.Forms.TableLayoutPanel();
           this.txtValorEnergeticoKcal = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lbIgual = new System.Windows.Forms.Label();
           this.txtValorEnergeticoKJ = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtCarboidratos = new DevExpress.XtraEditors.TextEdit();
           this.pQtdPorcao = new System.Windows.Forms.TableLayoutPanel();
           this.cbDescricaoMedidaCaseira = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.cbUnidadePorcao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.lbFechaParenteses = new System.Windows.Forms.Label();
           this.txtMedidaCaseira = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lbAbreParenteses = new System.Windows.Forms.Label();
           this.txtQtdPorcao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lbPorcao = new System.Windows.Forms.Label();
           this.cbFracaoMedidaCaseira = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.pTituloInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
           this.pInfoNutriPorcao = new System.Windows.Forms.Panel();
           this.lbInformacaoNutricional = new System.Windows.Forms.Label();
           this.lbLegenda = new System.Windows.Forms.Label();
           this.btnAnvisa = new System.Windows.Forms.Button();
           this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
           this.FInfoNutricionalNegocio = new Alnolor.MGV7.Negocio.Persistencia.InformacaoNutricionalNegocio();
           this.lblAnvisa = new System.Windows.Forms.Label();
           this.tcMain = new System.Windows.Forms.TabControl();
           this.tpgRDC359 = new System.Windows.Forms.TabPage();
           this.gbPadraoUruguai = new System.Windows.Forms.GroupBox();
           this.ckExcessoAcucarUruguai = new System.Windows.Forms.CheckBox();
           this.ckExcessoSodioUruguai = new System.Windows.Forms.CheckBox();
           this.ckExcessoGorduraSaturadaUruguai = new System.Windows.Forms.CheckBox();
           this.ckExcessoGorduraUruguai = new System.Windows.Forms.CheckBox();
           this.tpgRDC429 = new System.Windows.Forms.TabPage();
           this.tcRDC429 = new System.Windows.Forms.TabControl();
           this.tabPage1 = new System.Windows.Forms.TabPage();
           this.gpAltoEm = new System.Windows.Forms.GroupBox();
           this.ckbAltoSodio = new System.Windows.Forms.CheckBox();
           this.ckbAltoGorduraSaturada = new System.Windows.Forms.CheckBox();
           this.ckbAltoAcucarAdicionado = new System.Windows.Forms.CheckBox();
           this.tlpInfoNutriRDC429 = new System.Windows.Forms.TableLayoutPanel();
           this.label25 = new System.Windows.Forms.Label();
           this.label21 = new System.Windows.Forms.Label();
           this.txtGalactoseN = new DevExpress.XtraEditors.TextEdit();
           this.txtLactoseN = new DevExpress.XtraEditors.TextEdit();
           this.txtGalactoseNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtLactoseNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.label20 = new System.Windows.Forms.Label();
           this.label16 = new System.Windows.Forms.Label();
           this.txtAcucarAdicNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lblAcucarAdcRDC429 = new System.Windows.Forms.Label();
           this.txtValorEnergeticoNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtSodioN = new DevExpress.XtraEditors.TextEdit();
           this.txtFibraN = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraTransN = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraSaturadaN = new DevExpress.XtraEditors.TextEdit();
           this.txtGorduraTotalN = new DevExpress.XtraEditors.TextEdit();
           this.pnGorduraTrans = new System.Windows.Forms.Panel();
           this.label7 = new System.Windows.Forms.Label();
           this.lblGoduraTransRDC429 = new System.Windows.Forms.Label();
           this.txtProteinaN = new DevExpress.XtraEditors.TextEdit();
           this.txtValorDiarioValorEnergeticoN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioCarboidratoN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioProteinaN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioGorduraTotalN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioGorduraSaturadaN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioSodioN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorDiarioFibraN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.lblCarboidratosRDC429 = new System.Windows.Forms.Label();
           this.lblGordurasTotaisRDC429 = new System.Windows.Forms.Label();
           this.lblGordurasSatRDC429 = new System.Windows.Forms.Label();
           this.lblFibraRDC429 = new System.Windows.Forms.Label();
           this.lblSodioRDC429 = new System.Windows.Forms.Label();
           this.lblValorEnergeticoRDC429 = new System.Windows.Forms.Label();
           this.lblValorPorcaoAtual = new System.Windows.Forms.Label();
           this.lblValorDiarioAviso = new System.Windows.Forms.Label();
           this.lblValorPorcao100g = new System.Windows.Forms.Label();
           this.txtCarboidratoN = new DevExpress.XtraEditors.TextEdit();
           this.lblProteinasRDC429 = new System.Windows.Forms.Label();
           this.lblAcucarTotaisRDC429 = new System.Windows.Forms.Label();
           this.txtCarboidratoNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtAcucarTotalNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtProteinaNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtGorduraTotalNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtGorduraSaturadaNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtGorduraTransNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtFibraNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtSodioNCalc = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtAcucarTotalN = new DevExpress.XtraEditors.TextEdit();
           this.txtValorDiarioGorduraTransN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtAcucarAdicN = new DevExpress.XtraEditors.TextEdit();
           this.txtValorDiarioAcucarAdicN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.txtValorEnergeticoN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.label17 = new System.Windows.Forms.Label();
           this.tabPage2 = new System.Windows.Forms.TabPage();
           this.pnLabelsCamposAdicionais = new System.Windows.Forms.Panel();
           this.label26 = new System.Windows.Forms.Label();
           this.lblValorPorcao100gCamposAdc = new System.Windows.Forms.Label();
           this.lblValorPorcaoCamposAdc = new System.Windows.Forms.Label();
           this.btnNovoCampoAdc = new System.Windows.Forms.Button();
           this.pnCamposAdicionais = new System.Windows.Forms.Panel();
           this.pTituloInfoNutriRDC429 = new System.Windows.Forms.TableLayoutPanel();
           this.label5 = new System.Windows.Forms.Label();
           this.pInfoNutriPorcaoRDC429 = new System.Windows.Forms.Panel();
           this.ckUtilizaFracaoPersonalizada = new System.Windows.Forms.CheckBox();
           this.lblAvisoReduzidissimo = new System.Windows.Forms.Label();
           this.ckImprimirLactoseEGalactose = new System.Windows.Forms.CheckBox();
           this.pnlPorcoesEmbN = new System.Windows.Forms.Panel();
           this.txtPorcoesEmbN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.label22 = new System.Windows.Forms.Label();
           this.ckCalculaPorcoesEmbalagemN = new System.Windows.Forms.CheckBox();
           this.txtMedidaCaseiraN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.label2 = new System.Windows.Forms.Label();
           this.txtQtdPorcoesN = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
           this.label3 = new System.Windows.Forms.Label();
           this.cbDescricaoMedidaCaseiraN = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.cbUnidadePorcaoN = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.label4 = new System.Windows.Forms.Label();
           this.ucFracaoMedidaCaseiraPersonalizada = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucFracaoMedidaCaseira();
           this.cbFracaoMedidaCaseiraN = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
           this.label1 = new System.Windows.Forms.Label();
           this.ttipTextos = new System.Windows.Forms.ToolTip(this.components);
           this.toolTipAlertas = new System.Windows.Forms.ToolTip(this.components);
           this.toolTipInfoValoresValidos = new System.Windows.Forms.ToolTip(this.components);
           this.pConsulta.SuspendLayout();
           this.pOrganizaBotoes.SuspendLayout();
           this.pTraducao.SuspendLayout();
           this.pPrincipal.SuspendLayout();
           this.pPadrao.SuspendLayout();
           this.pInfoNutricional.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtFibraAlimentar.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTrans.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturada.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotal.Properties)).BeginInit();
           this.pGorduraTrans.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).BeginInit();
           this.pValorEnergetico.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratos.Properties)).BeginInit();
           this.pTituloInfoNutricional.SuspendLayout();
           this.pInfoNutriPorcao.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
           this.tcMain.SuspendLayout();
           this.tpgRDC359.SuspendLayout();
           this.gbPadraoUruguai.SuspendLayout();
           this.tpgRDC429.SuspendLayout();
           this.tcRDC429.SuspendLayout();
           this.tabPage1.SuspendLayout();
           this.gpAltoEm.SuspendLayout();
           this.tlpInfoNutriRDC429.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtGalactoseN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtLactoseN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtSodioN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtFibraN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTransN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturadaN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotalN.Properties)).BeginInit();
           this.pnGorduraTrans.SuspendLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtProteinaN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratoN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAcucarTotalN.Properties)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAcucarAdicN.Properties)).BeginInit();
           this.tabPage2.SuspendLayout();
           this.pnLabelsCamposAdicionais.SuspendLayout();
           this.pTituloInfoNutriRDC429.SuspendLayout();
           this.pInfoNutriPorcaoRDC429.SuspendLayout();
           this.pnlPorcoesEmbN.SuspendLayout();
           this.SuspendLayout();
           // 
           // navGeral
           // 
           this.navGeral.Cadastro = this.FInfoNutricionalNegocio;
           this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
           this.navGeral.EditControlado = this.txtCodigo;
           this.navGeral.Location = new System.Drawing.Point(969, 0);
           this.navGeral.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
           this.navGeral.Size = new System.Drawing.Size(90, 568);
           this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
           this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
           this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
           this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
           this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
           // 
           // pConsulta
           // 
           this.pConsulta.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.pConsulta.Size = new System.Drawing.Size(1059, 49);
           // 
           // pOrganizaBotoes
           // 
           this.pOrganizaBotoes.Location = new System.Drawing.Point(705, 0);
           this.pOrganizaBotoes.Margin = new System.Windows.Forms.Padding(2);
           // 
           // btnConsultaComplexa
           // 
           this.btnConsultaComplexa.TabIndex = 27;
           // 
           // btnConsultaSimples
           // 
           this.btnConsultaSimples.Location = new System.Drawing.Point(167, 12);
           this.btnConsultaSimples.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.btnConsultaSimples.TabIndex = 26;
           // 
           // pTraducao
           // 
           this.pTraducao.Controls.Add(this.tcMain);
           this.pTraducao.Controls.Add(this.label1);
           this.pTraducao.Controls.Add(this.lblAnvisa);
           this.pTraducao.Controls.Add(this.pQtdPorcao);
           this.pTraducao.Controls.Add(this.txtCodigo);
           this.pTraducao.Controls.Add(this.lbCodigo);
           this.pTraducao.Controls.Add(this.txtData);
           this.pTraducao.Controls.Add(this.lbData);
           this.pTraducao.Controls.Add(this.txtObservacao);
           this.pTraducao.Controls.Add(this.lbObservacao);
           this.pTraducao.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.pTraducao.Size = new System.Drawing.Size(969, 568);
           // 
           // pPrincipal
           // 
           this.pPrincipal.Controls.Add(this.btnAnvisa);
           this.pPrincipal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.pPrincipal.Size = new System.Drawing.Size(1059, 598);
           this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
           this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
           this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
           this.pPrincipal.Controls.SetChildIndex(this.btnAnvisa, 0);
           // 
           // pContador
           // 
           this.pContador.Location = new System.Drawing.Point(0, 568);
           this.pContador.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.pContador.Size = new System.Drawing.Size(1059, 30);
           // 
           // txtCmpPesquisa
           // 
           this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
           this.txtCmpPesquisa.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.txtCmpPesquisa.MaxLength = 6;
           this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
           this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
           this.txtCmpPesquisa.ShortcutsEnabled = false;
           this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
           this.txtCmpPesquisa.TabIndex = 25;
           this.txtCmpPesquisa.TagErro = 15500;
           // 
           // lbCodigo
           // 
           this.lbCodigo.AutoSize = true;
           this.lbCodigo.Location = new System.Drawing.Point(10, 10);
           this.lbCodigo.Name = "lbCodigo";
           this.lbCodigo.Size = new System.Drawing.Size(54, 13);
           this.lbCodigo.TabIndex = 1;
           this.lbCodigo.Tag = "15001";
           this.lbCodigo.Text = "CódigoXX";
           // 
           // lbData
           // 
           this.lbData.AutoSize = true;
           this.lbData.Location = new System.Drawing.Point(107, 10);
           this.lbData.Name = "lbData";
           this.lbData.Size = new System.Drawing.Size(106, 13);
           this.lbData.TabIndex = 10033;
           this.lbData.Tag = "15002";
           this.lbData.Text = "Data de alteraçãoXX";
           // 
           // lbObservacao
           // 
           this.lbObservacao.AutoSize = true;
           this.lbObservacao.Location = new System.Drawing.Point(231, 10);
           this.lbObservacao.Name = "lbObservacao";
           this.lbObservacao.Size = new System.Drawing.Size(79, 13);
           this.lbObservacao.TabIndex = 10041;
           this.lbObservacao.Tag = "15003";
           this.lbObservacao.Text = "ObservaçãoXX";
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
           // lbCarboidratos
           // 
           this.lbCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbCarboidratos.AutoSize = true;
           this.lbCarboidratos.Location = new System.Drawing.Point(4, 55);
           this.lbCarboidratos.Name = "lbCarboidratos";
           this.lbCarboidratos.Size = new System.Drawing.Size(101, 13);
           this.lbCarboidratos.TabIndex = 10031;
           this.lbCarboidratos.Tag = "15010";
           this.lbCarboidratos.Text = "Carboidratos ( g )XX";
           // 
           // lbProteinas
           // 
           this.lbProteinas.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbProteinas.AutoSize = true;
           this.lbProteinas.Location = new System.Drawing.Point(4, 83);
           this.lbProteinas.Name = "lbProteinas";
           this.lbProteinas.Size = new System.Drawing.Size(88, 13);
           this.lbProteinas.TabIndex = 10031;
           this.lbProteinas.Tag = "15011";
           this.lbProteinas.Text = "Proteínas ( g )XX";
           // 
           // lbGordurasTotais
           // 
           this.lbGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbGordurasTotais.AutoSize = true;
           this.lbGordurasTotais.Location = new System.Drawing.Point(4, 111);
           this.lbGordurasTotais.Name = "lbGordurasTotais";
           this.lbGordurasTotais.Size = new System.Drawing.Size(117, 13);
           this.lbGordurasTotais.TabIndex = 10031;
           this.lbGordurasTotais.Tag = "15012";
           this.lbGordurasTotais.Text = "Gorduras Totais ( g )XX";
           // 
           // lbGordurasSaturadas
           // 
           this.lbGordurasSaturadas.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbGordurasSaturadas.AutoSize = true;
           this.lbGordurasSaturadas.Location = new System.Drawing.Point(4, 139);
           this.lbGordurasSaturadas.Name = "lbGordurasSaturadas";
           this.lbGordurasSaturadas.Size = new System.Drawing.Size(136, 13);
           this.lbGordurasSaturadas.TabIndex = 10031;
           this.lbGordurasSaturadas.Tag = "15013";
           this.lbGordurasSaturadas.Text = "Gorduras Saturadas ( g )XX";
           // 
           // lbFibraAlimentar
           // 
           this.lbFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbFibraAlimentar.AutoSize = true;
           this.lbFibraAlimentar.Location = new System.Drawing.Point(4, 195);
           this.lbFibraAlimentar.Name = "lbFibraAlimentar";
           this.lbFibraAlimentar.Size = new System.Drawing.Size(111, 13);
           this.lbFibraAlimentar.TabIndex = 10031;
           this.lbFibraAlimentar.Tag = "15015";
           this.lbFibraAlimentar.Text = "Fibra Alimentar ( g )XX";
           // 
           // lbSodio
           // 
           this.lbSodio.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbSodio.AutoSize = true;
           this.lbSodio.Location = new System.Drawing.Point(4, 224);
           this.lbSodio.Name = "lbSodio";
           this.lbSodio.Size = new System.Drawing.Size(77, 13);
           this.lbSodio.TabIndex = 10031;
           this.lbSodio.Tag = "15016";
           this.lbSodio.Text = "Sódio ( mg )XX";
           // 
           // ckNcCarboidratos
           // 
           this.ckNcCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcCarboidratos.AutoSize = true;
           this.ckNcCarboidratos.Location = new System.Drawing.Point(373, 54);
           this.ckNcCarboidratos.Name = "ckNcCarboidratos";
           this.ckNcCarboidratos.Size = new System.Drawing.Size(15, 14);
           this.ckNcCarboidratos.TabIndex = 10;
           this.ckNcCarboidratos.UseVisualStyleBackColor = true;
           this.ckNcCarboidratos.CheckedChanged += new System.EventHandler(this.ckNcCarboidratos_CheckedChanged);
           // 
           // ckNcProteinas
           // 
           this.ckNcProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcProteinas.AutoSize = true;
           this.ckNcProteinas.Location = new System.Drawing.Point(373, 82);
           this.ckNcProteinas.Name = "ckNcProteinas";
           this.ckNcProteinas.Size = new System.Drawing.Size(15, 14);
           this.ckNcProteinas.TabIndex = 12;
           this.ckNcProteinas.UseVisualStyleBackColor = true;
           this.ckNcProteinas.CheckedChanged += new System.EventHandler(this.ckNcProteinas_CheckedChanged);
           // 
           // ckNcGorduraTotal
           // 
           this.ckNcGorduraTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcGorduraTotal.AutoSize = true;
           this.ckNcGorduraTotal.Location = new System.Drawing.Point(373, 110);
           this.ckNcGorduraTotal.Name = "ckNcGorduraTotal";
           this.ckNcGorduraTotal.Size = new System.Drawing.Size(15, 14);
           this.ckNcGorduraTotal.TabIndex = 14;
           this.ckNcGorduraTotal.UseVisualStyleBackColor = true;
           this.ckNcGorduraTotal.CheckedChanged += new System.EventHandler(this.ckNcGorduraTotal_CheckedChanged);
           // 
           // ckNcGorduraSaturada
           // 
           this.ckNcGorduraSaturada.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcGorduraSaturada.AutoSize = true;
           this.ckNcGorduraSaturada.Location = new System.Drawing.Point(373, 138);
           this.ckNcGorduraSaturada.Name = "ckNcGorduraSaturada";
           this.ckNcGorduraSaturada.Size = new System.Drawing.Size(15, 14);
           this.ckNcGorduraSaturada.TabIndex = 16;
           this.ckNcGorduraSaturada.UseVisualStyleBackColor = true;
           this.ckNcGorduraSaturada.CheckedChanged += new System.EventHandler(this.ckNcGorduraSaturada_CheckedChanged);
           // 
           // ckNcFibraAlimentar
           // 
           this.ckNcFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcFibraAlimentar.AutoSize = true;
           this.ckNcFibraAlimentar.Location = new System.Drawing.Point(373, 194);
           this.ckNcFibraAlimentar.Name = "ckNcFibraAlimentar";
           this.ckNcFibraAlimentar.Size = new System.Drawing.Size(15, 14);
           this.ckNcFibraAlimentar.TabIndex = 20;
           this.ckNcFibraAlimentar.UseVisualStyleBackColor = true;
           this.ckNcFibraAlimentar.CheckedChanged += new System.EventHandler(this.ckNcFibraAlimentar_CheckedChanged);
           // 
           // ckNcSodio
           // 
           this.ckNcSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcSodio.AutoSize = true;
           this.ckNcSodio.Location = new System.Drawing.Point(373, 224);
           this.ckNcSodio.Name = "ckNcSodio";
           this.ckNcSodio.Size = new System.Drawing.Size(15, 14);
           this.ckNcSodio.TabIndex = 22;
           this.ckNcSodio.UseVisualStyleBackColor = true;
           this.ckNcSodio.CheckedChanged += new System.EventHandler(this.ckNcSodio_CheckedChanged);
           // 
           // txtValorDiarioSodio
           // 
           this.txtValorDiarioSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioSodio.ControleNavegacao = this.navGeral;
           this.txtValorDiarioSodio.Enabled = false;
           this.txtValorDiarioSodio.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioSodio.Location = new System.Drawing.Point(830, 221);
           this.txtValorDiarioSodio.Name = "txtValorDiarioSodio";
           this.txtValorDiarioSodio.Obrigatorio = false;
           this.txtValorDiarioSodio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioSodio.ProvedorValidacao = null;
           this.txtValorDiarioSodio.ReadOnly = true;
           this.txtValorDiarioSodio.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioSodio.TabIndex = 10055;
           this.txtValorDiarioSodio.TagErro = 0;
           this.txtValorDiarioSodio.Text = "0";
           this.txtValorDiarioSodio.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioFibraAlimentar
           // 
           this.txtValorDiarioFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioFibraAlimentar.ControleNavegacao = this.navGeral;
           this.txtValorDiarioFibraAlimentar.Enabled = false;
           this.txtValorDiarioFibraAlimentar.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioFibraAlimentar.Location = new System.Drawing.Point(830, 191);
           this.txtValorDiarioFibraAlimentar.Name = "txtValorDiarioFibraAlimentar";
           this.txtValorDiarioFibraAlimentar.Obrigatorio = false;
           this.txtValorDiarioFibraAlimentar.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioFibraAlimentar.ProvedorValidacao = null;
           this.txtValorDiarioFibraAlimentar.ReadOnly = true;
           this.txtValorDiarioFibraAlimentar.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioFibraAlimentar.TabIndex = 10052;
           this.txtValorDiarioFibraAlimentar.TagErro = 0;
           this.txtValorDiarioFibraAlimentar.Text = "0";
           this.txtValorDiarioFibraAlimentar.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorGordurasSaturadas
           // 
           this.txtValorGordurasSaturadas.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorGordurasSaturadas.ControleNavegacao = this.navGeral;
           this.txtValorGordurasSaturadas.Enabled = false;
           this.txtValorGordurasSaturadas.ExpressaoRegular = "^[0-9]+$";
           this.txtValorGordurasSaturadas.Location = new System.Drawing.Point(830, 135);
           this.txtValorGordurasSaturadas.Name = "txtValorGordurasSaturadas";
           this.txtValorGordurasSaturadas.Obrigatorio = false;
           this.txtValorGordurasSaturadas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorGordurasSaturadas.ProvedorValidacao = null;
           this.txtValorGordurasSaturadas.ReadOnly = true;
           this.txtValorGordurasSaturadas.Size = new System.Drawing.Size(50, 20);
           this.txtValorGordurasSaturadas.TabIndex = 10050;
           this.txtValorGordurasSaturadas.TagErro = 0;
           this.txtValorGordurasSaturadas.Text = "0";
           this.txtValorGordurasSaturadas.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioGordurasTotais
           // 
           this.txtValorDiarioGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioGordurasTotais.ControleNavegacao = this.navGeral;
           this.txtValorDiarioGordurasTotais.Enabled = false;
           this.txtValorDiarioGordurasTotais.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioGordurasTotais.Location = new System.Drawing.Point(830, 107);
           this.txtValorDiarioGordurasTotais.Name = "txtValorDiarioGordurasTotais";
           this.txtValorDiarioGordurasTotais.Obrigatorio = false;
           this.txtValorDiarioGordurasTotais.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioGordurasTotais.ProvedorValidacao = null;
           this.txtValorDiarioGordurasTotais.ReadOnly = true;
           this.txtValorDiarioGordurasTotais.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioGordurasTotais.TabIndex = 10048;
           this.txtValorDiarioGordurasTotais.TagErro = 0;
           this.txtValorDiarioGordurasTotais.Text = "0";
           this.txtValorDiarioGordurasTotais.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioProteinas
           // 
           this.txtValorDiarioProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioProteinas.ControleNavegacao = this.navGeral;
           this.txtValorDiarioProteinas.Enabled = false;
           this.txtValorDiarioProteinas.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioProteinas.Location = new System.Drawing.Point(830, 79);
           this.txtValorDiarioProteinas.Name = "txtValorDiarioProteinas";
           this.txtValorDiarioProteinas.Obrigatorio = false;
           this.txtValorDiarioProteinas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioProteinas.ProvedorValidacao = null;
           this.txtValorDiarioProteinas.ReadOnly = true;
           this.txtValorDiarioProteinas.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioProteinas.TabIndex = 10046;
           this.txtValorDiarioProteinas.TagErro = 0;
           this.txtValorDiarioProteinas.Text = "0";
           this.txtValorDiarioProteinas.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioCarboidratos
           // 
           this.txtValorDiarioCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioCarboidratos.ControleNavegacao = this.navGeral;
           this.txtValorDiarioCarboidratos.Enabled = false;
           this.txtValorDiarioCarboidratos.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioCarboidratos.Location = new System.Drawing.Point(830, 51);
           this.txtValorDiarioCarboidratos.Name = "txtValorDiarioCarboidratos";
           this.txtValorDiarioCarboidratos.Obrigatorio = false;
           this.txtValorDiarioCarboidratos.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioCarboidratos.ProvedorValidacao = null;
           this.txtValorDiarioCarboidratos.ReadOnly = true;
           this.txtValorDiarioCarboidratos.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioCarboidratos.TabIndex = 10044;
           this.txtValorDiarioCarboidratos.TagErro = 0;
           this.txtValorDiarioCarboidratos.Text = "0";
           this.txtValorDiarioCarboidratos.ValidaEmTempoDeDigitacao = true;
           // 
           // pPadrao
           // 
           this.pPadrao.ColumnCount = 8;
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pPadrao.Controls.Add(this.lbFechaParenteses2, 7, 0);
           this.pPadrao.Location = new System.Drawing.Point(0, 0);
           this.pPadrao.Name = "pPadrao";
           this.pPadrao.RowCount = 1;
           this.pPadrao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.pPadrao.Size = new System.Drawing.Size(200, 100);
           this.pPadrao.TabIndex = 0;
           // 
           // lbFechaParenteses2
           // 
           this.lbFechaParenteses2.AutoSize = true;
           this.lbFechaParenteses2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lbFechaParenteses2.Location = new System.Drawing.Point(3, 0);
           this.lbFechaParenteses2.Name = "lbFechaParenteses2";
           this.lbFechaParenteses2.Size = new System.Drawing.Size(14, 20);
           this.lbFechaParenteses2.TabIndex = 7;
           this.lbFechaParenteses2.Text = ")";
           // 
           // lbPocao
           // 
           this.lbPocao.AutoSize = true;
           this.lbPocao.Location = new System.Drawing.Point(3, 0);
           this.lbPocao.Name = "lbPocao";
           this.lbPocao.Size = new System.Drawing.Size(41, 13);
           this.lbPocao.TabIndex = 0;
           this.lbPocao.Text = "Porção";
           // 
           // txtCodigo
           // 
           this.txtCodigo.ControleNavegacao = this.navGeral;
           this.txtCodigo.Enabled = false;
           this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
           this.txtCodigo.Location = new System.Drawing.Point(14, 26);
           this.txtCodigo.MaxLength = 6;
           this.txtCodigo.Name = "txtCodigo";
           this.txtCodigo.Obrigatorio = true;
           this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
           this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
           this.txtCodigo.ShortcutsEnabled = false;
           this.txtCodigo.Size = new System.Drawing.Size(75, 20);
           this.txtCodigo.TabIndex = 19;
           this.txtCodigo.TagErro = 15500;
           this.txtCodigo.ValidaEmTempoDeDigitacao = true;
           // 
           // txtData
           // 
           this.txtData.ControleNavegacao = this.navGeral;
           this.txtData.Enabled = false;
           this.txtData.ExpressaoRegular = "";
           this.txtData.Location = new System.Drawing.Point(110, 26);
           this.txtData.Name = "txtData";
           this.txtData.Obrigatorio = true;
           this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
           this.txtData.ProvedorValidacao = null;
           this.txtData.ReadOnly = true;
           this.txtData.Size = new System.Drawing.Size(100, 20);
           this.txtData.TabIndex = 1000;
           this.txtData.TabStop = false;
           this.txtData.TagErro = 0;
           this.txtData.ValidaEmTempoDeDigitacao = true;
           // 
           // txtObservacao
           // 
           this.txtObservacao.ControleNavegacao = this.navGeral;
           this.txtObservacao.ExpressaoRegular = "";
           this.txtObservacao.Location = new System.Drawing.Point(234, 26);
           this.txtObservacao.MaxLength = 100;
           this.txtObservacao.Name = "txtObservacao";
           this.txtObservacao.Obrigatorio = false;
           this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
           this.txtObservacao.ProvedorValidacao = null;
           this.txtObservacao.Size = new System.Drawing.Size(169, 20);
           this.txtObservacao.TabIndex = 20;
           this.txtObservacao.TagErro = 0;
           this.txtObservacao.ValidaEmTempoDeDigitacao = true;
           this.txtObservacao.MouseHover += new System.EventHandler(this.txtObservacao_Enter);
           // 
           // pInfoNutricional
           // 
           this.pInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
           this.pInfoNutricional.ColumnCount = 4;
           this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.16327F));
           this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.81633F));
           this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.16326F));
           this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.85714F));
           this.pInfoNutricional.Controls.Add(this.txtSodio, 2, 8);
           this.pInfoNutricional.Controls.Add(this.txtFibraAlimentar, 2, 7);
           this.pInfoNutricional.Controls.Add(this.txtGorduraTrans, 2, 6);
           this.pInfoNutricional.Controls.Add(this.txtGorduraSaturada, 2, 5);
           this.pInfoNutricional.Controls.Add(this.txtGorduraTotal, 2, 4);
           this.pInfoNutricional.Controls.Add(this.pGorduraTrans, 0, 6);
           this.pInfoNutricional.Controls.Add(this.txtProteinas, 2, 3);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioValorEnergetico, 3, 1);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioCarboidratos, 3, 2);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioProteinas, 3, 3);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioGordurasTotais, 3, 4);
           this.pInfoNutricional.Controls.Add(this.txtValorGordurasSaturadas, 3, 5);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioSodio, 3, 8);
           this.pInfoNutricional.Controls.Add(this.txtValorDiarioFibraAlimentar, 3, 7);
           this.pInfoNutricional.Controls.Add(this.lbCarboidratos, 0, 2);
           this.pInfoNutricional.Controls.Add(this.lbProteinas, 0, 3);
           this.pInfoNutricional.Controls.Add(this.lbGordurasTotais, 0, 4);
           this.pInfoNutricional.Controls.Add(this.lbGordurasSaturadas, 0, 5);
           this.pInfoNutricional.Controls.Add(this.lbFibraAlimentar, 0, 7);
           this.pInfoNutricional.Controls.Add(this.lbSodio, 0, 8);
           this.pInfoNutricional.Controls.Add(this.lbValorEnergetico, 0, 1);
           this.pInfoNutricional.Controls.Add(this.ckNcCarboidratos, 1, 2);
           this.pInfoNutricional.Controls.Add(this.ckNcProteinas, 1, 3);
           this.pInfoNutricional.Controls.Add(this.ckNcGorduraTotal, 1, 4);
           this.pInfoNutricional.Controls.Add(this.ckNcGorduraSaturada, 1, 5);
           this.pInfoNutricional.Controls.Add(this.ckNcGorduraTrans, 1, 6);
           this.pInfoNutricional.Controls.Add(this.ckNcFibraAlimentar, 1, 7);
           this.pInfoNutricional.Controls.Add(this.ckNcSodio, 1, 8);
           this.pInfoNutricional.Controls.Add(this.lbQtdPorcao, 2, 0);
           this.pInfoNutricional.Controls.Add(this.lbValorDiario, 3, 0);
           this.pInfoNutricional.Controls.Add(this.lbNaoContem, 1, 0);
           this.pInfoNutricional.Controls.Add(this.ckNcValorEnergetico, 1, 1);
           this.pInfoNutricional.Controls.Add(this.lbAsterisco, 3, 6);
           this.pInfoNutricional.Controls.Add(this.pValorEnergetico, 2, 1);
           this.pInfoNutricional.Controls.Add(this.txtCarboidratos, 2, 2);
           this.pInfoNutricional.Location = new System.Drawing.Point(0, 66);
           this.pInfoNutricional.Name = "pInfoNutricional";
           this.pInfoNutricional.RowCount = 9;
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.793827F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.55913F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.52101F));
           this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.521F));
           this.pInfoNutricional.Size = new System.Drawing.Size(941, 247);
           this.pInfoNutricional.TabIndex = 10;
           // 
           // txtSodio
           // 
           this.txtSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtSodio.EditValue = "0,0";
           this.txtSodio.Location = new System.Drawing.Point(572, 221);
           this.txtSodio.Name = "txtSodio";
           this.txtSodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtSodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtSodio.Properties.Mask.EditMask = "f1";
           this.txtSodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtSodio.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtSodio.Properties.MaxLength = 6;
           this.txtSodio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtSodio.Size = new System.Drawing.Size(77, 20);
           this.txtSodio.TabIndex = 23;
           this.txtSodio.TextChanged += new System.EventHandler(this.txtSodio_TextChanged);
           this.txtSodio.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtSodio.Leave += new System.EventHandler(this.txtSodio_Leave);
           // 
           // txtFibraAlimentar
           // 
           this.txtFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtFibraAlimentar.EditValue = "0,0";
           this.txtFibraAlimentar.Location = new System.Drawing.Point(572, 191);
           this.txtFibraAlimentar.Name = "txtFibraAlimentar";
           this.txtFibraAlimentar.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtFibraAlimentar.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtFibraAlimentar.Properties.Mask.EditMask = "f1";
           this.txtFibraAlimentar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtFibraAlimentar.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtFibraAlimentar.Properties.MaxLength = 4;
           this.txtFibraAlimentar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtFibraAlimentar.Size = new System.Drawing.Size(77, 20);
           this.txtFibraAlimentar.TabIndex = 21;
           this.txtFibraAlimentar.TextChanged += new System.EventHandler(this.txtFibraAlimentar_TextChanged);
           this.txtFibraAlimentar.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtFibraAlimentar.Leave += new System.EventHandler(this.txtFibraAlimentar_Leave);
           // 
           // txtGorduraTrans
           // 
           this.txtGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTrans.EditValue = "0,0";
           this.txtGorduraTrans.Location = new System.Drawing.Point(572, 163);
           this.txtGorduraTrans.Name = "txtGorduraTrans";
           this.txtGorduraTrans.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraTrans.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraTrans.Properties.Mask.EditMask = "f1";
           this.txtGorduraTrans.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraTrans.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraTrans.Properties.MaxLength = 4;
           this.txtGorduraTrans.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraTrans.Size = new System.Drawing.Size(77, 20);
           this.txtGorduraTrans.TabIndex = 19;
           this.txtGorduraTrans.TextChanged += new System.EventHandler(this.txtGorduraTrans_TextChanged);
           this.txtGorduraTrans.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraTrans.Leave += new System.EventHandler(this.txtGorduraTrans_Leave);
           // 
           // txtGorduraSaturada
           // 
           this.txtGorduraSaturada.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraSaturada.EditValue = "0,0";
           this.txtGorduraSaturada.Location = new System.Drawing.Point(572, 135);
           this.txtGorduraSaturada.Name = "txtGorduraSaturada";
           this.txtGorduraSaturada.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraSaturada.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraSaturada.Properties.Mask.EditMask = "f1";
           this.txtGorduraSaturada.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraSaturada.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraSaturada.Properties.MaxLength = 4;
           this.txtGorduraSaturada.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraSaturada.Size = new System.Drawing.Size(77, 20);
           this.txtGorduraSaturada.TabIndex = 17;
           this.txtGorduraSaturada.TextChanged += new System.EventHandler(this.txtGorduraSaturada_TextChanged);
           this.txtGorduraSaturada.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraSaturada.Leave += new System.EventHandler(this.txtGorduraSaturada_Leave);
           // 
           // txtGorduraTotal
           // 
           this.txtGorduraTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTotal.EditValue = "0,0";
           this.txtGorduraTotal.Location = new System.Drawing.Point(572, 107);
           this.txtGorduraTotal.Name = "txtGorduraTotal";
           this.txtGorduraTotal.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraTotal.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraTotal.Properties.Mask.EditMask = "f1";
           this.txtGorduraTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraTotal.Properties.MaxLength = 4;
           this.txtGorduraTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraTotal.Size = new System.Drawing.Size(77, 20);
           this.txtGorduraTotal.TabIndex = 15;
           this.txtGorduraTotal.TextChanged += new System.EventHandler(this.txtGorduraTotal_TextChanged);
           this.txtGorduraTotal.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraTotal.Leave += new System.EventHandler(this.txtGorduraTotal_Leave);
           // 
           // pGorduraTrans
           // 
           this.pGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.pGorduraTrans.Controls.Add(this.lbGordurasTransItalico);
           this.pGorduraTrans.Controls.Add(this.lbGorduraTrans);
           this.pGorduraTrans.Location = new System.Drawing.Point(1, 166);
           this.pGorduraTrans.Margin = new System.Windows.Forms.Padding(0);
           this.pGorduraTrans.Name = "pGorduraTrans";
           this.pGorduraTrans.Size = new System.Drawing.Size(143, 15);
           this.pGorduraTrans.TabIndex = 10052;
           // 
           // lbGordurasTransItalico
           // 
           this.lbGordurasTransItalico.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbGordurasTransItalico.AutoSize = true;
           this.lbGordurasTransItalico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lbGordurasTransItalico.Location = new System.Drawing.Point(43, 0);
           this.lbGordurasTransItalico.Name = "lbGordurasTransItalico";
           this.lbGordurasTransItalico.Size = new System.Drawing.Size(48, 13);
           this.lbGordurasTransItalico.TabIndex = 10031;
           this.lbGordurasTransItalico.Tag = "15018";
           this.lbGordurasTransItalico.Text = "TransXX";
           // 
           // lbGorduraTrans
           // 
           this.lbGorduraTrans.AutoSize = true;
           this.lbGorduraTrans.Location = new System.Drawing.Point(3, 0);
           this.lbGorduraTrans.Name = "lbGorduraTrans";
           this.lbGorduraTrans.Size = new System.Drawing.Size(124, 13);
           this.lbGorduraTrans.TabIndex = 10031;
           this.lbGorduraTrans.Tag = "15014";
           this.lbGorduraTrans.Text = "Gorduras              ( g )XX";
           // 
           // txtProteinas
           // 
           this.txtProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtProteinas.EditValue = "0,0";
           this.txtProteinas.Location = new System.Drawing.Point(572, 79);
           this.txtProteinas.Name = "txtProteinas";
           this.txtProteinas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtProteinas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtProteinas.Properties.Mask.EditMask = "f1";
           this.txtProteinas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtProteinas.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtProteinas.Properties.MaxLength = 4;
           this.txtProteinas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtProteinas.Size = new System.Drawing.Size(77, 20);
           this.txtProteinas.TabIndex = 13;
           this.txtProteinas.TextChanged += new System.EventHandler(this.txtProteinas_TextChanged);
           this.txtProteinas.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtProteinas.Leave += new System.EventHandler(this.txtProteinas_Leave);
           // 
           // txtValorDiarioValorEnergetico
           // 
           this.txtValorDiarioValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioValorEnergetico.ControleNavegacao = this.navGeral;
           this.txtValorDiarioValorEnergetico.Enabled = false;
           this.txtValorDiarioValorEnergetico.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioValorEnergetico.Location = new System.Drawing.Point(830, 22);
           this.txtValorDiarioValorEnergetico.Name = "txtValorDiarioValorEnergetico";
           this.txtValorDiarioValorEnergetico.Obrigatorio = false;
           this.txtValorDiarioValorEnergetico.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioValorEnergetico.ProvedorValidacao = null;
           this.txtValorDiarioValorEnergetico.ReadOnly = true;
           this.txtValorDiarioValorEnergetico.Size = new System.Drawing.Size(50, 20);
           this.txtValorDiarioValorEnergetico.TabIndex = 10042;
           this.txtValorDiarioValorEnergetico.TagErro = 0;
           this.txtValorDiarioValorEnergetico.Text = "0";
           this.txtValorDiarioValorEnergetico.ValidaEmTempoDeDigitacao = true;
           // 
           // lbValorEnergetico
           // 
           this.lbValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lbValorEnergetico.AutoSize = true;
           this.lbValorEnergetico.Location = new System.Drawing.Point(4, 26);
           this.lbValorEnergetico.Name = "lbValorEnergetico";
           this.lbValorEnergetico.Size = new System.Drawing.Size(157, 13);
           this.lbValorEnergetico.TabIndex = 10031;
           this.lbValorEnergetico.Tag = "15009";
           this.lbValorEnergetico.Text = "Valor Energético ( kcal = kJ )XX";
           // 
           // ckNcGorduraTrans
           // 
           this.ckNcGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcGorduraTrans.AutoSize = true;
           this.ckNcGorduraTrans.Location = new System.Drawing.Point(373, 166);
           this.ckNcGorduraTrans.Name = "ckNcGorduraTrans";
           this.ckNcGorduraTrans.Size = new System.Drawing.Size(15, 14);
           this.ckNcGorduraTrans.TabIndex = 18;
           this.ckNcGorduraTrans.UseVisualStyleBackColor = true;
           this.ckNcGorduraTrans.CheckedChanged += new System.EventHandler(this.ckNcGorduraTrans_CheckedChanged);
           // 
           // lbQtdPorcao
           // 
           this.lbQtdPorcao.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lbQtdPorcao.AutoSize = true;
           this.lbQtdPorcao.Location = new System.Drawing.Point(545, 1);
           this.lbQtdPorcao.Name = "lbQtdPorcao";
           this.lbQtdPorcao.Size = new System.Drawing.Size(130, 13);
           this.lbQtdPorcao.TabIndex = 10056;
           this.lbQtdPorcao.Tag = "15007";
           this.lbQtdPorcao.Text = "Quantidade por porçãoXX";
           // 
           // lbValorDiario
           // 
           this.lbValorDiario.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lbValorDiario.AutoSize = true;
           this.lbValorDiario.Location = new System.Drawing.Point(810, 1);
           this.lbValorDiario.Name = "lbValorDiario";
           this.lbValorDiario.Size = new System.Drawing.Size(91, 13);
           this.lbValorDiario.TabIndex = 10057;
           this.lbValorDiario.Tag = "15008";
           this.lbValorDiario.Text = "% Valor diário *XX";
           // 
           // lbNaoContem
           // 
           this.lbNaoContem.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lbNaoContem.AutoSize = true;
           this.lbNaoContem.Location = new System.Drawing.Point(341, 1);
           this.lbNaoContem.Name = "lbNaoContem";
           this.lbNaoContem.Size = new System.Drawing.Size(79, 13);
           this.lbNaoContem.TabIndex = 10058;
           this.lbNaoContem.Tag = "15006";
           this.lbNaoContem.Text = "Não contémXX";
           // 
           // ckNcValorEnergetico
           // 
           this.ckNcValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.ckNcValorEnergetico.AutoSize = true;
           this.ckNcValorEnergetico.Location = new System.Drawing.Point(373, 25);
           this.ckNcValorEnergetico.Name = "ckNcValorEnergetico";
           this.ckNcValorEnergetico.Size = new System.Drawing.Size(15, 14);
           this.ckNcValorEnergetico.TabIndex = 8;
           this.ckNcValorEnergetico.UseVisualStyleBackColor = true;
           this.ckNcValorEnergetico.CheckedChanged += new System.EventHandler(this.ckNcValorEnergetico_CheckedChanged);
           // 
           // lbAsterisco
           // 
           this.lbAsterisco.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.lbAsterisco.AutoSize = true;
           this.lbAsterisco.Location = new System.Drawing.Point(839, 167);
           this.lbAsterisco.Name = "lbAsterisco";
           this.lbAsterisco.Size = new System.Drawing.Size(32, 13);
           this.lbAsterisco.TabIndex = 10059;
           this.lbAsterisco.Tag = "15017";
           this.lbAsterisco.Text = "* *XX";
           // 
           // pValorEnergetico
           // 
           this.pValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.pValorEnergetico.ColumnCount = 3;
           this.pValorEnergetico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
           this.pValorEnergetico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
           this.pValorEnergetico.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
           this.pValorEnergetico.Controls.Add(this.txtValorEnergeticoKcal, 0, 0);
           this.pValorEnergetico.Controls.Add(this.lbIgual, 1, 0);
           this.pValorEnergetico.Controls.Add(this.txtValorEnergeticoKJ, 2, 0);
           this.pValorEnergetico.Location = new System.Drawing.Point(533, 21);
           this.pValorEnergetico.Name = "pValorEnergetico";
           this.pValorEnergetico.RowCount = 1;
           this.pValorEnergetico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.pValorEnergetico.Size = new System.Drawing.Size(154, 23);
           this.pValorEnergetico.TabIndex = 8;
           // 
           // txtValorEnergeticoKcal
           // 
           this.txtValorEnergeticoKcal.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.txtValorEnergeticoKcal.ControleNavegacao = this.navGeral;
           this.txtValorEnergeticoKcal.ExpressaoRegular = "^([0-1]?[0-9]?[0-9]?[0-9]|2000)$";
           this.txtValorEnergeticoKcal.Location = new System.Drawing.Point(3, 3);
           this.txtValorEnergeticoKcal.MaxLength = 4;
           this.txtValorEnergeticoKcal.Name = "txtValorEnergeticoKcal";
           this.txtValorEnergeticoKcal.Obrigatorio = true;
           this.txtValorEnergeticoKcal.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorEnergeticoKcal.ProvedorValidacao = this.FInteirosProvedorValidacao;
           this.txtValorEnergeticoKcal.Size = new System.Drawing.Size(50, 20);
           this.txtValorEnergeticoKcal.TabIndex = 9;
           this.txtValorEnergeticoKcal.TagErro = 15510;
           this.txtValorEnergeticoKcal.Text = "0";
           this.txtValorEnergeticoKcal.ValidaEmTempoDeDigitacao = true;
           this.txtValorEnergeticoKcal.TextChanged += new System.EventHandler(this.txtValorEnergetico_TextChanged);
           this.txtValorEnergeticoKcal.Leave += new System.EventHandler(this.txtValorEnergeticoKcal_Leave);
           // 
           // lbIgual
           // 
           this.lbIgual.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lbIgual.AutoSize = true;
           this.lbIgual.Location = new System.Drawing.Point(72, 0);
           this.lbIgual.Name = "lbIgual";
           this.lbIgual.Size = new System.Drawing.Size(9, 13);
           this.lbIgual.TabIndex = 10035;
           this.lbIgual.Text = "=";
           // 
           // txtValorEnergeticoKJ
           // 
           this.txtValorEnergeticoKJ.Anchor = System.Windows.Forms.AnchorStyles.Right;
           this.txtValorEnergeticoKJ.ControleNavegacao = this.navGeral;
           this.txtValorEnergeticoKJ.Enabled = false;
           this.txtValorEnergeticoKJ.ExpressaoRegular = "^[0-9]+$";
           this.txtValorEnergeticoKJ.Location = new System.Drawing.Point(102, 3);
           this.txtValorEnergeticoKJ.Name = "txtValorEnergeticoKJ";
           this.txtValorEnergeticoKJ.Obrigatorio = false;
           this.txtValorEnergeticoKJ.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorEnergeticoKJ.ProvedorValidacao = null;
           this.txtValorEnergeticoKJ.ReadOnly = true;
           this.txtValorEnergeticoKJ.Size = new System.Drawing.Size(49, 20);
           this.txtValorEnergeticoKJ.TabIndex = 10041;
           this.txtValorEnergeticoKJ.TagErro = 0;
           this.txtValorEnergeticoKJ.Text = "0";
           this.txtValorEnergeticoKJ.ValidaEmTempoDeDigitacao = true;
           this.txtValorEnergeticoKJ.TextChanged += new System.EventHandler(this.txtValorEnergeticoKJ_TextChanged);
           // 
           // txtCarboidratos
           // 
           this.txtCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtCarboidratos.EditValue = "0,0";
           this.txtCarboidratos.Location = new System.Drawing.Point(572, 51);
           this.txtCarboidratos.Name = "txtCarboidratos";
           this.txtCarboidratos.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtCarboidratos.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtCarboidratos.Properties.Mask.EditMask = "f1";
           this.txtCarboidratos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtCarboidratos.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtCarboidratos.Properties.MaxLength = 5;
           this.txtCarboidratos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtCarboidratos.Size = new System.Drawing.Size(77, 20);
           this.txtCarboidratos.TabIndex = 11;
           this.txtCarboidratos.TextChanged += new System.EventHandler(this.txtCarboidratos_TextChanged);
           this.txtCarboidratos.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtCarboidratos.Leave += new System.EventHandler(this.txtCarboidratos_Leave);
           // 
           // pQtdPorcao
           // 
           this.pQtdPorcao.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.pQtdPorcao.AutoSize = true;
           this.pQtdPorcao.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
           this.pQtdPorcao.ColumnCount = 8;
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pQtdPorcao.Location = new System.Drawing.Point(529, 151);
           this.pQtdPorcao.Name = "pQtdPorcao";
           this.pQtdPorcao.RowCount = 1;
           this.pQtdPorcao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.pQtdPorcao.Size = new System.Drawing.Size(0, 0);
           this.pQtdPorcao.TabIndex = 10052;
           // 
           // cbDescricaoMedidaCaseira
           // 
           this.cbDescricaoMedidaCaseira.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
           this.cbDescricaoMedidaCaseira.ControleNavegacao = this.navGeral;
           this.cbDescricaoMedidaCaseira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbDescricaoMedidaCaseira.FormattingEnabled = true;
           this.cbDescricaoMedidaCaseira.Location = new System.Drawing.Point(424, 6);
           this.cbDescricaoMedidaCaseira.Name = "cbDescricaoMedidaCaseira";
           this.cbDescricaoMedidaCaseira.Obrigatorio = true;
           this.cbDescricaoMedidaCaseira.Size = new System.Drawing.Size(137, 21);
           this.cbDescricaoMedidaCaseira.TabIndex = 7;
           this.cbDescricaoMedidaCaseira.ValidaMesmoInvisivelOuDisable = false;
           // 
           // cbUnidadePorcao
           // 
           this.cbUnidadePorcao.ControleNavegacao = this.navGeral;
           this.cbUnidadePorcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbUnidadePorcao.FormattingEnabled = true;
           this.cbUnidadePorcao.Location = new System.Drawing.Point(107, 5);
           this.cbUnidadePorcao.Name = "cbUnidadePorcao";
           this.cbUnidadePorcao.Obrigatorio = true;
           this.cbUnidadePorcao.Size = new System.Drawing.Size(50, 21);
           this.cbUnidadePorcao.TabIndex = 4;
           this.cbUnidadePorcao.ValidaMesmoInvisivelOuDisable = false;
           // 
           // lbFechaParenteses
           // 
           this.lbFechaParenteses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
           this.lbFechaParenteses.AutoSize = true;
           this.lbFechaParenteses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lbFechaParenteses.Location = new System.Drawing.Point(561, 5);
           this.lbFechaParenteses.Name = "lbFechaParenteses";
           this.lbFechaParenteses.Size = new System.Drawing.Size(14, 20);
           this.lbFechaParenteses.TabIndex = 7;
           this.lbFechaParenteses.Text = ")";
           // 
           // txtMedidaCaseira
           // 
           this.txtMedidaCaseira.ControleNavegacao = this.navGeral;
           this.txtMedidaCaseira.ExpressaoRegular = "^[0-9]+$";
           this.txtMedidaCaseira.Location = new System.Drawing.Point(228, 6);
           this.txtMedidaCaseira.MaxLength = 2;
           this.txtMedidaCaseira.Name = "txtMedidaCaseira";
           this.txtMedidaCaseira.Obrigatorio = true;
           this.txtMedidaCaseira.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtMedidaCaseira.ProvedorValidacao = null;
           this.txtMedidaCaseira.Size = new System.Drawing.Size(59, 20);
           this.txtMedidaCaseira.TabIndex = 5;
           this.txtMedidaCaseira.TagErro = 15502;
           this.txtMedidaCaseira.ValidaEmTempoDeDigitacao = true;
           // 
           // lbAbreParenteses
           // 
           this.lbAbreParenteses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
           this.lbAbreParenteses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lbAbreParenteses.Location = new System.Drawing.Point(212, 4);
           this.lbAbreParenteses.Name = "lbAbreParenteses";
           this.lbAbreParenteses.Size = new System.Drawing.Size(10, 20);
           this.lbAbreParenteses.TabIndex = 7;
           this.lbAbreParenteses.Text = "(";
           // 
           // txtQtdPorcao
           // 
           this.txtQtdPorcao.ControleNavegacao = this.navGeral;
           this.txtQtdPorcao.ExpressaoRegular = "^[0-9]+$";
           this.txtQtdPorcao.Location = new System.Drawing.Point(64, 6);
           this.txtQtdPorcao.MaxLength = 3;
           this.txtQtdPorcao.Name = "txtQtdPorcao";
           this.txtQtdPorcao.Obrigatorio = true;
           this.txtQtdPorcao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtQtdPorcao.ProvedorValidacao = null;
           this.txtQtdPorcao.Size = new System.Drawing.Size(35, 20);
           this.txtQtdPorcao.TabIndex = 3;
           this.txtQtdPorcao.TagErro = 15501;
           this.txtQtdPorcao.Text = "0";
           this.txtQtdPorcao.ValidaEmTempoDeDigitacao = true;
           // 
           // lbPorcao
           // 
           this.lbPorcao.AutoSize = true;
           this.lbPorcao.Location = new System.Drawing.Point(3, 9);
           this.lbPorcao.Name = "lbPorcao";
           this.lbPorcao.Size = new System.Drawing.Size(55, 13);
           this.lbPorcao.TabIndex = 0;
           this.lbPorcao.Tag = "15005";
           this.lbPorcao.Text = "PorçãoXX";
           // 
           // cbFracaoMedidaCaseira
           // 
           this.cbFracaoMedidaCaseira.ControleNavegacao = this.navGeral;
           this.cbFracaoMedidaCaseira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbFracaoMedidaCaseira.FormattingEnabled = true;
           this.cbFracaoMedidaCaseira.ImeMode = System.Windows.Forms.ImeMode.NoControl;
           this.cbFracaoMedidaCaseira.Location = new System.Drawing.Point(305, 6);
           this.cbFracaoMedidaCaseira.Name = "cbFracaoMedidaCaseira";
           this.cbFracaoMedidaCaseira.Obrigatorio = true;
           this.cbFracaoMedidaCaseira.Size = new System.Drawing.Size(102, 21);
           this.cbFracaoMedidaCaseira.TabIndex = 6;
           this.cbFracaoMedidaCaseira.ValidaMesmoInvisivelOuDisable = false;
           // 
           // pTituloInfoNutricional
           // 
           this.pTituloInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
           this.pTituloInfoNutricional.ColumnCount = 1;
           this.pTituloInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pTituloInfoNutricional.Controls.Add(this.pInfoNutriPorcao, 0, 1);
           this.pTituloInfoNutricional.Controls.Add(this.lbInformacaoNutricional, 0, 0);
           this.pTituloInfoNutricional.Location = new System.Drawing.Point(0, 4);
           this.pTituloInfoNutricional.Name = "pTituloInfoNutricional";
           this.pTituloInfoNutricional.RowCount = 2;
           this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.pTituloInfoNutricional.Size = new System.Drawing.Size(941, 56);
           this.pTituloInfoNutricional.TabIndex = 4;
           // 
           // pInfoNutriPorcao
           // 
           this.pInfoNutriPorcao.Controls.Add(this.lbPorcao);
           this.pInfoNutriPorcao.Controls.Add(this.txtQtdPorcao);
           this.pInfoNutriPorcao.Controls.Add(this.lbFechaParenteses);
           this.pInfoNutriPorcao.Controls.Add(this.cbDescricaoMedidaCaseira);
           this.pInfoNutriPorcao.Controls.Add(this.cbUnidadePorcao);
           this.pInfoNutriPorcao.Controls.Add(this.lbAbreParenteses);
           this.pInfoNutriPorcao.Controls.Add(this.cbFracaoMedidaCaseira);
           this.pInfoNutriPorcao.Controls.Add(this.txtMedidaCaseira);
           this.pInfoNutriPorcao.Location = new System.Drawing.Point(4, 18);
           this.pInfoNutriPorcao.Name = "pInfoNutriPorcao";
           this.pInfoNutriPorcao.Size = new System.Drawing.Size(578, 30);
           this.pInfoNutriPorcao.TabIndex = 10056;
           // 
           // lbInformacaoNutricional
           // 
           this.lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
           this.lbInformacaoNutricional.AutoSize = true;
           this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lbInformacaoNutricional.Location = new System.Drawing.Point(374, 1);
           this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
           this.lbInformacaoNutricional.Size = new System.Drawing.Size(192, 13);
           this.lbInformacaoNutricional.TabIndex = 10032;
           this.lbInformacaoNutricional.Tag = "15004";
           this.lbInformacaoNutricional.Text = "INFORMAÇÃO NUTRICIONALXX";
           this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // lbLegenda
           // 
           this.lbLegenda.Location = new System.Drawing.Point(5, 433);
           this.lbLegenda.Name = "lbLegenda";
           this.lbLegenda.Size = new System.Drawing.Size(936, 39);
           this.lbLegenda.TabIndex = 10054;
           this.lbLegenda.Tag = "15046";
           this.lbLegenda.Text = "(*) Exibe valores diários máximos para uma dieta de 2000 kcal equivalente a 8400 " +
    "kJ e as regras para o arredondamento dos nutrientes.\r\n(**) Valor diário não esta" +
    "belecido.";
           // 
           // btnAnvisa
           // 
           this.btnAnvisa.Location = new System.Drawing.Point(976, 187);
           this.btnAnvisa.Name = "btnAnvisa";
           this.btnAnvisa.Size = new System.Drawing.Size(76, 23);
           this.btnAnvisa.TabIndex = 999999;
           this.btnAnvisa.Text = "ANVISA";
           this.btnAnvisa.UseVisualStyleBackColor = true;
           this.btnAnvisa.Click += new System.EventHandler(this.btnAnvisa_Click);
           // 
           // FProvedorErros
           // 
           this.FProvedorErros.ContainerControl = this;
           // 
           // FInfoNutricionalNegocio
           // 
           this.FInfoNutricionalNegocio.CamposAdicionaisRDC429 = null;
           this.FInfoNutricionalNegocio.CamposCadastro = "*";
           this.FInfoNutricionalNegocio.CamposListaRegistro = "*";
           this.FInfoNutricionalNegocio.Carboidrato = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.Chave = "IN_CODIGO";
           this.FInfoNutricionalNegocio.ChileData = null;
           this.FInfoNutricionalNegocio.Codigo = "";
           this.FInfoNutricionalNegocio.Conexao = null;
           this.FInfoNutricionalNegocio.ControleTransacionalViaSQLTransaction = true;
           this.FInfoNutricionalNegocio.Data = new System.DateTime(2008, 5, 19, 15, 50, 12, 215);
           this.FInfoNutricionalNegocio.ExcessoAcucar = false;
           this.FInfoNutricionalNegocio.ExcessoGordura = false;
           this.FInfoNutricionalNegocio.ExcessoGorduraSaturada = false;
           this.FInfoNutricionalNegocio.ExcessoSodio = false;
           this.FInfoNutricionalNegocio.FibraAlimentar = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.Filtro = null;
           this.FInfoNutricionalNegocio.FracaoMedidaCaseira = ((Alnolor.MGV7.Comuns.Enums.FracaoMedidaCaseiraEnum)(0));
           this.FInfoNutricionalNegocio.GorduraSaturada = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.GorduraTotal = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.GorduraTrans = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.GroupBy = null;
           this.FInfoNutricionalNegocio.IndiceAtual = "";
           this.FInfoNutricionalNegocio.InformacaoNutricionalChile = null;
           this.FInfoNutricionalNegocio.Join = null;
           this.FInfoNutricionalNegocio.LogErro = null;
           this.FInfoNutricionalNegocio.MedidaCaseira = 0;
           this.FInfoNutricionalNegocio.MensagemErroCadastro = null;
           this.FInfoNutricionalNegocio.NaoContemCarboidrato = false;
           this.FInfoNutricionalNegocio.NaoContemFibraAlimentar = false;
           this.FInfoNutricionalNegocio.NaoContemGorduraSaturada = false;
           this.FInfoNutricionalNegocio.NaoContemGorduraTotal = false;
           this.FInfoNutricionalNegocio.NaoContemGorduraTrans = false;
           this.FInfoNutricionalNegocio.NaoContemProteina = false;
           this.FInfoNutricionalNegocio.NaoContemSodio = false;
           this.FInfoNutricionalNegocio.NaoContemValEnergetico = false;
           this.FInfoNutricionalNegocio.NomeCampoSequencial = null;
           this.FInfoNutricionalNegocio.NovoRegistro = false;
           this.FInfoNutricionalNegocio.Observacao = "";
           this.FInfoNutricionalNegocio.Ordem = "IN_CODIGO";
           this.FInfoNutricionalNegocio.Proteina = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.QtdPorcao = 0;
           this.FInfoNutricionalNegocio.RDC429 = null;
           this.FInfoNutricionalNegocio.RDC429CamposAdicional = null;
           this.FInfoNutricionalNegocio.RDC429Data = "";
           this.FInfoNutricionalNegocio.RDC429UtilizaCampoAdicional = false;
           this.FInfoNutricionalNegocio.RealizaAuditoria = false;
           this.FInfoNutricionalNegocio.SalvarEmLote = false;
           this.FInfoNutricionalNegocio.Sodio = new decimal(new int[] {
            0,
            0,
            0,
            0});
           this.FInfoNutricionalNegocio.StringConexao = null;
           this.FInfoNutricionalNegocio.Tabela = "tbInfoNutri";
           this.FInfoNutricionalNegocio.TabelaModoSupervisao = "";
           this.FInfoNutricionalNegocio.TabelaRegistrosEmLote = null;
           this.FInfoNutricionalNegocio.TrabalharDesconectado = true;
           this.FInfoNutricionalNegocio.Transaction = null;
           this.FInfoNutricionalNegocio.UltimaExcecao = null;
           this.FInfoNutricionalNegocio.UtilizaSP = false;
           this.FInfoNutricionalNegocio.ValorCampoSequencial = 0;
           this.FInfoNutricionalNegocio.ValorEnergetico = new int?(0);
           this.FInfoNutricionalNegocio.OnCadastroVazio += new System.EventHandler(this.infoNutricionalNegocio_OnCadastroVazio);
           this.FInfoNutricionalNegocio.OnDadoAtualizado += new System.EventHandler(this.infoNutricionalNegocio_OnDadoAtualizado);
           this.FInfoNutricionalNegocio.OnErroCadastro += new System.EventHandler(this.infoNutricionalNegocio_OnErroCadastro);
           this.FInfoNutricionalNegocio.OnErroConexao += new System.EventHandler(this.infoNutricionalNegocio_OnErroConexao);
           // 
           // lblAnvisa
           // 
           this.lblAnvisa.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lblAnvisa.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblAnvisa.Location = new System.Drawing.Point(469, -12);
           this.lblAnvisa.Name = "lblAnvisa";
           this.lblAnvisa.Size = new System.Drawing.Size(198, 87);
           this.lblAnvisa.TabIndex = 10055;
           this.lblAnvisa.Tag = "15151";
           this.lblAnvisa.Text = "Todos os dados aqui informados estão em conformidade com as resoluções RDC nº 359" +
    " e 360 da ANVISAXX";
           this.lblAnvisa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           // 
           // tcMain
           // 
           this.tcMain.Controls.Add(this.tpgRDC359);
           this.tcMain.Controls.Add(this.tpgRDC429);
           this.tcMain.Location = new System.Drawing.Point(14, 52);
           this.tcMain.Name = "tcMain";
           this.tcMain.SelectedIndex = 0;
           this.tcMain.Size = new System.Drawing.Size(955, 516);
           this.tcMain.TabIndex = 10056;
           this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
           this.tcMain.TabIndexChanged += new System.EventHandler(this.tcMain_TabIndexChanged);
           // 
           // tpgRDC359
           // 
           this.tpgRDC359.Controls.Add(this.gbPadraoUruguai);
           this.tpgRDC359.Controls.Add(this.pTituloInfoNutricional);
           this.tpgRDC359.Controls.Add(this.pInfoNutricional);
           this.tpgRDC359.Controls.Add(this.lbLegenda);
           this.tpgRDC359.Location = new System.Drawing.Point(4, 22);
           this.tpgRDC359.Name = "tpgRDC359";
           this.tpgRDC359.Padding = new System.Windows.Forms.Padding(3);
           this.tpgRDC359.Size = new System.Drawing.Size(947, 490);
           this.tpgRDC359.TabIndex = 0;
           this.tpgRDC359.Tag = "122042";
           this.tpgRDC359.Text = "RDC 359 e 360";
           this.tpgRDC359.UseVisualStyleBackColor = true;
           // 
           // gbPadraoUruguai
           // 
           this.gbPadraoUruguai.Controls.Add(this.ckExcessoAcucarUruguai);
           this.gbPadraoUruguai.Controls.Add(this.ckExcessoSodioUruguai);
           this.gbPadraoUruguai.Controls.Add(this.ckExcessoGorduraSaturadaUruguai);
           this.gbPadraoUruguai.Controls.Add(this.ckExcessoGorduraUruguai);
           this.gbPadraoUruguai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.gbPadraoUruguai.Location = new System.Drawing.Point(1, 313);
           this.gbPadraoUruguai.Margin = new System.Windows.Forms.Padding(2);
           this.gbPadraoUruguai.Name = "gbPadraoUruguai";
           this.gbPadraoUruguai.Padding = new System.Windows.Forms.Padding(2);
           this.gbPadraoUruguai.Size = new System.Drawing.Size(940, 45);
           this.gbPadraoUruguai.TabIndex = 10086;
           this.gbPadraoUruguai.TabStop = false;
           this.gbPadraoUruguai.Tag = "";
           this.gbPadraoUruguai.Visible = false;
           // 
           // ckExcessoAcucarUruguai
           // 
           this.ckExcessoAcucarUruguai.AutoSize = true;
           this.ckExcessoAcucarUruguai.Location = new System.Drawing.Point(790, 17);
           this.ckExcessoAcucarUruguai.Name = "ckExcessoAcucarUruguai";
           this.ckExcessoAcucarUruguai.Size = new System.Drawing.Size(143, 17);
           this.ckExcessoAcucarUruguai.TabIndex = 45;
           this.ckExcessoAcucarUruguai.Tag = "123093";
           this.ckExcessoAcucarUruguai.Text = "Excesso de AçúcaresXX";
           this.ckExcessoAcucarUruguai.UseVisualStyleBackColor = true;
           this.ckExcessoAcucarUruguai.CheckedChanged += new System.EventHandler(this.ModificaCamposPadraoUruguai_CheckedChanged);
           // 
           // ckExcessoSodioUruguai
           // 
           this.ckExcessoSodioUruguai.AutoSize = true;
           this.ckExcessoSodioUruguai.Location = new System.Drawing.Point(559, 17);
           this.ckExcessoSodioUruguai.Name = "ckExcessoSodioUruguai";
           this.ckExcessoSodioUruguai.Size = new System.Drawing.Size(125, 17);
           this.ckExcessoSodioUruguai.TabIndex = 46;
           this.ckExcessoSodioUruguai.Tag = "123092";
           this.ckExcessoSodioUruguai.Text = "Excesso de SódioXX";
           this.ckExcessoSodioUruguai.UseVisualStyleBackColor = true;
           this.ckExcessoSodioUruguai.CheckedChanged += new System.EventHandler(this.ModificaCamposPadraoUruguai_CheckedChanged);
           // 
           // ckExcessoGorduraSaturadaUruguai
           // 
           this.ckExcessoGorduraSaturadaUruguai.AutoSize = true;
           this.ckExcessoGorduraSaturadaUruguai.Location = new System.Drawing.Point(261, 17);
           this.ckExcessoGorduraSaturadaUruguai.Name = "ckExcessoGorduraSaturadaUruguai";
           this.ckExcessoGorduraSaturadaUruguai.Size = new System.Drawing.Size(192, 17);
           this.ckExcessoGorduraSaturadaUruguai.TabIndex = 44;
           this.ckExcessoGorduraSaturadaUruguai.Tag = "123091";
           this.ckExcessoGorduraSaturadaUruguai.Text = "Excesso de Gorduras SaturadasXX";
           this.ckExcessoGorduraSaturadaUruguai.UseVisualStyleBackColor = true;
           this.ckExcessoGorduraSaturadaUruguai.CheckedChanged += new System.EventHandler(this.ModificaCamposPadraoUruguai_CheckedChanged);
           // 
           // ckExcessoGorduraUruguai
           // 
           this.ckExcessoGorduraUruguai.AutoSize = true;
           this.ckExcessoGorduraUruguai.Location = new System.Drawing.Point(14, 17);
           this.ckExcessoGorduraUruguai.Name = "ckExcessoGorduraUruguai";
           this.ckExcessoGorduraUruguai.Size = new System.Drawing.Size(141, 17);
           this.ckExcessoGorduraUruguai.TabIndex = 43;
           this.ckExcessoGorduraUruguai.Tag = "123090";
           this.ckExcessoGorduraUruguai.Text = "Excesso de GordurasXX";
           this.ckExcessoGorduraUruguai.UseVisualStyleBackColor = true;
           this.ckExcessoGorduraUruguai.CheckedChanged += new System.EventHandler(this.ModificaCamposPadraoUruguai_CheckedChanged);
           // 
           // tpgRDC429
           // 
           this.tpgRDC429.Controls.Add(this.tcRDC429);
           this.tpgRDC429.Controls.Add(this.pTituloInfoNutriRDC429);
           this.tpgRDC429.Location = new System.Drawing.Point(4, 22);
           this.tpgRDC429.Name = "tpgRDC429";
           this.tpgRDC429.Padding = new System.Windows.Forms.Padding(3);
           this.tpgRDC429.Size = new System.Drawing.Size(947, 490);
           this.tpgRDC429.TabIndex = 1;
           this.tpgRDC429.Tag = "122043";
           this.tpgRDC429.Text = "RDC 429";
           this.tpgRDC429.UseVisualStyleBackColor = true;
           // 
           // tcRDC429
           // 
           this.tcRDC429.Controls.Add(this.tabPage1);
           this.tcRDC429.Controls.Add(this.tabPage2);
           this.tcRDC429.Location = new System.Drawing.Point(3, 83);
           this.tcRDC429.Name = "tcRDC429";
           this.tcRDC429.SelectedIndex = 0;
           this.tcRDC429.Size = new System.Drawing.Size(940, 408);
           this.tcRDC429.TabIndex = 10085;
           this.tcRDC429.Tag = "";
           // 
           // tabPage1
           // 
           this.tabPage1.Controls.Add(this.gpAltoEm);
           this.tabPage1.Controls.Add(this.tlpInfoNutriRDC429);
           this.tabPage1.Location = new System.Drawing.Point(4, 22);
           this.tabPage1.Name = "tabPage1";
           this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
           this.tabPage1.Size = new System.Drawing.Size(932, 382);
           this.tabPage1.TabIndex = 0;
           this.tabPage1.Tag = "122135";
           this.tabPage1.Text = "Campos Primários";
           this.tabPage1.UseVisualStyleBackColor = true;
           // 
           // gpAltoEm
           // 
           this.gpAltoEm.Controls.Add(this.ckbAltoSodio);
           this.gpAltoEm.Controls.Add(this.ckbAltoGorduraSaturada);
           this.gpAltoEm.Controls.Add(this.ckbAltoAcucarAdicionado);
           this.gpAltoEm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
           this.gpAltoEm.Location = new System.Drawing.Point(6, 343);
           this.gpAltoEm.Margin = new System.Windows.Forms.Padding(2);
           this.gpAltoEm.Name = "gpAltoEm";
           this.gpAltoEm.Padding = new System.Windows.Forms.Padding(2);
           this.gpAltoEm.Size = new System.Drawing.Size(922, 36);
           this.gpAltoEm.TabIndex = 10084;
           this.gpAltoEm.TabStop = false;
           this.gpAltoEm.Tag = "122026";
           this.gpAltoEm.Text = "Alto em XX";
           // 
           // ckbAltoSodio
           // 
           this.ckbAltoSodio.AutoSize = true;
           this.ckbAltoSodio.Location = new System.Drawing.Point(849, 16);
           this.ckbAltoSodio.Name = "ckbAltoSodio";
           this.ckbAltoSodio.Size = new System.Drawing.Size(67, 17);
           this.ckbAltoSodio.TabIndex = 45;
           this.ckbAltoSodio.Tag = "122029";
           this.ckbAltoSodio.Text = "SódioXX";
           this.ckbAltoSodio.UseVisualStyleBackColor = true;
           this.ckbAltoSodio.CheckedChanged += new System.EventHandler(this.ckbAltoSodio_CheckedChanged);
           // 
           // ckbAltoGorduraSaturada
           // 
           this.ckbAltoGorduraSaturada.AutoSize = true;
           this.ckbAltoGorduraSaturada.Location = new System.Drawing.Point(430, 16);
           this.ckbAltoGorduraSaturada.Name = "ckbAltoGorduraSaturada";
           this.ckbAltoGorduraSaturada.Size = new System.Drawing.Size(124, 17);
           this.ckbAltoGorduraSaturada.TabIndex = 44;
           this.ckbAltoGorduraSaturada.Tag = "122028";
           this.ckbAltoGorduraSaturada.Text = "Gordura SaturadaXX";
           this.ckbAltoGorduraSaturada.UseVisualStyleBackColor = true;
           this.ckbAltoGorduraSaturada.CheckedChanged += new System.EventHandler(this.ckbAltoGorduraSaturada_CheckedChanged);
           // 
           // ckbAltoAcucarAdicionado
           // 
           this.ckbAltoAcucarAdicionado.AutoSize = true;
           this.ckbAltoAcucarAdicionado.Location = new System.Drawing.Point(5, 16);
           this.ckbAltoAcucarAdicionado.Name = "ckbAltoAcucarAdicionado";
           this.ckbAltoAcucarAdicionado.Size = new System.Drawing.Size(130, 17);
           this.ckbAltoAcucarAdicionado.TabIndex = 43;
           this.ckbAltoAcucarAdicionado.Tag = "122027";
           this.ckbAltoAcucarAdicionado.Text = "Açúcar AdicionadoXX";
           this.ckbAltoAcucarAdicionado.UseVisualStyleBackColor = true;
           this.ckbAltoAcucarAdicionado.CheckedChanged += new System.EventHandler(this.ckbAltoAcucarAdicionado_CheckedChanged);
           // 
           // tlpInfoNutriRDC429
           // 
           this.tlpInfoNutriRDC429.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
           this.tlpInfoNutriRDC429.ColumnCount = 4;
           this.tlpInfoNutriRDC429.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.16327F));
           this.tlpInfoNutriRDC429.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.81633F));
           this.tlpInfoNutriRDC429.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.16326F));
           this.tlpInfoNutriRDC429.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.85714F));
           this.tlpInfoNutriRDC429.Controls.Add(this.label25, 3, 3);
           this.tlpInfoNutriRDC429.Controls.Add(this.label21, 3, 6);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGalactoseN, 2, 6);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtLactoseN, 2, 5);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGalactoseNCalc, 1, 6);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtLactoseNCalc, 1, 5);
           this.tlpInfoNutriRDC429.Controls.Add(this.label20, 0, 6);
           this.tlpInfoNutriRDC429.Controls.Add(this.label16, 0, 5);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtAcucarAdicNCalc, 1, 4);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblAcucarAdcRDC429, 0, 4);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorEnergeticoNCalc, 1, 1);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtSodioN, 2, 12);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtFibraN, 2, 11);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraTransN, 2, 10);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraSaturadaN, 2, 9);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraTotalN, 2, 8);
           this.tlpInfoNutriRDC429.Controls.Add(this.pnGorduraTrans, 0, 10);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtProteinaN, 2, 7);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioValorEnergeticoN, 3, 1);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioCarboidratoN, 3, 2);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioProteinaN, 3, 7);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioGorduraTotalN, 3, 8);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioGorduraSaturadaN, 3, 9);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioSodioN, 3, 12);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioFibraN, 3, 11);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblCarboidratosRDC429, 0, 2);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblGordurasTotaisRDC429, 0, 8);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblGordurasSatRDC429, 0, 9);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblFibraRDC429, 0, 11);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblSodioRDC429, 0, 12);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblValorEnergeticoRDC429, 0, 1);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblValorPorcaoAtual, 2, 0);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblValorDiarioAviso, 3, 0);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblValorPorcao100g, 1, 0);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtCarboidratoN, 2, 2);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblProteinasRDC429, 0, 7);
           this.tlpInfoNutriRDC429.Controls.Add(this.lblAcucarTotaisRDC429, 0, 3);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtCarboidratoNCalc, 1, 2);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtAcucarTotalNCalc, 1, 3);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtProteinaNCalc, 1, 7);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraTotalNCalc, 1, 8);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraSaturadaNCalc, 1, 9);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtGorduraTransNCalc, 1, 10);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtFibraNCalc, 1, 11);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtSodioNCalc, 1, 12);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtAcucarTotalN, 2, 3);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioGorduraTransN, 3, 10);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtAcucarAdicN, 2, 4);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorDiarioAcucarAdicN, 3, 4);
           this.tlpInfoNutriRDC429.Controls.Add(this.txtValorEnergeticoN, 2, 1);
           this.tlpInfoNutriRDC429.Controls.Add(this.label17, 3, 5);
           this.tlpInfoNutriRDC429.Location = new System.Drawing.Point(1, 3);
           this.tlpInfoNutriRDC429.Name = "tlpInfoNutriRDC429";
           this.tlpInfoNutriRDC429.RowCount = 13;
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.tlpInfoNutriRDC429.Size = new System.Drawing.Size(927, 338);
           this.tlpInfoNutriRDC429.TabIndex = 10057;
           this.tlpInfoNutriRDC429.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel2_Paint);
           // 
           // label25
           // 
           this.label25.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.label25.AutoSize = true;
           this.label25.Location = new System.Drawing.Point(826, 75);
           this.label25.Name = "label25";
           this.label25.Size = new System.Drawing.Size(32, 13);
           this.label25.TabIndex = 10093;
           this.label25.Tag = "15017";
           this.label25.Text = "* *XX";
           this.label25.MouseHover += new System.EventHandler(this.MostraToolTipoValorNaoEstabelecido);
           // 
           // label21
           // 
           this.label21.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.label21.AutoSize = true;
           this.label21.Location = new System.Drawing.Point(826, 156);
           this.label21.Name = "label21";
           this.label21.Size = new System.Drawing.Size(32, 13);
           this.label21.TabIndex = 10092;
           this.label21.Tag = "15017";
           this.label21.Text = "* *XX";
           this.label21.MouseHover += new System.EventHandler(this.MostraToolTipoValorNaoEstabelecido);
           // 
           // txtGalactoseN
           // 
           this.txtGalactoseN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGalactoseN.EditValue = "0,0";
           this.txtGalactoseN.Location = new System.Drawing.Point(560, 153);
           this.txtGalactoseN.Name = "txtGalactoseN";
           this.txtGalactoseN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGalactoseN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGalactoseN.Properties.Mask.EditMask = "f1";
           this.txtGalactoseN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGalactoseN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGalactoseN.Properties.MaxLength = 6;
           this.txtGalactoseN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGalactoseN.Size = new System.Drawing.Size(81, 20);
           this.txtGalactoseN.TabIndex = 36;
           this.txtGalactoseN.TextChanged += new System.EventHandler(this.txtGalactoseN_TextChanged);
           this.txtGalactoseN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGalactoseN.Leave += new System.EventHandler(this.txtGalactose_Leave);
           // 
           // txtLactoseN
           // 
           this.txtLactoseN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtLactoseN.EditValue = "0,0";
           this.txtLactoseN.Location = new System.Drawing.Point(560, 126);
           this.txtLactoseN.Name = "txtLactoseN";
           this.txtLactoseN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtLactoseN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtLactoseN.Properties.Mask.EditMask = "f1";
           this.txtLactoseN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtLactoseN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtLactoseN.Properties.MaxLength = 6;
           this.txtLactoseN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtLactoseN.Size = new System.Drawing.Size(81, 20);
           this.txtLactoseN.TabIndex = 35;
           this.txtLactoseN.TextChanged += new System.EventHandler(this.txtLactoseN_TextChanged);
           this.txtLactoseN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtLactoseN.Leave += new System.EventHandler(this.txtLactose_Leave);
           // 
           // txtGalactoseNCalc
           // 
           this.txtGalactoseNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGalactoseNCalc.ControleNavegacao = this.navGeral;
           this.txtGalactoseNCalc.Enabled = false;
           this.txtGalactoseNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtGalactoseNCalc.Location = new System.Drawing.Point(343, 153);
           this.txtGalactoseNCalc.Name = "txtGalactoseNCalc";
           this.txtGalactoseNCalc.Obrigatorio = false;
           this.txtGalactoseNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtGalactoseNCalc.ProvedorValidacao = null;
           this.txtGalactoseNCalc.ReadOnly = true;
           this.txtGalactoseNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtGalactoseNCalc.TabIndex = 10090;
           this.txtGalactoseNCalc.TagErro = 0;
           this.txtGalactoseNCalc.Text = "0";
           this.txtGalactoseNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtLactoseNCalc
           // 
           this.txtLactoseNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtLactoseNCalc.ControleNavegacao = this.navGeral;
           this.txtLactoseNCalc.Enabled = false;
           this.txtLactoseNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtLactoseNCalc.Location = new System.Drawing.Point(343, 126);
           this.txtLactoseNCalc.Name = "txtLactoseNCalc";
           this.txtLactoseNCalc.Obrigatorio = false;
           this.txtLactoseNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtLactoseNCalc.ProvedorValidacao = null;
           this.txtLactoseNCalc.ReadOnly = true;
           this.txtLactoseNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtLactoseNCalc.TabIndex = 10086;
           this.txtLactoseNCalc.TagErro = 0;
           this.txtLactoseNCalc.Text = "0";
           this.txtLactoseNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // label20
           // 
           this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.label20.AutoSize = true;
           this.label20.Location = new System.Drawing.Point(4, 156);
           this.label20.Name = "label20";
           this.label20.Size = new System.Drawing.Size(90, 13);
           this.label20.TabIndex = 10091;
           this.label20.Tag = "123182";
           this.label20.Text = "Galactose ( g )XX";
           // 
           // label16
           // 
           this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.label16.AutoSize = true;
           this.label16.Location = new System.Drawing.Point(4, 129);
           this.label16.Name = "label16";
           this.label16.Size = new System.Drawing.Size(80, 13);
           this.label16.TabIndex = 10086;
           this.label16.Tag = "123181";
           this.label16.Text = "Lactose ( g )XX";
           // 
           // txtAcucarAdicNCalc
           // 
           this.txtAcucarAdicNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtAcucarAdicNCalc.ControleNavegacao = this.navGeral;
           this.txtAcucarAdicNCalc.Enabled = false;
           this.txtAcucarAdicNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtAcucarAdicNCalc.Location = new System.Drawing.Point(343, 99);
           this.txtAcucarAdicNCalc.Name = "txtAcucarAdicNCalc";
           this.txtAcucarAdicNCalc.Obrigatorio = false;
           this.txtAcucarAdicNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtAcucarAdicNCalc.ProvedorValidacao = null;
           this.txtAcucarAdicNCalc.ReadOnly = true;
           this.txtAcucarAdicNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtAcucarAdicNCalc.TabIndex = 10085;
           this.txtAcucarAdicNCalc.TagErro = 0;
           this.txtAcucarAdicNCalc.Text = "0";
           this.txtAcucarAdicNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // lblAcucarAdcRDC429
           // 
           this.lblAcucarAdcRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblAcucarAdcRDC429.AutoSize = true;
           this.lblAcucarAdcRDC429.Location = new System.Drawing.Point(4, 102);
           this.lblAcucarAdcRDC429.Name = "lblAcucarAdcRDC429";
           this.lblAcucarAdcRDC429.Size = new System.Drawing.Size(148, 13);
           this.lblAcucarAdcRDC429.TabIndex = 10085;
           this.lblAcucarAdcRDC429.Tag = "122025";
           this.lblAcucarAdcRDC429.Text = "Açúcares Adicionados ( g )XX";
           // 
           // txtValorEnergeticoNCalc
           // 
           this.txtValorEnergeticoNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorEnergeticoNCalc.ControleNavegacao = this.navGeral;
           this.txtValorEnergeticoNCalc.Enabled = false;
           this.txtValorEnergeticoNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtValorEnergeticoNCalc.Location = new System.Drawing.Point(343, 18);
           this.txtValorEnergeticoNCalc.Name = "txtValorEnergeticoNCalc";
           this.txtValorEnergeticoNCalc.Obrigatorio = false;
           this.txtValorEnergeticoNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorEnergeticoNCalc.ProvedorValidacao = null;
           this.txtValorEnergeticoNCalc.ReadOnly = true;
           this.txtValorEnergeticoNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtValorEnergeticoNCalc.TabIndex = 10060;
           this.txtValorEnergeticoNCalc.TagErro = 0;
           this.txtValorEnergeticoNCalc.Text = "0";
           this.txtValorEnergeticoNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtSodioN
           // 
           this.txtSodioN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtSodioN.EditValue = "0,0";
           this.txtSodioN.Location = new System.Drawing.Point(560, 315);
           this.txtSodioN.Name = "txtSodioN";
           this.txtSodioN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtSodioN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtSodioN.Properties.Mask.EditMask = "f1";
           this.txtSodioN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtSodioN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtSodioN.Properties.MaxLength = 6;
           this.txtSodioN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtSodioN.Size = new System.Drawing.Size(81, 20);
           this.txtSodioN.TabIndex = 42;
           this.txtSodioN.TextChanged += new System.EventHandler(this.txtSodioN_TextChanged);
           this.txtSodioN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtSodioN.Leave += new System.EventHandler(this.txtSodio_Leave);
           // 
           // txtFibraN
           // 
           this.txtFibraN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtFibraN.EditValue = "0,0";
           this.txtFibraN.Location = new System.Drawing.Point(560, 288);
           this.txtFibraN.Name = "txtFibraN";
           this.txtFibraN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtFibraN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtFibraN.Properties.Mask.EditMask = "f1";
           this.txtFibraN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtFibraN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtFibraN.Properties.MaxLength = 4;
           this.txtFibraN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtFibraN.Size = new System.Drawing.Size(81, 20);
           this.txtFibraN.TabIndex = 41;
           this.txtFibraN.TextChanged += new System.EventHandler(this.txtFibraN_TextChanged);
           this.txtFibraN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtFibraN.Leave += new System.EventHandler(this.txtFibraAlimentar_Leave);
           // 
           // txtGorduraTransN
           // 
           this.txtGorduraTransN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTransN.EditValue = "0,0";
           this.txtGorduraTransN.Location = new System.Drawing.Point(560, 261);
           this.txtGorduraTransN.Name = "txtGorduraTransN";
           this.txtGorduraTransN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraTransN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraTransN.Properties.Mask.EditMask = "f1";
           this.txtGorduraTransN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraTransN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraTransN.Properties.MaxLength = 4;
           this.txtGorduraTransN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraTransN.Size = new System.Drawing.Size(81, 20);
           this.txtGorduraTransN.TabIndex = 40;
           this.txtGorduraTransN.TextChanged += new System.EventHandler(this.txtGorduraTransN_TextChanged);
           this.txtGorduraTransN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraTransN.Leave += new System.EventHandler(this.txtGorduraTrans_Leave);
           // 
           // txtGorduraSaturadaN
           // 
           this.txtGorduraSaturadaN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraSaturadaN.EditValue = "0,0";
           this.txtGorduraSaturadaN.Location = new System.Drawing.Point(560, 234);
           this.txtGorduraSaturadaN.Name = "txtGorduraSaturadaN";
           this.txtGorduraSaturadaN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraSaturadaN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraSaturadaN.Properties.Mask.EditMask = "f1";
           this.txtGorduraSaturadaN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraSaturadaN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraSaturadaN.Properties.MaxLength = 4;
           this.txtGorduraSaturadaN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraSaturadaN.Size = new System.Drawing.Size(81, 20);
           this.txtGorduraSaturadaN.TabIndex = 39;
           this.txtGorduraSaturadaN.TextChanged += new System.EventHandler(this.txtGorduraSaturadaN_TextChanged);
           this.txtGorduraSaturadaN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraSaturadaN.Leave += new System.EventHandler(this.txtGorduraSaturada_Leave);
           // 
           // txtGorduraTotalN
           // 
           this.txtGorduraTotalN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTotalN.EditValue = "0,0";
           this.txtGorduraTotalN.Location = new System.Drawing.Point(560, 207);
           this.txtGorduraTotalN.Name = "txtGorduraTotalN";
           this.txtGorduraTotalN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtGorduraTotalN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtGorduraTotalN.Properties.Mask.EditMask = "f1";
           this.txtGorduraTotalN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtGorduraTotalN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtGorduraTotalN.Properties.MaxLength = 5;
           this.txtGorduraTotalN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtGorduraTotalN.Size = new System.Drawing.Size(81, 20);
           this.txtGorduraTotalN.TabIndex = 38;
           this.txtGorduraTotalN.TextChanged += new System.EventHandler(this.txtGorduraTotalN_TextChanged);
           this.txtGorduraTotalN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtGorduraTotalN.Leave += new System.EventHandler(this.txtGorduraTotal_Leave);
           // 
           // pnGorduraTrans
           // 
           this.pnGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.pnGorduraTrans.Controls.Add(this.label7);
           this.pnGorduraTrans.Controls.Add(this.lblGoduraTransRDC429);
           this.pnGorduraTrans.Location = new System.Drawing.Point(1, 263);
           this.pnGorduraTrans.Margin = new System.Windows.Forms.Padding(0);
           this.pnGorduraTrans.Name = "pnGorduraTrans";
           this.pnGorduraTrans.Size = new System.Drawing.Size(143, 15);
           this.pnGorduraTrans.TabIndex = 10052;
           // 
           // label7
           // 
           this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.label7.AutoSize = true;
           this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.label7.Location = new System.Drawing.Point(43, 0);
           this.label7.Name = "label7";
           this.label7.Size = new System.Drawing.Size(48, 13);
           this.label7.TabIndex = 10031;
           this.label7.Tag = "15018";
           this.label7.Text = "TransXX";
           // 
           // lblGoduraTransRDC429
           // 
           this.lblGoduraTransRDC429.AutoSize = true;
           this.lblGoduraTransRDC429.Location = new System.Drawing.Point(3, 0);
           this.lblGoduraTransRDC429.Name = "lblGoduraTransRDC429";
           this.lblGoduraTransRDC429.Size = new System.Drawing.Size(124, 13);
           this.lblGoduraTransRDC429.TabIndex = 10031;
           this.lblGoduraTransRDC429.Tag = "15014";
           this.lblGoduraTransRDC429.Text = "Gorduras              ( g )XX";
           // 
           // txtProteinaN
           // 
           this.txtProteinaN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtProteinaN.EditValue = "0,0";
           this.txtProteinaN.Location = new System.Drawing.Point(560, 180);
           this.txtProteinaN.Name = "txtProteinaN";
           this.txtProteinaN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtProteinaN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtProteinaN.Properties.Mask.EditMask = "f1";
           this.txtProteinaN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtProteinaN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtProteinaN.Properties.MaxLength = 5;
           this.txtProteinaN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtProteinaN.Size = new System.Drawing.Size(81, 20);
           this.txtProteinaN.TabIndex = 37;
           this.txtProteinaN.TextChanged += new System.EventHandler(this.txtProteinaN_TextChanged);
           this.txtProteinaN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtProteinaN.Leave += new System.EventHandler(this.txtProteinas_Leave);
           // 
           // txtValorDiarioValorEnergeticoN
           // 
           this.txtValorDiarioValorEnergeticoN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioValorEnergeticoN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioValorEnergeticoN.Enabled = false;
           this.txtValorDiarioValorEnergeticoN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioValorEnergeticoN.Location = new System.Drawing.Point(808, 18);
           this.txtValorDiarioValorEnergeticoN.Name = "txtValorDiarioValorEnergeticoN";
           this.txtValorDiarioValorEnergeticoN.Obrigatorio = false;
           this.txtValorDiarioValorEnergeticoN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioValorEnergeticoN.ProvedorValidacao = null;
           this.txtValorDiarioValorEnergeticoN.ReadOnly = true;
           this.txtValorDiarioValorEnergeticoN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioValorEnergeticoN.TabIndex = 10042;
           this.txtValorDiarioValorEnergeticoN.TagErro = 0;
           this.txtValorDiarioValorEnergeticoN.Text = "0";
           this.txtValorDiarioValorEnergeticoN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioCarboidratoN
           // 
           this.txtValorDiarioCarboidratoN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioCarboidratoN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioCarboidratoN.Enabled = false;
           this.txtValorDiarioCarboidratoN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioCarboidratoN.Location = new System.Drawing.Point(808, 45);
           this.txtValorDiarioCarboidratoN.Name = "txtValorDiarioCarboidratoN";
           this.txtValorDiarioCarboidratoN.Obrigatorio = false;
           this.txtValorDiarioCarboidratoN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioCarboidratoN.ProvedorValidacao = null;
           this.txtValorDiarioCarboidratoN.ReadOnly = true;
           this.txtValorDiarioCarboidratoN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioCarboidratoN.TabIndex = 10044;
           this.txtValorDiarioCarboidratoN.TagErro = 0;
           this.txtValorDiarioCarboidratoN.Text = "0";
           this.txtValorDiarioCarboidratoN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioProteinaN
           // 
           this.txtValorDiarioProteinaN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioProteinaN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioProteinaN.Enabled = false;
           this.txtValorDiarioProteinaN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioProteinaN.Location = new System.Drawing.Point(808, 180);
           this.txtValorDiarioProteinaN.Name = "txtValorDiarioProteinaN";
           this.txtValorDiarioProteinaN.Obrigatorio = false;
           this.txtValorDiarioProteinaN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioProteinaN.ProvedorValidacao = null;
           this.txtValorDiarioProteinaN.ReadOnly = true;
           this.txtValorDiarioProteinaN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioProteinaN.TabIndex = 10046;
           this.txtValorDiarioProteinaN.TagErro = 0;
           this.txtValorDiarioProteinaN.Text = "0";
           this.txtValorDiarioProteinaN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioGorduraTotalN
           // 
           this.txtValorDiarioGorduraTotalN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioGorduraTotalN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioGorduraTotalN.Enabled = false;
           this.txtValorDiarioGorduraTotalN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioGorduraTotalN.Location = new System.Drawing.Point(808, 207);
           this.txtValorDiarioGorduraTotalN.Name = "txtValorDiarioGorduraTotalN";
           this.txtValorDiarioGorduraTotalN.Obrigatorio = false;
           this.txtValorDiarioGorduraTotalN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioGorduraTotalN.ProvedorValidacao = null;
           this.txtValorDiarioGorduraTotalN.ReadOnly = true;
           this.txtValorDiarioGorduraTotalN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioGorduraTotalN.TabIndex = 10048;
           this.txtValorDiarioGorduraTotalN.TagErro = 0;
           this.txtValorDiarioGorduraTotalN.Text = "0";
           this.txtValorDiarioGorduraTotalN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioGorduraSaturadaN
           // 
           this.txtValorDiarioGorduraSaturadaN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioGorduraSaturadaN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioGorduraSaturadaN.Enabled = false;
           this.txtValorDiarioGorduraSaturadaN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioGorduraSaturadaN.Location = new System.Drawing.Point(808, 234);
           this.txtValorDiarioGorduraSaturadaN.Name = "txtValorDiarioGorduraSaturadaN";
           this.txtValorDiarioGorduraSaturadaN.Obrigatorio = false;
           this.txtValorDiarioGorduraSaturadaN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioGorduraSaturadaN.ProvedorValidacao = null;
           this.txtValorDiarioGorduraSaturadaN.ReadOnly = true;
           this.txtValorDiarioGorduraSaturadaN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioGorduraSaturadaN.TabIndex = 10050;
           this.txtValorDiarioGorduraSaturadaN.TagErro = 0;
           this.txtValorDiarioGorduraSaturadaN.Text = "0";
           this.txtValorDiarioGorduraSaturadaN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioSodioN
           // 
           this.txtValorDiarioSodioN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioSodioN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioSodioN.Enabled = false;
           this.txtValorDiarioSodioN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioSodioN.Location = new System.Drawing.Point(808, 315);
           this.txtValorDiarioSodioN.Name = "txtValorDiarioSodioN";
           this.txtValorDiarioSodioN.Obrigatorio = false;
           this.txtValorDiarioSodioN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioSodioN.ProvedorValidacao = null;
           this.txtValorDiarioSodioN.ReadOnly = true;
           this.txtValorDiarioSodioN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioSodioN.TabIndex = 10055;
           this.txtValorDiarioSodioN.TagErro = 0;
           this.txtValorDiarioSodioN.Text = "0";
           this.txtValorDiarioSodioN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorDiarioFibraN
           // 
           this.txtValorDiarioFibraN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioFibraN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioFibraN.Enabled = false;
           this.txtValorDiarioFibraN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioFibraN.Location = new System.Drawing.Point(808, 288);
           this.txtValorDiarioFibraN.Name = "txtValorDiarioFibraN";
           this.txtValorDiarioFibraN.Obrigatorio = false;
           this.txtValorDiarioFibraN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioFibraN.ProvedorValidacao = null;
           this.txtValorDiarioFibraN.ReadOnly = true;
           this.txtValorDiarioFibraN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioFibraN.TabIndex = 10052;
           this.txtValorDiarioFibraN.TagErro = 0;
           this.txtValorDiarioFibraN.Text = "0";
           this.txtValorDiarioFibraN.ValidaEmTempoDeDigitacao = true;
           // 
           // lblCarboidratosRDC429
           // 
           this.lblCarboidratosRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblCarboidratosRDC429.AutoSize = true;
           this.lblCarboidratosRDC429.Location = new System.Drawing.Point(4, 48);
           this.lblCarboidratosRDC429.Name = "lblCarboidratosRDC429";
           this.lblCarboidratosRDC429.Size = new System.Drawing.Size(101, 13);
           this.lblCarboidratosRDC429.TabIndex = 10031;
           this.lblCarboidratosRDC429.Tag = "15010";
           this.lblCarboidratosRDC429.Text = "Carboidratos ( g )XX";
           // 
           // lblGordurasTotaisRDC429
           // 
           this.lblGordurasTotaisRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblGordurasTotaisRDC429.AutoSize = true;
           this.lblGordurasTotaisRDC429.Location = new System.Drawing.Point(4, 210);
           this.lblGordurasTotaisRDC429.Name = "lblGordurasTotaisRDC429";
           this.lblGordurasTotaisRDC429.Size = new System.Drawing.Size(117, 13);
           this.lblGordurasTotaisRDC429.TabIndex = 10031;
           this.lblGordurasTotaisRDC429.Tag = "15012";
           this.lblGordurasTotaisRDC429.Text = "Gorduras Totais ( g )XX";
           // 
           // lblGordurasSatRDC429
           // 
           this.lblGordurasSatRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblGordurasSatRDC429.AutoSize = true;
           this.lblGordurasSatRDC429.Location = new System.Drawing.Point(4, 237);
           this.lblGordurasSatRDC429.Name = "lblGordurasSatRDC429";
           this.lblGordurasSatRDC429.Size = new System.Drawing.Size(136, 13);
           this.lblGordurasSatRDC429.TabIndex = 10031;
           this.lblGordurasSatRDC429.Tag = "15013";
           this.lblGordurasSatRDC429.Text = "Gorduras Saturadas ( g )XX";
           // 
           // lblFibraRDC429
           // 
           this.lblFibraRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblFibraRDC429.AutoSize = true;
           this.lblFibraRDC429.Location = new System.Drawing.Point(4, 291);
           this.lblFibraRDC429.Name = "lblFibraRDC429";
           this.lblFibraRDC429.Size = new System.Drawing.Size(111, 13);
           this.lblFibraRDC429.TabIndex = 10031;
           this.lblFibraRDC429.Tag = "15015";
           this.lblFibraRDC429.Text = "Fibra Alimentar ( g )XX";
           // 
           // lblSodioRDC429
           // 
           this.lblSodioRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblSodioRDC429.AutoSize = true;
           this.lblSodioRDC429.Location = new System.Drawing.Point(4, 318);
           this.lblSodioRDC429.Name = "lblSodioRDC429";
           this.lblSodioRDC429.Size = new System.Drawing.Size(77, 13);
           this.lblSodioRDC429.TabIndex = 10031;
           this.lblSodioRDC429.Tag = "15016";
           this.lblSodioRDC429.Text = "Sódio ( mg )XX";
           // 
           // lblValorEnergeticoRDC429
           // 
           this.lblValorEnergeticoRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblValorEnergeticoRDC429.AutoSize = true;
           this.lblValorEnergeticoRDC429.Location = new System.Drawing.Point(4, 21);
           this.lblValorEnergeticoRDC429.Name = "lblValorEnergeticoRDC429";
           this.lblValorEnergeticoRDC429.Size = new System.Drawing.Size(134, 13);
           this.lblValorEnergeticoRDC429.TabIndex = 10031;
           this.lblValorEnergeticoRDC429.Tag = "15009";
           this.lblValorEnergeticoRDC429.Text = "Valor Energético ( kcal )XX";
           // 
           // lblValorPorcaoAtual
           // 
           this.lblValorPorcaoAtual.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lblValorPorcaoAtual.AutoSize = true;
           this.lblValorPorcaoAtual.Location = new System.Drawing.Point(575, 1);
           this.lblValorPorcaoAtual.Name = "lblValorPorcaoAtual";
           this.lblValorPorcaoAtual.Size = new System.Drawing.Size(51, 13);
           this.lblValorPorcaoAtual.TabIndex = 10056;
           this.lblValorPorcaoAtual.Tag = "122032";
           this.lblValorPorcaoAtual.Text = "000 g XX";
           // 
           // lblValorDiarioAviso
           // 
           this.lblValorDiarioAviso.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lblValorDiarioAviso.AutoSize = true;
           this.lblValorDiarioAviso.Location = new System.Drawing.Point(797, 1);
           this.lblValorDiarioAviso.Name = "lblValorDiarioAviso";
           this.lblValorDiarioAviso.Size = new System.Drawing.Size(91, 13);
           this.lblValorDiarioAviso.TabIndex = 10057;
           this.lblValorDiarioAviso.Tag = "15008";
           this.lblValorDiarioAviso.Text = "% Valor diário *XX";
           this.lblValorDiarioAviso.MouseHover += new System.EventHandler(this.lblValorDiarioAviso_Enter);
           // 
           // lblValorPorcao100g
           // 
           this.lblValorPorcao100g.Anchor = System.Windows.Forms.AnchorStyles.Top;
           this.lblValorPorcao100g.AutoSize = true;
           this.lblValorPorcao100g.Location = new System.Drawing.Point(351, 1);
           this.lblValorPorcao100g.Name = "lblValorPorcao100g";
           this.lblValorPorcao100g.Size = new System.Drawing.Size(48, 13);
           this.lblValorPorcao100g.TabIndex = 10058;
           this.lblValorPorcao100g.Tag = "122023";
           this.lblValorPorcao100g.Text = "100 gXX";
           // 
           // txtCarboidratoN
           // 
           this.txtCarboidratoN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtCarboidratoN.EditValue = "0,0";
           this.txtCarboidratoN.Location = new System.Drawing.Point(560, 45);
           this.txtCarboidratoN.Name = "txtCarboidratoN";
           this.txtCarboidratoN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtCarboidratoN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtCarboidratoN.Properties.Mask.EditMask = "f1";
           this.txtCarboidratoN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtCarboidratoN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtCarboidratoN.Properties.MaxLength = 5;
           this.txtCarboidratoN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtCarboidratoN.Size = new System.Drawing.Size(81, 20);
           this.txtCarboidratoN.TabIndex = 32;
           this.txtCarboidratoN.TextChanged += new System.EventHandler(this.txtCarboidratoN_TextChanged);
           this.txtCarboidratoN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtCarboidratoN.Leave += new System.EventHandler(this.txtCarboidratos_Leave);
           // 
           // lblProteinasRDC429
           // 
           this.lblProteinasRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblProteinasRDC429.AutoSize = true;
           this.lblProteinasRDC429.Location = new System.Drawing.Point(4, 183);
           this.lblProteinasRDC429.Name = "lblProteinasRDC429";
           this.lblProteinasRDC429.Size = new System.Drawing.Size(88, 13);
           this.lblProteinasRDC429.TabIndex = 10031;
           this.lblProteinasRDC429.Tag = "15011";
           this.lblProteinasRDC429.Text = "Proteínas ( g )XX";
           // 
           // lblAcucarTotaisRDC429
           // 
           this.lblAcucarTotaisRDC429.Anchor = System.Windows.Forms.AnchorStyles.Left;
           this.lblAcucarTotaisRDC429.AutoSize = true;
           this.lblAcucarTotaisRDC429.Location = new System.Drawing.Point(4, 75);
           this.lblAcucarTotaisRDC429.Name = "lblAcucarTotaisRDC429";
           this.lblAcucarTotaisRDC429.Size = new System.Drawing.Size(119, 13);
           this.lblAcucarTotaisRDC429.TabIndex = 10060;
           this.lblAcucarTotaisRDC429.Tag = "122024";
           this.lblAcucarTotaisRDC429.Text = "Açúcares Totais ( g )XX";
           // 
           // txtCarboidratoNCalc
           // 
           this.txtCarboidratoNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtCarboidratoNCalc.ControleNavegacao = this.navGeral;
           this.txtCarboidratoNCalc.Enabled = false;
           this.txtCarboidratoNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtCarboidratoNCalc.Location = new System.Drawing.Point(343, 45);
           this.txtCarboidratoNCalc.Name = "txtCarboidratoNCalc";
           this.txtCarboidratoNCalc.Obrigatorio = false;
           this.txtCarboidratoNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtCarboidratoNCalc.ProvedorValidacao = null;
           this.txtCarboidratoNCalc.ReadOnly = true;
           this.txtCarboidratoNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtCarboidratoNCalc.TabIndex = 10067;
           this.txtCarboidratoNCalc.TagErro = 0;
           this.txtCarboidratoNCalc.Text = "0";
           this.txtCarboidratoNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtAcucarTotalNCalc
           // 
           this.txtAcucarTotalNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtAcucarTotalNCalc.ControleNavegacao = this.navGeral;
           this.txtAcucarTotalNCalc.Enabled = false;
           this.txtAcucarTotalNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtAcucarTotalNCalc.Location = new System.Drawing.Point(343, 72);
           this.txtAcucarTotalNCalc.Name = "txtAcucarTotalNCalc";
           this.txtAcucarTotalNCalc.Obrigatorio = false;
           this.txtAcucarTotalNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtAcucarTotalNCalc.ProvedorValidacao = null;
           this.txtAcucarTotalNCalc.ReadOnly = true;
           this.txtAcucarTotalNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtAcucarTotalNCalc.TabIndex = 10068;
           this.txtAcucarTotalNCalc.TagErro = 0;
           this.txtAcucarTotalNCalc.Text = "0,0";
           this.txtAcucarTotalNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtProteinaNCalc
           // 
           this.txtProteinaNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtProteinaNCalc.ControleNavegacao = this.navGeral;
           this.txtProteinaNCalc.Enabled = false;
           this.txtProteinaNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtProteinaNCalc.Location = new System.Drawing.Point(343, 180);
           this.txtProteinaNCalc.Name = "txtProteinaNCalc";
           this.txtProteinaNCalc.Obrigatorio = false;
           this.txtProteinaNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtProteinaNCalc.ProvedorValidacao = null;
           this.txtProteinaNCalc.ReadOnly = true;
           this.txtProteinaNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtProteinaNCalc.TabIndex = 10069;
           this.txtProteinaNCalc.TagErro = 0;
           this.txtProteinaNCalc.Text = "0";
           this.txtProteinaNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtGorduraTotalNCalc
           // 
           this.txtGorduraTotalNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTotalNCalc.ControleNavegacao = this.navGeral;
           this.txtGorduraTotalNCalc.Enabled = false;
           this.txtGorduraTotalNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtGorduraTotalNCalc.Location = new System.Drawing.Point(343, 207);
           this.txtGorduraTotalNCalc.Name = "txtGorduraTotalNCalc";
           this.txtGorduraTotalNCalc.Obrigatorio = false;
           this.txtGorduraTotalNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtGorduraTotalNCalc.ProvedorValidacao = null;
           this.txtGorduraTotalNCalc.ReadOnly = true;
           this.txtGorduraTotalNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtGorduraTotalNCalc.TabIndex = 10070;
           this.txtGorduraTotalNCalc.TagErro = 0;
           this.txtGorduraTotalNCalc.Text = "0";
           this.txtGorduraTotalNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtGorduraSaturadaNCalc
           // 
           this.txtGorduraSaturadaNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraSaturadaNCalc.ControleNavegacao = this.navGeral;
           this.txtGorduraSaturadaNCalc.Enabled = false;
           this.txtGorduraSaturadaNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtGorduraSaturadaNCalc.Location = new System.Drawing.Point(343, 234);
           this.txtGorduraSaturadaNCalc.Name = "txtGorduraSaturadaNCalc";
           this.txtGorduraSaturadaNCalc.Obrigatorio = false;
           this.txtGorduraSaturadaNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtGorduraSaturadaNCalc.ProvedorValidacao = null;
           this.txtGorduraSaturadaNCalc.ReadOnly = true;
           this.txtGorduraSaturadaNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtGorduraSaturadaNCalc.TabIndex = 10071;
           this.txtGorduraSaturadaNCalc.TagErro = 0;
           this.txtGorduraSaturadaNCalc.Text = "0";
           this.txtGorduraSaturadaNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtGorduraTransNCalc
           // 
           this.txtGorduraTransNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtGorduraTransNCalc.ControleNavegacao = this.navGeral;
           this.txtGorduraTransNCalc.Enabled = false;
           this.txtGorduraTransNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtGorduraTransNCalc.Location = new System.Drawing.Point(343, 261);
           this.txtGorduraTransNCalc.Name = "txtGorduraTransNCalc";
           this.txtGorduraTransNCalc.Obrigatorio = false;
           this.txtGorduraTransNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtGorduraTransNCalc.ProvedorValidacao = null;
           this.txtGorduraTransNCalc.ReadOnly = true;
           this.txtGorduraTransNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtGorduraTransNCalc.TabIndex = 10072;
           this.txtGorduraTransNCalc.TagErro = 0;
           this.txtGorduraTransNCalc.Text = "0";
           this.txtGorduraTransNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtFibraNCalc
           // 
           this.txtFibraNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtFibraNCalc.ControleNavegacao = this.navGeral;
           this.txtFibraNCalc.Enabled = false;
           this.txtFibraNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtFibraNCalc.Location = new System.Drawing.Point(343, 288);
           this.txtFibraNCalc.Name = "txtFibraNCalc";
           this.txtFibraNCalc.Obrigatorio = false;
           this.txtFibraNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtFibraNCalc.ProvedorValidacao = null;
           this.txtFibraNCalc.ReadOnly = true;
           this.txtFibraNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtFibraNCalc.TabIndex = 10073;
           this.txtFibraNCalc.TagErro = 0;
           this.txtFibraNCalc.Text = "0";
           this.txtFibraNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtSodioNCalc
           // 
           this.txtSodioNCalc.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtSodioNCalc.ControleNavegacao = this.navGeral;
           this.txtSodioNCalc.Enabled = false;
           this.txtSodioNCalc.ExpressaoRegular = "^[0-9]+$";
           this.txtSodioNCalc.Location = new System.Drawing.Point(343, 315);
           this.txtSodioNCalc.Name = "txtSodioNCalc";
           this.txtSodioNCalc.Obrigatorio = false;
           this.txtSodioNCalc.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
           this.txtSodioNCalc.ProvedorValidacao = null;
           this.txtSodioNCalc.ReadOnly = true;
           this.txtSodioNCalc.Size = new System.Drawing.Size(64, 20);
           this.txtSodioNCalc.TabIndex = 10074;
           this.txtSodioNCalc.TagErro = 0;
           this.txtSodioNCalc.Text = "0";
           this.txtSodioNCalc.ValidaEmTempoDeDigitacao = true;
           // 
           // txtAcucarTotalN
           // 
           this.txtAcucarTotalN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtAcucarTotalN.EditValue = "0,0";
           this.txtAcucarTotalN.Location = new System.Drawing.Point(560, 72);
           this.txtAcucarTotalN.Name = "txtAcucarTotalN";
           this.txtAcucarTotalN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtAcucarTotalN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtAcucarTotalN.Properties.Mask.EditMask = "f1";
           this.txtAcucarTotalN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtAcucarTotalN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtAcucarTotalN.Properties.MaxLength = 5;
           this.txtAcucarTotalN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtAcucarTotalN.Size = new System.Drawing.Size(81, 20);
           this.txtAcucarTotalN.TabIndex = 33;
           this.txtAcucarTotalN.TextChanged += new System.EventHandler(this.txtAcucarTotalN_TextChanged);
           this.txtAcucarTotalN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtAcucarTotalN.Leave += new System.EventHandler(this.txtAcucarTotalN_Leave);
           // 
           // txtValorDiarioGorduraTransN
           // 
           this.txtValorDiarioGorduraTransN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioGorduraTransN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioGorduraTransN.Enabled = false;
           this.txtValorDiarioGorduraTransN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioGorduraTransN.Location = new System.Drawing.Point(808, 261);
           this.txtValorDiarioGorduraTransN.Name = "txtValorDiarioGorduraTransN";
           this.txtValorDiarioGorduraTransN.Obrigatorio = false;
           this.txtValorDiarioGorduraTransN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioGorduraTransN.ProvedorValidacao = null;
           this.txtValorDiarioGorduraTransN.ReadOnly = true;
           this.txtValorDiarioGorduraTransN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioGorduraTransN.TabIndex = 10077;
           this.txtValorDiarioGorduraTransN.TagErro = 0;
           this.txtValorDiarioGorduraTransN.Text = "0";
           this.txtValorDiarioGorduraTransN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtAcucarAdicN
           // 
           this.txtAcucarAdicN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtAcucarAdicN.EditValue = "0,0";
           this.txtAcucarAdicN.Location = new System.Drawing.Point(560, 99);
           this.txtAcucarAdicN.Name = "txtAcucarAdicN";
           this.txtAcucarAdicN.Properties.AppearanceDisabled.Options.UseTextOptions = true;
           this.txtAcucarAdicN.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
           this.txtAcucarAdicN.Properties.Mask.EditMask = "f1";
           this.txtAcucarAdicN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
           this.txtAcucarAdicN.Properties.Mask.UseMaskAsDisplayFormat = true;
           this.txtAcucarAdicN.Properties.MaxLength = 5;
           this.txtAcucarAdicN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
           this.txtAcucarAdicN.Size = new System.Drawing.Size(81, 20);
           this.txtAcucarAdicN.TabIndex = 34;
           this.txtAcucarAdicN.TextChanged += new System.EventHandler(this.txtAcucarAdicN_TextChanged);
           this.txtAcucarAdicN.Click += new System.EventHandler(this.txtCarboidratos_Click);
           this.txtAcucarAdicN.Leave += new System.EventHandler(this.txtAcucarAdicN_Leave);
           // 
           // txtValorDiarioAcucarAdicN
           // 
           this.txtValorDiarioAcucarAdicN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorDiarioAcucarAdicN.ControleNavegacao = this.navGeral;
           this.txtValorDiarioAcucarAdicN.Enabled = false;
           this.txtValorDiarioAcucarAdicN.ExpressaoRegular = "^[0-9]+$";
           this.txtValorDiarioAcucarAdicN.Location = new System.Drawing.Point(808, 99);
           this.txtValorDiarioAcucarAdicN.Name = "txtValorDiarioAcucarAdicN";
           this.txtValorDiarioAcucarAdicN.Obrigatorio = false;
           this.txtValorDiarioAcucarAdicN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorDiarioAcucarAdicN.ProvedorValidacao = null;
           this.txtValorDiarioAcucarAdicN.ReadOnly = true;
           this.txtValorDiarioAcucarAdicN.Size = new System.Drawing.Size(68, 20);
           this.txtValorDiarioAcucarAdicN.TabIndex = 10087;
           this.txtValorDiarioAcucarAdicN.TagErro = 0;
           this.txtValorDiarioAcucarAdicN.Text = "0";
           this.txtValorDiarioAcucarAdicN.ValidaEmTempoDeDigitacao = true;
           // 
           // txtValorEnergeticoN
           // 
           this.txtValorEnergeticoN.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.txtValorEnergeticoN.ControleNavegacao = this.navGeral;
           this.txtValorEnergeticoN.ExpressaoRegular = "^([0-1]?[0-9]?[0-9]?[0-9]|2000)$";
           this.txtValorEnergeticoN.Location = new System.Drawing.Point(561, 18);
           this.txtValorEnergeticoN.MaxLength = 4;
           this.txtValorEnergeticoN.Name = "txtValorEnergeticoN";
           this.txtValorEnergeticoN.Obrigatorio = true;
           this.txtValorEnergeticoN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtValorEnergeticoN.ProvedorValidacao = this.FInteirosProvedorValidacao;
           this.txtValorEnergeticoN.Size = new System.Drawing.Size(79, 20);
           this.txtValorEnergeticoN.TabIndex = 31;
           this.txtValorEnergeticoN.TagErro = 15510;
           this.txtValorEnergeticoN.Text = "0";
           this.txtValorEnergeticoN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
           this.txtValorEnergeticoN.ValidaEmTempoDeDigitacao = true;
           this.txtValorEnergeticoN.TextChanged += new System.EventHandler(this.txtValorEnergeticoN_TextChanged);
           this.txtValorEnergeticoN.Leave += new System.EventHandler(this.txtValorEnergeticoKcal_Leave);
           // 
           // label17
           // 
           this.label17.Anchor = System.Windows.Forms.AnchorStyles.None;
           this.label17.AutoSize = true;
           this.label17.Location = new System.Drawing.Point(826, 129);
           this.label17.Name = "label17";
           this.label17.Size = new System.Drawing.Size(32, 13);
           this.label17.TabIndex = 10088;
           this.label17.Tag = "15017";
           this.label17.Text = "* *XX";
           this.label17.MouseHover += new System.EventHandler(this.MostraToolTipoValorNaoEstabelecido);
           // 
           // tabPage2
           // 
           this.tabPage2.Controls.Add(this.pnLabelsCamposAdicionais);
           this.tabPage2.Controls.Add(this.btnNovoCampoAdc);
           this.tabPage2.Controls.Add(this.pnCamposAdicionais);
           this.tabPage2.Location = new System.Drawing.Point(4, 22);
           this.tabPage2.Name = "tabPage2";
           this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
           this.tabPage2.Size = new System.Drawing.Size(932, 382);
           this.tabPage2.TabIndex = 1;
           this.tabPage2.Tag = "122136";
           this.tabPage2.Text = "Campos Adicionais";
           this.tabPage2.UseVisualStyleBackColor = true;
           // 
           // pnLabelsCamposAdicionais
           // 
           this.pnLabelsCamposAdicionais.Controls.Add(this.label26);
           this.pnLabelsCamposAdicionais.Controls.Add(this.lblValorPorcao100gCamposAdc);
           this.pnLabelsCamposAdicionais.Controls.Add(this.lblValorPorcaoCamposAdc);
           this.pnLabelsCamposAdicionais.Location = new System.Drawing.Point(557, 48);
           this.pnLabelsCamposAdicionais.Name = "pnLabelsCamposAdicionais";
           this.pnLabelsCamposAdicionais.Size = new System.Drawing.Size(354, 20);
           this.pnLabelsCamposAdicionais.TabIndex = 0;
           // 
           // label26
           // 
           this.label26.AutoSize = true;
           this.label26.Location = new System.Drawing.Point(258, 4);
           this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
           this.label26.Name = "label26";
           this.label26.Size = new System.Drawing.Size(88, 13);
           this.label26.TabIndex = 2;
           this.label26.Tag = "15008";
           this.label26.Text = "% Valor diário*XX";
           // 
           // lblValorPorcao100gCamposAdc
           // 
           this.lblValorPorcao100gCamposAdc.AutoSize = true;
           this.lblValorPorcao100gCamposAdc.Location = new System.Drawing.Point(44, 4);
           this.lblValorPorcao100gCamposAdc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
           this.lblValorPorcao100gCamposAdc.Name = "lblValorPorcao100gCamposAdc";
           this.lblValorPorcao100gCamposAdc.Size = new System.Drawing.Size(45, 13);
           this.lblValorPorcao100gCamposAdc.TabIndex = 0;
           this.lblValorPorcao100gCamposAdc.Tag = "122023";
           this.lblValorPorcao100gCamposAdc.Text = "100gXX";
           // 
           // lblValorPorcaoCamposAdc
           // 
           this.lblValorPorcaoCamposAdc.AutoSize = true;
           this.lblValorPorcaoCamposAdc.Location = new System.Drawing.Point(163, 4);
           this.lblValorPorcaoCamposAdc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
           this.lblValorPorcaoCamposAdc.Name = "lblValorPorcaoCamposAdc";
           this.lblValorPorcaoCamposAdc.Size = new System.Drawing.Size(45, 13);
           this.lblValorPorcaoCamposAdc.TabIndex = 1;
           this.lblValorPorcaoCamposAdc.Tag = "122032";
           this.lblValorPorcaoCamposAdc.Text = "000gXX";
           // 
           // btnNovoCampoAdc
           // 
           this.btnNovoCampoAdc.Location = new System.Drawing.Point(6, 6);
           this.btnNovoCampoAdc.Name = "btnNovoCampoAdc";
           this.btnNovoCampoAdc.Size = new System.Drawing.Size(182, 23);
           this.btnNovoCampoAdc.TabIndex = 1000002;
           this.btnNovoCampoAdc.Text = "Adicionar Campo Adicional";
           this.btnNovoCampoAdc.UseVisualStyleBackColor = true;
           this.btnNovoCampoAdc.Click += new System.EventHandler(this.btnNovoCampoAdc_Click);
           // 
           // pnCamposAdicionais
           // 
           this.pnCamposAdicionais.AutoScroll = true;
           this.pnCamposAdicionais.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
           this.pnCamposAdicionais.Location = new System.Drawing.Point(6, 45);
           this.pnCamposAdicionais.Margin = new System.Windows.Forms.Padding(2);
           this.pnCamposAdicionais.Name = "pnCamposAdicionais";
           this.pnCamposAdicionais.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
           this.pnCamposAdicionais.Size = new System.Drawing.Size(916, 337);
           this.pnCamposAdicionais.TabIndex = 1000003;
           // 
           // pTituloInfoNutriRDC429
           // 
           this.pTituloInfoNutriRDC429.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
           this.pTituloInfoNutriRDC429.ColumnCount = 1;
           this.pTituloInfoNutriRDC429.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
           this.pTituloInfoNutriRDC429.Controls.Add(this.label5, 0, 0);
           this.pTituloInfoNutriRDC429.Controls.Add(this.pInfoNutriPorcaoRDC429, 0, 1);
           this.pTituloInfoNutriRDC429.Location = new System.Drawing.Point(0, 4);
           this.pTituloInfoNutriRDC429.Name = "pTituloInfoNutriRDC429";
           this.pTituloInfoNutriRDC429.RowCount = 2;
           this.pTituloInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle());
           this.pTituloInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.pTituloInfoNutriRDC429.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.pTituloInfoNutriRDC429.Size = new System.Drawing.Size(943, 73);
           this.pTituloInfoNutriRDC429.TabIndex = 10056;
           // 
           // label5
           // 
           this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
           this.label5.AutoSize = true;
           this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.label5.Location = new System.Drawing.Point(375, 1);
           this.label5.Name = "label5";
           this.label5.Size = new System.Drawing.Size(192, 13);
           this.label5.TabIndex = 10032;
           this.label5.Tag = "15004";
           this.label5.Text = "INFORMAÇÃO NUTRICIONALXX";
           this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // pInfoNutriPorcaoRDC429
           // 
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.ckUtilizaFracaoPersonalizada);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.lblAvisoReduzidissimo);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.ckImprimirLactoseEGalactose);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.pnlPorcoesEmbN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.ckCalculaPorcoesEmbalagemN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.txtMedidaCaseiraN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.label2);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.txtQtdPorcoesN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.label3);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.cbDescricaoMedidaCaseiraN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.cbUnidadePorcaoN);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.label4);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.ucFracaoMedidaCaseiraPersonalizada);
           this.pInfoNutriPorcaoRDC429.Controls.Add(this.cbFracaoMedidaCaseiraN);
           this.pInfoNutriPorcaoRDC429.Location = new System.Drawing.Point(4, 18);
           this.pInfoNutriPorcaoRDC429.Name = "pInfoNutriPorcaoRDC429";
           this.pInfoNutriPorcaoRDC429.Size = new System.Drawing.Size(931, 47);
           this.pInfoNutriPorcaoRDC429.TabIndex = 10056;
           // 
           // ckUtilizaFracaoPersonalizada
           // 
           this.ckUtilizaFracaoPersonalizada.AutoSize = true;
           this.ckUtilizaFracaoPersonalizada.Location = new System.Drawing.Point(470, 28);
           this.ckUtilizaFracaoPersonalizada.Name = "ckUtilizaFracaoPersonalizada";
           this.ckUtilizaFracaoPersonalizada.Size = new System.Drawing.Size(267, 17);
           this.ckUtilizaFracaoPersonalizada.TabIndex = 10037;
           this.ckUtilizaFracaoPersonalizada.Tag = "2002229";
           this.ckUtilizaFracaoPersonalizada.Text = "Utilizar Fração de Medida Caseira PersonalizadaXX";
           this.ckUtilizaFracaoPersonalizada.UseVisualStyleBackColor = true;
           this.ckUtilizaFracaoPersonalizada.CheckedChanged += new System.EventHandler(this.ckUtilizaFracaoPersonalizada_CheckedChanged);
           // 
           // lblAvisoReduzidissimo
           // 
           this.lblAvisoReduzidissimo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
           this.lblAvisoReduzidissimo.ForeColor = System.Drawing.Color.MediumBlue;
           this.lblAvisoReduzidissimo.Location = new System.Drawing.Point(729, 3);
           this.lblAvisoReduzidissimo.Name = "lblAvisoReduzidissimo";
           this.lblAvisoReduzidissimo.Size = new System.Drawing.Size(197, 40);
           this.lblAvisoReduzidissimo.TabIndex = 10036;
           this.lblAvisoReduzidissimo.Tag = "2002122";
           this.lblAvisoReduzidissimo.Text = "Caso a etiqueta seja impressa no tamanho reduzidíssimo, eventuais cortes podem oc" +
    "orrer quando utilizado ml como unidade de porçãoXX";
           // 
           // ckImprimirLactoseEGalactose
           // 
           this.ckImprimirLactoseEGalactose.AutoSize = true;
           this.ckImprimirLactoseEGalactose.Location = new System.Drawing.Point(556, 4);
           this.ckImprimirLactoseEGalactose.Name = "ckImprimirLactoseEGalactose";
           this.ckImprimirLactoseEGalactose.Size = new System.Drawing.Size(173, 17);
           this.ckImprimirLactoseEGalactose.TabIndex = 10033;
           this.ckImprimirLactoseEGalactose.Tag = "2002118";
           this.ckImprimirLactoseEGalactose.Text = "Imprimir lactose e galactose XX";
           this.ckImprimirLactoseEGalactose.UseVisualStyleBackColor = true;
           this.ckImprimirLactoseEGalactose.CheckedChanged += new System.EventHandler(this.ckImprimirLactoseEGalactose_CheckedChanged);
           // 
           // pnlPorcoesEmbN
           // 
           this.pnlPorcoesEmbN.Controls.Add(this.txtPorcoesEmbN);
           this.pnlPorcoesEmbN.Controls.Add(this.label22);
           this.pnlPorcoesEmbN.Location = new System.Drawing.Point(366, 2);
           this.pnlPorcoesEmbN.Name = "pnlPorcoesEmbN";
           this.pnlPorcoesEmbN.Size = new System.Drawing.Size(180, 22);
           this.pnlPorcoesEmbN.TabIndex = 31;
           // 
           // txtPorcoesEmbN
           // 
           this.txtPorcoesEmbN.ControleNavegacao = this.navGeral;
           this.txtPorcoesEmbN.ExpressaoRegular = "^[0-9]+$";
           this.txtPorcoesEmbN.Location = new System.Drawing.Point(138, 1);
           this.txtPorcoesEmbN.MaxLength = 3;
           this.txtPorcoesEmbN.Name = "txtPorcoesEmbN";
           this.txtPorcoesEmbN.Obrigatorio = true;
           this.txtPorcoesEmbN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtPorcoesEmbN.ProvedorValidacao = null;
           this.txtPorcoesEmbN.Size = new System.Drawing.Size(35, 20);
           this.txtPorcoesEmbN.TabIndex = 25;
           this.txtPorcoesEmbN.TagErro = 15501;
           this.txtPorcoesEmbN.Text = "0";
           this.txtPorcoesEmbN.ValidaEmTempoDeDigitacao = true;
           // 
           // label22
           // 
           this.label22.AutoSize = true;
           this.label22.Location = new System.Drawing.Point(3, 4);
           this.label22.Name = "label22";
           this.label22.Size = new System.Drawing.Size(141, 13);
           this.label22.TabIndex = 10031;
           this.label22.Tag = "122021";
           this.label22.Text = "Porções por embalagem: XX";
           // 
           // ckCalculaPorcoesEmbalagemN
           // 
           this.ckCalculaPorcoesEmbalagemN.AutoSize = true;
           this.ckCalculaPorcoesEmbalagemN.Location = new System.Drawing.Point(14, 4);
           this.ckCalculaPorcoesEmbalagemN.Name = "ckCalculaPorcoesEmbalagemN";
           this.ckCalculaPorcoesEmbalagemN.Size = new System.Drawing.Size(358, 17);
           this.ckCalculaPorcoesEmbalagemN.TabIndex = 24;
           this.ckCalculaPorcoesEmbalagemN.Tag = "123080";
           this.ckCalculaPorcoesEmbalagemN.Text = "Calcular automaticamente a quantidade de porções por embalagemXX";
           this.toolTipAlertas.SetToolTip(this.ckCalculaPorcoesEmbalagemN, "O cálculo automático se aplica apenas a venda por peso. Se optar pela venda por u" +
        "nidade esta flag deverá permanecer desmarcada.XXX");
           this.ckCalculaPorcoesEmbalagemN.UseVisualStyleBackColor = true;
           this.ckCalculaPorcoesEmbalagemN.CheckedChanged += new System.EventHandler(this.ckCalculaPorcoesEmbalagemN_CheckedChanged);
           // 
           // txtMedidaCaseiraN
           // 
           this.txtMedidaCaseiraN.ControleNavegacao = this.navGeral;
           this.txtMedidaCaseiraN.ExpressaoRegular = "^[0-9]+$";
           this.txtMedidaCaseiraN.Location = new System.Drawing.Point(159, 26);
           this.txtMedidaCaseiraN.MaxLength = 2;
           this.txtMedidaCaseiraN.Name = "txtMedidaCaseiraN";
           this.txtMedidaCaseiraN.Obrigatorio = true;
           this.txtMedidaCaseiraN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtMedidaCaseiraN.ProvedorValidacao = null;
           this.txtMedidaCaseiraN.Size = new System.Drawing.Size(41, 20);
           this.txtMedidaCaseiraN.TabIndex = 28;
           this.txtMedidaCaseiraN.TagErro = 15502;
           this.txtMedidaCaseiraN.ValidaEmTempoDeDigitacao = true;
           // 
           // label2
           // 
           this.label2.AutoSize = true;
           this.label2.Location = new System.Drawing.Point(12, 29);
           this.label2.Name = "label2";
           this.label2.Size = new System.Drawing.Size(55, 13);
           this.label2.TabIndex = 10031;
           this.label2.Tag = "15005";
           this.label2.Text = "PorçãoXX";
           // 
           // txtQtdPorcoesN
           // 
           this.txtQtdPorcoesN.ControleNavegacao = this.navGeral;
           this.txtQtdPorcoesN.ExpressaoRegular = "^[0-9]+$";
           this.txtQtdPorcoesN.Location = new System.Drawing.Point(58, 26);
           this.txtQtdPorcoesN.MaxLength = 3;
           this.txtQtdPorcoesN.Name = "txtQtdPorcoesN";
           this.txtQtdPorcoesN.Obrigatorio = true;
           this.txtQtdPorcoesN.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
           this.txtQtdPorcoesN.ProvedorValidacao = null;
           this.txtQtdPorcoesN.Size = new System.Drawing.Size(35, 20);
           this.txtQtdPorcoesN.TabIndex = 26;
           this.txtQtdPorcoesN.TagErro = 15501;
           this.txtQtdPorcoesN.Text = "0";
           this.txtQtdPorcoesN.ValidaEmTempoDeDigitacao = true;
           this.txtQtdPorcoesN.TextChanged += new System.EventHandler(this.txtQtdPorcoesN_TextChanged);
           // 
           // label3
           // 
           this.label3.AutoSize = true;
           this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.label3.Location = new System.Drawing.Point(446, 25);
           this.label3.Name = "label3";
           this.label3.Size = new System.Drawing.Size(14, 20);
           this.label3.TabIndex = 7;
           this.label3.Text = ")";
           // 
           // cbDescricaoMedidaCaseiraN
           // 
           this.cbDescricaoMedidaCaseiraN.ControleNavegacao = this.navGeral;
           this.cbDescricaoMedidaCaseiraN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbDescricaoMedidaCaseiraN.FormattingEnabled = true;
           this.cbDescricaoMedidaCaseiraN.Location = new System.Drawing.Point(329, 26);
           this.cbDescricaoMedidaCaseiraN.Name = "cbDescricaoMedidaCaseiraN";
           this.cbDescricaoMedidaCaseiraN.Obrigatorio = true;
           this.cbDescricaoMedidaCaseiraN.Size = new System.Drawing.Size(115, 21);
           this.cbDescricaoMedidaCaseiraN.TabIndex = 30;
           this.cbDescricaoMedidaCaseiraN.ValidaMesmoInvisivelOuDisable = false;
           // 
           // cbUnidadePorcaoN
           // 
           this.cbUnidadePorcaoN.ControleNavegacao = this.navGeral;
           this.cbUnidadePorcaoN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbUnidadePorcaoN.FormattingEnabled = true;
           this.cbUnidadePorcaoN.Location = new System.Drawing.Point(97, 26);
           this.cbUnidadePorcaoN.Name = "cbUnidadePorcaoN";
           this.cbUnidadePorcaoN.Obrigatorio = true;
           this.cbUnidadePorcaoN.Size = new System.Drawing.Size(50, 21);
           this.cbUnidadePorcaoN.TabIndex = 27;
           this.cbUnidadePorcaoN.ValidaMesmoInvisivelOuDisable = false;
           this.cbUnidadePorcaoN.SelectedIndexChanged += new System.EventHandler(this.cbUnidadePorcaoN_SelectedIndexChanged);
           // 
           // label4
           // 
           this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.label4.Location = new System.Drawing.Point(313, 25);
           this.label4.Name = "label4";
           this.label4.Size = new System.Drawing.Size(10, 20);
           this.label4.TabIndex = 7;
           this.label4.Text = "(";
           // 
           // ucFracaoMedidaCaseiraPersonalizada
           // 
           this.ucFracaoMedidaCaseiraPersonalizada.Denominador = 1;
           this.ucFracaoMedidaCaseiraPersonalizada.Location = new System.Drawing.Point(212, 26);
           this.ucFracaoMedidaCaseiraPersonalizada.Name = "ucFracaoMedidaCaseiraPersonalizada";
           this.ucFracaoMedidaCaseiraPersonalizada.Navegacao = this.navGeral;
           this.ucFracaoMedidaCaseiraPersonalizada.Numerador = 1;
           this.ucFracaoMedidaCaseiraPersonalizada.Size = new System.Drawing.Size(90, 20);
           this.ucFracaoMedidaCaseiraPersonalizada.TabIndex = 10088;
           // 
           // cbFracaoMedidaCaseiraN
           // 
           this.cbFracaoMedidaCaseiraN.ControleNavegacao = this.navGeral;
           this.cbFracaoMedidaCaseiraN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
           this.cbFracaoMedidaCaseiraN.FormattingEnabled = true;
           this.cbFracaoMedidaCaseiraN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
           this.cbFracaoMedidaCaseiraN.Location = new System.Drawing.Point(212, 26);
           this.cbFracaoMedidaCaseiraN.Name = "cbFracaoMedidaCaseiraN";
           this.cbFracaoMedidaCaseiraN.Obrigatorio = true;
           this.cbFracaoMedidaCaseiraN.Size = new System.Drawing.Size(90, 21);
           this.cbFracaoMedidaCaseiraN.TabIndex = 29;
           this.cbFracaoMedidaCaseiraN.ValidaMesmoInvisivelOuDisable = false;
           // 
           // label1
           // 
           this.label1.AutoSize = true;
           this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
           this.label1.ForeColor = System.Drawing.Color.MediumBlue;
           this.label1.Location = new System.Drawing.Point(679, 31);
           this.label1.Name = "label1";
           this.label1.Size = new System.Drawing.Size(282, 12);
           this.label1.TabIndex = 10035;
           this.label1.Tag = "123168";
           this.label1.Text = "Caso a etiqueta não seja contínua, pode haver impressão parcial.XX";
           // 
           // toolTipAlertas
           // 
           this.toolTipAlertas.AutomaticDelay = 100;
           this.toolTipAlertas.AutoPopDelay = 30000;
           this.toolTipAlertas.InitialDelay = 100;
           this.toolTipAlertas.IsBalloon = true;
           this.toolTipAlertas.ReshowDelay = 20;
           this.toolTipAlertas.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
           // 
           // toolTipInfoValoresValidos
           // 
           this.toolTipInfoValoresValidos.AutomaticDelay = 1000;
           this.toolTipInfoValoresValidos.AutoPopDelay = 10000;
           this.toolTipInfoValoresValidos.InitialDelay = 300;
           this.toolTipInfoValoresValidos.IsBalloon = true;
           this.toolTipInfoValoresValidos.ReshowDelay = 200;
           this.toolTipInfoValoresValidos.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
           // 
           // frCadInformacaoNutricional
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
           this.ClientSize = new System.Drawing.Size(1059, 647);
           this.ContaRegistros = true;
           this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
           this.MinimumSize = new System.Drawing.Size(716, 674);
           this.Name = "frCadInformacaoNutricional";
           this.Tag = "5010";
           this.Load += new System.EventHandler(this.frCadInformacaoNutricional_Load);
           this.pConsulta.ResumeLayout(false);
           this.pConsulta.PerformLayout();
           this.pOrganizaBotoes.ResumeLayout(false);
           this.pTraducao.ResumeLayout(false);
           this.pTraducao.PerformLayout();
           this.pPrincipal.ResumeLayout(false);
           this.pPadrao.ResumeLayout(false);
           this.pPadrao.PerformLayout();
           this.pInfoNutricional.ResumeLayout(false);
           this.pInfoNutricional.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtFibraAlimentar.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTrans.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturada.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotal.Properties)).EndInit();
           this.pGorduraTrans.ResumeLayout(false);
           this.pGorduraTrans.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).EndInit();
           this.pValorEnergetico.ResumeLayout(false);
           this.pValorEnergetico.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratos.Properties)).EndInit();
           this.pTituloInfoNutricional.ResumeLayout(false);
           this.pTituloInfoNutricional.PerformLayout();
           this.pInfoNutriPorcao.ResumeLayout(false);
           this.pInfoNutriPorcao.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
           this.tcMain.ResumeLayout(false);
           this.tpgRDC359.ResumeLayout(false);
           this.gbPadraoUruguai.ResumeLayout(false);
           this.gbPadraoUruguai.PerformLayout();
           this.tpgRDC429.ResumeLayout(false);
           this.tcRDC429.ResumeLayout(false);
           this.tabPage1.ResumeLayout(false);
           this.gpAltoEm.ResumeLayout(false);
           this.gpAltoEm.PerformLayout();
           this.tlpInfoNutriRDC429.ResumeLayout(false);
           this.tlpInfoNutriRDC429.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtGalactoseN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtLactoseN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtSodioN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtFibraN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTransN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraSaturadaN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtGorduraTotalN.Properties)).EndInit();
           this.pnGorduraTrans.ResumeLayout(false);
           this.pnGorduraTrans.PerformLayout();
           ((System.ComponentModel.ISupportInitialize)(this.txtProteinaN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtCarboidratoN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAcucarTotalN.Properties)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.txtAcucarAdicN.Properties)).EndInit();
           this.tabPage2.ResumeLayout(false);
           this.pnLabelsCamposAdicionais.ResumeLayout(false);
           this.pnLabelsCamposAdicionais.PerformLayout();
           this.pTituloInfoNutriRDC429.ResumeLayout(false);
           this.pTituloInfoNutriRDC429.PerformLayout();
           this.pInfoNutriPorcaoRDC429.ResumeLayout(false);
           this.pInfoNutriPorcaoRDC429.PerformLayout();
           this.pnlPorcoesEmbN.ResumeLayout(false);
           this.pnlPorcoesEmbN.PerformLayout();
           this.ResumeLayout(false);
       }
       #endregion

      
   }



}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadConfParametroBalanca
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelCfgCodigoBarras = new System.Windows.Forms.Panel();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.ErrorProviderCad = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnParamsEspeciais = new System.Windows.Forms.Button();
            this.btConfigBarras = new System.Windows.Forms.Button();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.pPrix5 = new System.Windows.Forms.TableLayoutPanel();
            this.ckExibrCodigoNoTeclado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbPrix5 = new System.Windows.Forms.Label();
            this.ckAutoServico = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckExibrPrecoNoTeclado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pImpressaoEtiqueta = new System.Windows.Forms.TableLayoutPanel();
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13 = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAvancaEtiqueta = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbImpressaoEtiqueta = new System.Windows.Forms.Label();
            this.ckInverteImprEtiqueta = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprTextoGenerico = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckPapelContinuo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDesativarImpressao = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckConsideraImgItemParte2aEtq = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckBloqueiaImpressaoAteRetornoZero = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckImprimeDadosFlexiveis = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckPermitePrecoUnitZero = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckFlexibilizacaoCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pDisplayRetornoSonoro = new System.Windows.Forms.TableLayoutPanel();
            this.lbDisplayRetornoSonoro = new System.Windows.Forms.Label();
            this.ckAtivaApresentacaoRelogio = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaBeeper = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pModoCodigo = new System.Windows.Forms.TableLayoutPanel();
            this.lbModoCodigo = new System.Windows.Forms.Label();
            this.ckAtivaImprPLU = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaReimpressao = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaModoCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pImagem = new System.Windows.Forms.TableLayoutPanel();
            this.lbImagem = new System.Windows.Forms.Label();
            this.ckAtivaImprImagemCabecalho = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprImagemRodape = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pHora = new System.Windows.Forms.TableLayoutPanel();
            this.lbHora = new System.Windows.Forms.Label();
            this.ckAtivaImprHora = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pLote = new System.Windows.Forms.TableLayoutPanel();
            this.lbLote = new System.Windows.Forms.Label();
            this.ckAtivaImprLote = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDigitacaoLote = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.rbTipoLoteTemporario = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoLoteFixo = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoLoteSolicitado = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbLoteEstendido = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoLoteCodigoBarras = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.pDescritivoItem = new System.Windows.Forms.TableLayoutPanel();
            this.lbDescritivoItem = new System.Windows.Forms.Label();
            this.rbTipoDescritivoUmaLinha = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoDescritivoDuasLinhas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.pPreEmpacotamento = new System.Windows.Forms.TableLayoutPanel();
            this.lbPreEmpacotamento = new System.Windows.Forms.Label();
            this.ckAtivaComandoImpr = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pTara = new System.Windows.Forms.TableLayoutPanel();
            this.tbLayoutPanelTipoSolicitacaoTara = new System.Windows.Forms.TableLayoutPanel();
            this.lbTipoSolicitacaoTara = new System.Windows.Forms.Label();
            this.cbTiposDeTaras = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckBloqueiaAtivaTaraPredeterminada = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaTaraProgramada = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbTara = new System.Windows.Forms.Label();
            this.ckAtivaImprTara = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pDatas = new System.Windows.Forms.TableLayoutPanel();
            this.ckDataSacrificio = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbDatas = new System.Windows.Forms.Label();
            this.ckContarDia = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprDataEmbalagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprDataValidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaDataRetroativa = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pInfoComplementar = new System.Windows.Forms.TableLayoutPanel();
            this.lbInfoComplementar = new System.Windows.Forms.Label();
            this.ckAtivaImprInformacaoExtra = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtivaImprInformacaoNutricional = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.btnPadrao = new System.Windows.Forms.Button();
            this.pnlBotaoPadrao = new System.Windows.Forms.Panel();
            this.pModoComanda = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbMCDesligado = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbMCLigadoComQrcode = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbMCLigadoComBarcode = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbMCLigadoSemBarcode = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.pDataValidade = new System.Windows.Forms.TableLayoutPanel();
            this.lbControleDataValidade = new System.Windows.Forms.Label();
            this.ckSolicitaDataInvesDias = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pOperadores = new System.Windows.Forms.TableLayoutPanel();
            this.ckBloqueiaTecladoOperador = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckOperadores = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckModoComunicaOpera = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pComunicaOpera = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tblModoQuebra = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.ckAtivaModoQuebra = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbTempoRetorno = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSolicitacaoFornecedor = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSolicitacaoFornecedor = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ttSolicitacaoFornecedor = new System.Windows.Forms.ToolTip(this.components);
            this.tpConfigIA = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbMetodoReconhecimento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbTipoReconhecimento = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.ckFalaBalanca = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckColetaAutomaticaFotosTreinamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckReconhecimentoOperador = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ckImprimeInfoNutriComoQRCode = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDeclaracaoSimplificada = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckSuprimirAltoEm = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckSuprimirColuna100gDuplicada = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ckSuprimirPorcoes = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckSuprimirValoresDiarios = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckSuprimirPorcoesEmbalagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.ckBloqueiaImpressaoAbaixoPesoMinimo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPesoMinimoParaImpressao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.FParametrosBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ParametroBalancaNegocio();
            this.tableAttAutomaticaFirmware = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.ckHabilitaAttFirmware = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.ckHabilitaFrisoLED = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblLedApagado = new System.Windows.Forms.Label();
            this.btnSelecaoCorLed = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbIntegracaoMIT = new System.Windows.Forms.Label();
            this.ckHabilitaIntegracaoMIT = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.painelFaixaPreco = new System.Windows.Forms.TableLayoutPanel();
            this.ckAtivaFaixaPrecos = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtFaixa2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtFaixa1 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pControleSupervisao = new System.Windows.Forms.TableLayoutPanel();
            this.cbToleranciaMinutosFalhaConexao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbToleranciaMinutosFalhaConexao = new System.Windows.Forms.Label();
            this.rbControleSupervisaoAutomatica = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbControleSupervisaoSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.lbControleSupervisao = new System.Windows.Forms.Label();
            this.rbControleSupervisaoGeral = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.cbFormatoDatasEmbalagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbFormatoDataEmbalagem = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.cbFormatoDatasValidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbFormatoDataValidade = new System.Windows.Forms.Label();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.cbFormatoDatasSacrificio = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbFormatoDataSacrificio = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.lbPermiteConfigCodBarras = new System.Windows.Forms.Label();
            this.ckPermiteConfigCodBarras = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.pAcumulador = new System.Windows.Forms.TableLayoutPanel();
            this.ckAtivaAcumulados = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lbAcumulador = new System.Windows.Forms.Label();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.label30 = new System.Windows.Forms.Label();
            this.cbComportamentosArmazenamentoTransacaoCheio = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label31 = new System.Windows.Forms.Label();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pPrix5.SuspendLayout();
            this.pImpressaoEtiqueta.SuspendLayout();
            this.pDisplayRetornoSonoro.SuspendLayout();
            this.pModoCodigo.SuspendLayout();
            this.pImagem.SuspendLayout();
            this.pHora.SuspendLayout();
            this.pLote.SuspendLayout();
            this.pDescritivoItem.SuspendLayout();
            this.pPreEmpacotamento.SuspendLayout();
            this.pTara.SuspendLayout();
            this.tbLayoutPanelTipoSolicitacaoTara.SuspendLayout();
            this.pDatas.SuspendLayout();
            this.pInfoComplementar.SuspendLayout();
            this.pnlBotaoPadrao.SuspendLayout();
            this.pModoComanda.SuspendLayout();
            this.pDataValidade.SuspendLayout();
            this.pOperadores.SuspendLayout();
            this.pComunicaOpera.SuspendLayout();
            this.tblModoQuebra.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlSolicitacaoFornecedor.SuspendLayout();
            this.tpConfigIA.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableAttAutomaticaFirmware.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.painelFaixaPreco.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.pControleSupervisao.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.pAcumulador.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FParametrosBalancaNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(915, 0);
            this.navGeral.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.navGeral.Size = new System.Drawing.Size(93, 641);
            this.navGeral.TabIndex = 200005;
            this.navGeral.OnBotaoExcluirPressionado += new System.EventHandler(this.navGeral_OnBotaoExcluirPressionado);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Margin = new System.Windows.Forms.Padding(4);
            this.pConsulta.Size = new System.Drawing.Size(1008, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(654, 0);
            this.pOrganizaBotoes.Margin = new System.Windows.Forms.Padding(4);
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.Location = new System.Drawing.Point(270, 7);
            this.btnConsultaComplexa.Margin = new System.Windows.Forms.Padding(4);
            this.btnConsultaComplexa.TabIndex = 57;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.TabIndex = 66;
            // 
            // pTraducao
            // 
            this.pTraducao.AutoScroll = true;
            this.pTraducao.AutoScrollMargin = new System.Drawing.Size(0, 20);
            this.pTraducao.Controls.Add(this.tableLayoutPanel16);
            this.pTraducao.Controls.Add(this.pAcumulador);
            this.pTraducao.Controls.Add(this.tableLayoutPanel15);
            this.pTraducao.Controls.Add(this.tableLayoutPanel14);
            this.pTraducao.Controls.Add(this.tableLayoutPanel13);
            this.pTraducao.Controls.Add(this.tableLayoutPanel9);
            this.pTraducao.Controls.Add(this.pControleSupervisao);
            this.pTraducao.Controls.Add(this.painelFaixaPreco);
            this.pTraducao.Controls.Add(this.tableLayoutPanel6);
            this.pTraducao.Controls.Add(this.tableLayoutPanel7);
            this.pTraducao.Controls.Add(this.tableAttAutomaticaFirmware);
            this.pTraducao.Controls.Add(this.tableLayoutPanel4);
            this.pTraducao.Controls.Add(this.tableLayoutPanel1);
            this.pTraducao.Controls.Add(this.label11);
            this.pTraducao.Controls.Add(this.tpConfigIA);
            this.pTraducao.Controls.Add(this.pnlSolicitacaoFornecedor);
            this.pTraducao.Controls.Add(this.tableLayoutPanel2);
            this.pTraducao.Controls.Add(this.tblModoQuebra);
            this.pTraducao.Controls.Add(this.pModoComanda);
            this.pTraducao.Controls.Add(this.pImagem);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.txtSenha);
            this.pTraducao.Controls.Add(this.pComunicaOpera);
            this.pTraducao.Controls.Add(this.pOperadores);
            this.pTraducao.Controls.Add(this.pDataValidade);
            this.pTraducao.Controls.Add(this.pPrix5);
            this.pTraducao.Controls.Add(this.pDisplayRetornoSonoro);
            this.pTraducao.Controls.Add(this.pLote);
            this.pTraducao.Controls.Add(this.pModoCodigo);
            this.pTraducao.Controls.Add(this.pTara);
            this.pTraducao.Controls.Add(this.pImpressaoEtiqueta);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.pPreEmpacotamento);
            this.pTraducao.Controls.Add(this.pHora);
            this.pTraducao.Controls.Add(this.lbSenha);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.pDescritivoItem);
            this.pTraducao.Controls.Add(this.pInfoComplementar);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.pDatas);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Margin = new System.Windows.Forms.Padding(5);
            this.pTraducao.Size = new System.Drawing.Size(915, 613);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btConfigBarras);
            this.pPrincipal.Controls.Add(this.pnlBotaoPadrao);
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(5);
            this.pPrincipal.Size = new System.Drawing.Size(1008, 641);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pnlBotaoPadrao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btConfigBarras, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 613);
            this.pContador.Margin = new System.Windows.Forms.Padding(5);
            this.pContador.Size = new System.Drawing.Size(915, 28);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.Margin = new System.Windows.Forms.Padding(4);
            this.txtCmpPesquisa.MaxLength = 2;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(550, 20);
            this.txtCmpPesquisa.TabIndex = 65;
            this.txtCmpPesquisa.TagErro = 3500;
            // 
            // panelCfgCodigoBarras
            // 
            this.panelCfgCodigoBarras.Location = new System.Drawing.Point(0, 0);
            this.panelCfgCodigoBarras.Name = "panelCfgCodigoBarras";
            this.panelCfgCodigoBarras.Size = new System.Drawing.Size(200, 100);
            this.panelCfgCodigoBarras.TabIndex = 0;
            // 
            // ErrorProviderCad
            // 
            this.ErrorProviderCad.ContainerControl = this;
            // 
            // btnParamsEspeciais
            // 
            this.btnParamsEspeciais.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorProviderCad.SetIconAlignment(this.btnParamsEspeciais, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.btnParamsEspeciais.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.run;
            this.btnParamsEspeciais.Location = new System.Drawing.Point(3, 42);
            this.btnParamsEspeciais.Name = "btnParamsEspeciais";
            this.btnParamsEspeciais.Size = new System.Drawing.Size(75, 67);
            this.btnParamsEspeciais.TabIndex = 200009;
            this.btnParamsEspeciais.Tag = "123200";
            this.btnParamsEspeciais.Text = "Parâmetros Especiais de IA";
            this.btnParamsEspeciais.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnParamsEspeciais.UseVisualStyleBackColor = true;
            this.btnParamsEspeciais.Click += new System.EventHandler(this.btnParamsEspeciais_Click);
            // 
            // btConfigBarras
            // 
            this.btConfigBarras.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btConfigBarras.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorProviderCad.SetIconAlignment(this.btConfigBarras, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.btConfigBarras.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.run;
            this.btConfigBarras.Location = new System.Drawing.Point(918, 298);
            this.btConfigBarras.Name = "btConfigBarras";
            this.btConfigBarras.Size = new System.Drawing.Size(78, 87);
            this.btConfigBarras.TabIndex = 200010;
            this.btConfigBarras.Tag = "37026";
            this.btConfigBarras.Text = "Configuração de Código de Barras e QrCode";
            this.btConfigBarras.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btConfigBarras.UseVisualStyleBackColor = true;
            this.btConfigBarras.Visible = false;
            this.btConfigBarras.Click += new System.EventHandler(this.btConfigBarras_Click);
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(14, 3);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "3001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(12, 21);
            this.txtCodigo.MaxLength = 2;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(60, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 3500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(96, 21);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(116, 20);
            this.txtData.TabIndex = 5;
            this.txtData.TabStop = false;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(93, 3);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "3002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(334, 21);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(244, 20);
            this.txtDescricao.TabIndex = 2;
            this.txtDescricao.Tag = "";
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtSenha
            // 
            this.txtSenha.ControleNavegacao = this.navGeral;
            this.txtSenha.ExpressaoRegular = "";
            this.txtSenha.Location = new System.Drawing.Point(230, 21);
            this.txtSenha.MaxLength = 4;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtSenha.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtSenha.Size = new System.Drawing.Size(88, 20);
            this.txtSenha.TabIndex = 1;
            this.txtSenha.Tag = "";
            this.txtSenha.TagErro = 0;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.ValidaEmTempoDeDigitacao = true;
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Location = new System.Drawing.Point(226, 3);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(52, 13);
            this.lbSenha.TabIndex = 10015;
            this.lbSenha.Tag = "3003";
            this.lbSenha.Text = "SenhaXX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(332, 3);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbDescricao.TabIndex = 10014;
            this.lbDescricao.Tag = "3004";
            this.lbDescricao.Text = "DescriçãoXX";
            // 
            // pPrix5
            // 
            this.pPrix5.BackColor = System.Drawing.Color.White;
            this.pPrix5.ColumnCount = 1;
            this.pPrix5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pPrix5.Controls.Add(this.ckExibrCodigoNoTeclado, 0, 3);
            this.pPrix5.Controls.Add(this.lbPrix5, 0, 0);
            this.pPrix5.Controls.Add(this.ckAutoServico, 0, 1);
            this.pPrix5.Controls.Add(this.ckExibrPrecoNoTeclado, 0, 2);
            this.pPrix5.Location = new System.Drawing.Point(600, 75);
            this.pPrix5.Name = "pPrix5";
            this.pPrix5.RowCount = 4;
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pPrix5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pPrix5.Size = new System.Drawing.Size(291, 93);
            this.pPrix5.TabIndex = 52;
            this.pPrix5.TabStop = true;
            // 
            // ckExibrCodigoNoTeclado
            // 
            this.ckExibrCodigoNoTeclado.AutoSize = true;
            this.ckExibrCodigoNoTeclado.ControleNavegacao = this.navGeral;
            this.ckExibrCodigoNoTeclado.Location = new System.Drawing.Point(3, 72);
            this.ckExibrCodigoNoTeclado.Name = "ckExibrCodigoNoTeclado";
            this.ckExibrCodigoNoTeclado.Size = new System.Drawing.Size(237, 17);
            this.ckExibrCodigoNoTeclado.TabIndex = 10024;
            this.ckExibrCodigoNoTeclado.Tag = "3086";
            this.ckExibrCodigoNoTeclado.Text = "Exibir código no teclado de acesso rápidoXX";
            this.ckExibrCodigoNoTeclado.UseVisualStyleBackColor = true;
            this.ckExibrCodigoNoTeclado.CheckedChanged += new System.EventHandler(this.ckExibrCodigoNoTeclado_CheckedChanged);
            // 
            // lbPrix5
            // 
            this.lbPrix5.AutoSize = true;
            this.lbPrix5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbPrix5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrix5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrix5.Location = new System.Drawing.Point(0, 0);
            this.lbPrix5.Margin = new System.Windows.Forms.Padding(0);
            this.lbPrix5.Name = "lbPrix5";
            this.lbPrix5.Size = new System.Drawing.Size(291, 23);
            this.lbPrix5.TabIndex = 10021;
            this.lbPrix5.Tag = "3018";
            this.lbPrix5.Text = "Balanças com suporte ao AutoatendimentoXXX";
            this.lbPrix5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAutoServico
            // 
            this.ckAutoServico.AutoSize = true;
            this.ckAutoServico.ControleNavegacao = this.navGeral;
            this.ckAutoServico.Location = new System.Drawing.Point(3, 26);
            this.ckAutoServico.Name = "ckAutoServico";
            this.ckAutoServico.Size = new System.Drawing.Size(163, 17);
            this.ckAutoServico.TabIndex = 10022;
            this.ckAutoServico.Tag = "3200";
            this.ckAutoServico.Text = "Ativa o modo auto serviçoXX";
            this.ckAutoServico.UseVisualStyleBackColor = true;
            // 
            // ckExibrPrecoNoTeclado
            // 
            this.ckExibrPrecoNoTeclado.AutoSize = true;
            this.ckExibrPrecoNoTeclado.ControleNavegacao = this.navGeral;
            this.ckExibrPrecoNoTeclado.Location = new System.Drawing.Point(3, 49);
            this.ckExibrPrecoNoTeclado.Name = "ckExibrPrecoNoTeclado";
            this.ckExibrPrecoNoTeclado.Size = new System.Drawing.Size(232, 17);
            this.ckExibrPrecoNoTeclado.TabIndex = 10023;
            this.ckExibrPrecoNoTeclado.Tag = "3201";
            this.ckExibrPrecoNoTeclado.Text = "Exibir preço no teclado de acesso rápidoXX";
            this.ckExibrPrecoNoTeclado.UseVisualStyleBackColor = true;
            this.ckExibrPrecoNoTeclado.CheckedChanged += new System.EventHandler(this.ckExibrPrecoNoTeclado_CheckedChanged);
            // 
            // pImpressaoEtiqueta
            // 
            this.pImpressaoEtiqueta.BackColor = System.Drawing.Color.White;
            this.pImpressaoEtiqueta.ColumnCount = 1;
            this.pImpressaoEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImpressaoEtiqueta.Controls.Add(this.ckSolicitaNumeroEtiquetasAoImprimirEAN13, 0, 10);
            this.pImpressaoEtiqueta.Controls.Add(this.ckAvancaEtiqueta, 0, 3);
            this.pImpressaoEtiqueta.Controls.Add(this.lbImpressaoEtiqueta, 0, 0);
            this.pImpressaoEtiqueta.Controls.Add(this.ckInverteImprEtiqueta, 0, 1);
            this.pImpressaoEtiqueta.Controls.Add(this.ckAtivaImprTextoGenerico, 0, 2);
            this.pImpressaoEtiqueta.Controls.Add(this.ckPapelContinuo, 0, 4);
            this.pImpressaoEtiqueta.Controls.Add(this.ckDesativarImpressao, 0, 8);
            this.pImpressaoEtiqueta.Controls.Add(this.ckConsideraImgItemParte2aEtq, 0, 10);
            this.pImpressaoEtiqueta.Controls.Add(this.ckBloqueiaImpressaoAteRetornoZero, 0, 9);
            this.pImpressaoEtiqueta.Controls.Add(this.ckImprimeDadosFlexiveis, 0, 5);
            this.pImpressaoEtiqueta.Controls.Add(this.ckPermitePrecoUnitZero, 0, 7);
            this.pImpressaoEtiqueta.Controls.Add(this.ckFlexibilizacaoCompleta, 0, 6);
            this.pImpressaoEtiqueta.Location = new System.Drawing.Point(10, 112);
            this.pImpressaoEtiqueta.Name = "pImpressaoEtiqueta";
            this.pImpressaoEtiqueta.RowCount = 12;
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.pImpressaoEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.pImpressaoEtiqueta.Size = new System.Drawing.Size(280, 323);
            this.pImpressaoEtiqueta.TabIndex = 4;
            this.pImpressaoEtiqueta.TabStop = true;
            // 
            // ckSolicitaNumeroEtiquetasAoImprimirEAN13
            // 
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.ControleNavegacao = this.navGeral;
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.Location = new System.Drawing.Point(3, 243);
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.Name = "ckSolicitaNumeroEtiquetasAoImprimirEAN13";
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.Size = new System.Drawing.Size(272, 34);
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.TabIndex = 10032;
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.Tag = "2002237";
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.Text = "Solicita número de etiquetas ao imprimir itens do tipo EAN-13 XX";
            this.ckSolicitaNumeroEtiquetasAoImprimirEAN13.UseVisualStyleBackColor = true;
            // 
            // ckAvancaEtiqueta
            // 
            this.ckAvancaEtiqueta.AutoSize = true;
            this.ckAvancaEtiqueta.ControleNavegacao = this.navGeral;
            this.ckAvancaEtiqueta.Location = new System.Drawing.Point(3, 75);
            this.ckAvancaEtiqueta.Name = "ckAvancaEtiqueta";
            this.ckAvancaEtiqueta.Size = new System.Drawing.Size(165, 17);
            this.ckAvancaEtiqueta.TabIndex = 10022;
            this.ckAvancaEtiqueta.Tag = "117071";
            this.ckAvancaEtiqueta.Text = "Avança Etiqueta ao IniciarXX";
            this.ckAvancaEtiqueta.UseVisualStyleBackColor = true;
            // 
            // lbImpressaoEtiqueta
            // 
            this.lbImpressaoEtiqueta.AutoSize = true;
            this.lbImpressaoEtiqueta.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbImpressaoEtiqueta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImpressaoEtiqueta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImpressaoEtiqueta.Location = new System.Drawing.Point(0, 0);
            this.lbImpressaoEtiqueta.Margin = new System.Windows.Forms.Padding(0);
            this.lbImpressaoEtiqueta.Name = "lbImpressaoEtiqueta";
            this.lbImpressaoEtiqueta.Size = new System.Drawing.Size(280, 24);
            this.lbImpressaoEtiqueta.TabIndex = 10021;
            this.lbImpressaoEtiqueta.Tag = "3017";
            this.lbImpressaoEtiqueta.Text = "Impressão da etiquetaXX";
            this.lbImpressaoEtiqueta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckInverteImprEtiqueta
            // 
            this.ckInverteImprEtiqueta.AutoSize = true;
            this.ckInverteImprEtiqueta.Checked = true;
            this.ckInverteImprEtiqueta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckInverteImprEtiqueta.ControleNavegacao = this.navGeral;
            this.ckInverteImprEtiqueta.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckInverteImprEtiqueta.Location = new System.Drawing.Point(3, 27);
            this.ckInverteImprEtiqueta.Name = "ckInverteImprEtiqueta";
            this.ckInverteImprEtiqueta.Size = new System.Drawing.Size(274, 17);
            this.ckInverteImprEtiqueta.TabIndex = 25;
            this.ckInverteImprEtiqueta.Tag = "3051";
            this.ckInverteImprEtiqueta.Text = "Inverte a impressão na etiquetaXX";
            this.ckInverteImprEtiqueta.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprTextoGenerico
            // 
            this.ckAtivaImprTextoGenerico.AutoSize = true;
            this.ckAtivaImprTextoGenerico.ControleNavegacao = this.navGeral;
            this.ckAtivaImprTextoGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckAtivaImprTextoGenerico.Location = new System.Drawing.Point(3, 51);
            this.ckAtivaImprTextoGenerico.Name = "ckAtivaImprTextoGenerico";
            this.ckAtivaImprTextoGenerico.Size = new System.Drawing.Size(274, 17);
            this.ckAtivaImprTextoGenerico.TabIndex = 27;
            this.ckAtivaImprTextoGenerico.Tag = "3053";
            this.ckAtivaImprTextoGenerico.Text = "Imprime o texto genéricoXX";
            this.ckAtivaImprTextoGenerico.UseVisualStyleBackColor = true;
            this.ckAtivaImprTextoGenerico.CheckedChanged += new System.EventHandler(this.ckAtivaImprTextoGenerico_CheckedChanged);
            // 
            // ckPapelContinuo
            // 
            this.ckPapelContinuo.AutoSize = true;
            this.ckPapelContinuo.ControleNavegacao = this.navGeral;
            this.ckPapelContinuo.Location = new System.Drawing.Point(3, 99);
            this.ckPapelContinuo.Name = "ckPapelContinuo";
            this.ckPapelContinuo.Size = new System.Drawing.Size(180, 17);
            this.ckPapelContinuo.TabIndex = 10024;
            this.ckPapelContinuo.Tag = "3081";
            this.ckPapelContinuo.Text = "Impressão em papel contínuoXX";
            this.ckPapelContinuo.UseVisualStyleBackColor = true;
            this.ckPapelContinuo.CheckedChanged += new System.EventHandler(this.ckPapelContinuo_CheckedChanged);
            // 
            // ckDesativarImpressao
            // 
            this.ckDesativarImpressao.ControleNavegacao = this.navGeral;
            this.ckDesativarImpressao.Location = new System.Drawing.Point(3, 195);
            this.ckDesativarImpressao.Name = "ckDesativarImpressao";
            this.ckDesativarImpressao.Size = new System.Drawing.Size(274, 18);
            this.ckDesativarImpressao.TabIndex = 10030;
            this.ckDesativarImpressao.Tag = "123248";
            this.ckDesativarImpressao.Text = "Desativar ImpressãoXX";
            this.ckDesativarImpressao.UseVisualStyleBackColor = true;
            this.ckDesativarImpressao.CheckedChanged += new System.EventHandler(this.ckDesativarImpressao_CheckedChanged);
            // 
            // ckConsideraImgItemParte2aEtq
            // 
            this.ckConsideraImgItemParte2aEtq.ControleNavegacao = this.navGeral;
            this.ckConsideraImgItemParte2aEtq.Location = new System.Drawing.Point(3, 284);
            this.ckConsideraImgItemParte2aEtq.Name = "ckConsideraImgItemParte2aEtq";
            this.ckConsideraImgItemParte2aEtq.Size = new System.Drawing.Size(272, 34);
            this.ckConsideraImgItemParte2aEtq.TabIndex = 10029;
            this.ckConsideraImgItemParte2aEtq.Tag = "3085";
            this.ckConsideraImgItemParte2aEtq.Text = "A imagem de item irá respeitar a flexibilização da segunda etiqueta XX";
            this.ckConsideraImgItemParte2aEtq.UseVisualStyleBackColor = true;
            // 
            // ckBloqueiaImpressaoAteRetornoZero
            // 
            this.ckBloqueiaImpressaoAteRetornoZero.ControleNavegacao = this.navGeral;
            this.ckBloqueiaImpressaoAteRetornoZero.Location = new System.Drawing.Point(3, 219);
            this.ckBloqueiaImpressaoAteRetornoZero.Name = "ckBloqueiaImpressaoAteRetornoZero";
            this.ckBloqueiaImpressaoAteRetornoZero.Size = new System.Drawing.Size(272, 18);
            this.ckBloqueiaImpressaoAteRetornoZero.TabIndex = 10027;
            this.ckBloqueiaImpressaoAteRetornoZero.Tag = "3087";
            this.ckBloqueiaImpressaoAteRetornoZero.Text = "Bloqueia a impressão até retorno do peso a zero XX";
            this.ckBloqueiaImpressaoAteRetornoZero.UseVisualStyleBackColor = true;
            // 
            // ckImprimeDadosFlexiveis
            // 
            this.ckImprimeDadosFlexiveis.AutoSize = true;
            this.ckImprimeDadosFlexiveis.ControleNavegacao = this.navGeral;
            this.ckImprimeDadosFlexiveis.Location = new System.Drawing.Point(3, 123);
            this.ckImprimeDadosFlexiveis.Name = "ckImprimeDadosFlexiveis";
            this.ckImprimeDadosFlexiveis.Size = new System.Drawing.Size(150, 17);
            this.ckImprimeDadosFlexiveis.TabIndex = 10025;
            this.ckImprimeDadosFlexiveis.Tag = "3082";
            this.ckImprimeDadosFlexiveis.Text = "Imprime dados flexíveisXX";
            this.ckImprimeDadosFlexiveis.UseVisualStyleBackColor = true;
            this.ckImprimeDadosFlexiveis.CheckedChanged += new System.EventHandler(this.ckImprimeDadosFlexiveis_CheckedChanged);
            // 
            // ckPermitePrecoUnitZero
            // 
            this.ckPermitePrecoUnitZero.ControleNavegacao = this.navGeral;
            this.ckPermitePrecoUnitZero.Location = new System.Drawing.Point(3, 171);
            this.ckPermitePrecoUnitZero.Name = "ckPermitePrecoUnitZero";
            this.ckPermitePrecoUnitZero.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ckPermitePrecoUnitZero.Size = new System.Drawing.Size(272, 18);
            this.ckPermitePrecoUnitZero.TabIndex = 10028;
            this.ckPermitePrecoUnitZero.Tag = "123199";
            this.ckPermitePrecoUnitZero.Text = "Permite impressão com preço unitário zeroXX";
            this.ckPermitePrecoUnitZero.UseVisualStyleBackColor = true;
            // 
            // ckFlexibilizacaoCompleta
            // 
            this.ckFlexibilizacaoCompleta.ControleNavegacao = this.navGeral;
            this.ckFlexibilizacaoCompleta.Location = new System.Drawing.Point(3, 147);
            this.ckFlexibilizacaoCompleta.Name = "ckFlexibilizacaoCompleta";
            this.ckFlexibilizacaoCompleta.Size = new System.Drawing.Size(272, 18);
            this.ckFlexibilizacaoCompleta.TabIndex = 10031;
            this.ckFlexibilizacaoCompleta.Tag = "27590";
            this.ckFlexibilizacaoCompleta.Text = "Flexibilização completa dos dadosXX";
            this.ckFlexibilizacaoCompleta.UseVisualStyleBackColor = true;
            // 
            // pDisplayRetornoSonoro
            // 
            this.pDisplayRetornoSonoro.BackColor = System.Drawing.Color.White;
            this.pDisplayRetornoSonoro.ColumnCount = 1;
            this.pDisplayRetornoSonoro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pDisplayRetornoSonoro.Controls.Add(this.lbDisplayRetornoSonoro, 0, 0);
            this.pDisplayRetornoSonoro.Controls.Add(this.ckAtivaApresentacaoRelogio, 0, 1);
            this.pDisplayRetornoSonoro.Controls.Add(this.ckAtivaBeeper, 0, 2);
            this.pDisplayRetornoSonoro.Location = new System.Drawing.Point(600, 3);
            this.pDisplayRetornoSonoro.Name = "pDisplayRetornoSonoro";
            this.pDisplayRetornoSonoro.RowCount = 3;
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pDisplayRetornoSonoro.Size = new System.Drawing.Size(291, 68);
            this.pDisplayRetornoSonoro.TabIndex = 45;
            this.pDisplayRetornoSonoro.TabStop = true;
            // 
            // lbDisplayRetornoSonoro
            // 
            this.lbDisplayRetornoSonoro.AutoSize = true;
            this.lbDisplayRetornoSonoro.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbDisplayRetornoSonoro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDisplayRetornoSonoro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDisplayRetornoSonoro.Location = new System.Drawing.Point(0, 0);
            this.lbDisplayRetornoSonoro.Margin = new System.Windows.Forms.Padding(0);
            this.lbDisplayRetornoSonoro.Name = "lbDisplayRetornoSonoro";
            this.lbDisplayRetornoSonoro.Size = new System.Drawing.Size(291, 23);
            this.lbDisplayRetornoSonoro.TabIndex = 10021;
            this.lbDisplayRetornoSonoro.Tag = "3014";
            this.lbDisplayRetornoSonoro.Text = "Display e retorno sonoroXX";
            this.lbDisplayRetornoSonoro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaApresentacaoRelogio
            // 
            this.ckAtivaApresentacaoRelogio.AutoSize = true;
            this.ckAtivaApresentacaoRelogio.ControleNavegacao = this.navGeral;
            this.ckAtivaApresentacaoRelogio.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaApresentacaoRelogio.Name = "ckAtivaApresentacaoRelogio";
            this.ckAtivaApresentacaoRelogio.Size = new System.Drawing.Size(100, 17);
            this.ckAtivaApresentacaoRelogio.TabIndex = 46;
            this.ckAtivaApresentacaoRelogio.Tag = "3044";
            this.ckAtivaApresentacaoRelogio.Text = "Exibe relógioXX";
            this.ckAtivaApresentacaoRelogio.UseVisualStyleBackColor = true;
            // 
            // ckAtivaBeeper
            // 
            this.ckAtivaBeeper.AutoSize = true;
            this.ckAtivaBeeper.Checked = true;
            this.ckAtivaBeeper.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaBeeper.ControleNavegacao = this.navGeral;
            this.ckAtivaBeeper.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaBeeper.Name = "ckAtivaBeeper";
            this.ckAtivaBeeper.Size = new System.Drawing.Size(230, 17);
            this.ckAtivaBeeper.TabIndex = 48;
            this.ckAtivaBeeper.Tag = "3046";
            this.ckAtivaBeeper.Text = "Ativa retorno sonoro do teclado (beeper)XX";
            this.ckAtivaBeeper.UseVisualStyleBackColor = true;
            // 
            // pModoCodigo
            // 
            this.pModoCodigo.BackColor = System.Drawing.Color.White;
            this.pModoCodigo.ColumnCount = 1;
            this.pModoCodigo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pModoCodigo.Controls.Add(this.lbModoCodigo, 0, 0);
            this.pModoCodigo.Controls.Add(this.ckAtivaImprPLU, 0, 2);
            this.pModoCodigo.Controls.Add(this.ckAtivaReimpressao, 0, 3);
            this.pModoCodigo.Controls.Add(this.ckAtivaModoCodigo, 0, 1);
            this.pModoCodigo.Location = new System.Drawing.Point(10, 567);
            this.pModoCodigo.Name = "pModoCodigo";
            this.pModoCodigo.RowCount = 5;
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pModoCodigo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pModoCodigo.Size = new System.Drawing.Size(280, 93);
            this.pModoCodigo.TabIndex = 17;
            this.pModoCodigo.TabStop = true;
            // 
            // lbModoCodigo
            // 
            this.lbModoCodigo.AutoSize = true;
            this.lbModoCodigo.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbModoCodigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbModoCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModoCodigo.Location = new System.Drawing.Point(0, 0);
            this.lbModoCodigo.Margin = new System.Windows.Forms.Padding(0);
            this.lbModoCodigo.Name = "lbModoCodigo";
            this.lbModoCodigo.Size = new System.Drawing.Size(280, 23);
            this.lbModoCodigo.TabIndex = 10021;
            this.lbModoCodigo.Tag = "3013";
            this.lbModoCodigo.Text = "Modo códigoXX";
            this.lbModoCodigo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprPLU
            // 
            this.ckAtivaImprPLU.AutoSize = true;
            this.ckAtivaImprPLU.Checked = true;
            this.ckAtivaImprPLU.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaImprPLU.ControleNavegacao = this.navGeral;
            this.ckAtivaImprPLU.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprPLU.Name = "ckAtivaImprPLU";
            this.ckAtivaImprPLU.Size = new System.Drawing.Size(214, 17);
            this.ckAtivaImprPLU.TabIndex = 19;
            this.ckAtivaImprPLU.Tag = "3042";
            this.ckAtivaImprPLU.Text = "Imprime após pesquisa do item (PLU)XX";
            this.ckAtivaImprPLU.UseVisualStyleBackColor = true;
            // 
            // ckAtivaReimpressao
            // 
            this.ckAtivaReimpressao.AutoSize = true;
            this.ckAtivaReimpressao.Checked = true;
            this.ckAtivaReimpressao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaReimpressao.ControleNavegacao = this.navGeral;
            this.ckAtivaReimpressao.Location = new System.Drawing.Point(3, 72);
            this.ckAtivaReimpressao.Name = "ckAtivaReimpressao";
            this.ckAtivaReimpressao.Size = new System.Drawing.Size(175, 17);
            this.ckAtivaReimpressao.TabIndex = 20;
            this.ckAtivaReimpressao.Tag = "3043";
            this.ckAtivaReimpressao.Text = "Reimprime com peso estávelXX";
            this.ckAtivaReimpressao.UseVisualStyleBackColor = true;
            // 
            // ckAtivaModoCodigo
            // 
            this.ckAtivaModoCodigo.AutoSize = true;
            this.ckAtivaModoCodigo.Checked = true;
            this.ckAtivaModoCodigo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAtivaModoCodigo.ControleNavegacao = this.navGeral;
            this.ckAtivaModoCodigo.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaModoCodigo.Name = "ckAtivaModoCodigo";
            this.ckAtivaModoCodigo.Size = new System.Drawing.Size(135, 17);
            this.ckAtivaModoCodigo.TabIndex = 18;
            this.ckAtivaModoCodigo.Tag = "3041";
            this.ckAtivaModoCodigo.Text = "Ativa modo diversosXX";
            this.ckAtivaModoCodigo.UseVisualStyleBackColor = true;
            // 
            // pImagem
            // 
            this.pImagem.BackColor = System.Drawing.Color.White;
            this.pImagem.ColumnCount = 1;
            this.pImagem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImagem.Controls.Add(this.lbImagem, 0, 0);
            this.pImagem.Controls.Add(this.ckAtivaImprImagemCabecalho, 0, 1);
            this.pImagem.Controls.Add(this.ckAtivaImprImagemRodape, 0, 2);
            this.pImagem.Location = new System.Drawing.Point(298, 644);
            this.pImagem.Name = "pImagem";
            this.pImagem.RowCount = 4;
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pImagem.Size = new System.Drawing.Size(280, 67);
            this.pImagem.TabIndex = 42;
            this.pImagem.TabStop = true;
            // 
            // lbImagem
            // 
            this.lbImagem.AutoSize = true;
            this.lbImagem.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lbImagem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImagem.Location = new System.Drawing.Point(0, 0);
            this.lbImagem.Margin = new System.Windows.Forms.Padding(0);
            this.lbImagem.Name = "lbImagem";
            this.lbImagem.Size = new System.Drawing.Size(280, 23);
            this.lbImagem.TabIndex = 10021;
            this.lbImagem.Tag = "3012";
            this.lbImagem.Text = "ImagensXX";
            this.lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckAtivaImprImagemCabecalho
            // 
            this.ckAtivaImprImagemCabecalho.AutoSize = true;
            this.ckAtivaImprImagemCabecalho.ControleNavegacao = this.navGeral;
            this.ckAtivaImprImagemCabecalho.Location = new System.Drawing.Point(3, 26);
            this.ckAtivaImprImagemCabecalho.Name = "ckAtivaImprImagemCabecalho";
            this.ckAtivaImprImagemCabecalho.Size = new System.Drawing.Size(192, 17);
            this.ckAtivaImprImagemCabecalho.TabIndex = 43;
            this.ckAtivaImprImagemCabecalho.Tag = "3039";
            this.ckAtivaImprImagemCabecalho.Text = "Imprime a imagem de cabeçalhoXX";
            this.ckAtivaImprImagemCabecalho.UseVisualStyleBackColor = true;
            // 
            // ckAtivaImprImagemRodape
            // 
            this.ckAtivaImprImagemRodape.AutoSize = true;
            this.ckAtivaImprImagemRodape.ControleNavegacao = this.navGeral;
            this.ckAtivaImprImagemRodape.Location = new System.Drawing.Point(3, 49);
            this.ckAtivaImprImagemRodape.Name = "ckAtivaImprImagemRodape";
            this.ckAtivaImprImagemRodape.Size = new System.Drawing.Size(175, 17);
            this.ckAtivaImprImagemRodape.TabIndex = 44;
            this.ckAtivaImprImagemRodape.Tag = "3040";
            this.ckAtivaImprImagemRodape.Text = "Imprime a imagem de rodapéXX";
            this.ckAtivaImprImagemRodape.UseVisualStyleBackColor = true;
            this.ckAtivaImprImagemRodape.CheckedChanged += new System.EventHandler(this.ckAtivaImprImagemRodape_CheckedChanged);
            // 
            // pHora
            // 
            this.pHora.BackColor = System.Drawing.Color.White;
            this.pHora.ColumnCount = 1;
            this.pHora.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pHora.Controls.Add(this.lbHora, 0, 0);
            this.pHora.Controls.Add(this.ckAtivaImprHora, 0, 1);
            this.pHora.Location = new System.Drawing.Point(10, 440);
            this.pHora.Name = "pHora";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }

        #endregion
    }
}

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
	partial class frSolicitarCargaBalancas
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.pBotoesDireita = new System.Windows.Forms.Panel();
            this.btnDefinirComoPadrão = new System.Windows.Forms.Button();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnAgendamentoCargas = new System.Windows.Forms.Button();
            this.btnConfiguraEmailAlerta = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.btnConsultaEstadoBalanca = new System.Windows.Forms.Button();
            this.btnVerificaDadosAssociados = new System.Windows.Forms.Button();
            this.btnSolicitaCarga = new System.Windows.Forms.Button();
            this.gbOpcoesTrasmissao = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSelecionaTodosNao = new System.Windows.Forms.RadioButton();
            this.cbSelecionaTodosCompleto = new System.Windows.Forms.RadioButton();
            this.cbSelecionaTodosAlterados = new System.Windows.Forms.RadioButton();
            this.pCampoExtra4 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra4Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra4NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra4Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra4 = new System.Windows.Forms.Label();
            this.pCampoExtra3 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra3Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra3NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra3Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra3 = new System.Windows.Forms.Label();
            this.pMidia = new System.Windows.Forms.TableLayoutPanel();
            this.rbOMidiaAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTMidiaCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTMidiaNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pSom = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTSomAlterado = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTSomCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTSomNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.pImagem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTImagemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTImagemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbImagem = new System.Windows.Forms.Label();
            this.pLimparImagem = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTLimparImagemCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTLimparImagemNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbLimparImagem = new System.Windows.Forms.Label();
            this.pFornecedor = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTFornecedorCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFornecedorNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFornecedorAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbFornecedor = new System.Windows.Forms.Label();
            this.pTara = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTTaraCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTTaraNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbTara = new System.Windows.Forms.Label();
            this.pFracionador = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTFracionadorCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFracionadorNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTFracionadorAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbFracionador = new System.Windows.Forms.Label();
            this.pConservacao = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTConservacaoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConservacaoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConservacaoAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbConservacao = new System.Windows.Forms.Label();
            this.pCampoExtra1 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra1Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra1NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra1Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra1 = new System.Windows.Forms.Label();
            this.pCampoExtra2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTCampoExtra2Completa = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra2NaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTCampoExtra2Alterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbCampoExtra2 = new System.Windows.Forms.Label();
            this.pInformacaoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.rbOTInfoNutricionalCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoNutricionalNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTInfoNutricionalAlterados = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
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
            this.pConfiguracao = new System.Windows.Forms.TableLayoutPanel();
            this.lbConfiguracao = new System.Windows.Forms.Label();
            this.rbOTConfiguracaoNaoEnviar = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbOTConfiguracaoCompleta = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.pOpcoesTransmissao = new System.Windows.Forms.TableLayoutPanel();
            this.lbAlterado = new System.Windows.Forms.Label();
            this.lbCompleta = new System.Windows.Forms.Label();
            this.lbNaoEnviar = new System.Windows.Forms.Label();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.gbSimultaneidade = new System.Windows.Forms.GroupBox();
            this.ckSimultaneidade = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.gbTipoEnvio = new System.Windows.Forms.GroupBox();
            this.lbItensSelecionados = new System.Windows.Forms.Label();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbListaBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.rbListaDepartamentos = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodasBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblCompRespCarga = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.pBotoesDireita.SuspendLayout();
            this.gbOpcoesTrasmissao.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pCampoExtra4.SuspendLayout();
            this.pCampoExtra3.SuspendLayout();
            this.pMidia.SuspendLayout();
            this.pSom.SuspendLayout();
            this.pImagem.SuspendLayout();
            this.pLimparImagem.SuspendLayout();
            this.pFornecedor.SuspendLayout();
            this.pTara.SuspendLayout();
            this.pFracionador.SuspendLayout();
            this.pConservacao.SuspendLayout();
            this.pCampoExtra1.SuspendLayout();
            this.pCampoExtra2.SuspendLayout();
            this.pInformacaoNutricional.SuspendLayout();
            this.pInformacaoExtra.SuspendLayout();
            this.pTeclado.SuspendLayout();
            this.pMensagem.SuspendLayout();
            this.pTextoGenerico.SuspendLayout();
            this.pItem.SuspendLayout();
            this.pConfiguracao.SuspendLayout();
            this.pOpcoesTransmissao.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.gbSimultaneidade.SuspendLayout();
            this.gbTipoEnvio.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(766, 581);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.pBotoesDireita);
            this.pBotoes.Location = new System.Drawing.Point(667, 0);
            this.pBotoes.Size = new System.Drawing.Size(99, 581);
            this.pBotoes.Controls.SetChildIndex(this.pBotoesDireita, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(107, 9);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(107, 39);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 5);
            this.btnFechar.Size = new System.Drawing.Size(90, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbSimultaneidade);
            this.pTraducao.Controls.Add(this.gbTentativasComunicacao);
            this.pTraducao.Controls.Add(this.gbOpcoesTrasmissao);
            this.pTraducao.Controls.Add(this.lblCompRespCarga);
            this.pTraducao.Controls.Add(this.gbTipoEnvio);
            this.pTraducao.Size = new System.Drawing.Size(663, 581);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 540);
            this.pSair.Size = new System.Drawing.Size(99, 41);
            // 
            // pBotoesDireita
            // 
            this.pBotoesDireita.Controls.Add(this.btnDefinirComoPadrão);
            this.pBotoesDireita.Controls.Add(this.btnAcompanhar);
            this.pBotoesDireita.Controls.Add(this.btnAgendamentoCargas);
            this.pBotoesDireita.Controls.Add(this.btnConfiguraEmailAlerta);
            this.pBotoesDireita.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnConsultaEstadoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnVerificaDadosAssociados);
            this.pBotoesDireita.Controls.Add(this.btnSolicitaCarga);
            this.pBotoesDireita.Location = new System.Drawing.Point(2, 2);
            this.pBotoesDireita.Name = "pBotoesDireita";
            this.pBotoesDireita.Size = new System.Drawing.Size(101, 412);
            this.pBotoesDireita.TabIndex = 3;
            // 
            // btnDefinirComoPadrão
            // 
            this.btnDefinirComoPadrão.Location = new System.Drawing.Point(4, 217);
            this.btnDefinirComoPadrão.Name = "btnDefinirComoPadrão";
            this.btnDefinirComoPadrão.Size = new System.Drawing.Size(90, 25);
            this.btnDefinirComoPadrão.TabIndex = 9;
            this.btnDefinirComoPadrão.Tag = "116710";
            this.btnDefinirComoPadrão.Text = "Definir PadrãoX";
            this.btnDefinirComoPadrão.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDefinirComoPadrão.UseVisualStyleBackColor = true;
            this.btnDefinirComoPadrão.Click += new System.EventHandler(this.btnDefinirComoPadrão_Click);
            // 
            // btnAcompanhar
            // 
            this.btnAcompanhar.Location = new System.Drawing.Point(4, 188);
            this.btnAcompanhar.Name = "btnAcompanhar";
            this.btnAcompanhar.Size = new System.Drawing.Size(90, 25);
            this.btnAcompanhar.TabIndex = 8;
            this.btnAcompanhar.Tag = "116707";
            this.btnAcompanhar.Text = "AcompanharX";
            this.btnAcompanhar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanhar.UseVisualStyleBackColor = true;
            this.btnAcompanhar.Click += new System.EventHandler(this.btnAcompanhar_Click);
            // 
            // btnAgendamentoCargas
            // 
            this.btnAgendamentoCargas.Location = new System.Drawing.Point(4, 160);
            this.btnAgendamentoCargas.Name = "btnAgendamentoCargas";
            this.btnAgendamentoCargas.Size = new System.Drawing.Size(90, 25);
            this.btnAgendamentoCargas.TabIndex = 6;
            this.btnAgendamentoCargas.Tag = "22044";
            this.btnAgendamentoCargas.Text = "AgendamentoXX";
            this.btnAgendamentoCargas.UseVisualStyleBackColor = true;
            this.btnAgendamentoCargas.Click += new System.EventHandler(this.btnAgendamentoCargas_Click);
            // 
            // btnConfiguraEmailAlerta
            // 
            this.btnConfiguraEmailAlerta.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.envelope_info_16_hot;
            this.btnConfiguraEmailAlerta.Location = new System.Drawing.Point(4, 130);
            this.btnConfiguraEmailAlerta.Name = "btnConfiguraEmailAlerta";
            this.btnConfiguraEmailAlerta.Size = new System.Drawing.Size(90, 25);
            this.btnConfiguraEmailAlerta.TabIndex = 5;
            this.btnConfiguraEmailAlerta.Tag = "22043";
            this.btnConfiguraEmailAlerta.Text = "AlertasXX";
            this.btnConfiguraEmailAlerta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfiguraEmailAlerta.UseVisualStyleBackColor = true;
            this.btnConfiguraEmailAlerta.Click += new System.EventHandler(this.btnConfiguraEmailAlerta_Click);
            // 
            // btnConsultaHistoricoBalanca
            // 
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.templates_write_16;
            this.btnConsultaHistoricoBalanca.Location = new System.Drawing.Point(4, 100);
            this.btnConsultaHistoricoBalanca.Name = "btnConsultaHistoricoBalanca";
            this.btnConsultaHistoricoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaHistoricoBalanca.TabIndex = 4;
            this.btnConsultaHistoricoBalanca.Tag = "22042";
            this.btnConsultaHistoricoBalanca.Text = "HistóricoXX";
            this.btnConsultaHistoricoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaHistoricoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaHistoricoBalanca.Click += new System.EventHandler(this.btnConsultaHistoricoBalanca_Click);
            // 
            // btnConsultaEstadoBalanca
            // 
            this.btnConsultaEstadoBalanca.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.list_16;
            this.btnConsultaEstadoBalanca.Location = new System.Drawing.Point(4, 70);
            this.btnConsultaEstadoBalanca.Name = "btnConsultaEstadoBalanca";
            this.btnConsultaEstadoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaEstadoBalanca.TabIndex = 3;
            this.btnConsultaEstadoBalanca.Tag = "22041";
            this.btnConsultaEstadoBalanca.Text = "StatusXX";
            this.btnConsultaEstadoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaEstadoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaEstadoBalanca.Click += new System.EventHandler(this.btnConsultaEstadoBalanca_Click);
            // 
            // btnVerificaDadosAssociados
            // 
            this.btnVerificaDadosAssociados.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.templates_zoom_16;
            this.btnVerificaDadosAssociados.Location = new System.Drawing.Point(4, 40);
            this.btnVerificaDadosAssociados.Name = "btnVerificaDadosAssociados";
            this.btnVerificaDadosAssociados.Size = new System.Drawing.Size(90, 25);
            this.btnVerificaDadosAssociados.TabIndex = 2;
            this.btnVerificaDadosAssociados.Tag = "22040";
            this.btnVerificaDadosAssociados.Text = "VerificarXX";
            this.btnVerificaDadosAssociados.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnVerificaDadosAssociados.UseVisualStyleBackColor = true;
            this.btnVerificaDadosAssociados.Click += new System.EventHandler(this.btnVerificaDadosAssociados_Click);
            // 
            // btnSolicitaCarga
            // 
            this.btnSolicitaCarga.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.asymmetric_network_next_16;
            this.btnSolicitaCarga.Location = new System.Drawing.Point(4, 10);
            this.btnSolicitaCarga.Name = "btnSolicitaCarga";
            this.btnSolicitaCarga.Size = new System.Drawing.Size(90, 25);
            this.btnSolicitaCarga.TabIndex = 1;
            this.btnSolicitaCarga.Tag = "22039";
            this.btnSolicitaCarga.Text = "EnviarXX";
            this.btnSolicitaCarga.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSolicitaCarga.UseVisualStyleBackColor = true;
            this.btnSolicitaCarga.Click += new System.EventHandler(this.btnSolicitaCarga_Click);
            // 
            // gbOpcoesTrasmissao
            // 
            this.gbOpcoesTrasmissao.AutoSize = true;
            this.gbOpcoesTrasmissao.Controls.Add(this.tableLayoutPanel1);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra4);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra3);
            this.gbOpcoesTrasmissao.Controls.Add(this.pMidia);
            this.gbOpcoesTrasmissao.Controls.Add(this.pSom);
            this.gbOpcoesTrasmissao.Controls.Add(this.pImagem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pLimparImagem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pFornecedor);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTara);
            this.gbOpcoesTrasmissao.Controls.Add(this.pFracionador);
            this.gbOpcoesTrasmissao.Controls.Add(this.pConservacao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra1);
            this.gbOpcoesTrasmissao.Controls.Add(this.pCampoExtra2);
            this.gbOpcoesTrasmissao.Controls.Add(this.pInformacaoNutricional);
            this.gbOpcoesTrasmissao.Controls.Add(this.pInformacaoExtra);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTeclado);
            this.gbOpcoesTrasmissao.Controls.Add(this.pMensagem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pTextoGenerico);
            this.gbOpcoesTrasmissao.Controls.Add(this.pItem);
            this.gbOpcoesTrasmissao.Controls.Add(this.pConfiguracao);
            this.gbOpcoesTrasmissao.Controls.Add(this.pOpcoesTransmissao);
            this.gbOpcoesTrasmissao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOpcoesTrasmissao.Location = new System.Drawing.Point(205, 23);
            this.gbOpcoesTrasmissao.Name = "gbOpcoesTrasmissao";
            this.gbOpcoesTrasmissao.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.gbOpcoesTrasmissao.Size = new System.Drawing.Size(458, 469);
            this.gbOpcoesTrasmissao.TabIndex = 3;
            this.gbOpcoesTrasmissao.TabStop = false;
            this.gbOpcoesTrasmissao.Tag = "22010";
            this.gbOpcoesTrasmissao.Text = "Opções de TransmissãoXX";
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
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosNao, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosCompleto, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSelecionaTodosAlterados, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 438);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(448, 21);
            this.tableLayoutPanel1.TabIndex = 112;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(39, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 0;
            this.label1.Tag = "24501";
            this.label1.Text = "Selecionar todosXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSelecionaTodosNao
            // 
            this.cbSelecionaTodosNao.AutoSize = true;
            this.cbSelecionaTodosNao.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosNao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosNao.Location = new System.Drawing.Point(182, 4);
            this.cbSelecionaTodosNao.Name = "cbSelecionaTodosNao";
            this.cbSelecionaTodosNao.Size = new System.Drawing.Size(82, 13);
            this.cbSelecionaTodosNao.TabIndex = 1;
            this.cbSelecionaTodosNao.TabStop = true;
            this.cbSelecionaTodosNao.Text = " ";
            this.cbSelecionaTodosNao.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosNao.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosNao_CheckedChanged);
            // 
            // cbSelecionaTodosCompleto
            // 
            this.cbSelecionaTodosCompleto.AutoSize = true;
            this.cbSelecionaTodosCompleto.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosCompleto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosCompleto.Location = new System.Drawing.Point(271, 4);
            this.cbSelecionaTodosCompleto.Name = "cbSelecionaTodosCompleto";
            this.cbSelecionaTodosCompleto.Size = new System.Drawing.Size(82, 13);
            this.cbSelecionaTodosCompleto.TabIndex = 2;
            this.cbSelecionaTodosCompleto.TabStop = true;
            this.cbSelecionaTodosCompleto.Text = " ";
            this.cbSelecionaTodosCompleto.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosCompleto.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosCompleto_CheckedChanged);
            // 
            // cbSelecionaTodosAlterados
            // 
            this.cbSelecionaTodosAlterados.AutoSize = true;
            this.cbSelecionaTodosAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSelecionaTodosAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSelecionaTodosAlterados.Location = new System.Drawing.Point(360, 4);
            this.cbSelecionaTodosAlterados.Name = "cbSelecionaTodosAlterados";
            this.cbSelecionaTodosAlterados.Size = new System.Drawing.Size(84, 13);
            this.cbSelecionaTodosAlterados.TabIndex = 3;
            this.cbSelecionaTodosAlterados.TabStop = true;
            this.cbSelecionaTodosAlterados.Text = " ";
            this.cbSelecionaTodosAlterados.UseVisualStyleBackColor = true;
            this.cbSelecionaTodosAlterados.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosAlterados_CheckedChanged);
            // 
            // pCampoExtra4
            // 
            this.pCampoExtra4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pCampoExtra4.ColumnCount = 4;
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4Completa, 0, 0);
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4NaoEnviar, 0, 0);
            this.pCampoExtra4.Controls.Add(this.rbOTCampoExtra4Alterados, 1, 0);
            this.pCampoExtra4.Controls.Add(this.lbCampoExtra4, 0, 0);
            this.pCampoExtra4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCampoExtra4.Location = new System.Drawing.Point(5, 417);
            this.pCampoExtra4.Name = "pCampoExtra4";
            this.pCampoExtra4.RowCount = 1;
            this.pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra4.Size = new System.Drawing.Size(448, 21);
            this.pCampoExtra4.TabIndex = 111;
            // 
            // rbOTCampoExtra4Completa
            // 
            this.rbOTCampoExtra4Completa.AutoSize = true;
            this.rbOTCampoExtra4Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Completa.ControleNavegacao = null;
            this.rbOTCampoExtra4Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4Completa.Location = new System.Drawing.Point(271, 4);
            this.rbOTCampoExtra4Completa.Name = "rbOTCampoExtra4Completa";
            this.rbOTCampoExtra4Completa.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra4Completa.TabIndex = 18;
            this.rbOTCampoExtra4Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4NaoEnviar
            // 
            this.rbOTCampoExtra4NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra4NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4NaoEnviar.Checked = true;
            this.rbOTCampoExtra4NaoEnviar.ControleNavegacao = null;
            this.rbOTCampoExtra4NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4NaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTCampoExtra4NaoEnviar.Name = "rbOTCampoExtra4NaoEnviar";
            this.rbOTCampoExtra4NaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra4NaoEnviar.TabIndex = 17;
            this.rbOTCampoExtra4NaoEnviar.TabStop = true;
            this.rbOTCampoExtra4NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4Alterados
            // 
            this.rbOTCampoExtra4Alterados.AutoSize = true;
            this.rbOTCampoExtra4Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Alterados.ControleNavegacao = null;
            this.rbOTCampoExtra4Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra4Alterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTCampoExtra4Alterados.Name = "rbOTCampoExtra4Alterados";
            this.rbOTCampoExtra4Alterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTCampoExtra4Alterados.TabIndex = 16;
            this.rbOTCampoExtra4Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra4Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra4
            // 
            this.lbCampoExtra4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra4.AutoSize = true;
            this.lbCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampoExtra4.Location = new System.Drawing.Point(44, 1);
            this.lbCampoExtra4.Name = "lbCampoExtra4";
            this.lbCampoExtra4.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra4.TabIndex = 1;
            this.lbCampoExtra4.Tag = "22056";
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
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3Completa, 0, 0);
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3NaoEnviar, 0, 0);
            this.pCampoExtra3.Controls.Add(this.rbOTCampoExtra3Alterados, 1, 0);
            this.pCampoExtra3.Controls.Add(this.lbCampoExtra3, 0, 0);
            this.pCampoExtra3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCampoExtra3.Location = new System.Drawing.Point(5, 396);
            this.pCampoExtra3.Name = "pCampoExtra3";
            this.pCampoExtra3.RowCount = 1;
            this.pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra3.Size = new System.Drawing.Size(448, 21);
            this.pCampoExtra3.TabIndex = 110;
            // 
            // rbOTCampoExtra3Completa
            // 
            this.rbOTCampoExtra3Completa.AutoSize = true;
            this.rbOTCampoExtra3Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Completa.ControleNavegacao = null;
            this.rbOTCampoExtra3Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3Completa.Location = new System.Drawing.Point(271, 4);
            this.rbOTCampoExtra3Completa.Name = "rbOTCampoExtra3Completa";
            this.rbOTCampoExtra3Completa.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra3Completa.TabIndex = 18;
            this.rbOTCampoExtra3Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3NaoEnviar
            // 
            this.rbOTCampoExtra3NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra3NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3NaoEnviar.Checked = true;
            this.rbOTCampoExtra3NaoEnviar.ControleNavegacao = null;
            this.rbOTCampoExtra3NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3NaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTCampoExtra3NaoEnviar.Name = "rbOTCampoExtra3NaoEnviar";
            this.rbOTCampoExtra3NaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra3NaoEnviar.TabIndex = 17;
            this.rbOTCampoExtra3NaoEnviar.TabStop = true;
            this.rbOTCampoExtra3NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3Alterados
            // 
            this.rbOTCampoExtra3Alterados.AutoSize = true;
            this.rbOTCampoExtra3Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Alterados.ControleNavegacao = null;
            this.rbOTCampoExtra3Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra3Alterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTCampoExtra3Alterados.Name = "rbOTCampoExtra3Alterados";
            this.rbOTCampoExtra3Alterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTCampoExtra3Alterados.TabIndex = 16;
            this.rbOTCampoExtra3Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra3Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra3
            // 
            this.lbCampoExtra3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra3.AutoSize = true;
            this.lbCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampoExtra3.Location = new System.Drawing.Point(44, 1);
            this.lbCampoExtra3.Name = "lbCampoExtra3";
            this.lbCampoExtra3.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra3.TabIndex = 1;
            this.lbCampoExtra3.Tag = "22055";
            this.lbCampoExtra3.Text = "Campo Extra 3XX";
            this.lbCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMidia
            // 
            this.pMidia.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pMidia.ColumnCount = 4;
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.pMidia.Controls.Add(this.rbOMidiaAlterados, 3, 0);
            this.pMidia.Controls.Add(this.rbOTMidiaCompleta, 2, 0);
            this.pMidia.Controls.Add(this.rbOTMidiaNaoEnviar, 1, 0);
            this.pMidia.Controls.Add(this.label3, 0, 0);
            this.pMidia.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMidia.Location = new System.Drawing.Point(5, 375);
            this.pMidia.Name = "pMidia";
            this.pMidia.RowCount = 1;
            this.pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pMidia.Size = new System.Drawing.Size(448, 21);
            this.pMidia.TabIndex = 109;
            // 
            // rbOMidiaAlterados
            // 
            this.rbOMidiaAlterados.AutoSize = true;
            this.rbOMidiaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOMidiaAlterados.ControleNavegacao = null;
            this.rbOMidiaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOMidiaAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOMidiaAlterados.Name = "rbOMidiaAlterados";
            this.rbOMidiaAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOMidiaAlterados.TabIndex = 2;
            this.rbOMidiaAlterados.Tag = "";
            this.rbOMidiaAlterados.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaCompleta
            // 
            this.rbOTMidiaCompleta.AutoSize = true;
            this.rbOTMidiaCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMidiaCompleta.ControleNavegacao = null;
            this.rbOTMidiaCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMidiaCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTMidiaCompleta.Name = "rbOTMidiaCompleta";
            this.rbOTMidiaCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTMidiaCompleta.TabIndex = 1;
            this.rbOTMidiaCompleta.Tag = "";
            this.rbOTMidiaCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaNaoEnviar
            // 
            this.rbOTMidiaNaoEnviar.AutoSize = true;
            this.rbOTMidiaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMidiaNaoEnviar.Checked = true;
            this.rbOTMidiaNaoEnviar.ControleNavegacao = null;
            this.rbOTMidiaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMidiaNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTMidiaNaoEnviar.Name = "rbOTMidiaNaoEnviar";
            this.rbOTMidiaNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTMidiaNaoEnviar.TabIndex = 0;
            this.rbOTMidiaNaoEnviar.TabStop = true;
            this.rbOTMidiaNaoEnviar.Tag = "";
            this.rbOTMidiaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(65, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 19);
            this.label3.TabIndex = 0;
            this.label3.Tag = "22054    ";
            this.label3.Text = "MídiaXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pSom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pSom.Location = new System.Drawing.Point(5, 354);
            this.pSom.Name = "pSom";
            this.pSom.RowCount = 1;
            this.pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pSom.Size = new System.Drawing.Size(448, 21);
            this.pSom.TabIndex = 107;
            // 
            // rbOTSomAlterado
            // 
            this.rbOTSomAlterado.AutoSize = true;
            this.rbOTSomAlterado.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomAlterado.ControleNavegacao = null;
            this.rbOTSomAlterado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomAlterado.Location = new System.Drawing.Point(360, 4);
            this.rbOTSomAlterado.Name = "rbOTSomAlterado";
            this.rbOTSomAlterado.Size = new System.Drawing.Size(84, 13);
            this.rbOTSomAlterado.TabIndex = 2;
            this.rbOTSomAlterado.Tag = "";
            this.rbOTSomAlterado.UseVisualStyleBackColor = true;
            // 
            // rbOTSomCompleta
            // 
            this.rbOTSomCompleta.AutoSize = true;
            this.rbOTSomCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomCompleta.ControleNavegacao = null;
            this.rbOTSomCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTSomCompleta.Name = "rbOTSomCompleta";
            this.rbOTSomCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTSomCompleta.TabIndex = 1;
            this.rbOTSomCompleta.Tag = "";
            this.rbOTSomCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTSomNaoEnviar
            // 
            this.rbOTSomNaoEnviar.AutoSize = true;
            this.rbOTSomNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTSomNaoEnviar.Checked = true;
            this.rbOTSomNaoEnviar.ControleNavegacao = null;
            this.rbOTSomNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTSomNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTSomNaoEnviar.Name = "rbOTSomNaoEnviar";
            this.rbOTSomNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTSomNaoEnviar.TabIndex = 0;
            this.rbOTSomNaoEnviar.TabStop = true;
            this.rbOTSomNaoEnviar.Tag = "";
            this.rbOTSomNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(68, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 19);
            this.label2.TabIndex = 0;
            this.label2.Tag = "115346";
            this.label2.Text = "SomXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pImagem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pImagem.Location = new System.Drawing.Point(5, 333);
            this.pImagem.Name = "pImagem";
            this.pImagem.RowCount = 1;
            this.pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pImagem.Size = new System.Drawing.Size(448, 21);
            this.pImagem.TabIndex = 90;
            // 
            // rbOTImagemCompleta
            // 
            this.rbOTImagemCompleta.AutoSize = true;
            this.rbOTImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemCompleta.ControleNavegacao = null;
            this.rbOTImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTImagemCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTImagemCompleta.Name = "rbOTImagemCompleta";
            this.rbOTImagemCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTImagemCompleta.TabIndex = 17;
            this.rbOTImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTImagemNaoEnviar
            // 
            this.rbOTImagemNaoEnviar.AutoSize = true;
            this.rbOTImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemNaoEnviar.Checked = true;
            this.rbOTImagemNaoEnviar.ControleNavegacao = null;
            this.rbOTImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTImagemNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTImagemNaoEnviar.Name = "rbOTImagemNaoEnviar";
            this.rbOTImagemNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTImagemNaoEnviar.TabIndex = 16;
            this.rbOTImagemNaoEnviar.TabStop = true;
            this.rbOTImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbImagem
            // 
            this.lbImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbImagem.AutoSize = true;
            this.lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImagem.Location = new System.Drawing.Point(60, 1);
            this.lbImagem.Name = "lbImagem";
            this.lbImagem.Size = new System.Drawing.Size(58, 19);
            this.lbImagem.TabIndex = 1;
            this.lbImagem.Tag = "22027";
            this.lbImagem.Text = "ImagemXX";
            this.lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pLimparImagem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pLimparImagem.Location = new System.Drawing.Point(5, 312);
            this.pLimparImagem.Name = "pLimparImagem";
            this.pLimparImagem.RowCount = 1;
            this.pLimparImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pLimparImagem.Size = new System.Drawing.Size(448, 21);
            this.pLimparImagem.TabIndex = 91;
            // 
            // rbOTLimparImagemCompleta
            // 
            this.rbOTLimparImagemCompleta.AutoSize = true;
            this.rbOTLimparImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemCompleta.ControleNavegacao = null;
            this.rbOTLimparImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTLimparImagemCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTLimparImagemCompleta.Name = "rbOTLimparImagemCompleta";
            this.rbOTLimparImagemCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTLimparImagemCompleta.TabIndex = 17;
            this.rbOTLimparImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTLimparImagemNaoEnviar
            // 
            this.rbOTLimparImagemNaoEnviar.AutoSize = true;
            this.rbOTLimparImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemNaoEnviar.Checked = true;
            this.rbOTLimparImagemNaoEnviar.ControleNavegacao = null;
            this.rbOTLimparImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTLimparImagemNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTLimparImagemNaoEnviar.Name = "rbOTLimparImagemNaoEnviar";
            this.rbOTLimparImagemNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTLimparImagemNaoEnviar.TabIndex = 16;
            this.rbOTLimparImagemNaoEnviar.TabStop = true;
            this.rbOTLimparImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTLimparImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbLimparImagem
            // 
            this.lbLimparImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbLimparImagem.AutoSize = true;
            this.lbLimparImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbLimparImagem.Location = new System.Drawing.Point(43, 1);
            this.lbLimparImagem.Name = "lbLimparImagem";
            this.lbLimparImagem.Size = new System.Drawing.Size(92, 19);
            this.lbLimparImagem.TabIndex = 1;
            this.lbLimparImagem.Tag = "22028";
            this.lbLimparImagem.Text = "Limpar ImagemXX";
            this.lbLimparImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pFornecedor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFornecedor.Location = new System.Drawing.Point(5, 291);
            this.pFornecedor.Name = "pFornecedor";
            this.pFornecedor.RowCount = 1;
            this.pFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pFornecedor.Size = new System.Drawing.Size(448, 21);
            this.pFornecedor.TabIndex = 93;
            // 
            // rbOTFornecedorCompleta
            // 
            this.rbOTFornecedorCompleta.AutoSize = true;
            this.rbOTFornecedorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorCompleta.ControleNavegacao = null;
            this.rbOTFornecedorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTFornecedorCompleta.Name = "rbOTFornecedorCompleta";
            this.rbOTFornecedorCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTFornecedorCompleta.TabIndex = 18;
            this.rbOTFornecedorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorNaoEnviar
            // 
            this.rbOTFornecedorNaoEnviar.AutoSize = true;
            this.rbOTFornecedorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorNaoEnviar.Checked = true;
            this.rbOTFornecedorNaoEnviar.ControleNavegacao = null;
            this.rbOTFornecedorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTFornecedorNaoEnviar.Name = "rbOTFornecedorNaoEnviar";
            this.rbOTFornecedorNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTFornecedorNaoEnviar.TabIndex = 17;
            this.rbOTFornecedorNaoEnviar.TabStop = true;
            this.rbOTFornecedorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorAlterados
            // 
            this.rbOTFornecedorAlterados.AutoSize = true;
            this.rbOTFornecedorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorAlterados.ControleNavegacao = null;
            this.rbOTFornecedorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFornecedorAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTFornecedorAlterados.Name = "rbOTFornecedorAlterados";
            this.rbOTFornecedorAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTFornecedorAlterados.TabIndex = 16;
            this.rbOTFornecedorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFornecedorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFornecedor
            // 
            this.lbFornecedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbFornecedor.AutoSize = true;
            this.lbFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFornecedor.Location = new System.Drawing.Point(52, 1);
            this.lbFornecedor.Name = "lbFornecedor";
            this.lbFornecedor.Size = new System.Drawing.Size(75, 19);
            this.lbFornecedor.TabIndex = 1;
            this.lbFornecedor.Tag = "22021";
            this.lbFornecedor.Text = "FornecedorXX";
            this.lbFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pTara.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTara.Location = new System.Drawing.Point(5, 270);
            this.pTara.Name = "pTara";
            this.pTara.RowCount = 1;
            this.pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTara.Size = new System.Drawing.Size(448, 21);
            this.pTara.TabIndex = 94;
            // 
            // rbOTTaraCompleta
            // 
            this.rbOTTaraCompleta.AutoSize = true;
            this.rbOTTaraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraCompleta.ControleNavegacao = null;
            this.rbOTTaraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTaraCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTTaraCompleta.Name = "rbOTTaraCompleta";
            this.rbOTTaraCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTTaraCompleta.TabIndex = 18;
            this.rbOTTaraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTaraNaoEnviar
            // 
            this.rbOTTaraNaoEnviar.AutoSize = true;
            this.rbOTTaraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraNaoEnviar.Checked = true;
            this.rbOTTaraNaoEnviar.ControleNavegacao = null;
            this.rbOTTaraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTaraNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTTaraNaoEnviar.Name = "rbOTTaraNaoEnviar";
            this.rbOTTaraNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTTaraNaoEnviar.TabIndex = 17;
            this.rbOTTaraNaoEnviar.TabStop = true;
            this.rbOTTaraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTaraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTara
            // 
            this.lbTara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTara.AutoSize = true;
            this.lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTara.Location = new System.Drawing.Point(68, 1);
            this.lbTara.Name = "lbTara";
            this.lbTara.Size = new System.Drawing.Size(43, 19);
            this.lbTara.TabIndex = 1;
            this.lbTara.Tag = "22022";
            this.lbTara.Text = "TaraXX";
            this.lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pFracionador.Dock = System.Windows.Forms.DockStyle.Top;
            this.pFracionador.Location = new System.Drawing.Point(5, 249);
            this.pFracionador.Name = "pFracionador";
            this.pFracionador.RowCount = 1;
            this.pFracionador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pFracionador.Size = new System.Drawing.Size(448, 21);
            this.pFracionador.TabIndex = 95;
            // 
            // rbOTFracionadorCompleta
            // 
            this.rbOTFracionadorCompleta.AutoSize = true;
            this.rbOTFracionadorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorCompleta.ControleNavegacao = null;
            this.rbOTFracionadorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTFracionadorCompleta.Name = "rbOTFracionadorCompleta";
            this.rbOTFracionadorCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTFracionadorCompleta.TabIndex = 18;
            this.rbOTFracionadorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorNaoEnviar
            // 
            this.rbOTFracionadorNaoEnviar.AutoSize = true;
            this.rbOTFracionadorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorNaoEnviar.Checked = true;
            this.rbOTFracionadorNaoEnviar.ControleNavegacao = null;
            this.rbOTFracionadorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTFracionadorNaoEnviar.Name = "rbOTFracionadorNaoEnviar";
            this.rbOTFracionadorNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTFracionadorNaoEnviar.TabIndex = 17;
            this.rbOTFracionadorNaoEnviar.TabStop = true;
            this.rbOTFracionadorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorAlterados
            // 
            this.rbOTFracionadorAlterados.AutoSize = true;
            this.rbOTFracionadorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorAlterados.ControleNavegacao = null;
            this.rbOTFracionadorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTFracionadorAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTFracionadorAlterados.Name = "rbOTFracionadorAlterados";
            this.rbOTFracionadorAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTFracionadorAlterados.TabIndex = 16;
            this.rbOTFracionadorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTFracionadorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFracionador
            // 
            this.lbFracionador.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbFracionador.AutoSize = true;
            this.lbFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFracionador.Location = new System.Drawing.Point(51, 1);
            this.lbFracionador.Name = "lbFracionador";
            this.lbFracionador.Size = new System.Drawing.Size(77, 19);
            this.lbFracionador.TabIndex = 1;
            this.lbFracionador.Tag = "22023";
            this.lbFracionador.Text = "FracionadorXX";
            this.lbFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pConservacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pConservacao.Location = new System.Drawing.Point(5, 228);
            this.pConservacao.Name = "pConservacao";
            this.pConservacao.RowCount = 1;
            this.pConservacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pConservacao.Size = new System.Drawing.Size(448, 21);
            this.pConservacao.TabIndex = 96;
            // 
            // rbOTConservacaoCompleta
            // 
            this.rbOTConservacaoCompleta.AutoSize = true;
            this.rbOTConservacaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoCompleta.ControleNavegacao = null;
            this.rbOTConservacaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTConservacaoCompleta.Name = "rbOTConservacaoCompleta";
            this.rbOTConservacaoCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTConservacaoCompleta.TabIndex = 18;
            this.rbOTConservacaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoNaoEnviar
            // 
            this.rbOTConservacaoNaoEnviar.AutoSize = true;
            this.rbOTConservacaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoNaoEnviar.Checked = true;
            this.rbOTConservacaoNaoEnviar.ControleNavegacao = null;
            this.rbOTConservacaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTConservacaoNaoEnviar.Name = "rbOTConservacaoNaoEnviar";
            this.rbOTConservacaoNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTConservacaoNaoEnviar.TabIndex = 17;
            this.rbOTConservacaoNaoEnviar.TabStop = true;
            this.rbOTConservacaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoAlterados
            // 
            this.rbOTConservacaoAlterados.AutoSize = true;
            this.rbOTConservacaoAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoAlterados.ControleNavegacao = null;
            this.rbOTConservacaoAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConservacaoAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTConservacaoAlterados.Name = "rbOTConservacaoAlterados";
            this.rbOTConservacaoAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTConservacaoAlterados.TabIndex = 16;
            this.rbOTConservacaoAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConservacaoAlterados.UseVisualStyleBackColor = true;
            // 
            // lbConservacao
            // 
            this.lbConservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbConservacao.AutoSize = true;
            this.lbConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConservacao.Location = new System.Drawing.Point(47, 1);
            this.lbConservacao.Name = "lbConservacao";
            this.lbConservacao.Size = new System.Drawing.Size(84, 19);
            this.lbConservacao.TabIndex = 1;
            this.lbConservacao.Tag = "22024";
            this.lbConservacao.Text = "ConservaçãoXX";
            this.lbConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pCampoExtra1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCampoExtra1.Location = new System.Drawing.Point(5, 207);
            this.pCampoExtra1.Name = "pCampoExtra1";
            this.pCampoExtra1.RowCount = 1;
            this.pCampoExtra1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra1.Size = new System.Drawing.Size(448, 21);
            this.pCampoExtra1.TabIndex = 97;
            // 
            // rbOTCampoExtra1Completa
            // 
            this.rbOTCampoExtra1Completa.AutoSize = true;
            this.rbOTCampoExtra1Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Completa.ControleNavegacao = null;
            this.rbOTCampoExtra1Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1Completa.Location = new System.Drawing.Point(271, 4);
            this.rbOTCampoExtra1Completa.Name = "rbOTCampoExtra1Completa";
            this.rbOTCampoExtra1Completa.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra1Completa.TabIndex = 18;
            this.rbOTCampoExtra1Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1NaoEnviar
            // 
            this.rbOTCampoExtra1NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra1NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1NaoEnviar.Checked = true;
            this.rbOTCampoExtra1NaoEnviar.ControleNavegacao = null;
            this.rbOTCampoExtra1NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1NaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTCampoExtra1NaoEnviar.Name = "rbOTCampoExtra1NaoEnviar";
            this.rbOTCampoExtra1NaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra1NaoEnviar.TabIndex = 17;
            this.rbOTCampoExtra1NaoEnviar.TabStop = true;
            this.rbOTCampoExtra1NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1Alterados
            // 
            this.rbOTCampoExtra1Alterados.AutoSize = true;
            this.rbOTCampoExtra1Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Alterados.ControleNavegacao = null;
            this.rbOTCampoExtra1Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra1Alterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTCampoExtra1Alterados.Name = "rbOTCampoExtra1Alterados";
            this.rbOTCampoExtra1Alterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTCampoExtra1Alterados.TabIndex = 16;
            this.rbOTCampoExtra1Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra1Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra1
            // 
            this.lbCampoExtra1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra1.AutoSize = true;
            this.lbCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampoExtra1.Location = new System.Drawing.Point(44, 1);
            this.lbCampoExtra1.Name = "lbCampoExtra1";
            this.lbCampoExtra1.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra1.TabIndex = 1;
            this.lbCampoExtra1.Tag = "22025";
            this.lbCampoExtra1.Text = "Campo Extra 1XX";
            this.lbCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pCampoExtra2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCampoExtra2.Location = new System.Drawing.Point(5, 186);
            this.pCampoExtra2.Name = "pCampoExtra2";
            this.pCampoExtra2.RowCount = 1;
            this.pCampoExtra2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pCampoExtra2.Size = new System.Drawing.Size(448, 21);
            this.pCampoExtra2.TabIndex = 92;
            // 
            // rbOTCampoExtra2Completa
            // 
            this.rbOTCampoExtra2Completa.AutoSize = true;
            this.rbOTCampoExtra2Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Completa.ControleNavegacao = null;
            this.rbOTCampoExtra2Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2Completa.Location = new System.Drawing.Point(271, 4);
            this.rbOTCampoExtra2Completa.Name = "rbOTCampoExtra2Completa";
            this.rbOTCampoExtra2Completa.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra2Completa.TabIndex = 18;
            this.rbOTCampoExtra2Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2NaoEnviar
            // 
            this.rbOTCampoExtra2NaoEnviar.AutoSize = true;
            this.rbOTCampoExtra2NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2NaoEnviar.Checked = true;
            this.rbOTCampoExtra2NaoEnviar.ControleNavegacao = null;
            this.rbOTCampoExtra2NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2NaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTCampoExtra2NaoEnviar.Name = "rbOTCampoExtra2NaoEnviar";
            this.rbOTCampoExtra2NaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTCampoExtra2NaoEnviar.TabIndex = 17;
            this.rbOTCampoExtra2NaoEnviar.TabStop = true;
            this.rbOTCampoExtra2NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2Alterados
            // 
            this.rbOTCampoExtra2Alterados.AutoSize = true;
            this.rbOTCampoExtra2Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Alterados.ControleNavegacao = null;
            this.rbOTCampoExtra2Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTCampoExtra2Alterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTCampoExtra2Alterados.Name = "rbOTCampoExtra2Alterados";
            this.rbOTCampoExtra2Alterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTCampoExtra2Alterados.TabIndex = 16;
            this.rbOTCampoExtra2Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTCampoExtra2Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra2
            // 
            this.lbCampoExtra2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCampoExtra2.AutoSize = true;
            this.lbCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCampoExtra2.Location = new System.Drawing.Point(44, 1);
            this.lbCampoExtra2.Name = "lbCampoExtra2";
            this.lbCampoExtra2.Size = new System.Drawing.Size(90, 19);
            this.lbCampoExtra2.TabIndex = 1;
            this.lbCampoExtra2.Tag = "22026";
            this.lbCampoExtra2.Text = "Campo Extra 2XX";
            this.lbCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pInformacaoNutricional.Dock = System.Windows.Forms.DockStyle.Top;
            this.pInformacaoNutricional.Location = new System.Drawing.Point(5, 165);
            this.pInformacaoNutricional.Name = "pInformacaoNutricional";
            this.pInformacaoNutricional.RowCount = 1;
            this.pInformacaoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInformacaoNutricional.Size = new System.Drawing.Size(448, 21);
            this.pInformacaoNutricional.TabIndex = 98;
            // 
            // rbOTInfoNutricionalCompleta
            // 
            this.rbOTInfoNutricionalCompleta.AutoSize = true;
            this.rbOTInfoNutricionalCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalCompleta.ControleNavegacao = null;
            this.rbOTInfoNutricionalCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTInfoNutricionalCompleta.Name = "rbOTInfoNutricionalCompleta";
            this.rbOTInfoNutricionalCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTInfoNutricionalCompleta.TabIndex = 16;
            this.rbOTInfoNutricionalCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalNaoEnviar
            // 
            this.rbOTInfoNutricionalNaoEnviar.AutoSize = true;
            this.rbOTInfoNutricionalNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalNaoEnviar.Checked = true;
            this.rbOTInfoNutricionalNaoEnviar.ControleNavegacao = null;
            this.rbOTInfoNutricionalNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTInfoNutricionalNaoEnviar.Name = "rbOTInfoNutricionalNaoEnviar";
            this.rbOTInfoNutricionalNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTInfoNutricionalNaoEnviar.TabIndex = 15;
            this.rbOTInfoNutricionalNaoEnviar.TabStop = true;
            this.rbOTInfoNutricionalNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalAlterados
            // 
            this.rbOTInfoNutricionalAlterados.AutoSize = true;
            this.rbOTInfoNutricionalAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalAlterados.ControleNavegacao = null;
            this.rbOTInfoNutricionalAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoNutricionalAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTInfoNutricionalAlterados.Name = "rbOTInfoNutricionalAlterados";
            this.rbOTInfoNutricionalAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTInfoNutricionalAlterados.TabIndex = 14;
            this.rbOTInfoNutricionalAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoNutricionalAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(26, 1);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(127, 19);
            this.lbInformacaoNutricional.TabIndex = 1;
            this.lbInformacaoNutricional.Tag = "22020";
            this.lbInformacaoNutricional.Text = "Informação NutricionalXX";
            this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pInformacaoExtra.Dock = System.Windows.Forms.DockStyle.Top;
            this.pInformacaoExtra.Location = new System.Drawing.Point(5, 144);
            this.pInformacaoExtra.Name = "pInformacaoExtra";
            this.pInformacaoExtra.RowCount = 1;
            this.pInformacaoExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pInformacaoExtra.Size = new System.Drawing.Size(448, 21);
            this.pInformacaoExtra.TabIndex = 103;
            // 
            // rbOTInfoExtraCompleta
            // 
            this.rbOTInfoExtraCompleta.AutoSize = true;
            this.rbOTInfoExtraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraCompleta.ControleNavegacao = null;
            this.rbOTInfoExtraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTInfoExtraCompleta.Name = "rbOTInfoExtraCompleta";
            this.rbOTInfoExtraCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTInfoExtraCompleta.TabIndex = 14;
            this.rbOTInfoExtraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraNaoEnviar
            // 
            this.rbOTInfoExtraNaoEnviar.AutoSize = true;
            this.rbOTInfoExtraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraNaoEnviar.Checked = true;
            this.rbOTInfoExtraNaoEnviar.ControleNavegacao = null;
            this.rbOTInfoExtraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTInfoExtraNaoEnviar.Name = "rbOTInfoExtraNaoEnviar";
            this.rbOTInfoExtraNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTInfoExtraNaoEnviar.TabIndex = 13;
            this.rbOTInfoExtraNaoEnviar.TabStop = true;
            this.rbOTInfoExtraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraAlterados
            // 
            this.rbOTInfoExtraAlterados.AutoSize = true;
            this.rbOTInfoExtraAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraAlterados.ControleNavegacao = null;
            this.rbOTInfoExtraAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTInfoExtraAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTInfoExtraAlterados.Name = "rbOTInfoExtraAlterados";
            this.rbOTInfoExtraAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTInfoExtraAlterados.TabIndex = 12;
            this.rbOTInfoExtraAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTInfoExtraAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoExtra
            // 
            this.lbInformacaoExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoExtra.AutoSize = true;
            this.lbInformacaoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacaoExtra.Location = new System.Drawing.Point(39, 1);
            this.lbInformacaoExtra.Name = "lbInformacaoExtra";
            this.lbInformacaoExtra.Size = new System.Drawing.Size(101, 19);
            this.lbInformacaoExtra.TabIndex = 0;
            this.lbInformacaoExtra.Tag = "22019";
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
            this.pTeclado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTeclado.Location = new System.Drawing.Point(5, 123);
            this.pTeclado.Name = "pTeclado";
            this.pTeclado.RowCount = 1;
            this.pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTeclado.Size = new System.Drawing.Size(448, 21);
            this.pTeclado.TabIndex = 102;
            // 
            // rbOTTecladoCompleta
            // 
            this.rbOTTecladoCompleta.AutoSize = true;
            this.rbOTTecladoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoCompleta.ControleNavegacao = null;
            this.rbOTTecladoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTecladoCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTTecladoCompleta.Name = "rbOTTecladoCompleta";
            this.rbOTTecladoCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTTecladoCompleta.TabIndex = 12;
            this.rbOTTecladoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTecladoNaoEnviar
            // 
            this.rbOTTecladoNaoEnviar.AutoSize = true;
            this.rbOTTecladoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoNaoEnviar.Checked = true;
            this.rbOTTecladoNaoEnviar.ControleNavegacao = null;
            this.rbOTTecladoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTecladoNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTTecladoNaoEnviar.Name = "rbOTTecladoNaoEnviar";
            this.rbOTTecladoNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTTecladoNaoEnviar.TabIndex = 11;
            this.rbOTTecladoNaoEnviar.TabStop = true;
            this.rbOTTecladoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTecladoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTeclado
            // 
            this.lbTeclado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTeclado.AutoSize = true;
            this.lbTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTeclado.Location = new System.Drawing.Point(59, 1);
            this.lbTeclado.Name = "lbTeclado";
            this.lbTeclado.Size = new System.Drawing.Size(60, 19);
            this.lbTeclado.TabIndex = 0;
            this.lbTeclado.Tag = "22018";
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
            this.pMensagem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMensagem.Location = new System.Drawing.Point(5, 102);
            this.pMensagem.Name = "pMensagem";
            this.pMensagem.RowCount = 1;
            this.pMensagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pMensagem.Size = new System.Drawing.Size(448, 21);
            this.pMensagem.TabIndex = 101;
            // 
            // rbOTMensagemCompleta
            // 
            this.rbOTMensagemCompleta.AutoSize = true;
            this.rbOTMensagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemCompleta.ControleNavegacao = null;
            this.rbOTMensagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMensagemCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTMensagemCompleta.Name = "rbOTMensagemCompleta";
            this.rbOTMensagemCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTMensagemCompleta.TabIndex = 10;
            this.rbOTMensagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMensagemNaoEnviar
            // 
            this.rbOTMensagemNaoEnviar.AutoSize = true;
            this.rbOTMensagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemNaoEnviar.Checked = true;
            this.rbOTMensagemNaoEnviar.ControleNavegacao = null;
            this.rbOTMensagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTMensagemNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTMensagemNaoEnviar.Name = "rbOTMensagemNaoEnviar";
            this.rbOTMensagemNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTMensagemNaoEnviar.TabIndex = 9;
            this.rbOTMensagemNaoEnviar.TabStop = true;
            this.rbOTMensagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTMensagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMensagem
            // 
            this.lbMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbMensagem.AutoSize = true;
            this.lbMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbMensagem.Location = new System.Drawing.Point(53, 1);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(73, 19);
            this.lbMensagem.TabIndex = 0;
            this.lbMensagem.Tag = "22017";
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
            this.pTextoGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTextoGenerico.Location = new System.Drawing.Point(5, 81);
            this.pTextoGenerico.Name = "pTextoGenerico";
            this.pTextoGenerico.RowCount = 1;
            this.pTextoGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pTextoGenerico.Size = new System.Drawing.Size(448, 21);
            this.pTextoGenerico.TabIndex = 0;
            // 
            // rbOTTextoGenericoNaoEnviar
            // 
            this.rbOTTextoGenericoNaoEnviar.AutoSize = true;
            this.rbOTTextoGenericoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoNaoEnviar.Checked = true;
            this.rbOTTextoGenericoNaoEnviar.ControleNavegacao = null;
            this.rbOTTextoGenericoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTextoGenericoNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTTextoGenericoNaoEnviar.Name = "rbOTTextoGenericoNaoEnviar";
            this.rbOTTextoGenericoNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTTextoGenericoNaoEnviar.TabIndex = 8;
            this.rbOTTextoGenericoNaoEnviar.TabStop = true;
            this.rbOTTextoGenericoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTTextoGenericoCompleta
            // 
            this.rbOTTextoGenericoCompleta.AutoSize = true;
            this.rbOTTextoGenericoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoCompleta.ControleNavegacao = null;
            this.rbOTTextoGenericoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTTextoGenericoCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTTextoGenericoCompleta.Name = "rbOTTextoGenericoCompleta";
            this.rbOTTextoGenericoCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTTextoGenericoCompleta.TabIndex = 7;
            this.rbOTTextoGenericoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTTextoGenericoCompleta.UseVisualStyleBackColor = true;
            // 
            // lbTextoGenerico
            // 
            this.lbTextoGenerico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbTextoGenerico.AutoSize = true;
            this.lbTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTextoGenerico.Location = new System.Drawing.Point(42, 1);
            this.lbTextoGenerico.Name = "lbTextoGenerico";
            this.lbTextoGenerico.Size = new System.Drawing.Size(94, 19);
            this.lbTextoGenerico.TabIndex = 0;
            this.lbTextoGenerico.Tag = "22016";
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
            this.pItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.pItem.Location = new System.Drawing.Point(5, 60);
            this.pItem.Name = "pItem";
            this.pItem.RowCount = 1;
            this.pItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pItem.Size = new System.Drawing.Size(448, 21);
            this.pItem.TabIndex = 99;
            // 
            // rbOTItemCompleta
            // 
            this.rbOTItemCompleta.AutoSize = true;
            this.rbOTItemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemCompleta.ControleNavegacao = null;
            this.rbOTItemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTItemCompleta.Name = "rbOTItemCompleta";
            this.rbOTItemCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTItemCompleta.TabIndex = 8;
            this.rbOTItemCompleta.Tag = "";
            this.rbOTItemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTItemNaoEnviar
            // 
            this.rbOTItemNaoEnviar.AutoSize = true;
            this.rbOTItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemNaoEnviar.Checked = true;
            this.rbOTItemNaoEnviar.ControleNavegacao = null;
            this.rbOTItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTItemNaoEnviar.Name = "rbOTItemNaoEnviar";
            this.rbOTItemNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTItemNaoEnviar.TabIndex = 4;
            this.rbOTItemNaoEnviar.TabStop = true;
            this.rbOTItemNaoEnviar.Tag = "";
            this.rbOTItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbItem
            // 
            this.lbItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbItem.AutoSize = true;
            this.lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbItem.Location = new System.Drawing.Point(69, 1);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new System.Drawing.Size(41, 19);
            this.lbItem.TabIndex = 1;
            this.lbItem.Tag = "22015";
            this.lbItem.Text = "ItemXX";
            this.lbItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTItemAlterados
            // 
            this.rbOTItemAlterados.AutoSize = true;
            this.rbOTItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemAlterados.ControleNavegacao = null;
            this.rbOTItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTItemAlterados.Location = new System.Drawing.Point(360, 4);
            this.rbOTItemAlterados.Name = "rbOTItemAlterados";
            this.rbOTItemAlterados.Size = new System.Drawing.Size(84, 13);
            this.rbOTItemAlterados.TabIndex = 5;
            this.rbOTItemAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTItemAlterados.UseVisualStyleBackColor = true;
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
            this.pConfiguracao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pConfiguracao.Location = new System.Drawing.Point(5, 39);
            this.pConfiguracao.Name = "pConfiguracao";
            this.pConfiguracao.RowCount = 1;
            this.pConfiguracao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pConfiguracao.Size = new System.Drawing.Size(448, 21);
            this.pConfiguracao.TabIndex = 104;
            // 
            // lbConfiguracao
            // 
            this.lbConfiguracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbConfiguracao.AutoSize = true;
            this.lbConfiguracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbConfiguracao.Location = new System.Drawing.Point(47, 1);
            this.lbConfiguracao.Name = "lbConfiguracao";
            this.lbConfiguracao.Size = new System.Drawing.Size(84, 19);
            this.lbConfiguracao.TabIndex = 1;
            this.lbConfiguracao.Tag = "22014";
            this.lbConfiguracao.Text = "ConfiguraçãoXX";
            this.lbConfiguracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTConfiguracaoNaoEnviar
            // 
            this.rbOTConfiguracaoNaoEnviar.AutoSize = true;
            this.rbOTConfiguracaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoNaoEnviar.Checked = true;
            this.rbOTConfiguracaoNaoEnviar.ControleNavegacao = null;
            this.rbOTConfiguracaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConfiguracaoNaoEnviar.Location = new System.Drawing.Point(182, 4);
            this.rbOTConfiguracaoNaoEnviar.Name = "rbOTConfiguracaoNaoEnviar";
            this.rbOTConfiguracaoNaoEnviar.Size = new System.Drawing.Size(82, 13);
            this.rbOTConfiguracaoNaoEnviar.TabIndex = 2;
            this.rbOTConfiguracaoNaoEnviar.TabStop = true;
            this.rbOTConfiguracaoNaoEnviar.Tag = "";
            this.rbOTConfiguracaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConfiguracaoCompleta
            // 
            this.rbOTConfiguracaoCompleta.AutoSize = true;
            this.rbOTConfiguracaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoCompleta.ControleNavegacao = null;
            this.rbOTConfiguracaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbOTConfiguracaoCompleta.Location = new System.Drawing.Point(271, 4);
            this.rbOTConfiguracaoCompleta.Name = "rbOTConfiguracaoCompleta";
            this.rbOTConfiguracaoCompleta.Size = new System.Drawing.Size(82, 13);
            this.rbOTConfiguracaoCompleta.TabIndex = 3;
            this.rbOTConfiguracaoCompleta.Tag = "";
            this.rbOTConfiguracaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbOTConfiguracaoCompleta.UseVisualStyleBackColor = true;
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
            this.pOpcoesTransmissao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pOpcoesTransmissao.Location = new System.Drawing.Point(5, 18);
            this.pOpcoesTransmissao.Name = "pOpcoesTransmissao";
            this.pOpcoesTransmissao.RowCount = 1;
            this.pOpcoesTransmissao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pOpcoesTransmissao.Size = new System.Drawing.Size(448, 21);
            this.pOpcoesTransmissao.TabIndex = 105;
            // 
            // lbAlterado
            // 
            this.lbAlterado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbAlterado.AutoSize = true;
            this.lbAlterado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlterado.Location = new System.Drawing.Point(364, 1);
            this.lbAlterado.Name = "lbAlterado";
            this.lbAlterado.Size = new System.Drawing.Size(76, 19);
            this.lbAlterado.TabIndex = 4;
            this.lbAlterado.Tag = "22013";
            this.lbAlterado.Text = "AlteradosXX";
            this.lbAlterado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCompleta
            // 
            this.lbCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbCompleta.AutoSize = true;
            this.lbCompleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompleta.Location = new System.Drawing.Point(274, 1);
            this.lbCompleta.Name = "lbCompleta";
            this.lbCompleta.Size = new System.Drawing.Size(75, 19);
            this.lbCompleta.TabIndex = 3;
            this.lbCompleta.Tag = "22012";
            this.lbCompleta.Text = "CompletaXX";
            this.lbCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNaoEnviar
            // 
            this.lbNaoEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbNaoEnviar.AutoSize = true;
            this.lbNaoEnviar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNaoEnviar.Location = new System.Drawing.Point(194, 1);
            this.lbNaoEnviar.Name = "lbNaoEnviar";
            this.lbNaoEnviar.Size = new System.Drawing.Size(58, 19);
            this.lbNaoEnviar.TabIndex = 2;
            this.lbNaoEnviar.Tag = "22011";
            this.lbNaoEnviar.Text = "Não enviarXX";
            this.lbNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(205, 492);
            this.gbTentativasComunicacao.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(458, 40);
            this.gbTentativasComunicacao.TabIndex = 1;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = null;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(267, 16);
            this.txtNumeroTentativas.MaxLength = 2;
            this.txtNumeroTentativas.Name = "txtNumeroTentativas";
            this.txtNumeroTentativas.Obrigatorio = true;
            this.txtNumeroTentativas.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNumeroTentativas.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtNumeroTentativas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumeroTentativas.Size = new System.Drawing.Size(28, 20);
            this.txtNumeroTentativas.TabIndex = 2;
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
            // gbSimultaneidade
            // 
            this.gbSimultaneidade.Controls.Add(this.ckSimultaneidade);
            this.gbSimultaneidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSimultaneidade.Location = new System.Drawing.Point(205, 532);
            this.gbSimultaneidade.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.gbSimultaneidade.Name = "gbSimultaneidade";
            this.gbSimultaneidade.Size = new System.Drawing.Size(458, 40);
            this.gbSimultaneidade.TabIndex = 2;
            this.gbSimultaneidade.TabStop = false;
            this.gbSimultaneidade.Tag = "22037";
            this.gbSimultaneidade.Text = "SimultaneidadeXX";
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = null;
            this.ckSimultaneidade.Location = new System.Drawing.Point(6, 16);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 1;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTipoEnvio
            // 
            this.gbTipoEnvio.Controls.Add(this.lbItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.lbxItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.panel2);
            this.gbTipoEnvio.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTipoEnvio.Location = new System.Drawing.Point(0, 0);
            this.gbTipoEnvio.Name = "gbTipoEnvio";
            this.gbTipoEnvio.Size = new System.Drawing.Size(205, 581);
            this.gbTipoEnvio.TabIndex = 4;
            this.gbTipoEnvio.TabStop = false;
            this.gbTipoEnvio.Tag = "22001";
            this.gbTipoEnvio.Text = "Tipo de EnvioXX";
            // 
            // lbItensSelecionados
            // 
            this.lbItensSelecionados.AutoSize = true;
            this.lbItensSelecionados.Location = new System.Drawing.Point(8, 127);
            this.lbItensSelecionados.Name = "lbItensSelecionados";
            this.lbItensSelecionados.Size = new System.Drawing.Size(132, 13);
            this.lbItensSelecionados.TabIndex = 15;
            this.lbItensSelecionados.Tag = "22008";
            this.lbItensSelecionados.Text = "Balanças SelecionadasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(6, 153);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(179, 394);
            this.lbxItensSelecionados.TabIndex = 3;
            this.lbxItensSelecionados.Tag = "";
            this.lbxItensSelecionados.DataSourceChanged += new System.EventHandler(this.lbxItensSelecionados_DataSourceChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbListaBalancas);
            this.panel2.Controls.Add(this.btnSelecionar);
            this.panel2.Controls.Add(this.rbListaDepartamentos);
            this.panel2.Controls.Add(this.rbTodasBalancas);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(199, 102);
            this.panel2.TabIndex = 13;
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.ControleNavegacao = null;
            this.rbListaBalancas.Location = new System.Drawing.Point(8, 49);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 12;
            this.rbListaBalancas.Tag = "22004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.Click += new System.EventHandler(this.rbListaBalancas_Click);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(3, 71);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 5;
            this.btnSelecionar.Tag = "22007";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.ControleNavegacao = null;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(8, 27);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 11;
            this.rbListaDepartamentos.Tag = "22003";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.Click += new System.EventHandler(this.rbListaDepartamentos_Click);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.ControleNavegacao = null;
            this.rbTodasBalancas.Location = new System.Drawing.Point(8, 5);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 10;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "22002";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.Click += new System.EventHandler(this.rbTodasBalancas_Click);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // lblCompRespCarga
            // 
            this.lblCompRespCarga.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompRespCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompRespCarga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCompRespCarga.Location = new System.Drawing.Point(205, 0);
            this.lblCompRespCarga.Name = "lblCompRespCarga";
            this.lblCompRespCarga.Size = new System.Drawing.Size(458, 23);
            this.lblCompRespCarga.TabIndex = 5;
            this.lblCompRespCarga.Text = "Computador responsável pela controle: {0}";
            this.lblCompRespCarga.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frSolicitarCargaBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(766, 581);
            this.MinimumSize = new System.Drawing.Size(6, 290);
            this.Name = "frSolicitarCargaBalancas";
            this.Tag = "22000";
            this.Text = "Solicitar Carga das BalançasXX";
            this.Load += new System.EventHandler(this.frSolicitarCargaBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            this.pBotoesDireita.ResumeLayout(false);
            this.gbOpcoesTrasmissao.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pCampoExtra4.ResumeLayout(false);
            this.pCampoExtra4.PerformLayout();
            this.pCampoExtra3.ResumeLayout(false);
            this.pCampoExtra3.PerformLayout();
            this.pMidia.ResumeLayout(false);
            this.pMidia.PerformLayout();
            this.pSom.ResumeLayout(false);
            this.pSom.PerformLayout();
            this.pImagem.ResumeLayout(false);
            this.pImagem.PerformLayout();
            this.pLimparImagem.ResumeLayout(false);
            this.pLimparImagem.PerformLayout();
            this.pFornecedor.ResumeLayout(false);
            this.pFornecedor.PerformLayout();
            this.pTara.ResumeLayout(false);
            this.pTara.PerformLayout();
            this.pFracionador.ResumeLayout(false);
            this.pFracionador.PerformLayout();
            this.pConservacao.ResumeLayout(false);
            this.pConservacao.PerformLayout();
            this.pCampoExtra1.ResumeLayout(false);
            this.pCampoExtra1.PerformLayout();
            this.pCampoExtra2.ResumeLayout(false);
            this.pCampoExtra2.PerformLayout();
            this.pInformacaoNutricional.ResumeLayout(false);
            this.pInformacaoNutricional.PerformLayout();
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
            this.pConfiguracao.ResumeLayout(false);
            this.pConfiguracao.PerformLayout();
            this.pOpcoesTransmissao.ResumeLayout(false);
            this.pOpcoesTransmissao.PerformLayout();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.gbSimultaneidade.ResumeLayout(false);
            this.gbSimultaneidade.PerformLayout();
            this.gbTipoEnvio.ResumeLayout(false);
            this.gbTipoEnvio.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

		private System.Windows.Forms.Panel pBotoesDireita;
		private System.Windows.Forms.Button btnVerificaDadosAssociados;
        private System.Windows.Forms.GroupBox gbOpcoesTrasmissao;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton cbSelecionaTodosNao;
        private System.Windows.Forms.RadioButton cbSelecionaTodosCompleto;
        private System.Windows.Forms.RadioButton cbSelecionaTodosAlterados;
        private System.Windows.Forms.TableLayoutPanel pCampoExtra4;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra4Alterados;
        private System.Windows.Forms.Label lbCampoExtra4;
        private System.Windows.Forms.TableLayoutPanel pCampoExtra3;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra3Alterados;
        private System.Windows.Forms.Label lbCampoExtra3;
        private System.Windows.Forms.TableLayoutPanel pMidia;
        private Controles.ValidacaoRadioButton rbOMidiaAlterados;
        private Controles.ValidacaoRadioButton rbOTMidiaCompleta;
        private Controles.ValidacaoRadioButton rbOTMidiaNaoEnviar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel pSom;
        private Controles.ValidacaoRadioButton rbOTSomAlterado;
        private Controles.ValidacaoRadioButton rbOTSomCompleta;
        private Controles.ValidacaoRadioButton rbOTSomNaoEnviar;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel pImagem;
        private Controles.ValidacaoRadioButton rbOTImagemCompleta;
        private Controles.ValidacaoRadioButton rbOTImagemNaoEnviar;
        private System.Windows.Forms.Label lbImagem;
        private System.Windows.Forms.TableLayoutPanel pLimparImagem;
        private Controles.ValidacaoRadioButton rbOTLimparImagemCompleta;
        private Controles.ValidacaoRadioButton rbOTLimparImagemNaoEnviar;
        private System.Windows.Forms.Label lbLimparImagem;
        private System.Windows.Forms.TableLayoutPanel pFornecedor;
        private Controles.ValidacaoRadioButton rbOTFornecedorCompleta;
        private Controles.ValidacaoRadioButton rbOTFornecedorNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTFornecedorAlterados;
        private System.Windows.Forms.Label lbFornecedor;
        private System.Windows.Forms.TableLayoutPanel pTara;
        private Controles.ValidacaoRadioButton rbOTTaraCompleta;
        private Controles.ValidacaoRadioButton rbOTTaraNaoEnviar;
        private System.Windows.Forms.Label lbTara;
        private System.Windows.Forms.TableLayoutPanel pFracionador;
        private Controles.ValidacaoRadioButton rbOTFracionadorCompleta;
        private Controles.ValidacaoRadioButton rbOTFracionadorNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTFracionadorAlterados;
        private System.Windows.Forms.Label lbFracionador;
        private System.Windows.Forms.TableLayoutPanel pConservacao;
        private Controles.ValidacaoRadioButton rbOTConservacaoCompleta;
        private Controles.ValidacaoRadioButton rbOTConservacaoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTConservacaoAlterados;
        private System.Windows.Forms.Label lbConservacao;
        private System.Windows.Forms.TableLayoutPanel pCampoExtra1;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra1Alterados;
        private System.Windows.Forms.Label lbCampoExtra1;
        private System.Windows.Forms.TableLayoutPanel pCampoExtra2;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2Completa;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2NaoEnviar;
        private Controles.ValidacaoRadioButton rbOTCampoExtra2Alterados;
        private System.Windows.Forms.Label lbCampoExtra2;
        private System.Windows.Forms.TableLayoutPanel pInformacaoNutricional;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalCompleta;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTInfoNutricionalAlterados;
        private System.Windows.Forms.Label lbInformacaoNutricional;
        private System.Windows.Forms.TableLayoutPanel pInformacaoExtra;
        private Controles.ValidacaoRadioButton rbOTInfoExtraCompleta;
        private Controles.ValidacaoRadioButton rbOTInfoExtraNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTInfoExtraAlterados;
        private System.Windows.Forms.Label lbInformacaoExtra;
        private System.Windows.Forms.TableLayoutPanel pTeclado;
        private Controles.ValidacaoRadioButton rbOTTecladoCompleta;
        private Controles.ValidacaoRadioButton rbOTTecladoNaoEnviar;
        private System.Windows.Forms.Label lbTeclado;
        private System.Windows.Forms.TableLayoutPanel pMensagem;
        private Controles.ValidacaoRadioButton rbOTMensagemCompleta;
        private Controles.ValidacaoRadioButton rbOTMensagemNaoEnviar;
        private System.Windows.Forms.Label lbMensagem;
        private System.Windows.Forms.TableLayoutPanel pTextoGenerico;
        private Controles.ValidacaoRadioButton rbOTTextoGenericoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTTextoGenericoCompleta;
        private System.Windows.Forms.Label lbTextoGenerico;
        private System.Windows.Forms.TableLayoutPanel pItem;
        private Controles.ValidacaoRadioButton rbOTItemCompleta;
        private Controles.ValidacaoRadioButton rbOTItemNaoEnviar;
        private System.Windows.Forms.Label lbItem;
        private Controles.ValidacaoRadioButton rbOTItemAlterados;
        private System.Windows.Forms.TableLayoutPanel pConfiguracao;
        private System.Windows.Forms.Label lbConfiguracao;
        private Controles.ValidacaoRadioButton rbOTConfiguracaoNaoEnviar;
        private Controles.ValidacaoRadioButton rbOTConfiguracaoCompleta;
        private System.Windows.Forms.TableLayoutPanel pOpcoesTransmissao;
        private System.Windows.Forms.Label lbAlterado;
        private System.Windows.Forms.Label lbCompleta;
        private System.Windows.Forms.Label lbNaoEnviar;
        private System.Windows.Forms.GroupBox gbTentativasComunicacao;
        private Controles.ValidacaoTextBox txtNumeroTentativas;
        private Controles.ValidacaoCheckBox ckSimultaneidade;
        private System.Windows.Forms.GroupBox gbSimultaneidade;
        private Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.Label lbNumeroTentativas;
        private System.Windows.Forms.GroupBox gbTipoEnvio;
        private System.Windows.Forms.Label lbItensSelecionados;
        private System.Windows.Forms.ListBox lbxItensSelecionados;
        private System.Windows.Forms.Panel panel2;
        private Controles.ValidacaoRadioButton rbListaBalancas;
        private System.Windows.Forms.Button btnSelecionar;
        private Controles.ValidacaoRadioButton rbListaDepartamentos;
        private Controles.ValidacaoRadioButton rbTodasBalancas;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.Label lblCompRespCarga;
        private System.Windows.Forms.Button btnSolicitaCarga;
        private System.Windows.Forms.Button btnConsultaHistoricoBalanca;
        private System.Windows.Forms.Button btnConsultaEstadoBalanca;
        private System.Windows.Forms.Button btnConfiguraEmailAlerta;
        private System.Windows.Forms.Button btnAgendamentoCargas;
        private System.Windows.Forms.Button btnAcompanhar;
        private System.Windows.Forms.Button btnDefinirComoPadrão;
    }
}

using Alnolor.MGV7.Formularios.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frSolicitarCargaBalancas
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBalancas = new System.Windows.Forms.TabPage();
            this.gbOpcoesTrasmissao = new System.Windows.Forms.GroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            cbSelecionaTodosNao = new System.Windows.Forms.RadioButton();
            cbSelecionaTodosCompleto = new System.Windows.Forms.RadioButton();
            cbSelecionaTodosAlterados = new System.Windows.Forms.RadioButton();
            pCampoExtra4 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra4Completa = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra4NaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra4Alterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra4 = new System.Windows.Forms.Label();
            pCampoExtra3 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra3Completa = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra3NaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra3Alterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra3 = new System.Windows.Forms.Label();
            pMidia = new System.Windows.Forms.TableLayoutPanel();
            rbOMidiaAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTMidiaCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTMidiaNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            label3 = new System.Windows.Forms.Label();
            pSom = new System.Windows.Forms.TableLayoutPanel();
            rbOTSomAlterado = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTSomCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTSomNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            label2 = new System.Windows.Forms.Label();
            pImagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTImagemCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTImagemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbImagem = new System.Windows.Forms.Label();
            pLimparImagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTLimparImagemCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTLimparImagemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbLimparImagem = new System.Windows.Forms.Label();
            pFornecedor = new System.Windows.Forms.TableLayoutPanel();
            rbOTFornecedorCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTFornecedorNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTFornecedorAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbFornecedor = new System.Windows.Forms.Label();
            pTara = new System.Windows.Forms.TableLayoutPanel();
            rbOTTaraCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTTaraNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbTara = new System.Windows.Forms.Label();
            pFracionador = new System.Windows.Forms.TableLayoutPanel();
            rbOTFracionadorCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTFracionadorNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTFracionadorAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbFracionador = new System.Windows.Forms.Label();
            pConservacao = new System.Windows.Forms.TableLayoutPanel();
            rbOTConservacaoCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTConservacaoNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTConservacaoAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbConservacao = new System.Windows.Forms.Label();
            pCampoExtra1 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra1Completa = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra1NaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra1Alterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra1 = new System.Windows.Forms.Label();
            pCampoExtra2 = new System.Windows.Forms.TableLayoutPanel();
            rbOTCampoExtra2Completa = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra2NaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTCampoExtra2Alterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbCampoExtra2 = new System.Windows.Forms.Label();
            pInformacaoNutricional = new System.Windows.Forms.TableLayoutPanel();
            rbOTInfoNutricionalCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoNutricionalNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoNutricionalAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbInformacaoNutricional = new System.Windows.Forms.Label();
            pInformacaoExtra = new System.Windows.Forms.TableLayoutPanel();
            rbOTInfoExtraCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoExtraNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTInfoExtraAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbInformacaoExtra = new System.Windows.Forms.Label();
            pTeclado = new System.Windows.Forms.TableLayoutPanel();
            rbOTTecladoCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTTecladoNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbTeclado = new System.Windows.Forms.Label();
            pMensagem = new System.Windows.Forms.TableLayoutPanel();
            rbOTMensagemCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTMensagemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbMensagem = new System.Windows.Forms.Label();
            pTextoGenerico = new System.Windows.Forms.TableLayoutPanel();
            rbOTTextoGenericoNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTTextoGenericoCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbTextoGenerico = new System.Windows.Forms.Label();
            pItem = new System.Windows.Forms.TableLayoutPanel();
            rbOTItemCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTItemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            lbItem = new System.Windows.Forms.Label();
            rbOTItemAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            pConfiguracao = new System.Windows.Forms.TableLayoutPanel();
            lbConfiguracao = new System.Windows.Forms.Label();
            rbOTConfiguracaoNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            rbOTConfiguracaoCompleta = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            pOpcoesTransmissao = new System.Windows.Forms.TableLayoutPanel();
            lbAlterado = new System.Windows.Forms.Label();
            lbCompleta = new System.Windows.Forms.Label();
            lbNaoEnviar = new System.Windows.Forms.Label();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.gbSimultaneidade = new System.Windows.Forms.GroupBox();
            this.ckSimultaneidade = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.lblCompRespCarga = new System.Windows.Forms.Label();
            this.pnAuxiliarPosicionamento = new System.Windows.Forms.Panel();
            this.gbTipoEnvio = new System.Windows.Forms.GroupBox();
            this.lbItensSelecionados = new System.Windows.Forms.Label();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbListaBalancas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.rbListaDepartamentos = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodasBalancas = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.tabImpressor = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tlpComanda = new System.Windows.Forms.TableLayoutPanel();
            this.rbIMPComandaAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.rbIMPComandaNaoEnviar = new System.Windows.Forms.RadioButton();
            this.rbIMPComandaEnviar = new System.Windows.Forms.RadioButton();
            this.tlpImgItem = new System.Windows.Forms.TableLayoutPanel();
            this.rbIMPImgItemEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPImgItemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPImgItemAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.tlpIN = new System.Windows.Forms.TableLayoutPanel();
            this.rbIMPInfoNutriAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.rbIMPInfoNutriNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPInfoNutriEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.tlpItem = new System.Windows.Forms.TableLayoutPanel();
            this.rbIMPItemAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPItemEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPItemNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.tlpEtiqueta = new System.Windows.Forms.TableLayoutPanel();
            this.rbIMPEtiquetaAlterados = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.rbIMPEtiquetaNaoEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbIMPEtiquetaEnviar = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbFormaCargaSDCard = new System.Windows.Forms.RadioButton();
            this.rbFormaCargaImpressor = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.cbImpressorEscolhido = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAgendamentoAttAutomatico = new System.Windows.Forms.Button();
            this.btnDefinirComoPadrão = new System.Windows.Forms.Button();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnAgendamentoCargas = new System.Windows.Forms.Button();
            this.btnConfiguraEmailAlerta = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.btnConsultaEstadoBalanca = new System.Windows.Forms.Button();
            this.btnVerificaDadosAssociados = new System.Windows.Forms.Button();
            this.btnSolicitaCarga = new System.Windows.Forms.Button();
            this.pBotoesDireita = new System.Windows.Forms.Panel();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabBalancas.SuspendLayout();
            this.gbOpcoesTrasmissao.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            pCampoExtra4.SuspendLayout();
            pCampoExtra3.SuspendLayout();
            pMidia.SuspendLayout();
            pSom.SuspendLayout();
            pImagem.SuspendLayout();
            pLimparImagem.SuspendLayout();
            pFornecedor.SuspendLayout();
            pTara.SuspendLayout();
            pFracionador.SuspendLayout();
            pConservacao.SuspendLayout();
            pCampoExtra1.SuspendLayout();
            pCampoExtra2.SuspendLayout();
            pInformacaoNutricional.SuspendLayout();
            pInformacaoExtra.SuspendLayout();
            pTeclado.SuspendLayout();
            pMensagem.SuspendLayout();
            pTextoGenerico.SuspendLayout();
            pItem.SuspendLayout();
            pConfiguracao.SuspendLayout();
            pOpcoesTransmissao.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.gbSimultaneidade.SuspendLayout();
            this.pnAuxiliarPosicionamento.SuspendLayout();
            this.gbTipoEnvio.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabImpressor.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tlpComanda.SuspendLayout();
            this.tlpImgItem.SuspendLayout();
            this.tlpIN.SuspendLayout();
            this.tlpItem.SuspendLayout();
            this.tlpEtiqueta.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pBotoesDireita.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pPrincipal.Size = new System.Drawing.Size(769, 621);
            // 
            // pBotoes
            // 
            this.pBotoes.AutoSize = true;
            this.pBotoes.Controls.Add(this.pBotoesDireita);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.None;
            this.pBotoes.Location = new System.Drawing.Point(666, 0);
            this.pBotoes.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pBotoes.Size = new System.Drawing.Size(97, 621);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.pBotoesDireita, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(105, 9);
            this.btnSalvar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(105, 39);
            this.btnCancelar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(4, 8);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFechar.Size = new System.Drawing.Size(90, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.pBotoes);
            this.pTraducao.Controls.Add(this.tabControl1);
            this.pTraducao.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pTraducao.Size = new System.Drawing.Size(763, 621);
            this.pTraducao.Controls.SetChildIndex(this.tabControl1, 0);
            this.pTraducao.Controls.SetChildIndex(this.pBotoes, 0);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 580);
            this.pSair.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pSair.Size = new System.Drawing.Size(97, 41);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBalancas);
            this.tabControl1.Controls.Add(this.tabImpressor);
            this.tabControl1.Location = new System.Drawing.Point(2, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(661, 620);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabBalancas
            // 
            this.tabBalancas.Controls.Add(this.gbOpcoesTrasmissao);
            this.tabBalancas.Controls.Add(this.gbTentativasComunicacao);
            this.tabBalancas.Controls.Add(this.gbSimultaneidade);
            this.tabBalancas.Controls.Add(this.lblCompRespCarga);
            this.tabBalancas.Controls.Add(this.pnAuxiliarPosicionamento);
            this.tabBalancas.Location = new System.Drawing.Point(4, 22);
            this.tabBalancas.Name = "tabBalancas";
            this.tabBalancas.Padding = new System.Windows.Forms.Padding(3);
            this.tabBalancas.Size = new System.Drawing.Size(653, 594);
            this.tabBalancas.TabIndex = 0;
            this.tabBalancas.Tag = "110013";
            this.tabBalancas.Text = "BalançasXX";
            this.tabBalancas.UseVisualStyleBackColor = true;
            // 
            // gbOpcoesTrasmissao
            // 
            this.gbOpcoesTrasmissao.AutoSize = true;
            this.gbOpcoesTrasmissao.Controls.Add(tableLayoutPanel1);
            this.gbOpcoesTrasmissao.Controls.Add(pCampoExtra4);
            this.gbOpcoesTrasmissao.Controls.Add(pCampoExtra3);
            this.gbOpcoesTrasmissao.Controls.Add(pMidia);
            this.gbOpcoesTrasmissao.Controls.Add(pSom);
            this.gbOpcoesTrasmissao.Controls.Add(pImagem);
            this.gbOpcoesTrasmissao.Controls.Add(pLimparImagem);
            this.gbOpcoesTrasmissao.Controls.Add(pFornecedor);
            this.gbOpcoesTrasmissao.Controls.Add(pTara);
            this.gbOpcoesTrasmissao.Controls.Add(pFracionador);
            this.gbOpcoesTrasmissao.Controls.Add(pConservacao);
            this.gbOpcoesTrasmissao.Controls.Add(pCampoExtra1);
            this.gbOpcoesTrasmissao.Controls.Add(pCampoExtra2);
            this.gbOpcoesTrasmissao.Controls.Add(pInformacaoNutricional);
            this.gbOpcoesTrasmissao.Controls.Add(pInformacaoExtra);
            this.gbOpcoesTrasmissao.Controls.Add(pTeclado);
            this.gbOpcoesTrasmissao.Controls.Add(pMensagem);
            this.gbOpcoesTrasmissao.Controls.Add(pTextoGenerico);
            this.gbOpcoesTrasmissao.Controls.Add(pItem);
            this.gbOpcoesTrasmissao.Controls.Add(pConfiguracao);
            this.gbOpcoesTrasmissao.Controls.Add(pOpcoesTransmissao);
            this.gbOpcoesTrasmissao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOpcoesTrasmissao.Location = new System.Drawing.Point(203, 100);
            this.gbOpcoesTrasmissao.Name = "gbOpcoesTrasmissao";
            this.gbOpcoesTrasmissao.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.gbOpcoesTrasmissao.Size = new System.Drawing.Size(447, 469);
            this.gbOpcoesTrasmissao.TabIndex = 3;
            this.gbOpcoesTrasmissao.TabStop = false;
            this.gbOpcoesTrasmissao.Tag = "22010";
            this.gbOpcoesTrasmissao.Text = "Opções de TransmissãoXX";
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
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosNao, 1, 0);
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosCompleto, 2, 0);
            tableLayoutPanel1.Controls.Add(cbSelecionaTodosAlterados, 3, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(5, 438);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(437, 21);
            tableLayoutPanel1.TabIndex = 112;
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(37, 1);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(100, 19);
            label1.TabIndex = 0;
            label1.Tag = "24501";
            label1.Text = "Selecionar todosXX";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSelecionaTodosNao
            // 
            cbSelecionaTodosNao.AutoSize = true;
            cbSelecionaTodosNao.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosNao.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosNao.Location = new System.Drawing.Point(177, 4);
            cbSelecionaTodosNao.Name = "cbSelecionaTodosNao";
            cbSelecionaTodosNao.Size = new System.Drawing.Size(80, 13);
            cbSelecionaTodosNao.TabIndex = 1;
            cbSelecionaTodosNao.TabStop = true;
            cbSelecionaTodosNao.Text = " ";
            cbSelecionaTodosNao.UseVisualStyleBackColor = true;
            cbSelecionaTodosNao.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosNao_CheckedChanged);
            // 
            // cbSelecionaTodosCompleto
            // 
            cbSelecionaTodosCompleto.AutoSize = true;
            cbSelecionaTodosCompleto.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosCompleto.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosCompleto.Location = new System.Drawing.Point(264, 4);
            cbSelecionaTodosCompleto.Name = "cbSelecionaTodosCompleto";
            cbSelecionaTodosCompleto.Size = new System.Drawing.Size(80, 13);
            cbSelecionaTodosCompleto.TabIndex = 2;
            cbSelecionaTodosCompleto.TabStop = true;
            cbSelecionaTodosCompleto.Text = " ";
            cbSelecionaTodosCompleto.UseVisualStyleBackColor = true;
            cbSelecionaTodosCompleto.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosCompleto_CheckedChanged);
            // 
            // cbSelecionaTodosAlterados
            // 
            cbSelecionaTodosAlterados.AutoSize = true;
            cbSelecionaTodosAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            cbSelecionaTodosAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            cbSelecionaTodosAlterados.Location = new System.Drawing.Point(351, 4);
            cbSelecionaTodosAlterados.Name = "cbSelecionaTodosAlterados";
            cbSelecionaTodosAlterados.Size = new System.Drawing.Size(82, 13);
            cbSelecionaTodosAlterados.TabIndex = 3;
            cbSelecionaTodosAlterados.TabStop = true;
            cbSelecionaTodosAlterados.Text = " ";
            cbSelecionaTodosAlterados.UseVisualStyleBackColor = true;
            cbSelecionaTodosAlterados.CheckedChanged += new System.EventHandler(this.cbSelecionaTodosAlterados_CheckedChanged);
            // 
            // pCampoExtra4
            // 
            pCampoExtra4.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pCampoExtra4.ColumnCount = 4;
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pCampoExtra4.Controls.Add(rbOTCampoExtra4Completa, 0, 0);
            pCampoExtra4.Controls.Add(rbOTCampoExtra4NaoEnviar, 0, 0);
            pCampoExtra4.Controls.Add(rbOTCampoExtra4Alterados, 1, 0);
            pCampoExtra4.Controls.Add(lbCampoExtra4, 0, 0);
            pCampoExtra4.Dock = System.Windows.Forms.DockStyle.Top;
            pCampoExtra4.Location = new System.Drawing.Point(5, 417);
            pCampoExtra4.Name = "pCampoExtra4";
            pCampoExtra4.RowCount = 1;
            pCampoExtra4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra4.Size = new System.Drawing.Size(437, 21);
            pCampoExtra4.TabIndex = 111;
            // 
            // rbOTCampoExtra4Completa
            // 
            rbOTCampoExtra4Completa.AutoSize = true;
            rbOTCampoExtra4Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Completa.ControleNavegacao = null;
            rbOTCampoExtra4Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4Completa.Location = new System.Drawing.Point(264, 4);
            rbOTCampoExtra4Completa.Name = "rbOTCampoExtra4Completa";
            rbOTCampoExtra4Completa.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra4Completa.TabIndex = 18;
            rbOTCampoExtra4Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4NaoEnviar
            // 
            rbOTCampoExtra4NaoEnviar.AutoSize = true;
            rbOTCampoExtra4NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4NaoEnviar.Checked = true;
            rbOTCampoExtra4NaoEnviar.ControleNavegacao = null;
            rbOTCampoExtra4NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4NaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTCampoExtra4NaoEnviar.Name = "rbOTCampoExtra4NaoEnviar";
            rbOTCampoExtra4NaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra4NaoEnviar.TabIndex = 17;
            rbOTCampoExtra4NaoEnviar.TabStop = true;
            rbOTCampoExtra4NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra4Alterados
            // 
            rbOTCampoExtra4Alterados.AutoSize = true;
            rbOTCampoExtra4Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Alterados.ControleNavegacao = null;
            rbOTCampoExtra4Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra4Alterados.Location = new System.Drawing.Point(351, 4);
            rbOTCampoExtra4Alterados.Name = "rbOTCampoExtra4Alterados";
            rbOTCampoExtra4Alterados.Size = new System.Drawing.Size(82, 13);
            rbOTCampoExtra4Alterados.TabIndex = 16;
            rbOTCampoExtra4Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra4Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra4
            // 
            lbCampoExtra4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbCampoExtra4.AutoSize = true;
            lbCampoExtra4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra4.Location = new System.Drawing.Point(42, 1);
            lbCampoExtra4.Name = "lbCampoExtra4";
            lbCampoExtra4.Size = new System.Drawing.Size(90, 19);
            lbCampoExtra4.TabIndex = 1;
            lbCampoExtra4.Tag = "22056";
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
            pCampoExtra3.Controls.Add(rbOTCampoExtra3Completa, 0, 0);
            pCampoExtra3.Controls.Add(rbOTCampoExtra3NaoEnviar, 0, 0);
            pCampoExtra3.Controls.Add(rbOTCampoExtra3Alterados, 1, 0);
            pCampoExtra3.Controls.Add(lbCampoExtra3, 0, 0);
            pCampoExtra3.Dock = System.Windows.Forms.DockStyle.Top;
            pCampoExtra3.Location = new System.Drawing.Point(5, 396);
            pCampoExtra3.Name = "pCampoExtra3";
            pCampoExtra3.RowCount = 1;
            pCampoExtra3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra3.Size = new System.Drawing.Size(437, 21);
            pCampoExtra3.TabIndex = 110;
            // 
            // rbOTCampoExtra3Completa
            // 
            rbOTCampoExtra3Completa.AutoSize = true;
            rbOTCampoExtra3Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Completa.ControleNavegacao = null;
            rbOTCampoExtra3Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3Completa.Location = new System.Drawing.Point(264, 4);
            rbOTCampoExtra3Completa.Name = "rbOTCampoExtra3Completa";
            rbOTCampoExtra3Completa.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra3Completa.TabIndex = 18;
            rbOTCampoExtra3Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3NaoEnviar
            // 
            rbOTCampoExtra3NaoEnviar.AutoSize = true;
            rbOTCampoExtra3NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3NaoEnviar.Checked = true;
            rbOTCampoExtra3NaoEnviar.ControleNavegacao = null;
            rbOTCampoExtra3NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3NaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTCampoExtra3NaoEnviar.Name = "rbOTCampoExtra3NaoEnviar";
            rbOTCampoExtra3NaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra3NaoEnviar.TabIndex = 17;
            rbOTCampoExtra3NaoEnviar.TabStop = true;
            rbOTCampoExtra3NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra3Alterados
            // 
            rbOTCampoExtra3Alterados.AutoSize = true;
            rbOTCampoExtra3Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Alterados.ControleNavegacao = null;
            rbOTCampoExtra3Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra3Alterados.Location = new System.Drawing.Point(351, 4);
            rbOTCampoExtra3Alterados.Name = "rbOTCampoExtra3Alterados";
            rbOTCampoExtra3Alterados.Size = new System.Drawing.Size(82, 13);
            rbOTCampoExtra3Alterados.TabIndex = 16;
            rbOTCampoExtra3Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra3Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra3
            // 
            lbCampoExtra3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbCampoExtra3.AutoSize = true;
            lbCampoExtra3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra3.Location = new System.Drawing.Point(42, 1);
            lbCampoExtra3.Name = "lbCampoExtra3";
            lbCampoExtra3.Size = new System.Drawing.Size(90, 19);
            lbCampoExtra3.TabIndex = 1;
            lbCampoExtra3.Tag = "22055";
            lbCampoExtra3.Text = "Campo Extra 3XX";
            lbCampoExtra3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pMidia
            // 
            pMidia.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            pMidia.ColumnCount = 4;
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            pMidia.Controls.Add(rbOMidiaAlterados, 3, 0);
            pMidia.Controls.Add(rbOTMidiaCompleta, 2, 0);
            pMidia.Controls.Add(rbOTMidiaNaoEnviar, 1, 0);
            pMidia.Controls.Add(label3, 0, 0);
            pMidia.Dock = System.Windows.Forms.DockStyle.Top;
            pMidia.Location = new System.Drawing.Point(5, 375);
            pMidia.Name = "pMidia";
            pMidia.RowCount = 1;
            pMidia.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pMidia.Size = new System.Drawing.Size(437, 21);
            pMidia.TabIndex = 109;
            // 
            // rbOMidiaAlterados
            // 
            rbOMidiaAlterados.AutoSize = true;
            rbOMidiaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOMidiaAlterados.ControleNavegacao = null;
            rbOMidiaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOMidiaAlterados.Location = new System.Drawing.Point(351, 4);
            rbOMidiaAlterados.Name = "rbOMidiaAlterados";
            rbOMidiaAlterados.Size = new System.Drawing.Size(82, 13);
            rbOMidiaAlterados.TabIndex = 2;
            rbOMidiaAlterados.Tag = "";
            rbOMidiaAlterados.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaCompleta
            // 
            rbOTMidiaCompleta.AutoSize = true;
            rbOTMidiaCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMidiaCompleta.ControleNavegacao = null;
            rbOTMidiaCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMidiaCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTMidiaCompleta.Name = "rbOTMidiaCompleta";
            rbOTMidiaCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTMidiaCompleta.TabIndex = 1;
            rbOTMidiaCompleta.Tag = "";
            rbOTMidiaCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMidiaNaoEnviar
            // 
            rbOTMidiaNaoEnviar.AutoSize = true;
            rbOTMidiaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMidiaNaoEnviar.Checked = true;
            rbOTMidiaNaoEnviar.ControleNavegacao = null;
            rbOTMidiaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMidiaNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTMidiaNaoEnviar.Name = "rbOTMidiaNaoEnviar";
            rbOTMidiaNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTMidiaNaoEnviar.TabIndex = 0;
            rbOTMidiaNaoEnviar.TabStop = true;
            rbOTMidiaNaoEnviar.Tag = "";
            rbOTMidiaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(63, 1);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(48, 19);
            label3.TabIndex = 0;
            label3.Tag = "22054    ";
            label3.Text = "MídiaXX";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pSom.Dock = System.Windows.Forms.DockStyle.Top;
            pSom.Location = new System.Drawing.Point(5, 354);
            pSom.Name = "pSom";
            pSom.RowCount = 1;
            pSom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pSom.Size = new System.Drawing.Size(437, 21);
            pSom.TabIndex = 107;
            // 
            // rbOTSomAlterado
            // 
            rbOTSomAlterado.AutoSize = true;
            rbOTSomAlterado.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomAlterado.ControleNavegacao = null;
            rbOTSomAlterado.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomAlterado.Location = new System.Drawing.Point(351, 4);
            rbOTSomAlterado.Name = "rbOTSomAlterado";
            rbOTSomAlterado.Size = new System.Drawing.Size(82, 13);
            rbOTSomAlterado.TabIndex = 2;
            rbOTSomAlterado.Tag = "";
            rbOTSomAlterado.UseVisualStyleBackColor = true;
            // 
            // rbOTSomCompleta
            // 
            rbOTSomCompleta.AutoSize = true;
            rbOTSomCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomCompleta.ControleNavegacao = null;
            rbOTSomCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTSomCompleta.Name = "rbOTSomCompleta";
            rbOTSomCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTSomCompleta.TabIndex = 1;
            rbOTSomCompleta.Tag = "";
            rbOTSomCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTSomNaoEnviar
            // 
            rbOTSomNaoEnviar.AutoSize = true;
            rbOTSomNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTSomNaoEnviar.Checked = true;
            rbOTSomNaoEnviar.ControleNavegacao = null;
            rbOTSomNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTSomNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTSomNaoEnviar.Name = "rbOTSomNaoEnviar";
            rbOTSomNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTSomNaoEnviar.TabIndex = 0;
            rbOTSomNaoEnviar.TabStop = true;
            rbOTSomNaoEnviar.Tag = "";
            rbOTSomNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(66, 1);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(42, 19);
            label2.TabIndex = 0;
            label2.Tag = "115346";
            label2.Text = "SomXX";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pImagem.Dock = System.Windows.Forms.DockStyle.Top;
            pImagem.Location = new System.Drawing.Point(5, 333);
            pImagem.Name = "pImagem";
            pImagem.RowCount = 1;
            pImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pImagem.Size = new System.Drawing.Size(437, 21);
            pImagem.TabIndex = 90;
            // 
            // rbOTImagemCompleta
            // 
            rbOTImagemCompleta.AutoSize = true;
            rbOTImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemCompleta.ControleNavegacao = null;
            rbOTImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTImagemCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTImagemCompleta.Name = "rbOTImagemCompleta";
            rbOTImagemCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTImagemCompleta.TabIndex = 17;
            rbOTImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTImagemNaoEnviar
            // 
            rbOTImagemNaoEnviar.AutoSize = true;
            rbOTImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemNaoEnviar.Checked = true;
            rbOTImagemNaoEnviar.ControleNavegacao = null;
            rbOTImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTImagemNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTImagemNaoEnviar.Name = "rbOTImagemNaoEnviar";
            rbOTImagemNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTImagemNaoEnviar.TabIndex = 16;
            rbOTImagemNaoEnviar.TabStop = true;
            rbOTImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbImagem
            // 
            lbImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbImagem.AutoSize = true;
            lbImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbImagem.Location = new System.Drawing.Point(58, 1);
            lbImagem.Name = "lbImagem";
            lbImagem.Size = new System.Drawing.Size(58, 19);
            lbImagem.TabIndex = 1;
            lbImagem.Tag = "22027";
            lbImagem.Text = "ImagemXX";
            lbImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pLimparImagem.Dock = System.Windows.Forms.DockStyle.Top;
            pLimparImagem.Location = new System.Drawing.Point(5, 312);
            pLimparImagem.Name = "pLimparImagem";
            pLimparImagem.RowCount = 1;
            pLimparImagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pLimparImagem.Size = new System.Drawing.Size(437, 21);
            pLimparImagem.TabIndex = 91;
            // 
            // rbOTLimparImagemCompleta
            // 
            rbOTLimparImagemCompleta.AutoSize = true;
            rbOTLimparImagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemCompleta.ControleNavegacao = null;
            rbOTLimparImagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTLimparImagemCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTLimparImagemCompleta.Name = "rbOTLimparImagemCompleta";
            rbOTLimparImagemCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTLimparImagemCompleta.TabIndex = 17;
            rbOTLimparImagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTLimparImagemNaoEnviar
            // 
            rbOTLimparImagemNaoEnviar.AutoSize = true;
            rbOTLimparImagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemNaoEnviar.Checked = true;
            rbOTLimparImagemNaoEnviar.ControleNavegacao = null;
            rbOTLimparImagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTLimparImagemNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTLimparImagemNaoEnviar.Name = "rbOTLimparImagemNaoEnviar";
            rbOTLimparImagemNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTLimparImagemNaoEnviar.TabIndex = 16;
            rbOTLimparImagemNaoEnviar.TabStop = true;
            rbOTLimparImagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTLimparImagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbLimparImagem
            // 
            lbLimparImagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbLimparImagem.AutoSize = true;
            lbLimparImagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbLimparImagem.Location = new System.Drawing.Point(41, 1);
            lbLimparImagem.Name = "lbLimparImagem";
            lbLimparImagem.Size = new System.Drawing.Size(92, 19);
            lbLimparImagem.TabIndex = 1;
            lbLimparImagem.Tag = "22028";
            lbLimparImagem.Text = "Limpar ImagemXX";
            lbLimparImagem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pFornecedor.Dock = System.Windows.Forms.DockStyle.Top;
            pFornecedor.Location = new System.Drawing.Point(5, 291);
            pFornecedor.Name = "pFornecedor";
            pFornecedor.RowCount = 1;
            pFornecedor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pFornecedor.Size = new System.Drawing.Size(437, 21);
            pFornecedor.TabIndex = 93;
            // 
            // rbOTFornecedorCompleta
            // 
            rbOTFornecedorCompleta.AutoSize = true;
            rbOTFornecedorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorCompleta.ControleNavegacao = null;
            rbOTFornecedorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTFornecedorCompleta.Name = "rbOTFornecedorCompleta";
            rbOTFornecedorCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTFornecedorCompleta.TabIndex = 18;
            rbOTFornecedorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorNaoEnviar
            // 
            rbOTFornecedorNaoEnviar.AutoSize = true;
            rbOTFornecedorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorNaoEnviar.Checked = true;
            rbOTFornecedorNaoEnviar.ControleNavegacao = null;
            rbOTFornecedorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTFornecedorNaoEnviar.Name = "rbOTFornecedorNaoEnviar";
            rbOTFornecedorNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTFornecedorNaoEnviar.TabIndex = 17;
            rbOTFornecedorNaoEnviar.TabStop = true;
            rbOTFornecedorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFornecedorAlterados
            // 
            rbOTFornecedorAlterados.AutoSize = true;
            rbOTFornecedorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorAlterados.ControleNavegacao = null;
            rbOTFornecedorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFornecedorAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTFornecedorAlterados.Name = "rbOTFornecedorAlterados";
            rbOTFornecedorAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTFornecedorAlterados.TabIndex = 16;
            rbOTFornecedorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFornecedorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFornecedor
            // 
            lbFornecedor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbFornecedor.AutoSize = true;
            lbFornecedor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbFornecedor.Location = new System.Drawing.Point(49, 1);
            lbFornecedor.Name = "lbFornecedor";
            lbFornecedor.Size = new System.Drawing.Size(75, 19);
            lbFornecedor.TabIndex = 1;
            lbFornecedor.Tag = "22021";
            lbFornecedor.Text = "FornecedorXX";
            lbFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pTara.Dock = System.Windows.Forms.DockStyle.Top;
            pTara.Location = new System.Drawing.Point(5, 270);
            pTara.Name = "pTara";
            pTara.RowCount = 1;
            pTara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTara.Size = new System.Drawing.Size(437, 21);
            pTara.TabIndex = 94;
            // 
            // rbOTTaraCompleta
            // 
            rbOTTaraCompleta.AutoSize = true;
            rbOTTaraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraCompleta.ControleNavegacao = null;
            rbOTTaraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTaraCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTTaraCompleta.Name = "rbOTTaraCompleta";
            rbOTTaraCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTTaraCompleta.TabIndex = 18;
            rbOTTaraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTaraNaoEnviar
            // 
            rbOTTaraNaoEnviar.AutoSize = true;
            rbOTTaraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraNaoEnviar.Checked = true;
            rbOTTaraNaoEnviar.ControleNavegacao = null;
            rbOTTaraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTaraNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTTaraNaoEnviar.Name = "rbOTTaraNaoEnviar";
            rbOTTaraNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTTaraNaoEnviar.TabIndex = 17;
            rbOTTaraNaoEnviar.TabStop = true;
            rbOTTaraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTaraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTara
            // 
            lbTara.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbTara.AutoSize = true;
            lbTara.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTara.Location = new System.Drawing.Point(65, 1);
            lbTara.Name = "lbTara";
            lbTara.Size = new System.Drawing.Size(43, 19);
            lbTara.TabIndex = 1;
            lbTara.Tag = "22022";
            lbTara.Text = "TaraXX";
            lbTara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pFracionador.Dock = System.Windows.Forms.DockStyle.Top;
            pFracionador.Location = new System.Drawing.Point(5, 249);
            pFracionador.Name = "pFracionador";
            pFracionador.RowCount = 1;
            pFracionador.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pFracionador.Size = new System.Drawing.Size(437, 21);
            pFracionador.TabIndex = 95;
            // 
            // rbOTFracionadorCompleta
            // 
            rbOTFracionadorCompleta.AutoSize = true;
            rbOTFracionadorCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorCompleta.ControleNavegacao = null;
            rbOTFracionadorCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTFracionadorCompleta.Name = "rbOTFracionadorCompleta";
            rbOTFracionadorCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTFracionadorCompleta.TabIndex = 18;
            rbOTFracionadorCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorNaoEnviar
            // 
            rbOTFracionadorNaoEnviar.AutoSize = true;
            rbOTFracionadorNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorNaoEnviar.Checked = true;
            rbOTFracionadorNaoEnviar.ControleNavegacao = null;
            rbOTFracionadorNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTFracionadorNaoEnviar.Name = "rbOTFracionadorNaoEnviar";
            rbOTFracionadorNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTFracionadorNaoEnviar.TabIndex = 17;
            rbOTFracionadorNaoEnviar.TabStop = true;
            rbOTFracionadorNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTFracionadorAlterados
            // 
            rbOTFracionadorAlterados.AutoSize = true;
            rbOTFracionadorAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorAlterados.ControleNavegacao = null;
            rbOTFracionadorAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTFracionadorAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTFracionadorAlterados.Name = "rbOTFracionadorAlterados";
            rbOTFracionadorAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTFracionadorAlterados.TabIndex = 16;
            rbOTFracionadorAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTFracionadorAlterados.UseVisualStyleBackColor = true;
            // 
            // lbFracionador
            // 
            lbFracionador.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbFracionador.AutoSize = true;
            lbFracionador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbFracionador.Location = new System.Drawing.Point(48, 1);
            lbFracionador.Name = "lbFracionador";
            lbFracionador.Size = new System.Drawing.Size(77, 19);
            lbFracionador.TabIndex = 1;
            lbFracionador.Tag = "22023";
            lbFracionador.Text = "FracionadorXX";
            lbFracionador.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pConservacao.Dock = System.Windows.Forms.DockStyle.Top;
            pConservacao.Location = new System.Drawing.Point(5, 228);
            pConservacao.Name = "pConservacao";
            pConservacao.RowCount = 1;
            pConservacao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pConservacao.Size = new System.Drawing.Size(437, 21);
            pConservacao.TabIndex = 96;
            // 
            // rbOTConservacaoCompleta
            // 
            rbOTConservacaoCompleta.AutoSize = true;
            rbOTConservacaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoCompleta.ControleNavegacao = null;
            rbOTConservacaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTConservacaoCompleta.Name = "rbOTConservacaoCompleta";
            rbOTConservacaoCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTConservacaoCompleta.TabIndex = 18;
            rbOTConservacaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoNaoEnviar
            // 
            rbOTConservacaoNaoEnviar.AutoSize = true;
            rbOTConservacaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoNaoEnviar.Checked = true;
            rbOTConservacaoNaoEnviar.ControleNavegacao = null;
            rbOTConservacaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTConservacaoNaoEnviar.Name = "rbOTConservacaoNaoEnviar";
            rbOTConservacaoNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTConservacaoNaoEnviar.TabIndex = 17;
            rbOTConservacaoNaoEnviar.TabStop = true;
            rbOTConservacaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConservacaoAlterados
            // 
            rbOTConservacaoAlterados.AutoSize = true;
            rbOTConservacaoAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoAlterados.ControleNavegacao = null;
            rbOTConservacaoAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConservacaoAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTConservacaoAlterados.Name = "rbOTConservacaoAlterados";
            rbOTConservacaoAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTConservacaoAlterados.TabIndex = 16;
            rbOTConservacaoAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConservacaoAlterados.UseVisualStyleBackColor = true;
            // 
            // lbConservacao
            // 
            lbConservacao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbConservacao.AutoSize = true;
            lbConservacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbConservacao.Location = new System.Drawing.Point(45, 1);
            lbConservacao.Name = "lbConservacao";
            lbConservacao.Size = new System.Drawing.Size(84, 19);
            lbConservacao.TabIndex = 1;
            lbConservacao.Tag = "22024";
            lbConservacao.Text = "ConservaçãoXX";
            lbConservacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pCampoExtra1.Dock = System.Windows.Forms.DockStyle.Top;
            pCampoExtra1.Location = new System.Drawing.Point(5, 207);
            pCampoExtra1.Name = "pCampoExtra1";
            pCampoExtra1.RowCount = 1;
            pCampoExtra1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra1.Size = new System.Drawing.Size(437, 21);
            pCampoExtra1.TabIndex = 97;
            // 
            // rbOTCampoExtra1Completa
            // 
            rbOTCampoExtra1Completa.AutoSize = true;
            rbOTCampoExtra1Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Completa.ControleNavegacao = null;
            rbOTCampoExtra1Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1Completa.Location = new System.Drawing.Point(264, 4);
            rbOTCampoExtra1Completa.Name = "rbOTCampoExtra1Completa";
            rbOTCampoExtra1Completa.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra1Completa.TabIndex = 18;
            rbOTCampoExtra1Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1NaoEnviar
            // 
            rbOTCampoExtra1NaoEnviar.AutoSize = true;
            rbOTCampoExtra1NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1NaoEnviar.Checked = true;
            rbOTCampoExtra1NaoEnviar.ControleNavegacao = null;
            rbOTCampoExtra1NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1NaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTCampoExtra1NaoEnviar.Name = "rbOTCampoExtra1NaoEnviar";
            rbOTCampoExtra1NaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra1NaoEnviar.TabIndex = 17;
            rbOTCampoExtra1NaoEnviar.TabStop = true;
            rbOTCampoExtra1NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra1Alterados
            // 
            rbOTCampoExtra1Alterados.AutoSize = true;
            rbOTCampoExtra1Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Alterados.ControleNavegacao = null;
            rbOTCampoExtra1Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra1Alterados.Location = new System.Drawing.Point(351, 4);
            rbOTCampoExtra1Alterados.Name = "rbOTCampoExtra1Alterados";
            rbOTCampoExtra1Alterados.Size = new System.Drawing.Size(82, 13);
            rbOTCampoExtra1Alterados.TabIndex = 16;
            rbOTCampoExtra1Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra1Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra1
            // 
            lbCampoExtra1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbCampoExtra1.AutoSize = true;
            lbCampoExtra1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra1.Location = new System.Drawing.Point(42, 1);
            lbCampoExtra1.Name = "lbCampoExtra1";
            lbCampoExtra1.Size = new System.Drawing.Size(90, 19);
            lbCampoExtra1.TabIndex = 1;
            lbCampoExtra1.Tag = "22025";
            lbCampoExtra1.Text = "Campo Extra 1XX";
            lbCampoExtra1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pCampoExtra2.Dock = System.Windows.Forms.DockStyle.Top;
            pCampoExtra2.Location = new System.Drawing.Point(5, 186);
            pCampoExtra2.Name = "pCampoExtra2";
            pCampoExtra2.RowCount = 1;
            pCampoExtra2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pCampoExtra2.Size = new System.Drawing.Size(437, 21);
            pCampoExtra2.TabIndex = 92;
            // 
            // rbOTCampoExtra2Completa
            // 
            rbOTCampoExtra2Completa.AutoSize = true;
            rbOTCampoExtra2Completa.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Completa.ControleNavegacao = null;
            rbOTCampoExtra2Completa.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2Completa.Location = new System.Drawing.Point(264, 4);
            rbOTCampoExtra2Completa.Name = "rbOTCampoExtra2Completa";
            rbOTCampoExtra2Completa.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra2Completa.TabIndex = 18;
            rbOTCampoExtra2Completa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Completa.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2NaoEnviar
            // 
            rbOTCampoExtra2NaoEnviar.AutoSize = true;
            rbOTCampoExtra2NaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2NaoEnviar.Checked = true;
            rbOTCampoExtra2NaoEnviar.ControleNavegacao = null;
            rbOTCampoExtra2NaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2NaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTCampoExtra2NaoEnviar.Name = "rbOTCampoExtra2NaoEnviar";
            rbOTCampoExtra2NaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTCampoExtra2NaoEnviar.TabIndex = 17;
            rbOTCampoExtra2NaoEnviar.TabStop = true;
            rbOTCampoExtra2NaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2NaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTCampoExtra2Alterados
            // 
            rbOTCampoExtra2Alterados.AutoSize = true;
            rbOTCampoExtra2Alterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Alterados.ControleNavegacao = null;
            rbOTCampoExtra2Alterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTCampoExtra2Alterados.Location = new System.Drawing.Point(351, 4);
            rbOTCampoExtra2Alterados.Name = "rbOTCampoExtra2Alterados";
            rbOTCampoExtra2Alterados.Size = new System.Drawing.Size(82, 13);
            rbOTCampoExtra2Alterados.TabIndex = 16;
            rbOTCampoExtra2Alterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTCampoExtra2Alterados.UseVisualStyleBackColor = true;
            // 
            // lbCampoExtra2
            // 
            lbCampoExtra2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbCampoExtra2.AutoSize = true;
            lbCampoExtra2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCampoExtra2.Location = new System.Drawing.Point(42, 1);
            lbCampoExtra2.Name = "lbCampoExtra2";
            lbCampoExtra2.Size = new System.Drawing.Size(90, 19);
            lbCampoExtra2.TabIndex = 1;
            lbCampoExtra2.Tag = "22026";
            lbCampoExtra2.Text = "Campo Extra 2XX";
            lbCampoExtra2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pInformacaoNutricional.Dock = System.Windows.Forms.DockStyle.Top;
            pInformacaoNutricional.Location = new System.Drawing.Point(5, 165);
            pInformacaoNutricional.Name = "pInformacaoNutricional";
            pInformacaoNutricional.RowCount = 1;
            pInformacaoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pInformacaoNutricional.Size = new System.Drawing.Size(437, 21);
            pInformacaoNutricional.TabIndex = 98;
            // 
            // rbOTInfoNutricionalCompleta
            // 
            rbOTInfoNutricionalCompleta.AutoSize = true;
            rbOTInfoNutricionalCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalCompleta.ControleNavegacao = null;
            rbOTInfoNutricionalCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTInfoNutricionalCompleta.Name = "rbOTInfoNutricionalCompleta";
            rbOTInfoNutricionalCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTInfoNutricionalCompleta.TabIndex = 16;
            rbOTInfoNutricionalCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalNaoEnviar
            // 
            rbOTInfoNutricionalNaoEnviar.AutoSize = true;
            rbOTInfoNutricionalNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalNaoEnviar.Checked = true;
            rbOTInfoNutricionalNaoEnviar.ControleNavegacao = null;
            rbOTInfoNutricionalNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTInfoNutricionalNaoEnviar.Name = "rbOTInfoNutricionalNaoEnviar";
            rbOTInfoNutricionalNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTInfoNutricionalNaoEnviar.TabIndex = 15;
            rbOTInfoNutricionalNaoEnviar.TabStop = true;
            rbOTInfoNutricionalNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoNutricionalAlterados
            // 
            rbOTInfoNutricionalAlterados.AutoSize = true;
            rbOTInfoNutricionalAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalAlterados.ControleNavegacao = null;
            rbOTInfoNutricionalAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoNutricionalAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTInfoNutricionalAlterados.Name = "rbOTInfoNutricionalAlterados";
            rbOTInfoNutricionalAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTInfoNutricionalAlterados.TabIndex = 14;
            rbOTInfoNutricionalAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoNutricionalAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoNutricional
            // 
            lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbInformacaoNutricional.AutoSize = true;
            lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbInformacaoNutricional.Location = new System.Drawing.Point(23, 1);
            lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            lbInformacaoNutricional.Size = new System.Drawing.Size(127, 19);
            lbInformacaoNutricional.TabIndex = 1;
            lbInformacaoNutricional.Tag = "22020";
            lbInformacaoNutricional.Text = "Informação NutricionalXX";
            lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            pInformacaoExtra.Dock = System.Windows.Forms.DockStyle.Top;
            pInformacaoExtra.Location = new System.Drawing.Point(5, 144);
            pInformacaoExtra.Name = "pInformacaoExtra";
            pInformacaoExtra.RowCount = 1;
            pInformacaoExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pInformacaoExtra.Size = new System.Drawing.Size(437, 21);
            pInformacaoExtra.TabIndex = 103;
            // 
            // rbOTInfoExtraCompleta
            // 
            rbOTInfoExtraCompleta.AutoSize = true;
            rbOTInfoExtraCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraCompleta.ControleNavegacao = null;
            rbOTInfoExtraCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTInfoExtraCompleta.Name = "rbOTInfoExtraCompleta";
            rbOTInfoExtraCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTInfoExtraCompleta.TabIndex = 14;
            rbOTInfoExtraCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraNaoEnviar
            // 
            rbOTInfoExtraNaoEnviar.AutoSize = true;
            rbOTInfoExtraNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraNaoEnviar.Checked = true;
            rbOTInfoExtraNaoEnviar.ControleNavegacao = null;
            rbOTInfoExtraNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTInfoExtraNaoEnviar.Name = "rbOTInfoExtraNaoEnviar";
            rbOTInfoExtraNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTInfoExtraNaoEnviar.TabIndex = 13;
            rbOTInfoExtraNaoEnviar.TabStop = true;
            rbOTInfoExtraNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTInfoExtraAlterados
            // 
            rbOTInfoExtraAlterados.AutoSize = true;
            rbOTInfoExtraAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraAlterados.ControleNavegacao = null;
            rbOTInfoExtraAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTInfoExtraAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTInfoExtraAlterados.Name = "rbOTInfoExtraAlterados";
            rbOTInfoExtraAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTInfoExtraAlterados.TabIndex = 12;
            rbOTInfoExtraAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTInfoExtraAlterados.UseVisualStyleBackColor = true;
            // 
            // lbInformacaoExtra
            // 
            lbInformacaoExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbInformacaoExtra.AutoSize = true;
            lbInformacaoExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbInformacaoExtra.Location = new System.Drawing.Point(36, 1);
            lbInformacaoExtra.Name = "lbInformacaoExtra";
            lbInformacaoExtra.Size = new System.Drawing.Size(101, 19);
            lbInformacaoExtra.TabIndex = 0;
            lbInformacaoExtra.Tag = "22019";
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
            pTeclado.Dock = System.Windows.Forms.DockStyle.Top;
            pTeclado.Location = new System.Drawing.Point(5, 123);
            pTeclado.Name = "pTeclado";
            pTeclado.RowCount = 1;
            pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTeclado.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            pTeclado.Size = new System.Drawing.Size(437, 21);
            pTeclado.TabIndex = 102;
            // 
            // rbOTTecladoCompleta
            // 
            rbOTTecladoCompleta.AutoSize = true;
            rbOTTecladoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoCompleta.ControleNavegacao = null;
            rbOTTecladoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTecladoCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTTecladoCompleta.Name = "rbOTTecladoCompleta";
            rbOTTecladoCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTTecladoCompleta.TabIndex = 12;
            rbOTTecladoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTTecladoNaoEnviar
            // 
            rbOTTecladoNaoEnviar.AutoSize = true;
            rbOTTecladoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoNaoEnviar.Checked = true;
            rbOTTecladoNaoEnviar.ControleNavegacao = null;
            rbOTTecladoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTecladoNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTTecladoNaoEnviar.Name = "rbOTTecladoNaoEnviar";
            rbOTTecladoNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTTecladoNaoEnviar.TabIndex = 11;
            rbOTTecladoNaoEnviar.TabStop = true;
            rbOTTecladoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTecladoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbTeclado
            // 
            lbTeclado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbTeclado.AutoSize = true;
            lbTeclado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTeclado.Location = new System.Drawing.Point(57, 1);
            lbTeclado.Name = "lbTeclado";
            lbTeclado.Size = new System.Drawing.Size(60, 19);
            lbTeclado.TabIndex = 0;
            lbTeclado.Tag = "22018";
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
            pMensagem.Dock = System.Windows.Forms.DockStyle.Top;
            pMensagem.Location = new System.Drawing.Point(5, 102);
            pMensagem.Name = "pMensagem";
            pMensagem.RowCount = 1;
            pMensagem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pMensagem.Size = new System.Drawing.Size(437, 21);
            pMensagem.TabIndex = 101;
            // 
            // rbOTMensagemCompleta
            // 
            rbOTMensagemCompleta.AutoSize = true;
            rbOTMensagemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemCompleta.ControleNavegacao = null;
            rbOTMensagemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMensagemCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTMensagemCompleta.Name = "rbOTMensagemCompleta";
            rbOTMensagemCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTMensagemCompleta.TabIndex = 10;
            rbOTMensagemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTMensagemNaoEnviar
            // 
            rbOTMensagemNaoEnviar.AutoSize = true;
            rbOTMensagemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemNaoEnviar.Checked = true;
            rbOTMensagemNaoEnviar.ControleNavegacao = null;
            rbOTMensagemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTMensagemNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTMensagemNaoEnviar.Name = "rbOTMensagemNaoEnviar";
            rbOTMensagemNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTMensagemNaoEnviar.TabIndex = 9;
            rbOTMensagemNaoEnviar.TabStop = true;
            rbOTMensagemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTMensagemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbMensagem
            // 
            lbMensagem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbMensagem.AutoSize = true;
            lbMensagem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbMensagem.Location = new System.Drawing.Point(50, 1);
            lbMensagem.Name = "lbMensagem";
            lbMensagem.Size = new System.Drawing.Size(73, 19);
            lbMensagem.TabIndex = 0;
            lbMensagem.Tag = "22017";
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
            pTextoGenerico.Dock = System.Windows.Forms.DockStyle.Top;
            pTextoGenerico.Location = new System.Drawing.Point(5, 81);
            pTextoGenerico.Name = "pTextoGenerico";
            pTextoGenerico.RowCount = 1;
            pTextoGenerico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pTextoGenerico.Size = new System.Drawing.Size(437, 21);
            pTextoGenerico.TabIndex = 0;
            // 
            // rbOTTextoGenericoNaoEnviar
            // 
            rbOTTextoGenericoNaoEnviar.AutoSize = true;
            rbOTTextoGenericoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoNaoEnviar.Checked = true;
            rbOTTextoGenericoNaoEnviar.ControleNavegacao = null;
            rbOTTextoGenericoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTextoGenericoNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTTextoGenericoNaoEnviar.Name = "rbOTTextoGenericoNaoEnviar";
            rbOTTextoGenericoNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTTextoGenericoNaoEnviar.TabIndex = 8;
            rbOTTextoGenericoNaoEnviar.TabStop = true;
            rbOTTextoGenericoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTTextoGenericoCompleta
            // 
            rbOTTextoGenericoCompleta.AutoSize = true;
            rbOTTextoGenericoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoCompleta.ControleNavegacao = null;
            rbOTTextoGenericoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTTextoGenericoCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTTextoGenericoCompleta.Name = "rbOTTextoGenericoCompleta";
            rbOTTextoGenericoCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTTextoGenericoCompleta.TabIndex = 7;
            rbOTTextoGenericoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTTextoGenericoCompleta.UseVisualStyleBackColor = true;
            // 
            // lbTextoGenerico
            // 
            lbTextoGenerico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbTextoGenerico.AutoSize = true;
            lbTextoGenerico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbTextoGenerico.Location = new System.Drawing.Point(40, 1);
            lbTextoGenerico.Name = "lbTextoGenerico";
            lbTextoGenerico.Size = new System.Drawing.Size(94, 19);
            lbTextoGenerico.TabIndex = 0;
            lbTextoGenerico.Tag = "22016";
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
            pItem.Dock = System.Windows.Forms.DockStyle.Top;
            pItem.Location = new System.Drawing.Point(5, 60);
            pItem.Name = "pItem";
            pItem.RowCount = 1;
            pItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pItem.Size = new System.Drawing.Size(437, 21);
            pItem.TabIndex = 99;
            // 
            // rbOTItemCompleta
            // 
            rbOTItemCompleta.AutoSize = true;
            rbOTItemCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemCompleta.ControleNavegacao = null;
            rbOTItemCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTItemCompleta.Name = "rbOTItemCompleta";
            rbOTItemCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTItemCompleta.TabIndex = 8;
            rbOTItemCompleta.Tag = "";
            rbOTItemCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemCompleta.UseVisualStyleBackColor = true;
            // 
            // rbOTItemNaoEnviar
            // 
            rbOTItemNaoEnviar.AutoSize = true;
            rbOTItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemNaoEnviar.Checked = true;
            rbOTItemNaoEnviar.ControleNavegacao = null;
            rbOTItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTItemNaoEnviar.Name = "rbOTItemNaoEnviar";
            rbOTItemNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTItemNaoEnviar.TabIndex = 4;
            rbOTItemNaoEnviar.TabStop = true;
            rbOTItemNaoEnviar.Tag = "";
            rbOTItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // lbItem
            // 
            lbItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbItem.AutoSize = true;
            lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbItem.Location = new System.Drawing.Point(66, 1);
            lbItem.Name = "lbItem";
            lbItem.Size = new System.Drawing.Size(41, 19);
            lbItem.TabIndex = 1;
            lbItem.Tag = "22015";
            lbItem.Text = "ItemXX";
            lbItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTItemAlterados
            // 
            rbOTItemAlterados.AutoSize = true;
            rbOTItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemAlterados.ControleNavegacao = null;
            rbOTItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTItemAlterados.Location = new System.Drawing.Point(351, 4);
            rbOTItemAlterados.Name = "rbOTItemAlterados";
            rbOTItemAlterados.Size = new System.Drawing.Size(82, 13);
            rbOTItemAlterados.TabIndex = 5;
            rbOTItemAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTItemAlterados.UseVisualStyleBackColor = true;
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
            pConfiguracao.Dock = System.Windows.Forms.DockStyle.Top;
            pConfiguracao.Location = new System.Drawing.Point(5, 39);
            pConfiguracao.Name = "pConfiguracao";
            pConfiguracao.RowCount = 1;
            pConfiguracao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pConfiguracao.Size = new System.Drawing.Size(437, 21);
            pConfiguracao.TabIndex = 104;
            // 
            // lbConfiguracao
            // 
            lbConfiguracao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbConfiguracao.AutoSize = true;
            lbConfiguracao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbConfiguracao.Location = new System.Drawing.Point(45, 1);
            lbConfiguracao.Name = "lbConfiguracao";
            lbConfiguracao.Size = new System.Drawing.Size(84, 19);
            lbConfiguracao.TabIndex = 1;
            lbConfiguracao.Tag = "22014";
            lbConfiguracao.Text = "ConfiguraçãoXX";
            lbConfiguracao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbOTConfiguracaoNaoEnviar
            // 
            rbOTConfiguracaoNaoEnviar.AutoSize = true;
            rbOTConfiguracaoNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoNaoEnviar.Checked = true;
            rbOTConfiguracaoNaoEnviar.ControleNavegacao = null;
            rbOTConfiguracaoNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConfiguracaoNaoEnviar.Location = new System.Drawing.Point(177, 4);
            rbOTConfiguracaoNaoEnviar.Name = "rbOTConfiguracaoNaoEnviar";
            rbOTConfiguracaoNaoEnviar.Size = new System.Drawing.Size(80, 13);
            rbOTConfiguracaoNaoEnviar.TabIndex = 2;
            rbOTConfiguracaoNaoEnviar.TabStop = true;
            rbOTConfiguracaoNaoEnviar.Tag = "";
            rbOTConfiguracaoNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbOTConfiguracaoCompleta
            // 
            rbOTConfiguracaoCompleta.AutoSize = true;
            rbOTConfiguracaoCompleta.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoCompleta.ControleNavegacao = null;
            rbOTConfiguracaoCompleta.Dock = System.Windows.Forms.DockStyle.Fill;
            rbOTConfiguracaoCompleta.Location = new System.Drawing.Point(264, 4);
            rbOTConfiguracaoCompleta.Name = "rbOTConfiguracaoCompleta";
            rbOTConfiguracaoCompleta.Size = new System.Drawing.Size(80, 13);
            rbOTConfiguracaoCompleta.TabIndex = 3;
            rbOTConfiguracaoCompleta.Tag = "";
            rbOTConfiguracaoCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rbOTConfiguracaoCompleta.UseVisualStyleBackColor = true;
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
            pOpcoesTransmissao.Dock = System.Windows.Forms.DockStyle.Top;
            pOpcoesTransmissao.Location = new System.Drawing.Point(5, 18);
            pOpcoesTransmissao.Name = "pOpcoesTransmissao";
            pOpcoesTransmissao.RowCount = 1;
            pOpcoesTransmissao.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            pOpcoesTransmissao.Size = new System.Drawing.Size(437, 21);
            pOpcoesTransmissao.TabIndex = 105;
            // 
            // lbAlterado
            // 
            lbAlterado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbAlterado.AutoSize = true;
            lbAlterado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbAlterado.Location = new System.Drawing.Point(354, 1);
            lbAlterado.Name = "lbAlterado";
            lbAlterado.Size = new System.Drawing.Size(76, 19);
            lbAlterado.TabIndex = 4;
            lbAlterado.Tag = "22013";
            lbAlterado.Text = "AlteradosXX";
            lbAlterado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCompleta
            // 
            lbCompleta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbCompleta.AutoSize = true;
            lbCompleta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbCompleta.Location = new System.Drawing.Point(266, 1);
            lbCompleta.Name = "lbCompleta";
            lbCompleta.Size = new System.Drawing.Size(75, 19);
            lbCompleta.TabIndex = 3;
            lbCompleta.Tag = "22012";
            lbCompleta.Text = "CompletaXX";
            lbCompleta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNaoEnviar
            // 
            lbNaoEnviar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            lbNaoEnviar.AutoSize = true;
            lbNaoEnviar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbNaoEnviar.Location = new System.Drawing.Point(188, 1);
            lbNaoEnviar.Name = "lbNaoEnviar";
            lbNaoEnviar.Size = new System.Drawing.Size(58, 19);
            lbNaoEnviar.TabIndex = 2;
            lbNaoEnviar.Tag = "22011";
            lbNaoEnviar.Text = "Não enviarXX";
            lbNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(203, 60);
            this.gbTentativasComunicacao.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(447, 40);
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
            this.txtNumeroTentativas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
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
            this.gbSimultaneidade.Location = new System.Drawing.Point(203, 20);
            this.gbSimultaneidade.Margin = new System.Windows.Forms.Padding(6, 5, 3, 3);
            this.gbSimultaneidade.Name = "gbSimultaneidade";
            this.gbSimultaneidade.Size = new System.Drawing.Size(447, 40);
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
            // lblCompRespCarga
            // 
            this.lblCompRespCarga.AutoSize = true;
            this.lblCompRespCarga.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCompRespCarga.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompRespCarga.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblCompRespCarga.Location = new System.Drawing.Point(203, 3);
            this.lblCompRespCarga.Name = "lblCompRespCarga";
            this.lblCompRespCarga.Size = new System.Drawing.Size(278, 17);
            this.lblCompRespCarga.TabIndex = 5;
            this.lblCompRespCarga.Text = "Computador responsável pela controle: {0}";
            this.lblCompRespCarga.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnAuxiliarPosicionamento
            // 
            this.pnAuxiliarPosicionamento.Controls.Add(this.gbTipoEnvio);
            this.pnAuxiliarPosicionamento.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnAuxiliarPosicionamento.Location = new System.Drawing.Point(3, 3);
            this.pnAuxiliarPosicionamento.Name = "pnAuxiliarPosicionamento";
            this.pnAuxiliarPosicionamento.Size = new System.Drawing.Size(200, 588);
            this.pnAuxiliarPosicionamento.TabIndex = 11;
            // 
            // gbTipoEnvio
            // 
            this.gbTipoEnvio.AutoSize = true;
            this.gbTipoEnvio.Controls.Add(this.lbItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.lbxItensSelecionados);
            this.gbTipoEnvio.Controls.Add(this.panel2);
            this.gbTipoEnvio.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTipoEnvio.Location = new System.Drawing.Point(0, 0);
            this.gbTipoEnvio.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.gbTipoEnvio.Name = "gbTipoEnvio";
            this.gbTipoEnvio.Size = new System.Drawing.Size(194, 588);
            this.gbTipoEnvio.TabIndex = 9;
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
            this.lbxItensSelecionados.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbxItensSelecionados.Size = new System.Drawing.Size(170, 251);
            this.lbxItensSelecionados.TabIndex = 3;
            this.lbxItensSelecionados.Tag = "";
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
            this.panel2.Size = new System.Drawing.Size(188, 102);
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
            // tabImpressor
            // 
            this.tabImpressor.Controls.Add(this.label5);
            this.tabImpressor.Controls.Add(this.groupBox4);
            this.tabImpressor.Controls.Add(this.groupBox1);
            this.tabImpressor.Location = new System.Drawing.Point(4, 22);
            this.tabImpressor.Name = "tabImpressor";
            this.tabImpressor.Padding = new System.Windows.Forms.Padding(3);
            this.tabImpressor.Size = new System.Drawing.Size(653, 594);
            this.tabImpressor.TabIndex = 1;
            this.tabImpressor.Tag = "28030";
            this.tabImpressor.Text = "ImpressorXX";
            this.tabImpressor.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(213, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(434, 57);
            this.label5.TabIndex = 10020;
            this.label5.Tag = "28041";
            // 
            // groupBox4
            // 
            this.groupBox4.AutoSize = true;
            this.groupBox4.Controls.Add(this.tlpComanda);
            this.groupBox4.Controls.Add(this.tlpImgItem);
            this.groupBox4.Controls.Add(this.tlpIN);
            this.groupBox4.Controls.Add(this.tlpItem);
            this.groupBox4.Controls.Add(this.tlpEtiqueta);
            this.groupBox4.Controls.Add(this.tableLayoutPanel22);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(208, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.groupBox4.Size = new System.Drawing.Size(442, 154);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Tag = "22010";
            this.groupBox4.Text = "Opções de TransmissãoXX";
            // 
            // tlpComanda
            // 
            this.tlpComanda.BackColor = System.Drawing.Color.Transparent;
            this.tlpComanda.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpComanda.ColumnCount = 4;
            this.tlpComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpComanda.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpComanda.Controls.Add(this.rbIMPComandaAlterados, 3, 0);
            this.tlpComanda.Controls.Add(this.label6, 0, 0);
            this.tlpComanda.Controls.Add(this.rbIMPComandaNaoEnviar, 1, 0);
            this.tlpComanda.Controls.Add(this.rbIMPComandaEnviar, 2, 0);
            this.tlpComanda.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpComanda.Location = new System.Drawing.Point(5, 123);
            this.tlpComanda.Name = "tlpComanda";
            this.tlpComanda.RowCount = 1;
            this.tlpComanda.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpComanda.Size = new System.Drawing.Size(432, 21);
            this.tlpComanda.TabIndex = 112;
            // 
            // rbIMPComandaAlterados
            // 
            this.rbIMPComandaAlterados.AutoSize = true;
            this.rbIMPComandaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPComandaAlterados.ControleNavegacao = null;
            this.rbIMPComandaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPComandaAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbIMPComandaAlterados.Name = "rbIMPComandaAlterados";
            this.rbIMPComandaAlterados.Size = new System.Drawing.Size(81, 13);
            this.rbIMPComandaAlterados.TabIndex = 4;
            this.rbIMPComandaAlterados.Tag = "";
            this.rbIMPComandaAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPComandaAlterados.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(53, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 19);
            this.label6.TabIndex = 0;
            this.label6.Tag = "28065";
            this.label6.Text = "ComandaXX";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIMPComandaNaoEnviar
            // 
            this.rbIMPComandaNaoEnviar.AutoSize = true;
            this.rbIMPComandaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPComandaNaoEnviar.Checked = true;
            this.rbIMPComandaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPComandaNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbIMPComandaNaoEnviar.Name = "rbIMPComandaNaoEnviar";
            this.rbIMPComandaNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPComandaNaoEnviar.TabIndex = 1;
            this.rbIMPComandaNaoEnviar.TabStop = true;
            this.rbIMPComandaNaoEnviar.Text = " ";
            this.rbIMPComandaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPComandaEnviar
            // 
            this.rbIMPComandaEnviar.AutoSize = true;
            this.rbIMPComandaEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPComandaEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPComandaEnviar.Location = new System.Drawing.Point(261, 4);
            this.rbIMPComandaEnviar.Name = "rbIMPComandaEnviar";
            this.rbIMPComandaEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPComandaEnviar.TabIndex = 2;
            this.rbIMPComandaEnviar.Text = " ";
            this.rbIMPComandaEnviar.UseVisualStyleBackColor = true;
            // 
            // tlpImgItem
            // 
            this.tlpImgItem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpImgItem.ColumnCount = 4;
            this.tlpImgItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpImgItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpImgItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpImgItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpImgItem.Controls.Add(this.rbIMPImgItemEnviar, 2, 0);
            this.tlpImgItem.Controls.Add(this.rbIMPImgItemNaoEnviar, 1, 0);
            this.tlpImgItem.Controls.Add(this.rbIMPImgItemAlterados, 3, 0);
            this.tlpImgItem.Controls.Add(this.label22, 0, 0);
            this.tlpImgItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpImgItem.Location = new System.Drawing.Point(5, 102);
            this.tlpImgItem.Name = "tlpImgItem";
            this.tlpImgItem.RowCount = 1;
            this.tlpImgItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpImgItem.Size = new System.Drawing.Size(432, 21);
            this.tlpImgItem.TabIndex = 101;
            // 
            // rbIMPImgItemEnviar
            // 
            this.rbIMPImgItemEnviar.AutoSize = true;
            this.rbIMPImgItemEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPImgItemEnviar.ControleNavegacao = null;
            this.rbIMPImgItemEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPImgItemEnviar.Location = new System.Drawing.Point(261, 4);
            this.rbIMPImgItemEnviar.Name = "rbIMPImgItemEnviar";
            this.rbIMPImgItemEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPImgItemEnviar.TabIndex = 10;
            this.rbIMPImgItemEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPImgItemEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPImgItemNaoEnviar
            // 
            this.rbIMPImgItemNaoEnviar.AutoSize = true;
            this.rbIMPImgItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPImgItemNaoEnviar.Checked = true;
            this.rbIMPImgItemNaoEnviar.ControleNavegacao = null;
            this.rbIMPImgItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPImgItemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbIMPImgItemNaoEnviar.Name = "rbIMPImgItemNaoEnviar";
            this.rbIMPImgItemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPImgItemNaoEnviar.TabIndex = 9;
            this.rbIMPImgItemNaoEnviar.TabStop = true;
            this.rbIMPImgItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPImgItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPImgItemAlterados
            // 
            this.rbIMPImgItemAlterados.AutoSize = true;
            this.rbIMPImgItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPImgItemAlterados.ControleNavegacao = null;
            this.rbIMPImgItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPImgItemAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbIMPImgItemAlterados.Name = "rbIMPImgItemAlterados";
            this.rbIMPImgItemAlterados.Size = new System.Drawing.Size(81, 13);
            this.rbIMPImgItemAlterados.TabIndex = 11;
            this.rbIMPImgItemAlterados.Text = " ";
            this.rbIMPImgItemAlterados.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(38, 1);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(96, 19);
            this.label22.TabIndex = 0;
            this.label22.Tag = "18104";
            this.label22.Text = "Imagem de ItemXX";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpIN
            // 
            this.tlpIN.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpIN.ColumnCount = 4;
            this.tlpIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpIN.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpIN.Controls.Add(this.rbIMPInfoNutriAlterados, 3, 0);
            this.tlpIN.Controls.Add(this.label7, 0, 0);
            this.tlpIN.Controls.Add(this.rbIMPInfoNutriNaoEnviar, 1, 0);
            this.tlpIN.Controls.Add(this.rbIMPInfoNutriEnviar, 2, 0);
            this.tlpIN.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpIN.Location = new System.Drawing.Point(5, 81);
            this.tlpIN.Name = "tlpIN";
            this.tlpIN.RowCount = 1;
            this.tlpIN.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpIN.Size = new System.Drawing.Size(432, 21);
            this.tlpIN.TabIndex = 0;
            // 
            // rbIMPInfoNutriAlterados
            // 
            this.rbIMPInfoNutriAlterados.AutoSize = true;
            this.rbIMPInfoNutriAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriAlterados.ControleNavegacao = null;
            this.rbIMPInfoNutriAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPInfoNutriAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbIMPInfoNutriAlterados.Name = "rbIMPInfoNutriAlterados";
            this.rbIMPInfoNutriAlterados.Size = new System.Drawing.Size(81, 13);
            this.rbIMPInfoNutriAlterados.TabIndex = 10;
            this.rbIMPInfoNutriAlterados.Tag = "";
            this.rbIMPInfoNutriAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriAlterados.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(22, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 19);
            this.label7.TabIndex = 9;
            this.label7.Tag = "22020";
            this.label7.Text = "Informação NutricionalXX";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIMPInfoNutriNaoEnviar
            // 
            this.rbIMPInfoNutriNaoEnviar.AutoSize = true;
            this.rbIMPInfoNutriNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriNaoEnviar.Checked = true;
            this.rbIMPInfoNutriNaoEnviar.ControleNavegacao = null;
            this.rbIMPInfoNutriNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPInfoNutriNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbIMPInfoNutriNaoEnviar.Name = "rbIMPInfoNutriNaoEnviar";
            this.rbIMPInfoNutriNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPInfoNutriNaoEnviar.TabIndex = 8;
            this.rbIMPInfoNutriNaoEnviar.TabStop = true;
            this.rbIMPInfoNutriNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPInfoNutriEnviar
            // 
            this.rbIMPInfoNutriEnviar.AutoSize = true;
            this.rbIMPInfoNutriEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriEnviar.ControleNavegacao = null;
            this.rbIMPInfoNutriEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPInfoNutriEnviar.Location = new System.Drawing.Point(261, 4);
            this.rbIMPInfoNutriEnviar.Name = "rbIMPInfoNutriEnviar";
            this.rbIMPInfoNutriEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPInfoNutriEnviar.TabIndex = 7;
            this.rbIMPInfoNutriEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPInfoNutriEnviar.UseVisualStyleBackColor = true;
            // 
            // tlpItem
            // 
            this.tlpItem.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpItem.ColumnCount = 4;
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpItem.Controls.Add(this.rbIMPItemAlterados, 3, 0);
            this.tlpItem.Controls.Add(this.rbIMPItemEnviar, 2, 0);
            this.tlpItem.Controls.Add(this.rbIMPItemNaoEnviar, 1, 0);
            this.tlpItem.Controls.Add(this.label24, 0, 0);
            this.tlpItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpItem.Location = new System.Drawing.Point(5, 60);
            this.tlpItem.Name = "tlpItem";
            this.tlpItem.RowCount = 1;
            this.tlpItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItem.Size = new System.Drawing.Size(432, 21);
            this.tlpItem.TabIndex = 99;
            // 
            // rbIMPItemAlterados
            // 
            this.rbIMPItemAlterados.AutoSize = true;
            this.rbIMPItemAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemAlterados.ControleNavegacao = null;
            this.rbIMPItemAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPItemAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbIMPItemAlterados.Name = "rbIMPItemAlterados";
            this.rbIMPItemAlterados.Size = new System.Drawing.Size(81, 13);
            this.rbIMPItemAlterados.TabIndex = 9;
            this.rbIMPItemAlterados.Tag = "";
            this.rbIMPItemAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemAlterados.UseVisualStyleBackColor = true;
            // 
            // rbIMPItemEnviar
            // 
            this.rbIMPItemEnviar.AutoSize = true;
            this.rbIMPItemEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemEnviar.ControleNavegacao = null;
            this.rbIMPItemEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPItemEnviar.Location = new System.Drawing.Point(261, 4);
            this.rbIMPItemEnviar.Name = "rbIMPItemEnviar";
            this.rbIMPItemEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPItemEnviar.TabIndex = 8;
            this.rbIMPItemEnviar.Tag = "";
            this.rbIMPItemEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPItemNaoEnviar
            // 
            this.rbIMPItemNaoEnviar.AutoSize = true;
            this.rbIMPItemNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemNaoEnviar.Checked = true;
            this.rbIMPItemNaoEnviar.ControleNavegacao = null;
            this.rbIMPItemNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPItemNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbIMPItemNaoEnviar.Name = "rbIMPItemNaoEnviar";
            this.rbIMPItemNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPItemNaoEnviar.TabIndex = 4;
            this.rbIMPItemNaoEnviar.TabStop = true;
            this.rbIMPItemNaoEnviar.Tag = "";
            this.rbIMPItemNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPItemNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(65, 1);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 19);
            this.label24.TabIndex = 1;
            this.label24.Tag = "22015";
            this.label24.Text = "ItemXX";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpEtiqueta
            // 
            this.tlpEtiqueta.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpEtiqueta.ColumnCount = 4;
            this.tlpEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpEtiqueta.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpEtiqueta.Controls.Add(this.rbIMPEtiquetaAlterados, 3, 0);
            this.tlpEtiqueta.Controls.Add(this.label25, 0, 0);
            this.tlpEtiqueta.Controls.Add(this.rbIMPEtiquetaNaoEnviar, 1, 0);
            this.tlpEtiqueta.Controls.Add(this.rbIMPEtiquetaEnviar, 2, 0);
            this.tlpEtiqueta.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpEtiqueta.Location = new System.Drawing.Point(5, 39);
            this.tlpEtiqueta.Name = "tlpEtiqueta";
            this.tlpEtiqueta.RowCount = 1;
            this.tlpEtiqueta.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEtiqueta.Size = new System.Drawing.Size(432, 21);
            this.tlpEtiqueta.TabIndex = 104;
            // 
            // rbIMPEtiquetaAlterados
            // 
            this.rbIMPEtiquetaAlterados.AutoSize = true;
            this.rbIMPEtiquetaAlterados.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaAlterados.ControleNavegacao = null;
            this.rbIMPEtiquetaAlterados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPEtiquetaAlterados.Location = new System.Drawing.Point(347, 4);
            this.rbIMPEtiquetaAlterados.Name = "rbIMPEtiquetaAlterados";
            this.rbIMPEtiquetaAlterados.Size = new System.Drawing.Size(81, 13);
            this.rbIMPEtiquetaAlterados.TabIndex = 4;
            this.rbIMPEtiquetaAlterados.Tag = "";
            this.rbIMPEtiquetaAlterados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaAlterados.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(56, 1);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 19);
            this.label25.TabIndex = 1;
            this.label25.Tag = "6011";
            this.label25.Text = "EtiquetaXX";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbIMPEtiquetaNaoEnviar
            // 
            this.rbIMPEtiquetaNaoEnviar.AutoSize = true;
            this.rbIMPEtiquetaNaoEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaNaoEnviar.Checked = true;
            this.rbIMPEtiquetaNaoEnviar.ControleNavegacao = null;
            this.rbIMPEtiquetaNaoEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPEtiquetaNaoEnviar.Location = new System.Drawing.Point(175, 4);
            this.rbIMPEtiquetaNaoEnviar.Name = "rbIMPEtiquetaNaoEnviar";
            this.rbIMPEtiquetaNaoEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPEtiquetaNaoEnviar.TabIndex = 2;
            this.rbIMPEtiquetaNaoEnviar.TabStop = true;
            this.rbIMPEtiquetaNaoEnviar.Tag = "";
            this.rbIMPEtiquetaNaoEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaNaoEnviar.UseVisualStyleBackColor = true;
            // 
            // rbIMPEtiquetaEnviar
            // 
            this.rbIMPEtiquetaEnviar.AutoSize = true;
            this.rbIMPEtiquetaEnviar.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaEnviar.ControleNavegacao = null;
            this.rbIMPEtiquetaEnviar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbIMPEtiquetaEnviar.Location = new System.Drawing.Point(261, 4);
            this.rbIMPEtiquetaEnviar.Name = "rbIMPEtiquetaEnviar";
            this.rbIMPEtiquetaEnviar.Size = new System.Drawing.Size(79, 13);
            this.rbIMPEtiquetaEnviar.TabIndex = 3;
            this.rbIMPEtiquetaEnviar.Tag = "";
            this.rbIMPEtiquetaEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbIMPEtiquetaEnviar.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel22.ColumnCount = 4;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel22.Controls.Add(this.label27, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.label28, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.label9, 3, 0);
            this.tableLayoutPanel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel22.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 1;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel22.Size = new System.Drawing.Size(432, 21);
            this.tableLayoutPanel22.TabIndex = 105;
            // 
            // label27
            // 
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(263, 1);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(75, 19);
            this.label27.TabIndex = 3;
            this.label27.Tag = "22012";
            this.label27.Text = "CompletaXX";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(185, 1);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(58, 19);
            this.label28.TabIndex = 2;
            this.label28.Tag = "22011";
            this.label28.Text = "Não enviarXX";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(349, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 19);
            this.label9.TabIndex = 5;
            this.label9.Tag = "22013";
            this.label9.Text = "AlteradosXX";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbFormaCargaSDCard);
            this.groupBox1.Controls.Add(this.rbFormaCargaImpressor);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cbImpressorEscolhido);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(205, 588);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "";
            // 
            // rbFormaCargaSDCard
            // 
            this.rbFormaCargaSDCard.AutoSize = true;
            this.rbFormaCargaSDCard.Location = new System.Drawing.Point(12, 120);
            this.rbFormaCargaSDCard.Margin = new System.Windows.Forms.Padding(4);
            this.rbFormaCargaSDCard.Name = "rbFormaCargaSDCard";
            this.rbFormaCargaSDCard.Size = new System.Drawing.Size(119, 17);
            this.rbFormaCargaSDCard.TabIndex = 10005;
            this.rbFormaCargaSDCard.TabStop = true;
            this.rbFormaCargaSDCard.Tag = 17522;
            this.rbFormaCargaSDCard.Text = "Carga Cartão SDXX";
            this.rbFormaCargaSDCard.UseVisualStyleBackColor = true;
            this.rbFormaCargaSDCard.CheckedChanged += new System.EventHandler(this.rbFormaCargaSDCard_CheckedChanged);
            // 
            // rbFormaCargaImpressor
            // 
            this.rbFormaCargaImpressor.AutoSize = true;
            this.rbFormaCargaImpressor.Location = new System.Drawing.Point(12, 95);
            this.rbFormaCargaImpressor.Margin = new System.Windows.Forms.Padding(4);
            this.rbFormaCargaImpressor.Name = "rbFormaCargaImpressor";
            this.rbFormaCargaImpressor.Size = new System.Drawing.Size(115, 17);
            this.rbFormaCargaImpressor.TabIndex = 10004;
            this.rbFormaCargaImpressor.TabStop = true;
            this.rbFormaCargaImpressor.Tag = 17523;
            this.rbFormaCargaImpressor.Text = "Carga ImpressorXX";
            this.rbFormaCargaImpressor.UseVisualStyleBackColor = true;
            this.rbFormaCargaImpressor.CheckedChanged += new System.EventHandler(this.rbFormaCargaImpressor_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 78);
            this.label8.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(95, 13);
            this.label8.TabIndex = 10003;
            this.label8.Tag = 17524;
            this.label8.Text = "Forma de cargaXX";
            // 
            // cbImpressorEscolhido
            // 
            this.cbImpressorEscolhido.FormattingEnabled = true;
            this.cbImpressorEscolhido.Location = new System.Drawing.Point(9, 43);
            this.cbImpressorEscolhido.Name = "cbImpressorEscolhido";
            this.cbImpressorEscolhido.Size = new System.Drawing.Size(175, 21);
            this.cbImpressorEscolhido.TabIndex = 10002;
            this.cbImpressorEscolhido.SelectedIndexChanged += new System.EventHandler(this.cbImpressorEscolhido_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(128, 13);
            this.label4.TabIndex = 15;
            this.label4.Tag = "28100";
            this.label4.Text = "Impressor SelecionadoXX";
            // 
            // btnAgendamentoAttAutomatico
            // 
            this.btnAgendamentoAttAutomatico.Location = new System.Drawing.Point(3, 249);
            this.btnAgendamentoAttAutomatico.Name = "btnAgendamentoAttAutomatico";
            this.btnAgendamentoAttAutomatico.Size = new System.Drawing.Size(90, 61);
            this.btnAgendamentoAttAutomatico.TabIndex = 10;
            this.btnAgendamentoAttAutomatico.Tag = "2002248";
            this.btnAgendamentoAttAutomatico.Text = "Agendamentos atualização automáticaXX";
            this.btnAgendamentoAttAutomatico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAgendamentoAttAutomatico.UseVisualStyleBackColor = true;
            this.btnAgendamentoAttAutomatico.Click += new System.EventHandler(this.btnAgendamentoAttAutomatico_Click);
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
            this.btnConfiguraEmailAlerta.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.envelope_info_16_hot;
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
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_write_16;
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
            this.btnConsultaEstadoBalanca.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.list_16;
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
            this.btnVerificaDadosAssociados.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.templates_zoom_16;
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
            this.btnSolicitaCarga.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.asymmetric_network_next_16;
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
            // pBotoesDireita
            // 
            this.pBotoesDireita.AutoSize = true;
            this.pBotoesDireita.Controls.Add(this.btnAgendamentoAttAutomatico);
            this.pBotoesDireita.Controls.Add(this.btnDefinirComoPadrão);
            this.pBotoesDireita.Controls.Add(this.btnAcompanhar);
            this.pBotoesDireita.Controls.Add(this.btnAgendamentoCargas);
            this.pBotoesDireita.Controls.Add(this.btnConfiguraEmailAlerta);
            this.pBotoesDireita.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnConsultaEstadoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnVerificaDadosAssociados);
            this.pBotoesDireita.Controls.Add(this.btnSolicitaCarga);
            this.pBotoesDireita.Dock = System.Windows.Forms.DockStyle.Right;
            this.pBotoesDireita.Location = new System.Drawing.Point(0, 0);
            this.pBotoesDireita.Name = "pBotoesDireita";
            this.pBotoesDireita.Size = new System.Drawing.Size(97, 580);
            this.pBotoesDireita.TabIndex = 3;
            // 
            // frSolicitarCargaBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(769, 621);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new System.Drawing.Size(20, 284);
            this.Name = "frSolicitarCargaBalancas";
            this.Tag = "22000";
            this.Text = "Solicitar Carga das BalançasXX";
            this.Load += new System.EventHandler(this.frSolicitarCargaBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pBotoes.PerformLayout();
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabBalancas.ResumeLayout(false);
            this.tabBalancas.PerformLayout();
            this.gbOpcoesTrasmissao.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            pCampoExtra4.ResumeLayout(false);
            pCampoExtra4.PerformLayout();
            pCampoExtra3.ResumeLayout(false);
            pCampoExtra3.PerformLayout();
            pMidia.ResumeLayout(false);
            pMidia.PerformLayout();
            pSom.ResumeLayout(false);
            pSom.PerformLayout();
            pImagem.ResumeLayout(false);
            pImagem.PerformLayout();
            pLimparImagem.ResumeLayout(false);
            pLimparImagem.PerformLayout();
            pFornecedor.ResumeLayout(false);
            pFornecedor.PerformLayout();
            pTara.ResumeLayout(false);
            pTara.PerformLayout();
            pFracionador.ResumeLayout(false);
            pFracionador.PerformLayout();
            pConservacao.ResumeLayout(false);
            pConservacao.PerformLayout();
            pCampoExtra1.ResumeLayout(false);
            pCampoExtra1.PerformLayout();
            pCampoExtra2.ResumeLayout(false);
            pCampoExtra2.PerformLayout();
            pInformacaoNutricional.ResumeLayout(false);
            pInformacaoNutricional.PerformLayout();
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
            pConfiguracao.ResumeLayout(false);
            pConfiguracao.PerformLayout();
            pOpcoesTransmissao.ResumeLayout(false);
            pOpcoesTransmissao.PerformLayout();
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.gbSimultaneidade.ResumeLayout(false);
            this.gbSimultaneidade.PerformLayout();
            this.pnAuxiliarPosicionamento.ResumeLayout(false);
            this.pnAuxiliarPosicionamento.PerformLayout();
            this.gbTipoEnvio.ResumeLayout(false);
            this.gbTipoEnvio.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabImpressor.ResumeLayout(false);
            this.tabImpressor.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.tlpComanda.ResumeLayout(false);
            this.tlpComanda.PerformLayout();
            this.tlpImgItem.ResumeLayout(false);
            this.tlpImgItem.PerformLayout();
            this.tlpIN.ResumeLayout(false);
            this.tlpIN.PerformLayout();
            this.tlpItem.ResumeLayout(false);
            this.tlpItem.PerformLayout();
            this.tlpEtiqueta.ResumeLayout(false);
            this.tlpEtiqueta.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pBotoesDireita.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

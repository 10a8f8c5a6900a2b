namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frSolicitarAtualizacaoBalancas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pBotoesDireita = new System.Windows.Forms.Panel();
            this.btnPasta = new System.Windows.Forms.Button();
            this.btnAcompanhar = new System.Windows.Forms.Button();
            this.btnConsultaHistoricoBalanca = new System.Windows.Forms.Button();
            this.btnConsultaEstadoBalanca = new System.Windows.Forms.Button();
            this.btnSolicitaCarga = new System.Windows.Forms.Button();
            this.gbTentativasComunicacao = new System.Windows.Forms.GroupBox();
            this.txtNumeroTentativas = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.lbNumeroTentativas = new System.Windows.Forms.Label();
            this.gbSimultaneidade = new System.Windows.Forms.GroupBox();
            this.ckSimultaneidade = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.gbTipoEnvio = new System.Windows.Forms.GroupBox();
            this.rbListaBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbListaDepartamentos = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbTodasBalancas = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.btnSelecionar = new System.Windows.Forms.Button();
            this.gbItensSelecionados = new System.Windows.Forms.GroupBox();
            this.lbxItensSelecionados = new System.Windows.Forms.ListBox();
            this.gbOpcoesTrasmissaoFirmware = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbEnviarFirmwareDisplay = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbNaoEnviarFirmwareDisplay = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.rbEnviarFirmwareBalanca = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rbNaoEnviarFirmwareBalanca = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.pBotoesDireita.SuspendLayout();
            this.gbTentativasComunicacao.SuspendLayout();
            this.gbSimultaneidade.SuspendLayout();
            this.gbTipoEnvio.SuspendLayout();
            this.gbItensSelecionados.SuspendLayout();
            this.gbOpcoesTrasmissaoFirmware.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(755, 241);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.pBotoesDireita);
            this.pBotoes.Location = new System.Drawing.Point(656, 0);
            this.pBotoes.Size = new System.Drawing.Size(99, 241);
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
            this.pTraducao.Controls.Add(this.gbOpcoesTrasmissaoFirmware);
            this.pTraducao.Controls.Add(this.gbTipoEnvio);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(656, 241);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 200);
            this.pSair.Size = new System.Drawing.Size(99, 41);
            // 
            // pBotoesDireita
            // 
            this.pBotoesDireita.Controls.Add(this.btnPasta);
            this.pBotoesDireita.Controls.Add(this.btnAcompanhar);
            this.pBotoesDireita.Controls.Add(this.btnConsultaHistoricoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnConsultaEstadoBalanca);
            this.pBotoesDireita.Controls.Add(this.btnSolicitaCarga);
            this.pBotoesDireita.Location = new System.Drawing.Point(2, 2);
            this.pBotoesDireita.Name = "pBotoesDireita";
            this.pBotoesDireita.Size = new System.Drawing.Size(101, 200);
            this.pBotoesDireita.TabIndex = 3;
            // 
            // btnPasta
            // 
            this.btnPasta.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.folder;
            this.btnPasta.Location = new System.Drawing.Point(4, 131);
            this.btnPasta.Name = "btnPasta";
            this.btnPasta.Size = new System.Drawing.Size(90, 25);
            this.btnPasta.TabIndex = 9;
            this.btnPasta.Tag = "110051";
            this.btnPasta.Text = "PastaX";
            this.btnPasta.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPasta.UseVisualStyleBackColor = true;
            this.btnPasta.Click += new System.EventHandler(this.btnPasta_Click);
            // 
            // btnAcompanhar
            // 
            this.btnAcompanhar.Location = new System.Drawing.Point(3, 101);
            this.btnAcompanhar.Name = "btnAcompanhar";
            this.btnAcompanhar.Size = new System.Drawing.Size(90, 25);
            this.btnAcompanhar.TabIndex = 8;
            this.btnAcompanhar.Tag = "116707";
            this.btnAcompanhar.Text = "AcompanharX";
            this.btnAcompanhar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAcompanhar.UseVisualStyleBackColor = true;
            this.btnAcompanhar.Click += new System.EventHandler(this.btnAcompanhar_Click);
            // 
            // btnConsultaHistoricoBalanca
            // 
            this.btnConsultaHistoricoBalanca.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.templates_write_16;
            this.btnConsultaHistoricoBalanca.Location = new System.Drawing.Point(3, 70);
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
            this.btnConsultaEstadoBalanca.Location = new System.Drawing.Point(4, 41);
            this.btnConsultaEstadoBalanca.Name = "btnConsultaEstadoBalanca";
            this.btnConsultaEstadoBalanca.Size = new System.Drawing.Size(90, 25);
            this.btnConsultaEstadoBalanca.TabIndex = 3;
            this.btnConsultaEstadoBalanca.Tag = "22041";
            this.btnConsultaEstadoBalanca.Text = "StatusXX";
            this.btnConsultaEstadoBalanca.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultaEstadoBalanca.UseVisualStyleBackColor = true;
            this.btnConsultaEstadoBalanca.Click += new System.EventHandler(this.btnConsultaEstadoBalanca_Click);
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
            // gbTentativasComunicacao
            // 
            this.gbTentativasComunicacao.Controls.Add(this.txtNumeroTentativas);
            this.gbTentativasComunicacao.Controls.Add(this.lbNumeroTentativas);
            this.gbTentativasComunicacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbTentativasComunicacao.Location = new System.Drawing.Point(191, 97);
            this.gbTentativasComunicacao.Name = "gbTentativasComunicacao";
            this.gbTentativasComunicacao.Size = new System.Drawing.Size(465, 50);
            this.gbTentativasComunicacao.TabIndex = 1;
            this.gbTentativasComunicacao.TabStop = false;
            this.gbTentativasComunicacao.Tag = "22035";
            this.gbTentativasComunicacao.Text = "Tentativas de ComunicaçãoXX";
            // 
            // txtNumeroTentativas
            // 
            this.txtNumeroTentativas.ControleNavegacao = null;
            this.txtNumeroTentativas.ExpressaoRegular = "^([1-9]|[0][1-9]|10)$";
            this.txtNumeroTentativas.Location = new System.Drawing.Point(278, 15);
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
            this.lbNumeroTentativas.Location = new System.Drawing.Point(7, 18);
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
            this.gbSimultaneidade.Location = new System.Drawing.Point(191, 147);
            this.gbSimultaneidade.Name = "gbSimultaneidade";
            this.gbSimultaneidade.Size = new System.Drawing.Size(465, 50);
            this.gbSimultaneidade.TabIndex = 2;
            this.gbSimultaneidade.TabStop = false;
            this.gbSimultaneidade.Tag = "22037";
            this.gbSimultaneidade.Text = "SimultaneidadeXX";
            // 
            // ckSimultaneidade
            // 
            this.ckSimultaneidade.AutoSize = true;
            this.ckSimultaneidade.ControleNavegacao = null;
            this.ckSimultaneidade.Location = new System.Drawing.Point(10, 17);
            this.ckSimultaneidade.Name = "ckSimultaneidade";
            this.ckSimultaneidade.Size = new System.Drawing.Size(230, 17);
            this.ckSimultaneidade.TabIndex = 1;
            this.ckSimultaneidade.Tag = "22038";
            this.ckSimultaneidade.Text = "Transmissão simultânea em duas etapasXX";
            this.ckSimultaneidade.UseVisualStyleBackColor = true;
            // 
            // gbTipoEnvio
            // 
            this.gbTipoEnvio.Controls.Add(this.rbListaBalancas);
            this.gbTipoEnvio.Controls.Add(this.rbListaDepartamentos);
            this.gbTipoEnvio.Controls.Add(this.rbTodasBalancas);
            this.gbTipoEnvio.Controls.Add(this.btnSelecionar);
            this.gbTipoEnvio.Controls.Add(this.gbItensSelecionados);
            this.gbTipoEnvio.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbTipoEnvio.Location = new System.Drawing.Point(0, 0);
            this.gbTipoEnvio.Name = "gbTipoEnvio";
            this.gbTipoEnvio.Size = new System.Drawing.Size(191, 241);
            this.gbTipoEnvio.TabIndex = 4;
            this.gbTipoEnvio.TabStop = false;
            this.gbTipoEnvio.Tag = "22001";
            this.gbTipoEnvio.Text = "Tipo de EnvioXX";
            // 
            // rbListaBalancas
            // 
            this.rbListaBalancas.AutoSize = true;
            this.rbListaBalancas.ControleNavegacao = null;
            this.rbListaBalancas.Location = new System.Drawing.Point(11, 64);
            this.rbListaBalancas.Name = "rbListaBalancas";
            this.rbListaBalancas.Size = new System.Drawing.Size(122, 17);
            this.rbListaBalancas.TabIndex = 12;
            this.rbListaBalancas.Tag = "22004";
            this.rbListaBalancas.Text = "Lista de balançasXX";
            this.rbListaBalancas.UseVisualStyleBackColor = true;
            this.rbListaBalancas.CheckedChanged += new System.EventHandler(this.rbListaBalancas_CheckedChanged);
            // 
            // rbListaDepartamentos
            // 
            this.rbListaDepartamentos.AutoSize = true;
            this.rbListaDepartamentos.ControleNavegacao = null;
            this.rbListaDepartamentos.Location = new System.Drawing.Point(11, 42);
            this.rbListaDepartamentos.Name = "rbListaDepartamentos";
            this.rbListaDepartamentos.Size = new System.Drawing.Size(149, 17);
            this.rbListaDepartamentos.TabIndex = 11;
            this.rbListaDepartamentos.Tag = "22003";
            this.rbListaDepartamentos.Text = "Lista de departamentosXX";
            this.rbListaDepartamentos.UseVisualStyleBackColor = true;
            this.rbListaDepartamentos.CheckedChanged += new System.EventHandler(this.rbListaDepartamentos_CheckedChanged);
            // 
            // rbTodasBalancas
            // 
            this.rbTodasBalancas.AutoSize = true;
            this.rbTodasBalancas.Checked = true;
            this.rbTodasBalancas.ControleNavegacao = null;
            this.rbTodasBalancas.Location = new System.Drawing.Point(11, 20);
            this.rbTodasBalancas.Name = "rbTodasBalancas";
            this.rbTodasBalancas.Size = new System.Drawing.Size(129, 17);
            this.rbTodasBalancas.TabIndex = 10;
            this.rbTodasBalancas.TabStop = true;
            this.rbTodasBalancas.Tag = "22002";
            this.rbTodasBalancas.Text = "Todas as balançasXX";
            this.rbTodasBalancas.UseVisualStyleBackColor = true;
            this.rbTodasBalancas.CheckedChanged += new System.EventHandler(this.rbTodasBalancas_CheckedChanged);
            // 
            // btnSelecionar
            // 
            this.btnSelecionar.Enabled = false;
            this.btnSelecionar.Location = new System.Drawing.Point(6, 86);
            this.btnSelecionar.Name = "btnSelecionar";
            this.btnSelecionar.Size = new System.Drawing.Size(179, 23);
            this.btnSelecionar.TabIndex = 5;
            this.btnSelecionar.Tag = "22007";
            this.btnSelecionar.Text = "Selecionar BalançasXX";
            this.btnSelecionar.UseVisualStyleBackColor = true;
            this.btnSelecionar.Click += new System.EventHandler(this.btnSelecionar_Click);
            // 
            // gbItensSelecionados
            // 
            this.gbItensSelecionados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbItensSelecionados.Controls.Add(this.lbxItensSelecionados);
            this.gbItensSelecionados.Location = new System.Drawing.Point(6, 113);
            this.gbItensSelecionados.Name = "gbItensSelecionados";
            this.gbItensSelecionados.Size = new System.Drawing.Size(179, 119);
            this.gbItensSelecionados.TabIndex = 4;
            this.gbItensSelecionados.TabStop = false;
            this.gbItensSelecionados.Tag = "22008";
            this.gbItensSelecionados.Text = "Balanças SelecionadasXX";
            // 
            // lbxItensSelecionados
            // 
            this.lbxItensSelecionados.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbxItensSelecionados.FormattingEnabled = true;
            this.lbxItensSelecionados.HorizontalScrollbar = true;
            this.lbxItensSelecionados.Location = new System.Drawing.Point(3, 21);
            this.lbxItensSelecionados.Name = "lbxItensSelecionados";
            this.lbxItensSelecionados.Size = new System.Drawing.Size(173, 95);
            this.lbxItensSelecionados.TabIndex = 0;
            this.lbxItensSelecionados.Tag = "";
            this.lbxItensSelecionados.DataSourceChanged += new System.EventHandler(this.lbxItensSelecionados_DataSourceChanged);
            // 
            // gbOpcoesTrasmissaoFirmware
            // 
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel2);
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel1);
            this.gbOpcoesTrasmissaoFirmware.Controls.Add(this.tableLayoutPanel7);
            this.gbOpcoesTrasmissaoFirmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOpcoesTrasmissaoFirmware.Location = new System.Drawing.Point(191, 0);
            this.gbOpcoesTrasmissaoFirmware.Name = "gbOpcoesTrasmissaoFirmware";
            this.gbOpcoesTrasmissaoFirmware.Size = new System.Drawing.Size(465, 97);
            this.gbOpcoesTrasmissaoFirmware.TabIndex = 5;
            this.gbOpcoesTrasmissaoFirmware.TabStop = false;
            this.gbOpcoesTrasmissaoFirmware.Tag = "22010";
            this.gbOpcoesTrasmissaoFirmware.Text = "Opções de TransmissãoXX";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Controls.Add(this.rbEnviarFirmwareDisplay, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.rbNaoEnviarFirmwareDisplay, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 60);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel2.TabIndex = 106;
            // 
            // rbEnviarFirmwareDisplay
            // 
            this.rbEnviarFirmwareDisplay.AutoSize = true;
            this.rbEnviarFirmwareDisplay.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareDisplay.ControleNavegacao = null;
            this.rbEnviarFirmwareDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbEnviarFirmwareDisplay.Location = new System.Drawing.Point(337, 4);
            this.rbEnviarFirmwareDisplay.Name = "rbEnviarFirmwareDisplay";
            this.rbEnviarFirmwareDisplay.Size = new System.Drawing.Size(105, 13);
            this.rbEnviarFirmwareDisplay.TabIndex = 8;
            this.rbEnviarFirmwareDisplay.Tag = "";
            this.rbEnviarFirmwareDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareDisplay.UseVisualStyleBackColor = true;
            this.rbEnviarFirmwareDisplay.CheckedChanged += new System.EventHandler(this.rbEnviarFirmwareDisplay_CheckedChanged);
            // 
            // rbNaoEnviarFirmwareDisplay
            // 
            this.rbNaoEnviarFirmwareDisplay.AutoSize = true;
            this.rbNaoEnviarFirmwareDisplay.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareDisplay.Checked = true;
            this.rbNaoEnviarFirmwareDisplay.ControleNavegacao = null;
            this.rbNaoEnviarFirmwareDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbNaoEnviarFirmwareDisplay.Location = new System.Drawing.Point(226, 4);
            this.rbNaoEnviarFirmwareDisplay.Name = "rbNaoEnviarFirmwareDisplay";
            this.rbNaoEnviarFirmwareDisplay.Size = new System.Drawing.Size(104, 13);
            this.rbNaoEnviarFirmwareDisplay.TabIndex = 4;
            this.rbNaoEnviarFirmwareDisplay.TabStop = true;
            this.rbNaoEnviarFirmwareDisplay.Tag = "";
            this.rbNaoEnviarFirmwareDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareDisplay.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(54, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 19);
            this.label1.TabIndex = 1;
            this.label1.Tag = "121002";
            this.label1.Text = "Firmware do DisplayXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel1.TabIndex = 105;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(360, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 19);
            this.label2.TabIndex = 3;
            this.label2.Tag = "121003";
            this.label2.Text = "EnviarXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(235, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 19);
            this.label3.TabIndex = 2;
            this.label3.Tag = "22011";
            this.label3.Text = "Não enviarXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel7.Controls.Add(this.rbEnviarFirmwareBalanca, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.rbNaoEnviarFirmwareBalanca, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(10, 40);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(446, 21);
            this.tableLayoutPanel7.TabIndex = 99;
            // 
            // rbEnviarFirmwareBalanca
            // 
            this.rbEnviarFirmwareBalanca.AutoSize = true;
            this.rbEnviarFirmwareBalanca.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareBalanca.ControleNavegacao = null;
            this.rbEnviarFirmwareBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbEnviarFirmwareBalanca.Location = new System.Drawing.Point(337, 4);
            this.rbEnviarFirmwareBalanca.Name = "rbEnviarFirmwareBalanca";
            this.rbEnviarFirmwareBalanca.Size = new System.Drawing.Size(105, 13);
            this.rbEnviarFirmwareBalanca.TabIndex = 8;
            this.rbEnviarFirmwareBalanca.Tag = "";
            this.rbEnviarFirmwareBalanca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbEnviarFirmwareBalanca.UseVisualStyleBackColor = true;
            this.rbEnviarFirmwareBalanca.CheckedChanged += new System.EventHandler(this.rbEnviarFirmwareBalanca_CheckedChanged);
            // 
            // rbNaoEnviarFirmwareBalanca
            // 
            this.rbNaoEnviarFirmwareBalanca.AutoSize = true;
            this.rbNaoEnviarFirmwareBalanca.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareBalanca.Checked = true;
            this.rbNaoEnviarFirmwareBalanca.ControleNavegacao = null;
            this.rbNaoEnviarFirmwareBalanca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbNaoEnviarFirmwareBalanca.Location = new System.Drawing.Point(226, 4);
            this.rbNaoEnviarFirmwareBalanca.Name = "rbNaoEnviarFirmwareBalanca";
            this.rbNaoEnviarFirmwareBalanca.Size = new System.Drawing.Size(104, 13);
            this.rbNaoEnviarFirmwareBalanca.TabIndex = 4;
            this.rbNaoEnviarFirmwareBalanca.TabStop = true;
            this.rbNaoEnviarFirmwareBalanca.Tag = "";
            this.rbNaoEnviarFirmwareBalanca.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbNaoEnviarFirmwareBalanca.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(51, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 19);
            this.label9.TabIndex = 1;
            this.label9.Tag = "121001";
            this.label9.Text = "Firmware da BalançaXX";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 10;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 10;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 2;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            // 
            // frSolicitarAtualizacaoBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 241);
            this.Name = "frSolicitarAtualizacaoBalancas";
            this.Tag = "121000";
            this.Text = "Solicitar Atualização das BalançasXX";
            this.Load += new System.EventHandler(this.frSolicitarAtualizacaoBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.pBotoesDireita.ResumeLayout(false);
            this.gbTentativasComunicacao.ResumeLayout(false);
            this.gbTentativasComunicacao.PerformLayout();
            this.gbSimultaneidade.ResumeLayout(false);
            this.gbSimultaneidade.PerformLayout();
            this.gbTipoEnvio.ResumeLayout(false);
            this.gbTipoEnvio.PerformLayout();
            this.gbItensSelecionados.ResumeLayout(false);
            this.gbOpcoesTrasmissaoFirmware.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pBotoesDireita;
        private System.Windows.Forms.GroupBox gbTentativasComunicacao;
        private System.Windows.Forms.Label lbNumeroTentativas;
        private System.Windows.Forms.GroupBox gbSimultaneidade;
        private System.Windows.Forms.GroupBox gbTipoEnvio;
        private System.Windows.Forms.Button btnSelecionar;
        private System.Windows.Forms.GroupBox gbItensSelecionados;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbListaBalancas;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbListaDepartamentos;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbTodasBalancas;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckSimultaneidade;
        private System.Windows.Forms.Button btnConsultaHistoricoBalanca;
        private System.Windows.Forms.Button btnConsultaEstadoBalanca;
        private System.Windows.Forms.Button btnSolicitaCarga;
        private System.Windows.Forms.ListBox lbxItensSelecionados;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtNumeroTentativas;
        private Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.Button btnAcompanhar;
        private System.Windows.Forms.GroupBox gbOpcoesTrasmissaoFirmware;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbEnviarFirmwareBalanca;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbNaoEnviarFirmwareBalanca;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbEnviarFirmwareDisplay;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rbNaoEnviarFirmwareDisplay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPasta;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

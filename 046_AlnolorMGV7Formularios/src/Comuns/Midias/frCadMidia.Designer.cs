namespace Alnolor.MGV7.Formularios.Comuns.Midias
{
    partial class frCadMidia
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frCadMidia));
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.txtMidia = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAbreCaixaDialogo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTipoMidia = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.FOfdMidia = new System.Windows.Forms.OpenFileDialog();
            this.FmidiaNegocio = new Alnolor.MGV7.Negocio.Persistencia.MidiaNegocio();
            this.tcVisualiza = new DevExpress.XtraTab.XtraTabControl();
            this.tpAudioVideo = new DevExpress.XtraTab.XtraTabPage();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.tpImagem = new DevExpress.XtraTab.XtraTabPage();
            this.imgMidia = new System.Windows.Forms.PictureBox();
            this.ckReproduzir = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.gpPeriodoExibicao = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.flLayoutCheckBox = new System.Windows.Forms.FlowLayoutPanel();
            this.txDataFinal = new System.Windows.Forms.MaskedTextBox();
            this.txDataInicial = new System.Windows.Forms.MaskedTextBox();
            this.grpCrossSelling = new System.Windows.Forms.GroupBox();
            this.lblRecTamVideo = new System.Windows.Forms.Label();
            this.cbImagemCrossSelling = new System.Windows.Forms.ComboBox();
            this.imgMidiaCrossSelling = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcVisualiza)).BeginInit();
            this.tcVisualiza.SuspendLayout();
            this.tpAudioVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).BeginInit();
            this.tpImagem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMidia)).BeginInit();
            this.gpPeriodoExibicao.SuspendLayout();
            this.grpCrossSelling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgMidiaCrossSelling)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FmidiaNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(630, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 642);
            this.navGeral.TabIndex = 1;
            this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
            this.navGeral.OnAlteracaoEstadoNavegacao += new System.EventHandler(this.navGeral_OnAlteracaoEstadoNavegacao);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(720, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(366, 0);
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.TabIndex = 1;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.TabIndex = 0;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.lblRecTamVideo);
            this.pTraducao.Controls.Add(this.grpCrossSelling);
            this.pTraducao.Controls.Add(this.gpPeriodoExibicao);
            this.pTraducao.Controls.Add(this.ckReproduzir);
            this.pTraducao.Controls.Add(this.tcVisualiza);
            this.pTraducao.Controls.Add(this.cbTipoMidia);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.btnAbreCaixaDialogo);
            this.pTraducao.Controls.Add(this.txtMidia);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Size = new System.Drawing.Size(630, 642);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(720, 672);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 642);
            this.pContador.Size = new System.Drawing.Size(720, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCmpPesquisa.TabIndex = 0;
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(15, 29);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(94, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "";
            this.txtDescricao.Location = new System.Drawing.Point(15, 68);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(451, 20);
            this.txtDescricao.TabIndex = 5;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(488, 29);
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 10063;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(15, 11);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "14612";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(15, 52);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbDescricao.TabIndex = 4;
            this.lbDescricao.Tag = "14613";
            this.lbDescricao.Text = "DescriçãoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(485, 11);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10066;
            this.lbData.Tag = "14614";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // txtMidia
            // 
            this.txtMidia.ControleNavegacao = this.navGeral;
            this.txtMidia.ExpressaoRegular = "";
            this.txtMidia.Location = new System.Drawing.Point(15, 107);
            this.txtMidia.MaxLength = 20;
            this.txtMidia.Name = "txtMidia";
            this.txtMidia.Obrigatorio = true;
            this.txtMidia.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtMidia.ProvedorValidacao = null;
            this.txtMidia.ReadOnly = true;
            this.txtMidia.Size = new System.Drawing.Size(529, 20);
            this.txtMidia.TabIndex = 7;
            this.txtMidia.TagErro = 0;
            this.txtMidia.ValidaEmTempoDeDigitacao = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "14615";
            this.label1.Text = "MídiaXX";
            // 
            // btnAbreCaixaDialogo
            // 
            this.btnAbreCaixaDialogo.Location = new System.Drawing.Point(569, 106);
            this.btnAbreCaixaDialogo.Name = "btnAbreCaixaDialogo";
            this.btnAbreCaixaDialogo.Size = new System.Drawing.Size(24, 21);
            this.btnAbreCaixaDialogo.TabIndex = 8;
            this.btnAbreCaixaDialogo.Text = "...";
            this.btnAbreCaixaDialogo.UseVisualStyleBackColor = true;
            this.btnAbreCaixaDialogo.Click += new System.EventHandler(this.btnAbreCaixaDialogo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Tag = "14601";
            this.label2.Text = "TipoXX";
            // 
            // cbTipoMidia
            // 
            this.cbTipoMidia.ControleNavegacao = this.navGeral;
            this.cbTipoMidia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoMidia.Enabled = false;
            this.cbTipoMidia.FormattingEnabled = true;
            this.cbTipoMidia.Location = new System.Drawing.Point(144, 29);
            this.cbTipoMidia.Name = "cbTipoMidia";
            this.cbTipoMidia.Obrigatorio = true;
            this.cbTipoMidia.Size = new System.Drawing.Size(323, 21);
            this.cbTipoMidia.TabIndex = 3;
            this.cbTipoMidia.ValidaMesmoInvisivelOuDisable = false;
            this.cbTipoMidia.SelectedValueChanged += new System.EventHandler(this.cbTipoMidia_SelectedValueChanged);
            // 
            // FOfdMidia
            // 
            this.FOfdMidia.Filter = "Imagem (*.bmp;*.jpg;*.jpeg)|*.bmp;*.jpg;*.jpegXX";
            this.FOfdMidia.Tag = "14619";
            this.FOfdMidia.Title = "Selecione uma mídia...XX";
            // 
            // FmidiaNegocio
            // 
            this.FmidiaNegocio.CamposCadastro = "*";
            this.FmidiaNegocio.CamposListaRegistro = "*";
            this.FmidiaNegocio.Chave = "MID_CODIGO";
            this.FmidiaNegocio.Codigo = "";
            this.FmidiaNegocio.Conexao = null;
            this.FmidiaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FmidiaNegocio.Filtro = null;
            this.FmidiaNegocio.GroupBy = null;
            this.FmidiaNegocio.IndiceAtual = "";
            this.FmidiaNegocio.Join = null;
            this.FmidiaNegocio.LogErro = null;
            this.FmidiaNegocio.MensagemErroCadastro = null;
            this.FmidiaNegocio.NomeCampoSequencial = null;
            this.FmidiaNegocio.NovoRegistro = false;
            this.FmidiaNegocio.Ordem = "MID_CODIGO";
            this.FmidiaNegocio.RealizaAuditoria = false;
            this.FmidiaNegocio.SalvarEmLote = false;
            this.FmidiaNegocio.StringConexao = null;
            this.FmidiaNegocio.Tabela = "tbMidias";
            this.FmidiaNegocio.TabelaModoSupervisao = "";
            this.FmidiaNegocio.TabelaRegistrosEmLote = null;
            this.FmidiaNegocio.TrabalharDesconectado = true;
            this.FmidiaNegocio.Transaction = null;
            this.FmidiaNegocio.UltimaExcecao = null;
            this.FmidiaNegocio.UtilizaSP = false;
            this.FmidiaNegocio.ValorCampoSequencial = 0;
            this.FmidiaNegocio.ViaWebService = false;
            // 
            // tcVisualiza
            // 
            this.tcVisualiza.Location = new System.Drawing.Point(15, 133);
            this.tcVisualiza.Name = "tcVisualiza";
            this.tcVisualiza.SelectedTabPage = this.tpAudioVideo;
            this.tcVisualiza.Size = new System.Drawing.Size(599, 289);
            this.tcVisualiza.TabIndex = 10069;
            this.tcVisualiza.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpImagem,
            this.tpAudioVideo});
            // 
            // tpAudioVideo
            // 
            this.tpAudioVideo.Controls.Add(this.axWindowsMediaPlayer);
            this.tpAudioVideo.Name = "tpAudioVideo";
            this.tpAudioVideo.Padding = new System.Windows.Forms.Padding(3);
            this.tpAudioVideo.Size = new System.Drawing.Size(593, 261);
            this.tpAudioVideo.Text = "VisualizarXX";
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer.Enabled = true;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(3, 3);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer.OcxState")));
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(587, 255);
            this.axWindowsMediaPlayer.TabIndex = 10069;
            // 
            // tpImagem
            // 
            this.tpImagem.Controls.Add(this.imgMidia);
            this.tpImagem.Name = "tpImagem";
            this.tpImagem.Padding = new System.Windows.Forms.Padding(3);
            this.tpImagem.Size = new System.Drawing.Size(593, 261);
            this.tpImagem.Text = "VisualizarXX";
            // 
            // imgMidia
            // 
            this.imgMidia.Cursor = System.Windows.Forms.Cursors.Default;
            this.imgMidia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgMidia.Location = new System.Drawing.Point(3, 3);
            this.imgMidia.Name = "imgMidia";
            this.imgMidia.Size = new System.Drawing.Size(587, 255);
            this.imgMidia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgMidia.TabIndex = 10068;
            this.imgMidia.TabStop = false;
            // 
            // ckReproduzir
            // 
            this.ckReproduzir.AutoSize = true;
            this.ckReproduzir.Location = new System.Drawing.Point(499, 68);
            this.ckReproduzir.Name = "ckReproduzir";
            this.ckReproduzir.Size = new System.Drawing.Size(91, 17);
            this.ckReproduzir.TabIndex = 2;
            this.ckReproduzir.Tag = "14623";
            this.ckReproduzir.Text = "ReproduzirXX";
            this.ckReproduzir.UseVisualStyleBackColor = true;
            this.ckReproduzir.CheckedChanged += new System.EventHandler(this.ckReproduzir_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 10071;
            this.label3.Tag = "116778";
            this.label3.Text = "Data InicialXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 10073;
            this.label4.Tag = "116779";
            this.label4.Text = "Data FinalXX";
            // 
            // gpPeriodoExibicao
            // 
            this.gpPeriodoExibicao.Controls.Add(this.label5);
            this.gpPeriodoExibicao.Controls.Add(this.flLayoutCheckBox);
            this.gpPeriodoExibicao.Controls.Add(this.txDataFinal);
            this.gpPeriodoExibicao.Controls.Add(this.txDataInicial);
            this.gpPeriodoExibicao.Controls.Add(this.label4);
            this.gpPeriodoExibicao.Controls.Add(this.label3);
            this.gpPeriodoExibicao.Location = new System.Drawing.Point(12, 528);
            this.gpPeriodoExibicao.Name = "gpPeriodoExibicao";
            this.gpPeriodoExibicao.Size = new System.Drawing.Size(599, 109);
            this.gpPeriodoExibicao.TabIndex = 10071;
            this.gpPeriodoExibicao.TabStop = false;
            this.gpPeriodoExibicao.Tag = "116780";
            this.gpPeriodoExibicao.Text = "Período de ExibiçãoXX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(123, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 10077;
            this.label5.Tag = "116781";
            this.label5.Text = "Dia(s) da SemanaXX";
            // 
            // flLayoutCheckBox
            // 
            this.flLayoutCheckBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flLayoutCheckBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flLayoutCheckBox.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flLayoutCheckBox.Location = new System.Drawing.Point(123, 35);
            this.flLayoutCheckBox.Name = "flLayoutCheckBox";
            this.flLayoutCheckBox.Size = new System.Drawing.Size(455, 67);
            this.flLayoutCheckBox.TabIndex = 10076;
            // 
            // txDataFinal
            // 
            this.txDataFinal.Location = new System.Drawing.Point(7, 80);
            this.txDataFinal.Mask = "00/00/0000";
            this.txDataFinal.Name = "txDataFinal";
            this.txDataFinal.Size = new System.Drawing.Size(88, 20);
            this.txDataFinal.TabIndex = 10075;
            this.txDataFinal.ValidatingType = typeof(System.DateTime);
            this.txDataFinal.TextChanged += new System.EventHandler(this.maskedTextBox2_TextChanged);
            // 
            // txDataInicial
            // 
            this.txDataInicial.Location = new System.Drawing.Point(6, 34);
            this.txDataInicial.Mask = "00/00/0000";
            this.txDataInicial.Name = "txDataInicial";
            this.txDataInicial.Size = new System.Drawing.Size(89, 20);
            this.txDataInicial.TabIndex = 10074;
            this.txDataInicial.ValidatingType = typeof(System.DateTime);
            this.txDataInicial.TextChanged += new System.EventHandler(this.maskedTextBox1_TextChanged);
            // 
            // grpCrossSelling
            // 
            this.grpCrossSelling.Controls.Add(this.cbImagemCrossSelling);
            this.grpCrossSelling.Controls.Add(this.imgMidiaCrossSelling);
            this.grpCrossSelling.Location = new System.Drawing.Point(19, 429);
            this.grpCrossSelling.Name = "grpCrossSelling";
            this.grpCrossSelling.Size = new System.Drawing.Size(592, 93);
            this.grpCrossSelling.TabIndex = 10072;
            this.grpCrossSelling.TabStop = false;
            this.grpCrossSelling.Text = "Imagem de cross selling";
            // 
            // lblRecTamVideo
            // 
            this.lblRecTamVideo.AutoSize = true;
            this.lblRecTamVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRecTamVideo.ForeColor = System.Drawing.Color.Red;
            this.lblRecTamVideo.Location = new System.Drawing.Point(22, 429);
            this.lblRecTamVideo.Name = "lblRecTamVideo";
            this.lblRecTamVideo.Size = new System.Drawing.Size(542, 16);
            this.lblRecTamVideo.TabIndex = 11;
            this.lblRecTamVideo.Tag = "122015";
            this.lblRecTamVideo.Text = "O tamanho recomendado do vídeo deve ser de 640 X 360, para não ocorrer distorções.XX";
            this.lblRecTamVideo.Visible = false;
            // 
            // cbImagemCrossSelling
            // 
            this.cbImagemCrossSelling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImagemCrossSelling.FormattingEnabled = true;
            this.cbImagemCrossSelling.Location = new System.Drawing.Point(6, 42);
            this.cbImagemCrossSelling.Name = "cbImagemCrossSelling";
            this.cbImagemCrossSelling.Size = new System.Drawing.Size(315, 21);
            this.cbImagemCrossSelling.TabIndex = 10;
            this.cbImagemCrossSelling.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // imgMidiaCrossSelling
            // 
            this.imgMidiaCrossSelling.Location = new System.Drawing.Point(347, 15);
            this.imgMidiaCrossSelling.Name = "imgMidiaCrossSelling";
            this.imgMidiaCrossSelling.Size = new System.Drawing.Size(136, 72);
            this.imgMidiaCrossSelling.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgMidiaCrossSelling.TabIndex = 0;
            this.imgMidiaCrossSelling.TabStop = false;
            // 
            // frCadMidia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ChaveParaPesquisa = "MID_CODIGO";
            this.ClientSize = new System.Drawing.Size(720, 721);
            this.ContaRegistros = true;
            this.Name = "frCadMidia";
            this.Tag = "14600";
            this.Text = "frCadMidia";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frCadMidia_OnPreencheDadosFormulario);
            this.Load += new System.EventHandler(this.frCadMidia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcVisualiza)).EndInit();
            this.tcVisualiza.ResumeLayout(false);
            this.tpAudioVideo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer)).EndInit();
            this.tpImagem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMidia)).EndInit();
            this.gpPeriodoExibicao.ResumeLayout(false);
            this.gpPeriodoExibicao.PerformLayout();
            this.grpCrossSelling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgMidiaCrossSelling)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtData;
        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbDescricao;
        private System.Windows.Forms.Label lbData;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtMidia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAbreCaixaDialogo;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTipoMidia;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private System.Windows.Forms.OpenFileDialog FOfdMidia;
        private Alnolor.MGV7.Negocio.Persistencia.MidiaNegocio FmidiaNegocio;
        private DevExpress.XtraTab.XtraTabControl tcVisualiza;
        private DevExpress.XtraTab.XtraTabPage tpAudioVideo;
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        private DevExpress.XtraTab.XtraTabPage tpImagem;
        private System.Windows.Forms.PictureBox imgMidia;
        private System.Windows.Forms.CheckBox ckReproduzir;
        private System.Windows.Forms.GroupBox gpPeriodoExibicao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flLayoutCheckBox;
        private System.Windows.Forms.MaskedTextBox txDataFinal;
        private System.Windows.Forms.MaskedTextBox txDataInicial;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpCrossSelling;
        private System.Windows.Forms.ComboBox cbImagemCrossSelling;
        private System.Windows.Forms.PictureBox imgMidiaCrossSelling;
        private System.Windows.Forms.Label lblRecTamVideo;
    }
}

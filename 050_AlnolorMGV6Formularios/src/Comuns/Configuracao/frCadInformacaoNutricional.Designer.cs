namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frCadInformacaoNutricional
    {
        /// <summary>
        ///     Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Limpa os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser descartados</param>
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
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.lbValorEnergetico = new System.Windows.Forms.Label();
            this.lbCarboidratos = new System.Windows.Forms.Label();
            this.lbProteinas = new System.Windows.Forms.Label();
            this.lbGordurasTotais = new System.Windows.Forms.Label();
            this.lbGordurasSaturadas = new System.Windows.Forms.Label();
            this.lbGorduraTrans = new System.Windows.Forms.Label();
            this.lbGordurasTransItalico = new System.Windows.Forms.Label();
            this.lbFibraAlimentar = new System.Windows.Forms.Label();
            this.lbSodio = new System.Windows.Forms.Label();
            this.ckNcValorEnergetico = new System.Windows.Forms.CheckBox();
            this.ckNcCarboidratos = new System.Windows.Forms.CheckBox();
            this.ckNcProteinas = new System.Windows.Forms.CheckBox();
            this.ckNcGorduraTotal = new System.Windows.Forms.CheckBox();
            this.ckNcGorduraSaturada = new System.Windows.Forms.CheckBox();
            this.ckNcGorduraTrans = new System.Windows.Forms.CheckBox();
            this.ckNcFibraAlimentar = new System.Windows.Forms.CheckBox();
            this.ckNcSodio = new System.Windows.Forms.CheckBox();
            this.lbIgual = new System.Windows.Forms.Label();
            this.txtValorDiarioSodio = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorDiarioFibraAlimentar = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorGordurasSaturadas = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorDiarioGordurasTotais = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorDiarioProteinas = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorDiarioCarboidratos = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorDiarioValorEnergetico = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorEnergeticoKJ = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtValorEnergeticoKcal = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.pPadrao = new System.Windows.Forms.TableLayoutPanel();
            this.lbFechaParenteses2 = new System.Windows.Forms.Label();
            this.lbPocao = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtData = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.txtObservacao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.pInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.txtSodio = new DevExpress.XtraEditors.TextEdit();
            this.txtFibraAlimentar = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraTrans = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraSaturada = new DevExpress.XtraEditors.TextEdit();
            this.txtGorduraTotal = new DevExpress.XtraEditors.TextEdit();
            this.pGorduraTrans = new System.Windows.Forms.Panel();
            this.txtProteinas = new DevExpress.XtraEditors.TextEdit();
            this.lbQtdPorcao = new System.Windows.Forms.Label();
            this.lbValorDiario = new System.Windows.Forms.Label();
            this.lbNaoContem = new System.Windows.Forms.Label();
            this.lbAsterisco = new System.Windows.Forms.Label();
            this.pValorEnergetico = new System.Windows.Forms.TableLayoutPanel();
            this.txtCarboidratos = new DevExpress.XtraEditors.TextEdit();
            this.pQtdPorcao = new System.Windows.Forms.TableLayoutPanel();
            this.cbDescricaoMedidaCaseira = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.cbUnidadePorcao = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.lbFechaParenteses = new System.Windows.Forms.Label();
            this.txtMedidaCaseira = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbAbreParenteses = new System.Windows.Forms.Label();
            this.txtQtdPorcao = new Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox();
            this.lbPorcao = new System.Windows.Forms.Label();
            this.cbFracaoMedidaCaseira = new Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox(this.components);
            this.pTituloInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.lbLegenda = new System.Windows.Forms.Label();
            this.btnAnvisa = new System.Windows.Forms.Button();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.FInfoNutricionalNegocio = new Alnolor.MGV6.Negocio.Persistencia.InformacaoNutricionalNegocio();
            this.label1 = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FInfoNutricionalNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Size = new System.Drawing.Size(90, 481);
            this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // btnConsultaComplexa
            // 
            this.btnConsultaComplexa.TabIndex = 27;
            // 
            // btnConsultaSimples
            // 
            this.btnConsultaSimples.Location = new System.Drawing.Point(167, 12);
            this.btnConsultaSimples.TabIndex = 26;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbDescricaoMedidaCaseira);
            this.pTraducao.Controls.Add(this.lbFechaParenteses);
            this.pTraducao.Controls.Add(this.cbUnidadePorcao);
            this.pTraducao.Controls.Add(this.txtMedidaCaseira);
            this.pTraducao.Controls.Add(this.cbFracaoMedidaCaseira);
            this.pTraducao.Controls.Add(this.pQtdPorcao);
            this.pTraducao.Controls.Add(this.lbAbreParenteses);
            this.pTraducao.Controls.Add(this.lbLegenda);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.txtQtdPorcao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbPorcao);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.pInfoNutricional);
            this.pTraducao.Controls.Add(this.pTituloInfoNutricional);
            this.pTraducao.Size = new System.Drawing.Size(508, 481);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btnAnvisa);
            this.pPrincipal.Size = new System.Drawing.Size(598, 511);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnAnvisa, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 481);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 25;
            this.txtCmpPesquisa.TagErro = 15500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(10, 8);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "15001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(107, 8);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "15002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(231, 6);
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
            // lbValorEnergetico
            // 
            this.lbValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergetico.AutoSize = true;
            this.lbValorEnergetico.Location = new System.Drawing.Point(4, 31);
            this.lbValorEnergetico.Name = "lbValorEnergetico";
            this.lbValorEnergetico.Size = new System.Drawing.Size(140, 26);
            this.lbValorEnergetico.TabIndex = 10031;
            this.lbValorEnergetico.Tag = "15009";
            this.lbValorEnergetico.Text = "Valor Energético ( kcal = kJ )XX";
            // 
            // lbCarboidratos
            // 
            this.lbCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratos.AutoSize = true;
            this.lbCarboidratos.Location = new System.Drawing.Point(4, 67);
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
            this.lbProteinas.Location = new System.Drawing.Point(4, 94);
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
            this.lbGordurasTotais.Location = new System.Drawing.Point(4, 122);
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
            this.lbGordurasSaturadas.Location = new System.Drawing.Point(4, 151);
            this.lbGordurasSaturadas.Name = "lbGordurasSaturadas";
            this.lbGordurasSaturadas.Size = new System.Drawing.Size(136, 13);
            this.lbGordurasSaturadas.TabIndex = 10031;
            this.lbGordurasSaturadas.Tag = "15013";
            this.lbGordurasSaturadas.Text = "Gorduras Saturadas ( g )XX";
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
            // lbFibraAlimentar
            // 
            this.lbFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFibraAlimentar.AutoSize = true;
            this.lbFibraAlimentar.Location = new System.Drawing.Point(4, 209);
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
            this.lbSodio.Location = new System.Drawing.Point(4, 244);
            this.lbSodio.Name = "lbSodio";
            this.lbSodio.Size = new System.Drawing.Size(77, 13);
            this.lbSodio.TabIndex = 10031;
            this.lbSodio.Tag = "15016";
            this.lbSodio.Text = "Sódio ( mg )XX";
            // 
            // ckNcValorEnergetico
            // 
            this.ckNcValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcValorEnergetico.AutoSize = true;
            this.ckNcValorEnergetico.Location = new System.Drawing.Point(184, 37);
            this.ckNcValorEnergetico.Name = "ckNcValorEnergetico";
            this.ckNcValorEnergetico.Size = new System.Drawing.Size(15, 14);
            this.ckNcValorEnergetico.TabIndex = 8;
            this.ckNcValorEnergetico.UseVisualStyleBackColor = true;
            this.ckNcValorEnergetico.CheckedChanged += new System.EventHandler(this.ckNcValorEnergetico_CheckedChanged);
            // 
            // ckNcCarboidratos
            // 
            this.ckNcCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcCarboidratos.AutoSize = true;
            this.ckNcCarboidratos.Location = new System.Drawing.Point(184, 67);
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
            this.ckNcProteinas.Location = new System.Drawing.Point(184, 94);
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
            this.ckNcGorduraTotal.Location = new System.Drawing.Point(184, 122);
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
            this.ckNcGorduraSaturada.Location = new System.Drawing.Point(184, 151);
            this.ckNcGorduraSaturada.Name = "ckNcGorduraSaturada";
            this.ckNcGorduraSaturada.Size = new System.Drawing.Size(15, 14);
            this.ckNcGorduraSaturada.TabIndex = 16;
            this.ckNcGorduraSaturada.UseVisualStyleBackColor = true;
            this.ckNcGorduraSaturada.CheckedChanged += new System.EventHandler(this.ckNcGorduraSaturada_CheckedChanged);
            // 
            // ckNcGorduraTrans
            // 
            this.ckNcGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGorduraTrans.AutoSize = true;
            this.ckNcGorduraTrans.Location = new System.Drawing.Point(184, 180);
            this.ckNcGorduraTrans.Name = "ckNcGorduraTrans";
            this.ckNcGorduraTrans.Size = new System.Drawing.Size(15, 14);
            this.ckNcGorduraTrans.TabIndex = 18;
            this.ckNcGorduraTrans.UseVisualStyleBackColor = true;
            this.ckNcGorduraTrans.CheckedChanged += new System.EventHandler(this.ckNcGorduraTrans_CheckedChanged);
            // 
            // ckNcFibraAlimentar
            // 
            this.ckNcFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcFibraAlimentar.AutoSize = true;
            this.ckNcFibraAlimentar.Location = new System.Drawing.Point(184, 209);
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
            this.ckNcSodio.Location = new System.Drawing.Point(184, 243);
            this.ckNcSodio.Name = "ckNcSodio";
            this.ckNcSodio.Size = new System.Drawing.Size(15, 14);
            this.ckNcSodio.TabIndex = 22;
            this.ckNcSodio.UseVisualStyleBackColor = true;
            this.ckNcSodio.CheckedChanged += new System.EventHandler(this.ckNcSodio_CheckedChanged);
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
            // txtValorDiarioSodio
            // 
            this.txtValorDiarioSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtValorDiarioSodio.ControleNavegacao = this.navGeral;
            this.txtValorDiarioSodio.Enabled = false;
            this.txtValorDiarioSodio.ExpressaoRegular = "^[0-9]+$";
            this.txtValorDiarioSodio.Location = new System.Drawing.Point(406, 240);
            this.txtValorDiarioSodio.Name = "txtValorDiarioSodio";
            this.txtValorDiarioSodio.Obrigatorio = false;
            this.txtValorDiarioSodio.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.txtValorDiarioFibraAlimentar.Location = new System.Drawing.Point(406, 206);
            this.txtValorDiarioFibraAlimentar.Name = "txtValorDiarioFibraAlimentar";
            this.txtValorDiarioFibraAlimentar.Obrigatorio = false;
            this.txtValorDiarioFibraAlimentar.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.txtValorGordurasSaturadas.Location = new System.Drawing.Point(406, 148);
            this.txtValorGordurasSaturadas.Name = "txtValorGordurasSaturadas";
            this.txtValorGordurasSaturadas.Obrigatorio = false;
            this.txtValorGordurasSaturadas.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.txtValorDiarioGordurasTotais.Location = new System.Drawing.Point(406, 119);
            this.txtValorDiarioGordurasTotais.Name = "txtValorDiarioGordurasTotais";
            this.txtValorDiarioGordurasTotais.Obrigatorio = false;
            this.txtValorDiarioGordurasTotais.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.txtValorDiarioProteinas.Location = new System.Drawing.Point(406, 91);
            this.txtValorDiarioProteinas.Name = "txtValorDiarioProteinas";
            this.txtValorDiarioProteinas.Obrigatorio = false;
            this.txtValorDiarioProteinas.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.txtValorDiarioCarboidratos.Location = new System.Drawing.Point(406, 64);
            this.txtValorDiarioCarboidratos.Name = "txtValorDiarioCarboidratos";
            this.txtValorDiarioCarboidratos.Obrigatorio = false;
            this.txtValorDiarioCarboidratos.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtValorDiarioCarboidratos.ProvedorValidacao = null;
            this.txtValorDiarioCarboidratos.ReadOnly = true;
            this.txtValorDiarioCarboidratos.Size = new System.Drawing.Size(50, 20);
            this.txtValorDiarioCarboidratos.TabIndex = 10044;
            this.txtValorDiarioCarboidratos.TagErro = 0;
            this.txtValorDiarioCarboidratos.Text = "0";
            this.txtValorDiarioCarboidratos.ValidaEmTempoDeDigitacao = true;
            // 
            // txtValorDiarioValorEnergetico
            // 
            this.txtValorDiarioValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtValorDiarioValorEnergetico.ControleNavegacao = this.navGeral;
            this.txtValorDiarioValorEnergetico.Enabled = false;
            this.txtValorDiarioValorEnergetico.ExpressaoRegular = "^[0-9]+$";
            this.txtValorDiarioValorEnergetico.Location = new System.Drawing.Point(406, 34);
            this.txtValorDiarioValorEnergetico.Name = "txtValorDiarioValorEnergetico";
            this.txtValorDiarioValorEnergetico.Obrigatorio = false;
            this.txtValorDiarioValorEnergetico.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtValorDiarioValorEnergetico.ProvedorValidacao = null;
            this.txtValorDiarioValorEnergetico.ReadOnly = true;
            this.txtValorDiarioValorEnergetico.Size = new System.Drawing.Size(50, 20);
            this.txtValorDiarioValorEnergetico.TabIndex = 10042;
            this.txtValorDiarioValorEnergetico.TagErro = 0;
            this.txtValorDiarioValorEnergetico.Text = "0";
            this.txtValorDiarioValorEnergetico.ValidaEmTempoDeDigitacao = true;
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
            this.txtValorEnergeticoKJ.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtValorEnergeticoKJ.ProvedorValidacao = null;
            this.txtValorEnergeticoKJ.ReadOnly = true;
            this.txtValorEnergeticoKJ.Size = new System.Drawing.Size(49, 20);
            this.txtValorEnergeticoKJ.TabIndex = 10041;
            this.txtValorEnergeticoKJ.TagErro = 0;
            this.txtValorEnergeticoKJ.Text = "0";
            this.txtValorEnergeticoKJ.ValidaEmTempoDeDigitacao = true;
            this.txtValorEnergeticoKJ.TextChanged += new System.EventHandler(this.txtValorEnergeticoKJ_TextChanged);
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
            this.txtValorEnergeticoKcal.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtValorEnergeticoKcal.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtValorEnergeticoKcal.Size = new System.Drawing.Size(50, 20);
            this.txtValorEnergeticoKcal.TabIndex = 9;
            this.txtValorEnergeticoKcal.TagErro = 15510;
            this.txtValorEnergeticoKcal.Text = "0";
            this.txtValorEnergeticoKcal.ValidaEmTempoDeDigitacao = true;
            this.txtValorEnergeticoKcal.TextChanged += new System.EventHandler(this.txtValorEnergetico_TextChanged);
            this.txtValorEnergeticoKcal.Leave += new System.EventHandler(this.txtValorEnergeticoKcal_Leave);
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
            this.txtCodigo.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(75, 20);
            this.txtCodigo.TabIndex = 1;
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
            this.txtData.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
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
            this.txtObservacao.Location = new System.Drawing.Point(234, 24);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(255, 40);
            this.txtObservacao.TabIndex = 2;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // pInfoNutricional
            // 
            this.pInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pInfoNutricional.ColumnCount = 4;
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.16327F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.81633F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.16327F));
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
            this.pInfoNutricional.Location = new System.Drawing.Point(14, 121);
            this.pInfoNutricional.Name = "pInfoNutricional";
            this.pInfoNutricional.RowCount = 9;
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.Size = new System.Drawing.Size(475, 271);
            this.pInfoNutricional.TabIndex = 10;
            // 
            // txtSodio
            // 
            this.txtSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSodio.EditValue = "0,33";
            this.txtSodio.Location = new System.Drawing.Point(278, 239);
            this.txtSodio.Name = "txtSodio";
            this.txtSodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtSodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSodio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtSodio.Properties.Mask.EditMask = "f1";
            this.txtSodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSodio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSodio.Properties.MaxLength = 6;
            this.txtSodio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSodio.Size = new System.Drawing.Size(58, 22);
            this.txtSodio.TabIndex = 10066;
            this.txtSodio.TextChanged += new System.EventHandler(this.txtSodio_TextChanged);
            this.txtSodio.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtSodio.Leave += new System.EventHandler(this.txtSodio_Leave);
            // 
            // txtFibraAlimentar
            // 
            this.txtFibraAlimentar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtFibraAlimentar.EditValue = "0,33";
            this.txtFibraAlimentar.Location = new System.Drawing.Point(278, 205);
            this.txtFibraAlimentar.Name = "txtFibraAlimentar";
            this.txtFibraAlimentar.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtFibraAlimentar.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtFibraAlimentar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtFibraAlimentar.Properties.Mask.EditMask = "f1";
            this.txtFibraAlimentar.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtFibraAlimentar.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtFibraAlimentar.Properties.MaxLength = 4;
            this.txtFibraAlimentar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFibraAlimentar.Size = new System.Drawing.Size(58, 22);
            this.txtFibraAlimentar.TabIndex = 10065;
            this.txtFibraAlimentar.TextChanged += new System.EventHandler(this.txtFibraAlimentar_TextChanged);
            this.txtFibraAlimentar.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtFibraAlimentar.Leave += new System.EventHandler(this.txtFibraAlimentar_Leave);
            // 
            // txtGorduraTrans
            // 
            this.txtGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraTrans.EditValue = "0,33";
            this.txtGorduraTrans.Location = new System.Drawing.Point(278, 176);
            this.txtGorduraTrans.Name = "txtGorduraTrans";
            this.txtGorduraTrans.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraTrans.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraTrans.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtGorduraTrans.Properties.Mask.EditMask = "f1";
            this.txtGorduraTrans.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraTrans.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraTrans.Properties.MaxLength = 4;
            this.txtGorduraTrans.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraTrans.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraTrans.TabIndex = 10064;
            this.txtGorduraTrans.TextChanged += new System.EventHandler(this.txtGorduraTrans_TextChanged);
            this.txtGorduraTrans.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtGorduraTrans.Leave += new System.EventHandler(this.txtGorduraTrans_Leave);
            // 
            // txtGorduraSaturada
            // 
            this.txtGorduraSaturada.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraSaturada.EditValue = "0,33";
            this.txtGorduraSaturada.Location = new System.Drawing.Point(278, 147);
            this.txtGorduraSaturada.Name = "txtGorduraSaturada";
            this.txtGorduraSaturada.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraSaturada.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraSaturada.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtGorduraSaturada.Properties.Mask.EditMask = "f1";
            this.txtGorduraSaturada.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraSaturada.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraSaturada.Properties.MaxLength = 4;
            this.txtGorduraSaturada.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraSaturada.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraSaturada.TabIndex = 10063;
            this.txtGorduraSaturada.TextChanged += new System.EventHandler(this.txtGorduraSaturada_TextChanged);
            this.txtGorduraSaturada.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtGorduraSaturada.Leave += new System.EventHandler(this.txtGorduraSaturada_Leave);
            // 
            // txtGorduraTotal
            // 
            this.txtGorduraTotal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGorduraTotal.EditValue = "0,33";
            this.txtGorduraTotal.Location = new System.Drawing.Point(278, 118);
            this.txtGorduraTotal.Name = "txtGorduraTotal";
            this.txtGorduraTotal.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGorduraTotal.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGorduraTotal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.txtGorduraTotal.Properties.Mask.EditMask = "f1";
            this.txtGorduraTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGorduraTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGorduraTotal.Properties.MaxLength = 4;
            this.txtGorduraTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGorduraTotal.Size = new System.Drawing.Size(58, 22);
            this.txtGorduraTotal.TabIndex = 10062;
            this.txtGorduraTotal.TextChanged += new System.EventHandler(this.txtGorduraTotal_TextChanged);
            this.txtGorduraTotal.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtGorduraTotal.Leave += new System.EventHandler(this.txtGorduraTotal_Leave);
            // 
            // pGorduraTrans
            // 
            this.pGorduraTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pGorduraTrans.Controls.Add(this.lbGordurasTransItalico);
            this.pGorduraTrans.Controls.Add(this.lbGorduraTrans);
            this.pGorduraTrans.Location = new System.Drawing.Point(1, 179);
            this.pGorduraTrans.Margin = new System.Windows.Forms.Padding(0);
            this.pGorduraTrans.Name = "pGorduraTrans";
            this.pGorduraTrans.Size = new System.Drawing.Size(143, 15);
            this.pGorduraTrans.TabIndex = 10052;
            // 
            // txtProteinas
            // 
            this.txtProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtProteinas.EditValue = "0,33";
            this.txtProteinas.Location = new System.Drawing.Point(278, 91);
            this.txtProteinas.Name = "txtProteinas";
            this.txtProteinas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtProteinas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtProteinas.Properties.Mask.EditMask = "f1";
            this.txtProteinas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtProteinas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtProteinas.Properties.MaxLength = 4;
            this.txtProteinas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtProteinas.Size = new System.Drawing.Size(58, 20);
            this.txtProteinas.TabIndex = 10061;
            this.txtProteinas.TextChanged += new System.EventHandler(this.txtProteinas_TextChanged);
            this.txtProteinas.Click += new System.EventHandler(this.txtCarboidratos_Click);
            this.txtProteinas.Leave += new System.EventHandler(this.txtProteinas_Leave);
            // 
            // lbQtdPorcao
            // 
            this.lbQtdPorcao.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQtdPorcao.AutoSize = true;
            this.lbQtdPorcao.Location = new System.Drawing.Point(242, 1);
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
            this.lbValorDiario.Location = new System.Drawing.Point(394, 1);
            this.lbValorDiario.Name = "lbValorDiario";
            this.lbValorDiario.Size = new System.Drawing.Size(73, 26);
            this.lbValorDiario.TabIndex = 10057;
            this.lbValorDiario.Tag = "15008";
            this.lbValorDiario.Text = "% Valor diário *XX";
            // 
            // lbNaoContem
            // 
            this.lbNaoContem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbNaoContem.AutoSize = true;
            this.lbNaoContem.Location = new System.Drawing.Point(163, 1);
            this.lbNaoContem.Name = "lbNaoContem";
            this.lbNaoContem.Size = new System.Drawing.Size(56, 26);
            this.lbNaoContem.TabIndex = 10058;
            this.lbNaoContem.Tag = "15006";
            this.lbNaoContem.Text = "Não contémXX";
            // 
            // lbAsterisco
            // 
            this.lbAsterisco.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbAsterisco.AutoSize = true;
            this.lbAsterisco.Location = new System.Drawing.Point(415, 180);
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
            this.pValorEnergetico.Location = new System.Drawing.Point(230, 31);
            this.pValorEnergetico.Name = "pValorEnergetico";
            this.pValorEnergetico.RowCount = 1;
            this.pValorEnergetico.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pValorEnergetico.Size = new System.Drawing.Size(154, 26);
            this.pValorEnergetico.TabIndex = 8;
            // 
            // txtCarboidratos
            // 
            this.txtCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCarboidratos.EditValue = "0,33";
            this.txtCarboidratos.Location = new System.Drawing.Point(278, 64);
            this.txtCarboidratos.Name = "txtCarboidratos";
            this.txtCarboidratos.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCarboidratos.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCarboidratos.Properties.Mask.EditMask = "f1";
            this.txtCarboidratos.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCarboidratos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCarboidratos.Properties.MaxLength = 5;
            this.txtCarboidratos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCarboidratos.Size = new System.Drawing.Size(58, 20);
            this.txtCarboidratos.TabIndex = 10060;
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
            this.pQtdPorcao.Location = new System.Drawing.Point(327, 106);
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
            this.cbDescricaoMedidaCaseira.Location = new System.Drawing.Point(335, 91);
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
            this.cbUnidadePorcao.Location = new System.Drawing.Point(117, 91);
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
            this.lbFechaParenteses.Location = new System.Drawing.Point(469, 88);
            this.lbFechaParenteses.Name = "lbFechaParenteses";
            this.lbFechaParenteses.Size = new System.Drawing.Size(14, 20);
            this.lbFechaParenteses.TabIndex = 7;
            this.lbFechaParenteses.Text = ")";
            // 
            // txtMedidaCaseira
            // 
            this.txtMedidaCaseira.ControleNavegacao = this.navGeral;
            this.txtMedidaCaseira.ExpressaoRegular = "^[0-9]+$";
            this.txtMedidaCaseira.Location = new System.Drawing.Point(180, 91);
            this.txtMedidaCaseira.MaxLength = 2;
            this.txtMedidaCaseira.Name = "txtMedidaCaseira";
            this.txtMedidaCaseira.Obrigatorio = true;
            this.txtMedidaCaseira.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtMedidaCaseira.ProvedorValidacao = null;
            this.txtMedidaCaseira.Size = new System.Drawing.Size(40, 20);
            this.txtMedidaCaseira.TabIndex = 5;
            this.txtMedidaCaseira.TagErro = 15502;
            this.txtMedidaCaseira.ValidaEmTempoDeDigitacao = true;
            // 
            // lbAbreParenteses
            // 
            this.lbAbreParenteses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAbreParenteses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAbreParenteses.Location = new System.Drawing.Point(165, 88);
            this.lbAbreParenteses.Name = "lbAbreParenteses";
            this.lbAbreParenteses.Size = new System.Drawing.Size(10, 20);
            this.lbAbreParenteses.TabIndex = 7;
            this.lbAbreParenteses.Text = "(";
            // 
            // txtQtdPorcao
            // 
            this.txtQtdPorcao.ControleNavegacao = this.navGeral;
            this.txtQtdPorcao.ExpressaoRegular = "^[0-9]+$";
            this.txtQtdPorcao.Location = new System.Drawing.Point(66, 91);
            this.txtQtdPorcao.MaxLength = 3;
            this.txtQtdPorcao.Name = "txtQtdPorcao";
            this.txtQtdPorcao.Obrigatorio = true;
            this.txtQtdPorcao.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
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
            this.lbPorcao.Location = new System.Drawing.Point(20, 95);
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
            this.cbFracaoMedidaCaseira.Location = new System.Drawing.Point(238, 91);
            this.cbFracaoMedidaCaseira.Name = "cbFracaoMedidaCaseira";
            this.cbFracaoMedidaCaseira.Obrigatorio = true;
            this.cbFracaoMedidaCaseira.Size = new System.Drawing.Size(80, 21);
            this.cbFracaoMedidaCaseira.TabIndex = 6;
            this.cbFracaoMedidaCaseira.ValidaMesmoInvisivelOuDisable = false;
            // 
            // pTituloInfoNutricional
            // 
            this.pTituloInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTituloInfoNutricional.ColumnCount = 1;
            this.pTituloInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pTituloInfoNutricional.Controls.Add(this.lbInformacaoNutricional, 0, 0);
            this.pTituloInfoNutricional.Location = new System.Drawing.Point(14, 70);
            this.pTituloInfoNutricional.Name = "pTituloInfoNutricional";
            this.pTituloInfoNutricional.RowCount = 2;
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.Size = new System.Drawing.Size(475, 52);
            this.pTituloInfoNutricional.TabIndex = 4;
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(141, 1);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(192, 13);
            this.lbInformacaoNutricional.TabIndex = 10032;
            this.lbInformacaoNutricional.Tag = "15004";
            this.lbInformacaoNutricional.Text = "INFORMAÇÃO NUTRICIONALXX";
            this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbLegenda
            // 
            this.lbLegenda.Location = new System.Drawing.Point(11, 404);
            this.lbLegenda.Name = "lbLegenda";
            this.lbLegenda.Size = new System.Drawing.Size(490, 39);
            this.lbLegenda.TabIndex = 10054;
            this.lbLegenda.Tag = "15046";
            this.lbLegenda.Text = "(*) Exibe valores diários máximos para uma dieta de 2000 kcal equivalente a 8400 kJ e as regras para o arredondamento dos nutrientes.\r\n(**) Valor diário não estabelecido.";
            // 
            // btnAnvisa
            // 
            this.btnAnvisa.Location = new System.Drawing.Point(517, 197);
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
            this.FInfoNutricionalNegocio.CamposCadastro = "*";
            this.FInfoNutricionalNegocio.CamposListaRegistro = "*";
            this.FInfoNutricionalNegocio.Carboidrato = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FInfoNutricionalNegocio.Chave = "IN_CODIGO";
            this.FInfoNutricionalNegocio.Codigo = "";
            this.FInfoNutricionalNegocio.Conexao = null;
            this.FInfoNutricionalNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FInfoNutricionalNegocio.Data = new System.DateTime(2008, 5, 19, 15, 50, 12, 215);
            this.FInfoNutricionalNegocio.FibraAlimentar = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FInfoNutricionalNegocio.Filtro = null;
            this.FInfoNutricionalNegocio.FracaoMedidaCaseira = Alnolor.MGV6.Comuns.Enums.FracaoMedidaCaseiraEnum.Padrao;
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
            this.FInfoNutricionalNegocio.ValorEnergetico = 0;
            this.FInfoNutricionalNegocio.OnCadastroVazio += new System.EventHandler(this.infoNutricionalNegocio_OnCadastroVazio);
            this.FInfoNutricionalNegocio.OnDadoAtualizado += new System.EventHandler(this.infoNutricionalNegocio_OnDadoAtualizado);
            this.FInfoNutricionalNegocio.OnErroCadastro += new System.EventHandler(this.infoNutricionalNegocio_OnErroCadastro);
            this.FInfoNutricionalNegocio.OnErroConexao += new System.EventHandler(this.infoNutricionalNegocio_OnErroConexao);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(11, 446);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 27);
            this.label1.TabIndex = 10055;
            this.label1.Tag = "15151";
            this.label1.Text = "Todos os dados aqui informados estão em conformidade com as resoluções RDC nº 359 e 360 da ANVISAXX";
            // 
            // frCadInformacaoNutricional
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 560);
            this.ContaRegistros = true;
            this.Name = "frCadInformacaoNutricional";
            this.Tag = "15000";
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
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbData;
        private Alnolor.MGV6.Negocio.Persistencia.InformacaoNutricionalNegocio FInfoNutricionalNegocio;
        private System.Windows.Forms.Label lbObservacao;
        private Alnolor.Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private System.Windows.Forms.Label lbIgual;
        private System.Windows.Forms.CheckBox ckNcSodio;
        private System.Windows.Forms.CheckBox ckNcFibraAlimentar;
        private System.Windows.Forms.CheckBox ckNcGorduraTrans;
        private System.Windows.Forms.CheckBox ckNcGorduraSaturada;
        private System.Windows.Forms.CheckBox ckNcGorduraTotal;
        private System.Windows.Forms.CheckBox ckNcProteinas;
        private System.Windows.Forms.CheckBox ckNcCarboidratos;
        private System.Windows.Forms.CheckBox ckNcValorEnergetico;
        private System.Windows.Forms.Label lbSodio;
        private System.Windows.Forms.Label lbFibraAlimentar;
        private System.Windows.Forms.Label lbGordurasTransItalico;
        private System.Windows.Forms.Label lbGorduraTrans;
        private System.Windows.Forms.Label lbGordurasSaturadas;
        private System.Windows.Forms.Label lbGordurasTotais;
        private System.Windows.Forms.Label lbProteinas;
        private System.Windows.Forms.Label lbCarboidratos;
        private System.Windows.Forms.Label lbValorEnergetico;
        private System.Windows.Forms.TableLayoutPanel pPadrao;
        private System.Windows.Forms.Label lbFechaParenteses2;
        private System.Windows.Forms.Label lbPocao;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtData;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtObservacao;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioValorEnergetico;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorEnergeticoKJ;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorEnergeticoKcal;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioCarboidratos;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioProteinas;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioGordurasTotais;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorGordurasSaturadas;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioFibraAlimentar;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtValorDiarioSodio;
        private System.Windows.Forms.TableLayoutPanel pInfoNutricional;
        private System.Windows.Forms.TableLayoutPanel pValorEnergetico;
        private System.Windows.Forms.Label lbQtdPorcao;
        private System.Windows.Forms.Label lbValorDiario;
        private System.Windows.Forms.Label lbNaoContem;
        private System.Windows.Forms.Panel pGorduraTrans;
        private System.Windows.Forms.Label lbAsterisco;
        private System.Windows.Forms.TableLayoutPanel pQtdPorcao;
        private System.Windows.Forms.TableLayoutPanel pTituloInfoNutricional;
        private System.Windows.Forms.Label lbFechaParenteses;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtMedidaCaseira;
        private System.Windows.Forms.Label lbAbreParenteses;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoTextBox txtQtdPorcao;
        private System.Windows.Forms.Label lbPorcao;
        private System.Windows.Forms.Label lbInformacaoNutricional;
        private System.Windows.Forms.Label lbLegenda;
        private System.Windows.Forms.Button btnAnvisa;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox cbUnidadePorcao;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox cbFracaoMedidaCaseira;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoComboBox cbDescricaoMedidaCaseira;
        private Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private DevExpress.XtraEditors.TextEdit txtCarboidratos;
        private DevExpress.XtraEditors.TextEdit txtProteinas;
        private DevExpress.XtraEditors.TextEdit txtGorduraTotal;
        private DevExpress.XtraEditors.TextEdit txtGorduraSaturada;
        private DevExpress.XtraEditors.TextEdit txtGorduraTrans;
        private DevExpress.XtraEditors.TextEdit txtFibraAlimentar;
        private DevExpress.XtraEditors.TextEdit txtSodio;
        private System.Windows.Forms.Label label1;
    }
}

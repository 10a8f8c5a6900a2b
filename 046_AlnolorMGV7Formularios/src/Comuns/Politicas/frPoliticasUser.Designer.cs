namespace Alnolor.MGV7.Formularios.Comuns.Politicas
{
    partial class frPoliticasUser
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frPoliticasUser));
            this.FPoliticaSegurancaUserNegocio = new Alnolor.MGV7.Negocio.Persistencia.PoliticaSegurancaUserNegocio();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBloquearConta = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTamanhoMinimoSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.txtDiasExpirarSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckRecadastramentoApos1oAcesso = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckSenhaAlfa = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckExpirarSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckCaseSensitive = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.txtDiasAviso = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckRecadastrarSenha24hs = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ckAvisarSenhaExpira = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckUtilizaHistoricoSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQtdeRecadastramento = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.lbPosicionamentoLoja = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBloquearVariacaoCaracteresSenhaAnterior = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.txtBloquearSequenciaDeCaracteres = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckBloquearVariacaoCaracteresSenhaAnterior = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckBloquearSequenciaDeCaracteres = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDeveConterCaractereMaiusculo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDeveConterCaractereNumerico = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDeveConterCaractereMinusculo = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckDeveConterCaractereEspecial = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDeveConterNumero = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckBloquearNomeDeUsuarioELogin = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.ckBloquearNomesREstritos = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos = new Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.btNomeRestrito = new System.Windows.Forms.Button();
            this.gpbCfgAcesso = new System.Windows.Forms.GroupBox();
            this.gpbCfgSenha = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearConta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTamanhoMinimoSenha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasExpirarSenha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasAviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdeRecadastramento)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearVariacaoCaracteresSenhaAnterior)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearSequenciaDeCaracteres)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeveConterNumero)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPermitirNumeroMaximoDeCaracteresRepetidos)).BeginInit();
            this.gpbCfgAcesso.SuspendLayout();
            this.gpbCfgSenha.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FPoliticaSegurancaUserNegocio;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(886, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 490);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(976, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(622, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gpbCfgSenha);
            this.pTraducao.Controls.Add(this.gpbCfgAcesso);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(886, 490);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(976, 520);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 490);
            this.pContador.Size = new System.Drawing.Size(976, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 5;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            // 
            // FPoliticaSegurancaUserNegocio
            // 
            this.FPoliticaSegurancaUserNegocio.CamposCadastro = "*";
            this.FPoliticaSegurancaUserNegocio.CamposListaRegistro = "*";
            this.FPoliticaSegurancaUserNegocio.Chave = "PSU_CODIGO";
            this.FPoliticaSegurancaUserNegocio.Codigo = "";
            this.FPoliticaSegurancaUserNegocio.Conexao = null;
            this.FPoliticaSegurancaUserNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FPoliticaSegurancaUserNegocio.Filtro = null;
            this.FPoliticaSegurancaUserNegocio.GroupBy = null;
            this.FPoliticaSegurancaUserNegocio.IndiceAtual = "";
            this.FPoliticaSegurancaUserNegocio.Join = null;
            this.FPoliticaSegurancaUserNegocio.LogErro = null;
            this.FPoliticaSegurancaUserNegocio.MensagemErroCadastro = null;
            this.FPoliticaSegurancaUserNegocio.NomeCampoSequencial = null;
            this.FPoliticaSegurancaUserNegocio.NovoRegistro = false;
            this.FPoliticaSegurancaUserNegocio.Ordem = "PSU_CODIGO";
            this.FPoliticaSegurancaUserNegocio.RealizaAuditoria = false;
            this.FPoliticaSegurancaUserNegocio.SalvarEmLote = false;
            this.FPoliticaSegurancaUserNegocio.StringConexao = null;
            this.FPoliticaSegurancaUserNegocio.Tabela = "tbPoliticaSegurancaUser";
            this.FPoliticaSegurancaUserNegocio.TabelaModoSupervisao = "";
            this.FPoliticaSegurancaUserNegocio.TabelaRegistrosEmLote = null;
            this.FPoliticaSegurancaUserNegocio.TrabalharDesconectado = true;
            this.FPoliticaSegurancaUserNegocio.Transaction = null;
            this.FPoliticaSegurancaUserNegocio.UltimaExcecao = null;
            this.FPoliticaSegurancaUserNegocio.UtilizaSP = false;
            this.FPoliticaSegurancaUserNegocio.ValorCampoSequencial = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(316, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(116, 13);
            this.label6.TabIndex = 15;
            this.label6.Tag = "115239";
            this.label6.Text = "tentativas incorretasXX";
            // 
            // txtBloquearConta
            // 
            this.txtBloquearConta.Location = new System.Drawing.Point(237, 112);
            this.txtBloquearConta.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtBloquearConta.Name = "txtBloquearConta";
            this.txtBloquearConta.Size = new System.Drawing.Size(73, 20);
            this.txtBloquearConta.TabIndex = 14;
            this.txtBloquearConta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBloquearConta.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBloquearConta.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtBloquearConta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtBloquearConta.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(174, 13);
            this.label5.TabIndex = 13;
            this.label5.Tag = "115238";
            this.label5.Text = "Bloquear conta do usuário após XX";
            // 
            // txtTamanhoMinimoSenha
            // 
            this.txtTamanhoMinimoSenha.Location = new System.Drawing.Point(237, 88);
            this.txtTamanhoMinimoSenha.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtTamanhoMinimoSenha.Name = "txtTamanhoMinimoSenha";
            this.txtTamanhoMinimoSenha.Size = new System.Drawing.Size(73, 20);
            this.txtTamanhoMinimoSenha.TabIndex = 12;
            this.txtTamanhoMinimoSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTamanhoMinimoSenha.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.txtTamanhoMinimoSenha.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtTamanhoMinimoSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtTamanhoMinimoSenha.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // txtDiasExpirarSenha
            // 
            this.txtDiasExpirarSenha.Location = new System.Drawing.Point(237, 60);
            this.txtDiasExpirarSenha.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtDiasExpirarSenha.Name = "txtDiasExpirarSenha";
            this.txtDiasExpirarSenha.Size = new System.Drawing.Size(73, 20);
            this.txtDiasExpirarSenha.TabIndex = 3;
            this.txtDiasExpirarSenha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasExpirarSenha.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtDiasExpirarSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtDiasExpirarSenha.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // ckRecadastramentoApos1oAcesso
            // 
            this.ckRecadastramentoApos1oAcesso.AutoSize = true;
            this.ckRecadastramentoApos1oAcesso.ControleNavegacao = this.navGeral;
            this.ckRecadastramentoApos1oAcesso.Location = new System.Drawing.Point(6, 18);
            this.ckRecadastramentoApos1oAcesso.Name = "ckRecadastramentoApos1oAcesso";
            this.ckRecadastramentoApos1oAcesso.Size = new System.Drawing.Size(273, 17);
            this.ckRecadastramentoApos1oAcesso.TabIndex = 19;
            this.ckRecadastramentoApos1oAcesso.Tag = "115243";
            this.ckRecadastramentoApos1oAcesso.Text = "Recadastramento da senha após primeiro acessoXX";
            this.ckRecadastramentoApos1oAcesso.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(316, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 4;
            this.label1.Tag = "115232";
            this.label1.Text = "dias de usoXX";
            // 
            // ckSenhaAlfa
            // 
            this.ckSenhaAlfa.AutoSize = true;
            this.ckSenhaAlfa.ControleNavegacao = this.navGeral;
            this.ckSenhaAlfa.Location = new System.Drawing.Point(6, 19);
            this.ckSenhaAlfa.Name = "ckSenhaAlfa";
            this.ckSenhaAlfa.Size = new System.Drawing.Size(258, 17);
            this.ckSenhaAlfa.TabIndex = 17;
            this.ckSenhaAlfa.Tag = "115242";
            this.ckSenhaAlfa.Text = "Permite cadastramento de senha alfanuméricaXX";
            this.ckSenhaAlfa.UseVisualStyleBackColor = true;
            this.ckSenhaAlfa.CheckedChanged += new System.EventHandler(this.ckSenhaAlfa_CheckedChanged);
            // 
            // ckExpirarSenha
            // 
            this.ckExpirarSenha.AutoSize = true;
            this.ckExpirarSenha.ControleNavegacao = this.navGeral;
            this.ckExpirarSenha.Location = new System.Drawing.Point(6, 60);
            this.ckExpirarSenha.Name = "ckExpirarSenha";
            this.ckExpirarSenha.Size = new System.Drawing.Size(182, 17);
            this.ckExpirarSenha.TabIndex = 2;
            this.ckExpirarSenha.Tag = "115231";
            this.ckExpirarSenha.Text = "Expirar senha do usuário apósXX";
            this.ckExpirarSenha.UseVisualStyleBackColor = true;
            this.ckExpirarSenha.CheckedChanged += new System.EventHandler(this.ckExpirarSenha_CheckedChanged);
            // 
            // ckCaseSensitive
            // 
            this.ckCaseSensitive.AutoSize = true;
            this.ckCaseSensitive.ControleNavegacao = this.navGeral;
            this.ckCaseSensitive.Location = new System.Drawing.Point(6, 41);
            this.ckCaseSensitive.Name = "ckCaseSensitive";
            this.ckCaseSensitive.Size = new System.Drawing.Size(290, 17);
            this.ckCaseSensitive.TabIndex = 18;
            this.ckCaseSensitive.Tag = "115241";
            this.ckCaseSensitive.Text = "Diferenciar entre caracteres maiúsculos e minúsculosXX";
            this.ckCaseSensitive.UseVisualStyleBackColor = true;
            this.ckCaseSensitive.CheckedChanged += new System.EventHandler(this.ckCaseSensitive_CheckedChanged);
            // 
            // txtDiasAviso
            // 
            this.txtDiasAviso.Location = new System.Drawing.Point(237, 86);
            this.txtDiasAviso.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtDiasAviso.Name = "txtDiasAviso";
            this.txtDiasAviso.Size = new System.Drawing.Size(73, 20);
            this.txtDiasAviso.TabIndex = 6;
            this.txtDiasAviso.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiasAviso.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtDiasAviso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtDiasAviso.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // ckRecadastrarSenha24hs
            // 
            this.ckRecadastrarSenha24hs.AutoSize = true;
            this.ckRecadastrarSenha24hs.ControleNavegacao = this.navGeral;
            this.ckRecadastrarSenha24hs.Location = new System.Drawing.Point(6, 65);
            this.ckRecadastrarSenha24hs.Name = "ckRecadastrarSenha24hs";
            this.ckRecadastrarSenha24hs.Size = new System.Drawing.Size(323, 17);
            this.ckRecadastrarSenha24hs.TabIndex = 16;
            this.ckRecadastrarSenha24hs.Tag = "115240";
            this.ckRecadastrarSenha24hs.Text = "Não permite o recadastramento de senha antes de 24 horasXX";
            this.ckRecadastrarSenha24hs.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 13);
            this.label2.TabIndex = 7;
            this.label2.Tag = "115234";
            this.label2.Text = "dias de antecedênciaXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(322, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 10;
            this.label4.Tag = "115236";
            this.label4.Text = "últimas senhasXX";
            // 
            // ckAvisarSenhaExpira
            // 
            this.ckAvisarSenhaExpira.AutoSize = true;
            this.ckAvisarSenhaExpira.ControleNavegacao = this.navGeral;
            this.ckAvisarSenhaExpira.Location = new System.Drawing.Point(6, 83);
            this.ckAvisarSenhaExpira.Name = "ckAvisarSenhaExpira";
            this.ckAvisarSenhaExpira.Size = new System.Drawing.Size(202, 17);
            this.ckAvisarSenhaExpira.TabIndex = 5;
            this.ckAvisarSenhaExpira.Tag = "115233";
            this.ckAvisarSenhaExpira.Text = "Avisar que a senha irá expirar comXX";
            this.ckAvisarSenhaExpira.UseVisualStyleBackColor = true;
            this.ckAvisarSenhaExpira.CheckedChanged += new System.EventHandler(this.ckExpirarSenha_CheckedChanged);
            // 
            // ckUtilizaHistoricoSenha
            // 
            this.ckUtilizaHistoricoSenha.AutoSize = true;
            this.ckUtilizaHistoricoSenha.ControleNavegacao = this.navGeral;
            this.ckUtilizaHistoricoSenha.Location = new System.Drawing.Point(6, 42);
            this.ckUtilizaHistoricoSenha.Name = "ckUtilizaHistoricoSenha";
            this.ckUtilizaHistoricoSenha.Size = new System.Drawing.Size(199, 17);
            this.ckUtilizaHistoricoSenha.TabIndex = 8;
            this.ckUtilizaHistoricoSenha.Tag = "115235";
            this.ckUtilizaHistoricoSenha.Text = "Não permite recadastramento dasXX";
            this.ckUtilizaHistoricoSenha.UseVisualStyleBackColor = true;
            this.ckUtilizaHistoricoSenha.CheckedChanged += new System.EventHandler(this.ckExpirarSenha_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 13);
            this.label3.TabIndex = 11;
            this.label3.Tag = "115237";
            this.label3.Text = "Tamanho mínimo para cadastro de senhaXX";
            // 
            // txtQtdeRecadastramento
            // 
            this.txtQtdeRecadastramento.Location = new System.Drawing.Point(237, 39);
            this.txtQtdeRecadastramento.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtQtdeRecadastramento.Name = "txtQtdeRecadastramento";
            this.txtQtdeRecadastramento.Size = new System.Drawing.Size(73, 20);
            this.txtQtdeRecadastramento.TabIndex = 9;
            this.txtQtdeRecadastramento.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQtdeRecadastramento.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtQtdeRecadastramento.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtQtdeRecadastramento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtQtdeRecadastramento.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(438, 29);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(107, 20);
            this.txtDataAlteracao.TabIndex = 10095;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(435, 13);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10096;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // lbPosicionamentoLoja
            // 
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(99, 13);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(69, 13);
            this.lbPosicionamentoLoja.TabIndex = 10094;
            this.lbPosicionamentoLoja.Tag = "4005";
            this.lbPosicionamentoLoja.Text = "DescriçãoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 29);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(99, 29);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(320, 20);
            this.txtDescricao.TabIndex = 1;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 13);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10093;
            this.lbCodigo.Tag = "2001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtBloquearVariacaoCaracteresSenhaAnterior);
            this.groupBox2.Controls.Add(this.txtBloquearSequenciaDeCaracteres);
            this.groupBox2.Controls.Add(this.ckBloquearVariacaoCaracteresSenhaAnterior);
            this.groupBox2.Controls.Add(this.ckBloquearSequenciaDeCaracteres);
            this.groupBox2.Location = new System.Drawing.Point(423, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 113);
            this.groupBox2.TabIndex = 10098;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "116946";
            this.groupBox2.Text = "Sequências previsíveisXX";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(249, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(154, 13);
            this.label10.TabIndex = 25;
            this.label10.Tag = "116950";
            this.label10.Text = "caractere(s) da última senhaXX";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(249, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 24;
            this.label9.Tag = "116951";
            this.label9.Text = "caractere(s)XX";
            // 
            // txtBloquearVariacaoCaracteresSenhaAnterior
            // 
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Location = new System.Drawing.Point(170, 39);
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Name = "txtBloquearVariacaoCaracteresSenhaAnterior";
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Size = new System.Drawing.Size(73, 20);
            this.txtBloquearVariacaoCaracteresSenhaAnterior.TabIndex = 23;
            this.txtBloquearVariacaoCaracteresSenhaAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtBloquearVariacaoCaracteresSenhaAnterior.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtBloquearVariacaoCaracteresSenhaAnterior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtBloquearVariacaoCaracteresSenhaAnterior.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // txtBloquearSequenciaDeCaracteres
            // 
            this.txtBloquearSequenciaDeCaracteres.Location = new System.Drawing.Point(170, 14);
            this.txtBloquearSequenciaDeCaracteres.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtBloquearSequenciaDeCaracteres.Name = "txtBloquearSequenciaDeCaracteres";
            this.txtBloquearSequenciaDeCaracteres.Size = new System.Drawing.Size(73, 20);
            this.txtBloquearSequenciaDeCaracteres.TabIndex = 22;
            this.txtBloquearSequenciaDeCaracteres.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBloquearSequenciaDeCaracteres.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.txtBloquearSequenciaDeCaracteres.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtBloquearSequenciaDeCaracteres.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtBloquearSequenciaDeCaracteres.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // ckBloquearVariacaoCaracteresSenhaAnterior
            // 
            this.ckBloquearVariacaoCaracteresSenhaAnterior.AutoSize = true;
            this.ckBloquearVariacaoCaracteresSenhaAnterior.ControleNavegacao = this.navGeral;
            this.ckBloquearVariacaoCaracteresSenhaAnterior.Location = new System.Drawing.Point(6, 42);
            this.ckBloquearVariacaoCaracteresSenhaAnterior.Name = "ckBloquearVariacaoCaracteresSenhaAnterior";
            this.ckBloquearVariacaoCaracteresSenhaAnterior.Size = new System.Drawing.Size(141, 17);
            this.ckBloquearVariacaoCaracteresSenhaAnterior.TabIndex = 21;
            this.ckBloquearVariacaoCaracteresSenhaAnterior.Tag = "116940";
            this.ckBloquearVariacaoCaracteresSenhaAnterior.Text = "Bloquear variação deXX";
            this.ckBloquearVariacaoCaracteresSenhaAnterior.UseVisualStyleBackColor = true;
            this.ckBloquearVariacaoCaracteresSenhaAnterior.CheckedChanged += new System.EventHandler(this.ckBloquearVariacaoCaracteresSenhaAnterior_CheckedChanged);
            // 
            // ckBloquearSequenciaDeCaracteres
            // 
            this.ckBloquearSequenciaDeCaracteres.AutoSize = true;
            this.ckBloquearSequenciaDeCaracteres.ControleNavegacao = this.navGeral;
            this.ckBloquearSequenciaDeCaracteres.Location = new System.Drawing.Point(6, 19);
            this.ckBloquearSequenciaDeCaracteres.Name = "ckBloquearSequenciaDeCaracteres";
            this.ckBloquearSequenciaDeCaracteres.Size = new System.Drawing.Size(149, 17);
            this.ckBloquearSequenciaDeCaracteres.TabIndex = 20;
            this.ckBloquearSequenciaDeCaracteres.Tag = "116939";
            this.ckBloquearSequenciaDeCaracteres.Text = "Bloquear sequência deXX";
            this.ckBloquearSequenciaDeCaracteres.UseVisualStyleBackColor = true;
            this.ckBloquearSequenciaDeCaracteres.CheckedChanged += new System.EventHandler(this.ckBloquearSequenciaDeCaracteres_CheckedChanged);
            // 
            // ckDeveConterCaractereMaiusculo
            // 
            this.ckDeveConterCaractereMaiusculo.AutoSize = true;
            this.ckDeveConterCaractereMaiusculo.ControleNavegacao = this.navGeral;
            this.ckDeveConterCaractereMaiusculo.Location = new System.Drawing.Point(6, 19);
            this.ckDeveConterCaractereMaiusculo.Name = "ckDeveConterCaractereMaiusculo";
            this.ckDeveConterCaractereMaiusculo.Size = new System.Drawing.Size(207, 17);
            this.ckDeveConterCaractereMaiusculo.TabIndex = 20;
            this.ckDeveConterCaractereMaiusculo.Tag = "116933";
            this.ckDeveConterCaractereMaiusculo.Text = "Deve conter caracteres maiúsculosXX";
            this.ckDeveConterCaractereMaiusculo.UseVisualStyleBackColor = true;
            // 
            // ckDeveConterCaractereNumerico
            // 
            this.ckDeveConterCaractereNumerico.AutoSize = true;
            this.ckDeveConterCaractereNumerico.ControleNavegacao = this.navGeral;
            this.ckDeveConterCaractereNumerico.Location = new System.Drawing.Point(6, 65);
            this.ckDeveConterCaractereNumerico.Name = "ckDeveConterCaractereNumerico";
            this.ckDeveConterCaractereNumerico.Size = new System.Drawing.Size(142, 17);
            this.ckDeveConterCaractereNumerico.TabIndex = 22;
            this.ckDeveConterCaractereNumerico.Tag = "116935";
            this.ckDeveConterCaractereNumerico.Text = "Deve conter númerosXX";
            this.ckDeveConterCaractereNumerico.UseVisualStyleBackColor = true;
            this.ckDeveConterCaractereNumerico.CheckedChanged += new System.EventHandler(this.ckDeveConterCaractereNumerico_CheckedChanged);
            // 
            // ckDeveConterCaractereMinusculo
            // 
            this.ckDeveConterCaractereMinusculo.AutoSize = true;
            this.ckDeveConterCaractereMinusculo.ControleNavegacao = this.navGeral;
            this.ckDeveConterCaractereMinusculo.Location = new System.Drawing.Point(6, 42);
            this.ckDeveConterCaractereMinusculo.Name = "ckDeveConterCaractereMinusculo";
            this.ckDeveConterCaractereMinusculo.Size = new System.Drawing.Size(207, 17);
            this.ckDeveConterCaractereMinusculo.TabIndex = 21;
            this.ckDeveConterCaractereMinusculo.Tag = "116934";
            this.ckDeveConterCaractereMinusculo.Text = "Deve conter caracteres minúsculosXX";
            this.ckDeveConterCaractereMinusculo.UseVisualStyleBackColor = true;
            // 
            // ckDeveConterCaractereEspecial
            // 
            this.ckDeveConterCaractereEspecial.AutoSize = true;
            this.ckDeveConterCaractereEspecial.ControleNavegacao = this.navGeral;
            this.ckDeveConterCaractereEspecial.Location = new System.Drawing.Point(6, 88);
            this.ckDeveConterCaractereEspecial.Name = "ckDeveConterCaractereEspecial";
            this.ckDeveConterCaractereEspecial.Size = new System.Drawing.Size(199, 17);
            this.ckDeveConterCaractereEspecial.TabIndex = 23;
            this.ckDeveConterCaractereEspecial.Tag = "116936";
            this.ckDeveConterCaractereEspecial.Text = "Deve conter caracteres especiaisXX";
            this.ckDeveConterCaractereEspecial.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckDeveConterCaractereEspecial);
            this.groupBox1.Controls.Add(this.txtDeveConterNumero);
            this.groupBox1.Controls.Add(this.ckDeveConterCaractereMinusculo);
            this.groupBox1.Controls.Add(this.ckDeveConterCaractereNumerico);
            this.groupBox1.Controls.Add(this.ckDeveConterCaractereMaiusculo);
            this.groupBox1.Location = new System.Drawing.Point(9, 116);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 113);
            this.groupBox1.TabIndex = 10097;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "116937";
            this.groupBox1.Text = "Obrigatoriedade de caracteresXX";
            // 
            // txtDeveConterNumero
            // 
            this.txtDeveConterNumero.Location = new System.Drawing.Point(228, 64);
            this.txtDeveConterNumero.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtDeveConterNumero.Name = "txtDeveConterNumero";
            this.txtDeveConterNumero.Size = new System.Drawing.Size(73, 20);
            this.txtDeveConterNumero.TabIndex = 22;
            this.txtDeveConterNumero.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeveConterNumero.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtDeveConterNumero.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtDeveConterNumero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtDeveConterNumero.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // ckBloquearNomeDeUsuarioELogin
            // 
            this.ckBloquearNomeDeUsuarioELogin.AutoSize = true;
            this.ckBloquearNomeDeUsuarioELogin.ControleNavegacao = this.navGeral;
            this.ckBloquearNomeDeUsuarioELogin.Location = new System.Drawing.Point(450, 45);
            this.ckBloquearNomeDeUsuarioELogin.Name = "ckBloquearNomeDeUsuarioELogin";
            this.ckBloquearNomeDeUsuarioELogin.Size = new System.Drawing.Size(319, 17);
            this.ckBloquearNomeDeUsuarioELogin.TabIndex = 10100;
            this.ckBloquearNomeDeUsuarioELogin.Tag = "116942";
            this.ckBloquearNomeDeUsuarioELogin.Text = "Bloquear login e nome de usuário na composição da senhaXX";
            this.ckBloquearNomeDeUsuarioELogin.UseVisualStyleBackColor = true;
            // 
            // ckBloquearNomesREstritos
            // 
            this.ckBloquearNomesREstritos.AutoSize = true;
            this.ckBloquearNomesREstritos.ControleNavegacao = this.navGeral;
            this.ckBloquearNomesREstritos.Location = new System.Drawing.Point(450, 19);
            this.ckBloquearNomesREstritos.Name = "ckBloquearNomesREstritos";
            this.ckBloquearNomesREstritos.Size = new System.Drawing.Size(158, 17);
            this.ckBloquearNomesREstritos.TabIndex = 10099;
            this.ckBloquearNomesREstritos.Tag = "116941";
            this.ckBloquearNomesREstritos.Text = "Bloquear nomes restritos XX";
            this.ckBloquearNomesREstritos.UseVisualStyleBackColor = true;
            this.ckBloquearNomesREstritos.CheckStateChanged += new System.EventHandler(this.ckBloquearNomesREstritos_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtPermitirNumeroMaximoDeCaracteresRepetidos);
            this.groupBox3.Controls.Add(this.ckPermitirNumeroMaximoDeCaracteresRepetidos);
            this.groupBox3.Location = new System.Drawing.Point(10, 235);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(854, 41);
            this.groupBox3.TabIndex = 10099;
            this.groupBox3.TabStop = false;
            this.groupBox3.Tag = "116943";
            this.groupBox3.Text = "Limite máximo de caracteresXX";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(317, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(115, 13);
            this.label7.TabIndex = 23;
            this.label7.Tag = "116945";
            this.label7.Text = "caractere(s) repetido(s)";
            // 
            // txtPermitirNumeroMaximoDeCaracteresRepetidos
            // 
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Location = new System.Drawing.Point(227, 13);
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Name = "txtPermitirNumeroMaximoDeCaracteresRepetidos";
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Size = new System.Drawing.Size(73, 20);
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.TabIndex = 22;
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.ValueChanged += new System.EventHandler(this.txtDiasExpirarSenha_ValueChanged);
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDiasExpirarSenha_KeyPress);
            this.txtPermitirNumeroMaximoDeCaracteresRepetidos.Leave += new System.EventHandler(this.txtDiasExpirarSenha_Leave);
            // 
            // ckPermitirNumeroMaximoDeCaracteresRepetidos
            // 
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.AutoSize = true;
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.ControleNavegacao = this.navGeral;
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.Location = new System.Drawing.Point(6, 19);
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.Name = "ckPermitirNumeroMaximoDeCaracteresRepetidos";
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.Size = new System.Drawing.Size(168, 17);
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.TabIndex = 20;
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.Tag = "116944";
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.Text = "Permitir número máximo de XX";
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.UseVisualStyleBackColor = true;
            this.ckPermitirNumeroMaximoDeCaracteresRepetidos.CheckedChanged += new System.EventHandler(this.ckPermitirNumeroMaximoDeCaracteresRepetidos_CheckedChanged);
            // 
            // btNomeRestrito
            // 
            this.btNomeRestrito.Image = ((System.Drawing.Image)(resources.GetObject("btNomeRestrito.Image")));
            this.btNomeRestrito.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btNomeRestrito.Location = new System.Drawing.Point(643, 19);
            this.btNomeRestrito.Name = "btNomeRestrito";
            this.btNomeRestrito.Size = new System.Drawing.Size(204, 23);
            this.btNomeRestrito.TabIndex = 10101;
            this.btNomeRestrito.Tag = "116968";
            this.btNomeRestrito.Text = "Adicionar nomes restritosxx";
            this.btNomeRestrito.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btNomeRestrito.UseVisualStyleBackColor = true;
            this.btNomeRestrito.Click += new System.EventHandler(this.btNomeRestrito_Click);
            // 
            // gpbCfgAcesso
            // 
            this.gpbCfgAcesso.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.gpbCfgAcesso.Controls.Add(this.ckExpirarSenha);
            this.gpbCfgAcesso.Controls.Add(this.ckAvisarSenhaExpira);
            this.gpbCfgAcesso.Controls.Add(this.label2);
            this.gpbCfgAcesso.Controls.Add(this.txtDiasAviso);
            this.gpbCfgAcesso.Controls.Add(this.label1);
            this.gpbCfgAcesso.Controls.Add(this.txtDiasExpirarSenha);
            this.gpbCfgAcesso.Controls.Add(this.ckCaseSensitive);
            this.gpbCfgAcesso.Controls.Add(this.label6);
            this.gpbCfgAcesso.Controls.Add(this.ckRecadastramentoApos1oAcesso);
            this.gpbCfgAcesso.Controls.Add(this.txtBloquearConta);
            this.gpbCfgAcesso.Controls.Add(this.label5);
            this.gpbCfgAcesso.Location = new System.Drawing.Point(7, 55);
            this.gpbCfgAcesso.Name = "gpbCfgAcesso";
            this.gpbCfgAcesso.Size = new System.Drawing.Size(871, 141);
            this.gpbCfgAcesso.TabIndex = 10102;
            this.gpbCfgAcesso.TabStop = false;
            this.gpbCfgAcesso.Tag = "115675";
            this.gpbCfgAcesso.Text = "Configurações de AcessoXX";
            // 
            // gpbCfgSenha
            // 
            this.gpbCfgSenha.Controls.Add(this.label3);
            this.gpbCfgSenha.Controls.Add(this.txtQtdeRecadastramento);
            this.gpbCfgSenha.Controls.Add(this.txtTamanhoMinimoSenha);
            this.gpbCfgSenha.Controls.Add(this.ckUtilizaHistoricoSenha);
            this.gpbCfgSenha.Controls.Add(this.groupBox3);
            this.gpbCfgSenha.Controls.Add(this.label4);
            this.gpbCfgSenha.Controls.Add(this.btNomeRestrito);
            this.gpbCfgSenha.Controls.Add(this.ckRecadastrarSenha24hs);
            this.gpbCfgSenha.Controls.Add(this.groupBox2);
            this.gpbCfgSenha.Controls.Add(this.ckBloquearNomeDeUsuarioELogin);
            this.gpbCfgSenha.Controls.Add(this.groupBox1);
            this.gpbCfgSenha.Controls.Add(this.ckBloquearNomesREstritos);
            this.gpbCfgSenha.Controls.Add(this.ckSenhaAlfa);
            this.gpbCfgSenha.Location = new System.Drawing.Point(7, 202);
            this.gpbCfgSenha.Name = "gpbCfgSenha";
            this.gpbCfgSenha.Size = new System.Drawing.Size(871, 283);
            this.gpbCfgSenha.TabIndex = 10103;
            this.gpbCfgSenha.TabStop = false;
            this.gpbCfgSenha.Tag = "115676";
            this.gpbCfgSenha.Text = "Configurações de SenhaXX";
            // 
            // frPoliticasUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(976, 569);
            this.ContaRegistros = true;
            this.Name = "frPoliticasUser";
            this.Tag = "115230";
            this.Text = "Políticas de Segurança do UsuárioXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frPoliticasUser_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearConta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTamanhoMinimoSenha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasExpirarSenha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiasAviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtdeRecadastramento)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearVariacaoCaracteresSenhaAnterior)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBloquearSequenciaDeCaracteres)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeveConterNumero)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPermitirNumeroMaximoDeCaracteresRepetidos)).EndInit();
            this.gpbCfgAcesso.ResumeLayout(false);
            this.gpbCfgAcesso.PerformLayout();
            this.gpbCfgSenha.ResumeLayout(false);
            this.gpbCfgSenha.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public Alnolor.MGV7.Negocio.Persistencia.PoliticaSegurancaUserNegocio FPoliticaSegurancaUserNegocio;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtTamanhoMinimoSenha;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtDiasExpirarSenha;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckRecadastramentoApos1oAcesso;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckSenhaAlfa;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckExpirarSenha;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckCaseSensitive;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckRecadastrarSenha24hs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckAvisarSenhaExpira;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckUtilizaHistoricoSenha;
        private System.Windows.Forms.Label label3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtQtdeRecadastramento;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtDiasAviso;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private System.Windows.Forms.Label lbPosicionamentoLoja;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.Label lbCodigo;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtBloquearConta;
        private System.Windows.Forms.GroupBox groupBox2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtBloquearSequenciaDeCaracteres;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckBloquearVariacaoCaracteresSenhaAnterior;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckBloquearSequenciaDeCaracteres;
        private System.Windows.Forms.GroupBox groupBox1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckDeveConterCaractereEspecial;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckDeveConterCaractereMinusculo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckDeveConterCaractereNumerico;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckDeveConterCaractereMaiusculo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckBloquearNomeDeUsuarioELogin;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckBloquearNomesREstritos;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtBloquearVariacaoCaracteresSenhaAnterior;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtPermitirNumeroMaximoDeCaracteresRepetidos;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox ckPermitirNumeroMaximoDeCaracteresRepetidos;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoNumericUpDown txtDeveConterNumero;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btNomeRestrito;
        private System.Windows.Forms.GroupBox gpbCfgSenha;
        private System.Windows.Forms.GroupBox gpbCfgAcesso;
    }
}

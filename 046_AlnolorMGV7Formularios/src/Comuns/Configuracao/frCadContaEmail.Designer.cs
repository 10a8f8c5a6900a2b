namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadContaEmail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.FContaEmailNegocio = new Alnolor.MGV7.Negocio.Persistencia.ContaEmailNegocio(Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz());
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.gbDadosUsuario = new System.Windows.Forms.GroupBox();
            this.txtDominio = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSenha = new System.Windows.Forms.Label();
            this.lbConta = new System.Windows.Forms.Label();
            this.txtSenhaUsuario = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtContaUsuario = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtEmailRemetente = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbServidorEmail = new System.Windows.Forms.Label();
            this.txtServidorEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDestinatarios = new System.Windows.Forms.Label();
            this.lbRemetente = new System.Windows.Forms.Label();
            this.txtEmailDestinatario = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPortaSMTP = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbAutenticacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.cbSSL = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.cbCredenciaisPadrao = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.cbNotificaEntrega = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTestarEnvio = new System.Windows.Forms.Button();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbDadosUsuario.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FContaEmailNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(541, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 377);
            this.navGeral.TabIndex = 1;
            this.navGeral.OnAlteracaoEstadoNavegacao += new System.EventHandler(this.navGeral_OnAlteracaoEstadoNavegacao);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(631, 49);
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(277, 0);
            this.pOrganizaBotoes.TabIndex = 2;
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
            this.pTraducao.Controls.Add(this.cbNotificaEntrega);
            this.pTraducao.Controls.Add(this.cbCredenciaisPadrao);
            this.pTraducao.Controls.Add(this.cbSSL);
            this.pTraducao.Controls.Add(this.cbAutenticacao);
            this.pTraducao.Controls.Add(this.txtPortaSMTP);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Controls.Add(this.gbDadosUsuario);
            this.pTraducao.Controls.Add(this.txtEmailRemetente);
            this.pTraducao.Controls.Add(this.lbRemetente);
            this.pTraducao.Controls.Add(this.lbServidorEmail);
            this.pTraducao.Controls.Add(this.txtServidorEmail);
            this.pTraducao.Controls.Add(this.lbDestinatarios);
            this.pTraducao.Controls.Add(this.txtEmailDestinatario);
            this.pTraducao.Size = new System.Drawing.Size(541, 347);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.panel1);
            this.pPrincipal.Size = new System.Drawing.Size(631, 377);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.panel1, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 347);
            this.pContador.Size = new System.Drawing.Size(541, 30);
            this.pContador.TabIndex = 2;
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao1;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 45500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 0;
            this.lbCodigo.Tag = "45001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(9, 35);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(50, 20);
            this.txtCodigo.TabIndex = 2;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 45500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = null;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtData.Location = new System.Drawing.Point(83, 35);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = false;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 3;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.Text = "26/5/2008 18:38:35";
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(80, 17);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 1;
            this.lbData.Tag = "45002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FContaEmailNegocio
            // 
            this.FContaEmailNegocio.Autenticacao = false;
            this.FContaEmailNegocio.CamposCadastro = "*";
            this.FContaEmailNegocio.CamposListaRegistro = "*";
            this.FContaEmailNegocio.Chave = "CNT_CODIGO";
            this.FContaEmailNegocio.Codigo = "";
            this.FContaEmailNegocio.Conexao = null;
            this.FContaEmailNegocio.ContaUsuario = "";
            this.FContaEmailNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FContaEmailNegocio.CredenciaisUsuario = false;
            this.FContaEmailNegocio.Data = new System.DateTime(2008, 5, 26, 18, 38, 35, 324);
            this.FContaEmailNegocio.Descricao = "";
            this.FContaEmailNegocio.Dominio = null;
            this.FContaEmailNegocio.EmailDestinatario = "";
            this.FContaEmailNegocio.EmailRemetente = "";
            this.FContaEmailNegocio.Filtro = null;
            this.FContaEmailNegocio.IndiceAtual = "";
            this.FContaEmailNegocio.MensagemErroCadastro = null;
            this.FContaEmailNegocio.NomeCampoSequencial = null;
            this.FContaEmailNegocio.NotificaEntrega = false;
            this.FContaEmailNegocio.NovoRegistro = false;
            this.FContaEmailNegocio.Ordem = "CNT_CODIGO";
            this.FContaEmailNegocio.PortaSMTP = 0;
            this.FContaEmailNegocio.RealizaAuditoria = false;
            this.FContaEmailNegocio.SalvarEmLote = false;
            this.FContaEmailNegocio.SenhaUsuario = "";
            this.FContaEmailNegocio.ServidorEmail = "";
            this.FContaEmailNegocio.SSL = false;
            this.FContaEmailNegocio.StringConexao = null;
            this.FContaEmailNegocio.Tabela = "tbContaEmail";
            this.FContaEmailNegocio.TabelaModoSupervisao = "";
            this.FContaEmailNegocio.TabelaRegistrosEmLote = null;
            this.FContaEmailNegocio.TrabalharDesconectado = true;
            this.FContaEmailNegocio.Transaction = null;
            this.FContaEmailNegocio.UltimaExcecao = null;
            this.FContaEmailNegocio.UtilizaSP = false;
            this.FContaEmailNegocio.ValorCampoSequencial = 0;
            this.FContaEmailNegocio.OnCadastroVazio += new System.EventHandler(this.contaEmailNegocio_OnCadastroVazio);
            this.FContaEmailNegocio.OnDadoAtualizado += new System.EventHandler(this.contaEmailNegocio_OnDadoAtualizado);
            this.FContaEmailNegocio.OnErroCadastro += new System.EventHandler(this.contaEmailNegocio_OnErroCadastro);
            this.FContaEmailNegocio.OnErroConexao += new System.EventHandler(this.contaEmailNegocio_OnErroConexao);
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(9, 81);
            this.txtDescricao.MaxLength = 100;
            this.txtDescricao.Multiline = true;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(511, 41);
            this.txtDescricao.TabIndex = 5;
            this.txtDescricao.TagErro = 45503;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(9, 63);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(69, 13);
            this.lbDescricao.TabIndex = 4;
            this.lbDescricao.Tag = "45003";
            this.lbDescricao.Text = "DescriçãoXX";
            // 
            // gbDadosUsuario
            // 
            this.gbDadosUsuario.Controls.Add(this.txtDominio);
            this.gbDadosUsuario.Controls.Add(this.label2);
            this.gbDadosUsuario.Controls.Add(this.lbSenha);
            this.gbDadosUsuario.Controls.Add(this.lbConta);
            this.gbDadosUsuario.Controls.Add(this.txtSenhaUsuario);
            this.gbDadosUsuario.Controls.Add(this.txtContaUsuario);
            this.gbDadosUsuario.Location = new System.Drawing.Point(9, 138);
            this.gbDadosUsuario.Name = "gbDadosUsuario";
            this.gbDadosUsuario.Size = new System.Drawing.Size(210, 94);
            this.gbDadosUsuario.TabIndex = 6;
            this.gbDadosUsuario.TabStop = false;
            this.gbDadosUsuario.Tag = "45004";
            this.gbDadosUsuario.Text = "Dados do UsuárioXX";
            // 
            // txtDominio
            // 
            this.txtDominio.ControleNavegacao = this.navGeral;
            this.txtDominio.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDominio.Location = new System.Drawing.Point(67, 19);
            this.txtDominio.MaxLength = 255;
            this.txtDominio.Name = "txtDominio";
            this.txtDominio.Obrigatorio = false;
            this.txtDominio.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDominio.ProvedorValidacao = null;
            this.txtDominio.Size = new System.Drawing.Size(116, 20);
            this.txtDominio.TabIndex = 1;
            this.txtDominio.TagErro = 45505;
            this.txtDominio.ValidaEmTempoDeDigitacao = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 0;
            this.label2.Tag = "45507";
            this.label2.Text = "DomínioXX";
            // 
            // lbSenha
            // 
            this.lbSenha.AutoSize = true;
            this.lbSenha.Location = new System.Drawing.Point(3, 65);
            this.lbSenha.Name = "lbSenha";
            this.lbSenha.Size = new System.Drawing.Size(52, 13);
            this.lbSenha.TabIndex = 4;
            this.lbSenha.Tag = "45006";
            this.lbSenha.Text = "SenhaXX";
            // 
            // lbConta
            // 
            this.lbConta.AutoSize = true;
            this.lbConta.Location = new System.Drawing.Point(4, 42);
            this.lbConta.Name = "lbConta";
            this.lbConta.Size = new System.Drawing.Size(49, 13);
            this.lbConta.TabIndex = 2;
            this.lbConta.Tag = "45005";
            this.lbConta.Text = "ContaXX";
            // 
            // txtSenhaUsuario
            // 
            this.txtSenhaUsuario.ControleNavegacao = this.navGeral;
            this.txtSenhaUsuario.ExpressaoRegular = "";
            this.txtSenhaUsuario.Location = new System.Drawing.Point(67, 65);
            this.txtSenhaUsuario.MaxLength = 100;
            this.txtSenhaUsuario.Name = "txtSenhaUsuario";
            this.txtSenhaUsuario.Obrigatorio = false;
            this.txtSenhaUsuario.PasswordChar = '*';
            this.txtSenhaUsuario.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtSenhaUsuario.ProvedorValidacao = null;
            this.txtSenhaUsuario.Size = new System.Drawing.Size(116, 20);
            this.txtSenhaUsuario.TabIndex = 5;
            this.txtSenhaUsuario.TagErro = 0;
            this.txtSenhaUsuario.ValidaEmTempoDeDigitacao = true;
            // 
            // txtContaUsuario
            // 
            this.txtContaUsuario.ControleNavegacao = this.navGeral;
            this.txtContaUsuario.ExpressaoRegular = "[^\\s]+|^$";
            this.txtContaUsuario.Location = new System.Drawing.Point(67, 42);
            this.txtContaUsuario.MaxLength = 255;
            this.txtContaUsuario.Name = "txtContaUsuario";
            this.txtContaUsuario.Obrigatorio = true;
            this.txtContaUsuario.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtContaUsuario.ProvedorValidacao = null;
            this.txtContaUsuario.Size = new System.Drawing.Size(116, 20);
            this.txtContaUsuario.TabIndex = 3;
            this.txtContaUsuario.TagErro = 45505;
            this.txtContaUsuario.ValidaEmTempoDeDigitacao = true;
            // 
            // txtEmailRemetente
            // 
            this.txtEmailRemetente.ControleNavegacao = this.navGeral;
            this.txtEmailRemetente.ExpressaoRegular = "[^\\s]+|^$";
            this.txtEmailRemetente.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailRemetente.Location = new System.Drawing.Point(228, 213);
            this.txtEmailRemetente.MaxLength = 255;
            this.txtEmailRemetente.Name = "txtEmailRemetente";
            this.txtEmailRemetente.Obrigatorio = true;
            this.txtEmailRemetente.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Email;
            this.txtEmailRemetente.ProvedorValidacao = null;
            this.txtEmailRemetente.Size = new System.Drawing.Size(292, 21);
            this.txtEmailRemetente.TabIndex = 12;
            this.txtEmailRemetente.TagErro = 45501;
            this.txtEmailRemetente.ValidaEmTempoDeDigitacao = false;
            this.txtEmailRemetente.TextChanged += new System.EventHandler(this.txtEmailRemetente_TextChanged);
            // 
            // lbServidorEmail
            // 
            this.lbServidorEmail.AutoSize = true;
            this.lbServidorEmail.Location = new System.Drawing.Point(225, 138);
            this.lbServidorEmail.Name = "lbServidorEmail";
            this.lbServidorEmail.Size = new System.Drawing.Size(105, 13);
            this.lbServidorEmail.TabIndex = 7;
            this.lbServidorEmail.Tag = "45007";
            this.lbServidorEmail.Text = "Servidor de e-mailXX";
            // 
            // txtServidorEmail
            // 
            this.txtServidorEmail.ControleNavegacao = this.navGeral;
            this.txtServidorEmail.ExpressaoRegular = "[^\\s]+|^$";
            this.txtServidorEmail.Location = new System.Drawing.Point(228, 157);
            this.txtServidorEmail.MaxLength = 255;
            this.txtServidorEmail.Name = "txtServidorEmail";
            this.txtServidorEmail.Obrigatorio = true;
            this.txtServidorEmail.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtServidorEmail.ProvedorValidacao = null;
            this.txtServidorEmail.Size = new System.Drawing.Size(179, 20);
            this.txtServidorEmail.TabIndex = 8;
            this.txtServidorEmail.TagErro = 45504;
            this.txtServidorEmail.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDestinatarios
            // 
            this.lbDestinatarios.AutoSize = true;
            this.lbDestinatarios.Location = new System.Drawing.Point(9, 241);
            this.lbDestinatarios.Name = "lbDestinatarios";
            this.lbDestinatarios.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbDestinatarios.Size = new System.Drawing.Size(166, 13);
            this.lbDestinatarios.TabIndex = 13;
            this.lbDestinatarios.Tag = "45009";
            this.lbDestinatarios.Text = "E-mail(s) destinatário(s) (PARA)XX";
            // 
            // lbRemetente
            // 
            this.lbRemetente.AutoSize = true;
            this.lbRemetente.Location = new System.Drawing.Point(225, 193);
            this.lbRemetente.Name = "lbRemetente";
            this.lbRemetente.Size = new System.Drawing.Size(123, 13);
            this.lbRemetente.TabIndex = 11;
            this.lbRemetente.Tag = "45008";
            this.lbRemetente.Text = "E-mail remetente (DE)XX";
            // 
            // txtEmailDestinatario
            // 
            this.txtEmailDestinatario.ControleNavegacao = this.navGeral;
            this.txtEmailDestinatario.ExpressaoRegular = "[^\\s]+|^$";
            this.txtEmailDestinatario.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailDestinatario.Location = new System.Drawing.Point(9, 260);
            this.txtEmailDestinatario.MaxLength = 1024;
            this.txtEmailDestinatario.Multiline = true;
            this.txtEmailDestinatario.Name = "txtEmailDestinatario";
            this.txtEmailDestinatario.Obrigatorio = true;
            this.txtEmailDestinatario.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.ListaDeEmails;
            this.txtEmailDestinatario.ProvedorValidacao = null;
            this.txtEmailDestinatario.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtEmailDestinatario.Size = new System.Drawing.Size(511, 43);
            this.txtEmailDestinatario.TabIndex = 14;
            this.txtEmailDestinatario.TagErro = 45502;
            this.txtEmailDestinatario.ValidaEmTempoDeDigitacao = true;
            this.txtEmailDestinatario.TextChanged += new System.EventHandler(this.txtEmailDestinatario_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(425, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 9;
            this.label1.Tag = "45506";
            this.label1.Text = "Porta SMTPXX";
            // 
            // txtPortaSMTP
            // 
            this.txtPortaSMTP.ControleNavegacao = this.navGeral;
            this.txtPortaSMTP.ExpressaoRegular = "[^\\s]+|^$";
            this.txtPortaSMTP.Location = new System.Drawing.Point(428, 157);
            this.txtPortaSMTP.MaxLength = 5;
            this.txtPortaSMTP.Name = "txtPortaSMTP";
            this.txtPortaSMTP.Obrigatorio = true;
            this.txtPortaSMTP.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPortaSMTP.ProvedorValidacao = null;
            this.txtPortaSMTP.Size = new System.Drawing.Size(92, 20);
            this.txtPortaSMTP.TabIndex = 10;
            this.txtPortaSMTP.TagErro = 45504;
            this.txtPortaSMTP.ValidaEmTempoDeDigitacao = true;
            // 
            // cbAutenticacao
            // 
            this.cbAutenticacao.AutoSize = true;
            this.cbAutenticacao.ControleNavegacao = this.navGeral;
            this.cbAutenticacao.Location = new System.Drawing.Point(9, 318);
            this.cbAutenticacao.Name = "cbAutenticacao";
            this.cbAutenticacao.Size = new System.Drawing.Size(147, 17);
            this.cbAutenticacao.TabIndex = 15;
            this.cbAutenticacao.Tag = "45508";
            this.cbAutenticacao.Text = "Autenticação no envioXX";
            this.cbAutenticacao.UseVisualStyleBackColor = true;
            // 
            // cbSSL
            // 
            this.cbSSL.AutoSize = true;
            this.cbSSL.ControleNavegacao = this.navGeral;
            this.cbSSL.Location = new System.Drawing.Point(179, 318);
            this.cbSSL.Name = "cbSSL";
            this.cbSSL.Size = new System.Drawing.Size(60, 17);
            this.cbSSL.TabIndex = 16;
            this.cbSSL.Tag = "45509";
            this.cbSSL.Text = "SSLXX";
            this.cbSSL.UseVisualStyleBackColor = true;
            // 
            // cbCredenciaisPadrao
            // 
            this.cbCredenciaisPadrao.AutoSize = true;
            this.cbCredenciaisPadrao.ControleNavegacao = this.navGeral;
            this.cbCredenciaisPadrao.Location = new System.Drawing.Point(262, 318);
            this.cbCredenciaisPadrao.Name = "cbCredenciaisPadrao";
            this.cbCredenciaisPadrao.Size = new System.Drawing.Size(132, 17);
            this.cbCredenciaisPadrao.TabIndex = 17;
            this.cbCredenciaisPadrao.Tag = "45510";
            this.cbCredenciaisPadrao.Text = "Credenciais PadrãoXX";
            this.cbCredenciaisPadrao.UseVisualStyleBackColor = true;
            // 
            // cbNotificaEntrega
            // 
            this.cbNotificaEntrega.AutoSize = true;
            this.cbNotificaEntrega.ControleNavegacao = this.navGeral;
            this.cbNotificaEntrega.Location = new System.Drawing.Point(417, 318);
            this.cbNotificaEntrega.Name = "cbNotificaEntrega";
            this.cbNotificaEntrega.Size = new System.Drawing.Size(115, 17);
            this.cbNotificaEntrega.TabIndex = 18;
            this.cbNotificaEntrega.Tag = "45511";
            this.cbNotificaEntrega.Text = "Notifica entregaXX";
            this.cbNotificaEntrega.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnTestarEnvio);
            this.panel1.Location = new System.Drawing.Point(542, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(88, 33);
            this.panel1.TabIndex = 19;
            // 
            // btnTestarEnvio
            // 
            this.btnTestarEnvio.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.email;
            this.btnTestarEnvio.Location = new System.Drawing.Point(6, 4);
            this.btnTestarEnvio.Name = "btnTestarEnvio";
            this.btnTestarEnvio.Size = new System.Drawing.Size(75, 23);
            this.btnTestarEnvio.TabIndex = 0;
            this.btnTestarEnvio.Tag = "45011    ";
            this.btnTestarEnvio.Text = "TestarX";
            this.btnTestarEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTestarEnvio.UseVisualStyleBackColor = true;
            this.btnTestarEnvio.Click += new System.EventHandler(this.btnTestarEnvio_Click);
            // 
            // frCadContaEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 426);
            this.ContaRegistros = true;
            this.Name = "frCadContaEmail";
            this.Tag = "45000";
            this.Text = "Cadastro de Contas de E-mailXX";
            this.Load += new System.EventHandler(this.frCadContaEmail_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbDadosUsuario.ResumeLayout(false);
            this.gbDadosUsuario.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

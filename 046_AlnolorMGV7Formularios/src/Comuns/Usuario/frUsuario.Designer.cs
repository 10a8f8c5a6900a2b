namespace Alnolor.MGV7.Formularios.Comuns.Usuario
{
    partial class frUsuario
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
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.txtInformacoes = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLogin = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.FUsuarioNegocio = new Alnolor.MGV7.Negocio.Persistencia.UsuarioNegocio();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNome = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.gbPerfisUsuario = new System.Windows.Forms.GroupBox();
            this.ckPerfil = new Alnolor.MGV7.Formularios.Controles.CustomCheckedListBox();
            this.gbHistorico = new System.Windows.Forms.GroupBox();
            this.dGridHistoricoSenhas = new System.Windows.Forms.DataGridView();
            this.ColumnSenha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAcesso = new System.Windows.Forms.GroupBox();
            this.btnPoliticas = new System.Windows.Forms.Button();
            this.cbPolitica = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.lbBloqueado = new System.Windows.Forms.Label();
            this.cbBloqueado = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtDataUltimoAcesso = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEmail = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtSenha = new System.Windows.Forms.TextBox();
            this.txtConfirmaSenha = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.gbPerfisUsuario.SuspendLayout();
            this.gbHistorico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridHistoricoSenhas)).BeginInit();
            this.grpAcesso.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FUsuarioNegocio;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(699, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 456);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(789, 49);
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.Size = new System.Drawing.Size(47, 13);
            this.lbCodigoPesquisa.Tag = "115194";
            this.lbCodigoPesquisa.Text = "LoginXX";
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(435, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.label7);
            this.pTraducao.Controls.Add(this.txtEmail);
            this.pTraducao.Controls.Add(this.txtDataUltimoAcesso);
            this.pTraducao.Controls.Add(this.label6);
            this.pTraducao.Controls.Add(this.cbBloqueado);
            this.pTraducao.Controls.Add(this.lbBloqueado);
            this.pTraducao.Controls.Add(this.grpAcesso);
            this.pTraducao.Controls.Add(this.gbHistorico);
            this.pTraducao.Controls.Add(this.gbPerfisUsuario);
            this.pTraducao.Controls.Add(this.label4);
            this.pTraducao.Controls.Add(this.txtNome);
            this.pTraducao.Controls.Add(this.txtInformacoes);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Size = new System.Drawing.Size(699, 456);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(789, 486);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 456);
            this.pContador.Size = new System.Drawing.Size(789, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 20;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Menu;
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 32);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(54, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 16);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10091;
            this.lbCodigo.Tag = "2001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(242, 32);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(107, 20);
            this.txtDataAlteracao.TabIndex = 3;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(239, 16);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10092;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // txtInformacoes
            // 
            this.txtInformacoes.ControleNavegacao = this.navGeral;
            this.txtInformacoes.ExpressaoRegular = "";
            this.txtInformacoes.Location = new System.Drawing.Point(396, 22);
            this.txtInformacoes.MaxLength = 400;
            this.txtInformacoes.Multiline = true;
            this.txtInformacoes.Name = "txtInformacoes";
            this.txtInformacoes.Obrigatorio = false;
            this.txtInformacoes.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtInformacoes.ProvedorValidacao = null;
            this.txtInformacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInformacoes.Size = new System.Drawing.Size(282, 123);
            this.txtInformacoes.TabIndex = 11;
            this.txtInformacoes.TagErro = 0;
            this.txtInformacoes.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(393, 6);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10094;
            this.lbObservacao.Tag = "115195";
            this.lbObservacao.Text = "InformaçõesXX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(80, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 10096;
            this.label1.Tag = "115194";
            this.label1.Text = "LoginXX";
            // 
            // txtLogin
            // 
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.ControleNavegacao = this.navGeral;
            this.txtLogin.ExpressaoRegular = "[^\\s]+|^$";
            this.txtLogin.Location = new System.Drawing.Point(80, 32);
            this.txtLogin.MaxLength = 20;
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Obrigatorio = true;
            this.txtLogin.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtLogin.ProvedorValidacao = null;
            this.txtLogin.Size = new System.Drawing.Size(143, 20);
            this.txtLogin.TabIndex = 2;
            this.txtLogin.TagErro = 0;
            this.txtLogin.ValidaEmTempoDeDigitacao = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 10098;
            this.label2.Tag = "40002";
            this.label2.Text = "SenhaXX";
            // 
            // FUsuarioNegocio
            // 
            this.FUsuarioNegocio.CamposCadastro = "*";
            this.FUsuarioNegocio.CamposListaRegistro = "*";
            this.FUsuarioNegocio.Chave = "USR_SEQUENCIAL";
            this.FUsuarioNegocio.Codigo = "";
            this.FUsuarioNegocio.Conexao = null;
            this.FUsuarioNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FUsuarioNegocio.Filtro = null;
            this.FUsuarioNegocio.GroupBy = null;
            this.FUsuarioNegocio.IndiceAtual = "";
            this.FUsuarioNegocio.Join = null;
            this.FUsuarioNegocio.LogErro = null;
            this.FUsuarioNegocio.MensagemErroCadastro = null;
            this.FUsuarioNegocio.NomeCampoSequencial = null;
            this.FUsuarioNegocio.NovoRegistro = false;
            this.FUsuarioNegocio.Ordem = "USR_SEQUENCIAL";
            this.FUsuarioNegocio.RealizaAuditoria = false;
            this.FUsuarioNegocio.SalvarEmLote = false;
            this.FUsuarioNegocio.StringConexao = null;
            this.FUsuarioNegocio.Tabela = "tbUsuario";
            this.FUsuarioNegocio.TabelaModoSupervisao = "";
            this.FUsuarioNegocio.TabelaRegistrosEmLote = null;
            this.FUsuarioNegocio.TrabalharDesconectado = true;
            this.FUsuarioNegocio.Transaction = null;
            this.FUsuarioNegocio.UltimaExcecao = null;
            this.FUsuarioNegocio.UtilizaSP = false;
            this.FUsuarioNegocio.ValorCampoSequencial = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 10100;
            this.label3.Tag = "115245";
            this.label3.Text = "Confirmar SenhaXX";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 10102;
            this.label4.Tag = "6003";
            this.label4.Text = "NomeXX";
            // 
            // txtNome
            // 
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNome.ControleNavegacao = this.navGeral;
            this.txtNome.ExpressaoRegular = "[^\\s]+|^$";
            this.txtNome.Location = new System.Drawing.Point(9, 170);
            this.txtNome.MaxLength = 50;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNome.ProvedorValidacao = null;
            this.txtNome.Size = new System.Drawing.Size(369, 20);
            this.txtNome.TabIndex = 8;
            this.txtNome.TagErro = 0;
            this.txtNome.ValidaEmTempoDeDigitacao = true;
            // 
            // gbPerfisUsuario
            // 
            this.gbPerfisUsuario.Controls.Add(this.ckPerfil);
            this.gbPerfisUsuario.Location = new System.Drawing.Point(9, 238);
            this.gbPerfisUsuario.Name = "gbPerfisUsuario";
            this.gbPerfisUsuario.Size = new System.Drawing.Size(369, 212);
            this.gbPerfisUsuario.TabIndex = 9;
            this.gbPerfisUsuario.TabStop = false;
            this.gbPerfisUsuario.Tag = "115196";
            this.gbPerfisUsuario.Text = "PerfilXXX";
            // 
            // ckPerfil
            // 
            this.ckPerfil.CheckOnClick = true;
            this.ckPerfil.FormattingEnabled = true;
            this.ckPerfil.Location = new System.Drawing.Point(8, 19);
            this.ckPerfil.Name = "ckPerfil";
            this.ckPerfil.Size = new System.Drawing.Size(340, 184);
            this.ckPerfil.TabIndex = 10;
            this.ckPerfil.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ckPerfil_ItemCheck);
            // 
            // gbHistorico
            // 
            this.gbHistorico.Controls.Add(this.dGridHistoricoSenhas);
            this.gbHistorico.Location = new System.Drawing.Point(396, 196);
            this.gbHistorico.Name = "gbHistorico";
            this.gbHistorico.Size = new System.Drawing.Size(282, 254);
            this.gbHistorico.TabIndex = 13;
            this.gbHistorico.TabStop = false;
            this.gbHistorico.Tag = "115197";
            this.gbHistorico.Text = "Histórico de SenhasXXX";
            // 
            // dGridHistoricoSenhas
            // 
            this.dGridHistoricoSenhas.AllowUserToAddRows = false;
            this.dGridHistoricoSenhas.AllowUserToDeleteRows = false;
            this.dGridHistoricoSenhas.AllowUserToOrderColumns = true;
            this.dGridHistoricoSenhas.AllowUserToResizeRows = false;
            this.dGridHistoricoSenhas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridHistoricoSenhas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSenha,
            this.ColumnData});
            this.dGridHistoricoSenhas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGridHistoricoSenhas.Location = new System.Drawing.Point(6, 16);
            this.dGridHistoricoSenhas.Name = "dGridHistoricoSenhas";
            this.dGridHistoricoSenhas.ReadOnly = true;
            this.dGridHistoricoSenhas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridHistoricoSenhas.Size = new System.Drawing.Size(270, 232);
            this.dGridHistoricoSenhas.StandardTab = true;
            this.dGridHistoricoSenhas.TabIndex = 14;
            // 
            // ColumnSenha
            // 
            this.ColumnSenha.DataPropertyName = "SenhaAnterior";
            this.ColumnSenha.HeaderText = "Senha";
            this.ColumnSenha.Name = "ColumnSenha";
            this.ColumnSenha.ReadOnly = true;
            this.ColumnSenha.Visible = false;
            // 
            // ColumnData
            // 
            this.ColumnData.DataPropertyName = "Data";
            this.ColumnData.HeaderText = "Data/Hora";
            this.ColumnData.Name = "ColumnData";
            this.ColumnData.ReadOnly = true;
            // 
            // grpAcesso
            // 
            this.grpAcesso.Controls.Add(this.txtConfirmaSenha);
            this.grpAcesso.Controls.Add(this.txtSenha);
            this.grpAcesso.Controls.Add(this.btnPoliticas);
            this.grpAcesso.Controls.Add(this.cbPolitica);
            this.grpAcesso.Controls.Add(this.label5);
            this.grpAcesso.Controls.Add(this.txtCodigo);
            this.grpAcesso.Controls.Add(this.lbCodigo);
            this.grpAcesso.Controls.Add(this.txtLogin);
            this.grpAcesso.Controls.Add(this.label1);
            this.grpAcesso.Controls.Add(this.txtDataAlteracao);
            this.grpAcesso.Controls.Add(this.label3);
            this.grpAcesso.Controls.Add(this.lbDataAlteracao);
            this.grpAcesso.Controls.Add(this.label2);
            this.grpAcesso.Location = new System.Drawing.Point(9, 6);
            this.grpAcesso.Name = "grpAcesso";
            this.grpAcesso.Size = new System.Drawing.Size(369, 145);
            this.grpAcesso.TabIndex = 0;
            this.grpAcesso.TabStop = false;
            this.grpAcesso.Tag = "115246";
            this.grpAcesso.Text = "AcessoXX";
            // 
            // btnPoliticas
            // 
            this.btnPoliticas.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.cadeado;
            this.btnPoliticas.Location = new System.Drawing.Point(273, 73);
            this.btnPoliticas.Name = "btnPoliticas";
            this.btnPoliticas.Size = new System.Drawing.Size(75, 24);
            this.btnPoliticas.TabIndex = 5;
            this.btnPoliticas.Tag = "115247";
            this.btnPoliticas.Text = "Políticas";
            this.btnPoliticas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPoliticas.UseVisualStyleBackColor = true;
            this.btnPoliticas.Click += new System.EventHandler(this.btnPoliticas_Click);
            // 
            // cbPolitica
            // 
            this.cbPolitica.ControleNavegacao = this.navGeral;
            this.cbPolitica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolitica.FormattingEnabled = true;
            this.cbPolitica.Location = new System.Drawing.Point(7, 75);
            this.cbPolitica.Name = "cbPolitica";
            this.cbPolitica.Obrigatorio = true;
            this.cbPolitica.Size = new System.Drawing.Size(248, 21);
            this.cbPolitica.TabIndex = 4;
            this.cbPolitica.ValidaMesmoInvisivelOuDisable = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 13);
            this.label5.TabIndex = 10101;
            this.label5.Tag = "115244";
            this.label5.Text = "Política de segurança:XX";
            // 
            // lbBloqueado
            // 
            this.lbBloqueado.AutoSize = true;
            this.lbBloqueado.Location = new System.Drawing.Point(393, 153);
            this.lbBloqueado.Name = "lbBloqueado";
            this.lbBloqueado.Size = new System.Drawing.Size(79, 13);
            this.lbBloqueado.TabIndex = 10106;
            this.lbBloqueado.Tag = "115198";
            this.lbBloqueado.Text = "BloqueadoXXX";
            // 
            // cbBloqueado
            // 
            this.cbBloqueado.ControleNavegacao = this.navGeral;
            this.cbBloqueado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBloqueado.FormattingEnabled = true;
            this.cbBloqueado.Location = new System.Drawing.Point(396, 169);
            this.cbBloqueado.Name = "cbBloqueado";
            this.cbBloqueado.Obrigatorio = true;
            this.cbBloqueado.Size = new System.Drawing.Size(126, 21);
            this.cbBloqueado.TabIndex = 12;
            this.cbBloqueado.ValidaMesmoInvisivelOuDisable = false;
            // 
            // txtDataUltimoAcesso
            // 
            this.txtDataUltimoAcesso.CausesValidation = false;
            this.txtDataUltimoAcesso.ControleNavegacao = this.navGeral;
            this.txtDataUltimoAcesso.Enabled = false;
            this.txtDataUltimoAcesso.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataUltimoAcesso.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataUltimoAcesso.Location = new System.Drawing.Point(555, 170);
            this.txtDataUltimoAcesso.MaxLength = 0;
            this.txtDataUltimoAcesso.Name = "txtDataUltimoAcesso";
            this.txtDataUltimoAcesso.Obrigatorio = false;
            this.txtDataUltimoAcesso.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataUltimoAcesso.ProvedorValidacao = null;
            this.txtDataUltimoAcesso.ReadOnly = true;
            this.txtDataUltimoAcesso.Size = new System.Drawing.Size(123, 20);
            this.txtDataUltimoAcesso.TabIndex = 10107;
            this.txtDataUltimoAcesso.TabStop = false;
            this.txtDataUltimoAcesso.TagErro = 0;
            this.txtDataUltimoAcesso.Text = "27/03/2008 - 15:45";
            this.txtDataUltimoAcesso.ValidaEmTempoDeDigitacao = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(552, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 13);
            this.label6.TabIndex = 10108;
            this.label6.Tag = "115255";
            this.label6.Text = "Data do último acessoXX";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 196);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 10110;
            this.label7.Tag = "27510";
            this.label7.Text = "EmailXX";
            // 
            // txtEmail
            // 
            this.txtEmail.ControleNavegacao = this.navGeral;
            this.txtEmail.ExpressaoRegular = "[^\\s]+|^$";
            this.txtEmail.Location = new System.Drawing.Point(9, 212);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Obrigatorio = true;
            this.txtEmail.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEmail.ProvedorValidacao = null;
            this.txtEmail.Size = new System.Drawing.Size(369, 20);
            this.txtEmail.TabIndex = 10109;
            this.txtEmail.TagErro = 0;
            this.txtEmail.ValidaEmTempoDeDigitacao = true;
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(10, 119);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(157, 20);
            this.txtSenha.TabIndex = 10102;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.TextChanged += new System.EventHandler(this.txtSenha_TextChanged);
            // 
            // txtConfirmaSenha
            // 
            this.txtConfirmaSenha.Location = new System.Drawing.Point(193, 119);
            this.txtConfirmaSenha.Name = "txtConfirmaSenha";
            this.txtConfirmaSenha.Size = new System.Drawing.Size(157, 20);
            this.txtConfirmaSenha.TabIndex = 10103;
            this.txtConfirmaSenha.UseSystemPasswordChar = true;
            this.txtConfirmaSenha.TextChanged += new System.EventHandler(this.txtSenha_TextChanged);
            // 
            // frUsuario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ChaveParaPesquisa = "USR_LOGIN";
            this.ChavePesquisaAceitaAlfaNumerico = true;
            this.ClientSize = new System.Drawing.Size(789, 535);
            this.ContaRegistros = true;
            this.Name = "frUsuario";
            this.Tag = "115190";
            this.Text = "Usuários do SistemaXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frUsuario_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.gbPerfisUsuario.ResumeLayout(false);
            this.gbHistorico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridHistoricoSenhas)).EndInit();
            this.grpAcesso.ResumeLayout(false);
            this.grpAcesso.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Label lbCodigo;
        private Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private Controles.ValidacaoTextBox txtInformacoes;
        private System.Windows.Forms.Label lbObservacao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Controles.ValidacaoTextBox txtLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Controles.ValidacaoTextBox txtNome;
        private System.Windows.Forms.GroupBox gbPerfisUsuario;
        private Controles.CustomCheckedListBox ckPerfil;
        private System.Windows.Forms.GroupBox gbHistorico;
        private System.Windows.Forms.GroupBox grpAcesso;
        private Controles.ValidacaoComboBox cbBloqueado;
        private System.Windows.Forms.Label lbBloqueado;
        private System.Windows.Forms.DataGridView dGridHistoricoSenhas;
        private Controles.ValidacaoComboBox cbPolitica;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPoliticas;
        public Negocio.Persistencia.UsuarioNegocio FUsuarioNegocio;
        private Controles.ValidacaoTextBox txtDataUltimoAcesso;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSenha;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnData;
        private System.Windows.Forms.Label label7;
        private Controles.ValidacaoTextBox txtEmail;
        private System.Windows.Forms.TextBox txtSenha;
        private System.Windows.Forms.TextBox txtConfirmaSenha;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Transceptores
{
    partial class frTransceptores
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPosicionamentoLoja = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtPosicionamento = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.cbTipo = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndIp = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.FtransceptoresNegocio = new Alnolor.MGV7.Negocio.Persistencia.TransceptoresNegocio();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FtransceptoresNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Size = new System.Drawing.Size(90, 279);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            this.navGeral.AposIgnorar += new System.EventHandler(this.navGeral_AposIgnorar);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.txtEndIp);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.cbTipo);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtPosicionamento);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(508, 279);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 279);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 336);
            // 
            // lbPosicionamentoLoja
            // 
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(9, 66);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(130, 13);
            this.lbPosicionamentoLoja.TabIndex = 10027;
            this.lbPosicionamentoLoja.Tag = "115037";
            this.lbPosicionamentoLoja.Text = "Posicionamento na lojaXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(12, 31);
            this.txtCodigo.MaxLength = 2;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 2500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtPosicionamento
            // 
            this.txtPosicionamento.ControleNavegacao = this.navGeral;
            this.txtPosicionamento.ExpressaoRegular = "[^\\s]+|^$";
            this.txtPosicionamento.Location = new System.Drawing.Point(12, 82);
            this.txtPosicionamento.MaxLength = 50;
            this.txtPosicionamento.Name = "txtPosicionamento";
            this.txtPosicionamento.Obrigatorio = false;
            this.txtPosicionamento.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtPosicionamento.ProvedorValidacao = null;
            this.txtPosicionamento.Size = new System.Drawing.Size(475, 20);
            this.txtPosicionamento.TabIndex = 1;
            this.txtPosicionamento.TagErro = 0;
            this.txtPosicionamento.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 15);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10026;
            this.lbCodigo.Tag = "2001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // cbTipo
            // 
            this.cbTipo.ControleNavegacao = this.navGeral;
            this.cbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipo.FormattingEnabled = true;
            this.cbTipo.Location = new System.Drawing.Point(12, 134);
            this.cbTipo.Name = "cbTipo";
            this.cbTipo.Obrigatorio = true;
            this.cbTipo.Size = new System.Drawing.Size(121, 21);
            this.cbTipo.TabIndex = 2;
            this.cbTipo.SelectedIndexChanged += new System.EventHandler(this.cbTipo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 10029;
            this.label1.Tag = "115036";
            this.label1.Text = "TipoXX";
            // 
            // txtEndIp
            // 
            this.txtEndIp.ControleNavegacao = this.navGeral;
            this.txtEndIp.ExpressaoRegular = "^(\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?" +
    ")\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]" +
    "?)\\b)?$";
            this.txtEndIp.Location = new System.Drawing.Point(166, 135);
            this.txtEndIp.Name = "txtEndIp";
            this.txtEndIp.Obrigatorio = false;
            this.txtEndIp.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtEndIp.ProvedorValidacao = null;
            this.txtEndIp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtEndIp.Size = new System.Drawing.Size(93, 20);
            this.txtEndIp.TabIndex = 3;
            this.txtEndIp.TagErro = 115024;
            this.txtEndIp.ValidaEmTempoDeDigitacao = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 10031;
            this.label2.Tag = "115035";
            this.label2.Text = "Endereço IPXX";
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(143, 31);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(116, 20);
            this.txtDataAlteracao.TabIndex = 10032;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(141, 13);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10033;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(12, 184);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(475, 40);
            this.txtObservacao.TabIndex = 4;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 166);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10064;
            this.lbObservacao.Tag = "13004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // FtransceptoresNegocio
            // 
            this.FtransceptoresNegocio.CamposCadastro = "*";
            this.FtransceptoresNegocio.CamposListaRegistro = "*";
            this.FtransceptoresNegocio.Chave = "TCR_CODIGO";
            this.FtransceptoresNegocio.Codigo = "";
            this.FtransceptoresNegocio.Filtro = null;
            this.FtransceptoresNegocio.IndiceAtual = "";
            this.FtransceptoresNegocio.MensagemErroCadastro = null;
            this.FtransceptoresNegocio.NomeCampoSequencial = null;
            this.FtransceptoresNegocio.NovoRegistro = false;
            this.FtransceptoresNegocio.Ordem = "TCR_CODIGO";
            this.FtransceptoresNegocio.StringConexao = null;
            this.FtransceptoresNegocio.Tabela = "tbTransceptores";
            this.FtransceptoresNegocio.TrabalharDesconectado = true;
            this.FtransceptoresNegocio.UltimaExcecao = null;
            this.FtransceptoresNegocio.UtilizaSP = false;
            this.FtransceptoresNegocio.ValorCampoSequencial = 0;
            this.FtransceptoresNegocio.OnCadastroVazio += new System.EventHandler(this.FtransceptoresNegocio1_OnCadastroVazio);
            this.FtransceptoresNegocio.OnDadoAtualizado += new System.EventHandler(this.FtransceptoresNegocio_OnDadoAtualizado);
            this.FtransceptoresNegocio.OnErroCadastro += new System.EventHandler(this.FtransceptoresNegocio_OnErroCadastro);
            this.FtransceptoresNegocio.OnErroConexao += new System.EventHandler(this.FtransceptoresNegocio_OnErroConexao);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // frTransceptores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 328);
            this.ContaRegistros = true;
            this.Name = "frTransceptores";
            this.Tag = "115034";
            this.Text = "Transceptores";
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbPosicionamentoLoja;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtPosicionamento;
        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox cbTipo;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtEndIp;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtObservacao;
        private System.Windows.Forms.Label lbObservacao;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
    }
}

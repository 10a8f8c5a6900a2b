namespace Alnolor.MGV7.Formularios.Comuns.ModeloDeTeclado
{
    partial class frModeloTeclado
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

        private void InitializeComponent()
        {
            Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbModeloTeclado tbModeloTeclado1 = new Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbModeloTeclado();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.lbPosicionamentoLoja = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.FModeloTecladoNegocio = new Alnolor.MGV7.Negocio.Persistencia.ModeloTecladoNegocio();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FModeloTecladoNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(501, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 258);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(591, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(237, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(501, 258);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(591, 258);
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(7, 123);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(475, 40);
            this.txtObservacao.TabIndex = 10075;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(7, 105);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10080;
            this.lbObservacao.Tag = "115311";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/(0[1-9]|1[0-2])/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(138, 25);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(116, 20);
            this.txtDataAlteracao.TabIndex = 10078;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(136, 7);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10079;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // lbPosicionamentoLoja
            // 
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(7, 60);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(69, 13);
            this.lbPosicionamentoLoja.TabIndex = 10077;
            this.lbPosicionamentoLoja.Tag = "115310";
            this.lbPosicionamentoLoja.Text = "DescriçãoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 25);
            this.txtCodigo.MaxLength = 5;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 10073;
            this.txtCodigo.TagErro = 2500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(7, 76);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(475, 20);
            this.txtDescricao.TabIndex = 10074;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 9);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10076;
            this.lbCodigo.Tag = "115309";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // FModeloTecladoNegocio
            // 
            this.FModeloTecladoNegocio.CamposCadastro = "*";
            this.FModeloTecladoNegocio.CamposListaRegistro = "*";
            this.FModeloTecladoNegocio.Chave = "MTC_CODIGO";
            this.FModeloTecladoNegocio.Codigo = "MTC_CODIGO";
            this.FModeloTecladoNegocio.Filtro = null;
            this.FModeloTecladoNegocio.IndiceAtual = "";
            this.FModeloTecladoNegocio.MensagemErroCadastro = null;
            this.FModeloTecladoNegocio.NomeCampoSequencial = null;
            this.FModeloTecladoNegocio.NovoRegistro = false;
            this.FModeloTecladoNegocio.Ordem = "MTC_CODIGO";
            this.FModeloTecladoNegocio.SQLObj = tbModeloTeclado1;
            this.FModeloTecladoNegocio.StringConexao = null;
            this.FModeloTecladoNegocio.Tabela = "tbModeloTeclado";
            this.FModeloTecladoNegocio.TrabalharDesconectado = true;
            this.FModeloTecladoNegocio.UtilizaSP = false;
            this.FModeloTecladoNegocio.ValorCampoSequencial = 0;
            // 
            // frModeloTeclado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(591, 307);
            this.ContaRegistros = true;
            this.Name = "frModeloTeclado";
            this.Tag = "115250";
            this.Text = "Modelos de TecladoXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frModeloTeclado_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtObservacao;
        private System.Windows.Forms.Label lbObservacao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
        private System.Windows.Forms.Label lbDataAlteracao;
        private System.Windows.Forms.Label lbPosicionamentoLoja;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.Label lbCodigo;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.PercentualGlaciamento
{
    partial class frPercentualGlaciamento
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
            Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbPercentualGlaciamento tbPercentualGlaciamento1 = new Alnolor.MGV7.Comuns.BD_SQL.Tabela.tbPercentualGlaciamento();
            this.FPercentualGlaciamentoNegocio = new Alnolor.MGV7.Negocio.Persistencia.PercentualGlaciamentoNegocio();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lblDescricao = new System.Windows.Forms.Label();
            this.lblPercentual = new System.Windows.Forms.Label();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtPercentual = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentual.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FPercentualGlaciamentoNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Size = new System.Drawing.Size(90, 229);
            this.navGeral.TabIndex = 1;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.TabIndex = 0;
            // 
            // lbCodigoPesquisa
            // 
            this.lbCodigoPesquisa.TabIndex = 0;
            // 
            // pOrganizaBotoes
            // 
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
            this.pTraducao.Controls.Add(this.txtPercentual);
            this.pTraducao.Controls.Add(this.lblPercentual);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lblCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lblDescricao);
            this.pTraducao.Size = new System.Drawing.Size(508, 229);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 259);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 229);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.TabIndex = 1;
            // 
            // FPercentualGlaciamentoNegocio
            // 
            this.FPercentualGlaciamentoNegocio.CamposCadastro = "*";
            this.FPercentualGlaciamentoNegocio.CamposListaRegistro = "*";
            this.FPercentualGlaciamentoNegocio.Chave = "PGL_CODIGO";
            this.FPercentualGlaciamentoNegocio.Codigo = "";
            this.FPercentualGlaciamentoNegocio.Filtro = null;
            this.FPercentualGlaciamentoNegocio.IndiceAtual = "";
            this.FPercentualGlaciamentoNegocio.MensagemErroCadastro = null;
            this.FPercentualGlaciamentoNegocio.NomeCampoSequencial = null;
            this.FPercentualGlaciamentoNegocio.NovoRegistro = false;
            this.FPercentualGlaciamentoNegocio.Ordem = "PGL_CODIGO";
            this.FPercentualGlaciamentoNegocio.SalvarEmLote = false;
            tbPercentualGlaciamento1.CamposDaPesquisa = null;
            this.FPercentualGlaciamentoNegocio.SQLObj = tbPercentualGlaciamento1;
            this.FPercentualGlaciamentoNegocio.StringConexao = null;
            this.FPercentualGlaciamentoNegocio.Tabela = "tbPercentualGlaciamento";
            this.FPercentualGlaciamentoNegocio.TabelaModoSupervisao = "";
            this.FPercentualGlaciamentoNegocio.TabelaRegistrosEmLote = null;
            this.FPercentualGlaciamentoNegocio.TrabalharDesconectado = true;
            this.FPercentualGlaciamentoNegocio.Transaction = null;
            this.FPercentualGlaciamentoNegocio.UltimaExcecao = null;
            this.FPercentualGlaciamentoNegocio.UtilizaSP = false;
            this.FPercentualGlaciamentoNegocio.ValorCampoSequencial = 0;
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = System.Drawing.SystemColors.Window;
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(12, 30);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(54, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TabStop = false;
            this.txtCodigo.TagErro = 117012;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(12, 14);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(54, 13);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Tag = "117101";
            this.lblCodigo.Text = "CódigoXX";
            // 
            // txtDescricao
            // 
            this.txtDescricao.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(12, 87);
            this.txtDescricao.MaxLength = 20;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(417, 20);
            this.txtDescricao.TabIndex = 3;
            this.txtDescricao.TagErro = 117107;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Location = new System.Drawing.Point(12, 71);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(69, 13);
            this.lblDescricao.TabIndex = 2;
            this.lblDescricao.Tag = "117102";
            this.lblDescricao.Text = "DescriçãoXX";
            // 
            // lblPercentual
            // 
            this.lblPercentual.AutoSize = true;
            this.lblPercentual.Location = new System.Drawing.Point(12, 129);
            this.lblPercentual.Name = "lblPercentual";
            this.lblPercentual.Size = new System.Drawing.Size(149, 13);
            this.lblPercentual.TabIndex = 4;
            this.lblPercentual.Tag = "117103";
            this.lblPercentual.Text = "Percentual de GlaciamentoXX";
            // 
            // txtPercentual
            // 
            this.txtPercentual.Location = new System.Drawing.Point(12, 145);
            this.txtPercentual.Name = "txtPercentual";
            this.txtPercentual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.txtPercentual.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.txtPercentual.Properties.Mask.EditMask = "f2";
            this.txtPercentual.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPercentual.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtPercentual.Properties.MaxLength = 5;
            this.txtPercentual.Size = new System.Drawing.Size(51, 20);
            this.txtPercentual.TabIndex = 5;
            this.txtPercentual.TextChanged += new System.EventHandler(this.txtPercentual_TextChanged);
            this.txtPercentual.Click += new System.EventHandler(this.txtPercentual_Click);
            this.txtPercentual.Enter += new System.EventHandler(this.txtPercentual_Enter);
            // 
            // frPercentualGlaciamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 308);
            this.ContaRegistros = true;
            this.Name = "frPercentualGlaciamento";
            this.Tag = "117100";
            this.Text = "Cadastro de Percentuais de GlaciamentoXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frPercentualGlaciamento_OnPreencheDadosFormulario);
            this.Activated += new System.EventHandler(this.frPercentualGlaciamento_Activated);
            this.Load += new System.EventHandler(this.frPercentualGlaciamento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPercentual.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Label lblCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
        private System.Windows.Forms.Label lblDescricao;
        private System.Windows.Forms.Label lblPercentual;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private DevExpress.XtraEditors.TextEdit txtPercentual;
    }
}

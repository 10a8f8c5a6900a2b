namespace Alnolor.MGV7.Formularios
{
    partial class frCadOperador
    {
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
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOperador = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNome = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FOperadorNegocio = new Alnolor.MGV7.Negocio.Persistencia.OperadorNegocio();
            this.paExtra = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnVerSenha = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSenha = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.nudTempoLogoff = new System.Windows.Forms.NumericUpDown();
            this.txtSenhaConfirma = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.cbBloqueado = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbLogoff = new Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbTipoContingencia = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.rbTipoOperador = new Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton();
            this.lblCodBarras = new System.Windows.Forms.Label();
            this.txtCodBarra = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.paExtra.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoLogoff)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FOperadorNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Size = new System.Drawing.Size(90, 281);
            this.navGeral.TabIndex = 1;
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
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
            this.pTraducao.Controls.Add(this.lblCodBarras);
            this.pTraducao.Controls.Add(this.txtCodBarra);
            this.pTraducao.Controls.Add(this.paExtra);
            this.pTraducao.Controls.Add(this.label3);
            this.pTraducao.Controls.Add(this.txtNome);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.txtOperador);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Size = new System.Drawing.Size(508, 281);
            this.pTraducao.TabIndex = 0;
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 311);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 281);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.MaxLength = 3;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.TabIndex = 1;
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(12, 28);
            this.txtCodigo.MaxLength = 3;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.Size = new System.Drawing.Size(51, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "117001";
            this.label1.Text = "CódigoXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(83, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 2;
            this.label2.Tag = "117002";
            this.label2.Text = "OperadorXX";
            // 
            // txtOperador
            // 
            this.txtOperador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOperador.ControleNavegacao = this.navGeral;
            this.txtOperador.ExpressaoRegular = "^[a-zA-Z0-9]";
            this.txtOperador.Location = new System.Drawing.Point(86, 28);
            this.txtOperador.MaxLength = 12;
            this.txtOperador.Name = "txtOperador";
            this.txtOperador.Obrigatorio = true;
            this.txtOperador.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtOperador.ProvedorValidacao = null;
            this.txtOperador.Size = new System.Drawing.Size(121, 20);
            this.txtOperador.TabIndex = 3;
            this.txtOperador.TagErro = 0;
            this.txtOperador.ValidaEmTempoDeDigitacao = true;
            this.txtOperador.TextChanged += new System.EventHandler(this.txtOperador_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(227, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 4;
            this.label3.Tag = "117003";
            this.label3.Text = "Nome completoXX";
            // 
            // txtNome
            // 
            this.txtNome.ControleNavegacao = this.navGeral;
            this.txtNome.ExpressaoRegular = "^[\\s\\S]{0,40}$";
            this.txtNome.Location = new System.Drawing.Point(230, 28);
            this.txtNome.MaxLength = 40;
            this.txtNome.Name = "txtNome";
            this.txtNome.Obrigatorio = true;
            this.txtNome.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtNome.ProvedorValidacao = null;
            this.txtNome.Size = new System.Drawing.Size(254, 20);
            this.txtNome.TabIndex = 5;
            this.txtNome.TagErro = 0;
            this.txtNome.ValidaEmTempoDeDigitacao = true;
            // 
            // FOperadorNegocio
            // 
            this.FOperadorNegocio.CamposCadastro = "*";
            this.FOperadorNegocio.CamposListaRegistro = "*";
            this.FOperadorNegocio.Chave = "OPE_CODIGO";
            this.FOperadorNegocio.Codigo = "";
            this.FOperadorNegocio.Conexao = null;
            this.FOperadorNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FOperadorNegocio.Filtro = null;
            this.FOperadorNegocio.GroupBy = null;
            this.FOperadorNegocio.IndiceAtual = "";
            this.FOperadorNegocio.Join = null;
            this.FOperadorNegocio.LogErro = null;
            this.FOperadorNegocio.MensagemErroCadastro = null;
            this.FOperadorNegocio.NomeCampoSequencial = null;
            this.FOperadorNegocio.NovoRegistro = false;
            this.FOperadorNegocio.Ordem = "OPE_CODIGO";
            this.FOperadorNegocio.RealizaAuditoria = false;
            this.FOperadorNegocio.SalvarEmLote = false;
            this.FOperadorNegocio.StringConexao = null;
            this.FOperadorNegocio.Tabela = "tbOperador";
            this.FOperadorNegocio.TabelaModoSupervisao = "";
            this.FOperadorNegocio.TabelaRegistrosEmLote = null;
            this.FOperadorNegocio.TrabalharDesconectado = true;
            this.FOperadorNegocio.Transaction = null;
            this.FOperadorNegocio.UltimaExcecao = null;
            this.FOperadorNegocio.UtilizaSP = false;
            this.FOperadorNegocio.ValorCampoSequencial = 0;
            // 
            // paExtra
            // 
            this.paExtra.Controls.Add(this.panel1);
            this.paExtra.Location = new System.Drawing.Point(3, 103);
            this.paExtra.Name = "paExtra";
            this.paExtra.Size = new System.Drawing.Size(499, 169);
            this.paExtra.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnVerSenha);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtSenha);
            this.panel1.Controls.Add(this.nudTempoLogoff);
            this.panel1.Controls.Add(this.txtSenhaConfirma);
            this.panel1.Controls.Add(this.cbBloqueado);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cbLogoff);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 164);
            this.panel1.TabIndex = 0;
            // 
            // btnVerSenha
            // 
            this.btnVerSenha.Location = new System.Drawing.Point(237, 23);
            this.btnVerSenha.Name = "btnVerSenha";
            this.btnVerSenha.Size = new System.Drawing.Size(130, 23);
            this.btnVerSenha.TabIndex = 9;
            this.btnVerSenha.Tag = "117169";
            this.btnVerSenha.Text = "Visualizar a senhaXX";
            this.btnVerSenha.UseVisualStyleBackColor = true;
            this.btnVerSenha.Click += new System.EventHandler(this.btnVerSenha_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 0;
            this.label4.Tag = "117004";
            this.label4.Text = "Digite a senhaXX";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(307, 125);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 13);
            this.label6.TabIndex = 8;
            this.label6.Tag = "117010";
            this.label6.Text = "minutos sem utilizaçãoXX";
            // 
            // txtSenha
            // 
            this.txtSenha.ControleNavegacao = this.navGeral;
            this.txtSenha.ExpressaoRegular = "";
            this.txtSenha.Location = new System.Drawing.Point(6, 26);
            this.txtSenha.MaxLength = 4;
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Obrigatorio = true;
            this.txtSenha.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtSenha.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtSenha.Size = new System.Drawing.Size(86, 20);
            this.txtSenha.TabIndex = 1;
            this.txtSenha.TagErro = 0;
            this.txtSenha.UseSystemPasswordChar = true;
            this.txtSenha.ValidaEmTempoDeDigitacao = true;
            this.txtSenha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenha_KeyPress);
            // 
            // nudTempoLogoff
            // 
            this.nudTempoLogoff.Location = new System.Drawing.Point(241, 121);
            this.nudTempoLogoff.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudTempoLogoff.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTempoLogoff.Name = "nudTempoLogoff";
            this.nudTempoLogoff.Size = new System.Drawing.Size(60, 20);
            this.nudTempoLogoff.TabIndex = 7;
            this.nudTempoLogoff.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTempoLogoff.ValueChanged += new System.EventHandler(this.nudTempoLogoff_ValueChanged_1);
            // 
            // txtSenhaConfirma
            // 
            this.txtSenhaConfirma.ControleNavegacao = this.navGeral;
            this.txtSenhaConfirma.ExpressaoRegular = "";
            this.txtSenhaConfirma.Location = new System.Drawing.Point(112, 26);
            this.txtSenhaConfirma.MaxLength = 4;
            this.txtSenhaConfirma.Name = "txtSenhaConfirma";
            this.txtSenhaConfirma.Obrigatorio = true;
            this.txtSenhaConfirma.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtSenhaConfirma.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtSenhaConfirma.Size = new System.Drawing.Size(92, 20);
            this.txtSenhaConfirma.TabIndex = 3;
            this.txtSenhaConfirma.TagErro = 0;
            this.txtSenhaConfirma.UseSystemPasswordChar = true;
            this.txtSenhaConfirma.ValidaEmTempoDeDigitacao = true;
            this.txtSenhaConfirma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSenhaConfirma_KeyPress);
            // 
            // cbBloqueado
            // 
            this.cbBloqueado.AutoSize = true;
            this.cbBloqueado.ControleNavegacao = this.navGeral;
            this.cbBloqueado.Location = new System.Drawing.Point(6, 143);
            this.cbBloqueado.Name = "cbBloqueado";
            this.cbBloqueado.Size = new System.Drawing.Size(137, 17);
            this.cbBloqueado.TabIndex = 6;
            this.cbBloqueado.Tag = "117011";
            this.cbBloqueado.Text = "Operador bloqueadoXX";
            this.cbBloqueado.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(109, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 13);
            this.label5.TabIndex = 2;
            this.label5.Tag = "117005";
            this.label5.Text = "Confirme a senhaXX";
            // 
            // cbLogoff
            // 
            this.cbLogoff.AutoSize = true;
            this.cbLogoff.ControleNavegacao = this.navGeral;
            this.cbLogoff.Location = new System.Drawing.Point(6, 124);
            this.cbLogoff.Name = "cbLogoff";
            this.cbLogoff.Size = new System.Drawing.Size(185, 17);
            this.cbLogoff.TabIndex = 5;
            this.cbLogoff.Tag = "117009";
            this.cbLogoff.Text = "Efetuar logoff na balança apósXX";
            this.cbLogoff.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbTipoContingencia);
            this.groupBox1.Controls.Add(this.rbTipoOperador);
            this.groupBox1.Location = new System.Drawing.Point(6, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(439, 65);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "117006";
            this.groupBox1.Text = "Tipo de usuárioXX";
            // 
            // rbTipoContingencia
            // 
            this.rbTipoContingencia.AutoSize = true;
            this.rbTipoContingencia.ControleNavegacao = this.navGeral;
            this.rbTipoContingencia.Location = new System.Drawing.Point(19, 42);
            this.rbTipoContingencia.Name = "rbTipoContingencia";
            this.rbTipoContingencia.Size = new System.Drawing.Size(343, 17);
            this.rbTipoContingencia.TabIndex = 1;
            this.rbTipoContingencia.TabStop = true;
            this.rbTipoContingencia.Tag = "117008";
            this.rbTipoContingencia.Text = "Senha de Contingência (liberação da Prix 5 Plus para Operação)XX";
            this.rbTipoContingencia.UseVisualStyleBackColor = true;
            // 
            // rbTipoOperador
            // 
            this.rbTipoOperador.AutoSize = true;
            this.rbTipoOperador.ControleNavegacao = this.navGeral;
            this.rbTipoOperador.Location = new System.Drawing.Point(19, 19);
            this.rbTipoOperador.Name = "rbTipoOperador";
            this.rbTipoOperador.Size = new System.Drawing.Size(244, 17);
            this.rbTipoOperador.TabIndex = 0;
            this.rbTipoOperador.TabStop = true;
            this.rbTipoOperador.Tag = "117007";
            this.rbTipoOperador.Text = "Operador de Balança (acesso a Prix 5 Plus)XX";
            this.rbTipoOperador.UseVisualStyleBackColor = true;
            // 
            // lblCodBarras
            // 
            this.lblCodBarras.AutoSize = true;
            this.lblCodBarras.Location = new System.Drawing.Point(83, 56);
            this.lblCodBarras.Name = "lblCodBarras";
            this.lblCodBarras.Size = new System.Drawing.Size(134, 13);
            this.lblCodBarras.TabIndex = 17;
            this.lblCodBarras.Tag = "3089";
            this.lblCodBarras.Text = "Código de barras / Tag XX";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.ControleNavegacao = this.navGeral;
            this.txtCodBarra.ExpressaoRegular = "";
            this.txtCodBarra.Location = new System.Drawing.Point(86, 72);
            this.txtCodBarra.MaxLength = 40;
            this.txtCodBarra.Name = "txtCodBarra";
            this.txtCodBarra.Obrigatorio = false;
            this.txtCodBarra.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtCodBarra.ProvedorValidacao = null;
            this.txtCodBarra.Size = new System.Drawing.Size(401, 20);
            this.txtCodBarra.TabIndex = 18;
            this.txtCodBarra.TagErro = 0;
            this.txtCodBarra.ValidaEmTempoDeDigitacao = true;
            // 
            // frCadOperador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 360);
            this.ContaRegistros = true;
            this.Name = "frCadOperador";
            this.Tag = "117000";
            this.Text = "OperadoresXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frOperador_OnPreencheDadosFormulario);
            this.Load += new System.EventHandler(this.frCadOperador_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.paExtra.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoLogoff)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Alnolor.MGV7.Comuns.Enums.NivelGerencOperadoresEnum FNivelGerencOperadoresEnum;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtOperador;
        private System.Windows.Forms.Label label3;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtNome;
        private Alnolor.MGV7.Negocio.Persistencia.OperadorNegocio FOperadorNegocio;
        private System.Windows.Forms.Panel paExtra;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudTempoLogoff;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox cbBloqueado;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoCheckBox cbLogoff;
        private System.Windows.Forms.GroupBox groupBox1;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbTipoContingencia;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoRadioButton rbTipoOperador;
        private System.Windows.Forms.Label label5;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtSenhaConfirma;
        private System.Windows.Forms.Label label4;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtSenha;
        private System.Windows.Forms.Panel panel1;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;
        private System.Windows.Forms.Label lblCodBarras;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodBarra;
        private System.Windows.Forms.Button btnVerSenha;
        private System.ComponentModel.IContainer components = null;


    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Classe Windows Form da tela frCadInformacaoExtra.
    /// </summary>
    public partial class frCadInformacaoExtra
    {
        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Label lbCodigo;

        /// <summary>
        /// Campo de texto Codigo.
        /// </summary>
        private Controles.ValidacaoTextBox txtCodigo;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private Controles.ValidacaoTextBox txtData;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Label lbData;

        /// <summary>
        /// Objeto negocio de Inderacao Extra.
        /// </summary>
        private Negocio.Persistencia.InformacaoExtraNegocio FInformacaoExtraNegocio;

        /// <summary>
        /// Campo de texto Numero de Linhas.
        /// </summary>
        private Controles.ValidacaoTextBox txtNumeroLinhas;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Label lbNumeroLinhas;

        /// <summary>
        /// Campo de texto da Informaçăo extra.
        /// </summary>
        private Controles.ValidacaoTextBox txtInformacaoExtra;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Label lbObservacao;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Label lbInformacaoExtra;

        /// <summary>
        /// Campo de texto da Observaçăo.
        /// </summary>
        private Controles.ValidacaoTextBox txtObservacao;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Button btnTextoCentralizado;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.Windows.Forms.Button btnTextoEsquerda;

        /// <summary>
        /// Provedor de validação de inteiros.
        /// </summary>
        private Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;

        /// <summary>
        /// Provedor de validação de etiqueta.
        /// </summary>
        private Controles.ProvedoresValidacao.EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;

        /// <summary>
        /// Campo de texto para o alinhamento do texto.
        /// </summary>
        private Alnolor.MGV7.Comuns.Enums.TipoAlinhamentoEnum FAlinhamentoTexto = Alnolor.MGV7.Comuns.Enums.TipoAlinhamentoEnum.ESQUERDA;

        /// <summary>
        /// Necessary designer variable.
        /// </summary>
        private System.ComponentModel.IContainer FComponents = null;

        #region Código gerado pelo Windows Form Designer
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indica se está em processo de desalocamento.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtData = new Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.FInformacaoExtraNegocio = new Negocio.Persistencia.InformacaoExtraNegocio();
            this.txtNumeroLinhas = new Controles.ValidacaoTextBox();
            this.lbNumeroLinhas = new System.Windows.Forms.Label();
            this.txtInformacaoExtra = new Controles.ValidacaoTextBox();
            this.FEtiquetaProvedorValidacao = new Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.lbInformacaoExtra = new System.Windows.Forms.Label();
            this.txtObservacao = new Controles.ValidacaoTextBox();
            this.btnTextoCentralizado = new System.Windows.Forms.Button();
            this.btnTextoEsquerda = new System.Windows.Forms.Button();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            //
            // navGeral
            //
            this.navGeral.Cadastro = this.FInformacaoExtraNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(434, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 476);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            //
            // pConsulta
            //
            this.pConsulta.Size = new System.Drawing.Size(524, 49);
            //
            // pOrganizaBotoes
            //
            this.pOrganizaBotoes.Location = new System.Drawing.Point(170, 0);
            //
            // btnConsultaComplexa
            //
            this.btnConsultaComplexa.TabIndex = 3;
            //
            // btnConsultaSimples
            //
            this.btnConsultaSimples.TabIndex = 2;
            //
            // pTraducao
            //
            this.pTraducao.Controls.Add(this.txtNumeroLinhas);
            this.pTraducao.Controls.Add(this.lbNumeroLinhas);
            this.pTraducao.Controls.Add(this.txtInformacaoExtra);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.lbInformacaoExtra);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(434, 476);
            //
            // pPrincipal
            //
            this.pPrincipal.Controls.Add(this.btnTextoCentralizado);
            this.pPrincipal.Controls.Add(this.btnTextoEsquerda);
            this.pPrincipal.Size = new System.Drawing.Size(524, 506);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoEsquerda, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoCentralizado, 0);
            //
            // pContador
            //
            this.pContador.Location = new System.Drawing.Point(0, 476);
            this.pContador.Size = new System.Drawing.Size(524, 30);
            //
            // txtCmpPesquisa
            //
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 6;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 9500;
            //
            // lbCodigo
            //
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 1;
            this.lbCodigo.Tag = "9001";
            this.lbCodigo.Text = "CódigoXX";
            //
            // txtCodigo
            //
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(12, 35);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(97, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.Tag = "";
            this.txtCodigo.TagErro = 9500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            //
            // txtData
            //
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(125, 35);
            this.txtData.MaxLength = 0;
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 5;
            this.txtData.Tag = "";
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            //
            // lbData
            //
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(122, 17);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "9002";
            this.lbData.Text = "Data de alteraçãoXX";
            //
            // FInformacaoExtraNegocio
            //
            this.FInformacaoExtraNegocio.CamposCadastro = "*";
            this.FInformacaoExtraNegocio.CamposListaRegistro = "*";
            this.FInformacaoExtraNegocio.Chave = "IET_CODIGO";
            this.FInformacaoExtraNegocio.Codigo = "";
            this.FInformacaoExtraNegocio.Conexao = null;
            this.FInformacaoExtraNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FInformacaoExtraNegocio.Data = new System.DateTime(2008, 5, 9, 11, 22, 44, 176);
            this.FInformacaoExtraNegocio.Filtro = null;
            this.FInformacaoExtraNegocio.GroupBy = null;
            this.FInformacaoExtraNegocio.IndiceAtual = "";
            this.FInformacaoExtraNegocio.InformacaoExtra = "";
            this.FInformacaoExtraNegocio.Join = null;
            this.FInformacaoExtraNegocio.LogErro = null;
            this.FInformacaoExtraNegocio.MensagemErroCadastro = null;
            this.FInformacaoExtraNegocio.NomeCampoSequencial = null;
            this.FInformacaoExtraNegocio.NovoRegistro = false;
            this.FInformacaoExtraNegocio.NumeroLinhas = 0;
            this.FInformacaoExtraNegocio.Observacao = "";
            this.FInformacaoExtraNegocio.Ordem = "IET_CODIGO";
            this.FInformacaoExtraNegocio.RealizaAuditoria = false;
            this.FInformacaoExtraNegocio.SalvarEmLote = false;
            this.FInformacaoExtraNegocio.StringConexao = null;
            this.FInformacaoExtraNegocio.Tabela = "tbInfExtra";
            this.FInformacaoExtraNegocio.TabelaModoSupervisao = "";
            this.FInformacaoExtraNegocio.TabelaRegistrosEmLote = null;
            this.FInformacaoExtraNegocio.TrabalharDesconectado = true;
            this.FInformacaoExtraNegocio.Transaction = null;
            this.FInformacaoExtraNegocio.UltimaExcecao = null;
            this.FInformacaoExtraNegocio.UtilizaSP = false;
            this.FInformacaoExtraNegocio.ValorCampoSequencial = 0;
            this.FInformacaoExtraNegocio.onAposAlterar += new System.EventHandler(this.FInformacaoExtraNegocio_onAposAlterar);
            this.FInformacaoExtraNegocio.OnCadastroVazio += new System.EventHandler(this.informacaoExtraNegocio_OnCadastroVazio);
            this.FInformacaoExtraNegocio.OnDadoAtualizado += new System.EventHandler(this.informacaoExtraNegocio_OnDadoAtualizado);
            this.FInformacaoExtraNegocio.OnErroCadastro += new System.EventHandler(this.informacaoExtraNegocio_OnErroCadastro);
            this.FInformacaoExtraNegocio.OnErroConexao += new System.EventHandler(this.informacaoExtraNegocio_OnErroConexao);
            //
            // txtNumeroLinhas
            //
            this.txtNumeroLinhas.ControleNavegacao = this.navGeral;
            this.txtNumeroLinhas.Enabled = false;
            this.txtNumeroLinhas.ExpressaoRegular = "";
            this.txtNumeroLinhas.Location = new System.Drawing.Point(240, 35);
            this.txtNumeroLinhas.MaxLength = 0;
            this.txtNumeroLinhas.Name = "txtNumeroLinhas";
            this.txtNumeroLinhas.Obrigatorio = true;
            this.txtNumeroLinhas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtNumeroLinhas.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtNumeroLinhas.ReadOnly = true;
            this.txtNumeroLinhas.Size = new System.Drawing.Size(102, 20);
            this.txtNumeroLinhas.TabIndex = 6;
            this.txtNumeroLinhas.Tag = "";
            this.txtNumeroLinhas.TagErro = 0;
            this.txtNumeroLinhas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumeroLinhas.ValidaEmTempoDeDigitacao = true;
            //
            // lbNumeroLinhas
            //
            this.lbNumeroLinhas.AutoSize = true;
            this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
            this.lbNumeroLinhas.Name = "lbNumeroLinhas";
            this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
            this.lbNumeroLinhas.TabIndex = 10050;
            this.lbNumeroLinhas.Tag = "9003";
            this.lbNumeroLinhas.Text = "Número de linhasXX";
            this.lbNumeroLinhas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // txtInformacaoExtra
            //
            this.txtInformacaoExtra.ControleNavegacao = this.navGeral;
            this.txtInformacaoExtra.ExpressaoRegular = "";
            this.txtInformacaoExtra.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInformacaoExtra.Location = new System.Drawing.Point(12, 151);
            this.txtInformacaoExtra.MaxLength = 0;
            this.txtInformacaoExtra.Multiline = true;
            this.txtInformacaoExtra.Name = "txtInformacaoExtra";
            this.txtInformacaoExtra.Obrigatorio = true;
            this.txtInformacaoExtra.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
            this.txtInformacaoExtra.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
            this.txtInformacaoExtra.Size = new System.Drawing.Size(400, 305);
            this.txtInformacaoExtra.TabIndex = 8;
            this.txtInformacaoExtra.Tag = "";
            this.txtInformacaoExtra.TagErro = 0;
            this.txtInformacaoExtra.ValidaEmTempoDeDigitacao = true;
            this.txtInformacaoExtra.TextChanged += new System.EventHandler(this.txtInformacaoExtra_TextChanged);
            //
            // FEtiquetaProvedorValidacao
            //
            this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
            this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = ((short)(20));
            //
            // lbObservacao
            //
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 65);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10046;
            this.lbObservacao.Tag = "9004";
            this.lbObservacao.Text = "ObservaçãoXX";
            //
            // lbInformacaoExtra
            //
            this.lbInformacaoExtra.AutoSize = true;
            this.lbInformacaoExtra.Location = new System.Drawing.Point(9, 133);
            this.lbInformacaoExtra.Name = "lbInformacaoExtra";
            this.lbInformacaoExtra.Size = new System.Drawing.Size(100, 13);
            this.lbInformacaoExtra.TabIndex = 10048;
            this.lbInformacaoExtra.Tag = "9005";
            this.lbInformacaoExtra.Text = "Informação extraXX";
            //
            // txtObservacao
            //
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(12, 83);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(400, 40);
            this.txtObservacao.TabIndex = 7;
            this.txtObservacao.Tag = "";
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            //
            // btnTextoCentralizado
            //
            this.btnTextoCentralizado.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
            this.btnTextoCentralizado.Location = new System.Drawing.Point(481, 186);
            this.btnTextoCentralizado.Name = "btnTextoCentralizado";
            this.btnTextoCentralizado.Size = new System.Drawing.Size(35, 23);
            this.btnTextoCentralizado.TabIndex = 10057;
            this.btnTextoCentralizado.UseVisualStyleBackColor = true;
            this.btnTextoCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
            //
            // btnTextoEsquerda
            //
            this.btnTextoEsquerda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
            this.btnTextoEsquerda.Location = new System.Drawing.Point(441, 186);
            this.btnTextoEsquerda.Name = "btnTextoEsquerda";
            this.btnTextoEsquerda.Size = new System.Drawing.Size(35, 23);
            this.btnTextoEsquerda.TabIndex = 10056;
            this.btnTextoEsquerda.UseVisualStyleBackColor = true;
            this.btnTextoEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
            //
            // frCadInformacaoExtra
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 555);
            this.ContaRegistros = true;
            this.Name = "frCadInformacaoExtra";
            this.Tag = "9000";
            this.Text = "Cadastro de Informações ExtrasXX";
            this.Load += new System.EventHandler(this.frCadInformacaoExtra_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadCampoExtra2
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbData;
        private Alnolor.MGV7.Negocio.Persistencia.CampoExtra2Negocio FCampoExtra2Negocio;
        private System.Windows.Forms.Label lbNumeroLinhas;
        private System.Windows.Forms.Label lbObservacao;
        private System.Windows.Forms.Label lbDados;
        private System.Windows.Forms.Button btnTextoCentralizado;
        private System.Windows.Forms.Button btnTextoEsquerda;
        private Alnolor.Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtData;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtObservacao;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtNumeroLinhas;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDados;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao FInteirosProvedorValidacao;

        private void InitializeComponent()
        {
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.FCampoExtra2Negocio = new Alnolor.MGV7.Negocio.Persistencia.CampoExtra2Negocio();
            this.lbNumeroLinhas = new System.Windows.Forms.Label();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.lbDados = new System.Windows.Forms.Label();
            this.btnTextoCentralizado = new System.Windows.Forms.Button();
            this.btnTextoEsquerda = new System.Windows.Forms.Button();
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtNumeroLinhas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDados = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FEtiquetaProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Location = new System.Drawing.Point(430, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 246);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
            this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
            this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
            this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(520, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(166, 0);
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
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDados);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.txtNumeroLinhas);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDados);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Controls.Add(this.lbNumeroLinhas);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Size = new System.Drawing.Size(430, 246);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.btnTextoEsquerda);
            this.pPrincipal.Controls.Add(this.btnTextoCentralizado);
            this.pPrincipal.Size = new System.Drawing.Size(520, 276);
            this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
            this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoCentralizado, 0);
            this.pPrincipal.Controls.SetChildIndex(this.btnTextoEsquerda, 0);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 246);
            this.pContador.Size = new System.Drawing.Size(520, 30);
            // 
            // txtCmpPesquisa
            // 
            this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCmpPesquisa.MaxLength = 4;
            this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCmpPesquisa.ShortcutsEnabled = false;
            this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
            this.txtCmpPesquisa.TabIndex = 1;
            this.txtCmpPesquisa.TagErro = 14500;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(9, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10040;
            this.lbCodigo.Tag = "14001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(122, 17);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10033;
            this.lbData.Tag = "14002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // FCampoExtra2Negocio
            // 
            this.FCampoExtra2Negocio.CamposCadastro = "*";
            this.FCampoExtra2Negocio.CamposListaRegistro = "*";
            this.FCampoExtra2Negocio.Chave = "CE2_CODIGO";
            this.FCampoExtra2Negocio.Codigo = "";
            this.FCampoExtra2Negocio.Conexao = null;
            this.FCampoExtra2Negocio.ControleTransacionalViaSQLTransaction = true;
            this.FCampoExtra2Negocio.Dados = "";
            this.FCampoExtra2Negocio.Data = new System.DateTime(2008, 5, 13, 16, 54, 25, 4);
            this.FCampoExtra2Negocio.Filtro = null;
            this.FCampoExtra2Negocio.GroupBy = null;
            this.FCampoExtra2Negocio.IndiceAtual = "";
            this.FCampoExtra2Negocio.Join = null;
            this.FCampoExtra2Negocio.LogErro = null;
            this.FCampoExtra2Negocio.MensagemErroCadastro = null;
            this.FCampoExtra2Negocio.NomeCampoSequencial = null;
            this.FCampoExtra2Negocio.NovoRegistro = false;
            this.FCampoExtra2Negocio.NumeroLinhas = 0;
            this.FCampoExtra2Negocio.Observacao = "";
            this.FCampoExtra2Negocio.Ordem = "CE2_CODIGO";
            this.FCampoExtra2Negocio.RealizaAuditoria = false;
            this.FCampoExtra2Negocio.SalvarEmLote = false;
            this.FCampoExtra2Negocio.StringConexao = null;
            this.FCampoExtra2Negocio.Tabela = "tbCE2";
            this.FCampoExtra2Negocio.TabelaModoSupervisao = "";
            this.FCampoExtra2Negocio.TabelaRegistrosEmLote = null;
            this.FCampoExtra2Negocio.TrabalharDesconectado = true;
            this.FCampoExtra2Negocio.Transaction = null;
            this.FCampoExtra2Negocio.UltimaExcecao = null;
            this.FCampoExtra2Negocio.UtilizaSP = false;
            this.FCampoExtra2Negocio.ValorCampoSequencial = 0;
            this.FCampoExtra2Negocio.onAposAlterar += new System.EventHandler(this.FCampoExtra2Negocio_onAposAlterar);
            this.FCampoExtra2Negocio.OnCadastroVazio += new System.EventHandler(this.campoExtra2Negocio_OnCadastroVazio);
            this.FCampoExtra2Negocio.OnDadoAtualizado += new System.EventHandler(this.campoExtra2Negocio_OnDadoAtualizado);
            this.FCampoExtra2Negocio.OnErroCadastro += new System.EventHandler(this.campoExtra2Negocio_OnErroCadastro);
            this.FCampoExtra2Negocio.OnErroConexao += new System.EventHandler(this.campoExtra2Negocio_OnErroConexao);
            // 
            // lbNumeroLinhas
            // 
            this.lbNumeroLinhas.AutoSize = true;
            this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
            this.lbNumeroLinhas.Name = "lbNumeroLinhas";
            this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
            this.lbNumeroLinhas.TabIndex = 10052;
            this.lbNumeroLinhas.Tag = "14003";
            this.lbNumeroLinhas.Text = "Número de linhasXX";
            this.lbNumeroLinhas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(9, 65);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10054;
            this.lbObservacao.Tag = "14004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // lbDados
            // 
            this.lbDados.AutoSize = true;
            this.lbDados.Location = new System.Drawing.Point(9, 133);
            this.lbDados.Name = "lbDados";
            this.lbDados.Size = new System.Drawing.Size(89, 13);
            this.lbDados.TabIndex = 10055;
            this.lbDados.Tag = "14005";
            this.lbDados.Text = "Campo extra 2XX";
            // 
            // btnTextoCentralizado
            // 
            this.btnTextoCentralizado.Image = Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
            this.btnTextoCentralizado.Location = new System.Drawing.Point(477, 186);
            this.btnTextoCentralizado.Name = "btnTextoCentralizado";
            this.btnTextoCentralizado.Size = new System.Drawing.Size(35, 23);
            this.btnTextoCentralizado.TabIndex = 10061;
            this.btnTextoCentralizado.UseVisualStyleBackColor = true;
            this.btnTextoCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
            // 
            // btnTextoEsquerda
            // 
            this.btnTextoEsquerda.Image = Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
            this.btnTextoEsquerda.Location = new System.Drawing.Point(437, 186);
            this.btnTextoEsquerda.Name = "btnTextoEsquerda";
            this.btnTextoEsquerda.Size = new System.Drawing.Size(35, 23);
            this.btnTextoEsquerda.TabIndex = 10060;
            this.btnTextoEsquerda.UseVisualStyleBackColor = true;
            this.btnTextoEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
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
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(12, 36);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(96, 20);
            this.txtCodigo.TabIndex = 4;
            this.txtCodigo.TagErro = 14500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(126, 36);
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(102, 20);
            this.txtData.TabIndex = 5;
            this.txtData.TabStop = false;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNumeroLinhas
            // 
            this.txtNumeroLinhas.ControleNavegacao = this.navGeral;
            this.txtNumeroLinhas.Enabled = false;
            this.txtNumeroLinhas.ExpressaoRegular = "";
            this.txtNumeroLinhas.Location = new System.Drawing.Point(240, 35);
            this.txtNumeroLinhas.Name = "txtNumeroLinhas";
            this.txtNumeroLinhas.Obrigatorio = true;
            this.txtNumeroLinhas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtNumeroLinhas.ProvedorValidacao = null;
            this.txtNumeroLinhas.ReadOnly = true;
            this.txtNumeroLinhas.Size = new System.Drawing.Size(98, 20);
            this.txtNumeroLinhas.TabIndex = 6;
            this.txtNumeroLinhas.TabStop = false;
            this.txtNumeroLinhas.TagErro = 0;
            this.txtNumeroLinhas.ValidaEmTempoDeDigitacao = true;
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
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDados
            // 
            this.txtDados.ControleNavegacao = this.navGeral;
            this.txtDados.ExpressaoRegular = "";
            this.txtDados.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDados.Location = new System.Drawing.Point(12, 151);
            this.txtDados.Multiline = true;
            this.txtDados.Name = "txtDados";
            this.txtDados.Obrigatorio = true;
            this.txtDados.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
            this.txtDados.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
            this.txtDados.Size = new System.Drawing.Size(400, 89);
            this.txtDados.TabIndex = 8;
            this.txtDados.TagErro = 0;
            this.txtDados.ValidaEmTempoDeDigitacao = true;
            this.txtDados.TextChanged += new System.EventHandler(this.txtDados_TextChanged);
            // 
            // FEtiquetaProvedorValidacao
            // 
            this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
            this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 5;
            // 
            // frCadCampoExtra2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 325);
            this.ContaRegistros = true;
            this.MinimumSize = new System.Drawing.Size(520, 350);
            this.Name = "frCadCampoExtra2";
            this.Tag = "14000";
            this.Text = "Cadastro de Campos Extras 2XX";
            this.Load += new System.EventHandler(this.frCadCampoExtra2_Load);
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

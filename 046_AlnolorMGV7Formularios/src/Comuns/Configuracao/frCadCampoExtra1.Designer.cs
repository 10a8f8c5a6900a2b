using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Properties;
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	partial class frCadCampoExtra1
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
			this.lbCodigo = new System.Windows.Forms.Label();
			this.FCampoExtra1Negocio = new Alnolor.MGV7.Negocio.Persistencia.CampoExtra1Negocio();
			this.lbNumeroLinhas = new System.Windows.Forms.Label();
			this.lbData = new System.Windows.Forms.Label();
			this.lbObservacao = new System.Windows.Forms.Label();
			this.lbDados = new System.Windows.Forms.Label();
			this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
			this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
			this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtNumeroLinhas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtDados = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.FEtiquetaProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
			this.btnAlinhaCentralizado = new System.Windows.Forms.Button();
			this.btnAlinhaEsquerda = new System.Windows.Forms.Button();
			this.pConsulta.SuspendLayout();
			this.pOrganizaBotoes.SuspendLayout();
			this.pTraducao.SuspendLayout();
			this.pPrincipal.SuspendLayout();
			this.SuspendLayout();
			// 
			// navGeral
			// 
			this.navGeral.AntesDeSalvar += new System.EventHandler(this.NavGeral_AntesDeSalvar);
			this.navGeral.AposExcluir += new System.EventHandler(this.navGeral_AposExcluir);
			this.navGeral.AposIncluir += new System.EventHandler(this.NavGeral_AposIncluir);
			this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
			this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
			this.navGeral.Cadastro = this.FCampoExtra1Negocio;
			this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
			this.navGeral.EditControlado = this.txtCodigo;
			this.navGeral.Formulario = this;
			this.navGeral.Location = new System.Drawing.Point(430, 0);
			this.navGeral.Size = new System.Drawing.Size(90, 276);
			// 
			// pConsulta
			// 
			this.pConsulta.Size = new System.Drawing.Size(520, 49);
			// 
			// pOrganizaBotoes
			// 
			this.pOrganizaBotoes.Location = new System.Drawing.Point(166, 0);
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
			this.pPrincipal.Controls.Add(this.btnAlinhaCentralizado);
			this.pPrincipal.Controls.Add(this.btnAlinhaEsquerda);
			this.pPrincipal.Size = new System.Drawing.Size(520, 276);
			this.pPrincipal.Controls.SetChildIndex(this.navGeral, 0);
			this.pPrincipal.Controls.SetChildIndex(this.pContador, 0);
			this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
			this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaEsquerda, 0);
			this.pPrincipal.Controls.SetChildIndex(this.btnAlinhaCentralizado, 0);
			// 
			// pContador
			// 
			this.pContador.Location = new System.Drawing.Point(0, 246);
			this.pContador.Size = new System.Drawing.Size(430, 30);
			// 
			// txtCmpPesquisa
			// 
			this.txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
			this.txtCmpPesquisa.MaxLength = 4;
			this.txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
			this.txtCmpPesquisa.ProvedorValidacao = this.FInteirosProvedorValidacao;
			this.txtCmpPesquisa.ShortcutsEnabled = false;
			this.txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
			this.txtCmpPesquisa.TagErro = 13500;
			// 
			// lbCodigo
			// 
			this.lbCodigo.AutoSize = true;
			this.lbCodigo.Location = new System.Drawing.Point(9, 17);
			this.lbCodigo.Name = "lbCodigo";
			this.lbCodigo.Size = new System.Drawing.Size(54, 13);
			this.lbCodigo.TabIndex = 10040;
			this.lbCodigo.Tag = "13001";
			this.lbCodigo.Text = "CódigoXX";
			// 
			// FCampoExtra1Negocio
			// 
			this.FCampoExtra1Negocio.CamposCadastro = "*";
			this.FCampoExtra1Negocio.CamposListaRegistro = "*";
			this.FCampoExtra1Negocio.Chave = "CE1_CODIGO";
			this.FCampoExtra1Negocio.Codigo = "";
			this.FCampoExtra1Negocio.Conexao = null;
			this.FCampoExtra1Negocio.ControleTransacionalViaSQLTransaction = true;
			this.FCampoExtra1Negocio.Dados = "";
			this.FCampoExtra1Negocio.Data = new System.DateTime(2008, 5, 9, 16, 28, 43, 114);
			this.FCampoExtra1Negocio.Filtro = null;
			this.FCampoExtra1Negocio.GroupBy = null;
			this.FCampoExtra1Negocio.IndiceAtual = "";
			this.FCampoExtra1Negocio.Join = null;
			this.FCampoExtra1Negocio.LogErro = ((Alnolor.MGV7.Negocio.Importacao.LogErroImportacao)(null));
			this.FCampoExtra1Negocio.MensagemErroCadastro = null;
			this.FCampoExtra1Negocio.NomeCampoSequencial = null;
			this.FCampoExtra1Negocio.NovoRegistro = false;
			this.FCampoExtra1Negocio.NumeroLinhas = 1;
			this.FCampoExtra1Negocio.Observacao = "";
			this.FCampoExtra1Negocio.Ordem = "CE1_CODIGO";
			this.FCampoExtra1Negocio.onAposAlterar += new System.EventHandler(this.FCampoExtra1Negocio_onAposAlterar);
			this.FCampoExtra1Negocio.RealizaAuditoria = false;
			this.FCampoExtra1Negocio.SalvarEmLote = false;
			this.FCampoExtra1Negocio.StringConexao = null;
			this.FCampoExtra1Negocio.Tabela = "tbCE1";
			this.FCampoExtra1Negocio.TabelaModoSupervisao = "";
			this.FCampoExtra1Negocio.TabelaRegistrosEmLote = null;
			this.FCampoExtra1Negocio.TrabalharDesconectado = true;
			this.FCampoExtra1Negocio.Transaction = null;
			this.FCampoExtra1Negocio.UltimaExcecao = null;
			this.FCampoExtra1Negocio.UtilizaSP = false;
			this.FCampoExtra1Negocio.ValorCampoSequencial = 0;
			this.FCampoExtra1Negocio.OnCadastroVazio += new System.EventHandler(this.cE1Negocio_OnCadastroVazio);
			this.FCampoExtra1Negocio.OnDadoAtualizado += new System.EventHandler(this.cE1Negocio_OnDadoAtualizado);
			this.FCampoExtra1Negocio.OnErroCadastro += new System.EventHandler(this.cE1Negocio_OnErroCadastro);
			this.FCampoExtra1Negocio.OnErroConexao += new System.EventHandler(this.cE1Negocio_OnErroConexao);
			// 
			// lbNumeroLinhas
			// 
			this.lbNumeroLinhas.AutoSize = true;
			this.lbNumeroLinhas.Location = new System.Drawing.Point(237, 17);
			this.lbNumeroLinhas.Name = "lbNumeroLinhas";
			this.lbNumeroLinhas.Size = new System.Drawing.Size(103, 13);
			this.lbNumeroLinhas.TabIndex = 10058;
			this.lbNumeroLinhas.Tag = "13003";
			this.lbNumeroLinhas.Text = "Número de linhasXX";
			this.lbNumeroLinhas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbData
			// 
			this.lbData.AutoSize = true;
			this.lbData.Location = new System.Drawing.Point(122, 17);
			this.lbData.Name = "lbData";
			this.lbData.Size = new System.Drawing.Size(106, 13);
			this.lbData.TabIndex = 10052;
			this.lbData.Tag = "13002";
			this.lbData.Text = "Data de alteraçãoXX";
			// 
			// lbObservacao
			// 
			this.lbObservacao.AutoSize = true;
			this.lbObservacao.Location = new System.Drawing.Point(9, 65);
			this.lbObservacao.Name = "lbObservacao";
			this.lbObservacao.Size = new System.Drawing.Size(79, 13);
			this.lbObservacao.TabIndex = 10054;
			this.lbObservacao.Tag = "13004";
			this.lbObservacao.Text = "ObservaçãoXX";
			// 
			// lbDados
			// 
			this.lbDados.AutoSize = true;
			this.lbDados.Location = new System.Drawing.Point(9, 133);
			this.lbDados.Name = "lbDados";
			this.lbDados.Size = new System.Drawing.Size(89, 13);
			this.lbDados.TabIndex = 10056;
			this.lbDados.Tag = "13005";
			this.lbDados.Text = "Campo extra 1XX";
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
			this.txtCodigo.Location = new System.Drawing.Point(12, 35);
			this.txtCodigo.MaxLength = 4;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Obrigatorio = true;
			this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
			this.txtCodigo.ProvedorValidacao = this.FInteirosProvedorValidacao;
			this.txtCodigo.ShortcutsEnabled = false;
			this.txtCodigo.Size = new System.Drawing.Size(96, 20);
			this.txtCodigo.TabIndex = 4;
			this.txtCodigo.TagErro = 13500;
			this.txtCodigo.ValidaEmTempoDeDigitacao = true;
			// 
			// txtData
			// 
			this.txtData.ControleNavegacao = this.navGeral;
			this.txtData.Enabled = false;
			this.txtData.ExpressaoRegular = "[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]";
			this.txtData.Location = new System.Drawing.Point(125, 35);
			this.txtData.MaxLength = 0;
			this.txtData.Name = "txtData";
			this.txtData.Obrigatorio = false;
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
			this.txtObservacao.TabIndex = 10063;
			this.txtObservacao.TagErro = 0;
			this.txtObservacao.ValidaEmTempoDeDigitacao = true;
			// 
			// txtDados
			// 
			this.txtDados.ControleNavegacao = this.navGeral;
			this.txtDados.ExpressaoRegular = "";
			this.txtDados.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtDados.Location = new System.Drawing.Point(12, 151);
			this.txtDados.MaxLength = 32000;
			this.txtDados.Multiline = true;
			this.txtDados.Name = "txtDados";
			this.txtDados.Obrigatorio = true;
			this.txtDados.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
			this.txtDados.ProvedorValidacao = this.FEtiquetaProvedorValidacao;
			this.txtDados.Size = new System.Drawing.Size(400, 89);
			this.txtDados.TabIndex = 10064;
			this.txtDados.TagErro = 0;
			this.txtDados.ValidaEmTempoDeDigitacao = true;
			this.txtDados.TextChanged += new System.EventHandler(this.txtDados_TextChanged);
			// 
			// FEtiquetaProvedorValidacao
			// 
			this.FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha =56;
			this.FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 5;
			// 
			// btnAlinhaCentralizado
			// 
            this.btnAlinhaCentralizado.Image = Resources.icoBtAlignCenter;
			this.btnAlinhaCentralizado.Location = new System.Drawing.Point(477, 186);
			this.btnAlinhaCentralizado.Name = "btnAlinhaCentralizado";
			this.btnAlinhaCentralizado.Size = new System.Drawing.Size(35, 23);
			this.btnAlinhaCentralizado.TabIndex = 10053;
			this.btnAlinhaCentralizado.UseVisualStyleBackColor = true;
			this.btnAlinhaCentralizado.Click += new System.EventHandler(this.btnTextoCentralizado_Click);
			// 
			// btnAlinhaEsquerda
			// 
            this.btnAlinhaEsquerda.Image = Resources.icoBtAlignLeft;
			this.btnAlinhaEsquerda.Location = new System.Drawing.Point(437, 186);
			this.btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
			this.btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
			this.btnAlinhaEsquerda.TabIndex = 10052;
			this.btnAlinhaEsquerda.UseVisualStyleBackColor = true;
			this.btnAlinhaEsquerda.Click += new System.EventHandler(this.btnTextoEsquerda_Click);
			// 
			// frCadCampoExtra1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(520, 325);
			this.ContaRegistros = true;
			this.MinimumSize = new System.Drawing.Size(520, 350);
			this.Name = "frCadCampoExtra1";
			this.Tag = "13000";
			this.Text = "Cadastro de Campos Extras 1XX";
			this.Load += new System.EventHandler(this.frCadCampoExtra1_Load);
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

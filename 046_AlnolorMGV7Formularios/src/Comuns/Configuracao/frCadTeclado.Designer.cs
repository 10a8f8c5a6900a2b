using System;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Teclado;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	partial class frCadTeclado
	{
		private System.ComponentModel.IContainer FComponents = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			FInteirosProvedorValidacao = new InteirosProvedorValidacao();
			lbCodigo = new Label();
			txtCodigo = new ValidacaoTextBox();
			txtDataHora = new ValidacaoTextBox();
			lbData = new Label();
			FTecladoNegocio = new TecladoNegocio();
			btnImprimir = new Button();
			lbObservacao = new Label();
			pTeclados = new Panel();
			lblQtdeTeclas = new Label();
			cbQtdeTeclas = new ComboBox();
			ckMaisVendido = new ValidacaoCheckBox();
			label3 = new Label();
			cbMidia = new ValidacaoComboBox(components);
			txtDescricao = new ValidacaoTextBox();
			label2 = new Label();
			label1 = new Label();
			edTeclado = new NumericUpDown();
			lbVisualizacao = new Label();
			btnTeclas = new Button();
			pTeclado = new Panel();
			pAreaTecladoPanel = new AreaTecladoPanel();
			lbModelo = new Label();
			txtObservacao = new ValidacaoTextBox();
			cbModeloTeclado = new ValidacaoComboBox(components);
			pConsulta.SuspendLayout();
			pOrganizaBotoes.SuspendLayout();
			pTraducao.SuspendLayout();
			pPrincipal.SuspendLayout();
			pTeclados.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edTeclado).BeginInit();
			pTeclado.SuspendLayout();
			SuspendLayout();
			// 
			// navGeral
			// 
			navGeral.Cadastro = FTecladoNegocio;
			navGeral.EditControlado = txtCodigo;
			navGeral.Formulario = this;
			navGeral.Location = new Point(928, 0);
			navGeral.Size = new Size(90, 633);
			navGeral.TabIndex = 10;
			navGeral.OnAlteracaoEstadoNavegacao += navGeral_OnAlteracaoEstadoNavegacao;
			navGeral.AntesDeSalvar += navGeral_AntesDeSalvar;
			navGeral.AposIgnorar += navGeral_AposIgnorar;
			navGeral.AposExcluir += navGeral_AposExcluir;
			navGeral.AposSalvar += navGeral_AposSalvar;
			// 
			// pConsulta
			// 
			pConsulta.Size = new Size(1018, 49);
			pConsulta.TabIndex = 0;
			// 
			// lbCodigoPesquisa
			// 
			lbCodigoPesquisa.TabIndex = 0;
			// 
			// pOrganizaBotoes
			// 
			pOrganizaBotoes.Location = new Point(664, 0);
			pOrganizaBotoes.TabIndex = 2;
			// 
			// btnConsultaComplexa
			// 
			btnConsultaComplexa.TabIndex = 1;
			// 
			// btnConsultaSimples
			// 
			btnConsultaSimples.TabIndex = 0;
			// 
			// pTraducao
			// 
			pTraducao.Controls.Add(cbModeloTeclado);
			pTraducao.Controls.Add(txtObservacao);
			pTraducao.Controls.Add(lbObservacao);
			pTraducao.Controls.Add(pTeclados);
			pTraducao.Controls.Add(pTeclado);
			pTraducao.Controls.Add(lbModelo);
			pTraducao.Controls.Add(txtDataHora);
			pTraducao.Controls.Add(lbData);
			pTraducao.Controls.Add(txtCodigo);
			pTraducao.Controls.Add(lbCodigo);
			pTraducao.Size = new Size(928, 633);
			pTraducao.TabIndex = 0;
			// 
			// pPrincipal
			// 
			pPrincipal.Size = new Size(1018, 663);
			// 
			// pContador
			// 
			pContador.Location = new Point(0, 633);
			pContador.Size = new Size(1018, 30);
			// 
			// txtCmpPesquisa
			// 
			txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
			txtCmpPesquisa.MaxLength = 2;
			txtCmpPesquisa.Preset = PresetProvedorValidacaoEnum.Customizado;
			txtCmpPesquisa.ProvedorValidacao = FInteirosProvedorValidacao;
			txtCmpPesquisa.ShortcutsEnabled = false;
			txtCmpPesquisa.Size = new Size(200, 20);
			txtCmpPesquisa.TabIndex = 1;
			txtCmpPesquisa.TagErro = 17500;
			// 
			// lbCodigo
			// 
			lbCodigo.AutoSize = true;
			lbCodigo.Location = new Point(12, 6);
			lbCodigo.Name = "lbCodigo";
			lbCodigo.Size = new Size(54, 13);
			lbCodigo.TabIndex = 0;
			lbCodigo.Tag = "17001";
			lbCodigo.Text = "CódigoXX";
			// 
			// txtCodigo
			// 
			txtCodigo.ControleNavegacao = navGeral;
			txtCodigo.Enabled = false;
			txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
			txtCodigo.Location = new Point(12, 24);
			txtCodigo.MaxLength = 2;
			txtCodigo.Name = "txtCodigo";
			txtCodigo.Obrigatorio = true;
			txtCodigo.Preset = PresetProvedorValidacaoEnum.Customizado;
			txtCodigo.ProvedorValidacao = FInteirosProvedorValidacao;
			txtCodigo.ShortcutsEnabled = false;
			txtCodigo.Size = new Size(56, 20);
			txtCodigo.TabIndex = 1;
			txtCodigo.Tag = "";
			txtCodigo.TagErro = 17500;
			txtCodigo.ValidaEmTempoDeDigitacao = true;
			// 
			// txtDataHora
			// 
			txtDataHora.ControleNavegacao = navGeral;
			txtDataHora.Enabled = false;
			txtDataHora.ExpressaoRegular = "";
			txtDataHora.Location = new Point(82, 24);
			txtDataHora.MaxLength = 0;
			txtDataHora.Name = "txtDataHora";
			txtDataHora.Obrigatorio = true;
			txtDataHora.Preset = PresetProvedorValidacaoEnum.Nenhum;
			txtDataHora.ProvedorValidacao = null;
			txtDataHora.ReadOnly = true;
			txtDataHora.Size = new Size(109, 20);
			txtDataHora.TabIndex = 3;
			txtDataHora.TabStop = false;
			txtDataHora.Tag = "";
			txtDataHora.TagErro = 0;
			txtDataHora.Text = "10/10/2010 14:20";
			txtDataHora.ValidaEmTempoDeDigitacao = true;
			// 
			// lbData
			// 
			lbData.AutoSize = true;
			lbData.Location = new Point(79, 6);
			lbData.Name = "lbData";
			lbData.Size = new Size(106, 13);
			lbData.TabIndex = 2;
			lbData.Tag = "17002";
			lbData.Text = "Data de alteraçãoXX";
			// 
			// FTecladoNegocio
			// 
			FTecladoNegocio.CamposCadastro = "*";
			FTecladoNegocio.CamposListaRegistro = "*";
			FTecladoNegocio.Chave = "TCL_CODIGO";
			FTecladoNegocio.Codigo = "";
			FTecladoNegocio.Conexao = null;
			FTecladoNegocio.ControleTransacionalViaSQLTransaction = true;
			FTecladoNegocio.DataHora = new DateTime(2008, 7, 1, 10, 14, 7, 610);
			FTecladoNegocio.Filtro = null;
			FTecladoNegocio.GroupBy = null;
			FTecladoNegocio.IndiceAtual = "";
			FTecladoNegocio.Join = null;
			FTecladoNegocio.LogErro = null;
			FTecladoNegocio.MensagemErroCadastro = null;
			FTecladoNegocio.NomeCampoSequencial = null;
			FTecladoNegocio.NovoRegistro = false;
			FTecladoNegocio.Observacao = "";
			FTecladoNegocio.Ordem = "TCL_CODIGO";
			FTecladoNegocio.RealizaAuditoria = false;
			FTecladoNegocio.SalvarEmLote = false;
			FTecladoNegocio.StringConexao = null;
			FTecladoNegocio.Tabela = "tbTeclado";
			FTecladoNegocio.TabelaModoSupervisao = "";
			FTecladoNegocio.TabelaRegistrosEmLote = null;
			FTecladoNegocio.TrabalharDesconectado = true;
			FTecladoNegocio.Transaction = null;
			FTecladoNegocio.UltimaExcecao = null;
			FTecladoNegocio.UtilizaSP = false;
			FTecladoNegocio.ValorCampoSequencial = 0;
			FTecladoNegocio.onSalvaEntidadeAssociada += FTecladoNegocio_onSalvaEntidadeAssociada;
			FTecladoNegocio.onAposAlterar += FTecladoNegocio_onAposAlterar;
			FTecladoNegocio.OnCadastroVazio += FTecladoNegocio_OnCadastroVazio;
			FTecladoNegocio.OnDadoAtualizado += FTecladoNegocio_OnDadoAtualizado;
			FTecladoNegocio.OnErroCadastro += FTecladoNegocio_OnErroCadastro;
			FTecladoNegocio.OnErroConexao += FTecladoNegocio_OnErroConexao;
			// 
			// btnImprimir
			// 
			btnImprimir.Image = Alnolor.MGV7.Formularios.Properties.Resources.printer_16;
			btnImprimir.Location = new Point(819, 1);
			btnImprimir.Name = "btnImprimir";
			btnImprimir.Size = new Size(79, 23);
			btnImprimir.TabIndex = 8;
			btnImprimir.Tag = "17010";
			btnImprimir.Text = "ImprimirXX";
			btnImprimir.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnImprimir.UseVisualStyleBackColor = true;
			btnImprimir.Click += btnImprimir_Click;
			// 
			// lbObservacao
			// 
			lbObservacao.AutoSize = true;
			lbObservacao.Location = new Point(428, 6);
			lbObservacao.Name = "lbObservacao";
			lbObservacao.Size = new Size(79, 13);
			lbObservacao.TabIndex = 4;
			lbObservacao.Tag = "17003";
			lbObservacao.Text = "ObservaçãoXX";
			// 
			// pTeclados
			// 
			pTeclados.BackColor = Color.Silver;
			pTeclados.BorderStyle = BorderStyle.FixedSingle;
			pTeclados.Controls.Add(lblQtdeTeclas);
			pTeclados.Controls.Add(cbQtdeTeclas);
			pTeclados.Controls.Add(ckMaisVendido);
			pTeclados.Controls.Add(label3);
			pTeclados.Controls.Add(cbMidia);
			pTeclados.Controls.Add(txtDescricao);
			pTeclados.Controls.Add(label2);
			pTeclados.Controls.Add(label1);
			pTeclados.Controls.Add(edTeclado);
			pTeclados.Controls.Add(btnImprimir);
			pTeclados.Controls.Add(lbVisualizacao);
			pTeclados.Controls.Add(btnTeclas);
			pTeclados.Location = new Point(12, 63);
			pTeclados.Name = "pTeclados";
			pTeclados.Size = new Size(902, 53);
			pTeclados.TabIndex = 8;
			// 
			// lblQtdeTeclas
			// 
			lblQtdeTeclas.AutoSize = true;
			lblQtdeTeclas.Location = new Point(413, 8);
			lblQtdeTeclas.Name = "lblQtdeTeclas";
			lblQtdeTeclas.Size = new Size(79, 13);
			lblQtdeTeclas.TabIndex = 14;
			lblQtdeTeclas.Tag = "17027";
			lblQtdeTeclas.Text = "Qtde TeclasXX";
			// 
			// cbQtdeTeclas
			// 
			cbQtdeTeclas.DropDownStyle = ComboBoxStyle.DropDownList;
			cbQtdeTeclas.FormattingEnabled = true;
			cbQtdeTeclas.Items.AddRange(new object[] {
			"20",
			"40",
			"16"});
			cbQtdeTeclas.Location = new Point(416, 23);
			cbQtdeTeclas.Name = "cbQtdeTeclas";
			cbQtdeTeclas.Size = new Size(85, 21);
			cbQtdeTeclas.TabIndex = 13;
			cbQtdeTeclas.SelectedIndexChanged += cbQtdeTeclas_SelectedIndexChanged;
			// 
			// ckMaisVendido
			// 
			ckMaisVendido.AutoSize = true;
			ckMaisVendido.ControleNavegacao = navGeral;
			ckMaisVendido.Location = new Point(514, 23);
			ckMaisVendido.Name = "ckMaisVendido";
			ckMaisVendido.Size = new Size(109, 17);
			ckMaisVendido.TabIndex = 6;
			ckMaisVendido.Tag = "17025";
			ckMaisVendido.Text = "Mais VendidosXX";
			ckMaisVendido.UseVisualStyleBackColor = true;
			ckMaisVendido.Click += ckMaisVendido_Click;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(631, 8);
			label3.Name = "label3";
			label3.Size = new Size(111, 13);
			label3.TabIndex = 12;
			label3.Tag = "17026";
			label3.Text = "Imagem do tecladoXX";
			// 
			// cbMidia
			// 
			cbMidia.ControleNavegacao = navGeral;
			cbMidia.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMidia.FormattingEnabled = true;
			cbMidia.Location = new Point(634, 23);
			cbMidia.Name = "cbMidia";
			cbMidia.Obrigatorio = false;
			cbMidia.Size = new Size(176, 21);
			cbMidia.TabIndex = 7;
			cbMidia.ValidaMesmoInvisivelOuDisable = false;
			// 
			// txtDescricao
			// 
			txtDescricao.ControleNavegacao = navGeral;
			txtDescricao.ExpressaoRegular = "";
			txtDescricao.Location = new Point(211, 23);
			txtDescricao.MaxLength = 30;
			txtDescricao.Name = "txtDescricao";
			txtDescricao.Obrigatorio = false;
			txtDescricao.Preset = PresetProvedorValidacaoEnum.Nenhum;
			txtDescricao.ProvedorValidacao = null;
			txtDescricao.Size = new Size(192, 20);
			txtDescricao.TabIndex = 5;
			txtDescricao.TagErro = 0;
			txtDescricao.ValidaEmTempoDeDigitacao = true;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(208, 7);
			label2.Name = "label2";
			label2.Size = new Size(69, 13);
			label2.TabIndex = 8;
			label2.Tag = "17024";
			label2.Text = "DescriçãoXX";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(139, 7);
			label1.Name = "label1";
			label1.Size = new Size(60, 13);
			label1.TabIndex = 7;
			label1.Tag = "17023";
			label1.Text = "TecladoXX";
			// 
			// edTeclado
			// 
			edTeclado.Location = new Point(142, 23);
			edTeclado.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			edTeclado.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			edTeclado.Name = "edTeclado";
			edTeclado.Size = new Size(46, 20);
			edTeclado.TabIndex = 4;
			edTeclado.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			edTeclado.ValueChanged += edTeclado_ValueChanged;
			// 
			// lbVisualizacao
			// 
			lbVisualizacao.AutoSize = true;
			lbVisualizacao.Location = new Point(3, 22);
			lbVisualizacao.Name = "lbVisualizacao";
			lbVisualizacao.Size = new Size(131, 13);
			lbVisualizacao.TabIndex = 0;
			lbVisualizacao.Tag = "17005";
			lbVisualizacao.Text = "Visualização das teclasXX";
			// 
			// btnTeclas
			// 
			btnTeclas.Image = Alnolor.MGV7.Formularios.Properties.Resources.Teclado;
			btnTeclas.Location = new Point(819, 27);
			btnTeclas.Name = "btnTeclas";
			btnTeclas.Size = new Size(79, 23);
			btnTeclas.TabIndex = 9;
			btnTeclas.Tag = "17009";
			btnTeclas.Text = "Teclas...XX";
			btnTeclas.TextImageRelation = TextImageRelation.ImageBeforeText;
			btnTeclas.UseVisualStyleBackColor = true;
			btnTeclas.Click += btnTeclas_Click;
			// 
			// pTeclado
			// 
			pTeclado.AutoScroll = true;
			pTeclado.BackColor = Color.White;
			pTeclado.BorderStyle = BorderStyle.FixedSingle;
			pTeclado.Controls.Add(pAreaTecladoPanel);
			pTeclado.Location = new Point(12, 122);
			pTeclado.Name = "pTeclado";
			pTeclado.Size = new Size(902, 506);
			pTeclado.TabIndex = 9;
			pTeclado.Scroll += pTeclado_Scroll;
			// 
			// pAreaTecladoPanel
			// 
			pAreaTecladoPanel.Configuracao = null;
			pAreaTecladoPanel.Location = new Point(10, 6);
			pAreaTecladoPanel.Name = "pAreaTecladoPanel";
			pAreaTecladoPanel.Size = new Size(884, 495);
			pAreaTecladoPanel.TabIndex = 14;
			// 
			// lbModelo
			// 
			lbModelo.AutoSize = true;
			lbModelo.Location = new Point(209, 6);
			lbModelo.Name = "lbModelo";
			lbModelo.Size = new Size(56, 13);
			lbModelo.TabIndex = 6;
			lbModelo.Tag = "17004";
			lbModelo.Text = "ModeloXX";
			// 
			// txtObservacao
			// 
			txtObservacao.ControleNavegacao = navGeral;
			txtObservacao.ExpressaoRegular = "";
			txtObservacao.Location = new Point(431, 22);
			txtObservacao.MaxLength = 100;
			txtObservacao.Multiline = true;
			txtObservacao.Name = "txtObservacao";
			txtObservacao.Obrigatorio = false;
			txtObservacao.Preset = PresetProvedorValidacaoEnum.Nenhum;
			txtObservacao.ProvedorValidacao = null;
			txtObservacao.Size = new Size(483, 35);
			txtObservacao.TabIndex = 3;
			txtObservacao.TagErro = 0;
			txtObservacao.ValidaEmTempoDeDigitacao = true;
			// 
			// cbModeloTeclado
			// 
			cbModeloTeclado.ControleNavegacao = null;
			cbModeloTeclado.DropDownStyle = ComboBoxStyle.DropDownList;
			cbModeloTeclado.FormattingEnabled = true;
			cbModeloTeclado.Location = new Point(209, 24);
			cbModeloTeclado.Name = "cbModeloTeclado";
			cbModeloTeclado.Obrigatorio = false;
			cbModeloTeclado.Size = new Size(209, 21);
			cbModeloTeclado.TabIndex = 2;
			cbModeloTeclado.ValidaMesmoInvisivelOuDisable = false;
			cbModeloTeclado.SelectedValueChanged += cbModeloTeclado_SelectedValeuChanged;
			// 
			// frCadTeclado
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1018, 712);
			ContaRegistros = true;
			Name = "frCadTeclado";
			Tag = "17000";
			Text = "Cadastro Teclado XX";
			Load += frCadTeclado_Load;
			pConsulta.ResumeLayout(false);
			pConsulta.PerformLayout();
			pOrganizaBotoes.ResumeLayout(false);
			pTraducao.ResumeLayout(false);
			pTraducao.PerformLayout();
			pPrincipal.ResumeLayout(false);
			pTeclados.ResumeLayout(false);
			pTeclados.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edTeclado).EndInit();
			pTeclado.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private Label lbCodigo;
		private ValidacaoTextBox txtCodigo;
		private ValidacaoTextBox txtDataHora;
		private Label lbData;
		private InteirosProvedorValidacao FInteirosProvedorValidacao;
		private Label lbObservacao;
		private Panel pTeclados;
		private Button btnImprimir;
		private Label lbVisualizacao;
		private Button btnTeclas;
		private Panel pTeclado;
		private Label lbModelo;
		private ValidacaoTextBox txtObservacao;
		private ValidacaoComboBox cbModeloTeclado;
		private AreaTecladoPanel pAreaTecladoPanel;
		private System.ComponentModel.IContainer components;
		private Label label1;
		private NumericUpDown edTeclado;
		private ValidacaoTextBox txtDescricao;
		private Label label2;
		private Label label3;
		private ValidacaoComboBox cbMidia;
		private ValidacaoCheckBox ckMaisVendido;
		private Label lblQtdeTeclas;
		private ComboBox cbQtdeTeclas;
	}
}

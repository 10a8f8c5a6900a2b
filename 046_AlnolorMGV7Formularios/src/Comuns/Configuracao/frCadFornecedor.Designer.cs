using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao;

public class frCadFornecedor : frManutencao
{
	private Label lbNumeroLinhas;

	private Label lbCodigoMGV;

	private Label lbDataAlteracao;

	private Label lbObservacao;

	private Label lbFornecedor;

	private Label lbCodigoArquivoTexto;

	private Button btnAlinhaEsquerda;

	private Button btnAlinhaCentro;

	private ValidacaoTextBox txtCodigoMGV;

	private ValidacaoTextBox txtCodigoArquivoTexto;

	private ValidacaoTextBox txtNumeroLinhas;

	private ValidacaoTextBox txtObservacao;

	private ValidacaoTextBox txtDataAlteracao;

	private ValidacaoTextBox txtFornecedor;

	private TableLayoutPanel pTableLayoutPanel;

	private FornecedorNegocio FFornecedorNegocio;

	private EstadoBotoesNavegacao FEstadoBotoesNavegacao;

	private TipoAlinhamentoEnum FAlinhamentoTexto;

	private InteirosProvedorValidacao FInteirosProvedorValidacao;

	private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;

	private IContainer FComponents;

	public frCadFornecedor()
	{
		try
		{
			InitializeComponent();
			txtFornecedor.TagErro = Convert.ToInt32("20005");
		}
		catch (Exception e)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e);
		}
	}

	private void fornecedorNegocio_OnCadastroVazio(object sender, EventArgs e)
	{
		try
		{
			LimparCampos();
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void LimparCampos()
	{
		txtDataAlteracao.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
		txtCodigoMGV.Text = string.Empty;
		txtCodigoArquivoTexto.Text = string.Empty;
		txtObservacao.Text = string.Empty;
		txtFornecedor.Text = string.Empty;
		txtNumeroLinhas.Text = 1.ToString();
		txtCmpPesquisa.Text = string.Empty;
		btnAlinhaCentro.Enabled = false;
		btnAlinhaEsquerda.Enabled = false;
	}

	private void fornecedorNegocio_OnDadoAtualizado(object sender, EventArgs e)
	{
		try
		{
			txtCodigoMGV.Text = FFornecedorNegocio.Codigo;
			txtCodigoArquivoTexto.Text = FFornecedorNegocio.CodigoArqTxt.ToString();
			txtObservacao.Text = FFornecedorNegocio.Observacao;
			txtFornecedor.Text = Formatacao.InsereQuebraDeLinha(FFornecedorNegocio.Dados, 56, FFornecedorNegocio.NumeroLinhas, "\r\n");
			txtNumeroLinhas.Text = FFornecedorNegocio.NumeroLinhas.ToString();
			txtDataAlteracao.Text = FFornecedorNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
			AtualizaQuantidadeRegistros();
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
	{
		try
		{
			if (InformacoesMGV.ModoCentral && MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao && txtCodigoArquivoTexto.Text.Trim().Length == 0 && int.TryParse(txtObservacao.Text, out var _))
			{
				txtCodigoArquivoTexto.Text = txtObservacao.Text.Trim();
			}
			if (!((AbstractNegocio)((Cadastro)navGeral.Cadastro)).ValidaConexao(true))
			{
				navGeral.CancelaProximaAcao = true;
				ErroConexao();
			}
			else if (!ValidaDados())
			{
				MostraMensagem(int.Parse("998"));
				navGeral.CancelaProximaAcao = true;
			}
			else
			{
				FFornecedorNegocio.Codigo = txtCodigoMGV.Text;
				FFornecedorNegocio.Observacao = txtObservacao.Text;
				FFornecedorNegocio.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtFornecedor.Text, 56, "\r\n");
				if (int.TryParse(txtNumeroLinhas.Text, out var _))
				{
					FFornecedorNegocio.NumeroLinhas = int.Parse(txtNumeroLinhas.Text);
				}
				if (txtCodigoArquivoTexto.Visible || (MgvIni.CR_AnalisaArquivoFornecedorComCodigoNaObservacao && InformacoesMGV.ModoCentral))
				{
					if (int.TryParse(txtCodigoArquivoTexto.Text, out var _))
					{
						FFornecedorNegocio.CodigoArqTxt = int.Parse(txtCodigoArquivoTexto.Text);
					}
				}
				else if (int.TryParse(txtCodigoMGV.Text, out var _))
				{
					FFornecedorNegocio.CodigoArqTxt = int.Parse(txtCodigoMGV.Text);
				}
			}
		}
		catch (Exception e2)
		{
			navGeral.CancelaProximaAcao = true;
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void fornecedorNegocio_OnErroCadastro(object sender, EventArgs e)
	{
		MostraErroCadastro();
	}

	private void fornecedorNegocio_OnErroConexao(object sender, EventArgs e)
	{
		ErroConexao();
	}

	public override int ObtemQuantidadeRegistros()
	{
		INegocio iNegocio = (INegocio)navGeral.Cadastro;
		return iNegocio.ContaRegistros();
	}

	private void NavGeral_AposIgnorar(object sender, EventArgs e)
	{
		try
		{
			AtualizaQuantidadeRegistros();
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void btnAlinhaEsquerda_Click(object sender, EventArgs e)
	{
		try
		{
			if (!string.IsNullOrEmpty(txtFornecedor.Text))
			{
				navGeral.EstadoInsercaoEdicao();
				FAlinhamentoTexto = TipoAlinhamentoEnum.enAlinharEsquerda;
				AlinhaTexto();
			}
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void btnAlinhaCentro_Click(object sender, EventArgs e)
	{
		try
		{
			if (!string.IsNullOrEmpty(txtFornecedor.Text))
			{
				navGeral.EstadoInsercaoEdicao();
				FAlinhamentoTexto = TipoAlinhamentoEnum.enAlinharCentro;
				AlinhaTexto();
			}
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void AlinhaTexto()
	{
		txtFornecedor.Text = Formatacao.AlinharTexto(txtFornecedor.Text, FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha, FAlinhamentoTexto, "\r\n");
	}

	private void txtFornecedor_TextChanged(object sender, EventArgs e)
	{
		if (txtFornecedor.Lines.Length != 0)
		{
			txtNumeroLinhas.Text = txtFornecedor.Lines.Length.ToString();
		}
		else
		{
			txtNumeroLinhas.Text = 1.ToString();
		}
	}

	private void frCadFornecedor_Load(object sender, EventArgs e)
	{
		try
		{
			if (!base.DesignMode)
			{
				ConfiguraBotoes(TipoDadoEnum.AIC_FORNECEDOR, true);
				bool flag = FFornecedorNegocio.VerificaArquivoTextoRecFor();
				txtCodigoArquivoTexto.Visible = flag;
				lbCodigoArquivoTexto.Visible = txtCodigoArquivoTexto.Visible;
				if (flag)
				{
					txtCodigoArquivoTexto.ValidaEmTempoDeDigitacao = true;
					txtCodigoArquivoTexto.Obrigatorio = true;
				}
			}
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
	{
		frPesquisaAvancada result = null;
		try
		{
			LeitorXmlPesquisaAvancada leitorXmlPesquisaAvancada = new LeitorXmlPesquisaAvancada();
			PesquisaAvancadaVO pesquisaAvancadaVO = leitorXmlPesquisaAvancada.ObtemPesquisaAvancada("XMLFornecedor.xml");
			FornecedorNegocio objetoNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
			result = new frPesquisaAvancada(pesquisaAvancadaVO)
			{
				ObjetoNegocio = objetoNegocio
			};
		}
		catch (Exception e)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e);
		}
		return result;
	}

	private void NavGeral_AposIncluir(object sender, EventArgs e)
	{
		try
		{
			btnAlinhaCentro.Enabled = true;
			btnAlinhaEsquerda.Enabled = true;
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void navGeral_AposSalvar(object sender, EventArgs e)
	{
		try
		{
			if (!string.IsNullOrEmpty(txtCodigoMGV.Text))
			{
				int num = Convert.ToInt32(txtCodigoMGV.Text);
				txtCodigoMGV.ControleNavegacao = null;
				txtCodigoMGV.Text = num.ToString();
				txtCodigoMGV.ControleNavegacao = navGeral;
			}
		}
		catch (Exception e2)
		{
			LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e2, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
			TrataException(e2);
		}
	}

	private void FFornecedorNegocio_onAposAlterar(object sender, EventArgs e)
	{
		LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.Frn_CadastroFornecedorAlterado, RetornoMsgLogEnum.Confirmou, LogAlnolorMessageSituacaoEnum.FinalizadaSucesso);
	}

	private void navGeral_AposExcluir(object sender, EventArgs e)
	{
		LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.Frn_CadastroFornecedorExcluido, RetornoMsgLogEnum.Confirmou, LogAlnolorMessageSituacaoEnum.FinalizadaSucesso);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && FComponents != null)
		{
			FComponents.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		lbNumeroLinhas = new System.Windows.Forms.Label();
		lbCodigoMGV = new System.Windows.Forms.Label();
		lbDataAlteracao = new System.Windows.Forms.Label();
		lbObservacao = new System.Windows.Forms.Label();
		lbFornecedor = new System.Windows.Forms.Label();
		lbCodigoArquivoTexto = new System.Windows.Forms.Label();
		btnAlinhaEsquerda = new System.Windows.Forms.Button();
		btnAlinhaCentro = new System.Windows.Forms.Button();
		FFornecedorNegocio = new Alnolor.MGV7.Negocio.Persistencia.FornecedorNegocio();
		FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
		txtCodigoMGV = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		FInteirosProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
		txtCodigoArquivoTexto = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		txtNumeroLinhas = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		txtFornecedor = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
		FEtiquetaProvedorValidacao = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.EtiquetaProvedorValidacao();
		pTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
		pConsulta.SuspendLayout();
		pOrganizaBotoes.SuspendLayout();
		pTraducao.SuspendLayout();
		pPrincipal.SuspendLayout();
		pTableLayoutPanel.SuspendLayout();
		SuspendLayout();
		base.navGeral.Cadastro = FFornecedorNegocio;
		base.navGeral.ConfigBotoesNavegacao = FEstadoBotoesNavegacao;
		base.navGeral.EditControlado = txtCodigoMGV;
		base.navGeral.Formulario = this;
		base.navGeral.Location = new System.Drawing.Point(424, 0);
		base.navGeral.Size = new System.Drawing.Size(90, 246);
		base.navGeral.AntesDeSalvar += NavGeral_AntesDeSalvar;
		base.navGeral.AposIncluir += NavGeral_AposIncluir;
		base.navGeral.AposIgnorar += NavGeral_AposIgnorar;
		base.navGeral.AposExcluir += navGeral_AposExcluir;
		base.navGeral.AposSalvar += navGeral_AposSalvar;
		pConsulta.Size = new System.Drawing.Size(514, 49);
		pOrganizaBotoes.Location = new System.Drawing.Point(160, 0);
		pTraducao.Controls.Add(txtFornecedor);
		pTraducao.Controls.Add(txtDataAlteracao);
		pTraducao.Controls.Add(txtObservacao);
		pTraducao.Controls.Add(txtCodigoMGV);
		pTraducao.Controls.Add(pTableLayoutPanel);
		pTraducao.Size = new System.Drawing.Size(424, 246);
		pPrincipal.Controls.Add(btnAlinhaCentro);
		pPrincipal.Controls.Add(btnAlinhaEsquerda);
		pPrincipal.Size = new System.Drawing.Size(514, 276);
		pPrincipal.Controls.SetChildIndex(pContador, 0);
		pPrincipal.Controls.SetChildIndex(base.navGeral, 0);
		pPrincipal.Controls.SetChildIndex(pTraducao, 0);
		pPrincipal.Controls.SetChildIndex(btnAlinhaEsquerda, 0);
		pPrincipal.Controls.SetChildIndex(btnAlinhaCentro, 0);
		pContador.Location = new System.Drawing.Point(0, 246);
		pContador.Size = new System.Drawing.Size(514, 30);
		txtCmpPesquisa.ExpressaoRegular = "0?[1-9][0-9]*";
		txtCmpPesquisa.MaxLength = 4;
		txtCmpPesquisa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
		txtCmpPesquisa.ProvedorValidacao = FInteirosProvedorValidacao;
		txtCmpPesquisa.ShortcutsEnabled = false;
		txtCmpPesquisa.Size = new System.Drawing.Size(200, 20);
		txtCmpPesquisa.TagErro = 10999;
		lbNumeroLinhas.Location = new System.Drawing.Point(100, 0);
		lbNumeroLinhas.Margin = new System.Windows.Forms.Padding(0);
		lbNumeroLinhas.Name = "lbNumeroLinhas";
		lbNumeroLinhas.Size = new System.Drawing.Size(89, 13);
		lbNumeroLinhas.TabIndex = 10038;
		lbNumeroLinhas.Tag = "10004";
		lbNumeroLinhas.Text = "Número de linhas XX";
		lbNumeroLinhas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		lbCodigoMGV.AutoSize = true;
		lbCodigoMGV.Location = new System.Drawing.Point(9, 66);
		lbCodigoMGV.Name = "lbCodigoMGV";
		lbCodigoMGV.Size = new System.Drawing.Size(81, 13);
		lbCodigoMGV.TabIndex = 10030;
		lbCodigoMGV.Tag = "10001";
		lbCodigoMGV.Text = "Código MGVXX";
		lbDataAlteracao.AutoSize = true;
		lbDataAlteracao.Location = new System.Drawing.Point(102, 66);
		lbDataAlteracao.Name = "lbDataAlteracao";
		lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
		lbDataAlteracao.TabIndex = 10032;
		lbDataAlteracao.Tag = "10002";
		lbDataAlteracao.Text = "Data de alteraçãoXX";
		lbObservacao.AutoSize = true;
		lbObservacao.Location = new System.Drawing.Point(9, 114);
		lbObservacao.Name = "lbObservacao";
		lbObservacao.Size = new System.Drawing.Size(79, 13);
		lbObservacao.TabIndex = 10034;
		lbObservacao.Tag = "10005";
		lbObservacao.Text = "ObservaçãoXX";
		lbFornecedor.AutoSize = true;
		lbFornecedor.Location = new System.Drawing.Point(9, 185);
		lbFornecedor.Name = "lbFornecedor";
		lbFornecedor.Size = new System.Drawing.Size(75, 13);
		lbFornecedor.TabIndex = 10036;
		lbFornecedor.Tag = "10006";
		lbFornecedor.Text = "FornecedorXX";
		lbCodigoArquivoTexto.Location = new System.Drawing.Point(0, 0);
		lbCodigoArquivoTexto.Margin = new System.Windows.Forms.Padding(0);
		lbCodigoArquivoTexto.Name = "lbCodigoArquivoTexto";
		lbCodigoArquivoTexto.Size = new System.Drawing.Size(87, 13);
		lbCodigoArquivoTexto.TabIndex = 10040;
		lbCodigoArquivoTexto.Tag = "10003";
		lbCodigoArquivoTexto.Text = "Código arq. texto XX";
		btnAlinhaEsquerda.Image = Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignLeft;
		btnAlinhaEsquerda.Location = new System.Drawing.Point(431, 186);
		btnAlinhaEsquerda.Name = "btnAlinhaEsquerda";
		btnAlinhaEsquerda.Size = new System.Drawing.Size(35, 23);
		btnAlinhaEsquerda.TabIndex = 10042;
		btnAlinhaEsquerda.UseVisualStyleBackColor = true;
		btnAlinhaEsquerda.Click += new System.EventHandler(btnAlinhaEsquerda_Click);
		btnAlinhaCentro.Image = Alnolor.MGV7.Formularios.Properties.Resources.icoBtAlignCenter;
		btnAlinhaCentro.Location = new System.Drawing.Point(471, 186);
		btnAlinhaCentro.Name = "btnAlinhaCentro";
		btnAlinhaCentro.Size = new System.Drawing.Size(35, 23);
		btnAlinhaCentro.TabIndex = 10043;
		btnAlinhaCentro.UseVisualStyleBackColor = true;
		btnAlinhaCentro.Click += new System.EventHandler(btnAlinhaCentro_Click);
		FFornecedorNegocio.CamposCadastro = "*";
		FFornecedorNegocio.CamposListaRegistro = "*";
		FFornecedorNegocio.Chave = "FRN_CODIGO";
		FFornecedorNegocio.Codigo = "";
		FFornecedorNegocio.CodigoArqTxt = 0;
		FFornecedorNegocio.ControleTransacionalViaSQLTransaction = true;
		FFornecedorNegocio.Dados = "";
		FFornecedorNegocio.Data = new System.DateTime(2008, 5, 8, 11, 2, 18, 789);
		FFornecedorNegocio.Filtro = null;
		FFornecedorNegocio.IndiceAtual = "";
		FFornecedorNegocio.MensagemErroCadastro = null;
		FFornecedorNegocio.NomeCampoSequencial = null;
		FFornecedorNegocio.NovoRegistro = false;
		FFornecedorNegocio.NumeroLinhas = 0;
		FFornecedorNegocio.NumeroUnidadeNegocio = 0;
		FFornecedorNegocio.Observacao = "";
		FFornecedorNegocio.Ordem = "FRN_CODIGO";
		FFornecedorNegocio.RealizaAuditoria = false;
		FFornecedorNegocio.SalvarEmLote = false;
		FFornecedorNegocio.StringConexao = null;
		FFornecedorNegocio.Tabela = "tbFornecedor";
		FFornecedorNegocio.TabelaModoSupervisao = "";
		FFornecedorNegocio.TabelaRegistrosEmLote = null;
		FFornecedorNegocio.TrabalharDesconectado = true;
		FFornecedorNegocio.Transaction = null;
		FFornecedorNegocio.UltimaExcecao = null;
		FFornecedorNegocio.UtilizaConexaoMatriz = false;
		FFornecedorNegocio.UtilizaSP = false;
		FFornecedorNegocio.ValorCampoSequencial = 0;
		FFornecedorNegocio.onAposAlterar += FFornecedorNegocio_onAposAlterar;
		FFornecedorNegocio.OnCadastroVazio += fornecedorNegocio_OnCadastroVazio;
		FFornecedorNegocio.OnDadoAtualizado += fornecedorNegocio_OnDadoAtualizado;
		FFornecedorNegocio.OnErroCadastro += fornecedorNegocio_OnErroCadastro;
		FFornecedorNegocio.OnErroConexao += fornecedorNegocio_OnErroConexao;
		FEstadoBotoesNavegacao.botaoAnterior = true;
		FEstadoBotoesNavegacao.botaoExcluir = true;
		FEstadoBotoesNavegacao.botaoIgnorar = true;
		FEstadoBotoesNavegacao.botaoInclusao = true;
		FEstadoBotoesNavegacao.botaoPrimeiro = true;
		FEstadoBotoesNavegacao.botaoProximo = true;
		FEstadoBotoesNavegacao.botaoSair = true;
		FEstadoBotoesNavegacao.botaoSalvar = true;
		FEstadoBotoesNavegacao.botaoUltimo = true;
		txtCodigoMGV.ControleNavegacao = base.navGeral;
		txtCodigoMGV.Enabled = false;
		txtCodigoMGV.ExpressaoRegular = "0?[1-9][0-9]*";
		txtCodigoMGV.Location = new System.Drawing.Point(9, 35);
		txtCodigoMGV.MaxLength = 4;
		txtCodigoMGV.Name = "txtCodigoMGV";
		txtCodigoMGV.Obrigatorio = true;
		txtCodigoMGV.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
		txtCodigoMGV.ProvedorValidacao = FInteirosProvedorValidacao;
		txtCodigoMGV.ShortcutsEnabled = false;
		txtCodigoMGV.Size = new System.Drawing.Size(75, 20);
		txtCodigoMGV.TabIndex = 10037;
		txtCodigoMGV.TagErro = 10999;
		txtCodigoMGV.ValidaEmTempoDeDigitacao = true;
		txtCodigoArquivoTexto.ControleNavegacao = base.navGeral;
		txtCodigoArquivoTexto.ExpressaoRegular = "";
		txtCodigoArquivoTexto.Location = new System.Drawing.Point(3, 18);
		txtCodigoArquivoTexto.MaxLength = 6;
		txtCodigoArquivoTexto.Name = "txtCodigoArquivoTexto";
		txtCodigoArquivoTexto.Obrigatorio = false;
		txtCodigoArquivoTexto.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
		txtCodigoArquivoTexto.ProvedorValidacao = null;
		txtCodigoArquivoTexto.Size = new System.Drawing.Size(84, 20);
		txtCodigoArquivoTexto.TabIndex = 10038;
		txtCodigoArquivoTexto.TagErro = 0;
		txtCodigoArquivoTexto.ValidaEmTempoDeDigitacao = true;
		txtNumeroLinhas.BackColor = System.Drawing.SystemColors.Control;
		txtNumeroLinhas.ControleNavegacao = base.navGeral;
		txtNumeroLinhas.Enabled = false;
		txtNumeroLinhas.ExpressaoRegular = "^[0-9]+$";
		txtNumeroLinhas.Location = new System.Drawing.Point(103, 18);
		txtNumeroLinhas.Name = "txtNumeroLinhas";
		txtNumeroLinhas.Obrigatorio = true;
		txtNumeroLinhas.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
		txtNumeroLinhas.ProvedorValidacao = null;
		txtNumeroLinhas.Size = new System.Drawing.Size(86, 20);
		txtNumeroLinhas.TabIndex = 10039;
		txtNumeroLinhas.TagErro = 0;
		txtNumeroLinhas.Text = "1";
		txtNumeroLinhas.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		txtNumeroLinhas.ValidaEmTempoDeDigitacao = true;
		txtObservacao.ControleNavegacao = base.navGeral;
		txtObservacao.ExpressaoRegular = "";
		txtObservacao.Location = new System.Drawing.Point(9, 83);
		txtObservacao.MaxLength = 100;
		txtObservacao.Multiline = true;
		txtObservacao.Name = "txtObservacao";
		txtObservacao.Obrigatorio = false;
		txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
		txtObservacao.ProvedorValidacao = null;
		txtObservacao.Size = new System.Drawing.Size(400, 45);
		txtObservacao.TabIndex = 10040;
		txtObservacao.TagErro = 0;
		txtObservacao.ValidaEmTempoDeDigitacao = true;
		txtDataAlteracao.BackColor = System.Drawing.SystemColors.Control;
		txtDataAlteracao.ControleNavegacao = base.navGeral;
		txtDataAlteracao.Enabled = false;
		txtDataAlteracao.ExpressaoRegular = "";
		txtDataAlteracao.Location = new System.Drawing.Point(102, 35);
		txtDataAlteracao.Name = "txtDataAlteracao";
		txtDataAlteracao.Obrigatorio = true;
		txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
		txtDataAlteracao.ProvedorValidacao = null;
		txtDataAlteracao.Size = new System.Drawing.Size(102, 20);
		txtDataAlteracao.TabIndex = 10041;
		txtDataAlteracao.TagErro = 0;
		txtDataAlteracao.Text = "27/03/2008 - 15:45";
		txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
		txtFornecedor.ControleNavegacao = base.navGeral;
		txtFornecedor.ExpressaoRegular = "";
		txtFornecedor.Font = new System.Drawing.Font("Courier New", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		txtFornecedor.Location = new System.Drawing.Point(9, 154);
		txtFornecedor.Multiline = true;
		txtFornecedor.Name = "txtFornecedor";
		txtFornecedor.Obrigatorio = true;
		txtFornecedor.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Etiqueta;
		txtFornecedor.ProvedorValidacao = FEtiquetaProvedorValidacao;
		txtFornecedor.Size = new System.Drawing.Size(400, 90);
		txtFornecedor.TabIndex = 10042;
		txtFornecedor.TagErro = 0;
		txtFornecedor.ValidaEmTempoDeDigitacao = true;
		txtFornecedor.TextChanged += new System.EventHandler(txtFornecedor_TextChanged);
		FEtiquetaProvedorValidacao.QuantidadeCaracteresPorLinha = 56;
		FEtiquetaProvedorValidacao.QuantidadeMaximaDeLinhas = 5;
		pTableLayoutPanel.ColumnCount = 3;
		pTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		pTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
		pTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		pTableLayoutPanel.Controls.Add(lbCodigoArquivoTexto, 0, 0);
		pTableLayoutPanel.Controls.Add(txtCodigoArquivoTexto, 0, 1);
		pTableLayoutPanel.Controls.Add(lbNumeroLinhas, 2, 0);
		pTableLayoutPanel.Controls.Add(txtNumeroLinhas, 2, 1);
		pTableLayoutPanel.Location = new System.Drawing.Point(217, 17);
		pTableLayoutPanel.Name = "pTableLayoutPanel";
		pTableLayoutPanel.RowCount = 2;
		pTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		pTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26f));
		pTableLayoutPanel.Size = new System.Drawing.Size(190, 41);
		pTableLayoutPanel.TabIndex = 10043;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(514, 325);
		ContaRegistros = true;
		Controls.Add(lbObservacao);
		Controls.Add(lbFornecedor);
		Controls.Add(lbDataAlteracao);
		Controls.Add(lbCodigoMGV);
		base.Name = "frCadFornecedor";
		base.Tag = "10000";
		Text = "Cadastro de FornecedoresXX";
		base.Load += new System.EventHandler(frCadFornecedor_Load);
		base.Controls.SetChildIndex(pConsulta, 0);
		base.Controls.SetChildIndex(pPrincipal, 0);
		base.Controls.SetChildIndex(lbCodigoMGV, 0);
		base.Controls.SetChildIndex(lbDataAlteracao, 0);
		base.Controls.SetChildIndex(lbFornecedor, 0);
		base.Controls.SetChildIndex(lbObservacao, 0);
		pConsulta.ResumeLayout(false);
		pConsulta.PerformLayout();
		pOrganizaBotoes.ResumeLayout(false);
		pTraducao.ResumeLayout(false);
		pTraducao.PerformLayout();
		pPrincipal.ResumeLayout(false);
		pTableLayoutPanel.ResumeLayout(false);
		pTableLayoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}

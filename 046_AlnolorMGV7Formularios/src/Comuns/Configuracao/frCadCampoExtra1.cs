/*
 * Edits records of an extra-field table through the inherited navigation bar, which is bound to a
 * CampoExtra1Negocio business object. The object's events push a loaded record into the text
 * boxes, or clear them when there is nothing to show. The bar's before-save event validates the
 * boxes and copies them back into the object. The data text is always handled at 56 characters per
 * line: it is re-broken at that width on display, passed with that width on save, and realigned at
 * that width by the two alignment buttons. Deletes and alterations each write a process log entry.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Properties;

using Alnolor.MGV7.Formularios.Controles.VOs;

using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
	public partial class frCadCampoExtra1 : frManutencao
	{
		private Label lbCodigo;
		private CampoExtra1Negocio FCampoExtra1Negocio;
		private Label lbNumeroLinhas;
		private Label lbData;
		private Label lbObservacao;
		private Label lbDados;
		private EstadoBotoesNavegacao FEstadoBotoesNavegacao;
		private ValidacaoTextBox txtData;
		private ValidacaoTextBox txtCodigo;
		private ValidacaoTextBox txtObservacao;
		private ValidacaoTextBox txtNumeroLinhas;
		private ValidacaoTextBox txtDados;
		private Button btnAlinhaCentralizado;
		private Button btnAlinhaEsquerda;
		private EtiquetaProvedorValidacao FEtiquetaProvedorValidacao;
		private InteirosProvedorValidacao FInteirosProvedorValidacao;
		/// <summary>
		/// Alignment chosen by the last alignment button clicked; starts at left. AlinhaTexto reads
		/// it.
		/// </summary>
		private TipoAlinhamentoEnum FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
		#region Construtores

		/// <summary>
		/// Failures are logged and passed to TrataException, so the form is still created even if
		/// setup throws.
		/// </summary>
		public frCadCampoExtra1()
		{
			try
			{
				InitializeComponent();
				// Replaces the TagErro of 0 that InitializeComponent gives txtDados.
				txtDados.TagErro = Convert.ToInt32("20005");
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		#endregion

		#region Eventos

		#region Geral/Barra Navegação

		private void frCadCampoExtra1_Load(object sender, EventArgs e)
		{
			// Button configuration runs only at run time, not inside the designer.
			if (!this.DesignMode)
			{
				this.ConfiguraBotoes(TipoDadoEnum.AIC_CAMPO_EXTRA_1, true);
			}
		}

		private void cE1Negocio_OnCadastroVazio(object sender, EventArgs e)
		{
			try
			{
				LimpaCampos();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Puts the form in a blank state and disables both alignment buttons until the next
		/// inclusion.
		/// </summary>
		private void LimpaCampos()
		{
			txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
			txtCodigo.Text = String.Empty;
			txtDados.Text = String.Empty;
			// If the previous line changed the text, txtDados_TextChanged has already set this box
			// to 1 (an empty box has zero lines). This line then overwrites it with 0.
			txtNumeroLinhas.Text = 0.ToString();
			txtObservacao.Text = String.Empty;
			btnAlinhaCentralizado.Enabled = false;
			btnAlinhaEsquerda.Enabled = false;
		}

		/// <summary>
		/// Fills the boxes from the record the business object now holds and refreshes the record
		/// counter.
		/// </summary>
		private void cE1Negocio_OnDadoAtualizado(object sender, EventArgs e)
		{
			try
			{
				txtCodigo.Text = FCampoExtra1Negocio.Codigo;
				txtObservacao.Text = FCampoExtra1Negocio.Observacao.ToString();
				txtNumeroLinhas.Text = FCampoExtra1Negocio.NumeroLinhas.ToString();
                // The stored text is re-broken into lines of 56 characters, up to NumeroLinhas
                // lines. Assigning it raises txtDados_TextChanged, which recounts the visible
                // lines and overwrites the value set just above.
                txtDados.Text = Formatacao.InsereQuebraDeLinha(FCampoExtra1Negocio.Dados, 56, FCampoExtra1Negocio.NumeroLinhas, "\r\n"); 
				txtData.Text = FCampoExtra1Negocio.Data.ToString("dd/MM/yyyy - HH:mm");
				AtualizaQuantidadeRegistros();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void cE1Negocio_OnErroCadastro(object sender, EventArgs e)
		{
			MostraErroCadastro();
		}

		private void cE1Negocio_OnErroConexao(object sender, EventArgs e)
		{
			ErroConexao();
		}

		/// <summary>
		/// Setting CancelaProximaAcao stops the save. It is set when the connection check fails,
		/// when ValidaDados fails (message 998), and when anything throws. Only if all checks pass
		/// are the boxes copied into the object.
		/// </summary>
		private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
		{
			try
			{
				if (!(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
				{
					navGeral.CancelaProximaAcao = true;
					ErroConexao();
					return;
				}

				if (!ValidaDados())
				{
					MostraMensagem(int.Parse("998"));
					navGeral.CancelaProximaAcao = true;
					return;
				}

				FCampoExtra1Negocio.Codigo = txtCodigo.Text;
				FCampoExtra1Negocio.Observacao = Convert.ToString(txtObservacao.Text);
				// The line count comes from the lines actually in txtDados, not from
				// txtNumeroLinhas. For example, text with two line breaks gives 3.
				FCampoExtra1Negocio.NumeroLinhas = txtDados.Lines.Length;
				// Uses the same width of 56 and the same "\r\n" separator that the load path uses.
				FCampoExtra1Negocio.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(txtDados.Text, 56, "\r\n");
				// The change date is stamped here with the current time, not taken from txtData.
				FCampoExtra1Negocio.Data = DateTime.Now;
			}
			catch (Exception ex)
			{
				navGeral.CancelaProximaAcao = true;
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Does nothing when the data box is empty. Otherwise it puts the bar into insert/edit
		/// state before changing the text, so the realigned text can be saved.
		/// </summary>
		private void btnTextoEsquerda_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(txtDados.Text))
				{
					navGeral.EstadoInsercaoEdicao();
					FAlinhamentoTexto = TipoAlinhamentoEnum.Esquerda;
					AlinhaTexto();
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void btnTextoCentralizado_Click(object sender, EventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(txtDados.Text))
				{
					navGeral.EstadoInsercaoEdicao();
					// Same flow as the left-alignment button, with centre alignment.
					FAlinhamentoTexto = TipoAlinhamentoEnum.Centro;
					AlinhaTexto();
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								GetType().ToString(),
								MethodInfo.GetCurrentMethod().Name,
								InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Rewrites the whole data box at 56 characters per line using the stored alignment.
		/// Assigning Text raises txtDados_TextChanged.
		/// </summary>
		private void AlinhaTexto()
		{
            txtDados.Text = Formatacao.AlinharTexto(txtDados.Text, 56, FAlinhamentoTexto, "\r\n");
		}
		#region Métodos

		public override int ObtemQuantidadeRegistros()
		{
			// Counts records through whatever object the bar holds as its Cadastro, cast to
			// INegocio.
			INegocio negocio = (INegocio)navGeral.Cadastro;
			return negocio.ContaRegistros();
		}
		#endregion

		private void NavGeral_AposIgnorar(object sender, EventArgs e)
		{
			try
			{
				AtualizaQuantidadeRegistros();
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		/// <summary>
		/// Returns null if anything fails. An invalid XML definition shows message 993; any other
		/// error goes to TrataException. Every failure is logged.
		/// </summary>
		public override frPesquisaAvancada CriaFormularioPesquisaAvancada()
		{
			frPesquisaAvancada frm = null;
			try
			{
				LeitorXmlPesquisaAvancada leitor = new LeitorXmlPesquisaAvancada();
				PesquisaAvancadaVO pesqAvancada = leitor.ObtemPesquisaAvancada("XMLCampoExtra1.xml");

				// The search uses its own business object built for the logged-in store's code,
				// not the form's FCampoExtra1Negocio.
				CampoExtra1Negocio negocio = new CampoExtra1Negocio(InformacoesMGV.LojaLogada.CodigoInt);

				frm = new frPesquisaAvancada(pesqAvancada);
				frm.ObjetoNegocio = negocio;
			}
			catch (Exception ex)
			{
				if (ex is XmlFormatoInvalidoException)
					MostraMensagem(993);
				else
					TrataException(ex);
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
			}
			return frm;
		}

		private void txtDados_TextChanged(object sender, EventArgs e)
		{
			// Empty text has zero lines but is shown as 1. For example, "A\r\nB" shows 2.
			if (txtDados.Lines.Length != 0)
				txtNumeroLinhas.Text = txtDados.Lines.Length.ToString();
			else
				txtNumeroLinhas.Text = 1.ToString();
		}

		/// <summary>
		/// Enables the alignment buttons that LimpaCampos disabled.
		/// </summary>
		private void NavGeral_AposIncluir(object sender, EventArgs e)
		{
			try
			{
				btnAlinhaCentralizado.Enabled = true;
				btnAlinhaEsquerda.Enabled = true;
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}

		}

		private void navGeral_AposSalvar(object sender, EventArgs e)
		{
			try
			{
				// Normalises the saved code to its integer form. For example, "012", which the
				// code box's pattern allows, becomes "12". Non-numeric text throws in Convert and
				// ends in the catch.
				if (!string.IsNullOrEmpty(txtCodigo.Text))
				{
					int codigo = Convert.ToInt32(txtCodigo.Text);
					// ControleNavegacao is cleared only while the text is rewritten and restored
					// right after.
					txtCodigo.ControleNavegacao = null;
					txtCodigo.Text = codigo.ToString();
					txtCodigo.ControleNavegacao = this.navGeral;
				}
			}
			catch (Exception ex)
			{
				LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex,
								  GetType().ToString(),
								  MethodInfo.GetCurrentMethod().Name,
								  InformacoesMGV.CodigoUsuarioCorrente);
				TrataException(ex);
			}
		}

		private void navGeral_AposExcluir(object sender, EventArgs e)
		{
			// Writes the process log entry for a deleted record.
			LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.LogCamposPersonalizado_Excluir, RetornoMsgLogEnum.Comando, LogAlnolorMessageSituacaoEnum.UltimoComando);
		}

		private void FCampoExtra1Negocio_onAposAlterar(object sender, EventArgs e)
		{
			// Runs on the business object's after-alter event and writes the matching log entry
			// for an alteration.
			LogAlnolorMessageNegocio.ObtemInstancia(InformacoesMGV.LojaLogada.CodigoInt).GeraLogProcesso10SemBalanca(EventosLogEnumP10.LogCamposPersonalizado_Alterar, RetornoMsgLogEnum.Comando, LogAlnolorMessageSituacaoEnum.UltimoComando);
		}

	}
}

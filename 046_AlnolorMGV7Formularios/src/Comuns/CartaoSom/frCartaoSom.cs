/*
 * Edits sound card records in tbCartaoSom through a CartaoSomNegocio that InitializeComponent sets
 * as the navigator's Cadastro, so navGeral and these handlers share one object and its
 * cartaoSomTo. OnPreencheDadosFormulario copies the TO into the controls. AntesDeSalvar checks the
 * connection, validates the fields, then copies the controls back into the TO. AposSalvar shows
 * the stored code. Typing in or changing the value box puts the navigator into edit mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.CartaoSom
{
	/// <summary>
	/// Maintenance screen for sound cards, keyed and ordered by CTS_CODIGO.
	/// </summary>
	public class frCartaoSom : frManutencaoCad
	{
		private Label label1;

		private NumericUpDown txtValor;

		private ValidacaoTextBox txtObservacao;

		private Label lbObservacao;

		private ValidacaoTextBox txtDataAlteracao;

		private Label lbDataAlteracao;

		private Label lbPosicionamentoLoja;

		private ValidacaoTextBox txtCodigo;

		private ValidacaoTextBox txtDescricao;

		private Label lbCodigo;

		/// <summary>
		/// Read and written by every data handler here and also reached as navGeral.Cadastro, so
		/// both names refer to the same record state.
		/// </summary>
		private CartaoSomNegocio FcartaoSomNegocio;

		private InteirosProvedorValidacao inteirosProvedorValidacao1;

		private IContainer components = null;

		public frCartaoSom()
		{
			InitializeComponent();
			// Assigned after InitializeComponent, so the base form and navigator are already
			// built.
			XmlPesquisaAvancada = "XMLCartaoSom.xml";
		}

		/// <summary>
		/// An emptied box becomes 0, which the save check rejects, so a blank value can never be
		/// saved.
		/// </summary>
		private void txtValor_Leave(object sender, EventArgs e)
		{
			// Text is checked instead of Value because Value keeps the last valid number while the
			// typed text can be blank.
			if (((NumericUpDown)sender).Text.Trim().Length == 0)
			{
				((NumericUpDown)sender).Text = "0";
			}
		}

		private void navGeral_AntesDeSalvar(object sender, EventArgs e)
		{
			// Used only to translate the error text set on txtValor below.
			TraducaoAlnolor instancia = TraducaoAlnolor.ObtemInstancia();
			try
			{
				// Cleared first so error marks from an earlier failed save do not linger.
				ErrorProviderCad.Clear();
				if (!FcartaoSomNegocio.ValidaConexao(true))
				{
					navGeral.CancelaProximaAcao = true;
					ErroConexao();
					return;
				}
				// True means at least one error so far; the value check below can also set it. For
				// example, 0.4 rounds to 0 and is rejected, while 0.5 rounds away from zero to 1
				// and passes.
				bool flag = !ValidaDados();
				// Minimum stays at the default 0, so the rule that the value must be above zero is
				// enforced here. It runs after ValidaDados so every error is marked in one pass.
				if (Math.Round(txtValor.Value, MidpointRounding.AwayFromZero) <= 0m)
				{
					ErrorProviderCad.SetError(txtValor, instancia.TraduzTag(115042));
					flag = true;
				}
				if (flag)
				{
					MostraMensagem(998);
					navGeral.CancelaProximaAcao = true;
					return;
				}
				((Cadastro)FcartaoSomNegocio).Codigo = txtCodigo.Text;
				((AbstractTO)FcartaoSomNegocio.cartaoSomTo).Codigo = txtCodigo.Text.Trim();
				// Stamped from the local clock on every save, so the date reflects the latest
				// edit.
				FcartaoSomNegocio.cartaoSomTo.Data = DateTime.Now;
				// Text fields are trimmed so leading and trailing blanks are not stored.
				FcartaoSomNegocio.cartaoSomTo.Observacao = txtObservacao.Text.Trim();
				FcartaoSomNegocio.cartaoSomTo.Descricao = txtDescricao.Text.Trim();
				// Maximum 99999 with no decimals shown, so the value is rounded as displayed before the cast to int.
				FcartaoSomNegocio.cartaoSomTo.Valor = (int)Math.Round(txtValor.Value, MidpointRounding.AwayFromZero);
			}
			catch (Exception ex)
			{
				// Logged with the class name, method name and current user before the save is
				// cancelled and the exception goes to TrataException.
				LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
				navGeral.CancelaProximaAcao = true;
				TrataException(ex);
			}
		}

		private void frCartaoSom_OnPreencheDadosFormulario(object sender, EventArgs e)
		{
			txtCodigo.Text = FcartaoSomNegocio.cartaoSomTo.Codigo;
			txtValor.Text = FcartaoSomNegocio.cartaoSomTo.Valor.ToString();
			txtDescricao.Text = FcartaoSomNegocio.cartaoSomTo.Descricao;
			txtObservacao.Text = FcartaoSomNegocio.cartaoSomTo.Observacao;
			// Shown as day/month/year, a hyphen, then 24-hour hours and minutes.
			txtDataAlteracao.Text = FcartaoSomNegocio.cartaoSomTo.Data.ToString("dd/MM/yyyy - HH:mm");
			// Called after every control is filled, so the navigator ends in its navigation state
			// rather than the edit state that txtValor's handlers may set.
			navGeral.EstadoNavegacao();
		}

		/// <summary>
		/// Shows the code the Cadastro holds after saving, so the field matches the stored record.
		/// </summary>
		private void navGeral_AposSalvar(object sender, EventArgs e)
		{
			// navGeral.Cadastro is FcartaoSomNegocio, so this reads the code from the object that
			// was just saved.
			txtCodigo.Text = navGeral.Cadastro.Codigo;
		}

		private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A keystroke marks the record as edited before any value is committed.
			navGeral.EstadoInsercaoEdicao();
		}

		private void txtValor_ValueChanged(object sender, EventArgs e)
		{
			// Also covers the spin arrows, which raise no KeyPress.
			navGeral.EstadoInsercaoEdicao();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, binds the business object to tbCartaoSom, and wires the navigator
		/// and value box handlers; layout is suspended during setup and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new Label();
			txtValor = new NumericUpDown();
			txtObservacao = new ValidacaoTextBox();
			lbObservacao = new Label();
			txtDataAlteracao = new ValidacaoTextBox();
			lbDataAlteracao = new Label();
			lbPosicionamentoLoja = new Label();
			txtCodigo = new ValidacaoTextBox();
			txtDescricao = new ValidacaoTextBox();
			lbCodigo = new Label();
			inteirosProvedorValidacao1 = new InteirosProvedorValidacao();
			FcartaoSomNegocio = new CartaoSomNegocio();
			((ISupportInitialize)ErrorProviderCad).BeginInit();
			pConsulta.SuspendLayout();
			pOrganizaBotoes.SuspendLayout();
			pTraducao.SuspendLayout();
			pPrincipal.SuspendLayout();
			((ISupportInitialize)txtValor).BeginInit();
			SuspendLayout();
			navGeral.Cadastro = FcartaoSomNegocio;
			navGeral.Formulario = this;
			navGeral.Size = new Size(90, 307);
			navGeral.AposSalvar += navGeral_AposSalvar;
			navGeral.AntesDeSalvar += navGeral_AntesDeSalvar;
			pTraducao.Controls.Add(label1);
			pTraducao.Controls.Add(txtValor);
			pTraducao.Controls.Add(txtObservacao);
			pTraducao.Controls.Add(lbObservacao);
			pTraducao.Controls.Add(txtDataAlteracao);
			pTraducao.Controls.Add(lbDataAlteracao);
			pTraducao.Controls.Add(lbPosicionamentoLoja);
			pTraducao.Controls.Add(txtCodigo);
			pTraducao.Controls.Add(txtDescricao);
			pTraducao.Controls.Add(lbCodigo);
			pTraducao.Size = new Size(508, 307);
			pPrincipal.Size = new Size(598, 307);
			label1.AutoSize = true;
			label1.Location = new Point(12, 120);
			label1.Name = "label1";
			label1.Size = new Size(115, 13);
			label1.TabIndex = 10085;
			label1.Tag = "115302";
			label1.Text = "Valor de ReferênciaXX";
			txtValor.Location = new Point(12, 136);
			txtValor.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
			txtValor.Name = "txtValor";
			txtValor.Size = new Size(73, 20);
			txtValor.TabIndex = 10078;
			txtValor.TextAlign = HorizontalAlignment.Right;
			txtValor.ValueChanged += txtValor_ValueChanged;
			txtValor.Leave += txtValor_Leave;
			txtValor.KeyPress += txtValor_KeyPress;
			txtObservacao.ControleNavegacao = navGeral;
			txtObservacao.ExpressaoRegular = "";
			txtObservacao.Location = new Point(12, 190);
			txtObservacao.MaxLength = 100;
			txtObservacao.Multiline = true;
			txtObservacao.Name = "txtObservacao";
			txtObservacao.Obrigatorio = false;
			txtObservacao.Preset = PresetProvedorValidacaoEnum.Nenhum;
			txtObservacao.ProvedorValidacao = null;
			txtObservacao.Size = new Size(475, 40);
			txtObservacao.TabIndex = 10079;
			txtObservacao.TagErro = 0;
			txtObservacao.ValidaEmTempoDeDigitacao = true;
			lbObservacao.AutoSize = true;
			lbObservacao.Location = new Point(12, 172);
			lbObservacao.Name = "lbObservacao";
			lbObservacao.Size = new Size(79, 13);
			lbObservacao.TabIndex = 10084;
			lbObservacao.Tag = "115303";
			lbObservacao.Text = "ObservaçãoXX";
			txtDataAlteracao.CausesValidation = false;
			txtDataAlteracao.ControleNavegacao = navGeral;
			txtDataAlteracao.Enabled = false;
			txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
			txtDataAlteracao.ForeColor = SystemColors.WindowText;
			txtDataAlteracao.Location = new Point(143, 33);
			txtDataAlteracao.MaxLength = 0;
			txtDataAlteracao.Name = "txtDataAlteracao";
			txtDataAlteracao.Obrigatorio = false;
			txtDataAlteracao.Preset = PresetProvedorValidacaoEnum.Data;
			txtDataAlteracao.ProvedorValidacao = null;
			txtDataAlteracao.ReadOnly = true;
			txtDataAlteracao.Size = new Size(116, 20);
			txtDataAlteracao.TabIndex = 10082;
			txtDataAlteracao.TabStop = false;
			txtDataAlteracao.TagErro = 0;
			txtDataAlteracao.Text = "27/03/2008 - 15:45";
			txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
			lbDataAlteracao.AutoSize = true;
			lbDataAlteracao.Location = new Point(141, 15);
			lbDataAlteracao.Name = "lbDataAlteracao";
			lbDataAlteracao.Size = new Size(106, 13);
			lbDataAlteracao.TabIndex = 10083;
			lbDataAlteracao.Tag = "2002";
			lbDataAlteracao.Text = "Data de alteraçãoXX";
			lbPosicionamentoLoja.AutoSize = true;
			lbPosicionamentoLoja.Location = new Point(12, 68);
			lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
			lbPosicionamentoLoja.Size = new Size(69, 13);
			lbPosicionamentoLoja.TabIndex = 10081;
			lbPosicionamentoLoja.Tag = "115301";
			lbPosicionamentoLoja.Text = "DescriçãoXX";
			txtCodigo.ControleNavegacao = navGeral;
			txtCodigo.Enabled = false;
			txtCodigo.ExpressaoRegular = "";
			txtCodigo.Location = new Point(12, 33);
			txtCodigo.MaxLength = 2;
			txtCodigo.Name = "txtCodigo";
			txtCodigo.Obrigatorio = true;
			txtCodigo.Preset = PresetProvedorValidacaoEnum.Inteiros;
			txtCodigo.ProvedorValidacao = null;
			txtCodigo.ShortcutsEnabled = false;
			txtCodigo.Size = new Size(73, 20);
			txtCodigo.TabIndex = 10076;
			txtCodigo.TagErro = 2500;
			txtCodigo.ValidaEmTempoDeDigitacao = true;
			txtDescricao.ControleNavegacao = navGeral;
			txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
			txtDescricao.Location = new Point(12, 84);
			txtDescricao.MaxLength = 50;
			txtDescricao.Name = "txtDescricao";
			txtDescricao.Obrigatorio = true;
			txtDescricao.Preset = PresetProvedorValidacaoEnum.Customizado;
			txtDescricao.ProvedorValidacao = null;
			txtDescricao.Size = new Size(475, 20);
			txtDescricao.TabIndex = 10077;
			txtDescricao.TagErro = 0;
			txtDescricao.ValidaEmTempoDeDigitacao = true;
			lbCodigo.AutoSize = true;
			lbCodigo.Location = new Point(12, 17);
			lbCodigo.Name = "lbCodigo";
			lbCodigo.Size = new Size(54, 13);
			lbCodigo.TabIndex = 10080;
			lbCodigo.Tag = "115300";
			lbCodigo.Text = "CódigoXX";
			FcartaoSomNegocio.CamposCadastro = "*";
			FcartaoSomNegocio.CamposListaRegistro = "*";
			FcartaoSomNegocio.Chave = "CTS_CODIGO";
			FcartaoSomNegocio.Codigo = "";
			FcartaoSomNegocio.Filtro = null;
			FcartaoSomNegocio.IndiceAtual = "";
			FcartaoSomNegocio.MensagemErroCadastro = null;
			FcartaoSomNegocio.NomeCampoSequencial = null;
			FcartaoSomNegocio.NovoRegistro = false;
			FcartaoSomNegocio.Ordem = "CTS_CODIGO";
			FcartaoSomNegocio.StringConexao = null;
			FcartaoSomNegocio.Tabela = "tbCartaoSom";
			FcartaoSomNegocio.TrabalharDesconectado = true;
			FcartaoSomNegocio.UtilizaSP = false;
			FcartaoSomNegocio.ValorCampoSequencial = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			ClientSize = new Size(598, 356);
			ContaRegistros = true;
			Name = "frCartaoSom";
			Tag = "115044";
			Text = "Cartões de somXX";
			OnPreencheDadosFormulario += frCartaoSom_OnPreencheDadosFormulario;
			((ISupportInitialize)ErrorProviderCad).EndInit();
			pConsulta.ResumeLayout(false);
			pConsulta.PerformLayout();
			pOrganizaBotoes.ResumeLayout(false);
			pTraducao.ResumeLayout(false);
			pTraducao.PerformLayout();
			pPrincipal.ResumeLayout(false);
			((ISupportInitialize)txtValor).EndInit();
			ResumeLayout(false);
		}
	}
}

/*
 * Edits existing log categories through a CategoriaLogNegocio that InitializeComponent sets as
 * navGeral's Cadastro. OnPreencheDadosFormulario copies the VO into the controls. AntesDeSalvar
 * checks the connection and the fields, then writes back only the code, the notification flag and
 * the retention days. The code and description boxes are disabled, and the Load handler turns off
 * the insert and delete buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.CategoriaLog
{
	/// <summary>
	/// Maintenance screen for existing log categories; rows are keyed and ordered by
	/// CLG_SEQUENCIAL.
	/// </summary>
	public class frCategoriaLog : frManutencaoCad
	{
		/// <summary>
		/// Shared with navGeral as its Cadastro; its FCategoriaLogVO is what the fill and save
		/// handlers read and write.
		/// </summary>
		private CategoriaLogNegocio FCategoriaLogNegocio;

		private ValidacaoTextBox txtCodigo;

		private Label lbCodigo;

		private ValidacaoTextBox txtCategoria;

		private Label label1;

		private Label label2;

		private NumericUpDown txtQtdeDias;

		/// <summary>
		/// Linked to navGeral through ControleNavegacao, like the text boxes.
		/// </summary>
		private ValidacaoCheckBox ckExibirNotificacao;

		private IContainer components = null;

		public frCategoriaLog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// An emptied box is set back to Minimum, 1 day, so a blank never stands for the retention
		/// period.
		/// </summary>
		private void txtQtdeDias_Leave(object sender, EventArgs e)
		{
			// Text is checked because Value still holds the earlier number while the box shows
			// blank.
			if (((NumericUpDown)sender).Text.Trim().Length == 0)
			{
				((NumericUpDown)sender).Value = ((NumericUpDown)sender).Minimum;
			}
		}

		/// <summary>
		/// Typing, not only a committed value change, puts the navigator in edit mode, so the
		/// record counts as edited from the first keystroke.
		/// </summary>
		private void txtQtdeDias_KeyPress(object sender, KeyPressEventArgs e)
		{
			navGeral.EstadoInsercaoEdicao();
		}

		private void txtQtdeDias_ValueChanged(object sender, EventArgs e)
		{
			// Covers the spin arrows, which raise no KeyPress.
			navGeral.EstadoInsercaoEdicao();
		}

		/// <summary>
		/// Setting CancelaProximaAcao stops the save. The connection is checked before field
		/// validation, and values reach the VO only once both pass.
		/// </summary>
		private void navGeral_AntesDeSalvar(object sender, EventArgs e)
		{
			try
			{
				ErrorProviderCad.Clear();
				// navGeral.Cadastro is FCategoriaLogNegocio, so this checks the same object that
				// is filled below.
				if (!((AbstractNegocio)navGeral.Cadastro).ValidaConexao(true))
				{
					navGeral.CancelaProximaAcao = true;
					ErroConexao();
					return;
				}
				bool flag = !ValidaDados();
				if (flag)
				{
					// One message covers all marked errors before the save is cancelled.
					MostraMensagem(998);
					navGeral.CancelaProximaAcao = true;
					return;
				}
				((Cadastro)FCategoriaLogNegocio).Codigo = txtCodigo.Text;
				((AbstractTO)FCategoriaLogNegocio.FCategoriaLogVO).Codigo = txtCodigo.Text.Trim();
				// The description is not written back, since txtCategoria is read-only and shows a
				// translated text.
				FCategoriaLogNegocio.FCategoriaLogVO.ExibeMsg = ckExibirNotificacao.Checked;
				// The range is 1 to 65000 with no decimals, so the cast to int is exact.
				FCategoriaLogNegocio.FCategoriaLogVO.QtdeDiasAntesApagar = (int)txtQtdeDias.Value;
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

		private void frCategoriaLog_OnPreencheDadosFormulario(object sender, EventArgs e)
		{
			// The code comes from the Cadastro, not from the VO.
			txtCodigo.Text = ((Cadastro)FCategoriaLogNegocio).Codigo;
			txtCategoria.Text = FCategoriaLogNegocio.FCategoriaLogVO.DescricaoTraduzida;
			ckExibirNotificacao.Checked = FCategoriaLogNegocio.FCategoriaLogVO.ExibeMsg;
			// A stored value outside 1 to 65000 makes this assignment throw
			// ArgumentOutOfRangeException.
			txtQtdeDias.Value = FCategoriaLogNegocio.FCategoriaLogVO.QtdeDiasAntesApagar;
			// Needed because setting Value raises ValueChanged when the number differs, which
			// calls EstadoInsercaoEdicao; this returns the navigator to navigation state.
			navGeral.EstadoNavegacao();
		}

		private void frCategoriaLog_Load(object sender, EventArgs e)
		{
			// A new configuration object replaces whatever the navigator held before.
			EstadoBotoesNavegacao configBotoesNavegacao = new EstadoBotoesNavegacao();
			navGeral.ConfigBotoesNavegacao = configBotoesNavegacao;
			// Insert and delete are turned off, so categories can only be edited here.
			navGeral.ConfigBotoesNavegacao.botaoInclusao = false;
			navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
			// Reapplies the state so the disabled buttons take effect at once.
			navGeral.EstadoNavegacao();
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
		/// Builds the controls, binds the business object to tbCategoriaLog with a tbCategoriaLog
		/// SQL object, and wires the navigator, retention box and Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
			tbCategoriaLog tbCategoriaLog1 = new tbCategoriaLog();
			FCategoriaLogNegocio = new CategoriaLogNegocio();
			txtCodigo = new ValidacaoTextBox();
			lbCodigo = new Label();
			txtCategoria = new ValidacaoTextBox();
			label1 = new Label();
			ckExibirNotificacao = new ValidacaoCheckBox();
			txtQtdeDias = new NumericUpDown();
			label2 = new Label();
			((ISupportInitialize)ErrorProviderCad).BeginInit();
			pConsulta.SuspendLayout();
			pOrganizaBotoes.SuspendLayout();
			pTraducao.SuspendLayout();
			pPrincipal.SuspendLayout();
			((ISupportInitialize)txtQtdeDias).BeginInit();
			SuspendLayout();
			navGeral.Cadastro = FCategoriaLogNegocio;
			navGeral.Formulario = this;
			navGeral.Size = new Size(90, 229);
			navGeral.AntesDeSalvar += navGeral_AntesDeSalvar;
			pTraducao.Controls.Add(label2);
			pTraducao.Controls.Add(txtQtdeDias);
			pTraducao.Controls.Add(ckExibirNotificacao);
			pTraducao.Controls.Add(txtCodigo);
			pTraducao.Controls.Add(lbCodigo);
			pTraducao.Controls.Add(txtCategoria);
			pTraducao.Controls.Add(label1);
			pTraducao.Size = new Size(508, 229);
			pPrincipal.Size = new Size(598, 259);
			pContador.Location = new Point(0, 229);
			FCategoriaLogNegocio.CamposCadastro = "*";
			FCategoriaLogNegocio.CamposListaRegistro = "*";
			FCategoriaLogNegocio.Chave = "CLG_SEQUENCIAL";
			FCategoriaLogNegocio.Codigo = "";
			FCategoriaLogNegocio.Filtro = null;
			FCategoriaLogNegocio.IndiceAtual = "";
			FCategoriaLogNegocio.MensagemErroCadastro = null;
			FCategoriaLogNegocio.NomeCampoSequencial = null;
			FCategoriaLogNegocio.NovoRegistro = false;
			FCategoriaLogNegocio.NumeroUnidadeNegocio = 0;
			FCategoriaLogNegocio.Ordem = "CLG_SEQUENCIAL";
			FCategoriaLogNegocio.SalvarEmLote = false;
			tbCategoriaLog1.CamposDaPesquisa = null;
			FCategoriaLogNegocio.SQLObj = tbCategoriaLog1;
			FCategoriaLogNegocio.StringConexao = null;
			FCategoriaLogNegocio.Tabela = "tbCategoriaLog";
			FCategoriaLogNegocio.TabelaModoSupervisao = "";
			FCategoriaLogNegocio.TabelaRegistrosEmLote = null;
			FCategoriaLogNegocio.TrabalharDesconectado = true;
			FCategoriaLogNegocio.Transaction = null;
			FCategoriaLogNegocio.UltimaExcecao = null;
			FCategoriaLogNegocio.UtilizaConexaoMatriz = false;
			FCategoriaLogNegocio.UtilizaSP = false;
			FCategoriaLogNegocio.ValorCampoSequencial = 0;
			txtCodigo.BackColor = SystemColors.Window;
			txtCodigo.ControleNavegacao = navGeral;
			txtCodigo.Enabled = false;
			txtCodigo.ExpressaoRegular = "";
			txtCodigo.Location = new Point(12, 29);
			txtCodigo.MaxLength = 4;
			txtCodigo.Name = "txtCodigo";
			txtCodigo.Obrigatorio = true;
			txtCodigo.Preset = PresetProvedorValidacaoEnum.Inteiros;
			txtCodigo.ProvedorValidacao = null;
			txtCodigo.ShortcutsEnabled = false;
			txtCodigo.Size = new Size(54, 20);
			txtCodigo.TabIndex = 10097;
			txtCodigo.TabStop = false;
			txtCodigo.TagErro = 11999;
			txtCodigo.ValidaEmTempoDeDigitacao = true;
			lbCodigo.AutoSize = true;
			lbCodigo.Location = new Point(12, 13);
			lbCodigo.Name = "lbCodigo";
			lbCodigo.Size = new Size(54, 13);
			lbCodigo.TabIndex = 10099;
			lbCodigo.Tag = "115472";
			lbCodigo.Text = "CódigoXX";
			txtCategoria.BackColor = SystemColors.Window;
			txtCategoria.ControleNavegacao = navGeral;
			txtCategoria.Enabled = false;
			txtCategoria.ExpressaoRegular = "[^\\s]+|^$";
			txtCategoria.Location = new Point(85, 29);
			txtCategoria.MaxLength = 20;
			txtCategoria.Name = "txtCategoria";
			txtCategoria.Obrigatorio = true;
			txtCategoria.Preset = PresetProvedorValidacaoEnum.Customizado;
			txtCategoria.ProvedorValidacao = null;
			txtCategoria.ReadOnly = true;
			txtCategoria.Size = new Size(417, 20);
			txtCategoria.TabIndex = 10098;
			txtCategoria.TabStop = false;
			txtCategoria.TagErro = 0;
			txtCategoria.ValidaEmTempoDeDigitacao = true;
			label1.AutoSize = true;
			label1.Location = new Point(85, 13);
			label1.Name = "label1";
			label1.Size = new Size(69, 13);
			label1.TabIndex = 10100;
			label1.Tag = "115473";
			label1.Text = "DescriçãoXX";
			ckExibirNotificacao.AutoSize = true;
			ckExibirNotificacao.ControleNavegacao = navGeral;
			ckExibirNotificacao.Location = new Point(15, 70);
			ckExibirNotificacao.Name = "ckExibirNotificacao";
			ckExibirNotificacao.Size = new Size(120, 17);
			ckExibirNotificacao.TabIndex = 1;
			ckExibirNotificacao.Tag = "115474";
			ckExibirNotificacao.Text = "Exibir notificaçãoXX";
			ckExibirNotificacao.UseVisualStyleBackColor = true;
			txtQtdeDias.Location = new Point(15, 119);
			txtQtdeDias.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
			txtQtdeDias.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			txtQtdeDias.Name = "txtQtdeDias";
			txtQtdeDias.Size = new Size(76, 20);
			txtQtdeDias.TabIndex = 2;
			txtQtdeDias.Value = new decimal(new int[] { 1, 0, 0, 0 });
			txtQtdeDias.ValueChanged += txtQtdeDias_ValueChanged;
			txtQtdeDias.KeyPress += txtQtdeDias_KeyPress;
			txtQtdeDias.Leave += txtQtdeDias_Leave;
			label2.AutoSize = true;
			label2.Location = new Point(12, 103);
			label2.Name = "label2";
			label2.Size = new Size(354, 13);
			label2.TabIndex = 10103;
			label2.Tag = "115475";
			label2.Text = "Quantidade de dias que o Log deve ser mantido antes de ser apagadoXX";
			AutoScaleDimensions = new SizeF(6f, 13f);
			ClientSize = new Size(598, 308);
			ContaRegistros = true;
			Name = "frCategoriaLog";
			Tag = "115470";
			Text = "Categorias de LogXX";
			OnPreencheDadosFormulario += frCategoriaLog_OnPreencheDadosFormulario;
			Load += frCategoriaLog_Load;
			((ISupportInitialize)ErrorProviderCad).EndInit();
			pConsulta.ResumeLayout(false);
			pConsulta.PerformLayout();
			pOrganizaBotoes.ResumeLayout(false);
			pTraducao.ResumeLayout(false);
			pTraducao.PerformLayout();
			pPrincipal.ResumeLayout(false);
			((ISupportInitialize)txtQtdeDias).EndInit();
			ResumeLayout(false);
		}
	}
}

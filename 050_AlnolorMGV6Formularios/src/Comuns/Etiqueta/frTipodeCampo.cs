/*
 * Edits records of one table through the base form's navigator (navGeral), which is bound to
 * FTipoCampoNegocio. Adding a record fills the code box with the next free code. Leaving the code
 * box shows its hexadecimal form in a read-only box. Before a save, the connection and field
 * validity are checked and the trimmed texts are copied into tipoCampoTO. When a record is loaded,
 * the form's fields are filled back from tipoCampoTO.
 */
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alnolor.MGV6.Formularios.Comuns.Etiqueta
{
	public class frTipodeCampo : frManutencaoCad
	{
		private Label label1;

		private Controles.ValidacaoTextBox txtObservacao;

		private Label lbObservacao;

		private Controles.ValidacaoTextBox txtDataAlteracao;

		private Label lbDataAlteracao;

		private Label lbPosicionamentoLoja;

		private Controles.ValidacaoTextBox txtCodigo;

		private Controles.ValidacaoTextBox txtDescricao;

		private Label lbCodigo;

		private Controles.ValidacaoTextBox txtValorHexa;

		private TipoCampoNegocio FTipoCampoNegocio;

		private Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;

		private IContainer components = null;

		public frTipodeCampo()
		{
			InitializeComponent();
			XmlPesquisaAvancada = "XMLTipoDeCampo.xml";
		}

		/// <summary>
		/// Setting navGeral.CancelaProximaAcao stops the pending save. Each failure path below sets
		/// it: no connection, invalid data, or an exception.
		/// </summary>
		private void navGeral_AntesDeSalvar(object sender, EventArgs e)
		{
			try
			{
				ErrorProviderCad.Clear();
				if (!FTipoCampoNegocio.ValidaConexao(true))
				{
					navGeral.CancelaProximaAcao = true;
					ErroConexao();
					return;
				}
				bool flag = !ValidaDados();
				if (flag)
				{
					MostraMensagem(998);
					navGeral.CancelaProximaAcao = true;
				}
				else
				{
					// The business object's Codigo takes the raw text while the TO gets it
					// trimmed. Data is stamped with the local time of the save, not the value
					// shown in txtDataAlteracao.
					FTipoCampoNegocio.Codigo = txtCodigo.Text;
					FTipoCampoNegocio.tipoCampoTO.Codigo = txtCodigo.Text.Trim();
					FTipoCampoNegocio.tipoCampoTO.Data = DateTime.Now;
					FTipoCampoNegocio.tipoCampoTO.Observacao = txtObservacao.Text.Trim();
					FTipoCampoNegocio.tipoCampoTO.Campo = txtDescricao.Text.Trim();
				}
			}
			catch (Exception ex)
			{
				// Any exception is logged with the user code and also cancels the save.
				LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
				navGeral.CancelaProximaAcao = true;
				TrataException(ex);
			}
		}

		private void frTipodeCampo_OnPreencheDadosFormulario(object sender, EventArgs e)
		{
			txtCodigo.Text = FTipoCampoNegocio.tipoCampoTO.Codigo;
			txtDescricao.Text = FTipoCampoNegocio.tipoCampoTO.Campo;
			txtObservacao.Text = FTipoCampoNegocio.tipoCampoTO.Observacao;
			// Shown as two-digit day/month/year, a dash, then hour:minute on a 24-hour clock.
			txtDataAlteracao.Text = FTipoCampoNegocio.tipoCampoTO.Data.ToString("dd/MM/yyyy - HH:mm");
			txtValorHexa.Text = FTipoCampoNegocio.tipoCampoTO.ValorHexa;
			navGeral.EstadoNavegacao();
		}

		private void txtCodigo_Leave(object sender, EventArgs e)
		{
			// Runs on every exit from the code box, so the hexadecimal box follows whatever code
			// was last typed, including an empty one.
			txtValorHexa.Text = Metodos.GetValorHexa(txtCodigo.Text);
		}

		private void navGeral_AposIncluir(object sender, EventArgs e)
		{
			bool flag = !(navGeral.Cadastro as AbstractNegocio).ValidaConexao(true);
			if (flag)
			{
				navGeral.CancelaProximaAcao = true;
				ErroConexao();
			}
			else
			{
				// Convert.ToInt32 throws if the next-code value is not numeric text.
				int num = Convert.ToInt32(FTipoCampoNegocio.ProximoCodigoParaCadastro(null, false));
				txtCodigo.Text = num.ToString();
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && components != null;
			if (flag)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.lbPosicionamentoLoja = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtValorHexa = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.FTipoCampoNegocio = new Alnolor.MGV6.Negocio.Persistencia.TipoCampoNegocio();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.FTipoCampoNegocio;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Size = new System.Drawing.Size(90, 273);
            this.navGeral.AposIncluir += new System.EventHandler(this.navGeral_AposIncluir);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtValorHexa);
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(508, 273);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 273);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 13);
            this.label1.TabIndex = 10084;
            this.label1.Tag = "115151";
            this.label1.Text = "Valor correspondente em hexadecimal:XX";
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(7, 187);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(475, 40);
            this.txtObservacao.TabIndex = 2;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(7, 169);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10083;
            this.lbObservacao.Tag = "115308";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(138, 30);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(116, 20);
            this.txtDataAlteracao.TabIndex = 10081;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(136, 12);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10082;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // lbPosicionamentoLoja
            // 
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(7, 65);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(69, 13);
            this.lbPosicionamentoLoja.TabIndex = 10080;
            this.lbPosicionamentoLoja.Tag = "115307";
            this.lbPosicionamentoLoja.Text = "DescriçãoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(7, 30);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 11999;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            this.txtCodigo.Leave += new System.EventHandler(this.txtCodigo_Leave);
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(7, 81);
            this.txtDescricao.MaxLength = 50;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtDescricao.ProvedorValidacao = null;
            this.txtDescricao.Size = new System.Drawing.Size(475, 20);
            this.txtDescricao.TabIndex = 1;
            this.txtDescricao.TagErro = 0;
            this.txtDescricao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(7, 14);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10079;
            this.lbCodigo.Tag = "115306";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtValorHexa
            // 
            this.txtValorHexa.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtValorHexa.ControleNavegacao = this.navGeral;
            this.txtValorHexa.ExpressaoRegular = "[^\\s]+|^$";
            this.txtValorHexa.Location = new System.Drawing.Point(7, 133);
            this.txtValorHexa.MaxLength = 50;
            this.txtValorHexa.Name = "txtValorHexa";
            this.txtValorHexa.Obrigatorio = false;
            this.txtValorHexa.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Customizado;
            this.txtValorHexa.ProvedorValidacao = null;
            this.txtValorHexa.ReadOnly = true;
            this.txtValorHexa.Size = new System.Drawing.Size(135, 20);
            this.txtValorHexa.TabIndex = 10085;
            this.txtValorHexa.TabStop = false;
            this.txtValorHexa.TagErro = 0;
            this.txtValorHexa.ValidaEmTempoDeDigitacao = true;
            // 
            // FTipoCampoNegocio
            // 
            this.FTipoCampoNegocio.CamposCadastro = "*";
            this.FTipoCampoNegocio.CamposListaRegistro = "*";
            this.FTipoCampoNegocio.Chave = "TCP_CODIGO";
            this.FTipoCampoNegocio.Codigo = "";
            this.FTipoCampoNegocio.Filtro = null;
            this.FTipoCampoNegocio.IndiceAtual = "";
            this.FTipoCampoNegocio.MensagemErroCadastro = null;
            this.FTipoCampoNegocio.NomeCampoSequencial = null;
            this.FTipoCampoNegocio.NovoRegistro = false;
            this.FTipoCampoNegocio.Ordem = "TCP_CODIGO";
            this.FTipoCampoNegocio.StringConexao = null;
            this.FTipoCampoNegocio.Tabela = "tbTipoCampo";
            this.FTipoCampoNegocio.TrabalharDesconectado = true;
            this.FTipoCampoNegocio.UtilizaSP = false;
            this.FTipoCampoNegocio.ValorCampoSequencial = 0;
            // 
            // frTipodeCampo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 322);
            this.ContaRegistros = true;
            this.Name = "frTipodeCampo";
            this.Tag = "115150";
            this.Text = "Tipos de CampoXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frTipodeCampo_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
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

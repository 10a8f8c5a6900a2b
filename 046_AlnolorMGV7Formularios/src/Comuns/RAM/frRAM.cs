/*
 * Edits records of table tbRAM through one RAMNegocio object, which is also navGeral's Cadastro,
 * so the form and the navigation control read and write the same record. When a record is shown,
 * frRAM_OnPreencheDadosFormulario copies ramTO's code, value, description, observation and change
 * date into the controls. Before a save, navGeral_AntesDeSalvar checks the connection, runs
 * ValidaDados and the reference value check, and copies the controls back into ramTO only if all
 * of them pass. Any failure sets CancelaProximaAcao so the save stops. After a save,
 * navGeral_AposSalvar shows the stored code again, and typing or value changes in txtValor put
 * navGeral into its editing state.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.RAM
{
    /// <summary>
    /// Builds on frManutencaoCad, which provides navGeral, ErrorProviderCad and the panels that
    /// InitializeComponent configures here.
    /// </summary>
    public class frRAM : Alnolor.MGV7.Formularios.Base.frManutencaoCad
    {
        #region ATRIBUTOS

        /// <summary>
        /// Set as the validation provider of txtCodigo only.
        /// </summary>
        private Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao inteirosProvedorValidacao1;
        /// <summary>
        /// Created in InitializeComponent, bound to table tbRAM with key and order RAM_CODIGO, and
        /// assigned to navGeral.Cadastro. Its ramTO carries the field values in both directions.
        /// </summary>
        RAMNegocio FramNegocio;
		/// <summary>
		/// Optional multiline text of at most 100 characters, saved trimmed.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtObservacao;
		private System.Windows.Forms.Label lbObservacao;
		/// <summary>
		/// Disabled and read-only, so it only displays ramTO.Data in the "dd/MM/yyyy - HH:mm"
		/// format set when the record is loaded.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDataAlteracao;
		private System.Windows.Forms.Label lbDataAlteracao;
		private System.Windows.Forms.Label lbPosicionamentoLoja;
		/// <summary>
		/// Disabled, so the user never edits the code. It holds at most 2 characters, is required,
		/// and uses the integer provider.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtCodigo;
		/// <summary>
		/// Required, at most 50 characters, checked with its own regular expression, and saved
		/// trimmed.
		/// </summary>
		private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtDescricao;
		private System.Windows.Forms.Label lbCodigo;
        #endregion
        #region PROPRIEDADES

        #endregion
        #region CONSTRUTORES

        public frRAM()
        {
            InitializeComponent();
            this.XmlPesquisaAvancada = "XMLRAM.xml";
        }

        #endregion

        #region EVENTOS NAVEGACAO

		/// <summary>
		/// Allows 0 to 99999 with no decimals. Its ValueChanged, KeyPress and Leave events are
		/// wired in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.NumericUpDown txtValor;
		private System.Windows.Forms.Label label1;

        /// <summary>
        /// Wired to txtValor's Leave event.
        /// </summary>
        private void txtIntervaloComunicacao_Leave(object sender, EventArgs e)
        {
            // A blank entry becomes 0, which the check before saving then rejects.
            if ((sender as NumericUpDown).Text.Trim().Length == 0)
                (sender as NumericUpDown).Text = "0";
        }
        /// <summary>
        /// AntesDeSalvar
        /// Ocorre antes de gravar as informações do formulário na 
        /// instância do negócio. Ç neste evento que se deve tratar as
        /// informações a serem passadas pra gravação.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navGeral_AntesDeSalvar(object sender, System.EventArgs e)
        {
			// Used only to translate the error text for an invalid txtValor.
			TraducaoAlnolor lan = TraducaoAlnolor.ObtemInstancia();
            try
            {
                // Clears the error markers left by an earlier failed attempt before validating
                // again.
                ErrorProviderCad.Clear();
                // The fields are not validated when there is no connection. The save is cancelled
                // and only the connection error is reported.
                if (!FramNegocio.ValidaConexao(true))
                {
                    // Per the AposSalvar summary, setting this stops the pending save, so
                    // AposSalvar is not reached.
                    navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                }
                else
                {
                    // ValidaDados returns true when the data is valid, so this flag is true when
                    // validation has failed. Later checks set it to true to block the save.
                    Boolean validado = (!(ValidaDados()));

                    // Validar o valor de referência:
                    if (txtValor.Value <= 0)
                    {
                        // The control's Minimum stays at its default of 0 and its Maximum is
                        // 99999, so this check only rejects zero. Accepted values are 1 to 99999.
                        ErrorProviderCad.SetError(txtValor, lan.TraduzTag(Convert.ToInt32("115042")));
                        validado = true;
                    }

                    // On any failure, the general message is shown and the save is cancelled, so
                    // the business object keeps its previous values.
                    if (validado)
                    {
                        // Shown once for all failed checks. The individual markers stay on the
                        // fields that failed.
                        MostraMensagem(int.Parse("998"));
                        navGeral.CancelaProximaAcao = true;
                    }
                    else
                    {
                        // Setando nas propriedades do Negócio as informações
                        // do Form.
                        FramNegocio.Codigo = txtCodigo.Text;
                        // ramTO gets the trimmed code, while the business object's own Codigo on
                        // the line above keeps the text as typed.
                        FramNegocio.ramTO.Codigo = txtCodigo.Text.Trim();
                        // The change date is always the moment of saving. It is never read from
                        // the read-only date field.
                        FramNegocio.ramTO.Data = System.DateTime.Now;
                        FramNegocio.ramTO.Observacao = txtObservacao.Text.Trim();
                        FramNegocio.ramTO.Descricao = txtDescricao.Text.Trim();
                        // Whole values up to 99999 always fit in an int.
                        FramNegocio.ramTO.Valor = (int)txtValor.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the save is cancelled before the exception is handled.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,ex,this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }
        /// <summary>
        /// AposSalvar
        /// Ocorre depois de gravar as informações do formulário na
        /// instância do negócio. Ç neste evento que se controla qual a
        /// ação a ser executada depois da operação de gravação. Se a
        /// propriedade CancelaProximaAcao estiver explicitada como true,
        /// com certeza o código aqui não será executado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navGeral_AposSalvar(object sender, System.EventArgs e)
        {
            // navGeral.Cadastro is FramNegocio, so this shows the code the record holds after the
            // save.
            txtCodigo.Text = navGeral.Cadastro.Codigo;
        }

        #endregion

        #region EVENTOS FORMULARIO
        
        /// <summary>
        /// Wired to OnPreencheDadosFormulario. It is the reverse of the copy in
        /// navGeral_AntesDeSalvar, except that the date is displayed instead of being set to the
        /// current time.
        /// </summary>
        private void frRAM_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            txtCodigo.Text = FramNegocio.ramTO.Codigo;
            txtValor.Text = FramNegocio.ramTO.Valor.ToString();
            txtDescricao.Text = FramNegocio.ramTO.Descricao;
            txtObservacao.Text = FramNegocio.ramTO.Observacao;
            // Hours use the 24-hour HH pattern, so 2:05 PM shows as "14:05".
            txtDataAlteracao.Text = FramNegocio.ramTO.Data.ToString("dd/MM/yyyy - HH:mm");
            // Called after every field is filled, so the form ends in the navigation state.
            navGeral.EstadoNavegacao();
        }

        #endregion
        
        #region METODOS

        #endregion
        #region EVENTOS

        /// <summary>
        /// Typing switches the form to its editing state even before the control commits the typed
        /// value.
        /// </summary>
        private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void txtValor_ValueChanged(object sender, EventArgs e)
        {
            // Also covers spin-button clicks and arrow keys, which change the value without
            // raising KeyPress.
            navGeral.EstadoInsercaoEdicao();
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
       private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Disposes the designer container only when disposing is true. The base class is always
		/// disposed last.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region C¾digo gerado pelo Designer de Windows Forms
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.inteirosProvedorValidacao1 = new Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao.InteirosProvedorValidacao();
            this.FramNegocio = new Alnolor.MGV7.Negocio.Persistencia.RAMNegocio();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.txtDataAlteracao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbDataAlteracao = new System.Windows.Forms.Label();
            this.lbPosicionamentoLoja = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtDescricao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = ((Alnolor.Componentes.Cadastro)(this.FramNegocio));
            this.navGeral.Formulario = ((System.Windows.Forms.Form)(this));
            this.navGeral.Size = new System.Drawing.Size(90, 300);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.label1);
            this.pTraducao.Controls.Add(this.txtValor);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtDataAlteracao);
            this.pTraducao.Controls.Add(this.lbDataAlteracao);
            this.pTraducao.Controls.Add(this.lbPosicionamentoLoja);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.txtDescricao);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Size = new System.Drawing.Size(508, 300);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 300);
            // 
            // FramNegocio
            // 
            this.FramNegocio.CamposCadastro = "*";
            this.FramNegocio.CamposListaRegistro = "*";
            this.FramNegocio.Chave = "RAM_CODIGO";
            this.FramNegocio.Codigo = "";
            this.FramNegocio.Filtro = null;
            this.FramNegocio.IndiceAtual = "";
            this.FramNegocio.MensagemErroCadastro = null;
            this.FramNegocio.NomeCampoSequencial = null;
            this.FramNegocio.NovoRegistro = false;
            this.FramNegocio.Ordem = "RAM_CODIGO";
            this.FramNegocio.StringConexao = null;
            this.FramNegocio.Tabela = "tbRAM";
            this.FramNegocio.TrabalharDesconectado = true;
            this.FramNegocio.UtilizaSP = false;
            this.FramNegocio.ValorCampoSequencial = 0;
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(12, 190);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(475, 40);
            this.txtObservacao.TabIndex = 3;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(12, 172);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10072;
            this.lbObservacao.Tag = "13004";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // txtDataAlteracao
            // 
            this.txtDataAlteracao.CausesValidation = false;
            this.txtDataAlteracao.ControleNavegacao = this.navGeral;
            this.txtDataAlteracao.Enabled = false;
            this.txtDataAlteracao.ExpressaoRegular = "^[0-3][0-9]/[0-1][0-2]/[0-9][0-9][0-9][0-9]$";
            this.txtDataAlteracao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDataAlteracao.Location = new System.Drawing.Point(143, 33);
            this.txtDataAlteracao.MaxLength = 0;
            this.txtDataAlteracao.Name = "txtDataAlteracao";
            this.txtDataAlteracao.Obrigatorio = false;
            this.txtDataAlteracao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Data;
            this.txtDataAlteracao.ProvedorValidacao = null;
            this.txtDataAlteracao.ReadOnly = true;
            this.txtDataAlteracao.Size = new System.Drawing.Size(116, 20);
            this.txtDataAlteracao.TabIndex = 10070;
            this.txtDataAlteracao.TabStop = false;
            this.txtDataAlteracao.TagErro = 0;
            this.txtDataAlteracao.Text = "27/03/2008 - 15:45";
            this.txtDataAlteracao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbDataAlteracao
            // 
            this.lbDataAlteracao.AutoSize = true;
            this.lbDataAlteracao.Location = new System.Drawing.Point(141, 15);
            this.lbDataAlteracao.Name = "lbDataAlteracao";
            this.lbDataAlteracao.Size = new System.Drawing.Size(106, 13);
            this.lbDataAlteracao.TabIndex = 10071;
            this.lbDataAlteracao.Tag = "2002";
            this.lbDataAlteracao.Text = "Data de alteraçãoXX";
            // 
            // lbPosicionamentoLoja
            // 
            this.lbPosicionamentoLoja.AutoSize = true;
            this.lbPosicionamentoLoja.Location = new System.Drawing.Point(12, 68);
            this.lbPosicionamentoLoja.Name = "lbPosicionamentoLoja";
            this.lbPosicionamentoLoja.Size = new System.Drawing.Size(69, 13);
            this.lbPosicionamentoLoja.TabIndex = 10069;
            this.lbPosicionamentoLoja.Tag = "4005";
            this.lbPosicionamentoLoja.Text = "DescriçãoXX";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(12, 33);
            this.txtCodigo.MaxLength = 2;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = this.inteirosProvedorValidacao1;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(73, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.TagErro = 2500;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // txtDescricao
            // 
            this.txtDescricao.ControleNavegacao = this.navGeral;
            this.txtDescricao.ExpressaoRegular = "[^\\s]+|^$";
            this.txtDescricao.Location = new System.Drawing.Point(12, 84);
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
            this.lbCodigo.Location = new System.Drawing.Point(12, 17);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10068;
            this.lbCodigo.Tag = "2001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(12, 136);
            this.txtValor.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(73, 20);
            this.txtValor.TabIndex = 2;
            this.txtValor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValor.ValueChanged += new System.EventHandler(this.txtValor_ValueChanged);
            this.txtValor.Leave += new System.EventHandler(this.txtIntervaloComunicacao_Leave);
            this.txtValor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValor_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 13);
            this.label1.TabIndex = 10075;
            this.label1.Tag = "115043";
            this.label1.Text = "Valor de ReferênciaXX";
            // 
            // frRAM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 349);
            this.ContaRegistros = true;
            this.Name = "frRAM";
            this.Tag = "115041";
            this.Text = "Memórias RAMXX";
            this.OnPreencheDadosFormulario += new System.EventHandler(this.frRAM_OnPreencheDadosFormulario);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtValor)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		#endregion


    }
}

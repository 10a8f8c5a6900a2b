/*
 * Loads, edits and saves the alert-email configuration of the Comunicacao communication type
 * through a ConfiguracaoEmailAlertaNegocio bound to table tbEmailAlerta. On Load the business
 * object is refreshed with the record selected for that type, and its OnDadoAtualizado and
 * OnCadastroVazio events both lead to PreencheTela, which fills the account combo and then the
 * fields. Four radio buttons choose the alert type, and only the critical-zone and all-cases
 * options enable the numeric limit. On save, a disabled choice deletes an already loaded record;
 * otherwise the fields are validated, copied into the entity and saved, with a confirmation on
 * success.
 */
namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    using System;
    using System.Windows.Forms;

    using Alnolor.MGV6.Comuns;
    using Alnolor.MGV6.Comuns.Enums;
    using Alnolor.MGV6.Formularios.Base;
    using Alnolor.MGV6.Formularios.Controles;
    using Alnolor.MGV6.Negocio.Persistencia;
    using Alnolor.MGV6.Comuns.Utils;

    /// <summary>
    /// Formulário responsável por configurar o email para os gestores.
    /// </summary>
    public class frConfEmailAlerta : frManutencaoEspecifico
    {
        private System.Windows.Forms.GroupBox gbConfiguracoesEmail;
        /// <summary>
        /// Limited to 1 through 9 with a default of 9 in InitializeComponent; it is enabled only
        /// while the critical-zone or all-cases option is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudLimiteZonaCritica;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.Label lbContaEmail;
        private System.Windows.Forms.Label lblAssunto;
        private System.Windows.Forms.Label lblLimiteZona;
        private System.Windows.Forms.Label lblMensagem;
        /// <summary>
        /// Created and configured in InitializeComponent; its Entidade and Codigo are shared by
        /// loading, PreencheTela and saving, and its events are wired to this form's handlers.
        /// </summary>
        private ConfiguracaoEmailAlertaNegocio FEmailAlertaNegocio;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.GroupBox gbTipoEmailAlerta;
        /// <summary>
        /// The four radio buttons sit in the same group box, so checking one unchecks the others;
        /// RetornaTipoEmail and MarcaTipoEmailAlerta translate between them and TipoEmailEnum.
        /// </summary>
        private ValidacaoRadioButton rbDesativado;
        private ValidacaoRadioButton rbTodosCasos;
        private ValidacaoRadioButton rbSobrecarga;
        private ValidacaoRadioButton rbZonaCritica;
        private ValidacaoComboBox cbContaEmail;
        private ValidacaoTextBox txtAssunto;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor framework
        /// </summary>
        public frConfEmailAlerta()
        {
            try
            {
                // InitializeComponent also creates FEmailAlertaNegocio and subscribes its events,
                // so a failure here is logged and handled while the form is left partly built.
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Evento de Load  do form.
        /// </summary>
        /// <param name="sender">Proprietário do evento</param>
        /// <param name="e">Dados de eventos</param>
        private void frConfEmailAlerta_Load(object sender, EventArgs e)
        {
            try
            {
                // The record chosen for the Comunicacao type is handed to AtualizaDados; the
                // form's OnDadoAtualizado and OnCadastroVazio handlers then both fill the screen
                // through PreencheTela.
                this.FEmailAlertaNegocio.AtualizaDados(this.FEmailAlertaNegocio.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.Comunicacao));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Popula os campos com as informações do cadastro.
        /// </summary>
        private void PreencheTela()
        {
            // The combo is bound before anything else so that setting SelectedValue below can find
            // the stored account among its items.
            this.PopulaCbContaEmail();
            // With no email code for the Comunicacao type the screen shows the disabled state: no
            // account selected and the limit reset to its maximum of 9 and locked.
            if (!this.FEmailAlertaNegocio.SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.Comunicacao).HasValue)
            {
                this.rbDesativado.Checked = true;
                this.cbContaEmail.SelectedIndex = -1;
                this.nudLimiteZonaCritica.Value = 9;
                this.nudLimiteZonaCritica.Enabled = false;
            }
            else
            {
                this.txtAssunto.Text = this.FEmailAlertaNegocio.Entidade.Assunto;
                this.txtMensagem.Text = this.FEmailAlertaNegocio.Entidade.Mensagem;
                // The stored account code is matched against the combo items through the
                // ValueMember "Codigo" set in PopulaCbContaEmail.
                this.cbContaEmail.SelectedValue = this.FEmailAlertaNegocio.Entidade.CodContaEmail.ToString();
                // A stored integer that matches none of the four switch cases in
                // MarcaTipoEmailAlerta leaves the radio buttons and the limit's enabled state
                // unchanged.
                this.MarcaTipoEmailAlerta((TipoEmailEnum)this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta);
                // A null limit keeps whatever the control already holds, for example the
                // design-time 9.
                if (this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero.HasValue)
                {
                    this.nudLimiteZonaCritica.Value = this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero.Value;
                }
            }
        }

        /// <summary>
        /// Evento executado quando o botão alterar é chamado.
        /// </summary>
        /// <param name="sender">Proprietário do evento.</param>
        /// <param name="e">Dados de Eventos</param>
        private void frConfEmailAlerta_OnSalvar(object sender, EventArgs e)
        {
            // The disabled option clears the account, subject and message and drops the required
            // flags so those fields no longer demand input; every other option makes the account
            // and subject required again.
            if (this.rbDesativado.Checked)
            {
                this.cbContaEmail.SelectedIndex = -1;
                this.txtAssunto.Clear();
                this.txtMensagem.Clear();

                this.txtAssunto.Obrigatorio = false;
                this.cbContaEmail.Obrigatorio = false;
            }
            else
            {
                this.txtAssunto.Obrigatorio = true;
                this.cbContaEmail.Obrigatorio = true;
            }

            // RetornaTipoEmail also yields Desativado when no button is checked, so that case
            // takes this branch too.
            if (this.RetornaTipoEmail() == (int)TipoEmailEnum.Desativado)
            {
                // Exclui runs only when a record is loaded, meaning Codigo is not blank; with
                // nothing loaded this branch saves nothing and shows no message.
                if (this.FEmailAlertaNegocio.Codigo.Trim().Length > 0)
                {
                    this.FEmailAlertaNegocio.Exclui();
                }
            }
            else
            {
                if (!this.ValidaDados())
                {
                    // On failed validation the message for code 998 is shown and the entity is
                    // left untouched.
                    this.MostraMensagem(Int32.Parse("998"));
                }
                else
                {
                    // The account is required on this path; SelectedValue holds the Codigo of the
                    // chosen item.
                    this.FEmailAlertaNegocio.Entidade.CodContaEmail = Convert.ToInt32(this.cbContaEmail.SelectedValue);
                    // Empty text is stored as null rather than as an empty string; the subject
                    // below follows the same rule.
                    if (!String.IsNullOrEmpty(this.txtMensagem.Text))
                    {
                        this.FEmailAlertaNegocio.Entidade.Mensagem = this.txtMensagem.Text;
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.Mensagem = null;
                    }

                    if (!String.IsNullOrEmpty(this.txtAssunto.Text))
                    {
                        this.FEmailAlertaNegocio.Entidade.Assunto = this.txtAssunto.Text;
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.Assunto = null;
                    }

                    this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta = this.RetornaTipoEmail();
                    // The type is fixed to Comunicacao, the same one used on Load, so the saved
                    // record is the one found the next time the form opens.
                    this.FEmailAlertaNegocio.Entidade.TipoComunicacao = (int)EnumTipoEmailComunicao.Comunicacao;

                    // The limit is saved only for the two options that use it; for example,
                    // choosing Sobrecarga stores null, and PreencheTela then leaves the control's
                    // value as it is.
                    if (this.rbZonaCritica.Checked || this.rbTodosCasos.Checked)
                    {
                        this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero = this.nudLimiteZonaCritica.Value;    
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero = null;
                    }

                    // The confirmation message is shown only when Salva returns true.
                    if (this.FEmailAlertaNegocio.Salva())
                    {
                        string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                        string caption = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
                        CustomMessageBox.Custom(this, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// A partir do tipo de configuração de email de alerta selecionado,
        /// esse método seleciona qual rádio button foi selecionado na tela.
        /// </summary>
        /// <param name="parametro">O tipo de email de alerta.</param>
        private void MarcaTipoEmailAlerta(TipoEmailEnum parametro)
        {
            switch (parametro)
            {
                case TipoEmailEnum.Desativado:
                    this.rbDesativado.Checked = true;
                    this.nudLimiteZonaCritica.Enabled = false;
                    break;
                case TipoEmailEnum.OcorrenciaSobrecarga:
                    this.rbSobrecarga.Checked = true;
                    this.nudLimiteZonaCritica.Enabled = false;
                    break;
                case TipoEmailEnum.ZonaCriticaCapturaZero:
                    this.rbZonaCritica.Checked = true;
                    this.nudLimiteZonaCritica.Enabled = true;
                    break;
                case TipoEmailEnum.TodosCasos:
                    this.rbTodosCasos.Checked = true;
                    this.nudLimiteZonaCritica.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// A partir de qual o rádio button está marcado, esse método
        /// retorna o valor inteiro que corresponde a TipoEmailEnum
        /// que será salvo.
        /// </summary>
        /// <returns>O valor inteiro que corresponde a TipoEmailEnum</returns>
        private int RetornaTipoEmail()
        {
            // Checks run in display order, and with no button checked the method falls back to
            // Desativado, which the save path treats as a deletion request.
            if (this.rbDesativado.Checked)
            {
                return (int)TipoEmailEnum.Desativado;
            }

            if (this.rbSobrecarga.Checked)
            {
                return (int)TipoEmailEnum.OcorrenciaSobrecarga;
            }

            if (this.rbZonaCritica.Checked)
            {
                return (int)TipoEmailEnum.ZonaCriticaCapturaZero;
            }

            if (this.rbTodosCasos.Checked)
            {
                return (int)TipoEmailEnum.TodosCasos;
            }

            return (int)TipoEmailEnum.Desativado;
        }

        /// <summary>
        /// Evento executado quando a opção de ZonaCritica é selecionado.
        /// </summary>
        /// <param name="sender">proprietário do evento.</param>
        /// <param name="e">Dado do evento</param>
        private void rbZonaCritica_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button and rbTodosCasos have CheckedChanged handlers, so moving to
            // Desativado or Sobrecarga disables the limit through the previously checked button's
            // unchecked event.
            if (this.rbZonaCritica.Checked)
            {
                this.nudLimiteZonaCritica.Enabled = true;
            }
            else
            {
                this.nudLimiteZonaCritica.Enabled = false;
            }
        }

        /// <summary>
        /// Evento executado quando a opção de TodosCasos é selecionado.
        /// </summary>
        /// <param name="sender">proprietário do evento.</param>
        /// <param name="e">Dado do evento</param>
        private void rbTodosCasos_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors rbZonaCritica_CheckedChanged, so the limit is enabled whenever either of the
            // two options that use it becomes checked.
            if (this.rbTodosCasos.Checked)
            {
                this.nudLimiteZonaCritica.Enabled = true;
            }
            else
            {
                this.nudLimiteZonaCritica.Enabled = false;
            }   
        }

        /// <summary>
        /// Evento de click no botão btnFechar.
        /// </summary>
        /// <param name="sender">Proprietário do evento.</param>
        /// <param name="e">Dados do evento.</param>
        private void btnFechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Popula o combobox de conta de email
        /// </summary>
        private void PopulaCbContaEmail()
        {
            // Accounts are loaded for the currently logged store, identified by its integer code.
            ContaEmailNegocio ContaEmailNegocio = new ContaEmailNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            try
            {
                var lstContaEmail = ContaEmailNegocio.SelecionaTOs();
                // The list is rebound only when its count differs from the current items, so
                // repeated calls from PreencheTela keep the existing binding and selection when
                // the count is unchanged.
                if (lstContaEmail.Count != this.cbContaEmail.Items.Count)
                {
                    this.cbContaEmail.DataSource = lstContaEmail;
                    // Each item shows DescricaoTO, while Codigo is the value read and written
                    // through SelectedValue when filling and saving.
                    this.cbContaEmail.DisplayMember = "DescricaoTO";
                    this.cbContaEmail.ValueMember = "Codigo";
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Após a execução, o registro foi encontrado e é
        /// disparado pelo método Atualiza Dados.
        /// </summary>
        /// <param name="sender">Proprieitário do evento.</param>
        /// <param name="e">Dados do evento.</param>
        private void FEmailAlertaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                // Fills the screen from the entity that was found, catching errors so a bad record
                // is logged rather than crashing the form.
                this.PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Após a execução, o registro NÂO foi encontrado e é 
        /// disparado pelo método Atualiza Dados.
        /// </summary>
        /// <param name="sender">Proprieitário do evento.</param>
        /// <param name="e">Dados do evento.</param>
        private void FEmailAlertaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // necessário para fazer o tratamento de dados, pois inclui apenas.
                this.PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Erro de conexão ao banco de dados.
        /// </summary>
        /// <param name="sender">Proprieitário do evento.</param>
        /// <param name="e">Dados do evento.</param>
        private void FEmailAlertaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            // Connection failures reported by the business object are passed on to the base form's
            // ErroConexao.
            this.ErroConexao();
        }

        /// <summary>
        /// Erro de cadastro, um campo obrigatório não foi preenchido.
        /// </summary>
        /// <param name="sender">Proprietário do evento.</param>
        /// <param name="e">Dados do evento.</param>
        private void FEmailAlertaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            // Registration errors reported by the business object are shown through the base
            // form's MostraErroCadastro.
            this.MostraErroCadastro();
        }

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser liberados.</param>
        protected override void Dispose(bool disposing)
        {
            // The container owns cbContaEmail and errorProvider1, both constructed with it in
            // InitializeComponent, so they are disposed along with it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicializa os componentes do formulário.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbConfiguracoesEmail = new System.Windows.Forms.GroupBox();
            this.txtAssunto = new ValidacaoTextBox();
            this.cbContaEmail = new ValidacaoComboBox(this.components);
            this.nudLimiteZonaCritica = new System.Windows.Forms.NumericUpDown();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.lbContaEmail = new System.Windows.Forms.Label();
            this.lblAssunto = new System.Windows.Forms.Label();
            this.lblLimiteZona = new System.Windows.Forms.Label();
            this.lblMensagem = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbTipoEmailAlerta = new System.Windows.Forms.GroupBox();
            this.rbDesativado = new ValidacaoRadioButton();
            this.rbTodosCasos = new ValidacaoRadioButton();
            this.rbSobrecarga = new ValidacaoRadioButton();
            this.rbZonaCritica = new ValidacaoRadioButton();
            this.FEmailAlertaNegocio = new ConfiguracaoEmailAlertaNegocio();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbConfiguracoesEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudLimiteZonaCritica).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            this.gbTipoEmailAlerta.SuspendLayout();
            this.SuspendLayout();
            //
            // pPrincipal
            //
            this.pPrincipal.Size = new System.Drawing.Size(386, 467);
            //
            // pBotoes
            //
            this.pBotoes.Location = new System.Drawing.Point(300, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 467);
            //
            // btnCancelar
            //
            this.btnCancelar.Visible = false;
            //
            // btnFechar
            //
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Location = new System.Drawing.Point(8, 7);
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            //
            // pTraducao
            //
            this.pTraducao.Controls.Add(this.gbTipoEmailAlerta);
            this.pTraducao.Controls.Add(this.gbConfiguracoesEmail);
            this.pTraducao.Size = new System.Drawing.Size(297, 467);
            //
            // pSair
            //
            this.pSair.Location = new System.Drawing.Point(0, 426);
            //
            // gbConfiguracoesEmail
            //
            this.gbConfiguracoesEmail.Controls.Add(this.txtAssunto);
            this.gbConfiguracoesEmail.Controls.Add(this.cbContaEmail);
            this.gbConfiguracoesEmail.Controls.Add(this.nudLimiteZonaCritica);
            this.gbConfiguracoesEmail.Controls.Add(this.txtMensagem);
            this.gbConfiguracoesEmail.Controls.Add(this.lbContaEmail);
            this.gbConfiguracoesEmail.Controls.Add(this.lblAssunto);
            this.gbConfiguracoesEmail.Controls.Add(this.lblLimiteZona);
            this.gbConfiguracoesEmail.Controls.Add(this.lblMensagem);
            this.gbConfiguracoesEmail.Location = new System.Drawing.Point(8, 132);
            this.gbConfiguracoesEmail.Name = "gbConfiguracoesEmail";
            this.gbConfiguracoesEmail.Size = new System.Drawing.Size(286, 326);
            this.gbConfiguracoesEmail.TabIndex = 6;
            this.gbConfiguracoesEmail.TabStop = false;
            this.gbConfiguracoesEmail.Tag = "85002";
            this.gbConfiguracoesEmail.Text = "EmailXX";
            //
            // txtAssunto
            //
            this.txtAssunto.ControleNavegacao = null;
            this.txtAssunto.ExpressaoRegular = "";
            this.txtAssunto.Location = new System.Drawing.Point(7, 82);
            this.txtAssunto.MaxLength = 255;
            this.txtAssunto.Name = "txtAssunto";
            this.txtAssunto.Obrigatorio = true;
            this.txtAssunto.Preset = Alnolor.MGV6.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtAssunto.ProvedorValidacao = null;
            this.txtAssunto.Size = new System.Drawing.Size(263, 20);
            this.txtAssunto.TabIndex = 7;
            this.txtAssunto.TagErro = 0;
            this.txtAssunto.ValidaEmTempoDeDigitacao = true;
            //
            // cbContaEmail
            //
            this.cbContaEmail.ControleNavegacao = null;
            this.cbContaEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContaEmail.FormattingEnabled = true;
            this.cbContaEmail.Location = new System.Drawing.Point(7, 38);
            this.cbContaEmail.Name = "cbContaEmail";
            this.cbContaEmail.Obrigatorio = true;
            this.cbContaEmail.Size = new System.Drawing.Size(263, 21);
            this.cbContaEmail.TabIndex = 4;
            //
            // nudLimiteZonaCritica
            //
            this.nudLimiteZonaCritica.Location = new System.Drawing.Point(7, 296);
            this.nudLimiteZonaCritica.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.nudLimiteZonaCritica.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLimiteZonaCritica.Name = "nudLimiteZonaCritica";
            this.nudLimiteZonaCritica.Size = new System.Drawing.Size(120, 20);
            this.nudLimiteZonaCritica.TabIndex = 3;
            this.nudLimiteZonaCritica.Value = new decimal(new int[] { 9, 0, 0, 0 });
            //
            // txtMensagem
            //
            this.txtMensagem.Location = new System.Drawing.Point(7, 126);
            this.txtMensagem.MaxLength = 1024;
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(263, 148);
            this.txtMensagem.TabIndex = 1;
            //
            // lbContaEmail
            //
            this.lbContaEmail.AutoSize = true;
            this.lbContaEmail.Location = new System.Drawing.Point(4, 22);
            this.lbContaEmail.Name = "lbContaEmail";
            this.lbContaEmail.Size = new System.Drawing.Size(95, 13);
            this.lbContaEmail.TabIndex = 0;
            this.lbContaEmail.Tag = "85003";
            this.lbContaEmail.Text = "Conta de Email:XX";
            //
            // lblAssunto
            //
            this.lblAssunto.AutoSize = true;
            this.lblAssunto.Location = new System.Drawing.Point(4, 66);
            this.lblAssunto.Name = "lblAssunto";
            this.lblAssunto.Size = new System.Drawing.Size(62, 13);
            this.lblAssunto.TabIndex = 0;
            this.lblAssunto.Tag = "85004";
            this.lblAssunto.Text = "Assunto:XX";
            //
            // lblLimiteZona
            //
            this.lblLimiteZona.AutoSize = true;
            this.lblLimiteZona.Location = new System.Drawing.Point(4, 279);
            this.lblLimiteZona.Name = "lblLimiteZona";
            this.lblLimiteZona.Size = new System.Drawing.Size(128, 13);
            this.lblLimiteZona.TabIndex = 0;
            this.lblLimiteZona.Tag = "85006";
            this.lblLimiteZona.Text = "Limite da Zona Crítica:XX";
            //
            // lblMensagem
            //
            this.lblMensagem.AutoSize = true;
            this.lblMensagem.Location = new System.Drawing.Point(3, 110);
            this.lblMensagem.Name = "lblMensagem";
            this.lblMensagem.Size = new System.Drawing.Size(76, 13);
            this.lblMensagem.TabIndex = 0;
            this.lblMensagem.Tag = "85005";
            this.lblMensagem.Text = "Mensagem:XX";
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // gbTipoEmailAlerta
            //
            this.gbTipoEmailAlerta.Controls.Add(this.rbDesativado);
            this.gbTipoEmailAlerta.Controls.Add(this.rbTodosCasos);
            this.gbTipoEmailAlerta.Controls.Add(this.rbSobrecarga);
            this.gbTipoEmailAlerta.Controls.Add(this.rbZonaCritica);
            this.gbTipoEmailAlerta.Location = new System.Drawing.Point(8, 7);
            this.gbTipoEmailAlerta.Name = "gbTipoEmailAlerta";
            this.gbTipoEmailAlerta.Size = new System.Drawing.Size(287, 119);
            this.gbTipoEmailAlerta.TabIndex = 7;
            this.gbTipoEmailAlerta.TabStop = false;
            this.gbTipoEmailAlerta.Tag = "85001";
            this.gbTipoEmailAlerta.Text = "Tipo de email de alertaXX";
            //
            // rbDesativado
            //
            this.rbDesativado.AutoSize = true;
            this.rbDesativado.ControleNavegacao = null;
            this.rbDesativado.Location = new System.Drawing.Point(7, 19);
            this.rbDesativado.Name = "rbDesativado";
            this.rbDesativado.Size = new System.Drawing.Size(93, 17);
            this.rbDesativado.TabIndex = 1;
            this.rbDesativado.TabStop = true;
            this.rbDesativado.Tag = "85007";
            this.rbDesativado.Text = "DesativadoXX";
            this.rbDesativado.UseVisualStyleBackColor = true;
            //
            // rbTodosCasos
            //
            this.rbTodosCasos.AutoSize = true;
            this.rbTodosCasos.ControleNavegacao = null;
            this.rbTodosCasos.Location = new System.Drawing.Point(7, 89);
            this.rbTodosCasos.Name = "rbTodosCasos";
            this.rbTodosCasos.Size = new System.Drawing.Size(114, 17);
            this.rbTodosCasos.TabIndex = 4;
            this.rbTodosCasos.TabStop = true;
            this.rbTodosCasos.Tag = "85010";
            this.rbTodosCasos.Text = "Todos os casosXX";
            this.rbTodosCasos.UseVisualStyleBackColor = true;
            this.rbTodosCasos.CheckedChanged += new System.EventHandler(this.rbTodosCasos_CheckedChanged);
            //
            // rbSobrecarga
            //
            this.rbSobrecarga.AutoSize = true;
            this.rbSobrecarga.ControleNavegacao = null;
            this.rbSobrecarga.Location = new System.Drawing.Point(7, 43);
            this.rbSobrecarga.Name = "rbSobrecarga";
            this.rbSobrecarga.Size = new System.Drawing.Size(162, 17);
            this.rbSobrecarga.TabIndex = 2;
            this.rbSobrecarga.TabStop = true;
            this.rbSobrecarga.Tag = "85008";
            this.rbSobrecarga.Text = "Ocorrência de sobrecargaXX";
            this.rbSobrecarga.UseVisualStyleBackColor = true;
            //
            // rbZonaCritica
            //
            this.rbZonaCritica.AutoSize = true;
            this.rbZonaCritica.ControleNavegacao = null;
            this.rbZonaCritica.Location = new System.Drawing.Point(7, 66);
            this.rbZonaCritica.Name = "rbZonaCritica";
            this.rbZonaCritica.Size = new System.Drawing.Size(189, 17);
            this.rbZonaCritica.TabIndex = 3;
            this.rbZonaCritica.TabStop = true;
            this.rbZonaCritica.Tag = "85009";
            this.rbZonaCritica.Text = "Zona crítica de captura de zeroXX";
            this.rbZonaCritica.UseVisualStyleBackColor = true;
            this.rbZonaCritica.CheckedChanged += new System.EventHandler(this.rbZonaCritica_CheckedChanged);
            //
            // FEmailAlertaNegocio
            //
            this.FEmailAlertaNegocio.CamposCadastro = "*";
            this.FEmailAlertaNegocio.CamposListaRegistro = "*";
            this.FEmailAlertaNegocio.Chave = "EAL_CODIGO";
            this.FEmailAlertaNegocio.Codigo = "";
            this.FEmailAlertaNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FEmailAlertaNegocio.Filtro = null;
            this.FEmailAlertaNegocio.IndiceAtual = "";
            this.FEmailAlertaNegocio.InsertCampoIdentity = false;
            this.FEmailAlertaNegocio.MensagemErroCadastro = null;
            this.FEmailAlertaNegocio.NomeCampoSequencial = null;
            this.FEmailAlertaNegocio.NovoRegistro = false;
            this.FEmailAlertaNegocio.NumeroUnidadeNegocio = 0;
            this.FEmailAlertaNegocio.Ordem = "EAL_CODIGO";
            this.FEmailAlertaNegocio.RealizaAuditoria = false;
            this.FEmailAlertaNegocio.SalvarEmLote = false;
            this.FEmailAlertaNegocio.StringConexao = null;
            this.FEmailAlertaNegocio.Tabela = "tbEmailAlerta";
            this.FEmailAlertaNegocio.TabelaModoSupervisao = "";
            this.FEmailAlertaNegocio.TabelaRegistrosEmLote = null;
            this.FEmailAlertaNegocio.TrabalharDesconectado = true;
            this.FEmailAlertaNegocio.Transaction = null;
            this.FEmailAlertaNegocio.UltimaExcecao = null;
            this.FEmailAlertaNegocio.UtilizaConexaoMatriz = false;
            this.FEmailAlertaNegocio.UtilizaSP = false;
            this.FEmailAlertaNegocio.ValorCampoSequencial = 0;
            this.FEmailAlertaNegocio.OnCadastroVazio += new System.EventHandler(this.FEmailAlertaNegocio_OnCadastroVazio);
            this.FEmailAlertaNegocio.OnDadoAtualizado += new System.EventHandler(this.FEmailAlertaNegocio_OnDadoAtualizado);
            this.FEmailAlertaNegocio.OnErroCadastro += new System.EventHandler(this.FEmailAlertaNegocio_OnErroCadastro);
            this.FEmailAlertaNegocio.OnErroConexao += new System.EventHandler(this.FEmailAlertaNegocio_OnErroConexao);
            //
            // frConfEmailAlerta
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(386, 467);
            this.Name = "frConfEmailAlerta";
            this.Tag = "85000";
            this.Text = "Configurar Email de Alerta dos Relatórios de GestãoXX";
            this.OnSalvar += new System.EventHandler(this.frConfEmailAlerta_OnSalvar);
            this.Load += new System.EventHandler(this.frConfEmailAlerta_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbConfiguracoesEmail.ResumeLayout(false);
            this.gbConfiguracoesEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudLimiteZonaCritica).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            this.gbTipoEmailAlerta.ResumeLayout(false);
            this.gbTipoEmailAlerta.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits the single alert-email configuration for management reports, stored as a business object
 * bound to the tbEmailAlerta table. Loading selects the record for the AlertaRelatorios
 * communication type; the business object's OnDadoAtualizado and OnCadastroVazio handlers both
 * call PreencheTela, which fills the combo of e-mail accounts and either shows the stored record
 * or defaults to a disabled alert. Saving reads the radio buttons through RetornaTipoEmail: a zero
 * result deletes any loaded record, and any other result copies the fields into the entity and
 * saves it. The limit control is enabled only while the critical-zone or all-cases option is
 * checked.
 */
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;

    using Alnolor.Componentes.Logger;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Controles;

    /// <summary>
    /// Formulario de configuração de email de alerta para os relatórios de gestão
    /// </summary>
    public partial class frConfEmailAlerta : Formularios.Base.frManutencaoEspecifico
    {
        #region "Construtor"

        /// <summary>
        /// Construtor
        /// </summary>
        public frConfEmailAlerta()
        {
            // Designer setup failures are logged and reported rather than thrown, so the form can
            // still be created after a failed initialization.
            try
            {
                this.InitializeComponent();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                                  erro,
                                  this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(erro);
            }
        }

        #endregion

        #region "Eventos"

        /// <summary>
        /// Evento de load do formulário
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void frConfEmailAlerta_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The record is not filled in here; the business object's update or empty-record
                // events, wired in the designer, end up calling PreencheTela.
                this.FEmailAlertaNegocio.AtualizaDados(this.FEmailAlertaNegocio.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.AlertaRelatorios));
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                                  erro,
                                  this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                // Every handler in this form logs with the runtime type, the method name and the
                // current user before TrataException shows the error.
                this.TrataException(erro);
            }
        }
        
        /// <summary>
        /// Preenche a tela com os campos do objeto de regrasEmailMatriz
        /// </summary>
        private void PreencheTela()
        {
            //Altera um registro existente
            this.PopulaCbContaEmail();

            // The business object is asked again whether an e-mail code exists for this
            // communication type; only then is Entidade read as an existing record.
            if (FEmailAlertaNegocio.SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.AlertaRelatorios).HasValue)
            {
                this.txtAssunto.Text = this.FEmailAlertaNegocio.Entidade.Assunto;
                this.txtMensagem.Text = this.FEmailAlertaNegocio.Entidade.Mensagem;
                // The code is converted to a string before assignment; the combo matches it
                // against the Codigo property bound as ValueMember in PopulaCbContaEmail.
                this.cbContaEmail.SelectedValue = this.FEmailAlertaNegocio.Entidade.CodContaEmail.ToString();
                // The stored integer is cast to TipoEmailEnum; values that have no matching radio
                // button leave the current selection unchanged.
                this.MarcaTipoEmailAlerta((TipoEmailEnum)this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta);

                if (this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero.HasValue)
                {
                    // The designer limits this control to 1..9, so a stored value outside that
                    // range makes the NumericUpDown throw, and the calling event handler's catch
                    // logs and reports it.
                    this.nudLimiteZonaCritica.Value = this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero.Value;
                }               
            }
            else
            {
                //Prepara tela para um novo cadastro
                this.rbDesativado.Checked = true;
                // An index of -1 leaves the account combo without a selection for a new record.
                this.cbContaEmail.SelectedIndex = -1;
                // 9 is the designer's default and maximum, so a new record starts at the top of
                // the 1..9 range.
                this.nudLimiteZonaCritica.Value = 9;
                this.nudLimiteZonaCritica.Enabled = false;
            }
        }

        /// <summary>
        /// Evento de salvar do formulário
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void frConfEmailAlerta_OnSalvar(object sender, EventArgs e)
        {
            // A disabled alert needs no account, subject or message, so these fields are emptied
            // and no longer marked as required before the save path runs.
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
                // Required flags are restored here because an earlier save with Desativado checked
                // turned them off.
                this.txtAssunto.Obrigatorio = true;
                this.cbContaEmail.Obrigatorio = true;
            }

            // Zero is the result RetornaTipoEmail falls back to when no option is checked; on this
            // path the form deletes instead of saving.
            if (this.RetornaTipoEmail() == 0)
            {
                // A non-empty Codigo means a stored record is loaded; with an empty code there is
                // nothing to delete and the save does nothing.
                if (this.FEmailAlertaNegocio.Codigo.Trim().Length != 0)
                {
                    this.FEmailAlertaNegocio.Exclui();
                }
            }
            else
            {
                // ValidaDados comes from the base form; if it fails, message 998 is shown and the
                // entity is left untouched.
                if (!this.ValidaDados())
                {
                    this.MostraMensagem(998);
                }
                else
                {
                    // Convert.ToInt32 turns a null SelectedValue into 0.
                    this.FEmailAlertaNegocio.Entidade.CodContaEmail = Convert.ToInt32(this.cbContaEmail.SelectedValue);
                    // Empty text is stored as null rather than as an empty string, and the subject
                    // below follows the same rule.
                    if (!string.IsNullOrEmpty(this.txtMensagem.Text))
                    {
                        this.FEmailAlertaNegocio.Entidade.Mensagem = this.txtMensagem.Text;
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.Mensagem = null;
                    }
                    if (!string.IsNullOrEmpty(this.txtAssunto.Text))
                    {
                        this.FEmailAlertaNegocio.Entidade.Assunto = this.txtAssunto.Text;
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.Assunto = null;
                    }
                    // TipoComunicacao is written on every save, so the record is always tied to
                    // AlertaRelatorios, the same type used to select it on load.
                    this.FEmailAlertaNegocio.Entidade.TipoEmailAlerta = this.RetornaTipoEmail();
                    this.FEmailAlertaNegocio.Entidade.TipoComunicacao = (int)EnumTipoEmailComunicao.AlertaRelatorios;


                    // The limit is stored only for the two options that enable its control; every
                    // other type clears it to null. For example, choosing Sobrecarga with the
                    // control showing 5 saves null.
                    if (this.rbZonaCritica.Checked || this.rbTodosCasos.Checked)
                    {
                        this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero = this.nudLimiteZonaCritica.Value;
                    }
                    else
                    {
                        this.FEmailAlertaNegocio.Entidade.ZonaCriticaCapturaZero = null;
                    }

                    // Salva returns true on success, and only then is a confirmation shown, with a
                    // title and text translated from tags 1183 and 1051.
                    if (this.FEmailAlertaNegocio.Salva())
                    {
                        string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                        string mensagemSalvo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
                        Controles.CustomMessageBox.Custom(this, titulo, mensagemSalvo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Evento lançado quando o cadastro está vazio
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void FEmailAlertaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // An empty result still fills the screen, which takes the new-record branch of
                // PreencheTela.
                this.PreencheTela();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                                  erro,
                                  this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(erro);
            }
        }

        /// <summary>
        /// Evento da atualizacao de dados
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void FEmailAlertaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                this.PreencheTela();
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                                  erro,
                                  this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(erro);
            }
        }

        /// <summary>
        /// Evento de ocorrência de erro de conexão
        /// </summary>
        /// <param name="sender">Objeto que disparou o evento</param>
        /// <param name="e">Argumentos do evento</param>
        private void FEmailAlertaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            // Connection failures are handed to the base form's ErroConexao.
            this.ErroConexao();
        }

        /// <summary>
        /// Evento da ocorrência de erro no cadastro
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void FEmailAlertaNegocio_OnErroCadastro(object sender, System.EventArgs e)
        {
            // Cadastro errors reported by the business object are shown through the base form's
            // MostraErroCadastro.
            this.MostraErroCadastro();
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Método que popula o ComboBox cbContaEmail
        /// </summary>
        private void PopulaCbContaEmail()
        {
            // The account list is scoped to the logged-in store. It is created outside the try
            // block, so a failing constructor is not logged by this method.
            ContaEmailNegocio contaEmail = new ContaEmailNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            try
            {
                List<AbstractTO> emailTOs = contaEmail.SelecionaTOs();
                // The combo is rebound only when the number of accounts differs from the items
                // already listed, so repeated calls from PreencheTela keep the existing binding
                // when the counts match.
                if (emailTOs.Count != this.cbContaEmail.Items.Count)
                {
                    // The combo shows each TO's DescricaoTO and yields its Codigo as
                    // SelectedValue, which PreencheTela sets and the save converts back with
                    // Convert.ToInt32.
                    this.cbContaEmail.DataSource = emailTOs;
                    this.cbContaEmail.DisplayMember = "DescricaoTO";
                    this.cbContaEmail.ValueMember = "Codigo";
                }
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                                  erro,
                                  this.GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(erro);
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Método para marcar o checkbox de email de alerta.
        /// </summary>
        /// <param name="parametro">Valor a ser marcado e verificado</param>
        private void MarcaTipoEmailAlerta(TipoEmailEnum parametro)
        {
            // Each case that has a radio button checks it and sets whether the limit can be
            // edited, matching the CheckedChanged handlers below.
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
                // These alert types have no radio button on this form, so they change nothing on
                // screen.
                case TipoEmailEnum.DefinicaoFaixaCapturaZero:
                case TipoEmailEnum.Ruptura:
                case TipoEmailEnum.ReexibicaoAvisos:
                case TipoEmailEnum.Zerou:
                    break;
                case TipoEmailEnum.TodosCasosAlerta:
                    this.rbTodosCasos.Checked = true;
                    this.nudLimiteZonaCritica.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Método utilizado para preencher o campo TipoEmailAlerta do objeto de regraEmailMatriz
        /// </summary>
        private int RetornaTipoEmail()
        {
            // The options are checked in a fixed order, Desativado first, and the first checked
            // button decides the result.
            if (this.rbDesativado.Checked)
            {
                return (int)TipoEmailEnum.Desativado;
            }
            else if (this.rbSobrecarga.Checked)
            {
                return (int)TipoEmailEnum.OcorrenciaSobrecarga;
            }
            else if (this.rbZonaCritica.Checked)
            {
                return (int)TipoEmailEnum.ZonaCriticaCapturaZero;
            }
            else if (this.rbTodosCasos.Checked)
            {
                return (int)TipoEmailEnum.TodosCasosAlerta;
            }
            // This fall-through value is reached only when no option is checked, and the save path
            // treats it as a delete.
            return 0;
        }

        /// <summary>
        /// Evento do checkbox de verifica se a check foi marcada
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void rbZonaCritica_CheckedChanged(object sender, System.EventArgs e)
        {
            // Together with rbTodosCasos_CheckedChanged, keeps the limit editable only while one
            // of the two options that store it is checked.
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
        /// Evento do checkbox de verifica se a check foi marcada
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void rbTodosCasos_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors rbZonaCritica_CheckedChanged for the all-cases option.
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
        /// Evento do botão fechar do formulario
        /// </summary>
        /// <param name="sender">Objeto que o evento</param>
        /// <param name="e">Opções do evento</param>
        private void btnFechar_Click(object sender, System.EventArgs e)
        {
            // The designer sets this button's DialogResult to None, so the form closes only
            // through this explicit call.
            this.Close();
        }
        #endregion

    }
}

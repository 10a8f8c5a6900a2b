/*
 * Edits the single email alert record whose communication type is Alerta through the
 * FEmailAlertaNegocio business object. On Load, the Alerta record is selected and passed to
 * AtualizaDados. The handlers for OnDadoAtualizado and OnCadastroVazio both call PreencheTela,
 * which fills the account combo, the radio buttons, the text boxes and the service checkboxes.
 * OnSalvar runs SalvaEmailAlerta. It deletes the stored record when the type is Desativado. For
 * any other type it validates the screen, copies the controls into Entidade and saves. The radio
 * buttons are the only source of the alert type on both the read and the write side.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Configuracao;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarEmailAlerta : frManutencaoEspecifico
    {
        /// <summary>
        /// These fields are declared here rather than in the designer part; InitializeComponent
        /// creates them and lays them out.
        /// </summary>
        private ValidacaoRadioButton rbDesativado;
        private ValidacaoRadioButton rbComunicacaoBalSucesso;
        private ValidacaoRadioButton rbAposComuBalFalha;
        private ValidacaoRadioButton rbAposComuTodasBalancas;
        private GroupBox gbTipoEmailAlerta;
        private GroupBox gbEmail;
        private ValidacaoTextBox txtAssunto;
        private Label lbAssunto;
        private Label lbContaEmail;
        private ValidacaoComboBox cbContaEmail;
        private Label lbMensagem;
        private ValidacaoTextBox txtMensagem;
        private Panel pControles;
        /// <summary>
        /// Business object for table tbEmailAlerta, keyed by EAL_CODIGO. PreencheTela reads its
        /// Entidade and SalvaEmailAlerta writes it. SalvaEmailAlerta also checks its Codigo to
        /// decide whether there is a stored record to delete.
        /// </summary>
        private ConfiguracaoEmailAlertaNegocio FEmailAlertaNegocio;

        private GroupBox grpProgramasEnvio;
        private CheckBox ckCargaAutomatica;
        private CheckBox ckCargaRemota;
        private CheckBox ckCargaManual;
        private ErrorProvider errorProvider1;
        public Button btnAjuda;

        public frCadConfigurarEmailAlerta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tests the radio buttons in a fixed order and returns the first checked one as an int. If
        /// none is checked it falls back to Desativado, so the result is always one of the four
        /// TipoEmailEnum values.
        /// </summary>
        private int RetornaTipoEmail()
        {
            if (rbDesativado.Checked)
                return (int)TipoEmailEnum.Desativado;
            else if (rbComunicacaoBalSucesso.Checked)
                return (int)TipoEmailEnum.AposComunicacaoComSucesso;
            else if (rbAposComuBalFalha.Checked)
                return (int)TipoEmailEnum.AposComunicacaoComFalha;
            else if (rbAposComuTodasBalancas.Checked)
                return (int)TipoEmailEnum.AposTodasAsComunicacoes;
            else
                return (int)TipoEmailEnum.Desativado;
        }

        /// <summary>
        /// Does the reverse of RetornaTipoEmail by checking the matching radio button. A value
        /// outside the four cases leaves the current selection unchanged.
        /// </summary>
        private void MarcaTipoEmailAlerta(TipoEmailEnum parametro)
        {
            switch (parametro)
            {
                case TipoEmailEnum.Desativado:
                    rbDesativado.Checked = true;
                    break;
                case TipoEmailEnum.AposComunicacaoComSucesso:
                    rbComunicacaoBalSucesso.Checked = true;
                    break;
                case TipoEmailEnum.AposComunicacaoComFalha:
                    rbAposComuBalFalha.Checked = true;
                    break;
                case TipoEmailEnum.AposTodasAsComunicacoes:
                    rbAposComuTodasBalancas.Checked = true;
                    break;
            }
        }

        private void SalvaEmailAlerta()
        {
            errorProvider1.Clear();

            // When Desativado is chosen, the account, subject and message are emptied and the
            // subject and account lose their required flags.
            if (rbDesativado.Checked)
            {
                cbContaEmail.SelectedIndex = -1;
                txtAssunto.Clear();
                txtMensagem.Clear();
                txtAssunto.Obrigatorio = false;
                cbContaEmail.Obrigatorio = false;
            }
            else
            {
                // For any active type, subject and account are marked required before ValidaDados
                // is called further down.
                txtAssunto.Obrigatorio = true;
                cbContaEmail.Obrigatorio = true;


                // At least one communication service must be ticked. Otherwise the error icon
                // appears on the group and the method returns without saving or deleting anything.
                if (!ckCargaAutomatica.Checked && !ckCargaManual.Checked && !ckCargaRemota.Checked)
                {
                    errorProvider1.SetError(grpProgramasEnvio, TraducaoAlnolor.TraduzTagCache(998, ""));
                    return;
                }
            }

            // This tests RetornaTipoEmail rather than rbDesativado, so the case where no radio
            // button is checked also takes the delete path.
            if (RetornaTipoEmail() == (int)TipoEmailEnum.Desativado)
            {
                // Exclui runs only when Codigo is non-blank after trimming. With no stored record,
                // choosing Desativado writes nothing.
                if (FEmailAlertaNegocio.Codigo.Trim().Length != 0)
                    FEmailAlertaNegocio.Exclui();
            }
            else
            {
                if (!(ValidaDados()))
                {
                    MostraMensagem(998);
                    return;
                }
                else
                {
                    // Convert.ToInt32 turns a null SelectedValue into 0.
                    FEmailAlertaNegocio.Entidade.CodContaEmail = Convert.ToInt32(cbContaEmail.SelectedValue);

                    // An empty message or subject is stored as null, not as an empty string.
                    if (!String.IsNullOrEmpty(txtMensagem.Text))
                        FEmailAlertaNegocio.Entidade.Mensagem = txtMensagem.Text;
                    else
                        FEmailAlertaNegocio.Entidade.Mensagem = null;

                    if (!String.IsNullOrEmpty(txtAssunto.Text))
                        FEmailAlertaNegocio.Entidade.Assunto = txtAssunto.Text;
                    else
                        FEmailAlertaNegocio.Entidade.Assunto = null;

                    //Código do tipo de envio de mensagem
                    FEmailAlertaNegocio.Entidade.TipoEmailAlerta = RetornaTipoEmail();
                    // TipoComunicacao is fixed to Alerta, the same type that Load and PreencheTela
                    // select by, so the record saved here is the one reloaded next time.
                    FEmailAlertaNegocio.Entidade.TipoComunicacao = (int)EnumTipoEmailComunicao.Alerta;
                    FEmailAlertaNegocio.Entidade.CargaManual = ckCargaManual.Checked;
                    FEmailAlertaNegocio.Entidade.CargaAutomatica = ckCargaAutomatica.Checked;
                    FEmailAlertaNegocio.Entidade.CargaRemota = ckCargaRemota.Checked;

                    // The confirmation box appears only when Salva returns true; a false result
                    // shows nothing from this method.
                    if (FEmailAlertaNegocio.Salva())
                    {
                        string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                        string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");
                        CustomMessageBox.Custom(this, titulo, mensagem, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the email accounts and rebinds the combo only when their count differs from the
        /// items already present. For example, 3 accounts against 3 existing items keeps the
        /// current binding and selection.
        /// </summary>
        private void PopulaCbContaEmail()
        {
            ContaEmailNegocio contaEmailNegocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            try
            {
                List<TOs.AbstractTO> lstContaEmailNegocio = contaEmailNegocio.SelecionaTOs();
                if (lstContaEmailNegocio.Count != cbContaEmail.Items.Count)
                {
                    // The Codigo member becomes SelectedValue. SalvaEmailAlerta converts it to
                    // int, and PreencheTela sets it from CodContaEmail.
                    cbContaEmail.DataSource = lstContaEmailNegocio;
                    cbContaEmail.DisplayMember = "DescricaoTO";
                    cbContaEmail.ValueMember = "Codigo";
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the class and method name, then handed to
                // TrataException; the combo keeps its previous items.
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Refreshes the account list first, so the stored account can be selected by value
        /// afterwards.
        /// </summary>
        private void PreencheTela()
        {
            PopulaCbContaEmail();

            // A null code means no Alerta record is stored yet.
            int? codEmailAlerta = FEmailAlertaNegocio.SelecionaCodigoEmailPorTipoComunicao(EnumTipoEmailComunicao.Alerta);

            if (!codEmailAlerta.HasValue)
            {
                //Email não cadastrado ainda, para este tipo de comunicacao
                rbDesativado.Checked = true;
                // The defaults for a new record are Desativado, no account selected and all three
                // services ticked.
                cbContaEmail.SelectedIndex = -1;
                ckCargaManual.Checked = true;
                ckCargaAutomatica.Checked = true;
                ckCargaRemota.Checked = true;
            }
            else
            {
                // Copies Entidade into the controls. The stored int type is cast back to
                // TipoEmailEnum so MarcaTipoEmailAlerta can check the matching radio button.
                txtAssunto.Text = FEmailAlertaNegocio.Entidade.Assunto;
                txtMensagem.Text = FEmailAlertaNegocio.Entidade.Mensagem;
                cbContaEmail.SelectedValue = FEmailAlertaNegocio.Entidade.CodContaEmail.ToString();
                MarcaTipoEmailAlerta((TipoEmailEnum)FEmailAlertaNegocio.Entidade.TipoEmailAlerta);
                ckCargaManual.Checked = FEmailAlertaNegocio.Entidade.CargaManual;
                ckCargaAutomatica.Checked = FEmailAlertaNegocio.Entidade.CargaAutomatica;
                ckCargaRemota.Checked = FEmailAlertaNegocio.Entidade.CargaRemota;
            }
        }

        #region Método Load do Form

        /// <summary>
        /// Screen filling is left to the OnDadoAtualizado and OnCadastroVazio handlers. Load only
        /// selects the Alerta record and hands it to AtualizaDados.
        /// </summary>
        private void frConfigurarEmailAlerta_Load(object sender, EventArgs e)
        {
            try
            {
                FEmailAlertaNegocio.AtualizaDados(FEmailAlertaNegocio.SelecionaPorTipoDeComunicacao(EnumTipoEmailComunicao.Alerta));
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        #endregion

        #region Evento de Teclas dos Botões

        private void frConfigurarEmailAlerta_OnSalvar(object sender, EventArgs e)
        {
            SalvaEmailAlerta();
        }

        private void frConfigurarEmailAlerta_OnFechar(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Both business-object events refill the screen the same way; PreencheTela tells the empty
        /// case from the loaded one itself.
        /// </summary>
        private void FEmailAlertaNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void FEmailAlertaNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheTela();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Connection and record errors are passed straight to the base form's ErroConexao and
        /// MostraErroCadastro.
        /// </summary>
        private void FEmailAlertaNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        private void FEmailAlertaNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        private void btnAjuda_Click(object sender, EventArgs e)
        {
            // Opens this screen's help page, which is named by its file.
            string cArquivoHelp = "carga_e_transmissao_configuracao_alerta.html";

            FuncoesFormularios.AbrePaginaHelp(cArquivoHelp, false);
        }
    }
}

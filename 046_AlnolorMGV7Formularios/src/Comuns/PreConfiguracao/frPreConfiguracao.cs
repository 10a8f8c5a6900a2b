/*
 * Edits the store's hardware pre-configuration, held in one CfgPainelControleNegocio object
 * (FcfgPainelControleNegocio) that the designer sets as the form's Cadastro. Load fills the
 * serial-port list, loads the current configuration and sets which controls are enabled, visible
 * and editable. Loaded data reaches the controls through the OnDadoAtualizado handler, which calls
 * PreencheCampos. Saving goes the other way: it validates, copies the controls into the shared
 * transfer object and calls Salva. The checkbox handlers all go through GerenciaControlesTela, and
 * the advanced-options checkbox goes through RedimensionaTela, so enabled state and form height
 * always come from the current checkbox values.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using System.Threading;
using System.ServiceProcess;
using System.Management;
using System.Security.Principal;

namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Formulário responsável pela manutenção dos dados da tabela tbCfgPainelControle
    /// </summary>
    public partial class frPreConfiguracao : frManutencaoEspecifico
    {
        /// <summary>
        /// Builds the designer layout and then subscribes to the web-manager user control's
        /// OnPreencheIG event.
        /// </summary>
        public frPreConfiguracao()
        {
            InitializeComponent();

            // Removing the handler before adding it leaves exactly one subscription, so the
            // handler never runs twice for one event.
            ucPreCfgGerenciadorWeb1.OnPreencheIG -= new EventHandler(ucPreCfgGerenciadorWeb1_OnPreencheIG);
            ucPreCfgGerenciadorWeb1.OnPreencheIG += new EventHandler(ucPreCfgGerenciadorWeb1_OnPreencheIG);
        }

        /// <summary>
        /// Copies the IP typed in txtEndIpComGerencWeb into the web-manager user control when that
        /// control raises OnPreencheIG. When the text box is empty, the control's own EnderecoIP is
        /// left as it is.
        /// </summary>
        void ucPreCfgGerenciadorWeb1_OnPreencheIG(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtEndIpComGerencWeb.Text))
                ucPreCfgGerenciadorWeb1.EnderecoIP = txtEndIpComGerencWeb.Text;
        }

        #region Eventos

        #region Floating

        /// <summary>
        /// Transceptor count as last loaded by PreencheCampos. On save, choosing a smaller count
        /// than this triggers a confirmation prompt and then a transceptor adjustment.
        /// </summary>
        private int FLastQtdeTransceptores = 0;

        #endregion //Floating

        #region frPreConfiguracao_OnSalvar

        /// <summary>
        /// Runs the start-up sequence at run time only. Any exception is logged with the current
        /// user's code and then passed to TrataException, so a failed load does not escape the
        /// form.
        /// </summary>
        private void frPreConfiguracao_Load(object sender, EventArgs e)
        {
            try
            {
                if (!this.DesignMode)
                {
                    // With DialogResult None, pressing the close button does not end a modal
                    // dialog by itself; closing is left to code such as
                    // frPreConfiguracao_OnFechar, which calls Close directly.
                    btnFechar.DialogResult = DialogResult.None;

                    Cadastro = FcfgPainelControleNegocio;

                    // The combo must hold the PortasCOMEnum values before PreencheCampos assigns a
                    // SelectedValue to it.
                    cbPortaSerialGerencRede.PreencheComEnum(typeof(PortasCOMEnum));

                    // Reads the stored configuration into FcfgPainelControleNegocio, whose
                    // transfer object PreencheCampos and the save handler both use.
                    FcfgPainelControleNegocio.CarregaConfiguracaoAtual();

                    // Runs after loading so that the enabled state and the resets follow the
                    // checkbox values that were just loaded.
                    GerenciaControlesTela();

                    AtualizaTituloLojaCentral();

                    toolTip1.SetToolTip(ckExibirOpcoesAvancadas, TraducaoAlnolor.TraduzTagCache(115516, ""));
                    // Calling the handler directly applies the initial advanced-options visibility
                    // and form height, because no CheckedChanged event fires while the box keeps
                    // its designed unchecked state.
                    ckExibirOpcoesAvancadas_CheckedChanged(ckExibirOpcoesAvancadas, new EventArgs());

                    //Controle Centralizado
                    Boolean controleCentralizado = ConfiguracaoSistemaNegocio.VerificaControleCentralizado();
                    // When the configuration is managed centrally, the notice is shown, saving is
                    // blocked and the editable groups and user controls are disabled, which leaves
                    // the form read-only.
                    pnlMsg.Visible = controleCentralizado;
                    btnSalvar.Enabled = !controleCentralizado;
                    if (controleCentralizado)
                    {
                        grpGW.Enabled = grpOpcoesAvancadas.Enabled = grpGeral.Enabled = ucPreCfgGerenciadorWeb1.Enabled = ucPreCfgMitManager1.Enabled = ucPreCfgPortaTCP1.Enabled = false;
                    }

                    // Runs last because the height it computes depends on grpBoxComSerial.Visible,
                    // which GerenciaControlesTela sets.
                    RedimensionaTela();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Copies every field of the loaded transfer object into its control and records the
        /// transceptor count as the baseline for the reduction check on save.
        /// </summary>
        private void PreencheCampos()
        {
            CfgPainelControleNegocioTO cfgTO = FcfgPainelControleNegocio.cfgPainelControleNegocioTO;

            // Setting a checkbox's Checked value can fire CheckedChanged, which runs
            // GerenciaControlesTela and may reset the combos or clear the 9091 port. The values
            // assigned after this line then overwrite those resets.
            this.ckUtilizaGerencRede.Checked = cfgTO.UtilizaGerencRede;
            this.ckUtilizaBalEntSaid.Checked = cfgTO.UtilizaBalEntSaid;
            // PortaSerialGerencRede is nullable, and .Value requires it to hold a value. The int
            // is cast to PortasCOMEnum so that it matches the items added by PreencheComEnum.
            this.cbPortaSerialGerencRede.SelectedValue = (PortasCOMEnum)cfgTO.PortaSerialGerencRede.Value;
            this.ckTodasBalTemComNova.Checked = cfgTO.TodasBalTemComNova;
            this.txtIntervaloComunicacao.Text = cfgTO.IntervaloComunicacao.ToString();
            this.ckUtilizaBalRFPro.Checked = cfgTO.UtilizaBalRFPro;
            // Items are the strings "0" to "8", so the count is converted to text in order to
            // match one of them; for example, 3 selects "3".
            this.cbNumTransceptoresInst.SelectedItem = cfgTO.NumTransceptoresInst.ToString();
            FLastQtdeTransceptores = cfgTO.NumTransceptoresInst;
            this.txtPortaComBalEth.Text = cfgTO.PortaComBalEth.ToString();
            this.txtChaveObrigBalEth.Text = cfgTO.ChaveObrigBalEth;

            // The 9091 port is shown only while the checkbox is checked, which keeps the field
            // consistent with GerenciaControlesTela blanking it when the option is off.
            if (ckUtilizaBalEntSaid.Checked)
                this.txtFPortaCom9091.Text = Alnolor.Componentes.Metodos.NullAsString(cfgTO.PortaCom9091);
            else
                this.txtFPortaCom9091.Text = string.Empty;

            this.txtEndIpControle.Text = cfgTO.EndIpControle;
            this.txtEndIpComGerencWeb.Text = cfgTO.EndIpComGerencWeb;
            ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente = cfgTO.AtualizaIgPorta;
            ucPreCfgGerenciadorWeb1.EnderecoIP = cfgTO.EnderecoIpGw_Balancas;
            ucPreCfgMitManager1.AtualizaAutomaticamente = cfgTO.AtualizaCfgMitManager;
            ucPreCfgMitManager1.EnderecoIP = cfgTO.EnderecoIpMitManager;
            ucPreCfgMitManager1.Porta = cfgTO.PortaMitManager;
            ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente = cfgTO.AtualizaPortaTCPServer;
            ucPreCfgPortaTCP1.PortaTCP = cfgTO.PortaTCPServerBalanca;
        }

        /// <summary>
        /// Reports whether the form differs from what is stored, reloading the configuration fresh
        /// from the database through a separate business object for the logged-in store. Only the
        /// listed fields are compared; for example, changing only the communication interval
        /// returns false.
        /// </summary>
        private Boolean AlterouCampos(object sender)
        {
            CfgPainelControleNegocioTO cfgTO;
            using (CfgPainelControleNegocio locRet = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                cfgTO = locRet.CarregaConfiguracaoAtual();
            }

            // The serial port counts only while the network manager is used. With the box
            // unchecked, a different port selection alone does not count as a change.
            return ckUtilizaGerencRede.Checked != cfgTO.UtilizaGerencRede ||
                   ckUtilizaGerencRede.Checked && (int)(PortasCOMEnum)cbPortaSerialGerencRede.SelectedValue != cfgTO.PortaSerialGerencRede.Value ||
                   txtPortaComBalEth.Text != cfgTO.PortaComBalEth.ToString() ||
                   txtChaveObrigBalEth.Text != cfgTO.ChaveObrigBalEth ||
                   txtEndIpComGerencWeb.Text != cfgTO.EndIpComGerencWeb ||
                   txtEndIpControle.Text != cfgTO.EndIpControle.ToString();
        }

        /// <summary>
        /// Matches the controls to the current checkboxes, and resets the value of each disabled
        /// option so that a save never stores a value for an option that is switched off.
        /// </summary>
        private void GerenciaControlesTela()
        {
            // The RS-485 serial group is hidden in either central mode; RedimensionaTela then
            // subtracts the group's height from the form height.
            grpBoxComSerial.Visible = !InformacoesMGV.ModoCentral && !InformacoesMGV.ModoCentralLoja;

            cbPortaSerialGerencRede.Enabled = ckUtilizaGerencRede.Checked;
            btnTesteGR.Enabled = ckUtilizaGerencRede.Checked;
            // Index 0 is the first PortasCOMEnum entry. The save and test handlers treat index 0
            // as "no port chosen".
            if (!ckUtilizaGerencRede.Checked)
                cbPortaSerialGerencRede.SelectedIndex = 0;

            cbNumTransceptoresInst.Enabled = ckUtilizaBalRFPro.Checked;
            // Index 0 is the "0" transceptors item.
            if (!ckUtilizaBalRFPro.Checked)
                cbNumTransceptoresInst.SelectedIndex = 0;

            txtFPortaCom9091.Enabled = ckUtilizaBalEntSaid.Checked;
            if (!ckUtilizaBalEntSaid.Checked)
                txtFPortaCom9091.Text = string.Empty;
        }

        /// <summary>
        /// Refreshes the controls whenever the business object reports new data. Errors are logged
        /// and passed to TrataException in the same way as in Load.
        /// </summary>
        void FcfgPainelControleNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                PreencheCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Forwards a registration error from the business object to the form's standard error
        /// display.
        /// </summary>
        void FcfgPainelControleNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            this.MostraErroCadastro();
        }

        /// <summary>
        /// Routes a connection failure from the business object into the overridden ErroConexao.
        /// </summary>
        void FcfgPainelControleNegocio_OnErroConexao(object sender, EventArgs e)
        {
            this.ErroConexao();
        }

        /// <summary>
        /// Sets DialogResult to Abort before the base handling runs, so a caller using ShowDialog
        /// receives Abort. On a modal form, a DialogResult other than None also ends the dialog.
        /// </summary>
        protected internal override void ErroConexao()
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            base.ErroConexao();
        }

        private void frPreConfiguracao_OnFechar(object sender, EventArgs e)
        {
            // If AlterouCampos finds unsaved differences, the user must confirm message 1150 with
            // Yes before the form closes; answering No keeps it open with the edits intact.
            if (this.AlterouCampos(sender))
            {
                int altCamposMsg = Convert.ToInt32("1150");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, altCamposMsg, MessageBoxButtons.YesNo))
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Validates everything first and collects every error before giving up, so that all
        /// invalid fields are marked at once. It then writes the controls into the shared transfer
        /// object and persists it.
        /// </summary>
        private void frPreConfiguracao_OnSalvar(object sender, EventArgs e)
        {
            TraducaoAlnolor lang = TraducaoAlnolor.ObtemInstancia();

            //Limpa todas as mensagens de erros
            FProvedorErros.Clear();

            //Valida as portas do App9098, se tiver alguma porta inválida retorna true e aborta a operação !!!
            Boolean retorno = false;

            Boolean reducaoTranceptor = false;

            // retorno means "has errors", so the result of the base ValidaDados is inverted to fit
            // that meaning.
            retorno = !ValidaDados();

            // Index 0 in either combo means nothing was chosen. Each check marks its field and
            // sets retorno without stopping, so the later checks still run.
            if (ckUtilizaGerencRede.Checked && cbPortaSerialGerencRede.SelectedIndex == 0)
            {
                this.FProvedorErros.SetError(cbPortaSerialGerencRede, lang.TraduzTag(115032));
                retorno = true;
            }

            if (ckUtilizaBalRFPro.Checked && cbNumTransceptoresInst.SelectedIndex == 0)
            {
                this.FProvedorErros.SetError(cbNumTransceptoresInst, lang.TraduzTag(115033));
                retorno = true;
            }

            // The Ethernet scale port is always validated; the 9091 port is validated only while
            // its option is checked.
            if (!Funcoes.ValidaPortaTCP(txtPortaComBalEth.Text, false))
            {
                this.FProvedorErros.SetError(txtPortaComBalEth, lang.TraduzTag(1510));
                retorno = true;
            }

            if (ckUtilizaBalEntSaid.Checked)
            {
                if (!Funcoes.ValidaPortaTCP(txtFPortaCom9091.Text, false))
                {
                    this.FProvedorErros.SetError(txtFPortaCom9091, lang.TraduzTag(1510));
                    retorno = true;
                }
            }

            // Reached only when there are no other errors: the Ethernet scale port may not equal
            // the TCP server port while that port is updated automatically. For example, 3001 in
            // both fields shows message 115679 with both labels and returns, so nothing is saved.
            if (!retorno && ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente &&
                !string.IsNullOrEmpty(ucPreCfgPortaTCP1.PortaTCP) &&
                !string.IsNullOrEmpty(txtPortaComBalEth.Text) &&
                Funcoes.IsNumeric(txtPortaComBalEth.Text) &&
                Funcoes.IsNumeric(ucPreCfgPortaTCP1.PortaTCP) &&
                Alnolor.Componentes.Metodos.NullAsInt(ucPreCfgPortaTCP1.PortaTCP, 0) == Alnolor.Componentes.Metodos.NullAsInt(txtPortaComBalEth.Text, 0))
            {
                Mensagem.Erro(this, string.Format(TraducaoAlnolor.TraduzTagCache(115679, ""),
                                                  lblPortaComBalEth.Text,
                                                  ucPreCfgPortaTCP1.LabelPorta
                                                  ));
                return;
            }


            // The three user-control validations are each evaluated on their own lines, so each
            // one runs even when an earlier one fails.
            Boolean erroGW = !ucPreCfgGerenciadorWeb1.ucValido();
            Boolean erroMitManager = !ucPreCfgMitManager1.ucValido();

            Boolean erroPortaDCP = !ucPreCfgPortaTCP1.ValidaDados();

            if (retorno || erroGW || erroMitManager || erroPortaDCP)
            {
                // Checking the box makes RedimensionaTela show the advanced group, so errors in
                // fields that were hidden become visible before the generic message 998 appears.
                ckExibirOpcoesAvancadas.Checked = true;
                Mensagem.Erro(this, int.Parse("998"));
            }
            else
            {
                //Pergunta confirmação de redução da quantidade de transceptores
                if (Convert.ToInt16(cbNumTransceptoresInst.SelectedItem) < FLastQtdeTransceptores)
                {
                    if (CustomMessageBox.Alerta(this, 115040, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    reducaoTranceptor = true;
                }

                // The connection is checked only after all prompts have been answered, right
                // before the transfer object is changed.
                if (!FcfgPainelControleNegocio.ValidaConexao(true))
                {
                    ErroConexao();
                    return;
                }
                else
                {
                    // The form writes directly into the business object's own transfer object, so
                    // the fields that the form does not show, such as the timeouts copied in
                    // btnTimeOut_Click, are saved together with these.
                    CfgPainelControleNegocioTO cfgTO = FcfgPainelControleNegocio.cfgPainelControleNegocioTO;

                    cfgTO.UtilizaGerencRede = this.ckUtilizaGerencRede.Checked;
                    cfgTO.UtilizaBalEntSaid = this.ckUtilizaBalEntSaid.Checked;
                    cfgTO.PortaSerialGerencRede = (int)cbPortaSerialGerencRede.SelectedValue;
                    cfgTO.TodasBalTemComNova = this.ckTodasBalTemComNova.Checked;
                    // This conversion depends on the Leave handler, which replaces empty text with
                    // "0".
                    cfgTO.IntervaloComunicacao = Convert.ToInt32(this.txtIntervaloComunicacao.Text);
                    cfgTO.UtilizaBalRFPro = this.ckUtilizaBalRFPro.Checked;
                    cfgTO.NumTransceptoresInst = Convert.ToInt32(this.cbNumTransceptoresInst.SelectedItem);
                    cfgTO.PortaComBalEth = Convert.ToInt32(this.txtPortaComBalEth.Text);
                    cfgTO.ChaveObrigBalEth = this.txtChaveObrigBalEth.Text;
                    cfgTO.EndIpComGerencWeb = this.txtEndIpComGerencWeb.Text.Trim();
                    cfgTO.EndIpControle = this.txtEndIpControle.Text.Trim();

                    // A blank 9091 port is stored as null rather than as 0. GerenciaControlesTela
                    // blanks the field whenever the option is off.
                    if (this.txtFPortaCom9091.Text.Trim().Length == 0)
                        cfgTO.PortaCom9091 = null;
                    else
                        cfgTO.PortaCom9091 = Convert.ToInt32(this.txtFPortaCom9091.Text);

                    // The MitManager address and port are cleared first and filled only when
                    // automatic update is on, so turning it off erases the stored endpoint. The
                    // web-manager address below follows the same rule.
                    cfgTO.EnderecoIpMitManager = string.Empty;
                    cfgTO.PortaMitManager = string.Empty;
                    cfgTO.AtualizaCfgMitManager = ucPreCfgMitManager1.AtualizaAutomaticamente;
                    if (cfgTO.AtualizaCfgMitManager)
                    {
                        cfgTO.EnderecoIpMitManager = ucPreCfgMitManager1.EnderecoIP;
                        if (ucPreCfgMitManager1.Porta != null)
                            cfgTO.PortaMitManager = ucPreCfgMitManager1.Porta;
                    }
                    cfgTO.AtualizaIgPorta = ucPreCfgGerenciadorWeb1.AtualizaAutomaticamente;
                    if (cfgTO.AtualizaIgPorta)
                        cfgTO.EnderecoIpGw_Balancas = ucPreCfgGerenciadorWeb1.EnderecoIP;
                    else
                        cfgTO.EnderecoIpGw_Balancas = String.Empty;

                    cfgTO.AtualizaPortaTCPServer = ucPreCfgPortaTCP1.AtualizaPortaAutomaticamente;
                    cfgTO.PortaTCPServerBalanca = ucPreCfgPortaTCP1.PortaTCP;

                    // The transceptor adjustment runs only after a successful Salva, using the
                    // count that was just persisted.
                    if (FcfgPainelControleNegocio.Salva())
                    {
                        if (reducaoTranceptor)
                        {
                            TransceptoresNegocio transNeg = new TransceptoresNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                            transNeg.AjustaQuantidadeTransceptores(cfgTO.NumTransceptoresInst);
                        }

                        String texto = lang.TraduzTag("1183");
                        String caption = lang.TraduzTag("1051");
                        CustomMessageBox.Custom(this, texto, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// After checking the connection and getting a Yes to message 1142, ValorPadrao loads the
        /// defaults into the business object, and PreencheCampos is called explicitly to show them.
        /// </summary>
        private void btnPadrao_Click(object sender, EventArgs e)
        {
            try
            {
                if (!FcfgPainelControleNegocio.ValidaConexao(true))
                {
                    this.ErroConexao();
                    return;
                }
                int padraoMsg = Convert.ToInt32("1142");
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, padraoMsg, MessageBoxButtons.YesNo))
                {
                    FcfgPainelControleNegocio.ValorPadrao();
                    this.PreencheCampos();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the timeout dialog. When it returns OK, the eight timeout fields are reloaded from
        /// the database into the shared transfer object, so the next Salva from this form carries
        /// those values instead of the ones loaded when the form opened.
        /// </summary>
        private void btnTimeOut_Click(object sender, EventArgs e)
        {
            if (!FcfgPainelControleNegocio.ValidaConexao(true))
            {
                this.ErroConexao();
                return;
            }
            DialogResult resultadoTimeOut;
            using (frTimeOutPreConfiguracao tmpFrm = new frTimeOutPreConfiguracao())
                resultadoTimeOut = tmpFrm.ShowDialog();
            if (resultadoTimeOut == DialogResult.OK)
            {

                //Atualiza os dados no cfgtoPainelControle porem nao grava no banco de dados
                CfgPainelControleNegocioTO cfgTO;
                // A separate business object is used for this read, so it does not replace the
                // rest of the shared transfer object, which may hold unsaved edits.
                using (CfgPainelControleNegocio cfgPainelNegocioLocal = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    cfgTO = cfgPainelNegocioLocal.CarregaConfiguracaoAtual();

                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutEstadoTransceptor = cfgTO.TimeoutEstadoTransceptor;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutNumCargaTerm = cfgTO.TimeoutNumCargaTerm;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast = cfgTO.TimeoutNumCargaTermRedFast;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth = cfgTO.TimeoutNumCargaTermRedEth;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutComBalTransceptor = cfgTO.TimeoutComBalTransceptor;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = cfgTO.TimeoutAbertFechComBalEth;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.TimeoutComBal = cfgTO.TimeoutComBal;
                FcfgPainelControleNegocio.cfgPainelControleNegocioTO.IntervaloAtualizacao = cfgTO.IntervaloAtualizacao;

                //indica que o objeto possui dados
                FcfgPainelControleNegocio.NovoRegistro = false;
            }
        }

        private void ckUtilizaGerencRede_CheckedChanged(object sender, EventArgs e)
        {
            this.GerenciaControlesTela();
        }

        /// <summary>
        /// An empty interval is turned into "0" so that Convert.ToInt32 in the save handler does
        /// not fail on an empty string.
        /// </summary>
        private void txtIntervaloComunicacao_Leave(object sender, EventArgs e)
        {
            if (txtIntervaloComunicacao.Text.Trim().Length == 0)
                txtIntervaloComunicacao.Text = "0";
        }

        private void ckUtilizaBalEntSaid_CheckedChanged(object sender, EventArgs e)
        {
            this.GerenciaControlesTela();
        }

        private void ckUtilizaBalRFPro_CheckedChanged(object sender, EventArgs e)
        {
            this.GerenciaControlesTela();
        }

        /// <summary>
        /// Lets the user pick an IP from a modal list. An empty selection leaves the current text
        /// unchanged.
        /// </summary>
        private void btnIpsControle_Click(object sender, EventArgs e)
        {
            using (frConsultaIps frIps = new frConsultaIps())
            {
                frIps.ShowDialog();
                if (frIps.SelectedIp.Length > 0)
                    txtEndIpControle.Text = frIps.SelectedIp;
            }
        }

        /// <summary>
        /// Same as btnIpsControle_Click, but the chosen IP goes to the web-manager field.
        /// </summary>
        private void btnIpsGW_Click(object sender, EventArgs e)
        {
            using (frConsultaIps frIps = new frConsultaIps())
            {
                frIps.ShowDialog();
                if (frIps.SelectedIp.Length > 0)
                    txtEndIpComGerencWeb.Text = frIps.SelectedIp;
            }
        }

        /// <summary>
        /// Tests the network manager on the selected serial port and shows the outcome. It refuses
        /// to run when the option is on but no port is chosen, marking the combo with the same
        /// error that the save handler uses.
        /// </summary>
        private void btnTesteGR_Click(object sender, EventArgs e)
        {
            Int32 codigoUltimaConfig;

            if (this.ckUtilizaGerencRede.Checked && this.cbPortaSerialGerencRede.SelectedIndex == 0)
            {
                this.FProvedorErros.SetError(cbPortaSerialGerencRede, TraducaoAlnolor.TraduzTagCache(115032, ""));
                return;
            }

            using (ConsultaEstadoBalancaNegocio ebn = new ConsultaEstadoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                // Returns the communication configuration for the chosen port index and, through
                // the out parameter, the code of the latest configuration, which the polling loop
                // below queries.
                ConfiguracaoComunicacaoTO ccto = ebn.ConsultaDetalhesGerenciadorDeRede(cbPortaSerialGerencRede.SelectedIndex, out codigoUltimaConfig);

                int timeout = 10;//segundos

                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    using (ConsultaEstadoBalancaNegocio ebn2 = new ConsultaEstadoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        Boolean consultarNovamente = true;
                        DateTime start = DateTime.Now;
                        EstadoComunicacaoEnum retorno = EstadoComunicacaoEnum.Desconhecido;
                        // Polls once per second. The loop continues only while the state is
                        // Conectado, ErroDeCodificador or GerenciadorDeRedeFechado and no more
                        // than 10 seconds have passed; any other state ends it at once. A state
                        // that stays Conectado therefore ends the loop after about 11 polls.
                        do
                        {
                            System.Threading.Thread.Sleep(1000);
                            retorno = ebn2.RetornaEstadoDaComunicacaoComABalanca(codigoUltimaConfig);
                            if (retorno == EstadoComunicacaoEnum.Conectado ||
                                retorno == EstadoComunicacaoEnum.ErroDeCodificador ||
                                retorno == EstadoComunicacaoEnum.GerenciadorDeRedeFechado)
                            {
                                consultarNovamente = DateTime.Now.Subtract(start).TotalSeconds <= timeout;
                            }
                            else
                                consultarNovamente = false;
                        } while (consultarNovamente);

                        String mensagemRetorno = String.Empty;


                        // Only the closed-manager and connected states produce text; the connected
                        // message includes the manager version when the configuration is found.
                        // Any other final state shows an empty message.
                        if (retorno == EstadoComunicacaoEnum.GerenciadorDeRedeFechado)
                            mensagemRetorno = TraducaoAlnolor.TraduzTagCache(115621, "");
                        else if (retorno == EstadoComunicacaoEnum.Conectado)
                        {
                            using (ConfiguracaoComunicacaoNegocio ccn = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                            {
                                String numeroVersao = String.Empty;
                                if (ccn.Localiza(codigoUltimaConfig))
                                    numeroVersao = ccn.VersaoGerencRede;

                                mensagemRetorno = String.Format(TraducaoAlnolor.TraduzTagCache(115622, ""), numeroVersao);
                            }
                        }

                        String caption = TraducaoAlnolor.TraduzTagCache("1051");
                        Controles.CustomMessageBox.Custom(this, mensagemRetorno, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                finally
                {
                    // Restores the cursor even if polling or the message box throws.
                    Cursor.Current = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Starts the srvControle service if it is not running, waiting up to 7 seconds. It returns
        /// true only if a fresh status read shows Running. A WaitForStatus timeout or any other
        /// exception is logged and gives false.
        /// </summary>
        private Boolean IniciaServicoControle()
        {
            Boolean locRetorno = true;

            try
            {
                serviceController.Refresh();

                if (serviceController.Status != ServiceControllerStatus.Running)
                {
                    TimeSpan timeout = new TimeSpan(0, 0, 7);
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }

                serviceController.Refresh();
                locRetorno = (serviceController.Status == ServiceControllerStatus.Running);
                if (!locRetorno)
                    LoggerApp.GeraLog(String.Format("Não foi possível iniciar o serviço {0}", serviceController.ServiceName), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Informacao, false, true);
            }
            catch (System.Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, null, null);
                locRetorno = false;
            }
            return locRetorno;
        }

        /// <summary>
        /// Mirrors IniciaServicoControle for stopping the service, with a 5-second wait. It returns
        /// true only when the refreshed status is Stopped.
        /// </summary>
        private Boolean PararServicoControle()
        {
            Boolean locRetorno = true;

            try
            {
                serviceController.Refresh();

                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    TimeSpan timeout = new TimeSpan(0, 0, 5);
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }

                serviceController.Refresh();
                locRetorno = (serviceController.Status == ServiceControllerStatus.Stopped);
                if (!locRetorno)
                    LoggerApp.GeraLog(String.Format("Não foi possível parar o serviço {0}", serviceController.ServiceName), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Informacao, false, true);
            }
            catch (System.Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(),
                            System.Reflection.MethodBase.GetCurrentMethod().Name, null, null);
                locRetorno = false;
            }
            return locRetorno;
        }

        /// <summary>
        /// Clears the "no port chosen" error as soon as the user picks a different port.
        /// </summary>
        private void cbPortaSerialGerencRede_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FProvedorErros.SetError(cbPortaSerialGerencRede, String.Empty);
        }

        #endregion //frPreConfiguracao_OnSalvar

        #endregion //Eventos

        /// <summary>
        /// Showing or hiding the advanced options changes both the visible groups and the form
        /// height.
        /// </summary>
        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender, EventArgs e)
        {
            RedimensionaTela();
        }

        /// <summary>
        /// Computes the form height from fixed values. For example, with the serial group hidden at
        /// its designed 102 pixels and the advanced options shown, the height is 505 - 102 + 145 =
        /// 548, plus 20 under central control, giving 568.
        /// </summary>
        private void RedimensionaTela()
        {
            int alturaSemPaineis = 505;
            int alturaPainelOpcoesAvancadas = 145;
            int alturaPainelSerial = 0;

            if (grpBoxComSerial.Visible == false)
                alturaPainelSerial = grpBoxComSerial.Height;

            grpOpcoesAvancadas.Visible = ckExibirOpcoesAvancadas.Checked;
            ucPreCfgPortaTCP1.Visible = ckExibirOpcoesAvancadas.Checked;

            Boolean windows2012 = Alnolor.Componentes.Metodos.WindowsServer2012();
            // The ECN panel appears only on Windows Server 2012 and only when the advanced options
            // are shown.
            pnlECN.Visible = windows2012 && ckExibirOpcoesAvancadas.Checked;

            alturaSemPaineis -= alturaPainelSerial;

            if (ckExibirOpcoesAvancadas.Checked)
                this.Height = alturaSemPaineis + alturaPainelOpcoesAvancadas;
            else
                this.Height = alturaSemPaineis;

            Boolean controleCentralizado = ConfiguracaoSistemaNegocio.VerificaControleCentralizado();
            if (controleCentralizado)
                this.Height += 20;
        }

        /// <summary>
        /// Passes false to Funcoes.HabilitaECN, which matches the button's "disable ECN" label.
        /// </summary>
        private void btnHabilitaECN_Click(object sender, EventArgs e)
        {
            Funcoes.HabilitaECN(false);
        }


    }
}

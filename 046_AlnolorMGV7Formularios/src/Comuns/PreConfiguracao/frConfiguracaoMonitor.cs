/*
 * Edits one monitor configuration record through ConfiguracaoMonitorNegocio, which
 * InitializeComponent binds to table tbCfgMonitor keyed by CFM_CODIGO and sets as the inherited
 * Cadastro. The Load handler asks the business object to load, then decides whether the IoT group
 * is shown and sizes the form to match. The business object's OnCadastroVazio and OnDadoAtualizado
 * events run PassaValoresInterface, which copies Entidade into the controls and rebuilds the
 * integration options grid. btnSalvar_Click goes the other way: it normalises the checkboxes,
 * validates the sound file and IoT fields, copies the controls into Entidade and calls Salva.
 * brnRefresh_Click reuses that save through PerformClick, sharing the exibeMsgSalvar and
 * salvouConfiguracao fields with it, before it pushes the integration settings for all stores.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Threading;

using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Enums;
using LMPStatus;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Formularios.Comuns.PreConfiguracao
{
    /// <summary>
    /// Builds on frManutencaoEspecifico, from which it takes btnSalvar, btnFechar, btnCancelar and
    /// the pPrincipal, pBotoes, pTraducao and pSair panels that InitializeComponent adjusts.
    /// btnCancelar is hidden, so saving and closing are the only base actions offered.
    /// </summary>
    public class frConfiguracaoMonitor : frManutencaoEspecifico
    {
        /// <summary>
        /// Translation tag codes passed to TraduzTag and Mensagem.
        /// </summary>
        public struct CONSTANTES
        {
            public const int MSG_PASTA_INVALIDA = 1208;
            /// <summary>
            /// Shown when the sound alert is on but the chosen file does not exist; the save then
            /// stops.
            /// </summary>
            public const int MSG_AUDIO_INVALIDO = 1216;
            /// <summary>
            /// Shown after the unknown service status records have been deleted.
            /// </summary>
            public const int TAG_MSG_SUCESSO = 115097;
        }

        /// <summary>
        /// Created in InitializeComponent. Every read and write of the configuration in this form
        /// goes through its Entidade.
        /// </summary>
        private ConfiguracaoMonitorNegocio configuracaoMonitorNegocio;

        public frConfiguracaoMonitor()
        {
            InitializeComponent();
        }

        #region Propriedades

        /// <summary>
        /// Read only by the Load handler. When true, IntegracaoFenleLorLigada replaces the feature
        /// flag lookup, so a caller must set both before the form is shown.
        /// </summary>
        public bool ModoWizard { get; internal set; }

        /// <summary>
        /// Consulted only when ModoWizard is true; otherwise its value has no effect.
        /// </summary>
        public bool IntegracaoFenleLorLigada { get; internal set; }

        #endregion

        #region Eventos

        /// <summary>
        /// False only while brnRefresh_Click runs the save, so that path skips the success box and
        /// shows its own message instead.
        /// </summary>
        private bool exibeMsgSalvar = true;
        /// <summary>
        /// Reset at the start of every save and set only after Salva succeeds. brnRefresh_Click
        /// reads it to learn whether the save it triggered went through.
        /// </summary>
        private bool salvouConfiguracao;
        private void frConfiguracaoMonitor_Load(object sender, EventArgs e)
        {
            // The designer host also runs Load, and it must not reach the business layer or
            // feature flags.
            if (!DesignMode)
            {
                // Called first, so the business object has loaded before any IoT layout or
                // environment handling below.
                configuracaoMonitorNegocio.CarregaConfiguracaoAtualMonitor(false);
                bool integracaoFenleLorLigada = false;

                // In wizard mode the caller decides through IntegracaoFenleLorLigada. Otherwise
                // the INTEGRACAO_IOT feature flag decides.
                if (ModoWizard) 
                    integracaoFenleLorLigada = IntegracaoFenleLorLigada;
                else
                    integracaoFenleLorLigada = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.INTEGRACAO_IOT);

                // With the group hidden, the IoT text boxes still get filled, and a save still
                // copies them back into the entity.
                grpCloud.Visible = integracaoFenleLorLigada;

                // The form opens on the configuration tab rather than on the options grid.
                tcICP.SelectedTab = tsCfg;

                // Disabled by default. Only the branch below can enable it, so with integration
                // off the environment combo stays read-only.
                cbAmbiente.Enabled = false;
                if (integracaoFenleLorLigada)
                {
                    // The taller height makes room for grpCloud, which starts at y 355. The
                    // shorter height ends just below groupBox2, which ends at y 346.
                    this.Height = 657 + 28;

                    // Called only when integration is on; with it off, the environment is left as
                    // loaded.
                    configuracaoMonitorNegocio.AjustaAmbienteIoT();

                    // The environment combo becomes editable only when at least one of these
                    // conditions holds. Otherwise it stays disabled on the stored value.
                    if ((InformacoesMGV.AmbienteAlnolorDoBrasil) ||
                        (InformacoesMGV.IgnoraHardkey) ||
                        (Funcoes.ExisteHardkeyED()) ||
                        (Funcoes.ExisteHardkeyUpdate()))
                    {
                        // The same flag also starts the blinking timer below, so the label blinks
                        // only when the combo can be edited.
                        cbAmbiente.Enabled = true;
                    }
                } else {
                    // Gives an outer height of 396, against 685 in the branch above.
                    this.Height = 368+28;
                }

                // Starts as an int. Convert.ToBoolean(0) reads it as false, and from the first
                // tick on it holds a bool.
                timerPisca.Tag = 0;
                // The designer starts the timer enabled; this overrides it. The label blinks only
                // when the environment can be changed on this screen.
                timerPisca.Enabled = cbAmbiente.Enabled;
            }
        }

        /// <summary>
        /// Attached in InitializeComponent to both OnCadastroVazio and OnDadoAtualizado, so this
        /// runs whenever the business object raises either event.
        /// </summary>
        private void PassaValoresInterface(object sender, EventArgs e)
        {
            nudIntervaloVerificaoEstado.Value = configuracaoMonitorNegocio.Entidade.IntervaloRefresh;
            // NumericUpDown.Value throws when given a value above Maximum. A stored alert time
            // above 10 is therefore shown as 10; for example, 15 is shown as 10 and is saved as 10
            // on the next save.
            nudTempoAlertaServicos.Value = Math.Min(configuracaoMonitorNegocio.Entidade.TempoAlertaServicos, nudTempoAlertaServicos.Maximum);
            // Setting this to a different value raises CheckedChanged, which enables or disables
            // the interval, alert time and alert checkboxes.
            ckAtivarMonitoramento.Checked = configuracaoMonitorNegocio.Entidade.Ativo;
            chkAbrirMonitor.Checked = configuracaoMonitorNegocio.Entidade.AbrirMonitor;
            // Setting Checked to the value it already has raises no CheckedChanged. The handler is
            // called directly so the enabled state of the dependent controls always matches the
            // loaded value.
            ckAtivarMonitoramento_CheckedChanged(ckAtivarMonitoramento, new EventArgs());
            // Set before the two alert boxes. Their shared handler runs when either value actually
            // changes, and it can still disable and uncheck this box when neither alert ends up
            // checked.
            ckTocarSom.Checked = configuracaoMonitorNegocio.Entidade.TocarSom;
            ckAvisaServico.Checked = configuracaoMonitorNegocio.Entidade.ExibirErroServico;
            ckAvisoLojaFalha.Checked = configuracaoMonitorNegocio.Entidade.ExibirErroLoja;
            txtArqSom.Text = Metodos.NullAsString(configuracaoMonitorNegocio.Entidade.ArquivoSom);
            
            // Same reason as above. The sound file box and browse button must follow the loaded
            // ckTocarSom value even when Checked did not change.
            ckTocarSom_CheckedChanged(ckTocarSom, new EventArgs());


            // The three IoT fields are filled even when grpCloud is hidden, so a later save writes
            // them back trimmed rather than blank.
            txtSharedKey.Text = Metodos.NullAsString(configuracaoMonitorNegocio.Entidade.SharedKey);
            txtDeviceID.Text = Metodos.NullAsString(configuracaoMonitorNegocio.Entidade.DeviceId);
            txtCompResponsavel.Text = Metodos.NullAsString(configuracaoMonitorNegocio.Entidade.ComputadorResponsavelIoT);

            // Must stay in step with the mapping in btnSalvar_Click and with the item order of
            // cbAmbiente (Desenvolvimento, Homologação, Produção). Any other stored value, null
            // included, selects index 2. Index 2 is saved back as "producao".
            if(configuracaoMonitorNegocio.Entidade.AmbienteIoT == "development")
                cbAmbiente.SelectedIndex = 0;
            else if(configuracaoMonitorNegocio.Entidade.AmbienteIoT == "homolog")
                cbAmbiente.SelectedIndex = 1;
            else
                cbAmbiente.SelectedIndex = 2;

            // Also called by brnRefresh_Click after the integration update, so the grid can be
            // rebuilt without reloading the other controls.
            PreencheOpcoesIntegracao(configuracaoMonitorNegocio.Entidade);
        }
        

        /// <summary>
        /// The "Integração Ativa" row is always added first. Options from the dictionary follow,
        /// one row each. When the options object is null, only that first row is shown.
        /// </summary>
        private void PreencheOpcoesIntegracao(ConfiguracaoMonitorTO entidade)
        {
            try
            {               
                // Read as dynamic and cast to a dictionary below. Each key becomes an option name
                // and each value a displayed value.
                dynamic opcoes =  entidade.CfgIotOpcoesIntegracaoObj;

                // Clearing first keeps repeated calls from stacking duplicate rows.
                gridOpIntegracao.Rows.Clear();
                gridOpIntegracao.Rows.Add();
                gridOpIntegracao.Rows[0].Cells[0].Value = TraducaoAlnolor.TraduzTagCache(115694, "Integração Ativa");
                // The flag is turned into text and passed through TraduzTrueFalse, so a true value
                // shows the translated Sim text rather than True.
                gridOpIntegracao.Rows[0].Cells[1].Value = TraduzTrueFalse(entidade.CfgIoTAtiva.ToString());
                                
                // Any exception, including a failed cast of the options object, goes to
                // TrataException. The grid then keeps the rows added so far.
                var dict = (IDictionary<string, object>)opcoes;
                if (dict != null)
                {
                    foreach (KeyValuePair<string, object> row in dict)
                    {
                        gridOpIntegracao.Rows.Add();

                        // The grid does not allow user-added rows, so it has no blank new-row
                        // placeholder, and Count minus 1 is the row just added.
                        DataGridViewRow grdRow = gridOpIntegracao.Rows[gridOpIntegracao.Rows.Count - 1];
                        grdRow.Cells[0].Value = row.Key.ToString();
                        // A null option value makes ToString throw, which ends the loop through
                        // the catch below with only the rows added so far.
                        grdRow.Cells[1].Value = TraduzTrueFalse(row.Value.ToString());
                    }
                }

                // Headers are set after the rows. If an exception happens earlier, the columns
                // keep their designer texts.
                gridOpIntegracao.Columns[0].HeaderText = TraducaoAlnolor.TraduzTagCache(115692, "Op");
                gridOpIntegracao.Columns[1].HeaderText = TraducaoAlnolor.TraduzTagCache(115693, "Valor");
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }

        /// <summary>
        /// The comparison ignores case, so both "True" from bool.ToString() and "true" are
        /// translated. Values that are neither are shown unchanged.
        /// </summary>
        private string TraduzTrueFalse(string valor)
        {
            // Example: "false" becomes "FALSE", which matches the second test and returns the tag
            // 57 text; "1" matches neither and is shown as "1".
            if(valor.ToUpper() == "TRUE") return TraducaoAlnolor.TraduzTagCache(56,"Sim");
            else if (valor.ToUpper() == "FALSE") return TraducaoAlnolor.TraduzTagCache(57, "Não");
            else return valor;
        }

        #endregion

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Cleared before any early return, so brnRefresh_Click never sees a true left over
            // from an earlier save.
            salvouConfiguracao = false;
            // Removes the icons from a previous failed attempt before validation may set new ones.
            errorProvider1.Clear();
            
            // With monitoring off, the dependent alerts are cleared before saving, so none are
            // stored as active.
            if (!ckAtivarMonitoramento.Checked)
            {
                // Unchecking these fires their CheckedChanged handlers; the alert handler then
                // disables ckTocarSom, since monitoring is off.
                ckTocarSom.Checked = false;
                ckAvisaServico.Checked = false;
                ckAvisoLojaFalha.Checked = false;
                chkAbrirMonitor.Checked = false;
            }
            // ckTocarSom is disabled when neither alert is checked. A checked but disabled sound
            // option is not saved.
            if (!ckTocarSom.Enabled && ckTocarSom.Checked)
            {
                // This change fires ckTocarSom_CheckedChanged, which also disables the sound file
                // box and browse button.
                ckTocarSom.Checked = false;
            }
            if (ckTocarSom.Checked)
            {
                // Returns before any field is copied to the entity, so a missing sound file leaves
                // the stored configuration untouched.
                if (!File.Exists(txtArqSom.Text))
                {
                    Mensagem.Erro(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.MSG_AUDIO_INVALIDO));
                    return;
                }

                // The converted path is written back into the box. The entity copy below passes
                // the box through GetUNCPath again.
                txtArqSom.Text = Metodos.GetUNCPath(txtArqSom.Text);
            }
            else
            {
                // With no sound alert, the box is emptied, so no file path is kept for a disabled
                // alert.
                txtArqSom.Clear();
            }

            // Device id and key must both be filled or both be empty, ignoring surrounding spaces.
            if ((txtDeviceID.Text.Trim().Length == 0 && txtSharedKey.Text.Trim().Length > 0) || (txtDeviceID.Text.Trim().Length > 0 && txtSharedKey.Text.Trim().Length == 0))
            {
                // Both boxes get the icon because either one may be the one to fill or empty.
                // Example: an ID of two spaces with key "abc" gives trimmed lengths 0 and 3 and
                // stops here.
                errorProvider1.SetError(txtDeviceID, TraducaoAlnolor.ObtemInstancia().TraduzTag(101));
                errorProvider1.SetError(txtSharedKey, TraducaoAlnolor.ObtemInstancia().TraduzTag(101));
                Mensagem.Erro(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));

                return;
            }

            // Once either IoT credential is given, a responsible computer is also required. The
            // error icon is placed on the picker button.
            if (txtDeviceID.Text.Trim().Length > 0 || txtSharedKey.Text.Trim().Length > 0)
            {
                if (txtCompResponsavel.Text.Trim().Length == 0)
                {
                    // Placed on the picker button rather than on the text box next to it.
                    errorProvider1.SetError(btnIpsGW, TraducaoAlnolor.ObtemInstancia().TraduzTag(101));
                    Mensagem.Erro(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                    return;
                }
            }
            // The current record code is copied onto the entity so Salva writes that record.
            configuracaoMonitorNegocio.Entidade.Codigo = configuracaoMonitorNegocio.Codigo;
            // NumericUpDown.Value is a decimal; with the default of zero decimal places the int
            // cast drops nothing.
            configuracaoMonitorNegocio.Entidade.IntervaloRefresh = (int)nudIntervaloVerificaoEstado.Value;
            configuracaoMonitorNegocio.Entidade.TempoAlertaServicos = (int)nudTempoAlertaServicos.Value;
            configuracaoMonitorNegocio.Entidade.Ativo = ckAtivarMonitoramento.Checked;
            configuracaoMonitorNegocio.Entidade.ArquivoSom = Metodos.GetUNCPath(txtArqSom.Text);
            configuracaoMonitorNegocio.Entidade.TocarSom = ckTocarSom.Checked;
            configuracaoMonitorNegocio.Entidade.ExibirErroLoja = ckAvisoLojaFalha.Checked;
            configuracaoMonitorNegocio.Entidade.ExibirErroServico = ckAvisaServico.Checked;
            configuracaoMonitorNegocio.Entidade.AbrirMonitor = chkAbrirMonitor.Checked;
            // The IoT fields are stored trimmed, matching the trimmed checks in the validation
            // above.
            configuracaoMonitorNegocio.Entidade.SharedKey = txtSharedKey.Text.Trim();
            configuracaoMonitorNegocio.Entidade.DeviceId = txtDeviceID.Text.Trim();
            configuracaoMonitorNegocio.Entidade.ComputadorResponsavelIoT = txtCompResponsavel.Text.Trim();

            // Reverse of the mapping in PassaValoresInterface. Any index other than 0 or 1 is
            // stored as "producao".
            if (cbAmbiente.SelectedIndex == 0)
                configuracaoMonitorNegocio.Entidade.AmbienteIoT = "development";
            else if (cbAmbiente.SelectedIndex == 1)
                configuracaoMonitorNegocio.Entidade.AmbienteIoT = "homolog";
            else
                configuracaoMonitorNegocio.Entidade.AmbienteIoT = "producao";

            // When Salva returns false, the inherited MostraErroCadastro reports the failure and
            // salvouConfiguracao stays false.
            if (configuracaoMonitorNegocio.Salva())
            {
                salvouConfiguracao = true;
                if (exibeMsgSalvar)
                {
                    // The string overload of TraduzTag is used here, unlike the int codes
                    // elsewhere in this form.
                    string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag("1183");
                    string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("1051");

                    CustomMessageBox.Custom(this, msg, titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MostraErroCadastro();
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            if (AlterouCampos(sender))
            {
                // The string is parsed to the int 1150, the message code passed to Alerta.
                int codigoMensagem = Convert.ToInt32("1150");

                // Answering No keeps the form open with the edited values in place.
                if (DialogResult.Yes == CustomMessageBox.Alerta(this, codigoMensagem, MessageBoxButtons.YesNo))
                    Close();
            }
            else
                Close();
        }

        /// <summary>
        /// Only the two numeric fields are compared. Changes to checkboxes or IoT fields close the
        /// form without asking.
        /// </summary>
        private bool AlterouCampos(object sender)
        {
            // Compared against the entity, which a successful save updates. Example: loaded
            // interval 60 changed to 30 asks before closing; right after saving 30 it closes
            // without asking.
            return configuracaoMonitorNegocio.Entidade.IntervaloRefresh != (int)nudIntervaloVerificaoEstado.Value
                    || configuracaoMonitorNegocio.Entidade.TempoAlertaServicos != (int)nudTempoAlertaServicos.Value;
        }

        private void pSair_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Only the characters 0 to 9 and Backspace reach the control; every other key character is swallowed.
        /// </summary>
        private void nudIntervaloVerificaoEstado_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The arrow keys and spin buttons still change the value, since they raise no
            // KeyPress.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit and Backspace filter as the interval field.
        /// </summary>
        private void nudTempoAlertaServicos_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs from the checkbox event and is also called directly from PassaValoresInterface
        /// after a load.
        /// </summary>
        private void ckAtivarMonitoramento_CheckedChanged(object sender, EventArgs e)
        {
            nudIntervaloVerificaoEstado.Enabled = ckAtivarMonitoramento.Checked;
            nudTempoAlertaServicos.Enabled = ckAtivarMonitoramento.Checked;
            ckAvisaServico.Enabled = ckAtivarMonitoramento.Checked;
            ckAvisoLojaFalha.Enabled = ckAtivarMonitoramento.Checked;
            chkAbrirMonitor.Enabled = ckAtivarMonitoramento.Checked;
            // Recomputes whether the sound option is available, since it depends on monitoring
            // being on.
            ckAvisaServico_CheckedChanged(this, e);
        }

        private void btnPesqArqSom_Click(object sender, EventArgs e)
        {
            // The current path and a filter for mp3, wav and wma files are passed in; whatever
            // PesquisaArquivo returns replaces the box text.
            txtArqSom.Text = FuncoesFormularios.PesquisaArquivo(txtArqSom.Text, "(*.mp3;*.wav;*.wma)|*.mp3;*.wav;*.wma");
        }

        /// <summary>
        /// Also called directly from PassaValoresInterface and from the alert handler, so the file
        /// box tracks the checkbox even when Checked did not change.
        /// </summary>
        private void ckTocarSom_CheckedChanged(object sender, EventArgs e)
        {
            txtArqSom.Enabled = ckTocarSom.Checked;
            btnPesqArqSom.Enabled = ckTocarSom.Checked;
        }

        /// <summary>
        /// InitializeComponent attaches this handler to both ckAvisaServico and ckAvisoLojaFalha,
        /// so it runs for a change in either alert.
        /// </summary>
        private void ckAvisaServico_CheckedChanged(object sender, EventArgs e)
        {
            // The sound alert is available only when monitoring is on and at least one of the two
            // alerts is checked. Otherwise it is also unchecked.
            ckTocarSom.Enabled = (ckAvisaServico.Checked || ckAvisoLojaFalha.Checked) && ckAtivarMonitoramento.Checked;
            if (!ckTocarSom.Enabled)
            {
                ckTocarSom.Checked = false;
            }
            // Setting Checked to false raises CheckedChanged only if the box was checked; the
            // direct call syncs the file box in the other cases too.
            ckTocarSom_CheckedChanged(this, e);
        }

        /// <summary>
        /// Deletes service status records in bulk once the user confirms through message code 3.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Mensagem.Confirmacao(this, 3) == DialogResult.Yes)
            {
                // Runs only after confirmation. The records are deleted for the code returned by
                // CodigoLojaOuMatriz, and the business object is disposed afterwards.
                using (MonitorServicoNegocio monitorNegocio = new MonitorServicoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    try
                    {
                        monitorNegocio.ExcluiTodosStatusServicosDesconhecidos();
                        Mensagem.Alerta(this, CONSTANTES.TAG_MSG_SUCESSO);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete shows no success message; the business object is still
                        // disposed by the using block.
                        TrataException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the form, then, only if that save succeeded, sends the integration settings for
        /// every store and rebuilds the options grid.
        /// </summary>
        private void brnRefresh_Click(object sender, EventArgs e)
        {
            // Filled by AtualizaConfiguracoesIntegracaoMGVIoT as an out argument.
            Boolean clienteCpos = false;

            // This check uses the untrimmed text, unlike the save validation.
            if (txtDeviceID.Text.Length == 0 ||txtSharedKey.Text.Length==0)
            {
                Mensagem.Alerta(this, ConstantesIntegracaoFenleLor.MSGN_PARAM_CLOUD_NAO_INFORMADO);
                return;
            }

            try
            {
                // Set inside the try so the finally block below restores it whatever the save
                // does.
                exibeMsgSalvar = false;
                // Runs the full save before refreshing, with exibeMsgSalvar set to false so the
                // success box is not shown. The finally block puts the flag back even if the save
                // throws, so later normal saves still show the message.
                btnSalvar.PerformClick();
            }
            finally
            {
                exibeMsgSalvar = true;
            }

            // False here means the save stopped at a validation step or Salva failed; those paths
            // have already shown their own message.
            if (!salvouConfiguracao)
                return;

            // Restored in the finally block even when the update throws.
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                //todas as lojas
                List<LojaTO> lojas = LojaNegocio.RetornaListaSomenteLojas("");

                // The update runs on the full store list loaded just above; the result picks which
                // of the two messages is shown.
                Boolean sucesso = configuracaoMonitorNegocio.AtualizaConfiguracoesIntegracaoMGVIoT(lojas, "MGV6", out clienteCpos);

                if (sucesso)
                {
                    //Atualiza painel de edição
                    configuracaoMonitorNegocio.Primeiro();
                    // Only the options grid is rebuilt from the entity; the other controls keep
                    // what the save left in them.
                    PreencheOpcoesIntegracao(configuracaoMonitorNegocio.Entidade);
                    Mensagem.Alerta(this, ConstantesIntegracaoFenleLor.MSGN_CONFIGURACOES_ATUALIZADAS_SUCESSO);
                }
                else
                {
                    Mensagem.Alerta(this, ConstantesIntegracaoFenleLor.ERRO_INTEG_ALTERAR_CONFIGURACOES);
                }
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
            finally
            {
                // Runs after the success or error message has been shown, so the wait cursor
                // covers the dialogs too.
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnIpsGW_Click(object sender, EventArgs e)
        {
            // The using block disposes the picker after its modal run and after SelectedIp has
            // been read.
            using (frConsultaIps consultaIps = new frConsultaIps())
            {
                consultaIps.ShowDialog();

                // Replaces the text only when an address was picked. An empty selection leaves the
                // current value.
                if(consultaIps.SelectedIp.Length > 0)
                    txtCompResponsavel.Text = consultaIps.SelectedIp;

            }
        }

        /// <summary>
        /// Opens the IoT message query modally and disposes it when it closes; nothing is read
        /// back.
        /// </summary>
        private void btnMsgIot_Click(object sender, EventArgs e)
        {
            using (frConsultaMsgsIoT msgsIot = new frConsultaMsgsIoT())
            {
                msgsIot.ShowDialog();
            }
        }

        /// <summary>
        /// Sends a custom command to the Windows service named srvControle.
        /// </summary>
        private void btnAtualizaIoT_Click(object sender, EventArgs e)
        {
            try
            {
                // Windows accepts custom service commands only in the range 128 to 255. If the
                // service is missing or stopped, the call throws and TrataException handles it,
                // and the success message is skipped.
                using (ServiceController sc = new ServiceController("srvControle"))
                {
                    // The using block disposes the ServiceController as soon as the command has
                    // been sent.
                    sc.ExecuteCommand(200);
                }

                // Reached only if ExecuteCommand returned without throwing.
                Mensagem.Alerta(this, 115619);
            }
            catch (Exception ex)
            {
                TrataException(ex);
            }
        }


        private void cbAmbiente_SelectedValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Every 500 ms, while Produção (index 2) is selected, lblAmbiente alternates between red
        /// and black. Any other selection keeps it black.
        /// </summary>
        private void timerPisca_Tick(object sender, EventArgs e)
        {
            if (cbAmbiente.SelectedIndex == 2)
            {
                // Example: Tag starts as 0, so the first tick gives !false = true and red, and the
                // second gives false and black, for one red-black cycle per second.
                timerPisca.Tag = !Convert.ToBoolean(timerPisca.Tag);
                if (Convert.ToBoolean(timerPisca.Tag))
                {
                    lblAmbiente.ForeColor = Color.Red;
                }
                else
                {
                    lblAmbiente.ForeColor = Color.Black;
                }
            }
            else
                lblAmbiente.ForeColor = Color.Black;
        }

        /// <summary>
        /// Stops the blinking before the form's controls are torn down.
        /// </summary>
        private void frConfiguracaoMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once stopped, no Tick can reach lblAmbiente or cbAmbiente during teardown.
            timerPisca.Stop();
        }

        /// <summary>
        /// Holds errorProvider1 and timerPisca, which InitializeComponent creates with this
        /// container, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container only when called from Dispose, not from a finalizer,
        /// then lets the base form free its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the events the code relies on: both business object events to
        /// PassaValoresInterface, both alert checkboxes to one handler, and Load and FormClosing.
        /// It also starts timerPisca enabled with a 500 ms interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.configuracaoMonitorNegocio = new Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoMonitorNegocio();
            this.nudIntervaloVerificaoEstado = new System.Windows.Forms.NumericUpDown();
            this.lblLimiteZona = new System.Windows.Forms.Label();
            this.nudTempoAlertaServicos = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.ckAtivarMonitoramento = new System.Windows.Forms.CheckBox();
            this.ckTocarSom = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPesqArqSom = new System.Windows.Forms.Button();
            this.txtArqSom = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.ckAvisaServico = new System.Windows.Forms.CheckBox();
            this.ckAvisoLojaFalha = new System.Windows.Forms.CheckBox();
            this.chkAbrirMonitor = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpCloud = new System.Windows.Forms.GroupBox();
            this.tcICP = new System.Windows.Forms.TabControl();
            this.tsCfg = new System.Windows.Forms.TabPage();
            this.cbAmbiente = new System.Windows.Forms.ComboBox();
            this.lblAmbiente = new System.Windows.Forms.Label();
            this.btnAtualizaIoT = new System.Windows.Forms.Button();
            this.btnMsgIot = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnIpsGW = new System.Windows.Forms.Button();
            this.txtDeviceID = new System.Windows.Forms.TextBox();
            this.txtCompResponsavel = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSharedKey = new System.Windows.Forms.TextBox();
            this.tsOpc = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.brnRefresh = new System.Windows.Forms.Button();
            this.gridOpIntegracao = new System.Windows.Forms.DataGridView();
            this.clOpcao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timerPisca = new System.Windows.Forms.Timer(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloVerificaoEstado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoAlertaServicos)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpCloud.SuspendLayout();
            this.tcICP.SuspendLayout();
            this.tsCfg.SuspendLayout();
            this.tsOpc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpIntegracao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(556, 647);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(470, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 647);
            this.pBotoes.TabIndex = 1;
            // 
            // btnSalvar
            // 
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.TabIndex = 0;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.grpCloud);
            this.pTraducao.Controls.Add(this.groupBox2);
            this.pTraducao.Controls.Add(this.groupBox1);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(470, 647);
            this.pTraducao.TabIndex = 0;
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 606);
            this.pSair.TabIndex = 2;
            this.pSair.Paint += new System.Windows.Forms.PaintEventHandler(this.pSair_Paint);
            // 
            // configuracaoMonitorNegocio
            // 
            this.configuracaoMonitorNegocio.CamposCadastro = "*";
            this.configuracaoMonitorNegocio.CamposListaRegistro = "*";
            this.configuracaoMonitorNegocio.Chave = "CFM_CODIGO";
            this.configuracaoMonitorNegocio.Codigo = "";
            this.configuracaoMonitorNegocio.Conexao = null;
            this.configuracaoMonitorNegocio.ControleTransacionalViaSQLTransaction = true;
            this.configuracaoMonitorNegocio.Filtro = null;
            this.configuracaoMonitorNegocio.GroupBy = null;
            this.configuracaoMonitorNegocio.IndiceAtual = "";
            this.configuracaoMonitorNegocio.Join = null;
            this.configuracaoMonitorNegocio.LogErro = null;
            this.configuracaoMonitorNegocio.MensagemErroCadastro = null;
            this.configuracaoMonitorNegocio.NomeCampoSequencial = null;
            this.configuracaoMonitorNegocio.NovoRegistro = false;
            this.configuracaoMonitorNegocio.Ordem = "CFM_CODIGO";
            this.configuracaoMonitorNegocio.RealizaAuditoria = false;
            this.configuracaoMonitorNegocio.SalvarEmLote = false;
            this.configuracaoMonitorNegocio.StringConexao = null;
            this.configuracaoMonitorNegocio.Tabela = "tbCfgMonitor";
            this.configuracaoMonitorNegocio.TabelaModoSupervisao = "";
            this.configuracaoMonitorNegocio.TabelaRegistrosEmLote = null;
            this.configuracaoMonitorNegocio.TrabalharDesconectado = true;
            this.configuracaoMonitorNegocio.Transaction = null;
            this.configuracaoMonitorNegocio.UltimaExcecao = null;
            this.configuracaoMonitorNegocio.UtilizaSP = false;
            this.configuracaoMonitorNegocio.ValorCampoSequencial = 0;
            this.configuracaoMonitorNegocio.OnCadastroVazio += new System.EventHandler(this.PassaValoresInterface);
            this.configuracaoMonitorNegocio.OnDadoAtualizado += new System.EventHandler(this.PassaValoresInterface);
            // 
            // nudIntervaloVerificaoEstado
            // 
            this.nudIntervaloVerificaoEstado.Location = new System.Drawing.Point(363, 33);
            this.nudIntervaloVerificaoEstado.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudIntervaloVerificaoEstado.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudIntervaloVerificaoEstado.Name = "nudIntervaloVerificaoEstado";
            this.nudIntervaloVerificaoEstado.Size = new System.Drawing.Size(56, 20);
            this.nudIntervaloVerificaoEstado.TabIndex = 2;
            this.nudIntervaloVerificaoEstado.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudIntervaloVerificaoEstado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudIntervaloVerificaoEstado_KeyPress);
            // 
            // lblLimiteZona
            // 
            this.lblLimiteZona.AutoSize = true;
            this.lblLimiteZona.Location = new System.Drawing.Point(11, 36);
            this.lblLimiteZona.Name = "lblLimiteZona";
            this.lblLimiteZona.Size = new System.Drawing.Size(305, 13);
            this.lblLimiteZona.TabIndex = 1;
            this.lblLimiteZona.Tag = "115625";
            this.lblLimiteZona.Text = "Intervalo para verificação do estado das balanças (minutos):XX";
            // 
            // nudTempoAlertaServicos
            // 
            this.nudTempoAlertaServicos.Location = new System.Drawing.Point(363, 68);
            this.nudTempoAlertaServicos.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudTempoAlertaServicos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTempoAlertaServicos.Name = "nudTempoAlertaServicos";
            this.nudTempoAlertaServicos.Size = new System.Drawing.Size(56, 20);
            this.nudTempoAlertaServicos.TabIndex = 4;
            this.nudTempoAlertaServicos.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudTempoAlertaServicos.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudTempoAlertaServicos_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(332, 13);
            this.label1.TabIndex = 3;
            this.label1.Tag = "115626";
            this.label1.Text = "Tempo máximo para registro de inatividade dos serviços (minutos):XX";
            // 
            // ckAtivarMonitoramento
            // 
            this.ckAtivarMonitoramento.AutoSize = true;
            this.ckAtivarMonitoramento.Location = new System.Drawing.Point(8, 0);
            this.ckAtivarMonitoramento.Name = "ckAtivarMonitoramento";
            this.ckAtivarMonitoramento.Size = new System.Drawing.Size(122, 17);
            this.ckAtivarMonitoramento.TabIndex = 0;
            this.ckAtivarMonitoramento.Tag = "115517  ";
            this.ckAtivarMonitoramento.Text = "Monitoramento ativo";
            this.ckAtivarMonitoramento.UseVisualStyleBackColor = true;
            this.ckAtivarMonitoramento.CheckedChanged += new System.EventHandler(this.ckAtivarMonitoramento_CheckedChanged);
            // 
            // ckTocarSom
            // 
            this.ckTocarSom.AutoSize = true;
            this.ckTocarSom.Location = new System.Drawing.Point(33, 165);
            this.ckTocarSom.Name = "ckTocarSom";
            this.ckTocarSom.Size = new System.Drawing.Size(134, 17);
            this.ckTocarSom.TabIndex = 8;
            this.ckTocarSom.Tag = "120033";
            this.ckTocarSom.Text = "Utilizar aviso sonoroXX";
            this.ckTocarSom.UseVisualStyleBackColor = true;
            this.ckTocarSom.CheckedChanged += new System.EventHandler(this.ckTocarSom_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 186);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(159, 13);
            this.label2.TabIndex = 9;
            this.label2.Tag = "120034";
            this.label2.Text = "Arquivo de som a ser tocado:XX";
            // 
            // btnPesqArqSom
            // 
            this.btnPesqArqSom.Location = new System.Drawing.Point(393, 203);
            this.btnPesqArqSom.Name = "btnPesqArqSom";
            this.btnPesqArqSom.Size = new System.Drawing.Size(26, 20);
            this.btnPesqArqSom.TabIndex = 11;
            this.btnPesqArqSom.Text = "...";
            this.btnPesqArqSom.UseVisualStyleBackColor = true;
            this.btnPesqArqSom.Click += new System.EventHandler(this.btnPesqArqSom_Click);
            // 
            // txtArqSom
            // 
            this.txtArqSom.ControleNavegacao = null;
            this.txtArqSom.ExpressaoRegular = "";
            this.txtArqSom.Location = new System.Drawing.Point(46, 203);
            this.txtArqSom.MaxLength = 1024;
            this.txtArqSom.Name = "txtArqSom";
            this.txtArqSom.Obrigatorio = false;
            this.txtArqSom.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtArqSom.ProvedorValidacao = null;
            this.txtArqSom.Size = new System.Drawing.Size(309, 20);
            this.txtArqSom.TabIndex = 10;
            this.txtArqSom.TagErro = 0;
            this.txtArqSom.ValidaEmTempoDeDigitacao = false;
            // 
            // ckAvisaServico
            // 
            this.ckAvisaServico.AutoSize = true;
            this.ckAvisaServico.Location = new System.Drawing.Point(14, 120);
            this.ckAvisaServico.Name = "ckAvisaServico";
            this.ckAvisaServico.Size = new System.Drawing.Size(382, 17);
            this.ckAvisaServico.TabIndex = 6;
            this.ckAvisaServico.Tag = "120035";
            this.ckAvisaServico.Text = "Avisar quando um serviço Alnolor não puder ser iniciado após ter paradoXX";
            this.ckAvisaServico.UseVisualStyleBackColor = true;
            this.ckAvisaServico.CheckedChanged += new System.EventHandler(this.ckAvisaServico_CheckedChanged);
            // 
            // ckAvisoLojaFalha
            // 
            this.ckAvisoLojaFalha.AutoSize = true;
            this.ckAvisoLojaFalha.Location = new System.Drawing.Point(14, 141);
            this.ckAvisoLojaFalha.Name = "ckAvisoLojaFalha";
            this.ckAvisoLojaFalha.Size = new System.Drawing.Size(321, 17);
            this.ckAvisoLojaFalha.TabIndex = 7;
            this.ckAvisoLojaFalha.Tag = "120036";
            this.ckAvisoLojaFalha.Text = "Avisar quando uma loja estiver desatualizada ou com falhasXX";
            this.ckAvisoLojaFalha.UseVisualStyleBackColor = true;
            this.ckAvisoLojaFalha.CheckedChanged += new System.EventHandler(this.ckAvisaServico_CheckedChanged);
            // 
            // chkAbrirMonitor
            // 
            this.chkAbrirMonitor.AutoSize = true;
            this.chkAbrirMonitor.Location = new System.Drawing.Point(14, 97);
            this.chkAbrirMonitor.Name = "chkAbrirMonitor";
            this.chkAbrirMonitor.Size = new System.Drawing.Size(312, 17);
            this.chkAbrirMonitor.TabIndex = 5;
            this.chkAbrirMonitor.Tag = "117074";
            this.chkAbrirMonitor.Text = "Abrir monitor quando houver Importação ou ComunicaçãoXX";
            this.chkAbrirMonitor.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudIntervaloVerificaoEstado);
            this.groupBox1.Controls.Add(this.ckAtivarMonitoramento);
            this.groupBox1.Controls.Add(this.chkAbrirMonitor);
            this.groupBox1.Controls.Add(this.lblLimiteZona);
            this.groupBox1.Controls.Add(this.ckAvisoLojaFalha);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ckAvisaServico);
            this.groupBox1.Controls.Add(this.nudTempoAlertaServicos);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ckTocarSom);
            this.groupBox1.Controls.Add(this.btnPesqArqSom);
            this.groupBox1.Controls.Add(this.txtArqSom);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 237);
            this.groupBox1.TabIndex = 10002;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clean_16x16;
            this.button1.Location = new System.Drawing.Point(14, 55);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 24);
            this.button1.TabIndex = 10003;
            this.button1.Tag = "115644";
            this.button1.Text = "LimparX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Location = new System.Drawing.Point(12, 258);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(452, 88);
            this.groupBox2.TabIndex = 10002;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "115642";
            this.groupBox2.Text = "Limpeza de monitoramento de serviçoX";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(11, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(410, 31);
            this.label3.TabIndex = 10004;
            this.label3.Tag = "115643";
            this.label3.Text = "Limpar os registros de monitoramento dos serviços marcados como \"desconhecido\"XX";
            // 
            // grpCloud
            // 
            this.grpCloud.Controls.Add(this.tcICP);
            this.grpCloud.Location = new System.Drawing.Point(12, 355);
            this.grpCloud.Name = "grpCloud";
            this.grpCloud.Size = new System.Drawing.Size(452, 284);
            this.grpCloud.TabIndex = 10093;
            this.grpCloud.TabStop = false;
            this.grpCloud.Tag = "116067";
            this.grpCloud.Text = "Integração Cloud PrixXX";
            // 
            // tcICP
            // 
            this.tcICP.Controls.Add(this.tsCfg);
            this.tcICP.Controls.Add(this.tsOpc);
            this.tcICP.Location = new System.Drawing.Point(8, 23);
            this.tcICP.Name = "tcICP";
            this.tcICP.SelectedIndex = 0;
            this.tcICP.Size = new System.Drawing.Size(412, 248);
            this.tcICP.TabIndex = 10008;
            // 
            // tsCfg
            // 
            this.tsCfg.Controls.Add(this.cbAmbiente);
            this.tsCfg.Controls.Add(this.lblAmbiente);
            this.tsCfg.Controls.Add(this.btnAtualizaIoT);
            this.tsCfg.Controls.Add(this.btnMsgIot);
            this.tsCfg.Controls.Add(this.label7);
            this.tsCfg.Controls.Add(this.btnIpsGW);
            this.tsCfg.Controls.Add(this.txtDeviceID);
            this.tsCfg.Controls.Add(this.txtCompResponsavel);
            this.tsCfg.Controls.Add(this.label6);
            this.tsCfg.Controls.Add(this.label5);
            this.tsCfg.Controls.Add(this.txtSharedKey);
            this.tsCfg.Location = new System.Drawing.Point(4, 22);
            this.tsCfg.Name = "tsCfg";
            this.tsCfg.Padding = new System.Windows.Forms.Padding(3);
            this.tsCfg.Size = new System.Drawing.Size(404, 222);
            this.tsCfg.TabIndex = 0;
            this.tsCfg.Tag = "115696 ";
            this.tsCfg.Text = "ConfiguraçãoXX";
            this.tsCfg.UseVisualStyleBackColor = true;
            // 
            // cbAmbiente
            // 
            this.cbAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAmbiente.FormattingEnabled = true;
            this.cbAmbiente.Items.AddRange(new object[] {
            "Desenvolvimento",
            "Homologação",
            "Produção"});
            this.cbAmbiente.Location = new System.Drawing.Point(9, 160);
            this.cbAmbiente.Name = "cbAmbiente";
            this.cbAmbiente.Size = new System.Drawing.Size(223, 21);
            this.cbAmbiente.TabIndex = 10011;
            this.cbAmbiente.SelectedValueChanged += new System.EventHandler(this.cbAmbiente_SelectedValueChanged);
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.AutoSize = true;
            this.lblAmbiente.Location = new System.Drawing.Point(6, 144);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Size = new System.Drawing.Size(51, 13);
            this.lblAmbiente.TabIndex = 10010;
            this.lblAmbiente.Tag = "";
            this.lblAmbiente.Text = "Ambiente";
            // 
            // btnAtualizaIoT
            // 
            this.btnAtualizaIoT.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.btnAtualizaIoT.Location = new System.Drawing.Point(196, 190);
            this.btnAtualizaIoT.Name = "btnAtualizaIoT";
            this.btnAtualizaIoT.Size = new System.Drawing.Size(190, 24);
            this.btnAtualizaIoT.TabIndex = 10009;
            this.btnAtualizaIoT.Tag = "115727 ";
            this.btnAtualizaIoT.Text = "Atualizar FenleLorXX";
            this.btnAtualizaIoT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAtualizaIoT.UseVisualStyleBackColor = true;
            this.btnAtualizaIoT.Click += new System.EventHandler(this.btnAtualizaIoT_Click);
            // 
            // btnMsgIot
            // 
            this.btnMsgIot.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.table16x16;
            this.btnMsgIot.Location = new System.Drawing.Point(9, 190);
            this.btnMsgIot.Name = "btnMsgIot";
            this.btnMsgIot.Size = new System.Drawing.Size(181, 24);
            this.btnMsgIot.TabIndex = 10008;
            this.btnMsgIot.Tag = "115697";
            this.btnMsgIot.Text = "Consultar mensagens IoTXX";
            this.btnMsgIot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMsgIot.UseVisualStyleBackColor = true;
            this.btnMsgIot.Click += new System.EventHandler(this.btnMsgIot_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 13);
            this.label7.TabIndex = 17;
            this.label7.Tag = "115714";
            this.label7.Text = "Identificação da lojaXX";
            // 
            // btnIpsGW
            // 
            this.btnIpsGW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsGW.Location = new System.Drawing.Point(250, 116);
            this.btnIpsGW.Name = "btnIpsGW";
            this.btnIpsGW.Size = new System.Drawing.Size(27, 19);
            this.btnIpsGW.TabIndex = 10007;
            this.btnIpsGW.Text = "...";
            this.btnIpsGW.UseCompatibleTextRendering = true;
            this.btnIpsGW.UseVisualStyleBackColor = false;
            this.btnIpsGW.Click += new System.EventHandler(this.btnIpsGW_Click);
            // 
            // txtDeviceID
            // 
            this.txtDeviceID.Location = new System.Drawing.Point(6, 30);
            this.txtDeviceID.MaxLength = 32;
            this.txtDeviceID.Name = "txtDeviceID";
            this.txtDeviceID.Size = new System.Drawing.Size(378, 20);
            this.txtDeviceID.TabIndex = 18;
            // 
            // txtCompResponsavel
            // 
            this.txtCompResponsavel.Location = new System.Drawing.Point(6, 116);
            this.txtCompResponsavel.MaxLength = 100;
            this.txtCompResponsavel.Name = "txtCompResponsavel";
            this.txtCompResponsavel.Size = new System.Drawing.Size(226, 20);
            this.txtCompResponsavel.TabIndex = 10005;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 19;
            this.label6.Tag = "115715";
            this.label6.Text = "Chave da lojaXX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(329, 13);
            this.label5.TabIndex = 10006;
            this.label5.Tag = "115695";
            this.label5.Text = "Computador responsável por realizar o envio das mensagens IoT XX";
            // 
            // txtSharedKey
            // 
            this.txtSharedKey.Location = new System.Drawing.Point(6, 73);
            this.txtSharedKey.MaxLength = 64;
            this.txtSharedKey.Name = "txtSharedKey";
            this.txtSharedKey.Size = new System.Drawing.Size(380, 20);
            this.txtSharedKey.TabIndex = 20;
            // 
            // tsOpc
            // 
            this.tsOpc.Controls.Add(this.label4);
            this.tsOpc.Controls.Add(this.brnRefresh);
            this.tsOpc.Controls.Add(this.gridOpIntegracao);
            this.tsOpc.Location = new System.Drawing.Point(4, 22);
            this.tsOpc.Name = "tsOpc";
            this.tsOpc.Padding = new System.Windows.Forms.Padding(3);
            this.tsOpc.Size = new System.Drawing.Size(404, 222);
            this.tsOpc.TabIndex = 1;
            this.tsOpc.Tag = "115691";
            this.tsOpc.Text = "Opções  de integraçãoXX";
            this.tsOpc.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(133, 13);
            this.label4.TabIndex = 22;
            this.label4.Tag = "115691";
            this.label4.Text = "Opções de integraçãoXXX";
            // 
            // brnRefresh
            // 
            this.brnRefresh.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.brnRefresh.Location = new System.Drawing.Point(369, 9);
            this.brnRefresh.Name = "brnRefresh";
            this.brnRefresh.Size = new System.Drawing.Size(29, 24);
            this.brnRefresh.TabIndex = 10004;
            this.brnRefresh.Tag = "";
            this.brnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.brnRefresh.UseVisualStyleBackColor = true;
            this.brnRefresh.Click += new System.EventHandler(this.brnRefresh_Click);
            // 
            // gridOpIntegracao
            // 
            this.gridOpIntegracao.AllowUserToAddRows = false;
            this.gridOpIntegracao.AllowUserToDeleteRows = false;
            this.gridOpIntegracao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridOpIntegracao.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gridOpIntegracao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridOpIntegracao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clOpcao,
            this.clValor});
            this.gridOpIntegracao.Location = new System.Drawing.Point(9, 37);
            this.gridOpIntegracao.MultiSelect = false;
            this.gridOpIntegracao.Name = "gridOpIntegracao";
            this.gridOpIntegracao.RowHeadersVisible = false;
            this.gridOpIntegracao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridOpIntegracao.ShowEditingIcon = false;
            this.gridOpIntegracao.Size = new System.Drawing.Size(389, 169);
            this.gridOpIntegracao.TabIndex = 23;
            // 
            // clOpcao
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clOpcao.DefaultCellStyle = dataGridViewCellStyle1;
            this.clOpcao.HeaderText = "OpçãoXX";
            this.clOpcao.Name = "clOpcao";
            this.clOpcao.ReadOnly = true;
            // 
            // clValor
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.clValor.DefaultCellStyle = dataGridViewCellStyle2;
            this.clValor.HeaderText = "ValorXX";
            this.clValor.Name = "clValor";
            this.clValor.ReadOnly = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timerPisca
            // 
            this.timerPisca.Enabled = true;
            this.timerPisca.Interval = 500;
            this.timerPisca.Tick += new System.EventHandler(this.timerPisca_Tick);
            // 
            // frConfiguracaoMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Cadastro = this.configuracaoMonitorNegocio;
            this.ClientSize = new System.Drawing.Size(556, 647);
            this.Name = "frConfiguracaoMonitor";
            this.Tag = "115624";
            this.Text = "(exibeMsgSalvar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frConfiguracaoMonitor_FormClosing);
            this.Load += new System.EventHandler(this.frConfiguracaoMonitor_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervaloVerificaoEstado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoAlertaServicos)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.grpCloud.ResumeLayout(false);
            this.tcICP.ResumeLayout(false);
            this.tsCfg.ResumeLayout(false);
            this.tsCfg.PerformLayout();
            this.tsOpc.ResumeLayout(false);
            this.tsOpc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridOpIntegracao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Range 5 to 999999 with a default of 60, set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudIntervaloVerificaoEstado;
        private System.Windows.Forms.Label lblLimiteZona;
        /// <summary>
        /// Range 1 to 10 with a default of 3; PassaValoresInterface clamps loaded values to this
        /// maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudTempoAlertaServicos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckAtivarMonitoramento;
        private System.Windows.Forms.CheckBox ckTocarSom;
        private System.Windows.Forms.CheckBox ckAvisoLojaFalha;
        private System.Windows.Forms.CheckBox ckAvisaServico;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPesqArqSom;
        private Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox txtArqSom;
        private System.Windows.Forms.CheckBox chkAbrirMonitor;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpCloud;
        private System.Windows.Forms.TextBox txtSharedKey;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Rows are added only in code; both columns are read-only and users can neither add nor
        /// delete rows.
        /// </summary>
        private System.Windows.Forms.DataGridView gridOpIntegracao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clOpcao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clValor;
        private System.Windows.Forms.Button brnRefresh;
        private System.Windows.Forms.Button btnIpsGW;
        private System.Windows.Forms.TextBox txtCompResponsavel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabControl tcICP;
        private System.Windows.Forms.TabPage tsCfg;
        private System.Windows.Forms.Button btnMsgIot;
        private System.Windows.Forms.TabPage tsOpc;
        private System.Windows.Forms.Button btnAtualizaIoT;
        /// <summary>
        /// Shows the validation icons on txtDeviceID, txtSharedKey and btnIpsGW.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// A DropDownList with the items Desenvolvimento, Homologação and Produção; the code maps
        /// only the index, so this order must match PassaValoresInterface and btnSalvar_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox cbAmbiente;
        private System.Windows.Forms.Label lblAmbiente;
        /// <summary>
        /// Enabled in the designer; the Load handler turns it off unless the environment combo is
        /// editable.
        /// </summary>
        private System.Windows.Forms.Timer timerPisca;
    }
}

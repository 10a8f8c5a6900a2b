/*
 * Edits the contingency (backup/restore) settings held in a ConfiguracaoContingencia and writes
 * them back. The constructor builds the controls, translates them, fills the communication-mode
 * list and the e-mail account list. On Load, CarregaCampos copies the stored values into the
 * controls, and HabilitaParametros and RedimensionaTela show either the official-server group or
 * the contingency group and size the window to fit it. On save, the handler builds a fresh
 * configuration, checks the folders and FTP fields for the chosen mode, saves it, and restarts the
 * Windows service named "MGVOperationService". Folder buttons, the compression track bar and the
 * mode controls keep the visible fields in step with each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Net.NetworkInformation;
using DevExpress.XtraEditors;

namespace Alnolor.MGV7.Formularios.Comuns.Global
{
    public partial class frConfigurarContingencia : frManutencaoEspecifico
    {
        /// <summary>
        /// Window heights for the contingency group; RedimensionaTela uses the same numbers as
        /// literals.
        /// </summary>
        protected struct CONSTANTES
        {
            public const int HeightContigenciaPadrao = 368;
            public const int HeightContigenciaOpAvancadas = 486;

            public const int TAG_MSG_CONFIGURACOES_AVANCADAS_PENDENTES = 121013;
        }

        /// <summary>
        /// Extra height in pixels added to the visible groups' heights when RedimensionaTela sizes
        /// the window.
        /// </summary>
        private int _Margem = 70;

        /// <summary>
        /// Configuration being edited. The constructor, OnSalvar and btnCancelar_Click each replace
        /// it with a new instance, so it never carries edits from an earlier save.
        /// </summary>
        private ConfiguracaoContingencia _Configuracao;

        private enum TabContingeciaEnum
        {
            Servidor = 0,
            Rede = 1,
        }

        /// <summary>
        /// Translation must run before the combo is refilled, because RealizaTraducao works on the
        /// controls built by InitializeComponent.
        /// </summary>
        public frConfigurarContingencia()
        {
            InitializeComponent();

            var tradutor = TraducaoAlnolor.ObtemInstancia();
            _Configuracao = new ConfiguracaoContingencia();
            tradutor.RealizaTraducao(this);

            // The designer's two items are replaced with translated texts. FTP goes in first, so
            // index 0 means FTP ("F") and index 1 means shared folder ("P"); CarregaCampos,
            // OnSalvar and cbModoCom_SelectedIndexChanged all rely on this order.
            cbModoCom.Items.Clear();
            cbModoCom.Items.Add(TraducaoAlnolor.ObtemInstancia().PegaTexto("119020", "FTP"));
            cbModoCom.Items.Add(TraducaoAlnolor.ObtemInstancia().PegaTexto("119019", "Pasta compartilhada"));


            // At this point neither radio button has been set yet, so this first sizing takes the
            // contingency branch; Load sizes the window again after the fields are loaded.
            RedimensionaTela();

            // ajuste da borda
            txtInterv1.BorderStyle = EstiloBorda;
            txtInterv2.BorderStyle = EstiloBorda;
            txtInterv3.BorderStyle = EstiloBorda;
            tcIntervalo.BorderStyle = EstiloBorda;
            PreencherEmails();

        }

        /// <summary>
        /// Loads the e-mail accounts of the current store (or head office) into the notification
        /// control, which the user picks from. The business object is disposed once the list is
        /// read.
        /// </summary>
        private void PreencherEmails()
        {
            using (ContaEmailNegocio vContaEmailNegocio = new ContaEmailNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                var lista = vContaEmailNegocio.SelecionaTOs();
                ucNotificacaoEmail1.Emails = lista;
            }
        }

        #region Eventos dos controles

        private void frConfigurarContingencia_Load(object sender, EventArgs e)
        {
            // Puts the contingency group in the official group's place, since HabilitaParametros
            // shows only one of the two at a time.
            gbContingencia.Location = gbOficial.Location;
            CarregaCampos();
            // Called with no arguments, through its default parameters, so the advanced panel's
            // visibility and the window size match the checkbox after loading.
            ckExibirOpcoesAvancadas_CheckedChanged();
        }

        /// <summary>
        /// Copies the configuration into the controls. Setting some of these controls raises their
        /// change handlers, so the order of the assignments affects what ends up on screen.
        /// </summary>
        private void CarregaCampos()
        {
            cbModoContingencia.Checked = _Configuracao.ModoContingencia;

            // Only "O" selects official mode; any other value, including empty, selects
            // contingency. Changing rbModoOficial raises rbModoOficial_CheckedChanged, which shows
            // the matching group and resizes the window.
            rbModoOficial.Checked = _Configuracao.ModoOperacao == "O";
            rbModoContingencia.Checked = !rbModoOficial.Checked;

            txbPastaBackup.Text = _Configuracao.PastaBackup;
            // The same stored folder fills both the official-mode and the contingency-mode backup
            // fields, because only one of them is used, depending on the mode.
            txtPastaBackpServidorOficial.Text = _Configuracao.PastaBackup;
            txbPastaRestore.Text = _Configuracao.PastaRestore;
            dtpUltimoBackup.Value = _Configuracao.UltimoBackup;
            // An account is preselected only when a code is stored. The TO carries just the code,
            // so the control matches it against the list filled by PreencherEmails.
            if (!string.IsNullOrEmpty(_Configuracao.EmailNotificacao))
            {
                ucNotificacaoEmail1.EmailNotificacao = new ContaEmailTO()
                {
                    Codigo = _Configuracao.EmailNotificacao
                };
            }
            ucNotificacaoEmail1.EnviarEmailSucesso = _Configuracao.EnviarSucesso;
            ucNotificacaoEmail1.EnviarEmailFalha = _Configuracao.EnviarFalha;
            // An interval of 0 means the variable schedule: three times of day read from
            // GetHorariosBackup, which must return at least three entries. Any other value is a
            // fixed interval in minutes, and NumericUpDown throws if it is outside 15..10000.
            if (_Configuracao.IntervaloBackup == 0)
            {
                DateTime[] horarios = _Configuracao.GetHorariosBackup();
                txtInterv1.Time = horarios[0];
                txtInterv2.Time = horarios[1];
                txtInterv3.Time = horarios[2];
                tcIntervalo.SelectedTabPage = tabVariavel;
            }
            else
            {
                nudIntervalo.Value = _Configuracao.IntervaloBackup;
                tcIntervalo.SelectedTabPage = tabFixo;
            }


            // Selecting FTP raises cbModoCom_SelectedIndexChanged, which clears
            // txtPastaBackpServidorOficial filled above, while the FTP fields are filled only
            // further down and so keep their values. Any ModoCom other than "F" or "P" leaves the
            // selection unchanged. The handler runs only if the index actually changes.
            if (_Configuracao.ModoCom == "F")
            {
                cbModoCom.SelectedIndex = 0;
            }
            else if (_Configuracao.ModoCom == "P")
            {
                cbModoCom.SelectedIndex = 1;
            }

            // With no stored data folder, it falls back to the data directory worked out from the
            // central store's connection string.
            if (!String.IsNullOrEmpty(_Configuracao.PastaDados))
            {
                txbPastaDados.Text = _Configuracao.PastaDados;
            }
            else
            {
                txbPastaDados.Text = Funcoes.RetornaDiretorioDeDadosServidor(LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada);
            }
            txtServidorBD.Text = _Configuracao.ServidorBD;
            dtpUltimoRestore.Value = _Configuracao.UltimoRestore;
            txbServidorFtp.Text = _Configuracao.IPFtp;
            txbUsuarioFtp.Text = _Configuracao.UsuarioFtp;
            txbSenhaFtp.Text = _Configuracao.SenhaFtp;
            // The port must fit the control's range of 0..65535, or NumericUpDown throws.
            nudPortaFTP.Value = _Configuracao.PortaFtp;
            txtPastaBackup2.Text = _Configuracao.PastaBackup2;

            // Maps the stored level to a track bar position: Nenhum 0, Melhor 1, Otima 2, any
            // other value 3. OnSalvar maps the positions back to 0, 2, 5 and 9.
            if (_Configuracao.NivelCompactacao == CompactacaoEnum.Nenhum)
            {
                tbCompactacao.Value = 0;
            }
            else if (_Configuracao.NivelCompactacao == CompactacaoEnum.Melhor)
            {
                tbCompactacao.Value = 1;
            }
            else if (_Configuracao.NivelCompactacao == CompactacaoEnum.Otima)
            {
                tbCompactacao.Value = 2;
            }
            else
            {
                tbCompactacao.Value = 3;
            }

            AtualizaLabelCompactacao();
            HabilitaParametros();
        }

        /// <summary>
        /// Checks and saves the form. Each failed check marks the offending control with
        /// errorProvider1, switches to the first tab and returns without saving, so only the first
        /// problem found is flagged.
        /// </summary>
        private void frConfigurarContingencia_OnSalvar(object sender, EventArgs e)
        {
            // Clears the marks left by an earlier failed attempt before checking again.
            this.errorProvider1.Clear();
            _Configuracao = new ConfiguracaoContingencia();
            string vCaminhoVerificaRestoreBackup;
            // The folder checked for a running restore depends on the mode: the local backup
            // folder in official mode, or the official server's backup folder in contingency mode.
            if (rbModoOficial.Checked)
            {
                vCaminhoVerificaRestoreBackup = this.txbPastaBackup.Text;
            }
            else
            {
                vCaminhoVerificaRestoreBackup = this.txtPastaBackpServidorOficial.Text;
            }

            if (Funcoes.VerificaRestauracaoEmAndamento(this._Configuracao.PastaBackup)
                || Funcoes.VerificaRestauracaoEmAndamento(vCaminhoVerificaRestoreBackup))
            {
                string mensagem = TraducaoAlnolor.ObtemInstancia()
                    .PegaTexto("119032", "O processo de restore está sendo executado neste momento e não será possível executar esta operação. Tente novamente mais tarde.");
                Mensagem.Exclamacao(this, mensagem);
                return;
            }

            // Index 0 is FTP because of the order the constructor used to fill the list.
            if (cbModoCom.SelectedIndex == 0)
            {
                _Configuracao.ModoCom = "F";
            }
            else
            {
                _Configuracao.ModoCom = "P";
            }

            // The folders are only checked and copied when contingency is switched on; otherwise
            // PastaBackup, PastaRestore and ModoOperacao keep whatever the new instance holds.
            if (cbModoContingencia.Checked)
            {
                if (rbModoOficial.Checked)
                {
                    _Configuracao.ModoOperacao = "O";
                    // Only one trailing separator is removed, so "C:\bk\" becomes "C:\bk".
                    if (txbPastaBackup.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        _Configuracao.PastaBackup = txbPastaBackup.Text.Remove(txbPastaBackup.Text.Length - 1);
                    else
                        _Configuracao.PastaBackup = txbPastaBackup.Text;
                    if (!Validador.ValidaPasta(_Configuracao.PastaBackup))
                    {
                        this.errorProvider1.SetError(btnSelecionaPastaBackup, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }
                }
                else
                {
                    _Configuracao.ModoOperacao = "C";
                    if (txtPastaBackpServidorOficial.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        _Configuracao.PastaBackup = txtPastaBackpServidorOficial.Text.Remove(txtPastaBackpServidorOficial.Text.Length - 1);
                    else
                        _Configuracao.PastaBackup = txtPastaBackpServidorOficial.Text;

                    // In FTP mode this text box is disabled and empty, so the folder check is
                    // skipped.
                    if (txtPastaBackpServidorOficial.Enabled && !Validador.ValidaPasta(_Configuracao.PastaBackup))
                    {
                        this.errorProvider1.SetError(btnPastaBackpServidorOficial, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    // The fields below sit on the advanced panel. Ticking the checkbox shows the
                    // panel and enlarges the window, so the error mark can be seen.
                    if (string.IsNullOrWhiteSpace(this.txtServidorBD.Text))
                    {
                        this.ckExibirOpcoesAvancadas.Checked = true;
                        this.errorProvider1.SetError(this.txtServidorBD, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txbPastaRestore.Text))
                    {
                        this.ckExibirOpcoesAvancadas.Checked = true;
                        this.errorProvider1.SetError(this.btnSelecionaPastaRestore, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    string msg;
                    // This check runs on the trimmed text, but the value saved at the end of this
                    // block is the untrimmed text with one trailing separator removed.
                    if (!Validador.ValidaPasta(this.txbPastaRestore.Text.Trim(), true, this.txbPastaRestore.Text.Trim()
                        , out msg))
                    {
                        this.ckExibirOpcoesAvancadas.Checked = true;
                        this.errorProvider1.SetError(this.btnSelecionaPastaRestore, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txbPastaDados.Text))
                    {
                        this.ckExibirOpcoesAvancadas.Checked = true;
                        this.errorProvider1.SetError(this.btnSelecionaPastaDados, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    if (!Validador.ValidaPasta(this.txbPastaDados.Text.Trim()))
                    {
                        this.errorProvider1.SetError(this.btnSelecionaPastaDados, TraducaoAlnolor.ObtemInstancia().TraduzTag(119033));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    // Shared-folder mode needs the official server's backup folder, since that is
                    // how the backup is reached when FTP is not used.
                    if (_Configuracao.ModoCom == "P" && string.IsNullOrWhiteSpace(this.txtPastaBackpServidorOficial.Text))
                    {
                        this.errorProvider1.SetError(this.btnPastaBackpServidorOficial, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                        this.tbTipoContingencia.SelectedTabPageIndex = 0;
                        return;
                    }

                    if (_Configuracao.ModoCom == "F")
                    {
                        if (string.IsNullOrWhiteSpace(this.txbServidorFtp.Text))
                        {
                            this.errorProvider1.SetError(this.txbServidorFtp, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                            this.tbTipoContingencia.SelectedTabPageIndex = 0;
                            return;
                        }
                        if (this.txbServidorFtp.Text.Trim().IndexOf("ftp://") != -1
                            || this.txbServidorFtp.Text.Trim().IndexOf("//") != -1)
                        {
                            this.errorProvider1.SetError(this.txbServidorFtp, TraducaoAlnolor.ObtemInstancia().TraduzTag(117061));
                            this.tbTipoContingencia.SelectedTabPageIndex = 0;
                            return;
                        }
                        // Text is checked as well as Value, because the user can clear the box and
                        // leave Value at its last valid number.
                        if (this.nudPortaFTP.Text.Length == 0 || this.nudPortaFTP.Value == 0)
                        {
                            this.errorProvider1.SetError(this.nudPortaFTP, TraducaoAlnolor.ObtemInstancia().TraduzTag(997));
                            this.tbTipoContingencia.SelectedTabPageIndex = 0;
                            return;
                        }
                    }

                    if (txbPastaRestore.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        _Configuracao.PastaRestore = txbPastaRestore.Text.Remove(txbPastaRestore.Text.Length - 1);
                    else
                        _Configuracao.PastaRestore = txbPastaRestore.Text;
                }
            }

            // The selected interval tab decides the format: a fixed interval in minutes with no
            // times, or interval 0 plus the three times joined as "t1|t2|t3". CarregaCampos uses
            // the same zero test to choose the tab when it reads them back.
            if (tcIntervalo.SelectedTabPage == tabFixo)
            {
                _Configuracao.IntervaloBackup = Convert.ToInt32(nudIntervalo.Value);
                _Configuracao.HorariosBackup = String.Empty;
            }
            else
            {
                _Configuracao.IntervaloBackup = 0;
                _Configuracao.HorariosBackup = txtInterv1.Text + "|" + txtInterv2.Text + "|" + txtInterv3.Text;
            }

            _Configuracao.PastaDados = txbPastaDados.Text;

            // FTP fields are copied whatever the mode; in shared-folder mode
            // cbModoCom_SelectedIndexChanged has already cleared them and set the port to 0.
            _Configuracao.IPFtp = txbServidorFtp.Text;
            _Configuracao.UsuarioFtp = txbUsuarioFtp.Text;
            _Configuracao.SenhaFtp = txbSenhaFtp.Text;
            _Configuracao.PortaFtp = nudPortaFTP.Value;

            _Configuracao.ModoContingencia = cbModoContingencia.Checked;
            _Configuracao.ServidorBD = txtServidorBD.Text.Trim();
            _Configuracao.EnviarFalha = ucNotificacaoEmail1.EnviarEmailFalha;
            _Configuracao.EnviarSucesso = ucNotificacaoEmail1.EnviarEmailSucesso;
            if (ucNotificacaoEmail1.EmailNotificacao != null)
            {
                _Configuracao.EmailNotificacao = ucNotificacaoEmail1.EmailNotificacao.Codigo;
            }
            // Track bar positions 1, 2 and 3 map to levels 2, 5 and 9; position 0 stays 0.
            int nivelCompact = 0;
            if (tbCompactacao.Value == 1) nivelCompact = 2;
            else if (tbCompactacao.Value == 2) nivelCompact = 5;
            else if (tbCompactacao.Value == 3) nivelCompact = 9;
            // Packs extra settings as KEY=value pairs joined by "|". For example
            // "PASTA_BACKUP_2=D:\bk2|NIVEL_COMPACTACAO=5|ENVIAR_FALHA=True|ENVIAR_SUCESSO=False",
            // with "|EMAIL_NOTIFICACAO=code" appended when an account is chosen. The booleans come
            // out as "True" and "False".
            string informacoesAdicionais = "PASTA_BACKUP_2=" + txtPastaBackup2.Text + "|NIVEL_COMPACTACAO=" + nivelCompact.ToString() +
                "|ENVIAR_FALHA=" + ucNotificacaoEmail1.EnviarEmailFalha.ToString() + "|ENVIAR_SUCESSO=" + ucNotificacaoEmail1.EnviarEmailSucesso.ToString();
            if (ucNotificacaoEmail1.EmailNotificacao != null)
            {
                informacoesAdicionais += "|EMAIL_NOTIFICACAO=" + ucNotificacaoEmail1.EmailNotificacao.Codigo;
            }
            _Configuracao.InformacoesAdicionais = informacoesAdicionais;

            // The service is stopped after the save and started again in finally, so it is
            // restarted even if Salva or ParaServico throws. The success message is shown only
            // when no exception escapes.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _Configuracao.Salva();
                Funcoes.ParaServico("MGVOperationService");

            }
            finally
            {
                Funcoes.IniciaServico("MGVOperationService");
                Cursor.Current = Cursors.Default;
            }

            MessageBox.Show("Configurações alteradas com sucesso!", "MGV 7", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        /// <summary>
        /// Raised for both radio buttons, since they share groupBox1 and changing one unchecks the
        /// other.
        /// </summary>
        private void rbModoOficial_CheckedChanged(object sender, EventArgs e)
        {
            HabilitaParametros();
            RedimensionaTela();
        }

        /// <summary>
        /// Heights: official mode is 329 + 53 + 70 = 452. Contingency mode is 368 + 53 + 70 = 491,
        /// or 486 + 53 + 70 = 609 with advanced options shown. Only the height changes; the width
        /// is kept.
        /// </summary>
        private void RedimensionaTela()
        {
            if (rbModoOficial.Checked)
            {
                Size = new System.Drawing.Size(Width, gbOficial.Height + gbGerais.Height + _Margem);
            }
            else
            {
                if (ckExibirOpcoesAvancadas.Checked)
                {
                    gbContingencia.Height = 486;
                }
                else
                {
                    gbContingencia.Height = 368;
                }
                Size = new System.Drawing.Size(Width, gbContingencia.Height + gbGerais.Height + _Margem);
            }
        }

        private void HabilitaParametros()
        {
            if (rbModoOficial.Checked)
            {
                gbOficial.Visible = true;
                gbContingencia.Visible = false;
            }
            else
            {
                gbOficial.Visible = false;
                gbContingencia.Visible = true;
            }
        }

        /// <summary>
        /// FTP and shared folder exclude each other. The FTP group is enabled only for index 0, the
        /// official-backup folder only otherwise, and the fields of the inactive mode are cleared
        /// so stale values are not saved.
        /// </summary>
        private void cbModoCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            gbFtp.Enabled = cbModoCom.SelectedIndex == 0;

            txtPastaBackpServidorOficial.Enabled = !gbFtp.Enabled;
            btnPastaBackpServidorOficial.Enabled = !gbFtp.Enabled;

            if (!gbFtp.Enabled)
            {
                txbSenhaFtp.Clear();
                txbServidorFtp.Clear();
                txbUsuarioFtp.Clear();
                nudPortaFTP.Value = 0;
            }
            else
            {
                txtPastaBackpServidorOficial.Clear();
            }

        }

        private void btnSelecionaPastaBackup_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txbPastaBackup.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnSelecionaPastaRestore_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txbPastaRestore.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnSelecionaPastaDados_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txbPastaDados.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Makes sure the service is running, then changes the account it runs under through WMI.
        /// Any exception from the first Start still propagates once the finally block has run.
        /// </summary>
        private void AlteraUsuarioServico(string ServiceName, string ServiceUsername, string ServicePassword)
        {
            ServiceController service = new ServiceController(ServiceName);
            try
            {

                if (service.Status == ServiceControllerStatus.Paused || service.Status == ServiceControllerStatus.Stopped)
                {
                    service.Start();
                }
            }
            finally
            {
                try
                {
                    using (ManagementObject Service = new ManagementObject(new ManagementPath(string.Format("Win32_Service.Name='{0}'", ServiceName))))
                    {
                        // Win32_Service.Change takes eleven arguments; only the seventh and eighth
                        // (account name and password) are set, and null leaves the others
                        // unchanged. Return 0 means success and 22 an invalid account. Any other
                        // code shows no message.
                        switch ((UInt32)Service.InvokeMethod("Change",
                            new object[] { null, null, null, null, null, null, ServiceUsername, ServicePassword, null, null, null }))
                        {
                            case 0:
                                MessageBox.Show("Usuário alterado com sucesso!", "MGV 7", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                                break;
                            case 22:
                                MessageBox.Show("Usuário inválido", "MGV 7", MessageBoxButtons.OK,
                                                   MessageBoxIcon.Information);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                              System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                    TrataException(ex);
                }
            }
            // A new controller reads the current status after the account change and starts the
            // service if it is stopped or paused. Failures are logged and passed to TrataException
            // instead of being thrown.
            try
            {
                service = new ServiceController(ServiceName);
                if (service.Status == ServiceControllerStatus.Paused || service.Status == ServiceControllerStatus.Stopped)
                {
                    service.Start();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                              System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Throws away the user's edits by reloading the controls from a fresh configuration
        /// instance.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _Configuracao = new ConfiguracaoContingencia();
            CarregaCampos();
        }

        private void btnPastaBackpServidorOficial_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtPastaBackpServidorOficial.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// An empty box is reset to the minimum, 15, when the user leaves it, so the fixed interval
        /// is never blank.
        /// </summary>
        private void nudIntervalo_Leave(object sender, EventArgs e)
        {
            if (nudIntervalo.Text.Length == 0)
            {
                nudIntervalo.Text = nudIntervalo.Minimum.ToString();
            }
        }

        private void tbCompactacao_ValueChanged(object sender, EventArgs e)
        {
            AtualizaLabelCompactacao();
        }

        /// <summary>
        /// Shows the translated name of the current track bar level; the track bar only allows
        /// positions 0 to 3.
        /// </summary>
        private void AtualizaLabelCompactacao()
        {
            if (tbCompactacao.Value == 0)
            {
                lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115571, "");
            }
            else if (tbCompactacao.Value == 1)
            {
                lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115572, "");
            }
            else if (tbCompactacao.Value == 2)
            {
                lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115573, "");
            }
            else if (tbCompactacao.Value == 3)
            {
                lblCompactacao.Text = TraducaoAlnolor.TraduzTagCache(115574, "");
            }
        }

        private void btnSelecionaPastaBackup2_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtPastaBackup2.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void btnAjuda_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbrePaginaHelp("contingencia.html", false);
        }

        /// <summary>
        /// Default parameters let Load call this directly. The window is resized first, because
        /// RedimensionaTela reads the checkbox to choose the contingency group's height.
        /// </summary>
        private void ckExibirOpcoesAvancadas_CheckedChanged(object sender = null, EventArgs e = null)
        {
            RedimensionaTela();
            pnlOpAvancadas.Visible = ckExibirOpcoesAvancadas.Checked;
        }

        #endregion

        /// <summary>
        /// Opens the contingency setup wizard as a modal dialog and disposes it on close.
        /// </summary>
        private void btnAssistente_Click(object sender, EventArgs e)
        {
            using (frWizardContingenciaServidor wizard = new frWizardContingenciaServidor(TipoAppEnum.MGVFlex))
            {
                wizard.ShowDialog();
            }
        }
    }
}

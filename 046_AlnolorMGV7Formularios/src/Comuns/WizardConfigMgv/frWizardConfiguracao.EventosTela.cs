/*
 * Handles the events of the configuration wizard form and applies an imported application
 * configuration. AplicaCfgApp takes a DataSet of configuration tables and a temporary folder of
 * files, copies the referenced image files into the imported-files folder, fills the business
 * object's lists from the other tables and saves. Each step button checks the connection, opens a
 * modal editor and then marks its ucBotaoWizard as configured. Closing is gated: FormClosing
 * cancels until PodeFecharTela is set, which only the finish button does, and the password fields
 * get error-provider handling and a ban on typed spaces.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.BackupRestore;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma;

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class frWizardConfiguracao : frBase
    {
        #region MÉTODOS
        /// <summary>
        /// Applies one imported configuration through the given transaction. Image files named in
        /// the first row of tbCfg are brought from pastaTemp into pastaArqImportados and the row is
        /// pointed at the new location. The lists are then filled from dsDados and everything is
        /// saved in one call at the end.
        /// </summary>
        private static void AplicaCfgApp(TransactionFacade transactionFacade,
            string pastaTemp, DataSet dsDados, string pastaArqImportados,
            DataTable tbCfg)
        {
            // The business object is built for the store code, or for the central code when there
            // is no store, via InformacoesMGV.CodigoLojaOuMatriz.
            var configuracaoNegocio = transactionFacade.Fabrica<ConfiguracaoAplicacaoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());

            configuracaoNegocio.ModoWizard = true;
            // NovoRegistro is true only when ContaRegistros finds no configuration record yet.
            configuracaoNegocio.NovoRegistro = (configuracaoNegocio.ContaRegistros() == 0);
            // Only the file name is kept from the stored path. For example, a stored path of
            // C:\old\fundo.jpg becomes fundo.jpg, and that name is rejoined to pastaArqImportados.
            // The folders are joined to the name by plain concatenation, so both must already end
            // with a path separator.
            var nomeArq = Path.GetFileName(tbCfg.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString());
            if (nomeArq.Length > 0)
            {
                // A file of the same name already in the target folder is kept and not
                // overwritten. The copy runs only when the name is missing there, and it throws if
                // pastaTemp does not hold the file.
                if (File.Exists(pastaArqImportados + nomeArq) == false)
                {
                    File.Copy(pastaTemp + nomeArq, pastaArqImportados + nomeArq);
                    tbCfg.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"] = pastaArqImportados + nomeArq;
                }
                else
                {   // aqui existe o arquivo..
                    tbCfg.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"] = pastaArqImportados + nomeArq;
                }
            }

            // The customer logo follows the same copy-if-missing rule as the background image.
            // Here the path rewrite is written once for both branches.
            nomeArq = Path.GetFileName(tbCfg.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString());
            if (nomeArq.Length > 0)
            {
                if (File.Exists(pastaArqImportados + nomeArq) == false)
                {
                    File.Copy(pastaTemp + nomeArq, pastaArqImportados + nomeArq);
                }
                tbCfg.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"] = pastaArqImportados + nomeArq;
            }

            // Data is applied only after both image paths in tbCfg have been rewritten.
            configuracaoNegocio.AtualizaDados(dsDados.Tables["tbConfiguracao"]);

            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoNegocio.RecuperaListaCentralizacao(dsDados.Tables["tbCfgCentralizacao"]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoNegocio.RecuperaListaManutencaoArquivo(dsDados.Tables["tbCfgManutencaoArquivo"]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoNegocio.RecuperaListaCargaAutomaticaManual(dsDados.Tables["tbCfgEscolhaManualCargaAutomatica"]);
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoNegocio.RecuperaListaCadManual(dsDados.Tables["tbCfgOpcoesCadastro"]);
            // tbCfgOpcoesCadastro feeds two lists, the manual-entry options and the text-file
            // options.
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoNegocio.RecuperaListaCadArquivoTexto(dsDados.Tables["tbCfgOpcoesCadastro"]);
            HorariosCargaRemotaNegocio horariosCargaRemotaNegocio = transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = horariosCargaRemotaNegocio.ConsultaPorCodConfiguracao(dsDados.Tables["tbHorariosCargaRemota"]);
            // This table is optional in the imported set. When it is absent, null is passed, so
            // the list is still assigned rather than left as it was.
            if (dsDados.Tables.Contains("tbCfgOpcoesIgnorarArqTexto") == true)
            {
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(dsDados.Tables["tbCfgOpcoesIgnorarArqTexto"]);
            }
            else
            {
                configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = configuracaoNegocio.RecuperaListaOpcoesIgnorarArqTexto(null);
            }
            // Salva runs last, so every list filled above goes out in the same save.
            configuracaoNegocio.Salva();
        }

        #endregion

        /// <summary>
        /// The flag must be set before Close. Otherwise frWizardConfiguracao_FormClosing cancels
        /// the close.
        /// </summary>
        private void wizardControl1_FinishButtonClick(object sender, EventArgs e)
        {
            PodeFecharTela = true;
            Close();
        }

        /// <summary>
        /// Leaving jumps straight to the final page and hides that page's log link.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            MudaPage(pagFim, false);
            lnkLogTelaFinal.Visible = false;
        }

        /// <summary>
        /// modificandoCfg is set before PreencheFuncionalidades runs. The next page depends on the
        /// wizard type: Caixa goes to pagPolSeg, and every other type goes to pagConfigHardware.
        /// </summary>
        private void btnModificaCfg_Click(object sender, EventArgs e)
        {
            modificandoCfg = true;
            PreencheFuncionalidades();

            if (tipoWizard == TipoAppEnum.Caixa)
            {
                MudaPage(pagPolSeg, false);
            }
            else
            {
                MudaPage(pagConfigHardware, false);
            }
        }

        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MudaPage(pagLogExecucao, true);
        }

        /// <summary>
        /// The form reports OK on every close. The caller cannot tell finishing apart from any
        /// other way out.
        /// </summary>
        private void frWizardConfiguracao_FormClosed(object sender, FormClosedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        #region Validação p/ senha
        /// <summary>
        /// Shows one business error on both password fields at once.
        /// </summary>
        private void MontaErroProvider(string mensagemErroNegocio)
        {
            string mensagemDoErro;
            // A message that converts to a non-zero number is treated as a translation tag and
            // translated. For example, "40993" is looked up, while plain text is shown exactly as
            // it arrived.
            if (Metodos.TryConvert(mensagemErroNegocio, 0) != 0)
                mensagemDoErro = TraducaoAlnolor.ObtemInstancia().TraduzTag(mensagemErroNegocio);
            else
                mensagemDoErro = mensagemErroNegocio;
            FProvedorErros.SetError(txtNovaSenha, mensagemDoErro);
            FProvedorErros.SetError(txtConfirmacaoNovaSenha, mensagemDoErro);
        }

        /// <summary>
        /// Runs on every keystroke. It reloads the password policy of user ADMING to rebuild the
        /// exact text of the length message, so the field's current error can be compared with it.
        /// </summary>
        private void txtNovaSenha_TextChanged(object sender, EventArgs e)
        {
            var traducao = TraducaoAlnolor.ObtemInstancia();
            var usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            var user = usuarioNegocio.ConsultaPoliticasUsuarioLogado("ADMING");

            string mensagemErro = FProvedorErros.GetError(txtNovaSenha);
            // Tag 40993 is formatted with the policy's TamanhoMinimo. Only an error equal to this
            // text is held back until the length rule passes.
            string erroNenhumNumero = string.Format(traducao.TraduzTag("40993"), user.TamanhoMinimo);

            // The test is strictly greater. With TamanhoMinimo 6, the message stays at 6
            // characters and clears at the 7th.
            if (mensagemErro == erroNenhumNumero && txtNovaSenha.Text.Length > user.TamanhoMinimo)
                FProvedorErros.SetError(txtNovaSenha, string.Empty);
            // Any non-empty text clears any other error of the field.
            if (mensagemErro != erroNenhumNumero && !string.IsNullOrEmpty(txtNovaSenha.Text))
                FProvedorErros.SetError(txtNovaSenha, string.Empty);
        }

        /// <summary>
        /// Mirrors the new-password handler for the confirmation field, with the same policy lookup
        /// and the same clearing rules.
        /// </summary>
        private void txtConfirmacaoNovaSenha_TextChanged(object sender, EventArgs e)
        {
            var traducao = TraducaoAlnolor.ObtemInstancia();
            var usuarioNegocio = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            var user = usuarioNegocio.ConsultaPoliticasUsuarioLogado("ADMING");

            string mensagemErro = FProvedorErros.GetError(txtConfirmacaoNovaSenha);
            string erroNenhumNumero = string.Format(traducao.TraduzTag("40993"), user.TamanhoMinimo);

            if (mensagemErro == erroNenhumNumero && txtConfirmacaoNovaSenha.Text.Length > user.TamanhoMinimo)
                FProvedorErros.SetError(txtConfirmacaoNovaSenha, string.Empty);
            if (mensagemErro != erroNenhumNumero && !string.IsNullOrEmpty(txtConfirmacaoNovaSenha.Text))
                FProvedorErros.SetError(txtConfirmacaoNovaSenha, string.Empty);
        }
        #endregion

        #region Etiqueta Loja
        /// <summary>
        /// Like the other step buttons, it does nothing when ValidaConexao fails. After the dialog
        /// closes, the step is marked configured whatever the user did in it.
        /// </summary>
        private void ucBotaoEtiqueta_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            using (Alnolor.MGV7.Formularios.Comuns.Configuracao.frEtiquetasLoja frEtiquetasLoja = new Alnolor.MGV7.Formularios.Comuns.Configuracao.frEtiquetasLoja())
            {
                frEtiquetasLoja.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }
        #endregion

        #region CFG monitor
        /// <summary>
        /// The monitor editor is opened in wizard mode. The step is then marked configured on any
        /// close.
        /// </summary>
        private void ucBotaoMonitor_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            using (Alnolor.MGV7.Formularios.Comuns.PreConfiguracao.frConfiguracaoMonitor frConfigMonitor = new Alnolor.MGV7.Formularios.Comuns.PreConfiguracao.frConfiguracaoMonitor())
            {
                frConfigMonitor.ModoWizard = true;
                frConfigMonitor.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }
        #endregion

        /// <summary>
        /// Cancels every close attempt, including the title-bar close, until PodeFecharTela is
        /// true.
        /// </summary>
        private void frWizardConfiguracao_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (PodeFecharTela == false)
            {
                e.Cancel = true;
            }
        }

        #region SENHAS NÃO PODE USAR ESPAÇO NO MEIO
        private void txtNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed space is swallowed and a translated warning (tag 115463) is shown. Setting
            // Handled keeps the character out of the text box.
            if (e.KeyChar == char.Parse(" "))
            {
                string msgPersonalizada = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, msgPersonalizada);
                e.Handled = true;
            }
        }

        private void txtConfirmacaoNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same space rule as the new-password field, for the confirmation field.
            if (e.KeyChar == char.Parse(" "))
            {
                string msgPersonalizada = TraducaoAlnolor.ObtemInstancia().TraduzTag("115463");
                Mensagem.Exclamacao(this, msgPersonalizada);
                e.Handled = true;
            }
        }
        #endregion

        #region Balança
        /// <summary>
        /// Unlike most steps, the scale step counts as configured only when at least one scale
        /// record exists after the dialog closes.
        /// </summary>
        private void ucBotaoBalanca_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            try
            {
                using (Alnolor.MGV7.Formularios.Comuns.Configuracao.frCadBalanca frCadBalanca = new Alnolor.MGV7.Formularios.Comuns.Configuracao.frCadBalanca(false))
                {
                    frCadBalanca.ShowDialog();
                    // The count uses LojaLogada.CodigoInt directly, with no fallback to the
                    // central code.
                    using (var negocioBalanca = new Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        (sender as ucBotaoWizard).Configurado = negocioBalanca.ContaRegistros() != 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the dialog or counting is logged with the form type
                // and method name, then passed to TrataException. The button's state is left
                // unchanged.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        #endregion

        #region Wizard ajuda
        private void wizardControl1_HelpButtonClick(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelpInstalacao(null);
        }
        #endregion

        #region Departamento
        private void ucBotaoDepto_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            try
            {
                int totalDeptos = 0;
                // The count is taken after the dialog closes, so departments added in the dialog
                // are counted. The step counts as configured only when at least one exists. It reads
                // where the register saves them: the logged-in store's, or the central's with none.
                using (var deptoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada?.CodigoInt ?? InformacoesMGV.CodigoLojaOuMatriz()))
                using (var frDpto = new frCadDepartamento())
                {
                    frDpto.ShowDialog();
                    totalDeptos = deptoNegocio.ContaRegistros();
                    (sender as ucBotaoWizard).Configurado = totalDeptos > 0;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        #endregion

        #region Bkp e Restore
        /// <summary>
        /// The backup step is marked configured on any close of its dialog.
        /// </summary>
        private void ucBtnBackup_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            using (Alnolor.MGV7.Formularios.Comuns.BackupRestore.frConfiguraBackup frConfigBackup = new Alnolor.MGV7.Formularios.Comuns.BackupRestore.frConfiguraBackup())
            {
                frConfigBackup.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }
        #endregion

        #region Selecionar IDIOMA
        /// <summary>
        /// The language step is marked configured on any close of its dialog.
        /// </summary>
        private void ucBotaoWizard1_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            using (Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma.frSelecionaIdioma frSelecionaIdioma = new Alnolor.MGV7.Formularios.Comuns.SelecionaIdioma.frSelecionaIdioma())
            {
                frSelecionaIdioma.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }
        #endregion

        #region Agendamento
        /// <summary>
        /// The scheduling step is marked configured on any close of its dialog. Errors follow the
        /// same log-then-TrataException path as the scale step.
        /// </summary>
        private void ucBotaoAgendamento_onButtonClick(object sender, EventArgs e)
        {
            if (ValidaConexao() == false)
                return;
            try
            {
                using (Alnolor.MGV7.Formularios.Comuns.Configuracao.frCadAgendamentoCargas frAgCargas = new Alnolor.MGV7.Formularios.Comuns.Configuracao.frCadAgendamentoCargas())
                {
                    frAgCargas.ShowDialog();
                    (sender as ucBotaoWizard).Configurado = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Exception, ex, this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components container, when one exists, before the base form
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

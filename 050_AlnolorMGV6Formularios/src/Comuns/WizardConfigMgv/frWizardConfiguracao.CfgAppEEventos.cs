/*
 * Applies an imported application configuration and handles the configuration wizard's events.
 * AplicaCfgApp copies the background and logo image files from a temporary folder into the
 * imported-files folder and rewrites their paths in the config row. It then loads the settings and
 * their lists from the dataset and saves them through a business object obtained from the
 * transaction facade. Most button handlers check the connection with ValidaConexao, open a modal
 * configuration form, then set Configurado on the clicked wizard button. Closing is gated by
 * PodeFecharTela, which only the finish button sets, and the two password fields share an error
 * provider that typing clears.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Wizard;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Agendamento;
using Alnolor.MGV6.Formularios.Comuns.BackupRestore;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Comuns.ImportacaoDados;
using Alnolor.MGV6.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV6.Formularios.Comuns.SelecionaIdioma;
using Alnolor.MGV6.Formularios.PreConfig;
using Alnolor.MGV6.Negocio.Configuracoes;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Persistencia.Fabricas;

namespace Alnolor.MGV6.Formularios.Comuns.WizardConfigMgv
{
    /// <summary>
    /// Wizard de configuração do MGV 6
    /// </summary>
    public partial class frWizardConfiguracao : frBase
    {
        /// <summary>
        /// Only row 0 of tbCfg is read and written, so tbCfg must hold at least one row. Paths are
        /// built by plain string concatenation, so pastaTemp and pastaArqImportados must end with a
        /// separator. For example, "C:\imp\" plus "fundo.jpg" gives "C:\imp\fundo.jpg".
        /// </summary>
        private static void AplicaCfgApp(TransactionFacade transactionFacade, string pastaTemp, DataSet dsDados, string pastaArqImportados, DataTable tbCfg)
        {
            ConfiguracaoAplicacaoNegocio oConfiguracaoAplicacao = transactionFacade.Fabrica<ConfiguracaoAplicacaoNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            oConfiguracaoAplicacao.ModoWizard = true;
            // NovoRegistro is true exactly when ContaRegistros returns zero.
            oConfiguracaoAplicacao.NovoRegistro = oConfiguracaoAplicacao.ContaRegistros() == 0;

            //planofundo
            String nomeArqPlanoFundo = Path.GetFileName(tbCfg.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString());
            // Both an empty column and DBNull give an empty string through ToString and
            // GetFileName. In that case no copy is made and the column is left unchanged.
            if (nomeArqPlanoFundo.Length > 0)
            {
                // A file with the same name already in the imported folder is kept, not
                // overwritten. File.Copy without the overwrite flag would throw if the target
                // existed.
                if (!File.Exists(pastaArqImportados + nomeArqPlanoFundo))
                    File.Copy(pastaTemp + nomeArqPlanoFundo, pastaArqImportados + nomeArqPlanoFundo);

                //modifica o caminho do arquivo
                tbCfg.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"] = pastaArqImportados + nomeArqPlanoFundo;
            }

            //Logo cliente
            nomeArqPlanoFundo = Path.GetFileName(tbCfg.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString());
            // The same variable is reused for the client logo file name, under the same
            // copy-and-rewrite rule as the background.
            if (nomeArqPlanoFundo.Length > 0)
            {
                if (!File.Exists(pastaArqImportados + nomeArqPlanoFundo))
                    File.Copy(pastaTemp + nomeArqPlanoFundo, pastaArqImportados + nomeArqPlanoFundo);

                //modifica o caminho do arquivo
                tbCfg.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"] = pastaArqImportados + nomeArqPlanoFundo;
            }


            // Each list is loaded from a named table. When a name is missing from dsDados, the
            // DataTableCollection indexer returns null. ListaCadManual and ListaCadArquivoTexto
            // are both built from the same tbCfgOpcoesCadastro table.
            oConfiguracaoAplicacao.AtualizaDados(dsDados.Tables["tbConfiguracao"]);
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCentralizacao = oConfiguracaoAplicacao.RecuperaListaCentralizacao(dsDados.Tables["tbCfgCentralizacao"]);
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = oConfiguracaoAplicacao.RecuperaListaManutencaoArquivo(dsDados.Tables["tbCfgManutencaoArquivo"]);
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = oConfiguracaoAplicacao.RecuperaListaCargaAutomaticaManual(dsDados.Tables["tbCfgEscolhaManualCargaAutomatica"]);
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCadManual = oConfiguracaoAplicacao.RecuperaListaCadManual(dsDados.Tables["tbCfgOpcoesCadastro"]);
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = oConfiguracaoAplicacao.RecuperaListaCadArquivoTexto(dsDados.Tables["tbCfgOpcoesCadastro"]);
            HorariosCargaRemotaNegocio oHorariosCargaRemota = transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(InformacoesMGV.CodigoLojaOuMatriz());
            oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = oHorariosCargaRemota.ConsultaPorCodConfiguracao(dsDados.Tables["tbHorariosCargaRemota"]);

            // tbCfgOpcoesIgnorarArqTexto may be absent from the dataset. In that case null is
            // passed explicitly, so the list is still assigned.
            if (dsDados.Tables.Contains("tbCfgOpcoesIgnorarArqTexto"))
                oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = oConfiguracaoAplicacao.RecuperaListaOpcoesIgnorarArqTexto(dsDados.Tables["tbCfgOpcoesIgnorarArqTexto"]);
            else
                oConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = oConfiguracaoAplicacao.RecuperaListaOpcoesIgnorarArqTexto(null);

            // Salva runs only after every list has been assigned to FConfiguracaoAplicacaoTO.
            oConfiguracaoAplicacao.Salva();
        }

        /// <summary>
        /// PodeFecharTela must be set before Close, otherwise FormClosing cancels the close.
        /// </summary>
        private void wizardControl1_FinishButtonClick(object sender, EventArgs e)
        {
            PodeFecharTela = true;
            Close();
        }
        /// <summary>
        /// Sair does not close the form. It moves to the final page and hides the log link there.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            MudaPage(pagFim, false);
            lnkLogTelaFinal.Visible = false;
        }

        /// <summary>
        /// modificandoCfg is set and the feature list refilled before the page changes. Store
        /// (Loja) wizards resume at the security policy page, and any other type at the hardware
        /// configuration page.
        /// </summary>
        private void btnModificaCfg_Click(object sender, EventArgs e)
        {
            this.modificandoCfg = true;
            PreencheFuncionalidades();
            if (this.tipoWizard == TipoAppEnum.Loja)
                MudaPage(pagPolSeg, false);
            else
                MudaPage(pagConfigHardware, false);

        }
        private void lnkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MudaPage(pagLogExecucao, true);
        }
        /// <summary>
        /// DialogResult is OK whenever the form closes, whichever page it closed from.
        /// </summary>
        private void frWizardConfiguracao_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Seta as mensagens de erro dos campos senha e confirmação de senha
        /// </summary>
        private void MontaErroProvider(string mensagemErroNegocio)
        {
            string msg;

            // A message that converts to a nonzero int is treated as a translation tag and
            // replaced by its translated text. Otherwise the message is shown as given.
            if (mensagemErroNegocio.TryConvert<int>() != 0)
            {
                TraducaoAlnolor trad = TraducaoAlnolor.ObtemInstancia();
                msg = trad.TraduzTag(mensagemErroNegocio);
            }
            else
            {
                msg = mensagemErroNegocio;
            }

            // Both password fields get the same message.
            FProvedorErros.SetError(txtNovaSenha, msg);
            FProvedorErros.SetError(txtConfirmacaoNovaSenha, msg);
        }

        private void txtNovaSenha_TextChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor oTraducao = TraducaoAlnolor.ObtemInstancia();
            UsuarioNegocio oUsuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // The "ADMING" policy is queried again on every keystroke. Its TamanhoMinimo drives
            // both the error text and the length check below.
            PoliticaSegurancaUserTO oPoliticaSegurancaUserTO = oUsuario.ConsultaPoliticasUsuarioLogado("ADMING");
            //quantidade de caracateres da política de usuário para não limpar a mensagem de erro que informar quantidade inválida
            string mensagemErro = FProvedorErros.GetError(txtNovaSenha);
            string mensagemErroFormatado = string.Format(oTraducao.TraduzTag("40993"), oPoliticaSegurancaUserTO.TamanhoMinimo);
            // The length rule applies only while the field shows the exact minimum-length message,
            // built from tag 40993 and TamanhoMinimo. Because the check is strictly greater, a
            // minimum of 6 means six characters keep the error and seven clear it.
            if (mensagemErro == mensagemErroFormatado)
            {
                if (this.txtNovaSenha.Text.Length > oPoliticaSegurancaUserTO.TamanhoMinimo)
                {
                    FProvedorErros.SetError(txtNovaSenha, string.Empty);
                }
            }
            // Otherwise any non-empty text clears whatever error the field is showing.
            else if (!String.IsNullOrEmpty(txtNovaSenha.Text))
            {
                FProvedorErros.SetError(txtNovaSenha, string.Empty);
            }
        }

        private void txtConfirmacaoNovaSenha_TextChanged(object sender, EventArgs e)
        {
            TraducaoAlnolor oTraducao = TraducaoAlnolor.ObtemInstancia();
            UsuarioNegocio oUsuario = new UsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            PoliticaSegurancaUserTO oPoliticaSegurancaUserTO = oUsuario.ConsultaPoliticasUsuarioLogado("ADMING");
            //quantidade de caracateres da política de usuário para não limpar a mensagem de erro que informar quantidade inválida
            string mensagemErro = FProvedorErros.GetError(txtConfirmacaoNovaSenha);
            string mensagemErroFormatado = string.Format(oTraducao.TraduzTag("40993"), oPoliticaSegurancaUserTO.TamanhoMinimo);
            // Same rule as the new-password field: longer than the minimum clears the length
            // error, and any non-empty text clears any other error.
            if (mensagemErro == mensagemErroFormatado)
            {
                if (this.txtConfirmacaoNovaSenha.Text.Length > oPoliticaSegurancaUserTO.TamanhoMinimo)
                {
                    FProvedorErros.SetError(txtConfirmacaoNovaSenha, string.Empty);
                }
            }
            else if (!String.IsNullOrEmpty(txtConfirmacaoNovaSenha.Text))
            {
                FProvedorErros.SetError(txtConfirmacaoNovaSenha, string.Empty);
            }
        }

        /// <summary>
        /// Configurado is set to true once the dialog closes, whatever the user did in it.
        /// </summary>
        private void ucBotaoEtiqueta_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frEtiquetasLoja frCfgEtiquetasLoja = new frEtiquetasLoja())
            {
                frCfgEtiquetasLoja.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }

        private void ucBotaoMonitor_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            using (frConfiguracaoMonitor frCfgMonitor = new frConfiguracaoMonitor())
            {
                frCfgMonitor.ModoWizard = true;
                // If the DataSource is not a List of FuncionalidadesMGVTO, the as cast yields
                // null, and that null is what FuncionalidadeAtiva receives.
                var funcs = this.cklFuncionalidades.DataSource as List<FuncionalidadesMGVTO>;
                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.INTEGRACAO_WHITELABLE, funcs))
                    frCfgMonitor.IntegracaoFenleLorLigada = true;

                frCfgMonitor.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }


        /// <summary>
        /// Every close attempt, including the title-bar button, is cancelled until PodeFecharTela
        /// is true.
        /// </summary>
        private void frWizardConfiguracao_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.PodeFecharTela)
                e.Cancel = true;
        }

        /// <summary>
        /// Método para não aceitar o caracter " "
        /// </summary>
        private void txtNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed space is rejected. A translated warning is shown, and Handled keeps the
            // character out of the text box.
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor oTraducao = TraducaoAlnolor.ObtemInstancia();
                string sMensagem = oTraducao.TraduzTag("115463");
                Mensagem.Exclamacao(this, sMensagem);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Método para não aceitar o caracter " "
        /// </summary>
        private void txtConfirmacaoNovaSenha_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same space rule as the new-password field applies to the confirmation field.
            if (e.KeyChar == char.Parse(" "))
            {
                TraducaoAlnolor oTraducao = TraducaoAlnolor.ObtemInstancia();
                string sMensagem = oTraducao.TraduzTag("115463");
                Mensagem.Exclamacao(this, sMensagem);
                e.Handled = true;
            }
        }

        private void ucBotaoBalanca_onButtonClick(object sender, EventArgs e)
        {

            if (!ValidaConexao())
                return;
            try
            {
                using (frCadBalanca _frCadBalanca = new frCadBalanca())
                {
                    _frCadBalanca.ShowDialog();
                    // Configurado reflects real data: it is true only if at least one scale record
                    // exists after the dialog closes. The store code here comes from
                    // LojaLogada.CodigoInt, not CodigoLojaOuMatriz.
                    using (BalancaNegocio oBalanca = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        (sender as ucBotaoWizard).Configurado = oBalanca.ContaRegistros() != 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the count is logged with this method's name,
                // then passed to TrataException instead of propagating.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }
        private void wizardControl1_HelpButtonClick(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelpInstalacao();
        }

        private void ucBotaoDepto_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            try
            {
                int qtdRegistros = 0;

                // The department business object is created before the dialog opens but queried
                // only after it closes, so the count includes departments created in the dialog.
                // Configurado is true only when at least one department exists.
                using (DepartamentoNegocio depto = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    using (frCadDepartamento _frDepto = new frCadDepartamento())
                    {
                        _frDepto.ShowDialog();
                        qtdRegistros = depto.ContaRegistros();
                        (sender as ucBotaoWizard).Configurado = qtdRegistros > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }


        private void ucBtnBackup_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            // Configurado is set to true once the backup dialog closes, whatever the user did in
            // it.
            using (frConfiguraBackup frCfgBackup = new frConfiguraBackup())
            {
                frCfgBackup.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }


        private void ucBotaoWizard1_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            // Configurado is set to true once the language dialog closes, whatever the user did in
            // it.
            using (frSelecionaIdioma frSelIdioma = new frSelecionaIdioma())
            {
                frSelIdioma.ShowDialog();
                (sender as ucBotaoWizard).Configurado = true;
            }
        }


        private void ucBotaoAgendamento_onButtonClick(object sender, EventArgs e)
        {
            if (!ValidaConexao())
                return;
            try
            {
                // Configurado is set to true once the scheduling dialog closes. Exceptions are
                // logged and handled as in the other try blocks.
                using (frCadAgendamentoCargas _frAgendaCargas = new frCadAgendamentoCargas())
                {
                    _frAgendaCargas.ShowDialog();
                    (sender as ucBotaoWizard).Configurado = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on explicit disposal, not during
            // finalization. The base class is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Handles several actions of the main form: a batch import routine, copying and pasting store
 * data, creating and deleting stores, opening other forms, a periodic status timer and a
 * transmission-rate report. RealizaMacroMT1 loads the application configuration, may let the user
 * pick a folder, checks a signal file, imports, renames the signal file, and then may send
 * reception and load requests that are followed in a status dialog. FdPastaImportacao.SelectedPath
 * is the shared state for that routine: it is read by the import, check and rename helpers.
 * FLojaCopiada is set by CopiarDadosDaLoja and read by ColarDadosParaLoja and ColarDadosNovaLoja,
 * so a copy must come before a paste. InformacoesMGV.LojaLogada is always the paste target.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Negocio.Global;
using Alnolor.MGV7.Formularios.Comuns.Configuracao.Balancas;
using Microsoft.Reporting.WinForms;

namespace MGV7Central
{
    /// <summary>
    /// Formulário principal da camada de apresentação, é o pai dos pais.
    /// </summary>
    public partial class frPrincipal : frBase
    {
        /// <summary>
        /// Realiza Macro MT1
        /// </summary>
        private bool RealizaMacroMT1()
        {
            // Declared outside the try so the finally block can dispose it on every exit. It stays
            // null if the constructor throws, which is why the finally block checks it.
            ConfiguracaoAplicacaoNegocio config = null;
            try
            {
                config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                config.CarregaConfiguracaoAtual();
                // The folder saved in the configuration is preloaded into the folder dialog. The
                // dialog's SelectedPath is then the only place the folder is kept, and every
                // helper called below reads it from there.
                FdPastaImportacao.SelectedPath = config.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;

                // When InibirLocalizacaoArquivos is true the dialog is skipped and the configured
                // folder is used unchanged.
                if (!config.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos)
                {
                    // Cancel ends the routine with false before anything is imported. Any other
                    // dialog result carries on.
                    if (FdPastaImportacao.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                // With the signal-file option on, a missing signal file stops the routine with a
                // warning and false, so nothing is imported.
                if (config.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao)
                {
                    if (!VerificaArquivoSinalizacao())
                    {
                        this.ExibeMensagemPersonalizada(MessageBoxButtonsReduzidoEnum.OK, TraducaoAlnolor.ObtemInstancia().TraduzTag("25500"), TraducaoAlnolor.ObtemInstancia().TraduzTag("25503"),  true);
                        return false;
                    }
                }

                // ImportacaoMacroMT1 catches ImportarException itself and only shows it, so import
                // failures of that type do not stop the rename and transmission steps. Any other
                // exception type reaches the catch block below.
                ImportacaoMacroMT1();

                // The rename runs only after the import has returned, and its boolean result is
                // ignored.
                if(config.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao) RenomeiaArquivoSinalizacao();

                // A reception request is saved first, and its returned code is what the status
                // dialog follows.
                if (config.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados)
                {
                    using (ConfiguracaoComunicacaoNegocio neg = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        int codigoPedido = neg.SalvaPedidoRecepcao("MGV7");
                        using (frConsultarEstadosBalancas frComunicacao = new frConsultarEstadosBalancas(codigoPedido, false))
                        {
                            frComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("25008");
                            DialogResult results = frComunicacao.ShowDialog(this);
                            // An error captured inside the status dialog is rethrown here so it
                            // reaches the outer catch. That catch logs it, shows the generic
                            // message and returns false.
                            if (frComunicacao.FErro != null)
                            {
                                throw frComunicacao.FErro;
                            }
                            // Abort only shows a message; the routine still goes on to the load
                            // step and can return true. OK shows a message form that is given
                            // 10000 as its third argument.
                            if (results == DialogResult.Abort)
                            {
                                this.ExibeMensagemPersonalizada(MessageBoxButtonsReduzidoEnum.OK, TraducaoAlnolor.ObtemInstancia().TraduzTag("25502"), String.Empty, true);
                            }
                            // Chamar para finalizar processo
                            else if (results == DialogResult.OK)
                            {
                                frMensagens form0 = new frMensagens(TraducaoAlnolor.ObtemInstancia().TraduzTag("25002"), String.Empty, 10000);
                                form0.ShowDialog(this);
                            }
                        }
                    }
                }

                // Both conditions must hold: the load type is not NaoRealiza and the remote load
                // is not inhibited. The block after this repeats the reception pattern, but with a
                // load request labelled "MACRO MT1" and a different title tag.
                if (config.FConfiguracaoAplicacaoTO.CargaRemotaBalanca != TipoCargaRemotaEnum.NaoRealiza && !config.FConfiguracaoAplicacaoTO.CargaRemotaInibida)
                {
                    using (ConfiguracaoComunicacaoNegocio neg = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        int codigoPedido = neg.SalvaPedidoCarga("MACRO MT1", false);
                        using (frConsultarEstadosBalancas frComunicacao = new frConsultarEstadosBalancas(codigoPedido, false))
                        {
                            frComunicacao.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("25001");
                            DialogResult results = frComunicacao.ShowDialog(this);
                            if (frComunicacao.FErro != null)
                            {
                                // The same rethrow rule applies here as in the reception block. A
                                // dialog error turns the whole routine into a false result.
                                throw frComunicacao.FErro;
                            }
                            if (results == DialogResult.Abort)
                            {
                                this.ExibeMensagemPersonalizada(MessageBoxButtonsReduzidoEnum.OK, TraducaoAlnolor.ObtemInstancia().TraduzTag("25502"), String.Empty, true);
                            }
                            // Chamar para finalizar processo
                            else if (results == DialogResult.OK)
                            {
                                frMensagens form0 = new frMensagens(TraducaoAlnolor.ObtemInstancia().TraduzTag("25002"), String.Empty, 10000);
                                form0.ShowDialog(this);
                            }
                        }
                    }
                }
                // True is returned even when a status dialog was aborted or the import reported
                // per-entity errors. Only Cancel, a missing signal file or an exception give
                // false.
                return true;
            }
            catch (Exception error)
            {
                // Every exception reaching this point, including errors rethrown from the status
                // dialogs, is logged and shown with the same fixed database-access message.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, error, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                this.ExibeMensagemPersonalizada(MessageBoxButtonsReduzidoEnum.OK, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                return false;
            }
            finally
            {
                // Disposal also runs on the early false returns from the dialog cancel and the
                // signal-file check.
                if (config != null) config.Dispose();
            }

        }

        /// <summary>
        /// Imports from the selected folder with a directory separator appended. For example,
        /// "C:\Imp" becomes "C:\Imp\" on Windows. Per-entity errors are then read from FErros and
        /// shown in a single message form.
        /// </summary>
        private void ImportacaoMacroMT1()
        {
            try
            {
                ImportarArquivo _importacao = new ImportarArquivo();
                _importacao.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                _importacao.RealizaMacroMT1(FdPastaImportacao.SelectedPath + Path.DirectorySeparatorChar, false, InformacoesMGV.LojaLogada, false);
                // Each FErros entry becomes one "Key :Value" line ending in CRLF. Two entries
                // therefore give a two-line message. An empty dictionary shows nothing.
                Dictionary<EntidadeImportacaoEnum, string> dictionary = _importacao.FErros;
                if (dictionary.Keys.Count > 0)
                {
                    string msg = "";
                    foreach (KeyValuePair<EntidadeImportacaoEnum, string> item in dictionary)
                    {
                        msg = msg + item.Key + " :" + item.Value + "\r\n";
                    }
                    frMensagens frMensagens = new frMensagens(msg, TraducaoAlnolor.ObtemInstancia().TraduzTag("25501"), 10000);
                    frMensagens.ShowDialog(this);
                }
            }
            catch(ImportarException ex)
            {
                // The exception message is used as a translation tag, not as display text.
                // Exceptions of any other type are not caught here and propagate to
                // RealizaMacroMT1.
                this.ExibeMensagemPersonalizada(MessageBoxButtonsReduzidoEnum.OK, TraducaoAlnolor.ObtemInstancia().TraduzTag(ex.Message), String.Empty, true);
            }
        }

        /// <summary>
        /// Unlike the import call, this check passes SelectedPath without a trailing separator. It
        /// uses a fresh ImportarArquivo bound to the logged store's numeric code.
        /// </summary>
        private bool VerificaArquivoSinalizacao()
        {
            ImportarArquivo _importacao = new ImportarArquivo();
            _importacao.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
            return _importacao.VerificaArquivoSinalizacao(FdPastaImportacao.SelectedPath, false);
        }

        /// <summary>
        /// Uses the same path form as the check, with no trailing separator. RealizaMacroMT1 calls
        /// it only after the import.
        /// </summary>
        private bool RenomeiaArquivoSinalizacao()
        {
            ImportarArquivo _importacao = new ImportarArquivo();
            _importacao.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
            return _importacao.RenomeiaArquivoSinalizacao(FdPastaImportacao.SelectedPath, false);
        }

        /// <summary>
        /// Abre a tela da Gestão.
        /// </summary>
        private void AbreGestao(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frConsultarDadosGerenciais>();
            }
            catch (Exception ex)
            {
                // Any failure while opening the form is logged with the method name and then
                // passed to TrataException, so it never leaves the event handler.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, PerifericoAtivo: null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Abre a tela Sobre.
        /// </summary>
        private void AbreSobre(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal without an owner, and the using block disposes it when it
                // closes.
                using (frSobre form0 = new frSobre())
                {
                    form0.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, PerifericoAtivo: null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Abre a tela Cadastro de itens
        /// </summary>
        private void AbreCadastro(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadItem>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, PerifericoAtivo: null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// On OK the copied store is taken from frCopiarLoja's static LojaCopiada, which is then
        /// cleared so a later dialog cannot hand back the same value. Any other result sets
        /// FLojaCopiada to null, so cancelling discards an earlier copy.
        /// </summary>
        private void CopiarDadosDaLoja(object sender, System.EventArgs e)
        {
            try
            {
                using (frCopiarLoja frCpLj = new frCopiarLoja())
                {
                    DialogResult result = frCpLj.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.FLojaCopiada = frCopiarLoja.LojaCopiada;
                        frCopiarLoja.LojaCopiada = null;
                    }
                    else this.FLojaCopiada = null;
                }
            }
            catch (System.Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Abre tela Importação de arquivos XML
        /// </summary>
        private void AbreImportacao(object sender, EventArgs e)
        {
            try
            {
                // The form receives this form's FListaLojaBalancas list. The export handler below
                // follows the same pattern.
                using (frImportarArquivo frIPLE = new frImportarArquivo(this.FListaLojaBalancas))
                {
                    frIPLE.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Abre tela Exportação de arquivos XML
        /// </summary>
        private void AbreExportacao(object sender, EventArgs e)
        {
            try
            {
                using (frExportarArquivo frEPLE = new frExportarArquivo(this.FListaLojaBalancas))
                {
                    frEPLE.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Copia a loja atualmente selecionada
        /// </summary>
        /// <param name="sender">objeto interno</param>
        /// <param name="e">evento associado ao evento Copiar</param>
        private void CopiarLoja(object sender, EventArgs e)
        {
            // The menu action only delegates, so both entry points share the same dialog and the
            // same FLojaCopiada handling.
            CopiarDadosDaLoja(sender, e);
        }

        /// <summary>
        /// Cola/cria a loja selecionada
        /// </summary>
        private void ColarDadosParaLoja()
        {
            // Declared outside the try so the finally block can dispose it. It stays null on the
            // two alert paths, where nothing is pasted.
            LojaNegocio neg = null;
            try
            {
                // There are three cases: nothing copied gives an alert; a different source store
                // is pasted into the logged store; the same store gives the alert at the end.
                if (FLojaCopiada == null)
                {
                    string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoTagEnum.MsgNaoExisteLojaParaColar);
                    CustomMessageBox.Alerta(this, msg);
                }
                else if (!InformacoesMGV.LojaLogada.Codigo.Equals(FLojaCopiada.Loja.Codigo))
                {
                    // The wait cursor is reset in the finally block on every path, including
                    // failures.
                    Cursor.Current = Cursors.WaitCursor;

                    neg = new LojaNegocio();
                    // The same dictionary is passed to every ColarDadosLoja call and read
                    // afterwards by TrataMensagemCopiar. Any entry in it makes that method offer
                    // the association details instead of the success message.
                    Dictionary<EntidadeLojaEnum, string> lstLog = new Dictionary<EntidadeLojaEnum, string>();
                    // In all-entities mode every EntidadeLojaEnum value is pasted, with no
                    // per-entity logging, so a failure goes straight to the outer catch. In
                    // selected mode the entity name is logged before the rethrow, and later
                    // entities in CopiaEntidade are not processed.
                    if (FLojaCopiada.TodasEntidades)
                    {
                        foreach (EntidadeLojaEnum item in Enum.GetValues(typeof(EntidadeLojaEnum)))
                            neg.ColarDadosLoja(FLojaCopiada.Loja, InformacoesMGV.LojaLogada, item, lstLog);
                    }
                    else
                    {
                        foreach (EntidadeLojaEnum item in FLojaCopiada.CopiaEntidade)
                        {
                            try
                            {
                                neg.ColarDadosLoja(FLojaCopiada.Loja, InformacoesMGV.LojaLogada, item, lstLog);
                            }
                            catch (Exception ex)
                            {
                                LoggerApp.GeraLog("Erro ao colar dados. Entidade: " + item.ToString() + " - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                                throw ex;
                            }
                        }
                    }

                    // Profile access data is copied only in all-entities mode. In selected mode it
                    // is never copied, whatever the selection.
                    if (FLojaCopiada.TodasEntidades)
                    {
                        try
                        {
                            neg.CopiarDadosAcessoPerfil(FLojaCopiada.Loja, InformacoesMGV.LojaLogada);
                        }
                        catch (Exception ex)
                        {
                            LoggerApp.GeraLog("Erro ao colar dados. CopiarDadosAcessoPerfil - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                            throw ex;
                        }
                    }

                    try
                    {
                        // Must run before FLojaCopiada is cleared below, because its success
                        // message reads FLojaCopiada.Loja.
                        TrataMensagemCopiar(lstLog);
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog("Erro ao colar dados. TrataMensagemCopiar - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                        throw ex;
                    }

                    try
                    {
                        AtualizaArvoreLojas();
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog("Erro ao colar dados. AtualizaArvoreLojas - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                        throw ex;
                    }

                    // FLojaCopiada is cleared only after every earlier step succeeded. After any
                    // exception it stays set, so the user can try the paste again.
                    FLojaCopiada = null;
                    //Necessario regerar associções de todos os dados com as balanças em caso de colar loja.
                    try
                    {
                        // Removal of the current associations runs before AssociaDadosBalancas,
                        // using the pasted store's manual-association setting. Both calls use
                        // NaoAssociar.
                        using (BalancaNegocio bn = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            using (ConfiguracaoAplicacaoNegocio confNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                            {
                                confNegocio.CarregaConfiguracaoAtual();
                                bn.DesassociaDadosBalancas(confNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.NaoAssociar);
                                bn.AssociaDadosBalancas(null, null, null, null, AssociacaoAutomaticaEnum.NaoAssociar);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog("Erro ao colar dados. Associação - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                        throw ex;
                    }
                }
                else
                {
                    CustomMessageBox.Alerta(this, TraducaoTagEnum.MsgNaoPossivelCopiarLojaMesmaLoja);
                }
            }
            catch (Exception ex)
            {
                // Errors from the inner blocks have already been logged once, so they are logged
                // again here before TrataException shows them.
                LoggerApp.GeraLog("Erro ao colar dados: " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                TrataException(ex);
            }
            finally
            {
                // Runs for the alert paths too. There neg is null and only the cursor is reset.
                Cursor.Current = Cursors.Default;
                if (neg != null) neg.Dispose();
            }
        }

        /// <summary>
        /// With entries, asks for confirmation; on OK it builds a title line plus one translated
        /// line per entity key and shows them in a detail form. The dictionary values are not
        /// shown. With no entries it shows the success message, formatted with the source and
        /// target store descriptions.
        /// </summary>
        private void TrataMensagemCopiar(Dictionary<EntidadeLojaEnum, string> lstLog)
        {
            if (lstLog.Count > 0)
            {
                string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoTagEnum.MsgExistemEntidadesComAssociacoes);
                if (DialogResult.OK == CustomMessageBox.Confirmacao(this, msg, MessageBoxButtons.OKCancel))
                {
                    StringBuilder sb = new StringBuilder();
                    string auxMsg = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoTagEnum.TituloEntidadesComAssociacoes);
                    sb.AppendLine(auxMsg);

                    foreach (KeyValuePair<EntidadeLojaEnum, string> log in lstLog)
                    {
                        // The entity's display name comes from the translation tag attribute on
                        // its enum value, not from the logged string.
                        string descEntidade = TraducaoAlnolor.ObtemInstancia().TraduzTag(Enumerador.RecuperaTraducaoTagAttribute(log.Key).Value);
                        sb.AppendLine(descEntidade);
                    }

                    frDetalhesArquivoLog form0 = new frDetalhesArquivoLog(sb);
                    form0.ShowDialog(this);
                }
            }
            else
            {
                string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(TraducaoTagEnum.MsgLojaCopiadaComSucesso);
                CustomMessageBox.Alerta(this, String.Format(msg, FLojaCopiada.Loja.DescricaoTO, InformacoesMGV.LojaLogada.DescricaoTO));
            }
        }

        /// <summary>
        /// Abre a tela de cadastro de contas de email
        /// </summary>
        private void AbreEmail(object sender, EventArgs e)
        {
            ExibirFormulario<frCadContaEmail>();
        }

        /// <summary>
        /// Abre a tela de configuração da aplicação
        /// </summary>
        private void AbreConfiguracao(object sender, EventArgs e)
        {
            ExibirFormulario<frCadConfigurarAplicacao>();
            // The tree data for the selected node is reloaded after ExibirFormulario returns, so
            // configuration changes can show up in the tree.
            AtualizaDadosArvore(trvLojas.SelectedNode);
        }

        private void AbreConfiguracaoSistema(object sender, EventArgs e)
        {
            ExibirFormulario<frCadConfigurarSistema>();
            // The system configuration is reloaded after the form returns.
            CarregaConfiguracaoSistema();
        }
        #region Arvore das lojas

        /// <summary>
        /// Cola/cria uma loja baseada em uma loja existente
        /// </summary>
        /// <param name="sender">objeto interno</param>
        /// <param name="e">evento associado ao evento Colar dados</param>
        private void ColarDadosNovaLoja(object sender, EventArgs e)
        {
            // In global-client mode store creation is blocked with a coded alert, and nothing else
            // runs.
            if (InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }

            using (frCfgLojas frCfgLojas = new frCfgLojas())
            {
                frCfgLojas.OnQuantidadeLojasModificada += EventoVerificaLimitacoesSQLExpress;
                frCfgLojas.AtualizaGridLojas();

                // AdicionaLoja gives the new store. A null result or an empty code means nothing
                // was created, and the method ends without pasting.
                LojaTO loja = frCfgLojas.AdicionaLoja();

                if (loja != null && !String.IsNullOrEmpty(loja.Codigo))
                {
                    // The using statement is the body of this unbraced if. Profile access is
                    // copied into the new store only when a store was copied earlier.
                    if (FLojaCopiada != null)
                    using (LojaNegocio neg = new LojaNegocio())
                    {
                        neg.CopiarDadosAcessoPerfil(FLojaCopiada.Loja, loja);
                    }

                    // The tree must be refreshed before selecting the new node by its code key
                    // under the first root node. The logged store is then switched to the new
                    // store, so ColarDadosParaLoja pastes into it. If nothing was copied, that
                    // call only shows the nothing-to-paste alert.
                    AtualizaArvoreLojas();
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[loja.Codigo];
                    InformacoesMGV.LojaLogada = loja;
                    ColarDadosParaLoja();
                }
            }
        }

        /// <summary>
        /// Cadastro de uma nova loja
        /// </summary>
        /// <param name="sender">objeto interno</param>
        /// <param name="e">evento associado ao evento nova loja</param>
        private void CadastrarNovaLoja(object sender, EventArgs e)
        {
            int qtdeLojas;
            int qtdeMaximaLojasPermitidas;

            // Both counts come back through out parameters. They are used only to build the
            // refusal message.
            if (LojaNegocio.PodeAdicionarNovaLoja(out qtdeLojas, out qtdeMaximaLojasPermitidas))
            {
                AdicionarNovaLoja();
            }
            else
            {
                // The variable named msg becomes the window title and caption becomes the body,
                // following MessageBox.Show(text, caption). The body is filled with the maximum
                // first and the count in use second; for example a maximum of 5 and 5 in use gives
                // "Contratado = 5, Em uso = 5" in the fallback text.
                string msg = TraducaoAlnolor.TraduzTagCache(TraducaoTagEnum.CaptionMsgErroNaoExisteLicencaParaLoja, "Não foram encontradas licenças para ativação de novas lojas, Contratado = {0}, Em uso = {1}XX");
                string caption = TraducaoAlnolor.TraduzTagCache(TraducaoTagEnum.MsgErroNaoExisteLicencaParaLoja, "Não foram encontradas licenças para ativação de novas lojas, Contratado = {0}, Em uso = {1}XX");
                caption = String.Format(caption, qtdeMaximaLojasPermitidas, qtdeLojas);

                MessageBox.Show(caption, msg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Atualiza a arvore das lojas
        /// </summary>
        /// <param name="sender">objeto interno</param>
        /// <param name="e">evento associado ao evento de atualizar a arvore</param>
        private void RecarregarLojas(object sender, EventArgs e)
        {
            AtualizaArvoreLojas();
        }

        /// <summary>
        /// Excluir uma loja
        /// </summary>
        /// <param name="sender">objeto interno</param>
        /// <param name="e">evento associado ao evento de excluir loja</param>
        private void ExcluirLoja(object sender, EventArgs e)
        {
            if (InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }

            // Deletion needs a logged store with a non-empty code, and a Yes answer to the
            // confirmation. The code is converted with Convert.ToInt32, which throws on a
            // non-numeric value.
            if (InformacoesMGV.LojaLogada != null && !String.IsNullOrEmpty(InformacoesMGV.LojaLogada.Codigo))
            {
                DialogResult results = Mensagem.Confirmacao(this, 2);
                if (results == DialogResult.Yes)
                {

                    using (frCfgLojas frCfgLojas = new frCfgLojas())
                    {
                        frCfgLojas.OnQuantidadeLojasModificada += EventoVerificaLimitacoesSQLExpress;
                        frCfgLojas.AtualizaGridLojas();

                        frCfgLojas.ApagaLoja(Convert.ToInt32(InformacoesMGV.LojaLogada.Codigo));

                        AtualizaArvoreLojas();

                        // After the refresh, the remaining store is selected only when exactly one
                        // store node is left under the first root node.
                        if (trvLojas.Nodes[0]?.Nodes?.Count == 1)
                            trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];

                    }
                }
            }
        }

        /// <summary>
        /// Carrega todas as lojas cadastradas no primeiro nó da "àrvore"/ Carrega todas as balanças associadas a uma loja
        /// </summary>
        private void AbreCarga(object sender, EventArgs e)
        {
            // The root level (0) opens the load form for every store with the store and scale
            // list. Any deeper level opens the load-request form instead.
            if (trvLojas.SelectedNode.Level == 0)
            {
                frCargaBalancaLojas form = new frCargaBalancaLojas(FListaLojaBalancas);
                form.ShowDialog(this);
            }
            else
            {
                ExibirFormulario<frSolicitarCargaBalancas>();
            }
        }

        private void ConsultaLog(object sender, EventArgs e)
        {
            TraducaoCampos auxTraducao = Funcoes.CriaCamposTraducaoFormConsultaLog();
            // The log query form is opened modally with translated field captions, no second
            // argument, and the store or head-office code.
            FrConsultaLogAplicacao frConLogAp = new FrConsultaLogAplicacao(auxTraducao, null, InformacoesMGV.CodigoLojaOuMatriz());
            frConLogAp.ShowDialog(this);
        }

        #endregion
        #region Evento timer

        private void timerEstadoLoja_Tick(object sender, System.EventArgs e)
        {
            // A cada 10 execuções, testa se a matriz ou essa loja teve 
            // alguma mudança na configuração de contingência
            if (this.contadorCarregamentoContingencia % 10 == 0)
                CarregaCfgContingencia();
            this.contadorCarregamentoContingencia++;

            // The communication state is refreshed only while the server is not in contingency.
            // The contingency check itself runs on every tick.
            if (!this.ServidorEmContingencia())
                ChamaMetodoExibeEstadoComunicacao();
        }
        #endregion
        private void CarregaTaxaTransmissaoBalanca()
        {
            try
            {
                // The report definition is found relative to the application's base directory.
                string caminhoRelatorio = AppDomain.CurrentDomain.BaseDirectory + "Relatorios\\rptTaxaTransmissaoBalanca.rdlc";

                //Verificar se o nó da balança selecionado é loja principal (saiba se tem Balancas Nos).
                int? IDBalanca = null;
                // Level 2 nodes carry the scale's numeric ID in their Name. At any other level
                // null is passed to SelecionaPorCodigoBalanca.
                if (trvLojas.SelectedNode.Level == 2)
                {
                    IDBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                }

                TaxaTransmissaoBalancaNegocio txTransmBalNeg = new TaxaTransmissaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                IList<TaxaTransmissaoBalancaTO> lstTxTransmBal = txTransmBalNeg.SelecionaPorCodigoBalanca(IDBalanca);
                // The clear button is enabled only when the query returned at least one row.
                if (lstTxTransmBal.Count > 0)
                {
                    btLimparTaxaTransmissao.Enabled = true;
                }
                else
                {
                    btLimparTaxaTransmissao.Enabled = false;
                }

                // The data source name must match the dataset name in the RDLC definition. The
                // collection is cleared first so repeated calls do not pile up data sources.
                ReportDataSource dsTxTransmBal = new ReportDataSource("TaxaTransmissaoBalancaTO", lstTxTransmBal);
                rvTxTransmBal.LocalReport.DataSources.Clear();
                rvTxTransmBal.LocalReport.DataSources.Add(dsTxTransmBal);
                rvTxTransmBal.LocalReport.ReportPath = caminhoRelatorio;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, PerifericoAtivo: null);
                TrataException(ex);
            }
        }
    }

}

/*
 * Handles the store actions of the main form: running the MT1 macro import for one store or every
 * store, copying one store's data and pasting it into another or into a newly created store,
 * creating and deleting stores, and opening the related forms. Most actions read or set the global
 * InformacoesMGV.LojaLogada, which selects the store the business classes work on, so it must be
 * set before those classes are called. FListaLojaBalancas maps tree node names to stores.
 * FLojaCopiada carries a copy from CopiarDadosDaLoja to ColarDadosParaLoja and is cleared once a
 * paste succeeds. FdPastaImportacao holds the folder chosen for the MT1 import and is read by
 * every MT1 helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.Componentes.Logger;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region RealizaMT1
        /// <summary>
        /// Chooses between all stores and one store by the depth of the selected tree node. A level
        /// 0 (root) node runs the macro once per entry of FListaLojaBalancas after a single
        /// confirmation. Any deeper node runs it for the store keyed by that node's Name. A
        /// synchronization request is queued only for a store whose macro returned true.
        /// </summary>
        private void ExecutaMT1(object sender, EventArgs e)
        {
            if (this.trvLojas.SelectedNode.Level == 0)
            {
                // The translated tag 117039 (empty fallback) is formatted with the list of store
                // names, so the user sees which stores will be processed before confirming.
                string msgSimMGVLoja = String.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(117039, ""), MontaListaDeLojas());

                if (Mensagem.Confirmacao(this, msgSimMGVLoja) == DialogResult.Yes)
                {
                    foreach (LojaBalancasTO lojaBalancaTo in this.FListaLojaBalancas.Values)
                    {
                        // Putting the store's description on the folder dialog tells the user
                        // which store the folder is being picked for, since the dialog opens once
                        // per store in this loop.
                        FdPastaImportacao.Description = lojaBalancaTo.Loja.DescricaoTO;
                        // Must be set before RealizaMacroMT1, because the import, signal-file and
                        // scale helpers read InformacoesMGV.LojaLogada. After the loop it is left
                        // pointing at the last store processed.
                        InformacoesMGV.LojaLogada = lojaBalancaTo.Loja;
                        // A false result (folder dialog cancelled, signal file missing, or an
                        // exception) skips the sync request for this store only; the loop goes on
                        // to the next store.
                        if (RealizaMacroMT1()) // Realiza MT1 para cada loja.
                        {
                            using (PedidoDeSincronizacaoController prefilaSinc = new PedidoDeSincronizacaoController())
                            {
                                prefilaSinc.FazPedidoDeSincronizacaoAposMacroMT1(new[] { lojaBalancaTo.Loja });
                            }
                        }
                    }
                }
            }
            else
            {
                // The node's Name is the dictionary key, so a node whose name is not in
                // FListaLojaBalancas makes this lookup throw KeyNotFoundException.
                FdPastaImportacao.Description = this.FListaLojaBalancas[this.trvLojas.SelectedNode.Name].Loja.DescricaoTO;
                InformacoesMGV.LojaLogada = this.FListaLojaBalancas[this.trvLojas.SelectedNode.Name].Loja;

                if (RealizaMacroMT1() && InformacoesMGV.LojaLogada != null)
                {
                    using (PedidoDeSincronizacaoController prefilaSinc = new PedidoDeSincronizacaoController())
                    {
                        prefilaSinc.FazPedidoDeSincronizacaoAposMacroMT1(new[] { InformacoesMGV.LojaLogada });
                    }
                }
            }
        }
        /// <summary>
        /// Runs the MT1 pipeline for the current store in a fixed order: load the application
        /// configuration, pick the folder, check the signal file, import, rename the signal file,
        /// then optionally request data reception and a scale load, each watched in
        /// frConsultarEstadosBalancas. It returns false on cancel, on a missing signal file or on
        /// any exception, and returns true otherwise.
        /// </summary>
        private bool RealizaMacroMT1()
        {
            ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacaoNeg = null;
            try
            {
                ConfiguracaoAplicacaoNeg = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                ConfiguracaoAplicacaoNeg.CarregaConfiguracaoAtual();
                // Preselects the configured import folder. When InibirLocalizacaoArquivos is set,
                // the dialog below is skipped and this configured path is used unchanged.
                FdPastaImportacao.SelectedPath = ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos;

                if (!ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos)
                {
                    if (FdPastaImportacao.ShowDialog(this) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }

                // With CargaRemotaArqSinalizacao enabled, the import does not start unless the
                // signal file is found in the chosen folder. In that case a message (tags
                // 25500/25503) is shown and the method returns false.
                if (ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao && !VerificaArquivoSinalizacao())
                {
                    this.ExibeMensagemPersonalizada(10, TraducaoAlnolor.ObtemInstancia().TraduzTag("25500"), TraducaoAlnolor.ObtemInstancia().TraduzTag("25503"), true);
                    return false;
                }

                // ImportacaoMacroMT1 shows its own entity errors and catches ImportarException, so
                // such errors do not stop the steps below.
                ImportacaoMacroMT1();

                if (ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao)
                {
                    // The signal file is renamed only after the import has run. The bool it
                    // returns is not checked.
                    RenomeiaArquivoSinalizacao();
                }

                if (ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados)
                {
                    using (ConfiguracaoComunicacaoNegocio ConfiguracaoComunicacaoNeg = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        // SalvaPedidoRecepcao returns the code of the stored request, and
                        // frConsultarEstadosBalancas takes that code to follow its progress.
                        int codigoPedido = ConfiguracaoComunicacaoNeg.SalvaPedidoRecepcao("MGV7");
                        using (frConsultarEstadosBalancas frConsulta = new frConsultarEstadosBalancas(codigoPedido, false))
                        {
                            frConsulta.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("25008");
                            DialogResult dlgRetorno = frConsulta.ShowDialog(this);

                            // An error captured by the monitoring form is rethrown so that the
                            // catch below logs it, shows the message and returns false.
                            if (frConsulta.FErro != null)
                            {
                                throw frConsulta.FErro;
                            }
                            else
                            {
                                // Abort shows tag 25502 and OK shows tag 25002 in frMensagens. Any
                                // other dialog result shows nothing and the method goes on.
                                if (dlgRetorno == DialogResult.Abort)
                                {
                                    this.ExibeMensagemPersonalizada(10, TraducaoAlnolor.ObtemInstancia().TraduzTag("25502"), string.Empty, true);
                                }
                                else if (dlgRetorno == DialogResult.OK)
                                {
                                    frMensagens frMsg = new frMensagens(TraducaoAlnolor.ObtemInstancia().TraduzTag("25002"), string.Empty, 10000);
                                    frMsg.ShowDialog(this);
                                }
                            }
                        }
                    }
                }

                // A scale load is requested only when the remote load mode is not NaoRealizar and
                // remote loading is not inhibited. Its dialog results are handled exactly like the
                // reception request above.
                if ((ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.CargaRemotaBalanca != TipoCargaRemotaEnum.NaoRealizar) && !ConfiguracaoAplicacaoNeg.FConfiguracaoAplicacaoTO.CargaRemotaInibida)
                {
                    using (ConfiguracaoComunicacaoNegocio ConfiguracaoComunicacaoNeg = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {

                        int pedidoDeCarga = ConfiguracaoComunicacaoNeg.SalvaPedidoCarga("MACRO MT1", false);

                        using (frConsultarEstadosBalancas frConsulta = new frConsultarEstadosBalancas(pedidoDeCarga, false))
                        {
                            frConsulta.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag("25001");
                            DialogResult dlgRetorno = frConsulta.ShowDialog(this);

                            if (frConsulta.FErro != null)
                            {
                                throw frConsulta.FErro;
                            }
                            else
                            {
                                if (dlgRetorno == DialogResult.Abort)
                                {
                                    this.ExibeMensagemPersonalizada(10, TraducaoAlnolor.ObtemInstancia().TraduzTag("25502"), string.Empty, true);
                                }
                                else if (dlgRetorno == DialogResult.OK)
                                {
                                    frMensagens frMsg = new frMensagens(TraducaoAlnolor.ObtemInstancia().TraduzTag("25002"), string.Empty, 10000);
                                    frMsg.ShowDialog(this);
                                }
                            }
                        }
                    }
                }

                // True is returned even when the import recorded entity errors or the monitoring
                // dialog was aborted.
                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                // The same fixed text is shown whatever the exception type; the real exception is
                // kept only in the log written above.
                this.ExibeMensagemPersonalizada(10, "Não foi possível acessar o banco de dados.", "Mensagem de erro", true);
                return false;
            }
            finally
            {
                // Disposal sits in finally so that the early returns for a cancelled dialog or a
                // missing signal file also release the configuration object.
                if (ConfiguracaoAplicacaoNeg != null) ConfiguracaoAplicacaoNeg.Dispose();
            }
        }
        /// <summary>
        /// Imports the MT1 files from the chosen folder into the current store, with a directory
        /// separator appended to the path. Errors collected in FErros are joined into one text, one
        /// "Entity :message" line per key. For example, two failing entities give two lines ending
        /// in "\r\n". An ImportarException's message is used as a translation tag; other exceptions
        /// reach the caller's catch.
        /// </summary>
        private void ImportacaoMacroMT1()
        {
            try
            {
                ImportarArquivo import = new ImportarArquivo
                {
                    NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt
                };
                import.RealizaMacroMT1(FdPastaImportacao.SelectedPath + Path.DirectorySeparatorChar, false, InformacoesMGV.LojaLogada, false);
                Dictionary<EntidadeImportacaoEnum, string> erros = import.FErros;
                if (erros.Keys.Count > 0)
                {
                    string msgErroImportacao = "";
                    foreach (KeyValuePair<EntidadeImportacaoEnum, string> dadosErro in erros)
                    {
                        msgErroImportacao += dadosErro.Key.ToString() + " :" + dadosErro.Value + "\r\n";
                    }
                    frMensagens frMsg = new frMensagens(msgErroImportacao, TraducaoAlnolor.ObtemInstancia().TraduzTag("25501"), 10000);
                    frMsg.ShowDialog(this);
                }
            }
            catch (ImportarException ex)
            {
                this.ExibeMensagemPersonalizada(10, TraducaoAlnolor.ObtemInstancia().TraduzTag(ex.Message), string.Empty, true);
            }
        }
        /// <summary>
        /// Checks the signal file for the current store in the chosen folder; unlike the import
        /// call, the path is passed without a trailing separator.
        /// </summary>
        private bool VerificaArquivoSinalizacao()
        {
            ImportarArquivo import = new ImportarArquivo
            {
                NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt
            };

            return import.VerificaArquivoSinalizacao(FdPastaImportacao.SelectedPath, false);
        }
        private bool RenomeiaArquivoSinalizacao()
        {
            ImportarArquivo import = new ImportarArquivo
            {
                NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt
            };
            return import.RenomeiaArquivoSinalizacao(FdPastaImportacao.SelectedPath, false);
        }
        #endregion


        /// <summary>
        /// Opens the management data form. Any exception is logged and passed to TrataException
        /// instead of escaping the event handler.
        /// </summary>
        private void AbreGestao(object sender, EventArgs e)
        {
            try
            {
                this.ExibirFormulario<frConsultarDadosGerenciais>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        private void AbreSobre(object sender, EventArgs e)
        {
            try
            {
                using (frSobre sobre = new frSobre())
                {
                    sobre.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        private void AbreCadastro(object sender, EventArgs e)
        {
            try
            {
                this.ExibirFormulario<frCadItem>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Records which store, and which entities, a later paste will copy from. The copy is
        /// refused with a warning (tags 2002521/2002523) when the system configuration says the
        /// database determines file locations. Any dialog result other than OK clears FLojaCopiada,
        /// so cancelling also discards an earlier copy.
        /// </summary>
        private void CopiarDadosDaLoja(object sender, EventArgs e)
        {
            try
            {
                if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                {
                    string msg15mil = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002523);
                    string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002521);
                    MessageBox.Show(msg15mil, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                using (frCopiarLoja frCopiarLoja = new frCopiarLoja())
                {
                    if (frCopiarLoja.ShowDialog() == DialogResult.OK)
                    {
                        FLojaCopiada = frCopiarLoja.LojaCopiada;
                        // The reference is taken over and the form's property cleared before the
                        // using block disposes the form.
                        frCopiarLoja.LojaCopiada = null;
                    }
                    else
                    {
                        FLojaCopiada = null;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }
        /// <summary>
        /// The import and export forms both receive the whole FListaLojaBalancas map, so they can
        /// offer any store, not just the selected one.
        /// </summary>
        private void AbreImportacao(object sender, EventArgs e)
        {
            try
            {
                using (frImportarArquivo frImportar = new frImportarArquivo(FListaLojaBalancas))
                {
                    frImportar.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }
        private void AbreExportacao(object sender, EventArgs e)
        {
            try
            {
                using (frExportarArquivo frExportarArquivo = new frExportarArquivo(FListaLojaBalancas))
                {
                    frExportarArquivo.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void CopiarLoja(object sender, EventArgs e)
        {
            this.CopiarDadosDaLoja(sender, e);
        }

        /// <summary>
        /// Pastes FLojaCopiada into InformacoesMGV.LojaLogada. It stops early when the
        /// file-location block applies, when nothing was copied (tag 118026), or when the source
        /// and target codes match (tag 118025). Each stage after the entity copy logs its own
        /// failure with the stage name and rethrows, and the outer catch logs again and calls
        /// TrataException.
        /// </summary>
        private void ColarDadosParaLoja()
        {
            LojaNegocio neg = null;
            try
            {
                if (ConfiguracaoSistemaNegocio.VerificaSeBancoDeterminouLocalizacaoDosArquivos())
                {
                    string msg15mil = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002523);
                    string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag(2002521);
                    MessageBox.Show(msg15mil, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (this.FLojaCopiada == null)
                {
                    string msg = TraducaoAlnolor.ObtemInstancia().TraduzTag(118026);
                    CustomMessageBox.Alerta(this, msg);
                    return;
                }

                if (InformacoesMGV.LojaLogada.Codigo == this.FLojaCopiada.Loja.Codigo)
                {
                    CustomMessageBox.Alerta(this, 118025);
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;

                    neg = new LojaNegocio();
                    // ColarDadosLoja fills this dictionary, keyed by entity; TrataMensagemCopiar
                    // treats an empty dictionary as "nothing was copied".
                    Dictionary<EntidadeLojaEnum, string> lstLog = new Dictionary<EntidadeLojaEnum, string>();

                    // TodasEntidades copies every value of EntidadeLojaEnum. Otherwise only the
                    // entities listed in CopiaEntidade are copied, each one wrapped so that the
                    // log names the entity that failed.
                    if (this.FLojaCopiada.TodasEntidades)
                    {
                        foreach (EntidadeLojaEnum item in Enum.GetValues(typeof(EntidadeLojaEnum)))
                        {
                            neg.ColarDadosLoja(this.FLojaCopiada.Loja, InformacoesMGV.LojaLogada, item, lstLog);
                        }
                    }
                    else
                    {
                        foreach (EntidadeLojaEnum item in this.FLojaCopiada.CopiaEntidade)
                        {
                            try
                            {
                                neg.ColarDadosLoja(this.FLojaCopiada.Loja, InformacoesMGV.LojaLogada, item, lstLog);
                            }
                            catch (Exception ex)
                            {
                                LoggerApp.GeraLog($"Erro ao colar dados. Entidade: {item.ToString()} - {ex}", CategoriaLogAplicacao.Erro, true, true);
                                throw ex;
                            }
                        }
                    }

                    // Access profile data is copied only together with a full copy, never with a
                    // partial entity selection.
                    if (this.FLojaCopiada.TodasEntidades)
                    {
                        try
                        {
                            neg.CopiarDadosAcessoPerfil(this.FLojaCopiada.Loja, InformacoesMGV.LojaLogada);
                        }
                        catch (Exception ex)
                        {
                            LoggerApp.GeraLog($"Erro ao colar dados. CopiarDadosAcessoPerfil - {ex}", CategoriaLogAplicacao.Erro, true, true);
                            throw ex;
                        }
                    }

                    try
                    {
                        // Must run before FLojaCopiada is cleared below, because its "nothing
                        // copied" branch formats the source store's description from FLojaCopiada.
                        TrataMensagemCopiar(lstLog);
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog($"Erro ao colar dados. TrataMensagemCopiar - {ex}", CategoriaLogAplicacao.Erro, true, true);
                        throw ex;
                    }

                    try
                    {
                        AtualizaArvoreLojas();
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog($"Erro ao colar dados. AtualizaArvoreLojas - {ex}", CategoriaLogAplicacao.Erro, true, true);
                        throw ex;
                    }

                    // Reached only when every stage above succeeded. After an exception the copy
                    // stays set, so the paste can be tried again.
                    this.FLojaCopiada = null;
                    try
                    {
                        using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                            {
                                configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                                // Existing scale associations are removed first, honouring the
                                // manual-association setting, and then rebuilt with
                                // AssociacaoAutomaticaEnum.MGV, so the pasted data is tied to this
                                // store's scales.
                                balancaNegocio.DesassociaDadosBalancas(configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente, AssociacaoAutomaticaEnum.MGV);
                                balancaNegocio.AssociaDadosBalancas();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog($"Erro ao colar dados. Associação - {ex}", CategoriaLogAplicacao.Erro, true, true);
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog($"Erro ao colar dados: {ex}", CategoriaLogAplicacao.Erro, true, true);
                TrataException(ex);
            }
            finally
            {
                // Runs on the early returns as well, so the wait cursor never stays on and the
                // business object is always disposed.
                Cursor.Current = Cursors.Default;
                if (neg != null) neg.Dispose();
            }
        }



        /// <summary>
        /// Reports a paste. With entries, and if the user answers OK to tag 118022, it lists the
        /// translated name of each copied entity under heading 118023; the name comes from the
        /// TraducaoTag attribute of each key, and the dictionary values are not used. With no
        /// entries it shows tag 118024 formatted with the source and target store descriptions.
        /// </summary>
        void TrataMensagemCopiar(Dictionary<EntidadeLojaEnum, string> lstLog)
        {
            if (lstLog.Count > 0)
            {
                string confirma = TraducaoAlnolor.ObtemInstancia().TraduzTag(118022);
                if (DialogResult.OK == CustomMessageBox.Confirmacao(this, confirma, MessageBoxButtons.OKCancel))
                {
                    StringBuilder msg = new StringBuilder();
                    string msgConfEntidadesCopiadas = TraducaoAlnolor.ObtemInstancia().TraduzTag(118023);
                    msg.AppendLine(msgConfEntidadesCopiadas);

                    foreach (var item in lstLog)
                    {
                        string entidade = TraducaoAlnolor.ObtemInstancia().TraduzTag(Enumerador.RecuperaTraducaoTagAttribute(item.Key).Value);
                        msg.AppendLine(entidade);
                    }

                    frDetalhesArquivoLog logDetalhe = new frDetalhesArquivoLog(msg);
                    logDetalhe.ShowDialog(this);
                }
            }
            else
            {
                string msgNadaCopiado = TraducaoAlnolor.ObtemInstancia().TraduzTag(118024);
                CustomMessageBox.Alerta(this, String.Format(msgNadaCopiado, FLojaCopiada.Loja.DescricaoTO, InformacoesMGV.LojaLogada.DescricaoTO));
            }
        }

        void AbreEmail(object sender, EventArgs e)
        {
            this.ExibirFormulario<frCadContaEmail>();
        }

        /// <summary>
        /// The selected tree node is refreshed after ExibirFormulario returns, so it shows any
        /// configuration changes.
        /// </summary>
        void AbreConfiguracao(object sender, EventArgs e)
        {
            this.ExibirFormulario<frCadConfigurarAplicacao>();
            // atualiza os dados da arvore para os itens de configuração de aplicação
            this.AtualizaDadosArvore(trvLojas.SelectedNode);
        }

        void AbreConfiguracaoSistema(object sender, EventArgs e)
        {
            this.ExibirFormulario<frCadConfigurarSistema>();
            // Reloads the system configuration after its form has been shown, so this form uses
            // the new values.
            CarregaConfiguracaoSistema();
        }

        /// <summary>
        /// Creates a store and pastes the current copy into it. This is refused in the MGV Global
        /// client version (tag 114626). The store-count event is wired before AtualizaGridLojas and
        /// AdicionaLoja run, so store additions raise EventoVerificaLimitacoesSQLExpress.
        /// </summary>
        private void ColarDadosNovaLoja(object sender, EventArgs e)
        {
            if (InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }

            using (frCfgLojas frLojas = new frCfgLojas())
            {
                frLojas.OnQuantidadeLojasModificada += EventoVerificaLimitacoesSQLExpress;
                frLojas.AtualizaGridLojas();     // Atualiza grid de loja mediante notificação do evento de loja adicionada/removida
                LojaTO LojaNova = frLojas.AdicionaLoja();
                if (LojaNova != null && (!String.IsNullOrEmpty(LojaNova.Codigo)))
                {
                    // Access profiles are copied only when a copy exists. Without one,
                    // ColarDadosParaLoja below just shows the "nothing copied" alert.
                    if (FLojaCopiada != null)
                    using (LojaNegocio neg = new LojaNegocio())
                    {
                        neg.CopiarDadosAcessoPerfil(FLojaCopiada.Loja, LojaNova);
                    }

                    AtualizaArvoreLojas();
                    // Store nodes under the root are keyed by store code, so the new store's node
                    // is found by LojaNova.Codigo after the tree refresh. LojaLogada is then
                    // switched to it, so the paste targets the new store.
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[LojaNova.Codigo];
                    InformacoesMGV.LojaLogada = LojaNova;
                    ColarDadosParaLoja();
                }
            }

        }

        /// <summary>
        /// PodeAdicionarNovaLoja fills the used and contracted license counts. When no license is
        /// free, both counts go into the message; for example, 5 contracted and 5 in use give
        /// "Contratado = 5, Em uso = 5" in the fallback text.
        /// </summary>
        private void CadastrarNovaLoja(object sender, EventArgs e)
        {
            int QuantidadeContrato, QuantidadeUsada;

            if (LojaNegocio.PodeAdicionarNovaLoja(out QuantidadeUsada, out QuantidadeContrato))
            {
                this.AdicionarNovaLoja();
            }
            else
            {
                string text = Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(2002078, "Não foram encontradas licenças para ativação de novas lojas, Contratado = {0}, Em uso = {1}XX");
                MessageBox.Show(string.Format(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor.TraduzTagCache(2002076, "Não foram encontradas licenças para ativação de novas lojas, Contratado = {0}, Em uso = {1}XX"), QuantidadeContrato, QuantidadeUsada), text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void RecarregarLojas(object sender, EventArgs e)
        {
            AtualizaArvoreLojas();
        }

        /// <summary>
        /// Deletes the current store after confirmation (message 2), and is refused in the MGV
        /// Global client version. Convert.ToInt32 requires a numeric store code; a non-numeric code
        /// throws FormatException here.
        /// </summary>
        private void ExcluirLoja(object sender, EventArgs e)
        {
            if (InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }

            if (InformacoesMGV.LojaLogada != null && !String.IsNullOrEmpty(InformacoesMGV.LojaLogada.Codigo))
                if (Alnolor.MGV7.Comuns.Mensagem.Confirmacao(this, 2) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (Alnolor.MGV7.Formularios.Base.frCfgLojas frLoja = new Alnolor.MGV7.Formularios.Base.frCfgLojas())
                    {
                        frLoja.OnQuantidadeLojasModificada += EventoVerificaLimitacoesSQLExpress;
                        frLoja.AtualizaGridLojas();      // Atualiza grid de loja mediante notificação do evento de loja adicionada/removida
                        frLoja.ApagaLoja(Convert.ToInt32(InformacoesMGV.LojaLogada.Codigo));
                        AtualizaArvoreLojas();
                        //após atualizar lojas e o sistema ficar somente com a matriz, seleciona matriz.
                        if (trvLojas?.Nodes[0]?.Nodes?.Count == 1)
                        {
                            trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];
                        }
                    }
                }
        }


        /// <summary>
        /// With the root node selected, the load form receives every store in FListaLojaBalancas;
        /// with a store node selected, the load request covers only the current store.
        /// </summary>
        private void AbreCarga(object sender, EventArgs e)
        {
            if (this.trvLojas.SelectedNode.Level == 0)
            {
                frCargaBalancaLojas frLojas = new frCargaBalancaLojas(FListaLojaBalancas);
                frLojas.ShowDialog(this);
            }
            else
            {
                this.ExibirFormulario<frSolicitarCargaBalancas>();
            }
        }

        /// <summary>
        /// The log query is limited to the code from InformacoesMGV.CodigoLojaOuMatriz, with field
        /// captions supplied by Funcoes.CriaCamposTraducaoFormConsultaLog.
        /// </summary>
        private void ConsultaLog(object sender, EventArgs e)
        {
            FrConsultaLogAplicacao frConsultaLog = new FrConsultaLogAplicacao(Funcoes.CriaCamposTraducaoFormConsultaLog(), null, InformacoesMGV.CodigoLojaOuMatriz());
            frConsultaLog.ShowDialog(this);
        }
    }
}

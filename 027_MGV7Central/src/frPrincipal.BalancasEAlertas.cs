/*
 * Handles the main form's actions on the store and scale tree (register, edit and delete scales,
 * edit the logged store), opens the synchronization, replication, price history, promotion and
 * chat windows, and drives the alert panels across the form. Each status check (SQL Express load,
 * machine requirements, license validity, promotional prices above regular price, cloud
 * contingency, unread notifications) either shows or hides its own panel; the license and
 * notification checks run from timer ticks. Tree nodes carry numeric codes in their Name, with a
 * scale node's parent being its store node. VerificaLimitacoesSQLExpress stores the active store
 * count in qtdTotalLojas, which later builds the requirements manager, so it should run before
 * requirement checks. Three different alerts share the requirements link, and each one rewires its
 * Click handler when it shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using static IzixAgentMGV7.Services.IzixMessageService;
using Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta;
using Alnolor.MGV7.Formularios.Izix;
using Alnolor.MGV7.Formularios.Historico;
using Alnolor.MGV7.Formularios.Promocao;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Eventos

     

        private void toolBtSincronizacao_Click(object sender, EventArgs e)
        {
            // The same dialog class serves both synchronization and replication; only the enum
            // value passed in differs, and the using block disposes the form once the modal dialog
            // closes.
            using (frSincronizacaoDaLojaPrincipal frSincronizacao = new frSincronizacaoDaLojaPrincipal(TipoDeSincronizacaoEnum.Sincronizacao))
            {
                frSincronizacao.ShowDialog();
            }
        }

        private void toolBtReplicacao_Click(object sender, EventArgs e)
        {
            using (frSincronizacaoDaLojaPrincipal frSincronizacao = new frSincronizacaoDaLojaPrincipal(TipoDeSincronizacaoEnum.Replicacao))
            {
                frSincronizacao.ShowDialog();
            }
        }

        private void cadastrarNovaBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CadastrarNovaBalanca();
        }

        #endregion

        #region Balanca

        /// <summary>
        /// Opens the scale screen in new-record mode and then reloads the whole store tree so that
        /// a newly added scale appears; any failure is logged and handed to TrataException so the
        /// user sees it.
        /// </summary>
        private void CadastrarNovaBalanca()
        {
            try
            {
                this.ExibeBalanca(true);

                this.AtualizaArvoreLojas();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    ex,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null,
                    true,
                    true);

                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Edits one scale in a modal form, but only when DepartamentoCadastrado returns true;
        /// otherwise nothing opens. Balanca_OnSalvar is attached before ShowDialog so a save made
        /// inside the dialog refreshes the tree while the form is still open.
        /// </summary>
        private void EditarBalanca(int codLoja, int codBalanca)
        {
            try
            {
                if (this.DepartamentoCadastrado())
                {
                    using (frCadBalanca frBalanca = new frCadBalanca(codBalanca.ToString()))
                    {
                        frBalanca.OnSalvar += new EventHandler(this.Balanca_OnSalvar);
                        this.FFormularioAtivo = frBalanca;
                        frBalanca.ShowDialog(this);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    e,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null);

                this.TrataException(e);
            }
        }

        /// <summary>
        /// Runs while a scale node is selected, so the selected node's parent is its store node;
        /// only that store's branch is reloaded, then the SQL Express totals are checked again
        /// because the scale count may have changed.
        /// </summary>
        private void Balanca_OnSalvar(object sender, EventArgs e)
        {
            this.AtualizaDadosArvore(this.trvLojas.SelectedNode.Parent);
            this.VerificaLimitacoesSQLExpress();
        }

        /// <summary>
        /// Deletes a scale after the user confirms. The question box defaults to its second button,
        /// so pressing Enter answers No and returns without deleting. When Localiza finds no scale
        /// with that code, the method ends quietly with no change and no message.
        /// </summary>
        private void ExcluirBalanca(int codLoja, int codBalanca)
        {
            try
            {
                string mensagem = TraducaoAlnolor.TraduzTagCache(2, "");
                string titulo = TraducaoAlnolor.TraduzTagCache(4, "");
                DialogResult Resultado = MessageBox.Show(mensagem, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (Resultado != DialogResult.Yes)
                {
                    return;
                }

                using (BalancaNegocio Balanca = new BalancaNegocio(codLoja))
                {
                    // The lookup key must be set before Localiza so that codBalanca is matched
                    // against the scale code column.
                    Balanca.Chave = "BAL_CODIGO";

                    if (Balanca.Localiza(codBalanca, null))
                    {
                        // After the row is deleted the store's scale counter is decremented, the
                        // tree is rebuilt, a process log entry is written for the store and the
                        // SQL Express limits are checked again, in that order.
                        Balanca.Exclui();

                        using (LojaNegocio loja = new LojaNegocio())
                        {
                            loja.DecrementaQuantidadeBalancas(codLoja);
                        }

                        this.AtualizaArvoreLojas();

                        LogAlnolorMessageNegocio
                            .ObtemInstancia(codLoja)
                            .GeraLogProcesso10SemBalanca(
                                EventosLogEnumP10.TipoCentral,
                                RetornoMsgLogEnum.Confirmado,
                                LogAlnolorMessageSituacaoEnum.ProcessadoCentral);

                        EventoVerificaLimitacoesSQLExpress(this, null);
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    e,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null,
                    true,
                    true);

                this.TrataException(e);
            }
        }

        #endregion

        #region Editar Loja

        private void editarBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The store code comes from the parent node's Name and the scale code from the
            // selected node's Name; Convert.ToInt32 throws FormatException on a non-numeric Name,
            // and these conversions run outside EditarBalanca's try block.
            int codLoja = Convert.ToInt32(this.trvLojas.SelectedNode.Parent.Name);
            int codBalanca = Convert.ToInt32(this.trvLojas.SelectedNode.Name);
            this.EditarBalanca(codLoja, codBalanca);
        }

        private void excluirBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int codLoja = Convert.ToInt32(this.trvLojas.SelectedNode.Parent.Name);
            int codBalanca = Convert.ToInt32(this.trvLojas.SelectedNode.Name);
            this.ExcluirBalanca(codLoja, codBalanca);
        }

        private void editarDadosDaLojaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.EditarLoja();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    ex,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null);

                this.TrataException(ex);
            }
        }

        /// <summary>
        /// PodeAdicionarNovaLoja fills the active store count and the allowed limit, but only its
        /// boolean result is used here, to tell the detail form whether adding a store is allowed.
        /// </summary>
        private void EditarLoja()
        {
            int qtdLojasAtivas;
            int limiteLojasPermitidas;
            bool podeAdicionarNovaLoja = LojaNegocio.PodeAdicionarNovaLoja(out qtdLojasAtivas, out limiteLojasPermitidas);

            using (frCfgLojasDetalhe frLojaDetalhe = new frCfgLojasDetalhe(podeAdicionarNovaLoja))
            {
                // This ShowDialog overload receives the logged store and returns the edited store;
                // the returned value is used only when the dialog closes with OK.
                LojaTO lojaAtualizada = frLojaDetalhe.ShowDialog(InformacoesMGV.LojaLogada);
                
                if (frLojaDetalhe.DialogResult == DialogResult.OK)
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.SalvaLojaAtualizada(lojaAtualizada);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this.AtualizaArvoreLojas();

                        // Rebuilding the tree loses the selection; with no logged store the root
                        // node is selected, otherwise the root's child whose key matches the
                        // logged store's Codigo.
                        if (InformacoesMGV.LojaLogada == null)
                        {
                            this.trvLojas.SelectedNode = this.trvLojas.Nodes[0];
                        }
                        else
                        {
                            this.trvLojas.SelectedNode = this.trvLojas.Nodes[0].Nodes[InformacoesMGV.LojaLogada.Codigo];
                        }
                    }
                }
            }
        }

        private void SalvaLojaAtualizada(LojaTO lojaAtualizada)
        {
            LojaNegocio.AtualizaLoja(lojaAtualizada);
        }

        #endregion

        /// <summary>
        /// The label shows only the message, while the tooltip shows the message and the extra text
        /// on two lines, joined by a newline.
        /// </summary>
        private void ExibeAlertaSQLExpress(string mensagem, string toolTip)
        {
            this.lblAlertaSQLExpress.Text = mensagem;
            this.toolTipPrincipal.SetToolTip(this.lblAlertaSQLExpress, $"{mensagem}\n{toolTip}");
            this.pnlAlertaSQLExpress.Visible = true;
        }

        private void OcultaAlertaSQLExpress()
        {
            this.pnlAlertaSQLExpress.Visible = false;
        }

        private void ExibeAlertaLicencaExpirada(string mensagem, string toolTip)
        {
            this.lblAlertaLicencaExpirada.Text = mensagem;
            this.toolTipPrincipal.SetToolTip(this.lblAlertaLicencaExpirada, $"{mensagem}\n{toolTip}");
            this.pnlAlertaLicencaExpirada.Visible = true;
        }

        private void OcultaAlertaLicencaExpirada()
        {
            this.pnlAlertaLicencaExpirada.Visible = false;
        }

        /// <summary>
        /// The link is shared with the invalid-items alert and the contingency alert. Both possible
        /// handlers are removed before this one is added, so a click opens the requirements
        /// checklist only, and repeated calls never stack handlers, since removing a handler that
        /// is not attached has no effect.
        /// </summary>
        private void ExibeAlertaRequisitosDiversos(string mensagem, string toolTip)
        {
            this.lnkAlertaRequisitosDiversos.Text = mensagem;
            this.toolTipPrincipal.SetToolTip(this.lnkAlertaRequisitosDiversos, $"{mensagem}\n{toolTip}");
            this.lnkAlertaRequisitosDiversos.Click -= new System.EventHandler(this.ItensAlerta_Click);
            this.lnkAlertaRequisitosDiversos.Click -= new System.EventHandler(this.lnkAlertaRequisitosDiversos_Click);
            this.lnkAlertaRequisitosDiversos.Click += new System.EventHandler(this.lnkAlertaRequisitosDiversos_Click);
            this.pnlAlertaRequisitosDiversos.Visible = true;
        }

        private void OcultaAlertaRequisitosDiversos()
        {
            this.pnlAlertaRequisitosDiversos.Visible = false;
        }

        private void ExibePainelNotificacoesAlerta()
        {
            this.pnlNotificoesDeAlerta.Visible = true;
        }

        private void OcultaPainelNotificacoesAlerta()
        {
            this.pnlNotificoesDeAlerta.Visible = false;
        }

        /// <summary>
        /// Recounts the active scales of every store and writes that count back to the store
        /// record. Each store has its own try block, so one store with a failing database is logged
        /// and skipped while the rest are still updated.
        /// </summary>
        private void AtualizaQuantidadeLojas()
        {
            List<LojaTO> lista = LojaNegocio.RetornaListaLojas(false);

            foreach (LojaTO lojaTO in lista)
            {
                try
                {
                    // The conditions short-circuit from left to right, so the connection test runs
                    // only for active stores and the scale query only when the connection works
                    // and the store code is positive.
                    if (lojaTO.Ativo == true &&
                        Validador.ValidaConexao(false, lojaTO.StringConexaoSenhaDesmascarada) &&
                        lojaTO.CodigoInt > 0)
                    {
                        using (BalancaNegocio balancaNegocio = new BalancaNegocio(lojaTO.CodigoInt))
                        {
                            int qtdBalancas = balancaNegocio.QuantidadeBalancasAtivas();

                            using (LojaNegocio lojaNegocio = new LojaNegocio())
                            {
                                lojaNegocio.AtualizaQtdeBalancasLoja(lojaTO.CodigoInt, qtdBalancas);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(
                        CategoriaLogAplicacao.ERRO,
                        ex,
                        this.GetType().ToString(),
                        MethodBase.GetCurrentMethod().Name,
                        InformacoesMGV.CodigoUsuarioCorrente,
                        null);
                }
            }
        }

        /// <summary>
        /// Does nothing when the store database is not SQL Express. Otherwise it reads the total
        /// scale count and the active store count, keeping the latter in qtdTotalLojas for the
        /// requirements manager.
        /// </summary>
        private void VerificaLimitacoesSQLExpress()
        {
            int qtdBalancas = 0;

            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                if (lojaNegocio.BancoLojaEhSQLExpress() == false)
                {
                    return;
                }

                qtdBalancas = lojaNegocio.QuantidadeTotalDeBalancas();
                this.qtdTotalLojas = lojaNegocio.QuantidadeTotalDeLojasAtivas();
            }

            // Limits are strict: 301 scales with 10 stores raises the alert, while exactly 300
            // scales with 30 stores hides it. The same 300 and 30 are filled into the message
            // beside the current totals.
            if (qtdBalancas > 300 || this.qtdTotalLojas > 30)
            {

                string msgSQLExpress = TraducaoAlnolor.TraduzTagCache(2002066, "Total atual de balanças são {0}, máximo recomendado são {1}\nTotal atual de lojas são {2}, máximo recomendado são {3}XX");
                msgSQLExpress = string.Format(msgSQLExpress, qtdBalancas, 300, this.qtdTotalLojas, 30);
                // Translated text may hold a literal backslash followed by n; it is replaced with
                // a real line break so the tooltip splits into two lines.
                msgSQLExpress = msgSQLExpress.Replace(@"\n", "\n");

                string tooTipSQLExpress = TraducaoAlnolor.TraduzTagCache(2002065, "RISCO DE QUEDA DE DESEMPENHO: Devido sua quantidade de lojas/balanças cadastradas sugerimos a migração do SQL Express para uma versão superior.XX");
                // The risk text goes into the label position and the formatted totals into the
                // tooltip position, so the label shows the risk text and the tooltip shows the
                // risk text followed by the totals.
                this.ExibeAlertaSQLExpress(tooTipSQLExpress, msgSQLExpress);
                return;
            }

            this.OcultaAlertaSQLExpress();
        }

        /// <summary>
        /// A new manager is built on each call from the current qtdTotalLojas, so its result
        /// depends on the last store count read by VerificaLimitacoesSQLExpress.
        /// </summary>
        private void VerificaRequisitosDiversos()
        {
            this.gerenciadorRequisitos = new MGV7Central.VerificacaoRequisitos.GerenciadorRequisitos(this.qtdTotalLojas);
            this.gerenciadorRequisitos.VerificaTodosRequisitos();

            if (this.gerenciadorRequisitos.AlgumRequisitoNaoAtendido())
            {
                string mensagem = TraducaoAlnolor.TraduzTagCache(130568, "Sua máquina não esta atendendo aos requisitos mínimos especificados.XX");
                string toolTip = TraducaoAlnolor.TraduzTagCache(130569, "Clique aqui para mais informações.XX");
                this.ExibeAlertaRequisitosDiversos(mensagem, toolTip);
                return;
            }

            this.OcultaAlertaRequisitosDiversos();
        }

        private bool LicencaValida()
        {
            return Licenciamento.GetLicenciamento().ValidaLicenca().LicencaValida;
        }

        /// <summary>
        /// An invalid license shows the alert and disables the main menus, the store tab and the
        /// toolbar buttons; a valid one hides the alert and enables them again, so the form
        /// recovers once the license becomes valid.
        /// </summary>
        private void AtualizaInformacoesLicenca()
        {
            if (!this.LicencaValida())
            {
                string licencaExpirada = TraducaoAlnolor.TraduzTagCache(130552, "Sua licença não é válida. A principais funções do MGV estão desabilitadas!XX");
                string licencaExpiradaInformacoes = TraducaoAlnolor.TraduzTagCache(130553, "Verifique sua licença, nestas condições, operações vitais, como carga de balanças ou importação de arquivos deixam de funcionar até sua regularização.XX");
                this.ExibeAlertaLicencaExpirada(licencaExpirada, licencaExpiradaInformacoes);
                this.HabilitarFuncoesPrincipais(false);
                return;
            }

            this.OcultaAlertaLicencaExpirada();
            this.HabilitarFuncoesPrincipais(true);
        }

        private void HabilitarFuncoesPrincipais(bool habilitar)
        {
            this.arquivoXXToolStripMenuItem.Enabled = habilitar;
            this.miEditar.Enabled = habilitar;
            this.operaçõesXXToolStripMenuItem.Enabled = habilitar;
            this.configuraçõesXXToolStripMenuItem.Enabled = habilitar;
            this.toolStripMenuItemUsuario.Enabled = habilitar;
            this.tabCtrLoja.Enabled = habilitar;
            this.toolCadastro.Enabled = habilitar;
            this.cargaXXToolStripMenuItem.Enabled = habilitar;
            this.importaçãoXXToolStripMenuItem.Enabled = habilitar;
            this.exportaçãoXXToolStripMenuItem.Enabled = habilitar;
            this.toolBtImportacao.Enabled = habilitar;
            this.toolBtExportacao.Enabled = habilitar;
            this.toolBtCarga.Enabled = habilitar;
        }

        /// <summary>
        /// The timer is stopped during the check so no further tick starts while one is running,
        /// and restarted in finally so checking continues even when the license query throws; the
        /// interval is counted again from the end of each check.
        /// </summary>
        private void timerVerificaLicenca_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerVerificaLicenca.Stop();
                this.AtualizaInformacoesLicenca();
            }
            finally
            {
                this.timerVerificaLicenca.Start();
            }            
        }

        private void atualizarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no node selected there is nothing to reload; otherwise only the scales of the
            // selected node are listed again.
            if (this.trvLojas.SelectedNode == null) return;

            TreeNode treeNodeSelecionado = this.trvLojas.SelectedNode;

            this.ListaBalancasLojaEspecifica(treeNodeSelecionado);
        }

        private void frPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        /// <summary>
        /// Builds a new requirements manager, checks every requirement again and passes that
        /// manager to the checklist form, so the form always shows fresh results instead of ones
        /// cached by an earlier check.
        /// </summary>
        private void ExibeCheckListRequisitos()
        {
            this.gerenciadorRequisitos = new MGV7Central.VerificacaoRequisitos.GerenciadorRequisitos(this.qtdTotalLojas);
            this.gerenciadorRequisitos.VerificaTodosRequisitos();
            using (MGV7Central.VerificacaoRequisitos.frRequisitos frReq = new MGV7Central.VerificacaoRequisitos.frRequisitos(this.gerenciadorRequisitos))
            {
                frReq.ShowDialog();
            }
        }

        private void lnkAlertaRequisitosDiversos_Click(object sender, EventArgs e)
        {
            this.ExibeCheckListRequisitos();
        }

        private void toolStripMenuItemRequisitos_Click(object sender, EventArgs e)
        {
            // The existing manager is reset first; ExibeCheckListRequisitos then replaces it with
            // a newly checked one.
            this.gerenciadorRequisitos.ResetaVerificacao();
            this.ExibeCheckListRequisitos();
        }

        private void contextMenuRaiz_Opening(object sender, CancelEventArgs e)
        {
            // Permission is read each time the root menu opens, so a change in the user's access
            // takes effect without reloading the form.
            this.cadastrarNovaLojaXXToolStripMenuItem.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.btCadastrarNovaLoja);
        }

        /// <summary>
        /// Raises an alert when the logged store has items whose promotional price is greater than
        /// their regular price. No query runs when no store is logged in (code 0), and items are
        /// counted only when VerificaTrePrecosAtivo returns false.
        /// </summary>
        private void ErroItensInvalidos()
        {
            try
            {
                bool temItens = false;

                if (InformacoesMGV.CodigoLojaLogada != 0)
                {
                    using (ConfiguracaoAplicacaoNegocio Config = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaLogada))
                    {
                        if (!Config.VerificaTrePrecosAtivo())
                        {
                            using (ItemNegocio Itens = new ItemNegocio(InformacoesMGV.CodigoLojaLogada))
                            {
                                temItens = (Itens.ItensComPrecoPromocionalMaiorQuePreco().Count > 0);
                            }
                        }
                    }

                    // This reuses the requirements panel and link; when no items are found the
                    // panel is hidden, which also hides any requirements alert shown there before.
                    if (temItens)
                    {
                        this.lnkAlertaRequisitosDiversos.Text = TraducaoAlnolor.TraduzTagCache(123032, "");
                        this.toolTipPrincipal.SetToolTip(this.lnkAlertaRequisitosDiversos, TraducaoAlnolor.TraduzTagCache(123033, ""));
                        this.pnlAlertaRequisitosDiversos.Visible = true;
                        // The click handlers are swapped in the reverse order of
                        // ExibeAlertaRequisitosDiversos, so the shared link opens the item alert
                        // window instead of the checklist.
                        this.lnkAlertaRequisitosDiversos.Click -= new System.EventHandler(this.lnkAlertaRequisitosDiversos_Click);
                        this.lnkAlertaRequisitosDiversos.Click -= new System.EventHandler(this.ItensAlerta_Click);
                        this.lnkAlertaRequisitosDiversos.Click += new System.EventHandler(this.ItensAlerta_Click);
                    }
                    else
                    {
                        this.pnlAlertaRequisitosDiversos.Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    e,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null,
                    true,
                    true);
            }
        }

        private void ItensAlerta_Click(object sender, EventArgs e)
        {
            using (frAlertaItens Alerta = new frAlertaItens())
            {
                Alerta.ShowDialog();
            }
        }

        private void operaçõesXXToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the current system configuration and shows an alert in the shared requirements
        /// panel only when contingency is enabled and its mode converts to MGVCloud. The same
        /// translated text fills both the message and the tooltip. The await sits inside the using,
        /// so the configuration object is disposed only after the delay and the alert.
        /// </summary>
        private async void VerificaContingenciaMGVCloudAtiva()
        {
            using (ConfiguracaoSistemaNegocio configSistema = new ConfiguracaoSistemaNegocio())
            {
                configSistema.CarregaConfiguracaoAtual();
                bool contigenciaAtivada = configSistema.ContigenciaAtivada;
                EnumContingenciaModo modoContigencia = (EnumContingenciaModo)Convert.ToInt32(configSistema.ContigenciaModo);
                if (contigenciaAtivada && modoContigencia == EnumContingenciaModo.MGVCloud)
                {
                    // After the one-second delay the code resumes on the captured synchronization
                    // context, which is the UI thread when the call starts from the form.
                    await Task.Delay(1000);
                    ExibeAlertaRequisitosDiversos(TraducaoAlnolor.TraduzTagCache(2002423, "MVG7 Contigencia em Modo InoperanteXX"), TraducaoAlnolor.TraduzTagCache(2002423, "MVG7 Contigencia em Modo InoperanteXX"));
                    
                }
            }
        }

        /// <summary>
        /// Hides the notification panel when the user lacks read permission or nothing is unread.
        /// Otherwise the click handler is removed and re-added so repeated ticks keep exactly one
        /// subscription, and the panel is shown.
        /// </summary>
        private void timerVeriificacaoNotificacaoPendente_Tick(object sender, EventArgs e)
        {
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.notificacoesAlertaLer))
            {
                this.OcultaPainelNotificacoesAlerta();
                return;
            }

            using (NotificacaoAlertaNegocio notificacaoNegocio = new NotificacaoAlertaNegocio())
            {
                if (!notificacaoNegocio.VerificaExistenciaDeNotificacaoNaoLida())
                {
                    this.OcultaPainelNotificacoesAlerta();
                    return;
                }
                this.lnkNotificacaoPendente.Click -= new System.EventHandler(this.lnkNotificacaoPendente_Click);
                this.lnkNotificacaoPendente.Click += new System.EventHandler(this.lnkNotificacaoPendente_Click);
                this.ExibePainelNotificacoesAlerta();
            }
        }

        private void lnkNotificacaoPendente_Click(object sender, EventArgs e)
        {
            using (frListagemNotificacaoAlerta frListagemNotificacaoAlerta = new frListagemNotificacaoAlerta())
            {
                frListagemNotificacaoAlerta.ShowDialog();
            }
        }

        #region Eventos toolbar Izix

        /// <summary>
        /// Starts the chat only when no chat thread exists or the previous one has ended, so
        /// clicking again while the chat is open does nothing. The UI synchronization context is
        /// saved in a field before the thread starts.
        /// </summary>
        private void toolBtIzix_Click(object sender, EventArgs e)
        {          
            if (chatThread == null || !chatThread.IsAlive)
            {
                this._chatSynchronizationContext = SynchronizationContext.Current;
                // The chat window runs its own message loop through Application.Run on a separate
                // thread, independent of the main form's loop; Windows Forms needs that thread to
                // be STA, so the apartment state is set before Start.
                chatThread = new Thread(() =>
                {
                    Application.Run(new frIzixChat());
                });

                chatThread.SetApartmentState(ApartmentState.STA);
                chatThread.Start();
            }
        }

        private void FormIzixChat_OnIniciarNovaConversa(object sender, EventArgs e)
        {

        }

        private void FormIzixChat_OnPromptUser(object sender, string prompt)
        {

        }        

        private void FormIzixChat_OnAvaliacaoUser(object sender, string idMensagem, bool? avaliacao, string rotulos, string motivo, string feedback)
        {

        }

        private void FormIzixChat_OnMostrarFonteResposta(object sender, string idMensagem, string rotulos)
        {

        }

        #endregion

        /// <summary>
        /// Price history and smart promotions both open as modal dialogs; their errors are logged
        /// and not shown to the user.
        /// </summary>
        private void toolConfPrecos_Click(object sender, EventArgs e)
        {
            try
            {
                using (frHistPrecos frPrecos = new frHistPrecos())
                {
                    frPrecos.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    Ex,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null,
                    true,
                    true);
            }
        }

        private void toolConfPromocoes_Click(object sender, EventArgs e)
        {
            try
            {
                using (frPromocoesInteligentes frPromo = new frPromocoesInteligentes())
                {
                    frPromo.ShowDialog();
                }
            }
            catch (Exception Ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.ERRO,
                    Ex,
                    this.GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente,
                    null,
                    true,
                    true);
            }
        }

        /// <summary>
        /// When disposing is true the container that holds the designer's components is disposed
        /// before the base form releases its own resources; the finalizer path (disposing false)
        /// skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Manages the scales and store shown in the main form's store tree and the status alert panels
 * above it. Tree node names carry numeric codes: a scale node's name is its scale code and its
 * parent's name is the store code. Edits and deletions go through the business classes, rebuild
 * the tree and then re-check the SQL Express limits. The alert checks share form state:
 * VerificaLimitacoesSQLExpress refreshes the qtdTotalLojas field that later builds each
 * GerenciadorRequisitos, and the requirements link is reused by the invalid-items alert, which
 * swaps its click handler. Timers re-validate the license and poll for unread notifications.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Microsoft.Web.WebView2.WinForms;
using Alnolor.MGV7.Negocio.Importacao.Draft;
using Alnolor.MGV7.Negocio.Importacao.Forcarga;
using Alnolor.MGV7.Wizard.Comuns;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.FrAlertaEbalanca;
using Alnolor.MGV7.Negocio.Importacao.Cliente;
using Alnolor.MGV7.Formularios.Recomendacoes;
using System.Threading.Tasks;
using Alnolor.MGV7.Formularios.Comuns.Processo;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Negocio.Delegates;
using System.Reflection;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.PriceCloud.Enums;
using TPCloud = Alnolor.MGV7.Negocio.PriceCloud;
using Alnolor.MGV7.Negocio.Persistencia.Item;
using LmpComun = talnevan.lmp.comuns;
using LmpTO = talnevan.lmp.comuns.TOs;
using System.Collections.Generic;
using MGV7Central.VerificacaoRequisitos;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Frame Methods
        #region Balanca
        /// <summary>
        /// Opens the scale dialog only when DepartamentoCadastrado returns true; otherwise nothing
        /// happens. The dialog is registered as the active form before it is shown modally, and any
        /// exception is logged and then passed to TrataException.
        /// </summary>
        private void EditarBalanca(int codLoja, int codBalanca)
        {
            try
            {
                bool departamentoCadastrado = DepartamentoCadastrado();
                if (departamentoCadastrado)
                {
                    using (frCadBalanca frCadBalanca = new frCadBalanca(codBalanca.ToString()))
                    {
                        // Subscribed before ShowDialog so every save made inside the dialog
                        // refreshes the tree while it is still open.
                        frCadBalanca.OnSalvar += new EventHandler(Balanca_OnSalvar);

                        this.FFormularioAtivo = frCadBalanca;
                        frCadBalanca.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro_Geral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void Balanca_OnSalvar(object sender, EventArgs e)
        {
            // Assumes the selected node is a scale node, so its Parent is the store node whose
            // branch gets reloaded.
            this.AtualizaDadosArvore(trvLojas.SelectedNode.Parent);
            //Nova verificação do sqlexpress
            VerificaLimitacoesSQLExpress();
        }

        /// <summary>
        /// Asks for confirmation with "No" as the default button. Nothing happens if the user
        /// declines or if no scale with this code is found for the store. On success it deletes the
        /// scale, decrements the store's scale count, rebuilds the tree, writes a process log entry
        /// marked as a manual deletion and re-checks the SQL Express limits.
        /// </summary>
        private void ExcluirBalanca(int codLoja, int codBalanca)
        {
            try
            {
                string trMensagem = TraducaoAlnolor.TraduzTagCache(2, "");
                string trMensagemTitulo = TraducaoAlnolor.TraduzTagCache(4, "");
                DialogResult dr = MessageBox.Show(trMensagem, trMensagemTitulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    using (BalancaNegocio dao = new BalancaNegocio(codLoja))
                    {
                        // The key column must be set before Localiza so the lookup matches
                        // codBalanca against BAL_CODIGO.
                        dao.Chave = "BAL_CODIGO";
                        bool localizao = dao.Localiza(codBalanca);
                        if (localizao)
                        {
                            dao.Exclui();

                            using (LojaNegocio negocio = new LojaNegocio())
                            {
                                // Keeps the store's stored scale count in step with the deletion;
                                // AtualizaQuantidadeLojas can later recount it from the active
                                // scales.
                                negocio.DecrementaQuantidadeBalancas(codLoja);
                            }

                            AtualizaArvoreLojas();

                            LogAlnolorMessageNegocio.ObtemInstancia(codLoja).GeraLogProcesso10SemBalanca(EventosLogEnumP10.ExcluidaComSucesso, RetornoMsgLogEnum.Retorno, LogAlnolorMessageNegocio.SituacaoEnum.ExclusaoManual);

                            EventoVerificaLimitacoesSQLExpress(this, null); //Nova verificação do sqlexpress
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro_Geral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void editarBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The store code comes from the parent node's Name and the scale code from the
            // selected node's Name; a non-numeric name throws here, before EditarBalanca's try
            // block runs.
            int codLoja = Convert.ToInt32(trvLojas.SelectedNode.Parent.Name);
            int codBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);

            EditarBalanca(codLoja, codBalanca);
        }

        private void excluirBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int codLoja = Convert.ToInt32(trvLojas.SelectedNode.Parent.Name);
            int codBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);

            ExcluirBalanca(codLoja, codBalanca);
        }

        #endregion

        #region Lojas

        private void editarDadosDaLojaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                EditarLoja();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro_Geral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }

        }
        
        /// <summary>
        /// Tells the dialog whether a new partner store can still be added, shows it for the logged
        /// store and saves only when it closes with OK. The result is cast with "as", so anything
        /// that is not a LojaTO reaches SalvaLojaAtualizada as null.
        /// </summary>
        private void EditarLoja()
        {
            LojaTO lojaTO;

            int parceiroPermitidos;
            int parceiroUsados;
            bool possuiParceiroDisponivel = LojaNegocio.PodeAdicionarNovaLoja(out parceiroPermitidos, out parceiroUsados);

            using (frCfgLojasDetalhe frCfgLojasDetalhe = new frCfgLojasDetalhe(possuiParceiroDisponivel)) 
            {
                lojaTO = frCfgLojasDetalhe.ShowDialog(InformacoesMGV.LojaLogada) as LojaTO;

                if (frCfgLojasDetalhe.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The finally block restores the cursor and rebuilds the tree even when
                        // saving throws. The exception still propagates to the caller's catch.
                        this.Cursor = Cursors.WaitCursor;
                        SalvaLojaAtualizada(lojaTO);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        AtualizaArvoreLojas();

                        // Reselects the root when no store is logged in; otherwise selects the
                        // root child whose key is the store code. If no child has that key, the
                        // lookup yields null and nothing is selected.
                        if (InformacoesMGV.LojaLogada == null)
                            trvLojas.SelectedNode = trvLojas.Nodes[0];
                        else
                            trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[InformacoesMGV.LojaLogada.Codigo];
                    }
                }
            }
        }

        private void SalvaLojaAtualizada(LojaTO lojaAtualizada)
        {
            LojaNegocio.AtualizaLoja(lojaAtualizada);
        }

        #endregion

        #region Labels
        /// <summary>
        /// Each Exibe method sets the label text and a tooltip made of the message, a newline and
        /// the detail text, then shows the panel. The matching Oculta method only hides the panel
        /// and leaves the old text in place.
        /// </summary>
        private void ExibeAlertaSQLExpress(string mensagem, string toolTip)
        {
            lblAlertaSQLExpress.Text = mensagem;
            toolTipPrincipal.SetToolTip(lblAlertaSQLExpress, mensagem + "\n" + toolTip);

            pnlAlertaSQLExpress.Visible = true;
        }

        private void OcultaAlertaSQLExpress()
        {
            pnlAlertaSQLExpress.Visible = false;
        }

        private void ExibeAlertaLicencaExpirada(string mensagem, string toolTip)
        {
            lblAlertaLicencaExpirada.Text = mensagem;
            toolTipPrincipal.SetToolTip(lblAlertaLicencaExpirada, mensagem + "\n" + toolTip);

            pnlAlertaLicencaExpirada.Visible = true;
        }

        private void OcultaAlertaLicencaExpirada()
        {
            pnlAlertaLicencaExpirada.Visible = false;
        }

        private void ExibeAlertaRequisitosDiversos(string mensagem, string toolTip)
        {
            lnkAlertaRequisitosDiversos.Text = mensagem;
            toolTipPrincipal.SetToolTip(lnkAlertaRequisitosDiversos, mensagem + "\n" + toolTip);

            // Both handlers are removed before one is added, so the link ends up with exactly one
            // handler. This holds whether ErroItensInvalidos had switched it to the item list or
            // this method already ran. Removing a handler that is not attached does nothing.
            lnkAlertaRequisitosDiversos.Click -= new EventHandler(ItensAlerta_Click);
            lnkAlertaRequisitosDiversos.Click -= new EventHandler(lnkAlertaRequisitosDiversos_Click);
            lnkAlertaRequisitosDiversos.Click += new EventHandler(lnkAlertaRequisitosDiversos_Click);

            pnlAlertaRequisitosDiversos.Visible = true;
        }

        private void OcultaAlertaRequisitosDiversos()
        {
            pnlAlertaRequisitosDiversos.Visible = false;
        }

        private void ExibePainelNotificacoesAlerta()
        {
            pnlNotificoesDeAlerta.Visible = true;
        }

        private void OcultaPainelNotificacoesAlerta()
        {
            pnlNotificoesDeAlerta.Visible = false;
        }

        #endregion

        #region Checks
        /// <summary>
        /// Recounts active scales for each store returned by RetornaListaLojas(false) and stores
        /// the count. Only active stores whose connection string validates and whose code is above
        /// zero are touched. Because the try is inside the loop, one store's failure is logged and
        /// the remaining stores are still processed. Nothing is shown to the user.
        /// </summary>
        private void AtualizaQuantidadeLojas()
        {
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaLojas(false);

            foreach (LojaTO lojaTO in listaLojas)
            {
                try
                {

                    if (lojaTO.Ativo && Validador.ValidaConexao(false, lojaTO.StringConexaoSenhaDesmascarada))
                    {
                        if (lojaTO.CodigoInt > 0)
                        {
                            using(BalancaNegocio balancaNeogocio = new BalancaNegocio(lojaTO.CodigoInt))
                            {
                                int QuantidadeBalancasAtivas = balancaNeogocio.QuantidadeBalancasAtivas();
                                using (LojaNegocio lojaNegocio = new LojaNegocio())
                                {
                                    lojaNegocio.AtualizaQtdeBalancasLoja(lojaTO.CodigoInt, QuantidadeBalancasAtivas);
                                }
                            }
                           
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro_Geral, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
        }

        /// <summary>
        /// Returns early when the store database is not SQL Express. In that case the panel keeps
        /// its current visibility and qtdTotalLojas is not refreshed.
        /// </summary>
        private void VerificaLimitacoesSQLExpress()
        {

            int totalBalancas = 0;

            using (LojaNegocio negocio = new LojaNegocio())
            {
                bool ehsqlexpreess = negocio.BancoLojaEhSQLExpress();
                if (!ehsqlexpreess){
                    return; 
                }
                totalBalancas = negocio.QuantidadeTotalDeBalancas();
                // Stored in a field because VerificaRequisitosDiversos and
                // ExibeCheckListRequisitos pass it to GerenciadorRequisitos.
                qtdTotalLojas = negocio.QuantidadeTotalDeLojasAtivas();
            }

            // Both comparisons are strict, so exceeding either limit is enough. For example, 250
            // scales and 31 stores raise the alert, while exactly 300 scales and 30 stores do not.
            bool excedeuLimites = totalBalancas > 300 || qtdTotalLojas > 30;

            if (excedeuLimites)
            {
                String trMensagemBalLoja = TraducaoAlnolor.TraduzTagCache(2002066, "Total atual de balanças são {0}, máximo recomendado são {1}\nTotal atual de lojas são {2}, máximo recomendado são {3}XX");
                // The placeholders receive, in order, the current scale total, 300, the current
                // store total and 30.
                trMensagemBalLoja = String.Format(trMensagemBalLoja, totalBalancas, 300, this.qtdTotalLojas, 30);
                // Turns a literal backslash-n in the translated text into a real line break so the
                // tooltip splits into two lines.
                trMensagemBalLoja = trMensagemBalLoja.Replace("\\n", "\n");

                string trMensagem = TraducaoAlnolor.TraduzTagCache(2002065, "RISCO DE QUEDA DE DESEMPENHO: Devido sua quantidade de lojas/balanças cadastradas sugerimos a migração do SQL Express para uma versão superior.XX");
                ExibeAlertaSQLExpress(trMensagem, trMensagemBalLoja);
                
            }
            else
            {
                OcultaAlertaSQLExpress();
            }
        }
        
        /// <summary>
        /// Replaces the shared gerenciadorRequisitos with a fresh one built from the current store
        /// count and runs every check. The alert appears when any requirement fails.
        /// </summary>
        private void VerificaRequisitosDiversos()
        {
            gerenciadorRequisitos = new GerenciadorRequisitos(qtdTotalLojas);

            gerenciadorRequisitos.VerificaTodosRequisitos();

            if (gerenciadorRequisitos.AlgumRequisitoNaoAtendido())
            {
                string trMensagem = TraducaoAlnolor.TraduzTagCache(130568, "Sua máquina não esta atendendo aos requisitos mínimos especificados.XX");
                string trMensagemLink = TraducaoAlnolor.TraduzTagCache(130569, "Clique aqui para mais informações.XX");

                ExibeAlertaRequisitosDiversos(trMensagem, trMensagemLink);
            }
            else
            {
                OcultaAlertaRequisitosDiversos();
            }
        }

       

        private bool LicencaValida()
        {
            Licenciamento licenciamento = Licenciamento.GetLicenciamento();
            // Fetches the licensing instance and asks it to validate the license; only the
            // LicencaValida flag of the result is used.
            LmpTO.RetornoValidacaoLicenca RespostavalidacaoLicenca = licenciamento.ValidaLicenca();
            return RespostavalidacaoLicenca.LicencaValida;
        }

        /// <summary>
        /// The alert panel and the main functions are switched together, so an invalid license both
        /// shows the warning and disables the menus and toolbars.
        /// </summary>
        private void AtualizaInformacoesLicenca()
        {
            bool licencaValida = LicencaValida();

            if (!licencaValida)
            {
                string trMensagemLabel = TraducaoAlnolor.TraduzTagCache(130552, "Sua licença não é válida. A principais funções do MGV estão desabilitadas!XX");
                string trMensagemToolTip = TraducaoAlnolor.TraduzTagCache(130553, "Verifique sua licença, nestas condições, operações vitais, como carga de balanças ou importação de arquivos deixam de funcionar até sua regularização.XX");
                ExibeAlertaLicencaExpirada(trMensagemLabel, trMensagemToolTip);
                HabilitarFuncoesPrincipais(false);
            }
            else
            {
                OcultaAlertaLicencaExpirada();
                HabilitarFuncoesPrincipais(true);
            }
        }

        /// <summary>
        /// Applies the same flag to the main menus, the store tab control and the cadastro, import,
        /// export and load buttons.
        /// </summary>
        private void HabilitarFuncoesPrincipais(bool habilitar)
        {
            arquivoXXToolStripMenuItem.Enabled = habilitar;
            miEditar.Enabled = habilitar;
            operaçõesXXToolStripMenuItem.Enabled = habilitar;
            configuraçõesXXToolStripMenuItem.Enabled = habilitar;
            toolStripMenuItemUsuario.Enabled = habilitar;

            tabCtrLoja.Enabled = habilitar;

            toolCadastro.Enabled = habilitar;
            cargaXXToolStripMenuItem.Enabled = habilitar;
            importaçãoXXToolStripMenuItem.Enabled = habilitar;
            exportaçãoXXToolStripMenuItem.Enabled = habilitar;

            toolBtImportacao.Enabled = habilitar;
            toolBtExportacao.Enabled = habilitar;
            toolBtCarga.Enabled = habilitar;
        }

        private void timerVerificaLicenca_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is paused while the license is checked and restarted in finally, so
                // the next check is scheduled even if validation throws. The exception itself is
                // not caught here.
                this.timerVerificaLicenca.Stop();
                AtualizaInformacoesLicenca();
            }
            finally
            {
                this.timerVerificaLicenca.Start();
            }
        }

        #endregion

        #endregion

        private void atualizarToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Reloads the scale list only when a node is selected.
            if (trvLojas.SelectedNode != null)
                ListaBalancasLojaEspecifica(trvLojas.SelectedNode);

        }

        private void frPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void ExibeCheckListRequisitos()
        {
            // Builds a new manager with the current store count and runs all checks before handing
            // it to the modal checklist form.
            gerenciadorRequisitos = new GerenciadorRequisitos(qtdTotalLojas);

            gerenciadorRequisitos.VerificaTodosRequisitos();

            using (frRequisitos frRequisitos = new frRequisitos(gerenciadorRequisitos))
            {
                frRequisitos.ShowDialog();
            }
        }

        private void lnkAlertaRequisitosDiversos_Click(object sender, EventArgs e)
        {
            ExibeCheckListRequisitos();
        }

        private void toolStripMenuItemRequisitos_Click(object sender, EventArgs e)
        {
            // Relies on gerenciadorRequisitos having been created earlier by
            // VerificaRequisitosDiversos or a previous checklist.
            gerenciadorRequisitos.ResetaVerificacao();
            ExibeCheckListRequisitos();
        }

        private void contextMenuRaiz_Opening(object sender, CancelEventArgs e)
        {
            #region Habilitar ou não permissão para Añadir loja/parceira
            // Re-evaluated each time the context menu opens, so a change in the user's permission
            // takes effect on the next right-click.
            cadastrarNovaLojaXXToolStripMenuItem.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Central_AdicionarLojaParceira);
            #endregion Habilitar ou não permissão para Añadir loja/parceira
        }

        /// <summary>
        /// Runs only when a store is logged in (code other than zero). The promotional-price check
        /// runs only when the three-prices setting is off; when it is on, existeProblema stays
        /// false and the panel is hidden. Because this panel is shared with the requirements alert,
        /// hiding it also hides a requirements warning set earlier by VerificaRequisitosDiversos.
        /// Exceptions are logged and not shown.
        /// </summary>
        private void ErroItensInvalidos()
        {
            try
            {
                bool existeProblema = false;
                if (InformacoesMGV.CodigoLojaLogada != 0)
                {
                    using (ConfiguracaoAplicacaoNegocio negocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaLogada))
                    {
                        if (!negocio.VerificaTrePrecosAtivo())
                        {
                            using (ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.CodigoLojaLogada))
                            {
                                // Any item whose promotional price is above its regular price
                                // counts as a problem, so one item is enough to show the alert.
                                existeProblema = itemNegocio.ItensComPrecoPromocionalMaiorQuePreco().Count != 0;
                            }
                        }

                    }
                    if (existeProblema)
                    {
                        lnkAlertaRequisitosDiversos.Text = TraducaoAlnolor.TraduzTagCache(123032,"");
                        toolTipPrincipal.SetToolTip(lnkAlertaRequisitosDiversos, TraducaoAlnolor.TraduzTagCache(123033,""));
                        pnlAlertaRequisitosDiversos.Visible = true;
                        
                        lnkAlertaRequisitosDiversos.Click -= new EventHandler(lnkAlertaRequisitosDiversos_Click);
                        lnkAlertaRequisitosDiversos.Click -= new EventHandler(ItensAlerta_Click);
                        // After this, clicking the shared requirements link opens the item alert
                        // list instead of the checklist, until ExibeAlertaRequisitosDiversos puts
                        // the lnkAlertaRequisitosDiversos_Click handler back.
                        lnkAlertaRequisitosDiversos.Click += new EventHandler(ItensAlerta_Click);
                    }
                    else
                    {
                        pnlAlertaRequisitosDiversos.Visible = false;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro_Geral, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
            }
        }

        /// <summary>
        /// Shows the modal list of items behind the alert; the form is disposed when it closes.
        /// </summary>
        private void ItensAlerta_Click(object sender, EventArgs e)
        {
            using (frAlertaItens frAlertaItens = new frAlertaItens())
            {
                frAlertaItens.ShowDialog();
            }
        }

        private void operaçõesXXToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Without the notification permission the panel is hidden and the database is not queried.
        /// Otherwise the panel is shown only while some notification is still unread, and it is
        /// hidden again on a later tick once none remain.
        /// </summary>
        private void timerVeriificacaoNotificacaoPendente_Tick(object sender, EventArgs e)
        {
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.Central_NotificacaoDesBlossom))
            {
                OcultaPainelNotificacoesAlerta();
                return;
            }

            using (NotificacaoAlertaNegocio negocio = new NotificacaoAlertaNegocio())
            {
                //Se não há notifcações não lidas continua, senão exibe o painel
                bool notificacaoPendente = negocio.VerificaExistenciaDeNotificacaoNaoLida();
                if (!notificacaoPendente)
                {
                    OcultaPainelNotificacoesAlerta();
                    return;
                }
                // Removing before adding keeps a single click handler, even though this runs on
                // every tick that finds unread notifications.
                lnkNotificacaoPendente.Click -= new EventHandler(this.lnkNotificacaoPendente_Click);
                lnkNotificacaoPendente.Click += new EventHandler(this.lnkNotificacaoPendente_Click);
                ExibePainelNotificacoesAlerta();
            }
        }

        private void lnkNotificacaoPendente_Click(object sender, EventArgs e)
        {
            // Opens the notification listing modally and disposes it once it closes.
            using (Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta.frListagemNotificacaoAlerta frListagem = new Alnolor.MGV7.Formularios.Comuns.NotificacaoAlerta.frListagemNotificacaoAlerta())
            {
                frListagem.ShowDialog();
            }
        }
        /// <summary>
        /// Disposes the designer component container only during explicit disposal, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

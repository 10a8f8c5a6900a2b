/*
 * Event handlers and helpers for the central main form. They drive the store tree, the
 * transmission-rate report, the transmission-history grid, contingency mode, the control panel and
 * the registration menus. Most loaders read trvLojas.SelectedNode: a node at level 2 has its Name
 * parsed as an integer scale code, and any other node passes null to the business layer. A timer
 * reloads the contingency configuration once every ten ticks and shows the communication state
 * only while the server is not in contingency. ModoContingencia then enables or disables most
 * menus, tabs and toolbars from that same state. Each failing handler logs through
 * LoggerApp.GeraLog and then calls TrataException, so errors reach the user instead of escaping
 * the event.
 */
#pragma warning disable

extern alias PainelControle;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Microsoft.Reporting.WinForms;
using PRIRALIX.MGV;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.ControleValidade;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Comuns.Midias;
using Alnolor.MGV7.Formularios.Comuns.PercentualGlaciamento;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja;
using Alnolor.MGV7.Formularios.Comuns.Tara;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using PainelControle::PainelControle;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        private void timerEstadoLoja_Tick(object sender, EventArgs e)
        {
            // The configuration is reloaded only when the counter is a multiple of 10, for example
            // at 0, 10 and 20. Ticks 1 to 9 and 11 to 19 only check the state. This keeps the
            // reload to one tick in ten.
            if (this.contadorCarregamentoContingencia % 10 == 0)
            {
                this.CarregaCfgContingencia();
            }
            // The counter is incremented after the check, so the tick that sees a multiple of 10
            // performs the reload before the count moves on.
            this.contadorCarregamentoContingencia++;

            // While the server is in contingency the communication state is not refreshed.
            // ModoContingencia disables the tree and most controls in that state anyway.
            if (!ServidorEmContingencia())
            {
                this.ChamaMetodoExibeEstadoComunicacao();
            }
        }

        private void CarregaTaxaTransmissaoBalanca()
        {
            try
            {
                // The report definition is loaded from the Relatorios folder under the application
                // base directory, so the .rdlc file must ship alongside the executable.
                string caminhoReport = AppDomain.CurrentDomain.BaseDirectory + @"Relatorios\rptTaxaTransmissaoBalanca.rdlc";

                int? codigoBalanca = null;
                // Only a level-2 node yields a scale code. For a store or root node, codigoBalanca
                // stays null and the query scope is left to SelecionaPorCodigoBalanca. The method
                // expects a node to be selected; any exception goes to the catch below.
                if (trvLojas.SelectedNode.Level == 2)
                {
                    codigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                }

                IList<TaxaTransmissaoBalancaTO> lista = new TaxaTransmissaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaPorCodigoBalanca(codigoBalanca);

                // The clear button is enabled only when there is at least one rate row to delete.
                // An empty list leaves it disabled.
                if (lista.Count > 0)
                {
                    btLimparTaxaTransmissao.Enabled = true;
                }
                else
                {
                    btLimparTaxaTransmissao.Enabled = false;
                }

                // "TaxaTransmissaoBalancaTO" is the data source name, which a ReportViewer local
                // report matches against the dataset name declared in the .rdlc. Renaming either
                // side breaks the binding.
                ReportDataSource dataSource = new ReportDataSource("TaxaTransmissaoBalancaTO", lista);
                // The existing sources are cleared before the new one is added, so repeated loads
                // from tab switches or the refresh button do not accumulate data sources.
                rvTxTransmBal.LocalReport.DataSources.Clear();
                rvTxTransmBal.LocalReport.DataSources.Add(dataSource);
                // Setting the path alone does not redraw the viewer. Callers follow this method
                // with SetDisplayMode, and with LocalReport.Refresh when the user asks to refresh.
                rvTxTransmBal.LocalReport.ReportPath = caminhoReport;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void CarregaHistoricoTransmissaoBalanca()
        {
            // The interval is checked before anything is loaded. For example, a start of the 10th
            // and an end of the 5th gives CompareTo > 0, so message 114500 is shown and the grid
            // keeps its previous rows. Only the date parts are compared, so equal days with
            // different times are accepted.
            if (rbTab2PeriodoIntervalo.Checked && FdtTab2PeriodoInicio.Value.Date.CompareTo(FdtTab2PeriodoFim.Value.Date) > 0)
            {
                Mensagem.Erro(this, "114500");
                return;
            }

            try
            {
                // Column headers are re-translated on every load from tag numbers in the
                // translation cache. The grid must therefore already have at least five columns.
                dtGrdHistoricoTransmissao.Columns[0].HeaderText = TraducaoAlnolor.TraduzTagCache(118043);
                dtGrdHistoricoTransmissao.Columns[1].HeaderText = TraducaoAlnolor.TraduzTagCache(118044);
                dtGrdHistoricoTransmissao.Columns[2].HeaderText = TraducaoAlnolor.TraduzTagCache(118045);
                dtGrdHistoricoTransmissao.Columns[3].HeaderText = TraducaoAlnolor.TraduzTagCache(118046);
                dtGrdHistoricoTransmissao.Columns[4].HeaderText = TraducaoAlnolor.TraduzTagCache(118047);

                // Rows are cleared first so each load shows only the current query, and a filtered
                // reload never mixes with older rows.
                dtGrdHistoricoTransmissao.Rows.Clear();

                int? codigoBalanca = null;
                if (trvLojas.SelectedNode.Level == 2)
                {
                    codigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                }

                var configuracaocomunicacaonegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                var consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                var filacomunicacaonegocio = new FilaComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // The full history for the scale scope is fetched, and the date filter is applied
                // in memory in the loop below, not in the query.
                List<HistoricoComunicacaoTO> baseHistorico = consultaHistoricoBalancaNegocio.ConsultaHistorico(codigoBalanca, null, 999999);

                if (baseHistorico.Count > 0)
                {
                    // The clear button needs both at least one history row and the
                    // LimparHistTransmissaoCentral permission. With no rows it is disabled even
                    // for permitted users.
                    btLimparHistoricoTransmissao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.LimparHistTransmissaoCentral);
                }
                else
                {
                    btLimparHistoricoTransmissao.Enabled = false;
                }

                foreach (HistoricoComunicacaoTO historico in baseHistorico)
                {
                    bool incluir = true;
                    // The interval is inclusive on whole days. With a start of the 1st and an end
                    // of the 3rd, an entry dated the 3rd at 23:59 has Date equal to the 3rd and is
                    // kept, while one on the 4th is dropped. When the interval radio is not
                    // checked, every entry is kept.
                    if (rbTab2PeriodoIntervalo.Checked && !(historico.DataSolicitacao.Date.CompareTo(FdtTab2PeriodoInicio.Value.Date) >= 0 &&
                        historico.DataSolicitacao.Date.CompareTo(FdtTab2PeriodoFim.Value.Date) <= 0))
                    {
                        incluir = false;
                    }
                    if (incluir)
                    {
                        // The cells are, in order: request code, request date, communication type
                        // text, send-configuration text and request state text. The double-click
                        // handler reads the request code back from cell 0, so this order must be
                        // kept.
                        dtGrdHistoricoTransmissao.Rows.Add(historico.CodigoSolicitacao, historico.DataSolicitacao, 
                            consultaHistoricoBalancaNegocio.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)historico.TipoComunicacao), 
                            consultaHistoricoBalancaNegocio.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)historico.ConfiguracaoComunicacao), 
                            consultaHistoricoBalancaNegocio.RecuperaEstadoSolicitacao(historico.EstadoSolicitacao, historico.CodigoSolicitacao));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void tabCtrLoja_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Each tab loads its data only when it is selected, so switching back to a tab
                // re-queries it.
                if (tabCtrLoja.SelectedTab == tabPTaxaTransmissao)
                {
                    this.CarregaTaxaTransmissaoBalanca();
                    // The report is switched to print layout after its sources and path are set.
                    rvTxTransmBal.SetDisplayMode(DisplayMode.PrintLayout);
                }
                else if (tabCtrLoja.SelectedTab == tabPHistoricoTransmissao)
                {
                    this.CarregaHistoricoTransmissaoBalanca();
                }
                else if (tabCtrLoja.SelectedTab == tabPNovidades)
                {
                    RefreshChromium();
                }
                else if (tabCtrLoja.SelectedTab == tabPTempoDeCarga)
                {
                    // The load-time comparison tab refreshes with both arguments 0 each time it is
                    // selected.
                    RefreshComparaTempoCarga(0, 0);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                           InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);

            }
        }

        private void btLimparTaxaTransmissao_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes to confirmation message 118057.
                if (Alnolor.MGV7.Comuns.Mensagem.Confirmacao(this, 118057) == System.Windows.Forms.DialogResult.Yes)
                {
                    int? codigoBalanca = null;
                    if (trvLojas.SelectedNode.Level == 2)
                    {
                        codigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                    }

                    // Rates are deleted for the scale of a level-2 node, or with a null code for
                    // other nodes. The success message is shown only when ExcluiPorBalanca returns
                    // true.
                    if (new TaxaTransmissaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).ExcluiPorBalanca(codigoBalanca))
                    {
                        this.ExibeMensagemPersonalizada(5, 118042, 55, false);
                    }
                    // The viewer is cleared whenever the user confirmed, even if the delete
                    // returned false. The report reappears on the next tab selection or refresh.
                    rvTxTransmBal.Clear();
                }
            }
            catch ( Exception ex )
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void btLimparHistoricoTransmissao_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation text is translated before display, and the deletion runs only
                // on Yes.
                if (Alnolor.MGV7.Comuns.Mensagem.Confirmacao(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(118066)) == System.Windows.Forms.DialogResult.Yes)
                {
                    int? codigoBalanca = null;
                    if (trvLojas.SelectedNode.Level == 2)
                    {
                        codigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                    }

                    DateTime? dtInicio = null;
                    DateTime? dtFim = null;
                    // Dates are passed only when the interval radio is checked. Otherwise both are
                    // null and the delete receives no period.
                    if (rbTab2PeriodoIntervalo.Checked)
                    {
                        dtInicio = FdtTab2PeriodoInicio.Value.Date;
                        dtFim = FdtTab2PeriodoFim.Value.Date;
                    }

                    // The history delete goes through ConfiguracaoComunicacaoNegocio with the same
                    // scale code and period that the grid uses. On success the grid is reloaded,
                    // which also re-evaluates the clear button state.
                    if (new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt).ExcluiPorBalanca(codigoBalanca, dtInicio, dtFim))
                    {
                        ExibeMensagemPersonalizada(5, 118048, 55, false);
                        CarregaHistoricoTransmissaoBalanca();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void dtGrdHistoricoTransmissao_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Only the first selected row is used. Its cell 0 holds the request code added
                // when the grid was loaded.
                if (dtGrdHistoricoTransmissao.SelectedRows != null && dtGrdHistoricoTransmissao.SelectedRows.Count > 0)
                {
                    var consultaHistoricoBalancaNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    HistoricoComunicacaoTO HistoricoTO = new HistoricoComunicacaoTO();
                    // A transfer object carrying only the request code is built as the key for the
                    // detail query.
                    HistoricoTO.CodigoSolicitacao = Convert.ToInt32(dtGrdHistoricoTransmissao.SelectedRows[0].Cells[0].Value);

                    List<DetalhesHistoricoComunicacaoTO> lista = consultaHistoricoBalancaNegocio.ConsultaDetalhesHistorico(HistoricoTO);

                    // The detail list is shown in a modal dialog, and the using block disposes it
                    // after it closes.
                    using (frConsultarDetalhesHistoricoBalancas tb = new frConsultarDetalhesHistoricoBalancas(lista))
                    {
                        tb.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                                           InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void informaçõesXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExibirFormulario<frPreConfiguracao>();
        }

        private void btAtualizarHistorico_Click(object sender, EventArgs e)
        {
            this.CarregaHistoricoTransmissaoBalanca();
        }

        private void AbreContingencia(object sender, EventArgs e)
        {
            // In the global client version contingency cannot be configured here: alert 114626 is
            // shown and nothing else runs.
            if (InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }
            // After the contingency form returns, the configuration is reloaded, controls are
            // enabled or disabled for the resulting state, and the selected node's data is
            // refreshed, in that order.
            this.ExibirFormulario<frConfigurarContingencia>();
            this.CarregaCfgContingencia();
            this.ModoContingencia();
            this.AtualizaDadosArvore(trvLojas.SelectedNode);
        }

        private void btnPainelControle_Click(object sender, EventArgs e)
        {
            this.AbrePainelDeControle();
        }

        private void AbrePainelDeControle()
        {
            // The main form is minimized and hidden from the taskbar while the control panel form
            // is displayed, and both are restored at the end.
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;

            // With no selection or the root node selected, the panel opens in central mode. Any
            // deeper node sets the store-level flag instead. Neither flag is reset by this method.
            if (trvLojas.SelectedNode == null || trvLojas.SelectedNode.Level == 0)
            {
                InformacoesMGV.ModoCentral = true;
            }
            else
            {
                InformacoesMGV.ModoCentralLoja = true;
            }

            this.ExibirFormulario<PainelControle::PainelControle.frPrincipal>();
            // After the panel returns, access lists, system features, the integration type, SQL
            // Express limits and the store tree are all reloaded, so changes made in the panel
            // take effect here.
            AcessoSistemaNegocio.RecarregaListaAcesso(InformacoesMGV.UsuarioLogado);
            FuncionalidadesSistemaNegocio.CarregaListas();
            this.TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();
            this.VerificaLimitacoesSQLExpress();
            this.AtualizaArvoreLojas();

            // When the root has exactly one store, that store is selected automatically.
            if (trvLojas.Nodes[0]?.Nodes?.Count == 1)
            {
                trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];
            }

            // The screen is re-translated, so a language change made in the panel is applied
            // before the form is shown again.
            this.TraduzTela();

            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void colarDadosParaLojaXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item shares the paste logic of the context menu entry.
            colarToolStripMenuItem_Click(sender, e);
        }

        private void colarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pasting requires a logged store with a non-empty code and a previously copied store
            // in FLojaCopiada. If any of these is missing, the click does nothing.
            if (InformacoesMGV.LojaLogada != null && !String.IsNullOrEmpty(InformacoesMGV.LojaLogada.Codigo) && FLojaCopiada != null)
            {
                if (Mensagem.Confirmacao(this, 3) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The copied data is pasted into the logged store after confirmation 3, and
                    // the tree is rebuilt so the pasted data shows.
                    this.ColarDadosParaLoja();
                    this.AtualizaArvoreLojas();
                }
            }
        }

        private void AbreOperadores(object sender, EventArgs e)
        {
            try
            {
                this.ExibirFormulario<frCadOperador>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void AbreTelaConfigImpressor(object sender, EventArgs e)
        {
            try
            {
                // The printer load form is shown modally and disposed when it closes.
                using (frCargaImpressorIT400M form_it400m = new frCargaImpressorIT400M())
                {
                    form_it400m.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void conteúdoDaAjudaDoMGV7CentralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Alnolor.MGV7.Formularios.FuncoesFormularios.AbreHelp();
        }

        private void ModoContingencia()
        {
            // habilita is false while the server is in contingency, and that disables the menu,
            // tree, transmission tabs and operations toolbar.
            bool habilita = !ServidorEmContingencia();

            menuStrip1.Enabled = habilita;
            trvLojas.Enabled = habilita;

            tabPHistoricoTransmissao.Enabled = habilita;
            tabPTaxaTransmissao.Enabled = habilita;

            toolOperacoes.Enabled = habilita;
            // Every item in toolCadastro must be a ToolStripButton with a non-null Tag. The button
            // whose Tag equals toolBtContingencia.Tag is left untouched, so the contingency form
            // can still be reached while everything else is disabled.
            foreach (ToolStripButton button in toolCadastro.Items)
            {
                if (!button.Tag.Equals(toolBtContingencia.Tag))
                {
                    button.Enabled = habilita;
                }
            }
        } 

        private void btnExibir_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the synchronous reload. Validation errors and handled
            // exceptions return here and the default cursor is restored.
            Cursor.Current = Cursors.WaitCursor;
            this.CarregaHistoricoTransmissaoBalanca();
            Cursor.Current = Cursors.Default;
        }

        private void rbTab2PeriodoIntervalo_Click(object sender, EventArgs e)
        {
            // Both date pickers follow the interval radio, enabled only when it is checked, so the
            // period filter matches what the user can edit.
            FdtTab2PeriodoFim.Enabled = FdtTab2PeriodoInicio.Enabled = rbTab2PeriodoIntervalo.Checked;
        }

        private void btAtualizaTaxaTransmissao_Click(object sender, EventArgs e)
        {
            this.CarregaTaxaTransmissaoBalanca();
            rvTxTransmBal.SetDisplayMode(DisplayMode.PrintLayout);
            // Unlike the tab selection path, the report is explicitly refreshed so that new data
            // is redrawn in the viewer already on screen.
            rvTxTransmBal.LocalReport.Refresh();
        }

        /// <summary>
        /// Each menu handler below opens one registration form through ExibirFormulario. Any
        /// exception is logged with the method name and current user, then handled by
        /// TrataException.
        /// </summary>
        private void miCampoExtra1_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra1>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miCampoExtra2_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra2>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miConservacao_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadConservacao>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miFornecedor_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFornecedor>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miFracionador_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFracionador>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miGlaciamento_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frPercentualGlaciamento>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miImagem_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadImagem>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miInformacaoNutricional_Click(object sender, EventArgs e)
        {
            try
            {
                // The nutrition form is chosen by the store's configured standard: one form for
                // the Chilean standard, one for the Colombian resolution, and the generic form for
                // any other value.
                var padraoInfoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);
                if (padraoInfoNutricional == EnumPadraoInfoNutricional.CHILE_PADRAO_20606)
                {
                    ExibirFormulario<frCadInformacaoNutricional_Chile_20606>();
                } 
                else if (padraoInfoNutricional == EnumPadraoInfoNutricional.Colombia_RES_333_2011)
                {
                    ExibirFormulario<frCadInformacaoNutricional_333_2011>();
                }
                else
                {
                    ExibirFormulario<frCadInformacaoNutricional>();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miInfExtra_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadInformacaoExtra>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miSom_Click(object sender, EventArgs e)
        {
        }

        private void miDepartamento_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadDepartamento>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miTara_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadTara>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btnGestaoValidade_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frGestaoTransacao>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miMidias_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadMidia>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miCampoExtra3_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra3>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void miCampoExtra4_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra4>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void frPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The progress bar event handlers are removed when the form closes.
            RemoveEventosBarraProgresso();
        }

        private void contextMenuLoja_Opening(object sender, CancelEventArgs e)
        {
            
        }

        private void ajudaXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void menuStrip1_MenuActivate(object sender, EventArgs e)
        {            
        }

        private void ConfiguraAcessoOpcoesStripMenu()
        {
            // Store context menu items such as delete, copy, paste and edit store, and new scale,
            // all depend on the AcessoLoja permission.
            bool permissao = FuncoesAcesso.TemPermisao(TipoAcessoEnum.AcessoLoja);
            excluirLojaXXToolStripMenuItem1.Enabled = permissao;
            copiarToolStripMenuItem.Enabled = permissao;
            colarToolStripMenuItem.Enabled = permissao;
            editarDadosDaLojaToolStripMenuItem.Enabled = permissao;
            cadastrarNovaBalançaXXToolStripMenuItem.Enabled = permissao;
            copiarDadosDaLojaXXToolStripMenuItem.Enabled = permissao;
            miColarDadosNovaLoja.Enabled = permissao;
            colarDadosParaLojaXXToolStripMenuItem.Enabled = permissao;
            excluirLojaXXToolStripMenuItem.Enabled = permissao;
            
            // The store toolbar button, the store menu item and the edit and delete scale items
            // follow the separate CadastroLoja permission, so the two groups can differ.
            bool permissaoToolBar = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CadastroLoja);
            toolBtLoja.Enabled = permissaoToolBar;
            lojaXXToolStripMenuItem.Enabled = permissaoToolBar;
            excluirBalançaXXToolStripMenuItem.Enabled = permissaoToolBar;
            editarBalançaXXToolStripMenuItem.Enabled = permissaoToolBar;
        }

        private void contingênciaDeRedeXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The main store configuration form is shown modally from the network contingency menu
            // and disposed when it closes.
            using (frConfiguracaoLojaPrincipal tc = new frConfiguracaoLojaPrincipal())
            {
                tc.ShowDialog();
            }
        }
    }
}

/*
 * Event handlers and helpers for the main central window. They cover the communication history
 * grid, the transmission-rate report, the store tree's context menus, the registration forms, the
 * contingency lock and the control panel. Most actions read the store tree selection. A level-2
 * node supplies a numeric scale code from its Name, and any other level passes null. That value
 * goes to business classes built with the logged store's code. The history grid also depends on
 * the interval radio button and its two date pickers. Nearly every handler catches exceptions,
 * logs them as warnings through LoggerApp with the type, method and current user, and then passes
 * them to TrataException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Comuns;
using Alnolor.MGV7.Formularios.Comuns.ControleValidade;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Comuns.Global;
using Alnolor.MGV7.Formularios.Comuns.Midias;
using Alnolor.MGV7.Formularios.Comuns.Tara;
using Alnolor.MGV7.Formularios.Comuns.PercentualGlaciamento;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Comuns.Sincronizacao;
using Alnolor.MGV7.Formularios.Comuns.Sincronizacao.DataSetTableAdapters;
using Alnolor.MGV7.Formularios.Comuns.SincronizacaoDeLoja;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.Configuracao.CadMensagemOferta;
using Microsoft.Reporting.WinForms;
using PainelControle;
using Microsoft.Web.WebView2.WinForms;
using Alnolor.MGV7.Negocio.Persistencia.Comuns.TOs;


namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Eventos
        #region Solicitação de Comunicação
        /// <summary>
        /// Reloads the history grid. In interval mode it first checks the period, then
        /// re-translates the headers, clears the rows and queries the history for the selected
        /// scale. The date filter is applied row by row on the client rather than in the query. It
        /// is called by the tab switch, the refresh and display buttons, and again after a
        /// successful history deletion.
        /// </summary>
        private void CarregaHistoricoTransmissaoBalanca()
        {
            
            // The period is only checked in interval mode. If it is invalid, the method shows an
            // error and returns before the grid is touched, so the previous rows stay visible.
            if (rbTab2PeriodoIntervalo.Checked)
            {
                DateTime data = FdtTab2PeriodoInicio.Value;
                // Only the date parts are compared, so a start of the 10th at 15:00 against an end
                // of the 10th at 09:00 compares equal (0) and is accepted, while a start on the
                // 11th against an end on the 10th gives a positive result and is rejected.
                data = data.Date;
                if (data.CompareTo(FdtTab2PeriodoFim.Value.Date) > 0)
                {
                    Mensagem.Erro(this, "114500");
                    return;
                }
            }
            
            try
            {
                // Headers are looked up again on every load. The grid must have at least five
                // columns, in the same order as the values added by Rows.Add below.
                dtGrdHistoricoTransmissao.Columns[0].HeaderText = TraducaoAlnolor.TraduzTagCache(118043, "");
                dtGrdHistoricoTransmissao.Columns[1].HeaderText = TraducaoAlnolor.TraduzTagCache(118044, "");
                dtGrdHistoricoTransmissao.Columns[2].HeaderText = TraducaoAlnolor.TraduzTagCache(118045, "");
                dtGrdHistoricoTransmissao.Columns[3].HeaderText = TraducaoAlnolor.TraduzTagCache(118046, "");
                dtGrdHistoricoTransmissao.Columns[4].HeaderText = TraducaoAlnolor.TraduzTagCache(118047, "");
                // Rows are cleared before the query, so if the query throws, the grid is left
                // empty rather than showing stale data.
                dtGrdHistoricoTransmissao.Rows.Clear();

                // Null stays in place unless a scale node is selected. A null SelectedNode raises
                // NullReferenceException here, and a non-numeric node Name makes Convert.ToInt32
                // throw; both end in the catch block.
                int? CodigoBalanca = null;
                if (trvLojas.SelectedNode.Level == 2)
                {
                    CodigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                }
                
                ConsultaHistoricoBalancaNegocio balancaConsultaHistoricoNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                ConfiguracaoComunicacaoNegocio configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                FilaComunicacaoNegocio filaComunicacaoNegocio = new FilaComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // The unfiltered history for the scale, or for the null code, is fetched here; the
                // period filter is applied in the loop below.
                List<HistoricoComunicacaoTO> historicoTransmitido = balancaConsultaHistoricoNegocio.ConsultaHistorico(CodigoBalanca, null, 999999);

				// The button state depends on the unfiltered count and the user's permission. It
				// can therefore be enabled even when the date filter leaves the grid with no rows.
				if (historicoTransmitido.Count > 0)
				{
					btLimparHistoricoTransmissao.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.EXCLUIR_HISTORICO_DE_COMUNICACAO_XXX_BALANCA);
				}
				else
				{
					btLimparHistoricoTransmissao.Enabled = false;
				}

				foreach (HistoricoComunicacaoTO histTransmitido in historicoTransmitido)
                {
                    bool AdicionarLinha = true;

                    // The filter is inclusive at both ends. For example, with a range of the 1st
                    // to the 3rd, a request made on the 3rd at 23:59 has the date 3rd, compares 0
                    // against the end and is kept.
                    if (rbTab2PeriodoIntervalo.Checked)
                    {
                        DateTime dataSolicitacao = histTransmitido.DataSolicitacao;
                        dataSolicitacao = dataSolicitacao.Date;
                        if (dataSolicitacao.CompareTo(FdtTab2PeriodoInicio.Value.Date) < 0
                                || dataSolicitacao.CompareTo(FdtTab2PeriodoFim.Value.Date) > 0)
                            AdicionarLinha = false;
                    }

                    // Column 0 holds the request code, which the double-click handler reads back.
                    // Column 1 keeps the full timestamp, and the last three columns are texts
                    // resolved by the business class from the enum values.
                    if (AdicionarLinha)
                        dtGrdHistoricoTransmissao.Rows.Add(histTransmitido.CodigoSolicitacao,
                            histTransmitido.DataSolicitacao,
                            balancaConsultaHistoricoNegocio.RecuperaTipoComunicacao((TipoConfiguracaoComunicacaoEnum)histTransmitido.TipoComunicacao),
                            balancaConsultaHistoricoNegocio.RecuperaConfiguracaoComunicacao((TipoEnvioEnum)histTransmitido.ConfiguracaoComunicacao),
                            balancaConsultaHistoricoNegocio.RecuperaEstadoSolicitacao(histTransmitido.EstadoSolicitacao, histTransmitido.CodigoSolicitacao));
                }
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        /// <summary>
        /// Only the rate, history and news tabs load data when selected; selecting any other tab
        /// does nothing here.
        /// </summary>
        private void tabCtrLoja_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Assim que houver qualquer alteração no tabControl ela dispara a procedure corespondente ao tab selecionado.
            try
            {
                if (tabCtrLoja.SelectedTab == tabPTaxaTransmissao)
                {
                    CarregaTaxaTransmissaoBalanca();
                    // The report viewer is switched back to normal display after the rate data is
                    // loaded.
                    rvTxTransmBal.SetDisplayMode(DisplayMode.Normal);
                }
                else if (tabCtrLoja.SelectedTab == tabPHistoricoTransmissao)
                {
                    CarregaHistoricoTransmissaoBalanca();
                }
                else if (tabCtrLoja.SelectedTab == tabPNovidades)
                {
                    RefreshChromium();
                }
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(err);
            }
        }

        /// <summary>
        /// After a confirmation, deletes transmission-rate records for the selected scale, or
        /// passes null when the node is not a scale node.
        /// </summary>
        private void btLimparTaxaTransmissao_Click(object sender, EventArgs e)
        {
            try
            {
                if (Mensagem.Confirmacao(this, 118057) == DialogResult.Yes)
                {                
                    int? codigoBalanca = null;

                    if (trvLojas.SelectedNode.Level == 2)
                    {
                        codigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                    }

                    TaxaTransmissaoBalancaNegocio taxaTransmissaoBalancaNegocio = new TaxaTransmissaoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    if (taxaTransmissaoBalancaNegocio.ExcluiPorBalanca(codigoBalanca))
                    {
                        // The success message appears only when the business call reports true.
                        ExibeMensagemPersonalizada(5, 118042, 55, false);
                    }

                    // Limpa as informações do relatório de taxa de transmissão
                    rvTxTransmBal.Clear();
                }

            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        /// <summary>
        /// After a confirmation, deletes history for the selected scale, or passes a null code for
        /// other nodes. In interval mode it passes the two picker dates, without time, as the
        /// range; otherwise both dates stay null.
        /// </summary>
        private void btLimparHistoricoTransmissao_Click(object sender, EventArgs e)
        {
            try
            {
                if (Mensagem.Confirmacao(this, TraducaoAlnolor.ObtemInstancia().TraduzTag(118066)) == DialogResult.Yes)
                {
                    int? CodigoBalanca = null;
                    DateTime? DataInicial = null;
                    DateTime? DataFinal = null;

                    if (trvLojas.SelectedNode.Level == 2)
                    {
                        CodigoBalanca = Convert.ToInt32(trvLojas.SelectedNode.Name);
                    }

                    if (rbTab2PeriodoIntervalo.Checked)
                    {
                        DataInicial = FdtTab2PeriodoInicio.Value.Date;
                        DataFinal = FdtTab2PeriodoFim.Value.Date;
                    }

                    ConfiguracaoComunicacaoNegocio configuracaoComunicacaoNegocio = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // The grid is reloaded only after a successful deletion, so the rows on screen
                    // reflect what was removed. On failure, the grid keeps its previous rows.
                    if (configuracaoComunicacaoNegocio.ExcluiPorBalanca(CodigoBalanca, DataInicial, DataFinal))
                    {
                        ExibeMensagemPersonalizada(5, 118048, 55, false);
                        CarregaHistoricoTransmissaoBalanca();
                    }
                }
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        /// <summary>
        /// Opens a modal detail view for the first selected grid row. The details are looked up by
        /// the request code stored in column 0.
        /// </summary>
        private void dtGrdHistoricoTransmissao_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dtGrdHistoricoTransmissao.SelectedRows != null
                    && dtGrdHistoricoTransmissao.SelectedRows.Count > 0)
                {
                    ConsultaHistoricoBalancaNegocio balancaConsultaHistoricoNegocio = new ConsultaHistoricoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<DetalhesHistoricoComunicacaoTO> detalhesHistoricoComunicacao;
                    // Only CodigoSolicitacao is filled on this object before it is used as the
                    // lookup key.
                    HistoricoComunicacaoTO historicoComunicacao = new HistoricoComunicacaoTO();

                    historicoComunicacao.CodigoSolicitacao = Convert.ToInt32(dtGrdHistoricoTransmissao.SelectedRows[0].Cells[0].Value);

                    detalhesHistoricoComunicacao = balancaConsultaHistoricoNegocio.ConsultaDetalhesHistorico(historicoComunicacao);
                    // The using block disposes the dialog once ShowDialog returns.
                    using (frConsultarDetalhesHistoricoBalancas frConsultaDetalhesHistorico = new frConsultarDetalhesHistoricoBalancas(detalhesHistoricoComunicacao))
                        frConsultaDetalhesHistorico.ShowDialog();
                }
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }  
        #endregion

        /// <summary>
        /// Opens the pre-configuration form.
        /// </summary>
        private void informaçõesXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExibirFormulario<frPreConfiguracao>();
        }

        private void btAtualizarHistorico_Click(object sender, EventArgs e)
        {
            CarregaHistoricoTransmissaoBalanca();
        }

        /// <summary>
        /// In the global client version, contingency configuration is refused with an alert and
        /// nothing else runs. Otherwise, after ExibirFormulario returns, the method reloads the
        /// contingency configuration, reapplies the lock state and refreshes the tree data for the
        /// current node, in that order.
        /// </summary>
        private void AbreContingencia(object sender, EventArgs e)
        {
           if(InformacoesMGV.VersaoMGVGlobalClient)
            {
                Mensagem.Alerta(this, 114626);
                return;
            }
            ExibirFormulario<frConfigurarContingencia>();
            CarregaCfgContingencia();
            ModoContingencia();           
            AtualizaDadosArvore(trvLojas.SelectedNode);
        }

        private void btnPainelControle_Click(object sender, EventArgs e)
        {
            AbrePainelDeControle();
        }        

        /// <summary>
        /// Hides the main window while the control panel runs, then rebuilds the state that the
        /// panel may have changed before showing the window again.
        /// </summary>
        private void AbrePainelDeControle()
        {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            // The central mode flag is set when nothing or the root (level 0) is selected. Any
            // deeper node sets the store-central flag instead. Neither flag is cleared here.
            if(trvLojas.SelectedNode == null || trvLojas.SelectedNode.Level == 0)
                InformacoesMGV.ModoCentral = true;
            else
                InformacoesMGV.ModoCentralLoja = true;

            //Carrega painel de controle.
            ExibirFormulario<PainelControle.frPrincipal>();

            // After the panel returns, the access list, the feature lists, the integration type
            // and the SQL Express limits are reloaded before the tree is rebuilt.
            AcessoSistemaNegocio.RecarregaListaAcesso(InformacoesMGV.UsuarioLogado);
            FuncionalidadesSistemaNegocio.CarregaListas();
            TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();

            VerificaLimitacoesSQLExpress();

            AtualizaArvoreLojas();

            // When the root holds exactly one store, that store is selected automatically.
            if (trvLojas.Nodes[0]?.Nodes?.Count == 1)
                trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];

            // The screen is translated again before the window is restored to normal state and put
            // back on the taskbar.
            TraduzTela();
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        /// <summary>
        /// Shares the paste logic of the main paste menu item.
        /// </summary>
        private void colarDadosParaLojaXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            colarToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Pasting needs a logged store with a non-empty code and a previously copied store in
        /// FLojaCopiada. If any of these is missing, the click does nothing, without a message.
        /// </summary>
        private void colarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (InformacoesMGV.LojaLogada != null)
                if (!String.IsNullOrEmpty(InformacoesMGV.LojaLogada.Codigo))
                    if (FLojaCopiada != null)
                    {
                        // The tree is rebuilt only when the user confirms, after the data has been
                        // pasted.
                        if (Mensagem.Confirmacao(this, 3) == DialogResult.Yes)
                        {
                            ColarDadosParaLoja();
                            AtualizaArvoreLojas();
                        }
                    }
        }

        /// <summary>
        /// Opens the operator registration form.
        /// </summary>
        private void AbreOperadores(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadOperador>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(err);
            }
        }

        /// <summary>
        /// Shows the printer load form as a modal dialog and disposes it on return.
        /// </summary>
        private void AbreTelaConfigImpressor(object sender, EventArgs e)
        {
            try
            {
                using (frCargaImpressorIT400M frConfigImpressor = new frCargaImpressorIT400M())
                    frConfigImpressor.ShowDialog();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(err);
            }
        }

        /// <summary>
        /// Opens the application help.
        /// </summary>
        private void conteúdoDaAjudaDoMGV7CentralToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FuncoesFormularios.AbreHelp();
        }

        /// <summary>
        /// Verifica se esta em modo de contingencia para liberar ou nao as funcionalidades do software.
        /// </summary>
        private void ModoContingencia()
        {
            // Every control below is enabled only when the server is not in contingency, and
            // disabled while it is.
            bool habilita = !ServidorEmContingencia();

            // Barra de menu.
            this.menuStrip1.Enabled = habilita;

            // Tree Loja.
            this.trvLojas.Enabled = habilita;

            // TabPage.
            this.tabPHistoricoTransmissao.Enabled = habilita;

            this.tabPTaxaTransmissao.Enabled = habilita;

            // ToolStrip.
            this.toolOperacoes.Enabled = habilita;

            // Toolstrip menu.            
            foreach (ToolStripButton ToolStrip in this.toolCadastro.Items)
            {
                // The button that shares toolBtContingencia's Tag is skipped, so it stays
                // clickable while the rest of the toolbar is locked.
                if (!ToolStrip.Tag.Equals(toolBtContingencia.Tag))
                    ToolStrip.Enabled = habilita;
            }
        }

        /// <summary>
        /// Shows a wait cursor while the history loads. Exceptions raised inside the loader's try
        /// block are handled there, so the cursor reset is reached in that case as well.
        /// </summary>
        private void btnExibir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            CarregaHistoricoTransmissaoBalanca();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The two date pickers are enabled exactly when the interval option is checked.
        /// </summary>
        private void rbTab2PeriodoIntervalo_Click(object sender, EventArgs e)
        {
            FdtTab2PeriodoFim.Enabled = FdtTab2PeriodoInicio.Enabled = rbTab2PeriodoIntervalo.Checked;
        }

        /// <summary>
        /// Unlike the tab switch, this also calls LocalReport.Refresh after the data is reloaded
        /// and the display mode is reset.
        /// </summary>
        private void btAtualizaTaxaTransmissao_Click(object sender, EventArgs e)
        {
            CarregaTaxaTransmissaoBalanca();

            rvTxTransmBal.SetDisplayMode(DisplayMode.Normal);
            rvTxTransmBal.LocalReport.Refresh();
        }

        /// <summary>
        /// Each mi*_Click handler below opens one registration form through ExibirFormulario and
        /// handles errors the same way as the rest of this window.
        /// </summary>
        private void miCampoExtra1_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra1>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miCampoExtra2_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra2>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miConservacao_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadConservacao>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miFornecedor_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFornecedor>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miFracionador_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFracionador>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miGlaciamento_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frPercentualGlaciamento>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miImagem_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadImagem>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miInformacaoNutricional_Click(object sender, EventArgs e)
        {
            try
            {
                // Verificar a parametrização de tabela nutricional vigente, a Portaria 27 de 1998 ou a RDC 429/2020 + IN 75/2020 (333/2011 descontinuada).
                EnumPadraoInfoNutricional padraoNutricional = ConfiguracaoSistemaNegocio.ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);
                // Only these two standards open the current nutrition form; any other value opens
                // the 333/2011 form.
                if (padraoNutricional == EnumPadraoInfoNutricional.RDC_429_2020_E_IN_75_2020 ||
                    padraoNutricional == EnumPadraoInfoNutricional.PORTARIA_27_1998)
                ExibirFormulario<frCadInformacaoNutricional>();
                else
                    ExibirFormulario<frCadInformacaoNutricional_333_2011>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miInfExtra_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadInformacaoExtra>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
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
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miTara_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadTara>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        /// <summary>
        /// Opens the validity-management transaction form.
        /// </summary>
        private void btnGestaoValidade_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frGestaoTransacao>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miMidias_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadMidia>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miCampoExtra3_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra3>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        private void miCampoExtra4_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra4>();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(err);
            }
        }

        /// <summary>
        /// Removes the progress-bar event handlers when the window closes.
        /// </summary>
        private void frPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Evento de encerramento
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

        /// <summary>
        /// Applies two permissions. The store-registration permission controls the store and scale
        /// edit, copy, paste, delete and new-scale menu items. The list-configuration permission
        /// controls the store toolbar button, the store menu and the scale delete and edit items.
        /// </summary>
        private void ConfiguraAcessoOpcoesStripMenu()
        {
            bool acesso = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CADASTRAR_NOVA_LOJA_XXX);

            excluirLojaXXToolStripMenuItem1.Enabled = acesso;
            copiarToolStripMenuItem.Enabled = acesso;
            colarToolStripMenuItem.Enabled = acesso;
            editarDadosDaLojaToolStripMenuItem.Enabled = acesso;
            cadastrarNovaBalançaXXToolStripMenuItem.Enabled = acesso;
            copiarDadosDaLojaXXToolStripMenuItem.Enabled = acesso;
            miColarDadosNovaLoja.Enabled = acesso;
            colarDadosParaLojaXXToolStripMenuItem.Enabled = acesso;
            excluirLojaXXToolStripMenuItem.Enabled = acesso;

            // The same variable is reused for the second permission; the items set above keep the
            // values from the first permission.
            acesso = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CONFIGURAR_LISTA_LOJAS);

            toolBtLoja.Enabled = acesso;
            lojaXXToolStripMenuItem.Enabled = acesso;
            excluirBalançaXXToolStripMenuItem.Enabled = acesso;
            editarBalançaXXToolStripMenuItem.Enabled = acesso;
        }

        /// <summary>
        /// Shows the main-store configuration form as a modal dialog.
        /// </summary>
        private void contingênciaDeRedeXXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frConfiguracaoLojaPrincipal frConfigLoja = new frConfiguracaoLojaPrincipal())
                frConfigLoja.ShowDialog();
        }

        /// <summary>
        /// Opens the store synchronization form in request mode; the replication button below opens
        /// the same form in replication mode.
        /// </summary>
        private void toolBtSincronizacao_Click(object sender, EventArgs e)
        {
            using (frSincronizacaoDaLojaPrincipal frSync = new frSincronizacaoDaLojaPrincipal(TipoDeSincronizacaoEnum.REQUISICAO))
                frSync.ShowDialog();
        }

        private void toolBtReplicacao_Click(object sender, EventArgs e)
        {
            using (frSincronizacaoDaLojaPrincipal frSync = new frSincronizacaoDaLojaPrincipal(TipoDeSincronizacaoEnum.REPLICACAO))
                frSync.ShowDialog();
        }

        /// <summary>
        /// Shares the new-scale logic used elsewhere in the window.
        /// </summary>
        private void cadastrarNovaBalancaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CadastrarNovaBalanca();
        }

        /// <summary>
        /// Cadastra uma nova balança.
        /// </summary>
        private void CadastrarNovaBalanca()
        {
            try
            {
                // The tree is rebuilt after the scale form returns so that a newly registered
                // scale appears. An exception from either call is logged and handled, and it stops
                // the tree refresh.
                ExibeBalanca(true);
                AtualizaArvoreLojas();
            }
            catch (Exception err)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Warn, err, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(err);
            }
        }
        #endregion
    }
}

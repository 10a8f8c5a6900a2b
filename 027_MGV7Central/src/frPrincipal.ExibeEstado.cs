/*
 * Shows operation state in the dtGrdEstadoOperacao grid and reconfigures the main window when a
 * node of the trvLojas tree is selected. Tree level 0 is the root of all stores, level 1 a store
 * keyed by node Name in FListaLojaBalancas, and level 2 a scale keyed by node Name inside its
 * store's ListaBalancas. A selection goes through trvLojas_AfterSelect into AtualizaDadosArvore,
 * which stops timerEstadoLoja, sets InformacoesMGV.LojaLogada and the mode flags, applies menu and
 * toolbar visibility and rewrites the title. ChamaMetodoExibeEstadoComunicacao validates the
 * database connection and dispatches by selected level to one of three grid fillers, which read
 * InformacoesMGV.LojaLogada, so at levels 1 and 2 the selection must have set it first. Each grid
 * filler stops timerEstadoLoja on failure, and AtualizaDadosArvore's finally block is where it is
 * started again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Microsoft.Win32;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Properties;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios;
using System.Linq;
using IzixAgentMGV7;
using System.Net.NetworkInformation;
using System.Management;
using PRIRALIX.Componentes;
using System.Net.Sockets;
using System.Windows.Threading;
using System.Data.SqlClient;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Métodos privados (ExibeEstado)

        /// <summary>
        /// Fills the grid with the stores in FListaLojaBalancas, with column 2 (scale) hidden
        /// because this root view works per store. A store goes to SetEstadoBalancasLoja only when
        /// VerificaFalhaUltimaConexao, called with true, returns true; other stores add nothing
        /// here. Any failure stops timerEstadoLoja, so the periodic refresh stops with it, then
        /// logs and hands the exception to TrataException.
        /// </summary>
        private void ExibeEstadoTodasLojas()
        {
            try
            {
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726);
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.TraduzTagCache(118028);
                dtGrdEstadoOperacao.Columns[2].Visible = false; //Balança, somente em caso de visão de todas as balanças
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.TraduzTagCache(118029);
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.TraduzTagCache(118036);
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.TraduzTagCache(118037);
                // Rows are cleared before refilling, so each refresh rebuilds the grid instead of
                // adding to earlier rows.
                dtGrdEstadoOperacao.Rows.Clear();

                foreach (LojaBalancasTO lojaBalancasTO in FListaLojaBalancas.Values)
                {
                    if (VerificaFalhaUltimaConexao(lojaBalancasTO.Loja, true))
                    {
                        SetEstadoBalancasLoja(lojaBalancasTO.Loja);
                    }
                }
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.DEBUG, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Fills the grid for the store in InformacoesMGV.LojaLogada, one scale per row, with
        /// column 2 shown. When the store-level connection check passes, scale types are read once
        /// into a DataTable and each scale's type name is looked up in it. Otherwise every scale of
        /// the store goes to SetFalhaUltimaConexao. LojaLogada must be set and present in
        /// FListaLojaBalancas under its Codigo; failures end in the catch, which stops
        /// timerEstadoLoja.
        /// </summary>
        private void ExibeEstadoTodasBalancas()
        {
            try
            {
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726);
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118032);
                dtGrdEstadoOperacao.Columns[2].Visible = true; //Balança, somente em caso de visão de todas as balanças
                dtGrdEstadoOperacao.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(17004);
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118033);
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118036);
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118037);
                dtGrdEstadoOperacao.Rows.Clear();
                if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                {
                    DataTable tb = new DataTable();
                    // The using block disposes the business object right after the query; only the
                    // returned table is kept.
                    using (BalancaNegocio negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        tb = negocio.ConsultaBalancasETipos();
                    }
                    foreach (BalancaTO balancaTO in FListaLojaBalancas
                                                   [InformacoesMGV.LojaLogada.Codigo]
                                                   .ListaBalancas.Values)
                    {
                        String tipoBalanca = "";
                        // Looks up the type by scale code: a scale with Codigo 3 builds the filter
                        // "BAL_CODIGO = 3". The first matching row supplies TPB_NOME; with no
                        // match the type stays an empty string.
                        DataRow[] rows = tb.Select("BAL_CODIGO = " + balancaTO.Codigo);
                        if (rows.Length >= 1)
                        {
                            tipoBalanca = rows[0]["TPB_NOME"].ToString();
                        }
                        // The connection check is made again before each scale. A false result
                        // sends that scale to SetFalhaUltimaConexao instead of SetEstadoBalancas.
                        if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                        {
                            SetEstadoBalancas(balancaTO, tipoBalanca);
                        }
                        else
                        {
                            SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balancaTO);
                        }
                    }
                }
                else
                {
                    // With the store-level check failing, no type query is made, and each scale is
                    // shown through SetFalhaUltimaConexao.
                    foreach (BalancaTO balancaTO in FListaLojaBalancas
                                                   [InformacoesMGV.LojaLogada.Codigo]
                                                   .ListaBalancas.Values)
                    {
                        SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balancaTO);
                    }
                }
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.DEBUG, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Fills the grid for the single scale selected at tree level 2, found by the selected
        /// node's Name in the logged store's ListaBalancas. Its column headers use different tags
        /// from the store-wide view. The scale is resolved before the connection check, so the
        /// failure branch can report it too. A null SelectedNode or an unknown key raises an
        /// exception, which is logged, stops timerEstadoLoja and goes to TrataException.
        /// </summary>
        private void ExibeEstadoBalanca()
        {
            BalancaTO balancaTO = null;
            try
            {
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726);
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118030);
                dtGrdEstadoOperacao.Columns[2].Visible = true; //Balança, somente em caso de visão de todas as balanças
                dtGrdEstadoOperacao.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(17004);
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118031);
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118034);
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118035);
                dtGrdEstadoOperacao.Rows.Clear();
                balancaTO = FListaLojaBalancas[InformacoesMGV.LojaLogada.Codigo].ListaBalancas[trvLojas.SelectedNode.Name];
                if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                {
                    DataTable tb = new DataTable();
                    using (BalancaNegocio negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        tb = negocio.ConsultaBalancasETipos();
                    }
                    String tipoBalanca = "";
                    // Same lookup as for all scales: the first row with this BAL_CODIGO gives
                    // TPB_NOME, and no row leaves the type empty.
                    DataRow[] rows = tb.Select("BAL_CODIGO = " + balancaTO.Codigo);
                    if (rows.Length >= 1)
                    {
                        tipoBalanca = rows[0]["TPB_NOME"].ToString();
                    }
                    SetEstadoBalancas(balancaTO, tipoBalanca);
                }
                else
                {
                    SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balancaTO);
                }
            }
            catch (Exception ex)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.DEBUG, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Refreshes the grid for the current tree selection. Nothing is shown if
        /// Validador.ValidaConexao rejects the connection string. Level 0 shows all stores, 1 all
        /// scales of the logged store and 2 a single scale; any other level leaves the grid
        /// untouched. Unlike the grid fillers, this catch only logs: it neither stops the timer nor
        /// calls TrataException. A null SelectedNode also ends up here.
        /// </summary>
        private void ChamaMetodoExibeEstadoComunicacao()
        {
            try
            {
                // When CodigoLojaOuMatriz() returns -1, the unmasked connection string of
                // LojaCentral is used. For any other code the one of LojaLogada is used, which
                // must then be non-null.
                String strConexao = InformacoesMGV.CodigoLojaOuMatriz() == -1
                                    ? InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada
                                    : InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
                if (Validador.ValidaConexao(false, strConexao))
                {
                    switch (trvLojas.SelectedNode.Level)
                    {
                        case 0:
                            ExibeEstadoTodasLojas();
                            break;
                        case 1:
                            ExibeEstadoTodasBalancas();
                            break;
                        case 2:
                            ExibeEstadoBalanca();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(
                    CategoriaLogAplicacao.DEBUG, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
            }
        }
        #endregion

        #region Eventos (Handlers)

        /// <summary>
        /// Every selection change in the tree reloads the window state for the new node.
        /// </summary>
        private void trvLojas_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.AtualizaDadosArvore(e.Node);
        }

        /// <summary>
        /// Reconfigures the form for the node. It stops timerEstadoLoja, regenerates scale icons
        /// and adjusts the store tab control. Then, by level, it sets the logged store and mode
        /// flags, applies permissions and rewrites the title. The finally block restores the cursor
        /// and restarts the timer only when ModoAtualizacaoEstadoOperacaoConstante is Sim, so the
        /// timer can resume even after a failure here.
        /// </summary>
        private void AtualizaDadosArvore(TreeNode nodo)
        {
            try
            {
                trvLojas.Cursor = Cursors.WaitCursor;

                // Stopping the timer first keeps periodic refreshes from firing while LojaLogada
                // and the mode flags are being switched.
                timerEstadoLoja.Stop();
                this.GeraIconesBalanca();
                AjustaTabCtrLoja(nodo);

                int tag;
                // The title's translation tag comes back through the out parameter. It is stored
                // in the form's Tag and cast back to int when Text is composed.
                FuncoesFormularios.RetornaTituloTelaPrincipal(out tag);
                this.Tag = tag;

                switch (nodo.Level)
                {
                    // At the root no store is logged and central mode is switched on. Store-level
                    // actions depend on whether the root has child store nodes.
                    case 0:
                        InformacoesMGV.LojaLogada = null;
                        InformacoesMGV.ModoCentral = true;
                        InformacoesMGV.ModoCentralLoja = false;
                        ConfiguraPermissoesInterface(nodo.Level, (nodo.Nodes.Count != 0));
                        // The title is the translated title tag, a space and the status tag,
                        // followed directly by the activation text from TextoAtivacao.
                        Text = String.Format("{0}{1}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(this.tagStatusSituação), InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                    // At a store node the node Name is the key into FListaLojaBalancas, and
                    // ModoCentral and ModoCentralLoja are left as they are. The title adds tag
                    // 118065 and the store's name and code after " - ".
                    case 1:
                        InformacoesMGV.LojaLogada = FListaLojaBalancas[nodo.Name].Loja;
                        ConfiguraPermissoesInterface(nodo.Level, true);
                        ListaBalancasLojaEspecifica(nodo);
                        Text = String.Format("{0} - {1} {2}{3}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(this.tagStatusSituação), TraducaoAlnolor.ObtemInstancia().TraduzTag(118065), InformacoesMGV.LojaLogada.ObtemNomeECodigo(), InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                    // At a scale node the store comes from the parent node's Name. The title also
                    // appends the scale node's own text after another " - ".
                    case 2:
                        InformacoesMGV.LojaLogada = FListaLojaBalancas[nodo.Parent.Name].Loja;
                        ConfiguraPermissoesInterface(nodo.Level, true);
                        Text = String.Format("{0} - {1} {2} - {3}{4}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(this.tagStatusSituação), TraducaoAlnolor.ObtemInstancia().TraduzTag(118065), InformacoesMGV.LojaLogada.ObtemNomeECodigo(), nodo.Text, InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                }

                // Runs after the switch because it reads the LojaLogada just assigned.
                AtualizaCompResponsavelCarga();
                AtualizaIconePainelControle();
            }
            catch (Exception ex)
            {
                // The log line names the logged store, which can be null at this point if the
                // failure happened at the root.
                LoggerApp.GeraLog(String.Format("Loja: {0} .ERRO: {1}", InformacoesMGV.LojaLogada, ex.ToString()), CategoriaLogAplicacao.DEBUG);
                TrataException(ex);
            }
            finally
            {
                trvLojas.Cursor = Cursors.Default;
                // With constant updating off, the timer stays stopped after a selection.
                if (configuracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == SimNaoEnum.Sim)
                {
                    timerEstadoLoja.Start();
                }
            }
        }

        /// <summary>
        /// With no selection or the root selected, the central control-panel image is shown; any
        /// store or scale node shows the store variant.
        /// </summary>
        private void AtualizaIconePainelControle()
        {
            if (trvLojas.SelectedNode == null || trvLojas.SelectedNode.Level == 0)
            {
                btnPainelControle.Image = Properties.Resources.PainelControle;
            }
            else
            {
                btnPainelControle.Image = Properties.Resources.PainelControleLoja;
            }
        }

        /// <summary>
        /// Shows which computer handles communication. A centralised configuration with
        /// UtilizaCfgServidoresCentralizada takes precedence, and its IPControle is upper-cased.
        /// Otherwise the logged store's panel configuration supplies EndIpControle; at the root,
        /// with no logged store, no address is found. The configuration returned through the out
        /// parameter is disposed here when non-null. An empty address leaves the label text empty
        /// and does not change its visibility.
        /// </summary>
        public void AtualizaCompResponsavelCarga()
        {
            String templateResponsavel = "Computador responsável pela comunicação: {0}";

            lblCompRespCarga.Text = string.Empty;
            ConfiguracaoSistemaNegocio confCentralizada = null;

            ConfiguracaoSistemaNegocio.VerificaControleCentralizado(out confCentralizada);
            String IpCompartilhado = string.Empty;

            if (confCentralizada != null && confCentralizada.UtilizaCfgServidoresCentralizada)
            {
                IpCompartilhado = confCentralizada.IPControle.ToUpper();
            }
            else if (InformacoesMGV.LojaLogada != null)
            {
                using (CfgPainelControleNegocio cfgNegocio = new CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    IpCompartilhado = cfgNegocio.CarregaConfiguracaoAtual().EndIpControle;
                }
            }

            confCentralizada?.Dispose();

            if (!string.IsNullOrEmpty(IpCompartilhado))
            {
                // The translated template must keep its {0} placeholder for the address. For
                // example, IPControle "central-pc" is shown as "CENTRAL-PC".
                lblCompRespCarga.Text = string.Format(TraducaoAlnolor.TraduzTagCache(22058, templateResponsavel), IpCompartilhado);
                lblCompRespCarga.Visible = true;
            }
        }

        /// <summary>
        /// Sets visibility of toolbar buttons and their matching menu items from the tree level (0
        /// root, 1 store, 2 scale), user permissions through FuncoesAcesso and active features.
        /// Each menu item copies its button's visibility, so the button expression is the rule for
        /// both. possuiLojas matters only at level 0, where load, export, import, MT1 macro and
        /// sync actions need at least one store.
        /// </summary>
        private void ConfiguraPermissoesInterface(int nivelArvore, Boolean possuiLojas)
        {
            HabilitaColarLojas(nivelArvore);
            copiarDadosDaLojaXXToolStripMenuItem.Visible = (nivelArvore == 1);
            excluirLojaXXToolStripMenuItem.Visible = (nivelArvore == 1);

            ConfiguraVisibilidadeBotaoOperador(nivelArvore);
            // At level 1, a user with only the ProdutosMGVAPP permission still sees Cadastro. At
            // levels 0 and 2 it is hidden whatever the permissions.
            toolBtCadastro.Visible = System.Convert.ToBoolean(nivelArvore == 1 && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.ProdutosMGV7) || FuncoesAcesso.TemPermisao(TipoAcessoEnum.ProdutosMGVAPP)));
            cadastroXXToolStripMenuItem.Visible = toolBtCadastro.Visible;
            // Shown at a store, or at the root when it has stores, and in both cases only with the
            // Cargas permission and the feature active. A root with no child stores hides it.
            toolBtCarga.Visible = ((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas))
                                  && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Cargas)
                                  && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Cargas);
            cargaXXToolStripMenuItem.Visible = toolBtCarga.Visible;
            toolBtConfiguracao.Visible = System.Convert.ToBoolean(nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Balancas)) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Balancas);
            miConfiguracao.Visible = toolBtConfiguracao.Visible;
            toolBtConsulta.Visible = System.Convert.ToBoolean(nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Consultas));
            consultaXXToolStripMenuItem.Visible = toolBtConsulta.Visible;
            // Contingency, like the system button further down, appears only at the root. Email
            // appears at the root and at a store but not at a scale.
            toolBtContingencia.Visible = System.Convert.ToBoolean(nivelArvore == 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Contingencia));
            miContingencia.Visible = toolBtContingencia.Visible;
            toolBtEmail.Visible = System.Convert.ToBoolean((nivelArvore == 1 || nivelArvore == 0) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Mensagens));
            emailXXToolStripMenuItem.Visible = toolBtEmail.Visible;
            toolBtExportacao.Visible = System.Convert.ToBoolean(((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Exportacao) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Exportacao));
            exportaçãoXXToolStripMenuItem.Visible = toolBtExportacao.Visible;
            toolBtGestao.Visible = System.Convert.ToBoolean(nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Gestão));
            gestãoXXToolStripMenuItem.Visible = toolBtGestao.Visible;
            toolBtImportacao.Visible = System.Convert.ToBoolean(((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Importacao) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Importacao));
            importaçãoXXToolStripMenuItem.Visible = toolBtImportacao.Visible;
            toolBtLoja.Visible = System.Convert.ToBoolean(nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Lojas));
            lojaXXToolStripMenuItem.Visible = toolBtLoja.Visible;
            toolBtImpressor.Visible = System.Convert.ToBoolean(nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Impresoras));
            lojaXXToolStripMenuItem.Visible = toolBtLoja.Visible;
            toolBtMacroMT1.Visible = System.Convert.ToBoolean(((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.MacrosMT1) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.MacrosMT1));
            macroMT1XXToolStripMenuItem.Visible = toolBtMacroMT1.Visible;
            toolStripBtnHistPreco.Visible = nivelArvore == 1;
            toolConfPromocoes.Visible = (nivelArvore == 1 && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Promocoes_Lojas));
            // The main-store configuration is loaded for CodigoLojaOuMatriz. Sync also needs
            // HabilitaReplicacaoViaLojaPrincipal, besides level 0, stores, permission and feature.
            using (ConfiguracaoLojaPrincipalNegocio lojaPrincipal = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                lojaPrincipal.CarregaConfiguracaoAtual();
                toolBtSincronizacao.Visible = System.Convert.ToBoolean(nivelArvore == 0 && possuiLojas && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Sincronizacao) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Sincronizacao) && lojaPrincipal.Entidade.HabilitaReplicacaoViaLojaPrincipal);
            }
            using (ConfiguracaoContingenciaRedeNegocio configContingencia = new ConfiguracaoContingenciaRedeNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                configContingencia.CarregaConfiguracaoAtual();
                toolBtReplicacao.Visible = false;
            }
            // Edit appears at a store, or at the root once a store has been copied into
            // _fLojaCopiada.
            miEditar.Visible = (nivelArvore == 1) || (nivelArvore == 0 && _fLojaCopiada != null);
            // History, configurations and operations menus are hidden only at the scale level.
            miHistorico.Visible = (nivelArvore != 2);
            toolBtSistema.Visible = System.Convert.ToBoolean(nivelArvore == 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Balancas));
            sistemaXXToolStripMenuItem.Visible = toolBtSistema.Visible;
            configuraçõesXXToolStripMenuItem.Visible = nivelArvore != 2;
            operaçõesXXToolStripMenuItem.Visible = Convert.ToBoolean(nivelArvore != 2);

            // Etiquetas de validade
            bool temGestaoValidade = nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.GestaoValidade) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.GestaoDeValidadeDeProduto);
            // Validity management needs store level, permission and the GestaoDeValidadeDeProduto
            // feature. The menu item and the button share the result.
            miGestaoValidade.Visible = temGestaoValidade;
            btnGestaoValidade.Visible = temGestaoValidade;

            //Menus cadastros adicionais..
            if (nivelArvore == 1)
            {
                // At store level each additional-registration entry is first set from its
                // permission alone; feature checks further down can still hide it.
                ForceVisible(miDepartamento, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Departamento));
                ForceVisible(miCampoExtra1, FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra1));
                ForceVisible(miCampoExtra2, FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra2));
                ForceVisible(miCampoExtra3, FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra3));
                ForceVisible(miCampoExtra4, FuncoesAcesso.TemPermisao(TipoAcessoEnum.CampoExtra4));
                ForceVisible(miConservacao, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Conservacao));
                ForceVisible(miFornecedor, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fornecedor));
                ForceVisible(miFracionador, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fracionador));
                ForceVisible(miGlaciamento, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Glaciamento));
                ForceVisible(miImagem, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Imagem));
                ForceVisible(miInformacaoNutricional, FuncoesAcesso.TemPermisao(TipoAcessoEnum.InfNutricional));
                ForceVisible(miInfExtra, FuncoesAcesso.TemPermisao(TipoAcessoEnum.InfExtra));
                ForceVisible(miTara, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Tara));
                ForceVisible(miMidias, FuncoesAcesso.TemPermisao(TipoAcessoEnum.Midias));

                // The parent menu is shown when any dropdown entry is visible after the permission
                // pass. The loop requires every dropdown entry to be a ToolStripMenuItem, since it
                // casts each one.
                bool allOptionsInvisible = true;
                foreach (ToolStripMenuItem item in cadastrosAdicionaisXXToolStripMenuItem.DropDownItems)
                {
                    if (item.Visible)
                    {
                        allOptionsInvisible = false;
                        break;
                    }
                }
                ForceVisible(cadastrosAdicionaisXXToolStripMenuItem, allOptionsInvisible == false);

                // These act on the strip that currently holds each item, not on the items
                // themselves, and run after the visibility test above has read the items.
                cadastrosAdicionaisXXToolStripMenuItem.GetCurrentParent().Visible = false;
                miTara.GetCurrentParent().Visible = false;

                // Feature switches run after the permission pass, so an inactive feature hides an
                // entry even when the user has permission. They change only entries; here, the
                // parent's visibility changes only through the CadastroProdutoExtra check.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1))
                {
                    miCampoExtra1.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2))
                {
                    miCampoExtra2.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3))
                {
                    miCampoExtra3.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4))
                {
                    miCampoExtra4.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador))
                {
                    miFracionador.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor))
                {
                    miFornecedor.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra))
                {
                    miInfExtra.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional))
                {
                    miInformacaoNutricional.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao))
                {
                    miConservacao.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem))
                {
                    miImagem.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara))
                {
                    miTara.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento))
                {
                    miGlaciamento.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias))
                {
                    miMidias.Visible = false;
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CadastroProdutoExtra))
                {
                    cadastrosAdicionaisXXToolStripMenuItem.Visible = false;
                }
                
            }
            else
            {
                // At the root and at a scale, additional registrations and price history are
                // always hidden.
                cadastrosAdicionaisXXToolStripMenuItem.Visible = false;
                toolStripBtnHistPreco.Visible = false;
            }
            // Runs after every visibility rule above.
            ConfiguraAcessoOpcoesStripMenu();
        }
        #endregion
    }
}

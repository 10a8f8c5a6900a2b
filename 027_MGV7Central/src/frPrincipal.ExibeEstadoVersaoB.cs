/*
 * Reacts to selection in the three-level store tree trvLojas (root, store, scale) and shows the
 * matching view. AtualizaDadosArvore is the main path: it stops timerEstadoLoja, rebuilds the
 * tabs, sets InformacoesMGV.LojaLogada from FListaLojaBalancas, rewrites the window title, and
 * shows or hides menus and toolbar buttons through ConfiguraPermissoesInterface.
 * ChamaMetodoExibeEstadoComunicacao first validates a database connection, then fills the
 * dtGrdEstadoOperacao grid according to the selected node's level. The scale views index
 * FListaLojaBalancas with LojaLogada.Codigo, so a store must already have been set as LojaLogada
 * by a tree selection before they run.
 */
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.HistoricoEventos;
using Alnolor.MGV7.Formularios.HistoricoEventos.Telas.EtiquetaVenda;
using Alnolor.MGV7.Formularios.HistoricoEventos.Telas.OperacoesGerais;
using Alnolor.MGV7.Formularios.Interface;
using Alnolor.MGV7.Formularios.PaisesUF;
using Alnolor.MGV7.Formularios.WizardAssist;
using Alnolor.MGV7.MessageBox;
using Alnolor.MGV7.MessageBox.Informacao;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.AgendadorDeServicos;
using Alnolor.MGV7.Negocio.Distribuicao;
using Alnolor.MGV7.Negocio.Modelos;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Utils;
using Alnolor.TB.MGV.Dados;
using Alnolor.TB.MGV.SGConv2.Tecnologia.Dados;
using Alnolor.Componentes.Logger;

using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        /// <summary>
        /// Fills the grid with one row per cached scale of the logged store, using the scale type
        /// read from BalancaNegocio. On any exception it stops the refresh timer, logs the error
        /// and passes it to TrataException.
        /// </summary>
        private void ExibeEstadoTodasBalancas()
        {
            try
            {
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726);
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118032);
                dtGrdEstadoOperacao.Columns[2].Visible = true;
                dtGrdEstadoOperacao.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(17004);
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118033);
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118036);
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118037);

                // The rows are cleared only inside this branch. When the check returns false at
                // this point, the grid keeps whatever rows it held before.
                if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                {
                    dtGrdEstadoOperacao.Rows.Clear();

                    DataTable dtBalancasETipo = new DataTable();

                    // The using block disposes the BalancaNegocio as soon as the query returns;
                    // the DataTable it produced is still used afterwards.
                    using (Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        dtBalancasETipo = balancaNegocio.ConsultaBalancasETipos();
                    }

                    // The scales come from the in-memory FListaLojaBalancas, keyed by the store's
                    // string Codigo, not from the table just queried. A store code missing from
                    // that dictionary throws, and the exception ends up in the catch below.
                    foreach (BalancaTO balanca in FListaLojaBalancas[InformacoesMGV.LojaLogada.Codigo].ListaBalancas.Values)
                    {
                        string tipoBalanca = "";
                        // The filter is built by concatenation, so scale code 5 gives "BAL_CODIGO
                        // = 5". When no row matches, tipoBalanca stays an empty string. When
                        // several rows match, only the first is used.
                        DataRow[] drTipoBalanca = dtBalancasETipo.Select("BAL_CODIGO = " + balanca.Codigo);
                        if (drTipoBalanca.Length >= 1)
                        {
                            tipoBalanca = drTipoBalanca[0]["TPB_NOME"].ToString();
                        }

                        // The check is repeated for every scale, so a change in its result partway
                        // through the loop switches the remaining scales to the failure display.
                        if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                            SetEstadoBalancas(balanca, tipoBalanca);
                        else
                            SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
                    }
                }
            }
            catch (Exception exc)
            {
                // Stopping timerEstadoLoja halts the periodic refresh. In this code it is started
                // again only in the finally block of AtualizaDadosArvore.
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Normal, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Exibe o estado da Balança Selecionada
        /// </summary>
        private void ExibeEstadoBalanca()
        {
            BalancaTO balanca = null;

            try
            {
                // Columns 1, 3, 4 and 5 use different header tags from the all-scales view. Column
                // 2 is made visible on every call.
                dtGrdEstadoOperacao.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(116726);
                dtGrdEstadoOperacao.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118030);
                dtGrdEstadoOperacao.Columns[2].Visible = true;
                dtGrdEstadoOperacao.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(17004);
                dtGrdEstadoOperacao.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118031);
                dtGrdEstadoOperacao.Columns[4].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118034);
                dtGrdEstadoOperacao.Columns[5].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(118035);

                // Unlike the all-scales view, the rows are cleared before the connection check, so
                // both the normal display and the failure display start from an empty grid.
                dtGrdEstadoOperacao.Rows.Clear();

                // The selected node's Name must equal a key in the logged store's ListaBalancas. A
                // missing key or a null SelectedNode throws, and the exception is handled by the
                // catch below.
                balanca = FListaLojaBalancas[InformacoesMGV.LojaLogada.Codigo].ListaBalancas[trvLojas.SelectedNode.Name];

                if (VerificaFalhaUltimaConexao(InformacoesMGV.LojaLogada, false))
                {
                    DataTable dtBalancasETipo = new DataTable();
                    using (Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        dtBalancasETipo = balancaNegocio.ConsultaBalancasETipos();
                    }
                    string tipoBalanca = "";
                    // Works the same way as in ExibeEstadoTodasBalancas: an empty type when no row
                    // matches, and the first row when several do.
                    DataRow[] drTipoBalanca = dtBalancasETipo.Select("BAL_CODIGO = " + balanca.Codigo);
                    if (drTipoBalanca.Length >= 1)
                    {
                        tipoBalanca = drTipoBalanca[0]["TPB_NOME"].ToString();
                    }

                    SetEstadoBalancas(balanca, tipoBalanca);
                }
                else
                    SetFalhaUltimaConexao(InformacoesMGV.LojaLogada, balanca);
            }
            catch (Exception exc)
            {
                timerEstadoLoja.Stop();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Normal, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(exc);
            }
        }

        /// <summary>
        /// Picks a connection string, validates it, and dispatches on the selected tree level. When
        /// validation fails, nothing is redrawn and no message is shown. Exceptions are only
        /// logged: the timer is not stopped and TrataException is not called.
        /// </summary>
        private void ChamaMetodoExibeEstadoComunicacao()
        {
            try
            {
                string strConexao;

                // When CodigoLojaOuMatriz returns -1, the central store's connection string is
                // used; otherwise the logged store's connection string is used.
                if (Alnolor.MGV7.Comuns.Utils.InformacoesMGV.CodigoLojaOuMatriz() == -1)
                    strConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                else
                    strConexao = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;

                bool conectado = Validador.ValidaConexao(false, strConexao);

                if (conectado)
                {
                    // A null SelectedNode throws here, and the error is only logged.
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
                        // Nodes deeper than level 2 are ignored.
                        default:
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Normal, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Every tree selection, whether made by the user or by code, goes through
        /// AtualizaDadosArvore.
        /// </summary>
        private void trvLojas_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //Atualiza os labels e campos mediantes a seleção da loja.
            AtualizaDadosArvore(e.Node);
        }

        /// <summary>
        /// Atualiza os labels e campos mediantes a seleção da loja.
        /// </summary>
        private void AtualizaDadosArvore(TreeNode nodo)
        {
            // The order of steps matters. The timer is stopped before anything changes, the tabs
            // and title are set before the per-level switch, and the label and icon updates run
            // after LojaLogada has been assigned.
            try
            {
                // The wait cursor is reset in the finally block, even when an error occurs.
                this.trvLojas.Cursor = Cursors.WaitCursor;

                timerEstadoLoja.Stop();

                GeraIconesBalanca();

                AjustaTabCtrLoja(nodo);

                // The title tag returned as an out value is stored in Tag and later cast back to
                // int to translate the window title.
                FuncoesFormularios.RetornaTituloTelaPrincipal(out int tag);

                this.Tag = tag;

                switch (nodo.Level)
                {
                    // At the root, ModoCentral is set and LojaLogada is not changed, so it keeps
                    // the last store selected. The possuiLojas flag is true only when the root has
                    // child nodes.
                    case 0: //Root

                        InformacoesMGV.ModoCentral = true;
                        InformacoesMGV.ModoCentralLoja = false;

                        ConfiguraPermissoesInterface(nodo.Level, nodo.Nodes.Count > 0);

                        // The title is the translated title, a space and the status text, followed
                        // directly by the activation text.
                        this.Text = string.Format("{0}{1}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int) this.Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(tagStatusSituação), InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                    case 1: //Loja
                        // A store node's Name is its key in FListaLojaBalancas. This case does not
                        // touch the ModoCentral flags, and ConfiguraPermissoesInterface receives
                        // true for possuiLojas.
                        InformacoesMGV.LojaLogada = FListaLojaBalancas[nodo.Name].Loja;

                        ConfiguraPermissoesInterface(nodo.Level, true);

                        // The scale list of a specific store is refreshed only when a store node
                        // itself is selected.
                        ListaBalancasLojaEspecifica(nodo);

                        this.Text = string.Format("{0} - {1} {2}{3}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)this.Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(tagStatusSituação), TraducaoAlnolor.ObtemInstancia().TraduzTag(118065), InformacoesMGV.LojaLogada.ObtemNomeECodigo(), InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                    case 2: //Balanca
                        // A scale node takes its store from its parent node's Name. The title then
                        // adds the scale node's own text after the store name and code.
                        InformacoesMGV.LojaLogada = FListaLojaBalancas[nodo.Parent.Name].Loja;

                        ConfiguraPermissoesInterface(nodo.Level, true);

                        this.Text = string.Format("{0} - {1} {2} - {3}{4}", TraducaoAlnolor.ObtemInstancia().TraduzTag((int)this.Tag) + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(tagStatusSituação), TraducaoAlnolor.ObtemInstancia().TraduzTag(118065), InformacoesMGV.LojaLogada.ObtemNomeECodigo(), nodo.Text, InformacoesMGV.TextoAtivacao(TraducaoAlnolor.ObtemInstancia().TraduzTag(130502)));
                        break;
                }

                // Both updates run for every level, after LojaLogada has been set in the switch.
                AtualizaCompResponsavelCarga();
                AtualizaIconePainelControle();
            }
            catch (Exception exc)
            {
                // LojaLogada is formatted through its ToString. A null store formats as an empty
                // value.
                string strMensagem = string.Format("Loja: {0} .ERRO: {1}", InformacoesMGV.LojaLogada, exc.ToString());
                LoggerApp.GeraLog(strMensagem, CategoriaLogAplicacao.Normal, true, true);
                TrataException(exc);
            }
            finally
            {
                this.trvLojas.Cursor = Cursors.Default;
                // The timer restarts whenever the form's configuration has
                // ModoAtualizacaoEstadoOperacaoConstante set to Sim, even after an exception. This
                // uses the form's field, not the local variable of the same name in
                // AtualizaCompResponsavelCarga.
                if(configuracaoSistemaNegocio.ModoAtualizacaoEstadoOperacaoConstante == SimNaoEnum.Sim)
                    timerEstadoLoja.Start();

            }
        }

        /// <summary>
        /// Atualiza o ícone do painel de controle dependendo do nível da treeview selecionada
        /// </summary>
        private void AtualizaIconePainelControle()
        {
            // Having no selected node is treated the same as having the root selected.
            bool visualizacaoCentral = (trvLojas.SelectedNode == null || trvLojas.SelectedNode.Level == 0);
            if (visualizacaoCentral)
            {
                btnPainelControle.Image = Properties.Resources.PainelControle;
            }
            else
            {
                btnPainelControle.Image = Properties.Resources.PainelControleLoja;
            }
        }
        
        
        
        
        /// <summary>
        /// Shows which computer handles communication, using the centralized server configuration
        /// when it applies and the logged store's control-panel configuration otherwise. The label
        /// text is cleared first. Visible is only ever set to true here, so when no address is
        /// found the label remains with empty text.
        /// </summary>
        public void AtualizaCompResponsavelCarga()
        {
            // This Portuguese text is the fallback passed to TraduzTagCache with tag 22058. The
            // {0} placeholder receives the IP address.
            String strTraducaoCompUtilizado = "Computador responsável pela comunicação: {0}";
            lblCompRespCarga.Text = string.Empty;

            // This local variable hides the form field of the same name.
            // VerificaControleCentralizado fills it through ref and may leave it null.
            Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio configuracaoSistemaNegocio = null;
            Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoSistemaNegocio.VerificaControleCentralizado(ref configuracaoSistemaNegocio);

            string enderecoIpControle = string.Empty;

            // Centralized configuration takes priority, and its IPControle is upper-cased. Without
            // it, the address comes from the logged store. When no store is logged, the address
            // stays empty and the label shows nothing.
            if (configuracaoSistemaNegocio != null && configuracaoSistemaNegocio.UtilizaCfgServidoresCentralizada)
                enderecoIpControle = configuracaoSistemaNegocio.IPControle.ToUpper();
            else
            {
                if (InformacoesMGV.LojaLogada != null)
                {
                    using (Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio cfgControleNegocio = new Alnolor.MGV7.Negocio.Persistencia.CfgPainelControleNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        enderecoIpControle = cfgControleNegocio.CarregaConfiguracaoAtual().EndIpControle;
                    }
                }
            }

            // The instance obtained through ref is disposed here, after use and whether or not
            // centralized mode applied.
            if (configuracaoSistemaNegocio != null)
                configuracaoSistemaNegocio.Dispose();

            if (!string.IsNullOrEmpty(enderecoIpControle))
            {
                lblCompRespCarga.Text = string.Format(TraducaoAlnolor.TraduzTagCache(22058, strTraducaoCompUtilizado), enderecoIpControle);
                lblCompRespCarga.Visible = true;
            }
        }

        /// <summary>
        /// Verifica permissões de acesso de configurações de segurança/responsavel
        /// de acordo com os níveis de seleção da árvore
        /// </summary>
        /// <param name="nivelArvore">0==Root; 1==Loja; 2==Balanca</param>
        private void ConfiguraPermissoesInterface(int nivelArvore, bool possuiLojas)
        {
            // Most toolbar buttons follow the same rule: visible only for the right tree level,
            // the user's permission from FuncoesAcesso.TemPermisao and, for some,
            // FuncionalidadeAtiva returning true. The matching menu item then copies the button's
            // Visible value.
            HabilitaColarLojas(nivelArvore);

            // Menu :: Loja
            {
                // Copying and deleting a store are offered only when a store node is selected.
                this.copiarDadosDaLojaXXToolStripMenuItem.Visible = (nivelArvore == 1);
                this.excluirLojaXXToolStripMenuItem.Visible = (nivelArvore == 1);
            }

            //Configuração de visibilidade do botão de operadores
            ConfiguraVisibilidadeBotaoOperador(nivelArvore);

            //---------------------------------------------------------
            // Cadastro :: Visibilidade Menu & ToolStrip

            toolBtCadastro.Visible = (nivelArvore == 1) && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Cadastro) || FuncoesAcesso.TemPermisao(TipoAcessoEnum.GrupoProduto));
            cadastroXXToolStripMenuItem.Visible = toolBtCadastro.Visible;

            //---------------------------------------------------------
            // Carga :: Visibilidade Menu & ToolStrip

            toolBtCarga.Visible = ((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Carga) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_carga_central);
            // Load is available at store level, or at the root when the tree contains at least one
            // store. Export, import and MT1 macro below use the same level rule.
            this.cargaXXToolStripMenuItem.Visible = toolBtCarga.Visible;

            //---------------------------------------------------------
            // Config :: Visibilidade Menu & ToolStrip

            this.toolBtConfiguracao.Visible = (nivelArvore == 1) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Configuracoes) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_configuracoes);
            miConfiguracao.Visible = this.toolBtConfiguracao.Visible;

            //---------------------------------------------------------
            // Consulta :: Visibilidade Menu & ToolStrip

            toolBtConsulta.Visible = ((nivelArvore == 1) && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Consulta)));
            consultaXXToolStripMenuItem.Visible = toolBtConsulta.Visible;

            // Contingency appears only at the root. The button and the menu item evaluate the same
            // condition separately.
            this.toolBtContingencia.Visible = nivelArvore == 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Contingencia);
            this.miContingencia.Visible = nivelArvore == 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Contingencia);

            // Email is available at the root and at store level, but never for a scale.
            toolBtEmail.Visible = ((nivelArvore == 1) || (nivelArvore == 0)) && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Email));
            this.emailXXToolStripMenuItem.Visible = toolBtEmail.Visible;

            //---------------------------------------------------------
            // Exportacao :: Visibilidade Menu & ToolStrip

            this.toolBtExportacao.Visible = ((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Exportacao) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_exportacao);
            this.exportaçãoXXToolStripMenuItem.Visible = toolBtExportacao.Visible;

            //---------------------------------------------------------
            // Gestao :: Visibilidade Menu & ToolStrip

            this.toolBtGestao.Visible = (nivelArvore == 1) && (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Gestao));
            this.gestãoXXToolStripMenuItem.Visible = toolBtGestao.Visible;
            
            //---------------------------------------------------------
            // Importação :: Visibilidade Menu & ToolStrip
            
            this.toolBtImportacao.Visible = ((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Importacao) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_importacao);
            this.importaçãoXXToolStripMenuItem.Visible = toolBtImportacao.Visible;

            //---------------------------------------------------------

            this.toolBtLoja.Visible = (nivelArvore == 1) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Loja);
            this.lojaXXToolStripMenuItem.Visible = toolBtLoja.Visible;

            //---------------------------------------------------------

            toolBtImpressor.Visible = ((nivelArvore == 1)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Impressor);
            this.lojaXXToolStripMenuItem.Visible = toolBtLoja.Visible;

            //---------------------------------------------------------

            this.toolBtMacroMT1.Visible = ((nivelArvore == 1) || ((nivelArvore == 0) && possuiLojas)) && FuncoesAcesso.TemPermisao(TipoAcessoEnum.MacroMT1) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_macro);
            this.macroMT1XXToolStripMenuItem.Visible = toolBtMacroMT1.Visible;

            //---------------------------------------------------------

            using (ConfiguracaoLojaPrincipalNegocio configNegocio = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                // The configuration must be loaded before Entidade is read. The sync button also
                // needs the root level, existing stores, permission, the feature check, and
                // HabilitaReplicacaoViaLojaPrincipal.
                configNegocio.CarregaConfiguracaoAtual();
                this.toolBtSincronizacao.Visible = (nivelArvore == 0) && possuiLojas && FuncoesAcesso.TemPermisao(TipoAcessoEnum.ConfiguracaoLojaPrincipal)
                    && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.desabilitar_funcionalidade_configuracao_loja_principal)
                    && configNegocio.Entidade.HabilitaReplicacaoViaLojaPrincipal;
            }
            using (ConfiguracaoContingenciaRedeNegocio configContingenciaNegocio = new ConfiguracaoContingenciaRedeNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                configContingenciaNegocio.CarregaConfiguracaoAtual();

                this.toolBtReplicacao.Visible = false;
            }

            // Edit is offered at store level, or at the root once a store has been copied
            // (_fLojaCopiada not null).
            miEditar.Visible = (nivelArvore == 1) || (nivelArvore == 0 && this._fLojaCopiada != null);
            // History, settings and operations menus are hidden only when a scale is selected.
            miHistorico.Visible = !(nivelArvore == 2);

            // The system button shares the Configuracoes permission with the store settings button
            // but appears only at the root.
            toolBtSistema.Visible = nivelArvore == 0 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.Configuracoes);
            this.sistemaXXToolStripMenuItem.Visible = toolBtSistema.Visible;

            configuraçõesXXToolStripMenuItem.Visible = !(nivelArvore == 2);
            operaçõesXXToolStripMenuItem.Visible = !(nivelArvore == 2);

            //---------------------------------------------------------

            bool bVisivel = false;
            // Validity management requires store level, the GestaoValidade permission and the
            // feature check. The menu item and the button share the result.
            bVisivel = nivelArvore == 1 && FuncoesAcesso.TemPermisao(TipoAcessoEnum.GestaoValidade) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Desabilitar_funcionalidade_gestao_validade);

            miGestaoValidade.Visible = bVisivel;
            btnGestaoValidade.Visible = bVisivel;

            if (nivelArvore == 1)
            {
                // For each item, ForceVisible hides the item when the permission is missing, or
                // shows both the item and its parent strip when it is present.
                ForceVisible(miDepartamento, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.DepartamentosPLU)));
                ForceVisible(miCampoExtra1, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.CamposPLU)));
                ForceVisible(miCampoExtra2, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.CamposPLU_2)));
                ForceVisible(miCampoExtra3, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.CamposPLU_3)));
                ForceVisible(miCampoExtra4, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.CamposPLU_4)));
                ForceVisible(miConservacao, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Conservacao)));
                ForceVisible(miFornecedor, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fornecedor)));
                ForceVisible(miFracionador, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Fracionador)));
                ForceVisible(miGlaciamento, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Glaciamento)));
                ForceVisible(miImagem, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Imagem)));
                ForceVisible(miInformacaoNutricional, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.InformacaoNutricional)));
                ForceVisible(miInfExtra, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Informacao_Extra)));
                ForceVisible(miTara, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Tara)));
                ForceVisible(miMidias, (FuncoesAcesso.TemPermisao(TipoAcessoEnum.Midia)));

                bool bVisible = true;
                // bVisible stays true only while no drop-down item is visible, and the loop stops
                // at the first visible one. For example, if only miTara passed its permission,
                // bVisible becomes false and the submenu is forced visible.
                foreach (ToolStripMenuItem item in cadastrosAdicionaisXXToolStripMenuItem.DropDownItems)
                {
                    if (item.Visible)
                    {
                        bVisible = false;
                        break;
                    }
                }

                ForceVisible(cadastrosAdicionaisXXToolStripMenuItem, !bVisible);

                // ForceVisible may have made the current parent strips of the submenu and of
                // miTara visible. These lines hide those strips again.
                this.cadastrosAdicionaisXXToolStripMenuItem.GetCurrentParent().Visible = false;
                this.miTara.GetCurrentParent().Visible = false;

                // These feature checks run after the scan above, so the scan sees the items as set
                // by permission alone. Each check can only hide an item, never show one.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtraPLU))
                    miCampoExtra1.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtraPLU2))
                    miCampoExtra2.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtraPLU3))
                    miCampoExtra3.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtraPLU4))
                    miCampoExtra4.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador))
                    miFracionador.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor))
                    miFornecedor.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra))
                    miInfExtra.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional))
                    miInformacaoNutricional.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao))
                    miConservacao.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem))
                    miImagem.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara))
                    miTara.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Glaciamento))
                    miGlaciamento.Visible = false;

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias))
                    miMidias.Visible = false;

                // The whole additional-registrations submenu is hidden when CadastrosAdicionais is
                // not active, whatever its items' state.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.CadastrosAdicionais))
                    cadastrosAdicionaisXXToolStripMenuItem.Visible = false;
            }
            else
            {
                // Outside store level, the additional-registrations submenu is always hidden.
                cadastrosAdicionaisXXToolStripMenuItem.Visible = false;
            }

            //---------------------------------------------------------

            ConfiguraAcessoOpcoesStripMenu();
        }
        /// <summary>
        /// The operator button starts hidden and can appear only at store level. Three gates are
        /// applied in turn: permission plus feature, the security policy's UtilizaControleAcesso,
        /// then an operator management level other than NaoUtilizaOperador. Each later gate is
        /// loaded only if the earlier ones passed. The menu item mirrors the final result.
        /// </summary>
        private void ConfiguraVisibilidadeBotaoOperador(int nivelArvore)
        {
            this.btnOperadores.Visible = false;
            if (nivelArvore == 1)
            {
                this.btnOperadores.Visible = FuncoesAcesso.TemPermisao(TipoAcessoEnum.Operador)
                    && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operador);

                if (this.btnOperadores.Visible)
                {
                    using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        PoliticaSegurancaTO politicaSegurancaTO = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                        this.btnOperadores.Visible = politicaSegurancaTO.UtilizaControleAcesso;
                    }

                    if (this.btnOperadores.Visible)
                    {
                        // This check uses the logged store's CodigoInt, while the policy above
                        // uses CodigoLojaOuMatriz.
                        using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                            this.btnOperadores.Visible = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != LoginEnum.NaoUtilizaOperador;
                        }
                    }
                }
            }
            this.miOperador.Visible = btnOperadores.Visible;
        }

        /// <summary>
        /// Hiding touches only the item and leaves its parent as it is. Showing also makes the
        /// strip currently hosting the item visible, which throws if the item has no current
        /// parent.
        /// </summary>
        private void ForceVisible(ToolStripMenuItem itemMenu, bool pVisible)
        {
            if (!pVisible)
                itemMenu.Visible = false;
            else
            {
                itemMenu.GetCurrentParent().Visible = pVisible;
                itemMenu.Visible = pVisible;
            }
        }

        /// <summary>
        /// Apaga os tabpages e adiciona dependendo do nivel da árvore.
        /// </summary>
        private void AjustaTabCtrLoja(TreeNode node)
        {
            // All pages are removed and the needed ones re-inserted, reusing the same page
            // objects, with the operation-state page always first. Root gets state and news, a
            // store gets state, history and rate, and a scale gets state and history. Any other
            // level ends with no tabs.
            this.tabCtrLoja.TabPages.Clear();

            switch (node.Level)
            {
                case 0: //Central
                    this.tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);
                    this.tabCtrLoja.TabPages.Insert(1, tabPNovidades);
                    break;
                case 1: //Loja
                    this.tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);
                    this.tabCtrLoja.TabPages.Insert(1, tabPHistoricoTransmissao);
                    this.tabCtrLoja.TabPages.Insert(2, tabPTaxaTransmissao);
                    break;
                case 2: //Balanca
                    this.tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);        
                    this.tabCtrLoja.TabPages.Insert(1, tabPHistoricoTransmissao);
                    break;
            }
        }
    }
}

/*
 * Drives the main window's store tree and side panels. It builds a root node with one child per
 * store the user may open, lists a store's scales under its node with colours and tooltips from
 * their last communication state, and shows the tab pages and operators button that fit the
 * selected tree level. FListaLojaBalancas is shared state keyed by store code: AtualizaArvoreLojas
 * rebuilds it, and ListaBalancasLojaEspecifica fills one entry's scales, so the tree must exist
 * first. The Load handler runs startup in an order later steps rely on, and menu handlers open
 * modal forms through ExibirFormulario, which tracks the open form in FFormularioAtivo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Imaging;
using System.IO;

using Microsoft.VisualBasic;

using Alnolor.MGV7.Comuns;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Lmp;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Acesso;
using System.Drawing;
using System.Management;
using System.Drawing.Drawing2D;
using Microsoft.Reporting.WinForms;
using ValidaAssinatura = talnevan.lmp.comuns.TOs.RetornoValidacaoLicenca;
using SituacaoCobrancaEnum = cloud.zalvivik.comuns.Enums.EnumStatusCobranca;

namespace MGV7Central
{
    public partial class frPrincipal : frBase
    {
        #region Controles de tela

        /// <summary>
        /// Shows only the tabs for the node's depth. Level 0 is the root, level 1 a store and level
        /// 2 a scale, matching how AtualizaArvoreLojas and ListaBalancasLojaEspecifica nest nodes.
        /// Any deeper level leaves the control with no tabs at all.
        /// </summary>
        private void AjustaTabCtrLoja(TreeNode node)
        {
            // The pages are fields that stay alive when detached, so clearing and then inserting
            // again puts the same page objects back in a fixed order.
            tabCtrLoja.TabPages.Clear();

            if (node.Level == 0)
            {
                //ativa as paginas: Estado(1); Novidades(2); Tempo de carga(3)
                tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);
                tabCtrLoja.TabPages.Insert(1, tabPNovidades);
                tabCtrLoja.TabPages.Insert(2, tabPTempoDeCarga);                
            }
            else if (node.Level == 1)
            {
                //ativa as paginas: Estado(1); Transmissão(2); Taxa transmissão(3);
                tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);
                tabCtrLoja.TabPages.Insert(1, tabPHistoricoTransmissao);
                tabCtrLoja.TabPages.Insert(2, tabPTaxaTransmissao);

            }
            else if (node.Level == 2)
            {
                //ativa as paginas: Estado(1); Transmissão(2);
                tabCtrLoja.TabPages.Insert(0, tabPEstadoOperacao);
                tabCtrLoja.TabPages.Insert(1, tabPHistoricoTransmissao);
            }
        }

        /// <summary>
        /// The button appears only at store level, and only if each check passes in turn. The user
        /// needs the permission and the feature must be active. The current security policy must
        /// use access control. The application setting must not manage operators at company level.
        /// Each later check runs only while the button is still visible, so its database read is
        /// skipped once one check fails.
        /// </summary>
        void ConfiguraVisibilidadeBotaoOperador(int nivelArvore)
        {
            // Hidden by default, so any level other than 1, or any failed check, leaves it off.
            btnOperadores.Visible = false;
            
            if (nivelArvore == 1)
            {
                btnOperadores.Visible = FuncoesAcesso.TemPermisao(TipoAcessoEnum.CadastroDeOperadores) && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Operadores);

                if (btnOperadores.Visible)
                {
                    // The policy is read for the store-or-head-office code, while the application
                    // configuration below uses the logged-in store's code.
                    using (PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        PoliticaSegurancaTO TO = politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
                        btnOperadores.Visible = TO.UtilizaControleAcesso;
                    }

                    if (btnOperadores.Visible)
                    {
                        using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                        {
                            configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                            btnOperadores.Visible = configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.Empresa;
                        }
                    }
                }
                
            }

            // The menu item always mirrors the button's final state.
            miOperador.Visible = btnOperadores.Visible;
        }

        /// <summary>
        /// Hiding touches only the item. Showing also makes the parent strip visible, because an
        /// item inside a hidden strip would still not appear.
        /// </summary>
        private void ForceVisible(ToolStripMenuItem itemMenu, Boolean pVisible)
        {            
            if (!pVisible)
            {
                itemMenu.Visible = false;
                return;
            }
            itemMenu.GetCurrentParent().Visible = pVisible;
            itemMenu.Visible = pVisible;
        }
        #endregion Controles de tela

        #region Balanças da Loja

        /// <summary>
        /// Rebuilds the scale children of one store node and the matching ListaBalancas dictionary.
        /// The node's Name must already be a key in FListaLojaBalancas, so AtualizaArvoreLojas has
        /// to run first, or the dictionary indexer throws KeyNotFoundException. Scales are loaded
        /// through a BalancaNegocio built with the logged-in store's code.
        /// </summary>
        private void ListaBalancasLojaEspecifica(TreeNode node)
        {
            int? iconeBalanca;

            node.Nodes.Clear();
            FListaLojaBalancas[node.Name].ListaBalancas.Clear();
            BalancaTO cadastro;
            List<AbstractTO> lista = new List<AbstractTO>();
            lista = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs(true);

            // The foreach casts each AbstractTO to BalancaTO, so an item of any other type would
            // throw InvalidCastException.
            foreach (BalancaTO balanca in lista)
            {
                cadastro = balanca;
                // Index 3 is the fallback when GeraIconesBalanca made no photo icon for this scale
                // type, or when the icon map is still null.
                iconeBalanca = 3;

                if (IndicesIconesBalancas != null && IndicesIconesBalancas.ContainsKey(cadastro.CodTipoBalanca))
                {
                    iconeBalanca = IndicesIconesBalancas[cadastro.CodTipoBalanca];
                }

                // The node key is the scale code, and the same code keys ListaBalancas below.
                // There, Dictionary.Add throws ArgumentException on a duplicate code.
                TreeNode NovoNode = node.Nodes.Add(cadastro.Codigo, cadastro.DescricaoTO, (int)iconeBalanca, (int)iconeBalanca);
                // Inactive scales are struck through and greyed, and they skip the state
                // colouring. Only active scales get a state tooltip and colour.
                if (!cadastro.Ativa)
                {
                    NovoNode.NodeFont = new Font(node.TreeView.Font, FontStyle.Strikeout);
                    NovoNode.ForeColor = Color.LightGray;
                }
                else
                {
                    DiferenciaEstadoBalanca(node, cadastro, NovoNode);
                }
                NovoNode.ContextMenuStrip = contextMenuBalanca;
                FListaLojaBalancas[node.Name].ListaBalancas.Add(cadastro.Codigo, cadastro);
            }
        }

        /// <summary>
        /// Sets the tooltip to the translated state text. When an IP is set, it adds the IP and
        /// port in brackets, so port 3001 gives the state text followed by " - [ip:3001]". It then
        /// colours the node by state. States the switch does not list keep the tree's default
        /// colour and font.
        /// </summary>
        private void DiferenciaEstadoBalanca(TreeNode node, BalancaTO balanca, TreeNode novoNode)
        {

            // The translation tag comes from an attribute on the EstadoUltimaCom enum value.
            string estadoBalanca = TraducaoAlnolor.TraduzTagCache(Enumerador.RecuperaTraducaoTagAttribute(balanca.EstadoUltimaCom).Value, balanca.EstadoUltimaCom + "XX");

            if (string.IsNullOrEmpty(balanca.EnderecoIP))
            {
                novoNode.ToolTipText = estadoBalanca;
            }
            else
            {
                novoNode.ToolTipText = estadoBalanca + " - [" + balanca.EnderecoIP + ":" + balanca.PortaComunicacao + "]";
            }

            switch (balanca.EstadoUltimaCom)
            {
                case EstadoBalancaControleEnum.OK:
                    novoNode.ForeColor = Color.Green;
                    break;
                case EstadoBalancaControleEnum.Indisponivel:
                    novoNode.ForeColor = Color.DarkGray;
                    break;
                case EstadoBalancaControleEnum.Impressora:
                    novoNode.ForeColor = Color.Red;
                    break;
                case EstadoBalancaControleEnum.Ocupada:
                    // Busy is the only state that also changes the font, to italic, based on the
                    // tree's own font.
                    novoNode.NodeFont = new Font(node.TreeView.Font, FontStyle.Italic);
                    novoNode.ForeColor = Color.Purple;
                    break;
                case EstadoBalancaControleEnum.Desconhecido:
                    novoNode.ForeColor = Color.Orange;
                    // The unknown state also appends " ???" to the node text, so the label no
                    // longer equals DescricaoTO.
                    novoNode.Text += " ???";
                    break;
            }
        }

        #endregion

        #region Lojas

        /// <summary>
        /// Opens the store configuration form to add a store. While the form is open, any change in
        /// the store count reruns the SQL Express limit checks. If a store with a non-empty code
        /// comes back, the tree is rebuilt and that store is selected by its code under the root.
        /// </summary>
        void AdicionarNovaLoja()
        {
            using (frCfgLojas cfgl = new frCfgLojas())
            {
                cfgl.OnQuantidadeLojasModificada += new EventHandler(EventoVerificaLimitacoesSQLExpress);
                cfgl.AtualizaGridLojas();

                LojaTO lojaRetornada = cfgl.AdicionaLoja();
                if (lojaRetornada != null && !String.IsNullOrEmpty(lojaRetornada.Codigo))
                {
                    AtualizaArvoreLojas();
                    // Lookup by key gives null when the store has no node, for example when the
                    // user lacks permission for it, and the selection is then set to null.
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[lojaRetornada.Codigo];
                }
            }
        }

        private void EventoVerificaLimitacoesSQLExpress(Object sender, EventArgs e)
        {
            VerificaLimitacoesSQLExpress();
        }

        /// <summary>
        /// Rebuilds the whole store tree and FListaLojaBalancas from scratch, and keeps the
        /// previously selected store selected if it still appears. Store nodes start with no scale
        /// children here. An exception is logged and passed to TrataException, and the tree may be
        /// left partly built.
        /// </summary>
        private void AtualizaArvoreLojas()
        {
            trvLojas.ImageList = imageList1;
            TreeNode Node1, Node;
            // Captured before Clear, so the selection can be matched by name against the rebuilt
            // nodes.
            Node1 = trvLojas.SelectedNode;
            try
            {
                List<LojaTO> ListaLoja = LojaNegocio.RetornaListaSomenteLojas(true);

                trvLojas.Nodes.Clear();
                FListaLojaBalancas.Clear();

                // The root text comes from a different translation tag when there are no stores.
                if (ListaLoja.Count > 0)
                {
                    Node = trvLojas.Nodes.Add("-1", TraducaoAlnolor.ObtemInstancia().TraduzTag("118064"));
                }
                else
                {
                    Node = trvLojas.Nodes.Add("-1", TraducaoAlnolor.ObtemInstancia().TraduzTag("995"));
                }
                Node.ImageIndex = 2;
                Node.SelectedImageIndex = 2;

                // The root is keyed "-1", so it can be found by that name here and elsewhere.
                trvLojas.Nodes["-1"].ContextMenuStrip = contextMenuRaiz;

                foreach (LojaTO lojaConfigurada in ListaLoja)
                {
                    //caso Controle de acesso esteja desativado ou usuario (logado) tenha permissão à loja
                    if (FControleDesativado || FuncoesAcesso.TemPermissaoLoja(lojaConfigurada))
                    {
                        // Each permitted store gets an entry with an empty scale dictionary, which
                        // ListaBalancasLojaEspecifica fills later. Dictionary.Add throws if two
                        // stores share a code.
                        LojaBalancasTO balancaBrivolor = new LojaBalancasTO();
                        balancaBrivolor.ListaBalancas = new Dictionary<string, BalancaTO>();
                        balancaBrivolor.Loja = lojaConfigurada;

                        TreeNode nodeLoja = Node.Nodes.Add(lojaConfigurada.Codigo, lojaConfigurada.ObtemNomeECodigo());
                        nodeLoja.ContextMenuStrip = contextMenuLoja;

                        FListaLojaBalancas.Add(lojaConfigurada.Codigo, balancaBrivolor);

                        // Replaces the old, now detached node with the new node that has the same
                        // store code, so the selection restored below lands in the rebuilt tree.
                        if (Node1 != null && Node1.Name == lojaConfigurada.Codigo)
                        {
                            Node1 = nodeLoja;
                        }

                        // The main-store configuration is reloaded on every pass of the loop,
                        // always for the store-or-head-office code, not for the store being added.
                        using (var configLojaPrincipalNegocio = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            configLojaPrincipalNegocio.CarregaConfiguracaoAtual();
                            if (lojaConfigurada.EstaMarcadaComoPrincipal.HasValue)
                            {
                                // A store gets image 1 only when it is marked principal,
                                // replication through the main store is enabled, and the
                                // matrix-replication feature is active. The continue then skips
                                // the default image 0 below. A null flag counts as not principal.
                                if (lojaConfigurada.EstaMarcadaComoPrincipal.Value
                                    && configLojaPrincipalNegocio.Entidade.HabilitaReplicacaoViaLojaPrincipal
                                    && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.GERENCIAMENTO_REPLICACAO_MATRIZ))
                                {
                                    nodeLoja.ImageIndex = 1;
                                    nodeLoja.SelectedImageIndex = 1;
                                    continue;
                                }
                            }

                            nodeLoja.ImageIndex = 0;
                            nodeLoja.SelectedImageIndex = 0;
                        }
                    }
                }

                // The fallback to the root covers the case where the assignment above leaves no
                // node selected.
                if (Node1 != null && trvLojas.Nodes.Count > 0)
                {
                    trvLojas.SelectedNode = Node1;
                    if (trvLojas.SelectedNode == null)
                    {
                        trvLojas.SelectedNode = trvLojas.Nodes[0];
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(e);
            }
        }

        /// <summary>
        /// A node is selected only when the click falls inside its label bounds, not in the blank
        /// part of its row. The communication-state panel is then refreshed while the wait cursor
        /// shows.
        /// </summary>
        void trvLojas_MouseDown(Object obj, MouseEventArgs e)
        {
            trvLojas.Cursor = Cursors.WaitCursor;
            TreeNode nd = trvLojas.GetNodeAt(e.Location);
            if (nd != null)
            {
                if (nd.Bounds.Contains(e.Location))
                {
                    trvLojas.SelectedNode = nd;
                    ChamaMetodoExibeEstadoComunicacao();
                }
            }
            trvLojas.Cursor = Cursors.Default;
        }


        #endregion

        #region Eventos da Janela

        /// <summary>
        /// Contingency is checked only outside GlobalClient installs, and only after
        /// CarregaCfgContingencia has created the configuration. Before that, and always for
        /// GlobalClient, the answer is false.
        /// </summary>
        private bool ServidorEmContingencia()
        {
            if (!InformacoesMGV.VersaoMGVGlobalClient)
            {
                if (_ConfiguracaoContingencia == null)
                    return false;
                else
                    return _ConfiguracaoContingencia.ServidorEmContingencia();
            }

            return false;
        }

        /// <summary>
        /// Startup order matters. FListaLojaBalancas and FControleDesativado are set before
        /// AtualizaArvoreLojas uses them. The tree exists before GeraIconesBalanca reads its first
        /// store node. Contingency config is loaded before ServidorEmContingencia is asked at the
        /// end. Any exception stops the remaining steps, is logged under the UI category and is
        /// handed to TrataException.
        /// </summary>
        private void frPrincipal_Load(Object sender, EventArgs e)
        {
            try
            {
                Licenciamento licenciamento = Licenciamento.GetLicenciamento();
                ValidaAssinatura validacao = licenciamento.ValidaLicenca();
                SituacaoCobrancaEnum situacaoCobraca = validacao.SituacaoCobrancaAssinatura;

                // A cancelled subscription picks a different status tag for the tree title than
                // every other billing state.
                if (situacaoCobraca == SituacaoCobrancaEnum.Cancelada)
                {
                    tagStatusSituação = 122017;
                }
                else
                {
                    tagStatusSituação = 122016;
                }

                lblTituloArvore.Text = InformacoesMGV.ChaveRegistroMGV + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(tagStatusSituação);

                LojaNegocio.ObtemLojasConfiguradas();
                LojaNegocio.AtualizaDipSequencialDasLojas();

                if (Funcoes.ProgramaExecutandoComoAdministrador())
                { Funcoes.AjustaVersaoDoInstalador(); }

                // Without a logged user id, the user menu is removed from the strip rather than
                // hidden.
                if (!InformacoesMGV.CodigoUsuarioCorrente.HasValue)
                {
                    menuStrip1.Items.Remove(toolStripMenuItemUsuario);
                }

                // The default history period runs from yesterday to today, both at midnight. The
                // interval radio's click handler then runs as if the user had clicked it.
                FdtTab2PeriodoInicio.Value = DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                FdtTab2PeriodoFim.Value = DateTime.Now.Date;

                rbTab2PeriodoIntervalo_Click(rbTab2PeriodoIntervalo, new EventArgs());

                FListaLojaBalancas = new Dictionary<string, LojaBalancasTO>();

                // Controle de acesso desativado?
                using (AcessoSistemaNegocio acessoSistemaNegocio = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    FControleDesativado = acessoSistemaNegocio.ControleAcessoDesativado();
                }

                TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();
                logoffToolStripMenuItem.Visible = !FControleDesativado;

                // Detaching before attaching keeps this form's handlers from being attached twice
                // to the BarraProgresso events. Removing a handler that is not attached does
                // nothing.
                RemoveEventosBarraProgresso();

                BarraProgresso.OnExibirProgresso += new EventHandler<Size>(AvisoExibirProgresso);
                BarraProgresso.OnFinalizaProgresso += new EventHandler(AvisoFinalizaProgresso);
                BarraProgresso.OnAtualizaTextoProgreso += new EventHandler(AtualizaTextoProgreso);
                BarraProgresso.OnProgressoMudou += new EventHandler<ProgressChangedEventArgs>(AvisoDoProgresso);
                BarraProgresso.OnAtualiza += new EventHandler(AtualizaComponentesJanela);

                CarregaConfiguracaoSistema();

                this.FormularioPrincipal = true;
                LojaNegocio.VerificaEInativaLojasSemLicencaACadaXHoras();

                // Needs the dictionary created above and the access-control flag read earlier,
                // because it uses both when it adds store nodes.
                AtualizaArvoreLojas();
                CarregaConfiguracaoSistema();

                rvTxTransmBal.RefreshReport();

                trvLojas.Select();
                ExibeEstadoTodasLojas();

                toolBtContingencia.ToolTipText = toolBtContingencia.Text;
                toolBtSistema.ToolTipText = toolBtSistema.Text;

                FLojaCopiada = null;

                CarregaCfgContingencia();
                ModoContingencia();

                AtualizaQuantidadeLojas();
                VerificaLimitacoesSQLExpress();

                VerificaRequisitosDiversos();

                // Runs after the tree is built, because it takes the first store node's code to
                // load the scale types.
                GeraIconesBalanca();

                VerificaContingenciaMGVCloudAtiva();

                timerVerificaLicenca.Enabled = true;

                timerVerificacaoNotificacaoPendente.Enabled = true;

                // With exactly one store under the root and the server not in contingency, that
                // store is selected automatically.
                if (trvLojas.Nodes[0]?.Nodes?.Count == 1 && !ServidorEmContingencia())
                {
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds the icon map once. When the map is null or empty and stores exist, each scale
        /// type with a photo gets a 32-pixel icon appended to imageList1, and the icon's index is
        /// stored under the type code. Types without a photo get no entry, so
        /// ListaBalancasLojaEspecifica uses its fallback index. Errors are logged with the store
        /// code and swallowed, which can leave a partly filled map.
        /// </summary>
        private void GeraIconesBalanca()
        {
            String codLoja = string.Empty;

            try
            {
                if (IndicesIconesBalancas == null || IndicesIconesBalancas.Count == 0)
                {
                    if (LojaNegocio.RetornaListaSomenteLojas(true).Count > 0)
                    {
                        IndicesIconesBalancas = new Dictionary<int, int>();
                        // GetNodeCount(true) counts all descendants. A root without store children
                        // skips loading and leaves an empty map, so the next call tries again.
                        if (trvLojas.Nodes[0].GetNodeCount(true) > 0)
                        {
                            codLoja = trvLojas.Nodes[0].Nodes[0].Name;
                            // Scale types are read through the first tree store's code, which must
                            // parse as an integer.
                            using (TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(Convert.ToInt32(codLoja)))
                            {
                                List<TipoBalancaTO> listaDeTiposDeBalanca = tipoBalancaNegocio.SelecionaTOs(false).ConvertAll(t => (TipoBalancaTO)t);
                                foreach (TipoBalancaTO balancaTO in listaDeTiposDeBalanca)
                                {
                                    byte[] foto = balancaTO.Fotobalanca;
                                    if (foto != null && foto.Length > 0)
                                    {
                                        //carrega a imagem e redimenciona
                                        using (MemoryStream img = new MemoryStream(foto))
                                        {
                                            using (Image imagem = Image.FromStream(img))
                                            {
                                                using (Bitmap bitmap = RedimensionaImagem(imagem, 32))
                                                {
                                                    imageList1.Images.Add(bitmap);
                                                    // Images are appended at the end of the list, so the
                                                    // new icon's index is the count minus one right
                                                    // after Add.
                                                    int index = imageList1.Images.Count - 1;
                                                    IndicesIconesBalancas.Add(Convert.ToInt32(balancaTO.Codigo), index);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog("Loja: " + codLoja + " .ERRO: " + ex.ToString(), CategoriaLogAplicacao.ERROR, true, true);
            }
        }

        /// <summary>
        /// Returns a new square bitmap, dimensao pixels on a side, that the caller must dispose.
        /// The image is shrunk by a whole factor taken from its longer side, and a square image
        /// counts as horizontal.
        /// </summary>
        private static System.Drawing.Bitmap RedimensionaImagem(System.Drawing.Image imagem, int dimensao)
        {
            Boolean proporcaoVertical = false;
            if (imagem.Height > imagem.Width)
            {
                proporcaoVertical = true;
            }
            int proporcaoInt = 0;
            int paddingLeft = 0;
            int paddingTop = 0;

            if (proporcaoVertical)
            {
                proporcaoInt = (imagem.Height + dimensao - 1) / dimensao;
            }
            else
            {
                proporcaoInt = (imagem.Width + dimensao - 1) / dimensao;
            }
            // An empty image gives a factor of 0, and clamping it to 1 avoids dividing by zero.
            // Images smaller than dimensao get a factor of 1 and are drawn at their own size. A
            // 20x10 image stays 20x10, with paddingTop 5.
            if (proporcaoInt < 1)
            {
                proporcaoInt = 1;
            }
            // Rounded-up integer division picks one whole shrink factor from the longer side, so
            // the result fits in dimensao and the aspect ratio is kept. For example, a 64x48
            // photo with dimensao 32 gives a factor of 2, which draws at 32x24 with paddingTop
            // (32-24)/2 = 4.
            int newWidth = imagem.Width / proporcaoInt;
            int newHeight = imagem.Height / proporcaoInt;

            if (proporcaoVertical)
            {
                // The offset centres the shorter side against the scaled longer side. For example,
                // a 100x40 image with dimensao 32 gives a factor of 4, a size of 25x10 and
                // paddingTop (25-10)/2 = 7, so it is drawn at (0,7).
                paddingLeft = (newHeight - newWidth) / 2;
            }
            else
            {
                paddingTop = (newWidth - newHeight) / 2;
            }
            Rectangle Destino = new Rectangle(paddingLeft, paddingTop, newWidth, newHeight);

            // The new bitmap takes the source image's DPI.
            var bitmap = new System.Drawing.Bitmap(dimensao, dimensao);
            bitmap.SetResolution(imagem.HorizontalResolution, imagem.VerticalResolution);
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                // SourceCopy writes the source pixels without blending them over the white fill.
                // The high-quality modes set the smoothing used when scaling down.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // TileFlipXY mirrors pixels past the image edges during interpolation, so the
                    // edges of the scaled picture are sampled from the image itself rather than
                    // from outside it.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.FillRectangle(Brushes.White, new RectangleF(0, 0, imagem.Width, imagem.Height));
                    graphics.DrawImage(imagem, Destino, 0, 0, imagem.Width, imagem.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// GlobalClient installs never create this configuration, so ServidorEmContingencia keeps
        /// answering false for them.
        /// </summary>
        private void CarregaCfgContingencia()
        {
            if (!InformacoesMGV.VersaoMGVGlobalClient)
            {
                this._ConfiguracaoContingencia = new ConfiguracaoContingencia();
            }
        }

        private void RemoveEventosBarraProgresso()
        {
            // Any running progress display is ended before the handlers are detached.
            BarraProgresso.FinalizaProgresso(null);

            BarraProgresso.OnExibirProgresso -= new EventHandler<Size>(this.AvisoExibirProgresso);
            BarraProgresso.OnFinalizaProgresso -= new EventHandler(this.AvisoFinalizaProgresso);
            BarraProgresso.OnAtualizaTextoProgreso -= new EventHandler(this.AtualizaTextoProgreso);
            BarraProgresso.OnProgressoMudou -= new EventHandler<ProgressChangedEventArgs>(this.AvisoDoProgresso);
            BarraProgresso.OnAtualiza -= new EventHandler(this.AtualizaComponentesJanela);
        }

        /// <summary>
        /// Creates T by its full name from T's own assembly, which needs a public parameterless
        /// constructor. It shows the form modally over this window and always disposes it. Returns
        /// false when the dialog ends with Abort or creating or showing it fails, and true
        /// otherwise. FFormularioAtivo holds the form only while it is shown.
        /// </summary>
        private bool ExibirFormulario<T>() where T : Form
        {
            try
            {
                Type t = typeof(T);
                string name = (t).FullName;
                T form = (T)t.Assembly.CreateInstance(name);
                FFormularioAtivo = form;
                try
                {
                    if (form.ShowDialog(this) == DialogResult.Abort)
                    {
                        return false;
                    }
                }
                finally
                {
                    form.Dispose();
                    FFormularioAtivo = null;
                }
                return true;
            }
            catch (ObjectDisposedException)
            {
                //sem tratamento algum
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(e);
            }
            // Reached after either catch. An ObjectDisposedException therefore returns false
            // without any log or message.
            return false;
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// A set counts as empty when it has no tables or its first table has no rows, and later
        /// tables are not checked. A null ds throws.
        /// </summary>
        private bool DatasetVazio(System.Data.DataSet ds)
        {
            return (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0);
        }
        #endregion

        #region Menu

        /// <summary>
        /// The scale form opens only when at least one department exists, because
        /// DepartamentoCadastrado may first push the user through the department form. The attached
        /// handler reruns the SQL Express checks whenever the scale count changes.
        /// </summary>
        private void ExibeBalanca(Boolean nova)
        {
            try
            {
                if (DepartamentoCadastrado())
                {
                    using (frCadBalanca cb = new frCadBalanca(nova))
                    {
                        cb.OnQuantidadeDeBalancaAtualizada += new EventHandler(EventoVerificaLimitacoesSQLExpress);
                        FFormularioAtivo = cb;
                        cb.ShowDialog(this);
                    }
                }

            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(e);
            }
        }

        /// <summary>
        /// While no department exists, it opens the department form, queries again and, if the
        /// result is still empty, asks the user whether to retry. Answering No exits. Returns true
        /// only if a department exists at the end. When departments already exist, no form opens.
        /// </summary>
        private bool DepartamentoCadastrado()
        {
            DepartamentoNegocio depNeg = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            DataSet ds = depNeg.Seleciona("selecionarTodos");
            bool cad = DatasetVazio(ds);
            bool continua = cad;
            while (continua)
            {
                ExibirFormulario<frCadDepartamento>();
                ds = depNeg.Seleciona("selecionarTodos");
                if (DatasetVazio(ds))
                {
                    int msg = Convert.ToInt32("18067");
                    continua = CustomMessageBox.Alerta(this, msg, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                else
                {
                    continua = false;
                }
            }

            return !DatasetVazio(ds);
        }

        /// <summary>
        /// Exibe tela de cadastro de balança.
        /// </summary>
        private void AbreLoja(Object sender, EventArgs e)
        {
            // The tree is rebuilt after the scale form closes, whatever the user did in it. Store
            // nodes come back without scale children.
            try
            {
                ExibeBalanca(false);

                AtualizaArvoreLojas();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Encerra o programa.
        /// </summary>
        private void Sair(Object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Efetua o logoff da aplicação.
        /// </summary>
        private void Logoff(Object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The flag is set before Close, so anything that reads it while the form closes
                // already sees it. DoEvents lets pending messages, such as the wait cursor change,
                // run first.
                TrocarUsuario = true;
                Application.DoEvents();
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void AbreRelatorios(Object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frEmitirRelatorios>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void TrocaSenha(Object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frAlterarSenha>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true, true);
                TrataException(ex);
            }
        }

        private void AbreConsulta(Object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frConsultarDados>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.UI, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion

        #region Metodos auxiliares
        /// <summary>
        /// Joins the store codes in FListaLojaBalancas as three-digit numbers, in the dictionary's
        /// enumeration order. Stores 1 and 25 build ", 001, 025", then Substring(1) and Trim give
        /// "001, 025". No stores gives an empty string.
        /// </summary>
        private string MontaListaDeLojas()
        {
            String lojas = string.Empty;
            foreach (var item in FListaLojaBalancas)
            {
                lojas += ", " + item.Value.Loja.CodigoInt.ToString("000");
            }

            if (lojas.Length > 0)
            {
                lojas = lojas.Substring(1).Trim();
            }

            return lojas;
        }


        #endregion
    }
}

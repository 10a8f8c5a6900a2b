/*
 * Builds and maintains the main window's store tree, and runs the window's startup sequence.
 * `AtualizaArvoreLojas` rebuilds `trvLojas` as a root keyed "-1" with one child per permitted
 * store, keyed by store code. It refills `FListaLojaBalancas` in the same pass, so every store
 * node name is a key in that dictionary. `ListaBalancasLojaEspecifica` adds scale nodes under a
 * store node and styles them by state, using the icon indexes that `GeraIconesBalanca` stores in
 * `IndicesIconesBalancas`. `frPrincipal_Load` runs the startup steps in a fixed order: license,
 * store data, access control, progress bar events, tree build, scale icons, contingency, then
 * timers. The dialog helpers and `ExecutaMT1` change shared state (`FFormularioAtivo`,
 * `InformacoesMGV.LojaLogada`) around the forms and actions they start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Drawing;
using Alnolor.MGV7.Formularios.Controles;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using System.Reflection;
using Alnolor.Aplicacoes.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Dominio;
using Microsoft.Reporting.WinForms;
using System.Linq;
using Alnolor.MGV7.Negocio.Lmp;
using talnevan.lmp.comuns.TOs;
using talnevan.lmp.comuns;
using System.Management;
using Microsoft.Win32;
using Alnolor.MGV7.Formularios.Aplicacao.Backup;
using Alnolor.MGV7.Formularios.Base.Auxiliares;
using cloud.zalvivik.comuns;
using Microsoft.VisualBasic;
using MGV7Central.Classes;
using Alnolor.MGV7.Negocio.Controller;
using Alnolor.MGV7.Formularios.Aplicacao.Operador;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Acesso;
using Alnolor.Componentes.Logger;

namespace MGV7Central
{
    /// <summary>
    /// Tela para gestão das lojas
    /// </summary>
    public partial class frPrincipal : frBase
    {
        /// <summary>
        /// Lista as balanças - Esse método é para compatibilidate com a implementação antiga que tinha o formar frListaLoja
        /// </summary>
        /// <param name="node"></param>

        private void ListaBalancasLojaEspecifica(TreeNode node)
        {
            // Clears both the child nodes and the cached scale dictionary so re-listing does not
            // duplicate entries. `node.Name` must already be a key in `FListaLojaBalancas`, which
            // only `AtualizaArvoreLojas` fills; otherwise the indexer throws
            // `KeyNotFoundException`.
            node.Nodes.Clear();
            this.FListaLojaBalancas[node.Name].ListaBalancas.Clear();

            List<AbstractTO> lista = new List<AbstractTO>();
            // The query uses the code of `InformacoesMGV.LojaLogada`, not `node.Name`, so the
            // scales listed are those of whichever store is currently set as logged in.
            BalancaNegocio neg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            lista = neg.SelecionaTOs(true);

            // Each `AbstractTO` returned is cast to `BalancaTO` by the foreach; an element of
            // another type would throw `InvalidCastException`.
            foreach (BalancaTO tobal in lista)
            {
                // Image index 3 is the fallback when the icon map is null or has no entry for this
                // scale type, for example a type whose photo was empty in `GeraIconesBalanca`.
                Int32 idx = 3;

                if (IndicesIconesBalancas != null && IndicesIconesBalancas.ContainsKey(tobal.CodTipoBalanca))
                    idx = IndicesIconesBalancas[tobal.CodTipoBalanca];

                // The node key is the scale code, the same value used as the dictionary key below,
                // where a repeated code makes `Dictionary.Add` throw `ArgumentException`.
                TreeNode tv = node.Nodes.Add(tobal.Codigo, tobal.DescricaoTO, idx, idx);

                // Inactive scales get a gray strikeout label and skip the state colouring and
                // tooltip entirely.
                if (!tobal.Ativa)
                {
                    // The font is derived from the TreeView's font, so only the style changes and
                    // the size and family stay in step with the tree.
                    tv.NodeFont = new System.Drawing.Font(node.TreeView.Font, FontStyle.Strikeout);
                    tv.ForeColor = Color.LightGray;
                }
                else
                {
                    DiferenciaEstadoBalanca(node, tobal, tv);
                }

                tv.ContextMenuStrip = contextMenuBalanca;

                this.FListaLojaBalancas[node.Name].ListaBalancas.Add(tobal.Codigo, tobal);
            }
        }

        /// <summary>
        /// Verifica o estado da balança e informa a cor do rótulo correspondente
        /// </summary>
        /// <param name="node">TreeView</param>
        /// <param name="balanca">TO da Balança</param>
        /// <param name="novoNode">Node da Treeview</param>
        private void DiferenciaEstadoBalanca(TreeNode node, BalancaTO balanca, TreeNode novoNode)
        {
            // The label text comes from the translation tag attached to the enum value; the second
            // argument is built from the enum name with the suffix "XX".
            string display = TraducaoAlnolor.TraduzTagCache(balanca.EstadoUltimaCom.RecuperaTraducaoTagAttribute().Value, balanca.EstadoUltimaCom.ToString() + "XX");

            // The IP and port suffix is added only when an IP address is set, giving text of the
            // form "state - [ip:port]".
            if (String.IsNullOrEmpty(balanca.EnderecoIP))
                novoNode.ToolTipText = display;
            else
                novoNode.ToolTipText = display + " - [" + balanca.EnderecoIP + ":" + balanca.PortaComunicacao + "]";

            // A state not listed here keeps the node's default colour and font.
            switch (balanca.EstadoUltimaCom)
            {
                case EstadoBalancaControleEnum.Conectada:
                    novoNode.ForeColor = Color.Green;
                    break;
                case EstadoBalancaControleEnum.Desconectada:
                    novoNode.ForeColor = Color.DarkGray;
                    break;
                case EstadoBalancaControleEnum.NaoLocalizada:
                    novoNode.ForeColor = Color.Red;
                    break;
                case EstadoBalancaControleEnum.ComunicacaoDesabilitada:
                    // This is the only state that also changes the font, using italic on top of
                    // the purple colour.
                    novoNode.NodeFont = new System.Drawing.Font(node.TreeView.Font, FontStyle.Italic);
                    novoNode.ForeColor = Color.Purple;
                    break;
                case EstadoBalancaControleEnum.AindaNaoEstabeleceuEstado:
                    novoNode.ForeColor = Color.Orange;
                    // Appending " ???" makes a scale without a known state readable even where
                    // colour is not noticed.
                    novoNode.Text = novoNode.Text + " ???";
                    break;
            }
        }

        /// <summary>
        /// Novo evento para fazer a inserção de novas lojas
        /// </summary>
        private void AdicionarNovaLoja()
        {
            // The `using` block disposes the store configuration dialog once the add flow ends,
            // whether or not a store was added.
            using (frCfgLojas cfgL = new frCfgLojas())
            {
                // Subscribing before `AdicionaLoja` makes any change in store count during the add
                // run the SQL Express limit check.
                cfgL.OnQuantidadeLojasModificada += EventoVerificaLimitacoesSQLExpress;
                cfgL.AtualizaGridLojas();

                LojaTO to = cfgL.AdicionaLoja();

                // A null result or empty code means nothing was added. Otherwise the tree is
                // rebuilt and the new store is selected by key under the root; the string indexer
                // returns null when the key is absent, which clears the selection.
                if (to != null && !string.IsNullOrEmpty(to.Codigo))
                {
                    this.AtualizaArvoreLojas();
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[to.Codigo];
                }
            }
        }

        /// <summary>
        /// Evento responsável por verificar se, ao realizar uma operação como remoção de lojas ou balanças, isso atingiu o SQLExpress.
        /// </summary>
        private void EventoVerificaLimitacoesSQLExpress(object sender, EventArgs e)
        {
            // Adapts `VerificaLimitacoesSQLExpress` to the `EventHandler` signature so dialogs can
            // raise it when store or scale counts change.
            VerificaLimitacoesSQLExpress();
        }

        /// <summary>
        /// Atualiza a arvore de lojas
        /// </summary>
        private void AtualizaArvoreLojas()
        {
            // The image list is assigned before nodes are created so the icon indexes set below
            // resolve against `imageList1`.
            trvLojas.ImageList = imageList1;
            // The previous selection is kept so it can be matched by name after `Clear` removes
            // all old nodes.
            TreeNode nodeOri = trvLojas.SelectedNode;

            try
            {
                // Incluindo nó de lojas
                List<LojaTO> lstLojasLocais = LojaNegocio.RetornaListaSomenteLojas(true);
                TreeNode n;
                // The tree and `FListaLojaBalancas` are cleared together and refilled in the same
                // loop; other methods look up this dictionary by store node names, so the two must
                // stay in step.
                trvLojas.Nodes.Clear();
                this.FListaLojaBalancas.Clear();

                // The root caption tag depends on whether any store exists. The root key is always
                // "-1", which the next lines and later code rely on.
                if (lstLojasLocais.Count > 0)
                {
                    n = trvLojas.Nodes.Add("-1", TraducaoAlnolor.ObtemInstancia().TraduzTag("118064"));
                }
                else
                {
                    n = trvLojas.Nodes.Add("-1", TraducaoAlnolor.ObtemInstancia().TraduzTag("995"));
                }

                // In `imageList1`, index 2 is the root icon, 0 and 1 are store icons and 3 is the
                // default scale icon; icons that `GeraIconesBalanca` adds are appended after
                // these.
                n.ImageIndex = 2;
                n.SelectedImageIndex = 2;
                trvLojas.Nodes["-1"].ContextMenuStrip = contextMenuRaiz;

                foreach (LojaTO drabeVio in lstLojasLocais)
                {
                    // A store is shown only when access control is off or the user has permission
                    // for it. Skipped stores get no dictionary entry, so `MontaListaDeLojas` and
                    // `ExecutaMT1` see only permitted stores.
                    if (FControleDesativado || FuncoesAcesso.TemPermissaoLoja(drabeVio))
                    {
                        LojaBalancasTO tobls = new LojaBalancasTO();
                        tobls.ListaBalancas = new Dictionary<string, BalancaTO>();
                        tobls.Loja = drabeVio;

                        TreeNode tv = n.Nodes.Add(drabeVio.Codigo, drabeVio.ObtemNomeECodigo());
                        tv.ContextMenuStrip = contextMenuLoja;

                        // `Dictionary.Add` throws on a repeated store code. The outer catch then
                        // logs the error and the rest of the tree is not built.
                        this.FListaLojaBalancas.Add(drabeVio.Codigo, tobls);

                        // The old node was removed by `Clear`, so the saved reference is swapped
                        // for the new node with the same store code.
                        if (nodeOri != null && nodeOri.Name == drabeVio.Codigo)
                        {
                            nodeOri = tv;
                        }

                        // The configuration is loaded for the logged-in store or the head office,
                        // not for drabeVio. It is reloaded once for every store in the loop.
                        using (ConfiguracaoLojaPrincipalNegocio neg = new ConfiguracaoLojaPrincipalNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            neg.CarregaConfiguracaoAtual();

                            // Icon 1 requires all three conditions: the store is flagged as
                            // principal (null counts as false), replication via the principal
                            // store is enabled in the loaded configuration, and the replication
                            // feature is active. Any other case gets icon 0.
                            if ((drabeVio.EstaMarcadaComoPrincipal != null && drabeVio.EstaMarcadaComoPrincipal.Value) && neg.Entidade.HabilitaReplicacaoViaLojaPrincipal && FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.Replicacao))
                            {
                                tv.ImageIndex = 1;
                                tv.SelectedImageIndex = 1;
                            }
                            else
                            {
                                tv.ImageIndex = 0;
                                tv.SelectedImageIndex = 0;
                            }
                        }
                    }
                }

                // A previously selected store node has been remapped above. If the assignment
                // leaves no selection, the root is selected instead.
                if (nodeOri != null)
                {
                    if (trvLojas.Nodes.Count > 0)
                    {
                        trvLojas.SelectedNode = nodeOri;

                        if (trvLojas.SelectedNode == null)
                            trvLojas.SelectedNode = trvLojas.Nodes[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown through `TrataException`; the tree keeps whatever
                // nodes were added before the failure.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Utilizado para auxiliar na seleção das lojas.
        /// </summary>
        private void trvLojas_MouseDown(object sender, MouseEventArgs e)
        {
            // The wait cursor covers the selection and the state lookup started from it, and is
            // reset at the end of the handler.
            trvLojas.Cursor = Cursors.WaitCursor;

            // `GetNodeAt` matches the whole row, and the `Bounds` check limits selection to clicks
            // on the node's label rectangle. Clicks elsewhere on the row, such as on the expand
            // glyph, do not select or query state.
            TreeNode node = trvLojas.GetNodeAt(e.Location);
            if (node != null)
            {
                if (node.Bounds.Contains(e.Location))
                {
                    trvLojas.SelectedNode = node;
                    ChamaMetodoExibeEstadoComunicacao();
                }
            }

            trvLojas.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Indica se foi solicitada a entrada em contingência
        /// </summary>
        /// <returns>True caso o servidor esteja em contingência</returns>
        private bool ServidorEmContingencia()
        {
            // Returns false in the Global Client version or when no contingency configuration was
            // created. Short-circuit evaluation means the configuration is only queried when both
            // earlier conditions pass.
            bool result = !InformacoesMGV.VersaoMGVGlobalClient && _ConfiguracaoContingencia != null &&
                          _ConfiguracaoContingencia.ServidorEmContingencia();
            return result;
        }


        /// <summary>
        /// Realiza o carregamento inicial do formulário
        /// </summary>
        private void frPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                // The title suffix tag is 122017 when the subscription billing state is
                // `BLOQUEADO`, and 122016 for any other state.
                Licenciamento lic = Licenciamento.GetLicenciamento();
                RetornoValidacaoLicenca ret = lic.ValidaLicenca();

                if (ret.SituacaoCobrancaAssinatura == SituacaoCobrancaAssinatura.BLOQUEADO)
                    tagStatusSituação = 122017;
                else
                    tagStatusSituação = 122016;

                this.lblTituloArvore.Text = InformacoesMGV.ChaveRegistroMGV + " " + TraducaoAlnolor.ObtemInstancia().TraduzTag(tagStatusSituação);

                // Store data is loaded and the sequential values updated before anything below
                // reads the store list.
                LojaNegocio.ObtemLojasConfiguradas();

                LojaNegocio.AtualizaDipSequencialDasLojas();

                //Antes de mostrar o formulário, realiza os ajustes de configuração do instalador
                if (Funcoes.ProgramaExecutandoComoAdministrador())
                    Funcoes.AjustaVersaoDoInstalador();

                //Verifica se existe usuario logado
                if (!InformacoesMGV.CodigoUsuarioCorrente.HasValue)
                    menuStrip1.Items.Remove(toolStripMenuItemUsuario);

                // The default period runs from yesterday to today at midnight; for example, opened
                // on day D, start is D-1 00:00 and end is D 00:00.
                FdtTab2PeriodoInicio.Value = DateTime.Now.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                FdtTab2PeriodoFim.Value = DateTime.Now.Date;

                // Calls the interval radio button's click handler directly so the tab starts in
                // the state that choice sets up.
                rbTab2PeriodoIntervalo_Click(rbTab2PeriodoIntervalo, new EventArgs());

                // The dictionary must exist before `AtualizaArvoreLojas`, which calls `Clear` on
                // it and then fills it.
                FListaLojaBalancas = new Dictionary<string, LojaBalancasTO>();

                using (AcessoSistemaNegocio neg = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    // `FControleDesativado` is read before the tree is built because
                    // `AtualizaArvoreLojas` uses it to bypass per-store permission checks. It also
                    // hides logoff below.
                    FControleDesativado = neg.ControleAcessoDesativado();
                }

                TipoIntegracao = PoliticaSegurancaNegocio.ObtemTipoIntegracao();
                logoffToolStripMenuItem.Visible = !FControleDesativado;

                // Handlers are detached before being attached so a repeated load cannot subscribe
                // them twice; removing a handler that was never added has no effect.
                RemoveEventosBarraProgresso();

                BarraProgresso.OnExibirProgresso += AvisoExibirProgresso;
                BarraProgresso.OnFinalizaProgresso += AvisoFinalizaProgresso;
                BarraProgresso.OnAtualizaTextoProgreso += AtualizaTextoProgreso;
                BarraProgresso.OnProgressoMudou += AvisoDoProgresso;
                BarraProgresso.OnAtualiza += AtualizaComponentesJanela;

                CarregaConfiguracaoSistema();
                this.FormularioPrincipal = true;

                //Verifica se alguma loja está Expirada e reverte o valor de Ativa do loja

                LojaNegocio.VerificaEInativaLojasSemLicencaACadaXHoras();

                // The tree is built after the license-driven store check, so it reflects any
                // stores that check inactivated.
                AtualizaArvoreLojas();

                //Obtem uma configuração
                CarregaConfiguracaoSistema();

                // Atualiza o relatorio de consulta
                rvTxTransmBal.RefreshReport();

                trvLojas.Select();

                ExibeEstadoTodasLojas();

                toolBtContingencia.ToolTipText = toolBtContingencia.Text;
                toolBtSistema.ToolTipText = toolBtSistema.Text;
                FLojaCopiada = null;

                // The contingency configuration is created before `ModoContingencia` and before
                // `ServidorEmContingencia` is used at the end of this method.
                CarregaCfgContingencia();

                ModoContingencia();

                AtualizaQuantidadeLojas();

                VerificaLimitacoesSQLExpress();

                VerificaRequisitosDiversos();

                // Icons are generated after the tree is built because `GeraIconesBalanca` reads
                // the first store node's code from `trvLojas`.
                GeraIconesBalanca();

                VerificaContingenciaMGVCloudAtiva();

                timerVerificaLicenca.Enabled = true;
                timerVerificacaoNotificacaoPendente.Enabled = true;

                // When exactly one store is listed and the server is not in contingency, that
                // store is selected automatically. `Nodes[0]` relies on the root node that
                // `AtualizaArvoreLojas` always adds.
                if (trvLojas.Nodes[0]?.Nodes?.Count == 1 && !ServidorEmContingencia())
                    trvLojas.SelectedNode = trvLojas.Nodes[0].Nodes[0];
            }
            catch (Exception ex)
            {
                // A failure at any startup step skips all later steps, including enabling the
                // timers.
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Método destinado a gerar os ícones das balanças.
        /// </summary>
        private void GeraIconesBalanca()
        {
            string codigoLoja = string.Empty;
            try
            {
                // The map is built once: only when it is null or empty and at least one store
                // exists. After a partial build it is non-empty and will not be rebuilt.
                if ((IndicesIconesBalancas == null || IndicesIconesBalancas.Count == 0) && LojaNegocio.RetornaListaSomenteLojas(true).Count > 0)
                {
                    IndicesIconesBalancas = new Dictionary<Int32, Int32>();

                    // `GetNodeCount(true)` counts all descendants of the root. The first store
                    // node's name is used as the store code for the type query, and a non-numeric
                    // name makes `Convert.ToInt32` throw into the catch below.
                    if (trvLojas.Nodes[0].GetNodeCount(true) > 0)
                    {
                        codigoLoja = trvLojas.Nodes[0].Nodes[0].Name;

                        using (TipoBalancaNegocio negBal = new TipoBalancaNegocio(Convert.ToInt32(codigoLoja)))
                        {
                            foreach (TipoBalancaTO tobal in negBal.SelecionaTOs(false))
                            {
                                Byte[] imgArray = tobal.Fotobalanca;

                                if (imgArray != null && imgArray.Length > 0)
                                {
                                    using (MemoryStream ms = new MemoryStream(imgArray))
                                    {
                                        using (System.Drawing.Image im = System.Drawing.Image.FromStream(ms))
                                        {
                                            // Each photo becomes a 32x32 thumbnail appended to
                                            // `imageList1`. If the list held N images, the new one
                                            // sits at index N, which is the value stored for the
                                            // scale type code.
                                            using (Bitmap imgThumb = RedimensionaImagem(im, 32))
                                            {
                                                imageList1.Images.Add(imgThumb);
                                                Int32 idx = imageList1.Images.Count - 1;

                                                // A repeated type code makes `Add` throw. The catch
                                                // then stops the loop, leaving the map holding only
                                                // the types added so far.
                                                IndicesIconesBalancas.Add(Convert.ToInt32(tobal.Codigo), idx);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ecp)
            {
                // Errors are logged with the store code and swallowed, so startup continues
                // without the custom icons.
                string textoTrn = "Loja: " + codigoLoja + " .ERRO: " + ecp.ToString();
                LoggerApp.GeraLog(textoTrn, CategoriaLogAplicacao.Erro, true);
            }
        }

        /// <summary>
        /// Converte uma imagem em bitmap e reajusta a mesma.
        /// </summary>
        /// <param name="imagem">Imagem que será convertida em bitmap.</param>
        /// <param name="dimensao">Dimensão da imagem bitmap.</param>
        /// <returns>Devolve classe Bitmap</returns>
        private static System.Drawing.Bitmap RedimensionaImagem(System.Drawing.Image imagem, int dimensao)
        {
            // A square image counts as horizontal.
            bool imagemVertical = false;
            if (imagem.Height > imagem.Width)
                imagemVertical = true;

            int tamanho = 0;
            int posx = 0;
            int posy = 0;
            int lado2 = 0;
            if (imagemVertical)
                tamanho = Math.Max(1, imagem.Height / dimensao);
            else
                tamanho = Math.Max(1, imagem.Width / dimensao);

            // Both sides are divided by the same factor. For 200x100 this gives 33x16; for a 20x10
            // image the factor is 1, so the image stays 20x10 and is not enlarged.
            int lado = imagem.Width / tamanho;
            lado2 = imagem.Height / tamanho;
            // The shorter side is offset by half the difference between the scaled sides. For
            // 200x100, posy = (33-16)/2 = 8, so the image is drawn at (0,8,33,16) inside the 32x32
            // bitmap, with its last column outside it.
            if (imagemVertical)
               posx = (lado2 - lado) / 2;
            else
               posy = (lado - lado2) / 2;

            Rectangle rect = new Rectangle(posx, posy, lado, lado2);

            // The output is always `dimensao` by `dimensao`, whatever the source proportions. The
            // caller owns and must dispose it.
            Bitmap resizedImage = new Bitmap(dimensao, dimensao);
            resizedImage.SetResolution(imagem.HorizontalResolution, imagem.VerticalResolution);

            using (var g = Graphics.FromImage(resizedImage))
            {
                // `SourceCopy` writes the source pixels, including their alpha, directly instead
                // of blending them with what is already in the bitmap.
                g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // The `TileFlipXY` wrap mode makes interpolation at the image edges sample
                    // mirrored pixels instead of the transparent area outside the source.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    // The white fill covers the source's own width and height from the origin. For
                    // a source smaller than `dimensao`, only that corner is filled and the rest of
                    // the bitmap stays transparent.
                    g.FillRectangle(Brushes.White, new RectangleF(0, 0, imagem.Width, imagem.Height));
                    g.DrawImage(imagem, rect, 0, 0, imagem.Width, imagem.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return resizedImage;
        }

        /// <summary>
        /// Carrega a configuração de contingência
        /// </summary>
        private void CarregaCfgContingencia()
        {
            // Outside the Global Client version a configuration is created; in that version the
            // field stays null and `ServidorEmContingencia` returns false.
            if (!InformacoesMGV.VersaoMGVGlobalClient)
                _ConfiguracaoContingencia = new ConfiguracaoContingencia();
        }

        /// <summary>
        /// Remove os eventos da barra de progresso.
        /// </summary>
        private void RemoveEventosBarraProgresso()
        {
            // Any progress display in course is ended before the handlers that react to it are
            // detached.
            BarraProgresso.FinalizaProgresso();

            BarraProgresso.OnExibirProgresso -= AvisoExibirProgresso;
            BarraProgresso.OnFinalizaProgresso -= AvisoFinalizaProgresso;
            BarraProgresso.OnAtualizaTextoProgreso -= AtualizaTextoProgreso;
            BarraProgresso.OnProgressoMudou -= AvisoDoProgresso;
            BarraProgresso.OnAtualiza -= AtualizaComponentesJanela;
        }

        /// <summary>
        /// Exibe um form genérico
        /// </summary>
        /// <typeparam name="T">Interface do Form que será exibido</typeparam>
        /// <returns>Verdadeiro caso usuario tenha clicado no botao salvar do form, false caso contrario</returns>
        private bool ExibirFormulario<T>() where T : System.Windows.Forms.Form
        {

            Form nfrm;
            string sNomeForm;

            try
            {
                // The form is created by reflection from `T`'s own assembly using its full name,
                // which requires a public parameterless constructor; a missing one throws into the
                // general catch.
                Type t = typeof(T);
                sNomeForm = t.FullName;
                nfrm = (System.Windows.Forms.Form)t.Assembly.CreateInstance(sNomeForm);
                // `FFormularioAtivo` points to the dialog only while it is open; the finally block
                // clears it even when `ShowDialog` throws.
                FFormularioAtivo = nfrm;

                try
                {

                   // Only `DialogResult.Abort` returns false. Any other result returns true,
                   // including Cancel, which closing the window also gives.
                   if (nfrm.ShowDialog(this) == System.Windows.Forms.DialogResult.Abort)
                        return false;
                }
                finally
                {
                    nfrm.Dispose();
                  
                    FFormularioAtivo = null;
                }

                return true;
            }
            catch (ObjectDisposedException)
            {
                // An `ObjectDisposedException` returns false without logging or a message; other
                // exceptions are logged and shown.
                return false;

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
                return false;
            }
        }

        private bool DatasetVazio(DataSet ds)
        {
            // Only the first table is inspected: the result is true when there are no tables or
            // the first table has no rows.
            return (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0);
        }

        private void ExibeBalanca(Boolean nova)
        {
            try
            {
                // `DepartamentoCadastrado` may open the department form and ask the user before
                // this point; the scale dialog opens only when a department exists.
                Boolean flag = DepartamentoCadastrado();

                if (flag)
                {
                    using (frCadBalanca f = new frCadBalanca(nova))
                    {
                        // Changes in scale count reported by the dialog run the SQL Express limit
                        // check.
                        f.OnQuantidadeDeBalancaAtualizada += EventoVerificaLimitacoesSQLExpress;

                        // Registers the dialog in `FFormularioAtivo` before showing it, as
                        // `ExibirFormulario` does.
                        FFormularioAtivo = f;
                        f.ShowDialog(this);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Força o cadastro de um departamento (caso não exista ao menos um cadastrado)
        /// </summary>
        /// <returns>True caso exista um departamento cadastrado</returns>
        private bool DepartamentoCadastrado()
        {
            // Departments are queried for `InformacoesMGV.LojaLogada`, the same store
            // `ListaBalancasLojaEspecifica` uses.
            DepartamentoNegocio neg = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            DataSet ds = neg.Seleciona("selecionarTodos");

            Boolean vazioDs = DatasetVazio(ds);
            // While no department exists, the department form opens and the query is rerun. If the
            // table is still empty, the alert asks whether to try again: Yes repeats the loop and
            // No ends it.
            while (vazioDs)
            {
                this.ExibirFormulario<frCadDepartamento>();

                ds = neg.Seleciona("selecionarTodos");
                if (DatasetVazio(ds))
                {
                    // The alert message is identified by this numeric code.
                    int codigo = Convert.ToInt32("18067");

                    vazioDs = CustomMessageBox.Alerta(this, codigo, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                else
                    vazioDs = false;
            }

            // The result is recomputed from the last query, so answering No with no departments
            // returns false and `ExibeBalanca` shows nothing.
            return !DatasetVazio(ds);
        }

        /// <summary>
        /// Abre uma loja para edição ou cria uma nova
        /// </summary>
        /// <param name="sender">Nao importa</param>
        /// <param name="e">Nao importa</param>
        private void AbreLoja(object sender, EventArgs e)
        {
            try
            {
                // Opens the scale dialog in edit mode (`nova` false), then rebuilds the store tree
                // so any change shows.
                ExibeBalanca(false);
                AtualizaArvoreLojas();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Sai do MGV
        /// </summary>
        /// <param name="sender">Nao importa</param>
        /// <param name="e">Nao importa</param>
        private void Sair(object sender, EventArgs e)
        {
            try
            {
                // Closing may be cancelled or fail in the form's closing code; an exception is
                // logged and shown instead of propagating.
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Realiza o procedimento de logoff de usuários
        /// </summary>
        /// <param name="sender">Não importa</param>
        /// <param name="e">Não importa</param>
        private void Logoff(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // `TrocarUsuario` is set before `Close`, so it is already true when the closing
                // code runs. `DoEvents` processes pending messages first, letting the wait cursor
                // paint.
                TrocarUsuario = true;
                Application.DoEvents();
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Exibe a tela para a emissão de relatórios
        /// </summary>
        /// <param name="sender">Nao importa</param>
        /// <param name="e">Nao importa</param>
        private void AbreRelatorios(object sender, EventArgs e)
        {
            try
            {
                // `ExibirFormulario`'s result is ignored here; all errors are handled either
                // inside it or by this catch.
                ExibirFormulario<frEmitirRelatorios>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Exibe um formulário para a troca de senha
        /// </summary>
        /// <param name="sender">Nao importa</param>
        /// <param name="e">Nao importa</param>
        private void TrocaSenha(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frAlterarSenha>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null, true);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Exibe as telas de consulta
        /// </summary>
        /// <param name="sender">Nao importa</param>
        /// <param name="e">Nao importa</param>
        private void AbreConsulta(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frConsultarDados>();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ApenasErro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Monta a lista de lojas com 3 dígitos
        /// </summary>
        /// <returns>Retorna a string contendo as lojas</returns>
        private string MontaListaDeLojas()
        {
            // Each store code is padded to three digits. For codes 1 and 12, the loop builds ",
            // 001, 012"; `Substring(1)` and `Trim` turn it into "001, 012".
            string str = string.Empty;
            foreach (KeyValuePair<string, LojaBalancasTO> item in this.FListaLojaBalancas)
            {

                str += ", " + item.Value.Loja.CodigoInt.ToString("000");
            }

            // An empty dictionary returns an empty string; codes above 999 are written in full,
            // since the format only sets a minimum width.
            if (str.Length > 0)
                str = str.Substring(1).Trim();

            return str;
        }

        /// <summary>
        /// Executa o macro MT1
        /// </summary>
        /// <param name="sender">Nao usado</param>
        /// <param name="e">Nao usado</param>
        private void ExecutaMT1(object sender, EventArgs e)
        {
            //Loja selecionada é matriz. Fazer macro MT1 para todas as lojas
            if (trvLojas.SelectedNode.Level == 0)
            {
                // The confirmation text comes from tag 117039 with the formatted store list
                // inserted at its placeholder.
                string msg = string.Format(TraducaoAlnolor.TraduzTagCache(117039, ""), MontaListaDeLojas());

                if (Mensagem.Confirmacao(this, msg) == DialogResult.Yes)
                {
                    // `InformacoesMGV.LojaLogada` is switched to each store before its macro runs
                    // and keeps the last store's value after the loop.
                    foreach (LojaBalancasTO item in this.FListaLojaBalancas.Values)
                    {
                        // The folder dialog description is set to the current store's description
                        // before `RealizaMacroMT1` runs for it.
                        FdPastaImportacao.Description = item.Loja.DescricaoTO;
                        InformacoesMGV.LojaLogada = item.Loja;

                        // The sync request covers only the current store, and is sent only when
                        // RealizaMacroMT1 reports success.
                        if (RealizaMacroMT1())
                        {
                            using (PedidoDeSincronizacaoController controller = new PedidoDeSincronizacaoController())
                            {
                                controller.FazPedidoDeSincronizacaoAposMacroMT1(new LojaTO[] { item.Loja });
                            }
                        }
                    }
                }
            }
            else
            {
                // A non-root node is looked up by its name in `FListaLojaBalancas`; for a store
                // node that name is the store code.
                FdPastaImportacao.Description = FListaLojaBalancas[trvLojas.SelectedNode.Name].Loja.DescricaoTO;
                InformacoesMGV.LojaLogada = FListaLojaBalancas[trvLojas.SelectedNode.Name].Loja;

                // The sync request is sent only when the macro succeeds and a logged-in store is
                // set, and it covers only that store.
                if (RealizaMacroMT1() && InformacoesMGV.LojaLogada != null)
                {
                    using (PedidoDeSincronizacaoController controller = new PedidoDeSincronizacaoController())
                    {
                        controller.FazPedidoDeSincronizacaoAposMacroMT1(new LojaTO[] { InformacoesMGV.LojaLogada });
                    }
                }
            }
        }
    }
}

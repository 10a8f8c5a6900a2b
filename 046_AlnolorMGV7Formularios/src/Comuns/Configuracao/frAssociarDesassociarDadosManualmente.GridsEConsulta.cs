/*
 * Sets up the grids and tab strip of the manual association form and drives the scale combobox
 * that decides which scale's data is loaded. PreparaGrids configures the grids in one pass and
 * switches the tab control to owner drawing. tcEntidades_DrawItem then grays the tabs that
 * tcEntidades_Selecting refuses to open while a grouped scale entry is selected. The two
 * PreencheListaBalanca overloads rebuild the combo entries: numeric scale codes become a prefixed
 * two-digit label, and scale types 10–11 and 12–14 each collapse into one grouped entry.
 * FormataCodigoBalancaParaCombobox and RecuperaCodigoBalancaSelecionada convert between codes and
 * labels, and EfetuaConsulta reloads the current tab when the selection really changes. They share
 * FFlagControleListaBalanca, cleared while DataSource is replaced so reloads are suppressed, plus
 * FCodBalanca and FBalancaTO, which record the scale whose data is on screen.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PRIRALIX.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Drawing;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comunicacao;
using PRIRALIX.Izix.WindowsForms;
using System.Linq;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        /// <summary>
        /// Runs before a tab opens. While a grouped entry is selected, only pItens and
        /// pInformacoesExtras may be opened and any other tab is refused. Nothing is refused when
        /// the combo has no selection.
        /// </summary>
        private void tcEntidades_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (cbBalanca.SelectedItem != null &&
                    e.TabPage != pItens && e.TabPage != pInformacoesExtras)
            {
                // The grouped labels come back unchanged from RecuperaCodigoBalancaSelecionada, so
                // comparing against the literal text identifies them. A numeric entry such as the
                // prefix plus "03" returns "3" and never matches.
                if (RecuperaCodigoBalancaSelecionada() == "2090/2124/2180" || RecuperaCodigoBalancaSelecionada() == "PrixII/PrixIII")
                {
                    // Cancelling keeps the current tab open. tcEntidades_DrawItem repeats this
                    // same condition to gray the label, so the two conditions must be changed
                    // together.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The attribute makes the debugger step over this paint handler, which runs on every
        /// repaint of the tab strip. It is raised at all only because PreparaGrids sets DrawMode to
        /// OwnerDrawFixed.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void tcEntidades_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush fontBrush;
            Rectangle bounds;
            SolidBrush backBrush;
            // Gray text marks exactly the tabs that tcEntidades_Selecting cancels, so a tab looks
            // disabled precisely when clicking it does nothing.
            if (cbBalanca.SelectedItem != null && tcEntidades.TabPages[e.Index] != pItens && tcEntidades.TabPages[e.Index] != pInformacoesExtras)
            {
                if (RecuperaCodigoBalancaSelecionada() == "2090/2124/2180" || RecuperaCodigoBalancaSelecionada() == "PrixII/PrixIII")
                {
                    fontBrush = System.Drawing.Brushes.Gray;
                }
                else
                {
                    fontBrush = System.Drawing.Brushes.Black;
                }
            }
            else
            {
                fontBrush = System.Drawing.Brushes.Black;
            }

            bounds = tcEntidades.GetTabRect(e.Index);

            // The selected tab's rectangle is made two pixels taller, so its background fill
            // reaches further down than that of the other tabs.
            if (tcEntidades.TabPages[e.Index] == tcEntidades.SelectedTab)
            {
                bounds = new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height + 2);
            }

            // The background brush is created on every paint and released as soon as the tab
            // background is filled.
            backBrush = new SolidBrush(tcEntidades.TabPages[e.Index].BackColor);
            e.Graphics.FillRectangle(backBrush, bounds);
            backBrush.Dispose();
            float stringwidth = e.Graphics.MeasureString(tcEntidades.TabPages[e.Index].Text, tcEntidades.Font).Width;
            // Horizontal centering. For a tab 80 pixels wide and text measuring 50, startpos is
            // (80 - 50) / 2 = 15, so the text starts 15 pixels from the tab's left edge. Text
            // wider than the tab gives a negative value and starts left of the edge.
            float startpos = (bounds.Width - stringwidth) / 2;

            // The vertical position is a fixed 2-pixel offset from the tab top, not a centered
            // value.
            e.Graphics.DrawString(tcEntidades.TabPages[e.Index].Text, tcEntidades.Font, fontBrush, bounds.X + startpos, bounds.Y + 2);
        }

        /// <summary>
        /// Método responsável por realizar algumas configurações de grid. 
        /// </summary>
        private void PreparaGrids()
        {
            // Each setup step loops over the grids in FAbaGridAssociados and FAbaGridDisponiveis,
            // so those collections must already be filled. EventoSelectionChanged adds handlers
            // every time it runs, so running this twice would subscribe gv_SelectionChanged twice.
            // gvDepartamentos starts hidden.
            gvDepartamentos.Visible = false;
            AutoSizeUltimaColunaGrid();
            DesabilitaGeracaoAutomaticaColunas();
            DesabilitaAlteracaoTamanhoCelula();
            TraduzCabecalhoGrid();
            DefineModoDeSelecao();
            HabilitaMultiSelecao();
            MostraEscondeColunaArquivoTextoFornecedor();
            EventoSelectionChanged();
            // OwnerDrawFixed is what makes the tab control raise DrawItem; without it the gray
            // labels painted by tcEntidades_DrawItem would not appear.
            tcEntidades.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Método responsável por definir que o AutoSize do grid dependa do 
        /// tamanho disponível para a aba.
        /// </summary>
        private void AutoSizeUltimaColunaGrid()
        {
            // A Fill column takes whatever width the other columns leave, so each column listed
            // here stretches its grid across the space the tab gives it instead of leaving an
            // empty strip on the right.
            FItensAssociadosUltimaAlteracao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FItensDisponiveisUltimaAlteracao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FDepartamentoDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FSonsDisponiveisSlots.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FSonsAssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FSonsAssociadosOrdemTipo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FImagensAssociadasPosicionamento.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FImagensDisponiveisCodigoPosicionamento.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FConservacoesAssociadasObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FConservacoesDisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra1AssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra1DisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra2AssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra2DisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra3AssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra3DisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra4AssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FCamposExtra4DisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FMidiasAssociadasDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FMidiasDisponiveisDescricao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FInformacoesExtrasAssociadasObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FInformacoesExtrasDisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            FInformacoesNutricionaisAssociadasObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FInformacoesNutricionaisDisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            FFracionadoresAssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FFracionadoresDisponiveisObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            FFornecedoresAssociadosObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FFornecedoresDisponiveisCodigoObservacao.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Taras
            FTarasAssociadasTara.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FTarasDisponiveisTara.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Método responsável por traduzir o cabeçalho do grid. 
        /// </summary>
        private void TraduzCabecalhoGrid()
        {
            // Header texts come from the translation singleton by numeric tag. The three shared
            // strings are reused for the code, description and observation columns of most grids.
            // Each available-side column copies its header from the matching associated-side
            // column, so an associated header must be assigned before the line that copies it.
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            String tag2000010 = traducao.TraduzTag(Convert.ToInt32("19051"));
            String tag2000011 = traducao.TraduzTag(Convert.ToInt32("19052"));
            string tag2000021 = traducao.TraduzTag(Convert.ToInt32("19053"));
            string tag123068 = traducao.TraduzTag(Convert.ToInt32("123068"));
            FDepartamentoCodigo.HeaderText = tag2000010;
            FDepartamentoDescricao.HeaderText = tag2000011;
            FItensAssociadosCodigo.HeaderText = tag2000010;
            FItensAssociadosDescricao.HeaderText = tag2000011;
            FItensAssociadosDepartamento.HeaderText = traducao.TraduzTag(Convert.ToInt32("19065"));
            FItensAssociadosUltimaAlteracao.HeaderText = traducao.TraduzTag(Convert.ToInt32("19064"));
            FItensDisponiveisCodigo.HeaderText = tag2000010;
            FItensDisponiveisDescricao.HeaderText = tag2000011;
            FItensDisponiveisDepartamento.HeaderText = FItensAssociadosDepartamento.HeaderText;
            FItensDisponiveisUltimaAlteracao.HeaderText = FItensAssociadosUltimaAlteracao.HeaderText;
            FItensAssociadosInativoCodigo.HeaderText = tag2000010;
            FItensAssociadosInativoDescricao.HeaderText = tag2000011;
            FItensAssociadosInativoDepartamento.HeaderText = traducao.TraduzTag(Convert.ToInt32("19065"));
            FItensAssociadosIntativoUltimaAlteracao.HeaderText = traducao.TraduzTag(Convert.ToInt32("19064"));
            FSonsAssociadosCodigo.HeaderText = tag2000010;
            FSonsAssociadosObservacao.HeaderText = tag2000021;
            FSonsAssociadosTipo.HeaderText = traducao.TraduzTag(Convert.ToInt32("19054"));
            FSonsAssociadosSlots.HeaderText = traducao.TraduzTag(Convert.ToInt32("19055"));
            FSonsAssociadosSlotInicial.HeaderText = traducao.TraduzTag(Convert.ToInt32("19056"));
            FSonsAssociadosSlotFinal.HeaderText = traducao.TraduzTag(Convert.ToInt32("19057"));
            FSonsDisponiveisCodigo.HeaderText = FSonsAssociadosCodigo.HeaderText;
            FSonsDisponiveisObservacao.HeaderText = FSonsAssociadosObservacao.HeaderText;
            FSonsDisponiveisTipo.HeaderText = FSonsAssociadosTipo.HeaderText;
            FSonsDisponiveisSlots.HeaderText = FSonsAssociadosSlots.HeaderText;
            FSonsAssociadosOrdemCodigo.HeaderText = FSonsAssociadosCodigo.HeaderText;
            FSonsAssociadosOrdemObservacao.HeaderText = FSonsAssociadosObservacao.HeaderText;
            FSonsAssociadosOrdemTipo.HeaderText = FSonsAssociadosTipo.HeaderText;
            FImagensAssociadasCodigo.HeaderText = tag2000010;
            FImagensAssociadasObservacao.HeaderText = tag2000021;
            FImagensAssociadasNome.HeaderText = traducao.TraduzTag(Convert.ToInt32("19058"));
            FImagensAssociadasPosicionamento.HeaderText = traducao.TraduzTag(Convert.ToInt32("19059"));
            FImagensDisponiveisCodigo.HeaderText = FImagensAssociadasCodigo.HeaderText;
            FImagensDisponiveisObservacao.HeaderText = FImagensAssociadasObservacao.HeaderText;
            FImagensDisponiveisNome.HeaderText = FImagensAssociadasNome.HeaderText;
            FImagensDisponiveisCodigoPosicionamento.HeaderText = FImagensAssociadasPosicionamento.HeaderText;
            FConservacoesAssociadasCodigo.HeaderText = tag2000010;
            FConservacoesAssociadasObservacao.HeaderText = tag2000021;
            FConservacoesDisponiveisCodigo.HeaderText = FConservacoesAssociadasCodigo.HeaderText;
            FConservacoesDisponiveisObservacao.HeaderText = FConservacoesAssociadasObservacao.HeaderText;
            FCamposExtra2AssociadosCodigo.HeaderText = tag2000010;
            FCamposExtra2AssociadosObservacao.HeaderText = tag2000021;
            FCamposExtra2DisponiveisCodigo.HeaderText = FCamposExtra2AssociadosCodigo.HeaderText;
            FCamposExtra2DisponiveisObservacao.HeaderText = FCamposExtra2AssociadosObservacao.HeaderText;
            FCamposExtra1AssociadosCodigo.HeaderText = tag2000010;
            FCamposExtra1AssociadosObservacao.HeaderText = tag2000021;
            FCamposExtra1DisponiveisCodigo.HeaderText = FCamposExtra1AssociadosCodigo.HeaderText;
            FCamposExtra1DisponiveisObservacao.HeaderText = FCamposExtra1AssociadosObservacao.HeaderText;
            FCamposExtra3AssociadosCodigo.HeaderText = tag2000010;
            FCamposExtra3AssociadosObservacao.HeaderText = tag2000021;
            FCamposExtra3DisponiveisCodigo.HeaderText = FCamposExtra3AssociadosCodigo.HeaderText;
            FCamposExtra3DisponiveisObservacao.HeaderText = FCamposExtra3AssociadosObservacao.HeaderText;
            FCamposExtra4AssociadosCodigo.HeaderText = tag2000010;
            FCamposExtra4AssociadosObservacao.HeaderText = tag2000021;
            FCamposExtra4DisponiveisCodigo.HeaderText = FCamposExtra4AssociadosCodigo.HeaderText;
            FCamposExtra4DisponiveisObservacao.HeaderText = FCamposExtra4AssociadosObservacao.HeaderText;
            FMidiasAssociadasCodigo.HeaderText = tag2000010;
            FMidiasAssociadasDescricao.HeaderText = tag2000011;
            FMidiasDisponiveisCodigo.HeaderText = FMidiasAssociadasCodigo.HeaderText;
            FMidiasDisponiveisDescricao.HeaderText = FMidiasAssociadasDescricao.HeaderText;
            // The type headers of the media grids use the static TraduzTagCache with an empty
            // second argument instead of the TraduzTag instance call used above.
            clTipoMidia.HeaderText = TraducaoAlnolor.TraduzTagCache(19054, "");
            clTipoTraduzidoMidiaAssociada.HeaderText = clTipoMidia.HeaderText;
            colTipoImgPromoAA.HeaderText = clTipoMidia.HeaderText;
            clCodigoMidiaVideo.HeaderText = tag2000010;
            clDescricaoMidiaVideo.HeaderText = tag2000011;
            clTipoMidiaVideo.HeaderText = TraducaoAlnolor.TraduzTagCache(19054, "");
            clCodigoMidiaImagemPromo.HeaderText = tag2000010;
            clDescricaoMidiaImagemPromo.HeaderText = tag2000011;
            clTipoMidiaImagemPromo.HeaderText = TraducaoAlnolor.TraduzTagCache(19054, "");
            colDescImgPromoAA.HeaderText = tag2000011;
            colCodigoImgPromoAA.HeaderText = tag2000010;
            colTipoIniciarOperacao.HeaderText = TraducaoAlnolor.TraduzTagCache(19054, "");
            colCodigoIniciarOperacao.HeaderText = tag2000010;
            colDescricaoIniciarOperacao.HeaderText = tag2000011;
            FInformacoesExtrasAssociadasCodigo.HeaderText = tag2000010;
            FInformacoesExtrasAssociadasObservacao.HeaderText = tag2000021;
            FInformacoesExtrasDisponiveisCodigo.HeaderText = FInformacoesExtrasAssociadasCodigo.HeaderText;
            FInformacoesExtrasDisponiveisObservacao.HeaderText = FInformacoesExtrasAssociadasObservacao.HeaderText;

            FInformacoesNutricionaisAssociadasCodigo.HeaderText = tag2000010;
            FInformacoesNutricionaisAssociadasObservacao.HeaderText = tag2000021;
            FInformacoesNutricionaisAssociadasCamposAdicionaisRDC429.HeaderText = tag123068;
            FInformacoesNutricionaisDisponiveisCodigo.HeaderText = FInformacoesNutricionaisAssociadasCodigo.HeaderText;
            FInformacoesNutricionaisDisponiveisObservacao.HeaderText = FInformacoesNutricionaisAssociadasObservacao.HeaderText;
            FInformacoesNutricionaisDisponiveisCamposAdicionaisRDC429.HeaderText = FInformacoesNutricionaisAssociadasCamposAdicionaisRDC429.HeaderText;

            FFracionadoresAssociadosCodigo.HeaderText = tag2000010;
            FFracionadoresAssociadosObservacao.HeaderText = tag2000021;
            FFracionadoresDisponiveisCodigo.HeaderText = FFracionadoresAssociadosCodigo.HeaderText;
            FFracionadoresDisponiveisObservacao.HeaderText = FFracionadoresAssociadosObservacao.HeaderText;

            FFornecedoresAssociadosCodigoMGV.HeaderText = traducao.TraduzTag(Convert.ToInt32("19074"));
            FFornecedoresAssociadosCodigoArquivoTexto.HeaderText = traducao.TraduzTag(Convert.ToInt32("19063"));
            FFornecedoresAssociadosObservacao.HeaderText = tag2000021;
            FFornecedoresDisponiveisCodigoMGV.HeaderText = FFornecedoresAssociadosCodigoMGV.HeaderText;
            FFornecedoresDisponiveisCodigoArquivoTexto.HeaderText = FFornecedoresAssociadosCodigoArquivoTexto.HeaderText;
            FFornecedoresDisponiveisCodigoObservacao.HeaderText = FFornecedoresAssociadosObservacao.HeaderText;

            // Taras
            FTarasAssociadasCodigo.HeaderText = tag2000010;
            FTarasAssociadasDescricao.HeaderText = tag2000011;
            FTarasAssociadasTara.HeaderText = traducao.TraduzTag(Convert.ToInt32("19062"));
            FTarasDisponiveisCodigo.HeaderText = FTarasAssociadasCodigo.HeaderText;
            FTarasDisponiveisDescricao.HeaderText = FTarasAssociadasDescricao.HeaderText;
            FTarasDisponiveisTara.HeaderText = FTarasAssociadasTara.HeaderText;
        }

        /// <summary>
        /// Método que habilita o modo de seleção de linha inteira 
        /// </summary>
        private void DefineModoDeSelecao()
        {
            // Full-row selection covers every grid in the two tab collections, plus
            // gvDepartamentos and gvSonsAssociadosOrdemReproducao, which are not in those
            // collections and are set by name.
            foreach (DataGridView gridView in FAbaGridAssociados.Values)
            {
                gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            foreach (DataGridView gridView in FAbaGridDisponiveis.Values)
            {
                gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            gvDepartamentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvSonsAssociadosOrdemReproducao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Método responsável por desabilitar a alteração do tamanho de uma célula
        /// do grid
        /// </summary>
        private void DesabilitaAlteracaoTamanhoCelula()
        {
            // Users cannot drag row heights in any of these grids; column resizing is left as it
            // is.
            foreach (DataGridView gridView in FAbaGridAssociados.Values)
            {
                gridView.AllowUserToResizeRows = false;
            }
            foreach (DataGridView gridView in FAbaGridDisponiveis.Values)
            {
                gridView.AllowUserToResizeRows = false;
            }
            gvDepartamentos.AllowUserToResizeRows = false;
            gvSonsAssociadosOrdemReproducao.AllowUserToResizeRows = false;
        }

        /// <summary>
        /// Método que desabilita a geração automática do grid
        /// </summary>
        private void DesabilitaGeracaoAutomaticaColunas()
        {
            // With automatic generation off, binding a data source fills only the columns already
            // defined on the grid, so the headers and Fill modes set in the other steps stay in
            // effect.
            foreach (DataGridView gridView in FAbaGridAssociados.Values)
            {
                gridView.AutoGenerateColumns = false;
            }
            foreach (DataGridView gridView in FAbaGridDisponiveis.Values)
            {
                gridView.AutoGenerateColumns = false;
            }
            gvDepartamentos.AutoGenerateColumns = false;
            gvSonsAssociadosOrdemReproducao.AutoGenerateColumns = false;
            // The four media grids are outside the tab collections, so they are listed by name.
            gvMidiasAssociadasImagensPromocionais.AutoGenerateColumns = false;
            gvMidiasAssociadasVideosEImagens.AutoGenerateColumns = false;
            gvMidiasAssociadasImagensPromocionaisAA.AutoGenerateColumns = false;
            gvMidiasAssociadasImagensBotaoAA.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Método responsável por habilitar a multiseleção
        /// </summary>
        private void HabilitaMultiSelecao()
        {
            // Multi-selection is on for the tab grids and gvDepartamentos, and off for the
            // playback-order grid and the media grids named below.
            foreach (DataGridView gridView in FAbaGridAssociados.Values)
            {
                gridView.MultiSelect = true;
            }
            foreach (DataGridView gridView in FAbaGridDisponiveis.Values)
            {
                gridView.MultiSelect = true;
            }
            gvDepartamentos.MultiSelect = true;
            gvSonsAssociadosOrdemReproducao.MultiSelect = false;
            gvMidiasAssociadasImagensPromocionais.MultiSelect = false;
            gvMidiasAssociadasVideosEImagens.MultiSelect = false;
            gvMidiasAssociadasImagensPromocionais.MultiSelect = false;
        }

        /// <summary>
        /// Hooks gv_SelectionChanged to Click, not to SelectionChanged, so it runs when the user
        /// clicks a grid. It does not run when code changes the selection or when arrow keys move
        /// it.
        /// </summary>
        private void EventoSelectionChanged()
        {
            foreach (DataGridView gridView in FAbaGridAssociados.Values)
            {
                gridView.Click += gv_SelectionChanged;
            }
            foreach (DataGridView gridView in FAbaGridDisponiveis.Values)
            {
                gridView.Click += gv_SelectionChanged;
            }
            gvDepartamentos.Click += gv_SelectionChanged;
            gvSonsAssociadosOrdemReproducao.Click += gv_SelectionChanged;
        }

        /// <summary>
        /// Método para preenchimento da lista de Balanca
        /// </summary>
        public void PreencheListaBalanca(bool somObrigatorio)
        {
            // Rebuilds the combo from the logged store's scales while keeping the current choice.
            // With somObrigatorio set, scales whose CodCartaoSom is null are left out. Example:
            // scales of type 10 and type 11 plus a type-5 scale with code "3" give two entries,
            // "PrixII/PrixIII" once and the prefixed label ending in "03".
            string codigoBalanca;
            bool controleBalancaPrix2 = false;
            bool controleBalanca2090 = false;
            List<string> listaComboBalanca = new List<string>();

            // Each element returned for the logged store is cast to BalancaTO by the foreach
            // below.
            List<AbstractTO> tos = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt).SelecionaTOs(true);

            // The current selection is read before DataSource is replaced, because binding a new
            // list changes the selected item.
            if (cbBalanca.SelectedItem == null)
            {
                codigoBalanca = null;
            }
            else
            {
                codigoBalanca = RecuperaCodigoBalancaSelecionada();
            }

            foreach (BalancaTO balancaTO in tos)
            {
                if (somObrigatorio && balancaTO.CodCartaoSom == null)
                {
                    continue;
                }

                // The two controle flags make each grouped label appear at most once, however many
                // scales of that family exist.
                if (balancaTO.CodTipoBalanca == 10 || balancaTO.CodTipoBalanca == 11)
                {
                    if (!controleBalancaPrix2)
                    {
                        listaComboBalanca.Add("PrixII/PrixIII");
                    }
                    controleBalancaPrix2 = true;
                }
                else if (balancaTO.CodTipoBalanca == 12 || balancaTO.CodTipoBalanca == 13 || balancaTO.CodTipoBalanca == 14)
                {
                    if (!controleBalanca2090)
                    {
                        listaComboBalanca.Add("2090/2124/2180");
                    }
                    controleBalanca2090 = true;
                }
                else
                {
                    listaComboBalanca.Add(FormataCodigoBalancaParaCombobox(balancaTO.Codigo));
                }
            }
            // EfetuaConsulta does nothing while FFlagControleListaBalanca is false, so the
            // selection change caused by binding the new list cannot start a reload.
            FFlagControleListaBalanca = false;
            cbBalanca.DataSource = listaComboBalanca;
            FFlagControleListaBalanca = true;
            FListaComboBalanca = listaComboBalanca;

            // Nothing was selected before, so the code falls back to FCodBalanca, the scale last
            // loaded or remembered; an empty value leaves the combo with no selection.
            if (codigoBalanca == null)
            {
                if (string.IsNullOrEmpty(FCodBalanca))
                {
                    cbBalanca.SelectedIndex = -1;
                }
                else
                {
                    // The flag is already true again here. If the index change reaches
                    // EfetuaConsulta, it reloads only when the selected code differs from
                    // FCodBalanca.
                    cbBalanca.SelectedIndex = cbBalanca.FindStringExact(FormataCodigoBalancaParaCombobox(FCodBalanca));
                    if (cbBalanca.SelectedIndex != -1)
                    {
                        BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        int codigoBalancaInt;
                        // A numeric code is fetched from storage. A grouped label names no single
                        // scale, so a bare BalancaTO with only CodTipoBalanca set is used: 12 for
                        // "2090/2124/2180", and 10 for any other non-numeric label.
                        if (int.TryParse(FCodBalanca, out codigoBalancaInt))
                        {
                            FBalancaTO = balancaNegocio.SelecionaPorCodigo(codigoBalancaInt, true);
                        }
                        else
                        {
                            FBalancaTO = new BalancaTO();
                            if (FCodBalanca == "2090/2124/2180")
                            {
                                FBalancaTO.CodTipoBalanca = 12;
                            }
                            else
                            {
                                FBalancaTO.CodTipoBalanca = 10;
                            }
                        }
                    }
                }
            }
            else
            {
                // A previous selection missing from the rebuilt list, such as a scale dropped by
                // somObrigatorio, leaves the combo empty and FBalancaTO null. Its code is kept in
                // FCodBalanca, so a later rebuild with nothing selected can select it again
                // through the branch above. These assignments follow the index change, so they
                // overwrite whatever EfetuaConsulta set for the empty selection.
                int indiceSelecionado = cbBalanca.FindStringExact(FormataCodigoBalancaParaCombobox(codigoBalanca));
                cbBalanca.SelectedIndex = indiceSelecionado;
                if (indiceSelecionado == -1)
                {
                    FBalancaTO = null;
                    FCodBalanca = codigoBalanca;
                }
            }
        }

        /// <summary>
        /// Shows one given scale and loads its data directly instead of going through
        /// EfetuaConsulta. The list always has exactly one entry: the grouped label for types
        /// 10–14, otherwise the prefixed code. Both controle flags start false here, so the grouped
        /// label is always added.
        /// </summary>
        public void PreencheListaBalanca(BalancaTO balanca)
        {
            bool controleBalancaPrix2 = false;
            bool controleBalanca2090 = false;
            List<string> listaComboBalanca = new List<string>();

            if (balanca.CodTipoBalanca == 10 || balanca.CodTipoBalanca == 11)
            {
                if (!controleBalancaPrix2)
                {
                    listaComboBalanca.Add("PrixII/PrixIII");
                }
                controleBalancaPrix2 = true;
            }
            else if (balanca.CodTipoBalanca == 12 || balanca.CodTipoBalanca == 13 || balanca.CodTipoBalanca == 14)
            {
                if (!controleBalanca2090)
                {
                    listaComboBalanca.Add("2090/2124/2180");
                }
                controleBalanca2090 = true;
            }
            else
            {
                listaComboBalanca.Add(FormataCodigoBalancaParaCombobox(balanca.Codigo));
            }

            // The flag is cleared before the item is selected, so the selection change does not
            // run a full reload before the direct load below.
            FFlagControleListaBalanca = false;
            cbBalanca.SelectedItem = listaComboBalanca[0];
            cbBalanca.DataSource = listaComboBalanca;
            FFlagControleListaBalanca = true;
            FListaComboBalanca = listaComboBalanca;

            // Refreshing the tab strip repaints every tab label, so tcEntidades_DrawItem grays or
            // restores them for the new entry.
            LimpaErroProvider();
            tcEntidades.Refresh();

            // The caller's TO is kept as given, not reloaded from storage. pItens is selected
            // because tcEntidades_Selecting allows it for every scale type, and
            // CarregaInformacoesAba then loads it.
            FBalancaTO = balanca;

            tcEntidades.SelectedTab = pItens;
            CarregaInformacoesAba();
            // FCodBalanca is recorded after the load, so a later EfetuaConsulta for the same entry
            // sees no change and does not reload.
            FCodBalanca = RecuperaCodigoBalancaSelecionada();

            MontaLabels();
        }

        /// <summary>
        /// Metodo que exibe os codigos das Balancas com o nome traduzido (ex: 02 - Balança)
        /// </summary>
        private string FormataCodigoBalancaParaCombobox(string codigoBalanca)
        {
            // Example: "2" becomes FTraducaoDescricaoBalanca followed by "02", and "15" keeps both
            // digits. "PrixII/PrixIII" fails int.TryParse and comes back unchanged. Null input
            // gives null.
            if (codigoBalanca == null)
            {
                return null;
            }
            int codBalancaInt;
            if (int.TryParse(codigoBalanca, out codBalancaInt))
            {
                return FTraducaoDescricaoBalanca + codigoBalanca.PadLeft(2, '0');
            }

            return codigoBalanca;
        }

        /// <summary>
        /// Reverses FormataCodigoBalancaParaCombobox for the selected item, which every caller
        /// first checks is not null. A label starting with FTraducaoDescricaoBalanca has the prefix
        /// removed and the rest parsed, so the prefix plus "02" returns "2" without the leading
        /// zero. A grouped label is returned as is.
        /// </summary>
        private string RecuperaCodigoBalancaSelecionada()
        {
            string maskBalanca = cbBalanca.SelectedItem.ToString();

            if (maskBalanca.Substring(0 , FTraducaoDescricaoBalanca.Length) == FTraducaoDescricaoBalanca)
            {
                return Convert.ToInt32(maskBalanca.Substring(FTraducaoDescricaoBalanca.Length)).ToString();
            }

            return maskBalanca;
        }

        /// <summary>
        /// Método responsável por preencher a lista de balanças de acordo com o combo de balança atualmente selecionado (sem perder a
        /// seleção atual do combo) e em seguida consultar na abaixo as informações da balança contida no combo de balanças
        /// </summary>
        private void cbBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change passes false, so EfetuaConsulta reloads only when the choice
            // differs from FCodBalanca.
            EfetuaConsulta(false);
        }

        /// <summary>
        /// Método responsável por efetuar a consulta de acordo com os parâmetros, atualizando a lista balanças sem perder a
        /// seleção atual do combo de balanças e em seguida consultar na abaixo as informações da balança contida no combo de balanças.
        /// OBS.: Esse método é chamado quando seleciona itens no combo de balança e também para atualizar a consulta a partir da tela de
        /// vinculação manual caso necessário
        /// </summary>
        private void EfetuaConsulta(bool filtrando)
        {
            // Loads data for the selected scale. It does nothing while FFlagControleListaBalanca
            // is false, as during a combo rebuild, or while pAbaCorrente is null. filtrando forces
            // a reload of the same scale; otherwise a reload happens only when the selected code
            // differs from FCodBalanca.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (FFlagControleListaBalanca && pAbaCorrente != null)
                {
                    LimpaErroProvider();
                    tcEntidades.Refresh();
                    if (cbBalanca.SelectedItem != null && (FCodBalanca != RecuperaCodigoBalancaSelecionada() || filtrando))
                    {
                        BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        string balancaString = RecuperaCodigoBalancaSelecionada();

                        if (balancaString != "2090/2124/2180" && balancaString != "PrixII/PrixIII")
                        {
                            // The grouped labels were excluded by the check above, so
                            // Convert.ToInt32 receives the digits that
                            // RecuperaCodigoBalancaSelecionada left after removing the prefix.
                            FBalancaTO = balancaNegocio.SelecionaPorCodigo(Convert.ToInt32(balancaString),true);
                        }
                        else
                        {
                            FBalancaTO = new BalancaTO();
                            if (balancaString == "2090/2124/2180")
                            {
                                FBalancaTO.CodTipoBalanca = 12;
                            }
                            else
                            {
                                FBalancaTO.CodTipoBalanca = 10;
                            }
                            // A grouped entry may only show pItens or pInformacoesExtras. Any
                            // other open tab is switched to the first of the two that is present
                            // in the tab control; if neither is present, the tab stays as it is.
                            if (tcEntidades.SelectedTab != pItens && tcEntidades.SelectedTab != pInformacoesExtras)
                            {
                                if (tcEntidades.TabPages.Contains(pItens))
                                {
                                    tcEntidades.SelectedTab = pItens;
                                }
                                else if (tcEntidades.TabPages.Contains(pInformacoesExtras))
                                {
                                    tcEntidades.SelectedTab = pInformacoesExtras;
                                }
                            }
                        }

                        // FCodBalanca is updated only after the load, so if CarregaInformacoesAba
                        // throws, the old code is kept and the next selection change tries again,
                        // although FBalancaTO was already replaced.
                        CarregaInformacoesAba();
                        FCodBalanca = RecuperaCodigoBalancaSelecionada();
                        // Each label's Tag holds the translation key of a format string. After
                        // loading, that string is filled with the row count of the matching grid.
                        lbItensDisponiveis.Text = string.Format(TraducaoAlnolor.TraduzTagCache(lbItensDisponiveis.Tag.ToString()), gvItensDisponiveis.RowCount);
                        tbAtivaItens.Text = string.Format(TraducaoAlnolor.TraduzTagCache(tbAtivaItens.Tag.ToString()), gvItensAssociados.RowCount);
                        tbInativaItens.Text = string.Format(TraducaoAlnolor.TraduzTagCache(tbInativaItens.Tag.ToString()), gvItensInativos.RowCount);
                        MontaLabels();
                    }
                    else if (cbBalanca.SelectedItem == null)
                    {
                        // An empty selection forgets the loaded scale. FCodBalanca becomes empty
                        // rather than null, which PreencheListaBalanca treats the same way through
                        // IsNullOrEmpty.
                        FBalancaTO = null;
                        FCodBalanca = String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged with the form type, method name and current user, then
                // handed to TrataException instead of propagating out of the combo event.
                LoggerApp.GeraLog(CategoriaLogAplicacao.SAIR, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                // The wait cursor is restored whether loading succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }
    }

}

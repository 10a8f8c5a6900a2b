/*
 * Sets up the grids and tab headers of a form that associates and dissociates data with scales,
 * and drives the scale combobox that decides which data gets loaded. PreparaGrids applies the same
 * settings to every grid in FAbaGridAssociados and FAbaGridDisponiveis, and to a few standalone
 * grids, so those dictionaries must be filled before it runs. PreencheListaBalanca fills cbBalanca
 * with one entry per scale and merges the Prix and the 2090/2124/2180 families into one group
 * entry each. While the DataSource changes it clears FFlagControleListaBalanca, which makes
 * EfetuaConsulta ignore the selection events this raises. EfetuaConsulta turns the chosen entry
 * into FBalancaTO, reloads the current tab through CarregaInformacoesAba and records FCodBalanca,
 * so choosing the same scale again reloads nothing unless a filter asks for it. The tab headers
 * are drawn here, and all tabs except items and extra information turn gray while a group entry is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.VO;
using Alnolor.MGV6.Comuns.Desconnectable;
using Alnolor.MGV6.Negocio.WMU;
using Alnolor.MGV6.Negocio.Helpers;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        #region Diversos
        /// <summary>
        /// Paints each tab header, because PreparaGrids switches tcEntidades to OwnerDrawFixed. The
        /// attribute makes the debugger step over this handler, which runs on every repaint of the
        /// tab strip.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void tcEntidades_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush LForeGround;

            // SelectedItem is checked first because RecuperaCodigoBalancaSelecionada dereferences
            // it, and calling it with nothing selected would throw. With a group entry selected,
            // every tab except pItens and pInformacoesExtras is grayed, matching EfetuaConsulta,
            // which moves the user to one of those two tabs.
            if (cbBalanca.SelectedItem != null && tcEntidades.TabPages[e.Index] != pItens && tcEntidades.TabPages[e.Index] != pInformacoesExtras &&
                (RecuperaCodigoBalancaSelecionada() == "2090/2124/2180" || RecuperaCodigoBalancaSelecionada() == "PrixII/PrixIII"))
            {
                LForeGround = Brushes.Gray;
            }
            else
            {
                LForeGround = Brushes.Black;
            }

            // The rectangle of the selected tab is made 2 pixels taller, so its fill reaches 2
            // pixels lower than the fill of the other tabs.
            Rectangle tabRect = this.tcEntidades.GetTabRect(e.Index);

            if (tcEntidades.TabPages[e.Index] == tcEntidades.SelectedTab)
                tabRect = new Rectangle(tabRect.X, tabRect.Y, tabRect.Width, tabRect.Height + 2);

            // Each header is filled with its page's own BackColor, so the header matches its page.
            // The brush is disposed right away because a new one is created on every paint.
            SolidBrush fillBrush = new SolidBrush(tcEntidades.TabPages[e.Index].BackColor);
            e.Graphics.FillRectangle(fillBrush, tabRect);
            fillBrush.Dispose();

            // Centres the text horizontally. For example, a tab 100 pixels wide with text 60
            // pixels wide gives a margin of (100 - 60) / 2 = 20, so the text starts 20 pixels in.
            // The vertical offset is a fixed 2 pixels.
            float txtTamanho = e.Graphics.MeasureString(tcEntidades.TabPages[e.Index].Text, this.tcEntidades.Font).Width;
            float txtEspacoMargem = (tabRect.Width - txtTamanho) / 2;

            e.Graphics.DrawString(tcEntidades.TabPages[e.Index].Text, this.tcEntidades.Font, LForeGround, tabRect.X + txtEspacoMargem, tabRect.Y + 2);
        }
        /// <summary>
        /// Applies one-time setup to every grid. It relies on FAbaGridAssociados and
        /// FAbaGridDisponiveis already holding the tab grids. It should run only once, since
        /// EventoSelectionChanged adds another Click subscription on each call. Owner drawing of
        /// the tabs is switched on last, and from then on tcEntidades_DrawItem paints the headers.
        /// </summary>
        private void PreparaGrids()
        {
            // gvDepartamentos starts hidden but still receives every setting below, so it is ready
            // whenever it is shown.
            gvDepartamentos.Visible = false;

            AutoSizeUltimaColunaGrid();

            DesabilitaGeracaoAutomaticaColunas();

            DesabilitaAlteracaoTamanhoCelula();

            TraduzCabecalhoGrid();

            DefineModoDeSelecao();

            HabilitaMultiSelecao();

            MostraEscondeColunaArquivoTextoFornecedor();

            EventoSelectionChanged();

            tcEntidades.DrawMode = TabDrawMode.OwnerDrawFixed;
        }
        /// <summary>
        /// In each grid, one column gets Fill mode and absorbs whatever width the other columns
        /// leave, so the grid never shows an empty strip on the right.
        /// </summary>
        private void AutoSizeUltimaColunaGrid()
        {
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
            FTarasAssociadasTara.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            FTarasDisponiveisTara.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Sets every column header from numbered translation tags. The shared captions are looked
        /// up once and reused. Each "Disponiveis" column copies the header of its "Associados"
        /// twin, so both lists of a tab show the same text.
        /// </summary>
        private void TraduzCabecalhoGrid()
        {
            // TraduzTag is called on the instance returned by ObtemInstancia. Some media columns
            // further down use the static TraduzTagCache instead.
            TraducaoAlnolor LTraducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            // The tag numbers are written as string literals and converted with Convert.ToInt32,
            // which gives the same integer as writing the number directly.
            String LTraducaoCodigo = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19051"));
            String LTraducaoDescricao = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19052"));
            String LTraducaoObservacao = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19053"));

            string LTraducaoTipo = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19054"));

            //Departamentos
            FDepartamentoCodigo.HeaderText = LTraducaoCodigo;
            FDepartamentoDescricao.HeaderText = LTraducaoDescricao;

            //Itens          
            FItensAssociadosCodigo.HeaderText = LTraducaoCodigo;
            FItensAssociadosDescricao.HeaderText = LTraducaoDescricao;
            FItensAssociadosDepartamento.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19065"));
            FItensAssociadosUltimaAlteracao.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19064"));

            FItensDisponiveisCodigo.HeaderText = LTraducaoCodigo;
            FItensDisponiveisDescricao.HeaderText = LTraducaoDescricao;
            // These copies read headers assigned a few lines above. Moving them before those
            // assignments would copy the designer's default text instead.
            FItensDisponiveisDepartamento.HeaderText = FItensAssociadosDepartamento.HeaderText;
            FItensDisponiveisUltimaAlteracao.HeaderText = FItensAssociadosUltimaAlteracao.HeaderText;

            // The inactive-items grid translates the same tags again instead of copying from the
            // associated grid.
            FItensAssociadosInativoCodigo.HeaderText = LTraducaoCodigo;
            FItensAssociadosInativoDescricao.HeaderText = LTraducaoDescricao;
            FItensAssociadosInativoDepartamento.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19065"));
            FItensAssociadosIntativoUltimaAlteracao.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19064"));


            //Sons          
            FSonsAssociadosCodigo.HeaderText = LTraducaoCodigo;
            FSonsAssociadosObservacao.HeaderText = LTraducaoObservacao;
            FSonsAssociadosTipo.HeaderText = LTraducaoTipo;
            FSonsAssociadosSlots.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19055"));
            FSonsAssociadosSlotInicial.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19056"));
            FSonsAssociadosSlotFinal.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19057"));

            FSonsDisponiveisCodigo.HeaderText = FSonsAssociadosCodigo.HeaderText;
            FSonsDisponiveisObservacao.HeaderText = FSonsAssociadosObservacao.HeaderText;
            FSonsDisponiveisTipo.HeaderText = FSonsAssociadosTipo.HeaderText;
            FSonsDisponiveisSlots.HeaderText = FSonsAssociadosSlots.HeaderText;

            // The playback-order grid of the sounds tab reuses the associated-sounds headers for
            // code, observation and type.
            FSonsAssociadosOrdemCodigo.HeaderText = FSonsAssociadosCodigo.HeaderText;
            FSonsAssociadosOrdemObservacao.HeaderText = FSonsAssociadosObservacao.HeaderText;
            FSonsAssociadosOrdemTipo.HeaderText = FSonsAssociadosTipo.HeaderText;


            //Imagens
            FImagensAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FImagensAssociadasObservacao.HeaderText = LTraducaoObservacao;
            FImagensAssociadasNome.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19058"));
            FImagensAssociadasPosicionamento.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19059"));

            FImagensDisponiveisCodigo.HeaderText = FImagensAssociadasCodigo.HeaderText;
            FImagensDisponiveisObservacao.HeaderText = FImagensAssociadasObservacao.HeaderText;
            FImagensDisponiveisNome.HeaderText = FImagensAssociadasNome.HeaderText;
            FImagensDisponiveisCodigoPosicionamento.HeaderText = FImagensAssociadasPosicionamento.HeaderText;


            //Conservacoes
            FConservacoesAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FConservacoesAssociadasObservacao.HeaderText = LTraducaoObservacao;

            FConservacoesDisponiveisCodigo.HeaderText = FConservacoesAssociadasCodigo.HeaderText;
            FConservacoesDisponiveisObservacao.HeaderText = FConservacoesAssociadasObservacao.HeaderText;


            //CamposExtras2
            FCamposExtra2AssociadosCodigo.HeaderText = LTraducaoCodigo;
            FCamposExtra2AssociadosObservacao.HeaderText = LTraducaoObservacao;

            FCamposExtra2DisponiveisCodigo.HeaderText = FCamposExtra2AssociadosCodigo.HeaderText;
            FCamposExtra2DisponiveisObservacao.HeaderText = FCamposExtra2AssociadosObservacao.HeaderText;


            //CamposExtras1
            FCamposExtra1AssociadosCodigo.HeaderText = LTraducaoCodigo;
            FCamposExtra1AssociadosObservacao.HeaderText = LTraducaoObservacao;

            FCamposExtra1DisponiveisCodigo.HeaderText = FCamposExtra1AssociadosCodigo.HeaderText;
            FCamposExtra1DisponiveisObservacao.HeaderText = FCamposExtra1AssociadosObservacao.HeaderText;


            //CamposExtras3
            FCamposExtra3AssociadosCodigo.HeaderText = LTraducaoCodigo;
            FCamposExtra3AssociadosObservacao.HeaderText = LTraducaoObservacao;

            FCamposExtra3DisponiveisCodigo.HeaderText = FCamposExtra3AssociadosCodigo.HeaderText;
            FCamposExtra3DisponiveisObservacao.HeaderText = FCamposExtra3AssociadosObservacao.HeaderText;


            //CamposExtras4
            FCamposExtra4AssociadosCodigo.HeaderText = LTraducaoCodigo;
            FCamposExtra4AssociadosObservacao.HeaderText = LTraducaoObservacao;

            FCamposExtra4DisponiveisCodigo.HeaderText = FCamposExtra4AssociadosCodigo.HeaderText;
            FCamposExtra4DisponiveisObservacao.HeaderText = FCamposExtra4AssociadosObservacao.HeaderText;


            //Midias
            FMidiasAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FMidiasAssociadasDescricao.HeaderText = LTraducaoDescricao;

            FMidiasDisponiveisCodigo.HeaderText = FMidiasAssociadasCodigo.HeaderText;
            FMidiasDisponiveisDescricao.HeaderText = FMidiasAssociadasDescricao.HeaderText;

            // TraduzTagCache is given the same tag number 19054 that LTraducaoTipo was translated
            // from, so all media "type" columns share one caption.
            clTipoMidia.HeaderText = TraducaoAlnolor.TraduzTagCache(19054);
            clTipoTraduzidoMidiaAssociada.HeaderText = clTipoMidia.HeaderText;
            colTipoImgPromoAA.HeaderText = clTipoMidia.HeaderText;

            clCodigoMidiaVideo.HeaderText = LTraducaoCodigo;
            clDescricaoMidiaVideo.HeaderText = LTraducaoDescricao;
            clTipoMidiaVideo.HeaderText = TraducaoAlnolor.TraduzTagCache(19054);

            clCodigoMidiaImagemPromo.HeaderText = LTraducaoCodigo;
            clDescricaoMidiaImagemPromo.HeaderText = LTraducaoDescricao;
            clTipoMidiaImagemPromo.HeaderText = TraducaoAlnolor.TraduzTagCache(19054);

            colDescImgPromoAA.HeaderText = LTraducaoDescricao;
            colCodigoImgPromoAA.HeaderText = LTraducaoCodigo;

            colTipoIniciarOperacao.HeaderText = TraducaoAlnolor.TraduzTagCache(19054);
            colCodigoIniciarOperacao.HeaderText = LTraducaoCodigo;
            colDescricaoIniciarOperacao.HeaderText = LTraducaoDescricao;


            //Informacoes Extras
            FInformacoesExtrasAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FInformacoesExtrasAssociadasObservacao.HeaderText = LTraducaoObservacao;

            FInformacoesExtrasDisponiveisCodigo.HeaderText = FInformacoesExtrasAssociadasCodigo.HeaderText;
            FInformacoesExtrasDisponiveisObservacao.HeaderText = FInformacoesExtrasAssociadasObservacao.HeaderText;


            //Informacoes Nutricionais
            FInformacoesNutricionaisAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FInformacoesNutricionaisAssociadasObservacao.HeaderText = LTraducaoObservacao;

            FInformacoesNutricionaisDisponiveisCodigo.HeaderText = FInformacoesNutricionaisAssociadasCodigo.HeaderText;
            FInformacoesNutricionaisDisponiveisObservacao.HeaderText = FInformacoesNutricionaisAssociadasObservacao.HeaderText;


            //Fracionadores
            FFracionadoresAssociadosCodigo.HeaderText = LTraducaoCodigo;
            FFracionadoresAssociadosObservacao.HeaderText = LTraducaoObservacao;

            FFracionadoresDisponiveisCodigo.HeaderText = FFracionadoresAssociadosCodigo.HeaderText;
            FFracionadoresDisponiveisObservacao.HeaderText = FFracionadoresAssociadosObservacao.HeaderText;


            //Fornecedores
            FFornecedoresAssociadosCodigoMGV.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19074"));
            FFornecedoresAssociadosCodigoArquivoTexto.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19063"));
            FFornecedoresAssociadosObservacao.HeaderText = LTraducaoObservacao;

            FFornecedoresDisponiveisCodigoMGV.HeaderText = FFornecedoresAssociadosCodigoMGV.HeaderText;
            FFornecedoresDisponiveisCodigoArquivoTexto.HeaderText = FFornecedoresAssociadosCodigoArquivoTexto.HeaderText;
            FFornecedoresDisponiveisCodigoObservacao.HeaderText = FFornecedoresAssociadosObservacao.HeaderText;


            //Tara
            FTarasAssociadasCodigo.HeaderText = LTraducaoCodigo;
            FTarasAssociadasDescricao.HeaderText = LTraducaoDescricao;
            FTarasAssociadasTara.HeaderText = LTraducaoAlnolor.TraduzTag(Convert.ToInt32("19062"));

            FTarasDisponiveisCodigo.HeaderText = FTarasAssociadasCodigo.HeaderText;
            FTarasDisponiveisDescricao.HeaderText = FTarasAssociadasDescricao.HeaderText;
            FTarasDisponiveisTara.HeaderText = FTarasAssociadasTara.HeaderText;
        }
        /// <summary>
        /// Sets full-row selection on all paired grids, on gvDepartamentos and on the
        /// playback-order grid, so a click selects a whole record instead of a single cell. The
        /// media grids outside the dictionaries are not changed here.
        /// </summary>
        private void DefineModoDeSelecao()
        {
            foreach (DataGridView LGrid in FAbaGridAssociados.Values)
                LGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridView LGrid in FAbaGridDisponiveis.Values)
                LGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            gvDepartamentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            gvSonsAssociadosOrdemReproducao.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Stops users from resizing rows in the same set of grids that DefineModoDeSelecao covers.
        /// </summary>
        private void DesabilitaAlteracaoTamanhoCelula()
        {
            foreach (DataGridView LGrid in FAbaGridAssociados.Values)
                LGrid.AllowUserToResizeRows = false;

            foreach (DataGridView LGrid in FAbaGridDisponiveis.Values)
                LGrid.AllowUserToResizeRows = false;

            gvDepartamentos.AllowUserToResizeRows = false;

            gvSonsAssociadosOrdemReproducao.AllowUserToResizeRows = false;
        }
        /// <summary>
        /// With AutoGenerateColumns off, binding a BindingList of transfer objects fills only the
        /// designer columns, instead of adding one column per public property. This must happen
        /// before any DataSource is assigned. The list also includes the media grids that are not
        /// in the dictionaries.
        /// </summary>
        private void DesabilitaGeracaoAutomaticaColunas()
        {
            foreach (DataGridView LGrid in FAbaGridAssociados.Values)
                LGrid.AutoGenerateColumns = false;

            foreach (DataGridView LGrid in FAbaGridDisponiveis.Values)
                LGrid.AutoGenerateColumns = false;

            gvDepartamentos.AutoGenerateColumns = false;

            gvSonsAssociadosOrdemReproducao.AutoGenerateColumns = false;

            gvMidiasAssociadasImagensPromocionais.AutoGenerateColumns = false;

            gvMidiasAssociadasVideosEImagens.AutoGenerateColumns = false;

            gvMidiasAssociadasImagensPromocionaisAA.AutoGenerateColumns = false;

            gvMidiasAssociadasImagensBotaoAA.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Multi-selection is enabled on the paired grids and gvDepartamentos. It is disabled on
        /// the playback-order grid and the media grids.
        /// </summary>
        private void HabilitaMultiSelecao()
        {
            foreach (DataGridView LGrid in FAbaGridAssociados.Values)
                LGrid.MultiSelect = true;

            foreach (DataGridView LGrid in FAbaGridDisponiveis.Values)
                LGrid.MultiSelect = true;

            gvDepartamentos.MultiSelect = true;

            gvSonsAssociadosOrdemReproducao.MultiSelect = false;

            gvMidiasAssociadasImagensPromocionais.MultiSelect = false;

            gvMidiasAssociadasVideosEImagens.MultiSelect = false;

            gvMidiasAssociadasImagensPromocionais.MultiSelect = false;
        }
        /// <summary>
        /// gv_SelectionChanged is attached to Click, not to SelectionChanged, so it runs when the
        /// user clicks. Selection changes made in code, such as ClearSelection in MontaAbaSom, do
        /// not trigger it.
        /// </summary>
        private void EventoSelectionChanged()
        {
            foreach (DataGridView LGrid in FAbaGridAssociados.Values)
                LGrid.Click += new EventHandler(gv_SelectionChanged);

            foreach (DataGridView LGrid in FAbaGridDisponiveis.Values)
                LGrid.Click += new EventHandler(gv_SelectionChanged);

            gvDepartamentos.Click += new EventHandler(gv_SelectionChanged);

            gvSonsAssociadosOrdemReproducao.Click += new EventHandler(gv_SelectionChanged);
        }
        /// <summary>
        /// Rebuilds the scale list from the store's scales and keeps the current selection if that
        /// scale is still listed. When somObrigatorio is true, scales without a sound card code are
        /// skipped. Prix IIa and Prix III scales collapse into one "PrixII/PrixIII" entry, and
        /// 2090, 2124 and 2180 scales into one "2090/2124/2180" entry. Each group entry sits where
        /// the first scale of its family appears. Example: scales 1 (Prix III), 3 (Prix IIa) and 5
        /// (another type) give two entries, "PrixII/PrixIII" and the prefix followed by "05".
        /// </summary>
        public void PreencheListaBalanca(bool somObrigatorio)
        {
            string LCodigoBalancaSelecionada;
            bool LEhBalancaPesavel_e_Prix = false;
            bool LEhBalancaPesavel_e_2090 = false;

            List<string> LListaBalancaCombobox = new List<string>();
            BalancaNegocio LBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<AbstractTO> LListaBalanca = LBalancaNegocio.SelecionaTOs(true);

            // The previous selection is read before the DataSource is replaced, because replacing
            // it resets the combobox's selection.
            if (cbBalanca.SelectedItem == null)
                LCodigoBalancaSelecionada = null;
            else
                LCodigoBalancaSelecionada = RecuperaCodigoBalancaSelecionada();

            foreach (BalancaTO LBalancaTO in LListaBalanca)
            {
                if (somObrigatorio && !LBalancaTO.CodCartaoSom.HasValue)
                    continue;

                if (LBalancaTO.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_Prix_IIa)
                    || LBalancaTO.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_Prix_III))
                {
                    // Each flag makes sure a group entry is added only once, however many scales
                    // of that family exist.
                    if (!LEhBalancaPesavel_e_Prix)
                        LListaBalancaCombobox.Add("PrixII/PrixIII");

                    LEhBalancaPesavel_e_Prix = true;
                }
                else if (LBalancaTO.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2090)
                    || LBalancaTO.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2124)
                    || LBalancaTO.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2180))
                {
                    if (!LEhBalancaPesavel_e_2090)
                        LListaBalancaCombobox.Add("2090/2124/2180");

                    LEhBalancaPesavel_e_2090 = true;
                }
                else
                {
                    LListaBalancaCombobox.Add(FormataCodigoBalancaParaCombobox(LBalancaTO.Codigo));
                }
            }

            // The flag is off while the DataSource is swapped, so the selection events raised by
            // the rebinding make EfetuaConsulta return without querying.
            FFlagControleListaBalanca = false;
            cbBalanca.DataSource = LListaBalancaCombobox;
            FFlagControleListaBalanca = true;
            // The list that was bound is also kept in FListaComboBalanca.
            FListaComboBalanca = LListaBalancaCombobox;

            // Nothing was selected before. If FCodBalanca holds a code, it is looked up in the new
            // list, and when it is found, FBalancaTO is reloaded from the store by its numeric
            // value. An empty FCodBalanca leaves the combobox with no selection.
            if (LCodigoBalancaSelecionada == null)
            {
                if (String.IsNullOrEmpty(FCodBalanca))
                {
                    cbBalanca.SelectedIndex = -1;
                }
                else
                {
                    cbBalanca.SelectedIndex = cbBalanca.FindStringExact(FormataCodigoBalancaParaCombobox(FCodBalanca));

                    if (cbBalanca.SelectedIndex != -1)
                    {
                        BalancaNegocio LBalancaN = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        FBalancaTO = LBalancaN.SelecionaPorCodigo(Convert.ToInt32(FCodBalanca), true);
                    }
                }
            }
            else
            {
                // The earlier selection is looked up in the rebuilt list by its formatted text.
                // FindStringExact returns -1 when that entry is no longer there.
                int LIndice = cbBalanca.FindStringExact(FormataCodigoBalancaParaCombobox(LCodigoBalancaSelecionada));
                cbBalanca.SelectedIndex = LIndice;

                //se o somObrigatorio estiver marcado, a balanca selecionada nao está no combobox
                if (LIndice == -1)
                {
                    // FBalancaTO is cleared but FCodBalanca keeps the code of the scale that
                    // dropped out of the list.
                    FBalancaTO = null;
                    FCodBalanca = LCodigoBalancaSelecionada;
                }
            }
        }
        /// <summary>
        /// Shows only the given scale in the combobox and loads the current data for it directly,
        /// instead of waiting for the selection event. It does not check for null: balanca must not
        /// be null. For a Prix or 2090-family scale, the combobox shows the group label, but
        /// FBalancaTO holds the real scale that was passed in and not a type-only object. The order
        /// matters: FBalancaTO and the pItens tab are set before CarregaInformacoesAba loads, and
        /// FCodBalanca is updated afterwards.
        /// </summary>
        public void PreencheListaBalanca(BalancaTO balanca)
        {
            bool LEhBalancaPesavel_e_Prix = false;
            bool LEhBalancaPesavel_e_2090 = false;

            List<string> LListaBalancaCombobox = new List<string>();

            if (balanca.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_Prix_IIa)
                || balanca.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_Prix_III))
            {
                if (!LEhBalancaPesavel_e_Prix)
                    LListaBalancaCombobox.Add("PrixII/PrixIII");

                LEhBalancaPesavel_e_Prix = true;
            }
            else if (balanca.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2090)
                || balanca.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2124)
                || balanca.CodTipoBalanca == Convert.ToInt32(TipoBalancaEnum.Mizar_2180))
            {
                if (!LEhBalancaPesavel_e_2090)
                    LListaBalancaCombobox.Add("2090/2124/2180");

                LEhBalancaPesavel_e_2090 = true;
            }
            else
            {
                LListaBalancaCombobox.Add(FormataCodigoBalancaParaCombobox(balanca.Codigo));
            }

            // The flag is off while the single-entry list is bound, so EfetuaConsulta does not run
            // in the middle of this setup.
            FFlagControleListaBalanca = false;
            cbBalanca.SelectedItem = LListaBalancaCombobox[0];

            cbBalanca.DataSource = LListaBalancaCombobox;
            FFlagControleListaBalanca = true;
            FListaComboBalanca = LListaBalancaCombobox;

            // Clears the validation errors and repaints the tab headers, so their gray or black
            // text matches the new entry.
            LimpaErroProvider();
            tcEntidades.Refresh();

            FBalancaTO = balanca;

            tcEntidades.SelectedTab = pItens;

            CarregaInformacoesAba();

            // For a group entry, FCodBalanca receives the group label, not a numeric code.
            FCodBalanca = RecuperaCodigoBalancaSelecionada();

            MontaLabels();
        }
        /// <summary>
        /// Turns a scale code into its combobox text. A null code returns null. A numeric code gets
        /// the translated prefix and is left-padded to two digits: "7" becomes the prefix plus
        /// "07", while "12" and "123" stay as they are after the prefix. Text that is not numeric,
        /// such as the group labels, is returned unchanged and gets no prefix.
        /// </summary>
        private string FormataCodigoBalancaParaCombobox(string codigoBalanca)
        {
            if (codigoBalanca == null)
                return null;

            int valor = 0;
            if (int.TryParse(codigoBalanca, out valor))
                return FTraducaoDescricaoBalanca + codigoBalanca.PadLeft(2, '0');
            else
                return codigoBalanca;
        }
        /// <summary>
        /// Reverses FormataCodigoBalancaParaCombobox. If the selected text starts with the prefix,
        /// the rest is parsed, so the prefix plus "07" returns "7" and the padding is dropped.
        /// Otherwise the whole text, such as a group label, is returned. SelectedItem must not be
        /// null.
        /// </summary>
        private string RecuperaCodigoBalancaSelecionada()
        {
            int TamanhoPrefixoDescricaoBalanca = this.FTraducaoDescricaoBalanca.Length;

            string LValorCombo = cbBalanca.SelectedItem.ToString();

            if (LValorCombo.Substring(0, TamanhoPrefixoDescricaoBalanca) == this.FTraducaoDescricaoBalanca)
                return Convert.ToInt32(LValorCombo.Substring(TamanhoPrefixoDescricaoBalanca)).ToString();
            else
                return LValorCombo;

        }
        private void cbBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs an ordinary query, not a filtering one, so nothing is reloaded if the same
            // scale is selected again.
            this.EfetuaConsulta(false);
        }
        /// <summary>
        /// Reloads the current tab for the selected scale. Nothing happens while
        /// FFlagControleListaBalanca is false or before pAbaCorrente is set. It reloads when the
        /// selected code differs from FCodBalanca, or when filtrando is true. Any exception is
        /// logged and then shown through TrataException, and the finally block always restores the
        /// cursor.
        /// </summary>
        private void EfetuaConsulta(bool filtrando)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (this.FFlagControleListaBalanca && this.pAbaCorrente != null)
                {
                    //desativaMensagemErroProvider
                    LimpaErroProvider();
                    tcEntidades.Refresh();

                    // Example: FCodBalanca "7" and the prefix plus "07" selected both give "7", so
                    // nothing is reloaded unless filtrando is true.
                    if (cbBalanca.SelectedItem != null && (this.FCodBalanca != RecuperaCodigoBalancaSelecionada() || filtrando))
                    {
                        BalancaNegocio LBalancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                        string LCodigoBalanca = RecuperaCodigoBalancaSelecionada();

                        if (LCodigoBalanca != "2090/2124/2180" && LCodigoBalanca != "PrixII/PrixIII")
                        {
                            // A numeric code selects a real scale and loads it from the store.
                            FBalancaTO = LBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(LCodigoBalanca), true);
                        }
                        else
                        {
                            // For a group entry there is no single scale. A new BalancaTO is
                            // created that carries only a type code, chosen according to which
                            // group was picked.
                            this.FBalancaTO = new BalancaTO();

                            if (LCodigoBalanca == "2090/2124/2180")
                                this.FBalancaTO.CodTipoBalanca = 12;
                            else
                                this.FBalancaTO.CodTipoBalanca = 10;

                            //obriga a tela a mudar para as abas de itens ou info extras
                            if ((tcEntidades.SelectedTab != pItens) && (tcEntidades.SelectedTab != pInformacoesExtras))
                            {
                                // If the current tab is neither items nor extra information, the
                                // user is moved to pItens, or to pInformacoesExtras when pItens is
                                // not among the pages. Nothing changes if neither page is present.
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

                        // Loading runs only after FBalancaTO and the selected tab are settled.
                        CarregaInformacoesAba();

                        // FCodBalanca is updated only after a load that succeeds. If
                        // CarregaInformacoesAba throws, FCodBalanca keeps its old value, so
                        // selecting the same entry again retries the load.
                        FCodBalanca = RecuperaCodigoBalancaSelecionada();

                        // Each label's Tag holds a translation key. The translated text is used as
                        // a format string, and the grid's row count is filled into it.
                        lbItensDisponiveis.Text = String.Format(TraducaoAlnolor.TraduzTagCache(lbItensDisponiveis.Tag.ToString()),
                            gvItensDisponiveis.RowCount);

                        tbAtivaItens.Text = String.Format(TraducaoAlnolor.TraduzTagCache(tbAtivaItens.Tag.ToString()),
                            gvItensAssociados.RowCount);

                        tbInativaItens.Text = String.Format(TraducaoAlnolor.TraduzTagCache(tbInativaItens.Tag.ToString()),
                            gvItensInativos.RowCount);

                        MontaLabels();
                    }
                    else
                    {
                        // When the selection is cleared, the scale state is reset: FBalancaTO
                        // becomes null and FCodBalanca becomes empty.
                        if (cbBalanca.SelectedItem == null)
                        {
                            FBalancaTO = null;
                            FCodBalanca = string.Empty;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO, e, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        //Metodo que monta a aba de Sons
        private void MontaAbaSom(BalancaTO balancaTO)
        {

            // Fills the sounds tab for a scale and shows the associated sub-tab first. With a
            // scale, three grids are bound: all sounds of the store, the sounds associated with
            // the scale, and the promotional ones that make up the playback order. The store's
            // capacity for associated sounds on that scale is then shown. With no scale, all three
            // grids get empty lists and the capacity boxes are blanked.
            tcSons.SelectedTab = pSonsAssociados;
            if (balancaTO != null)
            {
                SomNegocio LSomNegocio = new SomNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                List<AbstractTO> LListaTOsSomTotal = LSomNegocio.SelecionaTOs();
                BindingList<SomTO> LBindingListSomTotal = new BindingList<SomTO>();
                BindingList<BalancaSomTO> LBindingListBalancaSomAssociados = new BindingList<BalancaSomTO>();
                BindingList<BalancaSomTO> LBindingListBalancaSomOrdemReproducao = new BindingList<BalancaSomTO>();

                foreach (AbstractTO LTOSom in LListaTOsSomTotal)
                {
                    // Every item returned by SelecionaTOs is cast to SomTO. An item of any other
                    // type would throw InvalidCastException.
                    SomTO LSomTO = (SomTO)LTOSom;
                    LBindingListSomTotal.Add(LSomTO);
                }

                // The scale code is converted to an integer for the query. A code that is not
                // numeric would throw FormatException here.
                List<BalancaSomTO> LlistaSomAssociados = LSomNegocio.ConsultaSonsAssociadosBalanca(
                    Convert.ToInt32(balancaTO.Codigo.ToString()));

                foreach (BalancaSomTO LBalancaSom in LlistaSomAssociados)
                    LBindingListBalancaSomAssociados.Add(LBalancaSom);

                List<BalancaSomTO> LlistaSomAssociadosTipoPromocional = LSomNegocio.ConsultaSonsAssociadosBalancaTipoPromocional(
                   Convert.ToInt32(balancaTO.Codigo.ToString()));

                foreach (BalancaSomTO LBalancaSom in LlistaSomAssociadosTipoPromocional)
                    LBindingListBalancaSomOrdemReproducao.Add(LBalancaSom);

                gvSonsDisponiveis.DataSource = LBindingListSomTotal;
                gvSonsAssociados.DataSource = LBindingListBalancaSomAssociados;
                gvSonsAssociadosOrdemReproducao.DataSource = LBindingListBalancaSomOrdemReproducao;

                // Binding selects a row in each grid by default, so the selection is cleared to
                // start with nothing selected. This does not fire the Click handler.
                gvSonsDisponiveis.ClearSelection();
                gvSonsAssociados.ClearSelection();
                gvSonsAssociadosOrdemReproducao.ClearSelection();

                // capacidade

                CapacidadeTO LCapacidadeTO = new CapacidadeTO();
                LimiteDadosNegocio LLimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // ConsultaCapacidade returns the permitted, used and free counts for associated
                // sounds on this scale. The helper is disposed once the values have been read.
                LCapacidadeTO = LLimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.SonAssociado, balancaTO);
                LLimiteDadosNegocio.Dispose();

                txtQuantidadePermitida.Text = LCapacidadeTO.QtdPermitida.ToString();
                txtQuantidadeUtilizada.Text = LCapacidadeTO.QtdUtilizada.ToString();
                txtEspacoLivre.Text = LCapacidadeTO.EspacoLivre.ToString();
            }
            else
            {
                gvSonsDisponiveis.DataSource = new BindingList<SomTO>();
                gvSonsAssociados.DataSource = new BindingList<BalancaSomTO>();
                gvSonsAssociadosOrdemReproducao.DataSource = new BindingList<BalancaSomTO>();

                txtQuantidadePermitida.Text = string.Empty;
                txtQuantidadeUtilizada.Text = string.Empty;
                txtEspacoLivre.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs every time gvSonsDisponiveis is rebound, so the type column is translated again
        /// after each new DataSource. The column is identified by the Name of FSonsDisponiveisTipo.
        /// </summary>
        private void gvSonsDisponiveis_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TraduzDescricaoTipoSomTO(this.gvSonsDisponiveis, this.FSonsDisponiveisTipo.Name);
        }
        /// <summary>
        /// Same as the handler above, but for BalancaSomTO rows in gvSonsAssociados, using its own
        /// translation helper and the FSonsAssociadosTipo column.
        /// </summary>
        private void gvSonsAssociados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TraduzDescricaoTipoBalancaSomTO(this.gvSonsAssociados, this.FSonsAssociadosTipo.Name);
        }

        #endregion
    }
}

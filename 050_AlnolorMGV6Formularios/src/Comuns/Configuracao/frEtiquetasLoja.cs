/*
 * Lets the user view the store's label templates for one scale model and either change which
 * labels are linked to the logged-in store, or, in selection mode, just pick labels and return
 * them to the caller. On load the store's current links are read once into
 * FEtiquetasAssociadasALoja. The model combo, number box and advanced filter feed FFiltro, and
 * ApresentaEtiquetasPossiveis reloads FEtiquetasDoModeloBalanca and binds it to the checked list.
 * Selecting a list item loads that label in full for the preview control and picture box. On OK,
 * the checked state is compared with the stored links to build lists to add and to remove, which
 * are sent to EtiquetaLojaNegocio in one call.
 */
#region Children

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Formularios.Comuns.Etiqueta;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frEtiquetasLoja : frBase
    {
        #region Constantes

        /// <summary>
        /// Translation tag numbers looked up through TraducaoAlnolor, plus a unit text.
        /// </summary>
        public struct CONSTANTES
        {
            public const int tag_textoTelaImagem = 115266;
            public const int tag_Todos = 114030;
            public const string milimitros = "mm";
        }

        #endregion Constantes

        #region Atributos

        /// <summary>
        /// Links between the store and labels as read at load; OK compares the checked list against
        /// this snapshot, not against fresh data.
        /// </summary>
        private List<EtiquetaLojaTO> FEtiquetasAssociadasALoja;
        /// <summary>
        /// Labels currently shown; it is also the list's DataSource, so an index in this list is
        /// the same index in ckListaEtiquetas.
        /// </summary>
        private List<EtiquetaTO> FEtiquetasDoModeloBalanca;
        private int FQuantidadeEtiquetaAssociadaModeloBalanca;
        private object FModeloBalanca;
        /// <summary>
        /// Search criteria kept between reloads; the advanced filter dialog edits it and
        /// ApresentaEtiquetasPossiveis fills in model, number and language each time.
        /// </summary>
        private EtiquetaNegocio.CamposPesquisaAvancada FFiltro = new EtiquetaNegocio.CamposPesquisaAvancada();
        /// <summary>
        /// When true, OK only returns the checked labels in EtiquetasSelecionadas, and stored links
        /// are neither marked in the list nor changed.
        /// </summary>
        private bool FmodoSelecao = false;
        public List<EtiquetaTO> EtiquetasSelecionadas = null;
        private string textoTraduzidoCaptionTelaVerImg;
        /// <summary>
        /// Label shown in the preview; imgEtq_Click opens its photo.
        /// </summary>
        private EtiquetaTO etiquetaTO;
        /// <summary>
        /// Set while Load runs so that events raised by filling the combo do not reload the list
        /// before the store links are read.
        /// </summary>
        private bool loadingScreen = false;

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Chains to the parameterless constructor; the stored model is applied in Load by matching
        /// the combo's SelectedValue against its string form.
        /// </summary>
        public frEtiquetasLoja(object modeloBalanca)
            : this()
        {
            this.FModeloBalanca = modeloBalanca;
        }

        public frEtiquetasLoja(bool modoSelecao)
        {
            FmodoSelecao = modoSelecao;
            this.InitializeComponent();
        }

        public frEtiquetasLoja()
        {
            this.InitializeComponent();
        }

        #endregion Construtores

        #region Metodos Eventos

        /// <summary>
        /// Order matters: the store links must be loaded before the list is filled, because
        /// MarcaEtiquetasAssociadasALoja checks items against them.
        /// </summary>
        private void frEtiquetasLoja_Load(object sender, EventArgs e)
        {
            try
            {
                loadingScreen = true;

                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

                // Clears the preview control until a label is selected.
                ucvisualizaEtiquetas.Inicializa(null);

                textoTraduzidoCaptionTelaVerImg = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.tag_textoTelaImagem);

                LojaNegocio lojaNegocio = new LojaNegocio();

                int codigoLojaEtiqueta;

                // In central mode the store code comes from the first store returned by
                // LojaNegocio; otherwise it is the logged-in store's code.
                if (InformacoesMGV.ModoCentral)
                {
                    codigoLojaEtiqueta = Convert.ToInt32(lojaNegocio.SelecionaTOs()[0].Codigo);
                }
                else
                {
                    codigoLojaEtiqueta = InformacoesMGV.LojaLogada.CodigoInt;
                }

                // The links are read for the logged-in store, and OK writes through the same store
                // code.
                using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    FEtiquetasAssociadasALoja = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorLoja();
                }

                PopulaComboModeloBalanca();

                // With no model passed in, the first combo entry is selected.
                if (FModeloBalanca != null)
                    cbModeloBalanca.SelectedValue = FModeloBalanca.ToString();
                else
                    cbModeloBalanca.SelectedIndex = 0;

                // Reset before the explicit reload so that the calls below run their normal path.
                loadingScreen = false;

                ApresentaEtiquetasPossiveis();

                ContaEtiquetasUtilizadas();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                // Also reset here so an exception during load does not leave later combo and text
                // events blocked.
                loadingScreen = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // In selection mode the checked EtiquetaTO objects are copied straight from the
                // list, with no database write.
                if (FmodoSelecao)
                {
                    EtiquetasSelecionadas = new List<EtiquetaTO>();
                    foreach (EtiquetaTO item in ckListaEtiquetas.CheckedItems)
                        EtiquetasSelecionadas.Add(item);
                }
                else
                {
                    List<EtiquetaTO> etiquetasParaAssociar = new List<EtiquetaTO>();
                    List<EtiquetaLojaTO> etiquetasParaDesassociar = new List<EtiquetaLojaTO>();
                    List<EtiquetaLojaTO> etiquetasNaoDesassociadas;

                    // Builds the difference between screen and stored links: checked labels not
                    // yet linked are added, and listed labels that are linked but unchecked are
                    // removed.
                    etiquetasParaAssociar = AssociaEtiquetasMarcadas(FEtiquetasAssociadasALoja,
                                                                         etiquetasParaAssociar);

                    etiquetasParaDesassociar = DesassociaEtiquetasDesMarcadas(FEtiquetasAssociadasALoja,
                                                                           etiquetasParaDesassociar);

                    using (EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // The returned list holds links the business layer did not remove; they
                        // are reported to the user below.
                        etiquetasNaoDesassociadas = etiquetaLojaNegocio
                            .ManipulaEtiquetaLoja(etiquetasParaAssociar, etiquetasParaDesassociar);
                    }

                    MensagemEtiquetasNaoDesassociadas(etiquetasNaoDesassociadas);

                }

                // Setting DialogResult closes the form; if anything above throws, it stays unset
                // and the form remains open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void cbModeloBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (loadingScreen) return;

            ApresentaEtiquetasPossiveis();
        }

        /// <summary>
        /// Shared by the selection-change handler; it resolves the selected item's code and loads
        /// the full label, including its photo, for the preview.
        /// </summary>
        private void MostraDetalheEtiqueta()
        {
            if (loadingScreen) return;

            try
            {
                int codigoEtiqueta = 0;

                etiquetaTO = null;

                // SelectedValue holds the label's Codigo because ValueMember is set to "Codigo"; a
                // null or non-numeric value leaves etiquetaTO null.
                if (ckListaEtiquetas.SelectedValue != null && Int32.TryParse(ckListaEtiquetas.SelectedValue.ToString(), out codigoEtiqueta))
                {
                    if (etiquetaTO == null || etiquetaTO.Codigo != codigoEtiqueta.ToString())
                    {
                        // The second argument to SelecionaPorCodigo is passed as true.
                        etiquetaTO = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt)
                                        .SelecionaPorCodigo(codigoEtiqueta, true);
                    }
                }

                ucvisualizaEtiquetas.Inicializa(etiquetaTO);

                // An empty byte array is passed to clear the picture when there is no label to
                // show.
                if (etiquetaTO == null)
                    Funcoes.MostraImagem(new byte[] { }, imgEtq);
                else
                    Funcoes.MostraImagem(etiquetaTO.FotoEtiqueta, imgEtq);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows nothing when every unlink succeeded; otherwise it lists the codes after the
        /// translated text.
        /// </summary>
        private void MensagemEtiquetasNaoDesassociadas(List<EtiquetaLojaTO> etiquetasNaoDesassociadas)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            StringBuilder stringBuilder = new StringBuilder();
            string tituloMensagemJanela = traducaoAlnolor.TraduzTag(Convert.ToInt32("18081"));

            if (etiquetasNaoDesassociadas.Count != 0)
            {
                stringBuilder.Append(traducaoAlnolor.TraduzTag(Convert.ToInt32("18074")));
                foreach (EtiquetaLojaTO item in etiquetasNaoDesassociadas)
                {
                    stringBuilder.Append(item.CodigoEtiqueta);
                    stringBuilder.Append(",");
                    stringBuilder.Append(" ");
                }
                // Drops the trailing ", " left by the loop; for codes 5 and 12 the text ends with
                // "5, 12".
                stringBuilder.Remove(stringBuilder.Length - 2, 2);
                CustomMessageBox.Alerta(this, stringBuilder.ToString(), MessageBoxButtons.OK);
            }
        }

        #endregion Métodos eventos

        #region Métodos Utilitarios

        private void PopulaComboModeloBalanca()
        {
            try
            {
                PopulaComboBox.PopulaComboModeloBalanca(cbModeloBalanca, true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Reloads the list from the database for the chosen model and filter, and refreshes the
        /// available count even when no model is selected.
        /// </summary>
        private void ApresentaEtiquetasPossiveis()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Forgets the previous preview label, since it may not be in the new list.
                etiquetaTO = null;

                EtiquetaNegocio etiquetaNegocio
                    = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // The combo can hold items other than TipoBalancaTO; for those the list is left as
                // it was.
                if (cbModeloBalanca.SelectedItem != null && cbModeloBalanca.SelectedItem is TipoBalancaTO)
                {
                    TipoBalancaTO tipoBalancaTO = (TipoBalancaTO)cbModeloBalanca.SelectedItem;

                    FFiltro.CodigoTipoBalanca = Convert.ToInt32(tipoBalancaTO.Codigo);
                    // Passes -1 as the default value given to Metodos.TryConvert for the number
                    // box.
                    FFiltro.NumeroEtiqueta = Metodos.TryConvert(txtNumero.Text, -1);
                    FFiltro.CodigoIdioma = TraducaoAlnolor.ObtemInstancia().IdiomaPadrao;

                    FEtiquetasDoModeloBalanca
                    = etiquetaNegocio.SelecionaEtiquetasPorFiltroAvancado(FFiltro);

                    ckListaEtiquetas.DataSource = FEtiquetasDoModeloBalanca;
                    ckListaEtiquetas.DisplayMember = "DescricaoTO";
                    ckListaEtiquetas.ValueMember = "Codigo";

                    // Check marks come from the store links only outside selection mode; in
                    // selection mode the user's own marks define the result.
                    if (!FmodoSelecao)
                        MarcaEtiquetasAssociadasALoja(FEtiquetasDoModeloBalanca,
                        FEtiquetasAssociadasALoja);

                    // With no matching labels the preview and image are cleared, since no
                    // selection event will do it.
                    if (FEtiquetasDoModeloBalanca.Count == 0)
                    {
                        ucvisualizaEtiquetas.Inicializa(null);
                        Funcoes.MostraImagem(new byte[] { }, imgEtq);
                    }
                }
                ContaEtiquetasDisponíveis();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                                                       InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unchecks each listed label and checks it again if any store link has the same code, then
        /// updates the used count.
        /// </summary>
        private void MarcaEtiquetasAssociadasALoja(List<EtiquetaTO> listaEtiquetas,
            List<EtiquetaLojaTO> listaEtiquetaLoja)
        {

            int codigoEtiqueta;

            foreach (EtiquetaTO item in listaEtiquetas)
            {
                // Uses the item's position in the bound list as its index in the checked list,
                // which holds because that list is the DataSource.
                ckListaEtiquetas.SetItemChecked(listaEtiquetas.IndexOf(item), false);

                foreach (EtiquetaLojaTO etiquetaLojaTO in listaEtiquetaLoja)
                {
                    codigoEtiqueta = Convert.ToInt32(item.Codigo);

                    if (codigoEtiqueta == etiquetaLojaTO.CodigoEtiqueta)
                    {
                        ckListaEtiquetas.SetItemChecked(listaEtiquetas.IndexOf(item),
                                                        true);
                        break;
                    }


                }
            }

            ContaEtiquetasUtilizadas();
        }

        /// <summary>
        /// Adds to etiquetasParaAssociar each checked label whose code is not in the stored links
        /// and returns that list; for stored 3 and 7 with 3 and 9 checked, only 9 is added.
        /// </summary>
        private List<EtiquetaTO> AssociaEtiquetasMarcadas(List<EtiquetaLojaTO> etiquetasAssociadasALoja,
            List<EtiquetaTO> etiquetasParaAssociar)
        {
            foreach (EtiquetaTO itemCheckedListBox in ckListaEtiquetas.CheckedItems)
            {
                bool jaFoiAssociada = false;

                foreach (EtiquetaLojaTO itemEtiquetaLojaTO in etiquetasAssociadasALoja)
                {
                    // Codes are compared as strings, the link's integer code converted with
                    // ToString.
                    if (itemEtiquetaLojaTO.CodigoEtiqueta.ToString().Equals(itemCheckedListBox.Codigo))
                    {
                        jaFoiAssociada = true;
                        break;
                    }
                }

                if (!jaFoiAssociada)
                    etiquetasParaAssociar.Add(itemCheckedListBox);
            }

            return etiquetasParaAssociar;
        }

        /// <summary>
        /// Iterates the FEtiquetasAssociadasALoja field. A stored link is removed only if its label
        /// is in the current list and unchecked; links for labels not shown are kept. For stored 3,
        /// 7 and 20, listed 3, 7 and 9, and checked 3 and 9, only 7 is removed.
        /// </summary>
        private List<EtiquetaLojaTO> DesassociaEtiquetasDesMarcadas(List<EtiquetaLojaTO> etiquetasAssociadasALoja,
            List<EtiquetaLojaTO> etiquetasParaDesassociar)
        {
            foreach (EtiquetaLojaTO itemEtiquetaLojaTO in FEtiquetasAssociadasALoja)
            {
                bool paraDesassociar = false;

                if (FEtiquetasDoModeloBalanca != null)
                {
                    foreach (EtiquetaTO itemEtiquetaModeloBalanca in FEtiquetasDoModeloBalanca)
                    {
                        if (itemEtiquetaModeloBalanca.Codigo.Equals(itemEtiquetaLojaTO.CodigoEtiqueta.ToString()))
                        {
                            paraDesassociar = true;
                            break;
                        }
                    }
                }

                // A checked label cancels the removal marked above.
                foreach (EtiquetaTO itemCheckedListBox in ckListaEtiquetas.CheckedItems)
                {
                    if (itemCheckedListBox.Codigo.Equals(itemEtiquetaLojaTO.CodigoEtiqueta.ToString()))
                    {
                        paraDesassociar = false;
                        break;
                    }
                }

                if (paraDesassociar)
                    etiquetasParaDesassociar.Add(itemEtiquetaLojaTO);
            }

            return etiquetasParaDesassociar;
        }

        /// <summary>
        /// Counts labels returned by the last search; before any search it shows 0.
        /// </summary>
        private void ContaEtiquetasDisponíveis()
        {
            int qtdEtiquetasDisponiveis = 0;

            if (FEtiquetasDoModeloBalanca != null)
                qtdEtiquetasDisponiveis = FEtiquetasDoModeloBalanca.Count;

            lbValorEtiqDisponiveis.Text = qtdEtiquetasDisponiveis.ToString();
        }

        /// <summary>
        /// Shows the number of checked items and keeps it in
        /// FQuantidadeEtiquetaAssociadaModeloBalanca.
        /// </summary>
        private void ContaEtiquetasUtilizadas()
        {
            int qtdEtiquetasUtilizadas = ckListaEtiquetas.CheckedItems.Count;

            lbValorEtiqUtilizadas.Text = qtdEtiquetasUtilizadas.ToString();

            FQuantidadeEtiquetaAssociadaModeloBalanca = qtdEtiquetasUtilizadas;
        }

        #endregion Métodos utilitários

        public IList<EtiquetaTO> FListaEtiqueta;

        /// <summary>
        /// ItemCheck fires before the check state changes, so CheckedItems still has the old count.
        /// The handler adds one if the selected index is not yet checked and subtracts one if it
        /// is.
        /// </summary>
        private void ckListaEtiquetas_ItemCheck_1(object sender, ItemCheckEventArgs e)
        {
            int total = ckListaEtiquetas.CheckedItems.Count;

            CheckedListBox.CheckedIndexCollection itens = ((CheckedListBox)sender).CheckedIndices;

            if (!itens.Contains(((CheckedListBox)sender).SelectedIndex))
            {
                total = total + 1;
                lbValorEtiqUtilizadas.Text = total.ToString();
            }
            else
            {
                total = total - 1;
                lbValorEtiqUtilizadas.Text = total.ToString();
            }
        }

        private void imgEtq_Click(object sender, EventArgs e)
        {
            // Opens the viewer only when the previewed label has photo bytes.
            if (etiquetaTO != null && etiquetaTO.FotoEtiqueta != null && etiquetaTO.FotoEtiqueta.Length > 0)
            {
                // The translated caption is used as a format string with the label's Numero as its
                // argument.
                string caption = String.Format(textoTraduzidoCaptionTelaVerImg,
                    etiquetaTO.Numero);

                // The viewer gets the primary screen's working-area height minus 80 pixels and the
                // photo bytes; it is disposed after the modal dialog closes.
                frVizualidadorDeImagemcs tela = new frVizualidadorDeImagemcs(caption,
                            Screen.PrimaryScreen.WorkingArea.Height - 80, etiquetaTO.FotoEtiqueta);
                tela.ShowDialog();
                tela.Dispose();
            }
        }

        private void ckListaEtiquetas_SelectedValueChanged(object sender, EventArgs e)
        {
            MostraDetalheEtiqueta();
        }

        /// <summary>
        /// Each change to the number box reloads the list, except while Load runs.
        /// </summary>
        private void txtCodigo_TextChanged(object sender, EventArgs e)
        {
            if (loadingScreen) return;

            ApresentaEtiquetasPossiveis();
        }

        private void btnExibirFiltroAvancado_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current filter. On OK its result replaces FFiltro, but
            // the reload then sets model, number and language again from this form's controls.
            using (frFiltroEtqAvancado tela = new frFiltroEtqAvancado(this.FFiltro))
            {
                if (tela.ShowDialog() == DialogResult.OK)
                {
                    FFiltro = tela.DadosFiltroAvancado;
                    ApresentaEtiquetasPossiveis();
                }
            }
        }

    }
}

/*
 * Fills the tabs of a form that pairs, for one selected scale (BalancaTO), the records available
 * in the store with the records already associated to that scale, and sets the captions of the
 * capacity boxes shown under the tabs. Each MontaAba method follows one pattern: load every record
 * of its kind into the "available" grid, load the scale's associated records into the "associated"
 * grid, then ask LimiteDadosNegocio for a CapacidadeTO and write its permitted, used and free
 * counts into three text boxes. All tabs share those three text boxes, so whichever tab method or
 * MontaLabels runs last decides what they show. MontaLabels picks a capacity by the selected tab
 * and passes it to MontaLabelPorCapacidadeTO, which chooses caption tags by calculation mode and
 * falls back to MontaLabelPadrao, which chooses them by tab. Every method that has a try block
 * sends exceptions to LoggerApp.GeraLog and then to TrataException instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Formularios.Base;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{

    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        #region Abas

        /// <summary>
        /// Binds both extra-information grids and the capacity boxes for the given scale, or
        /// empties them when the scale is null. The two grids get separate BindingList instances,
        /// so records moved between "available" and "associated" in one list do not affect the
        /// other list.
        /// </summary>
        private void MontaAbaInformacoesExtras(BalancaTO balancaTO)
        {
            try
            {
                if (balancaTO != null)
                {
                    BindingList<InformacaoExtraTO> informacoesExtrasDisponiveis = new BindingList<InformacaoExtraTO>();
                    BindingList<InformacaoExtraTO> informacoesExtrasAssociadas = new BindingList<InformacaoExtraTO>();
                    // These initial values are always replaced before they are read: the loaded
                    // list by one of the two queries below, and capacidadeTO by
                    // ConsultaCapacidade.
                    List<AbstractTO> informacoesExtrasCarregadas = new List<AbstractTO>();
                    InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> todasInformacoesExtras = informacaoExtraNegocio.SelecionaTOs();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // The foreach casts each AbstractTO to InformacaoExtraTO, so a list holding
                    // any other subtype throws InvalidCastException here, and the catch block
                    // handles it.
                    foreach (InformacaoExtraTO informacaoExtraTO in todasInformacoesExtras)
                    {
                        informacoesExtrasDisponiveis.Add(informacaoExtraTO);
                    }

                    // DataSource is set before ClearSelection because binding can select a row,
                    // and clearing afterwards leaves the grid with no row selected.
                    gvInformacoesExtrasDisponiveis.DataSource = informacoesExtrasDisponiveis;
                    gvInformacoesExtrasDisponiveis.ClearSelection();
                    // When the scale code's text is non-empty, the associated records are queried
                    // by that code converted to int, together with the named query
                    // "selecionarInfoExtraAssociadas". Otherwise a separate query is used that
                    // takes no scale code. A code that Convert.ToInt32 cannot convert ends in the
                    // catch block, with the available grid already bound.
                    if (balancaTO.Codigo.ToString().Length > 0)
                        informacoesExtrasCarregadas = informacaoExtraNegocio.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas");
                    else
                        informacoesExtrasCarregadas = informacaoExtraNegocio.ConsultaInformacoesExtrasAssociadasBalancaMGVIII();

                    // The associated records come from a separate query, so a record can show in
                    // both grids. Nothing here removes associated records from the available list.
                    foreach (InformacaoExtraTO informacaoExtraTO in informacoesExtrasCarregadas)
                    {
                        informacoesExtrasAssociadas.Add(informacaoExtraTO);
                    }

                    gvInformacoesExtrasAssociadas.DataSource = informacoesExtrasAssociadas;
                    gvInformacoesExtrasAssociadas.ClearSelection();
                    // Capacity is asked for the InformacaoExtra data type of this scale. The three
                    // boxes below show its QtdPermitida, QtdUtilizada and EspacoLivre values as
                    // plain ToString text.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.InformacaoExtra, balancaTO);
                    // The limits object is disposed right after its single query, and before the
                    // text boxes are filled.
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    // With no scale, plain empty Lists replace the BindingLists, and the capacity
                    // boxes are blanked so they show no value left over from the previous scale.
                    gvInformacoesExtrasDisponiveis.DataSource = new List<InformacaoExtraTO>();
                    gvInformacoesExtrasAssociadas.DataSource = new List<InformacaoExtraTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;

                }
            }
            catch (Exception ex)
            {
                // The log entry records the runtime type name, the current method name and the
                // current user code. TrataException then takes over the user-facing handling, and
                // the method returns normally.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Same pattern as the extra-information tab, but for nutritional records. Unlike that tab,
        /// it always queries the associated records by the scale code converted to int, with no
        /// branch for empty code text.
        /// </summary>
        private void MontaAbaInformacoesNutricionais(BalancaTO balancaTO)
        {
            try
            {
                if (balancaTO != null)
                {
                    BindingList<InformacaoNutricionalTO> informacoesNutricionaisDisponiveis = new BindingList<InformacaoNutricionalTO>();
                    BindingList<InformacaoNutricionalTO> informacoesNutricionaisAssociadas = new BindingList<InformacaoNutricionalTO>();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> informacoesNutricionaisCarregadas = new List<AbstractTO>();
                    InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> todasInformacoesNutricionais = informacaoNutricionalNegocio.SelecionaTOs();

                    foreach (InformacaoNutricionalTO informacaoNutricionalTO in todasInformacoesNutricionais)
                    {
                        informacoesNutricionaisDisponiveis.Add(informacaoNutricionalTO);
                    }

                    gvInformacoesNutricionaisDisponiveis.DataSource = informacoesNutricionaisDisponiveis;
                    gvInformacoesNutricionaisDisponiveis.ClearSelection();

                    // The string argument names the query that the business class runs for the
                    // nutritional records associated with this scale. The loop below casts each
                    // result to InformacaoNutricionalTO.
                    informacoesNutricionaisCarregadas = informacaoNutricionalNegocio.ConsultaInformacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoNutriAssociadas");

                    foreach (InformacaoNutricionalTO informacaoExtraTO in informacoesNutricionaisCarregadas)
                    {
                        informacoesNutricionaisAssociadas.Add(informacaoExtraTO);
                    }

                    gvInformacoesNutricionaisAssociadas.DataSource = informacoesNutricionaisAssociadas;
                    gvInformacoesNutricionaisAssociadas.ClearSelection();
                    // The capacity shown is the one for InformacaoNutricional, and it overwrites
                    // whatever the shared boxes held for another tab.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.InformacaoNutricional, balancaTO);
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();

                }
                else
                {
                    gvInformacoesNutricionaisDisponiveis.DataSource = new List<InformacaoNutricionalTO>();
                    gvInformacoesNutricionaisAssociadas.DataSource = new List<InformacaoNutricionalTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same pattern for fractioner records. The business object is created once and serves both
        /// the full list and the query for records associated with the scale.
        /// </summary>
        private void MontaAbaFracionadores(BalancaTO balancaTO)
        {
            try
            {
                if (balancaTO != null)
                {
                    BindingList<FracionadorTO> fracionadoresDisponiveis = new BindingList<FracionadorTO>();
                    BindingList<FracionadorTO> fracionadoresAssociados = new BindingList<FracionadorTO>();
                    List<AbstractTO> FracionadoresCarregadas = new List<AbstractTO>();
                    FracionadorNegocio FracionadorNegocio = new FracionadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> todosFracionadores = FracionadorNegocio.SelecionaTOs();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);


                    foreach (FracionadorTO fracionadorTO in todosFracionadores)
                    {
                        fracionadoresDisponiveis.Add(fracionadorTO);
                    }

                    gvFracionadoresDisponiveis.DataSource = fracionadoresDisponiveis;
                    gvFracionadoresDisponiveis.ClearSelection();

                    // The associated fractioners are fetched by the scale code and the query name
                    // "selecionarFracionadoresAssociados". A non-numeric code makes
                    // Convert.ToInt32 throw, and the catch block handles it.
                    FracionadoresCarregadas = FracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados");

                    foreach (FracionadorTO fracionadorTO in FracionadoresCarregadas)
                    {
                        fracionadoresAssociados.Add(fracionadorTO);
                    }

                    gvFracionadoresAssociados.DataSource = fracionadoresAssociados;
                    gvFracionadoresAssociados.ClearSelection();
                    // The capacity is asked for TipoDadoEnum.Fracionador. MontaLabelPadrao puts
                    // this tab in the same caption group as the extra fields, media and
                    // conservation tabs.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Fracionador, balancaTO);
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    gvFracionadoresDisponiveis.DataSource = new List<FracionadorTO>();
                    gvFracionadoresAssociados.DataSource = new List<FracionadorTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same pattern for tare records. It fills the available tare grid from SelecionaTOs and
        /// the associated tare grid from the scale's associations.
        /// </summary>
        private void MontaAbaTaras(BalancaTO balancaTO)
        {
            try
            {
                if (balancaTO != null)
                {
                    BindingList<TaraTO> tarasDisponiveis = new BindingList<TaraTO>();
                    BindingList<TaraTO> tarasAssociadas = new BindingList<TaraTO>();

                    List<AbstractTO> tarasCarregadas = new List<AbstractTO>();
                    TaraNegocio taraNegocio = new TaraNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> todasTaras = taraNegocio.SelecionaTOs();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    foreach (TaraTO taraTO in todasTaras)
                    {
                        tarasDisponiveis.Add(taraTO);
                    }

                    gvTarasDisponiveis.DataSource = tarasDisponiveis;
                    gvTarasDisponiveis.ClearSelection();

                    // Unlike the other tabs, the tare query takes only the scale code and no query
                    // name.
                    tarasCarregadas = taraNegocio.ConsultaTarasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo));

                    foreach (TaraTO taraTO in tarasCarregadas)
                    {
                        tarasAssociadas.Add(taraTO);
                    }

                    gvTarasAssociadas.DataSource = tarasAssociadas;
                    gvTarasAssociadas.ClearSelection();
                    // Capacity for TipoDadoEnum.Taras. With no scale selected, MontaLabelPadrao
                    // would give this tab the default caption group, the one
                    // MontaLabelPorCapacidadeTO also uses for FormaCalculoEnum.Capacidade.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Taras, balancaTO);
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();

                }
                else
                {
                    gvTarasDisponiveis.DataSource = new List<TaraTO>();
                    gvTarasAssociadas.DataSource = new List<TaraTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Same pattern for supplier records. It adds one step: once the associated grid is bound,
        /// the text-file code column is shown or hidden.
        /// </summary>
        private void MontaAbaFornecedores(BalancaTO balancaTO)
        {
            try
            {
                if (balancaTO != null)
                {
                    BindingList<FornecedorTO> fornecedoresDisponiveis = new BindingList<FornecedorTO>();
                    BindingList<FornecedorTO> fornecedoresAssociados = new BindingList<FornecedorTO>();

                    List<AbstractTO> fornecedoresCarregados = new List<AbstractTO>();
                    FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> todosFornecedores = fornecedorNegocio.SelecionaTOs();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    foreach (FornecedorTO fornecedorTO in todosFornecedores)
                    {
                        fornecedoresDisponiveis.Add(fornecedorTO);
                    }

                    gvFornecedoresDisponiveis.DataSource = fornecedoresDisponiveis;
                    gvFornecedoresDisponiveis.ClearSelection();

                    // The associated suppliers are fetched by the scale code and the query name
                    // "selecionarFornecedoresAssociados". The loop then casts each result to
                    // FornecedorTO.
                    fornecedoresCarregados = fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados");

                    foreach (FornecedorTO fornecedorTO in fornecedoresCarregados)
                    {
                        fornecedoresAssociados.Add(fornecedorTO);
                    }

                    gvFornecedoresAssociados.DataSource = fornecedoresAssociados;
                    // The column layout is applied after the associated grid is bound and before
                    // its selection is cleared. It changes both supplier grids, not just this one.
                    MostraEscondeColunaArquivoTextoFornecedor();
                    gvFornecedoresAssociados.ClearSelection();
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Fornecedor, balancaTO);
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    gvFornecedoresDisponiveis.DataSource = new List<FornecedorTO>();
                    gvFornecedoresAssociados.DataSource = new List<FornecedorTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Shows the text-file code columns of both supplier grids only when
        /// EstaMarcadoFornecedorViaArquivoTexto returns true. It then resizes the observation
        /// columns so the row width stays the same.
        /// </summary>
        private void MostraEscondeColunaArquivoTextoFornecedor()
        {

            if (!EstaMarcadoFornecedorViaArquivoTexto())
            {
                FFornecedoresAssociadosCodigoArquivoTexto.Visible = false;
                FFornecedoresDisponiveisCodigoArquivoTexto.Visible = false;
                // 545 is 400 plus 145: when the code column is hidden, the observation column
                // takes its width. When the column is shown, the width splits back into 400 for
                // the observation and 145 for the code.
                FFornecedoresAssociadosObservacao.Width = 545;
                FFornecedoresDisponiveisCodigoObservacao.Width = 545;
            }
            else
            {
                // Both grids are changed together so the available and associated supplier lists
                // keep matching columns.
                FFornecedoresAssociadosCodigoArquivoTexto.Visible = true;
                FFornecedoresDisponiveisCodigoArquivoTexto.Visible = true;
                FFornecedoresAssociadosObservacao.Width = 400;
                FFornecedoresDisponiveisCodigoObservacao.Width = 400;
                FFornecedoresAssociadosCodigoArquivoTexto.Width = 145;
                FFornecedoresDisponiveisCodigoArquivoTexto.Width = 145;
            }
        }
        #region ComboBox

        /// <summary>
        /// Replaces the value of the named cell in each row of the grid with a translated text
        /// looked up from the row's ImagemTO. It reads the row's Posicionamento value and uses it
        /// as the key into ListaPosicionamentoImagemTraduzido.
        /// </summary>
        private void TraduzDescricaoPosicionamentoImagem(DataGridView grid, string nomeCelulaTipo)
        {
            try
            {
                string posicionamento;

                foreach (DataGridViewRow dr in grid.Rows)
                {
                    // Each row's DataBoundItem must be an ImagemTO and its Posicionamento must be
                    // a valid key of the lookup. Otherwise an exception stops the loop at that
                    // row, rows already handled keep their new text, and later rows keep their old
                    // values.
                    posicionamento = ListaPosicionamentoImagemTraduzido[((ImagemTO)dr.DataBoundItem).Posicionamento];
                    // The text is written straight into the cell, so it must run after the grid is
                    // bound, and binding the grid again afresh brings back the unconverted values.
                    dr.Cells[nomeCelulaTipo].Value = posicionamento;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region Labels
        /// <summary>
        /// Updates the capacity captions for the tab now selected in tcEntidades. It uses the
        /// FBalancaTO field, not a parameter, so that field must already match the scale in
        /// cbBalanca.
        /// </summary>
        private void MontaLabels()
        {
            try
            {
                // With no scale selected, no capacity is queried and MontaLabelPadrao sets the
                // captions from the tab alone.
                if (cbBalanca.SelectedValue != null)
                {
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // The special-codes box, its label and the group that filters available items
                    // apply only to the items tab, so every other tab hides or disables them.
                    if (tcEntidades.SelectedTab == pItens)
                    {
                        txtCodigosEspeciais.Visible = true;
                        lbCodigosEspeciais.Visible = true;
                        gbVisualizarItensDisponiveis.Enabled = true;

                    }
                    else
                    {
                        txtCodigosEspeciais.Visible = false;
                        lbCodigosEspeciais.Visible = false;
                        gbVisualizarItensDisponiveis.Enabled = false;
                    }
                    // Each tab maps to one TipoDadoEnum: for example, pTaras queries
                    // TipoDadoEnum.Taras and pMidias queries TipoDadoEnum.Midias. A selected tab
                    // that matches none of these branches leaves the captions as they were.
                    if (tcEntidades.SelectedTab == pItens)
                    {
                        // Only the captions are rebuilt here. The three value text boxes keep
                        // whatever the last MontaAba call wrote into them.
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Item, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }

                    else if (tcEntidades.SelectedTab == pInformacoesExtras)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.InformacaoExtra, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pInformacoesNutricionais)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.InformacaoNutricional, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pTaras)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Taras, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pConservacoes)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Conservacao, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pFornecedores)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Fornecedor, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pFracionadores)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Fracionador, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pImagens)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Imagem, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);

                    }
                    else if (tcEntidades.SelectedTab == pSons)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Som, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);

                    }
                    else if (tcEntidades.SelectedTab == pCamposExtra1)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra1, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pCamposExtra2)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra2, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pCamposExtra3)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra3, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pCamposExtra4)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra4, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                    else if (tcEntidades.SelectedTab == pMidias)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Midias, FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, tcEntidades);
                    }
                }
                else
                {
                    // This path sets captions only. It queries no capacity, and the text boxes are
                    // left unchanged.
                    MontaLabelPadrao(tcEntidades);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Chooses the caption tags for the three capacity labels by tab alone, used when there is
        /// no scale or no known calculation mode. It repeats the items-tab show and hide step, so
        /// the controls stay right when MontaLabels takes this path.
        /// </summary>
        private void MontaLabelPadrao(TabControl tcEntidades)
        {
            Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor ttol = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            if (tcEntidades.SelectedTab == pItens)
            {
                txtCodigosEspeciais.Visible = true;
                lbCodigosEspeciais.Visible = true;
                gbVisualizarItensDisponiveis.Enabled = true;
            }
            else
            {
                txtCodigosEspeciais.Visible = false;
                lbCodigosEspeciais.Visible = false;
                gbVisualizarItensDisponiveis.Enabled = false;
            }
            // The sound and image tabs get the same three tags as FormaCalculoEnum.Fixo in
            // MontaLabelPorCapacidadeTO.
            if ((tcEntidades.SelectedTab == pSons) || (tcEntidades.SelectedTab == pImagens))
            {
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19055");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19069");
                lbEspacoLivre.Text = ttol.TraduzTag("19070");
            }
            else if ((tcEntidades.SelectedTab == pCamposExtra1) || (tcEntidades.SelectedTab == pCamposExtra2) || (tcEntidades.SelectedTab == pCamposExtra3) || (tcEntidades.SelectedTab == pCamposExtra4) || (tcEntidades.SelectedTab == pMidias) || (tcEntidades.SelectedTab == pConservacoes) || (tcEntidades.SelectedTab == pFracionadores)) //TRATAMENTO PARA QUANDO É CAPACIDADE FIXA ITEM x ITEM
            {
                // The extra field, media, conservation and fractioner tabs share the tags that
                // MontaLabelPorCapacidadeTO uses for ItemXItem and NaoAbsolutoXItem.
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19072");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19071");
                lbEspacoLivre.Text = ttol.TraduzTag("19073");
            }
            else
            {
                // The remaining tabs, such as items, extra information, nutritional information,
                // tares and suppliers, fall here and get the same tags as
                // FormaCalculoEnum.Capacidade.
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19011");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19010");
                lbEspacoLivre.Text = ttol.TraduzTag("19009");
            }
        }

        /// <summary>
        /// Sets the three captions from the calculation mode of the given capacity rather than from
        /// the tab. ItemXItem and NaoAbsolutoXItem share one tag set. Any mode not tested here
        /// hands the choice to MontaLabelPadrao with the same TabControl.
        /// </summary>
        private void MontaLabelPorCapacidadeTO(CapacidadeTO capacidadeTO, TabControl tcEntidades)
        {
            Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor ttol = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();
            if (capacidadeTO.FormaCalculo == FormaCalculoEnum.Capacidade) //TRATAMENTO PARA QUANDO É CAPACIDADE GLOBAL
            {
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19011");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19010");
                lbEspacoLivre.Text = ttol.TraduzTag("19009");

            }
            else if ((capacidadeTO.FormaCalculo == FormaCalculoEnum.ItemXItem) || (capacidadeTO.FormaCalculo == FormaCalculoEnum.NaoAbsolutoXItem)) //TRATAMENTO PARA QUANDO É CAPACIDADE FIXA ITEM x ITEM
            {
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19072");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19071");
                lbEspacoLivre.Text = ttol.TraduzTag("19073");
            }
            else if (capacidadeTO.FormaCalculo == FormaCalculoEnum.Fixo) //TRATAMENTO PARA QUANDO É CAPACIDADE FIXA
            {
                // The Fixo mode uses the same tag set that MontaLabelPadrao gives to the sound and
                // image tabs. Any other mode falls through to the tab-based defaults.
                lbQuantidadeUtilizada.Text = ttol.TraduzTag("19055");
                lbQuantidadePermitida.Text = ttol.TraduzTag("19069");
                lbEspacoLivre.Text = ttol.TraduzTag("19070");
            }
            else
                MontaLabelPadrao(tcEntidades);
        }

        #endregion
    }
}

/*
 * Fills the form's tabs that pair a grid of records available in the logged-in store with a grid
 * of records associated with the selected scale, and shows the capacity figures for that data
 * type. Each MontaAba method takes a BalancaTO and clears both grids and the three capacity boxes
 * when it is null. Otherwise it loads all records through its business object into a BindingList,
 * binds it, and then loads the associated records by the scale's code. It then asks
 * LimiteDadosNegocio.ConsultaCapacidade for the tab's TipoDadoEnum and writes the permitted, used
 * and free figures. The capacity boxes are shared by every tab, so they show the figures from
 * whichever method ran last; MontaLabels refreshes them for the tab that is now selected.
 * Exceptions are logged and passed to TrataException without being rethrown, so a failure partway
 * through can leave one grid rebound and the other showing the previous scale's data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        /// <summary>
        /// Monta grids da aba imagens
        /// </summary>
        private void MontaAbaImagens(BalancaTO balancaTO)
        {
            // Anything thrown by the queries, the casts or Convert.ToInt32 lands in the catch
            // below, which logs it with the form type, method name and current user and then hands
            // it to TrataException.
            try
            {
                // A null scale takes the else branch, which empties the grids and boxes so that
                // nothing from a previously selected scale stays visible.
                if (balancaTO != null)
                {
                    // The grids are bound to BindingList instances, which raise list-changed
                    // notifications, so a later Add or Remove on the same list object shows up in
                    // the grid without rebinding.
                    BindingList<ImagemTO> imagensDisponiveis = new BindingList<ImagemTO>();
                    BindingList<ImagemTO> imagensAssociadas = new BindingList<ImagemTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    // The business object is built with the logged store's numeric code, so both
                    // the available and the associated queries run against that store.
                    ImagemNegocio imagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de imagens disponiveis
                    listaTOs = imagemNegocio.SelecionaTOs();
                    foreach (AbstractTO imagemTO in listaTOs)
                    {
                        // Every element returned must be an ImagemTO; any other AbstractTO subtype
                        // throws InvalidCastException here and stops the load before either grid
                        // is bound.
                        ImagemTO imagem = (ImagemTO)imagemTO;
                        imagensDisponiveis.Add(imagem);
                    }
                    gvImagensDisponiveis.DataSource = imagensDisponiveis;
                    // Clearing the selection right after binding means no row starts out
                    // highlighted, which prevents a default first-row selection from being taken
                    // as a user choice.
                    gvImagensDisponiveis.ClearSelection();

                    // Resetting the list matters because the associated query below runs only for
                    // a non-empty code; without the reset, an empty code would make the next loop
                    // copy every available image into the associated grid.
                    listaTOs = new List<AbstractTO>();

                    //Pesquisa as imagens associadas à balança (As imagens com a posicao do tipo de mensagem padrao nao podem aparecer)
                    if (balancaTO.Codigo.Length > 0)
                    {
                        // Codigo is a string converted to int, for example "42" becomes 42. A
                        // non-numeric code throws FormatException after the available grid is
                        // already bound.
                        listaTOs = imagemNegocio.ConsultaImagensAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarImagensAssociadas");
                    }

                    // Monta grid de imagens associada
                    foreach (AbstractTO imagemTO in listaTOs)
                    {
                        ImagemTO imagem = (ImagemTO)imagemTO;
                        imagensAssociadas.Add(imagem);
                    }
                    // With an empty scale code, this binds an empty list, so the associated grid
                    // shows no rows while the available grid is still filled.
                    gvImagensAssociadas.DataSource = imagensAssociadas;
                    gvImagensAssociadas.ClearSelection();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // The CapacidadeTO created above is replaced by this result; only the returned
                    // object supplies the three figures.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.IMAGEM, balancaTO);
                    // The business object is disposed as soon as the figures are read, before the
                    // text boxes are written.
                    limiteDadosNegocio.Dispose();
                    // For example, QtdPermitida 500 and QtdUtilizada 120 show as "500" and "120";
                    // EspacoLivre is written exactly as returned, without being recomputed here.
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    // The empty branch binds plain lists rather than BindingList, which is enough
                    // to show no rows; blank text boxes make it clear that no capacity applies.
                    gvImagensDisponiveis.DataSource = new List<ImagemTO>();
                    gvImagensAssociadas.DataSource = new List<ImagemTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta grids da aba informacoes extras
        /// </summary>
        private void MontaAbaInformacoesExtras(BalancaTO balancaTO)
        {
            try
            {
                // Same null handling as the images tab: a null scale clears both grids and all
                // three capacity boxes.
                if (balancaTO != null)
                {
                    BindingList<InformacaoExtraTO> informacoesExtrasDisponiveis = new BindingList<InformacaoExtraTO>();
                    BindingList<InformacaoExtraTO> informacoesExtrasAssociadas = new BindingList<InformacaoExtraTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    InformacaoExtraNegocio informacoesExtrasNegocio = new InformacaoExtraNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de informações extras disponíveis
                    listaTOs = informacoesExtrasNegocio.SelecionaTOs();
                    foreach (AbstractTO informacaoExtraTO in listaTOs)
                    {
                        // Elements must be InformacaoExtraTO; a different subtype throws
                        // InvalidCastException, which goes to the catch.
                        InformacaoExtraTO infoExtra = (InformacaoExtraTO)informacaoExtraTO;
                        informacoesExtrasDisponiveis.Add(infoExtra);
                    }
                    gvInformacoesExtrasDisponiveis.DataSource = informacoesExtrasDisponiveis;
                    gvInformacoesExtrasDisponiveis.ClearSelection();

                    // Monta grid de informações extras associadas
                    if (balancaTO.Codigo.ToString().Length > 0)
                    {
                        // Both branches assign listaTOs, so the available records loaded above
                        // never carry over into the associated grid.
                        listaTOs = informacoesExtrasNegocio.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoExtraAssociadas");
                    }
                    else
                    {
                        // Used only when the scale has no code, and this call receives no scale
                        // identifier at all.
                        listaTOs = informacoesExtrasNegocio.ConsultaInformacoesExtrasAssociadasBalancaMGVIII();
                    }

                    foreach (AbstractTO informacaoExtraTO in listaTOs)
                    {
                        InformacaoExtraTO infoExtra = (InformacaoExtraTO)informacaoExtraTO;
                        informacoesExtrasAssociadas.Add(infoExtra);
                    }
                    gvInformacoesExtrasAssociadas.DataSource = informacoesExtrasAssociadas;
                    gvInformacoesExtrasAssociadas.ClearSelection();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // Figures are requested for INFORMACAO_EXTRA on the same scale object whose
                    // code drove the query above.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.INFORMACAO_EXTRA, balancaTO);
                    limiteDadosNegocio.Dispose();
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    gvInformacoesExtrasDisponiveis.DataSource = new List<InformacaoExtraTO>();
                    gvInformacoesExtrasAssociadas.DataSource = new List<InformacaoExtraTO>();
                    txtQuantidadePermitida.Text = string.Empty;
                    txtQuantidadeUtilizada.Text = string.Empty;
                    txtEspacoLivre.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta grids da aba informacoes nutricionais
        /// </summary>
        private void MontaAbaInformacoesNutricionais(BalancaTO balancaTO)
        {
            try
            {
                // A null scale clears this tab's grids and the shared capacity boxes.
                if (balancaTO != null)
                {
                    BindingList<InformacaoNutricionalTO> informacoesNutricionaisDisponiveis = new BindingList<InformacaoNutricionalTO>();
                    BindingList<InformacaoNutricionalTO> informacoesNutricionaisAssociadas = new BindingList<InformacaoNutricionalTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    InformacaoNutricionalNegocio informacoesNutricionaisNegocio = new InformacaoNutricionalNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de informações nutricionais disponíveis
                    listaTOs = informacoesNutricionaisNegocio.SelecionaTOs();
                    // Declaring the loop variable as InformacaoNutricionalTO makes foreach cast
                    // each AbstractTO; a non-matching element throws InvalidCastException at that
                    // point.
                    foreach (InformacaoNutricionalTO informacaoNutricionalTO in listaTOs)
                    {
                        informacoesNutricionaisDisponiveis.Add(informacaoNutricionalTO);
                    }
                    gvInformacoesNutricionaisDisponiveis.DataSource = informacoesNutricionaisDisponiveis;
                    gvInformacoesNutricionaisDisponiveis.ClearSelection();

                    // Monta grid de informações nutricionais associadas
                    listaTOs = informacoesNutricionaisNegocio.ConsultaInformacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarInfoNutriAssociadas");
                    foreach (AbstractTO informacaoNutricionalTO in listaTOs)
                    {
                        informacoesNutricionaisAssociadas.Add((InformacaoNutricionalTO)informacaoNutricionalTO);
                    }
                    gvInformacoesNutricionaisAssociadas.DataSource = informacoesNutricionaisAssociadas;
                    gvInformacoesNutricionaisAssociadas.ClearSelection();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // INFORMACAO_NUTRICIONAL selects which limit and usage LimiteDadosNegocio
                    // reports for this scale.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.INFORMACAO_NUTRICIONAL, balancaTO);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta grids da aba grupos de fracionadores
        /// </summary>
        private void MontaAbaFracionadores(BalancaTO balancaTO)
        {
            try
            {
                // A null scale clears the fractioner grids and the shared capacity boxes.
                if (balancaTO != null)
                {
                    BindingList<FracionadorTO> fracionadoresDisponiveis = new BindingList<FracionadorTO>();
                    BindingList<FracionadorTO> fracionadoresAssociados = new BindingList<FracionadorTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de fracionadores disponíveis
                    listaTOs = fracionadorNegocio.SelecionaTOs();
                    foreach (AbstractTO fracionadorTO in listaTOs)
                    {
                        // Each element must be a FracionadorTO, or the cast throws and the catch
                        // below handles it.
                        FracionadorTO fracionador = (FracionadorTO)fracionadorTO;
                        fracionadoresDisponiveis.Add(fracionador);
                    }
                    gvFracionadoresDisponiveis.DataSource = fracionadoresDisponiveis;
                    gvFracionadoresDisponiveis.ClearSelection();

                    // The code is converted without an emptiness check, as in the nutrition tab,
                    // so an empty or non-numeric code throws here after the available grid is
                    // bound.
                    listaTOs = fracionadorNegocio.ConsultaFracionadoresAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFracionadoresAssociados");
                    foreach (AbstractTO fracionadorTO in listaTOs)
                    {
                        FracionadorTO fracionador = (FracionadorTO)fracionadorTO;
                        fracionadoresAssociados.Add(fracionador);
                    }
                    gvFracionadoresAssociados.DataSource = fracionadoresAssociados;
                    gvFracionadoresAssociados.ClearSelection();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // GRUPO_DE_FRACIONADOR is the data type used for this tab's capacity figures.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.GRUPO_DE_FRACIONADOR, balancaTO);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta grids da aba taras
        /// </summary>
        private void MontaAbaTaras(BalancaTO balancaTO)
        {
            try
            {
                // A null scale clears the tare grids and the shared capacity boxes.
                if (balancaTO != null)
                {
                    BindingList<TaraTO> tarasDisponiveis = new BindingList<TaraTO>();
                    BindingList<TaraTO> tarasAssociadas = new BindingList<TaraTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    TaraNegocio taraNegocio = new TaraNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de taras disponiveis
                    listaTOs = taraNegocio.SelecionaTOs();
                    // foreach casts each returned element to TaraTO; an element of another type
                    // throws InvalidCastException.
                    foreach (TaraTO taraTO in listaTOs)
                    {
                        tarasDisponiveis.Add(taraTO);
                    }
                    gvTarasDisponiveis.DataSource = tarasDisponiveis;
                    gvTarasDisponiveis.ClearSelection();

                    // The associated query takes only the numeric scale code, and its result is
                    // enumerated directly without an intermediate list.
                    foreach (TaraTO taraTO in taraNegocio.ConsultaTarasAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo)))
                    {
                        tarasAssociadas.Add(taraTO);
                    }
                    gvTarasAssociadas.DataSource = tarasAssociadas;
                    gvTarasAssociadas.ClearSelection();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // TARA selects the limit and usage that fill the three capacity boxes.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.TARA, balancaTO);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta grids da aba fornecedores
        /// </summary>
        private void MontaAbaFornecedores(BalancaTO balancaTO)
        {
            try
            {
                // A null scale clears the supplier grids and the shared capacity boxes.
                if (balancaTO != null)
                {
                    BindingList<FornecedorTO> fornecedoresDisponiveis = new BindingList<FornecedorTO>();
                    BindingList<FornecedorTO> fornecedoresAssociados = new BindingList<FornecedorTO>();
                    List<AbstractTO> listaTOs = new List<AbstractTO>();
                    FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // Monta grid de fornecedores disponiveis
                    listaTOs = fornecedorNegocio.SelecionaTOs();
                    // foreach casts each element to FornecedorTO, so a non-supplier element throws
                    // and goes to the catch.
                    foreach (FornecedorTO fornecedorTO in listaTOs)
                    {
                        fornecedoresDisponiveis.Add(fornecedorTO);
                    }
                    gvFornecedoresDisponiveis.DataSource = fornecedoresDisponiveis;
                    gvFornecedoresDisponiveis.ClearSelection();

                    // The scale code goes through Convert.ToInt32 without a check, so an empty
                    // code throws FormatException once the available grid is bound.
                    foreach (FornecedorTO fornecedorTO in fornecedorNegocio.ConsultaFornecedoresAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarFornecedoresAssociados"))
                    {
                        fornecedoresAssociados.Add(fornecedorTO);
                    }
                    gvFornecedoresAssociados.DataSource = fornecedoresAssociados;

                    // Runs on every supplier load, so the text-file code column always matches the
                    // current state of EstaMarcadoFornecedorViaArquivoTexto when the tab is shown.
                    MostraEscondeColunaArquivoTextoFornecedor();

                    gvFornecedoresAssociados.ClearSelection();
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // FORNECEDOR selects the limit and usage written to the boxes below.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.FORNECEDOR, balancaTO);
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
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Switches the text-file code column of both supplier grids on or off based on
        /// EstaMarcadoFornecedorViaArquivoTexto, and resizes the observation columns so the
        /// combined width stays at 545 in both states. When the option is off, the code columns are
        /// hidden and observation takes all 545. When it is on, observation is 400 and the code
        /// column is 145, so 400 + 145 = 545.
        /// </summary>
        private void MostraEscondeColunaArquivoTextoFornecedor()
        {
            if (!EstaMarcadoFornecedorViaArquivoTexto())
            {
                FFornecedoresAssociadosCodigoArquivoTexto.Visible = false;
                FFornecedoresDisponiveisCodigoArquivoTexto.Visible = false;
                // Both grids get the same widths, so their observation columns stay the same size
                // across the available and associated sides.
                FFornecedoresAssociadosObservacao.Width = 545;
                FFornecedoresDisponiveisCodigoObservacao.Width = 545;
            }
            else
            {
                FFornecedoresAssociadosCodigoArquivoTexto.Visible = true;
                FFornecedoresDisponiveisCodigoArquivoTexto.Visible = true;
                FFornecedoresAssociadosObservacao.Width = 400;
                FFornecedoresDisponiveisCodigoObservacao.Width = 400;
                // Setting the width while the column is visible restores 145 after it was hidden,
                // so the 545 total still holds.
                FFornecedoresAssociadosCodigoArquivoTexto.Width = 145;
                FFornecedoresDisponiveisCodigoArquivoTexto.Width = 145;
            }
        }

        /// <summary>
        /// Traduz os tipos de imagens
        /// </summary>
        private void TraduzDescricaoPosicionamentoImagem(DataGridView grid, string nomeCelulaTipo)
        {
            try
            {
                // Every row is rewritten, so the method must run after binding; rows bound later
                // keep whatever value the data source supplies.
                foreach (DataGridViewRow linha in grid.Rows)
                {
                    // The row's bound item is cast to ImagemTO, and its Posicionamento is used as
                    // the key into the translated list. A row with no bound item, or a key missing
                    // from the list, throws; the catch then stops the loop, and the remaining rows
                    // keep their untranslated text.
                    string descricaoPosic = ListaPosicionamentoImagemTraduzido[((ImagemTO)linha.DataBoundItem).Posicionamento];
                    // nomeCelulaTipo must match a column name in the grid, otherwise the cell
                    // indexer throws, and this is handled like any other failure in the loop.
                    linha.Cells[nomeCelulaTipo].Value = descricaoPosic;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Monta labels de quantidade permitida, utilizada e espaco livre
        /// </summary>
        private void MontaLabels()
        {

            try
            {
                // With no scale selected in the combo, MontaLabelPadrao fills the labels instead,
                // and no capacity query is made.
                if (this.cbBalanca.SelectedValue != null)
                {
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // The special-codes box, its label and the available-items group apply only to
                    // the items tab, so they are hidden or disabled on every other tab.
                    if (this.tcEntidades.SelectedTab == this.pItens)
                    {
                        this.txtCodigosEspeciais.Visible = true;
                        this.lbCodigosEspeciais.Visible = true;
                        this.gbVisualizarItensDisponiveis.Enabled = true;
                    }
                    else
                    {
                        this.txtCodigosEspeciais.Visible = false;
                        this.lbCodigosEspeciais.Visible = false;
                        this.gbVisualizarItensDisponiveis.Enabled = false;
                    }

                    // Each tab page is mapped to one TipoDadoEnum. The query uses the FBalancaTO
                    // field rather than the combo value, so that field must already hold the
                    // selected scale. A tab that matches none of these branches leaves the labels
                    // unchanged.
                    if (this.tcEntidades.SelectedTab == this.pItens)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ITEM, this.FBalancaTO);
                        // Unlike the MontaAba methods, which write the three text boxes directly,
                        // this path passes the capacity and the tab control to
                        // MontaLabelPorCapacidadeTO.
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pInformacoesExtras)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.INFORMACAO_EXTRA, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pInformacoesNutricionais)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.INFORMACAO_NUTRICIONAL, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pTaras)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.TARA, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pConservacoes)
                    {
                        // The conservation tab has its own data type, CONSERVACAO, even though no
                        // grid loader for it appears alongside the others here.
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CONSERVACAO, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pFornecedores)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.FORNECEDOR, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pFracionadores)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.GRUPO_DE_FRACIONADOR, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pImagens)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.IMAGEM, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pSons)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.SOM, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pCamposExtra1)
                    {
                        // The four extra-field tabs each use a separate enum value, CAMPO_EXTRA_1
                        // through CAMPO_EXTRA_4, so each reports its own limit and usage.
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CAMPO_EXTRA_1, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pCamposExtra2)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CAMPO_EXTRA_2, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pCamposExtra3)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CAMPO_EXTRA_3, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pCamposExtra4)
                    {
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CAMPO_EXTRA_4, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                    else if (this.tcEntidades.SelectedTab == this.pMidias)
                    {
                        // The media tab maps to TipoDadoEnum.Midia; its casing differs from the
                        // other enum values, and it must be written exactly as declared.
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Midia, this.FBalancaTO);
                        MontaLabelPorCapacidadeTO(capacidadeTO, this.tcEntidades);
                    }
                }
                else
                {
                    MontaLabelPadrao(this.tcEntidades);
                }
            }
            catch (Exception ex)
            {
                // Failures here, including those from ConsultaCapacidade, are logged with the
                // method name and then passed to TrataException, leaving the labels as they were
                // before the failure.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERRO_EXCECAO_DE_SISTEMA, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }
    }
}

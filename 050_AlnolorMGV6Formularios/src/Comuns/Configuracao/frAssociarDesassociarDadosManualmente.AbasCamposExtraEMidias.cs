/*
 * Builds the tabs of a form that links extra fields, media, conservation entries and images to one
 * scale record (a BalancaTO). Most tab builders follow the same path: load every available item
 * through a business object, load the items already linked to the scale's code, bind each set to
 * its own grid, then ask LimiteDadosNegocio for the capacity of that data type. The capacity is
 * written to three text boxes that every builder shares, so the boxes always show the figures from
 * the tab built last. A null BalancaTO clears the tab's grids and blanks those boxes instead of
 * querying. The media tab instead uses using blocks and a separate reload method that fills five
 * associated-media grids, one for all media and four filtered by media type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {          
        #region Métodos

        //Método para os campos extras 1
        private void MontaAbaCampoExtra1(BalancaTO balancaTO)
        {
            // Builds the first extra-field tab for the given scale. Any exception from a query, a
            // cast or the code conversion is logged and handed to TrataException, which can leave
            // the tab partly filled: if the capacity query throws, both grids are already bound
            // but the three boxes still hold the previous tab's numbers.
            try
            {
                // A null scale is treated as "nothing selected": the else branch binds empty lists
                // and blanks the counters without querying anything.
                if (balancaTO != null)
                {
                    // BindingList raises list-change notifications, so a grid bound to it reflects
                    // items that are later added or removed through the list.
                    System.ComponentModel.BindingList<CampoExtra1TO> campoExtra1DisponiveisTO = new System.ComponentModel.BindingList<CampoExtra1TO>();
                    System.ComponentModel.BindingList<CampoExtra1TO> campoExtra1AssociadosTO = new System.ComponentModel.BindingList<CampoExtra1TO>();

                    List<AbstractTO> campoExtra1AssociadosAbstratoTO = new List<AbstractTO>();
                    // The business object and the LimiteDadosNegocio below are both created for
                    // the numeric code of the logged-in store, so both sets of data come from the
                    // same store.
                    CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // SelecionaTOs returns items typed as the base AbstractTO, so the loop below
                    // has to cast each one before it can go into the typed BindingList.
                    List<AbstractTO> campoExtra1DisponiveisAbstratoTO = campoExtra1Negocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Campos Extras 1 Disponíveis
                    foreach (AbstractTO AbstractTO in campoExtra1DisponiveisAbstratoTO)
                    {
                        // The explicit cast throws InvalidCastException if the list holds any
                        // other TO type, and the catch at the end of the method handles it.
                        CampoExtra1TO campoExtra1TO = (CampoExtra1TO)AbstractTO;
                        campoExtra1DisponiveisTO.Add(campoExtra1TO);
                    }

                    gvCamposExtra1Disponiveis.DataSource = campoExtra1DisponiveisTO;
                    // ClearSelection runs after binding so that no row starts out selected in the
                    // grid.
                    gvCamposExtra1Disponiveis.ClearSelection();

                    //Campos Extras 1 Associados
                    campoExtra1AssociadosAbstratoTO = campoExtra1Negocio.ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados");

                    // The associated list comes from a named query that receives the scale code
                    // converted to Int32. Codigo must be numeric text: "12" becomes 12, "abc"
                    // throws a FormatException, and a null string becomes 0.
                    foreach (AbstractTO AbstractTO in campoExtra1AssociadosAbstratoTO)
                    {
                        CampoExtra1TO campoExtra1TO = (CampoExtra1TO)AbstractTO;
                        campoExtra1AssociadosTO.Add(campoExtra1TO);
                    }

                    gvCamposExtra1Associados.DataSource = campoExtra1AssociadosTO;
                    gvCamposExtra1Associados.ClearSelection();

                    // The capacity is requested for this tab's data type. Because the three boxes
                    // are shared, calling another builder afterwards overwrites these values.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaCamposExtra1, balancaTO);
                    // Dispose is called right after the only use of the object, and the result
                    // stays in capacidadeTO.
                    limiteDadosNegocio.Dispose();

                    // Each value is shown exactly as ToString renders it. For example, 500
                    // permitted and 120 used display as "500" and "120". The free space is not
                    // calculated here; it is read from EspacoLivre as returned.
                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    // Binding a new empty list removes the rows left from a scale selected
                    // earlier.
                    gvCamposExtra1Disponiveis.DataSource = new List<CampoExtra1TO>();
                    gvCamposExtra1Associados.DataSource = new List<CampoExtra1TO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                // The log entry records the runtime class name, the method name obtained by
                // reflection and the current user. The exception is then passed to TrataException,
                // and it is not rethrown.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        //Método para os campos extras 2
        private void MontaAbaCampoExtra2(BalancaTO balancaTO)
        {
            // Follows the same sequence as the first extra-field tab, but with the second
            // extra-field business object, its two grids and TipoDadoEnum.ConsultaCamposExtra2.
            try
            {
                if (balancaTO != null)
                {
                    System.ComponentModel.BindingList<CampoExtra2TO> campoExtra2DisponiveisTO = new System.ComponentModel.BindingList<CampoExtra2TO>();
                    System.ComponentModel.BindingList<CampoExtra2TO> campoExtra2AssociadosTO = new System.ComponentModel.BindingList<CampoExtra2TO>();

                    List<AbstractTO> campoExtra2AssociadosAbstratoTO = new List<AbstractTO>();
                    CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                    List<AbstractTO> campoExtra2DisponiveisAbstratoTO = campoExtra2Negocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Campos Extras 2 Disponíveis
                    foreach (AbstractTO AbstractTO in campoExtra2DisponiveisAbstratoTO)
                    {
                        // The explicit cast fails with InvalidCastException for any item that is
                        // not a CampoExtra2TO. That exception is caught below.
                        CampoExtra2TO campoExtra2TO = (CampoExtra2TO)AbstractTO;
                        campoExtra2DisponiveisTO.Add(campoExtra2TO);
                    }

                    gvCamposExtra2Disponiveis.DataSource = campoExtra2DisponiveisTO;
                    gvCamposExtra2Disponiveis.ClearSelection();

                    //Campos Extras 2 Associados
                    campoExtra2AssociadosAbstratoTO = campoExtra2Negocio.ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados");

                    // The associated items come from the named query
                    // "selecionarCamposExtra2Associados", called with the scale code converted to
                    // Int32. A non-numeric code ends in the catch block.
                    foreach (AbstractTO AbstractTO in campoExtra2AssociadosAbstratoTO)
                    {
                        CampoExtra2TO campoExtra2TO = (CampoExtra2TO)AbstractTO;
                        campoExtra2AssociadosTO.Add(campoExtra2TO);
                    }

                    gvCamposExtra2Associados.DataSource = campoExtra2AssociadosTO;
                    gvCamposExtra2Associados.ClearSelection();

                    // This overwrites the shared capacity boxes with the second extra-field
                    // figures.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaCamposExtra2, balancaTO);
                    limiteDadosNegocio.Dispose();

                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    // Empty lists clear both grids when there is no scale.
                    gvCamposExtra2Disponiveis.DataSource = new List<CampoExtra2TO>();
                    gvCamposExtra2Associados.DataSource = new List<CampoExtra2TO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        
        //Método para os campos extras 3
        private void MontaAbaCampoExtra3(BalancaTO balancaTO)
        {
            // Follows the same sequence for the third extra-field type. Unlike the first two, this
            // version takes two boolean flags on the associated query and uses typed foreach
            // loops.
            try
            {
                if (balancaTO != null)
                {
                    System.ComponentModel.BindingList<CampoExtra3TO> campoExtra3DisponiveisTO = new System.ComponentModel.BindingList<CampoExtra3TO>();
                    System.ComponentModel.BindingList<CampoExtra3TO> campoExtra3AssociadosTO = new System.ComponentModel.BindingList<CampoExtra3TO>();

                    List<AbstractTO> campoExtra3AssociadosAbstratoTO = new List<AbstractTO>();
                    // The business object is created for the logged-in store's code, the same code
                    // given to the LimiteDadosNegocio below.
                    CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                    List<AbstractTO> campoExtra3DisponiveisAbstratoTO = campoExtra3Negocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Campos Extras 3 Disponíveis
                    foreach (CampoExtra3TO campoExtra3TO in campoExtra3DisponiveisAbstratoTO)
                    {
                        // Because the foreach variable is declared as CampoExtra3TO, each
                        // AbstractTO is cast implicitly, so an item of another type still throws
                        // InvalidCastException.
                        campoExtra3DisponiveisTO.Add(campoExtra3TO);
                    }

                    gvCamposExtra3Disponiveis.DataSource = campoExtra3DisponiveisTO;
                    gvCamposExtra3Disponiveis.ClearSelection();

                    //Campos Extras 3 Associados
                    campoExtra3AssociadosAbstratoTO = campoExtra3Negocio.ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);

                    // Every associated item is added to the BindingList in the order the query
                    // returned it.
                    foreach (CampoExtra3TO campoExtra3TO in campoExtra3AssociadosAbstratoTO)
                    {
                        campoExtra3AssociadosTO.Add(campoExtra3TO);
                    }

                    gvCamposExtra3Associados.DataSource = campoExtra3AssociadosTO;
                    gvCamposExtra3Associados.ClearSelection();

                    // The capacity is requested for TipoDadoEnum.ConsultaCamposExtra3 and replaces
                    // whatever figures another tab left in the boxes.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaCamposExtra3, balancaTO);
                    limiteDadosNegocio.Dispose();

                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                } 
                else
                {
                    gvCamposExtra3Disponiveis.DataSource = new List<CampoExtra3TO>();
                    gvCamposExtra3Associados.DataSource = new List<CampoExtra3TO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        //Método para os campos extras 4
        private void MontaAbaCampoExtra4(BalancaTO balancaTO)
        {
            // Follows the same sequence for the fourth extra-field type, with the same two-flag
            // associated query as the third.
            try
            {
                if (balancaTO != null)
                {
                    System.ComponentModel.BindingList<CampoExtra4TO> campoExtra4DisponiveisTO = new System.ComponentModel.BindingList<CampoExtra4TO>();
                    System.ComponentModel.BindingList<CampoExtra4TO> campoExtra4AssociadosTO = new System.ComponentModel.BindingList<CampoExtra4TO>();

                    List<AbstractTO> campoExtra4AssociadosAbstratoTO = new List<AbstractTO>();
                    CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(InformacoesMGV.LojaLogada.CodigoInt);

                    List<AbstractTO> campoExtra4DisponiveisAbstratoTO = campoExtra4Negocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Campos Extras 4 Disponíveis
                    foreach (CampoExtra4TO campoExtra4TO in campoExtra4DisponiveisAbstratoTO)
                    {
                        // The typed foreach casts each available item to CampoExtra4TO. A
                        // mismatched item throws and ends in the catch block.
                        campoExtra4DisponiveisTO.Add(campoExtra4TO);
                    }

                    gvCamposExtra4Disponiveis.DataSource = campoExtra4DisponiveisTO;
                    gvCamposExtra4Disponiveis.ClearSelection();

                    //Campos Extras 4 Associados
                    campoExtra4AssociadosAbstratoTO = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);

                    // The associated items are copied into a BindingList so the grid gets change
                    // notifications.
                    foreach (CampoExtra4TO campoExtra4TO in campoExtra4AssociadosAbstratoTO)
                    {
                        campoExtra4AssociadosTO.Add(campoExtra4TO);
                    }

                    gvCamposExtra4Associados.DataSource = campoExtra4AssociadosTO;
                    gvCamposExtra4Associados.ClearSelection();

                    // This fills the shared boxes with the fourth extra-field capacity.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaCamposExtra4, balancaTO);
                    limiteDadosNegocio.Dispose();

                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    gvCamposExtra4Disponiveis.DataSource = new List<CampoExtra4TO>();
                    gvCamposExtra4Associados.DataSource = new List<CampoExtra4TO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Rebinds only the five associated-media grids for a numeric scale code. It leaves the
        /// available-media grid and the capacity boxes alone. It has no try/catch of its own, so a
        /// failure propagates to the caller; in MontaAbaMidia that caller logs it.
        /// </summary>
        private void RecarregaMidiasAssociadas(Int32 codigoBalanca)
        {
            // The using block disposes the business object even if one of the five queries throws
            // partway through.
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // This unfiltered query feeds the grid that lists every associated media item,
                // whatever its type.
                List<MidiaTO> midiasBalancaTO = midiaNegocio.ConsultaMidiasAssociadasBalanca(codigoBalanca);
                gvMidiasAssociadas.DataSource = midiasBalancaTO;
                gvMidiasAssociadas.ClearSelection();
                
                //***********************************************
                //Para Produtos - Vídeos e Imagens
                List<MidiaTO> midiasBalancaTOVideosEImagens = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.Imagem, TipoMidiaEnum.Video });
                // This grid receives only the associated media whose type is Imagem or Video,
                // because both types are passed in one filter list.
                gvMidiasAssociadasVideosEImagens.DataSource = midiasBalancaTOVideosEImagens;
                gvMidiasAssociadasVideosEImagens.ClearSelection();
                //*********************************************

                //***********************************************
                //Para Produtos - Imagens Promocionais
                List<MidiaTO> midiasBalancaTOImagensPromocionais = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagemPromocional });
                // Each of the remaining three queries passes a single-type list, so each grid
                // shows just one media type.
                gvMidiasAssociadasImagensPromocionais.DataSource = midiasBalancaTOImagensPromocionais;
                gvMidiasAssociadasImagensPromocionais.ClearSelection();
                //*********************************************

                //***********************************************
                //Para Produtos - Imagens Promocionais AA
                List<MidiaTO> midiasBalancaTOImagensPromocionaisAA = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagemPromocionalAutoAtendimento});
                // The auto-service promotional images are kept apart from the plain promotional
                // images above by their own enum value.
                gvMidiasAssociadasImagensPromocionaisAA.DataSource = midiasBalancaTOImagensPromocionaisAA;
                gvMidiasAssociadasImagensPromocionaisAA.ClearSelection();
                //*********************************************

                //***********************************************
                //Para Produtos - Imagens Botão AA
                List<MidiaTO> midiasBalancaTOImagensBotaoAA = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagemBotaoAutoAtendimento });
                // This is the last grid: the images for auto-service buttons.
                gvMidiasAssociadasImagensBotaoAA.DataSource = midiasBalancaTOImagensBotaoAA;
                gvMidiasAssociadasImagensBotaoAA.ClearSelection();
                //*********************************************
            }

        }

        //Método para as Midias
        private void MontaAbaMidia(BalancaTO balancaTO)
        {
            // Builds the media tab. The available media are loaded first, then the associated
            // grids are filled through RecarregaMidiasAssociadas, and then the capacity for
            // TipoDadoEnum.ConsultaMidias is loaded.
            try
            {
                //***********************************************
                //Seleciona a primeira aba de imagens para poder realizar a carga
                tcMidiasAssociadas.SelectedIndex = 0;
                //***********************************************

                if (balancaTO != null)
                {
                    //***********************************************************************************************
                    using (MidiaNegocio midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        //***********************************************
                        //**Conhecer Midias Disponiveis**
                        List<MidiaTO> midiasDisponiveisTO = new List<MidiaTO>();

                        // The list created on the line above is replaced at once by the query
                        // result. The available media do not depend on the scale, only on the
                        // store the business object was created for.
                        midiasDisponiveisTO = midiaNegocio.ConsultaMidiasDisponiveisParaAssociar();

                        // The available grid is bound to the plain List returned by the query,
                        // without a BindingList wrapper.
                        gvMidiasDisponiveis.DataSource = midiasDisponiveisTO;
                        gvMidiasDisponiveis.ClearSelection();
                        //***********************************************
                    }

                    //***********************************************
                    //**Conhecer Midias Associadas**
                    RecarregaMidiasAssociadas(Convert.ToInt32(balancaTO.Codigo));
                    //*********************************************************************************************

                    //***********************************************
                    //Informações de Consumo de Memória
                    CapacidadeTO capacidadeTO = new CapacidadeTO();
                    // Here the using block disposes LimiteDadosNegocio even when the capacity
                    // query throws, and the text boxes are filled inside it.
                    using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // This overwrites the shared capacity boxes with the media figures for
                        // this scale.
                        capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaMidias, balancaTO);

                        txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                        txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                        txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                    }
                    //**********************************************
                }
                else
                {
                    // The available grid, the all-media grid and the per-type media grids are all
                    // rebound to an empty list here.
                    gvMidiasDisponiveis.DataSource = new List<MidiaTO>();
                    gvMidiasAssociadas.DataSource =  new List<MidiaTO>();
                    gvMidiasAssociadasVideosEImagens.DataSource = new List<MidiaTO>();
                    gvMidiasAssociadasImagensPromocionais.DataSource = new List<MidiaTO>();
                    gvMidiasAssociadasImagensPromocionaisAA.DataSource = new List<MidiaTO>();
                    gvMidiasAssociadasImagensBotaoAA.DataSource = new List<MidiaTO>();
                  
                    // The counters are blanked together with the grids, so no capacity from an
                    // earlier scale is left on screen.
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        //Método para as Conservações
        private void MontaAbaConservacoes(BalancaTO balancaTO)
        {
            // Builds the conservation tab with the same steps as the first extra-field tab:
            // available list, associated list from a named query, then the capacity for
            // TipoDadoEnum.ConsultaConservacao.
            try
            {
				if (balancaTO != null)
                {
                    System.ComponentModel.BindingList<ConservacaoTO> conservacaoDisponiveisTO = new System.ComponentModel.BindingList<ConservacaoTO>();
                    System.ComponentModel.BindingList<ConservacaoTO> conservacaoAssociadosTO = new System.ComponentModel.BindingList<ConservacaoTO>();

                    List<AbstractTO> conservacaoAssociadosAbstratoTO = new List<AbstractTO>();
                    // The business object is created for the logged-in store's code.
                    ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    List<AbstractTO> conservacaoDisponiveisAbstratoTO = conservacaoNegocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Conservações Disponíveis
                    foreach (AbstractTO AbstractTO in conservacaoDisponiveisAbstratoTO)
                    {
                        // The explicit cast to ConservacaoTO throws if the query returns another
                        // TO type. The exception is logged by the catch.
                        ConservacaoTO ConservacaoTO = (ConservacaoTO)AbstractTO;
                        conservacaoDisponiveisTO.Add(ConservacaoTO);
                    }

                    gvConservacoesDisponiveis.DataSource = conservacaoDisponiveisTO;
                    gvConservacoesDisponiveis.ClearSelection();

                    //Conservações Associadas
                    conservacaoAssociadosAbstratoTO = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas");

                    // The associated conservation entries come from the query above, which uses
                    // the scale code converted to Int32. A non-numeric code ends in the catch
                    // block.
                    foreach (AbstractTO AbstractTO in conservacaoAssociadosAbstratoTO)
                    {
                        ConservacaoTO ConservacaoTO = (ConservacaoTO)AbstractTO;
                        conservacaoAssociadosTO.Add(ConservacaoTO);
                    }

                    gvConservacoesAssociadas.DataSource = conservacaoAssociadosTO;
                    gvConservacoesAssociadas.ClearSelection();

                    // The capacity for conservation entries replaces the shared box values.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaConservacao, balancaTO);
                    limiteDadosNegocio.Dispose();

                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
				}
                else
                {
                    // Both conservation grids are cleared with empty lists when no scale is given.
                    gvConservacoesDisponiveis.DataSource = new List<ConservacaoTO>();
                    gvConservacoesAssociadas.DataSource = new List<ConservacaoTO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        //Método para as Imagens
        private void MontaAbaImagens(BalancaTO balancaTO)
        {
            // Builds the image tab. Unlike the other builders, it checks that the scale code is
            // non-empty before querying the associated images.
            try
            {
                if (balancaTO != null)
                {
                    System.ComponentModel.BindingList<ImagemTO> imagemDisponiveisTO = new System.ComponentModel.BindingList<ImagemTO>();
                    System.ComponentModel.BindingList<ImagemTO> imagemAssociadosTO = new System.ComponentModel.BindingList<ImagemTO>();

                    List<AbstractTO> imagemAssociadosAbstratoTO = new List<AbstractTO>();
                    ImagemNegocio imagemNegocio = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    // The available images come from the image business object's SelecionaTOs for
                    // the logged-in store.
                    List<AbstractTO> imagemDisponiveisAbstratoTO = imagemNegocio.SelecionaTOs();

                    CapacidadeTO capacidadeTO = new CapacidadeTO();

                    LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                    //Imagens Disponíveis
                    foreach (AbstractTO AbstractTO in imagemDisponiveisAbstratoTO)
                    {
                        // Each available item is cast to ImagemTO. A failed cast ends in the catch
                        // block.
                        ImagemTO imagemTO = (ImagemTO)AbstractTO;
                        imagemDisponiveisTO.Add(imagemTO);
                    }

                    gvImagensDisponiveis.DataSource = imagemDisponiveisTO;
                    gvImagensDisponiveis.ClearSelection();

                    //Imagens Associadas
                    if (balancaTO.Codigo.Length > 0)
                    {
                        // This runs only when Codigo has at least one character, because
                        // Convert.ToInt32 would throw on an empty string. With an empty code the
                        // associated list stays the empty list created earlier, so the grid shows
                        // no rows.
                        imagemAssociadosAbstratoTO = imagemNegocio.ConsultaImagensAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarImagensAssociadas");
                    }

                    // When the guarded query was skipped, this loop finds nothing to copy and the
                    // associated grid is bound to an empty BindingList.
                    foreach (AbstractTO AbstractTO in imagemAssociadosAbstratoTO)
                    {
                        ImagemTO imagemTO = (ImagemTO)AbstractTO;
                        imagemAssociadosTO.Add(imagemTO);
                    }

                    gvImagensAssociadas.DataSource = imagemAssociadosTO;
                    gvImagensAssociadas.ClearSelection();

                    // The capacity is still requested with the full BalancaTO even when the code
                    // was empty, and the shared boxes take its result.
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ConsultaImagens, balancaTO);
                    limiteDadosNegocio.Dispose();

                    txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                }
                else
                {
                    // Both image grids are cleared with empty lists when no scale is given.
                    gvImagensDisponiveis.DataSource = new List<ImagemTO>();
                    gvImagensAssociadas.DataSource = new List<ImagemTO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.NEGOCIO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion Métodos
    }
}

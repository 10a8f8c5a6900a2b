/*
 * Hides the association form's entity tabs whose system features are switched off, and fills the
 * tabs for extra fields 1 to 4, media and conservations for one BalancaTO. Each Monta method has
 * the same shape. With a null BalancaTO it empties its grids and the three capacity text boxes.
 * Otherwise it binds the full list to the "available" grid, binds the items already linked to that
 * BalancaTO to the "associated" grid, and reads the capacity for the tab's TipoDadoEnum from
 * LimiteDadosNegocio. The three capacity boxes are shared by every tab, so they show the figures
 * of whichever Monta method ran last. Failures are logged through LoggerApp and passed to
 * TrataException instead of being rethrown.
 */
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        /// <summary>
        /// Habilita/desabilita abas.
        /// </summary>
        private void HabilitaAbas()
        {
            // Pages are only removed here and never added back, so calling this again after a
            // feature is switched on cannot bring its tab back for this form instance.
            try
            {
                // Each feature check is paired with exactly one tab page of tcEntidades. Every
                // check from here to the end is inside a single try block, so an exception in one
                // check skips all the checks after it and leaves those tabs showing.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra1))
                {
                    this.tcEntidades.TabPages.Remove(this.pCamposExtra1);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra2))
                {
                    this.tcEntidades.TabPages.Remove(this.pCamposExtra2);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra3))
                {
                    this.tcEntidades.TabPages.Remove(this.pCamposExtra3);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CampoExtra4))
                {
                    this.tcEntidades.TabPages.Remove(this.pCamposExtra4);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Midias))
                {
                    this.tcEntidades.TabPages.Remove(this.pMidias);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Tara))
                {
                    this.tcEntidades.TabPages.Remove(this.pTaras);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Conservacao))
                {
                    this.tcEntidades.TabPages.Remove(this.pConservacoes);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fracionador))
                {
                    this.tcEntidades.TabPages.Remove(this.pFracionadores);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoExtra))
                {
                    this.tcEntidades.TabPages.Remove(this.pInformacoesExtras);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.InformacaoNutricional))
                {
                    this.tcEntidades.TabPages.Remove(this.pInformacoesNutricionais);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Som))
                {
                    this.tcEntidades.TabPages.Remove(this.pSons);
                }
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Imagem))
                {
                    this.tcEntidades.TabPages.Remove(this.pImagens);
                }
                // The suppliers tab needs both the batch supplier option and the Fornecedor
                // feature. Because of the short-circuit, the feature is not queried when the
                // option is off. EstaMarcadoCadastroFornecedorLote returns false when its lookup
                // fails, so a failed lookup also hides the tab.
                if (!this.EstaMarcadoCadastroFornecedorLote() || !FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.Fornecedor))
                {
                    this.tcEntidades.TabPages.Remove(this.pFornecedores);
                }
                // This check uses FuncionalidadesSistemaEnum rather than CadastrosSistemaEnum.
                // When general activation and inactivation of items is off, the deactivate button
                // is hidden and the inactivation page of tbAtivaInativaItens is removed.
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.AtivaInativaItensGeral))
                {
                    this.btDesativarItem.Visible = false;
                    // Docking to Fill lets the associated items grid take the whole of its
                    // container once the button beside it is hidden.
                    this.gvItensAssociados.Dock = DockStyle.Fill;
                    this.tbAtivaInativaItens.TabPages.Remove(this.tbInativaItens);
                }
            }
            catch (Exception exc)
            {
                // The log entry records the runtime type name, the current method name found
                // through reflection and the current user code, and then the exception is handed
                // to the form's handler.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Verifica Opção Cadastro Fornecedor En Lote, essa opção fica em configuração geral
        /// </summary>
        /// <returns></returns>
        private bool EstaMarcadoCadastroFornecedorLote()
        {
            // Starts at false, so any exception during the lookup makes the method report the
            // option as unmarked after the error has been logged and handled.
            bool retorno = false;
            try
            {
                // A new business object is built for each call and is keyed by the logged-in
                // store's integer code.
                FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                retorno = fornecedorNegocio.VerificaOpcaoCadastroFornecedorLote();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            return retorno;
        }

        /// <summary>
        /// Verifica Opçao Fornecedor Via Arquivo Texto, essa opção fica em configuração geral
        /// </summary>
        /// <returns></returns>
        private bool EstaMarcadoFornecedorViaArquivoTexto()
        {
            // Follows the same pattern as the batch option check, but reads the text-file supplier
            // option. A failure also yields false.
            bool retorno = false;
            try
            {
                FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                retorno = fornecedorNegocio.VerificaOpcaoViaArquivoTexto();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            return retorno;
        }

        /// <summary>
        /// Monta aba campo extra 1.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaCampoExtra1(BalancaTO balancaTO)
        {
            try
            {
                // A null BalancaTO means nothing is selected, which sends control to the else
                // branch that clears the tab.
                if (balancaTO != null)
                {
                    // BindingList collections are used for the two grids that show real data,
                    // while the else branch clears the grids with plain empty Lists.
                    BindingList<CampoExtra1TO> camposDisponiveis = new BindingList<CampoExtra1TO>();
                    BindingList<CampoExtra1TO> camposAssociados = new BindingList<CampoExtra1TO>();
                    List<AbstractTO> camposExibirGrid = new List<AbstractTO>();
                    CampoExtra1Negocio campoExtra1Negocio = new CampoExtra1Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // SelecionaTOs returns the base AbstractTO type. Each element is cast to
                    // CampoExtra1TO below, so an element of any other type throws
                    // InvalidCastException, which the catch block handles.
                    List<AbstractTO> listaCamposExtra1 = campoExtra1Negocio.SelecionaTOs();
                    CapacidadeTO capacidade = new CapacidadeTO();

                    foreach (var item in listaCamposExtra1)
                    {
                        CampoExtra1TO auxCampoExtra1TO = (CampoExtra1TO)item;
                        camposDisponiveis.Add(auxCampoExtra1TO);
                    }

                    // The selection is cleared right after binding so that no row starts out
                    // selected in the new list.
                    this.gvCamposExtra1Disponiveis.DataSource = camposDisponiveis;
                    this.gvCamposExtra1Disponiveis.ClearSelection();

                    // The available grid is already rebound before this query runs. If the query
                    // or the Convert.ToInt32 of Codigo fails, the form is left with the new
                    // available list, the previous associated list and the previous capacity
                    // figures.
                    List<AbstractTO> listaAssociadoIn = campoExtra1Negocio.ConsultaCamposExtras1AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra1Associados");
                    foreach (var item in listaAssociadoIn)
                    {
                        CampoExtra1TO auxCampoExtra4AssociadoTO = (CampoExtra1TO)item;
                        camposAssociados.Add(auxCampoExtra4AssociadoTO);
                    }
                    this.gvCamposExtra1Associados.DataSource = camposAssociados;
                    this.gvCamposExtra1Associados.ClearSelection();

                    // The using block disposes the limits object as soon as the capacity for
                    // TipoDadoEnum.CampoExtra1 has been read for this BalancaTO.
                    using (LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        capacidade = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra1, balancaTO);
                    }
                    // These three text boxes are shared by every tab in this form, so they are
                    // overwritten with the extra field 1 figures.
                    txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                }
                else
                {
                    // Binding new empty lists clears both grids and discards any association lists
                    // that were shown for an earlier selection.
                    this.gvCamposExtra1Disponiveis.DataSource = new List<CampoExtra1TO>();
                    this.gvCamposExtra1Associados.DataSource = new List<CampoExtra1TO>();
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and handled here and is not rethrown, so the caller
                // continues as if the tab had been built.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Monta aba campo extra 2.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaCampoExtra2(BalancaTO balancaTO)
        {
            try
            {
                // Works the same way as the extra field 1 tab, but uses the CampoExtra2 types, the
                // CampoExtra2 query name and TipoDadoEnum.CampoExtra2 for capacity.
                if (balancaTO != null)
                {
                    BindingList<CampoExtra2TO> camposDisponiveis = new BindingList<CampoExtra2TO>();
                    BindingList<CampoExtra2TO> camposAssociados = new BindingList<CampoExtra2TO>();
                    List<AbstractTO> camposExibirGrid = new List<AbstractTO>();
                    CampoExtra2Negocio campoExtra2Negocio = new CampoExtra2Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> listaCamposExtra2 = campoExtra2Negocio.SelecionaTOs();
                    CapacidadeTO capacidade = new CapacidadeTO();

                    // Each AbstractTO is cast explicitly, so an element that is not a
                    // CampoExtra2TO ends the build in the catch block while the grids still hold
                    // their earlier data.
                    foreach (var item in listaCamposExtra2)
                    {
                        CampoExtra2TO auxCampoExtra2TO = (CampoExtra2TO)item;
                        camposDisponiveis.Add(auxCampoExtra2TO);
                    }

                    this.gvCamposExtra2Disponiveis.DataSource = camposDisponiveis;
                    this.gvCamposExtra2Disponiveis.ClearSelection();

                    // The available grid is bound before this query runs, so a failure here leaves
                    // the associated grid and the capacity boxes showing the previous data.
                    List<AbstractTO> listaAssociadoIn = campoExtra2Negocio.ConsultaCamposExtras2AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarCamposExtra2Associados");
                    foreach (var item in listaAssociadoIn)
                    {
                        CampoExtra2TO auxCampoExtra2AssociadoTO = (CampoExtra2TO)item;
                        camposAssociados.Add(auxCampoExtra2AssociadoTO);
                    }
                    this.gvCamposExtra2Associados.DataSource = camposAssociados;
                    this.gvCamposExtra2Associados.ClearSelection();

                    using (LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        capacidade = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra2, balancaTO);
                    }
                    // These values overwrite the shared capacity boxes with the extra field 2
                    // limits.
                    txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                }
                else
                {
                    // With no BalancaTO, both grids are emptied and the shared capacity boxes are
                    // blanked.
                    this.gvCamposExtra2Disponiveis.DataSource = new List<CampoExtra2TO>();
                    this.gvCamposExtra2Associados.DataSource = new List<CampoExtra2TO>();
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Monta aba campo extra 3.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaCampoExtra3(BalancaTO balancaTO)
        {
            try
            {
                // Builds the tab the same way as extra fields 1 and 2, except that the associated
                // items come from a query overload that takes two boolean flags instead of a query
                // name.
                if (balancaTO != null)
                {
                    BindingList<CampoExtra3TO> camposDisponiveis = new BindingList<CampoExtra3TO>();
                    BindingList<CampoExtra3TO> camposAssociados = new BindingList<CampoExtra3TO>();
                    List<AbstractTO> camposExibirGrid = new List<AbstractTO>();
                    CampoExtra3Negocio campoExtra3Negocio = new CampoExtra3Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> listaCamposExtra3 = campoExtra3Negocio.SelecionaTOs();
                    CapacidadeTO capacidade = new CapacidadeTO();

                    // A foreach variable of type CampoExtra3TO casts each AbstractTO implicitly,
                    // so a mismatched element still throws and is handled by the catch block.
                    foreach (CampoExtra3TO item in listaCamposExtra3)
                    {
                        camposDisponiveis.Add(item);
                    }

                    this.gvCamposExtra3Disponiveis.DataSource = camposDisponiveis;
                    this.gvCamposExtra3Disponiveis.ClearSelection();

                    // Both flags are passed as false, and the result is enumerated as
                    // CampoExtra3TO in the same way as the available list.
                    var listaAssociadoIn = campoExtra3Negocio.ConsultaCamposExtras3AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
                    foreach (CampoExtra3TO item in listaAssociadoIn)
                    {
                        camposAssociados.Add(item);
                    }
                    this.gvCamposExtra3Associados.DataSource = camposAssociados;
                    this.gvCamposExtra3Associados.ClearSelection();

                    using (LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // Reads the capacity for TipoDadoEnum.CampoExtra3, and the using block
                        // disposes the limits object straight afterwards.
                        capacidade = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra3, balancaTO);
                    }
                    txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                }
                else
                {
                    // Clears both grids and the shared capacity boxes when no BalancaTO is
                    // selected.
                    this.gvCamposExtra3Disponiveis.DataSource = new List<CampoExtra3TO>();
                    this.gvCamposExtra3Associados.DataSource = new List<CampoExtra3TO>();
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Monta aba campo extra 4.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaCampoExtra4(BalancaTO balancaTO)
        {
            try
            {
                // Mirrors the extra field 3 tab exactly, but uses the CampoExtra4 business object,
                // its own grids and TipoDadoEnum.CampoExtra4.
                if (balancaTO != null)
                {
                    BindingList<CampoExtra4TO> camposDisponiveis = new BindingList<CampoExtra4TO>();
                    BindingList<CampoExtra4TO> camposAssociados = new BindingList<CampoExtra4TO>();
                    List<AbstractTO> camposExibirGrid = new List<AbstractTO>();
                    CampoExtra4Negocio campoExtra4Negocio = new CampoExtra4Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                    List<AbstractTO> listaCamposExtra4 = campoExtra4Negocio.SelecionaTOs();
                    CapacidadeTO capacidade = new CapacidadeTO();

                    // Each element is cast to CampoExtra4TO through the typed loop variable, and a
                    // wrong type is handled by the catch block below.
                    foreach (CampoExtra4TO item in listaCamposExtra4)
                    {
                        camposDisponiveis.Add(item);
                    }

                    this.gvCamposExtra4Disponiveis.DataSource = camposDisponiveis;
                    this.gvCamposExtra4Disponiveis.ClearSelection();

                    // Uses the same two-flag overload as extra field 3, with both flags false.
                    var listaAssociadoIn = campoExtra4Negocio.ConsultaCamposExtras4AssociadosBalanca(Convert.ToInt32(balancaTO.Codigo), false, false);
                    foreach (CampoExtra4TO item in listaAssociadoIn)
                    {
                        camposAssociados.Add(item);
                    }
                    this.gvCamposExtra4Associados.DataSource = camposAssociados;
                    this.gvCamposExtra4Associados.ClearSelection();

                    using (LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        capacidade = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.CampoExtra4, balancaTO);
                    }
                    // These values overwrite the shared capacity boxes with the extra field 4
                    // figures.
                    txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                }
                else
                {
                    this.gvCamposExtra4Disponiveis.DataSource = new List<CampoExtra4TO>();
                    this.gvCamposExtra4Associados.DataSource = new List<CampoExtra4TO>();
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Recarrega dados mídia associados.
        /// </summary>
        /// <param name="codigoBalanca"></param>
        private void RecarregaMidiasAssociadas(int codigoBalanca)
        {
            // This method has no try/catch of its own, so a failure in any of the five queries
            // reaches the caller. When it is called from MontaAbaMidia, that catch block logs the
            // error and hands it on, leaving the later grids unchanged.
            using (MidiaNegocio midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                // The first grid receives every media item linked to the given code, with no
                // filter by type.
                List<MidiaTO> listaMidiasAssociada = midiaNegocio.ConsultaMidiasAssociadasBalanca(codigoBalanca);
                this.gvMidiasAssociadas.DataSource = listaMidiasAssociada;
                this.gvMidiasAssociadas.ClearSelection();

                // Images and videos are requested together in one call and share one grid.
                List<MidiaTO> listaMidiaPorTipo = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.Imagem, TipoMidiaEnum.Video });
                this.gvMidiasAssociadasVideosEImagens.DataSource = listaMidiaPorTipo;
                this.gvMidiasAssociadasVideosEImagens.ClearSelection();

                // Each remaining grid gets its own single-type query: promotional images here, and
                // then the AA promotional images and the AA button images.
                List<MidiaTO> midiasAssociadasImagensPromocionaisDP = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagensPromocionais });
                this.gvMidiasAssociadasImagensPromocionais.DataSource = midiasAssociadasImagensPromocionaisDP;
                this.gvMidiasAssociadasImagensPromocionais.ClearSelection();

                List<MidiaTO> midiasAssociadasImagensPromocionaisAA = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagensPromocionaisAA });
                this.gvMidiasAssociadasImagensPromocionaisAA.DataSource = midiasAssociadasImagensPromocionaisAA;
                this.gvMidiasAssociadasImagensPromocionaisAA.ClearSelection();

                List<MidiaTO> midiasAssociadasImagemBotaoAA = midiaNegocio.ConsultaMidiasAssociadasBalancaPorTipoMidia(codigoBalanca, new List<TipoMidiaEnum> { TipoMidiaEnum.ImagemBotaoAA });
                this.gvMidiasAssociadasImagensBotaoAA.DataSource = midiasAssociadasImagemBotaoAA;
                this.gvMidiasAssociadasImagensBotaoAA.ClearSelection();

            }
        }

        /// <summary>
        /// Monta aba mídias.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaMidia(BalancaTO balancaTO)
        {
            try
            {
                // Returns the inner media tab control to its first page before loading, and does
                // so even when no BalancaTO is given.
                this.tcMidiasAssociadas.SelectedIndex = 0;

                if (balancaTO != null)
                {
                    using (MidiaNegocio midiaNegocio = new MidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        List<MidiaTO> listaMidiasDisponiveis = new List<MidiaTO>();
                        // The empty list created on the line above is replaced straight away by
                        // the query result.
                        listaMidiasDisponiveis = midiaNegocio.ConsultaMidiasDisponiveisParaAssociar();
                        this.gvMidiasDisponiveis.DataSource = listaMidiasDisponiveis;
                        this.gvMidiasDisponiveis.ClearSelection();
                    }

                    // Runs after the available grid is bound and opens its own MidiaNegocio. An
                    // error inside it leaves the available grid refreshed while some associated
                    // grids keep their old data.
                    RecarregaMidiasAssociadas(Convert.ToInt32(balancaTO.Codigo));

                    CapacidadeTO capacidade = new CapacidadeTO();
                    using (LimiteDadosNegocio limiteNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // Unlike the other tabs, the capacity boxes are filled inside the using
                        // block, but the result is the same because the CapacidadeTO has already
                        // been returned.
                        capacidade = limiteNegocio.ConsultaCapacidade(TipoDadoEnum.Midia, balancaTO);
                        txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                        txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                        txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                    }
                }
                else
                {
                    // When no scale is chosen, the available grid and every associated grid are
                    // cleared here.
                    this.gvMidiasDisponiveis.DataSource = new List<MidiaTO>();
                    this.gvMidiasAssociadas.DataSource = new List<MidiaTO>();
                    this.gvMidiasAssociadasVideosEImagens.DataSource = new List<MidiaTO>();
                    this.gvMidiasAssociadasImagensPromocionais.DataSource = new List<MidiaTO>();
                    this.gvMidiasAssociadasImagensPromocionaisAA.DataSource = new List<MidiaTO>();
                    this.gvMidiasAssociadasImagensBotaoAA.DataSource = new List<MidiaTO>();

                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

        /// <summary>
        /// Monta aba conservações.
        /// </summary>
        /// <param name="balancaTO"></param>
        private void MontaAbaConservacoes(BalancaTO balancaTO)
        {
            try
            {
                // Follows the same pattern as the extra field 1 and 2 tabs: a null check, the full
                // list, the associated list found through a query name, and then the capacity.
                if (balancaTO != null)
                {
                    BindingList<ConservacaoTO> consevacoesDisponiveis = new BindingList<ConservacaoTO>();
                    BindingList<ConservacaoTO> consevacoesAssociadas = new BindingList<ConservacaoTO>();
                    List<AbstractTO> camposExibirGrid = new List<AbstractTO>();
                    ConservacaoNegocio conservacaoNegocio = new ConservacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    // SelecionaTOs returns AbstractTO items, and each one is cast to ConservacaoTO
                    // before it is added to the available BindingList.
                    List<AbstractTO> listaConservacoes = conservacaoNegocio.SelecionaTOs();
                    CapacidadeTO capacidade = new CapacidadeTO();

                    foreach (var item in listaConservacoes)
                    {
                        ConservacaoTO auxConservacoesTO = (ConservacaoTO)item;
                        consevacoesDisponiveis.Add(auxConservacoesTO);
                    }

                    this.gvConservacoesDisponiveis.DataSource = consevacoesDisponiveis;
                    this.gvConservacoesDisponiveis.ClearSelection();

                    // The BalancaTO code is converted with Convert.ToInt32. If it cannot be
                    // converted, the exception is caught below after the available grid has
                    // already been rebound.
                    List<AbstractTO> listaAssociadoIn = conservacaoNegocio.ConsultaConservacoesAssociadasBalanca(Convert.ToInt32(balancaTO.Codigo), "selecionarConservacoesAssociadas");
                    foreach (var item in listaAssociadoIn)
                    {
                        ConservacaoTO auxConservacaoAssociadoTO = (ConservacaoTO)item;
                        consevacoesAssociadas.Add(auxConservacaoAssociadoTO);

                    }
                    this.gvConservacoesAssociadas.DataSource = consevacoesAssociadas;
                    this.gvConservacoesAssociadas.ClearSelection();

                    using (LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        // Reads the capacity for TipoDadoEnum.Conservacao, which then overwrites
                        // the shared capacity boxes.
                        capacidade = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Conservacao, balancaTO);
                    }
                    txtQuantidadePermitida.Text = capacidade.QtdPermitida.ToString();
                    txtQuantidadeUtilizada.Text = capacidade.QtdUtilizada.ToString();
                    txtEspacoLivre.Text = capacidade.EspacoLivre.ToString();
                }
                else
                {
                    // With no BalancaTO, both conservation grids are emptied and the shared
                    // capacity boxes are blanked.
                    this.gvConservacoesDisponiveis.DataSource = new List<ConservacaoTO>();
                    this.gvConservacoesAssociadas.DataSource = new List<ConservacaoTO>();
                    txtQuantidadePermitida.Text = String.Empty;
                    txtQuantidadeUtilizada.Text = String.Empty;
                    txtEspacoLivre.Text = String.Empty;
                }
            }
            catch (Exception exc)
            {
                // Errors are logged with the method name found through reflection and handed to
                // TrataException, and the exception is not rethrown.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, exc, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(exc);
            }
        }

    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frAssociarDesassociarDadosManualmente
    {
        #region Métodos

        #region MontaAbaInformacoesEtc

        /// <summary>
        /// Monta as informações dos controles do form de acordo com a aba correspondente a entidade referente
        /// </summary>
        /// <param name="tcEntidades"></param>
        private void MontaLabelPadrao(TabControl tcEntidades)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            if (tcEntidades.SelectedTab == pItens)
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

            if (tcEntidades.SelectedTab == pSons || tcEntidades.SelectedTab == pImagens)
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19055");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19069");
                lbEspacoLivre.Text = traducao.TraduzTag("19070");
            }
            else if (tcEntidades.SelectedTab == pCamposExtra1 || tcEntidades.SelectedTab == pCamposExtra2 || tcEntidades.SelectedTab == pCamposExtra3 || tcEntidades.SelectedTab == pCamposExtra4 || tcEntidades.SelectedTab == pMidias || tcEntidades.SelectedTab == pConservacoes || tcEntidades.SelectedTab == pFracionadores)
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19072");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19071");
                lbEspacoLivre.Text = traducao.TraduzTag("19073");
            }
            else
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19011");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19010");
                lbEspacoLivre.Text = traducao.TraduzTag("19009");
            }
        }

        private void MontaLabelPorCapacidadeTO(CapacidadeTO capacidadeTO, TabControl tcEntidades)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            if (capacidadeTO.FormaCalculo == FormaCalculoEnum.UTILIZADA_ITEM)
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19011");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19010");
                lbEspacoLivre.Text = traducao.TraduzTag("19009");
            }
            else if (capacidadeTO.FormaCalculo == FormaCalculoEnum.UTILIZADA_ITEM_EAN13_NILO ||
                capacidadeTO.FormaCalculo == FormaCalculoEnum.UTILIZADA_ITEM_INFORMACAO_NUTRICIONAL)
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19072");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19071");
                lbEspacoLivre.Text = traducao.TraduzTag("19073");
            }
            else if (capacidadeTO.FormaCalculo == FormaCalculoEnum.UTILIZADA_ITEM_MIDIA)
            {
                lbQuantidadeUtilizada.Text = traducao.TraduzTag("19055");
                lbQuantidadePermitida.Text = traducao.TraduzTag("19069");
                lbEspacoLivre.Text = traducao.TraduzTag("19070");
            }
            else
            {
                MontaLabelPadrao(tcEntidades);
            }
        }

        /// <summary>
        /// Carrega as informações conforme aba correente selecionada
        /// </summary>
        private void CarregaInformacoesAba()
        {
            if (this.pAbaCorrente == pCamposExtra1)
            {
                MontaAbaCampoExtra1(FBalancaTO);
            }
            else if (this.pAbaCorrente == pCamposExtra2)
            {
                MontaAbaCampoExtra2(FBalancaTO);
            }
            else if (this.pAbaCorrente == pCamposExtra3)
            {
                MontaAbaCampoExtra3(FBalancaTO);
            }
            else if (this.pAbaCorrente == pCamposExtra4)
            {
                MontaAbaCampoExtra4(FBalancaTO);
            }
            else if (this.pAbaCorrente == pMidias)
            {
                MontaAbaMidia(FBalancaTO);
            }
            else if (this.pAbaCorrente == pConservacoes)
            {
                MontaAbaConservacoes(FBalancaTO);
            }
            else if (this.pAbaCorrente == pFornecedores)
            {
                MontaAbaFornecedores(FBalancaTO);
            }
            else if (this.pAbaCorrente == pFracionadores)
            {
                MontaAbaFracionadores(FBalancaTO);
            }
            else if (this.pAbaCorrente == pImagens)
            {
                MontaAbaImagens(FBalancaTO);
            }
            else if (this.pAbaCorrente == pInformacoesExtras)
            {
                MontaAbaInformacoesExtras(FBalancaTO);
            }
            else if (this.pAbaCorrente == pInformacoesNutricionais)
            {
                MontaAbaInformacoesNutricionais(FBalancaTO);
            }
            else if (this.pAbaCorrente == pItens)
            {
                MontaAbaItens(FBalancaTO);
            }
            else if (this.pAbaCorrente == pSons)
            {
                MontaAbaSom(FBalancaTO);
            }
            else if (this.pAbaCorrente == pTaras)
            {
                MontaAbaTaras(FBalancaTO);
            }
        }
        #endregion

        #region RecuperaDados

        /// <summary>
        /// Recupera os TOs selecionados no DataGridView para a associação.
        /// </summary>
        /// <param name="grid">O DataGridView com o qual é efetuada a associação.</param>
        /// <returns>Os TOs selecionados no DataGridView para a associação.</returns>
        private List<AbstractTO> RecuperaDadosAAssociar(DataGridView grid)
        {
            return this.RecuperaLinhasSelecionadas(grid);
        }

        /// <summary>
        /// Recupera os TOs selecionados no DataGridView para a desassociação.
        /// </summary>
        /// <param name="grid">O DataGridView com o qual é efetuada a desassociação.</param>
        /// <returns>Os TOs selecionados no DataGridView para a desassociação.</returns>
        private List<AbstractTO> RecuperaDadosADesassociar(DataGridView grid)
        {
            return this.RecuperaLinhasSelecionadas(grid);
        }

        /// <summary>
        /// Método responsável por recuperar os registros que estão selecionados no grid informado
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private List<AbstractTO> RecuperaLinhasSelecionadas(DataGridView grid)
        {
            List<AbstractTO> listaDadosDesassociar = new List<AbstractTO>();
            try
            {
                for (int i = grid.SelectedRows.Count - 1; i >= 0; i--)
                {
                    listaDadosDesassociar.Add((AbstractTO)grid.SelectedRows[i].DataBoundItem);
                }

                if (grid.Name == this.gvDepartamentos.Name)
                {
                    using (var itemNegocio = new Alnolor.MGV7.Negocio.Persistencia.ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        List<AbstractTO> listaItens = new List<AbstractTO>();
                        foreach (DepartamentoTO departamentoTO in listaDadosDesassociar)
                        {
                            itemNegocio.CodDepartamento = Convert.ToInt32(departamentoTO.Codigo);
                            listaItens.AddRange(itemNegocio.SelecionaTOsPorDepartamento());
                        }
                        return listaItens;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
                if (grid.Name == this.gvDepartamentos.Name)
                {
                    listaDadosDesassociar.Clear();
                }
            }
            return listaDadosDesassociar;
        }

        #endregion
        #endregion

        #region Eventos

        private void gvImagensDisponiveis_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.TraduzDescricaoPosicionamentoImagem(this.gvImagensDisponiveis, this.FImagensDisponiveisCodigoPosicionamento.Name);
        }

        private void gvImagensAssociadas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.TraduzDescricaoPosicionamentoImagem(this.gvImagensAssociadas, this.FImagensAssociadasPosicionamento.Name);
        }

        private void frAssociarDesassociarDadosManualmente_Load(object sender, EventArgs e)
        {
            this.backgroundWorker.RunWorkerAsync();
            this.btnMoverAbaixoImagem.Enabled = !modoConsulta;
            this.btnMoverAbaixoVideo.Enabled = !modoConsulta;
            this.btnMoverAcimaImagem.Enabled = !modoConsulta;
            this.btnMoverAcimaVideo.Enabled = !modoConsulta;
            this.btDesativarItem.Enabled = !modoConsulta;
            this.btAtivarItem.Enabled = !modoConsulta;
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var imagemEtiquetaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ImagemEtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            imagemEtiquetaNegocio.RecarregaImagensEtiquetas();
        }

        private void btnFiltarItem_Click(object sender, EventArgs e)
        {
            EfetuaConsulta(true);
        }

        private void rbVisualizarItensDisponiveisDepartamento_Click(object sender, EventArgs e)
        {
            EfetuaConsulta(true);
            MontaVisualizacaoItensDisponiveis();
        }
        
        private void MoverAcima(DataGridView grid)
        {
            if (grid.Rows.Count > 1)
            {
                if (grid.SelectedRows.Count == 1 && grid.SelectedRows[0].Index != 0)
                {
                    using (var balancaMidiaNegocio = new Alnolor.MGV7.Negocio.Persistencia.BalancaMidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        int codigoBalancaMidiaSelecionada = (grid.SelectedRows[0].DataBoundItem as MidiaTO).CodigoBalMidia;
                        int indexGridSelecionado = grid.SelectedRows[0].Index;
                        int codigoBalancaMidiaOutroRegistro = (grid.Rows[(indexGridSelecionado - 1)].DataBoundItem as MidiaTO).CodigoBalMidia;

                        //realiza o swap das ordens das mídias
                        balancaMidiaNegocio.TrocarOrdem(codigoBalancaMidiaSelecionada, codigoBalancaMidiaOutroRegistro);

                        //recarrega os grids
                        int codigoBalanca = Convert.ToInt32(RecuperaCodigoBalancaSelecionada());
                        RecarregaMidiasAssociadas(codigoBalanca);
                        ReposicionaGridMidia(codigoBalancaMidiaSelecionada, grid);
                    }
                }
            }
        }

        private void MoverAbaixo(DataGridView grid)
        {
            if (grid.Rows.Count > 1)
            {
                if (grid.SelectedRows.Count == 1 && grid.SelectedRows[0].Index != grid.Rows.Count - 1)
                {
                    using (var balancaMidiaNegocio = new Alnolor.MGV7.Negocio.Persistencia.BalancaMidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        int codigoBalancaMidiaSelecionada = (grid.SelectedRows[0].DataBoundItem as MidiaTO).CodigoBalMidia;
                        int indexGridSelecionado = grid.SelectedRows[0].Index;
                        int codigoBalancaMidiaOutroRegistro = (grid.Rows[(indexGridSelecionado + 1)].DataBoundItem as MidiaTO).CodigoBalMidia;

                        //realiza o swap das ordens das mídias
                        balancaMidiaNegocio.TrocarOrdem(codigoBalancaMidiaSelecionada, codigoBalancaMidiaOutroRegistro);

                        //recarrega os grids
                        int codigoBalanca = Convert.ToInt32(RecuperaCodigoBalancaSelecionada());
                        RecarregaMidiasAssociadas(codigoBalanca);
                        ReposicionaGridMidia(codigoBalancaMidiaSelecionada, grid);
                    }
                }
            }
        }
        
        /// <summary>
        /// Selecione o registro referente ao codigoBalancaMidia do grid informado
        /// </summary>
        /// <param name="codigoBalancaMidia"></param>
        /// <param name="grid"></param>
        private void ReposicionaGridMidia(int codigoBalancaMidia, DataGridView grid)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if ((grid.Rows[i].DataBoundItem as MidiaTO).CodigoBalMidia == codigoBalancaMidia)
                {
                    grid.Rows[i].Selected = true;
                    break;
                }
            }
        }

        private void tcMidiasAssociadas_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.gvMidiasAssociadas.ClearSelection();
            this.gvMidiasAssociadasVideosEImagens.ClearSelection();
            this.gvMidiasAssociadasImagensPromocionais.ClearSelection();
            this.gvMidiasAssociadasImagensPromocionaisAA.ClearSelection();
            this.gvMidiasAssociadasImagensBotaoAA.ClearSelection();
        }

        private void btnMoverAcimaImagem_Click(object sender, EventArgs e)
        {
            this.MoverAcima(gvMidiasAssociadasImagensPromocionais);
        }

        private void btnMoverAcimaVideo_Click(object sender, EventArgs e)
        {
            this.MoverAcima(gvMidiasAssociadasVideosEImagens);
        }

        private void btnMoverAbaixoVideo_Click(object sender, EventArgs e)
        {
            this.MoverAbaixo(gvMidiasAssociadasVideosEImagens);
        }

        private void btnMoverAbaixoImagem_Click(object sender, EventArgs e)
        {
            this.MoverAbaixo(gvMidiasAssociadasImagensPromocionais);
        }

        private void btDesativarItem_Click(object sender, EventArgs e)
        {
            try
            {
                var itensDesassociados = this.gvItensAssociados.DataSource as IEnumerable<ItemTO>;

                if (itensDesassociados != null && itensDesassociados.Any())
                {

                    using (var itemDesativado = new Alnolor.MGV7.Negocio.Persistencia.BalancaItemDesativadoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        foreach (DataGridViewRow selectedRows in gvItensAssociados.SelectedRows)
                        {
                            int balancaId;
                            int itemId;
                            if (int.TryParse(RecuperaCodigoBalancaSelecionada(), out balancaId) && int.TryParse(selectedRows.Cells[0].Value.ToString(), out itemId))
                            {
                                itemDesativado.DesativaItem(balancaId, new int[] { itemId });                                
                                AtualizaNumeroCargaPrograma(balancaId);
                                AlteraEstadoDaAssociacao(balancaId, itemId);
                            }
                        }
                    }
                    this.EfetuaConsulta(true);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btAtivarItem_Click(object sender, EventArgs e)
        {
            try
            {
                var itensDesassociados = this.gvItensInativos.DataSource as IEnumerable<ItemTO>;

                if (itensDesassociados != null && itensDesassociados.Any())
                {

                    using (var itemDesativado = new Alnolor.MGV7.Negocio.Persistencia.BalancaItemDesativadoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    {
                        foreach (DataGridViewRow selectedRows in gvItensInativos.SelectedRows)
                        {
                            int balancaId;
                            int itemId;
                            if (int.TryParse(RecuperaCodigoBalancaSelecionada(), out balancaId) && int.TryParse(selectedRows.Cells[0].Value.ToString(), out itemId))
                            {
                                itemDesativado.AtivaItem(balancaId, itemId);
                                AtualizaNumeroCargaPrograma(balancaId);
                                AlteraEstadoDaAssociacao(balancaId, itemId);
                            }
                        }
                    }
                    this.EfetuaConsulta(true);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void AlteraEstadoDaAssociacao(int balancaId, int itemId)
        {            
            using (var itemBalancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.ItemBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                var itemBalanca = itemBalancaNegocio.ConsultaPorCodItemCodBalanca(itemId, balancaId);
                if (itemBalanca != null)
                {
                    itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Alterado, int.Parse(itemBalanca.Codigo));
                }
            }
        }

        private void AtualizaNumeroCargaPrograma(int balancaId)
        {            
            using (var balancaNegocio = new Alnolor.MGV7.Negocio.Persistencia.BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                balancaNegocio.AtualizaNumeroCargaPrograma(balancaId);
            }
        }

        private void btnMoveAcimaImagemPromoAA_Click(object sender, EventArgs e)
        {
            MoverAcima(gvMidiasAssociadasImagensPromocionaisAA);
        }

        private void btnMoveAbaixoImagemPromoAA_Click(object sender, EventArgs e)
        {
            MoverAbaixo(gvMidiasAssociadasImagensPromocionaisAA);
        }

        private void gvMidiasAssociadasImagensPromocionaisAA_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnMoveAcimaImagemBotaoAA_Click(object sender, EventArgs e)
        {
            MoverAcima(gvMidiasAssociadasImagensBotaoAA);
        }

        private void btnMoveAbaixoImagemBotaoAA_Click(object sender, EventArgs e)
        {
            MoverAbaixo(gvMidiasAssociadasImagensBotaoAA);
        }

        private void tsImagemBotaoIniciaOperacao_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void pBotoes_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

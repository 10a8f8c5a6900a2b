/*
 * A form part that lets the user attach records to, and detach them from, the scale held in
 * FBalancaTO, and manage that scale's media order and item activation. The tab in pAbaCorrente
 * decides which builder fills the screen. Selected grid rows become TO lists, and a department
 * selection is expanded into that department's items. Media reordering swaps a row with its
 * neighbour through the business layer, reloads the grid and reselects the moved row. Activating
 * or deactivating items bumps the scale's program load number, flags the item-scale link as
 * altered, then reruns the query.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Exceptions;
using Alnolor.MGV6.Comuns;
using Alnolor.Componentes.Logger;
using System.Linq;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
  public partial class frAssociarDesassociarDadosManualmente : Base.frManutencaoEspecifico
  {
    /// <summary>
    /// Scale record passed unchanged to every tab builder in CarregaInformacoesAba.
    /// </summary>
    private BalancaTO FBalancaTO;
    /// <summary>
    /// Compared by reference against each TabPage field to choose which tab's data to build.
    /// </summary>
    private TabPage pAbaCorrente;
    private TabPage pItens;
    private DataGridView gvDepartamentos;
    private DataGridView gvItensAssociados;
    private TabPage pInformacoesExtras;
    private TabPage pInformacoesNutricionais;
    private TabPage pImagens;
    private DataGridView gvImagensAssociadas;
    private DataGridView gvImagensDisponiveis;
    private TabPage pSons;
    private TabPage pFornecedores;
    private TabPage pTaras;
    private TabPage pFracionadores;
    private TabPage pCamposExtra1;
    private TabPage pCamposExtra2;
    private TabPage pConservacoes;
    private DataGridViewTextBoxColumn FImagensAssociadasPosicionamento;
    private DataGridViewTextBoxColumn FImagensDisponiveisCodigoPosicionamento;
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private TabPage pCamposExtra3;
    private TabPage pCamposExtra4;
    private TabPage pMidias;
    private DataGridView gvMidiasAssociadas;
    private DataGridView gvMidiasAssociadasVideosEImagens;
    private Button btnMoverAbaixoVideo;
    private Button btnMoverAcimaVideo;
    private DataGridView gvMidiasAssociadasImagensPromocionais;
    private Button btnMoverAbaixoImagem;
    private Button btnMoverAcimaImagem;
    private Button btDesativarItem;
    private Button btAtivarItem;
    private DataGridView gvItensInativos;
    private DataGridView gvMidiasAssociadasImagensPromocionaisAA;
    private DataGridView gvMidiasAssociadasImagensBotaoAA;

    /// <summary>
    /// When true, the load handler disables the reorder and activate/deactivate buttons, so the
    /// form can only be viewed.
    /// </summary>
    private bool modoConsulta;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Picks the builder by reference equality on pAbaCorrente. If it matches none of the fourteen
    /// tab fields, including when it is null, nothing is loaded.
    /// </summary>
    private void CarregaInformacoesAba()
    {
      if (pAbaCorrente == pCamposExtra1)
      {
        MontaAbaCampoExtra1(FBalancaTO);
      }
      else if (pAbaCorrente == pCamposExtra2)
      {
        MontaAbaCampoExtra2(FBalancaTO);
      }
      else if (pAbaCorrente == pCamposExtra3)
      {
        MontaAbaCampoExtra3(FBalancaTO);
      }
      else if (pAbaCorrente == pCamposExtra4)
      {
        MontaAbaCampoExtra4(FBalancaTO);
      }
      else if (pAbaCorrente == pMidias)
      {
        MontaAbaMidia(FBalancaTO);
      }
      else if (pAbaCorrente == pConservacoes)
      {
        MontaAbaConservacoes(FBalancaTO);
      }
      else if (pAbaCorrente == pFornecedores)
      {
        MontaAbaFornecedores(FBalancaTO);
      }
      else if (pAbaCorrente == pFracionadores)
      {
        MontaAbaFracionadores(FBalancaTO);
      }
      else if (pAbaCorrente == pImagens)
      {
        MontaAbaImagens(FBalancaTO);
      }
      else if (pAbaCorrente == pInformacoesExtras)
      {
        MontaAbaInformacoesExtras(FBalancaTO);
      }
      else if (pAbaCorrente == pInformacoesNutricionais)
      {
        MontaAbaInformacoesNutricionais(FBalancaTO);
      }
      else if (pAbaCorrente == pItens)
      {
        MontaAbaItens(FBalancaTO);
      }
      else if (pAbaCorrente == pSons)
      {
        MontaAbaSom(FBalancaTO);
      }
      else if (pAbaCorrente == pTaras)
      {
        MontaAbaTaras(FBalancaTO);
      }
    }

    /// <summary>
    /// Same routine as RecuperaDadosADesassociar; the two differ only in name.
    /// </summary>
    private List<AbstractTO> RecuperaDadosAAssociar(DataGridView grid)
    {
      return RecuperaLinhasSelecionadas(grid);
    }

    private List<AbstractTO> RecuperaDadosADesassociar(DataGridView grid)
    {
      return RecuperaLinhasSelecionadas(grid);
    }

    /// <summary>
    /// Returns the bound TOs of the grid's selected rows. For the department grid it returns the
    /// items of the selected departments instead of the departments.
    /// </summary>
    private List<AbstractTO> RecuperaLinhasSelecionadas(DataGridView grid)
    {
      List<AbstractTO> _registrosSelecionados = new List<AbstractTO>();

      try
      {
        // Walks SelectedRows backwards, so the list holds rows in the reverse of that collection's
        // order.
        for (int i = grid.SelectedRows.Count - 1; i >= 0; i--)
        {
          // Each DataBoundItem must be an AbstractTO; any other bound type throws here and goes to
          // the catch below.
          _registrosSelecionados.Add((AbstractTO) grid.SelectedRows[i].DataBoundItem);
        }

        // Grids are matched by Name, not by reference.
        if (grid.Name == gvDepartamentos.Name)
        {
          using (
            ItemNegocio _itemNegocio =
              new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt))
          {
            List<AbstractTO> _itensSelecionados = new List<AbstractTO>();

            // Each selected record is cast to DepartamentoTO. Items are appended department by
            // department, so selecting departments 3 and 7 yields all items of 3 followed by all
            // of 7.
            foreach (DepartamentoTO _to in _registrosSelecionados)
            {
              // SelecionaTOsPorDepartamento reads the department from this property, so it must be
              // set before each call.
              _itemNegocio.CodDepartamento = Convert.ToInt32(_to.Codigo);
              _itensSelecionados.AddRange(_itemNegocio.SelecionaTOsPorDepartamento());
            }

            return _itensSelecionados;
          }
        }
      }
      catch (Exception ex)
      {
        // After logging and handling the error, execution falls through and returns whatever was
        // gathered before the failure.
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                          InformacoesMGV.CodigoUsuarioCorrente, null);

        TrataException(ex);
      }

      return _registrosSelecionados;
    }

    /// <summary>
    /// Runs after each rebind, so the positioning column is translated again whenever the data
    /// source changes.
    /// </summary>
    private void gvImagensDisponiveis_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      TraduzDescricaoPosicionamentoImagem(gvImagensDisponiveis, FImagensDisponiveisCodigoPosicionamento.Name);
    }

    private void gvImagensAssociadas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
    {
      TraduzDescricaoPosicionamentoImagem(gvImagensAssociadas, FImagensAssociadasPosicionamento.Name);
    }

    /// <summary>
    /// Starts the background image reload first, then sets the editing buttons from modoConsulta.
    /// </summary>
    private void frAssociarDesassociarDadosManualmente_Load(object sender, EventArgs e)
    {
      backgroundWorker.RunWorkerAsync();
      btnMoverAbaixoImagem.Enabled = !modoConsulta;
      btnMoverAbaixoVideo.Enabled = !modoConsulta;
      btnMoverAcimaImagem.Enabled = !modoConsulta;
      btnMoverAcimaVideo.Enabled = !modoConsulta;
      btDesativarItem.Enabled = !modoConsulta;
      btAtivarItem.Enabled = !modoConsulta;
    }

    /// <summary>
    /// Runs on a worker thread and touches no controls; it only asks the business layer to reload
    /// label images for the logged store.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      ImagemEtiquetaNegocio _imagemEtiquetaNegocio = new ImagemEtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
      _imagemEtiquetaNegocio.RecarregaImagensEtiquetas();
    }

    private void btnFiltarItem_Click(object sender, EventArgs e)
    {
      EfetuaConsulta(true);
    }

    /// <summary>
    /// The query runs first so the available-items view is built from fresh results.
    /// </summary>
    private void rbVisualizarItensDisponiveisDepartamento_Click(object sender, EventArgs e)
    {
      EfetuaConsulta(true);
      MontaVisualizacaoItensDisponiveis();
    }

    /// <summary>
    /// Swaps the selected media with the row above. It acts only when the grid has at least two
    /// rows, exactly one row is selected and that row is not the first. Example: selecting index 2
    /// swaps it with index 1, and after the reload the row at index 1 is selected.
    /// </summary>
    private void MoverAcima(DataGridView grid)
    {
      if (grid.Rows.Count > 1
        && grid.SelectedRows.Count == 1
        && grid.SelectedRows[0].Index != 0)
      {
        using (BalancaMidiaNegocio _negocio = new BalancaMidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
        {
          // The media code is read before the reload, because the reload rebinds the rows and the
          // old index no longer identifies the moved media.
          Int32 _codigoBalacaMidiaAlterado = (grid.SelectedRows[0].DataBoundItem as MidiaTO).CodigoBalMidia;
          Int32 _i = grid.SelectedRows[0].Index;
          Int32 _codigoBalacaMidiaPosterior = (grid.Rows[_i - 1].DataBoundItem as MidiaTO).CodigoBalMidia;

          _negocio.TrocarOrdem(_codigoBalacaMidiaAlterado, _codigoBalacaMidiaPosterior);
          // The grid is reloaded for the scale chosen on screen, so the swapped order comes back
          // from storage.
          int codigoBalanca = Convert.ToInt32(RecuperaCodigoBalancaSelecionada());
          RecarregaMidiasAssociadas(codigoBalanca);
          ReposicionaGridMidia(_codigoBalacaMidiaAlterado, grid);
        }
      }
    }

    /// <summary>
    /// Mirror of MoverAcima that swaps with the row below. Example: with 3 rows and index 2
    /// selected, the last-row check fails and nothing happens.
    /// </summary>
    private void MoverAbaixo(DataGridView grid)
    {
      if (grid.Rows.Count > 1
        && grid.SelectedRows.Count == 1
        && grid.SelectedRows[0].Index != grid.Rows.Count - 1)
      {
        using (BalancaMidiaNegocio _negocio = new BalancaMidiaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
        {
          Int32 _codigoBalacaMidiaAlterado = (grid.SelectedRows[0].DataBoundItem as MidiaTO).CodigoBalMidia;
          Int32 _i = grid.SelectedRows[0].Index;
          Int32 _codigoBalacaMidiaPosterior = (grid.Rows[_i + 1].DataBoundItem as MidiaTO).CodigoBalMidia;

          _negocio.TrocarOrdem(_codigoBalacaMidiaAlterado, _codigoBalacaMidiaPosterior);
          int codigoBalanca = Convert.ToInt32(RecuperaCodigoBalancaSelecionada());
          RecarregaMidiasAssociadas(codigoBalanca);
          ReposicionaGridMidia(_codigoBalacaMidiaAlterado, grid);
        }
      }
    }

    /// <summary>
    /// Selects only the first row whose media code matches. If no row matches, the selection is
    /// left as it is.
    /// </summary>
    private void ReposicionaGridMidia(int codigoBalmidia, DataGridView grid)
    {
      for (int i = 0; i < grid.Rows.Count; i++)
      {
        if ((grid.Rows[i].DataBoundItem as MidiaTO).CodigoBalMidia == codigoBalmidia)
        {
          grid.Rows[i].Selected = true;
          break;
        }
      }
    }

    /// <summary>
    /// Switching media sub-tabs clears every media grid's selection. A move button then needs a
    /// fresh single selection in the visible grid.
    /// </summary>
    private void tcMidiasAssociadas_SelectedIndexChanged(object sender, EventArgs e)
    {
      gvMidiasAssociadas.ClearSelection();
      gvMidiasAssociadasVideosEImagens.ClearSelection();
      gvMidiasAssociadasImagensPromocionais.ClearSelection();
      gvMidiasAssociadasImagensPromocionaisAA.ClearSelection();
      gvMidiasAssociadasImagensBotaoAA.ClearSelection();
    }

    /// <summary>
    /// Each move button is tied to one media grid. All of them share MoverAcima and MoverAbaixo.
    /// </summary>
    private void btnMoverAcimaImagem_Click(object sender, EventArgs e)
    {
      MoverAcima(gvMidiasAssociadasImagensPromocionais);
    }

    private void btnMoverAcimaVideo_Click(object sender, EventArgs e)
    {
      MoverAcima(gvMidiasAssociadasVideosEImagens);
    }

    private void btnMoverAbaixoVideo_Click(object sender, EventArgs e)
    {
      MoverAbaixo(gvMidiasAssociadasVideosEImagens);
    }

    private void btnMoverAbaixoImagem_Click(object sender, EventArgs e)
    {
      MoverAbaixo(gvMidiasAssociadasImagensPromocionais);
    }

    /// <summary>
    /// Deactivates the selected rows of the associated-items grid. Nothing happens unless its
    /// DataSource is a non-empty IEnumerable&lt;ItemTO&gt;.
    /// </summary>
    private void btDesativarItem_Click(object sender, EventArgs e)
    {
      try
      {
        var itens = gvItensAssociados.DataSource as IEnumerable<ItemTO>;
        if (itens != null && itens.Any())
        {
          using (BalancaItemDesativadoNegocio _negocio = new BalancaItemDesativadoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
          {
            foreach (DataGridViewRow row in gvItensAssociados.SelectedRows)
            {
              int idBalanca;
              int idItem;
              // A row is skipped silently when either the scale code or the first cell's value
              // does not parse as an int. The scale code is re-read for each row.
              if (int.TryParse(RecuperaCodigoBalancaSelecionada(), out idBalanca) &&
                int.TryParse(row.Cells[0].Value.ToString(), out idItem))
              {
                // The business call takes an array, so each item is sent alone inside a
                // one-element array.
                _negocio.DesativaItem(idBalanca, new []{idItem});
                AtualizaNumeroCargaPrograma(idBalanca);
                AlteraEstadoDaAssociacao(idBalanca, idItem);
              }
            }
          }
          // Requeries once, after all rows are processed, to refresh the active and inactive
          // grids.
          EfetuaConsulta(true);
        }
      }
      catch (Exception ex)
      {
        // An exception stops the loop; rows already deactivated stay deactivated, and the requery
        // is skipped.
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
          System.Reflection.MethodInfo.GetCurrentMethod().Name,
          InformacoesMGV.CodigoUsuarioCorrente, null);
        TrataException(ex);
      }
    }

    /// <summary>
    /// Mirror of btDesativarItem for the inactive-items grid, calling AtivaItem with a single item
    /// id.
    /// </summary>
    private void btAtivarItem_Click(object sender, EventArgs e)
    {
      try
      {
        var itens = gvItensInativos.DataSource as IEnumerable<ItemTO>;
        if (itens != null && itens.Any())
        {
          using (BalancaItemDesativadoNegocio _negocio = new BalancaItemDesativadoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
          {
            foreach (DataGridViewRow row in gvItensInativos.SelectedRows)
            {
              int idBalanca;
              int idItem;
              if (int.TryParse(RecuperaCodigoBalancaSelecionada(), out idBalanca) &&
                int.TryParse(row.Cells[0].Value.ToString(), out idItem))
              {
                _negocio.AtivaItem(idBalanca, idItem);
                AtualizaNumeroCargaPrograma(idBalanca);
                AlteraEstadoDaAssociacao(idBalanca, idItem);
              }
            }
          }
          EfetuaConsulta(true);
        }
      }
      catch (Exception ex)
      {
        LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
          System.Reflection.MethodInfo.GetCurrentMethod().Name,
          InformacoesMGV.CodigoUsuarioCorrente, null);
        TrataException(ex);
      }
    }

    /// <summary>
    /// Looks up the item-scale link with item first and scale second. If a link exists, its Codigo
    /// is parsed as an int and its state is set to Alterado; if none exists, nothing changes.
    /// </summary>
    private void AlteraEstadoDaAssociacao(int balancaId, int itemId)
    {
      using (ItemBalancaNegocio _negocio = new ItemBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
      {
        var itemBalancaTo = _negocio.ConsultaPorCodItemCodBalanca(itemId, balancaId);
        if (itemBalancaTo != null)
          _negocio.AtualizaEstado(EstadoItemBalancaEnum.Alterado, int.Parse(itemBalancaTo.Codigo));
      }
    }

    /// <summary>
    /// Opens its own business object per call, so the loops above open one for each processed row.
    /// </summary>
    private void AtualizaNumeroCargaPrograma(int balancaId)
    {
      using (BalancaNegocio _negocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
      {
        _negocio.AtualizaNumeroCargaPrograma(balancaId);
      }
    }

    /// <summary>
    /// The promotional AA grid reuses the shared move routines and their same single-selection
    /// rules.
    /// </summary>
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

    /// <summary>
    /// The button AA grid also reuses the shared move routines.
    /// </summary>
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

    private void pBotoes_Paint(object sender, PaintEventArgs e)
    {

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit dispose; the base class is always
      // called afterwards.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

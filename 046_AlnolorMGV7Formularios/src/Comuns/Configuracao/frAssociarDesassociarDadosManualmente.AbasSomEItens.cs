/*
 * Loads and manages the sound and item tabs of a form that associates data with a selected scale,
 * along with the validation, tab switching and association buttons shared by all tabs. MontaAbaSom
 * and MontaAbaItens query the business classes, bind the results to grids and fill the capacity
 * boxes, or bind empty lists and blank the boxes when no scale is given. After each binding,
 * DataBindingComplete handlers overwrite display cells with translated sound types, department
 * names and cleaned item descriptions. Tab changes go through SelecionaAba, which updates
 * pAbaCorrente. That field is the key into FAbaGridDisponiveis, FAbaGridAssociados and
 * FAbaEntidade, which tell validation and the buttons which grids and entity to use. Reordering
 * playback swaps the Ordem values of two adjacent rows and saves both records.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comunicacao;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {
        #region ABA SOM
        /// <summary>
        /// Switches the sound sub-tab to the associated page before anything else, even when
        /// balancaTO is null. With a scale it builds three lists: every sound of the logged store,
        /// the sounds associated with the scale, and the promotional-type associations that feed
        /// the playback-order grid. Without a scale every grid gets an empty list of its own type,
        /// so later casts of DataSource still succeed.
        /// </summary>
        private void MontaAbaSom(BalancaTO balancaTO)
        {
            tcSons.SelectedTab = pSonsAssociados;

            if (balancaTO != null)
            {
                SomNegocio somNegocio = new SomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                BindingList<SomTO> listaSonsDisponives = new BindingList<SomTO>();
                BindingList<BalancaSomTO> listaSonsAssociadosGeral = new BindingList<BalancaSomTO>();
                BindingList<BalancaSomTO> listaSonsAssociadosOrdemReproducao = new BindingList<BalancaSomTO>();

                foreach (SomTO som in somNegocio.SelecionaTOs())
                {
                    listaSonsDisponives.Add(som);
                }
                // The scale code goes through ToString and Convert.ToInt32, so a code whose text
                // is not an integer throws here.
                foreach (BalancaSomTO som in somNegocio.ConsultaSonsAssociadosBalanca(Convert.ToInt32(balancaTO.Codigo.ToString())))
                {
                    listaSonsAssociadosGeral.Add(som);
                }
                // Only this list backs the playback-order grid, and its row order is what
                // MoveLinhaNoGrid rearranges.
                foreach (BalancaSomTO som in somNegocio.ConsultaSonsAssociadosBalancaTipoPromocional(Convert.ToInt32(balancaTO.Codigo.ToString())))
                {
                    listaSonsAssociadosOrdemReproducao.Add(som);
                }

                gvSonsDisponiveis.DataSource = listaSonsDisponives;
                gvSonsAssociados.DataSource = listaSonsAssociadosGeral;
                gvSonsAssociadosOrdemReproducao.DataSource = listaSonsAssociadosOrdemReproducao;
                // Selections are cleared after binding so no row starts selected; the validation
                // in CamposObrigatoriosPreenchidos relies on an explicit user selection.
                gvSonsDisponiveis.ClearSelection();
                gvSonsAssociados.ClearSelection();
                gvSonsAssociadosOrdemReproducao.ClearSelection();

                // The placeholder CapacidadeTO is replaced by the query result, and the using
                // block disposes the business object right after the single query.
                CapacidadeTO capacidadeTO = new CapacidadeTO();
                using (LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                    capacidadeTO = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Som, balancaTO);
                txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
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
        /// Runs after every rebind, so the type column shows translated text instead of the raw
        /// Tipo value each time the list changes.
        /// </summary>
        private void gvSonsDisponiveis_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TraduzDescricaoTipoSomTO(gvSonsDisponiveis, FSonsDisponiveisTipo.Name);
        }
        private void gvSonsAssociados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TraduzDescricaoTipoBalancaSomTO(gvSonsAssociados, FSonsAssociadosTipo.Name);
        }
        private void gvSonsAssociadosOrdemReproducao_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TraduzDescricaoTipoBalancaSomTO(gvSonsAssociadosOrdemReproducao, FSonsAssociadosOrdemTipo.Name);
        }
        /// <summary>
        /// For each row, casts the bound item to SomTO and writes the ListaTipoSomTraduzido entry
        /// for its Tipo into the named cell. The grid must therefore be bound to SomTO items.
        /// </summary>
        private void TraduzDescricaoTipoSomTO(DataGridView grid, string nomeCelulaTipo)
        {
            String descricaoTipoTraduzida;

            foreach (DataGridViewRow dataGridViewRow in grid.Rows)
            {
                descricaoTipoTraduzida = ListaTipoSomTraduzido[((SomTO)dataGridViewRow.DataBoundItem).Tipo];
                dataGridViewRow.Cells[nomeCelulaTipo].Value = descricaoTipoTraduzida;
            }
        }
        /// <summary>
        /// Same lookup as TraduzDescricaoTipoSomTO but for BalancaSomTO rows; it serves both
        /// associated grids, each with its own type column name.
        /// </summary>
        private void TraduzDescricaoTipoBalancaSomTO(DataGridView grid, string nomeCelulaTipo)
        {
            String descricaoTipoTraduzida;

            foreach (DataGridViewRow dataGridViewRow in grid.Rows)
            {
                descricaoTipoTraduzida = ListaTipoSomTraduzido[((BalancaSomTO)dataGridViewRow.DataBoundItem).Tipo];
                dataGridViewRow.Cells[nomeCelulaTipo].Value = descricaoTipoTraduzida;
            }
        }
        private void btnOrdemRepAcima_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(true);
            }
            catch (Exception ex)
            {
                // Errors are logged with the form type, this handler's name and the current user,
                // then passed to TrataException instead of escaping the event; the other handlers
                // follow the same pattern.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        private void btnOrdemRepAbaixo_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Performs the swap in the grid through the ref overload, then saves both swapped records,
        /// each with its own AtualizaDados and Salva pair. When no swap happens, both refs stay
        /// null and nothing is saved.
        /// </summary>
        private void MoveLinhaNoGrid(Boolean paraCima)
        {
            BalancaSomTO somAux1 = null;
            BalancaSomTO somAux2 = null;
            BalancaSomNegocio balanSomaNegocio = new BalancaSomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            
            MoveLinhaNoGrid(paraCima, ref somAux1, ref somAux2);
            if (somAux1 != null && somAux2 != null)
            {
                balanSomaNegocio.AtualizaDados(somAux1);
                balanSomaNegocio.Salva();

                balanSomaNegocio.AtualizaDados(somAux2);
                balanSomaNegocio.Salva();
            }
        }
        /// <summary>
        /// Acts on the first selected row only and on the playback-order grid only. Moving up from
        /// index 0, or down from the last index, leaves linhaParaMover at -1, so the list and the
        /// refs are left untouched. Example: rows A(Ordem 1), B(Ordem 2), C(Ordem 3) with B
        /// selected and moved up gives linhaSelecionado 1 and linhaParaMover 0. A receives Ordem 2,
        /// B receives Ordem 1, the list becomes B, A, C, and the selection moves to index 0.
        /// </summary>
        private void MoveLinhaNoGrid(Boolean paraCima, ref BalancaSomTO somAux1, ref BalancaSomTO somAux2)
        {
            int linhaSelecionado, linhaParaMover, ordem;
            // The cast relies on MontaAbaSom always binding a BindingList<BalancaSomTO> to this
            // grid, in both of its branches.
            BindingList<BalancaSomTO> listaSoms = (BindingList<BalancaSomTO>)gvSonsAssociadosOrdemReproducao.DataSource;

            if (gvSonsAssociadosOrdemReproducao.SelectedRows.Count > 0)
            {
                //seleciona a linha
                linhaSelecionado = gvSonsAssociadosOrdemReproducao.SelectedRows[0].Index;
                linhaParaMover = -1;

                //define a linha que será mexida
                if (paraCima && linhaSelecionado > 0) {
                    linhaParaMover = linhaSelecionado - 1;
                } else if (!paraCima && linhaSelecionado < listaSoms.Count - 1) {
                    linhaParaMover = linhaSelecionado + 1;                    
                }

                if (linhaParaMover != -1)
                {
                    somAux1 = listaSoms[linhaSelecionado];
                    // The neighbour's Ordem is saved before somAux2.Ordem is overwritten;
                    // reversing these steps would give both records the same value.
                    ordem = listaSoms[linhaParaMover].Ordem;
                    somAux2 = listaSoms[linhaParaMover];
                    somAux2.Ordem= listaSoms[linhaSelecionado].Ordem;
                    somAux1.Ordem = ordem;
                    // Writing the items back through the BindingList indexer swaps their positions
                    // and notifies the bound grid, so the displayed order matches the new Ordem
                    // values.
                    listaSoms[linhaSelecionado] = somAux2;
                    listaSoms[linhaParaMover] = somAux1;

                    // The selection follows the moved item, so repeated clicks keep moving the
                    // same sound.
                    gvSonsAssociadosOrdemReproducao.Rows[linhaSelecionado].Selected = false;
                    gvSonsAssociadosOrdemReproducao.Rows[linhaParaMover].Selected = true;
                }
            }
        }
        /// <summary>
        /// Clicking the sound sub-tabs clears the selection in both associated grids. A
        /// dissociation then needs a fresh choice on the visible page.
        /// </summary>
        private void tcSons_Click(object sender, EventArgs e)
        {
            try
            {
                gvSonsAssociados.ClearSelection();
                gvSonsAssociadosOrdemReproducao.ClearSelection();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion

        #region ABA ITENS
        /// <summary>
        /// Fills the item tab for the given scale, or empties its four grids and four text boxes
        /// when balancaTO is null. The available side shows either departments or items, depending
        /// on rbVisualizarItensDisponiveisDepartamento.
        /// </summary>
        private void MontaAbaItens(BalancaTO balancaTO)
        {
            if (balancaTO != null)
            {
                ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> itensAssociadosBalanca;
                List<AbstractTO> itensAssociadosInativosBalanca = new List<AbstractTO>();
                BindingList<ItemTO> listaItensAssociados = new BindingList<ItemTO>();
                BindingList<ItemTO> listaItensDisponiveis;

                BindingList<ItemTO> listaItensInativos = new BindingList<ItemTO>();

                // For the Lis, Prix, PrixProducao, Izix and PrixProducaoBalanca scale types,
                // associated items are queried by scale type alone and the inactive list stays
                // empty. For other types, both associated and inactive items are queried by scale
                // code.
                if (balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.Lis || balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.Prix
                                                                         || balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.PrixProducao || balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.Izix
                                                                         || balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.PrixProducaoBalanca)
                {
                    itensAssociadosBalanca = itemNegocio.ConsultaItensAssociadosBalancaMGVIII((TipoBalancaEnum)balancaTO.CodTipoBalanca);
                }
                else
                {
                    itensAssociadosBalanca = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo.ToString()), "itensAssociadosBalanca", false);
                    itensAssociadosInativosBalanca = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo.ToString()), "itensAssociadosEInativosBalanca", false);
                }

                // foreach with an explicit ItemTO type casts each AbstractTO, so a result element
                // of another type throws InvalidCastException.
                foreach (ItemTO itemAssociado in itensAssociadosBalanca)
                {
                    listaItensAssociados.Add(itemAssociado);
                }

                foreach (ItemTO item in itensAssociadosInativosBalanca)
                {
                    listaItensInativos.Add(item);
                }

                if (rbVisualizarItensDisponiveisDepartamento.Checked)
                {
                    DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    BindingList<DepartamentoTO> listaDepartamentosDisponiveis = new BindingList<DepartamentoTO>();

                    // Index 0 is the "all" entry that PreencheFiltroAbaItem inserts, so it lists
                    // every department; any other index lists only the selected department.
                    if (cbDeptoItem.SelectedIndex == 0)
                    {
                        foreach (DepartamentoTO departamento in departamentoNegocio.SelecionaTOs())
                        {
                            listaDepartamentosDisponiveis.Add(departamento);
                        }
                    }
                    else {
                        listaDepartamentosDisponiveis.Add((cbDeptoItem.SelectedItem as DepartamentoTO));
                    }
                  
                    gvDepartamentos.DataSource = listaDepartamentosDisponiveis;
                    gvDepartamentos.ClearSelection();
                }
                else
                {
                    // departId stays 0 for the "all" entry. Otherwise it is the selected
                    // department code, passed with the filter text and the not-associated option
                    // to the available-items query.
                    int departId = 0;

                    if (cbDeptoItem.SelectedIndex > 0)
                    {
                        departId = Convert.ToInt32((cbDeptoItem.SelectedItem as DepartamentoTO).Codigo);
                    }

                    listaItensDisponiveis = new BindingList<ItemTO>(itemNegocio.ConsultaItensNaoAssociadosBalanca(departId, txtFiltroItem.Text, rbItensNaoAssociados.Checked, balancaTO.Codigo));

                    gvItensDisponiveis.DataSource = listaItensDisponiveis;
                    gvItensDisponiveis.ClearSelection();
                }

                gvItensAssociados.DataSource = listaItensAssociados;
                gvItensAssociados.ClearSelection();

                // The inactive grid uses only its designer columns and fixed row heights, so
                // ItemTO properties do not turn into extra columns.
                gvItensInativos.AutoGenerateColumns = false;
                gvItensInativos.DataSource = listaItensInativos;
                gvItensInativos.ClearSelection();
                gvItensInativos.AllowUserToResizeRows = false;

                // The same business object answers two queries. ItensBalanca fills the three
                // shared capacity boxes, and the Codigos query contributes only its used quantity,
                // shown in txtCodigosEspeciais.
                CapacidadeTO capacidadeTO = new CapacidadeTO();
                LimiteDadosNegocio LimiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                capacidadeTO = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ItensBalanca, balancaTO);
                txtQuantidadePermitida.Text = capacidadeTO.QtdPermitida.ToString();
                txtQuantidadeUtilizada.Text = capacidadeTO.QtdUtilizada.ToString();
                txtEspacoLivre.Text = capacidadeTO.EspacoLivre.ToString();
                capacidadeTO = LimiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.Codigos, balancaTO);
                LimiteDadosNegocio.Dispose();
                txtCodigosEspeciais.Text = capacidadeTO.QtdUtilizada.ToString();
            }
            else
            {
                // Without a scale, each grid gets an empty list and every text box is blanked,
                // including the special-codes box that only this tab fills.
                gvItensDisponiveis.DataSource = new BindingList<ItemTO>();
                gvItensAssociados.DataSource = new BindingList<ItemTO>();
                gvDepartamentos.DataSource = new BindingList<DepartamentoTO>();
                gvItensInativos.DataSource = new BindingList<ItemTO>();
                txtQuantidadePermitida.Text = string.Empty;
                txtQuantidadeUtilizada.Text = string.Empty;
                txtEspacoLivre.Text = string.Empty;
                txtCodigosEspeciais.Text = string.Empty;
                
            }
        }
        /// <summary>
        /// After each binding, the department and description columns are filled from the bound
        /// ItemTO, because the raw values are a department code and an encoded description.
        /// </summary>
        private void gvItensDisponiveis_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DefineDescricaoDepartamento(gvItensDisponiveis, FItensDisponiveisDepartamento.Name);
            AjustaDescricaoItem(gvItensDisponiveis, FItensDisponiveisDescricao.Name);
        }
        private void gvItensAssociados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DefineDescricaoDepartamento(gvItensAssociados, FItensAssociadosDepartamento.Name);
            AjustaDescricaoItem(gvItensAssociados, FItensAssociadosDescricao.Name);
        }

        /// <summary>
        /// Takes the grid from sender rather than from a field, so it works for whichever grid the
        /// handler is attached to.
        /// </summary>
        private void gvItensAssociadosDesativados_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dataGrid = sender as DataGridView;
            DefineDescricaoDepartamento(dataGrid, FItensAssociadosInativoDepartamento.Name);
            AjustaDescricaoItem(dataGrid, FItensAssociadosInativoDescricao.Name);
        }
        /// <summary>
        /// Keeps a per-call dictionary so each distinct CodDepartamento is fetched only once. For
        /// example, 50 rows spread over 3 departments make 3 SelecionaPorCodigo calls. The cache is
        /// rebuilt on every call, so renamed departments show up after the next rebind.
        /// </summary>
        private void DefineDescricaoDepartamento(DataGridView grid, string nomeCelulaTipo)
        {
            int departamento;
            DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<int, DepartamentoTO> departamentos = new Dictionary<int, DepartamentoTO>();

            foreach (DataGridViewRow dataGridViewRow in grid.Rows)
            {
                departamento = ((ItemTO)dataGridViewRow.DataBoundItem).CodDepartamento;
                if (!departamentos.ContainsKey(departamento))
                {
                    departamentos.Add(departamento, departamentoNegocio.SelecionaPorCodigo(departamento));
                }
                dataGridViewRow.Cells[nomeCelulaTipo].Value = departamentos[departamento].Descricao;
            }
        }
        /// <summary>
        /// Item descriptions store a "$#$" separator, which is shown as a space; for example
        /// "ABC$#$DEF" is displayed as "ABC DEF". A null Descricao would throw here.
        /// </summary>
        private void AjustaDescricaoItem(DataGridView grid, string nomeCelulaTipo)
        {
            string descricaoItem;

            foreach (DataGridViewRow dataGridViewRow in grid.Rows)
            {
                descricaoItem = ((ItemTO)dataGridViewRow.DataBoundItem).Descricao.Replace("$#$", " ");
                dataGridViewRow.Cells[nomeCelulaTipo].Value = descricaoItem;
            }
        }
        private void rbVisualizarItensDisponiveis_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows either the department grid or the item grid with its filter controls, and places
        /// the filter button at a fixed left position for each layout. The grid that ends up
        /// visible is registered under pItens in FAbaGridDisponiveis. That is what makes validation
        /// and the association button read the selection from the grid the user sees.
        /// </summary>
        private void MontaVisualizacaoItensDisponiveis()
        {
            gvDepartamentos.Visible = !rbVisualizarItensDisponiveisItens.Checked;
            lbDepartamentos.Visible = !rbVisualizarItensDisponiveisItens.Checked;
            gvDepartamentos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gvDepartamentos.RowTemplate.Height = 15;

            gvItensDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gvItensDisponiveis.RowTemplate.Height = 15;

            gvItensDisponiveis.Visible = rbVisualizarItensDisponiveisItens.Checked;
            lbItensDisponiveis.Visible = rbVisualizarItensDisponiveisItens.Checked;
            lblFiltroItens.Visible = rbVisualizarItensDisponiveisItens.Checked;
            txtFiltroItem.Visible = rbVisualizarItensDisponiveisItens.Checked;
            gbOpcaoItem.Visible = rbVisualizarItensDisponiveisItens.Checked;

            if(rbVisualizarItensDisponiveisItens.Checked)            
                btnFiltarItem.Left = 765;
            else
                btnFiltarItem.Left = 264;


            if (gvItensDisponiveis.Visible)
            {
                FAbaGridDisponiveis[pItens] = gvItensDisponiveis;
            }
            else
            {
                FAbaGridDisponiveis[pItens] = gvDepartamentos;
            }
        }
        #endregion

        #region CONTROLES
        /// <summary>
        /// Any selection change may satisfy a pending validation, so the error markers are
        /// rechecked.
        /// </summary>
        private void gv_SelectionChanged(object sender, EventArgs e)
        {
            LimpaErroProvider();
        }
        /// <summary>
        /// Clears the markers on the scale combo and on both grids of the current tab, then runs
        /// every check. Several markers can therefore appear at once. Association needs a scale and
        /// a selected available row; dissociation needs a scale and a selected associated row.
        /// Returns false if any check fails.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos(bool associacao)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            bool retorno = true;
            FProvedorErros.SetError(cbBalanca, string.Empty);
            FProvedorErros.SetError(FAbaGridDisponiveis[pAbaCorrente], string.Empty);
            FProvedorErros.SetError(FAbaGridAssociados[pAbaCorrente], string.Empty);

            if (FBalancaTO == null)
            {
                string mensagem = traducaoAlnolor.TraduzTag(19501);
                FProvedorErros.SetError(cbBalanca, mensagem);
                retorno = false;
            }

            if (associacao && FAbaGridDisponiveis[pAbaCorrente].SelectedRows.Count == 0)
            {
                string mensagem = traducaoAlnolor.TraduzTag(19502);
                FProvedorErros.SetError(FAbaGridDisponiveis[pAbaCorrente], mensagem);
                retorno = false;
            }

            if (!associacao && FAbaGridAssociados[pAbaCorrente].SelectedRows.Count == 0)
            {
                string mensagem = traducaoAlnolor.TraduzTag(19502);
                FProvedorErros.SetError(FAbaGridAssociados[pAbaCorrente], mensagem);
                retorno = false;

                // When a dissociation has no selection on the sound or media tab, the general
                // associated sub-page is brought forward, so the marked grid is the one on screen.
                if (pAbaCorrente == pSons)
                {
                    tcSons.SelectedTab = pSonsAssociados;
                }
                else if (pAbaCorrente == pMidias) {
                    tcMidiasAssociadas.SelectedIndex = (int)TipoAssociacao.Geral;
                }
            }

            return retorno;
        }
        /// <summary>
        /// The combo's error is cleared only once a scale is selected. A grid's error is cleared
        /// when pAbaCorrente is not the visible tab, or when that grid has a selection. A marker
        /// therefore stays while the condition it flags still holds. The null check covers calls
        /// made before SelecionaAba first sets pAbaCorrente.
        /// </summary>
        private void LimpaErroProvider()
        {
            try
            {
                
                if (cbBalanca != null && cbBalanca.SelectedItem != null)
                {
                    FProvedorErros.SetError(cbBalanca, string.Empty);
                }
                if (pAbaCorrente != null && (pAbaCorrente != tcEntidades.SelectedTab || (FAbaGridDisponiveis[pAbaCorrente].SelectedRows.Count > 0)))
                {
                    FProvedorErros.SetError(FAbaGridDisponiveis[pAbaCorrente], string.Empty);
                }
                if (pAbaCorrente != null && (pAbaCorrente != tcEntidades.SelectedTab || (FAbaGridAssociados[pAbaCorrente].SelectedRows.Count > 0)))
                {
                    FProvedorErros.SetError(FAbaGridAssociados[pAbaCorrente], string.Empty);
                }                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        private void tcEntidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelecionaAba();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Loads departments for the store or head office and inserts at index 0 a translated,
        /// upper-cased entry with an empty Codigo. MontaAbaItens treats that entry as "all
        /// departments". The filter text and the not-associated option are reset along with it.
        /// </summary>
        private void PreencheFiltroAbaItem()
        {
            List<AbstractTO> listaDepartamentos = new DepartamentoNegocio(InformacoesMGV.CodigoLojaOuMatriz()).SelecionaTOs();
            DepartamentoTO departamento = new DepartamentoTO();
            departamento.Codigo = string.Empty;
            departamento.Descricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(114012).ToUpper();
            listaDepartamentos.Insert(0, departamento);

            // Elements are copied into a List<DepartamentoTO> so the combo binds to the typed
            // DescricaoCombo and Codigo members; a non-DepartamentoTO element would throw in the
            // cast.
            List<DepartamentoTO> departamentoTO = new List<DepartamentoTO>();
            foreach (DepartamentoTO dpto in listaDepartamentos)
            {
                departamentoTO.Add(dpto);
            }
            cbDeptoItem.DataSource = departamentoTO;
            cbDeptoItem.DisplayMember = "DescricaoCombo";
            cbDeptoItem.ValueMember = "Codigo";
            cbDeptoItem.SelectedIndex = 0;
            txtFiltroItem.Clear();
            rbItensNaoAssociados.Checked = true;
        }
        /// <summary>
        /// The order of steps matters here. LimpaErroProvider and the scale-list refresh run while
        /// pAbaCorrente still names the previous tab. This lets the old tab's markers be cleared,
        /// and lets the list be rebuilt with false when leaving the sound tab or with true when
        /// entering it. Only after that does pAbaCorrente move to the new tab, before the view,
        /// labels and data are rebuilt.
        /// </summary>
        private void SelecionaAba()
        {
            try
            {
                // The wait cursor is set and the form repainted before the slow loading starts;
                // finally restores the default cursor even if loading fails.
                Cursor.Current = Cursors.WaitCursor;
                this.Refresh();

                LimpaErroProvider();
                if (tcEntidades.SelectedTab == pSons)
                {
                    PreencheListaBalanca(true);
                }
                else if (pAbaCorrente == pSons)
                {
                    PreencheListaBalanca(false);
                }
                pAbaCorrente = tcEntidades.SelectedTab;
                MontaVisualizacaoItensDisponiveis();
                MontaLabels();
                CarregaInformacoesAba();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Validates for association, collects the selected rows of the current tab's available
        /// grid, and opens frAssociaDesassociaBalanca in association mode with the tab's entity and
        /// scale. The tab reloads unless the dialog returns Abort, and EfetuaConsulta(true) runs
        /// after the dialog closes in either case. Failed validation shows message 998 instead.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                Form frmAssociacaoTroca;
                List<AbstractTO> dadosAssociar = new List<AbstractTO>();

                if (CamposObrigatoriosPreenchidos(true))
                {
                    dadosAssociar = RecuperaDadosAAssociar(FAbaGridDisponiveis[pAbaCorrente]);
                    using (frmAssociacaoTroca = new frAssociaDesassociaBalanca(true, dadosAssociar, FAbaEntidade[pAbaCorrente], FBalancaTO))
                    {
                        if (frmAssociacaoTroca.ShowDialog() != DialogResult.Abort)
                        {
                            CarregaInformacoesAba();
                        }                        
                    }      
                    EfetuaConsulta(true);

                }
                else
                {
                    MostraMensagem(998);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        /// <summary>
        /// Dissociation counterpart of btnSalvar_Click: it reads the current tab's associated grid
        /// and opens the dialog with false. The dialog is shown only when the form is not already
        /// disposed, and in that case EfetuaConsulta(true) runs after the dialog closes.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                if (CamposObrigatoriosPreenchidos(false))
                {
                    Form frmAssociacaoTroca;
                    List<AbstractTO> dadosADesassociar = RecuperaDadosADesassociar(FAbaGridAssociados[pAbaCorrente]);

                    frmAssociacaoTroca = new frAssociaDesassociaBalanca(false, dadosADesassociar, FAbaEntidade[pAbaCorrente], FBalancaTO);
                    using (frmAssociacaoTroca)
                    if (!frmAssociacaoTroca.IsDisposed)
                    {
                        if (frmAssociacaoTroca.ShowDialog() != DialogResult.Abort)
                        {
                            CarregaInformacoesAba();
                        }
                        EfetuaConsulta(true);
                    }                  
                }
                else
                {
                    MostraMensagem(998);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.NegocioSistema, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
        #endregion
    }
}

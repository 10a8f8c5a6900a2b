/*
 * Manages the sound playback-order grid and the items tab of the manual associate/dissociate form,
 * along with the validation, error clearing, tab switching, associate and dissociate buttons that
 * all tabs share. Tab selection drives most of it: SelecionaAba stores the selected tab in
 * pAbaCorrente and reloads it, and the dictionaries FAbaGridDisponiveis, FAbaGridAssociados and
 * FAbaEntidade, keyed by that tab, tell validation and the buttons which grids and which entity to
 * use. Reordering swaps the Ordem values of two adjacent BalancaSomTO rows in the bound list and
 * then saves both through BalancaSomNegocio. Event handlers log any exception with LoggerApp and
 * then pass it to TrataException instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Utils;
using Alnolor.MGV6.Negocio.Comandos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.MGV6.Formularios.Base;
using System.ComponentModel;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frAssociarDesassociarDadosManualmente : frManutencaoEspecifico
    {

        #region Ordem de Reprodução de Sons

        /// <summary>
        /// Runs after every rebind of the playback-order grid, so the type column is filled with
        /// text again each time the list is replaced. Without it, that column would show whatever
        /// the binding put there.
        /// </summary>
        private void gvSonsAssociadosOrdemReproducao_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            // This grid is bound to BalancaSomTO objects, so it uses the BalancaSomTO variant and
            // not the SomTO one.
            TraduzDescricaoTipoBalancaSomTO(gvSonsAssociadosOrdemReproducao, FSonsAssociadosOrdemTipo.Name);
        }

        /// <summary>
        /// Replaces each row's type cell with the text that ListaTipoSomTraduzido holds for the
        /// row's SomTO.Tipo. Every row must be bound to a SomTO, or the cast throws. A Tipo with no
        /// entry in the list makes the indexer throw.
        /// </summary>
        private void TraduzDescricaoTipoSomTO(DataGridView grid, string nomeCelulaTipo)
        {
            foreach (DataGridViewRow linha in grid.Rows)
            {
                // The cast fails on a row whose DataBoundItem is not a SomTO, such as a new-row
                // placeholder that has no bound item.
                string tipoTraduzido = ListaTipoSomTraduzido[((SomTO)linha.DataBoundItem).Tipo];
                linha.Cells[nomeCelulaTipo].Value = tipoTraduzido;
            }
        }

        /// <summary>
        /// Same as TraduzDescricaoTipoSomTO, but each row must be bound to a BalancaSomTO, which is
        /// what the playback-order grid holds.
        /// </summary>
        private void TraduzDescricaoTipoBalancaSomTO(DataGridView grid, string nomeCelulaTipo)
        {
            foreach (DataGridViewRow linha in grid.Rows)
            {
                string tipoTraduzido = ListaTipoSomTraduzido[((BalancaSomTO)linha.DataBoundItem).Tipo];
                linha.Cells[nomeCelulaTipo].Value = tipoTraduzido;
            }
        }

        /// <summary>
        /// Moves the selected sound one place earlier in the playback order. Any failure in the
        /// swap or in saving is logged and shown, not thrown.
        /// </summary>
        private void btnOrdemRepAcima_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Moves the selected sound one place later in the playback order, with the same error
        /// handling as the up button.
        /// </summary>
        private void btnOrdemRepAbaixo_Click(object sender, EventArgs e)
        {
            try
            {
                MoveLinhaNoGrid(false);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Swaps the selected row with its neighbour in the grid, then saves both changed sounds.
        /// When nothing moved (no selection, or the row is already at the end it is moving toward),
        /// both references stay null and nothing is saved.
        /// </summary>
        private void MoveLinhaNoGrid(bool paraCima)
        {
            BalancaSomTO somAux1 = null;
            BalancaSomTO somAux2 = null;
            BalancaSomNegocio somNegocio = new BalancaSomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            
            MoveLinhaNoGrid(paraCima, ref somAux1, ref somAux2);
            
            // Both must be set to save, because the swap always changes two records together.
            // Saving only one would leave two sounds with the same Ordem.
            if (somAux1 != null && somAux2 != null)
            {
                // Each record is loaded into the business object and saved on its own, one after
                // the other. The two saves are separate calls, so if the second fails the first
                // record is already saved.
                somNegocio.AtualizaDados(somAux1);
                somNegocio.Salva();
                somNegocio.AtualizaDados(somAux2);
                somNegocio.Salva();
            }
        }

        /// <summary>
        /// Finds the neighbour to swap with, exchanges the two Ordem values and swaps the two
        /// entries in the bound list. It returns the moved sound and the neighbour through the ref
        /// parameters so the caller can save them.
        /// </summary>
        private void MoveLinhaNoGrid(bool paraCima, ref BalancaSomTO somAux1, ref BalancaSomTO somAux2)
        {   
            // The grid's DataSource must be a BindingList<BalancaSomTO>; any other type makes this
            // cast throw, and the button handler logs it.
            BindingList<BalancaSomTO> lista = (BindingList<BalancaSomTO>)gvSonsAssociadosOrdemReproducao.DataSource;
            if (gvSonsAssociadosOrdemReproducao.SelectedRows.Count > 0)
            {
                // Only the first selected row is moved, even if more are selected.
                int selectedIndex = gvSonsAssociadosOrdemReproducao.SelectedRows[0].Index;
                // -1 is the "no move" marker. Every real target index is 0 or more, so it cannot
                // clash with one.
                int deslocamento = -1;
                // Example: with 4 rows, moving up from index 2 targets index 1, while moving up
                // from index 0 keeps -1. Moving down from index 3 (the last row, Count - 1) also
                // keeps -1.
                if (paraCima && selectedIndex > 0) deslocamento = selectedIndex - 1;
                else if (!paraCima && selectedIndex < lista.Count - 1) deslocamento = selectedIndex + 1;

                if (deslocamento != -1)
                {
                    somAux1 = lista[selectedIndex];
                    // The neighbour's Ordem is saved before it is overwritten on the next lines.
                    // Without this, both items would end up with the selected item's Ordem.
                    int ordemAux1 = lista[deslocamento].Ordem;
                    somAux2 = lista[deslocamento];
                    // Example: if the selected item has Ordem 30 and the one above it has Ordem
                    // 20, after these two lines the selected item has 20 and the neighbour has 30.
                    somAux2.Ordem = lista[selectedIndex].Ordem;
                    somAux1.Ordem = ordemAux1; 
                    // Writing through the BindingList indexer raises ListChanged, so the grid
                    // redraws both rows in their new places without a rebind.
                    lista[selectedIndex] = somAux2;
                    lista[deslocamento] = somAux1;
                    // The selection follows the moved item, so pressing the button again keeps
                    // moving the same sound.
                    gvSonsAssociadosOrdemReproducao.Rows[selectedIndex].Selected = false;
                    gvSonsAssociadosOrdemReproducao.Rows[deslocamento].Selected = true;
                }
            }
        }

        /// <summary>
        /// Clicking the sound sub-tabs clears the selection in both sound grids, so a row selected
        /// on one view is not left selected when the user switches views.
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
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        #endregion     

        #region Aba Itens

        /// <summary>
        /// Fills the items tab for the given scale: the associated and inactive item grids, the
        /// available items or departments (depending on the view chosen), and the capacity boxes. A
        /// null scale empties every grid and box instead.
        /// </summary>
        private void MontaAbaItens(BalancaTO balancaTO)
        {
            #region Carrega itens associados/disponíveis

            if (balancaTO != null)
            {
                ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                DepartamentoNegocio deptoNegocio;

                IList<AbstractTO> itensBalanca;
                BindingList<ItemTO> listaItensAssociados = new BindingList<ItemTO>();
                BindingList<ItemTO> listaItensAssociadosDesativados = new BindingList<ItemTO>();

                List<AbstractTO> itensBalancaInativos = new List<AbstractTO>();

                // These five scale types get their associated items from a query keyed by scale
                // type, not by scale code. For them the inactive list stays empty, because only
                // the else branch fills it.
                if (balancaTO.CodTipoBalanca == (int)Alnolor.MGV6.Comuns.Enums.TipoBalancaEnum.ALNOLOR_PRIX_IV ||
                    balancaTO.CodTipoBalanca == (int)Alnolor.MGV6.Comuns.Enums.TipoBalancaEnum.MCH_PRIXI ||
                    balancaTO.CodTipoBalanca == (int)Alnolor.MGV6.Comuns.Enums.TipoBalancaEnum.MCH_PRIXII ||
                    balancaTO.CodTipoBalanca == (int)Alnolor.MGV6.Comuns.Enums.TipoBalancaEnum.ALNOLOR_ALFA_I_II ||
                    balancaTO.CodTipoBalanca == (int)Alnolor.MGV6.Comuns.Enums.TipoBalancaEnum.MGV_VIRTUAL)
                {
                    itensBalanca = itemNegocio.ConsultaItensAssociadosBalancaMGVIII((TipoBalancaEnum)balancaTO.CodTipoBalanca);
                }
                else
                {
                    // The scale code is turned into a string and then into an int. A code that is
                    // not numeric makes this throw.
                    itensBalanca = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo.ToString()), "itensAssociadosBalanca", false);                    
                    itensBalancaInativos = itemNegocio.ConsultaItensBalanca(Convert.ToInt32(balancaTO.Codigo.ToString()), "itensAssociadosEInativosBalanca", false);
                }
                
                // Each result must be an ItemTO; the foreach cast throws on any other AbstractTO.
                foreach (ItemTO itemTO in itensBalanca)
                    listaItensAssociados.Add(itemTO);

                foreach (ItemTO itemTO in itensBalancaInativos)
                    listaItensAssociadosDesativados.Add(itemTO);


                // In the department view, the available grid lists departments and not items, so
                // no available-items query is run.
                if (rbVisualizarItensDisponiveisDepartamento.Checked)
                {
                    //Carrega os departamentos
                    deptoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    BindingList<DepartamentoTO> listaDepartamentoDisponiveis = new BindingList<DepartamentoTO>();

                    // Index 0 is the pseudo "all" department that PreencheFiltroAbaItem inserts at
                    // the top of the combo. Any other index shows just the chosen department.
                    if (cbDeptoItem.SelectedIndex == 0)//Selecionou TODOS, entao mostra todos os deptos.
                    {
                        List<AbstractTO> listaDepartamentos = deptoNegocio.SelecionaTOs();

                        foreach (DepartamentoTO departamentoTO in listaDepartamentos)
                            listaDepartamentoDisponiveis.Add(departamentoTO);
                    }
                    else
                    {
                        listaDepartamentoDisponiveis.Add(cbDeptoItem.SelectedItem as DepartamentoTO);
                    }

                    gvDepartamentos.DataSource = listaDepartamentoDisponiveis;
                    gvDepartamentos.ClearSelection();
                }
                else
                {
                    // 0 stands for "no department filter" and is used when the "all" entry at
                    // index 0 is selected.
                    int codDepartamento = 0;
                    if (cbDeptoItem.SelectedIndex > 0)
                    {
                        codDepartamento = Convert.ToInt32(((DepartamentoTO)cbDeptoItem.SelectedItem).Codigo);
                    }

                    // The query also gets the text filter, a flag for the "not associated" radio
                    // option, and the scale code.
                    IList<ItemTO> itensDisponiveisBalanca = itemNegocio.ConsultaItensNaoAssociadosBalanca(codDepartamento,
                                                                                                          txtFiltroItem.Text,
                                                                                                          rbItensNaoAssociados.Checked,
                                                                                                          balancaTO.Codigo);
                    
                    // This BindingList wraps the returned list rather than copying its items one
                    // by one.
                    BindingList<ItemTO> listaItensDisponiveis = new BindingList<ItemTO>(itensDisponiveisBalanca);
                    gvItensDisponiveis.DataSource = listaItensDisponiveis;
                    gvItensDisponiveis.ClearSelection();
                }

                gvItensAssociados.DataSource = listaItensAssociados;
                gvItensAssociados.ClearSelection();

                // Column generation is turned off so the inactive grid keeps only the columns set
                // up in the designer.
                gvItensInativos.AutoGenerateColumns = false;
                gvItensInativos.DataSource = listaItensAssociadosDesativados;
                gvItensInativos.ClearSelection();
                gvItensInativos.AllowUserToResizeRows = false;

                //Carrega as Capacidades
                CapacidadeTO capBalanca = new CapacidadeTO();
                LimiteDadosNegocio limiteDadosNegocio = new LimiteDadosNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                // The ITEM capacity fills the permitted, used and free boxes. The same variable is
                // then reused for the special-codes query, so these boxes must be filled first.
                capBalanca = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.ITEM, balancaTO);

                txtQuantidadePermitida.Text = capBalanca.QtdPermitida.ToString();
                txtQuantidadeUtilizada.Text = capBalanca.QtdUtilizada.ToString();
                txtEspacoLivre.Text = capBalanca.EspacoLivre.ToString();

                capBalanca = limiteDadosNegocio.ConsultaCapacidade(TipoDadoEnum.QT_CODIGOS_ESPECIAIS, balancaTO);
                // Disposed right after its last query. Any code added later that needs
                // limiteDadosNegocio must go before this line.
                limiteDadosNegocio.Dispose();
                // For special codes, only the used quantity is shown.
                txtCodigosEspeciais.Text = capBalanca.QtdUtilizada.ToString();
            }
            else
            {
                // Binding empty lists, rather than null, keeps the grid columns and the
                // DataBindingComplete handlers working on zero rows.
                gvItensDisponiveis.DataSource = new BindingList<ItemTO>();
                gvItensAssociados.DataSource = new BindingList<ItemTO>();
                gvItensInativos.DataSource = new BindingList<ItemTO>();
                gvDepartamentos.DataSource = new BindingList<DepartamentoTO>();
                txtQuantidadePermitida.Text = string.Empty;
                txtQuantidadeUtilizada.Text = string.Empty;
                txtEspacoLivre.Text = string.Empty;
                txtCodigosEspeciais.Text = string.Empty;
            }

            #endregion
        }

        /// <summary>
        /// After each bind, fills the department and description cells of the available-items grid.
        /// This runs only when the grid is bound to ItemTO rows, because both helpers cast each row
        /// to ItemTO.
        /// </summary>
        private void gvItensDisponiveis_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            DefineDescricaoDepartamento(gvItensDisponiveis, FItensDisponiveisDepartamento.Name);
            AjustaDescricaoItem(gvItensDisponiveis, FItensDisponiveisDescricao.Name);
        }

        private void gvItensAssociados_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            DefineDescricaoDepartamento(gvItensAssociados, FItensAssociadosDepartamento.Name);
            AjustaDescricaoItem(gvItensAssociados, FItensAssociadosDescricao.Name);
        }

        /// <summary>
        /// Takes the grid from sender, so the same handler can serve the inactive-items grid
        /// without naming it. The helpers cast each row to ItemTO.
        /// </summary>
        private void gvItensAssociadosDesativados_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            DefineDescricaoDepartamento(grid, FItensAssociadosInativoDepartamento.Name);
            AjustaDescricaoItem(grid, FItensAssociadosInativoDescricao.Name);
        }

        /// <summary>
        /// Writes each row's department description into the given column. It keeps a dictionary of
        /// departments already looked up, so each distinct code hits the database once per pass:
        /// for example, 100 rows spread over 3 departments cause 3 queries, not 100.
        /// </summary>
        private void DefineDescricaoDepartamento(DataGridView grid, string nomeCelulaTipo)
        {
            int codDepartamento;
            DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<int, DepartamentoTO> listaDepartamento = new Dictionary<int, DepartamentoTO>();

            foreach (DataGridViewRow linha in grid.Rows)
            {
                codDepartamento = ((ItemTO)linha.DataBoundItem).CodDepartamento;

                //Se dicionario não contem departamento, consulta no banco
                if (!listaDepartamento.ContainsKey(codDepartamento))
                {
                    // A lookup that returns null is stored as null, and reading Descricao on the
                    // next line then throws.
                    listaDepartamento.Add(codDepartamento, departamentoNegocio.SelecionaPorCodigo(codDepartamento));
                }

                linha.Cells[nomeCelulaTipo].Value = listaDepartamento[codDepartamento].Descricao;
            }
        }

        /// <summary>
        /// Copies each item's description into the given column with every "$#$" sequence replaced
        /// by a space. For example, "ABC$#$DEF" is shown as "ABC DEF".
        /// </summary>
        private void AjustaDescricaoItem(DataGridView grid, string nomeCelulaTipo)
        {
            string descricaoItem;

            foreach (DataGridViewRow linha in grid.Rows)
            {
                descricaoItem = ((ItemTO)linha.DataBoundItem).Descricao.Replace("$#$", " ");                           
                linha.Cells[nomeCelulaTipo].Value = descricaoItem;
            }
        }

        private void rbVisualizarItensDisponiveis_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows either the departments grid or the available-items grid with its filter controls,
        /// depending on the "items" radio button. It then stores the visible grid as the items
        /// tab's available grid, which validation and the associate button use.
        /// </summary>
        private void MontaVisualizacaoItensDisponiveis()
        {
            gvDepartamentos.Visible = !rbVisualizarItensDisponiveisItens.Checked;
            lbDepartamentos.Visible = !rbVisualizarItensDisponiveisItens.Checked;

            gvDepartamentos.CellBorderStyle = DataGridViewCellBorderStyle.None;
            // Compact rows with no cell borders for both grids.
            gvDepartamentos.RowTemplate.Height = 15;
                        
            gvItensDisponiveis.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gvItensDisponiveis.RowTemplate.Height = 15;
            gvItensDisponiveis.Visible = rbVisualizarItensDisponiveisItens.Checked;
            lbItensDisponiveis.Visible = rbVisualizarItensDisponiveisItens.Checked;
            lblFiltroItens.Visible = rbVisualizarItensDisponiveisItens.Checked;
            txtFiltroItem.Visible = rbVisualizarItensDisponiveisItens.Checked;
            gbOpcaoItem.Visible = rbVisualizarItensDisponiveisItens.Checked;
            if (rbVisualizarItensDisponiveisItens.Checked)
                btnFiltarItem.Left = 765;
            else
                btnFiltarItem.Left = 264;

            //Passa o pros valores pros dicionarios, pra saber qual a visualização que o usuario mandou mostrar e que a grid atual foi mostrada por ultimo.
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

        /// <summary>
        /// Any change of selection in a grid clears the validation errors that no longer apply.
        /// </summary>
        private void gv_SelectionChanged(object sender, EventArgs e)
        {
            LimpaErroProvider();
        }

        /// <summary>
        /// Checks that a scale is chosen and that rows are selected in the grid the action reads
        /// from: the available grid when associacao is true, the associated grid when it is false.
        /// It sets an error on each control that fails and returns false if any check failed.
        /// </summary>
        private bool CamposObrigatoriosPreenchidos(bool associacao)
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            bool OK = true;
            string mensagemErro;

            // Old errors on all three controls are cleared first, so only the current failures
            // stay marked.
            FProvedorErros.SetError(cbBalanca, string.Empty);
            FProvedorErros.SetError(FAbaGridDisponiveis[pAbaCorrente], string.Empty);
            FProvedorErros.SetError(FAbaGridAssociados[pAbaCorrente], string.Empty);

            if (FBalancaTO == null)
            {
                // The message comes from a translation tag parsed from a string.
                mensagemErro = traducao.TraduzTag(Convert.ToInt32("19501"));
                FProvedorErros.SetError(this.cbBalanca, mensagemErro);
                OK = false;
            }

            // Only one of these two grid checks applies on each call, chosen by associacao.
            if (associacao && FAbaGridDisponiveis[pAbaCorrente].SelectedRows.Count == 0)
            {
                mensagemErro = traducao.TraduzTag(Convert.ToInt32("19502"));
                FProvedorErros.SetError(this.FAbaGridDisponiveis[pAbaCorrente], mensagemErro);
                OK = false;
            }
            if (!associacao && FAbaGridAssociados[pAbaCorrente].SelectedRows.Count == 0)
            {
                mensagemErro = traducao.TraduzTag(Convert.ToInt32("19502"));
                FProvedorErros.SetError(this.FAbaGridAssociados[pAbaCorrente], mensagemErro);
                OK = false;
                // On the sounds and media tabs, the associated list sits on its own sub-tab, so
                // that sub-tab is brought to the front to show the error.
                if (pAbaCorrente == pSons) { tcSons.SelectedTab = pSonsAssociados; }
                else if (pAbaCorrente == pMidias) tcMidiasAssociadas.SelectedIndex = 0;
            }
            return OK;
        }        

        /// <summary>
        /// Clears an error only where its cause is gone: the scale combo once a scale is selected,
        /// and each grid once it has a selected row or its tab is no longer the visible one.
        /// pAbaCorrente is null until the first tab is selected, so the grid checks are skipped
        /// until then.
        /// </summary>
        private void LimpaErroProvider()
        {
            try
            {
                if (cbBalanca != null && cbBalanca.SelectedItem != null)
                    FProvedorErros.SetError(cbBalanca, string.Empty);

                if (pAbaCorrente != null && (pAbaCorrente != tcEntidades.SelectedTab || FAbaGridDisponiveis[pAbaCorrente].SelectedRows.Count > 0))
                    FProvedorErros.SetError(FAbaGridDisponiveis[pAbaCorrente], string.Empty);

                if (pAbaCorrente != null && (pAbaCorrente != tcEntidades.SelectedTab || FAbaGridAssociados[pAbaCorrente].SelectedRows.Count > 0))
                    FProvedorErros.SetError(FAbaGridAssociados[pAbaCorrente], string.Empty);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Any change of the main tab runs SelecionaAba, with errors logged and shown.
        /// </summary>
        private void tcEntidades_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SelecionaAba();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Loads the department filter combo with an "all" entry first, then resets the text filter
        /// and the radio option to their default state. The departments come from
        /// CodigoLojaOuMatriz, not from the logged store.
        /// </summary>
        private void PreencheFiltroAbaItem()
        {
            DepartamentoNegocio deptoNegocio;
            deptoNegocio = new DepartamentoNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            List<AbstractTO> listaDepartamentos = deptoNegocio.SelecionaTOs();

            DepartamentoTO depto = new DepartamentoTO();
            // The pseudo entry has an empty Codigo. MontaAbaItens tells it apart by its index 0,
            // not by its code.
            depto.Codigo = string.Empty;
            depto.Descricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(114012).ToUpper();
            listaDepartamentos.Insert(0, depto);

            List<DepartamentoTO> listaTOs = new List<DepartamentoTO>();
            // Copied into a List<DepartamentoTO> so the combo is bound to a list typed as
            // DepartamentoTO.
            foreach (DepartamentoTO dept in listaDepartamentos) listaTOs.Add(dept);
                        
            cbDeptoItem.DataSource = listaTOs;
            cbDeptoItem.DisplayMember = "DescricaoCombo";
            cbDeptoItem.ValueMember = "Codigo";
            // Setting SelectedIndex can raise the combo's selection events while the filter text
            // and radio button still hold their old values.
            cbDeptoItem.SelectedIndex = 0;
            txtFiltroItem.Clear();
            rbItensNaoAssociados.Checked = true;
        }

        /// <summary>
        /// Switches the form to the tab just selected: it reloads the scale list when entering or
        /// leaving the sounds tab, records the new tab, rebuilds the items view and labels, and
        /// loads the tab's data.
        /// </summary>
        private void SelecionaAba()
        {
            try
            {
                // Refresh repaints the form at once, so the wait cursor and the cleared state show
                // before the slower loading starts.
                Cursor.Current = Cursors.WaitCursor;
                this.Refresh();
                LimpaErroProvider();

                // The old tab is read before pAbaCorrente is overwritten on the next line, so
                // leaving the sounds tab can be detected. Entering it passes true; leaving it for
                // any other tab passes false.
                if (tcEntidades.SelectedTab == pSons) { PreencheListaBalanca(true); }
                else                 { if (pAbaCorrente == pSons) PreencheListaBalanca(false); }
                
                pAbaCorrente = tcEntidades.SelectedTab;
                MontaVisualizacaoItensDisponiveis();
                MontaLabels();
                // Runs last because it depends on pAbaCorrente and the view state set just above.
                CarregaInformacoesAba();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            finally
            {
                // The default cursor comes back even when loading fails.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Associate action: validates, collects the selected rows of the current tab's available
        /// grid, and opens the dialog in association mode for the current entity and scale. The tab
        /// is reloaded unless the dialog returns Abort, and EfetuaConsulta(true) runs either way.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                Form frAssociaBal;
                List<AbstractTO> listaASalvar = new List<AbstractTO>();

                if (CamposObrigatoriosPreenchidos(true))
                {
                    listaASalvar = RecuperaDadosAAssociar(FAbaGridDisponiveis[pAbaCorrente]);

                    using (frAssociaBal = new frAssociaDesassociaBalanca(true, listaASalvar, FAbaEntidade[pAbaCorrente], FBalancaTO))
                    {
                        if (frAssociaBal.ShowDialog() != DialogResult.Abort)
                        {
                            CarregaInformacoesAba();
                        }
                    }

                    EfetuaConsulta(true);
                }
                else
                {
                    // Shown when validation fails; the failing controls already carry their own
                    // error marks.
                    MostraMensagem(int.Parse("998"));
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), 
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Dissociate action, the reverse of the associate button: it reads the selected rows of
        /// the current tab's associated grid and opens the same dialog with false.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                if (CamposObrigatoriosPreenchidos(false))
                {
                    Form frDesassociaBal;
                    List<AbstractTO> listaADesassociar = RecuperaDadosADesassociar(FAbaGridAssociados[pAbaCorrente]);
                    using (frDesassociaBal = new frAssociaDesassociaBalanca(false, listaADesassociar, FAbaEntidade[pAbaCorrente], FBalancaTO))
                    {
                    // The dialog is shown only if it is not already disposed. If it is, the reload
                    // and the query are both skipped.
                    if (!frDesassociaBal.IsDisposed)
                    {
                        if (frDesassociaBal.ShowDialog() != DialogResult.Abort)
                        {
                            CarregaInformacoesAba();
                        }

                        EfetuaConsulta(true);
                    }
                    }
                }
                else
                {
                    MostraMensagem(int.Parse("998"));
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), 
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Removes the tab pages whose system features are turned off, so only the enabled entity
        /// types can be chosen. Removing a page hides it for the life of this form.
        /// </summary>
        private void HabilitaAbas()
        {
            try
            {
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_VENDA_PROMOCIONAL))
                    tcEntidades.TabPages.Remove(pCamposExtra1);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CPF_CODIGO_BARRAS_CPF))
                    tcEntidades.TabPages.Remove(pCamposExtra2);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_NOME_REDUZIDO_CARACTERE_ESPECIAL))
                    tcEntidades.TabPages.Remove(pCamposExtra3);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_IDIOMA1_REPRODUTOR_VENDA))
                    tcEntidades.TabPages.Remove(pCamposExtra4);

                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_ARQUIVO_MIDIA))
                    tcEntidades.TabPages.Remove(pMidias);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_TARAS_BALANCA_SONORA))
                    tcEntidades.TabPages.Remove(pTaras);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_CONSERVACOES_BALANCA_SONORA))
                    tcEntidades.TabPages.Remove(pConservacoes);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_FRACIONADORES_BALANCA_SONORA))
                    tcEntidades.TabPages.Remove(pFracionadores);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_INFORMACOES_EXTRAS))
                    tcEntidades.TabPages.Remove(pInformacoesExtras);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_INFORMACOES_MIDIA))
                    tcEntidades.TabPages.Remove(pInformacoesNutricionais);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_SONS))
                    tcEntidades.TabPages.Remove(pSons);
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_IMAGENS_BALANCA_SONORA))
                    tcEntidades.TabPages.Remove(pImagens);
                // The suppliers tab needs both the lot supplier-registration option and its own
                // feature; if either is missing, the tab is removed.
                if (!this.EstaMarcadoCadastroFornecedorLote() || !FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(CadastrosSistemaEnum.CSE_FORNECEDORES_BALANCA_SONORA))
                {
                    tcEntidades.TabPages.Remove(pFornecedores);
                }

                // Without the activate/deactivate feature, the deactivate button and the
                // inactive-items tab are removed, and the associated grid fills the space they
                // leave.
                if(!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.OPCAO_ATIVAR_INATIVAR_ITEM_ASSOCIADO))
                {    
                    btDesativarItem.Visible = false;
                    gvItensAssociados.Dock = DockStyle.Fill;

                    tbAtivaInativaItens.TabPages.Remove(tbInativaItens); 

                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(), 
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Asks the supplier business object whether lot supplier registration is on. If the check
        /// throws, the error is logged and shown and the method returns false, so the suppliers tab
        /// is removed.
        /// </summary>
        private bool EstaMarcadoCadastroFornecedorLote()
        {
            bool result = false;
            try
            {
                FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                result = fornecedorNegocio.VerificaOpcaoCadastroFornecedorLote();                 
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            return result;
        }

        /// <summary>
        /// Same pattern for the text-file supplier option: it returns false after logging and
        /// showing any exception.
        /// </summary>
        private bool EstaMarcadoFornecedorViaArquivoTexto()
        {
            bool result = false;
            try
            {                
                FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                result = fornecedorNegocio.VerificaOpcaoViaArquivoTexto();                                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.PRINCIPAL, ex, GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

            return result;
        }
    }
}

/*
 * Fills the scale form's three label combos and keeps them from offering the same label twice. It
 * also opens the child registration dialogs and reloads the matching combo when each one closes,
 * and shows label details, DMP data and the alphanumeric weighing sequence. PopulaComboEtiqueta
 * reads the chosen codes from FBalancaNegocio.CodEtiqueta, CodEtiqueta2 and CodEtiqueta3. When the
 * user picks a label, TrataSelecaoEtiqueta writes the new code back to one of those properties and
 * calls PopulaComboEtiqueta again. FComboEtiquetaEmEdicao ensures that only a combo the user
 * entered can change the record. Each handler with a try block logs any exception through
 * LoggerApp and then passes it to TrataException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Properties;
using static Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadBalanca : frManutencao
    {
        #region Configuração da Janela

        /// <summary>
        /// Works in two passes. The first pass binds the three slots according to the selected
        /// scale model: no model, a model with labels, or a model without labels. The second pass
        /// takes the list bound to slot 1, rebuilds all three slots with codes removed so that no
        /// two slots share a label, and restores each slot's selection from FBalancaNegocio. It is
        /// called on load of labels, after the label dialog closes, and after every user change in
        /// a slot.
        /// </summary>
        private void PopulaComboEtiqueta()
        {
            TraducaoAlnolor TraducaoAlnolor = TraducaoAlnolor.ObtemInstancia();

            try
            {
                //Busca a informação se as opções de selecionar etiquetas no modo preço
                //soft e dpoints estão ativadas ou não
                Boolean etiquetaSftEDpntAtivada = VerificaSelecaoEtiquetaAtivaESelecionada();

                //Busca a informação dos três preços se estão ativos para a loja logada
                Dictionary<PrecoPromocionalEnum, Boolean> tresPrecosEspeciaisAtivos = VerificaTresPrecosAtivo();

                LojaNegocio lojaNegocio = new LojaNegocio();
                TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                EtiquetaLojaNegocio objEtiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                TipoBalancaTO objTipoBalanca = new TipoBalancaTO();
                LojaTO lj = new LojaTO();

                IList<AbstractTO> lstEtiquetas = new List<AbstractTO>();

                //    Cria um objeto e seta o texto "Não Utiliza" 
                //    nele para utilizar nos DropDownLists.
                EtiquetaLojaTO objEtiqueta = new EtiquetaLojaTO();
                objEtiqueta.Codigo = "0";
                objEtiqueta.CodigoEtiqueta = 0;
                objEtiqueta.DescricaoEtiqueta = "Não Utiliza";

                IList<EtiquetaLojaTO> lstEtiquetaBind;

                Int32 tipoBalanca = 0;

                // The model is looked up only when one is selected. Otherwise objTipoBalanca stays
                // a new, empty TO, and the first branch below handles that case.
                if (cbModeloBalanca.SelectedItem != null)
                {
                    objTipoBalanca = tipoBalancaNegocio.SelecionaPorCodigo(Convert.ToInt32(((AbstractTO)cbModeloBalanca.SelectedItem).Codigo), true, true);
                }

                // Clears every DataSource and sets DisplayMember and ValueMember before new lists
                // are assigned, so the lists bound below show DescricaoTO and yield Codigo.
                RebindComboBoxEtiquetas();

                Int32 lojaLogada = InformacoesMGV.LojaLogada.CodigoInt;

                // With no model selected, all three slots, their detail buttons and btnEtiqueta
                // are enabled. The slots are bound to the local lstEtiquetas list, plus the "Não
                // Utiliza" entry for slots 2 and 3.
                if (cbModeloBalanca.SelectedItem == null)
                {
                    cbEtiquetaSelecionada.DataSource = lstEtiquetas;
                    cbEtiquetaSelecionada.Enabled = true;
                    btnDetalhes.Enabled = true;

                    List<EtiquetaLojaTO> etiquetasExibicao = new List<EtiquetaLojaTO>();
                    etiquetasExibicao.Add(objEtiqueta);
                    
                    if (lstEtiquetas != null && lstEtiquetas.Count > 0)
                    {
                        etiquetasExibicao.AddRange(lstEtiquetas as List<EtiquetaLojaTO>);
                    }
                    
                    cbEtiquetaSelecionada2.DataSource = etiquetasExibicao;
                    cbEtiquetaSelecionada2.Enabled = true;
                    btnDetalhes2.Enabled = true;

                    List<EtiquetaLojaTO> etiquetas3 = new List<EtiquetaLojaTO>();
                    etiquetas3.Add(objEtiqueta);
                    
                    if (lstEtiquetas != null && lstEtiquetas.Count > 0)
                    {
                        etiquetas3.AddRange(lstEtiquetas as List<EtiquetaLojaTO>);
                    }
                    
                    cbEtiquetaSelecionada3.DataSource = etiquetas3;
                    cbEtiquetaSelecionada3.Enabled = true;
                    btnDetalhes3.Enabled = true;

                    btnEtiqueta.Enabled = true;
                }
                else if (objTipoBalanca.PossuiEtiqueta)
                {
                    tipoBalanca = Convert.ToInt32(Convert.ToInt32(((AbstractTO)cbModeloBalanca.SelectedItem).Codigo));
                    // Loads the store's labels for this store and model, filtered by the
                    // label-selection flag and by the two three-price flags.
                    lstEtiquetaBind = objEtiquetaLojaNegocio.SelecionaEtiquetaLojaPorLojaETipoBalanca(lojaLogada, tipoBalanca, etiquetaSftEDpntAtivada, tresPrecosEspeciaisAtivos[PrecoPromocionalEnum.Preco3], tresPrecosEspeciaisAtivos[PrecoPromocionalEnum.Preco4]);

                    cbEtiquetaSelecionada.DataSource = lstEtiquetaBind;
                    cbEtiquetaSelecionada.Enabled = true;
                    btnDetalhes.Enabled = true;

                    // Each slot gets its own List instance, so removing entries later from one
                    // slot's list leaves the others unchanged.
                    List<EtiquetaLojaTO> etiquetasExibicao = new List<EtiquetaLojaTO>();
                    etiquetasExibicao.Add(objEtiqueta);
                    etiquetasExibicao.AddRange(lstEtiquetaBind);
                    
                    cbEtiquetaSelecionada2.DataSource = etiquetasExibicao;
                    cbEtiquetaSelecionada2.Enabled = true;
                    btnDetalhes2.Enabled = true;

                    List<EtiquetaLojaTO> etiquetas3 = new List<EtiquetaLojaTO>();
                    etiquetas3.Add(objEtiqueta);
                    etiquetas3.AddRange(lstEtiquetaBind);

                    cbEtiquetaSelecionada3.DataSource = etiquetas3;
                    cbEtiquetaSelecionada3.Enabled = true;
                    btnDetalhes3.Enabled = true;

                    btnEtiqueta.Enabled = true;
                }
                else
                {
                    cbEtiquetaSelecionada.DataSource = lstEtiquetas;
                    cbEtiquetaSelecionada.Enabled = false;
                    btnEtiqueta.Enabled = false;
                    btnDetalhes.Enabled = false;

                    List<EtiquetaLojaTO> etiquetasExibicao = new List<EtiquetaLojaTO>();
                    etiquetasExibicao.Add(objEtiqueta);
                    if (lstEtiquetas != null && lstEtiquetas.Count > 0)
                    {
                        etiquetasExibicao.AddRange(lstEtiquetas as List<EtiquetaLojaTO>);
                    }
                    cbEtiquetaSelecionada2.DataSource = etiquetasExibicao;
                    cbEtiquetaSelecionada2.Enabled = false;
                    btnDetalhes2.Enabled = false;

                    List<EtiquetaLojaTO> etiquetas3 = new List<EtiquetaLojaTO>();
                    etiquetas3.Add(objEtiqueta);
                    if (lstEtiquetas != null && lstEtiquetas.Count > 0)
                    {
                        etiquetas3.AddRange(lstEtiquetas as List<EtiquetaLojaTO>);
                    }
                    cbEtiquetaSelecionada3.DataSource = etiquetas3;
                    cbEtiquetaSelecionada3.Enabled = false;
                    btnDetalhes3.Enabled = false;
                }

                // The second pass runs after any of the three branches, but only if slot 1
                // received at least one item. The source list is read before
                // RebindComboBoxEtiquetas, because that method sets DataSource to null.
                if (cbEtiquetaSelecionada.Items.Count > 0)
                {
                    var item = (IEnumerable<EtiquetaLojaTO>)cbEtiquetaSelecionada.DataSource;

                    this.RebindComboBoxEtiquetas();

                    // Works on a copy, so removals for slot 1 do not change item, which slots 2
                    // and 3 still build from.
                    var etiquetas = new List<EtiquetaLojaTO>(item);

                    // Example: with the flag on, CodEtiqueta2 = 5 and CodEtiqueta3 = 7, the slot 1
                    // list loses the entries whose Codigo is "5" and "7". With the flag off, slot
                    // 1 keeps every label.
                    if (etiquetaSftEDpntAtivada)
                    {
                        if (FBalancaNegocio.CodEtiqueta2 != null &&
                            FBalancaNegocio.CodEtiqueta2 > 0)
                        {
                            // Find returns null when no entry has that code, and List.Remove(null)
                            // then removes nothing and returns false. A code that is not in the
                            // list is therefore ignored.
                            etiquetas.Remove(etiquetas.Find(delegate(EtiquetaLojaTO obj)
                            {
                                return obj.Codigo == FBalancaNegocio.CodEtiqueta2.ToString();
                            }));
                        }

                        if (FBalancaNegocio.CodEtiqueta3 != null &&
                            FBalancaNegocio.CodEtiqueta3 > 0)
                        {
                            etiquetas.Remove(etiquetas.Find(delegate(EtiquetaLojaTO obj)
                            {
                                return obj.Codigo == FBalancaNegocio.CodEtiqueta3.ToString();
                            }));
                        }
                    }

                    cbEtiquetaSelecionada.DataSource = etiquetas;

                    // SelectedValue is matched against the Codigo strings, so the stored numeric
                    // code is turned into text first.
                    if (FBalancaNegocio.CodEtiqueta != null)
                    {
                        cbEtiquetaSelecionada.SelectedValue = FBalancaNegocio.CodEtiqueta.ToString();
                    }
                    else
                    {
                        cbEtiquetaSelecionada.SelectedValue = 0;
                    }

                    // Slot 2 always starts from "Não Utiliza" plus every label in item, and then
                    // drops the codes of slots 1 and 3. This happens whether or not the selection
                    // flag is on. Example: CodEtiqueta = 3 and CodEtiqueta3 = 7 leave every label
                    // except "3" and "7".
                    var list = new List<EtiquetaLojaTO>();

                    list.Add(objEtiqueta);
                    list.AddRange(item);

                    if (FBalancaNegocio.CodEtiqueta != null && FBalancaNegocio.CodEtiqueta > 0)
                    {
                        list.Remove(list.Find(delegate(EtiquetaLojaTO obj)
                        {
                            return obj.Codigo == FBalancaNegocio.CodEtiqueta.ToString();
                        }));
                    }

                    if (FBalancaNegocio.CodEtiqueta3 != null && FBalancaNegocio.CodEtiqueta3 > 0)
                    {
                        list.Remove(list.Find(delegate(EtiquetaLojaTO obj)
                        {
                            return obj.Codigo == FBalancaNegocio.CodEtiqueta3.ToString();
                        }));
                    }

                    cbEtiquetaSelecionada2.DataSource = list;

                    // With no code stored, index 0 is selected, which is the "Não Utiliza" entry
                    // added at the head of the list.
                    if (FBalancaNegocio.CodEtiqueta2 != null)
                    {
                        cbEtiquetaSelecionada2.SelectedValue = FBalancaNegocio.CodEtiqueta2.ToString();
                    }
                    else
                    {
                        cbEtiquetaSelecionada2.SelectedIndex = 0;
                    }

                    // Slot 3 mirrors slot 2: it starts from "Não Utiliza" plus item, and drops the
                    // codes chosen in slots 1 and 2.
                    var list3 = new List<EtiquetaLojaTO>();

                    list3.Add(objEtiqueta);
                    list3.AddRange(item);

                    if (FBalancaNegocio.CodEtiqueta != null && FBalancaNegocio.CodEtiqueta > 0)
                    {
                        list3.Remove(list3.Find(delegate(EtiquetaLojaTO obj)
                        {
                            return obj.Codigo == FBalancaNegocio.CodEtiqueta.ToString();
                        }));
                    }

                    if (FBalancaNegocio.CodEtiqueta2 != null && FBalancaNegocio.CodEtiqueta2 > 0)
                    {
                        list3.Remove(list3.Find(delegate(EtiquetaLojaTO obj)
                        {
                            return obj.Codigo == FBalancaNegocio.CodEtiqueta2.ToString();
                        }));
                    }

                    cbEtiquetaSelecionada3.DataSource = list3;

                    if (FBalancaNegocio.CodEtiqueta3 != null)
                    {
                        cbEtiquetaSelecionada3.SelectedValue = FBalancaNegocio.CodEtiqueta3.ToString();
                    }
                    else
                    {
                        cbEtiquetaSelecionada3.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the form type, method name and current user before
                // TrataException handles it.
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Atualiza as combo box de etiqueta e remove as informações de lista inicialmente associadas.
        /// </summary>
        private void RebindComboBoxEtiquetas()
        {
            // Setting DataSource to null first detaches the old list, so the member names set next
            // apply to whatever list is bound afterwards.
            cbEtiquetaSelecionada.DataSource = null;
            cbEtiquetaSelecionada.DisplayMember = "DescricaoTO";
            cbEtiquetaSelecionada.ValueMember = "Codigo";

            cbEtiquetaSelecionada2.DataSource = null;
            cbEtiquetaSelecionada2.DisplayMember = "DescricaoTO";
            cbEtiquetaSelecionada2.ValueMember = "Codigo";

            cbEtiquetaSelecionada3.DataSource = null;
            cbEtiquetaSelecionada3.DisplayMember = "DescricaoTO";
            cbEtiquetaSelecionada3.ValueMember = "Codigo";
        }

        #endregion

        #region Combos do Formulário

        /// <summary>
        /// Opens the department dialog modally, then reloads the department combo and keeps the
        /// current selection. If an existing record's department can no longer be found, the form
        /// navigates to the first record.
        /// </summary>
        private void btnDepartamento_Click(object sender, EventArgs e)
        {
            try
            {
                DepartamentoNegocio objDepartamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                DepartamentoTO objDepartamentoTO = new DepartamentoTO();

                using (frCadDepartamento frDepartamento = new frCadDepartamento())
                {
                    frDepartamento.ShowDialog();
                }

                this._Alteracao = true;

                Int32 valorDeptoSelecionado = 0;
                // SelectedValue is cast to String. If it is null or not a number, the combo is
                // reloaded with no selection restored.
                if (cbDepartamento.SelectedValue != null && Int32.TryParse((String)cbDepartamento.SelectedValue, out valorDeptoSelecionado))
                {
                    objDepartamentoTO = objDepartamentoNegocio.SelecionaPorCodigo(valorDeptoSelecionado);
                    PopulaComboDepartamento();
                    cbDepartamento.SelectedValue = valorDeptoSelecionado.ToString();

                }
                else
                {
                    PopulaComboDepartamento();
                }

                // Runs only for a saved record. A null result or a blank Codigo from SelectedIndex
                // means the record's department no longer exists, and FazPrimeiro moves the
                // navigation to the first record.
                if (!this.navGeral.Cadastro.NovoRegistro)
                {
                    objDepartamentoTO = objDepartamentoNegocio.SelecionaPorCodigo(this.FBalancaNegocio.CodDepartamento);

                    if (objDepartamentoTO == null || objDepartamentoTO.Codigo.Trim() == String.Empty)
                    {
                        this.navGeral.FazPrimeiro();
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// A keyboard belongs to a scale model, so a model must be chosen first. Without one, alert
        /// 18134 is shown and focus returns to the model combo.
        /// </summary>
        private void btnTeclado_Click(object sender, EventArgs e)
        {
            try
            {
                int codTipoBalanca = 0;
                if (cbModeloBalanca.SelectedIndex != -1)
                {
                    codTipoBalanca = int.Parse(cbModeloBalanca.SelectedValue.ToString());
                }
                else
                {
                    CustomMessageBox.Alerta(this, 18134);
                    cbModeloBalanca.Focus();
                    return;
                }

                using (frCadTeclado frTeclado = new frCadTeclado(codTipoBalanca))
                {
                    // The handler is attached before ShowDialog, so the keyboard combo is reloaded
                    // when the dialog closes. That happens before _Alteracao is set.
                    frTeclado.FormClosed += new FormClosedEventHandler(this.frCadBalanca_OnRecarregaTeclado);
                    frTeclado.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Saves the selected keyboard code as text, repopulates cbTeclado, then assigns the saved
        /// code back. An empty string is assigned when nothing was selected.
        /// </summary>
        private void frCadBalanca_OnRecarregaTeclado(object sender, FormClosedEventArgs e)
        {
            String selectedItem = String.Empty;
            if (cbTeclado.SelectedValue != null)
            {
                selectedItem = cbTeclado.SelectedValue.ToString();
            }

            this.PopulaCombo(new TecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbTeclado, true);
            cbTeclado.SelectedValue = selectedItem;
        }

        private void btnConfiguracao_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadConfParametroBalanca frConfigBalanca = new frCadConfParametroBalanca())
                {
                    // The selection is captured before the dialog opens. The check below can then
                    // tell whether the reload on close left the combo without a selection.
                    Object selectedItem = cbConfiguracao.SelectedValue;
                    frConfigBalanca.FormClosed += new FormClosedEventHandler(this.frCadBalanca_OnRecarregaConfiguracao);
                    frConfigBalanca.ShowDialog();

                    // The object references are compared. The branch runs only when a value was
                    // selected before and SelectedValue is null after the reload, for example when
                    // the chosen configuration was removed in the dialog. FazNovo then starts a
                    // new record.
                    if (cbConfiguracao.SelectedValue == null && selectedItem != cbConfiguracao.SelectedValue)
                    {
                        this.navGeral.FazNovo();
                    }

                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Saves both the configuration and the generic-text selections, reloads the configuration
        /// combo, and then assigns both saved values back.
        /// </summary>
        private void frCadBalanca_OnRecarregaConfiguracao(object sender, FormClosedEventArgs e)
        {
            String selectedItemConfiguracao = String.Empty;
            String selectedItemTextoGenerico = String.Empty;

            if (cbConfiguracao.SelectedValue != null)
            {
                selectedItemConfiguracao = cbConfiguracao.SelectedValue.ToString();
            }

            if (this.cbTextoGenerico != null && cbTextoGenerico.SelectedValue != null)
            {
                selectedItemTextoGenerico = cbTextoGenerico.SelectedValue.ToString();
            }

            this.PopulaCombo(new ParametroBalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbConfiguracao, false);
            cbConfiguracao.SelectedValue = selectedItemConfiguracao;

            this.cbTextoGenerico.SelectedValue = selectedItemTextoGenerico;
        }

        private void btnEtiqueta_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the selected model value and false. Its FormClosed handler
                // reads the dialog's label list back into FEtiquetas.
                using (frEtiquetasLoja frCadLojaEtiqueta = new frEtiquetasLoja(cbModeloBalanca.SelectedValue, false))
                {
                    frCadLojaEtiqueta.FormClosed += new FormClosedEventHandler(this.frCadBalanca_OnRecarregaEtiqueta);
                    frCadLojaEtiqueta.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void btnMensagem_Click(object sender, EventArgs e)
        {
            try
            {
                // This form is wrapped in using, like the other dialogs.
                using (frCadMensagemPublicitaria frCadMensagemPublicitaria = new frCadMensagemPublicitaria())
                {
                    frCadMensagemPublicitaria.FormClosed += new FormClosedEventHandler(this.frCadBalanca_OnRecarregaMsgPublicitaria);
                    frCadMensagemPublicitaria.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Saves the message code as text, reloads cbMsgPublicitaria through PopulaCombo and
        /// assigns the saved code back.
        /// </summary>
        private void frCadBalanca_OnRecarregaMsgPublicitaria(object sender, FormClosedEventArgs e)
        {
            string selectedItem = string.Empty;
            if (cbMsgPublicitaria.SelectedValue != null)
            {
                selectedItem = cbMsgPublicitaria.SelectedValue.ToString();
            }

            this.PopulaCombo(new MensagemPublicitariaNegocio(InformacoesMGV.LojaLogada.CodigoInt), cbMsgPublicitaria, true);
            cbMsgPublicitaria.SelectedValue = selectedItem;
        }

        private void btnTextoGenerico_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadTextoGenerico frCadTextoGenerico = new frCadTextoGenerico())
                {
                    frCadTextoGenerico.FormClosed += new FormClosedEventHandler(this.frCadBalanca_OnRecarregaTextoGenerico);
                    frCadTextoGenerico.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Reloads the generic-text combo with PopulaComboTextoGenerico. The previous code is
        /// assigned back only when one was selected, so an empty selection does not override what
        /// the reload chose.
        /// </summary>
        private void frCadBalanca_OnRecarregaTextoGenerico(object sender, FormClosedEventArgs e)
        {
            string selectedItem = string.Empty;
            if (cbTextoGenerico.SelectedValue != null)
            {
                selectedItem = cbTextoGenerico.SelectedValue.ToString();
            }

            this.PopulaComboTextoGenerico(true);
            if (!String.IsNullOrEmpty(selectedItem))
            {
                cbTextoGenerico.SelectedValue = selectedItem;
            }
        }

        /// <summary>
        /// Saves the three slot selections as text, then rebuilds the slots from the label list the
        /// dialog exposes, and assigns the saved values back.
        /// </summary>
        private void frCadBalanca_OnRecarregaEtiqueta(object sender, FormClosedEventArgs e)
        {
            string selectedItem = string.Empty;
            string selectedItem2 = string.Empty;
            string selectedItem3 = string.Empty;

            if (cbEtiquetaSelecionada.SelectedValue != null)
            {
                selectedItem = cbEtiquetaSelecionada.SelectedValue.ToString();
            }

            if (cbEtiquetaSelecionada2.SelectedValue != null)
            {
                selectedItem2 = cbEtiquetaSelecionada2.SelectedValue.ToString();
            }

            if (cbEtiquetaSelecionada3.SelectedValue != null)
            {
                selectedItem3 = cbEtiquetaSelecionada3.SelectedValue.ToString();
            }

            // The cast relies on this handler being attached only to frEtiquetasLoja instances, as
            // btnEtiqueta_Click does.
            frEtiquetasLoja frCadLojaEtiqueta = (frEtiquetasLoja)sender;
            this.FEtiquetas = frCadLojaEtiqueta.FListaEtiqueta;

            // PopulaComboEtiqueta already restores the selections from FBalancaNegocio. The
            // assignments after it then put back what the combos showed before the dialog opened.
            this.PopulaComboEtiqueta();

            cbEtiquetaSelecionada.SelectedValue = selectedItem;
            cbEtiquetaSelecionada2.SelectedValue = selectedItem2;
            cbEtiquetaSelecionada3.SelectedValue = selectedItem3;
        }

        #endregion

        #region Imagens e Sons

        /// <summary>
        /// Opens the manual association dialog for TipoDadoEnum.Imagem. Unlike the registration
        /// dialogs, it does not set _Alteracao.
        /// </summary>
        private void btnAssociarImagem_Click(object sender, EventArgs e)
        {
            try
            {
                using (frAssociarDesassociarDadosManualmente frAssociarDadosManualmente =
                        new frAssociarDesassociarDadosManualmente(TipoDadoEnum.Imagem, false))
                {
                    frAssociarDadosManualmente.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void btnAssociarSom_Click(object sender, EventArgs e)
        {
        }

        private void btnImagem_Click(object sender, EventArgs e)
        {
            try
            {
                using (frCadImagem frImagem = new frCadImagem())
                {
                    frImagem.ShowDialog();
                    this._Alteracao = true;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void btnSom_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Slot 1 checks for a null or empty value here and shows alert 115094. Slots 2 and 3
        /// instead pass 0 when nothing is selected.
        /// </summary>
        private void btnDetalhes_Click(object sender, EventArgs e)
        {
            if (this.cbEtiquetaSelecionada.SelectedValue != null && !String.IsNullOrEmpty(this.cbEtiquetaSelecionada.SelectedValue.ToString()))
            {
                AbreDetalheEtiqueta(Convert.ToInt32(this.cbEtiquetaSelecionada.SelectedValue));
            }
            else
            {
                Mensagem.Alerta(this, "115094");
            }
        }

        private void btnDetalhes2_Click(object sender, EventArgs e)
        {
            // A null selection becomes 0, and the "Não Utiliza" entry's Codigo is "0". Both make
            // AbreDetalheEtiqueta show alert 115094.
            AbreDetalheEtiqueta(Convert.ToInt32(this.cbEtiquetaSelecionada2.SelectedValue ?? 0));
        }

        private void btnDetalhes3_Click(object sender, EventArgs e)
        {
            AbreDetalheEtiqueta(Convert.ToInt32(this.cbEtiquetaSelecionada3.SelectedValue ?? 0));
        }

        /// <summary>
        /// The label combo the user entered; only its own changes are taken into the record.
        /// </summary>
        private ComboBox FComboEtiquetaEmEdicao;

        /// <summary>
        /// Entering a slot marks it as the one being edited. Only that slot's SelectedIndexChanged
        /// is then allowed to change the record.
        /// </summary>
        private void cbEtiquetaSelecionada_Enter(object sender, EventArgs e) { FComboEtiquetaEmEdicao = cbEtiquetaSelecionada; }

        private void cbEtiquetaSelecionada2_Enter(object sender, EventArgs e) { FComboEtiquetaEmEdicao = cbEtiquetaSelecionada2; }

        private void cbEtiquetaSelecionada3_Enter(object sender, EventArgs e) { FComboEtiquetaEmEdicao = cbEtiquetaSelecionada3; }

        /// <summary>
        /// SelectedIndexChanged also fires when a DataSource is assigned in code. Each slot routes
        /// the event to TrataSelecaoEtiqueta, which ignores any slot that is not being edited.
        /// </summary>
        private void cbEtiquetaSelecionada_SelectedIndexChanged(object sender, EventArgs e) { TrataSelecaoEtiqueta(cbEtiquetaSelecionada); }

        private void cbEtiquetaSelecionada2_SelectedIndexChanged(object sender, EventArgs e) { TrataSelecaoEtiqueta(cbEtiquetaSelecionada2); }

        private void cbEtiquetaSelecionada3_SelectedIndexChanged(object sender, EventArgs e) { TrataSelecaoEtiqueta(cbEtiquetaSelecionada3); }

        /// <summary>
        /// Takes the label the user chose in one of the three slots ("Não Utiliza", code 0, is
        /// none) and rebuilds the combos, so that label is offered in no other slot.
        /// </summary>
        private void TrataSelecaoEtiqueta(ComboBox combo)
        {
            // Returns when the event comes from a rebinding or from a slot the user did not enter,
            // or when no value is selected.
            if (combo != FComboEtiquetaEmEdicao || combo.SelectedValue == null)
                return;
            int codigo;
            // Example: the text "5" gives 5, while "0" (Não Utiliza) or text that is not a number
            // gives null, meaning no label in that slot.
            int? etiqueta = int.TryParse(combo.SelectedValue.ToString(), out codigo) && codigo > 0 ? codigo : (int?)null;
            // Cleared before PopulaComboEtiqueta, so the SelectedIndexChanged events raised while
            // the slots are rebound stop at the guard above.
            FComboEtiquetaEmEdicao = null;
            if (combo == cbEtiquetaSelecionada) FBalancaNegocio.CodEtiqueta = etiqueta;
            else if (combo == cbEtiquetaSelecionada2) FBalancaNegocio.CodEtiqueta2 = etiqueta;
            else FBalancaNegocio.CodEtiqueta3 = etiqueta;
            PopulaComboEtiqueta();
            // Restored afterwards, so further changes in the same slot are still taken into the
            // record while the slot keeps focus.
            FComboEtiquetaEmEdicao = combo;
        }

        /// <summary>
        /// Label selection on the scale (a label other than all of the model's) is on when the
        /// expired-prices feature is active and the configuration does not offer every label.
        /// </summary>
        private bool VerificaSelecaoEtiquetaAtivaESelecionada()
        {
            // Loads the current configuration on every call, and the using block disposes it.
            using (ConfiguracaoAplicacaoNegocio configuracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                configuracao.CarregaConfiguracaoAtual();
                return FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECOS_VENCIDOS_ETIQ)
                    && configuracao.FConfiguracaoAplicacaoTO.OpcaoSelecaoEtiqueta != OpcaoSelecaoEtiquetaEnum.Todos;
            }
        }

        /// <summary>
        /// Preco3: the three-price promotion on one price; Preco4: on all prices (the same rule
        /// as the store-label screen).
        /// </summary>
        private Dictionary<PrecoPromocionalEnum, Boolean> VerificaTresPrecosAtivo()
        {
            // Example: with the promotion feature active and PrecoPromocional set to
            // ListasPromocionais, Preco3 is false and Preco4 is true. With the feature off, both
            // are false whatever the configuration holds.
            using (ConfiguracaoAplicacaoNegocio configuracao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                configuracao.CarregaConfiguracaoAtual();
                PrecoPromocionalEnum precoPromocional = configuracao.FConfiguracaoAplicacaoTO.PrecoPromocional;
                bool promocao = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.PRECO_PROMOCIONAL);
                return new Dictionary<PrecoPromocionalEnum, Boolean>
                {
                    { PrecoPromocionalEnum.Preco3, promocao && (precoPromocional == PrecoPromocionalEnum.ListaPrecoPromocional || precoPromocional == PrecoPromocionalEnum.Mensagem) },
                    { PrecoPromocionalEnum.Preco4, promocao && precoPromocional == PrecoPromocionalEnum.ListasPromocionais }
                };
            }
        }

        /// <summary>
        /// Any edit to the communication address clears the error mark that FProvedorErros shows on
        /// that field.
        /// </summary>
        private void txtEnderecoDeComunicacao_TextChanged(object sender, EventArgs e)
        {
            this.FProvedorErros.SetError(txtEnderecoDeComunicacao, string.Empty);
        }

        /// <summary>
        /// Shows the data the scale's DMP last reported.
        /// </summary>
        private void btDadosDMP_Click(object sender, EventArgs e)
        {
            try
            {
                int codigo;
                // DMP data is requested only when the scale's Codigo parses as an integer. An
                // empty or non-numeric Codigo, or a null result, shows the translated tag 123016
                // instead.
                InformacoesDMPTO dados = int.TryParse(FBalancaNegocio.Codigo, out codigo) ? FBalancaNegocio.RetornaDadosDMP(codigo) : null;
                if (dados == null)
                {
                    CustomMessageBox.Alerta(this, TraducaoAlnolor.TraduzTagCache(123016));
                    return;
                }
                System.Text.StringBuilder texto = new System.Text.StringBuilder();
                // Lists each public property of InformacoesDMPTO as "Name: value" found through
                // reflection. A null value appears as nothing after the colon, because string
                // concatenation turns null into an empty string.
                foreach (PropertyInfo propriedade in typeof(InformacoesDMPTO).GetProperties())
                {
                    texto.AppendLine(propriedade.Name + ": " + propriedade.GetValue(dados, null));
                }
                CustomMessageBox.Alerta(this, texto.ToString());
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows the alphanumeric weighing sequence kept for the scale's Wi-Fi MAC address.
        /// </summary>
        private void txtSequencialPesagemAlpha_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the Wi-Fi MAC address from InformacoesDMP into
                // FBalancaNegocio.MacAddress, or null when no DMP data is loaded. Without a MAC
                // address the text box is cleared and no query is made.
                FBalancaNegocio.MacAddress = FBalancaNegocio.InformacoesDMP?.MacAddressWifi;
                SequencialPesagemAlphaTO sequencial = string.IsNullOrEmpty(FBalancaNegocio.MacAddress) ? null
                    : new SequencialPesagemAlphaNegocio(InformacoesMGV.LojaLogada.CodigoInt).ConsultaPorMac(FBalancaNegocio.MacAddress);
                txtSequencialPesagemAlpha.Text = sequencial?.SequencialPesagemAlpha ?? string.Empty;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Método para abrir o detalhe da etiqueta
        /// </summary>
        /// <param name="etqCodigo"></param>
        private void AbreDetalheEtiqueta(Int32 etqCodigo)
        {
            try
            {
                // Codes of 0 or below mean no label is chosen, including the "Não Utiliza" entry.
                // The same alert 115094 used by btnDetalhes_Click is shown.
                if (etqCodigo <= 0)
                {
                    Mensagem.Alerta(this, "115094");
                    return;
                }

                frDetalheEtiqueta frDetalheEtiqueta;
                EtiquetaNegocio objEtiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                EtiquetaLojaNegocio objEtiqtaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                EtiquetaTO objEtiqueta = new EtiquetaTO();
                EtiquetaLojaTO objEtiquetaLoja = new EtiquetaLojaTO();

                Int32 etqLojaCodigo = etqCodigo;
                // The combo value is a store-label code. It is resolved first to the store label,
                // then to the label itself through CodigoEtiqueta. If the store label is not
                // found, frDetalheEtiqueta receives null.
                objEtiquetaLoja = objEtiqtaLojaNegocio.SelecionaEtiquetaLojaPorCodigo(etqLojaCodigo);

                if (objEtiquetaLoja != null)
                {
                    objEtiqueta = objEtiquetaNegocio.SelecionaPorCodigo(objEtiquetaLoja.CodigoEtiqueta, true);
                }
                else
                {
                    objEtiqueta = null;
                }

                using (frDetalheEtiqueta = new frDetalheEtiqueta(objEtiqueta))
                {
                    frDetalheEtiqueta.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void btnCopiarBal_Click(object sender, EventArgs e)
        {
            try
            {
                BalancaTO objBalanca = new BalancaTO();

                // The scale data is taken by CopiaBalanca before FazNovo starts the new record. It
                // is applied only after the department combo has been rebuilt from the copied
                // department list.
                objBalanca = CopiaBalanca(objBalanca);

                this.navGeral.FazNovo();

                // The copied associated-department list is converted to integers and stored before
                // PopulaComboDepartamento runs, so the rebuilt combo reflects the copied
                // departments before AtribuiDadosBalanca fills the form.
                this.FListaDeptosAssociados = ConvertToParaListaInteiro(objBalanca.ListaDeptosAssociados);
                this.PopulaComboDepartamento();

                this.AtribuiDadosBalanca(objBalanca);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }
    }
}

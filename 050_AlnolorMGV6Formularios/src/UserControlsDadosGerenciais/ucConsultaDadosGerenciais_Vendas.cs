/*
 * Provides a sales query panel that turns the user's scale, item, period and performance choices
 * into a FiltroRelatorioTO, shows the returned rows in a DevExpress grid and, for ordinary scale
 * selections, sums weight, value, quantity and transactions into footer labels. CriaObjeto fills
 * the department, scale and item combos and hooks the date pickers, so it must run before the
 * panel is used. Radio-button handlers enable only the combo that matches the chosen option and
 * reset the others, so RecuperaFiltro and Validar read a consistent set of selections. After the
 * user confirms, the clear button reuses the current filter to delete the matching accumulated
 * data.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes.Controles.ComboBoxGrid;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.TOs;
using System.Windows.Forms;
using System.Data;
using Alnolor.Componentes.Eventos;
using DevExpress.XtraGrid.Columns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Controles;

namespace Alnolor.MGV6.Formularios.UserControlsDadosGerenciais
{
    public partial class ucConsultaDadosGerenciais_Vendas : ucConsultaDadosGerenciaisPadrao
    {
        #region Constantes
        /// <summary>
        /// Pairs each grid column with two keys. The numeric values are translation tags looked up
        /// for the column captions. The _BD strings are the column names of the result DataTable,
        /// used both to bind grid columns and to read rows when summing totals.
        /// </summary>
        private struct CONSTANTES
        {
          public const int COL_DATA = 114071;
          public const int COL_ITEM = 114072;
          public const int COL_DEPT_ITEM = 114073;
          public const int COL_BALANCA = 114074;
          public const int COL_DEPT_BALANCA = 114075;
          public const int COL_QTDE_ACUMULADA = 114076;
          public const int COL_PESO_ACUMULADO = 114077;
          public const int COL_PRECO = 114257;
          public const int COL_TRANSACOES = 114079;
          public const int COL_DESC_ITEM = 114219;

          public const string COL_DATA_BD = "Data";
          public const string COL_ITEM_BD = "CodItem";
          public const string COL_DEPT_ITEM_BD = "DescDepItem";
          public const string COL_BALANCA_BD = "CodBalanca";
          public const string COL_DEPT_BALANCA_BD = "DescDepBalanca";
          public const string COL_QTDE_ACUMULADA_BD = "QtdAcumulada";
          public const string COL_PESO_ACUMULADO_BD = "PesoAcumulado";
          public const string COL_PRECO_BD = "Preco";
          public const string COL_TRANSACOES_BD = "Transacoes";
          public const string COL_DESC_ITEM_BD = "DescItem";
        }
        #endregion

        /// <summary>
        /// Stays null unless reassigned; MontaGrid binds it first so the grid drops the previous
        /// result before its columns are rebuilt.
        /// </summary>
        private DataTable TabelaVazia = null;

        /// <summary>
        /// Only builds the controls; the combos stay empty until CriaObjeto fills them.
        /// </summary>
        public ucConsultaDadosGerenciais_Vendas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for all four selection combos, so the sender decides
        /// which combo is handled. Nothing happens while the combo has no selected item, for
        /// example right after SelectedIndex is reset to -1.
        /// </summary>
        private void cbTab1BalancasPorDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem != null)
            {
              // VisualizaResultado disables the quantity option for the grouped TODAS_USB entry,
              // so picking that entry here while Quantidade is checked moves the choice to Peso.
              // The cast to Int32 works because PopulaComboBalanca binds int keys as values.
              if (((ComboBox)sender) == cbTab1BalancasPorCodigo && rbTab1BalancasPorCodigo.Checked)
                if (cbTab1BalancasPorCodigo.SelectedValue != null && (Int32)cbTab1BalancasPorCodigo.SelectedValue == BalancaTO.TODAS_USB && rbTab1PerfQuantidade.Checked)
                  rbTab1PerfPeso.Checked = true;
              // Selecting a value removes the error icon that Validar may have set on this combo.
              FProvedorErros.SetError((ComboBox)sender, string.Empty);
            }
        }

        /// <summary>
        /// AjustaSelecaoBalancas updates the scale radios and combos, then
        /// VerificaCombosDepartamento keeps department selection for scales and for items from
        /// being active at the same time.
        /// </summary>
        private void rbTab1TodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab1TodasBalancas, rbTab1BalancasPorDepartamento,
                                  rbTab1BalancasPorCodigo, cbTab1BalancasPorDepartamento, cbTab1BalancasPorCodigo);
            VerificaCombosDepartamento(sender as RadioButton);
        }

        private void rbTab1PerfPeso_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Both period radios share this handler; the date pickers are usable only when an interval
        /// is chosen, and RecuperaFiltro reads their values only in that case.
        /// </summary>
        private void rbTab1PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            FdtTab1PeriodoInicio.Enabled = rbTab1PeriodoIntervalo.Checked;
            FdtTab1PeriodoFim.Enabled = rbTab1PeriodoIntervalo.Checked;
        }

        /// <summary>
        /// A non-zero result from the base validation is returned unchanged; otherwise the five
        /// checks here run and any failure turns the result into 20000.
        /// </summary>
        public override int Validar()
        {
            int retorno = base.Validar();
            if (retorno == 0)
            {
                // The &= operator does not short-circuit, so every check runs even after one
                // fails, letting each one flag its own control.
                Boolean ok = ValidaCombo(rbTab1BalancasPorCodigo, cbTab1BalancasPorCodigo);
                ok &= ValidaCombo(rbTab1BalancasPorDepartamento, cbTab1BalancasPorDepartamento);
                ok &= ValidaPeriodo(rbTab1PeriodoIntervalo, FdtTab1PeriodoInicio, FdtTab1PeriodoFim);
                ok &= ValidaCombo(rbTab1ItensPorCodigo, cbTab1ItensPorCodigo);
                ok &= ValidaCombo(rbTab1ItensPorDepartamento, cbTab1ItensPorDepartamento);

                if (!ok)
                    retorno = 20000;
            }
            return retorno;
        }
        /// <summary>
        /// Toggles the four caption/value label pairs of the footer together; the designer starts
        /// them hidden.
        /// </summary>
        private void ExibeTotaisAcumulados(bool exibir)
        {
          lbTab1TotalPeso.Visible = exibir;
          lbTab1ValorTotalPeso.Visible = exibir;
          lbTab1TotalQuantidade.Visible = exibir;
          lbTab1ValorTotalQuantidade.Visible = exibir;
          lbTab1TotalTransacoes.Visible = exibir;
          lbTab1ValorTotalTransacoes.Visible = exibir;
          lbTab1TotalVendas.Visible = exibir;
          lbTab1ValorTotalVendas.Visible = exibir;
        }


        /// <summary>
        /// Picks one of three display modes from the scale-code combo, then rebuilds the grid
        /// columns and binds the result. The SelectedItem test guards the case where nothing is
        /// selected, and the comparison uses the string form of SelectedValue.
        /// </summary>
        public override void VisualizaResultado(DataTable resultado)
        {
            if (cbTab1BalancasPorCodigo.SelectedItem != null && cbTab1BalancasPorCodigo.SelectedValue.ToString().Equals(BalancaTO.TODAS_MGVIII_9091.ToString()))
            {
                // Grouped TODAS_MGVIII_9091 entry: totals are hidden and every performance option
                // is disabled.
                ExibeTotaisAcumulados(false);
                rbTab1PerfPreco.Enabled = false;
                rbTab1PerfPeso.Enabled = false;
                rbTab1PerfQuantidade.Enabled = false;
            }
            else
            {
                if (cbTab1BalancasPorCodigo.SelectedItem != null && cbTab1BalancasPorCodigo.SelectedValue.ToString().Equals(BalancaTO.TODAS_USB.ToString()))
                {
                  // Grouped TODAS_USB entry: totals are hidden, weight and price stay available,
                  // and quantity is disabled.
                  ExibeTotaisAcumulados(false);
                  rbTab1PerfPreco.Enabled = true;
                  rbTab1PerfPeso.Enabled = true;
                  rbTab1PerfQuantidade.Enabled = false;
                }
                else
                {
                  // Any other selection, including all scales or a department, shows totals summed
                  // over every row.
                  ExibeTotaisAcumulados(true);
                  rbTab1PerfPreco.Enabled = true;
                  rbTab1PerfPeso.Enabled = true;
                  rbTab1PerfQuantidade.Enabled = true;

                  double peso =  0;
                  decimal preco = 0;
                  int qtd =  0;
                  int quantTransacoes =  0;
                 // Each row must hold values Convert can turn into numbers in these four columns;
                 // a DBNull makes the conversion throw. For two rows with weights 1.5 and 2.25,
                 // the weight label reads 3.750 followed by the weight unit symbol.
                 foreach (DataRow l in resultado.Rows)
                 {
                  peso += Convert.ToDouble(l[CONSTANTES.COL_PESO_ACUMULADO_BD]);
                  preco += Convert.ToDecimal(l[CONSTANTES.COL_PRECO_BD]);
                  qtd += Convert.ToInt32(l[CONSTANTES.COL_QTDE_ACUMULADA_BD]);
                  quantTransacoes += Convert.ToInt32(l[CONSTANTES.COL_TRANSACOES_BD]);
                }

                lbTab1ValorTotalPeso.Text = String.Format("{0:0.000} {1}", peso, FSimboloUnidadePeso);
                // With cents enabled, a summed value of 15.5 is shown as the currency symbol
                // followed by 15.50. Otherwise no decimal places are printed, matching the
                // precision MontaGrid gives the price column.
                if (trabalhaComCentavos)
                  lbTab1ValorTotalVendas.Text = String.Format("{0} {1:0.00}", FSimboloMonetario, preco);
                else
                  lbTab1ValorTotalVendas.Text = String.Format("{0} {1:0}", FSimboloMonetario, preco);

                lbTab1ValorTotalQuantidade.Text = qtd.ToString();
                lbTab1ValorTotalTransacoes.Text = quantTransacoes.ToString();
              }
            }

            // Columns are rebuilt before the new table is bound, then column widths are fitted to
            // the loaded data.
            MontaGrid();

            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

        /// <summary>
        /// Builds the filter straight from the control states. When a by-department or by-code
        /// radio is checked but its combo has no value, -3 is stored instead of leaving the field
        /// null.
        /// </summary>
        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO retorno = new FiltroRelatorioTO();
            retorno.TodasBalancas = rbTab1TodasBalancas.Checked;
            if (!retorno.TodasBalancas)
            {
                retorno.CodDepartamentoBalanca = ConverteParaInteiro(cbTab1BalancasPorDepartamento.SelectedValue);
                if (rbTab1BalancasPorDepartamento.Checked && !retorno.CodDepartamentoBalanca.HasValue)
                    retorno.CodDepartamentoBalanca = -3;

                retorno.CodBalanca = ConverteParaInteiro(cbTab1BalancasPorCodigo.SelectedValue);
                if (rbTab1BalancasPorCodigo.Checked && !retorno.CodBalanca.HasValue)
                    retorno.CodBalanca = -3;
            }
            retorno.TodosItens = rbTab1TodosItens.Checked;
            if (!retorno.TodosItens)
            {
                // AjustaComboSelecaoItem resets the combo of the unchecked item radio to index -1,
                // so its SelectedValue is null and only the chosen criterion carries a value.
                retorno.CodDepartamentoItem = ConverteParaInteiro(cbTab1ItensPorDepartamento.SelectedValue);
                if (rbTab1ItensPorDepartamento.Checked && !retorno.CodDepartamentoItem.HasValue)
                    retorno.CodDepartamentoItem = -3;

                retorno.CodItem = ConverteParaInteiro(cbTab1ItensPorCodigo.SelectedValue);
                if (rbTab1ItensPorCodigo.Checked && !retorno.CodItem.HasValue)
                    retorno.CodItem = -3;
            }

            // If no performance radio is checked, Performance keeps the default of
            // FiltroRelatorioTO.
            if (rbTab1PerfPeso.Checked)
                retorno.Performance = PerformanceEnum.Peso;
            else if (rbTab1PerfPreco.Checked)
                retorno.Performance = PerformanceEnum.Preco;
            else if (rbTab1PerfQuantidade.Checked)
                retorno.Performance = PerformanceEnum.Quantidade;


            // DataInicio and DataFim are set only for an interval; with all days chosen they keep
            // their defaults.
            retorno.TodosDias = rbTab1PeriodoTodosDias.Checked;
            if (rbTab1PeriodoIntervalo.Checked)
            {
                retorno.DataInicio = FdtTab1PeriodoInicio.Value;
                retorno.DataFim = FdtTab1PeriodoFim.Value;
            }
            return retorno;
        }

        public override void CriaObjeto()
        {
            // The base setup runs first, before the inherited fields used below are read; the
            // query object for this panel is the Acumulados instance.
            base.CriaObjeto();
            consultaRelatorioNegocio = Acumulados;

            // The pickers get the current date before ValueChanged is hooked, so this initial
            // assignment does not trigger FdtVisualizacao_ValueChanged.
            FdtTab1PeriodoInicio.Value = dataAtual;
            FdtTab1PeriodoFim.Value = dataAtual;

            FdtTab1PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
            FdtTab1PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);

            // Each combo gets its own copy of the department list. Binding the same list object to
            // both would make them share one position in the binding context, so choosing a
            // department in one would move the other.
            cbTab1BalancasPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);
            cbTab1ItensPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);

            cbTab1BalancasPorDepartamento.DisplayMember = "Descricao";
            cbTab1BalancasPorDepartamento.ValueMember = "Codigo";
            cbTab1ItensPorDepartamento.DisplayMember = "Descricao";
            cbTab1ItensPorDepartamento.ValueMember = "Codigo";

            // Data binding selects the first item automatically; -1 starts both combos with no
            // selection.
            cbTab1BalancasPorDepartamento.SelectedIndex = -1;
            cbTab1ItensPorDepartamento.SelectedIndex = -1;
            PopulaComboBalanca(cbTab1BalancasPorCodigo, balancaNegocio.SelecionaComTransacoesAcumuladasAtivaTOs());

            ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            // The dictionary is wrapped in a BindingSource so the combo lists its KeyValuePair
            // entries, showing Value and returning the int Key. With an empty dictionary the combo
            // is left without a data source.
            Dictionary<Int32, string> list = itemNegocio.SelecionaItensToCombo();
            if (list.Count > 0)
            {
                cbTab1ItensPorCodigo.DataSource = new BindingSource(list, null);
                cbTab1ItensPorCodigo.DisplayMember = "Value";
                cbTab1ItensPorCodigo.ValueMember = "Key";
                cbTab1ItensPorCodigo.SelectedIndex = -1;
            }

            // Without permission to delete transaction data, the clear button is disabled.
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.ExcluirDadosTransacoes))
            {
                btnTab1Limpar.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps scale selection by department and item selection by department mutually exclusive.
        /// When the sender is one side's department radio, the other side's department radio and
        /// combo are disabled and its selection is cleared. Otherwise the other radio is re-enabled
        /// only while this side's department radio is unchecked. CheckedChanged fires both for the
        /// radio losing the check and for the one gaining it, so this can run twice for one click.
        /// </summary>
        private void VerificaCombosDepartamento(RadioButton rbSelecionado)
        {
            if (rbSelecionado == rbTab1BalancasPorDepartamento)
            {
                rbTab1ItensPorDepartamento.Enabled = false;
                cbTab1ItensPorDepartamento.Enabled = false;
                cbTab1ItensPorDepartamento.SelectedIndex = -1;
            }
            else if (!rbTab1BalancasPorDepartamento.Checked)
                rbTab1ItensPorDepartamento.Enabled = true;
            if (rbSelecionado == rbTab1ItensPorDepartamento)
            {
                rbTab1BalancasPorDepartamento.Enabled = false;
                cbTab1BalancasPorDepartamento.Enabled = false;
                cbTab1BalancasPorDepartamento.SelectedIndex = -1;
            }
            else if (!rbTab1ItensPorDepartamento.Checked)
                rbTab1BalancasPorDepartamento.Enabled = true;
        }

        private void btnTab1Limpar_Click(object sender, EventArgs e)
        {
            // Confirmation uses the translated text of tag 114123. Answering No leaves the grid
            // and the stored data untouched.
            string mensagem = FTraducao.TraduzTag("114123");

            DialogResult result = CustomMessageBox.Confirmacao(null, mensagem, MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // The grid is emptied first. An empty DataTable has no rows, so on the ordinary
                // path the footer totals drop to zero. Deletion then uses the filter built from
                // the current controls, and log entry 114625 records the current user.
                VisualizaResultado(new DataTable());
                Acumulados.ExcluiDadosDaConsulta(this.RecuperaFiltro());

                LoggerApp.GeraLog(114625,
                                CategoriaLogAplicacao.informacao, null,
                                this.GetType().Name,
                                InformacoesMGV.CodigoUsuarioCorrente, true, true);

            }
        }

        /// <summary>
        /// Enables each item combo only while its radio is checked.
        /// </summary>
        private void AjustaComboSelecaoItem()
        {
            cbTab1ItensPorDepartamento.Enabled = rbTab1ItensPorDepartamento.Checked;
            cbTab1ItensPorCodigo.Enabled = rbTab1ItensPorCodigo.Checked;

            //Altera os selecteditindex dos combos caso eles estejam desabilitados para
            //que o validator não acuse erro
            if (!cbTab1ItensPorDepartamento.Enabled)
            {
                cbTab1ItensPorDepartamento.SelectedIndex = -1;
            }
            if (!cbTab1ItensPorCodigo.Enabled)
            {
                cbTab1ItensPorCodigo.SelectedIndex = -1;
            }
        }

        private void rbTab1TodosItens_CheckedChanged(object sender, EventArgs e)
        {
            // FProvedorErros.Clear removes every error icon, not only those of the item combos.
            FProvedorErros.Clear();
            AjustaComboSelecaoItem();
        }

        /// <summary>
        /// Shared by the scale department and scale code radios; it takes the same steps as the
        /// all-scales handler.
        /// </summary>
        private void rbTab1BalancasPorDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab1TodasBalancas, rbTab1BalancasPorDepartamento,
                                  rbTab1BalancasPorCodigo, cbTab1BalancasPorDepartamento, cbTab1BalancasPorCodigo);
            VerificaCombosDepartamento(sender as RadioButton);
        }

        private void rbTab1ItensPorCodigo_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the item department and item code radios.
            FProvedorErros.Clear();
            AjustaComboSelecaoItem();
        }

        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Supplies grid caption text for a tag from the translation cache, passing an empty
            // string as the second argument.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        public override void MontaGrid()
        {

            dxGridAlnolor1.DataSource = TabelaVazia;
            // The array holds exactly ten columns and i is pre-incremented, so after the weight
            // column is created colunas[i] still points at it for the format settings. Adding a
            // column means enlarging the array.
            GridColumn[] colunas = new GridColumn[10];
            Int32 i = -1;
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaData(false, CONSTANTES.COL_DATA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_ITEM));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_DESC_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESC_ITEM));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_DEPT_ITEM_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPT_ITEM));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_BALANCA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_BALANCA));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaString(false, CONSTANTES.COL_DEPT_BALANCA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPT_BALANCA));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_QTDE_ACUMULADA_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE_ACUMULADA));
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_PESO_ACUMULADO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO_ACUMULADO));
            // Weight is shown with three decimals, as in the footer total.
            colunas[i].DisplayFormat.FormatString = "{0:0.000}";
            colunas[i].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The price column gets 2 decimals when cents are enabled and 0 otherwise.
            if (trabalhaComCentavos)
              colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO), false, 2);
            else
              colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaFloat(false, CONSTANTES.COL_PRECO_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO), false, 0);
            colunas[++i] = dxGridAlnolor1.AlnolorCriaColunaDefault(false, CONSTANTES.COL_TRANSACOES_BD, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TRANSACOES));

            dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        /// <summary>
        /// Builds the scale combo items as int code/text pairs. Scales recognised by
        /// VerificaMGVIII9091 collapse into one TODAS_MGVIII_9091 entry, and those recognised by
        /// VerificaMGVIIIPrix collapse into one TODAS_USB entry. Every other scale appears under
        /// its own code, so each element must be a BalancaTO whose Codigo parses as an Int32.
        /// </summary>
        protected void PopulaComboBalanca(ComboBox comboBalanca, List<AbstractTO> listaBalanca)
        {
            Boolean flagMGVIII9091 = false;
            Boolean flagMGVIIIPrix = false;

            BalancaNegocio bn = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            List<KeyValuePair<int, string>> dataSource = new List<KeyValuePair<int, string>>();

            foreach (BalancaTO balanca in listaBalanca)
            {
                // The 9091 test runs first, so a scale matching both tests joins that group. Each
                // group entry is inserted at index 0, so the group found later ends up on top. For
                // scales in the order plain 5, 9091, Prix, the list becomes Prix, 9091, 5.
                if (bn.VerificaMGVIII9091(balanca))
                {
                    if (!flagMGVIII9091)
                    {
                        flagMGVIII9091 = true;
                        dataSource.Insert(0, new KeyValuePair<int, string>(BalancaTO.TODAS_MGVIII_9091, "2090/2124/2180"));
                    }
                }
                else
                    if (bn.VerificaMGVIIIPrix(balanca))
                    {
                        if (!flagMGVIIIPrix)
                        {
                            flagMGVIIIPrix = true;
                            dataSource.Insert(0, new KeyValuePair<int, string>(BalancaTO.TODAS_USB, "PrixII/PrixIII"));
                        }
                    }
                    else
                    {
                        dataSource.Add(new KeyValuePair<int, string>(Convert.ToInt32(balanca.Codigo), balanca.Codigo));
                    }
            }
            // With an empty scale list the combo keeps whatever data source it had; otherwise it
            // binds with nothing selected.
            if (listaBalanca.Count > 0)
            {

                comboBalanca.DataSource = dataSource;
                comboBalanca.DisplayMember = "Value";
                comboBalanca.ValueMember = "Key";
                comboBalanca.SelectedIndex = -1;
            }
        }

        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            // The base export logic runs first. Without scheduling options the grid is exported to
            // the Xls format with empty path and title arguments; otherwise
            // ExportacaoGridAlnolorComAgendamento handles the export.
            base.ExportaDadosGrid(opcoesAgendamento);

            if (opcoesAgendamento == null)
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xls, "",
                    "", true, null, null);
            else
              ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1);
        }
    }
}

/*
 * Builds a sales query screen from scale, item, period and performance choices and shows the
 * resulting rows in a DevExpress grid, with optional totals underneath. CriaObjeto loads the
 * combos and sets the date pickers. Radio-button handlers keep each combo enabled and cleared in
 * step with its mode. Validar, RecuperaFiltro and VisualizaResultado turn the current choices into
 * a checked FiltroRelatorioTO and show the returned DataTable, and MontaGrid rebuilds the columns
 * before every bind. The clear button deletes the stored data that matches the current filter,
 * after the user confirms.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpressCustom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Properties;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using LOGAPP = Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    /// <summary>
    /// Uses members that are not declared in this class, such as FProvedorErros, listaDepartamento,
    /// balancaNegocio, dataAtual, Acumulados, FSimboloMonetario, FSimboloUnidadePeso and
    /// trabalhaComCentavos, so this class depends on them being set up before CriaObjeto runs.
    /// </summary>
    public class ucConsultaDadosGerenciais_Vendas : ucConsultaDadosGerenciaisPadrao
    {
        private DataTable TabelaVazia;
        private IContainer components;
        private Panel panel1;
        private GroupBox gbTab1SelecaoItens;
        private ComboBox cbTab1ItensPorDepartamento;
        private ComboBox cbTab1ItensPorCodigo;
        private RadioButton rbTab1ItensPorDepartamento;
        private RadioButton rbTab1ItensPorCodigo;
        private RadioButton rbTab1TodosItens;
        private GroupBox gbTab1SelecaoBalanca;
        private ComboBox cbTab1BalancasPorDepartamento;
        private ComboBox cbTab1BalancasPorCodigo;
        private RadioButton rbTab1BalancasPorDepartamento;
        private RadioButton rbTab1BalancasPorCodigo;
        private RadioButton rbTab1TodasBalancas;
        private GroupBox gbTab1Periodo;
        private Label lbTab1Periodo;
        private RadioButton rbTab1PeriodoIntervalo;
        private RadioButton rbTab1PeriodoTodosDias;
        private DateTimePicker FdtTab1PeriodoInicio;
        private DateTimePicker FdtTab1PeriodoFim;
        private GroupBox gbTab1Performance;
        private RadioButton rbTab1PerfQuantidade;
        private RadioButton rbTab1PerfPreco;
        private RadioButton rbTab1PerfPeso;
        private Panel panel2;
        private Label lbTab1TotalQuantidade;
        private Label lbTab1ValorTotalPeso;
        private Label lbTab1ValorTotalVendas;
        private Label lbTab1TotalPeso;
        private Label lbTab1ValorTotalQuantidade;
        private Label lbTab1ValorTotalTransacoes;
        private Label lbTab1TotalVendas;
        private Label lbTab1TotalTransacoes;
        private Button btnTab1Limpar;
        private Panel pGrid;
        private DxGridAlnolor dxGridAlnolor1;
        private GridView gridView1;

        /// <summary>
        /// The int constants are translation tags passed to TraduzTag for column captions. The
        /// string constants are DataTable column names, used both to bind grid columns and to read
        /// values when totals are summed. A rename on either side must be made in both places.
        /// </summary>
        private struct CONSTANTES
        {
            // Textos das colunas
            public const int COL_DATA = 114071;
            public const int COL_ITEM = 114072;
            public const int COL_DEPT_ITEM = 114073;
            public const int COL_BALANCA = 114074;
            public const int COL_DEPT_BALANCA = 114075;
            public const int COL_QTDE_ACUMULADA = 114076;
            public const int COL_PESO_ACUMULADO = 114077;
            public const int COL_PRECO = 114257;          
            public const int COL_TRANSACOES = 114079;
            public const int COL_DESC_ITEM  = 114219;

            // Nomes das colunas na tabela de resultados de consulta no banco de dados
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

        /// <summary>
        /// Only builds the designer controls. The combos stay empty until CriaObjeto fills them.
        /// </summary>
        public ucConsultaDadosGerenciais_Vendas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all four selection combos, per InitializeComponent. It does nothing when a
        /// combo is reset to SelectedIndex -1, because SelectedItem is then null. If the
        /// scale-by-code combo shows value -1 while its radio is checked, the quantity performance
        /// choice is moved to weight. The cast to int assumes that combo's values are ints, as
        /// PopulaComboBalanca binds them.
        /// </summary>
        private void cbTab1BalancasPorDepartamento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem != null)
            {
                if (((ComboBox)sender == cbTab1BalancasPorCodigo) && (rbTab1BalancasPorCodigo.Checked == true))
                {
                    if ((cbTab1BalancasPorCodigo.SelectedValue != null) && ((int)cbTab1BalancasPorCodigo.SelectedValue == -1))
                    {
                        if (rbTab1PerfQuantidade.Checked)
                        {
                            rbTab1PerfPeso.Checked = true;
                        }
                    }
                }
                // Clears any validation mark on the combo that now has a selection.
                FProvedorErros.SetError(((ComboBox)sender), string.Empty);
            }
        }

        /// <summary>
        /// Handles only the all-scales radio; the two other scale radios share the handler below.
        /// Because CheckedChanged fires both for the radio being unchecked and for the one being
        /// checked, one switch causes two calls, each with its own sender.
        /// </summary>
        private void rbTab1TodasBalancas_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab1TodasBalancas, rbTab1BalancasPorDepartamento, rbTab1BalancasPorCodigo, cbTab1BalancasPorDepartamento, cbTab1BalancasPorCodigo);
            VerificaCombosDepartamento(sender as RadioButton);
        }

        /// <summary>
        /// Shared by all three performance radios. RecuperaFiltro reads the choice directly, so no
        /// action is needed here.
        /// </summary>
        private void rbTab1PerfPeso_CheckedChanged(object sender, EventArgs e)
        {
            // Nada para fazer aqui
        }

        /// <summary>
        /// Wired to both period radios, so the pickers follow the interval radio whichever one
        /// changed.
        /// </summary>
        private void rbTab1PeriodoTodosDias_CheckedChanged(object sender, EventArgs e)
        {
            this.FdtTab1PeriodoInicio.Enabled = this.rbTab1PeriodoIntervalo.Checked;
            this.FdtTab1PeriodoFim.Enabled = this.rbTab1PeriodoIntervalo.Checked;
        }

        /// <summary>
        /// Runs the base checks first; the local checks run only when the base returns Ok. Each
        /// result is stored in its own variable before they are combined, so every check runs even
        /// after an earlier one fails.
        /// </summary>
        public override int Validar()
        {
            int res = base.Validar();

            if (res == (int)StatusConsultaEnum.Ok)
            {
                bool bbalancaCodigo = this.ValidaCombo(this.rbTab1BalancasPorCodigo, this.cbTab1BalancasPorCodigo);
                bool bbalancaDepartamento = this.ValidaCombo(this.rbTab1BalancasPorDepartamento, this.cbTab1BalancasPorDepartamento);
                bool bperiodoIntervalo = this.ValidaPeriodo(this.rbTab1PeriodoIntervalo, this.FdtTab1PeriodoInicio, this.FdtTab1PeriodoFim);
                bool bitemCodigo = this.ValidaCombo(this.rbTab1ItensPorCodigo, this.cbTab1ItensPorCodigo);
                bool bitemDepartamento = this.ValidaCombo(this.rbTab1ItensPorDepartamento, this.cbTab1ItensPorDepartamento);

                if (!(bbalancaCodigo && bbalancaDepartamento && bperiodoIntervalo && bitemCodigo && bitemDepartamento))
                {
                    res = (int)StatusConsultaEnum.Validacoes;
                }
            }

            return res;
        }

        /// <summary>
        /// Shows or hides the four caption/value label pairs together, so a caption never appears
        /// without its value.
        /// </summary>
        private void ExibeTotaisAcumulados(bool exibir)
        {
            this.lbTab1TotalPeso.Visible = exibir;
            this.lbTab1ValorTotalPeso.Visible = exibir;

            this.lbTab1TotalQuantidade.Visible = exibir;
            this.lbTab1ValorTotalQuantidade.Visible = exibir;

            this.lbTab1TotalTransacoes.Visible = exibir;
            this.lbTab1ValorTotalTransacoes.Visible = exibir;

            this.lbTab1TotalVendas.Visible = exibir;
            this.lbTab1ValorTotalVendas.Visible = exibir;
        }

        /// <summary>
        /// Picks one of three display modes from the scale-by-code combo. It compares the selected
        /// value as text against the grouped ids built in PopulaComboBalanca. The MGVIII group
        /// hides totals and disables all performance radios. The Prix group hides totals and
        /// disables only quantity. Anything else, including no selection, shows totals.
        /// </summary>
        public override void VisualizaResultado(DataTable resultado)
        {
            // Ocultar/exibir os totalizadores
            if ((this.cbTab1BalancasPorCodigo.SelectedItem != null) && 
                (this.cbTab1BalancasPorCodigo.SelectedValue.ToString().Equals(((int)BalancaNegocioIdEnum.ApenasMGVIII).ToString())))
            {
                ExibeTotaisAcumulados(false);
                this.rbTab1PerfPreco.Enabled = false;
                this.rbTab1PerfPeso.Enabled = false;
                this.rbTab1PerfQuantidade.Enabled = false;
            }
            else if ((this.cbTab1BalancasPorCodigo.SelectedItem != null) &&
                     (this.cbTab1BalancasPorCodigo.SelectedValue.ToString().Equals(((int)BalancaNegocioIdEnum.ApenasPrix).ToString())))
            {
                ExibeTotaisAcumulados(false);
                this.rbTab1PerfPreco.Enabled = true;
                this.rbTab1PerfPeso.Enabled = true;
                this.rbTab1PerfQuantidade.Enabled = false;
            }
            else
            {
                ExibeTotaisAcumulados(true);
                this.rbTab1PerfPreco.Enabled = true;
                this.rbTab1PerfPeso.Enabled = true;
                this.rbTab1PerfQuantidade.Enabled = true;

                double peso = 0;
                decimal preco = 0;
                int quantidade = 0;
                int transacoes = 0;

                // Sums the four numeric columns over every row, so an empty table shows zero
                // totals.
                foreach (DataRow registro in resultado.Rows)
                {
                    peso += Convert.ToDouble(registro[CONSTANTES.COL_PESO_ACUMULADO_BD]);
                    preco += Convert.ToDecimal(registro[CONSTANTES.COL_PRECO_BD]);
                    quantidade += Convert.ToInt32(registro[CONSTANTES.COL_QTDE_ACUMULADA_BD]);
                    transacoes += Convert.ToInt32(registro[CONSTANTES.COL_TRANSACOES_BD]);
                }

                // Weight always uses three decimals. For example, rows of 1.5 and 2.25 give
                // "3.750" followed by FSimboloUnidadePeso.
                this.lbTab1ValorTotalPeso.Text = String.Format("{0:0.000} {1}", peso, FSimboloUnidadePeso);
                // Price precision follows trabalhaComCentavos, matching the decimals MontaGrid
                // gives the price column. For example, 10.4 plus 4 shows as 14.40 with cents and
                // as 14 without.
                if (trabalhaComCentavos)
                {
                    this.lbTab1ValorTotalVendas.Text = String.Format("{0} {1:0.00}", FSimboloMonetario, preco);
                }
                else
                {
                    this.lbTab1ValorTotalVendas.Text = String.Format("{0} {1:0}", FSimboloMonetario, preco);
                }
                this.lbTab1ValorTotalQuantidade.Text = quantidade.ToString();
                this.lbTab1ValorTotalTransacoes.Text = transacoes.ToString();

            }
            // Columns are rebuilt before the data is bound, and BestFitColumns runs after binding
            // so the widths fit the new content.
            MontaGrid();
            dxGridAlnolor1.DataSource = resultado;
            dxGridAlnolor1.GridViewAlnolor.BestFitColumns();
        }

        public override FiltroRelatorioTO RecuperaFiltro()
        {
            FiltroRelatorioTO result = new FiltroRelatorioTO();

            result.TodasBalancas = this.rbTab1TodasBalancas.Checked;
            if (!result.TodasBalancas)
            {
                result.CodDepartamentoBalanca = this.ConverteParaInteiro(this.cbTab1BalancasPorDepartamento.SelectedValue);
                if (this.rbTab1BalancasPorDepartamento.Checked)
                {
                    if (!result.CodDepartamentoBalanca.HasValue)
                    {
                        result.CodDepartamentoBalanca = -3;
                    }
                }
                result.CodBalanca = this.ConverteParaInteiro(this.cbTab1BalancasPorCodigo.SelectedValue);
                if (this.rbTab1BalancasPorCodigo.Checked)
                {
                    if (!result.CodBalanca.HasValue)
                    {
                        result.CodBalanca = -3;
                    }
                }
            }

            result.TodosItens = this.rbTab1TodosItens.Checked;
            if (!result.TodosItens)
            {
                result.CodDepartamentoItem = this.ConverteParaInteiro(this.cbTab1ItensPorDepartamento.SelectedValue);
                if (this.rbTab1ItensPorDepartamento.Checked)
                {
                    if (!result.CodDepartamentoItem.HasValue)
                    {
                        result.CodDepartamentoItem = -3;
                    }
                }
                result.CodItem = this.ConverteParaInteiro(this.cbTab1ItensPorCodigo.SelectedValue);
                if (this.rbTab1ItensPorCodigo.Checked)
                {
                    if (!result.CodItem.HasValue)
                    {
                        result.CodItem = -3;
                    }
                }
            }

            if (rbTab1PerfPeso.Checked == true)
            {
                result.Performance = PerformanceEnum.Peso;
            }
            else if (rbTab1PerfPreco.Checked == true)
            {
                result.Performance = PerformanceEnum.Preco;
            }
            else if (rbTab1PerfQuantidade.Checked == true)
            {
                result.Performance = PerformanceEnum.Quantidade;
            }

            result.TodosDias = this.rbTab1PeriodoTodosDias.Checked;
            if (this.rbTab1PeriodoIntervalo.Checked)
            {
                result.DataInicio = this.FdtTab1PeriodoInicio.Value;
                result.DataFim = this.FdtTab1PeriodoFim.Value;
            }

            return result;
        }

        /// <summary>
        /// Calls the base first, then points consultaRelatorioNegocio at Acumulados, which is also
        /// the object btnTab1Limpar_Click deletes through.
        /// </summary>
        public override void CriaObjeto()
        {
            base.CriaObjeto();
            
            // Dados
            this.consultaRelatorioNegocio = this.Acumulados;

            // Datas
            this.FdtTab1PeriodoInicio.Value = this.dataAtual;
            // Both pickers get their values before the ValueChanged handlers are attached, so this
            // initial assignment does not fire FdtVisualizacao_ValueChanged.
            this.FdtTab1PeriodoFim.Value = this.dataAtual;
            this.FdtTab1PeriodoInicio.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);
            this.FdtTab1PeriodoFim.ValueChanged += new EventHandler(FdtVisualizacao_ValueChanged);

            // Balanças
            cbTab1BalancasPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);
            // Each department combo gets its own list copy. WinForms shares one currency position
            // between controls bound to the same list object, so one shared list would make
            // choosing a scale department also choose an item department.
            cbTab1ItensPorDepartamento.DataSource = new List<DepartamentoTO>(listaDepartamento);

            cbTab1BalancasPorDepartamento.DisplayMember = "Descricao";
            cbTab1BalancasPorDepartamento.ValueMember = "Codigo";
            cbTab1ItensPorDepartamento.DisplayMember = "Descricao";
            cbTab1ItensPorDepartamento.ValueMember = "Codigo";

            // Binding a list selects its first entry automatically; setting -1 starts both combos
            // empty.
            cbTab1BalancasPorDepartamento.SelectedIndex = -1;
            cbTab1ItensPorDepartamento.SelectedIndex = -1;

            List<AbstractTO> listBalancas = this.balancaNegocio.SelecionaComTransacoesAcumuladasAtivaTOs();
            // The scale list is grouped by PopulaComboBalanca rather than bound as it comes.
            PopulaComboBalanca(this.cbTab1BalancasPorCodigo, listBalancas);

            // Itens
            ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            Dictionary<int, string> itens = itemNegocio.SelecionaItensToCombo();
            // With no items, the item-code combo stays unbound, so its SelectedValue stays null.
            if (itens.Count > 0)
            {
                // A BindingSource over the dictionary exposes KeyValuePair entries, which is why
                // Key and Value are used as the member names.
                cbTab1ItensPorCodigo.DataSource = new BindingSource(itens, null);
                cbTab1ItensPorCodigo.DisplayMember = "Value";
                cbTab1ItensPorCodigo.ValueMember = "Key";
                cbTab1ItensPorCodigo.SelectedIndex = -1;
            }

            //Verifica a permissão de apagar os dados
            if (!FuncoesAcesso.TemPermisao(TipoAcessoEnum.ApagarDados))
            {
                // Without the delete-data permission, the clear button stays disabled for the life
                // of the control.
                this.btnTab1Limpar.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the department filters for scales and for items mutually exclusive. Choosing one
        /// disables and clears the other's department radio or combo. The other's radio is
        /// re-enabled only when the department radio on this side is not checked, so the two calls
        /// for a single switch leave the same result whichever order they run in. Item combos are
        /// re-enabled only through AjustaComboSelecaoItem.
        /// </summary>
        private void VerificaCombosDepartamento(RadioButton rbSelecionado)
        {
            //Se o que foi selecionado foi o combo de departamento de balança
            if (rbSelecionado == rbTab1BalancasPorDepartamento)
            {
                rbTab1ItensPorDepartamento.Enabled = false;
                cbTab1ItensPorDepartamento.Enabled = false;
                cbTab1ItensPorDepartamento.SelectedIndex = -1;
            }
            else
            {
                if (!rbTab1BalancasPorDepartamento.Checked)
                {
                    rbTab1ItensPorDepartamento.Enabled = true;
                }
            }

            //Se o que foi selecionado foi o combo de departamento de itens
            if (rbSelecionado == rbTab1ItensPorDepartamento)
            {
                rbTab1BalancasPorDepartamento.Enabled = false;
                cbTab1BalancasPorDepartamento.Enabled = false;
                cbTab1BalancasPorDepartamento.SelectedIndex = -1;
                return;
            }
            else
            {
                if (!rbTab1ItensPorDepartamento.Checked)
                {
                    rbTab1BalancasPorDepartamento.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The confirmation text comes from a translation tag.
        /// </summary>
        private void btnTab1Limpar_Click(object sender, EventArgs e)
        {
            const string TEXTO_CONFIRMACAO_EXCLUIR = "114123";

            string texto = FTraducao.TraduzTag(TEXTO_CONFIRMACAO_EXCLUIR);

            DialogResult Opcao;
            Opcao = CustomMessageBox.Confirmacao(null, texto, MessageBoxButtons.YesNo);
            
            if (Opcao == DialogResult.Yes)
            {
                // The grid is emptied before the deletion runs. If ExcluiDadosDaConsulta throws,
                // the grid is already empty and no log entry is written.
                this.VisualizaResultado(new DataTable());
                // Deletes using a filter rebuilt from the current controls, so it covers exactly
                // what a query with these choices would cover.
                this.Acumulados.ExcluiDadosDaConsulta(this.RecuperaFiltro()); // Faz a limpeza dos dados
                LoggerApp.GeraLog(114625, LOGAPP.CategoriaLogAplicacao.Iceberg, null, this.GetType().Name, InformacoesMGV.CodigoUsuarioCorrente, true, true);
            }
        }

        /// <summary>
        /// Each item combo is enabled only while its own radio is checked. A disabled combo is
        /// reset to no selection, so RecuperaFiltro reads no value from it.
        /// </summary>
        private void AjustaComboSelecaoItem()
        {
            this.cbTab1ItensPorDepartamento.Enabled = this.rbTab1ItensPorDepartamento.Checked;
            this.cbTab1ItensPorCodigo.Enabled = this.rbTab1ItensPorCodigo.Checked;

            if (!this.cbTab1ItensPorDepartamento.Enabled)
            {
                this.cbTab1ItensPorDepartamento.SelectedIndex = -1;
            }

            if (!this.cbTab1ItensPorCodigo.Enabled)
            {
                this.cbTab1ItensPorCodigo.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Clears all validation marks before adjusting, so stale errors on now-disabled combos
        /// disappear.
        /// </summary>
        private void rbTab1TodosItens_CheckedChanged(object sender, EventArgs e)
        {
            this.FProvedorErros.Clear();
            this.AjustaComboSelecaoItem();
        }

        /// <summary>
        /// Shared by the scale-by-department and scale-by-code radios.
        /// </summary>
        private void rbTab1BalancasPorDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            AjustaSelecaoBalancas(rbTab1TodasBalancas, rbTab1BalancasPorDepartamento, rbTab1BalancasPorCodigo, cbTab1BalancasPorDepartamento, cbTab1BalancasPorCodigo);
            VerificaCombosDepartamento(sender as RadioButton);
        }

        /// <summary>
        /// Shared by the item-by-department and item-by-code radios.
        /// </summary>
        private void rbTab1ItensPorCodigo_CheckedChanged(object sender, EventArgs e)
        {
            this.FProvedorErros.Clear();
            this.AjustaComboSelecaoItem();
        }

        /// <summary>
        /// Resolves grid text through the cached translation, falling back to an empty string.
        /// </summary>
        public override void dxGridAlnolor1_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Adds exactly ten columns through the pre-incremented index: 0 for date through 9 for
        /// transactions. The array size must grow with any new column, or the last assignment goes
        /// out of bounds.
        /// </summary>
        public override void MontaGrid()
        {
            this.dxGridAlnolor1.DataSource = this.TabelaVazia;

            GridColumn[] coluna = new GridColumn[10]; // Número máximo de colunas no grid.
            int indice = -1;

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaData(false,
                CONSTANTES.COL_DATA_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DATA));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_ITEM_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_ITEM));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_DESC_ITEM_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DESC_ITEM));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_DEPT_ITEM_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPT_ITEM));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_BALANCA_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_BALANCA));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaString(false, 
                CONSTANTES.COL_DEPT_BALANCA_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_DEPT_BALANCA));

            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_QTDE_ACUMULADA_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_QTDE_ACUMULADA));
            
            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_PESO_ACUMULADO_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PESO_ACUMULADO));
            
            // The index still points at the weight column here, so the three-decimal format and
            // the caption fix apply only to it.
            coluna[indice].DisplayFormat.FormatString = "{0:0.000}";
            coluna[indice].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // If the translated caption lacks the unit in parentheses, an empty "()" in it is
            // filled with FSimboloUnidadePeso. A caption without "()" is left unchanged.
            if (!coluna[indice].Caption.Contains("(" + FSimboloUnidadePeso + ")"))
            {
                coluna[indice].Caption = coluna[indice].Caption.Replace("()", "(" + FSimboloUnidadePeso + ")");
            }

            // Uses two decimals or none, matching the total-sales label in VisualizaResultado.
            if (trabalhaComCentavos)
            {
                coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaFloat(false,
                    CONSTANTES.COL_PRECO_BD,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO),
                    false, 2);
            }
            else
            {
                coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaFloat(false,
                    CONSTANTES.COL_PRECO_BD,
                    TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_PRECO),
                    false, 0);
            }

            // Fills the currency symbol into the price caption the same way as for weight.
            if (!coluna[indice].Caption.Contains("(" + FSimboloMonetario + ")"))
            {
                coluna[indice].Caption = coluna[indice].Caption.Replace("()", "(" + FSimboloMonetario + ")");
            }
            
            coluna[++indice] = this.dxGridAlnolor1.AlnolorCriaColunaDefault(false,
                CONSTANTES.COL_TRANSACOES_BD,
                TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.COL_TRANSACOES));

            // Applies the read-only grid setup to the whole array.
            this.dxGridAlnolor1.AlnolorConfiguraGridNaoEditavel(coluna, true);
        }

        /// <summary>
        /// Collapses every MGVIII9091 scale into one entry and every Prix scale into another, each
        /// keyed by its BalancaNegocioIdEnum id. Other scales keep their own code as both key and
        /// text. Both group entries are inserted at index 0, so the group found later ends up
        /// first. For example, MGVIII, other B, Prix gives Prix, MGVIII, B. A non-BalancaTO element
        /// makes the foreach cast throw, and a non-numeric code makes Convert.ToInt32 throw.
        /// </summary>
        protected void PopulaComboBalanca(ComboBox comboBalanca, List<AbstractTO> listaBalanca)
        {
            bool listaContemMGVIII9091 = false;
            bool listaContemPrix = false;

            // Uses a new BalancaNegocio for the logged store, separate from the balancaNegocio
            // that supplied the list.
            BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            var listaBalancasFormatada = new List<KeyValuePair<int, string>>();

            foreach (BalancaTO balanca in listaBalanca)
            {
                if (balancaNegocio.VerificaMGVIII9091(balanca))
                {
                    if (!listaContemMGVIII9091)
                    {
                        listaContemMGVIII9091 = true;
                        listaBalancasFormatada.Insert(0, new KeyValuePair<int, string>((int)BalancaNegocioIdEnum.ApenasMGVIII, "2090/2124/2180"));
                    }
                }
                else if (balancaNegocio.VerificaMGVIIIPrix(balanca))
                {
                    if (!listaContemPrix)
                    {
                        listaContemPrix = true;
                        listaBalancasFormatada.Insert(0, new KeyValuePair<int, string>((int)BalancaNegocioIdEnum.ApenasPrix, "PrixII/PrixIII"));
                    }
                }
                else
                {
                    listaBalancasFormatada.Add(new KeyValuePair<int, string>(Convert.ToInt32(balanca.Codigo), balanca.Codigo));
                }
            }

            // The combo is bound only when the input list has entries; an empty list leaves any
            // previous binding in place.
            if (listaBalanca.Count > 0)
            {
                comboBalanca.DataSource = listaBalancasFormatada;
                comboBalanca.DisplayMember = "Value";
                comboBalanca.ValueMember = "Key";
                comboBalanca.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Runs the base export first. With no schedule options, the grid is exported to Xlsx
        /// straight away; with options, the scheduled export helper takes the grid.
        /// </summary>
        public override void ExportaDadosGrid(AgendamentoExportacaoAcumuladosTO opcoesAgendamento)
        {
            base.ExportaDadosGrid(opcoesAgendamento);
            if (opcoesAgendamento == null)
            {
                dxGridAlnolor1.ExportarDados(DevExpress.XtraPrinting.ExportFormat.Xlsx, "", "", true, null, null);
            }
            else
            {
                ExportacaoGridAlnolorComAgendamento(opcoesAgendamento, dxGridAlnolor1, null);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTab1SelecaoItens = new System.Windows.Forms.GroupBox();
            this.cbTab1ItensPorDepartamento = new System.Windows.Forms.ComboBox();
            this.cbTab1ItensPorCodigo = new System.Windows.Forms.ComboBox();
            this.rbTab1ItensPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbTab1ItensPorCodigo = new System.Windows.Forms.RadioButton();
            this.rbTab1TodosItens = new System.Windows.Forms.RadioButton();
            this.gbTab1SelecaoBalanca = new System.Windows.Forms.GroupBox();
            this.cbTab1BalancasPorDepartamento = new System.Windows.Forms.ComboBox();
            this.cbTab1BalancasPorCodigo = new System.Windows.Forms.ComboBox();
            this.rbTab1BalancasPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbTab1BalancasPorCodigo = new System.Windows.Forms.RadioButton();
            this.rbTab1TodasBalancas = new System.Windows.Forms.RadioButton();
            this.gbTab1Periodo = new System.Windows.Forms.GroupBox();
            this.lbTab1Periodo = new System.Windows.Forms.Label();
            this.rbTab1PeriodoIntervalo = new System.Windows.Forms.RadioButton();
            this.rbTab1PeriodoTodosDias = new System.Windows.Forms.RadioButton();
            this.FdtTab1PeriodoInicio = new System.Windows.Forms.DateTimePicker();
            this.FdtTab1PeriodoFim = new System.Windows.Forms.DateTimePicker();
            this.gbTab1Performance = new System.Windows.Forms.GroupBox();
            this.rbTab1PerfQuantidade = new System.Windows.Forms.RadioButton();
            this.rbTab1PerfPreco = new System.Windows.Forms.RadioButton();
            this.rbTab1PerfPeso = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbTab1TotalQuantidade = new System.Windows.Forms.Label();
            this.lbTab1ValorTotalPeso = new System.Windows.Forms.Label();
            this.lbTab1ValorTotalVendas = new System.Windows.Forms.Label();
            this.lbTab1TotalPeso = new System.Windows.Forms.Label();
            this.lbTab1ValorTotalQuantidade = new System.Windows.Forms.Label();
            this.lbTab1ValorTotalTransacoes = new System.Windows.Forms.Label();
            this.lbTab1TotalVendas = new System.Windows.Forms.Label();
            this.lbTab1TotalTransacoes = new System.Windows.Forms.Label();
            this.btnTab1Limpar = new System.Windows.Forms.Button();
            this.pGrid = new System.Windows.Forms.Panel();
            this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbTab1SelecaoItens.SuspendLayout();
            this.gbTab1SelecaoBalanca.SuspendLayout();
            this.gbTab1Periodo.SuspendLayout();
            this.gbTab1Performance.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTab1SelecaoItens);
            this.panel1.Controls.Add(this.gbTab1SelecaoBalanca);
            this.panel1.Controls.Add(this.gbTab1Periodo);
            this.panel1.Controls.Add(this.gbTab1Performance);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(935, 121);
            this.panel1.TabIndex = 0;
            // 
            // gbTab1SelecaoItens
            // 
            this.gbTab1SelecaoItens.Controls.Add(this.cbTab1ItensPorDepartamento);
            this.gbTab1SelecaoItens.Controls.Add(this.cbTab1ItensPorCodigo);
            this.gbTab1SelecaoItens.Controls.Add(this.rbTab1ItensPorDepartamento);
            this.gbTab1SelecaoItens.Controls.Add(this.rbTab1ItensPorCodigo);
            this.gbTab1SelecaoItens.Controls.Add(this.rbTab1TodosItens);
            this.gbTab1SelecaoItens.Location = new System.Drawing.Point(290, 7);
            this.gbTab1SelecaoItens.Name = "gbTab1SelecaoItens";
            this.gbTab1SelecaoItens.Size = new System.Drawing.Size(276, 107);
            this.gbTab1SelecaoItens.TabIndex = 18;
            this.gbTab1SelecaoItens.TabStop = false;
            this.gbTab1SelecaoItens.Tag = "114009";
            this.gbTab1SelecaoItens.Text = "Seleção de ItensXX";
            // 
            // cbTab1ItensPorDepartamento
            // 
            this.cbTab1ItensPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab1ItensPorDepartamento.Enabled = false;
            this.cbTab1ItensPorDepartamento.FormattingEnabled = true;
            this.cbTab1ItensPorDepartamento.Location = new System.Drawing.Point(98, 42);
            this.cbTab1ItensPorDepartamento.Name = "cbTab1ItensPorDepartamento";
            this.cbTab1ItensPorDepartamento.Size = new System.Drawing.Size(160, 21);
            this.cbTab1ItensPorDepartamento.TabIndex = 10;
            this.cbTab1ItensPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // cbTab1ItensPorCodigo
            // 
            this.cbTab1ItensPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab1ItensPorCodigo.Enabled = false;
            this.cbTab1ItensPorCodigo.FormattingEnabled = true;
            this.cbTab1ItensPorCodigo.Location = new System.Drawing.Point(98, 76);
            this.cbTab1ItensPorCodigo.Name = "cbTab1ItensPorCodigo";
            this.cbTab1ItensPorCodigo.Size = new System.Drawing.Size(160, 21);
            this.cbTab1ItensPorCodigo.TabIndex = 11;
            this.cbTab1ItensPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // rbTab1ItensPorDepartamento
            // 
            this.rbTab1ItensPorDepartamento.AutoSize = true;
            this.rbTab1ItensPorDepartamento.Location = new System.Drawing.Point(8, 46);
            this.rbTab1ItensPorDepartamento.Name = "rbTab1ItensPorDepartamento";
            this.rbTab1ItensPorDepartamento.Size = new System.Drawing.Size(109, 17);
            this.rbTab1ItensPorDepartamento.TabIndex = 8;
            this.rbTab1ItensPorDepartamento.Tag = "114010";
            this.rbTab1ItensPorDepartamento.Text = "Departamento:XX";
            this.rbTab1ItensPorDepartamento.UseVisualStyleBackColor = true;
            this.rbTab1ItensPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab1ItensPorCodigo_CheckedChanged);
            // 
            // rbTab1ItensPorCodigo
            // 
            this.rbTab1ItensPorCodigo.AutoSize = true;
            this.rbTab1ItensPorCodigo.Location = new System.Drawing.Point(8, 80);
            this.rbTab1ItensPorCodigo.Name = "rbTab1ItensPorCodigo";
            this.rbTab1ItensPorCodigo.Size = new System.Drawing.Size(62, 17);
            this.rbTab1ItensPorCodigo.TabIndex = 9;
            this.rbTab1ItensPorCodigo.Tag = "114011";
            this.rbTab1ItensPorCodigo.Text = "Item:XX";
            this.rbTab1ItensPorCodigo.UseVisualStyleBackColor = true;
            this.rbTab1ItensPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab1ItensPorCodigo_CheckedChanged);
            // 
            // rbTab1TodosItens
            // 
            this.rbTab1TodosItens.AutoSize = true;
            this.rbTab1TodosItens.Checked = true;
            this.rbTab1TodosItens.Location = new System.Drawing.Point(8, 14);
            this.rbTab1TodosItens.Name = "rbTab1TodosItens";
            this.rbTab1TodosItens.Size = new System.Drawing.Size(69, 17);
            this.rbTab1TodosItens.TabIndex = 7;
            this.rbTab1TodosItens.TabStop = true;
            this.rbTab1TodosItens.Tag = "114012";
            this.rbTab1TodosItens.Text = "TodosXX";
            this.rbTab1TodosItens.UseVisualStyleBackColor = true;
            this.rbTab1TodosItens.CheckedChanged += new System.EventHandler(this.rbTab1TodosItens_CheckedChanged);
            // 
            // gbTab1SelecaoBalanca
            // 
            this.gbTab1SelecaoBalanca.Controls.Add(this.cbTab1BalancasPorDepartamento);
            this.gbTab1SelecaoBalanca.Controls.Add(this.cbTab1BalancasPorCodigo);
            this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1BalancasPorDepartamento);
            this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1BalancasPorCodigo);
            this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1TodasBalancas);
            this.gbTab1SelecaoBalanca.Location = new System.Drawing.Point(5, 5);
            this.gbTab1SelecaoBalanca.Name = "gbTab1SelecaoBalanca";
            this.gbTab1SelecaoBalanca.Size = new System.Drawing.Size(279, 107);
            this.gbTab1SelecaoBalanca.TabIndex = 17;
            this.gbTab1SelecaoBalanca.TabStop = false;
            this.gbTab1SelecaoBalanca.Tag = "114013";
            this.gbTab1SelecaoBalanca.Text = "Seleção de BalançasXX";
            // 
            // cbTab1BalancasPorDepartamento
            // 
            this.cbTab1BalancasPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab1BalancasPorDepartamento.Enabled = false;
            this.cbTab1BalancasPorDepartamento.FormattingEnabled = true;
            this.cbTab1BalancasPorDepartamento.Location = new System.Drawing.Point(98, 42);
            this.cbTab1BalancasPorDepartamento.Name = "cbTab1BalancasPorDepartamento";
            this.cbTab1BalancasPorDepartamento.Size = new System.Drawing.Size(160, 21);
            this.cbTab1BalancasPorDepartamento.TabIndex = 4;
            this.cbTab1BalancasPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // cbTab1BalancasPorCodigo
            // 
            this.cbTab1BalancasPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab1BalancasPorCodigo.Enabled = false;
            this.cbTab1BalancasPorCodigo.FormattingEnabled = true;
            this.cbTab1BalancasPorCodigo.Location = new System.Drawing.Point(98, 76);
            this.cbTab1BalancasPorCodigo.Name = "cbTab1BalancasPorCodigo";
            this.cbTab1BalancasPorCodigo.Size = new System.Drawing.Size(160, 21);
            this.cbTab1BalancasPorCodigo.TabIndex = 5;
            this.cbTab1BalancasPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // rbTab1BalancasPorDepartamento
            // 
            this.rbTab1BalancasPorDepartamento.AutoSize = true;
            this.rbTab1BalancasPorDepartamento.Location = new System.Drawing.Point(8, 46);
            this.rbTab1BalancasPorDepartamento.Name = "rbTab1BalancasPorDepartamento";
            this.rbTab1BalancasPorDepartamento.Size = new System.Drawing.Size(109, 17);
            this.rbTab1BalancasPorDepartamento.TabIndex = 2;
            this.rbTab1BalancasPorDepartamento.Tag = "114014";
            this.rbTab1BalancasPorDepartamento.Text = "Departamento:XX";
            this.rbTab1BalancasPorDepartamento.UseVisualStyleBackColor = true;
            this.rbTab1BalancasPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab1BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab1BalancasPorCodigo
            // 
            this.rbTab1BalancasPorCodigo.AutoSize = true;
            this.rbTab1BalancasPorCodigo.Location = new System.Drawing.Point(8, 80);
            this.rbTab1BalancasPorCodigo.Name = "rbTab1BalancasPorCodigo";
            this.rbTab1BalancasPorCodigo.Size = new System.Drawing.Size(81, 17);
            this.rbTab1BalancasPorCodigo.TabIndex = 3;
            this.rbTab1BalancasPorCodigo.Tag = "114015";
            this.rbTab1BalancasPorCodigo.Text = "Balança:XX";
            this.rbTab1BalancasPorCodigo.UseVisualStyleBackColor = true;
            this.rbTab1BalancasPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab1BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab1TodasBalancas
            // 
            this.rbTab1TodasBalancas.AutoSize = true;
            this.rbTab1TodasBalancas.Checked = true;
            this.rbTab1TodasBalancas.Location = new System.Drawing.Point(8, 14);
            this.rbTab1TodasBalancas.Name = "rbTab1TodasBalancas";
            this.rbTab1TodasBalancas.Size = new System.Drawing.Size(69, 17);
            this.rbTab1TodasBalancas.TabIndex = 1;
            this.rbTab1TodasBalancas.TabStop = true;
            this.rbTab1TodasBalancas.Tag = "114016";
            this.rbTab1TodasBalancas.Text = "TodasXX";
            this.rbTab1TodasBalancas.UseVisualStyleBackColor = true;
            this.rbTab1TodasBalancas.CheckedChanged += new System.EventHandler(this.rbTab1TodasBalancas_CheckedChanged);
            // 
            // gbTab1Periodo
            // 
            this.gbTab1Periodo.Controls.Add(this.lbTab1Periodo);
            this.gbTab1Periodo.Controls.Add(this.rbTab1PeriodoIntervalo);
            this.gbTab1Periodo.Controls.Add(this.rbTab1PeriodoTodosDias);
            this.gbTab1Periodo.Controls.Add(this.FdtTab1PeriodoInicio);
            this.gbTab1Periodo.Controls.Add(this.FdtTab1PeriodoFim);
            this.gbTab1Periodo.Location = new System.Drawing.Point(572, 49);
            this.gbTab1Periodo.Name = "gbTab1Periodo";
            this.gbTab1Periodo.Size = new System.Drawing.Size(307, 67);
            this.gbTab1Periodo.TabIndex = 20;
            this.gbTab1Periodo.TabStop = false;
            this.gbTab1Periodo.Tag = "114017";
            this.gbTab1Periodo.Text = "PeríodoXX";
            // 
            // lbTab1Periodo
            // 
            this.lbTab1Periodo.Location = new System.Drawing.Point(96, 45);
            this.lbTab1Periodo.Name = "lbTab1Periodo";
            this.lbTab1Periodo.Size = new System.Drawing.Size(32, 13);
            this.lbTab1Periodo.TabIndex = 11;
            this.lbTab1Periodo.Tag = "114018";
            this.lbTab1Periodo.Text = "àXX";
            this.lbTab1Periodo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbTab1PeriodoIntervalo
            // 
            this.rbTab1PeriodoIntervalo.AutoSize = true;
            this.rbTab1PeriodoIntervalo.Location = new System.Drawing.Point(146, 19);
            this.rbTab1PeriodoIntervalo.Name = "rbTab1PeriodoIntervalo";
            this.rbTab1PeriodoIntervalo.Size = new System.Drawing.Size(127, 17);
            this.rbTab1PeriodoIntervalo.TabIndex = 18;
            this.rbTab1PeriodoIntervalo.Tag = "114019";
            this.rbTab1PeriodoIntervalo.Text = "Invervalo de datasXX";
            this.rbTab1PeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbTab1PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab1PeriodoTodosDias_CheckedChanged);
            // 
            // rbTab1PeriodoTodosDias
            // 
            this.rbTab1PeriodoTodosDias.AutoSize = true;
            this.rbTab1PeriodoTodosDias.Checked = true;
            this.rbTab1PeriodoTodosDias.Location = new System.Drawing.Point(9, 19);
            this.rbTab1PeriodoTodosDias.Name = "rbTab1PeriodoTodosDias";
            this.rbTab1PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbTab1PeriodoTodosDias.TabIndex = 17;
            this.rbTab1PeriodoTodosDias.TabStop = true;
            this.rbTab1PeriodoTodosDias.Tag = "114020";
            this.rbTab1PeriodoTodosDias.Text = "Todos os diasXX";
            this.rbTab1PeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbTab1PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab1PeriodoTodosDias_CheckedChanged);
            // 
            // FdtTab1PeriodoInicio
            // 
            this.FdtTab1PeriodoInicio.CausesValidation = false;
            this.FdtTab1PeriodoInicio.Enabled = false;
            this.FdtTab1PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab1PeriodoInicio.Location = new System.Drawing.Point(9, 41);
            this.FdtTab1PeriodoInicio.Name = "FdtTab1PeriodoInicio";
            this.FdtTab1PeriodoInicio.Size = new System.Drawing.Size(87, 20);
            this.FdtTab1PeriodoInicio.TabIndex = 19;
            this.FdtTab1PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // FdtTab1PeriodoFim
            // 
            this.FdtTab1PeriodoFim.Enabled = false;
            this.FdtTab1PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab1PeriodoFim.Location = new System.Drawing.Point(128, 41);
            this.FdtTab1PeriodoFim.Name = "FdtTab1PeriodoFim";
            this.FdtTab1PeriodoFim.Size = new System.Drawing.Size(87, 20);
            this.FdtTab1PeriodoFim.TabIndex = 20;
            this.FdtTab1PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // gbTab1Performance
            // 
            this.gbTab1Performance.Controls.Add(this.rbTab1PerfQuantidade);
            this.gbTab1Performance.Controls.Add(this.rbTab1PerfPreco);
            this.gbTab1Performance.Controls.Add(this.rbTab1PerfPeso);
            this.gbTab1Performance.Location = new System.Drawing.Point(572, 7);
            this.gbTab1Performance.Name = "gbTab1Performance";
            this.gbTab1Performance.Size = new System.Drawing.Size(307, 37);
            this.gbTab1Performance.TabIndex = 19;
            this.gbTab1Performance.TabStop = false;
            this.gbTab1Performance.Tag = "114021";
            this.gbTab1Performance.Text = "Performance deXX";
            // 
            // rbTab1PerfQuantidade
            // 
            this.rbTab1PerfQuantidade.AutoSize = true;
            this.rbTab1PerfQuantidade.Location = new System.Drawing.Point(207, 16);
            this.rbTab1PerfQuantidade.Name = "rbTab1PerfQuantidade";
            this.rbTab1PerfQuantidade.Size = new System.Drawing.Size(94, 17);
            this.rbTab1PerfQuantidade.TabIndex = 15;
            this.rbTab1PerfQuantidade.Tag = "114022";
            this.rbTab1PerfQuantidade.Text = "QuantidadeXX";
            this.rbTab1PerfQuantidade.UseVisualStyleBackColor = true;
            this.rbTab1PerfQuantidade.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
            // 
            // rbTab1PerfPreco
            // 
            this.rbTab1PerfPreco.AutoSize = true;
            this.rbTab1PerfPreco.Location = new System.Drawing.Point(111, 16);
            this.rbTab1PerfPreco.Name = "rbTab1PerfPreco";
            this.rbTab1PerfPreco.Size = new System.Drawing.Size(67, 17);
            this.rbTab1PerfPreco.TabIndex = 14;
            this.rbTab1PerfPreco.Tag = "114024";
            this.rbTab1PerfPreco.Text = "PreçoXX";
            this.rbTab1PerfPreco.UseVisualStyleBackColor = true;
            this.rbTab1PerfPreco.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
            // 
            // rbTab1PerfPeso
            // 
            this.rbTab1PerfPeso.AutoSize = true;
            this.rbTab1PerfPeso.Checked = true;
            this.rbTab1PerfPeso.Location = new System.Drawing.Point(10, 16);
            this.rbTab1PerfPeso.Name = "rbTab1PerfPeso";
            this.rbTab1PerfPeso.Size = new System.Drawing.Size(63, 17);
            this.rbTab1PerfPeso.TabIndex = 13;
            this.rbTab1PerfPeso.TabStop = true;
            this.rbTab1PerfPeso.Tag = "114023";
            this.rbTab1PerfPeso.Text = "PesoXX";
            this.rbTab1PerfPeso.UseVisualStyleBackColor = true;
            this.rbTab1PerfPeso.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lbTab1TotalQuantidade);
            this.panel2.Controls.Add(this.lbTab1ValorTotalPeso);
            this.panel2.Controls.Add(this.lbTab1ValorTotalVendas);
            this.panel2.Controls.Add(this.lbTab1TotalPeso);
            this.panel2.Controls.Add(this.lbTab1ValorTotalQuantidade);
            this.panel2.Controls.Add(this.lbTab1ValorTotalTransacoes);
            this.panel2.Controls.Add(this.lbTab1TotalVendas);
            this.panel2.Controls.Add(this.lbTab1TotalTransacoes);
            this.panel2.Controls.Add(this.btnTab1Limpar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 518);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(935, 43);
            this.panel2.TabIndex = 25;
            // 
            // lbTab1TotalQuantidade
            // 
            this.lbTab1TotalQuantidade.AutoSize = true;
            this.lbTab1TotalQuantidade.Location = new System.Drawing.Point(5, 23);
            this.lbTab1TotalQuantidade.Name = "lbTab1TotalQuantidade";
            this.lbTab1TotalQuantidade.Size = new System.Drawing.Size(104, 13);
            this.lbTab1TotalQuantidade.TabIndex = 37;
            this.lbTab1TotalQuantidade.Tag = "114004";
            this.lbTab1TotalQuantidade.Text = "Total quantidade:XX";
            this.lbTab1TotalQuantidade.Visible = false;
            // 
            // lbTab1ValorTotalPeso
            // 
            this.lbTab1ValorTotalPeso.Location = new System.Drawing.Point(293, 23);
            this.lbTab1ValorTotalPeso.Name = "lbTab1ValorTotalPeso";
            this.lbTab1ValorTotalPeso.Size = new System.Drawing.Size(145, 13);
            this.lbTab1ValorTotalPeso.TabIndex = 36;
            this.lbTab1ValorTotalPeso.Text = "###########";
            this.lbTab1ValorTotalPeso.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbTab1ValorTotalPeso.Visible = false;
            // 
            // lbTab1ValorTotalVendas
            // 
            this.lbTab1ValorTotalVendas.Location = new System.Drawing.Point(293, 6);
            this.lbTab1ValorTotalVendas.Name = "lbTab1ValorTotalVendas";
            this.lbTab1ValorTotalVendas.Size = new System.Drawing.Size(145, 13);
            this.lbTab1ValorTotalVendas.TabIndex = 35;
            this.lbTab1ValorTotalVendas.Text = "###########";
            this.lbTab1ValorTotalVendas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbTab1ValorTotalVendas.Visible = false;
            // 
            // lbTab1TotalPeso
            // 
            this.lbTab1TotalPeso.AutoSize = true;
            this.lbTab1TotalPeso.Location = new System.Drawing.Point(223, 23);
            this.lbTab1TotalPeso.Name = "lbTab1TotalPeso";
            this.lbTab1TotalPeso.Size = new System.Drawing.Size(74, 13);
            this.lbTab1TotalPeso.TabIndex = 34;
            this.lbTab1TotalPeso.Tag = "114005";
            this.lbTab1TotalPeso.Text = "Total peso:XX";
            this.lbTab1TotalPeso.Visible = false;
            // 
            // lbTab1ValorTotalQuantidade
            // 
            this.lbTab1ValorTotalQuantidade.Location = new System.Drawing.Point(100, 23);
            this.lbTab1ValorTotalQuantidade.Name = "lbTab1ValorTotalQuantidade";
            this.lbTab1ValorTotalQuantidade.Size = new System.Drawing.Size(89, 13);
            this.lbTab1ValorTotalQuantidade.TabIndex = 33;
            this.lbTab1ValorTotalQuantidade.Text = "###########";
            this.lbTab1ValorTotalQuantidade.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbTab1ValorTotalQuantidade.Visible = false;
            // 
            // lbTab1ValorTotalTransacoes
            // 
            this.lbTab1ValorTotalTransacoes.Location = new System.Drawing.Point(100, 6);
            this.lbTab1ValorTotalTransacoes.Name = "lbTab1ValorTotalTransacoes";
            this.lbTab1ValorTotalTransacoes.Size = new System.Drawing.Size(89, 13);
            this.lbTab1ValorTotalTransacoes.TabIndex = 31;
            this.lbTab1ValorTotalTransacoes.Text = "###########";
            this.lbTab1ValorTotalTransacoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbTab1ValorTotalTransacoes.Visible = false;
            // 
            // lbTab1TotalVendas
            // 
            this.lbTab1TotalVendas.AutoSize = true;
            this.lbTab1TotalVendas.Location = new System.Drawing.Point(223, 6);
            this.lbTab1TotalVendas.Name = "lbTab1TotalVendas";
            this.lbTab1TotalVendas.Size = new System.Drawing.Size(86, 13);
            this.lbTab1TotalVendas.TabIndex = 30;
            this.lbTab1TotalVendas.Tag = "114006";
            this.lbTab1TotalVendas.Text = "Total vendas:XX";
            this.lbTab1TotalVendas.Visible = false;
            // 
            // lbTab1TotalTransacoes
            // 
            this.lbTab1TotalTransacoes.AutoSize = true;
            this.lbTab1TotalTransacoes.Location = new System.Drawing.Point(5, 6);
            this.lbTab1TotalTransacoes.Name = "lbTab1TotalTransacoes";
            this.lbTab1TotalTransacoes.Size = new System.Drawing.Size(103, 13);
            this.lbTab1TotalTransacoes.TabIndex = 29;
            this.lbTab1TotalTransacoes.Tag = "114007";
            this.lbTab1TotalTransacoes.Text = "Total transações:XX";
            this.lbTab1TotalTransacoes.Visible = false;
            // 
            // btnTab1Limpar
            // 
            this.btnTab1Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTab1Limpar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.trash;
            this.btnTab1Limpar.Location = new System.Drawing.Point(661, 8);
            this.btnTab1Limpar.Name = "btnTab1Limpar";
            this.btnTab1Limpar.Size = new System.Drawing.Size(100, 26);
            this.btnTab1Limpar.TabIndex = 32;
            this.btnTab1Limpar.Tag = "114008";
            this.btnTab1Limpar.Text = "LimparXX";
            this.btnTab1Limpar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTab1Limpar.UseVisualStyleBackColor = true;
            this.btnTab1Limpar.Click += new System.EventHandler(this.btnTab1Limpar_Click);
            // 
            // pGrid
            // 
            this.pGrid.Controls.Add(this.dxGridAlnolor1);
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.Location = new System.Drawing.Point(0, 121);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(935, 397);
            this.pGrid.TabIndex = 26;
            // 
            // dxGridAlnolor1
            // 
            this.dxGridAlnolor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxGridAlnolor1.Location = new System.Drawing.Point(0, 0);
            this.dxGridAlnolor1.MainView = this.gridView1;
            this.dxGridAlnolor1.Name = "dxGridAlnolor1";
            this.dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = false;
            this.dxGridAlnolor1.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.dxGridAlnolor1.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.dxGridAlnolor1.PropriedadesAlnolor.UtilizaLayout = false;
            this.dxGridAlnolor1.Size = new System.Drawing.Size(935, 397);
            this.dxGridAlnolor1.TabIndex = 1;
            this.dxGridAlnolor1.TraducaoData = "Data";
            this.dxGridAlnolor1.TraducaoPagina = "Página";
            this.dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.dxGridAlnolor1.OnTraducaodeTag += new System.EventHandler<TraducaoEvento>(this.dxGridAlnolor1_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dxGridAlnolor1;
            this.gridView1.Name = "gridView1";
            // 
            // ucConsultaDadosGerenciais_Vendas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGrid);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucConsultaDadosGerenciais_Vendas";
            this.Size = new System.Drawing.Size(935, 561);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbTab1SelecaoItens.ResumeLayout(false);
            this.gbTab1SelecaoItens.PerformLayout();
            this.gbTab1SelecaoBalanca.ResumeLayout(false);
            this.gbTab1SelecaoBalanca.PerformLayout();
            this.gbTab1Periodo.ResumeLayout(false);
            this.gbTab1Periodo.PerformLayout();
            this.gbTab1Performance.ResumeLayout(false);
            this.gbTab1Performance.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

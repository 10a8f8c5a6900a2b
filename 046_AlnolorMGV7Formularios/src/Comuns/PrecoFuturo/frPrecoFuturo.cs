/*
 * Shows one item's code, description and current price, and lists that item's future prices from
 * the future-price table, filtered by item code and sorted by effective date. On Load it reads the
 * monetary unit and the cents setting from the configuration of the current store or head office,
 * then fills the header and the grid. The cents flag must be read first because both of those
 * steps use it. Add opens the maintenance dialog for a new record, with a handler that reports
 * whether the chosen date is still free for the item. Alter reopens the dialog for one selected
 * row and saves only the new price, and Remove deletes every selected row after confirmation.
 * After each successful change the grid is rebuilt from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV7.Formularios.Comuns.PrecoFuturo
{
    public partial class frPrecoFuturo : frManutencaoEspecifico
    {
        /// <summary>
        /// Tag numbers used to look up translated texts; the same numbers appear in the designer's
        /// Tag values and in the literal TraduzTag calls below.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_ITEM = 35001;
            public const int TAG_CODIGO_ITEM = 35002;
            public const int TAG_DESCRICAO = 35003;
            public const int TAG_PRECO_VIGENTE = 35004;
            public const int TAG_INICIO_VIGENCIA = 35005;
            public const int TAG_PRECO = 35006;
            public const int TAG_ADICIONAR = 35007;
            public const int TAG_REMOVER = 35008;
        }

        /// <summary>
        /// Contém a unidade monetária utilizada.
        /// </summary>
        private string unidadeMonetaria;

        /// <summary>
        /// Contém o código identificador do item.
        /// </summary>
        public string CodigoItem { get; set; }

        /// <summary>
        /// Contém a descrição do item.
        /// </summary>
        public string Descritivo1Item { get; set; }

        /// <summary>
        /// Contém o descritivo 2 do item.
        /// </summary>
        public string Descritivo2Item { get; set; }

        /// <summary>
        /// Contém o preco atual do item.
        /// </summary>
        public decimal PrecoVigente { get; set; }

        /// <summary>
        ///  Indica se a loja trabalha com centavos.
        /// </summary>
        private bool trabalhaComCentavos;

        /// <summary>
        /// Método construtor.
        /// </summary>
        public frPrecoFuturo()
        {
            // Only builds the controls; data is filled on Load, so callers must set CodigoItem,
            // the two descriptions and PrecoVigente before the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Método executado ao carregar o form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frPrecoFuturo_Load(object sender, EventArgs e)
        {
            // Each configuration object is created for the code from CodigoLojaOuMatriz, read once
            // into a field and disposed right away.
            using (ConfiguracaoSistemaNegocio configuracaoOperador = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                configuracaoOperador.CarregaConfiguracaoAtual();
                unidadeMonetaria = configuracaoOperador.UnidadeMonetaria;
            }
            using (ConfiguracaoAplicacaoNegocio c = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                c.CarregaConfiguracaoAtual();
                trabalhaComCentavos = c.FConfiguracaoAplicacaoTO.TrabalharCentavos;
            }

            // Runs after both settings are read, since the header price format and the grid's
            // price precision depend on trabalhaComCentavos.
            CarregaDadosItem();
            CarregaDadosPrecoFuturo();
        }

        /// <summary>
        /// Retorna o código do item em formato numérico.
        /// </summary>
        /// <returns></returns>
        private long CodigoItemNumerico()
        {
            // TryParse leaves codigo at 0 when CodigoItem is null, empty or not numeric, so the
            // filter then becomes "ITN_CODIGO = 0"; "00123" gives 123.
            long codigo;
            long.TryParse(CodigoItem, out codigo);
            return codigo;
        }

        /// <summary>
        /// Carrega os dados de preco futuro.
        /// </summary>
        private void CarregaDadosPrecoFuturo()
        {
            // Three columns in this order: hidden key, effective date, price.
            GridColumn[] gridColumn = new GridColumn[3];
            int j = -1;

            // The index is advanced before use, so the columns land in slots 0, 1 and 2, and j
            // ends at 2, the price column's slot.
            gridColumn[j += 1] = gridPrecosFuturo.AlnolorCriaColunaDefault(false, "PFT_CODIGO", "PFT_CODIGO");
            gridColumn[j += 1] = gridPrecosFuturo.AlnolorCriaColunaData(false, "PFT_DT_VIGENCIA", TraducaoAlnolor.ObtemInstancia().TraduzTag(35005));
            gridColumn[j += 1] = gridPrecosFuturo.AlnolorCriaColunaFloat(false, "PFT_PRECO", TraducaoAlnolor.ObtemInstancia().TraduzTag(35006), false, 2);

            // Slot 2 is set again with the precision taken from the cents setting: 0 decimals when
            // the store does not work with cents, 2 when it does.
            if (!trabalhaComCentavos)
                gridColumn[j] = gridPrecosFuturo.AlnolorCriaColunaFloat(false, "PFT_PRECO", TraducaoAlnolor.ObtemInstancia().TraduzTag(35006), false, 0);
            else
                gridColumn[j] = gridPrecosFuturo.AlnolorCriaColunaFloat(false, "PFT_PRECO", TraducaoAlnolor.ObtemInstancia().TraduzTag(35006), false, 2);

            gridPrecosFuturo.GridViewAlnolor.OptionsBehavior.AllowDeleteRows =DevExpress.Utils.DefaultBoolean.False;
            gridPrecosFuturo.GridViewAlnolor.OptionsBehavior.Editable = false;
            gridPrecosFuturo.GridViewAlnolor.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gridPrecosFuturo.GridViewAlnolor.OptionsSelection.MultiSelect = false;

            // Clearing first keeps columns from piling up, because this method runs again after
            // every add, edit and removal.
            gridPrecosFuturo.GridViewAlnolor.Columns.Clear();
            gridPrecosFuturo.GridViewAlnolor.Columns.AddRange(gridColumn);
            gridPrecosFuturo.GridViewAlnolor.BestFitColumns();

            gridPrecosFuturo.GridViewAlnolor.OptionsBehavior.Editable = false;
            gridPrecosFuturo.GridViewAlnolor.OptionsView.ColumnAutoWidth = false;
            gridPrecosFuturo.GridViewAlnolor.ScrollStyle = ScrollStyleFlags.LiveVertScroll;
            gridPrecosFuturo.GridViewAlnolor.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            // This later setting is the one left in effect: several rows can be selected, Remove
            // acts on all of them and Alter refuses more than one.
            gridPrecosFuturo.GridViewAlnolor.OptionsSelection.MultiSelect = true;
            gridPrecosFuturo.GridViewAlnolor.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
            gridPrecosFuturo.GridViewAlnolor.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridPrecosFuturo.GridViewAlnolor.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;

            // PFT_CODIGO stays in the data source but is hidden; Remove and Alter read it from the
            // row to find the record.
            gridPrecosFuturo.GridViewAlnolor.Columns["PFT_CODIGO"].Visible = false;

            using (PrecoFuturoNegocio precoFuturo = new PrecoFuturoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                // Records are filtered by the numeric item code and sorted by effective date, and
                // the grid is bound to the first table of the returned DataSet.
                var tabela = new tbPrecoFuturo().Nome;
                var where = string.Format("ITN_CODIGO = {0}", CodigoItemNumerico());
                precoFuturo.Ordem = "PFT_DT_VIGENCIA";
                gridPrecosFuturo.DataSource = precoFuturo.ListaRegistros(tabela, where, false).Tables[0];
            }
        }

        /// <summary>
        /// Carrega os dados gerais do item na tela.
        /// </summary>
        private void CarregaDadosItem()
        {
            lbCodigoItem.Text = CodigoItem;
            // The two descriptions are shown on separate lines of the same label.
            lbDescricao.Text = string.Format("{0} \n{1}", Descritivo1Item, Descritivo2Item);

            // With cents the price follows the unit, e.g. unit "R$" and 12.5 give "R$ 12.50" or
            // "R$ 12,50" depending on culture; without cents Convert.ToInt32 rounds half to even
            // and the result is padded to six digits with no unit, so 1234.6 gives "001235" and
            // 12.5 gives "000012".
            if (trabalhaComCentavos)
                lbPrecoVigente.Text = string.Format("{0} {1:0.00}", unidadeMonetaria, PrecoVigente);
            else
                lbPrecoVigente.Text = Convert.ToInt32(PrecoVigente).ToString().PadLeft(6,'0');
        }

        /// <summary>
        /// Método executado ao clicar no botão remover, remove os itens da grid e do banco de dados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemover_Click(object sender, EventArgs e)
        {
            int sequencial = -1;
            // Confirmation is asked before the selection is checked; if the user confirms with
            // nothing selected, only the grid is reloaded.
            var retorno = Mensagem.Confirmacao(this, 35009);

            if (retorno == DialogResult.Yes)
            {
                if (gridPrecosFuturo.GridViewAlnolor.SelectedRowsCount != 0)
                {
                    int[] linhasRemover = gridPrecosFuturo.GridViewAlnolor.GetSelectedRows();

                    // Row handles are taken before any reload, so they stay valid during the loop;
                    // each row is deleted by its PFT_CODIGO key, and the grid is reloaded once
                    // afterwards.
                    foreach (var linha in linhasRemover)
                    {
                        DataRow r = GetDataRowByRowHandle(linha);
                        sequencial = Convert.ToInt32(r["PFT_CODIGO"]);

                        using (PrecoFuturoNegocio p = new PrecoFuturoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                             p.Executa(string.Format("DELETE FROM TBPRECOFUTURO WHERE PFT_CODIGO = {0}", sequencial));
                    }
                }
                CarregaDadosPrecoFuturo();
            }
        }

        /// <summary>
        /// Retorna uma linha inteira de acordo com o index da mesma.
        /// </summary>
        /// <param name="rowHandle"></param>
        /// <returns></returns>
        private DataRow GetDataRowByRowHandle(int rowHandle)
        {
            // The grid is bound to a DataTable, so a data row's object is a DataRowView whose Row
            // gives the underlying record.
            var dataRowView = gridPrecosFuturo.GridViewAlnolor.GetRow(rowHandle) as DataRowView;
            return dataRowView.Row;
        }

        /// <summary>
        /// Traduz as tags da grid de preco futuro.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridPrecosFuturo_OnTraducaodeTag(object sender, TraducaoEvento e)
        {
            // Texts for the grid's own tags come from the translation cache, with an empty
            // default.
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag, "");
        }

        /// <summary>
        /// Abre tela de cadastro de preco futuro.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdicionar_Click(object sender, EventArgs e)
        {
            using (frMantemPrecoFuturo manPrecoFuturo = new frMantemPrecoFuturo())
            {
                #region Evento de confirmação da tela de preco futuro.

                // Removing before adding keeps the handler attached exactly once.
                manPrecoFuturo.OnValidaDados -= FormManutencaoPrecofuturo_OnValidaDados;
                manPrecoFuturo.OnValidaDados += FormManutencaoPrecofuturo_OnValidaDados;

                #endregion
                // -1 is passed here, while Alter passes the selected row's PFT_CODIGO.
                manPrecoFuturo.SequencialPrecoFuturo = -1;
                manPrecoFuturo.TrabalhaComCentavos = trabalhaComCentavos;
                var retorno = manPrecoFuturo.ShowDialog();

                if (retorno == DialogResult.OK)
                {
                    using (PrecoFuturoNegocio precoFuturoNegocio = new PrecoFuturoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        precoFuturoNegocio.NovoRegistro = true;
                        // Convert.ToInt32 throws FormatException for non-numeric text, unlike
                        // CodigoItemNumerico, which falls back to 0.
                        precoFuturoNegocio.Entidade.CodigoItem = Convert.ToInt32(CodigoItem);
                        precoFuturoNegocio.Entidade.Preco = manPrecoFuturo.Preco;
                        precoFuturoNegocio.Entidade.DataVigencia = manPrecoFuturo.DataVigencia;
                        // The grid is reloaded only when Salva reports success.
                        if (precoFuturoNegocio.Salva())
                        {
                            CarregaDadosPrecoFuturo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Método executado ao clicar em alterar, edita o pre;co futuro;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAlterar_Click(object sender, EventArgs e)
        {
            if (gridPrecosFuturo.GridViewAlnolor.SelectedRowsCount != 0)
            {
                int[] linhasEditar = gridPrecosFuturo.GridViewAlnolor.GetSelectedRows();

                // Error 35011 is shown when more than one row is selected; with exactly one row,
                // its values fill the dialog.
                if (linhasEditar.Length > 1)
                    Mensagem.Erro(this, 35011);
                else
                {
                    using (frMantemPrecoFuturo manPrecoFuturo = new frMantemPrecoFuturo())
                    {
                        var r = GetDataRowByRowHandle(linhasEditar[0]);
                        // The date is passed to the dialog, but only the price is written back
                        // further down.
                        manPrecoFuturo.SequencialPrecoFuturo = Convert.ToInt32(r["PFT_CODIGO"]);
                        manPrecoFuturo.DataVigencia = Convert.ToDateTime(r["PFT_DT_VIGENCIA"]);
                        manPrecoFuturo.Preco = Convert.ToDecimal(r["PFT_PRECO"]);
                        manPrecoFuturo.TrabalhaComCentavos = trabalhaComCentavos;

                        var retorno = manPrecoFuturo.ShowDialog();
                        if (retorno == DialogResult.OK)
                        {
                            using (PrecoFuturoNegocio precoFuturoVenda = new PrecoFuturoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                            {
                                // The record is fetched again by its key so its other fields keep
                                // their stored values; if it is not found, nothing is saved.
                                if (precoFuturoVenda.Localiza(manPrecoFuturo.SequencialPrecoFuturo))
                                {
                                    precoFuturoVenda.Entidade.Preco = manPrecoFuturo.Preco;

                                    if (precoFuturoVenda.Salva())
                                    {
                                        CarregaDadosPrecoFuturo();
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Valida se ainda não existe preco futuro do item para a data de vigência informada.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormManutencaoPrecofuturo_OnValidaDados(object sender, EventoBoolean e)
        {
            // The date comes from the dialog that raised the event.
            DateTime dtVigenciaAdicionar = (sender as frMantemPrecoFuturo).DataVigencia;

            using (PrecoFuturoNegocio precoFuturo = new PrecoFuturoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                var tabela = new tbPrecoFuturo().Nome;
                // The date is compared in "yyyy-MM-dd HH:mm:ss" form for exact equality, so a
                // record on the same day with another time does not match; e.Valor is true only
                // when no row has that item and date.
                var where = string.Format("ITN_CODIGO = {0} AND PFT_DT_VIGENCIA = '{1}' ", CodigoItemNumerico(), dtVigenciaAdicionar.ToString("yyyy-MM-dd HH:mm:ss"));
                e.Valor = precoFuturo.ListaRegistros(tabela, where, false).Tables[0].Rows.Count == 0;
            }
        }
    }
}

/*
 * Lets the user pick a label from those of a scale model and returns its code. The constructor
 * fills the combos, builds an in-memory DataTable and adds fixed grid columns. ShowDialog(int?)
 * can preselect and lock the model, loads the rows through EtiquetaNegocio, shows the form modally
 * and returns FCodigo. Changing the model reloads rows from the business layer, while the
 * description box and the print-type combo only change the DataView row filter on rows already
 * loaded. OK or a double click stores the selected row's hidden code and closes the form, and
 * Cancel leaves the code at 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.Configuracao;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Base
{
    /// <summary>Formulário de pesquisa para etiquetas</summary>
    public partial class frPesquisaEtiqueta : frBase
    {
        /// <summary>
        /// Created once in the constructor and reused, with its rows cleared and refilled on each
        /// load; its column names must match the grid's DataPropertyName values and the row filter
        /// text.
        /// </summary>
        private DataTable dtEtiqueta;
        /// <summary>
        /// Code returned by ShowDialog(int?): reset to 0 on each call and set only by btnOK_Click.
        /// </summary>
        private int FCodigo;
        /// <summary>
        /// True while PreencheCombos runs, so the SelectedIndexChanged handlers do not reload or
        /// filter against half-filled combos; the finally block resets it even when filling throws.
        /// </summary>
        private bool FPreenchendoCombos = false;
        /// <summary>
        /// Grid column names are this prefix plus the data column name, e.g. cln_etq_codigo, which
        /// the OK and detail handlers look up by name.
        /// </summary>
        private const string prefix = "cln_";
        private int? codigoTipoBalanca;

        /// <summary>
        /// Construtor da pesquisa
        /// </summary>
        public frPesquisaEtiqueta()
        {
            InitializeComponent();
            // The combos are filled before the table and the grid exist; any SelectedIndexChanged
            // raised here is ignored through FPreenchendoCombos.
            PreencheCombos();

            dtEtiqueta = CriaDataTable();
            CriaGrid();
        }

        /// <summary>Exibe a tela de pesquisa</summary>
        /// <param name="codigoTipoBalanca">Código do tipo da balança relacionada a etiqueta</param>
        /// <returns>Código da etiqueta selecionado. Retorna 0 se não selecionou nenhuma</returns>
        public int ShowDialog(int? codigoTipoBalanca)
        {
            // Reset so that a reused form instance does not return the previous selection.
            this.FCodigo = 0;
            this.codigoTipoBalanca = codigoTipoBalanca;

            if (codigoTipoBalanca != null)
            {
                // Setting SelectedValue can raise SelectedIndexChanged, which, with
                // FPreenchendoCombos false, can load the grid once before the explicit load below.
                this.cbModeloBalanca.SelectedValue = codigoTipoBalanca.ToString();
                // Locked so the list stays on the model the caller asked for.
                this.cbModeloBalanca.Enabled = false;
            }            
            
            // Loads for whatever the model combo holds, so with a null argument the list follows
            // the combo's current selection.
            this.CarregaDadosGrid();            
                       
            // Blocks until btnOK_Click or the Cancel button closes the form.
            ShowDialog();
            return this.FCodigo;
        }

        /// <summary>
        /// Popula os combos de seleção.
        /// </summary>
        private void PreencheCombos()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            FPreenchendoCombos = true;
            try
            {                
                // Preenche o combo de modelo de etiquetas
                PopulaComboBox.PopulaComboModeloBalanca(cbModeloBalanca, true);                
                cbTipoImpressao.PreencheComEnum(typeof(TipoImpressaoEtqEnum));
                PopulaComboBox.AdicinaItemComboBox(cbTipoImpressao, traducao.TraduzTag(114012).ToUpper(), -1);

            }
            catch (Exception ex)
            {
                // The error is logged and then handed to TrataException; the finally block still
                // clears the flag.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Form, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
            finally
            {
                FPreenchendoCombos = false;
            }
        }        

        /// <summary>
        /// Localiza na lista o valor informado e devolve o texto associado.
        /// Se não encontrar, devolve "".
        /// </summary>
        /// <param name="lista">lista de ItemComboBox.</param>
        /// <param name="valor">valor no item da lista.</param>
        /// <returns></returns>
        private string PesquisaValorLista(IList<ItemComboBoxVO> lista, Object valor)
        {
            // Linear scan in which the first item whose Valor equals valor wins. Equals on boxed
            // values also compares their types, so a boxed int never equals a boxed enum of the
            // same number; CarregaDadosGrid passes the enum.
            foreach (ItemComboBoxVO item in lista)
            {
                if (item.Valor.Equals(valor))
                {
                    return item.Texto.ToString();
                }
            }
            // No match or an empty list gives an empty string, which shows as an empty cell.
            return "";
        }

        /// <summary>
        /// Cria o DataTable que será utilizado na tela
        /// </summary>
        /// <returns>DataTable para as etiquetas da balança</returns>
        private DataTable CriaDataTable()
        {
            DataTable dt = new DataTable();

            DataColumn dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "etq_codigo";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "etq_numero";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "etq_descricao";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "etq_largura";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = typeof(Int32);
            dc.ColumnName = "etq_altura";
            dt.Columns.Add(dc);

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            // Holds the translated print-type text rather than the enum number, so FiltraDadosGrid
            // can compare it with the combo's displayed Text.
            dc.ColumnName = "etq_tipo_impressao";
            dt.Columns.Add(dc);

            return dt;
        }

        /// <summary>
        /// Cria e configura o datagrid que será utilizado
        /// </summary>
        private void CriaGrid()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            // Only the columns added below are shown; with auto generation, the DataTable's
            // columns would be added a second time.
            gridEtiquetas.AutoGenerateColumns = false;
            gridEtiquetas.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            gridEtiquetas.ReadOnly = true;

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = "Código";
            column.DataPropertyName = "etq_codigo";
            column.Name = prefix + column.DataPropertyName;
            // Hidden but kept, because btnOK_Click and btnDetalhe_Click read the code from this
            // column by its name.
            column.Visible = false;
            this.gridEtiquetas.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = traducao.TraduzTag(115051);
            column.DataPropertyName = "etq_numero";
            column.Name = prefix + column.DataPropertyName;
            column.ReadOnly = true;
            this.gridEtiquetas.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = traducao.TraduzTag(115102);
            column.DataPropertyName = "etq_descricao";
            column.Name = prefix + column.DataPropertyName;
            column.ReadOnly = true;
            gridEtiquetas.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = traducao.TraduzTag(115055);
            column.DataPropertyName = "etq_largura";
            column.Name = prefix + column.DataPropertyName;
            column.ReadOnly = true;
            this.gridEtiquetas.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = traducao.TraduzTag(115056);
            column.DataPropertyName = "etq_altura";
            column.Name = prefix + column.DataPropertyName;
            column.ReadOnly = true;
            this.gridEtiquetas.Columns.Add(column);

            column = new DataGridViewTextBoxColumn();
            column.HeaderText = traducao.TraduzTag(115057);
            column.DataPropertyName = "etq_tipo_impressao";
            column.Name = prefix + column.DataPropertyName;
            column.ReadOnly = true;
            this.gridEtiquetas.Columns.Add(column);

        }

        /// <summary>
        /// Carrega os dados no grid
        /// </summary>
        private void CarregaDadosGrid()
        {
            try
            {                
                IList<ItemComboBoxVO> lsTipo = PopulaComboBox.MontaListaTraduzida(typeof(TipoImpressaoEtqEnum));
                DataRow dr;

                EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // A null SelectedValue converts to 0 here.
                List<EtiquetaTO> listaEtiqueta = etiquetaNegocio.SelecionaEtiquetasPorTipoBalanca(Convert.ToInt32(cbModeloBalanca.SelectedValue));

                // The grid is unbound while the rows are rebuilt and bound again only after the
                // filter is set.
                this.gridEtiquetas.DataSource = null;
                dtEtiqueta.Rows.Clear();
                foreach (EtiquetaTO etiqueta in listaEtiqueta)
                {
                    // Rows without a code are skipped, since OK and Detalhe need one from the
                    // selected row.
                    if (etiqueta.Codigo != null)
                    {
                        dr = dtEtiqueta.NewRow();
                        dr["etq_codigo"] = etiqueta.Codigo;
                        dr["etq_numero"] = etiqueta.Numero;
                        dr["etq_descricao"] = etiqueta.Descricao;
                        dr["etq_largura"] = etiqueta.Largura;
                        dr["etq_altura"] = etiqueta.Altura;
                        dr["etq_tipo_impressao"] = PesquisaValorLista(lsTipo, (TipoImpressaoEtqEnum)etiqueta.TipoImpressao);
                        dtEtiqueta.Rows.Add(dr);
                    }
                }
                // The filter is reapplied to the new rows so that the current description text and
                // print type still hold after a model change.
                FiltraDadosGrid();
                this.gridEtiquetas.DataSource = dtEtiqueta;
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Form, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }

        }

        /// <summary>
        /// Filtra o grid pelo modelo de balança.
        /// </summary>
        /// <param name="sender">Objeto que originou o evendo.</param>
        /// <param name="e">Dados do evento.</param>
        private void cbModeloBalanca_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FPreenchendoCombos)
            {
                this.CarregaDadosGrid();
            }
        }

        private void FiltraDadosGrid()
        {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            // Brackets, * and % in the typed text are wrapped in brackets so that LIKE takes them
            // literally, and quotes are doubled; e.g. typing 50% gives etq_descricao like
            // '%50[%]%'.
            dtEtiqueta.DefaultView.RowFilter = "etq_descricao like '%" + 
                                                Regex.Replace(textBox1.Text.Trim(), @"[\[\]\*%]", "[$0]").Replace("'", "''") + 
                                                "%' ";

            // Index 0 means no print-type filter. Otherwise a row must hold exactly the combo's
            // displayed text, which matches because etq_tipo_impressao stores translated text.
            if (cbTipoImpressao.SelectedIndex > 0)
            {
                dtEtiqueta.DefaultView.RowFilter += " and etq_tipo_impressao = '" + 
                                                    this.cbTipoImpressao.Text.Replace("'", "''") + "'";
            }

            // The label keeps its translation tag in Tag, so its text is rebuilt from the tag each
            // time, followed by the number of rows that pass the filter.
            this.lbEtiquetasDisponiveis.Text = traducao
                                               .TraduzTag(Convert.ToInt32(lbEtiquetasDisponiveis.Tag)) 
                                               + " " + 
                                               this.dtEtiqueta.DefaultView.Count.ToString();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke over the rows already loaded, with no reload from the
            // business layer.
            FiltraDadosGrid();
        }

        private void validacaoComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the combos are being filled, when the table may not yet hold rows.
            if (!FPreenchendoCombos)
            {
                FiltraDadosGrid();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and whole rows are selected, so only the first selected row
            // matters. Without a selection an alert is shown and the form stays open.
            if (gridEtiquetas.SelectedRows.Count > 0)
            {
                FCodigo = Convert.ToInt32(gridEtiquetas.SelectedRows[0].Cells["cln_etq_codigo"].Value);
                // Closing ends the modal ShowDialog, which then returns the FCodigo set here.
                Close();
            }
            else
            {
                Mensagem.Alerta(this, "115094");
            }
        }

        private void btnDetalhe_Click(object sender, EventArgs e)
        {
            try
            {
                EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                if (gridEtiquetas.SelectedRows.Count > 0)
                {
                    Int32 codigoEtiqueta = Convert.ToInt32(gridEtiquetas.SelectedRows[0].Cells["cln_etq_codigo"].Value);
                    // Loads the full label by its code, with the second argument true, and shows
                    // it in a modal detail form that the using block disposes.
                    EtiquetaTO etiqueta = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta, true);        
        
                    using (frDetalheEtiqueta frDetalhe = new frDetalheEtiqueta(etiqueta))
                    {
                        frDetalhe.ShowDialog();
                    }
                }
                else
                {
                    Mensagem.Alerta(this, "115094");
                }                
                
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Form, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void gridEtiquetas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts on the grid's selected row rather than on the clicked cell in e, following the
            // same path as the OK button.
            btnOK_Click(btnOK, new System.EventArgs());
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void frPesquisaEtiqueta_Load(object sender, EventArgs e)
        {
            // Runs at Load, after the constructor, and sets the captions from the Tag values given
            // in the designer.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
        }
    }
}

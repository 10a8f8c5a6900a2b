/*
 * Runs a Windows Forms dialog that gathers options for exporting accumulated totals: the scale
 * family, the scope (general, one department or one item), the field separator and the text-file
 * layout. The constructor builds the controls, creates the options TO, then fills the item and
 * department combos from business classes bound to the logged-in store. The CheckedChanged
 * handlers keep the combos and groups consistent as buttons change. btnSalvar runs btnOK_Click,
 * which validates the scope and copies the checked buttons into the TO before closing. On a failed
 * check it resets DialogResult so the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using System.Data;
using Alnolor.Componentes.Logger;
using System.Reflection;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Dialog that collects export options into ExportarAcumuladosTO. The caller reads the property
    /// after the dialog closes with OK.
    /// </summary>
    public class frExportarArquivoAcumulados : frManutencaoEspecifico
    {
        #region ATRIBUTOS E PROPRIEDADES

        /// <summary>
        /// The OK handler writes into whatever instance this holds. A TO assigned through the
        /// setter before the dialog is shown is therefore updated in place, and it keeps any fields
        /// the current choices do not overwrite.
        /// </summary>
        private ExportarAcumuladosTO FExportarAcumuladosTO;

        /// <summary>
        /// Holds the options written by the OK handler. Fields that a given choice does not set
        /// keep their previous values.
        /// </summary>
        public ExportarAcumuladosTO ExportarAcumuladosTO
        {
            get { return FExportarAcumuladosTO; }
            set { FExportarAcumuladosTO = value; }
        }

        #endregion

        public frExportarArquivoAcumulados()
        {
            // InitializeComponent must run first because it creates cbItem and cbDepartamento,
            // which the two loaders below bind to.
            InitializeComponent();
            // The TO is created before the lists are loaded, so the property is non-null even if
            // loading fails and is only logged.
            FExportarAcumuladosTO = new ExportarAcumuladosTO();
            // Each loader catches and logs its own exceptions, so a failed item load does not stop
            // the department load.
            AtualizaListaItem();
            AtualizaListaDepartamento();
        }

        #region METODOS
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            try
            {
                // btnCancelar carries DialogResult.Cancel and this path never touches the TO, so
                // the caller sees Cancel with the TO unchanged.
                this.Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RastreioComum, ex, this.GetType().ToString(),
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Only the checked button clears both combos. The department and item handlers disable
        /// their own combos when they are unchecked.
        /// </summary>
        private void rbGeral_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                // Setting -1 on a bound combo shows no selection. A later switch to department or
                // item scope then starts blank and needs a new pick.
                this.cbItem.SelectedIndex = -1;
                this.cbDepartamento.SelectedIndex = -1;
            }
        }

        private void rbDepartamento_CheckedChanged(object sender, EventArgs e)
        {
            // RadioButton raises CheckedChanged on both check and uncheck, so this handler also
            // disables the combo when the user leaves department scope.
            if (((RadioButton)sender).Checked)
            {
                this.cbDepartamento.Enabled = true;
                // With the item combo cleared, returning to item scope needs a fresh pick, because
                // validation rejects -1.
                this.cbItem.SelectedIndex = -1;
            }
            else { this.cbDepartamento.Enabled = false; }
        }

        private void rbItem_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.cbItem.Enabled = true;
                this.cbDepartamento.SelectedIndex = -1;
            }
            else { this.cbItem.Enabled = false; }
        }

        /// <summary>
        /// Leaving this family falls back to the Prix 4/Prix 5 layout and re-enables both groups,
        /// so a layout tied to another family cannot stay selected.
        /// </summary>
        private void rbPrix2Prix3_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on uncheck too, so the else branch fires whenever this family loses its check.
            // For example, picking Prix 4/Prix 5 restores that layout.
            if (this.rbBalancasPrix2Prix3.Checked)
            {
                // The separator group is disabled but not changed. rbVazio may stay checked while
                // the OK handler forces semicolons for this layout.
                this.gbSeparadorDeCampos.Enabled = false;
                this.rbArqTexoPrix2Prix3.Checked = true;
                this.gbPadraoArquivoTexto.Enabled = false;
            }
            else
            {
                this.gbSeparadorDeCampos.Enabled = true;
                this.rbArqTextoPrix4Prix5.Checked = true;
                this.gbPadraoArquivoTexto.Enabled = true;
            }
        }

        private void rbBalancas2090_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the Prix II/III handler, pairing the 2090 family with the rbArqTexto2090
            // layout.
            if (this.rbBalancas2090.Checked)
            {
                this.gbSeparadorDeCampos.Enabled = false;
                this.rbArqTexto2090.Checked = true;
                this.gbPadraoArquivoTexto.Enabled = false;
            }
            else
            {
                this.gbSeparadorDeCampos.Enabled = true;
                this.rbArqTextoPrix4Prix5.Checked = true;
                this.gbPadraoArquivoTexto.Enabled = true;
            }
        }

        /// <summary>
        /// Choosing this layout also selects its scale family, whose handler then disables the
        /// separator and layout groups. Setting Checked to a value it already has raises no event,
        /// so the two handlers do not loop.
        /// </summary>
        private void rbArqTexoPrix2Prix3_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking pushes the change to the family. Unchecking this layout leaves the
            // family button alone.
            if (this.rbArqTexoPrix2Prix3.Checked)
            {
                this.rbBalancasPrix2Prix3.Checked = true;
            }
        }

        /// <summary>
        /// Same pairing as the Prix II/III layout, for the 2090 family.
        /// </summary>
        private void rbArqTexto2090_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbArqTexto2090.Checked)
            {
                this.rbBalancas2090.Checked = true;
            }
        }

        private void AtualizaListaItem()
        {
            try
            {
                // Both lists are limited to the logged-in store through its integer code.
                ItemNegocio itemNegocio = new ItemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> listaItem = new List<AbstractTO>();
                TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

                // The list returned here replaces the empty one allocated above, and the blank row
                // goes into this returned list.
                listaItem = itemNegocio.SelecionaTOs();
                // Translated text used as the caption of the blank first row.
                String descricao = traducao.TraduzTag(47);

                // Unlike the department table, the blank row is added even when no items exist.
                // The combo then holds only the blank entry, and item scope always fails
                // validation at index 0.
                VazioTO linhaVazia = new VazioTO(descricao);
                // The blank entry at index 0 lets the combo show no real item and is what the
                // index check in validation relies on.
                listaItem.Insert(0, linhaVazia);

                this.cbItem.DataSource = listaItem;
                // Both members use Codigo, so the combo shows the code and SelectedValue yields
                // the same code that btnOK_Click copies into ItemTO.
                this.cbItem.DisplayMember = "Codigo";
                this.cbItem.ValueMember = "Codigo";
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RastreioComum, ex, this.GetType().ToString(),
                 System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        private void AtualizaListaDepartamento()
        {
            try
            {
                DepartamentoNegocio depNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);

                // Only the first table of the returned set is used, and it must have a DPT_CODIGO
                // column for binding.
                DataTable dtDepartamento = ((AbstractNegocio)depNegocio).Seleciona("selecionarTodos").Tables[0];

                // On an empty table no blank row is added, so the combo has no entries and
                // validation rejects the department scope.
                if (dtDepartamento.Rows.Count > 0)
                {
                    // NewRow follows the table's schema with only column defaults, so the inserted
                    // row shows as an empty entry.
                    DataRow linhaVazia = dtDepartamento.NewRow();
                    dtDepartamento.Rows.InsertAt(linhaVazia, 0);
                }

                // With no rows the combo stays empty and SelectedIndex stays -1, which the <= 0
                // check treats as no choice.
                this.cbDepartamento.DataSource = dtDepartamento;
                this.cbDepartamento.DisplayMember = "DPT_CODIGO";
                this.cbDepartamento.ValueMember = "DPT_CODIGO";
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RastreioComum, ex, this.GetType().ToString(),
                 System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows a message and returns false when the item or department scope is chosen without a
        /// selection. The general scope always passes.
        /// </summary>
        private Boolean ValidaDadosExportarArquivoAcumulados()
        {
            // Index 0 is the blank row inserted at load and -1 means nothing is selected, so both
            // count as no choice.
            if (this.rbItem.Checked && this.cbItem.SelectedIndex <= 0)
            {
                // Returning false makes btnOK_Click reset DialogResult instead of closing. The
                // scope buttons share one group, so at most one branch can apply.
                MostraMensagem("110504");
                return false;
            }
            else if (this.rbDepartamento.Checked && this.cbDepartamento.SelectedIndex <= 0)
            {
                MostraMensagem("110502");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the TO from the checked radio buttons and closes only when validation passes.
        /// Exceptions are logged and handled, and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written to the TO unless validation passes, so a rejected attempt
                // leaves it exactly as before.
                if (ValidaDadosExportarArquivoAcumulados())
                {
                    #region Dados referentes a
                    // Without an else, a state where no family is checked leaves the previous
                    // value in place.
                    if (rbBalancasPrix4Prix5.Checked)
                        FExportarAcumuladosTO.ExportarBalancaDados = ExportarBalancaDadosEnum.BalancasPrix4Prix5;
                    else if (rbBalancasPrix2Prix3.Checked)
                        FExportarAcumuladosTO.ExportarBalancaDados = ExportarBalancaDadosEnum.BalancasPrix2Prix3;
                    else if (rbBalancas2090.Checked)
                        FExportarAcumuladosTO.ExportarBalancaDados = ExportarBalancaDadosEnum.Balancas2090;
                    #endregion


                    #region Acumulados
                    // The scope buttons share gbAcumulados and rbGeral starts checked, so one
                    // branch runs. Choosing Geral leaves Item and Departamento holding any earlier
                    // values.
                    if (this.rbGeral.Checked)
                        this.FExportarAcumuladosTO.TipoAcumulado = TipoAcumuladoEnum.Geral;
                    else if(this.rbItem.Checked)
                    {
                        this.FExportarAcumuladosTO.TipoAcumulado = TipoAcumuladoEnum.Item;
                        // A new ItemTO carries only the selected code, and its other fields stay
                        // at their defaults.
                        ItemTO itemTO = new ItemTO();
                        // Validation has already ensured a real row is selected, so SelectedValue
                        // is a code and not the blank entry.
                        itemTO.Codigo = this.cbItem.SelectedValue.ToString();

                        this.FExportarAcumuladosTO.Item = itemTO;
                    }
                    else if(this.rbDepartamento.Checked)
                    {
                        this.FExportarAcumuladosTO.TipoAcumulado = TipoAcumuladoEnum.Departamento;

                        DepartamentoTO depTO = new DepartamentoTO();
                        // Validation has excluded index 0, so the blank row's value never reaches
                        // ToString here.
                        depTO.Codigo=this.cbDepartamento.SelectedValue.ToString();

                        this.FExportarAcumuladosTO.Departamento = depTO;
                    }
                    #endregion

                    // Prix II/III and 2090 layouts always export with semicolons, even though
                    // their handlers disable the separator group and leave "empty" possibly
                    // checked there.
                    FExportarAcumuladosTO.SeparadorPontoVirgula = this.rbPontoEVirgula.Checked || this.rbArqTexoPrix2Prix3.Checked || rbArqTexto2090.Checked;


                    #region Padrão da aquivo texto
                    // Worked case: with rbVazio checked and the Prix 4/Prix 5 layout, the
                    // separator flag is false. Switch to the Prix II/III layout and it becomes
                    // true while rbVazio stays checked. If no layout button is checked,
                    // PadraoArquivoTexto keeps its prior value.
                    if (rbArqTextoPrix4Prix5.Checked)
                        FExportarAcumuladosTO.PadraoArquivoTexto = PadraoArquivoTextoEnum.Prix4Prix5;
                    else if (rbArqTextoAutonoma.Checked)
                        FExportarAcumuladosTO.PadraoArquivoTexto = PadraoArquivoTextoEnum.Prix4Autonoma;
                    else if (rbArqTexoPrix2Prix3.Checked)
                        FExportarAcumuladosTO.PadraoArquivoTexto = PadraoArquivoTextoEnum.Prix2Prix3;
                    else if (rbArqTexto2090.Checked)
                        FExportarAcumuladosTO.PadraoArquivoTexto = PadraoArquivoTextoEnum.Prix2090Prix2124;
                    #endregion

                    // Every field for this pass is written before Close, so a caller reading the
                    // TO after an OK result sees the current choices.
                    this.Close();
                }
                else
                {
                    // btnSalvar carries DialogResult.OK, so without resetting it here a failed
                    // validation would still close the dialog with OK.
                    DialogResult = DialogResult.None;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.RastreioComum, ex, this.GetType().ToString(),
                 System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        #endregion

        #region DESIGNER

        /// <summary>
        /// Disposed in Dispose when non-null. InitializeComponent below never assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Radio buttons inside one GroupBox are mutually exclusive, and the handlers depend on
        /// that. The family buttons sit in gbDadosReferentes, scope in gbAcumulados, separator in
        /// gbSeparadorDeCampos and layout in gbPadraoArquivoTexto.
        /// </summary>
        private System.Windows.Forms.GroupBox gbPadraoArquivoTexto;
        private System.Windows.Forms.RadioButton rbArqTexto2090;
        private System.Windows.Forms.RadioButton rbArqTexoPrix2Prix3;
        private System.Windows.Forms.RadioButton rbArqTextoAutonoma;
        private System.Windows.Forms.RadioButton rbArqTextoPrix4Prix5;
        private System.Windows.Forms.GroupBox gbSeparadorDeCampos;
        private System.Windows.Forms.RadioButton rbVazio;
        private System.Windows.Forms.RadioButton rbPontoEVirgula;
        private System.Windows.Forms.GroupBox gbAcumulados;
        private System.Windows.Forms.ComboBox cbItem;
        private System.Windows.Forms.RadioButton rbItem;
        private System.Windows.Forms.ComboBox cbDepartamento;
        private System.Windows.Forms.RadioButton rbDepartamento;
        private System.Windows.Forms.RadioButton rbGeral;
        private System.Windows.Forms.GroupBox gbDadosReferentes;
        private System.Windows.Forms.RadioButton rbBalancas2090;
        private System.Windows.Forms.RadioButton rbBalancasPrix2Prix3;
        private System.Windows.Forms.RadioButton rbBalancasPrix4Prix5;
        private System.Windows.Forms.Label lbNota;
        private System.Windows.Forms.Label lbNotaDescricao;

        /// <summary>
        /// Disposes the components container, then lets the base form dispose its controls and
        /// panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes and fills the panels and buttons inherited from the base form, wires btnSalvar to
        /// btnOK_Click with DialogResult.OK, and gives each control a numeric Tag string. The 2090,
        /// Prix II/III and Autonoma buttons are hidden, so by default only the Prix 4/Prix 5 family
        /// and its layout show. Initial checks are rbBalancasPrix4Prix5, rbGeral, rbVazio and
        /// rbArqTextoPrix4Prix5, and both combos start disabled. Within each control's block,
        /// Checked is set before any CheckedChanged handler is attached, so no handler fires during
        /// setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPadraoArquivoTexto = new System.Windows.Forms.GroupBox();
            this.rbArqTexto2090 = new System.Windows.Forms.RadioButton();
            this.rbArqTexoPrix2Prix3 = new System.Windows.Forms.RadioButton();
            this.rbArqTextoAutonoma = new System.Windows.Forms.RadioButton();
            this.rbArqTextoPrix4Prix5 = new System.Windows.Forms.RadioButton();
            this.gbSeparadorDeCampos = new System.Windows.Forms.GroupBox();
            this.rbVazio = new System.Windows.Forms.RadioButton();
            this.rbPontoEVirgula = new System.Windows.Forms.RadioButton();
            this.gbAcumulados = new System.Windows.Forms.GroupBox();
            this.cbItem = new System.Windows.Forms.ComboBox();
            this.rbItem = new System.Windows.Forms.RadioButton();
            this.cbDepartamento = new System.Windows.Forms.ComboBox();
            this.rbDepartamento = new System.Windows.Forms.RadioButton();
            this.rbGeral = new System.Windows.Forms.RadioButton();
            this.gbDadosReferentes = new System.Windows.Forms.GroupBox();
            this.rbBalancas2090 = new System.Windows.Forms.RadioButton();
            this.rbBalancasPrix2Prix3 = new System.Windows.Forms.RadioButton();
            this.rbBalancasPrix4Prix5 = new System.Windows.Forms.RadioButton();
            this.lbNota = new System.Windows.Forms.Label();
            this.lbNotaDescricao = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbPadraoArquivoTexto.SuspendLayout();
            this.gbSeparadorDeCampos.SuspendLayout();
            this.gbAcumulados.SuspendLayout();
            this.gbDadosReferentes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(363, 519);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(277, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 519);
            // 
            // btnSalvar
            // 
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSalvar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnSalvar.Text = "SalvarXX";
            this.btnSalvar.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Tag = "35";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.lbNota);
            this.pTraducao.Controls.Add(this.lbNotaDescricao);
            this.pTraducao.Controls.Add(this.gbPadraoArquivoTexto);
            this.pTraducao.Controls.Add(this.gbSeparadorDeCampos);
            this.pTraducao.Controls.Add(this.gbAcumulados);
            this.pTraducao.Controls.Add(this.gbDadosReferentes);
            this.pTraducao.Size = new System.Drawing.Size(278, 519);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 478);
            // 
            // gbPadraoArquivoTexto
            // 
            this.gbPadraoArquivoTexto.Controls.Add(this.rbArqTexto2090);
            this.gbPadraoArquivoTexto.Controls.Add(this.rbArqTexoPrix2Prix3);
            this.gbPadraoArquivoTexto.Controls.Add(this.rbArqTextoAutonoma);
            this.gbPadraoArquivoTexto.Controls.Add(this.rbArqTextoPrix4Prix5);
            this.gbPadraoArquivoTexto.Location = new System.Drawing.Point(4, 328);
            this.gbPadraoArquivoTexto.Name = "gbPadraoArquivoTexto";
            this.gbPadraoArquivoTexto.Size = new System.Drawing.Size(267, 115);
            this.gbPadraoArquivoTexto.TabIndex = 9;
            this.gbPadraoArquivoTexto.TabStop = false;
            this.gbPadraoArquivoTexto.Tag = "110219";
            this.gbPadraoArquivoTexto.Text = "Padrão de arquivo texto: XX";
            // 
            // rbArqTexto2090
            // 
            this.rbArqTexto2090.AutoSize = true;
            this.rbArqTexto2090.Location = new System.Drawing.Point(6, 88);
            this.rbArqTexto2090.Name = "rbArqTexto2090";
            this.rbArqTexto2090.Size = new System.Drawing.Size(183, 17);
            this.rbArqTexto2090.TabIndex = 6;
            this.rbArqTexto2090.Tag = "110223";
            this.rbArqTexto2090.Text = "Balanças 2090 / 2124 / 2180 XX";
            this.rbArqTexto2090.UseVisualStyleBackColor = true;
            this.rbArqTexto2090.Visible = false;
            this.rbArqTexto2090.CheckedChanged += new System.EventHandler(this.rbArqTexto2090_CheckedChanged);
            // 
            // rbArqTexoPrix2Prix3
            // 
            this.rbArqTexoPrix2Prix3.AutoSize = true;
            this.rbArqTexoPrix2Prix3.Location = new System.Drawing.Point(6, 65);
            this.rbArqTexoPrix2Prix3.Name = "rbArqTexoPrix2Prix3";
            this.rbArqTexoPrix2Prix3.Size = new System.Drawing.Size(108, 17);
            this.rbArqTexoPrix2Prix3.TabIndex = 5;
            this.rbArqTexoPrix2Prix3.Tag = "110222";
            this.rbArqTexoPrix2Prix3.Text = "Prix II / Prix III XX";
            this.rbArqTexoPrix2Prix3.UseVisualStyleBackColor = true;
            this.rbArqTexoPrix2Prix3.Visible = false;
            this.rbArqTexoPrix2Prix3.CheckedChanged += new System.EventHandler(this.rbArqTexoPrix2Prix3_CheckedChanged);
            // 
            // rbArqTextoAutonoma
            // 
            this.rbArqTextoAutonoma.AutoSize = true;
            this.rbArqTextoAutonoma.Location = new System.Drawing.Point(6, 42);
            this.rbArqTextoAutonoma.Name = "rbArqTextoAutonoma";
            this.rbArqTextoAutonoma.Size = new System.Drawing.Size(119, 17);
            this.rbArqTextoAutonoma.TabIndex = 4;
            this.rbArqTextoAutonoma.Tag = "110221";
            this.rbArqTextoAutonoma.Text = "Prix 4 Autônoma XX";
            this.rbArqTextoAutonoma.UseVisualStyleBackColor = true;
            this.rbArqTextoAutonoma.Visible = false;
            // 
            // rbArqTextoPrix4Prix5
            // 
            this.rbArqTextoPrix4Prix5.AutoSize = true;
            this.rbArqTextoPrix4Prix5.Checked = true;
            this.rbArqTextoPrix4Prix5.Location = new System.Drawing.Point(6, 19);
            this.rbArqTextoPrix4Prix5.Name = "rbArqTextoPrix4Prix5";
            this.rbArqTextoPrix4Prix5.Size = new System.Drawing.Size(127, 17);
            this.rbArqTextoPrix4Prix5.TabIndex = 3;
            this.rbArqTextoPrix4Prix5.TabStop = true;
            this.rbArqTextoPrix4Prix5.Tag = "110220";
            this.rbArqTextoPrix4Prix5.Text = "Prix 4 Flex / Prix 5 XX";
            this.rbArqTextoPrix4Prix5.UseVisualStyleBackColor = true;
            // 
            // gbSeparadorDeCampos
            // 
            this.gbSeparadorDeCampos.Controls.Add(this.rbVazio);
            this.gbSeparadorDeCampos.Controls.Add(this.rbPontoEVirgula);
            this.gbSeparadorDeCampos.Location = new System.Drawing.Point(3, 253);
            this.gbSeparadorDeCampos.Name = "gbSeparadorDeCampos";
            this.gbSeparadorDeCampos.Size = new System.Drawing.Size(268, 68);
            this.gbSeparadorDeCampos.TabIndex = 8;
            this.gbSeparadorDeCampos.TabStop = false;
            this.gbSeparadorDeCampos.Tag = "110216";
            this.gbSeparadorDeCampos.Text = "Separador de Campos: XX";
            // 
            // rbVazio
            // 
            this.rbVazio.AutoSize = true;
            this.rbVazio.Checked = true;
            this.rbVazio.Location = new System.Drawing.Point(7, 44);
            this.rbVazio.Name = "rbVazio";
            this.rbVazio.Size = new System.Drawing.Size(80, 17);
            this.rbVazio.TabIndex = 1;
            this.rbVazio.TabStop = true;
            this.rbVazio.Tag = "110218";
            this.rbVazio.Text = "'' (vazio) XX";
            this.rbVazio.UseVisualStyleBackColor = true;
            // 
            // rbPontoEVirgula
            // 
            this.rbPontoEVirgula.AutoSize = true;
            this.rbPontoEVirgula.Location = new System.Drawing.Point(7, 20);
            this.rbPontoEVirgula.Name = "rbPontoEVirgula";
            this.rbPontoEVirgula.Size = new System.Drawing.Size(130, 17);
            this.rbPontoEVirgula.TabIndex = 0;
            this.rbPontoEVirgula.Tag = "110217";
            this.rbPontoEVirgula.Text = "';' (ponto e vírgula) XX";
            this.rbPontoEVirgula.UseVisualStyleBackColor = true;
            // 
            // gbAcumulados
            // 
            this.gbAcumulados.Controls.Add(this.cbItem);
            this.gbAcumulados.Controls.Add(this.rbItem);
            this.gbAcumulados.Controls.Add(this.cbDepartamento);
            this.gbAcumulados.Controls.Add(this.rbDepartamento);
            this.gbAcumulados.Controls.Add(this.rbGeral);
            this.gbAcumulados.Location = new System.Drawing.Point(3, 98);
            this.gbAcumulados.Name = "gbAcumulados";
            this.gbAcumulados.Size = new System.Drawing.Size(268, 149);
            this.gbAcumulados.TabIndex = 6;
            this.gbAcumulados.TabStop = false;
            this.gbAcumulados.Tag = "110212";
            this.gbAcumulados.Text = "Acumulado: XX";
            // 
            // cbItem
            // 
            this.cbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItem.Enabled = false;
            this.cbItem.FormattingEnabled = true;
            this.cbItem.Location = new System.Drawing.Point(7, 117);
            this.cbItem.Name = "cbItem";
            this.cbItem.Size = new System.Drawing.Size(252, 21);
            this.cbItem.TabIndex = 4;
            // 
            // rbItem
            // 
            this.rbItem.AutoSize = true;
            this.rbItem.Location = new System.Drawing.Point(7, 94);
            this.rbItem.Name = "rbItem";
            this.rbItem.Size = new System.Drawing.Size(65, 17);
            this.rbItem.TabIndex = 3;
            this.rbItem.Tag = "110215";
            this.rbItem.Text = "Item: XX";
            this.rbItem.UseVisualStyleBackColor = true;
            this.rbItem.CheckedChanged += new System.EventHandler(this.rbItem_CheckedChanged);
            // 
            // cbDepartamento
            // 
            this.cbDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDepartamento.Enabled = false;
            this.cbDepartamento.FormattingEnabled = true;
            this.cbDepartamento.Location = new System.Drawing.Point(7, 67);
            this.cbDepartamento.Name = "cbDepartamento";
            this.cbDepartamento.Size = new System.Drawing.Size(252, 21);
            this.cbDepartamento.TabIndex = 2;
            // 
            // rbDepartamento
            // 
            this.rbDepartamento.AutoSize = true;
            this.rbDepartamento.Location = new System.Drawing.Point(7, 44);
            this.rbDepartamento.Name = "rbDepartamento";
            this.rbDepartamento.Size = new System.Drawing.Size(112, 17);
            this.rbDepartamento.TabIndex = 1;
            this.rbDepartamento.Tag = "110214";
            this.rbDepartamento.Text = "Departamento: XX";
            this.rbDepartamento.UseVisualStyleBackColor = true;
            this.rbDepartamento.CheckedChanged += new System.EventHandler(this.rbDepartamento_CheckedChanged);
            // 
            // rbGeral
            // 
            this.rbGeral.AutoSize = true;
            this.rbGeral.Checked = true;
            this.rbGeral.Location = new System.Drawing.Point(7, 20);
            this.rbGeral.Name = "rbGeral";
            this.rbGeral.Size = new System.Drawing.Size(67, 17);
            this.rbGeral.TabIndex = 0;
            this.rbGeral.TabStop = true;
            this.rbGeral.Tag = "110213";
            this.rbGeral.Text = "Geral XX";
            this.rbGeral.UseVisualStyleBackColor = true;
            this.rbGeral.CheckedChanged += new System.EventHandler(this.rbGeral_CheckedChanged);
            // 
            // gbDadosReferentes
            // 
            this.gbDadosReferentes.Controls.Add(this.rbBalancas2090);
            this.gbDadosReferentes.Controls.Add(this.rbBalancasPrix2Prix3);
            this.gbDadosReferentes.Controls.Add(this.rbBalancasPrix4Prix5);
            this.gbDadosReferentes.Location = new System.Drawing.Point(3, 3);
            this.gbDadosReferentes.Name = "gbDadosReferentes";
            this.gbDadosReferentes.Size = new System.Drawing.Size(268, 89);
            this.gbDadosReferentes.TabIndex = 5;
            this.gbDadosReferentes.TabStop = false;
            this.gbDadosReferentes.Tag = "110208";
            this.gbDadosReferentes.Text = "Exportar dados referentes a: XX";
            // 
            // rbBalancas2090
            // 
            this.rbBalancas2090.AutoSize = true;
            this.rbBalancas2090.Location = new System.Drawing.Point(7, 66);
            this.rbBalancas2090.Name = "rbBalancas2090";
            this.rbBalancas2090.Size = new System.Drawing.Size(186, 17);
            this.rbBalancas2090.TabIndex = 2;
            this.rbBalancas2090.Tag = "110211";
            this.rbBalancas2090.Text = "Balanças 2090 / 2124 / 2180  XX";
            this.rbBalancas2090.UseVisualStyleBackColor = true;
            this.rbBalancas2090.Visible = false;
            this.rbBalancas2090.CheckedChanged += new System.EventHandler(this.rbBalancas2090_CheckedChanged);
            // 
            // rbBalancasPrix2Prix3
            // 
            this.rbBalancasPrix2Prix3.AutoSize = true;
            this.rbBalancasPrix2Prix3.Location = new System.Drawing.Point(7, 43);
            this.rbBalancasPrix2Prix3.Name = "rbBalancasPrix2Prix3";
            this.rbBalancasPrix2Prix3.Size = new System.Drawing.Size(155, 17);
            this.rbBalancasPrix2Prix3.TabIndex = 1;
            this.rbBalancasPrix2Prix3.Tag = "110210";
            this.rbBalancasPrix2Prix3.Text = "Balanças Prix II / Prix III XX";
            this.rbBalancasPrix2Prix3.UseVisualStyleBackColor = true;
            this.rbBalancasPrix2Prix3.Visible = false;
            this.rbBalancasPrix2Prix3.CheckedChanged += new System.EventHandler(this.rbPrix2Prix3_CheckedChanged);
            // 
            // rbBalancasPrix4Prix5
            // 
            this.rbBalancasPrix4Prix5.AutoSize = true;
            this.rbBalancasPrix4Prix5.Checked = true;
            this.rbBalancasPrix4Prix5.Location = new System.Drawing.Point(7, 20);
            this.rbBalancasPrix4Prix5.Name = "rbBalancasPrix4Prix5";
            this.rbBalancasPrix4Prix5.Size = new System.Drawing.Size(152, 17);
            this.rbBalancasPrix4Prix5.TabIndex = 0;
            this.rbBalancasPrix4Prix5.TabStop = true;
            this.rbBalancasPrix4Prix5.Tag = "110209";
            this.rbBalancasPrix4Prix5.Text = "Balanças Prix 4 / Prix 5 XX";
            this.rbBalancasPrix4Prix5.UseVisualStyleBackColor = true;
            // 
            // lbNota
            // 
            this.lbNota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNota.Location = new System.Drawing.Point(4, 449);
            this.lbNota.Name = "lbNota";
            this.lbNota.Size = new System.Drawing.Size(267, 13);
            this.lbNota.TabIndex = 110226;
            this.lbNota.Tag = "110224";
            this.lbNota.Text = "NOTA XX";
            this.lbNota.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbNotaDescricao
            // 
            this.lbNotaDescricao.Location = new System.Drawing.Point(3, 462);
            this.lbNotaDescricao.Name = "lbNotaDescricao";
            this.lbNotaDescricao.Size = new System.Drawing.Size(267, 61);
            this.lbNotaDescricao.TabIndex = 910225;
            this.lbNotaDescricao.Tag = "110225";
            this.lbNotaDescricao.Text = "As balanças Prix 4 Rede, Prix 4N e Prix 4S Rede não possuem a função de acumulados, portanto só será possível receber os acumulados da Prix 4 Autônoma, Prix 4 Flex e Prix 5. XX";
            this.lbNotaDescricao.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // frExportarArquivoAcumulados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 519);
            this.Name = "frExportarArquivoAcumulados";
            this.Tag = "110201";
            this.Text = "Exportação de AcumuladosXX";
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbPadraoArquivoTexto.ResumeLayout(false);
            this.gbPadraoArquivoTexto.PerformLayout();
            this.gbSeparadorDeCampos.ResumeLayout(false);
            this.gbSeparadorDeCampos.PerformLayout();
            this.gbAcumulados.ResumeLayout(false);
            this.gbAcumulados.PerformLayout();
            this.gbDadosReferentes.ResumeLayout(false);
            this.gbDadosReferentes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

/*
 * A fixed-size reference dialog showing two tables: rules for how energy and nutrient amounts are
 * written by range, and maximum daily values. All content is static label text assigned in
 * InitializeComponent, and nothing is computed at run time. The constructor builds the controls.
 * Load hands the form to the translator, and the exit button closes it, with failures logged and
 * passed to the base form. Changing a rule means editing label text and keeping each label in the
 * right table cell.
 */
#region Biblioteca de namespaces do sistema
using System;
using System.Reflection;
using System.Windows.Forms;
#endregion
#region Biblioteca de namespaces Alnolor
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Formularios.Base;
#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Read-only reference dialog. ControlBox is off, so there is no title-bar close button and
    /// btnSair is the on-screen way to close it.
    /// </summary>
    public class frAnvisa : frBase
    {
        #region Atributos com Controles da Tela
        /// <summary>
        /// Each nutrient row in pGeral holds a name, a unit and a nested table. In that table,
        /// column 0 is a value range and column 1 is how to express values in that range, row for
        /// row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pGeral;
        /// <summary>
        /// Header cell at pGeral (0,0); its line breaks and leading spaces centre the three-line
        /// text by hand.
        /// </summary>
        private System.Windows.Forms.Label lbValorEnergeticoENutrientes;
        private System.Windows.Forms.Label lbCarboidratos;
        /// <summary>
        /// One row label covering protein, total fat and dietary fibre, which all share the ranges
        /// in pExibicaoProteinas.
        /// </summary>
        private System.Windows.Forms.Label lbProteinasGorTotal;
        /// <summary>
        /// Covers saturated and trans fat together; both use the ranges in
        /// pExibicaoGordurasSaturadas.
        /// </summary>
        private System.Windows.Forms.Label lbGorduras;
        private System.Windows.Forms.Label lbSodio;
        private System.Windows.Forms.Label lbExibicaoValores;
        private System.Windows.Forms.Label lbValorEnergetico;
        private System.Windows.Forms.Label lbKcal;
        private System.Windows.Forms.Label lbGramaCarboidrato;
        private System.Windows.Forms.Label lbGramaProteina;
        private System.Windows.Forms.Label lbGramaGorduras;
        private System.Windows.Forms.Label lbMGramaSodio;
        /// <summary>
        /// A 2×2 table: up to 4 kcal is written as "Não Contém", "0" or "Zero", and above 4 up to
        /// 2000 kcal as whole numbers.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pExibicaoCal;
        private System.Windows.Forms.Label lbKcalExibicao1;
        private System.Windows.Forms.Label lbKcalExibicao2;
        private System.Windows.Forms.Label lbKcalExibicao3;
        /// <summary>
        /// Five rows with cut points at 0.5, 1, 10 and 100 g. For example, 12 g falls in row 3 (at
        /// least 10 and under 100), so it is written with two integer digits.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pExibicaoCarboidratos;
        /// <summary>
        /// Declared among the carbohydrate fields but placed in pExibicaoCal at cell (1,1).
        /// </summary>
        private System.Windows.Forms.Label lbKcalExibicao4;
        private System.Windows.Forms.Label lbCarboidratoExibicao1;
        private System.Windows.Forms.Label lbCarboidratoExibicao2;
        private System.Windows.Forms.Label lbCarboidratoExibicao7;
        private System.Windows.Forms.Label lbCarboidratoExibicao3;
        private System.Windows.Forms.Label lbCarboidratoExibicao8;
        private System.Windows.Forms.Label lbCarboidratoExibicao4;
        private System.Windows.Forms.Label lbCarboidratoExibicao9;
        private System.Windows.Forms.Label lbCarboidratoExibicao5;
        private System.Windows.Forms.Label lbCarboidratoExibicao10;
        /// <summary>
        /// Has four rows and stops at "10 to under 100 g"; unlike the carbohydrate table, it has no
        /// row for 100 g and above.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pExibicaoProteinas;
        private System.Windows.Forms.Label lbProteinasExibicao1;
        private System.Windows.Forms.Label lbProteinasExibicao2;
        /// <summary>
        /// Declared among the protein fields but placed in pExibicaoCarboidratos at cell (1,0).
        /// </summary>
        private System.Windows.Forms.Label lbCarboidratoExibicao6;
        private System.Windows.Forms.Label lbProteinasExibicao3;
        private System.Windows.Forms.Label lbProteinasExibicao7;
        private System.Windows.Forms.Label lbProteinasExibicao4;
        private System.Windows.Forms.Label lbProteinasExibicao8;
        private System.Windows.Forms.Label lbProteinasExibicao5;
        private System.Windows.Forms.Label lbProteinasExibicao6;
        /// <summary>
        /// The first cut point is 0.2 g, not 0.5 g as for protein, so 0.3 g lands in row 1 and gets
        /// one decimal place.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pExibicaoGordurasSaturadas;
        private System.Windows.Forms.Label lbGordurasExibicao1;
        private System.Windows.Forms.Label lbGordurasExibicao2;
        private System.Windows.Forms.Label lbGordurasExibicao3;
        private System.Windows.Forms.Label lbGordurasExibicao7;
        private System.Windows.Forms.Label lbGordurasExibicao4;
        private System.Windows.Forms.Label lbGordurasExibicao8;
        private System.Windows.Forms.Label lbGordurasExibicao5;
        private System.Windows.Forms.Label lbGordurasExibicao6;
        /// <summary>
        /// Cut points are 5, 10, 100 and 1000 mg. For example, 250 mg is in row 3 (at least 100 and
        /// under 1000), so it gets three integer digits. The last row is a fixed 15 px, while the
        /// other four are 25% each.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pExibicaoSodio;
        private System.Windows.Forms.Label lbSodioExibicao1;
        private System.Windows.Forms.Label lbSodioExibicao2;
        private System.Windows.Forms.Label lbSodioExibicao3;
        private System.Windows.Forms.Label lbSodioExibicao7;
        private System.Windows.Forms.Label lbSodioExibicao4;
        private System.Windows.Forms.Label lbSodioExibicao8;
        /// <summary>
        /// The numeric suffixes do not follow row order: 5 is column 0, row 4, while 6 is column 1,
        /// row 0. Check the Controls.Add calls before moving a label.
        /// </summary>
        private System.Windows.Forms.Label lbSodioExibicao6;
        private System.Windows.Forms.Label lbSodioExibicao5;
        private System.Windows.Forms.Label lbSodioExibicao9;
        private System.Windows.Forms.Label lbSodioExibicao10;
        /// <summary>
        /// Column header at pGeral (1,0), above the per-row unit labels.
        /// </summary>
        private System.Windows.Forms.Label lbUnidade;
        /// <summary>
        /// The table has 9 rows, with the name in column 0 and the value in column 1. Protein sits
        /// in row 3 and total fat in row 4, which is not the order the fields are declared in.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel pValores;
        /// <summary>
        /// This label and lbValorEnergeticoMaxJ carry the same text; only the value column tells
        /// kcal from kJ.
        /// </summary>
        private System.Windows.Forms.Label lbValorEnergeticoMaxCal;
        private System.Windows.Forms.Label lbValorEnergeticoMaxJ;
        private System.Windows.Forms.Label lbCarboidratoMaxG;
        private System.Windows.Forms.Label lbGordurasTotaisMaxG;
        private System.Windows.Forms.Label lbProteinaMaxG;
        private System.Windows.Forms.Label lbGorduraSaturadaMaxG;
        private System.Windows.Forms.Label lbGorduraTransMaxG;
        private System.Windows.Forms.Label lbFibraAlimentarMaxG;
        private System.Windows.Forms.Label lbSodioMaxMg;
        /// <summary>
        /// The energy rows must stay in step: 2000 kcal × 4.2 = 8400 kJ on the row below.
        /// </summary>
        private System.Windows.Forms.Label lbValorValEnergeticoCal;
        private System.Windows.Forms.Label lbValorValEnergeticoJ;
        private System.Windows.Forms.Label lbValorCarboidratoG;
        private System.Windows.Forms.Label lbValorGoduraTotalG;
        private System.Windows.Forms.Label lbValorProteinasG;
        private System.Windows.Forms.Label lbValorGorduraSaturadaG;
        /// <summary>
        /// Holds text rather than a quantity, unlike the other value cells.
        /// </summary>
        private System.Windows.Forms.Label lbValorGorduraTransG;
        private System.Windows.Forms.Label lbValorFibraAlimentarG;
        private System.Windows.Forms.Label lbValorSodioMg;
        /// <summary>
        /// Not AutoSize, so its text, with explicit line breaks, must fit the fixed 189×69 box.
        /// </summary>
        private System.Windows.Forms.Label lbLegenda;
        /// <summary>
        /// Anchored top, left and right in a larger bold font, and sits above pGeral; lbTitulo2
        /// heads pValores.
        /// </summary>
        private System.Windows.Forms.Label lbTitulo1;
        private System.Windows.Forms.Label lbTitulo2;
        /// <summary>
        /// Anchored bottom-right with TabIndex 3, after the two tables and the legend.
        /// </summary>
        private System.Windows.Forms.Button btnSair;
        #endregion
        
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose must check it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Construtor
        /// <summary>
        /// Only builds the controls; no data is loaded or passed in.
        /// </summary>
        public frAnvisa() { InitializeComponent(); }
        #endregion

        #region Eventos dos Botões da Tela
        /// <summary>
        /// A failure while closing is logged first and then handed to TrataException, so the user
        /// sees the error instead of the dialog failing silently.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, and any exception thrown from them surfaces
            // in this try block.
            try { Close(); }
            catch (Exception ex)
            {
                // The log records the runtime class name and this handler's name, which tell you
                // which form and button failed.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            }
        }
        #endregion

        #region Eventos dos Controles da Tela
        /// <summary>
        /// Translation runs on Load, before the form is first shown. Each control was given a
        /// numeric Tag in the designer, and this whole form is passed to the translator.
        /// </summary>
        private void frAnvisa_Load(object sender, EventArgs e)
        { TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this); }
        #endregion

        #region Métodos Internos da Classe
        /// <summary>
        /// Also releases the designer-created controls through base.Dispose, because they belong to
        /// the form's Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so managed members are
            // left alone.
            if (disposing && components != null)
                components.Dispose();
            // This always runs, even when components is null, so the form's controls are still
            // disposed.
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos Utilizados pelo Windows Form Designer

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {   System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frAnvisa));
            this.pGeral = new System.Windows.Forms.TableLayoutPanel();
            this.lbValorEnergeticoENutrientes = new System.Windows.Forms.Label();
            this.lbCarboidratos = new System.Windows.Forms.Label();
            this.lbProteinasGorTotal = new System.Windows.Forms.Label();
            this.lbGorduras = new System.Windows.Forms.Label();
            this.lbSodio = new System.Windows.Forms.Label();
            this.lbValorEnergetico = new System.Windows.Forms.Label();
            this.lbKcal = new System.Windows.Forms.Label();
            this.lbGramaCarboidrato = new System.Windows.Forms.Label();
            this.lbGramaProteina = new System.Windows.Forms.Label();
            this.lbGramaGorduras = new System.Windows.Forms.Label();
            this.lbMGramaSodio = new System.Windows.Forms.Label();
            this.pExibicaoCal = new System.Windows.Forms.TableLayoutPanel();
            this.lbKcalExibicao1 = new System.Windows.Forms.Label();
            this.lbKcalExibicao2 = new System.Windows.Forms.Label();
            this.lbKcalExibicao3 = new System.Windows.Forms.Label();
            this.lbKcalExibicao4 = new System.Windows.Forms.Label();
            this.pExibicaoCarboidratos = new System.Windows.Forms.TableLayoutPanel();
            this.lbCarboidratoExibicao1 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao2 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao3 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao8 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao4 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao9 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao5 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao10 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao7 = new System.Windows.Forms.Label();
            this.lbCarboidratoExibicao6 = new System.Windows.Forms.Label();
            this.pExibicaoProteinas = new System.Windows.Forms.TableLayoutPanel();
            this.lbProteinasExibicao1 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao2 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao3 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao7 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao4 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao8 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao5 = new System.Windows.Forms.Label();
            this.lbProteinasExibicao6 = new System.Windows.Forms.Label();
            this.pExibicaoGordurasSaturadas = new System.Windows.Forms.TableLayoutPanel();
            this.lbGordurasExibicao1 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao2 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao3 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao7 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao4 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao8 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao5 = new System.Windows.Forms.Label();
            this.lbGordurasExibicao6 = new System.Windows.Forms.Label();
            this.pExibicaoSodio = new System.Windows.Forms.TableLayoutPanel();
            this.lbSodioExibicao1 = new System.Windows.Forms.Label();
            this.lbSodioExibicao2 = new System.Windows.Forms.Label();
            this.lbSodioExibicao3 = new System.Windows.Forms.Label();
            this.lbSodioExibicao4 = new System.Windows.Forms.Label();
            this.lbSodioExibicao6 = new System.Windows.Forms.Label();
            this.lbSodioExibicao5 = new System.Windows.Forms.Label();
            this.lbSodioExibicao7 = new System.Windows.Forms.Label();
            this.lbSodioExibicao8 = new System.Windows.Forms.Label();
            this.lbSodioExibicao9 = new System.Windows.Forms.Label();
            this.lbSodioExibicao10 = new System.Windows.Forms.Label();
            this.lbExibicaoValores = new System.Windows.Forms.Label();
            this.lbUnidade = new System.Windows.Forms.Label();
            this.pValores = new System.Windows.Forms.TableLayoutPanel();
            this.lbValorEnergeticoMaxCal = new System.Windows.Forms.Label();
            this.lbValorEnergeticoMaxJ = new System.Windows.Forms.Label();
            this.lbCarboidratoMaxG = new System.Windows.Forms.Label();
            this.lbGordurasTotaisMaxG = new System.Windows.Forms.Label();
            this.lbProteinaMaxG = new System.Windows.Forms.Label();
            this.lbGorduraSaturadaMaxG = new System.Windows.Forms.Label();
            this.lbGorduraTransMaxG = new System.Windows.Forms.Label();
            this.lbFibraAlimentarMaxG = new System.Windows.Forms.Label();
            this.lbSodioMaxMg = new System.Windows.Forms.Label();
            this.lbValorValEnergeticoCal = new System.Windows.Forms.Label();
            this.lbValorValEnergeticoJ = new System.Windows.Forms.Label();
            this.lbValorCarboidratoG = new System.Windows.Forms.Label();
            this.lbValorGoduraTotalG = new System.Windows.Forms.Label();
            this.lbValorProteinasG = new System.Windows.Forms.Label();
            this.lbValorGorduraSaturadaG = new System.Windows.Forms.Label();
            this.lbValorGorduraTransG = new System.Windows.Forms.Label();
            this.lbValorFibraAlimentarG = new System.Windows.Forms.Label();
            this.lbValorSodioMg = new System.Windows.Forms.Label();
            this.lbLegenda = new System.Windows.Forms.Label();
            this.lbTitulo1 = new System.Windows.Forms.Label();
            this.lbTitulo2 = new System.Windows.Forms.Label();
            this.btnSair = new System.Windows.Forms.Button();
            this.pGeral.SuspendLayout();
            this.pExibicaoCal.SuspendLayout();
            this.pExibicaoCarboidratos.SuspendLayout();
            this.pExibicaoProteinas.SuspendLayout();
            this.pExibicaoGordurasSaturadas.SuspendLayout();
            this.pExibicaoSodio.SuspendLayout();
            this.pValores.SuspendLayout();
            this.SuspendLayout();
            // 
            // pGeral
            // 
            this.pGeral.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pGeral.ColumnCount = 3;
            this.pGeral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.04492F));
            this.pGeral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.870968F));
            this.pGeral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.pGeral.Controls.Add(this.lbValorEnergeticoENutrientes, 0, 0);
            this.pGeral.Controls.Add(this.lbCarboidratos, 0, 2);
            this.pGeral.Controls.Add(this.lbProteinasGorTotal, 0, 3);
            this.pGeral.Controls.Add(this.lbGorduras, 0, 4);
            this.pGeral.Controls.Add(this.lbSodio, 0, 5);
            this.pGeral.Controls.Add(this.lbValorEnergetico, 0, 1);
            this.pGeral.Controls.Add(this.lbKcal, 1, 1);
            this.pGeral.Controls.Add(this.lbGramaCarboidrato, 1, 2);
            this.pGeral.Controls.Add(this.lbGramaProteina, 1, 3);
            this.pGeral.Controls.Add(this.lbGramaGorduras, 1, 4);
            this.pGeral.Controls.Add(this.lbMGramaSodio, 1, 5);
            this.pGeral.Controls.Add(this.pExibicaoCal, 2, 1);
            this.pGeral.Controls.Add(this.pExibicaoCarboidratos, 2, 2);
            this.pGeral.Controls.Add(this.pExibicaoProteinas, 2, 3);
            this.pGeral.Controls.Add(this.pExibicaoGordurasSaturadas, 2, 4);
            this.pGeral.Controls.Add(this.pExibicaoSodio, 2, 5);
            this.pGeral.Controls.Add(this.lbExibicaoValores, 2, 0);
            this.pGeral.Controls.Add(this.lbUnidade, 1, 0);
            this.pGeral.Location = new System.Drawing.Point(1, 24);
            this.pGeral.Name = "pGeral";
            this.pGeral.RowCount = 6;
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pGeral.Size = new System.Drawing.Size(622, 423);
            this.pGeral.TabIndex = 0;
            // 
            // lbValorEnergeticoENutrientes
            // 
            this.lbValorEnergeticoENutrientes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergeticoENutrientes.AutoSize = true;
            this.lbValorEnergeticoENutrientes.Location = new System.Drawing.Point(5, 2);
            this.lbValorEnergeticoENutrientes.Name = "lbValorEnergeticoENutrientes";
            this.lbValorEnergeticoENutrientes.Size = new System.Drawing.Size(85, 39);
            this.lbValorEnergeticoENutrientes.TabIndex = 0;
            this.lbValorEnergeticoENutrientes.Tag = "15080";
            this.lbValorEnergeticoENutrientes.Text = "Valor Energético\r\n           e\r\n     NutrientesXX";
            // 
            // lbCarboidratos
            // 
            this.lbCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratos.AutoSize = true;
            this.lbCarboidratos.Location = new System.Drawing.Point(5, 121);
            this.lbCarboidratos.Name = "lbCarboidratos";
            this.lbCarboidratos.Size = new System.Drawing.Size(80, 13);
            this.lbCarboidratos.TabIndex = 0;
            this.lbCarboidratos.Tag = "15081";
            this.lbCarboidratos.Text = "CarboidratosXX";
            // 
            // lbProteinasGorTotal
            // 
            this.lbProteinasGorTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasGorTotal.AutoSize = true;
            this.lbProteinasGorTotal.Location = new System.Drawing.Point(5, 185);
            this.lbProteinasGorTotal.Name = "lbProteinasGorTotal";
            this.lbProteinasGorTotal.Size = new System.Drawing.Size(92, 52);
            this.lbProteinasGorTotal.TabIndex = 0;
            this.lbProteinasGorTotal.Tag = "15082";
            this.lbProteinasGorTotal.Text = "Proteínas\r\nGorduras Totais\r\nFibras Alimentares\r\nXX";
            // 
            // lbGorduras
            // 
            this.lbGorduras.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGorduras.AutoSize = true;
            this.lbGorduras.Location = new System.Drawing.Point(5, 263);
            this.lbGorduras.Name = "lbGorduras";
            this.lbGorduras.Size = new System.Drawing.Size(80, 52);
            this.lbGorduras.TabIndex = 0;
            this.lbGorduras.Tag = "15083";
            this.lbGorduras.Text = "Gorduras Saturadas\r\nGorduras Trans\r\nXX";
            // 
            // lbSodio
            // 
            this.lbSodio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodio.AutoSize = true;
            this.lbSodio.Location = new System.Drawing.Point(5, 369);
            this.lbSodio.Name = "lbSodio";
            this.lbSodio.Size = new System.Drawing.Size(48, 13);
            this.lbSodio.TabIndex = 0;
            this.lbSodio.Tag = "15084";
            this.lbSodio.Text = "SódioXX";
            // 
            // lbValorEnergetico
            // 
            this.lbValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergetico.AutoSize = true;
            this.lbValorEnergetico.Location = new System.Drawing.Point(5, 50);
            this.lbValorEnergetico.Name = "lbValorEnergetico";
            this.lbValorEnergetico.Size = new System.Drawing.Size(85, 26);
            this.lbValorEnergetico.TabIndex = 0;
            this.lbValorEnergetico.Tag = "15085";
            this.lbValorEnergetico.Text = "Valor Energético\r\nXX";
            // 
            // lbKcal
            // 
            this.lbKcal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbKcal.AutoSize = true;
            this.lbKcal.Location = new System.Drawing.Point(105, 50);
            this.lbKcal.Name = "lbKcal";
            this.lbKcal.Size = new System.Drawing.Size(39, 26);
            this.lbKcal.TabIndex = 0;
            this.lbKcal.Tag = "15086";
            this.lbKcal.Text = "kcal e kJ";
            // 
            // lbGramaCarboidrato
            // 
            this.lbGramaCarboidrato.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbGramaCarboidrato.AutoSize = true;
            this.lbGramaCarboidrato.Location = new System.Drawing.Point(115, 121);
            this.lbGramaCarboidrato.Name = "lbGramaCarboidrato";
            this.lbGramaCarboidrato.Size = new System.Drawing.Size(27, 13);
            this.lbGramaCarboidrato.TabIndex = 0;
            this.lbGramaCarboidrato.Tag = "15087";
            this.lbGramaCarboidrato.Text = "gXX";
            // 
            // lbGramaProteina
            // 
            this.lbGramaProteina.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbGramaProteina.AutoSize = true;
            this.lbGramaProteina.Location = new System.Drawing.Point(115, 205);
            this.lbGramaProteina.Name = "lbGramaProteina";
            this.lbGramaProteina.Size = new System.Drawing.Size(27, 13);
            this.lbGramaProteina.TabIndex = 0;
            this.lbGramaProteina.Tag = "15088";
            this.lbGramaProteina.Text = "gXX";
            // 
            // lbGramaGorduras
            // 
            this.lbGramaGorduras.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbGramaGorduras.AutoSize = true;
            this.lbGramaGorduras.Location = new System.Drawing.Point(115, 283);
            this.lbGramaGorduras.Name = "lbGramaGorduras";
            this.lbGramaGorduras.Size = new System.Drawing.Size(27, 13);
            this.lbGramaGorduras.TabIndex = 0;
            this.lbGramaGorduras.Tag = "15089";
            this.lbGramaGorduras.Text = "gXX";
            // 
            // lbMGramaSodio
            // 
            this.lbMGramaSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbMGramaSodio.AutoSize = true;
            this.lbMGramaSodio.Location = new System.Drawing.Point(118, 369);
            this.lbMGramaSodio.Name = "lbMGramaSodio";
            this.lbMGramaSodio.Size = new System.Drawing.Size(21, 13);
            this.lbMGramaSodio.TabIndex = 0;
            this.lbMGramaSodio.Tag = "15090";
            this.lbMGramaSodio.Text = "mg";
            // 
            // pExibicaoCal
            // 
            this.pExibicaoCal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pExibicaoCal.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pExibicaoCal.ColumnCount = 2;
            this.pExibicaoCal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.45011F));
            this.pExibicaoCal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.54989F));
            this.pExibicaoCal.Controls.Add(this.lbKcalExibicao1, 0, 0);
            this.pExibicaoCal.Controls.Add(this.lbKcalExibicao2, 0, 1);
            this.pExibicaoCal.Controls.Add(this.lbKcalExibicao3, 1, 0);
            this.pExibicaoCal.Controls.Add(this.lbKcalExibicao4, 1, 1);
            this.pExibicaoCal.Location = new System.Drawing.Point(161, 46);
            this.pExibicaoCal.Name = "pExibicaoCal";
            this.pExibicaoCal.RowCount = 2;
            this.pExibicaoCal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.05882F));
            this.pExibicaoCal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.94118F));
            this.pExibicaoCal.Size = new System.Drawing.Size(453, 34);
            this.pExibicaoCal.TabIndex = 1;
            // 
            // lbKcalExibicao1
            // 
            this.lbKcalExibicao1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbKcalExibicao1.AutoSize = true;
            this.lbKcalExibicao1.Location = new System.Drawing.Point(5, 2);
            this.lbKcalExibicao1.Name = "lbKcalExibicao1";
            this.lbKcalExibicao1.Size = new System.Drawing.Size(133, 13);
            this.lbKcalExibicao1.TabIndex = 0;
            this.lbKcalExibicao1.Tag = "15091";
            this.lbKcalExibicao1.Text = "Menor ou Igual a 4 kcalXX";
            // 
            // lbKcalExibicao2
            // 
            this.lbKcalExibicao2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbKcalExibicao2.AutoSize = true;
            this.lbKcalExibicao2.Location = new System.Drawing.Point(5, 18);
            this.lbKcalExibicao2.Name = "lbKcalExibicao2";
            this.lbKcalExibicao2.Size = new System.Drawing.Size(145, 13);
            this.lbKcalExibicao2.TabIndex = 0;
            this.lbKcalExibicao2.Tag = "15092";
            this.lbKcalExibicao2.Text = "Maior que 4 até 2000 kcalXX";
            // 
            // lbKcalExibicao3
            // 
            this.lbKcalExibicao3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbKcalExibicao3.AutoSize = true;
            this.lbKcalExibicao3.Location = new System.Drawing.Point(219, 2);
            this.lbKcalExibicao3.Name = "lbKcalExibicao3";
            this.lbKcalExibicao3.Size = new System.Drawing.Size(226, 13);
            this.lbKcalExibicao3.TabIndex = 0;
            this.lbKcalExibicao3.Tag = "15093";
            this.lbKcalExibicao3.Text = "Expressar como \"Não Contém\", \"0\" ou \"Zero\"";
            // 
            // lbKcalExibicao4
            // 
            this.lbKcalExibicao4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbKcalExibicao4.AutoSize = true;
            this.lbKcalExibicao4.Location = new System.Drawing.Point(219, 18);
            this.lbKcalExibicao4.Name = "lbKcalExibicao4";
            this.lbKcalExibicao4.Size = new System.Drawing.Size(175, 13);
            this.lbKcalExibicao4.TabIndex = 0;
            this.lbKcalExibicao4.Tag = "15094";
            this.lbKcalExibicao4.Text = "Expressar como números inteirosXX";
            // 
            // pExibicaoCarboidratos
            // 
            this.pExibicaoCarboidratos.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pExibicaoCarboidratos.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pExibicaoCarboidratos.ColumnCount = 2;
            this.pExibicaoCarboidratos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.67184F));
            this.pExibicaoCarboidratos.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.32816F));
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao1, 0, 0);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao2, 0, 1);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao3, 0, 2);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao8, 1, 2);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao4, 0, 3);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao9, 1, 3);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao5, 0, 4);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao10, 1, 4);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao7, 1, 1);
            this.pExibicaoCarboidratos.Controls.Add(this.lbCarboidratoExibicao6, 1, 0);
            this.pExibicaoCarboidratos.Location = new System.Drawing.Point(161, 88);
            this.pExibicaoCarboidratos.Name = "pExibicaoCarboidratos";
            this.pExibicaoCarboidratos.RowCount = 5;
            this.pExibicaoCarboidratos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.54315F));
            this.pExibicaoCarboidratos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.54315F));
            this.pExibicaoCarboidratos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.30457F));
            this.pExibicaoCarboidratos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.30457F));
            this.pExibicaoCarboidratos.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.30457F));
            this.pExibicaoCarboidratos.Size = new System.Drawing.Size(453, 79);
            this.pExibicaoCarboidratos.TabIndex = 1;
            // 
            // lbCarboidratoExibicao1
            // 
            this.lbCarboidratoExibicao1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao1.AutoSize = true;
            this.lbCarboidratoExibicao1.Location = new System.Drawing.Point(5, 2);
            this.lbCarboidratoExibicao1.Name = "lbCarboidratoExibicao1";
            this.lbCarboidratoExibicao1.Size = new System.Drawing.Size(124, 13);
            this.lbCarboidratoExibicao1.TabIndex = 0;
            this.lbCarboidratoExibicao1.Tag = "15095";
            this.lbCarboidratoExibicao1.Text = "Menor ou igual a 0,5gXX";
            // 
            // lbCarboidratoExibicao2
            // 
            this.lbCarboidratoExibicao2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao2.AutoSize = true;
            this.lbCarboidratoExibicao2.Location = new System.Drawing.Point(5, 17);
            this.lbCarboidratoExibicao2.Name = "lbCarboidratoExibicao2";
            this.lbCarboidratoExibicao2.Size = new System.Drawing.Size(157, 13);
            this.lbCarboidratoExibicao2.TabIndex = 0;
            this.lbCarboidratoExibicao2.Tag = "15096";
            this.lbCarboidratoExibicao2.Text = "Maior que 0,5 menor que 1 gXX";
            // 
            // lbCarboidratoExibicao3
            // 
            this.lbCarboidratoExibicao3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao3.AutoSize = true;
            this.lbCarboidratoExibicao3.Location = new System.Drawing.Point(5, 32);
            this.lbCarboidratoExibicao3.Name = "lbCarboidratoExibicao3";
            this.lbCarboidratoExibicao3.Size = new System.Drawing.Size(191, 13);
            this.lbCarboidratoExibicao3.TabIndex = 0;
            this.lbCarboidratoExibicao3.Tag = "15097";
            this.lbCarboidratoExibicao3.Text = "Maior ou igual a 1 e menor que 10 gXX";
            // 
            // lbCarboidratoExibicao8
            // 
            this.lbCarboidratoExibicao8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao8.AutoSize = true;
            this.lbCarboidratoExibicao8.Location = new System.Drawing.Point(220, 32);
            this.lbCarboidratoExibicao8.Name = "lbCarboidratoExibicao8";
            this.lbCarboidratoExibicao8.Size = new System.Drawing.Size(221, 13);
            this.lbCarboidratoExibicao8.TabIndex = 0;
            this.lbCarboidratoExibicao8.Tag = "15098";
            this.lbCarboidratoExibicao8.Text = "Expressar com um inteiro e uma casa decimal";
            // 
            // lbCarboidratoExibicao4
            // 
            this.lbCarboidratoExibicao4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao4.AutoSize = true;
            this.lbCarboidratoExibicao4.Location = new System.Drawing.Point(5, 47);
            this.lbCarboidratoExibicao4.Name = "lbCarboidratoExibicao4";
            this.lbCarboidratoExibicao4.Size = new System.Drawing.Size(189, 13);
            this.lbCarboidratoExibicao4.TabIndex = 0;
            this.lbCarboidratoExibicao4.Tag = "15099";
            this.lbCarboidratoExibicao4.Text = "Maior ou igual a 10 e menor que 100 g";
            // 
            // lbCarboidratoExibicao9
            // 
            this.lbCarboidratoExibicao9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao9.AutoSize = true;
            this.lbCarboidratoExibicao9.Location = new System.Drawing.Point(220, 47);
            this.lbCarboidratoExibicao9.Name = "lbCarboidratoExibicao9";
            this.lbCarboidratoExibicao9.Size = new System.Drawing.Size(148, 13);
            this.lbCarboidratoExibicao9.TabIndex = 0;
            this.lbCarboidratoExibicao9.Tag = "15100";
            this.lbCarboidratoExibicao9.Text = "Expressar com dois inteirosXX";
            // 
            // lbCarboidratoExibicao5
            // 
            this.lbCarboidratoExibicao5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao5.AutoSize = true;
            this.lbCarboidratoExibicao5.Location = new System.Drawing.Point(5, 63);
            this.lbCarboidratoExibicao5.Name = "lbCarboidratoExibicao5";
            this.lbCarboidratoExibicao5.Size = new System.Drawing.Size(126, 13);
            this.lbCarboidratoExibicao5.TabIndex = 0;
            this.lbCarboidratoExibicao5.Tag = "15101";
            this.lbCarboidratoExibicao5.Text = "Maior ou igual a 100 gXX";
            // 
            // lbCarboidratoExibicao10
            // 
            this.lbCarboidratoExibicao10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao10.AutoSize = true;
            this.lbCarboidratoExibicao10.Location = new System.Drawing.Point(220, 63);
            this.lbCarboidratoExibicao10.Name = "lbCarboidratoExibicao10";
            this.lbCarboidratoExibicao10.Size = new System.Drawing.Size(146, 13);
            this.lbCarboidratoExibicao10.TabIndex = 0;
            this.lbCarboidratoExibicao10.Tag = "15102";
            this.lbCarboidratoExibicao10.Text = "Expressar com três inteirosXX";
            // 
            // lbCarboidratoExibicao7
            // 
            this.lbCarboidratoExibicao7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao7.AutoSize = true;
            this.lbCarboidratoExibicao7.Location = new System.Drawing.Point(220, 17);
            this.lbCarboidratoExibicao7.Name = "lbCarboidratoExibicao7";
            this.lbCarboidratoExibicao7.Size = new System.Drawing.Size(178, 13);
            this.lbCarboidratoExibicao7.TabIndex = 0;
            this.lbCarboidratoExibicao7.Tag = "15103";
            this.lbCarboidratoExibicao7.Text = "Expressar com uma casa decimalXX";
            // 
            // lbCarboidratoExibicao6
            // 
            this.lbCarboidratoExibicao6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoExibicao6.AutoSize = true;
            this.lbCarboidratoExibicao6.Location = new System.Drawing.Point(220, 2);
            this.lbCarboidratoExibicao6.Name = "lbCarboidratoExibicao6";
            this.lbCarboidratoExibicao6.Size = new System.Drawing.Size(226, 13);
            this.lbCarboidratoExibicao6.TabIndex = 0;
            this.lbCarboidratoExibicao6.Tag = "15104";
            this.lbCarboidratoExibicao6.Text = "Expressar como \"Não Contém\", \"0\" ou \"Zero\"";
            // 
            // pExibicaoProteinas
            // 
            this.pExibicaoProteinas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pExibicaoProteinas.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pExibicaoProteinas.ColumnCount = 2;
            this.pExibicaoProteinas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.67184F));
            this.pExibicaoProteinas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.32816F));
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao1, 0, 0);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao2, 0, 1);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao3, 0, 2);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao7, 1, 2);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao4, 0, 3);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao8, 1, 3);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao5, 1, 0);
            this.pExibicaoProteinas.Controls.Add(this.lbProteinasExibicao6, 1, 1);
            this.pExibicaoProteinas.Location = new System.Drawing.Point(161, 175);
            this.pExibicaoProteinas.Name = "pExibicaoProteinas";
            this.pExibicaoProteinas.RowCount = 4;
            this.pExibicaoProteinas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoProteinas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoProteinas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoProteinas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoProteinas.Size = new System.Drawing.Size(453, 73);
            this.pExibicaoProteinas.TabIndex = 1;
            // 
            // lbProteinasExibicao1
            // 
            this.lbProteinasExibicao1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao1.AutoSize = true;
            this.lbProteinasExibicao1.Location = new System.Drawing.Point(5, 3);
            this.lbProteinasExibicao1.Name = "lbProteinasExibicao1";
            this.lbProteinasExibicao1.Size = new System.Drawing.Size(125, 13);
            this.lbProteinasExibicao1.TabIndex = 0;
            this.lbProteinasExibicao1.Tag = "15105";
            this.lbProteinasExibicao1.Text = "Menor ou Igual a 0,5gXX";
            // 
            // lbProteinasExibicao2
            // 
            this.lbProteinasExibicao2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao2.AutoSize = true;
            this.lbProteinasExibicao2.Location = new System.Drawing.Point(5, 20);
            this.lbProteinasExibicao2.Name = "lbProteinasExibicao2";
            this.lbProteinasExibicao2.Size = new System.Drawing.Size(166, 13);
            this.lbProteinasExibicao2.TabIndex = 0;
            this.lbProteinasExibicao2.Tag = "15106";
            this.lbProteinasExibicao2.Text = "Maior que 0,5 e menor que 1 gXX";
            // 
            // lbProteinasExibicao3
            // 
            this.lbProteinasExibicao3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao3.AutoSize = true;
            this.lbProteinasExibicao3.Location = new System.Drawing.Point(5, 37);
            this.lbProteinasExibicao3.Name = "lbProteinasExibicao3";
            this.lbProteinasExibicao3.Size = new System.Drawing.Size(177, 13);
            this.lbProteinasExibicao3.TabIndex = 0;
            this.lbProteinasExibicao3.Tag = "15107";
            this.lbProteinasExibicao3.Text = "Maior ou igual a 1 e menor que 10 g";
            // 
            // lbProteinasExibicao7
            // 
            this.lbProteinasExibicao7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao7.AutoSize = true;
            this.lbProteinasExibicao7.Location = new System.Drawing.Point(220, 37);
            this.lbProteinasExibicao7.Name = "lbProteinasExibicao7";
            this.lbProteinasExibicao7.Size = new System.Drawing.Size(221, 13);
            this.lbProteinasExibicao7.TabIndex = 0;
            this.lbProteinasExibicao7.Tag = "15108";
            this.lbProteinasExibicao7.Text = "Expressar com um inteiro e uma casa decimal";
            // 
            // lbProteinasExibicao4
            // 
            this.lbProteinasExibicao4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao4.AutoSize = true;
            this.lbProteinasExibicao4.Location = new System.Drawing.Point(5, 55);
            this.lbProteinasExibicao4.Name = "lbProteinasExibicao4";
            this.lbProteinasExibicao4.Size = new System.Drawing.Size(189, 13);
            this.lbProteinasExibicao4.TabIndex = 0;
            this.lbProteinasExibicao4.Tag = "15109";
            this.lbProteinasExibicao4.Text = "Maior ou igual a 10 e menor que 100 g";
            // 
            // lbProteinasExibicao8
            // 
            this.lbProteinasExibicao8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao8.AutoSize = true;
            this.lbProteinasExibicao8.Location = new System.Drawing.Point(220, 55);
            this.lbProteinasExibicao8.Name = "lbProteinasExibicao8";
            this.lbProteinasExibicao8.Size = new System.Drawing.Size(148, 13);
            this.lbProteinasExibicao8.TabIndex = 0;
            this.lbProteinasExibicao8.Tag = "15110";
            this.lbProteinasExibicao8.Text = "Expressar com dois inteirosXX";
            // 
            // lbProteinasExibicao5
            // 
            this.lbProteinasExibicao5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao5.AutoSize = true;
            this.lbProteinasExibicao5.Location = new System.Drawing.Point(220, 3);
            this.lbProteinasExibicao5.Name = "lbProteinasExibicao5";
            this.lbProteinasExibicao5.Size = new System.Drawing.Size(226, 13);
            this.lbProteinasExibicao5.TabIndex = 0;
            this.lbProteinasExibicao5.Tag = "15111";
            this.lbProteinasExibicao5.Text = "Expressar como \"Não Contém\", \"0\" ou \"Zero\"";
            // 
            // lbProteinasExibicao6
            // 
            this.lbProteinasExibicao6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinasExibicao6.AutoSize = true;
            this.lbProteinasExibicao6.Location = new System.Drawing.Point(220, 20);
            this.lbProteinasExibicao6.Name = "lbProteinasExibicao6";
            this.lbProteinasExibicao6.Size = new System.Drawing.Size(178, 13);
            this.lbProteinasExibicao6.TabIndex = 0;
            this.lbProteinasExibicao6.Tag = "15112";
            this.lbProteinasExibicao6.Text = "Expressar com uma casa decimalXX";
            // 
            // pExibicaoGordurasSaturadas
            // 
            this.pExibicaoGordurasSaturadas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pExibicaoGordurasSaturadas.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pExibicaoGordurasSaturadas.ColumnCount = 2;
            this.pExibicaoGordurasSaturadas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.1153F));
            this.pExibicaoGordurasSaturadas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.8847F));
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao1, 0, 0);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao2, 0, 1);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao3, 0, 2);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao7, 1, 2);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao4, 0, 3);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao8, 1, 3);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao5, 1, 0);
            this.pExibicaoGordurasSaturadas.Controls.Add(this.lbGordurasExibicao6, 1, 1);
            this.pExibicaoGordurasSaturadas.Location = new System.Drawing.Point(161, 256);
            this.pExibicaoGordurasSaturadas.Name = "pExibicaoGordurasSaturadas";
            this.pExibicaoGordurasSaturadas.RowCount = 4;
            this.pExibicaoGordurasSaturadas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoGordurasSaturadas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoGordurasSaturadas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoGordurasSaturadas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoGordurasSaturadas.Size = new System.Drawing.Size(453, 67);
            this.pExibicaoGordurasSaturadas.TabIndex = 1;
            // 
            // lbGordurasExibicao1
            // 
            this.lbGordurasExibicao1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao1.AutoSize = true;
            this.lbGordurasExibicao1.Location = new System.Drawing.Point(5, 2);
            this.lbGordurasExibicao1.Name = "lbGordurasExibicao1";
            this.lbGordurasExibicao1.Size = new System.Drawing.Size(111, 13);
            this.lbGordurasExibicao1.TabIndex = 0;
            this.lbGordurasExibicao1.Tag = "15113";
            this.lbGordurasExibicao1.Text = "Menor ou Igual a 0,2g";
            // 
            // lbGordurasExibicao2
            // 
            this.lbGordurasExibicao2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao2.AutoSize = true;
            this.lbGordurasExibicao2.Location = new System.Drawing.Point(5, 18);
            this.lbGordurasExibicao2.Name = "lbGordurasExibicao2";
            this.lbGordurasExibicao2.Size = new System.Drawing.Size(152, 13);
            this.lbGordurasExibicao2.TabIndex = 0;
            this.lbGordurasExibicao2.Tag = "15114";
            this.lbGordurasExibicao2.Text = "Maior que 0,2 e menor que 1 g";
            // 
            // lbGordurasExibicao3
            // 
            this.lbGordurasExibicao3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao3.AutoSize = true;
            this.lbGordurasExibicao3.Location = new System.Drawing.Point(5, 34);
            this.lbGordurasExibicao3.Name = "lbGordurasExibicao3";
            this.lbGordurasExibicao3.Size = new System.Drawing.Size(177, 13);
            this.lbGordurasExibicao3.TabIndex = 0;
            this.lbGordurasExibicao3.Tag = "15115";
            this.lbGordurasExibicao3.Text = "Maior ou igual a 1 e menor que 10 g";
            // 
            // lbGordurasExibicao7
            // 
            this.lbGordurasExibicao7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao7.AutoSize = true;
            this.lbGordurasExibicao7.Location = new System.Drawing.Point(222, 34);
            this.lbGordurasExibicao7.Name = "lbGordurasExibicao7";
            this.lbGordurasExibicao7.Size = new System.Drawing.Size(221, 13);
            this.lbGordurasExibicao7.TabIndex = 0;
            this.lbGordurasExibicao7.Tag = "15116";
            this.lbGordurasExibicao7.Text = "Expressar com um inteiro e uma casa decimal";
            // 
            // lbGordurasExibicao4
            // 
            this.lbGordurasExibicao4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao4.AutoSize = true;
            this.lbGordurasExibicao4.Location = new System.Drawing.Point(5, 51);
            this.lbGordurasExibicao4.Name = "lbGordurasExibicao4";
            this.lbGordurasExibicao4.Size = new System.Drawing.Size(189, 13);
            this.lbGordurasExibicao4.TabIndex = 0;
            this.lbGordurasExibicao4.Tag = "15117";
            this.lbGordurasExibicao4.Text = "Maior ou igual a 10 e menor que 100 g";
            // 
            // lbGordurasExibicao8
            // 
            this.lbGordurasExibicao8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao8.AutoSize = true;
            this.lbGordurasExibicao8.Location = new System.Drawing.Point(222, 51);
            this.lbGordurasExibicao8.Name = "lbGordurasExibicao8";
            this.lbGordurasExibicao8.Size = new System.Drawing.Size(148, 13);
            this.lbGordurasExibicao8.TabIndex = 0;
            this.lbGordurasExibicao8.Tag = "15118";
            this.lbGordurasExibicao8.Text = "Expressar com dois inteirosXX";
            // 
            // lbGordurasExibicao5
            // 
            this.lbGordurasExibicao5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao5.AutoSize = true;
            this.lbGordurasExibicao5.Location = new System.Drawing.Point(222, 2);
            this.lbGordurasExibicao5.Name = "lbGordurasExibicao5";
            this.lbGordurasExibicao5.Size = new System.Drawing.Size(226, 13);
            this.lbGordurasExibicao5.TabIndex = 0;
            this.lbGordurasExibicao5.Tag = "15119";
            this.lbGordurasExibicao5.Text = "Expressar como \"Não Contém\", \"0\" ou \"Zero\"";
            // 
            // lbGordurasExibicao6
            // 
            this.lbGordurasExibicao6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasExibicao6.AutoSize = true;
            this.lbGordurasExibicao6.Location = new System.Drawing.Point(222, 18);
            this.lbGordurasExibicao6.Name = "lbGordurasExibicao6";
            this.lbGordurasExibicao6.Size = new System.Drawing.Size(178, 13);
            this.lbGordurasExibicao6.TabIndex = 0;
            this.lbGordurasExibicao6.Tag = "15120";
            this.lbGordurasExibicao6.Text = "Expressar com uma casa decimalXX";
            // 
            // pExibicaoSodio
            // 
            this.pExibicaoSodio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pExibicaoSodio.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pExibicaoSodio.ColumnCount = 2;
            this.pExibicaoSodio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.1153F));
            this.pExibicaoSodio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.8847F));
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao1, 0, 0);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao2, 0, 1);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao3, 0, 2);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao4, 0, 3);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao6, 1, 0);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao5, 0, 4);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao7, 1, 1);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao8, 1, 2);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao9, 1, 3);
            this.pExibicaoSodio.Controls.Add(this.lbSodioExibicao10, 1, 4);
            this.pExibicaoSodio.Location = new System.Drawing.Point(161, 331);
            this.pExibicaoSodio.Name = "pExibicaoSodio";
            this.pExibicaoSodio.RowCount = 5;
            this.pExibicaoSodio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoSodio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoSodio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoSodio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pExibicaoSodio.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.pExibicaoSodio.Size = new System.Drawing.Size(453, 90);
            this.pExibicaoSodio.TabIndex = 1;
            // 
            // lbSodioExibicao1
            // 
            this.lbSodioExibicao1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao1.AutoSize = true;
            this.lbSodioExibicao1.Location = new System.Drawing.Point(5, 3);
            this.lbSodioExibicao1.Name = "lbSodioExibicao1";
            this.lbSodioExibicao1.Size = new System.Drawing.Size(127, 13);
            this.lbSodioExibicao1.TabIndex = 0;
            this.lbSodioExibicao1.Tag = "15121";
            this.lbSodioExibicao1.Text = "Menor ou Igual a 5 mgXX";
            // 
            // lbSodioExibicao2
            // 
            this.lbSodioExibicao2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao2.AutoSize = true;
            this.lbSodioExibicao2.Location = new System.Drawing.Point(5, 20);
            this.lbSodioExibicao2.Name = "lbSodioExibicao2";
            this.lbSodioExibicao2.Size = new System.Drawing.Size(171, 13);
            this.lbSodioExibicao2.TabIndex = 0;
            this.lbSodioExibicao2.Tag = "15122";
            this.lbSodioExibicao2.Text = "Maior que 5 e menor que 10 mgXX";
            // 
            // lbSodioExibicao3
            // 
            this.lbSodioExibicao3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao3.AutoSize = true;
            this.lbSodioExibicao3.Location = new System.Drawing.Point(5, 37);
            this.lbSodioExibicao3.Name = "lbSodioExibicao3";
            this.lbSodioExibicao3.Size = new System.Drawing.Size(197, 13);
            this.lbSodioExibicao3.TabIndex = 0;
            this.lbSodioExibicao3.Tag = "15123";
            this.lbSodioExibicao3.Text = "Maior ou igual a 10 e menor que 100 mg";
            // 
            // lbSodioExibicao4
            // 
            this.lbSodioExibicao4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao4.AutoSize = true;
            this.lbSodioExibicao4.Location = new System.Drawing.Point(5, 54);
            this.lbSodioExibicao4.Name = "lbSodioExibicao4";
            this.lbSodioExibicao4.Size = new System.Drawing.Size(209, 13);
            this.lbSodioExibicao4.TabIndex = 0;
            this.lbSodioExibicao4.Tag = "15124";
            this.lbSodioExibicao4.Text = "Maior ou igual a 100 e menor que 1000 mg";
            // 
            // lbSodioExibicao6
            // 
            this.lbSodioExibicao6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao6.AutoSize = true;
            this.lbSodioExibicao6.Location = new System.Drawing.Point(222, 3);
            this.lbSodioExibicao6.Name = "lbSodioExibicao6";
            this.lbSodioExibicao6.Size = new System.Drawing.Size(226, 13);
            this.lbSodioExibicao6.TabIndex = 0;
            this.lbSodioExibicao6.Tag = "15125";
            this.lbSodioExibicao6.Text = "Expressar como \"Não Contém\", \"0\" ou \"Zero\"";
            // 
            // lbSodioExibicao5
            // 
            this.lbSodioExibicao5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao5.AutoSize = true;
            this.lbSodioExibicao5.Location = new System.Drawing.Point(5, 72);
            this.lbSodioExibicao5.Name = "lbSodioExibicao5";
            this.lbSodioExibicao5.Size = new System.Drawing.Size(143, 13);
            this.lbSodioExibicao5.TabIndex = 0;
            this.lbSodioExibicao5.Tag = "15126";
            this.lbSodioExibicao5.Text = "Maior ou igual a 1000 mg XX";
            // 
            // lbSodioExibicao7
            // 
            this.lbSodioExibicao7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao7.AutoSize = true;
            this.lbSodioExibicao7.Location = new System.Drawing.Point(222, 19);
            this.lbSodioExibicao7.Name = "lbSodioExibicao7";
            this.lbSodioExibicao7.Size = new System.Drawing.Size(185, 15);
            this.lbSodioExibicao7.TabIndex = 0;
            this.lbSodioExibicao7.Tag = "15127";
            this.lbSodioExibicao7.Text = "Expressar com um inteiro e uma casa decimalXX";
            // 
            // lbSodioExibicao8
            // 
            this.lbSodioExibicao8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao8.AutoSize = true;
            this.lbSodioExibicao8.Location = new System.Drawing.Point(222, 37);
            this.lbSodioExibicao8.Name = "lbSodioExibicao8";
            this.lbSodioExibicao8.Size = new System.Drawing.Size(148, 13);
            this.lbSodioExibicao8.TabIndex = 0;
            this.lbSodioExibicao8.Tag = "15128";
            this.lbSodioExibicao8.Text = "Expressar com dois inteirosXX";
            // 
            // lbSodioExibicao9
            // 
            this.lbSodioExibicao9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao9.AutoSize = true;
            this.lbSodioExibicao9.Location = new System.Drawing.Point(222, 54);
            this.lbSodioExibicao9.Name = "lbSodioExibicao9";
            this.lbSodioExibicao9.Size = new System.Drawing.Size(146, 13);
            this.lbSodioExibicao9.TabIndex = 0;
            this.lbSodioExibicao9.Tag = "15129";
            this.lbSodioExibicao9.Text = "Expressar com três inteirosXX";
            // 
            // lbSodioExibicao10
            // 
            this.lbSodioExibicao10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioExibicao10.AutoSize = true;
            this.lbSodioExibicao10.Location = new System.Drawing.Point(222, 72);
            this.lbSodioExibicao10.Name = "lbSodioExibicao10";
            this.lbSodioExibicao10.Size = new System.Drawing.Size(159, 13);
            this.lbSodioExibicao10.TabIndex = 0;
            this.lbSodioExibicao10.Tag = "15130";
            this.lbSodioExibicao10.Text = "Expressar com quatro inteirosXX";
            // 
            // lbExibicaoValores
            // 
            this.lbExibicaoValores.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbExibicaoValores.AutoSize = true;
            this.lbExibicaoValores.Location = new System.Drawing.Point(332, 15);
            this.lbExibicaoValores.Name = "lbExibicaoValores";
            this.lbExibicaoValores.Size = new System.Drawing.Size(114, 13);
            this.lbExibicaoValores.TabIndex = 0;
            this.lbExibicaoValores.Tag = "15131";
            this.lbExibicaoValores.Text = "Exibição de ValoresXX";
            this.lbExibicaoValores.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbUnidade
            // 
            this.lbUnidade.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbUnidade.AutoSize = true;
            this.lbUnidade.Location = new System.Drawing.Point(105, 15);
            this.lbUnidade.Name = "lbUnidade";
            this.lbUnidade.Size = new System.Drawing.Size(32, 13);
            this.lbUnidade.TabIndex = 0;
            this.lbUnidade.Tag = "15132";
            this.lbUnidade.Text = "Unid.";
            this.lbUnidade.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pValores
            // 
            this.pValores.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pValores.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.pValores.ColumnCount = 2;
            this.pValores.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.12766F));
            this.pValores.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.87234F));
            this.pValores.Controls.Add(this.lbValorEnergeticoMaxCal, 0, 0);
            this.pValores.Controls.Add(this.lbValorEnergeticoMaxJ, 0, 1);
            this.pValores.Controls.Add(this.lbCarboidratoMaxG, 0, 2);
            this.pValores.Controls.Add(this.lbGordurasTotaisMaxG, 0, 4);
            this.pValores.Controls.Add(this.lbProteinaMaxG, 0, 3);
            this.pValores.Controls.Add(this.lbGorduraSaturadaMaxG, 0, 5);
            this.pValores.Controls.Add(this.lbGorduraTransMaxG, 0, 6);
            this.pValores.Controls.Add(this.lbFibraAlimentarMaxG, 0, 7);
            this.pValores.Controls.Add(this.lbSodioMaxMg, 0, 8);
            this.pValores.Controls.Add(this.lbValorValEnergeticoCal, 1, 0);
            this.pValores.Controls.Add(this.lbValorValEnergeticoJ, 1, 1);
            this.pValores.Controls.Add(this.lbValorCarboidratoG, 1, 2);
            this.pValores.Controls.Add(this.lbValorGoduraTotalG, 1, 4);
            this.pValores.Controls.Add(this.lbValorProteinasG, 1, 3);
            this.pValores.Controls.Add(this.lbValorGorduraSaturadaG, 1, 5);
            this.pValores.Controls.Add(this.lbValorGorduraTransG, 1, 6);
            this.pValores.Controls.Add(this.lbValorFibraAlimentarG, 1, 7);
            this.pValores.Controls.Add(this.lbValorSodioMg, 1, 8);
            this.pValores.Location = new System.Drawing.Point(651, 24);
            this.pValores.Name = "pValores";
            this.pValores.RowCount = 9;
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.pValores.Size = new System.Drawing.Size(190, 172);
            this.pValores.TabIndex = 1;
            // 
            // lbValorEnergeticoMaxCal
            // 
            this.lbValorEnergeticoMaxCal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergeticoMaxCal.AutoSize = true;
            this.lbValorEnergeticoMaxCal.Location = new System.Drawing.Point(5, 3);
            this.lbValorEnergeticoMaxCal.Name = "lbValorEnergeticoMaxCal";
            this.lbValorEnergeticoMaxCal.Size = new System.Drawing.Size(85, 13);
            this.lbValorEnergeticoMaxCal.TabIndex = 0;
            this.lbValorEnergeticoMaxCal.Tag = "15133";
            this.lbValorEnergeticoMaxCal.Text = "Valor Energético";
            // 
            // lbValorEnergeticoMaxJ
            // 
            this.lbValorEnergeticoMaxJ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergeticoMaxJ.AutoSize = true;
            this.lbValorEnergeticoMaxJ.Location = new System.Drawing.Point(5, 21);
            this.lbValorEnergeticoMaxJ.Name = "lbValorEnergeticoMaxJ";
            this.lbValorEnergeticoMaxJ.Size = new System.Drawing.Size(85, 13);
            this.lbValorEnergeticoMaxJ.TabIndex = 0;
            this.lbValorEnergeticoMaxJ.Tag = "15134";
            this.lbValorEnergeticoMaxJ.Text = "Valor Energético";
            // 
            // lbCarboidratoMaxG
            // 
            this.lbCarboidratoMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbCarboidratoMaxG.AutoSize = true;
            this.lbCarboidratoMaxG.Location = new System.Drawing.Point(5, 39);
            this.lbCarboidratoMaxG.Name = "lbCarboidratoMaxG";
            this.lbCarboidratoMaxG.Size = new System.Drawing.Size(80, 13);
            this.lbCarboidratoMaxG.TabIndex = 0;
            this.lbCarboidratoMaxG.Tag = "15135";
            this.lbCarboidratoMaxG.Text = "CarboidratosXX";
            // 
            // lbGordurasTotaisMaxG
            // 
            this.lbGordurasTotaisMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasTotaisMaxG.AutoSize = true;
            this.lbGordurasTotaisMaxG.Location = new System.Drawing.Point(5, 75);
            this.lbGordurasTotaisMaxG.Name = "lbGordurasTotaisMaxG";
            this.lbGordurasTotaisMaxG.Size = new System.Drawing.Size(82, 13);
            this.lbGordurasTotaisMaxG.TabIndex = 0;
            this.lbGordurasTotaisMaxG.Tag = "15136";
            this.lbGordurasTotaisMaxG.Text = "Gorduras Totais";
            // 
            // lbProteinaMaxG
            // 
            this.lbProteinaMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinaMaxG.AutoSize = true;
            this.lbProteinaMaxG.Location = new System.Drawing.Point(5, 57);
            this.lbProteinaMaxG.Name = "lbProteinaMaxG";
            this.lbProteinaMaxG.Size = new System.Drawing.Size(67, 13);
            this.lbProteinaMaxG.TabIndex = 0;
            this.lbProteinaMaxG.Tag = "15137";
            this.lbProteinaMaxG.Text = "ProteínasXX";
            // 
            // lbGorduraSaturadaMaxG
            // 
            this.lbGorduraSaturadaMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGorduraSaturadaMaxG.AutoSize = true;
            this.lbGorduraSaturadaMaxG.Location = new System.Drawing.Point(5, 92);
            this.lbGorduraSaturadaMaxG.Name = "lbGorduraSaturadaMaxG";
            this.lbGorduraSaturadaMaxG.Size = new System.Drawing.Size(69, 16);
            this.lbGorduraSaturadaMaxG.TabIndex = 0;
            this.lbGorduraSaturadaMaxG.Tag = "15138";
            this.lbGorduraSaturadaMaxG.Text = "Gorduras SaturadasXX";
            // 
            // lbGorduraTransMaxG
            // 
            this.lbGorduraTransMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGorduraTransMaxG.AutoSize = true;
            this.lbGorduraTransMaxG.Location = new System.Drawing.Point(5, 111);
            this.lbGorduraTransMaxG.Name = "lbGorduraTransMaxG";
            this.lbGorduraTransMaxG.Size = new System.Drawing.Size(80, 13);
            this.lbGorduraTransMaxG.TabIndex = 0;
            this.lbGorduraTransMaxG.Tag = "15139";
            this.lbGorduraTransMaxG.Text = "Gorduras Trans";
            // 
            // lbFibraAlimentarMaxG
            // 
            this.lbFibraAlimentarMaxG.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbFibraAlimentarMaxG.AutoSize = true;
            this.lbFibraAlimentarMaxG.Location = new System.Drawing.Point(5, 129);
            this.lbFibraAlimentarMaxG.Name = "lbFibraAlimentarMaxG";
            this.lbFibraAlimentarMaxG.Size = new System.Drawing.Size(76, 13);
            this.lbFibraAlimentarMaxG.TabIndex = 0;
            this.lbFibraAlimentarMaxG.Tag = "15140";
            this.lbFibraAlimentarMaxG.Text = "Fibra Alimentar";
            // 
            // lbSodioMaxMg
            // 
            this.lbSodioMaxMg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodioMaxMg.AutoSize = true;
            this.lbSodioMaxMg.Location = new System.Drawing.Point(5, 151);
            this.lbSodioMaxMg.Name = "lbSodioMaxMg";
            this.lbSodioMaxMg.Size = new System.Drawing.Size(48, 13);
            this.lbSodioMaxMg.TabIndex = 0;
            this.lbSodioMaxMg.Tag = "15141";
            this.lbSodioMaxMg.Text = "SódioXX";
            // 
            // lbValorValEnergeticoCal
            // 
            this.lbValorValEnergeticoCal.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorValEnergeticoCal.AutoSize = true;
            this.lbValorValEnergeticoCal.Location = new System.Drawing.Point(109, 3);
            this.lbValorValEnergeticoCal.Name = "lbValorValEnergeticoCal";
            this.lbValorValEnergeticoCal.Size = new System.Drawing.Size(68, 13);
            this.lbValorValEnergeticoCal.TabIndex = 0;
            this.lbValorValEnergeticoCal.Tag = "15142";
            this.lbValorValEnergeticoCal.Text = "2000 kcalXX";
            // 
            // lbValorValEnergeticoJ
            // 
            this.lbValorValEnergeticoJ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorValEnergeticoJ.AutoSize = true;
            this.lbValorValEnergeticoJ.Location = new System.Drawing.Point(114, 21);
            this.lbValorValEnergeticoJ.Name = "lbValorValEnergeticoJ";
            this.lbValorValEnergeticoJ.Size = new System.Drawing.Size(59, 13);
            this.lbValorValEnergeticoJ.TabIndex = 0;
            this.lbValorValEnergeticoJ.Tag = "15143";
            this.lbValorValEnergeticoJ.Text = "8400 kJXX";
            // 
            // lbValorCarboidratoG
            // 
            this.lbValorCarboidratoG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorCarboidratoG.AutoSize = true;
            this.lbValorCarboidratoG.Location = new System.Drawing.Point(119, 39);
            this.lbValorCarboidratoG.Name = "lbValorCarboidratoG";
            this.lbValorCarboidratoG.Size = new System.Drawing.Size(48, 13);
            this.lbValorCarboidratoG.TabIndex = 0;
            this.lbValorCarboidratoG.Tag = "15144";
            this.lbValorCarboidratoG.Text = "300 gXX";
            // 
            // lbValorGoduraTotalG
            // 
            this.lbValorGoduraTotalG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorGoduraTotalG.AutoSize = true;
            this.lbValorGoduraTotalG.Location = new System.Drawing.Point(122, 75);
            this.lbValorGoduraTotalG.Name = "lbValorGoduraTotalG";
            this.lbValorGoduraTotalG.Size = new System.Drawing.Size(42, 13);
            this.lbValorGoduraTotalG.TabIndex = 0;
            this.lbValorGoduraTotalG.Tag = "15145";
            this.lbValorGoduraTotalG.Text = "55 gXX";
            // 
            // lbValorProteinasG
            // 
            this.lbValorProteinasG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorProteinasG.AutoSize = true;
            this.lbValorProteinasG.Location = new System.Drawing.Point(121, 57);
            this.lbValorProteinasG.Name = "lbValorProteinasG";
            this.lbValorProteinasG.Size = new System.Drawing.Size(45, 13);
            this.lbValorProteinasG.TabIndex = 0;
            this.lbValorProteinasG.Tag = "15146";
            this.lbValorProteinasG.Text = "75 g XX";
            // 
            // lbValorGorduraSaturadaG
            // 
            this.lbValorGorduraSaturadaG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorGorduraSaturadaG.AutoSize = true;
            this.lbValorGorduraSaturadaG.Location = new System.Drawing.Point(122, 93);
            this.lbValorGorduraSaturadaG.Name = "lbValorGorduraSaturadaG";
            this.lbValorGorduraSaturadaG.Size = new System.Drawing.Size(42, 13);
            this.lbValorGorduraSaturadaG.TabIndex = 0;
            this.lbValorGorduraSaturadaG.Tag = "15147";
            this.lbValorGorduraSaturadaG.Text = "22 gXX";
            // 
            // lbValorGorduraTransG
            // 
            this.lbValorGorduraTransG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorGorduraTransG.AutoSize = true;
            this.lbValorGorduraTransG.Location = new System.Drawing.Point(102, 111);
            this.lbValorGorduraTransG.Name = "lbValorGorduraTransG";
            this.lbValorGorduraTransG.Size = new System.Drawing.Size(83, 13);
            this.lbValorGorduraTransG.TabIndex = 0;
            this.lbValorGorduraTransG.Tag = "15148";
            this.lbValorGorduraTransG.Text = "Não DefinidoXX";
            // 
            // lbValorFibraAlimentarG
            // 
            this.lbValorFibraAlimentarG.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorFibraAlimentarG.AutoSize = true;
            this.lbValorFibraAlimentarG.Location = new System.Drawing.Point(122, 129);
            this.lbValorFibraAlimentarG.Name = "lbValorFibraAlimentarG";
            this.lbValorFibraAlimentarG.Size = new System.Drawing.Size(42, 13);
            this.lbValorFibraAlimentarG.TabIndex = 0;
            this.lbValorFibraAlimentarG.Tag = "15149";
            this.lbValorFibraAlimentarG.Text = "25 gXX";
            // 
            // lbValorSodioMg
            // 
            this.lbValorSodioMg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbValorSodioMg.AutoSize = true;
            this.lbValorSodioMg.Location = new System.Drawing.Point(112, 151);
            this.lbValorSodioMg.Name = "lbValorSodioMg";
            this.lbValorSodioMg.Size = new System.Drawing.Size(62, 13);
            this.lbValorSodioMg.TabIndex = 0;
            this.lbValorSodioMg.Tag = "15150";
            this.lbValorSodioMg.Text = "2400 mgXX";
            // 
            // lbLegenda
            // 
            this.lbLegenda.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbLegenda.Location = new System.Drawing.Point(650, 198);
            this.lbLegenda.Name = "lbLegenda";
            this.lbLegenda.Size = new System.Drawing.Size(189, 69);
            this.lbLegenda.TabIndex = 2;
            this.lbLegenda.Tag = "15151";
            this.lbLegenda.Text = "Todos os dados aqui informados estão\r\nem conformidade com as resoluções \r\nRDC nº " +
    "359 e 360 da ANVISAXX";
            // 
            // lbTitulo1
            // 
            this.lbTitulo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitulo1.AutoSize = true;
            this.lbTitulo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo1.Location = new System.Drawing.Point(48, 4);
            this.lbTitulo1.Name = "lbTitulo1";
            this.lbTitulo1.Size = new System.Drawing.Size(510, 16);
            this.lbTitulo1.TabIndex = 0;
            this.lbTitulo1.Tag = "15152";
            this.lbTitulo1.Text = "NORMA PARA A EXIBIÇÃO DO VALOR ENERGÉTICO E NUTRIENTESXX";
            this.lbTitulo1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbTitulo2
            // 
            this.lbTitulo2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbTitulo2.AutoSize = true;
            this.lbTitulo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTitulo2.Location = new System.Drawing.Point(651, 5);
            this.lbTitulo2.Name = "lbTitulo2";
            this.lbTitulo2.Size = new System.Drawing.Size(214, 15);
            this.lbTitulo2.TabIndex = 0;
            this.lbTitulo2.Tag = "15153";
            this.lbTitulo2.Text = "VALORES DIÁRIOS MÁXIMOSXX";
            this.lbTitulo2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(786, 424);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 3;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frAnvisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 453);
            this.ControlBox = false;
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.lbLegenda);
            this.Controls.Add(this.pValores);
            this.Controls.Add(this.pGeral);
            this.Controls.Add(this.lbTitulo2);
            this.Controls.Add(this.lbTitulo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frAnvisa";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "15155";
            this.Text = "Norma de Arredondamento e Valores Máximos Diários XX";
            this.Load += new System.EventHandler(this.frAnvisa_Load);
            this.pGeral.ResumeLayout(false);
            this.pGeral.PerformLayout();
            this.pExibicaoCal.ResumeLayout(false);
            this.pExibicaoCal.PerformLayout();
            this.pExibicaoCarboidratos.ResumeLayout(false);
            this.pExibicaoCarboidratos.PerformLayout();
            this.pExibicaoProteinas.ResumeLayout(false);
            this.pExibicaoProteinas.PerformLayout();
            this.pExibicaoGordurasSaturadas.ResumeLayout(false);
            this.pExibicaoGordurasSaturadas.PerformLayout();
            this.pExibicaoSodio.ResumeLayout(false);
            this.pExibicaoSodio.PerformLayout();
            this.pValores.ResumeLayout(false);
            this.pValores.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
    }
}

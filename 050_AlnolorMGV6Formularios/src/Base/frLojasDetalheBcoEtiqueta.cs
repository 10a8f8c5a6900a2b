/*
 * Shows a fixed-size dialog that lists, for each store from LojaNegocio, the version and update
 * date returned by NumeroBcoEtqNegocio for that store's connection string. On load it translates
 * the form, sets the column headers by tag number, and then fills the grid. The grid is read-only,
 * and OK closes the dialog with DialogResult.OK.
 */
namespace Alnolor.MGV6.Formularios.Base
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Alnolor.MGV6.Comuns.Utils;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Negocio.Persistencia;
    using Alnolor.MGV6.Formularios.Properties;

    public class frLojasDetalheBcoEtiqueta : frBase
    {
        // Private variables
        private IContainer components = null;
        private DataGridView dgLojas;
        private Button btnOK;
        private DataGridViewTextBoxColumn clCodigo;
        private DataGridViewTextBoxColumn clLoja;
        private DataGridViewTextBoxColumn Versão;
        private DataGridViewTextBoxColumn DataAtualizacao;

        // Construtores
        public frLojasDetalheBcoEtiqueta()
        {
            InitializeComponent();
        }

        // Eventos do formulário
        private void frLojasDetalheBcoEtiqueta_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Header indexes 0–3 follow the AddRange order in InitializeComponent (code, store,
            // version, date), so reordering columns there would mislabel them here.
            dgLojas.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117092);
            dgLojas.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117093);
            dgLojas.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117094);
            dgLojas.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117095);
            CarregaInformacaoGrid();
        }

        // Métodos privados
        private void CarregaInformacaoGrid()
        {
            List<LojaTO> listaLojas = LojaNegocio.RetornaListaSomenteLojas("");
            NumeroBcoEtqNegocio bcEtqNegocio = new NumeroBcoEtqNegocio();
            NumeroBcoEtqTO unicoBcoEtq = new NumeroBcoEtqTO();

            // Clearing first means the grid holds only rows from this pass.
            dgLojas.Rows.Clear();

            foreach (LojaTO loja in listaLojas)
            {
                unicoBcoEtq = bcEtqNegocio.ObtemVersaoAtualBanco(loja.StringConexaoSenhaDesmascarada);

                // Stores whose lookup returns null get no row, so the grid can have fewer rows
                // than listaLojas.
                if (unicoBcoEtq != null)
                {
                    dgLojas.Rows.Add();
                    // Rows.Count - 1 is the row just added, because AllowUserToAddRows is false
                    // and no placeholder row trails it. Codes are zero-padded to four digits, e.g.
                    // 7 becomes "0007".
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[0].Value = string.Format("{0:0000}", Convert.ToInt32(loja.Codigo));
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[1].Value = loja.Nome;
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[2].Value = string.Format("{0:0000}", Convert.ToInt32(unicoBcoEtq.Versao));
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[3].Value = unicoBcoEtq.DataAtualizacao.ToString();
                    // The row's Tag keeps its LojaTO.
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Tag = loja;
                }
            }
        }

        // Métodos do designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frLojasDetalheBcoEtiqueta));
            this.dgLojas = new DataGridView();
            this.clCodigo = new DataGridViewTextBoxColumn();
            this.clLoja = new DataGridViewTextBoxColumn();
            this.Versão = new DataGridViewTextBoxColumn();
            this.DataAtualizacao = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            ((ISupportInitialize)(this.dgLojas)).BeginInit();
            base.SuspendLayout();
            this.dgLojas.AllowUserToAddRows = false;
            this.dgLojas.AllowUserToDeleteRows = false;
            this.dgLojas.AllowUserToResizeColumns = false;
            this.dgLojas.AllowUserToResizeRows = false;
            this.dgLojas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgLojas.Columns.AddRange(new DataGridViewColumn[] { this.clCodigo, this.clLoja, this.Versão, this.DataAtualizacao });
            this.dgLojas.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgLojas.Location = new Point(12, 12);
            this.dgLojas.Name = "dgLojas";
            this.dgLojas.RowHeadersVisible = false;
            this.dgLojas.Size = new System.Drawing.Size(554, 261);
            this.dgLojas.TabIndex = 1;
            cellStyle1.Format = "N0";
            this.clCodigo.DefaultCellStyle = cellStyle1;
            this.clCodigo.FillWeight = 70f;
            this.clCodigo.HeaderText = "CódigoX";
            this.clCodigo.MaxInputLength = 4;
            this.clCodigo.Name = "clCodigo";
            this.clCodigo.ReadOnly = true;
            this.clCodigo.Width = 70;
            this.clLoja.FillWeight = 240f;
            this.clLoja.HeaderText = "LojaX";
            this.clLoja.Name = "clLoja";
            this.clLoja.ReadOnly = true;
            this.clLoja.Width = 240;
            this.Versão.HeaderText = "VersãoX";
            this.Versão.Name = "Versão";
            this.Versão.ReadOnly = true;
            this.DataAtualizacao.HeaderText = "Data de Atualização X";
            this.DataAtualizacao.Name = "DataAtualizacao";
            this.DataAtualizacao.ReadOnly = true;
            this.DataAtualizacao.Width = 140;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Resources.ok_16_hot;
            this.btnOK.Location = new Point(245, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "117091";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(579, 321);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.dgLojas);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "frLojasDetalheBcoEtiqueta";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Tag = "117090";
            this.Text = "Detalhe Banco Etiqueta XX";
            base.Load += new EventHandler(this.frLojasDetalheBcoEtiqueta_Load);
            ((ISupportInitialize)(this.dgLojas)).EndInit();
            base.ResumeLayout(false);
        }
    }
}

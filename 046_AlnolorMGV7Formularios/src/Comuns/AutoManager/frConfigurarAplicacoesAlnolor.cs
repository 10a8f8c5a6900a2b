/*
 * Shows the records returned by an AppsMGV7Negocio business object in an editable grid and writes
 * the edits back. On load, the form translates its texts, sets the column headers and binds copies
 * of the records. Cancel rebinds fresh copies, and Save walks every row, copies its cells into the
 * business object's AppsMGV7 TO, and calls Salva once per row before closing. The grid and
 * FappsMGV6Negocio are the state these handlers share. InitializeComponent must run first, because
 * every handler relies on the columns, the business object and the event wiring it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.AutoManager
{
    /// <summary>
    /// Hooks into the base form's OnSalvar and OnCancelar events and places the grid on its
    /// pTraducao panel.
    /// </summary>
    public class frConfigurarAplicacoesAlnolor : frManutencaoEspecifico
    {
        OpenFileDialog FOfdArquivo;
        private ErrorProvider FProvedorErros;
        private DataGridView gvAplicacoesAlnolor;
        /// <summary>
        /// Serves both load and save: SelecionaTOs feeds the grid, and before each Salva call the
        /// save loop overwrites its single AppsMGV7 TO with one row's values.
        /// </summary>
        AppsMGV7Negocio FappsMGV6Negocio;
        private DataGridViewTextBoxColumn clAppCodigoSoftware;
        private DataGridViewTextBoxColumn clAppNome;
        private DataGridViewTextBoxColumn clAppTipo;
        private DataGridViewTextBoxColumn clAppTipoInformativa;
        /// <summary>
        /// Hidden column that carries each row's Codigo so the save can write back to the same
        /// record.
        /// </summary>
        private DataGridViewTextBoxColumn clCodigo;
        private IContainer components = null;

        public frConfigurarAplicacoesAlnolor()
        {
            InitializeComponent();
        }

        private void LimpaCampos()
        {
        }

        private void frConfigurarAplicacoesAlnolor_Load(object sender, EventArgs e)
        {
            // This must be set before CarregarGrid binds, or every TO property would get its own
            // column.
            gvAplicacoesAlnolor.AutoGenerateColumns = false;
            // The column headers are set afterwards, one by one, each through its column object's
            // Index, so they stay correct even if the columns' positions change.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            gvAplicacoesAlnolor.Columns[clAppCodigoSoftware.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(130412);
            gvAplicacoesAlnolor.Columns[clAppNome.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(130407);
            gvAplicacoesAlnolor.Columns[clAppTipo.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(130409);
            gvAplicacoesAlnolor.Columns[clAppTipoInformativa.Index].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(130411);
            CarregarGrid();
        }

        /// <summary>
        /// Replaces the grid's DataSource with a new list, so any edits bound to the previous list
        /// are dropped.
        /// </summary>
        private void CarregarGrid()
        {
            List<AppsMGV7TO> appsMGV6TOs = new List<AppsMGV7TO>();
            // Each item becomes a new AppsMGV7TO, so grid edits never touch the objects
            // SelecionaTOs returned. The cast throws if any item is another TO type.
            appsMGV6TOs = FappsMGV6Negocio.SelecionaTOs().ConvertAll<AppsMGV7TO>(delegate(AbstractTO x)
            {
                // Only these five properties are copied; any other field of the source TO keeps
                // its default value in the copy.
                AppsMGV7TO aux = new AppsMGV7TO();
                aux.Codigo = ((AppsMGV7TO)x).Codigo;
                aux.Nome = ((AppsMGV7TO)x).Nome;
                aux.Tipo = ((AppsMGV7TO)x).Tipo;
                aux.TipoInformativa = ((AppsMGV7TO)x).TipoInformativa;
                aux.CodigoSoftware = ((AppsMGV7TO)x).CodigoSoftware;
                return aux;
            });
            // Binding works through DataPropertyName, so each property name here must match a
            // column's DataPropertyName set in InitializeComponent.
            gvAplicacoesAlnolor.DataSource = appsMGV6TOs;
        }

        private void frConfigurarAplicacoesAlnolor_OnCancelar(object sender, EventArgs e)
        {
            // Rebinding fresh copies discards all unsaved edits.
            CarregarGrid();
        }

        private void frConfigurarAplicacoesAlnolor_OnSalvar(object sender, EventArgs e)
        {
            // Users cannot add rows, so every row is saved as an existing record.
            FappsMGV6Negocio.NovoRegistro = false;
            // Every row is saved whether or not it was edited; with 12 rows, Salva runs 12 times.
            foreach (DataGridViewRow row in gvAplicacoesAlnolor.Rows)
            {
                // Value.ToString() throws on a null cell, so one empty cell stops the loop at that
                // row.
                FappsMGV6Negocio.AppsMGV7.Codigo = row.Cells[clCodigo.Index].Value.ToString();
                // Index 0 is clAppCodigoSoftware only because of the AddRange order in
                // InitializeComponent; reordering the columns changes which value is saved here.
                FappsMGV6Negocio.AppsMGV7.CodigoSoftware = row.Cells[0].Value.ToString();
                FappsMGV6Negocio.AppsMGV7.Nome = row.Cells[clAppNome.Index].Value.ToString();
                FappsMGV6Negocio.AppsMGV7.Tipo = row.Cells[clAppTipo.Index].Value.ToString();
                // The unboxing cast needs the cell to hold a boxed int; a null or any other type
                // throws here.
                FappsMGV6Negocio.AppsMGV7.TipoInformativa = (int)row.Cells[clAppTipoInformativa.Index].Value;
                FappsMGV6Negocio.Salva();
            }

            // Salva runs once per row, so if it throws partway, the earlier rows stay saved and
            // the form stays open.
            this.Close();
        }

        /// <summary>
        /// Only the TipoInformativa column is checked; the other columns are limited just by
        /// MaxInputLength.
        /// </summary>
        private void gvAplicacoesAlnolor_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == clAppTipoInformativa.Index)
            {
                try 
                { 
                    // Rejects empty text, non-digits such as "12a", and values outside the int
                    // range.
                    int i = int.Parse(e.FormattedValue.ToString()); 
                }
                catch (Exception)
                {
                    // Cancelling the validation keeps focus in the cell until the user enters a
                    // valid value.
                    e.Cancel = true;
                    CustomMessageBox.Erro(this, 130406);
                }
            }
        }

        /// <summary>
        /// The components container owns FProvedorErros, so disposing it releases the error
        /// provider before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the columns in a fixed order, which the save loop's index 0 depends on. It points
        /// FappsMGV6Negocio at table tbAppsMGV6, keyed and ordered by APP_CODIGO, and wires the
        /// Load, OnSalvar and OnCancelar handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.FOfdArquivo = new OpenFileDialog();
            this.FProvedorErros = new ErrorProvider(this.components);
            this.gvAplicacoesAlnolor = new DataGridView();
            this.FappsMGV6Negocio = new AppsMGV7Negocio();
            this.clAppCodigoSoftware = new DataGridViewTextBoxColumn();
            this.clAppNome = new DataGridViewTextBoxColumn();
            this.clAppTipo = new DataGridViewTextBoxColumn();
            this.clAppTipoInformativa = new DataGridViewTextBoxColumn();
            this.clCodigo = new DataGridViewTextBoxColumn();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((ISupportInitialize)(this.FProvedorErros)).BeginInit();
            ((ISupportInitialize)(this.gvAplicacoesAlnolor)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new Size(706, 369);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new Point(620, 0);
            this.pBotoes.Size = new Size(86, 369);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Tag = "35";
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gvAplicacoesAlnolor);
            this.pTraducao.Size = new Size(621, 369);
            // 
            // pSair
            // 
            this.pSair.Location = new Point(0, 328);
            // 
            // FOfdArquivo
            // 
            this.FOfdArquivo.Filter = "Texto (*.txt)|*.txt";
            this.FOfdArquivo.Tag = "";
            this.FOfdArquivo.Title = "Selecione um arquivo...XX";
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // gvAplicacoesAlnolor
            // 
            this.gvAplicacoesAlnolor.AllowUserToAddRows = false;
            this.gvAplicacoesAlnolor.AllowUserToDeleteRows = false;
            this.gvAplicacoesAlnolor.AllowUserToResizeRows = false;
            this.gvAplicacoesAlnolor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gvAplicacoesAlnolor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvAplicacoesAlnolor.Columns.AddRange(new DataGridViewColumn[] {
                this.clAppCodigoSoftware,
                this.clAppNome,
                this.clAppTipo,
                this.clAppTipoInformativa,
                this.clCodigo});
            this.gvAplicacoesAlnolor.Location = new Point(6, 7);
            this.gvAplicacoesAlnolor.Name = "gvAplicacoesAlnolor";
            this.gvAplicacoesAlnolor.RowHeadersVisible = false;
            this.gvAplicacoesAlnolor.Size = new Size(611, 234);
            this.gvAplicacoesAlnolor.TabIndex = 0;
            this.gvAplicacoesAlnolor.CellValidating += new DataGridViewCellValidatingEventHandler(this.gvAplicacoesAlnolor_CellValidating);
            // 
            // FappsMGV6Negocio
            // 
            this.FappsMGV6Negocio.CamposCadastro = "*";
            this.FappsMGV6Negocio.CamposListaRegistro = "*";
            this.FappsMGV6Negocio.Chave = "APP_CODIGO";
            this.FappsMGV6Negocio.Codigo = "";
            this.FappsMGV6Negocio.ControleTransacionalViaSQLTransaction = true;
            this.FappsMGV6Negocio.Filtro = null;
            this.FappsMGV6Negocio.IndiceAtual = "";
            this.FappsMGV6Negocio.MensagemErroCadastro = null;
            this.FappsMGV6Negocio.NomeCampoSequencial = null;
            this.FappsMGV6Negocio.NovoRegistro = false;
            this.FappsMGV6Negocio.NumeroUnidadeNegocio = 0;
            this.FappsMGV6Negocio.Ordem = "APP_CODIGO";
            this.FappsMGV6Negocio.SalvarEmLote = false;
            this.FappsMGV6Negocio.StringConexao = null;
            this.FappsMGV6Negocio.Tabela = "tbAppsMGV6";
            this.FappsMGV6Negocio.TabelaModoSupervisao = "";
            this.FappsMGV6Negocio.TabelaRegistrosEmLote = null;
            this.FappsMGV6Negocio.TrabalharDesconectado = true;
            this.FappsMGV6Negocio.Transaction = null;
            this.FappsMGV6Negocio.UltimaExcecao = null;
            this.FappsMGV6Negocio.UtilizaConexaoMatriz = false;
            this.FappsMGV6Negocio.UtilizaSP = false;
            this.FappsMGV6Negocio.ValorCampoSequencial = 0;
            // 
            // clAppCodigoSoftware
            // 
            this.clAppCodigoSoftware.DataPropertyName = "CodigoSoftware";
            this.clAppCodigoSoftware.HeaderText = "Código SoftwareXX";
            this.clAppCodigoSoftware.MaxInputLength = 8;
            this.clAppCodigoSoftware.Name = "clAppCodigoSoftware";
            // 
            // clAppNome
            // 
            this.clAppNome.DataPropertyName = "Nome";
            this.clAppNome.HeaderText = "Nome SoftwareXX";
            this.clAppNome.MaxInputLength = 100;
            this.clAppNome.Name = "clAppNome";
            // 
            // clAppTipo
            // 
            this.clAppTipo.DataPropertyName = "Tipo";
            this.clAppTipo.HeaderText = "TipoXX";
            this.clAppTipo.MaxInputLength = 8;
            this.clAppTipo.Name = "clAppTipo";
            // 
            // clAppTipoInformativa
            // 
            this.clAppTipoInformativa.DataPropertyName = "TipoInformativa";
            this.clAppTipoInformativa.HeaderText = "Tipo InformativaXX";
            this.clAppTipoInformativa.MaxInputLength = 8;
            this.clAppTipoInformativa.Name = "clAppTipoInformativa";
            // 
            // clCodigo
            // 
            this.clCodigo.DataPropertyName = "Codigo";
            this.clCodigo.HeaderText = "Codigo";
            this.clCodigo.Name = "clCodigo";
            this.clCodigo.Visible = false;
            // 
            // frConfigurarAplicacoesAlnolor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(706, 369);
            this.Name = "frConfigurarAplicacoesAlnolor";
            this.Tag = "130413";
            this.Text = "Configuração de Aplicações AlnolorXX";
            this.OnSalvar += new EventHandler(this.frConfigurarAplicacoesAlnolor_OnSalvar);
            this.OnCancelar += new EventHandler(this.frConfigurarAplicacoesAlnolor_OnCancelar);
            this.Load += new EventHandler(this.frConfigurarAplicacoesAlnolor_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((ISupportInitialize)(this.FProvedorErros)).EndInit();
            ((ISupportInitialize)(this.gvAplicacoesAlnolor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows the system's databases in an upper grid and, for the selected one, that database's tables
 * in a lower grid. On load it reads the store list and builds one dtLojas row per store that it
 * may query. Each row holds the store's connection string, a translated description, the catalog
 * name, and the log, data, total and used sizes in MB. It then binds dtLojas to gridLojas and
 * translates the column headers. Entering a gridLojas row reads that row's hidden connection
 * string and binds the table statistics returned by MetodosBD to gridTables.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Negocio.Persistencia;

#endregion

namespace Alnolor.MGV6.Formularios.Comuns.InformacoesBD
{
    /// <summary>
    /// Tela que exibe informações sobre os bancos de dados do sistema
    /// </summary>
    public class frInformacoesBD : frBase
    {
        #region Constantes

        /// <summary>
        /// Numeric tags passed to TraduzTag to get the translated descriptions and column headers
        /// used by this form.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TAG_BANCO_GLOBAL = 115701;

            public const int TAG_BANCO_LOJA = 115702;

            public const int TAG_DESCRICAO_BD = 115708;

            public const int TAG_TAM_LOG = 115705;

            public const int TAG_TAM_BCO = 115706;

            public const int TAG_TAM_TOTAL_BCO = 115707;

            public const int TAG_QTDE_REGISTROS = 115711;

            public const int TAG_TAM_TABELA = 115710;

            public const int TAG_TABELA = 115709;

            public const int TAG_ARQUIVO = 115712;

            public const int TAG_ESPACO_USADO = 115713;
        }

        #endregion

        #region Construtores

        /// <summary>
        /// These column names are the keys used when filling rows on load and must match the
        /// DataPropertyName of the gridLojas columns; a mismatch leaves that grid column blank.
        /// </summary>
        public frInformacoesBD()
        {
            InitializeComponent();
            dtLojas.Columns.Add(new DataColumn("lojaTO", typeof (LojaTO)));
            dtLojas.Columns.Add(new DataColumn("stringConexao", typeof (String)));
            dtLojas.Columns.Add(new DataColumn("Descricao", typeof (String)));
            dtLojas.Columns.Add(new DataColumn("tamArqLog", typeof (Double)));
            dtLojas.Columns.Add(new DataColumn("tamArqDados", typeof (Double)));
            dtLojas.Columns.Add(new DataColumn("tamTotal", typeof (Double)));
            dtLojas.Columns.Add(new DataColumn("arquivo", typeof (String)));
            dtLojas.Columns.Add(new DataColumn("espacoUsado", typeof (Double)));
        }

        #endregion

        #region Eventos

        private void frInformacoesBD_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the designer neither translates nor queries databases.
            if (!DesignMode)
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
                var listaLojas = LojaNegocio.RetornaListaLojas("");                
                // Cleared first so a repeated load does not duplicate stores.
                dtLojas.Rows.Clear();
                foreach (LojaTO lojaTO in listaLojas)
                {
                    var metodosBD = new MetodosBD(lojaTO.CodigoInt);
                    
                    var novaLinha = dtLojas.NewRow();
                    novaLinha["lojaTO"] = lojaTO;
                    novaLinha["stringConexao"] = lojaTO.StringConexaoSenhaDesmascarada;
                    // Code -1 marks the global database, which gets a fixed translated text; any
                    // other store gets the store tag's text with its name formatted in.
                    if (lojaTO.CodigoInt == -1)
                        novaLinha["Descricao"] = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BANCO_GLOBAL);
                    else
                        novaLinha["Descricao"] = string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_BANCO_LOJA),
                                                               lojaTO.Nome);
                    // Used only to read InitialCatalog, the database name shown in the Arquivo
                    // column.
                    var sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(
                        lojaTO.StringConexaoSenhaDesmascarada);

                    // Outside central mode only the logged-in store is queried; every other store
                    // gets no row, because the row is added only inside this block.
                    if (InformacoesMGV.ModoCentral || lojaTO.CodigoInt == InformacoesMGV.LojaLogada.CodigoInt)
                    {
                        try
                        {
                            // Result rows are picked by their Type column. For example, a Log row
                            // with FileSizeMB 12.5 sets tamArqLog to 12.5, Data gives the data
                            // size and used space, and Total gives the total size. If any Type is
                            // missing, indexing [0] throws and the catch drops the store.
                            var dt = metodosBD.RetornaDadosBD(lojaTO.StringConexaoSenhaDesmascarada);
                            var rowLog = dt.Select("Type = 'Log'");
                            novaLinha["tamArqLog"] = rowLog[0]["FileSizeMB"];
                            var rowData = dt.Select("Type = 'Data'");
                            novaLinha["tamArqDados"] = rowData[0]["FileSizeMB"];
                            novaLinha["arquivo"] = sqlConnectionStringBuilder.InitialCatalog;
                            novaLinha["espacoUsado"] = rowData[0]["UsedSpaceMB"];
                            var rowTotal = dt.Select("Type = 'Total'");
                            novaLinha["tamTotal"] = rowTotal[0]["FileSizeMB"];
                            // Added only after every field is set, so a failure midway never
                            // leaves a partial row.
                            dtLojas.Rows.Add(novaLinha);
                        }
                        catch (Exception ex)
                        {
                            TrataException(ex);
                            // This store is left out; later stores are still listed.
                            continue;
                        }                        
                    }
                }
                // With auto-generation off only the designer columns appear, so lojaTO and
                // stringConexao stay hidden but remain readable from the bound row.
                gridLojas.AutoGenerateColumns = false;
                gridLojas.DataSource = dtLojas;
                // Headers are set from translation tags at run time, replacing the designer
                // placeholder texts.
                gridLojas.Columns["clLoja"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_DESCRICAO_BD);
                gridLojas.Columns["clTamanhoArqLog"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_LOG);
                gridLojas.Columns["clTamanhoArqDados"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_BCO);
                gridLojas.Columns["clTamTotal"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_TOTAL_BCO);
                gridLojas.Columns["clArquivo"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ARQUIVO);
                gridLojas.Columns["clUsado"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_ESPACO_USADO);
                gridTables.Columns["clTabela"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TABELA);
                gridTables.Columns["clTamanhoMB"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_TAM_TABELA);
                gridTables.Columns["clQtdeRegistros"].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_QTDE_REGISTROS);
                
                // The empty-list guard avoids indexing a grid with no rows.
                if (gridLojas.Rows.Count > 0)
                {
                    gridLojas.Rows[0].Selected = true;
                }
            }
        }

        private void gridLojas_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // e.RowIndex is the row being entered, which can still differ from CurrentRow while
            // this event runs.
            if (gridLojas.Rows.Count > 0 && gridLojas.CurrentRow != null)
            {
                PreencheDadosTabelas(e.RowIndex);
            }
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Filled on load and read back through gridLojas' binding by PreencheDadosTabelas; holds
        /// one row per listed store.
        /// </summary>
        private DataTable dtLojas = new DataTable();

        private void PreencheDadosTabelas(int row)
        {
            // Read through DataBoundItem because stringConexao has no grid column.
            var stringConexao = (((DataRowView) (gridLojas.Rows[row].DataBoundItem)).Row["stringConexao"]).ToString();
            var metodosBD = new MetodosBD(-1);//nao importa o codigo aqui, pois temos a stringConexao completa
            
            try
            {
                // The finally block restores the cursor even when the query fails.
                Cursor.Current = Cursors.WaitCursor;
                var dt = metodosBD.RetornaDadosTabelasBD(stringConexao);

                gridTables.AutoGenerateColumns = false;
                gridTables.DataSource = dt;
            }
            catch (Exception ex)
            {
                // Unbinding keeps the previous store's tables from appearing under the new
                // selection after a failure.
                gridTables.DataSource = null;
                TrataException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Releases the components container, if any, before the base form's resources.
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
        /// Builds the layout. The DataPropertyName values bind gridLojas to dtLojas columns and
        /// gridTables to the TABLE_NAME, USED_MB and TABLE_ROWS columns expected from
        /// RetornaDadosTabelasBD. Because btnSair has DialogResult Cancel, it closes a modally
        /// shown form with no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridLojas = new System.Windows.Forms.DataGridView();
            this.gridTables = new System.Windows.Forms.DataGridView();
            this.clTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoMB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clQtdeRegistros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSair = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clArquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoArqLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoArqDados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUsado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLojas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridLojas);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(723, 151);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "115704";
            this.groupBox1.Text = "Clique na loja para ver informaçõesXX";
            // 
            // gridLojas
            // 
            this.gridLojas.AllowUserToAddRows = false;
            this.gridLojas.AllowUserToDeleteRows = false;
            this.gridLojas.AllowUserToResizeRows = false;
            this.gridLojas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLojas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clLoja,
            this.clArquivo,
            this.clTamanhoArqLog,
            this.clTamanhoArqDados,
            this.clTamTotal,
            this.clUsado});
            this.gridLojas.Location = new System.Drawing.Point(8, 19);
            this.gridLojas.MultiSelect = false;
            this.gridLojas.Name = "gridLojas";
            this.gridLojas.ReadOnly = true;
            this.gridLojas.RowHeadersVisible = false;
            this.gridLojas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLojas.Size = new System.Drawing.Size(709, 126);
            this.gridLojas.TabIndex = 2;
            this.gridLojas.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLojas_RowEnter);
            // 
            // gridTables
            // 
            this.gridTables.AllowUserToAddRows = false;
            this.gridTables.AllowUserToDeleteRows = false;
            this.gridTables.AllowUserToResizeRows = false;
            this.gridTables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clTabela,
            this.clTamanhoMB,
            this.clQtdeRegistros});
            this.gridTables.Location = new System.Drawing.Point(9, 19);
            this.gridTables.Name = "gridTables";
            this.gridTables.ReadOnly = true;
            this.gridTables.RowHeadersVisible = false;
            this.gridTables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTables.Size = new System.Drawing.Size(708, 405);
            this.gridTables.TabIndex = 1;
            // 
            // clTabela
            // 
            this.clTabela.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clTabela.DataPropertyName = "TABLE_NAME";
            this.clTabela.HeaderText = "TabelaXX";
            this.clTabela.Name = "clTabela";
            this.clTabela.ReadOnly = true;
            // 
            // clTamanhoMB
            // 
            this.clTamanhoMB.DataPropertyName = "USED_MB";
            this.clTamanhoMB.HeaderText = "Tamanho (mb)";
            this.clTamanhoMB.Name = "clTamanhoMB";
            this.clTamanhoMB.ReadOnly = true;
            // 
            // clQtdeRegistros
            // 
            this.clQtdeRegistros.DataPropertyName = "TABLE_ROWS";
            this.clQtdeRegistros.HeaderText = "Qtde RegistrosXX";
            this.clQtdeRegistros.Name = "clQtdeRegistros";
            this.clQtdeRegistros.ReadOnly = true;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(751, 585);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 4;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gridTables);
            this.groupBox2.Location = new System.Drawing.Point(12, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(723, 430);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "115703";
            this.groupBox2.Text = "Tabelas do banco de dados da loja selecionadaXX";
            // 
            // clLoja
            // 
            this.clLoja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clLoja.DataPropertyName = "Descricao";
            this.clLoja.HeaderText = "Banco de dadosXX";
            this.clLoja.MinimumWidth = 210;
            this.clLoja.Name = "clLoja";
            this.clLoja.ReadOnly = true;
            // 
            // clArquivo
            // 
            this.clArquivo.DataPropertyName = "arquivo";
            this.clArquivo.FillWeight = 130F;
            this.clArquivo.HeaderText = "ArquivoXX";
            this.clArquivo.Name = "clArquivo";
            this.clArquivo.ReadOnly = true;
            this.clArquivo.Width = 130;
            // 
            // clTamanhoArqLog
            // 
            this.clTamanhoArqLog.DataPropertyName = "tamArqLog";
            this.clTamanhoArqLog.FillWeight = 90F;
            this.clTamanhoArqLog.HeaderText = "Tam.Arq.Log.XX";
            this.clTamanhoArqLog.Name = "clTamanhoArqLog";
            this.clTamanhoArqLog.ReadOnly = true;
            this.clTamanhoArqLog.Width = 90;
            // 
            // clTamanhoArqDados
            // 
            this.clTamanhoArqDados.DataPropertyName = "tamArqDados";
            this.clTamanhoArqDados.FillWeight = 90F;
            this.clTamanhoArqDados.HeaderText = "Tam.Arq.DadosXX";
            this.clTamanhoArqDados.Name = "clTamanhoArqDados";
            this.clTamanhoArqDados.ReadOnly = true;
            this.clTamanhoArqDados.Width = 90;
            // 
            // clTamTotal
            // 
            this.clTamTotal.DataPropertyName = "tamTotal";
            this.clTamTotal.FillWeight = 80F;
            this.clTamTotal.HeaderText = "Tamanho Total";
            this.clTamTotal.Name = "clTamTotal";
            this.clTamTotal.ReadOnly = true;
            this.clTamTotal.Width = 80;
            // 
            // clUsado
            // 
            this.clUsado.DataPropertyName = "espacoUsado";
            this.clUsado.FillWeight = 90F;
            this.clUsado.HeaderText = "Espaço usado(mb)XX";
            this.clUsado.Name = "clUsado";
            this.clUsado.ReadOnly = true;
            this.clUsado.Width = 90;
            // 
            // frInformacoesBD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 622);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frInformacoesBD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115700";
            this.Text = "Informações sobre os bancos de dadosXX";
            this.Load += new System.EventHandler(this.frInformacoesBD_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLojas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Atributos

        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox1;

        private DataGridView gridTables;
    
        private DataGridView gridLojas;

        private DataGridViewTextBoxColumn clTabela;

        private DataGridViewTextBoxColumn clTamanhoMB;

        private DataGridViewTextBoxColumn clQtdeRegistros;

        private Button btnSair;

        private GroupBox groupBox2;
        /// <summary>
        /// Columns of gridLojas, declared in the order InitializeComponent adds them to the grid.
        /// </summary>
        private DataGridViewTextBoxColumn clLoja;
        private DataGridViewTextBoxColumn clArquivo;
        private DataGridViewTextBoxColumn clTamanhoArqLog;
        private DataGridViewTextBoxColumn clTamanhoArqDados;
        private DataGridViewTextBoxColumn clTamTotal;
        private DataGridViewTextBoxColumn clUsado;

        #endregion
    }
}

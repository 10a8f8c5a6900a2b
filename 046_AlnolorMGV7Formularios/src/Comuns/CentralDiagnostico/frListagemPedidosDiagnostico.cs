/*
 * Lists diagnostic requests in a grid, newest first, and keeps that list current while the window
 * is open. The constructor loads the rows and then starts a timer that fires every 3000 ms. On
 * each tick the requests are queried again and compared with PedidosEmTela, the list last loaded
 * into the grid. If they differ, the grid is cleared and reloaded. A button in the Actions column
 * opens the details window for a request, and it stays visible only while the request's status is
 * Pendente or Processando.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using static Alnolor.MGV7.Formularios.Base.frBase;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    public class frListagemPedidosDiagnostico : frBase
    {
        #region Componentes

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Button btnNovoDiagnostico;
        private System.Windows.Forms.DataGridView grdPedidosDiagnostico;
        private System.Windows.Forms.Button btnAtualizar;
        /// <summary>
        /// Hidden column holding CodigoInt; CellContentClick reads it back to know which request to
        /// open.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Codigo;
        /// <summary>
        /// Hidden column holding the status as an int, read by CellFormatting to decide whether the
        /// Actions button is shown.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_StatusEnum;
        private System.Windows.Forms.DataGridViewButtonColumn Col_Acoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Versao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DataExecucao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DataTermino;
        private System.Windows.Forms.Timer tmAtualizacaoAutomatica;

        #endregion

        #region Construtor

        public frListagemPedidosDiagnostico()
        {
            // Must run first, since the columns, the grid and the timer used by the next calls are
            // created here.
            this.InitializeComponent();
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            this.TraduzCabecalho();
            // Fills PedidosEmTela before the timer starts, so the first tick already has a
            // baseline to compare against.
            this.CarregaPedidosDiagnostico();

            grdPedidosDiagnostico.Refresh();
            tmAtualizacaoAutomatica.Start();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Baseline of the requests currently in the grid, in the same descending-date order as the
        /// query.
        /// </summary>
        private List<PedidoDiagnosticoTO> PedidosEmTela { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Appends one row per request and never clears existing rows, so a reload must go through
        /// AtualizaGridPedidosDiagnostico, which clears first.
        /// </summary>
        private void CarregaPedidosDiagnostico()
        {
            try
            {
                using (var negocioPedido = new PedidoDiagnosticoNegocio(-1))
                using (var negocioTeste = new TesteDiagnosticoNegocio(-1))
                {
                    var pedidos = negocioPedido.SelecionaTOs()
                        .Cast<PedidoDiagnosticoTO>()
                        .OrderByDescending(p => p.Data)
                        .ToList();

                    foreach (var pedido in pedidos)
                    {
                        this.grdPedidosDiagnostico.Rows.Add();
                        // Rows.Count - 1 addresses the row added just above, since Rows.Add
                        // appends at the end.
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_Codigo.Index].Value = pedido.CodigoInt;
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_StatusEnum.Index].Value = (int)pedido.Status;
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_Versao.Index].Value = pedido.Versao;
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_DataExecucao.Index].Value = pedido.Data;
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_DataTermino.Index].Value = pedido.DataTermino;
                        // The status is stored twice: as the enum here for display, and as an int
                        // in Col_StatusEnum for the formatting check.
                        this.grdPedidosDiagnostico.Rows[grdPedidosDiagnostico.Rows.Count - 1].Cells[Col_Status.Index].Value = pedido.Status;
                    }

                    // Assigned only after every row has been added. If the load throws, the
                    // baseline is cleared so the timer requests a new load.
                    PedidosEmTela = pedidos;
                }
            }
            catch (Exception ex)
            {
                PedidosEmTela = null;
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(),
                       System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }

        /// <summary>
        /// Compara a lista nova formada a partir da consulta do banco de dados com os pedidos que já estão em tela.
        /// Verifica possíveis atualizações no status de cada pedido.
        /// </summary>
        /// <param name="listaNovosPedidos"></param>
        /// <returns></returns>
        private bool VerificaSeHouveMudancaEmPedidos(List<PedidoDiagnosticoTO> listaNovosPedidos)
        {
            // Only the ten newest requests are compared. A status change in the eleventh newest,
            // for example, does not trigger a reload on its own.
            int numeroDePedidosASeremConferidos = 10;

            // This is null only when the last load threw before filling PedidosEmTela. A reload is
            // then requested so the grid is filled.
            if (PedidosEmTela == null)
            {
                return true;
            }

            foreach (var pedido in listaNovosPedidos.Take(numeroDePedidosASeremConferidos))
            {
                // A code absent from the baseline means a request that appeared since the last
                // load.
                if (!PedidosEmTela.Any(p => p.CodigoInt == pedido.CodigoInt))
                {
                    return true;
                }

                // Same request, different status, so a row in the grid is stale.
                if (PedidosEmTela.Any(p => p.CodigoInt == pedido.CodigoInt && p.Status != pedido.Status))
                {
                    return true;
                }
            }

            // Reached when each of the first ten new requests exists in the baseline with an equal
            // status.
            return false;
        }


        #endregion

        #region Eventos

        private void btnSair_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Método que serve para traduzir o cabeçalho do Grid.
        /// </summary>
        private void TraduzCabecalho()
        {
            // With UseColumnTextForButtonValue set, this column Text is the caption of every
            // button, so it is translated separately from the headers.
            this.Col_Acoes.Text = TraducaoAlnolor.ObtemInstancia().TraduzTag(this.Col_Acoes.Text);

            foreach (DataGridViewColumn col in this.grdPedidosDiagnostico.Columns)
            {
                // Hidden columns such as Codigo and StatusEnum keep their plain header text.
                if (col.Visible)
                {
                    col.HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(col.HeaderText);
                }
            }
        }

        private void btnNovoDiagnostico_Click(object sender, EventArgs e)
        {
            using (var frDiagnostico = new frNovoDiagnostico())
            {
                // ShowDialog blocks until the new-diagnostic window closes, so the reload below
                // sees any request it created.
                frDiagnostico.ShowDialog();
            }

            this.AtualizaGridPedidosDiagnostico();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            this.AtualizaGridPedidosDiagnostico();
        }

        private void AtualizaGridPedidosDiagnostico()
        {
            // Rows are cleared before loading because CarregaPedidosDiagnostico only appends.
            this.grdPedidosDiagnostico.DataSource = null;
            this.grdPedidosDiagnostico.Rows.Clear();
            this.grdPedidosDiagnostico.Refresh();
            this.CarregaPedidosDiagnostico();
            this.grdPedidosDiagnostico.Refresh();
        }

        private void grdPedidosDiagnostico_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            bool IsButtonColumn = this.grdPedidosDiagnostico.Columns[e.ColumnIndex] is DataGridViewButtonColumn;

            // RowIndex below zero is the header row. Col_Acoes is the only button column, so the
            // check selects clicks on its buttons.
            if (IsButtonColumn && e.RowIndex >= 0)
            {
                using (var frDetalhesDiagnostico = new frDetalhesDiagnostico(Convert.ToInt32(grdPedidosDiagnostico.Rows[e.RowIndex].Cells[Col_Codigo.Index].Value)))
                {
                    frDetalhesDiagnostico.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Runs for every painted cell, so it returns early for anything that is not an Actions
        /// cell of a data row.
        /// </summary>
        private void grdPedidosDiagnostico_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || grdPedidosDiagnostico.Columns[e.ColumnIndex].Name != Col_Acoes.Name)
                return;

            var row = grdPedidosDiagnostico.Rows[e.RowIndex];
            var statusValue = row.Cells[Col_StatusEnum.Index].Value;

            // A row whose hidden status has not been set yet keeps its default formatting.
            if (statusValue == null)
                return;

            var status = (EnumStatusDiagnostico)Convert.ToInt32(statusValue);
            bool MostrarBotao = status == EnumStatusDiagnostico.Pendente || status == EnumStatusDiagnostico.Processando;

            if (MostrarBotao)
                return;

            var cell = row.Cells[Col_Acoes.Index];
            // A left padding wider than the cell pushes the button's content out of view. Requests
            // whose status is not Pendente or Processando therefore show an empty Actions
            // cell.
            cell.Style.Padding = new Padding(cell.Size.Width + 5, 0, 0, 0);
        }

        /// <summary>
        /// Queries only requests and reloads the grid only on a detected change. Errors are logged
        /// and the timer keeps running, so the next tick tries again.
        /// </summary>
        private void tmAtualizacaoAutomatica_Tick(object sender, EventArgs e)
        {
            try
            {
                using (var negocioPedido = new PedidoDiagnosticoNegocio(-1))
                {
                    List<PedidoDiagnosticoTO> pedidos = negocioPedido.SelecionaTOs()
                        .Cast<PedidoDiagnosticoTO>()
                        .OrderByDescending(p => p.Data)
                        .ToList();

                    // PedidosEmTela is not replaced here. It changes only through the reload,
                    // which reassigns it from its own query.
                    if (this.VerificaSeHouveMudancaEmPedidos(pedidos))
                    {
                        this.AtualizaGridPedidosDiagnostico();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                           InformacoesMGV.CodigoUsuarioCorrente, null);
            }
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the timer, since it was created with
            // this.components as its container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header texts are passed to TraduzTag by TraduzCabecalho, and the form and its buttons go
        /// through RealizaTraducao after this method runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle estiloCabecalho = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloLinhas = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frListagemPedidosDiagnostico));
            this.grdPedidosDiagnostico = new System.Windows.Forms.DataGridView();
            this.Col_Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_StatusEnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Acoes = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Col_Versao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DataExecucao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DataTermino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNovoDiagnostico = new System.Windows.Forms.Button();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.tmAtualizacaoAutomatica = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPedidosDiagnostico)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPedidosDiagnostico
            // 
            this.grdPedidosDiagnostico.AllowUserToAddRows = false;
            this.grdPedidosDiagnostico.AllowUserToDeleteRows = false;
            this.grdPedidosDiagnostico.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            estiloCabecalho.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            estiloCabecalho.BackColor = System.Drawing.SystemColors.Control;
            estiloCabecalho.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalho.ForeColor = System.Drawing.SystemColors.WindowText;
            estiloCabecalho.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloCabecalho.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloCabecalho.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdPedidosDiagnostico.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            this.grdPedidosDiagnostico.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPedidosDiagnostico.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Codigo,
            this.Col_StatusEnum,
            this.Col_Acoes,
            this.Col_Versao,
            this.Col_DataExecucao,
            this.Col_Status,
            this.Col_DataTermino});
            this.grdPedidosDiagnostico.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.grdPedidosDiagnostico.Location = new System.Drawing.Point(9, 7);
            this.grdPedidosDiagnostico.MultiSelect = false;
            this.grdPedidosDiagnostico.Name = "grdPedidosDiagnostico";
            this.grdPedidosDiagnostico.ReadOnly = true;
            this.grdPedidosDiagnostico.RowHeadersVisible = false;
            estiloLinhas.SelectionBackColor = System.Drawing.Color.Transparent;
            estiloLinhas.SelectionForeColor = System.Drawing.Color.Transparent;
            this.grdPedidosDiagnostico.RowsDefaultCellStyle = estiloLinhas;
            this.grdPedidosDiagnostico.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdPedidosDiagnostico.Size = new System.Drawing.Size(703, 432);
            this.grdPedidosDiagnostico.TabIndex = 10010;
            this.grdPedidosDiagnostico.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPedidosDiagnostico_CellContentClick);
            this.grdPedidosDiagnostico.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grdPedidosDiagnostico_CellFormatting);
            // 
            // Col_Codigo
            // 
            this.Col_Codigo.HeaderText = "Codigo";
            this.Col_Codigo.Name = "Col_Codigo";
            this.Col_Codigo.ReadOnly = true;
            this.Col_Codigo.Visible = false;
            // 
            // Col_StatusEnum
            // 
            this.Col_StatusEnum.HeaderText = "StatusEnum";
            this.Col_StatusEnum.Name = "Col_StatusEnum";
            this.Col_StatusEnum.ReadOnly = true;
            this.Col_StatusEnum.Visible = false;
            // 
            // Col_Acoes
            // 
            this.Col_Acoes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Col_Acoes.HeaderText = "2002267";
            this.Col_Acoes.MinimumWidth = 100;
            this.Col_Acoes.Name = "Col_Acoes";
            this.Col_Acoes.ReadOnly = true;
            this.Col_Acoes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Acoes.Text = "2002272";
            this.Col_Acoes.UseColumnTextForButtonValue = true;
            // 
            // Col_Versao
            // 
            this.Col_Versao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Versao.HeaderText = "2002268";
            this.Col_Versao.Name = "Col_Versao";
            this.Col_Versao.ReadOnly = true;
            // 
            // Col_DataExecucao
            // 
            this.Col_DataExecucao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_DataExecucao.HeaderText = "2002269";
            this.Col_DataExecucao.Name = "Col_DataExecucao";
            this.Col_DataExecucao.ReadOnly = true;
            // 
            // Col_Status
            // 
            this.Col_Status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Status.HeaderText = "2002270";
            this.Col_Status.Name = "Col_Status";
            this.Col_Status.ReadOnly = true;
            // 
            // Col_DataTermino
            // 
            this.Col_DataTermino.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_DataTermino.HeaderText = "2002271";
            this.Col_DataTermino.Name = "Col_DataTermino";
            this.Col_DataTermino.ReadOnly = true;
            this.Col_DataTermino.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // btnNovoDiagnostico
            // 
            this.btnNovoDiagnostico.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnNovoDiagnostico.Image = Properties.Resources.right_arrow;
            this.btnNovoDiagnostico.Location = new System.Drawing.Point(718, 8);
            this.btnNovoDiagnostico.Name = "btnNovoDiagnostico";
            this.btnNovoDiagnostico.Size = new System.Drawing.Size(75, 25);
            this.btnNovoDiagnostico.TabIndex = 10009;
            this.btnNovoDiagnostico.Tag = "2002257";
            this.btnNovoDiagnostico.Text = "NovoXX";
            this.btnNovoDiagnostico.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNovoDiagnostico.UseVisualStyleBackColor = true;
            this.btnNovoDiagnostico.Click += new System.EventHandler(this.btnNovoDiagnostico_Click);
            // 
            // btnSair
            // 
            this.btnSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSair.Image = Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(718, 415);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 10007;
            this.btnSair.Tag = "25";
            this.btnSair.Text = "0025";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAtualizar.Image = Properties.Resources.refresh_16x16;
            this.btnAtualizar.Location = new System.Drawing.Point(718, 39);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(75, 25);
            this.btnAtualizar.TabIndex = 10011;
            this.btnAtualizar.Tag = "2002273";
            this.btnAtualizar.Text = "AtualizarXX";
            this.btnAtualizar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // tmAtualizacaoAutomatica
            // 
            this.tmAtualizacaoAutomatica.Interval = 3000;
            this.tmAtualizacaoAutomatica.Tick += new System.EventHandler(this.tmAtualizacaoAutomatica_Tick);
            // 
            // frListagemPedidosDiagnostico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.grdPedidosDiagnostico);
            this.Controls.Add(this.btnNovoDiagnostico);
            this.Controls.Add(this.btnSair);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frListagemPedidosDiagnostico";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "2002256";
            this.Text = "Central de DiagnósticoXX";
            ((System.ComponentModel.ISupportInitialize)(this.grdPedidosDiagnostico)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

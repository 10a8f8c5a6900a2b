/*
 * A Windows Forms dialog that lists the stores returned by
 * LojaNegocio.RetornaListaSomenteLojas(true), showing each store's label-database version and
 * update date, read through that store's own connection string. It also lets a permitted user
 * request a label-database synchronization. The constructor builds the controls and then sets the
 * sync button's enabled state from the user's permission and the current system configuration. On
 * Load, captions are translated and the grid is filled. Clicking the button asks the configuration
 * layer to register the request and, on success, disables the button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;


namespace Alnolor.MGV7.Formularios.Base
{
    public class frLojasDetalheBcoEtiqueta : frBase
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgLojas;
        private Button btnOK;
        private DataGridViewTextBoxColumn clCodigo;
        private DataGridViewTextBoxColumn clLoja;
        private DataGridViewTextBoxColumn Versão;
        private DataGridViewTextBoxColumn DataAtualizacao;
        private Button btnSolicitarSincronizacaoEtiqueta;

        public frLojasDetalheBcoEtiqueta()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it sets Enabled on a button created
            // there; called earlier, the field would still be null.
            ControlaEnabledBotaoSincronizacao();
        }

        /// <summary>
        /// Neste formulario existe o botão de solicitação de sincronização do banco de etiquetas da loja. Apenas o usuário com permissão de solicitar
        /// a sincronização pode usar o botão; o estado é controlado pelo campo EstadoSincronizacaoBancoEtiqueta da configuração do sistema.
        /// Se esse campo possuir o valor de pendente, o botão fica desabilitado, caso contrario ele fica habilitado.
        /// </summary>
        private void ControlaEnabledBotaoSincronizacao()
        {
            if (FuncoesAcesso.TemPermisao(TipoAcessoEnum.SolicitaSincronizacaoBcoEtiqueta))
            {
                // The using block disposes the configuration object as soon as the pending state
                // has been read.
                using (ConfiguracaoSistemaNegocio nc = new ConfiguracaoSistemaNegocio(-1))
                {
                    nc.CarregaConfiguracaoAtual();
                    //só habilitamos o botão se o campo EstadoSincronizacaoBancoEtiqueta for diferente de pendente, ou seja, não ha sincronização pendente
                    btnSolicitarSincronizacaoEtiqueta.Enabled = !(nc.EstadoSincronizacaoBancoEtiqueta == EnumPedidoAtualizarBcoEtq.EstadoPendente);
                }
            }
            else
            {
                btnSolicitarSincronizacaoEtiqueta.Enabled = false;
            }
        }

        private void frLojasDetalheBcoEtiqueta_Load(object sender, EventArgs e)
        {
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Headers are set by index after RealizaTraducao, and the columns carry no Tag.
            // Indexes 0 to 3 follow the AddRange order in InitializeComponent (code, store,
            // version, date), so reordering columns there must be mirrored here.
            dgLojas.Columns[0].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117092);
            dgLojas.Columns[1].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117093);
            dgLojas.Columns[2].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117094);
            dgLojas.Columns[3].HeaderText = TraducaoAlnolor.ObtemInstancia().TraduzTag(117095);
            CarregaInformacaoGrid();
        }
        /// <summary>
        /// carrega as informações das lojas, nesse casso busca todas as lojas que não estejam desativadas.
        /// com essas lojas, percorre cada uma delas e busca a informação sobre o banco de etiquetas
        /// </summary>
        private void CarregaInformacaoGrid()
        {
            List<LojaTO> listaDeLojas = new List<LojaTO>();
            listaDeLojas = LojaNegocio.RetornaListaSomenteLojas(true);

            NumeroBcoEtqNegocio numeroBcoEtqNegocio = new NumeroBcoEtqNegocio();
            NumeroBcoEtqTO numeroBcoEtqTO = new NumeroBcoEtqTO();
            // Clearing first keeps rows from being duplicated if the grid is loaded again.
            dgLojas.Rows.Clear();
            foreach (LojaTO oLoja in listaDeLojas)
            {
                numeroBcoEtqTO = numeroBcoEtqNegocio.ObtemVersaoAtualBanco(oLoja.StringConexaoSenhaDesmascarada);
                // A store whose version lookup returns null gets no row, so the grid can hold
                // fewer rows than the store list.
                if (numeroBcoEtqTO != null)
                {
                    dgLojas.Rows.Add();
                    // Each cell is reached through Rows.Count - 1, the row just added. The code is
                    // converted to int and zero-padded, so "7" shows as "0007", while values above
                    // 9999 keep all their digits; a non-numeric code makes Convert.ToInt32 throw.
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[0].Value = string.Format("{0:0000}", Convert.ToInt32(oLoja.Codigo));
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[1].Value = oLoja.Nome;
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[2].Value = string.Format("{0:0000}", Convert.ToInt32(numeroBcoEtqTO.Versao));
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Cells[3].Value = numeroBcoEtqTO.DataAtualizacao.ToString();
                    // Keeps the store object on its row.
                    dgLojas.Rows[dgLojas.Rows.Count - 1].Tag = oLoja;
                }
            }
        }

        private void btnSolicitarSincronizacaoEtiqueta_Click(object sender, EventArgs e)
        {
            using (ConfiguracaoSistemaNegocio nc = new ConfiguracaoSistemaNegocio(-1))
            {
                // Only a true result shows the translated confirmation and disables the button; a
                // false result shows no message and leaves the button as it was.
                if (nc.RealizaSolicitacaoSincronizacaoBancoEtiquetas())
                {
                    MessageBox.Show(TraducaoAlnolor.ObtemInstancia().TraduzTag(2002396), TraducaoAlnolor.ObtemInstancia().TraduzTag(2002397), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnSolicitarSincronizacaoEtiqueta.Enabled = false;//desabilita o botão de solicitar sincronizacao.
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with four read-only columns in the order the Load handler indexes them,
        /// the OK button whose DialogResult closes the dialog, and the sync button wired to its
        /// Click handler. The Load handler is wired here as well.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle estiloCodigo = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frLojasDetalheBcoEtiqueta));
            this.dgLojas = new DataGridView();
            this.clCodigo = new DataGridViewTextBoxColumn();
            this.clLoja = new DataGridViewTextBoxColumn();
            this.Versão = new DataGridViewTextBoxColumn();
            this.DataAtualizacao = new DataGridViewTextBoxColumn();
            this.btnOK = new Button();
            this.btnSolicitarSincronizacaoEtiqueta = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgLojas
            // 
            this.dgLojas.AllowUserToAddRows = false;
            this.dgLojas.AllowUserToDeleteRows = false;
            this.dgLojas.AllowUserToResizeColumns = false;
            this.dgLojas.AllowUserToResizeRows = false;
            this.dgLojas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgLojas.Columns.AddRange(new DataGridViewColumn[] {
            this.clCodigo,
            this.clLoja,
            this.Versão,
            this.DataAtualizacao});
            this.dgLojas.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgLojas.Location = new System.Drawing.Point(12, 12);
            this.dgLojas.Name = "dgLojas";
            this.dgLojas.RowHeadersVisible = false;
            this.dgLojas.Size = new System.Drawing.Size(554, 261);
            this.dgLojas.TabIndex = 1;
            // 
            // clCodigo
            // 
            estiloCodigo.Format = "N0";
            this.clCodigo.DefaultCellStyle = estiloCodigo;
            this.clCodigo.FillWeight = 70F;
            this.clCodigo.HeaderText = "CódigoX";
            this.clCodigo.MaxInputLength = 4;
            this.clCodigo.Name = "clCodigo";
            this.clCodigo.ReadOnly = true;
            this.clCodigo.Width = 70;
            // 
            // clLoja
            // 
            this.clLoja.FillWeight = 240F;
            this.clLoja.HeaderText = "LojaX";
            this.clLoja.Name = "clLoja";
            this.clLoja.ReadOnly = true;
            this.clLoja.Width = 240;
            // 
            // Versão
            // 
            this.Versão.HeaderText = "VersãoX";
            this.Versão.Name = "Versão";
            this.Versão.ReadOnly = true;
            // 
            // DataAtualizacao
            // 
            this.DataAtualizacao.HeaderText = "Data de Atualização X";
            this.DataAtualizacao.Name = "DataAtualizacao";
            this.DataAtualizacao.ReadOnly = true;
            this.DataAtualizacao.Width = 140;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Image = Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(12, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Tag = "117091";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnSolicitarSincronizacaoEtiqueta
            // 
            this.btnSolicitarSincronizacaoEtiqueta.Image = Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.btnSolicitarSincronizacaoEtiqueta.Location = new System.Drawing.Point(341, 282);
            this.btnSolicitarSincronizacaoEtiqueta.Name = "btnSolicitarSincronizacaoEtiqueta";
            this.btnSolicitarSincronizacaoEtiqueta.Size = new System.Drawing.Size(225, 27);
            this.btnSolicitarSincronizacaoEtiqueta.TabIndex = 3;
            this.btnSolicitarSincronizacaoEtiqueta.Tag = "2002395";
            this.btnSolicitarSincronizacaoEtiqueta.Text = "Solicitar Sincronização de EtiquetasXX";
            this.btnSolicitarSincronizacaoEtiqueta.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSolicitarSincronizacaoEtiqueta.UseVisualStyleBackColor = true;
            this.btnSolicitarSincronizacaoEtiqueta.Click += new EventHandler(this.btnSolicitarSincronizacaoEtiqueta_Click);
            // 
            // frLojasDetalheBcoEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 321);
            this.Controls.Add(this.btnSolicitarSincronizacaoEtiqueta);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgLojas);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frLojasDetalheBcoEtiqueta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "117090";
            this.Text = "Detalhe Banco Etiqueta XX";
            this.Load += new EventHandler(this.frLojasDetalheBcoEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgLojas)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

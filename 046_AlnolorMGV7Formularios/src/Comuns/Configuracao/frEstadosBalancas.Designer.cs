namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frEstadosBalancas
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvEstadosBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn balanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstadoBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroCargaProg;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeroCargaBal;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.Label lbRodape;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescricaoTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn Codigo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvEstadosBalanca = new System.Windows.Forms.DataGridView();
            this.lbRodape = new System.Windows.Forms.Label();
            this.balanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstadoBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroCargaProg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeroCargaBal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescricaoTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstadosBalanca)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Controls.Add(this.lbRodape);
            this.pPrincipal.Size = new System.Drawing.Size(685, 369);
            this.pPrincipal.Controls.SetChildIndex(this.lbRodape, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pBotoes, 0);
            this.pPrincipal.Controls.SetChildIndex(this.pTraducao, 0);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(598, 0);
            this.pBotoes.Size = new System.Drawing.Size(87, 369);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(-567, 78);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(-567, 108);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(6, 6);
            this.btnFechar.Size = new System.Drawing.Size(75, 27);
            // 
            // pTraducao
            // 
            this.pTraducao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pTraducao.Controls.Add(this.dgvEstadosBalanca);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Top;
            this.pTraducao.Size = new System.Drawing.Size(598, 341);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 0);
            this.pSair.Size = new System.Drawing.Size(87, 369);
            // 
            // dgvEstadosBalanca
            // 
            this.dgvEstadosBalanca.AllowUserToAddRows = false;
            this.dgvEstadosBalanca.AllowUserToDeleteRows = false;
            this.dgvEstadosBalanca.AllowUserToResizeColumns = false;
            this.dgvEstadosBalanca.AllowUserToResizeRows = false;
            this.dgvEstadosBalanca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvEstadosBalanca.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEstadosBalanca.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvEstadosBalanca.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEstadosBalanca.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEstadosBalanca.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEstadosBalanca.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.balanca,
            this.EstadoBalanca,
            this.numeroCargaProg,
            this.numeroCargaBal,
            this.Status,
            this.DescricaoTO,
            this.Codigo});
            this.dgvEstadosBalanca.Location = new System.Drawing.Point(-4, -2);
            this.dgvEstadosBalanca.MultiSelect = false;
            this.dgvEstadosBalanca.Name = "dgvEstadosBalanca";
            this.dgvEstadosBalanca.ReadOnly = true;
            this.dgvEstadosBalanca.RowHeadersVisible = false;
            this.dgvEstadosBalanca.RowTemplate.ReadOnly = true;
            this.dgvEstadosBalanca.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvEstadosBalanca.ShowEditingIcon = false;
            this.dgvEstadosBalanca.Size = new System.Drawing.Size(600, 341);
            this.dgvEstadosBalanca.TabIndex = 0;
            this.dgvEstadosBalanca.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvEstadosBalanca_CellMouseDoubleClick);
            // 
            // lbRodape
            // 
            this.lbRodape.AutoSize = true;
            this.lbRodape.Location = new System.Drawing.Point(3, 348);
            this.lbRodape.Name = "lbRodape";
            this.lbRodape.Size = new System.Drawing.Size(381, 13);
            this.lbRodape.TabIndex = 2;
            this.lbRodape.Tag = "42001";
            this.lbRodape.Text = "Para consultar detalhes da balança dê um clique duplo no registro desejado.XX";
            // 
            // balanca
            // 
            this.balanca.DataPropertyName = "CodigoBalanca";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.balanca.DefaultCellStyle = dataGridViewCellStyle2;
            this.balanca.FillWeight = 55F;
            this.balanca.HeaderText = "Balanças";
            this.balanca.Name = "balanca";
            this.balanca.ReadOnly = true;
            // 
            // EstadoBalanca
            // 
            this.EstadoBalanca.DataPropertyName = "EstadoBalanca";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.EstadoBalanca.DefaultCellStyle = dataGridViewCellStyle3;
            this.EstadoBalanca.HeaderText = "Estado da Balança";
            this.EstadoBalanca.Name = "EstadoBalanca";
            this.EstadoBalanca.ReadOnly = true;
            // 
            // numeroCargaProg
            // 
            this.numeroCargaProg.DataPropertyName = "NCargaPrograma";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.numeroCargaProg.DefaultCellStyle = dataGridViewCellStyle4;
            this.numeroCargaProg.HeaderText = "Número de carga do programa";
            this.numeroCargaProg.Name = "numeroCargaProg";
            this.numeroCargaProg.ReadOnly = true;
            // 
            // numeroCargaBal
            // 
            this.numeroCargaBal.DataPropertyName = "NCargaBalanca";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.numeroCargaBal.DefaultCellStyle = dataGridViewCellStyle5;
            this.numeroCargaBal.HeaderText = "Número de carga da balança";
            this.numeroCargaBal.Name = "numeroCargaBal";
            this.numeroCargaBal.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Status.DefaultCellStyle = dataGridViewCellStyle6;
            this.Status.FillWeight = 145F;
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // DescricaoTO
            // 
            this.DescricaoTO.DataPropertyName = "DescricaoTO";
            this.DescricaoTO.HeaderText = "DescricaoTO";
            this.DescricaoTO.Name = "DescricaoTO";
            this.DescricaoTO.ReadOnly = true;
            this.DescricaoTO.Visible = false;
            // 
            // Codigo
            // 
            this.Codigo.DataPropertyName = "Codigo";
            this.Codigo.HeaderText = "Codigo";
            this.Codigo.Name = "Codigo";
            this.Codigo.ReadOnly = true;
            this.Codigo.Visible = false;
            // 
            // frEstadosBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 369);
            this.Name = "frEstadosBalancas";
            this.Tag = "42002";
            this.Text = "Estados das BalançasXX";
            this.Load += new System.EventHandler(this.frEstadosBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pPrincipal.PerformLayout();
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEstadosBalanca)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

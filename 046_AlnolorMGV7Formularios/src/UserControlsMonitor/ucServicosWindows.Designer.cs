namespace Alnolor.MGV7.Formularios.UserControlsMonitor
{
    partial class ucServicosWindows
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new Alnolor.Componentes.RecursosEmBranco(typeof(ucServicosWindows));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pComunicacaoEmExecucaoMonitor = new System.Windows.Forms.Panel();
            this.lblServicosMGV = new System.Windows.Forms.Label();
            this.dgvServicos = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.clServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTarefa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEstacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSituacao = new System.Windows.Forms.DataGridViewImageColumn();
            this.pComunicacaoEmExecucaoMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicos)).BeginInit();
            this.SuspendLayout();
            // 
            // pComunicacaoEmExecucaoMonitor
            // 
            this.pComunicacaoEmExecucaoMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pComunicacaoEmExecucaoMonitor.BackgroundImage")));
            this.pComunicacaoEmExecucaoMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pComunicacaoEmExecucaoMonitor.Controls.Add(this.lblServicosMGV);
            this.pComunicacaoEmExecucaoMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pComunicacaoEmExecucaoMonitor.Location = new System.Drawing.Point(0, 0);
            this.pComunicacaoEmExecucaoMonitor.Name = "pComunicacaoEmExecucaoMonitor";
            this.pComunicacaoEmExecucaoMonitor.Size = new System.Drawing.Size(685, 40);
            this.pComunicacaoEmExecucaoMonitor.TabIndex = 33;
            // 
            // lblServicosMGV
            // 
            this.lblServicosMGV.BackColor = System.Drawing.Color.Transparent;
            this.lblServicosMGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblServicosMGV.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServicosMGV.ForeColor = System.Drawing.Color.White;
            this.lblServicosMGV.Location = new System.Drawing.Point(0, 0);
            this.lblServicosMGV.Name = "lblServicosMGV";
            this.lblServicosMGV.Size = new System.Drawing.Size(685, 40);
            this.lblServicosMGV.TabIndex = 0;
            this.lblServicosMGV.Tag = "120008";
            this.lblServicosMGV.Text = "Serviços do MGV 7XX";
            this.lblServicosMGV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvServicos
            // 
            this.dgvServicos.AllowUserToAddRows = false;
            this.dgvServicos.AllowUserToDeleteRows = false;
            this.dgvServicos.AllowUserToResizeRows = false;
            this.dgvServicos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvServicos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvServicos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvServicos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvServicos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvServicos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clServico,
            this.clTarefa,
            this.clEstacao,
            this.clData,
            this.clSituacao});
            this.dgvServicos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvServicos.Location = new System.Drawing.Point(0, 40);
            this.dgvServicos.MinimumSize = new System.Drawing.Size(200, 86);
            this.dgvServicos.MultiSelect = false;
            this.dgvServicos.Name = "dgvServicos";
            this.dgvServicos.ReadOnly = true;
            this.dgvServicos.RowHeadersVisible = false;
            this.dgvServicos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvServicos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvServicos.Size = new System.Drawing.Size(685, 129);
            this.dgvServicos.TabIndex = 34;
            this.dgvServicos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvServicos_CellFormatting);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewImageColumn1.DataPropertyName = "SituacaoServico";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewImageColumn1.HeaderText = "SituacaoXX";
            this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn1.MinimumWidth = 150;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn1.Width = 150;
            // 
            // clServico
            // 
            this.clServico.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clServico.DataPropertyName = "NomeServico";
            this.clServico.HeaderText = "ServiçoXX";
            this.clServico.MinimumWidth = 65;
            this.clServico.Name = "clServico";
            this.clServico.ReadOnly = true;
            this.clServico.Width = 82;
            // 
            // clTarefa
            // 
            this.clTarefa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clTarefa.DataPropertyName = "Tarefa";
            this.clTarefa.HeaderText = "TarefaXX";
            this.clTarefa.Name = "clTarefa";
            this.clTarefa.ReadOnly = true;
            this.clTarefa.Width = 77;
            // 
            // clEstacao
            // 
            this.clEstacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clEstacao.DataPropertyName = "Estacao";
            this.clEstacao.HeaderText = "Estação";
            this.clEstacao.MinimumWidth = 100;
            this.clEstacao.Name = "clEstacao";
            this.clEstacao.ReadOnly = true;
            // 
            // clData
            // 
            this.clData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clData.DataPropertyName = "DataUltimaAtualizacao";
            this.clData.HeaderText = "Última atualizaçãoX";
            this.clData.MinimumWidth = 100;
            this.clData.Name = "clData";
            this.clData.ReadOnly = true;
            this.clData.Width = 125;
            // 
            // clSituacao
            // 
            this.clSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.clSituacao.DefaultCellStyle = dataGridViewCellStyle2;
            this.clSituacao.HeaderText = "SituacaoXX";
            this.clSituacao.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.clSituacao.MinimumWidth = 50;
            this.clSituacao.Name = "clSituacao";
            this.clSituacao.ReadOnly = true;
            this.clSituacao.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clSituacao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ucServicosWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvServicos);
            this.Controls.Add(this.pComunicacaoEmExecucaoMonitor);
            this.Name = "ucServicosWindows";
            this.Size = new System.Drawing.Size(685, 169);
            this.pComunicacaoEmExecucaoMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServicos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pComunicacaoEmExecucaoMonitor;
        private System.Windows.Forms.Label lblServicosMGV;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridView dgvServicos;
        private System.Windows.Forms.DataGridViewTextBoxColumn clServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTarefa;
        private System.Windows.Forms.DataGridViewTextBoxColumn clEstacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clData;
        private System.Windows.Forms.DataGridViewImageColumn clSituacao;
    }
}

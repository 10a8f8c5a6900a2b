namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class ucImportacao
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucImportacao));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvProgresso = new System.Windows.Forms.DataGridView();
            this.colLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAtividade = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProgressoParcial = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.colProgressoTotal = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn1 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn2 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProgresso
            // 
            this.dgvProgresso.AllowUserToAddRows = false;
            this.dgvProgresso.AllowUserToDeleteRows = false;
            this.dgvProgresso.AllowUserToResizeRows = false;
            this.dgvProgresso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProgresso.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProgresso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProgresso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgresso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLoja,
            this.colAtividade,
            this.colProgressoParcial,
            this.colProgressoTotal});
            this.dgvProgresso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgresso.Location = new System.Drawing.Point(0, 0);
            this.dgvProgresso.MinimumSize = new System.Drawing.Size(520, 86);
            this.dgvProgresso.MultiSelect = false;
            this.dgvProgresso.Name = "dgvProgresso";
            this.dgvProgresso.ReadOnly = true;
            this.dgvProgresso.RowHeadersVisible = false;
            this.dgvProgresso.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            this.dgvProgresso.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvProgresso.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.dgvProgresso.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgvProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProgresso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgresso.Size = new System.Drawing.Size(780, 185);
            this.dgvProgresso.TabIndex = 2;
            // 
            // colLoja
            // 
            this.colLoja.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colLoja.DataPropertyName = "Loja";
            this.colLoja.HeaderText = "LojaXX";
            this.colLoja.MinimumWidth = 100;
            this.colLoja.Name = "colLoja";
            this.colLoja.ReadOnly = true;
            // 
            // colAtividade
            // 
            this.colAtividade.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAtividade.DataPropertyName = "Atividade";
            this.colAtividade.HeaderText = "AtividadeXX";
            this.colAtividade.MinimumWidth = 200;
            this.colAtividade.Name = "colAtividade";
            this.colAtividade.ReadOnly = true;
            this.colAtividade.Width = 200;
            // 
            // colProgressoParcial
            // 
            this.colProgressoParcial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProgressoParcial.DataPropertyName = "ProgressoParcial";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.colProgressoParcial.DefaultCellStyle = dataGridViewCellStyle1;
            this.colProgressoParcial.HeaderText = "Progresso ParcialXX";
            this.colProgressoParcial.MinimumWidth = 120;
            this.colProgressoParcial.Name = "colProgressoParcial";
            this.colProgressoParcial.ReadOnly = true;
            // 
            // colProgressoTotal
            // 
            this.colProgressoTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProgressoTotal.DataPropertyName = "ProgressoTotal";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.colProgressoTotal.DefaultCellStyle = dataGridViewCellStyle2;
            this.colProgressoTotal.HeaderText = "Progresso TotalXX";
            this.colProgressoTotal.MinimumWidth = 120;
            this.colProgressoTotal.Name = "colProgressoTotal";
            this.colProgressoTotal.ReadOnly = true;
            this.colProgressoTotal.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewProgressColumn1.DataPropertyName = "ProgressoParcial";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewProgressColumn1.HeaderText = "Progresso ParcialXX";
            this.dataGridViewProgressColumn1.MinimumWidth = 100;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            // 
            // dataGridViewProgressColumn2
            // 
            this.dataGridViewProgressColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewProgressColumn2.DataPropertyName = "ProgressoTotal";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle4.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewProgressColumn2.HeaderText = "Progresso TotalXX";
            this.dataGridViewProgressColumn2.MinimumWidth = 100;
            this.dataGridViewProgressColumn2.Name = "dataGridViewProgressColumn2";
            this.dataGridViewProgressColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ucImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvProgresso);
            this.Name = "ucImportacao";
            this.Size = new System.Drawing.Size(780, 185);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProgresso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoja;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAtividade;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn colProgressoParcial;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn colProgressoTotal;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn2;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.VisualizadorBalancas
{
    partial class UCVizualizadorBalancas
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tmAtualiza = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvProgresso = new System.Windows.Forms.DataGridView();
            this.colNumBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnderecoIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumCarga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConectado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).BeginInit();
            this.SuspendLayout();
            // 
            // tmAtualiza
            // 
            this.tmAtualiza.Tick += new System.EventHandler(this.tmAtualiza_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(720, 335);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvProgresso);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(712, 309);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "115602";
            this.tabPage1.Text = "Balanças Prix 4 e Prix 5 XX";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvProgresso
            // 
            this.dgvProgresso.AllowUserToAddRows = false;
            this.dgvProgresso.AllowUserToDeleteRows = false;
            this.dgvProgresso.AllowUserToResizeRows = false;
            this.dgvProgresso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProgresso.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvProgresso.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvProgresso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProgresso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgresso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumBalanca,
            this.colEnderecoIP,
            this.colNumCarga,
            this.colEstado,
            this.colConectado});
            this.dgvProgresso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgresso.Location = new System.Drawing.Point(3, 3);
            this.dgvProgresso.MinimumSize = new System.Drawing.Size(520, 86);
            this.dgvProgresso.MultiSelect = false;
            this.dgvProgresso.Name = "dgvProgresso";
            this.dgvProgresso.ReadOnly = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProgresso.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProgresso.RowHeadersVisible = false;
            this.dgvProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProgresso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgresso.Size = new System.Drawing.Size(706, 303);
            this.dgvProgresso.TabIndex = 2;
            // 
            // colNumBalanca
            // 
            this.colNumBalanca.DataPropertyName = "NumeroBalanca";
            this.colNumBalanca.FillWeight = 50F;
            this.colNumBalanca.HeaderText = "Balança";
            this.colNumBalanca.MinimumWidth = 60;
            this.colNumBalanca.Name = "colNumBalanca";
            this.colNumBalanca.ReadOnly = true;
            // 
            // colEnderecoIP
            // 
            this.colEnderecoIP.DataPropertyName = "IP";
            this.colEnderecoIP.FillWeight = 90F;
            this.colEnderecoIP.HeaderText = "Endereço IP";
            this.colEnderecoIP.MinimumWidth = 90;
            this.colEnderecoIP.Name = "colEnderecoIP";
            this.colEnderecoIP.ReadOnly = true;
            // 
            // colNumCarga
            // 
            this.colNumCarga.DataPropertyName = "NumeroCarga";
            this.colNumCarga.FillWeight = 70F;
            this.colNumCarga.HeaderText = "Número de Carga";
            this.colNumCarga.MinimumWidth = 115;
            this.colNumCarga.Name = "colNumCarga";
            this.colNumCarga.ReadOnly = true;
            // 
            // colEstado
            // 
            this.colEstado.DataPropertyName = "Estado";
            this.colEstado.HeaderText = "Estado";
            this.colEstado.MinimumWidth = 150;
            this.colEstado.Name = "colEstado";
            this.colEstado.ReadOnly = true;
            // 
            // colConectado
            // 
            this.colConectado.DataPropertyName = "DataUltimaCxGW";
            this.colConectado.HeaderText = "Conectado ao Gerenciados WebXX";
            this.colConectado.Name = "colConectado";
            this.colConectado.ReadOnly = true;
            // 
            // UCVizualizadorBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "UCVizualizadorBalancas";
            this.Size = new System.Drawing.Size(720, 335);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer tmAtualiza;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgvProgresso;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnderecoIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumCarga;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConectado;
    }
}

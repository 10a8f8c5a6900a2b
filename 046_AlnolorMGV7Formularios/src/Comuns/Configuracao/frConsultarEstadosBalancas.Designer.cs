namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frConsultarEstadosBalancas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dgvProgresso = new System.Windows.Forms.DataGridView();
            this.dgcBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTentativas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcProgresso = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dgvProgressColumn10 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.btnSair = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProgresso
            // 
            this.dgvProgresso.AllowUserToAddRows = false;
            this.dgvProgresso.AllowUserToDeleteRows = false;
            this.dgvProgresso.AllowUserToResizeRows = false;
            this.dgvProgresso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProgresso.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvProgresso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProgresso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgresso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcBalanca,
            this.dgcTentativas,
            this.dgcStatus,
            this.dgcProgresso});
            this.dgvProgresso.Location = new System.Drawing.Point(3, 4);
            this.dgvProgresso.MinimumSize = new System.Drawing.Size(520, 86);
            this.dgvProgresso.MultiSelect = false;
            this.dgvProgresso.Name = "dgvProgresso";
            this.dgvProgresso.ReadOnly = true;
            this.dgvProgresso.RowHeadersVisible = false;
            this.dgvProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProgresso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgresso.Size = new System.Drawing.Size(520, 158);
            this.dgvProgresso.TabIndex = 0;
            // 
            // dgcBalanca
            // 
            this.dgcBalanca.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgcBalanca.DataPropertyName = "Balança";
            this.dgcBalanca.HeaderText = "BalançaXX";
            this.dgcBalanca.MinimumWidth = 60;
            this.dgcBalanca.Name = "dgcBalanca";
            this.dgcBalanca.ReadOnly = true;
            // 
            // dgcTentativas
            // 
            this.dgcTentativas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgcTentativas.DataPropertyName = "Tentativas";
            this.dgcTentativas.HeaderText = "TentativasXX";
            this.dgcTentativas.MinimumWidth = 60;
            this.dgcTentativas.Name = "dgcTentativas";
            this.dgcTentativas.ReadOnly = true;
            this.dgcTentativas.Width = 61;
            // 
            // dgcStatus
            // 
            this.dgcStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgcStatus.DataPropertyName = "Status";
            this.dgcStatus.HeaderText = "StatusXX";
            this.dgcStatus.MinimumWidth = 140;
            this.dgcStatus.Name = "dgcStatus";
            this.dgcStatus.ReadOnly = true;
            this.dgcStatus.Width = 140;
            // 
            // dgcProgresso
            // 
            this.dgcProgresso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dgcProgresso.DataPropertyName = "Progresso";
            this.dgcProgresso.HeaderText = "ProgressoXX";
            this.dgcProgresso.MinimumWidth = 200;
            this.dgcProgresso.Name = "dgcProgresso";
            this.dgcProgresso.ReadOnly = true;
            this.dgcProgresso.Width = 200;
            // 
            // dgvProgressColumn10
            // 
            this.dgvProgressColumn10.DataPropertyName = "Progresso";
            this.dgvProgressColumn10.HeaderText = "Progresso";
            this.dgvProgressColumn10.MinimumWidth = 200;
            this.dgvProgressColumn10.Name = "dgvProgressColumn10";
            this.dgvProgressColumn10.Width = 201;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(535, 137);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 5;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // frConsultarEstadosBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 167);
            this.ControlBox = false;
            this.Controls.Add(this.btnSair);
            this.Controls.Add(this.dgvProgresso);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frConsultarEstadosBalancas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "18116";
            this.Text = "Consultar Estados das BalançasXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frConsultarEstadosBalancas_FormClosing);
            this.Load += new System.EventHandler(this.frConsultarEstadosBalancas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProgresso;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dgvProgressColumn10;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcTentativas;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgcStatus;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dgcProgresso;
    }
}

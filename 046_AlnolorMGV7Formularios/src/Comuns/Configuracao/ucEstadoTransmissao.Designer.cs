namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class ucEstadoTransmissao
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucEstadoTransmissao));
            this.dgvProgresso = new System.Windows.Forms.DataGridView();
            this.clBalanca = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTentativas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clProgresso = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.timerMonitoramento = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewProgressColumn1 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.pComunicacoesPendentesMonitor = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pComunicacaoEmExecucaoMonitor = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pComunicacoesPendentesTela = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.pComunicacaoEmExecucaoTela = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvSolicitacoes = new System.Windows.Forms.DataGridView();
            this.clSolicitacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSituacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCancelaCarga = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colBalancas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).BeginInit();
            this.pComunicacoesPendentesMonitor.SuspendLayout();
            this.pComunicacaoEmExecucaoMonitor.SuspendLayout();
            this.pComunicacoesPendentesTela.SuspendLayout();
            this.pComunicacaoEmExecucaoTela.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProgresso
            // 
            this.dgvProgresso.AllowUserToAddRows = false;
            this.dgvProgresso.AllowUserToDeleteRows = false;
            this.dgvProgresso.AllowUserToResizeRows = false;
            this.dgvProgresso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvProgresso.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvProgresso.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvProgresso.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProgresso.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBalanca,
            this.clTentativas,
            this.clStatus,
            this.clProgresso});
            this.dgvProgresso.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProgresso.Location = new System.Drawing.Point(0, 208);
            this.dgvProgresso.MinimumSize = new System.Drawing.Size(520, 86);
            this.dgvProgresso.MultiSelect = false;
            this.dgvProgresso.Name = "dgvProgresso";
            this.dgvProgresso.ReadOnly = true;
            this.dgvProgresso.RowHeadersVisible = false;
            this.dgvProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvProgresso.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProgresso.Size = new System.Drawing.Size(829, 243);
            this.dgvProgresso.TabIndex = 1;
            // 
            // clBalanca
            // 
            this.clBalanca.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clBalanca.DataPropertyName = "Balanca";
            this.clBalanca.HeaderText = "BalançaXX";
            this.clBalanca.MinimumWidth = 110;
            this.clBalanca.Name = "clBalanca";
            this.clBalanca.ReadOnly = true;
            this.clBalanca.Width = 110;
            // 
            // clTentativas
            // 
            this.clTentativas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clTentativas.DataPropertyName = "Tentativas";
            this.clTentativas.HeaderText = "TentativasXX";
            this.clTentativas.MinimumWidth = 61;
            this.clTentativas.Name = "clTentativas";
            this.clTentativas.ReadOnly = true;
            this.clTentativas.Width = 61;
            // 
            // clStatus
            // 
            this.clStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clStatus.DataPropertyName = "EstadoDaComunicacao";
            this.clStatus.HeaderText = "StatusXX";
            this.clStatus.MinimumWidth = 160;
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            this.clStatus.Width = 160;
            // 
            // clProgresso
            // 
            this.clProgresso.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clProgresso.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.clProgresso.DefaultCellStyle = dataGridViewCellStyle1;
            this.clProgresso.HeaderText = "ProgressoXX";
            this.clProgresso.MinimumWidth = 100;
            this.clProgresso.Name = "clProgresso";
            this.clProgresso.ReadOnly = true;
            // 
            // timerMonitoramento
            // 
            this.timerMonitoramento.Interval = 1500;
            this.timerMonitoramento.Tick += new System.EventHandler(this.timerMonitoramento_Tick);
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn1.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewProgressColumn1.HeaderText = "Progresso";
            this.dataGridViewProgressColumn1.MinimumWidth = 200;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.Width = 200;
            // 
            // pComunicacoesPendentesMonitor
            // 
            this.pComunicacoesPendentesMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pComunicacoesPendentesMonitor.BackgroundImage")));
            this.pComunicacoesPendentesMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pComunicacoesPendentesMonitor.Controls.Add(this.label1);
            this.pComunicacoesPendentesMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pComunicacoesPendentesMonitor.Location = new System.Drawing.Point(0, 21);
            this.pComunicacoesPendentesMonitor.Name = "pComunicacoesPendentesMonitor";
            this.pComunicacoesPendentesMonitor.Size = new System.Drawing.Size(829, 40);
            this.pComunicacoesPendentesMonitor.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(829, 40);
            this.label1.TabIndex = 0;
            this.label1.Tag = "120005";
            this.label1.Text = "Comunicações pendentesXX";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pComunicacaoEmExecucaoMonitor
            // 
            this.pComunicacaoEmExecucaoMonitor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pComunicacaoEmExecucaoMonitor.BackgroundImage")));
            this.pComunicacaoEmExecucaoMonitor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pComunicacaoEmExecucaoMonitor.Controls.Add(this.label2);
            this.pComunicacaoEmExecucaoMonitor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pComunicacaoEmExecucaoMonitor.Location = new System.Drawing.Point(0, 147);
            this.pComunicacaoEmExecucaoMonitor.Name = "pComunicacaoEmExecucaoMonitor";
            this.pComunicacaoEmExecucaoMonitor.Size = new System.Drawing.Size(829, 40);
            this.pComunicacaoEmExecucaoMonitor.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(829, 40);
            this.label2.TabIndex = 0;
            this.label2.Tag = "120006";
            this.label2.Text = "Comunicação em execuçãoXX";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pComunicacoesPendentesTela
            // 
            this.pComunicacoesPendentesTela.Controls.Add(this.label3);
            this.pComunicacoesPendentesTela.Dock = System.Windows.Forms.DockStyle.Top;
            this.pComunicacoesPendentesTela.Location = new System.Drawing.Point(0, 0);
            this.pComunicacoesPendentesTela.Name = "pComunicacoesPendentesTela";
            this.pComunicacoesPendentesTela.Size = new System.Drawing.Size(829, 21);
            this.pComunicacoesPendentesTela.TabIndex = 30;
            this.pComunicacoesPendentesTela.Visible = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(829, 21);
            this.label3.TabIndex = 0;
            this.label3.Tag = "120005";
            this.label3.Text = "Comunicações pendentesXX";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pComunicacaoEmExecucaoTela
            // 
            this.pComunicacaoEmExecucaoTela.Controls.Add(this.label4);
            this.pComunicacaoEmExecucaoTela.Dock = System.Windows.Forms.DockStyle.Top;
            this.pComunicacaoEmExecucaoTela.Location = new System.Drawing.Point(0, 187);
            this.pComunicacaoEmExecucaoTela.Name = "pComunicacaoEmExecucaoTela";
            this.pComunicacaoEmExecucaoTela.Size = new System.Drawing.Size(829, 21);
            this.pComunicacaoEmExecucaoTela.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(829, 21);
            this.label4.TabIndex = 0;
            this.label4.Tag = "120006";
            this.label4.Text = "Comunicação em execuçãoXX";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvSolicitacoes
            // 
            this.dgvSolicitacoes.AllowUserToAddRows = false;
            this.dgvSolicitacoes.AllowUserToDeleteRows = false;
            this.dgvSolicitacoes.AllowUserToResizeRows = false;
            this.dgvSolicitacoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvSolicitacoes.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSolicitacoes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSolicitacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSolicitacoes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSolicitacao,
            this.clTipo,
            this.clData,
            this.clSituacao,
            this.colCancelaCarga,
            this.colBalancas});
            this.dgvSolicitacoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSolicitacoes.Location = new System.Drawing.Point(0, 61);
            this.dgvSolicitacoes.MinimumSize = new System.Drawing.Size(200, 86);
            this.dgvSolicitacoes.MultiSelect = false;
            this.dgvSolicitacoes.Name = "dgvSolicitacoes";
            this.dgvSolicitacoes.ReadOnly = true;
            this.dgvSolicitacoes.RowHeadersVisible = false;
            this.dgvSolicitacoes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSolicitacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSolicitacoes.Size = new System.Drawing.Size(829, 86);
            this.dgvSolicitacoes.TabIndex = 32;
            this.dgvSolicitacoes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSolicitacoes_CellClick_1);
            // 
            // clSolicitacao
            // 
            this.clSolicitacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSolicitacao.DataPropertyName = "Numero";
            this.clSolicitacao.HeaderText = "SolicitaçãoXX";
            this.clSolicitacao.MinimumWidth = 65;
            this.clSolicitacao.Name = "clSolicitacao";
            this.clSolicitacao.ReadOnly = true;
            this.clSolicitacao.Width = 65;
            // 
            // clTipo
            // 
            this.clTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clTipo.DataPropertyName = "Tipo";
            this.clTipo.HeaderText = "TipoXX";
            this.clTipo.MinimumWidth = 150;
            this.clTipo.Name = "clTipo";
            this.clTipo.ReadOnly = true;
            // 
            // clData
            // 
            this.clData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clData.DataPropertyName = "Data";
            this.clData.HeaderText = "DataXX";
            this.clData.MinimumWidth = 120;
            this.clData.Name = "clData";
            this.clData.ReadOnly = true;
            this.clData.Width = 120;
            // 
            // clSituacao
            // 
            this.clSituacao.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSituacao.DataPropertyName = "Situacao";
            this.clSituacao.HeaderText = "SituacaoXX";
            this.clSituacao.MinimumWidth = 150;
            this.clSituacao.Name = "clSituacao";
            this.clSituacao.ReadOnly = true;
            this.clSituacao.Width = 150;
            // 
            // colCancelaCarga
            // 
            this.colCancelaCarga.DataPropertyName = "CancelarCarga";
            this.colCancelaCarga.HeaderText = "Cancelar CargaXX";
            this.colCancelaCarga.MinimumWidth = 100;
            this.colCancelaCarga.Name = "colCancelaCarga";
            this.colCancelaCarga.ReadOnly = true;
            this.colCancelaCarga.Text = "Cancelar CargaXX";
            // 
            // colBalancas
            // 
            this.colBalancas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colBalancas.DataPropertyName = "Balancas";
            this.colBalancas.HeaderText = "BalançasXX";
            this.colBalancas.MinimumWidth = 200;
            this.colBalancas.Name = "colBalancas";
            this.colBalancas.ReadOnly = true;
            this.colBalancas.Width = 200;
            // 
            // ucEstadoTransmissao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvProgresso);
            this.Controls.Add(this.pComunicacaoEmExecucaoTela);
            this.Controls.Add(this.pComunicacaoEmExecucaoMonitor);
            this.Controls.Add(this.dgvSolicitacoes);
            this.Controls.Add(this.pComunicacoesPendentesMonitor);
            this.Controls.Add(this.pComunicacoesPendentesTela);
            this.Name = "ucEstadoTransmissao";
            this.Size = new System.Drawing.Size(829, 451);
            this.Load += new System.EventHandler(this.ucEstadoTransmissao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgresso)).EndInit();
            this.pComunicacoesPendentesMonitor.ResumeLayout(false);
            this.pComunicacaoEmExecucaoMonitor.ResumeLayout(false);
            this.pComunicacoesPendentesTela.ResumeLayout(false);
            this.pComunicacaoEmExecucaoTela.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSolicitacoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerMonitoramento;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn dataGridViewProgressColumn1;
        public System.Windows.Forms.DataGridView dgvProgresso;
        private System.Windows.Forms.Panel pComunicacoesPendentesMonitor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pComunicacaoEmExecucaoMonitor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pComunicacoesPendentesTela;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pComunicacaoEmExecucaoTela;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.DataGridView dgvSolicitacoes;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBalanca;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTentativas;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn clProgresso;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSolicitacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn clData;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSituacao;
        private System.Windows.Forms.DataGridViewButtonColumn colCancelaCarga;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalancas;
    }
}

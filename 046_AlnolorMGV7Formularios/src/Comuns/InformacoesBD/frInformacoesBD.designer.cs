namespace Alnolor.MGV7.Formularios.Comuns.InformacoesBD
{
	partial class frInformacoesBD
	{
		/// <summary>
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">verdadeiro se for necessário descartar os recursos gerenciados; caso contrário, falso.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Form Designer

		/// <summary>
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridLojas = new System.Windows.Forms.DataGridView();
            this.clLoja = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clArquivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoArqLog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoArqDados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clUsado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridTables = new System.Windows.Forms.DataGridView();
            this.clTabela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTamanhoMB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clQtdeRegistros = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSair = new System.Windows.Forms.Button();
            this.btnCarregaInfoSoftwareAutomatico = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLojas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.gridLojas);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(723, 151);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Tag = "115704";
            groupBox1.Text = "Clique na loja para ver informaçõesXX";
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
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(751, 585);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 4;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // btnCarregaInfoSoftwareAutomatico
            // 
            this.btnCarregaInfoSoftwareAutomatico.Location = new System.Drawing.Point(739, 12);
            this.btnCarregaInfoSoftwareAutomatico.Name = "btnCarregaInfoSoftwareAutomatico";
            this.btnCarregaInfoSoftwareAutomatico.Size = new System.Drawing.Size(81, 122);
            this.btnCarregaInfoSoftwareAutomatico.TabIndex = 6;
            this.btnCarregaInfoSoftwareAutomatico.Tag = "2002383";
            this.btnCarregaInfoSoftwareAutomatico.Text = "Visualizar informações do mecanismo de atualização automática";
            this.btnCarregaInfoSoftwareAutomatico.UseVisualStyleBackColor = true;
            this.btnCarregaInfoSoftwareAutomatico.Click += new System.EventHandler(this.btnCarregaInfoSoftwareAutomatico_Click);
            // 
            // frInformacoesBD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 622);
            this.Controls.Add(this.btnCarregaInfoSoftwareAutomatico);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSair);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frInformacoesBD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115700";
            this.Text = "Informações sobre os bancos de dadosXX";
            this.Load += new System.EventHandler(this.frInformacoesBD_Load);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLojas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView gridLojas;
		private System.Windows.Forms.DataGridViewTextBoxColumn clLoja;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTabela;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTamanhoArqLog;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTamanhoArqDados;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTamanhoMB;
		private System.Windows.Forms.DataGridViewTextBoxColumn clTamTotal;
		private System.Windows.Forms.DataGridViewTextBoxColumn clQtdeRegistros;
		private System.Windows.Forms.Button btnSair;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridViewTextBoxColumn clArquivo;
		private System.Windows.Forms.DataGridViewTextBoxColumn clUsado;
	}
}

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
	partial class ucConsultaDadosGerenciais_TransCanceladas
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
			System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(ucConsultaDadosGerenciais_TransCanceladas));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.FdtTab6PeriodoInicio = new System.Windows.Forms.DateTimePicker();
			this.FdtTab6PeriodoFim = new System.Windows.Forms.DateTimePicker();
			this.rbTab6PeriodoIntervalo = new System.Windows.Forms.RadioButton();
			this.rbTab6PeriodoTodosDias = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnSelecionarOperadores = new System.Windows.Forms.Button();
			this.ckTodosOperadores = new System.Windows.Forms.CheckBox();
			this.gbTotaisPag6 = new System.Windows.Forms.GroupBox();
			this.btnLimpBDTab6 = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnLimpPesqTab6 = new System.Windows.Forms.Button();
			this.lblVendasTotais = new System.Windows.Forms.Label();
			this.lblPesoTotal = new System.Windows.Forms.Label();
			this.lblQtdeTotal = new System.Windows.Forms.Label();
			this.lblTransacoesTotais = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.pGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.gbTotaisPag6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.pGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(899, 93);
			this.panel1.TabIndex = 9;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.FdtTab6PeriodoInicio);
			this.groupBox2.Controls.Add(this.FdtTab6PeriodoFim);
			this.groupBox2.Controls.Add(this.rbTab6PeriodoIntervalo);
			this.groupBox2.Controls.Add(this.rbTab6PeriodoTodosDias);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(337, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(268, 84);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "114043";
			this.groupBox2.Text = "PeríodoXX";
			// 
			// FdtTab6PeriodoInicio
			// 
			this.FdtTab6PeriodoInicio.CausesValidation = false;
			this.FdtTab6PeriodoInicio.Enabled = false;
			this.FdtTab6PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.FdtTab6PeriodoInicio.Location = new System.Drawing.Point(41, 57);
			this.FdtTab6PeriodoInicio.Name = "FdtTab6PeriodoInicio";
			this.FdtTab6PeriodoInicio.Size = new System.Drawing.Size(87, 20);
			this.FdtTab6PeriodoInicio.TabIndex = 11;
			this.FdtTab6PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
			// 
			// FdtTab6PeriodoFim
			// 
			this.FdtTab6PeriodoFim.Enabled = false;
			this.FdtTab6PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.FdtTab6PeriodoFim.Location = new System.Drawing.Point(160, 57);
			this.FdtTab6PeriodoFim.Name = "FdtTab6PeriodoFim";
			this.FdtTab6PeriodoFim.Size = new System.Drawing.Size(87, 20);
			this.FdtTab6PeriodoFim.TabIndex = 12;
			this.FdtTab6PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
			// 
			// rbTab6PeriodoIntervalo
			// 
			this.rbTab6PeriodoIntervalo.AutoSize = true;
			this.rbTab6PeriodoIntervalo.Location = new System.Drawing.Point(41, 35);
			this.rbTab6PeriodoIntervalo.Name = "rbTab6PeriodoIntervalo";
			this.rbTab6PeriodoIntervalo.Size = new System.Drawing.Size(130, 17);
			this.rbTab6PeriodoIntervalo.TabIndex = 10;
			this.rbTab6PeriodoIntervalo.Tag = "114045";
			this.rbTab6PeriodoIntervalo.Text = "Invervalo de datas:XX";
			this.rbTab6PeriodoIntervalo.UseVisualStyleBackColor = true;
			this.rbTab6PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab6PeriodoTodosDias_CheckedChanged);
			// 
			// rbTab6PeriodoTodosDias
			// 
			this.rbTab6PeriodoTodosDias.AutoSize = true;
			this.rbTab6PeriodoTodosDias.Checked = true;
			this.rbTab6PeriodoTodosDias.Location = new System.Drawing.Point(41, 14);
			this.rbTab6PeriodoTodosDias.Name = "rbTab6PeriodoTodosDias";
			this.rbTab6PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
			this.rbTab6PeriodoTodosDias.TabIndex = 9;
			this.rbTab6PeriodoTodosDias.TabStop = true;
			this.rbTab6PeriodoTodosDias.Tag = "114046";
			this.rbTab6PeriodoTodosDias.Text = "Todos os diasXX";
			this.rbTab6PeriodoTodosDias.UseVisualStyleBackColor = true;
			this.rbTab6PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab6PeriodoTodosDias_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 13);
			this.label1.TabIndex = 14;
			this.label1.Tag = "114044";
			this.label1.Text = "àXX";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnSelecionarOperadores);
			this.groupBox3.Controls.Add(this.ckTodosOperadores);
			this.groupBox3.Location = new System.Drawing.Point(9, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(259, 84);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Tag = "114141";
			this.groupBox3.Text = "Operador:XX";
			// 
			// btnSelecionarOperadores
			// 
			this.btnSelecionarOperadores.Image = ((System.Drawing.Image)(resources.GetObject("btnSelecionarOperadores.Image")));
			this.btnSelecionarOperadores.Location = new System.Drawing.Point(55, 19);
			this.btnSelecionarOperadores.Name = "btnSelecionarOperadores";
			this.btnSelecionarOperadores.Size = new System.Drawing.Size(147, 23);
			this.btnSelecionarOperadores.TabIndex = 1;
			this.btnSelecionarOperadores.Tag = "114145";
			this.btnSelecionarOperadores.Text = "Selecionar operadoresX";
			this.btnSelecionarOperadores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSelecionarOperadores.UseVisualStyleBackColor = true;
			this.btnSelecionarOperadores.Click += new System.EventHandler(this.btnSelecionarOperadores_Click);
			// 
			// ckTodosOperadores
			// 
			this.ckTodosOperadores.AutoSize = true;
			this.ckTodosOperadores.Checked = true;
			this.ckTodosOperadores.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckTodosOperadores.Location = new System.Drawing.Point(55, 57);
			this.ckTodosOperadores.Name = "ckTodosOperadores";
			this.ckTodosOperadores.Size = new System.Drawing.Size(167, 17);
			this.ckTodosOperadores.TabIndex = 0;
			this.ckTodosOperadores.Tag = "114146";
			this.ckTodosOperadores.Text = "Mostrar todos os operadoresX";
			this.ckTodosOperadores.UseVisualStyleBackColor = true;
			// 
			// gbTotaisPag6
			// 
			this.gbTotaisPag6.Controls.Add(this.btnLimpBDTab6);
			this.gbTotaisPag6.Controls.Add(this.groupBox1);
			this.gbTotaisPag6.Controls.Add(this.btnLimpPesqTab6);
			this.gbTotaisPag6.Controls.Add(this.lblVendasTotais);
			this.gbTotaisPag6.Controls.Add(this.lblPesoTotal);
			this.gbTotaisPag6.Controls.Add(this.lblQtdeTotal);
			this.gbTotaisPag6.Controls.Add(this.lblTransacoesTotais);
			this.gbTotaisPag6.Controls.Add(this.label5);
			this.gbTotaisPag6.Controls.Add(this.label4);
			this.gbTotaisPag6.Controls.Add(this.label3);
			this.gbTotaisPag6.Controls.Add(this.label2);
			this.gbTotaisPag6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbTotaisPag6.Location = new System.Drawing.Point(0, 414);
			this.gbTotaisPag6.Name = "gbTotaisPag6";
			this.gbTotaisPag6.Size = new System.Drawing.Size(899, 85);
			this.gbTotaisPag6.TabIndex = 10;
			this.gbTotaisPag6.TabStop = false;
			this.gbTotaisPag6.Tag = "114140";
			this.gbTotaisPag6.Text = "Totais:XX";
			// 
			// btnLimpBDTab6
			// 
			this.btnLimpBDTab6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLimpBDTab6.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.RemoveDB;
			this.btnLimpBDTab6.Location = new System.Drawing.Point(718, 48);
			this.btnLimpBDTab6.Name = "btnLimpBDTab6";
			this.btnLimpBDTab6.Size = new System.Drawing.Size(153, 26);
			this.btnLimpBDTab6.TabIndex = 10;
			this.btnLimpBDTab6.Tag = "114166";
			this.btnLimpBDTab6.Text = "Limpar Banco de DadosX";
			this.btnLimpBDTab6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLimpBDTab6.UseVisualStyleBackColor = true;
			this.btnLimpBDTab6.Visible = false;
			this.btnLimpBDTab6.Click += new System.EventHandler(this.btnLimpBDTab6_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(697, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(2, 71);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// btnLimpPesqTab6
			// 
			this.btnLimpPesqTab6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnLimpPesqTab6.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.trash;
			this.btnLimpPesqTab6.Location = new System.Drawing.Point(718, 16);
			this.btnLimpPesqTab6.Name = "btnLimpPesqTab6";
			this.btnLimpPesqTab6.Size = new System.Drawing.Size(153, 26);
			this.btnLimpPesqTab6.TabIndex = 8;
			this.btnLimpPesqTab6.Tag = "114165";
			this.btnLimpPesqTab6.Text = "  Limpar PesquisaX";
			this.btnLimpPesqTab6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLimpPesqTab6.UseVisualStyleBackColor = true;
			this.btnLimpPesqTab6.Click += new System.EventHandler(this.btnLimpPesqTab6_Click);
			// 
			// lblVendasTotais
			// 
			this.lblVendasTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblVendasTotais.Location = new System.Drawing.Point(484, 30);
			this.lblVendasTotais.Name = "lblVendasTotais";
			this.lblVendasTotais.Size = new System.Drawing.Size(207, 17);
			this.lblVendasTotais.TabIndex = 7;
			this.lblVendasTotais.Text = "lblVendasTotais";
			this.lblVendasTotais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPesoTotal
			// 
			this.lblPesoTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPesoTotal.Location = new System.Drawing.Point(484, 47);
			this.lblPesoTotal.Name = "lblPesoTotal";
			this.lblPesoTotal.Size = new System.Drawing.Size(207, 17);
			this.lblPesoTotal.TabIndex = 6;
			this.lblPesoTotal.Text = "lblPesoTotal";
			this.lblPesoTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblQtdeTotal
			// 
			this.lblQtdeTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblQtdeTotal.Location = new System.Drawing.Point(484, 64);
			this.lblQtdeTotal.Name = "lblQtdeTotal";
			this.lblQtdeTotal.Size = new System.Drawing.Size(207, 17);
			this.lblQtdeTotal.TabIndex = 5;
			this.lblQtdeTotal.Text = "lblQtdeTotal";
			this.lblQtdeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTransacoesTotais
			// 
			this.lblTransacoesTotais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTransacoesTotais.Location = new System.Drawing.Point(484, 12);
			this.lblTransacoesTotais.Name = "lblTransacoesTotais";
			this.lblTransacoesTotais.Size = new System.Drawing.Size(207, 18);
			this.lblTransacoesTotais.TabIndex = 4;
			this.lblTransacoesTotais.Text = "lblTransacoesTotais";
			this.lblTransacoesTotais.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(251, 13);
			this.label5.TabIndex = 3;
			this.label5.Tag = "114162";
			this.label5.Text = "Quantidade total de acumulados desta pesquisa:XX";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 51);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(200, 13);
			this.label4.TabIndex = 2;
			this.label4.Tag = "114161";
			this.label4.Text = "Peso total acumulado nesta pesquisa:XX";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(162, 13);
			this.label3.TabIndex = 1;
			this.label3.Tag = "114158";
			this.label3.Text = "Vendas totais nesta pesquisa:XX";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(182, 13);
			this.label2.TabIndex = 0;
			this.label2.Tag = "114159";
			this.label2.Text = "Transações totais nesta pesquisa:XX";
			// 
			// dxGridAlnolor1
			// 
			this.dxGridAlnolor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dxGridAlnolor1.Location = new System.Drawing.Point(0, 0);
			this.dxGridAlnolor1.MainView = this.gridView1;
			this.dxGridAlnolor1.Name = "dxGridAlnolor1";
			this.dxGridAlnolor1.PropriedadesAlnolor.ImprimePaisagem = false;
			this.dxGridAlnolor1.PropriedadesAlnolor.PastaSalvarLayout = "";
			this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
			this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
			this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
			this.dxGridAlnolor1.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
			this.dxGridAlnolor1.PropriedadesAlnolor.UsarCoresAlnolor = true;
			this.dxGridAlnolor1.PropriedadesAlnolor.UtilizaLayout = false;
			this.dxGridAlnolor1.Size = new System.Drawing.Size(899, 321);
			this.dxGridAlnolor1.TabIndex = 1;
			this.dxGridAlnolor1.TraducaoData = "Data";
			this.dxGridAlnolor1.TraducaoPagina = "Página";
			this.dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			this.dxGridAlnolor1.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.dxGridAlnolor1_OnTraducaodeTag);
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.dxGridAlnolor1;
			this.gridView1.Name = "gridView1";
			// 
			// pGrid
			// 
			this.pGrid.Controls.Add(this.dxGridAlnolor1);
			this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pGrid.Location = new System.Drawing.Point(0, 93);
			this.pGrid.Name = "pGrid";
			this.pGrid.Size = new System.Drawing.Size(899, 321);
			this.pGrid.TabIndex = 0;
			// 
			// ucConsultaDadosGerenciais_TransCanceladas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pGrid);
			this.Controls.Add(this.gbTotaisPag6);
			this.Controls.Add(this.panel1);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "ucConsultaDadosGerenciais_TransCanceladas";
			this.Size = new System.Drawing.Size(899, 499);
			((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.gbTotaisPag6.ResumeLayout(false);
			this.gbTotaisPag6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.pGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DateTimePicker FdtTab6PeriodoInicio;
		private System.Windows.Forms.DateTimePicker FdtTab6PeriodoFim;
		private System.Windows.Forms.RadioButton rbTab6PeriodoIntervalo;
		private System.Windows.Forms.RadioButton rbTab6PeriodoTodosDias;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnSelecionarOperadores;
		private System.Windows.Forms.CheckBox ckTodosOperadores;
		private System.Windows.Forms.GroupBox gbTotaisPag6;
		private System.Windows.Forms.Button btnLimpBDTab6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnLimpPesqTab6;
		private System.Windows.Forms.Label lblVendasTotais;
		private System.Windows.Forms.Label lblPesoTotal;
		private System.Windows.Forms.Label lblQtdeTotal;
		private System.Windows.Forms.Label lblTransacoesTotais;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private System.Windows.Forms.Panel pGrid;
		private DevExpressCustom.DxGridAlnolor dxGridAlnolor1;
	}
}

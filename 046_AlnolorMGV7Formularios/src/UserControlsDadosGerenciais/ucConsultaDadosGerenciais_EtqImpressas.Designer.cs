namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    partial class ucConsultaDadosGerenciais_EtqImpressas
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTab3SelecaoBalancas = new System.Windows.Forms.GroupBox();
            this.cbTab3BalancasPorDepartamento = new System.Windows.Forms.ComboBox();
            this.cbTab3BalancasPorCodigo = new System.Windows.Forms.ComboBox();
            this.rbTab3BalancasPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbTab3BalancasPorCodigo = new System.Windows.Forms.RadioButton();
            this.rbTab3TodasBalancas = new System.Windows.Forms.RadioButton();
            this.gbTab3Visualizacao = new System.Windows.Forms.GroupBox();
            this.rbTab3VisMensal = new System.Windows.Forms.RadioButton();
            this.rbTab3VisDiario = new System.Windows.Forms.RadioButton();
            this.gbTab3Periodo = new System.Windows.Forms.GroupBox();
            this.rbTab3PeriodoIntervalo = new System.Windows.Forms.RadioButton();
            this.rbTab3PeriodoTodosDias = new System.Windows.Forms.RadioButton();
            this.FdtTab3PeriodoInicio = new System.Windows.Forms.DateTimePicker();
            this.FdtTab3PeriodoFim = new System.Windows.Forms.DateTimePicker();
            this.lbTab3Periodo = new System.Windows.Forms.Label();
            this.pGrid = new System.Windows.Forms.Panel();
            this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbTab3SelecaoBalancas.SuspendLayout();
            this.gbTab3Visualizacao.SuspendLayout();
            this.gbTab3Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTab3SelecaoBalancas);
            this.panel1.Controls.Add(this.gbTab3Visualizacao);
            this.panel1.Controls.Add(this.gbTab3Periodo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 96);
            this.panel1.TabIndex = 0;
            // 
            // gbTab3SelecaoBalancas
            // 
            this.gbTab3SelecaoBalancas.Controls.Add(this.cbTab3BalancasPorDepartamento);
            this.gbTab3SelecaoBalancas.Controls.Add(this.cbTab3BalancasPorCodigo);
            this.gbTab3SelecaoBalancas.Controls.Add(this.rbTab3BalancasPorDepartamento);
            this.gbTab3SelecaoBalancas.Controls.Add(this.rbTab3BalancasPorCodigo);
            this.gbTab3SelecaoBalancas.Controls.Add(this.rbTab3TodasBalancas);
            this.gbTab3SelecaoBalancas.Location = new System.Drawing.Point(10, 5);
            this.gbTab3SelecaoBalancas.Name = "gbTab3SelecaoBalancas";
            this.gbTab3SelecaoBalancas.Size = new System.Drawing.Size(312, 84);
            this.gbTab3SelecaoBalancas.TabIndex = 10;
            this.gbTab3SelecaoBalancas.TabStop = false;
            this.gbTab3SelecaoBalancas.Tag = "114027";
            this.gbTab3SelecaoBalancas.Text = "Seleção de BalançasXX";
            // 
            // cbTab3BalancasPorDepartamento
            // 
            this.cbTab3BalancasPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab3BalancasPorDepartamento.Enabled = false;
            this.cbTab3BalancasPorDepartamento.FormattingEnabled = true;
            this.cbTab3BalancasPorDepartamento.Location = new System.Drawing.Point(98, 34);
            this.cbTab3BalancasPorDepartamento.Name = "cbTab3BalancasPorDepartamento";
            this.cbTab3BalancasPorDepartamento.Size = new System.Drawing.Size(187, 21);
            this.cbTab3BalancasPorDepartamento.TabIndex = 4;
            this.cbTab3BalancasPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab3BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // cbTab3BalancasPorCodigo
            // 
            this.cbTab3BalancasPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab3BalancasPorCodigo.Enabled = false;
            this.cbTab3BalancasPorCodigo.FormattingEnabled = true;
            this.cbTab3BalancasPorCodigo.Location = new System.Drawing.Point(98, 57);
            this.cbTab3BalancasPorCodigo.Name = "cbTab3BalancasPorCodigo";
            this.cbTab3BalancasPorCodigo.Size = new System.Drawing.Size(187, 21);
            this.cbTab3BalancasPorCodigo.TabIndex = 5;
            this.cbTab3BalancasPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab3BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // rbTab3BalancasPorDepartamento
            // 
            this.rbTab3BalancasPorDepartamento.AutoSize = true;
            this.rbTab3BalancasPorDepartamento.Location = new System.Drawing.Point(8, 35);
            this.rbTab3BalancasPorDepartamento.Name = "rbTab3BalancasPorDepartamento";
            this.rbTab3BalancasPorDepartamento.Size = new System.Drawing.Size(109, 17);
            this.rbTab3BalancasPorDepartamento.TabIndex = 2;
            this.rbTab3BalancasPorDepartamento.Tag = "114028";
            this.rbTab3BalancasPorDepartamento.Text = "Departamento:XX";
            this.rbTab3BalancasPorDepartamento.UseVisualStyleBackColor = true;
            this.rbTab3BalancasPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab3BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab3BalancasPorCodigo
            // 
            this.rbTab3BalancasPorCodigo.AutoSize = true;
            this.rbTab3BalancasPorCodigo.Location = new System.Drawing.Point(8, 58);
            this.rbTab3BalancasPorCodigo.Name = "rbTab3BalancasPorCodigo";
            this.rbTab3BalancasPorCodigo.Size = new System.Drawing.Size(81, 17);
            this.rbTab3BalancasPorCodigo.TabIndex = 3;
            this.rbTab3BalancasPorCodigo.Tag = "114029";
            this.rbTab3BalancasPorCodigo.Text = "Balança:XX";
            this.rbTab3BalancasPorCodigo.UseVisualStyleBackColor = true;
            this.rbTab3BalancasPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab3BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab3TodasBalancas
            // 
            this.rbTab3TodasBalancas.AutoSize = true;
            this.rbTab3TodasBalancas.Checked = true;
            this.rbTab3TodasBalancas.Location = new System.Drawing.Point(8, 14);
            this.rbTab3TodasBalancas.Name = "rbTab3TodasBalancas";
            this.rbTab3TodasBalancas.Size = new System.Drawing.Size(69, 17);
            this.rbTab3TodasBalancas.TabIndex = 1;
            this.rbTab3TodasBalancas.TabStop = true;
            this.rbTab3TodasBalancas.Tag = "114030";
            this.rbTab3TodasBalancas.Text = "TodasXX";
            this.rbTab3TodasBalancas.UseVisualStyleBackColor = true;
            this.rbTab3TodasBalancas.CheckedChanged += new System.EventHandler(this.rbTab3TodasBalancas_CheckedChanged);
            // 
            // gbTab3Visualizacao
            // 
            this.gbTab3Visualizacao.Controls.Add(this.rbTab3VisMensal);
            this.gbTab3Visualizacao.Controls.Add(this.rbTab3VisDiario);
            this.gbTab3Visualizacao.Location = new System.Drawing.Point(366, 5);
            this.gbTab3Visualizacao.Name = "gbTab3Visualizacao";
            this.gbTab3Visualizacao.Size = new System.Drawing.Size(222, 84);
            this.gbTab3Visualizacao.TabIndex = 11;
            this.gbTab3Visualizacao.TabStop = false;
            this.gbTab3Visualizacao.Tag = "114031";
            this.gbTab3Visualizacao.Text = "VisualizaçãoXX";
            // 
            // rbTab3VisMensal
            // 
            this.rbTab3VisMensal.AutoSize = true;
            this.rbTab3VisMensal.Location = new System.Drawing.Point(125, 35);
            this.rbTab3VisMensal.Name = "rbTab3VisMensal";
            this.rbTab3VisMensal.Size = new System.Drawing.Size(73, 17);
            this.rbTab3VisMensal.TabIndex = 8;
            this.rbTab3VisMensal.Tag = "114032";
            this.rbTab3VisMensal.Text = "MensalXX";
            this.rbTab3VisMensal.UseVisualStyleBackColor = true;
            this.rbTab3VisMensal.CheckedChanged += new System.EventHandler(this.rbTab3VisDiario_CheckedChanged);
            // 
            // rbTab3VisDiario
            // 
            this.rbTab3VisDiario.AutoSize = true;
            this.rbTab3VisDiario.Checked = true;
            this.rbTab3VisDiario.Location = new System.Drawing.Point(25, 35);
            this.rbTab3VisDiario.Name = "rbTab3VisDiario";
            this.rbTab3VisDiario.Size = new System.Drawing.Size(66, 17);
            this.rbTab3VisDiario.TabIndex = 7;
            this.rbTab3VisDiario.TabStop = true;
            this.rbTab3VisDiario.Tag = "114033";
            this.rbTab3VisDiario.Text = "DiárioXX";
            this.rbTab3VisDiario.UseVisualStyleBackColor = true;
            this.rbTab3VisDiario.CheckedChanged += new System.EventHandler(this.rbTab3VisDiario_CheckedChanged);
            // 
            // gbTab3Periodo
            // 
            this.gbTab3Periodo.Controls.Add(this.rbTab3PeriodoIntervalo);
            this.gbTab3Periodo.Controls.Add(this.rbTab3PeriodoTodosDias);
            this.gbTab3Periodo.Controls.Add(this.FdtTab3PeriodoInicio);
            this.gbTab3Periodo.Controls.Add(this.FdtTab3PeriodoFim);
            this.gbTab3Periodo.Controls.Add(this.lbTab3Periodo);
            this.gbTab3Periodo.Location = new System.Drawing.Point(629, 5);
            this.gbTab3Periodo.Name = "gbTab3Periodo";
            this.gbTab3Periodo.Size = new System.Drawing.Size(249, 84);
            this.gbTab3Periodo.TabIndex = 12;
            this.gbTab3Periodo.TabStop = false;
            this.gbTab3Periodo.Tag = "114034";
            this.gbTab3Periodo.Text = "PeríodoXX";
            // 
            // rbTab3PeriodoIntervalo
            // 
            this.rbTab3PeriodoIntervalo.AutoSize = true;
            this.rbTab3PeriodoIntervalo.Location = new System.Drawing.Point(9, 35);
            this.rbTab3PeriodoIntervalo.Name = "rbTab3PeriodoIntervalo";
            this.rbTab3PeriodoIntervalo.Size = new System.Drawing.Size(130, 17);
            this.rbTab3PeriodoIntervalo.TabIndex = 11;
            this.rbTab3PeriodoIntervalo.TabStop = true;
            this.rbTab3PeriodoIntervalo.Tag = "114036";
            this.rbTab3PeriodoIntervalo.Text = "Invervalo de datas:XX";
            this.rbTab3PeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbTab3PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab3PeriodoTodosDias_CheckedChanged);
            // 
            // rbTab3PeriodoTodosDias
            // 
            this.rbTab3PeriodoTodosDias.AutoSize = true;
            this.rbTab3PeriodoTodosDias.Checked = true;
            this.rbTab3PeriodoTodosDias.Location = new System.Drawing.Point(9, 14);
            this.rbTab3PeriodoTodosDias.Name = "rbTab3PeriodoTodosDias";
            this.rbTab3PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbTab3PeriodoTodosDias.TabIndex = 10;
            this.rbTab3PeriodoTodosDias.TabStop = true;
            this.rbTab3PeriodoTodosDias.Tag = "114037";
            this.rbTab3PeriodoTodosDias.Text = "Todos os diasXX";
            this.rbTab3PeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbTab3PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab3PeriodoTodosDias_CheckedChanged);
            // 
            // FdtTab3PeriodoInicio
            // 
            this.FdtTab3PeriodoInicio.CausesValidation = false;
            this.FdtTab3PeriodoInicio.Enabled = false;
            this.FdtTab3PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab3PeriodoInicio.Location = new System.Drawing.Point(9, 57);
            this.FdtTab3PeriodoInicio.Name = "FdtTab3PeriodoInicio";
            this.FdtTab3PeriodoInicio.Size = new System.Drawing.Size(87, 20);
            this.FdtTab3PeriodoInicio.TabIndex = 12;
            this.FdtTab3PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // FdtTab3PeriodoFim
            // 
            this.FdtTab3PeriodoFim.Enabled = false;
            this.FdtTab3PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab3PeriodoFim.Location = new System.Drawing.Point(128, 57);
            this.FdtTab3PeriodoFim.Name = "FdtTab3PeriodoFim";
            this.FdtTab3PeriodoFim.Size = new System.Drawing.Size(87, 20);
            this.FdtTab3PeriodoFim.TabIndex = 13;
            this.FdtTab3PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // lbTab3Periodo
            // 
            this.lbTab3Periodo.Location = new System.Drawing.Point(96, 62);
            this.lbTab3Periodo.Name = "lbTab3Periodo";
            this.lbTab3Periodo.Size = new System.Drawing.Size(32, 13);
            this.lbTab3Periodo.TabIndex = 11;
            this.lbTab3Periodo.Tag = "114035";
            this.lbTab3Periodo.Text = "àXX";
            this.lbTab3Periodo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pGrid
            // 
            this.pGrid.Controls.Add(this.dxGridAlnolor1);
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.Location = new System.Drawing.Point(0, 93);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(885, 389);
            this.pGrid.TabIndex = 0;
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
            this.dxGridAlnolor1.Size = new System.Drawing.Size(885, 307);
            this.dxGridAlnolor1.TabIndex = 1;
            this.dxGridAlnolor1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.dxGridAlnolor1.OnTraducaodeTag += new System.EventHandler<Alnolor.Componentes.Eventos.TraducaoEvento>(this.dxGridAlnolor1_OnTraducaodeTag);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.dxGridAlnolor1;
            this.gridView1.Name = "gridView1";
            // 
            // ucConsultaDadosGerenciais_EtqImpressas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGrid);
            this.Controls.Add(this.panel1);
            this.Name = "ucConsultaDadosGerenciais_EtqImpressas";
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbTab3SelecaoBalancas.ResumeLayout(false);
            this.gbTab3SelecaoBalancas.PerformLayout();
            this.gbTab3Visualizacao.ResumeLayout(false);
            this.gbTab3Visualizacao.PerformLayout();
            this.gbTab3Periodo.ResumeLayout(false);
            this.gbTab3Periodo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Data.DataTable TabelaVazia = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbTab3SelecaoBalancas;
        private System.Windows.Forms.ComboBox cbTab3BalancasPorDepartamento;
        private System.Windows.Forms.ComboBox cbTab3BalancasPorCodigo;
        private System.Windows.Forms.RadioButton rbTab3BalancasPorDepartamento;
        private System.Windows.Forms.RadioButton rbTab3BalancasPorCodigo;
        private System.Windows.Forms.RadioButton rbTab3TodasBalancas;
        private System.Windows.Forms.GroupBox gbTab3Visualizacao;
        private System.Windows.Forms.RadioButton rbTab3VisMensal;
        private System.Windows.Forms.RadioButton rbTab3VisDiario;
        private System.Windows.Forms.GroupBox gbTab3Periodo;
        private System.Windows.Forms.RadioButton rbTab3PeriodoIntervalo;
        private System.Windows.Forms.RadioButton rbTab3PeriodoTodosDias;
        private System.Windows.Forms.DateTimePicker FdtTab3PeriodoInicio;
        private System.Windows.Forms.DateTimePicker FdtTab3PeriodoFim;
        private System.Windows.Forms.Label lbTab3Periodo;
        private System.Windows.Forms.Panel pGrid;
        private DevExpressCustom.DxGridAlnolor dxGridAlnolor1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}

namespace Alnolor.MGV7.Formularios.UserControlsDadosGerenciais
{
    partial class ucConsultaDadosGerenciaisPadrao_Transacoes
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTab2SelecaoBalanca = new System.Windows.Forms.GroupBox();
            this.cbTab2BalancasPorDepartamento = new System.Windows.Forms.ComboBox();
            this.cbTab2BalancasPorCodigo = new System.Windows.Forms.ComboBox();
            this.rbTab2BalancasPorDepartamento = new System.Windows.Forms.RadioButton();
            this.rbTab2BalancasPorCodigo = new System.Windows.Forms.RadioButton();
            this.rbTab2TodasBalancas = new System.Windows.Forms.RadioButton();
            this.gbTab2Periodo = new System.Windows.Forms.GroupBox();
            this.FdtTab2PeriodoInicio = new System.Windows.Forms.DateTimePicker();
            this.FdtTab2PeriodoFim = new System.Windows.Forms.DateTimePicker();
            this.rbTab2PeriodoIntervalo = new System.Windows.Forms.RadioButton();
            this.rbTab2PeriodoTodosDias = new System.Windows.Forms.RadioButton();
            this.lbTab2Periodo = new System.Windows.Forms.Label();
            this.gbTab2Visualizacao = new System.Windows.Forms.GroupBox();
            this.rbTab2VisMensalPorHora = new System.Windows.Forms.RadioButton();
            this.rbTab2VisDiarioPorHora = new System.Windows.Forms.RadioButton();
            this.rbTab2VisMensal = new System.Windows.Forms.RadioButton();
            this.rbTab2VisDiario = new System.Windows.Forms.RadioButton();
            this.pGrid = new System.Windows.Forms.Panel();
            this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbTab2SelecaoBalanca.SuspendLayout();
            this.gbTab2Periodo.SuspendLayout();
            this.gbTab2Visualizacao.SuspendLayout();
            this.pGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbTab2SelecaoBalanca);
            this.panel1.Controls.Add(this.gbTab2Periodo);
            this.panel1.Controls.Add(this.gbTab2Visualizacao);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 97);
            this.panel1.TabIndex = 0;
            // 
            // gbTab2SelecaoBalanca
            // 
            this.gbTab2SelecaoBalanca.Controls.Add(this.cbTab2BalancasPorDepartamento);
            this.gbTab2SelecaoBalanca.Controls.Add(this.cbTab2BalancasPorCodigo);
            this.gbTab2SelecaoBalanca.Controls.Add(this.rbTab2BalancasPorDepartamento);
            this.gbTab2SelecaoBalanca.Controls.Add(this.rbTab2BalancasPorCodigo);
            this.gbTab2SelecaoBalanca.Controls.Add(this.rbTab2TodasBalancas);
            this.gbTab2SelecaoBalanca.Location = new System.Drawing.Point(5, 6);
            this.gbTab2SelecaoBalanca.Name = "gbTab2SelecaoBalanca";
            this.gbTab2SelecaoBalanca.Size = new System.Drawing.Size(287, 84);
            this.gbTab2SelecaoBalanca.TabIndex = 12;
            this.gbTab2SelecaoBalanca.TabStop = false;
            this.gbTab2SelecaoBalanca.Tag = "114039";
            this.gbTab2SelecaoBalanca.Text = "Seleção de BalançasXX";
            // 
            // cbTab2BalancasPorDepartamento
            // 
            this.cbTab2BalancasPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab2BalancasPorDepartamento.Enabled = false;
            this.cbTab2BalancasPorDepartamento.FormattingEnabled = true;
            this.cbTab2BalancasPorDepartamento.Location = new System.Drawing.Point(98, 34);
            this.cbTab2BalancasPorDepartamento.Name = "cbTab2BalancasPorDepartamento";
            this.cbTab2BalancasPorDepartamento.Size = new System.Drawing.Size(160, 21);
            this.cbTab2BalancasPorDepartamento.TabIndex = 3;
            this.cbTab2BalancasPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab2BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // cbTab2BalancasPorCodigo
            // 
            this.cbTab2BalancasPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTab2BalancasPorCodigo.Enabled = false;
            this.cbTab2BalancasPorCodigo.FormattingEnabled = true;
            this.cbTab2BalancasPorCodigo.Location = new System.Drawing.Point(98, 57);
            this.cbTab2BalancasPorCodigo.Name = "cbTab2BalancasPorCodigo";
            this.cbTab2BalancasPorCodigo.Size = new System.Drawing.Size(160, 21);
            this.cbTab2BalancasPorCodigo.TabIndex = 4;
            this.cbTab2BalancasPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab2BalancasPorDepartamento_SelectedIndexChanged);
            // 
            // rbTab2BalancasPorDepartamento
            // 
            this.rbTab2BalancasPorDepartamento.AutoSize = true;
            this.rbTab2BalancasPorDepartamento.Location = new System.Drawing.Point(8, 35);
            this.rbTab2BalancasPorDepartamento.Name = "rbTab2BalancasPorDepartamento";
            this.rbTab2BalancasPorDepartamento.Size = new System.Drawing.Size(109, 17);
            this.rbTab2BalancasPorDepartamento.TabIndex = 1;
            this.rbTab2BalancasPorDepartamento.Tag = "114040";
            this.rbTab2BalancasPorDepartamento.Text = "Departamento:XX";
            this.rbTab2BalancasPorDepartamento.UseVisualStyleBackColor = true;
            this.rbTab2BalancasPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab2BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab2BalancasPorCodigo
            // 
            this.rbTab2BalancasPorCodigo.AutoSize = true;
            this.rbTab2BalancasPorCodigo.Location = new System.Drawing.Point(8, 58);
            this.rbTab2BalancasPorCodigo.Name = "rbTab2BalancasPorCodigo";
            this.rbTab2BalancasPorCodigo.Size = new System.Drawing.Size(81, 17);
            this.rbTab2BalancasPorCodigo.TabIndex = 2;
            this.rbTab2BalancasPorCodigo.Tag = "114041";
            this.rbTab2BalancasPorCodigo.Text = "Balança:XX";
            this.rbTab2BalancasPorCodigo.UseVisualStyleBackColor = true;
            this.rbTab2BalancasPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab2BalancasPorDepartamento_CheckedChanged);
            // 
            // rbTab2TodasBalancas
            // 
            this.rbTab2TodasBalancas.AutoSize = true;
            this.rbTab2TodasBalancas.Checked = true;
            this.rbTab2TodasBalancas.Location = new System.Drawing.Point(8, 14);
            this.rbTab2TodasBalancas.Name = "rbTab2TodasBalancas";
            this.rbTab2TodasBalancas.Size = new System.Drawing.Size(69, 17);
            this.rbTab2TodasBalancas.TabIndex = 0;
            this.rbTab2TodasBalancas.TabStop = true;
            this.rbTab2TodasBalancas.Tag = "114042";
            this.rbTab2TodasBalancas.Text = "TodasXX";
            this.rbTab2TodasBalancas.UseVisualStyleBackColor = true;
            this.rbTab2TodasBalancas.CheckedChanged += new System.EventHandler(this.rbTab2TodasBalancas_CheckedChanged);
            // 
            // gbTab2Periodo
            // 
            this.gbTab2Periodo.Controls.Add(this.FdtTab2PeriodoInicio);
            this.gbTab2Periodo.Controls.Add(this.FdtTab2PeriodoFim);
            this.gbTab2Periodo.Controls.Add(this.rbTab2PeriodoIntervalo);
            this.gbTab2Periodo.Controls.Add(this.rbTab2PeriodoTodosDias);
            this.gbTab2Periodo.Controls.Add(this.lbTab2Periodo);
            this.gbTab2Periodo.Location = new System.Drawing.Point(634, 6);
            this.gbTab2Periodo.Name = "gbTab2Periodo";
            this.gbTab2Periodo.Size = new System.Drawing.Size(246, 84);
            this.gbTab2Periodo.TabIndex = 14;
            this.gbTab2Periodo.TabStop = false;
            this.gbTab2Periodo.Tag = "114043";
            this.gbTab2Periodo.Text = "PeríodoXX";
            // 
            // FdtTab2PeriodoInicio
            // 
            this.FdtTab2PeriodoInicio.CausesValidation = false;
            this.FdtTab2PeriodoInicio.Enabled = false;
            this.FdtTab2PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab2PeriodoInicio.Location = new System.Drawing.Point(9, 57);
            this.FdtTab2PeriodoInicio.Name = "FdtTab2PeriodoInicio";
            this.FdtTab2PeriodoInicio.Size = new System.Drawing.Size(87, 20);
            this.FdtTab2PeriodoInicio.TabIndex = 11;
            this.FdtTab2PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // FdtTab2PeriodoFim
            // 
            this.FdtTab2PeriodoFim.Enabled = false;
            this.FdtTab2PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FdtTab2PeriodoFim.Location = new System.Drawing.Point(128, 57);
            this.FdtTab2PeriodoFim.Name = "FdtTab2PeriodoFim";
            this.FdtTab2PeriodoFim.Size = new System.Drawing.Size(87, 20);
            this.FdtTab2PeriodoFim.TabIndex = 12;
            this.FdtTab2PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
            // 
            // rbTab2PeriodoIntervalo
            // 
            this.rbTab2PeriodoIntervalo.AutoSize = true;
            this.rbTab2PeriodoIntervalo.Location = new System.Drawing.Point(9, 35);
            this.rbTab2PeriodoIntervalo.Name = "rbTab2PeriodoIntervalo";
            this.rbTab2PeriodoIntervalo.Size = new System.Drawing.Size(130, 17);
            this.rbTab2PeriodoIntervalo.TabIndex = 10;
            this.rbTab2PeriodoIntervalo.Tag = "114045";
            this.rbTab2PeriodoIntervalo.Text = "Invervalo de datas:XX";
            this.rbTab2PeriodoIntervalo.UseVisualStyleBackColor = true;
            this.rbTab2PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab2PeriodoTodosDias_CheckedChanged);
            // 
            // rbTab2PeriodoTodosDias
            // 
            this.rbTab2PeriodoTodosDias.AutoSize = true;
            this.rbTab2PeriodoTodosDias.Checked = true;
            this.rbTab2PeriodoTodosDias.Location = new System.Drawing.Point(9, 14);
            this.rbTab2PeriodoTodosDias.Name = "rbTab2PeriodoTodosDias";
            this.rbTab2PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
            this.rbTab2PeriodoTodosDias.TabIndex = 9;
            this.rbTab2PeriodoTodosDias.TabStop = true;
            this.rbTab2PeriodoTodosDias.Tag = "114046";
            this.rbTab2PeriodoTodosDias.Text = "Todos os diasXX";
            this.rbTab2PeriodoTodosDias.UseVisualStyleBackColor = true;
            this.rbTab2PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab2PeriodoTodosDias_CheckedChanged);
            // 
            // lbTab2Periodo
            // 
            this.lbTab2Periodo.Location = new System.Drawing.Point(96, 62);
            this.lbTab2Periodo.Name = "lbTab2Periodo";
            this.lbTab2Periodo.Size = new System.Drawing.Size(32, 13);
            this.lbTab2Periodo.TabIndex = 14;
            this.lbTab2Periodo.Tag = "114044";
            this.lbTab2Periodo.Text = "àXX";
            this.lbTab2Periodo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbTab2Visualizacao
            // 
            this.gbTab2Visualizacao.Controls.Add(this.rbTab2VisMensalPorHora);
            this.gbTab2Visualizacao.Controls.Add(this.rbTab2VisDiarioPorHora);
            this.gbTab2Visualizacao.Controls.Add(this.rbTab2VisMensal);
            this.gbTab2Visualizacao.Controls.Add(this.rbTab2VisDiario);
            this.gbTab2Visualizacao.Location = new System.Drawing.Point(323, 6);
            this.gbTab2Visualizacao.Name = "gbTab2Visualizacao";
            this.gbTab2Visualizacao.Size = new System.Drawing.Size(285, 84);
            this.gbTab2Visualizacao.TabIndex = 13;
            this.gbTab2Visualizacao.TabStop = false;
            this.gbTab2Visualizacao.Tag = "114047";
            this.gbTab2Visualizacao.Text = "VisualizaçãoXX";
            // 
            // rbTab2VisMensalPorHora
            // 
            this.rbTab2VisMensalPorHora.AutoSize = true;
            this.rbTab2VisMensalPorHora.Location = new System.Drawing.Point(136, 51);
            this.rbTab2VisMensalPorHora.Name = "rbTab2VisMensalPorHora";
            this.rbTab2VisMensalPorHora.Size = new System.Drawing.Size(115, 17);
            this.rbTab2VisMensalPorHora.TabIndex = 8;
            this.rbTab2VisMensalPorHora.Tag = "114048";
            this.rbTab2VisMensalPorHora.Text = "Mensal por horaXX";
            this.rbTab2VisMensalPorHora.UseVisualStyleBackColor = true;
            // 
            // rbTab2VisDiarioPorHora
            // 
            this.rbTab2VisDiarioPorHora.AutoSize = true;
            this.rbTab2VisDiarioPorHora.Location = new System.Drawing.Point(136, 21);
            this.rbTab2VisDiarioPorHora.Name = "rbTab2VisDiarioPorHora";
            this.rbTab2VisDiarioPorHora.Size = new System.Drawing.Size(108, 17);
            this.rbTab2VisDiarioPorHora.TabIndex = 6;
            this.rbTab2VisDiarioPorHora.Tag = "114049";
            this.rbTab2VisDiarioPorHora.Text = "Diário por horaXX";
            this.rbTab2VisDiarioPorHora.UseVisualStyleBackColor = true;
            // 
            // rbTab2VisMensal
            // 
            this.rbTab2VisMensal.AutoSize = true;
            this.rbTab2VisMensal.Location = new System.Drawing.Point(34, 51);
            this.rbTab2VisMensal.Name = "rbTab2VisMensal";
            this.rbTab2VisMensal.Size = new System.Drawing.Size(73, 17);
            this.rbTab2VisMensal.TabIndex = 7;
            this.rbTab2VisMensal.Tag = "114050";
            this.rbTab2VisMensal.Text = "MensalXX";
            this.rbTab2VisMensal.UseVisualStyleBackColor = true;
            // 
            // rbTab2VisDiario
            // 
            this.rbTab2VisDiario.AutoSize = true;
            this.rbTab2VisDiario.Checked = true;
            this.rbTab2VisDiario.Location = new System.Drawing.Point(34, 21);
            this.rbTab2VisDiario.Name = "rbTab2VisDiario";
            this.rbTab2VisDiario.Size = new System.Drawing.Size(66, 17);
            this.rbTab2VisDiario.TabIndex = 5;
            this.rbTab2VisDiario.TabStop = true;
            this.rbTab2VisDiario.Tag = "114051";
            this.rbTab2VisDiario.Text = "DiárioXX";
            this.rbTab2VisDiario.UseVisualStyleBackColor = true;
            // 
            // pGrid
            // 
            this.pGrid.AutoScroll = true;
            this.pGrid.Controls.Add(this.dxGridAlnolor1);
            this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pGrid.Location = new System.Drawing.Point(0, 97);
            this.pGrid.Name = "pGrid";
            this.pGrid.Size = new System.Drawing.Size(996, 428);
            this.pGrid.TabIndex = 0;
            // 
            // dxGridAlnolor1
            // 
            this.dxGridAlnolor1.AutoScrollOffset = new System.Drawing.Point(0, 10);
            this.dxGridAlnolor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dxGridAlnolor1.Location = new System.Drawing.Point(0, 0);
            this.dxGridAlnolor1.LookAndFeel.UseDefaultLookAndFeel = false;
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
            this.dxGridAlnolor1.Size = new System.Drawing.Size(996, 428);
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
            // ucConsultaDadosGerenciaisPadrao_Transacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pGrid);
            this.Controls.Add(this.panel1);
            this.Name = "ucConsultaDadosGerenciaisPadrao_Transacoes";
            this.Size = new System.Drawing.Size(996, 525);
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.panel1.ResumeLayout(false);
            this.gbTab2SelecaoBalanca.ResumeLayout(false);
            this.gbTab2SelecaoBalanca.PerformLayout();
            this.gbTab2Periodo.ResumeLayout(false);
            this.gbTab2Periodo.PerformLayout();
            this.gbTab2Visualizacao.ResumeLayout(false);
            this.gbTab2Visualizacao.PerformLayout();
            this.pGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbTab2SelecaoBalanca;
        private System.Windows.Forms.ComboBox cbTab2BalancasPorDepartamento;
        private System.Windows.Forms.ComboBox cbTab2BalancasPorCodigo;
        private System.Windows.Forms.RadioButton rbTab2BalancasPorDepartamento;
        private System.Windows.Forms.RadioButton rbTab2BalancasPorCodigo;
        private System.Windows.Forms.RadioButton rbTab2TodasBalancas;
        private System.Windows.Forms.GroupBox gbTab2Periodo;
        private System.Windows.Forms.DateTimePicker FdtTab2PeriodoInicio;
        private System.Windows.Forms.DateTimePicker FdtTab2PeriodoFim;
        private System.Windows.Forms.RadioButton rbTab2PeriodoIntervalo;
        private System.Windows.Forms.RadioButton rbTab2PeriodoTodosDias;
        private System.Windows.Forms.Label lbTab2Periodo;
        private System.Windows.Forms.GroupBox gbTab2Visualizacao;
        private System.Windows.Forms.RadioButton rbTab2VisMensalPorHora;
        private System.Windows.Forms.RadioButton rbTab2VisDiarioPorHora;
        private System.Windows.Forms.RadioButton rbTab2VisMensal;
        private System.Windows.Forms.RadioButton rbTab2VisDiario;
        private System.Windows.Forms.Panel pGrid;
        private DevExpressCustom.DxGridAlnolor dxGridAlnolor1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    }
}

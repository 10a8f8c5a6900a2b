using Alnolor.MGV6.Formularios.Controles;
namespace Alnolor.MGV6.Formularios.UserControlsDadosGerenciais
{
  partial class ucConsultaDadosGerenciais_Vendas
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
      this.gbTab1SelecaoItens = new System.Windows.Forms.GroupBox();
      this.cbTab1ItensPorDepartamento = new System.Windows.Forms.ComboBox();
      this.cbTab1ItensPorCodigo = new System.Windows.Forms.ComboBox();
      this.rbTab1ItensPorDepartamento = new System.Windows.Forms.RadioButton();
      this.rbTab1ItensPorCodigo = new System.Windows.Forms.RadioButton();
      this.rbTab1TodosItens = new System.Windows.Forms.RadioButton();
      this.gbTab1SelecaoBalanca = new System.Windows.Forms.GroupBox();
      this.cbTab1BalancasPorDepartamento = new System.Windows.Forms.ComboBox();
      this.cbTab1BalancasPorCodigo = new System.Windows.Forms.ComboBox();
      this.rbTab1BalancasPorDepartamento = new System.Windows.Forms.RadioButton();
      this.rbTab1BalancasPorCodigo = new System.Windows.Forms.RadioButton();
      this.rbTab1TodasBalancas = new System.Windows.Forms.RadioButton();
      this.gbTab1Periodo = new System.Windows.Forms.GroupBox();
      this.lbTab1Periodo = new System.Windows.Forms.Label();
      this.rbTab1PeriodoIntervalo = new System.Windows.Forms.RadioButton();
      this.rbTab1PeriodoTodosDias = new System.Windows.Forms.RadioButton();
      this.FdtTab1PeriodoInicio = new System.Windows.Forms.DateTimePicker();
      this.FdtTab1PeriodoFim = new System.Windows.Forms.DateTimePicker();
      this.gbTab1Performance = new System.Windows.Forms.GroupBox();
      this.rbTab1PerfQuantidade = new System.Windows.Forms.RadioButton();
      this.rbTab1PerfPreco = new System.Windows.Forms.RadioButton();
      this.rbTab1PerfPeso = new System.Windows.Forms.RadioButton();
      this.panel2 = new System.Windows.Forms.Panel();
      this.lbTab1TotalQuantidade = new System.Windows.Forms.Label();
      this.lbTab1ValorTotalPeso = new System.Windows.Forms.Label();
      this.lbTab1ValorTotalVendas = new System.Windows.Forms.Label();
      this.lbTab1TotalPeso = new System.Windows.Forms.Label();
      this.lbTab1ValorTotalQuantidade = new System.Windows.Forms.Label();
      this.lbTab1ValorTotalTransacoes = new System.Windows.Forms.Label();
      this.lbTab1TotalVendas = new System.Windows.Forms.Label();
      this.lbTab1TotalTransacoes = new System.Windows.Forms.Label();
      this.btnTab1Limpar = new System.Windows.Forms.Button();
      this.pGrid = new System.Windows.Forms.Panel();
      this.dxGridAlnolor1 = new DevExpressCustom.DxGridAlnolor(this.components);
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
      this.panel1.SuspendLayout();
      this.gbTab1SelecaoItens.SuspendLayout();
      this.gbTab1SelecaoBalanca.SuspendLayout();
      this.gbTab1Periodo.SuspendLayout();
      this.gbTab1Performance.SuspendLayout();
      this.panel2.SuspendLayout();
      this.pGrid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.gbTab1SelecaoItens);
      this.panel1.Controls.Add(this.gbTab1SelecaoBalanca);
      this.panel1.Controls.Add(this.gbTab1Periodo);
      this.panel1.Controls.Add(this.gbTab1Performance);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(935, 121);
      this.panel1.TabIndex = 0;
      // 
      // gbTab1SelecaoItens
      // 
      this.gbTab1SelecaoItens.Controls.Add(this.cbTab1ItensPorDepartamento);
      this.gbTab1SelecaoItens.Controls.Add(this.cbTab1ItensPorCodigo);
      this.gbTab1SelecaoItens.Controls.Add(this.rbTab1ItensPorDepartamento);
      this.gbTab1SelecaoItens.Controls.Add(this.rbTab1ItensPorCodigo);
      this.gbTab1SelecaoItens.Controls.Add(this.rbTab1TodosItens);
      this.gbTab1SelecaoItens.Location = new System.Drawing.Point(290, 7);
      this.gbTab1SelecaoItens.Name = "gbTab1SelecaoItens";
      this.gbTab1SelecaoItens.Size = new System.Drawing.Size(276, 107);
      this.gbTab1SelecaoItens.TabIndex = 18;
      this.gbTab1SelecaoItens.TabStop = false;
      this.gbTab1SelecaoItens.Tag = "114009";
      this.gbTab1SelecaoItens.Text = "Seleção de ItensXX";
      // 
      // cbTab1ItensPorDepartamento
      // 
      this.cbTab1ItensPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTab1ItensPorDepartamento.Enabled = false;
      this.cbTab1ItensPorDepartamento.FormattingEnabled = true;
      this.cbTab1ItensPorDepartamento.Location = new System.Drawing.Point(98, 42);
      this.cbTab1ItensPorDepartamento.Name = "cbTab1ItensPorDepartamento";
      this.cbTab1ItensPorDepartamento.Size = new System.Drawing.Size(160, 21);
      this.cbTab1ItensPorDepartamento.TabIndex = 10;
      this.cbTab1ItensPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
      // 
      // cbTab1ItensPorCodigo
      // 
      this.cbTab1ItensPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTab1ItensPorCodigo.Enabled = false;
      this.cbTab1ItensPorCodigo.FormattingEnabled = true;
      this.cbTab1ItensPorCodigo.Location = new System.Drawing.Point(98, 76);
      this.cbTab1ItensPorCodigo.Name = "cbTab1ItensPorCodigo";
      this.cbTab1ItensPorCodigo.Size = new System.Drawing.Size(160, 21);
      this.cbTab1ItensPorCodigo.TabIndex = 11;
      this.cbTab1ItensPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
      // 
      // rbTab1ItensPorDepartamento
      // 
      this.rbTab1ItensPorDepartamento.AutoSize = true;
      this.rbTab1ItensPorDepartamento.Location = new System.Drawing.Point(8, 46);
      this.rbTab1ItensPorDepartamento.Name = "rbTab1ItensPorDepartamento";
      this.rbTab1ItensPorDepartamento.Size = new System.Drawing.Size(109, 17);
      this.rbTab1ItensPorDepartamento.TabIndex = 8;
      this.rbTab1ItensPorDepartamento.Tag = "114010";
      this.rbTab1ItensPorDepartamento.Text = "Departamento:XX";
      this.rbTab1ItensPorDepartamento.UseVisualStyleBackColor = true;
      this.rbTab1ItensPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab1ItensPorCodigo_CheckedChanged);
      // 
      // rbTab1ItensPorCodigo
      // 
      this.rbTab1ItensPorCodigo.AutoSize = true;
      this.rbTab1ItensPorCodigo.Location = new System.Drawing.Point(8, 80);
      this.rbTab1ItensPorCodigo.Name = "rbTab1ItensPorCodigo";
      this.rbTab1ItensPorCodigo.Size = new System.Drawing.Size(62, 17);
      this.rbTab1ItensPorCodigo.TabIndex = 9;
      this.rbTab1ItensPorCodigo.Tag = "114011";
      this.rbTab1ItensPorCodigo.Text = "Item:XX";
      this.rbTab1ItensPorCodigo.UseVisualStyleBackColor = true;
      this.rbTab1ItensPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab1ItensPorCodigo_CheckedChanged);
      // 
      // rbTab1TodosItens
      // 
      this.rbTab1TodosItens.AutoSize = true;
      this.rbTab1TodosItens.Checked = true;
      this.rbTab1TodosItens.Location = new System.Drawing.Point(8, 14);
      this.rbTab1TodosItens.Name = "rbTab1TodosItens";
      this.rbTab1TodosItens.Size = new System.Drawing.Size(69, 17);
      this.rbTab1TodosItens.TabIndex = 7;
      this.rbTab1TodosItens.TabStop = true;
      this.rbTab1TodosItens.Tag = "114012";
      this.rbTab1TodosItens.Text = "TodosXX";
      this.rbTab1TodosItens.UseVisualStyleBackColor = true;
      this.rbTab1TodosItens.CheckedChanged += new System.EventHandler(this.rbTab1TodosItens_CheckedChanged);
      // 
      // gbTab1SelecaoBalanca
      // 
      this.gbTab1SelecaoBalanca.Controls.Add(this.cbTab1BalancasPorDepartamento);
      this.gbTab1SelecaoBalanca.Controls.Add(this.cbTab1BalancasPorCodigo);
      this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1BalancasPorDepartamento);
      this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1BalancasPorCodigo);
      this.gbTab1SelecaoBalanca.Controls.Add(this.rbTab1TodasBalancas);
      this.gbTab1SelecaoBalanca.Location = new System.Drawing.Point(5, 5);
      this.gbTab1SelecaoBalanca.Name = "gbTab1SelecaoBalanca";
      this.gbTab1SelecaoBalanca.Size = new System.Drawing.Size(279, 107);
      this.gbTab1SelecaoBalanca.TabIndex = 17;
      this.gbTab1SelecaoBalanca.TabStop = false;
      this.gbTab1SelecaoBalanca.Tag = "114013";
      this.gbTab1SelecaoBalanca.Text = "Seleção de BalançasXX";
      // 
      // cbTab1BalancasPorDepartamento
      // 
      this.cbTab1BalancasPorDepartamento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTab1BalancasPorDepartamento.Enabled = false;
      this.cbTab1BalancasPorDepartamento.FormattingEnabled = true;
      this.cbTab1BalancasPorDepartamento.Location = new System.Drawing.Point(98, 42);
      this.cbTab1BalancasPorDepartamento.Name = "cbTab1BalancasPorDepartamento";
      this.cbTab1BalancasPorDepartamento.Size = new System.Drawing.Size(160, 21);
      this.cbTab1BalancasPorDepartamento.TabIndex = 4;
      this.cbTab1BalancasPorDepartamento.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
      // 
      // cbTab1BalancasPorCodigo
      // 
      this.cbTab1BalancasPorCodigo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTab1BalancasPorCodigo.Enabled = false;
      this.cbTab1BalancasPorCodigo.FormattingEnabled = true;
      this.cbTab1BalancasPorCodigo.Location = new System.Drawing.Point(98, 76);
      this.cbTab1BalancasPorCodigo.Name = "cbTab1BalancasPorCodigo";
      this.cbTab1BalancasPorCodigo.Size = new System.Drawing.Size(160, 21);
      this.cbTab1BalancasPorCodigo.TabIndex = 5;
      this.cbTab1BalancasPorCodigo.SelectedIndexChanged += new System.EventHandler(this.cbTab1BalancasPorDepartamento_SelectedIndexChanged);
      // 
      // rbTab1BalancasPorDepartamento
      // 
      this.rbTab1BalancasPorDepartamento.AutoSize = true;
      this.rbTab1BalancasPorDepartamento.Location = new System.Drawing.Point(8, 46);
      this.rbTab1BalancasPorDepartamento.Name = "rbTab1BalancasPorDepartamento";
      this.rbTab1BalancasPorDepartamento.Size = new System.Drawing.Size(109, 17);
      this.rbTab1BalancasPorDepartamento.TabIndex = 2;
      this.rbTab1BalancasPorDepartamento.Tag = "114014";
      this.rbTab1BalancasPorDepartamento.Text = "Departamento:XX";
      this.rbTab1BalancasPorDepartamento.UseVisualStyleBackColor = true;
      this.rbTab1BalancasPorDepartamento.CheckedChanged += new System.EventHandler(this.rbTab1BalancasPorDepartamento_CheckedChanged);
      // 
      // rbTab1BalancasPorCodigo
      // 
      this.rbTab1BalancasPorCodigo.AutoSize = true;
      this.rbTab1BalancasPorCodigo.Location = new System.Drawing.Point(8, 80);
      this.rbTab1BalancasPorCodigo.Name = "rbTab1BalancasPorCodigo";
      this.rbTab1BalancasPorCodigo.Size = new System.Drawing.Size(81, 17);
      this.rbTab1BalancasPorCodigo.TabIndex = 3;
      this.rbTab1BalancasPorCodigo.Tag = "114015";
      this.rbTab1BalancasPorCodigo.Text = "Balança:XX";
      this.rbTab1BalancasPorCodigo.UseVisualStyleBackColor = true;
      this.rbTab1BalancasPorCodigo.CheckedChanged += new System.EventHandler(this.rbTab1BalancasPorDepartamento_CheckedChanged);
      // 
      // rbTab1TodasBalancas
      // 
      this.rbTab1TodasBalancas.AutoSize = true;
      this.rbTab1TodasBalancas.Checked = true;
      this.rbTab1TodasBalancas.Location = new System.Drawing.Point(8, 14);
      this.rbTab1TodasBalancas.Name = "rbTab1TodasBalancas";
      this.rbTab1TodasBalancas.Size = new System.Drawing.Size(69, 17);
      this.rbTab1TodasBalancas.TabIndex = 1;
      this.rbTab1TodasBalancas.TabStop = true;
      this.rbTab1TodasBalancas.Tag = "114016";
      this.rbTab1TodasBalancas.Text = "TodasXX";
      this.rbTab1TodasBalancas.UseVisualStyleBackColor = true;
      this.rbTab1TodasBalancas.CheckedChanged += new System.EventHandler(this.rbTab1TodasBalancas_CheckedChanged);
      // 
      // gbTab1Periodo
      // 
      this.gbTab1Periodo.Controls.Add(this.lbTab1Periodo);
      this.gbTab1Periodo.Controls.Add(this.rbTab1PeriodoIntervalo);
      this.gbTab1Periodo.Controls.Add(this.rbTab1PeriodoTodosDias);
      this.gbTab1Periodo.Controls.Add(this.FdtTab1PeriodoInicio);
      this.gbTab1Periodo.Controls.Add(this.FdtTab1PeriodoFim);
      this.gbTab1Periodo.Location = new System.Drawing.Point(572, 49);
      this.gbTab1Periodo.Name = "gbTab1Periodo";
      this.gbTab1Periodo.Size = new System.Drawing.Size(307, 67);
      this.gbTab1Periodo.TabIndex = 20;
      this.gbTab1Periodo.TabStop = false;
      this.gbTab1Periodo.Tag = "114017";
      this.gbTab1Periodo.Text = "PeríodoXX";
      // 
      // lbTab1Periodo
      // 
      this.lbTab1Periodo.Location = new System.Drawing.Point(96, 45);
      this.lbTab1Periodo.Name = "lbTab1Periodo";
      this.lbTab1Periodo.Size = new System.Drawing.Size(32, 13);
      this.lbTab1Periodo.TabIndex = 11;
      this.lbTab1Periodo.Tag = "114018";
      this.lbTab1Periodo.Text = "àXX";
      this.lbTab1Periodo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rbTab1PeriodoIntervalo
      // 
      this.rbTab1PeriodoIntervalo.AutoSize = true;
      this.rbTab1PeriodoIntervalo.Location = new System.Drawing.Point(146, 19);
      this.rbTab1PeriodoIntervalo.Name = "rbTab1PeriodoIntervalo";
      this.rbTab1PeriodoIntervalo.Size = new System.Drawing.Size(127, 17);
      this.rbTab1PeriodoIntervalo.TabIndex = 18;
      this.rbTab1PeriodoIntervalo.Tag = "114019";
      this.rbTab1PeriodoIntervalo.Text = "Invervalo de datasXX";
      this.rbTab1PeriodoIntervalo.UseVisualStyleBackColor = true;
      this.rbTab1PeriodoIntervalo.CheckedChanged += new System.EventHandler(this.rbTab1PeriodoTodosDias_CheckedChanged);
      // 
      // rbTab1PeriodoTodosDias
      // 
      this.rbTab1PeriodoTodosDias.AutoSize = true;
      this.rbTab1PeriodoTodosDias.Checked = true;
      this.rbTab1PeriodoTodosDias.Location = new System.Drawing.Point(9, 19);
      this.rbTab1PeriodoTodosDias.Name = "rbTab1PeriodoTodosDias";
      this.rbTab1PeriodoTodosDias.Size = new System.Drawing.Size(105, 17);
      this.rbTab1PeriodoTodosDias.TabIndex = 17;
      this.rbTab1PeriodoTodosDias.TabStop = true;
      this.rbTab1PeriodoTodosDias.Tag = "114020";
      this.rbTab1PeriodoTodosDias.Text = "Todos os diasXX";
      this.rbTab1PeriodoTodosDias.UseVisualStyleBackColor = true;
      this.rbTab1PeriodoTodosDias.CheckedChanged += new System.EventHandler(this.rbTab1PeriodoTodosDias_CheckedChanged);
      // 
      // FdtTab1PeriodoInicio
      // 
      this.FdtTab1PeriodoInicio.CausesValidation = false;
      this.FdtTab1PeriodoInicio.Enabled = false;
      this.FdtTab1PeriodoInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.FdtTab1PeriodoInicio.Location = new System.Drawing.Point(9, 41);
      this.FdtTab1PeriodoInicio.Name = "FdtTab1PeriodoInicio";
      this.FdtTab1PeriodoInicio.Size = new System.Drawing.Size(87, 20);
      this.FdtTab1PeriodoInicio.TabIndex = 19;
      this.FdtTab1PeriodoInicio.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
      // 
      // FdtTab1PeriodoFim
      // 
      this.FdtTab1PeriodoFim.Enabled = false;
      this.FdtTab1PeriodoFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.FdtTab1PeriodoFim.Location = new System.Drawing.Point(128, 41);
      this.FdtTab1PeriodoFim.Name = "FdtTab1PeriodoFim";
      this.FdtTab1PeriodoFim.Size = new System.Drawing.Size(87, 20);
      this.FdtTab1PeriodoFim.TabIndex = 20;
      this.FdtTab1PeriodoFim.Value = new System.DateTime(2008, 11, 12, 0, 0, 0, 0);
      // 
      // gbTab1Performance
      // 
      this.gbTab1Performance.Controls.Add(this.rbTab1PerfQuantidade);
      this.gbTab1Performance.Controls.Add(this.rbTab1PerfPreco);
      this.gbTab1Performance.Controls.Add(this.rbTab1PerfPeso);
      this.gbTab1Performance.Location = new System.Drawing.Point(572, 7);
      this.gbTab1Performance.Name = "gbTab1Performance";
      this.gbTab1Performance.Size = new System.Drawing.Size(307, 37);
      this.gbTab1Performance.TabIndex = 19;
      this.gbTab1Performance.TabStop = false;
      this.gbTab1Performance.Tag = "114021";
      this.gbTab1Performance.Text = "Performance deXX";
      // 
      // rbTab1PerfQuantidade
      // 
      this.rbTab1PerfQuantidade.AutoSize = true;
      this.rbTab1PerfQuantidade.Location = new System.Drawing.Point(207, 16);
      this.rbTab1PerfQuantidade.Name = "rbTab1PerfQuantidade";
      this.rbTab1PerfQuantidade.Size = new System.Drawing.Size(94, 17);
      this.rbTab1PerfQuantidade.TabIndex = 15;
      this.rbTab1PerfQuantidade.Tag = "114022";
      this.rbTab1PerfQuantidade.Text = "QuantidadeXX";
      this.rbTab1PerfQuantidade.UseVisualStyleBackColor = true;
      this.rbTab1PerfQuantidade.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
      // 
      // rbTab1PerfPreco
      // 
      this.rbTab1PerfPreco.AutoSize = true;
      this.rbTab1PerfPreco.Location = new System.Drawing.Point(111, 16);
      this.rbTab1PerfPreco.Name = "rbTab1PerfPreco";
      this.rbTab1PerfPreco.Size = new System.Drawing.Size(67, 17);
      this.rbTab1PerfPreco.TabIndex = 14;
      this.rbTab1PerfPreco.Tag = "114024";
      this.rbTab1PerfPreco.Text = "PreçoXX";
      this.rbTab1PerfPreco.UseVisualStyleBackColor = true;
      this.rbTab1PerfPreco.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
      // 
      // rbTab1PerfPeso
      // 
      this.rbTab1PerfPeso.AutoSize = true;
      this.rbTab1PerfPeso.Checked = true;
      this.rbTab1PerfPeso.Location = new System.Drawing.Point(10, 16);
      this.rbTab1PerfPeso.Name = "rbTab1PerfPeso";
      this.rbTab1PerfPeso.Size = new System.Drawing.Size(63, 17);
      this.rbTab1PerfPeso.TabIndex = 13;
      this.rbTab1PerfPeso.TabStop = true;
      this.rbTab1PerfPeso.Tag = "114023";
      this.rbTab1PerfPeso.Text = "PesoXX";
      this.rbTab1PerfPeso.UseVisualStyleBackColor = true;
      this.rbTab1PerfPeso.CheckedChanged += new System.EventHandler(this.rbTab1PerfPeso_CheckedChanged);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.lbTab1TotalQuantidade);
      this.panel2.Controls.Add(this.lbTab1ValorTotalPeso);
      this.panel2.Controls.Add(this.lbTab1ValorTotalVendas);
      this.panel2.Controls.Add(this.lbTab1TotalPeso);
      this.panel2.Controls.Add(this.lbTab1ValorTotalQuantidade);
      this.panel2.Controls.Add(this.lbTab1ValorTotalTransacoes);
      this.panel2.Controls.Add(this.lbTab1TotalVendas);
      this.panel2.Controls.Add(this.lbTab1TotalTransacoes);
      this.panel2.Controls.Add(this.btnTab1Limpar);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 518);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(935, 43);
      this.panel2.TabIndex = 25;
      // 
      // lbTab1TotalQuantidade
      // 
      this.lbTab1TotalQuantidade.AutoSize = true;
      this.lbTab1TotalQuantidade.Location = new System.Drawing.Point(5, 23);
      this.lbTab1TotalQuantidade.Name = "lbTab1TotalQuantidade";
      this.lbTab1TotalQuantidade.Size = new System.Drawing.Size(104, 13);
      this.lbTab1TotalQuantidade.TabIndex = 37;
      this.lbTab1TotalQuantidade.Tag = "114004";
      this.lbTab1TotalQuantidade.Text = "Total quantidade:XX";
      this.lbTab1TotalQuantidade.Visible = false;
      // 
      // lbTab1ValorTotalPeso
      // 
      this.lbTab1ValorTotalPeso.Location = new System.Drawing.Point(293, 23);
      this.lbTab1ValorTotalPeso.Name = "lbTab1ValorTotalPeso";
      this.lbTab1ValorTotalPeso.Size = new System.Drawing.Size(145, 13);
      this.lbTab1ValorTotalPeso.TabIndex = 36;
      this.lbTab1ValorTotalPeso.Text = "###########";
      this.lbTab1ValorTotalPeso.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.lbTab1ValorTotalPeso.Visible = false;
      // 
      // lbTab1ValorTotalVendas
      // 
      this.lbTab1ValorTotalVendas.Location = new System.Drawing.Point(293, 6);
      this.lbTab1ValorTotalVendas.Name = "lbTab1ValorTotalVendas";
      this.lbTab1ValorTotalVendas.Size = new System.Drawing.Size(145, 13);
      this.lbTab1ValorTotalVendas.TabIndex = 35;
      this.lbTab1ValorTotalVendas.Text = "###########";
      this.lbTab1ValorTotalVendas.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.lbTab1ValorTotalVendas.Visible = false;
      // 
      // lbTab1TotalPeso
      // 
      this.lbTab1TotalPeso.AutoSize = true;
      this.lbTab1TotalPeso.Location = new System.Drawing.Point(223, 23);
      this.lbTab1TotalPeso.Name = "lbTab1TotalPeso";
      this.lbTab1TotalPeso.Size = new System.Drawing.Size(74, 13);
      this.lbTab1TotalPeso.TabIndex = 34;
      this.lbTab1TotalPeso.Tag = "114005";
      this.lbTab1TotalPeso.Text = "Total peso:XX";
      this.lbTab1TotalPeso.Visible = false;
      // 
      // lbTab1ValorTotalQuantidade
      // 
      this.lbTab1ValorTotalQuantidade.Location = new System.Drawing.Point(100, 23);
      this.lbTab1ValorTotalQuantidade.Name = "lbTab1ValorTotalQuantidade";
      this.lbTab1ValorTotalQuantidade.Size = new System.Drawing.Size(89, 13);
      this.lbTab1ValorTotalQuantidade.TabIndex = 33;
      this.lbTab1ValorTotalQuantidade.Text = "###########";
      this.lbTab1ValorTotalQuantidade.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.lbTab1ValorTotalQuantidade.Visible = false;
      // 
      // lbTab1ValorTotalTransacoes
      // 
      this.lbTab1ValorTotalTransacoes.Location = new System.Drawing.Point(100, 6);
      this.lbTab1ValorTotalTransacoes.Name = "lbTab1ValorTotalTransacoes";
      this.lbTab1ValorTotalTransacoes.Size = new System.Drawing.Size(89, 13);
      this.lbTab1ValorTotalTransacoes.TabIndex = 31;
      this.lbTab1ValorTotalTransacoes.Text = "###########";
      this.lbTab1ValorTotalTransacoes.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.lbTab1ValorTotalTransacoes.Visible = false;
      // 
      // lbTab1TotalVendas
      // 
      this.lbTab1TotalVendas.AutoSize = true;
      this.lbTab1TotalVendas.Location = new System.Drawing.Point(223, 6);
      this.lbTab1TotalVendas.Name = "lbTab1TotalVendas";
      this.lbTab1TotalVendas.Size = new System.Drawing.Size(86, 13);
      this.lbTab1TotalVendas.TabIndex = 30;
      this.lbTab1TotalVendas.Tag = "114006";
      this.lbTab1TotalVendas.Text = "Total vendas:XX";
      this.lbTab1TotalVendas.Visible = false;
      // 
      // lbTab1TotalTransacoes
      // 
      this.lbTab1TotalTransacoes.AutoSize = true;
      this.lbTab1TotalTransacoes.Location = new System.Drawing.Point(5, 6);
      this.lbTab1TotalTransacoes.Name = "lbTab1TotalTransacoes";
      this.lbTab1TotalTransacoes.Size = new System.Drawing.Size(103, 13);
      this.lbTab1TotalTransacoes.TabIndex = 29;
      this.lbTab1TotalTransacoes.Tag = "114007";
      this.lbTab1TotalTransacoes.Text = "Total transações:XX";
      this.lbTab1TotalTransacoes.Visible = false;
      // 
      // btnTab1Limpar
      // 
      this.btnTab1Limpar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnTab1Limpar.Image = Alnolor.MGV6.Formularios.Properties.Resources.trash;
      this.btnTab1Limpar.Location = new System.Drawing.Point(661, 8);
      this.btnTab1Limpar.Name = "btnTab1Limpar";
      this.btnTab1Limpar.Size = new System.Drawing.Size(100, 26);
      this.btnTab1Limpar.TabIndex = 32;
      this.btnTab1Limpar.Tag = "114008";
      this.btnTab1Limpar.Text = "LimparXX";
      this.btnTab1Limpar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnTab1Limpar.UseVisualStyleBackColor = true;
      this.btnTab1Limpar.Click += new System.EventHandler(this.btnTab1Limpar_Click);
      // 
      // pGrid
      // 
      this.pGrid.Controls.Add(this.dxGridAlnolor1);
      this.pGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pGrid.Location = new System.Drawing.Point(0, 121);
      this.pGrid.Name = "pGrid";
      this.pGrid.Size = new System.Drawing.Size(935, 397);
      this.pGrid.TabIndex = 26;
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
      this.dxGridAlnolor1.Size = new System.Drawing.Size(935, 397);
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
      // ucConsultaDadosGerenciais_Vendas
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pGrid);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Name = "ucConsultaDadosGerenciais_Vendas";
      this.Size = new System.Drawing.Size(935, 561);
      ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
      this.panel1.ResumeLayout(false);
      this.gbTab1SelecaoItens.ResumeLayout(false);
      this.gbTab1SelecaoItens.PerformLayout();
      this.gbTab1SelecaoBalanca.ResumeLayout(false);
      this.gbTab1SelecaoBalanca.PerformLayout();
      this.gbTab1Periodo.ResumeLayout(false);
      this.gbTab1Periodo.PerformLayout();
      this.gbTab1Performance.ResumeLayout(false);
      this.gbTab1Performance.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.pGrid.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dxGridAlnolor1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.GroupBox gbTab1SelecaoItens;
    private System.Windows.Forms.ComboBox cbTab1ItensPorDepartamento;
    private System.Windows.Forms.ComboBox cbTab1ItensPorCodigo;
    private System.Windows.Forms.RadioButton rbTab1ItensPorDepartamento;
    private System.Windows.Forms.RadioButton rbTab1ItensPorCodigo;
    private System.Windows.Forms.RadioButton rbTab1TodosItens;
    private System.Windows.Forms.GroupBox gbTab1SelecaoBalanca;
    private System.Windows.Forms.ComboBox cbTab1BalancasPorDepartamento;
    private System.Windows.Forms.ComboBox cbTab1BalancasPorCodigo;
    private System.Windows.Forms.RadioButton rbTab1BalancasPorDepartamento;
    private System.Windows.Forms.RadioButton rbTab1BalancasPorCodigo;
    private System.Windows.Forms.RadioButton rbTab1TodasBalancas;
    private System.Windows.Forms.GroupBox gbTab1Periodo;
    private System.Windows.Forms.Label lbTab1Periodo;
    private System.Windows.Forms.RadioButton rbTab1PeriodoIntervalo;
    private System.Windows.Forms.RadioButton rbTab1PeriodoTodosDias;
    private System.Windows.Forms.DateTimePicker FdtTab1PeriodoInicio;
    private System.Windows.Forms.DateTimePicker FdtTab1PeriodoFim;
    private System.Windows.Forms.GroupBox gbTab1Performance;
    private System.Windows.Forms.RadioButton rbTab1PerfQuantidade;
    private System.Windows.Forms.RadioButton rbTab1PerfPreco;
    private System.Windows.Forms.RadioButton rbTab1PerfPeso;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Label lbTab1TotalQuantidade;
    private System.Windows.Forms.Label lbTab1ValorTotalPeso;
    private System.Windows.Forms.Label lbTab1ValorTotalVendas;
    private System.Windows.Forms.Label lbTab1TotalPeso;
    private System.Windows.Forms.Label lbTab1ValorTotalQuantidade;
    private System.Windows.Forms.Label lbTab1ValorTotalTransacoes;
    private System.Windows.Forms.Label lbTab1TotalVendas;
    private System.Windows.Forms.Label lbTab1TotalTransacoes;
    private System.Windows.Forms.Button btnTab1Limpar;
    private System.Windows.Forms.Panel pGrid;
    private DevExpressCustom.DxGridAlnolor dxGridAlnolor1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
  }
}

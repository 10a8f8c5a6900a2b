partial class HardKeyStatusForm
{
    /// <summary>
    /// Variável de designer necessária.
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
    /// Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardKeyStatusForm));
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.lbServer = new System.Windows.Forms.TextBox();
        this.tbStatus = new System.Windows.Forms.TextBox();
        this.tabControlMonitor = new System.Windows.Forms.TabControl();
        this.tabPageAplicacao = new System.Windows.Forms.TabPage();
        this.listViewLicencas = new System.Windows.Forms.ListView();
        this.columnHeaderSerialLoja = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderSoftware = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderLicencas = new System.Windows.Forms.ColumnHeader();
        this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderVersao = new System.Windows.Forms.ColumnHeader();
        this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
        this.tabPageSessoes = new System.Windows.Forms.TabPage();
        this.panelLogWindows = new System.Windows.Forms.Panel();
        this.labelBalancas = new System.Windows.Forms.Label();
        this.listViewSessions = new System.Windows.Forms.ListView();
        this.ColumnIpSessions = new System.Windows.Forms.ColumnHeader();
        this.ColumnPCUserSessions = new System.Windows.Forms.ColumnHeader();
        this.ColumnSitemaSessions = new System.Windows.Forms.ColumnHeader();
        this.ColumnUserSessions = new System.Windows.Forms.ColumnHeader();
        this.ColumnLastFileSessions = new System.Windows.Forms.ColumnHeader();
        this.tabPageBalancas = new System.Windows.Forms.TabPage();
        this.listViewServer = new System.Windows.Forms.ListView();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.tabPageLog = new System.Windows.Forms.TabPage();
        this.verLogJanelaButton = new System.Windows.Forms.Button();
        this.listBoxDebug = new System.Windows.Forms.ListBox();
        this.panel2 = new System.Windows.Forms.Panel();
        this.btnSupport = new System.Windows.Forms.Button();
        this.btnWeb = new System.Windows.Forms.Button();
        this.buttonKickLMP = new System.Windows.Forms.Button();
        this.btnLogTela = new System.Windows.Forms.Button();
        this.btnSair = new System.Windows.Forms.Button();
        this.btnUpdateLicence = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.tbLogCloud = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.panelAplicacao = new System.Windows.Forms.Panel();
        this.timerAtualizaTela = new System.Windows.Forms.Timer(this.components);
        this.tabControlMonitor.SuspendLayout();
        this.tabPageAplicacao.SuspendLayout();
        this.tabPageSessoes.SuspendLayout();
        this.panelLogWindows.SuspendLayout();
        this.tabPageBalancas.SuspendLayout();
        this.tabPageLog.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel1.SuspendLayout();
        this.panelAplicacao.SuspendLayout();
        base.SuspendLayout();

        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(4, 14);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(70, 13);
        this.label1.TabIndex = 0;
        this.label1.Tag = "85";
        this.label1.Text = "Servidor:";

        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(4, 37);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(64, 13);
        this.label2.TabIndex = 2;
        this.label2.Tag = "86";
        this.label2.Text = "Status:";

        this.lbServer.Location = new System.Drawing.Point(103, 11);
        this.lbServer.Name = "lbServerName";
        this.lbServer.Size = new System.Drawing.Size(640, 20);
        this.lbServer.TabIndex = 1;
        this.lbServer.Leave += new System.EventHandler(this.SalvarQuery);

        this.tbStatus.Enabled = false;
        this.tbStatus.Location = new System.Drawing.Point(103, 37);
        this.tbStatus.Name = "tbStatus";
        this.tbStatus.Size = new System.Drawing.Size(640, 20);
        this.tbStatus.TabIndex = 3;

        this.tabControlMonitor.Controls.Add(this.tabPageAplicacao);
        this.tabControlMonitor.Controls.Add(this.tabPageSessoes);
        this.tabControlMonitor.Controls.Add(this.tabPageBalancas);
        this.tabControlMonitor.Controls.Add(this.tabPageLog);
        this.tabControlMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlMonitor.Location = new System.Drawing.Point(0, 0);
        this.tabControlMonitor.Name = "tabControlMonitor";
        this.tabControlMonitor.SelectedIndex = 0;
        this.tabControlMonitor.Size = new System.Drawing.Size(868, 415);
        this.tabControlMonitor.TabIndex = 0;
        this.tabControlMonitor.SelectedIndexChanged += new System.EventHandler(this.tabControlMonitor_SelectedIndexChanged);

        this.tabPageAplicacao.Controls.Add(this.listViewLicencas);
        this.tabPageAplicacao.Location = new System.Drawing.Point(4, 22);
        this.tabPageAplicacao.Name = "tabPageAplicacao";
        this.tabPageAplicacao.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageAplicacao.Size = new System.Drawing.Size(860, 389);
        this.tabPageAplicacao.TabIndex = 0;
        this.tabPageAplicacao.Tag = "89";
        this.tabPageAplicacao.Text = "Licenças de Aplicação";
        this.tabPageAplicacao.UseVisualStyleBackColor = true;

        this.listViewLicencas.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeaderSerialLoja,
        this.columnHeaderSoftware,
        this.columnHeaderLicencas,
        this.columnHeader26,
        this.columnHeaderVersao,
        this.columnHeader27,
        this.columnHeaderStatus});
        this.listViewLicencas.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewLicencas.FullRowSelect = true;
        this.listViewLicencas.HideSelection = false;
        this.listViewLicencas.Location = new System.Drawing.Point(3, 3);
        this.listViewLicencas.Name = "listViewServerLicense";
        this.listViewLicencas.Size = new System.Drawing.Size(854, 383);
        this.listViewLicencas.TabIndex = 0;
        this.listViewLicencas.UseCompatibleStateImageBehavior = false;
        this.listViewLicencas.View = System.Windows.Forms.View.Details;

        this.columnHeaderSerialLoja.Tag = "138";
        this.columnHeaderSerialLoja.Text = "Serial";
        this.columnHeaderSerialLoja.Width = 120;

        this.columnHeaderSoftware.Tag = "105";
        this.columnHeaderSoftware.Text = "Software";
        this.columnHeaderSoftware.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderSoftware.Width = 70;

        this.columnHeaderLicencas.Tag = "89";
        this.columnHeaderLicencas.Text = "Licenças de Aplicação";
        this.columnHeaderLicencas.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderLicencas.Width = 77;

        this.columnHeader26.Tag = "136";
        this.columnHeader26.Text = "Funcionalidades";
        this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader26.Width = 120;

        this.columnHeaderVersao.Tag = "52";
        this.columnHeaderVersao.Text = "Versão";
        this.columnHeaderVersao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderVersao.Width = 117;

        this.columnHeader27.Tag = "137";
        this.columnHeader27.Text = "Id Licença";
        this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader27.Width = 193;

        this.columnHeaderStatus.Tag = "172";
        this.columnHeaderStatus.Text = "Status";
        this.columnHeaderStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeaderStatus.Width = 146;

        this.tabPageSessoes.Controls.Add(this.panelLogWindows);
        this.tabPageSessoes.Controls.Add(this.listViewSessions);
        this.tabPageSessoes.Location = new System.Drawing.Point(4, 22);
        this.tabPageSessoes.Name = "tabPageSessoes";
        this.tabPageSessoes.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageSessoes.Size = new System.Drawing.Size(834, 389);
        this.tabPageSessoes.TabIndex = 2;
        this.tabPageSessoes.Tag = "120";
        this.tabPageSessoes.Text = "Sessões";
        this.tabPageSessoes.UseVisualStyleBackColor = true;

        this.panelLogWindows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.panelLogWindows.Controls.Add(this.labelBalancas);
        this.panelLogWindows.Location = new System.Drawing.Point(3, 342);
        this.panelLogWindows.Name = "panelLogWindows";
        this.panelLogWindows.Size = new System.Drawing.Size(828, 42);
        this.panelLogWindows.TabIndex = 3;

        this.labelBalancas.AutoSize = true;
        this.labelBalancas.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labelBalancas.Location = new System.Drawing.Point(0, 0);
        this.labelBalancas.Name = "labelBalancas";
        this.labelBalancas.Size = new System.Drawing.Size(130, 13);
        this.labelBalancas.TabIndex = 0;
        this.labelBalancas.Tag = "172";
        this.labelBalancas.Text = "Aplicação: ";

        this.listViewSessions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.listViewSessions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.ColumnIpSessions,
        this.ColumnPCUserSessions,
        this.ColumnSitemaSessions,
        this.ColumnUserSessions,
        this.ColumnLastFileSessions});
        this.listViewSessions.FullRowSelect = true;
        this.listViewSessions.HideSelection = false;
        this.listViewSessions.Location = new System.Drawing.Point(3, 3);
        this.listViewSessions.Name = "listViewSessions";
        this.listViewSessions.Size = new System.Drawing.Size(828, 332);
        this.listViewSessions.TabIndex = 2;
        this.listViewSessions.UseCompatibleStateImageBehavior = false;
        this.listViewSessions.View = System.Windows.Forms.View.Details;

        this.ColumnIpSessions.Tag = "162";
        this.ColumnIpSessions.Text = "IP";
        this.ColumnIpSessions.Width = 132;

        this.ColumnPCUserSessions.Tag = "171";
        this.ColumnPCUserSessions.Text = "PC usuario";
        this.ColumnPCUserSessions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.ColumnPCUserSessions.Width = 243;

        this.ColumnSitemaSessions.Tag = "105";
        this.ColumnSitemaSessions.Text = "Software";
        this.ColumnSitemaSessions.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.ColumnSitemaSessions.Width = 70;

        this.ColumnUserSessions.Tag = "170";
        this.ColumnUserSessions.Text = "Usuario";
        this.ColumnUserSessions.Width = 150;

        this.ColumnLastFileSessions.Tag = "175";
        this.ColumnLastFileSessions.Text = "Último arquivo lido";
        this.ColumnLastFileSessions.Width = 212;

        this.tabPageBalancas.Controls.Add(this.listViewServer);
        this.tabPageBalancas.Location = new System.Drawing.Point(4, 22);
        this.tabPageBalancas.Name = "tabPageBalancas";
        this.tabPageBalancas.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageBalancas.Size = new System.Drawing.Size(834, 389);
        this.tabPageBalancas.TabIndex = 1;
        this.tabPageBalancas.Tag = "88";
        this.tabPageBalancas.Text = "Balanças";
        this.tabPageBalancas.UseVisualStyleBackColor = true;

        this.listViewServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader6,
        this.columnHeader5,
        this.columnHeader1});
        this.listViewServer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.listViewServer.FullRowSelect = true;
        this.listViewServer.HideSelection = false;
        this.listViewServer.Location = new System.Drawing.Point(3, 3);
        this.listViewServer.Name = "listViewServerProd";
        this.listViewServer.Size = new System.Drawing.Size(828, 383);
        this.listViewServer.TabIndex = 1;
        this.listViewServer.UseCompatibleStateImageBehavior = false;
        this.listViewServer.View = System.Windows.Forms.View.Details;

        this.columnHeader6.Tag = "112";
        this.columnHeader6.Text = "Balança";
        this.columnHeader6.Width = 150;

        this.columnHeader5.Tag = "79";
        this.columnHeader5.Text = "Leitura";
        this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader5.Width = 150;

        this.columnHeader1.Tag = "105";
        this.columnHeader1.Text = "Software";
        this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.columnHeader1.Width = 100;

        this.tabPageLog.Controls.Add(this.verLogJanelaButton);
        this.tabPageLog.Controls.Add(this.listBoxDebug);
        this.tabPageLog.Location = new System.Drawing.Point(4, 22);
        this.tabPageLog.Margin = new System.Windows.Forms.Padding(2);
        this.tabPageLog.Name = "tabPageLog";
        this.tabPageLog.Padding = new System.Windows.Forms.Padding(2);
        this.tabPageLog.Size = new System.Drawing.Size(834, 389);
        this.tabPageLog.TabIndex = 3;
        this.tabPageLog.Tag = "96";
        this.tabPageLog.Text = "Log";
        this.tabPageLog.UseVisualStyleBackColor = true;

        this.verLogJanelaButton.Location = new System.Drawing.Point(4, 5);
        this.verLogJanelaButton.Margin = new System.Windows.Forms.Padding(2);
        this.verLogJanelaButton.Name = "verLogJanelaButton";
        this.verLogJanelaButton.Size = new System.Drawing.Size(99, 23);
        this.verLogJanelaButton.TabIndex = 1;
        this.verLogJanelaButton.Tag = "97";
        this.verLogJanelaButton.Text = "Limpar Log janela";
        this.verLogJanelaButton.UseVisualStyleBackColor = true;
        this.verLogJanelaButton.Click += new System.EventHandler(this.btnClear_ClickLog);

        this.listBoxDebug.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.listBoxDebug.FormattingEnabled = true;
        this.listBoxDebug.Location = new System.Drawing.Point(2, 32);
        this.listBoxDebug.Margin = new System.Windows.Forms.Padding(2);
        this.listBoxDebug.Name = "listBoxDebug";
        this.listBoxDebug.Size = new System.Drawing.Size(830, 355);
        this.listBoxDebug.TabIndex = 0;

        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.btnSupport);
        this.panel2.Controls.Add(this.btnWeb);
        this.panel2.Controls.Add(this.buttonKickLMP);
        this.panel2.Controls.Add(this.btnLogTela);
        this.panel2.Controls.Add(this.btnSair);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel2.Location = new System.Drawing.Point(0, 538);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(870, 48);
        this.panel2.TabIndex = 1;

        this.btnSupport.Location = new System.Drawing.Point(524, 12);
        this.btnSupport.Name = "btnSupport";
        this.btnSupport.Size = new System.Drawing.Size(135, 23);
        this.btnSupport.TabIndex = 8;
        this.btnSupport.Tag = "130";
        this.btnSupport.Text = "Support";
        this.btnSupport.UseVisualStyleBackColor = true;
        this.btnSupport.Click += new System.EventHandler(this.SuporteCloud_Click);

        this.btnWeb.Location = new System.Drawing.Point(353, 12);
        this.btnWeb.Name = "btnWeb";
        this.btnWeb.Size = new System.Drawing.Size(135, 23);
        this.btnWeb.TabIndex = 7;
        this.btnWeb.Tag = "133";
        this.btnWeb.Text = "Abrir Site";
        this.btnWeb.UseVisualStyleBackColor = true;
        this.btnWeb.Click += new System.EventHandler(this.btnWeb_Click);

        this.buttonKickLMP.Enabled = false;
        this.buttonKickLMP.Location = new System.Drawing.Point(11, 12);
        this.buttonKickLMP.Name = "buttonKickLMP";
        this.buttonKickLMP.Size = new System.Drawing.Size(135, 23);
        this.buttonKickLMP.TabIndex = 0;
        this.buttonKickLMP.Tag = "78";
        this.buttonKickLMP.Text = "Configurar";
        this.buttonKickLMP.UseVisualStyleBackColor = true;
        this.buttonKickLMP.Click += new System.EventHandler(this.buttonKickLMP_Click);

        this.btnLogTela.Location = new System.Drawing.Point(182, 12);
        this.btnLogTela.Name = "btnLogTela";
        this.btnLogTela.Size = new System.Drawing.Size(135, 23);
        this.btnLogTela.TabIndex = 1;
        this.btnLogTela.Tag = "128";
        this.btnLogTela.Text = "Our Requests";
        this.btnLogTela.UseVisualStyleBackColor = true;
        this.btnLogTela.Click += new System.EventHandler(this.btnLogTela_Click);

        this.btnSair.Location = new System.Drawing.Point(695, 12);
        this.btnSair.Name = "btnSair";
        this.btnSair.Size = new System.Drawing.Size(135, 23);
        this.btnSair.TabIndex = 2;
        this.btnSair.Tag = "131";
        this.btnSair.Text = "Sair";
        this.btnSair.UseVisualStyleBackColor = true;
        this.btnSair.Click += new System.EventHandler(this.ButtonStartStop_Click);

        this.btnUpdateLicence.Location = new System.Drawing.Point(749, 10);
        this.btnUpdateLicence.Name = "btnUpdateLicence";
        this.btnUpdateLicence.Size = new System.Drawing.Size(81, 23);
        this.btnUpdateLicence.TabIndex = 4;
        this.btnUpdateLicence.Tag = "132";
        this.btnUpdateLicence.Text = "Atualizar";
        this.btnUpdateLicence.UseVisualStyleBackColor = true;
        this.btnUpdateLicence.Click += new System.EventHandler(this.btnUpdateLicence_Click);

        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.tbLogCloud);
        this.panel1.Controls.Add(this.label3);
        this.panel1.Controls.Add(this.btnUpdateLicence);
        this.panel1.Controls.Add(this.lbServer);
        this.panel1.Controls.Add(this.label1);
        this.panel1.Controls.Add(this.label2);
        this.panel1.Controls.Add(this.tbStatus);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(870, 121);
        this.panel1.TabIndex = 0;

        this.tbLogCloud.BackColor = System.Drawing.SystemColors.Control;
        this.tbLogCloud.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.tbLogCloud.Location = new System.Drawing.Point(103, 63);
        this.tbLogCloud.Multiline = true;
        this.tbLogCloud.Name = "tbLogCloud";
        this.tbLogCloud.ReadOnly = true;
        this.tbLogCloud.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.tbLogCloud.Size = new System.Drawing.Size(727, 51);
        this.tbLogCloud.TabIndex = 7;

        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(4, 63);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(114, 13);
        this.label3.TabIndex = 5;
        this.label3.Tag = "98";
        this.label3.Text = "Informação:";

        this.panelAplicacao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelAplicacao.Controls.Add(this.tabControlMonitor);
        this.panelAplicacao.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelAplicacao.Location = new System.Drawing.Point(0, 121);
        this.panelAplicacao.Name = "panelAplicacao";
        this.panelAplicacao.Size = new System.Drawing.Size(870, 417);
        this.panelAplicacao.TabIndex = 6;

        this.timerAtualizaTela.Interval = 1000;
        this.timerAtualizaTela.Tick += new System.EventHandler(this.TimerAtualizaTela_Tick);

        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(870, 586);
        base.Controls.Add(this.panelAplicacao);
        base.Controls.Add(this.panel1);
        base.Controls.Add(this.panel2);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        base.Margin = new System.Windows.Forms.Padding(2);
        base.MaximizeBox = false;
        base.Name = "frmScaleLabelGenator";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        base.Tag = "114";
        this.Text = "Monitor Prix";
        this.Load += new System.EventHandler(this.HardKeyStatusForm_Load);
        this.tabControlMonitor.ResumeLayout(false);
        this.tabPageAplicacao.ResumeLayout(false);
        this.tabPageSessoes.ResumeLayout(false);
        this.panelLogWindows.ResumeLayout(false);
        this.panelLogWindows.PerformLayout();
        this.tabPageBalancas.ResumeLayout(false);
        this.tabPageLog.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.panelAplicacao.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox lbServer;
    private System.Windows.Forms.TextBox tbStatus;
    private System.Windows.Forms.TabControl tabControlMonitor;
    private System.Windows.Forms.TabPage tabPageAplicacao;
    private System.Windows.Forms.TabPage tabPageBalancas;
    private System.Windows.Forms.TabPage tabPageSessoes;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnUpdateLicence;
    private System.Windows.Forms.Button btnLogTela;
    private System.Windows.Forms.Button btnSair;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panelAplicacao;
    private System.Windows.Forms.ListView listViewLicencas;
    private System.Windows.Forms.ColumnHeader columnHeaderSerialLoja;
    private System.Windows.Forms.ColumnHeader columnHeaderSoftware;
    private System.Windows.Forms.ColumnHeader columnHeaderLicencas;
    private System.Windows.Forms.ColumnHeader columnHeader26;
    private System.Windows.Forms.ColumnHeader columnHeaderVersao;
    private System.Windows.Forms.ListView listViewServer;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ListView listViewSessions;
    private System.Windows.Forms.ColumnHeader ColumnIpSessions;
    private System.Windows.Forms.ColumnHeader ColumnPCUserSessions;
    private System.Windows.Forms.ColumnHeader ColumnSitemaSessions;
    private System.Windows.Forms.ColumnHeader ColumnUserSessions;
    private System.Windows.Forms.Button buttonKickLMP;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TabPage tabPageLog;
    private System.Windows.Forms.Button verLogJanelaButton;
    private System.Windows.Forms.ListBox listBoxDebug;
    private System.Windows.Forms.Timer timerAtualizaTela;
    private System.Windows.Forms.Button btnWeb;
    private System.Windows.Forms.Panel panelLogWindows;
    private System.Windows.Forms.Label labelBalancas;
    private System.Windows.Forms.ColumnHeader columnHeader27;
    private System.Windows.Forms.Button btnSupport;
    private System.Windows.Forms.ColumnHeader ColumnLastFileSessions;
    private System.Windows.Forms.ColumnHeader columnHeaderStatus;
    private System.Windows.Forms.TextBox tbLogCloud;
}

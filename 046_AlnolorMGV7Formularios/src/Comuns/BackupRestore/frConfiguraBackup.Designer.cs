namespace Alnolor.MGV7.Formularios.Comuns.BackupRestore
{
    partial class frConfiguraBackup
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblCompactacao = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCompactacao = new System.Windows.Forms.TrackBar();
            this.btnSelecionaPastaBackup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txbPastaBackup = new System.Windows.Forms.TextBox();
            this.txtHorario = new DevExpress.XtraEditors.TimeEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpUltimoBackup = new System.Windows.Forms.DateTimePicker();
            this.cbAtivaBkp = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.tcBackupRestore = new System.Windows.Forms.TabControl();
            this.tpBackup = new System.Windows.Forms.TabPage();
            this.btnIpsGW = new System.Windows.Forms.Button();
            this.txtCompResponsavel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudDiasArmazenamento = new System.Windows.Forms.NumericUpDown();
            this.ckApagar = new System.Windows.Forms.CheckBox();
            this.tpRestore = new System.Windows.Forms.TabPage();
            this.pnRestaura = new System.Windows.Forms.Panel();
            this.btnIniciaRestauracao = new System.Windows.Forms.Button();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.pnlRadioButton = new System.Windows.Forms.Panel();
            this.rbRestaurarSuporte = new System.Windows.Forms.RadioButton();
            this.rbRestaurarPasta = new System.Windows.Forms.RadioButton();
            this.pnRestaurarSuporte = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtArquivoSuporte = new System.Windows.Forms.TextBox();
            this.btnPastaEscolherSuporte = new System.Windows.Forms.Button();
            this.pnRestaurarPasta = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPastaConfigurada = new System.Windows.Forms.Label();
            this.cbArquivosRestore = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnExecutar = new System.Windows.Forms.Button();
            this.toolTipBackup = new System.Windows.Forms.ToolTip(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompactacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHorario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tcBackupRestore.SuspendLayout();
            this.tpBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiasArmazenamento)).BeginInit();
            this.tpRestore.SuspendLayout();
            this.pnRestaura.SuspendLayout();
            this.pnlRadioButton.SuspendLayout();
            this.pnRestaurarSuporte.SuspendLayout();
            this.pnRestaurarPasta.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(601, 440);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnExecutar);
            this.pBotoes.Location = new System.Drawing.Point(515, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 440);
            this.pBotoes.Controls.SetChildIndex(this.btnExecutar, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(7, 40);
            this.btnCancelar.Tag = "115437";
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.tcBackupRestore);
            this.pTraducao.Size = new System.Drawing.Size(509, 440);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 399);
            // 
            // lblCompactacao
            // 
            this.lblCompactacao.AutoSize = true;
            this.lblCompactacao.Location = new System.Drawing.Point(277, 199);
            this.lblCompactacao.Name = "lblCompactacao";
            this.lblCompactacao.Size = new System.Drawing.Size(96, 13);
            this.lblCompactacao.TabIndex = 26;
            this.lblCompactacao.Text = "Compactação...XX";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 199);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 25;
            this.label18.Tag = "115385";
            this.label18.Text = "CompactaçãoXX";
            // 
            // tbCompactacao
            // 
            this.tbCompactacao.LargeChange = 1;
            this.tbCompactacao.Location = new System.Drawing.Point(98, 199);
            this.tbCompactacao.Maximum = 3;
            this.tbCompactacao.Name = "tbCompactacao";
            this.tbCompactacao.Size = new System.Drawing.Size(166, 45);
            this.tbCompactacao.TabIndex = 7;
            this.tbCompactacao.ValueChanged += new System.EventHandler(this.tbCompactacao_ValueChanged);
            // 
            // btnSelecionaPastaBackup
            // 
            this.btnSelecionaPastaBackup.Location = new System.Drawing.Point(396, 58);
            this.btnSelecionaPastaBackup.Name = "btnSelecionaPastaBackup";
            this.btnSelecionaPastaBackup.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaBackup.TabIndex = 3;
            this.btnSelecionaPastaBackup.Text = "...";
            this.btnSelecionaPastaBackup.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaBackup.Click += new System.EventHandler(this.btnSelecionaPastaBackup_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 23;
            this.label1.Tag = "115382";
            this.label1.Text = "Pasta onde será salvo o backupXX";
            // 
            // txbPastaBackup
            // 
            this.txbPastaBackup.Location = new System.Drawing.Point(6, 61);
            this.txbPastaBackup.MaxLength = 1024;
            this.txbPastaBackup.Name = "txbPastaBackup";
            this.txbPastaBackup.Size = new System.Drawing.Size(365, 20);
            this.txbPastaBackup.TabIndex = 2;
            // 
            // txtHorario
            // 
            this.txtHorario.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txtHorario.Location = new System.Drawing.Point(6, 107);
            this.txtHorario.Name = "txtHorario";
            this.txtHorario.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtHorario.Size = new System.Drawing.Size(100, 20);
            this.txtHorario.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(237, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 29;
            this.label2.Tag = "115384";
            this.label2.Text = "Data do último backup..XX";
            // 
            // dtpUltimoBackup
            // 
            this.dtpUltimoBackup.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpUltimoBackup.Enabled = false;
            this.dtpUltimoBackup.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUltimoBackup.Location = new System.Drawing.Point(237, 107);
            this.dtpUltimoBackup.Name = "dtpUltimoBackup";
            this.dtpUltimoBackup.Size = new System.Drawing.Size(131, 20);
            this.dtpUltimoBackup.TabIndex = 35;
            this.dtpUltimoBackup.TabStop = false;
            // 
            // cbAtivaBkp
            // 
            this.cbAtivaBkp.AutoSize = true;
            this.cbAtivaBkp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAtivaBkp.Location = new System.Drawing.Point(6, 16);
            this.cbAtivaBkp.Name = "cbAtivaBkp";
            this.cbAtivaBkp.Size = new System.Drawing.Size(110, 17);
            this.cbAtivaBkp.TabIndex = 1;
            this.cbAtivaBkp.Tag = "115381";
            this.cbAtivaBkp.Text = "Ativar Backup XX";
            this.cbAtivaBkp.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(174, 13);
            this.label7.TabIndex = 27;
            this.label7.Tag = "115383";
            this.label7.Text = "Horário para executar o backup:XX";
            // 
            // tcBackupRestore
            // 
            this.tcBackupRestore.Controls.Add(this.tpBackup);
            this.tcBackupRestore.Controls.Add(this.tpRestore);
            this.tcBackupRestore.Location = new System.Drawing.Point(12, 12);
            this.tcBackupRestore.Name = "tcBackupRestore";
            this.tcBackupRestore.SelectedIndex = 0;
            this.tcBackupRestore.Size = new System.Drawing.Size(487, 418);
            this.tcBackupRestore.TabIndex = 0;
            this.tcBackupRestore.SelectedIndexChanged += new System.EventHandler(this.tcBackupRestore_SelectedIndexChanged);
            // 
            // tpBackup
            // 
            this.tpBackup.Controls.Add(this.btnIpsGW);
            this.tpBackup.Controls.Add(this.txtCompResponsavel);
            this.tpBackup.Controls.Add(this.label3);
            this.tpBackup.Controls.Add(this.label13);
            this.tpBackup.Controls.Add(this.nudDiasArmazenamento);
            this.tpBackup.Controls.Add(this.ckApagar);
            this.tpBackup.Controls.Add(this.txbPastaBackup);
            this.tpBackup.Controls.Add(this.label1);
            this.tpBackup.Controls.Add(this.label7);
            this.tpBackup.Controls.Add(this.txtHorario);
            this.tpBackup.Controls.Add(this.btnSelecionaPastaBackup);
            this.tpBackup.Controls.Add(this.tbCompactacao);
            this.tpBackup.Controls.Add(this.cbAtivaBkp);
            this.tpBackup.Controls.Add(this.label18);
            this.tpBackup.Controls.Add(this.label2);
            this.tpBackup.Controls.Add(this.lblCompactacao);
            this.tpBackup.Controls.Add(this.dtpUltimoBackup);
            this.tpBackup.Location = new System.Drawing.Point(4, 22);
            this.tpBackup.Name = "tpBackup";
            this.tpBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tpBackup.Size = new System.Drawing.Size(479, 392);
            this.tpBackup.TabIndex = 0;
            this.tpBackup.Tag = "115386";
            this.tpBackup.Text = "Configurar BackupXX";
            this.tpBackup.UseVisualStyleBackColor = true;
            // 
            // btnIpsGW
            // 
            this.btnIpsGW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIpsGW.Location = new System.Drawing.Point(252, 272);
            this.btnIpsGW.Name = "btnIpsGW";
            this.btnIpsGW.Size = new System.Drawing.Size(27, 19);
            this.btnIpsGW.TabIndex = 44;
            this.btnIpsGW.Text = "...";
            this.btnIpsGW.UseCompatibleTextRendering = true;
            this.btnIpsGW.UseVisualStyleBackColor = false;
            this.btnIpsGW.Click += new System.EventHandler(this.btnIpsGW_Click);
            // 
            // txtCompResponsavel
            // 
            this.txtCompResponsavel.Location = new System.Drawing.Point(6, 272);
            this.txtCompResponsavel.MaxLength = 100;
            this.txtCompResponsavel.Name = "txtCompResponsavel";
            this.txtCompResponsavel.Size = new System.Drawing.Size(226, 20);
            this.txtCompResponsavel.TabIndex = 42;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(240, 13);
            this.label3.TabIndex = 43;
            this.label3.Tag = "115411";
            this.label3.Text = "Computador responsável por realizar o backupXX";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(242, 148);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 13);
            this.label13.TabIndex = 41;
            this.label13.Tag = "115389";
            this.label13.Text = "Dias de ArmazenamentoXX";
            // 
            // nudDiasArmazenamento
            // 
            this.nudDiasArmazenamento.Location = new System.Drawing.Point(180, 144);
            this.nudDiasArmazenamento.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudDiasArmazenamento.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDiasArmazenamento.Name = "nudDiasArmazenamento";
            this.nudDiasArmazenamento.Size = new System.Drawing.Size(54, 20);
            this.nudDiasArmazenamento.TabIndex = 6;
            this.nudDiasArmazenamento.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // ckApagar
            // 
            this.ckApagar.AutoSize = true;
            this.ckApagar.Location = new System.Drawing.Point(6, 146);
            this.ckApagar.Name = "ckApagar";
            this.ckApagar.Size = new System.Drawing.Size(144, 17);
            this.ckApagar.TabIndex = 5;
            this.ckApagar.Tag = "115388";
            this.ckApagar.Text = "Apagar backups apósXX";
            this.ckApagar.UseVisualStyleBackColor = true;
            // 
            // tpRestore
            // 
            this.tpRestore.Controls.Add(this.pnRestaura);
            this.tpRestore.Controls.Add(this.pnlRadioButton);
            this.tpRestore.Controls.Add(this.pnRestaurarSuporte);
            this.tpRestore.Controls.Add(this.pnRestaurarPasta);
            this.tpRestore.Controls.Add(this.label10);
            this.tpRestore.Location = new System.Drawing.Point(4, 22);
            this.tpRestore.Name = "tpRestore";
            this.tpRestore.Padding = new System.Windows.Forms.Padding(3);
            this.tpRestore.Size = new System.Drawing.Size(479, 392);
            this.tpRestore.TabIndex = 1;
            this.tpRestore.Tag = "115387";
            this.tpRestore.Text = "Restaurar BackupXX";
            this.tpRestore.UseVisualStyleBackColor = true;
            // 
            // pnRestaura
            // 
            this.pnRestaura.Controls.Add(this.btnIniciaRestauracao);
            this.pnRestaura.Controls.Add(this.txtLog);
            this.pnRestaura.Location = new System.Drawing.Point(10, 144);
            this.pnRestaura.Name = "pnRestaura";
            this.pnRestaura.Padding = new System.Windows.Forms.Padding(10);
            this.pnRestaura.Size = new System.Drawing.Size(462, 239);
            this.pnRestaura.TabIndex = 14;
            // 
            // btnIniciaRestauracao
            // 
            this.btnIniciaRestauracao.Location = new System.Drawing.Point(9, 11);
            this.btnIniciaRestauracao.Name = "btnIniciaRestauracao";
            this.btnIniciaRestauracao.Size = new System.Drawing.Size(445, 23);
            this.btnIniciaRestauracao.TabIndex = 1;
            this.btnIniciaRestauracao.Tag = "115415";
            this.btnIniciaRestauracao.Text = "Restaurar o backup selecionadoXX";
            this.btnIniciaRestauracao.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIniciaRestauracao.UseVisualStyleBackColor = true;
            this.btnIniciaRestauracao.Click += new System.EventHandler(this.btnIniciaRestauracao_Click);
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtLog.Location = new System.Drawing.Point(10, 45);
            this.txtLog.Margin = new System.Windows.Forms.Padding(10);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(442, 184);
            this.txtLog.TabIndex = 7;
            // 
            // pnlRadioButton
            // 
            this.pnlRadioButton.Controls.Add(this.rbRestaurarSuporte);
            this.pnlRadioButton.Controls.Add(this.rbRestaurarPasta);
            this.pnlRadioButton.Location = new System.Drawing.Point(10, 6);
            this.pnlRadioButton.Name = "pnlRadioButton";
            this.pnlRadioButton.Size = new System.Drawing.Size(459, 24);
            this.pnlRadioButton.TabIndex = 13;
            // 
            // rbRestaurarSuporte
            // 
            this.rbRestaurarSuporte.AutoSize = true;
            this.rbRestaurarSuporte.Location = new System.Drawing.Point(253, 3);
            this.rbRestaurarSuporte.Name = "rbRestaurarSuporte";
            this.rbRestaurarSuporte.Size = new System.Drawing.Size(140, 17);
            this.rbRestaurarSuporte.TabIndex = 10;
            this.rbRestaurarSuporte.Tag = "11503";
            this.rbRestaurarSuporte.Text = "Restaurar do SuporteXX";
            this.rbRestaurarSuporte.UseVisualStyleBackColor = true;
            this.rbRestaurarSuporte.CheckedChanged += new System.EventHandler(this.rbRestaurarPasta_CheckedChanged);
            // 
            // rbRestaurarPasta
            // 
            this.rbRestaurarPasta.AutoSize = true;
            this.rbRestaurarPasta.Location = new System.Drawing.Point(65, 3);
            this.rbRestaurarPasta.Name = "rbRestaurarPasta";
            this.rbRestaurarPasta.Size = new System.Drawing.Size(133, 17);
            this.rbRestaurarPasta.TabIndex = 9;
            this.rbRestaurarPasta.Tag = "11502";
            this.rbRestaurarPasta.Text = "Restaurar da Pasta XX";
            this.rbRestaurarPasta.UseVisualStyleBackColor = true;
            this.rbRestaurarPasta.CheckedChanged += new System.EventHandler(this.rbRestaurarPasta_CheckedChanged);
            // 
            // pnRestaurarSuporte
            // 
            this.pnRestaurarSuporte.Controls.Add(this.label6);
            this.pnRestaurarSuporte.Controls.Add(this.txtArquivoSuporte);
            this.pnRestaurarSuporte.Controls.Add(this.btnPastaEscolherSuporte);
            this.pnRestaurarSuporte.Location = new System.Drawing.Point(10, 92);
            this.pnRestaurarSuporte.Name = "pnRestaurarSuporte";
            this.pnRestaurarSuporte.Size = new System.Drawing.Size(459, 44);
            this.pnRestaurarSuporte.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 13);
            this.label6.TabIndex = 24;
            this.label6.Tag = "11500";
            this.label6.Text = "Selecione o arquivo de suporte";
            // 
            // txtArquivoSuporte
            // 
            this.txtArquivoSuporte.Location = new System.Drawing.Point(10, 20);
            this.txtArquivoSuporte.MaxLength = 1024;
            this.txtArquivoSuporte.Name = "txtArquivoSuporte";
            this.txtArquivoSuporte.Size = new System.Drawing.Size(280, 20);
            this.txtArquivoSuporte.TabIndex = 4;
            // 
            // btnPastaEscolherSuporte
            // 
            this.btnPastaEscolherSuporte.Location = new System.Drawing.Point(296, 20);
            this.btnPastaEscolherSuporte.Name = "btnPastaEscolherSuporte";
            this.btnPastaEscolherSuporte.Size = new System.Drawing.Size(31, 23);
            this.btnPastaEscolherSuporte.TabIndex = 5;
            this.btnPastaEscolherSuporte.Text = "...";
            this.btnPastaEscolherSuporte.UseVisualStyleBackColor = true;
            this.btnPastaEscolherSuporte.Click += new System.EventHandler(this.btnPastaEscolherSuporte_Click);
            // 
            // pnRestaurarPasta
            // 
            this.pnRestaurarPasta.Controls.Add(this.label4);
            this.pnRestaurarPasta.Controls.Add(this.lblPastaConfigurada);
            this.pnRestaurarPasta.Controls.Add(this.cbArquivosRestore);
            this.pnRestaurarPasta.Controls.Add(this.label5);
            this.pnRestaurarPasta.Location = new System.Drawing.Point(10, 30);
            this.pnRestaurarPasta.Name = "pnRestaurarPasta";
            this.pnRestaurarPasta.Size = new System.Drawing.Size(459, 61);
            this.pnRestaurarPasta.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(231, 13);
            this.label4.TabIndex = 2;
            this.label4.Tag = "115413";
            this.label4.Text = "Backups encontrados na pasta configurada:XX";
            // 
            // lblPastaConfigurada
            // 
            this.lblPastaConfigurada.AutoSize = true;
            this.lblPastaConfigurada.Location = new System.Drawing.Point(67, 19);
            this.lblPastaConfigurada.Name = "lblPastaConfigurada";
            this.lblPastaConfigurada.Size = new System.Drawing.Size(115, 13);
            this.lblPastaConfigurada.TabIndex = 4;
            this.lblPastaConfigurada.Text = "lblPastaConfiguradaXX";
            // 
            // cbArquivosRestore
            // 
            this.cbArquivosRestore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArquivosRestore.FormattingEnabled = true;
            this.cbArquivosRestore.Location = new System.Drawing.Point(10, 35);
            this.cbArquivosRestore.Name = "cbArquivosRestore";
            this.cbArquivosRestore.Size = new System.Drawing.Size(317, 21);
            this.cbArquivosRestore.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 3;
            this.label5.Tag = "115414";
            this.label5.Text = "Pasta:XX";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 174);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 13);
            this.label10.TabIndex = 8;
            this.label10.Tag = "115482";
            this.label10.Text = "Log de restauraçãoXX";
            // 
            // btnExecutar
            // 
            this.btnExecutar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.run;
            this.btnExecutar.Location = new System.Drawing.Point(7, 72);
            this.btnExecutar.Name = "btnExecutar";
            this.btnExecutar.Size = new System.Drawing.Size(75, 24);
            this.btnExecutar.TabIndex = 10;
            this.btnExecutar.Tag = "115489";
            this.btnExecutar.Text = "ExecutarX";
            this.btnExecutar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExecutar.UseVisualStyleBackColor = true;
            this.btnExecutar.Click += new System.EventHandler(this.btnExecutar_Click);
            // 
            // frConfiguraBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(601, 440);
            this.Name = "frConfiguraBackup";
            this.Tag = "115380";
            this.Text = "Configuração de BackupXX";
            this.OnSalvar += new System.EventHandler(this.frConfiguraBackup_OnSalvar);
            this.OnCancelar += new System.EventHandler(this.frConfiguraBackup_OnCancelar);
            this.Load += new System.EventHandler(this.frConfiguraBackup_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbCompactacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHorario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tcBackupRestore.ResumeLayout(false);
            this.tpBackup.ResumeLayout(false);
            this.tpBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDiasArmazenamento)).EndInit();
            this.tpRestore.ResumeLayout(false);
            this.tpRestore.PerformLayout();
            this.pnRestaura.ResumeLayout(false);
            this.pnRestaura.PerformLayout();
            this.pnlRadioButton.ResumeLayout(false);
            this.pnlRadioButton.PerformLayout();
            this.pnRestaurarSuporte.ResumeLayout(false);
            this.pnRestaurarSuporte.PerformLayout();
            this.pnRestaurarPasta.ResumeLayout(false);
            this.pnRestaurarPasta.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCompactacao;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TrackBar tbCompactacao;
        private System.Windows.Forms.Button btnSelecionaPastaBackup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPastaBackup;
        private DevExpress.XtraEditors.TimeEdit txtHorario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpUltimoBackup;
        private System.Windows.Forms.CheckBox cbAtivaBkp;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TabControl tcBackupRestore;
        private System.Windows.Forms.TabPage tpBackup;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tpRestore;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudDiasArmazenamento;
        private System.Windows.Forms.CheckBox ckApagar;
        private System.Windows.Forms.TextBox txtCompResponsavel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnIpsGW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnIniciaRestauracao;
        private System.Windows.Forms.ComboBox cbArquivosRestore;
        private System.Windows.Forms.Label lblPastaConfigurada;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button btnExecutar;
        private System.Windows.Forms.ToolTip toolTipBackup;
        private System.Windows.Forms.Panel pnRestaurarPasta;
        private System.Windows.Forms.RadioButton rbRestaurarSuporte;
        private System.Windows.Forms.RadioButton rbRestaurarPasta;
        private System.Windows.Forms.Panel pnRestaurarSuporte;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtArquivoSuporte;
        private System.Windows.Forms.Button btnPastaEscolherSuporte;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnlRadioButton;
        private System.Windows.Forms.Panel pnRestaura;
    }
}

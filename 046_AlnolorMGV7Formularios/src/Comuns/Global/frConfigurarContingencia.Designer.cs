namespace Alnolor.MGV7.Formularios.Comuns.Global
{
    partial class frConfigurarContingencia
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbOficial = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblCompactacao = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbCompactacao = new System.Windows.Forms.TrackBar();
            this.btnSelecionaPastaBackup2 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPastaBackup2 = new System.Windows.Forms.TextBox();
            this.btnSelecionaPastaBackup = new System.Windows.Forms.Button();
            this.tcIntervalo = new DevExpress.XtraTab.XtraTabControl();
            this.tabFixo = new DevExpress.XtraTab.XtraTabPage();
            this.nudIntervalo = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tabVariavel = new DevExpress.XtraTab.XtraTabPage();
            this.txtInterv3 = new DevExpress.XtraEditors.TimeEdit();
            this.txtInterv2 = new DevExpress.XtraEditors.TimeEdit();
            this.txtInterv1 = new DevExpress.XtraEditors.TimeEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbPastaBackup = new System.Windows.Forms.TextBox();
            this.dtpUltimoBackup = new System.Windows.Forms.DateTimePicker();
            this.cbModoContingencia = new System.Windows.Forms.CheckBox();
            this.rbModoOficial = new System.Windows.Forms.RadioButton();
            this.rbModoContingencia = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbContingencia = new System.Windows.Forms.GroupBox();
            this.ucNotificacaoEmail1 = new Alnolor.MGV7.Formularios.Controles.ucNotificacaoEmail();
            this.pnlOpAvancadas = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txbPastaRestore = new System.Windows.Forms.TextBox();
            this.btnSelecionaPastaRestore = new System.Windows.Forms.Button();
            this.txbPastaDados = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtServidorBD = new System.Windows.Forms.TextBox();
            this.btnSelecionaPastaDados = new System.Windows.Forms.Button();
            this.ckExibirOpcoesAvancadas = new System.Windows.Forms.CheckBox();
            this.btnPastaBackpServidorOficial = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPastaBackpServidorOficial = new System.Windows.Forms.TextBox();
            this.gbFtp = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txbSenhaFtp = new System.Windows.Forms.TextBox();
            this.txbUsuarioFtp = new System.Windows.Forms.TextBox();
            this.nudPortaFTP = new System.Windows.Forms.NumericUpDown();
            this.txbServidorFtp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbModoCom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpUltimoRestore = new System.Windows.Forms.DateTimePicker();
            this.gbGerais = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnAjuda = new System.Windows.Forms.Button();
            this.tbTipoContingencia = new DevExpress.XtraTab.XtraTabControl();
            this.tabContigenciaServidor = new DevExpress.XtraTab.XtraTabPage();
            this.btnAssistente = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbOficial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompactacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcIntervalo)).BeginInit();
            this.tcIntervalo.SuspendLayout();
            this.tabFixo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).BeginInit();
            this.tabVariavel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv1.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gbContingencia.SuspendLayout();
            this.pnlOpAvancadas.SuspendLayout();
            this.gbFtp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortaFTP)).BeginInit();
            this.gbGerais.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTipoContingencia)).BeginInit();
            this.tbTipoContingencia.SuspendLayout();
            this.tabContigenciaServidor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(603, 749);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnAssistente);
            this.pBotoes.Controls.Add(this.btnAjuda);
            this.pBotoes.Location = new System.Drawing.Point(513, 0);
            this.pBotoes.Size = new System.Drawing.Size(90, 749);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAjuda, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnAssistente, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(4, 9);
            this.btnSalvar.Size = new System.Drawing.Size(80, 25);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(4, 40);
            this.btnCancelar.Size = new System.Drawing.Size(80, 25);
            this.btnCancelar.Tag = "119021";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(11, 5);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.tbTipoContingencia);
            this.pTraducao.Padding = new System.Windows.Forms.Padding(5);
            this.pTraducao.Size = new System.Drawing.Size(507, 749);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 708);
            this.pSair.Size = new System.Drawing.Size(90, 41);
            // 
            // gbOficial
            // 
            this.gbOficial.Controls.Add(this.label19);
            this.gbOficial.Controls.Add(this.lblCompactacao);
            this.gbOficial.Controls.Add(this.label18);
            this.gbOficial.Controls.Add(this.tbCompactacao);
            this.gbOficial.Controls.Add(this.btnSelecionaPastaBackup2);
            this.gbOficial.Controls.Add(this.label13);
            this.gbOficial.Controls.Add(this.txtPastaBackup2);
            this.gbOficial.Controls.Add(this.btnSelecionaPastaBackup);
            this.gbOficial.Controls.Add(this.tcIntervalo);
            this.gbOficial.Controls.Add(this.label1);
            this.gbOficial.Controls.Add(this.label2);
            this.gbOficial.Controls.Add(this.txbPastaBackup);
            this.gbOficial.Controls.Add(this.dtpUltimoBackup);
            this.gbOficial.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbOficial.Location = new System.Drawing.Point(3, 56);
            this.gbOficial.Name = "gbOficial";
            this.gbOficial.Size = new System.Drawing.Size(485, 329);
            this.gbOficial.TabIndex = 1;
            this.gbOficial.TabStop = false;
            this.gbOficial.Tag = "119006";
            this.gbOficial.Text = "Parâmetros Modo Oficial...XX";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(344, 13);
            this.label19.TabIndex = 21;
            this.label19.Tag = "119036";
            this.label19.Text = "Pasta aonde será gravado o backup do servidor oficial nos servidos:XX";
            // 
            // lblCompactacao
            // 
            this.lblCompactacao.AutoSize = true;
            this.lblCompactacao.Location = new System.Drawing.Point(285, 284);
            this.lblCompactacao.Name = "lblCompactacao";
            this.lblCompactacao.Size = new System.Drawing.Size(96, 13);
            this.lblCompactacao.TabIndex = 20;
            this.lblCompactacao.Text = "Compactação...XX";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 284);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(87, 13);
            this.label18.TabIndex = 19;
            this.label18.Tag = "115570";
            this.label18.Text = "CompactaçãoXX";
            // 
            // tbCompactacao
            // 
            this.tbCompactacao.LargeChange = 1;
            this.tbCompactacao.Location = new System.Drawing.Point(102, 279);
            this.tbCompactacao.Maximum = 3;
            this.tbCompactacao.Name = "tbCompactacao";
            this.tbCompactacao.Size = new System.Drawing.Size(166, 45);
            this.tbCompactacao.TabIndex = 18;
            this.tbCompactacao.ValueChanged += new System.EventHandler(this.tbCompactacao_ValueChanged);
            // 
            // btnSelecionaPastaBackup2
            // 
            this.btnSelecionaPastaBackup2.Location = new System.Drawing.Point(399, 102);
            this.btnSelecionaPastaBackup2.Name = "btnSelecionaPastaBackup2";
            this.btnSelecionaPastaBackup2.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaBackup2.TabIndex = 16;
            this.btnSelecionaPastaBackup2.Text = "...";
            this.btnSelecionaPastaBackup2.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaBackup2.Click += new System.EventHandler(this.btnSelecionaPastaBackup2_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(155, 13);
            this.label13.TabIndex = 17;
            this.label13.Tag = "119034";
            this.label13.Text = "Servidor de Contingência 2: XX";
            // 
            // txtPastaBackup2
            // 
            this.txtPastaBackup2.Location = new System.Drawing.Point(9, 105);
            this.txtPastaBackup2.Name = "txtPastaBackup2";
            this.txtPastaBackup2.Size = new System.Drawing.Size(380, 20);
            this.txtPastaBackup2.TabIndex = 15;
            // 
            // btnSelecionaPastaBackup
            // 
            this.btnSelecionaPastaBackup.Location = new System.Drawing.Point(399, 60);
            this.btnSelecionaPastaBackup.Name = "btnSelecionaPastaBackup";
            this.btnSelecionaPastaBackup.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaBackup.TabIndex = 1;
            this.btnSelecionaPastaBackup.Text = "...";
            this.btnSelecionaPastaBackup.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaBackup.Click += new System.EventHandler(this.btnSelecionaPastaBackup_Click);
            // 
            // tcIntervalo
            // 
            this.tcIntervalo.Location = new System.Drawing.Point(10, 137);
            this.tcIntervalo.Name = "tcIntervalo";
            this.tcIntervalo.SelectedTabPage = this.tabFixo;
            this.tcIntervalo.Size = new System.Drawing.Size(283, 134);
            this.tcIntervalo.TabIndex = 2;
            this.tcIntervalo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFixo,
            this.tabVariavel});
            // 
            // tabFixo
            // 
            this.tabFixo.Controls.Add(this.nudIntervalo);
            this.tabFixo.Controls.Add(this.label3);
            this.tabFixo.Name = "tabFixo";
            this.tabFixo.Size = new System.Drawing.Size(277, 106);
            this.tabFixo.Tag = "119026";
            this.tabFixo.Text = "Intervalo fixoXX";
            // 
            // nudIntervalo
            // 
            this.nudIntervalo.Location = new System.Drawing.Point(23, 51);
            this.nudIntervalo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudIntervalo.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudIntervalo.Name = "nudIntervalo";
            this.nudIntervalo.Size = new System.Drawing.Size(126, 20);
            this.nudIntervalo.TabIndex = 10;
            this.nudIntervalo.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudIntervalo.Leave += new System.EventHandler(this.nudIntervalo_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 7;
            this.label3.Tag = "119009";
            this.label3.Text = "Intervalo em minutos..XX";
            // 
            // tabVariavel
            // 
            this.tabVariavel.Controls.Add(this.txtInterv3);
            this.tabVariavel.Controls.Add(this.txtInterv2);
            this.tabVariavel.Controls.Add(this.txtInterv1);
            this.tabVariavel.Controls.Add(this.label17);
            this.tabVariavel.Controls.Add(this.label16);
            this.tabVariavel.Controls.Add(this.label15);
            this.tabVariavel.Name = "tabVariavel";
            this.tabVariavel.Size = new System.Drawing.Size(277, 106);
            this.tabVariavel.Tag = "119027";
            this.tabVariavel.Text = "Intervalo variávelXX";
            // 
            // txtInterv3
            // 
            this.txtInterv3.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txtInterv3.Location = new System.Drawing.Point(110, 78);
            this.txtInterv3.Name = "txtInterv3";
            this.txtInterv3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtInterv3.Size = new System.Drawing.Size(100, 20);
            this.txtInterv3.TabIndex = 19;
            // 
            // txtInterv2
            // 
            this.txtInterv2.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txtInterv2.Location = new System.Drawing.Point(110, 52);
            this.txtInterv2.Name = "txtInterv2";
            this.txtInterv2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtInterv2.Size = new System.Drawing.Size(100, 20);
            this.txtInterv2.TabIndex = 18;
            // 
            // txtInterv1
            // 
            this.txtInterv1.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txtInterv1.Location = new System.Drawing.Point(110, 26);
            this.txtInterv1.Name = "txtInterv1";
            this.txtInterv1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtInterv1.Size = new System.Drawing.Size(100, 20);
            this.txtInterv1.TabIndex = 17;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 13);
            this.label17.TabIndex = 14;
            this.label17.Tag = "119030";
            this.label17.Text = "Intervalo 3:XX";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 52);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 12;
            this.label16.Tag = "119029";
            this.label16.Text = "Intervalo 2:XX";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 10;
            this.label15.Tag = "119028";
            this.label15.Text = "Intervalo 1:XX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 10;
            this.label1.Tag = "119007";
            this.label1.Text = "Servidor de Contingência 1: XX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(299, 193);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 13);
            this.label2.TabIndex = 6;
            this.label2.Tag = "119008";
            this.label2.Text = "Data do último backup..XX";
            // 
            // txbPastaBackup
            // 
            this.txbPastaBackup.Location = new System.Drawing.Point(9, 63);
            this.txbPastaBackup.Name = "txbPastaBackup";
            this.txbPastaBackup.Size = new System.Drawing.Size(380, 20);
            this.txbPastaBackup.TabIndex = 0;
            // 
            // dtpUltimoBackup
            // 
            this.dtpUltimoBackup.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpUltimoBackup.Enabled = false;
            this.dtpUltimoBackup.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUltimoBackup.Location = new System.Drawing.Point(299, 209);
            this.dtpUltimoBackup.Name = "dtpUltimoBackup";
            this.dtpUltimoBackup.Size = new System.Drawing.Size(131, 20);
            this.dtpUltimoBackup.TabIndex = 14;
            // 
            // cbModoContingencia
            // 
            this.cbModoContingencia.AutoSize = true;
            this.cbModoContingencia.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbModoContingencia.Location = new System.Drawing.Point(12, 23);
            this.cbModoContingencia.Name = "cbModoContingencia";
            this.cbModoContingencia.Size = new System.Drawing.Size(131, 17);
            this.cbModoContingencia.TabIndex = 0;
            this.cbModoContingencia.Tag = "119002";
            this.cbModoContingencia.Text = "Modo contigência..XX";
            this.cbModoContingencia.UseVisualStyleBackColor = true;
            // 
            // rbModoOficial
            // 
            this.rbModoOficial.AutoSize = true;
            this.rbModoOficial.Location = new System.Drawing.Point(56, 14);
            this.rbModoOficial.Name = "rbModoOficial";
            this.rbModoOficial.Size = new System.Drawing.Size(74, 17);
            this.rbModoOficial.TabIndex = 0;
            this.rbModoOficial.TabStop = true;
            this.rbModoOficial.Tag = "119004";
            this.rbModoOficial.Text = "Oficial..XX";
            this.rbModoOficial.UseVisualStyleBackColor = true;
            this.rbModoOficial.CheckedChanged += new System.EventHandler(this.rbModoOficial_CheckedChanged);
            // 
            // rbModoContingencia
            // 
            this.rbModoContingencia.AutoSize = true;
            this.rbModoContingencia.Location = new System.Drawing.Point(151, 14);
            this.rbModoContingencia.Name = "rbModoContingencia";
            this.rbModoContingencia.Size = new System.Drawing.Size(107, 17);
            this.rbModoContingencia.TabIndex = 1;
            this.rbModoContingencia.TabStop = true;
            this.rbModoContingencia.Tag = "119005";
            this.rbModoContingencia.Text = "Contingência..XX";
            this.rbModoContingencia.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbModoContingencia);
            this.groupBox1.Controls.Add(this.rbModoOficial);
            this.groupBox1.Location = new System.Drawing.Point(159, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(273, 36);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "119003";
            this.groupBox1.Text = "Modo de Operação..XX";
            // 
            // gbContingencia
            // 
            this.gbContingencia.Controls.Add(this.ucNotificacaoEmail1);
            this.gbContingencia.Controls.Add(this.pnlOpAvancadas);
            this.gbContingencia.Controls.Add(this.ckExibirOpcoesAvancadas);
            this.gbContingencia.Controls.Add(this.btnPastaBackpServidorOficial);
            this.gbContingencia.Controls.Add(this.label12);
            this.gbContingencia.Controls.Add(this.txtPastaBackpServidorOficial);
            this.gbContingencia.Controls.Add(this.gbFtp);
            this.gbContingencia.Controls.Add(this.label4);
            this.gbContingencia.Controls.Add(this.cbModoCom);
            this.gbContingencia.Controls.Add(this.label5);
            this.gbContingencia.Controls.Add(this.dtpUltimoRestore);
            this.gbContingencia.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbContingencia.Location = new System.Drawing.Point(3, 385);
            this.gbContingencia.Name = "gbContingencia";
            this.gbContingencia.Size = new System.Drawing.Size(485, 471);
            this.gbContingencia.TabIndex = 2;
            this.gbContingencia.TabStop = false;
            this.gbContingencia.Tag = "119010";
            this.gbContingencia.Text = "Parâmetros Modo Contingência...XX";
            // 
            // ucNotificacaoEmail1
            // 
            this.ucNotificacaoEmail1.EmailNotificacao = null;
            this.ucNotificacaoEmail1.EnviarEmailFalha = true;
            this.ucNotificacaoEmail1.EnviarEmailSucesso = true;
            this.ucNotificacaoEmail1.Location = new System.Drawing.Point(12, 236);
            this.ucNotificacaoEmail1.Margin = new System.Windows.Forms.Padding(0);
            this.ucNotificacaoEmail1.Name = "ucNotificacaoEmail1";
            this.ucNotificacaoEmail1.Padding = new System.Windows.Forms.Padding(3);
            this.ucNotificacaoEmail1.Size = new System.Drawing.Size(474, 47);
            this.ucNotificacaoEmail1.TabIndex = 29;
            // 
            // pnlOpAvancadas
            // 
            this.pnlOpAvancadas.Controls.Add(this.label6);
            this.pnlOpAvancadas.Controls.Add(this.txbPastaRestore);
            this.pnlOpAvancadas.Controls.Add(this.btnSelecionaPastaRestore);
            this.pnlOpAvancadas.Controls.Add(this.txbPastaDados);
            this.pnlOpAvancadas.Controls.Add(this.label14);
            this.pnlOpAvancadas.Controls.Add(this.label11);
            this.pnlOpAvancadas.Controls.Add(this.txtServidorBD);
            this.pnlOpAvancadas.Controls.Add(this.btnSelecionaPastaDados);
            this.pnlOpAvancadas.Location = new System.Drawing.Point(9, 308);
            this.pnlOpAvancadas.Name = "pnlOpAvancadas";
            this.pnlOpAvancadas.Size = new System.Drawing.Size(455, 139);
            this.pnlOpAvancadas.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(351, 13);
            this.label6.TabIndex = 5;
            this.label6.Tag = "119011";
            this.label6.Text = "Pasta no servidor de contingência para onde  o backup será copiado:XX";
            // 
            // txbPastaRestore
            // 
            this.txbPastaRestore.Location = new System.Drawing.Point(6, 32);
            this.txbPastaRestore.Name = "txbPastaRestore";
            this.txbPastaRestore.Size = new System.Drawing.Size(384, 20);
            this.txbPastaRestore.TabIndex = 16;
            // 
            // btnSelecionaPastaRestore
            // 
            this.btnSelecionaPastaRestore.Location = new System.Drawing.Point(396, 32);
            this.btnSelecionaPastaRestore.Name = "btnSelecionaPastaRestore";
            this.btnSelecionaPastaRestore.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaRestore.TabIndex = 17;
            this.btnSelecionaPastaRestore.Text = "...";
            this.btnSelecionaPastaRestore.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaRestore.Click += new System.EventHandler(this.btnSelecionaPastaRestore_Click);
            // 
            // txbPastaDados
            // 
            this.txbPastaDados.Location = new System.Drawing.Point(6, 74);
            this.txbPastaDados.Name = "txbPastaDados";
            this.txbPastaDados.Size = new System.Drawing.Size(384, 20);
            this.txbPastaDados.TabIndex = 18;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(209, 13);
            this.label14.TabIndex = 14;
            this.label14.Tag = "119025  ";
            this.label14.Text = "Servidor e instância do banco de dadosXX";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(296, 13);
            this.label11.TabIndex = 11;
            this.label11.Tag = "119022";
            this.label11.Text = "Local de armazenamento do Banco de Dados SQL Sever:XX";
            // 
            // txtServidorBD
            // 
            this.txtServidorBD.Location = new System.Drawing.Point(6, 116);
            this.txtServidorBD.Name = "txtServidorBD";
            this.txtServidorBD.Size = new System.Drawing.Size(384, 20);
            this.txtServidorBD.TabIndex = 20;
            // 
            // btnSelecionaPastaDados
            // 
            this.btnSelecionaPastaDados.Location = new System.Drawing.Point(396, 71);
            this.btnSelecionaPastaDados.Name = "btnSelecionaPastaDados";
            this.btnSelecionaPastaDados.Size = new System.Drawing.Size(28, 23);
            this.btnSelecionaPastaDados.TabIndex = 19;
            this.btnSelecionaPastaDados.Text = "...";
            this.btnSelecionaPastaDados.UseVisualStyleBackColor = true;
            this.btnSelecionaPastaDados.Click += new System.EventHandler(this.btnSelecionaPastaDados_Click);
            // 
            // ckExibirOpcoesAvancadas
            // 
            this.ckExibirOpcoesAvancadas.AutoSize = true;
            this.ckExibirOpcoesAvancadas.Location = new System.Drawing.Point(12, 288);
            this.ckExibirOpcoesAvancadas.Name = "ckExibirOpcoesAvancadas";
            this.ckExibirOpcoesAvancadas.Size = new System.Drawing.Size(159, 17);
            this.ckExibirOpcoesAvancadas.TabIndex = 26;
            this.ckExibirOpcoesAvancadas.Tag = "119035";
            this.ckExibirOpcoesAvancadas.Text = "Exibir opções avançadasXX";
            this.ckExibirOpcoesAvancadas.UseVisualStyleBackColor = true;
            this.ckExibirOpcoesAvancadas.CheckedChanged += new System.EventHandler(this.ckExibirOpcoesAvancadas_CheckedChanged);
            // 
            // btnPastaBackpServidorOficial
            // 
            this.btnPastaBackpServidorOficial.Location = new System.Drawing.Point(405, 86);
            this.btnPastaBackpServidorOficial.Name = "btnPastaBackpServidorOficial";
            this.btnPastaBackpServidorOficial.Size = new System.Drawing.Size(28, 23);
            this.btnPastaBackpServidorOficial.TabIndex = 24;
            this.btnPastaBackpServidorOficial.Text = "...";
            this.btnPastaBackpServidorOficial.UseVisualStyleBackColor = true;
            this.btnPastaBackpServidorOficial.Click += new System.EventHandler(this.btnPastaBackpServidorOficial_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(207, 13);
            this.label12.TabIndex = 21;
            this.label12.Tag = "119031";
            this.label12.Text = "Pasta com o backup do servidor oficial:XX";
            // 
            // txtPastaBackpServidorOficial
            // 
            this.txtPastaBackpServidorOficial.Location = new System.Drawing.Point(13, 88);
            this.txtPastaBackpServidorOficial.Name = "txtPastaBackpServidorOficial";
            this.txtPastaBackpServidorOficial.Size = new System.Drawing.Size(381, 20);
            this.txtPastaBackpServidorOficial.TabIndex = 23;
            // 
            // gbFtp
            // 
            this.gbFtp.Controls.Add(this.label10);
            this.gbFtp.Controls.Add(this.label9);
            this.gbFtp.Controls.Add(this.label8);
            this.gbFtp.Controls.Add(this.label7);
            this.gbFtp.Controls.Add(this.txbSenhaFtp);
            this.gbFtp.Controls.Add(this.txbUsuarioFtp);
            this.gbFtp.Controls.Add(this.nudPortaFTP);
            this.gbFtp.Controls.Add(this.txbServidorFtp);
            this.gbFtp.Enabled = false;
            this.gbFtp.Location = new System.Drawing.Point(9, 125);
            this.gbFtp.Name = "gbFtp";
            this.gbFtp.Size = new System.Drawing.Size(418, 107);
            this.gbFtp.TabIndex = 25;
            this.gbFtp.TabStop = false;
            this.gbFtp.Tag = "119014";
            this.gbFtp.Text = "Configurações de FTP..XX";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(334, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 12;
            this.label10.Tag = "119016";
            this.label10.Text = "Porta..XX";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(218, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 11;
            this.label9.Tag = "119018";
            this.label9.Text = "Senha..XX";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 10;
            this.label8.Tag = "119017";
            this.label8.Text = "Usuário..XX";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 7;
            this.label7.Tag = "119015";
            this.label7.Text = "Servidor..XX";
            // 
            // txbSenhaFtp
            // 
            this.txbSenhaFtp.Location = new System.Drawing.Point(221, 77);
            this.txbSenhaFtp.Name = "txbSenhaFtp";
            this.txbSenhaFtp.Size = new System.Drawing.Size(167, 20);
            this.txbSenhaFtp.TabIndex = 29;
            this.txbSenhaFtp.UseSystemPasswordChar = true;
            // 
            // txbUsuarioFtp
            // 
            this.txbUsuarioFtp.Location = new System.Drawing.Point(7, 77);
            this.txbUsuarioFtp.Name = "txbUsuarioFtp";
            this.txbUsuarioFtp.Size = new System.Drawing.Size(183, 20);
            this.txbUsuarioFtp.TabIndex = 28;
            // 
            // nudPortaFTP
            // 
            this.nudPortaFTP.Location = new System.Drawing.Point(328, 32);
            this.nudPortaFTP.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortaFTP.Name = "nudPortaFTP";
            this.nudPortaFTP.Size = new System.Drawing.Size(60, 20);
            this.nudPortaFTP.TabIndex = 27;
            // 
            // txbServidorFtp
            // 
            this.txbServidorFtp.Location = new System.Drawing.Point(7, 32);
            this.txbServidorFtp.Name = "txbServidorFtp";
            this.txbServidorFtp.Size = new System.Drawing.Size(296, 20);
            this.txbServidorFtp.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 13);
            this.label4.TabIndex = 8;
            this.label4.Tag = "119013";
            this.label4.Text = "Modo de comunicação..XX";
            // 
            // cbModoCom
            // 
            this.cbModoCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModoCom.FormattingEnabled = true;
            this.cbModoCom.Items.AddRange(new object[] {
            "Pasta compartilhada",
            "FTP"});
            this.cbModoCom.Location = new System.Drawing.Point(16, 38);
            this.cbModoCom.Name = "cbModoCom";
            this.cbModoCom.Size = new System.Drawing.Size(120, 21);
            this.cbModoCom.TabIndex = 21;
            this.cbModoCom.SelectedIndexChanged += new System.EventHandler(this.cbModoCom_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(224, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 6;
            this.label5.Tag = "119012";
            this.label5.Text = "Data do último restore..XX";
            // 
            // dtpUltimoRestore
            // 
            this.dtpUltimoRestore.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dtpUltimoRestore.Enabled = false;
            this.dtpUltimoRestore.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUltimoRestore.Location = new System.Drawing.Point(229, 35);
            this.dtpUltimoRestore.Name = "dtpUltimoRestore";
            this.dtpUltimoRestore.Size = new System.Drawing.Size(168, 20);
            this.dtpUltimoRestore.TabIndex = 22;
            // 
            // gbGerais
            // 
            this.gbGerais.Controls.Add(this.groupBox1);
            this.gbGerais.Controls.Add(this.cbModoContingencia);
            this.gbGerais.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbGerais.Location = new System.Drawing.Point(3, 3);
            this.gbGerais.Name = "gbGerais";
            this.gbGerais.Size = new System.Drawing.Size(485, 53);
            this.gbGerais.TabIndex = 0;
            this.gbGerais.TabStop = false;
            this.gbGerais.Tag = "119001";
            this.gbGerais.Text = "Parâmetros Gerais...XX";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnAjuda
            // 
            this.btnAjuda.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAjuda.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.Help16x16;
            this.btnAjuda.Location = new System.Drawing.Point(4, 71);
            this.btnAjuda.Name = "btnAjuda";
            this.btnAjuda.Size = new System.Drawing.Size(80, 25);
            this.btnAjuda.TabIndex = 10;
            this.btnAjuda.Tag = "74";
            this.btnAjuda.Text = "AjudaX";
            this.btnAjuda.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAjuda.UseVisualStyleBackColor = false;
            this.btnAjuda.Click += new System.EventHandler(this.btnAjuda_Click);
            // 
            // tbTipoContingencia
            // 
            this.tbTipoContingencia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTipoContingencia.Location = new System.Drawing.Point(5, 5);
            this.tbTipoContingencia.Name = "tbTipoContingencia";
            this.tbTipoContingencia.SelectedTabPage = this.tabContigenciaServidor;
            this.tbTipoContingencia.Size = new System.Drawing.Size(497, 739);
            this.tbTipoContingencia.TabIndex = 28;
            this.tbTipoContingencia.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabContigenciaServidor});
            this.tbTipoContingencia.Tag = "";
            // 
            // tabContigenciaServidor
            // 
            this.tabContigenciaServidor.Controls.Add(this.gbContingencia);
            this.tabContigenciaServidor.Controls.Add(this.gbOficial);
            this.tabContigenciaServidor.Controls.Add(this.gbGerais);
            this.tabContigenciaServidor.Name = "tabContigenciaServidor";
            this.tabContigenciaServidor.Padding = new System.Windows.Forms.Padding(3);
            this.tabContigenciaServidor.Size = new System.Drawing.Size(491, 711);
            this.tabContigenciaServidor.Tag = "119041";
            this.tabContigenciaServidor.Text = "Configuração do ServidorXX";
            // 
            // btnAssistente
            // 
            this.btnAssistente.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.standard;
            this.btnAssistente.Location = new System.Drawing.Point(4, 102);
            this.btnAssistente.Name = "btnAssistente";
            this.btnAssistente.Size = new System.Drawing.Size(80, 25);
            this.btnAssistente.TabIndex = 11;
            this.btnAssistente.Tag = "75";
            this.btnAssistente.Text = "AssistenteXX";
            this.btnAssistente.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAssistente.UseVisualStyleBackColor = false;
            this.btnAssistente.Click += new System.EventHandler(this.btnAssistente_Click);
            // 
            // frConfigurarContingencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 749);
            this.Name = "frConfigurarContingencia";
            this.Tag = "119000";
            this.Text = "Configurar Contingência...XX";
            this.OnSalvar += new System.EventHandler(this.frConfigurarContingencia_OnSalvar);
            this.Load += new System.EventHandler(this.frConfigurarContingencia_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbOficial.ResumeLayout(false);
            this.gbOficial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCompactacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcIntervalo)).EndInit();
            this.tcIntervalo.ResumeLayout(false);
            this.tabFixo.ResumeLayout(false);
            this.tabFixo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalo)).EndInit();
            this.tabVariavel.ResumeLayout(false);
            this.tabVariavel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterv1.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbContingencia.ResumeLayout(false);
            this.gbContingencia.PerformLayout();
            this.pnlOpAvancadas.ResumeLayout(false);
            this.pnlOpAvancadas.PerformLayout();
            this.gbFtp.ResumeLayout(false);
            this.gbFtp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortaFTP)).EndInit();
            this.gbGerais.ResumeLayout(false);
            this.gbGerais.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTipoContingencia)).EndInit();
            this.tbTipoContingencia.ResumeLayout(false);
            this.tabContigenciaServidor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOficial;
        private System.Windows.Forms.DateTimePicker dtpUltimoBackup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbModoContingencia;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbModoContingencia;
        private System.Windows.Forms.RadioButton rbModoOficial;
        private System.Windows.Forms.GroupBox gbContingencia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbPastaRestore;
        private System.Windows.Forms.DateTimePicker dtpUltimoRestore;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbModoCom;
        private System.Windows.Forms.GroupBox gbFtp;
        private System.Windows.Forms.TextBox txbSenhaFtp;
        private System.Windows.Forms.TextBox txbUsuarioFtp;
        private System.Windows.Forms.NumericUpDown nudPortaFTP;
        private System.Windows.Forms.TextBox txbServidorFtp;
        private System.Windows.Forms.Button btnSelecionaPastaRestore;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gbGerais;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button btnSelecionaPastaBackup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbPastaBackup;
        private System.Windows.Forms.Button btnSelecionaPastaDados;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txbPastaDados;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtServidorBD;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraTab.XtraTabControl tcIntervalo;
        private DevExpress.XtraTab.XtraTabPage tabFixo;
        private DevExpress.XtraTab.XtraTabPage tabVariavel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnPastaBackpServidorOficial;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtPastaBackpServidorOficial;
        private System.Windows.Forms.Button btnSelecionaPastaBackup2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPastaBackup2;
        private System.Windows.Forms.Label lblCompactacao;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TrackBar tbCompactacao;
        public System.Windows.Forms.Button btnAjuda;
        private System.Windows.Forms.CheckBox ckExibirOpcoesAvancadas;
        private System.Windows.Forms.Panel pnlOpAvancadas;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown nudIntervalo;
        private DevExpress.XtraTab.XtraTabControl tbTipoContingencia;
        private DevExpress.XtraTab.XtraTabPage tabContigenciaServidor;
        private Alnolor.MGV7.Formularios.Controles.ucNotificacaoEmail ucNotificacaoEmail1;
        public System.Windows.Forms.Button btnAssistente;
        private DevExpress.XtraEditors.TimeEdit txtInterv1;
        private DevExpress.XtraEditors.TimeEdit txtInterv3;
        private DevExpress.XtraEditors.TimeEdit txtInterv2;
    }
}

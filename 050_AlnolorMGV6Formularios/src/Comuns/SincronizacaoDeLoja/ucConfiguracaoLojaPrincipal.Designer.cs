namespace Alnolor.MGV6.Formularios.Comuns.SincronizacaoDeLoja
{
    partial class ucConfiguracaoLojaPrincipal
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

        private void InitializeComponent()
        {
            this.gpAtualizaPorIntervalo = new System.Windows.Forms.GroupBox();
            this.gpIntervaloVariavel = new System.Windows.Forms.GroupBox();
            this.txIntervalo1 = new DevExpress.XtraEditors.TimeEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txIntervalo2 = new DevExpress.XtraEditors.TimeEdit();
            this.txIntervalo3 = new DevExpress.XtraEditors.TimeEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.gpIntervaloFixo = new System.Windows.Forms.GroupBox();
            this.txIntervaloFixo = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnSimultanea = new System.Windows.Forms.Panel();
            this.gpAtualizacaoSimultanea = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gpExibeNotificacoesMonitor = new System.Windows.Forms.GroupBox();
            this.ucNotificacaoEmail1 = new Alnolor.MGV6.Formularios.Controles.ucNotificacaoEmail();
            this.ckExibeMonitor = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtualizacaoSimultanea = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.txNumeroDeLojas = new Alnolor.MGV6.Formularios.Controles.ValidacaoNumericUpDown();
            this.ckAtualizarAposIntervalo = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.rdIntervaloFixo = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.rdIntervaloVariavel = new Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton();
            this.ckAtualizacaoManual = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtualizarAposImportacaoManualMT1 = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.ckAtualizarAposCargaRemota = new Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox();
            this.gpAtualizaPorIntervalo.SuspendLayout();
            this.gpIntervaloVariavel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo3.Properties)).BeginInit();
            this.gpIntervaloFixo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervaloFixo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnSimultanea.SuspendLayout();
            this.gpAtualizacaoSimultanea.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gpExibeNotificacoesMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txNumeroDeLojas)).BeginInit();
            this.SuspendLayout();
            // 
            // gpAtualizaPorIntervalo
            // 
            this.gpAtualizaPorIntervalo.Controls.Add(this.rdIntervaloFixo);
            this.gpAtualizaPorIntervalo.Controls.Add(this.rdIntervaloVariavel);
            this.gpAtualizaPorIntervalo.Controls.Add(this.gpIntervaloVariavel);
            this.gpAtualizaPorIntervalo.Controls.Add(this.gpIntervaloFixo);
            this.gpAtualizaPorIntervalo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAtualizaPorIntervalo.Location = new System.Drawing.Point(3, 3);
            this.gpAtualizaPorIntervalo.Margin = new System.Windows.Forms.Padding(3, 10, 10, 10);
            this.gpAtualizaPorIntervalo.Name = "gpAtualizaPorIntervalo";
            this.gpAtualizaPorIntervalo.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.gpAtualizaPorIntervalo.Size = new System.Drawing.Size(488, 95);
            this.gpAtualizaPorIntervalo.TabIndex = 3;
            this.gpAtualizaPorIntervalo.TabStop = false;
            // 
            // gpIntervaloVariavel
            // 
            this.gpIntervaloVariavel.Controls.Add(this.txIntervalo1);
            this.gpIntervaloVariavel.Controls.Add(this.label15);
            this.gpIntervaloVariavel.Controls.Add(this.label17);
            this.gpIntervaloVariavel.Controls.Add(this.txIntervalo2);
            this.gpIntervaloVariavel.Controls.Add(this.txIntervalo3);
            this.gpIntervaloVariavel.Controls.Add(this.label16);
            this.gpIntervaloVariavel.Dock = System.Windows.Forms.DockStyle.Right;
            this.gpIntervaloVariavel.Location = new System.Drawing.Point(165, 23);
            this.gpIntervaloVariavel.Name = "gpIntervaloVariavel";
            this.gpIntervaloVariavel.Size = new System.Drawing.Size(320, 69);
            this.gpIntervaloVariavel.TabIndex = 22;
            this.gpIntervaloVariavel.TabStop = false;
            // 
            // txIntervalo1
            // 
            this.txIntervalo1.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txIntervalo1.Location = new System.Drawing.Point(4, 44);
            this.txIntervalo1.Name = "txIntervalo1";
            this.txIntervalo1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txIntervalo1.Size = new System.Drawing.Size(100, 20);
            this.txIntervalo1.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 13);
            this.label15.TabIndex = 15;
            this.label15.Tag = "119028";
            this.label15.Text = "Intervalo 1:XX";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(213, 28);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 13);
            this.label17.TabIndex = 20;
            this.label17.Tag = "119030";
            this.label17.Text = "Intervalo 3:XX";
            // 
            // txIntervalo2
            // 
            this.txIntervalo2.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txIntervalo2.Location = new System.Drawing.Point(110, 44);
            this.txIntervalo2.Name = "txIntervalo2";
            this.txIntervalo2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txIntervalo2.Size = new System.Drawing.Size(100, 20);
            this.txIntervalo2.TabIndex = 18;
            // 
            // txIntervalo3
            // 
            this.txIntervalo3.EditValue = new System.DateTime(2011, 11, 11, 0, 0, 0, 0);
            this.txIntervalo3.Location = new System.Drawing.Point(216, 44);
            this.txIntervalo3.Name = "txIntervalo3";
            this.txIntervalo3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txIntervalo3.Size = new System.Drawing.Size(100, 20);
            this.txIntervalo3.TabIndex = 19;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(107, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 17;
            this.label16.Tag = "119029";
            this.label16.Text = "Intervalo 2:XX";
            // 
            // gpIntervaloFixo
            // 
            this.gpIntervaloFixo.Controls.Add(this.txIntervaloFixo);
            this.gpIntervaloFixo.Controls.Add(this.label3);
            this.gpIntervaloFixo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gpIntervaloFixo.Location = new System.Drawing.Point(3, 23);
            this.gpIntervaloFixo.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.gpIntervaloFixo.Name = "gpIntervaloFixo";
            this.gpIntervaloFixo.Size = new System.Drawing.Size(162, 69);
            this.gpIntervaloFixo.TabIndex = 21;
            this.gpIntervaloFixo.TabStop = false;
            // 
            // txIntervaloFixo
            // 
            this.txIntervaloFixo.Location = new System.Drawing.Point(9, 44);
            this.txIntervaloFixo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.txIntervaloFixo.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txIntervaloFixo.Name = "txIntervaloFixo";
            this.txIntervaloFixo.Size = new System.Drawing.Size(126, 20);
            this.txIntervaloFixo.TabIndex = 10;
            this.txIntervaloFixo.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 13);
            this.label3.TabIndex = 7;
            this.label3.Tag = "119009";
            this.label3.Text = "Intervalo em minutos..XX";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ckAtualizacaoManual);
            this.panel1.Controls.Add(this.ckAtualizarAposImportacaoManualMT1);
            this.panel1.Controls.Add(this.ckAtualizarAposCargaRemota);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(494, 61);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ckAtualizarAposIntervalo);
            this.panel2.Controls.Add(this.gpAtualizaPorIntervalo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 61);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(494, 101);
            this.panel2.TabIndex = 5;
            // 
            // pnSimultanea
            // 
            this.pnSimultanea.Controls.Add(this.ckAtualizacaoSimultanea);
            this.pnSimultanea.Controls.Add(this.gpAtualizacaoSimultanea);
            this.pnSimultanea.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSimultanea.Location = new System.Drawing.Point(0, 162);
            this.pnSimultanea.Name = "pnSimultanea";
            this.pnSimultanea.Padding = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.pnSimultanea.Size = new System.Drawing.Size(494, 60);
            this.pnSimultanea.TabIndex = 6;
            // 
            // gpAtualizacaoSimultanea
            // 
            this.gpAtualizacaoSimultanea.Controls.Add(this.txNumeroDeLojas);
            this.gpAtualizacaoSimultanea.Controls.Add(this.label1);
            this.gpAtualizacaoSimultanea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAtualizacaoSimultanea.Location = new System.Drawing.Point(3, 10);
            this.gpAtualizacaoSimultanea.Name = "gpAtualizacaoSimultanea";
            this.gpAtualizacaoSimultanea.Size = new System.Drawing.Size(488, 47);
            this.gpAtualizacaoSimultanea.TabIndex = 0;
            this.gpAtualizacaoSimultanea.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 3;
            this.label1.Tag = "116989";
            this.label1.Text = "Número de LojasXX";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gpExibeNotificacoesMonitor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 222);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Size = new System.Drawing.Size(494, 88);
            this.panel3.TabIndex = 7;
            // 
            // gpExibeNotificacoesMonitor
            // 
            this.gpExibeNotificacoesMonitor.Controls.Add(this.ucNotificacaoEmail1);
            this.gpExibeNotificacoesMonitor.Controls.Add(this.ckExibeMonitor);
            this.gpExibeNotificacoesMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpExibeNotificacoesMonitor.Location = new System.Drawing.Point(3, 0);
            this.gpExibeNotificacoesMonitor.Name = "gpExibeNotificacoesMonitor";
            this.gpExibeNotificacoesMonitor.Size = new System.Drawing.Size(488, 88);
            this.gpExibeNotificacoesMonitor.TabIndex = 0;
            this.gpExibeNotificacoesMonitor.TabStop = false;
            // 
            // ucNotificacaoEmail1
            // 
            this.ucNotificacaoEmail1.EmailNotificacao = null;
            this.ucNotificacaoEmail1.EnviarEmailFalha = true;
            this.ucNotificacaoEmail1.EnviarEmailSucesso = true;
            this.ucNotificacaoEmail1.Location = new System.Drawing.Point(7, 32);
            this.ucNotificacaoEmail1.Margin = new System.Windows.Forms.Padding(0);
            this.ucNotificacaoEmail1.Name = "ucNotificacaoEmail1";
            this.ucNotificacaoEmail1.Padding = new System.Windows.Forms.Padding(3);
            this.ucNotificacaoEmail1.Size = new System.Drawing.Size(474, 47);
            this.ucNotificacaoEmail1.TabIndex = 8;
            // 
            // ckExibeMonitor
            // 
            this.ckExibeMonitor.AutoSize = true;
            this.ckExibeMonitor.Checked = true;
            this.ckExibeMonitor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckExibeMonitor.ControleNavegacao = null;
            this.ckExibeMonitor.Location = new System.Drawing.Point(6, 13);
            this.ckExibeMonitor.Name = "ckExibeMonitor";
            this.ckExibeMonitor.Size = new System.Drawing.Size(212, 17);
            this.ckExibeMonitor.TabIndex = 2;
            this.ckExibeMonitor.Tag = "116990";
            this.ckExibeMonitor.Text = "Exibe notificações no Monitor MGV6XX";
            this.ckExibeMonitor.UseVisualStyleBackColor = true;
            // 
            // ckAtualizacaoSimultanea
            // 
            this.ckAtualizacaoSimultanea.AutoSize = true;
            this.ckAtualizacaoSimultanea.ControleNavegacao = null;
            this.ckAtualizacaoSimultanea.Location = new System.Drawing.Point(8, 6);
            this.ckAtualizacaoSimultanea.Name = "ckAtualizacaoSimultanea";
            this.ckAtualizacaoSimultanea.Size = new System.Drawing.Size(150, 17);
            this.ckAtualizacaoSimultanea.TabIndex = 2;
            this.ckAtualizacaoSimultanea.Tag = "116988";
            this.ckAtualizacaoSimultanea.Text = "Atualização SimultâneaXX";
            this.ckAtualizacaoSimultanea.UseVisualStyleBackColor = true;
            this.ckAtualizacaoSimultanea.CheckedChanged += new System.EventHandler(this.ckAtualizacaoSimultanea_CheckedChanged);
            // 
            // txNumeroDeLojas
            // 
            this.txNumeroDeLojas.Location = new System.Drawing.Point(123, 20);
            this.txNumeroDeLojas.Name = "txNumeroDeLojas";
            this.txNumeroDeLojas.Size = new System.Drawing.Size(85, 20);
            this.txNumeroDeLojas.TabIndex = 4;
            // 
            // ckAtualizarAposIntervalo
            // 
            this.ckAtualizarAposIntervalo.AutoSize = true;
            this.ckAtualizarAposIntervalo.ControleNavegacao = null;
            this.ckAtualizarAposIntervalo.Location = new System.Drawing.Point(11, 3);
            this.ckAtualizarAposIntervalo.Name = "ckAtualizarAposIntervalo";
            this.ckAtualizarAposIntervalo.Size = new System.Drawing.Size(141, 17);
            this.ckAtualizarAposIntervalo.TabIndex = 1;
            this.ckAtualizarAposIntervalo.Tag = "116995";
            this.ckAtualizarAposIntervalo.Text = "Atualizar por intervaloXX";
            this.ckAtualizarAposIntervalo.UseVisualStyleBackColor = true;
            this.ckAtualizarAposIntervalo.CheckedChanged += new System.EventHandler(this.ckAtualizarAposIntervalo_CheckedChanged);
            // 
            // rdIntervaloFixo
            // 
            this.rdIntervaloFixo.AutoSize = true;
            this.rdIntervaloFixo.Checked = true;
            this.rdIntervaloFixo.ControleNavegacao = null;
            this.rdIntervaloFixo.Location = new System.Drawing.Point(8, 23);
            this.rdIntervaloFixo.Name = "rdIntervaloFixo";
            this.rdIntervaloFixo.Size = new System.Drawing.Size(102, 17);
            this.rdIntervaloFixo.TabIndex = 11;
            this.rdIntervaloFixo.TabStop = true;
            this.rdIntervaloFixo.Tag = "116986";
            this.rdIntervaloFixo.Text = "Intervalo FixoXX";
            this.rdIntervaloFixo.UseVisualStyleBackColor = true;
            this.rdIntervaloFixo.CheckedChanged += new System.EventHandler(this.rdIntervaloFixo_CheckedChanged_1);
            // 
            // rdIntervaloVariavel
            // 
            this.rdIntervaloVariavel.AutoSize = true;
            this.rdIntervaloVariavel.ControleNavegacao = null;
            this.rdIntervaloVariavel.Location = new System.Drawing.Point(178, 23);
            this.rdIntervaloVariavel.Name = "rdIntervaloVariavel";
            this.rdIntervaloVariavel.Size = new System.Drawing.Size(120, 17);
            this.rdIntervaloVariavel.TabIndex = 12;
            this.rdIntervaloVariavel.Tag = "116987";
            this.rdIntervaloVariavel.Text = "Intervalo variávelXX";
            this.rdIntervaloVariavel.UseVisualStyleBackColor = true;
            this.rdIntervaloVariavel.CheckedChanged += new System.EventHandler(this.rdIntervaloVariavel_CheckedChanged);
            // 
            // ckAtualizacaoManual
            // 
            this.ckAtualizacaoManual.AutoSize = true;
            this.ckAtualizacaoManual.ControleNavegacao = null;
            this.ckAtualizacaoManual.Location = new System.Drawing.Point(11, 7);
            this.ckAtualizacaoManual.Name = "ckAtualizacaoManual";
            this.ckAtualizacaoManual.Size = new System.Drawing.Size(132, 17);
            this.ckAtualizacaoManual.TabIndex = 0;
            this.ckAtualizacaoManual.Tag = "119180";
            this.ckAtualizacaoManual.Text = "Atualização manualXX";
            this.ckAtualizacaoManual.UseVisualStyleBackColor = true;
            // 
            // ckAtualizarAposImportacaoManualMT1
            // 
            this.ckAtualizarAposImportacaoManualMT1.AutoSize = true;
            this.ckAtualizarAposImportacaoManualMT1.ControleNavegacao = null;
            this.ckAtualizarAposImportacaoManualMT1.Location = new System.Drawing.Point(11, 42);
            this.ckAtualizarAposImportacaoManualMT1.Name = "ckAtualizarAposImportacaoManualMT1";
            this.ckAtualizarAposImportacaoManualMT1.Size = new System.Drawing.Size(230, 17);
            this.ckAtualizarAposImportacaoManualMT1.TabIndex = 2;
            this.ckAtualizarAposImportacaoManualMT1.Tag = "116985";
            this.ckAtualizarAposImportacaoManualMT1.Text = "Atualizar após Importação Manual/MT1.XX";
            this.ckAtualizarAposImportacaoManualMT1.UseVisualStyleBackColor = true;
            // 
            // ckAtualizarAposCargaRemota
            // 
            this.ckAtualizarAposCargaRemota.AutoSize = true;
            this.ckAtualizarAposCargaRemota.ControleNavegacao = null;
            this.ckAtualizarAposCargaRemota.Location = new System.Drawing.Point(11, 25);
            this.ckAtualizarAposCargaRemota.Name = "ckAtualizarAposCargaRemota";
            this.ckAtualizarAposCargaRemota.Size = new System.Drawing.Size(171, 17);
            this.ckAtualizarAposCargaRemota.TabIndex = 0;
            this.ckAtualizarAposCargaRemota.Tag = "116984";
            this.ckAtualizarAposCargaRemota.Text = "Atualizar após carga remotaXX";
            this.ckAtualizarAposCargaRemota.UseVisualStyleBackColor = true;
            // 
            // ucConfiguracaoLojaPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnSimultanea);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucConfiguracaoLojaPrincipal";
            this.Size = new System.Drawing.Size(494, 315);
            this.gpAtualizaPorIntervalo.ResumeLayout(false);
            this.gpAtualizaPorIntervalo.PerformLayout();
            this.gpIntervaloVariavel.ResumeLayout(false);
            this.gpIntervaloVariavel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervalo3.Properties)).EndInit();
            this.gpIntervaloFixo.ResumeLayout(false);
            this.gpIntervaloFixo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txIntervaloFixo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnSimultanea.ResumeLayout(false);
            this.pnSimultanea.PerformLayout();
            this.gpAtualizacaoSimultanea.ResumeLayout(false);
            this.gpAtualizacaoSimultanea.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.gpExibeNotificacoesMonitor.ResumeLayout(false);
            this.gpExibeNotificacoesMonitor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txNumeroDeLojas)).EndInit();
            this.ResumeLayout(false);
        }

        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtualizarAposCargaRemota;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtualizarAposIntervalo;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtualizarAposImportacaoManualMT1;
        private System.Windows.Forms.GroupBox gpAtualizaPorIntervalo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnSimultanea;
        private System.Windows.Forms.GroupBox gpAtualizacaoSimultanea;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoNumericUpDown txNumeroDeLojas;
        private System.Windows.Forms.Label label1;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtualizacaoSimultanea;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox gpExibeNotificacoesMonitor;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckExibeMonitor;
        private System.Windows.Forms.NumericUpDown txIntervaloFixo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gpIntervaloVariavel;
        private DevExpress.XtraEditors.TimeEdit txIntervalo1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private DevExpress.XtraEditors.TimeEdit txIntervalo2;
        private DevExpress.XtraEditors.TimeEdit txIntervalo3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox gpIntervaloFixo;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rdIntervaloVariavel;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoRadioButton rdIntervaloFixo;
        private Alnolor.MGV6.Formularios.Controles.ucNotificacaoEmail ucNotificacaoEmail1;
        private Alnolor.MGV6.Formularios.Controles.ValidacaoCheckBox ckAtualizacaoManual;
    }
}

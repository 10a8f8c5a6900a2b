namespace Alnolor.MGV7.Formularios.Comuns.Monitor
{
    partial class frConsultaMsgsIoT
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
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.edTempo = new System.Windows.Forms.NumericUpDown();
            this.ckAtualizaAutomática = new System.Windows.Forms.CheckBox();
            this.lblAvisoMsg = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridMensagens = new DevExpressCustom.DxGridAlnolor(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnExibir = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTempo)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMensagens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(1007, 662);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.button1);
            this.pBotoes.Controls.Add(this.btnExibir);
            this.pBotoes.Controls.Add(this.btnExportar);
            this.pBotoes.Location = new System.Drawing.Point(903, 0);
            this.pBotoes.Size = new System.Drawing.Size(104, 662);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExportar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnExibir, 0);
            this.pBotoes.Controls.SetChildIndex(this.button1, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(29, 564);
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(25, 595);
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.Size = new System.Drawing.Size(93, 25);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.panel3);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(903, 662);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 621);
            this.pSair.Size = new System.Drawing.Size(104, 41);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.edTempo);
            this.panel1.Controls.Add(this.ckAtualizaAutomática);
            this.panel1.Controls.Add(this.lblAvisoMsg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(903, 57);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(789, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 3;
            this.label1.Tag = "114246";
            this.label1.Text = "segundosXX";
            // 
            // edTempo
            // 
            this.edTempo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edTempo.Location = new System.Drawing.Point(729, 29);
            this.edTempo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTempo.Name = "edTempo";
            this.edTempo.Size = new System.Drawing.Size(54, 20);
            this.edTempo.TabIndex = 2;
            this.edTempo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edTempo.ValueChanged += new System.EventHandler(this.edTempo_ValueChanged);
            this.edTempo.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // ckAtualizaAutomática
            // 
            this.ckAtualizaAutomática.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckAtualizaAutomática.AutoSize = true;
            this.ckAtualizaAutomática.Location = new System.Drawing.Point(729, 9);
            this.ckAtualizaAutomática.Name = "ckAtualizaAutomática";
            this.ckAtualizaAutomática.Size = new System.Drawing.Size(153, 17);
            this.ckAtualizaAutomática.TabIndex = 1;
            this.ckAtualizaAutomática.Text = "Atualização automática em";
            this.ckAtualizaAutomática.UseVisualStyleBackColor = true;
            this.ckAtualizaAutomática.CheckedChanged += new System.EventHandler(this.ckAtualizaAutomática_CheckedChanged);
            // 
            // lblAvisoMsg
            // 
            this.lblAvisoMsg.AutoSize = true;
            this.lblAvisoMsg.Location = new System.Drawing.Point(12, 22);
            this.lblAvisoMsg.Name = "lblAvisoMsg";
            this.lblAvisoMsg.Size = new System.Drawing.Size(219, 13);
            this.lblAvisoMsg.TabIndex = 0;
            this.lblAvisoMsg.Text = "Mensagens enviadas nos últimos X dias XXX";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 639);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(903, 23);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridMensagens);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 57);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(903, 582);
            this.panel3.TabIndex = 2;
            // 
            // gridMensagens
            // 
            this.gridMensagens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMensagens.Location = new System.Drawing.Point(0, 0);
            this.gridMensagens.MainView = this.gridView1;
            this.gridMensagens.Name = "gridMensagens";
            this.gridMensagens.PropriedadesAlnolor.ImprimePaisagem = false;
            this.gridMensagens.PropriedadesAlnolor.PastaSalvarLayout = "";
            this.gridMensagens.PropriedadesAlnolor.TituloRelatorioCentro1 = null;
            this.gridMensagens.PropriedadesAlnolor.TituloRelatorioCentro2 = null;
            this.gridMensagens.PropriedadesAlnolor.TituloRelatorioEsquerda1 = null;
            this.gridMensagens.PropriedadesAlnolor.TituloRelatorioEsquerda2 = null;
            this.gridMensagens.PropriedadesAlnolor.UsarCoresAlnolor = true;
            this.gridMensagens.PropriedadesAlnolor.UtilizaLayout = false;
            this.gridMensagens.Size = new System.Drawing.Size(903, 582);
            this.gridMensagens.TabIndex = 12;
            this.gridMensagens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridMensagens;
            this.gridView1.Name = "gridView1";
            // 
            // btnExibir
            // 
            this.btnExibir.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.btnExibir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExibir.Location = new System.Drawing.Point(7, 16);
            this.btnExibir.Name = "btnExibir";
            this.btnExibir.Size = new System.Drawing.Size(91, 24);
            this.btnExibir.TabIndex = 18;
            this.btnExibir.Tag = "114227";
            this.btnExibir.Text = "AtualizarX";
            this.btnExibir.UseVisualStyleBackColor = true;
            this.btnExibir.Click += new System.EventHandler(this.btnExibir_Click);
            // 
            // btnExportar
            // 
            this.btnExportar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.excel_16x16;
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(6, 46);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(91, 24);
            this.btnExportar.TabIndex = 17;
            this.btnExportar.Tag = "114229    ";
            this.btnExportar.Text = "ExportarXX";
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button1
            // 
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.clean_16x16;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(6, 76);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 24);
            this.button1.TabIndex = 19;
            this.button1.Tag = "115728";
            this.button1.Text = "LimparXX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frConsultaMsgsIoT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 662);
            this.ControlBox = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "frConsultaMsgsIoT";
            this.Tag = "115699";
            this.Text = "Consulta de mensagens IoTXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frConsultaMsgsIoT_FormClosing);
            this.Load += new System.EventHandler(this.frConsultaMsgsIoT_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edTempo)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMensagens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private DevExpressCustom.DxGridAlnolor gridMensagens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.Button btnExibir;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Label lblAvisoMsg;
        private System.Windows.Forms.NumericUpDown edTempo;
        private System.Windows.Forms.CheckBox ckAtualizaAutomática;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
    }
}

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frConsultarEstadoTransmissao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controles.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.Button btnSair;
        private Controles.DataGridViewProgressColumn dataGridViewProgressColumn2;
        private Controles.DataGridViewProgressColumn dataGridViewProgressColumn3;
        private ucEstadoTransmissao ucEstadoTransmissao;
        private System.Windows.Forms.Panel pnlLoja;
        private System.Windows.Forms.Label lblLoja;
        private System.Windows.Forms.ComboBox cbLojas;
        private System.Windows.Forms.Panel panel1;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frConsultarEstadoTransmissao));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSair = new System.Windows.Forms.Button();
            this.pnlLoja = new System.Windows.Forms.Panel();
            this.lblLoja = new System.Windows.Forms.Label();
            this.cbLojas = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucEstadoTransmissao = new Alnolor.MGV7.Formularios.Comuns.Configuracao.ucEstadoTransmissao();
            this.dataGridViewProgressColumn1 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn2 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.dataGridViewProgressColumn3 = new Alnolor.MGV7.Formularios.Controles.DataGridViewProgressColumn();
            this.pnlLoja.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSair
            // 
            this.btnSair.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(926, 3);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 4;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);
            // 
            // pnlLoja
            // 
            this.pnlLoja.Controls.Add(this.lblLoja);
            this.pnlLoja.Controls.Add(this.cbLojas);
            this.pnlLoja.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLoja.Location = new System.Drawing.Point(0, 0);
            this.pnlLoja.Name = "pnlLoja";
            this.pnlLoja.Size = new System.Drawing.Size(1004, 40);
            this.pnlLoja.TabIndex = 6;
            // 
            // lblLoja
            // 
            this.lblLoja.AutoSize = true;
            this.lblLoja.Location = new System.Drawing.Point(4, 12);
            this.lblLoja.Name = "lblLoja";
            this.lblLoja.Size = new System.Drawing.Size(41, 13);
            this.lblLoja.TabIndex = 3;
            this.lblLoja.Tag = "115601";
            this.lblLoja.Text = "LojaXX";
            // 
            // cbLojas
            // 
            this.cbLojas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLojas.FormattingEnabled = true;
            this.cbLojas.Location = new System.Drawing.Point(51, 9);
            this.cbLojas.Name = "cbLojas";
            this.cbLojas.Size = new System.Drawing.Size(271, 21);
            this.cbLojas.TabIndex = 2;
            this.cbLojas.SelectedIndexChanged += new System.EventHandler(this.cbLojas_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSair);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 628);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 33);
            this.panel1.TabIndex = 7;
            // 
            // ucEstadoTransmissao
            // 
            this.ucEstadoTransmissao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucEstadoTransmissao.ExibeBotaoCancelarCarga = false;
            this.ucEstadoTransmissao.Location = new System.Drawing.Point(0, 40);
            this.ucEstadoTransmissao.Name = "ucEstadoTransmissao";
            this.ucEstadoTransmissao.Size = new System.Drawing.Size(1004, 588);
            this.ucEstadoTransmissao.TabIndex = 5;
            this.ucEstadoTransmissao.TelaMonitor = false;
            this.ucEstadoTransmissao.UnidadeNegocio = 0;
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn1.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewProgressColumn1.HeaderText = "Progresso";
            this.dataGridViewProgressColumn1.MinimumWidth = 200;
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.Width = 200;
            // 
            // dataGridViewProgressColumn2
            // 
            this.dataGridViewProgressColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn2.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewProgressColumn2.HeaderText = "Progresso";
            this.dataGridViewProgressColumn2.MinimumWidth = 200;
            this.dataGridViewProgressColumn2.Name = "dataGridViewProgressColumn2";
            this.dataGridViewProgressColumn2.ReadOnly = true;
            this.dataGridViewProgressColumn2.Width = 200;
            // 
            // dataGridViewProgressColumn3
            // 
            this.dataGridViewProgressColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewProgressColumn3.DataPropertyName = "perc_progresso";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle3.NullValue");
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewProgressColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewProgressColumn3.HeaderText = "Progresso";
            this.dataGridViewProgressColumn3.MinimumWidth = 200;
            this.dataGridViewProgressColumn3.Name = "dataGridViewProgressColumn3";
            this.dataGridViewProgressColumn3.ReadOnly = true;
            this.dataGridViewProgressColumn3.Width = 200;
            // 
            // frConsultarEstadoTransmissao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 661);
            this.Controls.Add(this.ucEstadoTransmissao);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlLoja);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frConsultarEstadoTransmissao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frConsultarEstadoTransmissao";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frConsultarEstadoTransmissao_FormClosing);
            this.Load += new System.EventHandler(this.frConsultarEstadoTransmissao_Load);
            this.pnlLoja.ResumeLayout(false);
            this.pnlLoja.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

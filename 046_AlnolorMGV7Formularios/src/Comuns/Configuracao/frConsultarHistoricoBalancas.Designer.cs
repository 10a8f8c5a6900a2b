namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frConsultarHistoricoBalancas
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvHistoricoBalancas = new System.Windows.Forms.DataGridView();
            this.lbRodape = new System.Windows.Forms.Label();
            this.btnLimpar = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.edQtde = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblQtdeReg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoricoBalancas)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edQtde)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(927, 619);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnLimpar);
            this.pBotoes.Location = new System.Drawing.Point(841, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 619);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnLimpar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(11, 177);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(7, 177);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(7, 324);
            this.btnFechar.Size = new System.Drawing.Size(75, 26);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.dgvHistoricoBalancas);
            this.pTraducao.Controls.Add(this.panel2);
            this.pTraducao.Controls.Add(this.panel1);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(841, 619);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 265);
            this.pSair.Size = new System.Drawing.Size(86, 354);
            // 
            // dgvHistoricoBalancas
            // 
            this.dgvHistoricoBalancas.AllowUserToAddRows = false;
            this.dgvHistoricoBalancas.AllowUserToDeleteRows = false;
            this.dgvHistoricoBalancas.AllowUserToResizeRows = false;
            this.dgvHistoricoBalancas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistoricoBalancas.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvHistoricoBalancas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvHistoricoBalancas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHistoricoBalancas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistoricoBalancas.Location = new System.Drawing.Point(0, 49);
            this.dgvHistoricoBalancas.MultiSelect = false;
            this.dgvHistoricoBalancas.Name = "dgvHistoricoBalancas";
            this.dgvHistoricoBalancas.ReadOnly = true;
            this.dgvHistoricoBalancas.RowHeadersVisible = false;
            this.dgvHistoricoBalancas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvHistoricoBalancas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistoricoBalancas.Size = new System.Drawing.Size(841, 540);
            this.dgvHistoricoBalancas.TabIndex = 0;
            this.dgvHistoricoBalancas.DoubleClick += new System.EventHandler(this.dgvHistoricoBalancas_DoubleClick);
            // 
            // lbRodape
            // 
            this.lbRodape.AutoSize = true;
            this.lbRodape.Location = new System.Drawing.Point(5, 8);
            this.lbRodape.Name = "lbRodape";
            this.lbRodape.Size = new System.Drawing.Size(396, 13);
            this.lbRodape.TabIndex = 0;
            this.lbRodape.Tag = "43007";
            this.lbRodape.Text = "Para consultar detalhes da solicitação dê um clique duplo no registro desejado. X" +
    "X";
            // 
            // btnLimpar
            // 
            this.btnLimpar.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
            this.btnLimpar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLimpar.Location = new System.Drawing.Point(8, 12);
            this.btnLimpar.Name = "btnLimpar";
            this.btnLimpar.Size = new System.Drawing.Size(75, 23);
            this.btnLimpar.TabIndex = 9;
            this.btnLimpar.Tag = "43022";
            this.btnLimpar.Text = "Limpar XX";
            this.btnLimpar.UseVisualStyleBackColor = true;
            this.btnLimpar.Click += new System.EventHandler(this.btnLimpar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.edQtde);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(841, 49);
            this.panel1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.refresh_16x16;
            this.button1.Location = new System.Drawing.Point(262, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 23);
            this.button1.TabIndex = 2;
            this.button1.Tag = "130062";
            this.button1.Text = "AplicarXX";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // edQtde
            // 
            this.edQtde.Location = new System.Drawing.Point(136, 13);
            this.edQtde.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.edQtde.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edQtde.Name = "edQtde";
            this.edQtde.Size = new System.Drawing.Size(120, 20);
            this.edQtde.TabIndex = 1;
            this.edQtde.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Tag = "115711";
            this.label1.Text = "Qtde de registrosXX";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblQtdeReg);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lbRodape);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 589);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(841, 30);
            this.panel2.TabIndex = 2;
            // 
            // lblQtdeReg
            // 
            this.lblQtdeReg.AutoSize = true;
            this.lblQtdeReg.Location = new System.Drawing.Point(769, 8);
            this.lblQtdeReg.Name = "lblQtdeReg";
            this.lblQtdeReg.Size = new System.Drawing.Size(49, 13);
            this.lblQtdeReg.TabIndex = 2;
            this.lblQtdeReg.Tag = "";
            this.lblQtdeReg.Text = "0000000";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(643, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 1;
            this.label2.Tag = "115711";
            this.label2.Text = "Qtde de registrosXX";
            // 
            // frConsultarHistoricoBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 619);
            this.Name = "frConsultarHistoricoBalancas";
            this.Tag = "43018";
            this.Text = "Consultar Histórico Balanças";
            this.Load += new System.EventHandler(this.frConsultarHistoricoBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistoricoBalancas)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edQtde)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvHistoricoBalancas;
        private System.Windows.Forms.Label lbRodape;
        private System.Windows.Forms.Button btnLimpar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.NumericUpDown edQtde;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblQtdeReg;
        private System.Windows.Forms.Label label2;
    }
}

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    partial class frTesteComunicacaoBalanca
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblMsgTesteComunicacao = new System.Windows.Forms.Label();
            this.imgTesteComunicacao = new System.Windows.Forms.PictureBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblRota = new System.Windows.Forms.Label();
            this.txtDetalhes = new System.Windows.Forms.TextBox();
            this.lblDetalhes = new System.Windows.Forms.LinkLabel();
            this.lblMsgTesteRede = new System.Windows.Forms.Label();
            this.imgTesteRede = new System.Windows.Forms.PictureBox();
            this.pnlAguardar = new System.Windows.Forms.Panel();
            this.pbProgresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblAguardar = new System.Windows.Forms.Label();
            this.tmrInicia = new System.Windows.Forms.Timer(this.components);
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTesteComunicacao)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTesteRede)).BeginInit();
            this.pnlAguardar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(798, 250);
            // 
            // pBotoes
            // 
            this.pBotoes.Location = new System.Drawing.Point(712, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 250);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // btnFechar
            // 
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.pnlAguardar);
            this.pTraducao.Controls.Add(this.tabControl2);
            this.pTraducao.Controls.Add(this.tabControl1);
            this.pTraducao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pTraducao.Size = new System.Drawing.Size(712, 250);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 209);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(337, 204);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lblMsgTesteComunicacao);
            this.tabPage1.Controls.Add(this.imgTesteComunicacao);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(329, 178);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.TabStop = true;
            this.tabPage1.Tag = "18526";
            this.tabPage1.Text = "Teste de ComunicaçãoXX";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lblMsgTesteComunicacao
            // 
            this.lblMsgTesteComunicacao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgTesteComunicacao.ForeColor = System.Drawing.Color.Black;
            this.lblMsgTesteComunicacao.Location = new System.Drawing.Point(69, 30);
            this.lblMsgTesteComunicacao.Name = "lblMsgTesteComunicacao";
            this.lblMsgTesteComunicacao.Size = new System.Drawing.Size(250, 59);
            this.lblMsgTesteComunicacao.TabIndex = 2;
            this.lblMsgTesteComunicacao.Text = "Sucesso na comunicaçãoXX XX XXX X XXX";
            this.lblMsgTesteComunicacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgTesteComunicacao
            // 
            this.imgTesteComunicacao.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.aplicado;
            this.imgTesteComunicacao.Location = new System.Drawing.Point(11, 34);
            this.imgTesteComunicacao.Name = "imgTesteComunicacao";
            this.imgTesteComunicacao.Size = new System.Drawing.Size(52, 51);
            this.imgTesteComunicacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgTesteComunicacao.TabIndex = 0;
            this.imgTesteComunicacao.TabStop = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(369, 21);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(337, 204);
            this.tabControl2.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblRota);
            this.tabPage2.Controls.Add(this.txtDetalhes);
            this.tabPage2.Controls.Add(this.lblDetalhes);
            this.tabPage2.Controls.Add(this.lblMsgTesteRede);
            this.tabPage2.Controls.Add(this.imgTesteRede);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(329, 178);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.TabStop = true;
            this.tabPage2.Tag = "18527";
            this.tabPage2.Text = "Teste de rede (trace route)XX";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblRota
            // 
            this.lblRota.AutoSize = true;
            this.lblRota.Location = new System.Drawing.Point(8, 10);
            this.lblRota.Name = "lblRota";
            this.lblRota.Size = new System.Drawing.Size(152, 13);
            this.lblRota.TabIndex = 5;
            this.lblRota.Text = "Rota traçada para o IP: {0} XX";
            // 
            // txtDetalhes
            // 
            this.txtDetalhes.Location = new System.Drawing.Point(11, 93);
            this.txtDetalhes.Multiline = true;
            this.txtDetalhes.Name = "txtDetalhes";
            this.txtDetalhes.ReadOnly = true;
            this.txtDetalhes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDetalhes.Size = new System.Drawing.Size(312, 77);
            this.txtDetalhes.TabIndex = 4;
            // 
            // lblDetalhes
            // 
            this.lblDetalhes.AutoSize = true;
            this.lblDetalhes.Location = new System.Drawing.Point(69, 76);
            this.lblDetalhes.Name = "lblDetalhes";
            this.lblDetalhes.Size = new System.Drawing.Size(65, 13);
            this.lblDetalhes.TabIndex = 3;
            this.lblDetalhes.TabStop = true;
            this.lblDetalhes.Tag = "18528";
            this.lblDetalhes.Text = "Detalhes...X";
            this.lblDetalhes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lblMsgTesteRede
            // 
            this.lblMsgTesteRede.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgTesteRede.ForeColor = System.Drawing.Color.Black;
            this.lblMsgTesteRede.Location = new System.Drawing.Point(69, 34);
            this.lblMsgTesteRede.Name = "lblMsgTesteRede";
            this.lblMsgTesteRede.Size = new System.Drawing.Size(253, 39);
            this.lblMsgTesteRede.TabIndex = 2;
            this.lblMsgTesteRede.Text = "Sucesso na comunicaçãoX\r\nLinha 2\r\nLinha 3";
            this.lblMsgTesteRede.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imgTesteRede
            // 
            this.imgTesteRede.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.stop;
            this.imgTesteRede.Location = new System.Drawing.Point(11, 34);
            this.imgTesteRede.Name = "imgTesteRede";
            this.imgTesteRede.Size = new System.Drawing.Size(52, 51);
            this.imgTesteRede.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgTesteRede.TabIndex = 0;
            this.imgTesteRede.TabStop = false;
            // 
            // pnlAguardar
            // 
            this.pnlAguardar.Controls.Add(this.pbProgresso);
            this.pnlAguardar.Controls.Add(this.lblAguardar);
            this.pnlAguardar.Location = new System.Drawing.Point(3, 137);
            this.pnlAguardar.Name = "pnlAguardar";
            this.pnlAguardar.Size = new System.Drawing.Size(705, 230);
            this.pnlAguardar.TabIndex = 3;
            // 
            // pbProgresso
            // 
            this.pbProgresso.EditValue = 15;
            this.pbProgresso.Location = new System.Drawing.Point(210, 132);
            this.pbProgresso.Name = "pbProgresso";
            this.pbProgresso.Properties.Maximum = 31;
            this.pbProgresso.Size = new System.Drawing.Size(290, 18);
            this.pbProgresso.TabIndex = 1;
            // 
            // lblAguardar
            // 
            this.lblAguardar.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAguardar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAguardar.Location = new System.Drawing.Point(0, 0);
            this.lblAguardar.Name = "lblAguardar";
            this.lblAguardar.Size = new System.Drawing.Size(705, 100);
            this.lblAguardar.TabIndex = 0;
            this.lblAguardar.Tag = "130512";
            this.lblAguardar.Text = "Aguarde...xX";
            this.lblAguardar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // tmrInicia
            // 
            this.tmrInicia.Interval = 300;
            this.tmrInicia.Tick += new System.EventHandler(this.tmrInicia_Tick);
            // 
            // frTesteComunicacaoBalanca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 250);
            this.Name = "frTesteComunicacaoBalanca";
            this.Tag = "18525";
            this.Text = "Teste de comunicação com a balançaXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frTesteComunicacaoBalanca_FormClosing);
            this.Load += new System.EventHandler(this.frTesteComunicacaoBalanca_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgTesteComunicacao)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTesteRede)).EndInit();
            this.pnlAguardar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgresso.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblMsgTesteComunicacao;
        private System.Windows.Forms.PictureBox imgTesteComunicacao;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label lblMsgTesteRede;
        private System.Windows.Forms.PictureBox imgTesteRede;
        private System.Windows.Forms.Panel pnlAguardar;
        private System.Windows.Forms.Label lblAguardar;
        private System.Windows.Forms.Timer tmrInicia;
        private System.Windows.Forms.LinkLabel lblDetalhes;
        private System.Windows.Forms.TextBox txtDetalhes;
        private System.Windows.Forms.Label lblRota;
        private DevExpress.XtraEditors.ProgressBarControl pbProgresso;

    }
}

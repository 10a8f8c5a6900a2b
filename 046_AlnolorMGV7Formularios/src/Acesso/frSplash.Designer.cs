namespace Alnolor.MGV7.Formularios.Acesso
{
    partial class frSplash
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frSplash));
            this.tmEncerrar = new System.Windows.Forms.Timer(this.components);
            this.serviceController = new System.ServiceProcess.ServiceController();
            this.tmIniciar = new System.Windows.Forms.Timer(this.components);
            this.pnlSplash = new System.Windows.Forms.PictureBox();
            this.lbVersao = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblMgv = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSplash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tmEncerrar
            // 
            this.tmEncerrar.Interval = 2000;
            this.tmEncerrar.Tick += new System.EventHandler(this.tmEncerrar_Tick);
            // 
            // serviceController
            // 
            try { this.serviceController.ServiceName = "srvCargaRemota"; } catch (System.NotImplementedException) { } // Mono has no service control manager
            // 
            // tmIniciar
            // 
            this.tmIniciar.Interval = 250;
            this.tmIniciar.Tick += new System.EventHandler(this.tmIniciar_Tick);
            // 
            // pnlSplash
            // 
            this.pnlSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSplash.Image = ((System.Drawing.Image)(resources.GetObject("pnlSplash.Image")));
            this.pnlSplash.Location = new System.Drawing.Point(0, 0);
            this.pnlSplash.Name = "pnlSplash";
            this.pnlSplash.Size = new System.Drawing.Size(640, 360);
            this.pnlSplash.TabIndex = 14;
            this.pnlSplash.TabStop = false;
            // 
            // lbVersao
            // 
            this.lbVersao.AutoSize = true;
            this.lbVersao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(55)))), ((int)(((byte)(80)))));
            this.lbVersao.Font = new System.Drawing.Font("Arial", 10F);
            this.lbVersao.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbVersao.Location = new System.Drawing.Point(525, 303);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new System.Drawing.Size(88, 16);
            this.lbVersao.TabIndex = 12;
            this.lbVersao.Text = "Versão 6.0.0";
            this.lbVersao.Visible = false;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(55)))), ((int)(((byte)(80)))));
            this.lbData.Font = new System.Drawing.Font("Arial", 10F);
            this.lbData.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbData.Location = new System.Drawing.Point(533, 319);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(80, 16);
            this.lbData.TabIndex = 13;
            this.lbData.Text = "01/01/2015";
            this.lbData.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(55)))), ((int)(((byte)(80)))));
            this.pictureBox1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.prix;
            this.pictureBox1.Location = new System.Drawing.Point(26, 286);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(105, 55);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // lblMgv
            // 
            this.lblMgv.AutoSize = true;
            this.lblMgv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(55)))), ((int)(((byte)(80)))));
            this.lblMgv.Font = new System.Drawing.Font("Arial", 20F);
            this.lblMgv.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblMgv.Location = new System.Drawing.Point(157, 304);
            this.lblMgv.Name = "lblMgv";
            this.lblMgv.Size = new System.Drawing.Size(80, 32);
            this.lblMgv.TabIndex = 16;
            this.lblMgv.Text = "mgv6";
            // 
            // frSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.lblMgv);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbData);
            this.Controls.Add(this.lbVersao);
            this.Controls.Add(this.pnlSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MGV 6";
            this.Load += new System.EventHandler(this.frSplash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSplash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer tmEncerrar;
        private System.ServiceProcess.ServiceController serviceController;
        private System.Windows.Forms.Timer tmIniciar;
        private System.Windows.Forms.PictureBox pnlSplash;
        private System.Windows.Forms.Label lbVersao;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblMgv;
    }
}

using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Acesso
{
    partial class frInstandoSQL
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frInstandoSQL));
            this.pnlSplash = new System.Windows.Forms.PictureBox();
            this.lbMensagem = new System.Windows.Forms.Label();
            this.lbData = new System.Windows.Forms.Label();
            this.lbVersao = new System.Windows.Forms.Label();
            this.tmIniciar = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSplash)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSplash
            // 
            this.pnlSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSplash.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.TelaMGV6_loja;
            this.pnlSplash.Location = new System.Drawing.Point(0, 0);
            this.pnlSplash.Name = "pnlSplash";
            this.pnlSplash.Size = new System.Drawing.Size(540, 280);
            this.pnlSplash.TabIndex = 14;
            this.pnlSplash.TabStop = false;
            // 
            // lbMensagem
            // 
            this.lbMensagem.AutoSize = true;
            this.lbMensagem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(55)))), ((int)(((byte)(88)))));
            this.lbMensagem.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbMensagem.Location = new System.Drawing.Point(12, 49);
            this.lbMensagem.Name = "lbMensagem";
            this.lbMensagem.Size = new System.Drawing.Size(202, 13);
            this.lbMensagem.TabIndex = 15;
            this.lbMensagem.Text = "Aguarde instalação do banco de dados...";
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(55)))), ((int)(((byte)(88)))));
            this.lbData.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbData.Location = new System.Drawing.Point(12, 29);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(36, 13);
            this.lbData.TabIndex = 17;
            this.lbData.Text = "Data: ";
            this.lbData.Visible = false;
            // 
            // lbVersao
            // 
            this.lbVersao.AutoSize = true;
            this.lbVersao.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(55)))), ((int)(((byte)(88)))));
            this.lbVersao.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lbVersao.Location = new System.Drawing.Point(12, 9);
            this.lbVersao.Name = "lbVersao";
            this.lbVersao.Size = new System.Drawing.Size(46, 13);
            this.lbVersao.TabIndex = 16;
            this.lbVersao.Text = "Versão: ";
            this.lbVersao.Visible = false;
            // 
            // tmIniciar
            // 
            this.tmIniciar.Interval = 250;
            this.tmIniciar.Tick += new System.EventHandler(this.tmIniciar_Tick);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // frInstandoSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(540, 280);
            this.Controls.Add(this.lbData);
            this.Controls.Add(this.lbVersao);
            this.Controls.Add(this.lbMensagem);
            this.Controls.Add(this.pnlSplash);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frInstandoSQL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MGV 6";
            this.Load += new System.EventHandler(this.frInstandoSQL_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frInstandoSQL_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSplash)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        System.Windows.Forms.PictureBox pnlSplash;
        System.Windows.Forms.Label lbMensagem;
        System.Windows.Forms.Label lbData;
        System.Windows.Forms.Label lbVersao;
        System.Windows.Forms.Timer tmIniciar;
        System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frDetalheEtiqueta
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
            this.imgEtq = new System.Windows.Forms.PictureBox();
            this.pBotao = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.ucVisualizaEtiquetas1 = new Alnolor.MGV6.Formularios.Controles.ucVisualizaEtiquetas();
            ((System.ComponentModel.ISupportInitialize)(this.imgEtq)).BeginInit();
            this.pBotao.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgEtq
            // 
            this.imgEtq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.imgEtq.Location = new System.Drawing.Point(429, 12);
            this.imgEtq.Name = "imgEtq";
            this.imgEtq.Size = new System.Drawing.Size(369, 351);
            this.imgEtq.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgEtq.TabIndex = 24;
            this.imgEtq.TabStop = false;
            this.imgEtq.Click += new System.EventHandler(this.imgEtq_Click);
            // 
            // pBotao
            // 
            this.pBotao.Controls.Add(this.btnOK);
            this.pBotao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBotao.Location = new System.Drawing.Point(0, 377);
            this.pBotao.Name = "pBotao";
            this.pBotao.Size = new System.Drawing.Size(808, 33);
            this.pBotao.TabIndex = 23;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.ok_16_hot;
            this.btnOK.Location = new System.Drawing.Point(360, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "18107";
            this.btnOK.Text = "OKXX";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ucVisualizaEtiquetas1
            // 
            this.ucVisualizaEtiquetas1.AutoSize = true;
            this.ucVisualizaEtiquetas1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucVisualizaEtiquetas1.Location = new System.Drawing.Point(3, 4);
            this.ucVisualizaEtiquetas1.Name = "ucVisualizaEtiquetas1";
            this.ucVisualizaEtiquetas1.Size = new System.Drawing.Size(420, 368);
            this.ucVisualizaEtiquetas1.TabIndex = 25;
            // 
            // frDetalheEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 410);
            this.ControlBox = false;
            this.Controls.Add(this.ucVisualizaEtiquetas1);
            this.Controls.Add(this.imgEtq);
            this.Controls.Add(this.pBotao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frDetalheEtiqueta";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "18006";
            this.Text = "Informações da Etiqueta:XX";
            this.Load += new System.EventHandler(this.frDetalheEtiqueta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imgEtq)).EndInit();
            this.pBotao.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pBotao;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.PictureBox imgEtq;
        private Alnolor.MGV6.Formularios.Controles.ucVisualizaEtiquetas ucVisualizaEtiquetas1;
    }
}

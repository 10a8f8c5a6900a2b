namespace Alnolor.MGV6.Formularios.Comuns.MensagemPublicitaria
{
    partial class ucModeloMsgPublicitaria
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlBackGround = new System.Windows.Forms.Panel();
            this.lblModelo = new System.Windows.Forms.Label();
            this.pnlSelecao = new System.Windows.Forms.Panel();
            this.rbSelecao = new System.Windows.Forms.RadioButton();
            this.btnSelecaoCor = new System.Windows.Forms.Button();
            this.pnAlterarCor = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.pnlBackGround.SuspendLayout();
            this.pnlSelecao.SuspendLayout();
            this.pnAlterarCor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pnlBackGround);
            this.panel1.Controls.Add(this.pnlSelecao);
            this.panel1.Controls.Add(this.pnAlterarCor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(210, 41);
            this.panel1.TabIndex = 0;
            // 
            // pnlBackGround
            // 
            this.pnlBackGround.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.pnlBackGround.Controls.Add(this.lblModelo);
            this.pnlBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGround.Location = new System.Drawing.Point(29, 0);
            this.pnlBackGround.Name = "pnlBackGround";
            this.pnlBackGround.Size = new System.Drawing.Size(150, 39);
            this.pnlBackGround.TabIndex = 1;
            // 
            // lblModelo
            // 
            this.lblModelo.BackColor = System.Drawing.Color.Transparent;
            this.lblModelo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblModelo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModelo.ForeColor = System.Drawing.Color.White;
            this.lblModelo.Location = new System.Drawing.Point(0, 0);
            this.lblModelo.Name = "lblModelo";
            this.lblModelo.Size = new System.Drawing.Size(150, 39);
            this.lblModelo.TabIndex = 0;
            this.lblModelo.Tag = "4011";
            this.lblModelo.Text = "MODELO XX";
            this.lblModelo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSelecao
            // 
            this.pnlSelecao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelecao.Controls.Add(this.rbSelecao);
            this.pnlSelecao.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelecao.Location = new System.Drawing.Point(0, 0);
            this.pnlSelecao.Name = "pnlSelecao";
            this.pnlSelecao.Size = new System.Drawing.Size(29, 39);
            this.pnlSelecao.TabIndex = 0;
            // 
            // rbSelecao
            // 
            this.rbSelecao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbSelecao.Location = new System.Drawing.Point(0, 0);
            this.rbSelecao.Name = "rbSelecao";
            this.rbSelecao.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.rbSelecao.Size = new System.Drawing.Size(27, 37);
            this.rbSelecao.TabIndex = 0;
            this.rbSelecao.TabStop = true;
            this.rbSelecao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbSelecao.UseVisualStyleBackColor = true;
            this.rbSelecao.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // btnSelecaoCor
            // 
            this.btnSelecaoCor.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelecaoCor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSelecaoCor.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.color16x16;
            this.btnSelecaoCor.Location = new System.Drawing.Point(0, 0);
            this.btnSelecaoCor.Name = "btnSelecaoCor";
            this.btnSelecaoCor.Size = new System.Drawing.Size(29, 39);
            this.btnSelecaoCor.TabIndex = 1;
            this.btnSelecaoCor.UseVisualStyleBackColor = false;
            this.btnSelecaoCor.Click += new System.EventHandler(this.btnSelecaoCor_Click);
            // 
            // pnAlterarCor
            // 
            this.pnAlterarCor.Controls.Add(this.btnSelecaoCor);
            this.pnAlterarCor.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnAlterarCor.Location = new System.Drawing.Point(179, 0);
            this.pnAlterarCor.Name = "pnAlterarCor";
            this.pnAlterarCor.Size = new System.Drawing.Size(29, 39);
            this.pnAlterarCor.TabIndex = 2;
            // 
            // ucModeloMsgPublicitaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ucModeloMsgPublicitaria";
            this.Size = new System.Drawing.Size(210, 41);
            this.panel1.ResumeLayout(false);
            this.pnlBackGround.ResumeLayout(false);
            this.pnlSelecao.ResumeLayout(false);
            this.pnAlterarCor.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlBackGround;
        private System.Windows.Forms.Panel pnlSelecao;
        private System.Windows.Forms.RadioButton rbSelecao;
        private System.Windows.Forms.Label lblModelo;
        private System.Windows.Forms.Button btnSelecaoCor;
        private System.Windows.Forms.Panel pnAlterarCor;
    }
}

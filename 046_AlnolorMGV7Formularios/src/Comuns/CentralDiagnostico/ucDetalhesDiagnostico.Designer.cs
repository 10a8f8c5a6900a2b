namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    partial class ucDetalhesDiagnostico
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
        /// O método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnSelecaoLojas = new System.Windows.Forms.Panel();
            this.cbLojas = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnResultado = new System.Windows.Forms.Panel();
            this.rtbResultado = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnDetalhes = new System.Windows.Forms.Panel();
            this.rtbDetalhes = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnSelecaoLojas.SuspendLayout();
            this.pnResultado.SuspendLayout();
            this.pnDetalhes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(28, 363);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(408, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(28, 363);
            this.panel3.TabIndex = 4;
            // 
            // pnSelecaoLojas
            // 
            this.pnSelecaoLojas.Controls.Add(this.cbLojas);
            this.pnSelecaoLojas.Controls.Add(this.label1);
            this.pnSelecaoLojas.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSelecaoLojas.Location = new System.Drawing.Point(28, 15);
            this.pnSelecaoLojas.Name = "pnSelecaoLojas";
            this.pnSelecaoLojas.Size = new System.Drawing.Size(380, 61);
            this.pnSelecaoLojas.TabIndex = 6;
            // 
            // cbLojas
            // 
            this.cbLojas.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbLojas.FormattingEnabled = true;
            this.cbLojas.Location = new System.Drawing.Point(0, 13);
            this.cbLojas.Name = "cbLojas";
            this.cbLojas.Size = new System.Drawing.Size(380, 21);
            this.cbLojas.TabIndex = 7;
            this.cbLojas.SelectedIndexChanged += new System.EventHandler(this.cbLojas_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 6;
            this.label1.Tag = "2002281";
            this.label1.Text = "LojaXX";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(28, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 15);
            this.panel1.TabIndex = 5;
            // 
            // pnResultado
            // 
            this.pnResultado.Controls.Add(this.rtbResultado);
            this.pnResultado.Controls.Add(this.label2);
            this.pnResultado.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnResultado.Location = new System.Drawing.Point(28, 76);
            this.pnResultado.Name = "pnResultado";
            this.pnResultado.Size = new System.Drawing.Size(380, 135);
            this.pnResultado.TabIndex = 9;
            // 
            // rtbResultado
            // 
            this.rtbResultado.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtbResultado.Location = new System.Drawing.Point(0, 13);
            this.rtbResultado.Name = "rtbResultado";
            this.rtbResultado.ReadOnly = true;
            this.rtbResultado.Size = new System.Drawing.Size(380, 107);
            this.rtbResultado.TabIndex = 8;
            this.rtbResultado.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 7;
            this.label2.Tag = "2002282";
            this.label2.Text = "ResultadoXX";
            // 
            // pnDetalhes
            // 
            this.pnDetalhes.Controls.Add(this.rtbDetalhes);
            this.pnDetalhes.Controls.Add(this.label3);
            this.pnDetalhes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDetalhes.Location = new System.Drawing.Point(28, 211);
            this.pnDetalhes.Name = "pnDetalhes";
            this.pnDetalhes.Size = new System.Drawing.Size(380, 135);
            this.pnDetalhes.TabIndex = 10;
            // 
            // rtbDetalhes
            // 
            this.rtbDetalhes.Dock = System.Windows.Forms.DockStyle.Top;
            this.rtbDetalhes.Location = new System.Drawing.Point(0, 13);
            this.rtbDetalhes.Name = "rtbDetalhes";
            this.rtbDetalhes.ReadOnly = true;
            this.rtbDetalhes.Size = new System.Drawing.Size(380, 107);
            this.rtbDetalhes.TabIndex = 8;
            this.rtbDetalhes.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 7;
            this.label3.Tag = "2002283";
            this.label3.Text = "DetalhesXX";
            // 
            // ucDetalhesDiagnostico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnDetalhes);
            this.Controls.Add(this.pnResultado);
            this.Controls.Add(this.pnSelecaoLojas);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ucDetalhesDiagnostico";
            this.Size = new System.Drawing.Size(436, 363);
            this.pnSelecaoLojas.ResumeLayout(false);
            this.pnSelecaoLojas.PerformLayout();
            this.pnResultado.ResumeLayout(false);
            this.pnResultado.PerformLayout();
            this.pnDetalhes.ResumeLayout(false);
            this.pnDetalhes.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel pnSelecaoLojas;
        private System.Windows.Forms.ComboBox cbLojas;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnResultado;
        private System.Windows.Forms.RichTextBox rtbResultado;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnDetalhes;
        private System.Windows.Forms.RichTextBox rtbDetalhes;
        private System.Windows.Forms.Label label3;
    }
}

namespace Alnolor.MGV6.Formularios.Comuns.VisualizadorBalancas
{
    partial class frVisualizadorBalancas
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSair = new System.Windows.Forms.Button();
            this.ucVizualizadorBalancas = new Alnolor.MGV6.Formularios.Comuns.VisualizadorBalancas.UCVizualizadorBalancas();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblLoja = new System.Windows.Forms.Label();
            this.cbLojas = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSair);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(635, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(93, 412);
            this.panel1.TabIndex = 0;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.Image = global::Alnolor.MGV6.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(9, 379);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 5;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            this.btnSair.Click += new System.EventHandler(this.btnSair_Click);



            // Vizualizador de Balancas
            this.ucVizualizadorBalancas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVizualizadorBalancas.Location = new System.Drawing.Point(0, 44);
            this.ucVizualizadorBalancas.Name = "ucVizualizadorBalancas";
            this.ucVizualizadorBalancas.Size = new System.Drawing.Size(635, 368);
            this.ucVizualizadorBalancas.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblLoja);
            this.panel6.Controls.Add(this.cbLojas);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(635, 44);
            this.panel6.TabIndex = 4;
            // 
            // lblLoja
            // 
            this.lblLoja.AutoSize = true;
            this.lblLoja.Location = new System.Drawing.Point(12, 15);
            this.lblLoja.Name = "lblLoja";
            this.lblLoja.Size = new System.Drawing.Size(41, 13);
            this.lblLoja.TabIndex = 1;
            this.lblLoja.Tag = "115601";
            this.lblLoja.Text = "LojaXX";
            // 
            // cbLojas
            // 
            this.cbLojas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLojas.FormattingEnabled = true;
            this.cbLojas.Location = new System.Drawing.Point(59, 12);
            this.cbLojas.Name = "cbLojas";
            this.cbLojas.Size = new System.Drawing.Size(271, 21);
            this.cbLojas.TabIndex = 0;
            this.cbLojas.SelectedIndexChanged += new System.EventHandler(this.cbLojas_SelectedIndexChanged);
            // 
            // frVisualizadorBalancas
            // 
            this.ClientSize = new System.Drawing.Size(728, 412);
            this.Controls.Add(this.ucVizualizadorBalancas);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frVisualizadorBalancas";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115600";
            this.Text = "Visualizador das balanças cadastradasXX";
            this.Load += new System.EventHandler(this.frVisualizadorBalancas_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frVisualizadorBalancas_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private UCVizualizadorBalancas ucVizualizadorBalancas;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblLoja;
        private System.Windows.Forms.ComboBox cbLojas;
    }
}

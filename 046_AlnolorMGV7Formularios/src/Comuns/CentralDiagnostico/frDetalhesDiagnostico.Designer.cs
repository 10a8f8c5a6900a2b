using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    partial class frDetalhesDiagnostico
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.ImageList imagemStatusDiagnostico;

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
            System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(frDetalhesDiagnostico));
            this.imagemStatusDiagnostico = new System.Windows.Forms.ImageList(this.components);
            this.pnTabs = new System.Windows.Forms.Panel();
            this.tbCategorias = new System.Windows.Forms.TabControl();
            this.tabPlaceholder = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ucDetalhesDiagnostico1 = new Comuns.CentralDiagnostico.ucDetalhesDiagnostico();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDetalhesTestesCancelados = new System.Windows.Forms.Button();
            this.pnAlertaCancelados = new System.Windows.Forms.Panel();
            this.pnTabs.SuspendLayout();
            this.tbCategorias.SuspendLayout();
            this.tabPlaceholder.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnAlertaCancelados.SuspendLayout();
            this.SuspendLayout();
            // 
            // imagemStatusDiagnostico
            // 
            this.imagemStatusDiagnostico.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagemStatusDiagnostico.ImageStream")));
            this.imagemStatusDiagnostico.TransparentColor = System.Drawing.Color.Transparent;
            this.imagemStatusDiagnostico.Images.SetKeyName(0, "atencao600.png");
            this.imagemStatusDiagnostico.Images.SetKeyName(1, "informacao600.png");
            this.imagemStatusDiagnostico.Images.SetKeyName(2, "passou600.png");
            this.imagemStatusDiagnostico.Images.SetKeyName(3, "naoPassou600.png");
            // 
            // pnTabs
            // 
            this.pnTabs.Controls.Add(this.tbCategorias);
            this.pnTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnTabs.Location = new System.Drawing.Point(0, 45);
            this.pnTabs.Name = "pnTabs";
            this.pnTabs.Size = new System.Drawing.Size(800, 416);
            this.pnTabs.TabIndex = 3;
            // 
            // tbCategorias
            // 
            this.tbCategorias.Controls.Add(this.tabPlaceholder);
            this.tbCategorias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCategorias.ImageList = this.imagemStatusDiagnostico;
            this.tbCategorias.Location = new System.Drawing.Point(0, 0);
            this.tbCategorias.Margin = new System.Windows.Forms.Padding(13);
            this.tbCategorias.Name = "tbCategorias";
            this.tbCategorias.SelectedIndex = 0;
            this.tbCategorias.Size = new System.Drawing.Size(800, 416);
            this.tbCategorias.TabIndex = 2;
            // 
            // tabPlaceholder
            // 
            this.tabPlaceholder.Controls.Add(this.tabControl1);
            this.tabPlaceholder.ImageIndex = 3;
            this.tabPlaceholder.Location = new System.Drawing.Point(4, 23);
            this.tabPlaceholder.Name = "tabPlaceholder";
            this.tabPlaceholder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPlaceholder.Size = new System.Drawing.Size(792, 389);
            this.tabPlaceholder.TabIndex = 0;
            this.tabPlaceholder.Text = "Tab Placeholder ( não será renderezida  )";
            this.tabPlaceholder.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ImageList = this.imagemStatusDiagnostico;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(786, 383);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ucDetalhesDiagnostico1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(778, 356);
            this.tabPage1.TabIndex = 13;
            this.tabPage1.Text = "Tab Placeholder";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ucDetalhesDiagnostico1
            // 
            this.ucDetalhesDiagnostico1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetalhesDiagnostico1.Location = new System.Drawing.Point(3, 3);
            this.ucDetalhesDiagnostico1.Name = "ucDetalhesDiagnostico1";
            this.ucDetalhesDiagnostico1.Size = new System.Drawing.Size(772, 350);
            this.ucDetalhesDiagnostico1.TabIndex = 0;
            this.ucDetalhesDiagnostico1.TestesDoDiagnostico = null;
            this.ucDetalhesDiagnostico1.TestesSeparadosPorLoja = null;
            // 
            // tabPage2
            // 
            this.tabPage2.ImageKey = "informacao600.png";
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(778, 356);
            this.tabPage2.TabIndex = 14;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.ImageIndex = 2;
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(778, 356);
            this.tabPage3.TabIndex = 15;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.ImageKey = "naoPassou600.png";
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(778, 356);
            this.tabPage4.TabIndex = 16;
            this.tabPage4.Text = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.warning;
            this.pictureBox1.Location = new System.Drawing.Point(105, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(139, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(476, 17);
            this.label1.TabIndex = 1;
            this.label1.Tag = "2002284";
            this.label1.Text = "Alguns testes não foram realizados em tempo hábil e foram canceladosXX";
            // 
            // btnDetalhesTestesCancelados
            // 
            this.btnDetalhesTestesCancelados.Location = new System.Drawing.Point(621, 11);
            this.btnDetalhesTestesCancelados.Name = "btnDetalhesTestesCancelados";
            this.btnDetalhesTestesCancelados.Size = new System.Drawing.Size(75, 23);
            this.btnDetalhesTestesCancelados.TabIndex = 2;
            this.btnDetalhesTestesCancelados.Tag = "2002285";
            this.btnDetalhesTestesCancelados.Text = "DetalhesXX";
            this.btnDetalhesTestesCancelados.UseVisualStyleBackColor = true;
            this.btnDetalhesTestesCancelados.Click += new System.EventHandler(this.btnDetalhesTestesCancelados_Click);
            // 
            // pnAlertaCancelados
            // 
            this.pnAlertaCancelados.Controls.Add(this.btnDetalhesTestesCancelados);
            this.pnAlertaCancelados.Controls.Add(this.label1);
            this.pnAlertaCancelados.Controls.Add(this.pictureBox1);
            this.pnAlertaCancelados.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAlertaCancelados.Location = new System.Drawing.Point(0, 0);
            this.pnAlertaCancelados.Name = "pnAlertaCancelados";
            this.pnAlertaCancelados.Size = new System.Drawing.Size(800, 45);
            this.pnAlertaCancelados.TabIndex = 2;
            // 
            // frDetalhesDiagnostico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 461);
            this.Controls.Add(this.pnTabs);
            this.Controls.Add(this.pnAlertaCancelados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frDetalhesDiagnostico";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "2002280";
            this.Text = "Detalhes do DiagnósticoXX";
            this.pnTabs.ResumeLayout(false);
            this.tbCategorias.ResumeLayout(false);
            this.tabPlaceholder.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnAlertaCancelados.ResumeLayout(false);
            this.pnAlertaCancelados.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnTabs;
        private System.Windows.Forms.TabControl tbCategorias;
        private System.Windows.Forms.TabPage tabPlaceholder;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private ucDetalhesDiagnostico ucDetalhesDiagnostico1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDetalhesTestesCancelados;
        private System.Windows.Forms.Panel pnAlertaCancelados;
    }
}

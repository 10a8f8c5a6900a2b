using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Alnolor.MGV7.Formularios.Controles
{
    partial class ucVisualizaEtiquetas
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcEtiquetas = new DevExpress.XtraTab.XtraTabControl();
            this.tpPrimaria = new DevExpress.XtraTab.XtraTabPage();
            this.ucPrimaria = new Alnolor.MGV7.Formularios.Controles.ucDetalhesEtiqueta();
            this.tpDerivada1 = new DevExpress.XtraTab.XtraTabPage();
            this.ucDerivada1 = new Alnolor.MGV7.Formularios.Controles.ucDetalhesEtiqueta();
            this.tpDerivada2 = new DevExpress.XtraTab.XtraTabPage();
            this.ucDerivada2 = new Alnolor.MGV7.Formularios.Controles.ucDetalhesEtiqueta();
            ((System.ComponentModel.ISupportInitialize)(this.tcEtiquetas)).BeginInit();
            this.tcEtiquetas.SuspendLayout();
            this.tpPrimaria.SuspendLayout();
            this.tpDerivada1.SuspendLayout();
            this.tpDerivada2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcEtiquetas
            // 
            this.tcEtiquetas.Location = new System.Drawing.Point(3, 3);
            this.tcEtiquetas.Name = "tcEtiquetas";
            this.tcEtiquetas.SelectedTabPage = this.tpPrimaria;
            this.tcEtiquetas.Size = new System.Drawing.Size(414, 362);
            this.tcEtiquetas.TabIndex = 2;
            this.tcEtiquetas.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpPrimaria,
            this.tpDerivada1,
            this.tpDerivada2});
            this.tcEtiquetas.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcEtiquetas_SelectedPageChanged);
            // 
            // tpPrimaria
            // 
            this.tpPrimaria.Controls.Add(this.ucPrimaria);
            this.tpPrimaria.Name = "tpPrimaria";
            this.tpPrimaria.Size = new System.Drawing.Size(408, 336);
            this.tpPrimaria.Text = "PrimáriaXX";
            // 
            // ucPrimaria
            // 
            this.ucPrimaria.AutoSize = true;
            this.ucPrimaria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucPrimaria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPrimaria.Location = new System.Drawing.Point(0, 0);
            this.ucPrimaria.Name = "ucPrimaria";
            this.ucPrimaria.Size = new System.Drawing.Size(408, 336);
            this.ucPrimaria.TabIndex = 1;
            // 
            // tpDerivada1
            // 
            this.tpDerivada1.Controls.Add(this.ucDerivada1);
            this.tpDerivada1.Name = "tpDerivada1";
            this.tpDerivada1.Size = new System.Drawing.Size(408, 336);
            this.tpDerivada1.Text = "Derivada 1XX";
            // 
            // ucDerivada1
            // 
            this.ucDerivada1.AutoSize = true;
            this.ucDerivada1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucDerivada1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDerivada1.Location = new System.Drawing.Point(0, 0);
            this.ucDerivada1.Name = "ucDerivada1";
            this.ucDerivada1.Size = new System.Drawing.Size(408, 336);
            this.ucDerivada1.TabIndex = 1;
            // 
            // tpDerivada2
            // 
            this.tpDerivada2.Controls.Add(this.ucDerivada2);
            this.tpDerivada2.Name = "tpDerivada2";
            this.tpDerivada2.Size = new System.Drawing.Size(408, 336);
            this.tpDerivada2.Text = "Derivada 2XX";
            // 
            // ucDerivada2
            // 
            this.ucDerivada2.AutoSize = true;
            this.ucDerivada2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucDerivada2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDerivada2.Location = new System.Drawing.Point(0, 0);
            this.ucDerivada2.Name = "ucDerivada2";
            this.ucDerivada2.Size = new System.Drawing.Size(408, 336);
            this.ucDerivada2.TabIndex = 1;
            // 
            // ucVisualizaEtiquetas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tcEtiquetas);
            this.Name = "ucVisualizaEtiquetas";
            this.Size = new System.Drawing.Size(420, 368);
            ((System.ComponentModel.ISupportInitialize)(this.tcEtiquetas)).EndInit();
            this.tcEtiquetas.ResumeLayout(false);
            this.tpPrimaria.ResumeLayout(false);
            this.tpPrimaria.PerformLayout();
            this.tpDerivada1.ResumeLayout(false);
            this.tpDerivada1.PerformLayout();
            this.tpDerivada2.ResumeLayout(false);
            this.tpDerivada2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private XtraTabControl tcEtiquetas;
        private XtraTabPage tpPrimaria;
        private ucDetalhesEtiqueta ucPrimaria;
        private XtraTabPage tpDerivada1;
        private ucDetalhesEtiqueta ucDerivada1;
        private XtraTabPage tpDerivada2;
        private ucDetalhesEtiqueta ucDerivada2;

    }
}

namespace Alnolor.MGV7.Formularios.Comuns.WizardConfigMgv
{
    public partial class ucBotaoWizard
    {
        /// <summary>
        /// Container dos componentes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox imgStatus;
        private System.Windows.Forms.Button btnConfigurar;
        private System.Windows.Forms.Label lblConfigurado;

        /// <summary>
        /// Libera os recursos utilizados.
        /// </summary>
        /// <param name="disposing">true se os recursos gerenciados devem ser liberados</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnConfigurar = new System.Windows.Forms.Button();
            this.imgStatus = new System.Windows.Forms.PictureBox();
            this.lblConfigurado = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConfigurar
            // 
            this.btnConfigurar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfigurar.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnConfigurar.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigurar.Location = new System.Drawing.Point(1, 37);
            this.btnConfigurar.Name = "btnConfigurar";
            this.btnConfigurar.Size = new System.Drawing.Size(263, 47);
            this.btnConfigurar.TabIndex = 7;
            this.btnConfigurar.Tag = "";
            this.btnConfigurar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConfigurar.UseVisualStyleBackColor = true;
            this.btnConfigurar.Click += new System.EventHandler(this.btnConfigurar_Click);
            // 
            // imgStatus
            // 
            this.imgStatus.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.aplicado;
            this.imgStatus.Location = new System.Drawing.Point(2, 2);
            this.imgStatus.Name = "imgStatus";
            this.imgStatus.Size = new System.Drawing.Size(31, 31);
            this.imgStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgStatus.TabIndex = 8;
            this.imgStatus.TabStop = false;
            // 
            // lblConfigurado
            // 
            this.lblConfigurado.AutoSize = true;
            this.lblConfigurado.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfigurado.Location = new System.Drawing.Point(37, 9);
            this.lblConfigurado.Name = "lblConfigurado";
            this.lblConfigurado.Size = new System.Drawing.Size(99, 17);
            this.lblConfigurado.TabIndex = 9;
            this.lblConfigurado.Text = "lblConfigurado";
            // 
            // ucBotaoWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblConfigurado);
            this.Controls.Add(this.imgStatus);
            this.Controls.Add(this.btnConfigurar);
            this.Name = "ucBotaoWizard";
            this.Size = new System.Drawing.Size(265, 85);
            ((System.ComponentModel.ISupportInitialize)(this.imgStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

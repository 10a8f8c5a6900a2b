namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    partial class ucColorPickerLimited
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPreviewCor = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.btnSelecaoCor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPreviewCor
            // 
            this.lblPreviewCor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(51)))), ((int)(((byte)(89)))));
            this.lblPreviewCor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPreviewCor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreviewCor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblPreviewCor.Location = new System.Drawing.Point(0, 0);
            this.lblPreviewCor.Name = "lblPreviewCor";
            this.lblPreviewCor.Size = new System.Drawing.Size(113, 18);
            this.lblPreviewCor.TabIndex = 10030;
            // 
            // colorDialog
            // 
            this.colorDialog.AllowFullOpen = false;
            this.colorDialog.SolidColorOnly = true;
            // 
            // btnSelecaoCor
            // 
            this.btnSelecaoCor.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelecaoCor.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSelecaoCor.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.color16x16;
            this.btnSelecaoCor.Location = new System.Drawing.Point(93, 0);
            this.btnSelecaoCor.Name = "btnSelecaoCor";
            this.btnSelecaoCor.Size = new System.Drawing.Size(20, 18);
            this.btnSelecaoCor.TabIndex = 10031;
            this.btnSelecaoCor.UseVisualStyleBackColor = false;
            this.btnSelecaoCor.Click += new System.EventHandler(this.btnSelecaoCor_Click);
            // 
            // ucColorPickerLimited
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnSelecaoCor);
            this.Controls.Add(this.lblPreviewCor);
            this.Name = "ucColorPickerLimited";
            this.Size = new System.Drawing.Size(113, 18);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPreviewCor;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnSelecaoCor;
    }
}

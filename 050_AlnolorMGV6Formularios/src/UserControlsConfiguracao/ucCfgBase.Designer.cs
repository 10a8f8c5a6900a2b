namespace Alnolor.MGV6.Formularios.UserControlsConfiguracao
{
    partial class ucCfgBase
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucCfgBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucBase";
            this.Size = new System.Drawing.Size(509, 405);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

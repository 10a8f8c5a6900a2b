namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	partial class ucCheckBoxNaoContem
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
			this.ckNaoContem = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// ckNaoContem
			// 
			this.ckNaoContem.AutoSize = true;
			this.ckNaoContem.Location = new System.Drawing.Point(0, 0);
			this.ckNaoContem.Name = "ckNaoContem";
			this.ckNaoContem.Size = new System.Drawing.Size(15, 14);
			this.ckNaoContem.TabIndex = 0;
			this.ckNaoContem.UseVisualStyleBackColor = true;
			this.ckNaoContem.CheckedChanged += new System.EventHandler(this.ckNaoContem_CheckedChanged);
			// 
			// ucCheckBoxNaoContem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ckNaoContem);
			this.Name = "ucCheckBoxNaoContem";
			this.Size = new System.Drawing.Size(15, 14);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        #endregion

        private System.Windows.Forms.CheckBox ckNaoContem;
	}
}

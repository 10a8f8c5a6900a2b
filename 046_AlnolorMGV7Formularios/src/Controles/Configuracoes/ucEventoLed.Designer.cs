namespace Alnolor.MGV7.Formularios.Controles.Configuracoes
{
	partial class ucEventoLed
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
			this.pnEvento = new System.Windows.Forms.Panel();
			this.lblEventoLed = new System.Windows.Forms.Label();
			this.ucCorEventoLed = new Alnolor.MGV7.Formularios.UserControlsConfiguracao.ucColorPickerLimited();
			this.pnEvento.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnEvento
			// 
			this.pnEvento.Controls.Add(this.lblEventoLed);
			this.pnEvento.Controls.Add(this.ucCorEventoLed);
			this.pnEvento.Location = new System.Drawing.Point(2, 2);
			this.pnEvento.Margin = new System.Windows.Forms.Padding(2);
			this.pnEvento.Name = "pnEvento";
			this.pnEvento.Size = new System.Drawing.Size(436, 25);
			this.pnEvento.TabIndex = 0;
			// 
			// lblEventoLed
			// 
			this.lblEventoLed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.lblEventoLed.AutoSize = true;
			this.lblEventoLed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEventoLed.Location = new System.Drawing.Point(27, 6);
			this.lblEventoLed.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lblEventoLed.Name = "lblEventoLed";
			this.lblEventoLed.Size = new System.Drawing.Size(55, 13);
			this.lblEventoLed.TabIndex = 10031;
			this.lblEventoLed.Tag = "";
			this.lblEventoLed.Text = "EventoXX";
			this.lblEventoLed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ucCorEventoLed
			// 
			this.ucCorEventoLed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
			this.ucCorEventoLed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucCorEventoLed.ControleNavegacao = null;
			this.ucCorEventoLed.CorSelecionada = "000000";
			this.ucCorEventoLed.Location = new System.Drawing.Point(278, 2);
			this.ucCorEventoLed.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.ucCorEventoLed.Name = "ucCorEventoLed";
			this.ucCorEventoLed.Size = new System.Drawing.Size(152, 21);
			this.ucCorEventoLed.TabIndex = 10030;
			// 
			// ucEventoLed
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnEvento);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "ucEventoLed";
			this.Size = new System.Drawing.Size(442, 27);
			this.pnEvento.ResumeLayout(false);
			this.pnEvento.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnEvento;
		private System.Windows.Forms.Label lblEventoLed;
		public UserControlsConfiguracao.ucColorPickerLimited ucCorEventoLed;
	}
}

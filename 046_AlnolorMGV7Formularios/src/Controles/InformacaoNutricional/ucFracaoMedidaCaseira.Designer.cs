namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	partial class ucFracaoMedidaCaseira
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtNumerador = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtDenominador = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(38, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(15, 22);
			this.label1.TabIndex = 1;
			this.label1.Text = "/";
			// 
			// txtNumerador
			// 
			this.txtNumerador.ControleNavegacao = null;
			this.txtNumerador.ExpressaoRegular = "";
			this.txtNumerador.Location = new System.Drawing.Point(3, 0);
			this.txtNumerador.MaxLength = 3;
			this.txtNumerador.Name = "txtNumerador";
			this.txtNumerador.Obrigatorio = false;
			this.txtNumerador.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
			this.txtNumerador.ProvedorValidacao = null;
			this.txtNumerador.Size = new System.Drawing.Size(33, 20);
			this.txtNumerador.TabIndex = 3;
			this.txtNumerador.TagErro = 0;
			this.txtNumerador.Text = "1";
			this.txtNumerador.ValidaEmTempoDeDigitacao = true;
			this.txtNumerador.TextChanged += new System.EventHandler(this.txtNumerador_TextChanged);
			// 
			// txtDenominador
			// 
			this.txtDenominador.ControleNavegacao = null;
			this.txtDenominador.ExpressaoRegular = "";
			this.txtDenominador.Location = new System.Drawing.Point(54, 0);
			this.txtDenominador.MaxLength = 3;
			this.txtDenominador.Name = "txtDenominador";
			this.txtDenominador.Obrigatorio = false;
			this.txtDenominador.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
			this.txtDenominador.ProvedorValidacao = null;
			this.txtDenominador.Size = new System.Drawing.Size(33, 20);
			this.txtDenominador.TabIndex = 4;
			this.txtDenominador.TagErro = 0;
			this.txtDenominador.Text = "2";
			this.txtDenominador.ValidaEmTempoDeDigitacao = true;
			this.txtDenominador.TextChanged += new System.EventHandler(this.txtDenominador_TextChanged);
			// 
			// ucFracaoMedidaCaseira
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtNumerador);
			this.Controls.Add(this.txtDenominador);
			this.Name = "ucFracaoMedidaCaseira";
			this.Size = new System.Drawing.Size(90, 20);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private ValidacaoTextBox txtNumerador;
		private ValidacaoTextBox txtDenominador;
	}
}

namespace Alnolor.MGV7.Formularios.Controles.Impressor
{
	partial class ucComanda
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
			this.txtProduto = new System.Windows.Forms.TextBox();
			this.btnExcluir = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.btnSubirPosicao = new System.Windows.Forms.Button();
			this.btnDescerPosicao = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtProduto
			// 
			this.txtProduto.Location = new System.Drawing.Point(68, 4);
			this.txtProduto.MaxLength = 23;
			this.txtProduto.Name = "txtProduto";
			this.txtProduto.Size = new System.Drawing.Size(219, 20);
			this.txtProduto.TabIndex = 0;
			// 
			// btnExcluir
			// 
			this.btnExcluir.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnExcluir.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
			this.btnExcluir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnExcluir.Location = new System.Drawing.Point(399, 3);
			this.btnExcluir.Margin = new System.Windows.Forms.Padding(2);
			this.btnExcluir.Name = "btnExcluir";
			this.btnExcluir.Size = new System.Drawing.Size(41, 23);
			this.btnExcluir.TabIndex = 1;
			this.btnExcluir.UseVisualStyleBackColor = false;
			this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(14, 8);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(58, 13);
			this.label26.TabIndex = 31;
			this.label26.Tag = "28081";
			this.label26.Text = "ProdutoXX";
			// 
			// btnSubirPosicao
			// 
			this.btnSubirPosicao.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnSubirPosicao.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_top_sharp_thick;
			this.btnSubirPosicao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnSubirPosicao.Location = new System.Drawing.Point(297, 3);
			this.btnSubirPosicao.Margin = new System.Windows.Forms.Padding(2);
			this.btnSubirPosicao.Name = "btnSubirPosicao";
			this.btnSubirPosicao.Size = new System.Drawing.Size(41, 23);
			this.btnSubirPosicao.TabIndex = 32;
			this.btnSubirPosicao.UseVisualStyleBackColor = false;
			this.btnSubirPosicao.Click += new System.EventHandler(this.btnSubirPosicao_Click);
			// 
			// btnDescerPosicao
			// 
			this.btnDescerPosicao.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDescerPosicao.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_down_sharp_thick;
			this.btnDescerPosicao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnDescerPosicao.Location = new System.Drawing.Point(348, 3);
			this.btnDescerPosicao.Margin = new System.Windows.Forms.Padding(2);
			this.btnDescerPosicao.Name = "btnDescerPosicao";
			this.btnDescerPosicao.Size = new System.Drawing.Size(41, 23);
			this.btnDescerPosicao.TabIndex = 33;
			this.btnDescerPosicao.UseVisualStyleBackColor = false;
			this.btnDescerPosicao.Click += new System.EventHandler(this.btnDescerPosicao_Click);
			// 
			// ucComanda
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnDescerPosicao);
			this.Controls.Add(this.btnSubirPosicao);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.btnExcluir);
			this.Controls.Add(this.txtProduto);
			this.Name = "ucComanda";
			this.Size = new System.Drawing.Size(452, 30);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.TextBox txtProduto;
		private System.Windows.Forms.Button btnExcluir;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Button btnSubirPosicao;
		private System.Windows.Forms.Button btnDescerPosicao;
	}
}

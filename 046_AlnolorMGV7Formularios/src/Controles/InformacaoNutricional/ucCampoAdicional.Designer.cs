namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	partial class ucCampoAdicional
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
			this.components = new System.ComponentModel.Container();
			this.pnCampoAdicional = new System.Windows.Forms.Panel();
			this.txtCampoAdicionalValorPorcao = new DevExpress.XtraEditors.TextEdit();
			this.btnExcluir = new System.Windows.Forms.Button();
			this.txtCampoAdicionalValorDiario = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.txtCampoAdicionalValor100g = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
			this.cbCamposAdicionais = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
			this.pnCampoAdicional.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCampoAdicionalValorPorcao.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnCampoAdicional
			// 
			this.pnCampoAdicional.Controls.Add(this.txtCampoAdicionalValorPorcao);
			this.pnCampoAdicional.Controls.Add(this.txtCampoAdicionalValorDiario);
			this.pnCampoAdicional.Controls.Add(this.txtCampoAdicionalValor100g);
			this.pnCampoAdicional.Controls.Add(this.cbCamposAdicionais);
			this.pnCampoAdicional.Controls.Add(this.btnExcluir);
			this.pnCampoAdicional.Location = new System.Drawing.Point(2, 2);
			this.pnCampoAdicional.Margin = new System.Windows.Forms.Padding(2);
			this.pnCampoAdicional.Name = "pnCampoAdicional";
			this.pnCampoAdicional.Size = new System.Drawing.Size(912, 31);
			this.pnCampoAdicional.TabIndex = 0;
			// 
			// txtCampoAdicionalValorPorcao
			// 
			this.txtCampoAdicionalValorPorcao.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtCampoAdicionalValorPorcao.EditValue = "0,0";
			this.txtCampoAdicionalValorPorcao.Location = new System.Drawing.Point(667, 6);
			this.txtCampoAdicionalValorPorcao.Name = "txtCampoAdicionalValorPorcao";
			this.txtCampoAdicionalValorPorcao.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.txtCampoAdicionalValorPorcao.Properties.AppearanceDisabled.Options.UseTextOptions = true;
			this.txtCampoAdicionalValorPorcao.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.txtCampoAdicionalValorPorcao.Properties.Mask.EditMask = "f1";
			this.txtCampoAdicionalValorPorcao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtCampoAdicionalValorPorcao.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txtCampoAdicionalValorPorcao.Properties.MaxLength = 6;
			this.txtCampoAdicionalValorPorcao.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtCampoAdicionalValorPorcao.Size = new System.Drawing.Size(114, 20);
			this.txtCampoAdicionalValorPorcao.TabIndex = 10064;
			this.txtCampoAdicionalValorPorcao.TextChanged += new System.EventHandler(this.CampoAdicionalChanged);
			this.txtCampoAdicionalValorPorcao.Leave += new System.EventHandler(this.CampoAdicionalValorPorcao_Leave);
			// 
			// btnExcluir
			// 
			this.btnExcluir.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnExcluir.BackgroundImage = global::Alnolor.MGV7.Formularios.Properties.Resources.delete_x_16;
			this.btnExcluir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnExcluir.Location = new System.Drawing.Point(11, 5);
			this.btnExcluir.Margin = new System.Windows.Forms.Padding(2);
			this.btnExcluir.Name = "btnExcluir";
			this.btnExcluir.Size = new System.Drawing.Size(41, 23);
			this.btnExcluir.TabIndex = 0;
			this.btnExcluir.UseVisualStyleBackColor = false;
			this.btnExcluir.Click += new System.EventHandler(this.btnExcluir_Click);
			// 
			// txtCampoAdicionalValorDiario
			// 
			this.txtCampoAdicionalValorDiario.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtCampoAdicionalValorDiario.ControleNavegacao = null;
			this.txtCampoAdicionalValorDiario.Enabled = false;
			this.txtCampoAdicionalValorDiario.ExpressaoRegular = "";
			this.txtCampoAdicionalValorDiario.Location = new System.Drawing.Point(787, 6);
			this.txtCampoAdicionalValorDiario.Name = "txtCampoAdicionalValorDiario";
			this.txtCampoAdicionalValorDiario.Obrigatorio = false;
			this.txtCampoAdicionalValorDiario.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
			this.txtCampoAdicionalValorDiario.ProvedorValidacao = null;
			this.txtCampoAdicionalValorDiario.ReadOnly = true;
			this.txtCampoAdicionalValorDiario.Size = new System.Drawing.Size(114, 20);
			this.txtCampoAdicionalValorDiario.TabIndex = 10062;
			this.txtCampoAdicionalValorDiario.TagErro = 0;
			this.txtCampoAdicionalValorDiario.Text = "0";
			this.txtCampoAdicionalValorDiario.ValidaEmTempoDeDigitacao = true;
			// 
			// txtCampoAdicionalValor100g
			// 
			this.txtCampoAdicionalValor100g.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtCampoAdicionalValor100g.ControleNavegacao = null;
			this.txtCampoAdicionalValor100g.Enabled = false;
			this.txtCampoAdicionalValor100g.ExpressaoRegular = "";
			this.txtCampoAdicionalValor100g.Location = new System.Drawing.Point(547, 6);
			this.txtCampoAdicionalValor100g.Name = "txtCampoAdicionalValor100g";
			this.txtCampoAdicionalValor100g.Obrigatorio = false;
			this.txtCampoAdicionalValor100g.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Decimais;
			this.txtCampoAdicionalValor100g.ProvedorValidacao = null;
			this.txtCampoAdicionalValor100g.ReadOnly = true;
			this.txtCampoAdicionalValor100g.Size = new System.Drawing.Size(114, 20);
			this.txtCampoAdicionalValor100g.TabIndex = 10061;
			this.txtCampoAdicionalValor100g.TagErro = 0;
			this.txtCampoAdicionalValor100g.Text = "0";
			this.txtCampoAdicionalValor100g.ValidaEmTempoDeDigitacao = true;
			// 
			// cbCamposAdicionais
			// 
			this.cbCamposAdicionais.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCamposAdicionais.ControleNavegacao = null;
			this.cbCamposAdicionais.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCamposAdicionais.DropDownWidth = 178;
			this.cbCamposAdicionais.FormattingEnabled = true;
			this.cbCamposAdicionais.Location = new System.Drawing.Point(57, 6);
			this.cbCamposAdicionais.Name = "cbCamposAdicionais";
			this.cbCamposAdicionais.Obrigatorio = true;
			this.cbCamposAdicionais.Size = new System.Drawing.Size(390, 21);
			this.cbCamposAdicionais.TabIndex = 8;
			this.cbCamposAdicionais.ValidaMesmoInvisivelOuDisable = false;
			this.cbCamposAdicionais.SelectedValueChanged += new System.EventHandler(this.CampoAdicionalChanged);
			// 
			// ucCampoAdicional
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnCampoAdicional);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "ucCampoAdicional";
			this.Size = new System.Drawing.Size(916, 35);
			this.pnCampoAdicional.ResumeLayout(false);
			this.pnCampoAdicional.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtCampoAdicionalValorPorcao.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Panel pnCampoAdicional;
		private System.Windows.Forms.Button btnExcluir;
		public ValidacaoComboBox cbCamposAdicionais;
		public ValidacaoTextBox txtCampoAdicionalValorDiario;
		public ValidacaoTextBox txtCampoAdicionalValor100g;
		public DevExpress.XtraEditors.TextEdit txtCampoAdicionalValorPorcao;
	}
}

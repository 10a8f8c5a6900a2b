/*
 * Wraps one checkbox meaning a nutrient is absent. Checking it disables and blanks up to three
 * linked controls set by the owner; unchecking re-enables them without restoring their text. Null
 * links are skipped.
 */
using System;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	public partial class ucCheckBoxNaoContem : UserControl
	{
		/// <summary>
		/// Links must be assigned before Checked changes; links set later are not updated until the
		/// next check change or Checked assignment.
		/// </summary>
		public Control QuantidadeDoNutriente { get; set; }

		public Control Porcao100g { get; set; }

		public Control ValorDiario { get; set; }

		public bool UseVisualStyleBackColor
		{
			get { return this.ckNaoContem.UseVisualStyleBackColor; }
			set { this.ckNaoContem.UseVisualStyleBackColor = value; }
		}
		public bool Checked
		{
			get { return this.ckNaoContem.Checked; }
			set
			{
				this.ckNaoContem.Checked = value;
				// Assigning a different value already fires the inner CheckedChanged, which
				// applies the states and raises OnCheckedChanged; this call also applies them when
				// the value is unchanged.
				this.AplicaModificacoesEnabled();
			}
		}
		public event EventHandler OnCheckedChanged;
		public ucCheckBoxNaoContem()
		{
			this.InitializeComponent();
		}
		private void ckNaoContem_CheckedChanged(object sender, EventArgs e)
		{
			this.AplicaModificacoesEnabled();
			OnCheckedChanged?.Invoke(this, e);
		}
		/// <summary>
		/// Each link gets Enabled equal to the inverse of the checkbox, e.g. checked gives Enabled
		/// false and empty Text.
		/// </summary>
		private void AplicaModificacoesEnabled()
		{
			if (this.QuantidadeDoNutriente != null)
			{
				this.QuantidadeDoNutriente.Enabled = !this.ckNaoContem.Checked;
                if (this.ckNaoContem.Checked)
				{
					this.QuantidadeDoNutriente.Text = string.Empty;
				}
			}
			if (this.Porcao100g != null)
			{
				this.Porcao100g.Enabled = !this.ckNaoContem.Checked;
                if (this.ckNaoContem.Checked)
				{
					this.Porcao100g.Text = string.Empty;
				}
			}
			if (this.ValorDiario != null)
			{
				this.ValorDiario.Enabled = !this.ckNaoContem.Checked;
                if (this.ckNaoContem.Checked)
				{
					this.ValorDiario.Text = string.Empty;
				}
			}
		}
	}
}

/*
 * Edits a household-measure fraction as two integer text boxes, numerator and denominator,
 * starting at 1/2. Getters parse the text, and every text change notifies the optional Navegacao
 * object that editing is under way.
 */
using System;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	public partial class ucFracaoMedidaCaseira : UserControl
	{
		/// <summary>
		/// Numerador da fração da medida caseira.
		/// </summary>
		public int Numerador
		{
			get
			{
				int numerador;
				// Empty or non-numeric text, e.g. "" or "1a", yields 0, so a 0 result means either
				// a typed 0 or unparsable text.
				if (Int32.TryParse(this.txtNumerador.Text, out numerador))
                {
					return numerador;
				}
				return 0;
			}
			set
			{
				this.txtNumerador.Text = value.ToString();
			}
		}

		/// <summary>
		/// Denominador da fração da medida caseira.
		/// </summary>
		public int Denominador
		{
			get
			{
				int denominador;
				if (Int32.TryParse(this.txtDenominador.Text, out denominador))
				{
					return denominador;
				}
				return 0;
			}
			set
			{
				this.txtDenominador.Text = value.ToString();
			}
		}
		public Alnolor.Componentes.Navegacao Navegacao { get; set; }

		public ucFracaoMedidaCaseira()
		{
			this.InitializeComponent();
			// Navegacao is still null here, so these initial assignments notify nothing.
			this.txtNumerador.Text = 1.ToString();
			this.txtDenominador.Text = 2.ToString();
		}

		private void txtNumerador_TextChanged(object sender, EventArgs e)
		{
			// Also fires when the text is set from code, such as through Numerador, so loading a
			// different fraction after Navegacao is assigned signals edit state too.
			this.Navegacao?.EstadoInsercaoEdicao();
		}

		private void txtDenominador_TextChanged(object sender, EventArgs e)
		{
			this.Navegacao?.EstadoInsercaoEdicao();
		}
	}
}

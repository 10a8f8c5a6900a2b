/*
 * A numeric up-down that, on each text change, leaves text alone when it is not a number or lies
 * from zero to Maximum, and otherwise sets Value back into that range.
 */
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles
{
    /// <summary>
    /// Clamps each typed value to zero and Maximum as the text changes.
    /// </summary>
    public class ValidacaoNumericUpDown : NumericUpDown
    {
        protected override void OnTextBoxTextChanged(object source, System.EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);
            decimal valor;
            // Example: with Maximum 100, the text "50" or "abc" returns here, while "150" goes on
            // to the checks below.
            if (!decimal.TryParse(this.Text, out valor) || (valor >= 0 && valor <= this.Maximum))
            {
                return;
            }
            if (this.Value < 0)
            {
                this.Value = 0;
            }
            if (this.Value > this.Maximum)
            {
                this.Value = this.Maximum;
            }
        }
    }
}

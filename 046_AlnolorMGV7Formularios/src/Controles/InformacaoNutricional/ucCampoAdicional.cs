/*
 * Represents one extra nutrition-table row: a combo box choosing the field, a masked one-decimal
 * portion value, two read-only decimal boxes and a delete button. It holds no data of its own and
 * forwards user actions as events with itself as sender: a combo selection or portion text change
 * raises onAlteraCampoAdc, leaving the portion box raises onLeave, and the button raises
 * onExcluir.
 */
using System;
using cloud.zalvivik.comuns.Enums;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Controles.InformacaoNutricional
{
	public partial class ucCampoAdicional : UserControl
	{
		public event EventHandler onExcluir;
		public event EventHandler onAlteraCampoAdc;
		public event EventHandler onLeave;
		public EnumINCampoAdicional CampoSelecionado
		{
			get
			{
				// With nothing selected the getter returns the enum's default instead of failing
				// on the cast, so callers cannot tell an empty combo from a selection whose value
				// is that default.
				if (this.cbCamposAdicionais.SelectedValue != null)
				{
					return (EnumINCampoAdicional)this.cbCamposAdicionais.SelectedValue;
				}
				return default(EnumINCampoAdicional);
			}
		}
		public string ValorPorcao
		{
			get
			{
				return this.txtCampoAdicionalValorPorcao.Text;
			}
			set
			{
				this.txtCampoAdicionalValorPorcao.Text = value;
			}
		}
		public ucCampoAdicional()
		{
			this.InitializeComponent();
		}
		private void btnExcluir_Click(object sender, EventArgs e)
		{
			EventHandler eventHandler = this.onExcluir;
			if (eventHandler != null)
			{
				eventHandler(this, e);
			}
		}

        /// <summary>
        /// Shared by the combo's SelectedValueChanged and the portion box's TextChanged, so the
        /// owner gets one event for either kind of edit and must read both values itself.
        /// </summary>
        private void CampoAdicionalChanged(object sender, EventArgs e)
        {
            EventHandler onAlteraCampoAdc = this.onAlteraCampoAdc;
            if (onAlteraCampoAdc != null)
            {
                onAlteraCampoAdc(this, e);
            }
        }

        private void CampoAdicionalValorPorcao_Leave(object sender, EventArgs e)
        {
			EventHandler onLeave = this.onLeave;
            if (onLeave != null)
            {
                onLeave(this, e);
            }
		}
    }
}

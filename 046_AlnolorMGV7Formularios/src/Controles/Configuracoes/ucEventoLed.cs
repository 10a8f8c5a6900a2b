/*
 * Shows one LED event as a translated label next to a limited color picker, keeps the picker's
 * color and the event object's CorSelecionada in step, and raises onAlteraEventoLed after each
 * change.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Formularios.Controles.Configuracoes
{
	public partial class ucEventoLed : UserControl
	{
		public EventoLedTO EventoSelecionado { get; }
		public event EventHandler onAlteraEventoLed;
		public ucEventoLed(EventoLedTO eventoSelecionado)
		{
			this.InitializeComponent();
			this.EventoSelecionado = eventoSelecionado;
			// Subscribed before the color is copied into the picker below, so any change
			// notification raised by that assignment also reaches EventoLedChanged.
			ucCorEventoLed.CorSelecionadaChanged += EventoLedChanged;
			// A null color is set to "000000" in the event object only, which matches the picker's
			// designer value, so both sides agree without touching the picker.
			if (eventoSelecionado.CorSelecionada == null)
			{
				eventoSelecionado.CorSelecionada = "000000";
			}
			else
			{
				this.ucCorEventoLed.CorSelecionada = eventoSelecionado.CorSelecionada;
			}
			this.lblEventoLed.Text = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(eventoSelecionado.EventoLed).ToString());
		}
		private void EventoLedChanged(object sender, EventArgs e)
		{
            // Writes into the same EventoLedTO passed to the constructor, so handlers of
            // onAlteraEventoLed already see the new color.
            this.EventoSelecionado.CorSelecionada = this.ucCorEventoLed.CorSelecionada;
			this.onAlteraEventoLed?.Invoke(this, e);
        }
    }
}

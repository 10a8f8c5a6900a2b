/*
 * Holds one access point's data as public fields; ToString joins SSID, security type, signal and
 * channel with " / " for display.
 */
using System;



using System.Net.Sockets;

namespace Alnolor.Componentes.WiFi
{
	public class DadosAp
	{
		public String SSID;
		public Network.EnumTipoSegurancaWiFi Seguranca;
		public Int32 Sinal;
		public Int32 Canal;

		#region Construtores
		public DadosAp()
		{
		}
		#endregion

		#region Metodos Publicos
		public override String ToString()
		{
			return this.SSID + " / " + this.Seguranca.ToString() + " / " + this.Sinal.ToString() + " / " + this.Canal.ToString();
		}
		#endregion
	}
}

/*
 * Event arguments carrying three strings reported with an event: MacAddress, Versao and
 * VersaoPlacaFire. The properties are plain get/set with no checks, and any that the sender does
 * not set stay null.
 */
namespace Alnolor.Componentes
{
	using System;

	/// <summary>
	/// Summary description for MacAddressVersaoEventArgs.
	/// </summary>
	public class MacAddressVersaoEventArgs : EventArgs
	{
		#region Construtor
		public MacAddressVersaoEventArgs()
		{
		}
		#endregion

		#region Propriedades
		private string macAddress;
		public string MacAddress
		{
			get
			{
				return this.macAddress;
			}

			set
			{
				this.macAddress = value;
			}
		}

		private string versao;
		public string Versao
		{
			get
			{
				return this.versao;
			}

			set
			{
				this.versao = value;
			}
		}

		private string versaoPlacaFire;
		public string VersaoPlacaFire
		{
			get
			{
				return this.versaoPlacaFire;
			}

			set
			{
				this.versaoPlacaFire = value;
			}
		}

		#endregion
	}
}

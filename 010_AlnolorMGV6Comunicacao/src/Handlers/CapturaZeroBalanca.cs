/*
 * Plain mutable holder pairing an int Balanca with a decimal ValorCaptura; both properties read
 * and write their backing fields directly, with no checks.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System.Runtime.CompilerServices;

	public class CapturaZeroBalanca
	{
		private int _Balanca;

		private decimal _ValorCaptura;

		public int Balanca
		{
			get
			{
				return this._Balanca;
			}
			set
			{
				this._Balanca = value;
			}
		}

		public decimal ValorCaptura
		{
			get
			{
				return this._ValorCaptura;
			}
			set
			{
				this._ValorCaptura = value;
			}
		}
	}
}

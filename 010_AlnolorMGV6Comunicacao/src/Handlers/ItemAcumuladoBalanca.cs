/*
 * Pairs an int Balanca with an AcumuladoTO reference. The setter stores that reference as given,
 * so changes made to the object elsewhere show through Acumulado.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System.Runtime.CompilerServices;
	using Alnolor.MGV6.Comuns.TOs;

	public class ItemAcumuladoBalanca
	{
		private int _Balanca;

		private AcumuladoTO _Acumulado;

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

		public AcumuladoTO Acumulado
		{
			get
			{
				return this._Acumulado;
			}
			set
			{
				this._Acumulado = value;
			}
		}
	}
}

/*
 * Holds an int Balanca, a DateTime Data and an int EtiquetasImpressas as plain get/set properties;
 * Data stays DateTime.MinValue until assigned.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System;
	using System.Runtime.CompilerServices;

	public class EtiquetaBalanca
	{
		private int _Balanca;

		private DateTime _Data;

		private int _EtiqIndividual;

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

		public DateTime Data
		{
			get
			{
				return this._Data;
			}
			set
			{
				this._Data = value;
			}
		}

		/// <summary>
		/// Backed by _EtiqIndividual. The public name and the field name differ, but they store one
		/// value.
		/// </summary>
		public int EtiquetasImpressas
		{
			get
			{
				return this._EtiqIndividual;
			}
			set
			{
				this._EtiqIndividual = value;
			}
		}
	}
}

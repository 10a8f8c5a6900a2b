/*
 * Holds an int Balanca, a DateTime Data and a decimal ValorSobrecarga as plain get/set properties
 * with no validation; Data stays DateTime.MinValue until assigned.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System;
	using System.Runtime.CompilerServices;

	public class SobrecargaBalanca
	{
		private int _Balanca;

		private DateTime _Data;

		private decimal _ValorSobrecarga;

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

		public decimal ValorSobrecarga
		{
			get
			{
				return this._ValorSobrecarga;
			}
			set
			{
				this._ValorSobrecarga = value;
			}
		}
	}
}

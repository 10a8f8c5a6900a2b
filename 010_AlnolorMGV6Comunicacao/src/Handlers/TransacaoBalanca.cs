/*
 * Holds an int Balanca, a DateTime Data, an int Hora and an int Transacao, each a plain get/set
 * property with no checks.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
	using System;
	using System.Runtime.CompilerServices;
	using Alnolor.MGV6.Comuns.TOs;

	public class TransacaoBalanca
	{
		private int _Balanca;

		private DateTime _Data;

		/// <summary>
		/// Kept as an int separate from Data; the class neither combines the two nor checks them
		/// against each other.
		/// </summary>
		private int _Hora;

		private int _Transacao;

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

		public int Hora
		{
			get
			{
				return this._Hora;
			}
			set
			{
				this._Hora = value;
			}
		}

		public int Transacao
		{
			get
			{
				return this._Transacao;
			}
			set
			{
				this._Transacao = value;
			}
		}
	}
}

/*
 * Declares a boolean marker that can be applied only to fields. The constructor stores its
 * argument through EhOpcaoTransmissao, and that property can be read or changed afterwards.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
	[AttributeUsage(AttributeTargets.Field)]
	public class OpcaoTransmissaoAttribute : Attribute
	{
		private bool _Valor;

		public OpcaoTransmissaoAttribute(bool valor)
		{
			this.EhOpcaoTransmissao = valor;
		}

		public bool EhOpcaoTransmissao
		{
			get
			{
				return this._Valor;
			}
			set
			{
				this._Valor = value;
			}
		}
	}
}

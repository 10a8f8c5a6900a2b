/*
 * Pairs one LojaTO with its BalancaTO objects, keyed by string. Both start null until assigned.
 * Because Dictionary keys are unique, each key holds at most one scale.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.MGV6.Comuns.TOs
{
	/// <summary>
	/// Descrição resumida de LojaBalancasTO.
	/// </summary>
	public class LojaBalancasTO
	{
		#region Declaração de atributos
		private LojaTO					FLoja;
		private Dictionary<String,BalancaTO>	FListaBalancas;
		#endregion

		#region Declaração de propriedades

		//declaração de properties
		public LojaTO Loja
		{
			get { return this.FLoja; }
			set { this.FLoja = value; }
		}
		public Dictionary<String, BalancaTO> ListaBalancas
		{
			get { return this.FListaBalancas; }
			set { this.FListaBalancas = value; }
		}
		#endregion
	}
}

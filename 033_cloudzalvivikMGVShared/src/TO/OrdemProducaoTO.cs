/*
 * Holds a production order's number, status, serving and destination stores, an auto-close flag
 * and its item list.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
	[Serializable]
	public class OrdemProducaoTO
	{
		public OrdemProducaoTO()
		{
		}

		public int NumeroOrdem { get; set; }

		public int StatusOrdem { get; set; }

		public int LojaAtendente { get; set; }

		public int LojaDestino { get; set; }

		public bool EncerrarAutomatico { get; set; }

		/// <summary>
		/// Null on a new instance, so callers must assign the list before adding items.
		/// </summary>
		public List<ItemOrdemProducaoTO> ItensOrdem { get; set; }
	}
}

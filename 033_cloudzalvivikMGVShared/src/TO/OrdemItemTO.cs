/*
 * Holds an order number and an item code as plain int properties, both 0 by default.
 */
using System.Text.Json.Serialization;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class OrdemItemTO
	{
		private int numeroOrdem;
		private int codigoItem;

		public OrdemItemTO()
		{
		}

		public int NumeroOrdem
		{
			get
			{
				return this.numeroOrdem;
			}
			set
			{
				this.numeroOrdem = value;
			}
		}

		public int CodigoItem
		{
			get
			{
				return this.codigoItem;
			}
			set
			{
				this.codigoItem = value;
			}
		}
	}
}

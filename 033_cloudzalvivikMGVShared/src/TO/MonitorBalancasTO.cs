/*
 * Holds one store's identifier, company name and list of scale situations. MonitorBalancaTO
 * gathers several of these in ListaMonitorBalancas.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class MonitorBalancasTO
	{
		private int codLoja;
		private string razaoSocial;
		private List<SituacaoBalancaTO> lista;

		public MonitorBalancasTO()
		{
		}

		/// <summary>
		/// Backed by codLoja and left at 0 until it is set.
		/// </summary>
		public int LojaId
		{
			get
			{
				return this.codLoja;
			}
			set
			{
				this.codLoja = value;
			}
		}

		public string RazaoSocial
		{
			get
			{
				return this.razaoSocial;
			}
			set
			{
				this.razaoSocial = value;
			}
		}

		/// <summary>
		/// Null on a new instance, because the constructor does not create the list.
		/// </summary>
		public List<SituacaoBalancaTO> listaBalancas
		{
			get
			{
				return this.lista;
			}
			set
			{
				this.lista = value;
			}
		}
	}
}

/*
 * Groups per-store scale status entries with a list of column ids and a font-size string. The
 * constructor creates nothing, so each list stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class MonitorBalancaTO
	{
		private List<MonitorBalancasTO> _ListaMonitorBalancas;
		private List<int> _IdColunas;
		private string _TamanhoFonte;

		public MonitorBalancaTO()
		{
		}

		public List<MonitorBalancasTO> ListaMonitorBalancas
		{
			get
			{
				return this._ListaMonitorBalancas;
			}
			set
			{
				this._ListaMonitorBalancas = value;
			}
		}

		/// <summary>
		/// The property name is lower-camel, as is tamanhoFonte, unlike ListaMonitorBalancas.
		/// </summary>
		public List<int> idColunas
		{
			get
			{
				return this._IdColunas;
			}
			set
			{
				this._IdColunas = value;
			}
		}

		public string tamanhoFonte
		{
			get
			{
				return this._TamanhoFonte;
			}
			set
			{
				this._TamanhoFonte = value;
			}
		}
	}
}

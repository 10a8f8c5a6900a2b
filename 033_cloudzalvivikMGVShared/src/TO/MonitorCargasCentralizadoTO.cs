/*
 * Carries a list of load records, column names and a font-size string as plain settable
 * properties. Both lists start null.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class MonitorCargasCentralizadoTO
	{
		private List<CargasTO> _ListaCargas;
		private List<string> _NomeColunas;
		private string _TamanhoFonte;

		public MonitorCargasCentralizadoTO()
		{
		}

		public List<CargasTO> ListaCargas
		{
			get
			{
				return this._ListaCargas;
			}
			set
			{
				this._ListaCargas = value;
			}
		}

		/// <summary>
		/// Holds columns as name strings, whereas MonitorBalancaTO holds integer column ids.
		/// </summary>
		public List<string> NomeColunas
		{
			get
			{
				return this._NomeColunas;
			}
			set
			{
				this._NomeColunas = value;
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

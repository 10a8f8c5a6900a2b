/*
 * Returns a flag together with a list of strings. The list is null until assigned, and
 * JaCadastrado defaults to false.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
	public class ObtemListaLojasTO
	{
		private bool _JaCadastrado;
		private List<string> _retorno;

		public ObtemListaLojasTO()
		{
		}

		public bool JaCadastrado
		{
			get
			{
				return this._JaCadastrado;
			}
			set
			{
				this._JaCadastrado = value;
			}
		}

		public List<string> retorno
		{
			get
			{
				return this._retorno;
			}
			set
			{
				this._retorno = value;
			}
		}
	}
}

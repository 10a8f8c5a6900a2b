/*
 * Wraps one queue object together with a view-mode string and a font-size string. All three stay
 * null until assigned.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
	public class MonitorFilaTransacoesEImportacoesTO
	{
		private FilaTransacoesEImportacoesTO _Fila;
		private string _visualizacao;
		private string _TamanhoFonte;

		public MonitorFilaTransacoesEImportacoesTO()
		{
		}

		/// <summary>
		/// Holds a reference to a single FilaTransacoesEImportacoesTO, not a list.
		/// </summary>
		public FilaTransacoesEImportacoesTO Fila
		{
			get
			{
				return this._Fila;
			}
			set
			{
				this._Fila = value;
			}
		}

		public string visualizacao
		{
			get
			{
				return this._visualizacao;
			}
			set
			{
				this._visualizacao = value;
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

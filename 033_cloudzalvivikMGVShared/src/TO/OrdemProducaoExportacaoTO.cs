/*
 * Extends OrdemProducaoTO with three optional dates for creation, last change and closing. Each
 * date is null until set.
 */
using System.Text.Json.Serialization;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
	[Serializable]
	public class OrdemProducaoExportacaoTO : OrdemProducaoTO
	{
		public OrdemProducaoExportacaoTO()
			: base()
		{
		}

		public DateTime? DataCriacaoOrdem { get; set; }

		public DateTime? DataUltimaAlteracaoOrdem { get; set; }

		public DateTime? DataFechamentoOrdem { get; set; }
	}
}

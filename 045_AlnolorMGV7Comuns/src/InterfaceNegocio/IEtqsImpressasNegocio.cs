/*
 * Contract for printed-label records with scale code, date and value, plus a save validation, a
 * date filter and the report-query contract.
 */
using System;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IEtqsImpressasNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IConsultaRelatorioNegocio
	{
		int CodBalanca { get; set; }

		DateTime Data { get; set; }

		int Valor { get; set; }

		void ValidaSalvar();

		void DefineFiltroData(DateTime data);
	}
}

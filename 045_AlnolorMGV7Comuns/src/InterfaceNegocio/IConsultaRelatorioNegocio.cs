/*
 * Runs a report query described by a FiltroRelatorioTO and returns a DataTable.
 */
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IConsultaRelatorioNegocio
	{
		DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO);
	}
}
